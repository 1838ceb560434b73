using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// The DataView legend that drops down from the grid's legend button: each column indicator
    /// icon with its description.
    /// </summary>
    public class frmLegend : Form
    {
        public frmLegend(ZendeLiaDataGrid grid)
        {
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.BackColor = SystemColors.Info;
            var table = new TableLayoutPanel { AutoSize = true, ColumnCount = 2, Padding = new Padding(4) };
            foreach (DVIndicators.IndicatorType type in Enum.GetValues(typeof(DVIndicators.IndicatorType)))
            {
                table.Controls.Add(new PictureBox { Image = DVIndicators.GetImage(type), Size = new Size(16, 16) });
                table.Controls.Add(new Label { Text = type.GetDescription(), AutoSize = true, Font = grid.Font, Anchor = AnchorStyles.Left });
            }
            this.Controls.Add(table);
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        }
    }
}
