/*
 * Binds three text boxes for page size percent and X and Y offset to the GeneralProperties element
 * of the report's XML document, using the same LoadData, UpdateData, Clear and OnUpdate pattern as
 * frmGeneralInformation. Values pass through as plain strings in both directions. No numeric
 * parsing or range check happens here, so text such as "abc" is saved unchanged.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmGeneralProperties : baseReportDialog
    {
        /// <summary>
        /// Settings page for page scaling and X/Y offsets, stored under
        /// CyvaRix/Data/GeneralProperties.
        /// </summary>
        public frmGeneralProperties()
        {
            InitializeComponent();
            this.txtAdjustPage_Size.TextChanged += new EventHandler(this.OnUpdate);
            this.txtAdjustPage_X.TextChanged += new EventHandler(this.OnUpdate);
            this.txtAdjustPage_Y.TextChanged += new EventHandler(this.OnUpdate);

            this.txtAdjustPage_Size.Focus();
        }

        public override void LoadData( XmlDocument ReportSource, int ItemID )
        {
            if( ReportSource != null )
            {
                // Guards the three assignments below so their TextChanged events do not set
                // IsDirty through OnUpdate.
                this.IsLoadingData = true;

                XmlNode oGeneralProperties_Node = ReportSource.SelectSingleNode( "CyvaRix/Data/GeneralProperties" );
                if( oGeneralProperties_Node != null )
                {
                    this.txtAdjustPage_Size.Text = oGeneralProperties_Node.SelectNodeTextOrReportError( "PageSizePercent" );
                    this.txtAdjustPage_X.Text = oGeneralProperties_Node.SelectNodeTextOrReportError( "PageXOffset" );
                    this.txtAdjustPage_Y.Text = oGeneralProperties_Node.SelectNodeTextOrReportError( "PageYOffset" );
                }

                this.IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData( XmlDocument ReportSource, int ItemID )
        {
            if( ReportSource != null )
            {
                XmlNode oGeneralProperties_Node = ReportSource.SelectSingleNode( "CyvaRix/Data/GeneralProperties" );
                // Each of the three children is written only if it already exists; missing ones
                // are not created.
                if( oGeneralProperties_Node != null )
                {
                    XmlNode oNode = oGeneralProperties_Node.SelectSingleNode( "PageSizePercent" );
                    if( oNode != null )
                    {
                        oNode.InnerText = this.txtAdjustPage_Size.Text;
                    }

                    oNode = oGeneralProperties_Node.SelectSingleNode( "PageXOffset" );
                    if( oNode != null )
                    {
                        oNode.InnerText = this.txtAdjustPage_X.Text;
                    }

                    oNode = oGeneralProperties_Node.SelectSingleNode( "PageYOffset" );
                    if( oNode != null )
                    {
                        oNode.InnerText = this.txtAdjustPage_Y.Text;
                    }
                }
            }

            return ReportSource;
        }

        public override void Clear()
        {
            // Assigning null leaves each box empty. IsLoadingData is not set here, so clearing a
            // non-empty box raises TextChanged and marks the page dirty.
            this.txtAdjustPage_Size.Text = null;
            this.txtAdjustPage_X.Text = null;
            this.txtAdjustPage_Y.Text = null;
        }

        private void OnUpdate( Object sender, EventArgs e )
        {
            if( !this.IsLoadingData )
            {
                this.IsDirty = true;
            }
        }
    }
}
