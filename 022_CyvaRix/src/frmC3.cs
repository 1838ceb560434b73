/*
 * Edits the facility/location/parameter selection and decimal count stored under
 * CyvaRix/Data/Reporting/C3 of an XML report document. LoadData reads that node's children into
 * _flp and the controls, UpdateData copies them back into the same children, and Clear or the
 * Reset button empties them. Changes made outside LoadData set IsDirty through OnUpdate.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using ZendeLia;

namespace CyvaRix
{
  public class frmC3 : baseReportDialog
  {
    private IContainer components;
    private Label lblRow;
    private Label lblFLPDryCake;
    private ZendeLiaTextBox atbFLP;
    private Label lblDecimal;
    private NumericUpDown nupdnDecimal;
    private Button btnReset;
    /// <summary>
    /// Holds the chosen names; atbFLP only shows their ToString, so UpdateData reads FacName,
    /// LocName and ParName from this field.
    /// </summary>
    private FLP _flp = new FLP();

    public frmC3()
    {
      InitializeComponent();
      atbFLP.TextChanged += OnUpdate;
      nupdnDecimal.ValueChanged += OnUpdate;
    }

    public override void LoadData(XmlDocument ReportSource, int ItemID)
    {
      if (ReportSource != null)
      {
        // Raised first so the TextChanged and ValueChanged events caused by filling the controls
        // do not set IsDirty.
        IsLoadingData = true;
        lblRow.Text = "Lowest Residual at Entrance - Combined";
        XmlNode n = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/C3");

        // A missing C3 node leaves _flp and the controls unchanged.
        if (n != null)
        {
          _flp = new FLP(n.SelectNodeTextOrReportError("FacName"), n.SelectNodeTextOrReportError("LocName"), n.SelectNodeTextOrReportError("ParName"));
          atbFLP.Text = _flp.ToString();
          int value;
          if (int.TryParse(n.SelectNodeTextOrReportError("Decimal"), out value))
          {
            // A value above the control's Maximum of 10, or below its Minimum, is held to
            // that range.
            nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, value));
          }
          else
          {
            // An unparsable or empty Decimal element shows as 0.
            nupdnDecimal.Value = 0;
          }
        }
        IsLoadingData = false;
      }
    }

    public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
    {
      if (ReportSource != null)
      {
        XmlNode n = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/C3");

        if (n != null)
        {
          // Each child is written only if it already exists; missing ones are not created, and the
          // document is returned in place.
          XmlNode c = n.SelectSingleNode("FacName");
          if (c != null)
          {
            c.InnerText = _flp.FacName;
          }
          c = n.SelectSingleNode("LocName");
          if (c != null)
          {
            c.InnerText = _flp.LocName;
          }
          c = n.SelectSingleNode("ParName");
          if (c != null)
          {
            c.InnerText = _flp.ParName;
          }
          c = n.SelectSingleNode("Decimal");
          if (c != null)
          {
            c.InnerText = nupdnDecimal.Value.ToString();
          }
        }
        
      }

      return ReportSource;
    }

    public override void Clear()
    {
      // Because IsLoadingData is not set, any change this makes to the box text or spinner value
      // marks the dialog dirty.
      _flp = new FLP();
      atbFLP.Text = null;
      nupdnDecimal.Value = 0;
    }

    private void atbFLP_OnButtonClick(object sender, System.EventArgs e)
    {
      // Nothing changes when GetFLP returns null.
      FLP flp = GetFLP(_flp, false, true);
      if (flp != null)
      {
        _flp = flp;
        atbFLP.Text = _flp.ToString();
        nupdnDecimal.Value = (decimal)_flp.Decimal;
      }
    }

    private void btnReset_Click(object sender, EventArgs e)
    {
      Clear();
    }

    private void OnUpdate(object sender, EventArgs e)
    {
      if (!IsLoadingData)
      {
        IsDirty = true;
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.lblRow = new System.Windows.Forms.Label();
      this.lblFLPDryCake = new System.Windows.Forms.Label();
      this.atbFLP = new ZendeLia.ZendeLiaTextBox();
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
      // lblFLPDryCake
      // 
      this.lblFLPDryCake.AutoSize = true;
      this.lblFLPDryCake.Location = new System.Drawing.Point(12, 54);
      this.lblFLPDryCake.Name = "lblFLPDryCake";
      this.lblFLPDryCake.Size = new System.Drawing.Size(137, 13);
      this.lblFLPDryCake.TabIndex = 1;
      this.lblFLPDryCake.Text = "Facility:Location:Parameter:";
      // 
      // atbFLP
      // 
      this.atbFLP.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
      this.atbFLP.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.atbFLP.Location = new System.Drawing.Point(20, 70);
      this.atbFLP.Name = "atbFLP";
      this.atbFLP.ReadOnly = true;
      this.atbFLP.Size = new System.Drawing.Size(319, 20);
      this.atbFLP.TabIndex = 1;
      this.atbFLP.OnButtonClick += new System.EventHandler(this.atbFLP_OnButtonClick);
      // 
      // lblDecimal
      // 
      this.lblDecimal.AutoSize = true;
      this.lblDecimal.Location = new System.Drawing.Point(12, 103);
      this.lblDecimal.Name = "lblDecimal";
      this.lblDecimal.Size = new System.Drawing.Size(48, 13);
      this.lblDecimal.TabIndex = 2;
      this.lblDecimal.Text = "Decimal:";
      // 
      // nupdnDecimal
      // 
      this.nupdnDecimal.Location = new System.Drawing.Point(20, 119);
      this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.nupdnDecimal.Name = "nupdnDecimal";
      this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
      this.nupdnDecimal.TabIndex = 2;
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
      // frmC3
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(372, 535);
      this.ControlBox = false;
      this.Controls.Add(this.btnReset);
      this.Controls.Add(this.nupdnDecimal);
      this.Controls.Add(this.lblDecimal);
      this.Controls.Add(this.lblFLPDryCake);
      this.Controls.Add(this.atbFLP);
      this.Controls.Add(this.lblRow);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "frmC3";
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.Text = "frmDistributionDisinfectant";
      ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  }
}
