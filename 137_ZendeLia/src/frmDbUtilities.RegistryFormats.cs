/*
 * Saves the user's month and time format strings to the Options subkey under the current user's
 * registry hive, and switches between custom and system formats. A non-empty entry is stored as
 * typed. An empty entry clears the in-memory value, calls ReadRegistry and shows whatever that
 * sets back in the box. The checkbox handler stores UseSystemFormats and, when unchecked, reloads
 * all three formats the same way.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Management;
using Microsoft.Win32;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraCharts;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraBars;
using System.Speech.Synthesis;
using System.Security.AccessControl;
using System.Security.Principal;
using DevExpress.Data;
using System.DirectoryServices;

namespace ZendeLia
{
	public partial class frmDbUtilities : ZendeLiaForm
	{
		private void txtRegMonthFormat_Validated(object sender, EventArgs e)
		{
			if (!String.IsNullOrEmpty(txtRegMonthFormat.Text))
			{
				userVars.monthFormat = txtRegMonthFormat.Text;

				// CreateSubKey opens the key, or creates it if it is absent, so the first save
				// also works on a profile that has no Options key yet.
				String KeyPath = "Software\\ZendeLiaSoftware\\" + ZendeLiaLicense.AppSplit("Operator10") + "\\Options";

				using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyPath))
				{
					if (key != null)
						key.SetValue("MonthFormat", userVars.monthFormat);
				}
			}
			else
			{
				// Nulling first means the box is refilled from ReadRegistry rather than keeping
				// the empty text.
				userVars.monthFormat = null;
				userVars.ReadRegistry();
				txtRegMonthFormat.Text = userVars.monthFormat;
			}
		}

		private void txtRegTimeFormat_Validated(object sender, EventArgs e)
		{
			if (!String.IsNullOrEmpty(txtRegTimeFormat.Text))
			{
				userVars.timeFormat = txtRegTimeFormat.Text;

				String KeyPath = "Software\\ZendeLiaSoftware\\" + ZendeLiaLicense.AppSplit("Operator10") + "\\Options";

				using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyPath))
				{
					if (key != null)
						key.SetValue("TimeFormat", userVars.timeFormat);
				}
			}
			else
			{
				userVars.timeFormat = null;
				userVars.ReadRegistry();
				txtRegTimeFormat.Text = userVars.timeFormat;
			}
		}

		private void chkRegUseCustomFormats_CheckedChanged(object sender, EventArgs e)
		{

			// The handler only acts once the date box has data bindings. Before that, toggling the
			// checkbox writes nothing to the registry.
			if (txtRegDateFormat.DataBindings.Count > 0)
			{
				String KeyPath = "Software\\ZendeLiaSoftware\\" + ZendeLiaLicense.AppSplit("Operator10") + "\\Options";

				using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyPath))
				{
					if (key != null)
					{
						// The stored flag is the inverse of the checkbox: checked stores "0",
						// unchecked stores "1".
						key.SetValue("UseSystemFormats", chkRegUseCustomFormats.Checked ? "0" : "1");

						if (!chkRegUseCustomFormats.Checked)
						{
							// All three are cleared before ReadRegistry, so the boxes then show
							// whatever it sets.
							userVars.dateFormat = null;
							userVars.monthFormat = null;
							userVars.timeFormat = null;
							userVars.ReadRegistry();
							txtRegDateFormat.Text = userVars.dateFormat;
							txtRegMonthFormat.Text = userVars.monthFormat;
							txtRegTimeFormat.Text = userVars.timeFormat;
						}
					}
				}
			}
		}

		#region Dispose and Constructor

		protected override void Dispose(bool disposing)
		{
			// Components are released only on an explicit dispose, not from a finalizer.
			if (disposing)
				if (components != null) components.Dispose();
			base.Dispose(disposing);
		}

		#endregion

	}
}
