/*
 * Edits the GeneralProperties block of the report XML, which holds the page size, the X and Y
 * offsets, and default text for Sample, Permit and Units rows. It uses the same LoadData,
 * UpdateData and Clear cycle as frmGeneralInformation. LoadData raises IsLoadingData while it
 * fills the controls, so OnUpdate marks the page dirty only for later changes.
 */
using System;
using System.Xml;

using ZendeLia;

namespace CyvaRix
{
    public partial class frmGeneralProperties : baseReportDialog
    {
        /// <summary>
        /// The handlers are wired after InitializeComponent, so the designer's "****" defaults do
        /// not mark the page dirty.
        /// </summary>
        public frmGeneralProperties()
        {
            InitializeComponent();

			txtAdjustPage_Size.TextChanged += OnUpdate;
			txtAdjustPage_X.TextChanged += OnUpdate;
			txtAdjustPage_Y.TextChanged += OnUpdate;
            txtDefaultText_Sample.TextChanged += OnUpdate;
            txtDefaultText_Permit.TextChanged += OnUpdate;
            txtDefaultText_Units.TextChanged += OnUpdate;
        }

        /// <summary>
        /// The local nodeGeneralInformation holds the GeneralProperties node. If ReportSource is
        /// null or the node is missing, the controls are left unchanged.
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				IsLoadingData = true;

				XmlNode nodeGeneralInformation = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                if (nodeGeneralInformation != null)
				{
                    txtAdjustPage_Size.Text = nodeGeneralInformation.SelectNodeTextOrReportError("PageSizePercent");
                    txtAdjustPage_X.Text = nodeGeneralInformation.SelectNodeTextOrReportError("PageXOffset");
                    txtAdjustPage_Y.Text = nodeGeneralInformation.SelectNodeTextOrReportError("PageYOffset");
                    txtDefaultText_Sample.Text = nodeGeneralInformation.SelectNodeTextOrReportError("DefaultTextSample");
                    txtDefaultText_Permit.Text = nodeGeneralInformation.SelectNodeTextOrReportError("DefaultTextPermit");
                    txtDefaultText_Units.Text = nodeGeneralInformation.SelectNodeTextOrReportError("DefaultTextUnits");
                }

                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Updates the passed document in place and returns it. Elements that are absent under
        /// GeneralProperties are skipped rather than created.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				XmlNode nodeGeneralInformation = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                if (nodeGeneralInformation != null)
				{
					XmlNode nodeItem = nodeGeneralInformation.SelectSingleNode("PageSizePercent");
					if (nodeItem != null)
					{
						// Every percent sign is removed before the value is stored, so "95%" is
						// saved as "95". Other text, and the X and Y offsets below, are stored as
						// typed.
						nodeItem.InnerText = txtAdjustPage_Size.Text.Replace("%", string.Empty);
					}

					nodeItem = nodeGeneralInformation.SelectSingleNode("PageXOffset");
					if (nodeItem != null)
					{
						nodeItem.InnerText = txtAdjustPage_X.Text;
					}

					nodeItem = nodeGeneralInformation.SelectSingleNode("PageYOffset");
					if (nodeItem != null)
					{
						nodeItem.InnerText = txtAdjustPage_Y.Text;
					}

                    nodeItem = nodeGeneralInformation.SelectSingleNode("DefaultTextSample");
                    if (nodeItem != null)
                    {
                        nodeItem.InnerText = txtDefaultText_Sample.Text;
                    }

                    nodeItem = nodeGeneralInformation.SelectSingleNode("DefaultTextPermit");
                    if (nodeItem != null)
                    {
                        nodeItem.InnerText = txtDefaultText_Permit.Text;
                    }

                    nodeItem = nodeGeneralInformation.SelectSingleNode("DefaultTextUnits");
                    if (nodeItem != null)
                    {
                        nodeItem.InnerText = txtDefaultText_Units.Text;
                    }
                }
            }

            return (ReportSource);
        }

        /// <summary>
        /// Leaves all six boxes empty rather than restoring the "****" defaults.
        /// </summary>
        public override void Clear()
        {
			txtAdjustPage_Size.Text = null;
			txtAdjustPage_X.Text = null;
			txtAdjustPage_Y.Text = null;
            txtDefaultText_Sample.Text = null;
            txtDefaultText_Permit.Text = null;
            txtDefaultText_Units.Text = null;
        }


        /// <summary>
        /// Ignores changes made while IsLoadingData is set, so only later edits set IsDirty.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
		{
			if (!IsLoadingData)
			{
				IsDirty = true;
			}
		}
    }
}
