/*
 * Edits the general-information fields of an XML report. LoadData copies the PWSID, PlantID,
 * PWSName, NumPage, NumPageOf and DirectFilter children of CyvaRix/Data/GeneralInformation into
 * five text boxes and a Yes/No radio pair, and UpdateData writes them back into the same nodes.
 * Every edit control feeds OnUpdate, which marks the dialog dirty unless IsLoadingData is set, so
 * LoadData raises that flag around its assignments to keep a freshly loaded form clean.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmGeneralInformation : ZendeLia.baseReportDialog
    {
        public frmGeneralInformation()
        {
            InitializeComponent();
            txtPWSID.TextChanged += new EventHandler(OnUpdate);
            txtPlantID.TextChanged += new EventHandler(OnUpdate);
            txtPWSName.TextChanged += new EventHandler(OnUpdate);
            txtPageNum.TextChanged += new EventHandler(OnUpdate);
            txtPageNumOf.TextChanged += new EventHandler(OnUpdate);
            rdoNo.CheckedChanged += new EventHandler(OnUpdate);
            rdoYes.CheckedChanged += new EventHandler(OnUpdate);
        }

        public override void LoadData (XmlDocument ReportSource, int ItemID) 
        {
            XmlNode nData = ReportSource.SelectSingleNode(@"CyvaRix/Data/GeneralInformation");
            if (nData != null)
            {
             // Without this flag, each assignment below would fire TextChanged and flag the report
             // as edited even though the user changed nothing.
             IsLoadingData = true;
              txtPWSID.Text = nData.SelectNodeTextOrReportError("PWSID");
              txtPlantID.Text = nData.SelectNodeTextOrReportError("PlantID");
              txtPWSName.Text = nData.SelectNodeTextOrReportError("PWSName");
              txtPageNum.Text = nData.SelectNodeTextOrReportError("NumPage");
              txtPageNumOf.Text = nData.SelectNodeTextOrReportError("NumPageOf");

              string directFilt = nData.SelectNodeTextOrReportError("DirectFilter");
              // Only "0" or "1" select a button. For "1", No is set false and then Yes true; for
              // "0", No is set true and then Yes false. Any other text leaves both unchecked, and
              // a later UpdateData then writes "0".
              rdoNo.Checked = string.Compare(directFilt, "0", true) == 0;
              rdoYes.Checked = string.Compare(directFilt, "1", true) == 0;
              IsLoadingData = false;
            }
        }

        /// <summary>
        /// Writes only into child nodes that already exist; a missing child is skipped, not
        /// created. The document is changed in place and returned, and a null ReportSource is
        /// returned as is.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
              // get general information node
              XmlNode nData = ReportSource.SelectSingleNode(@"CyvaRix/Data/GeneralInformation");
              if (nData != null)
              {
                XmlNode nDefault;
                    nDefault = nData.SelectSingleNode("PWSID");
                    if (nDefault != null)
                    {
                        nDefault.InnerText = txtPWSID.Text;
                    }

                    nDefault = nData.SelectSingleNode("PlantID");
                    if (nDefault != null)
                    {
                        nDefault.InnerText = txtPlantID.Text;
                    }

                    nDefault = nData.SelectSingleNode("PWSName");
                    if (nDefault != null)
                    {
                        nDefault.InnerText = txtPWSName.Text;
                    }

                    nDefault = nData.SelectSingleNode("NumPage");
                    if (nDefault != null)
                    {
                        nDefault.InnerText = txtPageNum.Text;
                    }

                    nDefault = nData.SelectSingleNode("NumPageOf");
                    if (nDefault != null)
                    {
                        nDefault.InnerText = txtPageNumOf.Text;
                    }

                    nDefault = nData.SelectSingleNode("DirectFilter");
                    if (nDefault != null)
                    {
                        nDefault.InnerText = rdoYes.Checked ? "1" : "0";
                    }
                }

            }
            return ReportSource;
        }

        public override void Clear()
        {
            txtPWSID.Text = null;
            txtPlantID.Text = null;
            txtPWSName.Text = null;
            txtPageNum.Text = null;
            txtPageNumOf.Text = null;
            // Selects No, so saving after a clear writes "0" for DirectFilter. IsLoadingData is
            // not raised here, so emptying boxes that held text also marks the dialog dirty.
            rdoNo.Checked = true;
            rdoYes.Checked = false;
        }

        /// <summary>
        /// Shared handler for every edit control. It only ever sets IsDirty and never clears it.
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
