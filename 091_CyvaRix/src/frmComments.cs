namespace CyvaRix
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using ZendeLia;
    using System.Xml;

    /// <summary>
    /// Manage "Comments" section of report.
    /// </summary>
    public class frmComments : baseReportDialog
    {
        // Required designer variable.
        private System.ComponentModel.IContainer components = null;

        private ZendeLiaTextBoxMultiLineLimit txtComments;
        private Label lblComments;

        /// <summary>
        /// Constructor.
        /// </summary>
        public frmComments()
        {
            this.InitializeComponent();

            // Any change to the comment text, other than during loading, marks the form as needing
            // a save.
            this.txtComments.TextChanged += new System.EventHandler(this.OnUpdate);
        }

        /// <summary>
        /// Load data from Xml data templates into this view
        /// </summary>
        /// <param name="ReportSource">XmlDocument that stores all data</param>
        /// <param name="ItemID">Zero-based section number to put data into</param>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Suppresses the dirty flag while the comment is filled in from XML. The flag is
                // cleared only after the load finishes.
                this.IsLoadingData = true;

                // The reader selects the Comments node and reads its Comment child, while
                // UpdateData writes to Comments/Comment directly, creating it when it is missing.
                XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/Comments");
                if (node != null)
                {
                    // The comment box allows at most two lines (MaxLines = 2), and the loaded text
                    // goes in unchanged.
                    this.txtComments.Text = node.SelectNodeTextOrReportError("Comment");
                }

                this.IsLoadingData = false;
            }
        }

        /// <summary>
        /// Retrieve updated data from this view, put back into XML data templates
        /// </summary>
        /// <param name="ReportSource">XmlDocument containing data</param>
        /// <param name="ItemID">Zero-based section number</param>
        /// <returns></returns>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/Comments/Comment");
                XmlNode dataNode = node == null ? ReportSource.SelectSingleNode("CyvaRix/Data") : null;
                if (dataNode != null)
                    node = (dataNode.SelectSingleNode("Comments") ?? dataNode.AppendChild(ReportSource.CreateElement("Comments"))).AppendChild(ReportSource.CreateElement("Comment"));
                if (node != null)
                {
                    node.InnerText = this.txtComments.Text;
                }
            }

            return ReportSource;
        }

        /// <summary>
        /// Clear all data on this view
        /// </summary>
        public override void Clear()
        {
            // Clearing the box raises TextChanged, so the form becomes dirty unless IsLoadingData
            // is set.
            this.txtComments.Text = null;
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            // Set Form dirty (to save data) after updates by user.
            if (!this.IsLoadingData)
            {
                this.IsDirty = true;
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtComments = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.lblComments = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtComments
            // 
            this.txtComments.AcceptsReturn = true;
            this.txtComments.Location = new System.Drawing.Point(15, 50);
            this.txtComments.MaxLines = 2;
            this.txtComments.Multiline = true;
            this.txtComments.Name = "txtComments";
            this.txtComments.Size = new System.Drawing.Size(345, 40);
            this.txtComments.TabIndex = 0;
            // 
            // lblComments
            // 
            this.lblComments.AutoSize = true;
            this.lblComments.Location = new System.Drawing.Point(12, 9);
            this.lblComments.Name = "lblComments";
            this.lblComments.Size = new System.Drawing.Size(56, 13);
            this.lblComments.TabIndex = 0;
            this.lblComments.Text = "Comments";
            // 
            // frmComments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.lblComments);
            this.Controls.Add(this.txtComments);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmComments";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmComments";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
