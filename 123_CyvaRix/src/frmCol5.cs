/*
 * Loads the Column5 element of a report XML document into a settings page, tracks user edits, and
 * writes the control values back into that same element. LoadData fills the controls with
 * IsLoadingData set, so the change handlers wired in the constructor do not mark the page dirty.
 * UpdateData writes only into child nodes that already exist and never creates new ones. The
 * facility, location and parameter names are kept in the _flp field, filled from the XML or from
 * the picker behind the location box's button. UpdateData saves those names from that field, not
 * from any text box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
  /// <summary>
  /// Settings page for the user-defined fifth column, read from and written back to
  /// CyvaRix/Data/Column5.
  /// </summary>
  public class frmCol5 : ZendeLia.baseReportDialog
  {
    #region windows designer

    private System.Windows.Forms.Label lblColumn;
    /// <summary>
    /// Read-only display of _flp.ToString(); the location can only change through its button
    /// handler, LoadData or Clear.
    /// </summary>
    private ZendeLia.ZendeLiaTextBox atbLocationParameter;
    private System.Windows.Forms.Label lblLocationParameter;
    private System.Windows.Forms.Button btnReset;
    private System.Windows.Forms.Label lblDecimal;
    private System.Windows.Forms.TextBox txtUnits;
    private System.Windows.Forms.Label lblUnits;
    private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtHeader;
    private System.Windows.Forms.Label lblHeader;
    private System.Windows.Forms.TextBox txtParamCode;
    private System.Windows.Forms.Label lblParamCode;
    private System.Windows.Forms.TextBox txtMonthlyLimit;
    private System.Windows.Forms.Label lblMonthlyLimit;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.CheckBox chkbxMinimum;
    private System.Windows.Forms.CheckBox chkbxMaximum;
    private System.Windows.Forms.CheckBox chkbxAverage;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.RadioButton rbGrab;
    private System.Windows.Forms.RadioButton rbComposite;
    private System.Windows.Forms.RadioButton rbNone;
    private System.Windows.Forms.Label lblColumnDescription;
    /// <summary>
    /// Range is 0 through 10: the designer sets Maximum to 10 and leaves Minimum at its default of
    /// 0.
    /// </summary>
    private System.Windows.Forms.NumericUpDown nupdnDecimal;
    private System.ComponentModel.IContainer components = null;

    #endregion

    /// <summary>
    /// The current facility, location and parameter selection. LoadData, the picker handler and
    /// Clear replace it, and UpdateData copies its three names back into the XML.
    /// </summary>
    private ZendeLia.FLP _flp = new ZendeLia.FLP();

    /// <summary>
    /// Handlers are attached after InitializeComponent because the controls exist only from then
    /// on; every editable control reports changes through OnUpdate.
    /// </summary>
    public frmCol5()
    {
      this.InitializeComponent();

      this.atbLocationParameter.TextChanged += OnUpdate;
      this.txtHeader.TextChanged += OnUpdate;
      this.txtParamCode.TextChanged += OnUpdate;
      this.txtUnits.TextChanged += OnUpdate;
      this.txtMonthlyLimit.TextChanged += OnUpdate;
      this.nupdnDecimal.ValueChanged += OnUpdate;
      this.chkbxAverage.CheckedChanged += OnUpdate;
      this.chkbxMaximum.CheckedChanged += OnUpdate;
      this.chkbxMinimum.CheckedChanged += OnUpdate;
      this.rbNone.CheckedChanged += OnUpdate;
      this.rbComposite.CheckedChanged += OnUpdate;
      this.rbGrab.CheckedChanged += OnUpdate;
    }

    /// <summary>
    /// A null document does nothing. If Column5 is missing, only the two labels change and the
    /// other controls keep their earlier values.
    /// </summary>
    public override void LoadData(XmlDocument ReportSource, int ItemID)
    {
      if (ReportSource != null)
      {
        this.IsLoadingData = true;

        this.lblColumn.Text = "Column 5";
        this.lblColumnDescription.Text = "[user defined]";

        XmlNode column = null;
        column = ReportSource.SelectSingleNode("CyvaRix/Data/Column5");

        if (column != null)
        {
          this._flp = new ZendeLia.FLP(ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(column, "FacName"),
                                     ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(column, "LocName"),
                                     ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(column, "ParName"));

          this.atbLocationParameter.Text = _flp.ToString();
          this.txtHeader.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(column, "Header");
          this.txtParamCode.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(column, "ParamCode");
          this.txtUnits.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(column, "Units");
          this.txtMonthlyLimit.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(column, "MonthlyLimit");

          // The same variable is reused below for SampType.
          int value;
          // Empty or non-integer text such as "2.5" gives 0; "12" parses but is held to 10.
          if (int.TryParse(ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(column, "Decimal"), out value))
          {
            // The designer limits the spinner to 0 through 10, and NumericUpDown throws if Value
            // is set outside that range, so the value is held within it.
            this.nupdnDecimal.Value = Math.Max(this.nupdnDecimal.Minimum, Math.Min(this.nupdnDecimal.Maximum, (decimal)value));
          }
          else
          {
            this.nupdnDecimal.Value = 0;
          }

          // Only the exact text "1" checks a box; "true" or " 1" leaves it unchecked.
          this.chkbxAverage.Checked = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(column, "ShowAvg").Equals("1");
          this.chkbxMaximum.Checked = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(column, "ShowMax").Equals("1");
          this.chkbxMinimum.Checked = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(column, "ShowMin").Equals("1");

          // 0, 1 and 2 select None, Composite and Grab; any other integer, such as 3, checks none
          // of them.
          if (int.TryParse(ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(column, "SampType"), out value))
          {
            this.rbNone.Checked = value == 0;
            this.rbComposite.Checked = value == 1;
            this.rbGrab.Checked = value == 2;
          }
          else
          {
            // Leaves no sample type selected; UpdateData then writes null for SampType.
            this.rbNone.Checked = false;
            this.rbComposite.Checked = false;
            this.rbGrab.Checked = false;
          }
        }
        this.IsLoadingData = false;
      }
    }

    /// <summary>
    /// Edits the given document in place and returns that same instance. A null document or a
    /// missing Column5 is returned unchanged, and missing child nodes are skipped without error.
    /// </summary>
    public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
    {
      if (ReportSource != null)
      {
        XmlNode column5 = ReportSource.SelectSingleNode("CyvaRix/Data/Column5");
        if (column5 != null)
        {
          XmlNode nodeFacName = column5.SelectSingleNode("FacName");
          XmlNode nodeLocName = column5.SelectSingleNode("LocName");
          XmlNode nodeParName = column5.SelectSingleNode("ParName");
          // The three names are written together, and only when all three nodes exist.
          if ((nodeFacName != null) && (nodeLocName != null) && (nodeParName != null))
          {
            nodeFacName.InnerText = _flp.FacName;
            nodeLocName.InnerText = _flp.LocName;
            nodeParName.InnerText = _flp.ParName;
          }

          XmlNode node = column5.SelectSingleNode("Header");
          if (node != null)
          {
            node.InnerText = this.txtHeader.Text;
          }
          node = column5.SelectSingleNode("ParamCode");
          if (node != null)
          {
            node.InnerText = this.txtParamCode.Text;
          }
          node = column5.SelectSingleNode("Units");
          if (node != null)
          {
            node.InnerText = this.txtUnits.Text;
          }
          node = column5.SelectSingleNode("MonthlyLimit");
          if (node != null)
          {
            node.InnerText = this.txtMonthlyLimit.Text;
          }
          node = column5.SelectSingleNode("Decimal");
          if (node != null)
          {
            // LoadData reads this back with int.TryParse.
            node.InnerText = this.nupdnDecimal.Value.ToString();
          }
          node = column5.SelectSingleNode("ShowAvg");
          if (node != null)
          {
            node.InnerText = this.chkbxAverage.Checked ? "1" : "0";
          }
          node = column5.SelectSingleNode("ShowMax");
          if (node != null)
          {
            node.InnerText = this.chkbxMaximum.Checked ? "1" : "0";
          }
          node = column5.SelectSingleNode("ShowMin");
          if (node != null)
          {
            node.InnerText = this.chkbxMinimum.Checked ? "1" : "0";
          }
          node = column5.SelectSingleNode("SampType");
          if (node != null)
          {
            // Same mapping LoadData reads: None 0, Composite 1, Grab 2. With no button checked,
            // null is written and a later load clears all three.
            if (this.rbNone.Checked) node.InnerText = "0";
            else if (this.rbComposite.Checked) node.InnerText = "1";
            else if (this.rbGrab.Checked) node.InnerText = "2";
            else node.InnerText = null;
          }
        }
      }
      return ReportSource;
    }

    /// <summary>
    /// IsLoadingData is not set here, so each control change fires OnUpdate and marks the page
    /// dirty unless a load is in progress.
    /// </summary>
    public override void Clear()
    {
      this._flp = new ZendeLia.FLP();

      this.atbLocationParameter.Text = null;
      this.txtHeader.Text = null;
      this.txtParamCode.Text = null;
      this.txtUnits.Text = null;
      this.txtMonthlyLimit.Text = null;
      this.nupdnDecimal.Value = 0;
      this.chkbxAverage.Checked = false;
      this.chkbxMaximum.Checked = false;
      this.chkbxMinimum.Checked = false;
      // Clear selects None, whereas an unparsable SampType in LoadData selects nothing.
      this.rbNone.Checked = true;
      this.rbComposite.Checked = false;
      this.rbGrab.Checked = false;
    }

    /// <summary>
    /// GetFLP starts from the current selection; a null result keeps every field as it was.
    /// </summary>
    private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
    {
      ZendeLia.FLP flp = base.GetFLP(this._flp);
      if (flp != null)
      {
        this._flp = flp;
        this.atbLocationParameter.Text = _flp.ToString();
        // Picking a parameter overwrites the decimal places and units with the parameter's own
        // values.
        this.nupdnDecimal.Value = _flp.Decimal;
        this.txtUnits.Text = _flp.Units;

        // A header the user has typed is kept; only an empty header takes the parameter name.
        if (string.IsNullOrEmpty(this.txtHeader.Text))
        {
          this.txtHeader.Text = _flp.ParName;
        }
      }
    }

    private void btnReset_Click(object sender, EventArgs e)
    {
      Clear();
    }

    /// <summary>
    /// Shared by every editable control, so any edit outside LoadData sets IsDirty.
    /// </summary>
    private void OnUpdate(object sender, EventArgs e)
    {
      if (!this.IsLoadingData)
      {
        this.IsDirty = true;
      }
    }

    #region windows generated code

    /// <summary>
    /// Disposes the designer's component container before the base form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// The spinner's Maximum of 10 set here is the bound LoadData holds the decimal value within.
    /// </summary>
    private void InitializeComponent()
    {
      this.lblColumn = new System.Windows.Forms.Label();
      this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
      this.lblLocationParameter = new System.Windows.Forms.Label();
      this.btnReset = new System.Windows.Forms.Button();
      this.lblDecimal = new System.Windows.Forms.Label();
      this.txtUnits = new System.Windows.Forms.TextBox();
      this.lblUnits = new System.Windows.Forms.Label();
      this.txtHeader = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
      this.lblHeader = new System.Windows.Forms.Label();
      this.txtParamCode = new System.Windows.Forms.TextBox();
      this.lblParamCode = new System.Windows.Forms.Label();
      this.txtMonthlyLimit = new System.Windows.Forms.TextBox();
      this.lblMonthlyLimit = new System.Windows.Forms.Label();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.chkbxMinimum = new System.Windows.Forms.CheckBox();
      this.chkbxMaximum = new System.Windows.Forms.CheckBox();
      this.chkbxAverage = new System.Windows.Forms.CheckBox();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.rbGrab = new System.Windows.Forms.RadioButton();
      this.rbComposite = new System.Windows.Forms.RadioButton();
      this.rbNone = new System.Windows.Forms.RadioButton();
      this.lblColumnDescription = new System.Windows.Forms.Label();
      this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
      this.groupBox1.SuspendLayout();
      this.groupBox2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
      this.SuspendLayout();
      // 
      // lblColumn
      // 
      this.lblColumn.AutoSize = true;
      this.lblColumn.Location = new System.Drawing.Point(12, 9);
      this.lblColumn.Name = "lblColumn";
      this.lblColumn.Size = new System.Drawing.Size(55, 13);
      this.lblColumn.TabIndex = 0;
      this.lblColumn.Text = "Parameter";
      // 
      // atbLocationParameter
      // 
      this.atbLocationParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
      this.atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.atbLocationParameter.Location = new System.Drawing.Point(20, 91);
      this.atbLocationParameter.Name = "atbLocationParameter";
      this.atbLocationParameter.ReadOnly = true;
      this.atbLocationParameter.Size = new System.Drawing.Size(340, 20);
      this.atbLocationParameter.TabIndex = 1;
      this.atbLocationParameter.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
      // 
      // lblLocationParameter
      // 
      this.lblLocationParameter.AutoSize = true;
      this.lblLocationParameter.Location = new System.Drawing.Point(12, 75);
      this.lblLocationParameter.Name = "lblLocationParameter";
      this.lblLocationParameter.Size = new System.Drawing.Size(137, 13);
      this.lblLocationParameter.TabIndex = 1;
      this.lblLocationParameter.Text = "Facility:Location Parameter:";
      // 
      // btnReset
      // 
      this.btnReset.Location = new System.Drawing.Point(305, 37);
      this.btnReset.Name = "btnReset";
      this.btnReset.Size = new System.Drawing.Size(55, 23);
      this.btnReset.TabIndex = 99;
      this.btnReset.TabStop = false;
      this.btnReset.Text = "Reset";
      this.btnReset.UseVisualStyleBackColor = true;
      this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
      // 
      // lblDecimal
      // 
      this.lblDecimal.AutoSize = true;
      this.lblDecimal.Location = new System.Drawing.Point(12, 296);
      this.lblDecimal.Name = "lblDecimal";
      this.lblDecimal.Size = new System.Drawing.Size(48, 13);
      this.lblDecimal.TabIndex = 6;
      this.lblDecimal.Text = "Decimal:";
      // 
      // txtUnits
      // 
      this.txtUnits.Location = new System.Drawing.Point(86, 231);
      this.txtUnits.MaxLength = 10;
      this.txtUnits.Name = "txtUnits";
      this.txtUnits.Size = new System.Drawing.Size(100, 20);
      this.txtUnits.TabIndex = 4;
      // 
      // lblUnits
      // 
      this.lblUnits.AutoSize = true;
      this.lblUnits.Location = new System.Drawing.Point(12, 234);
      this.lblUnits.Name = "lblUnits";
      this.lblUnits.Size = new System.Drawing.Size(34, 13);
      this.lblUnits.TabIndex = 4;
      this.lblUnits.Text = "Units:";
      // 
      // txtHeader
      // 
      this.txtHeader.AcceptsReturn = true;
      this.txtHeader.Location = new System.Drawing.Point(20, 140);
      this.txtHeader.MaxLength = 100;
      this.txtHeader.MaxLines = 3;
      this.txtHeader.Multiline = true;
      this.txtHeader.Name = "txtHeader";
      this.txtHeader.Size = new System.Drawing.Size(223, 45);
      this.txtHeader.TabIndex = 2;
      this.txtHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // lblHeader
      // 
      this.lblHeader.AutoSize = true;
      this.lblHeader.Location = new System.Drawing.Point(12, 124);
      this.lblHeader.Name = "lblHeader";
      this.lblHeader.Size = new System.Drawing.Size(45, 13);
      this.lblHeader.TabIndex = 2;
      this.lblHeader.Text = "Header:";
      // 
      // txtParamCode
      // 
      this.txtParamCode.Location = new System.Drawing.Point(86, 200);
      this.txtParamCode.MaxLength = 10;
      this.txtParamCode.Name = "txtParamCode";
      this.txtParamCode.Size = new System.Drawing.Size(100, 20);
      this.txtParamCode.TabIndex = 3;
      // 
      // lblParamCode
      // 
      this.lblParamCode.AutoSize = true;
      this.lblParamCode.Location = new System.Drawing.Point(12, 203);
      this.lblParamCode.Name = "lblParamCode";
      this.lblParamCode.Size = new System.Drawing.Size(68, 13);
      this.lblParamCode.TabIndex = 3;
      this.lblParamCode.Text = "Param Code:";
      // 
      // txtMonthlyLimit
      // 
      this.txtMonthlyLimit.Location = new System.Drawing.Point(86, 262);
      this.txtMonthlyLimit.MaxLength = 10;
      this.txtMonthlyLimit.Name = "txtMonthlyLimit";
      this.txtMonthlyLimit.Size = new System.Drawing.Size(100, 20);
      this.txtMonthlyLimit.TabIndex = 5;
      // 
      // lblMonthlyLimit
      // 
      this.lblMonthlyLimit.AutoSize = true;
      this.lblMonthlyLimit.Location = new System.Drawing.Point(12, 265);
      this.lblMonthlyLimit.Name = "lblMonthlyLimit";
      this.lblMonthlyLimit.Size = new System.Drawing.Size(71, 13);
      this.lblMonthlyLimit.TabIndex = 5;
      this.lblMonthlyLimit.Text = "Monthly Limit:";
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.chkbxMinimum);
      this.groupBox1.Controls.Add(this.chkbxMaximum);
      this.groupBox1.Controls.Add(this.chkbxAverage);
      this.groupBox1.Location = new System.Drawing.Point(68, 350);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(85, 85);
      this.groupBox1.TabIndex = 7;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Summary";
      // 
      // chkbxMinimum
      // 
      this.chkbxMinimum.AutoSize = true;
      this.chkbxMinimum.Location = new System.Drawing.Point(7, 56);
      this.chkbxMinimum.Name = "chkbxMinimum";
      this.chkbxMinimum.Size = new System.Drawing.Size(67, 17);
      this.chkbxMinimum.TabIndex = 2;
      this.chkbxMinimum.Text = "Minimum";
      this.chkbxMinimum.UseVisualStyleBackColor = true;
      // 
      // chkbxMaximum
      // 
      this.chkbxMaximum.AutoSize = true;
      this.chkbxMaximum.Location = new System.Drawing.Point(7, 38);
      this.chkbxMaximum.Name = "chkbxMaximum";
      this.chkbxMaximum.Size = new System.Drawing.Size(70, 17);
      this.chkbxMaximum.TabIndex = 1;
      this.chkbxMaximum.Text = "Maximum";
      this.chkbxMaximum.UseVisualStyleBackColor = true;
      // 
      // chkbxAverage
      // 
      this.chkbxAverage.AutoSize = true;
      this.chkbxAverage.Location = new System.Drawing.Point(7, 20);
      this.chkbxAverage.Name = "chkbxAverage";
      this.chkbxAverage.Size = new System.Drawing.Size(66, 17);
      this.chkbxAverage.TabIndex = 0;
      this.chkbxAverage.Text = "Average";
      this.chkbxAverage.UseVisualStyleBackColor = true;
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this.rbGrab);
      this.groupBox2.Controls.Add(this.rbComposite);
      this.groupBox2.Controls.Add(this.rbNone);
      this.groupBox2.Location = new System.Drawing.Point(219, 350);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size(85, 85);
      this.groupBox2.TabIndex = 8;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = "Sample Type";
      // 
      // rbGrab
      // 
      this.rbGrab.AutoSize = true;
      this.rbGrab.Location = new System.Drawing.Point(7, 56);
      this.rbGrab.Name = "rbGrab";
      this.rbGrab.Size = new System.Drawing.Size(48, 17);
      this.rbGrab.TabIndex = 2;
      this.rbGrab.TabStop = true;
      this.rbGrab.Text = "Grab";
      this.rbGrab.UseVisualStyleBackColor = true;
      // 
      // rbComposite
      // 
      this.rbComposite.AutoSize = true;
      this.rbComposite.Location = new System.Drawing.Point(7, 38);
      this.rbComposite.Name = "rbComposite";
      this.rbComposite.Size = new System.Drawing.Size(74, 17);
      this.rbComposite.TabIndex = 1;
      this.rbComposite.TabStop = true;
      this.rbComposite.Text = "Composite";
      this.rbComposite.UseVisualStyleBackColor = true;
      // 
      // rbNone
      // 
      this.rbNone.AutoSize = true;
      this.rbNone.Location = new System.Drawing.Point(7, 20);
      this.rbNone.Name = "rbNone";
      this.rbNone.Size = new System.Drawing.Size(55, 17);
      this.rbNone.TabIndex = 0;
      this.rbNone.TabStop = true;
      this.rbNone.Text = "-none-";
      this.rbNone.UseVisualStyleBackColor = true;
      // 
      // lblColumnDescription
      // 
      this.lblColumnDescription.AutoSize = true;
      this.lblColumnDescription.Location = new System.Drawing.Point(28, 22);
      this.lblColumnDescription.Name = "lblColumnDescription";
      this.lblColumnDescription.Size = new System.Drawing.Size(60, 13);
      this.lblColumnDescription.TabIndex = 0;
      this.lblColumnDescription.Text = "Description";
      // 
      // nupdnDecimal
      // 
      this.nupdnDecimal.Location = new System.Drawing.Point(86, 294);
      this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.nupdnDecimal.Name = "nupdnDecimal";
      this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
      this.nupdnDecimal.TabIndex = 6;
      // 
      // frmCol5
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(372, 535);
      this.ControlBox = false;
      this.Controls.Add(this.nupdnDecimal);
      this.Controls.Add(this.lblColumnDescription);
      this.Controls.Add(this.groupBox2);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.txtMonthlyLimit);
      this.Controls.Add(this.lblMonthlyLimit);
      this.Controls.Add(this.txtParamCode);
      this.Controls.Add(this.lblParamCode);
      this.Controls.Add(this.txtHeader);
      this.Controls.Add(this.lblHeader);
      this.Controls.Add(this.txtUnits);
      this.Controls.Add(this.lblUnits);
      this.Controls.Add(this.lblDecimal);
      this.Controls.Add(this.btnReset);
      this.Controls.Add(this.lblLocationParameter);
      this.Controls.Add(this.atbLocationParameter);
      this.Controls.Add(this.lblColumn);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "frmCol5";
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.Text = "frmColumnGeneral1";
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

  }
}
