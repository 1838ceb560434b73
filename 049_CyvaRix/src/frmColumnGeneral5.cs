/*
 * Edits one report column stored under the C7 element of an XML report source: a facility,
 * location and parameter triple held as an FLP value, plus a free-text Header1. LoadData reads the
 * FacName, LocName, ParName and Header1 texts into the form, and UpdateData writes them back into
 * the same nodes. The triple changes only through the read-only box's button, which asks GetFLP
 * for a replacement. Header1 is typed directly. Both boxes report text changes to OnUpdate, which
 * sets IsDirty unless LoadData is running.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;


namespace CyvaRix
{
  public class frmColumnGeneral5 : baseReportDialog
  {
    private IContainer components = null;
    private Label lblColumn;
    private ZendeLiaTextBox atbLocationParameter;
    private Label lblLocationParameter;
    private Button btnReset;
    private Label lblHeader1;
    private TextBox txtHeader1;

    /// <summary>
    /// Starts empty so UpdateData and GetFLP still get a value when LoadData found no C7 section.
    /// </summary>
    FLP _flp = new FLP();

    public frmColumnGeneral5()
    {
      this.InitializeComponent();

      // Wired after InitializeComponent; changes made by code, such as Clear or a GetFLP pick,
      // also reach OnUpdate.
      this.atbLocationParameter.TextChanged += OnUpdate;
      this.txtHeader1.TextChanged += OnUpdate;
    }

    public override void LoadData(XmlDocument ReportSource, int ItemID)
    {
      if (ReportSource != null)
      {
        // Suppresses dirty marking while both boxes are filled. A null source or a missing C7
        // section leaves the current values unchanged.
        IsLoadingData = true;
        lblColumn.Text = "pH Adjustment, Pre";

        XmlNode xnReportSection = null;

        xnReportSection = ReportSource.SelectSingleNode(@"CyvaRix/Data/C7");
        if (xnReportSection != null)
        {
          this._flp = new FLP(xnReportSection.SelectNodeTextOrReportError(@"FacName"),
                              xnReportSection.SelectNodeTextOrReportError(@"LocName"),
                              xnReportSection.SelectNodeTextOrReportError(@"ParName"));

          this.atbLocationParameter.Text = this._flp.ToString();
          this.txtHeader1.Text = xnReportSection.SelectNodeTextOrReportError(@"Header1");
        }

        IsLoadingData = false;
      }
    }

    public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
    {
      if (ReportSource != null)
      {
        XmlNode xnReportSection = ReportSource.SelectSingleNode(@"CyvaRix/Data/C7");
        if (xnReportSection != null)
        {
          // Each field is written only if its node exists; missing nodes are skipped rather than
          // created.
          XmlNode xnField = xnReportSection.SelectSingleNode(@"FacName");
          if (xnField != null)
            xnField.InnerText = this._flp.FacName;

          xnField = xnReportSection.SelectSingleNode(@"LocName");
          if (xnField != null)
            xnField.InnerText = this._flp.LocName;

          xnField = xnReportSection.SelectSingleNode(@"ParName");
          if (xnField != null)
            xnField.InnerText = this._flp.ParName;

          xnField = xnReportSection.SelectSingleNode(@"Header1");
          if (xnField != null)
            xnField.InnerText = this.txtHeader1.Text;
        }
      }

      return ReportSource;
    }

    public override void Clear()
    {
      // Emptying a box that held text fires TextChanged, so Reset leaves the form dirty.
      this._flp = new FLP();
      this.atbLocationParameter.Text = null;
      this.txtHeader1.Text = null;
    }

    private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
    {
      FLP flp = GetFLP(this._flp);

      // A null result keeps the previous selection and text.
      if (flp != null)
      {
        this._flp = flp;
        this.atbLocationParameter.Text = this._flp.ToString();
      }
    }

    private void btnReset_Click(object sender, EventArgs e)
    {
      Clear();
    }

    void OnUpdate(object sender, EventArgs e)
    {
      if (!IsLoadingData)
        IsDirty = true;
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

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
      this.lblHeader1 = new System.Windows.Forms.Label();
      this.txtHeader1 = new System.Windows.Forms.TextBox();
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
      this.btnReset.TabIndex = 4;
      this.btnReset.Text = "Reset";
      this.btnReset.UseVisualStyleBackColor = true;
      this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
      // 
      // lblHeader1
      // 
      this.lblHeader1.AutoSize = true;
      this.lblHeader1.Location = new System.Drawing.Point(12, 134);
      this.lblHeader1.Name = "lblHeader1";
      this.lblHeader1.Size = new System.Drawing.Size(54, 13);
      this.lblHeader1.TabIndex = 2;
      this.lblHeader1.Text = "Header 1:";
      // 
      // txtHeader1
      // 
      this.txtHeader1.Location = new System.Drawing.Point(20, 150);
      this.txtHeader1.Name = "txtHeader1";
      this.txtHeader1.Size = new System.Drawing.Size(140, 20);
      this.txtHeader1.TabIndex = 2;
      // 
      // frmColumnGeneral5
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(372, 535);
      this.ControlBox = false;
      this.Controls.Add(this.lblHeader1);
      this.Controls.Add(this.txtHeader1);
      this.Controls.Add(this.btnReset);
      this.Controls.Add(this.lblLocationParameter);
      this.Controls.Add(this.atbLocationParameter);
      this.Controls.Add(this.lblColumn);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "frmColumnGeneral5";
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.Text = "frmColumnGeneral5";
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
  }
}
