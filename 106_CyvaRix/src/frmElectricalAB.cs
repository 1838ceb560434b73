/*
 * Edits two sets of report settings, A and B, stored under CyvaRix/Data/Electric1 and Electric2 of
 * a report XML document. Each set holds a facility/location/parameter selection, a label and a
 * units text. LoadData copies the XML into the dialog fields and the two FLP fields, and
 * UpdateData writes them back into the same nodes. Clear or the Reset button empties both sets.
 * Every edit raises OnUpdate, which marks the dialog dirty unless LoadData is filling it in.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using combit.ListLabel20;
using ZendeLia;

namespace CyvaRix
{
	public class frmElectricalAB : ZendeLia.baseReportDialog
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label lblColumn;
		private System.Windows.Forms.Button btnReset;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.TextBox txtUnitsB;
		private System.Windows.Forms.Label lblUnitsB;
		private System.Windows.Forms.TextBox txtLabelB;
		private System.Windows.Forms.Label lblLabelB;
		private System.Windows.Forms.Label lblLocationParameterB;
		private ZendeLia.ZendeLiaTextBox atbLocationParameterB;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox txtUnitsA;
		private System.Windows.Forms.Label lblUnitsA;
		private System.Windows.Forms.TextBox txtLabelA;
		private System.Windows.Forms.Label lblLabelA;
		private System.Windows.Forms.Label lblLocationParameterA;
		private ZendeLia.ZendeLiaTextBox atbLocationParameterA;

		/// <summary>
		/// Holds the A selection that UpdateData writes back. The location box only shows its
		/// ToString form, so this field, not the box text, is the value that gets saved.
		/// </summary>
		private FLP _flpA = new FLP();
		private FLP _flpB = new FLP();

		/// <summary>
		/// The handlers are attached after InitializeComponent so the controls exist. The read-only
		/// location boxes are included because a picker choice changes their text, and that must
		/// count as an edit too.
		/// </summary>
		public frmElectricalAB()
		{
			// Required for Windows Form Designer support.
			InitializeComponent();

			// Hook-up all event handlers.
			this.txtLabelA.TextChanged  += new System.EventHandler(OnUpdate);
			this.txtUnitsA.TextChanged += new System.EventHandler(OnUpdate);
			this.atbLocationParameterA.TextChanged += new System.EventHandler(OnUpdate);
			this.txtLabelB.TextChanged  += new System.EventHandler(OnUpdate);
			this.txtUnitsB.TextChanged += new System.EventHandler(OnUpdate);
			this.atbLocationParameterB.TextChanged += new System.EventHandler(OnUpdate);
		}

		// Load the Report's parameters into the dialog fields.
		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			lblColumn.Text = "Amount of Electrical Power Consumed: A,B";

			if(ReportSource != null)
			{
				// Raised so the TextChanged events fired by the assignments below do not set
				// IsDirty through OnUpdate. It is lowered again only at the end of this block.
				IsLoadingData = true;

				XmlNode xnData = null;

				xnData = ReportSource.SelectSingleNode("CyvaRix/Data/Electric1");

				// A missing Electric1 node leaves the A fields and _flpA as they were rather than
				// clearing them.
				if(xnData != null)
				{
					_flpA = new FLP(
									xnData.SelectNodeTextOrReportError("FacName"),
									xnData.SelectNodeTextOrReportError("LocName"),
									xnData.SelectNodeTextOrReportError("ParName"));
					atbLocationParameterA.Text = _flpA.ToString();

					txtLabelA.Text = xnData.SelectNodeTextOrReportError("Label");
					txtUnitsA.Text = xnData.SelectNodeTextOrReportError("Units"); 
				}

				xnData = ReportSource.SelectSingleNode("CyvaRix/Data/Electric2");

				if(xnData != null)
				{
					_flpB = new FLP(
						xnData.SelectNodeTextOrReportError("FacName"),
						xnData.SelectNodeTextOrReportError("LocName"),
						xnData.SelectNodeTextOrReportError("ParName"));
					atbLocationParameterB.Text = _flpB.ToString();

					txtLabelB.Text = xnData.SelectNodeTextOrReportError("Label");
					txtUnitsB.Text = xnData.SelectNodeTextOrReportError("Units");
				}
				IsLoadingData = false;
			}
		}

		// Update the Report's parameters with the customized dialog field data.
		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if(ReportSource != null)
			{
				XmlNode xnData = ReportSource.SelectSingleNode("CyvaRix/Data/Electric1");
				XmlNode xn;

				if(xnData != null)
				{
					XmlNode xnFacName = xnData.SelectSingleNode("FacName");
					XmlNode xnLocName = xnData.SelectSingleNode("LocName");
					XmlNode xnParName = xnData.SelectSingleNode("ParName");
					// The selection is written only when all three child nodes exist, so the three
					// stay in step. Label and Units below are each written on their own if
					// present, and missing nodes are not created.
					if(xnFacName != null && xnLocName != null && xnParName != null)
					{
						xnFacName.InnerText = _flpA.FacName;
						xnLocName.InnerText = _flpA.LocName;
						xnParName.InnerText = _flpA.ParName;
					}


					xn = xnData.SelectSingleNode("Label");

					if(xn != null)
						xn.InnerText = txtLabelA.Text;

					xn = xnData.SelectSingleNode("Units");

					if(xn != null)
						xn.InnerText = txtUnitsA.Text;
				}


				xnData = ReportSource.SelectSingleNode("CyvaRix/Data/Electric2");
				if(xnData != null)
				{
					XmlNode xnFacName = xnData.SelectSingleNode("FacName");
					XmlNode xnLocName = xnData.SelectSingleNode("LocName");
					XmlNode xnParName = xnData.SelectSingleNode("ParName");
					if(xnFacName != null && xnLocName != null && xnParName != null)
					{
						xnFacName.InnerText = _flpB.FacName;
						xnLocName.InnerText = _flpB.LocName;
						xnParName.InnerText = _flpB.ParName;
					}


					xn = xnData.SelectSingleNode("Label");

					if(xn != null)
						xn.InnerText = txtLabelB.Text;

					xn = xnData.SelectSingleNode("Units");

					if(xn != null)
						xn.InnerText = txtUnitsB.Text;
				}

			}

			// Returns the same document, edited in place, or null if null was passed in.
			return ReportSource;
		}

		/// <summary>
		/// Assigning the text boxes fires TextChanged, so a Clear outside LoadData marks the dialog
		/// dirty through OnUpdate.
		/// </summary>
		public override void Clear()
		{
			_flpA = new FLP();
			_flpB = new FLP();
			txtLabelA.Text = null;
			txtUnitsA.Text = null;
			atbLocationParameterA.Text = null;

			txtLabelB.Text = null;
			txtUnitsB.Text = null;
			atbLocationParameterB.Text = null;

		}

		private void atbLocationParameterA_OnButtonClick(object sender, EventArgs e)
		{
			// The base class GetFLP is given the current selection. A null result leaves _flpA and
			// the box unchanged; otherwise a new FLP built from the returned one is stored and
			// displayed.
			FLP flp = base.GetFLP(_flpA);
			if(flp != null)
			{
				_flpA = new FLP(flp);
				atbLocationParameterA.Text = _flpA.ToString();
			}
		}

		private void atbLocationParameterB_OnButtonClick(object sender, EventArgs e)
		{
			// Same flow as for A, acting on _flpB and its box.
			FLP flp = base.GetFLP(_flpB);
			if(flp != null)
			{
				_flpB = new FLP(flp);
				atbLocationParameterB.Text = _flpB.ToString();
			}
		}

		// Reset the fields.
		private void btnReset_Click(object sender, System.EventArgs e)
		{
			Clear();
		}

		private void OnUpdate(object sender, System.EventArgs e)
		{
			// This file only ever sets IsDirty to true; it never clears it.
			if(!IsLoadingData)
				IsDirty = true;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is false on a finalizer call, and then the managed container is left
			// alone.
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
			this.lblColumn = new System.Windows.Forms.Label();
			this.btnReset = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.txtUnitsB = new System.Windows.Forms.TextBox();
			this.lblUnitsB = new System.Windows.Forms.Label();
			this.txtLabelB = new System.Windows.Forms.TextBox();
			this.lblLabelB = new System.Windows.Forms.Label();
			this.lblLocationParameterB = new System.Windows.Forms.Label();
			this.atbLocationParameterB = new ZendeLia.ZendeLiaTextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtUnitsA = new System.Windows.Forms.TextBox();
			this.lblUnitsA = new System.Windows.Forms.Label();
			this.txtLabelA = new System.Windows.Forms.TextBox();
			this.lblLabelA = new System.Windows.Forms.Label();
			this.lblLocationParameterA = new System.Windows.Forms.Label();
			this.atbLocationParameterA = new ZendeLia.ZendeLiaTextBox();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblColumn
			// 
			this.lblColumn.AutoSize = true;
			this.lblColumn.Location = new System.Drawing.Point(12, 9);
			this.lblColumn.Name = "lblColumn";
			this.lblColumn.Size = new System.Drawing.Size(210, 13);
			this.lblColumn.TabIndex = 0;
			this.lblColumn.Text = "Amount of Electrical Power Consumed: A,B";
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
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.txtUnitsB);
			this.groupBox2.Controls.Add(this.lblUnitsB);
			this.groupBox2.Controls.Add(this.txtLabelB);
			this.groupBox2.Controls.Add(this.lblLabelB);
			this.groupBox2.Controls.Add(this.lblLocationParameterB);
			this.groupBox2.Controls.Add(this.atbLocationParameterB);
			this.groupBox2.Location = new System.Drawing.Point(12, 225);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(348, 113);
			this.groupBox2.TabIndex = 103;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "B.";
			// 
			// txtUnitsB
			// 
			this.txtUnitsB.Location = new System.Drawing.Point(237, 37);
			this.txtUnitsB.Name = "txtUnitsB";
			this.txtUnitsB.Size = new System.Drawing.Size(105, 20);
			this.txtUnitsB.TabIndex = 3;
			// 
			// lblUnitsB
			// 
			this.lblUnitsB.AutoSize = true;
			this.lblUnitsB.Location = new System.Drawing.Point(234, 21);
			this.lblUnitsB.Name = "lblUnitsB";
			this.lblUnitsB.Size = new System.Drawing.Size(34, 13);
			this.lblUnitsB.TabIndex = 2;
			this.lblUnitsB.Text = "Units:";
			// 
			// txtLabelB
			// 
			this.txtLabelB.Location = new System.Drawing.Point(9, 37);
			this.txtLabelB.Name = "txtLabelB";
			this.txtLabelB.Size = new System.Drawing.Size(220, 20);
			this.txtLabelB.TabIndex = 1;
			// 
			// lblLabelB
			// 
			this.lblLabelB.AutoSize = true;
			this.lblLabelB.Location = new System.Drawing.Point(6, 21);
			this.lblLabelB.Name = "lblLabelB";
			this.lblLabelB.Size = new System.Drawing.Size(36, 13);
			this.lblLabelB.TabIndex = 0;
			this.lblLabelB.Text = "Label:";
			// 
			// lblLocationParameterB
			// 
			this.lblLocationParameterB.AutoSize = true;
			this.lblLocationParameterB.Location = new System.Drawing.Point(6, 65);
			this.lblLocationParameterB.Name = "lblLocationParameterB";
			this.lblLocationParameterB.Size = new System.Drawing.Size(137, 13);
			this.lblLocationParameterB.TabIndex = 4;
			this.lblLocationParameterB.Text = "Facility:Location Parameter:";
			// 
			// atbLocationParameterB
			// 
			this.atbLocationParameterB.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
			this.atbLocationParameterB.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.atbLocationParameterB.Location = new System.Drawing.Point(9, 81);
			this.atbLocationParameterB.Name = "atbLocationParameterB";
			this.atbLocationParameterB.ReadOnly = true;
			this.atbLocationParameterB.Size = new System.Drawing.Size(333, 20);
			this.atbLocationParameterB.TabIndex = 5;
			this.atbLocationParameterB.OnButtonClick += new System.EventHandler(this.atbLocationParameterB_OnButtonClick);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtUnitsA);
			this.groupBox1.Controls.Add(this.lblUnitsA);
			this.groupBox1.Controls.Add(this.txtLabelA);
			this.groupBox1.Controls.Add(this.lblLabelA);
			this.groupBox1.Controls.Add(this.lblLocationParameterA);
			this.groupBox1.Controls.Add(this.atbLocationParameterA);
			this.groupBox1.Location = new System.Drawing.Point(12, 86);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(348, 113);
			this.groupBox1.TabIndex = 102;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "A.";
			// 
			// txtUnitsA
			// 
			this.txtUnitsA.Location = new System.Drawing.Point(237, 37);
			this.txtUnitsA.Name = "txtUnitsA";
			this.txtUnitsA.Size = new System.Drawing.Size(105, 20);
			this.txtUnitsA.TabIndex = 3;
			// 
			// lblUnitsA
			// 
			this.lblUnitsA.AutoSize = true;
			this.lblUnitsA.Location = new System.Drawing.Point(234, 21);
			this.lblUnitsA.Name = "lblUnitsA";
			this.lblUnitsA.Size = new System.Drawing.Size(34, 13);
			this.lblUnitsA.TabIndex = 2;
			this.lblUnitsA.Text = "Units:";
			// 
			// txtLabelA
			// 
			this.txtLabelA.Location = new System.Drawing.Point(9, 37);
			this.txtLabelA.Name = "txtLabelA";
			this.txtLabelA.Size = new System.Drawing.Size(220, 20);
			this.txtLabelA.TabIndex = 1;
			// 
			// lblLabelA
			// 
			this.lblLabelA.AutoSize = true;
			this.lblLabelA.Location = new System.Drawing.Point(6, 21);
			this.lblLabelA.Name = "lblLabelA";
			this.lblLabelA.Size = new System.Drawing.Size(36, 13);
			this.lblLabelA.TabIndex = 0;
			this.lblLabelA.Text = "Label:";
			// 
			// lblLocationParameterA
			// 
			this.lblLocationParameterA.AutoSize = true;
			this.lblLocationParameterA.Location = new System.Drawing.Point(6, 65);
			this.lblLocationParameterA.Name = "lblLocationParameterA";
			this.lblLocationParameterA.Size = new System.Drawing.Size(137, 13);
			this.lblLocationParameterA.TabIndex = 4;
			this.lblLocationParameterA.Text = "Facility:Location Parameter:";
			// 
			// atbLocationParameterA
			// 
			this.atbLocationParameterA.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
			this.atbLocationParameterA.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.atbLocationParameterA.Location = new System.Drawing.Point(9, 81);
			this.atbLocationParameterA.Name = "atbLocationParameterA";
			this.atbLocationParameterA.ReadOnly = true;
			this.atbLocationParameterA.Size = new System.Drawing.Size(333, 20);
			this.atbLocationParameterA.TabIndex = 5;
			this.atbLocationParameterA.OnButtonClick += new System.EventHandler(this.atbLocationParameterA_OnButtonClick);
			// 
			// frmElectricalAB
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 535);
			this.ControlBox = false;
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnReset);
			this.Controls.Add(this.lblColumn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmElectricalAB";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmColumnGeneral1";
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
