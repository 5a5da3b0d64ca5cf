using System.Data.Common;
using Concevis.Data.Common;
using EVSARA.Services.Repository;

namespace EVSARA.Entities.Model
{
    /// <summary>
    /// A group of users (benutzergruppe); its members and rights are in benutzer_benutzergruppe and recht_benutzergruppe.
    /// </summary>
    public class Benutzergruppe : RowBase
    {
        public int GruppenNr { get; set; }
        public string GruppenBez { get; set; }

        public bool Delete(CDbObjectFactory dbObjectFactory)
        {
            return Delete(dbObjectFactory, null);
        }

        /// <summary>
        /// Deletes the group with its memberships and rights, in the caller's transaction.
        /// </summary>
        public bool Delete(CDbObjectFactory dbObjectFactory, DbTransaction dbTransaction)
        {
            return BoAdmin.ExecuteOne(dbObjectFactory, dbTransaction,
                "WITH m AS (DELETE FROM benutzer_benutzergruppe WHERE gruppen_nr = @p0), r AS (DELETE FROM recht_benutzergruppe WHERE gruppen_nr = @p0) " +
                "DELETE FROM benutzergruppe WHERE gruppen_nr = @p0", GruppenNr);
        }
    }
}
