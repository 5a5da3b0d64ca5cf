// Stand-in for combit List & Label 25 (combit.ListLabel25): its exceptions. A user's cancel (print options, file
// selection) raises LL_User_Aborted_Exception with the engine's error code -99; the stand-in's other failures
// (project or print folder) raise ListLabelException.
using System;

namespace combit.ListLabel25
{
    public class ListLabelException : Exception
    {
        public ListLabelException(string message) : base(message)
        {
        }
    }

    public class LL_User_Aborted_Exception : ListLabelException
    {
        public LL_User_Aborted_Exception() : base("Abbruch durch den Benutzer")
        {
            HResult = -99;
        }
    }
}
