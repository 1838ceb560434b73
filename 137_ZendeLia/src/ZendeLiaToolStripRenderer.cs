/*
 * Professional renderer for the application's tool strips. When GradientBackground is on, it
 * paints a vertical two-colour gradient behind binding navigators and non-status
 * ZendeLiaToolStrips. ZendeLiaToolStripStateButton items that check on click get their own checked
 * or unchecked text colour, and their text shifts by one pixel while checked. Strip borders are
 * never drawn.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ZendeLia
{
    public class ZendeLiaToolStripRenderer : ToolStripProfessionalRenderer
    {
        private bool _gradientBackground;
        /// <summary>
        /// Starts as a TanColorTable. The ColorTable property falls back to base.ColorTable only
        /// when this field is null.
        /// </summary>
        private ProfessionalColorTable _ColorTable = new TanColorTable();
        /// <summary>
        /// Declared new, so it hides the base property. Only code that goes through this type sees
        /// this table; the base renderer keeps the table it was constructed with.
        /// </summary>
        public new ProfessionalColorTable ColorTable
        {
            get
            {
                return _ColorTable == null ? base.ColorTable : _ColorTable;
            }
        }

        public bool GradientBackground
        {
            get
            {
                return _gradientBackground;
            }
            set
            {
                _gradientBackground = value;
            }
        }

        private bool UseSystemColors
        {
            get
            {
                // System colours apply when the table asks for them or when visual styles are off
                // for tool strips.
                return ColorTable.UseSystemColors || !ToolStripManager.VisualStylesEnabled;
            }
        }

        public ZendeLiaToolStripRenderer()
        {
        }

        /// <summary>
        /// Only sets the gradient flag; the colour table keeps its TanColorTable default.
        /// </summary>
        public ZendeLiaToolStripRenderer(bool UseGradientBackground) : base()
        {
            _gradientBackground = UseGradientBackground;
        }

        /// <summary>
        /// The same table goes to the base renderer and to the hiding ColorTable property.
        /// GradientBackground stays false until it is set.
        /// </summary>
        public ZendeLiaToolStripRenderer(ProfessionalColorTable ColorTable) : base(ColorTable)
        {
            _ColorTable = ColorTable;
        }

        protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
        {
            base.OnRenderButtonBackground(e);

        }

        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            if (e.Item != null && e.Item is ZendeLiaToolStripStateButton)
            {
                ZendeLiaToolStripStateButton stateButton = (ZendeLiaToolStripStateButton)e.Item;

                // Only toggle buttons are restyled. A state button without CheckOnClick keeps the
                // base text settings.
                if (stateButton.CheckOnClick)
                {
                    e.TextColor = stateButton.Checked ? stateButton.ZendeLia_CheckedTextColor : stateButton.ZendeLia_UncheckedTextColor;

                    // Checked text moves one pixel right and one pixel down. For example, a text
                    // rectangle at (4, 3) is drawn at (5, 4) while checked. Width and height are
                    // unchanged.
                    int x = (stateButton.Checked || stateButton.CheckState == CheckState.Checked) ? e.TextRectangle.X + 1 : e.TextRectangle.X;
                    int y = (stateButton.Checked || stateButton.CheckState == CheckState.Checked) ? e.TextRectangle.Y + 1 : e.TextRectangle.Y;

                    e.TextRectangle = new Rectangle(x, y, e.TextRectangle.Width, e.TextRectangle.Height);
                }
            }

            // The base renderer draws the text for every item, using any colour and rectangle set
            // above.
            base.OnRenderItemText(e);
        }

        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            if(_gradientBackground)
            {
                if(e.ToolStrip != null)
                {
                    // Gradient covers binding navigators and non-status ZendeLiaToolStrips; all
                    // other strips fall through to the base background.
                    if ((e.ToolStrip is ZendeLiaBindingNavigator) || ((e.ToolStrip is ZendeLiaToolStrip) && !((ZendeLiaToolStrip)e.ToolStrip).ZendeLia_IsStatus))
                    {
                        // The gradient fills the strip's full size from the origin, running from
                        // topColor at the top to bottomColor at the bottom.
                        Rectangle bounds = new Rectangle(Point.Empty, e.ToolStrip.Size);
                        Color topColor = Color.FromArgb(255, 199, 216, 237);
                        Color bottomColor = Color.FromArgb(255, 216, 232, 245);

                        // The brush is disposed as soon as the fill is done.
                        using (LinearGradientBrush br = new LinearGradientBrush(bounds, topColor, bottomColor, System.Drawing.Drawing2D.LinearGradientMode.Vertical))
                        {
                            e.Graphics.FillRectangle(br, bounds);
                        }

                        // Returning here skips the base background so it does not paint over the
                        // gradient.
                        return;
                    }


                }

            }

            base.OnRenderToolStripBackground(e);
        }

        /// <summary>
        /// Left empty, so no border is drawn around any strip that uses this renderer.
        /// </summary>
        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
        }

    }
}
