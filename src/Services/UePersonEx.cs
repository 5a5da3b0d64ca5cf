using System;
using System.Collections.Generic;
using Concevis.Data.Common;
using EVSARA.Entities.Model;

namespace EVSARA.Services
{
    public class UePersonEx : UePerson
    {
        private bool m_bIsDalrivik;

        public UePersonEx(bool isDalrivik)
        {
            m_bIsDalrivik = isDalrivik;
        }

        public UePersonAlbv UePersonAlbv { get; set; }
        public List<UePersonEinkommen> UePersonEinkommen { get; set; }

        public Dictionary<int, CDbRow> UeBedarfDbRow { get; set; }
        public Dictionary<int, CDbRow> UeBedarfDbRowDalrivik { get; set; }
        public Dictionary<int, CDbRow> UeEinkommenDbRow { get; set; }
        public Dictionary<int, CDbRow> UePersonErwerbsiteDbRow { get; set; }

        public bool InitDependentEntities()
        {
            throw new NotImplementedException("UePersonEx.InitDependentEntities");
        }

        public void OnErwerbsituationIdChanged(EventArgs e)
        {
            throw new NotImplementedException("UePersonEx.OnErwerbsituationIdChanged");
        }
    }
}
