/*
 * Shows the MRDL exceedance sections of an XML report source in an editable grid and writes the
 * edited rows back, both into the XML and, when a report ID is known, into the Reports table. With
 * a ReportMap it runs embedded, taking ReportDate from the map; without one it runs standalone and
 * adds its own OK button when loaded. LoadFromReportMap must run before the form is shown, because
 * the Shown handler builds the grid from whatever ReportSource holds at that moment. Grid edits
 * set HasChanges, which gates both the OK save and SaveToReportMap, and each save rebuilds every
 * Section node from the grid rows.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmVerifyExceedances: Form, IReportVerifyDialog
    {
        /// <summary>
        /// Starts as an empty document rather than null, so the Shown handler only shows "Error
        /// Loading" if the property setter was given null.
        /// </summary>
        private XmlDocument _reportSource = new XmlDocument();
        /// <summary>
        /// int.MinValue marks the absence of a report row, and both database methods skip their
        /// queries while it holds.
        /// </summary>
        private int _reportID = int.MinValue;
        /// <summary>
        /// Defaults to the current time and is replaced by the map's "ReportDate" variable only
        /// when a map is supplied.
        /// </summary>
        public DateTime ReportDate = DateTime.Now;
        /// <summary>
        /// A null map means standalone mode, which decides whether the Load handler adds the OK
        /// button.
        /// </summary>
        private ReportMap _map = null;
        /// <summary>
        /// Mirrors the grid's change flag and can return to false if the grid reports no changes.
        /// </summary>
        private bool _hasChanges = false;

        #region PROPERTIES
        public bool HasChanges
        {
            get { return _hasChanges; }
            set { _hasChanges = value; }
        }

        public System.Xml.XmlDocument ReportSource
        {
            get { return _reportSource; }
            set { _reportSource = value; }
        }
        #endregion

        #region CONSTRUCTORS
        /// <summary>
        /// Chains with a null map, so the form runs standalone and never touches the database.
        /// </summary>
        public frmVerifyExceedances() : this(null, int.MinValue) { }
        #endregion

        /////////////////////////////////////////////////////////////////////

        public frmVerifyExceedances(ReportMap Map, int ReportID)
        {
            InitializeComponent();
            // Stays None unless the standalone OK button sets it to OK.
            DialogResult = DialogResult.None;
            _map = Map;
            if (_map != null)
            {
                _reportID = ReportID;
                ReportDate = _map.GetVariable("ReportDate").Value.ToDateTime();
            }
        }

        /////////////////////////////////////////////////////////////////////

        private void frmVerifyExceedances_Load(object sender, EventArgs e)
        {
            // standalone
            if (_map == null)
            {
                // Only standalone use gets an OK button, since embedded use saves through
                // SaveToReportMap.
                ToolStripButton btnOK = new ToolStripButton();
                btnOK.Name = "btnOK";
                btnOK.Image = ZendeLia.SharedResources.Properties.Resources.OK_16x;
                btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
                btnOK.Alignment = ToolStripItemAlignment.Right;
                btnOK.Click += new EventHandler(btnOK_Click);
                statusBar_Main.Items.Add(btnOK);
                // The designer set a Table layout, and switching to a horizontal stack lets the
                // Right alignment of the button take effect.
                statusBar_Main.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            }
        }

        /////////////////////////////////////////////////////////////////////

        private void frmVerifyExceedances_Shown(object sender, EventArgs e)
        {
            // Load ReportSource
            if (ReportSource != null)
            {
                // Two header rows are added below, and these settings let them act as group
                // headers.
                grid.AllowNewRows = true;
                grid.HasGroupHeaders = true;
                // A case-insensitive match of the Booster node against "1" picks the captions.
                // Both layouts have the same five column types in the same order, so the row
                // loading below serves either.
                if (string.Compare(ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Reporting/Booster"), "1", true) == 0)
                {
                    grid.AddColumn(new GridColumn(1, false, "Date", ReportFlexGrid.ColumnType.DateTime, null, 90));
                    grid.AddColumn(new GridColumn(2, false, "Close to 1st", ReportFlexGrid.ColumnType.String, null, 90));
                    grid.AddColumn(new GridColumn(3, false, "Average Residence", ReportFlexGrid.ColumnType.TypedData, null, 90));
                    grid.AddColumn(new GridColumn(4, false, "Maximum Residence", ReportFlexGrid.ColumnType.String, null, 90));
                    grid.AddColumn(new GridColumn(5, false, "MRDL Exceeded?", ReportFlexGrid.ColumnType.Boolean, null, 90));
                    grid.AddHeaderRow(new string[] { "Date", "Close to 1st", "Average Residence", "Maximum Residence", "MRDL Exceeded?" });
                    grid.AddHeaderRow(new string[] { "Date", "Customer", "Time", "Time", "MRDL Exceeded?" });
                }
                else
                {
                    grid.AddColumn(new GridColumn(1, false, "Date", ReportFlexGrid.ColumnType.DateTime, null, 90));
                    grid.AddColumn(new GridColumn(2, false, "Close to 1st", ReportFlexGrid.ColumnType.String, null, 90));
                    grid.AddColumn(new GridColumn(3, false, "Close to 1st", ReportFlexGrid.ColumnType.TypedData, null, 90));
                    grid.AddColumn(new GridColumn(4, false, "Close to 1st", ReportFlexGrid.ColumnType.String, null, 90));
                    grid.AddColumn(new GridColumn(5, false, "MRDL Exceeded?", ReportFlexGrid.ColumnType.Boolean, null, 90));
                    grid.AddHeaderRow(new string[] { "Date", "Close to 1st", "Close to 1st", "Close to 1st", "MRDL Exceeded?" });
                    grid.AddHeaderRow(new string[] { "Date", "Customer - 1hr", "Customer - 6hr", "Customer - 12hr", "MRDL Exceeded?" });
                }
                // Each Section becomes one row, with Date, Close1, Close2, Close3 and MRDLEx
                // placed in column order.
                XmlNodeList nodes = ReportSource.SelectNodes("//CyvaRix/Data/Sections/Section");
                if (nodes != null)
                {
                    for (int i = 0; i < nodes.Count; i++)
                    {
                        XmlNode n = nodes[i];
                        string date = n.SelectSingleNode("Date").InnerText;
                        string close1 = n.SelectSingleNode("Close1").InnerText;
                        string close2 = n.SelectSingleNode("Close2").InnerText;
                        string close3 = n.SelectSingleNode("Close3").InnerText;
                        string exceeded = n.SelectSingleNode("MRDLEx").InnerText;
                        // A date that fails to parse leaves tmp_date at DateTime.MinValue, so text
                        // such as "n/a" is shown as a blank cell.
                        DateTime tmp_date; DateTime.TryParse(date, out tmp_date);
                        if (tmp_date == DateTime.MinValue)
                            date = string.Empty;
                        grid.AddDataRow(new object[] { date, close1, close2, close3, exceeded });
                    }
                }
                // Called after all columns and rows have been added.
                grid.Init();
            }
            else // No Report Source
            {
                // With no source, the grid is hidden and a plain label takes its place in the
                // panel.
                grid.Visible = false;
                Label lblerror = new Label();
                lblerror.Text = "Error Loading";
                movablePanel1.Controls.Add(lblerror);
            }
        }

        /////////////////////////////////////////////////////////////////////

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The result is set before saving, so the form closes as OK whether or not anything
            // changed.
            DialogResult = DialogResult.OK;
            if (HasChanges == true)
                SaveReportSource();
            this.Close();
        }

        /////////////////////////////////////////////////////////////////////

        private void grid_GridDataChanged(object sender, GridCellChangedEventArgs e)
        {
            HasChanges = e.HasChanges;
        }

        /////////////////////////////////////////////////////////////////////

        private void SaveReportSource()
        {
            // Runs before GridData is read below.
            grid.SaveGridData();

            // Existing Section nodes are discarded and rebuilt from the grid. If Sections is
            // missing it is created under Data, and if Data is missing too, the rows are built but
            // never attached.
            XmlNode sections = ReportSource.SelectSingleNode("//CyvaRix/Data/Sections");
            if (sections != null)
                sections.RemoveAll();
            else
            {
                XmlNode data = ReportSource.SelectSingleNode("//CyvaRix/Data");
                if (data != null)
                    sections = data.AppendChild(ReportSource.CreateElement("Sections"));
            }
            for (int row = 0; row < grid.GridData.Count; row++)
            {
                DateTime dt = DateTime.MinValue;
                object date = grid.GridData[row][0];
                if (date != null) dt = (DateTime)date;
                // A null date cell becomes "", and any other date is written as a short date in
                // the current culture, for example 3 March 2024 as "3/3/2024" under en-US.
                string date_value = dt == DateTime.MinValue ? "" : dt.ToShortDateString();
                string close1 = grid.GridData[row][1] as string;
                string close2 = grid.GridData[row][2] as string;
                string close3 = grid.GridData[row][3] as string;
                // The date variable is reused for the exceedance column. A null cell becomes
                // false, so MRDLEx is written as "False".
                date = grid.GridData[row][4];
                if (date == null) date = (bool)false;
                string mrdlex = date.ToString();

                XmlNode section = ReportSource.CreateElement("Section");
                XmlNode child = ReportSource.CreateElement("Date");
                child.InnerText = date_value;
                section.AppendChild(child);
                child = ReportSource.CreateElement("Close1");
                child.InnerText = close1;
                section.AppendChild(child);
                child = ReportSource.CreateElement("Close2");
                child.InnerText = close2;
                section.AppendChild(child);
                child = ReportSource.CreateElement("Close3");
                child.InnerText = close3;
                section.AppendChild(child);
                child = ReportSource.CreateElement("MRDLEx");
                child.InnerText = mrdlex;
                section.AppendChild(child);
                if (sections != null)
                    sections.AppendChild(section);
            }
        }

        /////////////////////////////////////////////////////////////////////

        public void LoadFromReportMap()
        {
            // Without a real report ID there is no row to read, and ReportSource keeps its current
            // document.
            if (_reportID != int.MinValue)
            {
                using (Sql sql = new Sql())
                {
                    if (sql != null && sql.ConnectionOpen == true)
                    {
                        object o = sql.DeserializeObject("SELECT ReportSource FROM Reports WHERE ReportID = @id",
                            new SqlParams("@id", _reportID, SqlDbType.Int));
                        // Only a string result is parsed. Malformed XML is swallowed and leaves
                        // the previous document in place.
                        if (o is string)
                        {
                            try
                            {
                                XmlDocument xml = new XmlDocument();
                                xml.LoadXml(o as string);
                                if (xml != null)
                                    _reportSource = xml;
                            }
                            catch { }
                        }
                    }
                }
            }
        }

        /////////////////////////////////////////////////////////////////////

        public void SaveToReportMap()
        {
            // With no edits, neither the XML nor the database is touched.
            if (HasChanges == false)
                return;
            // The in-memory XML is rebuilt even when no report ID exists, but only an ID leads to
            // the database update.
            SaveReportSource();
            if (_reportID != int.MinValue)
            {
                using (Sql sql = new Sql())
                {
                    if (sql != null && sql.ConnectionOpen == true)
                    {
                        string q = "UPDATE Reports SET ReportSource = @source WHERE ReportID = @id";
                        // The whole document is sent as its OuterXml text.
                        SqlParams p = new SqlParams(new ZendeLiaSqlParam[] {
                            new ZendeLiaSqlParam("@source", _reportSource.OuterXml, SqlDbType.VarBinary, true),
                            new ZendeLiaSqlParam("@id", _reportID, SqlDbType.Int, false)
                        });
                        sql.Execute(q, p);
                    }
                }
            }
            return;
        }

        /////////////////////////////////////////////////////////////////////

    }
}
