/*
 * Hosts one ZendeLiaDataGrid as an MDI child of frmDataViewMain, passing grid events up to the
 * parent and showing selection statistics, column limits, selection size and unsaved state in the
 * status strip. The constructor records the DataView name and whether the view is new. Load adds
 * the extra status labels and subscribes to the grid's events. Shown then loads or starts the
 * DataView, applies per-column security and sets up the parent's menus, and closes the form if
 * loading fails. Most public methods pass straight to the grid; export, the properties dialog and
 * save swap grid state and restore it afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using C1.Win.C1FlexGrid;

namespace ZendeLia
{
	public partial class frmDataView : ZendeLiaForm
    {
        #region Declarations
        /// <summary>
        /// True when the form was built with a null or empty name. Shown reads it to choose between
        /// starting a new DataView and loading one, and ShowProperties reads it to skip date
        /// handling. It is cleared at the end of Shown, after a successful save and after a rename.
        /// </summary>
        private bool _startNew;
        /// <summary>
        /// Created in frmDataView_Load, not by the designer, so this is null until Load runs. Its
        /// Enabled state follows the grid's IsDirty flag.
        /// </summary>
        private ToolStripStatusLabel _statusLabelSave;
        /// <summary>
        /// Shows the upper and lower limits of the column under the current selection;
        /// UpdateStatusStripIndicators sets its text and enables it.
        /// </summary>
        private ToolStripStatusLabel _statusLabelLimit;
        /// <summary>
        /// Shows the selection size in grid columns by grid rows; it is disabled when the grid has
        /// no valid selection.
        /// </summary>
        private ToolStripStatusLabel _statusLabelSelection;
        /// <summary>
        /// Cached copy of the grid's DataViewType, refreshed in Shown and after an accepted
        /// properties dialog; IsHourly reads this copy, not the grid.
        /// </summary>
        private DataViewType _dvType = DataViewType.Summary;

        #endregion

        #region Constructors
        /// <summary>
        /// Only stores the name here; loading waits until frmDataView_Shown, when the form and its
        /// MDI parent exist.
        /// </summary>
        public frmDataView(string DataViewName)
        {
            InitializeComponent();
            // Makes the form repaint fully on every resize rather than only the newly exposed
            // area.
            this.ResizeRedraw = true;

            // An empty name means a new, unsaved DataView; frmDataView_Shown then calls
            // StartNewDataView instead of LoadDataView.
            _startNew = String.IsNullOrEmpty(DataViewName);

            zendeLiaDataGrid.DataViewName = DataViewName;
        }

        #endregion

        #region Public properties
        /// <summary>
        /// Exposes the grid's column collection; its index matches the grid position on the column
        /// axis, which is the row axis when the grid is inverted.
        /// </summary>
        public DataViewColumns DVColumns
        {
            // The getter returns null when the grid field is null; the setter has no such check.
            get { return zendeLiaDataGrid != null ? zendeLiaDataGrid.DVColumns : null; }
            set { zendeLiaDataGrid.DVColumns = value; }
        }

        #endregion

        #region DataView event handlers
        /// <summary>
        /// Runs before Shown: it finishes the status strip and subscribes to grid events, but loads
        /// no data.
        /// </summary>
        private void frmDataView_Load(object sender, EventArgs e)
        {
            // The title falls back to "New DataView" until Shown or a save replaces it with the
            // real name.
            this.Text = (String.IsNullOrEmpty(zendeLiaDataGrid.DataViewName)) ? @"New DataView" : zendeLiaDataGrid.DataViewName;
            this.Icon = ZendeLiaImaging.IconFromImage(ZendeLiaImaging.GetOffice2013Image16("grid"));
            help.SetHelpKeyword(this, "DataView_Child.htm");

            // Additional static statusstrip initialization
            statusLabel_Count.Text = null;

            ToolStripSeparator padding = new ToolStripSeparator();
            padding.Alignment = ToolStripItemAlignment.Right;

            // The save indicator starts disabled and is enabled by
            // zendeLiaDataGrid_PropertyChanged whenever the grid reports IsDirty as true.
            _statusLabelSave = new ToolStripStatusLabel(ZendeLiaImaging.GetOffice2013Image16("Save"));
            _statusLabelSave.Alignment = ToolStripItemAlignment.Right;
            _statusLabelSave.BorderSides = ToolStripStatusLabelBorderSides.All;
            _statusLabelSave.BorderStyle = Border3DStyle.SunkenOuter;
            _statusLabelSave.Enabled = false;
            _statusLabelSave.Padding = new Padding(1);
            // Only the left margin is widened, to 20 pixels, to keep a gap between the summary
            // labels and the right-aligned indicators.
            _statusLabelSave.Margin = new Padding(20, _statusLabelSave.Margin.Top, _statusLabelSave.Margin.Right, _statusLabelSave.Margin.Bottom);
            statusStrip.Items.Add(_statusLabelSave);

            _statusLabelLimit = new ToolStripStatusLabel();
            _statusLabelLimit.Alignment = ToolStripItemAlignment.Right;
            _statusLabelLimit.BorderSides = ToolStripStatusLabelBorderSides.All;
            _statusLabelLimit.BorderStyle = Border3DStyle.SunkenOuter;
            _statusLabelLimit.Padding = new Padding(1);
            statusStrip.Items.Add(_statusLabelLimit);

            _statusLabelSelection = new ToolStripStatusLabel();
            _statusLabelSelection.Alignment = ToolStripItemAlignment.Right;
            _statusLabelSelection.BorderSides = ToolStripStatusLabelBorderSides.All;
            _statusLabelSelection.BorderStyle = Border3DStyle.SunkenOuter;
            _statusLabelSelection.Padding = new Padding(1);
            statusStrip.Items.Add(_statusLabelSelection);

            // With this layout style the right-aligned labels stack from the right edge, and items
            // that do not fit go to the overflow.
            statusStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;

            // Called with no cell, so it falls back to the grid's current selection; if none is
            // valid, the limit and selection labels end up disabled.
            UpdateStatusStripIndicators();

            // Hook up grid events (to process selection in MDI parent form)
            zendeLiaDataGrid.grid_SelectionChanged += zendeLiaDataGrid_SelectionChanged;
            // Every handler subscribed below runs on the grid's events and mostly forwards the
            // event's MethodData to this form or to frmDataViewMain.
            zendeLiaDataGrid.grid_MouseUp += zendeLiaDataGrid_MouseUp;
            zendeLiaDataGrid.grid_ShowProperties += zendeLiaDataGrid_ShowProperties;
            zendeLiaDataGrid.grid_SetDates += zendeLiaDataGrid_SetDates;
            zendeLiaDataGrid.grid_SetDisplayRange += zendeLiaDataGrid_SetDisplayRange;
            zendeLiaDataGrid.grid_SetIntermittent += zendeLiaDataGrid_SetIntermittent;
            zendeLiaDataGrid.grid_RenameDV += zendeLiaDataGrid_RenameDV;
            zendeLiaDataGrid.grid_UpdateStatusStripIndicators += zendeLiaDataGrid_UpdateStatusStripIndicators;
            zendeLiaDataGrid.grid_UpdateUndoRedoButtons += zendeLiaDataGrid_UpdateUndoRedoButtons;
            zendeLiaDataGrid.grid_EditColumnHeader += zendeLiaDataGrid_EditColumnHeader;
            zendeLiaDataGrid.grid_FindValue += zendeLiaDataGrid_FindValue;
            zendeLiaDataGrid.grid_CloseWindow += zendeLiaDataGrid_CloseWindow;
            // Only the "IsDirty" property is handled; it keeps the save indicator in step with the
            // grid.
            zendeLiaDataGrid.PropertyChanged += zendeLiaDataGrid_PropertyChanged;
        }

        /// <summary>
        /// Skipped in the designer. Otherwise it decides if the view can start, applies security,
        /// then configures the parent, or closes the form if loading or starting failed.
        /// </summary>
        private void frmDataView_Shown(object sender, EventArgs e)
        {
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                bool okayToStart = true;
                
                if (!_startNew && !String.IsNullOrEmpty(zendeLiaDataGrid.DataViewName))
                {
                    // A failed load makes okayToStart false, which skips every later setup step
                    // and closes the form below.
                    okayToStart = okayToStart && zendeLiaDataGrid.LoadDataView(true);

                    // A column count of one or less is treated as an empty DataView, and the user
                    // is sent straight to the column setup tab.
                    if(okayToStart && zendeLiaDataGrid.DVColumns.Count <= 1)
                    {
                        ZendeLiaMessageBox.Show(this, @"You will now be taken to the DataView setup form.", @"DataView has no columns.",
                                              MessageBoxButtons.OK, MessageBoxIcon.Information);
                        ShowProperties(frmAllProperties.AllPropertiesTab.ColumnSetup);
                    }

                    if (okayToStart)
                    {
                        // The directory key is looked up from the saved DataView ID; FormClosing
                        // later uses it for the security check.
                        zendeLiaDataGrid.FacDir = dataDataView.GetFacDirFromDataViewID(zendeLiaDataGrid.DataViewID);
                        _dvType = zendeLiaDataGrid.DataViewType;
                    }
                }
                else
                {
                    // New views start from the grid's current DataViewType, which the designer
                    // leaves at its default.
                    okayToStart = okayToStart && zendeLiaDataGrid.StartNewDataView(zendeLiaDataGrid.DataViewType);
                    _dvType = zendeLiaDataGrid.DataViewType;
                }

                //apply security to each column
                if (okayToStart)
                {
                    // A single connection is shared by all per-column security lookups and
                    // disposed when the loop ends.
                    using (Sql dbConnection = new Sql())
                    {
                        if (dbConnection != null && dbConnection.ConnectionOpen)
                        {
                            foreach (DVColumn col in DVColumns)
                            {
                                // Each column gets its own security type, from its directory,
                                // location and parameter names.
                                col.LPSecType = dataLPUser.GetSecurityType(col.FacDir, col.LocName, col.ParName, dbConnection);
                            }
                            
                            // Parent controls are updated only when the form is an MDI child and
                            // the connection opened.
                            if (MdiParent != null)
                            {
                                ((frmDataViewMain)MdiParent).ApplySecurityToControls();
                            }
                        }
                    }
                }
                
                if (okayToStart)
                {
                    // The title is set to the DataView name once the view is loaded or started.
                    this.Text = zendeLiaDataGrid.DataViewName;

                    ((frmDataViewMain)MdiParent).SetHourlyInterval();
                                        
                    // A view just loaded from storage starts clean; a new view keeps whatever
                    // dirty state StartNewDataView left.
                    if (!_startNew)
                    {
                        SetDirty(false);
                    }

                    ((frmDataViewMain)MdiParent).CreateDisplayRangeMenu(_dvType);

                    // Summary labels are shown or hidden to match the grid's Show* flags for this
                    // DataView.
                    SetSummariesVisible();
                }
                else
                {
                    // Closing runs frmDataView_FormClosing, so an unsaved-changes prompt is still
                    // possible.
                    Close();
                }

                // Cleared even on failure, so later calls treat the view as existing.
                _startNew = false;

				if(okayToStart == true)
				{
                    // Fetched only after the parent has set up the display range and hourly
                    // interval above.
                    zendeLiaDataGrid.FetchReadDataSettings();

					// Refreshes the strip once the grid's read settings are in place.
					this.RefreshStatusStrip();
				}

            }
        }

        /// <summary>
        /// An open cell editor always blocks this close. Otherwise the save prompt is offered only
        /// when the user has more than view-only rights on the directory, or no directory is set.
        /// </summary>
        private void frmDataView_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (zendeLiaDataGrid.Editor != null)
            {
                // Cancels current operation and kills editor
                zendeLiaDataGrid.FinishEditing(false);

                // Can't close if any cell editor is loaded
                e.Cancel = true;
            }
            else if (String.IsNullOrEmpty(zendeLiaDataGrid.FacDir) || (int)dataUserSecurity.GetSecurityType(zendeLiaDataGrid.FacDir, SecuritySection.DataViews) > (int)SecurityType.ViewOnly)
            {
                // Protected or unchanged views close without a prompt. "No" closes and discards
                // the changes.
                if (!zendeLiaDataGrid.Protected && zendeLiaDataGrid.IsDirty)
                {
                    // Provide chance to save DataView
                    DialogResult result = ZendeLiaMessageBox.Show(
                        this,
                        String.Format("DataView '{0}' has unsaved changes.\n\nDo you wish to save this DataView before closing?", zendeLiaDataGrid.DataViewName),
						"Save Changes?",
                        MessageBoxButtons.YesNoCancel,
                        MessageBoxIcon.Question,
						true);

                    // If the save fails or the user cancels the name dialog, SaveDataView returns
                    // false and the form stays open.
                    if (result == DialogResult.Yes)
                    {
						// Prevents user cancelling DataView "Save" form from closing DataView altogether
						e.Cancel = !SaveDataView(zendeLiaDataGrid.DataViewName, true);
                    }
                    else if (result == DialogResult.Cancel)
                    {
                        // Cancel on the prompt keeps the form open with its changes intact.
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Repaints the strip when the child window gains focus.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            // Base handling runs first, so Activated subscribers are notified before the strip
            // repaints.
            base.OnActivated(e);

            // Repaints the status strip so its labels are redrawn when the child window is
            // activated.
            statusStrip.Refresh();
        }

        /// <summary>
        /// Escape stops a data read in progress; the key is still passed on to base handling.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                zendeLiaDataGrid.CancelReadData();
            }

            base.OnKeyUp(e);
        }

        /// <summary>
        /// All three refreshes run before base.OnResize, so the Resize event fires after the
        /// repaint.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            // Statusstrip loses sizing handle when maximizing via double-clicking title bar, etc.
            if (statusStrip != null) statusStrip.Refresh();
            if (zendeLiaDataGrid != null) zendeLiaDataGrid.Refresh();
            this.Refresh();

            base.OnResize(e);
        }

        /// <summary>
        /// The message is fully handled by base.WndProc first; only then is the status strip
        /// repainted for the three system commands.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);

            // Window message sent when the user picks a command from the window menu or the
            // caption buttons.
            const int WM_SYSCOMMAND = 0x0112;

            // The check compares the whole WParam with each value, so only those three exact
            // command codes cause the repaint.
            if (m.Msg == WM_SYSCOMMAND)
            {
                if (m.WParam == new IntPtr(61488) ||  // SC_SIZE
                    m.WParam == new IntPtr(61728) ||  // SC_RESTORE
                    m.WParam == new IntPtr(61472))    // SC_MINIMIZE
                {
                    // Statusstrip loses sizing handle when maximizing via double-clicking title bar, etc.
                    statusStrip.Refresh();
                }
            }
        }

        #endregion

        #region Public methods
        /// <summary>
        /// Only Hourly views are checked. Days counts whole days plus one: start 1st 00:00 and end
        /// 8th 00:00 gives 7 + 1 = 8, which is over 7 and asks the user to confirm.
        /// </summary>
        public void RefreshDataView()
        {
            // Warn user when attempting to show more than 168 hours of data
            if (zendeLiaDataGrid.DataViewType == DataViewType.Hourly)
            {
                DateTime endDateTime = StringEx.ToDateTime(zendeLiaDataGrid.EndDate);
                DateTime startDateTime = StringEx.ToDateTime(zendeLiaDataGrid.StartDate);

                int days = (endDateTime - startDateTime).Days + 1;

                if (days > 7)
                {
                    if (ZendeLiaMessageBox.Show(
                            this,
                            string.Format("You have selected a date range for Hourly data that is {0} days long.\nThis may result in a long delay as data is retrieved.\nContinue?", days),
                            "Data Range Warning",
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Warning) == DialogResult.No)
                    {
                        // "No" leaves the grid's data as it was; nothing is refetched.
                        return;
                    }
                }
            }

            // Reached for all non-hourly views and for hourly ranges of 7 days or less without
            // asking.
            zendeLiaDataGrid.RefreshDataView();
        }

        /// <summary>
        /// Flips the grid's intermittent mode and rebuilds the rows, using the parent's show-all
        /// setting for hourly views.
        /// </summary>
        public void ToggleIntermittent()
        {
            zendeLiaDataGrid.Intermittent = !zendeLiaDataGrid.Intermittent;

            if (zendeLiaDataGrid.DataViewType == DataViewType.Hourly)
            {
                zendeLiaDataGrid.RefreshHourlyDataRows(((frmDataViewMain)MdiParent).ShowAllHourlyData);
            }
            else
            {
                zendeLiaDataGrid.RefreshDataRows();
            }

            // Sets the grid flag directly instead of calling SetDirty, so
            // UpdateStatusStripIndicators is not called here.
            zendeLiaDataGrid.IsDirty = true;
        }

        #region Copy/Cut/Paste/Fill/Clear

        /// <summary>
        /// The grid keeps the undo history; this form only relays the request.
        /// </summary>
        public void Undo()
        {
			zendeLiaDataGrid.Undo();
		}

		public void Redo()
        {
			zendeLiaDataGrid.Redo();
		}

		/// <summary>
		/// The block operations below forward to the grid, which acts on its current selection.
		/// </summary>
		public void CopyBlock()
        {
        	zendeLiaDataGrid.CopyBlock();
        }

        public void CutBlock()
        {
            zendeLiaDataGrid.CutBlock();
        }

        public void PasteBlock()
        {
        	zendeLiaDataGrid.PasteBlock();
        }

        public void DeleteBlock()
        {
        	zendeLiaDataGrid.DeleteBlock();
        }

		public void FillBlock()
        {
        	zendeLiaDataGrid.FillBlock();
        }

    	#endregion

        /// <summary>
        /// Forwards to the grid's ReadBlock.
        /// </summary>
        public void ReadBlock()
        {
            zendeLiaDataGrid.ReadBlock();
        }

        public void ReviewData()
        {
            // Forwards to the grid's ReviewData. zendeLiaDataGrid_MouseUp enables the parent's
            // Review Data button only for a selection inside one grid column.
            zendeLiaDataGrid.ReviewData();
        }

        /// <summary>
        /// Forwards to the grid's EditQuickNote.
        /// </summary>
        public void EditQuickNote()
        {
        	zendeLiaDataGrid.EditQuickNote();
        }

        public void PrintDataNotes()
        {
            // Prints notes by calling the grid's block print with true.
            zendeLiaDataGrid.PrintBlock(true);
        }

        public void BlockSummary()
        {
        	// Forwards to the grid's BlockSummary.
        	zendeLiaDataGrid.BlockSummary();
        }

        public void SelectAlphaCode()
        {
        	// Forwards to the grid's SelectAlphaCode.
        	zendeLiaDataGrid.SelectAlphaCode();
        }

        public void CallAddData()
        {
        	// Forwards to the grid's CallAddData.
        	zendeLiaDataGrid.CallAddData();
        }

        /// <summary>
        /// All search options pass through unchanged; the grid performs the search.
        /// </summary>
        public void FindValue(string Value, bool SelectedColumn, bool Forward, bool CurrentPeriod)
        {
        	zendeLiaDataGrid.FindValue(Value, SelectedColumn, Forward, CurrentPeriod);
		}

        public void ResizeColumns(bool SelectedOnly)
        {
        	// SelectedOnly limits auto-sizing to the selected columns.
        	zendeLiaDataGrid.AutoSizeColumns(SelectedOnly);
        }

        public void SetCellZoom(bool CellZoom)
        {
        	// Turns the grid's cell zoom on or off.
        	zendeLiaDataGrid.CellZoom = CellZoom;
        }

		/// <summary>
		/// ColIndex is a grid position on the column axis, the rows when inverted. Positions inside
		/// the fixed header area are ignored.
		/// </summary>
		public void EditColumnHeader(int ColIndex)
		{
			if (ColIndex >= (zendeLiaDataGrid.Inverted ? zendeLiaDataGrid.Rows.Fixed : zendeLiaDataGrid.Cols.Fixed))
			{
				using (frmEditColumnHeader frm = new frmEditColumnHeader())
				{
					// DVColumns is indexed by the same grid position, so the caption is read and
					// written with ColIndex.
					frm.HeaderText = DVColumns[ColIndex].Caption;

					if (FormEx.ShowDialog(frm, this) == DialogResult.OK)
					{
						DVColumns[ColIndex].Caption = frm.HeaderText;

						// Only the header line that changed is invalidated: a row when inverted,
						// otherwise a column.
						if (zendeLiaDataGrid.Inverted)
						{
							zendeLiaDataGrid.Rows[ColIndex].Invalidate();
						}
						else
						{
							zendeLiaDataGrid.Cols[ColIndex].Invalidate();
						}

						// Goes through SetDirty so the status indicators update with the dirty
						// flag.
						SetDirty(true);
					}
				}
			}
		}

        #region Import/Export

        /// <summary>
        /// Does nothing, not even change the cursor, when FileName is null or empty. Each export
        /// type logs and shows its own failures instead of throwing.
        /// </summary>
        public void ExportDataView(string FileName, DateTime StartDate, DateTime EndDate, bool TextColumnHeaders, bool DataInQuotes, bool NonDataInQuotes, bool LTGTWithSymbol, bool TextSummaries, DVExportType ExportType)
        {
            if (!String.IsNullOrEmpty(FileName)) // Must have filename selected (either through dialog or string passed in)
            {
                Cursor = Cursors.WaitCursor;

                switch (ExportType)
                {
                    case DVExportType.eDVXML:
                    // Both eDV types share one call; the boolean chooses the template form.
                    case DVExportType.eDVXMLTemplate:
                        #region DV Export

                        try
                        {
                            zendeLiaDataGrid.ExportAsEDV(FileName, StartDate, EndDate, ExportType == DVExportType.eDVXMLTemplate);
                        }
                        catch (IOException ex)
                        {
                            ErrorHandler.WriteError(string.Format("Failed to export DataView as eDV:  {0}", ex.Message));
                            ErrorHandler.Show("Failed to export DataView as eDV, perhaps because of write permissions or the file already exists and is in use.", "Export Failed", ex);
                        }
                        catch (Exception ex)
                        {
                            ErrorHandler.WriteError(string.Format("Failed to export DataView as eDV:  {0}", ex.Message));
                            ErrorHandler.Show("Failed to export DataView as eDV.", "Export Failed", ex);
                        }

                        #endregion
                        break;
                    case DVExportType.CSV:
                        #region Text Export

                        try
                        {
                             // The current dates are kept so the view returns to its prior range
                             // after the export.
                             string oldStartDate = zendeLiaDataGrid.StartDate;
                             string oldEndDate = zendeLiaDataGrid.EndDate;

                            zendeLiaDataGrid.ShowBusy(true);
                            try
                            {
                            // The export range is applied as YYYYMMDDHHMM strings, and the grid
                            // refetches before writing, so the file holds the requested dates, not
                            // the ones on screen.
                            zendeLiaDataGrid.StartDate = DateTimeEx.ToYYYYMMDDHHMM(StartDate);
                            zendeLiaDataGrid.EndDate = DateTimeEx.ToYYYYMMDDHHMM(EndDate);
                            zendeLiaDataGrid.RefreshDataView();

                            zendeLiaDataGrid.ExportAsText(FileName, TextColumnHeaders, DataInQuotes, NonDataInQuotes, LTGTWithSymbol, TextSummaries, true);
                            }
                            finally
                            {
                            // Runs even if the export throws, restoring the old range and
                            // refetching before the outer catch reports the error.
                            zendeLiaDataGrid.StartDate = oldStartDate;
                            zendeLiaDataGrid.EndDate = oldEndDate;
                            zendeLiaDataGrid.RefreshDataView();
                            zendeLiaDataGrid.ShowBusy(false);
                            }
                        }
                        catch (IOException ex)
                        {
                            ErrorHandler.WriteError(string.Format("Failed to export DataView as CSV text:  {0}", ex.Message));
                            ErrorHandler.Show("Failed to export DataView as CSV text, perhaps because of write permissions or the file already exists and is in use.", "Export Failed", ex);
                        }
                        catch (Exception ex)
                        {
                            ErrorHandler.WriteError(string.Format("Failed to export DataView as CSV text:  {0}", ex.Message));
                            ErrorHandler.Show("Failed to export DataView as CSV text.", "Export Failed", ex);
                        }

                        #endregion
                        break;
                    case DVExportType.Excel:
                        #region Excel Export

                        try
                        {
	                        // Removes backslashes, forward slashes and question marks from the
	                        // DataView name before it is passed to SaveExcel; a null name stays
	                        // null.
	                        var name = zendeLiaDataGrid.DataViewName == null ? null : StringEx.Replace(zendeLiaDataGrid.DataViewName, new[] { @"\", @"/", "?" }, new[] { "", "", "" });

	                        // The same save, swap and restore pattern as the CSV export is used.
	                        var oldStartDate = zendeLiaDataGrid.StartDate;
	                        var oldEndDate = zendeLiaDataGrid.EndDate;

	                        zendeLiaDataGrid.ShowBusy(true);
	                        try
	                        {
	                        zendeLiaDataGrid.StartDate = DateTimeEx.ToYYYYMMDDHHMM(StartDate);
	                        zendeLiaDataGrid.EndDate = DateTimeEx.ToYYYYMMDDHHMM(EndDate);
	                        zendeLiaDataGrid.RefreshDataView();

	                        zendeLiaDataGrid.SaveExcel(FileName, name, (FileFlags)123);
	                        }
	                        finally
	                        {
	                        // Restores the on-screen range and refetches, even after a failed
	                        // Excel save.
	                        zendeLiaDataGrid.StartDate = oldStartDate;
	                        zendeLiaDataGrid.EndDate = oldEndDate;
	                        zendeLiaDataGrid.RefreshDataView();
	                        zendeLiaDataGrid.ShowBusy(false);
	                        }
                        }
                        catch (IOException ex)
                        {
                            ErrorHandler.WriteError(string.Format("Failed to export DataView as Excel:  {0}", ex.Message));
                            ErrorHandler.Show("Failed to export DataView as Excel, perhaps because of write permissions or the file already exists and is in use.", "Export Failed", ex);
                        }
                        catch (Exception ex)
                        {
                            ErrorHandler.WriteError(string.Format("Failed to export DataView as Excel:  {0}", ex.Message));
                            ErrorHandler.Show("Failed to export DataView as Excel.", "Export Failed", ex);
                        }

                        #endregion
                        break;
                    case DVExportType.XMLText:
                        #region xml Export

                        // No file is written if the grid returns no document.
                        XmlDocument doc = zendeLiaDataGrid.GetXMLDocument(ExportType == DVExportType.XMLDB);
                        if (doc != null)
                        {
                            try
                            {
                                doc.Save(FileName);
                            }
                            catch (Exception ex)
                            {
                                ErrorHandler.WriteError(string.Format("Error exporting DataView as XML ({0}) - {1}", ExportType == DVExportType.XMLText ? "text" : "db", ex.Message));
                                ErrorHandler.Show(string.Format("Failed to export DataView as XML ({0}).", ExportType == DVExportType.XMLText ? "text" : "db"), "Error Saving XML", ex);
                            }
                        }

                        #endregion
                        break;
                }
                // Reset only after the switch finishes.
                Cursor = Cursors.Default;
            }
        }

        public void ImportDataFile(string FileName)
        {
            // Passes the file path straight to the grid's ImportFile.
            zendeLiaDataGrid.ImportFile(FileName);
		}

        #endregion

        #region Properties

        public bool ShowProperties(frmAllProperties.AllPropertiesTab Tab)
        {
            // Opens the dialog on the given tab with no preselected columns.
            return ShowProperties(Tab, new List<int>().ToArray());
        }

        /// <summary>
        /// Returns true only when the dialog closes with OK; every grid and parent update below is
        /// skipped otherwise.
        /// </summary>
        public bool ShowProperties(frmAllProperties.AllPropertiesTab Tab, int[] SelectedIndices)
        {
            bool dvChanged = false;

            using (frmAllProperties frm = new frmAllProperties(zendeLiaDataGrid, Tab, SelectedIndices))
            {
                if (FormEx.ShowDialog(frm, this) == DialogResult.OK)
                {
                    // Applies the grid's current intermittent setting again after the dialog
                    // closes.
                    zendeLiaDataGrid.SetIntermittent(zendeLiaDataGrid.Intermittent);
                    _dvType = zendeLiaDataGrid.DataViewType;

                    // A DataView ID of -1 marks a view that has not been saved.
                    this.Text = (zendeLiaDataGrid.DataViewID == -1) ? @"New DataView" : zendeLiaDataGrid.DataViewName;

                    // necessary so that start/end dates do not flash on screen (sets dates to display range setting)
                    ((frmDataViewMain)ParentForm).SetDisplayRange(zendeLiaDataGrid.DVDisplayRangeIndex, false);

                    ((frmDataViewMain)ParentForm).SetHourlyInterval();

                    // We don't want changing the DataViewType to affect the start and end dates
                    if (!_startNew && zendeLiaDataGrid.DVColumns.Count > 1)
                    {
	                    // Only applies Display Range on save when user makes changes to DataViewType -or-
	                    // when user makes change to DataView with Display Range other than Custom
	                    if (zendeLiaDataGrid.ChangingRangeType || (!zendeLiaDataGrid.ChangingRangeType && !zendeLiaDataGrid.IsCustomRange()))
	                    {
		                    // GetDateRange with false works out the dates for the current display
		                    // range; they are stored as YYYYMMDDHHMM strings before refreshing.
		                    DateTime startDate;
							DateTime endDate;
							zendeLiaDataGrid.GetDateRange(false, out startDate, out endDate);
							zendeLiaDataGrid.StartDate = DateTimeEx.ToYYYYMMDDHHMM(startDate);
							zendeLiaDataGrid.EndDate = DateTimeEx.ToYYYYMMDDHHMM(endDate);
	                    }

                        // Goes through this form's RefreshDataView, so the hourly warning for
                        // ranges over 7 days can appear here.
                        RefreshDataView();
                    }       

					// Only marks dirty; an accepted dialog never clears an existing dirty state.
					if (zendeLiaDataGrid.IsDirty)
					{
						SetDirty(true);
					}

					// Summary label visibility follows the Show* flags, which the dialog may have
					// changed.
					SetSummariesVisible();

					((frmDataViewMain)MdiParent).CreateDisplayRangeMenu(zendeLiaDataGrid.DataViewType);
					((frmDataViewMain)MdiParent).ApplySecurityToControls();

					// True only when OK was pressed.
					dvChanged = true;
                }

                // Runs whether or not OK was pressed, and replaces any title set above with the
                // dialog grid's DataView name.
                this.Text = frm.ZendeLiaDataGrid.DataViewName;
            }

            return dvChanged;
        }

        /// <summary>
        /// Updates the grid's flag, then recalculates the limit and selection indicators from the
        /// current selection.
        /// </summary>
        public void SetDirty(bool Dirty)
        {
            zendeLiaDataGrid.SetDirty(Dirty);
            UpdateStatusStripIndicators();
        }

        #endregion

        /// <summary>
        /// Returns true only when the grid save succeeds. Protected views (when checked) and
        /// unnamed new views ask for a name first, and a cancelled dialog returns false without
        /// saving.
        /// </summary>
        public bool SaveDataView(string NewName, bool DoProtectedCheck)
        {
#region Boolean - DoProtectedCheck
	        
            // Stays empty for an unnamed view or one named "New DataView" in any letter case; a
            // failed save restores the name to this value.
            string originalName = String.Empty;

            if (!String.IsNullOrEmpty(zendeLiaDataGrid.DataViewName) && !StringEx.EqualsNoCase(zendeLiaDataGrid.DataViewName, "New DataView"))
                originalName = zendeLiaDataGrid.DataViewName;

            // With DoProtectedCheck false, a protected view skips the Save As prompt and goes on
            // to the save.
            if (DoProtectedCheck && zendeLiaDataGrid.Protected)
            {
                // Cancels save- need to save under a different name first..
                if (ZendeLiaMessageBox.Show(
                    this,
                    string.Format("DataView '{0}' is protected.  Do you wish to Save As?", originalName), 
					"Protected",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    using (frmDataViewName frm = new frmDataViewName())
                    {
                        if (FormEx.ShowDialog(frm, this) == DialogResult.OK)
                        {
                            // The new name replaces the protected one, so the save below writes a
                            // separate DataView.
                            zendeLiaDataGrid.DataViewName = frm.DataViewName;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    // "No" to Save As cancels without changing the name or saving.
                    return false;
                }
            }

#endregion
            else if (zendeLiaDataGrid.DataViewID == -1 && (String.IsNullOrEmpty(NewName) || NewName.Equals("New DataView")) && String.IsNullOrEmpty(originalName))
            {
                // New DataView, no name specified- get name from user
                using (frmDataViewName frm = new frmDataViewName())
                {
                    // A new view with no usable name in NewName or on the grid must be named here
                    // before saving.
                    if (FormEx.ShowDialog(frm, this) == DialogResult.OK)
                    {
                        zendeLiaDataGrid.DataViewName = frm.DataViewName;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            else
            {
                // An empty NewName keeps the original name; this path also covers a "New DataView"
                // name on a view with an ID.
                zendeLiaDataGrid.DataViewName = String.IsNullOrEmpty(NewName) ? originalName : NewName;
            }

            // We need to unfreeze columns before save, otherwise top row of data gets modified..

            List<int> dataViewIDs = new List<int>();

            // The frozen count comes from rows when inverted, otherwise columns, matching the
            // grid's orientation.
            int frozen = zendeLiaDataGrid.Orientation == ZendeLiaDataGrid.GridOrientation.Inverted ? zendeLiaDataGrid.Rows.Frozen : zendeLiaDataGrid.Cols.Frozen;

            if (frozen > 0)
            {
				zendeLiaDataGrid.ShowBusy(true);

                if (zendeLiaDataGrid.Orientation == ZendeLiaDataGrid.GridOrientation.Inverted)
                {
                    // Goes from the last frozen line back to the first, saving each line's
                    // UserData as an int before unfreezing it. With Fixed 1 and 2 frozen, it
                    // visits 2 then 1.
                    for (int i = zendeLiaDataGrid.Rows.Fixed + frozen - 1; i >= zendeLiaDataGrid.Rows.Fixed; i--)
                    {
                        dataViewIDs.Add((int) zendeLiaDataGrid.Rows[i].UserData);
                        zendeLiaDataGrid.UnFreezeColumn(i);
                    }
                }
                else
                {
                    for (int i = zendeLiaDataGrid.Cols.Fixed + frozen - 1; i >= zendeLiaDataGrid.Cols.Fixed; i--)
                    {
                        dataViewIDs.Add((int) zendeLiaDataGrid.Cols[i].UserData);
                        zendeLiaDataGrid.UnFreezeColumn(i);
                    }
                }
            }

            // Attempt to save DataView
            bool result = zendeLiaDataGrid.SaveDataView();

            // After a failure the name returns to its earlier value; the title and _startNew are
            // left as they were.
            if (!result)
            {
                // DataView not saved

                ZendeLiaMessageBox.Show(
                    this,
                    "Save was unsuccessful.",
					"Save Failed",
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning);

                zendeLiaDataGrid.DataViewName = originalName;
            }
            else
            {
                // Only a successful save updates the title and marks the view as no longer new.
                this.Text = zendeLiaDataGrid.DataViewName;
                _startNew = false;
            }

            // Refreeze columns now that save has been completed
            if (frozen > 0)
            {
                // The list was filled from last to first, so reversing it refreezes the first
                // frozen line first. From the example above, 1 then 2, which keeps the frozen
                // order.
                foreach (int d in dataViewIDs.Reverse<int>()) // reverse order so frozen dv ordering is maintained
                {
                    zendeLiaDataGrid.FreezeColumn(d);
                }

				// Refreezing and clearing the busy display happen whether or not the save worked.
				zendeLiaDataGrid.ShowBusy(false);
            }

            return result;
        }

        public void PrintGrid()
        {
        	// The grid does the printing; this form only relays the request.
        	zendeLiaDataGrid.PrintGrid();
        }

        /// <summary>
        /// Each label follows its grid flag; hidden labels still get new text on selection changes.
        /// </summary>
        public void SetSummariesVisible()
        {
            statusLabel_Sum.Visible = zendeLiaDataGrid.ShowSum;
            statusLabel_Avg.Visible = zendeLiaDataGrid.ShowAvg;
            statusLabel_Max.Visible = zendeLiaDataGrid.ShowMax;
            statusLabel_Min.Visible = zendeLiaDataGrid.ShowMin;
            statusLabel_Count.Visible = zendeLiaDataGrid.ShowCount;
            statusLabel_GMean.Visible = zendeLiaDataGrid.ShowGMean;
            statusLabel_StdDev.Visible = zendeLiaDataGrid.ShowStdDev;
        }

        public bool GridHasSelection()
        {
            // Forwards the grid's HasSelection.
            return zendeLiaDataGrid.HasSelection;
        }

        /// <summary>
        /// False when there is no selection, so callers need not check HasSelection first.
        /// </summary>
        public bool GridHasSingleSelection()
        {
            if (zendeLiaDataGrid.HasSelection)
            {
                return zendeLiaDataGrid.Selection.IsSingleCell;
            }

            return false;
        }

        public bool IsHourly()
        {
            // Reads the cached _dvType, which changes only in Shown and after an accepted
            // properties dialog.
            return _dvType == DataViewType.Hourly;
        }

        public void SetHourlyInterval(DVHourlyInterval Interval)
        {
            // Turns the interval into the grid's Periods value, then rebuilds the hourly rows with
            // false as the show-all argument.
            zendeLiaDataGrid.Periods = Interval.ToPeriods();
            zendeLiaDataGrid.RefreshHourlyDataRows(false);
        }

        public void ShowAllHourlyData(bool Show)
        {
            // Rebuilds the hourly rows, with Show as the show-all argument.
            zendeLiaDataGrid.RefreshHourlyDataRows(Show);
        }

        public void UpdateStatusStripIndicators()
        {
            // -1 is below any fixed count, so both coordinates fall back to the selection's
            // top-left cell.
            UpdateStatusStripIndicators(-1, -1);
        }

        public void UpdateStatusStripIndicators(int Row, int Col)
        {
            // Coordinates in the fixed area are replaced by the selection's r1 or c1. For example,
            // (-1, -1) with the selection starting at row 5, column 3 becomes (5, 3).
            if (Row < zendeLiaDataGrid.Rows.Fixed || Col < zendeLiaDataGrid.Cols.Fixed)
            {
                if (zendeLiaDataGrid.Selection.IsValid)
                {
                    if (Row < zendeLiaDataGrid.Rows.Fixed)
                    {
                        Row = zendeLiaDataGrid.Selection.r1;
                    }

                    if (Col < zendeLiaDataGrid.Cols.Fixed)
                    {
                        Col = zendeLiaDataGrid.Selection.c1;
                    }
                }
                else
                {
                    // With no valid selection, both indicators are disabled and the strip is not
                    // refreshed.
                    _statusLabelLimit.Enabled = false;
                    _statusLabelSelection.Enabled = false;
                    return;
                }
            }
            
            // Updates statuslabel_Limit text
            int colIndex = zendeLiaDataGrid.Inverted ? Row : Col;

            // Positions past the last DataView column leave both labels as they were, but the
            // strip is still refreshed.
            if (colIndex < DVColumns.Count)
            {
                DVColumn col = DVColumns[colIndex];

                // TypedData.Blank.Value marks a missing limit. With lower 0 and upper 100 the text
                // is "Limit Range: 0-100"; with only an upper limit of 100 it is "Upper Limit:
                // 100".
                if (col.UpperLimit != TypedData.Blank.Value && col.LowerLimit != TypedData.Blank.Value)
                {
                    _statusLabelLimit.Enabled = true;
                    _statusLabelLimit.Text = String.Format("Limit Range: {0}-{1}", col.LowerLimit, col.UpperLimit);
                }
                else if (col.UpperLimit != TypedData.Blank.Value && col.LowerLimit == TypedData.Blank.Value)
                {
                    _statusLabelLimit.Enabled = true;
                    _statusLabelLimit.Text = String.Format("Upper Limit: {0}", col.UpperLimit);
                }
                else if (col.UpperLimit == TypedData.Blank.Value && col.LowerLimit != TypedData.Blank.Value)
                {
                    _statusLabelLimit.Enabled = true;
                    _statusLabelLimit.Text = String.Format("Lower Limit: {0}", col.LowerLimit);
                }
                else
                {
                    _statusLabelLimit.Enabled = false;
                    _statusLabelLimit.Text = String.Format("No Limit");
                }

                // The size is taken from the grid selection, not from Row and Col. For example, c1
                // 2 to c2 4 and r1 5 to r2 14 gives "3 Cols x 10 Rows".
                _statusLabelSelection.Text = String.Format("Selection: {0} Cols x {1} Rows",
                    zendeLiaDataGrid.Selection.c2 - zendeLiaDataGrid.Selection.c1 + 1,
                    zendeLiaDataGrid.Selection.r2 - zendeLiaDataGrid.Selection.r1 + 1);
            }

            // Reached on every path except the early return for an invalid selection.
            RefreshStatusStrip();
        }

        public void UpdateUndoRedoButtons(int undoCount, int redoCount)
        {
			((frmDataViewMain)this.MdiParent).UpdateUndoRedoButtons(undoCount, redoCount);
        }

        public void RefreshStatusStrip()
        {
            // Most status updates in this form end here, through the form's InvokeEx helper rather
            // than a direct Refresh call.
            this.InvokeEx(x => statusStrip.Refresh());
        }

        #endregion

        #region Private methods
        /// <summary>
        /// A multi-cell selection fills the summary labels; a single cell clears them and updates
        /// the limit indicator instead. Invalid ranges are ignored.
        /// </summary>
        private void zendeLiaDataGrid_SelectionChanged(object sender, RangeSelectionEventArgs e)
        {
            if (e.CellRange.IsValid)
            {
                if (!e.CellRange.IsSingleCell)
                {
                    int col1, col2;
                    int row1, row2;

                    // The grid range is mapped to DataView columns and time rows, swapping axes
                    // when inverted, so the loops below work the same in both orientations.
                    col1 = zendeLiaDataGrid.Inverted ? e.CellRange.r1 : e.CellRange.c1;
                    col2 = zendeLiaDataGrid.Inverted ? e.CellRange.r2 : e.CellRange.c2;

                    row1 = zendeLiaDataGrid.Inverted ? e.CellRange.c1 : e.CellRange.r1;
                    row2 = zendeLiaDataGrid.Inverted ? e.CellRange.c2 : e.CellRange.r2;

                    // Determine max decimal setting for current block
                    int decimalPrecision = DVColumns.Where(i => i.Index >= col1 && i.Index <= col2).Max(i => i.Decimal);

                    // Perform and display summarize function across all values

                    TypedDataArray values = new TypedDataArray();

                    // Normalize Start Column (ignore header)
                    int cola = col1 <= 0 ? 1 : col1;

                    // Normalize Start Row (cannot be fixed)
                    int rowa = row1 < zendeLiaDataGrid.Rows.Fixed ? zendeLiaDataGrid.Rows.Fixed : row1;

                    for (int col = cola; col <= col2; col++)
                    {
                        for (int row = rowa; row <= row2; row++)
                        {
                            // Each time row stores a RowAttributes object in its UserData, and its
                            // date is used to look up the value.
                            DateTime colDate = zendeLiaDataGrid.Inverted
                                ? ((RowAttributes)zendeLiaDataGrid.Cols[row].UserData).RowDateTime
                                : ((RowAttributes)zendeLiaDataGrid.Rows[row].UserData).RowDateTime;

                           // Values come from the grid by DataView column and date, not from
                           // displayed cell text.
                           TypedData dataValue = zendeLiaDataGrid.GetDataValue(col, colDate);
                           values.Add(dataValue);
                        }
                    }

                    //shows the count info
                    int noBlankCount = values.Count(i => !i.IsBlank());
                    statusLabel_Count.Text = noBlankCount == 0 ? "" : String.Format("Count: {0}", noBlankCount);

                    // Each statistic that comes out blank empties its label. Midpoints round away
                    // from zero: at 0 decimals, 2.5 shows 3 and -2.5 shows -3.
                    statusLabel_Sum.Text = values.Sum().IsBlank() ? "" : String.Format("Sum: {0}", Math.Round(values.Sum().Value, decimalPrecision, MidpointRounding.AwayFromZero));
                    statusLabel_Avg.Text = values.Avg().IsBlank() ? "" : String.Format("Avg: {0}", Math.Round(values.Avg().Value, decimalPrecision, MidpointRounding.AwayFromZero));
                    statusLabel_Max.Text = values.Max().IsBlank() ? "" : String.Format("Max: {0}", Math.Round(values.Max().Value, decimalPrecision, MidpointRounding.AwayFromZero));
                    statusLabel_Min.Text = values.Min().IsBlank() ? "" : String.Format("Min: {0}", Math.Round(values.Min().Value, decimalPrecision, MidpointRounding.AwayFromZero));
                    statusLabel_GMean.Text = values.GMean().IsBlank() ? "" : String.Format("GMean: {0}", Math.Round(values.GMean().Value, decimalPrecision, MidpointRounding.AwayFromZero));
                    statusLabel_StdDev.Text = values.StDev().IsBlank() ? "" : String.Format("Std.Dev: {0}", Math.Round(values.StDev().Value, decimalPrecision, MidpointRounding.AwayFromZero));

                    RefreshStatusStrip();
                }
                else
                {
                    // A single cell has no block statistics, so every summary label is emptied.
                    statusLabel_Count.Text = "";
                	statusLabel_Sum.Text = "";
                    statusLabel_Avg.Text = "";
                    statusLabel_Max.Text = "";
                    statusLabel_Min.Text = "";
                    statusLabel_GMean.Text = "";
                    statusLabel_StdDev.Text = "";

                    // Passes the clicked cell so the limit label describes that column.
                    UpdateStatusStripIndicators(e.CellRange.r1, e.CellRange.c1);
                    RefreshStatusStrip();
                }
            }
        }

        /// <summary>
        /// After a mouse selection, parent edit controls are enabled only if every selected cell
        /// inside the DataView's columns allows editing.
        /// </summary>
        private void zendeLiaDataGrid_MouseUp(object sender, RangeSelectionEventArgs e)
        {
        	bool cellEditAllowed = true;

			if(e.CellRange.IsValid)
			{
				for(int row = e.CellRange.r1; row <= e.CellRange.r2; row++)
				{
					for(int col = e.CellRange.c1; col <= e.CellRange.c2; col++)
					{
						if(DVColumns.Count > col)
						{
                            // Columns at or past DVColumns.Count are skipped and cannot block
                            // editing.
                            cellEditAllowed = cellEditAllowed && zendeLiaDataGrid.CellEditAllowed(row, col);
						}
					}
				}

                // ApplySecurityToControls now independant of cell edities as it's a shared DataGrid for multiple forms
				    if (MdiParent != null)
				    {
				        //Each time the user makes a new selection, we need to check their security and maybe disable the controls (buttons).
					    if (cellEditAllowed) {
						   ((frmDataViewMain)MdiParent).ApplySecurityToControls(true);
					    } else {
						   ((frmDataViewMain)MdiParent).ApplySecurityToControls(false);
					    }
                    }

                // For multi-cell selections, Review Data is enabled only when the range lies
                // inside one grid column (c2 - c1 is 0); single cells leave the button as it was.
                if (!e.CellRange.IsSingleCell)
                {
        			((frmDataViewMain) MdiParent).EnableReviewDataButton(e.CellRange.c2 - e.CellRange.c1 == 0);
                }
            }

			// Indicators are recalculated from the grid's current selection, not from the event
			// range.
			UpdateStatusStripIndicators();
        	RefreshStatusStrip();
        }

        private void zendeLiaDataGrid_ShowProperties(object sender, DataGridEventArgs e)
        {
            // MethodData is expected to be an object array of column indices to preselect in the
            // properties dialog.
            List<int> indices = new List<int>();

            foreach (int i in (object[])e.MethodData)
            {
                indices.Add(i);
            }

            // Opens the Column Properties tab with those columns selected.
            ShowProperties(frmAllProperties.AllPropertiesTab.ColumnProperties, indices.ToArray());
        }

        private void zendeLiaDataGrid_SetDates(object sender, DataGridEventArgs e)
        {
            ((frmDataViewMain)MdiParent).SetStartDate((DateTime)((object[])e.MethodData)[0]);
            ((frmDataViewMain)MdiParent).SetEndDate((DateTime)((object[])e.MethodData)[1]);
        }

        private void zendeLiaDataGrid_SetDisplayRange(object sender, DataGridEventArgs e)
        {
            ((frmDataViewMain)ParentForm).SetDisplayRange((int)((object[])e.MethodData)[0], (bool)((object[])e.MethodData)[1]);
        }

        private void zendeLiaDataGrid_SetIntermittent(object sender, DataGridEventArgs e)
        {
            // An empty array is ignored; otherwise its first element is passed to the parent as a
            // bool.
            if (((object[]) e.MethodData).Length != 0)
            {
                ((frmDataViewMain) ParentForm).SetIntermittent((bool) ((object[]) e.MethodData)[0]);
            }
        }

        /// <summary>
        /// Only renames in memory and updates the title; nothing is saved until SaveDataView runs.
        /// </summary>
        private void zendeLiaDataGrid_RenameDV(object sender, DataGridEventArgs e)
        {
            using (frmDataViewName frm = new frmDataViewName())
            {
                if (FormEx.ShowDialog(frm, this) == DialogResult.OK)
                {
                    // Clearing this marks the renamed view as an existing one.
                    _startNew = false;

                    this.Text = frm.DataViewName;
                    zendeLiaDataGrid.DataViewName = frm.DataViewName;
                }
            }
        }

        private void zendeLiaDataGrid_UpdateStatusStripIndicators(object sender, DataGridEventArgs e)
        {
            // Exactly two ints are read as row and column; any other payload falls back to the
            // current selection.
            if (e.MethodData != null && ((object[]) e.MethodData).Length == 2)
            {
                UpdateStatusStripIndicators((int)((object[]) e.MethodData)[0], (int)((object[]) e.MethodData)[1]);
            }
            else
            {
                UpdateStatusStripIndicators();
            }
        }

        private void zendeLiaDataGrid_UpdateUndoRedoButtons(object sender, DataGridEventArgs e)
        {
            // Payloads without exactly two counts are ignored.
            if (e.MethodData != null && ((object[])e.MethodData).Length == 2)
            {
                UpdateUndoRedoButtons((int)((object[])e.MethodData)[0], (int)((object[])e.MethodData)[1]);
            }
        }

		private void zendeLiaDataGrid_EditColumnHeader(object sender, DataGridEventArgs e)
		{
            // The first element is the grid position passed to EditColumnHeader.
            if(e.MethodData != null && ((object[])e.MethodData).Length > 0)
            {
                EditColumnHeader((int)((object[])e.MethodData)[0]);
			}
		}

		private void zendeLiaDataGrid_FindValue(object sender, DataGridEventArgs e)
		{
            string value = null;

            // The first element, if present, is turned into the search text; with no element the
            // parent's find dialog opens with no preset text.
            if (((object[]) e.MethodData).Length != 0)
            {
                value = ((object[]) e.MethodData)[0].ToString();
            }

            if (value == null)
            {
                ((frmDataViewMain)MdiParent).CallFindDialog();
            }
            else
            {
                ((frmDataViewMain)MdiParent).CallFindDialog(value);
            }
        }

        private void zendeLiaDataGrid_CloseWindow(object sender, DataGridEventArgs e)
        {
            // Goes through frmDataView_FormClosing, so an open editor or unsaved changes can still
            // stop the close.
            Close();
        }

        private void zendeLiaDataGrid_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Other property names are ignored.
            if (e.PropertyName == "IsDirty")
            {
                // Enables the save icon exactly while the grid has unsaved changes.
                _statusLabelSave.Enabled = zendeLiaDataGrid.IsDirty;
                RefreshStatusStrip();
            }
        }

        #endregion
    }
}
