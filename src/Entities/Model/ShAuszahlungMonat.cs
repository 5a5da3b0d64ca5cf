using System;

namespace EVSARA.Entities.Model
{
    public class ShAuszahlungMonat : RowBase
    {
        public ShAuszahlungMonat()
            : base("sh_auszahlung_monat", "sh_dossier_id", "version", "monat_id")
        {
        }

        public int MonatId { get { return Get<int?>("monat_id") ?? 0; } set { Set("monat_id", value); } }
        public double? Betrag { get { return Get<double?>("betrag"); } set { Set("betrag", value); } }
    }

    public class ShAuszahlungMonatChangedEventArgs : EventArgs
    {
        public ShAuszahlungMonat ChangedShAuszahlungMonat { get; set; }
    }
}
