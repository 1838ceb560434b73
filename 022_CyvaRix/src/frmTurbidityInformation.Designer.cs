namespace CyvaRix
{
    partial class frmTurbidityInformation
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
            this.lblDescription = new System.Windows.Forms.Label();
            this.groupBoxCalcType = new System.Windows.Forms.GroupBox();
            this.rbSampleType1 = new System.Windows.Forms.RadioButton();
            this.rbSampleType0 = new System.Windows.Forms.RadioButton();
            this.groupBoxContinuous = new System.Windows.Forms.GroupBox();
            this.lblMonitoringHoursFLP = new System.Windows.Forms.Label();
            this.atbMonitoringHoursFLP = new ZendeLia.ZendeLiaTextBox();
            this.lblTurbidityFLP = new System.Windows.Forms.Label();
            this.atbTurbidityFLP = new ZendeLia.ZendeLiaTextBox();
            this.lblTurbidityAvgFLP = new System.Windows.Forms.Label();
            this.atbTurbidityAvgFLP = new ZendeLia.ZendeLiaTextBox();
            this.lblTurbidityMinFLP = new System.Windows.Forms.Label();
            this.atbTurbidityMinFLP = new ZendeLia.ZendeLiaTextBox();
            this.lblTurbidityMaxFLP = new System.Windows.Forms.Label();
            this.atbTurbidityMaxFLP = new ZendeLia.ZendeLiaTextBox();
            this.lblExceedingFLP = new System.Windows.Forms.Label();
            this.atbExceedingFLP = new ZendeLia.ZendeLiaTextBox();
            this.lblNumberResultsFLP = new System.Windows.Forms.Label();
            this.atbNumberResultsFLP = new ZendeLia.ZendeLiaTextBox();
            this.lblTurbidityDataType = new System.Windows.Forms.Label();
            this.lblHoursFilteringFLP = new System.Windows.Forms.Label();
            this.atbHoursFilteringFLP = new ZendeLia.ZendeLiaTextBox();
            this.rbDataType1 = new System.Windows.Forms.RadioButton();
            this.rbDataType0 = new System.Windows.Forms.RadioButton();
            this.groupBoxFiltrationType = new System.Windows.Forms.GroupBox();
            this.rbLocType3 = new System.Windows.Forms.RadioButton();
            this.rbLocType2 = new System.Windows.Forms.RadioButton();
            this.rbLocType1 = new System.Windows.Forms.RadioButton();
            this.rbLocType0 = new System.Windows.Forms.RadioButton();
            this.btnReset = new System.Windows.Forms.Button();
            this.groupBoxCalcType.SuspendLayout();
            this.groupBoxContinuous.SuspendLayout();
            this.groupBoxFiltrationType.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(12, 9);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(102, 13);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "Turbidity Information";
            // 
            // groupBoxCalcType
            // 
            this.groupBoxCalcType.Controls.Add(this.rbSampleType1);
            this.groupBoxCalcType.Controls.Add(this.rbSampleType0);
            this.groupBoxCalcType.Location = new System.Drawing.Point(190, 77);
            this.groupBoxCalcType.Name = "groupBoxCalcType";
            this.groupBoxCalcType.Size = new System.Drawing.Size(170, 73);
            this.groupBoxCalcType.TabIndex = 2;
            this.groupBoxCalcType.TabStop = false;
            this.groupBoxCalcType.Text = "Turbidity Sample Type:";
            // 
            // rbSampleType1
            // 
            this.rbSampleType1.AutoSize = true;
            this.rbSampleType1.Location = new System.Drawing.Point(7, 43);
            this.rbSampleType1.Name = "rbSampleType1";
            this.rbSampleType1.Size = new System.Drawing.Size(78, 17);
            this.rbSampleType1.TabIndex = 2;
            this.rbSampleType1.TabStop = true;
            this.rbSampleType1.Text = "Continuous";
            this.rbSampleType1.UseVisualStyleBackColor = true;
            this.rbSampleType1.CheckedChanged += new System.EventHandler(this.rbSampleType_CheckedChanged);
            // 
            // rbSampleType0
            // 
            this.rbSampleType0.AutoSize = true;
            this.rbSampleType0.Checked = true;
            this.rbSampleType0.Location = new System.Drawing.Point(7, 20);
            this.rbSampleType0.Name = "rbSampleType0";
            this.rbSampleType0.Size = new System.Drawing.Size(86, 17);
            this.rbSampleType0.TabIndex = 1;
            this.rbSampleType0.TabStop = true;
            this.rbSampleType0.Text = "Grab Sample";
            this.rbSampleType0.UseVisualStyleBackColor = true;
            this.rbSampleType0.CheckedChanged += new System.EventHandler(this.rbSampleType_CheckedChanged);
            // 
            // groupBoxContinuous
            // 
            this.groupBoxContinuous.Controls.Add(this.lblMonitoringHoursFLP);
            this.groupBoxContinuous.Controls.Add(this.atbMonitoringHoursFLP);
            this.groupBoxContinuous.Controls.Add(this.lblTurbidityFLP);
            this.groupBoxContinuous.Controls.Add(this.atbTurbidityFLP);
            this.groupBoxContinuous.Controls.Add(this.lblTurbidityAvgFLP);
            this.groupBoxContinuous.Controls.Add(this.atbTurbidityAvgFLP);
            this.groupBoxContinuous.Controls.Add(this.lblTurbidityMinFLP);
            this.groupBoxContinuous.Controls.Add(this.atbTurbidityMinFLP);
            this.groupBoxContinuous.Controls.Add(this.lblTurbidityMaxFLP);
            this.groupBoxContinuous.Controls.Add(this.atbTurbidityMaxFLP);
            this.groupBoxContinuous.Controls.Add(this.lblExceedingFLP);
            this.groupBoxContinuous.Controls.Add(this.atbExceedingFLP);
            this.groupBoxContinuous.Controls.Add(this.lblNumberResultsFLP);
            this.groupBoxContinuous.Controls.Add(this.atbNumberResultsFLP);
            this.groupBoxContinuous.Controls.Add(this.lblTurbidityDataType);
            this.groupBoxContinuous.Controls.Add(this.lblHoursFilteringFLP);
            this.groupBoxContinuous.Controls.Add(this.atbHoursFilteringFLP);
            this.groupBoxContinuous.Controls.Add(this.rbDataType1);
            this.groupBoxContinuous.Controls.Add(this.rbDataType0);
            this.groupBoxContinuous.Location = new System.Drawing.Point(12, 166);
            this.groupBoxContinuous.Name = "groupBoxContinuous";
            this.groupBoxContinuous.Size = new System.Drawing.Size(348, 357);
            this.groupBoxContinuous.TabIndex = 3;
            this.groupBoxContinuous.TabStop = false;
            this.groupBoxContinuous.Text = "Turbidity Data Type && Facility:Location:Parameters";
            // 
            // lblMonitoringHoursFLP
            // 
            this.lblMonitoringHoursFLP.AutoSize = true;
            this.lblMonitoringHoursFLP.Location = new System.Drawing.Point(6, 176);
            this.lblMonitoringHoursFLP.Name = "lblMonitoringHoursFLP";
            this.lblMonitoringHoursFLP.Size = new System.Drawing.Size(118, 13);
            this.lblMonitoringHoursFLP.TabIndex = 7;
            this.lblMonitoringHoursFLP.Text = "Monitoring Hours F:L:P:";
            // 
            // atbMonitoringHoursFLP
            // 
            this.atbMonitoringHoursFLP.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbMonitoringHoursFLP.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbMonitoringHoursFLP.Location = new System.Drawing.Point(14, 192);
            this.atbMonitoringHoursFLP.Name = "atbMonitoringHoursFLP";
            this.atbMonitoringHoursFLP.ReadOnly = true;
            this.atbMonitoringHoursFLP.Size = new System.Drawing.Size(319, 20);
            this.atbMonitoringHoursFLP.TabIndex = 7;
            this.atbMonitoringHoursFLP.OnButtonClick += new System.EventHandler(this.atbFLP_OnButtonClick);
            // 
            // lblTurbidityFLP
            // 
            this.lblTurbidityFLP.AutoSize = true;
            this.lblTurbidityFLP.Location = new System.Drawing.Point(6, 132);
            this.lblTurbidityFLP.Name = "lblTurbidityFLP";
            this.lblTurbidityFLP.Size = new System.Drawing.Size(78, 13);
            this.lblTurbidityFLP.TabIndex = 5;
            this.lblTurbidityFLP.Text = "Turbidity F:L:P:";
            // 
            // atbTurbidityFLP
            // 
            this.atbTurbidityFLP.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbTurbidityFLP.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbTurbidityFLP.Location = new System.Drawing.Point(14, 148);
            this.atbTurbidityFLP.Name = "atbTurbidityFLP";
            this.atbTurbidityFLP.ReadOnly = true;
            this.atbTurbidityFLP.Size = new System.Drawing.Size(319, 20);
            this.atbTurbidityFLP.TabIndex = 5;
            this.atbTurbidityFLP.OnButtonClick += new System.EventHandler(this.atbFLP_OnButtonClick);
            // 
            // lblTurbidityAvgFLP
            // 
            this.lblTurbidityAvgFLP.AutoSize = true;
            this.lblTurbidityAvgFLP.Location = new System.Drawing.Point(6, 308);
            this.lblTurbidityAvgFLP.Name = "lblTurbidityAvgFLP";
            this.lblTurbidityAvgFLP.Size = new System.Drawing.Size(100, 13);
            this.lblTurbidityAvgFLP.TabIndex = 10;
            this.lblTurbidityAvgFLP.Text = "Turbidity Avg F:L:P:";
            // 
            // atbTurbidityAvgFLP
            // 
            this.atbTurbidityAvgFLP.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbTurbidityAvgFLP.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbTurbidityAvgFLP.Location = new System.Drawing.Point(14, 324);
            this.atbTurbidityAvgFLP.Name = "atbTurbidityAvgFLP";
            this.atbTurbidityAvgFLP.ReadOnly = true;
            this.atbTurbidityAvgFLP.Size = new System.Drawing.Size(319, 20);
            this.atbTurbidityAvgFLP.TabIndex = 10;
            this.atbTurbidityAvgFLP.OnButtonClick += new System.EventHandler(this.atbFLP_OnButtonClick);
            // 
            // lblTurbidityMinFLP
            // 
            this.lblTurbidityMinFLP.AutoSize = true;
            this.lblTurbidityMinFLP.Location = new System.Drawing.Point(6, 264);
            this.lblTurbidityMinFLP.Name = "lblTurbidityMinFLP";
            this.lblTurbidityMinFLP.Size = new System.Drawing.Size(98, 13);
            this.lblTurbidityMinFLP.TabIndex = 9;
            this.lblTurbidityMinFLP.Text = "Turbidity Min F:L:P:";
            // 
            // atbTurbidityMinFLP
            // 
            this.atbTurbidityMinFLP.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbTurbidityMinFLP.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbTurbidityMinFLP.Location = new System.Drawing.Point(14, 280);
            this.atbTurbidityMinFLP.Name = "atbTurbidityMinFLP";
            this.atbTurbidityMinFLP.ReadOnly = true;
            this.atbTurbidityMinFLP.Size = new System.Drawing.Size(319, 20);
            this.atbTurbidityMinFLP.TabIndex = 9;
            this.atbTurbidityMinFLP.OnButtonClick += new System.EventHandler(this.atbFLP_OnButtonClick);
            // 
            // lblTurbidityMaxFLP
            // 
            this.lblTurbidityMaxFLP.AutoSize = true;
            this.lblTurbidityMaxFLP.Location = new System.Drawing.Point(6, 220);
            this.lblTurbidityMaxFLP.Name = "lblTurbidityMaxFLP";
            this.lblTurbidityMaxFLP.Size = new System.Drawing.Size(101, 13);
            this.lblTurbidityMaxFLP.TabIndex = 8;
            this.lblTurbidityMaxFLP.Text = "Turbidity Max F:L:P:";
            // 
            // atbTurbidityMaxFLP
            // 
            this.atbTurbidityMaxFLP.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbTurbidityMaxFLP.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbTurbidityMaxFLP.Location = new System.Drawing.Point(14, 236);
            this.atbTurbidityMaxFLP.Name = "atbTurbidityMaxFLP";
            this.atbTurbidityMaxFLP.ReadOnly = true;
            this.atbTurbidityMaxFLP.Size = new System.Drawing.Size(319, 20);
            this.atbTurbidityMaxFLP.TabIndex = 8;
            this.atbTurbidityMaxFLP.OnButtonClick += new System.EventHandler(this.atbFLP_OnButtonClick);
            // 
            // lblExceedingFLP
            // 
            this.lblExceedingFLP.AutoSize = true;
            this.lblExceedingFLP.Location = new System.Drawing.Point(6, 176);
            this.lblExceedingFLP.Name = "lblExceedingFLP";
            this.lblExceedingFLP.Size = new System.Drawing.Size(134, 13);
            this.lblExceedingFLP.TabIndex = 6;
            this.lblExceedingFLP.Text = "Exceeding Standard F:L:P:";
            // 
            // atbExceedingFLP
            // 
            this.atbExceedingFLP.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbExceedingFLP.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbExceedingFLP.Location = new System.Drawing.Point(14, 192);
            this.atbExceedingFLP.Name = "atbExceedingFLP";
            this.atbExceedingFLP.ReadOnly = true;
            this.atbExceedingFLP.Size = new System.Drawing.Size(319, 20);
            this.atbExceedingFLP.TabIndex = 6;
            this.atbExceedingFLP.OnButtonClick += new System.EventHandler(this.atbFLP_OnButtonClick);
            // 
            // lblNumberResultsFLP
            // 
            this.lblNumberResultsFLP.AutoSize = true;
            this.lblNumberResultsFLP.Location = new System.Drawing.Point(6, 132);
            this.lblNumberResultsFLP.Name = "lblNumberResultsFLP";
            this.lblNumberResultsFLP.Size = new System.Drawing.Size(125, 13);
            this.lblNumberResultsFLP.TabIndex = 4;
            this.lblNumberResultsFLP.Text = "Number of Results F:L:P:";
            // 
            // atbNumberResultsFLP
            // 
            this.atbNumberResultsFLP.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbNumberResultsFLP.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbNumberResultsFLP.Location = new System.Drawing.Point(14, 148);
            this.atbNumberResultsFLP.Name = "atbNumberResultsFLP";
            this.atbNumberResultsFLP.ReadOnly = true;
            this.atbNumberResultsFLP.Size = new System.Drawing.Size(319, 20);
            this.atbNumberResultsFLP.TabIndex = 4;
            this.atbNumberResultsFLP.OnButtonClick += new System.EventHandler(this.atbFLP_OnButtonClick);
            // 
            // lblTurbidityDataType
            // 
            this.lblTurbidityDataType.AutoSize = true;
            this.lblTurbidityDataType.Location = new System.Drawing.Point(6, 22);
            this.lblTurbidityDataType.Name = "lblTurbidityDataType";
            this.lblTurbidityDataType.Size = new System.Drawing.Size(103, 13);
            this.lblTurbidityDataType.TabIndex = 1;
            this.lblTurbidityDataType.Text = "Turbidity Data Type:";
            // 
            // lblHoursFilteringFLP
            // 
            this.lblHoursFilteringFLP.AutoSize = true;
            this.lblHoursFilteringFLP.Location = new System.Drawing.Point(6, 88);
            this.lblHoursFilteringFLP.Name = "lblHoursFilteringFLP";
            this.lblHoursFilteringFLP.Size = new System.Drawing.Size(105, 13);
            this.lblHoursFilteringFLP.TabIndex = 3;
            this.lblHoursFilteringFLP.Text = "Hours Filtering F:L:P:";
            // 
            // atbHoursFilteringFLP
            // 
            this.atbHoursFilteringFLP.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbHoursFilteringFLP.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbHoursFilteringFLP.Location = new System.Drawing.Point(14, 104);
            this.atbHoursFilteringFLP.Name = "atbHoursFilteringFLP";
            this.atbHoursFilteringFLP.ReadOnly = true;
            this.atbHoursFilteringFLP.Size = new System.Drawing.Size(319, 20);
            this.atbHoursFilteringFLP.TabIndex = 3;
            this.atbHoursFilteringFLP.OnButtonClick += new System.EventHandler(this.atbFLP_OnButtonClick);
            // 
            // rbDataType1
            // 
            this.rbDataType1.AutoSize = true;
            this.rbDataType1.Location = new System.Drawing.Point(14, 56);
            this.rbDataType1.Name = "rbDataType1";
            this.rbDataType1.Size = new System.Drawing.Size(134, 17);
            this.rbDataType1.TabIndex = 2;
            this.rbDataType1.Text = "Turbidity recorded daily";
            this.rbDataType1.UseVisualStyleBackColor = true;
            this.rbDataType1.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // rbDataType0
            // 
            this.rbDataType0.AutoSize = true;
            this.rbDataType0.Checked = true;
            this.rbDataType0.Location = new System.Drawing.Point(14, 38);
            this.rbDataType0.Name = "rbDataType0";
            this.rbDataType0.Size = new System.Drawing.Size(141, 17);
            this.rbDataType0.TabIndex = 1;
            this.rbDataType0.TabStop = true;
            this.rbDataType0.Text = "Turbidity recorded hourly";
            this.rbDataType0.UseVisualStyleBackColor = true;
            this.rbDataType0.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // groupBoxFiltrationType
            // 
            this.groupBoxFiltrationType.Controls.Add(this.rbLocType3);
            this.groupBoxFiltrationType.Controls.Add(this.rbLocType2);
            this.groupBoxFiltrationType.Controls.Add(this.rbLocType1);
            this.groupBoxFiltrationType.Controls.Add(this.rbLocType0);
            this.groupBoxFiltrationType.Location = new System.Drawing.Point(12, 35);
            this.groupBoxFiltrationType.Name = "groupBoxFiltrationType";
            this.groupBoxFiltrationType.Size = new System.Drawing.Size(170, 115);
            this.groupBoxFiltrationType.TabIndex = 1;
            this.groupBoxFiltrationType.TabStop = false;
            this.groupBoxFiltrationType.Text = "Turbidity Location:";
            // 
            // rbLocType3
            // 
            this.rbLocType3.AutoSize = true;
            this.rbLocType3.Location = new System.Drawing.Point(7, 88);
            this.rbLocType3.Name = "rbLocType3";
            this.rbLocType3.Size = new System.Drawing.Size(102, 17);
            this.rbLocType3.TabIndex = 4;
            this.rbLocType3.TabStop = true;
            this.rbLocType3.Text = "4 - Plant effluent";
            this.rbLocType3.UseVisualStyleBackColor = true;
            // 
            // rbLocType2
            // 
            this.rbLocType2.AutoSize = true;
            this.rbLocType2.Location = new System.Drawing.Point(7, 65);
            this.rbLocType2.Name = "rbLocType2";
            this.rbLocType2.Size = new System.Drawing.Size(120, 17);
            this.rbLocType2.TabIndex = 3;
            this.rbLocType2.TabStop = true;
            this.rbLocType2.Text = "3 - Clearwell effluent";
            this.rbLocType2.UseVisualStyleBackColor = true;
            // 
            // rbLocType1
            // 
            this.rbLocType1.AutoSize = true;
            this.rbLocType1.Location = new System.Drawing.Point(7, 42);
            this.rbLocType1.Name = "rbLocType1";
            this.rbLocType1.Size = new System.Drawing.Size(140, 17);
            this.rbLocType1.TabIndex = 2;
            this.rbLocType1.TabStop = true;
            this.rbLocType1.Text = "2 - Average filter effluent";
            this.rbLocType1.UseVisualStyleBackColor = true;
            // 
            // rbLocType0
            // 
            this.rbLocType0.AutoSize = true;
            this.rbLocType0.Checked = true;
            this.rbLocType0.Location = new System.Drawing.Point(7, 19);
            this.rbLocType0.Name = "rbLocType0";
            this.rbLocType0.Size = new System.Drawing.Size(147, 17);
            this.rbLocType0.TabIndex = 1;
            this.rbLocType0.TabStop = true;
            this.rbLocType0.Text = "1 - Combined filter effluent";
            this.rbLocType0.UseVisualStyleBackColor = true;
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(305, 37);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(55, 23);
            this.btnReset.TabIndex = 13;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // frmTurbidityInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.groupBoxFiltrationType);
            this.Controls.Add(this.groupBoxContinuous);
            this.Controls.Add(this.groupBoxCalcType);
            this.Controls.Add(this.lblDescription);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmTurbidityInformation";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "General Properties";
            this.groupBoxCalcType.ResumeLayout(false);
            this.groupBoxCalcType.PerformLayout();
            this.groupBoxContinuous.ResumeLayout(false);
            this.groupBoxContinuous.PerformLayout();
            this.groupBoxFiltrationType.ResumeLayout(false);
            this.groupBoxFiltrationType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.GroupBox groupBoxCalcType;
        private System.Windows.Forms.GroupBox groupBoxContinuous;
        private System.Windows.Forms.GroupBox groupBoxFiltrationType;
        private System.Windows.Forms.RadioButton rbSampleType1;
        private System.Windows.Forms.RadioButton rbSampleType0;
        private System.Windows.Forms.RadioButton rbDataType1;
        private System.Windows.Forms.RadioButton rbDataType0;
        private System.Windows.Forms.RadioButton rbLocType2;
        private System.Windows.Forms.RadioButton rbLocType1;
        private System.Windows.Forms.RadioButton rbLocType0;
        private System.Windows.Forms.RadioButton rbLocType3;
        private System.Windows.Forms.Label lblTurbidityAvgFLP;
        private ZendeLia.ZendeLiaTextBox atbTurbidityAvgFLP;
        private System.Windows.Forms.Label lblTurbidityMinFLP;
        private ZendeLia.ZendeLiaTextBox atbTurbidityMinFLP;
        private System.Windows.Forms.Label lblTurbidityMaxFLP;
        private ZendeLia.ZendeLiaTextBox atbTurbidityMaxFLP;
        private System.Windows.Forms.Label lblExceedingFLP;
        private ZendeLia.ZendeLiaTextBox atbExceedingFLP;
        private System.Windows.Forms.Label lblNumberResultsFLP;
        private ZendeLia.ZendeLiaTextBox atbNumberResultsFLP;
        private System.Windows.Forms.Label lblTurbidityDataType;
        private System.Windows.Forms.Label lblHoursFilteringFLP;
        private ZendeLia.ZendeLiaTextBox atbHoursFilteringFLP;
        private System.Windows.Forms.Label lblTurbidityFLP;
        private ZendeLia.ZendeLiaTextBox atbTurbidityFLP;
        private System.Windows.Forms.Label lblMonitoringHoursFLP;
        private ZendeLia.ZendeLiaTextBox atbMonitoringHoursFLP;
        private System.Windows.Forms.Button btnReset;
    }
}
