/*
 * Edits the general-information part of a report kept in an XmlDocument: hauler, cost per gallon,
 * header, to/from, billing address and sign-off fields. LoadData copies text from the
 * CyvaRix/Data/GeneralInformation node into the text boxes, UpdateData writes the boxes back into
 * the same child nodes, and Clear empties them. Each text box's TextChanged goes to OnUpdate,
 * which sets the inherited IsDirty flag unless the inherited IsLoadingData flag is up, so LoadData
 * raises that flag around its assignments. The hauler box is read-only and filled from a picker,
 * while the cost box is filtered per key and normalised on Validating, and both report problems
 * through one ErrorProvider.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
	/// <summary>
	/// General information page of the septic hauling invoice report.
	/// </summary>
	public class frmGeneralInformation : ZendeLia.baseReportDialog
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblReportHeader;
		private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtReportHeader;
		private System.Windows.Forms.Label lblTo;
		private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtBoxTo;
		private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtBoxFrom;
		private System.Windows.Forms.Label lblFrom;
		private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtBoxNameToBill;
		private System.Windows.Forms.Label lblNameToBill;
		private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtBoxCity;
		private System.Windows.Forms.Label lblCity;
		private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtBoxState;
		private System.Windows.Forms.Label lblState;
		private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtBoxZip;
		private System.Windows.Forms.Label lblZip;
		private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtBoxAttn;
		private System.Windows.Forms.Label lblAttn;
		private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtBoxPhone;
		private System.Windows.Forms.Label lblPhone;
		private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtBoxRequestedBy;
		private System.Windows.Forms.Label lblRequestedBy;
		private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtBoxByOrderOf;
		private System.Windows.Forms.Label lblByOrderOf;
		private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtBoxApprovedBy;
		private System.Windows.Forms.Label lblApproved;
		/// <summary>
		/// Cost per gallon input; keystrokes go through CostPerGallon_KeyPress and the finished
		/// text through CostPerGallon_Validating, both attached in InitializeComponent.
		/// </summary>
		private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtBoxCostPerGallon;
		private Label lblCostPerGallon;

		/// <summary>
		/// Shared by the hauler and cost-per-gallon boxes; setting an empty message removes the
		/// icon for a control, and GetError returns the message currently set for it.
		/// </summary>
		private ErrorProvider errorProvider = new ErrorProvider();

        private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtBoxAccountNum;
        private Label lblAccountNum;
        private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtBoxVendorAccountNum;
        private Label lblVendorAccountNum;
        /// <summary>
        /// Unlike the other inputs this is a ZendeLiaTextBox, set read-only in InitializeComponent,
        /// so its text arrives only from LoadData, Clear or the button handler btnHauler_OnClick.
        /// </summary>
        private ZendeLia.ZendeLiaTextBox txtBoxHauler;
        private Label lblHauler;
        private Label lblAddress;
        private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtBoxAddress;
        private System.Windows.Forms.Label lblGeneralInformation;

		public frmGeneralInformation()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // Handlers are attached only after InitializeComponent has created the controls,
            // because the fields are still null before that call.
            this.txtBoxHauler.TextChanged += new EventHandler(OnUpdate);
            this.txtBoxCostPerGallon.TextChanged += new EventHandler(OnUpdate);
			this.txtReportHeader.TextChanged += new System.EventHandler(this.OnUpdate);
			this.txtBoxTo.TextChanged += new System.EventHandler(this.OnUpdate);
			this.txtBoxFrom.TextChanged += new System.EventHandler(this.OnUpdate);
			this.txtBoxNameToBill.TextChanged += new System.EventHandler(this.OnUpdate);
			this.txtBoxAddress.TextChanged += new System.EventHandler(this.OnUpdate);
			this.txtBoxCity.TextChanged += new System.EventHandler(this.OnUpdate);
			this.txtBoxState.TextChanged += new System.EventHandler(this.OnUpdate);
			this.txtBoxZip.TextChanged += new System.EventHandler(this.OnUpdate);
			this.txtBoxAttn.TextChanged += new System.EventHandler(this.OnUpdate);
			this.txtBoxPhone.TextChanged += new System.EventHandler(this.OnUpdate);
			this.txtBoxRequestedBy.TextChanged += new System.EventHandler(this.OnUpdate);
			this.txtBoxByOrderOf.TextChanged += new System.EventHandler(this.OnUpdate);
			this.txtBoxApprovedBy.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtBoxVendorAccountNum.TextChanged += new EventHandler(this.OnUpdate);
            this.txtBoxAccountNum.TextChanged += new EventHandler(this.OnUpdate);
			// Leaves the form marked as unmodified once construction ends, before any data has
			// been loaded.
			this.IsDirty = false;
		}

		/// <summary>
		/// This function is called from the baseReportDialog when the form is invoked.  This function
		/// is where the controls on the form are loaded with the data that already exists for the 
		/// report
		/// </summary>
		/// <param name="ReportSource">This is the XMLDocument that contains the data for the report.
		/// The data is populated into the controls on the form</param>
		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			XmlNode source = null; 

			// When ReportSource is null or has no GeneralInformation node the method returns
			// without touching a control, so the boxes keep whatever text they already held.
			if ((ReportSource != null) && ((source = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation")) != null))
			{
				// Each Text assignment below raises TextChanged; with this flag up OnUpdate leaves
				// IsDirty alone, so showing saved data does not count as a user edit.
				this.IsLoadingData = true;

                this.txtBoxHauler.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(source, "HaulerName");
                this.txtBoxCostPerGallon.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(source, "CostPerGallon");
				this.txtReportHeader.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(source, "Header");
				this.txtBoxTo.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(source, "To");
				this.txtBoxFrom.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(source, "From");
				this.txtBoxNameToBill.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(source, "NameToBill");
				this.txtBoxAddress.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(source, "Address");
				this.txtBoxCity.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(source, "City");
				this.txtBoxState.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(source, "State");
				this.txtBoxZip.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(source, "Zip");
				this.txtBoxAttn.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(source, "Attn");
				this.txtBoxPhone.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(source, "Phone");
				this.txtBoxRequestedBy.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(source, "RequestedBy");
				this.txtBoxByOrderOf.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(source, "ByOrderOf");
				this.txtBoxApprovedBy.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(source, "ApprovedBy");
                this.txtBoxVendorAccountNum.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(source, "VendorAccountNum");
                this.txtBoxAccountNum.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(source, "AccountNum");
				// Lowered only after all seventeen assignments, so from here on every change typed
				// or picked marks the form dirty.
				this.IsLoadingData = false;
			}
		}

		/// <summary>
		/// This function is called from the basedataForm when the user saves the form.  This function
		/// is where all of the data that the user entered on the form is detected, and then written
		/// to the passed XMLDocument
		/// </summary>
		/// <param name="ReportSource">This is the XMLDocument that was passed in to the form that
		/// is used to place the information that was stored on the form when the user saves the form</param>
		/// <returns>The XMLDocument that was passed in that has had the updated information added to it</returns>
		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			XmlNode xmlNode = null; XmlNode source = null; 
			
			// Uses the same node path as LoadData; when it is missing, the document is returned
			// unchanged.
			if ((ReportSource != null) && ((source = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation")) != null))
			{
                // Each value is written only when its child element already exists; a missing
                // element is not created, so that field is not saved. For example, with no
                // AccountNum element the account number typed on the form is not stored anywhere
                // in the document.
                if ((xmlNode = source.SelectSingleNode("HaulerName")) != null)
                    xmlNode.InnerText = this.txtBoxHauler.Text;
                if ((xmlNode = source.SelectSingleNode("CostPerGallon")) != null)
                    xmlNode.InnerText = this.txtBoxCostPerGallon.Text;
				if ((xmlNode = source.SelectSingleNode("Header")) != null)
					xmlNode.InnerText = this.txtReportHeader.Text;
				if ((xmlNode = source.SelectSingleNode("To")) != null)
					xmlNode.InnerText = this.txtBoxTo.Text;
				if ((xmlNode = source.SelectSingleNode("From")) != null)
					xmlNode.InnerText = this.txtBoxFrom.Text;
				if ((xmlNode = source.SelectSingleNode("NameToBill")) != null)
					xmlNode.InnerText = this.txtBoxNameToBill.Text;
				if ((xmlNode = source.SelectSingleNode("Address")) != null)
					xmlNode.InnerText = this.txtBoxAddress.Text;
				if ((xmlNode = source.SelectSingleNode("City")) != null)
					xmlNode.InnerText = this.txtBoxCity.Text;
				if ((xmlNode = source.SelectSingleNode("State")) != null)
					xmlNode.InnerText = this.txtBoxState.Text;
				if ((xmlNode = source.SelectSingleNode("Zip")) != null)
					xmlNode.InnerText = this.txtBoxZip.Text;
				if ((xmlNode = source.SelectSingleNode("Attn")) != null)
					xmlNode.InnerText = this.txtBoxAttn.Text;
				if ((xmlNode = source.SelectSingleNode("Phone")) != null)
					xmlNode.InnerText = this.txtBoxPhone.Text;
				if ((xmlNode = source.SelectSingleNode("RequestedBy")) != null)
					xmlNode.InnerText = this.txtBoxRequestedBy.Text;
				if ((xmlNode = source.SelectSingleNode("ByOrderOf")) != null)
					xmlNode.InnerText = this.txtBoxByOrderOf.Text;
				if ((xmlNode = source.SelectSingleNode("ApprovedBy")) != null)
					xmlNode.InnerText = this.txtBoxApprovedBy.Text;
                if ((xmlNode = source.SelectSingleNode("VendorAccountNum")) != null)
                    xmlNode.InnerText = this.txtBoxVendorAccountNum.Text;
                if ((xmlNode = source.SelectSingleNode("AccountNum")) != null)
                    xmlNode.InnerText = this.txtBoxAccountNum.Text;
			}
			// Returns the very instance it was given, edited in place, or null when null was
			// passed in.
			return ReportSource;
		}

		/// <summary>
		/// This function is called from the baseReportDialog when the user wishes to clear all of the data
		/// that they have entered on the form
		/// </summary>
		public override void Clear()
		{
            // Every assignment raises TextChanged, so unless IsLoadingData is set, clearing the
            // form marks it dirty just as typing would.
            this.txtBoxHauler.Text = "";
            this.txtBoxCostPerGallon.Text = "";
			this.txtReportHeader.Text = "";
			this.txtBoxTo.Text = "";
			this.txtBoxFrom.Text = "";
			this.txtBoxNameToBill.Text = "";
			this.txtBoxAddress.Text = "";
			this.txtBoxCity.Text = "";
			this.txtBoxState.Text = "";
			this.txtBoxZip.Text = "";
			this.txtBoxAttn.Text = "";
			this.txtBoxPhone.Text = "";
			this.txtBoxRequestedBy.Text = "";
			this.txtBoxByOrderOf.Text = "";
			this.txtBoxApprovedBy.Text = "";
            this.txtBoxVendorAccountNum.Text = "";
            this.txtBoxAccountNum.Text = "";
		}

		/// <summary>
		/// Event handler invoked when data changes on the form --> tells the baseDialog that is has to
		/// ask the user if it is OK to close, if the user try and close the form without saving first.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnUpdate(object sender, System.EventArgs e)
		{
			// Shared by all seventeen text boxes; the sender is not inspected, so any change to
			// any box counts the same.
			if (!this.IsLoadingData) 
				this.IsDirty = true;
		}

        private void btnHauler_OnClick(object sender, EventArgs e)
        {
            // The old hauler error is removed before the picker opens, so a cancelled pick also
            // leaves the box without an error icon.
            errorProvider.SetError(this.txtBoxHauler, "");
            DataRow dr = new ZendeLia.dataHauler(this.FacName).GetSelectedItem(this, null);
            // A null row means no hauler was chosen, and the box keeps its previous text;
            // otherwise the row's Name column becomes the text, which raises TextChanged and marks
            // the form dirty.
            if (dr != null)
            {
                this.txtBoxHauler.Text = dr["Name"].ToString();
                Verify();
            }
        }

        /// <summary>
        /// Setting Handled drops the key before it reaches the box. Control characters such as
        /// backspace pass the first test so editing still works; for example, with "1.2" already
        /// typed, 'a' is dropped by the first test and a second '.' by the second.
        /// </summary>
        private void CostPerGallon_KeyPress(object sender, KeyPressEventArgs e)
        {
            //Only allow controls, numbers and . characters to be typed
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }

        private void CostPerGallon_Validating(object sender, CancelEventArgs e)
        {
            // Runs when focus leaves the box; the text is trimmed first so surrounding spaces do
            // not decide the outcome.
            string amount = txtBoxCostPerGallon.Text.Trim();

            // Blank or whitespace-only text is accepted as is: the error is cleared and the method
            // returns before the reparse and before Verify.
            if (String.IsNullOrWhiteSpace(amount))
            {
                errorProvider.SetError(this.txtBoxCostPerGallon, "");
                e.Cancel = false;
                return;
            }
            decimal dblValue;
            // The parse uses the invariant culture, so the accepted decimal separator is always
            // the dot that the key filter allows.
            if (Decimal.TryParse(amount, NumberStyles.Number & ~NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dblValue))
            {
                // Writes the parsed value back in invariant form, so ".5" becomes "0.5"; decimal
                // keeps its scale, so "2.50" stays "2.50".
                txtBoxCostPerGallon.Text = dblValue.ToString(CultureInfo.InvariantCulture);
                errorProvider.SetError(this.txtBoxCostPerGallon, "");
                e.Cancel = false;
            }
            else
            {
               // Only the error icon is set here; e.Cancel keeps its value, so focus may still
               // leave the box with the bad text in place.
               errorProvider.SetError(this.txtBoxCostPerGallon, "Please enter a valid decimal number (0.0123456789)");
            }
            Verify();
        }

        private void Verify()
        {
            if (!String.IsNullOrEmpty(this.txtBoxCostPerGallon.Text) && String.IsNullOrEmpty(errorProvider.GetError(this.txtBoxCostPerGallon)) &&
                !String.IsNullOrEmpty(this.txtBoxHauler.Text) && String.IsNullOrEmpty(errorProvider.GetError(this.txtBoxHauler)))
            {
            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only when called with disposing true; base.Dispose
			// runs in both cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblReportHeader = new System.Windows.Forms.Label();
            this.txtReportHeader = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.lblTo = new System.Windows.Forms.Label();
            this.txtBoxTo = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.txtBoxFrom = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.lblFrom = new System.Windows.Forms.Label();
            this.txtBoxNameToBill = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.lblNameToBill = new System.Windows.Forms.Label();
            this.txtBoxCity = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.lblCity = new System.Windows.Forms.Label();
            this.txtBoxState = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.lblState = new System.Windows.Forms.Label();
            this.txtBoxZip = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.lblZip = new System.Windows.Forms.Label();
            this.txtBoxAttn = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.lblAttn = new System.Windows.Forms.Label();
            this.txtBoxPhone = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.lblPhone = new System.Windows.Forms.Label();
            this.txtBoxRequestedBy = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.lblRequestedBy = new System.Windows.Forms.Label();
            this.txtBoxByOrderOf = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.lblByOrderOf = new System.Windows.Forms.Label();
            this.txtBoxApprovedBy = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.lblApproved = new System.Windows.Forms.Label();
            this.txtBoxCostPerGallon = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.lblCostPerGallon = new System.Windows.Forms.Label();
            this.txtBoxAccountNum = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.lblAccountNum = new System.Windows.Forms.Label();
            this.txtBoxVendorAccountNum = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.lblVendorAccountNum = new System.Windows.Forms.Label();
            this.txtBoxHauler = new ZendeLia.ZendeLiaTextBox();
            this.lblHauler = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.txtBoxAddress = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.lblGeneralInformation = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblReportHeader
            // 
            this.lblReportHeader.AutoSize = true;
            this.lblReportHeader.Location = new System.Drawing.Point(21, 74);
            this.lblReportHeader.Name = "lblReportHeader";
            this.lblReportHeader.Size = new System.Drawing.Size(80, 13);
            this.lblReportHeader.TabIndex = 0;
            this.lblReportHeader.Text = "Report Header:";
            // 
            // txtReportHeader
            // 
            this.txtReportHeader.AcceptsReturn = true;
            this.txtReportHeader.Location = new System.Drawing.Point(33, 90);
            this.txtReportHeader.MaxLines = 1;
            this.txtReportHeader.Name = "txtReportHeader";
            this.txtReportHeader.Size = new System.Drawing.Size(307, 20);
            this.txtReportHeader.TabIndex = 2;
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(21, 117);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(25, 13);
            this.lblTo.TabIndex = 0;
            this.lblTo.Text = "TO:";
            // 
            // txtBoxTo
            // 
            this.txtBoxTo.AcceptsReturn = true;
            this.txtBoxTo.Location = new System.Drawing.Point(33, 133);
            this.txtBoxTo.MaxLines = 1;
            this.txtBoxTo.Name = "txtBoxTo";
            this.txtBoxTo.Size = new System.Drawing.Size(307, 20);
            this.txtBoxTo.TabIndex = 3;
            // 
            // txtBoxFrom
            // 
            this.txtBoxFrom.AcceptsReturn = true;
            this.txtBoxFrom.Location = new System.Drawing.Point(33, 175);
            this.txtBoxFrom.MaxLines = 1;
            this.txtBoxFrom.Name = "txtBoxFrom";
            this.txtBoxFrom.Size = new System.Drawing.Size(307, 20);
            this.txtBoxFrom.TabIndex = 4;
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Location = new System.Drawing.Point(21, 159);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(41, 13);
            this.lblFrom.TabIndex = 0;
            this.lblFrom.Text = "FROM:";
            // 
            // txtBoxNameToBill
            // 
            this.txtBoxNameToBill.AcceptsReturn = true;
            this.txtBoxNameToBill.Location = new System.Drawing.Point(33, 216);
            this.txtBoxNameToBill.MaxLines = 1;
            this.txtBoxNameToBill.Name = "txtBoxNameToBill";
            this.txtBoxNameToBill.Size = new System.Drawing.Size(307, 20);
            this.txtBoxNameToBill.TabIndex = 5;
            // 
            // lblNameToBill
            // 
            this.lblNameToBill.AutoSize = true;
            this.lblNameToBill.Location = new System.Drawing.Point(21, 200);
            this.lblNameToBill.Name = "lblNameToBill";
            this.lblNameToBill.Size = new System.Drawing.Size(66, 13);
            this.lblNameToBill.TabIndex = 0;
            this.lblNameToBill.Text = "Name to Bill:";
            // 
            // txtBoxCity
            // 
            this.txtBoxCity.AcceptsReturn = true;
            this.txtBoxCity.Location = new System.Drawing.Point(33, 300);
            this.txtBoxCity.MaxLines = 1;
            this.txtBoxCity.Name = "txtBoxCity";
            this.txtBoxCity.Size = new System.Drawing.Size(173, 20);
            this.txtBoxCity.TabIndex = 8;
            // 
            // lblCity
            // 
            this.lblCity.AutoSize = true;
            this.lblCity.Location = new System.Drawing.Point(21, 284);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(27, 13);
            this.lblCity.TabIndex = 0;
            this.lblCity.Text = "City:";
            // 
            // txtBoxState
            // 
            this.txtBoxState.AcceptsReturn = true;
            this.txtBoxState.Location = new System.Drawing.Point(212, 300);
            this.txtBoxState.MaxLines = 1;
            this.txtBoxState.Name = "txtBoxState";
            this.txtBoxState.Size = new System.Drawing.Size(61, 20);
            this.txtBoxState.TabIndex = 9;
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.Location = new System.Drawing.Point(209, 284);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(35, 13);
            this.lblState.TabIndex = 0;
            this.lblState.Text = "State:";
            // 
            // txtBoxZip
            // 
            this.txtBoxZip.Location = new System.Drawing.Point(279, 300);
            this.txtBoxZip.MaxLines = 1;
            this.txtBoxZip.Name = "txtBoxZip";
            this.txtBoxZip.Size = new System.Drawing.Size(61, 20);
            this.txtBoxZip.TabIndex = 10;
            // 
            // lblZip
            // 
            this.lblZip.AutoSize = true;
            this.lblZip.Location = new System.Drawing.Point(276, 284);
            this.lblZip.Name = "lblZip";
            this.lblZip.Size = new System.Drawing.Size(25, 13);
            this.lblZip.TabIndex = 0;
            this.lblZip.Text = "Zip:";
            // 
            // txtBoxAttn
            // 
            this.txtBoxAttn.AcceptsReturn = true;
            this.txtBoxAttn.Location = new System.Drawing.Point(214, 261);
            this.txtBoxAttn.MaxLines = 1;
            this.txtBoxAttn.Name = "txtBoxAttn";
            this.txtBoxAttn.Size = new System.Drawing.Size(126, 20);
            this.txtBoxAttn.TabIndex = 7;
            // 
            // lblAttn
            // 
            this.lblAttn.AutoSize = true;
            this.lblAttn.Location = new System.Drawing.Point(205, 245);
            this.lblAttn.Name = "lblAttn";
            this.lblAttn.Size = new System.Drawing.Size(32, 13);
            this.lblAttn.TabIndex = 0;
            this.lblAttn.Text = "Attn: ";
            // 
            // txtBoxPhone
            // 
            this.txtBoxPhone.AcceptsReturn = true;
            this.txtBoxPhone.Location = new System.Drawing.Point(33, 339);
            this.txtBoxPhone.MaxLines = 1;
            this.txtBoxPhone.Name = "txtBoxPhone";
            this.txtBoxPhone.Size = new System.Drawing.Size(307, 20);
            this.txtBoxPhone.TabIndex = 11;
            // 
            // lblPhone
            // 
            this.lblPhone.AutoSize = true;
            this.lblPhone.Location = new System.Drawing.Point(21, 323);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(41, 13);
            this.lblPhone.TabIndex = 0;
            this.lblPhone.Text = "Phone:";
            // 
            // txtBoxRequestedBy
            // 
            this.txtBoxRequestedBy.AcceptsReturn = true;
            this.txtBoxRequestedBy.Location = new System.Drawing.Point(33, 380);
            this.txtBoxRequestedBy.MaxLines = 1;
            this.txtBoxRequestedBy.Name = "txtBoxRequestedBy";
            this.txtBoxRequestedBy.Size = new System.Drawing.Size(307, 20);
            this.txtBoxRequestedBy.TabIndex = 12;
            // 
            // lblRequestedBy
            // 
            this.lblRequestedBy.AutoSize = true;
            this.lblRequestedBy.Location = new System.Drawing.Point(21, 364);
            this.lblRequestedBy.Name = "lblRequestedBy";
            this.lblRequestedBy.Size = new System.Drawing.Size(77, 13);
            this.lblRequestedBy.TabIndex = 0;
            this.lblRequestedBy.Text = "Requested By:";
            // 
            // txtBoxByOrderOf
            // 
            this.txtBoxByOrderOf.AcceptsReturn = true;
            this.txtBoxByOrderOf.Location = new System.Drawing.Point(33, 423);
            this.txtBoxByOrderOf.MaxLines = 1;
            this.txtBoxByOrderOf.Name = "txtBoxByOrderOf";
            this.txtBoxByOrderOf.Size = new System.Drawing.Size(307, 20);
            this.txtBoxByOrderOf.TabIndex = 13;
            // 
            // lblByOrderOf
            // 
            this.lblByOrderOf.AutoSize = true;
            this.lblByOrderOf.Location = new System.Drawing.Point(21, 407);
            this.lblByOrderOf.Name = "lblByOrderOf";
            this.lblByOrderOf.Size = new System.Drawing.Size(65, 13);
            this.lblByOrderOf.TabIndex = 0;
            this.lblByOrderOf.Text = "By Order Of:";
            // 
            // txtBoxApprovedBy
            // 
            this.txtBoxApprovedBy.AcceptsReturn = true;
            this.txtBoxApprovedBy.Location = new System.Drawing.Point(33, 464);
            this.txtBoxApprovedBy.MaxLines = 1;
            this.txtBoxApprovedBy.Name = "txtBoxApprovedBy";
            this.txtBoxApprovedBy.Size = new System.Drawing.Size(307, 20);
            this.txtBoxApprovedBy.TabIndex = 14;
            // 
            // lblApproved
            // 
            this.lblApproved.AutoSize = true;
            this.lblApproved.Location = new System.Drawing.Point(21, 448);
            this.lblApproved.Name = "lblApproved";
            this.lblApproved.Size = new System.Drawing.Size(71, 13);
            this.lblApproved.TabIndex = 0;
            this.lblApproved.Text = "Approved By:";
            // 
            // txtBoxCostPerGallon
            // 
            this.txtBoxCostPerGallon.AcceptsReturn = true;
            this.txtBoxCostPerGallon.Location = new System.Drawing.Point(214, 47);
            this.txtBoxCostPerGallon.MaxLines = 1;
            this.txtBoxCostPerGallon.Name = "txtBoxCostPerGallon";
            this.txtBoxCostPerGallon.Size = new System.Drawing.Size(126, 20);
            this.txtBoxCostPerGallon.TabIndex = 1;
            this.txtBoxCostPerGallon.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CostPerGallon_KeyPress);
            this.txtBoxCostPerGallon.Validating += new System.ComponentModel.CancelEventHandler(this.CostPerGallon_Validating);
            // 
            // lblCostPerGallon
            // 
            this.lblCostPerGallon.AutoSize = true;
            this.lblCostPerGallon.Location = new System.Drawing.Point(205, 31);
            this.lblCostPerGallon.Name = "lblCostPerGallon";
            this.lblCostPerGallon.Size = new System.Drawing.Size(135, 13);
            this.lblCostPerGallon.TabIndex = 0;
            this.lblCostPerGallon.Text = "Cost Per Gallon: (Required)";
            // 
            // txtBoxAccountNum
            // 
            this.txtBoxAccountNum.AcceptsReturn = true;
            this.txtBoxAccountNum.Location = new System.Drawing.Point(191, 506);
            this.txtBoxAccountNum.MaxLines = 1;
            this.txtBoxAccountNum.Name = "txtBoxAccountNum";
            this.txtBoxAccountNum.Size = new System.Drawing.Size(149, 20);
            this.txtBoxAccountNum.TabIndex = 16;
            // 
            // lblAccountNum
            // 
            this.lblAccountNum.AutoSize = true;
            this.lblAccountNum.Location = new System.Drawing.Point(182, 490);
            this.lblAccountNum.Name = "lblAccountNum";
            this.lblAccountNum.Size = new System.Drawing.Size(93, 13);
            this.lblAccountNum.TabIndex = 0;
            this.lblAccountNum.Text = "Account Number: ";
            // 
            // txtBoxVendorAccountNum
            // 
            this.txtBoxVendorAccountNum.AcceptsReturn = true;
            this.txtBoxVendorAccountNum.Location = new System.Drawing.Point(33, 506);
            this.txtBoxVendorAccountNum.MaxLines = 1;
            this.txtBoxVendorAccountNum.Name = "txtBoxVendorAccountNum";
            this.txtBoxVendorAccountNum.Size = new System.Drawing.Size(146, 20);
            this.txtBoxVendorAccountNum.TabIndex = 15;
            // 
            // lblVendorAccountNum
            // 
            this.lblVendorAccountNum.AutoSize = true;
            this.lblVendorAccountNum.Location = new System.Drawing.Point(21, 490);
            this.lblVendorAccountNum.Name = "lblVendorAccountNum";
            this.lblVendorAccountNum.Size = new System.Drawing.Size(112, 13);
            this.lblVendorAccountNum.TabIndex = 0;
            this.lblVendorAccountNum.Text = "Vendor Acct. Number:";
            // 
            // txtBoxHauler
            // 
            this.txtBoxHauler.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.txtBoxHauler.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.txtBoxHauler.Location = new System.Drawing.Point(33, 47);
            this.txtBoxHauler.Name = "txtBoxHauler";
            this.txtBoxHauler.ReadOnly = true;
            this.txtBoxHauler.Size = new System.Drawing.Size(173, 20);
            this.txtBoxHauler.TabIndex = 0;
            this.txtBoxHauler.OnButtonClick += new System.EventHandler(this.btnHauler_OnClick);
            // 
            // lblHauler
            // 
            this.lblHauler.AutoSize = true;
            this.lblHauler.Location = new System.Drawing.Point(21, 31);
            this.lblHauler.Name = "lblHauler";
            this.lblHauler.Size = new System.Drawing.Size(93, 13);
            this.lblHauler.TabIndex = 0;
            this.lblHauler.Text = "Hauler: (Required)";
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(21, 245);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(48, 13);
            this.lblAddress.TabIndex = 0;
            this.lblAddress.Text = "Address:";
            // 
            // txtBoxAddress
            // 
            this.txtBoxAddress.AcceptsReturn = true;
            this.txtBoxAddress.Location = new System.Drawing.Point(33, 261);
            this.txtBoxAddress.MaxLines = 1;
            this.txtBoxAddress.Name = "txtBoxAddress";
            this.txtBoxAddress.Size = new System.Drawing.Size(173, 20);
            this.txtBoxAddress.TabIndex = 6;
            // 
            // lblGeneralInformation
            // 
            this.lblGeneralInformation.AutoSize = true;
            this.lblGeneralInformation.Location = new System.Drawing.Point(12, 9);
            this.lblGeneralInformation.Name = "lblGeneralInformation";
            this.lblGeneralInformation.Size = new System.Drawing.Size(99, 13);
            this.lblGeneralInformation.TabIndex = 0;
            this.lblGeneralInformation.Text = "General Information";
            // 
            // frmGeneralInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.txtBoxAddress);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.lblHauler);
            this.Controls.Add(this.txtBoxHauler);
            this.Controls.Add(this.txtBoxVendorAccountNum);
            this.Controls.Add(this.lblVendorAccountNum);
            this.Controls.Add(this.txtBoxAccountNum);
            this.Controls.Add(this.lblAccountNum);
            this.Controls.Add(this.txtBoxCostPerGallon);
            this.Controls.Add(this.lblCostPerGallon);
            this.Controls.Add(this.txtBoxApprovedBy);
            this.Controls.Add(this.lblApproved);
            this.Controls.Add(this.txtBoxByOrderOf);
            this.Controls.Add(this.lblByOrderOf);
            this.Controls.Add(this.txtBoxRequestedBy);
            this.Controls.Add(this.lblRequestedBy);
            this.Controls.Add(this.txtBoxPhone);
            this.Controls.Add(this.lblPhone);
            this.Controls.Add(this.txtBoxAttn);
            this.Controls.Add(this.lblAttn);
            this.Controls.Add(this.txtBoxZip);
            this.Controls.Add(this.lblZip);
            this.Controls.Add(this.txtBoxState);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.txtBoxCity);
            this.Controls.Add(this.lblCity);
            this.Controls.Add(this.txtBoxNameToBill);
            this.Controls.Add(this.lblNameToBill);
            this.Controls.Add(this.txtBoxFrom);
            this.Controls.Add(this.lblFrom);
            this.Controls.Add(this.txtBoxTo);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.txtReportHeader);
            this.Controls.Add(this.lblReportHeader);
            this.Controls.Add(this.lblGeneralInformation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmGeneralInformation";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmGeneralInformation";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
