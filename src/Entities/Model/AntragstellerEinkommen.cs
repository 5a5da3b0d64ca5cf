namespace EVSARA.Entities.Model
{
    public class AntragstellerEinkommen : RowBase
    {
        public double? Betrag { get; set; }
    }
}
