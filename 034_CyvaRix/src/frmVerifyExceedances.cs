/*
 * Shows a dialog with a grid where each turbidity exceedance is one row of seven columns, loaded
 * from and saved back to Section elements in an XML report source. When the form is shown, the
 * columns and three header rows are built, and every Section under CyvaRix/Data/Sections becomes a
 * row. Grid edits set HasChanges through the GridDataChanged event. The OK button and
 * SaveToReportMap rebuild the Sections element from the grid only when HasChanges is true. With a
 * ReportMap and report ID, LoadFromReportMap and SaveToReportMap read and write the ReportSource
 * column of the Reports row for that ID.
 */
#region

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

#endregion

namespace CyvaRix
{
    /// <summary>
    /// Editable grid of individual filter turbidity exceedances, stored as Section elements under
    /// CyvaRix/Data/Sections.
    /// </summary>
    public class frmVerifyExceedances : Form, IReportVerifyDialog
    {
        /// <summary>
        /// Set from the grid's GridDataChanged event and checked by both save paths; nothing is
        /// written back while it is false.
        /// </summary>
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

        public frmVerifyExceedances()
            : this(null, int.MinValue)
        {
        }

        private ZendeLia.ReportMap _map;
        private bool _hasChanges;
        /// <summary>
        /// Starts as an empty document, not null, so Shown builds an empty grid unless the
        /// ReportSource setter assigns null or LoadFromReportMap replaces it.
        /// </summary>
        private XmlDocument _reportSource = new XmlDocument();
        /// <summary>
        /// int.MinValue means no report ID was given; the database methods do nothing while it
        /// holds.
        /// </summary>
        private int _reportID = int.MinValue;

        /// <summary>
        /// Defaults to the construction time and is replaced by the map's ReportDate variable when
        /// a map is supplied.
        /// </summary>
        public DateTime ReportDate = DateTime.Now;

        /// <summary>
        /// The report ID is kept only when a map is given, so the parameterless constructor, which
        /// passes null and int.MinValue, leaves database loading and saving disabled.
        /// </summary>
        public frmVerifyExceedances(ReportMap Map, int ReportID)
        {
            InitializeComponent();

            DialogResult = DialogResult.None;
            _map = Map;

            if (_map != null)
            {
                _reportID = ReportID;

                LLDataItem rptdt = _map.GetVariable("ReportDate");
                ReportDate = rptdt.Value.ToDateTime();
            }
        }

        /// <summary>
        /// .Load
        /// </summary>
        private void frmVerifyExceedances_Load(object sender, EventArgs e)
        {
            // Only a form built without a map gets an OK button, right-aligned on the status
            // strip; its click handler saves any changes and closes the form.
            if (_map == null)
            {
                ToolStripButton okbtn = new ToolStripButton();
                okbtn.Name = "btnOK";
                okbtn.Image = ZendeLia.SharedResources.Properties.Resources.OK_16x;
                okbtn.ImageAlign = ContentAlignment.MiddleCenter;
                okbtn.Alignment = ToolStripItemAlignment.Right;
                okbtn.Click += btnOK_Click;
                statusBar_Main.Items.Add(okbtn);
                statusBar_Main.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            }
        }

