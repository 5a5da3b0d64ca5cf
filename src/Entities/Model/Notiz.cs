namespace EVSARA.Entities.Model
{
    public class Notiz : RowBase
    {
        public int? MutUsr { get; set; }
    }
}
