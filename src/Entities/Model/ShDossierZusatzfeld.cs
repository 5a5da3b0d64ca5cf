using System;

namespace EVSARA.Entities.Model
{
    public class ShDossierZusatzfeld : RowBase
    {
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

        public int ZusatzfeldId { get; set; }
        public string Wert { get; set; }
    }
}
