/*
 * Edits the five GeneralInformation values of a report's XML source through text boxes. LoadData
 * copies element text into the boxes, UpdateData writes the box text back into the same elements,
 * and Clear empties the boxes. Any text change sets IsDirty, except while LoadData holds
 * IsLoadingData raised, so filling the boxes from the document does not count as an edit.
 */
using ZendeLia;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
    /// <summary>
    /// Setup page for the plant identification and page numbering values under
    /// CyvaRix/Data/GeneralInformation.
    /// </summary>
    public class frmGeneralInformation : baseReportDialog
    {
        private IContainer components;

        public frmGeneralInformation()
        {
            InitializeComponent();

            // Every box shares OnUpdate, so a change in any one of them flags the whole page as
            // dirty.
            txtPWSID.TextChanged += new EventHandler(OnUpdate);
            txtPlantID.TextChanged += new EventHandler(OnUpdate);
            txtPWSName.TextChanged += new EventHandler(OnUpdate);
            txtPageNum.TextChanged += new EventHandler(OnUpdate);
            txtPageNumOf.TextChanged += new EventHandler(OnUpdate);
        }

        /// <summary>
        /// Leaves the boxes unchanged when the document has no GeneralInformation element.
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            XmlNode child;

            child = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");

            if (child != null)
            {
                // Raised before the five assignments because each one raises TextChanged; without
                // it, merely loading a report would mark the page dirty.
                IsLoadingData = true;

                txtPWSID.Text = XmlNodeEx.SelectNodeTextOrReportError(child, "PWSID");
                txtPlantID.Text = XmlNodeEx.SelectNodeTextOrReportError(child, "PlantID");
                txtPWSName.Text = XmlNodeEx.SelectNodeTextOrReportError(child, "PWSName");
                txtPageNum.Text = XmlNodeEx.SelectNodeTextOrReportError(child, "NumPage");
                txtPageNumOf.Text = XmlNodeEx.SelectNodeTextOrReportError(child, "NumPageOf");

                IsLoadingData = false;
            }
        }
        /// <summary>
        /// Overwrites only elements that already exist; a missing child is skipped rather than
        /// created, so the report's new-source builder must create all five. The document passed in
        /// is modified in place and returned.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode child;

                child = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");

                if (child != null)
                {
                    XmlNode tmpChild;

                    tmpChild = child.SelectSingleNode("PWSID");
                    if (tmpChild != null)
                    {
                        tmpChild.InnerText = txtPWSID.Text;
                    }

                    tmpChild = child.SelectSingleNode("PlantID");
                    if (tmpChild != null)
                    {
                        tmpChild.InnerText = txtPlantID.Text;
                    }

                    tmpChild = child.SelectSingleNode("PWSName");
                    if (tmpChild != null)
                    {
                        tmpChild.InnerText = txtPWSName.Text;
                    }

                    tmpChild = child.SelectSingleNode("NumPage");
                    if (tmpChild != null)
                    {
                        tmpChild.InnerText = txtPageNum.Text;
                    }

                    tmpChild = child.SelectSingleNode("NumPageOf");
                    if (tmpChild != null)
                    {
                        tmpChild.InnerText = txtPageNumOf.Text;
                    }
                }
            }

            return ReportSource;
        }
        /// <summary>
        /// IsLoadingData is not raised here, so clearing boxes that held text fires TextChanged and
        /// marks the page dirty.
        /// </summary>
        public override void Clear()
        {
            txtPWSID.Text = null;
            txtPlantID.Text = null;
            txtPWSName.Text = null;
            txtPageNum.Text = null;
            txtPageNumOf.Text = null;
        }
        private void OnUpdate(object sender, EventArgs e)
        {
            // Any edit made after loading finishes sets the flag; nothing in this class resets it
            // to false.
            if (!IsLoadingData) IsDirty = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Tab order follows the vertical layout: PWS ID 1, Plant ID 2, PWS Name 3, page number 4,
        /// then the 'of' count 5, with each label sharing its text box's index.
        /// </summary>
        private void InitializeComponent()
        {
            lblGeneralInformation = new System.Windows.Forms.Label();
            lblPWSID = new System.Windows.Forms.Label();
            txtPWSID = new System.Windows.Forms.TextBox();
            txtPlantID = new System.Windows.Forms.TextBox();
            lblPlantID = new System.Windows.Forms.Label();
            txtPageNumOf = new System.Windows.Forms.TextBox();
            lblPageNumOf = new System.Windows.Forms.Label();
            txtPageNum = new System.Windows.Forms.TextBox();
            lblPageNum = new System.Windows.Forms.Label();
            txtPWSName = new System.Windows.Forms.TextBox();
            lblPWSName = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // lblGeneralInformation
            // 
            lblGeneralInformation.AutoSize = true;
            lblGeneralInformation.Location = new System.Drawing.Point(12, 9);
            lblGeneralInformation.Name = "lblGeneralInformation";
            lblGeneralInformation.Size = new System.Drawing.Size(99, 13);
            lblGeneralInformation.TabIndex = 0;
            lblGeneralInformation.Text = "General Information";
            // 
            // lblPWSID
            // 
            lblPWSID.AutoSize = true;
            lblPWSID.Location = new System.Drawing.Point(15, 40);
            lblPWSID.Name = "lblPWSID";
            lblPWSID.Size = new System.Drawing.Size(49, 13);
            lblPWSID.TabIndex = 1;
            lblPWSID.Text = "PWS ID:";
            // 
            // txtPWSID
            // 
            txtPWSID.Location = new System.Drawing.Point(23, 56);
            txtPWSID.Name = "txtPWSID";
            txtPWSID.Size = new System.Drawing.Size(130, 20);
            txtPWSID.TabIndex = 1;
            // 
            // txtPlantID
            // 
            txtPlantID.Location = new System.Drawing.Point(23, 105);
            txtPlantID.Name = "txtPlantID";
            txtPlantID.Size = new System.Drawing.Size(50, 20);
            txtPlantID.TabIndex = 2;
            // 
            // lblPlantID
            // 
            lblPlantID.AutoSize = true;
            lblPlantID.Location = new System.Drawing.Point(15, 89);
            lblPlantID.Name = "lblPlantID";
            lblPlantID.Size = new System.Drawing.Size(48, 13);
            lblPlantID.TabIndex = 2;
            lblPlantID.Text = "Plant ID:";
            // 
            // txtPageNumOf
            // 
            txtPageNumOf.Location = new System.Drawing.Point(130, 192);
            txtPageNumOf.Name = "txtPageNumOf";
            txtPageNumOf.Size = new System.Drawing.Size(30, 20);
            txtPageNumOf.TabIndex = 5;
            // 
            // lblPageNumOf
            // 
            lblPageNumOf.AutoSize = true;
            lblPageNumOf.Location = new System.Drawing.Point(102, 192);
            lblPageNumOf.Name = "lblPageNumOf";
            lblPageNumOf.Size = new System.Drawing.Size(19, 13);
            lblPageNumOf.TabIndex = 5;
            lblPageNumOf.Text = "of:";
            // 
            // txtPageNum
            // 
            txtPageNum.Location = new System.Drawing.Point(66, 190);
            txtPageNum.Name = "txtPageNum";
            txtPageNum.Size = new System.Drawing.Size(30, 20);
            txtPageNum.TabIndex = 4;
            // 
            // lblPageNum
            // 
            lblPageNum.AutoSize = true;
            lblPageNum.Location = new System.Drawing.Point(15, 192);
            lblPageNum.Name = "lblPageNum";
            lblPageNum.Size = new System.Drawing.Size(45, 13);
            lblPageNum.TabIndex = 4;
            lblPageNum.Text = "Page #:";
            // 
            // txtPWSName
            // 
            txtPWSName.Location = new System.Drawing.Point(23, 154);
            txtPWSName.Name = "txtPWSName";
            txtPWSName.Size = new System.Drawing.Size(318, 20);
            txtPWSName.TabIndex = 3;
            // 
            // lblPWSName
            // 
            lblPWSName.AutoSize = true;
            lblPWSName.Location = new System.Drawing.Point(15, 138);
            lblPWSName.Name = "lblPWSName";
            lblPWSName.Size = new System.Drawing.Size(66, 13);
            lblPWSName.TabIndex = 3;
            lblPWSName.Text = "PWS Name:";
            // 
            // frmGeneralInformation
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(372, 535);
            ControlBox = false;
            Controls.Add(txtPWSName);
            Controls.Add(lblPWSName);
            Controls.Add(txtPageNumOf);
            Controls.Add(lblPageNumOf);
            Controls.Add(txtPageNum);
            Controls.Add(lblPageNum);
            Controls.Add(txtPlantID);
            Controls.Add(lblPlantID);
            Controls.Add(txtPWSID);
            Controls.Add(lblPWSID);
            Controls.Add(lblGeneralInformation);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "frmGeneralInformation";
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            Text = "frmGeneralInformation";
            ResumeLayout(false);
            PerformLayout();

        }

        /// <summary>
        /// Created and placed by InitializeComponent; the five text boxes carry the values that
        /// LoadData, UpdateData and Clear move to and from the XML.
        /// </summary>
        private Label lblGeneralInformation;
        private Label lblPWSID;
        private TextBox txtPWSID;
        private TextBox txtPlantID;
        private Label lblPlantID;
        private TextBox txtPageNumOf;
        private Label lblPageNumOf;
        private TextBox txtPageNum;
        private Label lblPageNum;
        private TextBox txtPWSName;
        private Label lblPWSName;
    }
}
