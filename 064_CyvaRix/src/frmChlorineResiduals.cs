/*
 * Edits two parameter names, stored as CLComb and CLFree under CyvaRix/Data/GeneralInformation.
 * LoadData enables the form's controls only when the report has a first Section. It also reads
 * that section's FacName into facName and fills the two read-only boxes. UpdateData writes the
 * boxes' text back to the same two nodes. The browse handler looks parameters up through
 * dataParameter filtered by facName, so lookups depend on LoadData having run. Text changes
 * outside loading set IsDirty.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Xml;

/// <summary>
/// CyvaRix reporting namepsace.
/// </summary>
namespace CyvaRix
{
	public class frmChlorineResiduals : ZendeLia.baseReportDialog
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblColumn;
		private ZendeLia.ZendeLiaTextBox atbCLCombo;
		private System.Windows.Forms.Label lblCLCombo;
		private System.Windows.Forms.Button btnReset;
		private System.Windows.Forms.Label lblCLFree;
        private ZendeLia.ZendeLiaTextBox atbCLFree;
		/// <summary>
		/// This stays empty until LoadData finds a first Section; the browse lookup then passes it
		/// to dataParameter.
		/// </summary>
		private string facName = ""; // used for lookup filtering to facility specific parameters	
        
		/// <summary>
		/// Default constructor.
		/// </summary>
		public frmChlorineResiduals()
		{
			InitializeComponent();

            this.atbCLCombo.TextChanged += new EventHandler(OnUpdate);
            this.atbCLFree.TextChanged += new EventHandler(OnUpdate);
		}
		
		/// <summary>
		/// Loads the data into the dialog.
		/// </summary>
		/// <param name="ReportSource">XML report source.</param>
		/// <param name="ItemID">Item ID.</param>
		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				this.IsLoadingData = true;

				this.lblColumn.Text = "Chlorine Residuals (ppm)";

				// XPath positions start at 1, so this is always the first section, whatever ItemID
				// is.
				XmlNode Node = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[1]"); // no report item needed
				if (Node == null)
				{
					// With no section, every top-level control is disabled, and the boxes keep
					// whatever text they already had.
					foreach (Control c in this.Controls)
					{
						c.Enabled = false;
					}
				}
				else
				{
					foreach (Control c in this.Controls)
					{
						c.Enabled = true;
					}

					facName = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(Node, "FacName");
                    // The residual parameter names live in GeneralInformation, not in the section
                    // that supplied facName.
                    Node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
					if (Node != null)
					{
						// IsLoadingData is raised here, so these assignments do not mark the
						// dialog dirty.
						this.atbCLCombo.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(Node, "CLComb");
						this.atbCLFree.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(Node, "CLFree");
                    }
				}

				this.IsLoadingData = false;
			}
		}

		/// <summary>
		/// Updates the data with the correct values.
		/// </summary>
		/// <param name="ReportSource">XML report source.</param>
		/// <param name="ItemID">Report source to update.</param>
		/// <returns>Updated report source.</returns>
		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				// The write happens whenever GeneralInformation exists, regardless of the enabled
				// state LoadData set.
				XmlNode Node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
				if (Node != null)
				{
                    XmlNode Parameter;

					Parameter = Node.SelectSingleNode("CLComb");
					if (Parameter != null)
						Parameter.InnerText = this.atbCLCombo.Text;
					Parameter = Node.SelectSingleNode("CLFree");
					if (Parameter != null)
						Parameter.InnerText = this.atbCLFree.Text;
				}
            }

			return ReportSource;
		}

		/// <summary>
		/// Clears the data in the dialog.
		/// </summary>
		public override void Clear()
		{
			this.atbCLCombo.Text = null;
			this.atbCLFree.Text = null;
		}

		private void zendeliaTextBox_OnButtonClick(object sender, System.EventArgs e)
		{
			try
			{
			    // The box text is treated as a bare parameter name with empty facility and
			    // location. Only its ParName is used as the lookup key.
			    ZendeLia.FLP FLP = new ZendeLia.FLP("", "", ((ZendeLia.ZendeLiaTextBox)sender).Text);
                ZendeLia.dataParameter DP = new ZendeLia.dataParameter(facName);
                object[] keys = new object[] { FLP.ParName };
                // A non-null row replaces the box text with its ParName column. Any exception from
                // the lookup is swallowed, leaving the text as it was.
                DataRow r = DP.GetSelectedItem(null, keys);
				if (r != null) 
					((ZendeLia.ZendeLiaTextBox)sender).Text = r["ParName"] as string;        
			} 
            catch (System.Exception)
			{
            }
		}

		private void btnReset_Click(object sender, System.EventArgs e)
		{
			this.Clear();
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            // Only changes made outside LoadData count as edits.
            if (!this.IsLoadingData)
                this.IsDirty = true;
        }

        /// <summary>
        /// Dispose method.
        /// </summary>
        /// <param name="disposing">True to dispose managed resources.</param>
        protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblColumn = new System.Windows.Forms.Label();
            this.atbCLCombo = new ZendeLia.ZendeLiaTextBox();
            this.lblCLCombo = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.lblCLFree = new System.Windows.Forms.Label();
            this.atbCLFree = new ZendeLia.ZendeLiaTextBox();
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
            // atbCLCombo
            // 
            this.atbCLCombo.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbCLCombo.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbCLCombo.Location = new System.Drawing.Point(20, 91);
            this.atbCLCombo.Name = "atbCLCombo";
            this.atbCLCombo.ReadOnly = true;
            this.atbCLCombo.Size = new System.Drawing.Size(200, 20);
            this.atbCLCombo.TabIndex = 1;
            this.atbCLCombo.OnButtonClick += new System.EventHandler(this.zendeliaTextBox_OnButtonClick);
            // 
            // lblCLCombo
            // 
            this.lblCLCombo.AutoSize = true;
            this.lblCLCombo.Location = new System.Drawing.Point(12, 75);
            this.lblCLCombo.Name = "lblCLCombo";
            this.lblCLCombo.Size = new System.Drawing.Size(103, 13);
            this.lblCLCombo.TabIndex = 1;
            this.lblCLCombo.Text = "Total Cl2 Parameter:";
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
            // lblCLFree
            // 
            this.lblCLFree.AutoSize = true;
            this.lblCLFree.Location = new System.Drawing.Point(12, 134);
            this.lblCLFree.Name = "lblCLFree";
            this.lblCLFree.Size = new System.Drawing.Size(100, 13);
            this.lblCLFree.TabIndex = 5;
            this.lblCLFree.Text = "Free Cl2 Parameter:";
            // 
            // atbCLFree
            // 
            this.atbCLFree.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbCLFree.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbCLFree.Location = new System.Drawing.Point(20, 150);
            this.atbCLFree.Name = "atbCLFree";
            this.atbCLFree.ReadOnly = true;
            this.atbCLFree.Size = new System.Drawing.Size(200, 20);
            this.atbCLFree.TabIndex = 6;
            this.atbCLFree.OnButtonClick += new System.EventHandler(this.zendeliaTextBox_OnButtonClick);
            // 
            // frmChlorineResiduals
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.lblCLFree);
            this.Controls.Add(this.atbCLFree);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lblCLCombo);
            this.Controls.Add(this.atbCLCombo);
            this.Controls.Add(this.lblColumn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmChlorineResiduals";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmChlorineResiduals";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
