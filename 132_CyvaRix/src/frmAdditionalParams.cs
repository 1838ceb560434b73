/*
 * Binds ten rows of a settings panel to the nodes CyvaRix/Data/P1 through P10 of an XML report
 * document. LoadData reads each node's three names into an FLP field and its Decimal text into a
 * spinner. While it does so, IsLoadingData is raised so the change events wired in the constructor
 * do not set IsDirty. A row's selection changes only through its text box button, which asks the
 * base class's GetFLP for a new FLP, and later changes flag IsDirty through OnUpdate. UpdateData
 * writes the FLP fields and spinner values back into the same document, and Clear or the Reset
 * button empties every row.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// Settings panel for up to ten facility/location/parameter items, each with its own
    /// decimal-places setting. Item N is read from and written to the node "CyvaRix/Data/PN" of
    /// the report XML, and the label "tPN" shows its row. A remarks tag such as "%%tP1.Sum%%"
    /// refers to that row.
    /// </summary>
    public class frmAdditionalParams : baseReportDialog
    {
        #region Private Members
        /// <summary>
        /// Current selection for row 1. The read-only text box only shows its ToString() form, and
        /// UpdateData writes the names from this field rather than from the box. Fields _flp2 to
        /// _flp10 play the same part for their rows.
        /// </summary>
        private FLP _flp1 = new FLP();
        private FLP _flp2 = new FLP();
        private FLP _flp3 = new FLP();
        private FLP _flp4 = new FLP();
        private FLP _flp5 = new FLP();
        private FLP _flp6 = new FLP();
        private FLP _flp7 = new FLP();
        private FLP _flp8 = new FLP();
        private FLP _flp9 = new FLP();
        private FLP _flp10 = new FLP();
        #endregion

        #region IContainer Members
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Header label; its designer text "Parameter" is replaced each time LoadData runs.
        /// </summary>
        private Label lblColumn;
        #endregion

        /// <summary>
        /// Builds the controls, then hooks every text box and spinner to the single OnUpdate
        /// handler.
        /// </summary>
        public frmAdditionalParams()
        {
            // Must run before the subscriptions below, because it creates the controls;
            // subscribing first would dereference null fields.
            InitializeComponent();

            // TextChanged fires whenever LoadData or a button handler sets a row's text. A loaded
            // selection is ignored because IsLoadingData is raised, while a picked one marks the
            // panel dirty.
            atbLocationParameter1.TextChanged += OnUpdate;
            atbLocationParameter2.TextChanged += OnUpdate;
            atbLocationParameter3.TextChanged += OnUpdate;
            atbLocationParameter4.TextChanged += OnUpdate;
            atbLocationParameter5.TextChanged += OnUpdate;
            atbLocationParameter6.TextChanged += OnUpdate;
            atbLocationParameter7.TextChanged += OnUpdate;
            atbLocationParameter8.TextChanged += OnUpdate;
            atbLocationParameter9.TextChanged += OnUpdate;
            atbLocationParameter10.TextChanged += OnUpdate;
            // ValueChanged covers the spinners, whether the user steps them or code assigns a
            // different value; assigning the value a spinner already holds raises no event.
            nupdnDecimal1.ValueChanged += OnUpdate;
            nupdnDecimal2.ValueChanged += OnUpdate;
            nupdnDecimal3.ValueChanged += OnUpdate;
            nupdnDecimal4.ValueChanged += OnUpdate;
            nupdnDecimal5.ValueChanged += OnUpdate;
            nupdnDecimal6.ValueChanged += OnUpdate;
            nupdnDecimal7.ValueChanged += OnUpdate;
            nupdnDecimal8.ValueChanged += OnUpdate;
            nupdnDecimal9.ValueChanged += OnUpdate;
            nupdnDecimal10.ValueChanged += OnUpdate;
            
        }

        // Public Methods
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // Set even when ReportSource is null, so the header reads this text after every call.
            lblColumn.Text = "Additional Parameters for Remarks";
            // With a null document nothing else changes: the FLP fields and controls keep whatever
            // they held before.
            if (ReportSource != null)
            {
                // Raised before any control is set so OnUpdate ignores the TextChanged and
                // ValueChanged events that the assignments below raise.
                this.IsLoadingData = true;
                XmlNode xmlP;

                // Each row is read independently. A missing PN node skips that row entirely,
                // leaving its field, text box and spinner as they were rather than resetting them.
                xmlP = ReportSource.SelectSingleNode("CyvaRix/Data/P1");
                if (xmlP != null)
                {
                    // The three names are read in facility, location, parameter order to match the
                    // FLP constructor's arguments; the text box then shows the FLP's own
                    // ToString() form.
                    _flp1 = new FLP(xmlP.SelectNodeTextOrReportError("FacName"),
                                    xmlP.SelectNodeTextOrReportError("LocName"),
                                    xmlP.SelectNodeTextOrReportError("ParName"));
                    atbLocationParameter1.Text = _flp1.ToString();

                    int digits = 0;
                    // A missing or non-numeric "Decimal" text falls back to 0. A parsed value
                    // outside the control's range of 0 to 10, for which NumericUpDown would throw
                    // ArgumentOutOfRangeException, is brought to the nearest end. For example,
                    // "12" becomes 10, while "abc" becomes 0.
                    if (Int32.TryParse(xmlP.SelectNodeTextOrReportError("Decimal"), out digits))
                        nupdnDecimal1.Value = Math.Max(nupdnDecimal1.Minimum, Math.Min(nupdnDecimal1.Maximum, (decimal)digits));
                    else
                        nupdnDecimal1.Value = 0;
                        
                }


                // Row 2 follows the same steps as row 1, using _flp2, atbLocationParameter2 and
                // nupdnDecimal2.
                xmlP = ReportSource.SelectSingleNode("CyvaRix/Data/P2");
                if (xmlP != null)
                {
                    _flp2 = new FLP(xmlP.SelectNodeTextOrReportError("FacName"),
                                    xmlP.SelectNodeTextOrReportError("LocName"),
                                    xmlP.SelectNodeTextOrReportError("ParName"));
                    atbLocationParameter2.Text = _flp2.ToString();

                    int digits = 0;
                    // Same parse and clamp as row 1. A text of "-3" parses to -3, Math.Min keeps
                    // -3, and Math.Max raises it to the spinner's default Minimum of 0.
                    if (Int32.TryParse(xmlP.SelectNodeTextOrReportError("Decimal"), out digits))
                        nupdnDecimal2.Value = Math.Max(nupdnDecimal2.Minimum, Math.Min(nupdnDecimal2.Maximum, (decimal)digits));
                    else
                        nupdnDecimal2.Value = 0;

                }


                // Row 3. The node path, field and controls change together, so a new row needs all
                // of them plus its own designer controls and handler.
                xmlP = ReportSource.SelectSingleNode("CyvaRix/Data/P3");
                if (xmlP != null)
                {
                    _flp3 = new FLP(xmlP.SelectNodeTextOrReportError("FacName"),
                                    xmlP.SelectNodeTextOrReportError("LocName"),
                                    xmlP.SelectNodeTextOrReportError("ParName"));
                    atbLocationParameter3.Text = _flp3.ToString();

                    int digits = 0;
                    // A text of "7" parses to 7 and is kept as is, since it already lies within 0
                    // to 10.
                    if (Int32.TryParse(xmlP.SelectNodeTextOrReportError("Decimal"), out digits))
                        nupdnDecimal3.Value = Math.Max(nupdnDecimal3.Minimum, Math.Min(nupdnDecimal3.Maximum, (decimal)digits));
                    else
                        nupdnDecimal3.Value = 0;

                }


                xmlP = ReportSource.SelectSingleNode("CyvaRix/Data/P4");
                if (xmlP != null)
                {
                    _flp4 = new FLP(xmlP.SelectNodeTextOrReportError("FacName"),
                                    xmlP.SelectNodeTextOrReportError("LocName"),
                                    xmlP.SelectNodeTextOrReportError("ParName"));
                    atbLocationParameter4.Text = _flp4.ToString();

                    int digits = 0;
                    // A Decimal text of " 4 " with surrounding spaces still parses to 4, because
                    // Int32.TryParse accepts leading and trailing white space.
                    if (Int32.TryParse(xmlP.SelectNodeTextOrReportError("Decimal"), out digits))
                        nupdnDecimal4.Value = Math.Max(nupdnDecimal4.Minimum, Math.Min(nupdnDecimal4.Maximum, (decimal)digits));
                    else
                        nupdnDecimal4.Value = 0;

                }

                xmlP = ReportSource.SelectSingleNode("CyvaRix/Data/P5");
                if (xmlP != null)
                {
                    _flp5 = new FLP(xmlP.SelectNodeTextOrReportError("FacName"),
                                    xmlP.SelectNodeTextOrReportError("LocName"),
                                    xmlP.SelectNodeTextOrReportError("ParName"));
                    atbLocationParameter5.Text = _flp5.ToString();

                    int digits = 0;
                    // A value such as "2.5" fails Int32.TryParse, which accepts no decimal point,
                    // so the spinner falls back to 0 rather than rounding to 2 or 3.
                    if (Int32.TryParse(xmlP.SelectNodeTextOrReportError("Decimal"), out digits))
                        nupdnDecimal5.Value = Math.Max(nupdnDecimal5.Minimum, Math.Min(nupdnDecimal5.Maximum, (decimal)digits));
                    else
                        nupdnDecimal5.Value = 0;

                }

                xmlP = ReportSource.SelectSingleNode("CyvaRix/Data/P6");
                if (xmlP != null)
                {
                    _flp6 = new FLP(xmlP.SelectNodeTextOrReportError("FacName"),
                                    xmlP.SelectNodeTextOrReportError("LocName"),
                                    xmlP.SelectNodeTextOrReportError("ParName"));
                    atbLocationParameter6.Text = _flp6.ToString();

                    int digits = 0;
                    // A number beyond the int range, such as "99999999999", also fails TryParse
                    // and gives 0, not the clamped 10.
                    if (Int32.TryParse(xmlP.SelectNodeTextOrReportError("Decimal"), out digits))
                        nupdnDecimal6.Value = Math.Max(nupdnDecimal6.Minimum, Math.Min(nupdnDecimal6.Maximum, (decimal)digits));
                    else
                        nupdnDecimal6.Value = 0;

                }

                // Rows 7 to 10 continue with identical handling; only the node name and the field
                // and controls it feeds differ.
                xmlP = ReportSource.SelectSingleNode("CyvaRix/Data/P7");
                if (xmlP != null)
                {
                    _flp7 = new FLP(xmlP.SelectNodeTextOrReportError("FacName"),
                                    xmlP.SelectNodeTextOrReportError("LocName"),
                                    xmlP.SelectNodeTextOrReportError("ParName"));
                    atbLocationParameter7.Text = _flp7.ToString();

                    int digits = 0;
                    if (Int32.TryParse(xmlP.SelectNodeTextOrReportError("Decimal"), out digits))
                        nupdnDecimal7.Value = Math.Max(nupdnDecimal7.Minimum, Math.Min(nupdnDecimal7.Maximum, (decimal)digits));
                    else
                        nupdnDecimal7.Value = 0;

                }

                xmlP = ReportSource.SelectSingleNode("CyvaRix/Data/P8");
                if (xmlP != null)
                {
                    _flp8 = new FLP(xmlP.SelectNodeTextOrReportError("FacName"),
                                    xmlP.SelectNodeTextOrReportError("LocName"),
                                    xmlP.SelectNodeTextOrReportError("ParName"));
                    atbLocationParameter8.Text = _flp8.ToString();

                    int digits = 0;
                    if (Int32.TryParse(xmlP.SelectNodeTextOrReportError("Decimal"), out digits))
                        nupdnDecimal8.Value = Math.Max(nupdnDecimal8.Minimum, Math.Min(nupdnDecimal8.Maximum, (decimal)digits));
                    else
                        nupdnDecimal8.Value = 0;

                }

                xmlP = ReportSource.SelectSingleNode("CyvaRix/Data/P9");
                if (xmlP != null)
                {
                    _flp9 = new FLP(xmlP.SelectNodeTextOrReportError("FacName"),
                                    xmlP.SelectNodeTextOrReportError("LocName"),
                                    xmlP.SelectNodeTextOrReportError("ParName"));
                    atbLocationParameter9.Text = _flp9.ToString();

                    int digits = 0;
                    if (Int32.TryParse(xmlP.SelectNodeTextOrReportError("Decimal"), out digits))
                        nupdnDecimal9.Value = Math.Max(nupdnDecimal9.Minimum, Math.Min(nupdnDecimal9.Maximum, (decimal)digits));
                    else
                        nupdnDecimal9.Value = 0;

                }

                // P10 is the last row read. The panel has no eleventh row, and no node numbered
                // above P10 is read.
                xmlP = ReportSource.SelectSingleNode("CyvaRix/Data/P10");
                if (xmlP != null)
                {
                    _flp10 = new FLP(xmlP.SelectNodeTextOrReportError("FacName"),
                                    xmlP.SelectNodeTextOrReportError("LocName"),
                                    xmlP.SelectNodeTextOrReportError("ParName"));
                    atbLocationParameter10.Text = _flp10.ToString();

                    int digits = 0;
                    // For row 10, a text of "10" is kept as the upper bound itself, while "11" is
                    // brought down to 10.
                    if (Int32.TryParse(xmlP.SelectNodeTextOrReportError("Decimal"), out digits))
                        nupdnDecimal10.Value = Math.Max(nupdnDecimal10.Minimum, Math.Min(nupdnDecimal10.Maximum, (decimal)digits));
                    else
                        nupdnDecimal10.Value = 0;

                }


                // Lowered only after all ten rows are set, so every event raised during the load
                // is ignored and later changes by the user mark the panel dirty.
                this.IsLoadingData = false;
            }
        }

        /// <summary>
        /// Writes the row state back into ReportSource in place and returns that same instance; a
        /// null document is returned as null. Nodes are only overwritten, never created, so a row
        /// whose PN node or child nodes are absent from the document is not stored.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode xmlNode;
                XmlNode xmlP = ReportSource.SelectSingleNode("CyvaRix/Data/P1");
                if (xmlP != null)
                {
                    // The three name nodes are looked up together and written only if all three
                    // exist. If any one is missing, none of them changes, so a row never ends up
                    // holding names from two different selections.
                    xmlNode = xmlP.SelectSingleNode("FacName");
                    XmlNode xmlLocNode = xmlP.SelectSingleNode("LocName");
                    XmlNode xmlParNode = xmlP.SelectSingleNode("ParName");
                    if (xmlNode != null && xmlLocNode != null && xmlParNode != null)
                    {
                        // Names come from _flp1, not from the text box, so the stored value is
                        // whatever LoadData or the last button pick put there. A row never loaded
                        // or picked writes whatever a default FLP holds.
                        xmlNode.InnerText = _flp1.FacName;
                        xmlLocNode.InnerText = _flp1.LocName;
                        xmlParNode.InnerText = _flp1.ParName;
                    }

                    // Decimal is handled apart from the names: it is written whenever its node
                    // exists, even when the name nodes are incomplete.
                    xmlNode = xmlP.SelectSingleNode("Decimal");
                    if (xmlNode != null)
                        xmlNode.InnerText = (nupdnDecimal1.Value).ToString();
                }

                // Rows 2 to 10 repeat the same all-or-nothing name write and the separate Decimal
                // write.
                xmlP = ReportSource.SelectSingleNode("CyvaRix/Data/P2");
                if (xmlP != null)
                {
                    xmlNode = xmlP.SelectSingleNode("FacName");
                    XmlNode xmlLocNode = xmlP.SelectSingleNode("LocName");
                    XmlNode xmlParNode = xmlP.SelectSingleNode("ParName");
                    if (xmlNode != null && xmlLocNode != null && xmlParNode != null)
                    {
                        xmlNode.InnerText = _flp2.FacName;
                        xmlLocNode.InnerText = _flp2.LocName;
                        xmlParNode.InnerText = _flp2.ParName;
                    }

                    // The spinner's decimal value is written with decimal.ToString(). A whole
                    // value such as 3 becomes "3", which LoadData's Int32.TryParse reads back as
                    // 3.
                    xmlNode = xmlP.SelectSingleNode("Decimal");
                    if (xmlNode != null)
                        xmlNode.InnerText = (nupdnDecimal2.Value).ToString();
                }

                xmlP = ReportSource.SelectSingleNode("CyvaRix/Data/P3");
                if (xmlP != null)
                {
                    xmlNode = xmlP.SelectSingleNode("FacName");
                    XmlNode xmlLocNode = xmlP.SelectSingleNode("LocName");
                    XmlNode xmlParNode = xmlP.SelectSingleNode("ParName");
                    if (xmlNode != null && xmlLocNode != null && xmlParNode != null)
                    {
                        xmlNode.InnerText = _flp3.FacName;
                        xmlLocNode.InnerText = _flp3.LocName;
                        xmlParNode.InnerText = _flp3.ParName;
                    }

                    xmlNode = xmlP.SelectSingleNode("Decimal");
                    if (xmlNode != null)
                        xmlNode.InnerText = (nupdnDecimal3.Value).ToString();
                }

                xmlP = ReportSource.SelectSingleNode("CyvaRix/Data/P4");
                if (xmlP != null)
                {
                    xmlNode = xmlP.SelectSingleNode("FacName");
                    XmlNode xmlLocNode = xmlP.SelectSingleNode("LocName");
                    XmlNode xmlParNode = xmlP.SelectSingleNode("ParName");
                    if (xmlNode != null && xmlLocNode != null && xmlParNode != null)
                    {
                        xmlNode.InnerText = _flp4.FacName;
                        xmlLocNode.InnerText = _flp4.LocName;
                        xmlParNode.InnerText = _flp4.ParName;
                    }

                    xmlNode = xmlP.SelectSingleNode("Decimal");
                    if (xmlNode != null)
                        xmlNode.InnerText = (nupdnDecimal4.Value).ToString();
                }

                xmlP = ReportSource.SelectSingleNode("CyvaRix/Data/P5");
                if (xmlP != null)
                {
                    xmlNode = xmlP.SelectSingleNode("FacName");
                    XmlNode xmlLocNode = xmlP.SelectSingleNode("LocName");
                    XmlNode xmlParNode = xmlP.SelectSingleNode("ParName");
                    if (xmlNode != null && xmlLocNode != null && xmlParNode != null)
                    {
                        xmlNode.InnerText = _flp5.FacName;
                        xmlLocNode.InnerText = _flp5.LocName;
                        xmlParNode.InnerText = _flp5.ParName;
                    }

                    xmlNode = xmlP.SelectSingleNode("Decimal");
                    if (xmlNode != null)
                        xmlNode.InnerText = (nupdnDecimal5.Value).ToString();
                }

                xmlP = ReportSource.SelectSingleNode("CyvaRix/Data/P6");
                if (xmlP != null)
                {
                    xmlNode = xmlP.SelectSingleNode("FacName");
                    XmlNode xmlLocNode = xmlP.SelectSingleNode("LocName");
                    XmlNode xmlParNode = xmlP.SelectSingleNode("ParName");
                    if (xmlNode != null && xmlLocNode != null && xmlParNode != null)
                    {
                        xmlNode.InnerText = _flp6.FacName;
                        xmlLocNode.InnerText = _flp6.LocName;
                        xmlParNode.InnerText = _flp6.ParName;
                    }

                    xmlNode = xmlP.SelectSingleNode("Decimal");
                    if (xmlNode != null)
                        xmlNode.InnerText = (nupdnDecimal6.Value).ToString();
                }

                xmlP = ReportSource.SelectSingleNode("CyvaRix/Data/P7");
                if (xmlP != null)
                {
                    xmlNode = xmlP.SelectSingleNode("FacName");
                    XmlNode xmlLocNode = xmlP.SelectSingleNode("LocName");
                    XmlNode xmlParNode = xmlP.SelectSingleNode("ParName");
                    if (xmlNode != null && xmlLocNode != null && xmlParNode != null)
                    {
                        xmlNode.InnerText = _flp7.FacName;
                        xmlLocNode.InnerText = _flp7.LocName;
                        xmlParNode.InnerText = _flp7.ParName;
                    }

                    xmlNode = xmlP.SelectSingleNode("Decimal");
                    if (xmlNode != null)
                        xmlNode.InnerText = (nupdnDecimal7.Value).ToString();
                }

                xmlP = ReportSource.SelectSingleNode("CyvaRix/Data/P8");
                if (xmlP != null)
                {
                    xmlNode = xmlP.SelectSingleNode("FacName");
                    XmlNode xmlLocNode = xmlP.SelectSingleNode("LocName");
                    XmlNode xmlParNode = xmlP.SelectSingleNode("ParName");
                    if (xmlNode != null && xmlLocNode != null && xmlParNode != null)
                    {
                        xmlNode.InnerText = _flp8.FacName;
                        xmlLocNode.InnerText = _flp8.LocName;
                        xmlParNode.InnerText = _flp8.ParName;
                    }

                    xmlNode = xmlP.SelectSingleNode("Decimal");
                    if (xmlNode != null)
                        xmlNode.InnerText = (nupdnDecimal8.Value).ToString();
                }

                xmlP = ReportSource.SelectSingleNode("CyvaRix/Data/P9");
                if (xmlP != null)
                {
                    xmlNode = xmlP.SelectSingleNode("FacName");
                    XmlNode xmlLocNode = xmlP.SelectSingleNode("LocName");
                    XmlNode xmlParNode = xmlP.SelectSingleNode("ParName");
                    if (xmlNode != null && xmlLocNode != null && xmlParNode != null)
                    {
                        xmlNode.InnerText = _flp9.FacName;
                        xmlLocNode.InnerText = _flp9.LocName;
                        xmlParNode.InnerText = _flp9.ParName;
                    }

                    xmlNode = xmlP.SelectSingleNode("Decimal");
                    if (xmlNode != null)
                        xmlNode.InnerText = (nupdnDecimal9.Value).ToString();
                }

                // As in loading, no node beyond P10 is written.
                xmlP = ReportSource.SelectSingleNode("CyvaRix/Data/P10");
                if (xmlP != null)
                {
                    xmlNode = xmlP.SelectSingleNode("FacName");
                    XmlNode xmlLocNode = xmlP.SelectSingleNode("LocName");
                    XmlNode xmlParNode = xmlP.SelectSingleNode("ParName");
                    if (xmlNode != null && xmlLocNode != null && xmlParNode != null)
                    {
                        xmlNode.InnerText = _flp10.FacName;
                        xmlLocNode.InnerText = _flp10.LocName;
                        xmlParNode.InnerText = _flp10.ParName;
                    }

                    xmlNode = xmlP.SelectSingleNode("Decimal");
                    if (xmlNode != null)
                        xmlNode.InnerText = (nupdnDecimal10.Value).ToString();
                }

            }

            // The same object that was passed in, so callers may use either reference afterwards.
            return ReportSource;
        }

        #region Methods
        /// <summary>
        /// Resets every row to a default FLP, an empty text and zero decimals. IsLoadingData is not
        /// raised here, so each text or value that actually changes fires OnUpdate and marks the
        /// panel dirty. Rows that are already empty and at 0 raise no event.
        /// </summary>
        public override void Clear()
        {
            _flp1 = new FLP();
            _flp2 = new FLP();
            _flp3 = new FLP();
            _flp4 = new FLP();
            _flp5 = new FLP();
            _flp6 = new FLP();
            _flp7 = new FLP();
            _flp8 = new FLP();
            _flp9 = new FLP();
            _flp10 = new FLP();


            // Assigning null leaves each box empty, since a control's Text setter stores null as
            // an empty string.
            atbLocationParameter1.Text = null;
            atbLocationParameter2.Text = null;
            atbLocationParameter3.Text = null;
            atbLocationParameter4.Text = null;
            atbLocationParameter5.Text = null;
            atbLocationParameter6.Text = null;
            atbLocationParameter7.Text = null;
            atbLocationParameter8.Text = null;
            atbLocationParameter9.Text = null;
            atbLocationParameter10.Text = null;

            // 0 is the spinners' Minimum, so this assignment always lies within range.
            nupdnDecimal1.Value = 0;
            nupdnDecimal2.Value = 0;
            nupdnDecimal3.Value = 0;
            nupdnDecimal4.Value = 0;
            nupdnDecimal5.Value = 0;
            nupdnDecimal6.Value = 0;
            nupdnDecimal7.Value = 0;
            nupdnDecimal8.Value = 0;
            nupdnDecimal9.Value = 0;
            nupdnDecimal10.Value = 0;

        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Passes the current row 1 selection to the base class's GetFLP and takes back a result. A
        /// null result leaves both the field and the text box unchanged.
        /// </summary>
        private void atbLocationParameter1_OnButtonClick(object sender, EventArgs e)
        {
            try
            {

                FLP flpOut = base.GetFLP(_flp1);

                if (flpOut != null)
                {
                    // The field is replaced with a new FLP built from the result, and the box text
                    // is then set from that same new object.
                    _flp1 = new FLP(flpOut);
                    // Setting the text raises TextChanged, which reaches OnUpdate and marks the
                    // panel dirty whenever IsLoadingData is not set.
                    atbLocationParameter1.Text = _flp1.ToString();
                }
            }
            catch (System.Exception dar)
            {

            }

        }

        /// <summary>
        /// The handlers for rows 2 to 10 match row 1. Each is tied to its own _flp field and text
        /// box through the OnButtonClick wiring in InitializeComponent.
        /// </summary>
        private void atbLocationParameter2_OnButtonClick(object sender, EventArgs e)
        {
            try
            {

                FLP flpOut = base.GetFLP(_flp2);

                if (flpOut != null)
                {
                    _flp2 = new FLP(flpOut);
                    atbLocationParameter2.Text = _flp2.ToString();
                }
            }
            catch (System.Exception dar)
            {

            }

        }

        private void atbLocationParameter3_OnButtonClick(object sender, EventArgs e)
        {
            try
            {

                FLP flpOut = base.GetFLP(_flp3);

                if (flpOut != null)
                {
                    _flp3 = new FLP(flpOut);
                    atbLocationParameter3.Text = _flp3.ToString();
                }
            }
            catch (System.Exception dar)
            {

            }

        }

        private void atbLocationParameter4_OnButtonClick(object sender, EventArgs e)
        {
            try
            {

                FLP flpOut = base.GetFLP(_flp4);

                if (flpOut != null)
                {
                    _flp4 = new FLP(flpOut);
                    atbLocationParameter4.Text = _flp4.ToString();
                }
            }
            catch (System.Exception dar)
            {

            }

        }

        private void atbLocationParameter5_OnButtonClick(object sender, EventArgs e)
        {
            try
            {

                FLP flpOut = base.GetFLP(_flp5);

                if (flpOut != null)
                {
                    _flp5 = new FLP(flpOut);
                    atbLocationParameter5.Text = _flp5.ToString();
                }
            }
            catch (System.Exception dar)
            {

            }

        }

        private void atbLocationParameter6_OnButtonClick(object sender, EventArgs e)
        {
            try
            {

                FLP flpOut = base.GetFLP(_flp6);

                if (flpOut != null)
                {
                    _flp6 = new FLP(flpOut);
                    atbLocationParameter6.Text = _flp6.ToString();
                }
            }
            catch (System.Exception dar)
            {

            }

        }

        private void atbLocationParameter7_OnButtonClick(object sender, EventArgs e)
        {
            try
            {

                FLP flpOut = base.GetFLP(_flp7);

                if (flpOut != null)
                {
                    _flp7 = new FLP(flpOut);
                    atbLocationParameter7.Text = _flp7.ToString();
                }
            }
            catch (System.Exception dar)
            {

            }

        }

        private void atbLocationParameter8_OnButtonClick(object sender, EventArgs e)
        {
            try
            {

                FLP flpOut = base.GetFLP(_flp8);

                if (flpOut != null)
                {
                    _flp8 = new FLP(flpOut);
                    atbLocationParameter8.Text = _flp8.ToString();
                }
            }
            catch (System.Exception dar)
            {

            }

        }

        private void atbLocationParameter9_OnButtonClick(object sender, EventArgs e)
        {
            try
            {

                FLP flpOut = base.GetFLP(_flp9);

                if (flpOut != null)
                {
                    _flp9 = new FLP(flpOut);
                    atbLocationParameter9.Text = _flp9.ToString();
                }
            }
            catch (System.Exception dar)
            {

            }

        }

        private void atbLocationParameter10_OnButtonClick(object sender, EventArgs e)
        {
            try
            {

                // Row 10's handler ignores sender, like the others, because each handler is bound
                // to exactly one text box.
                FLP flpOut = base.GetFLP(_flp10);

                if (flpOut != null)
                {
                    _flp10 = new FLP(flpOut);
                    atbLocationParameter10.Text = _flp10.ToString();
                }
            }
            catch (System.Exception dar)
            {

            }

        }



        /// <summary>
        /// Runs the same Clear as the overridden method. The button has TabStop turned off, so
        /// keyboard tabbing passes over it.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            this.Clear();
        }

        #endregion

        #region Event Processors

        /// <summary>
        /// Change hook shared by all twenty controls: ten TextChanged and ten ValueChanged
        /// subscriptions. It only ever sets IsDirty to true and never clears it.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!this.IsLoadingData)
                this.IsDirty = true;
        }

        #endregion


        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and it is not null. base.Dispose
            // runs in both cases and disposes the form's child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Row controls. Each atbLocationParameterN is read-only, so the user cannot type into it,
        /// and its button raises OnButtonClick, which InitializeComponent wires to the matching
        /// handler.
        /// </summary>
        private ZendeLiaTextBox atbLocationParameter1;
        private Label lblDecimals;
        private Button btnReset;
        private Label lblExampleText;
        private Label lblP1;
        private Label lblP2;
        private ZendeLiaTextBox atbLocationParameter2;
        private Label lblP3;
        private ZendeLiaTextBox atbLocationParameter3;
        private Label lblP4;
        private ZendeLiaTextBox atbLocationParameter4;
        private Label lblP5;
        private ZendeLiaTextBox atbLocationParameter5;
        private Label lblP6;
        private ZendeLiaTextBox atbLocationParameter6;
        private Label lblP7;
        private ZendeLiaTextBox atbLocationParameter7;
        private Label lblP8;
        private ZendeLiaTextBox atbLocationParameter8;
        private Label lblP9;
        private ZendeLiaTextBox atbLocationParameter9;
        private Label lblP10;
        private ZendeLiaTextBox atbLocationParameter10;
        /// <summary>
        /// Labels naming the summary values Sum, Avg, Count, Min, Max and GMean shown as available
        /// in remarks tags. They are display only, and no code here reads them.
        /// </summary>
        private Label lblSum;
        private Label lblAvg;
        private Label lblCount;
        private Label lblGMean;
        private Label lblMax;
        private Label lblMin;
        private Label lblSumValsText;
        private Label lblExample;
        /// <summary>
        /// Spinners holding each row's decimal places. The designer sets Maximum to 10 and leaves
        /// Minimum at its default of 0, which is the range LoadData clamps to.
        /// </summary>
        private NumericUpDown nupdnDecimal1;
        private NumericUpDown nupdnDecimal2;
        private NumericUpDown nupdnDecimal3;
        private NumericUpDown nupdnDecimal4;
        private NumericUpDown nupdnDecimal5;
        private NumericUpDown nupdnDecimal6;
        private NumericUpDown nupdnDecimal7;
        private NumericUpDown nupdnDecimal8;
        private NumericUpDown nupdnDecimal9;
        private NumericUpDown nupdnDecimal10;

        /// <summary>
        /// Each spinner's Maximum is built with new decimal(new int[] {10, 0, 0, 0}), whose low 32
        /// bits are 10 and whose scale is 0, giving exactly 10. BeginInit and EndInit bracket the
        /// spinner setup, so their range checks are deferred until EndInit.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblColumn = new System.Windows.Forms.Label();
            this.atbLocationParameter1 = new ZendeLia.ZendeLiaTextBox();
            this.lblDecimals = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.lblExampleText = new System.Windows.Forms.Label();
            this.lblP1 = new System.Windows.Forms.Label();
            this.lblP2 = new System.Windows.Forms.Label();
            this.atbLocationParameter2 = new ZendeLia.ZendeLiaTextBox();
            this.lblP3 = new System.Windows.Forms.Label();
            this.atbLocationParameter3 = new ZendeLia.ZendeLiaTextBox();
            this.lblP4 = new System.Windows.Forms.Label();
            this.atbLocationParameter4 = new ZendeLia.ZendeLiaTextBox();
            this.lblP5 = new System.Windows.Forms.Label();
            this.atbLocationParameter5 = new ZendeLia.ZendeLiaTextBox();
            this.lblP6 = new System.Windows.Forms.Label();
            this.atbLocationParameter6 = new ZendeLia.ZendeLiaTextBox();
            this.lblP7 = new System.Windows.Forms.Label();
            this.atbLocationParameter7 = new ZendeLia.ZendeLiaTextBox();
            this.lblP8 = new System.Windows.Forms.Label();
            this.atbLocationParameter8 = new ZendeLia.ZendeLiaTextBox();
            this.lblP9 = new System.Windows.Forms.Label();
            this.atbLocationParameter9 = new ZendeLia.ZendeLiaTextBox();
            this.lblP10 = new System.Windows.Forms.Label();
            this.atbLocationParameter10 = new ZendeLia.ZendeLiaTextBox();
            this.lblSum = new System.Windows.Forms.Label();
            this.lblAvg = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.lblGMean = new System.Windows.Forms.Label();
            this.lblMax = new System.Windows.Forms.Label();
            this.lblMin = new System.Windows.Forms.Label();
            this.lblSumValsText = new System.Windows.Forms.Label();
            this.lblExample = new System.Windows.Forms.Label();
            this.nupdnDecimal1 = new System.Windows.Forms.NumericUpDown();
            this.nupdnDecimal2 = new System.Windows.Forms.NumericUpDown();
            this.nupdnDecimal3 = new System.Windows.Forms.NumericUpDown();
            this.nupdnDecimal4 = new System.Windows.Forms.NumericUpDown();
            this.nupdnDecimal5 = new System.Windows.Forms.NumericUpDown();
            this.nupdnDecimal6 = new System.Windows.Forms.NumericUpDown();
            this.nupdnDecimal7 = new System.Windows.Forms.NumericUpDown();
            this.nupdnDecimal8 = new System.Windows.Forms.NumericUpDown();
            this.nupdnDecimal9 = new System.Windows.Forms.NumericUpDown();
            this.nupdnDecimal10 = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal10)).BeginInit();
            this.SuspendLayout();
            // 
            // lblColumn
            // 
            this.lblColumn.AutoSize = true;
            this.lblColumn.Location = new System.Drawing.Point(12, 9);
            this.lblColumn.Name = "lblColumn";
            this.lblColumn.Size = new System.Drawing.Size(55, 13);
            this.lblColumn.TabIndex = 0;
            this.lblColumn.Text = "Parameter";
            // 
            // atbLocationParameter1
            // 
            this.atbLocationParameter1.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameter1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameter1.Location = new System.Drawing.Point(41, 156);
            this.atbLocationParameter1.Name = "atbLocationParameter1";
            this.atbLocationParameter1.ReadOnly = true;
            this.atbLocationParameter1.Size = new System.Drawing.Size(278, 20);
            this.atbLocationParameter1.TabIndex = 11;
            this.atbLocationParameter1.OnButtonClick += new System.EventHandler(this.atbLocationParameter1_OnButtonClick);
            // 
            // lblDecimals
            // 
            this.lblDecimals.AutoSize = true;
            this.lblDecimals.Location = new System.Drawing.Point(316, 140);
            this.lblDecimals.Name = "lblDecimals";
            this.lblDecimals.Size = new System.Drawing.Size(53, 13);
            this.lblDecimals.TabIndex = 12;
            this.lblDecimals.Text = "Decimals:";
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(305, 37);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(55, 23);
            this.btnReset.TabIndex = 41;
            this.btnReset.TabStop = false;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // lblExampleText
            // 
            this.lblExampleText.AutoSize = true;
            this.lblExampleText.Location = new System.Drawing.Point(12, 66);
            this.lblExampleText.Name = "lblExampleText";
            this.lblExampleText.Size = new System.Drawing.Size(211, 13);
            this.lblExampleText.TabIndex = 1;
            this.lblExampleText.Text = "Example tag to insert a value into Remarks:";
            // 
            // lblP1
            // 
            this.lblP1.AutoSize = true;
            this.lblP1.Location = new System.Drawing.Point(10, 159);
            this.lblP1.Name = "lblP1";
            this.lblP1.Size = new System.Drawing.Size(23, 13);
            this.lblP1.TabIndex = 10;
            this.lblP1.Text = "tP1";
            // 
            // lblP2
            // 
            this.lblP2.AutoSize = true;
            this.lblP2.Location = new System.Drawing.Point(10, 185);
            this.lblP2.Name = "lblP2";
            this.lblP2.Size = new System.Drawing.Size(23, 13);
            this.lblP2.TabIndex = 14;
            this.lblP2.Text = "tP2";
            // 
            // atbLocationParameter2
            // 
            this.atbLocationParameter2.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameter2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameter2.Location = new System.Drawing.Point(41, 182);
            this.atbLocationParameter2.Name = "atbLocationParameter2";
            this.atbLocationParameter2.ReadOnly = true;
            this.atbLocationParameter2.Size = new System.Drawing.Size(278, 20);
            this.atbLocationParameter2.TabIndex = 15;
            this.atbLocationParameter2.OnButtonClick += new System.EventHandler(this.atbLocationParameter2_OnButtonClick);
            // 
            // lblP3
            // 
            this.lblP3.AutoSize = true;
            this.lblP3.Location = new System.Drawing.Point(10, 211);
            this.lblP3.Name = "lblP3";
            this.lblP3.Size = new System.Drawing.Size(23, 13);
            this.lblP3.TabIndex = 17;
            this.lblP3.Text = "tP3";
            // 
            // atbLocationParameter3
            // 
            this.atbLocationParameter3.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameter3.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameter3.Location = new System.Drawing.Point(41, 208);
            this.atbLocationParameter3.Name = "atbLocationParameter3";
            this.atbLocationParameter3.ReadOnly = true;
            this.atbLocationParameter3.Size = new System.Drawing.Size(278, 20);
            this.atbLocationParameter3.TabIndex = 18;
            this.atbLocationParameter3.OnButtonClick += new System.EventHandler(this.atbLocationParameter3_OnButtonClick);
            // 
            // lblP4
            // 
            this.lblP4.AutoSize = true;
            this.lblP4.Location = new System.Drawing.Point(10, 237);
            this.lblP4.Name = "lblP4";
            this.lblP4.Size = new System.Drawing.Size(23, 13);
            this.lblP4.TabIndex = 20;
            this.lblP4.Text = "tP4";
            // 
            // atbLocationParameter4
            // 
            this.atbLocationParameter4.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameter4.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameter4.Location = new System.Drawing.Point(41, 234);
            this.atbLocationParameter4.Name = "atbLocationParameter4";
            this.atbLocationParameter4.ReadOnly = true;
            this.atbLocationParameter4.Size = new System.Drawing.Size(278, 20);
            this.atbLocationParameter4.TabIndex = 21;
            this.atbLocationParameter4.OnButtonClick += new System.EventHandler(this.atbLocationParameter4_OnButtonClick);
            // 
            // lblP5
            // 
            this.lblP5.AutoSize = true;
            this.lblP5.Location = new System.Drawing.Point(10, 263);
            this.lblP5.Name = "lblP5";
            this.lblP5.Size = new System.Drawing.Size(23, 13);
            this.lblP5.TabIndex = 23;
            this.lblP5.Text = "tP5";
            // 
            // atbLocationParameter5
            // 
            this.atbLocationParameter5.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameter5.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameter5.Location = new System.Drawing.Point(41, 260);
            this.atbLocationParameter5.Name = "atbLocationParameter5";
            this.atbLocationParameter5.ReadOnly = true;
            this.atbLocationParameter5.Size = new System.Drawing.Size(278, 20);
            this.atbLocationParameter5.TabIndex = 24;
            this.atbLocationParameter5.OnButtonClick += new System.EventHandler(this.atbLocationParameter5_OnButtonClick);
            // 
            // lblP6
            // 
            this.lblP6.AutoSize = true;
            this.lblP6.Location = new System.Drawing.Point(10, 304);
            this.lblP6.Name = "lblP6";
            this.lblP6.Size = new System.Drawing.Size(23, 13);
            this.lblP6.TabIndex = 26;
            this.lblP6.Text = "tP6";
            // 
            // atbLocationParameter6
            // 
            this.atbLocationParameter6.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameter6.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameter6.Location = new System.Drawing.Point(41, 301);
            this.atbLocationParameter6.Name = "atbLocationParameter6";
            this.atbLocationParameter6.ReadOnly = true;
            this.atbLocationParameter6.Size = new System.Drawing.Size(278, 20);
            this.atbLocationParameter6.TabIndex = 27;
            this.atbLocationParameter6.OnButtonClick += new System.EventHandler(this.atbLocationParameter6_OnButtonClick);
            // 
            // lblP7
            // 
            this.lblP7.AutoSize = true;
            this.lblP7.Location = new System.Drawing.Point(10, 330);
            this.lblP7.Name = "lblP7";
            this.lblP7.Size = new System.Drawing.Size(23, 13);
            this.lblP7.TabIndex = 29;
            this.lblP7.Text = "tP7";
            // 
            // atbLocationParameter7
            // 
            this.atbLocationParameter7.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameter7.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameter7.Location = new System.Drawing.Point(41, 327);
            this.atbLocationParameter7.Name = "atbLocationParameter7";
            this.atbLocationParameter7.ReadOnly = true;
            this.atbLocationParameter7.Size = new System.Drawing.Size(278, 20);
            this.atbLocationParameter7.TabIndex = 30;
            this.atbLocationParameter7.OnButtonClick += new System.EventHandler(this.atbLocationParameter7_OnButtonClick);
            // 
            // lblP8
            // 
            this.lblP8.AutoSize = true;
            this.lblP8.Location = new System.Drawing.Point(10, 356);
            this.lblP8.Name = "lblP8";
            this.lblP8.Size = new System.Drawing.Size(23, 13);
            this.lblP8.TabIndex = 32;
            this.lblP8.Text = "tP8";
            // 
            // atbLocationParameter8
            // 
            this.atbLocationParameter8.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameter8.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameter8.Location = new System.Drawing.Point(41, 353);
            this.atbLocationParameter8.Name = "atbLocationParameter8";
            this.atbLocationParameter8.ReadOnly = true;
            this.atbLocationParameter8.Size = new System.Drawing.Size(278, 20);
            this.atbLocationParameter8.TabIndex = 33;
            this.atbLocationParameter8.OnButtonClick += new System.EventHandler(this.atbLocationParameter8_OnButtonClick);
            // 
            // lblP9
            // 
            this.lblP9.AutoSize = true;
            this.lblP9.Location = new System.Drawing.Point(10, 382);
            this.lblP9.Name = "lblP9";
            this.lblP9.Size = new System.Drawing.Size(23, 13);
            this.lblP9.TabIndex = 35;
            this.lblP9.Text = "tP9";
            // 
            // atbLocationParameter9
            // 
            this.atbLocationParameter9.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameter9.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameter9.Location = new System.Drawing.Point(41, 379);
            this.atbLocationParameter9.Name = "atbLocationParameter9";
            this.atbLocationParameter9.ReadOnly = true;
            this.atbLocationParameter9.Size = new System.Drawing.Size(278, 20);
            this.atbLocationParameter9.TabIndex = 36;
            this.atbLocationParameter9.OnButtonClick += new System.EventHandler(this.atbLocationParameter9_OnButtonClick);
            // 
            // lblP10
            // 
            this.lblP10.AutoSize = true;
            this.lblP10.Location = new System.Drawing.Point(10, 408);
            this.lblP10.Name = "lblP10";
            this.lblP10.Size = new System.Drawing.Size(29, 13);
            this.lblP10.TabIndex = 38;
            this.lblP10.Text = "tP10";
            // 
            // atbLocationParameter10
            // 
            this.atbLocationParameter10.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameter10.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameter10.Location = new System.Drawing.Point(41, 405);
            this.atbLocationParameter10.Name = "atbLocationParameter10";
            this.atbLocationParameter10.ReadOnly = true;
            this.atbLocationParameter10.Size = new System.Drawing.Size(278, 20);
            this.atbLocationParameter10.TabIndex = 39;
            this.atbLocationParameter10.OnButtonClick += new System.EventHandler(this.atbLocationParameter10_OnButtonClick);
            // 
            // lblSum
            // 
            this.lblSum.AutoSize = true;
            this.lblSum.Location = new System.Drawing.Point(31, 104);
            this.lblSum.Name = "lblSum";
            this.lblSum.Size = new System.Drawing.Size(28, 13);
            this.lblSum.TabIndex = 4;
            this.lblSum.Text = "Sum";
            // 
            // lblAvg
            // 
            this.lblAvg.AutoSize = true;
            this.lblAvg.Location = new System.Drawing.Point(65, 104);
            this.lblAvg.Name = "lblAvg";
            this.lblAvg.Size = new System.Drawing.Size(26, 13);
            this.lblAvg.TabIndex = 5;
            this.lblAvg.Text = "Avg";
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Location = new System.Drawing.Point(97, 104);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(35, 13);
            this.lblCount.TabIndex = 6;
            this.lblCount.Text = "Count";
            // 
            // lblGMean
            // 
            this.lblGMean.AutoSize = true;
            this.lblGMean.Location = new System.Drawing.Point(201, 104);
            this.lblGMean.Name = "lblGMean";
            this.lblGMean.Size = new System.Drawing.Size(42, 13);
            this.lblGMean.TabIndex = 9;
            this.lblGMean.Text = "GMean";
            // 
            // lblMax
            // 
            this.lblMax.AutoSize = true;
            this.lblMax.Location = new System.Drawing.Point(168, 104);
            this.lblMax.Name = "lblMax";
            this.lblMax.Size = new System.Drawing.Size(27, 13);
            this.lblMax.TabIndex = 8;
            this.lblMax.Text = "Max";
            // 
            // lblMin
            // 
            this.lblMin.AutoSize = true;
            this.lblMin.Location = new System.Drawing.Point(138, 104);
            this.lblMin.Name = "lblMin";
            this.lblMin.Size = new System.Drawing.Size(24, 13);
            this.lblMin.TabIndex = 7;
            this.lblMin.Text = "Min";
            // 
            // lblSumValsText
            // 
            this.lblSumValsText.AutoSize = true;
            this.lblSumValsText.Location = new System.Drawing.Point(12, 89);
            this.lblSumValsText.Name = "lblSumValsText";
            this.lblSumValsText.Size = new System.Drawing.Size(134, 13);
            this.lblSumValsText.TabIndex = 3;
            this.lblSumValsText.Text = "Summary Values Available:";
            // 
            // lblExample
            // 
            this.lblExample.AutoSize = true;
            this.lblExample.Location = new System.Drawing.Point(226, 66);
            this.lblExample.Name = "lblExample";
            this.lblExample.Size = new System.Drawing.Size(79, 13);
            this.lblExample.TabIndex = 2;
            this.lblExample.Text = "%%tP1.Sum%%";
            // 
            // nupdnDecimal1
            // 
            this.nupdnDecimal1.Location = new System.Drawing.Point(325, 157);
            this.nupdnDecimal1.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal1.Name = "nupdnDecimal1";
            this.nupdnDecimal1.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal1.TabIndex = 13;
            // 
            // nupdnDecimal2
            // 
            this.nupdnDecimal2.Location = new System.Drawing.Point(325, 183);
            this.nupdnDecimal2.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal2.Name = "nupdnDecimal2";
            this.nupdnDecimal2.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal2.TabIndex = 16;
            // 
            // nupdnDecimal3
            // 
            this.nupdnDecimal3.Location = new System.Drawing.Point(325, 209);
            this.nupdnDecimal3.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal3.Name = "nupdnDecimal3";
            this.nupdnDecimal3.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal3.TabIndex = 19;
            // 
            // nupdnDecimal4
            // 
            this.nupdnDecimal4.Location = new System.Drawing.Point(325, 235);
            this.nupdnDecimal4.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal4.Name = "nupdnDecimal4";
            this.nupdnDecimal4.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal4.TabIndex = 22;
            // 
            // nupdnDecimal5
            // 
            this.nupdnDecimal5.Location = new System.Drawing.Point(325, 261);
            this.nupdnDecimal5.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal5.Name = "nupdnDecimal5";
            this.nupdnDecimal5.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal5.TabIndex = 25;
            // 
            // nupdnDecimal6
            // 
            this.nupdnDecimal6.Location = new System.Drawing.Point(325, 302);
            this.nupdnDecimal6.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal6.Name = "nupdnDecimal6";
            this.nupdnDecimal6.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal6.TabIndex = 28;
            // 
            // nupdnDecimal7
            // 
            this.nupdnDecimal7.Location = new System.Drawing.Point(325, 328);
            this.nupdnDecimal7.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal7.Name = "nupdnDecimal7";
            this.nupdnDecimal7.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal7.TabIndex = 31;
            // 
            // nupdnDecimal8
            // 
            this.nupdnDecimal8.Location = new System.Drawing.Point(325, 354);
            this.nupdnDecimal8.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal8.Name = "nupdnDecimal8";
            this.nupdnDecimal8.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal8.TabIndex = 34;
            // 
            // nupdnDecimal9
            // 
            this.nupdnDecimal9.Location = new System.Drawing.Point(325, 380);
            this.nupdnDecimal9.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal9.Name = "nupdnDecimal9";
            this.nupdnDecimal9.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal9.TabIndex = 37;
            // 
            // nupdnDecimal10
            // 
            this.nupdnDecimal10.Location = new System.Drawing.Point(325, 406);
            this.nupdnDecimal10.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal10.Name = "nupdnDecimal10";
            this.nupdnDecimal10.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal10.TabIndex = 40;
            // 
            // frmAdditionalParams
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.nupdnDecimal10);
            this.Controls.Add(this.nupdnDecimal9);
            this.Controls.Add(this.nupdnDecimal8);
            this.Controls.Add(this.nupdnDecimal7);
            this.Controls.Add(this.nupdnDecimal6);
            this.Controls.Add(this.nupdnDecimal5);
            this.Controls.Add(this.nupdnDecimal4);
            this.Controls.Add(this.nupdnDecimal3);
            this.Controls.Add(this.nupdnDecimal2);
            this.Controls.Add(this.nupdnDecimal1);
            this.Controls.Add(this.lblExample);
            this.Controls.Add(this.lblSumValsText);
            this.Controls.Add(this.lblGMean);
            this.Controls.Add(this.lblMax);
            this.Controls.Add(this.lblMin);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.lblAvg);
            this.Controls.Add(this.lblSum);
            this.Controls.Add(this.lblP10);
            this.Controls.Add(this.atbLocationParameter10);
            this.Controls.Add(this.lblP9);
            this.Controls.Add(this.atbLocationParameter9);
            this.Controls.Add(this.lblP8);
            this.Controls.Add(this.atbLocationParameter8);
            this.Controls.Add(this.lblP7);
            this.Controls.Add(this.atbLocationParameter7);
            this.Controls.Add(this.lblP6);
            this.Controls.Add(this.atbLocationParameter6);
            this.Controls.Add(this.lblP5);
            this.Controls.Add(this.atbLocationParameter5);
            this.Controls.Add(this.lblP4);
            this.Controls.Add(this.atbLocationParameter4);
            this.Controls.Add(this.lblP3);
            this.Controls.Add(this.atbLocationParameter3);
            this.Controls.Add(this.lblP2);
            this.Controls.Add(this.atbLocationParameter2);
            this.Controls.Add(this.lblP1);
            this.Controls.Add(this.lblExampleText);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lblDecimals);
            this.Controls.Add(this.atbLocationParameter1);
            this.Controls.Add(this.lblColumn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmAdditionalParams";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumnGeneral1";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal10)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion



    }
}
