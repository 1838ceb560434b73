/*
 * Draws its own splitter look: a grip of small dots centred on the bar, plus thin lines in the
 * text-control border colour. ShowSplitterGrips switches this drawing on or off, and a toggle or a
 * resize repaints only the splitter rectangle. When one of these containers sits inside another,
 * the outer horizontal splitter leaves a gap in its bottom line, and the inner one asks the outer
 * to repaint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace ZendeLia {
	public class SplitContainer : System.Windows.Forms.SplitContainer {
		#region "Private Variables"
		private bool _showSplitterGrips = true;
		#endregion

		#region "Public Properties"
		public bool ShowSplitterGrips {
			get {
				return _showSplitterGrips;
			}
			set {
				_showSplitterGrips = value;
				this.Invalidate(this.SplitterRectangle);
			}
		}
		#endregion

		#region "Override Events"
		/// <summary>
		/// The grip is placed from the splitter's centre, so any size change has to invalidate the
		/// old drawing.
		/// </summary>
		protected override void OnResize(EventArgs e) {
			this.Invalidate(this.SplitterRectangle);
			base.OnResize(e);
		}

		protected override void OnPaint(PaintEventArgs e) {
			Pen borderPen = new Pen(VisualStyleInformation.TextControlBorder);
			bool createBottomLines = false;
			int bottomLeftStart = 0;
			int bottomLeftEnd = 0;

			if (_showSplitterGrips) {
				Rectangle r = this.SplitterRectangle;
				// Worked example: a vertical splitter with X=100, Width=4, Y=0 and Height=200 has
				// its centre at (102,100). The light 2x2 dots go at (103,94), (103,98), (103,102)
				// and (103,106). Each dark dot sits one pixel up and left of a light one, starting
				// at (102,93), which gives a raised look.
				int midWidth = r.X + r.Width / 2;
				int midHeight = r.Y + r.Height / 2;
				if (this.Orientation == Orientation.Vertical) {
					Point p = new Point(midWidth + 1, midHeight - 6);
					for (int i = 0; i < 4; i++) {
						e.Graphics.FillRectangle(SystemBrushes.ControlLightLight, p.X, p.Y, 2, 2);
						p.Y += 4;
					}
					p = new Point(midWidth, midHeight - 7);
					for (int i = 0; i < 4; i++) {
						e.Graphics.FillRectangle(SystemBrushes.ControlDark, p.X, p.Y, 2, 2);
						p.Y += 4;
					}
					e.Graphics.DrawLine(borderPen, r.Left, r.Top, r.Left, r.Bottom);
					e.Graphics.DrawLine(borderPen, r.Right - 1, r.Top, r.Right - 1, r.Bottom);
				} else {
					Point p = new Point(midWidth - 6, midHeight + 1);
					for (int i = 0; i < 4; i++) {
						e.Graphics.FillRectangle(SystemBrushes.ControlLightLight, p.X, p.Y, 2, 2);
						p.X += 4;
					}
					p = new Point(midWidth - 7, midHeight);
					for (int i = 0; i < 4; i++) {
						e.Graphics.FillRectangle(SystemBrushes.ControlDark, p.X, p.Y, 2, 2);
						p.X += 4;
					}
					e.Graphics.DrawLine(borderPen, r.Left, r.Top, r.Right, r.Top);
					createBottomLines = false;
					// Only the exact type name ZendeLia.SplitContainer counts. If several match in
					// Panel2, the last one's splitter edges set the gap in the bottom line.
					foreach (Control control in Panel2.Controls) {
						if (control.GetType().ToString() == "ZendeLia.SplitContainer") {
							createBottomLines = true;
							bottomLeftStart = ((SplitContainer)control).SplitterRectangle.Left;
							bottomLeftEnd = ((SplitContainer)control).SplitterRectangle.Right - 1;
						}
					}
					if (createBottomLines) {
						e.Graphics.DrawLine(borderPen, r.Left, r.Bottom - 1, bottomLeftStart, r.Bottom - 1);
						e.Graphics.DrawLine(borderPen, bottomLeftEnd, r.Bottom - 1, r.Right, r.Bottom - 1);
					} else {
						e.Graphics.DrawLine(borderPen, r.Left, r.Bottom - 1, r.Right, r.Bottom - 1);
					}
				}
			}
			// Parent is the panel and Parent.Parent is the enclosing container. Repainting that
			// container's splitter keeps its gapped bottom line matched to this one.
			if (this.Parent.Parent != null && this.Parent.Parent.GetType().ToString() == "ZendeLia.SplitContainer") {
				((SplitContainer)this.Parent.Parent).Invalidate(((SplitContainer)this.Parent.Parent).SplitterRectangle);
			}

			base.OnPaint(e);
		}
		#endregion
	}
}
