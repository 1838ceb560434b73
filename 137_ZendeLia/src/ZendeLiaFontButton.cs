/*
 * Implements a button that shows and edits a font selection. Clicking opens a FontDialog seeded
 * with the current font. On OK, or when SetFont receives a non-null font, the stored font is
 * replaced and the caption is rewritten to show the font's name and rounded point size.
 */
using System;
using System.Drawing;

namespace ZendeLia
{
    public class ZendeLiaFontButton : System.Windows.Forms.Button
    {
		private Font _selectedFont = System.Windows.Forms.Control.DefaultFont;
		public  Font SelectedFont { get { return _selectedFont; } }

		public ZendeLiaFontButton() : this(System.Windows.Forms.Control.DefaultFont)
		{}

		public ZendeLiaFontButton(Font InitialFont)
		{
			if(InitialFont == null)
			{
			       throw new ArgumentNullException("InitialFont",
							       "Parameter 'InitialFont' cannot be null.");
			}
			_selectedFont = InitialFont;

			SetButtonText();
		}

		protected override void OnClick(EventArgs e)
		{
		       base.OnClick (e);
		       using (System.Windows.Forms.FontDialog fd = new System.Windows.Forms.FontDialog())
		       {
			       fd.Font = _selectedFont;
			       if(fd.ShowDialog(this.FindForm()) ==
				  System.Windows.Forms.DialogResult.OK)
			       {
				       _selectedFont = fd.Font;
				       SetButtonText();
			       }
		       }
		}

		public void SetFont(Font NewFont)
		{
			// A null font is ignored here, unlike the constructor, which throws.
			if (NewFont != null)
			{
				_selectedFont = NewFont;
				SetButtonText();
			}
		}

		private void SetButtonText()
		{
		       // The caption has two lines; for example, a 9.75-point font shows its name above
		       // "10pt".
		       this.Text = _selectedFont.Name + "\n" +
			       Math.Round(_selectedFont.SizeInPoints,0).ToString() + "pt";
		}
    }
}
