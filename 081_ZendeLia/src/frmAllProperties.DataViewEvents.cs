/*
 * Handles edits on the DataView properties form. Each handler copies a control's new value into a
 * form-level working field, then sets _isDirty only when that value differs from what
 * _zendeliaDataGrid currently holds. Combo boxes are read by SelectedIndex and cast to enums, so
 * the item order in each list must match its enum or a fixed mapping here. Renaming writes to the
 * database at once, and protecting pushes every working value to the grid through
 * SetValuesToGridInstance and saves. Column edits go through a property grid bound to cached
 * DVColumn objects in _dvColumns, and the print-property handlers follow the same compare-and-flag
 * pattern.
 */
using ZendeLia.ColorPicker;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Speech.Synthesis;
using System.Text;
using System.Windows.Forms;

namespace ZendeLia
{
    public partial class frmAllProperties : ZendeLiaForm, IMessageFilter
    {

        #region Event Handlers

        /// <summary>
        /// Opens the facility picker with AllowNone set and takes the chosen FacName only if it is
        /// empty or the user holds DataView rights of at least AddEdit on that facility. Otherwise
        /// a message is shown and the current facility stays. SetMainInfoText runs on every path,
        /// including when the picker returns no row.
        /// </summary>
        private void atb_DVProperties_Facility_OnButtonClick(object sender, EventArgs e)
        {
            dataBaseClass facilityData = new dataFacility(_facName) { AllowNone = true };
            DataRow selectedRow = facilityData.GetSelectedItem(this, null);

            if (selectedRow != null)
            {
                string facilityToSetOnDataView = selectedRow["FacName"] as string;

                // The >= test relies on the ordering of SecurityType, so any level ranked at or
                // above AddEdit passes. An empty or null name skips the security lookup entirely
                // and is accepted as no facility.
                if (string.IsNullOrEmpty(facilityToSetOnDataView) || dataUserSecurity.GetSecurityType(facilityToSetOnDataView, SecuritySection.DataViews) >= SecurityType.AddEdit)
                {
                    atb_DVProperties_Facility.Text = selectedRow["FacName"] as string;
                    // _facName is also the value handed to dataFacility the next time this button
                    // is clicked.
                    _facName = selectedRow["FacName"] as string;
                    _isDirty = true;
                }
                else
                {
                    ZendeLiaMessageBox.Show(this, String.Format("Insufficient DataView permission for facility '{0}'.", selectedRow["FacName"]), "No Permission", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }

            SetMainInfoText();
        }

        private void txt_DVProperties_Name_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled swallows any key found in _prohibitedChars, so it never reaches the
            // textbox. Pasted text does not raise KeyPress and is not filtered here.
            e.Handled = _prohibitedChars.Contains(e.KeyChar);
        }

        private void txt_DVProperties_Name_Validated(object sender, EventArgs e)
        {
            // Trimming before ValidateForm means validation sees the stored value; for example, "
            // Pump 3 " becomes "Pump 3".
            txt_DVProperties_Name.Text = txt_DVProperties_Name.Text.Trim();
            ValidateForm();
        }

        /// <summary>
        /// Renames the view in two database steps on one Sql connection: first the HotSpots links,
        /// then the DataView row. If the first update fails, the textbox goes back to _dvName and
        /// the method stops. If the second fails, the HotSpots update is replayed with the old and
        /// new names swapped to undo it. The textbox, _dvName and the grid's DataViewName change
        /// only after both updates succeed. The old name is read from the textbox, so the textbox
        /// must still hold the stored name when the dialog opens. If the connection is not open,
        /// the method ends without changing anything.
        /// </summary>
        private void btnRenameDV_Click(object sender, EventArgs e)
        {
            using (var tmpRenameForm = new frmRenameDV(txt_DVProperties_Name.Text))
            {
                // Any result other than OK, such as Cancel, ends the rename before the database is
                // touched.
                if (FormEx.ShowDialog(tmpRenameForm, this, null) != DialogResult.OK)
                {
                    return;
                }

                using (var hotSpotSql = new Sql())
                {
                    if (hotSpotSql != null && hotSpotSql.ConnectionOpen)
                    {
                        // Only rows with HotSpotType 0 whose link text equals the current name are
                        // rewritten. Parameters carry both names, so quotes or other characters in
                        // a name need no escaping.
                        string updHSQuery = "UPDATE HotSpots SET HotSpotLinkText = @newLink WHERE HotSpotType = @hsType AND HotSpotLinkText = @oldLink";
                        SqlParams updHSParams = new SqlParams(
                            new ZendeLiaSqlParam("@newLink", tmpRenameForm.NewName, SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@hsType", 0, SqlDbType.Int, false),
                            new ZendeLiaSqlParam("@oldLink", txt_DVProperties_Name.Text, SqlDbType.VarChar, false)
                            );

                        if (!hotSpotSql.Execute(updHSQuery, updHSParams))
                        {
                            ZendeLiaMessageBox.Show(this, "An error occurred while updating HotSpots to new DataView name.\nThe previous name has been restored and nothing was saved.",
                                "Error updating HotSpots", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            txt_DVProperties_Name.Text = _dvName;
                            return;
                        }

                        string upDVQuery = "UPDATE DataView SET DVName = @dvName WHERE DataViewID = @dvID";
                        SqlParams updDVParams = new SqlParams(
                            new ZendeLiaSqlParam("@dvName", tmpRenameForm.NewName, SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@dvID", _dataViewID, SqlDbType.Int, false)
                            );

                        // A failure here would leave hotspots pointing at a name no view carries.
                        // The compensating update below therefore moves the links back from the
                        // new name to the old one.
                        if (!hotSpotSql.Execute(upDVQuery, updDVParams))
                        {
                            // Put the links back under the old name so they match the view row again.
                            hotSpotSql.Execute(updHSQuery, new SqlParams(
                                new ZendeLiaSqlParam("@newLink", txt_DVProperties_Name.Text, SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@hsType", 0, SqlDbType.Int, false),
                                new ZendeLiaSqlParam("@oldLink", tmpRenameForm.NewName, SqlDbType.VarChar, false)
                                ));
                            ZendeLiaMessageBox.Show(this, "An error occurred while saving the new DataView name.\nThe previous name has been restored and nothing was saved.",
                                "Error saving new name", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            txt_DVProperties_Name.Text = _dvName;
                            return;
                        }

                        // The chained assignment sets the grid's DataViewName, then _dvName, then
                        // the textbox to the same trimmed name, so all three agree afterwards.
                        txt_DVProperties_Name.Text = _dvName = _zendeliaDataGrid.DataViewName = tmpRenameForm.NewName.Trim();
                        SetMainInfoText();
                    }
                }
            }
        }

        /// <summary>
        /// Applies a DataView type chosen in the combo by casting its index straight to
        /// DataViewType. The interval controls are enabled only for index 0. The range and
        /// date-format lists are rebuilt for the new type with SetDefault, the column grid's data
        /// class is told the new type, and the start-day picker is disabled. The range handler
        /// below enables the start-day picker again only for one-week ranges.
        /// </summary>
        private void cmb_DVProperties_DVType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            int selItemIndex = cmb_DVProperties_DVType.SelectedIndex;

            // A SelectedIndex of -1 (nothing chosen) or any index at or past the number of enum
            // names is ignored, so nothing changes.
            if (selItemIndex >= 0 && selItemIndex < Enum.GetNames(typeof(DataViewType)).Length)
            {
                // reset the "previous" DVStartupOffset value to force reloading range list
                _origOffset = (DVStartupOffset)256;
                // set the new dataview type, and reset the display range list
                _dvType = (DataViewType)cmb_DVProperties_DVType.SelectedIndex;

                lbl_DVProperties_HourlyInterval.Enabled = cmb_DVProperties_DVType.SelectedIndex == 0;
                cmb_DVProperties_HourlyInterval.Enabled = cmb_DVProperties_DVType.SelectedIndex == 0;

                LoadDisplayRangeChoices(SetDefault: true);
                LoadDateFormatChoices(SetDefault: true);

                (gridColumnSetup.DataClass as dataDataViewColumn).DataViewType = _dvType;

                cmb_DVProperties_StartDayOfWeek.Enabled = false;

                // The comparison is against the grid's stored type, so switching away and back
                // does not set the flag. A flag that is already set stays set.
                if (!_dvType.Equals(_zendeliaDataGrid.DataViewType))
                {
                    _isDirty = true;
                }
            }
        }

        /// <summary>
        /// This handler listens to SelectedIndexChanged rather than SelectionChangeCommitted, so it
        /// also fires when code sets the index. The comparison with GetHourlyInterval keeps such
        /// sets from marking the form dirty when they match the grid.
        /// </summary>
        private void cmb_DVProperties_HourlyInterval_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmb_DVProperties_HourlyInterval.SelectedIndex >= 0 && 
                cmb_DVProperties_HourlyInterval.SelectedIndex < Enum.GetNames(typeof(DVHourlyInterval)).Length)
            {
                _hourlyInterval = (DVHourlyInterval)cmb_DVProperties_HourlyInterval.SelectedIndex;

                if (!_hourlyInterval.Equals(_zendeliaDataGrid.GetHourlyInterval()))
                {
                    _isDirty = true;
                }
            }
        }

        /// <summary>
        /// Stores the range as a plain int index and casts it to the range enum of the current
        /// type, so each type's range list must be ordered like that enum. A Custom range resets
        /// the startup offset to its first entry and locks it. Other hourly and daily ranges unlock
        /// the offset and enable the start-day picker only for OneWeek. Setting SelectedIndex from
        /// code does not raise SelectionChangeCommitted, so _dvStartOffset is not updated by that
        /// reset. Types not listed in the switch only store the index.
        /// </summary>
        private void cmb_DVProperties_DisplayRange_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cmb_DVProperties_DisplayRange.SelectedIndex >= 0)
            {
                _dvRangeIndex = cmb_DVProperties_DisplayRange.SelectedIndex;

                switch (_dvType)
                {
                    case DataViewType.Hourly:
                        DVHourlyRange hrRange = (DVHourlyRange)_dvRangeIndex;
                        if (hrRange == DVHourlyRange.Custom)
                        {
                            cmb_DVProperties_StartupOffset.SelectedIndex = 0;
                            cmb_DVProperties_StartupOffset.Enabled = false;
                        }
                        else
                        {
                            cmb_DVProperties_StartupOffset.Enabled = true;
                            // The start day only matters for a one-week window: choosing OneWeek
                            // enables it, and any other non-custom hourly range disables it.
                            cmb_DVProperties_StartDayOfWeek.Enabled = hrRange == DVHourlyRange.OneWeek;
                        }
                        break;
                    case DataViewType.Daily:
                        DVDailyRange dRange = (DVDailyRange)_dvRangeIndex;

                        if (dRange == DVDailyRange.Custom)
                        {
                            cmb_DVProperties_StartupOffset.SelectedIndex = 0;
                            cmb_DVProperties_StartupOffset.Enabled = false;
                        }
                        else
                        {
                            cmb_DVProperties_StartupOffset.Enabled = true;
                            cmb_DVProperties_StartDayOfWeek.Enabled = dRange == DVDailyRange.OneWeek;
                        }                        
                        break;
                    case DataViewType.Summary:
                        // The Summary type has no range enum here, so the raw index is tested
                        // directly.
                        if (_dvRangeIndex == 4) // monthly, current
                        {
                            cmb_DVProperties_StartupOffset.SelectedIndex = 0;
                            cmb_DVProperties_StartupOffset.Enabled = false;
                        }
                        else
                        {
                            cmb_DVProperties_StartupOffset.Enabled = true;
                        }
                        break;
                }

                // The raw index is compared with DVDisplayRangeIndex, so the same check serves
                // every type.
                if (!_dvRangeIndex.Equals(_zendeliaDataGrid.DVDisplayRangeIndex))
                {
                    _isDirty = true;
                }
            }
        }

        /// <summary>
        /// The offset index maps directly onto DVStartupOffset values, so the offset list must
        /// follow the enum order. Indexes outside the enum's name count are ignored.
        /// </summary>
        private void cmb_DVProperties_StartupOffset_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cmb_DVProperties_StartupOffset.SelectedIndex >= 0 &&
                cmb_DVProperties_StartupOffset.SelectedIndex < Enum.GetNames(typeof(DVStartupOffset)).Length)
            {
                // set the new dataview type, and reset the display range list
                _dvStartOffset = (DVStartupOffset)cmb_DVProperties_StartupOffset.SelectedIndex;

                // The comparison is against the grid's DVStartOffset, not the previous working
                // value, so returning to the stored offset does not mark the form dirty.
                if (!_dvStartOffset.Equals(_zendeliaDataGrid.DVStartOffset))
                {
                    _isDirty = true;
                }
            }
        }

