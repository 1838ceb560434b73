/*
 * Builds a Button from a name, text and Click handler in one call.
 */
using System;
using System.Windows.Forms;

namespace ZendeLia {

	public class ButtonEx : Button {
		public ButtonEx(string Name, string Text, EventHandler Click) {
			this.Name = Name;
			this.Text = Text;
			this.Click += Click;
		}
	}
}
