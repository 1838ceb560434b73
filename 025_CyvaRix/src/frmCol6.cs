/*
 * Edits the Column6 element of a report XML document: LoadData copies its child node texts into
 * the controls, the user changes them, and UpdateData writes the control values back into the same
 * nodes. The facility, location and parameter triple lives in _flp, not in a text box;
 * atbLocationParameter is read-only and only shows _flp.ToString(). Every edit control feeds
 * OnUpdate, which marks the form dirty unless IsLoadingData is set, so LoadData must raise that
 * flag before filling controls and drop it after. UpdateData clears IsDirty once Column6 has been
 * written.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using ZendeLia;
using System.Xml.XPath;

namespace CyvaRix
{
  public class frmCol6 : baseReportDialog
  {
    /// <summary>
    /// Holds the selected facility, location and parameter; it is replaced by LoadData, the picker
    /// button or Clear, and UpdateData writes its three names back.
    /// </summary>
    FLP _flp = new FLP();
    //****************************************************************************************************
    //****************************************************************************************************
    public frmCol6()
    {
      InitializeComponent();
      // Register Events
      atbLocationParameter.TextChanged += new System.EventHandler(this.OnUpdate);
      txtHeader.TextChanged += new System.EventHandler(this.OnUpdate);
      txtParamCode.TextChanged += new System.EventHandler(this.OnUpdate);
      txtUnits.TextChanged += new System.EventHandler(this.OnUpdate);
      nupdnDecimal.ValueChanged += new System.EventHandler(this.OnUpdate);
      chkbxAverage.CheckedChanged += new System.EventHandler(this.OnUpdate);
      chkbxMaximum.CheckedChanged += new System.EventHandler(this.OnUpdate);
      chkbxMinimum.CheckedChanged += new System.EventHandler(this.OnUpdate);
    }

    //****************************************************************************************************
    //****************************************************************************************************
    public override void LoadData(XmlDocument ReportSource, int ItemID)
    {
      if (ReportSource != null)
      {
        // Keeps the change events raised while the controls below are filled from counting as user
        // edits in OnUpdate.
        IsLoadingData = true;

          // Both label texts are fixed here, replacing the designer's placeholder text.
          lblColumn.Text = "Column 6";

          lblColumnDescription.Text = "\"FECAL COLIFORM (Geometric Mean)\"";

        XmlNode column = null;
        // If Column6 is missing, only the two labels change and the controls keep their previous
        // values.
        column = ReportSource.SelectSingleNode("CyvaRix/Data/Column6");
        if (column != null)
        {
          _flp = new ZendeLia.FLP(column.SelectNodeTextOrReportError("FacName"), column.SelectNodeTextOrReportError("LocName"), column.SelectNodeTextOrReportError("ParName"));
          atbLocationParameter.Text = _flp.ToString();

          txtHeader.Text = column.SelectNodeTextOrReportError("Header");
          int
            column2Decimal;

          txtParamCode.Text = column.SelectNodeTextOrReportError("ParamCode");
          txtUnits.Text = column.SelectNodeTextOrReportError("Units");
          // Text that does not parse as an integer shows as 0. The control allows only 0 to 10,
          // and a parsed value outside that range is held to it.
          if (int.TryParse(column.SelectNodeTextOrReportError("Decimal"), out column2Decimal))
          {
            // For example, a stored 15 becomes 10 and -3 becomes 0.
            nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, column2Decimal));
          }
          else
          {
            nupdnDecimal.Value = 0;
          }
          // Only the exact text "1" checks a box; "true", " 1" or an empty value leave it
          // unchecked.
          chkbxAverage.Checked = column.SelectNodeTextOrReportError("ShowAvg").Equals("1");
          chkbxMaximum.Checked = column.SelectNodeTextOrReportError("ShowMax").Equals("1");
          chkbxMinimum.Checked = column.SelectNodeTextOrReportError("ShowMin").Equals("1");
        }
        // Cleared after filling so that later changes mark the form dirty again.
        IsLoadingData = false;
      }
    }

    //****************************************************************************************************
    //****************************************************************************************************
    public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
    {
      // A null document is returned as it is.
      if (ReportSource != null)
      {
        XmlNode update;
        // column attributes
        XmlNode column = ReportSource.SelectSingleNode("CyvaRix/Data/Column6");
        if (column != null)
        {
          XmlNode FacName = column.SelectSingleNode("FacName");
          XmlNode LocName = column.SelectSingleNode("LocName");
          XmlNode ParName = column.SelectSingleNode("ParName");
          // All three nodes must exist or none are written; no missing node is created here or for
          // any field below.
          if ((FacName != null) && (LocName != null) && (ParName != null))
          {
            FacName.InnerText = _flp.FacName;
            LocName.InnerText = _flp.LocName;
            ParName.InnerText = _flp.ParName;
          }
          update = column.SelectSingleNode("Header");
          if (update != null)
          {
            update.InnerText = txtHeader.Text;
          }
          update = column.SelectSingleNode("ParamCode");
          if (update != null)
          {
            update.InnerText = txtParamCode.Text;
          }
          update = column.SelectSingleNode("Units");
          if (update != null)
          {
            update.InnerText = txtUnits.Text;
          }
          update = column.SelectSingleNode("Decimal");
          if (update != null)
          {
            update.InnerText = nupdnDecimal.Value.ToString();
          }
          update = column.SelectSingleNode("ShowAvg");
          if (update != null)
          {
            // Stored as "1" or "0", the same values LoadData tests for.
            update.InnerText = chkbxAverage.Checked ? "1" : "0";
          }
          update = column.SelectSingleNode("ShowMax");
          if (update != null)
          {
            update.InnerText = chkbxMaximum.Checked ? "1" : "0";
          }
          update = column.SelectSingleNode("ShowMin");
          if (update != null)
          {
            update.InnerText = chkbxMinimum.Checked ? "1" : "0";
          }
          // Reached only when Column6 exists; otherwise IsDirty keeps its value.
          IsDirty = false;
        }
      }
      return ReportSource;
    }

    //****************************************************************************************************
    //****************************************************************************************************
    public override void Clear()
    {
      // Unless IsLoadingData is set when this runs, the control changes below fire OnUpdate and
      // mark the form dirty.
      _flp = new ZendeLia.FLP();
      atbLocationParameter.Text = null;
      txtHeader.Text = null;
      txtParamCode.Text = null;
      txtUnits.Text = null;
      nupdnDecimal.Value = 0;
      chkbxAverage.Checked = false;
      chkbxMaximum.Checked = false;
      chkbxMinimum.Checked = false;
    }

    //****************************************************************************************************
    //****************************************************************************************************
    private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
    {
      // A null result leaves the current selection and all controls untouched.
      FLP flp = base.GetFLP(_flp);
      if (flp != null)
      {
        _flp = flp;
        atbLocationParameter.Text = _flp.ToString();
        // The chosen FLP's decimal count overrides the control; it must lie within the control's 0
        // to 10 range, as NumericUpDown rejects values outside it.
        nupdnDecimal.Value = _flp.Decimal;
      }
    }

    private void btnReset_Click(object sender, EventArgs e)
    {
      // Clears only the controls and _flp; the XML changes only when UpdateData next runs.
      Clear();
    }

    //****************************************************************************************************
    //****************************************************************************************************
    private void OnUpdate(object sender, EventArgs e)
    {
      // Changes made while LoadData is filling the controls are ignored here.
      if (IsLoadingData == false)
      {
        IsDirty = true;
      }
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Only the designer container is released here; child controls are disposed by the base
      // Form.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }


        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblColumn;
        private ZendeLiaTextBox atbLocationParameter;
        private System.Windows.Forms.Label lblLocationParameter;
        private System.Windows.Forms.Button btnReset;
        /// <summary>
        /// InitializeComponent limits this box to 100 characters over 3 lines and disables it.
        /// txtParamCode (10 characters) and txtUnits (100 characters, 2 lines) are disabled the
        /// same way.
        /// </summary>
        private ZendeLiaTextBoxMultiLineLimit txtHeader;
        private System.Windows.Forms.Label lblHeader;
    private System.Windows.Forms.TextBox txtParamCode;
    private System.Windows.Forms.Label lblParamCode;
    private System.Windows.Forms.Label lblColumnDescription;
    private ZendeLiaTextBoxMultiLineLimit txtUnits;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.CheckBox chkbxMinimum;
    private System.Windows.Forms.CheckBox chkbxMaximum;
    private System.Windows.Forms.CheckBox chkbxAverage;
    private System.Windows.Forms.Label lblUnits;
    private System.Windows.Forms.Label lblDecimal;
    /// <summary>
    /// InitializeComponent sets its range to 0 to 10, which LoadData clamps stored values to.
    /// </summary>
    private System.Windows.Forms.NumericUpDown nupdnDecimal;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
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
      this.txtParamCode.Name = "txtParamCode";
      this.txtParamCode.Size = new System.Drawing.Size(100, 20);
      this.txtParamCode.TabIndex = 3;
      this.txtParamCode.MaxLength = 10;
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
      // frmCol6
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
      this.Name = "frmCol6";
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.Text = "frmColumnGeneral1";
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
        }
        #endregion

  }
}
