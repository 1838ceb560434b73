using System;
using System.Diagnostics;
using System.Management;

namespace ZendeLia
{
    public static class ProcessEx
    {
        public static string GetProcessOwner(this Process theProcess)
        {
            string sUserName = string.Empty;
            try
            {
                ManagementObjectSearcher wmiService =
                    new ManagementObjectSearcher("SELECT * FROM Win32_Process WHERE ProcessID = '" + theProcess.Id.ToString() + "'");
                // Get runs the query once to count the results and again for the loop.
                if (wmiService.Get().Count == 0)
                    return null;

                foreach (ManagementObject wmiProcess in wmiService.Get())
                {
                    String[] sArguments = new String[2];
                    if (Convert.ToInt32(wmiProcess.InvokeMethod("GetOwner", sArguments)) == 0)
                        return String.Format("{0}\\{1}", sArguments[1], sArguments[0]);
                }
            }
            catch { }

            return null;
        }
    }
}
