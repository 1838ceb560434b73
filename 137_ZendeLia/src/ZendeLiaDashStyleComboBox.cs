using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using C1.Win.C1Chart;

namespace ZendeLia
{
    /// <summary>
    /// Drop-down of line patterns, each item drawn as a sample line in Color. The items are the
    /// LinePatternEnum names in value order, so the selected index is the pattern.
    /// </summary>
    public class ZendeLiaDashStyleComboBox : ComboBox
    {
        public Color Color { get; set; } = Color.Black;

        public LinePatternEnum LinePattern
        {
            get { return (LinePatternEnum)SelectedIndex; }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && (LinePatternEnum)e.Index != LinePatternEnum.None)
            {
                using (Pen pen = new Pen(Color, 2))
                {
                    pen.DashStyle = e.Index <= (int)DashStyle.DashDotDot ? (DashStyle)e.Index : DashStyle.Dash;
                    int y = e.Bounds.Top + e.Bounds.Height / 2;
                    e.Graphics.DrawLine(pen, e.Bounds.Left + 4, y, e.Bounds.Right - 4, y);
                }
            }
            e.DrawFocusRectangle();
        }
    }
}
