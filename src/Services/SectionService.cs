using System;
using System.Collections.Generic;
using Concevis.Data.Common;
using EVSARA.Services.Interfaces;

namespace EVSARA.Services
{
    public class SectionService
    {
        private readonly CDbObjectFactory m_dbObjectFactory;
        private readonly IPermission m_permission;
        private readonly bool m_bIsDalrivikVersion;

        public SectionService(CDbObjectFactory dbObjectFactory, IPermission permission, bool bIsDalrivikVersion)
        {
            m_dbObjectFactory = dbObjectFactory;
            m_permission = permission;
            m_bIsDalrivikVersion = bIsDalrivikVersion;
        }

        public bool VersionActive { get; set; }

        public bool HasWritePermission { get; set; }

        public bool IsControlValueChangedFromBackColor { get; set; }

        public bool IsActive(SectionID sectionID)
        {
            throw new NotImplementedException("SectionService.IsActive");
        }

        public bool IsSectionActive(SectionID sectionID)
        {
            throw new NotImplementedException("SectionService.IsSectionActive");
        }

        public void LoadInactiveSections(int nShLeistungsartId)
        {
            throw new NotImplementedException("SectionService.LoadInactiveSections");
        }

        public bool SaveMutations(List<EVSARA.Entities.SektionMutation.SektionMutation> sektionMutations)
        {
            throw new NotImplementedException("SectionService.SaveMutations");
        }

        public EVSARA.Entities.SektionMutation.SektionMutation GetLastMutation(int nShDossierId, int nVersion, string sSectionName)
        {
            throw new NotImplementedException("SectionService.GetLastMutation");
        }
    }
}
