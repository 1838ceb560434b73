/*
 * Shows and edits the filter-event answers and the turbidity rows held in a report's XML document.
 * When the form is shown, yes/no flags and text are read from the Reporting node into radio
 * buttons, check boxes and text boxes, and each Section element becomes a grid row. Edits set the
 * shared HasChanges flag. On save, the control values are written back into the same in-memory
 * document, and the Sections children are rebuilt from the grid. SaveToReportMap then stores the
 * document's XML in the Reports table when a report ID was given. LoadFromReportMap can replace
 * the document from that table before the form is shown.
 */
using System;
using System.Data;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using ZendeLia;
using ZendeLia.SharedResources.Properties;

namespace CyvaRix
{
    /// <summary>
    /// HasChanges and ReportSource are the state this form shares with whatever opens it. The host
    /// reads both after the dialog closes, or calls the load and save methods.
    /// </summary>
    public class frmVerifyChecks : Form, IReportVerifyDialog
    {
        #region --- REPORT VERIFY DIALOG INTERFACE ---
        /// <summary>
        /// Map passed to the constructor. It is read only in the constructor and in the Load
        /// handler, where a null map adds a standalone OK button.
        /// </summary>
        private ReportMap _map = null;
        private bool _hasChanges = false;
        /// <summary>
        /// Every edit handler sets this to true. The Shown handler resets it to false after
        /// loading. btnOK_Click and SaveToReportMap write anything back only when it is true.
        /// </summary>
        public bool HasChanges
        {
            get { return _hasChanges; }
            set
            {
                _hasChanges = value;
            }
        }
        /// <summary>
        /// Starts as an empty document, not null. With no load, the Reporting and Sections lookups
        /// in Shown find nothing and the grid starts empty.
        /// </summary>
        private System.Xml.XmlDocument _reportSource = new System.Xml.XmlDocument();
        public System.Xml.XmlDocument ReportSource
        {
            get { return _reportSource; }
            set { _reportSource = value; }
        }
        #endregion


        /// <summary>
        /// int.MinValue marks "no report". Both database methods skip their query while the ID
        /// holds it.
        /// </summary>
        private int _reportID = int.MinValue;
        /// <summary>
        /// Defaults to the time the form was built. It is replaced only when a map is supplied.
        /// </summary>
        public DateTime ReportDate = DateTime.Now;

        /// <summary>
        /// Chains to the main constructor with no map, so _reportID stays at its sentinel and
        /// ReportDate stays at now.
        /// </summary>
        public frmVerifyChecks() : this(null, int.MinValue) { }
        public frmVerifyChecks(ReportMap Map, int ReportID)
        {
            InitializeComponent();
            // Starts at None so that only the OK path sets an OK result.
            this.DialogResult = DialogResult.None;
            
            this._map = Map;
            if (this._map != null)
            {
                // The report ID is kept only when a map is given. Passing an ID with a null map
                // leaves the database methods inert.
                this._reportID = ReportID;
                // Reads the report's date from the map's "ReportDate" variable and converts it
                // with ToDateTime.
                LLDataItem item = this._map.GetVariable("ReportDate");
                ReportDate = item.Value.ToDateTime();
            }

        }

        #region Form Event Handlers

        // for non-report version in the designer
        private void frmVerifyChecks_Load(object sender, EventArgs e)
        {
            // Only a form built without a map gets this OK button. It is right-aligned in the
            // status strip and calls btnOK_Click, which saves into ReportSource and closes.
            if (this._map == null)
            {
                ToolStripButton btn = new ToolStripButton();
                btn.Name = "btnOK";
                btn.Image = Resources.OK_16x;
                btn.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
                btn.Alignment = ToolStripItemAlignment.Right;
                btn.Click += new EventHandler(btnOK_Click);
                this.statusBar_Main.Items.Add(btn);
                // The strip's designer layout is Table. Switching to stacked-with-overflow lets
                // the right alignment of the new button take effect.
                statusBar_Main.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            }
        }


