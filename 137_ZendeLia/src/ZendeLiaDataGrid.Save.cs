/*
 * Saves the grid's DataView settings (layout, display and print) and its column list to the
 * database over one Sql connection. A positive _dvID means the existing DataView row is updated;
 * otherwise a new row is inserted. After the parent row is written, the column rows are matched to
 * _dvColumns. On update, stored columns missing from the list are deleted, existing ones are
 * updated and ones marked -1 are inserted. On insert, each positive-Index column is inserted and
 * given its new key. A pass where no Execute returns false clears the dirty flag, and every exit
 * disposes the connection before the success flag is returned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using C1.Win.C1FlexGrid;

namespace ZendeLia
{
    public partial class ZendeLiaDataGrid : C1FlexGrid, INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Fonts are stored as FontConverter strings, colors as ColorTranslator HTML strings, and
        /// flags and enums as 1/0 bits or ints. The result is false when the connection isn't open
        /// or any Execute call returns false. Exceptions thrown by Execute or ReadInt are logged
        /// but do not make it false on their own. The insert path also stores the new key in _dvID
        /// and writes back new column IDs.
        /// </summary>
        public bool SaveDataView()
        {
            // success starts true and is combined with each result as "success && Execute(...)",
            // so after the first false return every later Execute is skipped while the loops keep
            // running. For example, if the second of five column updates returns false, columns
            // three, four and five send nothing to the database.
            bool success = true;

            // sql is reused for each statement text in turn: the parent statement first, then the
            // lookup, the delete check and each column statement.
            string sql;

            // One Sql object carries every statement in the method. This matters because the
            // identity read after each insert must run on the same connection as that insert. The
            // finally block below disposes it.
            Sql s = new Sql();

            // The try has no catch, only a finally, so exceptions from building parameters or from
            // the lookup queries reach the caller after the connection is disposed. Leaving the
            // try by goto also runs the finally before control reaches exitProcedure.
            try
            {
                // If the connection didn't open, nothing is read or written and success is set
                // false in the else branch at the bottom. Nothing is shown or logged for that case
                // in this method.
                if (s != null && s.ConnectionOpen)
                {
                    // Update DataView record
                    if (_dvID > 0)
                    {
                        // Overwrites every stored setting of the DataView row keyed by _dvID. Each
                        // placeholder here needs a matching name in the parameter list below, so
                        // adding a setting means extending this SET list, that list, and the
                        // separate INSERT statement and its own parameters further down. "Percent"
                        // is double-quoted so the keyword is read as a column name under standard
                        // quoted-identifier rules.
                        sql = "UPDATE DataView SET " +
                            "DVName = @dvName, " +
                            "FacDir = @facDir, " +
                            "Protected = @protected, " +
                            "DVType = @dvType, " +
                            "DisplayRangeIndex = @displayRangeIndex, " +
                            "OffsetIndex = @offsetIndex, " +
                            "FirstDayOfWeek = @firstDayOfWeek, " +
                            "Periods = @periods, " +
                            "Intermittent = @intermittent, " +
                            "Inverted = @inverted, " +
                            "RowStriping = @rowStriping, " +
                            "RowHeight = @rowHeight, " +
                            "CaptionHeight = @captionHeight, " +
                            "CaptionFont = @captionFont, " +
                            "CaptionFontColor = @captionFontColor, " +
                            "FullColumnColor = @fullColumnColor, " +
                            "HideColumnIcons = @hideColumnIcons, " +
                            "ShowDVName = @showDVName, " +
                            "ShowDVType = @showDVType, " +
                            "ShowDateRange = @showDateRange, " +
                            "ShowInfoCellLabel = @showInfoCellLabel, " +
                            "InfoCellLabel = @infoCellLabel, " +
                            "InfoCellFont = @infoCellFont, " +
                            "InfoCellFontColor = @infoCellFontColor, " +
                            "DateFormat = @dateFormat, " +
                            "DateFont = @dateFont, " +
                            "DateFontColor = @dateFontColor, " +
                            "DataFont = @dataFont, " +
                            "DataFontColor = @dataFontColor, " +
                            "OverLimitColor = @overLimitColor, " +
                            "HideLimitCellIcon = @hideLimitCellIcon, " +
                            "QuickNoteColor = @quickNoteColor, " +
                            "HideDataNoteCellIcon = @hideDataNoteCellIcon, " +
                            "ShowSum = @showSum, " +
                            "ShowAvg = @showAvg, " +
                            "ShowMax = @showMax, " +
                            "ShowMin = @showMin, " +
                            "ShowCount = @showCount, " +
                            "ShowGMean = @showGMean, " +
                            "ShowStdDev = @showStdDev, " +
                            "GridLines = @gridLines, " +
                            "Summaries = @summaries, " +
                            "GroupHeaders = @groupHeaders, " +
                            "GroupHeaderHeight = @groupHeaderHeight, " +
                            "GroupHeaderFont = @groupHeaderFont, " +
                            "GroupHeaderFontColor = @groupHeaderFontColor, " +
                            "DateColumnWidth = @dateColumnWidth, " +
                            "Worksheet = @worksheet, " +
                            "Landscape = @landscape, " +
                            "Color = @color, " +
                            "PaperSizeWidth = @paperSizeWidth, " +
                            "PaperSizeHeight = @paperSizeHeight, " +
                            "\"Percent\" = @percent, " +
                            "PageScalingOption = @pageScalingOption, " +
                            "TopMargin = @topMargin, " +
                            "RightMargin = @rightMargin, " +
                            "BottomMargin = @bottomMargin, " +
                            "LeftMargin = @leftMargin, " +
                            "HeaderFirstPageOnly = @headerFirstPageOnly, " +
                            "HeaderLeft = @headerLeft, " +
                            "HeaderLeftFont = @headerLeftFont, " +
                            "HeaderLeftColor = @headerLeftColor, " +
                            "HeaderCenter = @headerCenter, " +
                            "HeaderCenterFont = @headerCenterFont, " +
                            "HeaderCenterColor = @headerCenterColor, " +
                            "HeaderRight = @headerRight, " +
                            "HeaderRightFont = @headerRightFont, " +
                            "HeaderRightColor = @headerRightColor, " +
                            "HeaderDateRange = @headerDateRange, " +
                            "HeaderPrintDate = @headerPrintDate, " +
                            "FooterLastPageOnly = @footerLastPageOnly, " +
                            "FooterLeft = @footerLeft, " +
                            "FooterLeftFont = @footerLeftFont, " +
                            "FooterLeftColor = @footerLeftColor, " +
                            "FooterCenter = @footerCenter, " +
                            "FooterCenterFont = @footerCenterFont, " +
                            "FooterCenterColor = @footerCenterColor, " +
                            "FooterRight = @footerRight, " +
                            "FooterRightFont = @footerRightFont, " +
                            "FooterRightColor = @footerRightColor, " +
                            "DateDisplayFont = @dateDisplayFont, " +
                            "DateDisplayColor = @dateDisplayColor, " +
                            "Header2Font = @header2Font, " +
                            "Header2Color = @header2Color, " +
                            "Footer2Font = @footer2Font, " +
                            "Footer2Color = @footer2Color, " +
                            "PageNumber = @pageNumber " +
                             "WHERE DataViewID = @dvID";

                        // Values are converted before binding. Booleans become 1 or 0 for Bit
                        // columns, and enums are cast to int. A font goes through FontConverter,
                        // so 9 point bold Arial gives "Arial, 9pt, style=Bold".
                        // ColorTranslator.ToHtml turns Color.Red into "Red" and an unnamed RGB
                        // 255,0,0 into "#FF0000", dropping alpha. Empty or null text such as
                        // _facDir, the info cell label and the header or footer texts is sent as
                        // DBNull, so the column holds NULL.
                        SqlParams p = new SqlParams(new ZendeLiaSqlParam("@dVName", _dvName, SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@facDir", !string.IsNullOrEmpty(_facDir) ?
                                    (object)_facDir : DBNull.Value, SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@protected", _protected == true ? 1 : 0, SqlDbType.Bit, false),
                                new ZendeLiaSqlParam("@dVType", (int)_dvType, SqlDbType.Int, false),
                                new ZendeLiaSqlParam("@displayRangeIndex", _dvDisplayRangeIndex, SqlDbType.Int, false),
                                new ZendeLiaSqlParam("@offsetIndex", (int)_dvStartOffset, SqlDbType.Int, false),
                                new ZendeLiaSqlParam("@firstDayOfWeek", (int)_firstDayOfWeek, SqlDbType.Int, false),
                                new ZendeLiaSqlParam("@periods", (int)_dvType == (int)DataViewType.Hourly ? _periods : 0, SqlDbType.Int, false),
                                new ZendeLiaSqlParam("@intermittent", _intermittent == true ? 1 : 0, SqlDbType.Bit, false),
                                new ZendeLiaSqlParam("@inverted", _inverted == true ? 1 : 0, SqlDbType.Bit, false),
                                new ZendeLiaSqlParam("@rowStriping", _rowStriping == true ? 1 : 0, SqlDbType.Bit, false),
                                new ZendeLiaSqlParam("@rowHeight", _rowHeight, SqlDbType.Int, false),
                                new ZendeLiaSqlParam("@captionHeight", _captionHeight, SqlDbType.Int, false),
                                new ZendeLiaSqlParam("@captionFont", TypeDescriptor.GetConverter(typeof(Font)).ConvertToString(_captionFont), SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@captionFontColor", ColorTranslator.ToHtml(_captionForeColor), SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@fullColumnColor", _fullColumnColor == true ? 1 : 0, SqlDbType.Bit, false),
                                new ZendeLiaSqlParam("@hideColumnIcons", _hideColumnIcons == true ? 1 : 0, SqlDbType.Bit, false),
                                new ZendeLiaSqlParam("@showDVName", _showDVName == true ? 1 : 0, SqlDbType.Bit, false),
                                new ZendeLiaSqlParam("@showDVType", _showDVType == true ? 1 : 0, SqlDbType.Bit, false),
                                new ZendeLiaSqlParam("@showDateRange", _showDateRange == true ? 1 : 0, SqlDbType.Bit, false),
                                new ZendeLiaSqlParam("@showInfoCellLabel", _showInfoCellLabel == true ? 1 : 0, SqlDbType.Bit, false),
                                new ZendeLiaSqlParam("@infoCellLabel", !string.IsNullOrEmpty(_infoCellLabel) ?
                                    (object)_infoCellLabel : DBNull.Value, SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@infoCellFont", TypeDescriptor.GetConverter(typeof(Font)).ConvertToString(_infoCellFont), SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@infoCellFontColor", ColorTranslator.ToHtml(_infoCellFontColor), SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@dateFormat", _dateFormat, SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@dateFont", TypeDescriptor.GetConverter(typeof(Font)).ConvertToString(_dateFont), SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@dateFontColor", ColorTranslator.ToHtml(_dateForeColor), SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@dataFont", TypeDescriptor.GetConverter(typeof(Font)).ConvertToString(_dataFont), SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@dataFontColor", ColorTranslator.ToHtml(_dataForeColor), SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@overLimitColor", ColorTranslator.ToHtml(_overLimitForeColor), SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@hideLimitCellIcon", _hideLimitCellIcon == true ? 1 : 0, SqlDbType.Bit, false),
                                new ZendeLiaSqlParam("@quickNoteColor", ColorTranslator.ToHtml(_quickNoteForeColor), SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@hideDataNoteCellIcon", _hideDataNoteCellIcon == true ? 1 : 0, SqlDbType.Bit, false),
                                new ZendeLiaSqlParam("@showSum", _showSum == true ? 1 : 0, SqlDbType.Bit, false),
                                new ZendeLiaSqlParam("@showAvg", _showAvg == true ? 1 : 0, SqlDbType.Bit, false),
                                new ZendeLiaSqlParam("@showMax", _showMax == true ? 1 : 0, SqlDbType.Bit, false),
                                new ZendeLiaSqlParam("@showMin", _showMin == true ? 1 : 0, SqlDbType.Bit, false),
                                new ZendeLiaSqlParam("@showCount", _showCount == true ? 1 : 0, SqlDbType.Bit, false),
                                new ZendeLiaSqlParam("@showGMean", _showGMean == true ? 1 : 0, SqlDbType.Bit, false),
                                new ZendeLiaSqlParam("@showStdDev", _showStdDev == true ? 1 : 0, SqlDbType.Bit, false),
                                new ZendeLiaSqlParam("@gridLines", _printProperties.IncludeGridLines == true ? 1 : 0, SqlDbType.Bit, false),
                                new ZendeLiaSqlParam("@summaries", _printProperties.IncludeSummaries == true ? 1 : 0, SqlDbType.Bit, false),
                                new ZendeLiaSqlParam("@groupHeaders", _printProperties.PrintGroupHeader == true ? 1 : 0, SqlDbType.Bit, false),
                                new ZendeLiaSqlParam("@groupHeaderHeight", _groupHeaderHeight, SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@groupHeaderFont", TypeDescriptor.GetConverter(typeof(Font)).ConvertToString(_groupHeaderFont), SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@groupHeaderFontColor", ColorTranslator.ToHtml(_groupHeaderForeColor), SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@dateColumnWidth", _dateColumnWidth, SqlDbType.Int, false),
                                new ZendeLiaSqlParam("@worksheet", _printProperties.WorksheetOnly == true ? 1 : 0, SqlDbType.Bit, false),
                                new ZendeLiaSqlParam("@landscape", _printProperties.Landscape == true ? 1 : 0, SqlDbType.Bit, false),
                                new ZendeLiaSqlParam("@color", _printProperties.PrintColor == true ? 1 : 0, SqlDbType.Bit, false),
                                new ZendeLiaSqlParam("@paperSizeWidth", _printProperties.PaperWidth, SqlDbType.Int, false),
                                new ZendeLiaSqlParam("@paperSizeHeight", _printProperties.PaperHeight, SqlDbType.Int, false),
                                new ZendeLiaSqlParam("@percent", _printProperties.SizePercent, SqlDbType.Int, false),
                                new ZendeLiaSqlParam("@pageScalingOption", (int)_printProperties.PageScaleOption, SqlDbType.Int, false),
                                new ZendeLiaSqlParam("@topMargin", _printProperties.MarginTop, SqlDbType.Int, false),
                                new ZendeLiaSqlParam("@rightMargin", _printProperties.MarginRight, SqlDbType.Int, false),
                                new ZendeLiaSqlParam("@bottomMargin", _printProperties.MarginBottom, SqlDbType.Int, false),
                                new ZendeLiaSqlParam("@leftMargin", _printProperties.MarginLeft, SqlDbType.Int, false),
                                new ZendeLiaSqlParam("@headerFirstPageOnly", _printProperties.HeaderFirstPageOnly == true ? 1 : 0, SqlDbType.Bit, false),
                                new ZendeLiaSqlParam("@headerLeft", !string.IsNullOrEmpty(_printProperties.HeaderLeft) ?
                                    (object)_printProperties.HeaderLeft : DBNull.Value, SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@headerLeftFont", TypeDescriptor.GetConverter(typeof(Font)).ConvertToString(_printProperties.HeaderLeftFont), SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@headerLeftColor", ColorTranslator.ToHtml(_printProperties.HeaderLeftForeColor), SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@headerCenter", !string.IsNullOrEmpty(_printProperties.HeaderCenter) ?
                                    (object)_printProperties.HeaderCenter : DBNull.Value, SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@headerCenterFont", TypeDescriptor.GetConverter(typeof(Font)).ConvertToString(_printProperties.HeaderCenterFont), SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@headerCenterColor", ColorTranslator.ToHtml(_printProperties.HeaderCenterForeColor), SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@headerRight", !string.IsNullOrEmpty(_printProperties.HeaderRight) ?
                                    (object)_printProperties.HeaderRight : DBNull.Value, SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@headerRightFont", TypeDescriptor.GetConverter(typeof(Font)).ConvertToString(_printProperties.HeaderRightFont), SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@headerRightColor", ColorTranslator.ToHtml(_printProperties.HeaderRightForeColor), SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@headerDateRange", _printProperties.IncludeDateRange == true ? 1 : 0, SqlDbType.Bit, false),
                                new ZendeLiaSqlParam("@headerPrintDate", _printProperties.IncludePrintDate == true ? 1 : 0, SqlDbType.Bit, false),
                                new ZendeLiaSqlParam("@footerLastPageOnly", _printProperties.FooterLastPageOnly == true ? 1 : 0, SqlDbType.Bit, false),
                                new ZendeLiaSqlParam("@footerLeft", !string.IsNullOrEmpty(_printProperties.FooterLeft) ?
                                    (object)_printProperties.FooterLeft : DBNull.Value, SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@footerLeftFont", TypeDescriptor.GetConverter(typeof(Font)).ConvertToString(_printProperties.FooterLeftFont), SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@footerLeftColor", ColorTranslator.ToHtml(_printProperties.FooterLeftForeColor), SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@footerCenter", !string.IsNullOrEmpty(_printProperties.FooterCenter) ?
                                    (object)_printProperties.FooterCenter : DBNull.Value, SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@footerCenterFont", TypeDescriptor.GetConverter(typeof(Font)).ConvertToString(_printProperties.FooterCenterFont), SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@footerCenterColor", ColorTranslator.ToHtml(_printProperties.FooterCenterForeColor), SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@footerRight", !string.IsNullOrEmpty(_printProperties.FooterRight) ?
                                    (object)_printProperties.FooterRight : DBNull.Value, SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@footerRightFont", TypeDescriptor.GetConverter(typeof(Font)).ConvertToString(_printProperties.FooterRightFont), SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@footerRightColor", ColorTranslator.ToHtml(_printProperties.FooterRightForeColor), SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@dateDisplayFont", TypeDescriptor.GetConverter(typeof(Font)).ConvertToString(_printProperties.DateDisplayFont), SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@dateDisplayColor", ColorTranslator.ToHtml(_printProperties.DateDisplayForeColor), SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@header2Font", TypeDescriptor.GetConverter(typeof(Font)).ConvertToString(_printProperties.Header2Font), SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@header2Color", ColorTranslator.ToHtml(_printProperties.Header2ForeColor), SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@footer2Font", TypeDescriptor.GetConverter(typeof(Font)).ConvertToString(_printProperties.Footer2Font), SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@footer2Color", ColorTranslator.ToHtml(_printProperties.Footer2ForeColor), SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@pageNumber", _printProperties.IncludePageNumber == true ? 1 : 0, SqlDbType.Bit, false),
                                new ZendeLiaSqlParam("@dvID", _dvID, SqlDbType.Int, false));

                        // Only the Execute call sits inside this inner try. A font or color
                        // conversion that throws while the parameters above are built is not
                        // caught here and leaves through the outer finally instead.
                        try
                        {
                            // The boolean Execute returns is what drives the error branch below.
                            // Periods is only kept for Hourly views: an Hourly view with _periods
                            // 24 stores 24, and any other DataViewType stores 0.
                            success = success && s.Execute(sql, p);
                        }
                        catch (Exception e)
                        {
                            // When Execute throws, the assignment to success never happens, so
                            // success keeps its earlier value. Only this log entry, with the view
                            // name, message and licensed user name, records the failure.
                            ErrorHandler.WriteError(string.Format("Update DataView '{0}' failed - {1} ({2})", _dvName, e.Message, ZendeLiaLicense.UserName));
                        }

                        // A false return stops the save before any column work is attempted. The
                        // grid keeps its dirty state, and the method returns false.
                        if (!success)
                        {
                            // Shows the shared database error text to the user, then writes a
                            // second log entry naming the view and user so the failure can be
                            // found in the error log.
                            ErrorHandler.Show(SharedResources.Properties.Resources.err_Database, "Update DataView Failed");
                            ErrorHandler.WriteError(string.Format("Failed to update DataView '{0}' ({1})", _dvName, ZendeLiaLicense.UserName));
                            // The goto skips the column synchronisation and SetDirty(false). The
                            // finally still runs on the way out, so the connection is disposed
                            // before the return.
                            goto exitProcedure;
                        }

                        // The DataView ID is fetched again by name, using the DataViewName
                        // property rather than _dvID. That fetched value, not _dvID, keys the
                        // column delete query and any column inserts below.
                        sql = "SELECT DataViewID FROM DataView WHERE DVName = @dvName";

                        // ReadInt turns the first column of the result into an Int32. Only a
                        // positive value lets the column work run.
                        Int32 dataviewId = s.ReadInt(sql, new SqlParams("@dvName", DataViewName, SqlDbType.VarChar));

                        // When the lookup gives 0 or less, the whole column block and
                        // SetDirty(false) are skipped. Control then falls out of the update branch
                        // to exitProcedure with success still true, so the caller sees a
                        // successful save while the grid stays dirty.
                        if (dataviewId > 0)
                        {
                            // Get list of column IDs in _dvColumns
                            List<int> colIds = _dvColumns
                            .Select(i => i.ColumnID).ToList();

                            // Using list of column IDs in _dvColumns, checking dv column table
                            // for matching IDs and delete if not found
                            foreach (DataRow dr in s.ReadDataTable("SELECT DVColumnID FROM DataViewColumn WHERE DataViewID = @dvID",
                            new SqlParams("@dvID", dataviewId, SqlDbType.Int)).Rows)
                            {
                                // A stored column row is deleted when its DVColumnID matches no
                                // in-memory ColumnID. colIds holds every entry of _dvColumns,
                                // including those with Index 0 or less and new ones at -1, so a
                                // stored row survives as long as any in-memory column carries its
                                // ID. Example: stored IDs 10, 11 and 12 against in-memory IDs 10,
                                // 12 and -1 delete only row 11.
                                if (!colIds.Contains((int)dr["DVColumnID"]))
                                {
                                    // Each delete has its own try, so a thrown exception is logged
                                    // and the loop goes on to the next stored row rather than
                                    // abandoning the sync.
                                    try
                                    {
                                        // Because of the short-circuit, this delete is not sent at
                                        // all once an earlier statement has returned false. The ID
                                        // is passed through as the boxed value read from the row,
                                        // typed Int.
                                        success = success && s.Execute("DELETE FROM DataViewColumn WHERE DVColumnID = @dvColID",
                                            new SqlParams("@dvColID", dr["DVColumnID"], SqlDbType.Int));
                                    }
                                    catch (Exception e)
                                    {
                                        // The entry records only the message and user, not the
                                        // view or column ID. success is left as it was, so a
                                        // thrown delete doesn't trigger the error dialog below.
                                        ErrorHandler.WriteError(string.Format("Delete DVColumn failed - {0} ({1})", e.Message, ZendeLiaLicense.UserName));
                                    }
                                }
                            }

                            // Cycling through DataViewColumns collection, updating DataViewColumn table
                            // if column already stored, otherwise insert new columns
                            foreach (DVColumn dvc in _dvColumns)
                            {
                                // Only columns with a positive Index are written, and the Index is
                                // stored as the "Order" value. A column with Index 0 or less is
                                // neither updated nor inserted, yet its stored row isn't deleted
                                // either, because its ID is still in colIds.
                                if (dvc.Index > 0)
                                {
                                    // A COUNT on the column's own ID chooses between update and
                                    // insert. A positive count means the row exists and is
                                    // rewritten in place. With a count of 0, only a ColumnID of
                                    // exactly -1 leads to the insert branch; any other unmatched
                                    // ID falls through both branches and nothing is written for
                                    // that column.
                                    if (s.ReadInt("SELECT COUNT(*) FROM DataViewColumn WHERE DVColumnID = @dvColID",
                                            new SqlParams("@dvColID", dvc.ColumnID, SqlDbType.Int)) > 0)
                                    {
                                        // Rewrites every stored property of one column row, keyed
                                        // by its DVColumnID. DataViewID is not in the SET list, so
                                        // a column stays attached to the DataView it was first
                                        // saved under. "Order", "Sum", "Avg", "Max", "Min" and
                                        // "Count" are double-quoted because they collide with SQL
                                        // keywords or aggregate names.
                                        sql = "UPDATE DataViewColumn SET " +
                                            "\"Order\" = @order, " +
                                            "FacDir = @facDir, " +
                                            "LocName = @locName, " +
                                            "ParName = @parName, " +
                                            "Header = @header, " +
                                            "GroupHeader = @groupHeader, " +
                                            "ColDecimal = @colDecimal, " +
                                            "ColumnWidth = @columnWidth, " +
                                            "Justification = @justification, " +
                                            "DataDisplayFormat = @dataDisplayFormat, " +
                                            "BackColor = @backColor, " +
                                            "YearlySumType = @yearlySumType, " +
                                            "\"Sum\" = @sum, " +
                                            "\"Avg\" = @avg, " +
                                            "\"Max\" = @max, " +
                                            "\"Min\" = @min, " +
                                            "\"Count\" = @count, " +
                                            "GMean = @gmean, " +
                                            "StdDev = @stdDev, " +
                                            "Max7DayCont = @max7DayCont, " +
                                            "Max7Day1st = @max7Day1st, " +
                                            "Min7DayCont = @min7DayCont, " +
                                            "Min7Day1st = @min7Day1st, " +
                                            "UseFormula = @useFormula, " +
                                            "FormulaText = @formulaText " +
                                            "WHERE DVColumnID = @dvColumnID";

                                        // p is rebuilt for each column, reusing the variable
                                        // declared for the parent statement. FacDir is the only
                                        // text mapped to DBNull when empty; caption, group header,
                                        // display format and formula text are sent as they are.
                                        // Flags become 1 or 0, justification and yearly sum type
                                        // are cast to int, and BackColor goes through
                                        // ColorTranslator.ToHtml like the view colors.
                                        p = new SqlParams(
                                            new ZendeLiaSqlParam("@order", dvc.Index, SqlDbType.Int, false),
                                            new ZendeLiaSqlParam("@facDir", !string.IsNullOrEmpty(dvc.FacDir) ?
                                                    (object)dvc.FacDir : DBNull.Value, SqlDbType.VarChar, false),
                                            new ZendeLiaSqlParam("@locName", dvc.LocName, SqlDbType.VarChar, false),
                                            new ZendeLiaSqlParam("@parName", dvc.ParName, SqlDbType.VarChar, false),
                                            new ZendeLiaSqlParam("@header", dvc.Caption, SqlDbType.VarChar, false),
                                            new ZendeLiaSqlParam("@groupHeader", dvc.GroupHeader, SqlDbType.VarChar, false),
                                            new ZendeLiaSqlParam("@colDecimal", dvc.Decimal, SqlDbType.Int, false),
                                            new ZendeLiaSqlParam("@columnWidth", dvc.Width, SqlDbType.Int, false),
                                            new ZendeLiaSqlParam("@justification", (int)dvc.ColumnJustification, SqlDbType.Int, false),
                                            new ZendeLiaSqlParam("@dataDisplayFormat", dvc.DataDisplayFormat, SqlDbType.VarChar, false),
                                            new ZendeLiaSqlParam("@backColor", ColorTranslator.ToHtml(dvc.BackColor), SqlDbType.VarChar, false),
                                            new ZendeLiaSqlParam("@yearlySumType", (int)dvc.YearlySumType, SqlDbType.Int, false),
                                            new ZendeLiaSqlParam("@sum", dvc.Sum == true ? 1 : 0, SqlDbType.Bit, false),
                                            new ZendeLiaSqlParam("@avg", dvc.Avg == true ? 1 : 0, SqlDbType.Bit, false),
                                            new ZendeLiaSqlParam("@max", dvc.Max == true ? 1 : 0, SqlDbType.Bit, false),
                                            new ZendeLiaSqlParam("@min", dvc.Min == true ? 1 : 0, SqlDbType.Bit, false),
                                            new ZendeLiaSqlParam("@count", dvc.Count == true ? 1 : 0, SqlDbType.Bit, false),
                                            new ZendeLiaSqlParam("@gmean", dvc.GMean == true ? 1 : 0, SqlDbType.Bit, false),
                                            new ZendeLiaSqlParam("@stdDev", dvc.StdDev == true ? 1 : 0, SqlDbType.Bit, false),
                                            new ZendeLiaSqlParam("@max7DayCont", dvc.Max7DayCont == true ? 1 : 0, SqlDbType.Bit, false),
                                            new ZendeLiaSqlParam("@max7Day1st", dvc.Max7Day1st == true ? 1 : 0, SqlDbType.Bit, false),
                                            new ZendeLiaSqlParam("@min7DayCont", dvc.Min7DayCont == true ? 1 : 0, SqlDbType.Bit, false),
                                            new ZendeLiaSqlParam("@min7Day1st", dvc.Min7Day1st == true ? 1 : 0, SqlDbType.Bit, false),
                                            new ZendeLiaSqlParam("@useFormula", dvc.CustomFormula == true ? 1 : 0, SqlDbType.Bit, false),
                                            new ZendeLiaSqlParam("@formulaText", dvc.FormulaText, SqlDbType.VarChar, false),
                                            new ZendeLiaSqlParam("@dvColumnID", dvc.ColumnID, SqlDbType.Int, false));

                                        // The update gets its own try so a thrown exception for
                                        // one column doesn't stop the loop from handling the
                                        // remaining columns.
                                        try
                                        {
                                            // A false return here turns every later column
                                            // statement in this call into a no-op through the
                                            // short-circuit, although the loop still walks the
                                            // remaining columns.
                                            success = success && s.Execute(sql, p);
                                        }
                                        catch (Exception e)
                                        {
                                            // The entry doesn't say which column failed; only the
                                            // exception text and user are logged, and success
                                            // keeps its value.
                                            ErrorHandler.WriteError(string.Format("Update DVColumn failed - {0} ({1})", e.Message, ZendeLiaLicense.UserName));
                                        }
                                    }
                                    else if (dvc.ColumnID == -1)
                                    {
                                        // Adds a column that has never been stored, attached to
                                        // the DataView ID found by the name lookup above. The
                                        // column list and the VALUES list each hold 26 entries in
                                        // the same order, and both must change together.
                                        sql = "INSERT INTO DataViewColumn (" +
                                            "DataViewID, " +
                                            "\"Order\", " +
                                            "FacDir, " +
                                            "LocName, " +
                                            "ParName, " +
                                            "Header, " +
                                            "GroupHeader, " +
                                            "ColDecimal, " +
                                            "ColumnWidth, " +
                                            "Justification, " +
                                            "DataDisplayFormat, " +
                                            "BackColor, " +
                                            "YearlySumType, " +
                                            "\"Sum\", " +
                                            "\"Avg\", " +
                                            "\"Max\", " +
                                            "\"Min\", " +
                                            "\"Count\", " +
                                            "GMean, " +
                                            "StdDev, " +
                                            "Max7DayCont, " +
                                            "Max7Day1st, " +
                                            "Min7DayCont, " +
                                            "Min7Day1st, " +
                                            "UseFormula, " +
                                            "FormulaText" +
                                            ") VALUES (" +
                                            "@dvID, " +
                                            "@order, " +
                                            "@facDir, " +
                                            "@locName, " +
                                            "@parName, " +
                                            "@header, " +
                                            "@groupHeader, " +
                                            "@colDecimal, " +
                                            "@columnWidth, " +
                                            "@justification, " +
                                            "@dataDisplayFormat, " +
                                            "@backColor, " +
                                            "@yearlySumType, " +
                                            "@sum, " +
                                            "@avg, " +
                                            "@max, " +
                                            "@min, " +
                                            "@count, " +
                                            "@gmean, " +
                                            "@stdDev, " +
                                            "@max7DayCont, " +
                                            "@max7Day1st, " +
                                            "@min7DayCont, " +
                                            "@min7Day1st, " +
                                            "@useFormula, " +
                                            "@formulaText)";

                                        // The values match the update's parameters, except that
                                        // @dvID supplies the parent key and there is no
                                        // @dvColumnID. Unlike the new-view path further down, no
                                        // identity read follows this insert, so the in-memory
                                        // dvc.ColumnID stays -1 after the row is stored.
                                        p = new SqlParams(
                                            new ZendeLiaSqlParam("@dvID", dataviewId, SqlDbType.Int, false),
                                            new ZendeLiaSqlParam("@order", dvc.Index, SqlDbType.Int, false),
                                            new ZendeLiaSqlParam("@facDir", !string.IsNullOrEmpty(dvc.FacDir) ?
                                                    (object)dvc.FacDir : DBNull.Value, SqlDbType.VarChar, false),
                                            new ZendeLiaSqlParam("@locName", dvc.LocName, SqlDbType.VarChar, false),
                                            new ZendeLiaSqlParam("@parName", dvc.ParName, SqlDbType.VarChar, false),
                                            new ZendeLiaSqlParam("@header", dvc.Caption, SqlDbType.VarChar, false),
                                            new ZendeLiaSqlParam("@groupHeader", dvc.GroupHeader, SqlDbType.VarChar, false),
                                            new ZendeLiaSqlParam("@colDecimal", dvc.Decimal, SqlDbType.Int, false),
                                            new ZendeLiaSqlParam("@columnWidth", dvc.Width, SqlDbType.Int, false),
                                            new ZendeLiaSqlParam("@justification", (int)dvc.ColumnJustification, SqlDbType.Int, false),
                                            new ZendeLiaSqlParam("@dataDisplayFormat", dvc.DataDisplayFormat, SqlDbType.VarChar, false),
                                            new ZendeLiaSqlParam("@backColor", ColorTranslator.ToHtml(dvc.BackColor), SqlDbType.VarChar, false),
                                            new ZendeLiaSqlParam("@yearlySumType", (int)dvc.YearlySumType, SqlDbType.Int, false),
                                            new ZendeLiaSqlParam("@sum", dvc.Sum == true ? 1 : 0, SqlDbType.Bit, false),
                                            new ZendeLiaSqlParam("@avg", dvc.Avg == true ? 1 : 0, SqlDbType.Bit, false),
                                            new ZendeLiaSqlParam("@max", dvc.Max == true ? 1 : 0, SqlDbType.Bit, false),
                                            new ZendeLiaSqlParam("@min", dvc.Min == true ? 1 : 0, SqlDbType.Bit, false),
                                            new ZendeLiaSqlParam("@count", dvc.Count == true ? 1 : 0, SqlDbType.Bit, false),
                                            new ZendeLiaSqlParam("@gmean", dvc.GMean == true ? 1 : 0, SqlDbType.Bit, false),
                                            new ZendeLiaSqlParam("@stdDev", dvc.StdDev == true ? 1 : 0, SqlDbType.Bit, false),
                                            new ZendeLiaSqlParam("@max7DayCont", dvc.Max7DayCont == true ? 1 : 0, SqlDbType.Bit, false),
                                            new ZendeLiaSqlParam("@max7Day1st", dvc.Max7Day1st == true ? 1 : 0, SqlDbType.Bit, false),
                                            new ZendeLiaSqlParam("@min7DayCont", dvc.Min7DayCont == true ? 1 : 0, SqlDbType.Bit, false),
                                            new ZendeLiaSqlParam("@min7Day1st", dvc.Min7Day1st == true ? 1 : 0, SqlDbType.Bit, false),
                                            new ZendeLiaSqlParam("@useFormula", dvc.CustomFormula == true ? 1 : 0, SqlDbType.Bit, false),
                                            new ZendeLiaSqlParam("@formulaText", dvc.FormulaText, SqlDbType.VarChar, false));

                                        // As with the update, each insert has its own try so one
                                        // thrown exception affects only this column.
                                        try
                                        {
                                            // Short-circuited like the other statements: if an
                                            // earlier delete or update returned false, this insert
                                            // is not sent.
                                            success = success && s.Execute(sql, p);
                                        }
                                        catch (Exception e)
                                        {
                                            // Logged with message and user only, leaving success
                                            // unchanged, so a thrown insert alone doesn't show the
                                            // dialog below.
                                            ErrorHandler.WriteError(string.Format("DVColumn insert failed - {0} ({1})", e.Message, ZendeLiaLicense.UserName));
                                        }
                                    }
                                }
                            }

                            // One check after both loops covers the deletes, updates and inserts
                            // together. Any single false return shows the error and skips
                            // SetDirty(false). Statements that ran before the failure stay in the
                            // database, because this method doesn't undo them.
                            if (!success)
                            {
                                // Shows the shared database error text. The caption mentions
                                // column inserts even when the false result came from a delete or
                                // an update.
                                ErrorHandler.Show(SharedResources.Properties.Resources.err_Database, "Insert DVColumn failed");
                                ErrorHandler.WriteError(string.Format("Failed to insert DVColumn for DataView '{0}' ({1})", _dvName, ZendeLiaLicense.UserName));
                                // Leaves through the finally with success false, so the caller
                                // learns the save was incomplete while the grid remains dirty.
                                goto exitProcedure;
                            }

                            // Reached when no Execute in this pass returned false, whether every
                            // statement succeeded or some only threw and were logged. Clearing the
                            // dirty flag marks the grid as matching the database.
                            SetDirty(false);

                            // Control would reach the same point without this jump, since nothing
                            // follows inside the branch; the goto only makes the exit explicit.
                            goto exitProcedure;
                        }
                    }

                    // Insert conditional
                    else
                    {
                        // Creates a new DataView row from the same settings the update writes.
                        // Several placeholders are named differently from the UPDATE's (for
                        // example @rangeIndex, @firstDOW, @includeGridLines and @sizePercent), so
                        // the parameter list below serves this statement alone. DateDisplayFont
                        // and DateDisplayColor, which the update writes, are not listed here, so a
                        // new row gets whatever the table supplies for them. Column and value
                        // entries must stay in matching order.
                        sql = "INSERT INTO DataView (DVName, FacDir, Protected, DVType, DisplayRangeIndex, OffsetIndex, FirstDayOfWeek, Periods, Intermittent, Inverted, RowStriping, RowHeight, CaptionHeight, CaptionFont, CaptionFontColor, FullColumnColor, HideColumnIcons, ShowDVName, ShowDVType, ShowDateRange, ShowInfoCellLabel, InfoCellLabel, InfoCellFont, InfoCellFontColor, DateFormat, DateFont, DateFontColor, " +
                            "DataFont, DataFontColor, OverLimitColor, HideLimitCellIcon, QuickNoteColor, HideDataNoteCellIcon, ShowSum, ShowAvg, ShowMax, ShowMin, ShowCount, ShowGMean, ShowStdDev, " +
                                "GridLines, Summaries, GroupHeaders, GroupHeaderHeight, GroupHeaderFont, GroupHeaderFontColor, DateColumnWidth, Worksheet, Landscape, Color, PaperSizeWidth, PaperSizeHeight, \"Percent\", PageScalingOption, " +
                                "TopMargin, RightMargin, BottomMargin, LeftMargin, HeaderFirstPageOnly, HeaderLeft, HeaderLeftFont, HeaderLeftColor, HeaderCenter, HeaderCenterFont, HeaderCenterColor, HeaderRight, HeaderRightFont, HeaderRightColor, " +
                                "HeaderDateRange, HeaderPrintDate, FooterLastPageOnly, FooterLeft, FooterLeftFont, FooterLeftColor, FooterCenter, FooterCenterFont, FooterCenterColor, FooterRight, FooterRightFont, FooterRightColor, " +
                                "Header2Font, Header2Color, Footer2Font, Footer2Color, PageNumber" +
                                ") VALUES (" +
                                "@dvName, " +
                                "@facDir, " +
                                "@protected, " +
                                "@dvType, " +
                                "@rangeIndex, " +
                                "@offsetIndex, " +
                                "@firstDOW, " +
                                "@periods, " +
                                "@intermittent, " +
                                "@inverted, " +
                                "@rowStriping, " +
                                "@rowHeight, " +
                                "@captionHeight, " +
                                "@captionFont, " +
                                "@captionFontColor, " +
                                "@fullColumnColor, " +
                                "@hideColumnIcons, " +
                                "@showDVName, " +
                                "@showDVType, " +
                                "@showDateRange, " +
                                "@showInfoCellLabel, " +
                                "@infoCellLabel, " +
                                "@infoCellFont, " +
                                "@infoCellFontColor, " +
                                "@dateFormat, " +
                                "@dateFont, " +
                                "@dateForeColor, " +
                                "@dataFont, " +
                                "@dataForeColor, " +
                                "@overLimitForeColor, " +
                                "@hideLimitCellIcon, " +
                                "@quickNoteForeColor, " +
                                "@hideDataNoteCellIcon, " +
                                "@showSum, " +
                                "@showAvg, " +
                                "@showMax, " +
                                "@showMin, " +
                                "@showCount, " +
                                "@showGMean, " +
                                "@showStdDev, " +
                                "@includeGridLines, " +
                                "@includeSummaries, " +
                                "@printGroupHeader, " +
                                "@groupHeaderHeight, " +
                                "@groupHeaderFont, " +
                                "@groupHeaderFontColor, " +
                                "@dateColumnWidth, " +
                                "@worksheetOnly, " +
                                "@landscape, " +
                                "@printColor, " +
                                "@paperSizeWidth, " +
                                "@paperSizeHeight, " +
                                "@sizePercent, " +
                                "@pageScaleOption, " +
                                "@marginTop, " +
                                "@marginRight, " +
                                "@marginBottom, " +
                                "@marginLeft, " +
                                "@headerFirstPageOnly, " +
                                "@headerLeft, " +
                                "@headerLeftFont, " +
                                "@headerLeftForeColor, " +
                                "@headerCenter, " +
                                "@headerCenterFont, " +
                                "@headerCenterForeColor, " +
                                "@headerRight, " +
                                "@headerRightFont, " +
                                "@headerRightForeColor, " +
                                "@includeDateRange, " +
                                "@includePrintDate, " +
                                "@footerLastPageOnly, " +
                                "@footerLeft, " +
                                "@footerLeftFont, " +
                                "@footerLeftForeColor, " +
                                "@footerCenter, " +
                                "@footerCenterFont, " +
                                "@footerCenterForeColor, " +
                                "@footerRight, " +
                                "@footerRightFont, " +
                                "@footerRightForeColor, " +
                                "@header2Font, " +
                                "@header2ForeColor, " +
                                "@footer2Font, " +
                                "@footer2ForeColor, " +
                                "@includePageNumber" +
                                ")";

                        // The conversions mirror the update's, with visible differences: the name
                        // comes from the DataViewName property, and the info cell label and header
                        // and footer texts are passed as they are rather than mapped to DBNull
                        // when empty. FacDir is still mapped to DBNull when empty. No key
                        // parameter is bound because the database generates the new row's ID.
                        SqlParams p = new SqlParams(
                            new ZendeLiaSqlParam("@dvName", DataViewName, SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@facDir", !string.IsNullOrEmpty(_facDir) ?
                                (object)_facDir : DBNull.Value, SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@protected", _protected == true ? 1 : 0, SqlDbType.Bit, false),
                            new ZendeLiaSqlParam("@dvType", (int)_dvType, SqlDbType.Int, false),
                            new ZendeLiaSqlParam("@rangeIndex", _dvDisplayRangeIndex, SqlDbType.Int, false),
                            new ZendeLiaSqlParam("@offsetIndex", (int)_dvStartOffset, SqlDbType.Int, false),
                            new ZendeLiaSqlParam("@firstDOW", (int)_firstDayOfWeek, SqlDbType.Int, false),
                            new ZendeLiaSqlParam("@periods", (int)_dvType == (int)DataViewType.Hourly ? _periods : 0, SqlDbType.Int, false),
                            new ZendeLiaSqlParam("@intermittent", _intermittent == true ? 1 : 0, SqlDbType.Bit, false),
                            new ZendeLiaSqlParam("@inverted", _inverted == true ? 1 : 0, SqlDbType.Bit, false),
                            new ZendeLiaSqlParam("@rowStriping", _rowStriping == true ? 1 : 0, SqlDbType.Bit, false),
                            new ZendeLiaSqlParam("@rowHeight", _rowHeight, SqlDbType.Int, false),
                            new ZendeLiaSqlParam("@captionHeight", _captionHeight, SqlDbType.Int, false),
                            new ZendeLiaSqlParam("@captionFont", TypeDescriptor.GetConverter(typeof(Font)).ConvertToString(_captionFont), SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@captionFontColor", ColorTranslator.ToHtml(_captionForeColor), SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@fullColumnColor", _fullColumnColor == true ? 1 : 0, SqlDbType.Bit, false),
                            new ZendeLiaSqlParam("@hideColumnIcons", _hideColumnIcons == true ? 1 : 0, SqlDbType.Bit, false),
                            new ZendeLiaSqlParam("@showDVName", _showDVName == true ? 1 : 0, SqlDbType.Bit, false),
                            new ZendeLiaSqlParam("@showDVType", _showDVType == true ? 1 : 0, SqlDbType.Bit, false),
                            new ZendeLiaSqlParam("@showDateRange", _showDateRange == true ? 1 : 0, SqlDbType.Bit, false),
                            new ZendeLiaSqlParam("@showInfoCellLabel", _showInfoCellLabel == true ? 1 : 0, SqlDbType.Bit, false),
                            new ZendeLiaSqlParam("@infoCellLabel", _infoCellLabel, SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@infoCellFont", TypeDescriptor.GetConverter(typeof(Font)).ConvertToString(_infoCellFont), SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@infoCellFontColor", ColorTranslator.ToHtml(_infoCellFontColor), SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@dateFormat", _dateFormat, SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@dateFont", TypeDescriptor.GetConverter(typeof(Font)).ConvertToString(_dateFont), SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@dateForeColor", ColorTranslator.ToHtml(_dateForeColor), SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@dataFont", TypeDescriptor.GetConverter(typeof(Font)).ConvertToString(_dataFont), SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@dataForeColor", ColorTranslator.ToHtml(_dataForeColor), SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@overLimitForeColor", ColorTranslator.ToHtml(_overLimitForeColor), SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@hideLimitCellIcon", _hideLimitCellIcon == true ? 1 : 0, SqlDbType.Bit, false),
                            new ZendeLiaSqlParam("@quickNoteForeColor", ColorTranslator.ToHtml(_quickNoteForeColor), SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@hideDataNoteCellIcon", _hideDataNoteCellIcon == true ? 1 : 0, SqlDbType.Bit, false),
                            new ZendeLiaSqlParam("@showSum", _showSum == true ? 1 : 0, SqlDbType.Bit, false),
                            new ZendeLiaSqlParam("@showAvg", _showAvg == true ? 1 : 0, SqlDbType.Bit, false),
                            new ZendeLiaSqlParam("@showMax", _showMax == true ? 1 : 0, SqlDbType.Bit, false),
                            new ZendeLiaSqlParam("@showMin", _showMin == true ? 1 : 0, SqlDbType.Bit, false),
                            new ZendeLiaSqlParam("@showCount", _showCount == true ? 1 : 0, SqlDbType.Bit, false),
                            new ZendeLiaSqlParam("@showGMean", _showGMean == true ? 1 : 0, SqlDbType.Bit, false),
                            new ZendeLiaSqlParam("@showStdDev", _showStdDev == true ? 1 : 0, SqlDbType.Bit, false),
                            new ZendeLiaSqlParam("@includeGridLines", _printProperties.IncludeGridLines == true ? 1 : 0, SqlDbType.Bit, false),
                            new ZendeLiaSqlParam("@includeSummaries", _printProperties.IncludeSummaries == true ? 1 : 0, SqlDbType.Bit, false),
                            new ZendeLiaSqlParam("@printGroupHeader", _printProperties.PrintGroupHeader == true ? 1 : 0, SqlDbType.Bit, false),
                            new ZendeLiaSqlParam("@groupHeaderHeight", _groupHeaderHeight, SqlDbType.Int, false),
                            new ZendeLiaSqlParam("@groupHeaderFont", TypeDescriptor.GetConverter(typeof(Font)).ConvertToString(_groupHeaderFont), SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@groupHeaderFontColor", ColorTranslator.ToHtml(_groupHeaderForeColor), SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@dateColumnWidth", _dateColumnWidth, SqlDbType.Int, false),
                            new ZendeLiaSqlParam("@worksheetOnly", _printProperties.WorksheetOnly == true ? 1 : 0, SqlDbType.Bit, false),
                            new ZendeLiaSqlParam("@landscape", _printProperties.Landscape == true ? 1 : 0, SqlDbType.Bit, false),
                            new ZendeLiaSqlParam("@printColor", _printProperties.PrintColor == true ? 1 : 0, SqlDbType.Bit, false),
                            new ZendeLiaSqlParam("@paperSizeWidth", _printProperties.PaperWidth, SqlDbType.Int, false),
                            new ZendeLiaSqlParam("@paperSizeHeight", _printProperties.PaperHeight, SqlDbType.Int, false),
                            new ZendeLiaSqlParam("@sizePercent", _printProperties.SizePercent, SqlDbType.Int, false),
                            new ZendeLiaSqlParam("@pageScaleOption", (int)_printProperties.PageScaleOption, SqlDbType.Int, false),
                            new ZendeLiaSqlParam("@marginTop", _printProperties.MarginTop, SqlDbType.Int, false),
                            new ZendeLiaSqlParam("@marginRight", _printProperties.MarginRight, SqlDbType.Int, false),
                            new ZendeLiaSqlParam("@marginBottom", _printProperties.MarginBottom, SqlDbType.Int, false),
                            new ZendeLiaSqlParam("@marginLeft", _printProperties.MarginLeft, SqlDbType.Int, false),
                            new ZendeLiaSqlParam("@headerFirstPageOnly", _printProperties.HeaderFirstPageOnly == true ? 1 : 0, SqlDbType.Bit, false),
                            new ZendeLiaSqlParam("@headerLeft", _printProperties.HeaderLeft, SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@headerLeftFont", TypeDescriptor.GetConverter(typeof(Font)).ConvertToString(_printProperties.HeaderLeftFont), SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@headerLeftForeColor", ColorTranslator.ToHtml(_printProperties.HeaderLeftForeColor), SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@headerCenter", _printProperties.HeaderCenter, SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@headerCenterFont", TypeDescriptor.GetConverter(typeof(Font)).ConvertToString(_printProperties.HeaderCenterFont), SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@headerCenterForeColor", ColorTranslator.ToHtml(_printProperties.HeaderCenterForeColor), SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@headerRight", _printProperties.HeaderRight, SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@headerRightFont", TypeDescriptor.GetConverter(typeof(Font)).ConvertToString(_printProperties.HeaderRightFont), SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@headerRightForeColor", ColorTranslator.ToHtml(_printProperties.HeaderRightForeColor), SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@includeDateRange", _printProperties.IncludeDateRange == true ? 1 : 0, SqlDbType.Bit, false),
                            new ZendeLiaSqlParam("@includePrintDate", _printProperties.IncludePrintDate == true ? 1 : 0, SqlDbType.Bit, false),
                            new ZendeLiaSqlParam("@footerLastPageOnly", _printProperties.FooterLastPageOnly == true ? 1 : 0, SqlDbType.Bit, false),
                            new ZendeLiaSqlParam("@footerLeft", _printProperties.FooterLeft, SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@footerLeftFont", TypeDescriptor.GetConverter(typeof(Font)).ConvertToString(_printProperties.FooterLeftFont), SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@footerLeftForeColor", ColorTranslator.ToHtml(_printProperties.FooterLeftForeColor), SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@footerCenter", _printProperties.FooterCenter, SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@footerCenterFont", TypeDescriptor.GetConverter(typeof(Font)).ConvertToString(_printProperties.FooterCenterFont), SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@footerCenterForeColor", ColorTranslator.ToHtml(_printProperties.FooterCenterForeColor), SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@footerRight", _printProperties.FooterRight, SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@footerRightFont", TypeDescriptor.GetConverter(typeof(Font)).ConvertToString(_printProperties.FooterRightFont), SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@footerRightForeColor", ColorTranslator.ToHtml(_printProperties.FooterRightForeColor), SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@header2Font", TypeDescriptor.GetConverter(typeof(Font)).ConvertToString(_printProperties.Header2Font), SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@header2ForeColor", ColorTranslator.ToHtml(_printProperties.Header2ForeColor), SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@footer2Font", TypeDescriptor.GetConverter(typeof(Font)).ConvertToString(_printProperties.Footer2Font), SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@footer2ForeColor", ColorTranslator.ToHtml(_printProperties.Footer2ForeColor), SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@includePageNumber", _printProperties.IncludePageNumber == true ? 1 : 0, SqlDbType.Bit, false));

                        // Stays 0 unless the insert succeeds and the identity read returns a key.
                        // Only a positive value lets the columns be written below.
                        int dataViewId = 0;

                        // The insert and the identity read share one try, so an exception from
                        // either is logged the same way.
                        try
                        {
                            // Short-circuit here can't skip anything, because success is still
                            // true at this point on the insert path.
                            success = success && s.Execute(sql, p);

                            // The key is read only after a true result, so a failed insert never
                            // yields an ID.
                            if (success)
                            {
                                // The query held in GlobalVars.IdentitySQL runs on the same Sql
                                // object right after the insert, and its integer result is taken
                                // as the new DataView's key.
                                dataViewId = s.ReadInt(GlobalVars.IdentitySQL);
                            }
                        }
                        catch (Exception e)
                        {
                            // An exception from either the insert or the identity read is logged
                            // but leaves success true. dataViewId then stays 0, the column block
                            // below is skipped, and the method returns true without storing a key.
                            ErrorHandler.WriteError(string.Format("DataView Insert failed - {0} ({1})", e.Message, ZendeLiaLicense.UserName));
                        }
                        // A false Execute result shows the database error and leaves without
                        // writing columns. _dvID is unchanged, so the next save takes the insert
                        // path again.
                        if (!success)
                        {
                            ErrorHandler.Show(SharedResources.Properties.Resources.err_Database, "Insert DataView Failed");
                            ErrorHandler.WriteError(string.Format("Failed to insert DataView '{0}' ({1})", _dvName, ZendeLiaLicense.UserName));
                            // Exits through the finally, which disposes the connection, and
                            // returns false with the grid still dirty.
                            goto exitProcedure;
                        }

                        // When no positive key came back, _dvID, the columns and the dirty flag
                        // are all left untouched, and the method returns the current success
                        // value.
                        if (dataViewId > 0)
                        {
                            // Storing the key in _dvID before the column inserts means that even
                            // if a column insert fails, the next save updates this row instead of
                            // inserting a duplicate DataView.
                            _dvID = dataViewId;

                            // Every column is new for a new DataView, so there is no existence
                            // check and no delete pass here. Columns are inserted in the order
                            // they sit in _dvColumns.
                            foreach (DVColumn dvc in _dvColumns)
                            {
                                // As in the update path, a column with Index 0 or less is not
                                // stored, and its ColumnID is left as it was.
                                if (dvc.Index > 0)
                                {
                                    // Same 26 columns as the update path's column insert. The
                                    // placeholders @gMean and @customFormula are named differently
                                    // from that statement's, so this SQL pairs only with the
                                    // parameter list right below.
                                    sql = "INSERT INTO DataViewColumn (" +
                                        "DataViewID, " +
                                        "\"Order\", " +
                                        "FacDir, " +
                                        "LocName, " +
                                        "ParName, " +
                                        "Header, " +
                                        "GroupHeader, " +
                                        "ColDecimal, " +
                                        "ColumnWidth, " +
                                        "Justification, " +
                                        "DataDisplayFormat, " +
                                        "BackColor, " +
                                        "YearlySumType, " +
                                        "\"Sum\", " +
                                        "\"Avg\", " +
                                        "\"Max\", " +
                                        "\"Min\", " +
                                        "\"Count\", " +
                                        "GMean, " +
                                        "StdDev, " +
                                        "Max7DayCont, " +
                                        "Max7Day1st, " +
                                        "Min7DayCont, " +
                                        "Min7Day1st, " +
                                        "UseFormula, " +
                                        "FormulaText" +
                                        ") VALUES (" +
                                        "@dvID, " +
                                        "@order, " +
                                        "@facDir, " +
                                        "@locName, " +
                                        "@parName, " +
                                        "@header, " +
                                        "@groupHeader, " +
                                        "@colDecimal, " +
                                        "@columnWidth, " +
                                        "@justification, " +
                                        "@dataDisplayFormat, " +
                                        "@backColor, " +
                                        "@yearlySumType, " +
                                        "@sum, " +
                                        "@avg, " +
                                        "@max, " +
                                        "@min, " +
                                        "@count, " +
                                        "@gMean, " +
                                        "@stdDev, " +
                                        "@max7DayCont, " +
                                        "@max7Day1st, " +
                                        "@min7DayCont, " +
                                        "@min7Day1st, " +
                                        "@customFormula, " +
                                        "@formulaText)";

                                    // @dvID binds the key just read back for the new DataView, not
                                    // a name lookup. Other values are converted exactly as in the
                                    // update path.
                                    p = new SqlParams(
                                        new ZendeLiaSqlParam("@dvID", dataViewId, SqlDbType.Int, false),
                                        new ZendeLiaSqlParam("@order", dvc.Index, SqlDbType.Int, false),
                                        new ZendeLiaSqlParam("@facDir", !string.IsNullOrEmpty(dvc.FacDir) ?
                                                (object)dvc.FacDir : DBNull.Value, SqlDbType.VarChar, false),
                                        new ZendeLiaSqlParam("@locName", dvc.LocName, SqlDbType.VarChar, false),
                                        new ZendeLiaSqlParam("@parName", dvc.ParName, SqlDbType.VarChar, false),
                                        new ZendeLiaSqlParam("@header", dvc.Caption, SqlDbType.VarChar, false),
                                        new ZendeLiaSqlParam("@groupHeader", dvc.GroupHeader, SqlDbType.VarChar, false),
                                        new ZendeLiaSqlParam("@colDecimal", dvc.Decimal, SqlDbType.Int, false),
                                        new ZendeLiaSqlParam("@columnWidth", dvc.Width, SqlDbType.Int, false),
                                        new ZendeLiaSqlParam("@justification", (int)dvc.ColumnJustification, SqlDbType.Int, false),
                                        new ZendeLiaSqlParam("@dataDisplayFormat", dvc.DataDisplayFormat, SqlDbType.VarChar, false),
                                        new ZendeLiaSqlParam("@backColor", ColorTranslator.ToHtml(dvc.BackColor), SqlDbType.VarChar, false),
                                        new ZendeLiaSqlParam("@yearlySumType", (int)dvc.YearlySumType, SqlDbType.Int, false),
                                        new ZendeLiaSqlParam("@sum", dvc.Sum == true ? 1 : 0, SqlDbType.Bit, false),
                                        new ZendeLiaSqlParam("@avg", dvc.Avg == true ? 1 : 0, SqlDbType.Bit, false),
                                        new ZendeLiaSqlParam("@max", dvc.Max == true ? 1 : 0, SqlDbType.Bit, false),
                                        new ZendeLiaSqlParam("@min", dvc.Min == true ? 1 : 0, SqlDbType.Bit, false),
                                        new ZendeLiaSqlParam("@count", dvc.Count == true ? 1 : 0, SqlDbType.Bit, false),
                                        new ZendeLiaSqlParam("@gMean", dvc.GMean == true ? 1 : 0, SqlDbType.Bit, false),
                                        new ZendeLiaSqlParam("@stdDev", dvc.StdDev == true ? 1 : 0, SqlDbType.Bit, false),
                                        new ZendeLiaSqlParam("@max7DayCont", dvc.Max7DayCont == true ? 1 : 0, SqlDbType.Bit, false),
                                        new ZendeLiaSqlParam("@max7Day1st", dvc.Max7Day1st == true ? 1 : 0, SqlDbType.Bit, false),
                                        new ZendeLiaSqlParam("@min7DayCont", dvc.Min7DayCont == true ? 1 : 0, SqlDbType.Bit, false),
                                        new ZendeLiaSqlParam("@min7Day1st", dvc.Min7Day1st == true ? 1 : 0, SqlDbType.Bit, false),
                                        new ZendeLiaSqlParam("@customFormula", dvc.CustomFormula == true ? 1 : 0, SqlDbType.Bit, false),
                                        new ZendeLiaSqlParam("@formulaText", dvc.FormulaText, SqlDbType.VarChar, false));

                                    // Reset for each column, so a failed or skipped identity read
                                    // can't carry the previous column's key over to this one.
                                    Int32 newId = 0;

                                    // Insert, identity read and ID write-back share one try, so a
                                    // throw at any step leaves this column's ColumnID unchanged.
                                    try
                                    {
                                        // After one false result, later columns send no insert and
                                        // keep their existing ColumnID in memory.
                                        success = success && s.Execute(sql, p);

                                        // The identity is read only after a successful insert, so
                                        // a column is never given a key from another statement.
                                        if (success)
                                        {
                                            // Same identity query as for the parent row, run right
                                            // after this column's insert on the same connection.
                                            newId = s.ReadInt(GlobalVars.IdentitySQL);
                                        }

                                        // Only a positive key replaces dvc.ColumnID. Later saves
                                        // can then match this column by ID in the update path's
                                        // COUNT check and in the delete pass, instead of treating
                                        // it as -1.
                                        if (newId > 0)
                                        {
                                            // Writing the key back into the DVColumn object means
                                            // colIds will contain it on the next update, which
                                            // keeps the delete pass from removing the row just
                                            // inserted.
                                            dvc.ColumnID = newId;
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        // The log entry doesn't name the column, and success is
                                        // left unchanged, so a thrown column insert on its own
                                        // still ends in SetDirty(false).
                                        ErrorHandler.WriteError(string.Format("(Save DVColumn) - {0} ({1})", e.Message, ZendeLiaLicense.UserName));
                                    }
                                }
                            }

                            // One check after the loop covers all column inserts. The DataView row
                            // and any columns written before the failure stay in the database, and
                            // _dvID already holds the new key, so a later save goes through the
                            // update path to finish the job.
                            if (!success)
                            {
                                ErrorHandler.Show(SharedResources.Properties.Resources.err_Database, "Insert DataView Column Failed");
                                ErrorHandler.WriteError(string.Format("Failed to insert DVColumn for DataView '{0}' ({1})", _dvName, ZendeLiaLicense.UserName));
                                // Leaves with success false and the grid still dirty after showing
                                // and logging the failure.
                                goto exitProcedure;
                            }

                            // Reached only when neither the parent insert nor any column insert
                            // returned false. The grid is then marked as saved.
                            SetDirty(false);

                            // Explicit exit; control would reach the finally and the label anyway.
                            goto exitProcedure;
                        }
                    }
                }
                else
                {
                    // A connection that isn't open counts as a failed save. Nothing was written,
                    // so the caller can retry without leftover rows.
                    success = false;
                }
            }
            finally
            {
                // Runs on normal completion, on every goto to exitProcedure and when an exception
                // leaves the method, so the connection is released on each path.
                if (s != null)
                {
                    // Disposing releases the connection that all the statements and identity reads
                    // above shared.
                    s.Dispose();
                    s = null;
                }
            }

        // Every goto in the method lands here after the finally has run. The empty statement gives
        // the label a statement to mark before the return.
        exitProcedure:;

            // true means a completed save, but also covers paths where an exception was only
            // logged or no key was found. false means the connection wasn't open or an Execute
            // call returned false.
            return success;
        }
    }
}
