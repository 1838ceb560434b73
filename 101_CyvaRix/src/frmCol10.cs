using System;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// Settings panel for report column Column10. It reads and writes the FacName, LocName and
    /// ParName children of CyvaRix/Data/Column10.
    /// </summary>
    public class frmCol10 : ZendeLia.baseReportDialog
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


		private ZendeLia.FLP _flp = new ZendeLia.FLP();

		private System.Windows.Forms.Label lblColumn;
        private ZendeLia.ZendeLiaTextBox atbLocationParameter;
        private System.Windows.Forms.Label lblLocationParameter;
        private System.Windows.Forms.Button btnReset;
        
	 public frmCol10()
        {
            InitializeComponent();

			// This is subscribed after InitializeComponent because the text box exists only from
			// then on. Any text change, including Reset, marks the panel dirty.
			atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
         }


		public override void LoadData(System.Xml.XmlDocument ReportSource, int ItemID)
        {
			// This replaces the designer caption "Parameter". It is set even when ReportSource is
			// null.
			lblColumn.Text = "Media Effluent Settleable Solids (ml/l)";
			if (ReportSource != null)
            {
				// This flag keeps the text assignment below from marking the panel dirty. It must
				// be reset afterwards, or user changes go unflagged.
				IsLoadingData = true;

				System.Xml.XmlNode oNode = null;

				oNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column10");
                // If Column10 is absent, the earlier selection and text stay as they were.
                if (oNode != null)
                {
					_flp = new ZendeLia.FLP(oNode.SelectNodeTextOrReportError("FacName"), oNode.SelectNodeTextOrReportError("LocName"), oNode.SelectNodeTextOrReportError("ParName"));

					atbLocationParameter.Text = _flp.ToString();
				}



				IsLoadingData = false;                
            }
        }

		
        public override System.Xml.XmlDocument UpdateData(System.Xml.XmlDocument ReportSource, int ItemID)
        {			
			if (ReportSource != null)
            {
				System.Xml.XmlNode oNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column10");
				
				if (oNode != null)
				{
					System.Xml.XmlNode oFacility = oNode.SelectSingleNode("FacName");
					System.Xml.XmlNode oLocation = oNode.SelectSingleNode("LocName");
					System.Xml.XmlNode oParameter = oNode.SelectSingleNode("ParName");

                    // This writes only when all three child nodes exist. Missing nodes are not
                    // added.
                    if (oFacility != null && oLocation != null && oParameter != null)
                    {
						oFacility.InnerText = _flp.FacName;
						oLocation.InnerText = _flp.LocName;
						oParameter.InnerText = _flp.ParName;
                    }
                }
            }

			// The same document is returned, changed in place.
			return ReportSource;
        }

		public override void Clear()
		{
			_flp = new ZendeLia.FLP();
			// Clear sets IsLoadingData to false, so this raises TextChanged and the reset counts
			// as an unsaved change.
			atbLocationParameter.Text = null;	
		}


		private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
		{
			ZendeLia.FLP flp = GetFLP(_flp);

			// A null result leaves the current selection unchanged. Otherwise the returned object
			// itself becomes the selection.
			if (flp != null)
			{
				_flp = flp;
				atbLocationParameter.Text = _flp.ToString();
			}
		}

		private void btnReset_Click(object sender, EventArgs e)
		{
			Clear();
		}

		private void OnUpdate(object sender, EventArgs e)
		{
			if (!IsLoadingData)
			{
				IsDirty = true;
			}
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
			// frmCol10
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
			this.Name = "frmCol10";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmColumnGeneral1";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

        #endregion
    }
}
