/*
 * Two borderless settings pages, both deriving from baseReportDialog, each editing text values
 * stored as child elements of one node in a report XML document. Both follow the same cycle.
 * LoadData fills the text boxes from the node while IsLoadingData is set. User edits then raise
 * TextChanged, and OnUpdate turns that into IsDirty. UpdateData copies the box contents back into
 * existing child elements of the same document, and Clear blanks every box. The base class owns
 * the IsLoadingData and IsDirty flags, which couple the loading path to the edit-tracking path.
 */
namespace CyvaRix
{
    using System.Drawing;
    using System.Windows.Forms;
    using System.Xml;
    using ZendeLia;

    /// <summary>
    /// Settings page for the facility details. It maps eight text fields one to one onto the
    /// children of CyvaRix/Data/GeneralInformation in the report XML.
    /// </summary>
    public class frmGeneralInformation : ZendeLia.baseReportDialog
    {
        private System.ComponentModel.IContainer components;
        private Label lblGeneralInformation;
        private Label lblName;
        private TextBox txtName;
        private Label lblPermitNumber;
        private TextBox txtPermitNumber;
        private Label lblAddress;
        private Label lblDischargeNumber;
        private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtAddress;
        private TextBox txtDischargeNumber;
        private Label lblPermitDate;
        private Label lblLocation;
        private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtLocation;
        private Label lblHeader;
        private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtRegionalOffice;
        private Label lblFormTitle;
        private TextBox txtFormTitle;
        /// <summary>
        /// Set to Calendar mode in InitializeComponent, but this class reads and writes its Text
        /// only as a plain string; no date parsing happens here.
        /// </summary>
        private ZendeLia.ZendeLiaTextBox atbPermitDate;

        #region Inherited Methods

