/*
 * Edits six text fields of a water system's general information, kept as child elements of
 * CyvaRix/Data/GeneralInformation in the report XML. LoadData copies each child's text into its
 * box, UpdateData writes the boxes back into the same elements of the passed document, and Clear
 * empties them. An edit to any box raises TextChanged, which sets the base dialog's IsDirty flag.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;


namespace CyvaRix
{
    public partial class frmGeneralInformation : ZendeLia.baseReportDialog
    {
        /// <summary>
        /// Holds the water system's name, WSSN, county, certified operator, classification and
        /// title under CyvaRix/Data/GeneralInformation.
        /// </summary>
        public frmGeneralInformation()
        {
            this.InitializeComponent();

            // All six boxes share one handler, so a change in any field sets IsDirty; text
            // assigned by LoadData or Clear raises the same event.
            txtSystemName.TextChanged += OnUpdate;
			txtWSSN.TextChanged += OnUpdate;
			txtCounty.TextChanged += OnUpdate;
			txtOperator.TextChanged += OnUpdate;
			txtClass.TextChanged += OnUpdate;
			txtTitle.TextChanged += OnUpdate;
	    }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            XmlNode baseRequired = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            // If the GeneralInformation element is absent, the boxes keep whatever text they
            // already held.
            if (baseRequired != null)
            {
		        txtSystemName.Text = XmlNodeEx.SelectNodeTextOrReportError(baseRequired, "SystemName");
				txtWSSN.Text = XmlNodeEx.SelectNodeTextOrReportError(baseRequired, "WSSN");
				txtCounty.Text = XmlNodeEx.SelectNodeTextOrReportError(baseRequired, "County");
				txtOperator.Text = XmlNodeEx.SelectNodeTextOrReportError(baseRequired, "Operator");
				txtClass.Text = XmlNodeEx.SelectNodeTextOrReportError(baseRequired, "Class");
				txtTitle.Text = XmlNodeEx.SelectNodeTextOrReportError(baseRequired, "Title");
            }
        }


        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode baseRequired = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                if (baseRequired != null)
                {
                    // Each child is looked up by name and written only if it exists; missing
                    // elements are never created, so their box values are not saved.
                    XmlNode nodeRequired;
		            nodeRequired = baseRequired.SelectSingleNode("SystemName");
		            if (nodeRequired != null)
                        nodeRequired.InnerText = txtSystemName.Text;

					nodeRequired = baseRequired.SelectSingleNode("WSSN");
					if (nodeRequired != null)
						nodeRequired.InnerText = txtWSSN.Text;

					nodeRequired = baseRequired.SelectSingleNode("County");
					if (nodeRequired != null)
						nodeRequired.InnerText = txtCounty.Text;

					nodeRequired = baseRequired.SelectSingleNode("Operator");
					if (nodeRequired != null)
						nodeRequired.InnerText = txtOperator.Text;

					nodeRequired = baseRequired.SelectSingleNode("Class");
					if (nodeRequired != null)
						nodeRequired.InnerText = txtClass.Text;

					nodeRequired = baseRequired.SelectSingleNode("Title");
					if (nodeRequired != null)
						nodeRequired.InnerText = txtTitle.Text;

				}
			}

            // The same document instance is returned, edited in place.
            return ReportSource;
        }


        public override void Clear()
        {
	        txtSystemName.Text = null;
			txtWSSN.Text = null;
			txtCounty.Text = null;
			txtOperator.Text = null;
			txtClass.Text = null;
			txtTitle.Text = null;
		}


        private void OnUpdate(object sender, EventArgs e)
        {
            base.IsDirty = true;
        }
    }
}
