/*
 * Edits two settings groups stored as child nodes of CyvaRix/Data/R1: an influent and an effluent
 * facility:location:parameter string plus a decimal count for each group. LoadData copies node
 * texts into the controls while IsLoadingData is raised, so the change handlers wired in the
 * constructor do not mark the page dirty during the fill. UpdateData splits each box's text on ':'
 * and writes the pieces back into the same nodes. A box's button replaces its text with a picked
 * value; for an effluent box it also sets that group's decimal.
 */
using ZendeLia;
using System.Windows.Forms;
using System;
using System.Xml;

namespace CyvaRix
{
  /// <summary>
  /// Settings page for the removal-percentage report: BOD5 uses the "1" controls and nodes,
  /// suspended solids the "2" ones, all kept under CyvaRix/Data/R1.
  /// </summary>
  public class frmOverallTreatment1 : ZendeLia.baseReportDialog
  {
    private System.ComponentModel.IContainer components = null;

    public frmOverallTreatment1()
    {
      InitializeComponent();

      // All six editable values share OnUpdate. They are attached after InitializeComponent, so
      // the designer's initial values raise no dirty flag.
      atbFLPInfluent1.TextChanged += new EventHandler(OnUpdate);
      atbFLPEffluent1.TextChanged += new EventHandler(OnUpdate);
      atbFLPInfluent2.TextChanged += new EventHandler(OnUpdate);
      atbFLPEffluent2.TextChanged += new EventHandler(OnUpdate);
      nupdnDecimal1.ValueChanged += new EventHandler(OnUpdate);
      nupdnDecimal2.ValueChanged += new EventHandler(OnUpdate);
    }

    /// <summary>
    /// A null source does nothing. If R1 is missing, only the two header labels change and every
    /// control keeps its current value.
    /// </summary>
    public override void LoadData(XmlDocument ReportSource, int ItemID)
    {
      if (null != ReportSource)
      {
        // OnUpdate checks this flag, so the TextChanged and ValueChanged events raised by the
        // assignments below leave IsDirty alone. The flag is lowered again at the end of the
        // method.
        IsLoadingData = true;

        lblColumn.Text = "Parameter, Monthly Removal Summary";
        lblColumnDesc.Text = "\"Percent Removal BOD5/S.S.\"";

        System.Xml.XmlNode nOverallTreatment1 = null;
        nOverallTreatment1 = ReportSource.SelectSingleNode("CyvaRix/Data/R1");
        if (null != nOverallTreatment1)
        {
          string sFacName = nOverallTreatment1.SelectNodeTextOrReportError("FacNameInf1");
          string sLocName = nOverallTreatment1.SelectNodeTextOrReportError("LocNameInf1");
          string sParName = nOverallTreatment1.SelectNodeTextOrReportError("ParNameInf1");
          // Three node texts become one FLP, and its string form is what UpdateData later splits
          // on ':'.
          FLP flp = new FLP(sFacName, sLocName, sParName);
          atbFLPInfluent1.Text = flp.ToString();

          sFacName = nOverallTreatment1.SelectNodeTextOrReportError("FacNameEff1");
          sLocName = nOverallTreatment1.SelectNodeTextOrReportError("LocNameEff1");
          sParName = nOverallTreatment1.SelectNodeTextOrReportError("ParNameEff1");
          flp = new FLP(sFacName, sLocName, sParName);
          atbFLPEffluent1.Text = flp.ToString();

          int iValue;
          // A missing or non-numeric Decimal1 falls back to 0; a parsed value outside the
          // control's 0 to 10 range is held to that range.
          if (int.TryParse(nOverallTreatment1.SelectNodeTextOrReportError("Decimal1"), out iValue))
            nupdnDecimal1.Value = Math.Max(nupdnDecimal1.Minimum, Math.Min(nupdnDecimal1.Maximum, iValue));
          else
            nupdnDecimal1.Value = 0;

          sFacName = nOverallTreatment1.SelectNodeTextOrReportError("FacNameInf2");
          sLocName = nOverallTreatment1.SelectNodeTextOrReportError("LocNameInf2");
          sParName = nOverallTreatment1.SelectNodeTextOrReportError("ParNameInf2");
          flp = new FLP(sFacName, sLocName, sParName);
          atbFLPInfluent2.Text = flp.ToString();

          sFacName = nOverallTreatment1.SelectNodeTextOrReportError("FacNameEff2");
          sLocName = nOverallTreatment1.SelectNodeTextOrReportError("LocNameEff2");
          sParName = nOverallTreatment1.SelectNodeTextOrReportError("ParNameEff2");
          flp = new FLP(sFacName, sLocName, sParName);
          atbFLPEffluent2.Text = flp.ToString();

          // This uses the same rule as Decimal1. For example, "12" is stored as 10, "-3" as 0, and
          // "x" as 0.
          if (int.TryParse(nOverallTreatment1.SelectNodeTextOrReportError("Decimal2"), out iValue))
            nupdnDecimal2.Value = Math.Max(nupdnDecimal2.Minimum, Math.Min(nupdnDecimal2.Maximum, iValue));
          else
            nupdnDecimal2.Value = 0;
        }

        IsLoadingData = false;
      }
    }

