using System;
using Concevis.Data.Common;

namespace EVSARA.Services.Repository
{
    public static class BoAdresse
    {
        public static string GetAdressgruppeBez(int? nAdressgruppeId, int nSpracheId, CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("BoAdresse.GetAdressgruppeBez");
        }
    }
}
