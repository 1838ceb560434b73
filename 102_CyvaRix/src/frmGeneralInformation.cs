/*
 * Edits a report's general information: system type, PWSID number, system name, phone, county and
 * certified operator details. LoadData fills the controls from the GeneralInformation node of the
 * report XML and UpdateData writes them back into that same node, storing the county as its index
 * in the combo list. Each edit control feeds OnUpdate, which sets IsDirty unless IsLoadingData is
 * set during a load.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
	public partial class frmGeneralInformation : baseReportDialog
	{
		public frmGeneralInformation()
		{
			InitializeComponent();

			// The county list order defines the indexes saved in the XML, so reordering
			// rptWestVirginia_Turbidity.Counties changes what previously saved values mean.
			LoadCountyComboBox();

			rdoSystemType_Surface.CheckedChanged += OnUpdate;
			rdoSystemType_GWUDI.CheckedChanged	 += OnUpdate;

			txtPWSIDNumber.TextChanged		+= OnUpdate;
			txtSystemName.TextChanged		+= OnUpdate;

			txtPhoneNumber.TextChanged		+= OnUpdate;
			// SelectionChangeCommitted fires on a user choice, not when SelectedIndex is set in
			// code, so Clear and LoadCountyComboBox do not mark the form dirty through the county
			// box.
			cmbCounty.SelectionChangeCommitted	+= OnUpdate;
	
			txtOperator.TextChanged			+= OnUpdate;
			txtCertNumber.TextChanged		+= OnUpdate;
			atbExpDate.TextChanged			+= OnUpdate;
			txtCertClass.TextChanged		+= OnUpdate;
		}

		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
                IsLoadingData = true;
				
				XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
				if (node != null)
				{					
					int val;

					int.TryParse(node.SelectNodeTextOrReportError("SystemType"), out val);
					// Only 1 selects GWUDI; 0, any other number or unparseable text selects
					// Surface.
					if (val == 1)
					{
						rdoSystemType_GWUDI.Checked = true;
					}
					else
					{
						rdoSystemType_Surface.Checked = true;
					}					

					txtPWSIDNumber.Text		= node.SelectNodeTextOrReportError("PWSIDNumber");
					txtSystemName.Text		= node.SelectNodeTextOrReportError("SystemName");
					txtPhoneNumber.Text		= node.SelectNodeTextOrReportError("PhoneNumber");

					val = -1;
					// An unparseable, below -1 or out-of-range value becomes -1, meaning no
					// selection; with 10 items, "10" gives -1 and "9" selects the last county.
					if (!int.TryParse(node.SelectNodeTextOrReportError("County"), out val) || val < -1 || val >= cmbCounty.Items.Count)
						val = -1;
					cmbCounty.SelectedIndex = val;

					txtOperator.Text		= node.SelectNodeTextOrReportError("Operator");
					txtCertNumber.Text		= node.SelectNodeTextOrReportError("CertNumber");
					atbExpDate.Text			= node.SelectNodeTextOrReportError("DateExp");
					txtCertClass.Text		= node.SelectNodeTextOrReportError("CertClass");
				}

				IsLoadingData = false;
			}
		}

		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
				if (node != null)
				{
					XmlNode destNode = null;

					destNode = node.SelectSingleNode("SystemType");
					if (destNode != null)
						destNode.InnerText = (rdoSystemType_GWUDI.Checked) ? "1" : "0";

					destNode = node.SelectSingleNode("PWSIDNumber");
					if (destNode != null)
						destNode.InnerText = txtPWSIDNumber.Text;

					destNode = node.SelectSingleNode("SystemName");
					if (destNode != null)
						destNode.InnerText = txtSystemName.Text;

					destNode = node.SelectSingleNode("PhoneNumber");
					if (destNode != null)
						destNode.InnerText = txtPhoneNumber.Text;

					destNode = node.SelectSingleNode("County");
					if (destNode != null)
						destNode.InnerText = (cmbCounty.SelectedIndex >= 0) ? cmbCounty.SelectedIndex.ToString() : String.Empty;

					destNode = node.SelectSingleNode("Operator");
					if (destNode != null)
						destNode.InnerText = txtOperator.Text;

					destNode = node.SelectSingleNode("CertNumber");
					if (destNode != null)
						destNode.InnerText = txtCertNumber.Text;

					destNode = node.SelectSingleNode("DateExp");
					if (destNode != null)
						destNode.InnerText = atbExpDate.Text;

					destNode = node.SelectSingleNode("CertClass");
					if (destNode != null)
						destNode.InnerText = txtCertClass.Text;
				}
			}
			
			return ReportSource;
		}

		public override void Clear()
		{
			// Clear does not set IsLoadingData, so these text and check changes set IsDirty.
			rdoSystemType_Surface.Checked = true;
			rdoSystemType_GWUDI.Checked  = false;

			txtPWSIDNumber.Text = null;
			txtSystemName.Text = null;

			txtPhoneNumber.Text = null;
			cmbCounty.SelectedIndex = -1;

			txtOperator.Text = null;
			txtCertNumber.Text = null;
			atbExpDate.Text = null;
			txtCertClass.Text = null;
		}

		private void LoadCountyComboBox()
		{
			cmbCounty.Items.Clear();
			foreach (string item in rptWestVirginia_Turbidity.Counties)
			{
				cmbCounty.Items.Add(item);
			}
			cmbCounty.SelectedIndex = -1;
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
