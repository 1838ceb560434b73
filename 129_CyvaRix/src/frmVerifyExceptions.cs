/*
 * Shows a dialog for reviewing and editing the interruption records stored under
 * CyvaRix/Data/VolatileUserData in a report's XML source. The constructor reads the report date
 * from a ReportMap. On Load, LoadFromReportMap fetches the report XML from the Reports table by
 * ReportID. Each Interruption node is then combined into start and end DateTime values and shown
 * as a grid row. When the user presses OK, or a caller calls SaveToReportMap, SaveReportSource
 * fetches the stored XML again and replaces every interruption with the current grid rows. It then
 * writes the whole document back to the same row. The _reportID field acts as a switch: while it
 * holds int.MinValue, no database reads or writes happen, and the grid starts empty.
 */
using ZendeLia;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;

namespace CyvaRix
{
    public class frmVerifyExceptions : Form, IReportVerifyDialog
    {
        private IContainer components = null;
        private ZendeLiaToolStrip statusBar_Main;
        public ReportFlexGrid grid;
        /// <summary>
        /// int.MinValue means no report ID was given, which turns off both database load and save.
        /// </summary>
        private int _reportID = int.MinValue;
        public DateTime ReportDate = DateTime.Now;
        /// <summary>
        /// Starts as an empty document, so if nothing is loaded, the interruption query finds no
        /// nodes and the grid has no rows.
        /// </summary>
        private XmlDocument _reportSource = new XmlDocument();
        public string reportName = "Bellanex SWTR Fluoride MOR";

        public XmlDocument ReportSource
        {
            get { return _reportSource; }
            set { _reportSource = value; }
        }
        private ReportMap _map;
        public bool HasChanges { get; set; }

        /// <summary>
        /// With a null map, _reportID stays int.MinValue and the dialog never touches the database.
        /// </summary>
        public frmVerifyExceptions():this(null,int.MinValue)
        {
        }

        public frmVerifyExceptions(ReportMap Map, int ReportID)
        {
            InitializeComponent();
            DialogResult = DialogResult.None;
            _map = Map;
            if(_map != null)
            {
                // The ID is kept only when a map is supplied, so a valid ID passed with a null map
                // is ignored.
                _reportID = ReportID;

                // If the variable is missing or its value cannot be converted, the exception is
                // swallowed and ReportDate keeps its DateTime.Now default.
                try
                {
                    LLDataItem variable = _map.GetVariable("ReportDate");
                    ReportDate = StringEx.ToDateTime(variable.Value);
                }
                catch
                {
                }
            }

        }

