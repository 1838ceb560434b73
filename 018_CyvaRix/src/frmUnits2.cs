/*
 * Shows and edits the Units2 values (decimal places, CEL text, unit text and unit code) of one
 * Section row of the report XML in a borderless panel. LoadData fills the controls while
 * IsLoadingData is true, so those changes do not mark the form dirty. Later edits set IsDirty
 * through OnUpdate. Choosing a combo entry copies the matching text and code from three parallel
 * arrays into the editable boxes. UpdateData writes the four values back into the existing child
 * nodes under the same Section's Units2 node.
 */
using System;
using System.Windows.Forms;
using ZendeLia;
using System.Xml;

namespace CyvaRix
{
  public class frmUnits2 : ZendeLia.baseReportDialog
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
    private System.Windows.Forms.TextBox txtCEL;
    private System.Windows.Forms.Label lblCEL;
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
    /// Four-line texts sized for txtUnits (MaxLines 4): the code, blank lines, then the unit.
    /// Two-word units take the last two lines. "( 15)" uses three lines for its unit and drops a
    /// blank line to keep four. The position in this array must match the same position in
    /// _eDMRUnitsCodes and _eDMRUnits.
    /// </summary>
    private readonly string[] _eDMRUnitsText = {
      "",
      "( 03)\r\n\r\n\r\nMGD",
      "( 04)\r\n\r\nDegree\r\nCelsius",
      "( 05)\r\n\r\n\r\nMBTU/hr",
      "( 07)\r\n\r\n\r\nGPD",
      "( 08)\r\n\r\n\r\nCFS",
      "( 10)\r\n\r\n\r\nPT-CO",
      "( 11)\r\n\r\nUMHO/\r\nCM",
      "( 12)\r\n\r\nStd.\r\nUnits",
      "( 13)\r\n\r\nCnts./\r\n100ML",
      "( 14)\r\n\r\n\r\nMinutes",
      "( 15)\r\nDegree\r\nFahren-\r\n heit",
      "( 17)\r\n\r\n\r\npCi/L",
      "( 19)\r\n\r\n\r\nMG/L",
      "( 1F)\r\n\r\n\r\nUMHOS",
      "( 20)\r\n\r\n\r\nPPM",
      "( 21)\r\n\r\n\r\nPP/B",
      "( 23)\r\n\r\n\r\nPercent",
      "( 25)\r\n\r\n\r\nML/L",
      "( 27)\r\n\r\n\r\nFeet",
      "( 28)\r\n\r\n\r\nUG/L",
      "( 30)\r\n\r\nMPN/\r\n100ml",
      "( 31)\r\n\r\nThr\r\nNum",
      "( 43)\r\n\r\n\r\nNTU",
      "( 65)\r\n\r\n\r\nCi/ml",
      "( 69)\r\n\r\n\r\nmg/kg",
      "( 75)\r\n\r\n\r\nuCi/ml",
      "( 78)\r\n\r\n\r\nGPM",
      "( 1E)\r\n\r\nADMI\r\nUnits",
      "( 2F)\r\n\r\n\r\nTUa",
      "( 2G)\r\n\r\n\r\nTUc",
      "( 2I)\r\n\r\n% Mor-\r\n tality",
      "( 3C)\r\n\r\nBTU/\r\nMinute",
      "( 3L)\r\n\r\n\r\npp/l",
      "( 3M)\r\n\r\n\r\nNG/L",
      "( 3Z)\r\n\r\n\r\n100/L",
      "( 5I)\r\n\r\n\r\nCol/gr",
      "( CP)\r\n\r\n\r\nCompos",
    };


    /// <summary>
    /// The lookup is by position, not by code. After "78" the list continues with "1E", so new
    /// entries need only keep the same position in all three arrays, not any sort order.
    /// </summary>
    private readonly string[] _eDMRUnitsCodes = {
      "",
      "03",
      "04",
      "05",
      "07",
      "08",
      "10",
      "11",
      "12",
      "13",
      "14",
      "15",
      "17",
      "19",
      "1F",
      "20",
      "21",
      "23",
      "25",
      "27",
      "28",
      "30",
      "31",
      "43",
      "65",
      "69",
      "75",
      "78",
      "1E",
      "2F",
      "2G",
      "2I",
      "3C",
      "3L",
      "3M",
      "3Z",
      "5I",
      "CP",
    };


