// Stand-in for combit List & Label 25 (combit.ListLabel25): its exceptions, declared from their callers in src/.
using System;

namespace combit.ListLabel25
{
    public class ListLabelException : Exception
    {
    }

    public class LL_User_Aborted_Exception : ListLabelException
    {
    }
}
