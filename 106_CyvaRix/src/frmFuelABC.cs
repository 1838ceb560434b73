/*
 * Edits three fuel entries, A, B and C, of a report XML document, stored under CyvaRix/Data/Fuel1,
 * Fuel2 and Fuel3, each with FacName, LocName, ParName, Label and Units children. LoadData copies
 * node text into three FLP fields and the text boxes, and UpdateData writes them back into the
 * same existing nodes and returns the same document. The facility, location and parameter of each
 * entry live in an FLP field; the read-only box only shows its ToString and is changed through the
 * box's button. Every edit box's TextChanged goes to OnUpdate, which sets IsDirty except while
 * LoadData holds IsLoadingData.
 */
using System;
using System.Xml;
using System.Windows.Forms;

namespace CyvaRix
{
    public partial class frmFuelABC : ZendeLia.baseReportDialog
    {
        /// <summary>
        /// Hold the facility, location and parameter for each entry; UpdateData reads these fields,
        /// not the box text, so changing the box text alone changes nothing that is saved.
        /// </summary>
        ZendeLia.FLP _flpA = new ZendeLia.FLP();
        ZendeLia.FLP _flpB = new ZendeLia.FLP();
        ZendeLia.FLP _flpC = new ZendeLia.FLP();

        public frmFuelABC()
            : base()
        {
            // Must run first, because the controls are null until InitializeComponent creates
            // them.
            InitializeComponent();
            // All nine inputs share OnUpdate, so any change to any entry marks the dialog dirty.
            txtLabelA.TextChanged += new EventHandler(OnUpdate);
            txtUnitsA.TextChanged += new EventHandler(OnUpdate);
            atbLocationParameterA.TextChanged += new EventHandler(OnUpdate);
            txtLabelB.TextChanged += new EventHandler(OnUpdate);
            txtUnitsB.TextChanged += new EventHandler(OnUpdate);
            atbLocationParameterB.TextChanged += new EventHandler(OnUpdate);
            txtLabelC.TextChanged += new EventHandler(OnUpdate);
            txtUnitsC.TextChanged += new EventHandler(OnUpdate);
            atbLocationParameterC.TextChanged += new EventHandler(OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // Resets the heading each load, even when ReportSource is null.
            lblColumn.Text = "Amount of Fuel Consumed: A,B,C";
            if (ReportSource != null)
            {
                // Setting the Text properties below raises TextChanged, and this flag keeps
                // OnUpdate from treating loaded values as user edits.
                this.IsLoadingData = true;
                
                XmlNode xNode = null;
                xNode = ReportSource.SelectSingleNode("CyvaRix/Data/Fuel1");
                // When a Fuel node is missing, that entry's field and boxes keep whatever they
                // held before.
                if (xNode != null)
                {
                    // Each of FacName, LocName and ParName goes through
                    // SelectNodeTextOrReportError, so a missing child is handled by that helper
                    // rather than here.
                    _flpA = new ZendeLia.FLP(
                        ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xNode, "FacName"),
                        ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xNode, "LocName"),
                        ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xNode, "ParName"));
                    atbLocationParameterA.Text = _flpA.ToString();
                    txtLabelA.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xNode, "Label");
                    txtUnitsA.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xNode, "Units");
                }
                xNode = ReportSource.SelectSingleNode("CyvaRix/Data/Fuel2");
                if (xNode != null)
                {
                    _flpB = new ZendeLia.FLP(
                        ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xNode, "FacName"),
                        ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xNode, "LocName"),
                        ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xNode, "ParName"));
                    atbLocationParameterB.Text = _flpB.ToString();
                    txtLabelB.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xNode, "Label");
                    txtUnitsB.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xNode, "Units");
                }
                xNode = ReportSource.SelectSingleNode("CyvaRix/Data/Fuel3");
                if (xNode != null)
                {
                    _flpC = new ZendeLia.FLP(
                        ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xNode, "FacName"),
                        ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xNode, "LocName"),
                        ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xNode, "ParName"));
                    atbLocationParameterC.Text = _flpC.ToString();
                    txtLabelC.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xNode, "Label");
                    txtUnitsC.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xNode, "Units");
                }
                this.IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            // With a null document nothing is written and null is returned.
            if (ReportSource != null)
            {
                XmlNode xNode;
                xNode = ReportSource.SelectSingleNode("CyvaRix/Data/Fuel1");
                if (xNode != null)
                {
                    XmlNode xNodeFac = xNode.SelectSingleNode("FacName");
                    XmlNode xNodeLoc = xNode.SelectSingleNode("LocName");
                    XmlNode xNodePar = xNode.SelectSingleNode("ParName");
                    // The triple is written only when all three child nodes exist; no node is ever
                    // created, so an entry whose children are missing is left as it was.
                    if (xNodeFac != null && xNodeLoc != null && xNodePar != null )
                    {
                        // If _flpA is null, the three nodes are set to empty strings, e.g. FacName
                        // becomes an empty element.
                        if (_flpA != null)
                        {
                            xNodeFac.InnerText = _flpA.FacName;
                            xNodeLoc.InnerText = _flpA.LocName;
                            xNodePar.InnerText = _flpA.ParName;
                        }
                        else
                        {
                            xNodeFac.InnerText = string.Empty;
                            xNodeLoc.InnerText = string.Empty;
                            xNodePar.InnerText = string.Empty;
                        }
                    }
                    // xNodeFac is reused for Label and Units; these are written whether or not the
                    // triple was.
                    xNodeFac = xNode.SelectSingleNode("Label");
                    if (xNodeFac != null)
                    {
                        xNodeFac.InnerText = txtLabelA.Text;
                    }
                    xNodeFac = xNode.SelectSingleNode("Units");
                    if (xNodeFac != null)
                    {
                        xNodeFac.InnerText = txtUnitsA.Text;
                    }
                }
                xNode = ReportSource.SelectSingleNode("CyvaRix/Data/Fuel2");
                if (xNode != null)
                {
                    XmlNode xNodeFac = xNode.SelectSingleNode("FacName");
                    XmlNode xNodeLoc = xNode.SelectSingleNode("LocName");
                    XmlNode xNodePar = xNode.SelectSingleNode("ParName");
                    if (xNodeFac != null && xNodeLoc != null && xNodePar != null)
                    {
                        // Unlike Fuel1, the B entry has no null check here and is written straight
                        // from _flpB.
                        xNodeFac.InnerText = _flpB.FacName;
                        xNodeLoc.InnerText = _flpB.LocName;
                        xNodePar.InnerText = _flpB.ParName;
                    }
                    xNodeFac = xNode.SelectSingleNode("Label");
                    if (xNodeFac != null)
                    {
                        xNodeFac.InnerText = txtLabelB.Text;
                    }
                    xNodeFac = xNode.SelectSingleNode("Units");
                    if (xNodeFac != null)
                    {
                        xNodeFac.InnerText = txtUnitsB.Text;
                    }
                }
                xNode = ReportSource.SelectSingleNode("CyvaRix/Data/Fuel3");
                if (xNode != null)
                {
                    XmlNode xNodeFac = xNode.SelectSingleNode("FacName");
                    XmlNode xNodeLoc = xNode.SelectSingleNode("LocName");
                    XmlNode xNodePar = xNode.SelectSingleNode("ParName");
                    if (xNodeFac != null && xNodeLoc != null && xNodePar != null)
                    {
                        // Same as the B entry, taking its values from _flpC.
                        xNodeFac.InnerText = _flpC.FacName;
                        xNodeLoc.InnerText = _flpC.LocName;
                        xNodePar.InnerText = _flpC.ParName;
                    }
                    xNodeFac = xNode.SelectSingleNode("Label");
                    if (xNodeFac != null)
                    {
                        xNodeFac.InnerText = txtLabelC.Text;
                    }
                    xNodeFac = xNode.SelectSingleNode("Units");
                    if (xNodeFac != null)
                    {
                        xNodeFac.InnerText = txtUnitsC.Text;
                    }
                }
            }
            // The same document passed in is returned, edited in place.
            return ReportSource;
        }

        public override void Clear()
        {
            // Fresh empty FLP objects replace the selections, so a later UpdateData writes their
            // values rather than the old ones.
            _flpA = new ZendeLia.FLP();
            _flpB = new ZendeLia.FLP();
            _flpC = new ZendeLia.FLP();
            // Setting Text to null leaves an empty box; any box whose text actually changes raises
            // TextChanged, so clearing outside LoadData marks the dialog dirty.
            txtLabelA.Text = null;
            txtUnitsA.Text = null;
            atbLocationParameterA.Text = null;

            txtLabelB.Text = null;
            txtUnitsB.Text = null;
            atbLocationParameterB.Text = null;

            txtLabelC.Text = null;
            txtUnitsC.Text = null;
            atbLocationParameterC.Text = null;
        }
        
        private void atbLocationParameterA_OnButtonClick(object sender, EventArgs e)
        {
            // GetFLP is given the current selection; a null result leaves both the field and the
            // box unchanged.
            ZendeLia.FLP flp = this.GetFLP(_flpA);
            if (flp != null)
            {
                // Stores a copy built with the FLP copy constructor rather than the returned
                // object itself.
                _flpA = new ZendeLia.FLP(flp);
                // Updating the box text raises TextChanged, which is how a new selection sets
                // IsDirty.
                atbLocationParameterA.Text = _flpA.ToString();
            }
        }

        private void atbLocationParameterB_OnButtonClick(object sender, EventArgs e)
        {
            ZendeLia.FLP flp = this.GetFLP(_flpB);
            if (flp != null)
            {
                _flpB = new ZendeLia.FLP(flp);
                atbLocationParameterB.Text = _flpB.ToString();
            }
        }

        private void atbLocationParameterC_OnButtonClick(object sender, EventArgs e)
        {
            ZendeLia.FLP flp = this.GetFLP(_flpC);
            if (flp != null)
            {
                _flpC = new ZendeLia.FLP(flp);
                atbLocationParameterC.Text = _flpC.ToString();
            }
        }

        /// <summary>
        /// Reset goes through Clear, so it empties all three entries at once, not only one.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            this.Clear();
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            // Only raises the flag and never clears it; IsDirty stays true until other code resets
            // it.
            if (!this.IsLoadingData)
            {
                this.IsDirty = true;
            }
        }

    }
}
