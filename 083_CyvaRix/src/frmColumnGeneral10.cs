/*
 * Binds one report column's settings between an XML report definition and three inputs: a
 * read-only pick box, a decimal-places spinner and a multi-line header box. LoadData copies the
 * FacName, LocName, ParName, Decimal and Parameter children of the column node into the controls,
 * and UpdateData writes the controls back into those same children. The names are kept in _flp on
 * load but saved from the pick box's text, so the two must stay in step. Control changes made
 * outside LoadData go through OnUpdate and set IsDirty.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
  /// <summary>
  /// Settings panel for user-defined column 10. It reads and writes the CyvaRix/Data/Column10 node
  /// of the report definition.
  /// </summary>
  public class frmColumnGeneral10 : baseReportDialog
  {
    private FLP _flp = new FLP();
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label lblColumn1;
    private ZendeLiaTextBox atbLocationParameter;
    private System.Windows.Forms.Label lblLocationParameter;
    private System.Windows.Forms.Button btnReset;
    private System.Windows.Forms.Label lblDecimal;
    private System.Windows.Forms.Label lblColumn1Desc;
    private System.Windows.Forms.Label lblHeader;
    private System.Windows.Forms.NumericUpDown nupdnDecimal;
    private ZendeLiaTextBoxMultiLineLimit atbHeader;

    public frmColumnGeneral10()
    {
      InitializeComponent();
      atbLocationParameter.TextChanged += OnUpdate;
      nupdnDecimal.ValueChanged += OnUpdate;
      atbHeader.TextChanged += OnUpdate;
    }

    #region Public Methods
    public override void LoadData(XmlDocument ReportSource, Int32 ItemID)
    {
      if (ReportSource != null)
      {
        // Suppresses IsDirty while the assignments below fire TextChanged and ValueChanged; the
        // flag is cleared again even when the column node is missing.
        IsLoadingData = true;
        XmlNode node = null;

        node = ReportSource.SelectSingleNode("CyvaRix/Data/Column10");
        if (node != null)
        {
          _flp = new FLP(node.SelectNodeTextOrReportError("FacName"), node.SelectNodeTextOrReportError("LocName"), node.SelectNodeTextOrReportError("ParName"));
          atbLocationParameter.Text = _flp.ToString();

          // Text that is not an integer, including an empty value, shows 0; a parsed value below 0
          // or above 10 falls outside the spinner's range, and NumericUpDown throws
          // ArgumentOutOfRangeException for it.
          if (Int32.TryParse(node.SelectNodeTextOrReportError("Decimal"), out Int32 Decimal))
            nupdnDecimal.Value = Decimal;
          else
            nupdnDecimal.Value = 0;

          this.atbHeader.Text = node.SelectNodeTextOrReportError("Parameter");
        }

        IsLoadingData = false;
      }
    }

    /// <summary>
    /// Changes the given document in place and returns it; absent child nodes are skipped rather
    /// than created, and a null document or missing column node comes back untouched.
    /// </summary>
    public override XmlDocument UpdateData(XmlDocument ReportSource, Int32 ItemID)
    {
      if (ReportSource != null)
      {
        XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/Column10");
        if (node != null)
        {
          XmlNode selectSingleNode;
          // Splitting on ':' recovers the names by position: "F:L:P" gives F, L and P, "F" gives F
          // with empty LocName and ParName through the length checks below, and a fourth segment
          // as in "F:L:P:X" is dropped.
          string[] flpArray = atbLocationParameter.Text.Split(':');
          selectSingleNode = node.SelectSingleNode("FacName");
          if (selectSingleNode != null)
          {
            selectSingleNode.InnerText = flpArray[0];
          }
          selectSingleNode = node.SelectSingleNode("LocName");
          if (selectSingleNode != null)
          {
            selectSingleNode.InnerText = flpArray.Length > 1 ? flpArray[1] : "";
          }
          selectSingleNode = node.SelectSingleNode("ParName");
          if (selectSingleNode != null)
          {
            selectSingleNode.InnerText = flpArray.Length > 2 ? flpArray[2] : "";
          }
          selectSingleNode = node.SelectSingleNode("Decimal");
          if (selectSingleNode != null)
          {
            selectSingleNode.InnerText = nupdnDecimal.Value.ToString();
          }
          selectSingleNode = node.SelectSingleNode("Parameter");
          if (selectSingleNode != null)
          {
            selectSingleNode.InnerText = atbHeader.Text;
          }
        }
      }

      return ReportSource;
    }

    /// <summary>
    /// Resetting fires the same change events as editing, so it marks the panel dirty whenever a
    /// control actually changes and loading is not in progress.
    /// </summary>
    public override void Clear()
    {
      _flp = new FLP();
      atbLocationParameter.Text = null;
      nupdnDecimal.Value = 0;
      atbHeader.Text = null;
    }
    #endregion

    #region Event Handlers
    private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
    {
      FLP LflpValue = GetFLP(_flp);

      if (LflpValue != null)
      {
        _flp = LflpValue;
        // Compared before the box is overwritten: a pick whose text differs from what is shown
        // clears the header, while re-picking the same selection keeps it.
        if (String.Compare(atbLocationParameter.Text, _flp.ToString()) != 0)
          atbHeader.Text = null;

        atbLocationParameter.Text = _flp.ToString();
      }
    }

    private void btnReset_Click(object sender, EventArgs e)
    {
      Clear();
    }

    private void OnUpdate(object sender, EventArgs e)
    {
      if (!IsLoadingData)
        IsDirty = true;
    }
    #endregion

    #region Destructor
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.lblColumn1 = new System.Windows.Forms.Label();
      this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
      this.lblLocationParameter = new System.Windows.Forms.Label();
      this.btnReset = new System.Windows.Forms.Button();
      this.lblDecimal = new System.Windows.Forms.Label();
      this.lblColumn1Desc = new System.Windows.Forms.Label();
      this.lblHeader = new System.Windows.Forms.Label();
      this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
      this.atbHeader = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
      ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
      this.SuspendLayout();
      // 
      // lblColumn1
      // 
      this.lblColumn1.AutoSize = true;
      this.lblColumn1.Location = new System.Drawing.Point(12, 9);
      this.lblColumn1.Name = "lblColumn1";
      this.lblColumn1.Size = new System.Drawing.Size(97, 13);
      this.lblColumn1.TabIndex = 0;
      this.lblColumn1.Text = "Parameter. Effluent";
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
      this.btnReset.TabIndex = 4;
      this.btnReset.Text = "Reset";
      this.btnReset.UseVisualStyleBackColor = true;
      this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
      // 
      // lblDecimal
      // 
      this.lblDecimal.AutoSize = true;
      this.lblDecimal.Location = new System.Drawing.Point(12, 123);
      this.lblDecimal.Name = "lblDecimal";
      this.lblDecimal.Size = new System.Drawing.Size(48, 13);
      this.lblDecimal.TabIndex = 2;
      this.lblDecimal.Text = "Decimal:";
      // 
      // lblColumn1Desc
      // 
      this.lblColumn1Desc.AutoSize = true;
      this.lblColumn1Desc.Location = new System.Drawing.Point(47, 22);
      this.lblColumn1Desc.Name = "lblColumn1Desc";
      this.lblColumn1Desc.Size = new System.Drawing.Size(81, 13);
      this.lblColumn1Desc.TabIndex = 0;
      this.lblColumn1Desc.Text = "\"[user defined]\"";
      // 
      // lblHeader
      // 
      this.lblHeader.AutoSize = true;
      this.lblHeader.Location = new System.Drawing.Point(12, 173);
      this.lblHeader.Name = "lblHeader";
      this.lblHeader.Size = new System.Drawing.Size(69, 13);
      this.lblHeader.TabIndex = 3;
      this.lblHeader.Text = "Header Text:";
      // 
      // nupdnDecimal
      // 
      this.nupdnDecimal.Location = new System.Drawing.Point(20, 139);
      nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.nupdnDecimal.Name = "nupdnDecimal";
      this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
      this.nupdnDecimal.TabIndex = 2;
      // 
      // atbHeader
      // 
      this.atbHeader.Location = new System.Drawing.Point(20, 189);
      this.atbHeader.MaxLines = 4;
      this.atbHeader.Multiline = true;
      this.atbHeader.Name = "atbHeader";
      this.atbHeader.Size = new System.Drawing.Size(80, 60);
      this.atbHeader.TabIndex = 6;
      // 
      // frmColumnGeneral10
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(372, 535);
      this.ControlBox = false;
      this.Controls.Add(this.atbHeader);
      this.Controls.Add(this.nupdnDecimal);
      this.Controls.Add(this.lblHeader);
      this.Controls.Add(this.lblColumn1Desc);
      this.Controls.Add(this.lblDecimal);
      this.Controls.Add(this.btnReset);
      this.Controls.Add(this.lblLocationParameter);
      this.Controls.Add(this.atbLocationParameter);
      this.Controls.Add(this.lblColumn1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "frmColumnGeneral10";
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.Text = "frmColumnGeneral1";
      ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
