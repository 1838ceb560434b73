/*
 * Edits the page-adjustment settings of an XML report. LoadData copies PageSizePercent,
 * PageXOffset and PageYOffset from CyvaRix/Data/GeneralProperties into three text boxes,
 * UpdateData writes them back with any "%" removed from the size, and Clear empties them. Text
 * changes mark the dialog dirty through OnUpdate, except while LoadData holds IsLoadingData.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmGeneralProperties : ZendeLia.baseReportDialog
    {
        public frmGeneralProperties()
        {
            InitializeComponent();
            txtAdjustPage_Size.TextChanged += new EventHandler(OnUpdate);
            txtAdjustPage_X.TextChanged += new EventHandler(OnUpdate);
            txtAdjustPage_Y.TextChanged += new EventHandler(OnUpdate);
        }

        public override void LoadData (XmlDocument ReportSource, int ItemID) 
        {
            if (ReportSource != null) 
            {
                // The flag is raised before the node lookup and lowered after it, so it is reset
                // even when the GeneralProperties node is absent.
                IsLoadingData = true;
              // get general properties node
              XmlNode nData = ReportSource.SelectSingleNode(@"CyvaRix/Data/GeneralProperties");
              if (nData != null) 
              {               
                txtAdjustPage_Size.Text = nData.SelectNodeTextOrReportError("PageSizePercent");
                txtAdjustPage_X.Text = nData.SelectNodeTextOrReportError("PageXOffset");
                txtAdjustPage_Y.Text = nData.SelectNodeTextOrReportError("PageYOffset");
              }
              IsLoadingData = false;
            }
        }

        /// <summary>
        /// Only child nodes that already exist are written; missing ones are skipped. The document
        /// is changed in place and returned.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
              // get general properties node
              XmlNode nData = ReportSource.SelectSingleNode(@"CyvaRix/Data/GeneralProperties");
              if (nData != null)
              {
                XmlNode nDefault;
                nDefault = nData.SelectSingleNode("PageSizePercent");
                if (nDefault != null)
                {
                    // Every percent sign is stripped, so "95%" is stored as "95". The offsets
                    // below are stored exactly as typed.
                    nDefault.InnerText = txtAdjustPage_Size.Text.Replace("%", string.Empty);
                }

                nDefault = nData.SelectSingleNode("PageXOffset");
                if (nDefault != null)
                {
                    nDefault.InnerText = txtAdjustPage_X.Text;
                }

                nDefault = nData.SelectSingleNode("PageYOffset");
                if (nDefault != null)
                {
                    nDefault.InnerText = txtAdjustPage_Y.Text;
                }
              }

            }
            return ReportSource;
        }

        public override void Clear()
        {
            txtAdjustPage_Size.Text = null;
            txtAdjustPage_X.Text = null;
            txtAdjustPage_Y.Text = null;
        }

        /// <summary>
        /// Sets IsDirty only for edits made outside LoadData; nothing here resets it.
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
