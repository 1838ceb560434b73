/*
 * Edits one user-defined report column stored under the CyvaRix/Data/Column10 node of an XML
 * report document. LoadData copies that node's child values into the form's controls, and
 * UpdateData writes the controls back into the same child nodes and returns the document. The
 * facility, location and parameter names travel together in the _flp field, which the location
 * box's button replaces through GetFLP and which UpdateData writes out. Every editable control
 * reports its changes to OnUpdate, which marks the dialog dirty except while LoadData has
 * IsLoadingData set. Clear, also reached through the Reset button, returns each control to its
 * empty state.
 */
namespace CyvaRix
{
    using System;
    using System.Windows.Forms;
    using System.Xml;

    using ZendeLia;

    /// <summary>
    /// The <see cref="frmCol10" /> class display the properties form for the 10th data column.
    /// </summary>
    /// <remarks>
    /// The 10th data column is a smart data column. Users can add practically any parameter (e.g., copper, silver, etc.) as they want.
    /// </remarks>
    /// <seealso cref="ZendeLia.baseReportDialog" />
    public partial class frmCol10 : baseReportDialog
    {
        #region Fields

        /// <summary>
        /// Holds the chosen facility, location and parameter; it is never null here, since the
        /// constructor, LoadData, Clear and a non-null GetFLP result all assign a real instance.
        /// </summary>
        private FLP _flp;

        #endregion

        #region Constructors and Destructors

        public frmCol10()
        {
            this.InitializeComponent();
            this._flp = new FLP();

            // Handlers are attached only after InitializeComponent, so the designer's initial
            // values never reach OnUpdate; all twelve editable inputs share that one handler.
            this.atbLocationParameter.TextChanged += this.OnUpdate;
            this.txtHeader.TextChanged += this.OnUpdate;
            this.txtParamCode.TextChanged += this.OnUpdate;
            this.txtUnits.TextChanged += this.OnUpdate;
            this.txtMonthlyLimit.TextChanged += this.OnUpdate;
            this.nupdnDecimal.ValueChanged += this.OnUpdate;
            this.chkbxAverage.CheckedChanged += this.OnUpdate;
            this.chkbxMaximum.CheckedChanged += this.OnUpdate;
            this.chkbxMinimum.CheckedChanged += this.OnUpdate;
            // Moving the check between radio buttons raises CheckedChanged on both the old and the
            // new button, so one click calls OnUpdate twice, which only sets the same flag again.
            this.rbNone.CheckedChanged += this.OnUpdate;
            this.rbComposite.CheckedChanged += this.OnUpdate;
            this.rbGrab.CheckedChanged += this.OnUpdate;
        }

        #endregion

        #region Public Methods and Operators

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Raised before any control is touched so that the change events fired while
                // stored values are copied in do not mark the dialog dirty; it is lowered again
                // even when the Column10 node is absent.
                this.IsLoadingData = true;
                this.lblColumn.Text = "Column 10";
                this.lblColumnDescription.Text = "[user defined]";
                XmlNode columnNode = null;
                columnNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column10");
                // Without a Column10 node only the two labels change, and every editor keeps
                // whatever it showed before.
                if (columnNode != null)
                {
                    this._flp = new FLP(
                        columnNode.SelectNodeTextOrReportError("FacName"),
                        columnNode.SelectNodeTextOrReportError("LocName"),
                        columnNode.SelectNodeTextOrReportError("ParName"));
                    this.atbLocationParameter.Text = this._flp.ToString();
                    this.txtHeader.Text = columnNode.SelectNodeTextOrReportError("Header");
                    this.txtParamCode.Text = columnNode.SelectNodeTextOrReportError("ParamCode");
                    this.txtUnits.Text = columnNode.SelectNodeTextOrReportError("Units");
                    this.txtMonthlyLimit.Text = columnNode.SelectNodeTextOrReportError("MonthlyLimit");
                    int decimalValue;
                    // For example, a stored "15" is brought to 10 below and "-2" to 0, while text
                    // that int.TryParse rejects, such as "2.5", gives 0.
                    bool isDecimalValueSet = int.TryParse(columnNode.SelectNodeTextOrReportError("Decimal"), out decimalValue);
                    if (isDecimalValueSet)
                    {
                        // The control allows only 0 to 10, and a stored value outside that range
                        // would make this setter throw, so it is brought to the nearest end.
                        this.nupdnDecimal.Value = System.Math.Max(this.nupdnDecimal.Minimum, System.Math.Min(this.nupdnDecimal.Maximum, (decimal)decimalValue));
                    }
                    else
                    {
                        this.nupdnDecimal.Value = System.Decimal.Zero;
                    }

                    // Only the exact text "1" checks a box; "0", "true" or " 1" leave it
                    // unchecked.
                    this.chkbxAverage.Checked = columnNode.SelectNodeTextOrReportError("ShowAvg").Equals("1");
                    this.chkbxMaximum.Checked = columnNode.SelectNodeTextOrReportError("ShowMax").Equals("1");
                    this.chkbxMinimum.Checked = columnNode.SelectNodeTextOrReportError("ShowMin").Equals("1");
                    int sampType;
                    // Codes 0, 1 and 2 select None, Composite and Grab; another integer such as 3
                    // makes all three comparisons false, just like unparsable text, so no button
                    // ends up checked.
                    bool isSampleTypeSet = int.TryParse(columnNode.SelectNodeTextOrReportError("SampType"), out sampType);
                    if (isSampleTypeSet)
                    {
                        this.rbNone.Checked = sampType == 0;
                        this.rbComposite.Checked = sampType == 1;
                        this.rbGrab.Checked = sampType == 2;
                    }
                    else
                    {
                        this.rbNone.Checked = false;
                        this.rbComposite.Checked = false;
                        this.rbGrab.Checked = false;
                    }
                }

