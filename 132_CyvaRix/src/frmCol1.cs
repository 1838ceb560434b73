/*
 * Lets the user pick one report column's facility, location and parameter, kept in _flp and shown
 * in the read-only atbLocationParameter box. LoadData reads FacName, LocName and ParName from
 * CyvaRix/Data/Column1 into _flp and the box. UpdateData writes _flp back into those same nodes of
 * the passed document. Clear, which the Reset button calls, puts back a default FLP. The box's
 * button is the only place the user changes the selection, through base.GetFLP, and any text
 * change marks the dialog dirty unless IsLoadingData is set.
 */
using System;
using System.Xml;

using System.Windows.Forms;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmCol1 : baseReportDialog
    {
        /// <summary>
        /// Never null, because every assignment creates a new FLP, so UpdateData reads its names
        /// without a check.
        /// </summary>
        private FLP _flp = new FLP();

        #region Constructors

        public frmCol1()
        {
            InitializeComponent();

            // The box is read-only, so its text changes only through LoadData, the button handler
            // and Clear, and each of those changes reaches OnUpdate.
            this.atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
        }

        #endregion Constructors

        #region LoadData Method
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // The caption is set before the null check, so it shows even when no document is
            // passed.
            this.lblColumn.Text = "Total Phosphorus, Influent Type (mg/l)";

            if (ReportSource != null)
            {
                // Keeps the Text assignment below from setting IsDirty while the box is filled
                // from the document.
                this.IsLoadingData = true;

                // Column1
                XmlNode ndData = null;
                ndData = ReportSource.SelectSingleNode("CyvaRix/Data/Column1");

                // When Column1 is missing, _flp and the box keep whatever they held before.
                if (ndData != null)
                {
                    this._flp = new FLP(ndData.SelectNodeTextOrReportError("FacName"), ndData.SelectNodeTextOrReportError("LocName"), ndData.SelectNodeTextOrReportError("ParName"));
                    this.atbLocationParameter.Text = this._flp.ToString();
                }

                this.IsLoadingData = false;
            }
        }
        #endregion LoadData Method

        #region UpdateData Method
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode nodeDat = ReportSource.SelectSingleNode("CyvaRix/Data/Column1");

                if (nodeDat != null)
                {
                    XmlNode nodeChild = nodeDat.SelectSingleNode("FacName");
                    XmlNode nodeChild1 = nodeDat.SelectSingleNode("LocName");
                    XmlNode nodeChild2 = nodeDat.SelectSingleNode("ParName");

                    // All three nodes must exist; if any one is missing nothing is written, and
                    // the document comes back unchanged.
                    if ((nodeChild != null) && 
                        (nodeChild1 != null) && 
                        (nodeChild2 != null))
                    {
                        nodeChild.InnerText = this._flp.FacName;
                        nodeChild1.InnerText = this._flp.LocName;
                        nodeChild2.InnerText = this._flp.ParName;
                    }
                }
            }

            // Returns the same instance it was given, edited in place, or null when null was
            // passed.
            return (ReportSource);
        }
        #endregion UpdateData Method

        #region Clear Method

        //-------------------------------------------------------
        public override void Clear()
        {
            this._flp = new FLP();
            // If the box held text this raises TextChanged, and since Clear does not set
            // IsLoadingData, a Reset marks the dialog dirty.
            this.atbLocationParameter.Text = null;
        }
        #endregion Clear Method

        #region Control Event Methods
        #region Button Event Methods
        //-------------------------------------------------------
        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // The current selection is passed in, and a null result leaves both _flp and the box
            // as they were.
            FLP flpNew = base.GetFLP(this._flp);

            if (flpNew != null)
            {
                this._flp = new FLP(flpNew);
                this.atbLocationParameter.Text = this._flp.ToString();
            }
        }
        #endregion Button Event Methods

        #region Reset Button Event Method
        private void btnReset_Click(object sender, EventArgs e)
        {
            Clear();
        }
        #endregion	Reset Button Event Method

        #region Generlic Event Methods
        //-------------------------------------------------------
        private void OnUpdate(object sender, EventArgs e)
        {
            if (this.IsLoadingData == false) { this.IsDirty = true; }
        }
        #endregion
        #endregion Control Event Methods
    }
}
