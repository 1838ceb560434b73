/*
 * Edits the report's general information block under CyvaRix/Data/GeneralInformation, which holds
 * four text values: PWSID, PlantID, NumPage and NumPageOf. LoadData copies each child element into
 * its own text box. UpdateData copies each box back into the matching element, if that element
 * exists. OnUpdate marks the dialog dirty for edits made outside a load. The dialog keeps no other
 * state, so the four text boxes are the whole record.
 */
using ZendeLia;
using System.Windows.Forms;

namespace CyvaRix
{
    public class frmGeneralInformation : baseReportDialog
    {
        private System.ComponentModel.IContainer components;
        private Label lblGeneralInformation;
        private Label lblPWSID;
        private TextBox txtPWSID;
        private TextBox txtPlantID;
        private Label lblPlantID;
        private TextBox txtPageNumOf;
        private Label lblPageNumOf;
        private TextBox txtPageNum;
        private Label lblPageNum;

        public frmGeneralInformation()
        {
            InitializeComponent();
            // Attached after InitializeComponent, because the text boxes do not exist before it
            // runs.
            txtPWSID.TextChanged += new System.EventHandler(OnUpdate);
            txtPlantID.TextChanged += new System.EventHandler(OnUpdate);
            txtPageNum.TextChanged += new System.EventHandler(OnUpdate);
            txtPageNumOf.TextChanged += new System.EventHandler(OnUpdate);
        }

        private void OnUpdate(object sender, System.EventArgs e)
        {
            // Text set by LoadData under IsLoadingData does not set IsDirty.
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }

        public override void LoadData(System.Xml.XmlDocument ReportSource, int ItemID)
        {
            System.Xml.XmlNode xmlNode;
            // ReportSource is dereferenced here before any null test, so callers must pass a
            // document.
            xmlNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            if (xmlNode != null)
            {
                // The flag is raised only when the element exists. With no element, no control is
                // assigned, so no guard is needed.
                IsLoadingData = true;

                txtPWSID.Text = XmlNodeEx.SelectNodeTextOrReportError(xmlNode, "PWSID");
                txtPlantID.Text = XmlNodeEx.SelectNodeTextOrReportError(xmlNode, "PlantID");
                // The txtPageNum box maps to the NumPage element, and txtPageNumOf maps to
                // NumPageOf.
                txtPageNum.Text = XmlNodeEx.SelectNodeTextOrReportError(xmlNode, "NumPage");
                txtPageNumOf.Text = XmlNodeEx.SelectNodeTextOrReportError(xmlNode, "NumPageOf");
                IsLoadingData = false;
            }
        }

        public override System.Xml.XmlDocument UpdateData(System.Xml.XmlDocument ReportSource, int ItemID)
        {
            // A null document returns null with nothing written.
            if (ReportSource != null)
            {
                System.Xml.XmlNode xmlNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                if (xmlNode != null)
                {
                    // Each value is written only into an element that already exists. A missing
                    // one is skipped, never created.
                    System.Xml.XmlNode var = xmlNode.SelectSingleNode("PWSID");
                    if (var != null)
                    {
                        var.InnerText = txtPWSID.Text;
                    }
                    var = xmlNode.SelectSingleNode("PlantID");
                    if (var != null)
                    {
                        var.InnerText = txtPlantID.Text;
                    }
                    var = xmlNode.SelectSingleNode("NumPage");
                    if (var != null)
                    {
                        var.InnerText = txtPageNum.Text;
                    }
                    var = xmlNode.SelectSingleNode("NumPageOf");
                    if (var != null)
                    {
                        var.InnerText = txtPageNumOf.Text;
                    }
                }
            }
            // The document passed in is returned, edited in place.
            return ReportSource;
        }

