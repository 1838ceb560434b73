using ZendeLia;
using System;
using System.Collections;
using System.Data.OleDb;
using System.Linq;
using System.Management;
using System.IO;
using System.Windows.Forms;

namespace ZendeLia
{
    public static class UriEx
    {
        /// <summary>
        /// For UNC on either side, every share form of both paths is compared, and one common form
        /// is enough. For example, a folder on this machine's shared D:\plant matches
        /// \\machine\plant. Local paths compare LocalPath ignoring case.
        /// </summary>
        public static Boolean Equivalent(this System.Uri theItem, System.Uri uri)
        {
            if (theItem.IsUnc || uri.IsUnc)  //  Is UNC (network path)
            {
                String[] pShares = FindUncShares(theItem);
                String[] cShares = FindUncShares(uri);

                //  Loop local shares looking for match in network shares
                foreach (String pShare in pShares)
                    if (cShares.Contains(pShare, StringComparer.OrdinalIgnoreCase))
                        return true;

                return false;  //  No matches found
            }
            else
                return String.Equals(theItem.LocalPath, uri.LocalPath, StringComparison.OrdinalIgnoreCase);  //  Not UNC (network path)
        }

        //  Does *NOT* support dynamic IP UNC (URI.IsUnc == True), *NOT* error tested for LocalPath that does not exist (empty)
        //  These things *COULD* be supported if required, but are not at moment.
        public static String FindUncShare(this System.Uri theItem, IWin32Window owner)
        {
            // Any path whose last segment has an extension is treated as a file, so a folder named
            // "v1.2" is reduced to its parent.
            if (System.IO.Path.HasExtension(theItem.LocalPath))
                theItem = new System.Uri(System.IO.Path.GetDirectoryName(theItem.LocalPath));

            if (theItem.IsUnc)
                return System.Uri.UnescapeDataString(theItem.LocalPath).ToLower();

            String[] shares = FindUncShares(theItem);
            if (shares.Length > 1)
            {
                System.Data.DataTable dt = new System.Data.DataTable();
                dt.Columns.Add("Shares").MaxLength = Int32.MaxValue;
                foreach (String share in shares)
                    dt.Rows.Add(new Object[] { share });

                // With several candidate shares the user picks one. If nothing is selected, the
                // result is null.
                dataGeneric dctSQLList = new dataGeneric(dt, "Shares");
                System.Data.DataRow selectedItem = dctSQLList.GetSelectedItem(owner, null);
                
                return selectedItem != null ? (String)selectedItem["Shares"] : null;
            }
            else
                if (shares.Length == 1)
                    return shares[0];

            return null;
        }
        /// <summary>
        /// Non-interactive variant: picks the candidate with the most URI segments, and ties keep
        /// the first found. For example, D:\a\b\c with shares on D:\a and D:\a\b gives \\m\s1\b\c
        /// and \\m\s2\c; the first is chosen.
        /// </summary>
        public static String FindUncShare(this System.Uri theItem)
        {
            if (System.IO.Path.HasExtension(theItem.LocalPath))
                theItem = new System.Uri(System.IO.Path.GetDirectoryName(theItem.LocalPath));

            if (theItem.IsUnc)
                return System.Uri.UnescapeDataString(theItem.LocalPath).ToLower();

            String[] shares = FindUncShares(theItem);
            if (shares.Length > 1)
                return shares.OrderByDescending(item => new Uri(item).Segments.Length).First();
            else
            if (shares.Length == 1)
                return shares[0];

            return null;
        }
        /// <summary>
        /// Returns lower-cased UNC forms of the folder: the path itself if it is already UNC, the
        /// mapped drive's provider path, or else every disk share on this machine that contains it.
        /// Returns an empty array, never null, when nothing matches or WMI fails.
        /// </summary>
        public static String[] FindUncShares(this System.Uri theItem)
        {
            if (System.IO.Path.HasExtension(theItem.LocalPath))
                theItem = new System.Uri(System.IO.Path.GetDirectoryName(theItem.LocalPath));

            // Adds the trailing backslash so the folder compares as a folder against share roots,
            // which are normalised the same way below.
            if (!System.Uri.UnescapeDataString(theItem.LocalPath).EndsWith("\\"))
                //  Faster than MakeRelativeUri
                theItem = new System.Uri(System.Uri.UnescapeDataString(theItem.LocalPath) + "\\");

            if (theItem.IsUnc)
                return new String[] { System.Uri.UnescapeDataString(theItem.LocalPath).ToLower() };

            //  This *MUST* be done first, do not combine this and below try/catch block.
            //  Local mapped network drive, return network map path (significantly faster)
            if (theItem.LocalPath.IndexOf(':') == 1)
            {
                try
                {
                    System.Management.ManagementObject WMILocalMachine = new System.Management.ManagementObject(
                        String.Format("Win32_LogicalDisk.DeviceID='{0}'", System.Uri.UnescapeDataString(theItem.LocalPath).Substring(0, 2)));
                    // For example, Z: mapped to \\srv\data turns Z:\plant\ into \\srv\data\plant\.
                    // A local disk has no ProviderName and falls through to the share search.
                    if (WMILocalMachine["ProviderName"] != null)
                        return new String[] { Convert.ToString(WMILocalMachine["ProviderName"]) + System.Uri.UnescapeDataString(theItem.LocalPath).Remove(0, 2) }.Select(item => item.ToLower()).ToArray();
                }
                catch { }
            }

            //  Search local path, see if it is in any local Win32_Share hosted by this machine.
            System.Collections.ArrayList shares = new System.Collections.ArrayList();
            try
            {
                // Type 0 limits the search to disk-drive shares, leaving out printer, IPC and
                // administrative shares.
                System.Management.ManagementObjectSearcher wmiShareItems = new System.Management.ManagementObjectSearcher(
                    "SELECT Name, Path FROM Win32_Share WHERE Type = 0");
                foreach (System.Management.ManagementObject wmiShare in wmiShareItems.Get())
                {
                    //  Get the share path
                    String sharePath = Convert.ToString(wmiShare["Path"]);

                    //  Sanity check, path should never be empty or null (local shares only)
                    if (!String.IsNullOrEmpty(sharePath))
                    {
                        // Without the trailing backslash, a share at D:\data would count as a base
                        // of D:\database\.
                        if (!sharePath.EndsWith("\\"))
                            sharePath += "\\";

                        //  This should never be empty or null.
                        String shareName = Convert.ToString(wmiShare["Name"]);

                        //  Make sure the URIs use proper UNC formatting before using
                        //  (Prevent IOException - Invalid URI: Invalid port specified)
                        Uri shareUri;
                        if (Uri.TryCreate(sharePath, UriKind.Absolute, out shareUri) &&
                            shareUri.IsBaseOf(theItem) &&
                            Uri.TryCreate(@"\\" + Environment.MachineName + "\\" + shareName + "\\" +
                                shareUri.MakeRelativeUri(theItem)?.ToString(), UriKind.Absolute, out shareUri))
                        {
                            shares.Add(System.Uri.UnescapeDataString(shareUri.LocalPath).ToLower());
                        }
                    }
                }
            }
            catch { }

            return (String[])shares.ToArray(typeof(String));
        }

