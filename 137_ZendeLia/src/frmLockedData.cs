/*
 * Lets the user set a facility's data lock to one of three choices: no lock, a lock up to a date,
 * or a lock on all data. Load reads the current lock string through dataFacility.LockedDataString,
 * maps it onto the radio buttons and the date box, and fills the facility combo from the Facility
 * table. Picking a facility in the combo re-reads that facility's lock and replaces _FacName.
 * Nothing is written until the form closes with OK; FormClosed then turns the choice back into a
 * string and updates the DataLock column for _FacName.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZendeLia.SharedResources.Properties;

namespace ZendeLia
{
    public class frmLockedData : ZendeLiaForm
    {
        /// <summary>
        /// The facility whose lock is shown and saved; each pick in the combo overwrites it, so
        /// FacName returns the last facility chosen.
        /// </summary>
        private string _FacName;

        private System.ComponentModel.IContainer components;
        private ZendeLiaToolStrip statusBar_Main;
        private MovableTableLayout movableTableLayout1;
        private System.Windows.Forms.Label lblFacility;
        private System.Windows.Forms.ComboBox cmbFacility;
        private System.Windows.Forms.RadioButton rdoNone;
        private System.Windows.Forms.RadioButton rdoDate;
        private System.Windows.Forms.RadioButton rdoAll;
        private ZendeLiaTextBox atbDate;

        public string FacName
        {
            get { return _FacName; }
            set { _FacName = value; }
        }

        public frmLockedData(string FacName)
        {
            // This call is required by the Windows Forms Designer.
            InitializeComponent();

            // Add any constructor code after InitializeComponent call
            base.DialogResult = DialogResult.None;
            base.StartPosition = (Parent == null && Owner == null) ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;

            _FacName = FacName;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.statusBar_Main = new ZendeLiaToolStrip();
            this.movableTableLayout1 = new ZendeLia.MovableTableLayout();
            this.lblFacility = new System.Windows.Forms.Label();
            this.cmbFacility = new System.Windows.Forms.ComboBox();
            this.rdoNone = new System.Windows.Forms.RadioButton();
            this.rdoDate = new System.Windows.Forms.RadioButton();
            this.rdoAll = new System.Windows.Forms.RadioButton();
            this.atbDate = new ZendeLiaTextBox();
            this.movableTableLayout1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusBar_Main
            // 
            this.statusBar_Main.ZendeLia_IsStatus = true;
            this.statusBar_Main.ZendeLia_StatusText = "|.frm_LockedData_Status";
            this.statusBar_Main.BackColor = System.Drawing.SystemColors.Info;
            this.statusBar_Main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.statusBar_Main.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.statusBar_Main.Location = new System.Drawing.Point(0, 0);
            this.statusBar_Main.Name = "statusBar_Main";
            this.statusBar_Main.Padding = new System.Windows.Forms.Padding(7);
            this.statusBar_Main.Size = new System.Drawing.Size(288, 30);
            this.statusBar_Main.Stretch = true;
            this.statusBar_Main.TabIndex = 0;
            // 
            // movableTableLayout1
            // 
            this.movableTableLayout1.AutoSize = true;
            this.movableTableLayout1.ColumnCount = 6;
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.Controls.Add(this.lblFacility, 1, 1);
            this.movableTableLayout1.Controls.Add(this.cmbFacility, 2, 1);
            this.movableTableLayout1.Controls.Add(this.rdoNone, 1, 2);
            this.movableTableLayout1.Controls.Add(this.rdoDate, 1, 3);
            this.movableTableLayout1.Controls.Add(this.rdoAll, 1, 4);
            this.movableTableLayout1.Controls.Add(this.atbDate, 3, 3);
            this.movableTableLayout1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableTableLayout1.Location = new System.Drawing.Point(0, 30);
            this.movableTableLayout1.Name = "movableTableLayout1";
            this.movableTableLayout1.RowCount = 7;
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.Size = new System.Drawing.Size(288, 119);
            this.movableTableLayout1.TabIndex = 1;
            // 
            // lblFacility
            // 
            this.lblFacility.AutoSize = true;
            this.lblFacility.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFacility.Location = new System.Drawing.Point(13, 10);
            this.lblFacility.Name = "lblFacility";
            this.lblFacility.Size = new System.Drawing.Size(42, 27);
            this.lblFacility.TabIndex = 0;
            this.lblFacility.Text = "Facility:";
            this.lblFacility.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbFacility
            // 
            this.movableTableLayout1.SetColumnSpan(this.cmbFacility, 2);
            this.cmbFacility.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbFacility.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFacility.FormattingEnabled = true;
            this.cmbFacility.Location = new System.Drawing.Point(61, 13);
            this.cmbFacility.Name = "cmbFacility";
            this.cmbFacility.Size = new System.Drawing.Size(214, 21);
            this.cmbFacility.TabIndex = 1;
            this.cmbFacility.SelectedIndexChanged += new System.EventHandler(this.cmbFacility_SelectedIndexChanged);
            // 
            // rdoNone
            // 
            this.rdoNone.AutoSize = true;
            this.movableTableLayout1.SetColumnSpan(this.rdoNone, 2);
            this.rdoNone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rdoNone.Location = new System.Drawing.Point(13, 40);
            this.rdoNone.Name = "rdoNone";
            this.rdoNone.Size = new System.Drawing.Size(156, 17);
            this.rdoNone.TabIndex = 2;
            this.rdoNone.TabStop = true;
            this.rdoNone.Text = "|.frm_LockedData_rdoNone";
            this.rdoNone.UseVisualStyleBackColor = true;
            // 
            // rdoDate
            // 
            this.rdoDate.AutoSize = true;
            this.movableTableLayout1.SetColumnSpan(this.rdoDate, 2);
            this.rdoDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rdoDate.Location = new System.Drawing.Point(13, 63);
            this.rdoDate.Name = "rdoDate";
            this.rdoDate.Size = new System.Drawing.Size(156, 20);
            this.rdoDate.TabIndex = 3;
            this.rdoDate.TabStop = true;
            this.rdoDate.Text = "|.frm_LockedData_rdoDate";
            this.rdoDate.UseVisualStyleBackColor = true;
            // 
            // rdoAll
            // 
            this.rdoAll.AutoSize = true;
            this.movableTableLayout1.SetColumnSpan(this.rdoAll, 2);
            this.rdoAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rdoAll.Location = new System.Drawing.Point(13, 89);
            this.rdoAll.Name = "rdoAll";
            this.rdoAll.Size = new System.Drawing.Size(156, 17);
            this.rdoAll.TabIndex = 4;
            this.rdoAll.TabStop = true;
            this.rdoAll.Text = "|.frm_LockedData_rdoAll";
            this.rdoAll.UseVisualStyleBackColor = true;
            // 
            // atbDate
            // 
            this.atbDate.ZendeLia_Mode = ZendeLiaTextBoxMode.Calendar;
            this.atbDate.Location = new System.Drawing.Point(175, 63);
            this.atbDate.Name = "atbDate";
            this.atbDate.Size = new System.Drawing.Size(100, 20);
            this.atbDate.TabIndex = 5;
            this.atbDate.OnButtonClick += new System.EventHandler(this.atbDate_OnButtonClick);
            // 
            // frmLockedData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(288, 149);
            this.Controls.Add(this.movableTableLayout1);
            this.Controls.Add(this.statusBar_Main);
            this.KeyPreview = true;
            this.Name = "frmLockedData";
            this.Text = "Locked Data";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmLockedData_FormClosed);
            this.Load += new System.EventHandler(this.frmLockedData_Load);
            this.movableTableLayout1.ResumeLayout(false);
            this.movableTableLayout1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void frmLockedData_Load(object sender, EventArgs e)
        {
            Icon = Icon.FromHandle(SharedResources.Properties.Resources.LockedData_16x.GetHicon());

            help.SetHelpKeyword(this, "Locked_Data.htm");

            #region Toolstrip
            // The Save button is built here in code; cmbFacility_SelectedIndexChanged finds it
            // later by its Name "btnOK".
            ToolStripButton btnOK = new ToolStripButton();
            btnOK.Name = "btnOK";
            btnOK.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            btnOK.Image = ZendeLiaImaging.GetOffice2013Image16("save");
            btnOK.ToolTipText = "Save changes and close form";
            btnOK.Alignment = ToolStripItemAlignment.Right;
            btnOK.Text = "Save";
            btnOK.Click += new EventHandler(btnOK_Click);
            statusBar_Main.Items.Add(btnOK);
            statusBar_Main.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            #endregion

            // Binds the date box's Enabled to the Date option, so the box can be edited only while
            // that option is checked.
            atbDate.DataBindings.Add("Enabled", rdoDate, "Checked");

            // Without a facility, Save stays disabled until one is chosen in the combo.
            if (string.IsNullOrEmpty(_FacName))
            {
                btnOK.Enabled = false;
            }
            else
            {
                string lockedData = dataFacility.LockedDataString(_FacName);
                // An empty lock means no lock; the date box is still primed with today, so
                // choosing Date starts from a value.
                if (string.IsNullOrEmpty(lockedData))
                {
                    atbDate.Text = DateTimeEx.ToStringHourly(DateTime.Today);
                    rdoNone.Checked = true;
                }
                else if (lockedData.StartsWith("+") || lockedData.StartsWith("-"))
                {
                    rdoDate.Checked = true;
                    atbDate.Text = lockedData;
                }
                else
                {
                    TypedDate ldDate = new TypedDate(lockedData);
                    if (ldDate.IsBlank())
                    {
                        atbDate.Text = DateTimeEx.ToStringHourly(DateTime.Today);
                        rdoNone.Checked = true;
                    }
                    else if (ldDate == TypedDate.MaxValue)
                    {
                        atbDate.Text = DateTimeEx.ToStringHourly(DateTime.Today);
                        rdoAll.Checked = true;
                    }
                    else
                    {
                        rdoDate.Checked = true;
                        atbDate.Text = ldDate.ToString();
                    }
                }
            }

            cmbFacility.Items.Clear();
            using (Sql sql = new Sql())
            {
                if (sql != null && sql.ConnectionOpen)
                {
                    DataTable dt = sql.ReadDataTable("SELECT FacName FROM Facility");
                    foreach (DataRow row in dt.Rows)
                    {
                        cmbFacility.Items.Add(row["FacName"]);
                    }
                }
            }
            // When _FacName is in the list, this selection raises
            // cmbFacility_SelectedIndexChanged, which reloads the lock and enables Save; a name
            // that is not found leaves nothing selected.
            cmbFacility.SelectedIndex = (string.IsNullOrEmpty(_FacName)) ? -1 : cmbFacility.Items.IndexOf(_FacName);
        }

        private void frmLockedData_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Only an OK close saves; closing any other way discards the choice.
            if (DialogResult == DialogResult.OK)
            {
                string d;
                if (rdoNone.Checked)
                {
                    // No lock is stored as an empty string.
                    d = string.Empty;
                }
                else if (rdoDate.Checked)
                {
                    // Relative dates are stored exactly as typed.
                    if (atbDate.Text.StartsWith("+") || atbDate.Text.StartsWith("-"))
                    {
                        d = atbDate.Text;
                    }
                    else
                    {
                        // The box shows a display date; it is stored as a 12-digit yyyyMMddHHmm
                        // string, e.g. 2 March 2021 14:05 gives "202103021405".
                        d = DateTimeEx.ToYYYYMMDDHHMM(new DateTime(new TypedDateTime(atbDate.Text).Value));
                    }
                }
                else
                {
                    // A lock on all data is stored as twelve nines, the same width as the
                    // yyyyMMddHHmm form.
                    d = "999999999999";
                }

                using (Sql sql = new Sql())
                {
                    if (sql != null && sql.ConnectionOpen)
                    {
                        // FacilitySql fills the {0} placeholder for _FacName; the date is passed
                        // as a VarChar parameter rather than placed in the SQL text.
                        string q = dataFacility.FacilitySql("UPDATE \"{0}Option\" SET DataLock = @date", _FacName, sql);
                        sql.Execute(q, new SqlParams("@date", d, SqlDbType.VarChar));
                    }
                }
            }
        }

        private void cmbFacility_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A negative index means no facility is picked, so Save is disabled.
            if (cmbFacility.SelectedIndex >= 0)
            {
                _FacName = cmbFacility.Items[cmbFacility.SelectedIndex].ToString();

                string lockedData = dataFacility.LockedDataString(_FacName);
                // Unlike Load, this parses the lock before the relative check, and the None and
                // All choices clear the date box instead of showing today.
                TypedDate ldDate = new TypedDate(lockedData);
                if (ldDate.IsBlank())
                {
                    atbDate.Text = null;
                    rdoNone.Checked = true;
                }
                else if (ldDate == TypedDate.MaxValue)
                {
                    atbDate.Text = null;
                    rdoAll.Checked = true;
                }
                else
                {
                    if (lockedData.StartsWith("+") || lockedData.StartsWith("-"))
                    {
                        atbDate.Text = lockedData;
                    }
                    else
                    {
                        atbDate.Text = ldDate.ToString();
                    }
                    rdoDate.Checked = true;
                }

                // Looks up Save by name because the button is only a local variable in Load.
                statusBar_Main.Items["btnOK"].Enabled = true;
            }
            else
            {
                statusBar_Main.Items["btnOK"].Enabled = false;
            }
        }

        private void atbDate_OnButtonClick(object sender, EventArgs e)
        {
            using (Calendar dlg = new Calendar())
            {
                // Seeds the calendar from the box's current text.
                dlg.DateTime = new DateTime(new TypedDateTime(atbDate.Text).Value);
                if (FormEx.ShowDialog(dlg, this) == DialogResult.OK)
                {
                    // A relative result from the calendar is used in preference to its absolute
                    // date, which is shown in the hourly format.
                    if (!string.IsNullOrEmpty(dlg.Date1Relative))
                    {
                        atbDate.Text = dlg.Date1Relative;
                    }
                    else
                    {
                        atbDate.Text = DateTimeEx.ToStringHourly(dlg.DateTime);
                    }
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // OK must be set before Close so that frmLockedData_FormClosed writes the lock.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
