/*
 * Binds the general-information section of a report's XML to twelve text boxes and two check
 * boxes. LoadData copies the child elements of CyvaRix/Data/GeneralInformation into the controls,
 * UpdateData writes the controls back into those same elements, and Clear empties the controls.
 * Every control's change event is routed to OnUpdate, so any change to a value, whether typed,
 * loaded or cleared, sets the inherited IsDirty flag. The check boxes travel as the text "1" or
 * "0" in both directions.
 */
using ZendeLia;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
    public partial class frmGeneralInformation : baseReportDialog
    {
        public frmGeneralInformation() : base()
        {
            // InitializeComponent must run before the subscriptions below, because the control
            // fields are only created there and would still be null otherwise.
            InitializeComponent();

            // Each of the twelve text boxes gets the same handler, so the dialog is marked dirty
            // without knowing which field changed.
            txtPermitNumber.TextChanged += new EventHandler(OnUpdate);
            txtDischargeNumber.TextChanged += new EventHandler(OnUpdate);
            txtFacilityName.TextChanged += new EventHandler(OnUpdate);
            txtClass.TextChanged += new EventHandler(OnUpdate);
            txtCounty.TextChanged += new EventHandler(OnUpdate);
            txtLab.TextChanged += new EventHandler(OnUpdate);
            txtLabCertNumber.TextChanged += new EventHandler(OnUpdate);
            txtOperator.TextChanged += new EventHandler(OnUpdate);
            txtGrade.TextChanged += new EventHandler(OnUpdate);
            txtORCCertNumber.TextChanged += new EventHandler(OnUpdate);
            txtPhone.TextChanged += new EventHandler(OnUpdate);
            txtCollector.TextChanged += new EventHandler(OnUpdate);
            // Check boxes raise CheckedChanged rather than TextChanged, and only when the checked
            // state actually flips.
            chkbxORCChanged.CheckedChanged += new EventHandler(OnUpdate);
            chkbxNoDischarge.CheckedChanged += new EventHandler(OnUpdate);

        }

        //****************************************
        //** Fills the dialog fields from the report's XML data.
        //****************************************
        [SuppressMessage("Microsoft.Usage", "CA2241:ProvideCorrectArgumentsToFormattingMethods")]
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // The path is relative to the document, so the root element must be named CyvaRix.
                // If the section is missing, nothing is assigned and the controls keep whatever
                // they showed before.
                if (ReportSource.SelectSingleNode("CyvaRix/Data" + "/GeneralInformation") is XmlNode generalInformationNode)
                {
                    // Set before the first assignment and cleared after the last, so it spans all
                    // of the programmatic updates; OnUpdate itself does not read this flag.
                    base.IsLoadingData = true;

                    txtPermitNumber.Text = generalInformationNode.SelectNodeTextOrReportError("PermitNumber");
                    txtDischargeNumber.Text = generalInformationNode.SelectNodeTextOrReportError("DischargeNumber");
                    txtFacilityName.Text = generalInformationNode.SelectNodeTextOrReportError("FacilityName");
                    txtClass.Text = generalInformationNode.SelectNodeTextOrReportError("Class");
                    txtCounty.Text = generalInformationNode.SelectNodeTextOrReportError("County");
                    txtLab.Text = generalInformationNode.SelectNodeTextOrReportError("Lab");
                    txtLabCertNumber.Text = generalInformationNode.SelectNodeTextOrReportError("LabCertNumber");
                    txtOperator.Text = generalInformationNode.SelectNodeTextOrReportError("Operator");
                    txtGrade.Text = generalInformationNode.SelectNodeTextOrReportError("Grade");
                    txtORCCertNumber.Text = generalInformationNode.SelectNodeTextOrReportError("ORCCertNumber");
                    txtCollector.Text = generalInformationNode.SelectNodeTextOrReportError("Collector");
                    txtPhone.Text = generalInformationNode.SelectNodeTextOrReportError("Phone");
                    // Only the exact text "1" checks the box; "0", "true", " 1" or an empty string
                    // all leave it unchecked.
                    chkbxORCChanged.Checked = generalInformationNode.SelectNodeTextOrReportError("ORCChanged").Equals("1") ? true : false;
                    chkbxNoDischarge.Checked = generalInformationNode.SelectNodeTextOrReportError("NoDischarge").Equals("1") ? true : false;

                    // Assigning a different value to a control fires its change event, so by this
                    // point IsDirty may already be true.
                    base.IsLoadingData = false;

                } // if (null generalInformationNode)

            } // if (null ReportSource)

        } // public override void LoadData (XmlDocument ReportSource , int ItemID)

        //****************************************
        //** Writes the dialog fields back into the report's XML data.
        //****************************************
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            // A null document is passed straight through to the return below untouched.
            if (ReportSource != null)
            {
                // If the GeneralInformation section is absent, no field is written and the
                // document comes back unchanged.
                XmlNode generalInformationNode = ReportSource.SelectSingleNode("CyvaRix/Data" + "/GeneralInformation");
                if (generalInformationNode != null)
                {
                    XmlNode xmlNode;
                    
                    xmlNode = generalInformationNode.SelectSingleNode("PermitNumber");
                    // A missing child element is not created, so that field's value is silently
                    // not saved. The same rule applies to every field below.
                    if (xmlNode != null)
                    {
                        xmlNode.InnerText = txtPermitNumber.Text;
                    }

                    xmlNode = generalInformationNode.SelectSingleNode("DischargeNumber");
                    if (xmlNode != null)
                    {
                        xmlNode.InnerText = txtDischargeNumber.Text;
                    }

                    xmlNode = generalInformationNode.SelectSingleNode("FacilityName");
                    if (xmlNode != null)
                    {
                        xmlNode.InnerText = txtFacilityName.Text;
                    }

                    xmlNode = generalInformationNode.SelectSingleNode("Class");
                    if (xmlNode != null)
                    {
                        xmlNode.InnerText = txtClass.Text;
                    }

                    xmlNode = generalInformationNode.SelectSingleNode("County");
                    if (xmlNode != null)
                    {
                        xmlNode.InnerText = txtCounty.Text;
                    }

                    xmlNode = generalInformationNode.SelectSingleNode("Lab");
                    if (xmlNode != null)
                    {
                        xmlNode.InnerText = txtLab.Text;
                    }

                    xmlNode = generalInformationNode.SelectSingleNode("LabCertNumber");
                    if (xmlNode != null)
                    {
                        xmlNode.InnerText = txtLabCertNumber.Text;
                    }

                    xmlNode = generalInformationNode.SelectSingleNode("Operator");
                    if (xmlNode != null)
                    {
                        xmlNode.InnerText = txtOperator.Text;
                    }

                    xmlNode = generalInformationNode.SelectSingleNode("Grade");
                    if (xmlNode != null)
                    {
                        xmlNode.InnerText = txtGrade.Text;
                    }

                    xmlNode = generalInformationNode.SelectSingleNode("ORCCertNumber");
                    if (xmlNode != null)
                    {
                        xmlNode.InnerText = txtORCCertNumber.Text;
                    }

                    xmlNode = generalInformationNode.SelectSingleNode("Collector");
                    if (xmlNode != null)
                    {
                        xmlNode.InnerText = txtCollector.Text;
                    }

                    xmlNode = generalInformationNode.SelectSingleNode("Phone");
                    if (xmlNode != null)
                    {
                        xmlNode.InnerText = txtPhone.Text;
                    }

                    xmlNode = generalInformationNode.SelectSingleNode("ORCChanged");
                    if (xmlNode != null)
                    {
                        // Writes "1" or "0", the same encoding LoadData tests for, so a save
                        // followed by a load restores the check state.
                        xmlNode.InnerText = chkbxORCChanged.Checked ? "1" : "0";
                    }

                    xmlNode = generalInformationNode.SelectSingleNode("NoDischarge");
                    if (xmlNode != null)
                    {
                        xmlNode.InnerText = chkbxNoDischarge.Checked ? "1" : "0";
                    }

                } // if (null generalInformationNode)

            } // if (null ReportSource)

            // Returns the same instance it was given, edited in place, so the caller's document
            // already holds the changes.
            return ReportSource;

        } // public override XmlDocument UpdateData (XmlDocument ReportSource , int ItemID)

        //****************************************
        //** Resets all data entry fields of this dialog.
        //****************************************

        public override void Clear()
        {
            // A WinForms TextBox stores a null Text as an empty string. Every field that held text
            // fires TextChanged here, so clearing a filled dialog sets IsDirty.
            txtPermitNumber.Text = null;
            txtDischargeNumber.Text = null;
            txtFacilityName.Text = null;
            txtClass.Text = null;
            txtCounty.Text = null; 
            txtLab.Text = null;
            txtLabCertNumber.Text = null;
            txtOperator.Text = null;
            txtGrade.Text = null;
            txtORCCertNumber.Text = null;
            txtPhone.Text = null;
            txtCollector.Text = null;
            // CheckedChanged fires only if the box was checked, so an already clear dialog stays
            // unmarked.
            chkbxORCChanged.Checked = false;
            chkbxNoDischarge.Checked = false;
        } // public override void Clear ()

        //****************************************
        //** This method is used to track when data changes have occured on the dialog
        //****************************************

        private void OnUpdate(object sender, EventArgs e)
        {
            // This handler only ever sets the flag to true; nothing in this class resets it to
            // false.
            base.IsDirty = true;
        } // void OnUpdate
    } // partial class frmGeneralInformation
}
