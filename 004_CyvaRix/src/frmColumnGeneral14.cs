using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    /// <summary> Dialog box used to configure individual data columns. </summary>
    public partial class frmColumnGeneral14 : ZendeLia.baseReportDialog
    {
        /// <summary>
        /// Holds the current facility, location and parameter choice. UpdateData writes from this
        /// field, not from the text box, which only displays it.
        /// </summary>
        private ZendeLia.FLP _flp = new FLP();

        public frmColumnGeneral14()
        {
            InitializeComponent();
            // Every edit to the three inputs goes through OnUpdate, so any user change marks the
            // report as modified.
            this.atbLocationParameter.TextChanged += new System.EventHandler(OnUpdate);
            this.txtHeader.TextChanged += new System.EventHandler(OnUpdate);
            this.nupdnDecimal.ValueChanged += new System.EventHandler(OnUpdate);
        }

        #region baseReportDialog overrides

        /// <summary> Display XML data stored in a given XML document.
        /// <para>This method is meant to be used by subclasses of baseReportDialog, allowing xml data to be
        /// loaded into winform boxes.</para>
        /// </summary>
        /// <param name="ReportSource">XML document that contains the information to be loaded.</param>
        /// <param name="ItemID">Database id of the column being loaded.</param>
        public override void LoadData(System.Xml.XmlDocument ReportSource, int ItemID)
        {
            // pre-condition
            if (ReportSource == null)
                return;

            // This suppresses OnUpdate while the controls are filled from the XML, so loading
            // alone does not mark the report as modified.
            this.IsLoadingData = true;

            // These labels are set here on every load, replacing the designer text.
            this.lblColumn.Text = "Parameter, Digester Operation";
            this.lblColumnDesc.Text = "[user defined]";

            XmlNode node = null;
            // If the C14 node is missing, the controls keep their current values.
            node = ReportSource.SelectSingleNode("CyvaRix/Data/C14");
            if (node != null)
            {
                this._flp = new FLP(node.SelectNodeTextOrReportError("FacName"),
                                    node.SelectNodeTextOrReportError("LocName"),
                                    node.SelectNodeTextOrReportError("ParName"));
                this.atbLocationParameter.Text = this._flp.ToString();

                this.txtHeader.Text = node.SelectNodeTextOrReportError("Header");

                int int_Decimal;
                // NumericUpDown accepts only 0 to 10. Text that does not parse gives 0, but a
                // parsed number outside that range throws before IsLoadingData is reset.
                if (int.TryParse(node.SelectNodeTextOrReportError("Decimal"), out int_Decimal))
                    this.nupdnDecimal.Value = (decimal)int_Decimal;
                else
                    this.nupdnDecimal.Value = 0;
            }

            this.IsLoadingData = false;
        }

        /// <summary>
        /// Store the settings in this dialog box in the provided XmlDocument. 
        /// <para>This method is meant to be used by subclasses of this dialog box to store the the user input in the dialog box in the provided
        /// XmlDocument.</para>
        /// </summary>
        /// <param name="ReportSource">The XmlDocument to update</param>
        /// <param name="ItemID">Database id of the column being updated.</param>
        public override System.Xml.XmlDocument UpdateData(System.Xml.XmlDocument ReportSource, int ItemID)
        {
            // pre-condition
            if (ReportSource == null)
                return ReportSource;

            // Only elements that already exist under C14 are updated. A missing child element is
            // skipped, never created.
            XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/C14");
            if (node != null)
            {
                XmlNode nodeField;

                nodeField = node.SelectSingleNode("FacName");
                if (nodeField != null)
                    nodeField.InnerText = this._flp.FacName;

                nodeField = node.SelectSingleNode("LocName");
                if (nodeField != null)
                    nodeField.InnerText = this._flp.LocName;

                nodeField = node.SelectSingleNode("ParName");
                if (nodeField != null)
                    nodeField.InnerText = this._flp.ParName;

                nodeField = node.SelectSingleNode("Header");
                if (nodeField != null)
                    nodeField.InnerText = this.txtHeader.Text;

                nodeField = node.SelectSingleNode("Decimal");
                // Written in the decimal's default text form, such as "2", which the int.TryParse
                // in LoadData reads back.
                if (nodeField != null)
                    nodeField.InnerText = this.nupdnDecimal.Value.ToString();
            }
            return ReportSource;
        }

        /// <summary> Reset the controls on this dialog box. </summary>
        public override void Clear()
        {
            // Clear does not set IsLoadingData, so resetting these controls marks the report as
            // modified.
            this._flp = new ZendeLia.FLP();
            this.atbLocationParameter.Text = null;
            this.txtHeader.Text = null;
            this.nupdnDecimal.Value = 0;
        }
        #endregion

        #region Events

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            ZendeLia.FLP flp = base.GetFLP(this._flp);            // get the new flp
            // A null result leaves the previous selection and decimals unchanged.
            if (flp != null)
            {
                this._flp = flp;                                // Save our results
                this.atbLocationParameter.Text = this._flp.ToString();
                // A new selection replaces any decimals the user typed with the selection's own
                // value, which must lie between 0 and 10.
                this.nupdnDecimal.Value = (decimal)this._flp.Decimal;
            }

        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            Clear();
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            if (!this.IsLoadingData)
                this.IsDirty = true;
        }
        #endregion

    }
}