    /// <summary>
    /// Each value is written only where its node already exists: absent nodes are skipped and none
    /// are created. The same document instance is returned, changed in place, and a null source
    /// comes back as null.
    /// </summary>
    public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
    {
      if (null != ReportSource)
      {
        System.Xml.XmlNode nOverallTreatment1 = ReportSource.SelectSingleNode("CyvaRix/Data/R1");
        if (null != nOverallTreatment1)
        {
          System.Xml.XmlNode nParent;
          string[] stemp;

          // For example, "A:B:C" fills the three nodes with A, B and C. "A:B" leaves ParNameInf1
          // empty, "A:B:C:D" drops D, and an empty box gives three empty nodes.
          stemp = atbFLPInfluent1.Text.Split(new char[] { ':' });
          nParent = nOverallTreatment1.SelectSingleNode("FacNameInf1");
          if (null != nParent) nParent.InnerText = stemp[0];
          nParent = nOverallTreatment1.SelectSingleNode("LocNameInf1");
          if (null != nParent) nParent.InnerText = (stemp.Length > 1 ? stemp[1] : "");
          nParent = nOverallTreatment1.SelectSingleNode("ParNameInf1");
          if (null != nParent) nParent.InnerText = (stemp.Length > 2 ? stemp[2] : "");

          stemp = atbFLPEffluent1.Text.Split(new char[] { ':' });
          nParent = nOverallTreatment1.SelectSingleNode("FacNameEff1");
          if (null != nParent) nParent.InnerText = stemp[0];
          nParent = nOverallTreatment1.SelectSingleNode("LocNameEff1");
          if (null != nParent) nParent.InnerText = (stemp.Length > 1 ? stemp[1] : "");
          nParent = nOverallTreatment1.SelectSingleNode("ParNameEff1");
          if (null != nParent) nParent.InnerText = (stemp.Length > 2 ? stemp[2] : "");
          nParent = nOverallTreatment1.SelectSingleNode("Decimal1");
          // The value is written as the control's decimal text, and LoadData reads it back with
          // int.TryParse.
          if (null != nParent) nParent.InnerText = nupdnDecimal1.Value.ToString();

          stemp = atbFLPInfluent2.Text.Split(new char[] { ':' });
          nParent = nOverallTreatment1.SelectSingleNode("FacNameInf2");
          if (null != nParent) nParent.InnerText = stemp[0];
          nParent = nOverallTreatment1.SelectSingleNode("LocNameInf2");
          if (null != nParent) nParent.InnerText = (stemp.Length > 1 ? stemp[1] : "");
          nParent = nOverallTreatment1.SelectSingleNode("ParNameInf2");
          if (null != nParent) nParent.InnerText = (stemp.Length > 2 ? stemp[2] : "");

          stemp = atbFLPEffluent2.Text.Split(new char[] { ':' });
          nParent = nOverallTreatment1.SelectSingleNode("FacNameEff2");
          if (null != nParent) nParent.InnerText = stemp[0];
          nParent = nOverallTreatment1.SelectSingleNode("LocNameEff2");
          if (null != nParent) nParent.InnerText = (stemp.Length > 1 ? stemp[1] : "");
          nParent = nOverallTreatment1.SelectSingleNode("ParNameEff2");
          if (null != nParent) nParent.InnerText = (stemp.Length > 2 ? stemp[2] : "");
          nParent = nOverallTreatment1.SelectSingleNode("Decimal2");
          if (null != nParent) nParent.InnerText = nupdnDecimal2.Value.ToString();
        }
      }
      return ReportSource;
    }

    /// <summary>
    /// Only the controls change, not the XML. Each assignment fires OnUpdate, so clearing outside a
    /// load marks the page dirty.
    /// </summary>
    public override void Clear()
    {
      atbFLPInfluent1.Text = null;
      atbFLPEffluent1.Text = null;
      atbFLPInfluent2.Text = null;
      atbFLPEffluent2.Text = null;
      nupdnDecimal1.Value = 0;
      nupdnDecimal2.Value = 0;
    }

