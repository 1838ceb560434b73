/*
 * Loads a process and its sections from the facility's database tables into the setup form, and
 * keeps the section detail controls in step with the selected section. FetchProcessData reads the
 * process row and then every section row for _processName. For each section row it appends one
 * SectionData to _sectionList and one display entry to listBox_Sections, so a list box index is
 * also an index into _sectionList. PopulateSectionDetailControls reads back through that shared
 * index, and SetSectionDetailControlLabels and SetSectionDetailControlUnits prepare the labels and
 * unit choices it fills. Stored sizes pass through DoSizeConversion, which divides by a unit
 * factor on load and multiplies on save when the size is flagged metric.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace ZendeLia
{
	public partial class frmProcessSetup : ZendeLiaForm
	{
		/// <summary>
		/// Sets the captions for the five location fields and three size fields with no checks, so
		/// the caller decides which fields carry a caption.
		/// </summary>
		private void SetSectionDetailControlLabels(string Loc1, string Loc2, string Loc3, string Loc4, string Loc5, string Size1, string Size2, string Size3)
		{
			lblLocName1.Text = Loc1;
			lblLocName2.Text = Loc2;
			lblLocName3.Text = Loc3;
			lblLocName4.Text = Loc4;
			lblLocName5.Text = Loc5;

			lblSize1.Text = Size1;
			lblSize2.Text = Size2;
			lblSize3.Text = Size3;
		}

		/// <summary>
		/// Each unit list is cleared before it is refilled, so a null array leaves that combo box
		/// empty instead of keeping stale units. PopulateSectionDetailControls selects item 1 for
		/// metric and item 0 otherwise, so each array is read as non-metric unit first and metric
		/// unit second.
		/// </summary>
		private void SetSectionDetailControlUnits(string[] Units1, string[] Units2, string[] Units3)
		{
			cmbUnits1.Items.Clear();
			cmbUnits2.Items.Clear();
			cmbUnits3.Items.Clear();

			if (Units1 != null)
			{
				cmbUnits1.Items.AddRange(Units1);
			}

			if (Units2 != null)
			{
				cmbUnits2.Items.AddRange(Units2);
			}

			if (Units3 != null)
			{
				cmbUnits3.Items.AddRange(Units3);
			}
		}

		/// <summary>
		/// Copies the section at listBox_Sections.SelectedIndex from _sectionList into the detail
		/// controls. This depends on both lists having been filled in the same order, and on a
		/// selection existing, because the index goes straight into _sectionList.
		/// </summary>
		private void PopulateSectionDetailControls()
		{
			cmbSectionType.SelectedIndex = _sectionList[listBox_Sections.SelectedIndex].SectionType;
			// double.MinValue marks an unset percent, which is shown as an empty box instead of
			// the number.
			txtPercentFlow.Text = (_sectionList[listBox_Sections.SelectedIndex].PercentFlow == double.MinValue ? null : _sectionList[listBox_Sections.SelectedIndex].PercentFlow.ToString());
			chkbxInService.Checked = _sectionList[listBox_Sections.SelectedIndex].InService;
			// A default DateTime means no history row was found, and the caption then reads, for
			// example, "In Service (Previously In-Service)" instead of a date.
			chkbxInService.Text = string.Format("{0} Service ({1})", chkbxInService.Checked ? "In" : "Out of",
				_sectionList[listBox_Sections.SelectedIndex].InServiceDate.Equals(new DateTime()) ? "Previously In-Service" : _sectionList[listBox_Sections.SelectedIndex].InServiceDate.ToShortDateString());
			chkbxSummaryOnly.Checked = _sectionList[listBox_Sections.SelectedIndex].SummaryOnly;

			atbLocName1.Text = _sectionList[listBox_Sections.SelectedIndex].LocName1;
			atbLocName2.Text = _sectionList[listBox_Sections.SelectedIndex].LocName2;
			atbLocName3.Text = _sectionList[listBox_Sections.SelectedIndex].LocName3;
			atbLocName4.Text = _sectionList[listBox_Sections.SelectedIndex].LocName4;
			atbLocName5.Text = _sectionList[listBox_Sections.SelectedIndex].LocName5;

			// Sizes are shown with three decimals, so 3.048 displays as "3.048" and 10 as
			// "10.000".
			txtSize1.Text = string.Format("{0:F3}", _sectionList[listBox_Sections.SelectedIndex].Size1);
			txtSize2.Text = string.Format("{0:F3}", _sectionList[listBox_Sections.SelectedIndex].Size2);
			txtSize3.Text = string.Format("{0:F3}", _sectionList[listBox_Sections.SelectedIndex].Size3);
			// A hidden units box gets no selection (-1). A visible one gets 1 when the size is
			// metric and 0 otherwise, which needs at least two items loaded by
			// SetSectionDetailControlUnits.
			cmbUnits1.SelectedIndex = (cmbUnits1.Visible ? (_sectionList[listBox_Sections.SelectedIndex].Size1Metric == true ? 1 : 0) : -1);
			cmbUnits2.SelectedIndex = (cmbUnits2.Visible ? (_sectionList[listBox_Sections.SelectedIndex].Size2Metric == true ? 1 : 0) : -1);
			cmbUnits3.SelectedIndex = (cmbUnits3.Visible ? (_sectionList[listBox_Sections.SelectedIndex].Size3Metric == true ? 1 : 0) : -1);
		}

		/// <summary>
		/// Returns false only when the stored process type cannot be selected in cmbProcessType. A
		/// connection that is not open, a missing process row or an empty section list all still
		/// return true.
		/// </summary>
		private bool FetchProcessData()
		{
			using (var sql = new Sql())
			{
				// Every query below runs on this one connection, and nothing is read when it is
				// not open.
				if (sql != null && sql.ConnectionOpen)
				{
					// facDir prefixes every table name, so each facility has its own _Process,
					// _Section, _Location and _SectionHist tables; only the names used in WHERE
					// clauses go in as parameters.
					string facDir = dataFacility.FacilityDir(_facName, sql);

					// The SQL casts make the type, lab and flow columns integers so the (int)
					// unboxing below matches the returned column type.
					string query = string.Format("SELECT CAST(ProcessType AS INTEGER) AS ProcessType, EfFlow, \"Percent\", AccLocName1, AccLocName2, AccLocName3, AccLocName4, AccLocName5, AccLocName6, " +
												 "CAST(AccLab1 AS INTEGER) AS AccLab1, CAST(AccLab2 AS INTEGER) AS AccLab2, CAST(AccLab3 AS INTEGER) AS AccLab3, " +
												 "CAST(AccLab4 AS INTEGER) AS AccLab4, CAST(AccLab5 AS INTEGER) AS AccLab5, CAST(AccLab6 AS INTEGER) AS AccLab6, " +
												 "CAST(AccFlow1 AS INTEGER) AS AccFlow1, CAST(AccFlow2 AS INTEGER) AS AccFlow2, CAST(AccFlow3 AS INTEGER) AS AccFlow3, " +
												 "CAST(AccFlow4 AS INTEGER) AS AccFlow4, CAST(AccFlow5 AS INTEGER) AS AccFlow5, CAST(AccFlow6 AS INTEGER) AS AccFlow6 " +
												 "FROM \"{0}_Process\" WHERE ProcessName = @processName", facDir);

					DataTable dtProcessData = sql.ReadDataTable(query, new SqlParams("@processName", _processName, SqlDbType.VarChar));

					int temp;
					// Only the first row is used. The TryParse checks that ProcessType is numeric
					// and also keeps its value for the error message.
					if (dtProcessData.Rows.Count > 0 && int.TryParse(dtProcessData.Rows[0]["ProcessType"].ToString(), out temp))
					{
						atbProcessLocation.Text = _processName;
						try
						{
							// Setting SelectedIndex outside the combo box's item range throws
							// ArgumentOutOfRangeException, which is how an unknown process type is
							// caught. The index chosen here is later passed to DoSizeConversion
							// for every section, so this must run before the section loop.
							cmbProcessType.SelectedIndex = (int)dtProcessData.Rows[0]["ProcessType"];
						}
						catch (ArgumentOutOfRangeException ex)
						{
							ErrorHandler.Show("Invalid Process Type", string.Format("An invalid process type was encountered (value = {0}).", temp), ex);
							return false;
						}

						// The as cast turns a DBNull column into null, which leaves the text box
						// empty.
						atbSource1.Text = dtProcessData.Rows[0]["AccLocName1"] as string;
						atbSource2.Text = dtProcessData.Rows[0]["AccLocName2"] as string;
						atbSource3.Text = dtProcessData.Rows[0]["AccLocName3"] as string;
						atbSource4.Text = dtProcessData.Rows[0]["AccLocName4"] as string;
						atbSource5.Text = dtProcessData.Rows[0]["AccLocName5"] as string;
						atbSource6.Text = dtProcessData.Rows[0]["AccLocName6"] as string;

						// AccFlow holds one code per source: 1 checks the plus box, 2 checks the
						// minus box, and any other value clears both. AccLab checks the lab data
						// box only when it equals 1.
						chkbxSource1FlowPlus.Checked = (int)dtProcessData.Rows[0]["AccFlow1"] == 1;
						chkbxSource1FlowMinus.Checked = (int)dtProcessData.Rows[0]["AccFlow1"] == 2;
						chkbxSource1LabData.Checked = (int)dtProcessData.Rows[0]["AccLab1"] == 1;

						chkbxSource2FlowPlus.Checked = (int)dtProcessData.Rows[0]["AccFlow2"] == 1;
						chkbxSource2FlowMinus.Checked = (int)dtProcessData.Rows[0]["AccFlow2"] == 2;
						chkbxSource2LabData.Checked = (int)dtProcessData.Rows[0]["AccLab2"] == 1;

						chkbxSource3FlowPlus.Checked = (int)dtProcessData.Rows[0]["AccFlow3"] == 1;
						chkbxSource3FlowMinus.Checked = (int)dtProcessData.Rows[0]["AccFlow3"] == 2;
						chkbxSource3LabData.Checked = (int)dtProcessData.Rows[0]["AccLab3"] == 1;

						chkbxSource4FlowPlus.Checked = (int)dtProcessData.Rows[0]["AccFlow4"] == 1;
						chkbxSource4FlowMinus.Checked = (int)dtProcessData.Rows[0]["AccFlow4"] == 2;
						chkbxSource4LabData.Checked = (int)dtProcessData.Rows[0]["AccLab4"] == 1;

						chkbxSource5FlowPlus.Checked = (int)dtProcessData.Rows[0]["AccFlow5"] == 1;
						chkbxSource5FlowMinus.Checked = (int)dtProcessData.Rows[0]["AccFlow5"] == 2;
						chkbxSource5LabData.Checked = (int)dtProcessData.Rows[0]["AccLab5"] == 1;

						chkbxSource6FlowPlus.Checked = (int)dtProcessData.Rows[0]["AccFlow6"] == 1;
						chkbxSource6FlowMinus.Checked = (int)dtProcessData.Rows[0]["AccFlow6"] == 2;
						chkbxSource6LabData.Checked = (int)dtProcessData.Rows[0]["AccLab6"] == 1;

						atbProcessEffluent.Text = dtProcessData.Rows[0]["EfFlow"] as string;
						// The two radio buttons are set explicitly as opposites from the single
						// Percent flag.
						rbPercentOfInfluentFlow.Checked = (bool)dtProcessData.Rows[0]["Percent"];
						rbSectionFlowMeters.Checked = !rbPercentOfInfluentFlow.Checked;
					}

					// Section rows come back in the order the database returns them, and that
					// order fixes both _sectionList and the list box.
					query = string.Format("SELECT SectionName, CAST(SectionType AS INTEGER) AS \"SectionType\", FlowPercent, LocName1, LocName2, LocName3, LocName4, LocName5, Size1, Size1Metric, Size2, Size2Metric, Size3, Size3Metric, Summary " +
										  "FROM \"{0}_Section\" WHERE ProcessName = @processName", facDir);

					dtProcessData = sql.ReadDataTable(query, new SqlParams("@processName", _processName, SqlDbType.VarChar));

					foreach (DataRow dataRow in dtProcessData.Rows)
					{
						string sectionName = dataRow["SectionName"] as string;
						string sectionDesc = "";

						// Raw stored sizes and their metric flags are kept apart so each size can
						// be converted with its own flag.
						double size1 = (double)dataRow["Size1"];
						double size2 = (double)dataRow["Size2"];
						double size3 = (double)dataRow["Size3"];
						bool size1Metric = (bool)dataRow["Size1Metric"];
						bool size2Metric = (bool)dataRow["Size2Metric"];
						bool size3Metric = (bool)dataRow["Size3Metric"];

						// A description is looked up only for names that exist as locations for
						// the current license type. Otherwise it stays empty and the list entry
						// ends with a bare dash.
						if (LocationIsValid(dataRow["SectionName"] as string))
						{
							query = string.Format("SELECT Description FROM \"{0}_Location\" WHERE LocName = @sectionName", facDir);
							sectionDesc = sql.ReadString(query, new SqlParams("@sectionName", dataRow["SectionName"], SqlDbType.VarChar));
						}

						// Two parameters are needed because history rows are filtered by both
						// process and section name.
						SqlParams sqlParams = new SqlParams(new[] { new ZendeLiaSqlParam("@processName", _processName, SqlDbType.VarChar, false), new ZendeLiaSqlParam("@sectionName", sectionName, SqlDbType.VarChar, false) });
						// Only the newest history row is read, giving the section's latest service
						// state and the time it was recorded.
						query = string.Format("SELECT TOP 1 DateTime, InService " +
											  "FROM \"{0}_SectionHist\" WHERE ProcessName = @processName AND SectionName = @sectionName " +
											  "ORDER BY DateTime DESC", facDir);
						DataTable sectionHist = sql.ReadDataTable(query, sqlParams);

						// With no history the section counts as in service with a default date,
						// and a row whose InService is DBNull also counts as in service. Each size
						// is its stored value divided by the factor from DoSizeConversion (Saving
						// false), using the process type selected above.
						_sectionList.Add(new SectionData(sectionName, sectionDesc, (int)dataRow["SectionType"], (double)dataRow["FlowPercent"], 
							sectionHist.Rows.Count > 0 ? (sectionHist.Rows[0]["InService"] is DBNull) || (bool)sectionHist.Rows[0]["InService"] : true, 
							sectionHist.Rows.Count > 0 ? StringEx.ToDateTime(sectionHist.Rows[0]["DateTime"] as string) : new DateTime(),
							(bool)dataRow["Summary"], dataRow["LocName1"] as string, dataRow["LocName2"] as string, dataRow["LocName3"] as string, 
							dataRow["LocName4"] as string, dataRow["LocName5"] as string, DoSizeConversion(1, size1, cmbProcessType.SelectedIndex, (int)dataRow["SectionType"], size1Metric, false),
							DoSizeConversion(2, size2, cmbProcessType.SelectedIndex, (int)dataRow["SectionType"], size2Metric, false), DoSizeConversion(3, size3, cmbProcessType.SelectedIndex, (int)dataRow["SectionType"], size3Metric, false),
							size1Metric, size2Metric, size3Metric));
						// Entries read "Name-Description", and each entry's position matches the
						// SectionData just added.
						listBox_Sections.Items.Add(string.Format("{0}-{1}", sectionName, sectionDesc));
					}

					// dtProcessData now holds the section rows, so the first section is selected
					// only when at least one was loaded.
					if (dtProcessData.Rows.Count > 0)
					{
						listBox_Sections.SelectedIndex = 0;
					}
				}
			}

			return true;
		}

		/// <summary>
		/// A new dataFacility is created on each call, and the result is whatever its ItemExists
		/// reports for the name.
		/// </summary>
		private bool FacilityIsValid(string FacilityName)
		{
			dataFacility da = new dataFacility();
			return da.ItemExists(FacilityName);
		}

		/// <summary>
		/// The license's application split chooses the lookup: pretreatment setups check sample
		/// points, and all others check ordinary locations, both within _facName.
		/// </summary>
		private bool LocationIsValid(string LocationName)
		{
			if (ZendeLiaLicense.AppSplit(false) == dataFacility.FacilityType.PreTreatment)
			{
				return new dataLocation(_facName, dataLocation.LocType.PreSampPoint).ItemExists(new object[] { LocationName });
			}
			else
			{
				return new dataLocation(_facName, dataLocation.LocType.Location).ItemExists(new object[] { LocationName });
			}
		}

		/// <summary>
		/// Shows the location picker with this form as owner and returns the chosen LocName. It
		/// returns an empty string when nothing is picked or the name is empty, so callers test for
		/// empty rather than null. AllowFacChange is passed to the picker as given.
		/// </summary>
		private string PromptForLocation(bool AllowFacChange = false)
		{
			string returnString = "";
			dataLocation da;
			da = new dataLocation(_facName) { AllowFacChange = AllowFacChange };
			DataRow row = da.GetSelectedItem(this, _facName);
			if (row != null)
			{
				string name = row["LocName"] as string;
				if (!String.IsNullOrEmpty(name))
				{
					returnString = name;
				}
			}
			return returnString;
		}

		/// <summary>
		/// Resets the list box and every detail control to empty or unselected. Only the controls
		/// are reset; _sectionList keeps its contents.
		/// </summary>
		private void ClearSectionDetails()
		{
			listBox_Sections.Items.Clear();
			cmbSectionType.SelectedIndex = -1;
			txtPercentFlow.Text = null;
			chkbxInService.Checked = false;
			chkbxSummaryOnly.Checked = false;

			atbLocName1.Text = null;
			atbLocName2.Text = null;
			atbLocName3.Text = null;
			atbLocName4.Text = null;
			atbLocName5.Text = null;

			txtSize1.Text = null;
			txtSize2.Text = null;
			txtSize3.Text = null;
			cmbUnits1.SelectedIndex = -1;
			cmbUnits2.SelectedIndex = -1;
			cmbUnits3.SelectedIndex = -1;
		}

		/// <summary>
		/// Picks a factor from the facility type, ProcessIndex, SectionIndex and the size slot
		/// SizeType (1 to 3), then multiplies when Saving and divides when loading. The factor
		/// stays 1.0 when Metric is false or no case matches, so the value comes back unchanged.
		/// For example, a primary clarifier's size 3 stored as 10 with Metric true loads as 10 /
		/// 3.280839895013123 ≈ 3.048, and saving 3.048 gives back about 10.
		/// </summary>
		private double DoSizeConversion(int SizeType, double Value, int ProcessIndex, int SectionIndex, bool Metric, bool Saving)
		{
			double convertFactor = 1.0;
			// Non-metric sizes skip every branch below.
			if (Metric)
			{
				if (ZendeLiaLicense.AppSplit(false) == dataFacility.FacilityType.WasteWater)
				{
					// ProcessIndex is the cmbProcessType index cast to the wastewater process
					// enum, and SectionIndex is cast to the matching section enum in each case.
					switch ((ProcessDefs.ProcessTypeWastewater)ProcessIndex)
					{
						case ProcessDefs.ProcessTypeWastewater.Preliminary:
							// Preliminary sections are matched by raw index, so only section type
							// 1 with size slot 1 gets a factor.
							switch (SectionIndex)
							{
								case 1:
									if (SizeType == 1)
									{
										convertFactor = 264.17205240000004;
									}
									break;
							}
							break;

						case ProcessDefs.ProcessTypeWastewater.Primary:
							switch ((ProcessDefs.SectionTypeWASPrimary)SectionIndex)
							{
								case ProcessDefs.SectionTypeWASPrimary.Clarifier:
									if (SizeType == 1)
									{
										convertFactor = 264.17205240000004;
									}
									else if (SizeType == 2)
									{
										convertFactor = 10.76391041670972;
									}
									else if (SizeType == 3)
									{
										convertFactor = 3.280839895013123;
									}
									break;

								case ProcessDefs.SectionTypeWASPrimary.DissolvedAirFlotation:
									if (SizeType == 1)
									{
										convertFactor = 264.17205240000004;
									}
									else if (SizeType == 2)
									{
										convertFactor = 10.76391041670972;
									}
									break;
							}
							break;

						case ProcessDefs.ProcessTypeWastewater.Secondary:
							switch ((ProcessDefs.SectionTypeWASSecondary)SectionIndex)
							{
								// The two separate ifs act like else-if here, since SizeType holds
								// only one value.
								case ProcessDefs.SectionTypeWASSecondary.TricklingFilter:
									if (SizeType == 1)
									{
										convertFactor = 264.17205240000004;
									}

									if (SizeType == 2)
									{
										convertFactor = 10.76391041670972;
									}
									break;

								case ProcessDefs.SectionTypeWASSecondary.AerationTank:
								case ProcessDefs.SectionTypeWASSecondary.Contact:
								case ProcessDefs.SectionTypeWASSecondary.Stabilization:
									if (SizeType == 1)
									{
										convertFactor = 264.17205240000004;
									}
									break;

								// For this section type, slot 1 takes the factor 10.76391041670972
								// that other section types use for slot 2.
								case ProcessDefs.SectionTypeWASSecondary.RotatingBioContactor:
									if (SizeType == 1)
									{
										convertFactor = 10.76391041670972;
									}
									break;

								case ProcessDefs.SectionTypeWASSecondary.Clarifier:
									if (SizeType == 1)
									{
										convertFactor = 264.17205240000004;
									}
									else if (SizeType == 2)
									{
										convertFactor = 10.76391041670972;
									}
									else if (SizeType == 3)
									{
										convertFactor = 3.280839895013123;
									}
									break;
							}
							break;

						case ProcessDefs.ProcessTypeWastewater.Tertiary:
							switch ((ProcessDefs.SectionTypeWASTertiary)SectionIndex)
							{
								case ProcessDefs.SectionTypeWASTertiary.RapidMixing:
								case ProcessDefs.SectionTypeWASTertiary.Flocculation:
									if (SizeType == 1)
									{
										convertFactor = 10.76391041670972;
									}
									break;

								case ProcessDefs.SectionTypeWASTertiary.Clarifier:
									if (SizeType == 1)
									{
										convertFactor = 264.17205240000004;
									}
									else if (SizeType == 2)
									{
										convertFactor = 10.76391041670972;
									}
									else if (SizeType == 3)
									{
										convertFactor = 3.280839895013123;
									}
									break;
							}
							break;

						case ProcessDefs.ProcessTypeWastewater.SolidsHandling:
							switch ((ProcessDefs.SectionTypeWASSolidsHandling)SectionIndex)
							{
								case ProcessDefs.SectionTypeWASSolidsHandling.Conditioning:
									if (SizeType == 1)
									{
										convertFactor = 264.17205240000004;
									}
									break;

								case ProcessDefs.SectionTypeWASSolidsHandling.DewaterBeltPress:
									// Slot 1 returns 0 at once, for loading and saving alike,
									// without using Value.
									if (SizeType == 1)
									{
										return 0;
									}
									break;

								case ProcessDefs.SectionTypeWASSolidsHandling.DewaterVacuumFilter:
								case ProcessDefs.SectionTypeWASSolidsHandling.DewaterDryingBeds:
									if (SizeType == 1)
									{
										convertFactor = 10.76391041670972;
									}
									break;

								case ProcessDefs.SectionTypeWASSolidsHandling.StabilizationAnaerobic:
								case ProcessDefs.SectionTypeWASSolidsHandling.StabilizationAerobic:
									if (SizeType == 1)
									{
										convertFactor = 264.17205240000004;
									}
									else if (SizeType == 2)
									{
										convertFactor = 3.280839895013123;
									}
									break;

								case ProcessDefs.SectionTypeWASSolidsHandling.ThickeningDAF:
									if (SizeType == 1)
									{
										convertFactor = 264.17205240000004;
									}
									else if (SizeType == 2)
									{
										convertFactor = 10.76391041670972;
									}
									break;

								case ProcessDefs.SectionTypeWASSolidsHandling.ThickeningGravity:
									if (SizeType == 1)
									{
										convertFactor = 264.17205240000004;
									}
									else if (SizeType == 2)
									{
										convertFactor = 10.76391041670972;
									}
									else if (SizeType == 3)
									{
										convertFactor = 3.280839895013123;
									}
									break;
							}
							break;

						case ProcessDefs.ProcessTypeWastewater.Disinfection:
							// Disinfection matches only raw section index 0 with size slot 1.
							switch (SectionIndex)
							{
								case 0:
									switch (SizeType)
									{
										case 1:
											convertFactor = 264.17205240000004;
											break;
									}
									break;
							}
							break;
					}
				}
				else if (ZendeLiaLicense.AppSplit(false) == dataFacility.FacilityType.Water)
				{
					// Water facilities use their own process and section enums. Any other facility
					// type keeps the factor at 1.0.
					switch ((ProcessDefs.ProcessTypeWater)ProcessIndex)
					{
						case ProcessDefs.ProcessTypeWater.Pretreatment:
							switch ((ProcessDefs.SectionTypeWTRPretreatment)SectionIndex)
							{
								case ProcessDefs.SectionTypeWTRPretreatment.Sedimentation:
									if (SizeType == 1)
									{
										convertFactor = 264.17205240000004;
									}
									else if (SizeType == 2)
									{
										convertFactor = 10.76391041670972;
									}
									else if (SizeType == 3)
									{
										convertFactor = 3.280839895013123;
									}
									break;

								case ProcessDefs.SectionTypeWTRPretreatment.Aeration:
									if (SizeType == 1)
									{
										convertFactor = 264.17205240000004;
									}
									break;
							}
							break;

						case ProcessDefs.ProcessTypeWater.Treatment:
							switch ((ProcessDefs.SectionTypeWTRTreatment)SectionIndex)
							{
								case ProcessDefs.SectionTypeWTRTreatment.Flocculation:
								case ProcessDefs.SectionTypeWTRTreatment.OtherTreatment:
								case ProcessDefs.SectionTypeWTRTreatment.FlashMixing:
								case ProcessDefs.SectionTypeWTRTreatment.Coagulation:
									if (SizeType == 1)
									{
										convertFactor = 264.17205240000004;
									}
									break;

								case ProcessDefs.SectionTypeWTRTreatment.Filtration:
									if (SizeType == 1)
									{
										convertFactor = 10.76391041670972;
									}
									else if (SizeType == 2)
									{
										// Filtration and ion exchange use the factor 15.850323144
										// for slot 2, and ion exchange adds a third factor for
										// slot 3.
										convertFactor = 15.850323144;
									}
									break;

								case ProcessDefs.SectionTypeWTRTreatment.IonExchange:
									if (SizeType == 1)
									{
										convertFactor = 10.76391041670972;
									}
									else if (SizeType == 2)
									{
										convertFactor = 15.850323144;
									}
									else if (SizeType == 3)
									{
										convertFactor = 35.31466672148858;
									}
									break;

								case ProcessDefs.SectionTypeWTRTreatment.Sedimentation:
									if (SizeType == 1)
									{
										convertFactor = 264.17205240000004;
									}
									else if (SizeType == 2)
									{
										convertFactor = 10.76391041670972;
									}
									else if (SizeType == 3)
									{
										convertFactor = 3.280839895013123;
									}
									break;
							}
							break;

						case ProcessDefs.ProcessTypeWater.SolidsHandling:
							switch ((ProcessDefs.SectionTypeWTRSolidsHandling)SectionIndex)
							{
								case ProcessDefs.SectionTypeWTRSolidsHandling.DewaterBeltPress:
									// Here the factor becomes 0.0, so saving this slot always
									// yields 0.
									if (SizeType == 1)
									{
										convertFactor = 0.0;
									}
									break;

								case ProcessDefs.SectionTypeWTRSolidsHandling.DewaterDryingBeds:
									if (SizeType == 1)
									{
										convertFactor = 10.76391041670972;
									}
									break;

								case ProcessDefs.SectionTypeWTRSolidsHandling.ThickeningGravity:
									if (SizeType == 1)
									{
										convertFactor = 264.17205240000004;
									}
									else if (SizeType == 2)
									{
										convertFactor = 10.76391041670972;
									}
									else if (SizeType == 3)
									{
										convertFactor = 3.280839895013123;
									}
									break;
							}
							break;

						case ProcessDefs.ProcessTypeWater.TreatedWater:
							// Treated water matches only section index 0 with size slot 1.
							if (SectionIndex == 0)
							{
								if (SizeType == 1)
								{
									convertFactor = 264.17205240000004;
								}
							}
							break;
					}
				}
			}

			// Saving multiplies and loading divides, so one factor serves both directions, and a
			// load followed by a save returns the stored value.
			if (Saving)
			{
				return Value * convertFactor;
			}

			return Value / convertFactor;
		}

		#region Dispose

		/// <summary>
		/// Disposes the designer component container when disposing is true, then lets the base
		/// form release its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
	}
}
