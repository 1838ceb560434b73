using System.Drawing;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// Asks the user to pick one of up to four large choice buttons (image and text), below a
    /// description; the constructor flags say which buttons are shown. The one clicked is
    /// ClickedButton, and the dialog closes with OK.
    /// </summary>
    public class frmConfirmation : ZendeLiaForm
    {
        public enum ConfirmationButton { None, Button1, Button2, Button3, Button4 }

        public ConfirmationButton ClickedButton { get; private set; } = ConfirmationButton.None;

        private readonly Label lblDescription = new Label { AutoSize = true, MaximumSize = new Size(420, 0), Padding = new Padding(4) };
        private readonly Button[] _buttons = new Button[4];

        public frmConfirmation(bool Button1, bool Button2, bool Button3, bool Button4)
        {
            Text = "Confirm";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            var layout = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Padding = new Padding(8) };
            layout.Controls.Add(lblDescription);
            bool[] visible = { Button1, Button2, Button3, Button4 };
            for (int i = 0; i < 4; i++)
            {
                var choice = (ConfirmationButton)(i + 1);
                _buttons[i] = new Button { Size = new Size(420, 48), TextImageRelation = TextImageRelation.ImageBeforeText, ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleLeft, Visible = visible[i] };
                _buttons[i].Click += (s, e) => { ClickedButton = choice; DialogResult = DialogResult.OK; };
                layout.Controls.Add(_buttons[i]);
            }
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            CancelButton = cancel;
            layout.Controls.Add(cancel);
            Controls.Add(layout);
        }

        public void SetDescription(string Description) { lblDescription.Text = Description; }
        public void SetButton1(Image Image, string Text) { SetButton(0, Image, Text); }
        public void SetButton2(Image Image, string Text) { SetButton(1, Image, Text); }

        private void SetButton(int index, Image image, string text)
        {
            _buttons[index].Image = image;
            _buttons[index].Text = text;
        }
    }
}
