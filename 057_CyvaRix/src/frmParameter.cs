using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// F:L:P Definition page of the Texas effluent report: the facility, location and parameter
    /// of row ItemID (CyvaRix/Data/Sections/Section[ItemID + 1]) and the header printed for it.
    /// </summary>
    public class frmParameter : baseReportDialog
    {
        private FLP _flp = new FLP();
        private Label lblRow;
        private ZendeLiaTextBox atbFLP;
        private TextBox txtHeader;

        public frmParameter()
        {
            InitializeComponent();
            atbFLP.TextChanged += OnUpdate;
            txtHeader.TextChanged += OnUpdate;
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // A negative ItemID means no row is selected: the controls are disabled and left as they are.
            foreach (Control tctl in this.Controls)
                tctl.Enabled = ItemID >= 0;
            XmlNode section = ReportSource == null || ItemID < 0 ? null : ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
            if (section == null)
                return;
            IsLoadingData = true;
            lblRow.Text = string.Format("F:L:P Definition, Row {0}", ItemID + 1);
            _flp = new FLP(section.SelectNodeTextOrReportError("FacName"), section.SelectNodeTextOrReportError("LocName"), section.SelectNodeTextOrReportError("ParName"));
            atbFLP.Text = _flp.ToString();
            txtHeader.Text = section.SelectNodeTextOrReportError("Header");
            IsLoadingData = false;
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            XmlNode section = ReportSource == null || ItemID < 0 ? null : ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
            if (section != null)
            {
                string[] names = { "FacName", "LocName", "ParName", "Header" };
                string[] values = { _flp.FacName, _flp.LocName, _flp.ParName, txtHeader.Text };
                for (int i = 0; i < names.Length; i++)
                {
                    XmlNode node = section.SelectSingleNode(names[i]);
                    if (node != null)
                        node.InnerText = values[i];
                }
            }
            return ReportSource;
        }

        public override void Clear()
        {
            _flp = new FLP();
            atbFLP.Text = null;
            txtHeader.Text = null;
        }

        private void atbFLP_OnButtonClick(object sender, EventArgs e)
        {
            FLP flp = GetFLP(_flp);
            if (flp != null)
            {
                _flp = flp;
                atbFLP.Text = _flp.ToString();
            }
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData)
                IsDirty = true;
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            lblRow = new Label { AutoSize = true, Location = new Point(12, 9), Text = "F:L:P Definition" };
            atbFLP = new ZendeLiaTextBox { ZendeLia_Mode = ZendeLiaTextBoxMode.Modal, ReadOnly = true, Location = new Point(23, 56), Size = new Size(330, 20) };
            atbFLP.OnButtonClick += atbFLP_OnButtonClick;
            txtHeader = new TextBox { Multiline = true, Location = new Point(23, 105), Size = new Size(200, 35) };
            Controls.AddRange(new Control[] { lblRow, new Label { AutoSize = true, Location = new Point(15, 40), Text = "Facility:Location Parameter:" }, atbFLP,
                                              new Label { AutoSize = true, Location = new Point(15, 89), Text = "Header Text:" }, txtHeader });
            ClientSize = new Size(372, 535);
            ControlBox = false;
            FormBorderStyle = FormBorderStyle.None;
            Name = GetType().Name;
            Text = Name;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
