using System;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// The calendar's filter bar: it holds the filters the calendar fetches with and raises
    /// FiltersApplied when they change. The user-schedule items the calendar shows have no filter
    /// of their own, so the bar shows only its reset button.
    /// </summary>
    public class ZendeLiaCalendarFilter : Panel
    {
        private CalendarFilters _filters = new CalendarFilters();

        public ZendeLiaCalendarFilter(ViewPageType PageType)
        {
            Dock = DockStyle.Top;
            Height = 28;
            Button reset = new Button { Text = "Reset Filters", AutoSize = true, Dock = DockStyle.Left };
            reset.Click += (s, e) => { _filters.ResetAll(); OnFiltersApplied(); };
            Controls.Add(reset);
        }

        public event EventHandler FiltersApplied;

        public CalendarFilters Filters
        {
            get { return _filters; }
        }

        /// <summary>When set, the bar is hidden until the calendar shows it.</summary>
        public bool AutoHide
        {
            get { return !Visible; }
            set { Visible = !value; }
        }

        public void ApplyFilters(CalendarFilters Filters)
        {
            _filters = Filters ?? new CalendarFilters();
            OnFiltersApplied();
        }

        private void OnFiltersApplied()
        {
            if (FiltersApplied != null)
                FiltersApplied(this, EventArgs.Empty);
        }
    }
}
