/*
 * Binds the nine text boxes of a borderless dialog to the child elements of
 * CyvaRix/Data/GeneralInformation in a report XML document. LoadData copies each child's text into
 * its box while IsLoadingData is set. UpdateData writes the boxes back into the same children, and
 * Clear empties the boxes. Every box's TextChanged event goes to OnUpdate, which sets the
 * inherited IsDirty flag only for changes made while IsLoadingData is false. That is why LoadData
 * raises IsLoadingData before it assigns any text and lowers it afterwards.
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
	/// Report page driven through the LoadData, UpdateData and Clear overrides. The element names
	/// must match between LoadData and UpdateData, and some differ from the control names:
	/// txtRecWater maps to Receiving and txtPlantOperator maps to Operator.
	/// </summary>
	public class frmGeneralInformation : ZendeLia.baseReportDialog
	{
		/// <summary>
		/// InitializeComponent never assigns this container, so it stays null and Dispose skips it.
		/// </summary>
		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblTitle;

        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.Label lblFacility;
        private System.Windows.Forms.TextBox txtFacility;
        private System.Windows.Forms.TextBox txtPermitNumber;
        private System.Windows.Forms.TextBox txtRecWater;
        private System.Windows.Forms.Label lblRecWater;
        private System.Windows.Forms.TextBox txtPlantType;
        private System.Windows.Forms.Label lblPlantType;
        private System.Windows.Forms.TextBox txtCounty;
        private System.Windows.Forms.Label lblCounty;
        private System.Windows.Forms.TextBox txtPlantOperator;
        private System.Windows.Forms.Label lblPlantOperator;
        private System.Windows.Forms.TextBox txtPopulation;
        private System.Windows.Forms.Label lblPopulation;
        private System.Windows.Forms.TextBox txtNameTitle;
        private System.Windows.Forms.Label lblNameTitle;
        private System.Windows.Forms.TextBox txtMailTo;
        private System.Windows.Forms.Label lblMailTo;

		/// <summary>
		/// The controls must exist before their TextChanged events can be subscribed, so
		/// InitializeComponent has to run first.
		/// </summary>
		public frmGeneralInformation()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            //
            // Setup event dispatching for when information changes on the form
            // This will help trigger the Save button to be enabled so they know they need to save their work.
            //
            this.txtPermitNumber.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtFacility.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtRecWater.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtPlantType.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtCounty.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtPlantOperator.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtPopulation.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtNameTitle.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtMailTo.TextChanged += new System.EventHandler(this.OnUpdate);
		}

		/// <summary>
		/// On a null document it returns before touching IsLoadingData, so the boxes and the dirty
		/// state stay as they were.
		/// </summary>
		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			/* check for a null document */
			if (ReportSource == null)
				return;

			/* prevent processing of events */
			IsLoadingData = true;

			// Get the GeneralInformation node from the report xml
			XmlNode GenInfoNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
			// If the GeneralInformation element is absent, every box keeps whatever text it held
			// before this call.
			if (GenInfoNode != null)
			{
				// Each assignment raises TextChanged, but OnUpdate ignores it because
				// IsLoadingData is true here.
				txtPermitNumber.Text = GenInfoNode.SelectNodeTextOrReportError("PermitNumber");
				txtFacility.Text     = GenInfoNode.SelectNodeTextOrReportError("Facility");
				// Read from Receiving; UpdateData writes txtRecWater back to that same element
				// name.
				txtRecWater.Text     = GenInfoNode.SelectNodeTextOrReportError("Receiving");
				txtPlantType.Text    = GenInfoNode.SelectNodeTextOrReportError("PlantType");
				txtCounty.Text       = GenInfoNode.SelectNodeTextOrReportError("County");
                // Read from Operator, the element that UpdateData fills from txtPlantOperator.
                txtPlantOperator.Text= GenInfoNode.SelectNodeTextOrReportError("Operator");
                txtPopulation.Text   = GenInfoNode.SelectNodeTextOrReportError("Population");
				txtNameTitle.Text    = GenInfoNode.SelectNodeTextOrReportError("NameTitle");
				txtMailTo.Text       = GenInfoNode.SelectNodeTextOrReportError("MailTo");
			}

			/* restore event processing */
			IsLoadingData = false;
		}

		/// <summary>
		/// Writes the box contents into existing child elements and returns the same document
		/// instance it received, or null when given null. A child element that is absent is not
		/// created, so that box's text is not stored anywhere.
		/// </summary>
		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			// verify that the report source has been specified
			if (ReportSource != null)
			{
				// Same path as LoadData, so saved values land in the element they were loaded
				// from.
				XmlNode GenInfoNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
				if (GenInfoNode != null)
				{
                    //
                    // Iterate through all General Information variables and assign their values from the form
                    //
                    XmlNode data = null;
                    // One variable is reused for every lookup; each null check skips only its own
                    // field, so the remaining fields are still written.
                    data = GenInfoNode.SelectSingleNode("PermitNumber");
                    if (data != null)
                        data.InnerText = this.txtPermitNumber.Text;
                    data = GenInfoNode.SelectSingleNode("Facility");
                    if (data != null)
                        data.InnerText = this.txtFacility.Text;
                    data = GenInfoNode.SelectSingleNode("Receiving");
                    if (data != null)
                        data.InnerText = this.txtRecWater.Text;
                    data = GenInfoNode.SelectSingleNode("PlantType");
                    if (data != null)
                        data.InnerText = this.txtPlantType.Text;
                    data = GenInfoNode.SelectSingleNode("County");
                    if (data != null)
                        data.InnerText = this.txtCounty.Text;
                    data = GenInfoNode.SelectSingleNode("Operator");
                    if (data != null)
                        data.InnerText = this.txtPlantOperator.Text;
                    data = GenInfoNode.SelectSingleNode("Population");
                    if (data != null)
                        data.InnerText = this.txtPopulation.Text;
                    data = GenInfoNode.SelectSingleNode("NameTitle");
                    if (data != null)
                        data.InnerText = this.txtNameTitle.Text;
                    data = GenInfoNode.SelectSingleNode("MailTo");
                    if (data != null)
                        data.InnerText = this.txtMailTo.Text;
				} //end if GenInfoNode != null
			} // end if ReportSource != null

			// return the modified xml report source document
			return ReportSource;
		}

		/// <summary>
		/// Assigning null leaves a TextBox empty. A box that held text raises TextChanged, so Clear
		/// sets IsDirty unless IsLoadingData is true at the time.
		/// </summary>
		public override void Clear()
		{
            //
            // Iterate through all General Information variables and clear their values for the form
            //
            this.txtPermitNumber.Text = null;
            this.txtFacility.Text = null;
            this.txtRecWater.Text = null;
            this.txtPlantType.Text = null;
            this.txtCounty.Text = null;
            this.txtPlantOperator.Text = null;
            this.txtPopulation.Text = null;
            this.txtNameTitle.Text = null;
            this.txtMailTo.Text = null;
		}
        
		/// <summary>
		/// Shared handler for all nine boxes; which box changed makes no difference.
		/// </summary>
		private void OnUpdate(object sender, System.EventArgs e)
		{
			// Filters out the programmatic changes made inside LoadData; once set, IsDirty is not
			// reset by this handler.
			if (!this.IsLoadingData)
				this.IsDirty = true;
		}
        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on explicit disposal (disposing true); the base class
            // is disposed in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblHeader = new System.Windows.Forms.Label();
            this.lblFacility = new System.Windows.Forms.Label();
            this.txtFacility = new System.Windows.Forms.TextBox();
            this.txtPermitNumber = new System.Windows.Forms.TextBox();
            this.txtRecWater = new System.Windows.Forms.TextBox();
            this.lblRecWater = new System.Windows.Forms.Label();
            this.txtPlantType = new System.Windows.Forms.TextBox();
            this.lblPlantType = new System.Windows.Forms.Label();
            this.txtCounty = new System.Windows.Forms.TextBox();
            this.lblCounty = new System.Windows.Forms.Label();
            this.txtPlantOperator = new System.Windows.Forms.TextBox();
            this.lblPlantOperator = new System.Windows.Forms.Label();
            this.txtPopulation = new System.Windows.Forms.TextBox();
            this.lblPopulation = new System.Windows.Forms.Label();
            this.txtNameTitle = new System.Windows.Forms.TextBox();
            this.lblNameTitle = new System.Windows.Forms.Label();
            this.txtMailTo = new System.Windows.Forms.TextBox();
            this.lblMailTo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(12, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(99, 13);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "General Information";
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Location = new System.Drawing.Point(12, 55);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(99, 13);
            this.lblHeader.TabIndex = 1;
            this.lblHeader.Text = "NPDES Permit No.:";
            // 
            // lblFacility
            // 
            this.lblFacility.AutoSize = true;
            this.lblFacility.Location = new System.Drawing.Point(12, 104);
            this.lblFacility.Name = "lblFacility";
            this.lblFacility.Size = new System.Drawing.Size(73, 13);
            this.lblFacility.TabIndex = 2;
            this.lblFacility.Text = "Facility Name:";
            // 
            // txtFacility
            // 
            this.txtFacility.Location = new System.Drawing.Point(21, 120);
            this.txtFacility.Name = "txtFacility";
            this.txtFacility.Size = new System.Drawing.Size(250, 20);
            this.txtFacility.TabIndex = 2;
            // 
            // txtPermitNumber
            // 
            this.txtPermitNumber.Location = new System.Drawing.Point(21, 71);
            this.txtPermitNumber.Name = "txtPermitNumber";
            this.txtPermitNumber.Size = new System.Drawing.Size(175, 20);
            this.txtPermitNumber.TabIndex = 1;
            // 
            // txtRecWater
            // 
            this.txtRecWater.Location = new System.Drawing.Point(21, 169);
            this.txtRecWater.Name = "txtRecWater";
            this.txtRecWater.Size = new System.Drawing.Size(250, 20);
            this.txtRecWater.TabIndex = 3;
            // 
            // lblRecWater
            // 
            this.lblRecWater.AutoSize = true;
            this.lblRecWater.Location = new System.Drawing.Point(12, 153);
            this.lblRecWater.Name = "lblRecWater";
            this.lblRecWater.Size = new System.Drawing.Size(90, 13);
            this.lblRecWater.TabIndex = 3;
            this.lblRecWater.Text = "Receiving Water:";
            // 
            // txtPlantType
            // 
            this.txtPlantType.Location = new System.Drawing.Point(21, 218);
            this.txtPlantType.Name = "txtPlantType";
            this.txtPlantType.Size = new System.Drawing.Size(175, 20);
            this.txtPlantType.TabIndex = 4;
            // 
            // lblPlantType
            // 
            this.lblPlantType.AutoSize = true;
            this.lblPlantType.Location = new System.Drawing.Point(12, 202);
            this.lblPlantType.Name = "lblPlantType";
            this.lblPlantType.Size = new System.Drawing.Size(61, 13);
            this.lblPlantType.TabIndex = 4;
            this.lblPlantType.Text = "Plant Type:";
            // 
            // txtCounty
            // 
            this.txtCounty.Location = new System.Drawing.Point(21, 267);
            this.txtCounty.Name = "txtCounty";
            this.txtCounty.Size = new System.Drawing.Size(175, 20);
            this.txtCounty.TabIndex = 5;
            // 
            // lblCounty
            // 
            this.lblCounty.AutoSize = true;
            this.lblCounty.Location = new System.Drawing.Point(12, 251);
            this.lblCounty.Name = "lblCounty";
            this.lblCounty.Size = new System.Drawing.Size(43, 13);
            this.lblCounty.TabIndex = 5;
            this.lblCounty.Text = "County:";
            // 
            // txtPlantOperator
            // 
            this.txtPlantOperator.Location = new System.Drawing.Point(21, 316);
            this.txtPlantOperator.Name = "txtPlantOperator";
            this.txtPlantOperator.Size = new System.Drawing.Size(250, 20);
            this.txtPlantOperator.TabIndex = 6;
            // 
            // lblPlantOperator
            // 
            this.lblPlantOperator.AutoSize = true;
            this.lblPlantOperator.Location = new System.Drawing.Point(12, 300);
            this.lblPlantOperator.Name = "lblPlantOperator";
            this.lblPlantOperator.Size = new System.Drawing.Size(78, 13);
            this.lblPlantOperator.TabIndex = 6;
            this.lblPlantOperator.Text = "Plant Operator:";
            // 
            // txtPopulation
            // 
            this.txtPopulation.Location = new System.Drawing.Point(21, 365);
            this.txtPopulation.Name = "txtPopulation";
            this.txtPopulation.Size = new System.Drawing.Size(100, 20);
            this.txtPopulation.TabIndex = 7;
            // 
            // lblPopulation
            // 
            this.lblPopulation.AutoSize = true;
            this.lblPopulation.Location = new System.Drawing.Point(12, 349);
            this.lblPopulation.Name = "lblPopulation";
            this.lblPopulation.Size = new System.Drawing.Size(97, 13);
            this.lblPopulation.TabIndex = 7;
            this.lblPopulation.Text = "Population Served:";
            // 
            // txtNameTitle
            // 
            this.txtNameTitle.Location = new System.Drawing.Point(21, 414);
            this.txtNameTitle.Name = "txtNameTitle";
            this.txtNameTitle.Size = new System.Drawing.Size(250, 20);
            this.txtNameTitle.TabIndex = 8;
            // 
            // lblNameTitle
            // 
            this.lblNameTitle.AutoSize = true;
            this.lblNameTitle.Location = new System.Drawing.Point(12, 398);
            this.lblNameTitle.Name = "lblNameTitle";
            this.lblNameTitle.Size = new System.Drawing.Size(82, 13);
            this.lblNameTitle.TabIndex = 8;
            this.lblNameTitle.Text = "Name and Title:";
            // 
            // txtMailTo
            // 
            this.txtMailTo.Location = new System.Drawing.Point(21, 463);
            this.txtMailTo.Name = "txtMailTo";
            this.txtMailTo.Size = new System.Drawing.Size(325, 20);
            this.txtMailTo.TabIndex = 9;
            // 
            // lblMailTo
            // 
            this.lblMailTo.AutoSize = true;
            this.lblMailTo.Location = new System.Drawing.Point(12, 447);
            this.lblMailTo.Name = "lblMailTo";
            this.lblMailTo.Size = new System.Drawing.Size(80, 13);
            this.lblMailTo.TabIndex = 9;
            this.lblMailTo.Text = "Mail Report To:";
            // 
            // frmGeneralInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.txtMailTo);
            this.Controls.Add(this.lblMailTo);
            this.Controls.Add(this.txtNameTitle);
            this.Controls.Add(this.lblNameTitle);
            this.Controls.Add(this.txtPopulation);
            this.Controls.Add(this.lblPopulation);
            this.Controls.Add(this.txtPlantOperator);
            this.Controls.Add(this.lblPlantOperator);
            this.Controls.Add(this.txtCounty);
            this.Controls.Add(this.lblCounty);
            this.Controls.Add(this.txtPlantType);
            this.Controls.Add(this.lblPlantType);
            this.Controls.Add(this.txtRecWater);
            this.Controls.Add(this.lblRecWater);
            this.Controls.Add(this.txtPermitNumber);
            this.Controls.Add(this.txtFacility);
            this.Controls.Add(this.lblFacility);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmGeneralInformation";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmGeneralInformation";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
