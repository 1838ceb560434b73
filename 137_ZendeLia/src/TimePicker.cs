using System;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace ZendeLia
{
    /// <summary>
    /// Drops down under a time cell of a report grid to pick a time; ToString gives the picked
    /// time as a short time string.
    /// </summary>
    public class TimePicker : Form
    {
        private readonly DateTimePicker _picker = new DateTimePicker { Format = DateTimePickerFormat.Time, ShowUpDown = true, Dock = DockStyle.Top };

        public TimePicker(C1FlexGrid Grid, int Row, int Col, string Time)
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = "Time";
            DateTime value;
            _picker.Value = DateTime.TryParse(Time, out value) ? value : DateTime.Today;
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(_picker);
            Controls.Add(ok);
            AcceptButton = ok;
            ClientSize = new Size(Math.Max(120, Grid.Cols[Col].WidthDisplay), _picker.Height + ok.Height);
            Rectangle cell = Grid.GetCellRect(Row, Col);
            Location = Grid.PointToScreen(new Point(cell.Left, cell.Bottom));
        }

        public override string ToString()
        {
            return _picker.Value.ToShortTimeString();
        }
    }
}
