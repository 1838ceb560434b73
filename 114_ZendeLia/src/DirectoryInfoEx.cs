/*
 * Lists files whose extension equals a given one exactly, ignoring case, at the chosen search
 * depth.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace ZendeLia
{
    public static class DirectoryInfoEx
    {
        /// <summary>
        /// A leading dot on SearchString is dropped, so ".txt" and "txt" match alike. Every file is
        /// fetched and its whole extension compared, so "a.txtx" is not returned for "txt".
        /// </summary>
        public static FileInfo[] GetFilesByExactExtension(this DirectoryInfo DirInfo, String SearchString, SearchOption SearchOption)
        {
            var Ext = SearchString.StartsWith(".") ? SearchString.Substring(1) : SearchString;
            FileInfo[] fil = null;
            // Any failure to list the directory, such as an invalid path, gives an empty array
            // instead of an exception.
            try
            {
                fil = DirInfo.GetFiles("*.*", SearchOption);
            }
            catch
            {
                // Invalid paths will fail, let's not throw an error
                // Just return nothing found...
                return new FileInfo[0];
            }
            if (fil.Length == 0)
            {
                return fil;
            }

            var returnList = new System.Collections.Generic.List<FileInfo>();
            foreach (FileInfo file in fil)
            {
                // Example: "Report.TXT" has the Extension ".TXT". Trimmed and lowered, that is
                // "txt", which equals Ext.
                if (file.Extension.TrimStart('.').ToLower() == Ext.ToLower())
                {
                    returnList.Add(file);
                }
            }
            return returnList.ToArray();
        }
    }
}
