namespace CyvaRix
{
    partial class frmFLP : global::ZendeLia.baseReportDialog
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblRowText = new System.Windows.Forms.Label();
            this.lblFacLocPar = new System.Windows.Forms.Label();
            this.atbFacLocPar = new global::ZendeLia.ZendeLiaTextBox();
            this.lblMonitoringLocationID = new System.Windows.Forms.Label();
            this.txtMonitoringLocationID = new System.Windows.Forms.TextBox();
            this.lblParameterName = new System.Windows.Forms.Label();
            this.cmbParameterName = new System.Windows.Forms.ComboBox();
            this.lblDataType = new System.Windows.Forms.Label();
            this.cmbDataType = new System.Windows.Forms.ComboBox();
            this.lblMethodDetectionLimit = new System.Windows.Forms.Label();
            this.txtMethodDetectionLimit = new System.Windows.Forms.TextBox();
            this.txtMinimumLevel = new System.Windows.Forms.TextBox();
            this.lblMinimumLevel = new System.Windows.Forms.Label();
            this.txtReportingLimit = new System.Windows.Forms.TextBox();
            this.lblReportingLimit = new System.Windows.Forms.Label();
            this.lblUnits = new System.Windows.Forms.Label();
            this.cmbUnits = new System.Windows.Forms.ComboBox();
            this.lblDecimals = new System.Windows.Forms.Label();
            this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            this.chkUseSamplingEvents = new System.Windows.Forms.CheckBox();
            this.cmbAnalyticalMethod = new System.Windows.Forms.ComboBox();
            this.lblAnalyticalMethod = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
            this.SuspendLayout();
            // 
            // lblRowText
            // 
            this.lblRowText.AutoSize = true;
            this.lblRowText.Location = new System.Drawing.Point(12, 9);
            this.lblRowText.Name = "lblRowText";
            this.lblRowText.Size = new System.Drawing.Size(139, 13);
            this.lblRowText.TabIndex = 0;
            this.lblRowText.Text = "Facility:Location:Parameters";
            // 
            // lblFacLocPar
            // 
            this.lblFacLocPar.AutoSize = true;
            this.lblFacLocPar.Location = new System.Drawing.Point(12, 40);
            this.lblFacLocPar.Name = "lblFacLocPar";
            this.lblFacLocPar.Size = new System.Drawing.Size(137, 13);
            this.lblFacLocPar.TabIndex = 3;
            this.lblFacLocPar.Text = "Facility:Location:Parameter:";
            // 
            // atbFacLocPar
            // 
            this.atbFacLocPar.ZendeLia_Mode = global::ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbFacLocPar.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbFacLocPar.Location = new System.Drawing.Point(27, 56);
            this.atbFacLocPar.Name = "atbFacLocPar";
            this.atbFacLocPar.ReadOnly = true;
            this.atbFacLocPar.Size = new System.Drawing.Size(333, 20);
            this.atbFacLocPar.TabIndex = 16;
            this.atbFacLocPar.OnButtonClick += new System.EventHandler(this.atbFacLocPar_OnButtonClick);
            // 
            // lblMonitoringLocationID
            // 
            this.lblMonitoringLocationID.AutoSize = true;
            this.lblMonitoringLocationID.Location = new System.Drawing.Point(12, 85);
            this.lblMonitoringLocationID.Name = "lblMonitoringLocationID";
            this.lblMonitoringLocationID.Size = new System.Drawing.Size(117, 13);
            this.lblMonitoringLocationID.TabIndex = 17;
            this.lblMonitoringLocationID.Text = "Monitoring Location ID:";
            // 
            // txtMonitoringLocationID
            // 
            this.txtMonitoringLocationID.Location = new System.Drawing.Point(27, 101);
            this.txtMonitoringLocationID.Name = "txtMonitoringLocationID";
            this.txtMonitoringLocationID.Size = new System.Drawing.Size(180, 20);
            this.txtMonitoringLocationID.TabIndex = 18;
            // 
            // lblParameterName
            // 
            this.lblParameterName.AutoSize = true;
            this.lblParameterName.Location = new System.Drawing.Point(12, 129);
            this.lblParameterName.Name = "lblParameterName";
            this.lblParameterName.Size = new System.Drawing.Size(89, 13);
            this.lblParameterName.TabIndex = 19;
            this.lblParameterName.Text = "Parameter Name:";
            // 
            // cmbParameterName
            // 
            this.cmbParameterName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbParameterName.FormattingEnabled = true;
            this.cmbParameterName.Location = new System.Drawing.Point(27, 145);
            this.cmbParameterName.Name = "cmbParameterName";
            this.cmbParameterName.Size = new System.Drawing.Size(333, 21);
            this.cmbParameterName.TabIndex = 20;
            // 
            // lblDataType
            // 
            this.lblDataType.AutoSize = true;
            this.lblDataType.Location = new System.Drawing.Point(12, 174);
            this.lblDataType.Name = "lblDataType";
            this.lblDataType.Size = new System.Drawing.Size(60, 13);
            this.lblDataType.TabIndex = 21;
            this.lblDataType.Text = "Data Type:";
            // 
            // cmbDataType
            // 
            this.cmbDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataType.FormattingEnabled = true;
            this.cmbDataType.Location = new System.Drawing.Point(27, 190);
            this.cmbDataType.Name = "cmbDataType";
            this.cmbDataType.Size = new System.Drawing.Size(333, 21);
            this.cmbDataType.TabIndex = 22;
            // 
            // lblMethodDetectionLimit
            // 
            this.lblMethodDetectionLimit.AutoSize = true;
            this.lblMethodDetectionLimit.Location = new System.Drawing.Point(12, 219);
            this.lblMethodDetectionLimit.Name = "lblMethodDetectionLimit";
            this.lblMethodDetectionLimit.Size = new System.Drawing.Size(119, 13);
            this.lblMethodDetectionLimit.TabIndex = 23;
            this.lblMethodDetectionLimit.Text = "Method Detection Limit:";
            // 
            // txtMethodDetectionLimit
            // 
            this.txtMethodDetectionLimit.Location = new System.Drawing.Point(27, 235);
            this.txtMethodDetectionLimit.Name = "txtMethodDetectionLimit";
            this.txtMethodDetectionLimit.Size = new System.Drawing.Size(100, 20);
            this.txtMethodDetectionLimit.TabIndex = 24;
            // 
            // txtMinimumLevel
            // 
            this.txtMinimumLevel.Location = new System.Drawing.Point(27, 279);
            this.txtMinimumLevel.Name = "txtMinimumLevel";
            this.txtMinimumLevel.Size = new System.Drawing.Size(100, 20);
            this.txtMinimumLevel.TabIndex = 26;
            // 
            // lblMinimumLevel
            // 
            this.lblMinimumLevel.AutoSize = true;
            this.lblMinimumLevel.Location = new System.Drawing.Point(12, 263);
            this.lblMinimumLevel.Name = "lblMinimumLevel";
            this.lblMinimumLevel.Size = new System.Drawing.Size(80, 13);
            this.lblMinimumLevel.TabIndex = 25;
            this.lblMinimumLevel.Text = "Minimum Level:";
            // 
            // txtReportingLimit
            // 
            this.txtReportingLimit.Location = new System.Drawing.Point(27, 323);
            this.txtReportingLimit.Name = "txtReportingLimit";
            this.txtReportingLimit.Size = new System.Drawing.Size(100, 20);
            this.txtReportingLimit.TabIndex = 28;
            // 
            // lblReportingLimit
            // 
            this.lblReportingLimit.AutoSize = true;
            this.lblReportingLimit.Location = new System.Drawing.Point(12, 307);
            this.lblReportingLimit.Name = "lblReportingLimit";
            this.lblReportingLimit.Size = new System.Drawing.Size(80, 13);
            this.lblReportingLimit.TabIndex = 27;
            this.lblReportingLimit.Text = "Reporting Limit:";
            // 
            // lblUnits
            // 
            this.lblUnits.AutoSize = true;
            this.lblUnits.Location = new System.Drawing.Point(12, 351);
            this.lblUnits.Name = "lblUnits";
            this.lblUnits.Size = new System.Drawing.Size(34, 13);
            this.lblUnits.TabIndex = 29;
            this.lblUnits.Text = "Units:";
            // 
            // cmbUnits
            // 
            this.cmbUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnits.FormattingEnabled = true;
            this.cmbUnits.Location = new System.Drawing.Point(27, 367);
            this.cmbUnits.Name = "cmbUnits";
            this.cmbUnits.Size = new System.Drawing.Size(130, 21);
            this.cmbUnits.TabIndex = 30;
            // 
            // lblDecimals
            // 
            this.lblDecimals.AutoSize = true;
            this.lblDecimals.Location = new System.Drawing.Point(12, 396);
            this.lblDecimals.Name = "lblDecimals";
            this.lblDecimals.Size = new System.Drawing.Size(53, 13);
            this.lblDecimals.TabIndex = 31;
            this.lblDecimals.Text = "Decimals:";
            // 
            // nupdnDecimal
            // 
            this.nupdnDecimal.Location = new System.Drawing.Point(27, 412);
            this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 32;
            // 
            // chkUseSamplingEvents
            // 
            this.chkUseSamplingEvents.AutoSize = true;
            this.chkUseSamplingEvents.Location = new System.Drawing.Point(15, 441);
            this.chkUseSamplingEvents.Name = "chkUseSamplingEvents";
            this.chkUseSamplingEvents.Size = new System.Drawing.Size(127, 17);
            this.chkUseSamplingEvents.TabIndex = 33;
            this.chkUseSamplingEvents.Text = "Use Sampling Events";
            this.chkUseSamplingEvents.UseVisualStyleBackColor = true;
            // 
            // cmbAnalyticalMethod
            // 
            this.cmbAnalyticalMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAnalyticalMethod.FormattingEnabled = true;
            this.cmbAnalyticalMethod.Location = new System.Drawing.Point(39, 479);
            this.cmbAnalyticalMethod.Name = "cmbAnalyticalMethod";
            this.cmbAnalyticalMethod.Size = new System.Drawing.Size(321, 21);
            this.cmbAnalyticalMethod.TabIndex = 34;
            // 
            // lblAnalyticalMethod
            // 
            this.lblAnalyticalMethod.AutoSize = true;
            this.lblAnalyticalMethod.Location = new System.Drawing.Point(24, 463);
            this.lblAnalyticalMethod.Name = "lblAnalyticalMethod";
            this.lblAnalyticalMethod.Size = new System.Drawing.Size(94, 13);
            this.lblAnalyticalMethod.TabIndex = 35;
            this.lblAnalyticalMethod.Text = "Analytica lMethod:";
            // 
            // frmFLP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.lblAnalyticalMethod);
            this.Controls.Add(this.cmbAnalyticalMethod);
            this.Controls.Add(this.chkUseSamplingEvents);
            this.Controls.Add(this.nupdnDecimal);
            this.Controls.Add(this.lblDecimals);
            this.Controls.Add(this.cmbUnits);
            this.Controls.Add(this.lblUnits);
            this.Controls.Add(this.txtReportingLimit);
            this.Controls.Add(this.lblReportingLimit);
            this.Controls.Add(this.txtMinimumLevel);
            this.Controls.Add(this.lblMinimumLevel);
            this.Controls.Add(this.txtMethodDetectionLimit);
            this.Controls.Add(this.lblMethodDetectionLimit);
            this.Controls.Add(this.cmbDataType);
            this.Controls.Add(this.lblDataType);
            this.Controls.Add(this.cmbParameterName);
            this.Controls.Add(this.lblParameterName);
            this.Controls.Add(this.txtMonitoringLocationID);
            this.Controls.Add(this.lblMonitoringLocationID);
            this.Controls.Add(this.atbFacLocPar);
            this.Controls.Add(this.lblFacLocPar);
            this.Controls.Add(this.lblRowText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmFLP";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmFLP";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblRowText;
        private System.Windows.Forms.Label lblFacLocPar;
        private ZendeLia.ZendeLiaTextBox atbFacLocPar;
        private System.Windows.Forms.Label lblMonitoringLocationID;
        private System.Windows.Forms.TextBox txtMonitoringLocationID;
        private System.Windows.Forms.Label lblParameterName;
        private System.Windows.Forms.ComboBox cmbParameterName;
        private System.Windows.Forms.Label lblDataType;
        private System.Windows.Forms.ComboBox cmbDataType;
        private System.Windows.Forms.Label lblMethodDetectionLimit;
        private System.Windows.Forms.TextBox txtMethodDetectionLimit;
        private System.Windows.Forms.TextBox txtMinimumLevel;
        private System.Windows.Forms.Label lblMinimumLevel;
        private System.Windows.Forms.TextBox txtReportingLimit;
        private System.Windows.Forms.Label lblReportingLimit;
        private System.Windows.Forms.Label lblUnits;
        private System.Windows.Forms.ComboBox cmbUnits;
        private System.Windows.Forms.Label lblDecimals;
        private System.Windows.Forms.NumericUpDown nupdnDecimal;
        private System.Windows.Forms.CheckBox chkUseSamplingEvents;
        private System.Windows.Forms.ComboBox cmbAnalyticalMethod;
        private System.Windows.Forms.Label lblAnalyticalMethod;
    }
}
