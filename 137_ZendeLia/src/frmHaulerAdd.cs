/*
 * A dialog that takes a facility, a hauler name and an address and saves them through the
 * dataHauler passed in. The constructor resolves the facility's directory and stores the prefill
 * values and the mode. Load builds the Save button, applies the prefills and sets the title and
 * status text for the mode. Verify decides whether Save is enabled after every edit and after each
 * facility pick. A successful save closes with OK, and any other close reports Cancel.
 */
using System;
using System.Data;
using System.Windows.Forms;
using static ZendeLia.MultiEdit;

namespace ZendeLia {
	public class frmHaulerAdd : ZendeLiaForm {
		#region Private and Public Properties, Variables

		public string FacDir => _facDir;
		/// <summary>
		/// Directory of the chosen facility. The constructor sets it from the given name, each
		/// facility pick replaces it, and it is passed to AddHauler on save.
		/// </summary>
		string _facDir = "";

		string _similarName;
		string _similarHaulerAddress;

		Mode _mode = Mode.addMode;
		private dataHauler _dataHauler {get; set;}

		private ToolStripButton btnSave;

		#endregion
		#region Initialization

		public frmHaulerAdd(string FacName, string name, string address, dataHauler dataHauler, Mode mode = Mode.addMode) {
			InitializeComponent();
			// Starting from None lets FormClosing tell a close after a successful save apart from
			// every other close.
			DialogResult = DialogResult.None;

			// Default to parent's center.
			StartPosition = Parent != null || Owner != null ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;

			_facDir = dataFacility.FacilityDir(FacName);

			_similarName = name;
			_similarHaulerAddress = address;

			_dataHauler = dataHauler;

			_mode = mode;
			atbFacility.Text = FacName;
		}

		private void frmHaulerAdd_Load(object sender, EventArgs e) {
			Icon = ZendeLia.SharedResources.Properties.Resources.Shipment_16x;
			help.SetHelpKeyword(this, "dataHauler.htm");

			// Set up Save button in status bar.
			btnSave = new ToolStripButton();
			btnSave.Name = "btnSave";
			btnSave.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
			btnSave.Image = ZendeLiaImaging.GetOffice2013Image16("Save");
			btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			btnSave.Alignment = ToolStripItemAlignment.Right;
			btnSave.Text = "Save";
			btnSave.Click += btnSave_Click;

			// The prefills are applied here rather than in the constructor because each assignment
			// raises TextChanged, whose handler calls Verify and reads btnSave, which exists only
			// from this point.
			txtName.Text = _similarName;
			txtAddress.Text = _similarHaulerAddress;

			statusBar_Main.Items.Add(btnSave);
			statusBar_Main.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;

			if (_mode == Mode.addMode) {
				Text = "Add New Hauler";
				statusBar_Main.ZendeLia_StatusText = "To create a Hauler, enter data below and press the Save button.";
			} else if (_mode == Mode.editMode) {
				Text = "Edit Existing Hauler";
				statusBar_Main.ZendeLia_StatusText = "To edit a Hauler, enter data below and press the Save button.";
			} else if (_mode == Mode.addSimilarMode) {
				Text = "Add Similar Hauler";
				statusBar_Main.ZendeLia_StatusText = "To create a Hauler, enter data below and press the Save button.";
			}

			// Runs once more so Save starts in the right state even when the prefills raised no
			// TextChanged.
			Verify();
		}

		#endregion
		#region Form Shown, Closing

		private void frmHaulerAdd_Shown(object sender, EventArgs e) {
			LoadLayout(Name);
		}

		private void frmHaulerAdd_FormClosing(object sender, FormClosingEventArgs e) {
			if (DialogResult != DialogResult.OK) DialogResult = DialogResult.Cancel;
			SaveLayout(Name);
		}

		#endregion

		#region Button Clicks

		void btnSave_Click(object sender, EventArgs e) {
			// Disabled during the call so a second click cannot start another save; it is enabled
			// again only when AddHauler returns false, since success closes the form.
			btnSave.Enabled = false;

			if (_dataHauler.AddHauler(txtName.Text, FacDir, txtAddress.Text)) {
				DialogResult = DialogResult.OK;
				Close();
			} else {
				btnSave.Enabled = true;
			}
		}

