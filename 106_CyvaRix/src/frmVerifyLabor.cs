/*
 * Shows a twelve-row grid of labor entries (a position name, two counts and an hours figure per
 * row) taken from an XML report document, notices edits, and writes them back into that document
 * and, if a report ID is known, into the Reports table. The constructor keeps the map and report
 * ID, and LoadFromReportMap can replace the XML with the copy stored in the database; the Shown
 * handler then copies each //CyvaRix/Data/LaborDataN element's children into the matching text
 * boxes and keeps the loaded text in each box's Tag. The shared TextChanged handler compares Text
 * with Tag to raise HasChanges. SaveReportSource copies the boxes back into the same XML nodes,
 * and it is called either by the OK button (only present when no map was given) or by
 * SaveToReportMap, which also runs the UPDATE. ReportSource must be set or loaded before the form
 * is shown, because Shown reads it only once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using ZendeLia;

namespace CyvaRix
{
    public partial class frmVerifyLabor : Form, IReportVerifyDialog
    {
        /// <summary>
        /// Kept from the constructor and used here only as a switch: when it is null the form adds
        /// its own OK button in the Load handler, and the report ID is ignored so no database work
        /// happens.
        /// </summary>
        private ReportMap _map;
        /// <summary>
        /// Starts as an empty document, so if nothing assigns ReportSource or loads it, every
        /// LaborDataN lookup in Shown finds nothing and the grid stays blank.
        /// </summary>
        private XmlDocument _reportSource = new XmlDocument();
        /// <summary>
        /// int.MinValue means "no report row"; LoadFromReportMap and SaveToReportMap skip all
        /// database work while it holds that value.
        /// </summary>
        private int _reportID = int.MinValue;
        /// <summary>
        /// Goes from false to true when any box's text differs from the text it was loaded with;
        /// nothing in this class sets it back to false except the end of the Shown handler.
        /// </summary>
        private bool _hasChanges = false;
        /// <summary>
        /// Read by btnOK_Click and SaveToReportMap to decide whether the XML is written at all; it
        /// is public, so a caller can also force or clear a save.
        /// </summary>
        public bool HasChanges
        {
            get { return _hasChanges; }
            set { _hasChanges = value; }
        }

        /// <summary>
        /// The same XmlDocument object is edited in place by SaveReportSource, so a caller that
        /// passed its own document in sees the user's edits in it after a save.
        /// </summary>
        public XmlDocument ReportSource
        {
            get { return _reportSource; }
            set { _reportSource = value; }
        }

        /// <summary>
        /// Needed for the Designer
        /// </summary>
        public frmVerifyLabor() : this(null, int.MinValue) { }
        /// <summary>
        /// With a null Map the ReportID argument is dropped and _reportID stays int.MinValue; for
        /// example new frmVerifyLabor(null, 42) never reads or writes report 42.
        /// </summary>
        public frmVerifyLabor(ReportMap Map, int ReportID)
        {
            InitializeComponent();
            // Starts with no result, so a caller can tell that the dialog closed without the OK
            // button, which is the only place here that sets OK.
            DialogResult = DialogResult.None;
            _map = Map;
            if(_map != null)
            {
                _reportID = ReportID;
            }
        }
        #region Windows Events
        /// <summary>
        /// Runs before Shown; it only changes the status strip, not the data.
        /// </summary>
        private void frmVerifyLabor_Load(object sender, EventArgs e)
        {
            // Without a map there is no outside code expected to call SaveToReportMap, so the form
            // supplies an OK button that saves into the XML and closes.
            if (_map==null)
            {
                ToolStripButton btnOK = new ToolStripButton();
                btnOK.Name = "btnOK";
                btnOK.Image = global::ZendeLia.SharedResources.Properties.Resources.OK_16x;
                btnOK.ImageAlign = ContentAlignment.MiddleCenter;
                btnOK.Alignment = ToolStripItemAlignment.Right;
                btnOK.Click += new EventHandler(btnOK_Click);
                statusBar_Main.Items.Add(btnOK);
                // The designer sets a Table layout; switching to a horizontal stack lets the
                // button's Right alignment place it at the far end of the strip.
                statusBar_Main.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            }
        }

        /// <summary>
        /// Fills the grid from ReportSource when the form first appears, so the document must
        /// already be assigned or loaded by then; later changes to ReportSource are not shown.
        /// </summary>
        private void frmVerifyLabor_Shown(object sender, EventArgs e)
        {
            // A null ReportSource leaves all boxes as the designer made them and goes straight to
            // clearing HasChanges.
            if(ReportSource != null)
            {
                statusBar_Main.ZendeLia_StatusText = "Edit Labor Expended";

                XmlNode parentNode = null;
                XmlNode xNode = null;
                // Each of the twelve blocks below follows one pattern: find the row element
                // LaborDataN, then its PositionName, FullTime, PartTime and TotalHours children,
                // and fill the boxes in grid row N. A missing row element or child just leaves
                // that box empty.
                parentNode = ReportSource.SelectSingleNode("//CyvaRix/Data/LaborData1");
                if(parentNode!=null)
                {
                    xNode = parentNode.SelectSingleNode("PositionName");
                    if(xNode != null)
                    {
                        // Assigning Text fires TextChanged before Tag is set, so the handler
                        // compares against a null Tag and may raise HasChanges; the reset at the
                        // end of this method undoes that.
                        txtPosition1.Text = xNode.InnerText;
                        // The Tag holds the loaded text so TextBox_TextChanged can tell a real
                        // edit from the original value.
                        txtPosition1.Tag = xNode.InnerText;
                    }
                    xNode = parentNode.SelectSingleNode("FullTime");
                    if(xNode != null)
                    {
                        txtFullTime1.Text = xNode.InnerText;
                        txtFullTime1.Tag = xNode.InnerText;
                    }
                    xNode = parentNode.SelectSingleNode("PartTime");
                    if(xNode != null)
                    {
                        txtPartTime1.Text = xNode.InnerText;
                        txtPartTime1.Tag = xNode.InnerText;
                    }
                    xNode = parentNode.SelectSingleNode("TotalHours");
                    if(xNode != null)
                    {
                        txtTotalHours1.Text = xNode.InnerText;
                        txtTotalHours1.Tag = xNode.InnerText;
                    }
                }

                // Row 2 of the grid, same pattern as row 1.
                parentNode = ReportSource.SelectSingleNode("//CyvaRix/Data/LaborData2");
                if(parentNode!=null)
                {
                    xNode = parentNode.SelectSingleNode("PositionName");
                    if(xNode != null)
                    {
                        txtPosition2.Text = xNode.InnerText;
                        txtPosition2.Tag = xNode.InnerText;
                    }
                    xNode = parentNode.SelectSingleNode("FullTime");
                    if(xNode != null)
                    {
                        txtFullTime2.Text = xNode.InnerText;
                        txtFullTime2.Tag = xNode.InnerText;
                    }
                    xNode = parentNode.SelectSingleNode("PartTime");
                    if(xNode != null)
                    {
                        txtPartTime2.Text = xNode.InnerText;
                        txtPartTime2.Tag = xNode.InnerText;
                    }
                    xNode = parentNode.SelectSingleNode("TotalHours");
                    if(xNode != null)
                    {
                        txtTotalHours2.Text = xNode.InnerText;
                        txtTotalHours2.Tag = xNode.InnerText;
                    }
                }

                parentNode = ReportSource.SelectSingleNode("//CyvaRix/Data/LaborData3");
                if(parentNode!=null)
                {
                    xNode = parentNode.SelectSingleNode("PositionName");
                    if(xNode != null)
                    {
                        txtPosition3.Text = xNode.InnerText;
                        txtPosition3.Tag = xNode.InnerText;
                    }
                    xNode = parentNode.SelectSingleNode("FullTime");
                    if(xNode != null)
                    {
                        txtFullTime3.Text = xNode.InnerText;
                        txtFullTime3.Tag = xNode.InnerText;
                    }
                    xNode = parentNode.SelectSingleNode("PartTime");
                    if(xNode != null)
                    {
                        txtPartTime3.Text = xNode.InnerText;
                        txtPartTime3.Tag = xNode.InnerText;
                    }
                    xNode = parentNode.SelectSingleNode("TotalHours");
                    if(xNode != null)
                    {
                        txtTotalHours3.Text = xNode.InnerText;
                        txtTotalHours3.Tag = xNode.InnerText;
                    }
                }

                parentNode = ReportSource.SelectSingleNode("//CyvaRix/Data/LaborData4");
                if(parentNode!=null)
                {
                    xNode = parentNode.SelectSingleNode("PositionName");
                    if(xNode != null)
                    {
                        txtPosition4.Text = xNode.InnerText;
                        txtPosition4.Tag = xNode.InnerText;
                    }
                    xNode = parentNode.SelectSingleNode("FullTime");
                    if(xNode != null)
                    {
                        txtFullTime4.Text = xNode.InnerText;
                        txtFullTime4.Tag = xNode.InnerText;
                    }
                    xNode = parentNode.SelectSingleNode("PartTime");
                    if(xNode != null)
                    {
                        txtPartTime4.Text = xNode.InnerText;
                        txtPartTime4.Tag = xNode.InnerText;
                    }
                    xNode = parentNode.SelectSingleNode("TotalHours");
                    if(xNode != null)
                    {
                        txtTotalHours4.Text = xNode.InnerText;
                        txtTotalHours4.Tag = xNode.InnerText;
                    }
                }

                parentNode = ReportSource.SelectSingleNode("//CyvaRix/Data/LaborData5");
                if(parentNode!=null)
                {
                    xNode = parentNode.SelectSingleNode("PositionName");
                    if(xNode != null)
                    {
                        txtPosition5.Text = xNode.InnerText;
                        txtPosition5.Tag = xNode.InnerText;
                    }
                    xNode = parentNode.SelectSingleNode("FullTime");
                    if(xNode != null)
                    {
                        txtFullTime5.Text = xNode.InnerText;
                        txtFullTime5.Tag = xNode.InnerText;
                    }
                    xNode = parentNode.SelectSingleNode("PartTime");
                    if(xNode != null)
                    {
                        txtPartTime5.Text = xNode.InnerText;
                        txtPartTime5.Tag = xNode.InnerText;
                    }
                    xNode = parentNode.SelectSingleNode("TotalHours");
                    if(xNode != null)
                    {
                        txtTotalHours5.Text = xNode.InnerText;
                        txtTotalHours5.Tag = xNode.InnerText;
                    }
                }

                parentNode = ReportSource.SelectSingleNode("//CyvaRix/Data/LaborData6");
                if(parentNode!=null)
                {
                    xNode = parentNode.SelectSingleNode("PositionName");
                    if(xNode != null)
                    {
                        txtPosition6.Text = xNode.InnerText;
                        txtPosition6.Tag = xNode.InnerText;
                    }
                    xNode = parentNode.SelectSingleNode("FullTime");
                    if(xNode != null)
                    {
                        txtFullTime6.Text = xNode.InnerText;
                        txtFullTime6.Tag = xNode.InnerText;
                    }
                    xNode = parentNode.SelectSingleNode("PartTime");
                    if(xNode != null)
                    {
                        txtPartTime6.Text = xNode.InnerText;
                        txtPartTime6.Tag = xNode.InnerText;
                    }
                    xNode = parentNode.SelectSingleNode("TotalHours");
                    if(xNode != null)
                    {
                        txtTotalHours6.Text = xNode.InnerText;
                        txtTotalHours6.Tag = xNode.InnerText;
                    }
                }

                // Row 7; the grid rows are fixed by the text box names, so adding a thirteenth
                // LaborData element would need new boxes in the designer as well as a new block
                // here.
                parentNode = ReportSource.SelectSingleNode("//CyvaRix/Data/LaborData7");
                if(parentNode!=null)
                {
                    xNode = parentNode.SelectSingleNode("PositionName");
                    if(xNode != null)
                    {
                        txtPosition7.Text = xNode.InnerText;
                        txtPosition7.Tag = xNode.InnerText;
                    }
                    xNode = parentNode.SelectSingleNode("FullTime");
                    if(xNode != null)
                    {
                        txtFullTime7.Text = xNode.InnerText;
                        txtFullTime7.Tag = xNode.InnerText;
                    }
                    xNode = parentNode.SelectSingleNode("PartTime");
                    if(xNode != null)
                    {
                        txtPartTime7.Text = xNode.InnerText;
                        txtPartTime7.Tag = xNode.InnerText;
                    }
                    xNode = parentNode.SelectSingleNode("TotalHours");
                    if(xNode != null)
                    {
                        txtTotalHours7.Text = xNode.InnerText;
                        txtTotalHours7.Tag = xNode.InnerText;
                    }
                }

                parentNode = ReportSource.SelectSingleNode("//CyvaRix/Data/LaborData8");
                if(parentNode!=null)
                {
                    xNode = parentNode.SelectSingleNode("PositionName");
                    if(xNode != null)
                    {
                        txtPosition8.Text = xNode.InnerText;
                        txtPosition8.Tag = xNode.InnerText;
                    }
                    xNode = parentNode.SelectSingleNode("FullTime");
                    if(xNode != null)
                    {
                        txtFullTime8.Text = xNode.InnerText;
                        txtFullTime8.Tag = xNode.InnerText;
                    }
                    xNode = parentNode.SelectSingleNode("PartTime");
                    if(xNode != null)
                    {
                        txtPartTime8.Text = xNode.InnerText;
                        txtPartTime8.Tag = xNode.InnerText;
                    }
                    xNode = parentNode.SelectSingleNode("TotalHours");
                    if(xNode != null)
                    {
                        txtTotalHours8.Text = xNode.InnerText;
                        txtTotalHours8.Tag = xNode.InnerText;
                    }
                }

                parentNode = ReportSource.SelectSingleNode("//CyvaRix/Data/LaborData9");
                if(parentNode!=null)
                {
                    xNode = parentNode.SelectSingleNode("PositionName");
                    if(xNode != null)
                    {
                        txtPosition9.Text = xNode.InnerText;
                        txtPosition9.Tag = xNode.InnerText;
                    }
                    xNode = parentNode.SelectSingleNode("FullTime");
                    if(xNode != null)
                    {
                        txtFullTime9.Text = xNode.InnerText;
                        txtFullTime9.Tag = xNode.InnerText;
                    }
                    xNode = parentNode.SelectSingleNode("PartTime");
                    if(xNode != null)
                    {
                        txtPartTime9.Text = xNode.InnerText;
                        txtPartTime9.Tag = xNode.InnerText;
                    }
                    xNode = parentNode.SelectSingleNode("TotalHours");
                    if(xNode != null)
                    {
                        txtTotalHours9.Text = xNode.InnerText;
                        txtTotalHours9.Tag = xNode.InnerText;
                    }
                }

                parentNode = ReportSource.SelectSingleNode("//CyvaRix/Data/LaborData10");
                if(parentNode!=null)
                {
                    xNode = parentNode.SelectSingleNode("PositionName");
                    if(xNode != null)
                    {
                        txtPosition10.Text = xNode.InnerText;
                        txtPosition10.Tag = xNode.InnerText;
                    }
                    xNode = parentNode.SelectSingleNode("FullTime");
                    if(xNode != null)
                    {
                        txtFullTime10.Text = xNode.InnerText;
                        txtFullTime10.Tag = xNode.InnerText;
                    }
                    xNode = parentNode.SelectSingleNode("PartTime");
                    if(xNode != null)
                    {
                        txtPartTime10.Text = xNode.InnerText;
                        txtPartTime10.Tag = xNode.InnerText;
                    }
                    xNode = parentNode.SelectSingleNode("TotalHours");
                    if(xNode != null)
                    {
                        txtTotalHours10.Text = xNode.InnerText;
                        txtTotalHours10.Tag = xNode.InnerText;
                    }
                }

                parentNode = ReportSource.SelectSingleNode("//CyvaRix/Data/LaborData11");
                if(parentNode!=null)
                {
                    xNode = parentNode.SelectSingleNode("PositionName");
                    if(xNode != null)
                    {
                        txtPosition11.Text = xNode.InnerText;
                        txtPosition11.Tag = xNode.InnerText;
                    }
                    xNode = parentNode.SelectSingleNode("FullTime");
                    if(xNode != null)
                    {
                        txtFullTime11.Text = xNode.InnerText;
                        txtFullTime11.Tag = xNode.InnerText;
                    }
                    xNode = parentNode.SelectSingleNode("PartTime");
                    if(xNode != null)
                    {
                        txtPartTime11.Text = xNode.InnerText;
                        txtPartTime11.Tag = xNode.InnerText;
                    }
                    xNode = parentNode.SelectSingleNode("TotalHours");
                    if(xNode != null)
                    {
                        txtTotalHours11.Text = xNode.InnerText;
                        txtTotalHours11.Tag = xNode.InnerText;
                    }
                }

                // Row 12, the last row the grid has boxes for; LaborData13 or later is never read.
                parentNode = ReportSource.SelectSingleNode("//CyvaRix/Data/LaborData12");
                if(parentNode!=null)
                {
                    xNode = parentNode.SelectSingleNode("PositionName");
                    if(xNode != null)
                    {
                        txtPosition12.Text = xNode.InnerText;
                        txtPosition12.Tag = xNode.InnerText;
                    }
                    xNode = parentNode.SelectSingleNode("FullTime");
                    if(xNode != null)
                    {
                        txtFullTime12.Text = xNode.InnerText;
                        txtFullTime12.Tag = xNode.InnerText;
                    }
                    xNode = parentNode.SelectSingleNode("PartTime");
                    if(xNode != null)
                    {
                        txtPartTime12.Text = xNode.InnerText;
                        txtPartTime12.Tag = xNode.InnerText;
                    }
                    xNode = parentNode.SelectSingleNode("TotalHours");
                    if(xNode != null)
                    {
                        txtTotalHours12.Text = xNode.InnerText;
                        txtTotalHours12.Tag = xNode.InnerText;
                    }
                }


            }
            // Loading the boxes above fires TextChanged on boxes whose Tag was still null, which
            // would leave HasChanges true on an unedited form, so it is cleared once everything is
            // loaded.
            HasChanges = false;
        }

        /// <summary>
        /// Added only when the form was built without a map; it saves into the in-memory XML, not
        /// into the database.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Set before Close so a caller of ShowDialog sees OK even when no text was edited and
            // nothing was saved.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            // An unchanged form skips the write, leaving the XML exactly as it was loaded.
            if(HasChanges)
            {
                SaveReportSource();
            }
            this.Close();
        }
        #endregion

        /// <summary>
        /// Copies every text box back into the XML node it was loaded from, whether or not that
        /// particular box changed. It only updates elements that already exist: a missing
        /// LaborDataN or child is not created, so a value typed into such a row is dropped. Text is
        /// written as typed with no check that the counts or hours are numbers. ReportSource must
        /// not be null here, because its SelectSingleNode is called without a check.
        /// </summary>
        private void SaveReportSource()
        {
            XmlNode parentNode = null;
            XmlNode xNode = null;
            // Same twelve-row, four-field pattern as the Shown handler, in the same order, so row
            // N of the grid always maps to LaborDataN.
            parentNode = ReportSource.SelectSingleNode("//CyvaRix/Data/LaborData1");
            if(parentNode!=null)
            {
                xNode = parentNode.SelectSingleNode("PositionName");
                if(xNode != null)
                {
                    // InnerText replaces any content the element had with a single text value.
                    xNode.InnerText = txtPosition1.Text;
                }
                xNode = parentNode.SelectSingleNode("FullTime");
                if(xNode != null)
                {
                    xNode.InnerText = txtFullTime1.Text;
                }
                xNode = parentNode.SelectSingleNode("PartTime");
                if(xNode != null)
                {
                    xNode.InnerText = txtPartTime1.Text;
                }
                xNode = parentNode.SelectSingleNode("TotalHours");
                if(xNode != null)
                {
                    xNode.InnerText = txtTotalHours1.Text;
                }
            }

            parentNode = ReportSource.SelectSingleNode("//CyvaRix/Data/LaborData2");
            if(parentNode!=null)
            {
                xNode = parentNode.SelectSingleNode("PositionName");
                if(xNode != null)
                {
                    xNode.InnerText = txtPosition2.Text;
                }
                xNode = parentNode.SelectSingleNode("FullTime");
                if(xNode != null)
                {
                    xNode.InnerText = txtFullTime2.Text;
                }
                xNode = parentNode.SelectSingleNode("PartTime");
                if(xNode != null)
                {
                    xNode.InnerText = txtPartTime2.Text;
                }
                xNode = parentNode.SelectSingleNode("TotalHours");
                if(xNode != null)
                {
                    xNode.InnerText = txtTotalHours2.Text;
                }
            }

            parentNode = ReportSource.SelectSingleNode("//CyvaRix/Data/LaborData3");
            if(parentNode!=null)
            {
                xNode = parentNode.SelectSingleNode("PositionName");
                if(xNode != null)
                {
                    xNode.InnerText = txtPosition3.Text;
                }
                xNode = parentNode.SelectSingleNode("FullTime");
                if(xNode != null)
                {
                    xNode.InnerText = txtFullTime3.Text;
                }
                xNode = parentNode.SelectSingleNode("PartTime");
                if(xNode != null)
                {
                    xNode.InnerText = txtPartTime3.Text;
                }
                xNode = parentNode.SelectSingleNode("TotalHours");
                if(xNode != null)
                {
                    xNode.InnerText = txtTotalHours3.Text;
                }
            }

            parentNode = ReportSource.SelectSingleNode("//CyvaRix/Data/LaborData4");
            if(parentNode!=null)
            {
                xNode = parentNode.SelectSingleNode("PositionName");
                if(xNode != null)
                {
                    xNode.InnerText = txtPosition4.Text;
                }
                xNode = parentNode.SelectSingleNode("FullTime");
                if(xNode != null)
                {
                    xNode.InnerText = txtFullTime4.Text;
                }
                xNode = parentNode.SelectSingleNode("PartTime");
                if(xNode != null)
                {
                    xNode.InnerText = txtPartTime4.Text;
                }
                xNode = parentNode.SelectSingleNode("TotalHours");
                if(xNode != null)
                {
                    xNode.InnerText = txtTotalHours4.Text;
                }
            }

            parentNode = ReportSource.SelectSingleNode("//CyvaRix/Data/LaborData5");
            if(parentNode!=null)
            {
                xNode = parentNode.SelectSingleNode("PositionName");
                if(xNode != null)
                {
                    xNode.InnerText = txtPosition5.Text;
                }
                xNode = parentNode.SelectSingleNode("FullTime");
                if(xNode != null)
                {
                    xNode.InnerText = txtFullTime5.Text;
                }
                xNode = parentNode.SelectSingleNode("PartTime");
                if(xNode != null)
                {
                    xNode.InnerText = txtPartTime5.Text;
                }
                xNode = parentNode.SelectSingleNode("TotalHours");
                if(xNode != null)
                {
                    xNode.InnerText = txtTotalHours5.Text;
                }
            }

            parentNode = ReportSource.SelectSingleNode("//CyvaRix/Data/LaborData6");
            if(parentNode!=null)
            {
                xNode = parentNode.SelectSingleNode("PositionName");
                if(xNode != null)
                {
                    xNode.InnerText = txtPosition6.Text;
                }
                xNode = parentNode.SelectSingleNode("FullTime");
                if(xNode != null)
                {
                    xNode.InnerText = txtFullTime6.Text;
                }
                xNode = parentNode.SelectSingleNode("PartTime");
                if(xNode != null)
                {
                    xNode.InnerText = txtPartTime6.Text;
                }
                xNode = parentNode.SelectSingleNode("TotalHours");
                if(xNode != null)
                {
                    xNode.InnerText = txtTotalHours6.Text;
                }
            }

            // Row 7 back into LaborData7; the field order matches the load order so that a round
            // trip with no edits writes back the same text.
            parentNode = ReportSource.SelectSingleNode("//CyvaRix/Data/LaborData7");
            if(parentNode!=null)
            {
                xNode = parentNode.SelectSingleNode("PositionName");
                if(xNode != null)
                {
                    xNode.InnerText = txtPosition7.Text;
                }
                xNode = parentNode.SelectSingleNode("FullTime");
                if(xNode != null)
                {
                    xNode.InnerText = txtFullTime7.Text;
                }
                xNode = parentNode.SelectSingleNode("PartTime");
                if(xNode != null)
                {
                    xNode.InnerText = txtPartTime7.Text;
                }
                xNode = parentNode.SelectSingleNode("TotalHours");
                if(xNode != null)
                {
                    xNode.InnerText = txtTotalHours7.Text;
                }
            }

            parentNode = ReportSource.SelectSingleNode("//CyvaRix/Data/LaborData8");
            if(parentNode!=null)
            {
                xNode = parentNode.SelectSingleNode("PositionName");
                if(xNode != null)
                {
                    xNode.InnerText = txtPosition8.Text;
                }
                xNode = parentNode.SelectSingleNode("FullTime");
                if(xNode != null)
                {
                    xNode.InnerText = txtFullTime8.Text;
                }
                xNode = parentNode.SelectSingleNode("PartTime");
                if(xNode != null)
                {
                    xNode.InnerText = txtPartTime8.Text;
                }
                xNode = parentNode.SelectSingleNode("TotalHours");
                if(xNode != null)
                {
                    xNode.InnerText = txtTotalHours8.Text;
                }
            }

            parentNode = ReportSource.SelectSingleNode("//CyvaRix/Data/LaborData9");
            if(parentNode!=null)
            {
                xNode = parentNode.SelectSingleNode("PositionName");
                if(xNode != null)
                {
                    xNode.InnerText = txtPosition9.Text;
                }
                xNode = parentNode.SelectSingleNode("FullTime");
                if(xNode != null)
                {
                    xNode.InnerText = txtFullTime9.Text;
                }
                xNode = parentNode.SelectSingleNode("PartTime");
                if(xNode != null)
                {
                    xNode.InnerText = txtPartTime9.Text;
                }
                xNode = parentNode.SelectSingleNode("TotalHours");
                if(xNode != null)
                {
                    xNode.InnerText = txtTotalHours9.Text;
                }
            }

            parentNode = ReportSource.SelectSingleNode("//CyvaRix/Data/LaborData10");
            if(parentNode!=null)
            {
                xNode = parentNode.SelectSingleNode("PositionName");
                if(xNode != null)
                {
                    xNode.InnerText = txtPosition10.Text;
                }
                xNode = parentNode.SelectSingleNode("FullTime");
                if(xNode != null)
                {
                    xNode.InnerText = txtFullTime10.Text;
                }
                xNode = parentNode.SelectSingleNode("PartTime");
                if(xNode != null)
                {
                    xNode.InnerText = txtPartTime10.Text;
                }
                xNode = parentNode.SelectSingleNode("TotalHours");
                if(xNode != null)
                {
                    xNode.InnerText = txtTotalHours10.Text;
                }
            }

            parentNode = ReportSource.SelectSingleNode("//CyvaRix/Data/LaborData11");
            if(parentNode!=null)
            {
                xNode = parentNode.SelectSingleNode("PositionName");
                if(xNode != null)
                {
                    xNode.InnerText = txtPosition11.Text;
                }
                xNode = parentNode.SelectSingleNode("FullTime");
                if(xNode != null)
                {
                    xNode.InnerText = txtFullTime11.Text;
                }
                xNode = parentNode.SelectSingleNode("PartTime");
                if(xNode != null)
                {
                    xNode.InnerText = txtPartTime11.Text;
                }
                xNode = parentNode.SelectSingleNode("TotalHours");
                if(xNode != null)
                {
                    xNode.InnerText = txtTotalHours11.Text;
                }
            }

            // Row 12 is the last one saved, matching the last one loaded.
            parentNode = ReportSource.SelectSingleNode("//CyvaRix/Data/LaborData12");
            if(parentNode!=null)
            {
                xNode = parentNode.SelectSingleNode("PositionName");
                if(xNode != null)
                {
                    xNode.InnerText = txtPosition12.Text;
                }
                xNode = parentNode.SelectSingleNode("FullTime");
                if(xNode != null)
                {
                    xNode.InnerText = txtFullTime12.Text;
                }
                xNode = parentNode.SelectSingleNode("PartTime");
                if(xNode != null)
                {
                    xNode.InnerText = txtPartTime12.Text;
                }
                xNode = parentNode.SelectSingleNode("TotalHours");
                if(xNode != null)
                {
                    xNode.InnerText = txtTotalHours12.Text;
                }
            }

        }

        /// <summary>
        /// Replaces ReportSource with the XML stored for this report, and is meant to run before
        /// the form is shown so the Shown handler displays it. Nothing happens when no report ID
        /// was kept, when the connection is not open, or when the stored value is not a string.
        /// </summary>
        public void LoadFromReportMap()
        {
            // Only true when a non-null map was passed to the constructor along with a real ID.
            if (_reportID != int.MinValue)
            {
                using (Sql db = new Sql())
                {
                    // A connection that did not open is not reported; the form simply keeps its
                    // current ReportSource.
                    if (db != null && db.ConnectionOpen)
                    {
                        // The ID is passed as a typed Int parameter rather than placed into the
                        // SQL text.
                        object oReportSource = db.DeserializeObject("SELECT ReportSource FROM Reports WHERE ReportID = @id",
                            new SqlParams("@id", _reportID, System.Data.SqlDbType.Int));
                        // Any other result, including null for a missing row, leaves ReportSource
                        // unchanged.
                        if (oReportSource is string)
                        {
                            // A string that is not well-formed XML makes LoadXml throw; the
                            // exception is swallowed and the previous document is kept, so the
                            // grid then shows whatever that document held.
                            try
                            {
                                XmlDocument s = new XmlDocument();
                                s.LoadXml(oReportSource as string);
                                if (s != null)
                                {
                                    // Only a fully parsed document replaces the field, so a failed
                                    // parse never leaves a half-loaded document behind.
                                    _reportSource = s;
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
        /// Writes the edits into the XML and then, when a report ID is known, stores the whole
        /// document back into the Reports row. With HasChanges false it does nothing at all, not
        /// even the in-memory update.
        /// </summary>
        public void SaveToReportMap()
        {

            if (HasChanges)
            {
                // The XML is updated first so that OuterXml below includes the user's edits.
                SaveReportSource();
                // Without a report ID the edits stay in the in-memory document only; for example a
                // form built with a null map never reaches the UPDATE.
                if (_reportID != int.MinValue)
                {
                    using (Sql db = new Sql())
                    {
                        // As in LoadFromReportMap, a connection that is not open means the UPDATE
                        // is skipped without any message, while the XML has already been changed.
                        if (db != null && db.ConnectionOpen)
                        {
                            const string cSQL = "UPDATE Reports SET ReportSource = @source WHERE ReportID = @id";
                            // The whole serialized document is sent as the new ReportSource, so
                            // every field, not just the edited ones, is rewritten in the row.
                            SqlParams sp = new SqlParams(
                                new ZendeLiaSqlParam("@source", _reportSource.OuterXml, System.Data.SqlDbType.VarBinary, true),
                                new ZendeLiaSqlParam("@id", _reportID, System.Data.SqlDbType.Int, false));
                            // Only the row whose ReportID matches is updated; if no such row
                            // exists the statement changes nothing.
                            db.Execute(cSQL, sp);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shared by all 48 text boxes in the grid, wired in the designer code; it only ever raises
        /// HasChanges and never lowers it.
        /// </summary>
        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            if(sender is TextBox)
            {
                TextBox textBox = (TextBox)sender;
                // Compares the current text with the value stored in Tag while loading. For
                // example a box loaded with "40" and edited to "41" gives a non-zero result and
                // marks the form changed; editing it back to "40" keeps the flag, since it is
                // never cleared here. A box whose Tag is still null counts as changed for any
                // text, because a null string compares lower than any string.
                if(string.Compare(textBox.Tag as string, textBox.Text) != 0)
                {
                    // Once set, the next OK click or SaveToReportMap call rewrites all twelve rows
                    // of the XML.
                    HasChanges = true;
                }
            }
        }
    }
}