        public override void Clear()
        {
            // A null Text leaves each box empty. Outside a load, every box that held text raises
            // TextChanged and sets IsDirty.
            txtPWSID.Text = null;
            txtPlantID.Text = null;
            txtPageNum.Text = null;
            txtPageNumOf.Text = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The tab order runs PWS ID (1), Plant ID (2), page number (10), then page count (11). The
        /// page boxes sit on one row, with the "of:" label between them.
        /// </summary>
        private void InitializeComponent()
        {
            lblGeneralInformation = new Label();
            lblPWSID = new Label();
            txtPWSID = new TextBox();
            txtPlantID = new TextBox();
            lblPlantID = new Label();
            txtPageNumOf = new TextBox();
            lblPageNumOf = new Label();
            txtPageNum = new TextBox();
            lblPageNum = new Label();
            SuspendLayout();
            lblGeneralInformation.AutoSize = true;
            lblGeneralInformation.Location = new System.Drawing.Point(12, 9);
            lblGeneralInformation.Name = "lblGeneralInformation";
            lblGeneralInformation.Size = new System.Drawing.Size(99, 13);
            lblGeneralInformation.TabIndex = 0;
            lblGeneralInformation.Text = "General Information";
            lblPWSID.AutoSize = true;
            lblPWSID.Location = new System.Drawing.Point(15, 40);
            lblPWSID.Name = "lblPWSID";
            lblPWSID.Size = new System.Drawing.Size(49, 13);
            lblPWSID.TabIndex = 1;
            lblPWSID.Text = "PWS ID:";
            txtPWSID.Location = new System.Drawing.Point(23, 56);
            txtPWSID.Name = "txtPWSID";
            txtPWSID.Size = new System.Drawing.Size(130, 20);
            txtPWSID.TabIndex = 1;
            txtPlantID.Location = new System.Drawing.Point(23, 105);
            txtPlantID.Name = "txtPlantID";
            txtPlantID.Size = new System.Drawing.Size(50, 20);
            txtPlantID.TabIndex = 2;
            lblPlantID.AutoSize = true;
            lblPlantID.Location = new System.Drawing.Point(15, 89);
            lblPlantID.Name = "lblPlantID";
            lblPlantID.Size = new System.Drawing.Size(48, 13);
            lblPlantID.TabIndex = 2;
            lblPlantID.Text = "Plant ID:";
            txtPageNumOf.Location = new System.Drawing.Point(130, 143);
            txtPageNumOf.Name = "txtPageNumOf";
            txtPageNumOf.Size = new System.Drawing.Size(30, 20);
            txtPageNumOf.TabIndex = 11;
            lblPageNumOf.AutoSize = true;
            lblPageNumOf.Location = new System.Drawing.Point(102, 143);
            lblPageNumOf.Name = "lblPageNumOf";
            lblPageNumOf.Size = new System.Drawing.Size(19, 13);
            lblPageNumOf.TabIndex = 11;
            lblPageNumOf.Text = "of:";
            txtPageNum.Location = new System.Drawing.Point(66, 141);
            txtPageNum.Name = "txtPageNum";
            txtPageNum.Size = new System.Drawing.Size(30, 20);
            txtPageNum.TabIndex = 10;
            lblPageNum.AutoSize = true;
            lblPageNum.Location = new System.Drawing.Point(15, 143);
            lblPageNum.Name = "lblPageNum";
            lblPageNum.Size = new System.Drawing.Size(45, 13);
            lblPageNum.TabIndex = 10;
            lblPageNum.Text = "Page #:";
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(372, 535);
            ControlBox = false;
            Controls.Add(txtPageNumOf);
            Controls.Add(lblPageNumOf);
            Controls.Add(txtPageNum);
            Controls.Add(lblPageNum);
            Controls.Add(txtPlantID);
            Controls.Add(lblPlantID);
            Controls.Add(txtPWSID);
            Controls.Add(lblPWSID);
            Controls.Add(lblGeneralInformation);
            FormBorderStyle = FormBorderStyle.None;
            Name = "frmGeneralInformation";
            SizeGripStyle = SizeGripStyle.Hide;
            Text = "frmGeneralInformation";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
