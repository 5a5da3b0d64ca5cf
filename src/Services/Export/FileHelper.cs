using System;

namespace EVSARA.Services.Export
{
    public static class FileHelper
    {
        public static bool IsFilePathValid(string sFilePath)
        {
            throw new NotImplementedException("FileHelper.IsFilePathValid");
        }
    }
}
