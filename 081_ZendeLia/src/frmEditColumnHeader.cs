using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// Edits the caption of one DataView column (one line per header row). Ends with OK only when
    /// the text changed.
    /// </summary>
    public class frmEditColumnHeader : ZendeLiaForm
    {
        private TextBox txtHeader;
        private Button btnOK;
        private Button btnCancel;
        private string _originalText = "";

        public string HeaderText
        {
            get { return this.txtHeader.Text; }
            set { this.txtHeader.Text = _originalText = value ?? ""; }
        }

        public frmEditColumnHeader()
        {
            this.txtHeader = new TextBox { Multiline = true, AcceptsReturn = true, ScrollBars = ScrollBars.Vertical, Location = new Point(10, 10), Size = new Size(280, 80) };
            this.btnOK = new Button { Text = "OK", Location = new Point(134, 100), Width = 75 };
            this.btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(215, 100), Width = 75 };
            this.btnOK.Click += (s, e) =>
            {
                this.DialogResult = this.txtHeader.Text.Equals(_originalText) ? DialogResult.Cancel : DialogResult.OK;
                this.Close();
            };
            this.Controls.AddRange(new Control[] { this.txtHeader, this.btnOK, this.btnCancel });
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(300, 134);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "frmEditColumnHeader";
            this.Text = "Edit Column Header";
        }
    }
}