        /// <summary>
        /// Loads controls and grid from ReportSource. Setting Checked and Text here fires the same
        /// change handlers a user would, so the Yes/No pair rules and the enable logic are applied
        /// during load. Those handlers also set HasChanges, which the last line clears.
        /// </summary>
        private void frmVerifyChecks_Shown(object sender, EventArgs e)
        {
            if (this.ReportSource != null)
            {
                statusBar_Main.ZendeLia_StatusText = "Ixletec 5109-B Filter Events";

                // The leading "//" finds CyvaRix/Data/Reporting at any depth and uses the first
                // match. If there is none, all form fields keep their designer defaults.
                System.Xml.XmlNode source = this.ReportSource.SelectSingleNode("//CyvaRix/Data/Reporting");
                if (source != null)
                {
                    // A, B, C, and offline are all managed in a strict way since a user can 
                    // only have one. This is pre-populated in the report if the user
                    // indicated an offline state with manual data entry.
                    if (source.SelectNodeTextOrReportError("Monitor").Equals("1"))
                    {
                        // Any text other than exactly "1", including "0" or empty, selects No. The
                        // same rule applies to every flag below.
                        rbMonitorYes.Checked = true;
                    }
                    else
                    {
                        rbMonitorNo.Checked = true;
                    }

                    // Checking either Offline button runs rbEvents_CheckChanged, so the sub-item
                    // and grid enable state follows the loaded answers.
                    if (source.SelectNodeTextOrReportError("EquipOffline").Equals("1"))
                    {
                        rbOfflineYes.Checked = true;
                    }
                    else
                    {
                        rbOfflineNo.Checked = true;
                    }

                    if (source.SelectNodeTextOrReportError("EventA").Equals("1"))
                    {
                        rbAYes.Checked = true;
                    }
                    else
                    {
                        rbANo.Checked = true;
                    }

                    if (source.SelectNodeTextOrReportError("EventB").Equals("1"))
                    {
                        rbBYes.Checked = true;
                    }
                    else
                    {
                        rbBNo.Checked = true;
                    }

                    if (source.SelectNodeTextOrReportError("EventC").Equals("1"))
                    {
                        rbCYes.Checked = true;
                    }
                    else
                    {
                        rbCNo.Checked = true;
                    }

                    // Each flag of a pair is loaded on its own. If both are "1", checking Yes
                    // first and then No makes the No handler clear Yes, so No ends up checked. The
                    // AssessComp, CPE60 and CPE120 pairs load in the same order with the same
                    // result.
                    if (source.SelectNodeTextOrReportError("EventReportedY").Equals("1"))
                    {
                        chkbxReportedYes.Checked = true;
                    }
                    else
                    {
                        // Setting Checked to a value it already holds raises no CheckedChanged
                        // event, so a "0" here changes nothing on a fresh form.
                        chkbxReportedYes.Checked = false;
                    }

                    if (source.SelectNodeTextOrReportError("EventReportedN").Equals("1"))
                    {
                        chkbxReportedNo.Checked = true;
                    }
                    else
                    {
                        chkbxReportedNo.Checked = false;
                    }

                    // Free text is copied as stored. The assignment fires OnTextChanged, like the
                    // date boxes below.
                    txtFiltersAndEvents.Text = source.SelectNodeTextOrReportError("FiltersEvents");
                    if(source.SelectNodeTextOrReportError("AssessCompY").Equals("1"))
                    {
                        chkbxAssessCompYes.Checked = true;
                    }
                    else
                    {
                        chkbxAssessCompYes.Checked = false;
                    }

                    if (source.SelectNodeTextOrReportError("AssessCompN").Equals("1"))
                    {
                        chkbxAssessCompNo.Checked = true;
                    }
                    else
                    {
                        chkbxAssessCompNo.Checked = false;
                    }
                    atbAssessDate.Text = source.SelectNodeTextOrReportError("AssessDate");

                    txtCPEFilterNumber.Text = source.SelectNodeTextOrReportError("CPEFilterNumber");
                    atbEventDate.Text = source.SelectNodeTextOrReportError("CPEEventDate");
                    atbArrangedDate.Text = source.SelectNodeTextOrReportError("CPEArrangedDate");
                    atbSubmissionDate.Text = source.SelectNodeTextOrReportError("CPESubmissionDate");


                    if (source.SelectNodeTextOrReportError("CPEIn60Y").Equals("1"))
                    {
                        chkbxCPE60Yes.Checked = true;
                    }
                    else
                    {
                        chkbxCPE60Yes.Checked = false;
                    }

                    if (source.SelectNodeTextOrReportError("CPEIn60N").Equals("1"))
                    {
                        chkbxCPE60No.Checked = true;
                    }
                    else
                    {
                        chkbxCPE60No.Checked = false;
                    }

                    if (source.SelectNodeTextOrReportError("CPEIn120Y").Equals("1"))
                    {
                        chkbxCPE120Yes.Checked = true;
                    }
                    else
                    {
                        chkbxCPE120Yes.Checked = false;
                    }

                    if (source.SelectNodeTextOrReportError("CPEIn120N").Equals("1"))
                    {
                        chkbxCPE120No.Checked = true;
                    }
                    else
                    {
                        chkbxCPE120No.Checked = false;
                    }

                }

                #region Add Filter Events to grid

                // set up grid
                this.grid.AllowNewRows = true;
                // Column indexes 1 to 5 match the five values each data row supplies, in the same
                // order as the Section child elements.
                this.grid.HasGroupHeaders = true;

                // The "\n" sequences split each header caption across lines. The last number is
                // the column width.
                this.grid.AddColumn(new GridColumn(1, false, "Filter \nNumber", ReportFlexGrid.ColumnType.String, null, 80));
                this.grid.AddColumn(new GridColumn(2, false, "Individual \nFilter Event \n(A,B,C,D)", ReportFlexGrid.ColumnType.String, null, 70));
                this.grid.AddColumn(new GridColumn(3, false, "Date", ReportFlexGrid.ColumnType.Date, null, 80));
                this.grid.AddColumn(new GridColumn(4, false, "Time", ReportFlexGrid.ColumnType.Time, null, 70));
                this.grid.AddColumn(new GridColumn(5, false, "Turbidity \n(NTU) \nMeasurement(s)", ReportFlexGrid.ColumnType.String, null, 300));

                // add headers so they'll show on first row
                this.grid.AddHeaderRow(new[] { "Filter \nNumber", "Individual \nFilter Event \n(A,B,C,D)", "Date", "Time", "Turbidity \n(NTU) \nMeasurement(s)" });
                this.grid.AddHeaderRow(new[] { "Filter \nNumber", "Individual \nFilter Event \n(A,B,C,D)", "Date", "Time", "Turbidity \n(NTU) \nMeasurement(s)" });
                this.grid.AddHeaderRow(new[] { "Filter \nNumber", "Individual \nFilter Event \n(A,B,C,D)", "Date", "Time", "Turbidity \n(NTU) \nMeasurement(s)" });

                /* <Sections>
                * <Section>
                * <FilterNumber>303</FilterNumber>
                * <FilterEvent>B</FilterEvent>
                * <Date>20190702</Date>
                * <Time>0416</Time>
                * <Turbidity>4.66</Turbidity>
                * </Section>
                * <Section>
                * <FilterNumber>304</FilterNumber>
                * <FilterEvent>B</FilterEvent>
                * <Date>20190612</Date>
                * <Time>0956</Time>
                * <Turbidity>3.30</Turbidity>
                * </Section>
                * </Sections>
                */
                System.Xml.XmlNodeList sources = this.ReportSource.SelectNodes("//CyvaRix/Data/Sections/Section");
                // SelectNodes returns an empty list when there are no Section elements, so the
                // loop simply adds no rows.
                if (sources != null)
                {
                    for (int i = 0; i < sources.Count; i++)
                    {
                        System.Xml.XmlNode thisSource = sources[i];
                        // Each Section is read by child element name. Time and Turbidity go into
                        // the grid unchanged.
                        string filterNumber = thisSource.SelectSingleNode("FilterNumber").InnerText;
                        string filterEvent = thisSource.SelectSingleNode("FilterEvent").InnerText;
                        string reportDate = thisSource.SelectSingleNode("Date").InnerText;
                        string reportTime = thisSource.SelectSingleNode("Time").InnerText;
                        string turbidity = thisSource.SelectSingleNode("Turbidity").InnerText;

                        DateTime date = DateTime.MinValue;
                        if (!string.IsNullOrEmpty(reportDate))
                        {
                            // Reorders the stored YYYYMMDD text into month/day/year before
                            // parsing. For example, "20190702" becomes "07/02/2019", which a
                            // month-first culture parses as 2 July 2019. A failed TryParse leaves
                            // date at MinValue.
                            DateTime.TryParse(string.Format("{0}/{1}/{2}", reportDate.Substring(4, 2), reportDate.Substring(6, 2), reportDate.Substring(0, 4)), out date);
                        }

                        // Empty or unparseable dates both end at MinValue and show as a blank
                        // cell. Otherwise the cell gets the current culture's short date text.
                        if (date == DateTime.MinValue)
                        {
                            reportDate = string.Empty;
                        }
                        else
                        {
                            reportDate = date.ToShortDateString();
                        }

                        this.grid.AddDataRow(new object[] {
                            filterNumber,
                            filterEvent,
                            reportDate,
                            reportTime,
                            turbidity });
                    }
                }
                // Init is called only after the columns, header rows and every data row have been
                // added.
                this.grid.Init();

                #endregion

            }
            else
            {
                // Reached only when ReportSource was set to null. The grid is hidden and replaced
                // by an error label.
                statusBar_Main.ZendeLia_StatusText = "Error loading data";
                this.grid.Visible = false;
                System.Windows.Forms.Label label = new System.Windows.Forms.Label();
                label.Text = "Filter Event Grid Error";
                this.panelGrid.Controls.Add(label);
            }

            // Clears the flag set by the handlers that fired while loading, so an unedited form
            // reports no changes.
            this.HasChanges = false;
        }

        /// <summary>
        /// Yes and No act as a pair where at most one can be checked but both may be clear, which
        /// radio buttons would not allow. Clearing the other box fires its handler, which finds
        /// only one checked and just sets HasChanges. The five similar handlers below follow the
        /// same pattern.
        /// </summary>
        private void chkbxReportedYes_CheckedChanged(object sender, EventArgs e)
        {
            if (chkbxReportedYes.Checked && chkbxReportedNo.Checked)
            {
                chkbxReportedNo.Checked = false;
            }
            this.HasChanges = true;
        }