    /// <summary>
    /// Combo items. Each index selects the text and code at the same position in the two arrays
    /// above.
    /// </summary>
    private readonly string[] _eDMRUnits = {
      "",
      "(03)  MGD",
      "(04)  Degree Celsius",
      "(05)  MBTU/hr",
      "(07)  GPD",
      "(08)  CFS",
      "(10)  PT-CO",
      "(11)  UMHO/CM",
      "(12)  Std. Units",
      "(13)  Cnts/100ML",
      "(14)  Minutes",
      "(15)  Degree Fahrenheit",
      "(17)  pCi/L",
      "(19)  MG/L",
      "(1F)  UMHOS",
      "(20)  PPM",
      "(21)  PP/B",
      "(23)  Percent",
      "(25)  ML/L",
      "(27)  Feet",
      "(28)  UG/L",
      "(30)  MPN/100ML",
      "(31)  Thr Num",
      "(43)  NTU",
      "(65)  Ci/ml",
      "(69)  mg/kg",
      "(75)  uCi/ml",
      "(78)  GPM",
      "(1E)  ADMI Units",
      "(2F)  TUa",
      "(2G)  TUc",
      "(2I)  % Mortality",
      "(3C)  BTU/Minute",
      "(3L)  pp/l",
      "(3M)  NG/L",
      "(3Z)  100/L",
      "(5I)  Col/gr",
      "(CP)  Compos",
    };
    #endregion

