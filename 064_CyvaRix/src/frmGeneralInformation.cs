/*
 * Binds a report dialog page to the GeneralInformation element of the report XML. LoadData copies
 * four text values and the DisChlor flag into the controls, UpdateData writes the controls back
 * into the child elements that already exist, and Clear resets them. Every control change goes to
 * OnUpdate, which marks the page dirty unless IsLoadingData shows that LoadData is the one filling
 * the controls.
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
    /// Dialog page for the report's general information: the water system and plant identifiers,
    /// page numbering and the chloramine flag, kept under CyvaRix/Data/GeneralInformation.
    /// </summary>
    public class frmGeneralInformation : baseReportDialog
    {
        public frmGeneralInformation()
            : base()
        {
            InitializeComponent();

            // All editable controls share one handler. Both radio buttons are hooked, so one
            // toggle can raise OnUpdate twice, which only sets the same flag again.
            this.txtPWSID.TextChanged += OnUpdate;
            this.txtPlantID.TextChanged += OnUpdate;
            this.txtPageNum.TextChanged += OnUpdate;
            this.txtPageNumOf.TextChanged += OnUpdate;
            this.rdoNo.CheckedChanged += OnUpdate;
            this.rdoYes.CheckedChanged += OnUpdate;
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            XmlNode GenInfo = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            // If the element is absent, the controls keep whatever they showed before; nothing is
            // reset here.
            if (GenInfo != null)
            {
                // Raised while the controls are filled so the TextChanged and CheckedChanged
                // events fired by these assignments do not set IsDirty.
                IsLoadingData = true;
                txtPWSID.Text = GenInfo.SelectNodeTextOrReportError("PWSID");
                txtPlantID.Text = GenInfo.SelectNodeTextOrReportError("PlantID");
                txtPageNum.Text = GenInfo.SelectNodeTextOrReportError("NumPage");
                txtPageNumOf.Text = GenInfo.SelectNodeTextOrReportError("NumPageOf");
                string disInfected = GenInfo.SelectNodeTextOrReportError("DisChlor");
                // The flag is matched case-insensitively against "0" and "1": "1" leaves Yes
                // checked and No unchecked, "0" the reverse, and any other text leaves both
                // unchecked.
                rdoNo.Checked = 0 == string.Compare(disInfected, "0", true);
                rdoYes.Checked = 0 == string.Compare(disInfected, "1", true);

                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Missing child elements are skipped rather than created. The same document instance is
        /// returned, unchanged if ReportSource or GeneralInformation is absent.
        /// </summary>
        public override System.Xml.XmlDocument UpdateData(System.Xml.XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode GenInfo = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                if (GenInfo != null)
                {
                    XmlNode node = GenInfo.SelectSingleNode("PWSID");
                    if (node != null)
                    {
                        node.InnerText = this.txtPWSID.Text;
                    }
                    node = GenInfo.SelectSingleNode("PlantID");
                    if (node != null)
                    {
                        node.InnerText = this.txtPlantID.Text;
                    }
                    node = GenInfo.SelectSingleNode("NumPage");
                    if (node != null)
                    {
                        node.InnerText = this.txtPageNum.Text;
                    }
                    node = GenInfo.SelectSingleNode("NumPageOf");
                    if (node != null)
                    {
                        node.InnerText = this.txtPageNumOf.Text;
                    }
                    node = GenInfo.SelectSingleNode("DisChlor");
                    if (node != null)
                    {
                        // Only a checked Yes is stored as "1"; No, or neither button checked, is
                        // stored as "0".
                        node.InnerText = rdoYes.Checked ? "1" : "0";
                    }
                }
            }

            return ReportSource;
        }

        /// <summary>
        /// Clear all data on form
        /// </summary>
        public override void Clear()
        {
            this.txtPWSID.Text = null;
            this.txtPlantID.Text = null;
            this.txtPageNum.Text = null;
            this.txtPageNumOf.Text = null;
            // No is the default choice after clearing. Clear does not raise IsLoadingData, so
            // changes made here pass through OnUpdate and can set IsDirty.
            this.rdoNo.Checked = true;
            this.rdoYes.Checked = false;
        }

        /// <summary>
        /// Only ever sets IsDirty to true, never back to false.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData)
                IsDirty = true;
        }

        #region Windows Form Designer generated code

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

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the contents of this method with the code editor.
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
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rdoYes = new System.Windows.Forms.RadioButton();
            this.rdoNo = new System.Windows.Forms.RadioButton();
            this.groupBox2.SuspendLayout();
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
            this.txtPageNumOf.Location = new System.Drawing.Point(130, 143);
            this.txtPageNumOf.Name = "txtPageNumOf";
            this.txtPageNumOf.Size = new System.Drawing.Size(30, 20);
            this.txtPageNumOf.TabIndex = 4;
            // 
            // lblPageNumOf
            // 
            this.lblPageNumOf.AutoSize = true;
            this.lblPageNumOf.Location = new System.Drawing.Point(102, 143);
            this.lblPageNumOf.Name = "lblPageNumOf";
            this.lblPageNumOf.Size = new System.Drawing.Size(19, 13);
            this.lblPageNumOf.TabIndex = 4;
            this.lblPageNumOf.Text = "of:";
            // 
            // txtPageNum
            // 
            this.txtPageNum.Location = new System.Drawing.Point(66, 141);
            this.txtPageNum.Name = "txtPageNum";
            this.txtPageNum.Size = new System.Drawing.Size(30, 20);
            this.txtPageNum.TabIndex = 3;
            // 
            // lblPageNum
            // 
            this.lblPageNum.AutoSize = true;
            this.lblPageNum.Location = new System.Drawing.Point(15, 143);
            this.lblPageNum.Name = "lblPageNum";
            this.lblPageNum.Size = new System.Drawing.Size(45, 13);
            this.lblPageNum.TabIndex = 3;
            this.lblPageNum.Text = "Page #:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rdoYes);
            this.groupBox2.Controls.Add(this.rdoNo);
            this.groupBox2.Location = new System.Drawing.Point(18, 189);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(160, 70);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Disinfectant Chloramines?";
            // 
            // rdoYes
            // 
            this.rdoYes.AutoSize = true;
            this.rdoYes.Location = new System.Drawing.Point(15, 42);
            this.rdoYes.Name = "rdoYes";
            this.rdoYes.Size = new System.Drawing.Size(43, 17);
            this.rdoYes.TabIndex = 6;
            this.rdoYes.TabStop = true;
            this.rdoYes.Text = "Yes";
            this.rdoYes.UseVisualStyleBackColor = true;
            // 
            // rdoNo
            // 
            this.rdoNo.AutoSize = true;
            this.rdoNo.Location = new System.Drawing.Point(15, 19);
            this.rdoNo.Name = "rdoNo";
            this.rdoNo.Size = new System.Drawing.Size(39, 17);
            this.rdoNo.TabIndex = 5;
            this.rdoNo.TabStop = true;
            this.rdoNo.Text = "No";
            this.rdoNo.UseVisualStyleBackColor = true;
            // 
            // frmGeneralInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox2);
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
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label lblGeneralInformation;
        private System.Windows.Forms.Label lblPWSID;
        private System.Windows.Forms.TextBox txtPWSID;
        private System.Windows.Forms.TextBox txtPlantID;
        private System.Windows.Forms.Label lblPlantID;
        private System.Windows.Forms.TextBox txtPageNumOf;
        private System.Windows.Forms.Label lblPageNumOf;
        private System.Windows.Forms.TextBox txtPageNum;
        private System.Windows.Forms.Label lblPageNum;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rdoYes;
        private System.Windows.Forms.RadioButton rdoNo;

    }
}
