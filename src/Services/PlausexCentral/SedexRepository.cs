/*
 * Reads caption tables into dictionaries keyed by number for a given language. Both public queries
 * pass parameterized SQL to the shared Read helper, which runs each query on a command and
 * connection of its own, disposed before it returns.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using Concevis.Data.Common;
using EVSARA.Services.Repository;

namespace EVSARA.Services.PlausexCentral
{
    public class SedexRepository
    {
        private CDbObjectFactory m_dbObjectFactory;

        public SedexRepository(CDbObjectFactory dbObjectFactory)
        {
            m_dbObjectFactory = dbObjectFactory;
        }

        /// <summary>
        /// The captions of the sedex options (sedex_option_bez) in the language, by option number.
        /// </summary>
        public Dictionary<int, string> GetSedexOptionBez(int nSpracheId)
        {
            return Read("SELECT sedex_option_id, bezeichnung FROM sedex_option_bez WHERE sprache_id = @p0", nSpracheId);
        }

        /// <summary>
        /// The labels of the steps of a sedex mode (sedex_step_bez) in the language, by step number.
        /// </summary>
        public Dictionary<int, string> GetSedexStepsLabels(int nSpracheId, SedexStepTyp stepTyp)
        {
            // The step type is passed as its int value because the SQL compares it with
            // sedex_step_typ_id.
            return Read("SELECT step_nr, bezeichnung FROM sedex_step_bez WHERE sprache_id = @p0 AND sedex_step_typ_id = @p1", nSpracheId, (int)stepTyp);
        }

        private Dictionary<int, string> Read(string sSql, params object[] values)
        {
            Dictionary<int, string> dictBez = new Dictionary<int, string>();
            using (DbCommand command = DbCommandHelper.Command(m_dbObjectFactory, null, sSql, values))
            using (command.Connection)
            {
                using (DbDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // If a number repeats, the later row's caption wins. A NULL caption
                        // becomes an empty string.
                        dictBez[reader.GetInt32(0)] = Convert.ToString(reader.GetValue(1));
                    }
                }
            }
            // Returns an empty dictionary when no rows match, never null.
            return dictBez;
        }
    }
}
