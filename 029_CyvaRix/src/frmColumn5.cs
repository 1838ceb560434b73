/*
 * Binds one report column, the C5 nodes under CyvaRix/Data/Sections, to the form. LoadData reads
 * C5.FacName, C5.LocName and C5.ParName into _flp, and reads C5.Decimal into the numeric control.
 * UpdateData writes the same four values back. The read-only text box changes only through its
 * button, which uses GetFLP, or through Clear. Control changes set IsDirty except while
 * IsLoadingData is true, so values loaded from the XML are not treated as user edits.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Windows.Forms.Layout;
using System.Data.SqlClient;
using ZendeLia;

namespace CyvaRix
{
  // ========================================================================
  //  frmColumn5
  // ========================================================================
  public class frmColumn5: baseReportDialog
  {
    #region " Windows Form Designer generated code "

    //========================================================================
    //  frmColumn5
    //========================================================================
    public frmColumn5()
    {
      //This call is required by the Windows Form Designer.
      InitializeComponent();

      //Add any initialization after the InitializeComponent() call
      atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
      // Both handlers are connected only after InitializeComponent, so designer settings never
      // trigger OnUpdate. Every later change is filtered by IsLoadingData.
      nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);
    }

    //-----------------------------------------------------------
    //  Dispose
    //-----------------------------------------------------------
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    //Required by the Windows Form Designer
    private System.ComponentModel.IContainer components;

    //NOTE: The following procedure is required by the Windows Form Designer
    //It can be modified using the Windows Form Designer.  
    //Do not modify it using the code editor.
    private System.Windows.Forms.Label lblRow;
    private System.Windows.Forms.Label lblLocationParameter;
    private ZendeLia.ZendeLiaTextBox atbLocationParameter;
    /// <summary>
    /// Holds the selection that UpdateData writes; the text box shows only its ToString() text.
    /// </summary>
    private FLP _flp = new FLP();
    private System.Windows.Forms.Label lblDecimal;
    /// <summary>
    /// Its range is 0 to 10: the default Minimum is kept and InitializeComponent sets Maximum to
    /// 10.
    /// </summary>
    private System.Windows.Forms.NumericUpDown nupdnDecimal;
    private Button btnReset;

    //-----------------------------------------------------------
    //  InitializeComponent
    //-----------------------------------------------------------
    private void InitializeComponent()
    {
      this.lblRow = new System.Windows.Forms.Label();
      this.lblLocationParameter = new System.Windows.Forms.Label();
      this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
      this.lblDecimal = new System.Windows.Forms.Label();
      this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
      this.btnReset = new System.Windows.Forms.Button();
      ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
      this.SuspendLayout();
      // 
      // lblRow
      // 
      this.lblRow.AutoSize = true;
      this.lblRow.Location = new System.Drawing.Point(12, 9);
      this.lblRow.Name = "lblRow";
      this.lblRow.Size = new System.Drawing.Size(55, 13);
      this.lblRow.TabIndex = 0;
      this.lblRow.Text = "Parameter";
      // 
      // lblLocationParameter
      // 
      this.lblLocationParameter.AutoSize = true;
      this.lblLocationParameter.Location = new System.Drawing.Point(15, 65);
      this.lblLocationParameter.Name = "lblLocationParameter";
      this.lblLocationParameter.Size = new System.Drawing.Size(137, 13);
      this.lblLocationParameter.TabIndex = 1;
      this.lblLocationParameter.Text = "Facility:Location:Parameter:";
      // 
      // atbLocationParameter
      // 
      this.atbLocationParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
      this.atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.atbLocationParameter.Location = new System.Drawing.Point(23, 81);
      this.atbLocationParameter.Name = "atbLocationParameter";
      this.atbLocationParameter.ReadOnly = true;
      this.atbLocationParameter.Size = new System.Drawing.Size(320, 20);
      this.atbLocationParameter.TabIndex = 1;
      this.atbLocationParameter.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
      // 
      // lblDecimal
      // 
      this.lblDecimal.AutoSize = true;
      this.lblDecimal.Location = new System.Drawing.Point(15, 109);
      this.lblDecimal.Name = "lblDecimal";
      this.lblDecimal.Size = new System.Drawing.Size(48, 13);
      this.lblDecimal.TabIndex = 2;
      this.lblDecimal.Text = "Decimal:";
      // 
      // nupdnDecimal
      // 
      this.nupdnDecimal.Location = new System.Drawing.Point(27, 125);
      this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.nupdnDecimal.Name = "nupdnDecimal";
      this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
      this.nupdnDecimal.TabIndex = 4;
      // 
      // btnReset
      // 
      this.btnReset.Location = new System.Drawing.Point(305, 37);
      this.btnReset.Name = "btnReset";
      this.btnReset.Size = new System.Drawing.Size(55, 23);
      this.btnReset.TabIndex = 13;
      this.btnReset.Text = "Reset";
      this.btnReset.UseVisualStyleBackColor = true;
      this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
      // 
      // frmColumn5
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(372, 535);
      this.ControlBox = false;
      this.Controls.Add(this.btnReset);
      this.Controls.Add(this.nupdnDecimal);
      this.Controls.Add(this.lblDecimal);
      this.Controls.Add(this.atbLocationParameter);
      this.Controls.Add(this.lblLocationParameter);
      this.Controls.Add(this.lblRow);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "frmColumn5";
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.Text = "frmRowSetup";
      ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion " Windows Form Designer generated code "

    //-----------------------------------------------------------
    //  LoadData
    //-----------------------------------------------------------
    public override void LoadData(XmlDocument ReportSource, int ItemID)
    {
      if (ReportSource != null)
      {
        // The control assignments that follow still raise change events, but with this flag on
        // OnUpdate skips setting IsDirty.
        IsLoadingData = true;

        lblRow.Text = "Fluoride (mg/l)";

        // With no Sections node, only the caption is replaced and the earlier selection and
        // decimal stay.
        XmlNode xnSections = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");
        if (xnSections != null)
        {
          this._flp = new FLP(
            xnSections.SelectNodeTextOrReportError("C5.FacName"),
            xnSections.SelectNodeTextOrReportError("C5.LocName"),
            xnSections.SelectNodeTextOrReportError("C5.ParName"));

          this.atbLocationParameter.Text = this._flp.ToString();

          decimal decParsedResult;
          // Both parsing here and ToString in UpdateData follow the current culture. "4" parses to
          // 4, while null, empty or invalid text gives zero.
          if (Decimal.TryParse(xnSections.SelectNodeTextOrReportError("C5.Decimal"), out decParsedResult))
          {
            nupdnDecimal.Value = decParsedResult;
          }
          else
          {
            nupdnDecimal.Value = Decimal.Zero;
          }
        }

        IsLoadingData = false;
      }
    }

    //-----------------------------------------------------------
    //  UpdateData
    //-----------------------------------------------------------
    public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
    {
      // Writes go only to nodes already present; a missing Sections or C5 node is ignored, not
      // created.
      if (ReportSource != null)
      {
        XmlNode xnSections = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");
        if (xnSections != null)
        {
          XmlNode xnNode = xnSections.SelectSingleNode("C5.FacName");
          if (xnNode != null)
          {
            xnNode.InnerText = this._flp.FacName;
          }
          
          xnNode = xnSections.SelectSingleNode("C5.LocName");
          if (xnNode != null)
          {
            xnNode.InnerText = this._flp.LocName;
          }

          xnNode = xnSections.SelectSingleNode("C5.ParName");
          if (xnNode != null)
          {
            xnNode.InnerText = this._flp.ParName;
          }

          xnNode = xnSections.SelectSingleNode("C5.Decimal");
          if (xnNode != null)
          {
            xnNode.InnerText = nupdnDecimal.Value.ToString();
          }
        }
      }
      // The caller gets back the same document, edited in place.
      return ReportSource;
    }

    //------------------------------------------------------------
    //  Clear   
    //------------------------------------------------------------
    public override void Clear()
    {
      // IsLoadingData stays false here, so blanking the text or zeroing the value marks the form
      // dirty whenever either one actually changes.
      this._flp = new FLP();
      this.atbLocationParameter.Text = null;
      nupdnDecimal.Value = decimal.Zero;
}

    private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
    {
      // If GetFLP returns null, the selection is kept. Otherwise the new selection is stored and
      // displayed, and TextChanged then sets IsDirty if the text differs.
      var locFlp = GetFLP(this._flp);
      if (locFlp != null)
      {
        this._flp = locFlp;
        this.atbLocationParameter.Text = this._flp.ToString();
      }
    }

    private void btnReset_Click(object sender, EventArgs e)
    {
      // Resets only the controls and _flp; the XML changes only when UpdateData runs.
      this.Clear();
    }

    private void OnUpdate(object sender, System.EventArgs e)
    {
      // This is the only place IsDirty is set, and the form never clears it.
      if (IsLoadingData == false)
      {        
        IsDirty = true;
      }
    }
  }
}
