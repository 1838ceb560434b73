using ZendeLia;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
    public partial class frmColumnGeneral9 : baseReportDialog
    {
        /// <summary>
        /// Holds the selected facility, location and parameter. UpdateData saves its fields rather
        /// than parsing the text box, so it must be kept in step with atbLocationParameter.
        /// </summary>
        private FLP _flp = new FLP();

        #region Constructor

        /// <summary>
        /// Settings panel for one user-defined column, stored under CyvaRix/Data/C16.
        /// </summary>
        public frmColumnGeneral9()
        {
            InitializeComponent();

            //Subscribe to events that affect the Dirty flag.
            atbLocationParameter.TextChanged += OnUpdate;
            txtHeader.TextChanged += OnUpdate;
            nupdnDecimal.ValueChanged += OnUpdate;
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
            if (ReportSource != null)
            {
                // This suppresses the dirty flag while the controls are filled. It is not reset in
                // a finally block, so an exception leaves it set to true.
                IsLoadingData = true;
                lblColumn.Text = "Parameter, Other";
                lblColumnDesc.Text = "[user defined]";
                XmlNode otherNode = null;

                otherNode = ReportSource.SelectSingleNode("CyvaRix/Data/C16");
                if (otherNode != null)
                {
                    _flp = new FLP(otherNode.SelectNodeTextOrReportError("FacName"),
                                   otherNode.SelectNodeTextOrReportError("LocName"),
                                   otherNode.SelectNodeTextOrReportError("ParName"));
                    atbLocationParameter.Text = _flp.ToString();

                    // The header box is multiline with AcceptsReturn, so line breaks entered there
                    // are stored in the Header node.
                    txtHeader.Text = otherNode.SelectNodeTextOrReportError("Header");

                    //Extract the Decimal value from the node and attempt to parse into an int.
                    int value;
                    // A value that is not an integer falls back to 0. A value outside 0 to 10 is
                    // held to that range.
                    if (int.TryParse(otherNode.SelectNodeTextOrReportError("Decimal"), out value))
                        nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, value));
                    else
                        nupdnDecimal.Value = 0;
                }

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
            if (ReportSource != null)
            {
                XmlNode otherNode = ReportSource.SelectSingleNode("CyvaRix/Data/C16");
                if (otherNode != null)
                {
                    //Save FLP
                    XmlNode fieldNode = otherNode.SelectSingleNode("FacName");
                    if (fieldNode != null)
                        fieldNode.InnerText = _flp.FacName;
                    fieldNode = otherNode.SelectSingleNode("LocName");
                    if (fieldNode != null)
                        fieldNode.InnerText = _flp.LocName;
                    fieldNode = otherNode.SelectSingleNode("ParName");
                    if (fieldNode != null)
                        fieldNode.InnerText = _flp.ParName;

                    fieldNode = otherNode.SelectSingleNode("Header");
                    if (fieldNode != null)
                        fieldNode.InnerText = txtHeader.Text;
                    fieldNode = otherNode.SelectSingleNode("Decimal");
                    if (fieldNode != null)
                        fieldNode.InnerText = nupdnDecimal.Value.ToString();
                }
            }

            return ReportSource;
        }

        /// <summary>
        /// Clear the contents for this Report Object.
        /// </summary>
        public override void Clear()
        {
            // _flp is replaced as well, so a cleared panel saves empty names and not the previous
            // selection.
            _flp = new FLP();
            atbLocationParameter.Text = null;
            txtHeader.Text = null;
            nupdnDecimal.Value = 0;
        }

        #endregion

        #region Events

        void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // The current selection seeds the picker. A null result means the user cancelled, and
            // everything is left unchanged.
            FLP flp = GetFLP(_flp);
            if (flp != null)
            {
                _flp = flp;
                atbLocationParameter.Text = _flp.ToString();
                // The picked point's decimal setting overwrites whatever the user had set in the
                // counter.
                nupdnDecimal.Value = _flp.Decimal;
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            Clear();
        }

        #endregion

        private void OnUpdate(object sender, EventArgs e)
        {
            if (IsLoadingData == false)
                IsDirty = true;
        }
    }

}
