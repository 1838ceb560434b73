using System.Drawing;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// The pop-up a DataView cell's quick note is shown in, beside the cell, without taking the
    /// focus from the grid.
    /// </summary>
    public class DataGridCellNote : Form
    {
        public DataGridCellNote(string note)
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.BackColor = SystemColors.Info;
            this.Controls.Add(new Label { Text = note, AutoSize = true, MaximumSize = new Size(300, 0), Padding = new Padding(4), BorderStyle = BorderStyle.FixedSingle });
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        }

        protected override bool ShowWithoutActivation => true;

        /// <summary>
        /// Shows the note at the top right corner of the cell (screen coordinates).
        /// </summary>
        public void ShowNote(Rectangle cellRect)
        {
            this.Location = new Point(cellRect.Right, cellRect.Top);
            this.Show();
        }

        public void HideNote()
        {
            this.Close();
        }
    }
}
