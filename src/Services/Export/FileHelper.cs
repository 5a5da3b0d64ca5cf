using System;
using System.IO;

namespace EVSARA.Services.Export
{
    public static class FileHelper
    {
        /// <summary>
        /// True if the text is a rooted path whose folder and file name hold no invalid characters (the file need not
        /// exist).
        /// </summary>
        public static bool IsFilePathValid(string sFilePath)
        {
            try
            {
                return Path.IsPathRooted(sFilePath) && Path.GetFileName(sFilePath) != string.Empty
                    && Path.GetFileName(sFilePath).IndexOfAny(Path.GetInvalidFileNameChars()) < 0
                    && Path.GetDirectoryName(sFilePath).IndexOfAny(Path.GetInvalidPathChars()) < 0;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }
    }
}
