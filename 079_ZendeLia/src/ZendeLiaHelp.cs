/*
 * Gives controls help from a file next to the executable, when that file exists, always opening
 * keywords as topics; keywords starting with "|" are first looked up through PrivateResources.
 */
using System;
using System.IO;
using System.Windows.Forms;


namespace ZendeLia
{
    public class ZendeLiaHelp : HelpProvider
    {
        public ZendeLiaHelp()
            : base()
        {
            string helpPath = "";

            helpPath = System.IO.Path.Combine(Application.StartupPath, global::ZendeLia.Properties.Resources.app_Help);

            // If the file is missing, HelpNamespace stays unset.
            if (!string.IsNullOrEmpty(helpPath) && File.Exists(helpPath))
            {
                this.HelpNamespace = helpPath;
            }
        }

        public override void SetHelpKeyword(Control ctl, string keyword)
        {

            // Makes the keyword be read as a topic name.
            if (this.GetHelpNavigator(ctl) != HelpNavigator.Topic)
            {
                this.SetHelpNavigator(ctl, HelpNavigator.Topic);
            }

            if (!string.IsNullOrEmpty(keyword))
            {
                if (keyword.StartsWith("|"))
                {
                    // The looked-up text replaces the keyword.
                    keyword = PrivateResources.GetResourceString(keyword);
                }
            }
            base.SetHelpKeyword(ctl, keyword);
        }
    }
}
