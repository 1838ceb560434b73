/*
 * Edits one report column stored under CyvaRix/Data/C1. The column holds a facility, location and
 * parameter selection, a decimal count and a reading multiplier. LoadData copies the XML values
 * into the controls and the _flp field, and UpdateData writes _flp and the control states back
 * into the same child nodes. Clear, also run by the Reset button, restores the defaults. Every
 * editing control feeds OnUpdate, which sets IsDirty only while IsLoadingData is false, so
 * LoadData raises that flag around its own changes.
 */
using ZendeLia;
using System;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
  public partial class frmColumnGeneral1 : baseReportDialog
  {
    /// <summary>
    /// Holds the current selection. UpdateData writes the three names from this field, so the text
    /// box text is only for display and is never read back.
    /// </summary>
    private FLP _flp = new FLP();

    /// <summary>
    /// Handlers are attached after InitializeComponent because the control fields are null until it
    /// has run.
    /// </summary>
    public frmColumnGeneral1()
    {
      InitializeComponent();

      atbLocationParameter.TextChanged += new EventHandler(this.OnUpdate);
      nupdnDecimal.ValueChanged += new EventHandler(this.OnUpdate);
      rdo1.CheckedChanged += new EventHandler(this.OnUpdate);
      rdo10.CheckedChanged += new EventHandler(this.OnUpdate);
      rdo100.CheckedChanged += new EventHandler(this.OnUpdate);
    }

    public override void LoadData(XmlDocument ReportSource, int ItemID)
    {
            if (ReportSource != null)
            {
                // Keeps OnUpdate from marking the dialog dirty while the controls are filled
                // below. If the C1 node is missing, the controls keep their previous values.
                IsLoadingData = true;
                lblColumn.Text = "Meter Reading, Gallons";

                // Local Variables
                XmlNode tempNode = null;

                // Select the Column Node
                tempNode = ReportSource.SelectSingleNode("CyvaRix/Data/C1");
                if (tempNode != null)
                {
                    _flp = new FLP(XmlNodeEx.SelectNodeTextOrReportError(tempNode, "FacName"),
                                   XmlNodeEx.SelectNodeTextOrReportError(tempNode, "LocName"),
                                   XmlNodeEx.SelectNodeTextOrReportError(tempNode, "ParName"));

                    atbLocationParameter.Text = _flp.ToString();

                    int value;
                    // A missing or non-numeric Decimal falls back to 0. The designer limits the
                    // control to 0 through 10, and assigning a parsed value outside that range
                    // raises ArgumentOutOfRangeException.
                    if (int.TryParse(XmlNodeEx.SelectNodeTextOrReportError(tempNode, "Decimal"), out value))
                    {
                        nupdnDecimal.Value = value;
                    }
                    else
                    {
                        nupdnDecimal.Value = 0;
                    }

                    // ColType 0, 1 and 2 select X 1, X 10 and X 100. Another number, such as 5,
                    // leaves all three unchecked, and UpdateData then writes 0. Non-numeric text
                    // selects X 1.
                    if (int.TryParse(XmlNodeEx.SelectNodeTextOrReportError(tempNode, "ColType"), out value))
                    {
                        rdo1.Checked = (value == 0);
                        rdo10.Checked = (value == 1);
                        rdo100.Checked = (value == 2);
                    }
                    else
                    {
                        rdo1.Checked = true;
                        rdo10.Checked = false;
                        rdo100.Checked = false;
                    }
                }

                IsLoadingData = false;
            }
        }

    /// <summary>
    /// Writes only into child nodes that already exist and creates none. The document is changed in
    /// place and the same reference is returned.
    /// </summary>
    public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
    {
            if (ReportSource != null)
            {
                // Select the Node
                XmlNode tempNode = ReportSource.SelectSingleNode("CyvaRix/Data/C1");
                if (tempNode != null)
                {
                    XmlNode tempNode2 = tempNode.SelectSingleNode("FacName");
                    if (tempNode2 != null)
                    {
                        tempNode2.InnerText = _flp.FacName;
                    }

                    tempNode2 = tempNode.SelectSingleNode("LocName");
                    if (tempNode2 != null)
                    {
                        tempNode2.InnerText = _flp.LocName;
                    }

                    tempNode2 = tempNode.SelectSingleNode("ParName");
                    if (tempNode2 != null)
                    {
                        tempNode2.InnerText = _flp.ParName;
                    }

                    tempNode2 = tempNode.SelectSingleNode("Decimal");
                    if (tempNode2 != null)
                    {
                        tempNode2.InnerText = nupdnDecimal.Value.ToString();
                    }

                    tempNode2 = tempNode.SelectSingleNode("ColType");
                    if (tempNode2 != null)
                    {
                        if (rdo1.Checked)
                        {
                            tempNode2.InnerText = "0";
                        }
                        else if (rdo10.Checked)
                        {
                            tempNode2.InnerText = "1";
                        }
                        else if (rdo100.Checked)
                        {
                            tempNode2.InnerText = "2";
                        }
                        else
                        {
                            tempNode2.InnerText = "0";
                        }
                    }
                }
            }

            return ReportSource;
        }

    /// <summary>
    /// Clear does not raise IsLoadingData, so these assignments fire OnUpdate and mark the dialog
    /// dirty unless a load is in progress.
    /// </summary>
    public override void Clear()
    {
      _flp = new FLP();
      atbLocationParameter.Text = null;
      nupdnDecimal.Value = 0;
      rdo1.Checked = true;
      rdo10.Checked = false;
      rdo100.Checked = false;
    }

    private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
    {
      // A null result leaves the selection and the controls untouched. A returned selection also
      // replaces the decimal count with its own Decimal, under the same 0 to 10 limit.
      FLP flp = GetFLP(_flp);
      if (flp != null)
      {
        _flp = flp;
        atbLocationParameter.Text = flp.ToString();
        nupdnDecimal.Value = flp.Decimal;
      }
    }

    private void btnReset_Click(object sender, EventArgs e)
    {
      Clear();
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
