using C1.Win.C1FlexGrid;

namespace ZendeLia
{
    public static class FlexGridRowEx
    {
        /// <summary>
        /// True when every non-fixed cell is null. An empty string counts as content.
        /// </summary>
        public static bool IsEmpty(this Row theRow)
        {
            //  We haven't started up the parents' stream, so this is EXPENSIVE.
            //  Used in rare cases where validaiton of the row is required.
            for (int iColumn = theRow.Grid.Cols.Fixed; iColumn < theRow.Grid.Cols.Count; iColumn++)
                if (theRow[iColumn] != null)
                    return false;

            return true;
        }
    }
}
