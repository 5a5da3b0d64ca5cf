using System;
using Concevis.Data.Common;

namespace EVSARA.Services.Repository
{
    public static class BoShLeistungsart
    {
        public static int? GetLeistungsfilterId(int nShLeistungsartId, CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("BoShLeistungsart.GetLeistungsfilterId");
        }

        public static string GetLeistungsklasseAbkuerzung(int? nShLeistungsartId, int nSpracheId, CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("BoShLeistungsart.GetLeistungsklasseAbkuerzung");
        }

        public static bool IsLeistungsklasseEqual(int? nShLeistungsartId1, int nShLeistungsartId2, CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("BoShLeistungsart.IsLeistungsklasseEqual");
        }

        public static bool IsALBV(int? nShLeistungsartId)
        {
            throw new NotImplementedException("BoShLeistungsart.IsALBV");
        }

        public static bool IsALBV_MuBe(int? nShLeistungsartId)
        {
            throw new NotImplementedException("BoShLeistungsart.IsALBV_MuBe");
        }

        public static bool IsAsylstat(int? nShLeistungsartId)
        {
            throw new NotImplementedException("BoShLeistungsart.IsAsylstat");
        }

        public static bool IsFluestat(int? nShLeistungsartId)
        {
            throw new NotImplementedException("BoShLeistungsart.IsFluestat");
        }

        public static bool IsFluestat_Asylstat(int? nShLeistungsartId)
        {
            throw new NotImplementedException("BoShLeistungsart.IsFluestat_Asylstat");
        }

        public static bool IsKbh(int? nShLeistungsartId)
        {
            throw new NotImplementedException("BoShLeistungsart.IsKbh");
        }

        public static bool IsKbh_Zlzh(int? nShLeistungsartId)
        {
            throw new NotImplementedException("BoShLeistungsart.IsKbh_Zlzh");
        }

        public static bool IsMuBe(int? nShLeistungsartId)
        {
            throw new NotImplementedException("BoShLeistungsart.IsMuBe");
        }

        public static bool IsWbsl(int? nShLeistungsartId)
        {
            throw new NotImplementedException("BoShLeistungsart.IsWbsl");
        }

        public static bool IsWSH(int? nShLeistungsartId)
        {
            throw new NotImplementedException("BoShLeistungsart.IsWSH");
        }

        public static bool IsZlzh(int? nShLeistungsartId)
        {
            throw new NotImplementedException("BoShLeistungsart.IsZlzh");
        }
    }
}
