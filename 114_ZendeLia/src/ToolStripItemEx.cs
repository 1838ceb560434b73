/*
 * Finds the tool strip an item belongs to, and searches drop-down trees for the item hosting a
 * given control.
 */
using System;
using System.Windows.Forms;

namespace ZendeLia
{
    public static class ToolStripItemEx
    {
        /// <summary>
        /// An Owner that is a ToolStrip but not an overflow panel is returned as is. Otherwise the
        /// item's current parent is used. If that parent is an overflow panel with an owning item,
        /// the owning item's parent is returned instead, so items moved into overflow resolve to
        /// the strip holding the overflow button.
        /// </summary>
        public static ToolStrip GetToolStrip(this ToolStripItem theItem)
        {
            Object o = theItem.Owner;
            if (o is ToolStrip && !(o is ToolStripOverflow))
            {
                return (ToolStrip)o;
            }
            o = theItem.GetCurrentParent();
            if (o is ToolStripOverflow && ((ToolStripOverflow)o).OwnerItem != null)
            {
                o = ((ToolStripOverflow)o).OwnerItem.GetCurrentParent();
            }
            return (ToolStrip)o;
        }

        /// <summary>
        /// Searches depth first. A control host matches when its Control equals control. A
        /// drop-down item searches its drop-down items recursively and stops at the first hit. Any
        /// other item gives null.
        /// </summary>
        public static ToolStripControlHost FindToolStripControlHost(this ToolStripItem theItem, Control control)
        {
            ToolStripControlHost o = null;

            if (theItem is ToolStripControlHost)
            {
                ToolStripControlHost t = (ToolStripControlHost)theItem;
                if (t.Control.Equals(control))
                {
                    o = t;
                }
            }
            else if (theItem is ToolStripDropDownItem)
            {
                foreach (ToolStripItem i in ((ToolStripDropDownItem)theItem).DropDown.Items)
                {
                    o = i.FindToolStripControlHost(control);
                    if (o != null)
                    {
                        break;
                    }
                }
            }

            return o;
        }

    }
}
