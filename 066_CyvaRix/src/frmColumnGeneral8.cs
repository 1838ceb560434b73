/*
 * Edits the FacName, LocName and ParName values stored under CyvaRix/Data/C8 of a report XML
 * document. LoadData reads them into the _flp field and shows its ToString in
 * atbLocationParameter. The box's button replaces _flp with the result of GetFLP, and UpdateData
 * writes _flp back into the same nodes, so _flp and not the box's text is what gets saved.
 * IsLoadingData is held true while loading so that OnUpdate sets IsDirty only for later changes.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using crComboLL20;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmColumnGeneral8 : baseReportDialog
    {
        /// <summary>
        /// Initialised here so that UpdateData can read names from it even if LoadData never found
        /// a C8 node to replace it with.
        /// </summary>
        FLP _flp = new FLP();

        public frmColumnGeneral8()
        {
            this.InitializeComponent();

            atbLocationParameter.TextChanged += OnUpdate;
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Set before the box is filled, so the TextChanged handler OnUpdate does not count
                // the loaded value as an edit.
                IsLoadingData = true;

                lblColumn.Text = "[User Defined], Tap";

                XmlNode xn = null;

                xn = ReportSource.SelectSingleNode("CyvaRix/Data/C8");
                if (xn != null)
                {
                    // A new FLP replaces the previous one instead of editing it, and each child is
                    // read separately.
                    _flp = new FLP(
                        xn.SelectNodeTextOrReportError("FacName"),
                        xn.SelectNodeTextOrReportError("LocName"),
                        xn.SelectNodeTextOrReportError("ParName"));

                    atbLocationParameter.Text = _flp.ToString();
                }

                IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Only child nodes that already exist are overwritten. A missing child is skipped
                // rather than created, and a missing C8 node leaves the document as it was.
                XmlNode xn = ReportSource.SelectSingleNode("CyvaRix/Data/C8");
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
            }

            // The same document instance comes back, changed in place.
            return ReportSource;
        }

        public override void Clear()
        {
            _flp = new FLP();
            // IsLoadingData is not set here, so any change event raised by clearing the box
            // reaches OnUpdate and sets IsDirty.
            atbLocationParameter.Text = null;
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
