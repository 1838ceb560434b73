/*
 * Edits the settings of one report column, held under CyvaRix/Data/Column5 in an XML document.
 * LoadData copies the element texts into the controls while IsLoadingData is raised, so the change
 * handlers do not mark the dialog dirty. UpdateData writes the controls back into elements that
 * already exist and never adds new ones. The facility, location and parameter names live in the
 * _flp field rather than in a control. That field is replaced by the picker button or by Clear.
 * Any edit made after loading sets IsDirty through OnUpdate.
 */
using ZendeLia;
using System;
using System.Xml;
using System.Windows.Forms;

namespace CyvaRix
{
  public class frmCol5 : baseReportDialog
  {
    private System.ComponentModel.IContainer components;
    private Label lblColumn;
    private ZendeLiaTextBox atbLocationParameter;
    private Label lblLocationParameter;
    private Button btnReset;
    private ZendeLiaTextBoxMultiLineLimit txtHeader;
    private Label lblHeader;
    private TextBox txtParamCode;
    private Label lblParamCode;
    private Label lblColumnDescription;
    private ZendeLiaTextBoxMultiLineLimit txtUnits;
    private GroupBox groupBox1;
    private CheckBox chkbxMinimum;
    private CheckBox chkbxMaximum;
    private CheckBox chkbxAverage;
    private Label lblUnits;
    private Label lblDecimal;
    private NumericUpDown nupdnDecimal;
    /// <summary>
    /// Holds the chosen facility, location and parameter names. atbLocationParameter is read-only
    /// and shows only this object's ToString, so UpdateData takes the names from here and not from
    /// the text box.
    /// </summary>
    private FLP _flp = new FLP();

    public frmCol5()
    {
      InitializeComponent();

      // Every editable control sends its change event to OnUpdate, so setting a control's value
      // from code also counts as an edit unless a load is in progress.
      this.atbLocationParameter.TextChanged   += OnUpdate;
      this.txtHeader.TextChanged              += OnUpdate;
      this.txtParamCode.TextChanged           += OnUpdate;
      this.txtUnits.TextChanged               += OnUpdate;
      this.nupdnDecimal.ValueChanged          += OnUpdate;
      this.chkbxAverage.CheckedChanged        += OnUpdate;
      this.chkbxMaximum.CheckedChanged        += OnUpdate;
      this.chkbxMinimum.CheckedChanged        += OnUpdate;
    }

    //-- LoadData
    public override void LoadData(XmlDocument ReportSource, int ItemID)
    {
      // A null document leaves the controls as they were. Filling the controls fires their change
      // events, which is why IsLoadingData stays raised until the end of this block, even when the
      // Column5 node is missing.
      if (ReportSource != null)
      {
        //-- Prevent updates from LoadData
        IsLoadingData = true;

        this.lblColumn.Text               = "Column 5";
        // The description is fixed for this column and is not read from the document.
        lblColumnDescription.Text         = "\"" + "Dissolved Oxygen" + "\"";

        XmlNode columnNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column5");
        if (columnNode != null)
        {
          // A new FLP replaces any earlier choice, so names picked before a reload are dropped.
          _flp = new FLP( columnNode.SelectNodeTextOrReportError("FacName"),
                          columnNode.SelectNodeTextOrReportError("LocName"),
                          columnNode.SelectNodeTextOrReportError("ParName"));

          this.atbLocationParameter.Text    = this._flp.ToString();
          this.txtHeader.Text               = columnNode.SelectNodeTextOrReportError("Header");
          this.txtParamCode.Text            = columnNode.SelectNodeTextOrReportError("ParamCode");
          this.txtUnits.Text                = columnNode.SelectNodeTextOrReportError("Units");

          int digit;
          // A missing or non-numeric Decimal element falls back to zero places. A parsed value
          // outside 0..10 is clamped into that range.
          if (Int32.TryParse(columnNode.SelectNodeTextOrReportError("Decimal"), out digit))
            this.nupdnDecimal.Value         = Math.Max(this.nupdnDecimal.Minimum, Math.Min(this.nupdnDecimal.Maximum, digit));
          else
            this.nupdnDecimal.Value         = 0;

          // A flag counts as set only when its text is exactly "1". Text such as "true" or "yes"
          // leaves the box unchecked.
          this.chkbxAverage.Checked         = columnNode.SelectNodeTextOrReportError("ShowAvg").Equals("1");
          this.chkbxMaximum.Checked         = columnNode.SelectNodeTextOrReportError("ShowMax").Equals("1");
          this.chkbxMinimum.Checked         = columnNode.SelectNodeTextOrReportError("ShowMin").Equals("1");
        }

        //-- Restore updates
        IsLoadingData = false;
      }
    }

