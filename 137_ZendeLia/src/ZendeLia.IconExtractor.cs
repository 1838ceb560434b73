/*
 * Gets a file's shell icon or type description from the Windows shell's SHGetFileInfo. The
 * single-argument overload defaults to the small icon. The icon overloads pass UseFileAttributes
 * with no attributes, so the shell answers from the path's name alone and the file need not exist.
 */
namespace ZendeLia
{
    using System.Drawing;
    using System.IO;
    using System.Runtime.InteropServices;

    public class IconExtractor
    {
        public static Icon Extract(string File)
        {
            return Extract(File, IconSize.Small);
        }

        public static Icon Extract(string File, IconSize Size)
        {
            // A null or empty path returns null before any shell call.
            if (string.IsNullOrEmpty(File))
            {
                return null;
            }
            NativeMethods.SHFILEINFO structure = new NativeMethods.SHFILEINFO();
            // Only IconSize.Large asks for the shell-sized icon; any other value takes the
            // small-icon branch.
            if (Size == IconSize.Large)
            {
                NativeMethods.SHGetFileInfo(File, (FileAttributes) 0, out structure, (uint) Marshal.SizeOf<NativeMethods.SHFILEINFO>(structure), NativeMethods.SHGFI.Icon | NativeMethods.SHGFI.ShellIconSize | NativeMethods.SHGFI.UseFileAttributes);
            }
            else
            {
                NativeMethods.SHGetFileInfo(File, (FileAttributes) 0, out structure, (uint) Marshal.SizeOf<NativeMethods.SHFILEINFO>(structure), NativeMethods.SHGFI.Icon | NativeMethods.SHGFI.SmallIcon | NativeMethods.SHGFI.UseFileAttributes);
            }
            // Icon.FromHandle does not take ownership of the handle SHGetFileInfo returned, so a
            // copy is returned and the handle is destroyed.
            Icon icon = Icon.FromHandle(structure.hIcon);
            // The finally block releases the native handle and the wrapper even if Clone throws.
            try
            {
                return (Icon) icon.Clone();
            }
            finally
            {
                icon.Dispose();
                NativeMethods.DestroyIcon(structure.hIcon);
            }
        }

        public static string GetFileType(string File)
        {
            NativeMethods.SHFILEINFO structure = new NativeMethods.SHFILEINFO();
            // Without UseFileAttributes the shell looks at the path itself; szTypeName is the
            // description Explorer shows for that file type.
            NativeMethods.SHGetFileInfo(File, (FileAttributes) 0, out structure, (uint) Marshal.SizeOf<NativeMethods.SHFILEINFO>(structure), NativeMethods.SHGFI.TypeName);
            return structure.szTypeName;
        }
    }
}
