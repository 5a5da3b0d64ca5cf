/*
 * An entity over one row of sh_dossier_zusatzfeld, keyed by the three integer columns
 * sh_dossier_id, version and zusatzfeld_id, with a text value Wert. A change of Wert goes through
 * RowBase's Set, which raises PropertyChanged, and then also raises ZusatzFeldWertChanged.
 */
using System;

namespace EVSARA.Entities.Model
{
    public class ShDossierZusatzfeld : RowBase
    {
        public ShDossierZusatzfeld()
            : base("sh_dossier_zusatzfeld", "sh_dossier_id", "version", "zusatzfeld_id")
        {
        }

        public enum ShDossierZusatzfeldID
        {
            BudgetSASPrestations = 211
        }

        public enum ShLeistungsfilterID
        {
            AGSHINPASP = 1,
            AGSHAUSLASP = 2,
            JURASOUVERAINITIALGESUCHASP = 3
        }

        public class ZusatzFeldChangedEventArgs : EventArgs
        {
            public int m_nZusatzfeldId;
            public string m_sValue;
        }

        public event EventHandler<ZusatzFeldChangedEventArgs> ZusatzFeldWertChanged;

        /// <summary>
        /// A key that is not set yet reads as 0 rather than null.
        /// </summary>
        public int ZusatzfeldId { get { return Get<int?>("zusatzfeld_id") ?? 0; } set { Set("zusatzfeld_id", value); } }
        // a changed value is announced with the field's id
        public string Wert
        {
            get { return Get<string>("wert"); }
            set
            {
                // Wert is compared with the stored value first, so assigning the same value again
                // raises neither event.
                if (Wert != value)
                {
                    Set("wert", value);
                    ZusatzFeldWertChanged?.Invoke(this, new ZusatzFeldChangedEventArgs { m_nZusatzfeldId = ZusatzfeldId, m_sValue = value });
                }
            }
        }
    }
}
