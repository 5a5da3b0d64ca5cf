using System;

namespace EVSARA.Services.Utils
{
    public static class AESHelper
    {
        public static string DecryptString(string sEncrypted)
        {
            throw new NotImplementedException("AESHelper.DecryptString");
        }

        public static string EncryptString(string sPlain)
        {
            throw new NotImplementedException("AESHelper.EncryptString");
        }
    }
}
