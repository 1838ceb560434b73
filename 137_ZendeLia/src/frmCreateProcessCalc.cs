/*
 * Shows, for one named process, the location and parameter calculations that would be created, and
 * on request writes them as rows of the LP table. Load reads the single matching Process row into
 * _processInfo and calls CreateCalcs(true), which only fills the list view. The Create button
 * calls CreateCalcs(false), which walks the same loops and replaces each LP row with a delete
 * followed by an insert, so the list and the written rows come from one piece of logic. That work
 * runs inside a delegate given to ZendeLiaProgress.ShowDialog. List changes go through helpers
 * that switch to the UI thread with Invoke when needed. Print renders the list through a
 * ZendeLiaLLPrint object kept in a field until the next print or until the form closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZendeLia
{
	/// <summary>
	/// Dialog that needs a facility name, a process name and the caller's section list before Load
	/// runs, because every database lookup is keyed on them.
	/// </summary>
	public class frmCreateProcessCalc : ZendeLia.ZendeLiaForm
	{
		/// <summary>
		/// Facility name given by the caller. It is used to build facility-specific SQL and to
		/// resolve FacDir, the key stored in every LP row this form writes.
		/// </summary>
		private string _facName = "";
		/// <summary>
		/// Process location name. An LP or location row whose LocName equals it is treated as the
		/// process itself rather than as a section.
		/// </summary>
		private string _processName = "";
		/// <summary>
		/// Filled in Load from the one Process row matching _processName. CreateCalcs reads it
		/// without checking for null, so CreateCalcs can only run after Load has set it.
		/// </summary>
		private ProcessInfo _processInfo = null;
		/// <summary>
		/// Kept as a field so the print object stays alive after PrintCalculationList returns. It
		/// is disposed when the next print starts or when the form closes.
		/// </summary>
		private ZendeLiaLLPrint _llPrint = null;

		/// <summary>
		/// Replaced by the constructor argument, so it holds the caller's list itself. CreateCalcs
		/// queries it by Name and SectionType and reads SummaryOnly and LocName1 to LocName5.
		/// </summary>
		private List<SectionData> _sectionData = new List<SectionData>();

		/// <summary>
		/// Only stores the arguments and configures the list view; all database work waits for
		/// Load.
		/// </summary>
		public frmCreateProcessCalc(string FacName, string ProcessName, List<SectionData> SectionData)
		{
			InitializeComponent();

			// Starts as None. It becomes OK after a successful Create or Abort when Load cannot
			// find the process.
			DialogResult = DialogResult.None;
			// Parent and Owner are read at construction time, so only a parent or owner already
			// assigned at that point gives CenterParent.
			StartPosition = this.Parent != null || this.Owner != null ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;

			_facName = FacName;
			_processName = ProcessName;
			_sectionData = SectionData;

			// A read-only, single-select details grid. Sorting is off so rows stay in the order
			// CreateCalcs adds them, which PrintCalculationList relies on when it treats row 0 as
			// a heading.
			listView.Scrollable = true;
			listView.FullRowSelect = true;
			listView.MultiSelect = false;
			listView.HideSelection = false;
			listView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			listView.AutoArrange = false;
			listView.CheckBoxes = false;
			listView.GridLines = false;
			listView.LabelEdit = false;
			listView.LabelWrap = false;
			listView.ShowGroups = false;
			listView.Sorting = SortOrder.None;
			listView.View = View.Details;
		}

		/// <summary>
		/// Builds the toolbar buttons and columns, then resolves the process and runs the display
		/// pass, or aborts and closes when the process cannot be found.
		/// </summary>
		private void frmCreateProcessCalc_Load(object sender, EventArgs e)
		{
			Icon = ZendeLiaImaging.IconFromImage(SharedResources.Properties.Resources.Processes_16x);

			// The asterisk described here is what CreateCalcs puts before the location of a
			// section calculation whose prerequisite parameter is not yet in LP.
			statusBar_Main.ZendeLia_StatusText = "The following parameters and calculations are provided for the current Process.\nItems marked with an asterisk (*) are unavailable and will NOT be created.";
			help.SetHelpKeyword(this, "CreateProcessCalc.htm");

			// The Create and Print buttons are built at run time and right-aligned on the status
			// strip. The extra right padding on Print keeps it off the edge.
			ToolStripButton btn = new ToolStripButton();
			btn.Name = "btnCreate";
			btn.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
			btn.Image = ZendeLiaImaging.GetOffice2013Image16("checkbox");
			btn.TextAlign = ContentAlignment.MiddleLeft;
			btn.ToolTipText = "Create all calculations";
			btn.Alignment = ToolStripItemAlignment.Right;
			btn.Text = "Create";
			btn.Click += btnCreate_Click;
			statusBar_Main.Items.Add(btn);

			btn = new ToolStripButton();
			btn.Name = "btnPrint";
			btn.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
			btn.Image = ZendeLiaImaging.GetOffice2013Image16("print");
			btn.TextAlign = ContentAlignment.MiddleLeft;
			btn.ToolTipText = "Print calculation list";
			btn.Alignment = ToolStripItemAlignment.Right;
			btn.Padding = new Padding(0, 0, 10, 0);
			btn.Text = "Print";
			btn.Click += btnPrint_Click;
			statusBar_Main.Items.Add(btn);
			statusBar_Main.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;

			// Four columns. Every row that CreateCalcs adds supplies its values in this order:
			// location, parameter, description, dependencies.
			listView.Columns.Add("Location", "Location", 120, HorizontalAlignment.Left, -1);
			listView.Columns.Add("Parameter", "Parameter", 120, HorizontalAlignment.Left, -1);
			listView.Columns.Add("Description", "Description", 140, HorizontalAlignment.Left, -1);
			listView.Columns.Add("Dependencies", "Dependencies", 300, HorizontalAlignment.Left, -1);

			// An empty process name cannot be looked up, so the form reports it, sets Abort and
			// closes without touching the database.
			if (!string.IsNullOrEmpty(_processName))
			{
				using (Sql sql = new Sql())
				{
					if (sql != null && sql.ConnectionOpen)
					{
						// FacilitySql builds the statement text for the given facility. The
						// process name is passed as a parameter.
						string statement = dataFacility.FacilitySql("SELECT * FROM {0}Process WHERE ProcessName = @processName", _facName, sql);
						DataTable dt = sql.ReadDataTable(statement, new SqlParams("@processName", _processName, SqlDbType.VarChar));
						// Exactly one row is required. Zero rows and several rows both lead to the
						// warning and Abort.
						if (dt.Rows.Count == 1)
						{
							_processInfo = new ProcessInfo(dt.Rows[0]);
							if (_processInfo != null)
							{
								// Runs the display pass, which only fills the list and writes
								// nothing.
								CreateCalcs(true);
							}
						}
						else
						{
							// This path is reached only when the connection opened. If it did not
							// open, no message is shown and the form stays open with an empty
							// list.
							ZendeLiaMessageBox.Show(string.Format("Unable to derive process information from name '{0}'.\n\nWas this process successfully saved?", _processName), "Cannot Continue", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							DialogResult = DialogResult.Abort;
							Close();
						}
					}
				}
			}
			else
			{
				ZendeLiaMessageBox.Show(this, "An empty or otherwise invalid Process Name was sent.\n\nCannot continue without a valid Process Name.", "Cannot Continue", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				DialogResult = DialogResult.Abort;
				Close();
			}
			userVars.ReadOptions();
		}

		/// <summary>
		/// Releases the print object, if one was created, when the dialog closes.
		/// </summary>
		private void frmCreateProcessCalc_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (_llPrint != null)
			{
				_llPrint.Dispose();
			}
		}

		/// <summary>
		/// Runs the write pass. CreateCalcs has a single return, which yields true, so the dialog
		/// closes with OK once the progress dialog returns.
		/// </summary>
		private void btnCreate_Click(object sender, EventArgs e)
		{
			if (CreateCalcs(false))
			{
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		/// <summary>
		/// Has three stages over the facility's data. First, a flow calculation for the process
		/// location and for each matching non-summary section. Second, for the process location
		/// only, chains of derived parameters for each measured parameter. Third, section
		/// calculations taken from the ProcessCalc tables. OnlyForDisplay decides whether each
		/// stage adds list rows or rewrites LP rows.
		/// </summary>
		private bool CreateCalcs(bool OnlyForDisplay)
		{
			// Pass FALSE argument to actually create the calculations. TRUE to display only.
			// We call this method twice, first to fill the ListView, then to actually create the calcs when the user clicks the Create button.
			ZendeLiaProgress.ShowDialog(this, null, delegate (ZendeLiaProgress progress)
			{
				// Sets the appearance and status text of the progress dialog that hosts the work
				// below.
				progress.Style = ProgressBarStyle.Continuous;
				progress.Status = "Creating calculations...";

				// Use metric flag.
				bool metric = Sql.GetOptionBoolean("Metric");
				// A reusable buffer for one list row. It is cleared before each row and turned
				// into an array when passed to AddToListView.
				List<string> descRecords = new List<string>();
				string statement = "";

				using (Sql sql = new Sql())
				{
					if (sql != null && sql.ConnectionOpen)
					{
						// FacDir is stored in every LP row and names the per-facility Location and
						// Chemical tables. When it is empty, all three stages are skipped.
						string FacDir = dataFacility.FacilityDir(_facName, sql);
						if (!string.IsNullOrEmpty(FacDir))
						{
							// The table name cannot be sent as a parameter, so FacDir is passed
							// through StringEx.SqlSafe before it goes into the text. Rows with a
							// null LocName are ignored.
							foreach (DataRow dr in sql.ReadDataTable(string.Format("SELECT LocName FROM \"{0}_Location\"", StringEx.SqlSafe(FacDir))).Rows)
							{
								if (!(dr["LocName"] is DBNull))
								{
									bool containsLocation = false;  // This LocName should be considered.
									bool containsSection = false;  // This LocName is really a section.
									string locName = (dr["LocName"] as string);

									// The process's own location takes part in both the flow stage
									// and the parameter stage.
									if (locName.Equals(_processName))
									{
										containsLocation = true;
										containsSection = false;
									}
									else if (_sectionData.Count(i => i.Name.Equals(locName) && !i.SummaryOnly) == 1)
									{
										SectionData sd = _sectionData.Single(i => i.Name.Equals(locName));
										containsLocation = true;
										containsSection = true;
									}

									// Locations that are neither the process nor such a section
									// get no calculations.
									if (containsLocation)
									{
										// Add flow calculation.

										// Skip if not PrcntFlw and section.
										if (containsSection && !_processInfo.PercentFlow)
										{
											continue;
										}

										string flow;
										if (metric)
										{
											flow = "Flow KM3/Day";
										}
										else
										{
											flow = "Flow Mgd";
										}

										if (OnlyForDisplay)
										{
											// The process location first gets a header row: its
											// name plus " Process", and the process type name,
											// with empty description and dependency columns.
											descRecords.Clear();

											if (!containsSection)
											{
												descRecords.Add(locName + " Process");
												descRecords.Add(ProcessDefs.GetProcessNameFromInt(ZendeLiaLicense.AppSplit(), _processInfo.ProcessType));
												descRecords.Add(null);
												descRecords.Add(null);

												AddToListView(descRecords.ToArray());
											}

											descRecords.Clear();
											// The four-space indent marks child rows under a
											// header. The section stage builds the same prefix
											// when it searches for rows to replace.
											descRecords.Add("    " + locName);
											descRecords.Add(flow);

											statement = "SELECT Description FROM \"Parameter\" WHERE ParName = @parName";
											descRecords.Add(sql.ReadString(statement, new SqlParams("@parName", flow, SqlDbType.VarChar)));

											// A section's flow depends on the process flow, for
											// example "PRI:Flow Mgd". The process flow shows a
											// generic source and flow dependency.
											if (containsSection)
											{
												descRecords.Add(_processName + ":" + flow);
											}
											else
											{
												descRecords.Add(@"(source):(flow)");
											}

											AddToListView(descRecords.ToArray());
										}
										else
										{
											// The write pass deletes any existing row for this
											// location and flow parameter before inserting, so
											// running Create again replaces rows instead of
											// duplicating them. The insert runs only if the delete
											// succeeded.
											statement = "DELETE FROM LP WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName";
											SqlParams sp = new SqlParams(new ZendeLiaSqlParam[] {
												new ZendeLiaSqlParam("@facDir", FacDir, SqlDbType.VarChar, false),
												new ZendeLiaSqlParam("@locName", locName, SqlDbType.VarChar, false),
												new ZendeLiaSqlParam("@parName", flow, SqlDbType.VarChar, false) } );
											if (sql.Execute(statement, sp))
											{
												statement = "SELECT Description, Units, ParDecimal FROM \"Parameter\" WHERE ParName = @parName";
												DataTable dt = sql.ReadDataTable(statement, sp);
												statement = "INSERT INTO LP (FacDir, LocName, ParName, Description, Units, ParDecimal, Protected, Formula, FormulaName, LowerLimit, UpperLimit) VALUES (@facDir, @locName, @parName, @description, @units, @parDecimal, @protected, @formula, @formulaName, @lowerLimit, @upperLimit)";
												// When the Parameter table defines the flow
												// parameter, its description, units and decimals are
												// copied. Otherwise defaults are used: "Section
												// Flow", KM3/D or MGD, and 2 decimals. Both branches
												// mark the row protected, store it as a formula, and
												// pick the section or process accumulation formula.
												if (dt.Rows.Count > 0)
												{
													sp = new SqlParams(new ZendeLiaSqlParam[] {
														new ZendeLiaSqlParam("@facDir", FacDir, SqlDbType.VarChar, false),
														new ZendeLiaSqlParam("@locName", locName, SqlDbType.VarChar, false),
														new ZendeLiaSqlParam("@parName", flow, SqlDbType.VarChar, false),
														new ZendeLiaSqlParam("@description", dt.Rows[0]["Description"], SqlDbType.VarChar, false),
														new ZendeLiaSqlParam("@units", dt.Rows[0]["Units"], SqlDbType.VarChar, false),
														new ZendeLiaSqlParam("@parDecimal", dt.Rows[0]["ParDecimal"], SqlDbType.SmallInt, false),
														new ZendeLiaSqlParam("@protected", true, SqlDbType.Bit, false),
														new ZendeLiaSqlParam("@formula", true, SqlDbType.Bit, false),
														new ZendeLiaSqlParam("@formulaName", containsSection ? "~accum section" : "~accum process", SqlDbType.VarChar, false),
														new ZendeLiaSqlParam("@lowerLimit", TypedData.Blank.Value, SqlDbType.Float, false),
														new ZendeLiaSqlParam("@upperLimit", TypedData.Blank.Value, SqlDbType.Float, false) } );
												}
												else
												{
													sp = new SqlParams(new ZendeLiaSqlParam[] {
														new ZendeLiaSqlParam("@facDir", FacDir, SqlDbType.VarChar, false),
														new ZendeLiaSqlParam("@locName", locName, SqlDbType.VarChar, false),
														new ZendeLiaSqlParam("@parName", flow, SqlDbType.VarChar, false),
														new ZendeLiaSqlParam("@description", "Section Flow", SqlDbType.VarChar, false),
														new ZendeLiaSqlParam("@units", metric ? "KM3/D" : "MGD", SqlDbType.VarChar, false),
														new ZendeLiaSqlParam("@parDecimal", 2, SqlDbType.SmallInt, false),
														new ZendeLiaSqlParam("@protected", true, SqlDbType.Bit, false),
														new ZendeLiaSqlParam("@formula", true, SqlDbType.Bit, false),
														new ZendeLiaSqlParam("@formulaName", containsSection ? "~accum section" : "~accum process", SqlDbType.VarChar, false),
														new ZendeLiaSqlParam("@lowerLimit", TypedData.Blank.Value, SqlDbType.Float, false),
														new ZendeLiaSqlParam("@upperLimit", TypedData.Blank.Value, SqlDbType.Float, false) } );
												}

												// A failed insert is only logged. The loop carries
												// on with the next location.
												if (!sql.Execute(statement, sp))
												{
													ErrorHandler.WriteError(string.Format("Failed to insert flow LP in Process Create Calc ({0}).", dt.Rows.Count > 0 ? "existing Par" : "new Par"));
												}
											}
										}

										// Derived parameter chains are built only at the process
										// location. Sections were either skipped above or stop
										// after their flow row.
										if (!containsSection)
										{
											// Add calculations for every parameter measured at this process location, defined in the Process Calcs.

											// Defined parameters
											statement = "SELECT FacDir, LocName, ParName, Description, Units, ParDecimal, Protected, Hourly, HourlyType, Formula, FormulaName, LowerLimit, UpperLimit, ApplicationEntry FROM LP WHERE FacDir = @facDir";
											// Every LP row of the facility is read, then filtered
											// in code by location.
											foreach (DataRow parameterDataRow in sql.ReadDataTable(statement, new SqlParams("@facDir", FacDir, SqlDbType.VarChar)).Rows)
											{
												if (!(parameterDataRow["LocName"] is DBNull))
												{
													string parametersLocationName = parameterDataRow["LocName"] as string;

													// Keeps parameters measured at the process itself,
													// or at any of the six source locations flagged as
													// lab sources.
													if (parametersLocationName.Equals(_processName) ||
														(_processInfo.Source1IsLab && parametersLocationName.Equals(_processInfo.SourceLoc1)) ||
														(_processInfo.Source2IsLab && parametersLocationName.Equals(_processInfo.SourceLoc2)) ||
														(_processInfo.Source3IsLab && parametersLocationName.Equals(_processInfo.SourceLoc3)) ||
														(_processInfo.Source4IsLab && parametersLocationName.Equals(_processInfo.SourceLoc4)) ||
														(_processInfo.Source5IsLab && parametersLocationName.Equals(_processInfo.SourceLoc5)) ||
														(_processInfo.Source6IsLab && parametersLocationName.Equals(_processInfo.SourceLoc6)))
													{
														// Names starting with '~' are skipped, so parameters
														// this stage created earlier are never used as a
														// base for new chains. "Diss Oxygen" is excluded by
														// name.
														if ((parameterDataRow["ParName"] as string)[0] != '~' && !(parameterDataRow["ParName"] as string).Equals("Diss Oxygen"))
														{
															statement = "SELECT Description, Units, ParDecimal FROM \"Parameter\" WHERE ParName = @parName";
															// A base parameter with no Parameter row gets no
															// derived calculations.
															DataTable dt = sql.ReadDataTable(statement, new SqlParams("@parName", parameterDataRow["ParName"] as string, SqlDbType.VarChar));
															if (dt.Rows.Count > 0)
															{
																string addCalcTypeAndParameterName = "";
																// Picks where the chain starts. A Chemical UnitType
																// of 0 to 3 starts at "~C". Units listed in
																// userVars.ConcUnits, or the two solids percentages,
																// start at "~L". Anything else leaves the string
																// empty, so the while loop never runs.
																statement = string.Format("SELECT CAST(UnitType AS INTEGER) FROM {0}_Chemical WHERE ParName = @parName", StringEx.SqlSafe(FacDir));
																int temp = sql.ReadInt(statement, new SqlParams("@parName", parameterDataRow["ParName"] as string, SqlDbType.VarChar));
																if (temp >= 0 && temp < 4)
																{
																	addCalcTypeAndParameterName = "~C";
																}
																else if (userVars.ConcUnits.ContainsKey(dt.Rows[0]["Units"] as string) || (parameterDataRow["ParName"] as string).Equals("Solids %") || (parameterDataRow["ParName"] as string).Equals("Solids Vol %"))
																{
																	addCalcTypeAndParameterName = "~L";
																}

																// Each pass builds one derived parameter. The string
																// holds "~" plus a type letter, with the base name
																// appended, and the else-if chain at the bottom of
																// the loop sets the next two-character code, or ""
																// to stop.
																while (addCalcTypeAndParameterName.StartsWith("~"))
																{
																	string verifiedProcessParameterName = parameterDataRow["ParName"] as string;
																	// New parameter is added as the current parameter name prepended by ~, ParName is assigned max 16 chars.
																	if (verifiedProcessParameterName.Length > 14)
																	{
																		// The name is limited to 16 characters: two for the
																		// code and up to 14 from the base. For example,
																		// "Total Suspended Solids" gives "~LTotal Suspende".
																		addCalcTypeAndParameterName += verifiedProcessParameterName.Substring(0, 14);
																	}
																	else
																	{
																		addCalcTypeAndParameterName += verifiedProcessParameterName;
																	}
																	string newParameterName = addCalcTypeAndParameterName;
																	string newDescription = "";
																	string newUnits = "";

																	statement = "SELECT Description, Units, ParDecimal FROM \"Parameter\" WHERE ParName = @parName";
																	// The base parameter's description and units are the
																	// defaults. Every case of the switch except '~'
																	// overwrites them.
																	DataTable dt2 = sql.ReadDataTable(statement, new SqlParams("@parName", verifiedProcessParameterName, SqlDbType.VarChar));
																	if (dt2.Rows.Count > 0)
																	{
																		newDescription = dt2.Rows[0]["Description"] as string;
																		newUnits = dt2.Rows[0]["Units"] as string;
																	}

																	// Each type letter sets the description suffix and
																	// units. The description is the text after the
																	// two-character code plus the suffix, kept within 30
																	// characters. For example, "~LBOD" becomes "BOD
																	// Loading" with units LB, or KG when metric.
																	switch (addCalcTypeAndParameterName[1])
																	{
																		case 'L':
																			{
																				string append = " Loading";
																				int maximumLength = 30 - append.Length;
																				newDescription = (addCalcTypeAndParameterName.Length > maximumLength ? addCalcTypeAndParameterName.Substring(2, maximumLength) : addCalcTypeAndParameterName.Substring(2)) + append;
																				newUnits = metric ? "KG" : "LB";
																				break;
																			}
																		case 'R':
																			{
																				string append = " Removed";
																				int maximumLength = 30 - append.Length;
																				newDescription = (addCalcTypeAndParameterName.Length > maximumLength ? addCalcTypeAndParameterName.Substring(2, maximumLength) : addCalcTypeAndParameterName.Substring(2)) + append;
																				newUnits = metric ? "KG" : "LB";
																				break;
																			}
																		case 'P':
																			{
																				string append = " % Removed";
																				int maximumLength = 30 - append.Length;
																				newDescription = (addCalcTypeAndParameterName.Length > maximumLength ? addCalcTypeAndParameterName.Substring(2, maximumLength) : addCalcTypeAndParameterName.Substring(2)) + append;
																				newUnits = "%";
																				break;
																			}
																		case 'X':
																			{
																				string append = " Remaining";
																				int maximumLength = 30 - append.Length;
																				newDescription = (addCalcTypeAndParameterName.Length > maximumLength ? addCalcTypeAndParameterName.Substring(2, maximumLength) : addCalcTypeAndParameterName.Substring(2)) + append;
																				newUnits = metric ? "KG" : "LB";
																				break;
																			}
																		case 'K':
																			{
																				string append = " Remaining";
																				int maximumLength = 30 - append.Length;
																				newDescription = (addCalcTypeAndParameterName.Length > maximumLength ? addCalcTypeAndParameterName.Substring(2, maximumLength) : addCalcTypeAndParameterName.Substring(2)) + append;
																				newUnits = "KG";
																				break;
																			}
																		case '~':
																			// The "~~" step writes the base parameter itself,
																			// under its original name, at the process location,
																			// keeping the description and units from the
																			// Parameter table.
																			newParameterName = parameterDataRow["ParName"] as string;
																			break;
																		case 'C':
																			{
																				string append = " Concentration";
																				int maximumLength = 30 - append.Length;
																				newDescription = (addCalcTypeAndParameterName.Length > maximumLength ? addCalcTypeAndParameterName.Substring(2, maximumLength) : addCalcTypeAndParameterName.Substring(2)) + append;
																				newUnits = "MGL";
																				break;
																			}
																		case '#':
																			{
																				string append = " Qty/MG";
																				int maximumLength = 30 - append.Length;
																				newDescription = (addCalcTypeAndParameterName.Length > maximumLength ? addCalcTypeAndParameterName.Substring(2, maximumLength) : addCalcTypeAndParameterName.Substring(2)) + append;
																				newUnits = "LB/MG";
																				break;
																			}
																		case '$':
																			{
																				string append = " Cost";
																				int maximumLength = 30 - append.Length;
																				newDescription = (addCalcTypeAndParameterName.Length > maximumLength ? addCalcTypeAndParameterName.Substring(2, maximumLength) : addCalcTypeAndParameterName.Substring(2)) + append;
																				newUnits = "$";
																				break;
																			}
																		case '&':
																			{
																				string append = " Cost/MG";
																				if (metric) append = " Cost/KM3";
																				int maximumLength = 30 - append.Length;
																				newDescription = (addCalcTypeAndParameterName.Length > maximumLength ? addCalcTypeAndParameterName.Substring(2, maximumLength) : addCalcTypeAndParameterName.Substring(2)) + append;
																				newUnits = metric ? "$/KM3" : "$/MG";
																				break;
																			}
																		case '*':
																			{
																				string append = " Qty/Ton";
																				int maximumLength = 30 - append.Length;
																				newDescription = (addCalcTypeAndParameterName.Length > maximumLength ? addCalcTypeAndParameterName.Substring(2, maximumLength) : addCalcTypeAndParameterName.Substring(2)) + append;
																				newUnits = metric ? "KG/TON" : "LB/TON";
																				break;
																			}
																	} // end switch

																	// Per-ton ('*') parameters are only listed or
																	// written for solids processes. The chain still
																	// advances below either way.
																	if (addCalcTypeAndParameterName[1] != '*' ||
																		ProcessDefs.IsSolidsProcess(ZendeLiaLicense.AppSplit(), _processInfo.ProcessType))
																	{
																		if (OnlyForDisplay)
																		{
																			descRecords.Clear();
																			descRecords.Add("    " + (dr["LocName"] as string));

																			if (string.IsNullOrEmpty(newParameterName))
																			{
																				descRecords.Add(addCalcTypeAndParameterName);
																			}
																			else
																			{
																				descRecords.Add(newParameterName);
																			}
																			descRecords.Add(newDescription);
																			// Loading rows get only the source dependency,
																			// remaining ('X') rows get only the effluent one,
																			// and the other types get both entries. For example,
																			// with effluent location EFF, ~RBOD adds
																			// "(source):BOD, Flow Mgd" and ", EFF:BOD,
																			// EFF:(flow)".
																			if (addCalcTypeAndParameterName[1] != 'X' || addCalcTypeAndParameterName[0] != '~')
																			{
																				descRecords.Add(string.Format("(source):{0}, {1}",
																					addCalcTypeAndParameterName[0] == '~' ? addCalcTypeAndParameterName.Substring(2) : addCalcTypeAndParameterName,
																					metric ? "Flow KM3/Day" : "Flow Mgd"));
																			}
																			if (addCalcTypeAndParameterName[1] != 'L' && 
																				addCalcTypeAndParameterName[0] == '~')
																			{
																				descRecords.Add(string.Format("{0}{1}:{2}, {1}:(flow)", addCalcTypeAndParameterName[1] != 'X' ? ", " : "",
																					_processInfo.EffluentLoc, addCalcTypeAndParameterName[0] == '~' ? addCalcTypeAndParameterName.Substring(2) : addCalcTypeAndParameterName));
																			}

																			AddToListView(descRecords.ToArray());
																		}
																		else
																		{
																			// Delete then insert, as in the flow stage. Derived
																			// parameters are written as protected with 3
																			// decimals, and no formula columns are set.
																			statement = "DELETE FROM LP WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName";
																			SqlParams sp = new SqlParams(new ZendeLiaSqlParam[] {
																				new ZendeLiaSqlParam("@facDir", FacDir, SqlDbType.VarChar, false),
																				new ZendeLiaSqlParam("@locName", dr["LocName"] as string, SqlDbType.VarChar, false),
																				new ZendeLiaSqlParam("@parName", newParameterName, SqlDbType.VarChar, false) } );
																			if (sql.Execute(statement, sp))
																			{
																				statement = "INSERT INTO LP (FacDir, LocName, ParName, Description, Units, ParDecimal, Protected, LowerLimit, UpperLimit) VALUES (@facDir, @locName, @parName, @description, @units, @parDecimal, @protected, @lowerLimit, @upperLimit)";
																				sp = new SqlParams(new ZendeLiaSqlParam[] {
																					new ZendeLiaSqlParam("@facDir", FacDir, SqlDbType.VarChar, false),
																					new ZendeLiaSqlParam("@locName", dr["LocName"], SqlDbType.VarChar, false),
																					new ZendeLiaSqlParam("@parName", newParameterName, SqlDbType.VarChar, false),
																					new ZendeLiaSqlParam("@description", newDescription, SqlDbType.VarChar, false),
																					new ZendeLiaSqlParam("@units", newUnits, SqlDbType.VarChar, false),
																					new ZendeLiaSqlParam("@parDecimal", 3, SqlDbType.SmallInt, false),
																					new ZendeLiaSqlParam("@protected", true, SqlDbType.Bit, false),
																					new ZendeLiaSqlParam("@lowerLimit", TypedData.Blank.Value, SqlDbType.Float, false),
																					new ZendeLiaSqlParam("@upperLimit", TypedData.Blank.Value, SqlDbType.Float, false) } );
																				if (!sql.Execute(statement, sp))
																				{
																					ErrorHandler.WriteError("Failed to insert process LP in Process Create Calc (non-section efficiency).");
																				}
																			}
																		}
																	} // end if
																	// Parameters used to check whether the base
																	// parameter is also measured at the effluent
																	// location. Only the loading-based steps below
																	// depend on that check.
																	SqlParams sp2 = new SqlParams(new ZendeLiaSqlParam[] {
																		new ZendeLiaSqlParam("@facDir", FacDir, SqlDbType.VarChar, false),
																		new ZendeLiaSqlParam("@locName", _processInfo.EffluentLoc, SqlDbType.VarChar, false),
																		new ZendeLiaSqlParam("@parName", parameterDataRow["ParName"] as string, SqlDbType.VarChar, false) } );
																	// Sets the next step. The concentration chain is C,
																	// then # (or $ when metric), then $, &, *, then
																	// stop, without checking the effluent location. The
																	// loading chain stops at once if the base parameter
																	// is not in LP at the effluent location. Otherwise
																	// it runs L, R, P, X. For efficiency processes whose
																	// base is not a solids percentage, X continues to K
																	// and then "~~" (metric goes straight from X to
																	// "~~"); any other X stops. After "~~" the final
																	// else stops the chain.
																	if (addCalcTypeAndParameterName[0] != '~')
																	{
																		addCalcTypeAndParameterName = "";
																	}
																	else if (addCalcTypeAndParameterName[1] == 'C')
																	{
																		addCalcTypeAndParameterName = metric ? "~$" : "~#";
																	}
																	else if (addCalcTypeAndParameterName[1] == '#')
																	{
																		addCalcTypeAndParameterName = "~$";
																	}
																	else if (addCalcTypeAndParameterName[1] == '$')
																	{
																		addCalcTypeAndParameterName = "~&";
																	}
																	else if (addCalcTypeAndParameterName[1] == '&')
																	{
																		addCalcTypeAndParameterName = "~*";
																	}
																	else if (addCalcTypeAndParameterName[1] == '*')
																	{
																		addCalcTypeAndParameterName = "";
																	}
																	else if (sql.ReadInt("SELECT COUNT(*) FROM LP WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName", sp2) == 0)
																	{
																		addCalcTypeAndParameterName = "";
																	}
																	else if (addCalcTypeAndParameterName[1] == 'L')
																	{
																		addCalcTypeAndParameterName = "~R";
																	}
																	else if (addCalcTypeAndParameterName[1] == 'R')
																	{
																		addCalcTypeAndParameterName = "~P";
																	}
																	else if (addCalcTypeAndParameterName[1] == 'P')
																	{
																		addCalcTypeAndParameterName = "~X";
																	}
																	else if (addCalcTypeAndParameterName[1] == 'X' && !(parameterDataRow["ParName"] as string).Equals("Solids %") && !(parameterDataRow["ParName"] as string).Equals("Solids Vol %") &&
																		ProcessDefs.IsEfficiencyProcess(ZendeLiaLicense.AppSplit(), _processInfo.ProcessType))
																	{
																		addCalcTypeAndParameterName = metric ? "~~" : "~K";
																	}
																	else if (addCalcTypeAndParameterName[1] == 'K')
																	{
																		addCalcTypeAndParameterName = "~~";
																	}
																	else // Creation done (~~)
																	{
																		addCalcTypeAndParameterName = "";
																	} // end else
																} // end while
															} // end if (dt.Rows.Count)
														} // end if
													} // end if (parameterLocationName)
												} // end if(DBNull)
											} // end foreach DataTable (LP)
										} // end if !containsSection
									} // end if containsLocation
								} // end if (DBNull)
							} // end foreach Location

							// Add section calculations.
							foreach (SectionData sd in _sectionData)
							{
								// Each section gets a blank separator row and then a header row
								// showing its name and whether it is a full section or a summary.
								descRecords.Clear();
								descRecords.Add(null);
								descRecords.Add(null);
								descRecords.Add(null);
								descRecords.Add(null);

								AddToListView(descRecords.ToArray());

								descRecords.Clear();
								descRecords.Add(sd.Name + " Section");
								descRecords.Add(ProcessDefs.GetProcessNameFromInt(ZendeLiaLicense.AppSplit(), _processInfo.ProcessType) + (sd.SummaryOnly ? " Summary" : " Section"));
								descRecords.Add(null);
								descRecords.Add(null);

								AddToListView(descRecords.ToArray());

								//Get ProcessType for current LAYOUT
								int processType;
								// The ProcessType stored in ProcessCalc is offset by the licensed
								// layout: +7 for Water, +6 for PreTreatment, unchanged otherwise.
								// For example, process type 2 under Water is looked up as 9.
								switch (ZendeLiaLicense.AppSplit())
								{
									case dataFacility.FacilityType.Water:
										{
											processType = _processInfo.ProcessType + 7;
											break;
										}
									case dataFacility.FacilityType.PreTreatment:
										{
											processType = _processInfo.ProcessType + 6;
											break;
										}
									default:
										{
											processType = _processInfo.ProcessType;
											break;
										}
								}
								
								// Only the rows for this process type, this section's type and its
								// summary flag are read. ProcessCalcM is used instead when metric
								// is on.
								statement = "SELECT Sort, ValidName, CreateName, Description, Units, Decimal, FormulaName FROM " + (metric ? "ProcessCalcM" : "ProcessCalc") + " WHERE ProcessType = @processType AND SectionType = @sectionType AND Summary = @summary";
								SqlParams sp = new SqlParams(new ZendeLiaSqlParam[] {
									new ZendeLiaSqlParam("@processType", processType, SqlDbType.Int, false),
									new ZendeLiaSqlParam("@sectionType", sd.SectionType, SqlDbType.Int, false),
									new ZendeLiaSqlParam("@summary", sd.SummaryOnly ? 1 : 0, SqlDbType.Bit, false) } );
								foreach (DataRow reader in sql.ReadDataTable(statement, sp).Rows)
								{
									// CreateName gives the location and name of the parameter to
									// create. ValidName gives the prerequisite that must already
									// exist in LP. Both default to the section's own name as
									// location.
									string valLocationName = sd.Name;
									string newLocationName = sd.Name;
									string newParameterName = reader["CreateName"] as string;
									string reservedParameterName = reader["ValidName"].ToString();
									// A "?n:" prefix redirects the target location. 0 is the
									// process, 1 to 5 are the section's LocName1 to LocName5, 6 is
									// the effluent location, and other digits keep the section
									// name. The prefix is then removed. For example, "?6:~PBOD"
									// targets EffluentLoc with the name "~PBOD".
									if (newParameterName.Length > 3 && newParameterName[0] == '?' && newParameterName[2] == ':')
									{
										switch (newParameterName[1])
										{
											case '0':
												newLocationName = _processName;
												break;
											case '1':
												newLocationName = sd.LocName1;
												break;
											case '2':
												newLocationName = sd.LocName2;
												break;
											case '3':
												newLocationName = sd.LocName3;
												break;
											case '4':
												newLocationName = sd.LocName4;
												break;
											case '5':
												newLocationName = sd.LocName5;
												break;
											case '6':
												newLocationName = _processInfo.EffluentLoc;
												break;
										}
										newParameterName = newParameterName.Substring(3);
									}
									// Any remaining "location:name" form sets the location
									// literally. For example, "PRI:Flow Mgd" targets location PRI
									// with the parameter "Flow Mgd".
									int ptr = newParameterName.IndexOf(':');
									if (ptr >= 0)
									{
										newLocationName = newParameterName.Substring(0, ptr);
										newParameterName = newParameterName.Substring(ptr + 1);
									}

									// A "$:" prefix on ValidName, for summary sections only,
									// checks the prerequisite at the first non-summary section of
									// the same type. If there is none, it stays at the summary's
									// own name.
									if (sd.SummaryOnly && reservedParameterName.Length > 1 && reservedParameterName[0] == '$' && reservedParameterName[1] == ':')
									{
										foreach (SectionData s in _sectionData)
										{
											if (s.SectionType.Equals(sd.SectionType) && !s.SummaryOnly)
											{
												valLocationName = s.Name;
												break;
											}
										}
										reservedParameterName = reservedParameterName.Substring(2);
									}
									if (reservedParameterName.Length > 3 && reservedParameterName[0] == '?' && reservedParameterName[2] == ':')
									{
										switch (reservedParameterName[1])
										{
											case '0':
												valLocationName = _processName;
												break;
											case '1':
												valLocationName = sd.LocName1;
												break;
											case '2':
												valLocationName = sd.LocName2;
												break;
											case '3':
												valLocationName = sd.LocName3;
												break;
											case '4':
												valLocationName = sd.LocName4;
												break;
											case '5':
												valLocationName = sd.LocName5;
												break;
											case '6':
												valLocationName = _processInfo.EffluentLoc;
												break;
										}
										reservedParameterName = reservedParameterName.Substring(3);
									}
									ptr = reservedParameterName.IndexOf(':');
									if (ptr >= 0)
									{
										valLocationName = reservedParameterName.Substring(0, ptr);
										reservedParameterName = reservedParameterName.Substring(ptr + 1);
									}

									statement = "SELECT COUNT(*) FROM LP WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName";
									sp = new SqlParams(new ZendeLiaSqlParam[] {
										new ZendeLiaSqlParam("@facDir", FacDir, SqlDbType.VarChar, false),
										new ZendeLiaSqlParam("@locName", valLocationName, SqlDbType.VarChar, false),
										new ZendeLiaSqlParam("@parName", reservedParameterName, SqlDbType.VarChar, false) } );
									// Rows whose target location or name resolves to empty, such
									// as an unset LocName slot, are neither shown nor written.
									if (!string.IsNullOrEmpty(newLocationName) && !string.IsNullOrEmpty(newParameterName))
									{
										// The display pass lists every row. The write pass creates
										// a row only when there is no prerequisite or the
										// prerequisite exists in LP, which matches the asterisk
										// rule below.
										if (OnlyForDisplay || string.IsNullOrEmpty(reservedParameterName) || sql.ReadInt(statement, sp) > 0)
										{
											if (OnlyForDisplay)
											{
												descRecords.Clear();
												descRecords.Add("    " + newLocationName);
												descRecords.Add(newParameterName);
												descRecords.Add(null);
												descRecords.Add(null);

												// FindListViewItem compares every subitem of a row
												// with these values. A row equal to them is removed,
												// first in the plain form and then in the asterisked
												// form.
												int index = FindListViewItem(descRecords.ToArray());
												if (index >= 0)
												{
													DeleteListViewItem(index);
												}

												List<string> entry = new List<string>(descRecords.ToArray());
												entry[0] = "  * " + entry[0];
												index = FindListViewItem(entry.ToArray());
												if (index >= 0)
												{
													DeleteListViewItem(index);
												}

												descRecords[2] = reader["Description"] as string;

												statement = "SELECT Remark FROM InternalFormula WHERE FormulaName = @formulaName";
												// The dependency text comes from the InternalFormula
												// remark, looked up with the leading '~' removed
												// from FormulaName.
												string remark = sql.ReadString(statement, new SqlParams("@formulaName", reader["FormulaName"].ToString().TrimStart('~'), SqlDbType.VarChar));
												ptr = 0;
												if (!string.IsNullOrEmpty(remark))
												{
													// Each pass replaces the first placeholder it finds
													// and starts the search again, until none are left.
													// ptr starts at 0 only so the loop is entered. For
													// example, "(process):(flow)" for process PRI, not
													// metric, becomes "PRI:Flow Mgd".
													while (ptr >= 0)
													{
														ptr = remark.IndexOf("(flow)");
														if (ptr >= 0)
														{
															remark = remark.Substring(0, ptr) + (metric ? "Flow KM3/Day" : "Flow Mgd") + remark.Substring(ptr + 6);
														}
														else
														{
															ptr = remark.IndexOf("(process)");
															if (ptr >= 0)
															{
																remark = remark.Substring(0, ptr) + _processName + remark.Substring(ptr + 9);
															}
															else
															{
																ptr = remark.IndexOf("(section ");
																if (ptr >= 0)
																{
																	remark = remark.Substring(0, ptr + 1) + sd.Name + remark.Substring(ptr + 8);
																}
																else
																{
																	ptr = remark.IndexOf("(parameter)");
																	if (ptr >= 0)
																	{
																		remark = remark.Substring(0, ptr) + newParameterName + remark.Substring(ptr + 11);
																	}
																	else
																	{
																		ptr = remark.IndexOf("(base parameter)");
																		if (ptr >= 0)
																		{
																			remark = remark.Substring(0, ptr) + newParameterName.Substring(2) + remark.Substring(ptr + 16);
																		}
																	}
																}
															}
														}
													}
												}
												// A null remark leaves the dependencies column
												// empty.
												descRecords[3] = remark;

												statement = "SELECT COUNT(*) FROM LP WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName";
												sp = new SqlParams(new ZendeLiaSqlParam[] {
													new ZendeLiaSqlParam("@facDir", FacDir, SqlDbType.VarChar, false),
													new ZendeLiaSqlParam("@locName", valLocationName, SqlDbType.VarChar, false),
													new ZendeLiaSqlParam("@parName", reservedParameterName, SqlDbType.VarChar, false) } );
												// Rows whose prerequisite is missing from LP are
												// marked with a leading asterisk. These are the rows
												// the write pass skips at the check above.
												if (!string.IsNullOrEmpty(reservedParameterName) && sql.ReadInt(statement, sp) == 0)
												{
													descRecords[0] = "  * " + (descRecords[0] == null ? string.Empty : descRecords[0].Trim());
												}

												AddToListView(descRecords.ToArray());
											}
											else
											{
												// A FormulaName of exactly "~~" stores the row as a
												// non-formula with a null FormulaName. Any other
												// value stores it as a formula with that name.
												bool saveAsFormula = !string.IsNullOrEmpty(reader["FormulaName"] as string) && (reader["FormulaName"] as string).Equals("~~");

												statement = "DELETE FROM LP WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName";
												sp = new SqlParams(new ZendeLiaSqlParam[] {
													new ZendeLiaSqlParam("@facDir", FacDir, SqlDbType.VarChar, false),
													new ZendeLiaSqlParam("@locName", newLocationName, SqlDbType.VarChar, false),
													new ZendeLiaSqlParam("@parName", newParameterName, SqlDbType.VarChar, false) } );
												if (sql.Execute(statement, sp))
												{
													statement = "INSERT INTO LP (FacDir, LocName, ParName, Description, Units, ParDecimal, Protected, Formula, FormulaName, LowerLimit, UpperLimit)"
														+ " VALUES (@facDir, @locName, @parName, @description, @units, @parDecimal, @protected, @formula, @formulaName, @lowerLimit, @upperLimit)";
													sp = new SqlParams(new ZendeLiaSqlParam[] {
														new ZendeLiaSqlParam("@facDir", FacDir, SqlDbType.VarChar, false),
														new ZendeLiaSqlParam("@locName", newLocationName, SqlDbType.VarChar, false),
														new ZendeLiaSqlParam("@parName", newParameterName, SqlDbType.VarChar, false),
														new ZendeLiaSqlParam("@description", reader["Description"], SqlDbType.VarChar, false),
														new ZendeLiaSqlParam("@units", reader["Units"], SqlDbType.VarChar, false),
														new ZendeLiaSqlParam("@parDecimal", reader["Decimal"], SqlDbType.SmallInt, false),
														new ZendeLiaSqlParam("@protected", true, SqlDbType.Bit, false),
														new ZendeLiaSqlParam("@formula", !saveAsFormula, SqlDbType.Bit, false),
														new ZendeLiaSqlParam("@formulaName", saveAsFormula ? DBNull.Value : reader["FormulaName"], SqlDbType.VarChar, false),
														new ZendeLiaSqlParam("@lowerLimit", TypedData.Blank.Value, SqlDbType.Float, false),
														new ZendeLiaSqlParam("@upperLimit", TypedData.Blank.Value, SqlDbType.Float, false) } );
													// Unlike the flow and derived-parameter inserts,
													// this insert's result is not checked or logged.
													sql.Execute(statement, sp);
												}
											}
										} // end if (have record)
									} // end if (have location and parameter)
								} // end foreach ProcessCalc row
							} // end foreach SectionData

							// This is the ending !
							return;
						} // if FacDir is not empty
					} // if sql is not null or connection is not null
				} // using sql
			} );
			return true;
		}

		private void btnPrint_Click(object sender, EventArgs e)
		{
			PrintCalculationList();
		}

		/// <summary>
		/// Does nothing when the list is empty. Any previous print object is disposed before a new
		/// one is opened.
		/// </summary>
		private void PrintCalculationList()
		{
			if (listView.Items.Count > 0)
			{
				if (_llPrint != null)
				{
					_llPrint.Dispose();
				}

				_llPrint = new ZendeLiaLLPrint();
				if (_llPrint.Open(Handle, "Process Section Create", false))
				{
					foreach (ListViewItem lvi in listView.Items)
					{
						// Row 0 is printed as a single wide column joining its first two texts.
						// The other rows use three columns, with the description and dependencies
						// stacked in the third.
						if (lvi.Index == 0)
						{
							_llPrint.SetWidths(7.5, -1, -1, -1, -1, -1, -1, -1, -1, -1);
							_llPrint.AddLine(lvi.SubItems[0].Text + lvi.SubItems[1].Text, null, null, null, null, null, null, null, null, null);
						}
						else
						{
							_llPrint.SetWidths(1.875, 1.875, 3.75, -1, -1, -1, -1, -1, -1, -1);
							_llPrint.AddLine("\t" + lvi.SubItems[0].Text, lvi.SubItems[1].Text, lvi.SubItems[2].Text + "\n" + lvi.SubItems[3].Text, null, null, null, null, null, null, null);
						}
					}
					_llPrint.Print();
				}
			}
		}

		/// <summary>
		/// Used by CreateCalcs from inside the progress delegate. When called off the UI thread it
		/// re-enters itself through Invoke, and an exception from Invoke is swallowed, so that row
		/// is dropped.
		/// </summary>
		private delegate void InvokeAddToListView(string[] ColumnText);
		public void AddToListView(string[] ColumnText)
		{
			if (InvokeRequired)
			{
				try
				{
					Invoke(new InvokeAddToListView(AddToListView), new object[] { ColumnText });
				}
				catch { }
				return;
			}
			listView.Items.Add(new ListViewItem(ColumnText));
		}

		private delegate int InvokeFindListViewItem(string[] ColumnText);
		/// <summary>
		/// Returns the index of the first row whose every subitem text equals the matching entry of
		/// ColumnText, or -1 when none matches or Invoke throws.
		/// </summary>
		public int FindListViewItem(string[] ColumnText)
		{
			if (InvokeRequired)
			{
				try
				{
					return (int)Invoke(new InvokeFindListViewItem(FindListViewItem), new object[] { ColumnText });
				}
				catch { }
				return -1;
			}
			foreach (ListViewItem item in listView.Items)
			{
				bool allMatch = true;
				for (int i = 0; i < item.SubItems.Count; ++i)
				{
					allMatch = allMatch && item.SubItems[i].Text.Equals(ColumnText[i]);
				}
				if (allMatch)
				{
					return listView.Items.IndexOf(item);
				}
			}
			return -1;
		}

		private delegate void InvokeDeleteListViewItem(int Index);
		/// <summary>
		/// Removes the row at Index, switching to the UI thread when needed. As with the other
		/// helpers, a failure inside Invoke is ignored.
		/// </summary>
		public void DeleteListViewItem(int Index)
		{
			if (InvokeRequired)
			{
				try
				{
					Invoke(new InvokeDeleteListViewItem(DeleteListViewItem), new object[] { Index });
				}
				catch { }
				return;
			}
			listView.Items.RemoveAt(Index);
		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Disposes the designer's component container before the base form is disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.statusBar_Main = new ZendeLia.ZendeLiaToolStrip();
            this.listView = new System.Windows.Forms.ListView();
            this.movablePanel1 = new ZendeLia.MovablePanel();
            this.movableTableLayout1 = new ZendeLia.MovableTableLayout();
            this.movablePanel1.SuspendLayout();
            this.movableTableLayout1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusBar_Main
            // 
            this.statusBar_Main.ZendeLia_IsStatus = true;
            this.statusBar_Main.ZendeLia_StatusText = "Ready.";
            this.statusBar_Main.BackColor = System.Drawing.SystemColors.Info;
            this.statusBar_Main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.statusBar_Main.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.statusBar_Main.Location = new System.Drawing.Point(0, 0);
            this.statusBar_Main.Name = "statusBar_Main";
            this.statusBar_Main.Padding = new System.Windows.Forms.Padding( 7);
            this.statusBar_Main.Size = new System.Drawing.Size(644, 30);
            this.statusBar_Main.Stretch = true;
            this.statusBar_Main.TabIndex = 0;
            this.statusBar_Main.Text = "zendeLiaToolStrip1";
            // 
            // listView
            // 
            this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView.Location = new System.Drawing.Point(13, 13);
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size(618, 305);
            this.listView.TabIndex = 1;
            this.listView.UseCompatibleStateImageBehavior = false;
            // 
            // movablePanel1
            // 
            this.movablePanel1.Active = true;
            this.movablePanel1.Controls.Add( this.movableTableLayout1);
            this.movablePanel1.Displayed = true;
            this.movablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movablePanel1.Location = new System.Drawing.Point(0, 30);
            this.movablePanel1.Name = "movablePanel1";
            this.movablePanel1.Size = new System.Drawing.Size(644, 331);
            this.movablePanel1.TabIndex = 2;
            this.movablePanel1.Text = "movablePanel1";
            // 
            // movableTableLayout1
            // 
            this.movableTableLayout1.ColumnCount = 3;
            this.movableTableLayout1.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout1.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.Controls.Add( this.listView, 1, 1);
            this.movableTableLayout1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableTableLayout1.Location = new System.Drawing.Point(0, 0);
            this.movableTableLayout1.Name = "movableTableLayout1";
            this.movableTableLayout1.RowCount = 3;
            this.movableTableLayout1.RowStyles.Add( new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.RowStyles.Add( new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout1.RowStyles.Add( new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.Size = new System.Drawing.Size(644, 331);
            this.movableTableLayout1.TabIndex = 0;
            // 
            // frmCreateProcessCalc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(644, 361);
            this.Controls.Add( this.movablePanel1);
            this.Controls.Add( this.statusBar_Main);
            this.KeyPreview = true;
            this.Name = "frmCreateProcessCalc";
            this.Text = "Process Create Calculations";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.frmCreateProcessCalc_FormClosing);
            this.Load += new System.EventHandler( this.frmCreateProcessCalc_Load);
            this.movablePanel1.ResumeLayout( false);
            this.movableTableLayout1.ResumeLayout( false);
            this.ResumeLayout( false);
            this.PerformLayout();
        }
		#endregion

		/// <summary>
		/// The status strip also holds the Create and Print buttons added in Load.
		/// </summary>
		private ZendeLia.ZendeLiaToolStrip statusBar_Main;
		private System.Windows.Forms.ListView listView;
		private ZendeLia.MovablePanel movablePanel1;
		private ZendeLia.MovableTableLayout movableTableLayout1;
	}
}
