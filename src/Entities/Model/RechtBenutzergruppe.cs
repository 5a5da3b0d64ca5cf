/*
 * Adds or removes one recht_benutzergruppe row for RechtId and GruppenNr through
 * BoAdmin.ExecuteOne, passing no transaction.
 */
using Concevis.Data.Common;
using EVSARA.Services.Repository;

namespace EVSARA.Entities.Model
{
    /// <summary>
    /// A right granted to a group (recht_benutzergruppe).
    /// </summary>
    public class RechtBenutzergruppe : RowBase
    {
        public int RechtId { get; set; }
        public int GruppenNr { get; set; }

        public bool Save(CDbObjectFactory dbObjectFactory)
        {
            // mut_dat comes from the database's localtimestamp(3), mut_usr from the connected
            // user's number.
            return BoAdmin.ExecuteOne(dbObjectFactory, null, "INSERT INTO recht_benutzergruppe (recht_id, gruppen_nr, mut_dat, mut_usr) VALUES (@p0, @p1, localtimestamp(3), @p2)",
                RechtId, GruppenNr, Program.s_dbConnectedBenutzerNr.Value);
        }

        public bool Delete(CDbObjectFactory dbObjectFactory)
        {
            // Both numbers are matched, so the group's other rights stay.
            return BoAdmin.ExecuteOne(dbObjectFactory, null, "DELETE FROM recht_benutzergruppe WHERE recht_id = @p0 AND gruppen_nr = @p1", RechtId, GruppenNr);
        }
    }
}
