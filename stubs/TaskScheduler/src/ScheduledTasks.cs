// Stand-in for TaskScheduler.dll (the Task Scheduler 1.0 wrapper, namespace TaskScheduler: ScheduledTasks, Task and
// the trigger classes): Windows' task service has no counterpart here. A task is a small text file at the path it is
// created or opened with, holding its triggers, so a task the code saves (and stores as bytes) opens again with the
// same triggers; the schedule property sheet is a simple WinForms dialog. Only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace TaskScheduler
{
    public sealed class ScheduledTasks : IDisposable
    {
        /// <summary>Creates a new, unsaved task for the given job file; like the real service it refuses a name already taken.</summary>
        public Task CreateTask(string name)
        {
            string path = Path.GetFullPath(name);
            if (File.Exists(path))
                throw new ArgumentException("A task with this name already exists.", "name");
            return new Task(path);
        }

        /// <summary>Opens the job file; null when there is none.</summary>
        public Task OpenTask(string name)
        {
            string path = Path.GetFullPath(name);
            return File.Exists(path) ? Task.Load(path) : null;
        }

        public void Dispose()
        {
        }
    }

    public sealed class Task : IDisposable
    {
        private const string Header = "TaskScheduler job 1";

        [Flags]
        public enum PropPages
        {
            Schedule = 2
        }

        private readonly string _path;

        internal Task(string path)
        {
            _path = path;
            Triggers = new List<Trigger>();
        }

        public List<Trigger> Triggers { get; private set; }

        internal static Task Load(string path)
        {
            Task task = new Task(path);
            string[] lines = File.ReadAllLines(path, Encoding.UTF8);
            if (lines.Length == 0 || lines[0] != Header)
                throw new InvalidDataException("Not a task file: " + path);
            for (int i = 1; i < lines.Length; i++)
            {
                if (lines[i].Length > 0)
                    task.Triggers.Add(Trigger.Parse(lines[i]));
            }
            return task;
        }

        /// <summary>Writes the task and its triggers to its job file.</summary>
        public void Save()
        {
            List<string> lines = new List<string> { Header };
            foreach (Trigger trigger in Triggers)
                lines.Add(trigger.Format());
            File.WriteAllLines(_path, lines.ToArray(), Encoding.UTF8);
        }

        /// <summary>The earliest time after the given one at which an enabled trigger fires; DateTime.MinValue if none does.</summary>
        public DateTime NextRunTimeAfter(DateTime after)
        {
            DateTime next = DateTime.MinValue;
            foreach (Trigger trigger in Triggers)
            {
                DateTime t = trigger.NextRunAfter(after);
                if (t != DateTime.MinValue && (next == DateTime.MinValue || t < next))
                    next = t;
            }
            return next;
        }

        /// <summary>Shows the schedule page; the triggers change only when the user presses OK.</summary>
        public bool DisplayPropertySheet(PropPages pages, string title, IntPtr hwnd, IntPtr hIcon)
        {
            using (ScheduleDialog dialog = new ScheduleDialog(title, Triggers))
            {
                if (hIcon != IntPtr.Zero)
                    dialog.Icon = Icon.FromHandle(hIcon);
                Control owner = hwnd != IntPtr.Zero ? Control.FromHandle(hwnd) : null;
                if ((owner != null ? dialog.ShowDialog(owner) : dialog.ShowDialog()) != DialogResult.OK)
                    return false;
                Triggers = dialog.Result;
                return true;
            }
        }

        /// <summary>Nothing is held open between calls: the job file is written only by Save.</summary>
        public void Close()
        {
        }

        public void Dispose()
        {
            Close();
        }
    }

    [Flags]
    public enum DaysOfTheWeek : short
    {
        Sunday = 0x1,
        Monday = 0x2,
        Tuesday = 0x4,
        Wednesday = 0x8,
        Thursday = 0x10,
        Friday = 0x20,
        Saturday = 0x40
    }

    [Flags]
    public enum MonthsOfTheYear : short
    {
        January = 0x1,
        February = 0x2,
        March = 0x4,
        April = 0x8,
        May = 0x10,
        June = 0x20,
        July = 0x40,
        August = 0x80,
        September = 0x100,
        October = 0x200,
        November = 0x400,
        December = 0x800
    }

    public enum WhichWeek : short
    {
        FirstWeek = 1,
        SecondWeek = 2,
        ThirdWeek = 3,
        FourthWeek = 4,
        LastWeek = 5
    }

    public abstract class Trigger
    {
        internal readonly short Hour;
        internal readonly short Minute;
        internal DateTime BeginDate = DateTime.Today;

        protected Trigger(short hour, short minute)
        {
            if (hour < 0 || hour > 23 || minute < 0 || minute > 59)
                throw new ArgumentOutOfRangeException("hour", "The start time must be a time of day.");
            Hour = hour;
            Minute = minute;
        }

        public bool Disabled { get; internal set; }

        public DateTime EndDate { get; internal set; }

        public bool HasEndDate { get; internal set; }

        internal abstract bool RunsOn(DateTime day);

        internal abstract string Args { get; }

        internal abstract string Describe();

        internal DateTime NextRunAfter(DateTime after)
        {
            if (Disabled)
                return DateTime.MinValue;
            DateTime day = after.Date < BeginDate.Date ? BeginDate.Date : after.Date;
            // Eight years covers every pattern, including 29 February.
            for (DateTime last = day.AddYears(8); day <= last; day = day.AddDays(1))
            {
                if (HasEndDate && day > EndDate.Date)
                    break;
                DateTime run = day.AddHours(Hour).AddMinutes(Minute);
                if (run > after && RunsOn(day))
                    return run;
            }
            return DateTime.MinValue;
        }

        public override string ToString()
        {
            string text = string.Format("At {0} {1}", new DateTime(1, 1, 1, Hour, Minute, 0).ToString("t"), Describe());
            if (HasEndDate)
                text += string.Format(", until {0:d}", EndDate);
            return Disabled ? text + " (disabled)" : text;
        }

        internal string Format()
        {
            return string.Join("|", GetType().Name, Hour, Minute, BeginDate.ToString("s", CultureInfo.InvariantCulture),
                HasEndDate ? EndDate.ToString("s", CultureInfo.InvariantCulture) : "", Disabled ? 1 : 0, Args);
        }

        internal static Trigger Parse(string line)
        {
            string[] f = line.Split('|');
            short h = short.Parse(f[1], CultureInfo.InvariantCulture), m = short.Parse(f[2], CultureInfo.InvariantCulture);
            DateTime begin = DateTime.Parse(f[3], CultureInfo.InvariantCulture);
            Trigger t;
            switch (f[0])
            {
                case "RunOnceTrigger": t = new RunOnceTrigger(begin); break;
                case "DailyTrigger": t = new DailyTrigger(h, m, short.Parse(f[6], CultureInfo.InvariantCulture)); break;
                case "WeeklyTrigger": t = new WeeklyTrigger(h, m, (DaysOfTheWeek)short.Parse(f[6], CultureInfo.InvariantCulture), short.Parse(f[7], CultureInfo.InvariantCulture)); break;
                case "MonthlyTrigger":
                    t = new MonthlyTrigger(h, m, Array.ConvertAll(f[7].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries), int.Parse), (MonthsOfTheYear)short.Parse(f[6], CultureInfo.InvariantCulture));
                    break;
                case "MonthlyDOWTrigger":
                    t = new MonthlyDOWTrigger(h, m, (DaysOfTheWeek)short.Parse(f[6], CultureInfo.InvariantCulture), (WhichWeek)short.Parse(f[7], CultureInfo.InvariantCulture), (MonthsOfTheYear)short.Parse(f[8], CultureInfo.InvariantCulture));
                    break;
                default: throw new InvalidDataException("Unknown trigger: " + f[0]);
            }
            t.BeginDate = begin;
            t.HasEndDate = f[4].Length > 0;
            if (t.HasEndDate)
                t.EndDate = DateTime.Parse(f[4], CultureInfo.InvariantCulture);
            t.Disabled = f[5] == "1";
            return t;
        }

        internal string Starting()
        {
            return string.Format(", starting {0:d}", BeginDate);
        }
    }

    public sealed class RunOnceTrigger : Trigger
    {
        public RunOnceTrigger(DateTime runDateTime) : base((short)runDateTime.Hour, (short)runDateTime.Minute)
        {
            BeginDate = runDateTime;
        }

        internal override bool RunsOn(DateTime day)
        {
            return day == BeginDate.Date;
        }

        internal override string Args
        {
            get { return ""; }
        }

        internal override string Describe()
        {
            return string.Format("on {0:d}", BeginDate);
        }
    }

    public sealed class DailyTrigger : Trigger
    {
        private readonly short _daysInterval;

        public DailyTrigger(short hour, short minutes, short daysInterval) : base(hour, minutes)
        {
            _daysInterval = Math.Max((short)1, daysInterval);
        }

        internal override bool RunsOn(DateTime day)
        {
            return (day - BeginDate.Date).Days % _daysInterval == 0;
        }

        internal override string Args
        {
            get { return _daysInterval.ToString(CultureInfo.InvariantCulture); }
        }

        internal override string Describe()
        {
            return (_daysInterval == 1 ? "every day" : string.Format("every {0} days", _daysInterval)) + Starting();
        }
    }

    public sealed class WeeklyTrigger : Trigger
    {
        private readonly DaysOfTheWeek _days;
        private readonly short _weeksInterval;

        public WeeklyTrigger(short hour, short minutes, DaysOfTheWeek daysOfTheWeek, short weeksInterval) : base(hour, minutes)
        {
            _days = daysOfTheWeek;
            _weeksInterval = Math.Max((short)1, weeksInterval);
        }

        internal override bool RunsOn(DateTime day)
        {
            DateTime firstWeek = BeginDate.Date.AddDays(-(int)BeginDate.DayOfWeek);
            return (_days & (DaysOfTheWeek)(1 << (int)day.DayOfWeek)) != 0 && ((day - firstWeek).Days / 7) % _weeksInterval == 0;
        }

        internal override string Args
        {
            get { return string.Format(CultureInfo.InvariantCulture, "{0}|{1}", (short)_days, _weeksInterval); }
        }

        internal override string Describe()
        {
            return string.Format("every {0} of {1}", _days, _weeksInterval == 1 ? "every week" : string.Format("every {0} weeks", _weeksInterval)) + Starting();
        }
    }

    public sealed class MonthlyTrigger : Trigger
    {
        private readonly int[] _days;
        private readonly MonthsOfTheYear _months;

        public MonthlyTrigger(short hour, short minutes, int[] daysOfMonth, MonthsOfTheYear months) : base(hour, minutes)
        {
            _days = (int[])daysOfMonth.Clone();
            _months = months;
        }

        internal override bool RunsOn(DateTime day)
        {
            return (_months & (MonthsOfTheYear)(1 << (day.Month - 1))) != 0 && Array.IndexOf(_days, day.Day) >= 0;
        }

        internal override string Args
        {
            get { return string.Format(CultureInfo.InvariantCulture, "{0}|{1}", (short)_months, string.Join(",", _days)); }
        }

        internal override string Describe()
        {
            return string.Format("on day {0} of {1}", string.Join(", ", _days), _months) + Starting();
        }
    }

    public sealed class MonthlyDOWTrigger : Trigger
    {
        private readonly DaysOfTheWeek _days;
        private readonly WhichWeek _week;
        private readonly MonthsOfTheYear _months;

        public MonthlyDOWTrigger(short hour, short minutes, DaysOfTheWeek daysOfTheWeek, WhichWeek whichWeeks, MonthsOfTheYear months) : base(hour, minutes)
        {
            _days = daysOfTheWeek;
            _week = whichWeeks;
            _months = months;
        }

        internal override bool RunsOn(DateTime day)
        {
            bool week = _week == WhichWeek.LastWeek ? day.AddDays(7).Month != day.Month : (day.Day - 1) / 7 + 1 == (int)_week;
            return week && (_months & (MonthsOfTheYear)(1 << (day.Month - 1))) != 0 && (_days & (DaysOfTheWeek)(1 << (int)day.DayOfWeek)) != 0;
        }

        internal override string Args
        {
            get { return string.Format(CultureInfo.InvariantCulture, "{0}|{1}|{2}", (short)_days, (short)_week, (short)_months); }
        }

        internal override string Describe()
        {
            string[] weeks = { "", "first", "second", "third", "fourth", "last" };
            return string.Format("on the {0} {1} of {2}", weeks[(int)_week % weeks.Length], _days, _months) + Starting();
        }
    }

    /// <summary>The schedule page: lists the triggers, adds one from a kind and a date/time, removes the selected one.</summary>
    internal sealed class ScheduleDialog : Form
    {
        private readonly ListBox _list = new ListBox { Dock = DockStyle.Fill };
        private readonly ComboBox _kind = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 90 };
        private readonly DateTimePicker _when = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " " + CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern, Width = 150 };

        internal ScheduleDialog(string title, List<Trigger> triggers)
        {
            Text = title;
            Result = new List<Trigger>(triggers);
            Size = new Size(460, 300);
            StartPosition = FormStartPosition.CenterParent;
            _kind.Items.AddRange(new object[] { "Once", "Daily", "Weekly", "Monthly" });
            _kind.SelectedIndex = 1;
            Button add = new Button { Text = "Add", Width = 60 }, remove = new Button { Text = "Remove", Width = 60 };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK }, cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            FlowLayoutPanel top = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 }, bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            top.Controls.AddRange(new Control[] { _kind, _when, add, remove });
            bottom.Controls.AddRange(new Control[] { cancel, ok });
            Controls.AddRange(new Control[] { _list, top, bottom });
            AcceptButton = ok;
            CancelButton = cancel;
            add.Click += (s, e) => { Result.Add(MakeTrigger()); Fill(); };
            remove.Click += (s, e) => { if (_list.SelectedIndex >= 0) { Result.RemoveAt(_list.SelectedIndex); Fill(); } };
            Fill();
        }

        internal List<Trigger> Result { get; private set; }

        private Trigger MakeTrigger()
        {
            DateTime d = _when.Value;
            short h = (short)d.Hour, m = (short)d.Minute;
            Trigger t;
            switch (_kind.SelectedIndex)
            {
                case 0: return new RunOnceTrigger(new DateTime(d.Year, d.Month, d.Day, h, m, 0));
                case 2: t = new WeeklyTrigger(h, m, (DaysOfTheWeek)(1 << (int)d.DayOfWeek), 1); break;
                case 3: t = new MonthlyTrigger(h, m, new[] { d.Day }, (MonthsOfTheYear)0xFFF); break;
                default: t = new DailyTrigger(h, m, 1); break;
            }
            t.BeginDate = d.Date;
            return t;
        }

        private void Fill()
        {
            _list.Items.Clear();
            foreach (Trigger t in Result)
                _list.Items.Add(t.ToString());
        }
    }
}
