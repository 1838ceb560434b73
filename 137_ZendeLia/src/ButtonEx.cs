/*
 * Creates a Button with its name, caption and click handler set at construction.
 */
using System;
using System.Windows.Forms;

namespace ZendeLia
{
    public class ButtonEx : Button
    {
		public ButtonEx(string Name, string Text, EventHandler Click)
		{
			this.Name = Name;
			this.Text = Text;
			this.Click += Click;
		}
    }
}
