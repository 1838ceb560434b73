/*
 * Places a fixed-size label and a ZendeLiaTextBox side by side in one control. Text is forwarded
 * to the text box and LabelText to the label. A Return key release in the inner box validates the
 * control and then raises EnterPressed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZendeLia
{
    public class ZendeLiaLabeledTextBox : UserControl
    {
        Label _label;
        ZendeLiaTextBox _textBox;

        public Label Label
        {
            get
            {
                return _label;
            }
        }

        public ZendeLiaTextBox TextBox
        {
            get
            {
                return _textBox;
            }
        }

        public override string Text 
        {
            get
            {
                return _textBox.Text;
            }
            set
            {
                _textBox.Text = value;
            }
        }

        public string LabelText
        {
            get
            {
                return _label.Text;
            }
            set
            {
                _label.Text = value;
            }
        }

        /// <summary>
        /// Raised only while this control is enabled and the text box is not read-only.
        /// </summary>
        public event EventHandler EnterPressed;

        public ZendeLiaLabeledTextBox()
        {
            _label = new Label();
            _label.BackColor = Color.Transparent;
            _label.Location = new Point(0, 0);
            _label.Size = new Size(70, 20);
            _label.TextAlign = ContentAlignment.MiddleLeft;

            _textBox = new ZendeLiaTextBox();
            // The box starts 5 pixels right of the 70-pixel label, at x = 75, and shares its
            // 20-pixel height, so the whole control is 175x20.
            _textBox.Location = new Point(_label.Left + _label.Width + 5, _label.Top);
            _textBox.Size = new Size(100, _label.Height);
            // Enter is detected on the inner box's KeyUp, not on this control.
            _textBox.InnerBox.KeyUp += InnerBox_KeyUp;

            this.Size = new Size(_label.Width + _textBox.Width + 5, _label.Height);
            this.BackColor = Color.Transparent;

            this.Controls.Add(_label);
            this.Controls.Add(_textBox);
        }

        private void InnerBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (this.Enabled && !_textBox.ReadOnly && e.KeyCode == Keys.Return)
            {
                // Validation runs before EnterPressed is raised, so listeners see the result of
                // any validating handlers.
                this.Validate();

                EnterPressed ?.Invoke(this, new EventArgs());
            }
        }
    }
}
