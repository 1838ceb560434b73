/*
 * Three nearly identical dialog panels each edit one column node of a report XML document: C1, C18
 * or C19 under CyvaRix/Data. LoadData copies that node's FacName, LocName, ParName, Header and
 * Decimal children into the controls. While it does so, IsLoadingData is held true so the change
 * handlers do not mark the dialog dirty. UpdateData writes the controls back into whichever of
 * those children exist and returns the same document. The facility, location and parameter triple
 * lives in the _flp field and is replaced only by loading, resetting or the picker opened from the
 * read-only text box, and any later user edit sets IsDirty through OnUpdate.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;
using System.Xml.XPath;
using combit.ListLabel20;
using ZendeLia;

namespace CyvaRix
{
	/// <summary>
	/// Summary description for frmColumnGeneral1
	/// </summary>
	public class frmColumnGeneral1 : baseReportDialog
	{
		// designer controls
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Its designer caption is overwritten by LoadData with the column's title.
		/// </summary>
		private System.Windows.Forms.Label lblColumn;
		/// <summary>
		/// This box is read-only, so its text changes only through the picker handler, LoadData or
		/// Clear, and it always shows _flp.ToString() or nothing.
		/// </summary>
		private ZendeLiaTextBox atbLocationParameter;
		private System.Windows.Forms.Label lblLocationParameter;
		private System.Windows.Forms.Button btnReset;
		private System.Windows.Forms.Label lblDecimal;
		private System.Windows.Forms.Label lblColumnDesc;
		private System.Windows.Forms.Label lblHeader;
		private System.Windows.Forms.TextBox txtHeader;
		/// <summary>
		/// The designer limits this spinner to 0..10, and assigning a value outside that range
		/// throws ArgumentOutOfRangeException.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nupdnDecimal;

		// member variables
		FLP _flp = new FLP();
		
		// constructor
		public frmColumnGeneral1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//
			// Wire-up events
			//
			atbLocationParameter.TextChanged += new System.EventHandler(OnUpdate);
			// All three controls feed OnUpdate, so a change to the header, the decimals or the
			// picked triple marks the dialog dirty.
			txtHeader.TextChanged += new System.EventHandler(OnUpdate);
			nupdnDecimal.ValueChanged += new System.EventHandler(OnUpdate);
		}

		// load the column info out of report xml
		public override void LoadData(System.Xml.XmlDocument ReportSource, int ItemID)
		{
			// A null document leaves every control and _flp as they were.
			if (ReportSource != null)
			{
				//
				// suppress OnUpdate event
				//
				IsLoadingData = true;

				//
				// Set title above textbox control
				//
				lblColumn.Text = "Parameter";
				// These captions replace the designer's placeholder text on every load.
				lblColumnDesc.Text = "\"Temperature in Reactors\"";

				// get report xml node for this column
				System.Xml.XmlNode xnRepNode = null; xnRepNode = ReportSource.SelectSingleNode("CyvaRix/Data/C1");
				// If the C1 node is absent, _flp and the input controls keep whatever values they
				// already held.
				if (xnRepNode != null)
				{
					// Type the Column data elements into the form
					_flp = new FLP(XmlNodeEx.SelectNodeTextOrReportError(xnRepNode, "FacName"), XmlNodeEx.SelectNodeTextOrReportError(xnRepNode, "LocName"), XmlNodeEx.SelectNodeTextOrReportError(xnRepNode, "ParName"));
					atbLocationParameter.Text = _flp.ToString();

					//
					// Change local formatting options
					//
					txtHeader.Text = XmlNodeEx.SelectNodeTextOrReportError(xnRepNode, "Header");
					int iDecimal; 
					// Unparsable or empty Decimal text falls back to 0: "2" sets the spinner to 2,
					// while "abc" gives 0.
					if(int.TryParse(XmlNodeEx.SelectNodeTextOrReportError(xnRepNode, "Decimal"), out iDecimal))
						nupdnDecimal.Value = iDecimal;
					else nupdnDecimal.Value = 0;
				}

				//
				// Allow OnUpdate event
				//
				IsLoadingData = false;
			}

			return;
		}

		// update column data from column dialog back into report xml node
		public override System.Xml.XmlDocument UpdateData(System.Xml.XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				// Get XML subtree for Column Data Item #1
				System.Xml.XmlNode xnRepNode = ReportSource.SelectSingleNode("CyvaRix/Data/C1");
				// Without a C1 node the document is returned unchanged.
				if (xnRepNode != null)
				{
					// Update XML subtree with values from Form
					System.Xml.XmlNode xn;
					// Only existing child elements are overwritten, and a missing child is not
					// created, so that value is not saved.
					xn = xnRepNode.SelectSingleNode("FacName");
					if (xn != null) xn.InnerText = _flp.FacName;
					xn = xnRepNode.SelectSingleNode("LocName");
					if (xn != null) xn.InnerText = _flp.LocName;
					xn = xnRepNode.SelectSingleNode("ParName");
					if (xn != null) xn.InnerText = _flp.ParName;
					xn = xnRepNode.SelectSingleNode("Header");
					if (xn != null) xn.InnerText = txtHeader.Text;
					xn = xnRepNode.SelectSingleNode("Decimal");
					// A whole spinner value such as 4 is written as "4", which int.TryParse in
					// LoadData reads back.
					if (xn != null) xn.InnerText = nupdnDecimal.Value.ToString();
				}
			}

			// Return the Report xml to save back to the report table.
			return ReportSource;
		}

		/// <summary>
		/// Reset local Control Settings.
		/// </summary>
		public override void Clear()
		{
			// A fresh FLP discards the picked triple, so a following UpdateData writes the default
			// FLP's names.
			_flp = new FLP();
			// IsLoadingData is not set here, so each control whose value actually changes raises
			// OnUpdate and the reset marks the dialog dirty.
			atbLocationParameter.Text = null;

			txtHeader.Text = null;
			nupdnDecimal.Value = 0;

			return;
		}

		//
		// Set dirty flag when event occurs
		private void OnUpdate(object sender, System.EventArgs e)
		{ if (!IsLoadingData) IsDirty = true; }

		//
		// Dispose of the unnecessary resources allocated
		//
		protected override void Dispose(bool disposing)
		{ if (disposing) { components?.Dispose(); }; base.Dispose( disposing ); }



		/// <summary>
		/// GetFLP, from the base dialog, is passed the current triple, and its result replaces the
		/// triple.
		/// </summary>
		private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
		{
			FLP flpTemp = GetFLP(_flp);
			// A null result leaves _flp and all controls untouched.
			if (flpTemp != null)
			{
				_flp = flpTemp;
				atbLocationParameter.Text = _flp.ToString();
				// The picker's decimal count is copied into the spinner, so it must fall within
				// 0..10 or the setter throws.
				nupdnDecimal.Value = _flp.Decimal;
			}
		}

		// reset button pressed  - code to execute
		private void btnReset_Click(object sender, EventArgs e)
		{  Clear(); }

		//
		// Required method for Designer support
		//
		private void InitializeComponent()
		{
			this.lblColumn = new System.Windows.Forms.Label();
			this.atbLocationParameter = new ZendeLiaTextBox();
			this.lblLocationParameter = new System.Windows.Forms.Label();
			this.btnReset = new System.Windows.Forms.Button();
			this.lblDecimal = new System.Windows.Forms.Label();
			this.lblColumnDesc = new System.Windows.Forms.Label();
			this.lblHeader = new System.Windows.Forms.Label();
			this.txtHeader = new System.Windows.Forms.TextBox();
			this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
			this.SuspendLayout();
			// 
			// lblColumn
			// 
			this.lblColumn.AutoSize = true;
			this.lblColumn.Location = new System.Drawing.Point(12, 9);
			this.lblColumn.Name = "lblColumn";
			this.lblColumn.Size = new System.Drawing.Size(96, 13);
			this.lblColumn.TabIndex = 0;
			this.lblColumn.Text = "Parameter. Influent";
			// 
			// atbLocationParameter
			// 
			this.atbLocationParameter.ZendeLia_Mode = ZendeLiaTextBoxMode.Modal;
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
			this.btnReset.TabIndex = 4;
			this.btnReset.Text = "Reset";
			this.btnReset.UseVisualStyleBackColor = true;
			this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
			// 
			// lblDecimal
			// 
			this.lblDecimal.AutoSize = true;
			this.lblDecimal.Location = new System.Drawing.Point(12, 188);
			this.lblDecimal.Name = "lblDecimal";
			this.lblDecimal.Size = new System.Drawing.Size(48, 13);
			this.lblDecimal.TabIndex = 3;
			this.lblDecimal.Text = "Decimal:";
			// 
			// lblColumnDesc
			// 
			this.lblColumnDesc.AutoSize = true;
			this.lblColumnDesc.Location = new System.Drawing.Point(47, 22);
			this.lblColumnDesc.Name = "lblColumnDesc";
			this.lblColumnDesc.Size = new System.Drawing.Size(48, 13);
			this.lblColumnDesc.TabIndex = 0;
			this.lblColumnDesc.Text = "\"FLOW\"";
			// 
			// lblHeader
			// 
			this.lblHeader.AutoSize = true;
			this.lblHeader.Location = new System.Drawing.Point(12, 124);
			this.lblHeader.Name = "lblHeader";
			this.lblHeader.Size = new System.Drawing.Size(69, 13);
			this.lblHeader.TabIndex = 2;
			this.lblHeader.Text = "Header Text:";
			// 
			// txtHeader
			// 
			this.txtHeader.AcceptsReturn = true;
			this.txtHeader.Location = new System.Drawing.Point(20, 140);
			this.txtHeader.Multiline = true;
			this.txtHeader.Name = "txtHeader";
			this.txtHeader.Size = new System.Drawing.Size(200, 35);
			this.txtHeader.TabIndex = 2;
			// 
			// nupdnDecimal
			// 
			this.nupdnDecimal.Location = new System.Drawing.Point(20, 204);
			this.nupdnDecimal.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
			this.nupdnDecimal.Name = "nupdnDecimal";
			this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
			this.nupdnDecimal.TabIndex = 5;
			// 
			// frmColumnGeneral1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 535);
			this.ControlBox = false;
			this.Controls.Add(this.nupdnDecimal);
			this.Controls.Add(this.txtHeader);
			this.Controls.Add(this.lblHeader);
			this.Controls.Add(this.lblColumnDesc);
			this.Controls.Add(this.lblDecimal);
			this.Controls.Add(this.btnReset);
			this.Controls.Add(this.lblLocationParameter);
			this.Controls.Add(this.atbLocationParameter);
			this.Controls.Add(this.lblColumn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmColumnGeneral1";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmColumnGeneral1";
			((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

	}
}

namespace CyvaRix
{
	/// <summary>
	/// Summary description for frmColumnGeneral18
	/// </summary>
	public class frmColumnGeneral18 : baseReportDialog
	{
		// designer controls
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// LoadData overwrites this caption with the column title.
		/// </summary>
		private System.Windows.Forms.Label lblColumn;
		private ZendeLiaTextBox atbLocationParameter;
		private System.Windows.Forms.Label lblLocationParameter;
		private System.Windows.Forms.Button btnReset;
		private System.Windows.Forms.Label lblDecimal;
		private System.Windows.Forms.Label lblColumnDesc;
		private System.Windows.Forms.TextBox txtHeader;
		private System.Windows.Forms.Label lblHeader;
		private System.Windows.Forms.NumericUpDown nupdnDecimal;

		// member variables
		FLP _flp = new FLP();
		
		// constructor
		public frmColumnGeneral18()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//
			// Wire-up events
			//
			atbLocationParameter.TextChanged += new System.EventHandler(OnUpdate);
			txtHeader.TextChanged += new System.EventHandler(OnUpdate);
			// These subscriptions come after InitializeComponent, so the designer's own setup does
			// not trigger OnUpdate.
			nupdnDecimal.ValueChanged += new System.EventHandler(OnUpdate);
		}

		// load the column info out of report xml
		public override void LoadData(System.Xml.XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				//
				// suppress OnUpdate event
				//
				IsLoadingData = true;

				//
				// Set title above textbox control
				//
				lblColumn.Text = "Parameter, Final Effluent";
				// The description shown comes from here, not from the designer text.
				lblColumnDesc.Text = "\"Dissolved Oxygen - mg/l\"";

				// get report xml node for this column
				System.Xml.XmlNode xnRepNode = null; xnRepNode = ReportSource.SelectSingleNode("CyvaRix/Data/C18");
				// The path C18 must match the one in UpdateData so edits round-trip to the same
				// column.
				if (xnRepNode != null)
				{
					// Type the Column data elements into the form
					_flp = new FLP(XmlNodeEx.SelectNodeTextOrReportError(xnRepNode, "FacName"), XmlNodeEx.SelectNodeTextOrReportError(xnRepNode, "LocName"), XmlNodeEx.SelectNodeTextOrReportError(xnRepNode, "ParName"));
					atbLocationParameter.Text = _flp.ToString();

					//
					// Change local formatting options
					//
					txtHeader.Text = XmlNodeEx.SelectNodeTextOrReportError(xnRepNode, "Header");
					int iDecimal; 
					// As for C1, unparsable text yields 0, and a parsed number outside 0..10 makes
					// the spinner throw.
					if(int.TryParse(XmlNodeEx.SelectNodeTextOrReportError(xnRepNode, "Decimal"), out iDecimal))
						nupdnDecimal.Value = iDecimal;
					else nupdnDecimal.Value = 0;
				}

				//
				// Allow OnUpdate event
				//
				IsLoadingData = false;
			}

			return;
		}

		// update column data from column dialog back into report xml node
		public override System.Xml.XmlDocument UpdateData(System.Xml.XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				// Get XML subtree for Column Data Item #18
				System.Xml.XmlNode xnRepNode = ReportSource.SelectSingleNode("CyvaRix/Data/C18");
				if (xnRepNode != null)
				{
					// Update XML subtree with values from Form
					System.Xml.XmlNode xn;
					// Each write is independent, so a missing child skips only itself.
					xn = xnRepNode.SelectSingleNode("FacName");
					if (xn != null) xn.InnerText = _flp.FacName;
					xn = xnRepNode.SelectSingleNode("LocName");
					if (xn != null) xn.InnerText = _flp.LocName;
					xn = xnRepNode.SelectSingleNode("ParName");
					if (xn != null) xn.InnerText = _flp.ParName;
					xn = xnRepNode.SelectSingleNode("Header");
					if (xn != null) xn.InnerText = txtHeader.Text;
					xn = xnRepNode.SelectSingleNode("Decimal");
					// The value is written with the current culture's decimal formatting, and it
					// is a whole number because the spinner shows no fractional digits.
					if (xn != null) xn.InnerText = nupdnDecimal.Value.ToString();
				}
			}

			// Return the Report xml to save back to the report table.
			return ReportSource;
		}

		/// <summary>
		/// Reset local Control Settings.
		/// </summary>
		public override void Clear()
		{
			_flp = new FLP();
			// Setting null empties the box, and TextChanged fires only if it held text.
			atbLocationParameter.Text = null;

			txtHeader.Text = null;
			nupdnDecimal.Value = 0;

			return;
		}

		//
		// Set dirty flag when event occurs
		private void OnUpdate(object sender, System.EventArgs e)
		{ if (!IsLoadingData) IsDirty = true; }

		//
		// Dispose of the unnecessary resources allocated
		//
		protected override void Dispose(bool disposing)
		{ if (disposing) { components?.Dispose(); }; base.Dispose( disposing ); }



		private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
		{
			FLP flpTemp = GetFLP(_flp);
			// A cancelled or empty pick, returned as null, keeps the previous selection.
			if (flpTemp != null)
			{
				_flp = flpTemp;
				atbLocationParameter.Text = _flp.ToString();
				// This changes the spinner outside loading, so OnUpdate also marks the dialog
				// dirty.
				nupdnDecimal.Value = _flp.Decimal;
			}
		}

		// reset button pressed  - code to execute
		private void btnReset_Click(object sender, EventArgs e)
		{  Clear(); }

		//
		// Required method for Designer support
		//
		private void InitializeComponent()
		{
			this.lblColumn = new System.Windows.Forms.Label();
			this.atbLocationParameter = new ZendeLiaTextBox();
			this.lblLocationParameter = new System.Windows.Forms.Label();
			this.btnReset = new System.Windows.Forms.Button();
			this.lblDecimal = new System.Windows.Forms.Label();
			this.lblColumnDesc = new System.Windows.Forms.Label();
			this.txtHeader = new System.Windows.Forms.TextBox();
			this.lblHeader = new System.Windows.Forms.Label();
			this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
			this.SuspendLayout();
			// 
			// lblColumn
			// 
			this.lblColumn.AutoSize = true;
			this.lblColumn.Location = new System.Drawing.Point(12, 9);
			this.lblColumn.Name = "lblColumn";
			this.lblColumn.Size = new System.Drawing.Size(97, 13);
			this.lblColumn.TabIndex = 0;
			this.lblColumn.Text = "Parameter. Effluent";
			// 
			// atbLocationParameter
			// 
			this.atbLocationParameter.ZendeLia_Mode = ZendeLiaTextBoxMode.Modal;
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
			this.btnReset.TabIndex = 4;
			this.btnReset.Text = "Reset";
			this.btnReset.UseVisualStyleBackColor = true;
			this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
			// 
			// lblDecimal
			// 
			this.lblDecimal.AutoSize = true;
			this.lblDecimal.Location = new System.Drawing.Point(12, 188);
			this.lblDecimal.Name = "lblDecimal";
			this.lblDecimal.Size = new System.Drawing.Size(48, 13);
			this.lblDecimal.TabIndex = 3;
			this.lblDecimal.Text = "Decimal:";
			// 
			// lblColumnDesc
			// 
			this.lblColumnDesc.AutoSize = true;
			this.lblColumnDesc.Location = new System.Drawing.Point(47, 22);
			this.lblColumnDesc.Name = "lblColumnDesc";
			this.lblColumnDesc.Size = new System.Drawing.Size(43, 13);
			this.lblColumnDesc.TabIndex = 0;
			this.lblColumnDesc.Text = "\"TIME\"";
			// 
			// txtHeader
			// 
			this.txtHeader.AcceptsReturn = true;
			this.txtHeader.Location = new System.Drawing.Point(20, 140);
			this.txtHeader.Multiline = true;
			this.txtHeader.Name = "txtHeader";
			this.txtHeader.Size = new System.Drawing.Size(200, 35);
			this.txtHeader.TabIndex = 2;
			// 
			// lblHeader
			// 
			this.lblHeader.AutoSize = true;
			this.lblHeader.Location = new System.Drawing.Point(12, 124);
			this.lblHeader.Name = "lblHeader";
			this.lblHeader.Size = new System.Drawing.Size(69, 13);
			this.lblHeader.TabIndex = 2;
			this.lblHeader.Text = "Header Text:";
			// 
			// nupdnDecimal
			// 
			this.nupdnDecimal.Location = new System.Drawing.Point(20, 204);
			this.nupdnDecimal.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
			this.nupdnDecimal.Name = "nupdnDecimal";
			this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
			this.nupdnDecimal.TabIndex = 5;
			// 
			// frmColumnGeneral18
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 535);
			this.ControlBox = false;
			this.Controls.Add(this.nupdnDecimal);
			this.Controls.Add(this.txtHeader);
			this.Controls.Add(this.lblHeader);
			this.Controls.Add(this.lblColumnDesc);
			this.Controls.Add(this.lblDecimal);
			this.Controls.Add(this.btnReset);
			this.Controls.Add(this.lblLocationParameter);
			this.Controls.Add(this.atbLocationParameter);
			this.Controls.Add(this.lblColumn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmColumnGeneral18";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmColumnGeneral18";
			((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

	}
}

namespace CyvaRix
{
	/// <summary>
	/// Summary description for frmColumnGeneral19
	/// </summary>
	public class frmColumnGeneral19 : baseReportDialog
	{
		// designer controls
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblColumn;
		private ZendeLiaTextBox atbLocationParameter;
		private System.Windows.Forms.Label lblLocationParameter;
		private System.Windows.Forms.Button btnReset;
		private System.Windows.Forms.Label lblDecimal;
		private System.Windows.Forms.Label lblColumnDesc;
		private System.Windows.Forms.TextBox txtHeader;
		private System.Windows.Forms.Label lblHeader;
		private System.Windows.Forms.NumericUpDown nupdnDecimal;

		// member variables
		FLP _flp = new FLP();
		
		// constructor
		public frmColumnGeneral19()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//
			// Wire-up events
			//
			atbLocationParameter.TextChanged += new System.EventHandler(OnUpdate);
			txtHeader.TextChanged += new System.EventHandler(OnUpdate);
			// As in the other panels, edits after construction set IsDirty unless LoadData is
			// running.
			nupdnDecimal.ValueChanged += new System.EventHandler(OnUpdate);
		}

		// load the column info out of report xml
		public override void LoadData(System.Xml.XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				//
				// suppress OnUpdate event
				//
				IsLoadingData = true;

				//
				// Set title above textbox control
				//
				lblColumn.Text = "Parameter, Final Effluent";
				// Title and description are fixed strings set on each load.
				lblColumnDesc.Text = "\"Phosphorus - mg/l\"";

				// get report xml node for this column
				System.Xml.XmlNode xnRepNode = null; xnRepNode = ReportSource.SelectSingleNode("CyvaRix/Data/C19");
				// Column C19 is looked up under the same root as UpdateData uses.
				if (xnRepNode != null)
				{
					// Type the Column data elements into the form
					_flp = new FLP(XmlNodeEx.SelectNodeTextOrReportError(xnRepNode, "FacName"), XmlNodeEx.SelectNodeTextOrReportError(xnRepNode, "LocName"), XmlNodeEx.SelectNodeTextOrReportError(xnRepNode, "ParName"));
					atbLocationParameter.Text = _flp.ToString();

					//
					// Change local formatting options
					//
					txtHeader.Text = XmlNodeEx.SelectNodeTextOrReportError(xnRepNode, "Header");
					int iDecimal; 
					// Empty or non-numeric Decimal text leaves the spinner at 0.
					if(int.TryParse(XmlNodeEx.SelectNodeTextOrReportError(xnRepNode, "Decimal"), out iDecimal))
						nupdnDecimal.Value = iDecimal;
					else nupdnDecimal.Value = 0;
				}

				//
				// Allow OnUpdate event
				//
				IsLoadingData = false;
			}

			return;
		}

		// update column data from column dialog back into report xml node
		public override System.Xml.XmlDocument UpdateData(System.Xml.XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				// Get XML subtree for Column Data Item #19
				System.Xml.XmlNode xnRepNode = ReportSource.SelectSingleNode("CyvaRix/Data/C19");
				// Without this node nothing is written and the input document is returned as is.
				if (xnRepNode != null)
				{
					// Update XML subtree with values from Form
					System.Xml.XmlNode xn;
					xn = xnRepNode.SelectSingleNode("FacName");
					if (xn != null) xn.InnerText = _flp.FacName;
					xn = xnRepNode.SelectSingleNode("LocName");
					if (xn != null) xn.InnerText = _flp.LocName;
					xn = xnRepNode.SelectSingleNode("ParName");
					if (xn != null) xn.InnerText = _flp.ParName;
					xn = xnRepNode.SelectSingleNode("Header");
					if (xn != null) xn.InnerText = txtHeader.Text;
					xn = xnRepNode.SelectSingleNode("Decimal");
					// Writes the spinner's value, which the designer limits to 0..10.
					if (xn != null) xn.InnerText = nupdnDecimal.Value.ToString();
				}
			}

			// Return the Report xml to save back to the report table.
			return ReportSource;
		}

		/// <summary>
		/// Reset local Control Settings.
		/// </summary>
		public override void Clear()
		{
			_flp = new FLP();
			atbLocationParameter.Text = null;

			txtHeader.Text = null;
			// Resetting to 0 raises ValueChanged only when the spinner held another value.
			nupdnDecimal.Value = 0;

			return;
		}

		//
		// Set dirty flag when event occurs
		private void OnUpdate(object sender, System.EventArgs e)
		{ if (!IsLoadingData) IsDirty = true; }

		//
		// Dispose of the unnecessary resources allocated
		//
		protected override void Dispose(bool disposing)
		{ if (disposing) { components?.Dispose(); }; base.Dispose( disposing ); }



		private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
		{
			FLP flpTemp = GetFLP(_flp);
			if (flpTemp != null)
			{
				_flp = flpTemp;
				atbLocationParameter.Text = _flp.ToString();
				// The picked decimal count overrides any value the user typed before picking.
				nupdnDecimal.Value = _flp.Decimal;
			}
		}

		// reset button pressed  - code to execute
		private void btnReset_Click(object sender, EventArgs e)
		{  Clear(); }

		//
		// Required method for Designer support
		//
		private void InitializeComponent()
		{
			this.lblColumn = new System.Windows.Forms.Label();
			this.atbLocationParameter = new ZendeLiaTextBox();
			this.lblLocationParameter = new System.Windows.Forms.Label();
			this.btnReset = new System.Windows.Forms.Button();
			this.lblDecimal = new System.Windows.Forms.Label();
			this.lblColumnDesc = new System.Windows.Forms.Label();
			this.txtHeader = new System.Windows.Forms.TextBox();
			this.lblHeader = new System.Windows.Forms.Label();
			this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
			this.SuspendLayout();
			// 
			// lblColumn
			// 
			this.lblColumn.AutoSize = true;
			this.lblColumn.Location = new System.Drawing.Point(12, 9);
			this.lblColumn.Name = "lblColumn";
			this.lblColumn.Size = new System.Drawing.Size(97, 13);
			this.lblColumn.TabIndex = 0;
			this.lblColumn.Text = "Parameter. Effluent";
			// 
			// atbLocationParameter
			// 
			this.atbLocationParameter.ZendeLia_Mode = ZendeLiaTextBoxMode.Modal;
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
			this.btnReset.TabIndex = 4;
			this.btnReset.Text = "Reset";
			this.btnReset.UseVisualStyleBackColor = true;
			this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
			// 
			// lblDecimal
			// 
			this.lblDecimal.AutoSize = true;
			this.lblDecimal.Location = new System.Drawing.Point(12, 188);
			this.lblDecimal.Name = "lblDecimal";
			this.lblDecimal.Size = new System.Drawing.Size(48, 13);
			this.lblDecimal.TabIndex = 3;
			this.lblDecimal.Text = "Decimal:";
			// 
			// lblColumnDesc
			// 
			this.lblColumnDesc.AutoSize = true;
			this.lblColumnDesc.Location = new System.Drawing.Point(47, 22);
			this.lblColumnDesc.Name = "lblColumnDesc";
			this.lblColumnDesc.Size = new System.Drawing.Size(43, 13);
			this.lblColumnDesc.TabIndex = 0;
			this.lblColumnDesc.Text = "\"TIME\"";
			// 
			// txtHeader
			// 
			this.txtHeader.AcceptsReturn = true;
			this.txtHeader.Location = new System.Drawing.Point(20, 140);
			this.txtHeader.Multiline = true;
			this.txtHeader.Name = "txtHeader";
			this.txtHeader.Size = new System.Drawing.Size(200, 35);
			this.txtHeader.TabIndex = 2;
			// 
			// lblHeader
			// 
			this.lblHeader.AutoSize = true;
			this.lblHeader.Location = new System.Drawing.Point(12, 124);
			this.lblHeader.Name = "lblHeader";
			this.lblHeader.Size = new System.Drawing.Size(69, 13);
			this.lblHeader.TabIndex = 2;
			this.lblHeader.Text = "Header Text:";
			// 
			// nupdnDecimal
			// 
			this.nupdnDecimal.Location = new System.Drawing.Point(20, 204);
			this.nupdnDecimal.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
			this.nupdnDecimal.Name = "nupdnDecimal";
			this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
			this.nupdnDecimal.TabIndex = 5;
			// 
			// frmColumnGeneral19
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 535);
			this.ControlBox = false;
			this.Controls.Add(this.nupdnDecimal);
			this.Controls.Add(this.txtHeader);
			this.Controls.Add(this.lblHeader);
			this.Controls.Add(this.lblColumnDesc);
			this.Controls.Add(this.lblDecimal);
			this.Controls.Add(this.btnReset);
			this.Controls.Add(this.lblLocationParameter);
			this.Controls.Add(this.atbLocationParameter);
			this.Controls.Add(this.lblColumn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmColumnGeneral19";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmColumnGeneral19";
			((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

	}
}
