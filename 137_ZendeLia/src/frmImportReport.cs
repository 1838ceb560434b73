/*
 * Lets the user pick one facility they hold report-setup rights for and one or more RPT files,
 * then imports each file as a new row in the Reports table. Load adds a Save button to the status
 * strip and fills the facility list. Picking a facility or files calls SetControlsEnable, which
 * turns Save on only when both are present. Save sets DialogResult to OK, runs ImportReports and
 * closes the form. Each file that fails a check is logged and skipped. The caller reads Facility
 * and ReportsCreated, which holds the identity numbers of the rows inserted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace ZendeLia
{
    public partial class frmImportReport : ZendeLiaForm
    {
        /// <summary>
        /// Identity numbers of the Reports rows inserted by ImportReports, one per imported file,
        /// in file order.
        /// </summary>
        private List<int> _reportsCreated = new List<int>();
        /// <summary>
        /// Starts as the facility name passed to the constructor and is replaced whenever a
        /// facility is committed in the combo box.
        /// </summary>
        private string _facName;
        /// <summary>
        /// Created in Load rather than in the designer code, so SetControlsEnable must not run
        /// before Load has built it.
        /// </summary>
        private ToolStripButton btnSave;

        public string Facility
        {
            get { return this._facName; }
        }

        public List<int> ReportsCreated
        {
            get { return this._reportsCreated; }
        }

        #region initialization
        public frmImportReport(string FacName)
            : base()
        {
            InitializeComponent();

            // Starts as None, so closing the form any way other than Save does not report OK to
            // the caller.
            this.DialogResult = DialogResult.None;
            this.StartPosition = (this.ParentForm == null) ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;

            // Kept so Load can preselect this facility if it appears in the user's list.
            _facName = FacName;
        }
        #endregion

        private void frmImportReport_Load(object sender, EventArgs e)
        {
            this.Icon = ZendeLiaImaging.IconFromImage(ZendeLiaImaging.GetOffice2013Image16("withtextwrapping_topleft"));
            this.statusBar_Main.ZendeLia_StatusText = "Select the reports to import, then click Save.";
            this.btnSave = new ToolStripButton();
            this.btnSave.Name = "btnSave";
            this.btnSave.Image = (System.Drawing.Image)ZendeLiaImaging.GetOffice2013Image16("Save");
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSave.Alignment = ToolStripItemAlignment.Right;
            this.btnSave.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnSave.Text = "Save";
            this.btnSave.ToolTipText = "Import selected reports";
            this.btnSave.Click += new EventHandler(btnOK_Click);

            // Alignment Right is honoured only in the HorizontalStackWithOverflow layout, so the
            // layout is switched right after the button is added.
            this.statusBar_Main.Items.Add(this.btnSave);
            this.statusBar_Main.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;

            //load facilities
            using (Sql sql = new Sql())
            {
                this.cmbFacility.Items.Clear();

                // Lists only facilities where this user's ReportSetup level is at least ViewOnly.
                // The combo box is Sorted, so the display order does not follow the query order.
                String query = "SELECT FacName FROM Facility AS t1 INNER JOIN UserSecurity AS t2 ON t2.FacDir = t1.Directory AND t2.UserName = @userName WHERE t2.ReportSetup >= @requiredLevel";
                SqlParams sp = new SqlParams(new ZendeLiaSqlParam[] 
                {
                    new ZendeLiaSqlParam("@userName", ZendeLiaLicense.UserName, System.Data.SqlDbType.VarChar),
                    new ZendeLiaSqlParam("@requiredLevel", (int)SecurityType.ViewOnly, System.Data.SqlDbType.Int)
                });
                System.Data.DataTable dt = sql.ReadDataTable(query, sp);

                foreach (System.Data.DataRow row in dt.Rows)
                    this.cmbFacility.Items.Add((String)row["FacName"]);

                // SelectionChangeCommitted is raised only by user action, so the handler is called
                // by hand after each programmatic selection. This records the facility, clears the
                // error and sets the Save button state.
                if (this.cmbFacility.Items.Count == 1)
                {
                    this.cmbFacility.SelectedIndex = 0;
                    cmbFacility_SelectionChangeCommitted(cmbFacility, new EventArgs());
                }
                else if (!String.IsNullOrEmpty(_facName) && this.cmbFacility.Items.Contains(_facName))
                {
                    // Used only when more than one facility is listed and the name passed in is
                    // one of them.
                    this.cmbFacility.SelectedIndex = this.cmbFacility.Items.IndexOf(_facName);
                    cmbFacility_SelectionChangeCommitted(cmbFacility, new EventArgs());
                }
                else
                {
                    this.cmbFacility.SelectedIndex = -1;
                    this.errorProvider.SetError(cmbFacility, "Facility is required");
                }
            }

            // Cleared so the list only holds reports created by this session of the dialog.
            _reportsCreated.Clear();

        }

        private void btnOK_Click(Object sender, EventArgs e)
        {
            // Set before importing, so the result is OK even if every file is skipped; callers
            // should check ReportsCreated.
            this.DialogResult = DialogResult.OK;
            ImportReports();
            this.Close();
        }

        private void cmbFacility_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cmbFacility.SelectedIndex >= 0)
            {
                _facName = cmbFacility.SelectedItem.ToString();
                this.errorProvider.SetError(this.cmbFacility, null);
            }
            else
                this.errorProvider.SetError(this.cmbFacility, "Facility is required");

            SetControlsEnable();
        }

        /// <summary>
        /// A confirmed selection replaces the list contents; a cancelled dialog leaves the list as
        /// it was.
        /// </summary>
        private void btnOFD_Click(object sender, EventArgs e)
        {
            if (ofd.ShowDialog(this) == DialogResult.OK)
            {
                listViewReports.Items.Clear();
                foreach (String fileName in ofd.FileNames)
                    listViewReports.Items.Add(fileName);
            }

            SetControlsEnable();
        }

        #region utilities
        private void SetControlsEnable()
        {
            // For example, a selected facility with zero files listed leaves Save disabled.
            if ((this.cmbFacility.SelectedIndex >= 0) && (listViewReports.Items.Count > 0))
            {
                this.btnSave.Enabled = true;
            }
            else
            {
                this.btnSave.Enabled = false;
            }
        }

        private void ImportReports()
        {
            // Reads the dialog's FileNames, not the list view items.
            foreach (String reportFile in ofd.FileNames)
            {
                String ext = Path.GetExtension(reportFile);
                // Only a non-empty extension other than .rpt, in any letter case, is refused. A
                // file with no extension is still read.
                if (!String.IsNullOrEmpty(ext) && !ext.ToLower().Equals(".rpt"))
                {
                    ErrorHandler.WriteError(String.Format("Refused report file import of file '{0}' - this is not a RPT file.", reportFile));
                    continue;
                }

                using (StreamReader sr = new StreamReader(reportFile))
                {
                    // Expected layout: a marker line, the report name, the editor type, XML lines
                    // up to a template marker line, then the template text. A file without the
                    // first marker is skipped without logging.
                    String s = sr.ReadLine();
                    if (s == null || !s.Equals("ZendeLia .NET Source")) continue;      //the only thing right now we import is this for .net compatible reports
                    String name = sr.ReadLine();
                    String type = sr.ReadLine();
                    if (String.IsNullOrEmpty(name) || String.IsNullOrEmpty(type))
                    {
                        ErrorHandler.WriteError(String.Format("Could not import report, either name or editor was not provided in RPT file (name: {0}, editor: {1})",
                            String.IsNullOrEmpty(name) ? "none" : name, String.IsNullOrEmpty(type) ? "none" : type));
                        continue;
                    }

                    //instantiate report
                    baseReport report = baseReport.GetReportInstance(type);
                    if (report == null)
                    {
                        ErrorHandler.WriteError(String.Format("Failed to create report from RPT import - could not load instance of '{0}'.", type));
                        continue;
                    }

                    report.AssignedFacility = this.Facility;
                    // The facility is assigned before Init is called.
                    report.Init(int.MinValue);

                    StringBuilder sbXml = new StringBuilder();

                    // XML lines are joined with newlines and get no trailing newline. Template
                    // lines below each keep a trailing newline.
                    s = sr.ReadLine();
                    while (s != null && !s.Equals("ZendeLia .NET Template"))
                    {
                        if (sbXml.Length > 0)
                            sbXml.Append(Environment.NewLine);
                        sbXml.Append(s);
                        s = sr.ReadLine();
                    }

                    StringBuilder sbLST = new StringBuilder();

                    if ((s != null) && s.Equals("ZendeLia .NET Template"))
                        while ((s = sr.ReadLine()) != null)
                        {
                            sbLST.Append(s);
                            sbLST.Append(Environment.NewLine);
                        }

                    // A file with no XML section produces no template file and no database row.
                    if (sbXml.Length > 0)
                    {
                        XmlDocument xmlDoc = new XmlDocument();
                        // With no resolver, LoadXml does not fetch external DTDs or entities named
                        // in the imported XML.
                        xmlDoc.XmlResolver = null;
                        String lstName = "";
                        try
                        {
                            xmlDoc.LoadXml(sbXml.ToString());
                        }
                        catch (Exception ex)
                        {
                            ErrorHandler.WriteError(String.Format("Error occurred while importing report from RPT file (LoadXml()) - {0}", ex.ToString()));
                            continue;
                        }

                        if (sbLST.Length > 0)
                        {
                            // The name the report gives for its template file replaces the name
                            // stored in the XML, so the saved source points at the file written
                            // below.
                            String reportFileName = report.GetTemplate();

                            try
                            {
                                XmlNode node = xmlDoc.SelectSingleNode("//CyvaRix/Properties/Template");
                                if ((node != null) && (!String.IsNullOrEmpty(node.InnerText)))
                                {
                                    // The old template name only proves the node existed and was
                                    // non-empty; lstName is overwritten with the output path
                                    // before it is used.
                                    lstName = node.InnerText;
                                    node.InnerText = reportFileName;
                                }
                            }
                            catch (Exception ex)
                            {
                                ErrorHandler.WriteError(String.Format("Error occurred while importing report from RPT file (LoadXml()) - {0}", ex.ToString()));
                                continue;
                            }

                            if (String.IsNullOrEmpty(lstName))
                            {
                                ErrorHandler.WriteError("Failed to create report from RPT file - unable to determine LST file name to save.");
                                continue;
                            }

                            //write out .lst file encoding as UTF-8
                            String facDir = dataFacility.FacilityDir(this.Facility);
                            // Builds the reporting path, then the facility directory, then "lst",
                            // then the template file name, and overwrites any existing file there.
                            lstName = Path.Combine(Path.Combine(userVars.Storage.GetReportingPath(), facDir, "lst"), reportFileName);
                            File.WriteAllText(lstName, sbLST.ToString(), Encoding.UTF8);
                        }

                        //write out database entry
                        using (Sql sql = new Sql())
                        {
                            if ((sql != null) && sql.ConnectionOpen)
                            {
                                String query = "";
                                String name15 = "";

                                SqlParams sp = new SqlParams(new ZendeLiaSqlParam[]   //get count of reports in this facility with the name search
                                {
                                    new ZendeLiaSqlParam("@facDir", dataFacility.FacilityDir(this.Facility, sql), System.Data.SqlDbType.VarChar),
                                    new ZendeLiaSqlParam("@reportName", name, System.Data.SqlDbType.VarChar)
                                });

                                String reportName = name;
                                Boolean invalidateImport = false;
                                int count = 1;
                                // Repeats until no report in this facility has the candidate name.
                                // For example, if "Sales" and "Sales (01)" both exist, the tries
                                // are "Sales (01)" and then "Sales (02)".
                                while (sql.ReadInt("SELECT COUNT(*) FROM Reports WHERE FacDir = @facDir AND ReportName = @reportName", sp) > 0)
                                {
                                    // A 60-character name is cut to its first 45 characters before
                                    // the two-digit suffix is added, giving 50 characters in all.
                                    name15 = ((name.Length > 45) ? name.Substring(0, 45) : name);
                                    sp["@reportName"].Value = String.Format("{0} ({1:D2})", name15, count++);
                                    // Once the counter passes 99, the import is marked invalid and
                                    // skipped after the loop ends.
                                    if (count > 99)
                                    {
                                        ErrorHandler.WriteError("Failed to create report from RPT import - could not generate a valid name in under 99 attempts.");
                                        invalidateImport = true;
                                    }
                                }
                                // Holds the original name when it was free, otherwise the last
                                // suffixed name tried.
                                reportName = sp["@reportName"].Value as String;
                                if (invalidateImport)
                                    continue;

                                if (String.IsNullOrWhiteSpace(reportName))
                                    continue;

                                query = "INSERT INTO Reports (FacDir, ReportName, ReportSource, ReportType) VALUES (@facDir, @rptName, @rptSource, @rptType)";
                                sp = new SqlParams(new ZendeLiaSqlParam[]
                                {
                                    new ZendeLiaSqlParam("@facDir", dataFacility.FacilityDir(this.Facility, sql), System.Data.SqlDbType.VarChar),
                                    new ZendeLiaSqlParam("@rptName", reportName, System.Data.SqlDbType.VarChar),
                                    new ZendeLiaSqlParam("@rptSource", xmlDoc.OuterXml, System.Data.SqlDbType.VarBinary, true),
                                    new ZendeLiaSqlParam("@rptType", report.ReportDesc, System.Data.SqlDbType.VarChar)
                                });
                                // The stored report type is the instance's ReportDesc, not the
                                // editor type string read from the file.
                                if (!sql.Execute(query, sp))
                                {
                                    ErrorHandler.WriteError("Failed to create report from RPT import - INSERT of new Report record failed.");
                                    continue;
                                }

                                // @@IDENTITY is read on the same connection right after the
                                // INSERT. A result of int.MinValue is treated as no identity and
                                // the file is not recorded.
                                int reportNo = sql.ReadInt("SELECT CAST(@@IDENTITY AS int)");
                                if (reportNo == int.MinValue)
                                    continue;

                                this._reportsCreated.Add(reportNo);
                            }
                            else
                            {
                                ErrorHandler.WriteError("Failed to create report from RPT import - could not obtain a valid SQL object.");
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