        /// <summary>
        /// .Shown
        /// </summary>
        private void frmVerifyExceedances_Shown(object sender, EventArgs e)
        {
            if (ReportSource != null)
            {
                grid.AllowNewRows = true;
                grid.HasGroupHeaders = true;
                // This column order fixes the GridData indexes 0 to 6 that SaveReportSource reads:
                // Date, Filter, Turbidity, Trigger, Reason, Date State, Time State.
                grid.AddColumn(new GridColumn(1, false, "Date", ReportFlexGrid.ColumnType.Date, null, 90));
                grid.AddColumn(new GridColumn(2, false, "Filter", ReportFlexGrid.ColumnType.String, null, 50));
                grid.AddColumn(new GridColumn(3, false, "Turbidity", ReportFlexGrid.ColumnType.TypedData, null, 60));
                grid.AddColumn(new GridColumn(4, false, "Trigger", ReportFlexGrid.ColumnType.String, null, 65));
                grid.AddColumn(new GridColumn(5, false, "Reason for Exceedance", ReportFlexGrid.ColumnType.String, null, 200));
                grid.AddColumn(new GridColumn(6, false, "Date State", ReportFlexGrid.ColumnType.Date, null, 90));
                grid.AddColumn(new GridColumn(7, false, "Time State", ReportFlexGrid.ColumnType.Time, null, 75));

                // Each header row gives one caption per column; for the third column the three
                // rows read Turbidity, Reading and (NTU).
                grid.AddHeaderRow(new string[] { "Date", "Filter", "Turbidity", "Trigger", "Reason for Exceedance", "Date State", "Time State" });
                grid.AddHeaderRow(new string[] { "Date", "Filter", "Reading", "Level", "Reason for Exceedance", "Date State", "Time State" });
                grid.AddHeaderRow(new string[] { "Date", "Number", "(NTU)", "(A,B,C,D)", "Reason for Exceedance", "Contacted", "Contacted" });

                // The leading // matches CyvaRix at any depth, unlike the rooted path used in the
                // properties panel.
                XmlNodeList sections = ReportSource.SelectNodes("//CyvaRix/Data/Sections/Section");

                if (sections != null)
                {
                    for (int i = 0; i < sections.Count; i++)
                    {
                        XmlNode node = sections[i];

                        // Children are looked up by name, so the element order written by
                        // SaveReportSource, which differs from the column order, still loads
                        // correctly.
                        string when = node.SelectSingleNode("Date").InnerText;
                        string filternumber = node.SelectSingleNode("FilterNumber").InnerText;
                        string reading = node.SelectSingleNode("Reading").InnerText;
                        string trigger = node.SelectSingleNode("TriggerLevel").InnerText;
                        string reason = node.SelectSingleNode("Reason").InnerText;
                        string statedate = node.SelectSingleNode("DateState").InnerText;
                        string statetime = node.SelectSingleNode("TimeState").InnerText;

                        DateTime dt;

                        // TryParse leaves dt at DateTime.MinValue when the text cannot be parsed,
                        // so an empty or unreadable Date becomes a blank cell; otherwise the
                        // original text, not the parsed value, goes to the grid.
                        DateTime.TryParse(when, out dt);
                        if (dt == DateTime.MinValue)
                        {
                            when = string.Empty;
                        }

                        // The same check applies to DateState; TimeState is passed through without
                        // parsing.
                        DateTime.TryParse(statedate, out dt);
                        if (dt == DateTime.MinValue)
                        {
                            statedate = string.Empty;
                        }

                        grid.AddDataRow(new object[] { when, filternumber, reading, trigger, reason, statedate, statetime });
                    }
                }

                grid.Init();
            }
            else
            {
                // Without a report source, the grid is hidden and a plain label is shown in its
                // place.
                grid.Visible = false;

                Label lab = new Label();
                lab.Text = "Error Loading";
                movablePanel1.Controls.Add(lab);
            }
        }

        /// <summary>
        /// OK Button
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // DialogResult is set to OK before saving, and saving happens only when the grid has
            // reported changes.
            DialogResult = DialogResult.OK;

            if (HasChanges)
            {
                SaveReportSource();
            }

            Close();
        }

        /// <summary>
        /// .GridDataChanged
        /// </summary>
        private void grid_GridDataChanged(object sender, GridCellChangedEventArgs e)
        {
            // The flag mirrors the grid's reported state instead of only ever being set, so a
            // later event whose HasChanges is false clears it.
            HasChanges = e.HasChanges;
        }

