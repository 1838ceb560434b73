/*
 * Shows a small dialog that asks for a DataView name, checks it, and closes with DialogResult.OK
 * only when the name passes every check and is not already in the DataView table. The caller reads
 * DataViewName afterwards. The OK toolbar button is added at Load. That button and the Enter key
 * both run DoSave, while Escape closes the dialog without setting a result. Editing the text turns
 * the OK button on or off.
 */
using System;
using System.Windows.Forms;

namespace ZendeLia
{
    public class frmDataViewName : ZendeLiaForm
    {
        private System.ComponentModel.IContainer components;
        private ZendeLiaToolStrip toolStrip;
        private MovablePanel movablePanel1;
        private MovableTableLayout movableTableLayout1;
        private TextBox txtName;

        /// <summary>
        /// Reads and writes the text box directly. DoSave trims the box first, so after an OK close
        /// this value has no leading or trailing whitespace.
        /// </summary>
        public string DataViewName
        {
            get
            {
                return txtName.Text;
            }
            set
            {
                txtName.Text = value;
            }
        }

        public frmDataViewName()
        {
            InitializeComponent();
            // None marks the dialog as not confirmed. Only a successful DoSave changes it, so a
            // close by Escape or any other route leaves it as None.
            DialogResult = System.Windows.Forms.DialogResult.None;
            StartPosition = this.ParentForm == null ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// Setting the text here fires txtName_TextChanged before Load has created the OK button.
        /// That handler's null check is what stops this from failing.
        /// </summary>
        public frmDataViewName(string DVName)
        {
            InitializeComponent();
            DialogResult = System.Windows.Forms.DialogResult.None;
            StartPosition = this.ParentForm == null ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;

            txtName.Text = DVName;
        }

        /// <summary>
        /// Returning true tells WinForms the key was handled, so Escape and Enter never reach the
        /// focused control. Other keys go to the base handler. An exception from DoSave is
        /// swallowed, and the key still counts as handled.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, System.Windows.Forms.Keys keyData)
        {
            try
            {
                if (msg.WParam.ToInt32() == (int)Keys.Escape)
                {
                    Close();
                }
                else if (msg.WParam.ToInt32() == (int)Keys.Enter)
                {
                    DoSave();
                }
                else
                    return base.ProcessCmdKey(ref msg, keyData);
            }
            catch { }
            return true;
        }

        private void frmDataViewName_Load(object sender, EventArgs e)
        {
            help.SetHelpKeyword(this, "DataView_ChangeName.htm");

            // The button is built in code and given the key "btnOK" so that txtName_TextChanged
            // can find it by name.
            ToolStripButton btnOK = new ToolStripButton();
            btnOK.Name = "btnOK";
            btnOK.Image = ZendeLiaImaging.GetOffice2013Image16("CheckBox");
            btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            btnOK.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            btnOK.Alignment = ToolStripItemAlignment.Right;
            btnOK.Text = "OK";
            btnOK.ToolTipText = "OK";
            btnOK.Click += new EventHandler(btnOK_Click);
            toolStrip.Items.Add(btnOK);

            // The designer sets the Table layout. Switching to HorizontalStackWithOverflow lets
            // the button's Right alignment take effect.
            toolStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DoSave();
        }

        private void txtName_TextChanged(object sender, EventArgs e)
        {
            // The keyed lookup returns null until Load has added the button.
            ToolStripItem btnOK = toolStrip.Items["btnOK"];
            if (btnOK != null)
                btnOK.Enabled = !string.IsNullOrEmpty(txtName.Text);
        }

        /// <summary>
        /// The checks run in order: trim, blank, "untitled" in any case, forbidden characters, then
        /// a database count. The first failure shows a message and leaves the dialog open. For
        /// example, "  Sales " becomes "Sales" and can pass, while "a/b" is rejected. If the
        /// connection is not open, nothing is shown and the dialog stays open.
        /// </summary>
        private void DoSave()
        {
            /* Check For Null */
            txtName.Text = txtName.Text.Trim();
            if (!string.IsNullOrEmpty(txtName.Text))
            {
                // These are the forbidden characters, and a tab is one of them.
                string invalidChars = "-./\\,?\t";

                /* Check For "untitled" */
                if (txtName.Text.Equals("untitled", System.StringComparison.OrdinalIgnoreCase))
                {
                    ZendeLiaMessageBox.Show(this, "DataView cannot be saved with the name 'untitled'.", "Invalid Name", 
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                /* Check For Invalid Characters */
                else if (StringEx.ContainsAny(txtName.Text, invalidChars.ToCharArray()))
                {
                    string message = string.Format("DataView name cannot contain any of the following characters:\n" +
                                                    "\n" +
                                                    "{0}", invalidChars);

                    ZendeLiaMessageBox.Show(this, message, "Invalid Name", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    /* Check For Uniqueness */
                    using (Sql sql = new Sql())
                        if (sql != null && sql.ConnectionOpen)
                        {
                            string str = "SELECT COUNT(*) FROM DataView WHERE DVName = @dvName";
                            // The name is passed as a parameter instead of being concatenated into
                            // the SQL. Any count above zero means the name is taken.
                            if (sql.ReadInt(str, new SqlParams("@dvName", DataViewName, System.Data.SqlDbType.VarChar)) > 0)
                            {
                                string message = string.Format("A DataView with the name '{0}' already exists.  Please enter a different name.",
                                                                DataViewName);

                                ZendeLiaMessageBox.Show(this, message, "DataView Already Exists", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                DialogResult = System.Windows.Forms.DialogResult.OK;
                                Close();
                            }
                        }
                }
            }
            else
            {
                ZendeLiaMessageBox.Show(this, "Please enter a name for the DataView.", "Name Cannot Be Blank", 
                                          MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            return;
        }

        /// <summary>
        /// When disposing is true, this releases the designer's component container before the base
        /// form cleans up.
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

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip = new ZendeLia.ZendeLiaToolStrip();
            this.movablePanel1 = new ZendeLia.MovablePanel();
            this.movableTableLayout1 = new ZendeLia.MovableTableLayout();
            this.txtName = new System.Windows.Forms.TextBox();
            this.movablePanel1.SuspendLayout();
            this.movableTableLayout1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.ZendeLia_IsStatus = true;
            this.toolStrip.ZendeLia_StatusText = "Enter the DataView name";
            this.toolStrip.BackColor = System.Drawing.SystemColors.Info;
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "statusBar_Main";
            this.toolStrip.Padding = new System.Windows.Forms.Padding(7);
            this.toolStrip.Size = new System.Drawing.Size(254, 30);
            this.toolStrip.Stretch = true;
            this.toolStrip.TabIndex = 0;
            // 
            // movablePanel1
            // 
            this.movablePanel1.AutoSize = true;
            this.movablePanel1.Controls.Add(this.movableTableLayout1);
            this.movablePanel1.Displayed = true;
            this.movablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movablePanel1.Location = new System.Drawing.Point(0, 30);
            this.movablePanel1.Name = "movablePanel1";
            this.movablePanel1.Size = new System.Drawing.Size(254, 52);
            this.movablePanel1.TabIndex = 1;
            this.movablePanel1.Text = "movablePanel1";
            // 
            // movableTableLayout1
            // 
            this.movableTableLayout1.AutoSize = true;
            this.movableTableLayout1.ColumnCount = 4;
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.Controls.Add(this.txtName, 1, 1);
            this.movableTableLayout1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableTableLayout1.Location = new System.Drawing.Point(0, 0);
            this.movableTableLayout1.Name = "movableTableLayout1";
            this.movableTableLayout1.RowCount = 4;
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.Size = new System.Drawing.Size(254, 52);
            this.movableTableLayout1.TabIndex = 0;
            // 
            // txtName
            // 
            this.txtName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtName.Location = new System.Drawing.Point(13, 13);
            this.txtName.MaxLength = 30;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(200, 20);
            this.txtName.TabIndex = 0;
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // frmDataViewName
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(254, 82);
            this.Controls.Add(this.movablePanel1);
            this.Controls.Add(this.toolStrip);
            this.KeyPreview = true;
            this.Name = "frmDataViewName";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.frmDataViewName_Load);
            this.movablePanel1.ResumeLayout(false);
            this.movablePanel1.PerformLayout();
            this.movableTableLayout1.ResumeLayout(false);
            this.movableTableLayout1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