                this.IsLoadingData = false;
            }
        }

        /// <summary>
        /// Works on the document in place and returns the same instance, or null when given null.
        /// Child elements are only overwritten, never created, so a missing child is skipped and
        /// receives no value.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode childNode;
                XmlNode columnNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column10");

                if (columnNode != null)
                {
                    XmlNode facilityNameNode = columnNode.SelectSingleNode("FacName");
                    XmlNode locationNameNode = columnNode.SelectSingleNode("LocName");
                    XmlNode parameterNameNode = columnNode.SelectSingleNode("ParName");

                    // The three names are written only together, so a node missing any of them
                    // keeps all of its existing names.
                    if (facilityNameNode != null && locationNameNode != null &&
                        parameterNameNode != null)
                    {
                        facilityNameNode.InnerText = this._flp.FacName;
                        locationNameNode.InnerText = this._flp.LocName;
                        parameterNameNode.InnerText = this._flp.ParName;
                    }
                    
                    childNode = columnNode.SelectSingleNode("Header");
                    if (childNode != null)
                    {
                        childNode.InnerText = this.txtHeader.Text;
                    }

                    childNode = columnNode.SelectSingleNode("ParamCode");
                    if (childNode != null)
                    {
                        childNode.InnerText = this.txtParamCode.Text;
                    }

                    childNode = columnNode.SelectSingleNode("Units");
                    if (childNode != null)
                    {
                        childNode.InnerText = this.txtUnits.Text;
                    }

                    childNode = columnNode.SelectSingleNode("MonthlyLimit");
                    if (childNode != null)
                    {
                        childNode.InnerText = this.txtMonthlyLimit.Text;
                    }

                    childNode = columnNode.SelectSingleNode("Decimal");
                    if (childNode != null)
                    {
                        // The value is written as plain decimal text, e.g. 3 becomes "3", which
                        // int.TryParse in LoadData reads back.
                        childNode.InnerText = this.nupdnDecimal.Value.ToString();
                    }

                    childNode = columnNode.SelectSingleNode("ShowAvg");
                    if (childNode != null)
                    {
                        childNode.InnerText = this.chkbxAverage.Checked ? "1" : "0";
                    }

                    childNode = columnNode.SelectSingleNode("ShowMax");
                    if (childNode != null)
                    {
                        childNode.InnerText = this.chkbxMaximum.Checked ? "1" : "0";
                    }

                    childNode = columnNode.SelectSingleNode("ShowMin");
                    if (childNode != null)
                    {
                        childNode.InnerText = this.chkbxMinimum.Checked ? "1" : "0";
                    }

                    childNode = columnNode.SelectSingleNode("SampType");
                    if (childNode != null)
                    {
                        if (this.rbNone.Checked)
                        {
                            childNode.InnerText = "0";
                        }
                        else if (this.rbComposite.Checked)
                        {
                            childNode.InnerText = "1";
                        }
                        else if (this.rbGrab.Checked)
                        {
                            childNode.InnerText = "2";
                        }
                        else
                        {
                            // Setting null empties the element, which LoadData then reads as
                            // unparsable and shows with no sample type selected.
                            childNode.InnerText = null;
                        }
                    }
                }                    
            }

            return ReportSource;
        }

        /// <summary>
        /// IsLoadingData is not raised here, so each reset value that differs from the current one
        /// goes through OnUpdate and marks the dialog dirty.
        /// </summary>
        public override void Clear()
        {
            this._flp = new FLP();
            this.atbLocationParameter.Text = null;
            this.txtHeader.Text = null;
            this.txtParamCode.Text = null;
            this.txtUnits.Text = null;
            this.txtMonthlyLimit.Text = null;
            this.nupdnDecimal.Value = System.Decimal.Zero;
            this.chkbxAverage.Checked = false;
            this.chkbxMaximum.Checked = false;
            this.chkbxMinimum.Checked = false;
            // Checking rbNone also unchecks the other two through the group's automatic radio
            // behavior; the next two lines keep the result explicit.
            this.rbNone.Checked = true;
            this.rbComposite.Checked = false;
            this.rbGrab.Checked = false;
        }

        #endregion

        #region Methods

        // Location and/or
        // Parameter clicked
        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // GetFLP receives the current selection; a null result leaves the selection and every
            // control unchanged.
            FLP flp = this.GetFLP(this._flp);
            if (flp != null)
            {
                this._flp = flp;
                this.atbLocationParameter.Text = this._flp.ToString();

                // Populate the other textboxes
                this.nupdnDecimal.Value = this._flp.Decimal;
                // Decimal places and units are replaced from the new parameter on every pick,
                // while the header below is filled only when empty, so text the user typed there
                // is kept.
                this.txtUnits.Text = this._flp.Units;

                // Set the Column header equal to the parameter if not already set.
                if (string.IsNullOrEmpty(this.txtHeader.Text))
                {
                    this.txtHeader.Text = this._flp.ParName;
                }
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Reset reuses Clear, so it empties the column and, outside loading, marks the dialog
            // dirty.
            this.Clear();
        }

        // This is an event handler the "OnUpdate" property for textboxes in this form.
        // When a change is made to a text box the dirty flag is set to signal changes
        // were made.
        private void OnUpdate(object sender, EventArgs e)
        {
            // The flag is only ever raised here, never cleared, and the check makes changes caused
            // by LoadData itself leave it untouched.
            if (this.IsLoadingData == false)
            {
                this.IsDirty = true;
            }
        }
        #endregion
    }
}
