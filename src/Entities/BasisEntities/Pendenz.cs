namespace EVSARA.Entities.BasisEntities
{
    public class Pendenz : RowBase
    {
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

        public int? InsUsr { get; set; }
    }
}
