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
            Dictionary<int, string> dictBez = new Dictionary<int, string>();
            using (DbCommand command = DbCommandHelper.Command(m_dbObjectFactory, null, "SELECT sedex_option_id, bezeichnung FROM sedex_option_bez WHERE sprache_id = @p0", nSpracheId))
            using (command.Connection)
            {
                using (DbDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        dictBez[reader.GetInt32(0)] = Convert.ToString(reader.GetValue(1));
                    }
                }
            }
            return dictBez;
        }

        public Dictionary<int, string> GetSedexStepsLabels(int nSpracheId, SedexStepTyp stepTyp)
        {
            throw new NotImplementedException("SedexRepository.GetSedexStepsLabels");
        }
    }
}
