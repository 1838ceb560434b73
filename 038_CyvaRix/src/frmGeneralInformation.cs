/*
 * Edits the general-information section of a report XML document: LoadData copies the text of
 * children under CyvaRix/Data/GeneralInformation into text boxes and builds an FLP from the
 * FacName, LocName and ParName children, and UpdateData writes the boxes and that FLP back to the
 * same nodes. The facility, location and parameter values live only in the _flp field; the
 * read-only box just displays its ToString, and only LoadData, Clear or the button handler replace
 * it. Each editable box's TextChanged goes to OnUpdate, which marks the dialog dirty unless
 * IsLoadingData is set during a load.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
	public class frmGeneralInformation : ZendeLia.baseReportDialog
	{
		/// <summary>
		/// Holds the facility, location and parameter values that UpdateData saves; it starts as an
		/// empty FLP so UpdateData and the picker have an object before any load.
		/// </summary>
		private FLP _flp = new FLP();

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label lblGeneralInformation;
		private System.Windows.Forms.Label lblSystemName;
		private System.Windows.Forms.TextBox txtSystemName;
		private System.Windows.Forms.Label lblPlantName;
		private System.Windows.Forms.Label lblIDNumber;
		private System.Windows.Forms.TextBox txtPlantName;
		private System.Windows.Forms.TextBox txtWSIDNumber;
		private System.Windows.Forms.Label lblPlantNumber;
		private System.Windows.Forms.TextBox txtPlantNumber;
		private System.Windows.Forms.Label lblCertNumber;
		private System.Windows.Forms.TextBox txtCertNumber;
		private System.Windows.Forms.GroupBox groupBox1;
		private ZendeLiaTextBox atbLocationParameter;
		private System.Windows.Forms.Label lblLocationParameter;

		public frmGeneralInformation()
		{
			InitializeComponent();

			// Wired after InitializeComponent, which creates these boxes; an edit in any of them,
			// including the picker replacing the location box's text, reaches OnUpdate.
			txtSystemName.TextChanged += new EventHandler(OnUpdate);
			txtPlantName.TextChanged += new EventHandler(OnUpdate);
			txtWSIDNumber.TextChanged += new EventHandler(OnUpdate);
			txtPlantNumber.TextChanged += new EventHandler(OnUpdate); 
			txtCertNumber.TextChanged += new EventHandler(OnUpdate);
			atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
		}

		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			XmlNode xnCyvaRix = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
			// When the section is absent nothing is loaded and the controls keep their current
			// values.
			if (xnCyvaRix != null)
			{
				// Setting the boxes below raises TextChanged; the flag keeps OnUpdate from
				// treating the loaded values as user edits.
				this.IsLoadingData = true;
				txtSystemName.Text = xnCyvaRix.SelectNodeTextOrReportError("SystemName");
				txtPlantName.Text = xnCyvaRix.SelectNodeTextOrReportError("FacilityName");
				txtWSIDNumber.Text = xnCyvaRix.SelectNodeTextOrReportError("WSID");
				txtPlantNumber.Text = xnCyvaRix.SelectNodeTextOrReportError("PlantIDNUmber");
				txtCertNumber.Text = xnCyvaRix.SelectNodeTextOrReportError("CertNumber");
				// The three location values go into an FLP rather than a text box, since
				// atbLocationParameter only shows their combined string.
				_flp = new FLP(xnCyvaRix.SelectNodeTextOrReportError("FacName"), xnCyvaRix.SelectNodeTextOrReportError("LocName"), xnCyvaRix.SelectNodeTextOrReportError("ParName"));
				atbLocationParameter.Text = _flp.ToString();
				this.IsLoadingData = false;
			}
		}

		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				//Find our node
				XmlNode xnCyvaRix = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");

				//Found node...update
				if (xnCyvaRix != null)
				{
					XmlNode xnFind = xnCyvaRix.SelectSingleNode("SystemName");
					if (xnFind != null)
					{
						xnFind.InnerText = txtSystemName.Text;
					}
					xnFind = xnCyvaRix.SelectSingleNode("FacilityName");
					if (xnFind != null)
					{
						xnFind.InnerText = txtPlantName.Text;
					}
					xnFind = xnCyvaRix.SelectSingleNode("WSID");
					if (xnFind != null)
					{
						xnFind.InnerText = txtWSIDNumber.Text;
					}
					xnFind = xnCyvaRix.SelectSingleNode("PlantIDNUmber");
					if (xnFind != null)
					{
						xnFind.InnerText = txtPlantNumber.Text;
					}
					xnFind = xnCyvaRix.SelectSingleNode("CertNumber");
					if (xnFind != null)
					{
						xnFind.InnerText = txtCertNumber.Text;
					}
					// These three come from _flp, not from atbLocationParameter, whose text is
					// only the display form.
					xnFind = xnCyvaRix.SelectSingleNode("FacName");
					if (xnFind != null)
					{
						xnFind.InnerText = _flp.FacName;
					}
					xnFind = xnCyvaRix.SelectSingleNode("LocName");
					if (xnFind != null)
					{
						xnFind.InnerText = _flp.LocName;
					}
					xnFind = xnCyvaRix.SelectSingleNode("ParName");
					if (xnFind != null)
					{
						xnFind.InnerText = _flp.ParName;
					}
				}
			}

			// The same document is returned after its nodes are changed in place, or null when
			// null was passed.
			return ReportSource;
		}

		/// <summary>
		/// Replacing _flp means a later UpdateData writes the empty FLP's values rather than the
		/// previous record's.
		/// </summary>
		public override void Clear()
		{
			//Do any clean up and resetting
			_flp = new FLP();
			txtSystemName.Text = null;
			txtPlantName.Text = null;
			txtWSIDNumber.Text = null;
			txtPlantNumber.Text = null;
			txtCertNumber.Text = null;
			atbLocationParameter.Text = null;
		}

		private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
		{
			// GetFLP receives the current selection; a null result leaves _flp and the displayed
			// text unchanged.
			FLP flp = GetFLP(_flp);
			if (flp != null)
			{
				_flp = flp;
				// Changing this text raises TextChanged, so outside a load the new choice marks
				// the dialog dirty through OnUpdate.
				atbLocationParameter.Text = _flp.ToString();
			}
		}

		/// <summary>
		/// Shared TextChanged handler for every editable control; it only sets IsDirty and never
		/// clears it.
		/// </summary>
		private void OnUpdate(object sender, EventArgs e)
		{
			if (!IsLoadingData)
			{
				IsDirty = true;
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Disposes the component container on an explicit dispose before the base form releases
		/// its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// atbLocationParameter is read-only in Modal mode, so its value changes through its
		/// button, whose click is wired here to atbLocationParameter_OnButtonClick.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblGeneralInformation = new System.Windows.Forms.Label();
			this.lblSystemName = new System.Windows.Forms.Label();
			this.txtSystemName = new System.Windows.Forms.TextBox();
			this.lblPlantName = new System.Windows.Forms.Label();
			this.lblIDNumber = new System.Windows.Forms.Label();
			this.txtPlantName = new System.Windows.Forms.TextBox();
			this.txtWSIDNumber = new System.Windows.Forms.TextBox();
			this.lblPlantNumber = new System.Windows.Forms.Label();
			this.txtPlantNumber = new System.Windows.Forms.TextBox();
			this.lblCertNumber = new System.Windows.Forms.Label();
			this.txtCertNumber = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
			this.lblLocationParameter = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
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
			// lblSystemName
			// 
			this.lblSystemName.AutoSize = true;
			this.lblSystemName.Location = new System.Drawing.Point(12, 40);
			this.lblSystemName.Name = "lblSystemName";
			this.lblSystemName.Size = new System.Drawing.Size(107, 13);
			this.lblSystemName.TabIndex = 1;
			this.lblSystemName.Text = "Water System Name:";
			// 
			// txtSystemName
			// 
			this.txtSystemName.Location = new System.Drawing.Point(20, 56);
			this.txtSystemName.Name = "txtSystemName";
			this.txtSystemName.Size = new System.Drawing.Size(320, 20);
			this.txtSystemName.TabIndex = 1;
			// 
			// lblPlantName
			// 
			this.lblPlantName.AutoSize = true;
			this.lblPlantName.Location = new System.Drawing.Point(12, 89);
			this.lblPlantName.Name = "lblPlantName";
			this.lblPlantName.Size = new System.Drawing.Size(124, 13);
			this.lblPlantName.TabIndex = 2;
			this.lblPlantName.Text = "Treatment Facility Name:";
			// 
			// lblIDNumber
			// 
			this.lblIDNumber.AutoSize = true;
			this.lblIDNumber.Location = new System.Drawing.Point(12, 158);
			this.lblIDNumber.Name = "lblIDNumber";
			this.lblIDNumber.Size = new System.Drawing.Size(79, 13);
			this.lblIDNumber.TabIndex = 4;
			this.lblIDNumber.Text = "WSID Number:";
			// 
			// txtPlantName
			// 
			this.txtPlantName.Location = new System.Drawing.Point(20, 105);
			this.txtPlantName.Name = "txtPlantName";
			this.txtPlantName.Size = new System.Drawing.Size(320, 20);
			this.txtPlantName.TabIndex = 2;
			// 
			// txtWSIDNumber
			// 
			this.txtWSIDNumber.Location = new System.Drawing.Point(20, 174);
			this.txtWSIDNumber.Name = "txtWSIDNumber";
			this.txtWSIDNumber.Size = new System.Drawing.Size(130, 20);
			this.txtWSIDNumber.TabIndex = 4;
			// 
			// lblPlantNumber
			// 
			this.lblPlantNumber.AutoSize = true;
			this.lblPlantNumber.Location = new System.Drawing.Point(12, 207);
			this.lblPlantNumber.Name = "lblPlantNumber";
			this.lblPlantNumber.Size = new System.Drawing.Size(74, 13);
			this.lblPlantNumber.TabIndex = 5;
			this.lblPlantNumber.Text = "Plant Number:";
			// 
			// txtPlantNumber
			// 
			this.txtPlantNumber.Location = new System.Drawing.Point(20, 223);
			this.txtPlantNumber.Name = "txtPlantNumber";
			this.txtPlantNumber.Size = new System.Drawing.Size(130, 20);
			this.txtPlantNumber.TabIndex = 5;
			// 
			// lblCertNumber
			// 
			this.lblCertNumber.AutoSize = true;
			this.lblCertNumber.Location = new System.Drawing.Point(12, 276);
			this.lblCertNumber.Name = "lblCertNumber";
			this.lblCertNumber.Size = new System.Drawing.Size(105, 13);
			this.lblCertNumber.TabIndex = 6;
			this.lblCertNumber.Text = "Certification Number:";
			// 
			// txtCertNumber
			// 
			this.txtCertNumber.Location = new System.Drawing.Point(20, 292);
			this.txtCertNumber.Name = "txtCertNumber";
			this.txtCertNumber.Size = new System.Drawing.Size(113, 20);
			this.txtCertNumber.TabIndex = 6;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.atbLocationParameter);
			this.groupBox1.Controls.Add(this.lblLocationParameter);
			this.groupBox1.Location = new System.Drawing.Point(12, 348);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(348, 85);
			this.groupBox1.TabIndex = 7;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Turbidity Measurements";
			// 
			// atbLocationParameter
			// 
			this.atbLocationParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
			this.atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.atbLocationParameter.Location = new System.Drawing.Point(13, 42);
			this.atbLocationParameter.Name = "atbLocationParameter";
			this.atbLocationParameter.ReadOnly = true;
			this.atbLocationParameter.Size = new System.Drawing.Size(320, 20);
			this.atbLocationParameter.TabIndex = 2;
			this.atbLocationParameter.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
			// 
			// lblLocationParameter
			// 
			this.lblLocationParameter.AutoSize = true;
			this.lblLocationParameter.Location = new System.Drawing.Point(5, 26);
			this.lblLocationParameter.Name = "lblLocationParameter";
			this.lblLocationParameter.Size = new System.Drawing.Size(137, 13);
			this.lblLocationParameter.TabIndex = 3;
			this.lblLocationParameter.Text = "Facility:Location:Parameter:";
			// 
			// frmGeneralInformation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 535);
			this.ControlBox = false;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.txtPlantNumber);
			this.Controls.Add(this.lblPlantNumber);
			this.Controls.Add(this.txtWSIDNumber);
			this.Controls.Add(this.txtPlantName);
			this.Controls.Add(this.lblIDNumber);
			this.Controls.Add(this.lblPlantName);
			this.Controls.Add(this.txtSystemName);
			this.Controls.Add(this.lblSystemName);
			this.Controls.Add(this.lblGeneralInformation);
			this.Controls.Add(this.lblCertNumber);
			this.Controls.Add(this.txtCertNumber);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmGeneralInformation";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmGeneralInformation";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
