namespace EVSARA.Entities.Model
{
    public class ShMassnahme : RowBase
    {
        public int MassnahmeId { get; set; }
        public string Kommentar { get; set; }
        public string VarNo { get; set; }
    }
}
