/*
 * Edits the report's Column8 setting, a single facility, location and parameter selection with no
 * decimal count. LoadData copies the CyvaRix/Data/Column8 node into _flp and the text box,
 * UpdateData writes _flp's three names back into that node, and Clear empties both. The selection
 * changes only through GetFLP when the text box button is clicked. Text changes pass through
 * OnUpdate, which sets IsDirty unless IsLoadingData is raised.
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
    public partial class frmCol8 : baseReportDialog
    {
        /// <summary>
        /// Current selection; UpdateData saves its three names rather than the displayed text.
        /// </summary>
        FLP _flp = new FLP();

        public frmCol8()
        {
            InitializeComponent();
            // Only the text box is watched, and only after InitializeComponent has set it up.
            atbLocationParameter.TextChanged += OnUpdate;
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
                // Keeps the TextChanged event fired by the assignment below from setting IsDirty.
                IsLoadingData = true;

                lblColumn.Text = "Sludge - Disposal Location";

                XmlNode column = null;
                column = ReportSource.SelectSingleNode("CyvaRix/Data/Column8");

                // Without a Column8 node only the label changes, and the text box keeps its
                // earlier text.
                if (column != null)
                {
                    _flp = new FLP(column.SelectNodeTextOrReportError("FacName"), column.SelectNodeTextOrReportError("LocName"), column.SelectNodeTextOrReportError("ParName"));
                    atbLocationParameter.Text = _flp.ToString();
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
                XmlNode column = ReportSource.SelectSingleNode("CyvaRix/Data/Column8");

                if (column != null)
                {
                    XmlNode facName = column.SelectSingleNode("FacName");
                    XmlNode locName = column.SelectSingleNode("LocName");
                    XmlNode parName = column.SelectSingleNode("ParName");
                    // All three names are written together or not at all.
                    if (facName != null && locName != null && parName != null)
                    {
                        facName.InnerText = _flp.FacName;
                        locName.InnerText = _flp.LocName;
                        parName.InnerText = _flp.ParName;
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
            _flp = new FLP();
            // Clearing non-empty text raises TextChanged, so Reset marks the dialog dirty.
            atbLocationParameter.Text = null;
        }

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            FLP updateFLP = GetFLP(_flp);

            // A null result from GetFLP keeps the earlier selection and text.
            if (updateFLP != null)
            {
                _flp = updateFLP;
                atbLocationParameter.Text = _flp.ToString();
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
