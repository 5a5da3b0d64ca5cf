/*
 * Event data carrying one read-only double, set once by the constructor.
 */
using System;

namespace EVSARA.EntityPanels
{
    public class BetragChangedEventArgs : EventArgs
    {
        public readonly double betrag;

        public BetragChangedEventArgs(double value)
        {
            betrag = value;
        }
    }
}
