/*
 * Edits the general-information section of a report XML document through eight text boxes: permit
 * number, discharge number, facility name, county, and a stream and location for both an upstream
 * and a downstream point. LoadData copies each child of CyvaRix/Data/GeneralInformation into its
 * box, and UpdateData writes the boxes back into those same nodes. Every box sends TextChanged to
 * OnUpdate, which sets IsDirty unless IsLoadingData is raised. LoadData raises that flag around
 * its writes so that loading does not count as an edit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// Summary description for frmGeneralInformation.
    /// </summary>
    public class frmGeneralInformation : baseReportDialog
    {
        /// <summary>
        /// Nothing in this class assigns this container, so Dispose skips it while it is null.
        /// </summary>
        private IContainer components;
        private Label lblGeneralInformation;
        private TextBox txtPermitNumber;
        private Label lblPermitNumber;
        private TextBox txtCounty;
        private Label lblCounty;
        private TextBox txtFacilityName;
        private Label lblFacilityName;
        private TextBox txtDischargeNumber;
        private Label lblDischargeNumber;
        private GroupBox groupBoxUpstream;
        private TextBox txtUpLocation;
        private Label lblUpLocation;
        private TextBox txtUpstream;
        private Label lblUpstream;
        private GroupBox groupBoxDownstream;
        private TextBox txtDownLocation;
        private Label lblDownLocation;
        private TextBox txtDownstream;
        private Label lblDownstream;

        public frmGeneralInformation()
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();
            // The handlers are attached after InitializeComponent because the fields are null
            // before it runs. One handler serves all eight boxes, so an edit in any box marks the
            // dialog dirty.
            this.txtPermitNumber.TextChanged += new EventHandler(this.OnUpdate);
            this.txtDischargeNumber.TextChanged += new EventHandler(this.OnUpdate);
            this.txtFacilityName.TextChanged += new EventHandler(this.OnUpdate);
            this.txtCounty.TextChanged += new EventHandler(this.OnUpdate);
            this.txtUpstream.TextChanged += new EventHandler(this.OnUpdate);
            this.txtUpLocation.TextChanged += new EventHandler(this.OnUpdate);
            this.txtDownstream.TextChanged += new EventHandler(this.OnUpdate);
            this.txtDownLocation.TextChanged += new EventHandler(this.OnUpdate);
        }

        /// <summary>
        /// ItemID is not used, and the section is found by a fixed path from the document root. If
        /// the section is missing, nothing is changed: the boxes keep their old text and the
        /// loading flag is not touched.
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            XmlNode objParent = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
			if (objParent != null)
            {
                // Sets flag to prevent "IsDirty" flag of being set
                this.IsLoadingData = true;
                // Gets the appropriate node and sets the relative control
                this.txtPermitNumber.Text = objParent.SelectNodeTextOrReportError("PermitNumber");
                this.txtDischargeNumber.Text = objParent.SelectNodeTextOrReportError("DischargeNumber");
                this.txtFacilityName.Text = objParent.SelectNodeTextOrReportError("FacilityName");
                this.txtCounty.Text = objParent.SelectNodeTextOrReportError("County");
                this.txtUpstream.Text = objParent.SelectNodeTextOrReportError("Upstream");
                this.txtUpLocation.Text = objParent.SelectNodeTextOrReportError("UpLocation");
                this.txtDownstream.Text = objParent.SelectNodeTextOrReportError("Downstream");
                this.txtDownLocation.Text = objParent.SelectNodeTextOrReportError("DownLocation");
                // Resets flag to allow normal behavior
                this.IsLoadingData = false;
            }
        }

        /// <summary>
        /// Only nodes that already exist are written. A missing child is skipped rather than
        /// created, so that box's text is not saved. The document is changed in place and the same
        /// instance is returned, and a null document comes back as null.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode objParent = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                // Get the appropriate node and set its value to that of the control
                if (objParent != null)
                {
                    // One variable is reused for every lookup. Each null check stands alone, so a
                    // missing node does not stop the later ones from being written.
                    XmlNode child = objParent.SelectSingleNode("PermitNumber");
                    if (child != null)
                    {
                        child.InnerText = this.txtPermitNumber.Text;
                    }
                    child = objParent.SelectSingleNode("DischargeNumber");
                    if (child != null)
                    {
                        child.InnerText = this.txtDischargeNumber.Text;
                    };
                    child = objParent.SelectSingleNode("FacilityName");
                    if (child != null)
                    {
                        child.InnerText = this.txtFacilityName.Text;
                    };
                    child = objParent.SelectSingleNode("County");
                    if (child != null)
                    {
                        child.InnerText = this.txtCounty.Text;
                    };
                    child = objParent.SelectSingleNode("Upstream");
                    if (child != null)
                    {
                        child.InnerText = this.txtUpstream.Text;
                    }
                    child = objParent.SelectSingleNode("UpLocation");
                    if (child != null)
                    {
                        child.InnerText = this.txtUpLocation.Text;
                    }
                    child = objParent.SelectSingleNode("Downstream");
                    if (child != null)
                    {
                        child.InnerText = this.txtDownstream.Text;
                    }
                    child = objParent.SelectSingleNode("DownLocation");
                    if (child != null)
                    {
                        child.InnerText = this.txtDownLocation.Text;
                    }
                }
            }
            return ReportSource;
        }

        /// <summary>
        /// Setting Text to null leaves the box empty. IsLoadingData is not raised here, so clearing
        /// a box that held text fires TextChanged and marks the dialog dirty.
        /// </summary>
        public override void Clear()
        {
            this.txtPermitNumber.Text = null;
            this.txtDischargeNumber.Text = null;
            this.txtFacilityName.Text = null;
            this.txtCounty.Text = null;
            this.txtUpstream.Text = null;
            this.txtUpLocation.Text = null;
            this.txtDownstream.Text = null;
            this.txtDownLocation.Text = null;
        }

        /// <summary>
        /// This handler only ever sets IsDirty to true and never sets it back to false.
        /// </summary>
        private void OnUpdate(Object sender, EventArgs e)
        {
            if (this.IsLoadingData == false)
            {
                this.IsDirty = true;
            }
        }

        /// <summary>
        /// The designer container is freed only on an explicit Dispose, not during finalization.
        /// The base class then disposes the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Required method for Designer support - do not modify
        // the contents of this method with the code editor.
        private void InitializeComponent()
        {
            this.lblGeneralInformation = new Label();
            this.txtPermitNumber = new TextBox();
            this.lblPermitNumber = new Label();
            this.txtCounty = new TextBox();
            this.lblCounty = new Label();
            this.txtFacilityName = new TextBox();
            this.lblFacilityName = new Label();
            this.txtDischargeNumber = new TextBox();
            this.lblDischargeNumber = new Label();
            this.groupBoxUpstream = new GroupBox();
            this.txtUpstream = new TextBox();
            this.lblUpstream = new Label();
            this.txtUpLocation = new TextBox();
            this.lblUpLocation = new Label();
            this.groupBoxDownstream = new GroupBox();
            this.txtDownLocation = new TextBox();
            this.lblDownLocation = new Label();
            this.txtDownstream = new TextBox();
            this.lblDownstream = new Label();
            this.groupBoxUpstream.SuspendLayout();
            this.groupBoxDownstream.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblGeneralInformation
            // 
            this.lblGeneralInformation.AutoSize = true;
            this.lblGeneralInformation.Location = new Point(12, 9);
            this.lblGeneralInformation.Name = "lblGeneralInformation";
            this.lblGeneralInformation.Size = new Size(99, 13);
            this.lblGeneralInformation.TabIndex = 0;
            this.lblGeneralInformation.Text = "General Information";
            // 
            // txtPermitNumber
            // 
            this.txtPermitNumber.Location = new Point(96, 48);
            this.txtPermitNumber.Name = "txtPermitNumber";
            this.txtPermitNumber.Size = new Size(125, 20);
            this.txtPermitNumber.TabIndex = 1;
            // 
            // lblPermitNumber
            // 
            this.lblPermitNumber.AutoSize = true;
            this.lblPermitNumber.Location = new Point(12, 51);
            this.lblPermitNumber.Name = "lblPermitNumber";
            this.lblPermitNumber.Size = new Size(67, 13);
            this.lblPermitNumber.TabIndex = 1;
            this.lblPermitNumber.Text = "NPDES No.:";
            // 
            // txtCounty
            // 
            this.txtCounty.Location = new Point(96, 110);
            this.txtCounty.Name = "txtCounty";
            this.txtCounty.Size = new Size(198, 20);
            this.txtCounty.TabIndex = 3;
            // 
            // lblCounty
            // 
            this.lblCounty.AutoSize = true;
            this.lblCounty.Location = new Point(12, 113);
            this.lblCounty.Name = "lblCounty";
            this.lblCounty.Size = new Size(43, 13);
            this.lblCounty.TabIndex = 3;
            this.lblCounty.Text = "County:";
            // 
            // txtFacilityName
            // 
            this.txtFacilityName.Location = new Point(25, 156);
            this.txtFacilityName.Name = "txtFacilityName";
            this.txtFacilityName.Size = new Size(309, 20);
            this.txtFacilityName.TabIndex = 3;
            // 
            // lblFacilityName
            // 
            this.lblFacilityName.AutoSize = true;
            this.lblFacilityName.Location = new Point(12, 140);
            this.lblFacilityName.Name = "lblFacilityName";
            this.lblFacilityName.Size = new Size(73, 13);
            this.lblFacilityName.TabIndex = 3;
            this.lblFacilityName.Text = "Facility Name:";
            // 
            // txtDischargeNumber
            // 
            this.txtDischargeNumber.Location = new Point(96, 79);
            this.txtDischargeNumber.Name = "txtDischargeNumber";
            this.txtDischargeNumber.Size = new Size(125, 20);
            this.txtDischargeNumber.TabIndex = 2;
            // 
            // lblDischargeNumber
            // 
            this.lblDischargeNumber.AutoSize = true;
            this.lblDischargeNumber.Location = new Point(12, 82);
            this.lblDischargeNumber.Name = "lblDischargeNumber";
            this.lblDischargeNumber.Size = new Size(78, 13);
            this.lblDischargeNumber.TabIndex = 2;
            this.lblDischargeNumber.Text = "Discharge No.:";
            // 
            // groupBoxUpstream
            // 
            this.groupBoxUpstream.Controls.Add(this.txtUpLocation);
            this.groupBoxUpstream.Controls.Add(this.lblUpLocation);
            this.groupBoxUpstream.Controls.Add(this.txtUpstream);
            this.groupBoxUpstream.Controls.Add(this.lblUpstream);
            this.groupBoxUpstream.Location = new Point(15, 202);
            this.groupBoxUpstream.Name = "groupBoxUpstream";
            this.groupBoxUpstream.Size = new Size(330, 115);
            this.groupBoxUpstream.TabIndex = 4;
            this.groupBoxUpstream.TabStop = false;
            this.groupBoxUpstream.Text = "Upstream";
            // 
            // txtUpstream
            // 
            this.txtUpstream.Location = new Point(20, 37);
            this.txtUpstream.Name = "txtUpstream";
            this.txtUpstream.Size = new Size(299, 20);
            this.txtUpstream.TabIndex = 1;
            // 
            // lblUpstream
            // 
            this.lblUpstream.AutoSize = true;
            this.lblUpstream.Location = new Point(7, 21);
            this.lblUpstream.Name = "lblUpstream";
            this.lblUpstream.Size = new Size(43, 13);
            this.lblUpstream.TabIndex = 1;
            this.lblUpstream.Text = "Stream:";
            // 
            // txtUpLocation
            // 
            this.txtUpLocation.Location = new Point(20, 81);
            this.txtUpLocation.Name = "txtUpLocation";
            this.txtUpLocation.Size = new Size(299, 20);
            this.txtUpLocation.TabIndex = 2;
            // 
            // lblUpLocation
            // 
            this.lblUpLocation.AutoSize = true;
            this.lblUpLocation.Location = new Point(7, 65);
            this.lblUpLocation.Name = "lblUpLocation";
            this.lblUpLocation.Size = new Size(51, 13);
            this.lblUpLocation.TabIndex = 2;
            this.lblUpLocation.Text = "Location:";
            // 
            // groupBoxDownstream
            // 
            this.groupBoxDownstream.Controls.Add(this.txtDownLocation);
            this.groupBoxDownstream.Controls.Add(this.lblDownLocation);
            this.groupBoxDownstream.Controls.Add(this.txtDownstream);
            this.groupBoxDownstream.Controls.Add(this.lblDownstream);
            this.groupBoxDownstream.Location = new Point(12, 343);
            this.groupBoxDownstream.Name = "groupBoxDownstream";
            this.groupBoxDownstream.Size = new Size(330, 115);
            this.groupBoxDownstream.TabIndex = 5;
            this.groupBoxDownstream.TabStop = false;
            this.groupBoxDownstream.Text = "Downstream";
            // 
            // txtDownLocation
            // 
            this.txtDownLocation.Location = new Point(20, 81);
            this.txtDownLocation.Name = "txtDownLocation";
            this.txtDownLocation.Size = new Size(299, 20);
            this.txtDownLocation.TabIndex = 2;
            // 
            // lblDownLocation
            // 
            this.lblDownLocation.AutoSize = true;
            this.lblDownLocation.Location = new Point(7, 65);
            this.lblDownLocation.Name = "lblDownLocation";
            this.lblDownLocation.Size = new Size(51, 13);
            this.lblDownLocation.TabIndex = 2;
            this.lblDownLocation.Text = "Location:";
            // 
            // txtDownstream
            // 
            this.txtDownstream.Location = new Point(20, 37);
            this.txtDownstream.Name = "txtDownstream";
            this.txtDownstream.Size = new Size(299, 20);
            this.txtDownstream.TabIndex = 1;
            // 
            // lblDownstream
            // 
            this.lblDownstream.AutoSize = true;
            this.lblDownstream.Location = new Point(7, 21);
            this.lblDownstream.Name = "lblDownstream";
            this.lblDownstream.Size = new Size(43, 13);
            this.lblDownstream.TabIndex = 1;
            this.lblDownstream.Text = "Stream:";
            // 
            // frmGeneralInformation
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.groupBoxDownstream);
            this.Controls.Add(this.groupBoxUpstream);
            this.Controls.Add(this.txtDischargeNumber);
            this.Controls.Add(this.lblDischargeNumber);
            this.Controls.Add(this.txtCounty);
            this.Controls.Add(this.lblCounty);
            this.Controls.Add(this.txtFacilityName);
            this.Controls.Add(this.lblFacilityName);
            this.Controls.Add(this.txtPermitNumber);
            this.Controls.Add(this.lblPermitNumber);
            this.Controls.Add(this.lblGeneralInformation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmGeneralInformation";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmGeneralInformation";
            this.groupBoxUpstream.ResumeLayout(false);
            this.groupBoxUpstream.PerformLayout();
            this.groupBoxDownstream.ResumeLayout(false);
            this.groupBoxDownstream.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
