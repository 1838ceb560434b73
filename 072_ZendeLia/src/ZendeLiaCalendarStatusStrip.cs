using System.Drawing;
using System.Windows.Forms;

namespace ZendeLia {
	/// <summary>
	/// Overriding the OnPaintBakground - Paint the background same color as the parent
	/// </summary>
	public class ZendeLiaCalendarStatusStrip : StatusStrip {
		private ZendeLiaCalendar _ownerCalendar;

		public ZendeLiaCalendar OwnerCalendar {
			get { return _ownerCalendar; }
		}

		public ZendeLiaCalendarStatusStrip(ZendeLiaCalendar OwnerCalendar) {
			_ownerCalendar = OwnerCalendar;
		}

		/// <summary>
		/// The whole clip area is filled with the calendar's background colour instead of the
		/// system strip background, so the bar blends into the calendar; the owner calendar must be
		/// non-null here.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e) {						
			using (SolidBrush brush = new SolidBrush(_ownerCalendar.BackgroundColor)) {
				e.Graphics.FillRectangle(brush, e.ClipRectangle);
			}
		}
	}
}
