using System.IO;

namespace Daldevel.Utils
{
    public static class FileUtils
    {
        /// <summary>
        /// True when the file carries the hidden attribute; a missing file is not hidden.
        /// </summary>
        public static bool FileIsHidden(string aFileName)
        {
            if (!File.Exists(aFileName))
                return false;

            return (File.GetAttributes(aFileName) & FileAttributes.Hidden) == FileAttributes.Hidden;
        }
    }
}
