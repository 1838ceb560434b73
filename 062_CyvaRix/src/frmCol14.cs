/*
 * Edits the facility, location and parameter choice held under CyvaRix/Data/Column14 in the report
 * XML. LoadData builds the shared _flp field from the FacName, LocName and ParName texts and shows
 * it in a read-only text box. Its button replaces _flp through the base class picker, and
 * UpdateData stores _flp back into the same three nodes. Any text change outside LoadData marks
 * the dialog dirty.
 */
using ZendeLia;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
	public class frmCol14 : baseReportDialog
	{
		//=====================================================================
		//  Global variables
		//=====================================================================
		FLP _flp = new FLP();

		//=====================================================================
		//  Functions and methods
		//=====================================================================
		public frmCol14()
		{
			this.InitializeComponent();

			// Wired after InitializeComponent, when the control exists; changes from LoadData, the
			// picker and Clear all fire it, and OnUpdate skips those made while loading.
			this.atbLocationParameter.TextChanged += new System.EventHandler(this.OnUpdate); //<-- must have
		}

		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			lblColumn.Text = "B.O.D. 5, Effluent Type (ml/l)";
			if (ReportSource != null)
			{
				IsLoadingData = true;  //<-- flag to ignore TextChanged, CheckedChanged, and LostFocus events

				// Selects a single node.   
				XmlNode xnSingle = null;	
				xnSingle = ReportSource.SelectSingleNode("CyvaRix/Data/Column14");

				//Verify that the XmlNode is not null.   
				if (xnSingle != null)
				{
					// The earlier selection is discarded; a new FLP is made from the FacName,
					// LocName and ParName texts in that order.
					_flp = new FLP(xnSingle.SelectNodeTextOrReportError("FacName"), xnSingle.SelectNodeTextOrReportError("LocName"), xnSingle.SelectNodeTextOrReportError("ParName"));
					this.atbLocationParameter.Text = _flp.ToString();
				}

				IsLoadingData = false;   //<-- clear the loading flag
			}
		}

		/// <summary>
		/// Edits the supplied document in place and hands back the same instance; null stays null,
		/// and a missing Column14 node means no change.
		/// </summary>
		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				// Selects a single node.   
				XmlNode xnSingle = ReportSource.SelectSingleNode("CyvaRix/Data/Column14");

				//Verify that the XmlNode is not null.   
				if (xnSingle != null)
				{
					XmlNode xnFacName = xnSingle.SelectSingleNode("FacName");
					XmlNode xnLocName = xnSingle.SelectSingleNode("LocName");
					XmlNode xnParName = xnSingle.SelectSingleNode("ParName");

					// Requires every one of the three children, so a node missing any gets none of
					// the values.
					if (xnFacName != null && xnLocName != null && xnParName != null)
					{
						xnFacName.InnerText = _flp.FacName;
						xnLocName.InnerText = _flp.LocName;
						xnParName.InnerText = _flp.ParName;

					}
				}
			}

			//and the modified report back to the caller
			return ReportSource;
		}

		public override void Clear()
		{
			_flp = new FLP();
			this.atbLocationParameter.Text = null;
		}

		//=====================================================================
		//  Events
		//=====================================================================
		private void atbLocationParameter_OnButtonClick(object sender, System.EventArgs e)
		{
			// The picker is seeded with the current selection; a null return leaves both _flp and
			// the text box untouched.
			FLP flp = base.GetFLP(_flp);
			if (flp != null)
			{
				_flp = new FLP(flp);
				this.atbLocationParameter.Text = _flp.ToString();
			}
			return;
		}

		//***********************************************************************
		//	aspects common to all form reports
		//***********************************************************************
		private void btnReset_Click(object sender, System.EventArgs e)
		{
			this.Clear();
		}

		private void OnUpdate(Object sender, System.EventArgs e)
		{
			if (!IsLoadingData)
				IsDirty = true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		/// <summary>
		/// ReadOnly stops typing; within this class the text is changed only by the button handler,
		/// LoadData and Clear.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblColumn = new System.Windows.Forms.Label();
			this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
			this.lblLocationParameter = new System.Windows.Forms.Label();
			this.btnReset = new System.Windows.Forms.Button();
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
			this.lblLocationParameter.Size = new System.Drawing.Size(172, 13);
			this.lblLocationParameter.TabIndex = 1;
			this.lblLocationParameter.Text = "Facility:Location Parameter  (Daily):";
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
			// frmCol14
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 535);
			this.ControlBox = false;
			this.Controls.Add(this.btnReset);
			this.Controls.Add(this.lblLocationParameter);
			this.Controls.Add(this.atbLocationParameter);
			this.Controls.Add(this.lblColumn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmCol14";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmColumnGeneral1";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private IContainer components;
		private System.Windows.Forms.Label lblColumn;
		private ZendeLiaTextBox atbLocationParameter;
		private System.Windows.Forms.Label lblLocationParameter;
		private System.Windows.Forms.Button btnReset;

	}
}
