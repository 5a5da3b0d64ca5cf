/*
 * Maps an antragsteller_einkommen row whose key adds einkommensart_id to sh_dossier_id and
 * version, so one version holds one row per kind.
 */
namespace EVSARA.Entities.Model
{
    public class AntragstellerEinkommen : RowBase
    {
        public AntragstellerEinkommen()
            : base("antragsteller_einkommen", "sh_dossier_id", "version", "einkommensart_id")
        {
        }

        public int? EinkommensartId { get { return Get<int?>("einkommensart_id"); } set { Set("einkommensart_id", value); } }
        public double? Betrag { get { return Get<double?>("betrag"); } set { Set("betrag", value); } }
    }
}
