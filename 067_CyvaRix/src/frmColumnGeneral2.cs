/*
 * Edits the facility, location and parameter triple stored under the C3 element of a report XML
 * document. LoadData reads the three child texts into an FLP kept in _flp and shows it in a
 * read-only box. The box's button replaces _flp through the base dialog's GetFLP, Reset empties
 * it, and UpdateData writes _flp back into the same children. Text changes in the box mark the
 * dialog dirty, except while LoadData is filling it.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
	public class frmColumnGeneral2 : ZendeLia.baseReportDialog
	{
		private System.Windows.Forms.Label			lblColumn;
		private ZendeLia.ZendeLiaTextBox atbLocationParameter;
		private System.Windows.Forms.Label			lblLocationParameter;
		private System.Windows.Forms.Button btnReset;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Holds the current selection and is what UpdateData writes back, so the read-only box
		/// only displays it.
		/// </summary>
		private ZendeLia.FLP _flp = new ZendeLia.FLP();
		public frmColumnGeneral2()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Hooked after InitializeComponent so the box already exists; text set by LoadData,
			// Clear or the picker all passes through OnUpdate.
			this.atbLocationParameter.TextChanged += new System.EventHandler(this.OnUpdate);

			
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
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
			// frmColumnGeneral2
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
			this.Name = "frmColumnGeneral2";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmColumnGeneral2";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region DIalog INSTANCES
		#endregion

		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{

			if( ReportSource == null )
				return;

			// Set before the box is filled so the TextChanged raised by that assignment does not
			// set IsDirty; it is reset at the end.
			this.IsLoadingData = true;

			lblColumn.Text = "Fluoride";


			XmlNode node = null;
			// If there is no C3 element, _flp and the box keep what they held before.
			node = ReportSource.SelectSingleNode("CyvaRix/Data/C3");
			
			if (node!=null)
			{
				_flp = new ZendeLia.FLP(node.SelectNodeTextOrReportError("FacName"),
					node.SelectNodeTextOrReportError("LocName"),
					node.SelectNodeTextOrReportError("ParName"));
				
				this.atbLocationParameter.Text = _flp.ToString();
				
			}

			this.IsLoadingData = false;
		}

		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			#region UpdateData
			if( ReportSource == null )
				return ReportSource;


			// Only FacName, LocName and ParName children that already exist are overwritten; a
			// missing one is skipped, not created, and the same document is returned.
			XmlNode n = ReportSource.SelectSingleNode("CyvaRix/Data/C3");
			
			if (n!=null)
			{
				XmlNode n2=null;
				n2 = n.SelectSingleNode("FacName");
				if (n2!=null) n2.InnerText = _flp.FacName;
				n2 = n.SelectSingleNode("LocName");
				if (n2!=null) n2.InnerText = _flp.LocName;
				n2 = n.SelectSingleNode("ParName");
				if (n2!=null) n2.InnerText = _flp.ParName;
			}

			return ReportSource;

			#endregion
		}

		public override void Clear()
		{
			// IsLoadingData is not set here, so if the box held text, emptying it marks the dialog
			// dirty.
			_flp = new ZendeLia.FLP();
			
			this.atbLocationParameter.Text = null;

			
		}

		private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
		{
			ZendeLia.FLP flp = base.GetFLP(_flp);
			// A null result from the picker leaves both the selection and the shown text
			// unchanged.
			if (flp!=null)
			{
				_flp = flp;
				this.atbLocationParameter.Text = _flp.ToString();
			}

		}

		private void btnReset_Click(object sender, EventArgs e)
		{
			this.Clear();
		}

		private void OnUpdate(object sender, EventArgs e)
		{
			if (!this.IsLoadingData) this.IsDirty=true;
		}

	}
}
