using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace ZendeLia
{
    //================================================= FORM FRMREPORTSOURCEEDITOR =========================================

    /// <summary>
    /// Edits a report's source XML as text. Save stores it through the report's editor DLL; text
    /// that is not XML, or whose root is not CyvaRix, is refused with a message.
    /// </summary>
    public class frmReportSourceEditor : Form
    {
        private ToolStrip toolStrip;
        private ToolStripButton btnSave;
        private TextBox txtSource;

        private baseReport _report;

    //      CONSTRUCTORS
    //------------------------------------------------------------------------------------------------------

        public frmReportSourceEditor(int ReportID, string Editor)
        {
            InitializeComponent();

            this.StartPosition = (this.ParentForm == null) ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;

            _report = baseReport.GetReportInstance(Editor, false);
            if (_report != null)
                _report.Init(ReportID);
        }

        private void frmReportSourceEditor_Load(object sender, EventArgs e)
        {
            this.Icon = ZendeLiaImaging.IconFromImage(ZendeLiaImaging.GetOffice2013Image16("withtextwrapping_topleft"));

            if (_report == null || _report.ReportSource == null)
            {
                ZendeLiaMessageBox.Show(this, "The source of this report could not be loaded.", "Cannot Load Report Source", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                Close();
                return;
            }

            this.Text += " - " + _report.ReportName;

            // Indented, one element a line.
            XmlWriterSettings settings = new XmlWriterSettings { Indent = true, OmitXmlDeclaration = true };
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(sb, settings))
                _report.ReportSource.Save(writer);
            txtSource.Text = sb.ToString();
            txtSource.Modified = false;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            XmlDocument doc = new XmlDocument { XmlResolver = null };
            try
            {
                doc.LoadXml(txtSource.Text);
            }
            catch (XmlException ex)
            {
                ZendeLiaMessageBox.Show(this, string.Format("The report source is not valid XML:\n\n{0}", ex.Message), "Invalid Source", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            if (doc.DocumentElement.Name != "CyvaRix")
            {
                ZendeLiaMessageBox.Show(this, "The report source must have the root element 'CyvaRix'.", "Invalid Source", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            _report.ReportSource = doc;
            _report.SaveReportSource();
            txtSource.Modified = false;
            DialogResult = DialogResult.OK;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _report != null)
                _report.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.toolStrip = new ToolStrip();
            this.btnSave = new ToolStripButton();
            this.txtSource = new TextBox();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip.Items.Add(this.btnSave);
            this.toolStrip.Name = "toolStrip";
            // 
            // btnSave
            // 
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "Save";
            this.btnSave.ToolTipText = "Save the report source";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // txtSource
            // 
            this.txtSource.AcceptsTab = true;
            this.txtSource.Dock = DockStyle.Fill;
            this.txtSource.Font = new Font(FontFamily.GenericMonospace, 9F);
            this.txtSource.MaxLength = 0;
            this.txtSource.Multiline = true;
            this.txtSource.Name = "txtSource";
            this.txtSource.ScrollBars = ScrollBars.Both;
            this.txtSource.WordWrap = false;
            // 
            // frmReportSourceEditor
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(700, 600);
            this.Controls.Add(this.txtSource);
            this.Controls.Add(this.toolStrip);
            this.Name = "frmReportSourceEditor";
            this.Text = "Edit Report Source";
            this.Load += new EventHandler(this.frmReportSourceEditor_Load);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
