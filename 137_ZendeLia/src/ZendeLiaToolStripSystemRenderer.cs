/*
 * Keeps the system tool strip rendering but overrides the border hook so no strip border is drawn.
 */
using System.Windows.Forms;

namespace ZendeLia
{
    public class ZendeLiaToolStripSystemRenderer : ToolStripSystemRenderer
    {
        public ZendeLiaToolStripSystemRenderer()
        {

        }

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
        }
    }
}
