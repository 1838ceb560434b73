/*
 * Lets a user check and edit the figures in a report's XML document: distribution sample counts, a
 * choice of one ATC code (CODE A to E) or None, a comment per day, and per-day turbidity results
 * with date, time, value and duration. The constructor takes a report map and report ID, and
 * LoadFromReportMap then fills the sample count from the map and replaces ReportSource with the
 * XML stored in the Reports table. The Shown handler copies the document into the controls, and
 * every edit sets HasChanges. SaveReportSource writes the controls back into nodes that already
 * exist in the document. SaveToReportMap, or the OK button when there is no map, then persists the
 * changes, and only when HasChanges is set.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Data;
using ZendeLia;
using ZendeLia.SharedResources.Properties;
using static ZendeLia.XmlNodeEx;

namespace CyvaRix
{
    public partial class frmVerifyData : Form, IReportVerifyDialog
    {
        /// <summary>
        /// Report map passed by the caller; null puts the form in map-less mode, which adds an OK
        /// button on load and skips the database steps because _reportID then stays int.MinValue.
        /// </summary>
        private ReportMap _map;
        /// <summary>
        /// Read by the Shown handler and written by SaveReportSource; it starts as an empty
        /// document, so Shown still takes its main branch and builds empty grids when nothing was
        /// loaded.
        /// </summary>
        private XmlDocument _reportSource = new XmlDocument();
        /// <summary>
        /// int.MinValue marks that there is no report row, and while it holds, LoadFromReportMap
        /// and SaveToReportMap skip all database work.
        /// </summary>
        private int _reportID = int.MinValue;
        /// <summary>
        /// Defaults to the current time and is replaced from the map's ReportDate variable only
        /// when a map is given.
        /// </summary>
        public DateTime ReportDate = DateTime.Now;
        /// <summary>
        /// Set by every text, radio and grid edit and cleared at the end of the Shown handler;
        /// SaveToReportMap and the OK button write nothing while it is false.
        /// </summary>
        private bool _hasChanges;

        public bool HasChanges
        {
            get { return _hasChanges; }
            set { _hasChanges = value; }
        }

        public XmlDocument ReportSource
        {
            get { return _reportSource; }
            set { _reportSource = value; }
        }

        /// <summary>
        /// Reads the sample-count box as an integer, giving 0 for empty or non-numeric text ("12a"
        /// gives 0); the setter writes any negative value as "0", so -3 shows as "0".
        /// </summary>
        public int NumSamples
        {
            get { return int.TryParse(txtNumberSamples.Text, out int count) ? count : 0; }
            set { txtNumberSamples.Text = value >= 0 ? value.ToString() : "0"; }
        }

        /// <summary>
        /// Chains to the main constructor with no map, which selects the map-less mode handled in
        /// frmVerifyData_Load.
        /// </summary>
        public frmVerifyData() : this(null, int.MinValue)
        {
        }

        public frmVerifyData(ReportMap Map, int ReportID)
        {
            InitializeComponent();
            // DialogResult starts as None, so closing the form any way other than btnOK_Click does
            // not report OK.
            DialogResult = DialogResult.None;

            _map = Map;
            if (_map != null)
            {
                // The report ID is kept only when a map is present; with a null map it stays
                // int.MinValue whatever value was passed.
                _reportID = ReportID;
                LLDataItem item = _map.GetVariable("ReportDate");
                ReportDate = item.Value.ToDateTime();
            }
        }
       
        /// <summary>
        /// Runs before Shown; in map-less mode it adds a right-aligned OK button to the status
        /// strip and switches the strip from the designer's table layout to a horizontal stack so
        /// the button sits beside the status text.
        /// </summary>
        private void frmVerifyData_Load(object sender, EventArgs e)
        {
            // when running in wizard, we need to show an OK button
            if (_map == null)
            {
                // OK Button
                var buttonOK = new ToolStripButton();
                buttonOK.Name = "btnOK";
                buttonOK.Image = ZendeLia.SharedResources.Properties.Resources.OK_16x;
                buttonOK.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
                buttonOK.Alignment = ToolStripItemAlignment.Right;
                buttonOK.Click += btnOK_Click;

                statusBar_Main.Items.Add(buttonOK);
                statusBar_Main.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            } 
        }

        /// <summary>
        /// Fills every control from ReportSource and ends by clearing HasChanges, because setting
        /// the texts and radio buttons here fires OnTextChanged and rbEvents_CheckChanged, which
        /// would otherwise mark an untouched form as changed.
        /// </summary>
        private void frmVerifyData_Shown(object sender, EventArgs e)
        {
            // initialize the UI display
            if (ReportSource != null)
            {
                statusBar_Main.ZendeLia_StatusText = "Verify Report Data: " + "Ixletec SW MOR";

                // get the distribution block
                var distNode = ReportSource.SelectSingleNode("//CyvaRix/Data/DistDisinfection");
                if (distNode != null)
                {
                    // Only two of the three distribution boxes come from the document; the sample
                    // count is filled from the map in LoadFromReportMap and written to the
                    // NumberSamples node on save.
                    txtNumberBelowRequired.Text = distNode.SelectNodeTextOrReportError("NumberBelowReq");
                    txtPreviousMonth.Text = distNode.SelectNodeTextOrReportError("PrevMonth");
                }

                // get the major TOC codes
                var tchNode = ReportSource.SelectSingleNode("//CyvaRix/Data/TOC");
                if (tchNode != null)
                {
                    // which one is selected??
                    string sATC = tchNode.SelectNodeTextOrReportError("ATC");
                    // Maps the ATC text to one radio button: "0" to "4" select CODE A to CODE E,
                    // and any other text selects None; SaveReportSource writes None back as "5",
                    // which this default case reads as None again.
                    switch (sATC)
                    {
                        case "0":
                            rdoCodeA.Checked = true;
                            rdoCodeB.Checked = false;
                            rdoCodeC.Checked = false;
                            rdoCodeD.Checked = false;
                            rdoCodeE.Checked = false;
                            rdoNone.Checked = false;
                            break;

                        case "1":
                            rdoCodeA.Checked = false;
                            rdoCodeB.Checked = true;
                            rdoCodeC.Checked = false;
                            rdoCodeD.Checked = false;
                            rdoCodeE.Checked = false;
                            rdoNone.Checked = false;
                            break;

                        case "2":
                            rdoCodeA.Checked = false;
                            rdoCodeB.Checked = false;
                            rdoCodeC.Checked = true;
                            rdoCodeD.Checked = false;
                            rdoCodeE.Checked = false;
                            rdoNone.Checked = false;
                            break;

                        case "3":
                            rdoCodeA.Checked = false;
                            rdoCodeB.Checked = false;
                            rdoCodeC.Checked = false;
                            rdoCodeD.Checked = true;
                            rdoCodeE.Checked = false;
                            rdoNone.Checked = false;
                            break;

                        case "4":
                            rdoCodeA.Checked = false;
                            rdoCodeB.Checked = false;
                            rdoCodeC.Checked = false;
                            rdoCodeD.Checked = false;
                            rdoCodeE.Checked = true;
                            rdoNone.Checked = false;
                            break;

                        default:
                            rdoCodeA.Checked = false;
                            rdoCodeB.Checked = false;
                            rdoCodeC.Checked = false;
                            rdoCodeD.Checked = false;
                            rdoCodeE.Checked = false;
                            rdoNone.Checked = true;
                            break;
                    }
                }

                // configure the Daily Comments grid
                gridComments.AllowNewRows = false;
                gridComments.AddColumn(new GridColumn(0, true, "Day", ReportFlexGrid.ColumnType.String, null, 30));
                gridComments.AddColumn(new GridColumn(1, false, "Comment", ReportFlexGrid.ColumnType.String, null, 120));
                                
                var daysNode = ReportSource.SelectSingleNode("//CyvaRix/Data/VolatileUserData/C17");
                if (daysNode != null)
                {
                    // Adds one row for each day from 1 to 31 whatever the month's length, so row
                    // index plus one is the day number SaveReportSource relies on; the node key
                    // uses two digits, so day 7 reads "Daily.07" while the grid shows "7".
                    for (int day = 1; day <= 31; day++)
                    {
                        // Text label should match PDF map
                        string dayOfMonth = day.ToString("D2");
                        // text should be text from report source
                        string comments = daysNode.SelectNodeTextOrReportError("Daily." + dayOfMonth);

                        // Finally add the data to the grid
                        gridComments.AddDataRow(new object[] { (day).ToString(), comments });
                    }
                } 
                // Init runs after the columns and any rows are added, and also when the node is
                // missing, which leaves an empty grid with both columns.
                gridComments.Init();

                // configure the Exceeding grid
                gridExceeding.AllowNewRows = false;
                // Group headers are turned on and two header rows are added, the second carrying
                // the units under the same Date and Time labels.
                gridExceeding.HasGroupHeaders = true;
                gridExceeding.AddColumn(new GridColumn(1, false, "Date", ReportFlexGrid.ColumnType.Date, null, 75));
                gridExceeding.AddColumn(new GridColumn(2, false, "Time", ReportFlexGrid.ColumnType.Time, null, 75));
                gridExceeding.AddColumn(new GridColumn(3, false, "Turbidity", ReportFlexGrid.ColumnType.TypedData, null, 80));
                gridExceeding.AddColumn(new GridColumn(4, false, "Duration", ReportFlexGrid.ColumnType.TypedData, null, 80));
                gridExceeding.AddHeaderRow(new[]{"Date", "Time", "Turbdity", "Duration"});
                gridExceeding.AddHeaderRow(new[] { "Date", "Time", "(NTU)", "(0.1 hrs.)" });

                var turbNode= ReportSource.SelectSingleNode("//CyvaRix/Data/VolatileUserData");
                if (turbNode != null)
                {
                    // Each day's row joins four parallel nodes, C26 to C29, by the same "Daily.NN"
                    // key; the try keeps one row per day even when a value fails to convert, so
                    // the save still matches rows to days.
                    for (int day = 1; day <= 31; day++)
                    { 
                        try 
                        {
                            // Need dayOfMonth in a few formats
                            string RawBeginDate = turbNode.SelectNodeTextOrReportError("C26/Daily." + day.ToString("D2"));
                            // An empty date becomes new DateTime(), which equals
                            // DateTime.MinValue, and SaveReportSource writes that back as an empty
                            // string.
                            DateTime beginDate = (String.IsNullOrEmpty(RawBeginDate) ? new DateTime() : RawBeginDate.ToDateTime());

                            // Add time and data
                            string RawTime = turbNode.SelectNodeTextOrReportError("C27/Daily." + day.ToString("D2"));
                            if (!String.IsNullOrEmpty(RawTime))
                            {
                                // A parsable time is shown in 12-hour form, so "14:30:00" appears
                                // as "02:30 PM"; text that does not parse is shown as stored.
                                if (DateTime.TryParse(RawTime, out DateTime t))
                                { RawTime = t.ToString("hh:mm tt"); }
                            }


                            TypedData Turbidity = new TypedData(turbNode.SelectNodeTextOrReportError("C28/Daily." + day.ToString("D2")));

                            TypedData Duration = new TypedData(turbNode.SelectNodeTextOrReportError("C29/Daily." + day.ToString("D2")));

                            // finally, add the row
                            gridExceeding.AddDataRow(new object[] { beginDate, RawTime, Turbidity, Duration });
                        }
                        catch
                        {
                            // A row of empty strings keeps this day's place in the grid so later
                            // rows still line up with their days.
                            gridExceeding.AddDataRow(new object[] { "", "", "", "" });
                        }
                    }
                }
                gridExceeding.Init();
            } 
            else
            {
                // for some reason we couldn't populate the data
                statusBar_Main.ZendeLia_StatusText = "Error loading data";

                // hide the comments grid
                gridComments.Visible = false;

                // Error message
                Label errorLabel = new Label();
                errorLabel.Text = "Filter Event Grid Error";
                splitContainer1.Panel1.Controls.Add(errorLabel);

            }
            
            HasChanges = false;
        }

        private void grid_GridDataChanged(object sender, GridCellChangedEventArgs e)
        {
            // Copies the grid's own change flag, so unlike the text and radio handlers this one
            // can also reset HasChanges to false.
            HasChanges = e.HasChanges;
        }

        private void rbEvents_CheckChanged(object sender, EventArgs e)
        {
            HasChanges = true;
        }

        private void OnTextChanged(object sender, EventArgs e)
        {
            HasChanges = true;
        }

        /// <summary>
        /// Only wired up in map-less mode; the result is set to OK before saving and closing, and
        /// only SaveReportSource runs here, leaving database writes to SaveToReportMap.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            if (HasChanges)
            {
                SaveReportSource();
            }
            Close();
        }

        /// <summary>
        /// Copies control values into nodes already present in ReportSource; when a parent or child
        /// node is missing it is not created, and that value is not stored.
        /// </summary>
        private void SaveReportSource()
        {
            // Distribution
            var distNode = ReportSource.SelectSingleNode("//CyvaRix/Data/DistDisinfection");
            if (distNode != null)
            {
                var item = distNode.SelectSingleNode("NumberSamples");
                if (item != null)
                {
                    item.InnerText = txtNumberSamples.Text;
                }
                item = distNode.SelectSingleNode("NumberBelowReq");
                if (item != null)
                {
                    item.InnerText = txtNumberBelowRequired.Text;
                }
                item = distNode.SelectSingleNode("PrevMonth");
                if (item != null)
                {
                    item.InnerText = txtPreviousMonth.Text;
                }
            }

            // TOC
            var tocNode = ReportSource.SelectSingleNode("//CyvaRix/Data/TOC");
            if (tocNode != null)
            {
                var item = tocNode.SelectSingleNode("ATC");
                if (item != null)
                {
                    // The checks run in order from A to E and fall through to "5" when none is
                    // checked, and the load switch reads "5" back as None.
                    if (rdoCodeA.Checked)
                    {
                        item.InnerText = "0";
                    }
                    else if (rdoCodeB.Checked)
                    {
                        item.InnerText = "1";
                    }
                    else if (rdoCodeC.Checked)
                    {
                        item.InnerText = "2";
                    }
                    else if (rdoCodeD.Checked)
                    {
                        item.InnerText = "3";
                    }
                    else if (rdoCodeE.Checked)
                    {
                        item.InnerText = "4";
                    }
                    else
                    {
                        item.InnerText = "5";
                    }
                }

            }
            
            // save Comments grid
            gridComments.SaveGridData();
            var daysNode = ReportSource.SelectSingleNode("//CyvaRix/Data/VolatileUserData/C17");
            if (daysNode != null)
            {
                // Row 0 is day 1, so row 6 writes "Daily.07"; rows beyond 31 are ignored, and a
                // comment cell that does not hold a string is taken as null.
                for (int row = 0; row < gridComments.GridData.Count; row++)
                {
                    var theRow = gridComments.GridData[row];
                    Int32 day = row + 1;

                    if (day >= 1 && day <= 31)
                    {
                        // Get the text of the comment
                        string comment = (theRow[1] as string);

                        var dayNode = daysNode.SelectSingleNode("Daily." + day.ToString("D2"));
                        if (dayNode != null)
                        {
                            dayNode.InnerText = comment;
                        }
                    }
                }
            }

            // save exceeding grid
            gridExceeding.SaveGridData();
            var exceedNode = ReportSource.SelectSingleNode("//CyvaRix/Data/VolatileUserData");
            if (exceedNode != null)
            {
                // Uses the same row-to-day rule as the comments; each row writes its four values
                // to that day's C26 to C29 nodes and skips any node that does not exist.
                for (int row = 0; row < gridExceeding.GridData.Count; row++)
                {
                    Int32 day = row + 1;

                    if (day >= 1 && day <= 31)
                    {
                        // Get the values from the grid
                        var theRow = gridExceeding.GridData[row];

                        var Date = theRow[0];
                        
                        // Begin - collect the data
                        DateTime dt = Date is DateTime d ? d : DateTime.MinValue;
                        // A DateTime.MinValue date, or a null cell, is written as an empty string,
                        // so an empty day reads back through the IsNullOrEmpty branch on load. Any
                        // cell that does not hold a DateTime is also written as an empty string.
                        string beginDate = (dt == DateTime.MinValue ? "" : dt.ToYYYYMMDDHHMM());
                        string beginTime = theRow[1] as string;
                        // Times are saved in 24-hour form, so a grid value of "02:30 PM" is
                        // written as "14:30:00"; text that does not parse is written unchanged.
                        if (!String.IsNullOrEmpty(beginTime) && DateTime.TryParse(beginTime, out DateTime t))
                        { beginTime = t.ToString("HH:mm:ss"); }
                        // Turbidity and duration are taken only when the cell holds a string; any
                        // other value gives null.
                        string turbidity = theRow[2] as string;
                        string duration = theRow[3] as string;

                        // Need to write out non empty values
                        var node = exceedNode.SelectSingleNode("C26/Daily." + day.ToString("D2"));
                        if (node != null) 
                        { node.InnerText = beginDate; }

                        node = exceedNode.SelectSingleNode("C27/Daily." + day.ToString("D2"));
                        if (node != null) 
                        { node.InnerText = beginTime; }

                        node = exceedNode.SelectSingleNode("C28/Daily." + day.ToString("D2"));
                        if (node != null) 
                        { node.InnerText = turbidity; }

                        node = exceedNode.SelectSingleNode("C29/Daily." + day.ToString("D2"));
                        if (node != null) 
                        { node.InnerText = duration; }
                    }
                }
            }
        }

        /// <summary>
        /// Needs to run before the form is shown, because the Shown handler reads ReportSource and
        /// this method replaces it; the sample count comes from the map's DistNumberSamples
        /// variable.
        /// </summary>
        public void LoadFromReportMap()
        {
            // extract values from the report map
            if (_map != null)
            {
                LLDataItem item = _map.GetVariable("DistNumberSamples");
                if (item != null)
                {
                    txtNumberSamples.Text = item.Value;
                }
            }

            // this loads the XML document (if we have a valid DB connection and report ID)
            if (_reportID != int.MinValue)
            {
                using (Sql aSql = new Sql())
                {
                    if (aSql != null && aSql.ConnectionOpen)
                    {
                        // Reads the stored ReportSource column through an "as string" cast; a
                        // result that is not a string gives null and leaves the current document
                        // in place.
                        string rptSrc = aSql.DeserializeObject("SELECT ReportSource FROM Reports WHERE ReportID = @id", new SqlParams("@id", _reportID, SqlDbType.Int)) as string;
                        if (rptSrc != null)
                        {
                            try
                            {
                                XmlDocument doc = new XmlDocument();
                                // A parse failure is caught and ignored, so ReportSource keeps
                                // whatever document it held before, which by default is the empty
                                // one.
                                doc.LoadXml(rptSrc);
                                if (doc != null)
                                {
                                    _reportSource = doc;
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing unless HasChanges is set; otherwise it writes the sample count into the
        /// map, copies the controls into ReportSource, and then stores the document back in its
        /// Reports row when a report ID was given.
        /// </summary>
        public void SaveToReportMap()
        {
            if (HasChanges)
            {
                // store values into the report map
                if (_map != null)
                {
                    LLDataItem item = _map.GetVariable("DistNumberSamples");
                    if (item != null)
                    {
                        item.Value = txtNumberSamples.Text;
                    }
                }

                // save the report source document
                SaveReportSource();

                // this saves the XML document (if we have a valid DB connection and report ID)
                if (_reportID != int.MinValue)
                {
                    using (Sql aSql = new Sql())
                    {
                        if (aSql != null && aSql.ConnectionOpen)
                        {
                            string cmdText = "UPDATE Reports SET ReportSource = @source WHERE ReportID = @id";
                            // The document's full XML text goes in the @source parameter typed as
                            // VarBinary, and the row is selected by the report ID.
                            SqlParams values = new SqlParams(new ZendeLiaSqlParam("@source", _reportSource.OuterXml, SqlDbType.VarBinary, true),
                                                             new ZendeLiaSqlParam("@id", _reportID, SqlDbType.Int, false));
                            aSql.Execute(cmdText, values);
                        }
                    }
                }
            }
        }

    }
}
