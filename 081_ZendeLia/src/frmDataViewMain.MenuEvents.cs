/*
 * Handles the ribbon commands of the main MDI form and passes most of them to the active
 * frmDataView child. The prev/next editor moves the grid's date window by the length of the
 * current display range. The range menu sets a new range index and works out its window. The file,
 * arrange, edit, data, note, block and import commands save, refresh or rearrange views, start the
 * external calculate utility, or call the matching method on the active view. The grid's
 * StartDate, EndDate, DVDisplayRangeIndex and DataViewID are the state these handlers share, and
 * the form's _search fields keep Find settings from one dialog to the next. Most handlers do
 * nothing when no child is open.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Linq;

using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;

namespace ZendeLia
{
    public partial class frmDataViewMain : RibbonForm
    {
        #region Ribbon Menu Event Handlers
        #region Range slider recatifier
        //used to pass along the left/right arrow change event(previous/next) to the dataview
        private void reditPrevNext_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Only a frmDataView child is handled; with any other active child, or none, the
            // as-cast gives null and the click is ignored.
            frmDataView dataView = this.ActiveMdiChild as frmDataView;

            if (dataView != null)
            {
                // These stay empty when no case below matches. The empty strings are then written
                // to the grid and the view is refreshed with them.
                string startDate = "";
                string endDate = "";

                // Holds the new window start; each matching case sets it before it is used.
                DateTime d = new DateTime();
                // IsLeft marks the previous button. Any other button takes the next branch, which
                // uses the same end-date rules with forward offsets.
                if (e.Button.IsLeft)
                {
                    // The view type picks which enum is used to read DVDisplayRangeIndex, so one
                    // integer means a different range for hourly, daily and summary views.
                    switch (dataView.zendeLiaDataGrid.DataViewType)
                    {
                        case DataViewType.Hourly:
                            switch ((DVHourlyRange)dataView.zendeLiaDataGrid.DVDisplayRangeIndex)
                            {
                                //Previous day
                                case DVHourlyRange.OneDay: //Daily 
                                    // A one-day window moves the start by one day and sets the end
                                    // equal to the start, so the grid shows a single day.
                                    d = dataView.zendeLiaDataGrid.StartDate.ToDateTime().AddDays(-1);
                                    startDate = d.ToYYYYMMDDHHMM();
                                    endDate = startDate;
                                    break;

                                case DVHourlyRange.OneWeek: //Weekly
                                    // A week window steps back seven days and ends six days after
                                    // the new start; a start on day 10 becomes day 3, with an end
                                    // on day 9.
                                    d = dataView.zendeLiaDataGrid.StartDate.ToDateTime().AddDays(-7);
                                    startDate = d.ToYYYYMMDDHHMM();
                                    endDate = d.AddDays(6).ToYYYYMMDDHHMM();
                                    break;

                                // Custom ranges are not stepped: the method returns before the
                                // grid dates are written or the view is refreshed.
                                case DVHourlyRange.Custom: //Custom Range
                                    return;
                            }
                            break;
                        // Daily views add month, twelve-month and calendar-year windows to the day
                        // and week steps used by hourly views.
                        case DataViewType.Daily:
                            switch ((DVDailyRange)dataView.zendeLiaDataGrid.DVDisplayRangeIndex)
                            {
                                //Previous day or previous month
                                case DVDailyRange.OneDay:
                                    d = dataView.zendeLiaDataGrid.StartDate.ToDateTime().AddDays(-1);
                                    startDate = d.ToYYYYMMDDHHMM();
                                    endDate = startDate;
                                    break;

                                case DVDailyRange.OneWeek:
                                    d = dataView.zendeLiaDataGrid.StartDate.ToDateTime().AddDays(-7);
                                    startDate = d.ToYYYYMMDDHHMM();
                                    endDate = d.AddDays(6).ToYYYYMMDDHHMM();
                                    break;

                                case DVDailyRange.OneMonth:
                                    // AddMonths(-1) moves a start anywhere in month 5 into month
                                    // 4. FirstOfMonth then gives the new start, and the end comes
                                    // from LastOfMonth of that same month.
                                    d = dataView.zendeLiaDataGrid.StartDate.ToDateTime().AddMonths(-1).FirstOfMonth();
                                    startDate = d.ToYYYYMMDDHHMM();
                                    endDate = d.LastOfMonth().ToYYYYMMDDHHMM();;
                                    break;

                                case DVDailyRange.TwelveMonth:
                                    // The twelve-month window steps back a year: a start in month
                                    // 5 of year N moves to month 5 of year N-1, and AddMonths(11)
                                    // puts the end in month 4 of year N.
                                    d = dataView.zendeLiaDataGrid.StartDate.ToDateTime().AddMonths(-12).FirstOfMonth();
                                    startDate = d.ToYYYYMMDDHHMM();
                                    endDate = d.AddMonths(11).LastOfMonth().ToYYYYMMDDHHMM();
                                    break;
                                
                                case DVDailyRange.CalendarYear:
                                    // Going back twelve months always lands in the previous year,
                                    // and FirstOfYear and LastOfYear bound that year, so any start
                                    // in year N gives the whole of year N-1.
                                    d = dataView.zendeLiaDataGrid.StartDate.ToDateTime().AddMonths(-12).FirstOfYear();
                                    startDate = d.ToYYYYMMDDHHMM();
                                    endDate = d.LastOfYear().ToYYYYMMDDHHMM();
                                    break;

                                case DVDailyRange.Custom:
                                    return;
                            }
                            break;
                        // Summary windows move by their own length in months, so the new window
                        // ends where the old one began.
                        case DataViewType.Summary:
                            switch ((DVSummaryRange)dataView.zendeLiaDataGrid.DVDisplayRangeIndex)
                            {
                                //Previous month
                                case DVSummaryRange.ThreeMonth:
                                    // For a three-month window, a start in month 5 moves to month
                                    // 2, and the end, two months later, falls in month 4.
                                    d = dataView.zendeLiaDataGrid.StartDate.ToDateTime().AddMonths(-3).FirstOfMonth();
                                    startDate = d.ToYYYYMMDDHHMM();
                                    endDate = d.AddMonths(2).LastOfMonth().ToYYYYMMDDHHMM();
                                    break;

                                case DVSummaryRange.SixMonth:
                                    // For a six-month window, a start in month 7 moves to month 1,
                                    // and the end falls in month 6.
                                    d = dataView.zendeLiaDataGrid.StartDate.ToDateTime().AddMonths(-6).FirstOfMonth();
                                    startDate = d.ToYYYYMMDDHHMM();
                                    endDate = d.AddMonths(5).LastOfMonth().ToYYYYMMDDHHMM();
                                    break;

                                case DVSummaryRange.TwelveMonth:
                                    d = dataView.zendeLiaDataGrid.StartDate.ToDateTime().AddMonths(-12).FirstOfMonth();
                                    startDate = d.ToYYYYMMDDHHMM();
                                    endDate = d.AddMonths(11).LastOfMonth().ToYYYYMMDDHHMM();
                                    break;

                                case DVSummaryRange.CalendarYear:
                                    d = dataView.zendeLiaDataGrid.StartDate.ToDateTime().AddMonths(-12).FirstOfYear();
                                    startDate = d.ToYYYYMMDDHHMM();
                                    endDate =d.LastOfYear().ToYYYYMMDDHHMM();
                                    break;

                                case DVSummaryRange.Custom:
                                    return;
                            }
                            break;
                    }
                }
                else
                {
                    // The forward branch builds end dates from the new start exactly as the
                    // previous branch does; only the offsets change sign.
                    switch (dataView.zendeLiaDataGrid.DataViewType)
                    {
                        case DataViewType.Hourly:
                            switch ((DVHourlyRange)dataView.zendeLiaDataGrid.DVDisplayRangeIndex)
                            {
                                //Next day
                                case DVHourlyRange.OneDay:  //Daily
                                    // A one-day step forward again makes the end the same day as
                                    // the start.
                                    d = dataView.zendeLiaDataGrid.StartDate.ToDateTime().AddDays(1);
                                    startDate = d.ToYYYYMMDDHHMM();
                                    endDate = startDate;
                                    break;

                                case DVHourlyRange.OneWeek: //Weekly
                                    d = dataView.zendeLiaDataGrid.StartDate.ToDateTime().AddDays(7);
                                    startDate = d.ToYYYYMMDDHHMM();
                                    endDate = d.AddDays(6).ToYYYYMMDDHHMM();
                                    break;

                                case DVHourlyRange.Custom: //Custom Range
                                    return;
                            }
                            break;

                        case DataViewType.Daily:
                            switch ((DVDailyRange)dataView.zendeLiaDataGrid.DVDisplayRangeIndex)
                            {
                                //Next day or next month
                                case DVDailyRange.OneDay:
                                    d = dataView.zendeLiaDataGrid.StartDate.ToDateTime().AddDays(1);
                                    startDate = d.ToYYYYMMDDHHMM();
                                    endDate = startDate;
                                    break;

                                case DVDailyRange.OneWeek:
                                    d = dataView.zendeLiaDataGrid.StartDate.ToDateTime().AddDays(7);
                                    startDate = d.ToYYYYMMDDHHMM();
                                    endDate = d.AddDays(6).ToYYYYMMDDHHMM();
                                    break;

                                case DVDailyRange.OneMonth:
                                    // A start in month 5 moves to month 6, and both bounds come
                                    // from month 6.
                                    d = dataView.zendeLiaDataGrid.StartDate.ToDateTime().AddMonths(1).FirstOfMonth();
                                    startDate = d.ToYYYYMMDDHHMM();
                                    endDate = d.LastOfMonth().ToYYYYMMDDHHMM();
                                    break;

                                case DVDailyRange.TwelveMonth:
                                    // Twelve months forward: a start in month 5 of year N gives a
                                    // start in month 5 of year N+1 and an end in month 4 of year
                                    // N+2.
                                    d = dataView.zendeLiaDataGrid.StartDate.ToDateTime().AddMonths(12).FirstOfMonth();
                                    startDate = d.ToYYYYMMDDHHMM();
                                    endDate = d.AddMonths(11).LastOfMonth().ToYYYYMMDDHHMM();
                                    break;
                                
                                case DVDailyRange.CalendarYear:
                                    // AddYears(1) here and AddMonths(-12) in the previous branch
                                    // both move exactly one year, so calendar-year steps stay
                                    // whole years.
                                    d = dataView.zendeLiaDataGrid.StartDate.ToDateTime().AddYears(1).FirstOfYear();
                                    startDate = d.ToYYYYMMDDHHMM();
                                    endDate = d.LastOfYear().ToYYYYMMDDHHMM();
                                    break;

                                case DVDailyRange.Custom:
                                    return;
                            }
                            break;

                        case DataViewType.Summary:
                            switch ((DVSummaryRange)dataView.zendeLiaDataGrid.DVDisplayRangeIndex)
                            {
                                //Next month
                                case DVSummaryRange.ThreeMonth:
                                    // A three-month window starting in month 5 moves to month 8,
                                    // with its end in month 10.
                                    d = dataView.zendeLiaDataGrid.StartDate.ToDateTime().AddMonths(3).FirstOfMonth();
                                    startDate = d.ToYYYYMMDDHHMM();
                                    endDate = d.AddMonths(2).LastOfMonth().ToYYYYMMDDHHMM();
                                    break;

                                case DVSummaryRange.SixMonth:
                                    // A six-month window starting in month 1 moves to month 7,
                                    // with its end in month 12.
                                    d = dataView.zendeLiaDataGrid.StartDate.ToDateTime().AddMonths(6).FirstOfMonth();
                                    startDate = d.ToYYYYMMDDHHMM();
                                    endDate = d.AddMonths(5).LastOfMonth().ToYYYYMMDDHHMM();
                                    break;

                                case DVSummaryRange.TwelveMonth:
                                    d = dataView.zendeLiaDataGrid.StartDate.ToDateTime().AddYears(1).FirstOfMonth();
                                    startDate = d.ToYYYYMMDDHHMM();
                                    endDate = d.AddMonths(11).LastOfMonth().ToYYYYMMDDHHMM();
                                    break;
                                case DVSummaryRange.CalendarYear:
                                    d = dataView.zendeLiaDataGrid.StartDate.ToDateTime().AddMonths(12).FirstOfYear();
                                    startDate = d.ToYYYYMMDDHHMM();
                                    endDate = d.LastOfYear().ToYYYYMMDDHHMM();
                                    break;

                                case DVSummaryRange.Custom:
                                    return;
                            }
                            break;
                    }
                }
                //--> now refresh the datagrid.

                dataView.zendeLiaDataGrid.StartDate = startDate;
                // Both bounds are written before RefreshDataView so that the reload reads the new
                // window.
                dataView.zendeLiaDataGrid.EndDate = endDate;

                // This refresh runs only for a frmDataView child; the custom cases have already
                // returned.
                dataView.RefreshDataView();
            }
        }
        #endregion

        #region Data Range Event Handlers
        //range slider rectifier
        private void rmenuDisplayRange_ItemClicked(object sender, EventArgs e)
        {
            // Range changes apply only when the active child is a frmDataView.
            if ((this.ActiveMdiChild as frmDataView) != null)
            {
                BarButtonItem link;
                // The clicked item comes either as the BarButtonItem itself or through a
                // RibbonBarManager, whose PressedLink gives the item. Any other sender is ignored.
                if (sender is BarButtonItem)
                {
                    link = (BarButtonItem)sender;
                }
                else if (sender is RibbonBarManager)
                {
                    link = (BarButtonItem)((RibbonBarManager)sender).PressedLink.Item;
                }
                else
                {
                    return;
                }

                // The cast cannot fail here because the as-check above has already passed.
                frmDataView dataView = (frmDataView)this.ActiveMdiChild;
                
                int oldRange = dataView.zendeLiaDataGrid.DVDisplayRangeIndex;
                // Tag holds the range index as a boxed int. Choosing the range already in effect
                // does nothing, so a window the user has stepped to is not reset.
                if (oldRange != (int)link.Tag)
                {
                    dataView.zendeLiaDataGrid.DVDisplayRangeIndex = (int)link.Tag;
                    // For a custom range, the date editor's text box is hidden and both buttons of
                    // the prev/next editor (indexes 0 and 1) are disabled. The prev/next handler
                    // also returns on custom ranges.
                    if (dataView.zendeLiaDataGrid.IsCustomRange())
                    {
                        this.repositoryItemDateEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
                        this.repositoryItemButtonEdit.Buttons[0].Enabled = false;
                        this.repositoryItemButtonEdit.Buttons[1].Enabled = false;
                    }
                    else
                    {
                        // Any non-custom range shows the date text box again and turns both
                        // stepping buttons back on.
                        repositoryItemDateEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
                        this.repositoryItemButtonEdit.Buttons[0].Enabled = true;
                        this.repositoryItemButtonEdit.Buttons[1].Enabled = true;
                    }
                    // The menu caption takes the chosen item's caption, so the ribbon shows the
                    // active range.
                    rmenuDisplayRange.Caption = link.Caption;
                    dataView.zendeLiaDataGrid.DVDisplayRangeIndex = (int)link.Tag;
                    DateTime start, end;
                    // GetDateRange works out the window for the new range index. The result is
                    // stored on the grid as ToYYYYMMDDHHMM strings and passed to SetStartDate and
                    // SetEndDate before the view reloads.
                    dataView.zendeLiaDataGrid.GetDateRange(false, out start, out end);
                    dataView.zendeLiaDataGrid.StartDate = start.ToYYYYMMDDHHMM();
                    dataView.zendeLiaDataGrid.EndDate = end.ToYYYYMMDDHHMM();
                    SetStartDate(start);
                    SetEndDate(end);
                    dataView.RefreshDataView();
                    
                }
            }
        }
        #endregion

        #region File Menu Event Handlers
        private void rbtnRefresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.ActiveMdiChild != null)
            {
                frmDataView dataView = (frmDataView)this.ActiveMdiChild;
                // Only a non-custom range has its window worked out again by GetDateRange before
                // the reload. A custom range reloads with its stored start and end strings.
                if (dataView.zendeLiaDataGrid.IsCustomRange() == false)
                {
                    DateTime start, end;
                    dataView.zendeLiaDataGrid.GetDateRange(false, out start, out end);
                    dataView.zendeLiaDataGrid.StartDate = start.ToYYYYMMDDHHMM();
                    dataView.zendeLiaDataGrid.EndDate = end.ToYYYYMMDDHHMM();
                }
                dataView.RefreshDataView();
            }
        }

        private void rbtnSave_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Saves the active view by calling SaveDataView with null and true.
            if (this.ActiveMdiChild != null)
            {
                ((frmDataView)this.ActiveMdiChild).SaveDataView(null, true);
            }
        }

        private void rbtnSaveAs_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.ActiveMdiChild != null)
            {
                // Save As makes the view look new: the ID is set to -1 and the name cleared, so
                // SaveDataView handles it like an unsaved view. Save All uses the same -1 marker.
                int oldID = ((frmDataView)this.ActiveMdiChild).zendeLiaDataGrid.DataViewID;
                string oldName = ((frmDataView)this.ActiveMdiChild).zendeLiaDataGrid.DataViewName;
                ((frmDataView)this.ActiveMdiChild).zendeLiaDataGrid.DataViewID = -1;
                ((frmDataView)this.ActiveMdiChild).zendeLiaDataGrid.DataViewName = "";
                // When SaveDataView returns false, the old ID and name are put back, so the view
                // keeps its previous identity.
                if (!((frmDataView)this.ActiveMdiChild).SaveDataView(null, true))
                {
                    ((frmDataView)this.ActiveMdiChild).zendeLiaDataGrid.DataViewID = oldID;
                    ((frmDataView)this.ActiveMdiChild).zendeLiaDataGrid.DataViewName = oldName;
                }
            }
        }

        private void rbtnSaveAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Counts open views whose ID is -1. These are skipped here and only reported
            // afterwards.
            int noneAdded = 0;
            // OfType leaves out any MDI child that is not a frmDataView.
            foreach (frmDataView dataView in this.MdiChildren.OfType<frmDataView>())
            {
                if (dataView.zendeLiaDataGrid.DataViewID == -1)
                {
                    ++noneAdded;
                }
                else if (dataView.zendeLiaDataGrid.IsDirty)
                {
                    // A view with an ID is saved only when IsDirty is set; unchanged views are
                    // left alone.
                    dataView.SaveDataView(null, true);
                }
            }
            // No message appears when the count is zero. With three new views, the text begins
            // "There are 3 New DataViews".
            if (noneAdded > 0)
            {
                string msg = string.Format("There are {0} New DataViews open that have not been saved.\nThese must be saved individually.", noneAdded);
                ZendeLiaMessageBox.Show(this, msg, "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void rbtnCalculate_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The utility is expected in the same folder as the running executable.
            string calcPath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "CalculateUtility.exe");
            // The first quoted argument joins server, database and user name with commas, then
            // comes the word None, then _facName quoted; values S, D, U and F give "S,D,U" None
            // "F".
            string args = string.Format("\"{0},{1},{2}\" None \"{3}\"", EscapeCommandLineArgument(userVars.serverName), EscapeCommandLineArgument(userVars.dbName), EscapeCommandLineArgument(ZendeLiaLicense.UserName), EscapeCommandLineArgument(_facName));

            // Process.Start returns null when it starts no new process, and a warning is then
            // shown.
            if (System.Diagnostics.Process.Start(calcPath, args) == null)
            {
                ZendeLiaMessageBox.Show(this, "Operator10 failed to open the Calculate Utility.", "Launch Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Puts a backslash before each double quote so a value does not end its surrounding quoted
        /// argument early; a"b becomes a\"b. A null value is returned as it is.
        /// </summary>
        private static string EscapeCommandLineArgument(string value)
        {
            return value == null ? value : value.Replace("\"", "\\\"");
        }

        private void rbtnPrint_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.ActiveMdiChild != null)
            {
                ((frmDataView)this.ActiveMdiChild).PrintGrid();
            }
        }
        #endregion

        #region Tools Menu Code
        private void rmenuHourlyInterval_ItemClicked(object sender, ItemClickEventArgs e)
        {
            // Interval changes are handled only when the active view is hourly.
            if ((this.ActiveMdiChild != null) && ((frmDataView)this.ActiveMdiChild).IsHourly())
            {
                BarButtonItem link;
                if (sender is BarButtonItem)
                {
                    link = (BarButtonItem)sender;
                }
                else if (sender is RibbonBarManager)
                {
                    link = (BarButtonItem)((RibbonBarManager)sender).PressedLink.Item;
                }
                else
                {
                    return;
                }
                // The Tag int is compared with the current interval cast to int. Picking the
                // interval already in use does nothing.
                if ((int)((frmDataView)this.ActiveMdiChild).zendeLiaDataGrid.GetHourlyInterval() != (int)link.Tag)
                {
                    // A new interval updates the caption, is applied to the view, and marks the
                    // view dirty so that Save All will save it.
                    rmenuHourlyInterval.Caption = link.Caption;
                    ((frmDataView)this.ActiveMdiChild).SetHourlyInterval((DVHourlyInterval)((int)link.Tag));
                    ((frmDataView)this.ActiveMdiChild).SetDirty(true);
                }
            }
        }

        private void rchkShowAllHourly_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            // Passes the check box state straight to the hourly view.
            if ((this.ActiveMdiChild != null) && ((frmDataView)this.ActiveMdiChild).IsHourly())
            {
                ((frmDataView)this.ActiveMdiChild).ShowAllHourlyData(rchkShowAllHourly.Checked);
            }
        }

        private void rchkIntermittent_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            // Toggles only when the grid's Intermittent flag differs from the check box, so an
            // event that leaves the two in agreement does not flip the flag.
            if ((this.ActiveMdiChild != null) && ((frmDataView)this.ActiveMdiChild).zendeLiaDataGrid.Intermittent != rchkIntermittent.Checked)
            {
                ((frmDataView)this.ActiveMdiChild).ToggleIntermittent();
            }
        }

        private void rbtnResizeAllColumns_ItemClick(object sender, ItemClickEventArgs e)
        {
            // ResizeColumns(false) is called here and ResizeColumns(true) by the selected-columns
            // command.
            if (this.ActiveMdiChild != null)
            {
                ((frmDataView)this.ActiveMdiChild).ResizeColumns(false);
            }
        }

        private void rbtnResizeSelectedColumns_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.ActiveMdiChild != null)
            {
                ((frmDataView)this.ActiveMdiChild).ResizeColumns(true);
            }
        }
        #endregion

        #region Arrange Menu Code
        private void rmenuArrange_Popup(object sender, EventArgs e)
        {
            // Counts the children that could be minimized (normal or maximized) and those that
            // could be restored (minimized), so the menu enables only the commands that would
            // change something.
            int iMinCount = 0, iRmaxCount = 0;
            foreach (Form mdiChild in this.MdiChildren)
            {
                if (mdiChild.WindowState == FormWindowState.Normal
                    || mdiChild.WindowState == FormWindowState.Maximized)
                    iRmaxCount += 1;

                if (mdiChild.WindowState == FormWindowState.Minimized)
                    iMinCount += 1;
            }

            // Cascade, tiling and icon arranging need more than one child; with zero or one they
            // are disabled.
            rbtnCascade.Enabled = this.MdiChildren.Length > 1;
            rbtnTileHorz.Enabled = this.MdiChildren.Length > 1;
            rbtnTileVert.Enabled = this.MdiChildren.Length > 1;
            rbtnArrangeIcons.Enabled = this.MdiChildren.Length > 1;
            // Minimize All needs at least one window that is not minimized, and Restore All needs
            // at least one that is.
            rbtnMinimizeAll.Enabled = (iRmaxCount > 0);
            rbtnRestoreAll.Enabled = (iMinCount > 0);
        }

        private void rbtnCascade_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Each child is set to Normal first so that a maximized child does not cover the
            // layout that LayoutMdi applies.
            foreach (Form mdiChild in this.MdiChildren)
            {
                mdiChild.WindowState = FormWindowState.Normal;
            }
            this.LayoutMdi(MdiLayout.Cascade);
            // The children are refreshed after every layout change.
            RefreshAllMdiChildren();
        }

        private void rbtnTileHorz_ItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (Form mdiChild in this.MdiChildren)
            {
                mdiChild.WindowState = FormWindowState.Normal;
            }
            this.LayoutMdi(MdiLayout.TileHorizontal);
            RefreshAllMdiChildren();
        }

        private void rbtnTileVert_ItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (Form mdiChild in this.MdiChildren)
            {
                mdiChild.WindowState = FormWindowState.Normal;
            }
            this.LayoutMdi(MdiLayout.TileVertical);
            RefreshAllMdiChildren();
        }

        private void rbtnArrangeIcons_ItemClick(object sender, ItemClickEventArgs e)
        {
            // ArrangeIcons leaves window states as they are and only lines up the minimized
            // children.
            this.LayoutMdi(MdiLayout.ArrangeIcons);
            RefreshAllMdiChildren();
        }

        private void rbtnMinimizeAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Unlike the other arrange commands, minimizing does not refresh the children.
            foreach (Form mdiChild in this.MdiChildren)
            {
                mdiChild.WindowState = FormWindowState.Minimized;
            }
        }

        private void rbtnRestoreAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (Form mdiChild in this.MdiChildren)
            {
                mdiChild.WindowState = FormWindowState.Normal;
            }
            // Restored windows are refreshed, as after a layout change.
            RefreshAllMdiChildren();
        }

        private void rbtnCloseAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Children are closed only when DoSaveAllForClose returns true; otherwise none of them
            // is closed.
            if (DoSaveAllForClose())
            {
                foreach (Form mdiChild in this.MdiChildren)
                {
                    mdiChild.Close();
                }
            }
        }
        #endregion

        #region Edit Menu Code
        private void rbtnUndo_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The edit commands only call the matching method on the active view and do nothing
            // when no child is open.
            if (this.ActiveMdiChild != null)
                ((frmDataView)this.ActiveMdiChild).Undo();
        }

        private void rbtnRedo_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.ActiveMdiChild != null)
                ((frmDataView)this.ActiveMdiChild).Redo();
        }

        private void rbtnCut_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.ActiveMdiChild != null)
                ((frmDataView)this.ActiveMdiChild).CutBlock();
        }

        private void rbtnCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.ActiveMdiChild != null)
                ((frmDataView)this.ActiveMdiChild).CopyBlock();
        }

        private void rbtnPaste_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.ActiveMdiChild != null)
                ((frmDataView)this.ActiveMdiChild).PasteBlock();
        }

        private void rbtnDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.ActiveMdiChild != null)
                ((frmDataView)this.ActiveMdiChild).DeleteBlock();
        }
        #endregion

        #region Data Menu Code
        private void rbtnAddData_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Adding data also needs ActiveMDIHasSelection to be true for the active view.
            if (this.ActiveMdiChild != null && ActiveMDIHasSelection())
                ((frmDataView)this.ActiveMdiChild).CallAddData();
        }

        private void rbtnReviewData_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Review needs no selection check, only an open child.
            if (this.ActiveMdiChild != null)
                ((frmDataView)this.ActiveMdiChild).ReviewData();
        }
        #endregion

        #region DataNote Menu Event Handlers
        private void rbtnAlphaCode_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.ActiveMdiChild != null)
                ((frmDataView)this.ActiveMdiChild).SelectAlphaCode();
        }

        private void rmenuQuickNote_Popup(object sender, EventArgs e)
        {
            if (this.ActiveMdiChild != null)
            {
                // Editing a note needs a single selection, and printing notes needs any selection.
                // With no open child, both items stay disabled.
                rbtnQuickNoteEdit.Enabled = ((frmDataView)this.ActiveMdiChild).GridHasSingleSelection();
                rbtnQuickNotePrint.Enabled = ((frmDataView)this.ActiveMdiChild).GridHasSelection();
            }
            else
            {
                rbtnQuickNoteEdit.Enabled = false;
                rbtnQuickNotePrint.Enabled = false;
            }
        }

        private void rbtnQuickNoteEdit_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Like Add Data, editing a note needs ActiveMDIHasSelection to be true.
            if (this.ActiveMdiChild != null && ActiveMDIHasSelection())
                ((frmDataView)this.ActiveMdiChild).EditQuickNote();
        }

        private void rbtnQuickNotePrint_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.ActiveMdiChild != null)
                ((frmDataView)this.ActiveMdiChild).PrintDataNotes();
        }
        #endregion

        #region Blocks Menu Event Handlers
        private void rbtnFind_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.ActiveMdiChild != null)
            {
                // The dialog is disposed when the using block ends, so its settings are copied
                // into the form's fields to be offered the next time.
                using (frmFindAdvanced frmFindAdvanced = new frmFindAdvanced())
                {
                    // Set the SearchValue of the dialog
                    frmFindAdvanced.SearchValue = _searchValue;
                    // Cancelling leaves these fields unchanged, because they are written back only
                    // after OK.
                    frmFindAdvanced.SearchForward = _searchForward;
                    frmFindAdvanced.SearchCurrentColumn = _searchCurrentColumn;
                    frmFindAdvanced.SearchCurrentPeriod = _searchCurrentPeriod;

                    // Call FormEx.ShowDialog to allow the form to maintain its position, 
                    // since it is not meant to be modal
                    if (FormEx.ShowDialog(frmFindAdvanced, this) == DialogResult.OK)
                    {
                        ((frmDataView)this.ActiveMdiChild).FindValue(frmFindAdvanced.SearchValue,
                            frmFindAdvanced.SearchCurrentColumn, frmFindAdvanced.SearchForward,
                            frmFindAdvanced.SearchCurrentPeriod);

                        // Store the current values of the controls before closing 
                        // the dialog, so the values are retained 
                        // if the dialog is reopened
                        _searchValue = frmFindAdvanced.SearchValue;
                        _searchForward = frmFindAdvanced.SearchForward;
                        _searchCurrentColumn = frmFindAdvanced.SearchCurrentColumn;
                        _searchCurrentPeriod = frmFindAdvanced.SearchCurrentPeriod;
                    }
                }
            }
        }

        private void rbtnFillBlock_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Block commands only call the matching method on the active view.
            if (this.ActiveMdiChild != null)
            {
                ((frmDataView)this.ActiveMdiChild).FillBlock();
            }
        }

        private void rbtnBlockSummary_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.ActiveMdiChild != null)
            {
                ((frmDataView)this.ActiveMdiChild).BlockSummary();
            }
        }

        private void rbtnReadBlock_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.ActiveMdiChild != null)
            {
                ((frmDataView)this.ActiveMdiChild).ReadBlock();
            }
        }
        #endregion

        #region Import Menu Event Handlers
        private void rbtnImport_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.ActiveMdiChild != null)
            {
                using (OpenFileDialog openFileDialog = new OpenFileDialog())
                {
                    // Offers csv, txt and xls files only, one at a time, starting in the user's
                    // desktop folder.
                    openFileDialog.Filter = "Valid Import Files (*.csv, *.txt, *.xls)|*.csv;*.txt;*.xls";
                    openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    openFileDialog.Multiselect = false;
                    openFileDialog.ShowHelp = false;
                    openFileDialog.Title = "Select a File to Import";
                    // Cancelling imports nothing; otherwise the chosen path is passed to
                    // ImportDataFile of the active view.
                    if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        ((frmDataView)this.ActiveMdiChild).ImportDataFile(openFileDialog.FileName);
                    }
                }
            }
        }
        #endregion
        #endregion
    }
}
