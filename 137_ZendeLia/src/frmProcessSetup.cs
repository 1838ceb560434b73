/*
 * Backs a setup form for one process: the process location, up to six influent sources with a flow
 * sign and a lab-data flag, an effluent location, and a list of sections with their type, percent
 * flow, service state, locations and sizes. Handlers copy each user edit into the section record
 * at listBox_Sections.SelectedIndex in _sectionList, so the two lists must stay in the same order,
 * and they set _isDirty. ChangeControlsEnabled decides which panels and buttons can be used from
 * the facility, process type, process location and AddEdit security. UpdateSourceStatus rebuilds a
 * formula-like summary of the sources in c1SuperLabel after each source change. The
 * in/out-of-service toggle writes a history row straight to the database when it is clicked, not
 * through the dirty flag.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ZendeLia.SharedResources.Properties;
namespace ZendeLia
{
    public partial class frmProcessSetup : ZendeLiaForm
    {
        #region Event Handlers

        private void atbProcessLocation_Validated(object sender, EventArgs e)
        {
            // An empty location goes to the else branch, so clearing the field marks the form
            // dirty and re-runs ChangeControlsEnabled, which then disables the dependent panels
            // because isValid needs a non-empty, valid location. A non-empty invalid location only
            // shows the message and selects the text for retyping; _isDirty is left as it was.
            if (!string.IsNullOrEmpty(atbProcessLocation.Text) && !LocationIsValid(atbProcessLocation.Text))
            {
                ZendeLiaMessageBox.Show(string.Format(Resources.err_InvalidItem, Resources.dataLoc_Text), null, 
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                atbProcessLocation.SelectAll();
            }
            else
            {
                _isDirty = true;
                ChangeControlsEnabled();
            }
        }

        /// <summary>
        /// Each of the six source buttons follows the same pattern: PromptForLocation gives an
        /// empty or null string when nothing is picked, and the source text is then left as it was.
        /// </summary>
        private void atbSource1_OnButtonClick(object sender, EventArgs e)
        {
            string loc = PromptForLocation();
            if (!string.IsNullOrEmpty(loc))
            {
                atbSource1.Text = loc;
                // The summary is rebuilt as soon as the text changes, so the label shows the new
                // source before the form is marked dirty.
                UpdateSourceStatus();
                _isDirty = true;
            }
        }

        private void atbSource2_OnButtonClick(object sender, EventArgs e)
        {
            string loc = PromptForLocation();
            if (!string.IsNullOrEmpty(loc))
            {
                atbSource2.Text = loc;
                UpdateSourceStatus();
                _isDirty = true;
            }
        }

        private void atbSource3_OnButtonClick(object sender, EventArgs e)
        {
            string loc = PromptForLocation();
            if (!string.IsNullOrEmpty(loc))
            {
                atbSource3.Text = loc;
                UpdateSourceStatus();
                _isDirty = true;
            }
        }

        private void atbSource4_OnButtonClick(object sender, EventArgs e)
        {
            string loc = PromptForLocation();
            if (!string.IsNullOrEmpty(loc))
            {
                atbSource4.Text = loc;
                UpdateSourceStatus();
                _isDirty = true;
            }
        }

        private void atbSource5_OnButtonClick(object sender, EventArgs e)
        {
            string loc = PromptForLocation();
            if (!string.IsNullOrEmpty(loc))
            {
                atbSource5.Text = loc;
                UpdateSourceStatus();
                _isDirty = true;
            }
        }

        private void atbSource6_OnButtonClick(object sender, EventArgs e)
        {
            string loc = PromptForLocation();
            if (!string.IsNullOrEmpty(loc))
            {
                atbSource6.Text = loc;
                UpdateSourceStatus();
                _isDirty = true;
            }
        }

        /// <summary>
        /// Each of the six source Validated handlers skips both branches when the text is empty, so
        /// clearing a source neither marks the form dirty nor refreshes the summary; the label
        /// shows the old text until another source change calls UpdateSourceStatus.
        /// </summary>
        private void atbSource1_Validated(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(atbSource1.Text))
            {
                if (!LocationIsValid(atbSource1.Text))
                {
                    ZendeLiaMessageBox.Show(string.Format(Resources.err_InvalidItem, Resources.dataLoc_Text), null,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    atbSource1.SelectAll();
                }
                else
                {
                    UpdateSourceStatus();
                    _isDirty = true;
                }
            }
        }

        private void atbSource2_Validated(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(atbSource2.Text))
            {
                if (!LocationIsValid(atbSource2.Text))
                {
                    ZendeLiaMessageBox.Show(string.Format(Resources.err_InvalidItem, Resources.dataLoc_Text), null,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    atbSource2.SelectAll();
                }
                else
                {
                    UpdateSourceStatus();
                    _isDirty = true;
                }
            }             
        }

        private void atbSource3_Validated(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(atbSource3.Text))
            {
                if (!LocationIsValid(atbSource3.Text))
                {
                    ZendeLiaMessageBox.Show(string.Format(Resources.err_InvalidItem, Resources.dataLoc_Text), null, 
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    atbSource3.SelectAll();
                }
                else
                {
                    UpdateSourceStatus();
                    _isDirty = true;
                }
            }
        }

        private void atbSource4_Validated(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(atbSource4.Text))
            {
                if (!LocationIsValid(atbSource4.Text))
                {
                    ZendeLiaMessageBox.Show(string.Format(Resources.err_InvalidItem, Resources.dataLoc_Text), null,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    atbSource4.SelectAll();
                }
                else
                {
                    UpdateSourceStatus();
                    _isDirty = true;
                }
            }
        }

        private void atbSource5_Validated(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(atbSource5.Text))
            {
                if (!LocationIsValid(atbSource5.Text))
                {
                    ZendeLiaMessageBox.Show(string.Format(Resources.err_InvalidItem, Resources.dataLoc_Text), null,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    atbSource5.SelectAll();
                }
                else
                {
                    UpdateSourceStatus();
                    _isDirty = true;
                }
            }
        }

        private void atbSource6_Validated(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(atbSource6.Text))
            {
                if (!LocationIsValid(atbSource6.Text))
                {
                    ZendeLiaMessageBox.Show(string.Format(Resources.err_InvalidItem, Resources.dataLoc_Text), null,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    atbSource6.SelectAll();
                }
                else
                {
                    UpdateSourceStatus();
                    _isDirty = true;
                }
            }
        }

        /// <summary>
        /// Shared handler that keeps the plus and minus flow boxes of one source mutually
        /// exclusive. Only the box that became checked clears its partner; unchecking a box leaves
        /// both unchecked, which UpdateSourceStatus reads as "no sign". Clearing the partner raises
        /// this handler again with the partner as sender. Because the partner is now unchecked, no
        /// branch matches that call, so it stops after one level. A sender that matches no branch
        /// just goes on to the refresh below.
        /// </summary>
        private void SourceCheckBoxes_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender == chkbxSource1FlowPlus) && chkbxSource1FlowPlus.Checked)
            {
                chkbxSource1FlowMinus.Checked = !(chkbxSource1FlowPlus.Checked);
            }
            else if ((sender == chkbxSource1FlowMinus) && chkbxSource1FlowMinus.Checked)
            {
                chkbxSource1FlowPlus.Checked = !(chkbxSource1FlowMinus.Checked);
            }
            else if ((sender == chkbxSource2FlowPlus) && chkbxSource2FlowPlus.Checked)
            {
                chkbxSource2FlowMinus.Checked = !(chkbxSource2FlowPlus.Checked);
            }
            else if ((sender == chkbxSource2FlowMinus) && chkbxSource2FlowMinus.Checked)
            {
                chkbxSource2FlowPlus.Checked = !(chkbxSource2FlowMinus.Checked);
            }
            else if ((sender == chkbxSource3FlowPlus) && chkbxSource3FlowPlus.Checked)
            {
                chkbxSource3FlowMinus.Checked = !(chkbxSource3FlowPlus.Checked);
            }
            else if ((sender == chkbxSource3FlowMinus) && chkbxSource3FlowMinus.Checked)
            {
                chkbxSource3FlowPlus.Checked = !(chkbxSource3FlowMinus.Checked);
            }
            else if ((sender == chkbxSource4FlowPlus) && chkbxSource4FlowPlus.Checked)
            {
                chkbxSource4FlowMinus.Checked = !(chkbxSource4FlowPlus.Checked);
            }
            else if ((sender == chkbxSource4FlowMinus) && chkbxSource4FlowMinus.Checked)
            {
                chkbxSource4FlowPlus.Checked = !(chkbxSource4FlowMinus.Checked);
            }
            else if ((sender == chkbxSource5FlowPlus) && chkbxSource5FlowPlus.Checked)
            {
                chkbxSource5FlowMinus.Checked = !(chkbxSource5FlowPlus.Checked);
            }
            else if ((sender == chkbxSource5FlowMinus) && chkbxSource5FlowMinus.Checked)
            {
                chkbxSource5FlowPlus.Checked = !(chkbxSource5FlowMinus.Checked);
            }
            else if ((sender == chkbxSource6FlowPlus) && chkbxSource6FlowPlus.Checked)
            {
                chkbxSource6FlowMinus.Checked = !(chkbxSource6FlowPlus.Checked);
            }
            else if ((sender == chkbxSource6FlowMinus) && chkbxSource6FlowMinus.Checked)
            {
                chkbxSource6FlowPlus.Checked = !(chkbxSource6FlowMinus.Checked);
            }

            // Runs on the outer call and on the nested call, so checking a box whose partner was
            // checked rebuilds the summary twice.
            UpdateSourceStatus();
            _isDirty = true;
        }

        /// <summary>
        /// The effluent is not part of the influent summary, so UpdateSourceStatus is not called
        /// here.
        /// </summary>
        private void atbProcessEffluent_OnButtonClick(object sender, EventArgs e)
        {
            string loc = PromptForLocation();
            if (!string.IsNullOrEmpty(loc))
            {
                atbProcessEffluent.Text = loc;
                _isDirty = true;
            }
        }

        /// <summary>
        /// Both radio handlers read rbPercentOfInfluentFlow.Checked, so whichever one fires gives
        /// the same result: the percent field is enabled only while percent-of-influent is chosen.
        /// ChangeControlsEnabled later sets txtPercentFlow.Enabled again from security and process
        /// type alone.
        /// </summary>
        private void rbPercentOfInfluentFlow_CheckedChanged(object sender, EventArgs e)
        {
            lblPercentFlow.Enabled = rbPercentOfInfluentFlow.Checked;
            txtPercentFlow.Enabled = rbPercentOfInfluentFlow.Checked;
            _isDirty = true;
        }

        private void rbSectionFlowMeters_CheckedChanged(object sender, EventArgs e)
        {
            lblPercentFlow.Enabled = rbPercentOfInfluentFlow.Checked;
            txtPercentFlow.Enabled = rbPercentOfInfluentFlow.Checked;
            _isDirty = true;
        }

        /// <summary>
        /// The selected index is used directly as an index into _sectionList. The combo is filled
        /// first so the detail controls can then be laid out for the section type and populated.
        /// With an empty _sectionList, -1 is passed as the type.
        /// </summary>
        private void listBox_Sections_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBox_Sections.SelectedIndex >= 0)
            {
                FillSectionTypeCombo();
                if (_sectionList.Count > 0)
                {
                    ChangeSectionDetailControls(_sectionList[listBox_Sections.SelectedIndex].SectionType);
                }
                else
                {
                    ChangeSectionDetailControls(-1);
                }
                PopulateSectionDetailControls();
            }
            // ChangeControlsEnabled on the next line sets btnRemoveSection.Enabled again from
            // security and process type, which replaces the value set here.
            btnRemoveSection.Enabled = listBox_Sections.SelectedIndex >= 0;
            ChangeControlsEnabled();
        }

        /// <summary>
        /// Opens a location picker fixed to the current facility, since AllowFacChange is false. A
        /// picked row whose LocName is already in _sectionList is skipped, so adding the same
        /// section twice leaves one entry.
        /// </summary>
        private void btnAddSection_Click(object sender, EventArgs e)
        {
            dataLocation locObj = new dataLocation(_facName, dataLocation.LocType.Location) { AllowFacChange = false };
            DataRow[] sections = locObj.GetSelectedItems(this, new object[] { new object[] { _facName } });
            if (sections.Length > 0)
            {
                foreach (DataRow locInfo in sections)
                {
                    if (!_sectionList.Any(i => i.Name.Equals(locInfo["LocName"] as string)))
                    {
                        // The list text joins LocName and Description with '-', for example "S01"
                        // and "Basin" give "S01-Basin". The service handlers below take the
                        // section name back as the text before the first '-'.
                        string name = string.Format("{0}-{1}", locInfo["LocName"], locInfo["Description"]);
                        SectionData section = new SectionData();
                        section.Name = locInfo["LocName"] as string;
                        section.Description = name;
                        // The record is added before the list item because setting SelectedIndex
                        // raises SelectedIndexChanged, and that handler reads _sectionList at the
                        // new index. When several rows are added, the last one added ends up
                        // selected.
                        _sectionList.Add(section);
                        listBox_Sections.SelectedIndex = listBox_Sections.Items.Add(name);
                        _isDirty = true;
                    }
                }
            }
        }

        /// <summary>
        /// Selection moves to a neighbour first, while the removed item still exists, so
        /// SelectedIndexChanged fills the detail controls from a valid record. The next item is
        /// chosen, or the previous one when the last item is removed. For example, with three
        /// items, removing index 2 selects index 1 first. Both collections are then trimmed at
        /// origIdx to stay aligned.
        /// </summary>
        private void btnRemoveSection_Click(object sender, EventArgs e)
        {
            if (listBox_Sections.SelectedIndex >= 0)
            {
                int origIdx = listBox_Sections.SelectedIndex;

                if (listBox_Sections.Items.Count > 1)
                {
                    listBox_Sections.SelectedIndex = origIdx < listBox_Sections.Items.Count - 1 ? origIdx + 1 : 
                                                                                                  origIdx - 1;
                }
                _sectionList.RemoveAt(origIdx);
                listBox_Sections.Items.RemoveAt(origIdx);
                _isDirty = true;
            }            
        }

        /// <summary>
        /// The combo index itself is stored as the section type. SelectionChangeCommitted is raised
        /// only by user choice, not by code setting SelectedIndex, so loading a section into the
        /// combo does not mark the form dirty.
        /// </summary>
        private void cmbSectionType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if ((cmbSectionType.SelectedIndex >= 0) && listBox_Sections.SelectedIndex >= 0)
            {
                _sectionList[listBox_Sections.SelectedIndex].SectionType = cmbSectionType.SelectedIndex;
                ChangeSectionDetailControls(cmbSectionType.SelectedIndex);
                _isDirty = true;
            }
        }

        /// <summary>
        /// Text that cannot be parsed is stored as double.MinValue rather than rejected. For
        /// example, "12.5" stores 12.5 and "abc" stores double.MinValue. Empty text or no selected
        /// section leaves the stored value unchanged.
        /// </summary>
        private void txtPercentFlow_Validated(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtPercentFlow.Text) && (listBox_Sections.SelectedIndex >= 0))
            {
                double meterSize;
                if (double.TryParse(txtPercentFlow.Text, out meterSize)) _sectionList[listBox_Sections.SelectedIndex].PercentFlow = meterSize;
                else _sectionList[listBox_Sections.SelectedIndex].PercentFlow = double.MinValue;
                _isDirty = true;
            }
        }

        /// <summary>
        /// By the time Click is raised the check box already shows its new state, so the captions
        /// and the written InService value follow that new state. Code that sets Checked does not
        /// raise Click, so the reversals below do not re-enter this handler.
        /// </summary>
        private void chkbxInService_Click(object sender, EventArgs e)
        {
            string caption = string.Format("{0} Service Date", chkbxInService.Checked ? "In" : "Out of");
            string prompt = string.Format("Select the date for {0} Service.", chkbxInService.Checked ? "In" : "Out of");

            using (Calendar dateForm = new Calendar(caption, prompt))
            {
                if (FormEx.ShowDialog(dateForm, this) == DialogResult.OK)
                {
                    using (Sql sql = new Sql())
                    {
                        if ((sql != null) && sql.ConnectionOpen)
                        {
                            // FacilityDir gives the facility-specific prefix used to form the
                            // {prefix}_SectionHist table name.
                            string tableName = dataFacility.FacilityDir(_facName, sql);
                            
                            // insert row into the SectionHist
                            string sqlText = string.Format("SELECT ISNULL(MAX(Sort),0)+2 FROM {0}_SectionHist", tableName);
                            // The next sort number is the current maximum plus 2, or 2 when the
                            // table is empty. For example, a maximum of 6 gives 8. An int.MinValue
                            // result is treated as a failed read.
                            int sortNo = sql.ReadInt(sqlText);

                            // If the connection is not open or the sort read fails, nothing is
                            // written, no message is shown and the check box keeps its new state.
                            if (sortNo != int.MinValue)
                            {
                                // "DateTime" is quoted as a column name; in a verbatim string it
                                // is written with doubled quotes.
                                sqlText = String.Format(@"INSERT INTO {0}_SectionHist (Sort, ProcessName, SectionName, ""DateTime"", UserName, InService) 
																						VALUES (@sort, @processName, @sectionName, @dateTime, @userName, @inService)", 
								                        tableName, sql);

                                // The section name is the selected item's text up to the first
                                // '-'. The chosen date is sent as a formatted string, and the
                                // check state as a bit (1 for in service).
                                SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam("@sort", sortNo, SqlDbType.SmallInt),
                                                                    new ZendeLiaSqlParam("@processName", atbProcessLocation.Text, SqlDbType.VarChar),
                                                                    new ZendeLiaSqlParam("@sectionName", listBox_Sections.GetItemText(listBox_Sections.SelectedItem).Substring(0, listBox_Sections.GetItemText(listBox_Sections.SelectedItem).IndexOf('-')), SqlDbType.VarChar),
                                                                    new ZendeLiaSqlParam("@dateTime", DateTimeEx.ToYYYYMMDDHHMM(dateForm.DateTime), SqlDbType.VarChar),
                                                                    new ZendeLiaSqlParam("@userName", ZendeLiaLicense.UserName, SqlDbType.VarChar),
                                                                    new ZendeLiaSqlParam("@inService", chkbxInService.Checked ? 1 : 0, SqlDbType.Bit));

                                // Only a successful insert updates the section record and shows
                                // the date in the check box text, for example "Out of Service
                                // (date)". A failed insert is logged and reported, and the check
                                // box is set back.
                                if (sql.Execute(sqlText, sqlParams))
                                {
                                    _sectionList[listBox_Sections.SelectedIndex].InService = chkbxInService.Checked;
                                    chkbxInService.Text = string.Format("{0} Service ({1})", chkbxInService.Checked ? "In" : "Out of", dateForm.DateTime.ToShortDateString());
                                    _isDirty = true;
                                }
                                else
                                {
                                    ErrorHandler.WriteError("Error creating Section History record.");
                                    ErrorHandler.Show("Failed to create In/Out of Service history entry.", "Database Error");
                                    chkbxInService.Checked = !chkbxInService.Checked; // reverse the selection
                                }
                            }
                        }
                    }
                }
                else
                {
                    chkbxInService.Checked = !chkbxInService.Checked; // user cancelled; reverse the select
                }
            }
        }

        /// <summary>
        /// Needs a selected section and at least ViewOnly rights on process history; the comparison
        /// relies on the order of the SecurityType values. The security message is also shown when
        /// no section is selected.
        /// </summary>
        private void btnInServiceHistory_Click(object sender, EventArgs e)
        { 
            string section = Convert.ToString(listBox_Sections.SelectedItem);
            if (!string.IsNullOrEmpty(section) && (dataUserSecurity.GetSecurityType(_facName, SecuritySection.ProcessHistory) >= SecurityType.ViewOnly))
            {
                // The history viewer gets the section name the same way as the service toggle, as
                // the text before the first '-'.
                dataSectionHistory secHistObj = new dataSectionHistory(_facName, atbProcessLocation.Text, section.Substring(0, section.IndexOf('-')));
                secHistObj.ShowItems(this);
            }
            else ZendeLiaMessageBox.Show(string.Format(Resources.err_Security, "Process History", ZendeLiaLicense.UserName), null, 
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Writes the flag into the selected record. Summary-only sections cannot change service
        /// state or open service history. The detail controls are laid out again for the current
        /// type and repopulated, because summary-only can change what they show.
        /// </summary>
        private void chkbxSummaryOnly_CheckedChanged(object sender, EventArgs e)
        {
            _sectionList[listBox_Sections.SelectedIndex].SummaryOnly = chkbxSummaryOnly.Checked;
            chkbxInService.Enabled = !(chkbxSummaryOnly.Checked);
            btnInServiceHistory.Enabled = !(chkbxSummaryOnly.Checked);
            ChangeSectionDetailControls(_sectionList[listBox_Sections.SelectedIndex].SectionType);
            PopulateSectionDetailControls();
            _isDirty = true;
        }

        /// <summary>
        /// Each of the five location buttons stores the picked location in both its text box and
        /// the matching LocName field of the selected section record.
        /// </summary>
        private void atbLocName1_OnButtonClick(object sender, EventArgs e)
        {
            string loc = PromptForLocation();

            if (!string.IsNullOrEmpty(loc))
            {
                atbLocName1.Text = loc;
                _sectionList[listBox_Sections.SelectedIndex].LocName1 = loc;
                _isDirty = true;
            }
        }

        private void atbLocName2_OnButtonClick(object sender, EventArgs e)
        {
            string loc = PromptForLocation();

            if (!string.IsNullOrEmpty(loc))
            {
                atbLocName2.Text = loc;
                _sectionList[listBox_Sections.SelectedIndex].LocName2 = loc;
                _isDirty = true;
            }
        }

        private void atbLocName3_OnButtonClick(object sender, EventArgs e)
        {
            string loc = PromptForLocation();

            if (!string.IsNullOrEmpty(loc))
            {
                atbLocName3.Text = loc;
                _sectionList[listBox_Sections.SelectedIndex].LocName3 = loc;
                _isDirty = true;
            }
        }

        private void atbLocName4_OnButtonClick(object sender, EventArgs e)
        {
            string loc = PromptForLocation();

            if (!string.IsNullOrEmpty(loc))
            {
                atbLocName4.Text = loc;
                _sectionList[listBox_Sections.SelectedIndex].LocName4 = loc;
                _isDirty = true;
            }
        }

        private void atbLocName5_OnButtonClick(object sender, EventArgs e)
        {
            string loc = PromptForLocation();

            if (!string.IsNullOrEmpty(loc))
            {
                atbLocName5.Text = loc;
                _sectionList[listBox_Sections.SelectedIndex].LocName5 = loc;
                _isDirty = true;
            }
        }

        /// <summary>
        /// The size handlers store 0 for text that cannot be parsed, unlike percent flow, which
        /// stores double.MinValue. Empty text leaves the stored size unchanged.
        /// </summary>
        private void txtSize1_Validated(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtSize1.Text) && (listBox_Sections.SelectedIndex >= 0))
            {
                double size;
                if (double.TryParse(txtSize1.Text, out size)) _sectionList[listBox_Sections.SelectedIndex].Size1 = size;
                else _sectionList[listBox_Sections.SelectedIndex].Size1 = 0;
                _isDirty = true;
            }
        }

        private void txtSize2_Validated(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtSize2.Text) && (listBox_Sections.SelectedIndex >= 0))
            {
                double size;
                if (double.TryParse(txtSize2.Text, out size)) _sectionList[listBox_Sections.SelectedIndex].Size2 = size;
                else _sectionList[listBox_Sections.SelectedIndex].Size2 = 0;
                _isDirty = true;
            }
        }

        private void txtSize3_Validated(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtSize3.Text) && (listBox_Sections.SelectedIndex >= 0))
            {
                double size;
                if (double.TryParse(txtSize3.Text, out size)) _sectionList[listBox_Sections.SelectedIndex].Size3 = size;
                else _sectionList[listBox_Sections.SelectedIndex].Size3 = 0;
                _isDirty = true;
            }
        }

        private void cmbUnits1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Index 0, or -1 when nothing is chosen, means not metric; any higher index means
            // metric. For example, index 1 sets Size1Metric to true. The same rule holds for units
            // 2 and 3.
            if (cmbUnits1.SelectedIndex <= 0)
            {
                _sectionList[listBox_Sections.SelectedIndex].Size1Metric = false;
            }
            else _sectionList[listBox_Sections.SelectedIndex].Size1Metric = true;
            _isDirty = true;
        }

        private void cmbUnits2_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cmbUnits2.SelectedIndex <= 0)
            {
                _sectionList[listBox_Sections.SelectedIndex].Size2Metric = false;
            }
            else _sectionList[listBox_Sections.SelectedIndex].Size2Metric = true;
            _isDirty = true;
        }

        private void cmbUnits3_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cmbUnits3.SelectedIndex <= 0)
            {
                _sectionList[listBox_Sections.SelectedIndex].Size3Metric = false;
            }
            else _sectionList[listBox_Sections.SelectedIndex].Size3Metric = true;
            _isDirty = true;
        }
        #endregion Event Handlers

        #region Private Methods

        /// <summary>
        /// isValid needs a facility, a chosen process type and a non-empty process location that
        /// passes LocationIsValid. The main detail panel and the section list panel follow isValid.
        /// The section detail panel is enabled once any section exists. Save and Create
        /// Calculations are changed only if they are on the status bar, and they need both AddEdit
        /// and isValid.
        /// </summary>
        private void ChangeControlsEnabled()
        {
            bool isValid = ((_facName != null) && (cmbProcessType.SelectedIndex >= 0) && 
                            !string.IsNullOrEmpty(atbProcessLocation.Text) && LocationIsValid(atbProcessLocation.Text));

            splitContainer_Main.Panel2.Enabled = isValid;
            splitContainer_Sections.Panel1.Enabled = isValid;
            splitContainer_Sections.Panel2.Enabled = (listBox_Sections.Items.Count > 0);

            if (statusBar_Main.Items.ContainsKey("btnSave")) statusBar_Main.Items["btnSave"].Enabled = _secType.ContainsFlag(SecurityType.AddEdit) && isValid;
            if (statusBar_Main.Items.ContainsKey("btnCreateCalculations")) statusBar_Main.Items["btnCreateCalculations"].Enabled = _secType.ContainsFlag(SecurityType.AddEdit) && isValid;
            // While _processName is set, the facility, process type and process location cannot be
            // changed. Type and location also need a facility and AddEdit rights.
            atbFacility.Enabled = _processName == null;
            cmbProcessType.Enabled = (_processName == null) && !string.IsNullOrEmpty(_facName) && _secType.ContainsFlag(SecurityType.AddEdit);
            atbProcessLocation.Enabled = cmbProcessType.Enabled;

            // Holds only the AddEdit check; isValid is combined with it separately where the code
            // requires both.
            bool isValidAndWritable = _secType.ContainsFlag(SecurityType.AddEdit);
            atbSource1.Enabled = isValidAndWritable && isValid;
            atbSource2.Enabled = isValidAndWritable && isValid;
            atbSource3.Enabled = isValidAndWritable && isValid;
            atbSource4.Enabled = isValidAndWritable && isValid;
            atbSource5.Enabled = isValidAndWritable && isValid; 
            atbSource6.Enabled = isValidAndWritable && isValid;
            // Each source's plus, minus and lab check boxes follow the enabled state of that
            // source's text box.
            chkbxSource1FlowMinus.Enabled = atbSource1.Enabled;
            chkbxSource1FlowPlus.Enabled = atbSource1.Enabled;
            chkbxSource1LabData.Enabled = atbSource1.Enabled;
            chkbxSource2FlowMinus.Enabled = atbSource2.Enabled;
            chkbxSource2FlowPlus.Enabled = atbSource2.Enabled;
            chkbxSource2LabData.Enabled = atbSource2.Enabled;
            chkbxSource3FlowMinus.Enabled = atbSource3.Enabled;
            chkbxSource3FlowPlus.Enabled = atbSource3.Enabled;
            chkbxSource3LabData.Enabled = atbSource3.Enabled;
            chkbxSource4FlowMinus.Enabled = atbSource4.Enabled;
            chkbxSource4FlowPlus.Enabled = atbSource4.Enabled;
            chkbxSource4LabData.Enabled = atbSource4.Enabled;
            chkbxSource5FlowMinus.Enabled = atbSource5.Enabled;
            chkbxSource5FlowPlus.Enabled = atbSource5.Enabled;
            chkbxSource5LabData.Enabled = atbSource5.Enabled;
            chkbxSource6FlowMinus.Enabled = atbSource6.Enabled;
            chkbxSource6FlowPlus.Enabled = atbSource6.Enabled;
            chkbxSource6LabData.Enabled = atbSource6.Enabled;
            atbProcessEffluent.Enabled = isValidAndWritable && isValid;

            // Which process-type index counts as summary depends on the licensed app split: index
            // 6 for WasteWater, index 4 for Water, every type for PreTreatment, and none for other
            // splits.
            bool isSummary = false;
            if (ZendeLiaLicense.AppSplit() == dataFacility.FacilityType.WasteWater)
            {
                isSummary = (cmbProcessType.SelectedIndex == 6);
            }
            else if (ZendeLiaLicense.AppSplit() == dataFacility.FacilityType.Water)
            {
                isSummary = (cmbProcessType.SelectedIndex == 4);
            }
            else if (ZendeLiaLicense.AppSplit() == dataFacility.FacilityType.PreTreatment)
            {
                isSummary = true;
            }
             
            // The section controls below depend on security and summary but not on isValid; only
            // the list back colour also needs isValid. These values replace earlier settings, such
            // as txtPercentFlow from the radio buttons or chkbxInService from summary-only.
            lblPercentFlow.Enabled = isValidAndWritable && (!(isSummary));
            rbPercentOfInfluentFlow.Enabled = isValidAndWritable && (!(isSummary));
            rbSectionFlowMeters.Enabled = isValidAndWritable && (!(isSummary)); 
            listBox_Sections.BackColor = (isValidAndWritable && (!(isSummary))) && isValid ? SystemColors.Window : SystemColors.Control;   
            btnAddSection.Enabled = isValidAndWritable && (!(isSummary));
            btnRemoveSection.Enabled = isValidAndWritable && (!(isSummary));
            cmbSectionType.Enabled = isValidAndWritable && (!(isSummary));
            txtPercentFlow.Enabled = isValidAndWritable && (!(isSummary));
            chkbxInService.Enabled = isValidAndWritable && (!(isSummary));
            btnInServiceHistory.Enabled = isValidAndWritable && (!(isSummary));
            chkbxSummaryOnly.Enabled = isValidAndWritable && (!(isSummary));
            atbLocName1.Enabled = isValidAndWritable && (!(isSummary));
            atbLocName2.Enabled = isValidAndWritable && (!(isSummary));
            atbLocName3.Enabled = isValidAndWritable && (!(isSummary));
            atbLocName4.Enabled = isValidAndWritable && (!(isSummary));
            atbLocName5.Enabled = isValidAndWritable && (!(isSummary));
            txtSize1.Enabled = isValidAndWritable && (!(isSummary));
            txtSize2.Enabled = isValidAndWritable && (!(isSummary));
            txtSize3.Enabled = isValidAndWritable && (!(isSummary));
            cmbUnits1.Enabled = isValidAndWritable && (!(isSummary));
            cmbUnits2.Enabled = isValidAndWritable && (!(isSummary));
            cmbUnits3.Enabled = isValidAndWritable && (!(isSummary));
        }

        void UpdateSourceStatus()
        {
            StringBuilder sourceBuilder = new StringBuilder();
            string error = GetSourceStatusError();
            sourceBuilder.Append("(");

            if (!string.IsNullOrEmpty(atbSource1.Text))
            {
                if (chkbxSource1LabData.Checked) sourceBuilder.Append("(");
                sourceBuilder.Append(atbSource1.Text);
                sourceBuilder.Append(chkbxSource1FlowPlus.Checked ? " (flow +)" : " (flow -)");
                if (chkbxSource1LabData.Checked) sourceBuilder.Append(" * " + atbSource1.Text + " (lab))");
            }
            else
            {
                sourceBuilder.Append("[MISSING LINE 1]");
            }
            
            if (!string.IsNullOrEmpty(atbSource2.Text))
            {
                if (chkbxSource2FlowPlus.Checked || chkbxSource2FlowMinus.Checked)
                {
                    sourceBuilder.Append(chkbxSource2FlowPlus.Checked ? " + " : " - ");
                    if (chkbxSource2LabData.Checked) sourceBuilder.Append("(");
                    sourceBuilder.Append(atbSource2.Text);
                    sourceBuilder.Append(chkbxSource2FlowPlus.Checked ? " (flow +)" : " (flow -)");
                    if (chkbxSource2LabData.Checked) sourceBuilder.Append(" * " + atbSource2.Text + " (lab))");
                }
            }

            if (!string.IsNullOrEmpty(atbSource3.Text))
            {
                if ((chkbxSource3FlowPlus.Checked) || chkbxSource3FlowMinus.Checked)
                {
                    sourceBuilder.Append(chkbxSource3FlowPlus.Checked ? " + " : " - ");
                    if (chkbxSource3LabData.Checked) sourceBuilder.Append("(");
                    sourceBuilder.Append(atbSource3.Text);
                    sourceBuilder.Append(chkbxSource3FlowPlus.Checked ? " (flow +)" : " (flow -)");
                    if (chkbxSource3LabData.Checked) sourceBuilder.Append(" * " + atbSource3.Text + " (lab))");
                }
            }

            if (!string.IsNullOrEmpty(atbSource4.Text))
            {
                if (chkbxSource4FlowPlus.Checked || chkbxSource4FlowMinus.Checked)
                {
                    sourceBuilder.Append(chkbxSource4FlowPlus.Checked ? " + " : " - ");
                    if (chkbxSource4LabData.Checked) sourceBuilder.Append("(");
                    sourceBuilder.Append(atbSource4.Text);
                    sourceBuilder.Append(chkbxSource4FlowPlus.Checked ? " (flow +)" : " (flow -)");
                    if (chkbxSource4LabData.Checked) sourceBuilder.Append(" * " + atbSource4.Text + " (lab))");
                }
            }

            if (!string.IsNullOrEmpty(atbSource5.Text))
            {
                if (chkbxSource5FlowPlus.Checked || chkbxSource5FlowMinus.Checked)
                {
                    sourceBuilder.Append(chkbxSource5FlowPlus.Checked ? " + " : " - ");
                    if (chkbxSource5LabData.Checked) sourceBuilder.Append("(");
                    sourceBuilder.Append(atbSource5.Text);
                    sourceBuilder.Append(chkbxSource5FlowPlus.Checked ? " (flow +)" : " (flow -)");
                    if (chkbxSource5LabData.Checked) sourceBuilder.Append(" * " + atbSource5.Text + " (lab))");
                }
            }

            if (!string.IsNullOrEmpty(atbSource6.Text))
            {
                if (chkbxSource6FlowPlus.Checked || chkbxSource6FlowMinus.Checked)
                {
                    sourceBuilder.Append(chkbxSource6FlowPlus.Checked ? " + " : " - ");
                    if (chkbxSource6LabData.Checked) sourceBuilder.Append("(");
                    sourceBuilder.Append(atbSource6.Text);
                    sourceBuilder.Append(chkbxSource6FlowPlus.Checked ? " (flow +)" : " (flow -)");
                    if (chkbxSource6LabData.Checked) sourceBuilder.Append(" * " + atbSource6.Text + " (lab))");
                }
            }

            sourceBuilder.Append(")");
            sourceBuilder.Append(" = Process Influent Data");
            // The label is set as HTML spans in the form's font family at 12px: black for the
            // formula, red for the error text.
            c1SuperLabel.Text = "<span style=\"font-family:" + this.Font.FontFamily.Name + "; font-size:12px; color:black\">" + sourceBuilder.ToString() + "</span>" + 
                                "<br>" +
                                "<span style=\"font-family:" + this.Font.FontFamily.Name + "; font-size:12px; color:red\">" + error + "</span>";
        }

        #endregion Private Methods
    }
}
