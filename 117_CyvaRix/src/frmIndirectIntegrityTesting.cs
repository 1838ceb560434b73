/*
 * Shows a four-question checklist and a thirteen-column exceedance grid, and stores both in the
 * report XML under Data/VolatileUserData. The constructor takes an optional map and report ID. The
 * Shown handler copies the IndirectTesting answers and every Exceedances node into the controls.
 * Edits raise HasChanges. Saving goes through SaveReportSource, reached from the OK button or
 * SaveToReportMap. It first reloads the XML from the Reports table, then rebuilds the Exceedances
 * nodes and answers from the controls. SaveToReportMap then writes the whole document back by
 * report ID.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;
using ZendeLia.SharedResources.Properties;

namespace CyvaRix
{
    public partial class frmIndirectIntegrityTesting : Form, ZendeLia.IReportVerifyDialog
    {
    private ReportMap _map = null;
    private XmlDocument _reportSource = new XmlDocument();
    /// <summary>
    /// int.MinValue means no report ID; LoadFromReportMap and SaveToReportMap skip all database
    /// work while it holds.
    /// </summary>
    private int _reportID = int.MinValue;
    /// <summary>
    /// Gates every save: both btnOK_Click and SaveToReportMap write nothing while this is false.
    /// </summary>
    private bool _hasChanges = false;
    /// <summary>
    /// Set only by SaveReportSource, and only when the IndirectTesting node exists; until a save it
    /// stays false.
    /// </summary>
    public bool HasExceptions = false;
    /// <summary>
    /// Keeps the creation time unless a map is passed, in which case the map's ReportDate variable
    /// replaces it.
    /// </summary>
    public DateTime ReportDate = DateTime.Now;
    
    public bool HasChanges
    {
      get { return this._hasChanges; }
      set { this._hasChanges = value;}
    }

    public XmlDocument ReportSource {
      get { return this._reportSource; }
      set { this._reportSource = value; }
    }


    /// <summary>
    /// Chains with no map and the no-report sentinel, so the form runs detached from the database
    /// and gets an OK button at load.
    /// </summary>
    public frmIndirectIntegrityTesting() : this (null, int.MinValue)
    {
      
    }

    public frmIndirectIntegrityTesting(ReportMap Map, int ReportID)
    {
      InitializeComponent();
      // Starts with no result so a caller can tell an OK close (set in btnOK_Click) from any other
      // close.
      this.DialogResult = DialogResult.None;
      this._map = Map;
      // The report ID is stored only together with a map; a null map leaves the sentinel even if
      // an ID was passed.
      if (_map != null){
        this._reportID = ReportID;
        LLDataItem firstRow = _map.GetVariable("ReportDate");
        ReportDate = firstRow.Value.ToDateTime();
      }
    }

    private void frmIndirectIntegrityTesting_Load(object sender, EventArgs e)
    {
      // Without a map this button is the only save path in this class, so it is added to the
      // status strip. The layout switches from Table so the right alignment takes effect.
      if (_map == null){
        // add an ok button as the print dialog
        ToolStripButton saveButton = new ToolStripButton();
        saveButton.Name = "btnOK";
        saveButton.Image = ZendeLia.SharedResources.Properties.Resources.OK_16x;
        saveButton.ImageAlign = ContentAlignment.MiddleCenter;
        saveButton.Alignment = ToolStripItemAlignment.Right;
        saveButton.Click += new EventHandler(btnOK_Click);
        statusBar_Main.Items.Add(saveButton);
        statusBar_Main.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
      }
    }

    private void frmIndirectIntegrityTesting_Shown(object sender, EventArgs e)
    {
      if (ReportSource != null){
        // All four answers and both texts live as child elements of this one node; if it is absent
        // the checkboxes keep their designer defaults (Q1 checked).
        XmlNode integrityTestNode = ReportSource.SelectSingleNode("//CyvaRix/Data/VolatileUserData/IndirectTesting");
        if (integrityTestNode != null){
          string answer = integrityTestNode.SelectSingleNode("Question1").InnerText;
          // Only the exact text "1" checks a box; "0", an empty string or any other value leaves
          // it unchecked. Assigning Checked raises the CheckedChanged handlers whenever the stored
          // value differs from the current state, so loading can set HasChanges.
          chkbxQ1.Checked = string.Compare(answer, "1") == 0;
          
          answer = integrityTestNode.SelectSingleNode("Question2").InnerText;
          chkbxQ2.Checked = string.Compare(answer, "1") == 0;

          answer = integrityTestNode.SelectSingleNode("Question3").InnerText;
          chkbxQ3.Checked = string.Compare(answer, "1") == 0;

          answer = integrityTestNode.SelectSingleNode("Question4").InnerText;
          chkbxQ4.Checked = string.Compare(answer, "1") == 0;

          txtAnswer1.Text = integrityTestNode.SelectSingleNode("Answer1").InnerText;
          txtAnswer3.Text = integrityTestNode.SelectSingleNode("Answer3").InnerText;
        }
        grid.AllowNewRows = true;
        grid.HasGroupHeaders = true;
        // The thirteen columns are ordered to match the thirteen child elements of each
        // Exceedances node. The AddDataRow arrays below and the GridData indices 0–12 in
        // SaveReportSource rely on this order, so reordering here means changing both.
        grid.AddColumn(new GridColumn(1, false, "Date", ReportFlexGrid.ColumnType.Date, null, 70));
        grid.AddColumn(new GridColumn(2, false, "Time", ReportFlexGrid.ColumnType.Time, null, 60));
        grid.AddColumn(new GridColumn(3, false, "Turbidity Measurements (NTU)", ReportFlexGrid.ColumnType.TypedData, null, 82));
        grid.AddColumn(new GridColumn(4, false, "Date/Time Removed from Service", ReportFlexGrid.ColumnType.DateTime, null, 105));
        grid.AddColumn(new GridColumn(5, false, "Pressure (psi)", ReportFlexGrid.ColumnType.TypedData, null)); //initial
        grid.AddColumn(new GridColumn(6, false, "Pressure (psi)", ReportFlexGrid.ColumnType.TypedData, null)); //final
        grid.AddColumn(new GridColumn(7, false, "ΔPtest (psi/min)", ReportFlexGrid.ColumnType.TypedData, null, 52));
        grid.AddColumn(new GridColumn(8, false, "Within (UCL)? Y/N", ReportFlexGrid.ColumnType.String, "Y|N"));
        grid.AddColumn(new GridColumn(9, false, "Desscription of Repair Work", ReportFlexGrid.ColumnType.String, null, 150));
        grid.AddColumn(new GridColumn(10, false, "Verification of Integrity", ReportFlexGrid.ColumnType.TypedData, null));
        grid.AddColumn(new GridColumn(11, false, "Verification of Integrity", ReportFlexGrid.ColumnType.TypedData, null));
        grid.AddColumn(new GridColumn(12, false, "Verification of Integrity", ReportFlexGrid.ColumnType.TypedData, null, 52));
        grid.AddColumn(new GridColumn(13, false, "Verification of Integrity", ReportFlexGrid.ColumnType.String, "Y|N"));

        // Three header rows, thirteen entries each, one per column. Some columns share a label in
        // the top rows and differ only lower down: columns 5 and 6 both read Pressure (psi) on
        // top, then Applied Initial and Final below.
        grid.AddHeaderRow(new string[] { "Date", "Time", "Turbidity Measurements (NTU)", "Date/Time Removed from Service", "Pressure (psi)", "Pressure (psi)", "ΔPtest (psi/min)", "Within (UCL)? Y/N", "Desscription of Repair Work", "Verification of Integrity", "Verification of Integrity", "Verification of Integrity", "Verification of Integrity" });
        grid.AddHeaderRow(new string[] { "Date", "Time", "Turbidity Measurements (NTU)", "Date/Time Removed from Service", "Applied Initial", "Final", "ΔPtest (psi/min)", "Within (UCL)? Y/N", "Desscription of Repair Work", "Pressure (psi)", "Pressure (psi)", "ΔPtest (psi/min)", "Within (UCL)? Y/N" });
        grid.AddHeaderRow(new string[] { "Date", "Time", "Turbidity Measurements (NTU)", "Date/Time Removed from Service", "Applied Initial", "Final", "ΔPtest (psi/min)", "Within (UCL)? Y/N", "Desscription of Repair Work", "Applied Initial", "Final", "ΔPtest (psi/min)", "Within (UCL)? Y/N" });

        string xpath = "//CyvaRix/Data/VolatileUserData/Exceedances";
        // Each Exceedances node becomes one grid row, in document order.
        XmlNodeList testNodes = ReportSource.SelectNodes(xpath);
        if (testNodes != null){

          for (int i = 0; i < testNodes.Count; i++){
            XmlNode aNode = testNodes[i];
            string valueExDate = aNode.SelectSingleNode("ExDate").InnerText;
            string valueExTime = aNode.SelectSingleNode("ExTime").InnerText;
            string valueExTurbidity = aNode.SelectSingleNode("ExTurbidity").InnerText; 
            string valueExDateTimeRemoved = aNode.SelectSingleNode("ExDateTimeRemoved").InnerText;
            string valueExInitialPressure = aNode.SelectSingleNode("ExInitialPressure").InnerText;
            string valueExFinalPressure = aNode.SelectSingleNode("ExFinalPressure").InnerText;
            string valueExPTest = aNode.SelectSingleNode("ExPTest").InnerText;
            string valueExWithinUCL = aNode.SelectSingleNode("ExWithinUCL").InnerText;
            string valueExWorkDone = aNode.SelectSingleNode("ExWorkDone").InnerText; 
            string valueVerifyInitialPressure = aNode.SelectSingleNode("VerifyInitialPressure").InnerText;
            string valueVerifyFinalPressure = aNode.SelectSingleNode("VerifyFinalPressure").InnerText;
            string valueVerifyPTest = aNode.SelectSingleNode("VerifyPTest").InnerText;
            string valueVerifyWithinUCL = aNode.SelectSingleNode("VerifyWithinUCL").InnerText;

            DateTime valueDate;
            // TryParse leaves MinValue on failure. An empty or unparseable ExDate, such as "",
            // therefore reaches the grid as an empty string rather than a bad date.
            DateTime.TryParse(valueExDate, out valueDate);
            if (valueDate == DateTime.MinValue){
              valueExDate = string.Empty;
            }
            DateTime valueRemoved;
            DateTime.TryParse(valueExDateTimeRemoved, out valueRemoved);
            if (valueRemoved == DateTime.MinValue){
              valueExDateTimeRemoved = string.Empty;
            }
            grid.AddDataRow(new object[] {valueExDate,valueExTime,valueExTurbidity,valueExDateTimeRemoved,valueExInitialPressure,valueExFinalPressure,valueExPTest,valueExWithinUCL,
                            valueExWorkDone, valueVerifyInitialPressure, valueVerifyFinalPressure, valueVerifyPTest, valueVerifyWithinUCL});
          }
        }

        // Called after all columns, header rows and data rows are added.
        grid.Init();
      }
      else {
        // With no source document the grid is hidden and a plain label takes its place in the
        // lower panel.
        this.statusBar_Main.ZendeLia_StatusText = "Error loading data";
        this.grid.Visible = false;
        Label error = new Label();
        error.Text = "Filter Event Grid Error";
        this.splitContainer1.Panel2.Controls.Add(error);
      }
      // The grid panel is shown only when question 4 is answered yes; checkBox2_CheckedChanged
      // keeps this in step afterwards.
      if(chkbxQ4.Checked){
        this.splitContainer1.Panel2Collapsed = false;
      }else{
        this.splitContainer1.Panel2Collapsed = true;
      }
    }
    
    private void grid_GridDataChanged(object sender, GridCellChangedEventArgs e)
    {
      // Assigns rather than combines, so a grid event reporting no changes clears a flag set
      // earlier by a checkbox.
      HasChanges = e.HasChanges;
    }
    
    private void btnOK_Click(object sender, EventArgs e)
    {
      // The result is OK whether or not anything is saved; the XML is rebuilt only when HasChanges
      // is true.
      this.DialogResult = DialogResult.OK;
      if( HasChanges ) {
        SaveReportSource();
      }
      this.Close();
    }

    /// <summary>
    /// Wired to chkbxQ4 in the designer, despite its name; it shows or collapses the grid with
    /// question 4 and marks the form changed.
    /// </summary>
    private void checkBox2_CheckedChanged(object sender, EventArgs e)
    {
      if(chkbxQ4.Checked){
        this.splitContainer1.Panel2Collapsed = false;
      }else{
        this.splitContainer1.Panel2Collapsed = true;
      }
      HasChanges = true;
    }
    

    private void chkbxQ1_CheckedChanged(object sender, EventArgs e)
    {
      HasChanges = true;

    }

    private void chkbxQ2_CheckedChanged(object sender, EventArgs e)
    {
      HasChanges = true;

    }

    private void chkbxQ3_CheckedChanged(object sender, EventArgs e)
    {
      HasChanges = true;

    }

    // make changes to the report map object here (cant access the form controls outside of this object)
    private void SaveReportSource()
    {
      // Called before GridData is read below.
      grid.SaveGridData();
      // reload the report file in case another routine updated the report XML
      LoadFromReportMap();

              // remove any existing exceedances, they get rebuilt in this routine
              XmlNode volatileNode = ReportSource.SelectSingleNode("//CyvaRix/Data/VolatileUserData");
              // Every old Exceedances node is removed and one is rebuilt per grid row, so the
              // saved count always equals the row count. For example, 3 stored nodes and a 2-row
              // grid leave 2 nodes.
              XmlNodeList nodes = ReportSource.SelectNodes("//CyvaRix/Data/VolatileUserData/Exceedances");
              foreach (XmlNode aNode in nodes){
                        volatileNode.RemoveChild(aNode);
              }

              // Date columns (0 and 3) hold either null or a DateTime; null becomes MinValue,
              // which is then written as an empty string, mirroring how the load path blanks
              // unparseable dates.
              for ( int i = 0; i < grid.GridData.Count; i++ ) {
                        DateTime exceedanceDate = DateTime.MinValue;
                        object value = grid.GridData[i][0];
                        if (value != null){
                          exceedanceDate = (DateTime)value;
                        }
                        string ExDate = string.Empty;
                        if (exceedanceDate != DateTime.MinValue){
                          // Uses the current culture's short date pattern, so the stored text
                          // depends on the machine's regional settings.
                          ExDate = exceedanceDate.ToShortDateString();
                        }
                        string ExTime = grid.GridData[i][1] as string;
                        string ExTurbidity = grid.GridData[i][2] as string;

                        DateTime ExDateTimeRemovedDateTime = DateTime.MinValue;
                        value = grid.GridData[i][3];
                        if (value != null){
                  ExDateTimeRemovedDateTime = (DateTime)value;
                        }
                        string ExDateTimeRemoved = string.Empty;
                        if (ExDateTimeRemovedDateTime != DateTime.MinValue){
                                  // Stored as short date and short time joined by one space; the
                                  // load path reparses this combined text with DateTime.TryParse.
                                  ExDateTimeRemoved = $"{ExDateTimeRemovedDateTime.ToShortDateString()} {ExDateTimeRemovedDateTime.ToShortTimeString()}";
                        }
                        string ExInitialPressure = grid.GridData[i][4] as string;
                        string ExFinalPressure = grid.GridData[i][5] as string;
                        string ExPTest = grid.GridData[i][6] as string;
                        string ExWithinUCL = grid.GridData[i][7] as string;

                        string ExWorkDone = grid.GridData[i][8] as string;
                        string VerifyInitialPressure = grid.GridData[i][9] as string;
                        string VerifyFinalPressure = grid.GridData[i][10] as string;
                        string VerifyPTest = grid.GridData[i][11] as string;
                        string VerifyWithinUCL = grid.GridData[i][12] as string;


                        AddExceptionNode(ExDate,ExTime,ExTurbidity,ExDateTimeRemoved,ExInitialPressure,ExFinalPressure,ExPTest,ExWithinUCL,ExWorkDone, VerifyInitialPressure, VerifyFinalPressure, VerifyPTest, VerifyWithinUCL);
              }

              // The answers are written only if IndirectTesting exists; the save never creates
              // that node.
              XmlNode integrityTestNode = ReportSource.SelectSingleNode("//CyvaRix/Data/VolatileUserData/IndirectTesting");
              if (integrityTestNode != null)
              {
                integrityTestNode.SelectSingleNode("Question1").InnerText = ( chkbxQ1.Checked ? "1" : "0");
                integrityTestNode.SelectSingleNode("Question2").InnerText = (chkbxQ2.Checked ? "1" : "0");
                integrityTestNode.SelectSingleNode("Question3").InnerText = (chkbxQ3.Checked ? "1" : "0");
                integrityTestNode.SelectSingleNode("Question4").InnerText = (chkbxQ4.Checked ? "1" : "0");
                integrityTestNode.SelectSingleNode("Answer1").InnerText = txtAnswer1.Text;
                integrityTestNode.SelectSingleNode("Answer3").InnerText = txtAnswer3.Text;

                nodes = ReportSource.SelectNodes("//CyvaRix/Data/VolatileUserData/Exceedances");
                // The flag is "1" only when question 4 is yes and at least one row was saved. For
                // example, yes with an empty grid gives "0" and HasExceptions false.
                if (chkbxQ4.Checked && nodes.Count > 0){
                  integrityTestNode.SelectSingleNode("HasExceedances").InnerText = "1";
                  HasExceptions = true;
                }else{
                  integrityTestNode.SelectSingleNode("HasExceedances").InnerText = "0";
                  HasExceptions = false;
                }
              }
    }

    /// <summary>
    /// Builds one Exceedances element with thirteen children in the same order the Shown handler
    /// reads them, then appends it to the end of VolatileUserData, so node order follows grid row
    /// order.
    /// </summary>
    private void AddExceptionNode(string ExDate, string ExTime, string ExTurbidity, string ExDateTimeRemoved, string ExInitialPressure, string ExFinalPressure, string ExPTest, string ExWithinUCL, string ExWorkDone, string VerifyInitialPressure, string VerifyFinalPressure, string VerifyPTest, string VerifyWithinUCL)
    {
      XmlNode report = ReportSource.SelectSingleNode("//CyvaRix/Data/VolatileUserData");
      XmlNode exceptionNode = ReportSource.CreateElement("Exceedances");
              XmlNode element = ReportSource.CreateElement("ExDate");
              element.InnerText = ExDate;
              exceptionNode.AppendChild(element);

              element = ReportSource.CreateElement("ExTime");
              element.InnerText = ExTime;
              exceptionNode.AppendChild(element);

              element = ReportSource.CreateElement("ExTurbidity");
              element.InnerText = ExTurbidity;
              exceptionNode.AppendChild(element);

              element = ReportSource.CreateElement("ExDateTimeRemoved");
              element.InnerText = ExDateTimeRemoved;
              exceptionNode.AppendChild(element);

              element = ReportSource.CreateElement("ExInitialPressure");
              element.InnerText = ExInitialPressure;
              exceptionNode.AppendChild(element);

              element = ReportSource.CreateElement("ExFinalPressure");
              element.InnerText = ExFinalPressure;
              exceptionNode.AppendChild(element);

              element = ReportSource.CreateElement("ExPTest");
              element.InnerText = ExPTest;
              exceptionNode.AppendChild(element);

              element = ReportSource.CreateElement("ExWithinUCL");
              element.InnerText = ExWithinUCL;
              exceptionNode.AppendChild(element);

              element = ReportSource.CreateElement("ExWorkDone");
              element.InnerText = ExWorkDone;
              exceptionNode.AppendChild(element);

              // remediation
              element = ReportSource.CreateElement("VerifyInitialPressure");
              element.InnerText = VerifyInitialPressure;
              exceptionNode.AppendChild(element);

              element = ReportSource.CreateElement("VerifyFinalPressure");
              element.InnerText = VerifyFinalPressure;
              exceptionNode.AppendChild(element);

              element = ReportSource.CreateElement("VerifyPTest");
              element.InnerText = VerifyPTest;
              exceptionNode.AppendChild(element);

              element = ReportSource.CreateElement("VerifyWithinUCL");
              element.InnerText = VerifyWithinUCL;
              exceptionNode.AppendChild(element);

              report.AppendChild(exceptionNode);
    }
    
    /// <summary>
    /// Replaces the in-memory document with the copy stored in the Reports row. If the query
    /// returns a non-string or the text fails to parse, the current document is kept and the error
    /// is swallowed.
    /// </summary>
    public void LoadFromReportMap()
    {
      if ( this._reportID != int.MinValue) {
        using ( Sql sql = new Sql() ) {
          if ( sql != null && sql.ConnectionOpen ) {
            string xml = "SELECT ReportSource FROM Reports WHERE ReportID = @id";
            object result = sql.DeserializeObject(xml, new SqlParams("@id", _reportID, SqlDbType.Int));
            if (result is string){
              try {
                XmlDocument document = new XmlDocument();
                document.LoadXml(result as string);
                if ( document != null )
                  this._reportSource = document;
              }
              catch{
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Does nothing unless HasChanges. Otherwise it rebuilds the XML through SaveReportSource,
    /// which itself reloads from the database first, then writes the whole document's OuterXml back
    /// to the same Reports row.
    /// </summary>
    public void SaveToReportMap()
    {
      if ( HasChanges ) {
        // either the form was loaded from the map or changes were made. Save to XML
        SaveReportSource();
        // link to the report map and update sql if needed
        if ( this._reportID != int.MinValue ) {
          using(Sql sql = new Sql()){
            if (sql != null && sql.ConnectionOpen){
              string xml = "UPDATE Reports SET ReportSource = @source WHERE ReportID = @id";
              SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam[] { 
                                        new ZendeLiaSqlParam("@source", _reportSource.OuterXml, SqlDbType.VarBinary, true), 
                                        new ZendeLiaSqlParam("@id", _reportID, SqlDbType.Int, false) });
              sql.Execute(xml, sqlParams);
            }
          }
        }
      }
    }

  }
}
