/*
 * Shows the turbidity exceptions stored as Exception elements under CyvaRix/Data/VolatileUserData
 * in a four-column grid, and writes edited rows back as fresh Exception elements. With no
 * ReportMap, the form works on the ReportSource its caller sets and adds an OK button that saves
 * into that document and closes. With a map, the Load handler reads the document for the report ID
 * from the Reports table, and SaveToReportMap writes it back there. The Load handler turns each
 * exception into a row, SaveReportSource rebuilds the elements from the grid, and AddExceptionNode
 * builds one element in the child order the Load handler reads.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using ZendeLia;
using ZendeLia.SharedResources.Properties;

namespace CyvaRix
{
    public partial class frmVerifyExceptions : Form, IReportVerifyDialog
    {
        /// <summary>
        /// A null map selects standalone mode in the Load handler. An _reportID of int.MinValue
        /// means no report row, and then both database methods leave the database alone.
        /// </summary>
        ReportMap _map = null;
        private int _reportID = int.MinValue;
        /// <summary>
        /// This defaults to the moment the form is created and is replaced only when the map's
        /// ReportDate variable converts; any exception there is swallowed.
        /// </summary>
        public DateTime ReportDate = DateTime.Now;

        private XmlDocument _reportSource = new XmlDocument();
        public XmlDocument ReportSource
        {
            get { return _reportSource; }
            set { _reportSource = value; }
        }

        public bool HasChanges { get; set; }
        public string reportName = "OH MOL Membrane Turbidity";
        /// <summary>
        /// The Load handler fills {0} with reportName, giving "Verify Exceptions - OH MOL Membrane
        /// Turbidity", a line break, then the second line.
        /// </summary>
        private string statusText = "Verify Exceptions - {0}\r\nResults Exceeding 0.15 NTU";

        public frmVerifyExceptions() : this(null, int.MinValue) { }
        public frmVerifyExceptions(ReportMap Map, int ReportID)
        {
            InitializeComponent();
            // This stays None until btnOK_Click, the only place here that sets OK.
            this.DialogResult = System.Windows.Forms.DialogResult.None;

            _map = Map;
            if (_map != null)
            {
                _reportID = ReportID;
                try
                {
                    LLDataItem ldi = _map.GetVariable("ReportDate");
                    ReportDate = ldi.Value.ToDateTime();
                }
                catch { }
            }
        }

        private void frmVerifyExceptions_Load(object sender, EventArgs e)
        {
            // In standalone mode an OK button is added so the user can confirm, and the layout is
            // switched to horizontal stacking so its Right alignment takes effect. With a map, the
            // document is loaded from the database instead and no OK button is added.
            if (_map == null)
            {
                ToolStripButton btnOK = new ToolStripButton();
                btnOK.Name = "btnOK";
                btnOK.Image = Resources.OK_16x;
                btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
                btnOK.Alignment = ToolStripItemAlignment.Right;
                btnOK.Click += new System.EventHandler(this.btnOK_Click);
                statusBar_Main.Items.Add(btnOK);
                statusBar_Main.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            }
            else { LoadFromReportMap(); }

            statusBar_Main.ZendeLia_StatusText = string.Format(statusText, reportName);


            // Columns are added only when a document exists. Their order fixes the index order of
            // each row array here and of GridData in SaveReportSource: 0 membrane, 1 date-time, 2
            // turbidity, 3 duration.
            if (ReportSource != null)
            {
                grid.AddColumn(new GridColumn(1, false, "Membrane No.", ReportFlexGrid.ColumnType.String, null, 90));
                grid.AddColumn(new GridColumn(2, false, "DateTime", ReportFlexGrid.ColumnType.Date, null, 120));
                grid.AddColumn(new GridColumn(3, false, "Turbidity NTU", ReportFlexGrid.ColumnType.String, null, 80));
                grid.AddColumn(new GridColumn(4, false, "Duration (0.1 hrs)", ReportFlexGrid.ColumnType.String, null, 100));

                // The leading // matches these elements at any depth, and rows follow document
                // order.
                XmlNodeList nodeExceptions = ReportSource.SelectNodes("//CyvaRix/Data/VolatileUserData/Exception");

                foreach (XmlNode node in nodeExceptions)
                {
                    string membraneNum = node.SelectSingleNode("MembraneNum").InnerText;
                    string date = node.SelectSingleNode("Date").InnerText;
                    string time = node.SelectSingleNode("Time").InnerText;
                    string turbidity = node.SelectSingleNode("Turbidity").InnerText;
                    string duration = node.SelectSingleNode("Duration").InnerText;

                    // Date and Time are stored separately and merged into one DateTime. A text
                    // that TryParse cannot read leaves its value at DateTime.MinValue, so an
                    // unreadable date gives year 1, month 1, day 1, and an unreadable time gives
                    // 00:00:00.
                    DateTime tmpDate;
                    DateTime.TryParse(date, out tmpDate);
                    DateTime tmpTime;
                    DateTime.TryParse(time, out tmpTime);

                    DateTime dt = new DateTime(tmpDate.Year, tmpDate.Month, tmpDate.Day, tmpTime.Hour, tmpTime.Minute, tmpTime.Second);

                    grid.AddDataRow(new object[] { membraneNum, dt, turbidity, duration });
                }
                // Init runs once, after every column and row is in place.
                grid.Init();
            }

            
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The result is set before saving and closing, and SaveReportSource changes only the
            // in-memory ReportSource, not the database.
            DialogResult = DialogResult.OK;
            SaveReportSource();
            Close();
        }

        private void OnUpdate() { HasChanges = true; }

        private void SaveReportSource()
        {
            // GridData is read only after SaveGridData has run.
            grid.SaveGridData();
            if (ReportSource != null && ReportSource.SelectSingleNode("//CyvaRix/Data/VolatileUserData") != null)
            {
                // RemoveAll drops every child and attribute of VolatileUserData, so each Exception
                // is rebuilt from the grid. Any other children there are removed as well.
                ReportSource.SelectSingleNode("//CyvaRix/Data/VolatileUserData").RemoveAll();
                for (int i = 0; i < grid.GridData.Count; i++)
                {
                    string membraneNum = grid.GridData[i][0] as string;
                    object objDateTime = grid.GridData[i][1];

                    string date = String.Empty;
                    string time = String.Empty;

                    // A null or MinValue date-time writes empty Date and Time, which the Load
                    // handler later parses back as MinValue. Otherwise the current culture's short
                    // date and short time strings are written, the same culture TryParse uses on
                    // load. Seconds are not included in the short time.
                    if (objDateTime != null)
                    {
                        DateTime dt = (DateTime)objDateTime;
                        if (dt != DateTime.MinValue)
                        {
                            date = dt.ToShortDateString();
                            time = dt.ToShortTimeString();
                        }
                    }
                    string turbidity = grid.GridData[i][2] as string;
                    string duration = grid.GridData[i][3] as string;

                    AddExceptionNode(new string[] { membraneNum, date, time, turbidity, duration });
                }
            }
        }

        /// <summary>
        /// Data must hold five strings in the order MembraneNum, Date, Time, Turbidity, Duration.
        /// Each call appends one new Exception as the last child of VolatileUserData.
        /// </summary>
        private void AddExceptionNode(string[] Data)
        {
            if (ReportSource != null)
            {
                XmlNode NodeData = ReportSource.SelectSingleNode("//CyvaRix/Data/VolatileUserData");
                XmlNode nodeException = ReportSource.CreateElement("Exception");
                XmlNode node = ReportSource.CreateElement("MembraneNum");

                node.InnerText = Data[0];
                nodeException.AppendChild(node);

                node = ReportSource.CreateElement("Date");
                node.InnerText = Data[1];
                nodeException.AppendChild(node);

                node = ReportSource.CreateElement("Time");
                node.InnerText = Data[2];
                nodeException.AppendChild(node);

                node = ReportSource.CreateElement("Turbidity");
                node.InnerText = Data[3];
                nodeException.AppendChild(node);

                node = ReportSource.CreateElement("Duration");
                node.InnerText = Data[4];
                nodeException.AppendChild(node);

                NodeData.AppendChild(nodeException);
            }
        }
        /// <summary>
        /// Without a report ID or an open connection this does nothing. A result that is not a
        /// string, or is not well-formed XML, leaves _reportSource as it was.
        /// </summary>
        public void LoadFromReportMap()
        {
            if (_reportID != int.MinValue)
            {
                using (ZendeLia.Sql sql = new Sql())
                {
                    if (sql != null && sql.ConnectionOpen)
                    {
                        object obj = sql.DeserializeObject("SELECT ReportSource FROM Reports WHERE ReportID = @id", new SqlParams("@id", _reportID, SqlDbType.Int));
                        if (obj is string)
                        {
                            try
                            {
                                XmlDocument x = new XmlDocument();
                                x.LoadXml(obj as string);
                                if (x != null) { _reportSource = x; }
                            }
                            catch { }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Grid edits are copied into the document first, then its OuterXml is stored for the
        /// report ID. With no ID, only the in-memory document changes.
        /// </summary>
        public void SaveToReportMap()
        {
            SaveReportSource();

            if (_reportID != int.MinValue)
            {
                using (ZendeLia.Sql sql = new Sql())
                {
                    if (sql != null && sql.ConnectionOpen)
                    {
                        string prep = "UPDATE Reports SET ReportSource = @source WHERE ReportID = @id";
                        SqlParams sp = new SqlParams(new ZendeLiaSqlParam("@source", _reportSource.OuterXml, System.Data.SqlDbType.VarBinary, true), new ZendeLiaSqlParam("@id", _reportID, System.Data.SqlDbType.Int, false));
                        sql.Execute(prep, sp);
                    }
                }
            }
        }
    }
}
