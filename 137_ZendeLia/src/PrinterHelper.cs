using System;
using System.Drawing.Printing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace ZendeLia
{
    /// <summary>
    /// Makes sure we have a usable system default printer before a list label
    /// printing call. When the configured default printer has been deleted,
    /// several list label option reads fail after the report object has been
    /// created, and odd as it may be, the failure destroys the object states on
    /// the way out and causes a fatal application exception (exit code 1.) The
    /// fallback printer is also set as the system default because those same
    /// failures also happen inside the user's own print dialog.
    /// </summary>
    public static class PrinterHelper
    {
        /// <summary>
        /// This is called first with a null buffer to learn the needed size in characters, then
        /// again with a buffer of that size.
        /// </summary>
        [DllImport("winspool.drv", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool GetDefaultPrinter(System.Text.StringBuilder buffer, ref int size);

        [DllImport("winspool.drv", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool SetDefaultPrinter(string printerName);

        /// <summary>
        /// Retrieves the name of the current system default printer.
        /// </summary>
        /// <returns>The printer name, or null if there is none.</returns>
        public static string GetCurrentDefault()
        {
            try
            {
                int size = 0;
                GetDefaultPrinter(null, ref size);
                // A size of zero means no default printer is set. Failures are also reported
                // through size, not exceptions.
                if (size <= 0)
                {
                    return null;
                }

                System.Text.StringBuilder buffer = new System.Text.StringBuilder(size);
                if (GetDefaultPrinter(buffer, ref size) && buffer.Length > 0)
                {
                    return buffer.ToString();
                }
            }
            catch
            {
                // Ignore any failures here. If we need to change the printer then we will.
                // There is a chance that the user has no printers installed, in which case
                // we really have no option but to let things fall over anyway.
            }
            return null;
        }

        /// <summary>
        /// Determines whether the named printer is installed.
        /// </summary>
        /// <param name="printerName"></param>
        /// <returns></returns>
        private static bool IsInstalled(string printerName)
        {
            if (string.IsNullOrEmpty(printerName))
            {
                return false;
            }

            try
            {
                // Installed printers are compared case-insensitively, so a default name that
                // differs only in case still counts.
                return PrinterSettings.InstalledPrinters.Cast<string>()
                    .Any(p => p.Equals(printerName, StringComparison.OrdinalIgnoreCase));
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Finds a usable fallback printer if one can be found.
        /// </summary>
        public static string ResolveFallbackPrinter()
        {
            try
            {
                var installed = PrinterSettings.InstalledPrinters.Cast<string>().ToList();
                
                // Prefer printers that are known to exist on Windows systems.
                // For Windows 11 with no physical printer, "Microsoft Print to PDF" is preferred.
                var preferred = new[] { "Microsoft Print to PDF", "Microsoft XPS Document Writer" };
                // The preferred printers are checked in order. If neither is installed, the first
                // installed printer is used; with none installed the result is null.
                foreach (var candidate in preferred)
                {
                    var match = installed.FirstOrDefault(
                        p => p.Equals(candidate, StringComparison.OrdinalIgnoreCase));
                    if (match != null)
                    {
                        return match;
                    }
                }

                return installed.FirstOrDefault();
            }
            catch
            {
                // We're trying everything we can. This might be the difference between
                // success and a crash, so we keep trying no matter what happens.
                return null;
            }
        }

        /// <summary>
        /// Ensures that there is an installed printer to act as the system default.
        /// If the current default cannot be resolved against an installed printer,
        /// the current default is saved and a fallback is set as the default. The
        /// restore value should be passed to <see cref="RestoreDefault"/> once the
        /// print job is finished so that the user's system-wide default printer is
        /// not permanently changed.
        /// </summary>
        /// <param name="previousDefault">The name of the replaced printer, or null if it was left alone.</param>
        /// <param name="usablePrinter">The installed printer available to list label, or null if there wasn't one.</param>
        /// <returns>True if a usable printer is available; otherwise false.</returns>
        public static bool TryEnsureUsablePrinter(out string previousDefault, out string usablePrinter)
        {
            previousDefault = null;
            usablePrinter = null;

            try
            {
                var current = GetCurrentDefault();
                // A valid default leaves previousDefault null, so RestoreDefault does nothing
                // afterwards.
                if (IsInstalled(current))
                {
                    usablePrinter = current;
                    return true;
                }

                // The current default is missing, so pick a fallback printer
                // and make it the system default for the duration of the job.
                var fallback = ResolveFallbackPrinter();
                if (string.IsNullOrEmpty(fallback))
                {
                    return false;
                }

                // Changing the system default affects every application until it is restored. When
                // this fails, previousDefault stays null so nothing is restored.
                if (SetDefaultPrinter(fallback))
                {
                    // The saved value may be a printer that no longer exists. Restoring it puts
                    // back the user's original setting, not a working printer.
                    previousDefault = current;
                    usablePrinter = fallback;
                    return true;
                }
            }
            catch
            {
                // We're trying everything we can. This might be the difference between
                // success and a crash, so we keep trying no matter what happens.
            }
            return false;
        }

        /// <summary>
        /// Restores the system default printer saved by <see cref="TryEnsureUsablePrinter"/>.
        /// </summary>
        /// <param name="previousDefault">The value returned by <see cref="TryEnsureUsablePrinter"/>.</param>
        public static void RestoreDefault(string previousDefault)
        {
            if (!string.IsNullOrEmpty(previousDefault))
            {
                try
                {
                    // The result of SetDefaultPrinter is ignored, so a failed restore leaves the
                    // fallback printer as the default.
                    SetDefaultPrinter(previousDefault);
                }
                catch
                {
                    // Nothing useful to do if the user's original printer is gone for good.
                }
            }
        }
    }
}
