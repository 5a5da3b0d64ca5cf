using System.Data.Common;
using Concevis.Data.Common;
using EVSARA.Services.Repository;

namespace EVSARA.Entities.Model
{
    /// <summary>
    /// A user (benutzer): login name benutzer_bez, names, e-mail; the password pwd as AESHelper text.
    /// </summary>
    public class Benutzer : RowBase
    {
        public int BenutzerNr { get; set; }
        public string BenutzerBez { get; set; }
        public string Nachname { get; set; }
        public string Vorname { get; set; }
        public string Email { get; set; }
        public string UserInfo { get; set; }

        public bool Delete(CDbObjectFactory dbObjectFactory)
        {
            return Delete(dbObjectFactory, null);
        }

        /// <summary>
        /// Deletes the user with his group memberships, in the caller's transaction.
        /// </summary>
        public bool Delete(CDbObjectFactory dbObjectFactory, DbTransaction dbTransaction)
        {
            return BoAdmin.ExecuteOne(dbObjectFactory, dbTransaction,
                "WITH m AS (DELETE FROM benutzer_benutzergruppe WHERE benutzer_nr = @p0) DELETE FROM benutzer WHERE benutzer_nr = @p0", BenutzerNr);
        }
    }
}
