/*
 * Moves QC values for fluoride, iron, manganese and total chlorine residual between a ReportMap,
 * the dialog's controls and the XML stored for one report row. The constructor stores the map and
 * report ID. Form load fills the controls through LoadFromReportMap. SaveToReportMap copies the
 * controls back into map variables and then calls SaveReportSource. SaveReportSource reads the
 * ReportSource XML from the Reports table, overwrites the matching nodes and writes the document
 * back. A null map skips the map steps, and a report ID of int.MinValue skips the database step.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmVerifyQCData : Form, ZendeLia.IReportVerifyDialog
    {
        #region fields


        /// <summary>
        /// When null, LoadFromReportMap and the map half of SaveToReportMap do nothing.
        /// </summary>
        ZendeLia.ReportMap _map;
        /// <summary>
        /// Shown in the status bar on load, replacing the designer's "Verify QC Data" text.
        /// </summary>
        public string reportName = "OH Plant MOR";  //matches the corresponding metadata entry

        private bool _hasChanges;
        /// <summary>
        /// int.MinValue is the "no report" sentinel checked by SaveReportSource.
        /// </summary>
        private int _reportID = int.MinValue;
        /// <summary>
        /// Keeps the last successfully parsed report XML across calls. If a later read returns a
        /// non-string or unparsable XML, the document from an earlier call is updated and written
        /// instead.
        /// </summary>
        private XmlDocument _reportSource;

        #endregion

        #region properties

        public string FluorQCDate
        {
            get { return atbFluorideQCDate.Text; }
            set { atbFluorideQCDate.Text = value; }
        }

        /// <summary>
        /// Reads and writes the radio-button pair as "P" or "F".
        /// </summary>
        public string FluorQCResult
        {
            // Anything but a checked Pass gives "F", including when neither button is checked.
            get
            {
                if (rbFluoridePass.Checked) return "P";
                else  return "F";
            }
            set
            {
                // The comparison ignores case, so "p" selects Pass. Every other value, such as "",
                // "X" or null, selects Fail.
                if (string.Compare(value,"P",true) == 0) 
                {
                    rbFluoridePass.Checked = true;
                    rbFluorideFail.Checked = false;
                }
                else 
                {
                    rbFluoridePass.Checked = false;
                    rbFluorideFail.Checked = true;
                }
            }
        }

        public string IronQCDate
        {
            get { return atbIronQCDate.Text; }
            set { atbIronQCDate.Text = value; }
        }

        public string IronQCResult
        {
            get { return txtIronResult.Text; }
            set { txtIronResult.Text = value; }
        }

        public string MangQCDate
        {
            get { return atbManganeseQCDate.Text; }
            set { atbManganeseQCDate.Text = value; }
        }

        public string MangQCResult
        {
            get { return txtManganeseResult.Text; }
            set { txtManganeseResult.Text = value; }
        }

        public string DistChlorNum
        {
            get { return txtDistChlorNum.Text; }
            set { txtDistChlorNum.Text = value; }
        }

        public string DistChlorAvg
        {
            get { return txtDistChlorAvg.Text; }
            set {txtDistChlorAvg.Text = value; }
        }
        public bool HasChanges
        {
            get { return _hasChanges; }
            set { _hasChanges = value; }
        }
        #endregion

        /// <summary>
        /// Chains with a null map and the sentinel ID, so the form opens with designer defaults and
        /// its saves touch neither a map nor the database.
        /// </summary>
        public frmVerifyQCData()
            : this(null, int.MinValue)
        {
        
        }
        public frmVerifyQCData(ZendeLia.ReportMap Map, int ReportID)
        {
            InitializeComponent();
            // Starts as None so that only btnOK_Click turns the ShowDialog result into OK.
            DialogResult = System.Windows.Forms.DialogResult.None;
            _map = Map;
            _reportID = ReportID;
        }

        #region events

        private void frmVerifyQCData_Load(object sender, EventArgs e)
        {
            statusBar_Main.ZendeLia_StatusText = reportName;
            LoadFromReportMap();
            // Switches from the designer's Table layout to Flow only after the status text and
            // fields are set.
            statusBar_Main.LayoutStyle = ToolStripLayoutStyle.Flow;
        }
        /// <summary>
        /// Setting DialogResult before Close is what returns OK to the code that opened the dialog.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }


        #endregion

        #region methods

        /// <summary>
        /// Dates are parsed with ToDateTime and shown as short-date text in the current culture.
        /// The iron and manganese results and both chlorine fields are copied as stored.
        /// </summary>
        public void LoadFromReportMap()
        {
            if (_map != null)
            {
                ZendeLia.LLDataItem item;
                item = _map.GetVariable("FluorQCDate");
                // An empty stored date leaves the box's current text in place rather than clearing
                // it.
                if (!string.IsNullOrEmpty(item.Value))
                {
                    atbFluorideQCDate.Text = item.Value.ToDateTime().ToShortDateString();
                }
                item = _map.GetVariable("FluorQCResult");
                // Any value other than "P" in any case shows Fail. A blank stored result therefore
                // appears as Fail and is saved back as "F".
                if (item.Value.Equals("P",StringComparison.OrdinalIgnoreCase))
                {
                    rbFluoridePass.Checked = true;
                    rbFluorideFail.Checked = false;
                }
                else 
                {
                    rbFluoridePass.Checked = false;
                    rbFluorideFail.Checked = true;
                }

                item = _map.GetVariable("IronQCDate");
                if (!string.IsNullOrEmpty(item.Value))
                {
                    atbIronQCDate.Text = item.Value.ToDateTime().ToShortDateString();
                }
                item = _map.GetVariable("IronQCResult");
                txtIronResult.Text = item.Value;

                item = _map.GetVariable("MangQCDate");
                if (!string.IsNullOrEmpty(item.Value))
                {
                    atbManganeseQCDate.Text = item.Value.ToDateTime().ToShortDateString();
                }
                item = _map.GetVariable("MangQCResult");
                txtManganeseResult.Text = item.Value;

                item = _map.GetVariable("DistChlorNum");
                txtDistChlorNum.Text = item.Value;
                item = _map.GetVariable("DistChlorAvg");
                txtDistChlorAvg.Text = item.Value;


            }
        }

        /// <summary>
        /// SaveReportSource is called even when _map is null, so the database can still be written
        /// from the control values.
        /// </summary>
        public void SaveToReportMap()
        {
            if (_map != null)
            {
                //dates always return min value if not valid, so use this for "if data is valid" logic
                DateTime date = DateTime.MinValue;
  
                // TryParse uses the current culture. Text that is empty or will not parse is
                // stored as "", which clears the map's date.
                if (DateTime.TryParse(atbFluorideQCDate.Text, out date))
                {
                    // Keeps the first eight characters of the YYYYMMDDHHMM form, the
                    // year-month-day part, and drops the time.
                    _map.SetVariableValue("FluorQCDate", date.ToYYYYMMDDHHMM().Substring(0,8));
                }
                else
                {
                    _map.SetVariableValue("FluorQCDate", "");
                }
                if (rbFluoridePass.Checked)
                {
                    _map.SetVariableValue("FluorQCResult","P");
                }
                else
                {
                    _map.SetVariableValue("FluorQCResult", "F");
                }
                    
                if (DateTime.TryParse(atbIronQCDate.Text, out date))
                {
                    _map.SetVariableValue("IronQCDate", date.ToYYYYMMDDHHMM().Substring(0, 8));
                }
                else
                {
                    _map.SetVariableValue("IronQCDate", "");
                }
                _map.SetVariableValue("IronQCResult", txtIronResult.Text);

                if (DateTime.TryParse(atbManganeseQCDate.Text, out date))
                {
                    _map.SetVariableValue("MangQCDate", date.ToYYYYMMDDHHMM().Substring(0, 8));
                }
                else
                {
                    _map.SetVariableValue("MangQCDate", "");
                }
                _map.SetVariableValue("MangQCResult", txtManganeseResult.Text);

                _map.SetVariableValue("DistChlorNum", txtDistChlorNum.Text);
                _map.SetVariableValue("DistChlorAvg", txtDistChlorAvg.Text);


            }
            //save to the database.
            SaveReportSource();
        }

        /// <summary>
        /// The XML nodes receive the raw control text through the properties, not the
        /// eight-character dates written to the map. A date therefore lands in the XML in whatever
        /// short-date form the box shows.
        /// </summary>
        private void SaveReportSource()
        {
            if (_reportID != int.MinValue)
            {
                using (Sql sql = new Sql())
                {
                    // If the connection did not open, nothing is read or written.
                    if (sql != null && sql.ConnectionOpen)
                    {
                        object storedXml = sql.DeserializeObject("SELECT ReportSource FROM Reports WHERE ReportID = @id",
                                                            new SqlParams("@id", _reportID, SqlDbType.Int));
                        // The column value is parsed only when it comes back as a string.
                        // Otherwise the cached _reportSource, if any, is used.
                        if (storedXml is String)
                        {
                            // Any parse exception is caught and ignored, leaving _reportSource as
                            // it was. When there was no earlier document, the update below is
                            // skipped.
                            try
                            {
                                XmlDocument source = new XmlDocument();
                                source.LoadXml(storedXml as String);
                                if (source != null)
                                {
                                    _reportSource = source;
                                }
                            }
                            catch
                            {
                            }
                        }

                        if (_reportSource != null)
                        {

                            // Each node is updated only if it already exists at this path. Missing
                            // nodes are not created, so their values are silently not saved.
                            XmlNode node = _reportSource.SelectSingleNode("CyvaRix/Data/Reporting/FluorQCDate");
                            if (node != null)
                            {
                                node.InnerText = FluorQCDate;
                            }
                            node = _reportSource.SelectSingleNode("CyvaRix/Data/Reporting/FluorQCResult");
                            if (node != null)
                            {
                                node.InnerText = FluorQCResult;
                            }

                            node = _reportSource.SelectSingleNode("CyvaRix/Data/Reporting/IronQCDate");
                            if (node != null)
                            {
                                node.InnerText = IronQCDate;
                            }
                            node = _reportSource.SelectSingleNode("CyvaRix/Data/Reporting/IronQCResult");
                            if (node != null)
                            {
                                node.InnerText = IronQCResult;
                            }

                            node = _reportSource.SelectSingleNode("CyvaRix/Data/Reporting/MangQCDate");
                            if (node != null)
                            {
                                node.InnerText = MangQCDate;
                            }
                            node = _reportSource.SelectSingleNode("CyvaRix/Data/Reporting/MangQCResult");
                            if (node != null)
                            {
                                node.InnerText = MangQCResult;
                            }

                            node = _reportSource.SelectSingleNode("CyvaRix/Data/Reporting/DistChlorNum");
                            if (node != null)
                            {
                                node.InnerText = DistChlorNum;
                            }
                            node = _reportSource.SelectSingleNode("CyvaRix/Data/Reporting/DistChlorAvg");
                            if (node != null)
                            {
                                node.InnerText = DistChlorAvg;
                            }

                            // Writes the whole updated document back over the stored ReportSource
                            // for this report ID.
                            string query = "UPDATE Reports SET ReportSource = @source WHERE ReportID = @id";
                            // The XML is passed as its OuterXml string under a VarBinary parameter
                            // type.
                            SqlParams param = new SqlParams(new ZendeLiaSqlParam("@source", _reportSource.OuterXml, SqlDbType.VarBinary, true),
                                                            new ZendeLiaSqlParam("@id", _reportID, SqlDbType.Int, false));
                            sql.Execute(query, param);
                        }

                    }
                }
            }
        }

        #endregion

    }
}
