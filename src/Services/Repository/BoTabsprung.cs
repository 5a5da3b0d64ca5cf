using System;
using System.Collections.Generic;
using Concevis.Data.Common;

namespace EVSARA.Services.Repository
{
    public static class BoTabsprung
    {
        public class TabsprungKey
        {
            public TabsprungKey(int nLeistungsfilterId, string sVonVariableNr, int? nVonSektionId)
            {
                LeistungsfilterId = nLeistungsfilterId;
                VonVariableNr = sVonVariableNr;
                VonSektionId = nVonSektionId;
            }

            public int LeistungsfilterId { get; set; }

            public string VonVariableNr { get; set; }

            public int? VonSektionId { get; set; }
        }

        public class TabsprungValue
        {
            public string NachVariableNr { get; set; }

            public int? NachSektionId { get; set; }
        }

        public static Dictionary<TabsprungKey, TabsprungValue> GetTabsprungList(CDbObjectFactory dbObjectFactory, bool bForward)
        {
            throw new NotImplementedException("BoTabsprung.GetTabsprungList");
        }
    }
}
