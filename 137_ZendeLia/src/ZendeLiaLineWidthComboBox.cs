using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// The ZendeLia line-width combobox: a visual representation of all line widths.
    /// </summary>
    public class ZendeLiaLineWidthComboBox : ComboBox
    {
        /// <summary>
        /// Represents the current line width displayed by the control.
        /// </summary>
        private int _lineWidth = 1;

        /// <summary>
        /// Represents the current color of the line displayed by the control.
        /// </summary>
        private System.Drawing.Color _color = System.Drawing.Color.Black;

        /// <summary>
        /// Constructor.
        /// </summary>
        public ZendeLiaLineWidthComboBox()
        {
            // DropDownList blocks free text, so the selection can only be one of the drawn items.
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.DrawMode = DrawMode.OwnerDrawFixed;
        }

        /// <summary>
        /// Created event.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            // Clear the items collection.
            this.Items.Clear();

            // Add the numbers 1 to 10 to the items collection.
            for (int i = 1; i <= 10; i++)
            {
                // Item i sits at index i - 1, which is why the selection handler and the drawing
                // both add one to the index.
                this.Items.Add(i);
            }
        }

        /// <summary>
        /// SelectedIndexChanged event.
        /// </summary>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            // If an index is selected, cache the line width.
            if (this.SelectedIndex >= 0)
            {
                // Width is derived from the index rather than the item, so index 3 gives a width
                // of 4. While nothing is selected the last cached width is kept.
                _lineWidth = this.SelectedIndex + 1;
            }

            base.OnSelectedIndexChanged(e);
        }

        /// <summary>
        /// DrawItem event. This draws a line segment the size of one half
        /// of the combobox item with the width of the corresponding item.
        /// The numeric representation is drawn on the right half.
        /// </summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // The background is drawn for every call, including index -1, so the edit area is
            // cleared even when empty.
            e.DrawBackground();

            if (e.Index >= 0)
            {
                // Draw the line half in the left half of the combobox item.
                int halfWidth = e.Bounds.Width / 2;
                // For a 120 pixel item, the left 60 pixels hold the line and the text starts at
                // pixel 61.
                var lineRectangle = new Rectangle(e.Bounds.Left, e.Bounds.Top, halfWidth, e.Bounds.Height);

                // Draw the string half in the right half of the combobox item.
                var stringRectangle = new Rectangle(e.Bounds.Left + halfWidth + 1, e.Bounds.Top, halfWidth, e.Bounds.Height);

                // Draw the line.
                using (var drawingpen = new Pen(_color, e.Index + 1))
                {
                    drawingpen.DashStyle = DashStyle.Solid;
                    // The line is inset 10 pixels at each end and centred vertically, so a 60
                    // pixel half gives a 40 pixel segment.
                    Point lp = new Point(lineRectangle.Left + 10, lineRectangle.Top + lineRectangle.Height / 2);
                    Point rp = new Point(lineRectangle.Right - 10, lineRectangle.Top + lineRectangle.Height / 2);
                    e.Graphics.DrawLine(drawingpen, lp, rp);
                }

                // Draw the string.
                using (var stringbrush = new SolidBrush(_color))
                {
                    e.Graphics.DrawString((e.Index + 1).ToString(), this.Font, stringbrush, stringRectangle);
                }

                // If the combobox item is selected, focused, or hot,
                // then draw the focus rectangle.
                switch (e.State)
                {
                    // These cases match only when the state is exactly one flag. A combined state
                    // such as Selected | Focus matches none of them and draws no focus rectangle.
                    case DrawItemState.Selected:
                    case DrawItemState.Focus:
                    case DrawItemState.HotLight:
                        e.DrawFocusRectangle();
                        break;
                }
            }
        }

        /// <summary>
        /// Gets the currently selected line width.
        /// </summary>
        public int LineWidth => _lineWidth;

        /// <summary>
        /// Gets or sets the color of the line displayed.
        /// </summary>
        public Color Color { get => _color; set => _color = value; }
    }
}
