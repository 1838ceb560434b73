using System;
using System.Management;
using System.Diagnostics;

namespace ZendeLia
{
    public static class ProcessEx
    {
        public static String GetProcessOwner(this Process theProcess)
        {
            String Owner = string.Empty;

            try
            {
                ObjectQuery Query = new ObjectQuery("SELECT * FROM Win32_Process WHERE ProcessID = '" + theProcess.Id + "'");

                ManagementObjectSearcher Searcher = new ManagementObjectSearcher(Query);

                // Get runs the query; an empty result returns null at once, and the second Get
                // runs the query again for the loop.
                if (Searcher.Get().Count == 0)
                {
                    return null;
                }

                foreach (ManagementObject OutPut in Searcher.Get())
                {
                    String[] Ownership = new string[2];

                    // GetOwner fills the array with user then domain and returns 0 on success.
                    if (Convert.ToInt32(OutPut.InvokeMethod("GetOwner", Ownership)) == 0)
                    {
                        return (String.Format("{0}\\{1}", Ownership[1], Ownership[0]));
                    }
                }
            }
            catch
            { }

            return null;
        }
    }
}
