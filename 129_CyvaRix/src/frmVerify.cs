/*
 * Edits the verification figures for one report: a raw water sample, a split sample and five
 * weekly calibration rows of date, standard and result. The constructor stores the ReportMap and
 * report id and routes all 19 fields' TextChanged events to txtUpdated. The _loading flag is
 * raised in the Load handler and dropped in the Shown handler, and LoadFromReportMap also raises
 * it, so values filled in by code do not count as user edits. SaveToReportMap copies the fields
 * back into existing map variables and then calls SaveReportSource. SaveReportSource rewrites the
 * matching nodes of the report's ReportSource XML in the Reports table.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZendeLia;
using System.Xml;

namespace CyvaRix
{
    public partial class frmVerify: Form, IReportVerifyDialog
    {
        /// <summary>
        /// Source and target of the named variables; it is null when the parameterless constructor
        /// is used, and then both map methods skip their copying.
        /// </summary>
        ReportMap _map;
        /// <summary>
        /// While true, txtUpdated ignores text changes. It is set by the Load handler and by
        /// LoadFromReportMap, and cleared only by the Shown handler.
        /// </summary>
        private bool _loading = false;
        /// <summary>
        /// Becomes true on the first user edit of any of the 19 wired fields; nothing in this class
        /// sets it back to false, so a caller must reset it through HasChanges.
        /// </summary>
        private bool _hasChanges = false;
        public bool HasChanges
        {
            get
            {
                return _hasChanges; 
            }
            set
            {
                _hasChanges = value;
            }
        }

        /// <summary>
        /// Passes int.MinValue as the report id, which SaveReportSource treats as "no report", so a
        /// form built this way never touches the database.
        /// </summary>
        public frmVerify()
            : this(null,int.MinValue)
        {
        }
        /// <summary>
        /// int.MinValue is the sentinel that stops SaveReportSource from reading or writing any
        /// row.
        /// </summary>
        int _reportID = int.MinValue;
        /// <summary>
        /// Default name, replaced in LoadFromReportMap only when the map holds a non-empty
        /// ReportName variable.
        /// </summary>
        string reportName = "Bellanex SWTR Fluoride MOR";
        public frmVerify(ReportMap Map, int ReportID)
        {
            InitializeComponent(); 
            
            // Starts as None so a caller can tell whether the dialog ended through the OK path,
            // which is the only place that sets it to OK.
            DialogResult = DialogResult.None;

            // Every editable field, including the date boxes, shares one handler, so any edit from
            // any row marks the form as changed. Fields added later need the same wiring to be
            // tracked.
            atbRawDate.TextChanged += txtUpdated;               txtRawSample.TextChanged += txtUpdated;
            atbSplitDate.TextChanged += txtUpdated;             txtSplitSample.TextChanged += txtUpdated;
            atbWeek1Date.TextChanged += txtUpdated;           txtWeek1Standard.TextChanged += txtUpdated;          txtWeek1Result.TextChanged += txtUpdated;
            atbWeek2Date.TextChanged += txtUpdated;           txtWeek2Standard.TextChanged += txtUpdated;          txtWeek2Result.TextChanged += txtUpdated;
            atbWeek3Date.TextChanged += txtUpdated;           txtWeek3Standard.TextChanged += txtUpdated;          txtWeek3Result.TextChanged += txtUpdated;
            atbWeek4Date.TextChanged += txtUpdated;           txtWeek4Standard.TextChanged += txtUpdated;          txtWeek4Result.TextChanged += txtUpdated;
            atbWeek5Date.TextChanged += txtUpdated;           txtWeek5Standard.TextChanged += txtUpdated;          txtWeek5Result.TextChanged += txtUpdated;

            _map = Map;
            _reportID = ReportID;
        }

        /// <summary>
        /// Runs before the form is first shown, so it raises _loading to cover any values set
        /// between now and the Shown event.
        /// </summary>
        private void frmVerifyComments_Load(object sender, EventArgs e)
        {
            _loading = true;

            // The "Clear All Data" link is built in code rather than in the designer and hosted in
            // the status strip through a ToolStripControlHost.
            LinkLabel btnClear = new LinkLabel() { Name = "btnClear", Text = "Clear All Data", TextAlign = ContentAlignment.MiddleLeft };
            btnClear.LinkClicked += OnClear;
            ToolStripControlHost clearHost = new ToolStripControlHost(btnClear);
            clearHost.Alignment = ToolStripItemAlignment.Right;
            statusBar_Main.Items.Add(clearHost);
            // The designer gives the strip a Table layout. It is switched to a horizontal stack
            // here, after the host is added, because that layout places items by their Alignment,
            // which keeps the clear link at the right end.
            statusBar_Main.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow; 
        }
        /// <summary>
        /// Shown fires after Load, so from this point on text edits set _hasChanges.
        /// </summary>
        private void frmVerify_Shown(object sender, EventArgs e)
        {
            _loading = false;
        }
        /// <summary>
        /// Sets the result before saving and closing. It writes the field values only to the
        /// database XML through SaveReportSource, not into the ReportMap variables.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            SaveReportSource();
            Close();
        }

        /// <summary>
        /// Edits count only after the Shown handler has cleared _loading; values set earlier, such
        /// as in Load, leave HasChanges false.
        /// </summary>
        private void txtUpdated(object sender, System.EventArgs e)
        {
            if (!_loading)
            {
                _hasChanges = true;
            }
        }
        /// <summary>
        /// Raises _loading so the assignments below do not mark changes, and does not lower it
        /// again. If this is called after the form is shown, later user edits stay unflagged until
        /// something sets _loading false.
        /// </summary>
        public void LoadFromReportMap()
        {
            if (!_loading)
            {
                _loading = true;
            }
                
            if (_map != null)
            {
                // ReportName is the only variable that needs a non-empty value; an empty or
                // missing name keeps the current reportName.
                LLDataItem item = _map.GetVariable("ReportName");
                if (item != null && !string.IsNullOrEmpty(item.Value))
                {
                    reportName = item.Value;
                }

                // Each remaining variable that exists overwrites its field even when its value is
                // empty. A missing variable leaves that field's current text as it is.
                item = _map.GetVariable("RawSampleDate");
                if (item != null)
                {
                    atbRawDate.Text = item.Value;
                }

                item = _map.GetVariable("RawSampleResult");
                if (item != null)
                {
                    txtRawSample.Text = item.Value;
                }

                item = _map.GetVariable("SplitSampleDate");
                if (item != null)
                {
                    atbSplitDate.Text = item.Value;
                }

                item = _map.GetVariable("SplitSampleResult");
                if (item != null)
                {
                    txtSplitSample.Text = item.Value;
                }

                item = _map.GetVariable("Week1Date");
                if (item != null)
                {
                    atbWeek1Date.Text = item.Value;
                }

                item = _map.GetVariable("Week1Standard");
                if (item != null)
                {
                    txtWeek1Standard.Text = item.Value;
                }

                item = _map.GetVariable("Week1Result");
                if (item != null)
                {
                    txtWeek1Result.Text = item.Value;
                }

                item = _map.GetVariable("Week2Date");
                if (item != null)
                {
                    atbWeek2Date.Text = item.Value;
                }

                item = _map.GetVariable("Week2Standard");
                if (item != null)
                {
                    txtWeek2Standard.Text = item.Value;
                }

                item = _map.GetVariable("Week2Result");
                if (item != null)
                {
                    txtWeek2Result.Text = item.Value;
                }
                item = _map.GetVariable("Week3Date");
                if (item != null)
                {
                    atbWeek3Date.Text = item.Value;
                }

                item = _map.GetVariable("Week3Standard");
                if (item != null)
                {
                    txtWeek3Standard.Text = item.Value;
                }

                item = _map.GetVariable("Week3Result");
                if (item != null)
                {
                    txtWeek3Result.Text = item.Value;
                }

                item = _map.GetVariable("Week4Date");
                if (item != null)
                {
                    atbWeek4Date.Text = item.Value;
                }

                item = _map.GetVariable("Week4Standard");
                if (item != null)
                {
                    txtWeek4Standard.Text = item.Value;
                }

                item = _map.GetVariable("Week4Result");
                if (item != null)
                {
                    txtWeek4Result.Text = item.Value;
                }

                item = _map.GetVariable("Week5Date");
                if (item != null)
                {
                    atbWeek5Date.Text = item.Value;
                }

                item = _map.GetVariable("Week5Standard");
                if (item != null)
                {
                    txtWeek5Standard.Text = item.Value;
                }

                item = _map.GetVariable("Week5Result");
                if (item != null)
                {
                    txtWeek5Result.Text = item.Value;
                }

            }
        }
        /// <summary>
        /// Copies the field texts only into variables the map already has; missing variables are
        /// not created.
        /// </summary>
        public void SaveToReportMap()
        {
            if (_map != null)
            {

                // The variable names match those read in LoadFromReportMap, so a round trip
                // restores the same fields.
                LLDataItem item = _map.GetVariable("RawSampleDate");
                if (item != null)
                {
                    item.Value = atbRawDate.Text;
                }

                item = _map.GetVariable("RawSampleResult");
                if (item != null)
                {
                    item.Value = txtRawSample.Text;
                }

                item = _map.GetVariable("SplitSampleDate");
                if (item != null)
                {
                    item.Value = atbSplitDate.Text;
                }

                item = _map.GetVariable("SplitSampleResult");
                if (item != null)
                {
                    item.Value = txtSplitSample.Text;
                }

                item = _map.GetVariable("Week1Date");
                if (item != null)
                {
                    item.Value = atbWeek1Date.Text;
                }

                item = _map.GetVariable("Week1Standard");
                if (item != null)
                {
                    item.Value = txtWeek1Standard.Text;
                }

                item = _map.GetVariable("Week1Result");
                if (item != null)
                {
                    item.Value = txtWeek1Result.Text;
                }

                item = _map.GetVariable("Week2Date");
                if (item != null)
                {
                    item.Value = atbWeek2Date.Text;
                }

                item = _map.GetVariable("Week2Standard");
                if (item != null)
                {
                    item.Value = txtWeek2Standard.Text;
                }

                item = _map.GetVariable("Week2Result");
                if (item != null)
                {
                    item.Value = txtWeek2Result.Text;
                }
                item = _map.GetVariable("Week3Date");
                if (item != null)
                {
                    item.Value = atbWeek3Date.Text;
                }

                item = _map.GetVariable("Week3Standard");
                if (item != null)
                {
                    item.Value = txtWeek3Standard.Text;
                }

                item = _map.GetVariable("Week3Result");
                if (item != null)
                {
                    item.Value = txtWeek3Result.Text;
                }

                item = _map.GetVariable("Week4Date");
                if (item != null)
                {
                    item.Value = atbWeek4Date.Text;
                }

                item = _map.GetVariable("Week4Standard");
                if (item != null)
                {
                    item.Value = txtWeek4Standard.Text;
                }

                item = _map.GetVariable("Week4Result");
                if (item != null)
                {
                    item.Value = txtWeek4Result.Text;
                }

                item = _map.GetVariable("Week5Date");
                if (item != null)
                {
                    item.Value = atbWeek5Date.Text;
                }

                item = _map.GetVariable("Week5Standard");
                if (item != null)
                {
                    item.Value = txtWeek5Standard.Text;
                }

                item = _map.GetVariable("Week5Result");
                if (item != null)
                {
                    item.Value = txtWeek5Result.Text;
                }

            }

            // Runs even when _map is null, so the database XML is still updated whenever a report
            // id was given.
            SaveReportSource();
        }
        /// <summary>
        /// Loads the report's ReportSource XML and overwrites the text of existing
        /// CyvaRix/Data/VerifyData child nodes. The whole document is then written back. Nodes
        /// that are absent are not added.
        /// </summary>
        private void SaveReportSource()
        {
            // now we have to update the ReportSource XML
            if (_reportID != int.MinValue)
            {
                // When the connection does not open, the method returns without saving and without
                // any message.
                using (Sql sql = new Sql())
                {
                    if ((sql != null) && (sql.ConnectionOpen))
                    {

                        XmlDocument doc = null;
                        // Both the read and the later UPDATE address the same ReportID row. Only a
                        // string result goes on; a null or any other type means nothing is
                        // written.
                        object o = sql.DeserializeObject("SELECT ReportSource FROM Reports WHERE ReportID = @id", new SqlParams("@id", _reportID, SqlDbType.Int));
                        if (o is string)
                        {
                            XmlDocument d = new XmlDocument();
                            // LoadXml throws on text that is not well-formed XML; nothing here
                            // catches that, so the exception reaches the caller of the save.
                            d.LoadXml(o as string);
                            if (d != null)
                            {
                                doc = d;
                            }
                        }

                        // Skipped when the stored source was missing or not a string, so no UPDATE
                        // is sent in that case.
                        if (doc != null)
                        {
                            // Paths are relative to the document node, so the root element must be
                            // named CyvaRix for any value to be written.
                            XmlNode n = doc.SelectSingleNode("CyvaRix/Data/VerifyData/RawSampleDate");
                            // Setting InnerText replaces all children of the node with a single
                            // text node. Any child elements under a field would be lost, and an
                            // empty field writes an empty element.
                            if (n != null)
                            {
                                n.InnerText = atbRawDate.Text;
                            }
                           
                            // Each later path follows the same pattern: a node that is absent is
                            // skipped, so only fields already present in the stored XML are saved.
                            n = doc.SelectSingleNode("CyvaRix/Data/VerifyData/RawSampleResult");
                            if (n != null)
                            {
                                n.InnerText = txtRawSample.Text;
                            }

                            n = doc.SelectSingleNode("CyvaRix/Data/VerifyData/SplitSampleDate");
                            if (n != null)
                            {
                                n.InnerText = atbSplitDate.Text;
                            }

                            n = doc.SelectSingleNode("CyvaRix/Data/VerifyData/SplitSampleResult");
                            if (n != null)
                            {
                                n.InnerText = txtSplitSample.Text;
                            }
                          
                            n = doc.SelectSingleNode("CyvaRix/Data/VerifyData/Week1Date");
                            if (n != null)
                            {
                                n.InnerText = atbWeek1Date.Text;
                            }
                           
                            n = doc.SelectSingleNode("CyvaRix/Data/VerifyData/Week1Standard");
                            if (n != null)
                            {
                                n.InnerText = txtWeek1Standard.Text;
                            }
                          
                            n = doc.SelectSingleNode("CyvaRix/Data/VerifyData/Week1Result");
                            if (n != null)
                            {
                                n.InnerText = txtWeek1Result.Text;
                            }
                           
                            n = doc.SelectSingleNode("CyvaRix/Data/VerifyData/Week2Date");
                            if (n != null)
                            {
                                n.InnerText = atbWeek2Date.Text;
                            }
                          
                            n = doc.SelectSingleNode("CyvaRix/Data/VerifyData/Week2Standard");
                            if (n != null)
                            {
                                n.InnerText = txtWeek2Standard.Text;
                            }
                         
                            n = doc.SelectSingleNode("CyvaRix/Data/VerifyData/Week2Result");
                            if (n != null)
                            {
                                n.InnerText = txtWeek2Result.Text;
                            }
                        
                            n = doc.SelectSingleNode("CyvaRix/Data/VerifyData/Week3Date");
                            if (n != null)
                            {
                                n.InnerText = atbWeek3Date.Text;
                            }

                            n = doc.SelectSingleNode("CyvaRix/Data/VerifyData/Week3Standard");
                            if (n != null)
                            {
                                n.InnerText = txtWeek3Standard.Text;
                            }
                          
                            n = doc.SelectSingleNode("CyvaRix/Data/VerifyData/Week3Result");
                            if (n != null)
                            {
                                n.InnerText = txtWeek3Result.Text;
                            }
                          
                            n = doc.SelectSingleNode("CyvaRix/Data/VerifyData/Week4Date");
                            if (n != null)
                            {
                                n.InnerText = atbWeek4Date.Text;
                            }
                          
                            n = doc.SelectSingleNode("CyvaRix/Data/VerifyData/Week4Standard");
                            if (n != null)
                            {
                                n.InnerText = txtWeek4Standard.Text;
                            }
                          
                            n = doc.SelectSingleNode("CyvaRix/Data/VerifyData/Week4Result");
                            if (n != null)
                            {
                                n.InnerText = txtWeek4Result.Text;
                            }
                          
                            n = doc.SelectSingleNode("CyvaRix/Data/VerifyData/Week5Date");
                            if (n != null)
                            {
                                n.InnerText = atbWeek5Date.Text;
                            }
                           
                            n = doc.SelectSingleNode("CyvaRix/Data/VerifyData/Week5Standard");
                            if (n != null)
                            {
                                n.InnerText = txtWeek5Standard.Text;
                            }
                           
                            n = doc.SelectSingleNode("CyvaRix/Data/VerifyData/Week5Result");
                            if (n != null)
                            {
                                n.InnerText = txtWeek5Result.Text;
                            }

                            // The whole document is written back. Parts of the XML that this form
                            // does not edit are kept as they were read.
                            string q = "UPDATE Reports SET ReportSource = @source WHERE ReportID = @id";

                            // The serialized document, not just the changed nodes, goes in
                            // @source, and the id is typed Int to match the read query.
                            SqlParams sp = new SqlParams(new ZendeLiaSqlParam("@source", doc.OuterXml, SqlDbType.VarBinary, true), new ZendeLiaSqlParam("@id", _reportID, SqlDbType.Int, false));
                            sql.Execute(q, sp);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears the 19 fields only after a Yes answer. Each cleared field raises TextChanged, so
        /// HasChanges turns true once the form is shown. The map and the database change only on a
        /// later save.
        /// </summary>
        private void OnClear(object sender, EventArgs e)
        {
            var result = ZendeLiaMessageBox.Show("Are you sure you want to clear all data?", "Confirm Clear", MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                atbRawDate.Text = "";
                txtRawSample.Text = "";

                atbSplitDate.Text = "";
                txtSplitSample.Text = "";

                atbWeek1Date.Text = "";
                txtWeek1Standard.Text = "";
                txtWeek1Result.Text = "";

                atbWeek2Date.Text = "";
                txtWeek2Standard.Text = "";
                txtWeek2Result.Text = "";

                atbWeek3Date.Text = "";
                txtWeek3Standard.Text = "";
                txtWeek3Result.Text = "";

                atbWeek4Date.Text = "";
                txtWeek4Standard.Text = "";
                txtWeek4Result.Text = "";

                atbWeek5Date.Text = "";
                txtWeek5Standard.Text = "";
                txtWeek5Result.Text = "";
            }
        }

        /// <summary>
        /// Picks the target box by its Name string. The cases must match the Name values set in the
        /// designer; a box whose name is not listed is ignored.
        /// </summary>
        private void atb_OnButtonClick(object sender, EventArgs e)
        {
            if (sender is ZendeLiaTextBox)
            {
                string name = (sender as ZendeLiaTextBox).Name;
                // The five weekly date boxes, the raw date box and the split date box all share
                // this handler, each through its own case.
                switch (name)
                {
                    case "atbRawDate":
                        atbRawDate.Text = GetDate(atbRawDate.Text);
                        break;
                    case "atbSplitDate":
                        atbSplitDate.Text = GetDate(atbSplitDate.Text);
                        break;
                    case "atbWeek1Date":
                        atbWeek1Date.Text = GetDate(atbWeek1Date.Text);
                        break;
                    case "atbWeek2Date":
                        atbWeek2Date.Text = GetDate(atbWeek2Date.Text);
                        break;
                    case "atbWeek3Date":
                        atbWeek3Date.Text = GetDate(atbWeek3Date.Text);
                        break;
                    case "atbWeek4Date":
                        atbWeek4Date.Text = GetDate(atbWeek4Date.Text);
                        break;
                    case "atbWeek5Date":
                        atbWeek5Date.Text = GetDate(atbWeek5Date.Text);
                        break;
                }
            }
        }

        /// <summary>
        /// Opens the Calendar dialog preset from the current text. On OK it returns the chosen date
        /// as a short date string in the current culture's format; on any other result it returns
        /// the original text unchanged.
        /// </summary>
        private string GetDate(string text)
        {
            string result = text;
            using (var cal = new Calendar())
            {
                // Converts the box text with the ToDateTime extension before showing the dialog,
                // so the calendar opens on whatever date that conversion yields for the current
                // text.
                cal.DateTime = text.ToDateTime();
                if (cal.ShowDialog() == DialogResult.OK)
                {
                    // Only the date part is kept; any time of day from the calendar is dropped by
                    // ToShortDateString.
                    result = cal.DateTime.ToShortDateString();
                }
            }
            return result;
        }
    }
}
