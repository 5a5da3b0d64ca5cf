/*
 * A right's id and its Bezeichnung, kept as plain properties.
 */
namespace EVSARA.Entities.Model
{
    public class Recht : RowBase
    {
        public int RechtId { get; set; }
        public string Bezeichnung { get; set; }
    }
}
