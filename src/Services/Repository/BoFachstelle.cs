using System;
using Concevis.Data.Common;

namespace EVSARA.Services.Repository
{
    /// <summary>
    /// The statistics office (table fachstelle, one row) to which the exports are sent.
    /// </summary>
    public static class BoFachstelle
    {
        /// <summary>
        /// The office's e-mail address; empty if none is recorded.
        /// </summary>
        public static string GetEmailFachstelle(CDbObjectFactory dbObjectFactory)
        {
            string sEmail = string.Empty;
            CDbHelper.ExecuteScalar(dbObjectFactory, "SELECT email FROM fachstelle ORDER BY fachstelle_id", ref sEmail);
            return sEmail;
        }
    }
}