        /// <summary>
        /// DayOfWeek runs from Sunday = 0 to Saturday = 6, so the combo must list the days starting
        /// with Sunday. For example, index 1 becomes Monday.
        /// </summary>
        private void cmb_DVProperties_StartDayOfWeek_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cmb_DVProperties_StartDayOfWeek.SelectedIndex >= 0 &&
                cmb_DVProperties_StartDayOfWeek.SelectedIndex < Enum.GetValues(typeof(DayOfWeek)).Length)
            {
                // set the new dataview type, and reset the display range list
                _firstDayOfWeek = (DayOfWeek)cmb_DVProperties_StartDayOfWeek.SelectedIndex;

                if (!_firstDayOfWeek.Equals(_zendeliaDataGrid.FirstDayOfWeek))
                {
                    _isDirty = true;
                }
            }
        }

        /// <summary>
        /// Like the other checkbox handlers below, this runs on Click, after the CheckBox has
        /// already toggled. Checked therefore holds the new state when it is copied and compared.
        /// </summary>
        private void chkbx_DVProperties_Intermittent_Click(object sender, EventArgs e)
        {
            _intermittent = chkbx_DVProperties_Intermittent.Checked;
            if (chkbx_DVProperties_Intermittent.Checked != _zendeliaDataGrid.Intermittent)
            {
                _isDirty = true;
            }
        }

        private void chkbx_DVProperties_Inverted_Click(object sender, EventArgs e)
        {
            _inverted = chkbx_DVProperties_Inverted.Checked;
            if (chkbx_DVProperties_Inverted.Checked != _zendeliaDataGrid.Inverted)
            {
                _isDirty = true;
            }
        }

        /// <summary>
        /// Protecting or unprotecting saves the whole view at once, so the user must confirm, and
        /// answering No flips the checkbox back. A new view (DataViewID -1) named empty or "New
        /// DataView" in any letter case must first get a real name from frmDataViewName. Cancelling
        /// that dialog also flips the checkbox back. On confirmation, every pending working value,
        /// not only _protected, goes to the grid and is saved, and _isDirty is cleared.
        /// </summary>
        private void chkbx_DVProperties_Protected_Click(object sender, EventArgs e)
        {
            if (ZendeLiaMessageBox.Show(this, $"DataView must be saved when '{(chkbx_DVProperties_Protected.Checked ? "Protecting" : "Unprotecting")}'.  Do you wish to continue?",
                 "DataView Needs to Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // don't allow user to protect a new dataview w/o entering a name.
                if (_zendeliaDataGrid.DataViewID == -1 &&
                    (string.IsNullOrEmpty(_zendeliaDataGrid.DataViewName) || _zendeliaDataGrid.DataViewName.Equals("New DataView", StringComparison.OrdinalIgnoreCase)))
                {
                    // if dataview name is not currently valid prompt for a new name.
                    using (frmDataViewName tmpFrm = new frmDataViewName())
                    {
                        if (FormEx.ShowDialog(tmpFrm, this, null) == DialogResult.OK)
                        {
                            _dvName = tmpFrm.DataViewName.Trim();
                            txt_DVProperties_Name.Text = _dvName;
                        }
                        else
                        {
                            // Checked was already toggled by the click, so inverting it restores
                            // the state shown before the click.
                            chkbx_DVProperties_Protected.Checked = !chkbx_DVProperties_Protected.Checked;
                            return;
                        }
                    }
                }

                _protected = chkbx_DVProperties_Protected.Checked;
                // SetValuesToGridInstance must run before SaveDataView so the save includes the
                // new _protected value along with every other pending edit.
                SetValuesToGridInstance();

                _zendeliaDataGrid.SaveDataView();
                // Clearing the flag after the save stops the values that were just saved from
                // counting as unsaved changes.
                _isDirty = false;
            }
            else
            {
                chkbx_DVProperties_Protected.Checked = !chkbx_DVProperties_Protected.Checked;
            }
        }

        private void chkbx_DataDisplay_RowStriping_Click(object sender, EventArgs e)
        {
            _rowStriping = chkbx_DataDisplay_RowStriping.Checked;
            if (chkbx_DataDisplay_RowStriping.Checked != _zendeliaDataGrid.RowStriping)
            {
                _isDirty = true;
            }
        }

        private void chkbx_ColumnHeader_FullColumnColor_Click(object sender, EventArgs e)
        {
            _fullColumnColor = chkbx_ColumnHeader_FullColumnColor.Checked;
            if (chkbx_ColumnHeader_FullColumnColor.Checked != _zendeliaDataGrid.FullColorColor)
            {
                _isDirty = true;
            }
        }

        private void chkbx_ColumnHeader_HideColumnIcons_Click(object sender, EventArgs e)
        {
            _hideColumnIcons = chkbx_ColumnHeader_HideColumnIcons.Checked;
            if (chkbx_ColumnHeader_HideColumnIcons.Checked != _zendeliaDataGrid.HideColumnIcons)
            {
                _isDirty = true;
            }
        }

        private void chkbx_DataDisplay_HideLimitCellIcon_Click(object sender, EventArgs e)
        {
            _hideLimitCellIcon = chkbx_DataDisplay_HideLimitCellIcon.Checked;
            if (chkbx_DataDisplay_HideLimitCellIcon.Checked != _zendeliaDataGrid.HideLimitCellIcon)
            {
                _isDirty = true;
            }
        }

        private void chkbx_DataDisplay_HideQuickNoteCellIcon_Click(object sender, EventArgs e)
        {
            _hideQuickNoteCellIcon = chkbx_DataDisplay_HideQuickNoteCellIcon.Checked;
            if (chkbx_DataDisplay_HideQuickNoteCellIcon.Checked != _zendeliaDataGrid.HideQuickNoteCellIcon)
            {
                _isDirty = true;
            }
        }

        private void chkbx_ColZero_DVName_Click(object sender, EventArgs e)
        {
            _showDVName = chkbx_ColZero_DVName.Checked;
            if (chkbx_ColZero_DVName.Checked != _zendeliaDataGrid.ShowDVName)
            {
                _isDirty = true;
            }
        }

        private void chkbx_ColZero_DVType_Click(object sender, EventArgs e)
        {
            _showDVType = chkbx_ColZero_DVType.Checked;
            if (chkbx_ColZero_DVType.Checked != _zendeliaDataGrid.ShowDVType)
            {
                _isDirty = true;
            }
        }

        private void chkbx_ColZero_DateRange_Click(object sender, EventArgs e)
        {
            _showDateRange = chkbx_ColZero_DateRange.Checked;
            if (chkbx_ColZero_DateRange.Checked != _zendeliaDataGrid.ShowDateRange)
            {
                _isDirty = true;
            }
        }

        private void chkbx_ColZero_CellLabel_Click(object sender, EventArgs e)
        {
            _showInfoCellLabel = chkbx_ColZero_CellLabel.Checked;
            // The label text box can be used only while the label is shown. Disabling the box does
            // not clear its text, so re-checking brings the earlier label back.
            txt_ColZero_CellLabel.Enabled = chkbx_ColZero_CellLabel.Checked;

            if (chkbx_ColZero_CellLabel.Checked != _zendeliaDataGrid.ShowInfoCellLabel)
            {
                _isDirty = true;
            }
        }

        private void txt_ColZero_CellLabel_Validated(object sender, EventArgs e)
        {
            // Validated fires only when focus leaves the box and validation passes, so typing
            // alone does not update _infoCellLabel. string.Equals here is ordinal and
            // case-sensitive, so changing only the letter case marks the form dirty.
            _infoCellLabel = txt_ColZero_CellLabel.Text;
            if (!_infoCellLabel.Equals(_zendeliaDataGrid.InfoCellLabel))
            {
                _isDirty = true;
            }
        }

        /// <summary>
        /// Each status-bar summary toggle mirrors one Show flag on the grid. The toggles are
        /// independent, so any combination, including none, can be chosen.
        /// </summary>
        private void chkbx_StatusBarSummaries_Sum_Click(object sender, EventArgs e)
        {
            _includeSum = chkbx_StatusBarSummaries_Sum.Checked;
            if (chkbx_StatusBarSummaries_Sum.Checked != _zendeliaDataGrid.ShowSum)
            {
                _isDirty = true;
            }
        }

        private void chkbx_StatusBarSummaries_Avg_Click(object sender, EventArgs e)
        {
            _includeAvg = chkbx_StatusBarSummaries_Avg.Checked;
            if (chkbx_StatusBarSummaries_Avg.Checked != _zendeliaDataGrid.ShowAvg)
            {
                _isDirty = true;
            }
        }

        private void chkbx_StatusBarSummaries_Max_Click(object sender, EventArgs e)
        {
            _includeMax = chkbx_StatusBarSummaries_Max.Checked;
            if (chkbx_StatusBarSummaries_Max.Checked != _zendeliaDataGrid.ShowMax)
            {
                _isDirty = true;
            }
        }

        private void chkbx_StatusBarSummaries_Min_Click(object sender, EventArgs e)
        {
            _includeMin = chkbx_StatusBarSummaries_Min.Checked;
            if (chkbx_StatusBarSummaries_Min.Checked != _zendeliaDataGrid.ShowMin)
            {
                _isDirty = true;
            }
        }

        private void chkbx_StatusBarSummaries_Count_Click(object sender, EventArgs e)
        {
            _includeCount = chkbx_StatusBarSummaries_Count.Checked;
            if (chkbx_StatusBarSummaries_Count.Checked != _zendeliaDataGrid.ShowCount)
            {
                _isDirty = true;
            }
        }

        private void chkbx_StatusBarSummaries_GMean_Click(object sender, EventArgs e)
        {
            _includeGMean = chkbx_StatusBarSummaries_GMean.Checked;
            if (chkbx_StatusBarSummaries_GMean.Checked != _zendeliaDataGrid.ShowGMean)
            {
                _isDirty = true;
            }
        }

        private void chkbx_StatusBarSummaries_StdDev_Click(object sender, EventArgs e)
        {
            _includeStdDev = chkbx_StatusBarSummaries_StdDev.Checked;
            if (chkbx_StatusBarSummaries_StdDev.Checked != _zendeliaDataGrid.ShowStdDev)
            {
                _isDirty = true;
            }
        }

        /// <summary>
        /// RequestFont updates the font and color fields through ref and returns whether the user
        /// accepted. Only then is the box restyled. The size is rounded to whole points; for
        /// example, 9.75 shows as "10pt". Only the font, not the text color, is compared with the
        /// grid to decide _isDirty.
        /// </summary>
        private void atb_ColZero_InfoCellFont_OnButtonClick(object sender, EventArgs e)
        {
            if (RequestFont(ref _infoCellFont, ref _infoCellTextColor))
            {
                atb_ColZero_InfoCellFont.InnerBox.ForeColor = _infoCellTextColor;
                atb_ColZero_InfoCellFont.Text = String.Format("{0}, {1}pt", this._infoCellFont.Name, Math.Round(_infoCellFont.Size, 0));
                if (!_infoCellFont.Equals(_zendeliaDataGrid.InfoCellFont))
                {
                    _isDirty = true;
                }
            }
        }

        private void atb_GroupHeader_Font_OnButtonClick(object sender, EventArgs e)
        {
            if (RequestFont(ref _groupHeaderFont, ref _groupHeaderTextColor))
            {
                atb_GroupHeader_Font.InnerBox.ForeColor = _groupHeaderTextColor;
                atb_GroupHeader_Font.Text = String.Format("{0}, {1}pt", this._groupHeaderFont.Name, Math.Round(_groupHeaderFont.Size, 0));
                if (!_groupHeaderFont.Equals(_zendeliaDataGrid.GroupHeaderFont))
                {
                    _isDirty = true;
                }
            }
        }

        private void atb_ColumnHeader_Font_OnButtonClick(object sender, EventArgs e)
        {
            if (RequestFont(ref _captionFont, ref _captionTextColor))
            {
                atb_ColumnHeader_Font.InnerBox.ForeColor = _captionTextColor;
                atb_ColumnHeader_Font.Text = String.Format("{0}, {1}pt", this._captionFont.Name, Math.Round(_captionFont.Size, 0));
                if (!_captionFont.Equals(_zendeliaDataGrid.CaptionFont))
                {
                    _isDirty = true;
                }
            }
        }

        private void atb_RowProps_Font_OnButtonClick(object sender, EventArgs e)
        {
            if (RequestFont(ref _dateFont, ref _dateTextColor))
            {
                atb_RowProps_Font.InnerBox.ForeColor = _dateTextColor;
                // Unlike the header font boxes, this label shows the rounded size without a "pt"
                // suffix.
                atb_RowProps_Font.Text = String.Format("{0}, {1}", _dateFont.Name, Math.Round(_dateFont.Size, 0));
                if (!_dateFont.Equals(_zendeliaDataGrid.DateFont))
                {
                    _isDirty = true;
                }
            }
        }

        /// <summary>
        /// Maps the selected position to a .NET date format string for the current view type, so
        /// each type's list must be in this order. 'g' is short date with short time, 'f' long date
        /// with short time, 'd' short date, 'D' long date, 'M' month and day, and 'Y' year and
        /// month. The other entries are custom patterns in which 'dddd' adds the full weekday name
        /// and 'HH:mm' gives a 24-hour time. A position past the last case yields null.
        /// </summary>
        private void cmb_RowProps_DateFormat_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cmb_RowProps_DateFormat.SelectedIndex >= 0)
            {
                string selectedFormat = null;

                switch (_dvType)
                {
                    case DataViewType.Hourly:
                        switch (cmb_RowProps_DateFormat.SelectedIndex)
                        {
                            case 0:
                                selectedFormat = "g";
                                break;
                            case 1:
                                selectedFormat = "f";
                                break;
                            case 2:
                                selectedFormat = "HH:mm";
                                break;
                            default:
                                selectedFormat = null;
                                break;
                        }
                        break;
                    case DataViewType.Daily:
                        switch (cmb_RowProps_DateFormat.SelectedIndex)
                        {
                            case 0:
                                selectedFormat = "d";
                                break;
                            case 1:
                                selectedFormat = "M/d/yyyy - dddd";
                                break;
                            case 2:
                                selectedFormat = "D";
                                break;
                            case 3:
                                selectedFormat = "M";
                                break;
                            case 4:
                                selectedFormat = "MMMM d - dddd";
                                break;
                            default:
                                selectedFormat = null;
                                break;
                        }
                        break;
                    case DataViewType.Summary:
                        switch (cmb_RowProps_DateFormat.SelectedIndex)
                        {
                            case 0:
                                selectedFormat = "Y";
                                break;
                            case 1:
                                selectedFormat = "M/yyyy";
                                break;
                            default:
                                selectedFormat = null;
                                break;
                        }
                        break;
                }

                // A null result leaves _dateFormat unchanged. Picking the format that is already
                // current skips the dirty check entirely.
                if (selectedFormat != null && !selectedFormat.Equals(this._dateFormat))
                {
                    this._dateFormat = selectedFormat;
                    if (!this._dateFormat.Equals(_zendeliaDataGrid.DateFormat))
                    {
                        _isDirty = true;
                    }
                }
            }
        }

        /// <summary>
        /// Turns a display label into the same format strings used by the date-format handler. For
        /// example, "Short Date w/DOW" becomes "M/d/yyyy - dddd", the same string as the daily
        /// list's index 1. An unknown non-empty label is returned as is, and null or empty becomes
        /// null.
        /// </summary>
        private string TranslateTextToFormatString(string StringToTranslate)
        {
            switch (StringToTranslate)
            {
                case "Short Date & Time":
                    return "g";
                case "Short Date":
                    return "d";
                case "Short Date w/DOW":
                    return "M/d/yyyy - dddd";
                case "Long Date":
                    return "D";
                case "Long Date & Time":
                    return "f";
                case "Month & Day":
                    return "M";
                case "Month & Day w/DOW":
                    return "MMMM d - dddd";
                case "Month, Year":
                    return "Y";
                case "Short Month/Year":
                    return "M/yyyy";
                case "Time Only":
                    return "HH:mm";
                default:
                    return (!string.IsNullOrEmpty(StringToTranslate) ? StringToTranslate : null);
            }
        }

        /// <summary>
        /// Works like the other font boxes. The data font is compared with the grid's DataFont, and
        /// the size is shown rounded without a "pt" suffix.
        /// </summary>
        private void atb_DataDisplay_Font_OnButtonClick(object sender, EventArgs e)
        {
            if (RequestFont(ref _dataDisplayFont, ref _dataDisplayColor))
            {
                atb_DataDisplay_Font.InnerBox.ForeColor = _dateTextColor = _dataDisplayColor;
                atb_DataDisplay_Font.Text = String.Format("{0}, {1}", _dataDisplayFont.Name, Math.Round(_dataDisplayFont.Size, 0));
                if (!_dataDisplayFont.Equals(_zendeliaDataGrid.DataFont))
                {
                    _isDirty = true;
                }
            }
        }

        /// <summary>
        /// The picker opens on the swatch's current color. On OK, both the outer control and its
        /// inner box are painted so the swatch shows the new color. Color.Equals compares the name
        /// state as well as ARGB, so a named color and an equal ARGB value built another way count
        /// as different and set the flag.
        /// </summary>
        private void atb_DataDisplay_OverLimitColor_OnButtonClick(object sender, EventArgs e)
        {
            using (var colorPicker = new frmColorPicker(atb_DataDisplay_OverLimitColor.BackColor))
            {
                if (FormEx.ShowDialog(colorPicker, this, null) == DialogResult.OK)
                {
                    atb_DataDisplay_OverLimitColor.BackColor = colorPicker.PrimaryColor;
                    atb_DataDisplay_OverLimitColor.InnerBox.BackColor = colorPicker.PrimaryColor;
                    this._overLimitColor = colorPicker.PrimaryColor;
                    if (!_overLimitColor.Equals(_zendeliaDataGrid.OverLimitForeColor))
                    {
                        _isDirty = true;
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as the over-limit color, compared against the grid's QuickNoteForeColor.
        /// </summary>
        private void atb_DataDisplay_QuickNoteColor_OnButtonClick(object sender, EventArgs e)
        {
            using (var colorPicker = new frmColorPicker(atb_DataDisplay_QuickNoteColor.BackColor))
            {
                if (FormEx.ShowDialog(colorPicker, this, null) == DialogResult.OK)
                {
                    atb_DataDisplay_QuickNoteColor.BackColor = colorPicker.PrimaryColor;
                    atb_DataDisplay_QuickNoteColor.InnerBox.BackColor = colorPicker.PrimaryColor;
                    this._quickNoteColor = colorPicker.PrimaryColor;
                    if (!_quickNoteColor.Equals(_zendeliaDataGrid.QuickNoteForeColor))
                    {
                        _isDirty = true;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the property-grid selection from cached DVColumn objects in _dvColumns, looked up
        /// by each selected row's ColumnName. Rows with a DBNull name, or with no matching column,
        /// are skipped. Passing an array to SelectedObjects lets the property grid edit several
        /// columns at once, showing only the properties they share. SetColumnPropertiesInfoText
        /// runs whether or not rows are selected.
        /// </summary>
        private void gridColumnSetup_SelectionChanged(object sender, SelectionEventArgs e)
        {
            if (e.SelectedRows.Count > 0)
            {
                // setting the tags forces data to display, so we have to set this or the 'Revert' will not work properly.
                gridColumnSetup.Tag = _dataViewID;

                // normally we think of as more efficent to only get the data as you need it, but for this we simply store all _DataViewColumns
                // in a dictionary and pull the info from that rather then multiple hits to the DB.

                DataViewColumns dvColsToLoad = new DataViewColumns();

                foreach (DataRowView tmpColRow in e.SelectedRows)
                {
                    if (tmpColRow["ColumnName"] is DBNull)
                    {
                        continue;
                    }

                    // The property grid edits these cached objects themselves, so changes land in
                    // _dvColumns rather than in the grid rows.
                    DVColumn tmpCol = _dvColumns.GetColumnFromName(tmpColRow["ColumnName"] as string);

                    if (tmpCol != null)
                    {
                        dvColsToLoad.AddColumn(tmpCol);
                    }
                }
                propertyGrid_ColumnProperties.SelectedObjects = dvColsToLoad.ToArray();
            }
            else
            {
                gridColumnSetup.Tag = null;
                propertyGrid_ColumnProperties.SelectedObject = null;
            }

            SetColumnPropertiesInfoText();
        }

        /// <summary>
        /// Re-selects rows after the column grid finishes a busy cycle, matching on the Order
        /// values held in _selectedIndices. The handler then detaches itself, so it runs once per
        /// subscription. For example, indices {2,5,7} produce the filter "Order IN (2,5,7)" for
        /// DataTable.Select. The Clone copies only the schema, and the matched rows are merged into
        /// it before SelectMultiple. _selectedIndices is emptied so a later busy cycle does not
        /// reapply the old selection.
        /// </summary>
        private void gridColumnSetup_ZendeLia_AfterBusy(object sender, EventArgs e)
        {
            #region Select Rows

            if (_selectedIndices.Length > 0)
            {
                StringBuilder tmpOrderIndicies = new StringBuilder();
                foreach (int tmpOrder in _selectedIndices)
                {
                    // Testing the builder's text puts a comma before every value after the first,
                    // so no trailing comma appears.
                    if (!string.IsNullOrEmpty(tmpOrderIndicies.ToString()))
                    {
                        tmpOrderIndicies.Append(",");
                    }
                    tmpOrderIndicies.Append(tmpOrder.ToString());
                }

                DataTable tmpSelectTable = ((DataTable)gridColumnSetup.ZendeLia_SelectedBindingSource.DataSource).Clone();
                DataRow[] tmpSelectRows = ((DataTable)gridColumnSetup.ZendeLia_SelectedBindingSource.DataSource).Select(string.Format("Order IN ({0})", tmpOrderIndicies.ToString()));
                tmpSelectTable.Merge(DataTableEx.DataRowsToDataTable(tmpSelectRows));
                tmpSelectTable.Columns.Remove("YearlySumType");
                gridColumnSetup.SelectMultiple(tmpSelectTable);
                _selectedIndices = new List<int>().ToArray();
            }

            #endregion

            // Because the handler removes itself here, anything that needs the re-selection must
            // attach it again before the next load.
            gridColumnSetup.ZendeLia_AfterBusy -= gridColumnSetup_ZendeLia_AfterBusy;
        }

       

        /// <summary>
        /// Group Header: a non-null new name is added to _groupHeaders only if absent, so the list
        /// holds no duplicates. Decimals is clamped to the range 0 to 10 after the edit; for
        /// example, -2 becomes 0 and 15 becomes 10. With several columns selected, the whole
        /// selection array is passed to SetValue. The empty catch swallows an exception from the
        /// int cast or from SetValue. _isDirty is set for every property change, whatever the
        /// label.
        /// </summary>
        private void propertyGrid_ColumnProperties_PropertyValueChanged(object sender, System.Windows.Forms.PropertyValueChangedEventArgs e)
        {
            switch (e.ChangedItem.Label)
            {
                case "Group Header":
                    if (e.ChangedItem.Value != null && !this._groupHeaders.Contains(e.ChangedItem.Value as string))
                    {
                        this._groupHeaders.Add(e.ChangedItem.Value as string);
                    }
                    break;
                case "Decimals":
                    try
                    {
                        if ((int)e.ChangedItem.Value < 0)
                        {
                            if(propertyGrid_ColumnProperties.SelectedObjects.Length > 1)
                            {
                                object[] _objs = propertyGrid_ColumnProperties.SelectedObjects.ToArray();

                                // With several columns selected, the selection array is passed as
                                // the component so every selected column receives the clamped
                                // value.
                                e.ChangedItem.PropertyDescriptor.SetValue(_objs, 0);
                            }
                            else
                            {
                                e.ChangedItem.PropertyDescriptor.SetValue(propertyGrid_ColumnProperties.SelectedObject, 0);
                            }
                        }

                        if ((int)e.ChangedItem.Value > 10)
                        {
                            if (propertyGrid_ColumnProperties.SelectedObjects.Length > 1)
                            {
                                object[] _objs = propertyGrid_ColumnProperties.SelectedObjects.ToArray();

                                e.ChangedItem.PropertyDescriptor.SetValue(_objs, 10);
                            }
                            else
                            {
                                e.ChangedItem.PropertyDescriptor.SetValue(propertyGrid_ColumnProperties.SelectedObject, 10);
                            }
                        }
                    }
                    catch (Exception) { }
                    break;
            }

            _isDirty = true;
        }

        /// <summary>
        /// Resets the selected columns to their defaults. Each matching DVColumn is rebuilt through
        /// the copy constructor with true and swapped into _dvColumns by removing at the old Index
        /// and inserting at the copy's Index. The row IDs are captured before the loop so the same
        /// rows can be selected again after RefreshRow and SelectInitialRow. Rows with a DBNull
        /// name or no cached column are left alone.
        /// </summary>
        private void btnColumnDefault_Click(object sender, EventArgs e)
        {
            int[] _rowIDs = (int[])gridColumnSetup.ZendeLia_SelectedRowIDs.ToArray(typeof(int));

            foreach (DataRowView tmpColRow in gridColumnSetup.ZendeLia_SelectedRows)
            {
                if (tmpColRow["ColumnName"] is DBNull)
                {
                    continue;
                }

                DVColumn tmpCol = _dvColumns.GetColumnFromName(tmpColRow["ColumnName"] as string);

                if (tmpCol != null)
                {
                    DVColumn tmpReloadCol = new DVColumn(tmpCol, true);
                    _dvColumns.RemoveColumnAtIndex(tmpCol.Index);
                    _dvColumns.InsertColumn(tmpReloadCol, tmpReloadCol.Index);
                    _isDirty = true;
                }
            }

            if (_rowIDs.Length > 0)
            {
                gridColumnSetup.RefreshRow();
                gridColumnSetup.SelectInitialRow();
                gridColumnSetup.SelectMultiple(_rowIDs);
            }
        }

        /// <summary>
        /// The tree nodes act as a menu for the print tab pages. The match is on the node Name, so
        /// a node with any other name changes no tab.
        /// </summary>
        private void treeView_PrintProperties_AfterSelect(object sender, TreeViewEventArgs e)
        {
            switch (e.Node.Name)
            {
                case "Node_DataView":
                    tabControl_PrintProperties.SelectTab(tabPage_PrintProperties_DataView);
                    break;
                case "Node_Page":
                    tabControl_PrintProperties.SelectTab(tabPage_PrintProperties_Page);
                    break;
                case "Node_Margin":
                    tabControl_PrintProperties.SelectTab(tabPage_PrintProperties_Margin);
                    break;
                case "Node_HeaderFooter":
                    tabControl_PrintProperties.SelectTab(tabPage_PrintProperties_HeaderFooter);
                    break;
            }
        }

        /// <summary>
        /// The print checkboxes follow the form's pattern, each comparing against the matching
        /// field of the grid's PrintProperties.
        /// </summary>
        private void chkbx_PrintProperties_GroupHeaders_Click(object sender, EventArgs e)
        {
            _printGroupHeaders = chkbx_PrintProperties_GroupHeaders.Checked;
            if (chkbx_PrintProperties_GroupHeaders.Checked != _zendeliaDataGrid.PrintProperties.PrintGroupHeader)
            {
                _isDirty = true;
            }
        }

        private void chkbx_PrintProperties_ColumnSummaries_Click(object sender, EventArgs e)
        {
            _printColumnSummaries = chkbx_PrintProperties_ColumnSummaries.Checked;
            if (chkbx_PrintProperties_ColumnSummaries.Checked != _zendeliaDataGrid.PrintProperties.IncludeSummaries)
            {
                _isDirty = true;
            }
        }

        private void chkbx_PrintProperties_GridLines_Click(object sender, EventArgs e)
        {
            _printGridLines = chkbx_PrintProperties_GridLines.Checked;
            if (chkbx_PrintProperties_GridLines.Checked != _zendeliaDataGrid.PrintProperties.IncludeGridLines)
            {
                _isDirty = true;
            }
        }

        private void chkbx_PrintProperties_WorksheetOnly_Click(object sender, EventArgs e)
        {
            _printWorkSheetOnly = chkbx_PrintProperties_WorksheetOnly.Checked;
            if (chkbx_PrintProperties_WorksheetOnly.Checked != _zendeliaDataGrid.PrintProperties.WorksheetOnly)
            {
                _isDirty = true;
            }
        }

        /// <summary>
        /// Portrait is stored as _printLandscape = false and compared with the print document's
        /// default page settings. When the document is already portrait, the flag is left as it is.
        /// </summary>
        private void rb_PrintProperties_Portrait_Click(object sender, EventArgs e)
        {
            _printLandscape = false;
            if (_zendeliaDataGrid.PrintProperties.Document.DefaultPageSettings.Landscape)
            {
                _isDirty = true;
            }
        }

        /// <summary>
        /// Clicking the portrait picture does not pass through the radio button, so both radio
        /// buttons are set here to match before the same comparison runs.
        /// </summary>
        private void pb_PrintProperties_Portrait_Click(object sender, EventArgs e)
        {
            _printLandscape = false;
            rb_PrintProperties_Portrait.Checked = true;
            rb_PrintProperties_Landscape.Checked = false;
            if (_zendeliaDataGrid.PrintProperties.Document.DefaultPageSettings.Landscape)
            {
                _isDirty = true;
            }
        }
        #endregion
    }
}
