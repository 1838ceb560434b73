using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmCol16 : baseReportDialog
    {
        //Instance variables
        FLP _flp = new FLP();

        /// <summary>
        /// Initialize the form and any controls on it along with any event handlers
        /// </summary>
        public frmCol16()
        {
            InitializeComponent();

            //Any control which causes an event that should enable
            //the Save button and mark the object as dirty
            atbLocationParameter.TextChanged += OnUpdate;
            // The location text box is read-only, so its text changes only through the Get button
            // or LoadData.
            txtHeader.TextChanged += OnUpdate;
            txtParamCode.TextChanged += OnUpdate;
            txtUnits.TextChanged += OnUpdate;
            nupdnDecimal.ValueChanged += OnUpdate;
            chkbxAverage.CheckedChanged += OnUpdate;
            chkbxMaximum.CheckedChanged += OnUpdate;
            chkbxMinimum.CheckedChanged += OnUpdate;
        }

        #region Functions

        /// <summary>
        /// Loads all of the data into the form from XML
        /// </summary>
        /// <param name="ReportSource"></param>
        /// <param name="ItemID"></param>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // With no document the controls keep whatever they already show.
            if (ReportSource != null)
            {
                //The XML Base form will update all dirty flags, but we do NOT
                //want this to happen when we are populating controls
                IsLoadingData = true;

                //Get the column name and assign it to the form
                lblColumn.Text = "Column 16";

                //Assign a description to the label
                lblColumnDescription.Text = "\"FECAL COLIFORM (Geometric Mean)\"";

                //Define variable to hold nodes
                XmlNode node = null;

                //Get the column's base node
                node = ReportSource.SelectSingleNode("CyvaRix/Data/Column16");

                //If there is a node, select all of the child nodes
                if (node != null)
                {
                    //Get the location parameter
                    _flp = new FLP(node.SelectNodeTextOrReportError("FacName"),
                                                    node.SelectNodeTextOrReportError("LocName"),
                                                    node.SelectNodeTextOrReportError("ParName"));

                    //Set the display for the location parameter
                    atbLocationParameter.Text = _flp.ToString();

                    //Set the form values
                    txtHeader.Text = node.SelectNodeTextOrReportError("Header");
                    txtParamCode.Text = node.SelectNodeTextOrReportError("ParamCode");
                    txtUnits.Text = node.SelectNodeTextOrReportError("Units");

                    int i;
                    if (Int32.TryParse(node.SelectNodeTextOrReportError("Decimal"), out i))
                    {
                        // The stored value is held within the control's range of 0 to 10, because
                        // the NumericUpDown setter throws for anything outside it.
                        nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, i));
                    }
                    else
                    {
                        // Missing or non-numeric text falls back to zero decimal places rather
                        // than keeping the previous value.
                        nupdnDecimal.Value = 0;
                    }

                    // Only the exact text "1" checks a box; "0", empty text or any other value
                    // leaves it unchecked.
                    chkbxAverage.Checked = node.SelectNodeTextOrReportError("ShowAvg").Equals("1");
                    chkbxMaximum.Checked = node.SelectNodeTextOrReportError("ShowMax").Equals("1");
                    chkbxMinimum.Checked = node.SelectNodeTextOrReportError("ShowMin").Equals("1");

                }//End if a node was selected

                //Turn off the loading data flag, so any actions the user
                //takes on the form will flag it as dirty
                IsLoadingData = false;
            }//End if an XML Document is passed
        }

        /// <summary>
        /// Updates all of the data in the XML document from the form controls
        /// </summary>
        /// <param name="ReportSource"></param>
        /// <param name="ItemID"></param>
        /// <returns></returns>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode node;
                // Nodes are never created here, so if Column16 or any child is absent the document
                // keeps its old content for that field.
                XmlNode RootNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column16");

                if (RootNode != null)
                {
                    XmlNode facNode = RootNode.SelectSingleNode("FacName");
                    XmlNode locNode = RootNode.SelectSingleNode("LocName");
                    XmlNode parNode = RootNode.SelectSingleNode("ParName");
                    // The three names are written only when all three nodes exist, so the stored
                    // facility, location and parameter are never partly updated.
                    if (facNode != null && locNode != null && parNode != null)
                    {
                        facNode.InnerText = _flp.FacName;
                        locNode.InnerText = _flp.LocName;
                        parNode.InnerText = _flp.ParName;
                    }

                    node = RootNode.SelectSingleNode("Header");
                    if (node != null)
                    {
                        node.InnerText = txtHeader.Text;
                    }

                    node = RootNode.SelectSingleNode("ParamCode");
                    if (node != null)
                    {
                        node.InnerText = txtParamCode.Text;
                    }

                    node = RootNode.SelectSingleNode("Units");
                    if (node != null)
                    {
                        node.InnerText = txtUnits.Text;
                    }

                    node = RootNode.SelectSingleNode("Decimal");
                    if (node != null)
                    {
                        // A whole-number decimal in 0 to 10 prints as plain digits, for example 3
                        // becomes "3", which LoadData parses back with TryParse.
                        node.InnerText = nupdnDecimal.Value.ToString();
                    }

                    node = RootNode.SelectSingleNode("ShowAvg");
                    if (node != null)
                    {
                        node.InnerText = (chkbxAverage.Checked) ? "1" : "0";
                    }

                    node = RootNode.SelectSingleNode("ShowMax");
                    if (node != null)
                    {
                        node.InnerText = (chkbxMaximum.Checked) ? "1" : "0";
                    }

                    node = RootNode.SelectSingleNode("ShowMin");
                    if (node != null)
                    {
                        node.InnerText = (chkbxMinimum.Checked) ? "1" : "0";
                    }

                }//End if we found the root node

            }//End if we were passed an XML Document

            // The same document is edited in place and returned, not a copy.
            return ReportSource;
        }

        /// <summary>
        /// Resets the form to all default values on reset
        /// or when the form is loaded
        /// </summary>
        public override void Clear()
        {
            // Each reset below raises its change event while IsLoadingData is false, so Reset
            // marks the form dirty.
            _flp = new FLP();
            atbLocationParameter.Text = null;
            txtHeader.Text = null;
            txtParamCode.Text = null;
            txtUnits.Text = null;
            nupdnDecimal.Value = 0;
            chkbxAverage.Checked = false;
            chkbxMaximum.Checked = false;
            chkbxMinimum.Checked = false;
        }

        #endregion

        #region Control Events

        /// <summary>
        /// Do what should be done when the Get button on the text box control is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // A null result leaves the current selection and decimal places unchanged.
            FLP flpReturned = GetFLP(_flp);

            if (flpReturned != null)
            {
                //Set the class variable to the instance passed back from the dialog form
                _flp = flpReturned;

                //Bind the string value of the facility, location, and parameter
                //to the GUI control
                atbLocationParameter.Text = _flp.ToString();

                // update decimal place
                nupdnDecimal.Value = _flp.Decimal;
            }//End if the dialog returned an updated instance
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            Clear();
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            // Changes made while LoadData fills the controls must not count as user edits.
            if (!IsLoadingData)
                IsDirty = true;
        }

        #endregion

    }
}
