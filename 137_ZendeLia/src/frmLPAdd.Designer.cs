namespace ZendeLia
{
    partial class frmLPAdd
    {
        #region " Windows Form Designer generated code "

        /// <Summary>
        /// Dispose  override dispose to clean up component list.
        /// </Summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if ((components != null))
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.
        // Do not modify it using the code editor.
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLPAdd));
            this.groupControlLocations = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.lblLocationInformation = new System.Windows.Forms.Label();
            this.atbFacility = new ZendeLiaTextBox();
            this.cmbType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblFacility = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.lblLocation = new System.Windows.Forms.Label();
            this.btnCopyLocationParameters = new System.Windows.Forms.Button();
            this.atbLocation = new ZendeLiaTextBox();
            this.txtLocationDescription = new DevExpress.XtraEditors.TextEdit();
            this.lblLocDescription = new System.Windows.Forms.Label();
            this.btnCreate = new System.Windows.Forms.Button();
            this.groupControlParameters = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.lblParameterInfo = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnAddParameter = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeleteParameter = new DevExpress.XtraEditors.DropDownButton();
            this.mnuRemoveParameters = new DevExpress.XtraBars.PopupMenu();
            this.barManager1 = new DevExpress.XtraBars.BarManager();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.btnRemoveParameter = new DevExpress.XtraBars.BarButtonItem();
            this.btnRemoveAllParameters = new DevExpress.XtraBars.BarButtonItem();
            this.btnCopyParametersFrom = new System.Windows.Forms.Button();
            this.gridParameters = new DevExpress.XtraGrid.GridControl();
            this.gridParametersView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colParName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colParDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnits = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colParDecimal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.notePanel = new DevExpress.Utils.Frames.NotePanel();
            this.lblLPsToBeCreatedInfo = new System.Windows.Forms.Label();
            this.lblToolstripMessage = new System.Windows.Forms.Label();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider();
            this.groupControlLocations.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocationDescription.Properties)).BeginInit();
            this.groupControlParameters.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mnuRemoveParameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridParameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridParametersView)).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControlLocations
            // 
            this.groupControlLocations.AutoSize = true;
            this.groupControlLocations.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel4.SetColumnSpan(this.groupControlLocations, 2);
            this.groupControlLocations.Controls.Add(this.tableLayoutPanel5);
            this.groupControlLocations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControlLocations.Location = new System.Drawing.Point(7, 76);
            this.groupControlLocations.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.groupControlLocations.MinimumSize = new System.Drawing.Size(250, 150);
            this.groupControlLocations.Name = "groupControlLocations";
            this.groupControlLocations.Size = new System.Drawing.Size(511, 222);
            this.groupControlLocations.TabIndex = 0;
            this.groupControlLocations.TabStop = false;
            this.groupControlLocations.Text = "Location Selected";
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.AutoSize = true;
            this.tableLayoutPanel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel5.ColumnCount = 6;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 265F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 190F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel5.Controls.Add(this.lblLocationInformation, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.atbFacility, 2, 8);
            this.tableLayoutPanel5.Controls.Add(this.cmbType, 2, 6);
            this.tableLayoutPanel5.Controls.Add(this.lblFacility, 1, 7);
            this.tableLayoutPanel5.Controls.Add(this.lblType, 1, 5);
            this.tableLayoutPanel5.Controls.Add(this.lblLocation, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.btnCopyLocationParameters, 4, 2);
            this.tableLayoutPanel5.Controls.Add(this.atbLocation, 2, 2);
            this.tableLayoutPanel5.Controls.Add(this.txtLocationDescription, 2, 4);
            this.tableLayoutPanel5.Controls.Add(this.lblLocDescription, 1, 3);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 11;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 4F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(505, 203);
            this.tableLayoutPanel5.TabIndex = 27;
            // 
            // lblLocationInformation
            // 
            this.lblLocationInformation.AutoSize = true;
            this.lblLocationInformation.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel5.SetColumnSpan(this.lblLocationInformation, 6);
            this.lblLocationInformation.Location = new System.Drawing.Point(3, 0);
            this.lblLocationInformation.Name = "lblLocationInformation";
            this.lblLocationInformation.Padding = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.lblLocationInformation.Size = new System.Drawing.Size(320, 19);
            this.lblLocationInformation.TabIndex = 8;
            this.lblLocationInformation.Text = "Type in new Location name or select a Location to create a copy.";
            // 
            // atbFacility
            // 
            this.atbFacility.ZendeLia_Mode = ZendeLiaTextBoxMode.Modal;
            this.atbFacility.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbFacility.Location = new System.Drawing.Point(23, 176);
            this.atbFacility.Name = "atbFacility";
            this.atbFacility.ReadOnly = true;
            this.atbFacility.Size = new System.Drawing.Size(259, 20);
            this.atbFacility.TabIndex = 2;
            // 
            // cmbType
            // 
            this.cmbType.Location = new System.Drawing.Point(23, 131);
            this.cmbType.MinimumSize = new System.Drawing.Size(0, 22);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(259, 20);
            this.cmbType.TabIndex = 25;
            // 
            // lblFacility
            // 
            this.lblFacility.AutoSize = true;
            this.lblFacility.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel5.SetColumnSpan(this.lblFacility, 2);
            this.lblFacility.Location = new System.Drawing.Point(13, 154);
            this.lblFacility.Name = "lblFacility";
            this.lblFacility.Padding = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.lblFacility.Size = new System.Drawing.Size(45, 19);
            this.lblFacility.TabIndex = 11;
            this.lblFacility.Text = "Facility:";
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel5.SetColumnSpan(this.lblType, 2);
            this.lblType.Location = new System.Drawing.Point(13, 109);
            this.lblType.Name = "lblType";
            this.lblType.Padding = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.lblType.Size = new System.Drawing.Size(37, 19);
            this.lblType.TabIndex = 26;
            this.lblType.Text = "Type:";
            // 
            // lblLocation
            // 
            this.lblLocation.AutoSize = true;
            this.lblLocation.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel5.SetColumnSpan(this.lblLocation, 2);
            this.lblLocation.Location = new System.Drawing.Point(13, 19);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Padding = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.lblLocation.Size = new System.Drawing.Size(54, 19);
            this.lblLocation.TabIndex = 9;
            this.lblLocation.Text = "Location:";
            // 
            // btnCopyLocationParameters
            // 
            this.btnCopyLocationParameters.AutoSize = true;
            this.btnCopyLocationParameters.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnCopyLocationParameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCopyLocationParameters.Location = new System.Drawing.Point(298, 41);
            this.btnCopyLocationParameters.Name = "btnCopyLocationParameters";
            this.btnCopyLocationParameters.Size = new System.Drawing.Size(184, 23);
            this.btnCopyLocationParameters.TabIndex = 3;
            this.btnCopyLocationParameters.Text = "Copy Location and Parameters";
            this.btnCopyLocationParameters.Click += new System.EventHandler(this.btnCopyLocationParameters_Click);
            // 
            // atbLocation
            // 
            this.atbLocation.Location = new System.Drawing.Point(23, 41);
            this.atbLocation.MaxLength = 16;
            this.atbLocation.Name = "atbLocation";
            this.atbLocation.Size = new System.Drawing.Size(259, 20);
            this.atbLocation.TabIndex = 0;
            this.atbLocation.Validated += new System.EventHandler(this.atbLocation_Validated);
            // 
            // txtLocationDescription
            // 
            this.txtLocationDescription.Location = new System.Drawing.Point(23, 86);
            this.txtLocationDescription.Name = "txtLocationDescription";
            this.txtLocationDescription.Size = new System.Drawing.Size(259, 20);
            this.txtLocationDescription.TabIndex = 1;
            this.txtLocationDescription.Validated += new System.EventHandler(this.txtLocationDescription_Validated);
            // 
            // lblLocDescription
            // 
            this.lblLocDescription.AutoSize = true;
            this.lblLocDescription.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel5.SetColumnSpan(this.lblLocDescription, 2);
            this.lblLocDescription.Location = new System.Drawing.Point(13, 67);
            this.lblLocDescription.Name = "lblLocDescription";
            this.lblLocDescription.Padding = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.lblLocDescription.Size = new System.Drawing.Size(110, 16);
            this.lblLocDescription.TabIndex = 10;
            this.lblLocDescription.Text = "Location Description:";
            // 
            // btnCreate
            // 
            this.btnCreate.AutoSize = true;
            this.btnCreate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnCreate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCreate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCreate.Location = new System.Drawing.Point(476, 53);
            this.btnCreate.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(42, 23);
            this.btnCreate.TabIndex = 2;
            this.btnCreate.Text = "Save";
            this.btnCreate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCreate.UseVisualStyleBackColor = true;
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // groupControlParameters
            // 
            this.groupControlParameters.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel4.SetColumnSpan(this.groupControlParameters, 2);
            this.groupControlParameters.Controls.Add(this.tableLayoutPanel3);
            this.groupControlParameters.Location = new System.Drawing.Point(7, 321);
            this.groupControlParameters.Margin = new System.Windows.Forms.Padding(3, 3, 3, 7);
            this.groupControlParameters.Name = "groupControlParameters";
            this.groupControlParameters.Size = new System.Drawing.Size(511, 391);
            this.groupControlParameters.TabIndex = 1;
            this.groupControlParameters.TabStop = false;
            this.groupControlParameters.Text = "Parameters Selected  (not required)";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.lblParameterInfo, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.flowLayoutPanel1, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.gridParameters, 0, 2);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 3;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(505, 372);
            this.tableLayoutPanel3.TabIndex = 9;
            // 
            // lblParameterInfo
            // 
            this.lblParameterInfo.AutoSize = true;
            this.lblParameterInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblParameterInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblParameterInfo.Location = new System.Drawing.Point(3, 0);
            this.lblParameterInfo.Name = "lblParameterInfo";
            this.lblParameterInfo.Size = new System.Drawing.Size(499, 13);
            this.lblParameterInfo.TabIndex = 0;
            this.lblParameterInfo.Text = "{#} Parameters selected to add.";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.btnAddParameter);
            this.flowLayoutPanel1.Controls.Add(this.btnDeleteParameter);
            this.flowLayoutPanel1.Controls.Add(this.btnCopyParametersFrom);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 13);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(505, 29);
            this.flowLayoutPanel1.TabIndex = 11;
            // 
            // btnAddParameter
            // 
            this.btnAddParameter.AutoSize = true;
            this.btnAddParameter.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnAddParameter.Image = ((System.Drawing.Image)(resources.GetObject("btnAddParameter.Image")));
            this.btnAddParameter.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnAddParameter.Location = new System.Drawing.Point(3, 3);
            this.btnAddParameter.Name = "btnAddParameter";
            this.btnAddParameter.Size = new System.Drawing.Size(24, 22);
            this.btnAddParameter.TabIndex = 0;
            this.btnAddParameter.Click += new System.EventHandler(this.btnAddParameter_Click);
            // 
            // btnDeleteParameter
            // 
            this.btnDeleteParameter.AutoSize = true;
            this.btnDeleteParameter.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnDeleteParameter.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.btnDeleteParameter.DropDownControl = this.mnuRemoveParameters;
            this.btnDeleteParameter.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteParameter.Image")));
            this.btnDeleteParameter.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnDeleteParameter.Location = new System.Drawing.Point(33, 3);
            this.btnDeleteParameter.Name = "btnDeleteParameter";
            this.btnDeleteParameter.Size = new System.Drawing.Size(24, 22);
            this.btnDeleteParameter.TabIndex = 1;
            this.btnDeleteParameter.Click += new System.EventHandler(this.btnDeleteParameter_Click);
            // 
            // mnuRemoveParameters
            // 
            this.mnuRemoveParameters.Manager = this.barManager1;
            this.mnuRemoveParameters.Name = "mnuRemoveParameters";
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnRemoveParameter,
            this.btnRemoveAllParameters});
            this.barManager1.MaxItemId = 2;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(525, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 747);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(525, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 747);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(525, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 747);
            // 
            // btnRemoveParameter
            // 
            this.btnRemoveParameter.Caption = "Remove Parameter";
            this.btnRemoveParameter.Id = 0;
            this.btnRemoveParameter.Name = "btnRemoveParameter";
            this.btnRemoveParameter.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRemoveParameter_ItemClick);
            // 
            // btnRemoveAllParameters
            // 
            this.btnRemoveAllParameters.Caption = "Remove All Parameters";
            this.btnRemoveAllParameters.Id = 1;
            this.btnRemoveAllParameters.Name = "btnRemoveAllParameters";
            this.btnRemoveAllParameters.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRemoveAllParameters_ItemClick);
            // 
            // btnCopyParametersFrom
            // 
            this.btnCopyParametersFrom.AutoSize = true;
            this.btnCopyParametersFrom.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnCopyParametersFrom.Location = new System.Drawing.Point(63, 3);
            this.btnCopyParametersFrom.Name = "btnCopyParametersFrom";
            this.btnCopyParametersFrom.Size = new System.Drawing.Size(126, 23);
            this.btnCopyParametersFrom.TabIndex = 2;
            this.btnCopyParametersFrom.Text = "Copy Parameters From:";
            this.btnCopyParametersFrom.Click += new System.EventHandler(this.btnCopyParametersFrom_Click);
            // 
            // gridParameters
            // 
            this.gridParameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridParameters.Location = new System.Drawing.Point(3, 45);
            this.gridParameters.MainView = this.gridParametersView;
            this.gridParameters.MenuManager = this.barManager1;
            this.gridParameters.Name = "gridParameters";
            this.gridParameters.Size = new System.Drawing.Size(499, 324);
            this.gridParameters.TabIndex = 12;
            this.gridParameters.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridParametersView});
            // 
            // gridParametersView
            // 
            this.gridParametersView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colParName,
            this.colParDescription,
            this.colUnits,
            this.colParDecimal});
            this.gridParametersView.GridControl = this.gridParameters;
            this.gridParametersView.Name = "gridParametersView";
            this.gridParametersView.OptionsBehavior.ReadOnly = true;
            this.gridParametersView.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gridParametersView.OptionsFilter.AllowFilterEditor = false;
            this.gridParametersView.OptionsFilter.AllowFilterIncrementalSearch = false;
            this.gridParametersView.OptionsFilter.AllowMRUFilterList = false;
            this.gridParametersView.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
            this.gridParametersView.OptionsFilter.FilterEditorUseMenuForOperandsAndOperators = false;
            this.gridParametersView.OptionsFilter.ShowAllTableValuesInCheckedFilterPopup = false;
            this.gridParametersView.OptionsSelection.MultiSelect = true;
            this.gridParametersView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridParametersView.OptionsView.ShowGroupPanel = false;
            this.gridParametersView.OptionsView.ShowIndicator = false;
            // 
            // colParName
            // 
            this.colParName.Caption = "Parameter";
            this.colParName.FieldName = "ParName";
            this.colParName.Name = "colParName";
            this.colParName.OptionsColumn.AllowEdit = false;
            this.colParName.OptionsFilter.AllowFilter = false;
            this.colParName.Visible = true;
            this.colParName.VisibleIndex = 0;
            this.colParName.Width = 125;
            // 
            // colParDescription
            // 
            this.colParDescription.Caption = "Description";
            this.colParDescription.FieldName = "ParDescription";
            this.colParDescription.Name = "colParDescription";
            this.colParDescription.OptionsColumn.AllowEdit = false;
            this.colParDescription.OptionsFilter.AllowFilter = false;
            this.colParDescription.Visible = true;
            this.colParDescription.VisibleIndex = 1;
            this.colParDescription.Width = 225;
            // 
            // colUnits
            // 
            this.colUnits.Caption = "Units";
            this.colUnits.FieldName = "Units";
            this.colUnits.Name = "colUnits";
            this.colUnits.OptionsColumn.AllowEdit = false;
            this.colUnits.OptionsFilter.AllowFilter = false;
            this.colUnits.Visible = true;
            this.colUnits.VisibleIndex = 2;
            this.colUnits.Width = 70;
            // 
            // colParDecimal
            // 
            this.colParDecimal.Caption = "Decimal";
            this.colParDecimal.FieldName = "ParDecimal";
            this.colParDecimal.Name = "colParDecimal";
            this.colParDecimal.OptionsColumn.AllowEdit = false;
            this.colParDecimal.OptionsFilter.AllowFilter = false;
            this.colParDecimal.Visible = true;
            this.colParDecimal.VisibleIndex = 3;
            this.colParDecimal.Width = 45;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanel4.ColumnCount = 4;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 4F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 4F));
            this.tableLayoutPanel4.Controls.Add(this.notePanel, 0, 6);
            this.tableLayoutPanel4.Controls.Add(this.lblLPsToBeCreatedInfo, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.lblToolstripMessage, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.groupControlParameters, 1, 5);
            this.tableLayoutPanel4.Controls.Add(this.groupControlLocations, 1, 3);
            this.tableLayoutPanel4.Controls.Add(this.btnCreate, 2, 2);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.ForeColor = System.Drawing.Color.Black;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 7;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.Size = new System.Drawing.Size(525, 747);
            this.tableLayoutPanel4.TabIndex = 10;
            // 
            // notePanel
            // 
            this.tableLayoutPanel4.SetColumnSpan(this.notePanel, 4);
            this.notePanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.notePanel.ForeColor = System.Drawing.Color.Black;
            this.notePanel.Location = new System.Drawing.Point(3, 722);
            this.notePanel.Name = "notePanel";
            this.notePanel.Size = new System.Drawing.Size(519, 22);
            this.notePanel.TabIndex = 5;
            this.notePanel.TabStop = false;
            // 
            // lblLPsToBeCreatedInfo
            // 
            this.lblLPsToBeCreatedInfo.AutoSize = true;
            this.lblLPsToBeCreatedInfo.BackColor = System.Drawing.SystemColors.Info;
            this.tableLayoutPanel4.SetColumnSpan(this.lblLPsToBeCreatedInfo, 4);
            this.lblLPsToBeCreatedInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLPsToBeCreatedInfo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblLPsToBeCreatedInfo.Location = new System.Drawing.Point(0, 25);
            this.lblLPsToBeCreatedInfo.Margin = new System.Windows.Forms.Padding(0);
            this.lblLPsToBeCreatedInfo.Name = "lblLPsToBeCreatedInfo";
            this.lblLPsToBeCreatedInfo.Padding = new System.Windows.Forms.Padding(6);
            this.lblLPsToBeCreatedInfo.Size = new System.Drawing.Size(525, 25);
            this.lblLPsToBeCreatedInfo.TabIndex = 4;
            this.lblLPsToBeCreatedInfo.Text = "{#} L:P combinations will be created.";
            // 
            // lblToolstripMessage
            // 
            this.lblToolstripMessage.AutoSize = true;
            this.lblToolstripMessage.BackColor = System.Drawing.SystemColors.Info;
            this.tableLayoutPanel4.SetColumnSpan(this.lblToolstripMessage, 4);
            this.lblToolstripMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblToolstripMessage.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblToolstripMessage.Location = new System.Drawing.Point(0, 0);
            this.lblToolstripMessage.Margin = new System.Windows.Forms.Padding(0);
            this.lblToolstripMessage.Name = "lblToolstripMessage";
            this.lblToolstripMessage.Padding = new System.Windows.Forms.Padding(6);
            this.lblToolstripMessage.Size = new System.Drawing.Size(525, 25);
            this.lblToolstripMessage.TabIndex = 3;
            this.lblToolstripMessage.Text = "To create new L:P combinations, add Location and parameters to the sections below.";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // frmLPAdd
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(525, 747);
            this.Controls.Add(this.tableLayoutPanel4);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.KeyPreview = true;
            this.Name = "frmLPAdd";
            this.Text = "Add New Location:Parameter";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmLPAdd_FormClosing);
            this.Load += new System.EventHandler(this.frmLPAdd_Load);
            this.Shown += new System.EventHandler(this.frmLPAdd_Shown);
            this.groupControlLocations.ResumeLayout(false);
            this.groupControlLocations.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocationDescription.Properties)).EndInit();
            this.groupControlParameters.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mnuRemoveParameters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridParameters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridParametersView)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.GroupBox groupControlLocations;
        internal System.Windows.Forms.Button btnCreate;
        internal System.Windows.Forms.GroupBox groupControlParameters;
        internal System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        internal System.Windows.Forms.Label lblParameterInfo;
        internal System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        internal DevExpress.XtraEditors.SimpleButton btnAddParameter;
        internal DevExpress.XtraEditors.DropDownButton btnDeleteParameter;
        internal System.Windows.Forms.Button btnCopyParametersFrom;
        internal System.Windows.Forms.Button btnCopyLocationParameters;
        internal DevExpress.XtraEditors.TextEdit txtLocationDescription;
        internal System.Windows.Forms.Label lblFacility;
        internal System.Windows.Forms.Label lblLocDescription;
        internal System.Windows.Forms.Label lblLocation;
        internal System.Windows.Forms.Label lblLocationInformation;
        internal DevExpress.XtraBars.BarDockControl barDockControlLeft;
        internal DevExpress.XtraBars.BarDockControl barDockControlRight;
        internal DevExpress.XtraBars.BarDockControl barDockControlBottom;
        internal DevExpress.XtraBars.BarDockControl barDockControlTop;
        internal DevExpress.XtraBars.PopupMenu mnuRemoveParameters;
        internal DevExpress.XtraBars.BarButtonItem btnRemoveParameter;
        internal DevExpress.XtraBars.BarButtonItem btnRemoveAllParameters;
        internal DevExpress.XtraBars.BarManager barManager1;
        internal DevExpress.XtraGrid.GridControl gridParameters;
        internal DevExpress.XtraGrid.Views.Grid.GridView gridParametersView;
        internal DevExpress.XtraGrid.Columns.GridColumn colParName;
        internal DevExpress.XtraGrid.Columns.GridColumn colParDescription;
        internal DevExpress.XtraGrid.Columns.GridColumn colUnits;
        internal DevExpress.XtraGrid.Columns.GridColumn colParDecimal;
        internal ZendeLiaTextBox atbFacility;
        internal ZendeLiaTextBox atbLocation;
        internal System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        internal System.Windows.Forms.Label lblLPsToBeCreatedInfo;
        internal System.Windows.Forms.Label lblToolstripMessage;
        internal System.Windows.Forms.ErrorProvider errorProvider1;

        #endregion

        private DevExpress.Utils.Frames.NotePanel notePanel;
        private System.Windows.Forms.Label lblType;
        private DevExpress.XtraEditors.ComboBoxEdit cmbType;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
    }
}
