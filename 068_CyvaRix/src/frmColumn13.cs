using System;
using System.Windows.Forms;
using System.Xml;

using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// Column 13 (Item 125) Maximum Settled Water Turbidity (NTU)
    /// </summary>
    public partial class frmColumn13 : baseReportDialog
    {
        /// <summary>
        /// Holds the selected facility, location and parameter. It is written back to the C13 nodes
        /// on update, so it must always match what the text box shows.
        /// </summary>
        private FLP _flp = new FLP();

        /// <summary>
        /// Initialize Maximum Settled Water Turbidity
        /// </summary>
        public frmColumn13()
        {
            InitializeComponent();

            // Both controls feed OnUpdate, so any change to the selection text or the decimal
            // count can mark the dialog dirty.
            atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
            nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);
        }

        /// <summary>
        /// Load Data into UI Components.
        /// </summary>
        /// <param name="ReportSource">Source to the Report Data.</param>
        /// <param name="ItemID">ID of the Item Clicked</param>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Set before any control is filled so that the TextChanged and ValueChanged events
                // raised by loading do not mark the dialog dirty.
                IsLoadingData = true;

                XmlNode oSections = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");

                if (oSections != null)
                {
                    _flp = new FLP(oSections.SelectNodeTextOrReportError("C13.FacName"),
                                   oSections.SelectNodeTextOrReportError("C13.LocName"),
                                   oSections.SelectNodeTextOrReportError("C13.ParName"));
                    atbLocationParameter.Text = _flp.ToString();

                    Int32 iTmpDec;
                    // Text that is not an integer, such as an empty node, loads as 0 decimal
                    // places.
                    if (Int32.TryParse(oSections.SelectNodeTextOrReportError("C13.Decimal"), out iTmpDec))
                    {
                        nupdnDecimal.Value = iTmpDec;
                    }
                    else
                    {
                        nupdnDecimal.Value = 0;
                    }
                }

                // Cleared only after both controls are set, so changes the user makes from here on
                // count as edits.
                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Update Report Source based upon user modified UI Components.
        /// </summary>
        /// <param name="ReportSource">Source to the Report Data.</param>
        /// <param name="ItemID">ID of the Item Clicked</param>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode oSections = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");

                if (oSections != null)
                {
                    // Each node is written only if it already exists. A missing node is skipped
                    // rather than created, so the document's structure never changes here.
                    XmlNode oNode = oSections.SelectSingleNode("C13.FacName");
                    if (oNode != null)
                    {
                        oNode.InnerText = _flp.FacName;
                    }

                    oNode = oSections.SelectSingleNode("C13.LocName");
                    if (oNode != null)
                    {
                        oNode.InnerText = _flp.LocName;
                    }

                    oNode = oSections.SelectSingleNode("C13.ParName");
                    if (oNode != null)
                    {
                        oNode.InnerText = _flp.ParName;
                    }

                    oNode = oSections.SelectSingleNode("C13.Decimal");
                    if (oNode != null)
                    {
                        // The value is always a whole number, so a count of 2 is written as "2".
                        // LoadData reads that back with Int32.TryParse.
                        oNode.InnerText = nupdnDecimal.Value.ToString();
                    }
                }
            }

            // Returns the same document it was given, changed in place.
            return ReportSource;
        }

        /// <summary>
        /// Clear User Interface components.
        /// </summary>
        public override void Clear()
        {
            // Called outside loading, so the text and value changes below raise OnUpdate and mark
            // the dialog dirty whenever they alter a value.
            _flp = new FLP();
            atbLocationParameter.Text = null;

            nupdnDecimal.Value = 0;
        }

        /// <summary>
        /// Location / Parameter Selection
        /// </summary>
        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            FLP oFLP = GetFLP(_flp);

            // A null result leaves the current selection and its text unchanged.
            if (oFLP != null)
            {
                _flp = oFLP;
                atbLocationParameter.Text = _flp.ToString();
            }
        }

        /// <summary>
        /// Reset / Clear all User Interface components.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            Clear();
        }

        #region Dirty Handlers

        /// <summary>
        /// Event handler to manage IsDirty when UI components change.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }
        #endregion
    }
}
