using combit.ListLabel20;
using System;
using System.IO;

namespace ZendeLia
{
    /// <summary>
    /// A class that extends the <see href="https://www.combit.net/">combit</see> 
    /// ListLabel (LL) printing object to provide all the functionality the Operator Clerk 
    /// software needs.
    /// </summary>
    public class ZendeLiaListLabel : ListLabel
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public ZendeLiaListLabel()
        {
            // Prepare LL according to all our requirements.
            this.AddVarsToFields = true;
            // These settings apply to every report created by this class, not only to a single
            // print job.
            this.ConvertCRLF = true;
            this.DelayTableHeader = true;
            this.EnableCallbacks = true;
            this.LicensingInfo = "YOUR_LICENSING_INFO";
            this.IncrementalPreview = true;
            this.Unit = LlUnits.Millimeter_1_100;

            // Preview files go to the temp folder.
            this.Core.LlPreviewSetTempPath(Path.GetTempPath());
            // These numeric engine options are set once per instance. The printer defaults
            // directory set below also covers every report printed through the instance.
            this.Core.LlSetOption(LlOption.NoPrinterPathCheck, 1);
            this.Core.LlSetOption(LlOption.NoNoTableCheck, 1);
            this.Core.LlSetOption(LlOption.SortVariables, 1);
            this.Core.LlSetOption(LlOption.SupportsPrnOptStrExport, 1);
            // CreateDirectory returns the existing directory if it is already there, so this is
            // safe to repeat.
            var p = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "ZendeLiaSoftware");
            var d = System.IO.Directory.CreateDirectory(p);
            if (d != null && d.Exists)
            {
                // Keep the printer defaults in the ApplicationData folder.
                this.Core.LlSetPrinterDefaultsDir(p);
            }
        }
    }
}
