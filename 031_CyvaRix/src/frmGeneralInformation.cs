/*
 * Edits the six general-information values of a report XmlDocument, stored under
 * CyvaRix/Data/GeneralInformation. LoadData copies each child node's text into a text box while
 * IsLoadingData is raised, so the TextChanged handlers wired in the constructor do not flag the
 * page; after that, any user edit sets IsDirty through OnUpdate. UpdateData writes the boxes back
 * into the same child nodes of the document it is given and returns that document. Clear empties
 * every box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

// ReSharper disable once CheckNamespace
namespace CyvaRix
{
    /// <summary>
    /// IsLoadingData and IsDirty are not declared here and come from baseReportDialog.
    /// </summary>
    public class frmGeneralInformation : baseReportDialog
    {
        private System.ComponentModel.IContainer components;
        private Label lblGeneralInformation;
        private Label lblPWSIDNumber;
        private TextBox txtPWSIDNumber;
        private Label lblPWSName;
        private TextBox txtPWSName;
        private TextBox txtSTUName;
        private Label lblSTUName;
        private TextBox txtSTUNumber;
        private Label lblSTUNumber;
        private TextBox txtOperatorName;
        private Label lblOperatorName;
        private TextBox txtCertNumber;
        private Label lblCertNumber;

        #region Constructors
        
        // ReSharper disable once SuggestBaseTypeForParameter
        public frmGeneralInformation()
        {
            InitializeComponent();

            // All six boxes share one handler, so an edit in any of them marks the page dirty.
            txtPWSName.TextChanged += OnUpdate;
            txtPWSIDNumber.TextChanged += OnUpdate;
            txtSTUName.TextChanged += OnUpdate;
            txtSTUNumber.TextChanged += OnUpdate;
            txtOperatorName.TextChanged += OnUpdate;
            txtCertNumber.TextChanged += OnUpdate;
        }

        #endregion

        #region Methods

        // ReSharper disable once SuggestBaseTypeForParameter
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // ReportSource is dereferenced without a null check, so it must not be null. When the
            // GeneralInformation section is absent, the boxes keep their current text.
            XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            if (node != null)
            {
                // The flag is raised before the assignments, so the TextChanged events they fire
                // reach OnUpdate without setting IsDirty. It is lowered afterwards so that later
                // user edits count.
                IsLoadingData = true;
                txtPWSName.Text = node.SelectNodeTextOrReportError("PWSName");
                txtPWSIDNumber.Text = node.SelectNodeTextOrReportError("PWSIDNumber");
                
                txtSTUName.Text = node.SelectNodeTextOrReportError("STUName");
                txtSTUNumber.Text = node.SelectNodeTextOrReportError("STUNumber");

                txtOperatorName.Text = node.SelectNodeTextOrReportError("OperatorName");
                txtCertNumber.Text = node.SelectNodeTextOrReportError("CertNumber");
                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Only child nodes that already exist are written. A missing section or child is skipped
        /// rather than created, so that value is not saved. The document is changed in place and
        /// the same reference is returned, which is null if null was passed.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                //Update Data, when Data Node exists
                XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                if (node != null)
                {
                    XmlNode update = node.SelectSingleNode("PWSName");
                    if (update != null)
                        update.InnerText = txtPWSName.Text;

                    update = node.SelectSingleNode("PWSIDNumber");
                    if (update != null)
                        update.InnerText = txtPWSIDNumber.Text;
                    
                    update = node.SelectSingleNode("STUName");
                    if (update != null)
                        update.InnerText = txtSTUName.Text;

                    update = node.SelectSingleNode("STUNumber");
                    if (update != null)
                        update.InnerText = txtSTUNumber.Text;
                    
                    update = node.SelectSingleNode("OperatorName");
                    if (update != null)
                        update.InnerText = txtOperatorName.Text;

                    update = node.SelectSingleNode("CertNumber");
                    if (update != null)
                        update.InnerText = txtCertNumber.Text;
                }
            }
            return ReportSource;
        }

        public override void Clear()
        {
            // Setting Text to null leaves an empty box. A box that held text raises TextChanged,
            // and IsLoadingData is false at this point, so clearing a filled page marks it dirty.
            txtPWSName.Text = null;
            txtPWSIDNumber.Text = null;
            txtSTUName.Text = null;
            txtSTUNumber.Text = null;
            txtOperatorName.Text = null;
            txtCertNumber.Text = null;
        }

        /// <summary>
        /// For example, typing in txtSTUName after a load sets IsDirty to true, while the six
        /// assignments inside LoadData leave it unchanged.
        /// </summary>
        private void OnUpdate(Object sender, EventArgs e)
        {
            if (!IsLoadingData)
                IsDirty = true;
        }

        #endregion

        #region Windows Form Designer Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose also disposes the child controls held in Controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblGeneralInformation = new System.Windows.Forms.Label();
            this.lblPWSIDNumber = new System.Windows.Forms.Label();
            this.txtPWSIDNumber = new System.Windows.Forms.TextBox();
            this.lblPWSName = new System.Windows.Forms.Label();
            this.txtPWSName = new System.Windows.Forms.TextBox();
            this.txtSTUName = new System.Windows.Forms.TextBox();
            this.lblSTUName = new System.Windows.Forms.Label();
            this.txtSTUNumber = new System.Windows.Forms.TextBox();
            this.lblSTUNumber = new System.Windows.Forms.Label();
            this.txtOperatorName = new System.Windows.Forms.TextBox();
            this.lblOperatorName = new System.Windows.Forms.Label();
            this.txtCertNumber = new System.Windows.Forms.TextBox();
            this.lblCertNumber = new System.Windows.Forms.Label();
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
            // lblPWSIDNumber
            // 
            this.lblPWSIDNumber.AutoSize = true;
            this.lblPWSIDNumber.Location = new System.Drawing.Point(12, 101);
            this.lblPWSIDNumber.Name = "lblPWSIDNumber";
            this.lblPWSIDNumber.Size = new System.Drawing.Size(56, 13);
            this.lblPWSIDNumber.TabIndex = 2;
            this.lblPWSIDNumber.Text = "PWSID #:";
            // 
            // txtPWSIDNumber
            // 
            this.txtPWSIDNumber.Location = new System.Drawing.Point(20, 117);
            this.txtPWSIDNumber.Name = "txtPWSIDNumber";
            this.txtPWSIDNumber.Size = new System.Drawing.Size(166, 20);
            this.txtPWSIDNumber.TabIndex = 2;
            // 
            // lblPWSName
            // 
            this.lblPWSName.AutoSize = true;
            this.lblPWSName.Location = new System.Drawing.Point(12, 52);
            this.lblPWSName.Name = "lblPWSName";
            this.lblPWSName.Size = new System.Drawing.Size(66, 13);
            this.lblPWSName.TabIndex = 1;
            this.lblPWSName.Text = "PWS Name:";
            // 
            // txtPWSName
            // 
            this.txtPWSName.Location = new System.Drawing.Point(20, 68);
            this.txtPWSName.Name = "txtPWSName";
            this.txtPWSName.Size = new System.Drawing.Size(318, 20);
            this.txtPWSName.TabIndex = 1;
            // 
            // txtSTUName
            // 
            this.txtSTUName.Location = new System.Drawing.Point(20, 166);
            this.txtSTUName.Name = "txtSTUName";
            this.txtSTUName.Size = new System.Drawing.Size(318, 20);
            this.txtSTUName.TabIndex = 3;
            // 
            // lblSTUName
            // 
            this.lblSTUName.AutoSize = true;
            this.lblSTUName.Location = new System.Drawing.Point(12, 150);
            this.lblSTUName.Name = "lblSTUName";
            this.lblSTUName.Size = new System.Drawing.Size(63, 13);
            this.lblSTUName.TabIndex = 3;
            this.lblSTUName.Text = "STU Name:";
            // 
            // txtSTUNumber
            // 
            this.txtSTUNumber.Location = new System.Drawing.Point(20, 215);
            this.txtSTUNumber.Name = "txtSTUNumber";
            this.txtSTUNumber.Size = new System.Drawing.Size(166, 20);
            this.txtSTUNumber.TabIndex = 4;
            // 
            // lblSTUNumber
            // 
            this.lblSTUNumber.AutoSize = true;
            this.lblSTUNumber.Location = new System.Drawing.Point(12, 199);
            this.lblSTUNumber.Name = "lblSTUNumber";
            this.lblSTUNumber.Size = new System.Drawing.Size(42, 13);
            this.lblSTUNumber.TabIndex = 4;
            this.lblSTUNumber.Text = "STU #:";
            // 
            // txtOperatorName
            // 
            this.txtOperatorName.Location = new System.Drawing.Point(20, 264);
            this.txtOperatorName.Name = "txtOperatorName";
            this.txtOperatorName.Size = new System.Drawing.Size(318, 20);
            this.txtOperatorName.TabIndex = 5;
            // 
            // lblOperatorName
            // 
            this.lblOperatorName.AutoSize = true;
            this.lblOperatorName.Location = new System.Drawing.Point(12, 248);
            this.lblOperatorName.Name = "lblOperatorName";
            this.lblOperatorName.Size = new System.Drawing.Size(78, 13);
            this.lblOperatorName.TabIndex = 5;
            this.lblOperatorName.Text = "Plant Operator:";
            // 
            // txtCertNumber
            // 
            this.txtCertNumber.Location = new System.Drawing.Point(20, 313);
            this.txtCertNumber.Name = "txtCertNumber";
            this.txtCertNumber.Size = new System.Drawing.Size(166, 20);
            this.txtCertNumber.TabIndex = 6;
            // 
            // lblCertNumber
            // 
            this.lblCertNumber.AutoSize = true;
            this.lblCertNumber.Location = new System.Drawing.Point(12, 297);
            this.lblCertNumber.Name = "lblCertNumber";
            this.lblCertNumber.Size = new System.Drawing.Size(75, 13);
            this.lblCertNumber.TabIndex = 6;
            this.lblCertNumber.Text = "Certification #:";
            // 
            // frmGeneralInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.txtOperatorName);
            this.Controls.Add(this.lblOperatorName);
            this.Controls.Add(this.txtCertNumber);
            this.Controls.Add(this.lblCertNumber);
            this.Controls.Add(this.txtSTUName);
            this.Controls.Add(this.lblSTUName);
            this.Controls.Add(this.txtSTUNumber);
            this.Controls.Add(this.lblSTUNumber);
            this.Controls.Add(this.txtPWSName);
            this.Controls.Add(this.lblPWSName);
            this.Controls.Add(this.txtPWSIDNumber);
            this.Controls.Add(this.lblPWSIDNumber);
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
