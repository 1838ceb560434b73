/*
 * Edits a report XML document in two places. The FacName, LocName and ParName values under
 * CyvaRix/Data/C9 are kept in _flp, and the ChlorFreeTotal and DisChlor flags under
 * CyvaRix/Data/GeneralInformation are each shown as a pair of controls: rdoFree/rdoTotal and
 * rdoNo/rdoYes. LoadData copies the document into _flp and the controls, the location button swaps
 * _flp for the result of GetFLP, and UpdateData writes _flp and both flags back into nodes that
 * already exist. OnUpdate is attached to the text box and all four controls, and it sets IsDirty
 * only when IsLoadingData is false.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using crComboLL20;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmColumnGeneral9 : baseReportDialog
    {
        /// <summary>
        /// Initialised here so that UpdateData can read names from it even if LoadData never found
        /// a C9 node.
        /// </summary>
        FLP _flp = new FLP();

        public frmColumnGeneral9()
        {
            this.InitializeComponent();

            atbLocationParameter.TextChanged += OnUpdate;
            rdoFree.CheckedChanged += OnUpdate;
            rdoTotal.CheckedChanged += OnUpdate;
            rdoNo.CheckedChanged += OnUpdate;
            rdoYes.CheckedChanged += OnUpdate;
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Keeps OnUpdate from flagging the text and control changes made while loading.
                IsLoadingData = true;

                lblColumn.Text = "Lowest Daily Chlorine Residual";

                XmlNode xn = null;

                xn = ReportSource.SelectSingleNode("CyvaRix/Data/C9");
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

                    sValue = xn.SelectNodeTextOrReportError("ChlorFreeTotal");
                    // The comparison ignores case. For example, "1" checks rdoTotal and unchecks
                    // rdoFree. A value that is neither "0" nor "1", including null, sets both to
                    // false, so neither is checked.
                    rdoFree.Checked = string.Compare(sValue, "0", true) == 0 ? true : false;
                    rdoTotal.Checked = string.Compare(sValue, "1", true) == 0 ? true : false;
                    // The same string variable is reused. DisChlor is decoded the same way, with
                    // "0" checking rdoNo and "1" checking rdoYes.
                    sValue = xn.SelectNodeTextOrReportError("DisChlor");
                    rdoNo.Checked = string.Compare(sValue, "0", true) == 0 ? true : false;
                    rdoYes.Checked = string.Compare(sValue, "1", true) == 0 ? true : false;
                }

                IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // A missing C9 node skips only the location names, and the flag section below is
                // still written.
                XmlNode xn = ReportSource.SelectSingleNode("CyvaRix/Data/C9");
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

                // An existing flag node is overwritten, and a missing one is not created.
                xn = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                if (xn != null)
                {
                    XmlNode xnChlorFreeTotal = xn.SelectSingleNode("ChlorFreeTotal");
                    if (xnChlorFreeTotal != null)
                    {
                        // Only rdoTotal decides this flag. When it is checked the flag is "1", and
                        // otherwise "0", so a pair that loaded with neither control checked is
                        // saved as "0".
                        xnChlorFreeTotal.InnerText = rdoTotal.Checked ? "1" : "0";
                    }
                    XmlNode xnDisChlor = xn.SelectSingleNode("DisChlor");
                    if (xnDisChlor != null)
                    {
                        // Likewise, rdoYes alone decides DisChlor: checked gives "1", and anything
                        // else gives "0".
                        xnDisChlor.InnerText = rdoYes.Checked ? "1" : "0";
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
            // Restores rdoFree and rdoNo as the defaults. IsLoadingData is not set, so change
            // events raised here reach OnUpdate and set IsDirty.
            rdoFree.Checked = true;
            rdoTotal.Checked = false;
            rdoNo.Checked = true;
            rdoYes.Checked = false;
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
