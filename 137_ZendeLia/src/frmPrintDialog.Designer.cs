namespace ZendeLia
{
    partial class frmPrintDialog
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.grpPrinter = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblPrinterName = new System.Windows.Forms.Label();
            this.cmbPrinter = new System.Windows.Forms.ComboBox();
            this.lblPrinterStatus = new System.Windows.Forms.Label();
            this.lblPrinterStatus_Text = new System.Windows.Forms.Label();
            this.chkbxCollate = new System.Windows.Forms.CheckBox();
            this.lblPrinterType = new System.Windows.Forms.Label();
            this.lblPrinterComment_Text = new System.Windows.Forms.Label();
            this.lblPrinterType_Text = new System.Windows.Forms.Label();
            this.lblPrinterWhere = new System.Windows.Forms.Label();
            this.lblPrinterWhere_Text = new System.Windows.Forms.Label();
            this.lblPrinterComment = new System.Windows.Forms.Label();
            this.btnProperties = new System.Windows.Forms.Button();
            this.pbCollate = new System.Windows.Forms.PictureBox();
            this.chkbxSaveToImage = new System.Windows.Forms.CheckBox();
            this.chkbxSaveToPDF = new System.Windows.Forms.CheckBox();
            this.grpPrintRange = new System.Windows.Forms.GroupBox();
            this.tlpPrintRange = new System.Windows.Forms.TableLayoutPanel();
            this.rdoPrintRangeAll = new System.Windows.Forms.RadioButton();
            this.rdoPrintRangePages = new System.Windows.Forms.RadioButton();
            this.lblPrintRangePagesFrom = new System.Windows.Forms.Label();
            this.lblPrintRangePagesTo = new System.Windows.Forms.Label();
            this.txtPrintRangePagesFrom = new System.Windows.Forms.TextBox();
            this.txtPrintRangePagesTo = new System.Windows.Forms.TextBox();
            this.grpCopies = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.lblCopies = new System.Windows.Forms.Label();
            this.nupdnCopies = new System.Windows.Forms.NumericUpDown();
            this.grpOptions = new System.Windows.Forms.GroupBox();
            this.tlpOptions = new System.Windows.Forms.TableLayoutPanel();
            this.chkOption0 = new System.Windows.Forms.CheckBox();
            this.chkOption2 = new System.Windows.Forms.CheckBox();
            this.chkOption1 = new System.Windows.Forms.CheckBox();
            this.chkOption15 = new System.Windows.Forms.CheckBox();
            this.chkOption14 = new System.Windows.Forms.CheckBox();
            this.chkOption13 = new System.Windows.Forms.CheckBox();
            this.chkOption12 = new System.Windows.Forms.CheckBox();
            this.chkOption11 = new System.Windows.Forms.CheckBox();
            this.chkOption10 = new System.Windows.Forms.CheckBox();
            this.chkOption9 = new System.Windows.Forms.CheckBox();
            this.chkOption8 = new System.Windows.Forms.CheckBox();
            this.chkOption7 = new System.Windows.Forms.CheckBox();
            this.chkOption6 = new System.Windows.Forms.CheckBox();
            this.chkOption5 = new System.Windows.Forms.CheckBox();
            this.chkOption4 = new System.Windows.Forms.CheckBox();
            this.chkOption3 = new System.Windows.Forms.CheckBox();
            this.chkOption16 = new System.Windows.Forms.CheckBox();
            this.chkOption17 = new System.Windows.Forms.CheckBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.grpOrientation = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.chkbxLandscape = new System.Windows.Forms.CheckBox();
            this.grpOutput = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.chkbxEmailPDF = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.btnPreview = new System.Windows.Forms.Button();
            this.grpPrinter.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCollate)).BeginInit();
            this.grpPrintRange.SuspendLayout();
            this.tlpPrintRange.SuspendLayout();
            this.grpCopies.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnCopies)).BeginInit();
            this.grpOptions.SuspendLayout();
            this.tlpOptions.SuspendLayout();
            this.grpOrientation.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.grpOutput.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpPrinter
            // 
            this.grpPrinter.AutoSize = false;
            this.tableLayoutPanel5.SetColumnSpan(this.grpPrinter, 3);
            this.grpPrinter.Controls.Add(this.tableLayoutPanel1);
            this.grpPrinter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpPrinter.Location = new System.Drawing.Point(3, 13);
            this.grpPrinter.Name = "grpPrinter";
            this.grpPrinter.Padding = new System.Windows.Forms.Padding(5);
            this.grpPrinter.Size = new System.Drawing.Size(461, 116);
            this.grpPrinter.TabIndex = 0;
            this.grpPrinter.TabStop = false;
            this.grpPrinter.Text = "Printer";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblPrinterName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cmbPrinter, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblPrinterStatus, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblPrinterStatus_Text, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.chkbxCollate, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblPrinterType, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblPrinterComment_Text, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblPrinterType_Text, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblPrinterWhere, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblPrinterWhere_Text, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblPrinterComment, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.btnProperties, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.pbCollate, 4, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(5, 18);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(451, 81);
            this.tableLayoutPanel1.TabIndex = 15;
            // 
            // lblPrinterName
            // 
            this.lblPrinterName.AutoSize = true;
            this.lblPrinterName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPrinterName.Location = new System.Drawing.Point(3, 0);
            this.lblPrinterName.Name = "lblPrinterName";
            this.lblPrinterName.Size = new System.Drawing.Size(54, 29);
            this.lblPrinterName.TabIndex = 0;
            this.lblPrinterName.Text = "Name:";
            this.lblPrinterName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbPrinter
            // 
            this.cmbPrinter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrinter.FormattingEnabled = true;
            this.cmbPrinter.Location = new System.Drawing.Point(63, 3);
            this.cmbPrinter.Name = "cmbPrinter";
            this.cmbPrinter.Size = new System.Drawing.Size(284, 21);
            this.cmbPrinter.TabIndex = 5;
            this.cmbPrinter.SelectionChangeCommitted += new System.EventHandler(this.cmbPrinter_SelectionChangeCommitted);
            // 
            // lblPrinterStatus
            // 
            this.lblPrinterStatus.AutoSize = true;
            this.lblPrinterStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPrinterStatus.Location = new System.Drawing.Point(3, 29);
            this.lblPrinterStatus.Name = "lblPrinterStatus";
            this.lblPrinterStatus.Size = new System.Drawing.Size(54, 13);
            this.lblPrinterStatus.TabIndex = 1;
            this.lblPrinterStatus.Text = "Status:";
            this.lblPrinterStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPrinterStatus_Text
            // 
            this.lblPrinterStatus_Text.AutoSize = true;
            this.lblPrinterStatus_Text.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPrinterStatus_Text.Location = new System.Drawing.Point(63, 29);
            this.lblPrinterStatus_Text.Name = "lblPrinterStatus_Text";
            this.lblPrinterStatus_Text.Size = new System.Drawing.Size(284, 13);
            this.lblPrinterStatus_Text.TabIndex = 6;
            this.lblPrinterStatus_Text.Text = "<status>";
            this.lblPrinterStatus_Text.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkbxCollate
            // 
            this.chkbxCollate.AutoSize = true;
            this.chkbxCollate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkbxCollate.Location = new System.Drawing.Point(363, 58);
            this.chkbxCollate.Name = "chkbxCollate";
            this.tableLayoutPanel1.SetRowSpan(this.chkbxCollate, 2);
            this.chkbxCollate.Size = new System.Drawing.Size(58, 20);
            this.chkbxCollate.TabIndex = 13;
            this.chkbxCollate.Text = "Collate";
            this.chkbxCollate.UseVisualStyleBackColor = true;
            this.chkbxCollate.Click += new System.EventHandler(this.chkbxCollate_Click);
            // 
            // lblPrinterType
            // 
            this.lblPrinterType.AutoSize = true;
            this.lblPrinterType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPrinterType.Location = new System.Drawing.Point(3, 42);
            this.lblPrinterType.Name = "lblPrinterType";
            this.lblPrinterType.Size = new System.Drawing.Size(54, 13);
            this.lblPrinterType.TabIndex = 2;
            this.lblPrinterType.Text = "Type:";
            this.lblPrinterType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPrinterComment_Text
            // 
            this.lblPrinterComment_Text.AutoSize = true;
            this.lblPrinterComment_Text.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPrinterComment_Text.Location = new System.Drawing.Point(63, 68);
            this.lblPrinterComment_Text.Name = "lblPrinterComment_Text";
            this.lblPrinterComment_Text.Size = new System.Drawing.Size(284, 13);
            this.lblPrinterComment_Text.TabIndex = 9;
            this.lblPrinterComment_Text.Text = "<comment>";
            this.lblPrinterComment_Text.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPrinterType_Text
            // 
            this.lblPrinterType_Text.AutoSize = true;
            this.lblPrinterType_Text.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPrinterType_Text.Location = new System.Drawing.Point(63, 42);
            this.lblPrinterType_Text.Name = "lblPrinterType_Text";
            this.lblPrinterType_Text.Size = new System.Drawing.Size(284, 13);
            this.lblPrinterType_Text.TabIndex = 7;
            this.lblPrinterType_Text.Text = "<type>";
            this.lblPrinterType_Text.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPrinterWhere
            // 
            this.lblPrinterWhere.AutoSize = true;
            this.lblPrinterWhere.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPrinterWhere.Location = new System.Drawing.Point(3, 55);
            this.lblPrinterWhere.Name = "lblPrinterWhere";
            this.lblPrinterWhere.Size = new System.Drawing.Size(54, 13);
            this.lblPrinterWhere.TabIndex = 3;
            this.lblPrinterWhere.Text = "Where:";
            this.lblPrinterWhere.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPrinterWhere_Text
            // 
            this.lblPrinterWhere_Text.AutoSize = true;
            this.lblPrinterWhere_Text.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPrinterWhere_Text.Location = new System.Drawing.Point(63, 55);
            this.lblPrinterWhere_Text.Name = "lblPrinterWhere_Text";
            this.lblPrinterWhere_Text.Size = new System.Drawing.Size(284, 13);
            this.lblPrinterWhere_Text.TabIndex = 8;
            this.lblPrinterWhere_Text.Text = "<where>";
            this.lblPrinterWhere_Text.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPrinterComment
            // 
            this.lblPrinterComment.AutoSize = true;
            this.lblPrinterComment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPrinterComment.Location = new System.Drawing.Point(3, 68);
            this.lblPrinterComment.Name = "lblPrinterComment";
            this.lblPrinterComment.Size = new System.Drawing.Size(54, 13);
            this.lblPrinterComment.TabIndex = 4;
            this.lblPrinterComment.Text = "Comment:";
            this.lblPrinterComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnProperties
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.btnProperties, 2);
            this.btnProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnProperties.Location = new System.Drawing.Point(363, 3);
            this.btnProperties.Name = "btnProperties";
            this.btnProperties.Size = new System.Drawing.Size(85, 23);
            this.btnProperties.TabIndex = 10;
            this.btnProperties.Text = "Properties";
            this.btnProperties.UseVisualStyleBackColor = true;
            this.btnProperties.Click += new System.EventHandler(this.btnProperties_Click);
            // 
            // pbCollate
            // 
            this.pbCollate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbCollate.Location = new System.Drawing.Point(427, 58);
            this.pbCollate.Name = "pbCollate";
            this.tableLayoutPanel1.SetRowSpan(this.pbCollate, 2);
            this.pbCollate.Size = new System.Drawing.Size(21, 20);
            this.pbCollate.TabIndex = 14;
            this.pbCollate.TabStop = false;
            // 
            // chkbxSaveToImage
            // 
            this.chkbxSaveToImage.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.chkbxSaveToImage, 2);
            this.chkbxSaveToImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkbxSaveToImage.Location = new System.Drawing.Point(3, 49);
            this.chkbxSaveToImage.Name = "chkbxSaveToImage";
            this.chkbxSaveToImage.Size = new System.Drawing.Size(95, 17);
            this.chkbxSaveToImage.TabIndex = 12;
            this.chkbxSaveToImage.Text = "Save to Image";
            this.chkbxSaveToImage.UseVisualStyleBackColor = true;
            this.chkbxSaveToImage.Click += new System.EventHandler(this.chkbxPrintToImage_Click);
            // 
            // chkbxSaveToPDF
            // 
            this.chkbxSaveToPDF.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.chkbxSaveToPDF, 2);
            this.chkbxSaveToPDF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkbxSaveToPDF.Location = new System.Drawing.Point(3, 3);
            this.chkbxSaveToPDF.Name = "chkbxSaveToPDF";
            this.chkbxSaveToPDF.Size = new System.Drawing.Size(95, 17);
            this.chkbxSaveToPDF.TabIndex = 11;
            this.chkbxSaveToPDF.Text = "Save to PDF";
            this.chkbxSaveToPDF.UseVisualStyleBackColor = true;
            this.chkbxSaveToPDF.Click += new System.EventHandler(this.chkbxSaveToPDF_Click);
            // 
            // grpPrintRange
            // 
            this.grpPrintRange.AutoSize = false;
            this.grpPrintRange.Controls.Add(this.tlpPrintRange);
            this.grpPrintRange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpPrintRange.Location = new System.Drawing.Point(3, 123);
            this.grpPrintRange.Name = "grpPrintRange";
            this.grpPrintRange.Padding = new System.Windows.Forms.Padding(5);
            this.tableLayoutPanel5.SetRowSpan(this.grpPrintRange, 2);
            this.grpPrintRange.Size = new System.Drawing.Size(215, 101);
            this.grpPrintRange.TabIndex = 1;
            this.grpPrintRange.TabStop = false;
            this.grpPrintRange.Text = "Print Range";
            // 
            // tlpPrintRange
            // 
            this.tlpPrintRange.AutoSize = true;
            this.tlpPrintRange.ColumnCount = 8;
            this.tlpPrintRange.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpPrintRange.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpPrintRange.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpPrintRange.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpPrintRange.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpPrintRange.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpPrintRange.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpPrintRange.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPrintRange.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpPrintRange.Controls.Add(this.rdoPrintRangeAll, 0, 0);
            this.tlpPrintRange.Controls.Add(this.rdoPrintRangePages, 0, 1);
            this.tlpPrintRange.Controls.Add(this.lblPrintRangePagesFrom, 2, 1);
            this.tlpPrintRange.Controls.Add(this.lblPrintRangePagesTo, 5, 1);
            this.tlpPrintRange.Controls.Add(this.txtPrintRangePagesFrom, 3, 1);
            this.tlpPrintRange.Controls.Add(this.txtPrintRangePagesTo, 6, 1);
            this.tlpPrintRange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpPrintRange.Location = new System.Drawing.Point(5, 18);
            this.tlpPrintRange.Name = "tlpPrintRange";
            this.tlpPrintRange.RowCount = 3;
            this.tlpPrintRange.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpPrintRange.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpPrintRange.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPrintRange.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpPrintRange.Size = new System.Drawing.Size(205, 78);
            this.tlpPrintRange.TabIndex = 0;
            // 
            // rdoPrintRangeAll
            // 
            this.rdoPrintRangeAll.AutoSize = true;
            this.rdoPrintRangeAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rdoPrintRangeAll.Location = new System.Drawing.Point(3, 3);
            this.rdoPrintRangeAll.Name = "rdoPrintRangeAll";
            this.rdoPrintRangeAll.Size = new System.Drawing.Size(58, 17);
            this.rdoPrintRangeAll.TabIndex = 0;
            this.rdoPrintRangeAll.TabStop = true;
            this.rdoPrintRangeAll.Text = "All";
            this.rdoPrintRangeAll.UseVisualStyleBackColor = true;
            this.rdoPrintRangeAll.Click += new System.EventHandler(this.rdoPrintRangeAll_Click);
            // 
            // rdoPrintRangePages
            // 
            this.rdoPrintRangePages.AutoSize = true;
            this.rdoPrintRangePages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rdoPrintRangePages.Location = new System.Drawing.Point(3, 26);
            this.rdoPrintRangePages.Name = "rdoPrintRangePages";
            this.rdoPrintRangePages.Size = new System.Drawing.Size(58, 20);
            this.rdoPrintRangePages.TabIndex = 2;
            this.rdoPrintRangePages.TabStop = true;
            this.rdoPrintRangePages.Text = "Pages:";
            this.rdoPrintRangePages.UseVisualStyleBackColor = true;
            this.rdoPrintRangePages.Click += new System.EventHandler(this.rdoPrintRangePages_Click);
            // 
            // lblPrintRangePagesFrom
            // 
            this.lblPrintRangePagesFrom.AutoSize = true;
            this.lblPrintRangePagesFrom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPrintRangePagesFrom.Location = new System.Drawing.Point(74, 23);
            this.lblPrintRangePagesFrom.Margin = new System.Windows.Forms.Padding(0);
            this.lblPrintRangePagesFrom.Name = "lblPrintRangePagesFrom";
            this.lblPrintRangePagesFrom.Size = new System.Drawing.Size(30, 26);
            this.lblPrintRangePagesFrom.TabIndex = 3;
            this.lblPrintRangePagesFrom.Text = "from:";
            this.lblPrintRangePagesFrom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPrintRangePagesTo
            // 
            this.lblPrintRangePagesTo.AutoSize = true;
            this.lblPrintRangePagesTo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPrintRangePagesTo.Location = new System.Drawing.Point(150, 23);
            this.lblPrintRangePagesTo.Margin = new System.Windows.Forms.Padding(0);
            this.lblPrintRangePagesTo.Name = "lblPrintRangePagesTo";
            this.lblPrintRangePagesTo.Size = new System.Drawing.Size(19, 26);
            this.lblPrintRangePagesTo.TabIndex = 4;
            this.lblPrintRangePagesTo.Text = "to:";
            this.lblPrintRangePagesTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPrintRangePagesFrom
            // 
            this.txtPrintRangePagesFrom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPrintRangePagesFrom.Location = new System.Drawing.Point(107, 26);
            this.txtPrintRangePagesFrom.MaxLength = 6;
            this.txtPrintRangePagesFrom.Name = "txtPrintRangePagesFrom";
            this.txtPrintRangePagesFrom.Size = new System.Drawing.Size(30, 20);
            this.txtPrintRangePagesFrom.TabIndex = 5;
            this.txtPrintRangePagesFrom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPrintRangePagesFrom_KeyDown);
            this.txtPrintRangePagesFrom.Validated += new System.EventHandler(this.txtPrintRangePagesFrom_Validated);
            // 
            // txtPrintRangePagesTo
            // 
            this.txtPrintRangePagesTo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPrintRangePagesTo.Location = new System.Drawing.Point(172, 26);
            this.txtPrintRangePagesTo.MaxLength = 6;
            this.txtPrintRangePagesTo.Name = "txtPrintRangePagesTo";
            this.txtPrintRangePagesTo.Size = new System.Drawing.Size(30, 20);
            this.txtPrintRangePagesTo.TabIndex = 6;
            this.txtPrintRangePagesTo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPrintRangePagesTo_KeyDown);
            this.txtPrintRangePagesTo.Validated += new System.EventHandler(this.txtPrintRangePagesTo_Validated);
            // 
            // grpCopies
            // 
            this.grpCopies.AutoSize = false;
            this.grpCopies.Controls.Add(this.tableLayoutPanel3);
            this.grpCopies.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpCopies.Location = new System.Drawing.Point(341, 123);
            this.grpCopies.Name = "grpCopies";
            this.grpCopies.Padding = new System.Windows.Forms.Padding(5);
            this.grpCopies.Size = new System.Drawing.Size(123, 49);
            this.grpCopies.TabIndex = 2;
            this.grpCopies.TabStop = false;
            this.grpCopies.Text = "Copies";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.lblCopies, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.nupdnCopies, 1, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(5, 18);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(113, 26);
            this.tableLayoutPanel3.TabIndex = 2;
            // 
            // lblCopies
            // 
            this.lblCopies.AutoSize = true;
            this.lblCopies.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCopies.Location = new System.Drawing.Point(3, 0);
            this.lblCopies.Name = "lblCopies";
            this.lblCopies.Size = new System.Drawing.Size(42, 26);
            this.lblCopies.TabIndex = 0;
            this.lblCopies.Text = "Copies:";
            this.lblCopies.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nupdnCopies
            // 
            this.nupdnCopies.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nupdnCopies.Location = new System.Drawing.Point(51, 3);
            this.nupdnCopies.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.nupdnCopies.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nupdnCopies.Name = "nupdnCopies";
            this.nupdnCopies.Size = new System.Drawing.Size(48, 20);
            this.nupdnCopies.TabIndex = 1;
            this.nupdnCopies.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nupdnCopies.ValueChanged += new System.EventHandler(this.nupdnCopies_ValueChanged);
            this.nupdnCopies.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nupdnCopies_KeyDown);
            // 
            // grpOptions
            // 
            this.grpOptions.AutoSize = false;
            this.tableLayoutPanel5.SetColumnSpan(this.grpOptions, 3);
            this.grpOptions.Controls.Add(this.tlpOptions);
            this.grpOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpOptions.Location = new System.Drawing.Point(3, 230);
            this.grpOptions.Name = "grpOptions";
            this.grpOptions.Padding = new System.Windows.Forms.Padding(5);
            this.grpOptions.Size = new System.Drawing.Size(461, 161);
            this.grpOptions.TabIndex = 3;
            this.grpOptions.TabStop = false;
            this.grpOptions.Text = "Options:";
            // 
            // tlpOptions
            // 
            this.tlpOptions.AutoSize = true;
            this.tlpOptions.ColumnCount = 6;
            this.tlpOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpOptions.Controls.Add(this.chkOption0, 0, 0);
            this.tlpOptions.Controls.Add(this.chkOption2, 4, 0);
            this.tlpOptions.Controls.Add(this.chkOption1, 2, 0);
            this.tlpOptions.Controls.Add(this.chkOption15, 0, 5);
            this.tlpOptions.Controls.Add(this.chkOption14, 4, 4);
            this.tlpOptions.Controls.Add(this.chkOption13, 2, 4);
            this.tlpOptions.Controls.Add(this.chkOption12, 0, 4);
            this.tlpOptions.Controls.Add(this.chkOption11, 4, 3);
            this.tlpOptions.Controls.Add(this.chkOption10, 2, 3);
            this.tlpOptions.Controls.Add(this.chkOption9, 0, 3);
            this.tlpOptions.Controls.Add(this.chkOption8, 4, 2);
            this.tlpOptions.Controls.Add(this.chkOption7, 2, 2);
            this.tlpOptions.Controls.Add(this.chkOption6, 0, 2);
            this.tlpOptions.Controls.Add(this.chkOption5, 4, 1);
            this.tlpOptions.Controls.Add(this.chkOption4, 2, 1);
            this.tlpOptions.Controls.Add(this.chkOption3, 0, 1);
            this.tlpOptions.Controls.Add(this.chkOption16, 2, 5);
            this.tlpOptions.Controls.Add(this.chkOption17, 4, 5);
            this.tlpOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpOptions.Location = new System.Drawing.Point(5, 18);
            this.tlpOptions.Name = "tlpOptions";
            this.tlpOptions.RowCount = 7;
            this.tlpOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpOptions.Size = new System.Drawing.Size(451, 138);
            this.tlpOptions.TabIndex = 6;
            // 
            // chkOption0
            // 
            this.chkOption0.AutoSize = true;
            this.chkOption0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkOption0.Location = new System.Drawing.Point(3, 3);
            this.chkOption0.Name = "chkOption0";
            this.chkOption0.Size = new System.Drawing.Size(67, 17);
            this.chkOption0.TabIndex = 0;
            this.chkOption0.Text = "option0";
            this.chkOption0.UseVisualStyleBackColor = true;
            this.chkOption0.CheckedChanged += new System.EventHandler(this.optionCheckBox_CheckedChanged);
            // 
            // chkOption2
            // 
            this.chkOption2.AutoSize = true;
            this.chkOption2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkOption2.Location = new System.Drawing.Point(179, 3);
            this.chkOption2.Name = "chkOption2";
            this.chkOption2.Size = new System.Drawing.Size(67, 17);
            this.chkOption2.TabIndex = 2;
            this.chkOption2.Text = "option2";
            this.chkOption2.UseVisualStyleBackColor = true;
            this.chkOption2.CheckedChanged += new System.EventHandler(this.optionCheckBox_CheckedChanged);
            // 
            // chkOption1
            // 
            this.chkOption1.AutoSize = true;
            this.chkOption1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkOption1.Location = new System.Drawing.Point(91, 3);
            this.chkOption1.Name = "chkOption1";
            this.chkOption1.Size = new System.Drawing.Size(67, 17);
            this.chkOption1.TabIndex = 1;
            this.chkOption1.Text = "option1";
            this.chkOption1.UseVisualStyleBackColor = true;
            this.chkOption1.CheckedChanged += new System.EventHandler(this.optionCheckBox_CheckedChanged);
            // 
            // chkOption15
            // 
            this.chkOption15.AutoSize = true;
            this.chkOption15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkOption15.Location = new System.Drawing.Point(3, 118);
            this.chkOption15.Name = "chkOption15";
            this.chkOption15.Size = new System.Drawing.Size(67, 17);
            this.chkOption15.TabIndex = 15;
            this.chkOption15.Text = "option15";
            this.chkOption15.UseVisualStyleBackColor = true;
            this.chkOption15.CheckedChanged += new System.EventHandler(this.optionCheckBox_CheckedChanged);
            // 
            // chkOption14
            // 
            this.chkOption14.AutoSize = true;
            this.chkOption14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkOption14.Location = new System.Drawing.Point(179, 95);
            this.chkOption14.Name = "chkOption14";
            this.chkOption14.Size = new System.Drawing.Size(67, 17);
            this.chkOption14.TabIndex = 14;
            this.chkOption14.Text = "option14";
            this.chkOption14.UseVisualStyleBackColor = true;
            this.chkOption14.CheckedChanged += new System.EventHandler(this.optionCheckBox_CheckedChanged);
            // 
            // chkOption13
            // 
            this.chkOption13.AutoSize = true;
            this.chkOption13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkOption13.Location = new System.Drawing.Point(91, 95);
            this.chkOption13.Name = "chkOption13";
            this.chkOption13.Size = new System.Drawing.Size(67, 17);
            this.chkOption13.TabIndex = 13;
            this.chkOption13.Text = "option13";
            this.chkOption13.UseVisualStyleBackColor = true;
            this.chkOption13.CheckedChanged += new System.EventHandler(this.optionCheckBox_CheckedChanged);
            // 
            // chkOption12
            // 
            this.chkOption12.AutoSize = true;
            this.chkOption12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkOption12.Location = new System.Drawing.Point(3, 95);
            this.chkOption12.Name = "chkOption12";
            this.chkOption12.Size = new System.Drawing.Size(67, 17);
            this.chkOption12.TabIndex = 12;
            this.chkOption12.Text = "option12";
            this.chkOption12.UseVisualStyleBackColor = true;
            this.chkOption12.CheckedChanged += new System.EventHandler(this.optionCheckBox_CheckedChanged);
            // 
            // chkOption11
            // 
            this.chkOption11.AutoSize = true;
            this.chkOption11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkOption11.Location = new System.Drawing.Point(179, 72);
            this.chkOption11.Name = "chkOption11";
            this.chkOption11.Size = new System.Drawing.Size(67, 17);
            this.chkOption11.TabIndex = 11;
            this.chkOption11.Text = "option11";
            this.chkOption11.UseVisualStyleBackColor = true;
            this.chkOption11.CheckedChanged += new System.EventHandler(this.optionCheckBox_CheckedChanged);
            // 
            // chkOption10
            // 
            this.chkOption10.AutoSize = true;
            this.chkOption10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkOption10.Location = new System.Drawing.Point(91, 72);
            this.chkOption10.Name = "chkOption10";
            this.chkOption10.Size = new System.Drawing.Size(67, 17);
            this.chkOption10.TabIndex = 10;
            this.chkOption10.Text = "option10";
            this.chkOption10.UseVisualStyleBackColor = true;
            this.chkOption10.CheckedChanged += new System.EventHandler(this.optionCheckBox_CheckedChanged);
            // 
            // chkOption9
            // 
            this.chkOption9.AutoSize = true;
            this.chkOption9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkOption9.Location = new System.Drawing.Point(3, 72);
            this.chkOption9.Name = "chkOption9";
            this.chkOption9.Size = new System.Drawing.Size(67, 17);
            this.chkOption9.TabIndex = 9;
            this.chkOption9.Text = "option9";
            this.chkOption9.UseVisualStyleBackColor = true;
            this.chkOption9.CheckedChanged += new System.EventHandler(this.optionCheckBox_CheckedChanged);
            // 
            // chkOption8
            // 
            this.chkOption8.AutoSize = true;
            this.chkOption8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkOption8.Location = new System.Drawing.Point(179, 49);
            this.chkOption8.Name = "chkOption8";
            this.chkOption8.Size = new System.Drawing.Size(67, 17);
            this.chkOption8.TabIndex = 8;
            this.chkOption8.Text = "option8";
            this.chkOption8.UseVisualStyleBackColor = true;
            this.chkOption8.CheckedChanged += new System.EventHandler(this.optionCheckBox_CheckedChanged);
            // 
            // chkOption7
            // 
            this.chkOption7.AutoSize = true;
            this.chkOption7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkOption7.Location = new System.Drawing.Point(91, 49);
            this.chkOption7.Name = "chkOption7";
            this.chkOption7.Size = new System.Drawing.Size(67, 17);
            this.chkOption7.TabIndex = 7;
            this.chkOption7.Text = "option7";
            this.chkOption7.UseVisualStyleBackColor = true;
            this.chkOption7.CheckedChanged += new System.EventHandler(this.optionCheckBox_CheckedChanged);
            // 
            // chkOption6
            // 
            this.chkOption6.AutoSize = true;
            this.chkOption6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkOption6.Location = new System.Drawing.Point(3, 49);
            this.chkOption6.Name = "chkOption6";
            this.chkOption6.Size = new System.Drawing.Size(67, 17);
            this.chkOption6.TabIndex = 6;
            this.chkOption6.Text = "option6";
            this.chkOption6.UseVisualStyleBackColor = true;
            this.chkOption6.CheckedChanged += new System.EventHandler(this.optionCheckBox_CheckedChanged);
            // 
            // chkOption5
            // 
            this.chkOption5.AutoSize = true;
            this.chkOption5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkOption5.Location = new System.Drawing.Point(179, 26);
            this.chkOption5.Name = "chkOption5";
            this.chkOption5.Size = new System.Drawing.Size(67, 17);
            this.chkOption5.TabIndex = 5;
            this.chkOption5.Text = "option5";
            this.chkOption5.UseVisualStyleBackColor = true;
            this.chkOption5.CheckedChanged += new System.EventHandler(this.optionCheckBox_CheckedChanged);
            // 
            // chkOption4
            // 
            this.chkOption4.AutoSize = true;
            this.chkOption4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkOption4.Location = new System.Drawing.Point(91, 26);
            this.chkOption4.Name = "chkOption4";
            this.chkOption4.Size = new System.Drawing.Size(67, 17);
            this.chkOption4.TabIndex = 4;
            this.chkOption4.Text = "option4";
            this.chkOption4.UseVisualStyleBackColor = true;
            this.chkOption4.CheckedChanged += new System.EventHandler(this.optionCheckBox_CheckedChanged);
            // 
            // chkOption3
            // 
            this.chkOption3.AutoSize = true;
            this.chkOption3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkOption3.Location = new System.Drawing.Point(3, 26);
            this.chkOption3.Name = "chkOption3";
            this.chkOption3.Size = new System.Drawing.Size(67, 17);
            this.chkOption3.TabIndex = 3;
            this.chkOption3.Text = "option3";
            this.chkOption3.UseVisualStyleBackColor = true;
            this.chkOption3.CheckedChanged += new System.EventHandler(this.optionCheckBox_CheckedChanged);
            // 
            // chkOption16
            // 
            this.chkOption16.AutoSize = true;
            this.chkOption16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkOption16.Location = new System.Drawing.Point(91, 118);
            this.chkOption16.Name = "chkOption16";
            this.chkOption16.Size = new System.Drawing.Size(67, 17);
            this.chkOption16.TabIndex = 16;
            this.chkOption16.Text = "option16";
            this.chkOption16.UseVisualStyleBackColor = true;
            this.chkOption16.CheckedChanged += new System.EventHandler(this.optionCheckBox_CheckedChanged);
            // 
            // chkOption17
            // 
            this.chkOption17.AutoSize = true;
            this.chkOption17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkOption17.Location = new System.Drawing.Point(179, 118);
            this.chkOption17.Name = "chkOption17";
            this.chkOption17.Size = new System.Drawing.Size(67, 17);
            this.chkOption17.TabIndex = 17;
            this.chkOption17.Text = "option17";
            this.chkOption17.UseVisualStyleBackColor = true;
            this.chkOption17.CheckedChanged += new System.EventHandler(this.optionCheckBox_CheckedChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.Location = new System.Drawing.Point(407, 414);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 26);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOK.Location = new System.Drawing.Point(326, 414);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 26);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // grpOrientation
            // 
            this.grpOrientation.AutoSize = false;
            this.grpOrientation.Controls.Add(this.tableLayoutPanel4);
            this.grpOrientation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpOrientation.Location = new System.Drawing.Point(341, 178);
            this.grpOrientation.Name = "grpOrientation";
            this.grpOrientation.Padding = new System.Windows.Forms.Padding(5);
            this.grpOrientation.Size = new System.Drawing.Size(123, 46);
            this.grpOrientation.TabIndex = 6;
            this.grpOrientation.TabStop = false;
            this.grpOrientation.Text = "Orientation";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.AutoSize = true;
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.chkbxLandscape, 0, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(5, 18);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(113, 23);
            this.tableLayoutPanel4.TabIndex = 1;
            // 
            // chkbxLandscape
            // 
            this.chkbxLandscape.AutoSize = true;
            this.chkbxLandscape.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkbxLandscape.Location = new System.Drawing.Point(3, 3);
            this.chkbxLandscape.Name = "chkbxLandscape";
            this.chkbxLandscape.Size = new System.Drawing.Size(79, 17);
            this.chkbxLandscape.TabIndex = 0;
            this.chkbxLandscape.Text = "Landscape";
            this.chkbxLandscape.UseVisualStyleBackColor = true;
            this.chkbxLandscape.Click += new System.EventHandler(this.chkbxLandscape_Click);
            // 
            // grpOutput
            // 
            this.grpOutput.AutoSize = false;
            this.grpOutput.Controls.Add(this.tableLayoutPanel2);
            this.grpOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpOutput.Location = new System.Drawing.Point(224, 123);
            this.grpOutput.Name = "grpOutput";
            this.grpOutput.Padding = new System.Windows.Forms.Padding(5);
            this.tableLayoutPanel5.SetRowSpan(this.grpOutput, 2);
            this.grpOutput.Size = new System.Drawing.Size(111, 101);
            this.grpOutput.TabIndex = 15;
            this.grpOutput.TabStop = false;
            this.grpOutput.Text = "Output Options";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.chkbxSaveToPDF, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.chkbxSaveToImage, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.chkbxEmailPDF, 1, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(5, 18);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(101, 78);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // chkbxEmailPDF
            // 
            this.chkbxEmailPDF.AutoSize = true;
            this.chkbxEmailPDF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkbxEmailPDF.Location = new System.Drawing.Point(23, 26);
            this.chkbxEmailPDF.Name = "chkbxEmailPDF";
            this.chkbxEmailPDF.Size = new System.Drawing.Size(75, 17);
            this.chkbxEmailPDF.TabIndex = 13;
            this.chkbxEmailPDF.Text = "Email PDF";
            this.chkbxEmailPDF.UseVisualStyleBackColor = true;
            this.chkbxEmailPDF.Click += new System.EventHandler(this.chkbxEmailPDF_Click);
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 4;
            this.tableLayoutPanel6.SetColumnSpan(this.tableLayoutPanel5, 3);
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel5.Controls.Add(this.grpPrinter, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.grpOrientation, 2, 3);
            this.tableLayoutPanel5.Controls.Add(this.grpOutput, 1, 2);
            this.tableLayoutPanel5.Controls.Add(this.grpOptions, 0, 4);
            this.tableLayoutPanel5.Controls.Add(this.grpPrintRange, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.grpCopies, 2, 2);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(10, 0);
            this.tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 6;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(475, 401);
            this.tableLayoutPanel5.TabIndex = 16;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 5;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel6.Controls.Add(this.btnCancel, 3, 2);
            this.tableLayoutPanel6.Controls.Add(this.tableLayoutPanel5, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.btnOK, 2, 2);
            this.tableLayoutPanel6.Controls.Add(this.btnPreview, 1, 2);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 4;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(495, 453);
            this.tableLayoutPanel6.TabIndex = 17;
            // 
            // btnPreview
            // 
            this.btnPreview.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnPreview.Location = new System.Drawing.Point(13, 414);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(75, 26);
            this.btnPreview.TabIndex = 17;
            this.btnPreview.Text = "Preview";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // frmPrintDialog
            // 
            this.AcceptButton = this.btnOK;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(495, 453);
            this.Controls.Add(this.tableLayoutPanel6);
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(503, 484);
            this.Name = "frmPrintDialog";
            this.Text = "Print";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPrintDialog_FormClosing);
            this.Load += new System.EventHandler(this.frmPrintDialog_Load);
            this.Shown += new System.EventHandler(this.frmPrintDialog_Shown);
            this.grpPrinter.ResumeLayout(false);
            this.grpPrinter.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCollate)).EndInit();
            this.grpPrintRange.ResumeLayout(false);
            this.grpPrintRange.PerformLayout();
            this.tlpPrintRange.ResumeLayout(false);
            this.tlpPrintRange.PerformLayout();
            this.grpCopies.ResumeLayout(false);
            this.grpCopies.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnCopies)).EndInit();
            this.grpOptions.ResumeLayout(false);
            this.grpOptions.PerformLayout();
            this.tlpOptions.ResumeLayout(false);
            this.tlpOptions.PerformLayout();
            this.grpOrientation.ResumeLayout(false);
            this.grpOrientation.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.grpOutput.ResumeLayout(false);
            this.grpOutput.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grpPrinter;
        private System.Windows.Forms.Button btnProperties;
        private System.Windows.Forms.Label lblPrinterComment_Text;
        private System.Windows.Forms.Label lblPrinterWhere_Text;
        private System.Windows.Forms.Label lblPrinterType_Text;
        private System.Windows.Forms.Label lblPrinterStatus_Text;
        private System.Windows.Forms.ComboBox cmbPrinter;
        private System.Windows.Forms.Label lblPrinterComment;
        private System.Windows.Forms.Label lblPrinterWhere;
        private System.Windows.Forms.Label lblPrinterType;
        private System.Windows.Forms.Label lblPrinterStatus;
        private System.Windows.Forms.Label lblPrinterName;
        private System.Windows.Forms.GroupBox grpPrintRange;
        private System.Windows.Forms.TableLayoutPanel tlpPrintRange;
        private System.Windows.Forms.RadioButton rdoPrintRangeAll;
        private System.Windows.Forms.RadioButton rdoPrintRangePages;
        private System.Windows.Forms.Label lblPrintRangePagesFrom;
        private System.Windows.Forms.Label lblPrintRangePagesTo;
        private System.Windows.Forms.TextBox txtPrintRangePagesFrom;
        private System.Windows.Forms.TextBox txtPrintRangePagesTo;
        private System.Windows.Forms.GroupBox grpCopies;
        private System.Windows.Forms.Label lblCopies;
        private System.Windows.Forms.NumericUpDown nupdnCopies;
        private System.Windows.Forms.GroupBox grpOptions;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.CheckBox chkOption0;
        private System.Windows.Forms.CheckBox chkOption1;
        private System.Windows.Forms.TableLayoutPanel tlpOptions;
        private System.Windows.Forms.CheckBox chkOption5;
        private System.Windows.Forms.CheckBox chkOption4;
        private System.Windows.Forms.CheckBox chkOption2;
        private System.Windows.Forms.CheckBox chkOption3;
        private System.Windows.Forms.GroupBox grpOrientation;
        private System.Windows.Forms.CheckBox chkbxLandscape;
        private System.Windows.Forms.CheckBox chkbxSaveToImage;
        private System.Windows.Forms.CheckBox chkbxSaveToPDF;
        private System.Windows.Forms.CheckBox chkOption6;
        private System.Windows.Forms.CheckBox chkOption7;
        private System.Windows.Forms.CheckBox chkOption8;
        private System.Windows.Forms.CheckBox chkOption9;
        private System.Windows.Forms.CheckBox chkOption10;
        private System.Windows.Forms.CheckBox chkOption11;
        private System.Windows.Forms.PictureBox pbCollate;
        private System.Windows.Forms.CheckBox chkbxCollate;
        private System.Windows.Forms.CheckBox chkOption12;
        private System.Windows.Forms.CheckBox chkOption13;
        private System.Windows.Forms.CheckBox chkOption14;
        private System.Windows.Forms.CheckBox chkOption15;
        private System.Windows.Forms.CheckBox chkOption16;
        private System.Windows.Forms.CheckBox chkOption17;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox grpOutput;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.CheckBox chkbxEmailPDF;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Button btnPreview;
    }
}