        /// <summary>
        /// Saves the ReportSource based on the current UI state.
        /// </summary>
        private void SaveReportSource()
        {
            // SaveGridData runs before any GridData row is read below.
            grid.SaveGridData();

            XmlNode nodeSections = ReportSource.SelectSingleNode("//CyvaRix/Data/Sections");
            if (nodeSections != null)
            {
                // RemoveAll drops every existing Section and any attributes on Sections, so the
                // grid rows fully replace the stored list and a row deleted in the grid disappears
                // from the XML.
                nodeSections.RemoveAll();
            }
            else
            {
                // When no Sections element exists anywhere, the path is built and the new, empty
                // Sections element receives the rows.
                nodeSections = CreateSectionsNode();
            }

            for (int y = 0; y < grid.GridData.Count; y++)
            {
                // Column 0 is the Date column; a null cell becomes DateTime.MinValue and is
                // written as an empty string, and any other date is written as a short date in the
                // current culture.
                object dt = grid.GridData[y][0];
                DateTime date = DateTime.MinValue;
                if (dt != null)
                {
                    date = (DateTime) dt;
                }
                string sDate = date == DateTime.MinValue ? "" : date.ToShortDateString();

                string sfilternumber = grid.GridData[y][1] as string;
                string sreading = grid.GridData[y][2] as string;
                string sreason = grid.GridData[y][4] as string;
                string sTrigger = grid.GridData[y][3] as string;
                
                dt = grid.GridData[y][5];
                DateTime statedate = DateTime.MinValue;
                if (dt != null)
                {
                    statedate = (DateTime)dt;
                }
                string stateDate = statedate == DateTime.MinValue ? "" : statedate.ToShortDateString();
                string statetime = grid.GridData[y][6] as string;

                // One Section with seven named children is appended per grid row, so an empty grid
                // leaves Sections with no children.
                XmlNode nodeSection = ReportSource.CreateElement("Section");

                XmlNode nodeFilterNumber = ReportSource.CreateElement("FilterNumber");
                nodeFilterNumber.InnerText = sfilternumber;
                nodeSection.AppendChild(nodeFilterNumber);

                XmlNode nodeDate = ReportSource.CreateElement("Date");
                nodeDate.InnerText = sDate;
                nodeSection.AppendChild(nodeDate);

                XmlNode nodeReading = ReportSource.CreateElement("Reading");
                nodeReading.InnerText = sreading;
                nodeSection.AppendChild(nodeReading);

                XmlNode nodeTrigger = ReportSource.CreateElement("TriggerLevel");
                nodeTrigger.InnerText = sTrigger;
                nodeSection.AppendChild(nodeTrigger);
                
                XmlNode nodeReason = ReportSource.CreateElement("Reason");
                nodeReason.InnerText = sreason;
                nodeSection.AppendChild(nodeReason);

                XmlNode nodeStateDate = ReportSource.CreateElement("DateState");
                nodeStateDate.InnerText = stateDate;
                nodeSection.AppendChild(nodeStateDate);
                
                XmlNode nodeStateTime = ReportSource.CreateElement("TimeState");
                nodeStateTime.InnerText = statetime;
                nodeSection.AppendChild(nodeStateTime);

                nodeSections.AppendChild(nodeSection);
            }
        }

        /// <summary>
        /// Creates the CyvaRix/Data/Sections path, adding only the elements that are missing.
        /// </summary>
        private XmlNode CreateSectionsNode()
        {
            // The first CyvaRix element at any depth is reused; a new one becomes the document
            // element when the document is empty, and otherwise it is appended under the existing
            // document element.
            XmlNode root = ReportSource.SelectSingleNode("//CyvaRix");
            if (root == null)
            {
                root = ReportSource.CreateElement("CyvaRix");
                if (ReportSource.DocumentElement == null)
                {
                    ReportSource.AppendChild(root);
                }
                else
                {
                    ReportSource.DocumentElement.AppendChild(root);
                }
            }

            // Data is searched for only as a direct child of that CyvaRix element, and it is
            // created there if missing.
            XmlNode data = root.SelectSingleNode("Data");
            if (data == null)
            {
                data = root.AppendChild(ReportSource.CreateElement("Data"));
            }

            // A new Sections element is always appended; SaveReportSource calls this only after
            // its search for an existing Sections node found none.
            return data.AppendChild(ReportSource.CreateElement("Sections"));
        }

