using C1.Win.C1Chart;


namespace ZendeLia
{
	partial class frmIndustry
	{
		private void InitializeComponentPart2()
		{
			// 
			// movablePanel_Address
			// 
			this.movablePanel_Address.Name = "movablePanel_Address";
			this.movablePanel_Address.Size = new System.Drawing.Size(581, 27);
			this.movablePanel_Address.TabIndex = 2;
			this.movablePanel_Address.Text = "|.grd_Default_Address";
			// 
			// tableLayout_Address
			// 
			this.tableLayout_Address.ColumnCount = 2;
			this.tableLayout_Address.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
			this.tableLayout_Address.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayout_Address.Controls.Add(this.lblAddress, 0, 0);
			this.tableLayout_Address.Controls.Add(this.txtAddress, 1, 0);
			this.tableLayout_Address.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayout_Address.Location = new System.Drawing.Point(0, 0);
			this.tableLayout_Address.Name = "tableLayout_Address";
			this.tableLayout_Address.RowCount = 1;
			this.tableLayout_Address.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayout_Address.Size = new System.Drawing.Size(581, 27);
			this.tableLayout_Address.TabIndex = 0;
			// 
			// lblAddress
			// 
			this.lblAddress.AutoSize = true;			
			this.lblAddress.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblAddress.Location = new System.Drawing.Point(3, 0);
			this.lblAddress.Name = "lblAddress";
			this.lblAddress.Size = new System.Drawing.Size(134, 27);
			this.lblAddress.TabIndex = 0;
			this.lblAddress.Text = "|.grd_Default_Address";
			this.lblAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtAddress
			// 
			this.txtAddress.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtAddress.Location = new System.Drawing.Point(143, 3);
			this.txtAddress.Name = "txtAddress";
			this.txtAddress.Size = new System.Drawing.Size(435, 20);
			this.txtAddress.TabIndex = 1;			
			// 
			// movablePanel_Type
			// 
			this.movablePanel_Type.Active = true;
			this.movablePanel_Type.Controls.Add(this.tableLayout_Type);
			this.movablePanel_Type.Displayed = true;
			this.movableFlowLayout_General.SetFlowBreak(this.movablePanel_Type, true);
			this.movablePanel_Type.Location = new System.Drawing.Point(3, 69);
			this.movablePanel_Type.Name = "movablePanel_Type";
			this.movablePanel_Type.Size = new System.Drawing.Size(581, 27);
			this.movablePanel_Type.TabIndex = 3;
			this.movablePanel_Type.Text = "|.grd_Default_Type";
			// 
			// tableLayout_Type
			// 
			this.tableLayout_Type.ColumnCount = 2;
			this.tableLayout_Type.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
			this.tableLayout_Type.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayout_Type.Controls.Add(this.lblType, 0, 0);
			this.tableLayout_Type.Controls.Add(this.cmbType, 1, 0);
			this.tableLayout_Type.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayout_Type.Location = new System.Drawing.Point(0, 0);
			this.tableLayout_Type.Name = "tableLayout_Type";
			this.tableLayout_Type.RowCount = 1;
			this.tableLayout_Type.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayout_Type.Size = new System.Drawing.Size(581, 27);
			this.tableLayout_Type.TabIndex = 0;
			// 
			// lblType
			// 
			this.lblType.AutoSize = true;
			this.lblType.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblType.Location = new System.Drawing.Point(3, 0);
			this.lblType.Name = "lblType";
			this.lblType.Size = new System.Drawing.Size(134, 27);
			this.lblType.TabIndex = 0;
			this.lblType.Text = "|.grd_Default_Type";
			this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbType
			// 
			this.cmbType.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbType.FormattingEnabled = true;
			this.cmbType.Location = new System.Drawing.Point(143, 3);
			this.cmbType.Name = "cmbType";
			this.cmbType.Size = new System.Drawing.Size(435, 21);
			this.cmbType.TabIndex = 1;
			// 
			// movablePanel_Active
			// 
			this.movablePanel_Active.Active = true;
			this.movablePanel_Active.Controls.Add(this.tableLayout_Active);
			this.movablePanel_Active.Displayed = true;
			this.movableFlowLayout_General.SetFlowBreak(this.movablePanel_Active, true);
			this.movablePanel_Active.Location = new System.Drawing.Point(3, 102);
			this.movablePanel_Active.Name = "movablePanel_Active";
			this.movablePanel_Active.Size = new System.Drawing.Size(581, 27);
			this.movablePanel_Active.TabIndex = 4;
			this.movablePanel_Active.Text = "|.grd_Default_Active";
			// 
			// tableLayout_Active
			// 
			this.tableLayout_Active.ColumnCount = 2;
			this.tableLayout_Active.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
			this.tableLayout_Active.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayout_Active.Controls.Add(this.lblActive, 0, 0);
			this.tableLayout_Active.Controls.Add(this.chkbxActive, 1, 0);
			this.tableLayout_Active.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayout_Active.Location = new System.Drawing.Point(0, 0);
			this.tableLayout_Active.Name = "tableLayout_Active";
			this.tableLayout_Active.RowCount = 1;
			this.tableLayout_Active.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayout_Active.Size = new System.Drawing.Size(581, 27);
			this.tableLayout_Active.TabIndex = 0;
			// 
			// lblActive
			// 
			this.lblActive.AutoSize = true;
			this.lblActive.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblActive.Location = new System.Drawing.Point(3, 0);
			this.lblActive.Name = "lblActive";
			this.lblActive.Size = new System.Drawing.Size(134, 27);
			this.lblActive.TabIndex = 0;
			this.lblActive.Text = "|.grd_Default_Active";
			this.lblActive.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// chkbxActive
			// 
			this.chkbxActive.AutoSize = true;
			this.chkbxActive.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chkbxActive.Location = new System.Drawing.Point(143, 3);
			this.chkbxActive.Name = "chkbxActive";
			this.chkbxActive.Size = new System.Drawing.Size(435, 21);
			this.chkbxActive.TabIndex = 1;
			this.chkbxActive.UseVisualStyleBackColor = true;
			// 
			// movablePanel_PermitNumber
			// 
			this.movablePanel_PermitNumber.Active = true;
			this.movablePanel_PermitNumber.Controls.Add(this.tableLayout_PermitNumber);
			this.movablePanel_PermitNumber.Displayed = true;
			this.movableFlowLayout_General.SetFlowBreak(this.movablePanel_PermitNumber, true);
			this.movablePanel_PermitNumber.Location = new System.Drawing.Point(3, 135);
			this.movablePanel_PermitNumber.Name = "movablePanel_PermitNumber";
			this.movablePanel_PermitNumber.Size = new System.Drawing.Size(581, 27);
			this.movablePanel_PermitNumber.TabIndex = 5;
			this.movablePanel_PermitNumber.Text = "|.grd_Default_PermitNumber";
			// 
			// tableLayout_PermitNumber
			// 
			this.tableLayout_PermitNumber.ColumnCount = 2;
			this.tableLayout_PermitNumber.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
			this.tableLayout_PermitNumber.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayout_PermitNumber.Controls.Add(this.lblPermitNumber, 0, 0);
			this.tableLayout_PermitNumber.Controls.Add(this.txtPermitNumber, 1, 0);
			this.tableLayout_PermitNumber.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayout_PermitNumber.Location = new System.Drawing.Point(0, 0);
			this.tableLayout_PermitNumber.Name = "tableLayout_PermitNumber";
			this.tableLayout_PermitNumber.RowCount = 1;
			this.tableLayout_PermitNumber.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayout_PermitNumber.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tableLayout_PermitNumber.Size = new System.Drawing.Size(581, 27);
			this.tableLayout_PermitNumber.TabIndex = 0;
			// 
			// lblPermitNumber
			// 
			this.lblPermitNumber.AutoSize = true;
			this.lblPermitNumber.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblPermitNumber.Location = new System.Drawing.Point(3, 0);
			this.lblPermitNumber.Name = "lblPermitNumber";
			this.lblPermitNumber.Size = new System.Drawing.Size(134, 27);
			this.lblPermitNumber.TabIndex = 0;
			this.lblPermitNumber.Text = "|.grd_Default_PermitNumber";
			this.lblPermitNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtPermitNumber
			// 
			this.txtPermitNumber.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtPermitNumber.Location = new System.Drawing.Point(143, 3);
			this.txtPermitNumber.Name = "txtPermitNumber";
			this.txtPermitNumber.Size = new System.Drawing.Size(435, 20);
			this.txtPermitNumber.TabIndex = 1;			
			// 
			// movablePanel_PermitDate
			// 
			this.movablePanel_PermitDate.Active = true;
			this.movablePanel_PermitDate.Controls.Add(this.tableLayout_PermitDate);
			this.movablePanel_PermitDate.Displayed = true;
			this.movableFlowLayout_General.SetFlowBreak(this.movablePanel_PermitDate, true);
			this.movablePanel_PermitDate.Location = new System.Drawing.Point(3, 168);
			this.movablePanel_PermitDate.Name = "movablePanel_PermitDate";
			this.movablePanel_PermitDate.Size = new System.Drawing.Size(581, 27);
			this.movablePanel_PermitDate.TabIndex = 6;
			this.movablePanel_PermitDate.Text = "|.grd_Default_PermitDate";
			// 
			// tableLayout_PermitDate
			// 
			this.tableLayout_PermitDate.ColumnCount = 2;
			this.tableLayout_PermitDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
			this.tableLayout_PermitDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayout_PermitDate.Controls.Add(this.lblPermitDate, 0, 0);
			this.tableLayout_PermitDate.Controls.Add(this.atbPermitDate, 1, 0);
			this.tableLayout_PermitDate.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayout_PermitDate.Location = new System.Drawing.Point(0, 0);
			this.tableLayout_PermitDate.Name = "tableLayout_PermitDate";
			this.tableLayout_PermitDate.RowCount = 1;
			this.tableLayout_PermitDate.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayout_PermitDate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tableLayout_PermitDate.Size = new System.Drawing.Size(581, 27);
			this.tableLayout_PermitDate.TabIndex = 0;
			// 
			// lblPermitDate
			// 
			this.lblPermitDate.AutoSize = true;
			this.lblPermitDate.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblPermitDate.Location = new System.Drawing.Point(3, 0);
			this.lblPermitDate.Name = "lblPermitDate";
			this.lblPermitDate.Size = new System.Drawing.Size(134, 27);
			this.lblPermitDate.TabIndex = 0;
			this.lblPermitDate.Text = "|.grd_Default_PermitDate";
			this.lblPermitDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// atbPermitDate
			// 
			this.atbPermitDate.ZendeLia_Mode = ((ZendeLiaTextBoxMode)((ZendeLiaTextBoxMode.Calendar)));
			this.atbPermitDate.Dock = System.Windows.Forms.DockStyle.Fill;
			this.atbPermitDate.Location = new System.Drawing.Point(143, 3);
			this.atbPermitDate.Name = "atbPermitDate";
			this.atbPermitDate.Size = new System.Drawing.Size(435, 20);
			this.atbPermitDate.TabIndex = 1;			
			this.atbPermitDate.OnButtonClick += new System.EventHandler(this.atbPermitDate_OnButtonClick);
			this.atbPermitDate.Validated += new System.EventHandler(this.atbPermitDate_Validated);
			// 
			// movablePanel_PermitEffDate
			// 
			this.movablePanel_PermitEffDate.Active = true;
			this.movablePanel_PermitEffDate.Controls.Add(this.tableLayout_PermitEffDate);
			this.movablePanel_PermitEffDate.Displayed = true;
			this.movableFlowLayout_General.SetFlowBreak(this.movablePanel_PermitEffDate, true);
			this.movablePanel_PermitEffDate.Location = new System.Drawing.Point(3, 201);
			this.movablePanel_PermitEffDate.Name = "movablePanel_PermitEffDate";
			this.movablePanel_PermitEffDate.Size = new System.Drawing.Size(581, 27);
			this.movablePanel_PermitEffDate.TabIndex = 7;
			this.movablePanel_PermitEffDate.Text = "|.grd_Default_PermitEffDate";
			// 
			// tableLayout_PermitEffDate
			// 
			this.tableLayout_PermitEffDate.ColumnCount = 2;
			this.tableLayout_PermitEffDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
			this.tableLayout_PermitEffDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayout_PermitEffDate.Controls.Add(this.lblPermitEffDate, 0, 0);
			this.tableLayout_PermitEffDate.Controls.Add(this.atbPermitEffDate, 1, 0);
			this.tableLayout_PermitEffDate.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayout_PermitEffDate.Location = new System.Drawing.Point(0, 0);
			this.tableLayout_PermitEffDate.Name = "tableLayout_PermitEffDate";
			this.tableLayout_PermitEffDate.RowCount = 1;
			this.tableLayout_PermitEffDate.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayout_PermitEffDate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tableLayout_PermitEffDate.Size = new System.Drawing.Size(581, 27);
			this.tableLayout_PermitEffDate.TabIndex = 0;
			// 
			// lblPermitEffDate
			// 
			this.lblPermitEffDate.AutoSize = true;
			this.lblPermitEffDate.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblPermitEffDate.Location = new System.Drawing.Point(3, 0);
			this.lblPermitEffDate.Name = "lblPermitEffDate";
			this.lblPermitEffDate.Size = new System.Drawing.Size(134, 27);
			this.lblPermitEffDate.TabIndex = 0;
			this.lblPermitEffDate.Text = "|.grd_Default_PermitEffDate";
			this.lblPermitEffDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// atbPermitEffDate
			// 
			this.atbPermitEffDate.ZendeLia_Mode = ((ZendeLiaTextBoxMode)((ZendeLiaTextBoxMode.Calendar)));
			this.atbPermitEffDate.Dock = System.Windows.Forms.DockStyle.Fill;
			this.atbPermitEffDate.Location = new System.Drawing.Point(143, 3);
			this.atbPermitEffDate.Name = "atbPermitEffDate";
			this.atbPermitEffDate.Size = new System.Drawing.Size(435, 20);
			this.atbPermitEffDate.TabIndex = 1;			
			this.atbPermitEffDate.OnButtonClick += new System.EventHandler(this.atbPermitEffDate_OnButtonClick);
			this.atbPermitEffDate.Validated += new System.EventHandler(this.atbPermitEffDate_Validated);
			// 
			// movablePanel_PermitFee
			// 
			this.movablePanel_PermitFee.Active = true;
			this.movablePanel_PermitFee.Controls.Add(this.tableLayout_PermitFee);
			this.movablePanel_PermitFee.Displayed = true;
			this.movableFlowLayout_General.SetFlowBreak(this.movablePanel_PermitFee, true);
			this.movablePanel_PermitFee.Location = new System.Drawing.Point(3, 234);
			this.movablePanel_PermitFee.Name = "movablePanel_PermitFee";
			this.movablePanel_PermitFee.Size = new System.Drawing.Size(581, 27);
			this.movablePanel_PermitFee.TabIndex = 8;
			this.movablePanel_PermitFee.Text = "|.grd_Default_PermitFee";
			// 
			// tableLayout_PermitFee
			// 
			this.tableLayout_PermitFee.ColumnCount = 2;
			this.tableLayout_PermitFee.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
			this.tableLayout_PermitFee.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayout_PermitFee.Controls.Add(this.lblPermitFee, 0, 0);
			this.tableLayout_PermitFee.Controls.Add(this.txtPermitFee, 1, 0);
			this.tableLayout_PermitFee.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayout_PermitFee.Location = new System.Drawing.Point(0, 0);
			this.tableLayout_PermitFee.Name = "tableLayout_PermitFee";
			this.tableLayout_PermitFee.RowCount = 1;
			this.tableLayout_PermitFee.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayout_PermitFee.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tableLayout_PermitFee.Size = new System.Drawing.Size(581, 27);
			this.tableLayout_PermitFee.TabIndex = 0;
			// 
			// lblPermitFee
			// 
			this.lblPermitFee.AutoSize = true;
			this.lblPermitFee.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblPermitFee.Location = new System.Drawing.Point(3, 0);
			this.lblPermitFee.Name = "lblPermitFee";
			this.lblPermitFee.Size = new System.Drawing.Size(134, 27);
			this.lblPermitFee.TabIndex = 0;
			this.lblPermitFee.Text = "|.grd_Default_PermitFee";
			this.lblPermitFee.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtPermitFee
			// 
			this.txtPermitFee.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtPermitFee.Location = new System.Drawing.Point(143, 3);
			this.txtPermitFee.Name = "txtPermitFee";
			this.txtPermitFee.Size = new System.Drawing.Size(435, 20);
			this.txtPermitFee.TabIndex = 1;			
			// 
			// movablePanel_Drainage
			// 
			this.movablePanel_Drainage.Active = true;
			this.movablePanel_Drainage.Controls.Add(this.tableLayout_Drainage);
			this.movablePanel_Drainage.Displayed = true;
			this.movableFlowLayout_General.SetFlowBreak(this.movablePanel_Drainage, true);
			this.movablePanel_Drainage.Location = new System.Drawing.Point(3, 267);
			this.movablePanel_Drainage.Name = "movablePanel_Drainage";
			this.movablePanel_Drainage.Size = new System.Drawing.Size(581, 27);
			this.movablePanel_Drainage.TabIndex = 9;
			this.movablePanel_Drainage.Text = "|.grd_Default_Drainage";
			// 
			// tableLayout_Drainage
			// 
			this.tableLayout_Drainage.ColumnCount = 2;
			this.tableLayout_Drainage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
			this.tableLayout_Drainage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayout_Drainage.Controls.Add(this.lblDrainage, 0, 0);
			this.tableLayout_Drainage.Controls.Add(this.txtDrainage, 1, 0);
			this.tableLayout_Drainage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayout_Drainage.Location = new System.Drawing.Point(0, 0);
			this.tableLayout_Drainage.Name = "tableLayout_Drainage";
			this.tableLayout_Drainage.RowCount = 1;
			this.tableLayout_Drainage.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayout_Drainage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tableLayout_Drainage.Size = new System.Drawing.Size(581, 27);
			this.tableLayout_Drainage.TabIndex = 0;
			// 
			// lblDrainage
			// 
			this.lblDrainage.AutoSize = true;
			this.lblDrainage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDrainage.Location = new System.Drawing.Point(3, 0);
			this.lblDrainage.Name = "lblDrainage";
			this.lblDrainage.Size = new System.Drawing.Size(134, 27);
			this.lblDrainage.TabIndex = 0;
			this.lblDrainage.Text = "|.grd_Default_Drainage";
			this.lblDrainage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtDrainage
			// 
			this.txtDrainage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtDrainage.Location = new System.Drawing.Point(143, 3);
			this.txtDrainage.Name = "txtDrainage";
			this.txtDrainage.Size = new System.Drawing.Size(435, 20);
			this.txtDrainage.TabIndex = 1;			
			// 
			// movablePanel_SewerAccount
			// 
			this.movablePanel_SewerAccount.Active = true;
			this.movablePanel_SewerAccount.Controls.Add(this.tableLayout_SewerAccount);
			this.movablePanel_SewerAccount.Displayed = true;
			this.movableFlowLayout_General.SetFlowBreak(this.movablePanel_SewerAccount, true);
			this.movablePanel_SewerAccount.Location = new System.Drawing.Point(3, 300);
			this.movablePanel_SewerAccount.Name = "movablePanel_SewerAccount";
			this.movablePanel_SewerAccount.Size = new System.Drawing.Size(581, 27);
			this.movablePanel_SewerAccount.TabIndex = 10;
			this.movablePanel_SewerAccount.Text = "|.grd_Default_SewerAccount";
			// 
			// tableLayout_SewerAccount
			// 
			this.tableLayout_SewerAccount.ColumnCount = 2;
			this.tableLayout_SewerAccount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
			this.tableLayout_SewerAccount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayout_SewerAccount.Controls.Add(this.lblSewerAccount, 0, 0);
			this.tableLayout_SewerAccount.Controls.Add(this.txtSewerAccount, 1, 0);
			this.tableLayout_SewerAccount.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayout_SewerAccount.Location = new System.Drawing.Point(0, 0);
			this.tableLayout_SewerAccount.Name = "tableLayout_SewerAccount";
			this.tableLayout_SewerAccount.RowCount = 1;
			this.tableLayout_SewerAccount.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayout_SewerAccount.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tableLayout_SewerAccount.Size = new System.Drawing.Size(581, 27);
			this.tableLayout_SewerAccount.TabIndex = 0;
			// 
			// lblSewerAccount
			// 
			this.lblSewerAccount.AutoSize = true;
			this.lblSewerAccount.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblSewerAccount.Location = new System.Drawing.Point(3, 0);
			this.lblSewerAccount.Name = "lblSewerAccount";
			this.lblSewerAccount.Size = new System.Drawing.Size(134, 27);
			this.lblSewerAccount.TabIndex = 0;
			this.lblSewerAccount.Text = "|.grd_Default_SewerAccount";
			this.lblSewerAccount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtSewerAccount
			// 
			this.txtSewerAccount.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtSewerAccount.Location = new System.Drawing.Point(143, 3);
			this.txtSewerAccount.Name = "txtSewerAccount";
			this.txtSewerAccount.Size = new System.Drawing.Size(435, 20);
			this.txtSewerAccount.TabIndex = 1;			
			// 
			// movablePanel_WaterAccount
			// 
			this.movablePanel_WaterAccount.Active = true;
			this.movablePanel_WaterAccount.Controls.Add(this.tableLayout_WaterAccount);
			this.movablePanel_WaterAccount.Displayed = true;
			this.movableFlowLayout_General.SetFlowBreak(this.movablePanel_WaterAccount, true);
			this.movablePanel_WaterAccount.Location = new System.Drawing.Point(3, 333);
			this.movablePanel_WaterAccount.Name = "movablePanel_WaterAccount";
			this.movablePanel_WaterAccount.Size = new System.Drawing.Size(581, 27);
			this.movablePanel_WaterAccount.TabIndex = 11;
			this.movablePanel_WaterAccount.Text = "|.grd_Default_WaterAccount";
			// 
			// tableLayout_WaterAccount
			// 
			this.tableLayout_WaterAccount.ColumnCount = 2;
			this.tableLayout_WaterAccount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
			this.tableLayout_WaterAccount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayout_WaterAccount.Controls.Add(this.lblWaterAccount, 0, 0);
			this.tableLayout_WaterAccount.Controls.Add(this.txtWaterAccount, 1, 0);
			this.tableLayout_WaterAccount.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayout_WaterAccount.Location = new System.Drawing.Point(0, 0);
			this.tableLayout_WaterAccount.Name = "tableLayout_WaterAccount";
			this.tableLayout_WaterAccount.RowCount = 1;
			this.tableLayout_WaterAccount.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayout_WaterAccount.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tableLayout_WaterAccount.Size = new System.Drawing.Size(581, 27);
			this.tableLayout_WaterAccount.TabIndex = 0;
			// 
			// lblWaterAccount
			// 
			this.lblWaterAccount.AutoSize = true;
			this.lblWaterAccount.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblWaterAccount.Location = new System.Drawing.Point(3, 0);
			this.lblWaterAccount.Name = "lblWaterAccount";
			this.lblWaterAccount.Size = new System.Drawing.Size(134, 27);
			this.lblWaterAccount.TabIndex = 0;
			this.lblWaterAccount.Text = "|.grd_Default_WaterAccount";
			this.lblWaterAccount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtWaterAccount
			// 
			this.txtWaterAccount.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtWaterAccount.Location = new System.Drawing.Point(143, 3);
			this.txtWaterAccount.Name = "txtWaterAccount";
			this.txtWaterAccount.Size = new System.Drawing.Size(435, 20);
			this.txtWaterAccount.TabIndex = 1;			
			// 
			// movablePanel_Remarks
			// 
			this.movablePanel_Remarks.Active = true;
			this.movablePanel_Remarks.Controls.Add(this.tableLayout_Remarks);
			this.movablePanel_Remarks.Displayed = true;
			this.movableFlowLayout_General.SetFlowBreak(this.movablePanel_Remarks, true);
			this.movablePanel_Remarks.Location = new System.Drawing.Point(3, 366);
			this.movablePanel_Remarks.Name = "movablePanel_Remarks";
			this.movablePanel_Remarks.Size = new System.Drawing.Size(581, 27);
			this.movablePanel_Remarks.TabIndex = 12;
			this.movablePanel_Remarks.Text = "|.grd_Default_Remarks";
			// 
			// tableLayout_Remarks
			// 
			this.tableLayout_Remarks.ColumnCount = 2;
			this.tableLayout_Remarks.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
			this.tableLayout_Remarks.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayout_Remarks.Controls.Add(this.lblRemarks, 0, 0);
			this.tableLayout_Remarks.Controls.Add(this.txtRemarks, 1, 0);
			this.tableLayout_Remarks.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayout_Remarks.Location = new System.Drawing.Point(0, 0);
			this.tableLayout_Remarks.Name = "tableLayout_Remarks";
			this.tableLayout_Remarks.RowCount = 1;
			this.tableLayout_Remarks.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayout_Remarks.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tableLayout_Remarks.Size = new System.Drawing.Size(581, 27);
			this.tableLayout_Remarks.TabIndex = 0;
			// 
			// lblRemarks
			// 
			this.lblRemarks.AutoSize = true;
			this.lblRemarks.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblRemarks.Location = new System.Drawing.Point(3, 0);
			this.lblRemarks.Name = "lblRemarks";
			this.lblRemarks.Size = new System.Drawing.Size(134, 27);
			this.lblRemarks.TabIndex = 0;
			this.lblRemarks.Text = "|.grd_Default_Remarks";
			this.lblRemarks.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtRemarks
			// 
			this.txtRemarks.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtRemarks.Location = new System.Drawing.Point(143, 3);
			this.txtRemarks.Name = "txtRemarks";
			this.txtRemarks.Size = new System.Drawing.Size(435, 20);
			this.txtRemarks.TabIndex = 1;			
			// 
			// movablePanel_Spill
			// 
			this.movablePanel_Spill.Active = true;
			this.movablePanel_Spill.Controls.Add(this.tableLayout_Spill);
			this.movablePanel_Spill.Displayed = true;
			this.movableFlowLayout_General.SetFlowBreak(this.movablePanel_Spill, true);
			this.movablePanel_Spill.Location = new System.Drawing.Point(3, 399);
			this.movablePanel_Spill.Name = "movablePanel_Spill";
			this.movablePanel_Spill.Size = new System.Drawing.Size(581, 27);
			this.movablePanel_Spill.TabIndex = 13;
			this.movablePanel_Spill.Text = "|.grd_Default_Spill";
			// 
			// tableLayout_Spill
			// 
			this.tableLayout_Spill.ColumnCount = 2;
			this.tableLayout_Spill.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
			this.tableLayout_Spill.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayout_Spill.Controls.Add(this.lblSpill, 0, 0);
			this.tableLayout_Spill.Controls.Add(this.chkbxSpill, 1, 0);
			this.tableLayout_Spill.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayout_Spill.Location = new System.Drawing.Point(0, 0);
			this.tableLayout_Spill.Name = "tableLayout_Spill";
			this.tableLayout_Spill.RowCount = 1;
			this.tableLayout_Spill.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayout_Spill.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tableLayout_Spill.Size = new System.Drawing.Size(581, 27);
			this.tableLayout_Spill.TabIndex = 0;
			// 
			// lblSpill
			// 
			this.lblSpill.AutoSize = true;
			this.lblSpill.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblSpill.Location = new System.Drawing.Point(3, 0);
			this.lblSpill.Name = "lblSpill";
			this.lblSpill.Size = new System.Drawing.Size(134, 27);
			this.lblSpill.TabIndex = 0;
			this.lblSpill.Text = "|.grd_Default_Spill";
			this.lblSpill.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// chkbxSpill
			// 
			this.chkbxSpill.AutoSize = true;
			this.chkbxSpill.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chkbxSpill.Location = new System.Drawing.Point(143, 3);
			this.chkbxSpill.Name = "chkbxSpill";
			this.chkbxSpill.Size = new System.Drawing.Size(435, 21);
			this.chkbxSpill.TabIndex = 1;
			this.chkbxSpill.UseVisualStyleBackColor = true;
			// 
			// movablePanel_Solvent
			// 
			this.movablePanel_Solvent.Active = true;
			this.movablePanel_Solvent.Controls.Add(this.tableLayout_Solvent);
			this.movablePanel_Solvent.Displayed = true;
			this.movableFlowLayout_General.SetFlowBreak(this.movablePanel_Solvent, true);
			this.movablePanel_Solvent.Location = new System.Drawing.Point(3, 432);
			this.movablePanel_Solvent.Name = "movablePanel_Solvent";
			this.movablePanel_Solvent.Size = new System.Drawing.Size(581, 27);
			this.movablePanel_Solvent.TabIndex = 14;
			this.movablePanel_Solvent.Text = "|.grd_Default_Solvent";
			// 
			// tableLayout_Solvent
			// 
			this.tableLayout_Solvent.ColumnCount = 2;
			this.tableLayout_Solvent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
			this.tableLayout_Solvent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayout_Solvent.Controls.Add(this.lblSolvent, 0, 0);
			this.tableLayout_Solvent.Controls.Add(this.chkbxSolvent, 1, 0);
			this.tableLayout_Solvent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayout_Solvent.Location = new System.Drawing.Point(0, 0);
			this.tableLayout_Solvent.Name = "tableLayout_Solvent";
			this.tableLayout_Solvent.RowCount = 1;
			this.tableLayout_Solvent.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayout_Solvent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tableLayout_Solvent.Size = new System.Drawing.Size(581, 27);
			this.tableLayout_Solvent.TabIndex = 0;
			// 
			// lblSolvent
			// 
			this.lblSolvent.AutoSize = true;
			this.lblSolvent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblSolvent.Location = new System.Drawing.Point(3, 0);
			this.lblSolvent.Name = "lblSolvent";
			this.lblSolvent.Size = new System.Drawing.Size(134, 27);
			this.lblSolvent.TabIndex = 0;
			this.lblSolvent.Text = "|.grd_Default_Solvent";
			this.lblSolvent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// chkbxSolvent
			// 
			this.chkbxSolvent.AutoSize = true;
			this.chkbxSolvent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chkbxSolvent.Location = new System.Drawing.Point(143, 3);
			this.chkbxSolvent.Name = "chkbxSolvent";
			this.chkbxSolvent.Size = new System.Drawing.Size(435, 21);
			this.chkbxSolvent.TabIndex = 1;
			this.chkbxSolvent.UseVisualStyleBackColor = true;
			// 
			// movablePanel_TOMP
			// 
			this.movablePanel_TOMP.Active = true;
			this.movablePanel_TOMP.Controls.Add(this.tableLayout_TOMP);
			this.movablePanel_TOMP.Displayed = true;
			this.movableFlowLayout_General.SetFlowBreak(this.movablePanel_TOMP, true);
			this.movablePanel_TOMP.Location = new System.Drawing.Point(3, 465);
			this.movablePanel_TOMP.Name = "movablePanel_TOMP";
			this.movablePanel_TOMP.Size = new System.Drawing.Size(581, 27);
			this.movablePanel_TOMP.TabIndex = 15;
			this.movablePanel_TOMP.Text = "|.grd_Default_TOMP";
			// 
			// tableLayout_TOMP
			// 
			this.tableLayout_TOMP.ColumnCount = 2;
			this.tableLayout_TOMP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
			this.tableLayout_TOMP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayout_TOMP.Controls.Add(this.lblTOMP, 0, 0);
			this.tableLayout_TOMP.Controls.Add(this.chkbxTOMP, 1, 0);
			this.tableLayout_TOMP.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayout_TOMP.Location = new System.Drawing.Point(0, 0);
			this.tableLayout_TOMP.Name = "tableLayout_TOMP";
			this.tableLayout_TOMP.RowCount = 1;
			this.tableLayout_TOMP.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayout_TOMP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tableLayout_TOMP.Size = new System.Drawing.Size(581, 27);
			this.tableLayout_TOMP.TabIndex = 0;
			// 
			// lblTOMP
			// 
			this.lblTOMP.AutoSize = true;
			this.lblTOMP.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblTOMP.Location = new System.Drawing.Point(3, 0);
			this.lblTOMP.Name = "lblTOMP";
			this.lblTOMP.Size = new System.Drawing.Size(134, 27);
			this.lblTOMP.TabIndex = 0;
			this.lblTOMP.Text = "|.grd_Default_TOMP";
			this.lblTOMP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// chkbxTOMP
			// 
			this.chkbxTOMP.AutoSize = true;
			this.chkbxTOMP.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chkbxTOMP.Location = new System.Drawing.Point(143, 3);
			this.chkbxTOMP.Name = "chkbxTOMP";
			this.chkbxTOMP.Size = new System.Drawing.Size(435, 21);
			this.chkbxTOMP.TabIndex = 1;
			this.chkbxTOMP.UseVisualStyleBackColor = true;
			// 
			// tabPage_Contacts
			// 
			this.tabPage_Contacts.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage_Contacts.Controls.Add(this.movableFlowLayout1);
			this.tabPage_Contacts.Location = new System.Drawing.Point(4, 23);
			this.tabPage_Contacts.Name = "tabPage_Contacts";
			this.tabPage_Contacts.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_Contacts.Size = new System.Drawing.Size(609, 483);
			this.tabPage_Contacts.TabIndex = 1;
			this.tabPage_Contacts.Text = "Contacts";
			// 
			// movableFlowLayout1
			// 
			this.movableFlowLayout1.AutoScroll = true;
			this.movableFlowLayout1.Controls.Add(this.movablePanel_PrimaryContact);
			this.movableFlowLayout1.Controls.Add(this.movablePanel_Contact1_Name);
			this.movableFlowLayout1.Controls.Add(this.movablePanel_Contact1_Title);
			this.movableFlowLayout1.Controls.Add(this.movablePanel_Contact1_Address);
			this.movableFlowLayout1.Controls.Add(this.movablePanel_Contact1_Phone);
			this.movableFlowLayout1.Controls.Add(this.movablePanel_Contact1_Fax);
			this.movableFlowLayout1.Controls.Add(this.movablePanel_Contact1_Email);
			this.movableFlowLayout1.Controls.Add(this.movablePanel_Contact1_Remark);
			this.movableFlowLayout1.Controls.Add(this.movablePanel_Contact2_Name);
			this.movableFlowLayout1.Controls.Add(this.movablePanel_Contact2_Title);
			this.movableFlowLayout1.Controls.Add(this.movablePanel_Contact2_Address);
			this.movableFlowLayout1.Controls.Add(this.movablePanel_Contact2_Phone);
			this.movableFlowLayout1.Controls.Add(this.movablePanel_Contact2_Fax);
			this.movableFlowLayout1.Controls.Add(this.movablePanel_Contact2_Email);
			this.movableFlowLayout1.Controls.Add(this.movablePanel_Contact2_Remark);
			this.movableFlowLayout1.Controls.Add(this.movablePanel_Contact3_Name);
			this.movableFlowLayout1.Controls.Add(this.movablePanel_Contact3_Title);
			this.movableFlowLayout1.Controls.Add(this.movablePanel_Contact3_Address);
			this.movableFlowLayout1.Controls.Add(this.movablePanel_Contact3_Phone);
			this.movableFlowLayout1.Controls.Add(this.movablePanel_Contact3_Fax);
			this.movableFlowLayout1.Controls.Add(this.movablePanel_Contact3_Email);
			this.movableFlowLayout1.Controls.Add(this.movablePanel_Contact3_Remark);
			this.movableFlowLayout1.Controls.Add(this.movablePanel_Contact4_Name);
			this.movableFlowLayout1.Controls.Add(this.movablePanel_Contact4_Title);
			this.movableFlowLayout1.Controls.Add(this.movablePanel_Contact4_Address);
			this.movableFlowLayout1.Controls.Add(this.movablePanel_Contact4_Phone);
			this.movableFlowLayout1.Controls.Add(this.movablePanel_Contact4_Fax);
			this.movableFlowLayout1.Controls.Add(this.movablePanel_Contact4_Email);
			this.movableFlowLayout1.Controls.Add(this.movablePanel_Contact4_Remark);
			this.movableFlowLayout1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.movableFlowLayout1.Location = new System.Drawing.Point(3, 3);
			this.movableFlowLayout1.Name = "movableFlowLayout1";
			this.movableFlowLayout1.Size = new System.Drawing.Size(603, 477);
			this.movableFlowLayout1.TabIndex = 1;
			// 
			// movablePanel_PrimaryContact
			// 
			this.movablePanel_PrimaryContact.Active = true;
			this.movablePanel_PrimaryContact.Controls.Add(this.tableLayout_PrimaryContact);
			this.movablePanel_PrimaryContact.Displayed = true;
			this.movableFlowLayout1.SetFlowBreak(this.movablePanel_PrimaryContact, true);
			this.movablePanel_PrimaryContact.Location = new System.Drawing.Point(3, 3);
			this.movablePanel_PrimaryContact.Name = "movablePanel_PrimaryContact";
			this.movablePanel_PrimaryContact.Size = new System.Drawing.Size(578, 27);
			this.movablePanel_PrimaryContact.TabIndex = 12;
			this.movablePanel_PrimaryContact.Text = "|.grd_Default_PrimaryContact";
			// 
			// tableLayout_PrimaryContact
			// 
			this.tableLayout_PrimaryContact.ColumnCount = 2;
			this.tableLayout_PrimaryContact.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
			this.tableLayout_PrimaryContact.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayout_PrimaryContact.Controls.Add(this.lblPrimaryContact, 0, 0);
			this.tableLayout_PrimaryContact.Controls.Add(this.cmbPrimaryContact, 1, 0);
			this.tableLayout_PrimaryContact.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayout_PrimaryContact.Location = new System.Drawing.Point(0, 0);
			this.tableLayout_PrimaryContact.Name = "tableLayout_PrimaryContact";
			this.tableLayout_PrimaryContact.RowCount = 1;
			this.tableLayout_PrimaryContact.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayout_PrimaryContact.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tableLayout_PrimaryContact.Size = new System.Drawing.Size(578, 27);
			this.tableLayout_PrimaryContact.TabIndex = 0;
			// 
			// lblPrimaryContact
			// 
			this.lblPrimaryContact.AutoSize = true;
			this.lblPrimaryContact.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblPrimaryContact.Location = new System.Drawing.Point(3, 0);
			this.lblPrimaryContact.Name = "lblPrimaryContact";
			this.lblPrimaryContact.Size = new System.Drawing.Size(134, 27);
			this.lblPrimaryContact.TabIndex = 0;
			this.lblPrimaryContact.Text = "|.grd_Default_PrimaryContact";
			this.lblPrimaryContact.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbPrimaryContact
			// 
			this.cmbPrimaryContact.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cmbPrimaryContact.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPrimaryContact.FormattingEnabled = true;
			this.cmbPrimaryContact.Location = new System.Drawing.Point(143, 3);
			this.cmbPrimaryContact.Name = "cmbPrimaryContact";
			this.cmbPrimaryContact.Size = new System.Drawing.Size(432, 21);
			this.cmbPrimaryContact.TabIndex = 1;
			// 
			// movablePanel_Contact1_Name
			// 
			this.movablePanel_Contact1_Name.Active = true;
			this.movablePanel_Contact1_Name.Controls.Add(this.tableLayout_Contact1_Name);
			this.movablePanel_Contact1_Name.Displayed = true;
			this.movableFlowLayout1.SetFlowBreak(this.movablePanel_Contact1_Name, true);
			this.movablePanel_Contact1_Name.Location = new System.Drawing.Point(3, 36);
			this.movablePanel_Contact1_Name.Name = "movablePanel_Contact1_Name";
			this.movablePanel_Contact1_Name.Size = new System.Drawing.Size(578, 27);
			this.movablePanel_Contact1_Name.TabIndex = 13;
			this.movablePanel_Contact1_Name.Text = "|.grd_Default_Contact1_Name";
			// 
			// tableLayout_Contact1_Name
			// 
			this.tableLayout_Contact1_Name.ColumnCount = 2;
			this.tableLayout_Contact1_Name.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
			this.tableLayout_Contact1_Name.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayout_Contact1_Name.Controls.Add(this.lblContact1_Name, 0, 0);
			this.tableLayout_Contact1_Name.Controls.Add(this.txtContact1_Name, 1, 0);
			this.tableLayout_Contact1_Name.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayout_Contact1_Name.Location = new System.Drawing.Point(0, 0);
			this.tableLayout_Contact1_Name.Name = "tableLayout_Contact1_Name";
			this.tableLayout_Contact1_Name.RowCount = 1;
			this.tableLayout_Contact1_Name.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayout_Contact1_Name.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tableLayout_Contact1_Name.Size = new System.Drawing.Size(578, 27);
			this.tableLayout_Contact1_Name.TabIndex = 0;
			// 
			// lblContact1_Name
			// 
			this.lblContact1_Name.AutoSize = true;
			this.lblContact1_Name.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblContact1_Name.Location = new System.Drawing.Point(3, 0);
			this.lblContact1_Name.Name = "lblContact1_Name";
			this.lblContact1_Name.Size = new System.Drawing.Size(134, 27);
			this.lblContact1_Name.TabIndex = 0;
			this.lblContact1_Name.Text = "|.grd_Default_Contact1_Name";
			this.lblContact1_Name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtContact1_Name
			// 
			this.txtContact1_Name.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtContact1_Name.Location = new System.Drawing.Point(143, 3);
			this.txtContact1_Name.Name = "txtContact1_Name";
			this.txtContact1_Name.Size = new System.Drawing.Size(432, 20);
			this.txtContact1_Name.TabIndex = 1;			
			// 
			// movablePanel_Contact1_Title
			// 
			this.movablePanel_Contact1_Title.Active = true;
			this.movablePanel_Contact1_Title.Controls.Add(this.tableLayout_Contact1_Title);
			this.movablePanel_Contact1_Title.Displayed = true;
			this.movableFlowLayout1.SetFlowBreak(this.movablePanel_Contact1_Title, true);
			this.movablePanel_Contact1_Title.Location = new System.Drawing.Point(3, 69);
			this.movablePanel_Contact1_Title.Name = "movablePanel_Contact1_Title";
			this.movablePanel_Contact1_Title.Size = new System.Drawing.Size(578, 27);
			this.movablePanel_Contact1_Title.TabIndex = 14;
			this.movablePanel_Contact1_Title.Text = "|.grd_Default_Contact1_Title";
			// 
			// tableLayout_Contact1_Title
			// 
			this.tableLayout_Contact1_Title.ColumnCount = 2;
			this.tableLayout_Contact1_Title.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
			this.tableLayout_Contact1_Title.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayout_Contact1_Title.Controls.Add(this.lblContact1_Title, 0, 0);
			this.tableLayout_Contact1_Title.Controls.Add(this.txtContact1_Title, 1, 0);
			this.tableLayout_Contact1_Title.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayout_Contact1_Title.Location = new System.Drawing.Point(0, 0);
			this.tableLayout_Contact1_Title.Name = "tableLayout_Contact1_Title";
			this.tableLayout_Contact1_Title.RowCount = 1;
			this.tableLayout_Contact1_Title.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayout_Contact1_Title.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tableLayout_Contact1_Title.Size = new System.Drawing.Size(578, 27);
			this.tableLayout_Contact1_Title.TabIndex = 0;
			// 
			// lblContact1_Title
			// 
			this.lblContact1_Title.AutoSize = true;
			this.lblContact1_Title.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblContact1_Title.Location = new System.Drawing.Point(3, 0);
			this.lblContact1_Title.Name = "lblContact1_Title";
			this.lblContact1_Title.Size = new System.Drawing.Size(134, 27);
			this.lblContact1_Title.TabIndex = 0;
			this.lblContact1_Title.Text = "|.grd_Default_Contact1_Title";
			this.lblContact1_Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtContact1_Title
			// 
			this.txtContact1_Title.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtContact1_Title.Location = new System.Drawing.Point(143, 3);
			this.txtContact1_Title.Name = "txtContact1_Title";
			this.txtContact1_Title.Size = new System.Drawing.Size(432, 20);
			this.txtContact1_Title.TabIndex = 1;			
			// 
			// movablePanel_Contact1_Address
			// 
			this.movablePanel_Contact1_Address.Active = true;
			this.movablePanel_Contact1_Address.Controls.Add(this.tableLayout_Contact1_Address);
			this.movablePanel_Contact1_Address.Displayed = true;
			this.movableFlowLayout1.SetFlowBreak(this.movablePanel_Contact1_Address, true);
			this.movablePanel_Contact1_Address.Location = new System.Drawing.Point(3, 102);
			this.movablePanel_Contact1_Address.Name = "movablePanel_Contact1_Address";
			this.movablePanel_Contact1_Address.Size = new System.Drawing.Size(578, 27);
			this.movablePanel_Contact1_Address.TabIndex = 15;
			this.movablePanel_Contact1_Address.Text = "|.grd_Default_Contact1_Address";
			// 
			// tableLayout_Contact1_Address
			// 
			this.tableLayout_Contact1_Address.ColumnCount = 2;
			this.tableLayout_Contact1_Address.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
			this.tableLayout_Contact1_Address.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayout_Contact1_Address.Controls.Add(this.lblContact1_Address, 0, 0);
			this.tableLayout_Contact1_Address.Controls.Add(this.txtContact1_Address, 1, 0);
			this.tableLayout_Contact1_Address.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayout_Contact1_Address.Location = new System.Drawing.Point(0, 0);
			this.tableLayout_Contact1_Address.Name = "tableLayout_Contact1_Address";
			this.tableLayout_Contact1_Address.RowCount = 1;
			this.tableLayout_Contact1_Address.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayout_Contact1_Address.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tableLayout_Contact1_Address.Size = new System.Drawing.Size(578, 27);
			this.tableLayout_Contact1_Address.TabIndex = 0;
			// 
			// lblContact1_Address
			// 
			this.lblContact1_Address.AutoSize = true;
			this.lblContact1_Address.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblContact1_Address.Location = new System.Drawing.Point(3, 0);
			this.lblContact1_Address.Name = "lblContact1_Address";
			this.lblContact1_Address.Size = new System.Drawing.Size(134, 27);
			this.lblContact1_Address.TabIndex = 0;
			this.lblContact1_Address.Text = "|.grd_Default_Contact1_Address";
			this.lblContact1_Address.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtContact1_Address
			// 
			this.txtContact1_Address.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtContact1_Address.Location = new System.Drawing.Point(143, 3);
			this.txtContact1_Address.Name = "txtContact1_Address";
			this.txtContact1_Address.Size = new System.Drawing.Size(432, 20);
			this.txtContact1_Address.TabIndex = 1;			
			// 
			// movablePanel_Contact1_Phone
			// 
			this.movablePanel_Contact1_Phone.Active = true;
			this.movablePanel_Contact1_Phone.Controls.Add(this.tableLayout_Contact1_Phone);
			this.movablePanel_Contact1_Phone.Displayed = true;
			this.movableFlowLayout1.SetFlowBreak(this.movablePanel_Contact1_Phone, true);
			this.movablePanel_Contact1_Phone.Location = new System.Drawing.Point(3, 135);
			this.movablePanel_Contact1_Phone.Name = "movablePanel_Contact1_Phone";
			this.movablePanel_Contact1_Phone.Size = new System.Drawing.Size(578, 27);
			this.movablePanel_Contact1_Phone.TabIndex = 16;
			this.movablePanel_Contact1_Phone.Text = "|.grd_Default_Contact1_Phone";
			// 
			// tableLayout_Contact1_Phone
			// 
			this.tableLayout_Contact1_Phone.ColumnCount = 2;
			this.tableLayout_Contact1_Phone.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
			this.tableLayout_Contact1_Phone.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayout_Contact1_Phone.Controls.Add(this.lblContact1_Phone, 0, 0);
			this.tableLayout_Contact1_Phone.Controls.Add(this.txtContact1_Phone, 1, 0);
			this.tableLayout_Contact1_Phone.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayout_Contact1_Phone.Location = new System.Drawing.Point(0, 0);
			this.tableLayout_Contact1_Phone.Name = "tableLayout_Contact1_Phone";
			this.tableLayout_Contact1_Phone.RowCount = 1;
			this.tableLayout_Contact1_Phone.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayout_Contact1_Phone.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tableLayout_Contact1_Phone.Size = new System.Drawing.Size(578, 27);
			this.tableLayout_Contact1_Phone.TabIndex = 0;
			// 
			// lblContact1_Phone
			// 
			this.lblContact1_Phone.AutoSize = true;
			this.lblContact1_Phone.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblContact1_Phone.Location = new System.Drawing.Point(3, 0);
			this.lblContact1_Phone.Name = "lblContact1_Phone";
			this.lblContact1_Phone.Size = new System.Drawing.Size(134, 27);
			this.lblContact1_Phone.TabIndex = 0;
			this.lblContact1_Phone.Text = "|.grd_Default_Contact1_Phone";
			this.lblContact1_Phone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtContact1_Phone
			// 
			this.txtContact1_Phone.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtContact1_Phone.Location = new System.Drawing.Point(143, 3);
			this.txtContact1_Phone.Name = "txtContact1_Phone";
			this.txtContact1_Phone.Size = new System.Drawing.Size(432, 20);
			this.txtContact1_Phone.TabIndex = 1;			
			// 
			// movablePanel_Contact1_Fax
			// 
			this.movablePanel_Contact1_Fax.Active = true;
			this.movablePanel_Contact1_Fax.Controls.Add(this.tableLayout_Contact1_Fax);
			this.movablePanel_Contact1_Fax.Displayed = true;
			this.movableFlowLayout1.SetFlowBreak(this.movablePanel_Contact1_Fax, true);
			this.movablePanel_Contact1_Fax.Location = new System.Drawing.Point(3, 168);
			this.movablePanel_Contact1_Fax.Name = "movablePanel_Contact1_Fax";
			this.movablePanel_Contact1_Fax.Size = new System.Drawing.Size(578, 27);
			this.movablePanel_Contact1_Fax.TabIndex = 17;
			this.movablePanel_Contact1_Fax.Text = "|.grd_Default_Contact1_Fax";
			// 
			// tableLayout_Contact1_Fax
			// 
			this.tableLayout_Contact1_Fax.ColumnCount = 2;
			this.tableLayout_Contact1_Fax.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
			this.tableLayout_Contact1_Fax.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayout_Contact1_Fax.Controls.Add(this.lblContact1_Fax, 0, 0);
			this.tableLayout_Contact1_Fax.Controls.Add(this.txtContact1_Fax, 1, 0);
			this.tableLayout_Contact1_Fax.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayout_Contact1_Fax.Location = new System.Drawing.Point(0, 0);
			this.tableLayout_Contact1_Fax.Name = "tableLayout_Contact1_Fax";
			this.tableLayout_Contact1_Fax.RowCount = 1;
			this.tableLayout_Contact1_Fax.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayout_Contact1_Fax.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tableLayout_Contact1_Fax.Size = new System.Drawing.Size(578, 27);
			this.tableLayout_Contact1_Fax.TabIndex = 0;
			// 
			// lblContact1_Fax
			// 
			this.lblContact1_Fax.AutoSize = true;
			this.lblContact1_Fax.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblContact1_Fax.Location = new System.Drawing.Point(3, 0);
			this.lblContact1_Fax.Name = "lblContact1_Fax";
			this.lblContact1_Fax.Size = new System.Drawing.Size(134, 27);
			this.lblContact1_Fax.TabIndex = 0;
			this.lblContact1_Fax.Text = "|.grd_Default_Contact1_Fax";
			this.lblContact1_Fax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtContact1_Fax
			// 
			this.txtContact1_Fax.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtContact1_Fax.Location = new System.Drawing.Point(143, 3);
			this.txtContact1_Fax.Name = "txtContact1_Fax";
			this.txtContact1_Fax.Size = new System.Drawing.Size(432, 20);
			this.txtContact1_Fax.TabIndex = 1;			
			// 
			// movablePanel_Contact1_Email
			// 
			this.movablePanel_Contact1_Email.Active = true;
			this.movablePanel_Contact1_Email.Controls.Add(this.tableLayout_Contact1_Email);
			this.movablePanel_Contact1_Email.Displayed = true;
			this.movableFlowLayout1.SetFlowBreak(this.movablePanel_Contact1_Email, true);
			this.movablePanel_Contact1_Email.Location = new System.Drawing.Point(3, 201);
			this.movablePanel_Contact1_Email.Name = "movablePanel_Contact1_Email";
			this.movablePanel_Contact1_Email.Size = new System.Drawing.Size(578, 27);
			this.movablePanel_Contact1_Email.TabIndex = 18;
			this.movablePanel_Contact1_Email.Text = "|.grd_Default_Contact1_Email";
			// 
			// tableLayout_Contact1_Email
			// 
			this.tableLayout_Contact1_Email.ColumnCount = 2;
			this.tableLayout_Contact1_Email.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
			this.tableLayout_Contact1_Email.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayout_Contact1_Email.Controls.Add(this.lblContact1_Email, 0, 0);
			this.tableLayout_Contact1_Email.Controls.Add(this.txtContact1_Email, 1, 0);
			this.tableLayout_Contact1_Email.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayout_Contact1_Email.Location = new System.Drawing.Point(0, 0);
			this.tableLayout_Contact1_Email.Name = "tableLayout_Contact1_Email";
			this.tableLayout_Contact1_Email.RowCount = 1;
			this.tableLayout_Contact1_Email.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayout_Contact1_Email.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tableLayout_Contact1_Email.Size = new System.Drawing.Size(578, 27);
			this.tableLayout_Contact1_Email.TabIndex = 0;
			// 
			// lblContact1_Email
			// 
			this.lblContact1_Email.AutoSize = true;
			this.lblContact1_Email.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblContact1_Email.Location = new System.Drawing.Point(3, 0);
			this.lblContact1_Email.Name = "lblContact1_Email";
			this.lblContact1_Email.Size = new System.Drawing.Size(134, 27);
			this.lblContact1_Email.TabIndex = 0;
			this.lblContact1_Email.Text = "|.grd_Default_Contact1_Email";
			this.lblContact1_Email.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtContact1_Email
			// 
			this.txtContact1_Email.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtContact1_Email.Location = new System.Drawing.Point(143, 3);
			this.txtContact1_Email.Name = "txtContact1_Email";
			this.txtContact1_Email.Size = new System.Drawing.Size(432, 20);
			this.txtContact1_Email.TabIndex = 1;			
			// 
			// movablePanel_Contact1_Remark
			// 
			this.movablePanel_Contact1_Remark.Active = true;
			this.movablePanel_Contact1_Remark.Controls.Add(this.tableLayout2_Contact1_Remark);
			this.movablePanel_Contact1_Remark.Displayed = true;
			this.movableFlowLayout1.SetFlowBreak(this.movablePanel_Contact1_Remark, true);
			this.movablePanel_Contact1_Remark.Location = new System.Drawing.Point(3, 234);
			this.movablePanel_Contact1_Remark.Name = "movablePanel_Contact1_Remark";
			this.movablePanel_Contact1_Remark.Size = new System.Drawing.Size(578, 27);
			this.movablePanel_Contact1_Remark.TabIndex = 19;
			this.movablePanel_Contact1_Remark.Text = "|.grd_Default_Contact1_Remark";
			// 
			// tableLayout2_Contact1_Remark
			// 
			this.tableLayout2_Contact1_Remark.ColumnCount = 2;
			this.tableLayout2_Contact1_Remark.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
			this.tableLayout2_Contact1_Remark.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayout2_Contact1_Remark.Controls.Add(this.lblContact1_Remark, 0, 0);
			this.tableLayout2_Contact1_Remark.Controls.Add(this.txtContact1_Remark, 1, 0);
			this.tableLayout2_Contact1_Remark.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayout2_Contact1_Remark.Location = new System.Drawing.Point(0, 0);
			this.tableLayout2_Contact1_Remark.Name = "tableLayout2_Contact1_Remark";
			this.tableLayout2_Contact1_Remark.RowCount = 1;
			this.tableLayout2_Contact1_Remark.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayout2_Contact1_Remark.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tableLayout2_Contact1_Remark.Size = new System.Drawing.Size(578, 27);
			this.tableLayout2_Contact1_Remark.TabIndex = 0;
			// 
			// lblContact1_Remark
			// 
			this.lblContact1_Remark.AutoSize = true;
			this.lblContact1_Remark.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblContact1_Remark.Location = new System.Drawing.Point(3, 0);
			this.lblContact1_Remark.Name = "lblContact1_Remark";
			this.lblContact1_Remark.Size = new System.Drawing.Size(134, 27);
			this.lblContact1_Remark.TabIndex = 0;
			this.lblContact1_Remark.Text = "|.grd_Default_Contact1_Remark";
			this.lblContact1_Remark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtContact1_Remark
			// 
			this.txtContact1_Remark.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtContact1_Remark.Location = new System.Drawing.Point(143, 3);
			this.txtContact1_Remark.Name = "txtContact1_Remark";
			this.txtContact1_Remark.Size = new System.Drawing.Size(432, 20);
			this.txtContact1_Remark.TabIndex = 1;			
			// 
			// movablePanel_Contact2_Name
			// 
			this.movablePanel_Contact2_Name.Active = true;
			this.movablePanel_Contact2_Name.Controls.Add(this.tableLayout_Contact2_Name);
			this.movablePanel_Contact2_Name.Displayed = true;
        }
    }
}
