/*
 * Edits four free-text fields that describe the permit and the facility, each mapped one-to-one to
 * a child of the GeneralInformation element. LoadData copies those children into the text boxes
 * with IsLoadingData raised, so the TextChanged handlers wired in the constructor do not flag an
 * edit. After that, any typing sets IsDirty through OnUpdate. UpdateData writes the boxes back
 * child by child, and Clear empties them.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// Page for the permit number and facility name, owner and location, kept as four child
    /// elements of CyvaRix/Data/GeneralInformation.
    /// </summary>
    public class frmGeneralInformation : baseReportDialog
    {
        //------------------------------------------ 
        #region "Declarations"
        //------------------------------------------ 
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblGeneralInformation;
        private System.Windows.Forms.TextBox txtPermitNumber;
        private System.Windows.Forms.Label lblPermitNumber;
        private System.Windows.Forms.TextBox txtFacilityOwner;
        private System.Windows.Forms.Label lblFacilityOwner;
        private System.Windows.Forms.TextBox txtFacilityName;
        private System.Windows.Forms.Label lblFacilityName;
        private System.Windows.Forms.TextBox txtLocation;
        private System.Windows.Forms.Label lblLocation;

        #endregion
        //------------------------------------------ 
        #region "Constructor"
        //------------------------------------------ 
        public frmGeneralInformation()
        {
            this.InitializeComponent();

            // All four boxes share one handler, and it does not matter which box changed.
            this.txtPermitNumber.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtFacilityName.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtFacilityOwner.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtLocation.TextChanged += new System.EventHandler(this.OnUpdate);
        }
        #endregion
        //------------------------------------------ 
        #region "Overrides"
        //------------------------------------------ 
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {

            if (ReportSource != null)
            {
                XmlNode xmlInput = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");

                // Unlike the column pages, the loading flag is raised only when the element
                // exists. With no element, the boxes keep their current text.
                if (xmlInput != null)
                {
                    this.IsLoadingData = true;

                    // Each box takes the text of its own child, read through
                    // SelectNodeTextOrReportError.
                    txtPermitNumber.Text = xmlInput.SelectNodeTextOrReportError("PermitNumber");
                    txtFacilityName.Text = xmlInput.SelectNodeTextOrReportError("FacilityName");
                    txtFacilityOwner.Text = xmlInput.SelectNodeTextOrReportError("FacilityOwner");
                    txtLocation.Text = xmlInput.SelectNodeTextOrReportError("Location");
                    // Lowered after the last assignment so that later typing counts as an edit.
                    this.IsLoadingData = false;
                }

            }
        }
        //------------------------------------------ 
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {

                XmlNode xmlInput = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                if (xmlInput != null)
                {
                    // Each child is checked on its own. A document missing, say, Location still
                    // gets the other three updated.
                    XmlNode xmlChild = xmlInput.SelectSingleNode("PermitNumber");
                    if (xmlChild != null)
                    {
                        // The box text replaces the child's whole content, so an empty box writes
                        // an empty element.
                        xmlChild.InnerText = txtPermitNumber.Text;
                    }
                    xmlChild = xmlInput.SelectSingleNode("FacilityName");
                    if (xmlChild != null)
                    {
                        xmlChild.InnerText = txtFacilityName.Text;
                    }
                    xmlChild = xmlInput.SelectSingleNode("FacilityOwner");
                    if (xmlChild != null)
                    {
                        xmlChild.InnerText = txtFacilityOwner.Text;
                    }
                    xmlChild = xmlInput.SelectSingleNode("Location");
                    if (xmlChild != null)
                    {
                        xmlChild.InnerText = txtLocation.Text;
                    }
                }
            }

            // Returns the incoming document after editing it in place, or null if null was passed.
            return (ReportSource);
        }
        //------------------------------------------ 
        public override void Clear()
        {
            // A null Text empties a box. Each box that held text fires TextChanged and, since no
            // load is in progress, marks the page dirty.
            txtPermitNumber.Text = null;
            txtFacilityName.Text = null;
            txtFacilityOwner.Text = null;
            txtLocation.Text = null;
        }
        #endregion
        //------------------------------------------ 
        #region "Event Code"
        private void OnUpdate(object sender, System.EventArgs e)
        {
            // Ignores the TextChanged events raised while LoadData fills the boxes.
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }
        #endregion
        //------------------------------------------
        #region "Windows Form Designer generated code"

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true, before the base class's
            // own cleanup.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Tab moves through permit number, facility name, owner and location (TabIndex 2, 4, 6,
        /// 8). The page is drawn without a border or control box.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblGeneralInformation = new System.Windows.Forms.Label();
            this.txtPermitNumber = new System.Windows.Forms.TextBox();
            this.lblPermitNumber = new System.Windows.Forms.Label();
            this.txtFacilityOwner = new System.Windows.Forms.TextBox();
            this.lblFacilityOwner = new System.Windows.Forms.Label();
            this.txtFacilityName = new System.Windows.Forms.TextBox();
            this.lblFacilityName = new System.Windows.Forms.Label();
            this.txtLocation = new System.Windows.Forms.TextBox();
            this.lblLocation = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblGeneralInformation
            // 
            this.lblGeneralInformation.AutoSize = true;
            this.lblGeneralInformation.Location = new System.Drawing.Point(12, 9);
            this.lblGeneralInformation.Name = "lblGeneralInformation";
            this.lblGeneralInformation.Size = new System.Drawing.Size(99, 13);
            this.lblGeneralInformation.TabIndex = 0;
            this.lblGeneralInformation.Text = "General Information";
            // 
            // txtPermitNumber
            // 
            this.txtPermitNumber.Location = new System.Drawing.Point(25, 67);
            this.txtPermitNumber.Name = "txtPermitNumber";
            this.txtPermitNumber.Size = new System.Drawing.Size(167, 20);
            this.txtPermitNumber.TabIndex = 2;
            // 
            // lblPermitNumber
            // 
            this.lblPermitNumber.AutoSize = true;
            this.lblPermitNumber.Location = new System.Drawing.Point(12, 51);
            this.lblPermitNumber.Name = "lblPermitNumber";
            this.lblPermitNumber.Size = new System.Drawing.Size(105, 13);
            this.lblPermitNumber.TabIndex = 1;
            this.lblPermitNumber.Text = "SPEDES Permit No.:";
            // 
            // txtFacilityOwner
            // 
            this.txtFacilityOwner.Location = new System.Drawing.Point(25, 175);
            this.txtFacilityOwner.Name = "txtFacilityOwner";
            this.txtFacilityOwner.Size = new System.Drawing.Size(309, 20);
            this.txtFacilityOwner.TabIndex = 6;
            // 
            // lblFacilityOwner
            // 
            this.lblFacilityOwner.AutoSize = true;
            this.lblFacilityOwner.Location = new System.Drawing.Point(12, 159);
            this.lblFacilityOwner.Name = "lblFacilityOwner";
            this.lblFacilityOwner.Size = new System.Drawing.Size(76, 13);
            this.lblFacilityOwner.TabIndex = 5;
            this.lblFacilityOwner.Text = "Facility Owner:";
            // 
            // txtFacilityName
            // 
            this.txtFacilityName.Location = new System.Drawing.Point(25, 121);
            this.txtFacilityName.Name = "txtFacilityName";
            this.txtFacilityName.Size = new System.Drawing.Size(309, 20);
            this.txtFacilityName.TabIndex = 4;
            // 
            // lblFacilityName
            // 
            this.lblFacilityName.AutoSize = true;
            this.lblFacilityName.Location = new System.Drawing.Point(12, 105);
            this.lblFacilityName.Name = "lblFacilityName";
            this.lblFacilityName.Size = new System.Drawing.Size(73, 13);
            this.lblFacilityName.TabIndex = 3;
            this.lblFacilityName.Text = "Facility Name:";
            // 
            // txtLocation
            // 
            this.txtLocation.Location = new System.Drawing.Point(25, 229);
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.Size = new System.Drawing.Size(309, 20);
            this.txtLocation.TabIndex = 8;
            // 
            // lblLocation
            // 
            this.lblLocation.AutoSize = true;
            this.lblLocation.Location = new System.Drawing.Point(12, 213);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(86, 13);
            this.lblLocation.TabIndex = 7;
            this.lblLocation.Text = "Facility Location:";
            // 
            // frmGeneralInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.txtLocation);
            this.Controls.Add(this.lblLocation);
            this.Controls.Add(this.txtFacilityOwner);
            this.Controls.Add(this.lblFacilityOwner);
            this.Controls.Add(this.txtFacilityName);
            this.Controls.Add(this.lblFacilityName);
            this.Controls.Add(this.txtPermitNumber);
            this.Controls.Add(this.lblPermitNumber);
            this.Controls.Add(this.lblGeneralInformation);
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
