using System;
using Concevis.Data.Common;

namespace EVSARA.Services.Repository
{
    public static class BoFachstelle
    {
        public static string GetEmailFachstelle(CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("BoFachstelle.GetEmailFachstelle");
        }
    }
}
