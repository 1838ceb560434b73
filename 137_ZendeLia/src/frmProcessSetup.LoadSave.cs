/*
 * Edits one treatment process of a facility and writes it to that facility's _Process and _Section
 * tables. The constructor fixes the facility and the user's rights. Load fills the process type
 * list and, when ProcessName was set beforehand, fetches the stored process; Shown and FormClosing
 * restore and persist the layout. Edits set _isDirty, which FormClosing and Create Calculations
 * use to ask for a save. SaveProcess inserts a new process when _processName is null or updates
 * the existing one, then replaces its sections with _sectionList, and on success records the saved
 * name so later saves update instead of insert.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZendeLia.SharedResources.Properties;
using C1.Win.C1SuperTooltip;

namespace ZendeLia
{
	public partial class frmProcessSetup : ZendeLiaForm
	{
		#region Global Declarations

		/// <summary>
		/// Facility whose tables are edited. It changes through the facility picker or when
		/// atbFacility is validated, and it feeds both the table prefix and the security lookup.
		/// </summary>
		private string _facName;
		/// <summary>
		/// Null marks a process not yet saved, so SaveProcess chooses INSERT. After a successful
		/// save it holds the saved location name, and later saves find the row by it.
		/// </summary>
		private string _processName;
		/// <summary>
		/// Set before the form loads to have Load fetch that process; left empty, the form opens
		/// blank.
		/// </summary>
		public string ProcessName
		{
			get { return _processName; }
			set { _processName = value; }
		}

		/// <summary>
		/// Load fetches data and shows source status only in add or properties mode.
		/// </summary>
		private MultiEdit.Mode _mode = MultiEdit.Mode.propertiesMode;

		/// <summary>
		/// Sections held in memory. SaveProcess deletes the stored sections and inserts these in
		/// list order, and the list is handed to frmCreateProcessCalc.
		/// </summary>
		private List<SectionData> _sectionList = new List<SectionData>();

		/// <summary>
		/// -1 means no index is recorded. Click records the index before a change and
		/// DropDownClosed resets it, so only a change begun with a click is compared against the
		/// old type.
		/// </summary>
		private int _prevProcessType = -1;

		/// <summary>
		/// Set by edits, cleared at the end of Load and after a successful SaveProcess; FormClosing
		/// and btnCreateCalculations_Click check it.
		/// </summary>
		private bool _isDirty;

		/// <summary>
		/// Current user's rights for process setup on the current facility, re-read whenever the
		/// facility changes. Levels are compared as ints against AddEdit, so any level at or above
		/// it counts as edit rights.
		/// </summary>
		private SecurityType _secType;
		#endregion


		#region Controls
		private System.ComponentModel.IContainer components;
		private ZendeLiaToolStrip statusBar_Main;
		private SplitContainer splitContainer_Main;
		private MovableTableLayout movableTableLayout_ProcessTypeAndName;
		private System.Windows.Forms.Label lblProcessType;
		private System.Windows.Forms.ComboBox cmbProcessType;
		private System.Windows.Forms.Label lblProcessLocation;
		private ZendeLiaTextBox atbProcessLocation;
		private SplitContainer splitContainer_SourceAndSections;
		private MovableTableLayout movableTableLayout_Source;
		private System.Windows.Forms.GroupBox grpbxSourceStatus;
		private C1SuperLabel c1SuperLabel;
		private MovableTableLayout movableTableLayout_SourceSetup;
		private System.Windows.Forms.Label lblSource1;
		private System.Windows.Forms.Label lblSource2;
		private System.Windows.Forms.Label lblSource3;
		private System.Windows.Forms.Label lblSource4;
		private System.Windows.Forms.Label lblSource5;
		private System.Windows.Forms.Label lblSource6;
		private ZendeLiaTextBox atbSource1;
		private ZendeLiaTextBox atbSource2;
		private ZendeLiaTextBox atbSource3;
		private ZendeLiaTextBox atbSource4;
		private ZendeLiaTextBox atbSource5;
		private ZendeLiaTextBox atbSource6;
		private System.Windows.Forms.Label lblFlowPlus1;
		private System.Windows.Forms.Label lblFlowMinus1;
		private System.Windows.Forms.Label lblLabData1;
		private System.Windows.Forms.Label lblProcessEffluent;
		private System.Windows.Forms.Label lblProcessSectionFlowBasedOn;
		private ZendeLiaTextBox atbProcessEffluent;
		private System.Windows.Forms.RadioButton rbPercentOfInfluentFlow;
		private System.Windows.Forms.RadioButton rbSectionFlowMeters;
		private MovableTableLayout movableTableLayout2;
		private System.Windows.Forms.GroupBox grpbxSectionDetail;
		private System.Windows.Forms.TextBox textBox1;
		private ZendeLiaTextBox zendeLiaTextBox4;
		private ZendeLiaTextBox zendeLiaTextBox3;
		private ZendeLiaTextBox zendeLiaTextBox2;
		private ZendeLiaTextBox zendeLiaTextBox1;
		private MovableTableLayout movableTableLayout_SectionDetail;
		private System.Windows.Forms.CheckBox chkbxSource1FlowPlus;
		private System.Windows.Forms.CheckBox chkbxSource2FlowPlus;
		private System.Windows.Forms.CheckBox chkbxSource3FlowPlus;
		private System.Windows.Forms.CheckBox chkbxSource4FlowPlus;
		private System.Windows.Forms.CheckBox chkbxSource5FlowPlus;
		private System.Windows.Forms.CheckBox chkbxSource6FlowPlus;
		private System.Windows.Forms.CheckBox chkbxSource1FlowMinus;
		private System.Windows.Forms.CheckBox chkbxSource2FlowMinus;
		private System.Windows.Forms.CheckBox chkbxSource3FlowMinus;
		private System.Windows.Forms.CheckBox chkbxSource4FlowMinus;
		private System.Windows.Forms.CheckBox chkbxSource5FlowMinus;
		private System.Windows.Forms.CheckBox chkbxSource6FlowMinus;
		private System.Windows.Forms.CheckBox chkbxSource1LabData;
		private System.Windows.Forms.CheckBox chkbxSource2LabData;
		private System.Windows.Forms.CheckBox chkbxSource3LabData;
		private System.Windows.Forms.CheckBox chkbxSource4LabData;
		private System.Windows.Forms.CheckBox chkbxSource5LabData;
		private System.Windows.Forms.CheckBox chkbxSource6LabData;
		private System.Windows.Forms.Label lblLocName1;
		private System.Windows.Forms.Label lblLocName2;
		private System.Windows.Forms.Label lblLocName3;
		private System.Windows.Forms.Label lblLocName4;
		private System.Windows.Forms.Label lblLocName5;
		private System.Windows.Forms.Label lblSize1;
		private System.Windows.Forms.Label lblSize2;
		private System.Windows.Forms.Label lblSize3;
		private System.Windows.Forms.TextBox txtSize3;
		private System.Windows.Forms.ComboBox cmbUnits3;
		private System.Windows.Forms.TextBox txtSize2;
		private System.Windows.Forms.ComboBox cmbUnits2;
		private System.Windows.Forms.TextBox txtSize1;
		private System.Windows.Forms.ComboBox cmbUnits1;
		private ZendeLiaTextBox atbLocName5;
		private ZendeLiaTextBox atbLocName4;
		private ZendeLiaTextBox atbLocName3;
		private ZendeLiaTextBox atbLocName2;
		private ZendeLiaTextBox atbLocName1;
		private SplitContainer splitContainer_Sections;
		private MovableTableLayout movableTableLayout_SectionList;
		private System.Windows.Forms.ListBox listBox_Sections;
		private System.Windows.Forms.Label lblSections;
		private System.Windows.Forms.GroupBox grpbxSectionInformation;
		private MovableTableLayout movableTableLayout_SectionInformation;
		private System.Windows.Forms.Label lblSectionType;
		private System.Windows.Forms.ComboBox cmbSectionType;
		private System.Windows.Forms.CheckBox chkbxSummaryOnly;
		private System.Windows.Forms.Label lblPercentFlow;
		private System.Windows.Forms.TextBox txtPercentFlow;
		private System.Windows.Forms.Button btnInServiceHistory;
		private System.Windows.Forms.Button btnAddSection;
		private System.Windows.Forms.Button btnRemoveSection;
		private System.Windows.Forms.CheckBox chkbxInService;
		private System.Windows.Forms.Label lblFacility;
		private ZendeLiaTextBox atbFacility;
		private System.Windows.Forms.ErrorProvider errorProvider;
		#endregion


		#region Initializing and Closing
		////---------------------------------------------------------//
		public frmProcessSetup(string FacName, MultiEdit.Mode Mode)
		{
			// Controls must exist before atbFacility.Text and errorProvider are used below.
			InitializeComponent();

			_facName = FacName;
			atbFacility.Text = _facName;
			_mode = Mode;

			// Checks for existing facility
			if (string.IsNullOrEmpty(FacName))
			{
				// With no facility yet, the rights come from the user's general process-setup
				// setting, and no error icon is set.
				_secType = dataUserSecurity.GetSecurityType(SecuritySection.ProcessSetup);
			}
			else
			{
				// With a facility, its own rights apply; a level below AddEdit marks the facility
				// box with an error icon.
				_secType = dataUserSecurity.GetSecurityType(_facName, SecuritySection.ProcessSetup);

				// Checks security
				if ((int)_secType >= (int)SecurityType.AddEdit)
				{
					errorProvider.SetError(atbFacility, null);
				}
				else
				{
					errorProvider.SetError(atbFacility, "Insufficient rights to Facility");
				}
			}
			
			// Called again at the end of Load, after data has been fetched.
			ChangeControlsEnabled();
		}
		////---------------------------------------------------------//
		private void frmProcessSetup_Load(object sender, EventArgs e)
		{
			Icon = Icon.FromHandle(Resources.Processes_16x.GetHicon());

			// Help
			help.SetHelpKeyword(this, "ProcessSetup.htm");

			#region Set Text Box Max Lengths
			atbFacility.MaxLength = 30;
			atbProcessLocation.MaxLength = 16;

			#endregion
            
			// The second panel starts disabled and the section detail controls hidden, in every
			// mode.
			splitContainer_Main.Panel2.Enabled = false;
			SetSectionDetailControlVisibility(false);

			// Status bar buttons
			ToolStripButton btnSave = new ToolStripButton();
			// The Name gives the button a key in statusBar_Main.Items. Both buttons start
			// disabled.
			btnSave.Name = "btnSave";
			btnSave.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
			btnSave.Image = ZendeLiaImaging.GetOffice2013Image16("Save");
			btnSave.ImageAlign = ContentAlignment.MiddleLeft;
			btnSave.Alignment = ToolStripItemAlignment.Right;
			btnSave.Margin = new Padding(10, 0, 0, 0);
			btnSave.Enabled = false;
			btnSave.Text = "Save";
			btnSave.Click += btnSave_Click;
			statusBar_Main.Items.Add(btnSave);

			// Reusing the variable does not touch the button already added to the strip.
			btnSave = new ToolStripButton();
			btnSave.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
			btnSave.Name = "btnCreateCalculations";
			btnSave.Image = Resources.CalculateNow_16x;
			btnSave.ImageAlign = ContentAlignment.MiddleLeft;
			btnSave.Alignment = ToolStripItemAlignment.Right;
			btnSave.Enabled = false;
			btnSave.Text = "Create Calculations";
			btnSave.Click += btnCreateCalculations_Click;
			statusBar_Main.Items.Add(btnSave);

			statusBar_Main.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
			statusBar_Main.ZendeLia_StatusText = "Process Setup";

			// Fill the Process Type combo
			// Wastewater
			if (ZendeLiaLicense.AppSplit(false) == dataFacility.FacilityType.WasteWater)
			{
				// Descriptions are added in Enum.GetValues order, and SaveProcess stores the
				// combo's SelectedIndex as ProcessType. The stored type is therefore the value's
				// position in that order, not its numeric value.
				foreach (var val in Enum.GetValues(typeof(ProcessDefs.ProcessTypeWastewater)))
				{
					cmbProcessType.Items.Add(((Enum)val).GetDescription());
				}
			}
			// Water
			else if (ZendeLiaLicense.AppSplit(false) == dataFacility.FacilityType.Water)
			{
				foreach (var val in Enum.GetValues(typeof(ProcessDefs.ProcessTypeWater)))
				{
					cmbProcessType.Items.Add(((Enum)val).GetDescription());
				}
			}
			// Pretreatment
			else
			{
				foreach (var val in Enum.GetValues(typeof(ProcessDefs.ProcessTypePretreatment)))
				{
					cmbProcessType.Items.Add(((Enum)val).GetDescription());
				}
			}

			

			// Load data if in Single Edit mode and a process exists
			if (_mode == MultiEdit.Mode.addMode || _mode == MultiEdit.Mode.propertiesMode)
			{
				// A failed fetch closes the form at once. With no process name nothing is fetched
				// and the form opens empty for a new process.
				if (!string.IsNullOrEmpty(_processName) && !FetchProcessData())
				{
					Close();
				}
			}

			// Runs after loading, so enabled states reflect the fetched values.
			ChangeControlsEnabled();

			// Set Source status if in edit mode and a process exists
			if (_mode == MultiEdit.Mode.addMode || _mode == MultiEdit.Mode.propertiesMode)
			{
				if (!string.IsNullOrEmpty(_processName))
				{
					// Source status is shown only for an existing process. _isDirty is cleared
					// right after, so the values just loaded count as unchanged.
					UpdateSourceStatus();
				}
			}

			// Determines whether the process has changed
			_isDirty = false;
		}
		////---------------------------------------------------------//
		private void frmProcessSetup_Shown(object sender, EventArgs e)
		{
			// Layout and splitter positions are restored once the form is shown and keyed by form
			// name; FormClosing saves them back.
			LoadLayout(Name);
			SplitContainerEx.LoadPosition(splitContainer_Main);
			SplitContainerEx.LoadPosition(splitContainer_SourceAndSections);
			SplitContainerEx.LoadPosition(splitContainer_Sections);
		}
		////---------------------------------------------------------//
		private void frmProcessSetup_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Changes have occured but have not been saved
			if (_secType.ContainsFlag(SecurityType.AddEdit) && _isDirty)
			{
				// Prompts only when the user has edit rights and there are unsaved changes. Yes
				// saves, No closes without saving, and Cancel keeps the form open.
				var res = ZendeLiaMessageBox.Show(this, "Process setup has unsaved changes.  Save now?", "Save Process?",
					MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				if (res == DialogResult.Yes)
				{
					// Keep the form open if there was a problem
					if (!SaveProcess())
					{
						// Cancelling and returning keeps the form open and also skips the layout
						// save below.
						ZendeLiaMessageBox.Show(this, "There was a problem saving the Process setup.\n\nThe log file might contain more detailed information.", "Error During Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
						e.Cancel = true;
						return;
					}
				}
				else if (res == DialogResult.Cancel)
				{
					e.Cancel = true;
					return;
				}
			}

			// Reached on every close that goes ahead, including after No or when nothing changed.
			SaveLayout(Name);
			SplitContainerEx.SavePosition(splitContainer_Main);
			SplitContainerEx.SavePosition(splitContainer_SourceAndSections);
			SplitContainerEx.SavePosition(splitContainer_Sections);
		}
		////---------------------------------------------------------//
		#endregion


		#region Button Methods
		////---------------------------------------------------------//
		private void btnSave_Click(object sender, EventArgs e)
		{
			// Moving focus off the current editor lets its Validated handler, such as
			// atbFacility_Validated, commit the typed value before SaveProcess reads the controls.
			// The save result is not used here.
			statusBar_Main.ZendeLia_StatusTextControl.Focus();
			SaveProcess();
		}
		////---------------------------------------------------------//
		private bool SaveProcess()
		{
			// true means failure; the method returns the inverse.
			bool err = false;

			using (Sql sql = new Sql())
			{
				// When the connection is not open nothing is written and err is set, so the
				// method returns false.
				err = sql == null || !sql.ConnectionOpen;
				if (sql != null && sql.ConnectionOpen)
				{
					string subString;
					// facDir is the facility's table prefix. It is formatted into the statement
					// text rather than passed as a parameter, so it goes through StringEx.SqlSafe
					// first.
					string facDir = StringEx.SqlSafe(dataFacility.FacilityDir(_facName, sql));

					// Adding new process
					if (_processName == null)
					{
						int sort = 0;

						// Check for pre-existing process name
						subString = string.Format("SELECT COUNT(*) FROM {0}_Process WHERE ProcessName = @processName", facDir);
						// Any existing row with the same name stops the save before anything is
						// written and returns false, so a closing form stays open.
						if (sql.ReadInt(subString, new SqlParams("@processName", atbProcessLocation.Text, SqlDbType.VarChar)) > 0)
						{
							ZendeLiaMessageBox.Show(this, "A process with the name '" + atbProcessLocation.Text + "' already exists.",
								"Process Exists", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							return false;
						}

						// Get a new sort value (always need to do this because sometimes these sort fields can't be trusted by the client)
						subString = string.Format("SELECT ISNULL(MAX(Sort),0)+2 FROM {0}_Process", facDir);
						// The query already adds 2 and the next line adds 2 more. If the highest
						// Sort is 10, the query gives 12 and 14 is stored; on an empty table it
						// gives 2 and 4 is stored.
						sort = sql.ReadInt(subString);
						sort += 2;	// make room for a new process to be inserted between ones that already exist

						// Add process
						subString = string.Format(
							"INSERT INTO {0}_Process (Sort, ProcessName, ProcessType, EfFlow, \"Percent\", AccLocName1, AccLocName2, AccLocName3, AccLocName4, AccLocName5, AccLocName6, AccLab1, AccLab2, AccLab3, AccLab4, AccLab5, AccLab6, AccFlow1, AccFlow2, AccFlow3, AccFlow4, AccFlow5, AccFlow6) " +
							"VALUES (@sort, @processName, @processType, @efFlow, @percent, @accLocName1, @accLocName2, @accLocName3, @accLocName4, @accLocName5, @accLocName6, @accLab1, @accLab2, @accLab3, @accLab4, @accLab5, @accLab6, @accFlow1, @accFlow2, @accFlow3, @accFlow4, @accFlow5, @accFlow6)",
							facDir);

						// Flow per source is 1 when Plus is checked, else 2 when Minus is checked,
						// else 0; if both are checked, Plus wins. Lab flags are 0 or 1. Percent is
						// 1 when flow is based on percent of influent flow. ProcessType is the
						// combo index, which is -1 when nothing is selected.
						SqlParams @params = new SqlParams(
							new ZendeLiaSqlParam("@sort", sort, SqlDbType.SmallInt, false),
							new ZendeLiaSqlParam("@processName", atbProcessLocation.Text, SqlDbType.VarChar, false),
							new ZendeLiaSqlParam("@processType", cmbProcessType.SelectedIndex, SqlDbType.SmallInt, false),
							new ZendeLiaSqlParam("@efFlow", atbProcessEffluent.Text, SqlDbType.VarChar, false),
							new ZendeLiaSqlParam("@percent", rbPercentOfInfluentFlow.Checked ? 1 : 0, SqlDbType.Bit, false),
							new ZendeLiaSqlParam("@accLocName1", atbSource1.Text, SqlDbType.VarChar, false),
							new ZendeLiaSqlParam("@accLocName2", atbSource2.Text, SqlDbType.VarChar, false),
							new ZendeLiaSqlParam("@accLocName3", atbSource3.Text, SqlDbType.VarChar, false),
							new ZendeLiaSqlParam("@accLocName4", atbSource4.Text, SqlDbType.VarChar, false),
							new ZendeLiaSqlParam("@accLocName5", atbSource5.Text, SqlDbType.VarChar, false),
							new ZendeLiaSqlParam("@accLocName6", atbSource6.Text, SqlDbType.VarChar, false),
							new ZendeLiaSqlParam("@accLab1", chkbxSource1LabData.Checked ? 1 : 0, SqlDbType.SmallInt, false),
							new ZendeLiaSqlParam("@accLab2", chkbxSource2LabData.Checked ? 1 : 0, SqlDbType.SmallInt, false),
							new ZendeLiaSqlParam("@accLab3", chkbxSource3LabData.Checked ? 1 : 0, SqlDbType.SmallInt, false),
							new ZendeLiaSqlParam("@accLab4", chkbxSource4LabData.Checked ? 1 : 0, SqlDbType.SmallInt, false),
							new ZendeLiaSqlParam("@accLab5", chkbxSource5LabData.Checked ? 1 : 0, SqlDbType.SmallInt, false),
							new ZendeLiaSqlParam("@accLab6", chkbxSource6LabData.Checked ? 1 : 0, SqlDbType.SmallInt, false),
							new ZendeLiaSqlParam("@accFlow1", chkbxSource1FlowPlus.Checked ? 1 : chkbxSource1FlowMinus.Checked ? 2 : 0, SqlDbType.SmallInt, false),
							new ZendeLiaSqlParam("@accFlow2", chkbxSource2FlowPlus.Checked ? 1 : chkbxSource2FlowMinus.Checked ? 2 : 0, SqlDbType.SmallInt, false),
							new ZendeLiaSqlParam("@accFlow3", chkbxSource3FlowPlus.Checked ? 1 : chkbxSource3FlowMinus.Checked ? 2 : 0, SqlDbType.SmallInt, false),
							new ZendeLiaSqlParam("@accFlow4", chkbxSource4FlowPlus.Checked ? 1 : chkbxSource4FlowMinus.Checked ? 2 : 0, SqlDbType.SmallInt, false),
							new ZendeLiaSqlParam("@accFlow5", chkbxSource5FlowPlus.Checked ? 1 : chkbxSource5FlowMinus.Checked ? 2 : 0, SqlDbType.SmallInt, false),
							new ZendeLiaSqlParam("@accFlow6", chkbxSource6FlowPlus.Checked ? 1 : chkbxSource6FlowMinus.Checked ? 2 : 0, SqlDbType.SmallInt, false));

						// A failed insert sets err, which skips the section save and keeps
						// _processName null, so the next attempt inserts again.
						if (!sql.Execute(subString, @params))
						{
							err = true;
							ZendeLiaMessageBox.Show(string.Format(Resources.err_Database, "Process"), null, MessageBoxButtons.OK, MessageBoxIcon.Error);
							ErrorHandler.WriteError("Database Error:  error inserting Process record.");
						}
					}
					// update existing process
					else
					{
						// The update leaves ProcessName and ProcessType unchanged and finds the
						// row by _processName, the name last loaded or saved.
						subString = string.Format(
							"UPDATE {0}_Process SET EfFlow = @efFlow, \"Percent\" = @percent, "+
							"AccLocName1 = @accLocName1, AccLocName2 = @accLocName2, AccLocName3 = @accLocName3, AccLocName4 = @accLocName4, AccLocName5 = @accLocName5, AccLocName6 = @accLocName6, "+
							"AccLab1 = @accLab1, AccLab2 = @accLab2, AccLab3 = @accLab3, AccLab4 = @accLab4, AccLab5 = @accLab5, AccLab6 = @accLab6, "+
							"AccFlow1 = @accFlow1, AccFlow2 = @accFlow2, AccFlow3 = @accFlow3, AccFlow4 = @accFlow4, AccFlow5 = @accFlow5, AccFlow6 = @accFlow6 "+
							"WHERE ProcessName = @processName", facDir);
						
						SqlParams @params = new SqlParams(
							new ZendeLiaSqlParam("@efFlow", atbProcessEffluent.Text, SqlDbType.VarChar, false),
							new ZendeLiaSqlParam("@percent", rbPercentOfInfluentFlow.Checked ? 1 : 0, SqlDbType.Bit, false),
							new ZendeLiaSqlParam("@accLocName1", atbSource1.Text, SqlDbType.VarChar, false),
							new ZendeLiaSqlParam("@accLocName2", atbSource2.Text, SqlDbType.VarChar, false),
							new ZendeLiaSqlParam("@accLocName3", atbSource3.Text, SqlDbType.VarChar, false),
							new ZendeLiaSqlParam("@accLocName4", atbSource4.Text, SqlDbType.VarChar, false),
							new ZendeLiaSqlParam("@accLocName5", atbSource5.Text, SqlDbType.VarChar, false),
							new ZendeLiaSqlParam("@accLocName6", atbSource6.Text, SqlDbType.VarChar, false),
							new ZendeLiaSqlParam("@accLab1", chkbxSource1LabData.Checked ? 1 : 0, SqlDbType.SmallInt, false),
							new ZendeLiaSqlParam("@accLab2", chkbxSource2LabData.Checked ? 1 : 0, SqlDbType.SmallInt, false),
							new ZendeLiaSqlParam("@accLab3", chkbxSource3LabData.Checked ? 1 : 0, SqlDbType.SmallInt, false),
							new ZendeLiaSqlParam("@accLab4", chkbxSource4LabData.Checked ? 1 : 0, SqlDbType.SmallInt, false),
							new ZendeLiaSqlParam("@accLab5", chkbxSource5LabData.Checked ? 1 : 0, SqlDbType.SmallInt, false),
							new ZendeLiaSqlParam("@accLab6", chkbxSource6LabData.Checked ? 1 : 0, SqlDbType.SmallInt, false),
							new ZendeLiaSqlParam("@accFlow1", chkbxSource1FlowPlus.Checked ? 1 : chkbxSource1FlowMinus.Checked ? 2 : 0, SqlDbType.SmallInt, false),
							new ZendeLiaSqlParam("@accFlow2", chkbxSource2FlowPlus.Checked ? 1 : chkbxSource2FlowMinus.Checked ? 2 : 0, SqlDbType.SmallInt, false),
							new ZendeLiaSqlParam("@accFlow3", chkbxSource3FlowPlus.Checked ? 1 : chkbxSource3FlowMinus.Checked ? 2 : 0, SqlDbType.SmallInt, false),
							new ZendeLiaSqlParam("@accFlow4", chkbxSource4FlowPlus.Checked ? 1 : chkbxSource4FlowMinus.Checked ? 2 : 0, SqlDbType.SmallInt, false),
							new ZendeLiaSqlParam("@accFlow5", chkbxSource5FlowPlus.Checked ? 1 : chkbxSource5FlowMinus.Checked ? 2 : 0, SqlDbType.SmallInt, false),
							new ZendeLiaSqlParam("@accFlow6", chkbxSource6FlowPlus.Checked ? 1 : chkbxSource6FlowMinus.Checked ? 2 : 0, SqlDbType.SmallInt, false),
							new ZendeLiaSqlParam("@processName", _processName, SqlDbType.VarChar, false));

						if (!sql.Execute(subString, @params))
						{
							err = true;
							ZendeLiaMessageBox.Show(string.Format(Resources.err_Database, "Process"), null, MessageBoxButtons.OK, MessageBoxIcon.Error);
							ErrorHandler.WriteError("Database Error:  error updating Process record.");
						}
					}

					// Save sections
					if (!err)
					{
						// Delete sections for editing
						if (_processName != null)
						{
							// An edited process has its stored sections removed and rewritten from
							// _sectionList, so sections dropped in the form disappear from the
							// table. A new process has none to delete.
							subString = string.Format("DELETE FROM {0}_Section WHERE ProcessName = @processName", facDir);
							sql.Execute(subString, new SqlParams("@processName", _processName, SqlDbType.VarChar));
						}

						if (!err)
						{
							int sort = 0;

							// Get a new section sort value because were inserting new sections
							subString = string.Format("SELECT ISNULL(MAX(Sort),0) FROM {0}_Section", facDir);
							// Sorting continues from the highest Sort across all sections of the
							// facility. Each insert adds 2 first: with a maximum of 40, three
							// sections get 42, 44 and 46. An empty table gives 2, 4 and 6.
							sort = sql.ReadInt(subString);

							foreach (SectionData data in _sectionList)
							{
								sort += 2;	// make room for a new section to be inserted between ones that already exist
								subString = string.Format(
									"INSERT INTO {0}_Section (Sort, ProcessName, SectionName, SectionType, FlowPercent, LocName1, LocName2, LocName3, LocName4, LocName5, Size1, Size1Metric, Size2, Size2Metric, Size3, Size3Metric, Summary) " +
									"VALUES (@sort, @processName, @sectionName, @sectionType, @flowPercent, @locName1, @locName2, @locName3, @locName4, @locName5, @size1, @size1Metric, @size2, @size2Metric, @size3, @size3Metric, @summary)",
									facDir);
								
								// Sections are keyed by atbProcessLocation.Text, the same name
								// written to a new process row. Each size goes through
								// DoSizeConversion with that section's metric flag, and the flag
								// itself is stored next to it.
								SqlParams @params = new SqlParams(
									new ZendeLiaSqlParam("@sort", sort, SqlDbType.SmallInt, false),
									new ZendeLiaSqlParam("@processName", atbProcessLocation.Text, SqlDbType.VarChar, false),
									new ZendeLiaSqlParam("@sectionName", data.Name, SqlDbType.VarChar, false),
									new ZendeLiaSqlParam("@sectionType", data.SectionType, SqlDbType.SmallInt, false),
									new ZendeLiaSqlParam("@flowPercent", data.PercentFlow, SqlDbType.Float, false),
									new ZendeLiaSqlParam("@locName1", data.LocName1, SqlDbType.VarChar, false),
									new ZendeLiaSqlParam("@locName2", data.LocName2, SqlDbType.VarChar, false),
									new ZendeLiaSqlParam("@locName3", data.LocName3, SqlDbType.VarChar, false),
									new ZendeLiaSqlParam("@locName4", data.LocName4, SqlDbType.VarChar, false),
									new ZendeLiaSqlParam("@locName5", data.LocName5, SqlDbType.VarChar, false),
									new ZendeLiaSqlParam("@size1", DoSizeConversion(1, data.Size1, cmbProcessType.SelectedIndex, data.SectionType, data.Size1Metric, true), SqlDbType.Float, false),
									new ZendeLiaSqlParam("@size1Metric", data.Size1Metric ? 1 : 0, SqlDbType.Bit, false),
									new ZendeLiaSqlParam("@size2", DoSizeConversion(2, data.Size2, cmbProcessType.SelectedIndex, data.SectionType, data.Size2Metric, true), SqlDbType.Float, false),
									new ZendeLiaSqlParam("@size2Metric", data.Size2Metric ? 1 : 0, SqlDbType.Bit, false),
									new ZendeLiaSqlParam("@size3", DoSizeConversion(3, data.Size3, cmbProcessType.SelectedIndex, data.SectionType, data.Size3Metric, true), SqlDbType.Float, false),
									new ZendeLiaSqlParam("@size3Metric", data.Size3Metric ? 1 : 0, SqlDbType.Bit, false),
									new ZendeLiaSqlParam("@summary", data.SummaryOnly ? 1 : 0, SqlDbType.Bit, false));

								// A failed insert sets err but the loop carries on with the
								// remaining sections. The error then blocks the success
								// bookkeeping below.
								if (!sql.Execute(subString, @params))
								{
									err = true;
									ZendeLiaMessageBox.Show(string.Format(Resources.err_Database, "Process Section"), null, MessageBoxButtons.OK, MessageBoxIcon.Error);
									ErrorHandler.WriteError("Database Error:  error inserting Process Section record.");
								}
							}
						}
					}
					if (!err)
					{
						// Recording the saved name switches later saves to the update branch. The
						// dirty flag is cleared only on this path.
						_processName = atbProcessLocation.Text;
						ChangeControlsEnabled();
						_isDirty = false;
					}
				}
			}
			// Returns false when the connection is not open, the name already exists, or any
			// checked statement fails.
			return !err;
		}
		////---------------------------------------------------------//
		private void btnCreateCalculations_Click(object sender, EventArgs e)
		{
			// With no unsaved changes the process counts as saved. Declining the prompt leaves
			// saveSuccess false, so the else branch's message appears.
			bool saveSuccess = !_isDirty;
			if (_isDirty && ZendeLiaMessageBox.Show(this, "The process must be saved before calculations can be created.", "Save Process?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				saveSuccess = SaveProcess();
			}

			if (saveSuccess && !string.IsNullOrEmpty(atbProcessLocation.Text))
			{
				// The dialog gets the facility, the saved process name and the in-memory section
				// list, and is disposed when it closes.
				using (frmCreateProcessCalc frm = new frmCreateProcessCalc(_facName, _processName, _sectionList))
				{
					FormEx.ShowDialog(frm, this, null);
				}
			}
			else
			{
				ZendeLiaMessageBox.Show(this, "Cannot create calculations without a Process Location.",
					"Incomplete", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}
		////---------------------------------------------------------//
		#endregion


		#region Controls Events and Methods
		////---------------------------------------------------------//
		private void atbFacility_OnButtonClick(object sender, EventArgs e)
		{

			// Kept to tell whether the picked facility differs from the one shown.
			string originalText = atbFacility.Text;

			// Changes facility
			DataRow row = new dataFacility().GetSelectedItem(this);
			// A null row means the picker was closed without a choice, and nothing changes.
			if (row != null)
			{
				_facName = atbFacility.Text = row["FacName"] as string;

				// Rights are re-read for the new facility before ChangeControlsEnabled. The
				// enabled state it leaves on cmbProcessType then decides the error icon.
				_secType = dataUserSecurity.GetSecurityType(_facName, SecuritySection.ProcessSetup);
				_isDirty = !originalText.Equals(_facName);
				ChangeControlsEnabled();
				if (cmbProcessType.Enabled)
				{
					errorProvider.SetError(atbFacility, null);
				}
				else
				{
					errorProvider.SetError(atbFacility, "Insufficient rights to Facility");
				}
			}
		}
		////---------------------------------------------------------//
		private void atbFacility_Validated(object sender, EventArgs e)
		{
			// The previous name lets the dirty flag be set only on a real change.
			string originalText = _facName;

			// Validates entered facility
			if (!string.IsNullOrEmpty(atbFacility.Text) && !FacilityIsValid(atbFacility.Text))
			{
				// A non-empty unknown name shows a message and returns focus with the text
				// selected. _facName and the rights keep their previous values.
				ZendeLiaMessageBox.Show(string.Format(Resources.err_InvalidItem, Resources.dataFacility_Text), null, MessageBoxButtons.OK, MessageBoxIcon.Information);
				atbFacility.Focus();
				atbFacility.SelectAll();
			}
			else
			{
				if (string.IsNullOrEmpty(atbFacility.Text))
				{
					// An empty box leaves _facName and the rights as they were and returns before
					// refreshing them.
					errorProvider.SetError(atbFacility, "Facility is required");
					return;
				}
				errorProvider.SetError(atbFacility, null);
				_facName = atbFacility.Text;

				_secType = dataUserSecurity.GetSecurityType(_facName, SecuritySection.ProcessSetup);
				// OR keeps earlier edits dirty and marks a new one only when the name actually
				// differs.
				_isDirty |= !string.Equals(originalText, _facName);
				ChangeControlsEnabled();
				// The error icon appears only when the combo ended up enabled while the rights are
				// still below AddEdit.
				if (cmbProcessType.Enabled && (int)_secType < (int)SecurityType.AddEdit)
				{
					errorProvider.SetError(atbFacility, "Insufficient rights to Facility");
				}
			}
		}
		////---------------------------------------------------------//
		private void cmbProcessType_Click(object sender, EventArgs e)
		{
			// Click comes before the user picks, so this captures the type in force before the
			// change.
			_prevProcessType = cmbProcessType.SelectedIndex;
		}
		////---------------------------------------------------------//
		private void cmbProcessType_SelectionChangeCommitted(object sender, EventArgs e)
		{
			if (cmbProcessType.SelectedIndex >= 0)
			{
				// Confirmation is asked only when a recorded previous index lies between 0 and 5,
				// differs from the new one, and the process has a location. In any other case the
				// type switches without asking.
				if (_prevProcessType >= 0 && _prevProcessType < 6 && _prevProcessType != cmbProcessType.SelectedIndex && !string.IsNullOrEmpty(atbProcessLocation.Text))
				{
					// Confirm the user wants to clear the section data
					if (ZendeLiaMessageBox.Show(this, "Changing the Process Type will result in all Section data being cleared.", "Proceed With Change?", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
					{
						// OK clears the section data before the section type list is rebuilt for
						// the new type.
						ClearSectionDetails();
					}
					else
					{
						// Cancel restores the old index. Setting SelectedIndex in code does not
						// raise SelectionChangeCommitted, so the handler is not re-entered; it
						// returns without marking the form dirty.
						cmbProcessType.SelectedIndex = _prevProcessType;
						_prevProcessType = -1;
						return;
					}
				}

				_isDirty = true;
				// The section type list is rebuilt for the newly chosen process type.
				FillSectionTypeCombo();
			}
			else
			{
				// With no process type selected, no section types are offered.
				cmbSectionType.Items.Clear();
			}
			ChangeControlsEnabled();
		}
		////---------------------------------------------------------//
		private void cmbProcessType_DropDownClosed(object sender, EventArgs e)
		{
			// Reset after each drop-down so a later change is not compared against a stale index.
			_prevProcessType = -1;
		}
		////---------------------------------------------------------//
		private void atbProcessLocation_OnButtonClick(object sender, EventArgs e)
		{
			// A null or empty result means no location was chosen; the text and dirty flag stay as
			// they were.
			string selectedLocation = PromptForLocation(false);

			if (!string.IsNullOrEmpty(selectedLocation))
			{
				atbProcessLocation.Text = selectedLocation;
				_isDirty = true;
				ChangeControlsEnabled();
			}
		}

		////---------------------------------------------------------//
		#endregion
	}
}
