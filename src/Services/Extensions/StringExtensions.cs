using System;

namespace EVSARA.Services.Extensions
{
    public static class StringExtensions
    {
        public static string Varno2Feldnr(this string sVarno)
        {
            throw new NotImplementedException("StringExtensions.Varno2Feldnr");
        }

        public static int GetPersonNumberFromVarNo(this string sVarno)
        {
            throw new NotImplementedException("StringExtensions.GetPersonNumberFromVarNo");
        }
    }
}
