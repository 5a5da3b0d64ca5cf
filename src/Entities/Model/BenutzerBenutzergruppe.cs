/*
 * Adds or removes one benutzer_benutzergruppe row for the pair BenutzerNr and GruppenNr through
 * BoAdmin.ExecuteOne, passing no transaction.
 */
using Concevis.Data.Common;
using EVSARA.Services.Repository;

namespace EVSARA.Entities.Model
{
    /// <summary>
    /// A user's membership in a group (benutzer_benutzergruppe).
    /// </summary>
    public class BenutzerBenutzergruppe : RowBase
    {
        public int BenutzerNr { get; set; }
        public int GruppenNr { get; set; }

        public bool Save(CDbObjectFactory dbObjectFactory)
        {
            // Stamps mut_dat with localtimestamp(3) in the database and mut_usr with the connected
            // user's number, passed as @p2.
            return BoAdmin.ExecuteOne(dbObjectFactory, null, "INSERT INTO benutzer_benutzergruppe (benutzer_nr, gruppen_nr, mut_dat, mut_usr) VALUES (@p0, @p1, localtimestamp(3), @p2)",
                BenutzerNr, GruppenNr, Program.s_dbConnectedBenutzerNr.Value);
        }

        public bool Delete(CDbObjectFactory dbObjectFactory)
        {
            // Matches on both numbers, so only this one membership is removed.
            return BoAdmin.ExecuteOne(dbObjectFactory, null, "DELETE FROM benutzer_benutzergruppe WHERE benutzer_nr = @p0 AND gruppen_nr = @p1", BenutzerNr, GruppenNr);
        }
    }
}
