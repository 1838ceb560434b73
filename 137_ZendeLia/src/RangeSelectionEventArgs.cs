using C1.Win.C1FlexGrid;


namespace ZendeLia
{
    /// <summary>
    /// Custom <see cref="System.EventArgs"/> class that allows user
    /// to specify whether or not the range selection should be allowed.
    /// </summary>
    public class RangeSelectionEventArgs : System.EventArgs
    {
        /// <summary>
        /// Set only by the constructor; there is no setter, so the range stays the one the
        /// selection was raised for.
        /// </summary>
        private CellRange _cellRange;
        /// <summary>
        /// The selected range of cells.
        /// </summary>
        public CellRange CellRange
        {
            get { return _cellRange; }
        }
        /// <summary>
        /// The response to the range selection.  
        /// If the user sets this property to <code>false</code>, the range selection will not be allowed.
        /// </summary>
        public bool Response = true;

        /// <summary>
        /// Creates a new instance of the <see cref="RangeSelectionEventArgs"/> class.
        /// </summary>
        /// <param name="cellRange">The single/multiple cell range selected by the user.</param>
        public RangeSelectionEventArgs(CellRange cellRange)
        {
            // The range is stored as passed; a null range is not rejected here.
            _cellRange = cellRange;
        }
    }

}
