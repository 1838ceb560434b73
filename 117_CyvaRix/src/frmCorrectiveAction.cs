/*
 * Shows and edits a month of corrective-action rows kept in a report's XML, one CorrectiveAction
 * element per day under CyvaRix/Data/VolatileUserData. When the form is shown, the grid is built
 * with eight columns and 31 rows, filled by position from the stored elements. When saving, the
 * grid values are committed first and the document may then be reloaded from the Reports table.
 * After that, every CorrectiveAction element is removed and one is rebuilt per grid row. Without a
 * report map the form adds its own OK button and edits the in-memory document; with one,
 * SaveToReportMap writes the result back by report id, and HasChanges gates both save paths.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using ZendeLia;
using System.Xml;
using CyvaRix;

namespace CyvaRix
{
    /// <summary>
    /// Corrective Action Taken - MOR Addendum for Membrane Filtration - .NET Form
    /// </summary>
    public class frmCorrectiveAction : Form, IReportVerifyDialog
    {
        /// <summary>
        /// Starts as an empty document with no CyvaRix root, so the XPath lookups in Shown and
        /// SaveReportSource find nothing until ReportSource is set or LoadFromReportMap replaces
        /// it.
        /// </summary>
        private XmlDocument _reportSource = new XmlDocument();
        /// <summary>
        /// Null means the form runs standalone: Load then adds an OK button, and the ReportID
        /// argument is ignored.
        /// </summary>
        private ReportMap _map = null;
        /// <summary>
        /// int.MinValue means no stored report, and both database methods skip their query while it
        /// holds. Only the map-taking constructor changes it, and only when the map is non-null.
        /// </summary>
        private int _reportID = int.MinValue;
        private bool _hasChanges = false;

        /// <summary>
        /// Stays at construction time unless a map supplies its ReportDate variable; this form
        /// itself never reads it.
        /// </summary>
        public DateTime ReportDate = DateTime.Now;

        private System.ComponentModel.IContainer components;
        private ZendeLiaToolStrip statusBar_Main;
        public ReportFlexGrid grid;

        /// <summary>
        /// Indicates if changes were made in the dialog.
        /// </summary>
        public bool HasChanges
        {
            get { return _hasChanges; }
            set { _hasChanges = value; }
        }

        /// <summary>
        /// Returns or sets the XML represenatation of the Report.
        /// </summary>
        public XmlDocument ReportSource
        {
            get { return _reportSource; }
            set { _reportSource = value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public frmCorrectiveAction()
            : this(null, int.MinValue)
        {
        }

        /// <summary>
        /// Constructor with report map and report id
        /// </summary>
        /// <param name="Map"></param>
        /// <param name="ReportID"></param>
        public frmCorrectiveAction(ReportMap Map, int ReportID)
        {
            InitializeComponent();

            // Only btnOK_Click sets OK, so any other way of closing leaves a result other than OK.
            this.DialogResult = DialogResult.None;

            _map = Map;

            if (_map != null)
            {
                _reportID = ReportID;

                // Retrieve the report date from the report map
                LLDataItem ReportDateItem = _map.GetVariable("ReportDate");
                // Precondition: a non-null map must define a ReportDate variable, because its
                // Value is converted directly.
                this.ReportDate = ReportDateItem.Value.ToDateTime();
            }
        }

        /// <summary>
        /// Runs before the form is first shown. Only in standalone mode (no map) does it add an OK
        /// button to the status strip, wired to btnOK_Click.
        /// </summary>
        private void frmCorrectiveAction_Load(object sender, EventArgs e)
        {
            // If we are not running from tasktray report
            if (_map == null)
            {
                ToolStripButton btnOK = new ToolStripButton();
                btnOK.Name = "btnOK";
                btnOK.Image = ZendeLia.SharedResources.Properties.Resources.OK_16x;
                btnOK.ImageAlign = ContentAlignment.MiddleCenter;
                btnOK.Alignment = ToolStripItemAlignment.Right;

                btnOK.Click += new EventHandler(this.btnOK_Click);

                this.statusBar_Main.Items.Add(btnOK);
                // The strip is switched from its designer Table layout, because a ToolStripItem's
                // right Alignment is honoured only under HorizontalStackWithOverflow.
                this.statusBar_Main.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            }
        }

        /// <summary>
        /// Builds the grid columns, headers and 31 day rows from ReportSource, then initialises the
        /// grid. A null ReportSource instead shows an error. HasChanges is reset at the end, so
        /// filling the grid never counts as a user change.
        /// </summary>
        private void frmCorrectiveAction_Shown(object sender, EventArgs e)
        {
            if (this.ReportSource != null)
            {
                // New rows are turned off; the row count matters because SaveReportSource writes
                // one CorrectiveAction element per GridData entry.
                grid.AllowNewRows = false;
                grid.HasGroupHeaders = true;

                // Column indexes 0 to 7 are the indexes SaveReportSource reads from each GridData
                // row: 1 and 7 as DateTime, 2 to 6 as strings. Only column 0, the day number,
                // passes true as the second argument.
                grid.AddColumn(new GridColumn(0, true, "Day of Month", ReportFlexGrid.ColumnType.String, null, 40));
                grid.AddColumn(new GridColumn(1, false, "Date/Time Removed from Service", ReportFlexGrid.ColumnType.DateTime, null, 105));
                grid.AddColumn(new GridColumn(2, false, "Description of Repair Work", ReportFlexGrid.ColumnType.String, null, 150));
                grid.AddColumn(new GridColumn(3, false, "Applied Initial Pressure (psi)", ReportFlexGrid.ColumnType.TypedData, null, 50));
                grid.AddColumn(new GridColumn(4, false, "Final Pressure (psi)", ReportFlexGrid.ColumnType.TypedData, null, 50));
                grid.AddColumn(new GridColumn(5, false, "ΔPtest (psi/min)", ReportFlexGrid.ColumnType.TypedData, null, 52));
                grid.AddColumn(new GridColumn(6, false, "Within (UCL)? Y/N", ReportFlexGrid.ColumnType.String, "Y|N", 50));
                grid.AddColumn(new GridColumn(7, false, "Date/Time Returned to Service", ReportFlexGrid.ColumnType.DateTime, null, 100));

                // Three header rows, each with one label per column in column order. Columns 3 to
                // 6 share the first-row label, and columns 3 and 4 share "Pressure (psi)" in the
                // second row. Columns 0 to 2 and 7 repeat their label in every row.
                grid.AddHeaderRow(new string[]{"Day of Month","Date/Time Removed from Service","Description of Repair Work",
                                                "Verification of Intergrity","Verification of Intergrity","Verification of Intergrity","Verification of Intergrity",
                                                "Date/Time Returned to Service"});
                grid.AddHeaderRow(new string[]{"Day of Month","Date/Time Removed from Service","Description of Repair Work",
                                                "Pressure (psi)","Pressure (psi)","ΔPtest (psi/min)","Within (UCL)? Y/N",
                                                "Date/Time Returned to Service"});
                grid.AddHeaderRow(new string[]{"Day of Month","Date/Time Removed from Service","Description of Repair Work",
                                                "Applied Initial","Final","ΔPtest (psi/min)","Within (UCL)? Y/N",
                                                "Date/Time Returned to Service"});

                // Loop for all days in month
                for (int i = 0; i < 31; i++)
                {
                    // Row i takes the i-th CorrectiveAction element in document order, not one
                    // matched by date. For example, the third element fills day 3, and with five
                    // elements days 6 to 31 come out empty. Elements past the 31st are not shown.
                    XmlNodeList xNodes = this.ReportSource.SelectNodes("//CyvaRix/Data/VolatileUserData/CorrectiveAction");

                    XmlNode indexNode = null;

                    if (xNodes.Count > 0 && i <= xNodes.Count)
                    {
                        indexNode = xNodes[i];
                    }
                    
                    // If there's a node for this day..
                    if (indexNode != null)
                    {
                        // Store the values in variables.
                        string TempDateTimeRemovedStr = indexNode.SelectSingleNode("ExDateTimeRemoved").InnerText;
                        // All seven child elements must be present, since each SelectSingleNode
                        // result is dereferenced directly; AddExceptionNode always writes all
                        // seven.
                        string TempWorkDoneStr = indexNode.SelectSingleNode("ExWorkDone").InnerText;
                        string TempInitialPressureStr = indexNode.SelectSingleNode("ExInitialPressure").InnerText;
                        string TempFinalPressureStr = indexNode.SelectSingleNode("ExFinalPressure").InnerText;
                        string TempPTestStr = indexNode.SelectSingleNode("ExPTest").InnerText;
                        string TempWithinUCLStr = indexNode.SelectSingleNode("ExWithinUCL").InnerText;
                        string TempDatetiemInReturnStr = indexNode.SelectSingleNode("ExDateTimeInReturn").InnerText;

                        DateTime TempDateTimeRemoved;
                        // TryParse leaves DateTime.MinValue on failure, so empty or unparsable
                        // text such as "abc" is shown as an empty cell.
                        DateTime.TryParse(TempDateTimeRemovedStr, out TempDateTimeRemoved);
                        if (TempDateTimeRemoved == DateTime.MinValue)
                        {
                            TempDateTimeRemovedStr = string.Empty;
                        }

                        DateTime TempDateTimeInReturn;
                        DateTime.TryParse(TempDatetiemInReturnStr, out TempDateTimeInReturn);
                        if (TempDateTimeInReturn == DateTime.MinValue)
                        {
                            TempDatetiemInReturnStr = string.Empty;
                        }

                        // Day number is i + 1, so i = 0 shows day 1 and i = 30 shows day 31.
                        grid.AddDataRow(new object[] { i + 1, 
                                                        TempDateTimeRemovedStr, 
                                                        TempWorkDoneStr,
                                                        TempInitialPressureStr,
                                                        TempFinalPressureStr,
                                                        TempPTestStr,
                                                        TempWithinUCLStr,
                                                        TempDatetiemInReturnStr});
                    }
                    // No node for this day, insert an empty row..
                    else
                    {

                        grid.AddDataRow(new object[] { i + 1, 
                                                        string.Empty, 
                                                        string.Empty,
                                                        string.Empty,
                                                        string.Empty,
                                                        string.Empty,
                                                        string.Empty,
                                                        string.Empty});
                    }
                }

                // Init the grid and load it with the data
                grid.Init();
            }
            else
            {
                // Without a ReportSource, the status strip and an added label report the error,
                // and the grid gets no columns.
                this.statusBar_Main.ZendeLia_StatusText = "Error loading data";

                Label l = new Label();
                l.Text = "Filter Event Grid Error";
                this.Controls.Add(l);
            }

            this.HasChanges = false;
        }

        private void grid_GridDataChanged(object sender, GridCellChangedEventArgs e)
        {
            // Mirrors the grid's own flag, so HasChanges can drop back to false when the grid
            // reports nothing pending.
            this.HasChanges = e.HasChanges;
        }

        /// <summary>
        /// OK Clicked, save.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // In standalone mode (the only mode with this button) _reportID is unset, so
            // LoadFromReportMap does nothing and the save edits only the in-memory ReportSource.
            this.DialogResult = DialogResult.OK;

            if (this.HasChanges == true)
            {
                SaveReportSource();
            }

            this.Close();
        }

        /// <summary>
        /// Saves the Report Source
        /// </summary>
        private void SaveReportSource()
        {
            // Commit grid values 
            grid.SaveGridData();

            // Load from the report map
            LoadFromReportMap();


            // Order matters here. Grid values are committed first, and then LoadFromReportMap may
            // swap in the stored copy from the Reports table. Only after that is VolatileUserData
            // looked up, so rebuilt rows land in the reloaded document. VolatileUserData must
            // exist.
            XmlNode volatileDataNode = ReportSource.SelectSingleNode("//CyvaRix/Data/VolatileUserData");

            XmlNodeList corrNodes = ReportSource.SelectNodes("//CyvaRix/Data/VolatileUserData/CorrectiveAction");

            // Every existing CorrectiveAction element is removed first, so the save replaces the
            // list instead of appending a second copy after it.
            foreach (XmlNode node in corrNodes)
            {
                volatileDataNode.RemoveChild(node);
            }

            // One element is written per GridData row, in row order, which is what lets Shown map
            // them back to day numbers by position.
            for (int i = 0; i < grid.GridData.Count; i++)
            {
                DateTime TempDateTimeRemoved = DateTime.MinValue;
                // Column 1 must hold null or a boxed DateTime; null and DateTime.MinValue both end
                // up as an empty string.
                Object temp = grid.GridData[i][1];
                if (temp != null)
                {
                    TempDateTimeRemoved = (DateTime)temp;
                }

                string TempDateTimeRemovedStr = string.Empty;
                if (TempDateTimeRemoved != DateTime.MinValue)
                {
                    // Written as the current culture's short date and short time joined by a
                    // space, which Shown later reads back with DateTime.TryParse; seconds are not
                    // kept.
                    TempDateTimeRemovedStr = string.Format("{0} {1}", TempDateTimeRemoved.ToShortDateString(), TempDateTimeRemoved.ToShortTimeString());
                }

                // Columns 2 to 6 are read with as string, so an empty cell or one holding a
                // non-string value becomes null here.
                string TempWorkDone = grid.GridData[i][2] as string;
                string TempInitialPressure = grid.GridData[i][3] as string;
                string TempFinalPressure = grid.GridData[i][4] as string;
                string TempPTest = grid.GridData[i][5] as string;
                string TempWithinUCL = grid.GridData[i][6] as string;

                DateTime TempDateTimeInReturn = DateTime.MinValue;
                // Column 7 follows the same null, MinValue and formatting rules as column 1.
                temp = grid.GridData[i][7];
                if (temp != null)
                {
                    TempDateTimeInReturn = (DateTime)temp;
                }

                string TempDateTimeInReturnStr = string.Empty;
                if (TempDateTimeInReturn != DateTime.MinValue)
                {
                    TempDateTimeInReturnStr = string.Format("{0} {1}", TempDateTimeInReturn.ToShortDateString(), TempDateTimeInReturn.ToShortTimeString());
                }

                AddExceptionNode(TempDateTimeRemovedStr,
                                TempWorkDone,
                                TempInitialPressure,
                                TempFinalPressure,
                                TempPTest,
                                TempWithinUCL,
                                TempDateTimeInReturnStr);
            }
        }

        /// <summary>
        /// Builds one CorrectiveAction element with its seven Ex* children in a fixed order and
        /// appends it after any existing children of VolatileUserData. The child names must match
        /// the ones Shown reads, or loading fails.
        /// </summary>
        private void AddExceptionNode(string ExDateTimeRemoved, string ExWorkDone, string ExInitialPressure, string ExFinalPressure, string ExPTest, string ExWithinUCL, string ExDateTimeInReturn)
        {
            XmlNode volatileDataNode = ReportSource.SelectSingleNode("//CyvaRix/Data/VolatileUserData");

            XmlNode correctiveActionNode = ReportSource.CreateElement("CorrectiveAction");

            XmlNode exceptionXmlNode = ReportSource.CreateElement("ExDateTimeRemoved");
            exceptionXmlNode.InnerText = ExDateTimeRemoved;
            correctiveActionNode.AppendChild(exceptionXmlNode);

            exceptionXmlNode = ReportSource.CreateElement("ExWorkDone");
            exceptionXmlNode.InnerText = ExWorkDone;
            correctiveActionNode.AppendChild(exceptionXmlNode);

            exceptionXmlNode = ReportSource.CreateElement("ExInitialPressure");
            exceptionXmlNode.InnerText = ExInitialPressure;
            correctiveActionNode.AppendChild(exceptionXmlNode);

            exceptionXmlNode = ReportSource.CreateElement("ExFinalPressure");
            exceptionXmlNode.InnerText = ExFinalPressure;
            correctiveActionNode.AppendChild(exceptionXmlNode);

            exceptionXmlNode = ReportSource.CreateElement("ExPTest");
            exceptionXmlNode.InnerText = ExPTest;
            correctiveActionNode.AppendChild(exceptionXmlNode);

            exceptionXmlNode = ReportSource.CreateElement("ExWithinUCL");
            exceptionXmlNode.InnerText = ExWithinUCL;
            correctiveActionNode.AppendChild(exceptionXmlNode);

            exceptionXmlNode = ReportSource.CreateElement("ExDateTimeInReturn");
            exceptionXmlNode.InnerText = ExDateTimeInReturn;
            correctiveActionNode.AppendChild(exceptionXmlNode);

            volatileDataNode.AppendChild(correctiveActionNode);
        }

        /// <summary>
        /// Retrieves the report source from the report map.
        /// </summary>
        public void LoadFromReportMap()
        {
            // Only a form built with a map and a report id queries the database; otherwise
            // ReportSource is left untouched.
            if (_reportID != int.MinValue)
            {
                using (Sql sql = new Sql())
                {
                    if (sql != null && sql.ConnectionOpen == true)
                    {
                        // Retrieve the stored report source
                        object reportSource = sql.DeserializeObject("SELECT ReportSource FROM Reports WHERE ReportID = @id",
                            new SqlParams("@id", _reportID, SqlDbType.Int));
                        // The stored value is used only if it comes back as a string. Anything
                        // else, or XML that fails to parse (the exception is swallowed), leaves
                        // the current ReportSource in place.
                        if (reportSource is string)
                        {
                            try
                            {
                                XmlDocument doc = new XmlDocument();
                                doc.LoadXml(reportSource as string);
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
        /// Saves the report source to the report map.
        /// </summary>
        public void SaveToReportMap()
        {
            // Only save if there were changes
            if (this.HasChanges == true)
            {
                // Save the report source
                SaveReportSource();

                // SaveReportSource has already rebuilt the document; with no report id the changes
                // stay in memory and nothing is written.
                if (_reportID != int.MinValue)
                {
                    using (Sql sql = new Sql())
                    {
                        if (sql != null && sql.ConnectionOpen == true)
                        {
                            // Perform standard update (save) operations
                            string statement = "UPDATE Reports SET ReportSource = @source WHERE ReportID = @id";
                            // The XML text is passed with type VarBinary; how it is converted is
                            // left to ZendeLiaSqlParam.
                            SqlParams param = new SqlParams(
                                new ZendeLiaSqlParam("@source", _reportSource.OuterXml, SqlDbType.VarBinary, true),
                                new ZendeLiaSqlParam("@id", _reportID, SqlDbType.Int, false));

                            // The whole document's OuterXml replaces the stored ReportSource for
                            // this id. HasChanges remains true afterwards, so calling again
                            // repeats the save.
                            sql.Execute(statement, param);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            this.grid = new ZendeLia.ReportFlexGrid();
            this.statusBar_Main = new ZendeLia.ZendeLiaToolStrip();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // grid
            // 
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Location = new System.Drawing.Point(0, 30);
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(665, 353);
            this.grid.TabIndex = 0;
            this.grid.GridDataChanged += new System.EventHandler<ZendeLia.GridCellChangedEventArgs>(this.grid_GridDataChanged);
            // 
            // statusBar_Main
            // 
            this.statusBar_Main.ZendeLia_IsStatus = true;
            this.statusBar_Main.ZendeLia_StatusText = "Corrective Action Taken - MOR Addendum for Membrane Filtration";
            this.statusBar_Main.BackColor = System.Drawing.SystemColors.Info;
            this.statusBar_Main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.statusBar_Main.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.statusBar_Main.Location = new System.Drawing.Point(0, 0);
            this.statusBar_Main.Name = "statusBar_Main";
            this.statusBar_Main.Padding = new System.Windows.Forms.Padding(7);
            this.statusBar_Main.Size = new System.Drawing.Size(665, 30);
            this.statusBar_Main.Stretch = true;
            this.statusBar_Main.TabIndex = 1;
            // 
            // frmCorrectiveAction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(665, 383);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.statusBar_Main);
            this.KeyPreview = true;
            this.Name = "frmCorrectiveAction";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Addendum for Membrane Filtration";
            this.Load += new System.EventHandler(this.frmCorrectiveAction_Load);
            this.Shown += new System.EventHandler(this.frmCorrectiveAction_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
