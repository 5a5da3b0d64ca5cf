/*
 * Event data naming the applicant that changed and whether the surname or the first name was
 * edited.
 */
using System;
using EVSARA.Entities.Model;

namespace EVSARA.Services
{
    public enum AntragstellerChangedType
    {
        Nachname = 1,
        Vorname = 2
    }

    public class AntragstellerChangedEventArgs : EventArgs
    {
        public AntragstellerChangedEventArgs(Antragsteller changedAntragsteller, AntragstellerChangedType changedType)
        {
            ChangedAntragsteller = changedAntragsteller;
            ChangedType = changedType;
        }

        /// <summary>
        /// Settable, so the instance can be changed after construction.
        /// </summary>
        public Antragsteller ChangedAntragsteller { get; set; }

        public AntragstellerChangedType ChangedType { get; set; }
    }
}
