/*
 * Edits the distribution disinfection section of a report document. LoadData copies the children
 * of CyvaRix/Data/DistDisinfection into three text boxes and into a facility/location/parameter
 * selection, and UpdateData writes the same values back into the same nodes. The selection is held
 * in _flp and shown as text in the read-only atbFLP box, and it changes only through that box's
 * button. TextChanged on all four boxes goes to OnUpdate, which sets IsDirty unless IsLoadingData
 * is on, so LoadData raises that flag around its own writes to keep a freshly loaded form clean.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.Drawing;
using System.Windows.Forms;

using ZendeLia;

namespace CyvaRix
{
	public class frmDistributionDisinfectant : baseReportDialog
	{
	    #region Constructors

		public frmDistributionDisinfectant()
		    : base()
		{
			InitializeComponent();
			
			// Every text box, including the read-only atbFLP, reports edits through OnUpdate;
			// atbFLP's text changes only when code sets it, so a new selection marks the form
			// dirty this way.
			this.txtNumberSamples.TextChanged += new System.EventHandler(this.OnUpdate);
			this.txtNumberBelowReq.TextChanged += new System.EventHandler(this.OnUpdate);
			this.txtPrevMonth.TextChanged += new System.EventHandler(this.OnUpdate);
            this.atbFLP.TextChanged += new System.EventHandler(OnUpdate);    
		}
		#endregion
			
		#region Public Methods
		
		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			if(ReportSource != null)
			{
				// We are not the initiators of data changes, so silence the "dirty data" bit.
				this.IsLoadingData = true;

                // When this section is absent the controls are left holding whatever they had
                // before, though the loading flag is still set and cleared.
                XmlNode Report = ReportSource.SelectSingleNode("CyvaRix/Data/DistDisinfection");

                if (Report != null)
                {
                    // Replaces the selection outright, so a later UpdateData writes these three
                    // names unless the user picks another one.
                    _flp = new FLP(
                        Report.SelectNodeTextOrReportError("FacName"),
                        Report.SelectNodeTextOrReportError("LocName"),
                        Report.SelectNodeTextOrReportError("ParName"));

                    this.atbFLP.Text = _flp.ToString();

                    this.txtNumberSamples.Text = Report.SelectNodeTextOrReportError("NumberSamples");
                    this.txtNumberBelowReq.Text = Report.SelectNodeTextOrReportError("NumberBelowReq");
                    this.txtPrevMonth.Text = Report.SelectNodeTextOrReportError("PrevMonth");
                }

				// Cleared only after every assignment, so the TextChanged events raised above all
				// find it true and leave IsDirty alone.
				this.IsLoadingData = false;
			}
		}
		
		/// <summary>
		/// Edits ReportSource in place and hands the same instance back; a child node that does not
		/// exist is skipped rather than created, and a null document or missing section comes back
		/// unchanged.
		/// </summary>
		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{	
			if(ReportSource != null)
			{
                XmlNode Report = ReportSource.SelectSingleNode("CyvaRix/Data/DistDisinfection");

                if (Report != null)
                {
                    XmlNode node = null;

                    node = Report.SelectSingleNode("FacName");
                    if (node != null)
                    {
                        node.InnerText = this._flp.FacName;
                    }

                    node = Report.SelectSingleNode("LocName");
                    if (node != null)
                    {
                        node.InnerText = this._flp.LocName;
                    }

                    node = Report.SelectSingleNode("ParName");
                    if (node != null)
                    {
                        node.InnerText = this._flp.ParName;
                    }

                    node = Report.SelectSingleNode("NumberSamples");
                    if (node != null)
                    {
                        node.InnerText = this.txtNumberSamples.Text;
                    }

                    node = Report.SelectSingleNode("NumberBelowReq");
                    if (node != null)
                    {
                        node.InnerText = this.txtNumberBelowReq.Text;
                    }

                    node = Report.SelectSingleNode("PrevMonth");
                    if (node != null)
                    {
                        node.InnerText = this.txtPrevMonth.Text;
                    }
                }
			}		
			return ReportSource;
		}
		
		#region Clear
		/// <summary>
		/// Does not touch IsLoadingData, so when that flag is false each box whose text actually
		/// changes here raises OnUpdate and marks the form dirty.
		/// </summary>
		public override void Clear()
		{
            // Discards the selection, so UpdateData then writes whatever names a default FLP
            // holds.
            _flp = new ZendeLia.FLP();

			this.txtNumberSamples.Text = null;
			this.txtNumberBelowReq.Text = null;
			this.txtPrevMonth.Text = null;
            this.atbFLP.Text = null;
		}
		#endregion
        #endregion


        #region Private Methods

        private void atbFLP_OnButtonClick(object sender, EventArgs e)
        {
            // A null result leaves both _flp and the displayed text as they were.
            FLP flp = GetFLP(this._flp, false, true);
            if (flp != null)
            {
                this._flp = flp;
                // Setting the text is what marks the form dirty, through the TextChanged handler
                // wired in the constructor.
                this.atbFLP.Text = this._flp.ToString();
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            Clear();
        }

		/// <summary>
		/// Shared change handler for all edit boxes; it only ever sets IsDirty to true, never back
		/// to false.
		/// </summary>
		private void OnUpdate(object sender, System.EventArgs e)
		{
			if(!this.IsLoadingData)
			{
				this.IsDirty = true;
			}
		}
		#endregion  

        #region Class Variables

        /// <summary>
        /// Starts as a default FLP so UpdateData and GetFLP have an object even before LoadData or
        /// the button has run.
        /// </summary>
        FLP _flp = new FLP();

        #endregion

        #region Windows Form Designer generated code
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
		
        private System.Windows.Forms.Label lblFormDescription;
        private System.Windows.Forms.Label lblNumberBelowReq;
        private System.Windows.Forms.TextBox txtNumberBelowReq;
        private System.Windows.Forms.Label lblNumberSamples;
        private System.Windows.Forms.TextBox txtNumberSamples;
        private System.Windows.Forms.TextBox txtPrevMonth;
        private System.Windows.Forms.Label lblPrevMonth;
        private System.Windows.Forms.GroupBox groupBoxOptionalNumSamples;
        private System.Windows.Forms.Label lblFLPDryCake;
        private ZendeLia.ZendeLiaTextBox atbFLP;
        private System.Windows.Forms.Button btnReset;
        private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblFormDescription = new System.Windows.Forms.Label();
            this.lblNumberBelowReq = new System.Windows.Forms.Label();
            this.txtNumberBelowReq = new System.Windows.Forms.TextBox();
            this.lblNumberSamples = new System.Windows.Forms.Label();
            this.txtNumberSamples = new System.Windows.Forms.TextBox();
            this.txtPrevMonth = new System.Windows.Forms.TextBox();
            this.lblPrevMonth = new System.Windows.Forms.Label();
            this.groupBoxOptionalNumSamples = new System.Windows.Forms.GroupBox();
            this.lblFLPDryCake = new System.Windows.Forms.Label();
            this.atbFLP = new ZendeLia.ZendeLiaTextBox();
            this.btnReset = new System.Windows.Forms.Button();
            this.groupBoxOptionalNumSamples.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFormDescription
            // 
            this.lblFormDescription.AutoSize = true;
            this.lblFormDescription.Location = new System.Drawing.Point(12, 9);
            this.lblFormDescription.Name = "lblFormDescription";
            this.lblFormDescription.Size = new System.Drawing.Size(166, 13);
            this.lblFormDescription.TabIndex = 0;
            this.lblFormDescription.Text = "Distribution Disinfection Reporting";
            // 
            // lblNumberBelowReq
            // 
            this.lblNumberBelowReq.AutoSize = true;
            this.lblNumberBelowReq.Location = new System.Drawing.Point(12, 101);
            this.lblNumberBelowReq.Name = "lblNumberBelowReq";
            this.lblNumberBelowReq.Size = new System.Drawing.Size(169, 13);
            this.lblNumberBelowReq.TabIndex = 2;
            this.lblNumberBelowReq.Text = "Number Below Required Residual:";
            // 
            // txtNumberBelowReq
            // 
            this.txtNumberBelowReq.Location = new System.Drawing.Point(20, 117);
            this.txtNumberBelowReq.Name = "txtNumberBelowReq";
            this.txtNumberBelowReq.Size = new System.Drawing.Size(60, 20);
            this.txtNumberBelowReq.TabIndex = 2;
            // 
            // lblNumberSamples
            // 
            this.lblNumberSamples.AutoSize = true;
            this.lblNumberSamples.Location = new System.Drawing.Point(12, 52);
            this.lblNumberSamples.Name = "lblNumberSamples";
            this.lblNumberSamples.Size = new System.Drawing.Size(148, 13);
            this.lblNumberSamples.TabIndex = 1;
            this.lblNumberSamples.Text = "Number of Samples Analyzed:";
            // 
            // txtNumberSamples
            // 
            this.txtNumberSamples.Location = new System.Drawing.Point(20, 68);
            this.txtNumberSamples.Name = "txtNumberSamples";
            this.txtNumberSamples.Size = new System.Drawing.Size(60, 20);
            this.txtNumberSamples.TabIndex = 1;
            // 
            // txtPrevMonth
            // 
            this.txtPrevMonth.Location = new System.Drawing.Point(20, 166);
            this.txtPrevMonth.Name = "txtPrevMonth";
            this.txtPrevMonth.Size = new System.Drawing.Size(60, 20);
            this.txtPrevMonth.TabIndex = 3;
            // 
            // lblPrevMonth
            // 
            this.lblPrevMonth.AutoSize = true;
            this.lblPrevMonth.Location = new System.Drawing.Point(12, 150);
            this.lblPrevMonth.Name = "lblPrevMonth";
            this.lblPrevMonth.Size = new System.Drawing.Size(142, 13);
            this.lblPrevMonth.TabIndex = 3;
            this.lblPrevMonth.Text = "Previous Month Percentage:";
            // 
            // groupBoxOptionalNumSamples
            // 
            this.groupBoxOptionalNumSamples.Controls.Add(this.lblFLPDryCake);
            this.groupBoxOptionalNumSamples.Controls.Add(this.atbFLP);
            this.groupBoxOptionalNumSamples.Location = new System.Drawing.Point(12, 202);
            this.groupBoxOptionalNumSamples.Name = "groupBoxOptionalNumSamples";
            this.groupBoxOptionalNumSamples.Size = new System.Drawing.Size(348, 72);
            this.groupBoxOptionalNumSamples.TabIndex = 9;
            this.groupBoxOptionalNumSamples.TabStop = false;
            this.groupBoxOptionalNumSamples.Text = "Optional Paramter for Number of Samples Analyzed";
            // 
            // lblFLPDryCake
            // 
            this.lblFLPDryCake.AutoSize = true;
            this.lblFLPDryCake.Location = new System.Drawing.Point(15, 21);
            this.lblFLPDryCake.Name = "lblFLPDryCake";
            this.lblFLPDryCake.Size = new System.Drawing.Size(137, 13);
            this.lblFLPDryCake.TabIndex = 1;
            this.lblFLPDryCake.Text = "Facility:Location:Parameter:";
            // 
            // atbFLP
            // 
            this.atbFLP.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbFLP.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbFLP.Location = new System.Drawing.Point(23, 37);
            this.atbFLP.Name = "atbFLP";
            this.atbFLP.ReadOnly = true;
            this.atbFLP.Size = new System.Drawing.Size(319, 20);
            this.atbFLP.TabIndex = 1;
            this.atbFLP.OnButtonClick += new System.EventHandler(this.atbFLP_OnButtonClick);
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(305, 37);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(55, 23);
            this.btnReset.TabIndex = 13;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // frmDistributionDisinfectant
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.groupBoxOptionalNumSamples);
            this.Controls.Add(this.txtPrevMonth);
            this.Controls.Add(this.lblPrevMonth);
            this.Controls.Add(this.txtNumberSamples);
            this.Controls.Add(this.lblNumberSamples);
            this.Controls.Add(this.txtNumberBelowReq);
            this.Controls.Add(this.lblNumberBelowReq);
            this.Controls.Add(this.lblFormDescription);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmDistributionDisinfectant";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmDistributionDisinfectant";
            this.groupBoxOptionalNumSamples.ResumeLayout(false);
            this.groupBoxOptionalNumSamples.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        #endregion
    }
}
