/*
 * Prompts for a name for a view and accepts it only when no row in the Views table already has
 * that name. The load handler adds a Save button to the status strip, and both that button and the
 * Enter key route to DoSave, while Escape closes the dialog. DoSave first moves focus off the text
 * box so the Validated handler trims the entry. It then ignores blank input, counts matching names
 * and sets DialogResult to OK only for an unused name. Callers read the accepted name through
 * ViewName after the dialog returns OK.
 */
using DevExpress.Utils;
using System;
using System.Data;
using System.Windows.Forms;

namespace ZendeLia
{
    public class frmViewName : ZendeLiaForm
    {
        #region Fields
        private System.ComponentModel.IContainer components = null;
        private ZendeLiaToolStrip statusBar_Main;
        private MovablePanel movablePanel1;
        private MovableTableLayout movableTableLayout1;
        private System.Windows.Forms.Label lblViewName;
        private System.Windows.Forms.TextBox txtViewName;
        #endregion

        #region Properties
        /// <summary>
        /// Returns the text box contents as they stand; once DoSave has run, this is the trimmed
        /// text that was checked against the Views table.
        /// </summary>
        public string ViewName
        {
            get
            {
                return this.txtViewName.Text;
            }
        }
        #endregion

        #region Constructors
        public frmViewName()
        {
            InitializeComponent();
            // Starts as None so that closing by Escape or the window frame does not report
            // acceptance; only DoSave sets OK.
            this.DialogResult = DialogResult.None;

            // Determine the start position.
            this.StartPosition = this.ParentForm == null ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;
        }
        #endregion

        #region Event Managers
        #region Form Events
        private void frmViewName_Load(object sender, EventArgs e)
        {
            // Set Title Icon and Help Keyword
            this.Icon = ZendeLiaImaging.IconFromImage(ZendeLiaImaging.GetOffice2013Image16("save"));
            help.SetHelpKeyword(this, "ViewName.htm");

            ToolStripButton btn = new ToolStripButton();
            btn.Name = "btnOK";
            btn.Image = ZendeLiaImaging.GetOffice2013Image16("save");
            btn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btn.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            btn.Alignment = ToolStripItemAlignment.Right;
            btn.Text = "Save";
            btn.Click += new System.EventHandler(this.btnOK_Click);
            statusBar_Main.Items.Add(btn);

            // Right alignment of the Save button takes effect only in HorizontalStackWithOverflow
            // layout, so the Table layout set in the designer is replaced after the button is
            // added.
            statusBar_Main.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
        }
        private void txtViewName_Validated(object sender, System.EventArgs e)
        {
            // Runs when focus leaves the text box, including the focus shift at the start of
            // DoSave, so an entry such as '  Sales  ' is stored and checked as 'Sales'.
            this.txtViewName.Text = this.txtViewName.Text.Trim();
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            DoSave();
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                if (keyData == Keys.Escape)
                {
                    this.Close();
                }
                else if (keyData == Keys.Enter || keyData == Keys.Return)
                {
                    DoSave();
                }
                else
                {
                    return base.ProcessCmdKey(ref msg, keyData);
                }
            }
            catch { }
            // Escape and Enter count as handled even if Close or DoSave throws, because the catch
            // block discards the exception.
            return true;
        }
        #endregion
        #endregion

