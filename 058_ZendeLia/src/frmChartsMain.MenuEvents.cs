/*
 * Handles the ribbon commands of the MDI chart host and applies each one to the active child
 * window, which is cast to frmChart. The chart-type menu records the chart's 3D state when it
 * opens and compares it when it closes, so a switch between 2D and 3D resets the zoom. The range,
 * interval and previous/next controls rewrite the chart's StartDate, EndDate, DisplayRangeIndex or
 * HourlyInterval, copy the dates back into the ribbon date editors and then refresh the chart. The
 * print, export and copy commands each act on the current chart without keeping any state between
 * calls.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using DevExpress.XtraBars;
using DevExpress.XtraPrinting;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Printing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

using Microsoft.Win32;

namespace ZendeLia
{
    public partial class frmChartsMain : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Runs before the chart-type menu opens. The popup is cancelled when no MDI child is
        /// active, so the cast below runs only when a child exists. The 3D state saved here is what
        /// rmenuChartType_CloseUp compares against.
        /// </summary>
        private void rmenuChartType_BeforePopup(object sender, CancelEventArgs e)
        {
            // Setting Cancel to true keeps the menu closed, and the test below then skips
            // recording any state.
            e.Cancel = (this.ActiveMdiChild == null);
            if (!e.Cancel)
                _prev3DState = ((frmChart)this.ActiveMdiChild).Chart.Is3D();
        }

        /// <summary>
        /// Runs when the chart-type menu closes. The zoom is reset only if the user's choice moved
        /// the chart between 2D and 3D, because a zoom set up for one mode is not carried over to
        /// the other.
        /// </summary>
        private void rmenuChartType_CloseUp(object sender, EventArgs e)
        {
            // _prev3DState has a value only when BeforePopup let the menu open, so a close without
            // a matching open does nothing.
            if (_prev3DState.HasValue)
            {
                // Nullable Equals compares the saved bool with the current Is3D result. For
                // example, a saved false and a current true differ, so the zoom is reset.
                if (!_prev3DState.Equals(((frmChart)this.ActiveMdiChild).Chart.Is3D()))
                    ((frmChart)this.ActiveMdiChild).Chart.ResetZoom();
                // Clearing the saved state keeps the next close from comparing against a value
                // left over from an earlier popup.
                _prev3DState = null;
            }
        }

        /// <summary>
        /// Picking a chart type from the gallery redraws the active chart. Any other kind of child
        /// window is ignored.
        /// </summary>
        private void rmenuChartType_GalleryItemClick(object sender, DevExpress.XtraBars.Ribbon.GalleryItemClickEventArgs e)
        {
            if (this.ActiveMdiChild is frmChart)
                ((frmChart)this.ActiveMdiChild).RefreshChart();
        }




        /// <summary>
        /// Moves the active chart's date window back or forward by one whole span of its current
        /// display range. Each new StartDate is taken from the old StartDate, and EndDate is then
        /// taken from the new StartDate, so the old EndDate is never read. At the end the ribbon
        /// date editors are updated and the chart itself is refreshed.
        /// </summary>
        private void reditPrevNext_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            frmChart ach = this.ActiveMdiChild as frmChart;
            if (ach != null)
            {
                // Only a left-aligned button steps backward. Every other button of the editor
                // steps forward.
                if (e.Button.IsLeft) // reverse control
                {
                    // DisplayRangeIndex is cast to a different range enum for each data type, so
                    // one index value means different spans under different data types. A data
                    // type or index that matches no case leaves the dates unchanged, but the
                    // editors are still updated and the chart is still refreshed below.
                    switch (ach.Chart.ChartDataType)
                    {
                        case ChartDataType.Hourly:
                            switch ((ChartHourlyRange)ach.Chart.DisplayRangeIndex)
                            {
                                case ChartHourlyRange.OneDay:
                                    // StartDate has to be assigned before EndDate, because EndDate
                                    // is built from the new StartDate. For example, a start of 10
                                    // March 08:00 becomes 9 March with the time parts 0, 0, 0, and
                                    // the end is 9 March with the time parts 23, 59, 59, 1.
                                    ach.Chart.StartDate = DateTimeEx.FromDateTime(ach.Chart.StartDate.AddDays(-1), 0, 0, 0);
                                    ach.Chart.EndDate = DateTimeEx.FromDateTime(ach.Chart.StartDate,23,59,59,1);
                                    break;

                                case ChartHourlyRange.OneWeek:
                                    // A week back: a start of 10 March becomes 3 March, and the
                                    // end is built from 3 March plus six days, which is 9 March,
                                    // so the span covers seven days.
                                    ach.Chart.StartDate = DateTimeEx.FromDateTime(ach.Chart.StartDate.AddDays(-7), 0, 0, 0);
                                    ach.Chart.EndDate = DateTimeEx.FromDateTime(ach.Chart.StartDate.AddDays(6), 23, 59, 59, 1);
                                    break;
                            }
                            break;

                        case ChartDataType.Daily:
                        case ChartDataType.XYScatter:
                            switch ((ChartDailyRange)ach.Chart.DisplayRangeIndex)
                            {
                                case ChartDailyRange.OneDay:
                                    // Daily data keeps the time part of StartDate as it is, and
                                    // for a one-day range the end equals the start.
                                    ach.Chart.StartDate = ach.Chart.StartDate.AddDays(-1);
                                    ach.Chart.EndDate = ach.Chart.StartDate;
                                    break;

                                case ChartDailyRange.OneWeek:
                                    ach.Chart.StartDate = ach.Chart.StartDate.AddDays(-7);
                                    ach.Chart.EndDate = ach.Chart.StartDate.AddDays(6);
                                    break;

                                case ChartDailyRange.OneMonth:
                                    // For example, a start of 15 April steps back to 15 March.
                                    // FirstOfMonth is applied to that, and the end is LastOfMonth
                                    // of the new start.
                                    ach.Chart.StartDate = DateTimeEx.FirstOfMonth(ach.Chart.StartDate.AddMonths(-1));
                                    ach.Chart.EndDate = DateTimeEx.LastOfMonth(ach.Chart.StartDate);
                                    break;

                                case ChartDailyRange.TwelveMonth:
                                    // Twelve months back: the start is FirstOfMonth of the date
                                    // one year earlier, and the end is LastOfMonth of that start
                                    // plus eleven months, so the window spans twelve calendar
                                    // months.
                                    ach.Chart.StartDate = DateTimeEx.FirstOfMonth(ach.Chart.StartDate.AddYears(-1));
                                    ach.Chart.EndDate = DateTimeEx.LastOfMonth(ach.Chart.StartDate.AddMonths(11));
                                    break;

                                case ChartDailyRange.CalendarYear:
                                    // A calendar year steps back one year, and both ends are
                                    // derived from that new start through FirstOfYear and
                                    // LastOfYear.
                                    ach.Chart.StartDate = DateTimeEx.FirstOfYear(ach.Chart.StartDate.AddYears(-1));
                                    ach.Chart.EndDate = DateTimeEx.LastOfYear(ach.Chart.StartDate);
                                    break;
                            }
                            break;

                        case ChartDataType.Monthly:
                            switch ((ChartMonthlyRange)ach.Chart.DisplayRangeIndex)
                            {
                                case ChartMonthlyRange.OneMonth:
                                    // The monthly cases all follow one pattern. The start moves by
                                    // N months and goes through FirstOfMonth, and the end is
                                    // LastOfMonth of the new start plus N-1 months. For example,
                                    // with three months and a start of 15 April, the start is
                                    // FirstOfMonth of 15 January and the end is LastOfMonth of 15
                                    // March.
                                    ach.Chart.StartDate = DateTimeEx.FirstOfMonth(ach.Chart.StartDate.AddMonths(-1));
                                    ach.Chart.EndDate = DateTimeEx.LastOfMonth(ach.Chart.StartDate);
                                    break;

                                case ChartMonthlyRange.ThreeMonth:
                                    // The three-month span: back three months, then the end month
                                    // is the start month plus two.
                                    ach.Chart.StartDate = DateTimeEx.FirstOfMonth(ach.Chart.StartDate.AddMonths(-3));
                                    ach.Chart.EndDate = DateTimeEx.LastOfMonth(ach.Chart.StartDate.AddMonths(2));
                                    break;

                                case ChartMonthlyRange.SixMonth:
                                    ach.Chart.StartDate = DateTimeEx.FirstOfMonth(ach.Chart.StartDate.AddMonths(-6));
                                    ach.Chart.EndDate = DateTimeEx.LastOfMonth(ach.Chart.StartDate.AddMonths(5));
                                    break;

                                case ChartMonthlyRange.TwelveMonth:
                                    // The twelve-month step here uses AddMonths(-12), which lands
                                    // on the same month as AddYears(-1) in the Daily TwelveMonth
                                    // case.
                                    ach.Chart.StartDate = DateTimeEx.FirstOfMonth(ach.Chart.StartDate.AddMonths(-12));
                                    ach.Chart.EndDate = DateTimeEx.LastOfMonth(ach.Chart.StartDate.AddMonths(11));
                                    break;
                            }
                            break;

                        case ChartDataType.Yearly:
                            switch ((ChartYearlyRange)ach.Chart.DisplayRangeIndex)
                            {
                                case ChartYearlyRange.OneYear:
                                    // The yearly cases mirror the monthly ones with years. The
                                    // start moves N years and goes through FirstOfYear, and the
                                    // end is LastOfYear of the start plus N-1 years. For example,
                                    // with three years and a start in 2020, the start becomes
                                    // FirstOfYear of 2017 and the end LastOfYear of 2019.
                                    ach.Chart.StartDate = DateTimeEx.FirstOfYear(ach.Chart.StartDate.AddYears(-1));
                                    ach.Chart.EndDate = DateTimeEx.LastOfYear(ach.Chart.StartDate);
                                    break;

                                case ChartYearlyRange.ThreeYears:
                                    ach.Chart.StartDate = DateTimeEx.FirstOfYear(ach.Chart.StartDate.AddYears(-3));
                                    ach.Chart.EndDate = DateTimeEx.LastOfYear(ach.Chart.StartDate.AddYears(2));
                                    break;

                                case ChartYearlyRange.FiveYears:
                                    ach.Chart.StartDate = DateTimeEx.FirstOfYear(ach.Chart.StartDate.AddYears(-5));
                                    ach.Chart.EndDate = DateTimeEx.LastOfYear(ach.Chart.StartDate.AddYears(4));
                                    break;

                                case ChartYearlyRange.Decade:
                                    // For a decade, the start moves back ten years and the end is
                                    // the start year plus nine, so the window covers ten years.
                                    ach.Chart.StartDate = DateTimeEx.FirstOfYear(ach.Chart.StartDate.AddYears(-10));
                                    ach.Chart.EndDate = DateTimeEx.LastOfYear(ach.Chart.StartDate.AddYears(9));
                                    break;
                            }
                            break;
                    }
                }
                else // forward control
                {
                    // The forward branch mirrors the backward one with positive offsets. Each
                    // start moves by one full span, and each end is again derived from the new
                    // start.
                    switch (ach.Chart.ChartDataType)
                    {
                        case ChartDataType.Hourly:
                            switch ((ChartHourlyRange)ach.Chart.DisplayRangeIndex)
                            {
                                case ChartHourlyRange.OneDay:
                                    // For example, a start of 10 March becomes 11 March with the
                                    // time parts 0, 0, 0, and the end is 11 March with the time
                                    // parts 23, 59, 59, 1.
                                    ach.Chart.StartDate = DateTimeEx.FromDateTime(ach.Chart.StartDate.AddDays(1), 0, 0, 0);
                                    ach.Chart.EndDate = DateTimeEx.FromDateTime( ach.Chart.StartDate, 23, 59, 59, 1);
                                    break;

                                case ChartHourlyRange.OneWeek:
                                    ach.Chart.StartDate = DateTimeEx.FromDateTime(ach.Chart.StartDate.AddDays(7), 0, 0, 0);
                                    ach.Chart.EndDate = DateTimeEx.FromDateTime(ach.Chart.StartDate.AddDays(6), 23, 59, 59, 1);
                                    break;
                            }
                            break;

                        case ChartDataType.Daily:
                        case ChartDataType.XYScatter:
                            switch ((ChartDailyRange)ach.Chart.DisplayRangeIndex)
                            {
                                case ChartDailyRange.OneDay:
                                    ach.Chart.StartDate = ach.Chart.StartDate.AddDays(1);
                                    ach.Chart.EndDate = ach.Chart.StartDate;
                                    break;

                                case ChartDailyRange.OneWeek:
                                    // A week forward: a start of 3 March becomes 10 March, and the
                                    // end becomes 16 March.
                                    ach.Chart.StartDate = ach.Chart.StartDate.AddDays(7);
                                    ach.Chart.EndDate = ach.Chart.StartDate.AddDays(6);
                                    break;

                                case ChartDailyRange.OneMonth:
                                    ach.Chart.StartDate = DateTimeEx.FirstOfMonth( ach.Chart.StartDate.AddMonths(1));
                                    ach.Chart.EndDate = DateTimeEx.LastOfMonth(ach.Chart.StartDate);
                                    break;

                                case ChartDailyRange.TwelveMonth:
                                    // The forward twelve-month step uses AddYears(1), and the end
                                    // is again LastOfMonth of the new start plus eleven months.
                                    ach.Chart.StartDate = DateTimeEx.FirstOfMonth( ach.Chart.StartDate.AddYears(1));
                                    ach.Chart.EndDate = DateTimeEx.LastOfMonth(ach.Chart.StartDate.AddMonths(11));
                                    break;

                                case ChartDailyRange.CalendarYear:
                                    ach.Chart.StartDate = DateTimeEx.FirstOfYear(ach.Chart.StartDate.AddYears(1));
                                    ach.Chart.EndDate = DateTimeEx.LastOfYear(ach.Chart.StartDate);
                                    break;
                            }
                            break;

                        case ChartDataType.Monthly:
                            switch ((ChartMonthlyRange)ach.Chart.DisplayRangeIndex)
                            {
                                case ChartMonthlyRange.OneMonth:
                                    ach.Chart.StartDate = DateTimeEx.FirstOfMonth(ach.Chart.StartDate.AddMonths(1));
                                    ach.Chart.EndDate = DateTimeEx.LastOfMonth(ach.Chart.StartDate);
                                    break;

                                case ChartMonthlyRange.ThreeMonth:
                                    ach.Chart.StartDate = DateTimeEx.FirstOfMonth(ach.Chart.StartDate.AddMonths(3));
                                    ach.Chart.EndDate = DateTimeEx.LastOfMonth(ach.Chart.StartDate.AddMonths(2));
                                    break;

                                case ChartMonthlyRange.SixMonth:
                                    ach.Chart.StartDate = DateTimeEx.FirstOfMonth(ach.Chart.StartDate.AddMonths(6));
                                    ach.Chart.EndDate = DateTimeEx.LastOfMonth(ach.Chart.StartDate.AddMonths(5));
                                    break;

                                case ChartMonthlyRange.TwelveMonth:
                                    // A start of 15 April moves to FirstOfMonth of 15 April of the
                                    // next year, and the end is LastOfMonth of 15 March of the
                                    // year after that.
                                    ach.Chart.StartDate = DateTimeEx.FirstOfMonth(ach.Chart.StartDate.AddMonths(12));
                                    ach.Chart.EndDate = DateTimeEx.LastOfMonth(ach.Chart.StartDate.AddMonths(11));
                                    break;
                            }
                            break;

                        case ChartDataType.Yearly:
                            switch ((ChartYearlyRange)ach.Chart.DisplayRangeIndex)
                            {
                                case ChartYearlyRange.OneYear:
                                    ach.Chart.StartDate = DateTimeEx.FirstOfYear(ach.Chart.StartDate.AddYears(1));
                                    ach.Chart.EndDate = DateTimeEx.LastOfYear(ach.Chart.StartDate);
                                    break;

                                case ChartYearlyRange.ThreeYears:
                                    ach.Chart.StartDate = DateTimeEx.FirstOfYear(ach.Chart.StartDate.AddYears(3));
                                    ach.Chart.EndDate = DateTimeEx.LastOfYear(ach.Chart.StartDate.AddYears(2));
                                    break;

                                case ChartYearlyRange.FiveYears:
                                    ach.Chart.StartDate = DateTimeEx.FirstOfYear(ach.Chart.StartDate.AddYears(5));
                                    ach.Chart.EndDate = DateTimeEx.LastOfYear(ach.Chart.StartDate.AddYears(4));
                                    break;

                                case ChartYearlyRange.Decade:
                                    // For a decade forward, a start in 2000 becomes FirstOfYear of
                                    // 2010 and the end becomes LastOfYear of 2019.
                                    ach.Chart.StartDate = DateTimeEx.FirstOfYear(ach.Chart.StartDate.AddYears(10));
                                    ach.Chart.EndDate = DateTimeEx.LastOfYear(ach.Chart.StartDate.AddYears(9));
                                    break;
                            }
                            break;
                    }
                }

                // Writes the recomputed dates back into the ribbon editors so they match the chart
                // before it redraws.
                rdateStartDate.EditValue = ach.Chart.StartDate;
                rdateEndDate.EditValue = ach.Chart.EndDate;
                // This calls RefreshChart on the chart control itself, not on the frmChart window
                // as the other handlers here do.
                ach.Chart.RefreshChart();
            }
        }

        /// <summary>
        /// Applies a display range picked from the ribbon menu. Each menu item's Tag must hold a
        /// boxed int, because the unboxing cast throws for any other type. That int is stored as
        /// the chart's DisplayRangeIndex, and a matching date range is then requested from the
        /// chart.
        /// </summary>
        private void rmenuDisplayRange_ItemClicked(object sender, EventArgs e)
        {
            if (this.ActiveMdiChild is frmChart)
            {
                BarButtonItem rdisplayrange_item;
                // The event can come straight from the clicked item or from the ribbon bar
                // manager. In the second case the item is found through the manager's PressedLink.
                // Any other sender leaves the handler without changes.
                if (sender is BarButtonItem)
                    rdisplayrange_item = (BarButtonItem)sender;
                else if (sender is DevExpress.XtraBars.Ribbon.RibbonBarManager)
                    rdisplayrange_item = (BarButtonItem)((DevExpress.XtraBars.Ribbon.RibbonBarManager)sender).PressedLink.Item;
                else
                    return;

                frmChart ach = this.ActiveMdiChild as frmChart;
                if (ach != null)
                {
                    // Choosing the range that is already active does nothing, so the chart is not
                    // redrawn for no reason.
                    if (ach.Chart.DisplayRangeIndex != (int)rdisplayrange_item.Tag)
                    {
                        // set new display range index on chart
                        ach.Chart.DisplayRangeIndex = (int)rdisplayrange_item.Tag;

                        // In a custom range the dates are not stepped, so the previous/next
                        // buttons are disabled and typing into the date editor is turned off. Any
                        // other range turns both back on.
                        if (ach.Chart.IsCustomRange())
                        {
                            repositoryItemDateEdit1.TextEditStyle = TextEditStyles.DisableTextEditor;
                            repositoryItemButtonEdit.Buttons[0].Enabled = false;
                            repositoryItemButtonEdit.Buttons[1].Enabled = false;
                        }
                        else
                        {
                            repositoryItemDateEdit1.TextEditStyle = TextEditStyles.Standard;
                            repositoryItemButtonEdit.Buttons[0].Enabled = true;
                            repositoryItemButtonEdit.Buttons[1].Enabled = true;
                        }

                        // The index is assigned before GetDateRange runs, which lets the chart
                        // work out its dates from the new range. If the call returns false, the
                        // new index and the button states stay, but the caption, dates and chart
                        // are left as they were.
                        if (ach.Chart.GetDateRange(false, out DateTime startdate, out DateTime enddate))
                        {
                            // set command value
                            rmenuDisplayRange.Caption = rdisplayrange_item.Caption;

                            // set new display range on chart
                            ach.Chart.DisplayRangeIndex = (int)rdisplayrange_item.Tag;
                            // Storing the computed dates on the chart makes the previous/next
                            // handler step from this new window.
                            ach.Chart.StartDate = startdate;
                            ach.Chart.EndDate = enddate;

                            // set display controls
                            rdateStartDate.EditValue = startdate;
                            // Keeps the ribbon date editors in sync with the range the chart will
                            // use when it redraws.
                            rdateEndDate.EditValue = enddate;

                            // refresh chart now
                            ach.RefreshChart();
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Sets the hourly interval from the ribbon. The Tag int is cast to ChartHourlyInterval
        /// and written to HourlyInterval, so that enum must share values with the button Tags.
        /// </summary>
        private void rmenuHourlyInterval_ItemClicked(object sender, EventArgs e)
        {
            // Like the display range handler, this one needs the item's Tag to be a boxed int and
            // accepts either the item or the ribbon bar manager as sender.
            if (this.ActiveMdiChild is frmChart)
            {
                BarButtonItem rhourlyinterval_item;
                if (sender is BarButtonItem)
                    rhourlyinterval_item = (BarButtonItem)sender;
                else if (sender is DevExpress.XtraBars.Ribbon.RibbonBarManager)
                    rhourlyinterval_item = (BarButtonItem)((DevExpress.XtraBars.Ribbon.RibbonBarManager)sender).PressedLink.Item;
                else
                    return;

                frmChart ach = this.ActiveMdiChild as frmChart;
                if (ach != null)
                {
                    // The check compares against HourlyInterval, which this handler also
                    // writes. Choosing the interval that is already active does nothing.
                    if ((int)ach.Chart.HourlyInterval != (int)rhourlyinterval_item.Tag)
                    {
                        // set command value
                        rmenuHourlyInterval.Caption = rhourlyinterval_item.Caption;

                        // set new hourly interval on chart
                        ach.Chart.HourlyInterval = (ChartHourlyInterval)(int)rhourlyinterval_item.Tag;

                        // refresh chart now
                        ach.RefreshChart();
                    }
                }
            }
        }


        /// <summary>
        /// Reloads the active chart's data. When the active window is not a chart, or no window is
        /// active, it shows an information message instead of doing nothing without a word.
        /// </summary>
        private void rbtnRefresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            // refresh data for chart on this screen
            if (this.ActiveMdiChild is frmChart)
            {
                // A chart window whose Chart is null is skipped without any message.
                if(((frmChart)this.ActiveMdiChild).Chart!=null)
                    ((frmChart)this.ActiveMdiChild).RefreshChart();
            }
            else
            {
                string msg = "No active chart window.  Please be sure you have a chart open and that its window is focused.";
                ZendeLiaMessageBox.Show(this, "No Chart To Refresh", msg, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Uses the gallery item's caption as the palette name, so each item's caption has to match
        /// a palette name the chart accepts.
        /// </summary>
        private void paletteGalleryDropDown_Gallery_ItemClick(object sender, DevExpress.XtraBars.Ribbon.GalleryItemClickEventArgs e)
        {
            // set chart color palette to user selected
            if (this.ActiveMdiChild is frmChart)
                ((frmChart)this.ActiveMdiChild).Chart.PaletteName = e.Item.Caption;
        }

        /// <summary>
        /// Reads the toggle button's Down state and maps it only to True or False, never to
        /// Default, so the button always overrides the chart's crosshair setting.
        /// </summary>
        private void rbtnShowCrosshair_DownChanged(object sender, ItemClickEventArgs e)
        {
            // disaplay crosshair
            if (this.ActiveMdiChild is frmChart)
                ((frmChart)this.ActiveMdiChild).Chart.CrosshairEnabled = (rbtnShowCrosshair.Down ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False);
        }

        /// <summary>
        /// Resets the zoom through the chart window, and only when that window has a chart.
        /// </summary>
        private void rbtnResetZoom_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.ActiveMdiChild is frmChart)
            {
                if(((frmChart)this.ActiveMdiChild).Chart!=null)
                    ((frmChart)this.ActiveMdiChild).ResetZoom();
            }
        }



        /// <summary>
        /// Prints the active chart. The false argument selects direct printing, and rbtnPreview
        /// passes true for a preview.
        /// </summary>
        private void rbtnPrint_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.ActiveMdiChild is frmChart)
            {
                if(((frmChart)this.ActiveMdiChild).Chart!=null)
                    ((frmChart)this.ActiveMdiChild).PrintChart(false);
            }
        }

        /// <summary>
        /// Opens a print preview of the active chart through the same PrintChart method as direct
        /// printing.
        /// </summary>
        private void rbtnPreview_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.ActiveMdiChild is frmChart)
            {
                if(((frmChart)this.ActiveMdiChild).Chart!=null)
                    ((frmChart)this.ActiveMdiChild).PrintChart(true);
            }
        }

        /// <summary>
        /// Exports the active chart to a PDF file. A blank or whitespace name from RequestFileName,
        /// as returned when the dialog is cancelled, skips the export. This handler does not check
        /// whether Chart is null.
        /// </summary>
        private void rbtnExportPDF_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.ActiveMdiChild is frmChart)
            {
                string fileName = RequestFileName("PDF File", "pdf");
                if (!string.IsNullOrWhiteSpace(fileName))
                {
                    // A new PrintingSystem is created for each export, so no pages from an earlier
                    // export mix into this one.
                    PrintableComponentLink link = new PrintableComponentLink(new PrintingSystem());
                    link.Component = ((frmChart)this.ActiveMdiChild).Chart;
                    ((frmChart)this.ActiveMdiChild).Chart.OptionsPrint.SizeMode = PrintSizeMode.Stretch;
                    // Sets Stretch on the chart's own print options and landscape on the link
                    // before CreateDocument. The document pages are built from these settings, and
                    // the export then works from those pages.
                    link.Landscape = true;
                    // CreateDocument has to run before ExportToPdf, because the export writes out
                    // the generated pages.
                    link.CreateDocument();
                    // The PDF is compressed and its images are stored as high-quality JPEG. The
                    // chart's name becomes the document title, and the file does not open a print
                    // dialog.
                    PdfExportOptions exportOptions = new PdfExportOptions();
                    exportOptions.Compressed = true;
                    exportOptions.ConvertImagesToJpeg = true;
                    exportOptions.DocumentOptions.Application = "ZendeLia Charts";
                    exportOptions.DocumentOptions.Title = ((frmChart)this.ActiveMdiChild).Chart.ChartName;
                    exportOptions.ImageQuality = PdfJpegImageQuality.High;
                    exportOptions.PdfACompatibility = PdfACompatibility.None;
                    exportOptions.ShowPrintDialogOnOpen = false;
                    link.PrintingSystem.ExportToPdf(fileName, exportOptions);
                }
            }
        }

        /// <summary>
        /// Exports to the legacy XLS format by the same route as the PDF export: stretch,
        /// landscape, then CreateDocument before export.
        /// </summary>
        private void rbtnExportXLS_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.ActiveMdiChild is frmChart)
            {
                string fileName = RequestFileName("XLS File", "xls");
                if (!string.IsNullOrWhiteSpace(fileName))
                {
                    PrintableComponentLink link = new PrintableComponentLink(new PrintingSystem());
                    link.Component = ((frmChart)this.ActiveMdiChild).Chart;
                    ((frmChart)this.ActiveMdiChild).Chart.OptionsPrint.SizeMode = PrintSizeMode.Stretch;
                    link.Landscape = true;
                    link.CreateDocument();
                    // Cell values are written as text rather than typed numbers. Gridlines and
                    // hyperlinks are left out.
                    XlsExportOptions exportOptions = new XlsExportOptions();
                    exportOptions.TextExportMode = TextExportMode.Text;
                    exportOptions.ShowGridLines = false;
                    exportOptions.ExportHyperlinks = false;
                    // XLS sheets are capped at 256 columns and 65536 rows, and these flags
                    // suppress the warnings shown when those limits are reached.
                    exportOptions.Suppress256ColumnsWarning = true;
                    exportOptions.Suppress65536RowsWarning = true;
                    // The workbook palette is reduced so that the chart's colours are matched
                    // exactly in the limited XLS palette.
                    exportOptions.WorkbookColorPaletteCompliance = WorkbookColorPaletteCompliance.ReducePaletteForExactColors;
                    exportOptions.DocumentOptions.Application = "ZendeLia Charts";
                    exportOptions.DocumentOptions.Title = ((frmChart)this.ActiveMdiChild).Chart.ChartName;
                    link.PrintingSystem.ExportToXls(fileName, exportOptions);
                }
            }
        }

        /// <summary>
        /// The XLSX export matches the XLS path but sets no document title or application, and it
        /// fits the sheet to the printed page width.
        /// </summary>
        private void rbtnExportXLSX_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.ActiveMdiChild is frmChart)
            {
                string fileName = RequestFileName("XLSX File", "xlsx");
                if (!string.IsNullOrWhiteSpace(fileName))
                {
                    PrintableComponentLink link = new PrintableComponentLink(new PrintingSystem());
                    link.Component = ((frmChart)this.ActiveMdiChild).Chart;
                    ((frmChart)this.ActiveMdiChild).Chart.OptionsPrint.SizeMode = PrintSizeMode.Stretch;
                    link.Landscape = true;
                    link.CreateDocument();
                    XlsxExportOptions exportOptions = new XlsxExportOptions();
                    exportOptions.TextExportMode = TextExportMode.Text;
                    exportOptions.ShowGridLines = false;
                    exportOptions.ExportHyperlinks = false;
                    exportOptions.FitToPrintedPageWidth = true;
                    link.PrintingSystem.ExportToXlsx(fileName, exportOptions);
                }
            }
        }

        /// <summary>
        /// The image export skips the printing system. The chart writes itself straight to a PNG
        /// file, so the stretch and landscape settings used by the other exports do not apply here.
        /// </summary>
        private void rbtnExportImage_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.ActiveMdiChild is frmChart)
            {
                string fileName = RequestFileName("Image File", "png");
                if (!string.IsNullOrWhiteSpace(fileName))
                {
                    ((frmChart)this.ActiveMdiChild).Chart.ExportToImage(fileName, System.Drawing.Imaging.ImageFormat.Png);
                }
            }
        }

        /// <summary>
        /// Exports to HTML after building the same landscape, stretched document as the other
        /// exports. The chart's name becomes the page title.
        /// </summary>
        private void rbtnExportHTML_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.ActiveMdiChild is frmChart)
            {
                string fileName = RequestFileName("HTML File", "html");
                if (!string.IsNullOrWhiteSpace(fileName))
                {
                    PrintableComponentLink link = new PrintableComponentLink(new PrintingSystem());
                    link.Component = ((frmChart)this.ActiveMdiChild).Chart;
                    ((frmChart)this.ActiveMdiChild).Chart.OptionsPrint.SizeMode = PrintSizeMode.Stretch;
                    link.Landscape = true;
                    link.CreateDocument();
                    HtmlExportOptions exportOptions = new HtmlExportOptions();
                    // The character set is taken from the Unicode encoding's web name.
                    exportOptions.CharacterSet = System.Text.Encoding.Unicode.WebName;
                    exportOptions.Title = ((frmChart)this.ActiveMdiChild).Chart.ChartName;
                    // RemoveSecondarySymbols asks the exporter to drop extra layout symbols from
                    // the HTML it generates.
                    exportOptions.RemoveSecondarySymbols = true;
                    link.PrintingSystem.ExportToHtml(fileName, exportOptions);
                }
            }
        }

        /// <summary>
        /// Exports to RTF as a single file. Page breaks are kept, watermarks are left out, and the
        /// first page's header and footer are left empty.
        /// </summary>
        private void rbtnExportRTF_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.ActiveMdiChild is frmChart)
            {
                string fileName = RequestFileName("RTF File", "rtf");
                if (!string.IsNullOrWhiteSpace(fileName))
                {
                    PrintableComponentLink link = new PrintableComponentLink(new PrintingSystem());
                    link.Component = ((frmChart)this.ActiveMdiChild).Chart;
                    ((frmChart)this.ActiveMdiChild).Chart.OptionsPrint.SizeMode = PrintSizeMode.Stretch;
                    link.Landscape = true;
                    link.CreateDocument();
                    RtfExportOptions exportOptions = new RtfExportOptions();
                    exportOptions.EmptyFirstPageHeaderFooter = true;
                    exportOptions.ExportMode = RtfExportMode.SingleFile;
                    exportOptions.ExportPageBreaks = true;
                    exportOptions.ExportWatermarks = false;
                    link.PrintingSystem.ExportToRtf(fileName, exportOptions);
                }
            }
        }

        /// <summary>
        /// Exports to MHT, the single-file web archive, with the same character set and title setup
        /// as the HTML export.
        /// </summary>
        private void rbtnExportMHT_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.ActiveMdiChild is frmChart)
            {
                string fileName = RequestFileName("MHT File", "mht");
                if (!string.IsNullOrWhiteSpace(fileName))
                {
                    PrintableComponentLink link = new PrintableComponentLink(new PrintingSystem());
                    link.Component = ((frmChart)this.ActiveMdiChild).Chart;
                    ((frmChart)this.ActiveMdiChild).Chart.OptionsPrint.SizeMode = PrintSizeMode.Stretch;
                    link.Landscape = true;
                    link.CreateDocument();
                    MhtExportOptions exportOptions = new MhtExportOptions();
                    exportOptions.CharacterSet = System.Text.Encoding.Unicode.WebName;
                    exportOptions.Title = ((frmChart)this.ActiveMdiChild).Chart.ChartName;
                    link.PrintingSystem.ExportToMht(fileName, exportOptions);
                }
            }
        }

        /// <summary>
        /// The copy work itself is done by the chart window, and it runs only when a chart is
        /// loaded.
        /// </summary>
        private void rbtnRawData_ItemClick(object sender, ItemClickEventArgs e)
        {
            // copy underlying data as clipboard text
            if (this.ActiveMdiChild is frmChart)
            {
                if(((frmChart)this.ActiveMdiChild).Chart!=null)
                    ((frmChart)this.ActiveMdiChild).CopyAsData();
            }
        }

        /// <summary>
        /// Like the raw-data copy, this only runs when the active chart window has a chart, and the
        /// window itself does the copy.
        /// </summary>
        private void rbtnImage_ItemClick(object sender, ItemClickEventArgs e)
        {
            // copy as clipboard image
            if (this.ActiveMdiChild is frmChart)
            {
                if (((frmChart)this.ActiveMdiChild).Chart != null)
                    ((frmChart)this.ActiveMdiChild).CopyAsImage();
            }
        }

    }
}