    //-- UpdateData
    public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
    {
      // Edits the document that was passed in and returns that same instance. A null document
      // comes back as null.
      if (ReportSource != null)
      {
        XmlNode node;

        XmlNode columnNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column5");
        if (columnNode != null)
        {
          XmlNode facility  = columnNode.SelectSingleNode("FacName");
          XmlNode location  = columnNode.SelectSingleNode("LocName");
          XmlNode parameter = columnNode.SelectSingleNode("ParName");

          // The three names are written together or not at all, so a document missing any one of
          // them keeps all three old values.
          if (facility != null && location != null && parameter != null)
          {
            facility.InnerText  = _flp.FacName;
            location.InnerText  = _flp.LocName;
            parameter.InnerText = _flp.ParName;
          }

          // Each remaining element is written only if it exists; a missing element is skipped
          // silently, not created.
          node = columnNode.SelectSingleNode("Header");
          if (node != null) node.InnerText = this.txtHeader.Text;

          node = columnNode.SelectSingleNode("ParamCode");
          if (node != null) node.InnerText = this.txtParamCode.Text;

          node = columnNode.SelectSingleNode("Units");
          if (node != null) node.InnerText = this.txtUnits.Text;

          node = columnNode.SelectSingleNode("Decimal");
          if (node != null) node.InnerText = this.nupdnDecimal.Value.ToString();

          node = columnNode.SelectSingleNode("ShowAvg");
          // Flags are written as "1" or "0", the form that LoadData tests for.
          if (node != null) node.InnerText = chkbxAverage.Checked ? "1" : "0";

          node = columnNode.SelectSingleNode("ShowMax");
          if (node != null) node.InnerText = chkbxMaximum.Checked ? "1" : "0";

          node = columnNode.SelectSingleNode("ShowMin");
          if (node != null) node.InnerText = chkbxMinimum.Checked ? "1" : "0";
        }
      }

      return ReportSource;
    }

    //-- Clear
    public override void Clear()
    {
      // Clear does not raise IsLoadingData, so every reset here fires OnUpdate and marks the
      // dialog dirty. A later UpdateData then writes the names held by a fresh FLP.
      this._flp                    = new FLP();
      this.atbLocationParameter.Text = null;
      this.txtHeader.Text            = null;
      this.txtParamCode.Text         = null;
      this.txtUnits.Text             = null;
      this.nupdnDecimal.Value        = 0;
      this.chkbxAverage.Checked      = false;
      this.chkbxMaximum.Checked      = false;
      this.chkbxMinimum.Checked      = false;
    }

    #region event handlers

    //-- atbLocationParameter_OnButtonClick
    private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
    {
      // When GetFLP returns null, both the current choice and the decimal places stay unchanged.
      // Otherwise the picked FLP's Decimal overwrites the spinner, replacing any value the user
      // typed.
      FLP flp = GetFLP(_flp);

      if (flp != null)
      {
        _flp        = flp;
        atbLocationParameter.Text = this._flp.ToString();
        nupdnDecimal.Value        = this._flp.Decimal;
      }
    }

    //-- btnReset_Click
    private void btnReset_Click(object sender, EventArgs e)
    {
      this.Clear();
    }

    //-- OnUpdate
    private void OnUpdate(object sender, EventArgs e)
    {
      // IsDirty is only ever set here; nothing in this class clears it.
      if (!IsLoadingData)
        IsDirty = true;
    }

    #endregion event handlers

    #region FormControl Regions

