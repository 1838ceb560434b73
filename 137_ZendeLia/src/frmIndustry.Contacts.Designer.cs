namespace ZendeLia
{
    partial class frmIndustry
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart3()
        {
            this.movableFlowLayout1.SetFlowBreak(this.movablePanel_Contact2_Name, true);
            this.movablePanel_Contact2_Name.Location = new System.Drawing.Point(3, 267);
            this.movablePanel_Contact2_Name.Name = "movablePanel_Contact2_Name";
            this.movablePanel_Contact2_Name.Size = new System.Drawing.Size(578, 27);
            this.movablePanel_Contact2_Name.TabIndex = 20;
            this.movablePanel_Contact2_Name.Text = "|.grd_Default_Contact2_Name";
            // 
            // tableLayout_Contact2_Name
            // 
            this.tableLayout_Contact2_Name.ColumnCount = 2;
            this.tableLayout_Contact2_Name.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayout_Contact2_Name.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayout_Contact2_Name.Controls.Add(this.lblContact2_Name, 0, 0);
            this.tableLayout_Contact2_Name.Controls.Add(this.txtContact2_Name, 1, 0);
            this.tableLayout_Contact2_Name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayout_Contact2_Name.Location = new System.Drawing.Point(0, 0);
            this.tableLayout_Contact2_Name.Name = "tableLayout_Contact2_Name";
            this.tableLayout_Contact2_Name.RowCount = 1;
            this.tableLayout_Contact2_Name.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayout_Contact2_Name.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayout_Contact2_Name.Size = new System.Drawing.Size(578, 27);
            this.tableLayout_Contact2_Name.TabIndex = 0;
            // 
            // lblContact2_Name
            // 
            this.lblContact2_Name.AutoSize = true;
            this.lblContact2_Name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblContact2_Name.Location = new System.Drawing.Point(3, 0);
            this.lblContact2_Name.Name = "lblContact2_Name";
            this.lblContact2_Name.Size = new System.Drawing.Size(134, 27);
            this.lblContact2_Name.TabIndex = 0;
            this.lblContact2_Name.Text = "|.grd_Default_Contact2_Name";
            this.lblContact2_Name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtContact2_Name
            // 
            this.txtContact2_Name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtContact2_Name.Location = new System.Drawing.Point(143, 3);
            this.txtContact2_Name.Name = "txtContact2_Name";
            this.txtContact2_Name.Size = new System.Drawing.Size(432, 20);
            this.txtContact2_Name.TabIndex = 1;
            // 
            // movablePanel_Contact2_Title
            // 
            this.movablePanel_Contact2_Title.Active = true;
            this.movablePanel_Contact2_Title.Controls.Add(this.tableLayout_Contact2_Title);
            this.movablePanel_Contact2_Title.Displayed = true;
            this.movableFlowLayout1.SetFlowBreak(this.movablePanel_Contact2_Title, true);
            this.movablePanel_Contact2_Title.Location = new System.Drawing.Point(3, 300);
            this.movablePanel_Contact2_Title.Name = "movablePanel_Contact2_Title";
            this.movablePanel_Contact2_Title.Size = new System.Drawing.Size(578, 27);
            this.movablePanel_Contact2_Title.TabIndex = 21;
            this.movablePanel_Contact2_Title.Text = "|.grd_Default_Contact2_Title";
            // 
            // tableLayout_Contact2_Title
            // 
            this.tableLayout_Contact2_Title.ColumnCount = 2;
            this.tableLayout_Contact2_Title.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayout_Contact2_Title.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayout_Contact2_Title.Controls.Add(this.lblContact2_Title, 0, 0);
            this.tableLayout_Contact2_Title.Controls.Add(this.txtContact2_Title, 1, 0);
            this.tableLayout_Contact2_Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayout_Contact2_Title.Location = new System.Drawing.Point(0, 0);
            this.tableLayout_Contact2_Title.Name = "tableLayout_Contact2_Title";
            this.tableLayout_Contact2_Title.RowCount = 1;
            this.tableLayout_Contact2_Title.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayout_Contact2_Title.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayout_Contact2_Title.Size = new System.Drawing.Size(578, 27);
            this.tableLayout_Contact2_Title.TabIndex = 0;
            // 
            // lblContact2_Title
            // 
            this.lblContact2_Title.AutoSize = true;
            this.lblContact2_Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblContact2_Title.Location = new System.Drawing.Point(3, 0);
            this.lblContact2_Title.Name = "lblContact2_Title";
            this.lblContact2_Title.Size = new System.Drawing.Size(134, 27);
            this.lblContact2_Title.TabIndex = 0;
            this.lblContact2_Title.Text = "|.grd_Default_Contact2_Title";
            this.lblContact2_Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtContact2_Title
            // 
            this.txtContact2_Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtContact2_Title.Location = new System.Drawing.Point(143, 3);
            this.txtContact2_Title.Name = "txtContact2_Title";
            this.txtContact2_Title.Size = new System.Drawing.Size(432, 20);
            this.txtContact2_Title.TabIndex = 1;
            // 
            // movablePanel_Contact2_Address
            // 
            this.movablePanel_Contact2_Address.Active = true;
            this.movablePanel_Contact2_Address.Controls.Add(this.tableLayout_Contact2_Address);
            this.movablePanel_Contact2_Address.Displayed = true;
            this.movableFlowLayout1.SetFlowBreak(this.movablePanel_Contact2_Address, true);
            this.movablePanel_Contact2_Address.Location = new System.Drawing.Point(3, 333);
            this.movablePanel_Contact2_Address.Name = "movablePanel_Contact2_Address";
            this.movablePanel_Contact2_Address.Size = new System.Drawing.Size(578, 27);
            this.movablePanel_Contact2_Address.TabIndex = 22;
            this.movablePanel_Contact2_Address.Text = "|.grd_Default_Contact2_Address";
            // 
            // tableLayout_Contact2_Address
            // 
            this.tableLayout_Contact2_Address.ColumnCount = 2;
            this.tableLayout_Contact2_Address.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayout_Contact2_Address.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayout_Contact2_Address.Controls.Add(this.lblContact2_Address, 0, 0);
            this.tableLayout_Contact2_Address.Controls.Add(this.txtContact2_Address, 1, 0);
            this.tableLayout_Contact2_Address.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayout_Contact2_Address.Location = new System.Drawing.Point(0, 0);
            this.tableLayout_Contact2_Address.Name = "tableLayout_Contact2_Address";
            this.tableLayout_Contact2_Address.RowCount = 1;
            this.tableLayout_Contact2_Address.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayout_Contact2_Address.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayout_Contact2_Address.Size = new System.Drawing.Size(578, 27);
            this.tableLayout_Contact2_Address.TabIndex = 0;
            // 
            // lblContact2_Address
            // 
            this.lblContact2_Address.AutoSize = true;
            this.lblContact2_Address.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblContact2_Address.Location = new System.Drawing.Point(3, 0);
            this.lblContact2_Address.Name = "lblContact2_Address";
            this.lblContact2_Address.Size = new System.Drawing.Size(134, 27);
            this.lblContact2_Address.TabIndex = 0;
            this.lblContact2_Address.Text = "|.grd_Default_Contact2_Address";
            this.lblContact2_Address.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtContact2_Address
            // 
            this.txtContact2_Address.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtContact2_Address.Location = new System.Drawing.Point(143, 3);
            this.txtContact2_Address.Name = "txtContact2_Address";
            this.txtContact2_Address.Size = new System.Drawing.Size(432, 20);
            this.txtContact2_Address.TabIndex = 1;
            // 
            // movablePanel_Contact2_Phone
            // 
            this.movablePanel_Contact2_Phone.Active = true;
            this.movablePanel_Contact2_Phone.Controls.Add(this.tableLayout_Contact2_Phone);
            this.movablePanel_Contact2_Phone.Displayed = true;
            this.movableFlowLayout1.SetFlowBreak(this.movablePanel_Contact2_Phone, true);
            this.movablePanel_Contact2_Phone.Location = new System.Drawing.Point(3, 366);
            this.movablePanel_Contact2_Phone.Name = "movablePanel_Contact2_Phone";
            this.movablePanel_Contact2_Phone.Size = new System.Drawing.Size(578, 27);
            this.movablePanel_Contact2_Phone.TabIndex = 23;
            this.movablePanel_Contact2_Phone.Text = "|.grd_Default_Contact2_Phone";
            // 
            // tableLayout_Contact2_Phone
            // 
            this.tableLayout_Contact2_Phone.ColumnCount = 2;
            this.tableLayout_Contact2_Phone.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayout_Contact2_Phone.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayout_Contact2_Phone.Controls.Add(this.lblContact2_Phone, 0, 0);
            this.tableLayout_Contact2_Phone.Controls.Add(this.txtContact2_Phone, 1, 0);
            this.tableLayout_Contact2_Phone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayout_Contact2_Phone.Location = new System.Drawing.Point(0, 0);
            this.tableLayout_Contact2_Phone.Name = "tableLayout_Contact2_Phone";
            this.tableLayout_Contact2_Phone.RowCount = 1;
            this.tableLayout_Contact2_Phone.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayout_Contact2_Phone.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayout_Contact2_Phone.Size = new System.Drawing.Size(578, 27);
            this.tableLayout_Contact2_Phone.TabIndex = 0;
            // 
            // lblContact2_Phone
            // 
            this.lblContact2_Phone.AutoSize = true;
            this.lblContact2_Phone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblContact2_Phone.Location = new System.Drawing.Point(3, 0);
            this.lblContact2_Phone.Name = "lblContact2_Phone";
            this.lblContact2_Phone.Size = new System.Drawing.Size(134, 27);
            this.lblContact2_Phone.TabIndex = 0;
            this.lblContact2_Phone.Text = "|.grd_Default_Contact2_Phone";
            this.lblContact2_Phone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtContact2_Phone
            // 
            this.txtContact2_Phone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtContact2_Phone.Location = new System.Drawing.Point(143, 3);
            this.txtContact2_Phone.Name = "txtContact2_Phone";
            this.txtContact2_Phone.Size = new System.Drawing.Size(432, 20);
            this.txtContact2_Phone.TabIndex = 1;
            // 
            // movablePanel_Contact2_Fax
            // 
            this.movablePanel_Contact2_Fax.Active = true;
            this.movablePanel_Contact2_Fax.Controls.Add(this.tableLayout_Contact2_Fax);
            this.movablePanel_Contact2_Fax.Displayed = true;
            this.movableFlowLayout1.SetFlowBreak(this.movablePanel_Contact2_Fax, true);
            this.movablePanel_Contact2_Fax.Location = new System.Drawing.Point(3, 399);
            this.movablePanel_Contact2_Fax.Name = "movablePanel_Contact2_Fax";
            this.movablePanel_Contact2_Fax.Size = new System.Drawing.Size(578, 27);
            this.movablePanel_Contact2_Fax.TabIndex = 24;
            this.movablePanel_Contact2_Fax.Text = "|.grd_Default_Contact2_Fax";
            // 
            // tableLayout_Contact2_Fax
            // 
            this.tableLayout_Contact2_Fax.ColumnCount = 2;
            this.tableLayout_Contact2_Fax.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayout_Contact2_Fax.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayout_Contact2_Fax.Controls.Add(this.lblContact2_Fax, 0, 0);
            this.tableLayout_Contact2_Fax.Controls.Add(this.txtContact2_Fax, 1, 0);
            this.tableLayout_Contact2_Fax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayout_Contact2_Fax.Location = new System.Drawing.Point(0, 0);
            this.tableLayout_Contact2_Fax.Name = "tableLayout_Contact2_Fax";
            this.tableLayout_Contact2_Fax.RowCount = 1;
            this.tableLayout_Contact2_Fax.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayout_Contact2_Fax.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayout_Contact2_Fax.Size = new System.Drawing.Size(578, 27);
            this.tableLayout_Contact2_Fax.TabIndex = 0;
            // 
            // lblContact2_Fax
            // 
            this.lblContact2_Fax.AutoSize = true;
            this.lblContact2_Fax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblContact2_Fax.Location = new System.Drawing.Point(3, 0);
            this.lblContact2_Fax.Name = "lblContact2_Fax";
            this.lblContact2_Fax.Size = new System.Drawing.Size(134, 27);
            this.lblContact2_Fax.TabIndex = 0;
            this.lblContact2_Fax.Text = "|.grd_Default_Contact2_Fax";
            this.lblContact2_Fax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtContact2_Fax
            // 
            this.txtContact2_Fax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtContact2_Fax.Location = new System.Drawing.Point(143, 3);
            this.txtContact2_Fax.Name = "txtContact2_Fax";
            this.txtContact2_Fax.Size = new System.Drawing.Size(432, 20);
            this.txtContact2_Fax.TabIndex = 1;
            // 
            // movablePanel_Contact2_Email
            // 
            this.movablePanel_Contact2_Email.Active = true;
            this.movablePanel_Contact2_Email.Controls.Add(this.tableLayout_Contact2_Email);
            this.movablePanel_Contact2_Email.Displayed = true;
            this.movableFlowLayout1.SetFlowBreak(this.movablePanel_Contact2_Email, true);
            this.movablePanel_Contact2_Email.Location = new System.Drawing.Point(3, 432);
            this.movablePanel_Contact2_Email.Name = "movablePanel_Contact2_Email";
            this.movablePanel_Contact2_Email.Size = new System.Drawing.Size(578, 27);
            this.movablePanel_Contact2_Email.TabIndex = 25;
            this.movablePanel_Contact2_Email.Text = "|.grd_Default_Contact2_Email";
            // 
            // tableLayout_Contact2_Email
            // 
            this.tableLayout_Contact2_Email.ColumnCount = 2;
            this.tableLayout_Contact2_Email.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayout_Contact2_Email.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayout_Contact2_Email.Controls.Add(this.lblContact2_Email, 0, 0);
            this.tableLayout_Contact2_Email.Controls.Add(this.txtContact2_Email, 1, 0);
            this.tableLayout_Contact2_Email.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayout_Contact2_Email.Location = new System.Drawing.Point(0, 0);
            this.tableLayout_Contact2_Email.Name = "tableLayout_Contact2_Email";
            this.tableLayout_Contact2_Email.RowCount = 1;
            this.tableLayout_Contact2_Email.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayout_Contact2_Email.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayout_Contact2_Email.Size = new System.Drawing.Size(578, 27);
            this.tableLayout_Contact2_Email.TabIndex = 0;
            // 
            // lblContact2_Email
            // 
            this.lblContact2_Email.AutoSize = true;
            this.lblContact2_Email.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblContact2_Email.Location = new System.Drawing.Point(3, 0);
            this.lblContact2_Email.Name = "lblContact2_Email";
            this.lblContact2_Email.Size = new System.Drawing.Size(134, 27);
            this.lblContact2_Email.TabIndex = 0;
            this.lblContact2_Email.Text = "|.grd_Default_Contact2_Email";
            this.lblContact2_Email.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtContact2_Email
            // 
            this.txtContact2_Email.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtContact2_Email.Location = new System.Drawing.Point(143, 3);
            this.txtContact2_Email.Name = "txtContact2_Email";
            this.txtContact2_Email.Size = new System.Drawing.Size(432, 20);
            this.txtContact2_Email.TabIndex = 1;
            // 
            // movablePanel_Contact2_Remark
            // 
            this.movablePanel_Contact2_Remark.Active = true;
            this.movablePanel_Contact2_Remark.Controls.Add(this.tableLayout_Contact2_Remark);
            this.movablePanel_Contact2_Remark.Displayed = true;
            this.movableFlowLayout1.SetFlowBreak(this.movablePanel_Contact2_Remark, true);
            this.movablePanel_Contact2_Remark.Location = new System.Drawing.Point(3, 465);
            this.movablePanel_Contact2_Remark.Name = "movablePanel_Contact2_Remark";
            this.movablePanel_Contact2_Remark.Size = new System.Drawing.Size(578, 27);
            this.movablePanel_Contact2_Remark.TabIndex = 26;
            this.movablePanel_Contact2_Remark.Text = "|.grd_Default_Contact2_Remark";
            // 
            // tableLayout_Contact2_Remark
            // 
            this.tableLayout_Contact2_Remark.ColumnCount = 2;
            this.tableLayout_Contact2_Remark.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayout_Contact2_Remark.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayout_Contact2_Remark.Controls.Add(this.lblContact2_Remark, 0, 0);
            this.tableLayout_Contact2_Remark.Controls.Add(this.txtContact2_Remark, 1, 0);
            this.tableLayout_Contact2_Remark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayout_Contact2_Remark.Location = new System.Drawing.Point(0, 0);
            this.tableLayout_Contact2_Remark.Name = "tableLayout_Contact2_Remark";
            this.tableLayout_Contact2_Remark.RowCount = 1;
            this.tableLayout_Contact2_Remark.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayout_Contact2_Remark.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayout_Contact2_Remark.Size = new System.Drawing.Size(578, 27);
            this.tableLayout_Contact2_Remark.TabIndex = 0;
            // 
            // lblContact2_Remark
            // 
            this.lblContact2_Remark.AutoSize = true;
            this.lblContact2_Remark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblContact2_Remark.Location = new System.Drawing.Point(3, 0);
            this.lblContact2_Remark.Name = "lblContact2_Remark";
            this.lblContact2_Remark.Size = new System.Drawing.Size(134, 27);
            this.lblContact2_Remark.TabIndex = 0;
            this.lblContact2_Remark.Text = "|.grd_Default_Contact2_Remark";
            this.lblContact2_Remark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtContact2_Remark
            // 
            this.txtContact2_Remark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtContact2_Remark.Location = new System.Drawing.Point(143, 3);
            this.txtContact2_Remark.Name = "txtContact2_Remark";
            this.txtContact2_Remark.Size = new System.Drawing.Size(432, 20);
            this.txtContact2_Remark.TabIndex = 1;
            // 
            // movablePanel_Contact3_Name
            // 
            this.movablePanel_Contact3_Name.Active = true;
            this.movablePanel_Contact3_Name.Controls.Add(this.tableLayout_Contact3_Name);
            this.movablePanel_Contact3_Name.Displayed = true;
            this.movableFlowLayout1.SetFlowBreak(this.movablePanel_Contact3_Name, true);
            this.movablePanel_Contact3_Name.Location = new System.Drawing.Point(3, 498);
            this.movablePanel_Contact3_Name.Name = "movablePanel_Contact3_Name";
            this.movablePanel_Contact3_Name.Size = new System.Drawing.Size(578, 27);
            this.movablePanel_Contact3_Name.TabIndex = 27;
            this.movablePanel_Contact3_Name.Text = "|.grd_Default_Contact3_Name";
            // 
            // tableLayout_Contact3_Name
            // 
            this.tableLayout_Contact3_Name.ColumnCount = 2;
            this.tableLayout_Contact3_Name.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayout_Contact3_Name.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayout_Contact3_Name.Controls.Add(this.lblContact3_Name, 0, 0);
            this.tableLayout_Contact3_Name.Controls.Add(this.txtContact3_Name, 1, 0);
            this.tableLayout_Contact3_Name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayout_Contact3_Name.Location = new System.Drawing.Point(0, 0);
            this.tableLayout_Contact3_Name.Name = "tableLayout_Contact3_Name";
            this.tableLayout_Contact3_Name.RowCount = 1;
            this.tableLayout_Contact3_Name.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayout_Contact3_Name.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayout_Contact3_Name.Size = new System.Drawing.Size(578, 27);
            this.tableLayout_Contact3_Name.TabIndex = 0;
            // 
            // lblContact3_Name
            // 
            this.lblContact3_Name.AutoSize = true;
            this.lblContact3_Name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblContact3_Name.Location = new System.Drawing.Point(3, 0);
            this.lblContact3_Name.Name = "lblContact3_Name";
            this.lblContact3_Name.Size = new System.Drawing.Size(134, 27);
            this.lblContact3_Name.TabIndex = 0;
            this.lblContact3_Name.Text = "|.grd_Default_Contact3_Name";
            this.lblContact3_Name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtContact3_Name
            // 
            this.txtContact3_Name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtContact3_Name.Location = new System.Drawing.Point(143, 3);
            this.txtContact3_Name.Name = "txtContact3_Name";
            this.txtContact3_Name.Size = new System.Drawing.Size(432, 20);
            this.txtContact3_Name.TabIndex = 1;
            // 
            // movablePanel_Contact3_Title
            // 
            this.movablePanel_Contact3_Title.Active = true;
            this.movablePanel_Contact3_Title.Controls.Add(this.tableLayout_Contact3_Title);
            this.movablePanel_Contact3_Title.Displayed = true;
            this.movableFlowLayout1.SetFlowBreak(this.movablePanel_Contact3_Title, true);
            this.movablePanel_Contact3_Title.Location = new System.Drawing.Point(3, 531);
            this.movablePanel_Contact3_Title.Name = "movablePanel_Contact3_Title";
            this.movablePanel_Contact3_Title.Size = new System.Drawing.Size(578, 27);
            this.movablePanel_Contact3_Title.TabIndex = 33;
            this.movablePanel_Contact3_Title.Text = "|.grd_Default_Contact3_Title";
            // 
            // tableLayout_Contact3_Title
            // 
            this.tableLayout_Contact3_Title.ColumnCount = 2;
            this.tableLayout_Contact3_Title.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayout_Contact3_Title.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayout_Contact3_Title.Controls.Add(this.lblContact3_Title, 0, 0);
            this.tableLayout_Contact3_Title.Controls.Add(this.txtContact3_Title, 1, 0);
            this.tableLayout_Contact3_Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayout_Contact3_Title.Location = new System.Drawing.Point(0, 0);
            this.tableLayout_Contact3_Title.Name = "tableLayout_Contact3_Title";
            this.tableLayout_Contact3_Title.RowCount = 1;
            this.tableLayout_Contact3_Title.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayout_Contact3_Title.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayout_Contact3_Title.Size = new System.Drawing.Size(578, 27);
            this.tableLayout_Contact3_Title.TabIndex = 0;
            // 
            // lblContact3_Title
            // 
            this.lblContact3_Title.AutoSize = true;
            this.lblContact3_Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblContact3_Title.Location = new System.Drawing.Point(3, 0);
            this.lblContact3_Title.Name = "lblContact3_Title";
            this.lblContact3_Title.Size = new System.Drawing.Size(134, 27);
            this.lblContact3_Title.TabIndex = 0;
            this.lblContact3_Title.Text = "|.grd_Default_Contact3_Title";
            this.lblContact3_Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtContact3_Title
            // 
            this.txtContact3_Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtContact3_Title.Location = new System.Drawing.Point(143, 3);
            this.txtContact3_Title.Name = "txtContact3_Title";
            this.txtContact3_Title.Size = new System.Drawing.Size(432, 20);
            this.txtContact3_Title.TabIndex = 1;
            // 
            // movablePanel_Contact3_Address
            // 
            this.movablePanel_Contact3_Address.Active = true;
            this.movablePanel_Contact3_Address.Controls.Add(this.tableLayout_Contact3_Address);
            this.movablePanel_Contact3_Address.Displayed = true;
            this.movableFlowLayout1.SetFlowBreak(this.movablePanel_Contact3_Address, true);
            this.movablePanel_Contact3_Address.Location = new System.Drawing.Point(3, 564);
            this.movablePanel_Contact3_Address.Name = "movablePanel_Contact3_Address";
            this.movablePanel_Contact3_Address.Size = new System.Drawing.Size(578, 27);
            this.movablePanel_Contact3_Address.TabIndex = 32;
            this.movablePanel_Contact3_Address.Text = "|.grd_Default_Contact3_Address";
            // 
            // tableLayout_Contact3_Address
            // 
            this.tableLayout_Contact3_Address.ColumnCount = 2;
            this.tableLayout_Contact3_Address.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayout_Contact3_Address.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayout_Contact3_Address.Controls.Add(this.lblContact3_Address, 0, 0);
            this.tableLayout_Contact3_Address.Controls.Add(this.txtContact3_Address, 1, 0);
            this.tableLayout_Contact3_Address.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayout_Contact3_Address.Location = new System.Drawing.Point(0, 0);
            this.tableLayout_Contact3_Address.Name = "tableLayout_Contact3_Address";
            this.tableLayout_Contact3_Address.RowCount = 1;
            this.tableLayout_Contact3_Address.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayout_Contact3_Address.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayout_Contact3_Address.Size = new System.Drawing.Size(578, 27);
            this.tableLayout_Contact3_Address.TabIndex = 0;
            // 
            // lblContact3_Address
            // 
            this.lblContact3_Address.AutoSize = true;
            this.lblContact3_Address.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblContact3_Address.Location = new System.Drawing.Point(3, 0);
            this.lblContact3_Address.Name = "lblContact3_Address";
            this.lblContact3_Address.Size = new System.Drawing.Size(134, 27);
            this.lblContact3_Address.TabIndex = 0;
            this.lblContact3_Address.Text = "|.grd_Default_Contact3_Address";
            this.lblContact3_Address.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtContact3_Address
            // 
            this.txtContact3_Address.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtContact3_Address.Location = new System.Drawing.Point(143, 3);
            this.txtContact3_Address.Name = "txtContact3_Address";
            this.txtContact3_Address.Size = new System.Drawing.Size(432, 20);
            this.txtContact3_Address.TabIndex = 1;
            // 
            // movablePanel_Contact3_Phone
            // 
            this.movablePanel_Contact3_Phone.Active = true;
            this.movablePanel_Contact3_Phone.Controls.Add(this.tableLayout_Contact3_Phone);
            this.movablePanel_Contact3_Phone.Displayed = true;
            this.movableFlowLayout1.SetFlowBreak(this.movablePanel_Contact3_Phone, true);
            this.movablePanel_Contact3_Phone.Location = new System.Drawing.Point(3, 597);
            this.movablePanel_Contact3_Phone.Name = "movablePanel_Contact3_Phone";
            this.movablePanel_Contact3_Phone.Size = new System.Drawing.Size(578, 27);
            this.movablePanel_Contact3_Phone.TabIndex = 31;
            this.movablePanel_Contact3_Phone.Text = "|.grd_Default_Contact3_Phone";
            // 
            // tableLayout_Contact3_Phone
            // 
            this.tableLayout_Contact3_Phone.ColumnCount = 2;
            this.tableLayout_Contact3_Phone.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayout_Contact3_Phone.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayout_Contact3_Phone.Controls.Add(this.lblContact3_Phone, 0, 0);
            this.tableLayout_Contact3_Phone.Controls.Add(this.txtContact3_Phone, 1, 0);
            this.tableLayout_Contact3_Phone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayout_Contact3_Phone.Location = new System.Drawing.Point(0, 0);
            this.tableLayout_Contact3_Phone.Name = "tableLayout_Contact3_Phone";
            this.tableLayout_Contact3_Phone.RowCount = 1;
            this.tableLayout_Contact3_Phone.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayout_Contact3_Phone.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayout_Contact3_Phone.Size = new System.Drawing.Size(578, 27);
            this.tableLayout_Contact3_Phone.TabIndex = 0;
            // 
            // lblContact3_Phone
            // 
            this.lblContact3_Phone.AutoSize = true;
            this.lblContact3_Phone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblContact3_Phone.Location = new System.Drawing.Point(3, 0);
            this.lblContact3_Phone.Name = "lblContact3_Phone";
            this.lblContact3_Phone.Size = new System.Drawing.Size(134, 27);
            this.lblContact3_Phone.TabIndex = 0;
            this.lblContact3_Phone.Text = "|.grd_Default_Contact3_Phone";
            this.lblContact3_Phone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtContact3_Phone
            // 
            this.txtContact3_Phone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtContact3_Phone.Location = new System.Drawing.Point(143, 3);
            this.txtContact3_Phone.Name = "txtContact3_Phone";
            this.txtContact3_Phone.Size = new System.Drawing.Size(432, 20);
            this.txtContact3_Phone.TabIndex = 1;
            // 
            // movablePanel_Contact3_Fax
            // 
            this.movablePanel_Contact3_Fax.Active = true;
            this.movablePanel_Contact3_Fax.Controls.Add(this.tableLayout_Contact3_Fax);
            this.movablePanel_Contact3_Fax.Displayed = true;
            this.movableFlowLayout1.SetFlowBreak(this.movablePanel_Contact3_Fax, true);
            this.movablePanel_Contact3_Fax.Location = new System.Drawing.Point(3, 630);
            this.movablePanel_Contact3_Fax.Name = "movablePanel_Contact3_Fax";
            this.movablePanel_Contact3_Fax.Size = new System.Drawing.Size(578, 27);
            this.movablePanel_Contact3_Fax.TabIndex = 30;
            this.movablePanel_Contact3_Fax.Text = "|.grd_Default_Contact3_Fax";
            // 
            // tableLayout_Contact3_Fax
            // 
            this.tableLayout_Contact3_Fax.ColumnCount = 2;
            this.tableLayout_Contact3_Fax.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayout_Contact3_Fax.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayout_Contact3_Fax.Controls.Add(this.lblContact3_Fax, 0, 0);
            this.tableLayout_Contact3_Fax.Controls.Add(this.txtContact3_Fax, 1, 0);
            this.tableLayout_Contact3_Fax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayout_Contact3_Fax.Location = new System.Drawing.Point(0, 0);
            this.tableLayout_Contact3_Fax.Name = "tableLayout_Contact3_Fax";
            this.tableLayout_Contact3_Fax.RowCount = 1;
            this.tableLayout_Contact3_Fax.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayout_Contact3_Fax.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayout_Contact3_Fax.Size = new System.Drawing.Size(578, 27);
            this.tableLayout_Contact3_Fax.TabIndex = 0;
            // 
            // lblContact3_Fax
            // 
            this.lblContact3_Fax.AutoSize = true;
            this.lblContact3_Fax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblContact3_Fax.Location = new System.Drawing.Point(3, 0);
            this.lblContact3_Fax.Name = "lblContact3_Fax";
            this.lblContact3_Fax.Size = new System.Drawing.Size(134, 27);
            this.lblContact3_Fax.TabIndex = 0;
            this.lblContact3_Fax.Text = "|.grd_Default_Contact3_Fax";
            this.lblContact3_Fax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtContact3_Fax
            // 
            this.txtContact3_Fax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtContact3_Fax.Location = new System.Drawing.Point(143, 3);
            this.txtContact3_Fax.Name = "txtContact3_Fax";
            this.txtContact3_Fax.Size = new System.Drawing.Size(432, 20);
            this.txtContact3_Fax.TabIndex = 1;
            // 
            // movablePanel_Contact3_Email
            // 
            this.movablePanel_Contact3_Email.Active = true;
            this.movablePanel_Contact3_Email.Controls.Add(this.tableLayout_Contact3_Email);
            this.movablePanel_Contact3_Email.Displayed = true;
            this.movableFlowLayout1.SetFlowBreak(this.movablePanel_Contact3_Email, true);
            this.movablePanel_Contact3_Email.Location = new System.Drawing.Point(3, 663);
            this.movablePanel_Contact3_Email.Name = "movablePanel_Contact3_Email";
            this.movablePanel_Contact3_Email.Size = new System.Drawing.Size(578, 27);
            this.movablePanel_Contact3_Email.TabIndex = 29;
            this.movablePanel_Contact3_Email.Text = "|.grd_Default_Contact3_Email";
            // 
            // tableLayout_Contact3_Email
            // 
            this.tableLayout_Contact3_Email.ColumnCount = 2;
            this.tableLayout_Contact3_Email.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayout_Contact3_Email.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayout_Contact3_Email.Controls.Add(this.lblContact3_Email, 0, 0);
            this.tableLayout_Contact3_Email.Controls.Add(this.txtContact3_Email, 1, 0);
            this.tableLayout_Contact3_Email.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayout_Contact3_Email.Location = new System.Drawing.Point(0, 0);
            this.tableLayout_Contact3_Email.Name = "tableLayout_Contact3_Email";
            this.tableLayout_Contact3_Email.RowCount = 1;
            this.tableLayout_Contact3_Email.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayout_Contact3_Email.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayout_Contact3_Email.Size = new System.Drawing.Size(578, 27);
            this.tableLayout_Contact3_Email.TabIndex = 0;
            // 
            // lblContact3_Email
            // 
            this.lblContact3_Email.AutoSize = true;
            this.lblContact3_Email.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblContact3_Email.Location = new System.Drawing.Point(3, 0);
            this.lblContact3_Email.Name = "lblContact3_Email";
            this.lblContact3_Email.Size = new System.Drawing.Size(134, 27);
            this.lblContact3_Email.TabIndex = 0;
            this.lblContact3_Email.Text = "|.grd_Default_Contact3_Email";
            this.lblContact3_Email.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtContact3_Email
            // 
            this.txtContact3_Email.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtContact3_Email.Location = new System.Drawing.Point(143, 3);
            this.txtContact3_Email.Name = "txtContact3_Email";
            this.txtContact3_Email.Size = new System.Drawing.Size(432, 20);
            this.txtContact3_Email.TabIndex = 1;
            // 
            // movablePanel_Contact3_Remark
            // 
            this.movablePanel_Contact3_Remark.Active = true;
            this.movablePanel_Contact3_Remark.Controls.Add(this.tableLayout_Contact3_Remark);
            this.movablePanel_Contact3_Remark.Displayed = true;
            this.movableFlowLayout1.SetFlowBreak(this.movablePanel_Contact3_Remark, true);
            this.movablePanel_Contact3_Remark.Location = new System.Drawing.Point(3, 696);
            this.movablePanel_Contact3_Remark.Name = "movablePanel_Contact3_Remark";
            this.movablePanel_Contact3_Remark.Size = new System.Drawing.Size(578, 27);
            this.movablePanel_Contact3_Remark.TabIndex = 28;
            this.movablePanel_Contact3_Remark.Text = "|.grd_Default_Contact3_Remark";
            // 
            // tableLayout_Contact3_Remark
            // 
            this.tableLayout_Contact3_Remark.ColumnCount = 2;
            this.tableLayout_Contact3_Remark.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayout_Contact3_Remark.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayout_Contact3_Remark.Controls.Add(this.lblContact3_Remark, 0, 0);
            this.tableLayout_Contact3_Remark.Controls.Add(this.txtContact3_Remark, 1, 0);
            this.tableLayout_Contact3_Remark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayout_Contact3_Remark.Location = new System.Drawing.Point(0, 0);
            this.tableLayout_Contact3_Remark.Name = "tableLayout_Contact3_Remark";
            this.tableLayout_Contact3_Remark.RowCount = 1;
            this.tableLayout_Contact3_Remark.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayout_Contact3_Remark.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayout_Contact3_Remark.Size = new System.Drawing.Size(578, 27);
            this.tableLayout_Contact3_Remark.TabIndex = 0;
            // 
            // lblContact3_Remark
            // 
            this.lblContact3_Remark.AutoSize = true;
            this.lblContact3_Remark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblContact3_Remark.Location = new System.Drawing.Point(3, 0);
            this.lblContact3_Remark.Name = "lblContact3_Remark";
            this.lblContact3_Remark.Size = new System.Drawing.Size(134, 27);
            this.lblContact3_Remark.TabIndex = 0;
            this.lblContact3_Remark.Text = "|.grd_Default_Contact3_Remark";
            this.lblContact3_Remark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtContact3_Remark
            // 
            this.txtContact3_Remark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtContact3_Remark.Location = new System.Drawing.Point(143, 3);
            this.txtContact3_Remark.Name = "txtContact3_Remark";
            this.txtContact3_Remark.Size = new System.Drawing.Size(432, 20);
            this.txtContact3_Remark.TabIndex = 1;
            // 
            // movablePanel_Contact4_Name
            // 
            this.movablePanel_Contact4_Name.Active = true;
            this.movablePanel_Contact4_Name.Controls.Add(this.tableLayout_Contact4_Name);
            this.movablePanel_Contact4_Name.Displayed = true;
            this.movableFlowLayout1.SetFlowBreak(this.movablePanel_Contact4_Name, true);
            this.movablePanel_Contact4_Name.Location = new System.Drawing.Point(3, 729);
            this.movablePanel_Contact4_Name.Name = "movablePanel_Contact4_Name";
            this.movablePanel_Contact4_Name.Size = new System.Drawing.Size(578, 27);
            this.movablePanel_Contact4_Name.TabIndex = 34;
            this.movablePanel_Contact4_Name.Text = "|.grd_Default_Contact4_Name";
            // 
            // tableLayout_Contact4_Name
            // 
            this.tableLayout_Contact4_Name.ColumnCount = 2;
            this.tableLayout_Contact4_Name.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayout_Contact4_Name.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayout_Contact4_Name.Controls.Add(this.lblContact4_Name, 0, 0);
            this.tableLayout_Contact4_Name.Controls.Add(this.txtContact4_Name, 1, 0);
            this.tableLayout_Contact4_Name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayout_Contact4_Name.Location = new System.Drawing.Point(0, 0);
            this.tableLayout_Contact4_Name.Name = "tableLayout_Contact4_Name";
            this.tableLayout_Contact4_Name.RowCount = 1;
            this.tableLayout_Contact4_Name.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayout_Contact4_Name.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayout_Contact4_Name.Size = new System.Drawing.Size(578, 27);
            this.tableLayout_Contact4_Name.TabIndex = 0;
            // 
            // lblContact4_Name
            // 
            this.lblContact4_Name.AutoSize = true;
            this.lblContact4_Name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblContact4_Name.Location = new System.Drawing.Point(3, 0);
            this.lblContact4_Name.Name = "lblContact4_Name";
            this.lblContact4_Name.Size = new System.Drawing.Size(134, 27);
            this.lblContact4_Name.TabIndex = 0;
            this.lblContact4_Name.Text = "|.grd_Default_Contact4_Name";
            this.lblContact4_Name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtContact4_Name
            // 
            this.txtContact4_Name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtContact4_Name.Location = new System.Drawing.Point(143, 3);
            this.txtContact4_Name.Name = "txtContact4_Name";
            this.txtContact4_Name.Size = new System.Drawing.Size(432, 20);
            this.txtContact4_Name.TabIndex = 1;
            // 
            // movablePanel_Contact4_Title
            // 
            this.movablePanel_Contact4_Title.Active = true;
            this.movablePanel_Contact4_Title.Controls.Add(this.tableLayout_Contact4_Title);
            this.movablePanel_Contact4_Title.Displayed = true;
            this.movableFlowLayout1.SetFlowBreak(this.movablePanel_Contact4_Title, true);
            this.movablePanel_Contact4_Title.Location = new System.Drawing.Point(3, 762);
            this.movablePanel_Contact4_Title.Name = "movablePanel_Contact4_Title";
            this.movablePanel_Contact4_Title.Size = new System.Drawing.Size(578, 27);
            this.movablePanel_Contact4_Title.TabIndex = 35;
            this.movablePanel_Contact4_Title.Text = "|.grd_Default_Contact4_Title";
            // 
            // tableLayout_Contact4_Title
            // 
            this.tableLayout_Contact4_Title.ColumnCount = 2;
            this.tableLayout_Contact4_Title.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayout_Contact4_Title.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayout_Contact4_Title.Controls.Add(this.lblContact4_Title, 0, 0);
            this.tableLayout_Contact4_Title.Controls.Add(this.txtContact4_Title, 1, 0);
            this.tableLayout_Contact4_Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayout_Contact4_Title.Location = new System.Drawing.Point(0, 0);
            this.tableLayout_Contact4_Title.Name = "tableLayout_Contact4_Title";
            this.tableLayout_Contact4_Title.RowCount = 1;
            this.tableLayout_Contact4_Title.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayout_Contact4_Title.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayout_Contact4_Title.Size = new System.Drawing.Size(578, 27);
            this.tableLayout_Contact4_Title.TabIndex = 0;
            // 
            // lblContact4_Title
            // 
            this.lblContact4_Title.AutoSize = true;
            this.lblContact4_Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblContact4_Title.Location = new System.Drawing.Point(3, 0);
            this.lblContact4_Title.Name = "lblContact4_Title";
            this.lblContact4_Title.Size = new System.Drawing.Size(134, 27);
            this.lblContact4_Title.TabIndex = 0;
            this.lblContact4_Title.Text = "|.grd_Default_Contact4_Title";
            this.lblContact4_Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtContact4_Title
            // 
            this.txtContact4_Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtContact4_Title.Location = new System.Drawing.Point(143, 3);
            this.txtContact4_Title.Name = "txtContact4_Title";
            this.txtContact4_Title.Size = new System.Drawing.Size(432, 20);
            this.txtContact4_Title.TabIndex = 1;
            // 
            // movablePanel_Contact4_Address
            // 
            this.movablePanel_Contact4_Address.Active = true;
            this.movablePanel_Contact4_Address.Controls.Add(this.tableLayout_Contact4_Address);
            this.movablePanel_Contact4_Address.Displayed = true;
            this.movableFlowLayout1.SetFlowBreak(this.movablePanel_Contact4_Address, true);
            this.movablePanel_Contact4_Address.Location = new System.Drawing.Point(3, 795);
            this.movablePanel_Contact4_Address.Name = "movablePanel_Contact4_Address";
            this.movablePanel_Contact4_Address.Size = new System.Drawing.Size(578, 27);
            this.movablePanel_Contact4_Address.TabIndex = 36;
            this.movablePanel_Contact4_Address.Text = "|.grd_Default_Contact4_Address";
            // 
            // tableLayout_Contact4_Address
            // 
            this.tableLayout_Contact4_Address.ColumnCount = 2;
            this.tableLayout_Contact4_Address.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayout_Contact4_Address.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayout_Contact4_Address.Controls.Add(this.lblContact4_Address, 0, 0);
            this.tableLayout_Contact4_Address.Controls.Add(this.txtContact4_Address, 1, 0);
            this.tableLayout_Contact4_Address.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayout_Contact4_Address.Location = new System.Drawing.Point(0, 0);
            this.tableLayout_Contact4_Address.Name = "tableLayout_Contact4_Address";
            this.tableLayout_Contact4_Address.RowCount = 1;
            this.tableLayout_Contact4_Address.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayout_Contact4_Address.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayout_Contact4_Address.Size = new System.Drawing.Size(578, 27);
            this.tableLayout_Contact4_Address.TabIndex = 0;
            // 
            // lblContact4_Address
            // 
            this.lblContact4_Address.AutoSize = true;
            this.lblContact4_Address.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblContact4_Address.Location = new System.Drawing.Point(3, 0);
            this.lblContact4_Address.Name = "lblContact4_Address";
            this.lblContact4_Address.Size = new System.Drawing.Size(134, 27);
            this.lblContact4_Address.TabIndex = 0;
            this.lblContact4_Address.Text = "|.grd_Default_Contact4_Address";
            this.lblContact4_Address.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtContact4_Address
            // 
            this.txtContact4_Address.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtContact4_Address.Location = new System.Drawing.Point(143, 3);
            this.txtContact4_Address.Name = "txtContact4_Address";
            this.txtContact4_Address.Size = new System.Drawing.Size(432, 20);
            this.txtContact4_Address.TabIndex = 1;
            // 
            // movablePanel_Contact4_Phone
            // 
            this.movablePanel_Contact4_Phone.Active = true;
            this.movablePanel_Contact4_Phone.Controls.Add(this.tableLayout_Contact4_Phone);
            this.movablePanel_Contact4_Phone.Displayed = true;
            this.movableFlowLayout1.SetFlowBreak(this.movablePanel_Contact4_Phone, true);
            this.movablePanel_Contact4_Phone.Location = new System.Drawing.Point(3, 828);
            this.movablePanel_Contact4_Phone.Name = "movablePanel_Contact4_Phone";
            this.movablePanel_Contact4_Phone.Size = new System.Drawing.Size(578, 27);
            this.movablePanel_Contact4_Phone.TabIndex = 37;
            this.movablePanel_Contact4_Phone.Text = "|.grd_Default_Contact4_Phone";
            // 
            // tableLayout_Contact4_Phone
            // 
            this.tableLayout_Contact4_Phone.ColumnCount = 2;
            this.tableLayout_Contact4_Phone.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayout_Contact4_Phone.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayout_Contact4_Phone.Controls.Add(this.lblContact4_Phone, 0, 0);
            this.tableLayout_Contact4_Phone.Controls.Add(this.txtContact4_Phone, 1, 0);
            this.tableLayout_Contact4_Phone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayout_Contact4_Phone.Location = new System.Drawing.Point(0, 0);
            this.tableLayout_Contact4_Phone.Name = "tableLayout_Contact4_Phone";
            this.tableLayout_Contact4_Phone.RowCount = 1;
            this.tableLayout_Contact4_Phone.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayout_Contact4_Phone.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayout_Contact4_Phone.Size = new System.Drawing.Size(578, 27);
            this.tableLayout_Contact4_Phone.TabIndex = 0;
            // 
            // lblContact4_Phone
            // 
            this.lblContact4_Phone.AutoSize = true;
            this.lblContact4_Phone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblContact4_Phone.Location = new System.Drawing.Point(3, 0);
            this.lblContact4_Phone.Name = "lblContact4_Phone";
            this.lblContact4_Phone.Size = new System.Drawing.Size(134, 27);
            this.lblContact4_Phone.TabIndex = 0;
            this.lblContact4_Phone.Text = "|.grd_Default_Contact4_Phone";
            this.lblContact4_Phone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtContact4_Phone
            // 
            this.txtContact4_Phone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtContact4_Phone.Location = new System.Drawing.Point(143, 3);
            this.txtContact4_Phone.Name = "txtContact4_Phone";
            this.txtContact4_Phone.Size = new System.Drawing.Size(432, 20);
            this.txtContact4_Phone.TabIndex = 1;
            // 
            // movablePanel_Contact4_Fax
            // 
            this.movablePanel_Contact4_Fax.Active = true;
            this.movablePanel_Contact4_Fax.Controls.Add(this.tableLayout_Contact4_Fax);
            this.movablePanel_Contact4_Fax.Displayed = true;
            this.movableFlowLayout1.SetFlowBreak(this.movablePanel_Contact4_Fax, true);
            this.movablePanel_Contact4_Fax.Location = new System.Drawing.Point(3, 861);
            this.movablePanel_Contact4_Fax.Name = "movablePanel_Contact4_Fax";
            this.movablePanel_Contact4_Fax.Size = new System.Drawing.Size(578, 27);
            this.movablePanel_Contact4_Fax.TabIndex = 38;
            this.movablePanel_Contact4_Fax.Text = "|.grd_Default_Contact4_Fax";
            // 
            // tableLayout_Contact4_Fax
            // 
            this.tableLayout_Contact4_Fax.ColumnCount = 2;
            this.tableLayout_Contact4_Fax.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayout_Contact4_Fax.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayout_Contact4_Fax.Controls.Add(this.lblContact4_Fax, 0, 0);
            this.tableLayout_Contact4_Fax.Controls.Add(this.txtContact4_Fax, 1, 0);
            this.tableLayout_Contact4_Fax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayout_Contact4_Fax.Location = new System.Drawing.Point(0, 0);
            this.tableLayout_Contact4_Fax.Name = "tableLayout_Contact4_Fax";
            this.tableLayout_Contact4_Fax.RowCount = 1;
            this.tableLayout_Contact4_Fax.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayout_Contact4_Fax.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayout_Contact4_Fax.Size = new System.Drawing.Size(578, 27);
            this.tableLayout_Contact4_Fax.TabIndex = 0;
            // 
            // lblContact4_Fax
            // 
            this.lblContact4_Fax.AutoSize = true;
            this.lblContact4_Fax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblContact4_Fax.Location = new System.Drawing.Point(3, 0);
            this.lblContact4_Fax.Name = "lblContact4_Fax";
            this.lblContact4_Fax.Size = new System.Drawing.Size(134, 27);
            this.lblContact4_Fax.TabIndex = 0;
            this.lblContact4_Fax.Text = "|.grd_Default_Contact4_Fax";
            this.lblContact4_Fax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtContact4_Fax
            // 
            this.txtContact4_Fax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtContact4_Fax.Location = new System.Drawing.Point(143, 3);
            this.txtContact4_Fax.Name = "txtContact4_Fax";
            this.txtContact4_Fax.Size = new System.Drawing.Size(432, 20);
            this.txtContact4_Fax.TabIndex = 1;
            // 
            // movablePanel_Contact4_Email
            // 
            this.movablePanel_Contact4_Email.Active = true;
            this.movablePanel_Contact4_Email.Controls.Add(this.tableLayout_Contact4_Email);
            this.movablePanel_Contact4_Email.Displayed = true;
            this.movableFlowLayout1.SetFlowBreak(this.movablePanel_Contact4_Email, true);
            this.movablePanel_Contact4_Email.Location = new System.Drawing.Point(3, 894);
            this.movablePanel_Contact4_Email.Name = "movablePanel_Contact4_Email";
            this.movablePanel_Contact4_Email.Size = new System.Drawing.Size(578, 27);
            this.movablePanel_Contact4_Email.TabIndex = 39;
            this.movablePanel_Contact4_Email.Text = "|.grd_Default_Contact4_Email";
            // 
            // tableLayout_Contact4_Email
            // 
            this.tableLayout_Contact4_Email.ColumnCount = 2;
            this.tableLayout_Contact4_Email.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayout_Contact4_Email.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayout_Contact4_Email.Controls.Add(this.lblContact4_Email, 0, 0);
            this.tableLayout_Contact4_Email.Controls.Add(this.txtContact4_Email, 1, 0);
            this.tableLayout_Contact4_Email.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayout_Contact4_Email.Location = new System.Drawing.Point(0, 0);
            this.tableLayout_Contact4_Email.Name = "tableLayout_Contact4_Email";
            this.tableLayout_Contact4_Email.RowCount = 1;
            this.tableLayout_Contact4_Email.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayout_Contact4_Email.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayout_Contact4_Email.Size = new System.Drawing.Size(578, 27);
            this.tableLayout_Contact4_Email.TabIndex = 0;
            // 
            // lblContact4_Email
            // 
            this.lblContact4_Email.AutoSize = true;
            this.lblContact4_Email.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblContact4_Email.Location = new System.Drawing.Point(3, 0);
            this.lblContact4_Email.Name = "lblContact4_Email";
            this.lblContact4_Email.Size = new System.Drawing.Size(134, 27);
            this.lblContact4_Email.TabIndex = 0;
            this.lblContact4_Email.Text = "|.grd_Default_Contact4_Email";
            this.lblContact4_Email.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtContact4_Email
            // 
            this.txtContact4_Email.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtContact4_Email.Location = new System.Drawing.Point(143, 3);
            this.txtContact4_Email.Name = "txtContact4_Email";
            this.txtContact4_Email.Size = new System.Drawing.Size(432, 20);
            this.txtContact4_Email.TabIndex = 1;
            // 
            // movablePanel_Contact4_Remark
            // 
            this.movablePanel_Contact4_Remark.Active = true;
            this.movablePanel_Contact4_Remark.Controls.Add(this.tableLayout_Contact4_Remark);
            this.movablePanel_Contact4_Remark.Displayed = true;
            this.movableFlowLayout1.SetFlowBreak(this.movablePanel_Contact4_Remark, true);
            this.movablePanel_Contact4_Remark.Location = new System.Drawing.Point(3, 927);
            this.movablePanel_Contact4_Remark.Name = "movablePanel_Contact4_Remark";
            this.movablePanel_Contact4_Remark.Size = new System.Drawing.Size(578, 27);
            this.movablePanel_Contact4_Remark.TabIndex = 40;
            this.movablePanel_Contact4_Remark.Text = "|.grd_Default_Contact4_Remark";
            // 
            // tableLayout_Contact4_Remark
            // 
            this.tableLayout_Contact4_Remark.ColumnCount = 2;
            this.tableLayout_Contact4_Remark.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayout_Contact4_Remark.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayout_Contact4_Remark.Controls.Add(this.lblContact4_Remark, 0, 0);
            this.tableLayout_Contact4_Remark.Controls.Add(this.txtContact4_Remark, 1, 0);
            this.tableLayout_Contact4_Remark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayout_Contact4_Remark.Location = new System.Drawing.Point(0, 0);
            this.tableLayout_Contact4_Remark.Name = "tableLayout_Contact4_Remark";
            this.tableLayout_Contact4_Remark.RowCount = 1;
            this.tableLayout_Contact4_Remark.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayout_Contact4_Remark.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayout_Contact4_Remark.Size = new System.Drawing.Size(578, 27);
            this.tableLayout_Contact4_Remark.TabIndex = 0;
            // 
            // lblContact4_Remark
            // 
            this.lblContact4_Remark.AutoSize = true;
            this.lblContact4_Remark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblContact4_Remark.Location = new System.Drawing.Point(3, 0);
            this.lblContact4_Remark.Name = "lblContact4_Remark";
            this.lblContact4_Remark.Size = new System.Drawing.Size(134, 27);
            this.lblContact4_Remark.TabIndex = 0;
            this.lblContact4_Remark.Text = "|.grd_Default_Contact4_Remark";
            this.lblContact4_Remark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtContact4_Remark
            // 
            this.txtContact4_Remark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtContact4_Remark.Location = new System.Drawing.Point(143, 3);
            this.txtContact4_Remark.Name = "txtContact4_Remark";
            this.txtContact4_Remark.Size = new System.Drawing.Size(432, 20);
            this.txtContact4_Remark.TabIndex = 1;
            // 
            // tabPage_Production
            // 
            this.tabPage_Production.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_Production.Controls.Add(this.tableLayoutPanel_Production);
            this.tabPage_Production.Controls.Add(this.statusBar_Production);
            this.tabPage_Production.Location = new System.Drawing.Point(4, 23);
            this.tabPage_Production.Name = "tabPage_Production";
            this.tabPage_Production.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Production.Size = new System.Drawing.Size(609, 483);
            this.tabPage_Production.TabIndex = 2;
            this.tabPage_Production.Text = "Production";
            // 
            // tableLayoutPanel_Production
            // 
            this.tableLayoutPanel_Production.ColumnCount = 1;
            this.tableLayoutPanel_Production.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Production.Controls.Add(this.grpProcessing, 0, 2);
            this.tableLayoutPanel_Production.Controls.Add(this.grpProduct, 0, 0);
            this.tableLayoutPanel_Production.Controls.Add(this.grpMaterials, 0, 1);
            this.tableLayoutPanel_Production.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Production.Location = new System.Drawing.Point(3, 33);
            this.tableLayoutPanel_Production.Name = "tableLayoutPanel_Production";
            this.tableLayoutPanel_Production.RowCount = 3;
            this.tableLayoutPanel_Production.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel_Production.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel_Production.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Production.Size = new System.Drawing.Size(603, 447);
            this.tableLayoutPanel_Production.TabIndex = 1;
            // 
            // grpProcessing
            // 
            this.grpProcessing.Controls.Add(this.tableLayoutPanel2);
            this.grpProcessing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpProcessing.Location = new System.Drawing.Point(3, 383);
            this.grpProcessing.Name = "grpProcessing";
            this.grpProcessing.Size = new System.Drawing.Size(597, 61);
            this.grpProcessing.TabIndex = 2;
            this.grpProcessing.TabStop = false;
            this.grpProcessing.Text = "|.frm_IndustryProduction_grpProcessing";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.Controls.Add(this.lblProcessingContinuous, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblProcessingBatch, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.txtProcessingContinuous, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.txtProcessingBatch, 3, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(591, 42);
            this.tableLayoutPanel2.TabIndex = 5;
            // 
            // lblProcessingContinuous
            // 
            this.lblProcessingContinuous.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblProcessingContinuous.AutoSize = true;
            this.lblProcessingContinuous.Location = new System.Drawing.Point(8, 0);
            this.lblProcessingContinuous.Name = "lblProcessingContinuous";
        }
    }
}
