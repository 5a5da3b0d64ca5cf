using System;
using Concevis.Data.Common;

namespace EVSARA.Services.Repository
{
    public static class BoStammdaten
    {
        public static string GetBerufBezeichnung(string sBerufId, int nSpracheId, int nGeschlechtId, CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("BoStammdaten.GetBerufBezeichnung");
        }

        public static string GetGemeindeBezeichnung(string sPlzId, int? nErhebungsjahr, CDbValueInt32 spracheId, CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("BoStammdaten.GetGemeindeBezeichnung");
        }

        public static string GetGeschlechtBez(int? nGeschlechtId, CDbValueInt32 spracheId, CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("BoStammdaten.GetGeschlechtBez");
        }

        public static string GetKantonLandBezeichnung(string sCode, int nSpracheId, int? nErhebungsjahr, CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("BoStammdaten.GetKantonLandBezeichnung");
        }

        public static string GetLandBezeichnung(string sCode, int nSpracheId, int? nErhebungsjahr, CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("BoStammdaten.GetLandBezeichnung");
        }

        public static string GetVerwandtschaftsgradBez(int? nVerwandtschaftsgradId, CDbValueInt32 spracheId, CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("BoStammdaten.GetVerwandtschaftsgradBez");
        }
    }
}
