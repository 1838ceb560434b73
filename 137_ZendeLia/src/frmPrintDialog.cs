/*
 * Presents a print dialog that edits a print job description and the settings of a PrintDocument.
 * The constructor copies the job info into the controls. Each control handler then writes its
 * change back into that same job info object at once, and the page-range handlers also write to
 * the document's PrinterSettings. When the form closes with OK, FormClosing copies the printer,
 * copies, orientation and page range into the document. Load fills the printer list and selects
 * the system default. Shown shrinks the options area to the options actually present. Callers read
 * Action, Document and PrintJobInfo after the dialog closes. Edits already made stay in the job
 * info object even if the dialog is cancelled.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Printing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ZendeLia
{
    public partial class frmPrintDialog : ZendeLiaForm
    {
        #region fields and properties

        /// <summary>
        /// Outcome the caller inspects after the dialog closes.
        /// </summary>
        public enum PrintAction
        {
            None,
            Print,
            Preview
        }
        /// <summary>
        /// Stays None on Cancel or on closing the window directly; within this form only
        /// btnOK_Click changes it, and only to Print.
        /// </summary>
        public PrintAction Action = PrintAction.None;

        /// <summary>
        /// The caller's document, stored by reference. The range handlers write FromPage/ToPage
        /// into it immediately; the other settings are written only in FormClosing after OK.
        /// </summary>
        private PrintDocument _printDocument;
        public PrintDocument Document { get { return _printDocument; } }

        /// <summary>
        /// Height of the options table as the designer laid it out, captured in the constructor.
        /// SetOptionsGroupVisibility measures how much of it is unused.
        /// </summary>
        private int _optionsDesignHeight;
        /// <summary>
        /// The caller's job info, shared by reference and mutated by almost every handler as the
        /// user edits.
        /// </summary>
        private PrintJobInfo _jobInfo;
        public PrintJobInfo PrintJobInfo { get { return _jobInfo; } }

        #endregion

        #region constructors

        /// <summary>
        /// Starts from a fresh PrintJobInfo and allows preview.
        /// </summary>
        public frmPrintDialog(PrintDocument Document, int NumberOfPages)
            : this(Document, NumberOfPages, new PrintJobInfo(), true)
        {
            
        }

        /// <summary>
        /// Edits the caller's job info and allows preview.
        /// </summary>
        public frmPrintDialog(PrintDocument Document, int NumberOfPages, PrintJobInfo JobInfo)
            : this(Document, NumberOfPages, JobInfo, true)
        {

        }

        /// <summary>
        /// Keys let through by the KeyDown filters of the page-range boxes and the copies box;
        /// every other key press is suppressed.
        /// </summary>
        public readonly List<Keys> _acceptableKeys = new List<Keys>();
        /// <summary>
        /// Page count given by the caller. It is the default end page and the fallback when the To
        /// box cannot be parsed.
        /// </summary>
        private int _pages = 1;        

        public frmPrintDialog(PrintDocument Document, int NumberOfPages, PrintJobInfo JobInfo, bool AllowPreview)
        {
            InitializeComponent();

            // FormClosing applies settings only when DialogResult is OK, so it starts as None
            // until a button decides.
            DialogResult = DialogResult.None;
            // Decided from Parent/Owner as they are while the constructor runs; an owner assigned
            // later does not change it.
            StartPosition = Parent != null || Owner != null ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;

            _printDocument = Document;
            _pages = NumberOfPages;
            _optionsDesignHeight = tlpOptions.Height;
            _jobInfo = JobInfo;

            // set print range elements
            rdoPrintRangeAll.Checked = _jobInfo.Range == PrintRange.AllPages;
            rdoPrintRangePages.Checked = _jobInfo.Range == PrintRange.SomePages;
            // -1 marks an unset page. The chained assignment writes the default into both the job
            // info and PrinterSettings. For example, with NumberOfPages 12 and EndPage -1, EndPage
            // and ToPage both become 12 and the To box shows "12".
            if (_jobInfo.StartPage == -1) _jobInfo.StartPage = _printDocument.PrinterSettings.FromPage = 1;
            txtPrintRangePagesFrom.Text = _jobInfo.StartPage.ToString();
            if (_jobInfo.EndPage == -1) _jobInfo.EndPage = _printDocument.PrinterSettings.ToPage = _pages;
            txtPrintRangePagesTo.Text = _jobInfo.EndPage.ToString();

            // set orientation elements
            chkbxLandscape.Checked = _jobInfo.Landscape;

            // set output options elements
            chkbxSaveToPDF.Checked = _jobInfo.SaveToPDF;
            // Email is only possible together with PDF, so it is forced off and disabled when PDF
            // is not saved.
            chkbxEmailPDF.Checked = chkbxSaveToPDF.Checked && _jobInfo.EmailPDF;
            chkbxEmailPDF.Enabled = chkbxSaveToPDF.Checked;
            chkbxSaveToImage.Checked = _jobInfo.SaveToImage;

            // setup design-time options controls
            tlpOptions.Controls.OfType<CheckBox>().ToList().ForEach(x => x.Visible = false);
            int c = 0;
            var checkBoxes = tlpOptions.Controls.OfType<CheckBox>().ToList();
            // Options are sorted by key, ignoring case, and assigned in that order to chkOption0,
            // chkOption1 and so on. Keys "b", "A", "c" land on chkOption0 = A, chkOption1 = b,
            // chkOption2 = c. Options past the designer's chkOption0 to chkOption17 find no
            // checkbox and are not shown.
            foreach (var option in _jobInfo.Options.OrderBy(x => x.Key, StringComparer.OrdinalIgnoreCase))
            {
                var chkbx = checkBoxes.FirstOrDefault(x => x.Name.Equals("chkOption" + c.ToString()));
                if (chkbx != null)
                {
                    // Text is set before Checked because setting Checked raises
                    // optionCheckBox_CheckedChanged, which looks the option up by this text.
                    chkbx.Text = option.Key;
                    chkbx.Checked = option.Value;
                    chkbx.Visible = true;
                }
                c++;
            }

            // Both digit rows, the numeric keypad and the editing/caret keys. KeyCode carries no
            // modifiers, so only the key itself is checked.
            _acceptableKeys.AddRange(new Keys[]
                                     {
                                         Keys.Back,
                                         Keys.D0, Keys.D1, Keys.D2, Keys.D3, Keys.D4, Keys.D5, Keys.D6, Keys.D7, Keys.D8, Keys.D9,
                                         Keys.Delete,
                                         Keys.End, Keys.Home,
                                         Keys.Left, Keys.Right,
                                         Keys.NumPad0, Keys.NumPad1, Keys.NumPad2, Keys.NumPad3, Keys.NumPad4, Keys.NumPad5, Keys.NumPad6, Keys.NumPad7, Keys.NumPad8, Keys.NumPad9
                                     });
            btnPreview.Visible = AllowPreview;
        }

        #endregion

        #region frm events

        /// <summary>
        /// Runs after the constructor. It sets icons, the From/To enabled state and the printer
        /// list.
        /// </summary>
        private void frmPrintDialog_Load(object sender, EventArgs e)
        {
            // set icons
            Icon = ZendeLiaImaging.IconFromImage(ZendeLiaImaging.GetOffice2013Image16("print"));
            pbCollate.Image = SharedResources.Properties.Resources.Collate_16x;
            
            // set initial visibility on design-time From/To print elements
            SetFromToEnabled(rdoPrintRangePages.Checked);

            // setup list of printers
            string defaultPrinter = null;
            // The installed printers, as System.Drawing lists them (Mono has no WMI query for
            // Win32_Printer: it throws NotImplementedException).
            foreach (string name in PrinterSettings.InstalledPrinters)
            {
                // Each installed name is probed with its own PrinterSettings; if several report
                // default, the last one listed is selected.
                if (!string.IsNullOrEmpty(name))
                {
                    cmbPrinter.Items.Add(name);
                    if (new PrinterSettings { PrinterName = name }.IsDefaultPrinter)
                    {
                        defaultPrinter = name;
                    }
                }
            }
            // Setting SelectedItem from code does not raise SelectionChangeCommitted, so the
            // handler is called directly to fill the detail labels. With no default printer,
            // nothing is selected and the labels keep their designer placeholder text.
            if(!string.IsNullOrEmpty(defaultPrinter))
            {
                cmbPrinter.SelectedItem = defaultPrinter;
                cmbPrinter_SelectionChangeCommitted(null, new EventArgs());
            }
        }

        private void frmPrintDialog_Shown(object sender, EventArgs e)
        {
            // now that the form is visible, we can determine the exact width and height of the options sections
            SetOptionsGroupVisibility();
        }

        /// <summary>
        /// Only an OK close writes the dialog's state into the document. Cancel leaves it as the
        /// range handlers left it.
        /// </summary>
        private void frmPrintDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                _printDocument.PrinterSettings.PrinterName = cmbPrinter.Text;
                // Either file output switches the document to print-to-file; which kind is left to
                // the job info flags.
                _printDocument.PrinterSettings.PrintToFile = chkbxSaveToPDF.Checked || chkbxSaveToImage.Checked;
                // The up/down control is limited to 1..99 in the designer, so the value fits in
                // short.
                _printDocument.PrinterSettings.Copies = (short)Convert.ToInt32(nupdnCopies.Value);
                _printDocument.DefaultPageSettings.Landscape = chkbxLandscape.Checked;

                // handle the case where there are invalid strings in the page range elements
                int tValue;
                // An empty or unparsable box gives page 1 here, for the To box as well as the From
                // box.
                if (int.TryParse(txtPrintRangePagesFrom.Text, out tValue))
                    _printDocument.PrinterSettings.FromPage = tValue;
                else
                    _printDocument.PrinterSettings.FromPage = 1;

                if (int.TryParse(txtPrintRangePagesTo.Text, out tValue))
                    _printDocument.PrinterSettings.ToPage = tValue;
                else
                    _printDocument.PrinterSettings.ToPage = 1;
            }
        }

        #endregion

        #region button events

        /// <summary>
        /// Shows the modal preview on the same document object; Action and DialogResult are left
        /// unchanged.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            using (var preview = new frmPrintPreview(this))
            {
                preview.Document = _printDocument;
                preview.ShowDialog();                
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // DialogResult must be OK before Close so that FormClosing applies the settings.
            DialogResult = DialogResult.OK;
            Action = PrintAction.Print;            
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion

        #region combobox events

        /// <summary>
        /// Fires on a user choice and is also called directly from Load. It reads the printer's
        /// native details; on success it stores the name and fills the status, driver, port and
        /// comment labels.
        /// </summary>
        private void cmbPrinter_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cmbPrinter.SelectedIndex >= 0)
            {
                var printerInfoNullable = GetPrinterInfo(cmbPrinter.Text);
                if (printerInfoNullable.HasValue)
                {
                    _jobInfo.PrinterName = cmbPrinter.Text;
                    var printerInfo = printerInfoNullable.Value;
                    switch (printerInfo.Status)
                    {
                        case NativeMethods.PRINTER_STATUS.RUNNING: lblPrinterStatus_Text.Text = "Ready"; break;
                        case NativeMethods.PRINTER_STATUS.BUSY: lblPrinterStatus_Text.Text = "Busy"; break;
                        case NativeMethods.PRINTER_STATUS.DOOR_OPEN: lblPrinterStatus_Text.Text = "Door Open"; break;
                        case NativeMethods.PRINTER_STATUS.ERROR: lblPrinterStatus_Text.Text = "Error"; break;
                        case NativeMethods.PRINTER_STATUS.INITIALIZING: lblPrinterStatus_Text.Text = "Initializing"; break;
                        case NativeMethods.PRINTER_STATUS.IO_ACTIVE: lblPrinterStatus_Text.Text = "IO Active"; break;
                        case NativeMethods.PRINTER_STATUS.MANUAL_FEED: lblPrinterStatus_Text.Text = "Manual Feed"; break;
                        case NativeMethods.PRINTER_STATUS.NO_TONER: lblPrinterStatus_Text.Text = "No Toner"; break;
                        case NativeMethods.PRINTER_STATUS.NOT_AVAILABLE: lblPrinterStatus_Text.Text = "Not Available"; break;
                        case NativeMethods.PRINTER_STATUS.OFFLINE: lblPrinterStatus_Text.Text = "Offline"; break;
                        case NativeMethods.PRINTER_STATUS.OUT_OF_MEMORY: lblPrinterStatus_Text.Text = "Out of Memory"; break;
                        case NativeMethods.PRINTER_STATUS.OUTPUT_BIN_FULL: lblPrinterStatus_Text.Text = "Output Bin Full"; break;
                        case NativeMethods.PRINTER_STATUS.PAGE_PUNT: lblPrinterStatus_Text.Text = "Cannot Print Page"; break;
                        case NativeMethods.PRINTER_STATUS.PAPER_JAM: lblPrinterStatus_Text.Text = "Paper Jam"; break;
                        case NativeMethods.PRINTER_STATUS.PAPER_OUT: lblPrinterStatus_Text.Text = "Paper Out"; break;
                        case NativeMethods.PRINTER_STATUS.PAPER_PROBLEM: lblPrinterStatus_Text.Text = "Paper Problem"; break;
                        case NativeMethods.PRINTER_STATUS.PAUSED: lblPrinterStatus_Text.Text = "Paused"; break;
                        case NativeMethods.PRINTER_STATUS.PENDING_DELETION: lblPrinterStatus_Text.Text = "Pending Deletion"; break;
                        case NativeMethods.PRINTER_STATUS.POWER_SAVE: lblPrinterStatus_Text.Text = "Power Save"; break;
                        case NativeMethods.PRINTER_STATUS.PRINTING: lblPrinterStatus_Text.Text = "Printing"; break;
                        case NativeMethods.PRINTER_STATUS.PROCESSING: lblPrinterStatus_Text.Text = "Processing"; break;
                        case NativeMethods.PRINTER_STATUS.SERVER_OFFLINE: lblPrinterStatus_Text.Text = "Server Offline"; break;
                        case NativeMethods.PRINTER_STATUS.SERVER_UNKNOWN: lblPrinterStatus_Text.Text = "Server Unknown"; break;
                        case NativeMethods.PRINTER_STATUS.TONER_LOW: lblPrinterStatus_Text.Text = "Toner Low"; break;
                        case NativeMethods.PRINTER_STATUS.USER_INTERVENTION: lblPrinterStatus_Text.Text = "User Intervention"; break;
                        case NativeMethods.PRINTER_STATUS.WAITING: lblPrinterStatus_Text.Text = "Waiting"; break;
                        case NativeMethods.PRINTER_STATUS.WARMING_UP: lblPrinterStatus_Text.Text = "Warming Up"; break;
                        // Any status value not listed above blanks the label.
                        default: lblPrinterStatus_Text.Text = null; break;
                    }                    
                    lblPrinterType_Text.Text = printerInfo.pDriverName;
                    lblPrinterWhere_Text.Text = printerInfo.pPortName;
                    lblPrinterComment_Text.Text = printerInfo.pComment;
                    return;
                }
            }
            // Reached when nothing is selected or the details could not be read. The name is
            // cleared, but the labels keep whatever they showed before.
            _jobInfo.PrinterName = "";
        }

        #endregion

        #region button events

        /// <summary>
        /// Opens the Windows printer properties UI for the selected printer through rundll32 and
        /// printui.dll, with the name quoted so spaces survive. It returns without waiting, and
        /// nothing changed there is read back by this form.
        /// </summary>
        private void btnProperties_Click(object sender, EventArgs e)
        {
            if (cmbPrinter.SelectedIndex >= 0 && !string.IsNullOrEmpty(cmbPrinter.Text))
            {
                var arguments = string.Format("printui.dll,PrintUIEntry /p /n \"{0}\"", cmbPrinter.Text);
                try
                {
                    Process.Start("rundll32", arguments);
                }
                catch (Exception ex)
                {
                    // Only a failure to start the process lands here; errors inside the launched
                    // UI are not seen.
                    ErrorHandler.Show(string.Format("Failed to open properties for printer '{0}'.  Printer is invalid.",
                        cmbPrinter.Text),
                        "Cannot show properties",
                        ex);
                }
            }
        }

        #endregion

        #region radiobutton, checkbox, textbox, label controls events..

        /// <summary>
        /// Recorded only in the job info; the document's PrinterSettings are not touched here or in
        /// FormClosing.
        /// </summary>
        private void chkbxCollate_Click(object sender, EventArgs e)
        {
            _jobInfo.Collate = chkbxCollate.Checked;
        }
        /// <summary>
        /// Click also fires when the button is already checked. The range is reset to 1.._pages in
        /// the job info, the document and both boxes, and the boxes are disabled.
        /// </summary>
        private void rdoPrintRangeAll_Click(object sender, EventArgs e)
        {
            SetFromToEnabled(false);

            if (rdoPrintRangeAll.Checked)
            {
                _jobInfo.StartPage = _printDocument.PrinterSettings.FromPage = 1;
                txtPrintRangePagesFrom.Text = _jobInfo.StartPage.ToString();

                _jobInfo.EndPage = _printDocument.PrinterSettings.ToPage = _pages;
                txtPrintRangePagesTo.Text = _jobInfo.EndPage.ToString();

                _jobInfo.Range = PrintRange.AllPages;
            }
        }

        /// <summary>
        /// Re-reads both boxes so the job info and document match what is shown. An unparsable From
        /// becomes 1 and an unparsable To becomes _pages.
        /// </summary>
        private void rdoPrintRangePages_Click(object sender, EventArgs e)
        {
            SetFromToEnabled(true);

            if (rdoPrintRangePages.Checked)
            {
                _jobInfo.Range = PrintRange.SomePages;
                int tValue;
                if (int.TryParse(txtPrintRangePagesFrom.Text, out tValue))
                    _jobInfo.StartPage = _printDocument.PrinterSettings.FromPage = tValue;
                else
                    _jobInfo.StartPage = _printDocument.PrinterSettings.FromPage = 1;

                if (int.TryParse(txtPrintRangePagesTo.Text, out tValue))
                    _jobInfo.EndPage = _printDocument.PrinterSettings.ToPage = tValue;
                else
                    _jobInfo.EndPage = _printDocument.PrinterSettings.ToPage = _pages;
            }
        }

        /// <summary>
        /// Runs after focus leaves the box and validation passes. Values are stored as typed,
        /// without comparing them to each other or to the page count; an empty box becomes 1.
        /// </summary>
        private void txtPrintRangePagesFrom_Validated(object sender, EventArgs e)
        {
            int tValue;
            if (int.TryParse(txtPrintRangePagesFrom.Text, out tValue))
                _jobInfo.StartPage = _printDocument.PrinterSettings.FromPage = tValue;
            else
                _jobInfo.StartPage = _printDocument.PrinterSettings.FromPage = 1;
        }

        /// <summary>
        /// Same as the From handler, but an empty or unparsable box falls back to the page count,
        /// e.g. 12 for a 12-page document.
        /// </summary>
        private void txtPrintRangePagesTo_Validated(object sender, EventArgs e)
        {
            int tValue;
            if (int.TryParse(txtPrintRangePagesTo.Text, out tValue))
                _jobInfo.EndPage = _printDocument.PrinterSettings.ToPage = tValue;
            else
                _jobInfo.EndPage = _printDocument.PrinterSettings.ToPage = _pages;
        }

        /// <summary>
        /// Suppressing at KeyDown also stops the matching KeyPress, so the character never reaches
        /// the box.
        /// </summary>
        private void txtPrintRangePagesFrom_KeyDown(object sender, KeyEventArgs e)
        {
            e.SuppressKeyPress = !_acceptableKeys.Contains(e.KeyCode);
        }

        private void txtPrintRangePagesTo_KeyDown(object sender, KeyEventArgs e)
        {
            e.SuppressKeyPress = !_acceptableKeys.Contains(e.KeyCode);
        }

        /// <summary>
        /// PDF and image output exclude each other. Setting Checked from code does not raise Click,
        /// so the image flag in the job info is cleared here directly. Unchecking PDF also clears
        /// and disables email.
        /// </summary>
        private void chkbxSaveToPDF_Click(object sender, EventArgs e)
        {
            if (chkbxSaveToPDF.Checked)
            {
                chkbxSaveToImage.Checked = false;                
                chkbxEmailPDF.Enabled = true;
                _jobInfo.SaveToImage = false;
            }
            else
            {
                chkbxEmailPDF.Enabled = false;
                chkbxEmailPDF.Checked = false;
                _jobInfo.EmailPDF = false;
            }
            _jobInfo.SaveToPDF = chkbxSaveToPDF.Checked;
        }

        private void chkbxEmailPDF_Click(object sender, EventArgs e)
        {
            // Re-checks PDF so email can never be stored as true without PDF.
            _jobInfo.EmailPDF = chkbxSaveToPDF.Checked && chkbxEmailPDF.Checked;
        }

        /// <summary>
        /// Mirror of the PDF handler. Checking image clears PDF and email in both the controls and
        /// the job info, since their own Click handlers do not run.
        /// </summary>
        private void chkbxPrintToImage_Click(object sender, EventArgs e)
        {
            if (chkbxSaveToImage.Checked)
            {
                chkbxSaveToPDF.Checked = false;
                chkbxEmailPDF.Checked = false;
                chkbxEmailPDF.Enabled = false;
                _jobInfo.SaveToPDF = false;
                _jobInfo.EmailPDF = false;
            }
            _jobInfo.SaveToImage = chkbxSaveToImage.Checked;
        }

        private void nupdnCopies_ValueChanged(object sender, EventArgs e)
        {
            // The up/down range keeps this between 1 and 99.
            _jobInfo.Copies = Convert.ToInt32(nupdnCopies.Value);
        }

        private void nupdnCopies_KeyDown(object sender, KeyEventArgs e)
        {
            // only allow numeric characters
            e.SuppressKeyPress = !_acceptableKeys.Contains(e.KeyCode);
        }

        private void chkbxLandscape_Click(object sender, EventArgs e)
        {
            // Only the job info is updated here; the document's DefaultPageSettings.Landscape is
            // set in FormClosing.
            _jobInfo.Landscape = chkbxLandscape.Checked;
        }

        /// <summary>
        /// Shared by all option checkboxes. The option is found by the checkbox text that the
        /// constructor set to its key. Also raised while the constructor assigns Checked.
        /// </summary>
        private void optionCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            var checkBox = (CheckBox)sender;
            // Hidden checkboxes keep their designer text, so unless a key equals that text the
            // lookup fails and nothing is written.
            if (_jobInfo.Options.ContainsKey(checkBox.Text))
            {
                _jobInfo.Options[checkBox.Text] = checkBox.Checked;
            }
        }

        private void SetFromToEnabled(bool Enabled)
        {
            // One chained assignment keeps the labels and boxes enabled together.
            lblPrintRangePagesFrom.Enabled =
            txtPrintRangePagesFrom.Enabled =

            lblPrintRangePagesTo.Enabled =
            txtPrintRangePagesTo.Enabled = Enabled;
        }

        #endregion

        #region helper methods

        /// <summary>
        /// Set the visibility of the Options groupbox along with any resizing needed
        /// </summary>
        private void SetOptionsGroupVisibility()
        {
            var haveOptions = _jobInfo.Options.Count > 0;

            grpOptions.Visible = haveOptions;
            tlpOptions.Visible = haveOptions;

            int newHeight;
            if (haveOptions)
            {
                // The options group and the form shrink by the rows of the options table left
                // unused. For example, with a design height of 138 and a preferred table height of
                // 100, both lose 38 pixels. (Mono's GroupBox reports its own height plus a text line
                // as its preferred height, so the group's own can't be asked.)
                int unused = _optionsDesignHeight - tlpOptions.PreferredSize.Height;
                grpOptions.Height -= unused;
                newHeight = Height - unused;
            }
            else
            {
                // Without options, the form loses the whole design height of the table plus 30
                // pixels for the group's frame and caption.
                newHeight = Height - _optionsDesignHeight - 30;
            }
            // Setting MinimumSize, MaximumSize and Size to the same value fixes the dialog size
            // from here on.
            MinimumSize = MaximumSize = Size = new System.Drawing.Size(Width, newHeight);
        }

        /// <summary>
        /// Uses the usual two-call pattern for level 2 printer info. The first GetPrinter with no
        /// buffer only reports the size needed. The second fills an unmanaged buffer, which is
        /// copied into a PRINTER_INFO_2 and then freed. Returns null when no size is reported or
        /// the second call fails.
        /// </summary>
        private NativeMethods.PRINTER_INFO_2? GetPrinterInfo(string printerName)
        {
            IntPtr handle;
            var printerDefaults = new NativeMethods.PRINTER_DEFAULTS();
            NativeMethods.PRINTER_INFO_2? printerInfo = null;

            NativeMethods.OpenPrinter(printerName, out handle, ref printerDefaults);

            int bytesNeeded = 0;
            NativeMethods.GetPrinter(handle, 2, IntPtr.Zero, 0, out bytesNeeded);
            if (bytesNeeded > 0)
            {
                IntPtr buffer = Marshal.AllocHGlobal(bytesNeeded);
                if (NativeMethods.GetPrinter(handle, 2, buffer, bytesNeeded, out bytesNeeded))
                {
                    printerInfo = (NativeMethods.PRINTER_INFO_2)Marshal.PtrToStructure(buffer, typeof(NativeMethods.PRINTER_INFO_2));
                }
                Marshal.FreeHGlobal(buffer);
            }
            // The handle from OpenPrinter is closed whether or not the info was read.
            NativeMethods.ClosePrinter(handle);

            return printerInfo;
        }

        #endregion

        #region disposal

        /// <summary>
        /// Disposes designer components before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
