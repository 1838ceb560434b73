using System.Drawing;
using System.Windows.Forms;

namespace ZendeLia.ColorPicker
{
    /// <summary>
    /// Colour picker: a palette of standard colours, "More Colors..." for any colour, and a swatch
    /// of the colour chosen (PrimaryColor), kept only when OK closes the dialog.
    /// </summary>
    public class frmColorPicker : Form
    {
        private static readonly Color[] Palette =
        {
            Color.White, Color.Black, Color.FromArgb(238, 236, 225), Color.FromArgb(31, 73, 125), Color.FromArgb(79, 129, 189), Color.FromArgb(192, 80, 77), Color.FromArgb(155, 187, 89), Color.FromArgb(128, 100, 162),
            Color.FromArgb(75, 172, 198), Color.FromArgb(247, 150, 70), Color.Silver, Color.Gray, Color.Red, Color.Orange, Color.Yellow, Color.Lime,
            Color.Green, Color.Cyan, Color.Blue, Color.Navy, Color.Purple, Color.Magenta, Color.Maroon, Color.Olive,
            Color.Teal, Color.LightYellow, Color.LightGreen, Color.LightBlue, Color.Pink, Color.Tan, Color.Brown, Color.DarkGray
        };
        private readonly Panel _swatch = new Panel { Size = new Size(60, 24), BorderStyle = BorderStyle.FixedSingle };

        public Color PrimaryColor
        {
            get { return _swatch.BackColor; }
            set { _swatch.BackColor = value; }
        }

        public frmColorPicker(Color color)
        {
            Text = "Color";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            PrimaryColor = color;

            var palette = new FlowLayoutPanel { Size = new Size(8 * 22 + 4, 4 * 22 + 4) };
            foreach (Color c in Palette)
            {
                var b = new Button { BackColor = c, Size = new Size(18, 18), Margin = new Padding(2), FlatStyle = FlatStyle.Flat };
                b.Click += (s, e) => PrimaryColor = ((Button)s).BackColor;
                b.DoubleClick += (s, e) => { PrimaryColor = ((Button)s).BackColor; DialogResult = DialogResult.OK; };
                palette.Controls.Add(b);
            }
            var more = new Button { Text = "More Colors...", AutoSize = true };
            more.Click += (s, e) =>
            {
                using (var dlg = new ColorDialog { Color = PrimaryColor, FullOpen = true })
                    if (dlg.ShowDialog(this) == DialogResult.OK) PrimaryColor = dlg.Color;
            };
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            AcceptButton = ok;
            CancelButton = cancel;
            var bottom = new FlowLayoutPanel { AutoSize = true };
            bottom.Controls.AddRange(new Control[] { _swatch, more, ok, cancel });
            var layout = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Padding = new Padding(4) };
            layout.Controls.AddRange(new Control[] { palette, bottom });
            Controls.Add(layout);
        }
    }
}