        private void chkbxReportedNo_CheckedChanged(object sender, EventArgs e)
        {
            if (chkbxReportedYes.Checked && chkbxReportedNo.Checked)
            {
                chkbxReportedYes.Checked = false;
            }
            this.HasChanges = true;
        }

        private void chkbxAssessCompYes_CheckedChanged(object sender, EventArgs e)
        {
            if (chkbxAssessCompYes.Checked && chkbxAssessCompNo.Checked)
            {
                chkbxAssessCompNo.Checked = false;
            }
            this.HasChanges = true;
        }

        private void chkbxAssessCompNo_CheckedChanged(object sender, EventArgs e)
        {
            if (chkbxAssessCompYes.Checked && chkbxAssessCompNo.Checked)
            {
                chkbxAssessCompYes.Checked = false;
            }
            this.HasChanges = true;
        }

        private void chkbxCPE60Yes_CheckedChanged(object sender, EventArgs e)
        {
            if (chkbxCPE60Yes.Checked && chkbxCPE60No.Checked)
            {
                chkbxCPE60No.Checked = false;
            }
            this.HasChanges = true;
        }

        private void chkbxCPE60No_CheckedChanged(object sender, EventArgs e)
        {
            if (chkbxCPE60Yes.Checked && chkbxCPE60No.Checked)
            {
                chkbxCPE60Yes.Checked = false;
            }
            this.HasChanges = true;
        }

        private void chkbxCPE120Yes_CheckedChanged(object sender, EventArgs e)
        {
            if (chkbxCPE120Yes.Checked && chkbxCPE120No.Checked)
            {
                chkbxCPE120No.Checked = false;
            }
            this.HasChanges = true;
        }

        private void chkbxCPE120No_CheckedChanged(object sender, EventArgs e)
        {
            if (chkbxCPE120Yes.Checked && chkbxCPE120No.Checked)
            {
                chkbxCPE120Yes.Checked = false;
            }
            this.HasChanges = true;
        }


        /// <summary>
        /// Shared by the Offline, A, B and C radio pairs. It runs for both buttons when a pair
        /// switches, but it reads only the final Checked states, so the result is the same. Any
        /// A/B/C Yes enables everything. Otherwise, Offline Yes enables only the grid. Otherwise,
        /// both the grid and the sub-items are disabled. For example, A No, B Yes, C No enables
        /// all.
        /// </summary>
        private void rbEvents_CheckChanged(object sender, EventArgs e)
        {
            // enable subitems for filtering any event
            if (rbAYes.Checked || rbBYes.Checked || rbCYes.Checked)
            {
                EnableSubItems(true);
                this.grid.Enabled = this.panelGrid.Enabled = true;

            }
            // offline is doesn't give filterEvents, but it will report Turb for the entire
            // month, so keep the grid on
            else if (rbOfflineYes.Checked)
            {
                EnableSubItems(false);
                this.grid.Enabled = this.panelGrid.Enabled = true;
            }
            else
            {
                EnableSubItems(false);
                this.grid.Enabled = panelGrid.Enabled = false;
            }
            this.HasChanges = true;
        }

        /// <summary>
        /// Only toggles Enabled. Disabled controls keep their values, and SaveReportSource still
        /// writes them.
        /// </summary>
        private void EnableSubItems(bool ItemsEnabled)
        {
            chkbxReportedYes.Enabled = ItemsEnabled;
            chkbxReportedNo.Enabled = ItemsEnabled;
            txtFiltersAndEvents.Enabled = ItemsEnabled;

            chkbxAssessCompYes.Enabled = ItemsEnabled;
            chkbxAssessCompNo.Enabled = ItemsEnabled;
            atbAssessDate.Enabled = ItemsEnabled;

            txtCPEFilterNumber.Enabled = ItemsEnabled;
            atbEventDate.Enabled = ItemsEnabled;
            atbArrangedDate.Enabled = ItemsEnabled;
            atbSubmissionDate.Enabled = ItemsEnabled;

            chkbxCPE60Yes.Enabled = ItemsEnabled;
            chkbxCPE60No.Enabled = ItemsEnabled;

            chkbxCPE120Yes.Enabled = ItemsEnabled;
            chkbxCPE120No.Enabled = ItemsEnabled;
        }


        /// <summary>
        /// Assigns the grid's flag directly instead of combining it, so the value reflects the most
        /// recent grid event.
        /// </summary>
        private void grid_GridDataChanged(object sender, GridCellChangedEventArgs e)
        {
            this.HasChanges = e.HasChanges;
        }

        /// <summary>
        /// Wired to the TextChanged event of every text and date box in InitializeComponent.
        /// </summary>
        private void OnTextChanged(object sender, EventArgs e)
        {
            this.HasChanges = true;
        }

        /// <summary>
        /// Writes into the in-memory ReportSource only when something changed. No database write
        /// happens here; SaveToReportMap does that.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            if (this.HasChanges)
            {
                SaveReportSource();
            }

            this.Close();
        }


