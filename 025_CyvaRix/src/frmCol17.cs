/*
 * A settings panel that loads one report column's settings from the Column17 node of a report XML
 * document into its controls, and writes the control values back into that node's existing child
 * nodes. LoadData raises IsLoadingData while it fills the controls, so OnUpdate, which is wired to
 * the editable controls' change events, does not mark the panel dirty; user edits made afterwards
 * set IsDirty. The facility, location and parameter names are kept in the _flp field rather than
 * read back from the read-only text box. UpdateData writes them from that field, which LoadData,
 * the picker button and Clear replace.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
	/// <summary>
	/// Settings panel for report column 17. It reads and writes the CyvaRix/Data/Column17 node of
	/// the report definition.
	/// </summary>
	public class frmCol17 : baseReportDialog
	{
		#region Declarations

		private IContainer components = null;
		/// <summary>
		/// Holds the selected facility, location and parameter names; UpdateData writes these three
		/// nodes from this field, never from atbLocationParameter's text.
		/// </summary>
		private FLP _flp = new FLP();

		#endregion

		#region Events

		/// <summary>
		/// Handlers are attached after InitializeComponent, so the designer's initial property
		/// values do not reach OnUpdate.
		/// </summary>
		public frmCol17()
		{
			InitializeComponent();
			this.atbLocationParameter.TextChanged += OnUpdate;
			this.txtHeader.TextChanged += OnUpdate;
			this.txtParamCode.TextChanged += OnUpdate;
			this.txtUnits.TextChanged += OnUpdate;
			this.nupdnDecimal.ValueChanged += OnUpdate;
			this.chkbxAverage.CheckedChanged += OnUpdate;
			this.chkbxMaximum.CheckedChanged += OnUpdate;
			this.chkbxMinimum.CheckedChanged += OnUpdate;
		}

		#endregion

		#region Methods

		/// <summary>
		/// If the Column17 node is absent, the controls keep whatever values they already held.
		/// </summary>
		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource == null) return;

			base.IsLoadingData = true;

			this.lblColumn.Text = "Column 17";
			this.lblColumnDescription.Text = "\"Conductivity\"";


			XmlNode xColumn = null;

			///select the XML node for this column
			xColumn = ReportSource.SelectSingleNode("CyvaRix/Data/Column17");

			if (xColumn != null)
			{
				///load the formatted FLP struct with the Facility:Location:Parameter text
				this._flp = new FLP(xColumn.SelectNodeTextOrReportError("FacName"), xColumn.SelectNodeTextOrReportError("LocName"), xColumn.SelectNodeTextOrReportError("ParName"));

				///the custom button plugin objects automatically handle the text output of this struct toString (ie Facility:Location:Parameter)
				this.atbLocationParameter.Text = this._flp.ToString();

				this.txtHeader.Text					= xColumn.SelectNodeTextOrReportError("Header");
				this.txtParamCode.Text				= xColumn.SelectNodeTextOrReportError("ParamCode");
				this.txtUnits.Text					= xColumn.SelectNodeTextOrReportError("Units");

				int decimals;
				// Text that is missing or not a whole number falls back to zero decimal places. A
				// parsed value above the control's maximum of 10 or below zero is held to that
				// range.
				if (int.TryParse(xColumn.SelectNodeTextOrReportError("Decimal"), out decimals))
					this.nupdnDecimal.Value = System.Math.Max(this.nupdnDecimal.Minimum, System.Math.Min(this.nupdnDecimal.Maximum, decimals));
				else
					this.nupdnDecimal.Value = 0;

				// Only the exact text "1" checks a box, matching what UpdateData writes; any other
				// text, such as "true", leaves it unchecked.
				this.chkbxAverage.Checked = xColumn.SelectNodeTextOrReportError("ShowAvg").Equals("1");
				this.chkbxMaximum.Checked = xColumn.SelectNodeTextOrReportError("ShowMax").Equals("1");
				this.chkbxMinimum.Checked = xColumn.SelectNodeTextOrReportError("ShowMin").Equals("1");
			}

			base.IsLoadingData = false;
		}

		/// <summary>
		/// Edits the passed document in place and returns that same instance; child nodes that are
		/// missing are skipped, not created.
		/// </summary>
		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			///ignore if nothing was passed in
			if (ReportSource == null) return ReportSource;


			XmlNode xColumn = null;
			///select the XML node for this column
			xColumn = ReportSource.SelectSingleNode("CyvaRix/Data/Column17");

			if (xColumn != null)
			{
				XmlNode xNode = null;

				///use FLP struct to go ahead and update all three XML nodes
				XmlNode xFacName = xColumn.SelectSingleNode("FacName");
				XmlNode xLocName = xColumn.SelectSingleNode("LocName");
				XmlNode xParName = xColumn.SelectSingleNode("ParName");
				// The three name nodes are written together or not at all, so a partial node set
				// never receives a mixed selection.
				if (xFacName != null && xLocName != null && xParName != null)
				{
					xFacName.InnerText = this._flp.FacName;
					xLocName.InnerText = this._flp.LocName;
					xParName.InnerText = this._flp.ParName;
				}

				xNode = xColumn.SelectSingleNode("Header");
				if (xNode != null) xNode.InnerText = this.txtHeader.Text;

				xNode = xColumn.SelectSingleNode("ParamCode");
				if (xNode != null) xNode.InnerText = this.txtParamCode.Text;

				xNode = xColumn.SelectSingleNode("Units");
				if (xNode != null) xNode.InnerText = this.txtUnits.Text;

				xNode = xColumn.SelectSingleNode("Decimal");
				// The decimal count is written as plain digits, e.g. a value of 3 is stored as
				// "3", which LoadData's int.TryParse reads back.
				if (xNode != null) xNode.InnerText = this.nupdnDecimal.Value.ToString();

				xNode = xColumn.SelectSingleNode("ShowAvg");
				if (xNode != null) xNode.InnerText = this.chkbxAverage.Checked ? "1" : "0";

				xNode = xColumn.SelectSingleNode("ShowMax");
				if (xNode != null) xNode.InnerText = this.chkbxMaximum.Checked ? "1" : "0";

				xNode = xColumn.SelectSingleNode("ShowMin");
				if (xNode != null) xNode.InnerText = this.chkbxMinimum.Checked ? "1" : "0";
			}

			return ReportSource;
		}

		/// <summary>
		/// IsLoadingData is not raised here, so clearing non-empty or checked controls fires
		/// OnUpdate and marks the panel dirty unless a load is in progress.
		/// </summary>
		public override void Clear()
		{
			_flp = new FLP();

			this.atbLocationParameter.Text		= null;
			this.txtHeader.Text					= null;
			this.txtParamCode.Text				= null;
			this.txtUnits.Text					= null;
			this.nupdnDecimal.Value				=	0;
			this.chkbxAverage.Checked			= false;
			this.chkbxMaximum.Checked			= false;
			this.chkbxMinimum.Checked			= false;
		}

		/// <summary>
		/// Event fired when custom button plugin has been clicked
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void atbLocationParameter_OnButtonClick(object sender, System.EventArgs e)
		{
			/// get a Facility:Location:Parameter struct to fill the control
			FLP _flpTemp = GetFLP(_flp);
			// A null result leaves the current selection and all controls unchanged.
			if (_flpTemp != null)
			{
				this._flp = _flpTemp;

				/// Text property must be refreshed with struct's Facility:Location:Parameter string result
				this.atbLocationParameter.Text = this._flp.ToString();
				// The picked selection's decimal count replaces whatever the user had set; setting
				// Text above also fires OnUpdate and marks the panel dirty.
				this.nupdnDecimal.Value = _flp.Decimal;
			}
		}
		private void btnReset_Click(object sender, System.EventArgs e)
		{
			this.Clear();
		}
		private void OnUpdate(object sender, System.EventArgs e)
		{
			// Change events raised while LoadData fills the controls are ignored, so loading alone
			// never marks the report as edited.
			if (base.IsLoadingData) return;
			base.IsDirty = true;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblColumn = new System.Windows.Forms.Label();
			this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
			this.lblLocationParameter = new System.Windows.Forms.Label();
			this.btnReset = new System.Windows.Forms.Button();
			this.txtHeader = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
			this.lblHeader = new System.Windows.Forms.Label();
			this.txtParamCode = new System.Windows.Forms.TextBox();
			this.lblParamCode = new System.Windows.Forms.Label();
			this.lblColumnDescription = new System.Windows.Forms.Label();
			this.txtUnits = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.chkbxMinimum = new System.Windows.Forms.CheckBox();
			this.chkbxMaximum = new System.Windows.Forms.CheckBox();
			this.chkbxAverage = new System.Windows.Forms.CheckBox();
			this.lblUnits = new System.Windows.Forms.Label();
			this.lblDecimal = new System.Windows.Forms.Label();
			this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
			this.SuspendLayout();
			// 
			// lblColumn
			// 
			this.lblColumn.AutoSize = true;
			this.lblColumn.Location = new System.Drawing.Point(12, 9);
			this.lblColumn.Name = "lblColumn";
			this.lblColumn.Size = new System.Drawing.Size(55, 13);
			this.lblColumn.TabIndex = 0;
			this.lblColumn.Text = "Parameter";
			// 
			// atbLocationParameter
			// 
			this.atbLocationParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
			this.atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.atbLocationParameter.Location = new System.Drawing.Point(20, 91);
			this.atbLocationParameter.Name = "atbLocationParameter";
			this.atbLocationParameter.ReadOnly = true;
			this.atbLocationParameter.Size = new System.Drawing.Size(340, 20);
			this.atbLocationParameter.TabIndex = 1;
			this.atbLocationParameter.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
			// 
			// lblLocationParameter
			// 
			this.lblLocationParameter.AutoSize = true;
			this.lblLocationParameter.Location = new System.Drawing.Point(12, 75);
			this.lblLocationParameter.Name = "lblLocationParameter";
			this.lblLocationParameter.Size = new System.Drawing.Size(137, 13);
			this.lblLocationParameter.TabIndex = 1;
			this.lblLocationParameter.Text = "Facility:Location Parameter:";
			// 
			// btnReset
			// 
			this.btnReset.Location = new System.Drawing.Point(305, 37);
			this.btnReset.Name = "btnReset";
			this.btnReset.Size = new System.Drawing.Size(55, 23);
			this.btnReset.TabIndex = 99;
			this.btnReset.TabStop = false;
			this.btnReset.Text = "Reset";
			this.btnReset.UseVisualStyleBackColor = true;
			this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
			// 
			// txtHeader
			// 
			this.txtHeader.AcceptsReturn = true;
			this.txtHeader.Enabled = false;
			this.txtHeader.Location = new System.Drawing.Point(20, 140);
			this.txtHeader.MaxLength = 100;
			this.txtHeader.MaxLines = 3;
			this.txtHeader.Multiline = true;
			this.txtHeader.Name = "txtHeader";
			this.txtHeader.Size = new System.Drawing.Size(223, 45);
			this.txtHeader.TabIndex = 2;
			this.txtHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblHeader
			// 
			this.lblHeader.AutoSize = true;
			this.lblHeader.Location = new System.Drawing.Point(12, 124);
			this.lblHeader.Name = "lblHeader";
			this.lblHeader.Size = new System.Drawing.Size(45, 13);
			this.lblHeader.TabIndex = 2;
			this.lblHeader.Text = "Header:";
			// 
			// txtParamCode
			// 
			this.txtParamCode.Enabled = false;
			this.txtParamCode.Location = new System.Drawing.Point(86, 200);
			this.txtParamCode.MaxLength = 10;
			this.txtParamCode.Name = "txtParamCode";
			this.txtParamCode.Size = new System.Drawing.Size(100, 20);
			this.txtParamCode.TabIndex = 3;
			// 
			// lblParamCode
			// 
			this.lblParamCode.AutoSize = true;
			this.lblParamCode.Location = new System.Drawing.Point(12, 203);
			this.lblParamCode.Name = "lblParamCode";
			this.lblParamCode.Size = new System.Drawing.Size(68, 13);
			this.lblParamCode.TabIndex = 3;
			this.lblParamCode.Text = "Param Code:";
			// 
			// lblColumnDescription
			// 
			this.lblColumnDescription.AutoSize = true;
			this.lblColumnDescription.Location = new System.Drawing.Point(28, 22);
			this.lblColumnDescription.Name = "lblColumnDescription";
			this.lblColumnDescription.Size = new System.Drawing.Size(60, 13);
			this.lblColumnDescription.TabIndex = 0;
			this.lblColumnDescription.Text = "Description";
			// 
			// txtUnits
			// 
			this.txtUnits.AcceptsReturn = true;
			this.txtUnits.Enabled = false;
			this.txtUnits.Location = new System.Drawing.Point(86, 231);
			this.txtUnits.MaxLength = 100;
			this.txtUnits.MaxLines = 2;
			this.txtUnits.Multiline = true;
			this.txtUnits.Name = "txtUnits";
			this.txtUnits.Size = new System.Drawing.Size(100, 34);
			this.txtUnits.TabIndex = 4;
			this.txtUnits.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.chkbxMinimum);
			this.groupBox1.Controls.Add(this.chkbxMaximum);
			this.groupBox1.Controls.Add(this.chkbxAverage);
			this.groupBox1.Location = new System.Drawing.Point(86, 322);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(85, 85);
			this.groupBox1.TabIndex = 6;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Summary";
			// 
			// chkbxMinimum
			// 
			this.chkbxMinimum.AutoSize = true;
			this.chkbxMinimum.Location = new System.Drawing.Point(7, 56);
			this.chkbxMinimum.Name = "chkbxMinimum";
			this.chkbxMinimum.Size = new System.Drawing.Size(67, 17);
			this.chkbxMinimum.TabIndex = 2;
			this.chkbxMinimum.Text = "Minimum";
			this.chkbxMinimum.UseVisualStyleBackColor = true;
			// 
			// chkbxMaximum
			// 
			this.chkbxMaximum.AutoSize = true;
			this.chkbxMaximum.Location = new System.Drawing.Point(7, 38);
			this.chkbxMaximum.Name = "chkbxMaximum";
			this.chkbxMaximum.Size = new System.Drawing.Size(70, 17);
			this.chkbxMaximum.TabIndex = 1;
			this.chkbxMaximum.Text = "Maximum";
			this.chkbxMaximum.UseVisualStyleBackColor = true;
			// 
			// chkbxAverage
			// 
			this.chkbxAverage.AutoSize = true;
			this.chkbxAverage.Location = new System.Drawing.Point(7, 20);
			this.chkbxAverage.Name = "chkbxAverage";
			this.chkbxAverage.Size = new System.Drawing.Size(66, 17);
			this.chkbxAverage.TabIndex = 0;
			this.chkbxAverage.Text = "Average";
			this.chkbxAverage.UseVisualStyleBackColor = true;
			// 
			// lblUnits
			// 
			this.lblUnits.AutoSize = true;
			this.lblUnits.Location = new System.Drawing.Point(12, 234);
			this.lblUnits.Name = "lblUnits";
			this.lblUnits.Size = new System.Drawing.Size(34, 13);
			this.lblUnits.TabIndex = 4;
			this.lblUnits.Text = "Units:";
			// 
			// lblDecimal
			// 
			this.lblDecimal.AutoSize = true;
			this.lblDecimal.Location = new System.Drawing.Point(12, 279);
			this.lblDecimal.Name = "lblDecimal";
			this.lblDecimal.Size = new System.Drawing.Size(48, 13);
			this.lblDecimal.TabIndex = 5;
			this.lblDecimal.Text = "Decimal:";
			// 
			// nupdnDecimal
			// 
			this.nupdnDecimal.Location = new System.Drawing.Point(86, 277);
			this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.nupdnDecimal.Name = "nupdnDecimal";
			this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
			this.nupdnDecimal.TabIndex = 5;
			// 
			// frmCol17
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 535);
			this.ControlBox = false;
			this.Controls.Add(this.nupdnDecimal);
			this.Controls.Add(this.txtUnits);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.lblUnits);
			this.Controls.Add(this.lblDecimal);
			this.Controls.Add(this.lblColumnDescription);
			this.Controls.Add(this.txtParamCode);
			this.Controls.Add(this.lblParamCode);
			this.Controls.Add(this.txtHeader);
			this.Controls.Add(this.lblHeader);
			this.Controls.Add(this.btnReset);
			this.Controls.Add(this.lblLocationParameter);
			this.Controls.Add(this.atbLocationParameter);
			this.Controls.Add(this.lblColumn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmCol17";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmColumnGeneral1";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private Label lblColumn;
		/// <summary>
		/// Read-only, so its text changes only through LoadData, Clear or the picker button
		/// handler.
		/// </summary>
		private ZendeLiaTextBox atbLocationParameter;
		private Label lblLocationParameter;
		private Button btnReset;
		private ZendeLiaTextBoxMultiLineLimit txtHeader;
		private Label lblHeader;
		private TextBox txtParamCode;
		private Label lblParamCode;
		private Label lblColumnDescription;
		private ZendeLiaTextBoxMultiLineLimit txtUnits;
		private GroupBox groupBox1;
		private CheckBox chkbxMinimum;
		private CheckBox chkbxMaximum;
		private CheckBox chkbxAverage;
		private Label lblUnits;
		private Label lblDecimal;
		/// <summary>
		/// The designer limits this control to the range 0 to 10, and LoadData clamps parsed values
		/// into that range.
		/// </summary>
		private NumericUpDown nupdnDecimal;
		#endregion
	}
}
