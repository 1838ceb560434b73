using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// Asked before closing all documents: lists the ones with unsaved changes, checked for saving.
    /// Yes saves the checked ones (their DoSave is set), No discards all changes, Cancel keeps
    /// everything open.
    /// </summary>
    public class frmCloseAll : ZendeLiaForm
    {
        private Label lblInfo;
        private Label lblWarning;
        private CheckedListBox lstItems;
        private readonly SaveItemList _itemList;

        public frmCloseAll(SaveItemList ItemList)
        {
            _itemList = ItemList;
            this.lblInfo = new Label { Dock = DockStyle.Top, Height = 24, TextAlign = ContentAlignment.MiddleLeft };
            this.lblWarning = new Label { Dock = DockStyle.Top, Height = 36, ForeColor = Color.DarkRed, Visible = false };
            this.lstItems = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            Button btnNo = new Button { Text = "Don't Save", DialogResult = DialogResult.No };
            Button btnYes = new Button { Text = "Save", DialogResult = DialogResult.Yes };
            btnYes.Click += btnYes_Click;
            buttons.Controls.AddRange(new Control[] { btnCancel, btnNo, btnYes });
            this.Controls.AddRange(new Control[] { this.lstItems, this.lblWarning, this.lblInfo, buttons });
            this.AcceptButton = btnYes;
            this.CancelButton = btnCancel;
            this.ClientSize = new Size(380, 260);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "frmCloseAll";
            this.Text = "Save Changes";

            foreach (SaveItem item in _itemList)
                if (item.Dirty)
                    this.lstItems.Items.Add(item.Name, item.DoSave);
        }

        public SaveItemList ItemList => _itemList;

        public string InfoText { get { return lblInfo.Text; } set { lblInfo.Text = value; } }

        public string WarningText { get { return lblWarning.Text; } set { lblWarning.Text = value; } }

        public bool ShowWarning { get { return lblWarning.Visible; } set { lblWarning.Visible = value; } }

        private void btnYes_Click(object sender, EventArgs e)
        {
            // Items without changes are not listed and are not saved.
            int index = 0;
            foreach (SaveItem item in _itemList)
                item.DoSave = item.Dirty ? lstItems.GetItemChecked(index++) : false;
        }
    }
}
