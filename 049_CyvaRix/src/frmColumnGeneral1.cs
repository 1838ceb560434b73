/*
 * Edits one report column stored under the C1 element of an XML report source. LoadData reads the
 * FacName, LocName and ParName texts into an FLP value and shows it in a read-only box, and
 * UpdateData writes that value back into the same nodes. The value changes only through the box's
 * button, which asks GetFLP for a replacement, or through Reset. Any text change made outside
 * LoadData reaches OnUpdate and sets IsDirty.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;


namespace CyvaRix
{
  public class frmColumnGeneral1 : baseReportDialog
  {
    private IContainer components = null;
    private Label lblColumn;
    private ZendeLiaTextBox atbLocationParameter;
    private Label lblLocationParameter;
    private Button btnReset;

    /// <summary>
    /// Starts empty so UpdateData and GetFLP still get a value when LoadData found no C1 section.
    /// </summary>
    FLP _flp = new FLP();

    public frmColumnGeneral1()
    {
      this.InitializeComponent();

      // Hooked after InitializeComponent so the control exists; text set by code also reaches
      // OnUpdate.
      this.atbLocationParameter.TextChanged += OnUpdate;
    }

    public override void LoadData(XmlDocument ReportSource, int ItemID)
    {
      if (ReportSource != null)
      {
        // Held true while the controls are filled so their TextChanged events do not mark the form
        // dirty. A null source or a missing C1 section leaves _flp and the box unchanged.
        IsLoadingData = true;
        lblColumn.Text = "Raw Water Treated, Gallons";

        XmlNode xnReportSection = null;

        xnReportSection = ReportSource.SelectSingleNode(@"CyvaRix/Data/C1");
        if (xnReportSection != null)
        {
          this._flp = new FLP(xnReportSection.SelectNodeTextOrReportError(@"FacName"),
                              xnReportSection.SelectNodeTextOrReportError(@"LocName"),
                              xnReportSection.SelectNodeTextOrReportError(@"ParName"));

          this.atbLocationParameter.Text = this._flp.ToString();
        }

        IsLoadingData = false;
      }
    }

    public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
    {
      if (ReportSource != null)
      {
        XmlNode xnReportSection = ReportSource.SelectSingleNode(@"CyvaRix/Data/C1");
        if (xnReportSection != null)
        {
          // Only nodes that already exist are written; a missing node is skipped rather than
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
        }
      }

      return ReportSource;
    }

    public override void Clear()
    {
      // If the box held text, emptying it fires TextChanged, so Reset marks the form dirty.
      this._flp = new FLP();
      this.atbLocationParameter.Text = null;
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
      // frmColumnGeneral1
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(372, 535);
      this.ControlBox = false;
      this.Controls.Add(this.btnReset);
      this.Controls.Add(this.lblLocationParameter);
      this.Controls.Add(this.atbLocationParameter);
      this.Controls.Add(this.lblColumn);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "frmColumnGeneral1";
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.Text = "frmColumnGeneral1";
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
  }
}
