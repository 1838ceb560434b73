namespace CyvaRix
{
    using System;
    using System.Xml;
    using ZendeLia;

    public partial class frmCol5 : baseReportDialog
    {
        #region Attributes

        /// <summary>Facility, Locaiton and Parameter.</summary>
        private FLP _flp = new FLP();

        #endregion

        #region Constructors and Destructor

        /// <summary>Constructor</summary>
        public frmCol5()
        {
            this.InitializeComponent();

            // Attach events to controls.
            this.txtSourceID.TextChanged += this.OnUpdate;
            this.txtName.TextChanged += this.OnUpdate;
            this.atbLocationParameter.TextChanged += this.OnUpdate;
            this.nupdnDecimal.ValueChanged += this.OnUpdate;
        } // end of frmCol5()

        #endregion

        #region Override Methods

        /// <summary>
        /// Read the report data and update it into the controls.
        /// </summary>
        /// <param name="ReportSource">XML report data to read</param>
        /// <param name="ItemID"></param>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // The flag keeps the TextChanged and ValueChanged handlers from marking the report
                // dirty while the saved values are being copied into the controls.
                base.IsLoadingData = true;

                // The label shows which report column this panel edits. It replaces the designer
                // text "Parameter".
                lblColumn.Text = "Column5";

                // Find the database node for the column and parse it into this dialog box.
                XmlNode DataNode = null;

                DataNode = ReportSource.SelectSingleNode(@"CyvaRix/Data/Column5");
                if (DataNode != null)
                {
                    // The three names are kept in _flp so that UpdateData writes back exactly what
                    // was read, even though the box only shows _flp.ToString().
                    _flp = new FLP(
                        XmlNodeEx.SelectNodeTextOrReportError(DataNode, "FacName"),
                        XmlNodeEx.SelectNodeTextOrReportError(DataNode, "LocName"),
                        XmlNodeEx.SelectNodeTextOrReportError(DataNode, "ParName"));
                    this.atbLocationParameter.Text = _flp.ToString();

                    int Decimal;
                    // A Decimal value that is empty or not a number falls back to 0. A parsed
                    // value must lie within 0 to 10, because the spinner's Minimum is 0 and its
                    // Maximum is 10; NumericUpDown throws for a value outside that range.
                    if (int.TryParse(XmlNodeEx.SelectNodeTextOrReportError(DataNode, "Decimal"), out Decimal)
                        && Decimal >= nupdnDecimal.Minimum && Decimal <= nupdnDecimal.Maximum)
                    {
                        nupdnDecimal.Value = Decimal;
                    }
                    else
                    {
                        nupdnDecimal.Value = 0;
                    }

                    txtSourceID.Text = XmlNodeEx.SelectNodeTextOrReportError(DataNode, "SourceID");
                    txtName.Text = XmlNodeEx.SelectNodeTextOrReportError(DataNode, "Name");
                }

                // The flag is cleared only after every control is filled, so user edits made later
                // mark the form dirty.
                base.IsLoadingData = false;
            }
        } // end of LoadData()

        /// <summary>
        /// Update controls' data and set the data into the XML document.
        /// </summary>
        /// <param name="ReportSource"></param>
        /// <param name="ItemID"></param>
        /// <returns></returns>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode NodeToUpdate;

                // Find the Report Database Node and update it with the data.
                XmlNode DataNode = ReportSource.SelectSingleNode(@"CyvaRix/Data/Column5");
                if (DataNode != null)
                {
                    XmlNode NodeFacName = DataNode.SelectSingleNode("FacName");
                    XmlNode NodeLocName = DataNode.SelectSingleNode("LocName");
                    XmlNode NodeParName = DataNode.SelectSingleNode("ParName");

                    // Facility, location and parameter are written together or not at all, so a
                    // partly present set of nodes is never left half updated.
                    if ((NodeFacName != null) && (NodeLocName != null) && (NodeParName != null))
                    {
                        NodeFacName.InnerText = _flp.FacName;
                        NodeLocName.InnerText = _flp.LocName;
                        NodeParName.InnerText = _flp.ParName;
                    } // end of if ((NodeFacName != null) && (NodeLocName != null) && (NodeParName != null))

                    NodeToUpdate = DataNode.SelectSingleNode("Decimal");
                    if (NodeToUpdate != null)
                    {
                        // The spinner holds whole numbers, so a value of 2 is written as "2".
                        NodeToUpdate.InnerText = this.nupdnDecimal.Value.ToString();
                    }

                    // Missing child nodes are skipped, not created; only nodes already in the
                    // report definition receive values.
                    NodeToUpdate = DataNode.SelectSingleNode("SourceID");
                    if (NodeToUpdate != null)
                    {
                        NodeToUpdate.InnerText = txtSourceID.Text;
                    }

                    NodeToUpdate = DataNode.SelectSingleNode("Name");
                    if (NodeToUpdate != null)
                    {
                        NodeToUpdate.InnerText = this.txtName.Text;
                    }
                } // end of if (DataNode != null)
            } // end of if (ReportSource != null)

            // The same document is returned and edited in place, or left unchanged when it is
            // null.
            return ReportSource;
        } // end of UpdateData()

        /// <summary>
        /// Clears the controls of any data.
        /// </summary>
        public override void Clear()
        {
            // Clear does not set IsLoadingData, so clearing a field that had text raises
            // TextChanged and marks the report dirty.
            _flp = new FLP();

            txtSourceID.Text = null;

            txtName.Text = null;

            atbLocationParameter.Text = null;

            nupdnDecimal.Value = 0;
        } // end of Clear()

        #endregion

        #region Control Events
        
        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // GetFLP starts from the current selection. A null result means nothing was chosen,
            // and the previous facility, location and parameter stay.
            FLP fLP = GetFLP(_flp);

            if (fLP != null)
            {
                _flp = fLP;
                this.atbLocationParameter.Text = _flp.ToString();

                // Choosing a parameter replaces the decimal count with that parameter's own
                // setting, discarding any value the user typed into the spinner.
                nupdnDecimal.Value = _flp.Decimal;
            }
        } // end of atbLocationParameter_OnButtonClick()

        /// <summary>Resets all controls default values.</summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
          this.Clear();
        } // end of btnReset_Click()

        /// <summary>When a control is updated, call this to set the form as dirty.</summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            // This handler is shared by all four editable controls, so any change outside LoadData
            // marks the form dirty.
            if (base.IsLoadingData == false)
            {
                base.IsDirty = true;
            }
        } // end of OnUpdate()

        #endregion

    }
}