    /// <summary>
    /// This handler is shared by all four location boxes. A null result from GetFLP leaves
    /// everything unchanged.
    /// </summary>
    private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
    {
      ZendeLia.FLP flp = base.GetFLP(new ZendeLia.FLP((sender as ZendeLia.ZendeLiaTextBox).Text));
      if (null != flp)
      {
        (sender as ZendeLia.ZendeLiaTextBox).Text = flp.ToString();

        // The sender is matched by control name. An influent box updates only its own text, while
        // an effluent box also copies flp.Decimal into its group's NumericUpDown, which accepts
        // only 0 to 10.
        if (String.Compare((sender as ZendeLia.ZendeLiaTextBox).Name, atbFLPEffluent1.Name) == 0)
        {
          nupdnDecimal1.Value = flp.Decimal;
        }
        else if (String.Compare((sender as ZendeLia.ZendeLiaTextBox).Name, atbFLPEffluent2.Name) == 0)
        {
          nupdnDecimal2.Value = flp.Decimal;
        }
      }
    }

    private void btnReset_Click(object sender, EventArgs e)
    {
      Clear();
    }

    /// <summary>
    /// Outside a load, any edit marks the page as having unsaved changes.
    /// </summary>
    private void OnUpdate(object sender, EventArgs e)
    {
      if (!IsLoadingData)
        IsDirty = true;
    }

