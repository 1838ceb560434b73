/*
 * Edits one report row by moving the fields of the CyvaRix/Data/Sections/Section4 XML node into
 * the controls and back again. LoadData fills the controls with IsLoadingData raised, so the
 * change events that filling raises do not reach IsDirty. Afterwards, user edits reach OnUpdate
 * and mark the dialog dirty. The facility, location and parameter choice lives in _flp, is
 * replaced through GetFLP and is shown in the read-only atbFacLocPar. UpdateData writes _flp and
 * the control states into nodes that already exist.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
	public class frmRow4 : baseReportDialog
	{
		private System.Windows.Forms.Label lblRowText;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label lblFacLocPar;
		private System.Windows.Forms.RadioButton rbAdds;
		private System.Windows.Forms.RadioButton rbSubtracts;
		private System.Windows.Forms.CheckBox chkbxCalcLoading;
		private System.Windows.Forms.TextBox txtCalcLoading;
		private System.Windows.Forms.Label lblLoading;
		private System.Windows.Forms.CheckBox chkbxCalcIncrease;
		private System.Windows.Forms.CheckBox chkbxCalcMultiplier;
		private System.Windows.Forms.TextBox txtCalcIncrease;
		private System.Windows.Forms.TextBox txtCalcMultiplier;
		private System.Windows.Forms.Label lblIncrease;
		private System.Windows.Forms.Label lblMultiplier;
		private ZendeLiaTextBox atbFacLocPar;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// UpdateData saves this object's FacName, LocName and ParName, not the text shown in
		/// atbFacLocPar.
		/// </summary>
		private FLP _flp = new FLP();

		public frmRow4()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// These handlers must be attached after InitializeComponent, because the control
			// fields are null until it runs.
			atbFacLocPar.TextChanged += new EventHandler(OnUpdate);
			txtName.TextChanged += new EventHandler(OnUpdate);
			rbAdds.CheckedChanged += new EventHandler(OnUpdate);
			rbSubtracts.CheckedChanged += new EventHandler(OnUpdate);
			chkbxCalcLoading.CheckedChanged += new EventHandler(OnUpdate);
			chkbxCalcIncrease.CheckedChanged += new EventHandler(OnUpdate);
			chkbxCalcMultiplier.CheckedChanged += new EventHandler(OnUpdate);
		}

		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			int iTmp;
			if (ReportSource != null)
			{
				// Setting Text and Checked below raises the attached events, and this flag keeps
				// OnUpdate from counting them as edits.
				IsLoadingData = true;

				// Form specific
				XmlNode rowNode = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section4");
				if (rowNode != null)
				{
					_flp = new FLP(rowNode.SelectNodeTextOrReportError("FacName"), rowNode.SelectNodeTextOrReportError("LocName"), rowNode.SelectNodeTextOrReportError("ParName"));
					atbFacLocPar.Text = _flp.ToString();

					txtName.Text = rowNode.SelectNodeTextOrReportError("Header");

					var adds = rowNode.SelectNodeTextOrReportError("Adds");
					// TryParse sets intAdds to 0 on failure, so this initial 1 never survives. A
					// missing or non-numeric "Adds" gives 0 and selects Subtracts, while "1"
					// selects Adds.
					int intAdds = 1;
					int.TryParse(adds, out intAdds);
					rbAdds.Checked = (intAdds == 1);
					rbSubtracts.Checked = !(intAdds == 1);

					// iTmp becomes 0 when parsing fails, so only text that parses to 1 checks the
					// box. For example, "2" or an empty value leaves it unchecked.
					int.TryParse(rowNode.SelectNodeTextOrReportError("CalcLoading"), out iTmp);
					chkbxCalcLoading.Checked = (iTmp == 1);

					int.TryParse(rowNode.SelectNodeTextOrReportError("CalcIncrease"), out iTmp);
					chkbxCalcIncrease.Checked = (iTmp == 1);

					int.TryParse(rowNode.SelectNodeTextOrReportError("CalcMultiplier"), out iTmp);
					chkbxCalcMultiplier.Checked = (iTmp == 1);

					// General properties needed for CalcLoading, CalcMultiplier and CalcIncrease
					rowNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
					// GeneralProperties is read only when Section4 exists. It fills read-only
					// display boxes that UpdateData never writes back.
					if (rowNode != null)
					{
						// "0" shows kg/day and "1" shows g/day. Any other value, including an
						// empty one, falls to lbs/day.
						switch (rowNode.SelectNodeTextOrReportError("LoadingUnits"))
						{
							case "0":
								txtCalcLoading.Text = "kg/day";
								break;
							case "1":
								txtCalcLoading.Text = "g/day";
								break;
							default:
								txtCalcLoading.Text = "lbs/day";
								break;
						}

						// "1" and "2" pick the named methods, and anything else shows "First and
						// last value".
						switch (rowNode.SelectNodeTextOrReportError("CalcIncreasesUsing"))
						{
							case "1":
								txtCalcIncrease.Text = "First and last week";
								break;
							case "2":
								txtCalcIncrease.Text = "Month averages";
								break;
							default:
								txtCalcIncrease.Text = "First and last value";
								break;
						}
						txtCalcMultiplier.Text = rowNode.SelectNodeTextOrReportError("Multiplier");
					}
				}
				// End Form Specific
				IsLoadingData = false;

			}
		}

		/// <summary>
		/// Changes ReportSource in place and returns that same instance. A node that is absent is
		/// skipped, not created. Flags are written as "1" or "0", which LoadData reads back as
		/// checked or unchecked.
		/// </summary>
		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				// Specific to Form
				XmlNode rowNode = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section4");
				if (rowNode != null)
				{
					// Update Specific nodes
					XmlNode node = rowNode.SelectSingleNode("Header");
					if(node != null)
					{
						node.InnerText = txtName.Text;
					}
					node = rowNode.SelectSingleNode("FacName");
					if(node != null)
					{
						node.InnerText = _flp.FacName;
					}
					node = rowNode.SelectSingleNode("LocName");
					if(node != null)
					{
						node.InnerText = _flp.LocName;
					}
					node = rowNode.SelectSingleNode("ParName");
					if(node != null)
					{
						node.InnerText = _flp.ParName;
					}
					node = rowNode.SelectSingleNode("Adds");
					if(node != null)
					{
						node.InnerText = (rbAdds.Checked ? "1" : "0");
					}
					node = rowNode.SelectSingleNode("CalcLoading");
					if(node != null)
					{
						node.InnerText = (chkbxCalcLoading.Checked ? "1" : "0");
					}
					node = rowNode.SelectSingleNode("CalcIncrease");
					if(node != null)
					{
						node.InnerText = (chkbxCalcIncrease.Checked ? "1" : "0");
					}
					node = rowNode.SelectSingleNode("CalcMultiplier");
					if(node != null)
					{
						node.InnerText = (chkbxCalcMultiplier.Checked ? "1" : "0");
					}
				}
			}
			return ReportSource;
		}

		/// <summary>
		/// Both radio buttons end up unchecked, and the display boxes are emptied. IsLoadingData is
		/// not changed here, so whether these changes mark the dialog dirty depends on its current
		/// value.
		/// </summary>
		public override void Clear()
		{
			_flp = new FLP();
			atbFacLocPar.Text = null;
			txtName.Text = null;
			rbAdds.Checked = false;
			rbSubtracts.Checked = false;
			chkbxCalcLoading.Checked = false;
			chkbxCalcIncrease.Checked = false;
			chkbxCalcMultiplier.Checked = false;
			txtCalcLoading.Text = null;
			txtCalcIncrease.Text = null;
			txtCalcMultiplier.Text = null;
		}

		/// <summary>
		/// GetFLP receives the current selection. A null result keeps the previous _flp, while any
		/// other result replaces it. Setting the text then raises TextChanged, which goes through
		/// OnUpdate.
		/// </summary>
		private void atbFacLocPar_OnButtonClick(object sender, EventArgs e)
		{
			FLP flp = GetFLP(_flp);
			if (flp != null)
			{
				_flp = flp;
				atbFacLocPar.Text = _flp.ToString();
			}
		}

		/// <summary>
		/// Shared by every editable control, so any user change sets IsDirty unless a load is in
		/// progress.
		/// </summary>
		private void OnUpdate(object sender, EventArgs e)
		{
			if (!IsLoadingData)
			{
				IsDirty = true;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the managed path releases the designer container, and the base form then
			// finishes disposal.
			if( disposing )
			{
				if(components != null)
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
			this.lblRowText = new System.Windows.Forms.Label();
			this.lblName = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblFacLocPar = new System.Windows.Forms.Label();
			this.rbAdds = new System.Windows.Forms.RadioButton();
			this.rbSubtracts = new System.Windows.Forms.RadioButton();
			this.chkbxCalcLoading = new System.Windows.Forms.CheckBox();
			this.txtCalcLoading = new System.Windows.Forms.TextBox();
			this.lblLoading = new System.Windows.Forms.Label();
			this.chkbxCalcIncrease = new System.Windows.Forms.CheckBox();
			this.chkbxCalcMultiplier = new System.Windows.Forms.CheckBox();
			this.txtCalcIncrease = new System.Windows.Forms.TextBox();
			this.txtCalcMultiplier = new System.Windows.Forms.TextBox();
			this.lblIncrease = new System.Windows.Forms.Label();
			this.lblMultiplier = new System.Windows.Forms.Label();
			this.atbFacLocPar = new ZendeLia.ZendeLiaTextBox();
			this.SuspendLayout();
			// 
			// lblRowText
			// 
			this.lblRowText.AutoSize = true;
			this.lblRowText.Location = new System.Drawing.Point(12, 9);
			this.lblRowText.Name = "lblRowText";
			this.lblRowText.Size = new System.Drawing.Size(76, 13);
			this.lblRowText.TabIndex = 0;
			this.lblRowText.Text = "Influent Row 4";
			// 
			// lblName
			// 
			this.lblName.AutoSize = true;
			this.lblName.Location = new System.Drawing.Point(12, 50);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(38, 13);
			this.lblName.TabIndex = 1;
			this.lblName.Text = "Name:";
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(27, 66);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(200, 20);
			this.txtName.TabIndex = 2;
			// 
			// lblFacLocPar
			// 
			this.lblFacLocPar.AutoSize = true;
			this.lblFacLocPar.Location = new System.Drawing.Point(12, 99);
			this.lblFacLocPar.Name = "lblFacLocPar";
			this.lblFacLocPar.Size = new System.Drawing.Size(137, 13);
			this.lblFacLocPar.TabIndex = 3;
			this.lblFacLocPar.Text = "Facility:Location:Parameter:";
			// 
			// rbAdds
			// 
			this.rbAdds.AutoSize = true;
			this.rbAdds.Location = new System.Drawing.Point(27, 155);
			this.rbAdds.Name = "rbAdds";
			this.rbAdds.Size = new System.Drawing.Size(70, 17);
			this.rbAdds.TabIndex = 5;
			this.rbAdds.TabStop = true;
			this.rbAdds.Text = "Adds ( + )";
			this.rbAdds.UseVisualStyleBackColor = true;
			// 
			// rbSubtracts
			// 
			this.rbSubtracts.AutoSize = true;
			this.rbSubtracts.Location = new System.Drawing.Point(27, 173);
			this.rbSubtracts.Name = "rbSubtracts";
			this.rbSubtracts.Size = new System.Drawing.Size(88, 17);
			this.rbSubtracts.TabIndex = 6;
			this.rbSubtracts.TabStop = true;
			this.rbSubtracts.Text = "Subtracts ( - )";
			this.rbSubtracts.UseVisualStyleBackColor = true;
			// 
			// chkbxCalcLoading
			// 
			this.chkbxCalcLoading.AutoSize = true;
			this.chkbxCalcLoading.Location = new System.Drawing.Point(27, 204);
			this.chkbxCalcLoading.Name = "chkbxCalcLoading";
			this.chkbxCalcLoading.Size = new System.Drawing.Size(114, 17);
			this.chkbxCalcLoading.TabIndex = 7;
			this.chkbxCalcLoading.Text = "Calculate Loading:";
			this.chkbxCalcLoading.UseVisualStyleBackColor = true;
			// 
			// txtCalcLoading
			// 
			this.txtCalcLoading.Location = new System.Drawing.Point(180, 202);
			this.txtCalcLoading.Name = "txtCalcLoading";
			this.txtCalcLoading.ReadOnly = true;
			this.txtCalcLoading.Size = new System.Drawing.Size(120, 20);
			this.txtCalcLoading.TabIndex = 8;
			// 
			// lblLoading
			// 
			this.lblLoading.AutoSize = true;
			this.lblLoading.Location = new System.Drawing.Point(306, 205);
			this.lblLoading.Name = "lblLoading";
			this.lblLoading.Size = new System.Drawing.Size(25, 13);
			this.lblLoading.TabIndex = 9;
			this.lblLoading.Text = "( L )";
			// 
			// chkbxCalcIncrease
			// 
			this.chkbxCalcIncrease.AutoSize = true;
			this.chkbxCalcIncrease.Location = new System.Drawing.Point(27, 224);
			this.chkbxCalcIncrease.Name = "chkbxCalcIncrease";
			this.chkbxCalcIncrease.Size = new System.Drawing.Size(147, 17);
			this.chkbxCalcIncrease.TabIndex = 10;
			this.chkbxCalcIncrease.Text = "Calculate Increase Using:";
			this.chkbxCalcIncrease.UseVisualStyleBackColor = true;
			// 
			// chkbxCalcMultiplier
			// 
			this.chkbxCalcMultiplier.AutoSize = true;
			this.chkbxCalcMultiplier.Location = new System.Drawing.Point(27, 244);
			this.chkbxCalcMultiplier.Name = "chkbxCalcMultiplier";
			this.chkbxCalcMultiplier.Size = new System.Drawing.Size(147, 17);
			this.chkbxCalcMultiplier.TabIndex = 11;
			this.chkbxCalcMultiplier.Text = "Calculate Using Multiplier:";
			this.chkbxCalcMultiplier.UseVisualStyleBackColor = true;
			// 
			// txtCalcIncrease
			// 
			this.txtCalcIncrease.Location = new System.Drawing.Point(180, 224);
			this.txtCalcIncrease.Name = "txtCalcIncrease";
			this.txtCalcIncrease.ReadOnly = true;
			this.txtCalcIncrease.Size = new System.Drawing.Size(120, 20);
			this.txtCalcIncrease.TabIndex = 12;
			// 
			// txtCalcMultiplier
			// 
			this.txtCalcMultiplier.Location = new System.Drawing.Point(180, 246);
			this.txtCalcMultiplier.Name = "txtCalcMultiplier";
			this.txtCalcMultiplier.ReadOnly = true;
			this.txtCalcMultiplier.Size = new System.Drawing.Size(120, 20);
			this.txtCalcMultiplier.TabIndex = 13;
			// 
			// lblIncrease
			// 
			this.lblIncrease.AutoSize = true;
			this.lblIncrease.Location = new System.Drawing.Point(306, 225);
			this.lblIncrease.Name = "lblIncrease";
			this.lblIncrease.Size = new System.Drawing.Size(22, 13);
			this.lblIncrease.TabIndex = 14;
			this.lblIncrease.Text = "( I )";
			// 
			// lblMultiplier
			// 
			this.lblMultiplier.AutoSize = true;
			this.lblMultiplier.Location = new System.Drawing.Point(306, 245);
			this.lblMultiplier.Name = "lblMultiplier";
			this.lblMultiplier.Size = new System.Drawing.Size(28, 13);
			this.lblMultiplier.TabIndex = 15;
			this.lblMultiplier.Text = "( M )";
			// 
			// atbFacLocPar
			// 
			this.atbFacLocPar.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
			this.atbFacLocPar.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.atbFacLocPar.Location = new System.Drawing.Point(27, 115);
			this.atbFacLocPar.Name = "atbFacLocPar";
			this.atbFacLocPar.ReadOnly = true;
			this.atbFacLocPar.Size = new System.Drawing.Size(333, 20);
			this.atbFacLocPar.TabIndex = 16;
			this.atbFacLocPar.OnButtonClick += new System.EventHandler(this.atbFacLocPar_OnButtonClick);
			// 
			// frmRow4
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 535);
			this.ControlBox = false;
			this.Controls.Add(this.atbFacLocPar);
			this.Controls.Add(this.lblMultiplier);
			this.Controls.Add(this.lblIncrease);
			this.Controls.Add(this.txtCalcMultiplier);
			this.Controls.Add(this.txtCalcIncrease);
			this.Controls.Add(this.chkbxCalcMultiplier);
			this.Controls.Add(this.chkbxCalcIncrease);
			this.Controls.Add(this.lblLoading);
			this.Controls.Add(this.txtCalcLoading);
			this.Controls.Add(this.chkbxCalcLoading);
			this.Controls.Add(this.rbSubtracts);
			this.Controls.Add(this.rbAdds);
			this.Controls.Add(this.lblFacLocPar);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.lblRowText);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmRow4";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmRow";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
