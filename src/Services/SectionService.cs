/*
 * Keeps the sections that a benefit type leaves out, loaded by LoadInactiveSections. IsActive
 * combines that set with the VersionActive and HasWritePermission flags, which the caller sets.
 * The service also appends save records to sektion_mutation and reads back the latest one. Each
 * query runs on its own connection from the factory, with no transaction.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using Concevis.Data.Common;
using EVSARA.Entities.SektionMutation;
using EVSARA.Services.Interfaces;
using EVSARA.Services.Repository;

namespace EVSARA.Services
{
    /// <summary>
    /// The state of the editor's sections: which sections the dossier's benefit type leaves out (sektion_inaktiv by
    /// benefit class), whether the shown version may be edited, and the log of the sections saved (sektion_mutation).
    /// </summary>
    public class SectionService
    {
        private readonly CDbObjectFactory m_dbObjectFactory;
        private readonly IPermission m_permission;
        private readonly bool m_bIsDalrivikVersion;
        /// <summary>
        /// Section ids as int. The set is filled only by LoadInactiveSections, so before the first
        /// load every section counts as active.
        /// </summary>
        private readonly HashSet<int> m_InactiveSections = new HashSet<int>();

        public SectionService(CDbObjectFactory dbObjectFactory, IPermission permission, bool bIsDalrivikVersion)
        {
            m_dbObjectFactory = dbObjectFactory;
            m_permission = permission;
            m_bIsDalrivikVersion = bIsDalrivikVersion;
        }

        public bool VersionActive { get; set; }

        public bool HasWritePermission { get; set; }

        public bool IsControlValueChangedFromBackColor { get; set; }

        // the section's fields may be edited: it is used by the benefit type, the version is editable, the user may write
        public bool IsActive(SectionID sectionID)
        {
            return IsSectionActive(sectionID) && VersionActive && HasWritePermission;
        }

        public bool IsSectionActive(SectionID sectionID)
        {
            return !m_InactiveSections.Contains((int)sectionID);
        }

        public void LoadInactiveSections(int nShLeistungsartId)
        {
            // Cleared first, so a change of benefit type doesn't keep the previous type's
            // sections.
            m_InactiveSections.Clear();
            // The rule is found through the benefit class. An unknown sh_leistungsart_id yields no
            // rows, and then every section is active.
            using (DbCommand command = DbCommandHelper.Command(m_dbObjectFactory, null, "SELECT sektion_inaktiv.sektion_id FROM sektion_inaktiv " +
                "JOIN sh_leistungsart ON sh_leistungsart.sh_leistungsklasse_id = sektion_inaktiv.sh_leistungsklasse_id WHERE sh_leistungsart.sh_leistungsart_id = @p0", nShLeistungsartId))
            using (command.Connection)
            using (DbDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    m_InactiveSections.Add(reader.GetInt32(0));
                }
            }
        }

        public bool SaveMutations(List<SektionMutation> sektionMutations)
        {
            foreach (SektionMutation mutation in sektionMutations)
            {
                // Each record draws its own key from next_key before its insert. The statements
                // run one by one outside a transaction, so records inserted before an exception
                // stay written.
                object nId = DbCommandHelper.Scalar(m_dbObjectFactory, null, "SELECT next_key('sektion_mutation')");
                // The time stamp is the client's local time at the moment of the insert.
                DbCommandHelper.Execute(m_dbObjectFactory, null, "INSERT INTO sektion_mutation (sektion_mutation_id, sh_dossier_id, version, dossiernummer, sozialleistungstraeger_id, user_id, sektion, mut_dat) " +
                    "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)", nId, mutation.ShDossierId, mutation.Version, mutation.Dossiernummer, mutation.SozialleistungstraegerId,
                    mutation.UserId, mutation.Sektion, DateTime.Now);
            }
            // The result is true whenever the loop ends; a failing statement surfaces as an
            // exception instead.
            return true;
        }

        // the latest save of the section, with the number and login of the user who saved it; null if none
        public SektionMutation GetLastMutation(int nShDossierId, int nVersion, string sSectionName)
        {
            // Newest by mut_dat, with ties going to the higher id. The LEFT JOIN keeps a record
            // whose user is not in benutzer, and its Username is then null.
            using (DbCommand command = DbCommandHelper.Command(m_dbObjectFactory, null, "SELECT sektion_mutation.mut_dat, sektion_mutation.user_id, benutzer.benutzer_bez FROM sektion_mutation " +
                "LEFT JOIN benutzer ON benutzer.benutzer_nr = sektion_mutation.user_id WHERE sh_dossier_id = @p0 AND version = @p1 AND sektion = @p2 " +
                "ORDER BY sektion_mutation.mut_dat DESC, sektion_mutation.sektion_mutation_id DESC LIMIT 1", nShDossierId, nVersion, sSectionName))
            using (command.Connection)
            using (DbDataReader reader = command.ExecuteReader())
            {
                if (!reader.Read())
                {
                    return null;
                }
                // A NULL user_id reads as 0.
                return new SektionMutation
                {
                    ShDossierId = nShDossierId,
                    Version = nVersion,
                    Sektion = sSectionName,
                    MutDat = reader.GetDateTime(0),
                    UserId = reader.IsDBNull(1) ? 0 : reader.GetInt32(1),
                    Username = reader.IsDBNull(2) ? null : reader.GetString(2)
                };
            }
        }
    }
}
