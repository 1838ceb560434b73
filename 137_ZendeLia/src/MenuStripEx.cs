using System;
using System.Windows.Forms;

namespace ZendeLia
{
    public static class MenuStripEx
    {
        #region Public extension methods
        /// <summary>
        /// This method will check the text of all the menu items of a passed
        /// MenuStrip and will replace the text property of that menu item if another
        /// text string is resource information for the item.
        /// </summary>
        /// <param name="theStrip">MenuStrip to act on.</param>
        public static void ProcessResourceStrings(this MenuStrip theStrip)
        {
            GetMenuItemsResourceStrings(theStrip.Items);
        }

        #endregion

        #region Implementation methods

        /// <summary>
        /// Only ToolStripMenuItem entries are processed; separators and other item types
        /// in the collection are skipped.
        /// </summary>
        private static void GetMenuItemsResourceStrings(ToolStripItemCollection Items)
        {
            foreach (ToolStripItem AnyItem in Items)
            {
                ToolStripMenuItem Item = AnyItem as ToolStripMenuItem;
                if (Item == null)
                    continue;
                if (Item.HasDropDownItems)
                    GetMenuItemsResourceStrings(Item.DropDownItems);
                // Only text starting with "|" is treated as a resource key and replaced. Child
                // items are handled before their parent.
                if (!string.IsNullOrEmpty(Item.Text))
                    if (Item.Text.StartsWith("|"))
                        Item.Text = PrivateResources.GetResourceString(Item.Text);
                if (!string.IsNullOrEmpty(Item.ToolTipText))
                    if (Item.ToolTipText.StartsWith("|"))
                        Item.ToolTipText = PrivateResources.GetResourceString(Item.ToolTipText);
            }
        }

        #endregion
    }
}
