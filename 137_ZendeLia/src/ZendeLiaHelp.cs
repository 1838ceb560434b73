/*
 * Provides a HelpProvider that finds its help file through a resource string, resolved against the
 * application's startup folder. Every keyword set through it opens as a topic, and keywords
 * starting with "|" are first passed through PrivateResources.GetResourceString.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace ZendeLia
{
    public class ZendeLiaHelp : HelpProvider
    {
        public ZendeLiaHelp()
        {
            string AppHelp = "";
            string strHelp = PrivateResources.GetString(ZendeLiaLicense.AppSplit("app_Help"));

            // If the first key gives a null or empty result, the plain "app_Help" key is tried.
            if (string.IsNullOrEmpty(strHelp))
            {
                strHelp = PrivateResources.GetString("app_Help");
            }

            if (!string.IsNullOrEmpty(strHelp))
            {
                AppHelp = Path.Combine(Application.StartupPath, strHelp);
            }

            // HelpNamespace is set only when a name was found and the combined path exists.
            // Otherwise it keeps its default.
            if (!string.IsNullOrEmpty(AppHelp) && File.Exists(AppHelp))
            {
                HelpNamespace = AppHelp;
            }
        }

        public override void SetHelpKeyword(Control ctl, string keyword)
        {
            // The navigator is forced to Topic whatever the control had before.
            if (GetHelpNavigator(ctl) != HelpNavigator.Topic)
            {
                SetHelpNavigator(ctl, HelpNavigator.Topic);
            }

            if (!string.IsNullOrEmpty(keyword) && keyword.StartsWith("|"))
            {
                keyword = PrivateResources.GetResourceString(keyword);
            }

            base.SetHelpKeyword(ctl, keyword);
        }
    }
}
