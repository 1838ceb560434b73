/*
 * Edits the C7 element of a report document: an FLP triple shown in a read-only picker box, plus a
 * free-text Header1 value. LoadData fills both from the FacName, LocName, ParName and Header1
 * children. UpdateData writes _flp's parts and the header box text back to those children. Clear
 * resets both, and edits to either box set IsDirty unless a load is under way.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
	public class frmColumnGeneral4 : ZendeLia.baseReportDialog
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
		/// Selection written back by UpdateData; the header is read straight from txtHeader1
		/// instead.
		/// </summary>
		private ZendeLia.FLP _flp = new ZendeLia.FLP();
		public frmColumnGeneral4()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Both boxes share one handler, so an edit to either one makes the dialog dirty.
			this.atbLocationParameter.TextChanged += new System.EventHandler(this.OnUpdate);
			this.txtHeader1.TextChanged += new System.EventHandler(this.OnUpdate);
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
			this.lblHeader1 = new System.Windows.Forms.Label();
			this.txtHeader1 = new System.Windows.Forms.TextBox();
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
			// lblHeader1
			// 
			this.lblHeader1.AutoSize = true;
			this.lblHeader1.Location = new System.Drawing.Point(12, 134);
			this.lblHeader1.Name = "lblHeader1";
			this.lblHeader1.Size = new System.Drawing.Size(54, 13);
			this.lblHeader1.TabIndex = 2;
			this.lblHeader1.Text = "Header 1:";
			// 
			// txtHeader1
			// 
			this.txtHeader1.Location = new System.Drawing.Point(20, 150);
			this.txtHeader1.Name = "txtHeader1";
			this.txtHeader1.Size = new System.Drawing.Size(140, 20);
			this.txtHeader1.TabIndex = 2;
			// 
			// frmColumnGeneral4
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 535);
			this.ControlBox = false;
			this.Controls.Add(this.lblHeader1);
			this.Controls.Add(this.txtHeader1);
			this.Controls.Add(this.btnReset);
			this.Controls.Add(this.lblLocationParameter);
			this.Controls.Add(this.atbLocationParameter);
			this.Controls.Add(this.lblColumn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmColumnGeneral4";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmColumnGeneral4";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region DIalog INSTANCES

        private System.Windows.Forms.Label lblHeader1;
        private System.Windows.Forms.TextBox txtHeader1;
		#endregion

		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{

			if( ReportSource == null )
				return;

			// Covers the header assignment as well as the FLP one, so neither counts as an edit.
			this.IsLoadingData = true;

			lblColumn.Text = "pH Adjustment, Post";


			XmlNode node = null;
			node = ReportSource.SelectSingleNode("CyvaRix/Data/C7");
			
			if (node!=null)
			{
				_flp = new ZendeLia.FLP(node.SelectNodeTextOrReportError("FacName"),
					node.SelectNodeTextOrReportError("LocName"),
					node.SelectNodeTextOrReportError("ParName"));
				
				this.atbLocationParameter.Text = _flp.ToString();

                // Inside the node check, so the header keeps its old text when C7 is missing.
                txtHeader1.Text = node.SelectNodeTextOrReportError("Header1");
            }

			this.IsLoadingData = false;
		}

		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			#region UpdateData
			if( ReportSource == null )
				return ReportSource;


			XmlNode n = ReportSource.SelectSingleNode("CyvaRix/Data/C7");
			
			if (n!=null)
			{
				XmlNode n2=null;
				n2 = n.SelectSingleNode("FacName");
				if (n2!=null) n2.InnerText = _flp.FacName;
				n2 = n.SelectSingleNode("LocName");
				if (n2!=null) n2.InnerText = _flp.LocName;
				n2 = n.SelectSingleNode("ParName");
				if (n2!=null) n2.InnerText = _flp.ParName;
                // Header1 follows the same rule as the FLP children: it is written only if the
                // element already exists.
                n2 = n.SelectSingleNode("Header1");
                if (n2 != null) n2.InnerText = txtHeader1.Text;
            }

			return ReportSource;

			#endregion
		}

		public override void Clear()
		{
			_flp = new ZendeLia.FLP();
			
			this.atbLocationParameter.Text = null;

            // Both boxes are emptied outside loading, so either one changing from text to empty
            // sets IsDirty.
            this.txtHeader1.Text = null;
        }

		private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
		{
			ZendeLia.FLP flp = base.GetFLP(_flp);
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
