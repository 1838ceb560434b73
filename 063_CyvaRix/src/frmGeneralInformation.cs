/*
 * Binds a settings page of eight text boxes and six page checkboxes to the GeneralInformation
 * element of the report's XML document. LoadData copies child element text into the controls while
 * IsLoadingData is set, so the shared OnUpdate handler does not mark the page dirty. UpdateData
 * writes the control values back into existing child elements of the same document and returns it.
 * Checkbox state is stored as the strings "1" and "0", and LoadData reads back only "1" as
 * checked.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmGeneralInformation : baseReportDialog
    {
        /// <summary>
        /// Settings page for the water-system name and ID, submitter and contact details, and which
        /// report pages are included. It reads and writes the children of
        /// CyvaRix/Data/GeneralInformation in the report's XML definition.
        /// </summary>
        public frmGeneralInformation()
        {
            // Must run before the event wiring below, because it creates the controls; subscribing
            // first would dereference null fields.
            InitializeComponent();
            // Each edit box and checkbox marks the page dirty through OnUpdate. Values set by LoadData are
            // excluded by the IsLoadingData guard.
            this.txtPWSName.TextChanged += new EventHandler(this.OnUpdate);
            this.txtPWSID.TextChanged += new EventHandler(this.OnUpdate);
            this.txtSubmittedBy.TextChanged += new EventHandler(this.OnUpdate);
            this.txtSubmitterTitle.TextChanged += new EventHandler(this.OnUpdate);
            this.txtContactName.TextChanged += new EventHandler(this.OnUpdate);
            this.txtOfficePhone.TextChanged += new EventHandler(this.OnUpdate);
            this.txtCellPhone.TextChanged += new EventHandler(this.OnUpdate);
            this.txtEmailAddress.TextChanged += new EventHandler(this.OnUpdate);
            this.chkSummary.CheckedChanged += new EventHandler(this.OnUpdate);
            this.chkFluoride.CheckedChanged += new EventHandler(this.OnUpdate);
            this.chkSupplemental.CheckedChanged += new EventHandler(this.OnUpdate);
            this.chkCTDetermination.CheckedChanged += new EventHandler(this.OnUpdate);
            this.chkSWTRDistribution.CheckedChanged += new EventHandler(this.OnUpdate);
            this.chkSWTRMonthly.CheckedChanged += new EventHandler(this.OnUpdate);

            this.txtPWSID.Focus();
        }

        /// <summary>
        /// Does nothing when ReportSource is null, and leaves the controls unchanged when the
        /// GeneralInformation element is absent. ItemID is not read.
        /// </summary>
        public override void LoadData( XmlDocument ReportSource, int ItemID )
        {
            if( ReportSource != null )
            {
                // Set before any control is assigned, because each Text or Checked assignment
                // below can raise TextChanged or CheckedChanged at once, and OnUpdate checks this
                // flag.
                this.IsLoadingData = true;

                // The path starts at the document node, so the root element must be named CyvaRix
                // for anything to load.
                XmlNode oGeneralInformation_Node = ReportSource.SelectSingleNode( "CyvaRix/Data/GeneralInformation" );
                if( oGeneralInformation_Node != null )
                {
                    this.txtPWSName.Text = oGeneralInformation_Node.SelectNodeTextOrReportError( "PWSName" );
                    this.txtPWSID.Text = oGeneralInformation_Node.SelectNodeTextOrReportError( "PWSID" );
                    this.txtSubmittedBy.Text = oGeneralInformation_Node.SelectNodeTextOrReportError( "SubmittedBy" );
                    this.txtSubmitterTitle.Text = oGeneralInformation_Node.SelectNodeTextOrReportError( "SubmitterTitle" );
                    this.txtContactName.Text = oGeneralInformation_Node.SelectNodeTextOrReportError( "ContactName" );
                    this.txtOfficePhone.Text = oGeneralInformation_Node.SelectNodeTextOrReportError( "OfficePhone" );
                    this.txtCellPhone.Text = oGeneralInformation_Node.SelectNodeTextOrReportError( "CellPhone" );
                    this.txtEmailAddress.Text = oGeneralInformation_Node.SelectNodeTextOrReportError( "EmailAddress" );
                    
                    // Fetched once and reused for all six page flags below.
                    XmlNode oIncludedPages_Node = oGeneralInformation_Node.SelectSingleNode( "IncludedPages" );
                    String sData;

                    sData = oIncludedPages_Node.SelectNodeTextOrReportError( "Summary" );
                    // Only the exact text "1" checks the box; "0", "true", " 1" or empty text all
                    // leave it unchecked. The IsNullOrEmpty test keeps a null result from reaching
                    // Equals.
                    this.chkSummary.Checked = !String.IsNullOrEmpty( sData ) && sData.Equals( "1" );

                    sData = oIncludedPages_Node.SelectNodeTextOrReportError( "Fluoride" );
                    this.chkFluoride.Checked = !String.IsNullOrEmpty( sData ) && sData.Equals( "1" );

                    sData = oIncludedPages_Node.SelectNodeTextOrReportError( "Supplemental" );
                    this.chkSupplemental.Checked = !String.IsNullOrEmpty( sData ) && sData.Equals( "1" );

                    sData = oIncludedPages_Node.SelectNodeTextOrReportError( "CTDetermination" );
                    this.chkCTDetermination.Checked = !String.IsNullOrEmpty( sData ) && sData.Equals( "1" );

                    sData = oIncludedPages_Node.SelectNodeTextOrReportError( "SWTRDistribution" );
                    this.chkSWTRDistribution.Checked = !String.IsNullOrEmpty( sData ) && sData.Equals( "1" );

                    sData = oIncludedPages_Node.SelectNodeTextOrReportError( "SWTRMonthly" );
                    this.chkSWTRMonthly.Checked = !String.IsNullOrEmpty( sData ) && sData.Equals( "1" );
                }

                // Edits made after this point mark the page dirty again through OnUpdate.
                this.IsLoadingData = false;
            }
        }

        /// <summary>
        /// Edits the passed document in place and returns that same instance. With a null
        /// ReportSource or no GeneralInformation element, it returns the argument untouched. ItemID
        /// is not read.
        /// </summary>
        public override XmlDocument UpdateData( XmlDocument ReportSource, int ItemID )
        {
            if( ReportSource != null )
            {
                XmlNode oGeneralInformation_Node = ReportSource.SelectSingleNode( "CyvaRix/Data/GeneralInformation" );
                if( oGeneralInformation_Node != null )
                {
                    // Each field is written only if its child element already exists; a missing
                    // element is not created, so that value is dropped without notice. Text is
                    // stored as typed, with no trimming or validation.
                    XmlNode oNode = oGeneralInformation_Node.SelectSingleNode( "PWSName" );
                    if( oNode != null )
                    {
                        oNode.InnerText = this.txtPWSName.Text;
                    }

                    oNode = oGeneralInformation_Node.SelectSingleNode( "PWSID" );
                    if( oNode != null )
                    {
                        oNode.InnerText = this.txtPWSID.Text;
                    }

                    oNode = oGeneralInformation_Node.SelectSingleNode( "SubmittedBy" );
                    if( oNode != null )
                    {
                        oNode.InnerText = this.txtSubmittedBy.Text;
                    }

                    oNode = oGeneralInformation_Node.SelectSingleNode( "SubmitterTitle" );
                    if( oNode != null )
                    {
                        oNode.InnerText = this.txtSubmitterTitle.Text;
                    }

                    oNode = oGeneralInformation_Node.SelectSingleNode( "ContactName" );
                    if( oNode != null )
                    {
                        oNode.InnerText = this.txtContactName.Text;
                    }

                    oNode = oGeneralInformation_Node.SelectSingleNode( "OfficePhone" );
                    if( oNode != null )
                    {
                        oNode.InnerText = this.txtOfficePhone.Text;
                    }

                    oNode = oGeneralInformation_Node.SelectSingleNode( "CellPhone" );
                    if( oNode != null )
                    {
                        oNode.InnerText = this.txtCellPhone.Text;
                    }

                    oNode = oGeneralInformation_Node.SelectSingleNode( "EmailAddress" );
                    if( oNode != null )
                    {
                        oNode.InnerText = this.txtEmailAddress.Text;
                    }

                    // A missing IncludedPages node is skipped, so those values are not saved.
                    XmlNode oIncludedPages_Node = oGeneralInformation_Node.SelectSingleNode( "IncludedPages" );
                    if( oIncludedPages_Node == null )
                    {
                        return ReportSource;
                    }
                    XmlNode oPage_Node = oIncludedPages_Node.SelectSingleNode( "Summary" );
                    if( oPage_Node != null )
                    {
                        // Written as "1" or "0", the form LoadData expects, so a checked box saved
                        // here reloads as checked.
                        oPage_Node.InnerText = this.chkSummary.Checked ? "1" : "0";
                    }

                    oPage_Node = oIncludedPages_Node.SelectSingleNode( "Fluoride" );
                    if( oPage_Node != null )
                    {
                        oPage_Node.InnerText = this.chkFluoride.Checked ? "1" : "0";
                    }

                    oPage_Node = oIncludedPages_Node.SelectSingleNode( "Supplemental" );
                    if( oPage_Node != null )
                    {
                        oPage_Node.InnerText = this.chkSupplemental.Checked ? "1" : "0";
                    }

                    oPage_Node = oIncludedPages_Node.SelectSingleNode( "CTDetermination" );
                    if( oPage_Node != null )
                    {
                        oPage_Node.InnerText = this.chkCTDetermination.Checked ? "1" : "0";
                    }

                    oPage_Node = oIncludedPages_Node.SelectSingleNode( "SWTRDistribution" );
                    if( oPage_Node != null )
                    {
                        oPage_Node.InnerText = this.chkSWTRDistribution.Checked ? "1" : "0";
                    }

                    oPage_Node = oIncludedPages_Node.SelectSingleNode( "SWTRMonthly" );
                    if( oPage_Node != null )
                    {
                        oPage_Node.InnerText = this.chkSWTRMonthly.Checked ? "1" : "0";
                    }
                }
            }

            // Also reached when ReportSource is null, in which case null is returned.
            return ReportSource;
        }

        /// <summary>
        /// Resets every control to empty or unchecked. IsLoadingData is not set here, so clearing a
        /// box with text fires TextChanged, and unchecking a checked box fires CheckedChanged; both
        /// mark the page dirty.
        /// </summary>
        public override void Clear()
        {
            this.txtPWSName.Text = "";
            this.txtPWSID.Text = "";
            this.txtSubmittedBy.Text = "";
            this.txtSubmitterTitle.Text = "";
            this.txtContactName.Text = "";
            this.txtOfficePhone.Text = "";
            this.txtCellPhone.Text = "";
            this.txtEmailAddress.Text = "";

            this.chkSummary.Checked = false;
            this.chkFluoride.Checked = false;
            this.chkSupplemental.Checked = false;
            this.chkCTDetermination.Checked = false;
            this.chkSWTRDistribution.Checked = false;
            this.chkSWTRMonthly.Checked = false;
        }

        /// <summary>
        /// Shared TextChanged and CheckedChanged handler. It only sets IsDirty, never clears it.
        /// </summary>
        private void OnUpdate( Object sender, EventArgs e )
        {
            // During LoadData the flag is true, so values assigned from the document do not count
            // as user edits.
            if( !this.IsLoadingData )
            {
                this.IsDirty = true;
            }
        }
    }
}
