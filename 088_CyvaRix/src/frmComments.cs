/*
 * Edits a single free-text comment held in a report XML document. LoadData copies
 * CyvaRix/Data/Comments/Comment into the multi-line box with IsLoadingData raised, so the
 * TextChanged event this causes does not mark the dialog dirty. Any later user edit sets IsDirty
 * through OnUpdate. UpdateData writes the box back into the same document and creates the Comments
 * and Comment elements under CyvaRix/Data when they are absent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public class frmComments : baseReportDialog
    {
        private IContainer components = (IContainer) null;
        private Label lblComments;
        private ZendeLiaTextBoxMultiLineLimit txtComments;

        public frmComments()
        {
            this.InitializeComponent();
            this.txtComments.TextChanged += new EventHandler(this.OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource == null)
                return;
            // Raised around the Text assignment so that OnUpdate ignores the TextChanged event the
            // assignment fires.
            this.IsLoadingData = true;
            XmlNode xmlNode = ReportSource.SelectSingleNode("CyvaRix/Data/Comments");
            if (xmlNode != null)
                this.txtComments.Text = xmlNode.SelectNodeTextOrReportError("Comment");
            this.IsLoadingData = false;
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // An existing Comment element is overwritten in place; only when it is missing is
                // the Data node looked up, so that a new element can be built. For a document with
                // CyvaRix/Data but no Comments, this appends
                // <Comments><Comment>text</Comment></Comments>. With no Data node nothing is
                // written and the document is returned unchanged.
                XmlNode xmlNode = ReportSource.SelectSingleNode("CyvaRix/Data/Comments/Comment");
                XmlNode dataNode = xmlNode == null ? ReportSource.SelectSingleNode("CyvaRix/Data") : null;
                if (dataNode != null)
                    xmlNode = (dataNode.SelectSingleNode("Comments") ?? dataNode.AppendChild(ReportSource.CreateElement("Comments"))).AppendChild(ReportSource.CreateElement("Comment"));
                if (xmlNode != null)
                    xmlNode.InnerText = this.txtComments.Text;
            }
            return ReportSource;
        }

        public override void Clear()
        {
            this.txtComments.Text = (string) null;
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            if (this.IsLoadingData)
                return;
            this.IsDirty = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblComments = new Label();
            this.txtComments = new ZendeLiaTextBoxMultiLineLimit();
            this.SuspendLayout();
            this.lblComments.AutoSize = true;
            this.lblComments.Location = new Point(12, 9);
            this.lblComments.Name = "lblComments";
            this.lblComments.Size = new Size(56, 13);
            this.lblComments.TabIndex = 1;
            this.lblComments.Text = "Comments";
            this.txtComments.Location = new Point(20, 50);
            this.txtComments.MaxLines = 4;
            this.txtComments.Multiline = true;
            this.txtComments.Name = "txtComments";
            this.txtComments.Size = new Size(332, 65);
            this.txtComments.TabIndex = 2;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add((Control) this.txtComments);
            this.Controls.Add((Control) this.lblComments);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = nameof (frmComments);
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.Text = nameof (frmComments);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
