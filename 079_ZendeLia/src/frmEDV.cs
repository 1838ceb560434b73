/*
 * Hosts eDV documents as MDI child windows inside a ribbon shell and routes every ribbon command
 * to the active child document. Files arrive by four paths (command-line arguments at load, the
 * Open dialog, drag-and-drop and WM_COPYDATA messages), and each path calls ValidateEdvDocument
 * before OpenEDVDoc. Window placement and the quick-access toolbar layout are read from a per-user
 * registry key on Load and written back to the same key on FormClosing. SetControlsEnabled and
 * DoEnableSave must run whenever the active child changes, so that commands stay disabled while no
 * document is open.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars;
using Microsoft.Win32;

namespace ZendeLia
{
    public partial class frmEDV : RibbonForm
    {
        /// <summary>
        /// Null when the parameterless constructor is used; Load treats that as an empty list.
        /// </summary>
        private string[] _args;
        /// <summary>
        /// Created only at run time, so the designer can build the form without it; Load and the
        /// Help button use it.
        /// </summary>
        private ZendeLiaHelp help;
        /// <summary>
        /// Created in Load and stopped and disposed in FormClosing.
        /// </summary>
        private Timer _clockTimer;

        /// <summary>
        /// Constructor method
        /// </summary>
        public frmEDV()
        {
            // Builds the ribbon and its items before anything below reads them.
            InitializeComponent();

            this.StartPosition = (ParentForm == null) ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;

            // The designer host reports Designtime usage, and at that point the help object is
            // skipped.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
                help = new ZendeLiaHelp();
        }

        /// <summary>
        /// Constructor method for use with arguments
        /// </summary>
        /// <param name="args"></param>
        public frmEDV(string[] args)
        {
            // Stored before InitializeComponent; the files are opened later in Load, once the
            // window exists.
            _args = args;
            InitializeComponent();

            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime) help = new ZendeLiaHelp();
        }

        /// <summary>
        /// Loads up the form background operations
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmEDV_Load(object sender, EventArgs e)
        {
            // Set the icon appearing in the window's title bar
#pragma warning disable CS0618 // Type or member is obsolete
            Icon = ZendeLiaImaging.IconFromImage(ZendeLiaImaging.GetOffice2013Image16("cards"));
#pragma warning restore CS0618 // Type or member is obsolete

            // Ties the F1 help topic for this window to the named page.
            help.SetHelpKeyword(this, "EDV_Viewer.htm");

            // Doing this for the main window
            try
            {
                // OpenSubKey returns null when the key has never been written, for example on
                // first run, and the null check below then leaves the default placement.
                using (RegistryKey _hkcu = Registry.CurrentUser.OpenSubKey("Software\\ZendeLiaSoftware"
                    + "\\Operator10\\MRU_\\eDV"))
                {
                    if (_hkcu != null)
                    {
                        // The value is ten comma-separated integers written by FormClosing: index
                        // 1 holds the window state code and indexes 6 to 9 hold left, top, right
                        // and bottom.
                        Object _value = _hkcu.GetValue("eDVPosition", string.Empty, RegistryValueOptions.None);
                        if (_value != null && _value is string)
                        {
                            string[] _parts = (_value as string).Split(',');
                            int _left, _right, _top, _bottom;
                            Rectangle _size = new Rectangle();

                            // Bounds are applied only when all four edges parse, so a damaged
                            // value keeps the default size.
                            if (int.TryParse(_parts[6], out _left) &&
                                int.TryParse(_parts[7], out _top) &&
                                int.TryParse(_parts[8], out _right) &&
                                int.TryParse(_parts[9], out _bottom))
                            {
                                _size.Location = new Point(_left, _top);
                                // Width and height come from the edge differences:
                                // "-1,3,-1,-1,-1,-1,100,50,900,650" gives a window at (100,50)
                                // sized 800x600.
                                _size.Size = new Size(_right - _left, _bottom - _top);
                                Bounds = _size;
                            }

                            int _wsf;
                            if (int.TryParse(_parts[1], out _wsf))
                            {
                                // These codes mirror the ones FormClosing writes: 1 is normal, 6
                                // minimized, 3 maximized; any other number falls back to normal.
                                switch (_wsf)
                                {
                                    case 1:
                                        WindowState = FormWindowState.Normal;
                                        break;
                                    case 6:
                                        WindowState = FormWindowState.Minimized;
                                        break;
                                    case 3:
                                        WindowState = FormWindowState.Maximized;
                                        break;
                                    default:
                                        WindowState = FormWindowState.Normal;
                                        break;
                                }
                            }
                        }
                    }
                }

                ZendeLiaTheme.ApplyAppTheme();
                // Reads the toolbar layout from the same key path that FormClosing writes it to.
                ribbon.Toolbar.RestoreLayoutFromRegistry("Software\\ZendeLiaSoftware\\Operator10\\MRU_\\eDV");
            }
            catch (Exception ex)
            {
                // Registry or layout failures are recorded and the form still opens with default
                // placement.
                ErrorHandler.LastError = ex;
                ErrorHandler.WriteError("Failed to retrieve eDV position/size from registry.");
            }

            // Called before any file is opened so the commands start out disabled.
            SetControlsEnabled();

            foreach (string _file in _args ?? new string[0])
            {
                // Argument paths are not filtered by extension; only existence and
                // ValidateEdvDocument decide.
                if (File.Exists(_file))
                {
                    if (frmEDVDoc.ValidateEdvDocument(_file))
                        OpenEDVDoc(_file);
                }
            }

            // Sets the Save and Save As items once, after the command-line files have been opened.
            DoEnableSave();
            rstaticClock.Caption = DateTime.Now.ToString("h:mm:ss tt");

            _clockTimer = new Timer();
            // A half-second tick keeps the shown second within half a second of the real time; the
            // format gives text such as "3:07:09 PM".
            _clockTimer.Interval = 500;
            _clockTimer.Tick += (s, ea) =>
            {
                rstaticClock.Caption = DateTime.Now.ToString("h:mm:ss tt");
            };
            _clockTimer.Start();
        }

        /// <summary>
        /// Recording window position data in the registry
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmEDV_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // CreateSubKey opens the key if it exists and creates it otherwise, so the first
                // close also stores placement.
                using (RegistryKey _hkcu = Registry.CurrentUser.CreateSubKey("Software\\ZendeLiaSoftware"
                    + "\\Operator10\\MRU_\\eDV"))
                {
                    if (_hkcu != null)
                    {
                        int _wsf = -1;
                        switch (WindowState)
                        {
                            case FormWindowState.Normal:
                                _wsf = 1;
                                break;
                            case FormWindowState.Minimized:
                                _wsf = 6;
                                break;
                            case FormWindowState.Maximized:
                                _wsf = 3;
                                break;
                        }
                        // In the minimized or maximized state RestoreBounds holds the normal-state
                        // rectangle, so the stored size is the one a restore would show.
                        Rectangle _bounds = (WindowState == FormWindowState.Normal) ? Bounds : RestoreBounds;
                        // The fields at indexes 0 and 2 to 5 are written as -1, and Load never
                        // reads them.
                        string _value = string.Format(
                            "{0:D},{1:D},{2:D},{3:D},{4:D},{5:D},{6:D},{7:D},{8:D},{9:D}",
                            -1, _wsf, -1, -1, -1, -1, _bounds.Left, _bounds.Top, _bounds.Right, _bounds.Bottom);
                        _hkcu.SetValue("eDVPosition", _value, RegistryValueKind.String);
                        ribbon.Toolbar.SaveLayoutToRegistry("Software\\ZendeLiaSoftware\\Operator10\\MRU_\\eDV");
                    }
                }

                // Stopping the timer here prevents ticks from updating the clock caption while the
                // form closes.
                _clockTimer.Stop();
                _clockTimer.Dispose();
            }
            catch (Exception ex)
            {
                ErrorHandler.LastError = ex;
                ErrorHandler.WriteError("Failed to save eDV position/size to the registry.");
            }
            // Outside the try, so it runs even when saving to the registry fails.
            ZendeLiaLicense.CloseListener();
        }

        private void frmEDV_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops get the Copy effect; other data keeps the default effect and the
            // drop is refused.
            if (e.Data.GetDataPresent(DataFormats.FileDrop)) e.Effect = DragDropEffects.Copy;
        }

        private void frmEDV_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] _droppedFiles = e.Data.GetData(DataFormats.FileDrop) as string[];
                foreach (string _fileName in _droppedFiles)
                {
                    // Files without an extension are skipped, and the extension check is
                    // case-insensitive, so ".EDV" is accepted.
                    if (Path.HasExtension(_fileName))
                    {
                        if (Path.GetExtension(_fileName).Equals(".edv", StringComparison.OrdinalIgnoreCase) ||
                            Path.GetExtension(_fileName).Equals(".edvt", StringComparison.OrdinalIgnoreCase))
                        {
                            if (frmEDVDoc.ValidateEdvDocument(_fileName))
                                OpenEDVDoc(_fileName);
                        }
                    }
                }
            }
        }

        private void frmEDV_Resize(object sender, EventArgs e)
        {
            this.Refresh();
        }

        protected override void WndProc(ref Message m)
        {
            // Another process can pass a file path as a Unicode string in the COPYDATASTRUCT data
            // pointer; the path is opened like any other file.
            if (m.Msg == NativeMethods.WM_COPYDATA)
            {
                NativeMethods.COPYDATASTRUCT _cmd;
                _cmd = (NativeMethods.COPYDATASTRUCT)Marshal.PtrToStructure(m.LParam, typeof(NativeMethods.COPYDATASTRUCT));
                string _fileName = Marshal.PtrToStringUni(_cmd.lpData);
                if (!string.IsNullOrEmpty(_fileName))
                {
                    if (File.Exists(_fileName))
                    {
                        if (frmEDVDoc.ValidateEdvDocument(_fileName))
                            OpenEDVDoc(_fileName);
                    }
                }
            }

            // Every message, including WM_COPYDATA, still goes to the base handler.
            base.WndProc(ref m);
        }

        protected override void OnMdiChildActivate(EventArgs e)
        {
            // Runs after the base call so ActiveMdiChild already names the newly active child when
            // the ribbon items are updated.
            base.OnMdiChildActivate(e);
            DoEnableSave();
            SetControlsEnabled();
        }

        private void rbtnAbout_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (frmAboutEdv _aboutEDV = new frmAboutEdv())
            {
                FormEx.ShowDialog(_aboutEDV, this, null);
            }
        }

        private void rbtnHelp_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens the help file named by the help object's namespace.
            Help.ShowHelp(this, help.HelpNamespace);
        }

        private void rbtnExit_ItemClick(object sender, ItemClickEventArgs e)
        {
            Close();
        }

        private void rbtnOpenEdv_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (OpenFileDialog dlgOpen = new OpenFileDialog
            {
                AddExtension = false,
                CheckFileExists = true,
                CheckPathExists = true,
                Filter = "eDV Files (*.edv, *.edvt)|*.edv;*.edvt|All Files (*.*)|*.*",
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                Multiselect = true,
                ShowHelp = false,
                SupportMultiDottedExtensions = false,
                Title = "Select the eDV file to open"
            })
            {
                // Multiselect is on, so each chosen file is validated and opened in turn; an
                // invalid one shows a message and the loop goes on to the next.
                if (dlgOpen.ShowDialog(this) == DialogResult.OK)
                {
                    foreach (string _file in dlgOpen.FileNames)
                    {
                        if (frmEDVDoc.ValidateEdvDocument(_file))
                            OpenEDVDoc(_file);
                        else
                        {
                            ZendeLiaMessageBox.Show(this, string.Format("The selected file '{0}' is not a valid eDV " +
                                "document.\nPrevious files were tab delimited text files, and are no longer supported." +
                                "\nContact ZendeLia technical support at 1-800-555-0100 for assistance.",
                                Path.GetFileName(_file)), "Invalid eDV File",
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
            }
        }

        private void rbtnSelectDate_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Each ribbon handler casts ActiveMdiChild to frmEDVDoc, and OpenEDVDoc is the only
            // place this form creates children.
            if (ActiveMdiChild != null)
            {
                ((frmEDVDoc)ActiveMdiChild).PromptForDates();
                ((frmEDVDoc)ActiveMdiChild).IsDirty = true;
            }
        }

        private void rbtnRecalculate_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (ActiveMdiChild != null)
                ((frmEDVDoc)ActiveMdiChild).CalculateSummaries();
        }

        private void rbtnEmail_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (ActiveMdiChild != null)
            {
                string _fileName = ((frmEDVDoc)ActiveMdiChild).EDVFileName;

                // Mail is sent only for a document that has a file name, because that file is the
                // attachment.
                if (!string.IsNullOrEmpty(_fileName))
                {
                    ZendeLiaMAPI _mapi = new ZendeLiaMAPI();
                    _mapi.AddAttachment(_fileName);
                    // The recipient comes from the document itself.
                    _mapi.AddRecipientTo(((frmEDVDoc)ActiveMdiChild).EmailAddress);
                    _mapi.SendMailPopup("Operator10® eDV Document", "Operator10® eDataView Document attached." +
                        "\r\n\r\nPlease contact ZendeLia Software, LLC. for a FREE eDV Viewer" +
                        "\r\nsales@vendor.example\r\nhttp://www.vendor.example");
                }
            }
        }

        private void rbtnSave_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (ActiveMdiChild != null)
            {
                // SaveEDV returns false when saving did not succeed, and a message box reports it
                // here.
                if (!((frmEDVDoc)ActiveMdiChild).SaveEDV(true))
                {
                    ZendeLiaMessageBox.Show(this, "eDV document was not saved successfully.", "Error Saving eDV",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        private void rbtnSaveAs_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (ActiveMdiChild != null)
            {
                if (!((frmEDVDoc)ActiveMdiChild).SaveEDVAs())
                {
                    ZendeLiaMessageBox.Show(this, "eDV document was not saved successfully.", "Error Saving eDV",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        private void rbtnTransferToDB_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (ActiveMdiChild != null)
                ((frmEDVDoc)ActiveMdiChild).TransferToDatabase();
        }

        private void rbtnPrint_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Print and Preview call the same method: Print passes false and Preview passes true.
            if (ActiveMdiChild != null)
                ((frmEDVDoc)ActiveMdiChild).Print(false);
        }

        private void rbtnPreview_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (ActiveMdiChild != null)
                ((frmEDVDoc)ActiveMdiChild).Print(true);
        }

        private void rbtnCascade_ItemClick(object sender, ItemClickEventArgs e)
        {
            LayoutMdi(MdiLayout.Cascade);
        }

        private void rbtnTileHorz_ItemClick(object sender, ItemClickEventArgs e)
        {
            LayoutMdi(MdiLayout.TileHorizontal);
        }

        private void rbtnTileVert_ItemClick(object sender, ItemClickEventArgs e)
        {
            LayoutMdi(MdiLayout.TileVertical);
        }

        private void rbtnArrangeIcons_ItemClick(object sender, ItemClickEventArgs e)
        {
            LayoutMdi(MdiLayout.ArrangeIcons);
        }

        private void rbtnMinimizeAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Every child is minimized, whichever one is active.
            foreach (Form _subForm in MdiChildren)
            {
                _subForm.WindowState = FormWindowState.Minimized;
            }
        }

        private void rbtnRestoreAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (Form _subForm in MdiChildren)
            {
                _subForm.WindowState = FormWindowState.Normal;
            }
        }

        private void SetControlsEnabled()
        {
            // Each item below is enabled only while a child document is active.
            rbtnSelectDate.Enabled = ActiveMdiChild != null;
            rbtnRecalculate.Enabled = ActiveMdiChild != null;
            rbtnEmail.Enabled = ActiveMdiChild != null;
            rmenuSave.Enabled = ActiveMdiChild != null;
            rbtnTransferToDB.Enabled = ActiveMdiChild != null;
            rmenuPrint.Enabled = ActiveMdiChild != null;
            rmenuSwitch.Enabled = ActiveMdiChild != null;
            rmenuArrange.Enabled = ActiveMdiChild != null;
        }

        private void OpenEDVDoc(string FileName)
        {
            frmEDVDoc _viewer = new frmEDVDoc(FileName);
            // Counted before the new viewer joins MdiChildren, so it does not count itself.
            int _normalCnt = MdiChildren.Count(i => i.WindowState == FormWindowState.Normal);
            int _minimCnt = MdiChildren.Count(i => i.WindowState == FormWindowState.Minimized);

            _viewer.MdiParent = this;

            // The new window copies the state of its siblings: a normal sibling gives normal,
            // otherwise a minimized one gives minimized, and with no children it opens maximized.
            if (_normalCnt > 0)
                _viewer.WindowState = FormWindowState.Normal;
            else
            {
                if (_minimCnt > 0)
                    _viewer.WindowState = FormWindowState.Minimized;
                else
                    _viewer.WindowState = FormWindowState.Maximized;
            }

            _viewer.Show();

            // Called again after Show so the ribbon items turn on for the new document.
            SetControlsEnabled();
        }

        private void DoEnableSave()
        {
            if (ActiveMdiChild != null)
            {
                // Template files (".edvt", in any letter case) can only be saved with Save As; for
                // example "plan.EDVT" disables Save while Save As stays enabled.
                rbtnSave.Enabled = !Path.GetExtension(
                    ((frmEDVDoc)ActiveMdiChild).EDVFileName).ToLower().Equals(".edvt");
                rbtnSaveAs.Enabled = true;
            }
            else
            {
                // With no active document both save items are disabled.
                rbtnSave.Enabled = false;
                rbtnSaveAs.Enabled = false;
            }
        }
    }
}
