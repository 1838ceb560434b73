/*
 * User control that shows a description with Yes and No buttons and a "Do not ask me again" box.
 * Each button passes its DialogResult to the callback given to the constructor, and DoNotAsk
 * exposes the checkbox state.
 */
using System;
using System.Windows.Forms;

namespace ZendeLia
{
    public partial class ReportInfoRequestUC : UserControl
    {
        /// <summary>
        /// May be null, in which case both buttons do nothing.
        /// </summary>
        private Action<DialogResult> CloseAction { get; set; }

        public bool DoNotAsk
        {
            get { return chkDoNotAsk.Checked; }
        }

        public ReportInfoRequestUC(Action<DialogResult> closeAction, string description)
        {
            InitializeComponent();

            CloseAction = closeAction;
            lblDescription.Text = description;
        }

        private void btnYes_Click(object sender, EventArgs e)
        {
            // Call our close action with the DialogResult.Yes arg
            if (CloseAction != null)
                CloseAction(DialogResult.Yes);
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            // Call our close action with the DialogResult.No arg
            if (CloseAction != null)
                CloseAction(DialogResult.No);
        }
    }
}