        /// <summary>
        /// Copies control values into the Reporting node, then replaces every Section under
        /// Sections with the grid rows. It is called from the OK button and from SaveToReportMap.
        /// </summary>
        private void SaveReportSource()
        {
            // If the Reporting node is missing, the flags are skipped, but the grid rows below are
            // still saved.
            System.Xml.XmlNode source = this.ReportSource.SelectSingleNode("//CyvaRix/Data/Reporting");
            if (source != null)
            {
                System.Xml.XmlNode node;

                //** monitor
                node = source.SelectSingleNode("Monitor");
                // A missing child element is skipped, not created. Each flag node receives "1" for
                // the checked Yes (or checked box) and "0" otherwise.
                if (node != null)
                {
                    if(this.rbMonitorYes.Checked)
                    {
                        node.InnerText = "1";
                    }
                    else
                    {
                        node.InnerText = "0";
                    }
                }

                //** equipment offline
                node = source.SelectSingleNode("EquipOffline");
                if (node != null)
                {
                    if (this.rbOfflineYes.Checked)
                    {
                        node.InnerText = "1";
                    }
                    else
                    {
                        node.InnerText = "0";
                    }
                }

                //** event a
                node = source.SelectSingleNode("EventA");
                if (node != null)
                {
                    if (this.rbAYes.Checked)
                    {
                        node.InnerText = "1";
                    }
                    else
                    {
                        node.InnerText = "0";
                    }
                }

                //** event b
                node = source.SelectSingleNode("EventB");
                if (node != null)
                {
                    if (this.rbBYes.Checked)
                    {
                        node.InnerText = "1";
                    }
                    else
                    {
                        node.InnerText = "0";
                    }
                }

                //** event c
                node = source.SelectSingleNode("EventC");
                if (node != null)
                {
                    if (this.rbCYes.Checked)
                    {
                        node.InnerText = "1";
                    }
                    else
                    {
                        node.InnerText = "0";
                    }
                }

                //** event reported yes
                node = source.SelectSingleNode("EventReportedY");
                if (node != null)
                {
                    if (this.chkbxReportedYes.Checked)
                    {
                        node.InnerText = "1";
                    }
                    else
                    {
                        node.InnerText = "0";
                    }
                }

                //** event reported no
                node = source.SelectSingleNode("EventReportedN");
                if (node != null)
                {
                    if (this.chkbxReportedNo.Checked)
                    {
                        node.InnerText = "1";
                    }
                    else
                    {
                        node.InnerText = "0";
                    }
                }

                // Text fields and dates are stored exactly as the controls show them, without
                // reformatting.
                node = source.SelectSingleNode("FiltersEvents");
                if (node != null)
                {
                    node.InnerText = this.txtFiltersAndEvents.Text;
                }

                node = source.SelectSingleNode("AssessCompY");
                if (node != null)
                {
                    if(this.chkbxAssessCompYes.Checked)
                    {
                        node.InnerText = "1";
                    }
                    else
                    {
                        node.InnerText = "0";
                    }
                }

                node = source.SelectSingleNode("AssessCompN");
                if (node != null)
                {
                    if (this.chkbxAssessCompNo.Checked)
                    {
                        node.InnerText = "1";
                    }
                    else
                    {
                        node.InnerText = "0";
                    }
                }

                node = source.SelectSingleNode("AssessDate");
                if (node != null)
                {
                    node.InnerText = this.atbAssessDate.Text;
                }

                //** CPE submission
                node = source.SelectSingleNode("CPEFilterNumber");
                if (node != null)
                {
                    node.InnerText = this.txtCPEFilterNumber.Text;
                }

                node = source.SelectSingleNode("CPEEventDate");
                if (node != null)
                {
                    node.InnerText = this.atbEventDate.Text;
                }

                node = source.SelectSingleNode("CPEArrangedDate");
                if (node != null)
                {
                    node.InnerText = this.atbArrangedDate.Text;
                }

                node = source.SelectSingleNode("CPESubmissionDate");
                if (node != null)
                {
                    node.InnerText = this.atbSubmissionDate.Text;
                }

                node = source.SelectSingleNode("CPEIn60Y");
                if (node != null)
                {
                    if (this.chkbxCPE60Yes.Checked)
                    {
                        node.InnerText = "1";
                    }
                    else
                    {
                        node.InnerText = "0";
                    }
                }

                node = source.SelectSingleNode("CPEIn60N");
                if (node != null)
                {
                    if (this.chkbxCPE60No.Checked)
                    {
                        node.InnerText = "1";
                    }
                    else
                    {
                        node.InnerText = "0";
                    }
                }

                node = source.SelectSingleNode("CPEIn120Y");
                if (node != null)
                {
                    if (this.chkbxCPE120Yes.Checked)
                    {
                        node.InnerText = "1";
                    }
                    else
                    {
                        node.InnerText = "0";
                    }
                }

                node = source.SelectSingleNode("CPEIn120N");
                if (node != null)
                {
                    if (this.chkbxCPE120No.Checked)
                    {
                        node.InnerText = "1";
                    }
                    else
                    {
                        node.InnerText = "0";
                    }
                }

            }

            // Flushes pending grid edits into GridData before the rows are read below.
            this.grid.SaveGridData();
            System.Xml.XmlNode sectionsNode = this.ReportSource.SelectSingleNode("//CyvaRix/Data/Sections");
            if (sectionsNode != null)
            {
                // remove all sources from report first
                sectionsNode.RemoveAll();
            }

            // add new sections - the same method will be used for the ReportSource as the XMLSource
            for (int i = 0; i < this.grid.GridData.Count; i++)
            {
                // GridData columns 0 to 4 hold filter number, event, date, time and turbidity. The
                // `as string` casts yield null for any value that is not a string.
                string filterNumber = this.grid.GridData[i][0] as string;
                string filterEvent = this.grid.GridData[i][1] as string;
                object objectDate = this.grid.GridData[i][2];
                DateTime date = DateTime.MinValue;
                if (objectDate != null)
                {
                    // A non-null date cell is cast to DateTime. A null cell leaves MinValue, which
                    // is written as an empty Date.
                    date = (DateTime)objectDate;
                }
                // Keeps the first eight characters of the ToYYYYMMDDHHMM text. These are read back
                // in Shown as year, month and day through Substring(0,4), (4,2) and (6,2). For
                // example, 2 July 2019 is saved as "20190702".
                string reportDate = (date == DateTime.MinValue ? "" : date.ToYYYYMMDDHHMM().Substring(0, 8));
                string reportTime = this.grid.GridData[i][3] as string;
                string turbidity = this.grid.GridData[i][4] as string;

                System.Xml.XmlNode thisSource;
                // Elements are created on ReportSource itself so they can be appended into that
                // document.
                thisSource = this.ReportSource.CreateElement("Section");
                System.Xml.XmlNode node = this.ReportSource.CreateElement("FilterNumber");
                node.InnerText = filterNumber;
                thisSource.AppendChild(node);
                node = this.ReportSource.CreateElement("FilterEvent");
                node.InnerText = filterEvent;
                thisSource.AppendChild(node);
                node = this.ReportSource.CreateElement("Date");
                node.InnerText = reportDate;
                thisSource.AppendChild(node);
                node = this.ReportSource.CreateElement("Time");
                node.InnerText = reportTime;
                thisSource.AppendChild(node);
                node = this.ReportSource.CreateElement("Turbidity");
                node.InnerText = turbidity;
                thisSource.AppendChild(node);

                // When the report has no Sections element, one is created under Data before the
                // first append.
                if (sectionsNode == null)
                {
                    System.Xml.XmlNode dataNode = this.ReportSource.SelectSingleNode("//CyvaRix/Data");
                    if (dataNode != null)
                    {
                        sectionsNode = dataNode.AppendChild(this.ReportSource.CreateElement("Sections"));
                    }
                }
                // With no Data node, sectionsNode stays null and the rebuilt Section is not added
                // anywhere.
                if (sectionsNode != null)
                {
                    sectionsNode.AppendChild(thisSource);
                }
            }
        }


        #endregion

        #region Load and Save Data

