using ZendeLia;
using System;
using System.Windows.Forms;

namespace ZendeLia
{
    public static class ToolStripItemEx
    {
        /// <summary>
        /// Returns the strip that shows the item. When the item sits in an overflow panel, it
        /// climbs to the strip that owns the overflow button. Returns null when the item currently
        /// has no parent.
        /// </summary>
        public static ToolStrip GetToolStrip(this ToolStripItem theItem)
        {
            //  For efficiency we first try unmanaged casting.
            //  This check works for about 90% of the time
            Object oParent = theItem.Owner;
            // ToolStripOverflow is itself a ToolStrip, so it is excluded here to avoid returning
            // the overflow panel.
            if (oParent is ToolStrip && !(oParent is ToolStripOverflow))
                return (ToolStrip)oParent;

            //  If that failed, try to get the parent by using the
            //  check that is executed internally by .NET
            oParent = theItem.GetCurrentParent();
            // The overflow's OwnerItem is the overflow button, and its parent is the real strip.
            if (oParent is ToolStripOverflow && ((ToolStripOverflow)oParent).OwnerItem != null)
                oParent = ((ToolStripOverflow)oParent).OwnerItem.GetCurrentParent();

            return (ToolStrip)oParent;
        }

        /// <summary>
        /// Depth-first search through nested drop-downs. The first host whose Control equals the
        /// given control wins, and the result is null when none matches.
        /// </summary>
        public static ToolStripControlHost FindToolStripControlHost(this ToolStripItem theItem, Control control)
        {
            ToolStripControlHost tsi = null;

            if (theItem is ToolStripControlHost)
            {
                ToolStripControlHost tsih = (ToolStripControlHost)theItem;
                if (tsih.Control.Equals(control))
                    tsi = tsih;
            }
            else
            if (theItem is ToolStripDropDownItem)
            {
                foreach (ToolStripItem item in ((ToolStripDropDownItem)theItem).DropDown.Items)
                {
                    tsi = item.FindToolStripControlHost(control);
                    if (tsi != null)
                        break;
                }
            }

            return tsi;
        }
    }
}
