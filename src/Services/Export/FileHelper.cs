using System;
using System.IO;

namespace EVSARA.Services.Export
{
    public static class FileHelper
    {
        /// <summary>
        /// True if the text is a full path of a file: rooted, a file name, no characters that a path can't hold.
        /// </summary>
        public static bool IsFilePathValid(string sFilePath)
        {
            try
            {
                return Path.IsPathRooted(sFilePath) && Path.GetFileName(sFilePath) != string.Empty && Path.GetFullPath(sFilePath) != string.Empty;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