        private void frmVerifyExceptions_Load(object sender, EventArgs e)
        {

            // Add our control(s) to the StatusBar

            LinkLabel linkLabel = new LinkLabel()
            {
                Name = "btnClear",
                Text = "Clear All Interruptions",
                TextAlign = ContentAlignment.MiddleLeft
            };
            linkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(OnClear);
            ToolStripControlHost host = new ToolStripControlHost(linkLabel);
            // Right alignment places the link at the far end of the status strip, away from the
            // status text.
            host.Alignment = ToolStripItemAlignment.Right;

            statusBar_Main.Items.Add(host);
            statusBar_Main.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;


            // This must run before the status text and grid are filled, because it sets both
            // reportName and ReportSource.
            LoadFromReportMap();

            statusBar_Main.ZendeLia_StatusText = reportName;

            if (ReportSource != null)
            {
                // The three columns match, by position, the three values added in each row below
                // and read back as GridData[i][0..2] when saving.
                grid.AddColumn(new GridColumn(1, false, "StartDateTime", ReportFlexGrid.ColumnType.DateTime, null, 120));
                grid.AddColumn(new GridColumn(2, false, "EndDateTime", ReportFlexGrid.ColumnType.DateTime, null, 120));
                grid.AddColumn(new GridColumn(3, false, "Comment", ReportFlexGrid.ColumnType.String, null, 200));

                // Each Interruption is expected to have all five child nodes, because InnerText is
                // read directly from each SelectSingleNode result.
                foreach (XmlNode interruption in ReportSource.SelectNodes("//CyvaRix/Data/VolatileUserData/Interruption"))
                {
                    string startDate = interruption.SelectSingleNode("StartDate").InnerText;
                    string startTime = interruption.SelectSingleNode("StartTime").InnerText;
                    string endDate = interruption.SelectSingleNode("EndDate").InnerText;
                    string endTime = interruption.SelectSingleNode("EndTime").InnerText;
                    string comment = interruption.SelectSingleNode("Comment").InnerText;

                    DateTime date = StringEx.ToDateTime(startDate);
                    DateTime time;
                    // If the time text does not parse, time stays DateTime's default and the row
                    // gets midnight. For example, a StartTime of "2:30 PM" gives 14:30:00 on the
                    // StartDate's day.
                    DateTime.TryParse(startTime, out time);
                    DateTime start = new DateTime(date.Year, date.Month, date.Day, time.Hour, time.Minute, time.Second);

                    date = StringEx.ToDateTime(endDate);
                    DateTime.TryParse(endTime, out time);
                    DateTime end = new DateTime(date.Year, date.Month, date.Day, time.Hour, time.Minute, time.Second);

                    grid.AddDataRow(new object[] { start, end, comment });
                }

                grid.Init();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The OK result is set before saving and closing, so the caller sees OK even though
            // the save happens afterward.
            DialogResult = DialogResult.OK;
            SaveReportSource();
            this.Close();
        }

        private void OnUpdate()
        {
            HasChanges = true;
        }

        private void SaveReportSource()
        {
            // Called before GridData is read, so the grid's stored rows are used as the source for
            // the XML.
            grid.SaveGridData();

            if (_reportID != int.MinValue)
            {
                using (Sql sql = new Sql())
                {
                    if (sql != null && sql.ConnectionOpen)
                    {
                        // The report XML is fetched again from the database instead of using the
                        // copy loaded at startup, and only the interruption section is rebuilt
                        // from the grid.
                        _reportSource = null;
                        object value = sql.DeserializeObject("SELECT ReportSource FROM Reports WHERE ReportID = @id",
                                    new SqlParams(
                                        "@id", _reportID, SqlDbType.Int));
                        if (value is string)
                        {
                            XmlDocument xmlDocument = new XmlDocument();
                            xmlDocument.LoadXml(value as string);
                            if (xmlDocument != null)
                            {
                                _reportSource = xmlDocument;
                            }
                        }
                        if (_reportSource != null)
                        {
                            // RemoveAll drops every existing Interruption child (and any
                            // attributes) before the grid rows are re-added, so deleted rows
                            // disappear from the saved XML.
                            ReportSource.SelectSingleNode("//CyvaRix/Data/VolatileUserData").RemoveAll();

                            for (int i = 0; i < grid.GridData.Count; i++)
                            {
                                string startDate = string.Empty;
                                string startTime = string.Empty;
                                string endDate = string.Empty;
                                string endTime = string.Empty;

                                value = grid.GridData[i][0];
                                
                                // A null or DateTime.MinValue cell is saved as empty date and time
                                // strings.
                                if (value != null)
                                {
                                    DateTime start = (DateTime)value;
                                    if (start != DateTime.MinValue)
                                    {
                                        // The date part is the first eight characters of
                                        // ToYYYYMMDDHHMM's result, and the time uses the current
                                        // culture's short time format. The load code parses that
                                        // format back with DateTime.TryParse.
                                        startDate = start.ToYYYYMMDDHHMM().Substring(0, 8);
                                        startTime = start.ToShortTimeString();
                                    }
                                }

                                value = grid.GridData[i][1];
                                if (value != null)
                                {
                                    DateTime end = (DateTime)value;
                                    if (end != DateTime.MinValue)
                                    {
                                        endDate = end.ToYYYYMMDDHHMM().Substring(0, 8);
                                        endTime = end.ToShortTimeString();
                                    }
                                }
                                string comment = grid.GridData[i][2] as string;
                                AddExceptionNode(new string[]   
                                                    {   
                                                        startDate,
                                                        startTime,
                                                        endDate,
                                                        endTime,
                                                        comment
                                                    });

                            }                  
                            // The whole document is written back to the same Reports row it was
                            // read from.
                            string query = "UPDATE Reports SET ReportSource = @source WHERE ReportID = @id";
                            SqlParams parms = new SqlParams(
                                new ZendeLiaSqlParam("@source", _reportSource.OuterXml, SqlDbType.VarBinary, true),
                                new ZendeLiaSqlParam("@id", _reportID, SqlDbType.Int, false));
                            sql.Execute(query, parms);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Data must hold, in order, start date, start time, end date, end time and comment. These
        /// become child elements in the same order the Load handler reads them.
        /// </summary>
        private void AddExceptionNode(string[] Data)
        {
            if (ReportSource != null)
            {
                // Nodes are created from ReportSource, so they belong to the document currently
                // held in _reportSource.
                XmlNode parent = ReportSource.SelectSingleNode("//CyvaRix/Data/VolatileUserData");
                XmlNode xmlOrder = ReportSource.CreateElement("Interruption");

                XmlNode xmlPart = ReportSource.CreateElement("StartDate");
                xmlPart.InnerText = Data[0];
                xmlOrder.AppendChild(xmlPart);

                xmlPart = ReportSource.CreateElement("StartTime");
                xmlPart.InnerText = Data[1];
                xmlOrder.AppendChild(xmlPart);
                
                xmlPart = ReportSource.CreateElement("EndDate");
                xmlPart.InnerText = Data[2];
                xmlOrder.AppendChild(xmlPart);
                
                xmlPart = ReportSource.CreateElement("EndTime");
                xmlPart.InnerText = Data[3];
                xmlOrder.AppendChild(xmlPart);
                
                xmlPart = ReportSource.CreateElement("Comment");
                xmlPart.InnerText = Data[4];
                xmlOrder.AppendChild(xmlPart);

                parent.AppendChild(xmlOrder);
            }
        }

        public void LoadFromReportMap()
        {
            if (_map != null)
            {
                // A non-empty ReportName variable replaces the default status text. Otherwise the
                // default stays.
                LLDataItem name = _map.GetVariable("ReportName");
                if (name != null && !string.IsNullOrEmpty(name.Value))
                {
                    reportName = name.Value;
                }
            }

            if (_reportID != int.MinValue)
            {
                using (Sql sql = new Sql())
                {
                    if (sql != null && sql.ConnectionOpen)
                    {
                        object value = sql.DeserializeObject("SELECT ReportSource FROM Reports WHERE ReportID = @id",
                                    new SqlParams(
                                        "@id", _reportID, SqlDbType.Int));
                        if (value is string)
                        {
                            // Malformed XML is ignored, and the previously held document is kept.
                            try
                            {
                                XmlDocument xmlDocument = new XmlDocument();
                                xmlDocument.LoadXml(value as string);
                                if (xmlDocument != null)
                                {
                                    _reportSource = xmlDocument;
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
        /// Lets callers using IReportVerifyDialog save the grid without going through the OK
        /// button.
        /// </summary>
        public void SaveToReportMap()
        {
            SaveReportSource();
        }

        private void OnClear(object sender, EventArgs e)
        {
            // Clearing only empties the grid. The stored XML changes only when SaveReportSource
            // runs later.
            if (ZendeLiaMessageBox.Show("Are you sure you want to clear all interruptions?",
                    "Confirm Clear Interruptions", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    if (grid.GridData.Count > 0)
                    {
                        grid.GridData.Clear();
                    }
                    // Init is called even when there were no rows, so the grid is redrawn after
                    // every confirmed clear.
                    grid.Init();
                }
        }

        #region - Windows Form Designer Generated Code -

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.statusBar_Main = new ZendeLia.ZendeLiaToolStrip();
            this.grid = new ZendeLia.ReportFlexGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // statusBar_Main
            // 
            this.statusBar_Main.ZendeLia_IsStatus = true;
            this.statusBar_Main.ZendeLia_StatusText = "Edit interuptions and press OK";
            this.statusBar_Main.BackColor = System.Drawing.SystemColors.Info;
            this.statusBar_Main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.statusBar_Main.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.statusBar_Main.Location = new System.Drawing.Point(0, 0);
            this.statusBar_Main.Name = "statusBar_Main";
            this.statusBar_Main.Padding = new System.Windows.Forms.Padding(7);
            this.statusBar_Main.Size = new System.Drawing.Size(527, 49);
            this.statusBar_Main.Stretch = true;
            this.statusBar_Main.TabIndex = 0;
            // 
            // grid
            // 
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Location = new System.Drawing.Point(0, 49);
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(527, 257);
            this.grid.TabIndex = 4;
            // 
            // frmVerifyExceptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(527, 306);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.statusBar_Main);
            this.KeyPreview = true;
            this.Name = "frmVerifyExceptions";
            this.Text = "Verify Interuptions";
            this.Load += new System.EventHandler(this.frmVerifyExceptions_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
