using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// Asks for a date, or a date range when the range is custom, for the display range of a
    /// DataView or chart. It opens at the given screen point, or centred on its owner.
    /// </summary>
    public class frmCalendar : ZendeLiaForm
    {
        // Date boxes the user types into or steps with the arrows (Mono's MonthCalendar drew no days in
        // this window).
        private readonly DateTimePicker _start = new DateTimePicker { Format = DateTimePickerFormat.Short, ShowUpDown = true };
        private readonly DateTimePicker _end = new DateTimePicker { Format = DateTimePickerFormat.Short, ShowUpDown = true };

        public frmCalendar(bool PromptForRange, DateTime StartDate, DateTime EndDate, Point Location, bool CenterOnParent)
        {
            Name = "frmCalendar";
            Text = PromptForRange ? "Select the Date Range" : "Select the Start Date";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            if (CenterOnParent || Location.IsEmpty)
                StartPosition = FormStartPosition.CenterParent;
            else
            {
                StartPosition = FormStartPosition.Manual;
                this.Location = Location;
            }

            FlowLayoutPanel calendars = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoSize = true };
            _start.Value = StartDate.Year > 1 ? StartDate : DateTime.Today;
            calendars.Controls.Add(_start);
            if (PromptForRange)
            {
                _end.Value = EndDate.Year > 1 ? EndDate : _start.Value;
                calendars.Controls.Add(_end);
            }
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            Button ok = new Button { Text = "OK" };
            ok.Click += (s, e) =>
            {
                // A range must not end before it starts.
                if (PromptForRange && EndDate_ < StartDate_)
                {
                    ZendeLiaMessageBox.Show(this, "The end date must not be before the start date.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                DialogResult = DialogResult.OK;
            };
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.Add(calendars);
            Controls.Add(buttons);
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            _promptForRange = PromptForRange;
        }

        private readonly bool _promptForRange;
        private DateTime StartDate_ { get { return _start.Value.Date; } }
        private DateTime EndDate_ { get { return _promptForRange ? _end.Value.Date : _start.Value.Date; } }

        public DateTime StartDate { get { return StartDate_; } }
        public DateTime EndDate { get { return EndDate_; } }
    }
}
