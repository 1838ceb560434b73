/*
 * Edits the Column8 section of a report XML document in the same way as the Column7 dialog.
 * LoadData fills the controls and _flp from the Column8 child nodes, UpdateData writes them back
 * to those nodes, and Clear resets them. Change events from all input controls pass through
 * OnUpdate, which marks the dialog dirty except while IsLoadingData is set. Choosing a location
 * through GetFLP replaces _flp and refreshes units and decimal places from it.
 */
#region Namespace Imports

using ZendeLia;
using System;
using System.Windows.Forms;
using System.Xml;

#endregion Namespace Imports

namespace CyvaRix
{
    public partial class frmCol8 : baseReportDialog
    {
        #region Private Fields

        /// <summary>
        /// The current facility, location and parameter selection; the text box shows only its
        /// ToString, and UpdateData writes the FacName, LocName and ParName it carries.
        /// </summary>
        private FLP _flp = new FLP();

        #endregion Private Fields

        #region Public Constructors

        public frmCol8()
        {
            InitializeComponent();

            // Subscribing only after InitializeComponent keeps the designer's setup from counting
            // as a user edit.
            atbLocationParameter.TextChanged += OnUpdate;
            txtHeader.TextChanged += OnUpdate;
            txtUnits.TextChanged += OnUpdate;
            nupdnDecimal.ValueChanged += OnUpdate;
            chkbxPLltMDL.CheckedChanged += OnUpdate;
        }

        #endregion Public Constructors

        #region Public Methods

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Suppresses the dirty flag while the fields below are filled, since each
                // assignment raises a change event that reaches OnUpdate.
                IsLoadingData = true;

                lblColumn.Text = "Effluent Parameters - Column 8";

                XmlNode XmlNode = null;

                XmlNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column8");
                // A missing Column8 node leaves every control as it was; only the label has
                // changed.
                if (XmlNode != null)
                {
                    _flp = new FLP(XmlNodeEx.SelectNodeTextOrReportError(XmlNode, "FacName"),
                                   XmlNodeEx.SelectNodeTextOrReportError(XmlNode, "LocName"),
                                   XmlNodeEx.SelectNodeTextOrReportError(XmlNode, "ParName"));

                    atbLocationParameter.Text = _flp.ToString();
                    txtHeader.Text = XmlNodeEx.SelectNodeTextOrReportError(XmlNode, "Header");
                    txtUnits.Text = XmlNodeEx.SelectNodeTextOrReportError(XmlNode, "Units");

                    // Input like "5" sets 5, while empty or non-numeric text sets 0; the designer
                    // limits this control to a Maximum of 10.
                    if (int.TryParse(XmlNodeEx.SelectNodeTextOrReportError(XmlNode, "Decimal"), out int Decimal))
                    {
                        nupdnDecimal.Value = Decimal;
                    }
                    else
                    {
                        nupdnDecimal.Value = 0;
                    }

                    // The box is checked for the exact string "1" and unchecked for anything else,
                    // mirroring the "1"/"0" form UpdateData produces.
                    chkbxPLltMDL.Checked = XmlNodeEx.SelectNodeTextOrReportError(XmlNode, "PLltMDL").Equals("1");
                }

                IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode XmlNode;
                // Only existing child nodes are overwritten; absent ones are passed over and never
                // created.
                XmlNode XmlNodeParent = ReportSource.SelectSingleNode("CyvaRix/Data/Column8");
                if (XmlNodeParent != null)
                {
                    XmlNode XmlFacName = XmlNodeParent.SelectSingleNode("FacName");
                    XmlNode XmlLocName = XmlNodeParent.SelectSingleNode("LocName");
                    XmlNode XmlParName = XmlNodeParent.SelectSingleNode("ParName");
                    // All three names must be present before any is written, so a partial set
                    // leaves the stored selection unchanged.
                    if (XmlFacName != null &&
                        XmlLocName != null &&
                        XmlParName != null)
                    {
                        XmlFacName.InnerText = _flp.FacName;
                        XmlLocName.InnerText = _flp.LocName;
                        XmlParName.InnerText = _flp.ParName;
                    }

                    XmlNode = XmlNodeParent.SelectSingleNode("Header");
                    if (XmlNode != null)
                    {
                        XmlNode.InnerText = txtHeader.Text;
                    }

                    XmlNode = XmlNodeParent.SelectSingleNode("Units");
                    if (XmlNode != null)
                    {
                        XmlNode.InnerText = txtUnits.Text;
                    }

                    XmlNode = XmlNodeParent.SelectSingleNode("Decimal");
                    if (XmlNode != null)
                    {
                        // A value of 4 is stored as "4", the plain digits LoadData parses back.
                        XmlNode.InnerText = nupdnDecimal.Value.ToString();
                    }

                    XmlNode = XmlNodeParent.SelectSingleNode("PLltMDL");
                    if (XmlNode != null)
                    {
                        XmlNode.InnerText = (chkbxPLltMDL.Checked) ? "1" : "0";
                    }
                }
            }

            // The passed document is edited in place and handed back; a null argument comes back
            // as null.
            return (ReportSource);
        }

        #endregion Public Methods

        #region Public Overrides

        public override void Clear()
        {
            _flp = new FLP();

            // No IsLoadingData guard here, so every assignment that alters a control runs OnUpdate
            // and sets IsDirty.
            atbLocationParameter.Text = null;
            txtHeader.Text = null;
            txtUnits.Text = null;
            nupdnDecimal.Value = 0;
            chkbxPLltMDL.Checked = false;
        }

        #endregion Public Overrides

        #region Private Methods

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // The current selection is passed in as the starting point; when null comes back
            // nothing is changed.
            FLP Result = base.GetFLP(_flp);
            if (Result != null)
            {
                _flp = Result;
                atbLocationParameter.Text = _flp.ToString();

                // The new selection's decimal places and units replace the user's entries, leaving
                // the header as it was, and these assignments mark the dialog dirty.
                nupdnDecimal.Value = _flp.Decimal;
                txtUnits.Text = _flp.Units;
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            this.Clear();
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            // All five input controls share this handler; only changes made outside LoadData set
            // IsDirty.
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }

        #endregion Private Methods
    }
}
