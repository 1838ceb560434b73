/*
 * Shows a dialog of import options for a data view and reports them back through read-only
 * properties. The constructor stores the export type, and the Load handler uses it to pick which
 * hidden-tab page is shown: CSV and Excel both use the Text page, XMLText uses the XML page, and
 * any other type gets a blank page. An OK button added to the status strip at load time sets
 * DialogResult to OK and closes the form. Callers read TextColumnHeaders, TextDateColumn and
 * TextSummaries after that, while the checkboxes still exist.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace ZendeLia
{
    public class frmDVImportOptions : ZendeLiaForm
    {

        #region Inherited code

        public frmDVImportOptions(DVExportType ExportType)
        {
            InitializeComponent();
            // The result stays None until the OK button sets it, so a caller can tell an OK close
            // from any other close.
            DialogResult = DialogResult.None;
            // Centers on the parent form when one is set, otherwise on the screen.
            StartPosition = ParentForm == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;

            _exportType = ExportType;
        }

        private void frmDVImportOptions_Load(object sender, EventArgs e)
        {
            this.Text = "DataView Import";

            // Set the Help file
            help.SetHelpKeyword(this, "DVImportOptions.htm");

            // Add OK Button
            ToolStripButton btnOK = new ToolStripButton();
            {
                var withBlock = btnOK;
                withBlock.Name = "btnOK";
                withBlock.Image = ZendeLiaImaging.GetOffice2013Image16("CheckBox");
                withBlock.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
                withBlock.Alignment = ToolStripItemAlignment.Right;
                withBlock.Click += this.btnOK_Click;
            }

            statusBar_Main.Items.Add(btnOK);
            // The designer gives this strip a Table layout, where the button's Right alignment has
            // no effect; the stacking layout lets the button sit at the right end.
            statusBar_Main.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;

            // Hide the tabs
            tabControl.HideTabs = true;

            switch (_exportType)
            {
                case DVExportType.CSV:
                // Excel shares the Text page, not the Excel page, so both types get the same three
                // checkboxes.
                case DVExportType.Excel:

                    tabControl.SelectedTab = tabPage_Text;
                    statusBar_Main.ZendeLia_StatusText = "Import Text/CSV/Excel file";
                    // Summary rows depend on a date column, and the date checkbox starts
                    // unchecked, so summaries start disabled; chkbxText_DateColumn_Click keeps the
                    // two in step after that.
                    chkbxText_Summaries.Enabled = false;
                    break;


                case DVExportType.XMLText:

                    tabControl.SelectedTab = tabPage_XML;

                    statusBar_Main.ZendeLia_StatusText = "Import XML file";
                    break;

                // Any export type without its own options page gets the blank page with its "No
                // Properties to Show" label.
                default:
                    tabControl.SelectedTab = tabPage_Blank;
                    statusBar_Main.ZendeLia_StatusText = "Nothing to import";
                    break;
            }


        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private DVExportType _exportType;

        #endregion


        /// <summary>
        /// Each property reads the checkbox live, so it reflects what the user left checked when OK
        /// was pressed.
        /// </summary>
        public bool TextColumnHeaders
        {
            get
            {
                return chkbxText_ColumnHeaders.Checked;
            }
        }

        public bool TextDateColumn
        {
            get
            {
                return chkbxText_DateColumn.Checked;
            }
        }

        public bool TextSummaries
        {
            get
            {
                return chkbxText_Summaries.Checked;
            }
        }

        /// <summary>
        /// On a CheckBox, Checked already holds the new state when Click fires. Unchecking the date
        /// column clears and disables summaries, and checking it enables summaries again without
        /// ticking the box.
        /// </summary>
        private void chkbxText_DateColumn_Click(object sender, EventArgs e)
        {
            if (!chkbxText_DateColumn.Checked)
                chkbxText_Summaries.Checked = false;

            chkbxText_Summaries.Enabled = chkbxText_DateColumn.Checked;
        }

        #region Designer

        private IContainer components;
        private ZendeLiaToolStrip statusBar_Main;
        private ZendeLiaTabControl tabControl;
        private TabPage tabPage_Text;
        private TabPage tabPage_Excel;
        private TabPage tabPage_XML;
        private MovableTableLayout movableTableLayout_Text;
        private MovableTableLayout movableTableLayout_Excel;
        private MovableTableLayout movableTableLayout_XML;
        private TabPage tabPage_Blank;
        private MovableTableLayout movableTableLayout1;
        private Label lblBlankText;
        private CheckBox chkbxText_ColumnHeaders;
        private CheckBox chkbxText_Summaries;
        private CheckBox chkbxText_DateColumn;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls. The Excel and XML layouts have rows and columns but no controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.statusBar_Main = new ZendeLiaToolStrip();
            this.tabControl = new ZendeLiaTabControl();
            this.tabPage_Text = new TabPage();
            this.movableTableLayout_Text = new MovableTableLayout();
            this.chkbxText_ColumnHeaders = new CheckBox();
            this.chkbxText_Summaries = new CheckBox();
            this.chkbxText_DateColumn = new CheckBox();
            this.tabPage_Excel = new TabPage();
            this.movableTableLayout_Excel = new MovableTableLayout();
            this.tabPage_XML = new TabPage();
            this.movableTableLayout_XML = new MovableTableLayout();
            this.tabPage_Blank = new TabPage();
            this.movableTableLayout1 = new MovableTableLayout();
            this.lblBlankText = new Label();
            this.tabControl.SuspendLayout();
            this.tabPage_Text.SuspendLayout();
            this.movableTableLayout_Text.SuspendLayout();
            this.tabPage_Excel.SuspendLayout();
            this.tabPage_XML.SuspendLayout();
            this.tabPage_Blank.SuspendLayout();
            this.movableTableLayout1.SuspendLayout();
            this.SuspendLayout();
            //
            // statusBar_Main
            //
            this.statusBar_Main.ZendeLia_IsStatus = true;
            this.statusBar_Main.ZendeLia_StatusText = "Import";
            this.statusBar_Main.BackColor = System.Drawing.SystemColors.Info;
            this.statusBar_Main.GripStyle = ToolStripGripStyle.Hidden;
            this.statusBar_Main.LayoutStyle = ToolStripLayoutStyle.Table;
            this.statusBar_Main.Location = new System.Drawing.Point(0, 0);
            this.statusBar_Main.Name = "statusBar_Main";
            this.statusBar_Main.Padding = new Padding(7);
            this.statusBar_Main.Size = new System.Drawing.Size(484, 30);
            this.statusBar_Main.Stretch = true;
            this.statusBar_Main.TabIndex = 0;
            //
            // tabControl
            //
            this.tabControl.Controls.Add(this.tabPage_Text);
            this.tabControl.Controls.Add(this.tabPage_Excel);
            this.tabControl.Controls.Add(this.tabPage_XML);
            this.tabControl.Controls.Add(this.tabPage_Blank);
            this.tabControl.Dock = DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 30);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(484, 232);
            this.tabControl.TabIndex = 1;
            //
            // tabPage_Text
            //
            this.tabPage_Text.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_Text.Controls.Add(this.movableTableLayout_Text);
            this.tabPage_Text.Location = new System.Drawing.Point(4, 23);
            this.tabPage_Text.Name = "tabPage_Text";
            this.tabPage_Text.Padding = new Padding(3);
            this.tabPage_Text.Size = new System.Drawing.Size(476, 205);
            this.tabPage_Text.TabIndex = 0;
            this.tabPage_Text.Text = "Text";
            //
            // movableTableLayout_Text
            //
            this.movableTableLayout_Text.ColumnCount = 3;
            this.movableTableLayout_Text.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.movableTableLayout_Text.ColumnStyles.Add(new ColumnStyle());
            this.movableTableLayout_Text.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 293F));
            this.movableTableLayout_Text.Controls.Add(this.chkbxText_ColumnHeaders, 1, 1);
            this.movableTableLayout_Text.Controls.Add(this.chkbxText_Summaries, 1, 3);
            this.movableTableLayout_Text.Controls.Add(this.chkbxText_DateColumn, 1, 2);
            this.movableTableLayout_Text.Dock = DockStyle.Fill;
            this.movableTableLayout_Text.Location = new System.Drawing.Point(3, 3);
            this.movableTableLayout_Text.Name = "movableTableLayout_Text";
            this.movableTableLayout_Text.RowCount = 6;
            this.movableTableLayout_Text.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.movableTableLayout_Text.RowStyles.Add(new RowStyle());
            this.movableTableLayout_Text.RowStyles.Add(new RowStyle());
            this.movableTableLayout_Text.RowStyles.Add(new RowStyle());
            this.movableTableLayout_Text.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.movableTableLayout_Text.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.movableTableLayout_Text.Size = new System.Drawing.Size(470, 199);
            this.movableTableLayout_Text.TabIndex = 0;
            //
            // chkbxText_ColumnHeaders
            //
            this.chkbxText_ColumnHeaders.AutoSize = true;
            this.chkbxText_ColumnHeaders.Dock = DockStyle.Fill;
            this.chkbxText_ColumnHeaders.Location = new System.Drawing.Point(13, 13);
            this.chkbxText_ColumnHeaders.Name = "chkbxText_ColumnHeaders";
            this.chkbxText_ColumnHeaders.Size = new System.Drawing.Size(161, 17);
            this.chkbxText_ColumnHeaders.TabIndex = 0;
            this.chkbxText_ColumnHeaders.Text = "First Row is Column Headers";
            this.chkbxText_ColumnHeaders.UseVisualStyleBackColor = true;
            //
            // chkbxText_Summaries
            //
            this.chkbxText_Summaries.AutoSize = true;
            this.chkbxText_Summaries.Dock = DockStyle.Fill;
            this.chkbxText_Summaries.Location = new System.Drawing.Point(13, 59);
            this.chkbxText_Summaries.Name = "chkbxText_Summaries";
            this.chkbxText_Summaries.Size = new System.Drawing.Size(161, 17);
            this.chkbxText_Summaries.TabIndex = 1;
            this.chkbxText_Summaries.Text = "Has Summary Rows";
            this.chkbxText_Summaries.UseVisualStyleBackColor = true;
            //
            // chkbxText_DateColumn
            //
            this.chkbxText_DateColumn.AutoSize = true;
            this.chkbxText_DateColumn.Dock = DockStyle.Fill;
            this.chkbxText_DateColumn.Location = new System.Drawing.Point(13, 36);
            this.chkbxText_DateColumn.Name = "chkbxText_DateColumn";
            this.chkbxText_DateColumn.Size = new System.Drawing.Size(161, 17);
            this.chkbxText_DateColumn.TabIndex = 2;
            this.chkbxText_DateColumn.Text = "First Column is Data Date";
            this.chkbxText_DateColumn.UseVisualStyleBackColor = true;
            this.chkbxText_DateColumn.Click += this.chkbxText_DateColumn_Click;
            //
            // tabPage_Excel
            //
            this.tabPage_Excel.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_Excel.Controls.Add(this.movableTableLayout_Excel);
            this.tabPage_Excel.Location = new System.Drawing.Point(4, 23);
            this.tabPage_Excel.Name = "tabPage_Excel";
            this.tabPage_Excel.Padding = new Padding(3);
            this.tabPage_Excel.Size = new System.Drawing.Size(476, 205);
            this.tabPage_Excel.TabIndex = 1;
            this.tabPage_Excel.Text = "Excel";
            //
            // movableTableLayout_Excel
            //
            this.movableTableLayout_Excel.ColumnCount = 4;
            this.movableTableLayout_Excel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.movableTableLayout_Excel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            this.movableTableLayout_Excel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            this.movableTableLayout_Excel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 314F));
            this.movableTableLayout_Excel.Dock = DockStyle.Fill;
            this.movableTableLayout_Excel.Location = new System.Drawing.Point(3, 3);
            this.movableTableLayout_Excel.Name = "movableTableLayout_Excel";
            this.movableTableLayout_Excel.RowCount = 4;
            this.movableTableLayout_Excel.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.movableTableLayout_Excel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.movableTableLayout_Excel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.movableTableLayout_Excel.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.movableTableLayout_Excel.Size = new System.Drawing.Size(470, 199);
            this.movableTableLayout_Excel.TabIndex = 0;
            //
            // tabPage_XML
            //
            this.tabPage_XML.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_XML.Controls.Add(this.movableTableLayout_XML);
            this.tabPage_XML.Location = new System.Drawing.Point(4, 23);
            this.tabPage_XML.Name = "tabPage_XML";
            this.tabPage_XML.Padding = new Padding(3);
            this.tabPage_XML.Size = new System.Drawing.Size(476, 205);
            this.tabPage_XML.TabIndex = 2;
            this.tabPage_XML.Text = "XML";
            //
            // movableTableLayout_XML
            //
            this.movableTableLayout_XML.ColumnCount = 2;
            this.movableTableLayout_XML.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.movableTableLayout_XML.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.movableTableLayout_XML.Dock = DockStyle.Fill;
            this.movableTableLayout_XML.Location = new System.Drawing.Point(3, 3);
            this.movableTableLayout_XML.Name = "movableTableLayout_XML";
            this.movableTableLayout_XML.RowCount = 2;
            this.movableTableLayout_XML.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.movableTableLayout_XML.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.movableTableLayout_XML.Size = new System.Drawing.Size(470, 199);
            this.movableTableLayout_XML.TabIndex = 0;
            //
            // tabPage_Blank
            //
            this.tabPage_Blank.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_Blank.Controls.Add(this.movableTableLayout1);
            this.tabPage_Blank.Location = new System.Drawing.Point(4, 23);
            this.tabPage_Blank.Name = "tabPage_Blank";
            this.tabPage_Blank.Padding = new Padding(3);
            this.tabPage_Blank.Size = new System.Drawing.Size(476, 205);
            this.tabPage_Blank.TabIndex = 3;
            this.tabPage_Blank.Text = "Blank";
            //
            // movableTableLayout1
            //
            this.movableTableLayout1.ColumnCount = 1;
            this.movableTableLayout1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.movableTableLayout1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.movableTableLayout1.Controls.Add(this.lblBlankText, 0, 0);
            this.movableTableLayout1.Dock = DockStyle.Fill;
            this.movableTableLayout1.Location = new System.Drawing.Point(3, 3);
            this.movableTableLayout1.Name = "movableTableLayout1";
            this.movableTableLayout1.RowCount = 1;
            this.movableTableLayout1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.movableTableLayout1.RowStyles.Add(new RowStyle(SizeType.Absolute, 199F));
            this.movableTableLayout1.Size = new System.Drawing.Size(470, 199);
            this.movableTableLayout1.TabIndex = 1;
            //
            // lblBlankText
            //
            this.lblBlankText.AutoSize = true;
            this.lblBlankText.Dock = DockStyle.Fill;
            this.lblBlankText.Location = new System.Drawing.Point(3, 0);
            this.lblBlankText.Name = "lblBlankText";
            this.lblBlankText.Size = new System.Drawing.Size(464, 199);
            this.lblBlankText.TabIndex = 0;
            this.lblBlankText.Text = "No Properties to Show";
            this.lblBlankText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // frmDVImportOptions
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 262);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.statusBar_Main);
            this.KeyPreview = true;
            this.Name = "frmDVImportOptions";
            this.Text = "Import Options";
            this.Load += this.frmDVImportOptions_Load;
            this.tabControl.ResumeLayout(false);
            this.tabPage_Text.ResumeLayout(false);
            this.movableTableLayout_Text.ResumeLayout(false);
            this.movableTableLayout_Text.PerformLayout();
            this.tabPage_Excel.ResumeLayout(false);
            this.tabPage_XML.ResumeLayout(false);
            this.tabPage_Blank.ResumeLayout(false);
            this.movableTableLayout1.ResumeLayout(false);
            this.movableTableLayout1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
