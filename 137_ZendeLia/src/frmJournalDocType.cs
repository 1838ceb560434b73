using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// Asks which kind of document to attach to a journal action: an action document from a
    /// template, a logged document, or an external file (DocumentType; None when none is chosen).
    /// </summary>
    public class frmJournalDocType : ZendeLiaForm
    {
        private readonly RadioButton rdoAction = new RadioButton { Text = "Action document (from a template)", AutoSize = true };
        private readonly RadioButton rdoLogged = new RadioButton { Text = "Logged document", AutoSize = true };
        private readonly RadioButton rdoExternal = new RadioButton { Text = "External file", AutoSize = true };

        public JournalDocumentType DocumentType =>
            rdoAction.Checked ? JournalDocumentType.Action : rdoLogged.Checked ? JournalDocumentType.Logged : rdoExternal.Checked ? JournalDocumentType.External : JournalDocumentType.None;

        public frmJournalDocType()
        {
            Text = "Document Type";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            AcceptButton = ok;
            CancelButton = cancel;
            var layout = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Padding = new Padding(8) };
            layout.Controls.AddRange(new Control[] { rdoAction, rdoLogged, rdoExternal, ok, cancel });
            Controls.Add(layout);
        }
    }
}
