/*
 * Event data for a click on a chart image list item, carrying the item's index and whether it was
 * a double click.
 */
using System;

namespace ZendeLia
{
	#region ChartImageListBox

	internal class ChartImageItemClickedArgs : EventArgs
	{
		int _index = -1;
        bool _doubleClicked;

        public int ItemIndex { get { return _index; } }
        public bool DoubleClicked { get { return _doubleClicked; } }

		/// <summary>
		/// A double click must be flagged explicitly, because the parameter defaults to a single
		/// click.
		/// </summary>
		public ChartImageItemClickedArgs(int Index, bool DoubleClicked = false) : base()
        {
			_index = Index;
            _doubleClicked =DoubleClicked;
        }
	}

	#endregion
}