    #region Designer generated code
    /// <summary>
    /// components is null unless something assigns it, so this usually only reaches the base
    /// Dispose.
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
    /// The header label texts set here are replaced by LoadData. Both decimal controls get a
    /// Maximum of 10 and keep the default Minimum of 0, which is the range LoadData clamps to. The
    /// four boxes are read-only and modal, so their text changes only through the button handler,
    /// Clear or LoadData.
    /// </summary>
    private void InitializeComponent()
    {
      lblColumn = new System.Windows.Forms.Label();
      btnReset = new System.Windows.Forms.Button();
      lblColumnDesc = new System.Windows.Forms.Label();
      grpbxSolids = new System.Windows.Forms.GroupBox();
      lblFLPInfluent2 = new System.Windows.Forms.Label();
      atbFLPInfluent2 = new ZendeLia.ZendeLiaTextBox();
      lblFLPEffluent2 = new System.Windows.Forms.Label();
      lblDecimal2 = new System.Windows.Forms.Label();
      atbFLPEffluent2 = new ZendeLia.ZendeLiaTextBox();
      grpbxBOD = new System.Windows.Forms.GroupBox();
      lblFLPInfluent1 = new System.Windows.Forms.Label();
      atbFLPInfluent1 = new ZendeLia.ZendeLiaTextBox();
      lblFLPEffluent1 = new System.Windows.Forms.Label();
      lblDecimal1 = new System.Windows.Forms.Label();
      atbFLPEffluent1 = new ZendeLia.ZendeLiaTextBox();
      nupdnDecimal1 = new System.Windows.Forms.NumericUpDown();
      nupdnDecimal2 = new System.Windows.Forms.NumericUpDown();

      grpbxSolids.SuspendLayout();
      grpbxBOD.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)nupdnDecimal1).BeginInit();
      ((System.ComponentModel.ISupportInitialize)nupdnDecimal2).BeginInit();
      this.SuspendLayout();
      // 
      // lblColumn
      // 
      this.lblColumn.AutoSize = true;
      this.lblColumn.Location = new System.Drawing.Point(12, 9);
      this.lblColumn.Name = "lblColumn";
      this.lblColumn.Size = new System.Drawing.Size(97, 13);
      this.lblColumn.TabIndex = 0;
      this.lblColumn.Text = "Parameter. Effluent";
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
      // lblColumnDesc
      // 
      this.lblColumnDesc.AutoSize = true;
      this.lblColumnDesc.Location = new System.Drawing.Point(47, 22);
      this.lblColumnDesc.Name = "lblColumnDesc";
      this.lblColumnDesc.Size = new System.Drawing.Size(43, 13);
      this.lblColumnDesc.TabIndex = 0;
      this.lblColumnDesc.Text = "\"RAIN\"";
      // 
      // grpbxSolids
      // 
      this.grpbxSolids.Controls.Add(this.nupdnDecimal2);
      this.grpbxSolids.Controls.Add(this.lblFLPInfluent2);
      this.grpbxSolids.Controls.Add(this.atbFLPInfluent2);
      this.grpbxSolids.Controls.Add(this.lblFLPEffluent2);
      this.grpbxSolids.Controls.Add(this.lblDecimal2);
      this.grpbxSolids.Controls.Add(this.atbFLPEffluent2);
      this.grpbxSolids.Location = new System.Drawing.Point(12, 267);
      this.grpbxSolids.Name = "grpbxSolids";
      this.grpbxSolids.Size = new System.Drawing.Size(348, 165);
      this.grpbxSolids.TabIndex = 2;
      this.grpbxSolids.TabStop = false;
      this.grpbxSolids.Text = "Suspended Solids";
      // 
      // lblFLPInfluent2
      // 
      this.lblFLPInfluent2.AutoSize = true;
      this.lblFLPInfluent2.Location = new System.Drawing.Point(6, 21);
      this.lblFLPInfluent2.Name = "lblFLPInfluent2";
      this.lblFLPInfluent2.Size = new System.Drawing.Size(175, 13);
      this.lblFLPInfluent2.TabIndex = 1;
      this.lblFLPInfluent2.Text = "Influent Facility:Location Parameter:";
      // 
      // atbFLPInfluent2
      // 
      this.atbFLPInfluent2.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
      this.atbFLPInfluent2.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.atbFLPInfluent2.Location = new System.Drawing.Point(14, 37);
      this.atbFLPInfluent2.Name = "atbFLPInfluent2";
      this.atbFLPInfluent2.ReadOnly = true;
      this.atbFLPInfluent2.Size = new System.Drawing.Size(328, 20);
      this.atbFLPInfluent2.TabIndex = 1;
      this.atbFLPInfluent2.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
      // 
      // lblFLPEffluent2
      // 
      this.lblFLPEffluent2.AutoSize = true;
      this.lblFLPEffluent2.Location = new System.Drawing.Point(6, 70);
      this.lblFLPEffluent2.Name = "lblFLPEffluent2";
      this.lblFLPEffluent2.Size = new System.Drawing.Size(176, 13);
      this.lblFLPEffluent2.TabIndex = 2;
      this.lblFLPEffluent2.Text = "Effluent Facility:Location Parameter:";
      // 
      // lblDecimal2
      // 
      this.lblDecimal2.AutoSize = true;
      this.lblDecimal2.Location = new System.Drawing.Point(6, 119);
      this.lblDecimal2.Name = "lblDecimal2";
      this.lblDecimal2.Size = new System.Drawing.Size(48, 13);
      this.lblDecimal2.TabIndex = 3;
      this.lblDecimal2.Text = "Decimal:";
      // 
      // atbFLPEffluent2
      // 
      this.atbFLPEffluent2.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
      this.atbFLPEffluent2.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.atbFLPEffluent2.Location = new System.Drawing.Point(14, 86);
      this.atbFLPEffluent2.Name = "atbFLPEffluent2";
      this.atbFLPEffluent2.ReadOnly = true;
      this.atbFLPEffluent2.Size = new System.Drawing.Size(328, 20);
      this.atbFLPEffluent2.TabIndex = 2;
      this.atbFLPEffluent2.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
      // 
      // grpbxBOD
      // 
      this.grpbxBOD.Controls.Add(this.nupdnDecimal1);
      this.grpbxBOD.Controls.Add(this.lblFLPInfluent1);
      this.grpbxBOD.Controls.Add(this.atbFLPInfluent1);
      this.grpbxBOD.Controls.Add(this.lblFLPEffluent1);
      this.grpbxBOD.Controls.Add(this.lblDecimal1);
      this.grpbxBOD.Controls.Add(this.atbFLPEffluent1);
      this.grpbxBOD.Location = new System.Drawing.Point(12, 76);
      this.grpbxBOD.Name = "grpbxBOD";
      this.grpbxBOD.Size = new System.Drawing.Size(348, 165);
      this.grpbxBOD.TabIndex = 1;
      this.grpbxBOD.TabStop = false;
      this.grpbxBOD.Text = "BOD5";
      // 
      // lblFLPInfluent1
      // 
      this.lblFLPInfluent1.AutoSize = true;
      this.lblFLPInfluent1.Location = new System.Drawing.Point(6, 21);
      this.lblFLPInfluent1.Name = "lblFLPInfluent1";
      this.lblFLPInfluent1.Size = new System.Drawing.Size(175, 13);
      this.lblFLPInfluent1.TabIndex = 1;
      this.lblFLPInfluent1.Text = "Influent Facility:Location Parameter:";
      // 
      // atbFLPInfluent1
      // 
      this.atbFLPInfluent1.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
      this.atbFLPInfluent1.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.atbFLPInfluent1.Location = new System.Drawing.Point(14, 37);
      this.atbFLPInfluent1.Name = "atbFLPInfluent1";
      this.atbFLPInfluent1.ReadOnly = true;
      this.atbFLPInfluent1.Size = new System.Drawing.Size(328, 20);
      this.atbFLPInfluent1.TabIndex = 1;
      this.atbFLPInfluent1.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
      // 
      // lblFLPEffluent1
      // 
      this.lblFLPEffluent1.AutoSize = true;
      this.lblFLPEffluent1.Location = new System.Drawing.Point(6, 70);
      this.lblFLPEffluent1.Name = "lblFLPEffluent1";
      this.lblFLPEffluent1.Size = new System.Drawing.Size(176, 13);
      this.lblFLPEffluent1.TabIndex = 2;
      this.lblFLPEffluent1.Text = "Effluent Facility:Location Parameter:";
      // 
      // lblDecimal1
      // 
      this.lblDecimal1.AutoSize = true;
      this.lblDecimal1.Location = new System.Drawing.Point(6, 119);
      this.lblDecimal1.Name = "lblDecimal1";
      this.lblDecimal1.Size = new System.Drawing.Size(48, 13);
      this.lblDecimal1.TabIndex = 3;
      this.lblDecimal1.Text = "Decimal:";
      // 
      // atbFLPEffluent1
      // 
      this.atbFLPEffluent1.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
      this.atbFLPEffluent1.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.atbFLPEffluent1.Location = new System.Drawing.Point(14, 86);
      this.atbFLPEffluent1.Name = "atbFLPEffluent1";
      this.atbFLPEffluent1.ReadOnly = true;
      this.atbFLPEffluent1.Size = new System.Drawing.Size(328, 20);
      this.atbFLPEffluent1.TabIndex = 2;
      this.atbFLPEffluent1.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
      // 
      // nupdnDecimal1
      // 
      this.nupdnDecimal1.Location = new System.Drawing.Point(14, 135);
      this.nupdnDecimal1.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
      this.nupdnDecimal1.Name = "nupdnDecimal1";
      this.nupdnDecimal1.Size = new System.Drawing.Size(40, 20);
      this.nupdnDecimal1.TabIndex = 4;
      // 
      // nupdnDecimal2
      // 
      this.nupdnDecimal2.Location = new System.Drawing.Point(14, 135);
      this.nupdnDecimal2.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
      this.nupdnDecimal2.Name = "nupdnDecimal2";
      this.nupdnDecimal2.Size = new System.Drawing.Size(40, 20);
      this.nupdnDecimal2.TabIndex = 4;
      // 
      // frmOverallTreatment1
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(372, 535);
      this.ControlBox = false;
      this.Controls.Add(this.grpbxSolids);
      this.Controls.Add(this.grpbxBOD);
      this.Controls.Add(this.lblColumnDesc);
      this.Controls.Add(this.btnReset);
      this.Controls.Add(this.lblColumn);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "frmOverallTreatment1";
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.Text = "frmColumnGeneral13";

