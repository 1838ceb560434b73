/*
 * Shows and edits the report settings held under the CyvaRix/Data/Reporting node of an XML
 * document. LoadData copies each child node's text into a control, UpdateData writes the control
 * values back into the same child nodes, and Clear resets the controls. Every editable control
 * sends its change event to OnUpdate, which sets IsDirty. LoadData raises IsLoadingData while it
 * fills the controls, so loading is not counted as an edit. The facility, location and parameter
 * are shown as one colon-separated text and split apart again on ':' when saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

using ZendeLia;


namespace CyvaRix
{
	public partial class frmReporting : ZendeLia.baseReportDialog
	{
		public frmReporting()
		{
			InitializeComponent();

			// The month choices must be in place before LoadData runs, because LoadData matches
			// the saved Months text against these items.
			LoadMonthsCombo();

			// Wire up change events
			atbLocationParameter.TextChanged += new EventHandler(OnUpdate);        
			nupdnFlowDecimal.ValueChanged += new EventHandler(OnUpdate);
			nupdnBOD5Decimal.ValueChanged += new EventHandler(OnUpdate);           
			// Both events are wired so that picking an item from the list and typing a free value
			// each mark the form as changed.
			cmbMonths.SelectionChangeCommitted += new EventHandler(OnUpdate);
			cmbMonths.TextChanged += new System.EventHandler(OnUpdate);         
			txtCertificateNumber.TextChanged += new System.EventHandler(OnUpdate); 
			txtAreaCode.TextChanged += new System.EventHandler(OnUpdate);          
			txtPhoneNumber.TextChanged += new System.EventHandler(OnUpdate);      
			txtOperatorName.TextChanged += new System.EventHandler(OnUpdate);      
			txtOperatorSignature.TextChanged += new System.EventHandler(OnUpdate); 
			txtOfficerName.TextChanged += new System.EventHandler(OnUpdate);        
			txtOfficerSignature.TextChanged += new System.EventHandler(OnUpdate);  
		}
		
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
				// Setting control values below raises TextChanged and ValueChanged, so this flag
				// keeps OnUpdate from marking the form dirty. It is cleared at the end even when
				// the Reporting node is missing.
				IsLoadingData = true;
				
                // Load in custom XML data
                XmlNode nReporting = ReportSource.SelectSingleNode(@"CyvaRix/Data/Reporting");

				if (nReporting != null)
				{
					System.String s = null;

					// BOD5 Location:Parameter
					string sBOD5Facility = nReporting.SelectNodeTextOrReportError("BOD5Facility");
					string sBOD5Location = nReporting.SelectNodeTextOrReportError("BOD5Location");
					string sBOD5Parameter = nReporting.SelectNodeTextOrReportError("BOD5Parameter");
					ZendeLia.FLP oBOD5FLP = (ZendeLia.FLP)(new ZendeLia.FLP(sBOD5Facility, sBOD5Location, sBOD5Parameter));
					atbLocationParameter.Text = oBOD5FLP.ToString();

					// Flow Decimals
					s = nReporting.SelectNodeTextOrReportError("FlowDecimals");
					int nTempInt;
					// Missing or non-numeric text falls back to 0. For example, "abc" shows 0,
					// while "3" shows 3.
					if (int.TryParse(s, out nTempInt))
					{
						nupdnFlowDecimal.Value = nTempInt;
					}
					else
					{
						nupdnFlowDecimal.Value = 0;
					}

					// BOD5 Decimals
					s = nReporting.SelectNodeTextOrReportError("BOD5Decimals");
					if (int.TryParse(s, out nTempInt))
					{
						nupdnBOD5Decimal.Value = nTempInt;
					}
					else
					{
						nupdnBOD5Decimal.Value = 0;
					}
					
					// Months
					s = nReporting.SelectNodeTextOrReportError("Months");
                    // A saved value that matches an item, such as "6", selects that item. Any
                    // other value, such as "4", clears the selection and is kept as the combo's
                    // text. UpdateData saves cmbMonths.Text, so that value is written back
                    // unchanged.
                    if (cmbMonths.Items.Contains((Object)s))
                    {
                        cmbMonths.SelectedItem = s;
                    }
                    else
                    {
                        cmbMonths.SelectedItem = null;
                        cmbMonths.Text = s;
                    }

					// Certificate Number
					txtCertificateNumber.Text = nReporting.SelectNodeTextOrReportError("CertificateNumber");

					// Phone Area Code
					txtAreaCode.Text = nReporting.SelectNodeTextOrReportError("AreaCode");

					// Phone Number
					txtPhoneNumber.Text = nReporting.SelectNodeTextOrReportError("Telephone");

					// Operator Name
					txtOperatorName.Text = nReporting.SelectNodeTextOrReportError("OperatorName");

					// Operator Signature
					txtOperatorSignature.Text = nReporting.SelectNodeTextOrReportError("OperatorSignature");

					// Officer Name
					txtOfficerName.Text = nReporting.SelectNodeTextOrReportError("OfficerName");

					// Officer Signature
					txtOfficerSignature.Text = nReporting.SelectNodeTextOrReportError("OfficerSignature");

				}

				IsLoadingData = false;

            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Save custom XML data
                XmlNode nReporting = ReportSource.SelectSingleNode(@"CyvaRix/Data/Reporting");

				if (nReporting != null)
				{
					// BOD5 Location:Parameter
					string[] sBOD5FLP = atbLocationParameter.Text.Split(':');
					
					XmlNode nTempNode;

					// Each value is written only into a node that already exists. Missing nodes
					// are skipped, not created.
					nTempNode = nReporting.SelectSingleNode(@"BOD5Facility");
					if (nTempNode != null)
						nTempNode.InnerText = sBOD5FLP[0];
					nTempNode = nReporting.SelectSingleNode(@"BOD5Location");
					if (nTempNode != null)
						nTempNode.InnerText = (sBOD5FLP.Length > 1) ? sBOD5FLP[1] : "";
					nTempNode = nReporting.SelectSingleNode(@"BOD5Parameter");
					if (nTempNode != null)
						nTempNode.InnerText = (sBOD5FLP.Length > 2) ? sBOD5FLP[2] : "";

					// Flow Decimals
					nTempNode = nReporting.SelectSingleNode(@"FlowDecimals");
					if (nTempNode != null)
						nTempNode.InnerText = nupdnFlowDecimal.Value.ToString();
					
					// BOD5 Decimals
					nTempNode = nReporting.SelectSingleNode(@"BOD5Decimals");
					if (nTempNode != null)
						nTempNode.InnerText = nupdnBOD5Decimal.Value.ToString();
					
					// Months
					nTempNode = nReporting.SelectSingleNode(@"Months");
					if (nTempNode != null)
						nTempNode.InnerText = cmbMonths.Text;

					// Certificate Number
					nTempNode = nReporting.SelectSingleNode(@"CertificateNumber");
					if (nTempNode != null)
						nTempNode.InnerText = txtCertificateNumber.Text;

					// Phone Area Code
					nTempNode = nReporting.SelectSingleNode(@"AreaCode");
					if (nTempNode != null)
						nTempNode.InnerText = txtAreaCode.Text;

					// Phone Number
					nTempNode = nReporting.SelectSingleNode(@"Telephone");
					if (nTempNode != null)
						nTempNode.InnerText = txtPhoneNumber.Text;

					// Operator Name
					nTempNode = nReporting.SelectSingleNode(@"OperatorName");
					if (nTempNode != null)
						nTempNode.InnerText = txtOperatorName.Text;

					// Operator Signature
					nTempNode = nReporting.SelectSingleNode(@"OperatorSignature");
					if (nTempNode != null)
						nTempNode.InnerText = txtOperatorSignature.Text;

					// Officer Name
					nTempNode = nReporting.SelectSingleNode(@"OfficerName");
					if (nTempNode != null)
						nTempNode.InnerText = txtOfficerName.Text;

					// Officer Signature
					nTempNode = nReporting.SelectSingleNode(@"OfficerSignature");
					if (nTempNode != null)
						nTempNode.InnerText = txtOfficerSignature.Text;
				}
            }

            // The same document instance is returned, changed in place.
            return ReportSource;
        }

        public override void Clear()
        {
			// IsLoadingData is not raised here, so these assignments pass through OnUpdate and can
			// set IsDirty. SelectedIndex 0 selects the first month item, "1".
			atbLocationParameter.Text = null;
			nupdnFlowDecimal.Value = 0;
			nupdnBOD5Decimal.Value = 0;
			cmbMonths.SelectedIndex = 0;
			txtCertificateNumber.Text = null;
			txtAreaCode.Text = null;
			txtPhoneNumber.Text = null;
			txtOperatorName.Text = null;
			txtOperatorSignature.Text = null;
			txtOfficerName.Text = null;
			txtOfficerSignature.Text = null;
        }

		private void LoadMonthsCombo()
		{
			cmbMonths.Items.Clear();
			cmbMonths.Items.AddRange(new string[] {"1",	"2", "3", "6", "12"});
		}

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
			// The current text is turned into an FLP and passed to the base class's GetFLP. A null
			// result leaves the text as it was.
			ZendeLia.FLP flpResult = (ZendeLia.FLP)GetFLP(new ZendeLia.FLP(atbLocationParameter.Text));

			if (flpResult != null)
			{
				atbLocationParameter.Text = flpResult.ToString();
			}
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            // Changes made while LoadData is filling the controls are ignored. All other changes
            // mark the module as changed.
            if ((!IsLoadingData))
            {
                // Mark the module as changed
                IsDirty = true;
            }
        }

		protected override void Dispose(bool disposing)
		{
			// Releases the designer's component container, if any, before the base class disposes
			// the form.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
