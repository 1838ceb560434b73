/*
 * Lets the user edit monthly nitrogen and phosphorus loads for every report section that has no
 * facility ID, reading and writing them in the XML report document. When the form is shown, those
 * sections are collected by their 1-based position, and each becomes a DataTable of twelve month
 * rows read from the section's Year/_year node, with its own tab and grid. Cell edits set
 * HasChanges; SaveReportSource copies the table values back into the XML by month name, and
 * SaveToReportMap writes the document to the Reports table when there are changes. ReportSource
 * must be set before the form is shown, because the Shown handler reads it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Security;
using System.Xml;
using System.Windows.Forms;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmLoadingEntry : Form, IReportVerifyDialog
    {
        /// <summary>
        /// Only read in the constructor, to take the report date.
        /// </summary>
        ReportMap _map;
        /// <summary>
        /// Maps a section's 1-based position among the Section nodes to its tab caption (FacName,
        /// or "[empty]"), for sections with no FacilityID.
        /// </summary>
        public Dictionary<Int32, string> nonFacilties;

        /// <summary>
        /// Index 0–11 month names, used as XML element names under the year node and as the key in
        /// each table's Month column.
        /// </summary>
        private static String[] Months = new string[] { "January", "February", "March", "April", "May", "June", 
                    "July", "August", "September", "October", "November", "December" };

        #region IReportVerifyDialog Members

        /// <summary>
        /// Int32.MinValue means no database report, so LoadFromReportMap and SaveToReportMap skip
        /// the Reports table.
        /// </summary>
        private Int32 _reportID = Int32.MinValue;
        private XmlDocument _reportSource = new XmlDocument();
        public XmlDocument ReportSource
        {
            get
            {
                return _reportSource;
            }
            set
            {
                _reportSource = value;
            }
        }

        /// <summary>
        /// Set when a missing year node is created or a cell value really changes; SaveToReportMap
        /// does nothing while it is false.
        /// </summary>
        public Boolean HasChanges { get; set; }
        #endregion
        #region Data Source Variables

        /// <summary>
        /// Passes a null map, so the Save button stays visible and no database report is linked.
        /// </summary>
        public frmLoadingEntry()
            : this(null, Int32.MinValue)
        {
        }

        /// <summary>
        /// Replaced in GetTableData with one table per section without a facility, named by the
        /// section's position.
        /// </summary>
        public DataSet dsLoadings = new DataSet("Loadings");
        /// <summary>
        /// Its year picks the _year node that is read and written; it stays at the current time
        /// unless the map gives a ReportDate.
        /// </summary>
        public DateTime ReportDate = DateTime.Now;

        #endregion
        #region Initialize

        /// <summary>
        /// With a map, the form is used as a verify dialog: the Save button is hidden, and saving
        /// goes through SaveToReportMap.
        /// </summary>
        public frmLoadingEntry(ReportMap Map, Int32 ReportID)
        {
            this.InitializeComponent();
            _reportSource = ReportSource;
            this.DialogResult = DialogResult.None;
            _map = Map;
            // Removes the designer's placeholder tab, so only the tabs built per section are
            // shown.
            this.tabControlMain.TabPages.Clear();

            if (_map != null)
            {
                _reportID = ReportID;
                btnSave.Enabled = false;
                btnSave.Visible = false;
                // A missing or unconvertible ReportDate variable is ignored, and ReportDate keeps
                // its default.
                try
                {
                    LLDataItem item = _map.GetVariable("ReportDate");
                    ReportDate = item.Value.ToDateTime();
                }
                catch{}
            }
        }

        
        private void frmLoadingEntry_Load(Object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The data is built here and not in the constructor, so a ReportSource assigned after
        /// construction is the one that gets used.
        /// </summary>
        private void frmLoadingEntry_Shown(Object sender, EventArgs e)
        {
            nonFacilties = new Dictionary<Int32, string>();

            
            // XPath positions are 1-based, so i runs from 1 to the section count; the same i is
            // later put back into Section[i] paths.
            for (Int32 i = 1; i <= ReportSource.SelectNodes("CyvaRix/Data/Sections/Section").Count; i++)
            {
                XmlNode section = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + i.ToString() + "]");
                // A section counts as a non-facility section only when its FacilityID text is
                // empty.
                if (section != null && string.IsNullOrEmpty(section.SelectNodeTextOrReportError("FacilityID")))
                {
                    string name = section.SelectNodeTextOrReportError("FacName");
                    if (string.IsNullOrEmpty(name)) { name = "[empty]"; }
                    nonFacilties.Add(i, name);
                }
            }

            GetTableData();
            InitializeTabControl();
        }
        
        #endregion
        #region Functions

        /// <summary>
        /// Does nothing when no section lacks a facility ID, which leaves the empty "Loadings"
        /// DataSet and so no tabs.
        /// </summary>
        private void GetTableData()
        {
            //Populate all tables
            if (nonFacilties != null && nonFacilties.Count > 0)
            {
                dsLoadings = new DataSet();
                

                // The year element is named "_" plus the year, because an XML element name cannot
                // start with a digit.
                string year = ReportDate.Year.ToString();

                //Need a table for each section without a facility id
                foreach (KeyValuePair<Int32, string> kvp in nonFacilties)
                {
                    //Create table
                    DataTable table = new DataTable(kvp.Key.ToString());
                    // AltName carries the display name to InitializeTabControl, since the table
                    // name holds the section position.
                    table.ExtendedProperties.Add ("AltName", kvp.Value.ToString());
                    
                    // A section without a Year node still gets a table, but with no columns or
                    // rows, so its tab shows an empty grid.
                    XmlNode section = _reportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + kvp.Key.ToString() + "]/Year");
                    if (section != null)
                    {
                        //Make sure the year exists or create it.
                        XmlNode year_node = _reportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" +
                            kvp.Key.ToString() + "]/Year/_" + year);
                        // A missing year is filled in as twelve month elements with empty Nitrogen
                        // and Phosphorus children, so the read loop below finds every month.
                        if (year_node == null)
                        {
                            year_node = _reportSource.CreateElement("_" + year);
                            for (Int32 iMonth = 0; iMonth < Months.Length; iMonth++)
                            {
                                XmlNode month_node = _reportSource.CreateElement(Months[iMonth]);
                                month_node.AppendChild(_reportSource.CreateElement("Nitrogen"));
                                month_node.AppendChild(_reportSource.CreateElement("Phosphorus"));
                                year_node.AppendChild(month_node);
                            }
                            section.AppendChild(year_node);
                            // The new year node changes the document even if the user edits
                            // nothing, so it must be saved.
                            HasChanges = true;
                        }


                        //Create Columns
                        table.Columns.Add("Month", typeof(String));
                        table.Columns["Month"].MaxLength = 125;
                        table.Columns.Add("Nitrogen", typeof(String));
                        table.Columns["Nitrogen"].MaxLength = 50;
                        table.Columns.Add("Phosphorus", typeof(String));
                        table.Columns["Phosphorus"].MaxLength = 50;
                        
                        //Populate Data
                        for (Int32 iMonth = 0; iMonth < 12; iMonth++)
                        {
                            // Months are looked up by element name, not by position, so their
                            // order in the XML does not matter.
                            XmlNode month = year_node.SelectSingleNode(Months[iMonth]);

                            string nitrogen = month.SelectSingleNode("Nitrogen").InnerText;
                            string phosphorus = month.SelectSingleNode("Phosphorus").InnerText;

                            DataRow row = table.NewRow();
                            row["Month"] = Months[iMonth];
                            row["Nitrogen"] = nitrogen;
                            row["Phosphorus"] = phosphorus;
                            table.Rows.Add(row);
                        }

                        //Display the Headings
                        table.Columns["Month"].ReadOnly = false;
                        table.Columns["Month"].Caption = "Month - Facility";
                        table.Columns["Nitrogen"].Caption = "Nitrogen Load";
                        table.Columns["Phosphorus"].Caption = "Phosphorus Load";

                    }

                    //Add Table to the Dataset
                    dsLoadings.Tables.Add(table);

                }


            }

        }

        /// <summary>
        /// Builds one tab and grid per table, then widens the form so the tab headers fit.
        /// </summary>
        private void InitializeTabControl()
        {
            //Create A TabPage for each Table
            foreach (DataTable table in dsLoadings.Tables)
            {
                //Create the tab
                TabPage tab = new TabPage();
                // The tab name keeps the section position, and its text shows the facility name.
                tab.Name = table.TableName;
                tab.Text = table.ExtendedProperties["AltName"].ToString();

                //Create the gridview that goes in to the tab
                DataGridView grid = new DataGridView();
                grid.Dock = DockStyle.Fill;
                grid.DataSource= dsLoadings.Tables[table.TableName];
                grid.RowHeadersVisible = true;
                
                
                //Add Gridview to the tab
                tab.Controls.Add(grid);
                
                //Add the tab to the tab control
                tabControlMain.TabPages.Add(tab);

                // The month name moves into the row header, so its column is hidden; a table with
                // no columns is skipped here.
                if (grid.Columns.Contains("Month"))
                {
                    grid.Columns["Month"].Visible = false;
                }

                // Copies each month name into the row header cell, which AutoSizeToAllHeaders then
                // sizes to fit.
                foreach (DataGridViewRow row in grid.Rows)
                {
                    row.HeaderCell.Value = row.Cells["Month"].Value;
                }

                grid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
                grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                grid.AllowUserToAddRows = false;
                grid.AllowUserToDeleteRows = false;
                grid.AllowUserToOrderColumns = false;
                grid.AllowUserToResizeColumns = false;
                grid.AllowUserToResizeRows = false;

                

                (grid.DataSource as DataTable).ColumnChanging += new DataColumnChangeEventHandler (frmLoadingEntry_ColumnChanging);
            }


            //Resize the form if necissary
            int tabControlWidth = 0;
            // The form width not taken up by the tab control (the side column with the Save button
            // and the label) is kept when the form is resized.
            int extraFormWidth = this.Width - tabControlMain.Width;

            for (Int32 x = 0; x < tabControlMain.TabCount; ++x)
            {
                SizeF tabHeaderSize = tabControlMain.TabPages[x].CreateGraphics().MeasureString(
                  tabControlMain.TabPages[x].Text, tabControlMain.TabPages[x].Font);
              tabControlWidth += (int)Math.Round(tabHeaderSize.Width, 0);
            }

            // Example: a 438-wide form with a 320-wide tab control leaves 118; tab texts measuring
            // 200 and 350 give 550 + 118 + 5 = 673.
            tabControlWidth += extraFormWidth + 5;

            // The form only ever grows here, and by at most 600: 673 becomes 600, while a total of
            // 373 leaves a 438-wide form as it is.
            if (tabControlWidth > this.Width)
            {
                if (tabControlWidth > 600)
                {
                    this.Width = 600;
                }
                else
                {
                    this.Width = tabControlWidth;
                }
            }

        }


        /// <summary>
        /// Attached only after the rows are loaded, so filling the tables does not set HasChanges.
        /// </summary>
        private void frmLoadingEntry_ColumnChanging (Object sender, DataColumnChangeEventArgs e)
        {
            // Both values are compared as strings; DBNull gives null on both sides and counts as
            // no change, while "12" to "13" sets the flag.
            if (((e.Row[e.Column] as String) != (e.ProposedValue as String)))
            {
                HasChanges = true;
            }
        }

        /// <summary>
        /// Setting DialogResult to OK lets the caller see that the user saved; the values are
        /// written into the XML before the form closes.
        /// </summary>
        private void btnSave_Click(Object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
              SaveReportSource();
            this.Close();
        }

        /// <summary>
        /// Writes each table's month values into the report XML, matching the table name to the
        /// section position and the Month column to the month element.
        /// </summary>
        private void SaveReportSource()
        {
            string year = ReportDate.Year.ToString();

            foreach (DataTable table in dsLoadings.Tables)
            {
                // The table name is the section's 1-based position, so this path points at the
                // same node that GetTableData read.
                XmlNode year_node = _reportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + table.TableName + "]/Year/_" + year);
                if (year_node == null)
                {
                    year_node = _reportSource.CreateElement("_" + year);
                    for (Int32 iMonth = 0; iMonth < Months.Length; iMonth++)
                    {
                        XmlNode month_node = _reportSource.CreateElement(Months[iMonth]);
                        month_node.AppendChild(_reportSource.CreateElement("Nitrogen"));
                        month_node.AppendChild(_reportSource.CreateElement("Phosphorus"));
                        year_node.AppendChild(month_node);
                    }
                }

                // A failure for one month is logged and the loop goes on with the next month.
                for (Int32 iMonth = 0; iMonth < 12; iMonth++)
                {
                    try
                    {
                        // Finds the row by month name rather than by index; an empty result or a
                        // table with no Month column throws, and that is logged below.
                        DataRow[] row = table.Select("Month = '" + Months[iMonth] + "'");

                        XmlNode month = year_node.SelectSingleNode(Months[iMonth]);

                        // Nitrogen or Phosphorus children that are missing are created and
                        // appended, so every saved month ends up with both.
                        if (month != null)
                        {

                            XmlNode nitrogen = month.SelectSingleNode("Nitrogen");

                            if (nitrogen != null)
                            {
                                nitrogen.InnerText = row[0]["Nitrogen"] as string;
                            }
                            else
                            {
                                nitrogen = _reportSource.CreateElement("Nitrogen");
                                nitrogen.InnerText = row[0]["Nitrogen"] as string;
                                month.AppendChild(nitrogen);
                            }

                            XmlNode phosphorus = month.SelectSingleNode("Phosphorus");

                            if (phosphorus != null)
                            {
                                phosphorus.InnerText = row[0]["Phosphorus"] as string;
                            }
                            else
                            {
                                phosphorus = _reportSource.CreateElement("Phosphorus");
                                phosphorus.InnerText = row[0]["Phosphorus"] as string;
                                month.AppendChild(phosphorus);
                            }

                        }
                        else
                        {
                            month = _reportSource.CreateElement(Months[iMonth]);
                            
                            XmlNode nitrogen = _reportSource.CreateElement("Nitrogen");
                            nitrogen.InnerText = row[0]["Nitrogen"] as string;
                            month.AppendChild(nitrogen);
                            
                            XmlNode phosphorus = _reportSource.CreateElement("Phosphorus");
                            phosphorus.InnerText = row[0]["Phosphorus"] as string;
                            month.AppendChild(phosphorus);
                        }
                    }
                    catch (System.Exception exc)
                    {
                        ErrorHandler.WriteError(String.Format("Error in rptVirginia_NutrientExchAgg frmLoadingEntry::SaveReportSource() - {0}", exc.ToString()));
                    }
                }
            }                
        }

        #endregion
        #region IReportVerifyDialog Members

        /// <summary>
        /// Replaces ReportSource with the document stored in the Reports row for this report;
        /// without a report ID it does nothing.
        /// </summary>
        public void LoadFromReportMap()
        {
            #region Load from SQL
            if (_reportID != Int32.MinValue)
            {
                //Get Latest ReportSource
                using (Sql sql = new Sql())
                {
                    if (sql != null && sql.ConnectionOpen)
                    {
                        Object obj = sql.DeserializeObject("SELECT ReportSource FROM Reports WHERE ReportID = @id",
                            new SqlParams("@id", _reportID, SqlDbType.Int));

                        // Only a string result is parsed; if the XML is malformed the exception is
                        // swallowed and the current document is kept.
                        if (obj is String)
                        {
                            try
                            {
                                XmlDocument xml_temp = new XmlDocument();
                                xml_temp.LoadXml(obj as String);
                                if (xml_temp != null)
                                {
                                    _reportSource = xml_temp;
                                }
                            }
                            catch { }
                        }
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Copies the grid values into the XML, then stores the whole document in the Reports row,
        /// but only when HasChanges is set.
        /// </summary>
        public void SaveToReportMap()
        {
            if (HasChanges)
            {
                SaveReportSource();

                // With no report ID, the changes stay only in the in-memory ReportSource for the
                // caller to use.
                if (_reportID != Int32.MinValue)
                {
                    using (Sql sql = new Sql())
                    {
                        if (sql != null && sql.ConnectionOpen)
                        {
                            String strQuery = "UPDATE Reports SET ReportSource = @source WHERE ReportID = @id";
                            // The document is sent as its OuterXml string under the @source
                            // parameter, typed as VarBinary.
                            SqlParams parms = new SqlParams(new ZendeLiaSqlParam[]{
                            new ZendeLiaSqlParam ("@source", _reportSource.OuterXml, SqlDbType.VarBinary, true),
                            new ZendeLiaSqlParam ("@id", _reportID, SqlDbType.Int, false)});

                            sql.Execute(strQuery, parms);
                        }
                    }
                }
            }
        }

        #endregion

    }
}
