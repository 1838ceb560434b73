/*
 * Localizes toolbar items and gives standard dialog buttons default behaviour.
 * GetToolStripResources walks item collections depth-first, swaps '|'-prefixed text and tooltips
 * for resource strings and sets default images on named buttons; DefaultClick closes the owning
 * form with a DialogResult picked from the button name.
 */
using ZendeLia.Win.Common.Properties;
using System.Drawing;
using System.Windows.Forms;

namespace ZendeLia {

	public static class ZendeLiaToolStripEx {

		public static void GetToolStripResources(this ToolStripItemCollection theItem) {

			foreach (ToolStripItem item in theItem) {

				// Nested drop-down items are handled before the item's own text, so the walk
				// covers whole menus.
				if (item is ToolStripSplitButton) {
					GetToolStripResources(((ToolStripSplitButton)item).DropDownItems);
				}

				if (item is ToolStripDropDownButton) {
					GetToolStripResources(((ToolStripDropDownButton)item).DropDownItems);
				}

				if (item is ToolStripMenuItem) {
					GetToolStripResources(((ToolStripMenuItem)item).DropDown.Items);
				}

				// The full text, '|' included, is passed as the lookup key.
				if (!string.IsNullOrEmpty(item.Text) && item.Text.StartsWith("|")) {
					item.Text = PrivateResources.GetResourceString(item.Text);
				}

				if (!string.IsNullOrEmpty(item.ToolTipText) && item.ToolTipText.StartsWith("|")) {
					item.ToolTipText = PrivateResources.GetResourceString(item.ToolTipText);
				}

				// Images are set only when none is given; btnOk and btnYes share one.
				if (item is ToolStripButton && item.Image == null && string.Compare(item.Name, "btnOk") == 0) {
					item.Image = ZendeLiaImaging.GetOffice2013Image16("CheckBox");
				} else if (item is ToolStripButton && item.Image == null && string.Compare(item.Name, "btnYes") == 0) {
					item.Image = ZendeLiaImaging.GetOffice2013Image16("CheckBox");
				} else if (item is ToolStripButton && item.Image == null && string.Compare(item.Name, "btnNo") == 0) {
					item.Image = ZendeLiaImaging.GetOffice2013Image16("Close");
				}

			}

		}

		/// <summary>
		/// Acts only for the four standard names, when HasEventHandler finds no handler and a form
		/// is reachable through the ToolStrip; returns true only after closing that form, false
		/// otherwise.
		/// </summary>
		public static bool DefaultClick(this ToolStripButton theItem) {
			switch (theItem.Name) {
				case "btnOk":
				case "btnYes":
				case "btnNo":
				case "btnCancel":
					if (!theItem.HasEventHandler("EventClick")) {

						ToolStrip parentToolStrip = theItem.GetToolStrip();
						if (parentToolStrip != null) {

							Form frm = parentToolStrip.FindForm();
							if (frm != null) {

								// Tell the object on the form to evaluate itself
								frm.ValidateChildren();
								switch (theItem.Name) {
									case "btnOk":
										frm.DialogResult = DialogResult.OK;
										break;
									case "btnYes":
										frm.DialogResult = DialogResult.Yes;
										break;
									case "btnNo":
										frm.DialogResult = DialogResult.No;
										break;
									case "btnCancel":
										frm.DialogResult = DialogResult.Cancel;
										break;
								}
								frm.Close();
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
