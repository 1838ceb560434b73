using System.Drawing;
using System.Windows.Forms;

namespace ZendeLia {
	/// <summary>
	/// Overriding the OnPaintBakground - Paint the background same color as the parent
	/// </summary>
	public class ZendeLiaCalendarToolStrip : ToolStrip {
		private ZendeLiaCalendar _ownerCalendar;

		public ZendeLiaCalendar OwnerCalendar {
			get { return _ownerCalendar; }
		}

		public ZendeLiaCalendarToolStrip(ZendeLiaCalendar OwnerCalendar) {
			_ownerCalendar = OwnerCalendar;
			GripStyle = ToolStripGripStyle.Hidden;
			// The system render mode is chosen here because the professional mode renders a
			// two-line highlight incorrectly.
			RenderMode = ToolStripRenderMode.System; // toolstripRenderMode.Professional causes 2-line render hi-light weirdness
			this.Renderer = new ZendeLiaToolStripSystemRenderer();
		}

		/// <summary>
		/// The calendar's background colour is painted over the clip area so the tool bar matches
		/// the calendar; a null owner calendar would throw here.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e) {
			using (SolidBrush brush = new SolidBrush(_ownerCalendar.BackgroundColor)) {
				e.Graphics.FillRectangle(brush, e.ClipRectangle);
			}
		}
	}
}
