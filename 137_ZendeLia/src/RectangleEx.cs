/*
 * Extension helpers for System.Drawing.Rectangle: corner points, copies shifted along one axis,
 * and FitIntoRectangle. Each helper returns a new value, since Rectangle is a struct and its
 * argument is a copy.
 */
using System;
using System.Drawing;

namespace ZendeLia
{
	public static class RectangleEx
	{
		#region Rectangle extentions

		public static Point TopLeft(this Rectangle theRect)
		{
			return new Point(theRect.Left, theRect.Top);
		}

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
		/// Shrinks and moves the rectangle so it lies inside the target, clamping size before
		/// position on each axis. For example, (0,0,50,200) fitted into (10,10,100,100) gets height
		/// 100, then moves down 10 and right 10, giving (10,10,50,100). An empty target throws
		/// ArgumentException.
		/// </summary>
		public static Rectangle FitIntoRectangle(this Rectangle theRect, Rectangle rectangle)
		{
			if (rectangle.IsEmpty)
				throw new ArgumentException();
			if (theRect.Height > rectangle.Height)
				theRect.Height = rectangle.Height;
			if (theRect.Top < rectangle.Top)
				theRect.Offset(0, rectangle.Top - theRect.Top);
			if (theRect.Bottom > rectangle.Bottom)
				theRect.Offset(0, rectangle.Bottom - theRect.Bottom);
			if (theRect.Width > rectangle.Width)
				theRect.Width = rectangle.Width;
			if (theRect.Left < rectangle.Left)
				theRect.Offset(rectangle.Left - theRect.Left, 0);
			if (theRect.Right > rectangle.Right)
				theRect.Offset(rectangle.Right - theRect.Right, 0);
			return theRect;
		}

		#endregion Rectangle extentions

	}
}
