/*
 * Gives corner points, shifted copies and clamping for rectangles. Rectangle is a struct, so each
 * method works on a copy and leaves the caller's value unchanged.
 */
using System;
using System.Drawing;

namespace ZendeLia
{
    public static class RectangleEx
    {
        public static Point TopLeft(this Rectangle theRect)
        {
            return new Point(theRect.Left, theRect.Top);
        }
        /// <summary>
        /// Right and Bottom are X + Width and Y + Height. The right and bottom corners therefore
        /// lie one pixel past the last covered pixel.
        /// </summary>
        public static Point TopRight(this Rectangle theRect)
        {
            return new Point(theRect.Right, theRect.Top);
        }
        public static Point BottomLeft(this Rectangle theRect)
        {
            return new Point(theRect.Left, theRect.Bottom);
        }
        public static Point BottomRight(this Rectangle theRect)
        {
            return new Point(theRect.Right, theRect.Bottom);
        }
        public static Rectangle OffsetX(this Rectangle theRect, int x)
        {
            return new Rectangle(theRect.X + x, theRect.Y, theRect.Width, theRect.Height);
        }
        public static Rectangle OffsetY(this Rectangle theRect, int y)
        {
            return new Rectangle(theRect.X, theRect.Y + y, theRect.Width, theRect.Height);
        }
        /// <summary>
        /// Shrinks theRect to fit inside rectangle, then moves it in: height and vertical position
        /// first, then width and horizontal position. Example: fitting (90, 5, 30, 200) into (0, 0,
        /// 100, 100) cuts the height to 100. The bottom at 105 then moves up to 100, making Y 0.
        /// The right edge at 120 moves X to 70, giving (70, 0, 30, 100). An empty target throws
        /// ArgumentException.
        /// </summary>
        public static Rectangle FitIntoRectangle(this Rectangle theRect, Rectangle rectangle)
        {
            if (rectangle.IsEmpty)
            {
                throw new ArgumentException();
            }
            if (theRect.Height > rectangle.Height)
            {
                theRect.Height = rectangle.Height;
            }
            if (theRect.Top < rectangle.Top)
            {
                theRect.Offset(0, rectangle.Top - theRect.Top);
            }
            if (theRect.Bottom > rectangle.Bottom)
            {
                theRect.Offset(0, rectangle.Bottom - theRect.Bottom);
            }
            if (theRect.Width > rectangle.Width)
            {
                theRect.Width = rectangle.Width;
            }
            if (theRect.Left < rectangle.Left)
            {
                theRect.Offset(rectangle.Left - theRect.Left, 0);
            }
            if (theRect.Right > rectangle.Right)
            {
                theRect.Offset(rectangle.Right - theRect.Right, 0);
            }
            return theRect;
        }
    }
}
