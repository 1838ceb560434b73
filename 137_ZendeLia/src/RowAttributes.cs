/*
 * Per-row flags and data that the note manager reads back from a grid row's or column's UserData,
 * including the timestamp used to look up notes.
 */
using System;

namespace ZendeLia
{

    public class RowAttributes
    {
        public bool IsSummary;
		public bool IsStriped;
        public DVColumnSummaryOptions? SummaryType;
        public bool IsHighlighted;

        public bool LockedData;
        public DateTime RowDateTime;

        public RowAttributes()
        {
        }
        /// <summary>
        /// Only this constructor sets IsSummary, and it always pairs it with a SummaryType; the
        /// parameterless one leaves SummaryType null.
        /// </summary>
        public RowAttributes(DVColumnSummaryOptions sumType)
        {
            IsSummary = true;
            SummaryType = sumType;
        }
    }
}
