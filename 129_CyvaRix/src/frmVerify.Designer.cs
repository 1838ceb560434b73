namespace CyvaRix
{
    partial class frmVerify
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.statusBar_Main = new ZendeLia.ZendeLiaToolStrip();
            this.movableTableLayout1 = new ZendeLia.MovableTableLayout();
            this.atbWeek5Date = new ZendeLia.ZendeLiaTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblRawSample = new System.Windows.Forms.Label();
            this.lblRawDate = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtWeek4Result = new System.Windows.Forms.TextBox();
            this.txtWeek3Result = new System.Windows.Forms.TextBox();
            this.txtWeek4Standard = new System.Windows.Forms.TextBox();
            this.txtWeek2Result = new System.Windows.Forms.TextBox();
            this.txtWeek3Standard = new System.Windows.Forms.TextBox();
            this.txtWeek2Standard = new System.Windows.Forms.TextBox();
            this.txtWeek1Result = new System.Windows.Forms.TextBox();
            this.txtWeek1Standard = new System.Windows.Forms.TextBox();
            this.lblWeeklyInstrument = new System.Windows.Forms.Label();
            this.lblCalibrationResult = new System.Windows.Forms.Label();
            this.lblCalibrationStandard = new System.Windows.Forms.Label();
            this.lblCalibrationDate = new System.Windows.Forms.Label();
            this.atbWeek1Date = new ZendeLia.ZendeLiaTextBox();
            this.atbRawDate = new ZendeLia.ZendeLiaTextBox();
            this.txtRawSample = new System.Windows.Forms.TextBox();
            this.atbWeek2Date = new ZendeLia.ZendeLiaTextBox();
            this.atbWeek3Date = new ZendeLia.ZendeLiaTextBox();
            this.atbWeek4Date = new ZendeLia.ZendeLiaTextBox();
            this.txtSplitSample = new System.Windows.Forms.TextBox();
            this.atbSplitDate = new ZendeLia.ZendeLiaTextBox();
            this.lblSplitDate = new System.Windows.Forms.Label();
            this.lblSplitSample = new System.Windows.Forms.Label();
            this.txtWeek5Standard = new System.Windows.Forms.TextBox();
            this.txtWeek5Result = new System.Windows.Forms.TextBox();
            this.movableTableLayout1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusBar_Main
            // 
            this.statusBar_Main.ZendeLia_IsStatus = true;
            this.statusBar_Main.ZendeLia_StatusText = "Edit Samples and Calibration Data";
            this.statusBar_Main.BackColor = System.Drawing.SystemColors.Info;
            this.statusBar_Main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.statusBar_Main.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.statusBar_Main.Location = new System.Drawing.Point(0, 0);
            this.statusBar_Main.Name = "statusBar_Main";
            this.statusBar_Main.Padding = new System.Windows.Forms.Padding(7);
            this.statusBar_Main.Size = new System.Drawing.Size(472, 30);
            this.statusBar_Main.Stretch = true;
            this.statusBar_Main.TabIndex = 0;
            // 
            // movableTableLayout1
            // 
            this.movableTableLayout1.AutoScroll = true;
            this.movableTableLayout1.AutoScrollMinSize = new System.Drawing.Size(460, 295);
            this.movableTableLayout1.ColumnCount = 6;
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout1.Controls.Add(this.atbWeek5Date, 2, 15);
            this.movableTableLayout1.Controls.Add(this.label3, 1, 5);
            this.movableTableLayout1.Controls.Add(this.lblRawSample, 3, 2);
            this.movableTableLayout1.Controls.Add(this.lblRawDate, 2, 2);
            this.movableTableLayout1.Controls.Add(this.label1, 1, 1);
            this.movableTableLayout1.Controls.Add(this.txtWeek4Result, 4, 14);
            this.movableTableLayout1.Controls.Add(this.txtWeek3Result, 4, 13);
            this.movableTableLayout1.Controls.Add(this.txtWeek4Standard, 3, 14);
            this.movableTableLayout1.Controls.Add(this.txtWeek2Result, 4, 12);
            this.movableTableLayout1.Controls.Add(this.txtWeek3Standard, 3, 13);
            this.movableTableLayout1.Controls.Add(this.txtWeek2Standard, 3, 12);
            this.movableTableLayout1.Controls.Add(this.txtWeek1Result, 4, 11);
            this.movableTableLayout1.Controls.Add(this.txtWeek1Standard, 3, 11);
            this.movableTableLayout1.Controls.Add(this.lblWeeklyInstrument, 1, 9);
            this.movableTableLayout1.Controls.Add(this.lblCalibrationResult, 4, 10);
            this.movableTableLayout1.Controls.Add(this.lblCalibrationStandard, 3, 10);
            this.movableTableLayout1.Controls.Add(this.lblCalibrationDate, 2, 10);
            this.movableTableLayout1.Controls.Add(this.atbWeek1Date, 2, 11);
            this.movableTableLayout1.Controls.Add(this.atbRawDate, 2, 3);
            this.movableTableLayout1.Controls.Add(this.txtRawSample, 3, 3);
            this.movableTableLayout1.Controls.Add(this.atbWeek2Date, 2, 12);
            this.movableTableLayout1.Controls.Add(this.atbWeek3Date, 2, 13);
            this.movableTableLayout1.Controls.Add(this.atbWeek4Date, 2, 14);
            this.movableTableLayout1.Controls.Add(this.txtSplitSample, 3, 7);
            this.movableTableLayout1.Controls.Add(this.atbSplitDate, 2, 7);
            this.movableTableLayout1.Controls.Add(this.lblSplitDate, 2, 6);
            this.movableTableLayout1.Controls.Add(this.lblSplitSample, 3, 6);
            this.movableTableLayout1.Controls.Add(this.txtWeek5Standard, 3, 15);
            this.movableTableLayout1.Controls.Add(this.txtWeek5Result, 4, 15);
            this.movableTableLayout1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableTableLayout1.Location = new System.Drawing.Point(0, 30);
            this.movableTableLayout1.Name = "movableTableLayout1";
            this.movableTableLayout1.RowCount = 18;
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 9F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.Size = new System.Drawing.Size(472, 321);
            this.movableTableLayout1.TabIndex = 1;
            // 
            // atbWeek5Date
            // 
            this.atbWeek5Date.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbWeek5Date.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbWeek5Date.Location = new System.Drawing.Point(28, 274);
            this.atbWeek5Date.Name = "atbWeek5Date";
            this.atbWeek5Date.Size = new System.Drawing.Size(134, 20);
            this.atbWeek5Date.TabIndex = 26;
            this.atbWeek5Date.OnButtonClick += new System.EventHandler(this.atb_OnButtonClick);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.movableTableLayout1.SetColumnSpan(this.label3, 3);
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(13, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(289, 20);
            this.label3.TabIndex = 5;
            this.label3.Text = "Split Sample:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRawSample
            // 
            this.lblRawSample.AutoSize = true;
            this.lblRawSample.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRawSample.Location = new System.Drawing.Point(168, 22);
            this.lblRawSample.Name = "lblRawSample";
            this.lblRawSample.Size = new System.Drawing.Size(134, 13);
            this.lblRawSample.TabIndex = 2;
            this.lblRawSample.Text = "Lab Result";
            this.lblRawSample.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRawDate
            // 
            this.lblRawDate.AutoSize = true;
            this.lblRawDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRawDate.Location = new System.Drawing.Point(28, 22);
            this.lblRawDate.Name = "lblRawDate";
            this.lblRawDate.Size = new System.Drawing.Size(134, 13);
            this.lblRawDate.TabIndex = 1;
            this.lblRawDate.Text = "Date of Last Sample";
            this.lblRawDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.movableTableLayout1.SetColumnSpan(this.label1, 3);
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(13, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(289, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Raw Water:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtWeek4Result
            // 
            this.txtWeek4Result.AcceptsReturn = true;
            this.txtWeek4Result.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtWeek4Result.Location = new System.Drawing.Point(308, 248);
            this.txtWeek4Result.Name = "txtWeek4Result";
            this.txtWeek4Result.Size = new System.Drawing.Size(134, 20);
            this.txtWeek4Result.TabIndex = 25;
            // 
            // txtWeek3Result
            // 
            this.txtWeek3Result.AcceptsReturn = true;
            this.txtWeek3Result.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtWeek3Result.Location = new System.Drawing.Point(308, 222);
            this.txtWeek3Result.Name = "txtWeek3Result";
            this.txtWeek3Result.Size = new System.Drawing.Size(134, 20);
            this.txtWeek3Result.TabIndex = 22;
            // 
            // txtWeek4Standard
            // 
            this.txtWeek4Standard.AcceptsReturn = true;
            this.txtWeek4Standard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtWeek4Standard.Location = new System.Drawing.Point(168, 248);
            this.txtWeek4Standard.Name = "txtWeek4Standard";
            this.txtWeek4Standard.Size = new System.Drawing.Size(134, 20);
            this.txtWeek4Standard.TabIndex = 24;
            // 
            // txtWeek2Result
            // 
            this.txtWeek2Result.AcceptsReturn = true;
            this.txtWeek2Result.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtWeek2Result.Location = new System.Drawing.Point(308, 196);
            this.txtWeek2Result.Name = "txtWeek2Result";
            this.txtWeek2Result.Size = new System.Drawing.Size(134, 20);
            this.txtWeek2Result.TabIndex = 19;
            // 
            // txtWeek3Standard
            // 
            this.txtWeek3Standard.AcceptsReturn = true;
            this.txtWeek3Standard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtWeek3Standard.Location = new System.Drawing.Point(168, 222);
            this.txtWeek3Standard.Name = "txtWeek3Standard";
            this.txtWeek3Standard.Size = new System.Drawing.Size(134, 20);
            this.txtWeek3Standard.TabIndex = 21;
            // 
            // txtWeek2Standard
            // 
            this.txtWeek2Standard.AcceptsReturn = true;
            this.txtWeek2Standard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtWeek2Standard.Location = new System.Drawing.Point(168, 196);
            this.txtWeek2Standard.Name = "txtWeek2Standard";
            this.txtWeek2Standard.Size = new System.Drawing.Size(134, 20);
            this.txtWeek2Standard.TabIndex = 18;
            // 
            // txtWeek1Result
            // 
            this.txtWeek1Result.AcceptsReturn = true;
            this.txtWeek1Result.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtWeek1Result.Location = new System.Drawing.Point(308, 170);
            this.txtWeek1Result.Name = "txtWeek1Result";
            this.txtWeek1Result.Size = new System.Drawing.Size(134, 20);
            this.txtWeek1Result.TabIndex = 16;
            // 
            // txtWeek1Standard
            // 
            this.txtWeek1Standard.AcceptsReturn = true;
            this.txtWeek1Standard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtWeek1Standard.Location = new System.Drawing.Point(168, 170);
            this.txtWeek1Standard.Name = "txtWeek1Standard";
            this.txtWeek1Standard.Size = new System.Drawing.Size(134, 20);
            this.txtWeek1Standard.TabIndex = 15;
            // 
            // lblWeeklyInstrument
            // 
            this.lblWeeklyInstrument.AutoSize = true;
            this.movableTableLayout1.SetColumnSpan(this.lblWeeklyInstrument, 3);
            this.lblWeeklyInstrument.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWeeklyInstrument.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWeeklyInstrument.Location = new System.Drawing.Point(13, 141);
            this.lblWeeklyInstrument.Name = "lblWeeklyInstrument";
            this.lblWeeklyInstrument.Size = new System.Drawing.Size(289, 13);
            this.lblWeeklyInstrument.TabIndex = 10;
            this.lblWeeklyInstrument.Text = "Weekly Instrument Calibration:";
            this.lblWeeklyInstrument.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCalibrationResult
            // 
            this.lblCalibrationResult.AutoSize = true;
            this.lblCalibrationResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCalibrationResult.Location = new System.Drawing.Point(308, 154);
            this.lblCalibrationResult.Name = "lblCalibrationResult";
            this.lblCalibrationResult.Size = new System.Drawing.Size(134, 13);
            this.lblCalibrationResult.TabIndex = 13;
            this.lblCalibrationResult.Text = "Result mg/L";
            this.lblCalibrationResult.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCalibrationStandard
            // 
            this.lblCalibrationStandard.AutoSize = true;
            this.lblCalibrationStandard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCalibrationStandard.Location = new System.Drawing.Point(168, 154);
            this.lblCalibrationStandard.Name = "lblCalibrationStandard";
            this.lblCalibrationStandard.Size = new System.Drawing.Size(134, 13);
            this.lblCalibrationStandard.TabIndex = 12;
            this.lblCalibrationStandard.Text = "Standard mg/L";
            this.lblCalibrationStandard.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCalibrationDate
            // 
            this.lblCalibrationDate.AutoSize = true;
            this.lblCalibrationDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCalibrationDate.Location = new System.Drawing.Point(28, 154);
            this.lblCalibrationDate.Name = "lblCalibrationDate";
            this.lblCalibrationDate.Size = new System.Drawing.Size(134, 13);
            this.lblCalibrationDate.TabIndex = 11;
            this.lblCalibrationDate.Text = "Date";
            this.lblCalibrationDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // atbWeek1Date
            // 
            this.atbWeek1Date.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbWeek1Date.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbWeek1Date.Location = new System.Drawing.Point(28, 170);
            this.atbWeek1Date.Name = "atbWeek1Date";
            this.atbWeek1Date.Size = new System.Drawing.Size(134, 20);
            this.atbWeek1Date.TabIndex = 14;
            this.atbWeek1Date.OnButtonClick += new System.EventHandler(this.atb_OnButtonClick);
            // 
            // atbRawDate
            // 
            this.atbRawDate.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbRawDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbRawDate.Location = new System.Drawing.Point(28, 38);
            this.atbRawDate.Name = "atbRawDate";
            this.atbRawDate.Size = new System.Drawing.Size(134, 20);
            this.atbRawDate.TabIndex = 3;
            this.atbRawDate.OnButtonClick += new System.EventHandler(this.atb_OnButtonClick);
            // 
            // txtRawSample
            // 
            this.txtRawSample.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRawSample.Location = new System.Drawing.Point(168, 38);
            this.txtRawSample.Name = "txtRawSample";
            this.txtRawSample.Size = new System.Drawing.Size(134, 20);
            this.txtRawSample.TabIndex = 4;
            // 
            // atbWeek2Date
            // 
            this.atbWeek2Date.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbWeek2Date.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbWeek2Date.Location = new System.Drawing.Point(28, 196);
            this.atbWeek2Date.Name = "atbWeek2Date";
            this.atbWeek2Date.Size = new System.Drawing.Size(134, 20);
            this.atbWeek2Date.TabIndex = 17;
            this.atbWeek2Date.OnButtonClick += new System.EventHandler(this.atb_OnButtonClick);
            // 
            // atbWeek3Date
            // 
            this.atbWeek3Date.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbWeek3Date.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbWeek3Date.Location = new System.Drawing.Point(28, 222);
            this.atbWeek3Date.Name = "atbWeek3Date";
            this.atbWeek3Date.Size = new System.Drawing.Size(134, 20);
            this.atbWeek3Date.TabIndex = 20;
            this.atbWeek3Date.OnButtonClick += new System.EventHandler(this.atb_OnButtonClick);
            // 
            // atbWeek4Date
            // 
            this.atbWeek4Date.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbWeek4Date.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbWeek4Date.Location = new System.Drawing.Point(28, 248);
            this.atbWeek4Date.Name = "atbWeek4Date";
            this.atbWeek4Date.Size = new System.Drawing.Size(134, 20);
            this.atbWeek4Date.TabIndex = 23;
            this.atbWeek4Date.OnButtonClick += new System.EventHandler(this.atb_OnButtonClick);
            // 
            // txtSplitSample
            // 
            this.txtSplitSample.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSplitSample.Location = new System.Drawing.Point(168, 114);
            this.txtSplitSample.Name = "txtSplitSample";
            this.txtSplitSample.Size = new System.Drawing.Size(134, 20);
            this.txtSplitSample.TabIndex = 9;
            // 
            // atbSplitDate
            // 
            this.atbSplitDate.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbSplitDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbSplitDate.Location = new System.Drawing.Point(28, 114);
            this.atbSplitDate.Name = "atbSplitDate";
            this.atbSplitDate.Size = new System.Drawing.Size(134, 20);
            this.atbSplitDate.TabIndex = 8;
            this.atbSplitDate.OnButtonClick += new System.EventHandler(this.atb_OnButtonClick);
            // 
            // lblSplitDate
            // 
            this.lblSplitDate.AutoSize = true;
            this.lblSplitDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSplitDate.Location = new System.Drawing.Point(28, 91);
            this.lblSplitDate.Name = "lblSplitDate";
            this.lblSplitDate.Size = new System.Drawing.Size(134, 20);
            this.lblSplitDate.TabIndex = 6;
            this.lblSplitDate.Text = "Date Split Sample Taken";
            this.lblSplitDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSplitSample
            // 
            this.lblSplitSample.AutoSize = true;
            this.lblSplitSample.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSplitSample.Location = new System.Drawing.Point(168, 91);
            this.lblSplitSample.Name = "lblSplitSample";
            this.lblSplitSample.Size = new System.Drawing.Size(134, 20);
            this.lblSplitSample.TabIndex = 7;
            this.lblSplitSample.Text = "Split Sample Result mg/L";
            this.lblSplitSample.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtWeek5Standard
            // 
            this.txtWeek5Standard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtWeek5Standard.Location = new System.Drawing.Point(168, 274);
            this.txtWeek5Standard.Name = "txtWeek5Standard";
            this.txtWeek5Standard.Size = new System.Drawing.Size(134, 20);
            this.txtWeek5Standard.TabIndex = 27;
            // 
            // txtWeek5Result
            // 
            this.txtWeek5Result.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtWeek5Result.Location = new System.Drawing.Point(308, 274);
            this.txtWeek5Result.Name = "txtWeek5Result";
            this.txtWeek5Result.Size = new System.Drawing.Size(134, 20);
            this.txtWeek5Result.TabIndex = 28;
            // 
            // frmVerify
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(472, 351);
            this.Controls.Add(this.movableTableLayout1);
            this.Controls.Add(this.statusBar_Main);
            this.KeyPreview = true;
            this.Name = "frmVerify";
            this.Text = "Verify";
            this.Load += new System.EventHandler(this.frmVerifyComments_Load);
            this.Shown += new System.EventHandler(this.frmVerify_Shown);
            this.movableTableLayout1.ResumeLayout(false);
            this.movableTableLayout1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private ZendeLia.ZendeLiaToolStrip statusBar_Main;
        private ZendeLia.MovableTableLayout movableTableLayout1;
        private System.Windows.Forms.Label lblCalibrationDate;
        private System.Windows.Forms.Label lblCalibrationStandard;
        private System.Windows.Forms.Label lblCalibrationResult;
        private System.Windows.Forms.Label lblWeeklyInstrument;
        private System.Windows.Forms.TextBox txtWeek2Standard;
        private System.Windows.Forms.TextBox txtWeek2Result;
        private System.Windows.Forms.TextBox txtWeek1Standard;
        private System.Windows.Forms.TextBox txtWeek1Result;
        private System.Windows.Forms.TextBox txtWeek3Standard;
        private System.Windows.Forms.TextBox txtWeek3Result;
        private System.Windows.Forms.TextBox txtWeek4Standard;
        private System.Windows.Forms.TextBox txtWeek4Result;
        private System.Windows.Forms.Label lblRawSample;
        private System.Windows.Forms.Label lblRawDate;
        private System.Windows.Forms.Label label1;
        private ZendeLia.ZendeLiaTextBox atbWeek1Date;
        private ZendeLia.ZendeLiaTextBox atbRawDate;
        private System.Windows.Forms.TextBox txtRawSample;
        private ZendeLia.ZendeLiaTextBox atbWeek2Date;
        private ZendeLia.ZendeLiaTextBox atbWeek3Date;
        private ZendeLia.ZendeLiaTextBox atbWeek4Date;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtSplitSample;
        private ZendeLia.ZendeLiaTextBox atbSplitDate;
        private System.Windows.Forms.Label lblSplitDate;
        private System.Windows.Forms.Label lblSplitSample;
        private ZendeLia.ZendeLiaTextBox atbWeek5Date;
        private System.Windows.Forms.TextBox txtWeek5Standard;
        private System.Windows.Forms.TextBox txtWeek5Result;
    }
}
