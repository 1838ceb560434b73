/*
 * Edits two report entries, G and H, held in an XML report document. LoadData copies the Waste7
 * site text and the Waste8 facility, location, parameter, label and units into the controls, and
 * UpdateData writes the control values back into those same nodes. The H facility:location
 * parameter is kept in _flpH, and its read-only box only displays it. Text changes mark the form
 * dirty unless a load is in progress.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;
namespace CyvaRix
{
	/// <summary>
	/// Summary description for frmWasteGH.
	/// </summary>
	public class frmWasteGH : baseReportDialog
	{
		private System.ComponentModel.IContainer components;
		private Label lblColumn;
		private Button btnReset;
		private ZendeLiaTextBoxMultiLineLimit txtWasteG;
		private Label lblWasteH;
		private GroupBox groupBox2;
		private TextBox txtUnitsH;
		private Label lblUnitsH;
		private TextBox txtLabelH;
		private Label lblLabelH;
		private Label lblLocationParameterH;
		private ZendeLiaTextBox atbLocationParameterH;
		private GroupBox groupBox1;

		/// <summary>
		/// UpdateData writes FacName, LocName and ParName from this field, not from the text box.
		/// </summary>
		private FLP _flpH = new FLP();

		public frmWasteGH()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			txtWasteG.TextChanged += new EventHandler(OnUpdate);
			txtLabelH.TextChanged += new EventHandler(OnUpdate);
			txtUnitsH.TextChanged += new EventHandler(OnUpdate);
			atbLocationParameterH.TextChanged += new EventHandler(OnUpdate);
		}

		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			lblColumn.Text="Other Solid Wastes: G,H";
			if(ReportSource != null)
			{
				// Setting text below raises TextChanged, and OnUpdate ignores it while this flag
				// is set, so loading does not mark the form dirty.
				IsLoadingData = true;

				txtWasteG.Text = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Waste7/Site");

				XmlNode Node = null;
				Node = ReportSource.SelectSingleNode("CyvaRix/Data/Waste8");
				// If Waste8 is absent, the H controls and _flpH keep their previous values.
				if(Node != null)
				{
					_flpH = new FLP(Node.SelectNodeTextOrReportError("FacName"), Node.SelectNodeTextOrReportError("LocName"), Node.SelectNodeTextOrReportError("ParName"));
					atbLocationParameterH.Text = _flpH.ToString();
					txtLabelH.Text = Node.SelectNodeTextOrReportError("Label");
					txtUnitsH.Text = Node.SelectNodeTextOrReportError("Units");
				}

				IsLoadingData = false;
			}
		}

		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if(ReportSource != null)
			{
				XmlNode Node;

				Node = ReportSource.SelectSingleNode("CyvaRix/Data/Waste7/Site");
				if(Node != null)
				{
					Node.InnerText = txtWasteG.Text;
				}

				Node = ReportSource.SelectSingleNode("CyvaRix/Data/Waste8");
				if(Node != null)
				{
					XmlNode FacName = Node.SelectSingleNode("FacName");
					XmlNode LocName = Node.SelectSingleNode("LocName");
					XmlNode ParName = Node.SelectSingleNode("ParName");
					// The three names are written together or not at all, so a partial set of
					// nodes is left untouched.
					if(FacName != null && LocName != null && ParName != null)
					{
						FacName.InnerText = _flpH.FacName;
						LocName.InnerText = _flpH.LocName;
						ParName.InnerText = _flpH.ParName;
					}
					XmlNode Label = Node.SelectSingleNode("Label");
					if(Label != null)
					{
						Label.InnerText = txtLabelH.Text;
					}
					XmlNode Units = Node.SelectSingleNode("Units");
					if(Units != null)
					{
						Units.InnerText = txtUnitsH.Text;
					}
				}
			}
			return ReportSource;
		}

		public override void Clear()
		{
			// Each text reset below raises TextChanged, so Reset marks the form dirty.
			_flpH = new FLP();
			txtWasteG.Text = null;
			atbLocationParameterH.Text = null;
			txtLabelH.Text = null;
			txtUnitsH.Text = null;
		}

		private void atbLocationParameterH_OnButtonClick(object sender, EventArgs e)
		{
			FLP Temp = GetFLP(_flpH);
			// A null result leaves the current selection unchanged.
			if(Temp != null)
			{
				_flpH = new FLP(Temp);
				atbLocationParameterH.Text = _flpH.ToString();
			}
		}

		private void btnReset_Click(object sender, EventArgs e)
		{
			Clear();
		}

		private void OnUpdate(object sender, EventArgs e)
		{
			// Only changes made outside LoadData count as edits.
			if(IsLoadingData == false)
			{
				IsDirty = true;
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			lblColumn = new Label();
			btnReset = new Button();
			txtWasteG = new ZendeLiaTextBoxMultiLineLimit();
			lblWasteH = new Label();
			groupBox2 = new GroupBox();
			txtUnitsH = new TextBox();
			lblUnitsH = new Label();
			txtLabelH = new TextBox();
			lblLabelH = new Label();
			lblLocationParameterH = new Label();
			atbLocationParameterH = new ZendeLiaTextBox();
			groupBox1 = new GroupBox();
			groupBox2.SuspendLayout();
			groupBox1.SuspendLayout();
			base.SuspendLayout();
			// 
			// lblColumn
			// 
			lblColumn.AutoSize = true;
			lblColumn.Location = new System.Drawing.Point(12, 9);
			lblColumn.Name = "lblColumn";
			lblColumn.Size = new System.Drawing.Size(123, 13);
			lblColumn.TabIndex = 0;
			lblColumn.Text = "Other Solid Wastes: G,H";
			// 
			// btnReset
			// 
			btnReset.Location = new System.Drawing.Point(305, 37);
			btnReset.Name = "btnReset";
			btnReset.Size = new System.Drawing.Size(55, 23);
			btnReset.TabIndex = 99;
			btnReset.TabStop = false;
			btnReset.Text = "Reset";
			btnReset.UseVisualStyleBackColor = true;
			btnReset.Click += new EventHandler(btnReset_Click);
			// 
			// txtWasteG
			// 
			txtWasteG.Location = new System.Drawing.Point(15, 39);
			txtWasteG.MaxLines = 4;
			txtWasteG.Multiline = true;
			txtWasteG.Name = "txtWasteG";
			txtWasteG.Size = new System.Drawing.Size(327, 55);
			txtWasteG.TabIndex = 101;
			// 
			// lblWasteH
			// 
			lblWasteH.AutoSize = true;
			lblWasteH.Location = new System.Drawing.Point(6, 23);
			lblWasteH.Name = "lblWasteH";
			lblWasteH.Size = new System.Drawing.Size(81, 13);
			lblWasteH.TabIndex = 100;
			lblWasteH.Text = "Label and Text:";
			// 
			// groupBox2
			// 
			groupBox2.Controls.Add(txtUnitsH);
			groupBox2.Controls.Add(lblUnitsH);
			groupBox2.Controls.Add(txtLabelH);
			groupBox2.Controls.Add(lblLabelH);
			groupBox2.Controls.Add(lblLocationParameterH);
			groupBox2.Controls.Add(atbLocationParameterH);
			groupBox2.Location = new System.Drawing.Point(12, 225);
			groupBox2.Name = "groupBox2";
			groupBox2.Size = new System.Drawing.Size(348, 113);
			groupBox2.TabIndex = 106;
			groupBox2.TabStop = false;
			groupBox2.Text = "H.";
			// 
			// txtUnitsH
			// 
			txtUnitsH.Location = new System.Drawing.Point(237, 37);
			txtUnitsH.Name = "txtUnitsH";
			txtUnitsH.Size = new System.Drawing.Size(105, 20);
			txtUnitsH.TabIndex = 3;
			// 
			// lblUnitsH
			// 
			lblUnitsH.AutoSize = true;
			lblUnitsH.Location = new System.Drawing.Point(234, 21);
			lblUnitsH.Name = "lblUnitsH";
			lblUnitsH.Size = new System.Drawing.Size(34, 13);
			lblUnitsH.TabIndex = 2;
			lblUnitsH.Text = "Units:";
			// 
			// txtLabelH
			// 
			txtLabelH.Location = new System.Drawing.Point(9, 37);
			txtLabelH.Name = "txtLabelH";
			txtLabelH.Size = new System.Drawing.Size(220, 20);
			txtLabelH.TabIndex = 1;
			// 
			// lblLabelH
			// 
			lblLabelH.AutoSize = true;
			lblLabelH.Location = new System.Drawing.Point(6, 21);
			lblLabelH.Name = "lblLabelH";
			lblLabelH.Size = new System.Drawing.Size(36, 13);
			lblLabelH.TabIndex = 0;
			lblLabelH.Text = "Label:";
			// 
			// lblLocationParameterH
			// 
			lblLocationParameterH.AutoSize = true;
			lblLocationParameterH.Location = new System.Drawing.Point(6, 65);
			lblLocationParameterH.Name = "lblLocationParameterH";
			lblLocationParameterH.Size = new System.Drawing.Size(137, 13);
			lblLocationParameterH.TabIndex = 4;
			lblLocationParameterH.Text = "Facility:Location Parameter:";
			// 
			// atbLocationParameterH
			// 
			atbLocationParameterH.ZendeLia_Mode = ZendeLiaTextBoxMode.Modal;
			atbLocationParameterH.BackColor = System.Drawing.SystemColors.ButtonFace;
			atbLocationParameterH.Location = new System.Drawing.Point(9, 81);
			atbLocationParameterH.Name = "atbLocationParameterH";
			atbLocationParameterH.ReadOnly = true;
			atbLocationParameterH.Size = new System.Drawing.Size(333, 20);
			atbLocationParameterH.TabIndex = 5;
			atbLocationParameterH.OnButtonClick += new EventHandler(atbLocationParameterH_OnButtonClick);
			// 
			// groupBox1
			// 
			groupBox1.Controls.Add(lblWasteH);
			groupBox1.Controls.Add(txtWasteG);
			groupBox1.Location = new System.Drawing.Point(12, 86);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new System.Drawing.Size(348, 113);
			groupBox1.TabIndex = 105;
			groupBox1.TabStop = false;
			groupBox1.Text = "G.";
			// 
			// frmWasteGH
			// 
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(372, 535);
			base.ControlBox = false;
			base.Controls.Add(groupBox2);
			base.Controls.Add(groupBox1);
			base.Controls.Add(btnReset);
			base.Controls.Add(lblColumn);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			base.Name = "frmWasteGH";
			base.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			Text = "frmWasteGH";
			groupBox2.ResumeLayout(false);
			groupBox2.PerformLayout();
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
		#endregion
	}
}
