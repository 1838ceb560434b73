/*
 * A Windows Forms dialog where the user picks a facility and chooses, from a stock list and a
 * state-specific list, which reports to create and how many of each. On load it fills the facility
 * list from a query limited by the user's report-setup level. It then loads every managed DLL in
 * the rpt_dll folder in parallel and sorts each report into the stock list or a per-state
 * dictionary, depending on the application type. Picking a facility looks up its state, selects
 * that state and reloads the state list. Saving creates and saves the requested number of reports
 * for every checked row, collects them in ReportsCreated and closes with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars.Commands;
using System.ComponentModel.Design;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Reflection;

namespace ZendeLia
{
  public class frmCreateReport : ZendeLiaForm
  {
    #region - Private variables
    /// <summary>
    /// Parallel workers in LoadAvailableReports append to this list under _stockLock; afterwards it
    /// is sorted and copied into listViewStock.
    /// </summary>
    List<ReportListItem> _stockReportsList;
    /// <summary>
    /// Workers append state-targeted reports here under _stateLock; after sorting, the list is
    /// regrouped by state abbreviation into _stateReports.
    /// </summary>
    List<ReportListItem> _stateReportList;
    int _threadCount;
    private ToolStripButton btnSave;
    #endregion

    #region - Constructor / LOAD event handler
    /// <summary>
    /// FacName preselects that facility on load, but only if it appears in the facility list the
    /// user is allowed to see.
    /// </summary>
    public frmCreateReport(string FacName)
    {
      InitializeComponent();

      DialogResult = System.Windows.Forms.DialogResult.None;
      this.StartPosition = (this.ParentForm == null ? System.Windows.Forms.FormStartPosition.CenterParent : System.Windows.Forms.FormStartPosition.CenterScreen);
      _facName = FacName;

      // Add the listviewitem editor
      _listViewEditor.Parent = this;
    }

    /// <summary>
    /// Order matters here: btnSave must exist before the facility block runs, because the commit
    /// handler and SetControlsEnable both set btnSave.Enabled.
    /// </summary>
    private void frmCreateReport_Load(object sender, EventArgs e)
    {
      Icon = ZendeLiaImaging.IconFromImage(ZendeLiaImaging.GetOffice2013Image16("withtextwrapping_topleft"));
      statusBar_Main.ZendeLia_StatusText = "Select the report to create";

      help.SetHelpKeyword(this, "Add_Report.htm");

      // Intialize the button
      btnSave = new ToolStripButton();
      btnSave.Name = "btnSave";
      btnSave.Image = ZendeLiaImaging.GetOffice2013Image16("Save");
      btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
      btnSave.Alignment = ToolStripItemAlignment.Right;
      btnSave.Padding = new Padding(20, 0, 0, 0);
      btnSave.Text = "Save";
      btnSave.ToolTipText = "Create selected reports";
      // The status-bar Save button is the only path into btnOK_Click.
      btnSave.Click += new EventHandler(this.btnOK_Click);
      statusBar_Main.Items.Add(btnSave);

      // This is set so the overflow items, including the save button, stay on the right side
      statusBar_Main.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;

      // For PreTreatment the state controls are hidden and the state list view is never filled;
      // the guard below skips LoadStateListView in that case.
      if (ZendeLiaLicense.AppSplit() == dataFacility.FacilityType.PreTreatment)
      {
        lblState.Visible = false;
        cmbState.Visible = false;
        listViewState.Visible = false;
      }
      else
      {
        cmbState.Items.Clear();
        // cmbState is Sorted, and this entry sorts ahead of the state names, so it sits at index
        // 0. The index - 1 mapping into GlobalVars.StatesAbbrev relies on GlobalVars.States
        // already being in that sorted order.
        cmbState.Items.Add(_allStatesText);
        foreach (var item in GlobalVars.States)
          cmbState.Items.Add(item);
      }
      
      using (var sql = new Sql())
      {
        cmbFacility.Items.Clear();
        // Lists only facilities where this user's ReportSetup level is 3 or more.
        string query = "SELECT FacName FROM Facility AS t1 INNER JOIN UserSecurity AS t2 ON t2.FacDir = t1.Directory AND t2.UserName = @userName WHERE t2.ReportSetup >= @requiredLevel";
        var parms = new SqlParams(new ZendeLiaSqlParam[]
              {
                  new ZendeLiaSqlParam("@userName", ZendeLiaLicense.UserName, SqlDbType.VarChar, false),
                  new ZendeLiaSqlParam("@requiredLevel", 3, SqlDbType.Int, false)
              });

        foreach (System.Data.DataRow row in sql.ReadDataTable(query, parms).Rows)
          cmbFacility.Items.Add((string)row["FacName"]);

        // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so the handler is
        // called by hand to look up the state and set _facName.
        if (cmbFacility.Items.Count == 1)
        {
          cmbFacility.SelectedIndex = 0;
          cmbFacility_SelectionChangeCommitted(cmbFacility, new EventArgs());
        }
        else if (!string.IsNullOrEmpty(_facName) && cmbFacility.Items.Contains(_facName))
        {
          cmbFacility.SelectedIndex = cmbFacility.Items.IndexOf(_facName);
          cmbFacility_SelectionChangeCommitted(cmbFacility, new EventArgs());
        }
        else
        {
          // With no facility selected, the error icon marks the field as required and
          // SetControlsEnable then disables every other control.
          cmbFacility.SelectedIndex = -1;
          errorProvider.SetError(cmbFacility, "Facility is required");
        }
      }

      SetControlsEnable();

      // The earlier call through cmbStateFilter_DropDownClosed ran while _stateReports was still
      // empty, so the state list view has to be loaded again once discovery has filled it.
      if (!LoadAvailableReports())
      {
        DialogResult = System.Windows.Forms.DialogResult.Cancel;
        Close();
      }
      else if (ZendeLiaLicense.AppSplit() != dataFacility.FacilityType.PreTreatment)
        LoadStateListView();
    }
    #endregion

    #region - Private variables / overridden properties
    /// <summary>
    /// Also stored in _state when the "all states" entry is chosen.
    /// </summary>
    private string _allStatesText = "- All States -";
    /// <summary>
    /// A single TextBox serves as the cell editor for the count column in both list views.
    /// </summary>
    private TextBox _listViewEditor = new TextBox();
    /// <summary>
    /// Keyed by state abbreviation; each list keeps the sorted order of _stateReportList.
    /// </summary>
    private Dictionary<string, List<ReportListItem>> _stateReports = new Dictionary<string, List<ReportListItem>>();
    private object _lockObj = new object();

    private object _stockLock = new object();
    private object _stateLock = new object();
    #endregion

    #region - Public properties
    private string _facName = null;
    public string Facility { get { return _facName; } }

    private string _state = null;
    public string State { get { return _state; } }

    private ReportCollection _reportsCreated = new ReportCollection();
    public ReportCollection ReportsCreated { get { return _reportsCreated; } }
    #endregion

    #region - Keyboard events
    /// <summary>
    /// Escape closes the dialog without creating reports; every other key goes through normal
    /// processing.
    /// </summary>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
      if (keyData == (Keys.Escape))
      {
        Close();
        return true;
      }

      return base.ProcessCmdKey(ref msg, keyData);
    }
    #endregion

    #region - Save events
    private void btnOK_Click(object sender, EventArgs e)
    {
      statusBar_Main.ZendeLia_StatusTextControl.Focus();

      // If no row is checked in either list, nothing happens and the dialog stays open.
      if (listViewStock.CheckedItems.Count > 0 || listViewState.CheckedItems.Count > 0)
      {
        foreach (ListViewItem item in listViewStock.CheckedItems)
        {
          if (item.Tag is ReportListItem)
          {
            // The "# Reports" cell gives the number of separate reports to make. For example, "3"
            // creates, saves and records three reports, each with its own ID.
            int count = new TypedData(item.SubItems[1].Text).ToInt32();
            for (int i = 0; i < count; i++)
            {
              baseReport report = GetNewReportByEditor(((ReportListItem)item.Tag).Editor);

              // A null report is skipped. ReportItem is built after GetNewReportByEditor has saved
              // the report, so ReportID is the saved value.
              if (report != null)
                _reportsCreated.Add(new ReportItem(report.ReportID, report.AssignedFacility, report.ReportName, report.ReportDesc, report.ReportEditor));
            }
          }
        }

        // State reports are handled in the same way as stock reports and added after them.
        foreach (ListViewItem item in listViewState.CheckedItems)
        {
          if (item.Tag is ReportListItem)
          {
            int count = new TypedData(item.SubItems[1].Text).ToInt32();
            for (int i = 0; i < count; i++)
            {
              baseReport report = GetNewReportByEditor(((ReportListItem)item.Tag).Editor);

              if (report != null)
                _reportsCreated.Add(new ReportItem(report.ReportID, report.AssignedFacility, report.ReportName, report.ReportDesc, report.ReportEditor));
            }
          }
        }

        // OK is set only after both lists have been processed.
        DialogResult = System.Windows.Forms.DialogResult.OK;
        Close();
      }
    }
    #endregion

    #region - Combobox events
    /// <summary>
    /// Runs on a user commit and on the manual calls from the Load handler.
    /// </summary>
    private void cmbFacility_SelectionChangeCommitted(object sender, EventArgs e)
    {
      if (cmbFacility.SelectedIndex >= 0)
      {
        errorProvider.SetError(cmbFacility, null);

        using (var sql = new Sql())
        {
          // The state lookup and the _facName update happen only when the connection opened.
          if (sql.ConnectionOpen)
          {
            // Clearing the state first means a facility with no recognisable state leaves no state
            // from the previous facility selected.
            cmbState.SelectedIndex = -1;

            string query = "SELECT State FROM Facility WHERE FacName = @facName";
            string state = sql.ReadString(query, new SqlParams("@facName", cmbFacility.SelectedItem, SqlDbType.VarChar));
            if (!string.IsNullOrEmpty(state))
            {
              // The stored state may be an abbreviation or a full name. An abbreviation at index i
              // selects States[i]; otherwise a full-name match is selected as it is.
              int index = StringArrayEx.IndexOf(GlobalVars.StatesAbbrev, state, false);
              if (index >= 0)
                cmbState.SelectedItem = GlobalVars.States[index];
              else
              {
                index = StringArrayEx.IndexOf(GlobalVars.States, state, false);
                if (index >= 0)
                  cmbState.SelectedItem = state;
              }
            }

            // Setting SelectedItem in code does not fire DropDownClosed, so the handler is called
            // directly to recompute _state and reload the state list.
            cmbStateFilter_DropDownClosed(cmbState, new EventArgs());
            // GetNewReportByEditor assigns every new report to this facility through the Facility
            // property.
            _facName = cmbFacility.SelectedItem.ToString();
          }
        }
      }
      else
        errorProvider.SetError(cmbFacility, "Facility is required");

      SetControlsEnable();
    }

    /// <summary>
    /// Maps the combo index to _state: 0 gives the all-states text, n &gt; 0 gives StatesAbbrev[n -
    /// 1] (index 3 gives StatesAbbrev[2]), and -1 gives null.
    /// </summary>
    private void cmbStateFilter_DropDownClosed(object sender, EventArgs e)
    {
      if (cmbState.SelectedIndex == 0)
        _state = _allStatesText;
      else if (cmbState.SelectedIndex > 0)
        _state = GlobalVars.StatesAbbrev[cmbState.SelectedIndex - 1];
      else
        _state = null;

      LoadStateListView();
    }
    #endregion

    #region - Listview events
    /// <summary>
    /// Checking a row defaults its count to "1" unless a count is already there. Unchecking clears
    /// the count, so checking it again starts from 1.
    /// </summary>
    private void listViewState_ItemChecked(object sender, ItemCheckedEventArgs e)
    {
      if (e.Item.Checked)
      {
        if (string.IsNullOrEmpty(e.Item.SubItems[1].Text))
          e.Item.SubItems[1].Text = "1";
      }
      else
        e.Item.SubItems[1].Text = "";

      SetControlsEnable();
    }

    private void listViewStock_ItemChecked(object sender, ItemCheckedEventArgs e)
    {
      if (e.Item.Checked)
      {
        if (string.IsNullOrEmpty(e.Item.SubItems[1].Text))
          e.Item.SubItems[1].Text = "1";
      }
      else
        e.Item.SubItems[1].Text = "";

      SetControlsEnable();
    }

    /// <summary>
    /// Only sub-item 1, the count column, can be edited; the report name cannot.
    /// </summary>
    private void listViewState_SubItemClicked(object sender, SubItemEventArgs e)
    {
      if (e.SubItem == 1)
        listViewState.StartEditing(_listViewEditor, e.Item, e.SubItem);
    }

    /// <summary>
    /// A blank or whitespace-only edit is cancelled and the count reset to "1", so an edited row
    /// never ends with an empty count.
    /// </summary>
    private void listViewState_SubItemEndEditing(object sender, SubItemEndEditingEventArgs e)
    {
      if (e.SubItem == 1 && string.IsNullOrEmpty(e.DisplayText.Trim()))
      {
        e.Cancel = true;
        e.Item.SubItems[1].Text = "1";
        e.DisplayText = "1";
      }
    }

    private void listViewStock_SubItemClicked(object sender, SubItemEventArgs e)
    {
      if (e.SubItem == 1)
        listViewStock.StartEditing(_listViewEditor, e.Item, e.SubItem);
    }

    private void listViewStock_SubItemEndEditing(object sender, SubItemEndEditingEventArgs e)
    {
      if (e.SubItem == 1 && string.IsNullOrEmpty(e.DisplayText.Trim()))
      {
        e.Cancel = true;
        e.Item.SubItems[1].Text = "1";
        e.DisplayText = "1";
      }
    }
    #endregion

    #region - Load listviews
    /// <summary>
    /// Rebuilds the state list view from _stateReports each time it runs, so checks and counts made
    /// before a state change are lost.
    /// </summary>
    private void LoadStateListView()
    {
      listViewState.Items.Clear();

      if (_stateReports != null && _stateReports.Count > 0)
      {
        // "All states" merges every state's list and re-sorts the whole set by report name.
        if (cmbState.SelectedIndex == 0)
        {
          // Adding all the state reports
          List<ReportListItem> items = new List<ReportListItem>();

          // Loop through statereports dictionary and pull our reportlist from each key
          foreach (KeyValuePair<string, List<ReportListItem>> state in _stateReports)
          {
            foreach (ReportListItem item in state.Value)
              items.Add(item);
          }

          // Sort the items by report name then add them to our listview
          foreach (ReportListItem item in items.OrderBy(x => x.Name))
          {
            ListViewItem listViewItem = new ListViewItem(new string[] { item.Name, "" }, -1);
            listViewItem.Tag = item;
            listViewState.Items.Add(listViewItem);
          }
        }
        else
        {
          // When no state is selected (index -1) the abbreviation is null and the list view stays
          // empty.
          string stateAbbreviation = (cmbState.SelectedIndex > 0 ? GlobalVars.StatesAbbrev[cmbState.SelectedIndex - 1] : null);
          if (stateAbbreviation != null && _stateReports.ContainsKey(stateAbbreviation))
          {
            foreach (ReportListItem item in _stateReports[stateAbbreviation])
            {
              ListViewItem listViewItem = new ListViewItem(new string[] { item.Name, "" }, -1);
              listViewItem.Tag = item;
              listViewState.Items.Add(listViewItem);
            }
          }
        }
      }
    }

    /// <summary>
    /// Fills the stock list view and _stateReports from the report DLLs.
    /// </summary>
    private bool LoadAvailableReports()
    {
      Cursor = Cursors.WaitCursor;

      dataFacility.FacilityType appType = ZendeLiaLicense.AppSplit();

      // Clear the report listing
      listViewStock.Items.Clear();
      listViewState.Items.Clear();

      // Get the report files we need to load
      var allFiles = Directory.GetFiles(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "rpt_dll"), "*.dll", System.IO.SearchOption.TopDirectoryOnly).Where(x => (!Path.GetFileName(x).ToLower().StartsWith("rpt_") && (!Path.GetFileName(x).ToLower().StartsWith("rpt~")) && !Path.GetFileName(x).ToLower().StartsWith("_"))).ToArray();

      List<string> filteredFiles = new List<string>();
      foreach (string file in allFiles)
      {
        // Keeps only the files that NativeMethods.FileIsCLRAssembly accepts, so the parallel step
        // works on managed assemblies.
        if (NativeMethods.FileIsCLRAssembly(file))
          filteredFiles.Add(file);
      }

      _threadCount = filteredFiles.Count;

      _stockReportsList = new List<ReportListItem>(filteredFiles.Count);
      _stateReportList = new List<ReportListItem>(filteredFiles.Count);

      Stopwatch sw = new Stopwatch();
      sw.Start();

      // Each file is loaded on a worker thread, so items arrive in no fixed order; the Sort calls
      // after the loop restore a stable order. The two shared lists use separate locks.
      System.Threading.Tasks.Parallel.ForEach(filteredFiles, file =>
      {
        try
        {
          var report = baseReport.GetReportInstance(file, false);
          if (report != null)
          {
            ReportTypeBioSolids biowaste;
            // ReportType is matched by name against each application's enum; a single name may
            // match more than one enum.
            bool isbiowaste = Enum.TryParse<ReportTypeBioSolids>(report.ReportType.ToString(), out biowaste);

            ReportTypeWastewater wastewater;
            bool isWastewaterType = Enum.TryParse<ReportTypeWastewater>(report.ReportType.ToString(), out wastewater);

            ReportTypeWater water;
            bool isWaterType = Enum.TryParse<ReportTypeWater>(report.ReportType.ToString(), out water);

            ReportTypePretreatment pretreatment;
            bool isPretreatmentType = Enum.TryParse<ReportTypePretreatment>(report.ReportType.ToString(), out pretreatment);

            string reportDescription = "";

            // Store only that have a valid type within the selected app
            if (report.IsCustom)
              reportDescription = report.ReportDesc;
            else
            {
              // Custom reports are always kept. Otherwise a report is kept only if its type fits
              // the application: WasteWater also accepts BioSolids types when
              // userVars.BioSolidsLicense is set, and any other application type keeps nothing.
              switch (appType)
              {
                case dataFacility.FacilityType.WasteWater:
                  if (isWastewaterType)
                    reportDescription = report.ReportDesc;
                  else if (isbiowaste && userVars.BioSolidsLicense)
                    reportDescription = report.ReportDesc;
                  break;
                case dataFacility.FacilityType.Water:
                  if (isWaterType)
                    reportDescription = report.ReportDesc;
                  break;
                case dataFacility.FacilityType.PreTreatment:
                  if (isPretreatmentType)
                    reportDescription = report.ReportDesc;
                  break;
              }
            }

            // An empty description means the report is excluded, so a matching report whose
            // ReportDesc is blank is dropped as well.
            if (!string.IsNullOrEmpty(reportDescription))
            {
              // Custom reports go to the stock list even when they name a state.
              if (string.IsNullOrEmpty(report.ReportState) || report.IsCustom)
              {
                lock (_stockLock)
                {
                  // No state designated, so it's a stock report
                  _stockReportsList.Add(new ReportListItem(reportDescription, report.ReportEditor));
                }
              }
              else
              {
                lock (_stateLock)
                {
                  // Report is targeted for a specific state, so add it to the state reports list
                  _stateReportList.Add(new ReportListItem(reportDescription, report.ReportState, report.ReportEditor));
                }
              }
            }
          }
        }
        catch (Exception ex)
        {
          // A failing file never stops the others. FileLoadException gets a file-specific message,
          // BadImageFormatException is ignored silently, and any other error gets a generic
          // message.
          if (ex is System.IO.FileLoadException)
            ErrorHandler.Show("Error loading report DLL", string.Format("Unable to load the report DLL '{0}'.", file), ex);
          else if (!(ex is System.BadImageFormatException))
            ErrorHandler.Show("Error loading report DLL", string.Format("An error occurred while attempting to load the report DLL:  {0}", file), ex);
        }
        return;
      });

      sw.Stop();

      // The order comes from ReportListItem's own comparison.
      _stockReportsList.Sort();

      foreach (ReportListItem item in _stockReportsList)
      {
        ListViewItem listViewItem = new ListViewItem(new string[] { item.Name, "" }, -1);
        listViewItem.Tag = item;
        listViewStock.Items.Add(listViewItem);
      }

      _stateReportList.Sort();

      foreach (ReportListItem item in _stateReportList)
      {
        if (item != null)
        {
          // Groups the already sorted items by StateAbbreviation, creating each state's list on
          // first sight.
          if (_stateReports.ContainsKey(item.StateAbbreviation))
            _stateReports[item.StateAbbreviation].Add(item);
          else
          {
            List<ReportListItem> list = new List<ReportListItem>();
            list.Add(item);
            _stateReports.Add(item.StateAbbreviation, list);
          }
        }
      }

      Cursor = Cursors.Default;

      return true;
    }
    #endregion

    #region - Private functions
    /// <summary>
    /// Creates a report from its editor name, assigns the current facility, initialises it with
    /// int.MinValue and saves it so it has a report ID. Returns null when no instance is created,
    /// and the callers then skip it.
    /// </summary>
    private baseReport GetNewReportByEditor(string editor)
    {
      baseReport report = baseReport.GetReportInstance(editor);
      if (report != null)
      {
        report.AssignedFacility = Facility;
        report.Init(int.MinValue);

        // Save the report so we can get a valid report id
        report.SaveReportSource();
      }

      return report;
    }

    /// <summary>
    /// Called on load, on each facility commit and on every check change. Without a facility
    /// everything is disabled; with one, Save is enabled only while at least one row is checked in
    /// either list.
    /// </summary>
    private void SetControlsEnable()
    {
      if (cmbFacility.SelectedIndex >= 0)
      {
        cmbState.Enabled = true;
        listViewState.Enabled = true;
        listViewStock.Enabled = true;

        btnSave.Enabled = listViewState.CheckedItems.Count > 0 || listViewStock.CheckedItems.Count > 0;
      }
      else
      {
        cmbState.Enabled = false;
        listViewState.Enabled = false;
        listViewStock.Enabled = false;
        btnSave.Enabled = false;
      }
    }
    #endregion

    /// <summary>
    /// Disposes the designer component container, which holds the ErrorProvider, before the base
    /// form disposal.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: the facility row, the state label and combo, the state list, then the stock
    /// label and list in a five-column table under the status strip. It also wires the combo, list
    /// view and Load events used above.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.statusBar_Main = new ZendeLia.ZendeLiaToolStrip();
      this.cmbState = new System.Windows.Forms.ComboBox();
      this.listViewState = new ZendeLia.ZendeLiaEditingListView();
      this.colReportName2 = new System.Windows.Forms.ColumnHeader();
      this.colNumReports2 = new System.Windows.Forms.ColumnHeader();
      this.lblStock = new System.Windows.Forms.Label();
      this.lblState = new System.Windows.Forms.Label();
      this.listViewStock = new ZendeLia.ZendeLiaEditingListView();
      this.colReportName1 = new System.Windows.Forms.ColumnHeader();
      this.colNumReports1 = new System.Windows.Forms.ColumnHeader();
      this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
      this.lblFacility = new System.Windows.Forms.Label();
      this.cmbFacility = new System.Windows.Forms.ComboBox();
      this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
      this.tableLayoutPanel3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
      this.SuspendLayout();
      // 
      // statusBar_Main
      // 
      this.statusBar_Main.ZendeLia_IsStatus = true;
      this.statusBar_Main.ZendeLia_StatusText = "Select the reports to create, then click Save.";
      this.statusBar_Main.BackColor = System.Drawing.SystemColors.Info;
      this.statusBar_Main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.statusBar_Main.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
      this.statusBar_Main.Location = new System.Drawing.Point(0, 0);
      this.statusBar_Main.Name = "statusBar_Main";
      this.statusBar_Main.Padding = new System.Windows.Forms.Padding(7);
      this.statusBar_Main.Size = new System.Drawing.Size(404, 30);
      this.statusBar_Main.Stretch = true;
      this.statusBar_Main.TabIndex = 1;
      // 
      // cmbState
      // 
      this.cmbState.Dock = System.Windows.Forms.DockStyle.Fill;
      this.cmbState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbState.FormattingEnabled = true;
      this.cmbState.Location = new System.Drawing.Point(127, 50);
      this.cmbState.Name = "cmbState";
      this.cmbState.Size = new System.Drawing.Size(254, 21);
      this.cmbState.Sorted = true;
      this.cmbState.TabIndex = 2;
      this.cmbState.DropDownClosed += new System.EventHandler(this.cmbStateFilter_DropDownClosed);
      // 
      // listViewState
      // 
      this.listViewState.AllowColumnReorder = true;
      this.listViewState.AutoArrange = false;
      this.listViewState.CheckBoxes = true;
      this.listViewState.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colReportName2,
            this.colNumReports2});
      this.tableLayoutPanel3.SetColumnSpan(this.listViewState, 3);
      this.listViewState.Dock = System.Windows.Forms.DockStyle.Fill;
      this.listViewState.DoubleClickActivation = false;
      this.listViewState.FullRowSelect = true;
      this.listViewState.GridLines = true;
      this.listViewState.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
      this.listViewState.HideSelection = false;
      this.listViewState.LabelWrap = false;
      this.listViewState.Location = new System.Drawing.Point(13, 77);
      this.listViewState.MultiSelect = false;
      this.listViewState.Name = "listViewState";
      this.listViewState.ShowGroups = false;
      this.listViewState.Size = new System.Drawing.Size(368, 182);
      this.listViewState.TabIndex = 4;
      this.listViewState.UseCompatibleStateImageBehavior = false;
      this.listViewState.View = System.Windows.Forms.View.Details;
      this.listViewState.SubItemClicked += new ZendeLia.SubItemEventHandler(this.listViewState_SubItemClicked);
      this.listViewState.SubItemEndEditing += new ZendeLia.SubItemEndEditingEventHandler(this.listViewState_SubItemEndEditing);
      this.listViewState.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listViewState_ItemChecked);
      // 
      // colReportName2
      // 
      this.colReportName2.Text = "Report Name";
      this.colReportName2.Width = 270;
      // 
      // colNumReports2
      // 
      this.colNumReports2.Text = "# Reports";
      this.colNumReports2.Width = 80;
      // 
      // lblStock
      // 
      this.lblStock.AutoSize = true;
      this.lblStock.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblStock.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblStock.Location = new System.Drawing.Point(13, 277);
      this.lblStock.Name = "lblStock";
      this.lblStock.Size = new System.Drawing.Size(88, 13);
      this.lblStock.TabIndex = 5;
      this.lblStock.Text = "Stock Reports";
      this.lblStock.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblState
      // 
      this.lblState.AutoSize = true;
      this.lblState.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblState.Location = new System.Drawing.Point(13, 47);
      this.lblState.Name = "lblState";
      this.lblState.Size = new System.Drawing.Size(88, 27);
      this.lblState.TabIndex = 6;
      this.lblState.Text = "State Reports";
      this.lblState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // listViewStock
      // 
      this.listViewStock.AllowColumnReorder = true;
      this.listViewStock.AutoArrange = false;
      this.listViewStock.CheckBoxes = true;
      this.listViewStock.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colReportName1,
            this.colNumReports1});
      this.tableLayoutPanel3.SetColumnSpan(this.listViewStock, 3);
      this.listViewStock.Dock = System.Windows.Forms.DockStyle.Fill;
      this.listViewStock.DoubleClickActivation = false;
      this.listViewStock.FullRowSelect = true;
      this.listViewStock.GridLines = true;
      this.listViewStock.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
      this.listViewStock.HideSelection = false;
      this.listViewStock.LabelWrap = false;
      this.listViewStock.Location = new System.Drawing.Point(13, 293);
      this.listViewStock.MultiSelect = false;
      this.listViewStock.Name = "listViewStock";
      this.listViewStock.ShowGroups = false;
      this.listViewStock.Size = new System.Drawing.Size(368, 182);
      this.listViewStock.TabIndex = 7;
      this.listViewStock.UseCompatibleStateImageBehavior = false;
      this.listViewStock.View = System.Windows.Forms.View.Details;
      this.listViewStock.SubItemClicked += new ZendeLia.SubItemEventHandler(this.listViewStock_SubItemClicked);
      this.listViewStock.SubItemEndEditing += new ZendeLia.SubItemEndEditingEventHandler(this.listViewStock_SubItemEndEditing);
      this.listViewStock.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listViewStock_ItemChecked);
      // 
      // colReportName1
      // 
      this.colReportName1.Text = "Report Name";
      this.colReportName1.Width = 270;
      // 
      // colNumReports1
      // 
      this.colNumReports1.Text = "# Reports";
      this.colNumReports1.Width = 80;
      // 
      // tableLayoutPanel3
      // 
      this.tableLayoutPanel3.AutoSize = true;
      this.tableLayoutPanel3.ColumnCount = 5;
      this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tableLayoutPanel3.Controls.Add(this.listViewStock, 1, 7);
      this.tableLayoutPanel3.Controls.Add(this.listViewState, 1, 4);
      this.tableLayoutPanel3.Controls.Add(this.lblStock, 1, 6);
      this.tableLayoutPanel3.Controls.Add(this.lblFacility, 1, 1);
      this.tableLayoutPanel3.Controls.Add(this.cmbState, 3, 3);
      this.tableLayoutPanel3.Controls.Add(this.lblState, 1, 3);
      this.tableLayoutPanel3.Controls.Add(this.cmbFacility, 3, 1);
      this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 30);
      this.tableLayoutPanel3.Name = "tableLayoutPanel3";
      this.tableLayoutPanel3.RowCount = 10;
      this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
      this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.tableLayoutPanel3.Size = new System.Drawing.Size(404, 488);
      this.tableLayoutPanel3.TabIndex = 2;
      // 
      // lblFacility
      // 
      this.lblFacility.AutoSize = true;
      this.lblFacility.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblFacility.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblFacility.Location = new System.Drawing.Point(13, 10);
      this.lblFacility.Name = "lblFacility";
      this.lblFacility.Size = new System.Drawing.Size(88, 27);
      this.lblFacility.TabIndex = 0;
      this.lblFacility.Text = "Facility";
      this.lblFacility.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // cmbFacility
      // 
      this.cmbFacility.Dock = System.Windows.Forms.DockStyle.Fill;
      this.cmbFacility.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbFacility.FormattingEnabled = true;
      this.cmbFacility.Location = new System.Drawing.Point(127, 13);
      this.cmbFacility.Name = "cmbFacility";
      this.cmbFacility.Size = new System.Drawing.Size(254, 21);
      this.cmbFacility.Sorted = true;
      this.cmbFacility.TabIndex = 1;
      this.cmbFacility.SelectionChangeCommitted += new System.EventHandler(this.cmbFacility_SelectionChangeCommitted);
      // 
      // errorProvider
      // 
      this.errorProvider.ContainerControl = this;
      // 
      // frmCreateReport
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoSize = true;
      this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.ClientSize = new System.Drawing.Size(404, 518);
      this.Controls.Add(this.tableLayoutPanel3);
      this.Controls.Add(this.statusBar_Main);
      this.KeyPreview = true;
      this.Name = "frmCreateReport";
      this.Text = "Create Reports";
      this.Load += new System.EventHandler(this.frmCreateReport_Load);
      this.tableLayoutPanel3.ResumeLayout(false);
      this.tableLayoutPanel3.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    /// <summary>
    /// Designer-created controls; the components container owns errorProvider for disposal.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private ZendeLia.ZendeLiaToolStrip statusBar_Main;
    private System.Windows.Forms.ComboBox cmbState;
    private ZendeLia.ZendeLiaEditingListView listViewState;
    private System.Windows.Forms.Label lblStock;
    private System.Windows.Forms.Label lblState;
    private ZendeLia.ZendeLiaEditingListView listViewStock;
    private System.Windows.Forms.ColumnHeader colReportName2;
    private System.Windows.Forms.ColumnHeader colNumReports2;
    private System.Windows.Forms.ColumnHeader colReportName1;
    private System.Windows.Forms.ColumnHeader colNumReports1;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
    private System.Windows.Forms.Label lblFacility;
    private System.Windows.Forms.ComboBox cmbFacility;
    private System.Windows.Forms.ErrorProvider errorProvider;
  }
}
