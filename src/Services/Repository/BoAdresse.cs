using System;
using System.Data.Common;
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
            if (nAdressgruppeId == null)
            {
                return string.Empty;
            }
            using (DbCommand command = dbObjectFactory.CreateCommand("SELECT bezeichnung FROM v_adressgruppe_bez WHERE adressgruppe_id = @adressgruppe_id AND sprache_id = @sprache_id"))
            using (command.Connection)
            {
                DbParameter parameter = command.CreateParameter();
                parameter.ParameterName = "adressgruppe_id";
                parameter.Value = nAdressgruppeId.Value;
                command.Parameters.Add(parameter);
                parameter = command.CreateParameter();
                parameter.ParameterName = "sprache_id";
                parameter.Value = nSpracheId;
                command.Parameters.Add(parameter);
                return Convert.ToString(command.ExecuteScalar());
            }
        }
    }
}
