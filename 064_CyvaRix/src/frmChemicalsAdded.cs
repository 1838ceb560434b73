/*
 * Edits two facility, location and parameter triples, stored under C1 and C2 of the report's
 * CyvaRix/Data node, through one read-only box per group box. LoadData wraps each triple in an FLP
 * and shows its string form. UpdateData splits each box's text on ':' and writes the pieces back
 * to the same nodes. Text changes mark the dialog dirty through OnUpdate, except while LoadData
 * holds IsLoadingData. The browse button on either box replaces that box's text with the FLP
 * returned by the base class GetFLP.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

/// <summary>
/// CyvaRix reporting namepsace.
/// </summary>
namespace CyvaRix
{
	public class frmChemicalsAdded : ZendeLia.baseReportDialog
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblColumn;
		private ZendeLia.ZendeLiaTextBox atbFLP1;
        private System.Windows.Forms.Label lblFLP1;
		private System.Windows.Forms.Button btnReset;
		private System.Windows.Forms.Label lblFLP2;
        private ZendeLia.ZendeLiaTextBox atbFLP2;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
        
		/// <summary>
		/// Default constructor.
		/// </summary>
		public frmChemicalsAdded()
		{
			InitializeComponent();

            // Both boxes share OnUpdate, so any text change marks the dialog dirty, including one
            // made by the browse button or by Reset.
            this.atbFLP1.TextChanged += new EventHandler(OnUpdate);
            this.atbFLP2.TextChanged += new EventHandler(OnUpdate);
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
				// The flag stays raised while the boxes are filled below, so their TextChanged
				// events do not set IsDirty; it is cleared at the end. A null ReportSource leaves
				// the dialog untouched.
				this.IsLoadingData = true;

				// This replaces the designer's placeholder caption "Parameter".
				this.lblColumn.Text = "Chemicals Added";

				XmlNode Node = null;

				Node = ReportSource.SelectSingleNode("CyvaRix/Data");
				if (Node != null)
				{
                    string FacName = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(Node, "C1/FacName");
                    string LocName = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(Node, "C1/LocName");
                    string ParName = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(Node, "C1/ParName");
                    // The three names go through FLP, so the box shows FLP's own text form of the
                    // triple.
                    ZendeLia.FLP flp = new ZendeLia.FLP(FacName, LocName, ParName);				
                    this.atbFLP1.Text = flp.ToString();

					FacName = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(Node, "C2/FacName");
					LocName = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(Node, "C2/LocName");
					ParName = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(Node, "C2/ParName");
                    flp = new ZendeLia.FLP(FacName, LocName, ParName);
                    this.atbFLP2.Text = flp.ToString();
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

				XmlNode Parent = ReportSource.SelectSingleNode("CyvaRix/Data");
				if (Parent != null)
				{
					XmlNode Node;
				
					string FullName = this.atbFLP1.Text;
					// The text must be colon-separated. For example, "A:B:C" gives FacName A,
					// LocName B and ParName C. "A" alone gives one piece, so LocName and ParName
					// are written as empty. Pieces beyond the third are ignored.
					string[] FLP = FullName.Split(':');
				
					// Each missing target node is skipped; the others are still written.
					Node = Parent.SelectSingleNode("C1/FacName");
					if (Node != null)
						Node.InnerText = FLP[0];
					Node = Parent.SelectSingleNode("C1/LocName");
					if (Node != null)
						Node.InnerText = FLP.Length > 1 ? FLP[1] : "";
					Node = Parent.SelectSingleNode("C1/ParName");
					if (Node != null)
						Node.InnerText = FLP.Length > 2 ? FLP[2] : "";

					FullName = this.atbFLP2.Text;
					FLP = FullName.Split(':');
				
					Node = Parent.SelectSingleNode("C2/FacName");
					if (Node != null)
						Node.InnerText = FLP[0];
					Node = Parent.SelectSingleNode("C2/LocName");
					if (Node != null)
						Node.InnerText = FLP.Length > 1 ? FLP[1] : "";
					Node = Parent.SelectSingleNode("C2/ParName");
					if (Node != null)
						Node.InnerText = FLP.Length > 2 ? FLP[2] : "";
				}
            }

			// The same document is returned, changed in place.
			return ReportSource;
		}

		/// <summary>
		/// Clears the data in the dialog.
		/// </summary>
		public override void Clear()
		{
			// Clearing raises TextChanged, so a Reset after loading marks the dialog dirty.
			this.atbFLP1.Text = null;
			this.atbFLP2.Text = null;
		}

		private void atbLocationParameter_OnButtonClick(object sender, System.EventArgs e)
		{
			// The sender is whichever box's button was clicked, so one handler serves both. Its
			// current text seeds the picker, and a null result leaves the text unchanged.
			ZendeLia.FLP selected = base.GetFLP(new ZendeLia.FLP(((ZendeLia.ZendeLiaTextBox)sender).Text));
			if (selected != null)
			{
				((ZendeLia.ZendeLiaTextBox)sender).Text = selected.ToString();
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
			this.atbFLP1 = new ZendeLia.ZendeLiaTextBox();
			this.lblFLP1 = new System.Windows.Forms.Label();
			this.btnReset = new System.Windows.Forms.Button();
			this.lblFLP2 = new System.Windows.Forms.Label();
			this.atbFLP2 = new ZendeLia.ZendeLiaTextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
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
			// atbFLP1
			// 
			this.atbFLP1.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
			this.atbFLP1.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.atbFLP1.Location = new System.Drawing.Point(14, 37);
			this.atbFLP1.Name = "atbFLP1";
			this.atbFLP1.ReadOnly = true;
			this.atbFLP1.Size = new System.Drawing.Size(328, 20);
			this.atbFLP1.TabIndex = 1;
			this.atbFLP1.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
			// 
			// lblFLP1
			// 
			this.lblFLP1.AutoSize = true;
			this.lblFLP1.Location = new System.Drawing.Point(6, 21);
			this.lblFLP1.Name = "lblFLP1";
			this.lblFLP1.Size = new System.Drawing.Size(137, 13);
			this.lblFLP1.TabIndex = 1;
			this.lblFLP1.Text = "Facility:Location Parameter:";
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
			// lblFLP2
			// 
			this.lblFLP2.AutoSize = true;
			this.lblFLP2.Location = new System.Drawing.Point(6, 21);
			this.lblFLP2.Name = "lblFLP2";
			this.lblFLP2.Size = new System.Drawing.Size(137, 13);
			this.lblFLP2.TabIndex = 2;
			this.lblFLP2.Text = "Facility:Location Parameter:";
			// 
			// atbFLP2
			// 
			this.atbFLP2.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
			this.atbFLP2.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.atbFLP2.Location = new System.Drawing.Point(14, 37);
			this.atbFLP2.Name = "atbFLP2";
			this.atbFLP2.ReadOnly = true;
			this.atbFLP2.Size = new System.Drawing.Size(328, 20);
			this.atbFLP2.TabIndex = 2;
			this.atbFLP2.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.lblFLP1);
			this.groupBox1.Controls.Add(this.atbFLP1);
			this.groupBox1.Location = new System.Drawing.Point(12, 75);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(348, 76);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Chlorine Booster 1 (lbs)";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.lblFLP2);
			this.groupBox2.Controls.Add(this.atbFLP2);
			this.groupBox2.Location = new System.Drawing.Point(12, 177);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(348, 76);
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Chlorine Booster 2 (lbs)";
			// 
			// frmChemicalsAdded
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
			this.Name = "frmChemicalsAdded";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmChemicalsAdded";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