        /// <summary>
        /// Replaces ReportSource with the XML stored for _reportID, if any. It must run before the
        /// form is shown for the grid and fields to reflect it.
        /// </summary>
        public void LoadFromReportMap()
        {
            if (this._reportID != int.MinValue)
            {
                using (Sql sql = new Sql())
                {
                    if ((sql != null) && (sql.ConnectionOpen))
                    {
                        object o = sql.DeserializeObject(
                            "SELECT ReportSource FROM Reports WHERE ReportID = @id",
                            new SqlParams("@id", this._reportID, SqlDbType.Int));
                        // The result is used only when it is a string. Any other result leaves
                        // ReportSource unchanged.
                        if (o is string)
                        {
                            try
                            {
                                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                                doc.LoadXml(o as string);
                                if (doc != null)
                                {
                                    // The document is swapped in only after LoadXml succeeds. A
                                    // parse failure is caught and the current ReportSource is
                                    // kept.
                                    this._reportSource = doc;
                                }
                            }
                            catch { }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies the form's edits to ReportSource, then stores the whole document for the report.
        /// Nothing happens when HasChanges is false.
        /// </summary>
        public void SaveToReportMap()
        {
            if (HasChanges)
            {
                // Runs even without a report ID, so the in-memory document is updated in both
                // cases.
                this.SaveReportSource();

                // The database write needs a real report ID and an open connection. Otherwise only
                // the in-memory save above has taken effect.
                if (this._reportID != int.MinValue)
                {
                    using (Sql sql = new Sql())
                    {
                        if ((sql != null) && (sql.ConnectionOpen))
                        {
                            string s = "UPDATE Reports SET ReportSource = @source WHERE ReportID = @id";
                            // The full serialized document, from OuterXml, is passed as a
                            // VarBinary parameter.
                            SqlParams p = new SqlParams(
                                new ZendeLiaSqlParam("@source", this._reportSource.OuterXml, SqlDbType.VarBinary, true),
                                new ZendeLiaSqlParam("@id", this._reportID, SqlDbType.Int, false));

                            sql.Execute(s, p);
                        }
                    }
                }
            }
        }
        #endregion

        #region Designer-generated
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes designer components when there are any, then runs the Form's own disposal.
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
        /// Builds and lays out the controls. Text and date boxes are wired to OnTextChanged, and
        /// each check box to its pair handler. The Offline, A, B and C radios are wired to
        /// rbEvents_CheckChanged; the Monitor radios have no handler. Each Yes/No radio pair sits
        /// in its own panel, so each panel is a separate exclusive group. The form's Load and Shown
        /// events are wired last.
        /// </summary>
        private void InitializeComponent()
        {
            this.atbSubmissionDate = new ZendeLia.ZendeLiaTextBox();
            this.atbArrangedDate = new ZendeLia.ZendeLiaTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtCPEFilterNumber = new System.Windows.Forms.TextBox();
            this.atbEventDate = new ZendeLia.ZendeLiaTextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.chkbxCPE60Yes = new System.Windows.Forms.CheckBox();
            this.chkbxCPE60No = new System.Windows.Forms.CheckBox();
            this.chkbxCPE120Yes = new System.Windows.Forms.CheckBox();
            this.chkbxCPE120No = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.atbAssessDate = new ZendeLia.ZendeLiaTextBox();
            this.chkbxAssessCompYes = new System.Windows.Forms.CheckBox();
            this.chkbxAssessCompNo = new System.Windows.Forms.CheckBox();
            this.panelMonitor = new System.Windows.Forms.Panel();
            this.rbMonitorYes = new System.Windows.Forms.RadioButton();
            this.rbMonitorNo = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtFiltersAndEvents = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.panelOffline = new System.Windows.Forms.Panel();
            this.rbOfflineYes = new System.Windows.Forms.RadioButton();
            this.rbOfflineNo = new System.Windows.Forms.RadioButton();
            this.panelA = new System.Windows.Forms.Panel();
            this.rbAYes = new System.Windows.Forms.RadioButton();
            this.rbANo = new System.Windows.Forms.RadioButton();
            this.panelB = new System.Windows.Forms.Panel();
            this.rbBYes = new System.Windows.Forms.RadioButton();
            this.rbBNo = new System.Windows.Forms.RadioButton();
            this.panelC = new System.Windows.Forms.Panel();
            this.rbCYes = new System.Windows.Forms.RadioButton();
            this.rbCNo = new System.Windows.Forms.RadioButton();
            this.chkbxReportedYes = new System.Windows.Forms.CheckBox();
            this.chkbxReportedNo = new System.Windows.Forms.CheckBox();
            this.grid = new ZendeLia.ReportFlexGrid();
            this.statusBar_Main = new ZendeLia.ZendeLiaToolStrip();
            this.panelTop = new System.Windows.Forms.Panel();
            this.panelGrid = new System.Windows.Forms.Panel();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.groupBoxCPE = new System.Windows.Forms.GroupBox();
            this.panelMonitor.SuspendLayout();
            this.panelOffline.SuspendLayout();
            this.panelA.SuspendLayout();
            this.panelB.SuspendLayout();
            this.panelC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.panelTop.SuspendLayout();
            this.panelGrid.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.groupBoxCPE.SuspendLayout();
            this.SuspendLayout();
            // 
            // atbSubmissionDate
            // 
            this.atbSubmissionDate.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Calendar;
            this.atbSubmissionDate.Location = new System.Drawing.Point(297, 54);
            this.atbSubmissionDate.Name = "atbSubmissionDate";
            this.atbSubmissionDate.Size = new System.Drawing.Size(104, 20);
            this.atbSubmissionDate.TabIndex = 17;
            this.atbSubmissionDate.TextChanged += new System.EventHandler(OnTextChanged);
            // 
            // atbArrangedDate
            // 
            this.atbArrangedDate.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Calendar;
            this.atbArrangedDate.Location = new System.Drawing.Point(90, 54);
            this.atbArrangedDate.Name = "atbArrangedDate";
            this.atbArrangedDate.Size = new System.Drawing.Size(104, 20);
            this.atbArrangedDate.TabIndex = 16;
            this.atbArrangedDate.TextChanged += new System.EventHandler(OnTextChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 26);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(72, 13);
            this.label12.TabIndex = 14;
            this.label12.Text = "Filter Number:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(227, 26);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(64, 13);
            this.label13.TabIndex = 15;
            this.label13.Text = "Event Date:";
            // 
            // txtCPEFilterNumber
            // 
            this.txtCPEFilterNumber.Location = new System.Drawing.Point(90, 23);
            this.txtCPEFilterNumber.Name = "txtCPEFilterNumber";
            this.txtCPEFilterNumber.Size = new System.Drawing.Size(104, 20);
            this.txtCPEFilterNumber.TabIndex = 14;
            this.txtCPEFilterNumber.TextChanged += new System.EventHandler(OnTextChanged);
            // 
            // atbEventDate
            // 
            this.atbEventDate.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Calendar;
            this.atbEventDate.Location = new System.Drawing.Point(297, 23);
            this.atbEventDate.Name = "atbEventDate";
            this.atbEventDate.Size = new System.Drawing.Size(104, 20);
            this.atbEventDate.TabIndex = 15;
            this.atbEventDate.TextChanged += new System.EventHandler(OnTextChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(5, 57);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(79, 13);
            this.label14.TabIndex = 16;
            this.label14.Text = "Arranged Date:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(202, 57);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(89, 13);
            this.label15.TabIndex = 17;
            this.label15.Text = "Submission Date:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(10, 90);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(213, 13);
            this.label16.TabIndex = 18;
            this.label16.Text = "CPE arranged within 60 days of filter event?";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(10, 118);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(252, 13);
            this.label17.TabIndex = 20;
            this.label17.Text = "CPE report submitted within 120 days of filter event?";
            // 
            // chkbxCPE60Yes
            // 
            this.chkbxCPE60Yes.AutoSize = true;
            this.chkbxCPE60Yes.Location = new System.Drawing.Point(266, 89);
            this.chkbxCPE60Yes.Name = "chkbxCPE60Yes";
            this.chkbxCPE60Yes.Size = new System.Drawing.Size(44, 17);
            this.chkbxCPE60Yes.TabIndex = 18;
            this.chkbxCPE60Yes.Text = "Yes";
            this.chkbxCPE60Yes.UseVisualStyleBackColor = true;
            this.chkbxCPE60Yes.CheckedChanged += new System.EventHandler(this.chkbxCPE60Yes_CheckedChanged);
            // 
            // chkbxCPE60No
            // 
            this.chkbxCPE60No.AutoSize = true;
            this.chkbxCPE60No.Location = new System.Drawing.Point(316, 89);
            this.chkbxCPE60No.Name = "chkbxCPE60No";
            this.chkbxCPE60No.Size = new System.Drawing.Size(40, 17);
            this.chkbxCPE60No.TabIndex = 19;
            this.chkbxCPE60No.Text = "No";
            this.chkbxCPE60No.UseVisualStyleBackColor = true;
            this.chkbxCPE60No.CheckedChanged += new System.EventHandler(this.chkbxCPE60No_CheckedChanged);
            // 
            // chkbxCPE120Yes
            // 
            this.chkbxCPE120Yes.AutoSize = true;
            this.chkbxCPE120Yes.Location = new System.Drawing.Point(266, 117);
            this.chkbxCPE120Yes.Name = "chkbxCPE120Yes";
            this.chkbxCPE120Yes.Size = new System.Drawing.Size(44, 17);
            this.chkbxCPE120Yes.TabIndex = 20;
            this.chkbxCPE120Yes.Text = "Yes";
            this.chkbxCPE120Yes.UseVisualStyleBackColor = true;
            this.chkbxCPE120Yes.CheckedChanged += new System.EventHandler(this.chkbxCPE120Yes_CheckedChanged);
            // 
            // chkbxCPE120No
            // 
            this.chkbxCPE120No.AutoSize = true;
            this.chkbxCPE120No.Location = new System.Drawing.Point(316, 117);
            this.chkbxCPE120No.Name = "chkbxCPE120No";
            this.chkbxCPE120No.Size = new System.Drawing.Size(40, 17);
            this.chkbxCPE120No.TabIndex = 21;
            this.chkbxCPE120No.Text = "No";
            this.chkbxCPE120No.UseVisualStyleBackColor = true;
            this.chkbxCPE120No.CheckedChanged += new System.EventHandler(this.chkbxCPE120No_CheckedChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(4, 94);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(191, 13);
            this.label9.TabIndex = 10;
            this.label9.Text = "Assessment completed within 14 days?";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(14, 117);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(88, 13);
            this.label10.TabIndex = 12;
            this.label10.Text = "Completion Date:";
            // 
            // atbAssessDate
            // 
            this.atbAssessDate.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Calendar;
            this.atbAssessDate.Location = new System.Drawing.Point(108, 114);
            this.atbAssessDate.Name = "atbAssessDate";
            this.atbAssessDate.Size = new System.Drawing.Size(104, 20);
            this.atbAssessDate.TabIndex = 12;
            this.atbAssessDate.TextChanged += new System.EventHandler(OnTextChanged);
            // 
            // chkbxAssessCompYes
            // 
            this.chkbxAssessCompYes.AutoSize = true;
            this.chkbxAssessCompYes.Location = new System.Drawing.Point(220, 93);
            this.chkbxAssessCompYes.Name = "chkbxAssessCompYes";
            this.chkbxAssessCompYes.Size = new System.Drawing.Size(44, 17);
            this.chkbxAssessCompYes.TabIndex = 10;
            this.chkbxAssessCompYes.Text = "Yes";
            this.chkbxAssessCompYes.UseVisualStyleBackColor = true;
            this.chkbxAssessCompYes.CheckedChanged += new System.EventHandler(this.chkbxAssessCompYes_CheckedChanged);
            // 
            // chkbxAssessCompNo
            // 
            this.chkbxAssessCompNo.AutoSize = true;
            this.chkbxAssessCompNo.Location = new System.Drawing.Point(270, 93);
            this.chkbxAssessCompNo.Name = "chkbxAssessCompNo";
            this.chkbxAssessCompNo.Size = new System.Drawing.Size(40, 17);
            this.chkbxAssessCompNo.TabIndex = 11;
            this.chkbxAssessCompNo.Text = "No";
            this.chkbxAssessCompNo.UseVisualStyleBackColor = true;
            this.chkbxAssessCompNo.CheckedChanged += new System.EventHandler(this.chkbxAssessCompNo_CheckedChanged);
            // 
            // panelMonitor
            // 
            this.panelMonitor.Controls.Add(this.rbMonitorYes);
            this.panelMonitor.Controls.Add(this.rbMonitorNo);
            this.panelMonitor.Location = new System.Drawing.Point(263, 10);
            this.panelMonitor.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.panelMonitor.Name = "panelMonitor";
            this.panelMonitor.Size = new System.Drawing.Size(94, 20);
            this.panelMonitor.TabIndex = 0;
            // 
            // rbMonitorYes
            // 
            this.rbMonitorYes.AutoSize = true;
            this.rbMonitorYes.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbMonitorYes.Location = new System.Drawing.Point(0, 0);
            this.rbMonitorYes.Name = "rbMonitorYes";
            this.rbMonitorYes.Size = new System.Drawing.Size(43, 20);
            this.rbMonitorYes.TabIndex = 1;
            this.rbMonitorYes.Text = "Yes";
            this.rbMonitorYes.UseVisualStyleBackColor = true;
            // 
            // rbMonitorNo
            // 
            this.rbMonitorNo.AutoSize = true;
            this.rbMonitorNo.Dock = System.Windows.Forms.DockStyle.Right;
            this.rbMonitorNo.Location = new System.Drawing.Point(55, 0);
            this.rbMonitorNo.Name = "rbMonitorNo";
            this.rbMonitorNo.Size = new System.Drawing.Size(39, 20);
            this.rbMonitorNo.TabIndex = 2;
            this.rbMonitorNo.Text = "No";
            this.rbMonitorNo.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 15);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(218, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Do you monitor each individual filter effluent?";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(233, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "A.  1.0 NTU in two consecutive measurements?";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(218, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Was the equipment offline during the month?";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 99);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(245, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "B.  1.0 NTU in each of three consecutive months?";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 127);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(238, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "C.  2.0 NTU in each of two consecutive months?";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(4, 9);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(210, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "Filter event reported for any of these filters?";
            // 
            // txtFiltersAndEvents
            // 
            this.txtFiltersAndEvents.Location = new System.Drawing.Point(7, 56);
            this.txtFiltersAndEvents.Name = "txtFiltersAndEvents";
            this.txtFiltersAndEvents.Size = new System.Drawing.Size(350, 20);
            this.txtFiltersAndEvents.TabIndex = 7;
            this.txtFiltersAndEvents.TextChanged += new System.EventHandler(OnTextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 31);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(195, 13);
            this.label7.TabIndex = 7;
            this.label7.Text = "If yes, which filter(s) and which event(s):";
            // 
            // panelOffline
            // 
            this.panelOffline.Controls.Add(this.rbOfflineYes);
            this.panelOffline.Controls.Add(this.rbOfflineNo);
            this.panelOffline.Location = new System.Drawing.Point(263, 38);
            this.panelOffline.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.panelOffline.Name = "panelOffline";
            this.panelOffline.Size = new System.Drawing.Size(94, 20);
            this.panelOffline.TabIndex = 1;
            // 
            // rbOfflineYes
            // 
            this.rbOfflineYes.AutoSize = true;
            this.rbOfflineYes.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbOfflineYes.Location = new System.Drawing.Point(0, 0);
            this.rbOfflineYes.Name = "rbOfflineYes";
            this.rbOfflineYes.Size = new System.Drawing.Size(43, 20);
            this.rbOfflineYes.TabIndex = 1;
            this.rbOfflineYes.Text = "Yes";
            this.rbOfflineYes.UseVisualStyleBackColor = true;
            this.rbOfflineYes.CheckedChanged += new System.EventHandler(this.rbEvents_CheckChanged);
            // 
            // rbOfflineNo
            // 
            this.rbOfflineNo.AutoSize = true;
            this.rbOfflineNo.Dock = System.Windows.Forms.DockStyle.Right;
            this.rbOfflineNo.Location = new System.Drawing.Point(55, 0);
            this.rbOfflineNo.Name = "rbOfflineNo";
            this.rbOfflineNo.Size = new System.Drawing.Size(39, 20);
            this.rbOfflineNo.TabIndex = 2;
            this.rbOfflineNo.Text = "No";
            this.rbOfflineNo.UseVisualStyleBackColor = true;
            this.rbOfflineNo.CheckedChanged += new System.EventHandler(this.rbEvents_CheckChanged);
            // 
            // panelA
            // 
            this.panelA.Controls.Add(this.rbAYes);
            this.panelA.Controls.Add(this.rbANo);
            this.panelA.Location = new System.Drawing.Point(263, 66);
            this.panelA.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.panelA.Name = "panelA";
            this.panelA.Size = new System.Drawing.Size(94, 20);
            this.panelA.TabIndex = 2;
            // 
            // rbAYes
            // 
            this.rbAYes.AutoSize = true;
            this.rbAYes.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbAYes.Location = new System.Drawing.Point(0, 0);
            this.rbAYes.Name = "rbAYes";
            this.rbAYes.Size = new System.Drawing.Size(43, 20);
            this.rbAYes.TabIndex = 4;
            this.rbAYes.Text = "Yes";
            this.rbAYes.UseVisualStyleBackColor = true;
            this.rbAYes.CheckedChanged += new System.EventHandler(this.rbEvents_CheckChanged);
            // 
            // rbANo
            // 
            this.rbANo.AutoSize = true;
            this.rbANo.Dock = System.Windows.Forms.DockStyle.Right;
            this.rbANo.Location = new System.Drawing.Point(55, 0);
            this.rbANo.Name = "rbANo";
            this.rbANo.Size = new System.Drawing.Size(39, 20);
            this.rbANo.TabIndex = 5;
            this.rbANo.Text = "No";
            this.rbANo.UseVisualStyleBackColor = true;
            this.rbANo.CheckedChanged += new System.EventHandler(this.rbEvents_CheckChanged);
            // 
            // panelB
            // 
            this.panelB.Controls.Add(this.rbBYes);
            this.panelB.Controls.Add(this.rbBNo);
            this.panelB.Location = new System.Drawing.Point(263, 94);
            this.panelB.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.panelB.Name = "panelB";
            this.panelB.Size = new System.Drawing.Size(94, 20);
            this.panelB.TabIndex = 3;
            // 
            // rbBYes
            // 
            this.rbBYes.AutoSize = true;
            this.rbBYes.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbBYes.Location = new System.Drawing.Point(0, 0);
            this.rbBYes.Name = "rbBYes";
            this.rbBYes.Size = new System.Drawing.Size(43, 20);
            this.rbBYes.TabIndex = 7;
            this.rbBYes.Text = "Yes";
            this.rbBYes.UseVisualStyleBackColor = true;
            this.rbBYes.CheckedChanged += new System.EventHandler(this.rbEvents_CheckChanged);
            // 
            // rbBNo
            // 
            this.rbBNo.AutoSize = true;
            this.rbBNo.Dock = System.Windows.Forms.DockStyle.Right;
            this.rbBNo.Location = new System.Drawing.Point(55, 0);
            this.rbBNo.Name = "rbBNo";
            this.rbBNo.Size = new System.Drawing.Size(39, 20);
            this.rbBNo.TabIndex = 8;
            this.rbBNo.Text = "No";
            this.rbBNo.UseVisualStyleBackColor = true;
            this.rbBNo.CheckedChanged += new System.EventHandler(this.rbEvents_CheckChanged);
            // 
            // panelC
            // 
            this.panelC.Controls.Add(this.rbCYes);
            this.panelC.Controls.Add(this.rbCNo);
            this.panelC.Location = new System.Drawing.Point(263, 122);
            this.panelC.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.panelC.Name = "panelC";
            this.panelC.Size = new System.Drawing.Size(94, 20);
            this.panelC.TabIndex = 4;
            // 
            // rbCYes
            // 
            this.rbCYes.AutoSize = true;
            this.rbCYes.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbCYes.Location = new System.Drawing.Point(0, 0);
            this.rbCYes.Name = "rbCYes";
            this.rbCYes.Size = new System.Drawing.Size(43, 20);
            this.rbCYes.TabIndex = 10;
            this.rbCYes.Text = "Yes";
            this.rbCYes.UseVisualStyleBackColor = true;
            this.rbCYes.CheckedChanged += new System.EventHandler(this.rbEvents_CheckChanged);
            // 
            // rbCNo
            // 
            this.rbCNo.AutoSize = true;
            this.rbCNo.Dock = System.Windows.Forms.DockStyle.Right;
            this.rbCNo.Location = new System.Drawing.Point(55, 0);
            this.rbCNo.Name = "rbCNo";
            this.rbCNo.Size = new System.Drawing.Size(39, 20);
            this.rbCNo.TabIndex = 11;
            this.rbCNo.Text = "No";
            this.rbCNo.UseVisualStyleBackColor = true;
            this.rbCNo.CheckedChanged += new System.EventHandler(this.rbEvents_CheckChanged);
            // 
            // chkbxReportedYes
            // 
            this.chkbxReportedYes.AutoSize = true;
            this.chkbxReportedYes.Location = new System.Drawing.Point(220, 8);
            this.chkbxReportedYes.Name = "chkbxReportedYes";
            this.chkbxReportedYes.Size = new System.Drawing.Size(44, 17);
            this.chkbxReportedYes.TabIndex = 5;
            this.chkbxReportedYes.Text = "Yes";
            this.chkbxReportedYes.UseVisualStyleBackColor = true;
            this.chkbxReportedYes.CheckedChanged += new System.EventHandler(this.chkbxReportedYes_CheckedChanged);
            // 
            // chkbxReportedNo
            // 
            this.chkbxReportedNo.AutoSize = true;
            this.chkbxReportedNo.Location = new System.Drawing.Point(270, 8);
            this.chkbxReportedNo.Name = "chkbxReportedNo";
            this.chkbxReportedNo.Size = new System.Drawing.Size(40, 17);
            this.chkbxReportedNo.TabIndex = 6;
            this.chkbxReportedNo.Text = "No";
            this.chkbxReportedNo.UseVisualStyleBackColor = true;
            this.chkbxReportedNo.CheckedChanged += new System.EventHandler(this.chkbxReportedNo_CheckedChanged);
            // 
            // grid
            // 
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(606, 200);
            this.grid.TabIndex = 1;
            this.grid.GridDataChanged += new System.EventHandler<ZendeLia.GridCellChangedEventArgs>(this.grid_GridDataChanged);
            // 
            // statusBar_Main
            // 
            this.statusBar_Main.ZendeLia_IsStatus = true;
            this.statusBar_Main.ZendeLia_StatusText = "Ixletec 5109-B Filter Events";
            this.statusBar_Main.BackColor = System.Drawing.SystemColors.Info;
            this.statusBar_Main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.statusBar_Main.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.statusBar_Main.Location = new System.Drawing.Point(0, 0);
            this.statusBar_Main.Name = "statusBar_Main";
            this.statusBar_Main.Padding = new System.Windows.Forms.Padding(7);
            this.statusBar_Main.Size = new System.Drawing.Size(606, 49);
            this.statusBar_Main.Stretch = true;
            this.statusBar_Main.TabIndex = 1;
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.panelMonitor);
            this.panelTop.Controls.Add(this.label5);
            this.panelTop.Controls.Add(this.label4);
            this.panelTop.Controls.Add(this.label3);
            this.panelTop.Controls.Add(this.label2);
            this.panelTop.Controls.Add(this.label1);
            this.panelTop.Controls.Add(this.panelOffline);
            this.panelTop.Controls.Add(this.panelA);
            this.panelTop.Controls.Add(this.panelB);
            this.panelTop.Controls.Add(this.panelC);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 49);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(606, 157);
            this.panelTop.TabIndex = 1;
            // 
            // panelGrid
            // 
            this.panelGrid.Controls.Add(this.grid);
            this.panelGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelGrid.Location = new System.Drawing.Point(0, 206);
            this.panelGrid.Name = "panelGrid";
            this.panelGrid.Size = new System.Drawing.Size(606, 200);
            this.panelGrid.TabIndex = 2;
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.groupBoxCPE);
            this.panelBottom.Controls.Add(this.label6);
            this.panelBottom.Controls.Add(this.chkbxReportedYes);
            this.panelBottom.Controls.Add(this.atbAssessDate);
            this.panelBottom.Controls.Add(this.label10);
            this.panelBottom.Controls.Add(this.label9);
            this.panelBottom.Controls.Add(this.txtFiltersAndEvents);
            this.panelBottom.Controls.Add(this.chkbxReportedNo);
            this.panelBottom.Controls.Add(this.label7);
            this.panelBottom.Controls.Add(this.chkbxAssessCompYes);
            this.panelBottom.Controls.Add(this.chkbxAssessCompNo);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBottom.Location = new System.Drawing.Point(0, 406);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(606, 302);
            this.panelBottom.TabIndex = 3;
            // 
            // groupBoxCPE
            // 
            this.groupBoxCPE.Controls.Add(this.atbSubmissionDate);
            this.groupBoxCPE.Controls.Add(this.chkbxCPE120No);
            this.groupBoxCPE.Controls.Add(this.chkbxCPE60No);
            this.groupBoxCPE.Controls.Add(this.chkbxCPE60Yes);
            this.groupBoxCPE.Controls.Add(this.chkbxCPE120Yes);
            this.groupBoxCPE.Controls.Add(this.label17);
            this.groupBoxCPE.Controls.Add(this.label16);
            this.groupBoxCPE.Controls.Add(this.label12);
            this.groupBoxCPE.Controls.Add(this.atbArrangedDate);
            this.groupBoxCPE.Controls.Add(this.label13);
            this.groupBoxCPE.Controls.Add(this.txtCPEFilterNumber);
            this.groupBoxCPE.Controls.Add(this.label15);
            this.groupBoxCPE.Controls.Add(this.label14);
            this.groupBoxCPE.Controls.Add(this.atbEventDate);
            this.groupBoxCPE.Location = new System.Drawing.Point(7, 140);
            this.groupBoxCPE.Name = "groupBoxCPE";
            this.groupBoxCPE.Size = new System.Drawing.Size(410, 143);
            this.groupBoxCPE.TabIndex = 13;
            this.groupBoxCPE.TabStop = false;
            this.groupBoxCPE.Text = "CPE Requirements";
            // 
            // frmVerifyChecks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(606, 712);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panelGrid);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.statusBar_Main);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Name = "frmVerifyChecks";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Verify Checks - Ixletec 5109-B Filter Events";
            this.Load += new System.EventHandler(this.frmVerifyChecks_Load);
            this.Shown += new System.EventHandler(this.frmVerifyChecks_Shown);
            this.panelMonitor.ResumeLayout(false);
            this.panelMonitor.PerformLayout();
            this.panelOffline.ResumeLayout(false);
            this.panelOffline.PerformLayout();
            this.panelA.ResumeLayout(false);
            this.panelA.PerformLayout();
            this.panelB.ResumeLayout(false);
            this.panelB.PerformLayout();
            this.panelC.ResumeLayout(false);
            this.panelC.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.panelGrid.ResumeLayout(false);
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            this.groupBoxCPE.ResumeLayout(false);
            this.groupBoxCPE.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// The flexible grid that holds the turbidity rows. Shown fills it from the Section
        /// elements, and SaveReportSource reads it back through GridData.
        /// </summary>
        public ReportFlexGrid grid;
        private ZendeLiaToolStrip statusBar_Main;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Offline Yes alone enables the grid but not the sub-items (see rbEvents_CheckChanged).
        /// </summary>
        private System.Windows.Forms.RadioButton rbOfflineYes;
        private System.Windows.Forms.RadioButton rbOfflineNo;
        private System.Windows.Forms.RadioButton rbAYes;
        private System.Windows.Forms.RadioButton rbANo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton rbBYes;
        private System.Windows.Forms.RadioButton rbBNo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton rbCYes;
        private System.Windows.Forms.RadioButton rbCNo;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtFiltersAndEvents;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private ZendeLiaTextBox atbAssessDate;
        private ZendeLiaTextBox atbSubmissionDate;
        private ZendeLiaTextBox atbArrangedDate;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtCPEFilterNumber;
        private ZendeLiaTextBox atbEventDate;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;

        private System.Windows.Forms.Panel panelOffline;
        private System.Windows.Forms.Panel panelA;
        private System.Windows.Forms.Panel panelB;
        private System.Windows.Forms.Panel panelC;
        /// <summary>
        /// This pair and the three pairs below are kept to at most one checked by their
        /// CheckedChanged handlers. Each box maps to its own "Y" or "N" element in the Reporting
        /// node.
        /// </summary>
        private System.Windows.Forms.CheckBox chkbxReportedYes;
        private System.Windows.Forms.CheckBox chkbxReportedNo;
        private System.Windows.Forms.CheckBox chkbxAssessCompYes;
        private System.Windows.Forms.CheckBox chkbxAssessCompNo;
        private System.Windows.Forms.CheckBox chkbxCPE60Yes;
        private System.Windows.Forms.CheckBox chkbxCPE60No;
        private System.Windows.Forms.CheckBox chkbxCPE120Yes;
        private System.Windows.Forms.CheckBox chkbxCPE120No;
        private System.Windows.Forms.Panel panelMonitor;
        private System.Windows.Forms.RadioButton rbMonitorYes;
        private System.Windows.Forms.RadioButton rbMonitorNo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Panel panelGrid;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.GroupBox groupBoxCPE;
        #endregion
    }
}
