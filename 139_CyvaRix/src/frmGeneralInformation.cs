/*
 * Edits the general-information part of a report XML document through ten text boxes, each paired
 * with a child element of CyvaRix/Data/GeneralInformation named like the box, for example
 * txtFacilityName with FacilityName. LoadData copies element text into the boxes, UpdateData
 * writes box text back into the same document, and Clear empties the boxes. Every box's
 * TextChanged event goes to OnUpdate, which sets IsDirty only while IsLoadingData is false, so
 * LoadData raises that flag around its assignments to keep a load from counting as a user edit.
 * The permit expiration date uses a calendar-mode box but is stored and read as plain text.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmGeneralInformation : baseReportDialog
    {
        #region Data Members

        #endregion

        #region Properties

        #endregion

        #region Constructors

        /// <summary>
        /// Subscriptions follow InitializeComponent because the controls exist only after it runs;
        /// a new box needs its own line here, or edits to it will never mark the form dirty.
        /// </summary>
        public frmGeneralInformation()
        {
            InitializeComponent();
            //Add OnUpdate event handler to all controls.
            txtFacilityName.TextChanged += OnUpdate;
            txtMunicipality.TextChanged += OnUpdate;
            txtCounty.TextChanged += OnUpdate;
            txtWatershed.TextChanged += OnUpdate;
            txtLaboratories.TextChanged += OnUpdate;
            txtPermitNumber.TextChanged += OnUpdate;
            txtOutfallNumber.TextChanged += OnUpdate;
            atbPermitExpDate.TextChanged += OnUpdate;
            txtPreparedBy.TextChanged += OnUpdate;
            txtTitle.TextChanged += OnUpdate;
        }

        #endregion

        #region Methods

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Raised before the boxes are filled so the TextChanged events this fires reach
                // OnUpdate while loading and leave IsDirty untouched; it is lowered once all ten
                // are set.
                this.IsLoadingData = true;
                
                XmlNode ndData; //data node to load from.
                //Load from an XML Document.
                ndData = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                // With no GeneralInformation element nothing is assigned, so the boxes keep
                // whatever they showed before.
                if (ndData != null)
                {
                    txtFacilityName.Text = ndData.SelectNodeTextOrReportError("FacilityName");
                    txtMunicipality.Text = ndData.SelectNodeTextOrReportError("Municipality");
                    txtCounty.Text = ndData.SelectNodeTextOrReportError("County");
                    txtWatershed.Text = ndData.SelectNodeTextOrReportError("Watershed");
                    txtLaboratories.Text = ndData.SelectNodeTextOrReportError("Laboratories");
                    txtPermitNumber.Text = ndData.SelectNodeTextOrReportError("PermitNumber");
                    txtOutfallNumber.Text = ndData.SelectNodeTextOrReportError("OutfallNumber");
                    // The date is taken as stored text with no parsing, so whatever format the
                    // document holds is what the box shows and what UpdateData writes back.
                    atbPermitExpDate.Text = ndData.SelectNodeTextOrReportError("PermitExpDate");
                    txtPreparedBy.Text = ndData.SelectNodeTextOrReportError("PreparedBy");
                    txtTitle.Text = ndData.SelectNodeTextOrReportError("Title");
                }
                this.IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            // A null document is skipped entirely and null is returned.
            if (ReportSource != null)
            {
                XmlNode ndData; //Data Node
                //Update the ReportSource.
                ndData = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                if (ndData != null)
                {
                    XmlNode ndTemp;
                    // Each element is updated only if it already exists; a missing one is skipped
                    // rather than created, so a document lacking County still lacks it after
                    // saving.
                    ndTemp = ndData.SelectSingleNode("FacilityName");
                    if (ndTemp != null) ndTemp.InnerText = txtFacilityName.Text;

                    ndTemp = ndData.SelectSingleNode("Municipality");
                    if (ndTemp != null) ndTemp.InnerText = txtMunicipality.Text;

                    ndTemp = ndData.SelectSingleNode("County");
                    if (ndTemp != null) ndTemp.InnerText = txtCounty.Text;

                    ndTemp = ndData.SelectSingleNode("Watershed");
                    if (ndTemp != null) ndTemp.InnerText = txtWatershed.Text;

                    ndTemp = ndData.SelectSingleNode("Laboratories");
                    if (ndTemp != null) ndTemp.InnerText = txtLaboratories.Text;

                    ndTemp = ndData.SelectSingleNode("PermitNumber");
                    if (ndTemp != null) ndTemp.InnerText = txtPermitNumber.Text;

                    ndTemp = ndData.SelectSingleNode("OutfallNumber");
                    if (ndTemp != null) ndTemp.InnerText = txtOutfallNumber.Text;

                    ndTemp = ndData.SelectSingleNode("PermitExpDate");
                    if (ndTemp != null) ndTemp.InnerText = atbPermitExpDate.Text;

                    ndTemp = ndData.SelectSingleNode("PreparedBy");
                    if (ndTemp != null) ndTemp.InnerText = txtPreparedBy.Text;

                    ndTemp = ndData.SelectSingleNode("Title");
                    if (ndTemp != null) ndTemp.InnerText = txtTitle.Text;

                }
            }
            // The same document instance that came in is returned, now changed in place.
            return ReportSource;
        }

        /// <summary>
        /// IsLoadingData is not raised here, so each box whose text actually changes fires
        /// TextChanged and OnUpdate marks the form dirty; boxes already empty fire nothing.
        /// </summary>
        public override void Clear()
        {
            txtFacilityName.Text = null;
            txtMunicipality.Text = null;
            txtCounty.Text = null;
            txtWatershed.Text = null;
            txtLaboratories.Text = null;
            txtPermitNumber.Text = null;
            txtOutfallNumber.Text = null;
            atbPermitExpDate.Text = null;
            txtPreparedBy.Text = null;
            txtTitle.Text = null;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// The sender is not examined, so this one handler serves all ten boxes alike.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            //Only process when the data is not actually loading from the report source.
            //Because we want to record that the data has actually changed by user.
            if (!IsLoadingData) IsDirty = true;
        }

        #endregion

    }
}
