/*
 * Shows and edits the Units1 values (decimal places, unit text and unit code) of one Section row
 * of the report XML in a borderless panel. LoadData copies the selected row into the controls
 * while IsLoadingData is true, so those changes do not mark the form dirty. Later user edits set
 * IsDirty through OnUpdate. Choosing a combo entry copies the matching text and code from parallel
 * arrays into the editable boxes. UpdateData writes the box values back into the row's existing
 * child nodes.
 */
using System;
using System.Windows.Forms;
using ZendeLia;
using System.Xml;

namespace CyvaRix
{
  public class frmUnits1 : ZendeLia.baseReportDialog
  {

    #region "Designer Members"

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label lblUnits;
    private System.Windows.Forms.TextBox txtLocationParameter;
    private System.Windows.Forms.Label lblDecimal;
    private System.Windows.Forms.GroupBox grpbxUnits;
    private System.Windows.Forms.ComboBox cmbUnits;
    private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtUnits;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.TextBox txtEDMRCode;
    private System.Windows.Forms.NumericUpDown nupdnDecimal;

    #endregion


    #region "Dialog Members"

    // Description:
    // Reports cannot be merged with other reports that have IsListAnchor = true.
    public override Boolean IsListAnchor
    {
      get
      {
        return true;
      }
    }

    /// <summary>
    /// Four-line texts for txtUnits, whose MaxLines is 4: the code, two blank lines, then the unit,
    /// with long units split over the last two lines. This array, _eDMRUnitsCodes and _eDMRUnits
    /// are read with the same combo index, so an entry added, removed or moved in one must change
    /// in all three at the same position.
    /// </summary>
    private readonly string[] _eDMRUnitsText = {
      "",
      "( 01)\r\n\r\n\r\nKG/DAY",
      "( 03)\r\n\r\n\r\nMGD",
      "( 07)\r\n\r\n\r\nGPD",
      "( 08)\r\n\r\n\r\nCFS",
      "( 14)\r\n\r\n<60/\r\nMinute",
      "( 19)\r\n\r\n\r\nMG/L",
      "( 23)\r\n\r\n\r\nPercent",
      "( 26)\r\n\r\n\r\nLbs/Day",
      "( 27)\r\n\r\nFeet/\r\nFoot",
      "( 28)\r\n\r\n\r\nUG/L",
      "( 76)\r\n\r\nLbs/\r\nMonth",
      "( 78)\r\n\r\n\r\nGPM",
      "( 8B)\r\n\r\n\r\nGal/Acre",
      "( 80)\r\n\r\nMGal/\r\nMonth",
      "( 88)\r\n\r\nOccur/\r\nDay",
      "( 89)\r\n\r\nOccur/\r\nWeek",
      "( 93)\r\n\r\nOccur/\r\nMonth" };

    /// <summary>
    /// Code for each combo index; entry 0 is empty, so choosing the blank item empties both boxes.
    /// </summary>
    private readonly string[] _eDMRUnitsCodes = {
      "",
      "01",
      "03",
      "07",
      "08",
      "14",
      "19",
      "23",
      "26",
      "27",
      "28",
      "76",
      "78",
      "8B",
      "80",
      "88",
      "89",
      "93" };

    /// <summary>
    /// Combo items, in the order that decides which text and code each index selects.
    /// </summary>
    private readonly string[] _eDMRUnits = {
      "",
      "(01)  KG/Day",
      "(03)  MGD",
      "(07)  GPD",
      "(08)  CFS",
      "(14)  <60/Minute",
      "(19)  MG/L",
      "(23)  Percent",
      "(26)  Lbs/Day",
      "(27)  Feet/Foot",
      "(28)  UG/L",
      "(76)  Lbs/Month",
      "(78)  GPM",
      "(8B)  Gal/Acre",
      "(80)  MGal/Month",
      "(88)  Occur/Day",
      "(89)  Occur/Week",
      "(93)  Occur/Month" };
    #endregion

    public frmUnits1()
    {
      InitializeComponent();

      // Once only.
      LoadUnitsCombo();
      // Attached after InitializeComponent and LoadUnitsCombo, so the designer setup does not
      // reach OnUpdate.
      nupdnDecimal.ValueChanged += OnUpdate;
      txtUnits.TextChanged += OnUpdate;
      txtEDMRCode.TextChanged += OnUpdate;
    }