		private void atbFacility_OnButtonClick(object sender, EventArgs e) {
			dataFacility fac = new dataFacility();
			DataRow drSelected = fac.GetSelectedItem(this);

			// The old error is cleared only for a new pick, so a facility with Change or higher
			// rights leaves none and Save can re-enable.
			if (drSelected != null) {
				// Clear any errors currently showing.
				errorProvider.SetError(atbFacility, null);
				// The new directory goes with the picked name, so the FacDir sent to AddHauler
				// follows the pick.
				_facDir = drSelected["Directory"] as string;
				atbFacility.Text = drSelected["FacName"] as string;

				// Set an error if the user doesn't have permissions.
				if (dataUserSecurity.GetSecurityType(atbFacility.Text, SecuritySection.Septic_Hauling) < SecurityType.AddEdit)
					errorProvider.SetError(atbFacility, "No permission");

				Verify();
			}
		}

		#endregion
		#region Text Changed

		private void txtName_TextChanged(object sender, EventArgs e) {
			Verify();
		}

		private void txtHaulerAddress_TextChanged(object sender, EventArgs e) {
			Verify();
		}

		private void Verify() {
			// Save needs a facility, no error on it, and a name and address that are not blank
			// after trimming. For example, a picked facility with a name of two spaces trims to
			// empty and leaves Save disabled.
			btnSave.Enabled = !string.IsNullOrEmpty(atbFacility.Text) &&
				string.IsNullOrEmpty(errorProvider.GetError(atbFacility)) &&
				!string.IsNullOrEmpty(txtName.Text.Trim()) &&
				!string.IsNullOrEmpty(txtAddress.Text.Trim());
		}
		#endregion

		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components = null;
		private ZendeLiaToolStrip statusBar_Main;
		private MovablePanel movablePanel1;
		private MovableTableLayout movableTableLayout1;
		private Label lblName;
		private Label lblFacility;
		private ZendeLiaTextBox atbFacility;
		private ErrorProvider errorProvider;
		private ZendeLiaTextBox txtName;
		private ZendeLiaTextBox txtAddress;
		private Label lblAddress;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.statusBar_Main = new ZendeLiaToolStrip();
			this.movablePanel1 = new MovablePanel();
			this.movableTableLayout1 = new MovableTableLayout();
			this.lblName = new Label();
			this.atbFacility = new ZendeLiaTextBox();
			this.txtName = new ZendeLiaTextBox();
			this.txtAddress = new ZendeLiaTextBox();
			this.lblAddress = new Label();
			this.lblFacility = new Label();
			this.errorProvider = new ErrorProvider(this.components);
			this.movablePanel1.SuspendLayout();
			this.movableTableLayout1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// statusBar_Main
			// 
			this.statusBar_Main.ZendeLia_IsStatus = true;
			this.statusBar_Main.ZendeLia_StatusText = "Add New Hauler.";
			this.statusBar_Main.BackColor = System.Drawing.SystemColors.Info;
			this.statusBar_Main.GripStyle = ToolStripGripStyle.Hidden;
			this.statusBar_Main.LayoutStyle = ToolStripLayoutStyle.Table;
			this.statusBar_Main.Location = new System.Drawing.Point(0, 0);
			this.statusBar_Main.Name = "statusBar_Main";
			this.statusBar_Main.Padding = new Padding(7);
			this.statusBar_Main.Size = new System.Drawing.Size(451, 30);
			this.statusBar_Main.Stretch = true;
			this.statusBar_Main.TabIndex = 0;
			// 
			// movablePanel1
			// 
			this.movablePanel1.Active = true;
			this.movablePanel1.Controls.Add(this.movableTableLayout1);
			this.movablePanel1.Displayed = true;
			this.movablePanel1.Dock = DockStyle.Fill;
			this.movablePanel1.Location = new System.Drawing.Point(0, 30);
			this.movablePanel1.Name = "movablePanel1";
			this.movablePanel1.Size = new System.Drawing.Size(451, 90);
			this.movablePanel1.TabIndex = 1;
			this.movablePanel1.Text = "movablePanel1";
			// 
			// movableTableLayout1
			// 
			this.movableTableLayout1.ColumnCount = 2;
			this.movableTableLayout1.ColumnStyles.Add(new ColumnStyle());
			this.movableTableLayout1.ColumnStyles.Add(new ColumnStyle());
			this.movableTableLayout1.Controls.Add(this.lblName, 0, 1);
			this.movableTableLayout1.Controls.Add(this.atbFacility, 1, 0);
			this.movableTableLayout1.Controls.Add(this.txtName, 1, 1);
			this.movableTableLayout1.Controls.Add(this.lblAddress, 0, 2);
			this.movableTableLayout1.Controls.Add(this.lblFacility, 0, 0);
			this.movableTableLayout1.Controls.Add(this.txtAddress, 1, 2);
			this.movableTableLayout1.Dock = DockStyle.Fill;
			this.movableTableLayout1.Location = new System.Drawing.Point(0, 0);
			this.movableTableLayout1.Name = "movableTableLayout1";
			this.movableTableLayout1.RowCount = 3;
			this.movableTableLayout1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
			this.movableTableLayout1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
			this.movableTableLayout1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
			this.movableTableLayout1.Size = new System.Drawing.Size(451, 90);
			this.movableTableLayout1.TabIndex = 0;
			// 
			// lblName
			// 
			this.lblName.Dock = DockStyle.Fill;
			this.lblName.Location = new System.Drawing.Point(3, 30);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(48, 30);
			this.lblName.TabIndex = 2;
			this.lblName.Text = "Name:";
			this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// atbFacility
			// 
			this.atbFacility.ZendeLia_Mode = ZendeLiaTextBoxMode.Modal;
			this.atbFacility.Anchor = AnchorStyles.Left;
			this.atbFacility.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.atbFacility.Location = new System.Drawing.Point(57, 5);
			this.atbFacility.Name = "atbFacility";
			this.atbFacility.ReadOnly = true;
			this.atbFacility.Size = new System.Drawing.Size(380, 20);
			this.atbFacility.TabIndex = 1;
			this.atbFacility.OnButtonClick += new EventHandler(this.atbFacility_OnButtonClick);
			// 
			// txtName
			// 
			this.txtName.Anchor = AnchorStyles.Left;
			this.txtName.Location = new System.Drawing.Point(57, 35);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(380, 20);
			this.txtName.TabIndex = 3;
			this.txtName.TextChanged += new EventHandler(this.txtName_TextChanged);
			// 
			// txtAddress
			// 
			this.txtAddress.Anchor = AnchorStyles.Left;
			this.txtAddress.Location = new System.Drawing.Point(57, 65);
			this.txtAddress.Name = "txtAddress";
			this.txtAddress.Size = new System.Drawing.Size(380, 20);
			this.txtAddress.TabIndex = 4;
			this.txtAddress.TextChanged += new EventHandler(this.txtHaulerAddress_TextChanged);
			// 
			// lblAddress
			// 
			this.lblAddress.Dock = DockStyle.Fill;
			this.lblAddress.Location = new System.Drawing.Point(3, 60);
			this.lblAddress.Name = "lblAddress";
			this.lblAddress.Size = new System.Drawing.Size(48, 30);
			this.lblAddress.TabIndex = 5;
			this.lblAddress.Text = "Address:";
			this.lblAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblFacility
			// 
			this.lblFacility.Dock = DockStyle.Fill;
			this.lblFacility.Location = new System.Drawing.Point(3, 0);
			this.lblFacility.Name = "lblFacility";
			this.lblFacility.Size = new System.Drawing.Size(48, 30);
			this.lblFacility.TabIndex = 0;
			this.lblFacility.Text = "Facility:";
			this.lblFacility.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			// 
			// frmHaulerAdd
			// 
			this.Appearance.Options.UseFont = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(451, 120);
			this.Controls.Add(this.movablePanel1);
			this.Controls.Add(this.statusBar_Main);
			this.KeyPreview = true;
			this.Name = "frmHaulerAdd";
			this.Text = "Add Hauler";
			this.FormClosing += new FormClosingEventHandler(this.frmHaulerAdd_FormClosing);
			this.Load += new EventHandler(this.frmHaulerAdd_Load);
			this.Shown += new EventHandler(this.frmHaulerAdd_Shown);
			this.movablePanel1.ResumeLayout(false);
			this.movableTableLayout1.ResumeLayout(false);
			this.movableTableLayout1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
