/*
 * Edits the report's Column7 settings: a facility, location and parameter selection plus a decimal
 * count. LoadData fills _flp and the controls from the CyvaRix/Data/Column7 node, UpdateData
 * writes _flp and the spinner value back into that node, and Clear empties both. New selections
 * come only from GetFLP when the text box button is clicked. Control changes reach OnUpdate, which
 * sets IsDirty unless IsLoadingData is raised.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// Common parameter selection dialog 
    /// </summary>
    public partial class frmCol7 : baseReportDialog
    {
        /// <summary>
        /// Current selection; UpdateData saves its three names, not the displayed text.
        /// </summary>
        FLP _flp = new FLP();

        public frmCol7()
        {
            InitializeComponent();
            atbLocationParameter.TextChanged += OnUpdate;
            // Hooked up after InitializeComponent, so the designer's setup does not reach
            // OnUpdate.
            nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);
        }

        /// <summary>
        /// Update display controls from the report configuration
        /// </summary>
        /// <param name="ReportSource"></param>
        /// <param name="ItemID"></param>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Stops the change events raised by the assignments below from setting IsDirty.
                IsLoadingData = true;

                lblColumn.Text = "Sludge - BOD5 (lbs)";

                XmlNode column = null;
                column = ReportSource.SelectSingleNode("CyvaRix/Data/Column7");

                // If Column7 is absent only the label is set, and the controls keep their previous
                // values.
                if (column != null)
                {
                    _flp = new FLP(column.SelectNodeTextOrReportError("FacName"), column.SelectNodeTextOrReportError("LocName"), column.SelectNodeTextOrReportError("ParName"));
                    atbLocationParameter.Text = _flp.ToString();
                    int i;
                    // A missing or non-integer Decimal shows as 0; the designer caps the spinner
                    // at 10.
                    if (Int32.TryParse(column.SelectNodeTextOrReportError("Decimal"), out i))
                    {
                        nupdnDecimal.Value = i;
                    }
                    else
                    {
                        nupdnDecimal.Value = 0;
                    }
                }

                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Update the report configuration with values from the controls
        /// </summary>
        /// <param name="ReportSource"></param>
        /// <param name="ItemID"></param>
        /// <returns></returns>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode column = ReportSource.SelectSingleNode("CyvaRix/Data/Column7");

                if (column != null)
                {
                    XmlNode facName = column.SelectSingleNode("FacName");
                    XmlNode locName = column.SelectSingleNode("LocName");
                    XmlNode parName = column.SelectSingleNode("ParName");
                    // The three names are updated together or not at all; Decimal is handled
                    // separately.
                    if (facName != null && locName != null && parName != null)
                    {
                        facName.InnerText = _flp.FacName;
                        locName.InnerText = _flp.LocName;
                        parName.InnerText = _flp.ParName;
                    }
                    XmlNode nodeDecimal = column.SelectSingleNode("Decimal");
                    if (nodeDecimal != null)
                    {
                        // The value is whole, so a stored 3 round-trips as the text 3.
                        nodeDecimal.InnerText = nupdnDecimal.Value.ToString();
                    }
                }
            }

            return ReportSource;
        }
        
        /// <summary>
        /// Clears dialog controls
        /// </summary>
        public override void Clear()
        {
            // Changing the controls here raises their events, so Reset sets IsDirty when a value
            // actually changed.
            _flp = new FLP();
            atbLocationParameter.Text = null;
            nupdnDecimal.Value = 0;
        }

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            FLP updateFLP = GetFLP(_flp);

            // A null from GetFLP leaves the earlier selection in place.
            if (updateFLP != null)
            {
                _flp = updateFLP;
                atbLocationParameter.Text = _flp.ToString();
                // The picked item's Decimal replaces any spinner value set by hand.
                nupdnDecimal.Value = _flp.Decimal;
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            Clear();
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData)
            {
               IsDirty = true;
            }
        }
    }
}
