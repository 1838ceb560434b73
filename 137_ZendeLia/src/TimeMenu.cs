using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// Pop-up menu of times of day. Show needs a TimeMenuEvent handler attached, and each tagged
    /// pick raises that event and joins the shared recent list.
    /// </summary>
    public class TimeMenu
    {
        // there is one parent menu with many items/submenu items
        private ZendeLiaContextMenuStrip cms;
        public object Tag;

        // this class can also have a submenu
        private ZendeLiaContextMenuStrip[] cmsMinute = new ZendeLiaContextMenuStrip[25];

        /// <summary>
        /// Static, so every TimeMenu instance shares one recent list. addRecent keeps it at five
        /// entries, newest first.
        /// </summary>
        private static List<TimeSpan> recent = new List<TimeSpan>();

        /// <summary>
        /// At 24 the menu is one flat list of whole hours; any other value builds one submenu per
        /// hour. Shift overrides this for a single Show call.
        /// </summary>
        public int iPeriods = 24;

        public delegate void TimeMenuEventHandler(object sender, TimeMenuArgs e);
        public event TimeMenuEventHandler TimeMenuEvent;

        public TimeMenu(Font Font, int ItemWidth, int ItemHeight = 0)
        {
            cms = new ZendeLiaContextMenuStrip(Font, ItemWidth, ItemHeight);
        }

        public void Show(Point coordinates)
        {
            if (TimeMenuEvent == null)
            {
                throw new InvalidOperationException("No handler is attached to TimeMenuEvent.");
            }

            // cms is reused between calls, so old items must go before rebuilding.
            cms.Items.Clear();

            // we can show the menu in the place requested or based at the cursor position
            if (coordinates.IsEmpty)
            {
                coordinates = Cursor.Position;
            }

            // Modifier keys are read when Show runs: Shift gives quarter hours (96 steps),
            // Ctrl+Shift gives every minute (1440 steps).
            int period = iPeriods;
            if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                {
                    period = 1440; // every minute
                }
                else
                {
                    period = 96; // every quarter hour
                }
            }

            // build the menu with recently used items
            for (int i = 0; i < recent.Count; i++)
            {
                cms.Items.Add(TimeSpanEx.ToString(recent[i], null, true), null, cms_Click).Tag = recent[i];
            }

            if (cms.Items.Count > 0)
            {
                cms.Items.Add(new ToolStripSeparator());
            }

            // add the current time
            var currentTimeValue = DateTime.Now.TimeOfDay;

            cms.Items.Add(TimeSpanEx.ToString(currentTimeValue, null, true), null, cms_Click).Tag = currentTimeValue;
            cms.Items.Add(new ToolStripSeparator());

            if (period == 24)
            {
                // build the flat menu
                for (int i = 0; i < period; i++)
                {
                    // Steps start one step after midnight and end at 24:00. With period 24, i=0
                    // gives 60 minutes (01:00) and i=23 gives 1440 (24:00). 1440 / period is
                    // integer division.
                    var iMinutes = (i + 1) * (1440 / period);
                    var timeValue = new TimeSpan((iMinutes / 60), (iMinutes % 60),0);
                    
                    cms.Items.Add(TimeSpanEx.ToString(timeValue, null, true), null,cms_Click).Tag = timeValue;
                }
            }
            else
            {
                // make a submenu for every hour
                for (int i = 0; i <= 24; i++)
                {
                    // Recreated on every Show. There are 25 submenus because the hour labels run
                    // from 0 to 24 inclusive.
                    cmsMinute[i] = new ZendeLiaContextMenuStrip(cms.Font, cms.ItemWidth, cms.ItemHeight);
                }

                for (int i = 0; i < period; i++)
                {
                    var iMinutes = (i + 1) * (1440 / period);
                    var timeValue = new TimeSpan((iMinutes / 60), (iMinutes % 60),0);
                    
                    // The index is the hour the step falls in, rounded down. With period 96, i=2
                    // (00:45) goes to 0, i=3 (01:00) to 1, and i=95 (24:00) to 24.
                    cmsMinute[(i + 1) * 24 / period].Items.Add(TimeSpanEx.ToString(timeValue, null, true), null, cms_Click).Tag = timeValue;
                }

                // connect each hourly item to the menu that it spawns
                for (int i = 0; i <= 24; i++)
                {
                    // Hour items carry no Tag, so clicking one raises no event; only their submenu
                    // entries do.
                    var item = new ToolStripMenuItem( TimeSpanEx.ToString( new TimeSpan(i, 0, 0),null,true));
                    item.DropDown = cmsMinute[i];
                    cms.Items.Add(item);
                }
            }

            // show the menu
            cms.Show(coordinates);
        }

        /// <summary>
        /// When a menu item from this object is clicked, the event handler for this object 
        /// is called with information about the menu item.
        /// </summary>
        /// <param name="sender">Should be a ToolStripMenuItem item when it is one of our menu items.</param>
        /// <param name="e"></param>
        private void cms_Click(System.Object sender, System.EventArgs e)
        {
            if (((ToolStripMenuItem)sender).Tag != null)
            {
                // The handler gets the exact Tag, seconds included; only the recent list is
                // rounded.
                if (TimeMenuEvent != null)
                    TimeMenuEvent(this, new TimeMenuArgs((TimeSpan)((ToolStripMenuItem)sender).Tag));
                addRecent((TimeSpan)((ToolStripMenuItem)sender).Tag);
            }
        }

        private void addRecent(TimeSpan ts)
        {
            // Dropping seconds lets a current-time pick match a listed time in Remove, so 13:45:27
            // is kept as 13:45. Hours ignores whole days, so 24:00 is stored as 00:00.
            ts = new TimeSpan(ts.Hours, ts.Minutes, 0);

            // remove any match from the non-extended list
            recent.Remove(ts);

            // add the new value to the top of the quick list
            recent.Insert(0, ts);

            // keep the list to a certain size
            while (recent.Count() > 5)
                recent.RemoveAt(5);
        }
    }
}
