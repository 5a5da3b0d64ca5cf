/*
 * Maps a termin row onto RowBase, naming its columns in ColNames and exposing only ins_usr as a
 * property.
 */
namespace EVSARA.Entities.BasisEntities
{
    /// <summary>
    /// A task (table termin, key termin_id): ins_usr is its sender, mut_usr its recipient.
    /// </summary>
    public class Pendenz : RowBase
    {
        public Pendenz()
            : base("termin", "termin_id")
        {
        }

        /// <summary>
        /// Using these constants instead of string literals keeps each column name of termin in one
        /// place.
        /// </summary>
        public static class ColNames
        {
            public const string Betreff = "betreff";
            public const string PendenztypId = "pendenztyp_id";
            public const string InsUsr = "ins_usr";
            public const string MutUsr = "mut_usr";
            public const string DatFaelligkeit = "dat_faelligkeit";
            public const string TerminprioritaetId = "terminprioritaet_id";
            public const string Kommentar = "kommentar";
            public const string DatErinnerung = "dat_erinnerung";
            public const string TerminstatusId = "terminstatus_id";
            public const string BGelesen = "b_gelesen";
        }

        /// <summary>
        /// Reads through Get&lt;int?&gt; with ColNames.InsUsr, so an empty column yields null
        /// rather than 0.
        /// </summary>
        public int? InsUsr { get { return Get<int?>(ColNames.InsUsr); } set { Set(ColNames.InsUsr, value); } }
    }
}
