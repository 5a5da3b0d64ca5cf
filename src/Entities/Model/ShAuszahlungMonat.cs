/*
 * A month id with an optional amount, plus event args carrying a changed ShAuszahlungMonat.
 */
using System;

namespace EVSARA.Entities.Model
{
    public class ShAuszahlungMonat : RowBase
    {
        public int MonatId { get; set; }
        public double? Betrag { get; set; }
    }

    public class ShAuszahlungMonatChangedEventArgs : EventArgs
    {
        public ShAuszahlungMonat ChangedShAuszahlungMonat { get; set; }
    }
}
