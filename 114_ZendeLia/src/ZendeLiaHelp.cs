using System;
using System.Windows.Forms;
using System.IO;
using ZendeLia;
using ZendeLia.Properties;

namespace ZendeLia
{
	public class ZendeLiaHelp : HelpProvider
	{
		// Constructor 
		public ZendeLiaHelp() : base()
		{
			string helpfile = "";
			// First choice, is the CHM file in the startup path?
			// Yes, because it is the same folder as the DLL.
			helpfile = Path.Combine(Application.StartupPath, Resources.app_Help);
			// HelpNamespace is set only when the help file is actually on disk. Otherwise it stays
			// unset and the provider has no help file to open.
			if (!string.IsNullOrEmpty(helpfile) && File.Exists(helpfile))
			{
				HelpNamespace = helpfile;
			}
		}

		/// <summary>
		/// Override the setting of the context help topic for convenience.
		/// </summary>
		public override void SetHelpKeyword(Control ctl, string keyword)
		{
			// Keywords are treated as topic names, so the navigator is forced to Topic before the
			// keyword is stored.
			if (GetHelpNavigator(ctl) != HelpNavigator.Topic)
			{
				// Set the help topic style to topic.
				SetHelpNavigator(ctl, HelpNavigator.Topic);
			}

			// A keyword that starts with "|" is a resource key. It is swapped for its resource
			// string before it is registered for the control.
			if (!string.IsNullOrEmpty(keyword) && keyword.StartsWith("|"))
			{
				keyword = PrivateResources.GetResourceString(keyword);
			}
			// Now continue as normal
			base.SetHelpKeyword(ctl, keyword);
		}
	}
}
