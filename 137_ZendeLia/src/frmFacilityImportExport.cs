/*
 * Lets the user either export the selected facility to a zip file or import a facility from one
 * under a name not already in use. Load reads every facility name into a DataView, and each text
 * change or mode switch runs SetOKEnabled against it to decide whether OK is allowed. OK hides the
 * inputs, shows a progress bar and a cancel button, and runs the import or export on a
 * BackgroundWorker with the two field texts. The worker and the cancel path share _taskSuccess and
 * _userCanceled, and the completion handler reads them to pick a message, reset the form and set
 * DialogResult.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Data;
using ZendeLia.SharedResources.Properties;
using System.ComponentModel;
using System.Data.OleDb;

namespace ZendeLia
{
    public partial class frmFacilityImportExport : ZendeLiaForm
    {
        private bool _importing = true;
        /// <summary>
        /// Kept equal to the facility-name box by txtFacilityName_TextChanged and exposed to
        /// callers as NewFacName.
        /// </summary>
        private string _newFacName = "";
        /// <summary>
        /// Holds the FacName column of every Facility row. It is read once at load, and _dvFacNames
        /// filters it to test whether a name exists.
        /// </summary>
        private DataTable _dtlFacNames;
        private DataView _dvFacNames;
        /// <summary>
        /// Facility passed in by the caller. It is put back into the name box whenever export mode
        /// is chosen.
        /// </summary>
        private string _origFacName = "";

        /// <summary>
        /// Created in code and parented to the form only when OK is clicked, so they sit over the
        /// hidden content panel.
        /// </summary>
        private ProgressBar _progressBar = new ProgressBar();
        private Button btnCancel = new System.Windows.Forms.Button();
        /// <summary>
        /// True while the worker body runs. FormClosing reads it to block closing mid-task.
        /// </summary>
        private bool _taskRunning = false;
        /// <summary>
        /// Written on the worker thread by the import or export call and read in the completion
        /// handler.
        /// </summary>
        private bool _taskSuccess = false;
        /// <summary>
        /// Marks that the cancel request came from closing the window, so completion hides the form
        /// instead of resetting it.
        /// </summary>
        private bool _closeClicked = false;

        /// <summary>
        /// Set only after the user confirms in RequestCancel. Callers read it through UserCanceled.
        /// </summary>
        private bool _userCanceled = false;
        public bool UserCanceled { get { return _userCanceled; } }

        /// <summary>
        /// Reads the radio button directly, so it always reflects the current mode rather than a
        /// stored copy.
        /// </summary>
        public bool Importing { get { return rdoImport.Checked; } }
        public string NewFacName { get { return _newFacName; } }

        public frmFacilityImportExport(System.Drawing.Icon OwnerIcon, string SelectedFacility)
        {
            InitializeComponent();

            // Stays None until the worker completes, which sets Yes, Cancel or No.
            DialogResult = System.Windows.Forms.DialogResult.None;
            StartPosition = Parent != null || Owner != null ? FormStartPosition.CenterParent : FormStartPosition.WindowsDefaultLocation;
            Icon = OwnerIcon;

            this._origFacName = SelectedFacility;
        }

        private void frmFacilityImportExport_Load(object sender, EventArgs e)
        {
            // HideOptions hides both radio buttons, so a hidden Export option means import-only
            // mode with its own title.
            if (rdoExport.Visible)
                this.Text = SharedResources.Properties.Resources.txt_ImportExportFacility;
            else
                this.Text = "Import Facility";

            help.SetHelpKeyword(this, "Import_Facility.htm");

            string folder = userVars.StoragePath;
            // The date part is today's date as eight digits, year then month then day.
            string fName = string.Format("ZendeLia Facility Export {0}.zip", DateTime.Today.ToString("yyyyMMdd"));

            //Prefill with a filename
            txtFileName.Text = Path.Combine(folder, fName);

            using (Sql mySql = new Sql())
            {
                // If the connection is not open, _dvFacNames stays null and SetOKEnabled keeps OK
                // disabled for the life of the form.
                if (mySql != null && mySql.ConnectionOpen == true)
                {
                    _dtlFacNames = mySql.ReadDataTable("SELECT FacName FROM Facility");
                    _dvFacNames = new DataView(_dtlFacNames);
                }
            }

            btnOk.Image = ZendeLiaImaging.GetOffice2013Image16("checkbox");

            //Add Event Handlers
            txtFacilityName.InnerBox.TextChanged += new EventHandler(txtBox_TextChanged);
            txtFileName.InnerBox.TextChanged += new EventHandler(txtBox_TextChanged);

            txtFacilityName.Text = _origFacName;
            // Checking Export raises rdoImport.CheckedChanged only if Import was checked, so the
            // StoragePath prefill above normally survives.
            rdoExport.Checked = true;
            SetOKEnabled();

            //Setup the cancel button
            btnCancel.Image = Resources.Delete_16x;
            btnCancel.Text = SharedResources.Properties.Resources.btn_Cancel;
            btnCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnCancel.Visible = false;
            btnCancel.Click += new EventHandler(btnCancel_Click);

            //If Import is the only option then set import
            if (!rdoExport.Visible)
            {
                // Checking Import raises rdoImport_CheckedChanged, which clears both fields and
                // makes the name editable.
                rdoImport.Checked = true;
                zendeLiaToolStrip1.ZendeLia_StatusText = SharedResources.Properties.Resources.ImportFacility_Status;
            }
            else
                zendeLiaToolStrip1.ZendeLia_StatusText = SharedResources.Properties.Resources.ImportExportFacility_Status;
        }

        private void frmFacilityImportExport_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused while work runs and is turned into a cancel request. If the user
            // answers No, the form stays open and the task continues.
            if (_taskRunning == true)
            {
                //We want to force the user to cancel the import
                e.Cancel = true;
                _closeClicked = true;
                RequestCancel();
            }
        }

        private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            _taskRunning = true;
            // Element 0 is the facility name and element 1 is the file path, as packed in
            // btnOk_Click.
            string[] args = (string[])e.Argument;

            if (Importing)
                _taskSuccess = FacilityImportExport.ImportFacility(args[0], args[1], this);
            else
                _taskSuccess = FacilityImportExport.ExportFacility(args[0], args[1], this);

            _taskRunning = false;
        }

        private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the thread that started the worker, so touching controls here needs no
            // marshalling.
            _taskRunning = false;

            //Clear the Progress Bar
            _progressBar.Visible = false;

            //Hide the cancel button
            btnCancel.Visible = false;

            //If the process succeeded
            if (_taskSuccess == true)
            {
                // The importing or exporting text is used as a format string, and its argument is
                // the outcome text.
                ZendeLiaMessageBox.Show(this, string.Format(Importing ? SharedResources.Properties.Resources.msg_Progress_Importing : SharedResources.Properties.Resources.msg_Progress_Exporting, SharedResources.Properties.Resources.msg_Progress_Complete), null, MessageBoxButtons.OK);

                //Show the content panel again
                toolStripContainer2.ContentPanel.Show();

                //Clear out fields
                txtFacilityName.Text = "";
                txtFileName.Text = "";

                //Set OK back to disabled
                btnOk.Enabled = false;

                //Restore import/Export status
                if (!rdoExport.Visible)
                {
                    rdoImport.Checked = true;
                    zendeLiaToolStrip1.ZendeLia_StatusText = SharedResources.Properties.Resources.ImportFacility_Status;
                }
                else
                    zendeLiaToolStrip1.ZendeLia_StatusText = SharedResources.Properties.Resources.ImportExportFacility_Status;

                // On a form shown with ShowDialog, any DialogResult other than None closes it. Yes
                // tells the caller the task succeeded.
                this.DialogResult = System.Windows.Forms.DialogResult.Yes;
            }
            else if (_userCanceled == true)
            {
                //if close was clicked then hide the form
                if (_closeClicked == true)
                    this.Hide();
                else
                {
                    //Reset the UserCanceled Field
                    _userCanceled = false;

                    //Show the content panel again
                    toolStripContainer2.ContentPanel.Show();

                    //Re-enable the buttons
                    SetOKEnabled();

                    //Restore import/Export status
                    zendeLiaToolStrip1.ZendeLia_StatusText = SharedResources.Properties.Resources.ImportExportFacility_Status;
                }

                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
            else
            {
                ZendeLiaMessageBox.Show(this, string.Format((Importing ? SharedResources.Properties.Resources.msg_Progress_Importing : SharedResources.Properties.Resources.msg_Progress_Exporting), SharedResources.Properties.Resources.msg_Progress_Failed), null, MessageBoxButtons.OK);

                // No tells the caller the task failed without a cancel.
                this.DialogResult = System.Windows.Forms.DialogResult.No;
            }

            _taskRunning = false;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Hides the inputs so the progress bar and cancel button take their place.
            toolStripContainer2.ContentPanel.Hide();
            
            btnOk.Enabled = false;

            _progressBar.Style = ProgressBarStyle.Marquee;
            _progressBar.Parent = this;
            _progressBar.Left = 10;
            // Centers the bar vertically. For example, with Height 240 and a bar height of 23, Top
            // is (240 - 23) / 2 = 108.
            _progressBar.Top = (this.Height - _progressBar.Height) / 2;
            _progressBar.Width = Width - 2 * 10;

            _progressBar.BringToFront();
            _progressBar.Show();
            _progressBar.Refresh();

            //Set the cancel button parameters
            btnCancel.Parent = this;
            btnCancel.Top = _progressBar.Top + _progressBar.Height + 10;
            // Centers the button under the bar. For example, with a bar width of 360 and a button
            // width of 75, Left is 10 + 180 - 37 = 153.
            btnCancel.Left = 10 + (_progressBar.Width / 2) - (btnCancel.Width / 2);
            btnCancel.BringToFront();
            btnCancel.Show();

            //Start the BackGround Worker
            BackgroundWorker bgWorker = new BackgroundWorker();

            bgWorker.DoWork += new DoWorkEventHandler(bgWorker_DoWork);
            bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorker_RunWorkerCompleted);

            btnCancel.Visible = true;
            btnCancel.Enabled = true;
            // Both texts are read here on the UI thread, so the worker uses a snapshot taken at
            // click time.
            bgWorker.RunWorkerAsync(new string[] { txtFacilityName.InnerBox.Text, txtFileName.InnerBox.Text });

        }
        private void txtFileName_OnButtonClick(object sender, EventArgs e)
        {
            // Import needs an existing file, so CheckFileExists is set. Export uses a save dialog
            // that does not require the path to exist. Both start in the database folder.
            if (Importing)
            {
                using (CenterWinDialog centerDlg = new CenterWinDialog(this))
                {
                    using (OpenFileDialog dlg = new OpenFileDialog())
                    {
                        //Setup initial directory
                        string dbPath = "";
                        PervasiveDti dti = new PervasiveDti();
                        dti.GetDbPath(userVars.serverName, userVars.dbName, ref dbPath);
                        dlg.InitialDirectory = dbPath;

                        dlg.CheckFileExists = true;
                        dlg.Filter = SharedResources.Properties.Resources.fileDialog_Filter_FacilityExport;
                        if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                            txtFileName.Text = dlg.FileName;
                    }
                }
            }
            else
            {
                using (CenterWinDialog centerDlg = new CenterWinDialog(this))
                {
                    using (SaveFileDialog dlg = new SaveFileDialog())
                    {
                        string dbPath = "";
                        PervasiveDti dti = new PervasiveDti();
                        dti.GetDbPath(userVars.serverName, userVars.dbName, ref dbPath);
                        dlg.InitialDirectory = dbPath;

                        // Export suggests the same dated default name as Load.
                        dlg.CheckPathExists = false;
                        dlg.FileName = string.Format("ZendeLia Facility Export {0}.zip", DateTime.Today.ToString("yyyyMMdd"));
                        dlg.Filter = SharedResources.Properties.Resources.fileDialog_Filter_FacilityExport;
                        if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                            txtFileName.Text = dlg.FileName;
                    }
                }
            }
        }
        private void txtBox_TextChanged(object sender, EventArgs e)
        {
            SetOKEnabled();
        }
        /// <summary>
        /// Fires both when Import becomes checked and when it becomes unchecked, so it handles
        /// switching in either direction.
        /// </summary>
        private void rdoImport_CheckedChanged(object sender, EventArgs e)
        {
            if (Importing)
            {
                // Import needs a new facility name, so the name box is emptied and made editable;
                // a name that already exists is rejected by SetOKEnabled.
                txtFacilityName.InnerBox.Text = "";
                txtFileName.InnerBox.Text = "";
                txtFacilityName.ReadOnly = false;
            }
            else
            {
                // Export restores the original facility and a default path in the database folder,
                // not the StoragePath used at load.
                txtFacilityName.InnerBox.Text = _origFacName;

                string dbPath = "";
                PervasiveDti dti = new PervasiveDti();
                dti.GetDbPath(userVars.serverName, userVars.dbName, ref dbPath);
                string fName = string.Format("ZendeLia Facility Export {0}.zip", DateTime.Today.ToString("yyyyMMdd"));
                txtFileName.InnerBox.Text = Path.Combine(dbPath, fName);

                txtFacilityName.ReadOnly = true;
            }

            SetOKEnabled();
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            RequestCancel();
        }
        /// <summary>
        /// Can be called from the worker thread; the status text is set on the form thread.
        /// </summary>
        public void ProgressCallback(string ProgressMessage)
        {
            //InvokeEx runs safely on the form thread
            this.InvokeEx(x =>
            {
                zendeLiaToolStrip1.ZendeLia_StatusText = ProgressMessage;
            });
        }
        /// <summary>
        /// Needs to be called before the form loads, because Load checks rdoExport.Visible to
        /// choose import-only mode.
        /// </summary>
        public void HideOptions()
        {
            rdoImport.Hide();
            rdoExport.Hide();
        }
        private void RequestCancel()
        {
            // Nothing changes unless the user answers Yes; on No the task keeps running.
            if (ZendeLiaMessageBox.Show(this, SharedResources.Properties.Resources.msg_Cancel, null, MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                btnCancel.Enabled = false;
                _userCanceled = true;
                zendeLiaToolStrip1.ZendeLia_StatusText = string.Format(Importing ? SharedResources.Properties.Resources.msg_Progress_Importing : SharedResources.Properties.Resources.msg_Progress_Exporting, SharedResources.Properties.Resources.msg_Progress_Cancelled);
            }
        }
        private void SetOKEnabled()
        {
            // Null when the facility list could not be read, in which case OK stays disabled.
            if (_dvFacNames != null)
            {
                // Filters to an exact name. Single quotes are doubled to escape them in the filter
                // expression, so A'B becomes 'A''B'.
                _dvFacNames.RowFilter = "FacName = '" + txtFacilityName.InnerBox.Text.Replace("'", "''") + "'";
                // OK starts enabled, and each failed check below turns it off, so any single error
                // blocks it.
                btnOk.Enabled = true;

                if (string.IsNullOrEmpty(txtFacilityName.InnerBox.Text))
                {
                    errorProvider1.SetError(txtFacilityName, "Facility name cannot be blank");
                    btnOk.Enabled = false;
                }
                else if (Importing == true && _dvFacNames.Count > 0)
                {
                    errorProvider1.SetError(txtFacilityName, "Facility name already exists");
                    btnOk.Enabled = false;
                }
                else
                    errorProvider1.SetError(txtFacilityName, "");

                if (Importing == true)
                {
                    // File.Exists is false for an empty string, so a blank path is reported as a
                    // missing file.
                    if (File.Exists(txtFileName.InnerBox.Text) == false)
                    {
                        errorProvider1.SetError(txtFileName, "File doesn't Exist");
                        btnOk.Enabled = false;
                    }
                    else
                        errorProvider1.SetError(txtFileName, "");
                }
                else
                {
                    if (string.IsNullOrEmpty(txtFileName.InnerBox.Text))
                    {
                        errorProvider1.SetError(txtFileName, "File name cannot be blank");
                        btnOk.Enabled = false;
                    }
                    else if (Directory.Exists(Path.GetDirectoryName(txtFileName.InnerBox.Text)) == false)
                    {
                        errorProvider1.SetError(txtFileName, "Directory doesn't Exist");
                        btnOk.Enabled = false;
                    }
                    else
                        errorProvider1.SetError(txtFileName, "");
                }
            }
            else
                btnOk.Enabled = false;
        }
        private void txtFacilityName_TextChanged(object sender, EventArgs e)
        {
            // Keeps NewFacName in step with whatever the name box holds, including values set by
            // code.
            _newFacName = txtFacilityName.InnerBox.Text;
        }
    }
}
