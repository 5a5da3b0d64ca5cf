using System;
using System.Collections.Generic;
using Concevis.Data.Common;

namespace EVSARA.Services.Repository
{
    public static class BoPlausi
    {
        public enum ePlausiSource
        {
            EVSARA = 1,
            eEVSARA = EVSARA,
            UEbergreifend = EVSARA,
            PLAUSEX = 2,
            ePlausex = PLAUSEX,
            IntraBetriebsrechnung = PLAUSEX
        }

        public static bool ExecutePlausis(int nMutUsr, int nShDossierId, int nVersion, string sVariableNr, CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("BoPlausi.ExecutePlausis");
        }

        public static ePlausiSource GetLatestPlausiSource(CDbObjectFactory dbObjectFactory, int nShDossierId, int nVersion)
        {
            throw new NotImplementedException("BoPlausi.GetLatestPlausiSource");
        }

        public static List<CDbKey> GetPlausiDossiersKeys(CDbObjectFactory dbObjectFactory, int nJahr, int nInstitutionId)
        {
            throw new NotImplementedException("BoPlausi.GetPlausiDossiersKeys");
        }
    }
}
