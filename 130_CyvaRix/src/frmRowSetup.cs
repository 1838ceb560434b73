/*
 * Edits one report row's section in an XML report document: its facility/location/parameter
 * choice, header text, PLMDL flag and parameter NODI code. LoadData copies Section[ItemID+1] under
 * CyvaRix/Data/Sections into the controls and into _flp, and UpdateData writes them back to the
 * same section. Clear resets everything. _flp holds the current facility/location/parameter triple
 * and is shared by loading, the picker button and UpdateData. IsLoadingData is raised during
 * LoadData so that the change handlers only mark the dialog dirty for user edits.
 */
using ZendeLia;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
  public partial class frmRowSetup : baseReportDialog
  {
    #region Data

    #region Basic Setup

    private FLP _flp = new FLP();
    public override bool IsListAnchor { get { return true; } }

    #endregion

    #endregion

    #region Constructor

    public frmRowSetup() : base()
    {
      InitializeComponent();

      // The combo is filled before the change handlers are attached, so filling it never sets
      // IsDirty.
      LoadFormNODICombo();

      this.atbLocationParameter.TextChanged += OnUpdate;
      this.txtHeader.TextChanged += OnUpdate;
      this.chkbxPLMDL.CheckedChanged += OnUpdate;
      this.cmbParameterNODI.SelectionChangeCommitted += OnUpdate;
      this.cmbParameterNODI.TextChanged += OnUpdate;
    }

    #endregion

    #region Load / Update / Clear Data

    public override void LoadData(XmlDocument ReportSource, int ItemID)
    {
      foreach (System.Windows.Forms.Control control in this.Controls)
      {
        // A negative ItemID means no row, so every control is disabled but keeps its old contents.
        control.Enabled = ItemID >= 0;
      }

      if (ReportSource != null && ItemID >= 0)
      {
        this.IsLoadingData = true;

        // ItemID is zero-based while XPath positions are one-based, so row 0 is shown as "Row 1"
        // and read from Section[1].
        this.lblRow.Text = string.Format("Parameter, Row {0}", ItemID + 1);

        string xpath = "CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]";
        var node = ReportSource.SelectSingleNode(xpath);
        if (node != null)
        {
          _flp = new FLP(node.SelectNodeTextOrReportError("FacName"), node.SelectNodeTextOrReportError("LocName"), node.SelectNodeTextOrReportError("ParName"));
          atbLocationParameter.Text = _flp.ToString();
                    
          this.txtHeader.Text = node.SelectNodeTextOrReportError("Header");
          chkbxPLMDL.Checked = node.SelectNodeTextOrReportError("PLMDL").Equals("1");
          string pnodi = node.SelectNodeTextOrReportError("ParameterNODICode");
          // Clearing the selection first means a stored code that matches no item leaves nothing
          // selected. The loop picks the first item whose text starts with the code, so an empty
          // code matches the first item.
          this.cmbParameterNODI.SelectedItem = null;
          foreach(var item in this.cmbParameterNODI.Items)
            if((item as string).StartsWith(pnodi))
            {
              this.cmbParameterNODI.SelectedItem= item;
              break;
            }
        }

        this.IsLoadingData = false;
      }
    }

    public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
    {
      if (ReportSource != null && ItemID >= 0)
      {
        XmlNode node;
        string xpath = "CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]";
        var SectionNode = ReportSource.SelectSingleNode(xpath);
        if (SectionNode != null)
        {
          // Only child elements that already exist are written; a missing one is skipped rather
          // than created.
          node = SectionNode.SelectSingleNode("FacName");
          if (node != null)
          {
            node.InnerText = _flp.FacName;
          }

          node = SectionNode.SelectSingleNode("LocName");
          if (node != null)
          {
            node.InnerText = _flp.LocName;
          }

          node = SectionNode.SelectSingleNode("ParName");
          if (node != null)
          {
            node.InnerText = _flp.ParName;
          }

          node = SectionNode.SelectSingleNode("Header");
          if (node != null)
          {
            node.InnerText = this.txtHeader.Text;
          }

          node = SectionNode.SelectSingleNode("PLMDL");
          if (node != null)
          {
            node.InnerText = chkbxPLMDL.Checked ? "1" : "0";
          }

          node = SectionNode.SelectSingleNode("ParameterNODICode");
          if (node != null)
          {
            // Index 0 counts as no code and writes null. Any other choice stores only the first
            // character of the item text, which LoadData matches back with StartsWith.
            node.InnerText = this.cmbParameterNODI.SelectedIndex > 0 ? this.cmbParameterNODI.Text.Substring(0, 1) : null;
          }

        } // SectionNode
      }

      return ReportSource;
    }

    public override void Clear()
    {
      _flp = new FLP();
      atbLocationParameter.Text = null;
      this.txtHeader.Text = null;
      chkbxPLMDL.Checked = false;
      // Index 0 is the entry that UpdateData treats as no code.
      this.cmbParameterNODI.SelectedIndex = 0;
    }

    #endregion

    #region Location-Parameter Summary

    private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
    {
      // A null result leaves the current triple and the header unchanged.
      var flp = GetFLP(_flp);
      if (flp != null)
      {
        _flp = flp;
        atbLocationParameter.Text = _flp.ToString();
        // Update Header with new Par
        string header = "";
        // The header is replaced only when the new ParName has an entry in ParameterHeaders;
        // otherwise the typed header stays.
        if(ReportStaticArrays.ParameterHeaders.TryGetValue(_flp.ParName, out header))
        {
          this.txtHeader.Text = header;
        }
      }
    }

    #endregion

    #region On Form Load

    private void LoadFormNODICombo()
    {
      this.cmbParameterNODI.Items.Clear();
      this.cmbParameterNODI.Items.AddRange(rptPennsylvaniaDMR.ReportNODICodes);
    }

    #endregion

    #region On Update Event Handler

    private void OnUpdate(object sender, EventArgs e)
    {
      if (!this.IsLoadingData)
        this.IsDirty = true;
    }

    #endregion

    #region Header Button events

    private void btnHeaderBrowse_Click(object sender, EventArgs e)
    {
      using (frmParameterHeader dialog = new frmParameterHeader())
      {
        if (dialog.ShowDialog(this) == DialogResult.OK)
        {
          this.txtHeader.Text = dialog.SelectedHeader;
        }
      }
    }

    private void btnHeaderCycle_Click(object sender, EventArgs e)
    {
      // Finds the second line break, then the first space after it, and keeps the text before that
      // space. The remainder decides the next suffix, cycling EFFLUENT GROSS VALUE to RAW
      // SEW/INFLUENT, then to PERCENTREMOVAL, then back to EFFLUENT GROSS VALUE. For example,
      // "A\r\nB\r\nX  1  0  0\r\nEFFLUENT GROSS VALUE" becomes "A\r\nB\r\nX  G  0  0\r\nRAW
      // SEW/INFLUENT". With fewer than two line breaks, or no space after the second, the text is
      // left unchanged.
      string text = this.txtHeader.Text;
      int idx = text.IndexOf("\r\n");
      if (idx >= 0)
        idx = text.IndexOf("\r\n", idx + 1);
      if (idx >= 0)
        idx = text.IndexOf(" ", idx + 1);
      if (idx >= 0)
      {
        text = text.Substring(0, idx);
        if (this.txtHeader.Text.Substring(idx).IndexOf("EFFLUENT GROSS VALUE") >= 0)
        {
          text += "  G  0  0\r\nRAW SEW/INFLUENT";
          this.txtHeader.Text = text;
          return;
        }
        if (this.txtHeader.Text.Substring(idx).IndexOf("RAW SEW/INFLUENT") >= 0)
        {
          text += "  K  0  0\r\nPERCENTREMOVAL";
          this.txtHeader.Text = text;
          return;
        }
        text += "  1  0  0\r\nEFFLUENT GROSS VALUE";
        this.txtHeader.Text = text;
      }
    }

    #endregion

  }
}
