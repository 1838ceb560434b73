/*
 * Copies every data-view setting of the grid being edited into private fields and onto the
 * dialog's controls, and later writes those fields back onto the grid. SetInitialValues fills each
 * field from the grid and shows it in its control, and SetValuesToGridInstance reads only the
 * fields, so an edit counts only once it has reached its field. Columns are edited on a clone,
 * which becomes the grid's column set only when the values are written back. The tab and tree
 * handlers rebind the column-setup grid to that clone, add a reset button to the column toolbar
 * once, keep splitter positions per tab, move between the property sub-pages and keep the status
 * text in step with the page shown.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZendeLia
{
    public partial class frmAllProperties : ZendeLiaForm, IMessageFilter
    {
        /// <summary>
        /// Loads the grid's current settings into the working fields and the controls; the values
        /// set here are what SetValuesToGridInstance writes back unless the user changes them.
        /// Several combo boxes are set by casting an enum to an index, so their item order must
        /// match the enum's numeric order, e.g. DataViewType, the hourly interval, the start offset
        /// and the first day of week.
        /// </summary>
        private void SetInitialValues()
        {
            _dataViewID = _zendeliaDataGrid.DataViewID;
            txt_DVProperties_Name.Text = _dvName = _zendeliaDataGrid.DataViewName;
            _dvType = _zendeliaDataGrid.DataViewType;
            // Passes true when the data view has never been saved (ID -1). This runs before any
            // date-format index is chosen below, because those indexes refer to the list of
            // choices it loads.
            LoadDateFormatChoices(_dataViewID == -1);
            
            cmb_DVProperties_DVType.SelectedIndex = (int)_dvType;
            // The hourly interval label and combo are usable only for an Hourly view; every other
            // type disables them.
            lbl_DVProperties_HourlyInterval.Enabled = (_dvType == DataViewType.Hourly) ? true : false;
            cmb_DVProperties_HourlyInterval.Enabled = (_dvType == DataViewType.Hourly) ? true : false;

            // Works on a clone so that edits on the column-setup tab leave the grid's own columns
            // untouched until the values are written back.
            _dvColumns = _zendeliaDataGrid.DVColumns.Clone() as DataViewColumns;
            _numColumns = _dvColumns.Count;

            // A new view (ID -1) starts dirty even when nothing has been edited, so it will still
            // be treated as changed; otherwise the grid's own flag carries over.
            _isDirty = _dataViewID == -1 || _zendeliaDataGrid.IsDirty ? true : false;

            atb_DVProperties_Facility.Text = _facName = dataFacility.FacilityName(_zendeliaDataGrid.FacDir);
            _dvRangeIndex = _zendeliaDataGrid.DVDisplayRangeIndex;

            cmb_DVProperties_DisplayRange.SelectedIndex = _dvRangeIndex;
            // Setting SelectedIndex in code does not raise SelectionChangeCommitted, which fires
            // only on a user's choice, so the handler is called directly to apply whatever that
            // selection drives.
            cmb_DVProperties_DisplayRange_SelectionChangeCommitted(cmb_DVProperties_DisplayRange, new EventArgs());

            _hourlyInterval = _zendeliaDataGrid.GetHourlyInterval();
            cmb_DVProperties_HourlyInterval.SelectedIndex = (int)_hourlyInterval;

            _dvStartOffset = _origOffset = _zendeliaDataGrid.DVStartOffset;
            cmb_DVProperties_StartupOffset.SelectedIndex = (int)_dvStartOffset;

            _firstDayOfWeek = _zendeliaDataGrid.FirstDayOfWeek;
            cmb_DVProperties_StartDayOfWeek.SelectedIndex = (int)_firstDayOfWeek;

            _protected = chkbx_DVProperties_Protected.Checked = _zendeliaDataGrid.Protected;
            _inverted = chkbx_DVProperties_Inverted.Checked = _zendeliaDataGrid.Inverted;
            _intermittent = chkbx_DVProperties_Intermittent.Checked = _zendeliaDataGrid.Intermittent;

            _showDVName = chkbx_ColZero_DVName.Checked = _zendeliaDataGrid.ShowDVName;
            _showDVType = chkbx_ColZero_DVType.Checked = _zendeliaDataGrid.ShowDVType;
            _showDateRange = chkbx_ColZero_DateRange.Checked = _zendeliaDataGrid.ShowDateRange;
            _showInfoCellLabel = chkbx_ColZero_CellLabel.Checked = _zendeliaDataGrid.ShowInfoCellLabel;
            txt_ColZero_CellLabel.Enabled = _showInfoCellLabel;
            txt_ColZero_CellLabel.Text = _infoCellLabel = _zendeliaDataGrid.InfoCellLabel;
            _infoCellFont = _zendeliaDataGrid.InfoCellFont;
            if (_infoCellFont == null)
                _infoCellFont = _zendeliaDataGrid.Styles.Fixed.Font;
            // Shows the font as "name, size pt" with the size rounded by Math.Round's default
            // to-even rule, e.g. 8.25 shows as 8pt and 10.5 as 10pt. The same format is used for
            // every font box below.
            atb_ColZero_InfoCellFont.Text = string.Format("{0}, {1}pt", _infoCellFont.Name, Math.Round((double)_infoCellFont.Size));
            _infoCellTextColor = _zendeliaDataGrid.InfoCellFontColor;
            // The sample text takes the chosen color, so the box previews both font and color.
            atb_ColZero_InfoCellFont.InnerBox.ForeColor = _infoCellTextColor;

            _groupHeaderFont = _zendeliaDataGrid.GroupHeaderFont;
            if (_groupHeaderFont == null)
                _groupHeaderFont = _zendeliaDataGrid.Styles.Fixed.Font;
            atb_GroupHeader_Font.Text = string.Format("{0}, {1}pt", _groupHeaderFont.Name, Math.Round((double)_groupHeaderFont.Size));
            _groupHeaderTextColor = _zendeliaDataGrid.GroupHeaderForeColor;
            atb_GroupHeader_Font.InnerBox.ForeColor = _groupHeaderTextColor;

            _captionFont = _zendeliaDataGrid.CaptionFont;
            if (_captionFont == null)
                _captionFont = _zendeliaDataGrid.Styles.Fixed.Font;
            atb_ColumnHeader_Font.Text = string.Format("{0}, {1}pt", _captionFont.Name, Math.Round((double)_captionFont.Size));
            _captionTextColor = _zendeliaDataGrid.CaptionForeColor;
            atb_ColumnHeader_Font.InnerBox.ForeColor = _captionTextColor;

            _dateFormat = _zendeliaDataGrid.DateFormat;

            // Maps the stored format string to its position in the per-type list. For example, a
            // Daily view with "D" selects item 2, and a Summary view with "M/yyyy" selects item 1.
            // A format with no match sets -1, and a view type other than these three skips the
            // mapping.
            switch (_dvType)
            {
                case DataViewType.Hourly:
                    switch (_dateFormat)
                    {
                        case @"g":
                            cmb_RowProps_DateFormat.SelectedIndex = 0;
                            break;
                        case @"f":
                            cmb_RowProps_DateFormat.SelectedIndex = 1;
                            break;
                        case @"HH:mm":
                            cmb_RowProps_DateFormat.SelectedIndex = 2;
                            break;
                        default:
                            cmb_RowProps_DateFormat.SelectedIndex = -1;
                            break;
                    }
                    break;
                case DataViewType.Daily:
                    switch (_dateFormat)
                    {
                        case @"d":
                            cmb_RowProps_DateFormat.SelectedIndex = 0;
                            break;
                        case @"M/d/yyyy - dddd":
                            cmb_RowProps_DateFormat.SelectedIndex = 1;
                            break;
                        case @"D":
                            cmb_RowProps_DateFormat.SelectedIndex = 2;
                            break;
                        case @"M":
                            cmb_RowProps_DateFormat.SelectedIndex = 3;
                            break;
                        case @"MMMM d - dddd":
                            cmb_RowProps_DateFormat.SelectedIndex = 4;
                            break;
                        default:
                            cmb_RowProps_DateFormat.SelectedIndex = -1;
                            break;
                    }
                    break;
                case DataViewType.Summary:
                    switch (_dateFormat)
                    {
                        case @"Y":
                            cmb_RowProps_DateFormat.SelectedIndex = 0;
                            break;
                        case @"M/yyyy":
                            cmb_RowProps_DateFormat.SelectedIndex = 1;
                            break;
                        default:
                            cmb_RowProps_DateFormat.SelectedIndex = -1;
                            break;
                    }
                    break;
            }

            // An unmatched format, e.g. a custom "yyyy-MM-dd" on a Daily view, is kept by putting
            // the raw string into the combo's text instead of losing it.
            if (cmb_RowProps_DateFormat.SelectedIndex == -1)
                cmb_RowProps_DateFormat.Text = _dateFormat;

            _dateFont = _zendeliaDataGrid.DateFont;
            if (_dateFont == null)
                _dateFont = _zendeliaDataGrid.Styles.Fixed.Font;
            atb_RowProps_Font.Text = string.Format("{0}, {1}pt", _dateFont.Name, Math.Round((double)_dateFont.Size));
            _dateTextColor = _zendeliaDataGrid.DateForeColor;
            atb_RowProps_Font.InnerBox.ForeColor = _dateTextColor;
            
            _hideColumnIcons = chkbx_ColumnHeader_HideColumnIcons.Checked = _zendeliaDataGrid.HideColumnIcons;

            _dataDisplayFont = _zendeliaDataGrid.DataFont;
            if (_dataDisplayFont == null)
                _dataDisplayFont = _zendeliaDataGrid.Styles.Normal.Font;
            atb_DataDisplay_Font.Text = string.Format("{0}, {1}pt", _dataDisplayFont.Name, Math.Round((double)_dataDisplayFont.Size));
            _dataDisplayColor = _zendeliaDataGrid.DataForeColor;
            atb_DataDisplay_Font.InnerBox.ForeColor = _dataDisplayColor;

            // The color swatch is shown by setting the back color of both the outer box and its
            // inner box to the stored color.
            atb_DataDisplay_OverLimitColor.BackColor = atb_DataDisplay_OverLimitColor.InnerBox.BackColor = _overLimitColor = _zendeliaDataGrid.OverLimitForeColor;
            _hideLimitCellIcon = chkbx_DataDisplay_HideLimitCellIcon.Checked = _zendeliaDataGrid.HideLimitCellIcon;
            atb_DataDisplay_QuickNoteColor.BackColor = atb_DataDisplay_QuickNoteColor.InnerBox.BackColor = _quickNoteColor = _zendeliaDataGrid.QuickNoteForeColor;
            _hideQuickNoteCellIcon = chkbx_DataDisplay_HideQuickNoteCellIcon.Checked = _zendeliaDataGrid.HideQuickNoteCellIcon;

            _includeSum = chkbx_StatusBarSummaries_Sum.Checked = _zendeliaDataGrid.ShowSum;
            _includeAvg = chkbx_StatusBarSummaries_Avg.Checked = _zendeliaDataGrid.ShowAvg;
            _includeMax = chkbx_StatusBarSummaries_Max.Checked = _zendeliaDataGrid.ShowMax;
            _includeMin = chkbx_StatusBarSummaries_Min.Checked = _zendeliaDataGrid.ShowMin;
            _includeCount = chkbx_StatusBarSummaries_Count.Checked = _zendeliaDataGrid.ShowCount;
            _includeGMean = chkbx_StatusBarSummaries_GMean.Checked = _zendeliaDataGrid.ShowGMean;
            _includeStdDev = chkbx_StatusBarSummaries_StdDev.Checked = _zendeliaDataGrid.ShowStdDev;

            _rowStriping = chkbx_DataDisplay_RowStriping.Checked = _zendeliaDataGrid.RowStriping;
            _fullColumnColor = chkbx_ColumnHeader_FullColumnColor.Checked = _zendeliaDataGrid.FullColorColor;

            _groupHeaders = _zendeliaDataGrid.GroupHeaders;

            _printGroupHeaders = chkbx_PrintProperties_GroupHeaders.Checked = _zendeliaDataGrid.PrintProperties.PrintGroupHeader;
            _printColumnSummaries = chkbx_PrintProperties_ColumnSummaries.Checked = _zendeliaDataGrid.PrintProperties.IncludeSummaries;
            _printGridLines = chkbx_PrintProperties_GridLines.Checked = _zendeliaDataGrid.PrintProperties.IncludeGridLines;
            _printWorkSheetOnly = chkbx_PrintProperties_WorksheetOnly.Checked = _zendeliaDataGrid.PrintProperties.WorksheetOnly;
            // The landscape flag is read from the default printer's page settings only when such a
            // printer exists. Otherwise _printLandscape keeps whatever value it already held.
            if (DVPrintProperties.HasDefaultPrinter())
                _printLandscape = _zendeliaDataGrid.PrintProperties.Document.DefaultPageSettings.Landscape;
            rb_PrintProperties_Landscape.Checked = _printLandscape;
            rb_PrintProperties_Portrait.Checked = !_printLandscape;
            _printColor = _zendeliaDataGrid.PrintProperties.PrintColor;
            rb_PrintProperties_PrintColor.Checked = _printColor;
            rb_PrintProperties_PrintBW.Checked = !_printColor;

            // Without a default printer the size falls back to 850 x 1100 hundredths of an inch,
            // which then selects index 0.
            int w = DVPrintProperties.HasDefaultPrinter() ? _zendeliaDataGrid.PrintProperties.Document.DefaultPageSettings.PaperSize.Width : 850;
            int h = DVPrintProperties.HasDefaultPrinter() ? _zendeliaDataGrid.PrintProperties.Document.DefaultPageSettings.PaperSize.Height : 1100;
            Size size = new Size(w, h);
            // Maps the page size to the paper combo: 850 x 1400 is index 1, 1100 x 1400 is index
            // 2, and any other size, including the fallback, is index 0. The original index is
            // kept as well, for later comparison.
            if (size == new Size(850, 1400))
                cmbPrintProperties_PaperSize.SelectedIndex = _printSizeIndex = _origprintSizeIndex = 1;
            else if (size == new Size(1100, 1400))
                cmbPrintProperties_PaperSize.SelectedIndex = _printSizeIndex = _origprintSizeIndex = 2;
            else
                cmbPrintProperties_PaperSize.SelectedIndex = _printSizeIndex = _origprintSizeIndex = 0;
            // NumericUpDown.Value throws if the number lies outside the control's Minimum and
            // Maximum, so the stored percent must fit the control's range. The same applies to the
            // four margins below.
            _printSizePercent = numUpDown_PrintProperties_SizePercent.Value = (decimal)_zendeliaDataGrid.PrintProperties.SizePercent;
            
            _printTopMargin = _zendeliaDataGrid.PrintProperties.MarginTop;
            // The field keeps the stored figure while the control shows it divided by 100, e.g. a
            // stored 75 appears as 0.75.
            numUpDown_PrintProperties_MarginTop.Value = (decimal)_printTopMargin / 100M;
            _printBottomMargin = _zendeliaDataGrid.PrintProperties.MarginBottom;
            numUpDown_PrintProperties_MarginBottom.Value = (decimal)_printBottomMargin / 100M;
            _printLeftMargin = _zendeliaDataGrid.PrintProperties.MarginLeft;
            numUpDown_PrintProperties_MarginLeft.Value = (decimal)_printLeftMargin / 100M;
            _printRightMargin = _zendeliaDataGrid.PrintProperties.MarginRight;
            numUpDown_PrintProperties_MarginRight.Value = (decimal)_printRightMargin / 100M;

            _pageScaleOption = _zendeliaDataGrid.PrintProperties.PageScaleOption;
            // Percentage and any unrecognized option both select the size-percent button, so
            // exactly one of the three scaling buttons ends up checked.
            switch (_pageScaleOption)
            {
                case PageScalingOption.Percentage:
                default:
                    rb_PrintProperties_SizePercent.Checked = true;
                    rb_PrintProperties_FitToPage.Checked = false;
                    rb_PrintProperties_FitToPageWidth.Checked = false;
                    break;
                case PageScalingOption.FitToPage:
                    rb_PrintProperties_SizePercent.Checked = false;
                    rb_PrintProperties_FitToPage.Checked = true;
                    rb_PrintProperties_FitToPageWidth.Checked = false;
                    break;
                case PageScalingOption.FitToPageWidth:
                    rb_PrintProperties_SizePercent.Checked = false;
                    rb_PrintProperties_FitToPage.Checked = false;
                    rb_PrintProperties_FitToPageWidth.Checked = true;
                    break;
            }

            // The three header boxes below each take the stored text, font and color, so each box
            // shows its text as it would print. The footer boxes further down work the same way.
            _printHeaderFirstPageOnly = chkbx_PrintProperties_HeaderFirstPageOnly.Checked = _zendeliaDataGrid.PrintProperties.HeaderFirstPageOnly;

            txt_PrintProperties_LeftHeader.Text = _printHeaderLeft = _zendeliaDataGrid.PrintProperties.HeaderLeft;
            _printHeaderLeftFont = txt_PrintProperties_LeftHeader.Font = _zendeliaDataGrid.PrintProperties.HeaderLeftFont;
            txt_PrintProperties_LeftHeader.ForeColor = _printHeaderLeftFontColor = _zendeliaDataGrid.PrintProperties.HeaderLeftForeColor;

            txt_PrintProperties_CenterHeader.Text = _printHeaderCenter = _zendeliaDataGrid.PrintProperties.HeaderCenter;
            _printHeaderCenterFont = txt_PrintProperties_CenterHeader.Font = _zendeliaDataGrid.PrintProperties.HeaderCenterFont;
            txt_PrintProperties_CenterHeader.ForeColor = _printHeaderCenterFontColor = _zendeliaDataGrid.PrintProperties.HeaderCenterForeColor;

            txt_PrintProperties_RightHeader.Text = _printHeaderRight = _zendeliaDataGrid.PrintProperties.HeaderRight;
            _printHeaderRightFont = txt_PrintProperties_RightHeader.Font = _zendeliaDataGrid.PrintProperties.HeaderRightFont;
            txt_PrintProperties_RightHeader.ForeColor = _printHeaderRightFontColor = _zendeliaDataGrid.PrintProperties.HeaderRightForeColor;

            _printHeaderDisplayDateRange = chkbx_PrintProperties_DisplayDateRange.Checked = _zendeliaDataGrid.PrintProperties.IncludeDateRange;
            _printHeaderDisplayDatePrinted = chkbx_PrintProperties_DisplayDatePrinted.Checked = _zendeliaDataGrid.PrintProperties.IncludePrintDate;

            _printFooterLastPageOnly = chkbx_PrintProperties_FooterLastPageOnly.Checked = _zendeliaDataGrid.PrintProperties.FooterLastPageOnly;

            txt_PrintProperties_LeftFooter.Text = _printFooterLeft = _zendeliaDataGrid.PrintProperties.FooterLeft;
            _printFooterLeftFont = txt_PrintProperties_LeftFooter.Font = _zendeliaDataGrid.PrintProperties.FooterLeftFont;
            txt_PrintProperties_LeftFooter.ForeColor = _printFooterLeftFontColor = _zendeliaDataGrid.PrintProperties.FooterLeftForeColor;

            txt_PrintProperties_CenterFooter.Text = _printFooterCenter = _zendeliaDataGrid.PrintProperties.FooterCenter;
            _printFooterCenterFont = txt_PrintProperties_CenterFooter.Font = _zendeliaDataGrid.PrintProperties.FooterCenterFont;
            txt_PrintProperties_CenterFooter.ForeColor = _printFooterCenterFontColor = _zendeliaDataGrid.PrintProperties.FooterCenterForeColor;

            txt_PrintProperties_RightFooter.Text = _printFooterRight = _zendeliaDataGrid.PrintProperties.FooterRight;
            _printFooterRightFont = txt_PrintProperties_RightFooter.Font = _zendeliaDataGrid.PrintProperties.FooterRightFont;
            txt_PrintProperties_RightFooter.ForeColor = _printFooterRightFontColor = _zendeliaDataGrid.PrintProperties.FooterRightForeColor;

            _printFooterDisplayPageNumber = chkbx_PrintProperties_DisplayPageNumber.Checked = _zendeliaDataGrid.PrintProperties.IncludePageNumber;

            // These fonts and colors have no control on this part of the dialog. They are held in
            // fields only so that SetValuesToGridInstance writes them back as they were read,
            // unless other handlers change the fields.
            _printDateDisplayFont = _zendeliaDataGrid.PrintProperties.DateDisplayFont;
            _printDateDisplayFontColor = _zendeliaDataGrid.PrintProperties.DateDisplayForeColor;
            _printHeader2Font = _zendeliaDataGrid.PrintProperties.Header2Font;
            _printHeader2FontColor = _zendeliaDataGrid.PrintProperties.Header2ForeColor;
            _printFooter2Font = _zendeliaDataGrid.PrintProperties.Footer2Font;
            _printFooter2FontColor = _zendeliaDataGrid.PrintProperties.Footer2ForeColor;
        }
        
        /// <summary>
        /// Writes every working field back onto the grid, as the reverse of SetInitialValues.
        /// Besides copying, it rebuilds the group-header list, caps column decimals, flags a change
        /// of range type and turns the paper-size index back into a PaperSize.
        /// </summary>
        private void SetValuesToGridInstance()
        {
            _zendeliaDataGrid.IsDirty = _isDirty;
            _zendeliaDataGrid.DataViewName = _dvName;
            // The header list is rebuilt from the columns, so headers no longer used by any column
            // disappear.
            _zendeliaDataGrid.GroupHeaders.Clear();

            // Gathers distinct, non-empty group headers in column order. Columns headed "A", "",
            // "B", "A" give the list [A, B]. Each column's decimal places are also capped at 10,
            // which changes the column objects that are about to become the grid's.
            foreach (DVColumn dvColx in _dvColumns)
            {
                if (!string.IsNullOrEmpty(dvColx.GroupHeader) && !_zendeliaDataGrid.GroupHeaders.Contains(dvColx.GroupHeader))
                    _zendeliaDataGrid.GroupHeaders.Add(dvColx.GroupHeader);
                if (dvColx.Decimal > 10)
                    dvColx.Decimal = 10;
            }

            _zendeliaDataGrid.DVColumns = _dvColumns;
            // The dialog works with the facility's name; the grid stores its directory, looked up
            // here from that name.
            _zendeliaDataGrid.FacDir = dataFacility.FacilityDir(_facName);
            _zendeliaDataGrid.DataViewType = this._dvType;
            // This must be worked out before the next line replaces DVDisplayRangeIndex. Otherwise
            // the old and new indexes would always match and the flag would always be false. For
            // example, a change from index 2 to 4 sets it true.
            _zendeliaDataGrid.ChangingRangeType = (_dvRangeIndex == _zendeliaDataGrid.DVDisplayRangeIndex) ? false : true;
            _zendeliaDataGrid.DVDisplayRangeIndex = _dvRangeIndex;
            // Converts the chosen hourly interval into the grid's period count.
            _zendeliaDataGrid.Periods = HourlyDVTypeEx.ToPeriods(_hourlyInterval);
            _zendeliaDataGrid.DVStartOffset = _dvStartOffset;
            _zendeliaDataGrid.FirstDayOfWeek = _firstDayOfWeek;
            _zendeliaDataGrid.Protected = _protected;
            _zendeliaDataGrid.Inverted = _inverted;
            _zendeliaDataGrid.Intermittent = _intermittent;
            _zendeliaDataGrid.ShowDVName = _showDVName;
            _zendeliaDataGrid.ShowDVType = _showDVType;
            _zendeliaDataGrid.ShowDateRange = _showDateRange;
            _zendeliaDataGrid.ShowInfoCellLabel = _showInfoCellLabel;
            _zendeliaDataGrid.InfoCellLabel = _infoCellLabel;
            _zendeliaDataGrid.InfoCellFont = _infoCellFont;
            _zendeliaDataGrid.InfoCellFontColor = _infoCellTextColor;
            _zendeliaDataGrid.GroupHeaderFont = _groupHeaderFont;
            _zendeliaDataGrid.GroupHeaderForeColor = _groupHeaderTextColor;
            _zendeliaDataGrid.CaptionFont = _captionFont;
            _zendeliaDataGrid.CaptionForeColor = _captionTextColor;
            _zendeliaDataGrid.DateFormat = _dateFormat;
            _zendeliaDataGrid.DateFont = _dateFont;
            _zendeliaDataGrid.DateForeColor = _dateTextColor;
            _zendeliaDataGrid.HideColumnIcons = _hideColumnIcons;
            _zendeliaDataGrid.DataFont = _dataDisplayFont;
            _zendeliaDataGrid.DataForeColor = _dataDisplayColor;
            _zendeliaDataGrid.OverLimitForeColor = _overLimitColor;
            _zendeliaDataGrid.HideLimitCellIcon = _hideLimitCellIcon;
            _zendeliaDataGrid.QuickNoteForeColor = _quickNoteColor;
            _zendeliaDataGrid.HideQuickNoteCellIcon = _hideQuickNoteCellIcon;
            _zendeliaDataGrid.ShowSum = _includeSum;
            _zendeliaDataGrid.ShowAvg = _includeAvg;
            _zendeliaDataGrid.ShowMax = _includeMax;
            _zendeliaDataGrid.ShowMin = _includeMin;
            _zendeliaDataGrid.ShowCount = _includeCount;
            _zendeliaDataGrid.ShowGMean = _includeGMean;
            _zendeliaDataGrid.ShowStdDev = _includeStdDev;
            _zendeliaDataGrid.RowStriping = _rowStriping;
            _zendeliaDataGrid.FullColorColor = _fullColumnColor;

            _zendeliaDataGrid.PrintProperties.PrintGroupHeader = _printGroupHeaders;
            _zendeliaDataGrid.PrintProperties.IncludeSummaries = _printColumnSummaries;
            _zendeliaDataGrid.PrintProperties.IncludeGridLines = _printGridLines;
            _zendeliaDataGrid.PrintProperties.WorksheetOnly = _printWorkSheetOnly;
            _zendeliaDataGrid.PrintProperties.Document.DefaultPageSettings.Landscape = _printLandscape;
            _zendeliaDataGrid.PrintProperties.PrintColor = _printColor;
            // Turns the paper index back into a size in hundredths of an inch: 1 gives Legal at
            // 850 x 1400, 2 gives Tabloid at 1100 x 1400, and anything else gives Letter at 850 x
            // 1100. RawKind is set after the PaperSize is built, so the size also carries its
            // standard paper kind.
            switch (_printSizeIndex)
            {
                case 1:
                    _zendeliaDataGrid.PrintProperties.Document.DefaultPageSettings.PaperSize = new System.Drawing.Printing.PaperSize(null, 850, 1400);
                    _zendeliaDataGrid.PrintProperties.Document.DefaultPageSettings.PaperSize.RawKind = (int)System.Drawing.Printing.PaperKind.Legal;
                    break;
                case 2:
                    _zendeliaDataGrid.PrintProperties.Document.DefaultPageSettings.PaperSize = new System.Drawing.Printing.PaperSize(null, 1100, 1400);
                    _zendeliaDataGrid.PrintProperties.Document.DefaultPageSettings.PaperSize.RawKind = (int)System.Drawing.Printing.PaperKind.Tabloid;
                    break;
                default:
                    _zendeliaDataGrid.PrintProperties.Document.DefaultPageSettings.PaperSize = new System.Drawing.Printing.PaperSize(null, 850, 1100);
                    _zendeliaDataGrid.PrintProperties.Document.DefaultPageSettings.PaperSize.RawKind = (int)System.Drawing.Printing.PaperKind.Letter;
                    break;
            }
            // The percent goes back from the control's decimal to the double the print properties
            // hold.
            _zendeliaDataGrid.PrintProperties.SizePercent = (double)_printSizePercent;
            _zendeliaDataGrid.PrintProperties.PageScaleOption = _pageScaleOption;
            // The margins go back in the stored, undivided form held by the fields, not the
            // divided figure shown in the controls.
            _zendeliaDataGrid.PrintProperties.MarginTop = _printTopMargin;
            _zendeliaDataGrid.PrintProperties.MarginBottom = _printBottomMargin;
            _zendeliaDataGrid.PrintProperties.MarginRight = _printRightMargin;
            _zendeliaDataGrid.PrintProperties.MarginLeft = _printLeftMargin;

            _zendeliaDataGrid.PrintProperties.HeaderFirstPageOnly = _printHeaderFirstPageOnly;
            _zendeliaDataGrid.PrintProperties.HeaderLeft = _printHeaderLeft;
            _zendeliaDataGrid.PrintProperties.HeaderLeftFont = _printHeaderLeftFont;
            _zendeliaDataGrid.PrintProperties.HeaderLeftForeColor = _printHeaderLeftFontColor;
            _zendeliaDataGrid.PrintProperties.HeaderCenter = _printHeaderCenter;
            _zendeliaDataGrid.PrintProperties.HeaderCenterFont = _printHeaderCenterFont;
            _zendeliaDataGrid.PrintProperties.HeaderCenterForeColor = _printHeaderCenterFontColor;
            _zendeliaDataGrid.PrintProperties.HeaderRight = _printHeaderRight;
            _zendeliaDataGrid.PrintProperties.HeaderRightFont = _printHeaderRightFont;
            _zendeliaDataGrid.PrintProperties.HeaderRightForeColor = _printHeaderRightFontColor;
            _zendeliaDataGrid.PrintProperties.IncludeDateRange = _printHeaderDisplayDateRange;
            _zendeliaDataGrid.PrintProperties.IncludePrintDate = _printHeaderDisplayDatePrinted;

            _zendeliaDataGrid.PrintProperties.FooterLastPageOnly = _printFooterLastPageOnly;
            _zendeliaDataGrid.PrintProperties.FooterLeft = _printFooterLeft;
            _zendeliaDataGrid.PrintProperties.FooterLeftFont = _printFooterLeftFont;
            _zendeliaDataGrid.PrintProperties.FooterLeftForeColor = _printFooterLeftFontColor;
            _zendeliaDataGrid.PrintProperties.FooterCenter = _printFooterCenter;
            _zendeliaDataGrid.PrintProperties.FooterCenterFont = _printFooterCenterFont;
            _zendeliaDataGrid.PrintProperties.FooterCenterForeColor = _printFooterCenterFontColor;
            _zendeliaDataGrid.PrintProperties.FooterRight = _printFooterRight;
            _zendeliaDataGrid.PrintProperties.FooterRightFont = _printFooterRightFont;
            _zendeliaDataGrid.PrintProperties.FooterRightForeColor = _printFooterRightFontColor;
            _zendeliaDataGrid.PrintProperties.IncludePageNumber = _printFooterDisplayPageNumber;

            _zendeliaDataGrid.PrintProperties.DateDisplayFont = _printDateDisplayFont;
            _zendeliaDataGrid.PrintProperties.DateDisplayForeColor = _printDateDisplayFontColor;
            _zendeliaDataGrid.PrintProperties.Header2Font = _printHeader2Font;
            _zendeliaDataGrid.PrintProperties.Header2ForeColor = _printHeader2FontColor;
            _zendeliaDataGrid.PrintProperties.Footer2Font = _printFooter2Font;
            _zendeliaDataGrid.PrintProperties.Footer2ForeColor = _printFooter2FontColor;
        }

        /// <summary>
        /// Selecting fires before the column-setup tab is shown, so its grid is pointed at the
        /// working column clone and refreshed first. Edits made elsewhere in the dialog therefore
        /// show up there.
        /// </summary>
        private void tabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (e.TabPage == tabPageColumnSetup)
            {
                ((dataDataViewColumn)gridColumnSetup.DataClass).DVColumns = _dvColumns;
                gridColumnSetup.RefreshBegin(null, false);
            }
        }

        /// <summary>
        /// Runs after the tab has changed and keeps each splitter's position across tab switches.
        /// The page being shown loads its saved position, and the other splitter's current position
        /// is saved.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl.SelectedTab == tabPageDataViewProperties)
            {
                SplitContainerEx.SavePosition(splitter_ColumnProperties);
                SplitContainerEx.SavePosition(splitter_PrintProperties); 
            }
            else if (tabControl.SelectedTab == tabPageColumnSetup)
            {
                // The reset button is found by its Name, so it is created only on the first visit
                // to the column-setup tab and never duplicated. The name set below must stay equal
                // to the key checked here.
                if (!zendeLiaToolStrip_ColumnProperties.Items.ContainsKey("btnColumnDefault"))
                {
                    ToolStripButton btnColumnDefault = new ToolStripButton();
                    btnColumnDefault.Name = "btnColumnDefault";
                    btnColumnDefault.Image = ZendeLiaImaging.GetDevAVImage16("resetchanges");
                    btnColumnDefault.ImageAlign = ContentAlignment.MiddleLeft;
                    btnColumnDefault.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                    btnColumnDefault.Alignment = ToolStripItemAlignment.Right;
                    btnColumnDefault.Text = "Reset Column(s)";
                    btnColumnDefault.Click += new System.EventHandler(this.btnColumnDefault_Click);
                    zendeLiaToolStrip_ColumnProperties.Items.Add(btnColumnDefault);
                    // Right alignment of a tool-strip item takes effect only in the
                    // HorizontalStackWithOverflow layout, so the layout is set to that to place
                    // the button at the right end.
                    zendeLiaToolStrip_ColumnProperties.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
                }
                // The column grid's layout and its splitter position are restored each time this
                // tab is shown.
                gridColumnSetup.LoadLayout();
                SplitContainerEx.LoadPosition(splitter_ColumnProperties);
                SplitContainerEx.SavePosition(splitter_PrintProperties); 
            }
            else if (tabControl.SelectedTab == tabPagePrintProperties)
            {            
                SplitContainerEx.LoadPosition(splitter_PrintProperties);
                SplitContainerEx.SavePosition(splitter_ColumnProperties); 
            }
        }

        /// <summary>
        /// Each tree node opens the sub-page matching its Name. A node with any other name leaves
        /// the current page as it is.
        /// </summary>
        private void treeView_DVProperties_AfterSelect(object sender, TreeViewEventArgs e)
        {
            switch (e.Node.Name)
            {
                case "nodeSetupOptions":
                    tabControl_DVProperties.SelectTab(tabPage_SetupOptions);
                    break;
                case "nodeDisplayOptions":
                    tabControl_DVProperties.SelectTab(tabPage_DisplayOptions);
                    break;
                case "nodeFontAndColor":
                    tabControl_DVProperties.SelectTab(tabPage_FontAndColor);
                    break;
            }
        }

        /// <summary>
        /// The status text is first reset to the base caption so that suffixes do not pile up over
        /// repeated switches. A suffix is then added by page index, which must follow the tab
        /// order: Setup, Display, then Font and Color. Any other index leaves only the base
        /// caption.
        /// </summary>
        private void tabControl_DVProperties_SelectedIndexChanged(object sender, EventArgs e)
        {
            zendeLiaToolStrip_DVProperties.ZendeLia_StatusText = _strDVProperties;
            switch (tabControl_DVProperties.SelectedIndex)
            {
                case 0:
                    zendeLiaToolStrip_DVProperties.ZendeLia_StatusText += @" - Setup Options";
                    break;
                case 1:
                    zendeLiaToolStrip_DVProperties.ZendeLia_StatusText += @" - Display Options";
                    break;
                case 2:
                    zendeLiaToolStrip_DVProperties.ZendeLia_StatusText += @" - Font and Color";
                    break;
                default:
                    break;
            }
        }
    }
}
