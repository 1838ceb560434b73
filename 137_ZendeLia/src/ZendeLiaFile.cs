/*
 * Provides two static file helpers and an event-argument type for list view subitems. RecycleFile
 * passes a path to the Windows shell's SHFileOperation as an undoable delete, which moves it to
 * the Recycle Bin, and reports the result as a bool. GetUniqueFileName builds an eight-character
 * base-36 name from the current time plus a counter. It tries DestinationPath until no file with
 * that name and extension exists.
 */
using System;
using System.IO;

namespace ZendeLia
{
    /// <summary>
    /// Carries a ListViewItem and the index of one of its subitems to an event handler; both are
    /// read-only once constructed.
    /// </summary>
    public class SubItemEventArgs : EventArgs
    {
        //hold the listviewitem for the event
        private System.Windows.Forms.ListViewItem _item;
        public System.Windows.Forms.ListViewItem Item
        {
            get { return _item; }
        }

        //hold the index for the subitem
        private int _subItemIndex = -1;
        public int SubItem
        {
            get { return this._subItemIndex; }
        }

        public SubItemEventArgs(System.Windows.Forms.ListViewItem item , int subItem)
        {
            this._subItemIndex = subItem;
            this._item = item;
        }
    }


    public class ZendeLiaFile
    {
        public static bool RecycleFile(string FilePath)
        {
            bool bRes = false;
            try
            {
                bRes = true;
                // Chooses the struct and entry point that match the bitness of the running
                // process.
                if (NativeMethods.Is64BitProcess)
                {
                    NativeMethods.SHFILEOPSTRUCT_x64 Operation = new NativeMethods.SHFILEOPSTRUCT_x64();
                    Operation.wFunc = NativeMethods.FileOperationType.FO_DELETE;
                    // pFrom is a list of paths ended by an extra null, so the single path is
                    // followed by two nulls; without them the shell cannot find the end of the
                    // list.
                    Operation.pFrom = string.Format("{0}\0\0", FilePath);
                    // FOF_ALLOWUNDO sends the file to the Recycle Bin rather than removing it, and
                    // FOF_NOCONFIRMATION suppresses the shell's prompt.
                    Operation.fFlags = NativeMethods.FileOperationFlags.FOF_NOCONFIRMATION | NativeMethods.FileOperationFlags.FOF_ALLOWUNDO;
                    // SHFileOperation returns zero on success; any other code yields false.
                    bRes = NativeMethods.SHFileOperation_x64(ref Operation) == 0;
                }
                else
                {
                    NativeMethods.SHFILEOPSTRUCT_x86 Operation = new NativeMethods.SHFILEOPSTRUCT_x86();
                    Operation.wFunc = NativeMethods.FileOperationType.FO_DELETE;
                    Operation.pFrom = string.Format("{0}\0\0", FilePath);
                    Operation.fFlags = NativeMethods.FileOperationFlags.FOF_NOCONFIRMATION | NativeMethods.FileOperationFlags.FOF_ALLOWUNDO;
                    bRes = NativeMethods.SHFileOperation_x86(ref Operation) == 0;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteError("Failed to send file to recycle bin:\n" + ex);
            }
            return bRes;
        }
        
        public static string GetUniqueFileName(string DestinationPath, string Extension)
        {
            // Accepts the extension with or without a leading dot; Extension must not be null.
            if (Extension.StartsWith(".") == false)
            {
                Extension = "." + Extension;
            }
            // Seconds since the day offset, e.g. one day later plus 1 second gives 86,401; six
            // base-36 characters hold them until 2068.
            int intMSJToday = ((DateTimeEx.ToJulian(DateTime.Today) - 2451545) * 86400) + (int)DateTime.Now.TimeOfDay.TotalSeconds;
            string Part1 = Int32Ex.Itoa(intMSJToday, 36);
            // Left-pads to six characters, or keeps only the last six if the number grew longer.
            Part1 = "000000" + Part1;
            Part1 = Part1.Substring(Part1.Length - 6);

            string Part2 = "";
            // Tries two-character base-36 suffixes from 1 up to 1295, the largest value that fits
            // in two digits.
            for (int i = 1; i < 36 * 36; i++)
            {
                string HexNum = "00" + Int32Ex.Itoa(i, 36);
                Part2 = Part1 + HexNum.Substring(HexNum.Length - 2);
                // A null or empty DestinationPath skips the existence check, so the first suffix
                // is taken.
                if (string.IsNullOrEmpty(DestinationPath) || System.IO.File.Exists(System.IO.Path.Combine(DestinationPath, Part2 + Extension)) == false)
                {
                    break;
                }
            }

            // Returns the name without the extension; if every candidate exists, the loop ends on
            // the last one tried (i = 1295).
            return Part2;
        }
    }
}
