/*
 * Event data carrying a new text string, which the Text setter can replace.
 */
using System;

namespace ZendeLia
{
	public class LPListItemTextChangedEventArgs : EventArgs
	{
		private string _text;

		public string Text
		{
			get { return _text; }
			set { _text = value; }
		}

		public LPListItemTextChangedEventArgs(string NewText) : base()
		{ _text = NewText; }
	}
}
