/*
 * Edits the Col03 report column under CyvaRix/Data/Columns through a read-only
 * Facility:Location:Parameter box and a decimal-places spinner. LoadData reads the FacName,
 * LocName, ParName and Decimals child texts into the controls. The inherited IsLoadingData flag is
 * raised meanwhile, so OnUpdate does not set IsDirty. UpdateData splits the box text on colons and
 * stores the pieces and the spinner value back into the same children. The box changes only
 * through its button, which asks the inherited GetFLP for a selection. Reset runs Clear, and
 * because loading is not flagged then, emptying the controls counts as an edit and sets IsDirty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
	/// <summary>
	/// Summary description for frmCol03.
	/// </summary>
	public class frmCol03 : ZendeLia.baseReportDialog
	{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblLocationParameter;
		private System.Windows.Forms.Label lblDecimal;
		private ZendeLia.ZendeLiaTextBox atbLocationParameter;
		private System.Windows.Forms.NumericUpDown nupdnDecimal;
		private System.Windows.Forms.Button btnReset;
	
		public frmCol03()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Hooked after InitializeComponent so the controls exist. Every text or value change
			// then reaches OnUpdate.
			atbLocationParameter.TextChanged += new System.EventHandler(this.OnUpdate);
			nupdnDecimal.ValueChanged += new System.EventHandler(this.OnUpdate);
		}

		
		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			// called just after the dialog box is created
			if (ReportSource != null)
			{
				// Set a falg to keep OnUpdate Events from 
				// Setting the Dirty Flag to true during loading
				IsLoadingData = true;

				// place the XML/Columns/Col03 node into XmlNode
				XmlNode node;
				// When the Col03 element is absent, the controls keep their values and the loading
				// flag is still cleared below.
				node = ReportSource.SelectSingleNode("CyvaRix/Data/Columns/Col03");

				if (node != null)
				{
					// stuff the data in the node into the associated controls.
					string strFacName = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(node, "FacName");
					string strLocName = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(node, "LocName");
					string strParName = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(node, "ParName");
					
					// place all three concatenated substrings into the atbLocationParameter control
					ZendeLia.FLP flp = new ZendeLia.FLP(strFacName, strLocName, strParName);
					atbLocationParameter.Text = flp.ToString();

					// place all Decimals into the controls
					Int32 iDecimals;
					// A failed parse, such as an empty or non-numeric Decimals text, leaves
					// iDecimals at 0.
					Int32.TryParse(ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(node, "Decimals"), out iDecimals);
					nupdnDecimal.Value = iDecimals;
				}

				IsLoadingData = false;
			}
		}

		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			// called when the user clicks a button/control that should set
			// the controls data back into the ReportSource xmlDocument
			
			if (ReportSource != null)
			{
				// place the XML/Columns/Col03 node into XmlNode
				XmlNode node;
				// Uses the same path as LoadData, so reading and writing touch one element.
				node = ReportSource.SelectSingleNode("CyvaRix/Data/Columns/Col03");

				if (node != null)
				{
					// Example: "F:L:P" writes F, L and P. "F:L" writes F, L and an empty ParName.
					// Text beyond the third colon-separated piece is not saved.
					string[] strs = atbLocationParameter.Text.Split(':');

					XmlNode sub_node;
					sub_node = node.SelectSingleNode("FacName");
					if (sub_node != null)
					{
						// A child element missing from the document is not created, so that value
						// is simply not saved.
						sub_node.InnerText = strs[0];
					}
					sub_node = node.SelectSingleNode("LocName");
					if (sub_node != null)
					{
						sub_node.InnerText = strs.Length > 1 ? strs[1] : "";
					}
					sub_node = node.SelectSingleNode("ParName");
					if (sub_node != null)
					{
						sub_node.InnerText = strs.Length > 2 ? strs[2] : "";
					}

					sub_node = node.SelectSingleNode("Decimals");
					if (sub_node != null)
					{
						sub_node.InnerText = nupdnDecimal.Value.ToString();
					}
				}
			}
		
			return ReportSource;		 
		}

		public override void Clear()
		{
			atbLocationParameter.Text = null;
			nupdnDecimal.Value = 0;
		}
		
		private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
		{
			// GetFLP receives an FLP built from the current text. A null result means no selection
			// and leaves both controls unchanged.
			ZendeLia.FLP flp = GetFLP(new ZendeLia.FLP(atbLocationParameter.Text));
			if (flp != null)
			{
				atbLocationParameter.Text = ((ZendeLia.FLP)flp).ToString();
				nupdnDecimal.Value = ((ZendeLia.FLP)flp).Decimal;
			}
		}




		private void OnUpdate(object sender, EventArgs e)
		{
			// Because IsLoadingData is raised around LoadData's writes, only later edits count.
			if (IsLoadingData == false )
				IsDirty = true;
		}


		private void btnReset_Click(object sender, EventArgs e)
		{
			Clear();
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
			base.Dispose( disposing );
		}


	#region Windows Form Designer generated code

		/// <summary>
		/// The spinner range is 0 to 10. The location box is read-only and opens its selection
		/// through the OnButtonClick handler.
		/// </summary>
		private void InitializeComponent()
   {
            lblTitle = new System.Windows.Forms.Label();
            lblLocationParameter = new System.Windows.Forms.Label();
            lblDecimal = new System.Windows.Forms.Label();
            atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
            nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            btnReset = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(nupdnDecimal)).BeginInit();
            SuspendLayout();
            // 
            // lblTitle
            // 
            lblTitle.AutoSize = true;
            lblTitle.Location = new System.Drawing.Point(12, 9);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new System.Drawing.Size(164, 13);
            lblTitle.TabIndex = 4;
            lblTitle.Text = "Filter Backwash Total in 1000 gal";
            // 
            // lblLocationParameter
            // 
            lblLocationParameter.AutoSize = true;
            lblLocationParameter.Location = new System.Drawing.Point(12, 42);
            lblLocationParameter.Name = "lblLocationParameter";
            lblLocationParameter.Size = new System.Drawing.Size(137, 13);
            lblLocationParameter.TabIndex = 0;
            lblLocationParameter.Text = "Facility:Location:Parameter:";
            // 
            // lblDecimal
            // 
            lblDecimal.AutoSize = true;
            lblDecimal.Location = new System.Drawing.Point(12, 84);
            lblDecimal.Name = "lblDecimal";
            lblDecimal.Size = new System.Drawing.Size(48, 13);
            lblDecimal.TabIndex = 3;
            lblDecimal.Text = "Decimal:";
            // 
            // atbLocationParameter
            // 
            atbLocationParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
            atbLocationParameter.Location = new System.Drawing.Point(20, 58);
            atbLocationParameter.Name = "atbLocationParameter";
            atbLocationParameter.ReadOnly = true;
            atbLocationParameter.Size = new System.Drawing.Size(308, 20);
            atbLocationParameter.TabIndex = 0;
            atbLocationParameter.OnButtonClick += new System.EventHandler(atbLocationParameter_OnButtonClick);
            // 
            // nupdnDecimal
            // 
            nupdnDecimal.Location = new System.Drawing.Point(20, 100);
            nupdnDecimal.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            nupdnDecimal.Name = "nupdnDecimal";
            nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            nupdnDecimal.TabIndex = 4;
            // 
            // btnReset
            // 
            btnReset.Location = new System.Drawing.Point(300, 9);
            btnReset.Name = "btnReset";
            btnReset.Size = new System.Drawing.Size(60, 22);
            btnReset.TabIndex = 7;
            btnReset.Text = "Reset";
            btnReset.UseVisualStyleBackColor = true;
            btnReset.Click += new System.EventHandler(btnReset_Click);
            // 
            // frmCol03
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(372, 535);
            ControlBox = false;
            Controls.Add(btnReset);
            Controls.Add(nupdnDecimal);
            Controls.Add(atbLocationParameter);
            Controls.Add(lblDecimal);
            Controls.Add(lblLocationParameter);
            Controls.Add(lblTitle);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "frmCol03";
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            Text = "frmLimits";
            ((System.ComponentModel.ISupportInitialize)(nupdnDecimal)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
#endregion
	}
}
