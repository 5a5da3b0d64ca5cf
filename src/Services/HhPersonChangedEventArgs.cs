/*
 * Event data carrying the household person that changed and the kind of change; both properties
 * stay settable after construction.
 */
using System;
using EVSARA.Entities.Model;

namespace EVSARA.Services
{
    public class HhPersonChangedEventArgs : EventArgs
    {
        public HhPersonChangedEventArgs(HhPerson changedHhPerson, PersonChangedType changedType)
        {
            ChangedHhPerson = changedHhPerson;
            ChangedType = changedType;
        }

        public HhPerson ChangedHhPerson { get; set; }

        public PersonChangedType ChangedType { get; set; }
    }
}
