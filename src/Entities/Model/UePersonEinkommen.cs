namespace EVSARA.Entities.Model
{
    public class UePersonEinkommen : RowBase
    {
        public int? EinkommensartId { get; set; }
        public double? Betrag { get; set; }
        public int? InAbklaerung { get; set; }
    }
}
