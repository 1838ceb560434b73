/*
 * Options dialog that collects a date range and format flags for a DataView export, showing only
 * the settings page that fits the export type passed to the constructor. The constructor stores
 * that type in _exportType and writes the given start and end dates into the matching pair of
 * calendar text boxes. The Shown handler then selects the page and hides the tab strip. The OK
 * button, added to the status bar during Load, sets DialogResult to OK and closes the form, after
 * which the caller reads the public properties. StartDate and EndDate parse whichever text boxes
 * belong to _exportType, so their results depend on the type the dialog was built with.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZendeLia {

    /// <summary>
    /// Options dialog for DataView exports
    /// </summary>
    public class frmDVExportOptions : ZendeLiaForm {
        private System.ComponentModel.IContainer components;
        private ZendeLiaToolStrip statusBar_Main;
        private ZendeLiaTabControl tabControl;
        private System.Windows.Forms.TabPage tabPage_Text;
        private System.Windows.Forms.TabPage tabPage_Excel;
        private System.Windows.Forms.TabPage tabPage_XMLText;
        private MovableTableLayout movableTableLayout_Text;
        private MovableTableLayout movableTableLayout_Excel;
        private MovableTableLayout movableTableLayout_XMLText;

        /// <summary>
        /// Export type fixed at construction; it decides which date boxes the constructor fills,
        /// which page Shown selects, which boxes StartDate and EndDate read, and whether the
        /// calendar picker works on one date or a range.
        /// </summary>
        private DVExportType _exportType;

        private System.Windows.Forms.TabPage tabPage_Blank;
        private MovableTableLayout movableTableLayout1;
        private System.Windows.Forms.Label lblBlankText;
        private System.Windows.Forms.Label lblExcel_FirstRowHeader;
        private System.Windows.Forms.CheckBox chkbxExcel_FirstRowHeader;


        private System.Windows.Forms.TabPage tabPage_XMLDB;
        private MovableTableLayout movableTableLayout_XMLDB;
        private System.Windows.Forms.TabPage tabPage_eDV;
        private MovableTableLayout movableTableLayout_eDV;
        private System.Windows.Forms.Label lblEDV_ExportStartDate;
        private ZendeLiaTextBox atb_EDV_StartDate;
        private System.Windows.Forms.CheckBox chkbxText_ColumnHeaders;
        private System.Windows.Forms.CheckBox chkbxText_Summaries;
        private System.Windows.Forms.CheckBox chkbxText_NonDataQuotes;
        private System.Windows.Forms.CheckBox chkbxText_DataQuotes;
        private System.Windows.Forms.CheckBox chkbxText_LTGTNDWithSymbol;
        private System.Windows.Forms.Label lblEDV_ExportEndDate;
        private ZendeLiaTextBox atb_EDV_EndDate;
        private System.Windows.Forms.Label lblEDV_ExportAsTemplate;
        private System.Windows.Forms.CheckBox chkbxEDV_ExportAsTemplate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private ZendeLiaTextBox atb_Text_StartDate;
        private ZendeLiaTextBox atb_Text_EndDate;
        private ZendeLiaTextBox atb_Excel_StartDate;
        private ZendeLiaTextBox atb_Excel_EndDate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;

        /// <summary>
        /// Parses the start box that belongs to the current export type, with the three eDV types
        /// sharing one box. TypedDateTime's Value goes to the one-argument DateTime constructor,
        /// which takes ticks. Types with no date box, such as XMLText or XMLDB, get new DateTime(),
        /// which is DateTime.MinValue.
        /// </summary>
        public DateTime StartDate {
            get {
                switch (_exportType) {
                case DVExportType.CSV: return new DateTime(new TypedDateTime(this.atb_Text_StartDate.Text).Value);
                case DVExportType.Excel: return new DateTime(new TypedDateTime(this.atb_Excel_StartDate.Text).Value);
                case DVExportType.eDVText: 
                case DVExportType.eDVXML: case DVExportType.eDVXMLTemplate:return new DateTime(new TypedDateTime(this.atb_EDV_StartDate.Text).Value);
                default: return new DateTime();
                }
            }
        }

        /// <summary>
        /// Same scheme as StartDate, but eDVText is not among the eDV cases here. For that type the
        /// default branch returns DateTime.MinValue, even though the constructor filled the eDV end
        /// box.
        /// </summary>
        public DateTime EndDate {
            get {
                switch (_exportType) {
                case DVExportType.CSV: return new DateTime(new TypedDateTime(this.atb_Text_EndDate.Text).Value);
                case DVExportType.Excel: return new DateTime(new TypedDateTime(this.atb_Excel_EndDate.Text).Value);
                case DVExportType.eDVXML:
                case DVExportType.eDVXMLTemplate: return new DateTime(new TypedDateTime(this.atb_EDV_EndDate.Text).Value);
                default: return new DateTime();
                }
            }
        }

        public bool ExportAsTemplate {
            get { return this.chkbxEDV_ExportAsTemplate.Checked; }
        }

        /// <summary>
        /// This flag and the ones below read their checkbox at the moment the caller asks, so they
        /// reflect whatever state the dialog holds then.
        /// </summary>
        public bool TextColumnHeaders {
            get { return this.chkbxText_ColumnHeaders.Checked; }
        }

        public bool TextSummaries {
            get { return this.chkbxText_Summaries.Checked; }
        }

        public bool TextNonDataInQuotes {
            get { return this.chkbxText_NonDataQuotes.Checked; }
        }

        public bool TextDataInQuotes {
            get { return this.chkbxText_DataQuotes.Checked; }
        }

        public bool TextLTGTNDWithSymbol {
            get { return this.chkbxText_LTGTNDWithSymbol.Checked; }
        }

        /// <summary>
        /// Unlike the text column-headers box, which Load checks, this box starts unchecked.
        /// </summary>
        public bool ExcelFirstRowHeader {
            get { return this.chkbxExcel_FirstRowHeader.Checked; }
        }


        public frmDVExportOptions(DVExportType ExportType, DateTime StartDate, DateTime EndDate) {
            InitializeComponent();
            // Within this class, only btnOK_Click sets this to OK.
            this.DialogResult = DialogResult.None;
            this.StartPosition = (this.ParentForm == null) ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;

            _exportType = ExportType;

            // The eDV end-date row starts hidden. It is shown again only for eDVXML, which also
            // relabels the start row; the other eDV types keep the single "Date to Export" label.
            this.lblEDV_ExportEndDate.Visible = this.atb_EDV_EndDate.Visible = false;

            // XMLText, XMLDB and any other type match no case, so every date box stays empty.
            switch (ExportType) {
            case DVExportType.eDVText:
            case DVExportType.eDVXML:
            case DVExportType.eDVXMLTemplate:
                if (ExportType == DVExportType.eDVXML) {
                    this.lblEDV_ExportStartDate.Text = "Export Start Date:";
                    this.lblEDV_ExportEndDate.Visible = this.atb_EDV_EndDate.Visible = true;
                }
                // Both eDV boxes are filled even when the end row stays hidden; the calendar
                // handler reads the end box back for eDVXML.
                this.atb_EDV_StartDate.Text = DateTimeEx.ToStringHourly(StartDate);
                this.atb_EDV_EndDate.Text = DateTimeEx.ToStringHourly(EndDate);
                break;
            case DVExportType.CSV:
                this.atb_Text_StartDate.Text = DateTimeEx.ToStringHourly(StartDate);
                this.atb_Text_EndDate.Text = DateTimeEx.ToStringHourly(EndDate);
                break;
            case DVExportType.Excel:
                this.atb_Excel_StartDate.Text = DateTimeEx.ToStringHourly(StartDate);
                this.atb_Excel_EndDate.Text = DateTimeEx.ToStringHourly(EndDate);
                break;
            }

        }

        private void frmDVExportOptions_Load(object sender, EventArgs e) {
            this.Text = "DataView Export";
            help.SetHelpKeyword(this, "DVExportOptions.htm");

            // The OK button is built here rather than in the designer, and its click handler is
            // the one that reports OK to the caller.
            ToolStripButton btnOK = new System.Windows.Forms.ToolStripButton();
            btnOK.Name = "btnOK";
            btnOK.Image = ZendeLiaImaging.GetOffice2013Image16("CheckBox");
            btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            btnOK.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            btnOK.Text = "OK";
            btnOK.ToolTipText = "OK";
            btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.statusBar_Main.Items.Add(btnOK);
            // Right alignment of a ToolStrip item only takes effect in HorizontalStackWithOverflow
            // layout, so the designer's Table layout is replaced once the button is added.
            statusBar_Main.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;

            // Column headers are switched on every time the dialog loads, whatever the designer
            // state.
            chkbxText_ColumnHeaders.Checked = true;


            // Give the date field the focus
            atb_EDV_StartDate.Focus();
        }

        /// <summary>
        /// Runs after Load, once the form is visible. It selects the page for _exportType, sets
        /// matching status text, then hides the tab strip so only that page is reachable.
        /// eDVXMLTemplate is not listed here, so it falls to the blank page.
        /// </summary>
        private void frmDVExportOptions_Shown(object sender, EventArgs e) {
            switch (_exportType) {
            case DVExportType.eDVText:
            case DVExportType.eDVXML:
                this.tabControl.SelectedTab = this.tabPage_eDV;
                this.statusBar_Main.ZendeLia_StatusText = "Export eDV document";
                break;
            case DVExportType.CSV:
                this.tabControl.SelectedTab = this.tabPage_Text;
                this.statusBar_Main.ZendeLia_StatusText = "Export Text/CSV file";
                break;
            case DVExportType.Excel:
                this.tabControl.SelectedTab = this.tabPage_Excel;
                this.statusBar_Main.ZendeLia_StatusText = "Export Excel file";
                break;
            case DVExportType.XMLText:
                this.tabControl.SelectedTab = this.tabPage_XMLText;
                this.statusBar_Main.ZendeLia_StatusText = "Export XML (text) file";
                break;
            case DVExportType.XMLDB:
                this.tabControl.SelectedTab = this.tabPage_XMLDB;
                this.statusBar_Main.ZendeLia_StatusText = "Export XML (DB) file";
                break;
            default:
                this.tabControl.SelectedTab = this.tabPage_Blank;
                this.statusBar_Main.ZendeLia_StatusText = "Nothing to import";
                break;
            }
            this.tabControl.HideTabs = true;
        }

        private void btnOK_Click(object sender, EventArgs e) {
            // Focus moves to the status text before closing, taking it off whichever input box was
            // being edited.
            this.statusBar_Main.ZendeLia_StatusTextControl.Focus();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Disposes the designer's component container, when one was created, before the base form
        /// cleans up.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.statusBar_Main = new ZendeLia.ZendeLiaToolStrip();
            this.tabControl = new ZendeLia.ZendeLiaTabControl();
            this.tabPage_eDV = new System.Windows.Forms.TabPage();
            this.movableTableLayout_eDV = new ZendeLia.MovableTableLayout();
            this.lblEDV_ExportStartDate = new System.Windows.Forms.Label();
            this.atb_EDV_StartDate = new ZendeLia.ZendeLiaTextBox();
            this.lblEDV_ExportEndDate = new System.Windows.Forms.Label();
            this.atb_EDV_EndDate = new ZendeLia.ZendeLiaTextBox();
            this.lblEDV_ExportAsTemplate = new System.Windows.Forms.Label();
            this.chkbxEDV_ExportAsTemplate = new System.Windows.Forms.CheckBox();
            this.tabPage_Text = new System.Windows.Forms.TabPage();
            this.movableTableLayout_Text = new ZendeLia.MovableTableLayout();
            this.chkbxText_ColumnHeaders = new System.Windows.Forms.CheckBox();
            this.chkbxText_Summaries = new System.Windows.Forms.CheckBox();
            this.chkbxText_NonDataQuotes = new System.Windows.Forms.CheckBox();
            this.chkbxText_DataQuotes = new System.Windows.Forms.CheckBox();
            this.chkbxText_LTGTNDWithSymbol = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.atb_Text_StartDate = new ZendeLia.ZendeLiaTextBox();
            this.atb_Text_EndDate = new ZendeLia.ZendeLiaTextBox();
            this.tabPage_Excel = new System.Windows.Forms.TabPage();
            this.movableTableLayout_Excel = new ZendeLia.MovableTableLayout();
            this.lblExcel_FirstRowHeader = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.atb_Excel_StartDate = new ZendeLia.ZendeLiaTextBox();
            this.atb_Excel_EndDate = new ZendeLia.ZendeLiaTextBox();
            this.chkbxExcel_FirstRowHeader = new System.Windows.Forms.CheckBox();
            this.tabPage_XMLText = new System.Windows.Forms.TabPage();
            this.movableTableLayout_XMLText = new ZendeLia.MovableTableLayout();
            this.tabPage_XMLDB = new System.Windows.Forms.TabPage();
            this.movableTableLayout_XMLDB = new ZendeLia.MovableTableLayout();
            this.tabPage_Blank = new System.Windows.Forms.TabPage();
            this.movableTableLayout1 = new ZendeLia.MovableTableLayout();
            this.lblBlankText = new System.Windows.Forms.Label();
            this.tabControl.SuspendLayout();
            this.tabPage_eDV.SuspendLayout();
            this.movableTableLayout_eDV.SuspendLayout();
            this.tabPage_Text.SuspendLayout();
            this.movableTableLayout_Text.SuspendLayout();
            this.tabPage_Excel.SuspendLayout();
            this.movableTableLayout_Excel.SuspendLayout();
            this.tabPage_XMLText.SuspendLayout();
            this.tabPage_XMLDB.SuspendLayout();
            this.tabPage_Blank.SuspendLayout();
            this.movableTableLayout1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusBar_Main
            // 
            this.statusBar_Main.ZendeLia_IsStatus = true;
            this.statusBar_Main.ZendeLia_StatusText = "Export";
            this.statusBar_Main.BackColor = System.Drawing.SystemColors.Info;
            this.statusBar_Main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.statusBar_Main.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.statusBar_Main.Location = new System.Drawing.Point(0, 0);
            this.statusBar_Main.Name = "statusBar_Main";
            this.statusBar_Main.Padding = new System.Windows.Forms.Padding(7);
            this.statusBar_Main.Size = new System.Drawing.Size(384, 49);
            this.statusBar_Main.Stretch = true;
            this.statusBar_Main.TabIndex = 0;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage_eDV);
            this.tabControl.Controls.Add(this.tabPage_Text);
            this.tabControl.Controls.Add(this.tabPage_Excel);
            this.tabControl.Controls.Add(this.tabPage_XMLText);
            this.tabControl.Controls.Add(this.tabPage_XMLDB);
            this.tabControl.Controls.Add(this.tabPage_Blank);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 49);
            this.tabControl.Multiline = true;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(384, 213);
            this.tabControl.TabIndex = 1;
            // 
            // tabPage_eDV
            // 
            this.tabPage_eDV.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_eDV.Controls.Add(this.movableTableLayout_eDV);
            this.tabPage_eDV.Location = new System.Drawing.Point(4, 23);
            this.tabPage_eDV.Name = "tabPage_eDV";
            this.tabPage_eDV.Size = new System.Drawing.Size(376, 186);
            this.tabPage_eDV.TabIndex = 5;
            this.tabPage_eDV.Text = "eDV";
            // 
            // movableTableLayout_eDV
            // 
            this.movableTableLayout_eDV.ColumnCount = 5;
            this.movableTableLayout_eDV.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout_eDV.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout_eDV.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout_eDV.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout_eDV.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout_eDV.Controls.Add(this.lblEDV_ExportStartDate, 1, 1);
            this.movableTableLayout_eDV.Controls.Add(this.atb_EDV_StartDate, 2, 1);
            this.movableTableLayout_eDV.Controls.Add(this.lblEDV_ExportEndDate, 1, 2);
            this.movableTableLayout_eDV.Controls.Add(this.atb_EDV_EndDate, 2, 2);
            this.movableTableLayout_eDV.Controls.Add(this.lblEDV_ExportAsTemplate, 1, 4);
            this.movableTableLayout_eDV.Controls.Add(this.chkbxEDV_ExportAsTemplate, 2, 4);
            this.movableTableLayout_eDV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableTableLayout_eDV.Location = new System.Drawing.Point(0, 0);
            this.movableTableLayout_eDV.Name = "movableTableLayout_eDV";
            this.movableTableLayout_eDV.RowCount = 7;
            this.movableTableLayout_eDV.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout_eDV.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout_eDV.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout_eDV.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout_eDV.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout_eDV.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout_eDV.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout_eDV.Size = new System.Drawing.Size(376, 186);
            this.movableTableLayout_eDV.TabIndex = 0;
            // 
            // lblEDV_ExportStartDate
            // 
            this.lblEDV_ExportStartDate.AutoSize = true;
            this.lblEDV_ExportStartDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEDV_ExportStartDate.Location = new System.Drawing.Point(13, 10);
            this.lblEDV_ExportStartDate.Name = "lblEDV_ExportStartDate";
            this.lblEDV_ExportStartDate.Size = new System.Drawing.Size(101, 26);
            this.lblEDV_ExportStartDate.TabIndex = 0;
            this.lblEDV_ExportStartDate.Text = "Date to Export:";
            this.lblEDV_ExportStartDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // atb_EDV_StartDate
            // 
            this.atb_EDV_StartDate.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Calendar;
            this.atb_EDV_StartDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atb_EDV_StartDate.Location = new System.Drawing.Point(120, 13);
            this.atb_EDV_StartDate.Name = "atb_EDV_StartDate";
            this.atb_EDV_StartDate.Size = new System.Drawing.Size(140, 20);
            this.atb_EDV_StartDate.TabIndex = 1;
            this.atb_EDV_StartDate.OnButtonClick += new System.EventHandler(this.atb_EDV_StartDate_OnButtonClick);
            // 
            // lblEDV_ExportEndDate
            // 
            this.lblEDV_ExportEndDate.AutoSize = true;
            this.lblEDV_ExportEndDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEDV_ExportEndDate.Location = new System.Drawing.Point(13, 36);
            this.lblEDV_ExportEndDate.Name = "lblEDV_ExportEndDate";
            this.lblEDV_ExportEndDate.Size = new System.Drawing.Size(101, 26);
            this.lblEDV_ExportEndDate.TabIndex = 2;
            this.lblEDV_ExportEndDate.Text = "Export End Date:";
            this.lblEDV_ExportEndDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // atb_EDV_EndDate
            // 
            this.atb_EDV_EndDate.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Calendar;
            this.atb_EDV_EndDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atb_EDV_EndDate.Location = new System.Drawing.Point(120, 39);
            this.atb_EDV_EndDate.Name = "atb_EDV_EndDate";
            this.atb_EDV_EndDate.Size = new System.Drawing.Size(140, 20);
            this.atb_EDV_EndDate.TabIndex = 3;
            // 
            // lblEDV_ExportAsTemplate
            // 
            this.lblEDV_ExportAsTemplate.AutoSize = true;
            this.lblEDV_ExportAsTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEDV_ExportAsTemplate.Location = new System.Drawing.Point(13, 72);
            this.lblEDV_ExportAsTemplate.Name = "lblEDV_ExportAsTemplate";
            this.lblEDV_ExportAsTemplate.Size = new System.Drawing.Size(101, 23);
            this.lblEDV_ExportAsTemplate.TabIndex = 4;
            this.lblEDV_ExportAsTemplate.Text = "Export as Template:";
            this.lblEDV_ExportAsTemplate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkbxEDV_ExportAsTemplate
            // 
            this.chkbxEDV_ExportAsTemplate.AutoSize = true;
            this.chkbxEDV_ExportAsTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkbxEDV_ExportAsTemplate.Location = new System.Drawing.Point(120, 75);
            this.chkbxEDV_ExportAsTemplate.Name = "chkbxEDV_ExportAsTemplate";
            this.chkbxEDV_ExportAsTemplate.Size = new System.Drawing.Size(140, 17);
            this.chkbxEDV_ExportAsTemplate.TabIndex = 5;
            this.chkbxEDV_ExportAsTemplate.Text = "  (does not include data)";
            this.chkbxEDV_ExportAsTemplate.UseVisualStyleBackColor = true;
            // 
            // tabPage_Text
            // 
            this.tabPage_Text.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_Text.Controls.Add(this.movableTableLayout_Text);
            this.tabPage_Text.Location = new System.Drawing.Point(4, 23);
            this.tabPage_Text.Name = "tabPage_Text";
            this.tabPage_Text.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Text.Size = new System.Drawing.Size(376, 205);
            this.tabPage_Text.TabIndex = 0;
            this.tabPage_Text.Text = "Text";
            // 
            // movableTableLayout_Text
            // 
            this.movableTableLayout_Text.ColumnCount = 5;
            this.movableTableLayout_Text.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout_Text.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout_Text.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout_Text.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout_Text.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout_Text.Controls.Add(this.chkbxText_ColumnHeaders, 1, 4);
            this.movableTableLayout_Text.Controls.Add(this.chkbxText_Summaries, 1, 5);
            this.movableTableLayout_Text.Controls.Add(this.chkbxText_NonDataQuotes, 1, 6);
            this.movableTableLayout_Text.Controls.Add(this.chkbxText_DataQuotes, 1, 7);
            this.movableTableLayout_Text.Controls.Add(this.chkbxText_LTGTNDWithSymbol, 1, 8);
            this.movableTableLayout_Text.Controls.Add(this.label1, 1, 1);
            this.movableTableLayout_Text.Controls.Add(this.label2, 1, 2);
            this.movableTableLayout_Text.Controls.Add(this.atb_Text_StartDate, 2, 1);
            this.movableTableLayout_Text.Controls.Add(this.atb_Text_EndDate, 2, 2);
            this.movableTableLayout_Text.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableTableLayout_Text.Location = new System.Drawing.Point(3, 3);
            this.movableTableLayout_Text.Name = "movableTableLayout_Text";
            this.movableTableLayout_Text.RowCount = 11;
            this.movableTableLayout_Text.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout_Text.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout_Text.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout_Text.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout_Text.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout_Text.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout_Text.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout_Text.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout_Text.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout_Text.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout_Text.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout_Text.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout_Text.Size = new System.Drawing.Size(370, 199);
            this.movableTableLayout_Text.TabIndex = 0;
            // 
            // chkbxText_ColumnHeaders
            // 
            this.chkbxText_ColumnHeaders.AutoSize = true;
            this.movableTableLayout_Text.SetColumnSpan(this.chkbxText_ColumnHeaders, 2);
            this.chkbxText_ColumnHeaders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkbxText_ColumnHeaders.Location = new System.Drawing.Point(13, 75);
            this.chkbxText_ColumnHeaders.Name = "chkbxText_ColumnHeaders";
            this.chkbxText_ColumnHeaders.Size = new System.Drawing.Size(184, 17);
            this.chkbxText_ColumnHeaders.TabIndex = 5;
            this.chkbxText_ColumnHeaders.Text = "First Row is Column Headers";
            this.chkbxText_ColumnHeaders.UseVisualStyleBackColor = true;
            // 
            // chkbxText_Summaries
            // 
            this.chkbxText_Summaries.AutoSize = true;
            this.movableTableLayout_Text.SetColumnSpan(this.chkbxText_Summaries, 2);
            this.chkbxText_Summaries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkbxText_Summaries.Location = new System.Drawing.Point(13, 98);
            this.chkbxText_Summaries.Name = "chkbxText_Summaries";
            this.chkbxText_Summaries.Size = new System.Drawing.Size(184, 17);
            this.chkbxText_Summaries.TabIndex = 6;
            this.chkbxText_Summaries.Text = "Include Summary Rows in Export";
            this.chkbxText_Summaries.UseVisualStyleBackColor = true;
            // 
            // chkbxText_NonDataQuotes
            // 
            this.chkbxText_NonDataQuotes.AutoSize = true;
            this.movableTableLayout_Text.SetColumnSpan(this.chkbxText_NonDataQuotes, 2);
            this.chkbxText_NonDataQuotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkbxText_NonDataQuotes.Location = new System.Drawing.Point(13, 121);
            this.chkbxText_NonDataQuotes.Name = "chkbxText_NonDataQuotes";
            this.chkbxText_NonDataQuotes.Size = new System.Drawing.Size(184, 17);
            this.chkbxText_NonDataQuotes.TabIndex = 7;
            this.chkbxText_NonDataQuotes.Text = "Non-Data in Quotes";
            this.chkbxText_NonDataQuotes.UseVisualStyleBackColor = true;
            // 
            // chkbxText_DataQuotes
            // 
            this.chkbxText_DataQuotes.AutoSize = true;
            this.movableTableLayout_Text.SetColumnSpan(this.chkbxText_DataQuotes, 2);
            this.chkbxText_DataQuotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkbxText_DataQuotes.Location = new System.Drawing.Point(13, 144);
            this.chkbxText_DataQuotes.Name = "chkbxText_DataQuotes";
            this.chkbxText_DataQuotes.Size = new System.Drawing.Size(184, 17);
            this.chkbxText_DataQuotes.TabIndex = 8;
            this.chkbxText_DataQuotes.Text = "Data in Quotes";
            this.chkbxText_DataQuotes.UseVisualStyleBackColor = true;
            // 
            // chkbxText_LTGTNDWithSymbol
            // 
            this.chkbxText_LTGTNDWithSymbol.AutoSize = true;
            this.movableTableLayout_Text.SetColumnSpan(this.chkbxText_LTGTNDWithSymbol, 2);
            this.chkbxText_LTGTNDWithSymbol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkbxText_LTGTNDWithSymbol.Location = new System.Drawing.Point(13, 167);
            this.chkbxText_LTGTNDWithSymbol.Name = "chkbxText_LTGTNDWithSymbol";
            this.chkbxText_LTGTNDWithSymbol.Size = new System.Drawing.Size(184, 17);
            this.chkbxText_LTGTNDWithSymbol.TabIndex = 9;
            this.chkbxText_LTGTNDWithSymbol.Text = "<, >, ~ Exported with Qualifier";
            this.chkbxText_LTGTNDWithSymbol.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(13, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 26);
            this.label1.TabIndex = 10;
            this.label1.Text = "Start Date:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(13, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 26);
            this.label2.TabIndex = 11;
            this.label2.Text = "End Date:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // atb_Text_StartDate
            // 
            this.atb_Text_StartDate.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Calendar;
            this.atb_Text_StartDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atb_Text_StartDate.Location = new System.Drawing.Point(77, 13);
            this.atb_Text_StartDate.Name = "atb_Text_StartDate";
            this.atb_Text_StartDate.Size = new System.Drawing.Size(120, 20);
            this.atb_Text_StartDate.TabIndex = 12;
            // 
            // atb_Text_EndDate
            // 
            this.atb_Text_EndDate.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Calendar;
            this.atb_Text_EndDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atb_Text_EndDate.Location = new System.Drawing.Point(77, 39);
            this.atb_Text_EndDate.Name = "atb_Text_EndDate";
            this.atb_Text_EndDate.Size = new System.Drawing.Size(120, 20);
            this.atb_Text_EndDate.TabIndex = 13;
            // 
            // tabPage_Excel
            // 
            this.tabPage_Excel.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_Excel.Controls.Add(this.movableTableLayout_Excel);
            this.tabPage_Excel.Location = new System.Drawing.Point(4, 23);
            this.tabPage_Excel.Name = "tabPage_Excel";
            this.tabPage_Excel.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Excel.Size = new System.Drawing.Size(376, 205);
            this.tabPage_Excel.TabIndex = 1;
            this.tabPage_Excel.Text = "Excel";
            // 
            // movableTableLayout_Excel
            // 
            this.movableTableLayout_Excel.ColumnCount = 6;
            this.movableTableLayout_Excel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout_Excel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout_Excel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout_Excel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout_Excel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout_Excel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout_Excel.Controls.Add(this.lblExcel_FirstRowHeader, 1, 4);
            this.movableTableLayout_Excel.Controls.Add(this.label3, 1, 1);
            this.movableTableLayout_Excel.Controls.Add(this.label4, 1, 2);
            this.movableTableLayout_Excel.Controls.Add(this.atb_Excel_StartDate, 2, 1);
            this.movableTableLayout_Excel.Controls.Add(this.atb_Excel_EndDate, 2, 2);
            this.movableTableLayout_Excel.Controls.Add(this.chkbxExcel_FirstRowHeader, 3, 4);
            this.movableTableLayout_Excel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableTableLayout_Excel.Location = new System.Drawing.Point(3, 3);
            this.movableTableLayout_Excel.Name = "movableTableLayout_Excel";
            this.movableTableLayout_Excel.RowCount = 7;
            this.movableTableLayout_Excel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout_Excel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout_Excel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout_Excel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout_Excel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout_Excel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout_Excel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout_Excel.Size = new System.Drawing.Size(370, 199);
            this.movableTableLayout_Excel.TabIndex = 0;
            // 
            // lblExcel_FirstRowHeader
            // 
            this.lblExcel_FirstRowHeader.AutoSize = true;
            this.movableTableLayout_Excel.SetColumnSpan(this.lblExcel_FirstRowHeader, 2);
            this.lblExcel_FirstRowHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblExcel_FirstRowHeader.Location = new System.Drawing.Point(13, 72);
            this.lblExcel_FirstRowHeader.Name = "lblExcel_FirstRowHeader";
            this.lblExcel_FirstRowHeader.Size = new System.Drawing.Size(163, 20);
            this.lblExcel_FirstRowHeader.TabIndex = 0;
            this.lblExcel_FirstRowHeader.Text = "First Row Has Headers:";
            this.lblExcel_FirstRowHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Location = new System.Drawing.Point(13, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 26);
            this.label3.TabIndex = 4;
            this.label3.Text = "Start Date:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Location = new System.Drawing.Point(13, 36);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(58, 26);
            this.label4.TabIndex = 5;
            this.label4.Text = "End Date:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // atb_Excel_StartDate
            // 
            this.atb_Excel_StartDate.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Calendar;
            this.movableTableLayout_Excel.SetColumnSpan(this.atb_Excel_StartDate, 2);
            this.atb_Excel_StartDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atb_Excel_StartDate.Location = new System.Drawing.Point(77, 13);
            this.atb_Excel_StartDate.Name = "atb_Excel_StartDate";
            this.atb_Excel_StartDate.Size = new System.Drawing.Size(120, 20);
            this.atb_Excel_StartDate.TabIndex = 2;
            // 
            // atb_Excel_EndDate
            // 
            this.atb_Excel_EndDate.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Calendar;
            this.movableTableLayout_Excel.SetColumnSpan(this.atb_Excel_EndDate, 2);
            this.atb_Excel_EndDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atb_Excel_EndDate.Location = new System.Drawing.Point(77, 39);
            this.atb_Excel_EndDate.Name = "atb_Excel_EndDate";
            this.atb_Excel_EndDate.Size = new System.Drawing.Size(120, 20);
            this.atb_Excel_EndDate.TabIndex = 3;
            // 
            // chkbxExcel_FirstRowHeader
            // 
            this.chkbxExcel_FirstRowHeader.AutoSize = true;
            this.chkbxExcel_FirstRowHeader.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkbxExcel_FirstRowHeader.Location = new System.Drawing.Point(182, 75);
            this.chkbxExcel_FirstRowHeader.Name = "chkbxExcel_FirstRowHeader";
            this.chkbxExcel_FirstRowHeader.Size = new System.Drawing.Size(15, 14);
            this.chkbxExcel_FirstRowHeader.TabIndex = 1;
            this.chkbxExcel_FirstRowHeader.UseVisualStyleBackColor = true;
            // 
            // tabPage_XMLText
            // 
            this.tabPage_XMLText.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_XMLText.Controls.Add(this.movableTableLayout_XMLText);
            this.tabPage_XMLText.Location = new System.Drawing.Point(4, 23);
            this.tabPage_XMLText.Name = "tabPage_XMLText";
            this.tabPage_XMLText.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_XMLText.Size = new System.Drawing.Size(376, 205);
            this.tabPage_XMLText.TabIndex = 2;
            this.tabPage_XMLText.Text = "XMLText";
            // 
            // movableTableLayout_XMLText
            // 
            this.movableTableLayout_XMLText.ColumnCount = 2;
            this.movableTableLayout_XMLText.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.movableTableLayout_XMLText.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.movableTableLayout_XMLText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableTableLayout_XMLText.Location = new System.Drawing.Point(3, 3);
            this.movableTableLayout_XMLText.Name = "movableTableLayout_XMLText";
            this.movableTableLayout_XMLText.RowCount = 2;
            this.movableTableLayout_XMLText.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.movableTableLayout_XMLText.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.movableTableLayout_XMLText.Size = new System.Drawing.Size(370, 199);
            this.movableTableLayout_XMLText.TabIndex = 0;
            // 
            // tabPage_XMLDB
            // 
            this.tabPage_XMLDB.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_XMLDB.Controls.Add(this.movableTableLayout_XMLDB);
            this.tabPage_XMLDB.Location = new System.Drawing.Point(4, 23);
            this.tabPage_XMLDB.Name = "tabPage_XMLDB";
            this.tabPage_XMLDB.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_XMLDB.Size = new System.Drawing.Size(376, 205);
            this.tabPage_XMLDB.TabIndex = 4;
            this.tabPage_XMLDB.Text = "XMLDB";
            // 
            // movableTableLayout_XMLDB
            // 
            this.movableTableLayout_XMLDB.ColumnCount = 2;
            this.movableTableLayout_XMLDB.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.movableTableLayout_XMLDB.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.movableTableLayout_XMLDB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableTableLayout_XMLDB.Location = new System.Drawing.Point(3, 3);
            this.movableTableLayout_XMLDB.Name = "movableTableLayout_XMLDB";
            this.movableTableLayout_XMLDB.RowCount = 2;
            this.movableTableLayout_XMLDB.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.movableTableLayout_XMLDB.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.movableTableLayout_XMLDB.Size = new System.Drawing.Size(370, 199);
            this.movableTableLayout_XMLDB.TabIndex = 0;
            // 
            // tabPage_Blank
            // 
            this.tabPage_Blank.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_Blank.Controls.Add(this.movableTableLayout1);
            this.tabPage_Blank.Location = new System.Drawing.Point(4, 23);
            this.tabPage_Blank.Name = "tabPage_Blank";
            this.tabPage_Blank.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Blank.Size = new System.Drawing.Size(376, 205);
            this.tabPage_Blank.TabIndex = 3;
            this.tabPage_Blank.Text = "Blank";
            // 
            // movableTableLayout1
            // 
            this.movableTableLayout1.ColumnCount = 1;
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout1.Controls.Add(this.lblBlankText, 0, 0);
            this.movableTableLayout1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableTableLayout1.Location = new System.Drawing.Point(3, 3);
            this.movableTableLayout1.Name = "movableTableLayout1";
            this.movableTableLayout1.RowCount = 1;
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 199F));
            this.movableTableLayout1.Size = new System.Drawing.Size(370, 199);
            this.movableTableLayout1.TabIndex = 1;
            // 
            // lblBlankText
            // 
            this.lblBlankText.AutoSize = true;
            this.lblBlankText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBlankText.Location = new System.Drawing.Point(3, 0);
            this.lblBlankText.Name = "lblBlankText";
            this.lblBlankText.Size = new System.Drawing.Size(364, 199);
            this.lblBlankText.TabIndex = 0;
            this.lblBlankText.Text = "No Properties to Show";
            this.lblBlankText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmDVExportOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 262);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.statusBar_Main);
            this.KeyPreview = true;
            this.Name = "frmDVExportOptions";
            this.Text = "Export Options";
            this.Load += new System.EventHandler(this.frmDVExportOptions_Load);
            this.Shown += new System.EventHandler(this.frmDVExportOptions_Shown);
            this.tabControl.ResumeLayout(false);
            this.tabPage_eDV.ResumeLayout(false);
            this.movableTableLayout_eDV.ResumeLayout(false);
            this.movableTableLayout_eDV.PerformLayout();
            this.tabPage_Text.ResumeLayout(false);
            this.movableTableLayout_Text.ResumeLayout(false);
            this.movableTableLayout_Text.PerformLayout();
            this.tabPage_Excel.ResumeLayout(false);
            this.movableTableLayout_Excel.ResumeLayout(false);
            this.movableTableLayout_Excel.PerformLayout();
            this.tabPage_XMLText.ResumeLayout(false);
            this.tabPage_XMLDB.ResumeLayout(false);
            this.tabPage_Blank.ResumeLayout(false);
            this.movableTableLayout1.ResumeLayout(false);
            this.movableTableLayout1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Opens the calendar picker for the eDV date. The third argument is true only for eDVXML,
        /// and in that case the through date is prefilled from the end box as well as the start
        /// date from the start box.
        /// </summary>
        private void atb_EDV_StartDate_OnButtonClick(object sender, EventArgs e) {
            using (Calendar dialog = new Calendar("Export Date", "eDV needs the month and year of the date you choose", this._exportType == DVExportType.eDVXML)) {
                dialog.DateTime = StringEx.ToDateTime(this.atb_EDV_StartDate.Text);
                if (this._exportType == DVExportType.eDVXML) {
                    dialog.DateTimeThrough = StringEx.ToDateTime(this.atb_EDV_EndDate.Text);
                }

                if (FormEx.ShowDialog(dialog, this, null) == System.Windows.Forms.DialogResult.OK) {
                    this.atb_EDV_StartDate.Text = DateTimeEx.ToStringHourly(dialog.DateTime);
                    // For eDVXML the end box takes the chosen through date; for the other eDV
                    // types it is cleared, which leaves it empty while hidden.
                    this.atb_EDV_EndDate.Text = (this._exportType == DVExportType.eDVXML) ? DateTimeEx.ToStringHourly(dialog.DateTimeThrough) : "";
                }
            }
        }
    }
}
