/*
 * Extension methods for tool strip items. GetToolStripResources walks an item collection and its
 * sub-menus, swapping any text or tooltip that starts with "|" for the result of
 * PrivateResources.GetResourceString. It also gives btnOk, btnYes and btnNo buttons that have no
 * image a stock 16-pixel image. DefaultClick gives btnOk, btnYes, btnNo and btnCancel a built-in
 * click action that sets the owning form's DialogResult and closes the form. The two methods do
 * not call each other.
 */
using System;
using System.Windows.Forms;

namespace ZendeLia
{
    public static class ZendeLiaToolStripEx
    {
        public static void GetToolStripResources(this ToolStripItemCollection theItem)
        {
            foreach (ToolStripItem item in theItem)
            {
                // Sub-items are handled before the item itself, so nested drop-downs are processed
                // to any depth. A menu item's children are reached through its DropDown.
                if (item is ToolStripSplitButton) GetToolStripResources(((ToolStripSplitButton)item).DropDownItems);
                if (item is ToolStripDropDownButton) GetToolStripResources(((ToolStripDropDownButton)item).DropDownItems);
                if (item is ToolStripMenuItem) GetToolStripResources(((ToolStripMenuItem)item).DropDown.Items);

                // A leading "|" marks the text as a resource key. The whole string, bar included,
                // goes to GetResourceString and the result replaces it. Null or empty text is
                // skipped before StartsWith is called.
                if (!string.IsNullOrEmpty(item.Text) && item.Text.StartsWith("|")) item.Text = PrivateResources.GetResourceString(item.Text);
                if (!string.IsNullOrEmpty(item.ToolTipText) && item.ToolTipText.StartsWith("|")) item.ToolTipText = PrivateResources.GetResourceString(item.ToolTipText);

                // Stock images are supplied only while Image is still null, so an image set in the
                // designer is never replaced. The name match is case-sensitive.
                if (item is ToolStripButton && item.Image == null && string.Compare(item.Name, "btnOk") == 0)
                {
                    item.Image = ZendeLiaImaging.GetOffice2013Image16("CheckBox");

                }
                else if (item is ToolStripButton && item.Image == null && string.Compare(item.Name, "btnYes") == 0)
                {
                    item.Image = ZendeLiaImaging.GetOffice2013Image16("CheckBox");

                }
                else if (item is ToolStripButton && item.Image == null && string.Compare(item.Name, "btnNo") == 0)
                {
                    // btnNo gets the Close image. btnCancel is not matched in this chain and keeps
                    // whatever image it has.
                    item.Image = ZendeLiaImaging.GetOffice2013Image16("Close");

                }

            }

        }

        /// <summary>
        /// Returns true only when it handled the click by closing the form. It returns false for
        /// any other button name, when an EventClick handler is attached, or when no strip or form
        /// is found.
        /// </summary>
        public static bool DefaultClick(this ToolStripButton theItem)
        {
            switch(theItem.Name)
            {
                case "btnOk":
                case "btnYes":
                case "btnNo":
                case "btnCancel":
                    // When HasEventHandler reports an "EventClick" handler, that handler takes
                    // precedence and the default close is skipped.
                    if (!theItem.HasEventHandler("EventClick"))
                    {
                        ToolStrip t = theItem.GetToolStrip();
                        if (t != null)
                        {
                            Form f = t.FindForm();
                            if (f != null)
                            {
                                // Child controls are validated first so their Validating handlers
                                // run on pending edits. The result is not checked before the form
                                // closes.
                                f.ValidateChildren();

                                switch (theItem.Name)
                                {
                                    case "btnOk":
                                        f.DialogResult = DialogResult.OK;
                                        break;
                                    case "btnYes":
                                        f.DialogResult = DialogResult.Yes;
                                        break;
                                    case "btnNo":
                                        f.DialogResult = DialogResult.No;
                                        break;
                                    case "btnCancel":
                                        f.DialogResult = DialogResult.Cancel;
                                        break;

                                }
                                // DialogResult is set before Close, so a ShowDialog caller
                                // receives it. For example, btnYes yields DialogResult.Yes.
                                f.Close();
                                return true;
                            }
                        }
                    }
                    break;

            }
            return false;

        }

    }
}
