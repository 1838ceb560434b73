using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>A table layout panel that paints double-buffered, so the calendar's day lists do not flicker.</summary>
    public class ZendeLiaTableLayoutPanel : TableLayoutPanel
    {
        public ZendeLiaTableLayoutPanel()
        {
            DoubleBuffered = true;
        }
    }
}
