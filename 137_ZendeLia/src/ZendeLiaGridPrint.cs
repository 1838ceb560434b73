using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// Print options for a grid print (ZendeLiaGrid.Print_Click): paper (one of the grid print
    /// layouts), font size, grid lines and selected rows only. The choice is kept per grid ID.
    /// </summary>
    public class ZendeLiaGridPrint : Form
    {
        public class PrintParameters
        {
            public string PaperSizeName = "8x11";
            public double PrintWidth = 8.0;
            public double FontSize = 10.0;
            public bool GridLines;
            public bool Selected;
        }

        public PrintParameters Parameters = new PrintParameters();

        private static readonly string[] PaperSizes = { "8x11", "8x14", "11x8", "14x8", "11x17", "17x11" };
        private readonly string _id;
        private readonly ComboBox cmbPaper = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 120 };
        private readonly NumericUpDown nupFont = new NumericUpDown { Minimum = 6, Maximum = 24, DecimalPlaces = 1, Increment = 0.5M, Width = 60 };
        private readonly CheckBox chkGridLines = new CheckBox { Text = "Grid lines", AutoSize = true };
        private readonly CheckBox chkSelected = new CheckBox { Text = "Selected rows only", AutoSize = true };

        public ZendeLiaGridPrint(string ID, ZendeLiaGrid grid)
        {
            _id = ID;
            Text = "Print";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            cmbPaper.Items.AddRange(PaperSizes);
            chkSelected.Enabled = grid != null && grid.ZendeLia_SelectedRowIDs.Count > 0;
            string saved = dataUserInfo.GetItemData(dataUserInfo.Category.PrintParameters, "Grid" + _id) as string;
            string[] parts = (saved ?? "").Split('|');
            cmbPaper.SelectedIndex = Math.Max(0, Array.IndexOf(PaperSizes, parts[0]));
            decimal font;
            nupFont.Value = parts.Length > 1 && decimal.TryParse(parts[1], out font) && font >= nupFont.Minimum && font <= nupFont.Maximum ? font : 10;
            chkGridLines.Checked = parts.Length > 2 && parts[2] == bool.TrueString;

            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            ok.Click += (s, e) => SaveParameters();
            AcceptButton = ok;
            CancelButton = cancel;
            var table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Padding = new Padding(8) };
            table.Controls.Add(new Label { Text = "Paper (width x height):", AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(cmbPaper);
            table.Controls.Add(new Label { Text = "Font size:", AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(nupFont);
            table.Controls.Add(chkGridLines);
            table.Controls.Add(chkSelected);
            table.Controls.Add(ok);
            table.Controls.Add(cancel);
            Controls.Add(table);
        }

        private void SaveParameters()
        {
            Parameters.PaperSizeName = (string)cmbPaper.SelectedItem;
            // The printable width is the paper's width in inches, as the 8x11 default of 8.
            Parameters.PrintWidth = double.Parse(Parameters.PaperSizeName.Split('x')[0]);
            Parameters.FontSize = (double)nupFont.Value;
            Parameters.GridLines = chkGridLines.Checked;
            Parameters.Selected = chkSelected.Enabled && chkSelected.Checked;
            dataUserInfo.SetItemData(dataUserInfo.Category.PrintParameters, "Grid" + _id, string.Join("|", Parameters.PaperSizeName, nupFont.Value, Parameters.GridLines));
        }
    }
}