    //-- Clean up any resources being used.
    protected override void Dispose(bool disposing)
    {
      // Releases designer-owned components before the base form disposes itself.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    //-- Required method for Designer support
    private void InitializeComponent()
    {
      this.lblColumn = new System.Windows.Forms.Label();
      this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
      this.lblLocationParameter = new System.Windows.Forms.Label();
      this.btnReset = new System.Windows.Forms.Button();
      this.txtHeader = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
      this.lblHeader = new System.Windows.Forms.Label();
      this.txtParamCode = new System.Windows.Forms.TextBox();
      this.lblParamCode = new System.Windows.Forms.Label();
      this.lblColumnDescription = new System.Windows.Forms.Label();
      this.txtUnits = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.chkbxMinimum = new System.Windows.Forms.CheckBox();
      this.chkbxMaximum = new System.Windows.Forms.CheckBox();
      this.chkbxAverage = new System.Windows.Forms.CheckBox();
      this.lblUnits = new System.Windows.Forms.Label();
      this.lblDecimal = new System.Windows.Forms.Label();
      this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
      this.groupBox1.SuspendLayout();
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
      // txtHeader
      // 
      this.txtHeader.AcceptsReturn = true;
      this.txtHeader.Enabled = false;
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
      this.txtParamCode.Enabled = false;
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
      // lblColumnDescription
      // 
      this.lblColumnDescription.AutoSize = true;
      this.lblColumnDescription.Location = new System.Drawing.Point(28, 22);
      this.lblColumnDescription.Name = "lblColumnDescription";
      this.lblColumnDescription.Size = new System.Drawing.Size(60, 13);
      this.lblColumnDescription.TabIndex = 0;
      this.lblColumnDescription.Text = "Description";
      // 
      // txtUnits
      // 
      this.txtUnits.AcceptsReturn = true;
      this.txtUnits.Enabled = false;
      this.txtUnits.Location = new System.Drawing.Point(86, 231);
      this.txtUnits.MaxLength = 100;
      this.txtUnits.MaxLines = 2;
      this.txtUnits.Multiline = true;
      this.txtUnits.Name = "txtUnits";
      this.txtUnits.Size = new System.Drawing.Size(100, 34);
      this.txtUnits.TabIndex = 4;
      this.txtUnits.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.chkbxMinimum);
      this.groupBox1.Controls.Add(this.chkbxMaximum);
      this.groupBox1.Controls.Add(this.chkbxAverage);
      this.groupBox1.Location = new System.Drawing.Point(86, 322);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(85, 85);
      this.groupBox1.TabIndex = 6;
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
      // lblUnits
      // 
      this.lblUnits.AutoSize = true;
      this.lblUnits.Location = new System.Drawing.Point(12, 234);
      this.lblUnits.Name = "lblUnits";
      this.lblUnits.Size = new System.Drawing.Size(34, 13);
      this.lblUnits.TabIndex = 4;
      this.lblUnits.Text = "Units:";
      // 
      // lblDecimal
      // 
      this.lblDecimal.AutoSize = true;
      this.lblDecimal.Location = new System.Drawing.Point(12, 279);
      this.lblDecimal.Name = "lblDecimal";
      this.lblDecimal.Size = new System.Drawing.Size(48, 13);
      this.lblDecimal.TabIndex = 5;
      this.lblDecimal.Text = "Decimal:";
      // 
      // nupdnDecimal
      // 
      this.nupdnDecimal.Location = new System.Drawing.Point(86, 277);
      this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.nupdnDecimal.Name = "nupdnDecimal";
      this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
      this.nupdnDecimal.TabIndex = 5;
      // 
      // frmCol5
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(372, 535);
      this.ControlBox = false;
      this.Controls.Add(this.nupdnDecimal);
      this.Controls.Add(this.txtUnits);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.lblUnits);
      this.Controls.Add(this.lblDecimal);
      this.Controls.Add(this.lblColumnDescription);
      this.Controls.Add(this.txtParamCode);
      this.Controls.Add(this.lblParamCode);
      this.Controls.Add(this.txtHeader);
      this.Controls.Add(this.lblHeader);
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
      ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion FormControl Regions
  }
}