        public frmGeneralInformation()
        {
            InitializeComponent();
            // Handlers are attached after InitializeComponent, so any text the designer code
            // assigns never reaches OnUpdate.
            txtName.TextChanged += OnUpdate;
            txtPermitNumber.TextChanged += OnUpdate;
            txtAddress.TextChanged += OnUpdate;
            txtDischargeNumber.TextChanged += OnUpdate;
            atbPermitDate.TextChanged += OnUpdate;
            txtLocation.TextChanged += OnUpdate;
            txtFormTitle.TextChanged += OnUpdate;
            txtRegionalOffice.TextChanged += OnUpdate;
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // Triple Check to make sure i dont diplay anything without valid dta.
            if (ReportSource != null)
            {
                // Each Text assignment below raises TextChanged, so this flag must be set first or
                // merely showing saved data would mark the page dirty.
                IsLoadingData = true;

                // When ReportSource or this node is missing, nothing is assigned, so the boxes
                // keep whatever they held before; LoadData does not call Clear.
                XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                if (node != null)
                {
                    txtName.Text = node.SelectNodeTextOrReportError("Name");
                    txtPermitNumber.Text = node.SelectNodeTextOrReportError("PermitNumber");
                    txtAddress.Text = node.SelectNodeTextOrReportError("Address");
                    txtDischargeNumber.Text = node.SelectNodeTextOrReportError("DischargeNumber");
                    atbPermitDate.Text = node.SelectNodeTextOrReportError("PermitDate");
                    txtLocation.Text = node.SelectNodeTextOrReportError("Location");
                    txtFormTitle.Text = node.SelectNodeTextOrReportError("FormTitle");
                    txtRegionalOffice.Text = node.SelectNodeTextOrReportError("RegionalOffice");
                }

                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Only child elements that already exist are overwritten; a missing one is skipped
        /// silently rather than created. The caller gets back the same document instance it passed
        /// in, including null.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            // Triple Check to make sure i dont diplay anything without valid dta.
            if (ReportSource != null)
            {
                XmlNode parent = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                if (parent != null)
                {
                    XmlNode node = parent.SelectSingleNode("Name");
                    if (node != null)
                        node.InnerText = txtName.Text;

                    node = parent.SelectSingleNode("PermitNumber");
                    if (node != null)
                        node.InnerText = txtPermitNumber.Text;

                    node = parent.SelectSingleNode("Address");
                    if (node != null)
                        node.InnerText = txtAddress.Text;

                    node = parent.SelectSingleNode("DischargeNumber");
                    if (node != null)
                        node.InnerText = txtDischargeNumber.Text;

                    node = parent.SelectSingleNode("PermitDate");
                    if (node != null)
                        node.InnerText = atbPermitDate.Text;

                    node = parent.SelectSingleNode("Location");
                    if (node != null)
                        node.InnerText = txtLocation.Text;

                    node = parent.SelectSingleNode("FormTitle");
                    if (node != null)
                        node.InnerText = txtFormTitle.Text;

                    node = parent.SelectSingleNode("RegionalOffice");
                    if (node != null)
                        node.InnerText = txtRegionalOffice.Text;
                }
            }
            return ReportSource;
        }

        /// <summary>
        /// Assigning null to a TextBox's Text leaves it empty. IsLoadingData is not set here, so
        /// any box that held text raises TextChanged and OnUpdate marks the page dirty.
        /// </summary>
        public override void Clear()
        {
            txtName.Text = null;
            txtPermitNumber.Text = null;
            txtAddress.Text = null;
            txtDischargeNumber.Text = null;
            atbPermitDate.Text = null;
            txtLocation.Text = null;
            txtRegionalOffice.Text = null;
            txtFormTitle.Text = null;
        }

        /// <summary>
        /// Shared by every edit box on the page; the sender is ignored, because any change anywhere
        /// makes the whole page dirty.
        /// </summary>
        private void OnUpdate(object sender, System.EventArgs e)
        {
            if (!IsLoadingData) IsDirty = true;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Tab order runs down the left column first (name 1, address 2, location 4, form title 5,
        /// regional office 6), then down the right column (permit number 7, discharge number 8,
        /// permit date 9).
        /// </summary>
        private void InitializeComponent()
        {
            lblGeneralInformation = new Label();
            lblName = new Label();
            txtName = new TextBox();
            lblPermitNumber = new Label();
            txtPermitNumber = new TextBox();
            lblAddress = new Label();
            lblDischargeNumber = new Label();
            txtAddress = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            txtDischargeNumber = new TextBox();
            lblPermitDate = new Label();
            lblLocation = new Label();
            txtLocation = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            lblHeader = new Label();
            txtRegionalOffice = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            lblFormTitle = new Label();
            txtFormTitle = new TextBox();
            atbPermitDate = new ZendeLia.ZendeLiaTextBox();
            SuspendLayout();
            // 
            // lblGeneralInformation
            // 
            lblGeneralInformation.AutoSize = true;
            lblGeneralInformation.Location = new Point(12, 9);
            lblGeneralInformation.Name = "lblGeneralInformation";
            lblGeneralInformation.Size = new Size(99, 13);
            lblGeneralInformation.TabIndex = 0;
            lblGeneralInformation.Text = "General Information";
            // 
            // lblName
            // 
            lblName.AutoSize = true;
            lblName.Location = new Point(15, 40);
            lblName.Name = "lblName";
            lblName.Size = new Size(38, 13);
            lblName.TabIndex = 1;
            lblName.Text = "Name:";
            // 
            // txtName
            // 
            txtName.Location = new Point(23, 56);
            txtName.Name = "txtName";
            txtName.Size = new Size(150, 20);
            txtName.TabIndex = 1;
            // 
            // lblPermitNumber
            // 
            lblPermitNumber.AutoSize = true;
            lblPermitNumber.Location = new Point(185, 40);
            lblPermitNumber.Name = "lblPermitNumber";
            lblPermitNumber.Size = new Size(79, 13);
            lblPermitNumber.TabIndex = 7;
            lblPermitNumber.Text = "Permit Number:";
            // 
            // txtPermitNumber
            // 
            txtPermitNumber.Location = new Point(193, 56);
            txtPermitNumber.Name = "txtPermitNumber";
            txtPermitNumber.Size = new Size(150, 20);
            txtPermitNumber.TabIndex = 7;
            // 
            // lblAddress
            // 
            lblAddress.AutoSize = true;
            lblAddress.Location = new Point(15, 89);
            lblAddress.Name = "lblAddress";
            lblAddress.Size = new Size(48, 13);
            lblAddress.TabIndex = 2;
            lblAddress.Text = "Address:";
            // 
            // lblDischargeNumber
            // 
            lblDischargeNumber.AutoSize = true;
            lblDischargeNumber.Location = new Point(185, 89);
            lblDischargeNumber.Name = "lblDischargeNumber";
            lblDischargeNumber.Size = new Size(98, 13);
            lblDischargeNumber.TabIndex = 8;
            lblDischargeNumber.Text = "Discharge Number:";
            // 
            // txtAddress
            // 
            txtAddress.AcceptsReturn = true;
            txtAddress.Location = new Point(23, 105);
            txtAddress.MaxLines = 3;
            txtAddress.Multiline = true;
            txtAddress.Name = "txtAddress";
            txtAddress.Size = new Size(150, 50);
            txtAddress.TabIndex = 2;
            // 
            // txtDischargeNumber
            // 
            txtDischargeNumber.Location = new Point(193, 105);
            txtDischargeNumber.Name = "txtDischargeNumber";
            txtDischargeNumber.Size = new Size(150, 20);
            txtDischargeNumber.TabIndex = 8;
            // 
            // lblPermitDate
            // 
            lblPermitDate.AutoSize = true;
            lblPermitDate.Location = new Point(185, 138);
            lblPermitDate.Name = "lblPermitDate";
            lblPermitDate.Size = new Size(65, 13);
            lblPermitDate.TabIndex = 9;
            lblPermitDate.Text = "Permit Date:";
            // 
            // lblLocation
            // 
            lblLocation.AutoSize = true;
            lblLocation.Location = new Point(15, 168);
            lblLocation.Name = "lblLocation";
            lblLocation.Size = new Size(51, 13);
            lblLocation.TabIndex = 4;
            lblLocation.Text = "Location:";
            // 
            // txtLocation
            // 
            txtLocation.AcceptsReturn = true;
            txtLocation.Location = new Point(23, 184);
            txtLocation.MaxLines = 4;
            txtLocation.Multiline = true;
            txtLocation.Name = "txtLocation";
            txtLocation.Size = new Size(150, 60);
            txtLocation.TabIndex = 4;
            // 
            // lblHeader
            // 
            lblHeader.AutoSize = true;
            lblHeader.Location = new Point(15, 306);
            lblHeader.Name = "lblHeader";
            lblHeader.Size = new Size(83, 13);
            lblHeader.TabIndex = 6;
            lblHeader.Text = "Regional Office:";
            // 
            // txtRegionalOffice
            // 
            txtRegionalOffice.AcceptsReturn = true;
            txtRegionalOffice.Location = new Point(23, 322);
            txtRegionalOffice.MaxLines = 6;
            txtRegionalOffice.Multiline = true;
            txtRegionalOffice.Name = "txtRegionalOffice";
            txtRegionalOffice.Size = new Size(150, 90);
            txtRegionalOffice.TabIndex = 6;
            // 
            // lblFormTitle
            // 
            lblFormTitle.AutoSize = true;
            lblFormTitle.Location = new Point(15, 257);
            lblFormTitle.Name = "lblFormTitle";
            lblFormTitle.Size = new Size(56, 13);
            lblFormTitle.TabIndex = 5;
            lblFormTitle.Text = "Form Title:";
            // 
            // txtFormTitle
            // 
            txtFormTitle.Location = new Point(23, 273);
            txtFormTitle.Name = "txtFormTitle";
            txtFormTitle.Size = new Size(150, 20);
            txtFormTitle.TabIndex = 5;
            // 
            // atbPermitDate
            // 
            atbPermitDate.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Calendar;
            atbPermitDate.Location = new Point(193, 154);
            atbPermitDate.Name = "atbPermitDate";
            atbPermitDate.Size = new Size(150, 20);
            atbPermitDate.TabIndex = 9;
            // 
            // frmGeneralInformation
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(372, 535);
            ControlBox = false;
            Controls.Add(atbPermitDate);
            Controls.Add(txtFormTitle);
            Controls.Add(lblFormTitle);
            Controls.Add(txtRegionalOffice);
            Controls.Add(lblHeader);
            Controls.Add(txtLocation);
            Controls.Add(lblLocation);
            Controls.Add(lblPermitDate);
            Controls.Add(txtDischargeNumber);
            Controls.Add(txtAddress);
            Controls.Add(lblDischargeNumber);
            Controls.Add(lblAddress);
            Controls.Add(txtPermitNumber);
            Controls.Add(lblPermitNumber);
            Controls.Add(txtName);
            Controls.Add(lblName);
            Controls.Add(lblGeneralInformation);
            FormBorderStyle = FormBorderStyle.None;
            Name = "frmGeneralInformation";
            SizeGripStyle = SizeGripStyle.Hide;
            Text = "frmGeneralInformation";
            ResumeLayout(false);
            PerformLayout();
        }
    }
    /// <summary>
    /// Settings page for the page scale, the X and Y offsets, and the default row text, stored
    /// under CyvaRix/Data/GeneralProperties.
    /// </summary>
    public class frmGeneralProperties : ZendeLia.baseReportDialog
    {
        private System.ComponentModel.IContainer components;
        private Label lblGeneralProperties;
        private GroupBox grpbxAdjustPage;
        private Label lblAdjustPage_Y;
        private Label lblAdjustPage_X;
        private TextBox txtAdjustPage_Y;
        private TextBox txtAdjustPage_X;
        private TextBox txtAdjustPage_Size;
        private Label lblAdjustPage_Size;
        private GroupBox grpbxDefaultText;
        private Label lblDefaultText_Units;
        private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtDefaultText_Units;
        private TextBox txtDefaultText_Permit;
        private Label lblDefaultText_Permit;
        private Label lblDefaultText_Sample;
        private TextBox txtDefaultText_Sample;

        #region Inherited Methods

        public frmGeneralProperties()
        {
            InitializeComponent();
            // Hooking the handlers after InitializeComponent matters here because the designer
            // code preloads "****" into the three default-text boxes; hooked earlier, a fresh page
            // would start dirty.
            txtAdjustPage_Size.TextChanged += OnUpdate;
            txtAdjustPage_X.TextChanged += OnUpdate;
            txtAdjustPage_Y.TextChanged += OnUpdate;
            txtDefaultText_Sample.TextChanged += OnUpdate;
            txtDefaultText_Permit.TextChanged += OnUpdate;
            txtDefaultText_Units.TextChanged += OnUpdate;

        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // Triple Check to make sure i dont diplay anything without valid dta.
            if (ReportSource != null)
            {
                // Same guard as the other page: the six Text assignments below would otherwise
                // reach OnUpdate and set IsDirty.
                IsLoadingData = true;

                // A missing GeneralProperties node leaves the boxes unchanged, so the designer's
                // "****" defaults or the previous load's values stay visible.
                XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                if (node != null)
                {
                    txtAdjustPage_Size.Text = node.SelectNodeTextOrReportError("PageSizePercent");
                    txtAdjustPage_X.Text = node.SelectNodeTextOrReportError("PageXOffset");
                    txtAdjustPage_Y.Text = node.SelectNodeTextOrReportError("PageYOffset");
                    txtDefaultText_Sample.Text = node.SelectNodeTextOrReportError("DefaultTextSample");
                    txtDefaultText_Permit.Text = node.SelectNodeTextOrReportError("DefaultTextPermit");
                    txtDefaultText_Units.Text = node.SelectNodeTextOrReportError("DefaultTextUnits");

                }

                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Size, X and Y are written as typed text with no numeric check. Missing child elements
        /// are skipped rather than created, and the same document is returned.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            // Triple Check to make sure i dont diplay anything without valid dta.
            if (ReportSource != null)
            {
                XmlNode parent = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                if (parent != null)
                {
                    XmlNode node = parent.SelectSingleNode("PageSizePercent");
                    // Every "%" is stripped before saving, so "85%" is stored as "85", and "8%5"
                    // also becomes "85". LoadData does not add the sign back, so after a reload
                    // the box shows "85".
                    if (node != null) node.InnerText = txtAdjustPage_Size.Text.Replace("%", string.Empty);

                    node = parent.SelectSingleNode("PageXOffset");
                    if (node != null) node.InnerText = txtAdjustPage_X.Text;

                    node = parent.SelectSingleNode("PageYOffset");
                    if (node != null) node.InnerText = txtAdjustPage_Y.Text;

                    node = parent.SelectSingleNode("DefaultTextSample");
                    if (node != null) node.InnerText = txtDefaultText_Sample.Text;

                    node = parent.SelectSingleNode("DefaultTextPermit");
                    if (node != null) node.InnerText = txtDefaultText_Permit.Text;

                    node = parent.SelectSingleNode("DefaultTextUnits");
                    if (node != null) node.InnerText = txtDefaultText_Units.Text;
                }
            }
            return ReportSource;
        }

        /// <summary>
        /// Clearing also wipes the "****" defaults set by the designer code. Because IsLoadingData
        /// is not raised here, any box that held text marks the page dirty.
        /// </summary>
        public override void Clear()
        {
            txtAdjustPage_Size.Text = null;
            txtAdjustPage_X.Text = null;
            txtAdjustPage_Y.Text = null;
            txtDefaultText_Sample.Text = null;
            txtDefaultText_Permit.Text = null;
            txtDefaultText_Units.Text = null;
        }

        private void OnUpdate(object sender, System.EventArgs e)
        {
            if (!IsLoadingData) IsDirty = true;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only the Sample, Permit and Units boxes get designer default text; the three Adjust Page
        /// boxes start empty. The group boxes suspend and resume their own layout around the child
        /// setup.
        /// </summary>
        private void InitializeComponent()
        {
            lblGeneralProperties = new Label();
            grpbxAdjustPage = new GroupBox();
            lblAdjustPage_Y = new Label();
            lblAdjustPage_X = new Label();
            txtAdjustPage_Y = new TextBox();
            txtAdjustPage_X = new TextBox();
            txtAdjustPage_Size = new TextBox();
            lblAdjustPage_Size = new Label();
            grpbxDefaultText = new GroupBox();
            lblDefaultText_Units = new Label();
            txtDefaultText_Units = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            txtDefaultText_Permit = new TextBox();
            lblDefaultText_Permit = new Label();
            lblDefaultText_Sample = new Label();
            txtDefaultText_Sample = new TextBox();
            grpbxAdjustPage.SuspendLayout();
            grpbxDefaultText.SuspendLayout();
            SuspendLayout();
            // 
            // lblGeneralProperties
            // 
            lblGeneralProperties.AutoSize = true;
            lblGeneralProperties.Location = new Point(12, 9);
            lblGeneralProperties.Name = "lblGeneralProperties";
            lblGeneralProperties.Size = new Size(94, 13);
            lblGeneralProperties.TabIndex = 0;
            lblGeneralProperties.Text = "General Properties";
            // 
            // grpbxAdjustPage
            // 
            grpbxAdjustPage.Controls.Add(lblAdjustPage_Y);
            grpbxAdjustPage.Controls.Add(lblAdjustPage_X);
            grpbxAdjustPage.Controls.Add(txtAdjustPage_Y);
            grpbxAdjustPage.Controls.Add(txtAdjustPage_X);
            grpbxAdjustPage.Controls.Add(txtAdjustPage_Size);
            grpbxAdjustPage.Controls.Add(lblAdjustPage_Size);
            grpbxAdjustPage.Location = new Point(15, 40);
            grpbxAdjustPage.Name = "grpbxAdjustPage";
            grpbxAdjustPage.Size = new Size(180, 105);
            grpbxAdjustPage.TabIndex = 1;
            grpbxAdjustPage.TabStop = false;
            grpbxAdjustPage.Text = "Adjust Page";
            // 
            // lblAdjustPage_Y
            // 
            lblAdjustPage_Y.AutoSize = true;
            lblAdjustPage_Y.Location = new Point(6, 77);
            lblAdjustPage_Y.Name = "lblAdjustPage_Y";
            lblAdjustPage_Y.Size = new Size(17, 13);
            lblAdjustPage_Y.TabIndex = 3;
            lblAdjustPage_Y.Text = "Y:";
            // 
            // lblAdjustPage_X
            // 
            lblAdjustPage_X.AutoSize = true;
            lblAdjustPage_X.Location = new Point(6, 51);
            lblAdjustPage_X.Name = "lblAdjustPage_X";
            lblAdjustPage_X.Size = new Size(17, 13);
            lblAdjustPage_X.TabIndex = 2;
            lblAdjustPage_X.Text = "X:";
            // 
            // txtAdjustPage_Y
            // 
            txtAdjustPage_Y.Location = new Point(70, 74);
            txtAdjustPage_Y.Name = "txtAdjustPage_Y";
            txtAdjustPage_Y.Size = new Size(100, 20);
            txtAdjustPage_Y.TabIndex = 3;
            // 
            // txtAdjustPage_X
            // 
            txtAdjustPage_X.Location = new Point(70, 48);
            txtAdjustPage_X.Name = "txtAdjustPage_X";
            txtAdjustPage_X.Size = new Size(100, 20);
            txtAdjustPage_X.TabIndex = 2;
            // 
            // txtAdjustPage_Size
            // 
            txtAdjustPage_Size.Location = new Point(70, 22);
            txtAdjustPage_Size.Name = "txtAdjustPage_Size";
            txtAdjustPage_Size.Size = new Size(100, 20);
            txtAdjustPage_Size.TabIndex = 1;
            // 
            // lblAdjustPage_Size
            // 
            lblAdjustPage_Size.AutoSize = true;
            lblAdjustPage_Size.Location = new Point(6, 25);
            lblAdjustPage_Size.Name = "lblAdjustPage_Size";
            lblAdjustPage_Size.Size = new Size(30, 13);
            lblAdjustPage_Size.TabIndex = 1;
            lblAdjustPage_Size.Text = "Size:";
            // 
            // grpbxDefaultText
            // 
            grpbxDefaultText.Controls.Add(lblDefaultText_Units);
            grpbxDefaultText.Controls.Add(txtDefaultText_Units);
            grpbxDefaultText.Controls.Add(txtDefaultText_Permit);
            grpbxDefaultText.Controls.Add(lblDefaultText_Permit);
            grpbxDefaultText.Controls.Add(lblDefaultText_Sample);
            grpbxDefaultText.Controls.Add(txtDefaultText_Sample);
            grpbxDefaultText.Location = new Point(15, 151);
            grpbxDefaultText.Name = "grpbxDefaultText";
            grpbxDefaultText.Size = new Size(180, 170);
            grpbxDefaultText.TabIndex = 4;
            grpbxDefaultText.TabStop = false;
            grpbxDefaultText.Text = "Default Text for Rows";
            // 
            // lblDefaultText_Units
            // 
            lblDefaultText_Units.AutoSize = true;
            lblDefaultText_Units.Location = new Point(6, 77);
            lblDefaultText_Units.Name = "lblDefaultText_Units";
            lblDefaultText_Units.Size = new Size(34, 13);
            lblDefaultText_Units.TabIndex = 6;
            lblDefaultText_Units.Text = "Units:";
            // 
            // txtDefaultText_Units
            // 
            txtDefaultText_Units.Location = new Point(70, 74);
            txtDefaultText_Units.MaxLines = 4;
            txtDefaultText_Units.Multiline = true;
            txtDefaultText_Units.Name = "txtDefaultText_Units";
            txtDefaultText_Units.Size = new Size(100, 60);
            txtDefaultText_Units.TabIndex = 6;
            txtDefaultText_Units.Text = "****";
            // 
            // txtDefaultText_Permit
            // 
            txtDefaultText_Permit.Location = new Point(70, 48);
            txtDefaultText_Permit.Name = "txtDefaultText_Permit";
            txtDefaultText_Permit.Size = new Size(100, 20);
            txtDefaultText_Permit.TabIndex = 5;
            txtDefaultText_Permit.Text = "****";
            // 
            // lblDefaultText_Permit
            // 
            lblDefaultText_Permit.AutoSize = true;
            lblDefaultText_Permit.Location = new Point(6, 51);
            lblDefaultText_Permit.Name = "lblDefaultText_Permit";
            lblDefaultText_Permit.Size = new Size(39, 13);
            lblDefaultText_Permit.TabIndex = 5;
            lblDefaultText_Permit.Text = "Permit:";
            // 
            // lblDefaultText_Sample
            // 
            lblDefaultText_Sample.AutoSize = true;
            lblDefaultText_Sample.Location = new Point(6, 25);
            lblDefaultText_Sample.Name = "lblDefaultText_Sample";
            lblDefaultText_Sample.Size = new Size(45, 13);
            lblDefaultText_Sample.TabIndex = 4;
            lblDefaultText_Sample.Text = "Sample:";
            // 
            // txtDefaultText_Sample
            // 
            txtDefaultText_Sample.Location = new Point(70, 22);
            txtDefaultText_Sample.Name = "txtDefaultText_Sample";
            txtDefaultText_Sample.Size = new Size(100, 20);
            txtDefaultText_Sample.TabIndex = 4;
            txtDefaultText_Sample.Text = "****";
            // 
            // frmGeneralProperties
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(372, 535);
            ControlBox = false;
            Controls.Add(grpbxDefaultText);
            Controls.Add(grpbxAdjustPage);
            Controls.Add(lblGeneralProperties);
            FormBorderStyle = FormBorderStyle.None;
            Name = "frmGeneralProperties";
            ShowIcon = false;
            SizeGripStyle = SizeGripStyle.Hide;
            Text = "General Properties";
            grpbxAdjustPage.ResumeLayout(false);
            grpbxAdjustPage.PerformLayout();
            grpbxDefaultText.ResumeLayout(false);
            grpbxDefaultText.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
