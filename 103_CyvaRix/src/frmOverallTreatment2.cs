/*
 * Edits two pairs of facility, location and parameter selections and two decimal counts, all kept
 * as child nodes of the R2 node in a report XML document. LoadData copies the node texts into the
 * four modal text boxes and two counters while IsLoadingData is set, so the change handlers wired
 * in the constructor do not mark the form dirty. UpdateData later splits each box's text on ':'
 * and writes the pieces, with the counter values, into whichever child nodes already exist. A
 * box's button sends its current text through GetFLP, and for an effluent box also copies the
 * returned decimal count into that group's counter.
 */
using ZendeLia;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
    public partial class frmOverallTreatment2 : baseReportDialog
    {
        #region Constructor

        /// <summary>
        /// Settings panel for the removal summary. The ammonia group uses the Inf1/Eff1/Decimal1
        /// nodes and the phosphorus group uses the Inf2/Eff2/Decimal2 nodes, all under
        /// CyvaRix/Data/R2.
        /// </summary>
        public frmOverallTreatment2()
        {
            // Must run first, because it creates the controls the handlers below are attached to.
            InitializeComponent();

            //Subscribe to events that affect the Dirty flag.
            atbFLPInfluent1.TextChanged += OnUpdate;
            // Every text or value change made outside LoadData marks the form dirty, including
            // changes made by Clear and by the button handler.
            atbFLPEffluent1.TextChanged += OnUpdate;
            atbFLPInfluent2.TextChanged += OnUpdate;
            atbFLPEffluent2.TextChanged += OnUpdate;
            nupdnDecimal1.ValueChanged += OnUpdate;
            nupdnDecimal2.ValueChanged += OnUpdate;
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Load the the Report Object with the data from the datasource.
        /// </summary>
        /// <param name="ReportSource">ZendeLia data source.</param>
        /// <param name="ItemID">The Report Object to load.</param>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // A null document leaves the controls and the loading flag untouched.
            if (ReportSource != null)
            {
                // Set before any control is changed so OnUpdate ignores the assignments below; it
                // is cleared again only after all of them.
                IsLoadingData = true;

                // These captions replace the designer's placeholder texts on every load.
                lblColumn.Text = "Parameter, Monthly Removal Summary";
                lblColumnDesc.Text = "\"Percent Removal Ammonia/Phosphorus\"";

                string faciname, locname, parname;

                XmlNode overalltreatment2Node = null;

                // If the R2 node is absent, the controls keep whatever they held before, but the
                // loading flag is still reset.
                overalltreatment2Node = ReportSource.SelectSingleNode("CyvaRix/Data/R2");
                if (overalltreatment2Node != null)
                {
                    // The three name parts are combined into an FLP whose text fills the box;
                    // UpdateData recovers the parts by splitting that text on ':'.
                    faciname = overalltreatment2Node.SelectNodeTextOrReportError("FacNameInf1");
                    locname = overalltreatment2Node.SelectNodeTextOrReportError("LocNameInf1");
                    parname = overalltreatment2Node.SelectNodeTextOrReportError("ParNameInf1");
                    FLP flp = new FLP(faciname, locname, parname);
                    atbFLPInfluent1.Text = flp.ToString();

                    // The same local variables and FLP reference are reused for each box, since
                    // each value is copied into a box right away.
                    faciname = overalltreatment2Node.SelectNodeTextOrReportError("FacNameEff1");
                    locname = overalltreatment2Node.SelectNodeTextOrReportError("LocNameEff1");
                    parname = overalltreatment2Node.SelectNodeTextOrReportError("ParNameEff1");
                    flp = new FLP(faciname, locname, parname);
                    atbFLPEffluent1.Text = flp.ToString();

                    //Extract the Decimal value from the node and attempt to parse into an int.
                    int value;
                    // If the text is not an integer, the decimals fall back to 0. A value outside
                    // the counter's 0 to 10 range is held to that range.
                    if (int.TryParse(overalltreatment2Node.SelectNodeTextOrReportError("Decimal1"), out value))
                        nupdnDecimal1.Value = Math.Max(nupdnDecimal1.Minimum, Math.Min(nupdnDecimal1.Maximum, value));
                    else
                        nupdnDecimal1.Value = 0;

                    // The phosphorus group repeats the ammonia reads with the suffix 2. A Decimal2
                    // text of "12" becomes 10, "-3" becomes 0, and "abc" becomes 0.
                    faciname = overalltreatment2Node.SelectNodeTextOrReportError("FacNameInf2");
                    locname = overalltreatment2Node.SelectNodeTextOrReportError("LocNameInf2");
                    parname = overalltreatment2Node.SelectNodeTextOrReportError("ParNameInf2");
                    flp = new FLP(faciname, locname, parname);
                    atbFLPInfluent2.Text = flp.ToString();

                    faciname = overalltreatment2Node.SelectNodeTextOrReportError("FacNameEff2");
                    locname = overalltreatment2Node.SelectNodeTextOrReportError("LocNameEff2");
                    parname = overalltreatment2Node.SelectNodeTextOrReportError("ParNameEff2");
                    flp = new FLP(faciname, locname, parname);
                    atbFLPEffluent2.Text = flp.ToString();

                    //Extract the Decimal value from the node and attempt to parse into an int.
                    if (int.TryParse(overalltreatment2Node.SelectNodeTextOrReportError("Decimal2"), out value))
                        nupdnDecimal2.Value = Math.Max(nupdnDecimal2.Minimum, Math.Min(nupdnDecimal2.Maximum, value));
                    else
                        nupdnDecimal2.Value = 0;
                }

                // Cleared only after every assignment, so edits made after this point set IsDirty.
                IsLoadingData = false;

            }

        }

        /// <summary>
        /// Updates the Report Object Back to the datasource.
        /// </summary>
        /// <param name="ReportSource">ZendeLia datasource.</param>
        /// <param name="ItemID">The Report Object being updated.</param>
        /// <returns>The ZendeLia datasource with the adjusted data.</returns>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
         {
            // With a null document or no R2 node, the same document is returned unchanged.
            if (ReportSource != null)
            {
                XmlNode overalltreatment2Node = ReportSource.SelectSingleNode("CyvaRix/Data/R2");
                if (overalltreatment2Node != null)
                {
                    XmlNode fieldNode;

                    // For example, "Plant:Outfall:Ammonia" splits into three parts. Text with no
                    // colon gives one part, so the location and parameter nodes get empty strings.
                    // Parts after the third are not written.
                    string[] results = atbFLPInfluent1.Text.Split(':');
                    // A missing child node is skipped rather than created, so only nodes that
                    // already exist in the document receive values.
                    fieldNode = overalltreatment2Node.SelectSingleNode("FacNameInf1");
                    if (fieldNode != null)
                        fieldNode.InnerText = results[0];
                    fieldNode = overalltreatment2Node.SelectSingleNode("LocNameInf1");
                    if (fieldNode != null)
                        fieldNode.InnerText = results.Length > 1 ? results[1] : "";
                    fieldNode = overalltreatment2Node.SelectSingleNode("ParNameInf1");
                    if (fieldNode != null)
                        fieldNode.InnerText = results.Length > 2 ? results[2] : "";

                    results = atbFLPEffluent1.Text.Split(':');
                    fieldNode = overalltreatment2Node.SelectSingleNode("FacNameEff1");
                    if (fieldNode != null)
                        fieldNode.InnerText = results[0];
                    fieldNode = overalltreatment2Node.SelectSingleNode("LocNameEff1");
                    if (fieldNode != null)
                        fieldNode.InnerText = results.Length > 1 ? results[1] : "";
                    fieldNode = overalltreatment2Node.SelectSingleNode("ParNameEff1");
                    if (fieldNode != null)
                        fieldNode.InnerText = results.Length > 2 ? results[2] : "";
                    // Written as the counter's decimal value text, for example "2", which LoadData
                    // reads back with int.TryParse.
                    fieldNode = overalltreatment2Node.SelectSingleNode("Decimal1");
                    if (fieldNode != null)
                        fieldNode.InnerText = nupdnDecimal1.Value.ToString();

                    // The phosphorus boxes are split and written the same way, with the suffix 2
                    // on each node name.
                    results = atbFLPInfluent2.Text.Split(':');
                    fieldNode = overalltreatment2Node.SelectSingleNode("FacNameInf2");
                    if (fieldNode != null)
                        fieldNode.InnerText = results[0];
                    fieldNode = overalltreatment2Node.SelectSingleNode("LocNameInf2");
                    if (fieldNode != null)
                        fieldNode.InnerText = results.Length > 1 ? results[1] : "";
                    fieldNode = overalltreatment2Node.SelectSingleNode("ParNameInf2");
                    if (fieldNode != null)
                        fieldNode.InnerText = results.Length > 2 ? results[2] : "";

                    results = atbFLPEffluent2.Text.Split(':');
                    fieldNode = overalltreatment2Node.SelectSingleNode("FacNameEff2");
                    if (fieldNode != null)
                        fieldNode.InnerText = results[0];
                    fieldNode = overalltreatment2Node.SelectSingleNode("LocNameEff2");
                    if (fieldNode != null)
                        fieldNode.InnerText = results.Length > 1 ? results[1] : "";
                    fieldNode = overalltreatment2Node.SelectSingleNode("ParNameEff2");
                    if (fieldNode != null)
                        fieldNode.InnerText = results.Length > 2 ? results[2] : "";
                    fieldNode = overalltreatment2Node.SelectSingleNode("Decimal2");
                    if (fieldNode != null)
                        fieldNode.InnerText = nupdnDecimal2.Value.ToString();

                }
            }

            // Returns the same document it was given, changed in place.
            return ReportSource;
        }

        /// <summary>
        /// Clear the contents for this Report Object.
        /// </summary>
        public override void Clear()
        {
            // IsLoadingData is not set here, so each of these changes runs OnUpdate and marks the
            // form dirty.
            atbFLPInfluent1.Text = null;
            atbFLPEffluent1.Text = null;
            atbFLPInfluent2.Text = null;
            atbFLPEffluent2.Text = null;
            nupdnDecimal1.Value = 0;
            nupdnDecimal2.Value = 0;
        }

        #endregion

        #region Events

        /// <summary>
        /// Shared by all four boxes; the sender tells which box was clicked. Its current text is
        /// parsed into an FLP that is passed to GetFLP, and a null result leaves the box and
        /// counters as they were.
        /// </summary>
        void atbLocationParameter_OnButtonClick(object sender, System.EventArgs e)
        {
            FLP flp = GetFLP(new FLP(((ZendeLiaTextBox)sender).Text));
            if (flp != null)
            {
                ((ZendeLiaTextBox)sender).Text = flp.ToString();
                // Boxes are matched by control Name. Only the two effluent boxes update a counter;
                // picking for an influent box leaves both decimal counts unchanged.
                if (string.Compare(((ZendeLiaTextBox)sender).Name, atbFLPEffluent1.Name) == 0)
                    nupdnDecimal1.Value = flp.Decimal;
                else if (string.Compare(((ZendeLiaTextBox)sender).Name, atbFLPEffluent2.Name) == 0)
                    nupdnDecimal2.Value = flp.Decimal;
            }
        }

        /// <summary>
        /// Reset empties all six inputs through Clear, which also marks the form dirty.
        /// </summary>
        private void btnReset_Click(object sender, System.EventArgs e)
        {
            Clear();
        }

        #endregion

        /// <summary>
        /// Shared change handler for the four boxes and both counters; it sets IsDirty only when no
        /// load is in progress.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (IsLoadingData == false)
                IsDirty = true;
        }
    }


}