        //  *Only* supports named UNC as root host, does *NOT* support dynamic IP UNC (URI.IsUnc == True).
        //  Returns entire path, even if directory doesn't exist at moment or nonexistence of file (file extension).
        //  Not a good method name, but we need the drive letter translated for when the files are fed off to CIMetrix (won't resolve network paths).
        public static String TranslateToNetworkPath(this System.Uri theItem)
        {
            //  Do not attempt to translate UNC URIs.
            String sFile = theItem.LocalPath;
            
            if (!theItem.IsUnc)
            {
                //  Is the drive a network drive?
                DriveInfo driveInfo = new DriveInfo(theItem.LocalPath.ToLower());
                if (driveInfo.DriveType == DriveType.Network)
                {
                    sFile = null;

                    //  Find a corresponding root UNC path for the local path
                    try
                    {
                        System.Management.ManagementObject WMILocalHost =
                            new System.Management.ManagementObject(String.Format("Win32_LogicalDisk.DeviceID='{0}'", theItem.LocalPath.Substring(0, 2)));

                        sFile = Convert.ToString(WMILocalHost["ProviderName"]) + theItem.LocalPath.Remove(0, 2);
                    }
                    catch
                    {
                        //  Fail silently
                    }
                }
                else
                {
                    //  If the drive is a local path, see if it is in any remote (\\machine) shares on this machine at all.
                    sFile = theItem.FindUncShare(null);

                    //  Previous methods *still* failed to resolve.
                    if (sFile == null)
                        sFile = theItem.LocalPath;
                }
            }

            return sFile;
        }

        /// <summary>
        /// Only bool, int and string are mapped. Every other type becomes Variant.
        /// </summary>
        public static OleDbType ToOleDbType(this System.Type theType)
        {
            if (theType == typeof(bool))
                return OleDbType.Boolean;
            else if (theType == typeof(int))
                return OleDbType.Integer;
            else if (theType == typeof(string))
                return OleDbType.VarChar;
            else
                return OleDbType.Variant;
        }
        
    }
}
