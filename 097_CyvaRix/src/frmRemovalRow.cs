using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
  /// <summary>
  /// Monthly removal row page: the two influent/effluent pairs and their decimals of one
  /// CyvaRix/Data/R{n} node (1 = BOD5, 2 = suspended solids), as 103's removal pages edit R1/R2.
  /// </summary>
  public class frmRemovalRow : ZendeLia.baseReportDialog
  {
    private readonly int _row;
    private readonly ZendeLiaTextBox[] _boxes = new ZendeLiaTextBox[4];
    private readonly NumericUpDown[] _decimals = { new NumericUpDown(), new NumericUpDown() };
    private static readonly string[] Nodes = { "Inf1", "Eff1", "Inf2", "Eff2" };

    public frmRemovalRow(int row, string title)
    {
      _row = row;
      Name = GetType().Name;
      Text = title;
      Controls.Add(new Label { Text = "Parameter, Monthly Removal Summary\n\"" + title + "\"", Left = 8, Top = 8, Width = 360, Height = 32 });
      string[] captions = { "BOD5 Influent:", "BOD5 Effluent:", "S.S. Influent:", "S.S. Effluent:" };
      for (int i = 0; i < 4; i++)
      {
        Controls.Add(new Label { Text = captions[i], Left = 8, Top = 48 + i * 48, Width = 200 });
        _boxes[i] = new ZendeLiaTextBox { ZendeLia_Mode = ZendeLiaTextBoxMode.Modal, ReadOnly = true, Name = "atbFLP" + Nodes[i], Left = 8, Top = 66 + i * 48, Width = 328 };
        _boxes[i].OnButtonClick += new EventHandler(atbLocationParameter_OnButtonClick);
        _boxes[i].TextChanged += new EventHandler(OnUpdate);
        Controls.Add(_boxes[i]);
      }
      for (int i = 0; i < 2; i++)
      {
        Controls.Add(new Label { Text = "Decimal:", Left = 344, Top = 96 + i * 96, Width = 60 });
        _decimals[i].Maximum = 10; _decimals[i].Left = 404; _decimals[i].Top = 94 + i * 96; _decimals[i].Width = 44;
        _decimals[i].ValueChanged += new EventHandler(OnUpdate);
        Controls.Add(_decimals[i]);
      }
      Button btnReset = new Button { Text = "Reset", Left = 8, Top = 260 };
      btnReset.Click += delegate { Clear(); };
      Controls.Add(btnReset);
    }

    public override void LoadData(XmlDocument ReportSource, int ItemID)
    {
      if (null == ReportSource) return;
      IsLoadingData = true;
      XmlNode node = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/R{0}", _row));
      if (null != node)
      {
        for (int i = 0; i < 4; i++)
          _boxes[i].Text = new FLP(node.SelectNodeTextOrReportError("FacName" + Nodes[i]), node.SelectNodeTextOrReportError("LocName" + Nodes[i]), node.SelectNodeTextOrReportError("ParName" + Nodes[i])).ToString();
        for (int i = 0; i < 2; i++)
        {
          int iValue;
          _decimals[i].Value = int.TryParse(node.SelectNodeTextOrReportError("Decimal" + (i + 1)), out iValue) ? iValue : 0;
        }
      }
      IsLoadingData = false;
    }

    public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
    {
      XmlNode node = null == ReportSource ? null : ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/R{0}", _row));
      if (null != node)
      {
        for (int i = 0; i < 4; i++)
        {
          string[] stemp = _boxes[i].Text.Split(new char[] { ':' });
          Set(node, "FacName" + Nodes[i], stemp[0]);
          Set(node, "LocName" + Nodes[i], stemp.Length > 1 ? stemp[1] : "");
          Set(node, "ParName" + Nodes[i], stemp.Length > 2 ? stemp[2] : "");
        }
        for (int i = 0; i < 2; i++) Set(node, "Decimal" + (i + 1), _decimals[i].Value.ToString());
      }
      return ReportSource;
    }

    private static void Set(XmlNode node, string name, string value)
    {
      XmlNode child = node.SelectSingleNode(name);
      if (null != child) child.InnerText = value;
    }

    public override void Clear()
    {
      foreach (ZendeLiaTextBox box in _boxes) box.Text = null;
      foreach (NumericUpDown nupdn in _decimals) nupdn.Value = 0;
    }

    private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
    {
      ZendeLiaTextBox box = (ZendeLiaTextBox)sender;
      FLP flp = base.GetFLP(new FLP(box.Text));
      if (null == flp) return;
      box.Text = flp.ToString();
      int i = Array.IndexOf(_boxes, box);
      if (i == 1 || i == 3) _decimals[i / 2].Value = flp.Decimal;
    }

    private void OnUpdate(object sender, EventArgs e)
    {
      if (!IsLoadingData) IsDirty = true;
    }
  }

  public class frmPrimaryTreatment : frmRemovalRow { public frmPrimaryTreatment() : base(1, "Primary Treatment") { } }
  public class frmSecondaryTreatment : frmRemovalRow { public frmSecondaryTreatment() : base(2, "Secondary Treatment") { } }
  public class frmTertiaryTreatment : frmRemovalRow { public frmTertiaryTreatment() : base(3, "Tertiary Treatment") { } }
  public class frmOverallTreatment1 : frmRemovalRow { public frmOverallTreatment1() : base(4, "Overall Treatment") { } }
  public class frmOverallTreatment2 : frmRemovalRow { public frmOverallTreatment2() : base(5, "Overall Treatment") { } }
}
