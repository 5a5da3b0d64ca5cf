using System;
using Concevis.Data.Common;

namespace EVSARA.Services.Repository
{
    public static class BoHelp
    {
        public static string GetHelpText(int nHelpId, int? nLeistungsfilterId, CDbValueInt32 spracheId, CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("BoHelp.GetHelpText");
        }

        public static string GetHelpText(string sFeldNr, int? nLeistungsfilterId, CDbValueInt32 spracheId, CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("BoHelp.GetHelpText");
        }
    }
}
