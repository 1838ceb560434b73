using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// Print options of the event journal: which parts go on the printout.
    /// </summary>
    public class frmEventJournalPrint : ZendeLiaForm
    {
        private readonly CheckBox chkEventDetail = new CheckBox { Text = "Event detail", AutoSize = true, Checked = true };
        private readonly CheckBox chkActionList = new CheckBox { Text = "Action list", AutoSize = true, Checked = true };
        private readonly CheckBox chkActionDetail = new CheckBox { Text = "Action detail", AutoSize = true };

        public bool PrintEventDetail => chkEventDetail.Checked;
        public bool PrintActionList => chkActionList.Checked;
        public bool PrintActionDetail => chkActionDetail.Checked;

        public frmEventJournalPrint()
        {
            Text = "Print Event Journal";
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
            layout.Controls.AddRange(new Control[] { chkEventDetail, chkActionList, chkActionDetail, ok, cancel });
            Controls.Add(layout);
        }
    }
}
