using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// Print preview of a document (Document), over the form that asked for it; with a print job
    /// the window takes the job's document name.
    /// </summary>
    public class frmPrintPreview : PrintPreviewDialog
    {
        public frmPrintPreview(Form owner, PrintJobInfo info = null)
        {
            Owner = owner;
            StartPosition = FormStartPosition.CenterParent;
            if (info != null && !string.IsNullOrEmpty(info.DocumentName))
                Text = info.DocumentName;
        }
    }
}
