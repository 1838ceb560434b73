using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>The label of the calendar's item lists: a plain label that sizes to its text.</summary>
    public class ZendeLiaLabel : Label
    {
        public ZendeLiaLabel()
        {
            AutoSize = true;
            Font = GlobalVars.appFont;
        }
    }
}
