/*
 * Edits the report's GeneralProperties: page size percent, X and Y offsets, an allow-comments flag
 * and a months value picked from a fixed list. The constructor fills the months list before wiring
 * handlers, so LoadData can match stored values against it and Clear can select index 0. LoadData
 * raises IsLoadingData while copying elements into controls, so OnUpdate ignores those changes.
 * UpdateData writes the controls back into existing child elements only.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
    public partial class frmGeneralProperties : ZendeLia.baseReportDialog
    {
        public frmGeneralProperties()
        {
            InitializeComponent();
            LoadMonthsCombo();
            this.txtAdjustPage_Size.TextChanged += new EventHandler(OnUpdate);
            this.txtAdjustPage_X.TextChanged += new EventHandler(OnUpdate);
            this.txtAdjustPage_Y.TextChanged += new EventHandler(OnUpdate);
            this.chkbxAllowComments.CheckedChanged += new EventHandler(OnUpdate);
			this.cmbMonths.SelectedIndexChanged += new EventHandler(OnUpdate);
			// The combo keeps the default editable style, so typing a value raises TextChanged
			// without any selection change; both events are needed to catch every edit.
			this.cmbMonths.TextChanged += new EventHandler(OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                IsLoadingData = true;
                XmlNode docNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                if (docNode != null)
                {
                    string comboValue = null;
                    this.txtAdjustPage_Size.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(docNode, "PageSizePercent");
                    this.txtAdjustPage_X.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(docNode, "PageXOffset");
                    this.txtAdjustPage_Y.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(docNode, "PageYOffset");
                    // Only the exact text "1" checks the box; "0", "true" or an empty value leave
                    // it unchecked.
                    this.chkbxAllowComments.Checked = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(docNode, "AllowComments").Equals("1");
					// Could be dirty data. If so, just set the text.
					comboValue = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(docNode, "Months");
					// A value outside the list, such as "4", is kept as free text with no selected
					// item. UpdateData saves cmbMonths.Text, so that value round-trips unchanged.
					if (this.cmbMonths.Items.Contains(comboValue))
					{
						this.cmbMonths.SelectedItem = comboValue;
					}
					else
					{
						this.cmbMonths.SelectedItem = null;
						this.cmbMonths.Text = comboValue;
					}
                }
                IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode docNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                if (docNode != null)
                {
                    XmlNode node = docNode.SelectSingleNode("PageSizePercent");
                    if (node != null)
                    {
                        // A percent sign typed by the user is stripped, so "85%" is stored as
                        // "85".
                        node.InnerText = this.txtAdjustPage_Size.Text.Replace("%", string.Empty);
                    }
                    node = docNode.SelectSingleNode("PageXOffset");
                    if (node != null)
                    {
                        node.InnerText = this.txtAdjustPage_X.Text;
                    }
                    node = docNode.SelectSingleNode("PageYOffset");
                    if (node != null)
                    {
                        node.InnerText = this.txtAdjustPage_Y.Text;
                    }
                    node = docNode.SelectSingleNode("AllowComments");
                    if (node != null)
                    {
                        node.InnerText = this.chkbxAllowComments.Checked ? "1" : "0";
                    }
					node = docNode.SelectSingleNode("Months");
					if (node != null)
					{
						node.InnerText = this.cmbMonths.Text;
					}
                }
            }
            return ReportSource;
        }

        public override void Clear()
        {
            this.txtAdjustPage_Size.Text = null;
            this.txtAdjustPage_X.Text = null;
            this.txtAdjustPage_Y.Text = null;
            this.chkbxAllowComments.Checked = false;
            this.cmbMonths.Text = null;
            // Setting Text to null and then SelectedIndex to 0 leaves the first list entry, "1",
            // selected.
            this.cmbMonths.SelectedIndex = 0;
        }

        private void LoadMonthsCombo()
        {
            this.cmbMonths.Items.Clear();
            // The entries are strings, so LoadData's Contains test matches the raw element text
            // exactly; " 3" or "03" would not match.
            this.cmbMonths.Items.AddRange(new string[] {"1","2","3","6","12"});
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData)
                IsDirty = true;
        }
    }
}
