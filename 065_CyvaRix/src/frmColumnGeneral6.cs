/*
 * Edits one report column stored under CyvaRix/Data/C6 in the report XML. It holds the FacName,
 * LocName and ParName selection plus two free-text values, FilterNumber and FilterArea. LoadData
 * fills _flp, a read-only display box and the two text boxes. The button picks a new selection
 * through GetFLP, Reset empties everything, and UpdateData writes all five values back. Edits in
 * any of the three boxes raise IsDirty, except while LoadData holds IsLoadingData true.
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
	/// Summary description for frmColumnGeneral6.
	/// </summary>
	public class frmColumnGeneral6 : ZendeLia.baseReportDialog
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
		private System.Windows.Forms.Label lblFilterArea;
		/// <summary>
		/// Typed freely and saved as entered: nothing here parses or checks the text as a number.
		/// </summary>
		private System.Windows.Forms.TextBox txtFilterArea;
		private System.Windows.Forms.Label lblFilterNumber;
		private System.Windows.Forms.TextBox txtFilterNumber;

		public frmColumnGeneral6()
		{
			InitializeComponent();
	
			// All three handlers are subscribed after InitializeComponent, so designer setup never
			// reaches OnUpdate.
			atbLocationParameter.TextChanged += new EventHandler(this.OnUpdate);
			txtFilterNumber.TextChanged += new EventHandler(this.OnUpdate);
			txtFilterArea.TextChanged += new EventHandler(this.OnUpdate);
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
				// Makes OnUpdate ignore the three text boxes being filled below.
				IsLoadingData = true;
				
				lblColumn.Text = "Wash Water 3, Gallons";	

				XmlNode c6Node = null; 
				c6Node = ReportSource.SelectSingleNode("CyvaRix/Data/C6");

				// With no C6 node, _flp and all three boxes keep whatever they held before this
				// call.
				if(c6Node != null)
				{
					_flp = new FLP(c6Node.SelectNodeTextOrReportError("FacName"),
						c6Node.SelectNodeTextOrReportError("LocName"), 
						c6Node.SelectNodeTextOrReportError("ParName"));
				
					atbLocationParameter.Text = _flp.ToString();

					// The filter values are read in the same pass as the selection, while dirty
					// tracking is still suppressed.
					this.txtFilterNumber.Text = c6Node.SelectNodeTextOrReportError("FilterNumber");
					this.txtFilterArea.Text = c6Node.SelectNodeTextOrReportError("FilterArea");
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
			if(ReportSource != null)
			{
				// Only child nodes that already exist are written; a missing one is not created
				// and its value is left out. The document is changed in place and returned as the
				// same instance.
				XmlNode c6Node = ReportSource.SelectSingleNode("CyvaRix/Data/C6");
				if(c6Node != null)
				{
					XmlNode xmlnode = c6Node.SelectSingleNode("FacName");
					if(xmlnode != null)
						xmlnode.InnerText = _flp.FacName;

					xmlnode = c6Node.SelectSingleNode("LocName");
					if(xmlnode != null)
						xmlnode.InnerText = _flp.LocName;

					xmlnode = c6Node.SelectSingleNode("ParName");
					if(xmlnode != null)
						xmlnode.InnerText = _flp.ParName;

					xmlnode = c6Node.SelectSingleNode("FilterNumber");
					// Raw box text is written as typed; an empty box stores an empty string.
					if(xmlnode != null)
						xmlnode.InnerText = this.txtFilterNumber.Text;

					xmlnode = c6Node.SelectSingleNode("FilterArea");
					if(xmlnode != null)
						xmlnode.InnerText = this.txtFilterArea.Text;
				}
			}
			return ReportSource;
		}


		public override void Clear() 
		{
			_flp = new FLP();
			atbLocationParameter.Text = null;
			// Each cleared box that held text fires TextChanged, so Reset marks the dialog dirty.
			this.txtFilterNumber.Text = null;
			this.txtFilterArea.Text = null;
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
			// frmColumnGeneral6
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
			this.Name = "frmColumnGeneral6";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmColumnGeneral6";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
