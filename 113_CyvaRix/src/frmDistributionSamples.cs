/*
 * Edits one report's reporting values: an MF or MPN choice, three routine totals, and eight rows
 * of sample date, station and count. The public string fields act as the exchange point between
 * the form and its caller. When a ReportMap is given, Load fills those fields from the map, Shown
 * copies the fields into the controls, and SaveToReportMap pulls the controls back through Save
 * before writing the map and the database row. Without a map, the caller sets the fields before
 * showing the form and reads them after OK. Shown reads the fields, so any loading must happen
 * before the form is displayed.
 */
using ZendeLia;
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
    public partial class frmDistributionSamples : Form, IReportVerifyDialog
    {
        // Form variables
        private ReportMap _map;
        /// <summary>
        /// True selects the MPN radio button and false selects MF. It is read by Shown and set by
        /// Save, LoadFromReportMap and BlankForm, and it is stored in the map as "1" or "0".
        /// </summary>
        public bool isMPN;
        /// <summary>
        /// int.MinValue means no database row is linked. SaveToReportSource then returns at once,
        /// so the XML in the Reports table is never touched.
        /// </summary>
        private int _reportID = int.MinValue;
        /// <summary>
        /// Only the initializer and the HasChanges setter assign this flag. No event handler in
        /// this class changes it.
        /// </summary>
        private bool _hasChanges = false;

        /// <summary>
        /// The property simply wraps _hasChanges, with no side effects on the controls or the map.
        /// </summary>
        public bool HasChanges
        {
            get { return this._hasChanges; }
            set { this._hasChanges = value; }
        }

        #region " Outputs "
        /// <summary>
        /// Every output starts as an empty string, and empty means "no value". Shown checks for
        /// emptiness before parsing the dates, and Save writes empty back when a box is blank.
        /// </summary>
        public String RoutineCount = "";
        public String PositiveCount = "";
        public String RoutineRequired = "";
        /// <summary>
        /// SampleDate fields hold whatever the map supplied or the eight-character text Save
        /// produced. Shown parses them with ToDateTime only when they are non-empty.
        /// </summary>
        public String SampleDate1 = "";
        public String SampleStation1 = "";
        public String SampleCount1 = "";
        public String SampleDate2 = "";
        public String SampleStation2 = "";
        public String SampleCount2 = "";
        public String SampleDate3 = "";
        public String SampleStation3 = "";
        public String SampleCount3 = "";
        public String SampleDate4 = "";
        public String SampleStation4 = "";
        public String SampleCount4 = "";
        public String SampleDate5 = "";
        public String SampleStation5 = "";
        public String SampleCount5 = "";
        public String SampleDate6 = "";
        public String SampleStation6 = "";
        public String SampleCount6 = "";
        public String SampleDate7 = "";
        public String SampleStation7 = "";
        public String SampleCount7 = "";
        public String SampleDate8 = "";
        public String SampleStation8 = "";
        public String SampleCount8 = "";
        #endregion

        /// <summary> Form Constructor </summary>
        public frmDistributionSamples() : this(null, int.MinValue) { }

        /// <summary> Form Constructor specifying a ReportMap </summary>
        /// <param name="Map">The Report Map to bind to </param>
        public frmDistributionSamples(ReportMap Map, int ReportID)
        {
            // The designer code must run first because every later step, including Load and Shown,
            // reads or writes the controls it creates.
            InitializeComponent();
            // Starting at None means the result only becomes OK through btnSave_Click. A form
            // closed any other way does not report OK.
            this.DialogResult = DialogResult.None;

            // A null map selects standalone mode in the Load handler. A map selects bound mode, in
            // which values come from and return to the map.
            _map = Map;
            _reportID = ReportID;
        }

        #region " Form Events "
        /// <summary>
        /// Runs before Shown, so the fields are filled from the map before Shown copies them into
        /// the controls.
        /// </summary>
        private void frmDistributionSamples_Load(object sender, EventArgs e)
        {
            if (_map != null)
            {
                // In bound mode the Save button is hidden and disabled. The form itself then has
                // no commit path, and edits reach the map and the database only when
                // SaveToReportMap is called.
                LoadFromReportMap();
                btnSave.Enabled = false;
                btnSave.Visible = false;
                lblStatus.Visible = true;
            }
            else
            {
                // In standalone mode the Save button is the form's AcceptButton, so pressing Enter
                // also runs btnSave_Click and closes the form with OK.
                btnSave.Enabled = true;
                btnSave.Visible = true;
                lblStatus.Visible = false;
            }
        }

        /// <summary>
        /// Copies the current field values into the controls each time the form is first shown.
        /// Changing a field after this point has no visible effect until something else refreshes
        /// the controls.
        /// </summary>
        private void frmDistributionSamples_Shown(object sender, EventArgs e)
        {
            // Both radio buttons are set explicitly, so exactly one reflects isMPN even if the
            // designer state or an earlier BlankForm left the other checked.
            if (isMPN)
            {
                rdoMPN.Checked = true;
                rdoMF.Checked = false;
            }
            else
            {
                rdoMPN.Checked = false;
                rdoMF.Checked = true;
            }

            // The totals and the station and count texts are copied unchanged. Only the dates are
            // reformatted.
            txtRountineCount.Text = RoutineCount;
            txtPositiveCount.Text = PositiveCount;
            txtRountineRequired.Text = RoutineRequired;

            // An empty date leaves the calendar box untouched. A non-empty value is parsed by
            // ToDateTime and shown as a short date in the current culture, so the box shows a
            // display form rather than the stored eight-character text.
            if (!String.IsNullOrEmpty(SampleDate1))
            {
                atbSampleDate1.Text = SampleDate1.ToDateTime().ToShortDateString();
            }
            txtSampleStation1.Text = SampleStation1;
            txtSampleCount1.Text = SampleCount1;

            if (!String.IsNullOrEmpty(SampleDate2))
            {
                // Rows two to eight repeat the row-one pattern with their own date, station and
                // count fields and controls.
                atbSampleDate2.Text = SampleDate2.ToDateTime().ToShortDateString();
            }
            txtSampleStation2.Text = SampleStation2;
            txtSampleCount2.Text = SampleCount2;

            if (!String.IsNullOrEmpty(SampleDate3))
            {
                atbSampleDate3.Text = SampleDate3.ToDateTime().ToShortDateString();
            }
            txtSampleStation3.Text = SampleStation3;
            txtSampleCount3.Text = SampleCount3;

            if (!String.IsNullOrEmpty(SampleDate4))
            {
                atbSampleDate4.Text = SampleDate4.ToDateTime().ToShortDateString();
            }
            txtSampleStation4.Text = SampleStation4;
            txtSampleCount4.Text = SampleCount4;

            if (!String.IsNullOrEmpty(SampleDate5))
            {
                atbSampleDate5.Text = SampleDate5.ToDateTime().ToShortDateString();
            }
            txtSampleStation5.Text = SampleStation5;
            txtSampleCount5.Text = SampleCount5;


            if (!String.IsNullOrEmpty(SampleDate6))
            {
                atbSampleDate6.Text = SampleDate6.ToDateTime().ToShortDateString();
            }
            txtSampleStation6.Text = SampleStation6;
            txtSampleCount6.Text = SampleCount6;

            if (!String.IsNullOrEmpty(SampleDate7))
            {
                atbSampleDate7.Text = SampleDate7.ToDateTime().ToShortDateString();
            }
            txtSampleStation7.Text = SampleStation7;
            txtSampleCount7.Text = SampleCount7;

            if (!String.IsNullOrEmpty(SampleDate8))
            {
                atbSampleDate8.Text = SampleDate8.ToDateTime().ToShortDateString();
            }
            txtSampleStation8.Text = SampleStation8;
            txtSampleCount8.Text = SampleCount8;

        }

        #endregion

        /// <summary>
        /// Clears every field and control together, so a later Save, Shown or SaveToReportMap sees
        /// empty values. It resets the measurement choice to MF. Neither the map nor the database
        /// is touched until a save path runs.
        /// </summary>
        private void BlankForm()
        {
            RoutineCount = "";
            txtRountineCount.Text = "";
            PositiveCount = "";
            txtPositiveCount.Text = "";
            RoutineRequired = "";
            txtRountineRequired.Text = "";

            // MF is the default after clearing. isMPN and the radio button are set together so
            // that Save, which reads rdoMPN, yields false.
            isMPN = false;
            rdoMF.Checked = true;

            SampleDate1 = "";
            atbSampleDate1.Text = "";
            SampleStation1 = "";
            txtSampleStation1.Text = "";
            SampleCount1 = "";
            txtSampleCount1.Text = "";

            SampleDate2 = "";
            atbSampleDate2.Text = "";
            SampleStation2 = "";
            txtSampleStation2.Text = "";
            SampleCount2 = "";
            txtSampleCount2.Text = "";

            SampleDate3 = "";
            atbSampleDate3.Text = "";
            SampleStation3 = "";
            txtSampleStation3.Text = "";
            SampleCount3 = "";
            txtSampleCount3.Text = "";

            SampleDate4 = "";
            atbSampleDate4.Text = "";
            SampleStation4 = "";
            txtSampleStation4.Text = "";
            SampleCount4 = "";
            txtSampleCount4.Text = "";

            SampleDate5 = "";
            atbSampleDate5.Text = "";
            SampleStation5 = "";
            txtSampleStation5.Text = "";
            SampleCount5 = "";
            txtSampleCount5.Text = "";

            SampleDate6 = "";
            atbSampleDate6.Text = "";
            SampleStation6 = "";
            txtSampleStation6.Text = "";
            SampleCount6 = "";
            txtSampleCount6.Text = "";

            SampleDate7 = "";
            atbSampleDate7.Text = "";
            SampleStation7 = "";
            txtSampleStation7.Text = "";
            SampleCount7 = "";
            txtSampleCount7.Text = "";

            SampleDate8 = "";
            atbSampleDate8.Text = "";
            SampleStation8 = "";
            txtSampleStation8.Text = "";
            SampleCount8 = "";
            txtSampleCount8.Text = "";


        }

        /// <summary>
        /// The Clear Data button only blanks the form. The dialog stays open and its result is
        /// unchanged.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            BlankForm();
        }

        #region " Button Events "
        /// <summary>
        /// Save runs before DialogResult and Close so the fields already hold the edited values
        /// when the caller's ShowDialog returns. This path writes only the fields, not the map or
        /// the database.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            Save();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Copies every control into its matching field, turning each non-empty date into an
        /// eight-character string. It is shared by btnSave_Click and SaveToReportMap, so both store
        /// dates in the same shape.
        /// </summary>
        private void Save()
        {
            RoutineCount = this.txtRountineCount.Text;
            PositiveCount = this.txtPositiveCount.Text;
            RoutineRequired = this.txtRountineRequired.Text;

            // Only rdoMPN is read, so an MF selection, or neither button checked, yields false.
            isMPN = rdoMPN.Checked;

            // Each date field is reset to empty first, so a cleared box stores an empty value
            // rather than keeping the previous one.
            SampleDate1 = "";
            if (!String.IsNullOrEmpty(atbSampleDate1.Text))
            {
                // Convert.ToDateTime parses using the current culture and throws FormatException
                // on text it cannot parse. That exception leaves Save part-way through, and in
                // btnSave_Click it prevents DialogResult from becoming OK. Substring(0, 8) keeps
                // only the first eight characters of the ToYYYYMMDDHHMM result.
                SampleDate1 = Convert.ToDateTime(atbSampleDate1.Text).ToYYYYMMDDHHMM().Substring(0, 8);
            }
            SampleStation1 = txtSampleStation1.Text;
            SampleCount1 = txtSampleCount1.Text;

            SampleDate2 = "";
            if (!String.IsNullOrEmpty(atbSampleDate2.Text))
            {
                SampleDate2 = Convert.ToDateTime(atbSampleDate2.Text).ToYYYYMMDDHHMM().Substring(0, 8);
            }
            SampleStation2 = txtSampleStation2.Text;
            SampleCount2 = txtSampleCount2.Text;

            SampleDate3 = "";
            if (!String.IsNullOrEmpty(atbSampleDate3.Text))
            {
                SampleDate3 = Convert.ToDateTime(atbSampleDate3.Text).ToYYYYMMDDHHMM().Substring(0, 8);
            }
            SampleStation3 = txtSampleStation3.Text;
            SampleCount3 = txtSampleCount3.Text;

            SampleDate4 = "";
            if (!String.IsNullOrEmpty(atbSampleDate4.Text))
            {
                SampleDate4 = Convert.ToDateTime(atbSampleDate4.Text).ToYYYYMMDDHHMM().Substring(0, 8);
            }
            SampleStation4 = txtSampleStation4.Text;
            SampleCount4 = txtSampleCount4.Text;

            SampleDate5 = "";
            if (!String.IsNullOrEmpty(atbSampleDate5.Text))
            {
                SampleDate5 = Convert.ToDateTime(atbSampleDate5.Text).ToYYYYMMDDHHMM().Substring(0, 8);
            }
            SampleStation5 = txtSampleStation5.Text;
            SampleCount5 = txtSampleCount5.Text;
            
            SampleDate6 = "";
            if (!String.IsNullOrEmpty(atbSampleDate6.Text))
            {
                SampleDate6 = Convert.ToDateTime(atbSampleDate6.Text).ToYYYYMMDDHHMM().Substring(0, 8);
            }
            SampleStation6 = txtSampleStation6.Text;
            SampleCount6 = txtSampleCount6.Text;

            SampleDate7 = "";
            if (!String.IsNullOrEmpty(atbSampleDate7.Text))
            {
                SampleDate7 = Convert.ToDateTime(atbSampleDate7.Text).ToYYYYMMDDHHMM().Substring(0, 8);
            }
            SampleStation7 = txtSampleStation7.Text;
            SampleCount7 = txtSampleCount7.Text;

            SampleDate8 = "";
            if (!String.IsNullOrEmpty(atbSampleDate8.Text))
            {
                SampleDate8 = Convert.ToDateTime(atbSampleDate8.Text).ToYYYYMMDDHHMM().Substring(0, 8);
            }
            SampleStation8 = txtSampleStation8.Text;
            SampleCount8 = txtSampleCount8.Text;

        }
        #endregion

        #region " Load & Save "
        /// <summary>
        /// Public, and does nothing when no map is bound. It fills only the fields, so it must run
        /// before Shown for the values to appear in the controls. Calling it later updates the
        /// fields but not the visible boxes.
        /// </summary>
        public void LoadFromReportMap()
        {
            if (_map != null)
            {
                // Each GetVariable result's Value is used directly. The map is expected to hold
                // every variable name listed here.
                LLDataItem ll = _map.GetVariable("MfOrMpn");
                // Only the exact string "1" selects MPN. Any other value, including "0" or empty,
                // selects MF.
                isMPN = ll.Value.Equals("1");

                ll = _map.GetVariable("RoutineCount");
                RoutineCount = ll.Value;
                ll = _map.GetVariable("PositiveCount");
                PositiveCount = ll.Value;
                ll = _map.GetVariable("RoutineRequired");
                RoutineRequired = ll.Value;

                // The eight sample rows are read as three variables each, named with the row
                // number as a suffix. Those names must match the ones SaveToReportMap writes.
                ll = _map.GetVariable("SampleDate1");
                SampleDate1 = ll.Value;
                ll = _map.GetVariable("SampleStation1");
                SampleStation1 = ll.Value;
                ll = _map.GetVariable("SampleCount1");
                SampleCount1 = ll.Value;

                ll = _map.GetVariable("SampleDate2");
                SampleDate2 = ll.Value;
                ll = _map.GetVariable("SampleStation2");
                SampleStation2 = ll.Value;
                ll = _map.GetVariable("SampleCount2");
                SampleCount2 = ll.Value;

                ll = _map.GetVariable("SampleDate3");
                SampleDate3 = ll.Value;
                ll = _map.GetVariable("SampleStation3");
                SampleStation3 = ll.Value;
                ll = _map.GetVariable("SampleCount3");
                SampleCount3 = ll.Value;

                ll = _map.GetVariable("SampleDate4");
                SampleDate4 = ll.Value;
                ll = _map.GetVariable("SampleStation4");
                SampleStation4 = ll.Value;
                ll = _map.GetVariable("SampleCount4");
                SampleCount4 = ll.Value;

                ll = _map.GetVariable("SampleDate5");
                SampleDate5 = ll.Value;
                ll = _map.GetVariable("SampleStation5");
                SampleStation5 = ll.Value;
                ll = _map.GetVariable("SampleCount5");
                SampleCount5 = ll.Value;

                ll = _map.GetVariable("SampleDate6");
                SampleDate6 = ll.Value;
                ll = _map.GetVariable("SampleStation6");
                SampleStation6 = ll.Value;
                ll = _map.GetVariable("SampleCount6");
                SampleCount6 = ll.Value;

                ll = _map.GetVariable("SampleDate7");
                SampleDate7 = ll.Value;
                ll = _map.GetVariable("SampleStation7");
                SampleStation7 = ll.Value;
                ll = _map.GetVariable("SampleCount7");
                SampleCount7 = ll.Value;

                ll = _map.GetVariable("SampleDate8");
                SampleDate8 = ll.Value;
                ll = _map.GetVariable("SampleStation8");
                SampleStation8 = ll.Value;
                ll = _map.GetVariable("SampleCount8");
                SampleCount8 = ll.Value;

            }
        }

        /// <summary>
        /// Save runs first so the fields reflect the controls, then all 28 map variables are
        /// written: MfOrMpn, the three totals, and three per row for the eight rows. These names
        /// mirror LoadFromReportMap, so a load after a save round-trips the values.
        /// </summary>
        public void SaveToReportMap()
        {
            if (_map != null)
            {
                Save();

                // Uses the same "1" or "0" encoding that LoadFromReportMap decodes.
                _map.SetVariableValue("MfOrMpn", (isMPN ? "1" : "0"));
                _map.SetVariableValue("RoutineCount", RoutineCount);
                _map.SetVariableValue("PositiveCount", PositiveCount);
                _map.SetVariableValue("RoutineRequired", RoutineRequired);

                _map.SetVariableValue("SampleDate1", SampleDate1);
                _map.SetVariableValue("SampleStation1", SampleStation1);
                _map.SetVariableValue("SampleCount1", SampleCount1);

                _map.SetVariableValue("SampleDate2", SampleDate2);
                _map.SetVariableValue("SampleStation2", SampleStation2);
                _map.SetVariableValue("SampleCount2", SampleCount2);

                _map.SetVariableValue("SampleDate3", SampleDate3);
                _map.SetVariableValue("SampleStation3", SampleStation3);
                _map.SetVariableValue("SampleCount3", SampleCount3);

                _map.SetVariableValue("SampleDate4", SampleDate4);
                _map.SetVariableValue("SampleStation4", SampleStation4);
                _map.SetVariableValue("SampleCount4", SampleCount4);

                _map.SetVariableValue("SampleDate5", SampleDate5);
                _map.SetVariableValue("SampleStation5", SampleStation5);
                _map.SetVariableValue("SampleCount5", SampleCount5);

                _map.SetVariableValue("SampleDate6", SampleDate6);
                _map.SetVariableValue("SampleStation6", SampleStation6);
                _map.SetVariableValue("SampleCount6", SampleCount6);

                _map.SetVariableValue("SampleDate7", SampleDate7);
                _map.SetVariableValue("SampleStation7", SampleStation7);
                _map.SetVariableValue("SampleCount7", SampleCount7);

                _map.SetVariableValue("SampleDate8", SampleDate8);
                _map.SetVariableValue("SampleStation8", SampleStation8);
                _map.SetVariableValue("SampleCount8", SampleCount8);
            }

            // Hard save back to the Report Source in SQL
            SaveToReportSource();
        }

        /// <summary>
        /// Reads the report's XML from the Reports row, overwrites the text of known nodes under
        /// CyvaRix/Data/Reporting, and writes the whole document back. Values come straight from
        /// the controls, not from the fields. Date nodes therefore receive the box text as
        /// displayed, while the map receives the eight-character form from Save.
        /// </summary>
        private void SaveToReportSource()
        {
            // Check our table ID
            if (_reportID == int.MinValue)
                return;

            // Get SQL Server Connection
            using (Sql sql = new Sql())
            {
                // If the connection did not open, the method ends without reading or writing
                // anything.
                if (sql != null && sql.ConnectionOpen)
                {
                    // Get the ReportSource
                    XmlDocument doc = null;
                    // The report ID is passed as an Int parameter rather than spliced into the
                    // query text.
                    string sqlString = "SELECT ReportSource FROM Reports WHERE ReportID = @id";
                    SqlParams paramSelect = new SqlParams("@id", _reportID, SqlDbType.Int);
                    // Only a string result goes on to XML parsing. Any other result, including
                    // none, leaves doc null, so no update is sent.
                    object objData = sql.DeserializeObject(sqlString, paramSelect);
                    if (objData is String)
                    {
                        // If the text is not well-formed XML, LoadXml throws, the exception is
                        // swallowed, doc stays null, and the row is left unchanged.
                        try
                        {
                            XmlDocument tmp = new XmlDocument();
                            tmp.LoadXml(objData as String);
                            if (tmp != null)
                            {
                                doc = tmp;
                            }
                        }
                        catch (Exception)
                        {
                            // Do Nothing
                        }
                    }


                    // Update Document
                    if (doc != null)
                    {
                        // Every node is looked up by its full path. A missing node is skipped
                        // rather than created, so only elements already present in the stored XML
                        // are updated.
                        XmlNode node = doc.SelectSingleNode("CyvaRix/Data/Reporting/MfOrMpn");
                        if (node != null)
                        {
                            // Uses the same "1" or "0" encoding as the map, taken from the radio
                            // button rather than from isMPN.
                            node.InnerText = (rdoMPN.Checked ? "1" : "0");
                        }

                        node = doc.SelectSingleNode("CyvaRix/Data/Reporting/RoutineCount");
                        if (node != null)
                        {
                            node.InnerText = txtRountineCount.Text;
                        }

                        node = doc.SelectSingleNode("CyvaRix/Data/Reporting/PositiveCount");
                        if (node != null)
                        {
                            node.InnerText = txtPositiveCount.Text;
                        }

                        node = doc.SelectSingleNode("CyvaRix/Data/Reporting/RoutineRequired");
                        if (node != null)
                        {
                            node.InnerText = txtRountineRequired.Text;
                        }

                        // Each row's date, station and count nodes are handled the same way for
                        // rows one through eight, using that row's controls.
                        node = doc.SelectSingleNode("CyvaRix/Data/Reporting/SampleDate1");
                        if (node != null)
                        {
                            node.InnerText = atbSampleDate1.Text;
                        }

                        node = doc.SelectSingleNode("CyvaRix/Data/Reporting/SampleStation1");
                        if (node != null)
                        {
                            node.InnerText = txtSampleStation1.Text;
                        }

                        node = doc.SelectSingleNode("CyvaRix/Data/Reporting/SampleCount1");
                        if (node != null)
                        {
                            node.InnerText = txtSampleCount1.Text;
                        }

                        node = doc.SelectSingleNode("CyvaRix/Data/Reporting/SampleDate2");
                        if (node != null)
                        {
                            node.InnerText = atbSampleDate2.Text;
                        }

                        node = doc.SelectSingleNode("CyvaRix/Data/Reporting/SampleStation2");
                        if (node != null)
                        {
                            node.InnerText = txtSampleStation2.Text;
                        }

                        node = doc.SelectSingleNode("CyvaRix/Data/Reporting/SampleCount2");
                        if (node != null)
                        {
                            node.InnerText = txtSampleCount2.Text;
                        }

                        node = doc.SelectSingleNode("CyvaRix/Data/Reporting/SampleDate3");
                        if (node != null)
                        {
                            node.InnerText = atbSampleDate3.Text;
                        }

                        node = doc.SelectSingleNode("CyvaRix/Data/Reporting/SampleStation3");
                        if (node != null)
                        {
                            node.InnerText = txtSampleStation3.Text;
                        }

                        node = doc.SelectSingleNode("CyvaRix/Data/Reporting/SampleCount3");
                        if (node != null)
                        {
                            node.InnerText = txtSampleCount3.Text;
                        }

                        node = doc.SelectSingleNode("CyvaRix/Data/Reporting/SampleDate4");
                        if (node != null)
                        {
                            node.InnerText = atbSampleDate4.Text;
                        }

                        node = doc.SelectSingleNode("CyvaRix/Data/Reporting/SampleStation4");
                        if (node != null)
                        {
                            node.InnerText = txtSampleStation4.Text;
                        }

                        node = doc.SelectSingleNode("CyvaRix/Data/Reporting/SampleCount4");
                        if (node != null)
                        {
                            node.InnerText = txtSampleCount4.Text;
                        }

                        node = doc.SelectSingleNode("CyvaRix/Data/Reporting/SampleDate5");
                        if (node != null)
                        {
                            node.InnerText = atbSampleDate5.Text;
                        }

                        node = doc.SelectSingleNode("CyvaRix/Data/Reporting/SampleStation5");
                        if (node != null)
                        {
                            node.InnerText = txtSampleStation5.Text;
                        }

                        node = doc.SelectSingleNode("CyvaRix/Data/Reporting/SampleCount5");
                        if (node != null)
                        {
                            node.InnerText = txtSampleCount5.Text;
                        }

                        node = doc.SelectSingleNode("CyvaRix/Data/Reporting/SampleDate6");
                        if (node != null)
                        {
                            node.InnerText = atbSampleDate6.Text;
                        }

                        node = doc.SelectSingleNode("CyvaRix/Data/Reporting/SampleStation6");
                        if (node != null)
                        {
                            node.InnerText = txtSampleStation6.Text;
                        }

                        node = doc.SelectSingleNode("CyvaRix/Data/Reporting/SampleCount6");
                        if (node != null)
                        {
                            node.InnerText = txtSampleCount6.Text;
                        }

                        node = doc.SelectSingleNode("CyvaRix/Data/Reporting/SampleDate7");
                        if (node != null)
                        {
                            node.InnerText = atbSampleDate7.Text;
                        }

                        node = doc.SelectSingleNode("CyvaRix/Data/Reporting/SampleStation7");
                        if (node != null)
                        {
                            node.InnerText = txtSampleStation7.Text;
                        }

                        node = doc.SelectSingleNode("CyvaRix/Data/Reporting/SampleCount7");
                        if (node != null)
                        {
                            node.InnerText = txtSampleCount7.Text;
                        }

                        node = doc.SelectSingleNode("CyvaRix/Data/Reporting/SampleDate8");
                        if (node != null)
                        {
                            node.InnerText = atbSampleDate8.Text;
                        }

                        node = doc.SelectSingleNode("CyvaRix/Data/Reporting/SampleStation8");
                        if (node != null)
                        {
                            node.InnerText = txtSampleStation8.Text;
                        }

                        node = doc.SelectSingleNode("CyvaRix/Data/Reporting/SampleCount8");
                        if (node != null)
                        {
                            node.InnerText = txtSampleCount8.Text;
                        }


                        // Save it back to the report
                        sqlString = "UPDATE Reports SET ReportSource = @source WHERE ReportID = @id";
                        // The serialized document replaces the whole ReportSource value. Nodes
                        // this form does not touch are kept because they were part of the loaded
                        // document.
                        SqlParams paramsUpdate = new SqlParams(
                            new ZendeLiaSqlParam("@source", doc.OuterXml, SqlDbType.VarBinary, true),
                            new ZendeLiaSqlParam("@id", _reportID, SqlDbType.Int, false));
                        // If no row has this ID, the update changes nothing and no error is raised
                        // in this method.
                        sql.Execute(sqlString, paramsUpdate);
                    }
                }
            }
        }
        #endregion
    }
}
