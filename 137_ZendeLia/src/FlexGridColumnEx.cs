using C1.Win.C1FlexGrid;

namespace ZendeLia
{
    public static class FlexGridColumnEx
    {
        /// <summary>
        /// True when every non-fixed cell in the column is null. An empty string counts as content.
        /// </summary>
        public static bool IsEmpty(this Column theColumn)
        {
            //  We haven't started up the parents' stream, so this is EXPENSIVE.
            //  Used in rare cases where validaiton of the column is required.
            for (int iRow = theColumn.Grid.Rows.Fixed; iRow < theColumn.Grid.Rows.Count; iRow++)
                if (theColumn[iRow] != null)
                    return false;

            return true;
        }
    }
}
