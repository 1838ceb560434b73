using System.Drawing;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// The tan (beige) colours ZendeLiaToolStripRenderer paints tool strips and menus with.
    /// </summary>
    public class TanColorTable : ProfessionalColorTable
    {
        private static readonly Color Tan = Color.FromArgb(236, 233, 216);
        private static readonly Color TanLight = Color.FromArgb(250, 249, 245);
        private static readonly Color TanDark = Color.FromArgb(192, 192, 168);

        public override Color ToolStripGradientBegin => TanLight;
        public override Color ToolStripGradientMiddle => Tan;
        public override Color ToolStripGradientEnd => TanDark;
        public override Color MenuStripGradientBegin => Tan;
        public override Color MenuStripGradientEnd => TanLight;
        public override Color ToolStripBorder => TanDark;
        public override Color ImageMarginGradientBegin => TanLight;
        public override Color ImageMarginGradientMiddle => Tan;
        public override Color ImageMarginGradientEnd => TanDark;
    }
}
