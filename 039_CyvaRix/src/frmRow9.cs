using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// Settings page for distribution row 9, bound to Section9 like rows 8 and 10: header, F:L:P,
    /// adds or subtracts, and which calculations the row shows; the loading units, increase method
    /// and multiplier of GeneralProperties are shown beside them.
    /// </summary>
    public class frmRow9 : baseReportDialog
    {
        private FLP _flp = new FLP();
        private TextBox txtName, txtCalcLoading, txtCalcIncrease, txtCalcMultiplier;
        private ZendeLiaTextBox atbFacLocPar;
        private RadioButton rbAdds, rbSubtracts;
        private CheckBox chkbxCalcLoading, chkbxCalcIncrease, chkbxCalcMultiplier;

        public frmRow9()
        {
            InitializeComponent();
            foreach (Control c in this.Controls)
            {
                if (c is TextBox && c != txtCalcLoading && c != txtCalcIncrease && c != txtCalcMultiplier) c.TextChanged += OnUpdate;
                if (c is CheckBox) ((CheckBox)c).CheckedChanged += OnUpdate;
                if (c is RadioButton) ((RadioButton)c).CheckedChanged += OnUpdate;
            }
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            XmlNode xmlNode = ReportSource == null ? null : ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section9");
            if (xmlNode == null)
                return;
            IsLoadingData = true;
            _flp = new FLP(xmlNode.SelectNodeTextOrReportError("FacName"), xmlNode.SelectNodeTextOrReportError("LocName"), xmlNode.SelectNodeTextOrReportError("ParName"));
            atbFacLocPar.Text = _flp.ToString();
            txtName.Text = xmlNode.SelectNodeTextOrReportError("Header");
            rbAdds.Checked = xmlNode.SelectNodeTextOrReportError("Adds") != "0";
            rbSubtracts.Checked = !rbAdds.Checked;
            chkbxCalcLoading.Checked = xmlNode.SelectNodeTextOrReportError("CalcLoading") == "1";
            chkbxCalcIncrease.Checked = xmlNode.SelectNodeTextOrReportError("CalcIncrease") == "1";
            chkbxCalcMultiplier.Checked = xmlNode.SelectNodeTextOrReportError("CalcMultiplier") == "1";
            xmlNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
            if (xmlNode != null)
            {
                string units = xmlNode.SelectNodeTextOrReportError("LoadingUnits"), using_ = xmlNode.SelectNodeTextOrReportError("CalcIncreasesUsing");
                txtCalcLoading.Text = units == "0" ? "kg/day" : units == "1" ? "g/day" : "lbs/day";
                txtCalcIncrease.Text = using_ == "1" ? "First and last week" : using_ == "2" ? "Month averages" : "First and last value";
                txtCalcMultiplier.Text = xmlNode.SelectNodeTextOrReportError("Multiplier");
            }
            IsLoadingData = false;
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            XmlNode xmlNode = ReportSource == null ? null : ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section9");
            if (xmlNode != null)
            {
                SetText(xmlNode, "Header", txtName.Text);
                SetText(xmlNode, "FacName", _flp.FacName);
                SetText(xmlNode, "LocName", _flp.LocName);
                SetText(xmlNode, "ParName", _flp.ParName);
                SetText(xmlNode, "Adds", rbAdds.Checked ? "1" : "0");
                SetText(xmlNode, "CalcLoading", chkbxCalcLoading.Checked ? "1" : "0");
                SetText(xmlNode, "CalcIncrease", chkbxCalcIncrease.Checked ? "1" : "0");
                SetText(xmlNode, "CalcMultiplier", chkbxCalcMultiplier.Checked ? "1" : "0");
            }
            return ReportSource;
        }

        private static void SetText(XmlNode Parent, string Name, string Text)
        {
            XmlNode child = Parent.SelectSingleNode(Name);
            if (child != null)
                child.InnerText = Text;
        }

        public override void Clear()
        {
            _flp = new FLP();
            atbFacLocPar.Text = null;
            txtName.Text = null;
            rbAdds.Checked = rbSubtracts.Checked = false;
            chkbxCalcLoading.Checked = chkbxCalcIncrease.Checked = chkbxCalcMultiplier.Checked = false;
            txtCalcLoading.Text = txtCalcIncrease.Text = txtCalcMultiplier.Text = null;
        }

        private void atbFacLocPar_OnButtonClick(object sender, EventArgs e)
        {
            FLP flp = GetFLP(_flp);
            if (flp != null)
            {
                _flp = flp;
                atbFacLocPar.Text = _flp.ToString();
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
            Controls.Add(new Label { AutoSize = true, Location = new Point(12, 9), Text = "Distribution Row 9" });
            Controls.Add(new Label { AutoSize = true, Location = new Point(15, 40), Text = "Name:" });
            txtName = new TextBox { Location = new Point(23, 56), Size = new Size(200, 20) };
            Controls.Add(new Label { AutoSize = true, Location = new Point(15, 89), Text = "Facility:Location Parameter:" });
            atbFacLocPar = new ZendeLiaTextBox { ZendeLia_Mode = ZendeLiaTextBoxMode.Modal, ReadOnly = true, Location = new Point(23, 105), Size = new Size(330, 20) };
            atbFacLocPar.OnButtonClick += atbFacLocPar_OnButtonClick;
            rbAdds = new RadioButton { AutoSize = true, Location = new Point(23, 140), Text = "Adds" };
            rbSubtracts = new RadioButton { AutoSize = true, Location = new Point(100, 140), Text = "Subtracts" };
            chkbxCalcLoading = new CheckBox { AutoSize = true, Location = new Point(23, 175), Text = "Calculate loading" };
            txtCalcLoading = new TextBox { ReadOnly = true, Location = new Point(200, 173), Size = new Size(150, 20) };
            chkbxCalcIncrease = new CheckBox { AutoSize = true, Location = new Point(23, 205), Text = "Calculate increase" };
            txtCalcIncrease = new TextBox { ReadOnly = true, Location = new Point(200, 203), Size = new Size(150, 20) };
            chkbxCalcMultiplier = new CheckBox { AutoSize = true, Location = new Point(23, 235), Text = "Calculate multiplier" };
            txtCalcMultiplier = new TextBox { ReadOnly = true, Location = new Point(200, 233), Size = new Size(150, 20) };
            Controls.AddRange(new Control[] { txtName, atbFacLocPar, rbAdds, rbSubtracts, chkbxCalcLoading, txtCalcLoading, chkbxCalcIncrease, txtCalcIncrease, chkbxCalcMultiplier, txtCalcMultiplier });
            ClientSize = new Size(372, 535);
            ControlBox = false;
            FormBorderStyle = FormBorderStyle.None;
            Name = "frmRow9";
            Text = "frmRow9";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
