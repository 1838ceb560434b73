/*
 * Holds one facility, location and parameter selection (an FLP) for a report column and moves it
 * between the report XML and a read-only text box. LoadData fills _flp from the FacName, LocName
 * and ParName children of CyvaRix/Data/Column1 and shows it. The box's button replaces _flp with
 * the result of GetFLP, and UpdateData writes _flp back into those same three nodes. Text changes
 * mark the dialog dirty except while LoadData holds IsLoadingData.
 */
using System;
using System.Windows.Forms;
using ZendeLia;
using System.Xml;

namespace CyvaRix
{
    /// <summary>
    /// Summary description for frmFlowOpTime.
    /// </summary>
    public class frmFlowOpTime : baseReportDialog
    {
        #region Windows Form Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Current selection: LoadData, the text box button and Clear replace it, and UpdateData
        /// reads it.
        /// </summary>
        FLP _flp = new FLP();
        #endregion
        public frmFlowOpTime()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // add handlers
            atbLocationParameter.TextChanged			+=this.OnUpdate;		
        }
        #region Class Methods
		
        public override void LoadData(System.Xml.XmlDocument ReportSource, int ItemID)
        {			
            if (null != ReportSource)
            {
                // Raised before the text box is assigned so that assignment does not set IsDirty;
                // if Column1 is missing, _flp and the text keep their previous values.
                IsLoadingData = true;
                System.Xml.XmlNode moNode = null;

                moNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column1");
                if (null != moNode)
                {
                    _flp = new FLP
                        (
                        moNode.SelectNodeTextOrReportError("FacName"),
                        moNode.SelectNodeTextOrReportError("LocName"),
                        moNode.SelectNodeTextOrReportError("ParName")
                        );
                    atbLocationParameter.Text = _flp.ToString();
                }
                IsLoadingData = false;
            }

        }			
        
		
        public override System.Xml.XmlDocument UpdateData(System.Xml.XmlDocument ReportSource, int ItemID)
        {
            if (null != ReportSource)
            {
                System.Xml.XmlNode moNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column1");
                if (null != moNode)
                {
                    System.Xml.XmlNode Node1 = moNode.SelectSingleNode("FacName");
                    System.Xml.XmlNode Node2 = moNode.SelectSingleNode("LocName");
                    System.Xml.XmlNode Node3 = moNode.SelectSingleNode("ParName");

                    // Writes only when all three child nodes exist; if any is absent nothing is
                    // written or created, and the document comes back unchanged.
                    if ((null != Node1) &&(null != Node2) && (null != Node3))
                    {                        
                        Node1.InnerText = _flp.FacName;
                        Node2.InnerText = _flp.LocName;
                        Node3.InnerText = _flp.ParName;                
                    }
                }
            }            
            // The same document that was passed in is returned, edited in place.
            return ReportSource;
        }			
	
        public override void Clear()
        {
            _flp = new FLP();            
            // Outside loading, this clears the text and fires TextChanged when the text was not
            // empty, so a reset can mark the dialog dirty.
            atbLocationParameter.Text= null;
        }			
			

		#endregion
		#region Button Clicks
        private void atbLocationParameter_OnButtonClick(object sender, System.EventArgs e)
        {
            // The current selection is passed in, and a null result leaves both _flp and the
            // displayed text unchanged.
            FLP val = GetFLP(_flp);

            if (null != val)
            {
                _flp = val;
                atbLocationParameter.Text = _flp.ToString();
            }
        }
         
        private void btnReset_Click(object sender, System.EventArgs e)
        {
            Clear();
        }

        #endregion		
		private void OnUpdate(object sender, System.EventArgs e)
		{
			if (!IsLoadingData)
			{
				IsDirty=true;
			}
		}		

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #endregion

        #region Windows Forms Items

        System.Windows.Forms.Label lblColumn1;
        ZendeLia.ZendeLiaTextBox atbLocationParameter;
        System.Windows.Forms.Label lblLocationParameter;		
        System.Windows.Forms.Button btnReset;

        #region InitializeComponent
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblColumn1 = new System.Windows.Forms.Label();
            this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblColumn1
            // 
            this.lblColumn1.AutoSize = true;
            this.lblColumn1.Location = new System.Drawing.Point(12, 9);
            this.lblColumn1.Name = "lblColumn1";
            this.lblColumn1.Size = new System.Drawing.Size(177, 13);
            this.lblColumn1.TabIndex = 0;
            this.lblColumn1.Text = "Plant Flow \"Plant Oper Time (HRS)\"";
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
            // frmFlowOpTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblColumn1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmFlowOpTime";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumnGeneral1";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion



    }
}
