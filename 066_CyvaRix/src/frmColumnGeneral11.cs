/*
 * Edits two parts of a report XML document. The FacName, LocName and ParName values under
 * CyvaRix/Data/C11 are held in _flp, and the DegreesFC flag under CyvaRix/Data/GeneralInformation
 * is held by rdoDegreesF and rdoDegreesC. LoadData fills both from the document, the location
 * button replaces _flp through GetFLP, and UpdateData writes _flp and the button state back into
 * existing nodes. OnUpdate is attached to the text box and both buttons, and it sets IsDirty only
 * when IsLoadingData is false.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using crComboLL20;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmColumnGeneral11 : baseReportDialog
    {
        /// <summary>
        /// Initialised here so that UpdateData can read names from it even if LoadData never found
        /// a C11 node.
        /// </summary>
        FLP _flp = new FLP();

        public frmColumnGeneral11()
        {
            this.InitializeComponent();

            atbLocationParameter.TextChanged += OnUpdate;
            rdoDegreesF.CheckedChanged += OnUpdate;
            rdoDegreesC.CheckedChanged += OnUpdate;
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Keeps OnUpdate from flagging the text and button changes made while loading.
                IsLoadingData = true;

                lblColumn.Text = "Water Temp. Degrees";

                XmlNode xn = null;

                xn = ReportSource.SelectSingleNode("CyvaRix/Data/C11");
                if (xn != null)
                {
                    _flp = new FLP(
                        xn.SelectNodeTextOrReportError("FacName"),
                        xn.SelectNodeTextOrReportError("LocName"),
                        xn.SelectNodeTextOrReportError("ParName"));

                    atbLocationParameter.Text = _flp.ToString();
                }

                // The two sections are looked up independently, so either one may be absent
                // without affecting the other.
                xn = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                if (xn != null)
                {
                    string sValue = null;

                    sValue = xn.SelectNodeTextOrReportError("DegreesFC");
                    // The comparison ignores case. A value of "0" checks Fahrenheit and "1" checks
                    // Celsius. Any other value, including null, sets both to false, so neither is
                    // checked.
                    rdoDegreesF.Checked = string.Compare(sValue, "0", true) == 0 ? true : false;
                    rdoDegreesC.Checked = string.Compare(sValue, "1", true) == 0 ? true : false;
                }

                IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode xn = ReportSource.SelectSingleNode("CyvaRix/Data/C11");
                if (xn != null)
                {
                    XmlNode xn1 = null;

                    xn1 = xn.SelectSingleNode("FacName");
                    if (xn1 != null)
                    {
                        xn1.InnerText = _flp.FacName;
                    }
                    xn1 = xn.SelectSingleNode("LocName");
                    if (xn1 != null)
                    {
                        xn1.InnerText = _flp.LocName;
                    }
                    xn1 = xn.SelectSingleNode("ParName");
                    if (xn1 != null)
                    {
                        xn1.InnerText = _flp.ParName;
                    }
                }

                // Only rdoDegreesC decides the stored flag. When it is checked the flag is "1",
                // and otherwise "0", so a flag that loaded as neither value is saved back as "0".
                xn = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                if (xn != null)
                {
                    XmlNode xnDegreesFC = xn.SelectSingleNode("DegreesFC");
                    // An existing DegreesFC node is overwritten, and a missing one is not created.
                    if (xnDegreesFC != null)
                    {
                        xnDegreesFC.InnerText = rdoDegreesC.Checked ? "1" : "0";
                    }
                }
            }

            // The same document instance comes back, changed in place.
            return ReportSource;
        }

        public override void Clear()
        {
            _flp = new FLP();
            atbLocationParameter.Text = null;
            // Fahrenheit is restored as the default. IsLoadingData is not set, so change events
            // raised here reach OnUpdate and set IsDirty.
            rdoDegreesF.Checked = true;
            rdoDegreesC.Checked = false;
        }

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            FLP flp;
            flp = this.GetFLP(_flp);
            // A null result leaves both _flp and the box unchanged.
            if (flp != null)
            {
                _flp = flp;
                atbLocationParameter.Text = _flp.ToString();
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            this.Clear();
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            if (!this.IsLoadingData)
            {
                IsDirty = true;
            }
        }
    }

}
