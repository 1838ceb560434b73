/*
 * Edits report column C10 of an XML report source: a facility, location and parameter chosen
 * through a picker, plus a filter number and filter area typed as free text. LoadData copies the
 * children of CyvaRix/Data/C10 into the controls, the user edits them, and UpdateData writes them
 * back into the same elements. IsLoadingData must be raised while loading, so the TextChanged
 * handlers wired in the constructor mark the panel dirty only on user edits.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using ZendeLia;

namespace CyvaRix
{
	public class frmColumnGeneral10 : baseReportDialog
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblColumn;
		private System.Windows.Forms.Label lblLocationParameter;
		private ZendeLia.ZendeLiaTextBox atbLocationParameter;
		private System.Windows.Forms.Button btnReset;
		private System.Windows.Forms.Label lblFilterArea;
		private System.Windows.Forms.TextBox txtFilterArea;
		private System.Windows.Forms.Label lblFilterNumber;
		private System.Windows.Forms.TextBox txtFilterNumber;
		
		#region Class Data

		/// <summary>
		/// Holds the current facility/location/parameter choice. UpdateData reads the three names
		/// from here rather than from the read-only text box, which only shows this object's
		/// ToString().
		/// </summary>
		private FLP _flp = new FLP();

		#endregion

		#region Constructor

        public frmColumnGeneral10()
        {
			InitializeComponent();
			// These handlers are attached after InitializeComponent, because the controls do not
			// exist before it runs.
			this.atbLocationParameter.TextChanged += new System.EventHandler(this.OnUpdate);
			this.txtFilterNumber.TextChanged += new System.EventHandler(this.OnUpdate);
			this.txtFilterArea.TextChanged += new System.EventHandler(this.OnUpdate);
		}

		#endregion

		#region Public Functions

		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				// Raised before any control text changes, so OnUpdate ignores the TextChanged
				// events that loading fires.
				this.IsLoadingData = true;
				
				// Replaces the designer's placeholder text "Parameter". A null ReportSource skips
				// this step.
				this.lblColumn.Text = "Wash Water 5, Gallons";

				XmlNode node = null;
				node = ReportSource.SelectSingleNode(@"CyvaRix/Data/C10");
				// If the C10 element is missing, the previous selection and filter texts stay as
				// they were.
				if (node != null)
				{
                    _flp = new FLP(node.SelectNodeTextOrReportError("FacName"), node.SelectNodeTextOrReportError("LocName"), node.SelectNodeTextOrReportError("ParName"));
					atbLocationParameter.Text = _flp.ToString();
					txtFilterNumber.Text = node.SelectNodeTextOrReportError("FilterNumber");
					txtFilterArea.Text = node.SelectNodeTextOrReportError("FilterArea");
				}

				this.IsLoadingData = false;
			}
		}

		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				XmlNode node = null;
				node = ReportSource.SelectSingleNode(@"CyvaRix/Data/C10");
				if (node != null)
				{
					// Only existing child elements are overwritten. A missing child is skipped,
					// not created.
					XmlNode xmlFac = node.SelectSingleNode("FacName");
                    if (xmlFac != null) xmlFac.InnerText = _flp.FacName;

					XmlNode xmlLoc = node.SelectSingleNode("LocName");
                    if (xmlLoc != null) xmlLoc.InnerText = _flp.LocName;

					XmlNode xmlPar = node.SelectSingleNode("ParName");
                    if (xmlPar != null) xmlPar.InnerText = _flp.ParName;

					XmlNode xmlFNk = node.SelectSingleNode("FilterNumber");
                    // Filter number and area are stored as typed, with no parsing or validation.
                    if (xmlFNk != null) xmlFNk.InnerText = txtFilterNumber.Text;

					XmlNode xmlFAr = node.SelectSingleNode("FilterArea");
                    if (xmlFAr != null) xmlFAr.InnerText = txtFilterArea.Text;
				}
			}

			// The same document instance is returned, changed in place.
			return ReportSource;
		}

		public override void Clear()
		{
			_flp = new FLP();
			// Clearing text that was not empty fires TextChanged, so a reset outside loading marks
			// the panel dirty.
			atbLocationParameter.Text = null;
			txtFilterNumber.Text = null;
			txtFilterArea.Text = null;
		}

		#endregion
	
		#region Events

		private void atbLocationParameter_OnButtonClick(object sender, System.EventArgs e)
		{
			FLP flp = this.GetFLP(_flp);
			// A null result from GetFLP leaves both the stored choice and its displayed text
			// unchanged.
			if (flp != null)
			{
				_flp = flp;
				atbLocationParameter.Text = _flp.ToString();
			}
		}

		private void btnReset_Click(object sender, System.EventArgs e)
		{
			this.Clear();
		}

		private void OnUpdate(object sender, System.EventArgs e)
		{
			if (this.IsLoadingData == false) this.IsDirty = true;
		}

		#endregion

		#region Windows Form Designer generated code

		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
        {
            this.lblColumn = new System.Windows.Forms.Label();
            this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.lblFilterArea = new System.Windows.Forms.Label();
            this.txtFilterArea = new System.Windows.Forms.TextBox();
            this.lblFilterNumber = new System.Windows.Forms.Label();
            this.txtFilterNumber = new System.Windows.Forms.TextBox();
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
            this.btnReset.TabIndex = 4;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // lblFilterArea
            // 
            this.lblFilterArea.AutoSize = true;
            this.lblFilterArea.Location = new System.Drawing.Point(12, 193);
            this.lblFilterArea.Name = "lblFilterArea";
            this.lblFilterArea.Size = new System.Drawing.Size(94, 13);
            this.lblFilterArea.TabIndex = 3;
            this.lblFilterArea.Text = "Area (square feet):";
            // 
            // txtFilterArea
            // 
            this.txtFilterArea.Location = new System.Drawing.Point(20, 209);
            this.txtFilterArea.Name = "txtFilterArea";
            this.txtFilterArea.Size = new System.Drawing.Size(140, 20);
            this.txtFilterArea.TabIndex = 3;
            // 
            // lblFilterNumber
            // 
            this.lblFilterNumber.AutoSize = true;
            this.lblFilterNumber.Location = new System.Drawing.Point(12, 134);
            this.lblFilterNumber.Name = "lblFilterNumber";
            this.lblFilterNumber.Size = new System.Drawing.Size(27, 13);
            this.lblFilterNumber.TabIndex = 2;
            this.lblFilterNumber.Text = "No.:";
            // 
            // txtFilterNumber
            // 
            this.txtFilterNumber.Location = new System.Drawing.Point(20, 150);
            this.txtFilterNumber.Name = "txtFilterNumber";
            this.txtFilterNumber.Size = new System.Drawing.Size(140, 20);
            this.txtFilterNumber.TabIndex = 2;
            // 
            // frmColumnGeneral10
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.lblFilterArea);
            this.Controls.Add(this.txtFilterArea);
            this.Controls.Add(this.lblFilterNumber);
            this.Controls.Add(this.txtFilterNumber);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblColumn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmColumnGeneral10";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumnGeneral10";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
    }
}
