/*
 * Carries a changed UePersonEx and the kind of change to event handlers; both properties can be
 * reassigned after construction.
 */
using System;

namespace EVSARA.Services
{
    public class UePersonChangedEventArgs : EventArgs
    {
        public UePersonChangedEventArgs(UePersonEx changedUePersonEx, PersonChangedType changedType)
        {
            ChangedUePersonEx = changedUePersonEx;
            ChangedType = changedType;
        }

        public UePersonEx ChangedUePersonEx { get; set; }

        public PersonChangedType ChangedType { get; set; }
    }
}
