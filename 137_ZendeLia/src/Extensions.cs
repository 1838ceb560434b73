/*
 * Location helpers: one maps a Uri to its UNC share form, and the other ensures a path ends with a
 * directory separator.
 */
using System;
using System.Windows.Forms;

public static class Extensions
{
    public static Uri FormatUri(this Uri Uri, string Path)
    {
        // Any exception from the share lookup or Uri parsing discards the result and builds the
        // Uri from Path instead.
        try
        {
            if (!Uri.IsUnc)
                Uri = new Uri(ZendeLia.UriEx.FindUncShare(Uri));
        }
        catch { Uri = new Uri(Path); }
        return Uri;
    }

    public static string FormatPath(this string path)
    {
        if (!string.IsNullOrEmpty(path))
        { if (path[path.Length - 1] != System.IO.Path.DirectorySeparatorChar) path += System.IO.Path.DirectorySeparatorChar; }
        else path = "";
        return path;
    }
}
