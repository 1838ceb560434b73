/*
 * Edits the page scale, the X and Y offsets and the reporting period kept under
 * CyvaRix/Data/GeneralProperties in a report XML document. LoadData fills three text boxes and
 * checks one of four period radio buttons from the stored number. It raises IsLoadingData while
 * doing so, so OnUpdate does not flag those changes, and later user edits set IsDirty. UpdateData
 * writes the values back into existing elements and encodes the checked button as 0 to 3. Clear
 * restores empty boxes with Month selected.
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
            // The controls exist only after InitializeComponent, so it must come before the
            // subscriptions below.
            InitializeComponent();

            //Wire up events
            txtAdjustPage_Size.TextChanged += OnUpdate;
            txtAdjustPage_X.TextChanged += OnUpdate;
            txtAdjustPage_Y.TextChanged += OnUpdate;
            // Radio buttons raise CheckedChanged both when they are checked and when they are
            // unchecked, so one selection change calls OnUpdate twice. The outcome is the same
            // IsDirty.
            rbMonth.CheckedChanged += OnUpdate;
            rbQuarter.CheckedChanged += OnUpdate;
            rbYear.CheckedChanged += OnUpdate;
            rb3Year.CheckedChanged += OnUpdate;

        }

        #region Overrides
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                IsLoadingData = true;

                XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                if (node != null)
                {
                    txtAdjustPage_Size.Text = node.SelectNodeTextOrReportError("PageSizePercent");
                    txtAdjustPage_X.Text = node.SelectNodeTextOrReportError("PageXOffset");
                    txtAdjustPage_Y.Text = node.SelectNodeTextOrReportError("PageYOffset");

                    // Period codes map 0 to Month, 1 to Quarter, 2 to Year and 3 to 3-Year. A
                    // number outside 0 to 3, such as 5, leaves all four buttons unchecked, and
                    // UpdateData would then write 0.
                    if (int.TryParse(node.SelectNodeTextOrReportError("Period"), out int period))
                    {
                        rbMonth.Checked = (period == 0);
                        rbQuarter.Checked = (period == 1);
                        rbYear.Checked = (period == 2);
                        rb3Year.Checked = (period == 3);
                    }
                    else
                    {
                        // Text that does not parse as an int, including empty text, falls back to
                        // Month.
                        rbMonth.Checked = true;
                        rbQuarter.Checked = false;
                        rbYear.Checked = false;
                        rb3Year.Checked = false;
                    }
                }

                IsLoadingData = false;
            }
        }
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode GeneralProperties = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                if (GeneralProperties != null)
                {
                    XmlNode AdjustPage_Size = GeneralProperties.SelectSingleNode("PageSizePercent");
                    if (AdjustPage_Size != null)
                    {
                        // A percent sign the user types is removed before storing, so "95%" is
                        // saved as "95". The X and Y offsets are stored exactly as typed, with no
                        // numeric check.
                        AdjustPage_Size.InnerText = txtAdjustPage_Size.Text.Replace("%", string.Empty);
                    }
                    XmlNode AdjustPage_X = GeneralProperties.SelectSingleNode("PageXOffset");
                    if (AdjustPage_X != null)
                    {
                        AdjustPage_X.InnerText = txtAdjustPage_X.Text;
                    }
                    XmlNode AdjustPage_Y = GeneralProperties.SelectSingleNode("PageYOffset");
                    if (AdjustPage_Y != null)
                    {
                        AdjustPage_Y.InnerText = txtAdjustPage_Y.Text;
                    }

                    XmlNode Period = GeneralProperties.SelectSingleNode("Period");
                    if (Period != null)
                    {
                        // The checks run Quarter, then Year, then 3-Year, so 0 is written both
                        // when Month is checked and when no button is.
                        if (rbQuarter.Checked == true)
                        {
                            Period.InnerText = "1";
                        }
                        else if (rbYear.Checked == true)
                        {
                            Period.InnerText = "2";
                        }
                        else if (rb3Year.Checked == true)
                        {
                            Period.InnerText = "3";
                        }
                        else
                        {
                            Period.InnerText = "0";
                        }                        
                    }
                }
            }
            return ReportSource;
        }
        /// <summary>
        /// Month is the default period here, as in LoadData's fallback. No loading flag is set, so
        /// these assignments can mark the dialog dirty through OnUpdate.
        /// </summary>
        public override void Clear()
        {
            txtAdjustPage_Size.Text = null;
            txtAdjustPage_X.Text = null;
            txtAdjustPage_Y.Text = null;
            rbMonth.Checked = true;
            rbQuarter.Checked = false;
            rbYear.Checked = false;
            rb3Year.Checked = false;
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Shared by the three text boxes and the four radio buttons. It only sets IsDirty and
        /// never resets it.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (IsLoadingData == false)
            {
                IsDirty = true;
            }
        }
        #endregion
    }
}
