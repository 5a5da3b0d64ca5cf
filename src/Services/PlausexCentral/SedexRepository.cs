using System;
using System.Collections.Generic;
using Concevis.Data.Common;

namespace EVSARA.Services.PlausexCentral
{
    public class SedexRepository
    {
        private CDbObjectFactory m_dbObjectFactory;

        public SedexRepository(CDbObjectFactory dbObjectFactory)
        {
            m_dbObjectFactory = dbObjectFactory;
        }

        public Dictionary<int, string> GetSedexOptionBez(int nSpracheId)
        {
            throw new NotImplementedException("SedexRepository.GetSedexOptionBez");
        }

        public Dictionary<int, string> GetSedexStepsLabels(int nSpracheId, SedexStepTyp stepTyp)
        {
            throw new NotImplementedException("SedexRepository.GetSedexStepsLabels");
        }
    }
}