    // Description:
    // Called with the xml each time a section or row is selected.
    public override void LoadData(XmlDocument ReportSource, Int32 ItemID)
    {

      // Enable or disable all data entry controls based on whether or not data exists.
      foreach (var ctrl in this.Controls)
      {
        (ctrl as Control).Enabled = (ItemID >= 0);
      }

      // ItemID is zero-based and the XPath index is one-based: ItemID 2 reads Section[3], and the
      // label shows "Row 3". A negative ItemID leaves the controls disabled with their old values.
      if ((ReportSource != null) && (ItemID >= 0))
      {
        // Kept true until the end of the block, so the assignments below neither set IsDirty nor
        // run the combo handler's copy.
        IsLoadingData = true;

        lblUnits.Text = String.Format("Units 1, Row {0}", ItemID + 1);

        // Location and Parameter
        var xSelectedRow = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1) + "]");
        if (xSelectedRow != null)
        {
          var flp = new FLP(xSelectedRow.SelectNodeTextOrReportError("FacName"),
                            xSelectedRow.SelectNodeTextOrReportError("LocName"),
                            xSelectedRow.SelectNodeTextOrReportError("ParName"));
          txtLocationParameter.Text = flp.ToString();

          // Units 1
          xSelectedRow = xSelectedRow.SelectSingleNode("Units1");
          if (xSelectedRow != null)
          {
            Int32 iDecimal;
            // A missing or non-numeric Decimal falls back to 0. A value outside the control's 0 to
            // 10 range is limited to that range.
            if (Int32.TryParse(xSelectedRow.SelectNodeTextOrReportError("Decimal"), out iDecimal))
            {
              // Example: "15" gives Min(10, 15) = 10, and "-3" gives Max(0, -3) = 0, the control's
              // default Minimum.
              nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, iDecimal));
            }
            else
            {
              nupdnDecimal.Value = 0;
            }
            txtUnits.Text = xSelectedRow.SelectNodeTextOrReportError("Units");
            txtEDMRCode.Text = xSelectedRow.SelectNodeTextOrReportError("EDMRCode");
          }
        }

        IsLoadingData = false;
      }
    }

    // Description:
    // Called with the xml when the form is clicking the OK button.
    public override XmlDocument UpdateData(XmlDocument ReportSource, Int32 ItemID)
    {
      if ((ReportSource != null) && (ItemID >= 0))
      {
        // Uses the same one-based Section index as LoadData. If the row or Units1 is missing, the
        // document is returned unchanged.
        var xRow = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1) + "]/Units1");
        if (xRow != null)
        {
          // Only existing child nodes are written. A missing Decimal, Units or EDMRCode node is
          // not created, so that value is not saved.
          var xNode = xRow.SelectSingleNode("Decimal");
          if (xNode != null)
          {
            xNode.InnerText = nupdnDecimal.Value.ToString();
          }
          xNode = xRow.SelectSingleNode("Units");
          if (xNode != null)
          {
            xNode.InnerText = txtUnits.Text;
          }
          xNode = xRow.SelectSingleNode("EDMRCode");
          if (xNode != null)
          {
            xNode.InnerText = txtEDMRCode.Text;
          }
        }
      }
      return ReportSource;
    }

    // Description:
    // Called when the form no longer needs data.
    public override void Clear()
    {
      txtLocationParameter.Text = null;
      nupdnDecimal.Value = 0;
      // With index -1 no item is chosen. The selection handler ignores negative indexes, so the
      // boxes are not overwritten.
      cmbUnits.Text = null;
      cmbUnits.SelectedIndex = -1;
      txtEDMRCode.Text = null;
    }

    #region "Form Members"

    private void LoadUnitsCombo()
    {
      cmbUnits.Items.Clear();
      cmbUnits.Items.AddRange(_eDMRUnits);
    }

    private void cmbUnits_SelectedIndexChanged(System.Object sender, System.EventArgs e)
    {
      // The combo choice itself is not stored; only the two boxes it fills are saved, and the user
      // can still edit them. Example: index 6 puts "( 19)…MG/L" in txtUnits and "19" in
      // txtEDMRCode.
      if ((!IsLoadingData) && (cmbUnits.SelectedIndex >= 0))
      {
        txtUnits.Text = _eDMRUnitsText[this.cmbUnits.SelectedIndex];
        txtEDMRCode.Text = _eDMRUnitsCodes[this.cmbUnits.SelectedIndex];
      }
    }

    private void OnUpdate(System.Object sender, System.EventArgs e)
    {
      // Changes made during LoadData are ignored; any other change to a watched control marks the
      // form dirty.
      if (!IsLoadingData) { IsDirty = true; }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// cmbUnits is 17 pixels wide with a 150-pixel drop-down and sits beside the four-line txtUnits
    /// as a picker. nupdnDecimal gets Maximum 10 and keeps the default Minimum of 0.
    /// </summary>
    private void InitializeComponent()
    {
      lblUnits = new System.Windows.Forms.Label();
      txtLocationParameter = new System.Windows.Forms.TextBox();
      lblDecimal = new System.Windows.Forms.Label();
      grpbxUnits = new System.Windows.Forms.GroupBox();
      cmbUnits = new System.Windows.Forms.ComboBox();
      txtUnits = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
      groupBox1 = new System.Windows.Forms.GroupBox();
      txtEDMRCode = new System.Windows.Forms.TextBox();
      nupdnDecimal = new System.Windows.Forms.NumericUpDown();
      grpbxUnits.SuspendLayout();
      groupBox1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(nupdnDecimal)).BeginInit();
      SuspendLayout();
      // 
      // lblUnits
      // 
      lblUnits.AutoSize = true;
      lblUnits.Location = new System.Drawing.Point(12, 9);
      lblUnits.Name = "lblUnits";
      lblUnits.Size = new System.Drawing.Size(31, 13);
      lblUnits.TabIndex = 0;
      lblUnits.Text = "Units";
      // 
      // txtLocationParameter
      // 
      txtLocationParameter.Location = new System.Drawing.Point(15, 40);
      txtLocationParameter.Name = "txtLocationParameter";
      txtLocationParameter.ReadOnly = true;
      txtLocationParameter.Size = new System.Drawing.Size(345, 20);
      txtLocationParameter.TabIndex = 1;
      txtLocationParameter.TabStop = false;
      // 
      // lblDecimal
      // 
      lblDecimal.AutoSize = true;
      lblDecimal.Location = new System.Drawing.Point(15, 75);
      lblDecimal.Name = "lblDecimal";
      lblDecimal.Size = new System.Drawing.Size(48, 13);
      lblDecimal.TabIndex = 2;
      lblDecimal.Text = "Decimal:";
      // 
      // grpbxUnits
      // 
      grpbxUnits.Controls.Add(cmbUnits);
      grpbxUnits.Controls.Add(txtUnits);
      grpbxUnits.Location = new System.Drawing.Point(124, 75);
      grpbxUnits.Name = "grpbxUnits";
      grpbxUnits.Size = new System.Drawing.Size(105, 95);
      grpbxUnits.TabIndex = 4;
      grpbxUnits.TabStop = false;
      grpbxUnits.Text = "Units";
      // 
      // cmbUnits
      // 
      cmbUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      cmbUnits.DropDownWidth = 150;
      cmbUnits.FormattingEnabled = true;
      cmbUnits.Location = new System.Drawing.Point(75, 19);
      cmbUnits.Name = "cmbUnits";
      cmbUnits.Size = new System.Drawing.Size(17, 21);
      cmbUnits.TabIndex = 3;
      cmbUnits.SelectedIndexChanged += cmbUnits_SelectedIndexChanged;
      // 
      // txtUnits
      // 
      txtUnits.Location = new System.Drawing.Point(14, 19);
      txtUnits.MaxLines = 4;
      txtUnits.Multiline = true;
      txtUnits.Name = "txtUnits";
      txtUnits.Size = new System.Drawing.Size(60, 65);
      txtUnits.TabIndex = 2;
      // 
      // groupBox1
      // 
      groupBox1.Controls.Add(txtEDMRCode);
      groupBox1.Location = new System.Drawing.Point(124, 181);
      groupBox1.Name = "groupBox1";
      groupBox1.Size = new System.Drawing.Size(105, 50);
      groupBox1.TabIndex = 5;
      groupBox1.TabStop = false;
      groupBox1.Text = "eDMR Unit Code";
      // 
      // txtEDMRCode
      // 
      txtEDMRCode.Location = new System.Drawing.Point(14, 19);
      txtEDMRCode.Name = "txtEDMRCode";
      txtEDMRCode.Size = new System.Drawing.Size(60, 20);
      txtEDMRCode.TabIndex = 0;
      // 
      // nupdnDecimal
      // 
      nupdnDecimal.Location = new System.Drawing.Point(23, 91);
      nupdnDecimal.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
      nupdnDecimal.Name = "nupdnDecimal";
      nupdnDecimal.Size = new System.Drawing.Size(40, 20);
      nupdnDecimal.TabIndex = 1;
      // 
      // frmUnits1
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      ClientSize = new System.Drawing.Size(372, 535);
      ControlBox = false;
      Controls.Add(nupdnDecimal);
      Controls.Add(groupBox1);
      Controls.Add(grpbxUnits);
      Controls.Add(lblDecimal);
      Controls.Add(txtLocationParameter);
      Controls.Add(lblUnits);
      FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      Name = "frmUnits1";
      SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      Text = "frmUnits1";
      grpbxUnits.ResumeLayout(false);
      grpbxUnits.PerformLayout();
      groupBox1.ResumeLayout(false);
      groupBox1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(nupdnDecimal)).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }
    #endregion
  }
}
