/*
 * Edits one report column's settings, stored in the C17.* elements under CyvaRix/Data/Sections: a
 * facility/location/parameter selection and a decimal count from 0 to 10. While IsLoadingData is
 * set, LoadData moves the stored values into _flp, the read-only text box and the spinner, so the
 * shared OnUpdate handler does not flag them as edits. Picker, spinner and Reset changes then set
 * IsDirty. UpdateData writes the current state back into the existing elements of the same
 * document.
 */
using ZendeLia;
using System;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;

namespace CyvaRix
{
    public partial class frmColumn17 : baseReportDialog
    {
        /// <summary>
        /// UpdateData saves the three names from this field. The text box only displays them.
        /// </summary>
        FLP _flp = new FLP();

        public frmColumn17()
        {
            InitializeComponent();
            // Both controls feed the same dirty-tracking handler. They can only be subscribed once
            // InitializeComponent has created them.
            this.atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
            this.nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                this.IsLoadingData = true;

                XmlNode xNode = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");
                if (xNode != null)
                {
                    String facName = xNode.SelectNodeTextOrReportError("C17.FacName");
                    String locName = xNode.SelectNodeTextOrReportError("C17.LocName");
                    String parName = xNode.SelectNodeTextOrReportError("C17.ParName");
                    _flp = new FLP(facName, locName, parName);

                    this.atbLocationParameter.Text = _flp.ToString();

                    int tempDecimal;
                    // A non-integer such as "abc" sets 0. An integer is clamped, so "-4" gives 0
                    // and "15" gives 10.
                    if (int.TryParse(xNode.SelectNodeTextOrReportError("C17.Decimal"), out tempDecimal))
                    {
                        // A stored value outside 0..10 is held to that range.
                        this.nupdnDecimal.Value = Math.Max(this.nupdnDecimal.Minimum, Math.Min(this.nupdnDecimal.Maximum, tempDecimal));
                    }
                    else
                    {
                        this.nupdnDecimal.Value = 0;
                    }
                }

                this.IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode xNode = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");
                if (xNode != null)
                {
                    // Existing nodes are only overwritten, never created. A document without a
                    // C17.* element keeps no value for it.
                    XmlNode tempNode = xNode.SelectSingleNode("C17.FacName");
                    if (tempNode != null) tempNode.InnerText = _flp.FacName;

                    tempNode = xNode.SelectSingleNode("C17.LocName");
                    if (tempNode != null) tempNode.InnerText = _flp.LocName;

                    tempNode = xNode.SelectSingleNode("C17.ParName");
                    if (tempNode != null) tempNode.InnerText = _flp.ParName;

                    tempNode = xNode.SelectSingleNode("C17.Decimal");
                    if (tempNode != null) tempNode.InnerText = this.nupdnDecimal.Value.ToString();
                }
            }
            return ReportSource;
        }

        public override void Clear()
        {
            // This resets the selection and both controls. Those control changes fire OnUpdate, so
            // a Reset outside loading sets IsDirty if a value changed.
            _flp = new FLP();
            this.atbLocationParameter.Text = null;
            this.nupdnDecimal.Value = 0;
        }        

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // The picker is given the current selection. A null reply keeps it as it was.
            FLP flp = GetFLP(_flp);
            if (flp != null)
            {
                _flp = flp;
                this.atbLocationParameter.Text = _flp.ToString();
            }
        }

        private void btnReset_Click(Object sender, EventArgs e)
        {
            Clear();
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            if (!this.IsLoadingData)
            {
                // This is set only for changes made outside LoadData. Nothing in this class clears
                // it.
                this.IsDirty = true;
            }
        }

    }
}