      this.grpbxSolids.ResumeLayout(false);
      this.grpbxSolids.PerformLayout();
      this.grpbxBOD.ResumeLayout(false);
      this.grpbxBOD.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)nupdnDecimal1).EndInit();
      ((System.ComponentModel.ISupportInitialize)nupdnDecimal2).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private Label lblColumn;
    private Button btnReset;
    private Label lblColumnDesc;
    private GroupBox grpbxSolids;
    private Label lblFLPInfluent2;
    /// <summary>
    /// The controls numbered 2 belong to the Suspended Solids group and map to the nodes ending in
    /// 2.
    /// </summary>
    private ZendeLiaTextBox atbFLPInfluent2;
    private Label lblFLPEffluent2;
    private Label lblDecimal2;
    private ZendeLiaTextBox atbFLPEffluent2;
    private GroupBox grpbxBOD;
    private Label lblFLPInfluent1;
    /// <summary>
    /// The controls numbered 1 belong to the BOD5 group and map to the nodes ending in 1.
    /// </summary>
    private ZendeLiaTextBox atbFLPInfluent1;
    private Label lblFLPEffluent1;
    private Label lblDecimal1;
    private ZendeLiaTextBox atbFLPEffluent1;
    private NumericUpDown nupdnDecimal1;
    private NumericUpDown nupdnDecimal2;
    #endregion
  }
}
