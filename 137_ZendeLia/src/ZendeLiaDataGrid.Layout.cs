/*
 * Loads a saved data view by name and applies it to the grid. The DataView row fills the display
 * fields and the print settings, and events pass the display range, the intermittent flag and the
 * date range to whoever handles them. The date column is added first, then one column per
 * DataViewColumn row, each filled in with user permission, LP and location details, and a lock
 * date. One open Sql connection serves every lookup and is also passed to ConstructGrid, which
 * builds the grid. The grid stays hidden while this runs and is shown only after ConstructGrid
 * returns true.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using C1.Win.C1FlexGrid;

namespace ZendeLia
{
    public partial class ZendeLiaDataGrid
    {
        /// <summary>
        /// Returns false when the name is empty, when no DataView row matches it, or when
        /// ConstructGrid fails. FetchData is not used here and is passed through to ConstructGrid.
        /// </summary>
        public bool LoadDataView(bool FetchData)
        {
            // An empty or null _dvName returns false at once, before any connection is opened.
            if (!string.IsNullOrEmpty(_dvName))
            {

                // The using block disposes the connection when it ends, so every query, the
                // security and lock-date lookups, and ConstructGrid must run inside it, since each
                // of them receives Data.
                using (Sql Data = new Sql())
                {
                    if (Data != null && Data.ConnectionOpen)
                    {


                    // Get the dataview's properties.
                    SqlParams param = new SqlParams("@dvName", _dvName, SqlDbType.VarChar);
                        // The count query runs first so that Rows[0] below never indexes an empty
                        // table. The same param object serves both queries because both filter
                        // only on @dvName.
                        if (Data.ReadInt("SELECT COUNT(*) FROM DataView WHERE DVName = @dvName", param) > 0)
                        {
                            // Freeze the redraw while this is going on.
                            this.Visible = false;

                            // Get the dataview properties.
                            DataRow row = Data.ReadDataTable("SELECT * FROM DataView WHERE DVName = @dvName", param).Rows[0];
                            // These direct casts unbox the values, so each column must be non-null
                            // and stored with exactly the cast type. A DBNull or an int in a
                            // double column throws InvalidCastException.
                            this._dvID = (int)row["DataViewID"];
                            this._dvType = (DataViewType)row["DVType"];
                            this._dvDisplayRangeIndex = (int)row["DisplayRangeIndex"];
                            this._dvStartOffset = (DVStartupOffset)((int)row["OffsetIndex"]);

                            // Set the range object
                            grid_SetDisplayRange?.Invoke(this, new DataGridEventArgs(new object[] { row["DisplayRangeIndex"], false }));

                            this._firstDayOfWeek = (DayOfWeek)((int)row["FirstDayOfWeek"]);
                            this._periods = (int)row["Periods"];
                            this._captionHeight = (int)row["CaptionHeight"];
                            // Fonts are stored as strings and parsed by the Font TypeConverter.
                            // Colors go through ColorTranslator.FromHtml, so values such as
                            // "#FF0000" or "Red" both work. A null font falls back to the grid's
                            // Fixed style font and a null color falls back to black.
                            this._captionFont = row["CaptionFont"] is DBNull ? this.Styles.Fixed.Font : (Font)TypeDescriptor.GetConverter(typeof(Font)).ConvertFromString(row["CaptionFont"] as string);
                            this._captionForeColor = row["CaptionFontColor"] is DBNull ? Color.Black : ColorTranslator.FromHtml(row["CaptionFontColor"] as string);

                            this._fullColumnColor = (bool)row["FullColumnColor"];
                            this._hideColumnIcons = (bool)row["HideColumnIcons"];

                            this._intermittent = (bool)row["Intermittent"];
                            // The event carries the intermittent value just read, boxed in an
                            // object array.
                            grid_SetIntermittent?.Invoke(this, new DataGridEventArgs(new object[] { this._intermittent }));

                            this._protected = (bool)row["Protected"];
                            this._inverted = (bool)row["Inverted"];
                            this._rowStriping = (bool)row["RowStriping"];
                            this._rowHeight = (int)row["RowHeight"];

                            this._showDVName = (bool)row["ShowDVName"];
                            this._showDVType = (bool)row["ShowDVType"];
                            this._showDateRange = (bool)row["ShowDateRange"];
                            this._showInfoCellLabel = (bool)row["ShowInfoCellLabel"];
                            this._infoCellLabel = row["InfoCellLabel"] as string;
                            // The info cell font and color use the same rule as the caption: null
                            // means the Fixed font and black.
                            this._infoCellFont = row["InfoCellFont"] is DBNull ? this.Styles.Fixed.Font : (Font)TypeDescriptor.GetConverter(typeof(Font)).ConvertFromString(row["InfoCellFont"] as string);
                            this._infoCellFontColor = row["InfoCellFontColor"] is DBNull ? Color.Black : ColorTranslator.FromHtml(row["InfoCellFontColor"] as string);

                            // When no format is stored, a default is chosen from the view type.
                            // Hourly gets "g" (short date and time), Daily gets "d" (short date)
                            // and Summary gets "Y" (year and month). Any other type leaves
                            // _dateFormat as it was.
                            if (row["DateFormat"] is DBNull)
                            {
                                switch (_dvType)
                                {
                                    case DataViewType.Hourly: _dateFormat = "g"; break;
                                    case DataViewType.Daily: _dateFormat = "d"; break;
                                    case DataViewType.Summary: _dateFormat = "Y"; break;
                                }
                            }
                            else
                                _dateFormat = row["DateFormat"] as string;

                            this._dateFont = row["DateFont"] is DBNull ? this.Styles.Fixed.Font : (Font)TypeDescriptor.GetConverter(typeof(Font)).ConvertFromString(row["DateFont"] as string);
                            this._dateForeColor = row["DateFontColor"] is DBNull ? Color.Black : ColorTranslator.FromHtml(row["DateFontColor"] as string);

                            // Data cells fall back to the Normal style font rather than Fixed,
                            // because they are not header cells.
                            this._dataFont = row["DataFont"] is DBNull ? this.Styles.Normal.Font : (Font)TypeDescriptor.GetConverter(typeof(Font)).ConvertFromString(row["DataFont"] as string);
                            this._dataForeColor = row["DataFontColor"] is DBNull ? Color.Black : ColorTranslator.FromHtml(row["DataFontColor"] as string);

                            // Limit and quick-note colors default to red rather than black when
                            // the column is null.
                            this._overLimitForeColor = row["OverLimitColor"] is DBNull ? Color.Red : ColorTranslator.FromHtml(row["OverLimitColor"] as string);
                            this._hideLimitCellIcon = (bool)row["HideLimitCellIcon"];

                            this._quickNoteForeColor = row["QuickNoteColor"] is DBNull ? Color.Red : ColorTranslator.FromHtml(row["QuickNoteColor"] as string);
                            this._hideDataNoteCellIcon = (bool)row["HideDataNoteCellIcon"];

                            this._showSum = (bool)row["ShowSum"];
                            this._showAvg = (bool)row["ShowAvg"];
                            this._showMax = (bool)row["ShowMax"];
                            this._showMin = (bool)row["ShowMin"];
                            this._showCount = (bool)row["ShowCount"];
                            this._showGMean = (bool)row["ShowGMean"];
                            this._showStdDev = (bool)row["ShowStdDev"];

                            this._printProperties.IncludeGridLines = (bool)row["GridLines"];
                            this._printProperties.IncludeSummaries = (bool)row["Summaries"];
                            this._printProperties.PrintGroupHeader = (bool)row["GroupHeaders"];
                            this._groupHeaderHeight = (int)row["GroupHeaderHeight"];
                            this._groupHeaderFont = row["GroupHeaderFont"] is DBNull ? this.Styles.Fixed.Font : (Font)TypeDescriptor.GetConverter(typeof(Font)).ConvertFromString(row["GroupHeaderFont"] as string);
                            this._groupHeaderForeColor = row["GroupHeaderFontColor"] is DBNull ? Color.Black : ColorTranslator.FromHtml(row["GroupHeaderFontColor"] as string);

                            this._dateColumnWidth = (int)row["DateColumnWidth"];

                            this._printProperties.WorksheetOnly = (bool)row["Worksheet"];
                            this._printProperties.Landscape = (bool)row["Landscape"];
                            this._printProperties.PrintColor = (bool)row["Color"];
                            // The paper size is replaced only when both width and height are
                            // stored. If either one is null, both keep their earlier values.
                            if (!(row["PaperSizeWidth"] is DBNull) && !(row["PaperSizeHeight"] is DBNull))
                            {
                                this._printProperties.PaperWidth = (int)row["PaperSizeWidth"];
                                this._printProperties.PaperHeight = (int)row["PaperSizeHeight"];
                            }

                            // The unbox needs the column's boxed value to be a double. A decimal
                            // or float column would throw here.
                            this._printProperties.SizePercent = (double)row["Percent"];
                            this._printProperties.PageScaleOption = (PageScalingOption)row["PageScalingOption"];
                            this._printProperties.MarginTop = (int)row["TopMargin"];
                            this._printProperties.MarginRight = (int)row["RightMargin"];
                            this._printProperties.MarginBottom = (int)row["BottomMargin"];
                            this._printProperties.MarginLeft = (int)row["LeftMargin"];

                            this._printProperties.HeaderFirstPageOnly = (bool)row["HeaderFirstPageOnly"];
                            this._printProperties.HeaderLeft = row["HeaderLeft"] as string;
                            // Header and footer fonts fall back to the Normal style font and
                            // black, unlike the screen captions, which use Fixed.
                            this._printProperties.HeaderLeftFont = row["HeaderLeftFont"] is DBNull ? this.Styles.Normal.Font : (Font)TypeDescriptor.GetConverter(typeof(Font)).ConvertFromString(row["HeaderLeftFont"] as string);
                            this._printProperties.HeaderLeftForeColor = row["HeaderLeftColor"] is DBNull ? Color.Black : ColorTranslator.FromHtml(row["HeaderLeftColor"] as string);

                            this._printProperties.HeaderCenter = row["HeaderCenter"] as string;
                            this._printProperties.HeaderCenterFont = row["HeaderCenterFont"] is DBNull ? this.Styles.Normal.Font : (Font)TypeDescriptor.GetConverter(typeof(Font)).ConvertFromString(row["HeaderCenterFont"] as string); ;
                            this._printProperties.HeaderCenterForeColor = row["HeaderCenterColor"] is DBNull ? Color.Black : ColorTranslator.FromHtml(row["HeaderCenterColor"] as string); ;

                            this._printProperties.HeaderRight = row["HeaderRight"] as string;
                            this._printProperties.HeaderRightFont = row["HeaderRightFont"] is DBNull ? this.Styles.Normal.Font : (Font)TypeDescriptor.GetConverter(typeof(Font)).ConvertFromString(row["HeaderRightFont"] as string); ;
                            this._printProperties.HeaderRightForeColor = row["HeaderRightColor"] is DBNull ? Color.Black : ColorTranslator.FromHtml(row["HeaderRightColor"] as string); ;

                            this._printProperties.IncludeDateRange = (bool)row["HeaderDateRange"];
                            this._printProperties.IncludePrintDate = (bool)row["HeaderPrintDate"];

                            this._printProperties.FooterLastPageOnly = (bool)row["FooterLastPageOnly"];
                            this._printProperties.FooterLeft = row["FooterLeft"] as string;
                            this._printProperties.FooterLeftFont = row["FooterLeftFont"] is DBNull ? this.Styles.Normal.Font : (Font)TypeDescriptor.GetConverter(typeof(Font)).ConvertFromString(row["FooterLeftFont"] as string); ;
                            this._printProperties.FooterLeftForeColor = row["FooterLeftColor"] is DBNull ? Color.Black : ColorTranslator.FromHtml(row["FooterLeftColor"] as string); ;

                            this._printProperties.FooterCenter = row["FooterCenter"] as string;
                            this._printProperties.FooterCenterFont = row["FooterCenterFont"] is DBNull ? this.Styles.Normal.Font : (Font)TypeDescriptor.GetConverter(typeof(Font)).ConvertFromString(row["FooterCenterFont"] as string); ;
                            this._printProperties.FooterCenterForeColor = row["FooterCenterColor"] is DBNull ? Color.Black : ColorTranslator.FromHtml(row["FooterCenterColor"] as string); ;

                            this._printProperties.FooterRight = row["FooterRight"] as string;
                            this._printProperties.FooterRightFont = row["FooterRightFont"] is DBNull ? this.Styles.Normal.Font : (Font)TypeDescriptor.GetConverter(typeof(Font)).ConvertFromString(row["FooterRightFont"] as string); ;
                            this._printProperties.FooterRightForeColor = row["FooterRightColor"] is DBNull ? Color.Black : ColorTranslator.FromHtml(row["FooterRightColor"] as string); ;


                            // The date display, second header and second footer settings follow
                            // the same null-to-Normal-font and null-to-black rule.
                            this._printProperties.DateDisplayFont = row["DateDisplayFont"] is DBNull ? this.Styles.Normal.Font : (Font)TypeDescriptor.GetConverter(typeof(Font)).ConvertFromString(row["DateDisplayFont"] as string); ;
                            this._printProperties.DateDisplayForeColor = row["DateDisplayColor"] is DBNull ? Color.Black : ColorTranslator.FromHtml(row["DateDisplayColor"] as string); ;

                            this._printProperties.Header2Font = row["Header2Font"] is DBNull ? this.Styles.Normal.Font : (Font)TypeDescriptor.GetConverter(typeof(Font)).ConvertFromString(row["Header2Font"] as string); ;
                            this._printProperties.Header2ForeColor = row["Header2Color"] is DBNull ? Color.Black : ColorTranslator.FromHtml(row["Header2Color"] as string); ;

                            this._printProperties.Footer2Font = row["Footer2Font"] is DBNull ? this.Styles.Normal.Font : (Font)TypeDescriptor.GetConverter(typeof(Font)).ConvertFromString(row["Footer2Font"] as string); ;
                            this._printProperties.Footer2ForeColor = row["Footer2Color"] is DBNull ? Color.Black : ColorTranslator.FromHtml(row["Footer2Color"] as string); ;

                            // This is the last print setting read from the row; the date range is
                            // worked out next.
                            this._printProperties.IncludePageNumber = (bool)row["PageNumber"];

                            // Get the datetime objects
                            DateTime dateA;
                            DateTime dateB;
                            // GetDateRange fills both dates, and the first argument is just the
                            // current _initialize value.
                            GetDateRange(this._initialize ? true : false, out dateA, out dateB);
                            // For hourly views both ends move forward by one millisecond. The
                            // shifted values are what get formatted and sent in the dates event
                            // below.
                            if (this._dvType == DataViewType.Hourly)
                            {
                                dateA = dateA.AddMilliseconds(1);
                                dateB = dateB.AddMilliseconds(1);
                            }
                            // The range is kept as formatted strings, while the event receives the
                            // DateTime values.
                            _startDate = DateTimeEx.ToYYYYMMDDHHMM(dateA);
                            _endDate = DateTimeEx.ToYYYYMMDDHHMM(dateB);

                            // The event receives the same two dates that were stored, in start,
                            // end order.
                            grid_SetDates?.Invoke(this, new DataGridEventArgs(new object[] { dateA, dateB }));



                            // Create the date column.
                            DVColumn dvColumn = new DVColumn(0, "Column000", typeof(string), GetInfoCellText(this._orientation), null, this._dateColumnWidth, DVColumn.JustificationEnum.Right, "", Color.Empty, true, "", "", "", "", false, "", 0, TypedData.Blank.Value, TypedData.Blank.Value, DVColumnSummaryOptions.Sum, false, false, false, false, false, false, false, false, false, false, false, false, "", true);
                            // The date column must be added before the loop so the saved columns
                            // come after it in the collection.
                            this._dvColumns.AddColumn(dvColumn);
                            // Saved columns come back sorted by the stored Order field. Order is
                            // double-quoted because it is an SQL reserved word.
                            foreach (DataRow dataRow in Data.ReadDataTable("SELECT * FROM DataViewColumn WHERE DataViewID = @id ORDER BY \"Order\"", new SqlParams("@id", row["DataViewID"], SqlDbType.Int)).Rows)
                            {

                                // Add the column.
                                DVColumn column = this._dvColumns.AddColumn(dataRow);

                                // Check user access
                                column.Permission = dataLPUser.GetSecurityType(dataRow["FacDir"] as string, dataRow["LocName"] as string, dataRow["ParName"] as string, Data) >= LPSecurityType.ViewOnly;

                                // Each distinct non-empty group header is recorded once, in the
                                // order it is first met across the columns.
                                if (!string.IsNullOrEmpty(column.GroupHeader) && !this._groupHeaders.Contains(column.GroupHeader))
                                    this._groupHeaders.Add(column.GroupHeader);

                                // Get extras about the LP if required.
                                if (column != null)
                                {
                                    // By default, set the type as a regular
                                    // Location because the old version didn't
                                    // store this information with the dataview.
                                    column.LocType = dataLocation.LocType.Location;

                                    // Get the Hourly, type, limit, and automated data properties.
                                    string locationTable = "\"" + (column.FacDir ?? string.Empty).Replace("\"", "\"\"") + "_Location\"";
                                    // The location table name cannot be a parameter, so it is
                                    // built from FacDir with embedded double quotes doubled. For
                                    // example, FacDir Plant1 gives "Plant1_Location". FacDir,
                                    // LocName and ParName themselves are passed as parameters.
                                    string query = "SELECT t1.Protected, t1.Hourly, t1.HourlyType, t1.LowerLimit, t1.UpperLimit, t1.Formula, t1.FormulaName, t2.LocType FROM LP AS t1 INNER JOIN " + locationTable + " AS t2 ON t2.LocName = t1.LocName WHERE t1.FacDir = @facdir AND t1.LocName = @locname AND t1.ParName = @parname";
                                    // All three values are sent as VarChar, and the last argument
                                    // of each parameter is false.
                                    SqlParams param2 = new SqlParams(new ZendeLiaSqlParam[] { new ZendeLiaSqlParam("@facdir", column.FacDir, SqlDbType.VarChar, false), new ZendeLiaSqlParam("@locname", column.LocName, SqlDbType.VarChar, false), new ZendeLiaSqlParam("@parname", column.ParName, SqlDbType.VarChar, false) });
                                    DataTable table = Data.ReadDataTable(query, param2);
                                    // The extra properties are applied only when exactly one LP
                                    // row matches. Zero or several matches leave the defaults from
                                    // AddColumn and the Location type.
                                    if (table.Rows.Count == 1)
                                    {
                                        object item = table.Rows[0]["LocType"];
                                        int intValue;
                                        // Parsing through ToString accepts any numeric column
                                        // type. A DBNull turns into an empty string, fails the
                                        // parse and keeps the Location default.
                                        if (int.TryParse(item.ToString(), out intValue))
                                            column.LocType = (dataLocation.LocType)intValue;
                                        item = table.Rows[0]["Formula"];
                                        // Type checks like this one skip DBNull values, so a null
                                        // leaves the column's current value.
                                        if (item is bool)
                                            column.CalcFormula = (bool)item;
                                        // A formula name is taken only when the LP is a calculated
                                        // formula and the name is a non-empty string.
                                        if (column.CalcFormula)
                                        {
                                            item = table.Rows[0]["FormulaName"];
                                            if (item is string && !string.IsNullOrEmpty(item as string))
                                                column.FormulaName = item as string;
                                        }
                                        item = table.Rows[0]["Protected"];
                                        if (item is bool)
                                            column.IsProtectedLP = (bool)item;
                                        // BioSolid columns are forced to non-hourly, and the
                                        // HourlyType value is read as a UseAsType instead of an
                                        // HourlyType.
                                        if (column.LocType == dataLocation.LocType.BioSolid)
                                        {
                                            column.IsHourly = false;
                                            item = table.Rows[0]["HourlyType"];
                                            if (int.TryParse(item.ToString(), out intValue))
                                                column.UseAsType = (dataLP.UseAsType)intValue;
                                        }
                                        else
                                        {
                                            item = table.Rows[0]["Hourly"];
                                            if (item is bool)
                                                column.IsHourly = (bool)item;
                                            item = table.Rows[0]["HourlyType"];
                                            if (int.TryParse(item.ToString(), out intValue))
                                                column.HourlyType = (dataLP.HourlyType)intValue;
                                        }
                                        item = table.Rows[0]["LowerLimit"];
                                        // Each limit is wrapped in TypedData, and only a non-blank
                                        // value replaces the limit that AddColumn set from the
                                        // DataViewColumn row.
                                        TypedData limitValue = new TypedData(item);
                                        if (!limitValue.IsBlank())
                                            column.LowerLimit = limitValue.Value;
                                        item = table.Rows[0]["UpperLimit"];
                                        limitValue = new TypedData(item);
                                        if (!limitValue.IsBlank())
                                            column.UpperLimit = limitValue.Value;
                                    }

                                    // Get the lock date
                                    column.DataLockDate = dataFacility.LockedData(column.FacDir, Data);
                                }

                            }

                            // This grouping list is accessible to all columns
                            // when the grid edit box object is created.
                            GroupHeaderTypeConverter.SetList(this._groupHeaders);



                            // Increment the progress bar.
                            this.BusyProgressBar.PerformStep();

                            // The grid is built from the collected columns, using the same
                            // connection and the FetchData flag. Progress steps happen before and
                            // after the build.
                            if (this.ConstructGrid(FetchData, Data))
                            {
                                // Increment the progress bar.
                                this.BusyProgressBar.PerformStep();

                                // Apply inversion if needed.
                                if (this._inverted)
                                    this.DoInversion();

                                // Increment the progress bar.
                                this.BusyProgressBar.PerformStep();

                                // Increment the progress bar.
                                    this.BusyProgressBar.PerformStep();

                                // Allow the grid to be shown.
                                this.Visible = true;
                            }
                            else
                            {
                                // On failure the grid disposes itself while still hidden, then
                                // asks the host to close its window, and returns false.
                                this.Dispose(true);
                                // Close the Window
                                grid_CloseWindow?.Invoke(this, new DataGridEventArgs());

                                return false;
                            }

                        }
                        // else DataView not found.
                        else
                            return false;
                    }
                }

                // Works around grid glitches.
                if (this.Visible && this.Rows.Count > this.Rows.Fixed && this.Cols.Count > this.Cols.Fixed)
                    base.Select(this.Rows.Fixed, this.Cols.Fixed);
            }
            else
                return false;

            // This is reached after a successful load and also when the connection-open check
            // skips the load block.
            return true;
        }
    }
}
