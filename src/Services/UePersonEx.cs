/*
 * Builds a fresh set of dependent rows for one support-unit member and lets listeners know when
 * its work-situation id changes. InitDependentEntities must run before the ALBV, income or
 * row-dictionary properties are read, because until then they are null. The m_bIsDalrivik flag,
 * fixed in the constructor, decides whether the Dalrivik need rows are a separate set or the
 * ordinary one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Concevis.Data.Common;
using EVSARA.Entities.Model;

namespace EVSARA.Services
{
    /// <summary>
    /// A member of the support unit (ue_person) with the rows that belong to it: needs (21-23), work situations
    /// (1-4), incomes and the ALBV row.
    /// </summary>
    public class UePersonEx : UePerson
    {
        private bool m_bIsDalrivik;

        public UePersonEx(bool isDalrivik)
        {
            m_bIsDalrivik = isDalrivik;
        }

        public event EventHandler ErwerbsituationIdChanged;

        public UePersonAlbv UePersonAlbv { get; set; }
        public List<UePersonEinkommen> UePersonEinkommen { get; set; }

        public Dictionary<int, CDbRow> UeBedarfDbRow { get; set; }
        public Dictionary<int, CDbRow> UeBedarfDbRowDalrivik { get; set; }
        public Dictionary<int, CDbRow> UeEinkommenDbRow { get; set; }
        public Dictionary<int, CDbRow> UePersonErwerbsiteDbRow { get; set; }

        public bool InitDependentEntities()
        {
            UePersonAlbv = new UePersonAlbv();
            UeBedarfDbRow = ShDossierEx.AddRows(new Dictionary<int, CDbRow>(), "ue_person_bedarf", "bedarfsart_id", 21, 22, 23);
            // When m_bIsDalrivik is false, both properties point to the same dictionary, so a
            // change made through one shows in the other.
            UeBedarfDbRowDalrivik = m_bIsDalrivik ? ShDossierEx.BedarfRowsSSR("ue_person_bedarf") : UeBedarfDbRow;
            UePersonErwerbsiteDbRow = ShDossierEx.AddRows(new Dictionary<int, CDbRow>(), "ue_person_erwerbsit", "indx", 1, 2, 3, 4);
            UePersonEinkommen = ShDossierEx.s_EinkommensartIds.Select(n => new UePersonEinkommen { EinkommensartId = n }).ToList();
            // Each entry shares its income's DbRow, keyed by EinkommensartId. A repeated id in
            // s_EinkommensartIds makes ToDictionary throw.
            UeEinkommenDbRow = UePersonEinkommen.ToDictionary(e => e.EinkommensartId.Value, e => e.DbRow);
            return true;
        }

        public void OnErwerbsituationIdChanged(EventArgs e)
        {
            // Does nothing when no handler is attached; the sender is always this member.
            ErwerbsituationIdChanged?.Invoke(this, e);
        }
    }
}
