/*
 * Reads, once at construction, the distinct recht_ids granted to any group the user belongs to,
 * and answers HasPermission from that in-memory set. Rights granted or revoked later are not seen
 * by an existing instance.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using Concevis.Data.Common;
using EVSARA.Services.Interfaces;

namespace EVSARA.Services.Administration
{
    /// <summary>
    /// The rights of one user: those granted to any of its groups (benutzer_benutzergruppe, recht_benutzergruppe).
    /// A Permission's value is its recht_id. The rights are read once, at login.
    /// </summary>
    public class UserPermissionService : IPermission
    {
        private readonly int m_nBenutzerNr;
        private readonly bool m_bIsDalrivikVersion;
        private readonly CDbObjectFactory m_dbObjectFactory;
        /// <summary>
        /// Rights shared by several groups are stored once, because the query uses DISTINCT and the
        /// HashSet ignores duplicates.
        /// </summary>
        private readonly HashSet<int> m_RechtIds = new HashSet<int>();

        public UserPermissionService(int nBenutzerNr, bool bIsDalrivikVersion, CDbObjectFactory dbObjectFactory)
        {
            m_nBenutzerNr = nBenutzerNr;
            m_bIsDalrivikVersion = bIsDalrivikVersion;
            m_dbObjectFactory = dbObjectFactory;

            using (DbCommand command = m_dbObjectFactory.CreateCommand(
                "SELECT DISTINCT rb.recht_id FROM recht_benutzergruppe rb " +
                "INNER JOIN benutzer_benutzergruppe bb ON bb.gruppen_nr = rb.gruppen_nr " +
                "WHERE bb.benutzer_nr = @benutzer_nr"))
            using (command.Connection)
            {
                // The name matches @benutzer_nr in the query text.
                DbParameter parameter = command.CreateParameter();
                parameter.ParameterName = "benutzer_nr";
                parameter.Value = m_nBenutzerNr;
                command.Parameters.Add(parameter);

                using (DbDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Convert.ToInt32 accepts whichever numeric type the provider returns for
                        // recht_id.
                        m_RechtIds.Add(Convert.ToInt32(reader.GetValue(0)));
                    }
                }
            }
        }

        public bool HasPermission(Permission permission)
        {
            // Casting the enum to int makes aliased members hit the same entry, so
            // HasPermission(ViewAll) checks 12. A user in no group gets an empty set, and every
            // check returns false.
            return m_RechtIds.Contains((int)permission);
        }
    }
}
