/*
 * Edits three fuel rows, D, E and F, each made of a label, a units string and a
 * facility/location/parameter triple, and maps them to the nodes Fuel4, Fuel5 and Fuel6 under
 * CyvaRix/Data. LoadData copies the XML into the controls and the three FLP fields, and user edits
 * then change those controls and fields. UpdateData writes them back into the same document. Every
 * text change goes through OnUpdate, which sets IsDirty unless base.IsLoadingData is true, so
 * loads do not count as user edits.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
	public class frmFuelDEF : baseReportDialog
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblColumn;
		private System.Windows.Forms.Button btnReset;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.TextBox txtUnitsF;
		private System.Windows.Forms.Label lblUnitsF;
		private System.Windows.Forms.TextBox txtLabelF;
		private System.Windows.Forms.Label lblLabelF;
		private System.Windows.Forms.Label lblLocationParameterF;
		private ZendeLia.ZendeLiaTextBox atbLocationParameterF;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.TextBox txtUnitsE;
		private System.Windows.Forms.Label lblUnitsE;
		private System.Windows.Forms.TextBox txtLabelE;
		private System.Windows.Forms.Label lblLabelE;
		private System.Windows.Forms.Label lblLocationParameterE;
		private ZendeLia.ZendeLiaTextBox atbLocationParameterE;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox txtUnitsD;
		private System.Windows.Forms.Label lblUnitsD;
		private System.Windows.Forms.TextBox txtLabelD;
		private System.Windows.Forms.Label lblLabelD;
		private System.Windows.Forms.Label lblLocationParameterD;
		private ZendeLia.ZendeLiaTextBox atbLocationParameterD;
		/// <summary>
		/// Each FLP field is the real value of its row's location triple. The read-only box beside
		/// it only shows ToString() of the field, and UpdateData reads the field, not the box text.
		/// </summary>
		private ZendeLia.FLP _flpD = new ZendeLia.FLP();
		private ZendeLia.FLP _flpE = new ZendeLia.FLP();
		private ZendeLia.FLP _flpF = new ZendeLia.FLP();

		public frmFuelDEF()
		{
			InitializeComponent();
			// All nine editable or displayed boxes share OnUpdate, so any text change, typed or
			// set in code, reaches the dirty-flag check.
			this.txtLabelD.TextChanged += new System.EventHandler(this.OnUpdate);
			this.txtUnitsD.TextChanged += new System.EventHandler(this.OnUpdate);
			this.atbLocationParameterD.TextChanged += new System.EventHandler(this.OnUpdate);
			this.txtLabelE.TextChanged += new System.EventHandler(this.OnUpdate);
			this.txtUnitsE.TextChanged += new System.EventHandler(this.OnUpdate);
			this.atbLocationParameterE.TextChanged += new System.EventHandler(this.OnUpdate);
			this.txtLabelF.TextChanged += new System.EventHandler(this.OnUpdate);
			this.txtUnitsF.TextChanged += new System.EventHandler(this.OnUpdate);
			this.atbLocationParameterF.TextChanged += new System.EventHandler(this.OnUpdate);
		}

		/// <summary>
		/// Fills the three rows from Fuel4, Fuel5 and Fuel6 under CyvaRix/Data. A missing row node
		/// leaves that row's current values untouched, so a row is not reset by loading a document
		/// that lacks it.
		/// </summary>
		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			// Sets the header text again on every load, with the same text InitializeComponent
			// already gave it.
			this.lblColumn.Text = "Amount of Fuel Consumed: D,E,F";
			if (ReportSource != null)
			{
				// Setting the boxes' Text below raises TextChanged. With this flag set, OnUpdate
				// leaves IsDirty alone, so the dialog is not marked as edited just by loading it.
				base.IsLoadingData = true;

				XmlNode xNode = null;
				xNode = ReportSource.SelectSingleNode("CyvaRix/Data/Fuel4");
				if (xNode != null)
				{
					this._flpD = new ZendeLia.FLP(XmlNodeEx.SelectNodeTextOrReportError(xNode, "FacName"), XmlNodeEx.SelectNodeTextOrReportError(xNode, "LocName"), XmlNodeEx.SelectNodeTextOrReportError(xNode, "ParName"));
					this.atbLocationParameterD.Text = this._flpD.ToString();
					this.txtLabelD.Text = XmlNodeEx.SelectNodeTextOrReportError(xNode, "Label");
					this.txtUnitsD.Text = XmlNodeEx.SelectNodeTextOrReportError(xNode, "Units");
				}
				xNode = ReportSource.SelectSingleNode("CyvaRix/Data/Fuel5");
				if (xNode != null)
				{
					this._flpE = new ZendeLia.FLP(XmlNodeEx.SelectNodeTextOrReportError(xNode, "FacName"), XmlNodeEx.SelectNodeTextOrReportError(xNode, "LocName"), XmlNodeEx.SelectNodeTextOrReportError(xNode, "ParName"));
					this.atbLocationParameterE.Text = this._flpE.ToString();
					this.txtLabelE.Text = XmlNodeEx.SelectNodeTextOrReportError(xNode, "Label");
					this.txtUnitsE.Text = XmlNodeEx.SelectNodeTextOrReportError(xNode, "Units");
				}
				xNode = ReportSource.SelectSingleNode("CyvaRix/Data/Fuel6");
				if (xNode != null)
				{
					this._flpF = new ZendeLia.FLP(XmlNodeEx.SelectNodeTextOrReportError(xNode, "FacName"), XmlNodeEx.SelectNodeTextOrReportError(xNode, "LocName"), XmlNodeEx.SelectNodeTextOrReportError(xNode, "ParName"));
					this.atbLocationParameterF.Text = this._flpF.ToString();
					this.txtLabelF.Text = XmlNodeEx.SelectNodeTextOrReportError(xNode, "Label");
					this.txtUnitsF.Text = XmlNodeEx.SelectNodeTextOrReportError(xNode, "Units");
				}
				
				base.IsLoadingData = false;
			}
		}
		/// <summary>
		/// Updates only nodes that already exist and never creates any, so a row or child missing
		/// from ReportSource is left out without an error. It returns the same ReportSource object
		/// it was given, now changed, or null when passed null.
		/// </summary>
		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				XmlNode xNode, thisNode;
				xNode = ReportSource.SelectSingleNode("CyvaRix/Data/Fuel4");
				if (xNode != null)
				{
					XmlNode nodeFacName = xNode.SelectSingleNode("FacName");
					XmlNode nodeLocName = xNode.SelectSingleNode("LocName");
					XmlNode nodeParName = xNode.SelectSingleNode("ParName");
					// The three names of the triple are written together or not at all. If any one
					// of FacName, LocName or ParName is missing, the stored triple stays
					// unchanged, while Label and Units are still updated on their own.
					if (nodeFacName != null && nodeLocName != null && nodeParName != null)
					{
						nodeFacName.InnerText = this._flpD.FacName;
						nodeLocName.InnerText = this._flpD.LocName;
						nodeParName.InnerText = this._flpD.ParName;
					}
					thisNode = xNode.SelectSingleNode("Label");
					if (thisNode != null)
					{
						thisNode.InnerText = this.txtLabelD.Text;
					}
					thisNode = xNode.SelectSingleNode("Units");
					if (thisNode != null)
					{
						thisNode.InnerText = this.txtUnitsD.Text;
					}
				}
				xNode = ReportSource.SelectSingleNode("CyvaRix/Data/Fuel5");
				if (xNode != null)
				{
					XmlNode nodeFacName = xNode.SelectSingleNode("FacName");
					XmlNode nodeLocName = xNode.SelectSingleNode("LocName");
					XmlNode nodeParName = xNode.SelectSingleNode("ParName");
					if (nodeFacName != null && nodeLocName != null && nodeParName != null)
					{
						nodeFacName.InnerText = this._flpE.FacName;
						nodeLocName.InnerText = this._flpE.LocName;
						nodeParName.InnerText = this._flpE.ParName;
					}
					thisNode = xNode.SelectSingleNode("Label");
					if (thisNode != null)
					{
						thisNode.InnerText = this.txtLabelE.Text;
					}
					thisNode = xNode.SelectSingleNode("Units");
					if (thisNode != null)
					{
						thisNode.InnerText = this.txtUnitsE.Text;
					}
				}
				xNode = ReportSource.SelectSingleNode("CyvaRix/Data/Fuel6");
				if (xNode != null)
				{
					XmlNode nodeFacName = xNode.SelectSingleNode("FacName");
					XmlNode nodeLocName = xNode.SelectSingleNode("LocName");
					XmlNode nodeParName = xNode.SelectSingleNode("ParName");
					if (nodeFacName != null && nodeLocName != null && nodeParName != null)
					{
						nodeFacName.InnerText = this._flpF.FacName;
						nodeLocName.InnerText = this._flpF.LocName;
						nodeParName.InnerText = this._flpF.ParName;
					}
					thisNode = xNode.SelectSingleNode("Label");
					if (thisNode != null)
					{
						thisNode.InnerText = this.txtLabelF.Text;
					}
					thisNode = xNode.SelectSingleNode("Units");
					if (thisNode != null)
					{
						thisNode.InnerText = this.txtUnitsF.Text;
					}
				}
			}
			return ReportSource;
		}

		/// <summary>
		/// Clears only the controls and FLP fields, never the XML. The cleared values reach the
		/// document only if UpdateData is called afterwards.
		/// </summary>
		public override void Clear()
		{
			this._flpD = new ZendeLia.FLP();
			this._flpE = new ZendeLia.FLP();
			this._flpF = new ZendeLia.FLP();

			// Setting Text here can raise TextChanged. Outside a load this goes through OnUpdate
			// and marks the dialog dirty, so a Reset counts as an edit.
			this.txtLabelD.Text = null;
			this.txtUnitsD.Text = null;
			this.atbLocationParameterD.Text = null;
			this.txtLabelE.Text = null;
			this.txtUnitsE.Text = null;
			this.atbLocationParameterE.Text = null;
			this.txtLabelF.Text = null;
			this.txtUnitsF.Text = null;
			this.atbLocationParameterF.Text = null;
			
		}

		/// <summary>
		/// The location box is read-only, so this button handler is the only way a user changes the
		/// D triple. GetFLP gets the current value. On null, taken as cancel, both the field and
		/// the box are left unchanged.
		/// </summary>
		private void atbLocationParameterD_OnButtonClick(object sender, EventArgs e)
		{
			ZendeLia.FLP flp = GetFLP(this._flpD);
			// Casting to Object makes this a reference null test, so any == operator defined on
			// FLP is not used.
			if((Object)flp != null)
			{
				// Stores a new FLP built from the one returned instead of keeping the returned
				// object itself.
				this._flpD = new ZendeLia.FLP(flp);
				this.atbLocationParameterD.Text = this._flpD.ToString();
			}
		}
		private void atbLocationParameterE_OnButtonClick(object sender, EventArgs e)
		{
			ZendeLia.FLP flp = GetFLP(this._flpE);
			if((Object)flp != null)
			{
				this._flpE = new ZendeLia.FLP(flp);
				this.atbLocationParameterE.Text = this._flpE.ToString();
			}
		}
		private void atbLocationParameterF_OnButtonClick(object sender, EventArgs e)
		{
			ZendeLia.FLP flp = GetFLP(this._flpF);
			if((Object)flp != null)
			{
				this._flpF = new ZendeLia.FLP(flp);
				this.atbLocationParameterF.Text = this._flpF.ToString();
			}
		}

		private void btnReset_Click(object sender, System.EventArgs e)
		{
			Clear();
		}
		/// <summary>
		/// Sets IsDirty only, and never clears it. Clearing the flag is left to code outside this
		/// form.
		/// </summary>
		private void OnUpdate(object sender, EventArgs e)
		{
			if(!IsLoadingData)IsDirty = true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Stacks the rows vertically in group boxes D, E and F at y 86, 225 and 364, with the same
		/// inner layout in each. The form has no border and no control box. btnReset is left out of
		/// tab order, and each location box is in Modal mode and read-only.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblColumn = new System.Windows.Forms.Label();
			this.btnReset = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.txtUnitsF = new System.Windows.Forms.TextBox();
			this.lblUnitsF = new System.Windows.Forms.Label();
			this.txtLabelF = new System.Windows.Forms.TextBox();
			this.lblLabelF = new System.Windows.Forms.Label();
			this.lblLocationParameterF = new System.Windows.Forms.Label();
			this.atbLocationParameterF = new ZendeLia.ZendeLiaTextBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.txtUnitsE = new System.Windows.Forms.TextBox();
			this.lblUnitsE = new System.Windows.Forms.Label();
			this.txtLabelE = new System.Windows.Forms.TextBox();
			this.lblLabelE = new System.Windows.Forms.Label();
			this.lblLocationParameterE = new System.Windows.Forms.Label();
			this.atbLocationParameterE = new ZendeLia.ZendeLiaTextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtUnitsD = new System.Windows.Forms.TextBox();
			this.lblUnitsD = new System.Windows.Forms.Label();
			this.txtLabelD = new System.Windows.Forms.TextBox();
			this.lblLabelD = new System.Windows.Forms.Label();
			this.lblLocationParameterD = new System.Windows.Forms.Label();
			this.atbLocationParameterD = new ZendeLia.ZendeLiaTextBox();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblColumn
			// 
			this.lblColumn.AutoSize = true;
			this.lblColumn.Location = new System.Drawing.Point(12, 9);
			this.lblColumn.Name = "lblColumn";
			this.lblColumn.Size = new System.Drawing.Size(164, 13);
			this.lblColumn.TabIndex = 0;
			this.lblColumn.Text = "Amount of Fuel Consumed: D,E,F";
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
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.txtUnitsF);
			this.groupBox3.Controls.Add(this.lblUnitsF);
			this.groupBox3.Controls.Add(this.txtLabelF);
			this.groupBox3.Controls.Add(this.lblLabelF);
			this.groupBox3.Controls.Add(this.lblLocationParameterF);
			this.groupBox3.Controls.Add(this.atbLocationParameterF);
			this.groupBox3.Location = new System.Drawing.Point(12, 364);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(348, 113);
			this.groupBox3.TabIndex = 108;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "F.";
			// 
			// txtUnitsF
			// 
			this.txtUnitsF.Location = new System.Drawing.Point(237, 37);
			this.txtUnitsF.Name = "txtUnitsF";
			this.txtUnitsF.Size = new System.Drawing.Size(105, 20);
			this.txtUnitsF.TabIndex = 3;
			// 
			// lblUnitsF
			// 
			this.lblUnitsF.AutoSize = true;
			this.lblUnitsF.Location = new System.Drawing.Point(234, 21);
			this.lblUnitsF.Name = "lblUnitsF";
			this.lblUnitsF.Size = new System.Drawing.Size(34, 13);
			this.lblUnitsF.TabIndex = 2;
			this.lblUnitsF.Text = "Units:";
			// 
			// txtLabelF
			// 
			this.txtLabelF.Location = new System.Drawing.Point(9, 37);
			this.txtLabelF.Name = "txtLabelF";
			this.txtLabelF.Size = new System.Drawing.Size(220, 20);
			this.txtLabelF.TabIndex = 1;
			// 
			// lblLabelF
			// 
			this.lblLabelF.AutoSize = true;
			this.lblLabelF.Location = new System.Drawing.Point(6, 21);
			this.lblLabelF.Name = "lblLabelF";
			this.lblLabelF.Size = new System.Drawing.Size(36, 13);
			this.lblLabelF.TabIndex = 0;
			this.lblLabelF.Text = "Label:";
			// 
			// lblLocationParameterF
			// 
			this.lblLocationParameterF.AutoSize = true;
			this.lblLocationParameterF.Location = new System.Drawing.Point(6, 65);
			this.lblLocationParameterF.Name = "lblLocationParameterF";
			this.lblLocationParameterF.Size = new System.Drawing.Size(137, 13);
			this.lblLocationParameterF.TabIndex = 4;
			this.lblLocationParameterF.Text = "Facility:Location Parameter:";
			// 
			// atbLocationParameterF
			// 
			this.atbLocationParameterF.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
			this.atbLocationParameterF.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.atbLocationParameterF.Location = new System.Drawing.Point(9, 81);
			this.atbLocationParameterF.Name = "atbLocationParameterF";
			this.atbLocationParameterF.ReadOnly = true;
			this.atbLocationParameterF.Size = new System.Drawing.Size(333, 20);
			this.atbLocationParameterF.TabIndex = 5;
			this.atbLocationParameterF.OnButtonClick += new System.EventHandler(this.atbLocationParameterF_OnButtonClick);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.txtUnitsE);
			this.groupBox2.Controls.Add(this.lblUnitsE);
			this.groupBox2.Controls.Add(this.txtLabelE);
			this.groupBox2.Controls.Add(this.lblLabelE);
			this.groupBox2.Controls.Add(this.lblLocationParameterE);
			this.groupBox2.Controls.Add(this.atbLocationParameterE);
			this.groupBox2.Location = new System.Drawing.Point(12, 225);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(348, 113);
			this.groupBox2.TabIndex = 107;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "E.";
			// 
			// txtUnitsE
			// 
			this.txtUnitsE.Location = new System.Drawing.Point(237, 37);
			this.txtUnitsE.Name = "txtUnitsE";
			this.txtUnitsE.Size = new System.Drawing.Size(105, 20);
			this.txtUnitsE.TabIndex = 3;
			// 
			// lblUnitsE
			// 
			this.lblUnitsE.AutoSize = true;
			this.lblUnitsE.Location = new System.Drawing.Point(234, 21);
			this.lblUnitsE.Name = "lblUnitsE";
			this.lblUnitsE.Size = new System.Drawing.Size(34, 13);
			this.lblUnitsE.TabIndex = 2;
			this.lblUnitsE.Text = "Units:";
			// 
			// txtLabelE
			// 
			this.txtLabelE.Location = new System.Drawing.Point(9, 37);
			this.txtLabelE.Name = "txtLabelE";
			this.txtLabelE.Size = new System.Drawing.Size(220, 20);
			this.txtLabelE.TabIndex = 1;
			// 
			// lblLabelE
			// 
			this.lblLabelE.AutoSize = true;
			this.lblLabelE.Location = new System.Drawing.Point(6, 21);
			this.lblLabelE.Name = "lblLabelE";
			this.lblLabelE.Size = new System.Drawing.Size(36, 13);
			this.lblLabelE.TabIndex = 0;
			this.lblLabelE.Text = "Label:";
			// 
			// lblLocationParameterE
			// 
			this.lblLocationParameterE.AutoSize = true;
			this.lblLocationParameterE.Location = new System.Drawing.Point(6, 65);
			this.lblLocationParameterE.Name = "lblLocationParameterE";
			this.lblLocationParameterE.Size = new System.Drawing.Size(137, 13);
			this.lblLocationParameterE.TabIndex = 4;
			this.lblLocationParameterE.Text = "Facility:Location Parameter:";
			// 
			// atbLocationParameterE
			// 
			this.atbLocationParameterE.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
			this.atbLocationParameterE.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.atbLocationParameterE.Location = new System.Drawing.Point(9, 81);
			this.atbLocationParameterE.Name = "atbLocationParameterE";
			this.atbLocationParameterE.ReadOnly = true;
			this.atbLocationParameterE.Size = new System.Drawing.Size(333, 20);
			this.atbLocationParameterE.TabIndex = 5;
			this.atbLocationParameterE.OnButtonClick += new System.EventHandler(this.atbLocationParameterE_OnButtonClick);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtUnitsD);
			this.groupBox1.Controls.Add(this.lblUnitsD);
			this.groupBox1.Controls.Add(this.txtLabelD);
			this.groupBox1.Controls.Add(this.lblLabelD);
			this.groupBox1.Controls.Add(this.lblLocationParameterD);
			this.groupBox1.Controls.Add(this.atbLocationParameterD);
			this.groupBox1.Location = new System.Drawing.Point(12, 86);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(348, 113);
			this.groupBox1.TabIndex = 106;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "D.";
			// 
			// txtUnitsD
			// 
			this.txtUnitsD.Location = new System.Drawing.Point(237, 37);
			this.txtUnitsD.Name = "txtUnitsD";
			this.txtUnitsD.Size = new System.Drawing.Size(105, 20);
			this.txtUnitsD.TabIndex = 3;
			// 
			// lblUnitsD
			// 
			this.lblUnitsD.AutoSize = true;
			this.lblUnitsD.Location = new System.Drawing.Point(234, 21);
			this.lblUnitsD.Name = "lblUnitsD";
			this.lblUnitsD.Size = new System.Drawing.Size(34, 13);
			this.lblUnitsD.TabIndex = 2;
			this.lblUnitsD.Text = "Units:";
			// 
			// txtLabelD
			// 
			this.txtLabelD.Location = new System.Drawing.Point(9, 37);
			this.txtLabelD.Name = "txtLabelD";
			this.txtLabelD.Size = new System.Drawing.Size(220, 20);
			this.txtLabelD.TabIndex = 1;
			// 
			// lblLabelD
			// 
			this.lblLabelD.AutoSize = true;
			this.lblLabelD.Location = new System.Drawing.Point(6, 21);
			this.lblLabelD.Name = "lblLabelD";
			this.lblLabelD.Size = new System.Drawing.Size(36, 13);
			this.lblLabelD.TabIndex = 0;
			this.lblLabelD.Text = "Label:";
			// 
			// lblLocationParameterD
			// 
			this.lblLocationParameterD.AutoSize = true;
			this.lblLocationParameterD.Location = new System.Drawing.Point(6, 65);
			this.lblLocationParameterD.Name = "lblLocationParameterD";
			this.lblLocationParameterD.Size = new System.Drawing.Size(137, 13);
			this.lblLocationParameterD.TabIndex = 4;
			this.lblLocationParameterD.Text = "Facility:Location Parameter:";
			// 
			// atbLocationParameterD
			// 
			this.atbLocationParameterD.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
			this.atbLocationParameterD.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.atbLocationParameterD.Location = new System.Drawing.Point(9, 81);
			this.atbLocationParameterD.Name = "atbLocationParameterD";
			this.atbLocationParameterD.ReadOnly = true;
			this.atbLocationParameterD.Size = new System.Drawing.Size(333, 20);
			this.atbLocationParameterD.TabIndex = 5;
			this.atbLocationParameterD.OnButtonClick += new System.EventHandler(this.atbLocationParameterD_OnButtonClick);
			// 
			// frmFuelDEF
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 535);
			this.ControlBox = false;
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnReset);
			this.Controls.Add(this.lblColumn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmFuelDEF";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmColumnGeneral1";
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
