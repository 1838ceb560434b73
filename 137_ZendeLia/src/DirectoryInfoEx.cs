/*
 * Lists the files whose extension matches a given one exactly and case-insensitively, searching
 * either the top directory or the whole tree.
 */
using System.Collections.Generic;
using System.IO;

namespace ZendeLia
{
    public static class DirectoryInfoEx
    {
        public static FileInfo[] GetFilesByExactExtension(this DirectoryInfo DirInfo, string SearchString, SearchOption SearchOption)
        {
            // The leading dot is optional, so "txt" and ".txt" give the same result.
            string sTemp = SearchString.StartsWith(".") ? SearchString.Substring(1) : SearchString;
            FileInfo[] fInfo = null;

            try
            {
                fInfo = DirInfo.GetFiles("*.*", SearchOption);
            }
            catch
            {
                // Any failure while enumerating, such as a denied directory, gives an empty array
                // instead of an exception.
                return new FileInfo[0];
            }

            if (fInfo.Length == 0)
                return fInfo;

            List<FileInfo> fList = new List<FileInfo>();
            foreach (FileInfo fItem in fInfo)
            {
                // Compares whole extensions, so "txt" matches "A.TXT" but not "a.txtx".
                if (fItem.Extension.TrimStart('.').ToLower() == sTemp.ToLower())
                    fList.Add(fItem);
            }

            return fList.ToArray();
        }
    }
}