        public void LoadFromReportMap()
        {
            // Only a form constructed with a map and a report ID reaches the database.
            if (_reportID != int.MinValue)
            {
                using (Sql sql = new Sql())
                {
                    if (sql != null && sql.ConnectionOpen)
                    {
                        object obj = sql.DeserializeObject("SELECT ReportSource FROM Reports WHERE ReportID = @id", new SqlParams("@id", _reportID, SqlDbType.Int));
                        // Only a string result is parsed; any other result, or XML that fails to
                        // parse, leaves the current report source as it was, since the exception
                        // is caught and ignored.
                        if (obj is string)
                        {
                            try
                            {
                                XmlDocument xml = new XmlDocument();
                                xml.LoadXml(obj as string);

                                if (xml != null)
                                {
                                    _reportSource = xml;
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

        public void SaveToReportMap()
        {
            // Without changes, nothing is rebuilt or written.
            if (HasChanges)
            {
                // The XML is rebuilt from the grid before the database write; when no report ID is
                // set, only the in-memory document is updated.
                SaveReportSource();

                if (_reportID != int.MinValue)
                {
                    using (Sql sql = new Sql())
                    {
                        if (sql != null && sql.ConnectionOpen)
                        {
                            string cmd = "UPDATE Reports SET ReportSource = @source WHERE ReportID = @id";
                            // The whole document's OuterXml is sent as @source, typed VarBinary,
                            // and the row is chosen by @id.
                            SqlParams parms = new SqlParams(
                                new ZendeLiaSqlParam("@source", _reportSource.OuterXml, SqlDbType.VarBinary, true),
                                new ZendeLiaSqlParam("@id", _reportID, SqlDbType.Int, false));

                            sql.Execute(cmd, parms);
                        }
                    }
                }
            }
        }

        #region " designer code "

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private ZendeLiaToolStrip statusBar_Main;
        private MovablePanel movablePanel1;
        /// <summary>
        /// Its GridDataChanged event is wired to grid_GridDataChanged in InitializeComponent, which
        /// is how grid edits reach HasChanges.
        /// </summary>
        private ReportFlexGrid grid;

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.statusBar_Main = new ZendeLia.ZendeLiaToolStrip();
            this.movablePanel1 = new ZendeLia.MovablePanel();
            this.grid = new ZendeLia.ReportFlexGrid();
            this.movablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // statusBar_Main
            // 
            this.statusBar_Main.ZendeLia_IsStatus = true;
            this.statusBar_Main.ZendeLia_StatusText = "Enter required information for each Turbidity Exceedance.";
            this.statusBar_Main.BackColor = System.Drawing.SystemColors.Info;
            this.statusBar_Main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.statusBar_Main.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.statusBar_Main.Location = new System.Drawing.Point(0, 0);
            this.statusBar_Main.Name = "statusBar_Main";
            this.statusBar_Main.Padding = new System.Windows.Forms.Padding(7);
            this.statusBar_Main.Size = new System.Drawing.Size(687, 49);
            this.statusBar_Main.Stretch = true;
            this.statusBar_Main.TabIndex = 0;
            // 
            // movablePanel1
            // 
            this.movablePanel1.Controls.Add(this.grid);
            this.movablePanel1.Displayed = true;
            this.movablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movablePanel1.Location = new System.Drawing.Point(0, 49);
            this.movablePanel1.Name = "movablePanel1";
            this.movablePanel1.Size = new System.Drawing.Size(687, 281);
            this.movablePanel1.TabIndex = 1;
            this.movablePanel1.Text = "movablePanel1";
            // 
            // grid
            // 
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(687, 281);
            this.grid.TabIndex = 0;
            this.grid.GridDataChanged += new System.EventHandler<ZendeLia.GridCellChangedEventArgs>(this.grid_GridDataChanged);
            // 
            // frmVerifyExceedances
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(687, 330);
            this.Controls.Add(this.movablePanel1);
            this.Controls.Add(this.statusBar_Main);
            this.KeyPreview = true;
            this.Name = "frmVerifyExceedances";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit Turbidity Exceedances";
            this.Load += new System.EventHandler(this.frmVerifyExceedances_Load);
            this.Shown += new System.EventHandler(this.frmVerifyExceedances_Shown);
            this.movablePanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #endregion
    }
}
