/*
 * Shows and edits the PWS ID, plant ID, PWS name and page numbering stored under
 * CyvaRix/Data/GeneralInformation in the report XML. LoadData copies each element's text into a
 * text box, and UpdateData copies each box back unchanged into the matching element of the same
 * document. Text changes go through OnUpdate, which sets the inherited IsDirty flag only when
 * IsLoadingData is clear.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public class frmGeneralInformation : ZendeLia.baseReportDialog
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label      lblGeneralInformation;
        private System.Windows.Forms.Label      lblPWSID;
        private System.Windows.Forms.TextBox    txtPWSID;
        private System.Windows.Forms.TextBox    txtPlantID;
        private System.Windows.Forms.Label      lblPlantID;
        private System.Windows.Forms.TextBox    txtPageNumOf;
        private System.Windows.Forms.Label      lblPageNumOf;
        private System.Windows.Forms.TextBox    txtPageNum;
        private System.Windows.Forms.Label      lblPageNum;
        private System.Windows.Forms.TextBox    txtPWSName;
        private System.Windows.Forms.Label      lblPWSName;

        public frmGeneralInformation()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Attached after InitializeComponent so designer setup raises no dirty flag; all five
            // boxes share the one handler.
            txtPWSID.TextChanged        += new EventHandler(OnUpdate);
            txtPlantID.TextChanged      += new EventHandler(OnUpdate);
            txtPWSName.TextChanged      += new EventHandler(OnUpdate);
            txtPageNum.TextChanged      += new EventHandler(OnUpdate);
            txtPageNumOf.TextChanged    += new EventHandler(OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // ReportSource is dereferenced here without a null check, unlike in UpdateData.
            XmlNode SourceDocNode      = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            if (SourceDocNode != null)
            {
                // Set only when the node exists, so the assignments below do not mark the form
                // dirty through OnUpdate.
                IsLoadingData           = true;

                txtPWSID.Text           = SourceDocNode.SelectNodeTextOrReportError("PWSID");
                txtPlantID.Text         = SourceDocNode.SelectNodeTextOrReportError("PlantID");
                txtPWSName.Text         = SourceDocNode.SelectNodeTextOrReportError("PWSName");
                // Page number and page count are kept as free text; nothing here checks that they
                // are numbers or that the page is within the count.
                txtPageNum.Text         = SourceDocNode.SelectNodeTextOrReportError("NumPage");
                txtPageNumOf.Text       = SourceDocNode.SelectNodeTextOrReportError("NumPageOf");

                IsLoadingData           = false;
            }
        }


        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode DataNode    = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                if (DataNode != null)
                {
                    XmlNode DestNode;

                    // Each box maps to exactly one child element; an element that is missing is
                    // skipped, not created.
                    DestNode        = DataNode.SelectSingleNode("PWSID");
                    if (DestNode != null)
                    {
                        DestNode.InnerText  = txtPWSID.Text;
                    }

                    DestNode        = DataNode.SelectSingleNode("PlantID");
                    if (DestNode != null)
                    {
                        DestNode.InnerText  = txtPlantID.Text;
                    }

                    DestNode        = DataNode.SelectSingleNode("PWSName");
                    if (DestNode != null)
                    {
                        DestNode.InnerText  = txtPWSName.Text;
                    }

                    DestNode        = DataNode.SelectSingleNode("NumPage");
                    if (DestNode != null)
                    {
                        DestNode.InnerText  = txtPageNum.Text;
                    }

                    DestNode        = DataNode.SelectSingleNode("NumPageOf");
                    if (DestNode != null)
                    {
                        DestNode.InnerText  = txtPageNumOf.Text;
                    }
                }
            }

            // Returns the caller's document, modified in place.
            return ReportSource;
        }

        public override void Clear()
        {
            // Runs without IsLoadingData, so clearing a box that held text fires OnUpdate and
            // marks the form dirty.
            txtPWSID.Text       = null;
            txtPlantID.Text     = null;
            txtPWSName.Text     = null;
            txtPageNum.Text     = null;
            txtPageNumOf.Text   = null;
        }

        private void OnUpdate(Object sender, EventArgs e)
        {
            // Edits raised while LoadData fills the boxes are ignored.
            if (!IsLoadingData)
            {
                IsDirty         = true;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.lblGeneralInformation = new System.Windows.Forms.Label();
            this.lblPWSID = new System.Windows.Forms.Label();
            this.txtPWSID = new System.Windows.Forms.TextBox();
            this.txtPlantID = new System.Windows.Forms.TextBox();
            this.lblPlantID = new System.Windows.Forms.Label();
            this.txtPageNumOf = new System.Windows.Forms.TextBox();
            this.lblPageNumOf = new System.Windows.Forms.Label();
            this.txtPageNum = new System.Windows.Forms.TextBox();
            this.lblPageNum = new System.Windows.Forms.Label();
            this.txtPWSName = new System.Windows.Forms.TextBox();
            this.lblPWSName = new System.Windows.Forms.Label();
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
            // lblPWSID
            // 
            this.lblPWSID.AutoSize = true;
            this.lblPWSID.Location = new System.Drawing.Point(15, 40);
            this.lblPWSID.Name = "lblPWSID";
            this.lblPWSID.Size = new System.Drawing.Size(49, 13);
            this.lblPWSID.TabIndex = 1;
            this.lblPWSID.Text = "PWS ID:";
            // 
            // txtPWSID
            // 
            this.txtPWSID.Location = new System.Drawing.Point(23, 56);
            this.txtPWSID.Name = "txtPWSID";
            this.txtPWSID.Size = new System.Drawing.Size(130, 20);
            this.txtPWSID.TabIndex = 1;
            // 
            // txtPlantID
            // 
            this.txtPlantID.Location = new System.Drawing.Point(23, 105);
            this.txtPlantID.Name = "txtPlantID";
            this.txtPlantID.Size = new System.Drawing.Size(50, 20);
            this.txtPlantID.TabIndex = 2;
            // 
            // lblPlantID
            // 
            this.lblPlantID.AutoSize = true;
            this.lblPlantID.Location = new System.Drawing.Point(15, 89);
            this.lblPlantID.Name = "lblPlantID";
            this.lblPlantID.Size = new System.Drawing.Size(48, 13);
            this.lblPlantID.TabIndex = 2;
            this.lblPlantID.Text = "Plant ID:";
            // 
            // txtPageNumOf
            // 
            this.txtPageNumOf.Location = new System.Drawing.Point(130, 192);
            this.txtPageNumOf.Name = "txtPageNumOf";
            this.txtPageNumOf.Size = new System.Drawing.Size(30, 20);
            this.txtPageNumOf.TabIndex = 5;
            // 
            // lblPageNumOf
            // 
            this.lblPageNumOf.AutoSize = true;
            this.lblPageNumOf.Location = new System.Drawing.Point(102, 192);
            this.lblPageNumOf.Name = "lblPageNumOf";
            this.lblPageNumOf.Size = new System.Drawing.Size(19, 13);
            this.lblPageNumOf.TabIndex = 5;
            this.lblPageNumOf.Text = "of:";
            // 
            // txtPageNum
            // 
            this.txtPageNum.Location = new System.Drawing.Point(66, 190);
            this.txtPageNum.Name = "txtPageNum";
            this.txtPageNum.Size = new System.Drawing.Size(30, 20);
            this.txtPageNum.TabIndex = 4;
            // 
            // lblPageNum
            // 
            this.lblPageNum.AutoSize = true;
            this.lblPageNum.Location = new System.Drawing.Point(15, 192);
            this.lblPageNum.Name = "lblPageNum";
            this.lblPageNum.Size = new System.Drawing.Size(45, 13);
            this.lblPageNum.TabIndex = 4;
            this.lblPageNum.Text = "Page #:";
            // 
            // txtPWSName
            // 
            this.txtPWSName.Location = new System.Drawing.Point(23, 154);
            this.txtPWSName.Name = "txtPWSName";
            this.txtPWSName.Size = new System.Drawing.Size(318, 20);
            this.txtPWSName.TabIndex = 3;
            // 
            // lblPWSName
            // 
            this.lblPWSName.AutoSize = true;
            this.lblPWSName.Location = new System.Drawing.Point(15, 138);
            this.lblPWSName.Name = "lblPWSName";
            this.lblPWSName.Size = new System.Drawing.Size(66, 13);
            this.lblPWSName.TabIndex = 3;
            this.lblPWSName.Text = "PWS Name:";
            // 
            // frmGeneralInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.txtPWSName);
            this.Controls.Add(this.lblPWSName);
            this.Controls.Add(this.txtPageNumOf);
            this.Controls.Add(this.lblPageNumOf);
            this.Controls.Add(this.txtPageNum);
            this.Controls.Add(this.lblPageNum);
            this.Controls.Add(this.txtPlantID);
            this.Controls.Add(this.lblPlantID);
            this.Controls.Add(this.txtPWSID);
            this.Controls.Add(this.lblPWSID);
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
