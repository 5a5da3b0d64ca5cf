/*
 * An entity over one row of sh_massnahme, keyed by dossier, version and massnahme_id. VarNo is a
 * plain property and is not stored in the row.
 */
namespace EVSARA.Entities.Model
{
    public class ShMassnahme : RowBase
    {
        public ShMassnahme()
            : base("sh_massnahme", "sh_dossier_id", "version", "massnahme_id")
        {
        }

        public int MassnahmeId { get { return Get<int?>("massnahme_id") ?? 0; } set { Set("massnahme_id", value); } }
        public string Kommentar { get { return Get<string>("kommentar"); } set { Set("kommentar", value); } }
        public string VarNo { get; set; }
    }
}
