/*
 * An entity over one income of a member in ue_person_einkommen, keyed by dossier, version, person
 * and kind of income. The amount and the b_in_abklaerung answer are both nullable.
 */
namespace EVSARA.Entities.Model
{
    public class UePersonEinkommen : RowBase
    {
        public UePersonEinkommen()
            : base("ue_person_einkommen", "sh_dossier_id", "version", "ue_person_id", "einkommensart_id")
        {
        }

        public int? EinkommensartId { get { return Get<int?>("einkommensart_id"); } set { Set("einkommensart_id", value); } }
        public double? Betrag { get { return Get<double?>("betrag"); } set { Set("betrag", value); } }
        public int? InAbklaerung { get { return Get<int?>("b_in_abklaerung"); } set { Set("b_in_abklaerung", value); } }
    }
}
