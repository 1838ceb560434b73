/*
 * Edits one report column whose source is the FacName, LocName and ParName children of
 * CyvaRix/Data/C7 in the report XML. LoadData copies them into _flp and shows _flp.ToString() in a
 * read-only box. The box's button picks a new selection through GetFLP, Reset empties it, and
 * UpdateData writes _flp back to the same nodes. Any text change raises IsDirty, except while
 * LoadData holds IsLoadingData true.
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
	/// Summary description for frmColumnGeneral7.
	/// </summary>
	public class frmColumnGeneral7 : ZendeLia.baseReportDialog
	{
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The selection that UpdateData saves; the read-only box only displays its ToString().
		/// </summary>
		private FLP _flp = new FLP();

		private System.Windows.Forms.Label lblColumn;
		private ZendeLia.ZendeLiaTextBox atbLocationParameter;
		private System.Windows.Forms.Label lblLocationParameter;
		private System.Windows.Forms.Button btnReset;

		public frmColumnGeneral7()
		{
			InitializeComponent();
	
			// Subscribed after InitializeComponent, so the designer's setup of the box never
			// reaches OnUpdate.
			atbLocationParameter.TextChanged += new EventHandler(this.OnUpdate);
		}

		/// <summary>
		/// Use LoadData method to fill dialog GUI objects
		/// </summary>
		/// <param name="ReportSource">XmlDocument object that contains report information</param>
		/// <param name="ItemID">Item in the Session.AvailableProperitesList to fill</param>
		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			//Bypass GUI dirty flagging while loading
			if(ReportSource != null)
			{
				// Makes OnUpdate ignore the text set below; with a null ReportSource the flag is
				// not touched at all.
				IsLoadingData = true;
				
				lblColumn.Text = "Filt Run 3, Hrs";	

				XmlNode c7Node = null; 
				c7Node = ReportSource.SelectSingleNode("CyvaRix/Data/C7");

				// With no C7 node, _flp and the box keep whatever they held before this call.
				if(c7Node != null)
				{
					_flp = new FLP(c7Node.SelectNodeTextOrReportError("FacName"),
						c7Node.SelectNodeTextOrReportError("LocName"), 
						c7Node.SelectNodeTextOrReportError("ParName"));
				
					atbLocationParameter.Text = _flp.ToString();
				}
				IsLoadingData = false;
			}
		}

		/// <summary>
		/// Use the UpdateData method to store dialog control changes back to XmlDocument 
		/// You are responsible for clearing the Session.AvailableProperitesList item before adding the new values
		/// </summary>
		/// <param name="ReportSource">XmlDocument object that contains report information</param>
		/// <param name="ItemID">Item in the Session.AvailableProperitesList to update</param>
		/// <returns></returns>
		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			// Only child nodes that already exist are written; a missing one is not created and
			// its value is left out. The document is changed in place and returned as the same
			// instance.
			if(ReportSource != null)
			{
				XmlNode c7Node = ReportSource.SelectSingleNode("CyvaRix/Data/C7");
				if(c7Node != null)
				{
					XmlNode xmlnode = c7Node.SelectSingleNode("FacName");
					if(xmlnode != null)
						xmlnode.InnerText = _flp.FacName;

					xmlnode = c7Node.SelectSingleNode("LocName");
					if(xmlnode != null)
						xmlnode.InnerText = _flp.LocName;

					xmlnode = c7Node.SelectSingleNode("ParName");
					if(xmlnode != null)
						xmlnode.InnerText = _flp.ParName;
				}
			}
			return ReportSource;
		}


		public override void Clear() 
		{
			_flp = new FLP();
			// Clearing non-empty text fires TextChanged, so a Reset marks the dialog dirty.
			atbLocationParameter.Text = null;
		}

		private void atbLocationParameter_OnButtonClick(object sender, System.EventArgs e) 
		{
			// A null result leaves both _flp and the box unchanged.
			FLP dlgFLP = GetFLP(_flp);
			if (dlgFLP != null) 
			{
				_flp = dlgFLP;
				atbLocationParameter.Text = _flp.ToString();
			}
		}

		private void btnReset_Click(object sender, System.EventArgs e) 
		{
			Clear();
		}

		private void OnUpdate(object sender, EventArgs e)
		{
			if (!IsLoadingData)			
				IsDirty = true;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose (disposing);
		}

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
			// frmColumnGeneral7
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
			this.Name = "frmColumnGeneral7";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmColumnGeneral7";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
