using System;
using Concevis.Data.Common;

namespace EVSARA.Services.Repository
{
    /// <summary>
    /// Reads what belongs to the addresses (table adresse).
    /// </summary>
    public static class BoAdresse
    {
        /// <summary>
        /// The name of the address group in the language; empty if the address has no group.
        /// </summary>
        public static string GetAdressgruppeBez(int? nAdressgruppeId, int nSpracheId, CDbObjectFactory dbObjectFactory)
        {
            return nAdressgruppeId == null ? string.Empty : Convert.ToString(DbCommandHelper.Scalar(dbObjectFactory, null,
                "SELECT bezeichnung FROM v_adressgruppe_bez WHERE adressgruppe_id = @p0 AND sprache_id = @p1", nAdressgruppeId.Value, nSpracheId));
        }
    }
}
