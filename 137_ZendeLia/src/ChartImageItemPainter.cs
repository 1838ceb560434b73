/*
 * Paints an item of the chart image list as a style edit, with a 5-pixel pen and a focus colour at
 * alpha 150 of 255. The standard focus rectangle is suppressed. On each content draw the supplied
 * delegate decides whether a custom border is added instead.
 */
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Drawing;
using System.Drawing.Text;

namespace ZendeLia
{
	partial class ChartImageListBox
	{
		internal class ChartImageItemPainter : StyleEditPainter
		{
			protected override int PenWidth { get { return 5; } }

			protected override int Fraction { get { return 12; } }

			readonly DrawFocusedDelegate drawFocused;

			public ChartImageItemPainter(UserLookAndFeel lookAndFeel, DrawFocusedDelegate drawFocused)
				: base(lookAndFeel) { this.drawFocused = drawFocused; }

			protected override System.Drawing.Color GetFocusColor(System.Drawing.Color baseColor) { return System.Drawing.Color.FromArgb(150, baseColor); }

			protected override void DrawContent(ControlGraphicsInfoArgs info)
			{
				base.DrawContent(info);

				// The delegate is queried on every content draw, so the border follows the current
				// focus state.
				if (drawFocused.Invoke())
				{
					DrawCustomBorder(info);
				}
			}

			/// <summary>
			/// Left empty so the base focus rectangle is never drawn.
			/// </summary>
			protected override void DrawFocusRect(ControlGraphicsInfoArgs info)
			{

			}
		}
	}
}
