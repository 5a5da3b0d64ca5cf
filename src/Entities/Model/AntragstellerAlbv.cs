using System;

namespace EVSARA.Entities.Model
{
    public class AntragstellerAlbv : RowBase
    {
        public int? KeineLeistung { get; set; }
        public DateTime? DatErsteAuszahlung { get; set; }
    }
}
