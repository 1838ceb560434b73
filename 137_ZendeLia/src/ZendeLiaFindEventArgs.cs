/*
 * Carries a find request to handlers: the text to search for and the search direction.
 */
using System;

namespace ZendeLia
{
    public class ZendeLiaFindEventArgs : EventArgs
    {
		public bool Forward { get; private set; }
		public string Text { get; private set; }
		public ZendeLiaFindEventArgs(bool SearchForward, string TextToFind)
		{
			Forward = SearchForward;
			Text = TextToFind;
		}
    }
}
