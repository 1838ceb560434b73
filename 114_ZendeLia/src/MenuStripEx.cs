/*
 * Walks a menu strip's items depth-first and replaces any menu text or tooltip that starts with a
 * pipe with the string PrivateResources returns for it.
 */
using System.Windows.Forms;

namespace ZendeLia
{
    public static class MenuStripEx
    {
        public static void ProcessResourceStrings(this MenuStrip theStrip)
        {
            GetMenuItemsResourceStrings(theStrip.Items);
        }

        private static void GetMenuItemsResourceStrings(ToolStripItemCollection Items)
        {
            foreach (ToolStripItem Entry in Items)
            {
                // Items that are not ToolStripMenuItem, such as separators, are skipped.
                ToolStripMenuItem Item = Entry as ToolStripMenuItem;

                if (Item == null)
                {
                    continue;
                }

                if (Item.HasDropDownItems)
                {
                    // Children are handled before the parent's own text, so the whole subtree is
                    // processed whether or not the parent itself is marked.
                    GetMenuItemsResourceStrings(Item.DropDownItems);
                }

                if (!string.IsNullOrEmpty(Item.Text) && Item.Text.StartsWith("|"))
                {
                    Item.Text = PrivateResources.GetResourceString(Item.Text);
                }

                if (!string.IsNullOrEmpty(Item.ToolTipText) && Item.ToolTipText.StartsWith("|"))
                {
                    Item.ToolTipText = PrivateResources.GetResourceString(Item.ToolTipText);
                }
            }
        }
    }
}
