/*
 * Edits the header and facility name of a report kept in an XmlDocument. LoadData fills both boxes
 * from the GeneralInformation node while IsLoadingData is set, so the TextChanged handler that
 * both boxes share leaves IsDirty alone. Typing afterwards sets IsDirty. UpdateData writes the
 * boxes back only into Header and Facility elements that already exist. The same document object
 * is returned whether or not anything was written.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
    /// <summary>
    /// Panel for the report header and facility name under CyvaRix/Data/GeneralInformation.
    /// </summary>
    public class frmGeneralInformation : ZendeLia.baseReportDialog
    {
        private IContainer components;
        private Label lblTitle;
        private Label lblHeader;
        private Label lblFacility;
        private TextBox txtFacility;
        private TextBox txtHeader;

        public frmGeneralInformation()
        {
            InitializeComponent();
            txtHeader.TextChanged += OnUpdate;
            txtFacility.TextChanged += OnUpdate;
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            XmlNode node;

            if (ReportSource != null)
            {
                // Keeps OnUpdate from reacting to the TextChanged events raised by the two
                // assignments below.
                IsLoadingData = true;
                node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                // With no GeneralInformation node, both boxes keep their previous text.
                if (node != null)
                {
                    txtHeader.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(node, "Header");
                    txtFacility.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(node, "Facility");
                }

                IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            XmlNode GINode;
            XmlNode node;

            if (ReportSource != null)
            {
                GINode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                if (GINode != null)
                {
                    node = GINode.SelectSingleNode("Header");
                    // Unlike the comment panel, a missing element is not created here, so the
                    // typed header is not saved.
                    if (node != null)
                    {
                        node.InnerText = txtHeader.Text;
                    }
                    node = GINode.SelectSingleNode("Facility");
                    if (node != null)
                    {
                        node.InnerText = txtFacility.Text;
                    }
                }
            }

            return ReportSource;
        }

        public override void Clear()
        {
            // Both assignments raise TextChanged outside a load, so clearing filled boxes sets
            // IsDirty.
            txtHeader.Text = null;
            txtFacility.Text = null;
        }

        /// <summary>
        /// One handler serves both boxes; it only ever raises the flag and never resets it.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblHeader = new System.Windows.Forms.Label();
            this.lblFacility = new System.Windows.Forms.Label();
            this.txtFacility = new System.Windows.Forms.TextBox();
            this.txtHeader = new System.Windows.Forms.TextBox();
            this.SuspendLayout();

            // lblTitle 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(12, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(99, 13);
            this.lblTitle.TabIndex = 5;
            this.lblTitle.Text = "General Information";

            // lblHeader 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Location = new System.Drawing.Point(12, 55);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(45, 13);
            this.lblHeader.TabIndex = 6;
            this.lblHeader.Text = "Header:";

            // lblFacility 
            this.lblFacility.AutoSize = true;
            this.lblFacility.Location = new System.Drawing.Point(12, 124);
            this.lblFacility.Name = "lblFacility";
            this.lblFacility.Size = new System.Drawing.Size(42, 13);
            this.lblFacility.TabIndex = 7;
            this.lblFacility.Text = "Facility:";

            // txtFacility 
            this.txtFacility.Location = new System.Drawing.Point(21, 140);
            this.txtFacility.Name = "txtFacility";
            this.txtFacility.Size = new System.Drawing.Size(200, 20);
            this.txtFacility.TabIndex = 2;

            // txtHeader 
            this.txtHeader.Location = new System.Drawing.Point(21, 71);
            this.txtHeader.Name = "txtHeader";
            this.txtHeader.Size = new System.Drawing.Size(200, 20);
            this.txtHeader.TabIndex = 1;

            // frmGeneralInformation 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.txtHeader);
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
    }
}
