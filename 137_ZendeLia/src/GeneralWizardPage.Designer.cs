namespace ZendeLia
{
    partial class GeneralWizardPage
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
            foreach (var o in m_imgCache)
            {
                o.Value.Value.Dispose();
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
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lblSecurityFacility = new System.Windows.Forms.Label();
            this.txtFacility = new DevExpress.XtraEditors.ButtonEdit();
            this.lblChartName = new System.Windows.Forms.Label();
            this.txtChartName = new System.Windows.Forms.TextBox();
            this.lblChartDataType = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.nupdnDecimals = new DevExpress.XtraEditors.SpinEdit();
            this.chkUseUndatedValues = new System.Windows.Forms.CheckBox();
            this.nupdnNumUndatedValues = new DevExpress.XtraEditors.SpinEdit();
            this.cmbChartDataType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.chart = new ZendeLia.ZendeLiaChart();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.splitContainer = new DevExpress.XtraEditors.SplitContainerControl();
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.tabPageGeneral = new DevExpress.XtraTab.XtraTabPage();
            this.tabPageChartType = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFacility.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimals.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnNumUndatedValues.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbChartDataType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, width: 20F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, width: 100F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, width: 20F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, width: 20F));
            this.tableLayoutPanel.Controls.Add(this.lblSecurityFacility, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.txtFacility, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.lblChartName, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.txtChartName, 1, 4);
            this.tableLayoutPanel.Controls.Add(this.lblChartDataType, 0, 6);
            this.tableLayoutPanel.Controls.Add(this.label1, 0, 9);
            this.tableLayoutPanel.Controls.Add(this.nupdnDecimals, 1, 10);
            this.tableLayoutPanel.Controls.Add(this.chkUseUndatedValues, 0, 12);
            this.tableLayoutPanel.Controls.Add(this.nupdnNumUndatedValues, 1, 13);
            this.tableLayoutPanel.Controls.Add(this.cmbChartDataType, 1, 7);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 15;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, height: 10F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, height: 10F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, height: 27F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, height: 10F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, height: 10F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, height: 100F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(321, 694);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // lblSecurityFacility
            // 
            this.lblSecurityFacility.AutoSize = true;
            this.tableLayoutPanel.SetColumnSpan(this.lblSecurityFacility, 2);
            this.lblSecurityFacility.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSecurityFacility.Location = new System.Drawing.Point(3, 0);
            this.lblSecurityFacility.Name = "lblSecurityFacility";
            this.lblSecurityFacility.Size = new System.Drawing.Size(315, 13);
            this.lblSecurityFacility.TabIndex = 2;
            this.lblSecurityFacility.Text = "Facility:";
            this.lblSecurityFacility.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFacility
            // 
            this.txtFacility.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFacility.Location = new System.Drawing.Point(23, 16);
            this.txtFacility.Margin = new System.Windows.Forms.Padding(3, 3, 20, 3);
            this.txtFacility.Name = "txtFacility";
            this.txtFacility.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.txtFacility.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtFacility.Properties.ReadOnly = true;
            this.txtFacility.Size = new System.Drawing.Size(278, 20);
            this.txtFacility.TabIndex = 3;
            this.txtFacility.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtSecurityFacility_ButtonClick);
            // 
            // lblChartName
            // 
            this.lblChartName.AutoSize = true;
            this.tableLayoutPanel.SetColumnSpan(this.lblChartName, 2);
            this.lblChartName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblChartName.Location = new System.Drawing.Point(3, 49);
            this.lblChartName.Name = "lblChartName";
            this.lblChartName.Size = new System.Drawing.Size(315, 13);
            this.lblChartName.TabIndex = 4;
            this.lblChartName.Text = "Chart Name:";
            this.lblChartName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtChartName
            // 
            this.txtChartName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtChartName.Location = new System.Drawing.Point(23, 65);
            this.txtChartName.Margin = new System.Windows.Forms.Padding(3, 3, 20, 3);
            this.txtChartName.Name = "txtChartName";
            this.txtChartName.Size = new System.Drawing.Size(278, 21);
            this.txtChartName.TabIndex = 5;
            this.txtChartName.TextChanged += new System.EventHandler(this.txtChartName_TextChanged);
            // 
            // lblChartDataType
            // 
            this.lblChartDataType.AutoSize = true;
            this.tableLayoutPanel.SetColumnSpan(this.lblChartDataType, 2);
            this.lblChartDataType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblChartDataType.Location = new System.Drawing.Point(3, 99);
            this.lblChartDataType.Name = "lblChartDataType";
            this.lblChartDataType.Size = new System.Drawing.Size(315, 13);
            this.lblChartDataType.TabIndex = 6;
            this.lblChartDataType.Text = "Chart Data Type:";
            this.lblChartDataType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.tableLayoutPanel.SetColumnSpan(this.label1, 2);
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(3, 149);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(315, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Display Decimals:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nupdnDecimals
            // 
            this.nupdnDecimals.Dock = System.Windows.Forms.DockStyle.Left;
            this.nupdnDecimals.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nupdnDecimals.Location = new System.Drawing.Point(23, 165);
            this.nupdnDecimals.Name = "nupdnDecimals";
            this.nupdnDecimals.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.nupdnDecimals.Properties.IsFloatValue = false;
            this.nupdnDecimals.Properties.Mask.EditMask = "N00";
            this.nupdnDecimals.Properties.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimals.Size = new System.Drawing.Size(60, 20);
            this.nupdnDecimals.TabIndex = 9;
            this.nupdnDecimals.ValueChanged += new System.EventHandler(this.nupdnDecimals_ValueChanged);
            // 
            // chkUseUndatedValues
            // 
            this.chkUseUndatedValues.AutoSize = true;
            this.tableLayoutPanel.SetColumnSpan(this.chkUseUndatedValues, 2);
            this.chkUseUndatedValues.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkUseUndatedValues.Location = new System.Drawing.Point(6, 201);
            this.chkUseUndatedValues.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.chkUseUndatedValues.Name = "chkUseUndatedValues";
            this.chkUseUndatedValues.Size = new System.Drawing.Size(121, 17);
            this.chkUseUndatedValues.TabIndex = 10;
            this.chkUseUndatedValues.Text = "Use undated values";
            this.chkUseUndatedValues.UseVisualStyleBackColor = true;
            this.chkUseUndatedValues.Click += new System.EventHandler(this.chkUseUndatedValues_Click);
            // 
            // nupdnNumUndatedValues
            // 
            this.nupdnNumUndatedValues.Dock = System.Windows.Forms.DockStyle.Left;
            this.nupdnNumUndatedValues.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nupdnNumUndatedValues.Location = new System.Drawing.Point(23, 224);
            this.nupdnNumUndatedValues.Name = "nupdnNumUndatedValues";
            this.nupdnNumUndatedValues.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.nupdnNumUndatedValues.Properties.IsFloatValue = false;
            this.nupdnNumUndatedValues.Properties.Mask.EditMask = "N00";
            this.nupdnNumUndatedValues.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nupdnNumUndatedValues.Size = new System.Drawing.Size(60, 20);
            this.nupdnNumUndatedValues.TabIndex = 11;
            this.nupdnNumUndatedValues.ValueChanged += new System.EventHandler(this.nupdnNumUndatedValues_ValueChanged);
            //
            // cmbChartDataType
            //
            this.cmbChartDataType.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmbChartDataType.Location = new System.Drawing.Point(23, 115);
            this.cmbChartDataType.Name = "cmbChartDataType";
            this.cmbChartDataType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbChartDataType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbChartDataType.Size = new System.Drawing.Size(150, 20);
            this.cmbChartDataType.TabIndex = 13;
            this.cmbChartDataType.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.cmbChartType_EditValueChanging);
            // 
            // chart
            // 
            this.chart.ChartDataType = ZendeLia.ChartDataType.Daily;
            this.chart.ChartName = "";
            this.chart.DataBindings = null;
            this.chart.Decimals = 0;
            this.chart.Dirty = false;
            this.chart.DisplayRangeIndex = 2;
            this.chart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chart.EndDate = new System.DateTime(0L);
            this.chart.ExcludeDataHoles = false;
            this.chart.FacDir = null;
            this.chart.FirstDayOfWeek = System.DayOfWeek.Sunday;
            this.chart.HourlyInterval = ZendeLia.ChartHourlyInterval.Hourly;
            this.chart.Legend.Name = "Default Legend";
            this.chart.Location = new System.Drawing.Point(0, 0);
            this.chart.Name = "chart";
            this.chart.NoUI = false;
            this.chart.NumUndatedValues = 0;
            this.chart.OptionsPrint.SizeMode = DevExpress.XtraCharts.Printing.PrintSizeMode.Stretch;
            this.chart.RuntimeHitTesting = true;
            this.chart.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.chart.Size = new System.Drawing.Size(366, 700);
            this.chart.StartDate = new System.DateTime(0L);
            this.chart.StartupOffset = ZendeLia.ChartStartupOffset.CurrentPeriod;
            this.chart.TabIndex = 12;
            this.chart.UseUndatedValues = false;
            this.chart.ObjectSelected += new DevExpress.XtraCharts.HotTrackEventHandler(this.chart_ObjectSelected);
            this.chart.ObjectHotTracked += new DevExpress.XtraCharts.HotTrackEventHandler(this.chart_ObjectHotTracked);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // splitContainer
            // 
            this.splitContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer.Appearance.Options.UseBackColor = true;
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.chart);
            this.splitContainer.Panel1.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.splitContainer.Panel1.Text = "Panel1";
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.tabControl);
            this.splitContainer.Panel2.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.splitContainer.Panel2.Text = "Panel2";
            this.splitContainer.Size = new System.Drawing.Size(725, 700);
            this.splitContainer.SplitterPosition = 368;
            this.splitContainer.TabIndex = 1;
            this.splitContainer.Text = "splitContainerControl1";
            this.splitContainer.SplitterMoved += new System.EventHandler(this.splitContainer_SplitterMoved);
            // 
            // tabControl
            // 
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Right;
            this.tabControl.Location = new System.Drawing.Point(2, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.tabPageGeneral;
            this.tabControl.Size = new System.Drawing.Size(350, 700);
            this.tabControl.TabIndex = 0;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageGeneral,
            this.tabPageChartType});
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.tableLayoutPanel);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Size = new System.Drawing.Size(321, 694);
            this.tabPageGeneral.Text = "General";
            // 
            // tabPageChartType
            // 
            this.tabPageChartType.Name = "tabPageChartType";
            this.tabPageChartType.Size = new System.Drawing.Size(321, 694);
            this.tabPageChartType.Text = "Chart Type";
            // 
            // GeneralWizardPage
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Name = "GeneralWizardPage";
            this.Size = new System.Drawing.Size(725, 700);
            this.Load += new System.EventHandler(this.GeneralWizardPage_Load);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFacility.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimals.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnNumUndatedValues.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbChartDataType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Label lblSecurityFacility;
        private DevExpress.XtraEditors.ButtonEdit txtFacility;
        private System.Windows.Forms.Label lblChartName;
        private System.Windows.Forms.TextBox txtChartName;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.Label lblChartDataType;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.SpinEdit nupdnDecimals;
        private System.Windows.Forms.CheckBox chkUseUndatedValues;
        private DevExpress.XtraEditors.SpinEdit nupdnNumUndatedValues;
        private ZendeLiaChart chart;
        private DevExpress.XtraEditors.ComboBoxEdit cmbChartDataType;
        private DevExpress.XtraEditors.SplitContainerControl splitContainer;
        private DevExpress.XtraTab.XtraTabControl tabControl;
        private DevExpress.XtraTab.XtraTabPage tabPageGeneral;
        private DevExpress.XtraTab.XtraTabPage tabPageChartType;
    }
}
