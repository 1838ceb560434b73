/*
 * Lists the program's expected files and dependencies with their expected versions, finds each one
 * on this machine, and shows the results in a single-column list that can be saved, printed,
 * previewed or copied. The constructor chooses one of two hard-coded manifests by whether op10.dat
 * sits in the startup folder. Load builds the toolbar and starts a BackgroundWorker; its DoWork
 * walks that manifest and sends rows to the list through AddItemToListView, which runs on the UI
 * thread. Save, print, preview and copy stay disabled until the worker completes, and F5 clears
 * the list and runs the scan again. Printing copies the rows into _lines in BeginPrint, and
 * PrintPage then pages through them using the shared _linesPrinted counter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Security.Permissions;
using System.Text;
using System.Windows.Forms;
using ZendeLia.SharedResources.Properties;

namespace ZendeLia
{
    public partial class frmCheckVer : Form
    {
        /// <summary>
        /// Product flavours that GetAppType can report. The first four take the implicit values 0
        /// to 3. Unknown is fixed at -1 and is what GetAppType returns when no marker file or known
        /// code is found.
        /// </summary>
        public enum AppType
        {
            Antero,
            WasteWater,
            Water,
            PreTreatment,
            Unknown = -1
        }

        #region Variables

        /// <summary>
        /// Index of the next entry of _lines to draw. PrintPage advances it from page to page.
        /// BeginPrint and the print and preview buttons set it back to 0, so the next job starts
        /// with the header.
        /// </summary>
        private int _linesPrinted;
        /// <summary>
        /// Copy of the row texts made in BeginPrint, so pages are drawn from a fixed array and not
        /// from the live ListView.
        /// </summary>
        private string[] _lines;
        private ZendeLiaHelp help;
        /// <summary>
        /// Runs the scan off the UI thread. The toolbar and F5 handlers check its IsBusy flag
        /// before they read or clear the list.
        /// </summary>
        private BackgroundWorker _bgWorker = new BackgroundWorker();
        /// <summary>
        /// Picks Operator10Files or AnteroFiles in DoWork, and one of the two window titles in
        /// Load. The constructor replaces this starting value before either one reads it.
        /// </summary>
        private bool _isOperator10 = true;

        #endregion

        #region Constructors & Destructors

        /// <summary>
        /// Must finish before Load runs, because Load reads _isOperator10 and calls into help.
        /// </summary>
        public frmCheckVer()
        {
            InitializeComponent();

            //use the center of the app or center of the screen
            StartPosition = (Parent == null && Owner == null) ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;

            //determine if this is Operator10
            _isOperator10 = File.Exists(Path.Combine(Application.StartupPath, "op10.dat"));

            //enable double-buffering on the ListView to lessen data shifting in the display
            listView.SetDoubleBuffering(true);

            //initialize help in non-design mode
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                // Help is created only at run time, so at design time this field stays null and
                // the designer can host the form.
                help = new ZendeLiaHelp();
            } //if
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sets the icon, help keyword and title, adds the four toolbar buttons, and configures the
        /// print dialogs before it starts the scan. The order matters: SetButtonsEnabled looks the
        /// buttons up by Name, so they must be added first, and the worker starts last.
        /// </summary>
        private void frmCheckVer_Load(object sender, EventArgs e)
        {
            //get other images
            Icon = ZendeLiaImaging.IconFromImage(ZendeLiaImaging.GetOffice2013Image16("loadpagesetup"));

            //set the F1 help file
            help.SetHelpKeyword(this, "Check_Version_Utility.htm");

            //set the application type
            Text = _isOperator10 ? "Operator10® Check Version Utility" : "Antero™ Check Version Utility";

            //save
            ToolStripButton btnSave = new ToolStripButton();
            // This Name is the key SetButtonsEnabled uses in toolStrip.Items. If it changes here
            // but not there, that lookup returns null.
            btnSave.Name = "btnSave";
            btnSave.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            btnSave.Image = ZendeLiaImaging.GetOffice2013Image16("save");
            btnSave.Alignment = ToolStripItemAlignment.Right;
            btnSave.Text = "Save";
            btnSave.ToolTipText = "Save Results to Text File";
            btnSave.Click += new EventHandler(btnSave_Click);
            toolStrip.Items.Add(btnSave);

            //print
            ToolStripButton btnPrint = new ToolStripButton();
            btnPrint.Name = "btnPrint";
            btnPrint.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            btnPrint.Image = ZendeLiaImaging.GetOffice2013Image16("print");
            btnPrint.Alignment = ToolStripItemAlignment.Right;
            btnPrint.Text = "Print";
            btnPrint.ToolTipText = "Print Results";
            btnPrint.Click += new EventHandler(btnPrint_Click);
            toolStrip.Items.Add(btnPrint);

            //print preview
            ToolStripButton btnPrintPreview = new ToolStripButton();
            // The preview button is keyed "btnPreview", not "btnPrintPreview". SetButtonsEnabled
            // looks it up by this exact string.
            btnPrintPreview.Name = "btnPreview";
            btnPrintPreview.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            btnPrintPreview.Image = ZendeLiaImaging.GetOffice2013Image16("preview");
            btnPrintPreview.Alignment = ToolStripItemAlignment.Right;
            btnPrintPreview.Text = "Preview";
            btnPrintPreview.ToolTipText = "Preview Results";
            btnPrintPreview.Click += new EventHandler(btnPrintPreview_Click);
            toolStrip.Items.Add(btnPrintPreview);

            //copy
            ToolStripButton btnCopy = new ToolStripButton();
            btnCopy.Name = "btnCopy";
            btnCopy.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            btnCopy.Image = ZendeLiaImaging.GetOffice2013Image16("copy");
            btnCopy.Alignment = ToolStripItemAlignment.Right;
            btnCopy.Text = "Copy Results";
            btnCopy.ToolTipText = "Copy Results to Clipboard";
            btnCopy.Click += new EventHandler(btnCopy_Click);
            toolStrip.Items.Add(btnCopy);

            // With overflow layout, the right-aligned buttons move into an overflow menu when the
            // form is too narrow to show them all.
            toolStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            // Legend for the markers DoWork puts in front of file names. ">" and "*" come from the
            // major/minor version comparison. "*" also marks a file that was not found.
            toolStrip.ZendeLia_StatusText = "Application Files and Dependencies\n\n* = older version\n> = newer version\n? = different date";

            //set-up print dialog box
            printDialog1.AllowCurrentPage = false;
            printDialog1.AllowPrintToFile = false;
            // Lets the user pick Selection as the print range. BeginPrint then prints only the
            // selected rows.
            printDialog1.AllowSelection = true;
            printDialog1.AllowSomePages = true;
            printDialog1.PrintToFile = false;
            printDialog1.ShowHelp = true;
            printDialog1.ShowNetwork = true;
            printDialog1.PrinterSettings.FromPage = 1;
            printDialog1.PrinterSettings.ToPage = 1;

            //set PrintPreviewDialog's text title to "Preview Results"
            printPreviewDialog1.Text = "Preview Results";

            //initially, disable the save, print, and copy buttons until the results are populated
            SetButtonsEnabled(false);

            //set-up background worker
            _bgWorker.DoWork += new DoWorkEventHandler(_bgWorker_DoWork);
            // The worker was started from the UI thread, so this completion event is raised there
            // and can re-enable the toolbar buttons directly.
            _bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_bgWorker_RunWorkerCompleted);
            // Starts the first scan as soon as the form loads. The buttons were disabled just
            // before this, so they can't act on a half-filled list.
            _bgWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Writes the GetListAsText report to a .txt file the user chooses. The default name is
        /// CheckVersionReport.txt on the desktop. While a scan is running, a click does nothing.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            //make sure the user isn't doing anything yet
            if (!_bgWorker.IsBusy)
            {
                using (SaveFileDialog dlg = new SaveFileDialog())
                {
                    dlg.AddExtension = true;
                    dlg.CheckFileExists = false;
                    dlg.CheckPathExists = true;
                    dlg.CreatePrompt = false;
                    dlg.DefaultExt = "txt";
                    dlg.FileName = "CheckVersionReport.txt";
                    dlg.Filter = "Text Files (*.txt)|*.txt";
                    dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                    dlg.ShowHelp = false;
                    dlg.SupportMultiDottedExtensions = false;
                    dlg.Title = "Select the file destination";
                    dlg.ValidateNames = true;

                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        // Passing false overwrites an existing file instead of appending to it.
                        // With ASCII encoding, any character outside 7-bit ASCII, such as one in a
                        // file path, is written as '?'.
                        using (StreamWriter sw = new StreamWriter(dlg.FileName, false, Encoding.ASCII))
                        {
                            sw.Write(GetListAsText());
                        } //using (sw...)
                    } //if (dlg...)
                } //using (dlg...)
            } //if (!_bgWorker.IsBusy)
        }

        /// <summary>
        /// Shows the print dialog and prints only on OK. BeginPrint later reads the chosen range
        /// from printDialog1.PrinterSettings, so this dialog must have run for Selection to apply.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            //make sure the user isn't doing anything yet
            if (!_bgWorker.IsBusy)
            {
                if (printDialog1.ShowDialog() == DialogResult.OK)
                {
                    printDocument1.Print();
                } //if (printDialog1...)

                // Reset whether the user printed or cancelled, so the next print or preview starts
                // from the header.
                _linesPrinted = 0;
            } //if (!_bgWorker...)
        }

        /// <summary>
        /// The preview dialog renders printDocument1, so it goes through the same BeginPrint and
        /// PrintPage handlers as real printing.
        /// </summary>
        private void btnPrintPreview_Click(object sender, EventArgs e)
        {
            //make sure the user isn't doing anything yet
            if (!_bgWorker.IsBusy)
            {
                //show preview dialog
                printPreviewDialog1.ShowDialog(this);
                _linesPrinted = 0;
            } //if (_bgWorker...)
        }

        /// <summary>
        /// Puts on the clipboard the same text that Save writes, through
        /// ClipboardEx.SetTextThreadSafe.
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            //make sure the user isn't doing anything at the moment
            if (!_bgWorker.IsBusy)
            {
                //copy results
                ClipboardEx.SetTextThreadSafe(GetListAsText());
            } //if (!_bgWorker.IsBusy...)
        }

        /// <summary>
        /// Runs once at the start of each print or preview job, before the first PrintPage call. It
        /// fixes which rows will be printed.
        /// </summary>
        private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
        {
            int itemCount = listView.Items.Count;
            // This range can only be Selection because the dialog sets AllowSelection. Any other
            // range copies every row.
            bool printSelection = printDialog1.PrinterSettings.PrintRange == PrintRange.Selection;
            _linesPrinted = 0;

            if (printSelection)
            {
                itemCount = listView.SelectedItems.Count;
            } //if (printSelection...)

            //set the lines
            _lines = new string[itemCount];
            // Example: with 40 rows and 3 of them selected under Selection, _lines gets those 3
            // texts in SelectedItems order. Under any other range it gets all 40 rows, including
            // blank spacer rows and indented detail rows.
            for (int i = 0; i < itemCount; i++)
            {
                _lines[i] = printSelection ? listView.SelectedItems[i].Text : listView.Items[i].Text;
            } //for (int...
        }

        /// <summary>
        /// Draws one page per call. PrintDocument keeps calling while HasMorePages is true, and
        /// _linesPrinted carries the position from one page to the next.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            int leftMargin = e.MarginBounds.Left, topMargin = e.MarginBounds.Top;
            // Header and body both use 9-point Arial. Each line moves down a fixed 15 units; the
            // font height is not measured.
            Font font = new Font("Arial", 9, FontStyle.Regular);

            //add header
            if (_linesPrinted == 0)
            {
                // The header is drawn only while nothing has been printed yet, that is, on the
                // first page of the job.
                e.Graphics.DrawString("Version Check Report", font, Brushes.Black, leftMargin, topMargin);

                topMargin += 15;
                e.Graphics.DrawString(DateTime.Now.ToString("MM/dd/yyyy hh:mm"), font, Brushes.Black, leftMargin, topMargin);

                // The title (15) plus the date line and a gap (45) put the first row 60 units
                // below the top margin.
                topMargin += 45;
            } //if (_linesPrinted...)

            // If _lines is empty the loop never runs and HasMorePages keeps its default of false,
            // so the job is one page with only the header.
            while (_linesPrinted < _lines.Length)
            {
                e.Graphics.DrawString(_lines[_linesPrinted++], font, Brushes.Black, leftMargin, topMargin);

                topMargin += 15;
                // Example: with a top margin of 100 and a bottom of 1000, rows on the first page
                // start at 160. After row 56 the position reaches 160 + 56 × 15 = 1000, so the
                // page ends there and the next page starts at 100 with row 57.
                if (topMargin >= e.MarginBounds.Bottom)
                {
                    e.HasMorePages = true;
                    return;
                } //if (topMargin...)
                else
                {
                    // Set on every row that still fits, so after the last row the value is false
                    // and the job ends.
                    e.HasMorePages = false;
                } //else
            } //while
        }

        private void listView_Resize(object sender, EventArgs e)
        {
            // Keeps the single, headerless column as wide as the control, so each row reads as a
            // full line.
            listView.Columns[0].Width = listView.Width;
        }

        /// <summary>
        /// F5 starts a new scan, but only when no scan is running. The key is always passed on to
        /// the base class, so normal key handling continues.
        /// </summary>
        [SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            //If user presses the "F5" key, run the scan again
            if ((keyData == Keys.F5) && (!_bgWorker.IsBusy))
            {
                // Buttons are disabled and the list is emptied before the worker starts. The
                // worker only appends rows, and the completed handler turns the buttons back on.
                SetButtonsEnabled(false);
                listView.Items.Clear();
                _bgWorker.RunWorkerAsync();
            } //if (keyData == Keys...)

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Runs on a worker thread and walks the chosen manifest in order. Each entry is
        /// "name=version"; only the first comma-separated part of the version is used, and "-"
        /// means there is no expected version. A name that starts with "-" becomes a section
        /// header, and the name ReportDLL starts a scan of the rpt_dll folder. Every other name is
        /// resolved to a path and reported as a pair of rows: a summary row and an indented detail
        /// row.
        /// </summary>
        private void _bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            foreach (string f in (_isOperator10 ? Operator10Files : AnteroFiles))
            {
                //split file into filename and version
                string[] versionSplit = f.Split('=');
                if (versionSplit.Length == 0) //skip this bad line
                {
                    continue;
                } //if (versionSplit...

                //get file name
                string name = string.IsNullOrEmpty(versionSplit[0]) ? null : versionSplit[0];
                // An entry that starts with '=' has an empty name and is skipped.
                if (string.IsNullOrEmpty(name)) continue; //keep going since we have a bad line

                //section header (if the first character is a dash)
                if (name.StartsWith("-"))
                {
                    // Example: "- .Net Modules -=-" gives the name "- .Net Modules -", which
                    // AddItemToListView shows as a dashed header row.
                    AddItemToListView(name, null);
                    continue; //move onto the next item in the list
                } //if (name...

                //special case for report dlls
                if (name.Equals("ReportDLL"))
                {
                    //get expected version
                    string[] versionSplitPart = versionSplit[1].Split(',');
                    // This header row comes before the folder's files. The single value after '='
                    // is used as the expected version for every DLL in the folder.
                    AddItemToListView("- Report DLLs -", null); //add the header

                    //if the directory doesn't exist, error and move on
                    string testDir = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "rpt_dll");
                    // The folder is rpt_dll next to the executable, whatever the current directory
                    // is.
                    if (Directory.Exists(testDir))
                    {
                        //get all dlls
                        FileInfo[] dllFiles = new DirectoryInfo(testDir).GetFilesByExactExtension("dll", SearchOption.TopDirectoryOnly);

                        if (dllFiles.Length > 0)
                        {
                            foreach (FileInfo dllFile in dllFiles)
                            {
                                //get version info
                                FileVersionInfo dllFileVersion = FileVersionInfo.GetVersionInfo(dllFile.FullName);

                                //get version comparison
                                StringBuilder name1 = new StringBuilder();
                                StringBuilder name2 = new StringBuilder();
                                Version expectedVersion = new Version(versionSplitPart[0]);
                                // ">" is added only when both the file's major and minor are
                                // higher than expected, and "*" only when both are lower. When
                                // both are equal there is no marker. Every other mix sets the
                                // invalid flag. Example: expected 11.25 and file 11.26 give equal
                                // majors and a higher minor, so the row shows "(invalid
                                // versioning)".
                                bool invalidVersion = false;

                                //the dll is a newer version
                                if ((expectedVersion.Major < dllFileVersion.FileMajorPart) && (expectedVersion.Minor < dllFileVersion.FileMinorPart))
                                {
                                    name1.Append(">");
                                } //if (expected...
                                    //the dll is out of date
                                else if ((expectedVersion.Major > dllFileVersion.FileMajorPart) && (expectedVersion.Minor > dllFileVersion.FileMinorPart))
                                {
                                    name1.Append("*");
                                } //else if (expected...
                                else if (((expectedVersion.Major < dllFileVersion.FileMajorPart) && (expectedVersion.Minor >= dllFileVersion.FileMinorPart))
                                    || ((expectedVersion.Major >= dllFileVersion.FileMajorPart) && (expectedVersion.Minor < dllFileVersion.FileMinorPart))
                                    || ((expectedVersion.Major > dllFileVersion.FileMajorPart) && (expectedVersion.Minor <= dllFileVersion.FileMinorPart))
                                    || ((expectedVersion.Major <= dllFileVersion.FileMajorPart) && (expectedVersion.Minor > dllFileVersion.FileMinorPart))
                                    )
                                {
                                    invalidVersion = true;
                                } //if...

                                //build file name
                                name1.Append(Path.GetFileName(dllFile.FullName));
                                // The summary row is the marker, the file name on disk, and then
                                // the version text. Here the FileVersion string is shown exactly
                                // as stored, without the comma cleanup used for manifest files.
                                name1.Append(" ");

                                //get file version
                                //if the version is missing, mark it as such
                                if (string.IsNullOrEmpty(dllFileVersion.FileVersion))
                                {
                                    // A missing version takes precedence over the invalid flag.
                                    name1.Append("(version N/A)");
                                } //if (string.IsNullOrEmpty(fvi1.FileVersion)...
                                //if the version is designated as invalid, we should mark it as such
                                else if (invalidVersion)
                                {
                                    name1.Append("(invalid versioning)");
                                } //else if (versionComparison...
                                else
                                {
                                    //otherwise, display the version
                                    name1.Append(string.Format("({0})", dllFileVersion.FileVersion));
                                } //else

                                //base file info
                                name2.Append("    ");
                                // The detail row is a four-space indent, the full path, and the
                                // last-write time on a 24-hour clock.
                                name2.Append(dllFile.FullName);
                                name2.Append(" ");

                                //add the datestamp
                                name2.Append(string.Format(" ({0})", dllFile.LastWriteTime.ToString("MM/dd/yyyy HH:mm")));

                                //add the files
                                AddItemToListView(name1.ToString(), name2.ToString());
                            } //foreach (var ....
                        } //if (files...
                        else
                        {
                            // Passing " " instead of null stops AddItemToListView from turning
                            // this message into a header. It becomes a normal row followed by a
                            // blank-looking row.
                            AddItemToListView("(no files found)", " ");
                        } //else
                    } //if (Directory...
                    else
                    {
                        AddItemToListView("(directory not found)", " ");
                    } //else

                    // The ReportDLL entry never reaches the general lookup below.
                    continue; //move onto the next item in the list
                } //if (f...

                // Element 0 is the expected version, or "-" when the manifest gives none.
                string[] versionSplit2 = versionSplit[1].Split(',');

                //find the process
                string processPath;
                // First looks for a module with this base name loaded in any running process. If
                // one is found, processPath is that module's full path and the row is tagged "(in
                // use)".
                bool isRunning = FindProcess(name, out processPath);
                if (!isRunning) //only applicable for .dlls
                {
                    //get the path for the .DLL and ensure that it's fully-qualified
                    NativeMethods.OFSTRUCT of = new NativeMethods.OFSTRUCT();
                    // Otherwise, OpenFile with OF_EXIST resolves the bare name through the Windows
                    // file search. On success it returns the full path in szPathName.
                    int retCode = NativeMethods.OpenFile(name, out of, NativeMethods.OpenFileStyle.OF_EXIST);
                    if (retCode != -1)
                    {
                        processPath = of.szPathName; //overwrite
                    } //if (retCode...
                } //if (!isRunning...

                // If neither lookup gave a path, FileInfo tries the bare name relative to the
                // current directory.
                if (string.IsNullOrEmpty(processPath))
                {
                    processPath = name;
                } //if (string...

                //add the files
                FileInfo fi = new FileInfo(processPath);
                if (fi.Exists)
                {
                    FileVersionInfo fvi1 = FileVersionInfo.GetVersionInfo(processPath);

                    StringBuilder name1 = new StringBuilder();
                    StringBuilder name2 = new StringBuilder();
                    // Entries whose version is "-" skip the comparison, so they show the version
                    // found on disk with no marker.
                    bool invalidVersion = false;

                    //only if we actually have the validation version (i.e., the config is valid)
                    if (versionSplit2[0] != "-")
                    {
                        //perform a version comparison
                        Version ver2 = new Version(versionSplit2[0]);

                        //the file is a newer version
                        if ((ver2.Major < fvi1.FileMajorPart) && (ver2.Minor < fvi1.FileMinorPart))
                        {
                            name1.Append(">");
                        } //if (expected...
                            //the file is out of date
                        else if ((ver2.Major > fvi1.FileMajorPart) && (ver2.Minor > fvi1.FileMinorPart))
                        {
                            name1.Append("*");
                        } //else if (expected...
                        else if (((ver2.Major < fvi1.FileMajorPart) && (ver2.Minor >= fvi1.FileMinorPart))
                            || ((ver2.Major >= fvi1.FileMajorPart) && (ver2.Minor < fvi1.FileMinorPart))
                            || ((ver2.Major > fvi1.FileMajorPart) && (ver2.Minor <= fvi1.FileMinorPart))
                            || ((ver2.Major <= fvi1.FileMajorPart) && (ver2.Minor > fvi1.FileMinorPart))
                            )
                        {
                            invalidVersion = true;
                        } //if...
                    } //if (versionSplit2[0]...

                    //base file info
                    name1.Append(name);
                    // The name shown is the name from the manifest, not the name on disk.
                    name1.Append(" ");

                    //build info
                    //if the version is missing, mark it as such
                    if (string.IsNullOrEmpty(fvi1.FileVersion))
                    {
                        name1.Append("(version N/A)");
                    } //if (string.IsNullOrEmpty(fvi1.FileVersion)...
                    //otherwise, the structure is off and we should note such
                    else if (invalidVersion)
                    {
                        name1.Append("(invalid versioning)");
                    } //else if (invalidVersion...
                    else
                    {
                        //otherwise, display the version
                        name1.Append(string.Format("({0})", fvi1.FileVersion.Replace(',', '.').Replace(" ", string.Empty).Trim()));
                    } //else

                    //indicate if the file is in use via a process
                    if (isRunning)
                    {
                        name1.Append(" (in use)");
                    } //if (isRunning...

                    //extended info
                    name2.Append("    ");
                    // Same detail-row layout as the DLL branch: indent, resolved path, and a
                    // 24-hour last-write time.
                    name2.Append(processPath);
                    name2.Append(" ");

                    //add the datestamp
                    name2.Append(string.Format(" ({0})", fi.LastWriteTime.ToString("MM/dd/yyyy HH:mm")));

                    AddItemToListView(name1.ToString(), name2.ToString());
                } //if (fi...
                else
                {
                    // A file that is not found is marked with "*" and shown with the path that was
                    // tried. Its detail row is a fixed "(file not found)".
                    AddItemToListView(string.Format("*{0} (version N/A)", processPath), "    (file not found)");
                } //else
            } //foreach (string...
        }

        /// <summary>
        /// Runs when the scan finishes, whether it ends normally or with an exception.
        /// </summary>
        private void _bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            SetButtonsEnabled(true);
        }

        /// <summary>
        /// Looks through running processes for a loaded module whose base name matches Name,
        /// ignoring case. On the first match it returns true and the module's full path; otherwise
        /// it returns false and null. Exceptions from the native calls are caught and ignored, so a
        /// failure simply reads as "not running".
        /// </summary>
        private bool FindProcess(string Name, out string Path)
        {
            Path = null;
            bool ret = false;

            //use EnumProcesses to get the pids of all processes
            uint[] pids = new uint[1024];
            uint cbNeeded = 0;
            bool bResult = false;
            try { bResult = NativeMethods.EnumProcesses(pids, pids.Length, out cbNeeded); }
            catch { }
            uint cProcesses = 0;

            if (bResult)
            {
                // cbNeeded is a byte count. Dividing by 4, the size of a uint id, gives the number
                // of ids written; for example, 800 bytes means 200 processes. At most 1024 entries
                // fit in the buffer.
                cProcesses = cbNeeded / 4;

                // The loop stops as soon as ret is set, so the first matching process wins.
                for (uint i = 0; !ret && i < cProcesses; i++)
                {
                    //check that the pid is valid
                    if (pids[i] == 0) continue;

                    //open the process
                    IntPtr process = NativeMethods.OpenProcess(NativeMethods.ProcessAccessFlags.PROCESS_QUERY_INFORMATION | NativeMethods.ProcessAccessFlags.PROCESS_VM_READ, false, pids[i]);
                    // Processes that can't be opened with query and read rights return zero and
                    // are skipped. Every handle that is opened is closed after its modules are
                    // checked, whether or not a match was found.
                    if (process != IntPtr.Zero)
                    {
                        uint[] mods = new uint[1024];
                        uint cbNeeded2 = 0;
                        bool bResult2 = false;
                        try { bResult2 = NativeMethods.EnumProcessModules(process, mods, mods.Length, out cbNeeded2); }
                        catch { }

                        if (bResult2)
                        {
                            // Same byte-to-count division as above, here applied to module
                            // handles.
                            uint cProcesses2 = cbNeeded2 / 4;
                            for (uint j = 0; j < cProcesses2; j++)
                            {
                                //process the modules for the given process
                                //ignore invalid modules
                                if (mods[j] == 0) continue;

                                // The 260-character buffer first receives the base name. On a
                                // match it is reused for the full path.
                                StringBuilder baseName = new StringBuilder(260);
                                try { NativeMethods.GetModuleBaseNameA(process, (IntPtr)mods[j], baseName, baseName.Capacity); }
                                catch { }
                                if (string.Equals(Name, baseName.ToString(), StringComparison.OrdinalIgnoreCase))
                                {
                                    // Overwrites the base name in the buffer with the module's
                                    // full file name.
                                    try { NativeMethods.GetModuleFileNameEx(process, (IntPtr)mods[j], baseName, baseName.Capacity); }
                                    catch { }
                                    Path = baseName.ToString();
                                    ret = true;

                                    break; //no need to process any more modules
                                } //if (zSrcFile_FileName...
                            } //for (j...
                        } //if (result...

                        //close the handle
                        NativeMethods.CloseHandle(process);
                    } //if (process...
                } //for (i...
            } //if (result...

            return ret;
        }

        /// <summary>
        /// Adds rows on the UI thread. A null or empty line2 means line1 is a section header. Any
        /// other line2, even " ", adds line1 and line2 as two separate rows.
        /// </summary>
        private void AddItemToListView(string line1, string line2)
        {
            //when data is returned from the background process, invoke
            //the GUI thread to update the control properly
            this.InvokeEx(f =>
            {
                if (string.IsNullOrEmpty(line2))
                {
                    // Inserts a blank spacer row before every header except when the list is still
                    // empty, so the report does not start with a blank line.
                    if (listView.Items.Count > 0)
                    {
                        listView.Items.Add("");
                    } //if (listView.Items.Count...
                    // The header text is wrapped in twenty dashes on each side.
                    listView.Items.Add("--------------------" + line1 + "--------------------");
                }
                else
                {
                    listView.Items.Add(line1);
                    listView.Items.Add(line2);
                } //else
            });
        }

        /// <summary>
        /// Builds plain text for Save and Copy: a title, the current date and time, a blank line,
        /// and then the text of every row in list order, each ending with "\n". It reads the
        /// ListView directly, so it is called only from UI event handlers.
        /// </summary>
        private string GetListAsText()
        {
            StringBuilder retVal = new StringBuilder();
            retVal.Append("Version Check Report\n");
            retVal.Append(DateTime.Now.ToString("MM/dd/yyyy hh:mm"));
            retVal.Append("\n\n");

            for (int i = 0; i < listView.Items.Count; i++)
            {
                retVal.Append(string.Format("{0}\n", listView.Items[i].Text));
            } //for (int i...

            return retVal.ToString();
        }

        /// <summary>
        /// Turns the four toolbar buttons on or off by Name. The buttons exist only after Load adds
        /// them, so calling this earlier would fail on a null lookup.
        /// </summary>
        private void SetButtonsEnabled(bool Enabled)
        {
            //set save, print, and copy buttons to the appropriate states
            toolStrip.Items["btnSave"].Enabled = Enabled;
            toolStrip.Items["btnPrint"].Enabled = Enabled;
            toolStrip.Items["btnPreview"].Enabled = Enabled;
            toolStrip.Items["btnCopy"].Enabled = Enabled;
        }

        /// <summary>
        /// If op10.dat is beside the executable, reads the App value in the OP10 section through
        /// GetPrivateProfileString. It maps WAS, WTR and PRE without regard to case; any other or
        /// missing value gives Unknown. If op10.dat is absent but Antero.chm is present, the result
        /// is Antero.
        /// </summary>
        private AppType GetAppType()
        {
            //get the startup path - strip off any trailing items, but at least return app startup path
            string path = Path.GetDirectoryName(Application.ExecutablePath);
            // The marker files are checked only when a directory name comes back.
            if (path.Length > 0)
            {
                if (new FileInfo(path + "\\op10.dat").Exists)
                {
                    //get the app via api
                    StringBuilder sAppType = new StringBuilder(255);
                    if (NativeMethods.GetPrivateProfileString("OP10", "App", string.Empty, sAppType, unchecked((uint)sAppType.Capacity), path) > 0)
                    {
                        switch (sAppType.ToString().ToUpper())
                        {
                            case "WAS":
                                return AppType.WasteWater;
                            case "WTR":
                                return AppType.Water;
                            case "PRE":
                                return AppType.PreTreatment;
                        } //switch...
                    } //if (GetPrivateProfileString...
                } //if (inifile...
                else if (File.Exists(path + "\\Antero.chm"))
                {
                    return AppType.Antero;
                } //else if (File.Exists...
            } //if (path...

            return AppType.Unknown;
        }

        /// <summary>
        /// Maps the detected app type to an icon from the shared resources. Unknown falls through
        /// to the default Operator10 icon.
        /// </summary>
        private Icon GetAppIcon()
        {
            switch (GetAppType())
            {
                case AppType.WasteWater:
                    return Resources.Operator10_WAS;
                case AppType.Water:
                    return Resources.Operator10_WTR;
                case AppType.PreTreatment:
                    return Resources.Synexus;
                case AppType.Antero:
                    return Resources.Antero_Icon;
                default:
                    return Resources.Operator10;
            } //switch (GetAppType()...
        }

        #endregion

        #region File Information

        /// <summary>
        /// Antero manifest, which DoWork reads in order. Each string is "file=expected version".
        /// Entries shaped "- title -=-" become section headers, and a version of "-" means only
        /// presence and the version found on disk are reported.
        /// </summary>
        private readonly string[] AnteroFiles =
        {
            "- Application Files -=-",
            "Antero.exe=6.15.02.00",
            "AnteroAgent.exe=6.15.00.00",
            "AnteroOPCDDE.exe=6.15.00.00",
            "AnteroOPCDDESetup.exe=6.15.01.00",
            "AnteroSync.exe=6.15.00.00",
            "CheckVersionUtility.exe=11.25.01.00",
            "ConversionUtility.exe=6.15.01.00",
            "KeycodeDeliveryPrompt.exe=11.25.00.00",
            "WORequest.exe=6.15.01.00",
            "- .Net Modules -=-",
            "ZendeLiaAutoUpdate.dll=11.25.01.00",
            "QuareRen.dll=11.25.01.00",
            "AnteroCRTLib.dll=6.15.00.00",
            "AnteroData.dll=6.15.01.00",
            "C1.C1Pdf.4.dll=4.0.20163.226",
            "C1.C1Zip.4.dll=4.0.20163.226",
            "C1.Win.C1Chart.4.dll=4.0.20163.226",
            "C1.Win.C1Command.4.dll=4.0.20163.226",
            "C1.Win.C1Editor.4.dll=4.0.20163.226",
            "C1.Win.C1FlexGrid.4.dll=4.0.20163.226",
            "C1.Win.C1Gauge.4.dll=4.0.20163.226",
            "C1.Win.C1Input.4.dll=4.0.20163.226",
            "C1.Win.C1SuperTooltip.4.dll=4.0.20163.226",
            "C1.Win.C1TrueDBGrid.4.dll=4.0.20163.226",
            "DebugConsole.dll=11.25.00.00",
            "DevExpress.Data.v24.2.dll=24.2.3",
            "DevExpress.Images.v24.2.dll=24.2.3",
            "DevExpress.Office.v24.2.Core.dll=24.2.3",
            "DevExpress.Pdf.v24.2.Core.dll=24.2.3",
            "DevExpress.Printing.v24.2.Core.dll=24.2.3",
            "DevExpress.RichEdit.v24.2.Core.dll=24.2.3",
            "DevExpress.Sparkline.v24.2.Core.dll=24.2.3",
            "DevExpress.Utils.v24.2.dll=24.2.3",
            "DevExpress.XtraBars.v24.2.dll=24.2.3",
            "DevExpress.XtraEditors.v24.2.dll=24.2.3",
            "DevExpress.XtraGrid.v24.2.dll=24.2.3",
            "DevExpress.XtraLayout.v24.2.dll=24.2.3",
            "DevExpress.XtraPrinting.v24.2.dll=24.2.3",
            "DevExpress.XtraTreeList.v24.2.dll=24.2.3",
            "DocumentFormat.OpenXml.dll=2.0.5022.0",
            "HtmlRenderer.dll=1.5.0.6",
            "HtmlRenderer.WinForms.dll=1.5.0.6",
            "ImageListView.dll=6.15.00.00",
            "Ionic.Zip.dll=1.9.1.8",
            "Microsoft.Office.Interop.Excel.dll=14.0.4756.1000",
            "Microsoft.Office.Interop.Word.dll=14.0.4762.1000",
            "Microsoft.WindowsAPICodePack.dll=1.00.00.00",
            "Microsoft.WindowsAPICodePack.Shell.dll=1.00.00.00",
            "MySql.Data.dll=6.9.9.0",
            "MySqlBackup.dll=2.0.9.2",
            "OpcComRcw.dll=2.1.109",
            "SharedResources.dll=11.25.02.00",
            "System.Data.SQLite.dll=1.0.101.0",
            "System.Windows.Forms.Calendar.dll=11.25.0.0",
            "TaskScheduler.dll=1.3.4314.27527",
            "UnhandledExceptionManager.dll=2.0.1.0",
            "- List & Label Reporting -=-",
            "llview20.exe=20.1.0.0",
            "combit.ListLabel20.dll=20.6.0.0",
            "combit.ListLabel20.Export.x86.dll=20.3.0.0",
            "cmbr20.dll=20.6.2015.27810",
            "cmct20.dll=20.5.2015.27810",
            "cmdw20.dll=20.5.2015.27810",
            "cmll20.dll=20.7.2015.27816",
            "cmll20pr.dll=20.0.0.1",
            "cmll20xl.dll=20.2.0.0",
            "cmls20.dll=20.7.2015.27810",
            "cmmx20.dll=20.6.2015.27810",
            "cmut20.dll=20.4.2015.27810",
            "Cmll20ex.llx=-",
            "Cmll20ht.llx=-",
            "Cmll20oc.llx=-",
            "Cmll20pw.llx=-",
            "cmLL2001.lng=-",
            "cmLS2001.lng=-",
            "cmll2001.ltpl=-",
            "- List & Label Email Support -=-",
            "cmmx02.cpl=2.1.0.0",
            "cmmx02.dll=2.16.20616.75",
            "cmmx0201.lng=-",
            "- Palm® Support -=-",
            "Op10_Cnd.dll=10.21.00.00",
            "ZendeLia.prc=-",
            "Antero_Mtr.prc=-",
            "Antero_Prt.prc=-",
            "Antero_WO.prc=-",
            "ATM_Meters.reg=-",
            "ATM_Parts.reg=-",
            "ATM_WO.reg=-",
            "- Help Files -=-",
            "Antero.chm=-",
            "cmLL2001.chm=-",
            "- Local System -=-",
            "Actxprxy.dll=-",
            "Advapi32.dll=-",
            "Clbcatq.dll=-",
            "Comres.dll=-",
            "Lz32.dll=-",
            "Mapi32.dll=-",
            "Mpr.dll=-",
            "Msftedit.dll=-",
            "Ole32.dll=-",
            "Oleaut32.dll=-",
            "Opccomn_ps.dll=-",
            "Opcenum.exe=-",
            "Opcproxy.dll=-",
            "Psapi.dll=-",
            "Rpcrt4.dll=-",
        };

        private readonly string[] Operator10Files =
        {
            "- Application Files -=-",
            "BackupUtility.exe=11.25.01.00",
            "CalculateUtility.exe=11.25.01.00",
            "Charts.exe=11.25.01.00",
            "CheckVersionUtility.exe=11.25.01.00",
            "DataView.exe=11.25.01.00",
            "eDVViewer.exe=11.25.01.00",
            "ImportUtility.exe=11.25.01.00",
            "KeycodeDeliveryPrompt.exe=11.25.00.00",
            "OpcDdeInterface.exe=11.25.01.00",
            "Operator10.exe=11.25.01.00",
            "Operator10Agent.exe=11.25.00.00",
            "Reporting.exe=11.25.01.00",
            "op10.dat=-",
            "OP10.reg=-",
            "- Native Support -=-",
            "CFX2032.dll=3.00.37.00",
            "Op10_cnd.dll=10.21.00.00",
            "- .NET Modules -=-",
            "ZendeLiaAutoUpdate.dll=11.25.01.00",
            "QuareRen.dll=11.25.00.00",
            "C1.C1Pdf.4.dll=4.0.20163.226",
            "C1.C1Zip.4.dll=4.0.20163.226",
            "C1.Win.4.dll=4.0.20163.226",
            "C1.Win.C1Chart.4.dll=4.0.20163.226",
            "C1.Win.C1Command.4.dll=4.0.20163.226",
            "C1.Win.C1Editor.4.dll=4.0.20163.226",
            "C1.Win.C1FlexGrid.4.dll=4.0.20163.226",
            "C1.Win.C1Gauge.4.dll=4.0.20163.226",
            "C1.Win.C1Input.4.dll=4.0.20163.226",
            "C1.Win.C1SuperTooltip.4.dll=4.0.20163.226",
            "C1.Win.C1TileControl.4.dll=4.0.20163.226",
            "C1.Win.C1TrueDBGrid.4.dll=4.0.20163.226",
            "DebugConsole.dll=11.25.00.00",
            "DevExpress.Charts.v24.2.Core.dll=24.2.3",
            "DevExpress.Data.v24.2.dll=24.2.3",
            "DevExpress.Images.v24.2.dll=24.2.3",
            "DevExpress.Office.v24.2.Core.dll=24.2.3",
            "DevExpress.Pdf.v24.2.Core.dll=24.2.3",
            "DevExpress.Printing.v24.2.Core.dll=24.2.3",
            "DevExpress.RichEdit.v24.2.Core.dll=24.2.3",
            "DevExpress.Sparkline.v24.2.Core.dll=24.2.3",
            "DevExpress.Utils.v24.2.dll=24.2.3",
            "DevExpress.Utils.v24.2.UI.dll=24.2.3",
            "DevExpress.XtraBars.v24.2.dll=24.2.3",
            "DevExpress.XtraCharts.v24.2.dll=24.2.3",
            "DevExpress.XtraCharts.v24.2.Extensions.dll=24.2.3",
            "DevExpress.XtraCharts.v24.2.UI.dll=24.2.3",
            "DevExpress.XtraCharts.v24.2.Wizard.dll=24.2.3",
            "DevExpress.XtraEditors.v24.2.dll=24.2.3",
            "DevExpress.XtraGrid.v24.2.dll=24.2.3",
            "DevExpress.XtraLayout.v24.2.dll=24.2.3",
            "DevExpress.XtraNavBar.v24.2.dll=24.2.3",
            "DevExpress.XtraPrinting.v24.2.dll=24.2.3",
            "DevExpress.XtraRichEdit.v24.2.dll=24.2.3",
            "DevExpress.XtraTreeList.v24.2.dll=24.2.3",
            "DevExpress.XtraVerticalGrid.v24.2.dll=24.2.3",
            "DocumentFormat.OpenXml.dll=2.0.5022.0",
            "HtmlRenderer.dll=1.5.0.6",
            "HtmlRenderer.WinForms.dll=1.5.0.6",
            "ImageListView.dll=6.15.00.00",
            "Ionic.Zip.dll=1.9.1.8",
            "Microsoft.WindowsAPICodePack.dll=1.00.00.00",
            "Microsoft.WindowsAPICodePack.Shell.dll=1.00.00.00",
            "MySql.Data.dll=6.9.8.0",
            "Op10_Net.dll=11.25.01.00",
            "Pervasive.Data.SqlClient.dll=4.0.0.4003",
            "RTFParser.dll=1.0.0.0",
            "SharedResources.dll=11.25.01.00",
            "System.Data.SQLite.dll=1.0.101.0",
            "TaskScheduler.dll=1.3.4314.27527",
            "UnhandledExceptionManager.dll=1.0.1.0",
            "- List & Label Reporting -=-",
            "llview20.exe=20.1.0.0",
            "combit.ListLabel20.dll=20.6.0.0",
            "combit.ListLabel20.Export.x86.dll=20.3.0.0",
            "cmbr20.dll=20.6.2015.27810",
            "cmct20.dll=20.5.2015.27810",
            "cmdw20.dll=20.5.2015.27810",
            "cmll20.dll=20.7.2015.27816",
            "cmll20pr.dll=20.0.0.1",
            "cmll20xl.dll=20.2.0.0",
            "cmls20.dll=20.7.2015.27810",
            "cmmx20.dll=20.6.2015.27810",
            "cmut20.dll=20.4.2015.27810",
            "Cmll20ex.llx=-",
            "Cmll20ht.llx=-",
            "Cmll20oc.llx=-",
            "Cmll20pw.llx=-",
            "cmLL2001.lng=-",
            "cmLS2001.lng=-",
            "cmll2001.ltpl=-",
            "- List & Label Email Support -=-",
            "cmmx02.cpl=2.1.0.0",
            "cmmx02.dll=2.16.20616.75",
            "cmmx0201.lng=-",
            "- Help Files -=-",
            "cmLL2001.chm=-",
            "Operator10.chm=-",
            "ReportDLL=11.25.00.00"
        };

        #endregion
    }
}
