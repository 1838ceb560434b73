/*
 * Edits a report's title and facility, stored as ReportTitle and Facility under
 * CyvaRix/Data/GeneralInformation. LoadData fills both boxes with IsLoadingData raised so OnUpdate
 * ignores those changes; UpdateData writes each box back into its existing node only and never
 * creates missing ones.
 */
using ZendeLia;
using System;
using System.Xml;

namespace CyvaRix
{
	public partial class frmGeneralInformation : baseReportDialog
	{
		public frmGeneralInformation()
		{
			InitializeComponent();
			txtReportTitle.TextChanged += OnUpdate;
			txtFacility.TextChanged += OnUpdate;
		}

		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				// Raised around the fill so the two TextChanged events it triggers do not set
				// IsDirty.
				base.IsLoadingData = true;
				XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
				if (node != null)
				{
					txtReportTitle.Text = node.SelectNodeTextOrReportError("ReportTitle");
					txtFacility.Text = node.SelectNodeTextOrReportError("Facility");
				}
				base.IsLoadingData = false;
			}
		}

		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/ReportTitle");
				if (node != null)
				{
					node.InnerText = txtReportTitle.Text;
				}

				node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Facility");
				if (node != null)
				{
					node.InnerText = txtFacility.Text;
				}
			}

			return ReportSource;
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
