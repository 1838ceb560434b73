/*
 * Edits one text value of a report XML document. LoadData copies the text of the
 * CyvaRix/Data/Sludge4/Site node into a multi-line box limited to four lines, the user edits it,
 * and UpdateData writes the box text back into that same node. A loading flag is raised while
 * LoadData fills the box, so the TextChanged handler marks the form dirty only for edits made
 * after loading or through Clear.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// Summary description for frmSludgeD.
    /// </summary>
    public class frmSludgeD : baseReportDialog
    {
        private IContainer components;
        private Label lblColumn;
        private Label lblSludgeD;
        private ZendeLiaTextBoxMultiLineLimit txtSludgeD;

        public frmSludgeD()
        {
            InitializeComponent();

            //Hook up event handlers.
            this.txtSludgeD.TextChanged += OnUpdate;
        }

        #region implements interface methods

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            lblColumn.Text = "Sludge Removed From Plant: D";
            // The flag is raised before the box is filled, because setting Text raises
            // TextChanged, and without the flag every load would mark the form dirty. The flag is
            // raised and lowered even when ReportSource is null.
            base.IsLoadingData = true;
            if (ReportSource != null)
            {
                txtSludgeD.Text = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Sludge4/Site");
            }
            base.IsLoadingData = false;
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // If the Site node is missing, nothing is written and the same document instance
                // is returned unchanged, so a missing node loses the edit without any error.
                XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/Sludge4/Site");
                if (node != null)
                {
                    node.InnerText = txtSludgeD.Text;
                }
            }
            return ReportSource;
        }

        public override void Clear()
        {
            // Setting Text to null raises TextChanged if the box held text, and since no load is
            // in progress, OnUpdate then marks the form dirty.
            txtSludgeD.Text = null;

        }

        #endregion

        #region event handlers

        private void OnUpdate(object sender, EventArgs e)
        {        //Set the dirty flag to true when anything is updated.
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }
        #endregion
        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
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
        private void InitializeComponent()
        {
            this.lblColumn = new System.Windows.Forms.Label();
            this.lblSludgeD = new System.Windows.Forms.Label();
            this.txtSludgeD = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.SuspendLayout();
            // 
            // lblColumn
            // 
            this.lblColumn.AutoSize = true;
            this.lblColumn.Location = new System.Drawing.Point(12, 9);
            this.lblColumn.Name = "lblColumn";
            this.lblColumn.Size = new System.Drawing.Size(156, 13);
            this.lblColumn.TabIndex = 0;
            this.lblColumn.Text = "Sludge Removed From Plant: D";
            // 
            // lblSludgeD
            // 
            this.lblSludgeD.AutoSize = true;
            this.lblSludgeD.Location = new System.Drawing.Point(12, 75);
            this.lblSludgeD.Name = "lblSludgeD";
            this.lblSludgeD.Size = new System.Drawing.Size(81, 13);
            this.lblSludgeD.TabIndex = 1;
            this.lblSludgeD.Text = "Label and Text:";
            // 
            // txtSludgeD
            // 
            this.txtSludgeD.Location = new System.Drawing.Point(21, 91);
            this.txtSludgeD.MaxLines = 4;
            this.txtSludgeD.Multiline = true;
            this.txtSludgeD.Name = "txtSludgeD";
            this.txtSludgeD.Size = new System.Drawing.Size(339, 55);
            this.txtSludgeD.TabIndex = 2;
            // 
            // frmSludgeD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.txtSludgeD);
            this.Controls.Add(this.lblSludgeD);
            this.Controls.Add(this.lblColumn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmSludgeD";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmSludgeD";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