    public frmUnits2()
    {
      InitializeComponent();

      // Once only.
      LoadUnitsCombo();
      nupdnDecimal.ValueChanged += OnUpdate;
      // txtCEL is watched for dirty changes; cmbUnits is not, because only the boxes it fills are
      // saved.
      txtCEL.TextChanged += OnUpdate;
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

      // ItemID 0 reads Section[1] and shows "Row 1". A negative ItemID or a null document leaves
      // the controls disabled and untouched.
      if ((ReportSource != null) && (ItemID >= 0))
      {
        // Reset to false after the block, so the assignments that follow do not raise IsDirty
        // through OnUpdate.
        IsLoadingData = true;

        lblUnits.Text = String.Format("Units 2, Row {0}", ItemID + 1);

        // Location and Parameter
        var xSelectedRow = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1) + "]");
        if (xSelectedRow != null)
        {
          var flp = new FLP(xSelectedRow.SelectNodeTextOrReportError("FacName"),
                            xSelectedRow.SelectNodeTextOrReportError("LocName"),
                            xSelectedRow.SelectNodeTextOrReportError("ParName"));
          txtLocationParameter.Text = flp.ToString();

          // Units 2
          xSelectedRow = xSelectedRow.SelectSingleNode("Units2");
          if (xSelectedRow != null)
          {
            Int32 iDecimal;
            // An unparsable Decimal falls back to 0. A parsed value above 10 or below 0 is
            // limited to the control's range.
            if (Int32.TryParse(xSelectedRow.SelectNodeTextOrReportError("Decimal"), out iDecimal))
            {
              // Example: "12" becomes 10, "4" stays 4, and "-1" becomes 0.
              nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, iDecimal));
            }
            else
            {
              nupdnDecimal.Value = 0;
            }
            // CEL is copied as plain text with no check of its content. UpdateData writes it back
            // as typed.
            txtCEL.Text = xSelectedRow.SelectNodeTextOrReportError("CEL");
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
        // Same one-based Section index as LoadData. If Units2 is missing, nothing is written and
        // the document is returned as it was passed in.
        var xRow = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1) + "]/Units2");
        if (xRow != null)
        {
          // Each node is written only if it exists. A missing Decimal, CEL, Units or EDMRCode node
          // is not created, so that field is not saved.
          var xNode = xRow.SelectSingleNode("Decimal");
          if (xNode!= null)
          {
            xNode.InnerText = nupdnDecimal.Value.ToString();
          }
          xNode = xRow.SelectSingleNode("CEL");
          if (xNode != null)
          {
            xNode.InnerText = txtCEL.Text;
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
      txtCEL.Text= null;
      txtUnits.Text = null;
      cmbUnits.Text = null;
      // Setting index -1 leaves no item chosen. The selection handler skips negative indexes, so
      // it does not refill the boxes cleared here.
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
      // The guard stops a selection made during loading from overwriting the loaded text and code.
      // Example: index 2 writes the four-line "( 04)…Degree Celsius" text and the code "04".
      if ((!IsLoadingData) && (cmbUnits.SelectedIndex >= 0))
      {
        txtUnits.Text = _eDMRUnitsText[this.cmbUnits.SelectedIndex];
        txtEDMRCode.Text = _eDMRUnitsCodes[this.cmbUnits.SelectedIndex];
      }
    }

    private void OnUpdate(System.Object sender, System.EventArgs e)
    {
      // Any change to a watched control outside LoadData marks the form dirty. Loading a row does
      // not.
      if (!IsLoadingData) { IsDirty = true; }
    }

    /// <summary>
    /// Disposes components only when called with disposing true, then lets the base class release
    /// the form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// cmbUnits is 17 pixels wide with a 150-pixel drop-down and acts as a picker beside txtUnits.
    /// txtCEL sits under the decimal control, and nupdnDecimal gets Maximum 10 with the default
    /// Minimum of 0.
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
      txtCEL = new System.Windows.Forms.TextBox();
      lblCEL = new System.Windows.Forms.Label();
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
      txtLocationParameter.TabIndex = 0;
      txtLocationParameter.TabStop = false;
      // 
      // lblDecimal
      // 
      lblDecimal.AutoSize = true;
      lblDecimal.Location = new System.Drawing.Point(15, 75);
      lblDecimal.Name = "lblDecimal";
      lblDecimal.Size = new System.Drawing.Size(48, 13);
      lblDecimal.TabIndex = 1;
      lblDecimal.Text = "Decimal:";
      // 
      // grpbxUnits
      // 
      grpbxUnits.Controls.Add(cmbUnits);
      grpbxUnits.Controls.Add(txtUnits);
      grpbxUnits.Location = new System.Drawing.Point(124, 75);
      grpbxUnits.Name = "grpbxUnits";
      grpbxUnits.Size = new System.Drawing.Size(105, 95);
      grpbxUnits.TabIndex = 3;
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
      cmbUnits.TabIndex = 4;
      cmbUnits.SelectedIndexChanged += cmbUnits_SelectedIndexChanged;
      // 
      // txtUnits
      // 
      txtUnits.Location = new System.Drawing.Point(14, 19);
      txtUnits.MaxLines = 4;
      txtUnits.Multiline = true;
      txtUnits.Name = "txtUnits";
      txtUnits.Size = new System.Drawing.Size(60, 65);
      txtUnits.TabIndex = 3;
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
      txtEDMRCode.TabIndex = 5;
      // 
      // txtCEL
      // 
      txtCEL.Location = new System.Drawing.Point(23, 136);
      txtCEL.Name = "txtCEL";
      txtCEL.Size = new System.Drawing.Size(40, 20);
      txtCEL.TabIndex = 2;
      // 
      // lblCEL
      // 
      lblCEL.AutoSize = true;
      lblCEL.Location = new System.Drawing.Point(15, 120);
      lblCEL.Name = "lblCEL";
      lblCEL.Size = new System.Drawing.Size(30, 13);
      lblCEL.TabIndex = 2;
      lblCEL.Text = "CEL:";
      // 
      // nupdnDecimal
      // 
      nupdnDecimal.Location = new System.Drawing.Point(23, 91);
      nupdnDecimal.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
      nupdnDecimal.Name = "nupdnDecimal";
      nupdnDecimal.Size = new System.Drawing.Size(40, 20);
      nupdnDecimal.TabIndex = 1;
      // 
      // frmUnits2
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      ClientSize = new System.Drawing.Size(372, 535);
      ControlBox = false;
      Controls.Add(nupdnDecimal);
      Controls.Add(txtCEL);
      Controls.Add(lblCEL);
      Controls.Add(groupBox1);
      Controls.Add(grpbxUnits);
      Controls.Add(lblUnits);
      Controls.Add(txtLocationParameter);
      Controls.Add(lblDecimal);
      FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      Name = "frmUnits2";
      SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      Text = "frmUnits2";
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
