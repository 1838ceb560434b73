/*
 * Edits one Section entry of CyvaRix/Data/Sections in an XML report document, picked by a
 * zero-based ItemID: a facility/location/parameter selection, clearwell ID, surface area,
 * effective volume factor and a use-in-contact-time flag. LoadData fills _flp and the controls
 * from the entry, UpdateData writes them back into its existing child elements, and Clear or Reset
 * empties them. OnUpdate sets IsDirty for edits made outside LoadData.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
  public class frmClearwellDepth : ZendeLia.baseReportDialog
  {
    private IContainer components;
    private Label lblRow;
    private Label lblSurfaceArea;
    private TextBox txtSurfaceArea;
    private Label lblClearwellID;
    private TextBox txtClearwellID;
    private TextBox txtEffectiveVolumeFactor;
    private Label lblEffectiveVolumeFactor;
    private Label lblFLPDryCake;
    private ZendeLiaTextBox atbFLP;
    private CheckBox chkbxContactTime;
    private Button btnReset;

    /// <summary>
    /// Always true for this dialog, overriding the base class value.
    /// </summary>
    public override bool IsListAnchor
    {
      get
      {
        return true;
      }
    }
    private FLP _flp = new FLP();
    public frmClearwellDepth()
    {
      InitializeComponent();
      txtClearwellID.TextChanged += OnUpdate;
      txtSurfaceArea.TextChanged += OnUpdate;
      txtEffectiveVolumeFactor.TextChanged += OnUpdate;
      atbFLP.TextChanged += OnUpdate;
      chkbxContactTime.CheckedChanged += OnUpdate;
    }

    public override void LoadData(XmlDocument ReportSource, int ItemID)
    {
      // Every control is disabled for a negative ItemID, and in that case nothing is loaded, so
      // the fields keep their previous contents.
      foreach (Control thisControl in Controls)
      {
        thisControl.Enabled = ItemID >= 0;
      }
      if (ReportSource != null && ItemID >= 0)
      {
        IsLoadingData = true;
        lblRow.Text = "Clearwell Depth Parameters, Parameter " + (ItemID + 1).ToString() + " of 10";
        // XPath positions start at 1, so ItemID 0 selects Section[1] and the label reads
        // "Parameter 1 of 10".
        XmlNode n = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");

        if (n != null)
        {
          _flp = new FLP(n.SelectNodeTextOrReportError("FacName"), n.SelectNodeTextOrReportError("LocName"), n.SelectNodeTextOrReportError("ParName"));
          atbFLP.Text = _flp.ToString();
          txtClearwellID.Text = n.SelectNodeTextOrReportError("ClearwellID");
          txtSurfaceArea.Text = n.SelectNodeTextOrReportError("SurfaceArea");
          txtEffectiveVolumeFactor.Text = n.SelectNodeTextOrReportError("EffectiveVolumeFactor");
          // Only the exact text "1" checks the box; "0", "true" or an empty element leave it
          // unchecked.
          chkbxContactTime.Checked = (n.SelectNodeTextOrReportError("UseInContactTime").Equals("1"));
        }
        IsLoadingData = false;
      }
    }

    public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
    {
      if (ReportSource != null)
      {
        // ItemID is not checked here: for ItemID -1 the path becomes Section[0], which matches no
        // node, so nothing is written and the document is returned unchanged.
        XmlNode n = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");

        if (n != null)
        {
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
          c = n.SelectSingleNode("ClearwellID");
          if (c != null)
          {
            c.InnerText = txtClearwellID.Text;
          }
          c = n.SelectSingleNode("SurfaceArea");
          if (c != null)
          {
            c.InnerText = txtSurfaceArea.Text;
          }
          c = n.SelectSingleNode("EffectiveVolumeFactor");
          if (c != null)
          {
            c.InnerText = txtEffectiveVolumeFactor.Text;
          }
          c = n.SelectSingleNode("UseInContactTime");
          if (c != null)
          {
            // Written as "1" or "0", the same form LoadData compares against.
            c.InnerText = chkbxContactTime.Checked ? "1" : "0";
          }
        }
        
      }

      return ReportSource;
    }

    public override void Clear()
    {
      // With IsLoadingData false, the change events from clearing mark the dialog dirty.
      _flp = new FLP();
      txtClearwellID.Text = null;
      txtSurfaceArea.Text = null;
      txtEffectiveVolumeFactor.Text = null;
      atbFLP.Text = null;
      chkbxContactTime.Checked = false;
    }

    private void atbFLP_OnButtonClick(object sender, System.EventArgs e)
    {
      // Only the selection and its displayed text change here; no other field is taken from the
      // returned FLP.
      FLP flp = GetFLP(_flp, false, true);
      if (flp != null)
      {
        _flp = flp;
        atbFLP.Text = _flp.ToString();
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
      this.lblSurfaceArea = new System.Windows.Forms.Label();
      this.txtSurfaceArea = new System.Windows.Forms.TextBox();
      this.lblClearwellID = new System.Windows.Forms.Label();
      this.txtClearwellID = new System.Windows.Forms.TextBox();
      this.txtEffectiveVolumeFactor = new System.Windows.Forms.TextBox();
      this.lblEffectiveVolumeFactor = new System.Windows.Forms.Label();
      this.lblFLPDryCake = new System.Windows.Forms.Label();
      this.atbFLP = new ZendeLia.ZendeLiaTextBox();
      this.chkbxContactTime = new System.Windows.Forms.CheckBox();
      this.btnReset = new System.Windows.Forms.Button();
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
      // lblSurfaceArea
      // 
      this.lblSurfaceArea.AutoSize = true;
      this.lblSurfaceArea.Location = new System.Drawing.Point(12, 170);
      this.lblSurfaceArea.Name = "lblSurfaceArea";
      this.lblSurfaceArea.Size = new System.Drawing.Size(69, 13);
      this.lblSurfaceArea.TabIndex = 3;
      this.lblSurfaceArea.Text = "Surface Area";
      // 
      // txtSurfaceArea
      // 
      this.txtSurfaceArea.Location = new System.Drawing.Point(20, 186);
      this.txtSurfaceArea.Name = "txtSurfaceArea";
      this.txtSurfaceArea.Size = new System.Drawing.Size(75, 20);
      this.txtSurfaceArea.TabIndex = 3;
      // 
      // lblClearwellID
      // 
      this.lblClearwellID.AutoSize = true;
      this.lblClearwellID.Location = new System.Drawing.Point(12, 121);
      this.lblClearwellID.Name = "lblClearwellID";
      this.lblClearwellID.Size = new System.Drawing.Size(66, 13);
      this.lblClearwellID.TabIndex = 2;
      this.lblClearwellID.Text = "Clearwell ID:";
      // 
      // txtClearwellID
      // 
      this.txtClearwellID.Location = new System.Drawing.Point(20, 137);
      this.txtClearwellID.Name = "txtClearwellID";
      this.txtClearwellID.Size = new System.Drawing.Size(75, 20);
      this.txtClearwellID.TabIndex = 2;
      // 
      // txtEffectiveVolumeFactor
      // 
      this.txtEffectiveVolumeFactor.Location = new System.Drawing.Point(20, 235);
      this.txtEffectiveVolumeFactor.Name = "txtEffectiveVolumeFactor";
      this.txtEffectiveVolumeFactor.Size = new System.Drawing.Size(75, 20);
      this.txtEffectiveVolumeFactor.TabIndex = 4;
      // 
      // lblEffectiveVolumeFactor
      // 
      this.lblEffectiveVolumeFactor.AutoSize = true;
      this.lblEffectiveVolumeFactor.Location = new System.Drawing.Point(12, 219);
      this.lblEffectiveVolumeFactor.Name = "lblEffectiveVolumeFactor";
      this.lblEffectiveVolumeFactor.Size = new System.Drawing.Size(172, 13);
      this.lblEffectiveVolumeFactor.TabIndex = 4;
      this.lblEffectiveVolumeFactor.Text = "Approved Effective Volume Factor:";
      // 
      // lblFLPDryCake
      // 
      this.lblFLPDryCake.AutoSize = true;
      this.lblFLPDryCake.Location = new System.Drawing.Point(12, 72);
      this.lblFLPDryCake.Name = "lblFLPDryCake";
      this.lblFLPDryCake.Size = new System.Drawing.Size(137, 13);
      this.lblFLPDryCake.TabIndex = 1;
      this.lblFLPDryCake.Text = "Facility:Location:Parameter:";
      // 
      // atbFLP
      // 
      this.atbFLP.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
      this.atbFLP.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.atbFLP.Location = new System.Drawing.Point(20, 88);
      this.atbFLP.Name = "atbFLP";
      this.atbFLP.ReadOnly = true;
      this.atbFLP.Size = new System.Drawing.Size(319, 20);
      this.atbFLP.TabIndex = 1;
      this.atbFLP.OnButtonClick += new System.EventHandler(this.atbFLP_OnButtonClick);
      // 
      // chkbxContactTime
      // 
      this.chkbxContactTime.AutoSize = true;
      this.chkbxContactTime.Location = new System.Drawing.Point(15, 271);
      this.chkbxContactTime.Name = "chkbxContactTime";
      this.chkbxContactTime.Size = new System.Drawing.Size(182, 17);
      this.chkbxContactTime.TabIndex = 5;
      this.chkbxContactTime.Text = "Use in Contact Time Calculations";
      this.chkbxContactTime.UseVisualStyleBackColor = true;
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
      // frmClearwellDepth
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(372, 535);
      this.ControlBox = false;
      this.Controls.Add(this.btnReset);
      this.Controls.Add(this.chkbxContactTime);
      this.Controls.Add(this.lblFLPDryCake);
      this.Controls.Add(this.atbFLP);
      this.Controls.Add(this.txtEffectiveVolumeFactor);
      this.Controls.Add(this.lblEffectiveVolumeFactor);
      this.Controls.Add(this.txtClearwellID);
      this.Controls.Add(this.lblClearwellID);
      this.Controls.Add(this.txtSurfaceArea);
      this.Controls.Add(this.lblSurfaceArea);
      this.Controls.Add(this.lblRow);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "frmClearwellDepth";
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.Text = "frmDistributionDisinfectant";
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  }
}