        #region Methods
        private void DoSave()
        {
            // Clear focus from edit text for processing.
            this.statusBar_Main.ZendeLia_StatusTextControl.Focus();
            // Trimming has already run at this point, so a name made only of spaces is empty here
            // and the dialog stays open without a message.
            if (string.IsNullOrEmpty(txtViewName.Text))
            {
                return;
            }

            // Determine if the entered view name exists in the Views table, otherwise warn.
            using (Sql sql = new Sql())
            {
                if (sql != null && sql.ConnectionOpen)
                {
                    string strSQL = "SELECT COUNT(*) FROM Views WHERE ViewName = @viewName";
                    // A count of 0 means the trimmed name is unused, so the dialog closes with OK;
                    // any higher count keeps it open and shows the warning.
                    if (sql.ReadInt(strSQL, new SqlParams("@viewName", txtViewName.Text, SqlDbType.VarChar)) == 0)
                    {
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                    else
                    {
                        string strMessage = string.Format("A view with the name '{0}' already exists.  Please enter a unique name.", txtViewName.Text);
                        ZendeLiaMessageBox.Show(this, strMessage, "Name Already In Use", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    ErrorHandler.Show("Error connecting to database");
                }
            }
        }
        #endregion

        #region Designer
        /// <summary>
        /// Releases the designer-created components before the base form disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.statusBar_Main = new ZendeLiaToolStrip();
            this.movablePanel1 = new MovablePanel();
            this.movableTableLayout1 = new MovableTableLayout();
            this.lblViewName = new System.Windows.Forms.Label();
            this.txtViewName = new System.Windows.Forms.TextBox();
            this.movablePanel1.SuspendLayout();
            this.movableTableLayout1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusBar_Main
            // 
            this.statusBar_Main.ZendeLia_IsStatus = true;
            this.statusBar_Main.ZendeLia_StatusText = "Please enter a name for this view";
            this.statusBar_Main.BackColor = System.Drawing.SystemColors.Info;
            this.statusBar_Main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.statusBar_Main.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.statusBar_Main.Location = new System.Drawing.Point(0, 0);
            this.statusBar_Main.Name = "statusBar_Main";
            this.statusBar_Main.Padding = new System.Windows.Forms.Padding(7);
            this.statusBar_Main.Size = new System.Drawing.Size(356, 30);
            this.statusBar_Main.Stretch = true;
            this.statusBar_Main.TabIndex = 0;
            // 
            // movablePanel1
            // 
            this.movablePanel1.Active = true;
            this.movablePanel1.Controls.Add(this.movableTableLayout1);
            this.movablePanel1.Displayed = true;
            this.movablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movablePanel1.Location = new System.Drawing.Point(0, 30);
            this.movablePanel1.Name = "movablePanel1";
            this.movablePanel1.Size = new System.Drawing.Size(356, 46);
            this.movablePanel1.TabIndex = 1;
            this.movablePanel1.Text = "movablePanel1";
            // 
            // movableTableLayout1
            // 
            this.movableTableLayout1.ColumnCount = 5;
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout1.Controls.Add(this.lblViewName, 1, 1);
            this.movableTableLayout1.Controls.Add(this.txtViewName, 3, 1);
            this.movableTableLayout1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableTableLayout1.Location = new System.Drawing.Point(0, 0);
            this.movableTableLayout1.Name = "movableTableLayout1";
            this.movableTableLayout1.RowCount = 4;
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout1.Size = new System.Drawing.Size(356, 46);
            this.movableTableLayout1.TabIndex = 0;
            // 
            // lblViewName
            // 
            this.lblViewName.AutoSize = true;
            this.lblViewName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblViewName.Location = new System.Drawing.Point(13, 10);
            this.lblViewName.Name = "lblViewName";
            this.lblViewName.Size = new System.Drawing.Size(64, 26);
            this.lblViewName.TabIndex = 0;
            this.lblViewName.Text = "View Name:";
            this.lblViewName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtViewName
            // 
            this.txtViewName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtViewName.Location = new System.Drawing.Point(83, 13);
            this.txtViewName.MaxLength = 50;
            this.txtViewName.Name = "txtViewName";
            this.txtViewName.Size = new System.Drawing.Size(250, 20);
            this.txtViewName.TabIndex = 1;
            this.txtViewName.Validated += new System.EventHandler(this.txtViewName_Validated);
            // 
            // frmViewName
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(356, 76);
            this.Controls.Add(this.movablePanel1);
            this.Controls.Add(this.statusBar_Main);
            this.KeyPreview = true;
            this.Name = "frmViewName";
            this.Text = "View Name";
            this.Load += new System.EventHandler(this.frmViewName_Load);
            this.movablePanel1.ResumeLayout(false);
            this.movableTableLayout1.ResumeLayout(false);
            this.movableTableLayout1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
