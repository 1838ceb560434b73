/*
 * Page for editing the GeneralProperties section of a report's XML document. LoadData copies each
 * child node's text into a text box while IsLoadingData is set, so the TextChanged handlers don't
 * count that as a user edit. Any later change to a box goes through OnUpdate, which sets IsDirty.
 * UpdateData writes the boxes back into the same document, and Clear empties them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
  public class frmGeneralProperties : ZendeLia.baseReportDialog
  {
    System.ComponentModel.IContainer components;
    Label lblGeneralProperties;
    GroupBox grpbxAdjustPage;
    Label lblAdjustPage_Y;
    Label lblAdjustPage_X;
    TextBox txtAdjustPage_Y;
    TextBox txtAdjustPage_X;
    TextBox txtAdjustPage_Size;
    Label lblAdjustPage_Size;
    GroupBox grpbxDefaultText;
    Label lblDefaultText_Units;
    TextBox txtDefaultText_Units;
    TextBox txtDefaultText_Permit;
    Label lblDefaultText_Permit;
    Label lblDefaultText_Sample;
    TextBox txtDefaultText_Sample;
    Label lblMaxFlow;
    TextBox txtMaxFlow;
    TextBox txtMailTo;
    Label lblMailTo;

    public frmGeneralProperties()
    {
      // Handlers are attached only after InitializeComponent, because the text boxes don't exist
      // before then. All eight boxes share OnUpdate.
      InitializeComponent();
      txtAdjustPage_Size.TextChanged += OnUpdate;
      txtAdjustPage_X.TextChanged += OnUpdate;
      txtAdjustPage_Y.TextChanged += OnUpdate;
      txtDefaultText_Sample.TextChanged += OnUpdate;
      txtDefaultText_Permit.TextChanged += OnUpdate;
      txtDefaultText_Units.TextChanged += OnUpdate;
      txtMaxFlow.TextChanged += OnUpdate;
      txtMailTo.TextChanged += OnUpdate;
    }

    /// <summary>
    /// ItemID is not used here. A null document leaves the boxes untouched.
    /// </summary>
    public override void LoadData(XmlDocument ReportSource, Int32 ItemID)
    {
      if (ReportSource != null)
      {
        // Assigning Text below raises TextChanged, and this flag keeps OnUpdate from marking the
        // page dirty.
        this.IsLoadingData = true;
        XmlNode general = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
        if (general != null)
        {
          txtAdjustPage_Size.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(general, "PageSizePercent");
          txtAdjustPage_X.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(general, "PageXOffset");
          txtAdjustPage_Y.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(general, "PageYOffset");
          txtDefaultText_Sample.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(general, "DefaultTextSample");
          txtDefaultText_Permit.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(general, "DefaultTextPermit");
          txtDefaultText_Units.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(general, "DefaultTextUnits");
          txtMaxFlow.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(general, "MaxFlow");
          txtMailTo.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(general, "MailTo");
        }
        // Reset even when the GeneralProperties node is absent, so later typing is still tracked.
        IsLoadingData = false;
      }
    }

    /// <summary>
    /// Edits the given document in place and returns that same instance. A null document comes back
    /// as null.
    /// </summary>
    public override XmlDocument UpdateData(XmlDocument ReportSource, Int32 ItemID)
    {
      if (ReportSource != null)
      {
        XmlNode general = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
        if (general != null)
        {
          XmlNode node;
          // Only nodes that already exist are written; a missing child is skipped, not created.
          if ((node = general.SelectSingleNode("PageSizePercent")) != null)
            node.InnerText = txtAdjustPage_Size.Text.Replace("%", string.Empty);
          if ((node = general.SelectSingleNode("PageXOffset")) != null)
            node.InnerText = txtAdjustPage_X.Text;
          if ((node = general.SelectSingleNode("PageYOffset")) != null)
            node.InnerText = txtAdjustPage_Y.Text;
          if ((node = general.SelectSingleNode("DefaultTextSample")) != null)
            node.InnerText = txtDefaultText_Sample.Text;
          if ((node = general.SelectSingleNode("DefaultTextPermit")) != null)
            node.InnerText = txtDefaultText_Permit.Text;
          if ((node = general.SelectSingleNode("DefaultTextUnits")) != null)
            node.InnerText = txtDefaultText_Units.Text;
          if ((node = general.SelectSingleNode("MaxFlow")) != null)
            node.InnerText = txtMaxFlow.Text;
          if ((node = general.SelectSingleNode("MailTo")) != null)
            node.InnerText = txtMailTo.Text;
        }
      }
      return ReportSource;
    }

    /// <summary>
    /// IsLoadingData is not set here, so emptying a box that held text raises TextChanged and marks
    /// the page dirty through OnUpdate.
    /// </summary>
    public override void Clear()
    {
      txtAdjustPage_Size.Text = null;
      txtAdjustPage_X.Text = null;
      txtAdjustPage_Y.Text = null;
      txtDefaultText_Sample.Text = null;
      txtDefaultText_Permit.Text = null;
      txtDefaultText_Units.Text = null;
      txtMaxFlow.Text = null;
      txtMailTo.Text = null;
    }

    void OnUpdate(object sender, EventArgs e)
    {
      // Changes made while LoadData fills the boxes are ignored, so a freshly loaded page starts
      // clean.
      if (!IsLoadingData)
        IsDirty = true;
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // The components container is released only on an explicit dispose, not from a finalizer.
      if (disposing && (components != null))
        components.Dispose();
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.lblGeneralProperties = new System.Windows.Forms.Label();
      this.grpbxAdjustPage = new System.Windows.Forms.GroupBox();
      this.lblAdjustPage_Y = new System.Windows.Forms.Label();
      this.lblAdjustPage_X = new System.Windows.Forms.Label();
      this.txtAdjustPage_Y = new System.Windows.Forms.TextBox();
      this.txtAdjustPage_X = new System.Windows.Forms.TextBox();
      this.txtAdjustPage_Size = new System.Windows.Forms.TextBox();
      this.lblAdjustPage_Size = new System.Windows.Forms.Label();
      this.grpbxDefaultText = new System.Windows.Forms.GroupBox();
      this.lblDefaultText_Units = new System.Windows.Forms.Label();
      this.txtDefaultText_Units = new System.Windows.Forms.TextBox();
      this.txtDefaultText_Permit = new System.Windows.Forms.TextBox();
      this.lblDefaultText_Permit = new System.Windows.Forms.Label();
      this.lblDefaultText_Sample = new System.Windows.Forms.Label();
      this.txtDefaultText_Sample = new System.Windows.Forms.TextBox();
      this.lblMaxFlow = new System.Windows.Forms.Label();
      this.txtMaxFlow = new System.Windows.Forms.TextBox();
      this.txtMailTo = new System.Windows.Forms.TextBox();
      this.lblMailTo = new System.Windows.Forms.Label();
      this.grpbxAdjustPage.SuspendLayout();
      this.grpbxDefaultText.SuspendLayout();
      this.SuspendLayout();
      // 
      // lblGeneralProperties
      // 
      this.lblGeneralProperties.AutoSize = true;
      this.lblGeneralProperties.Location = new System.Drawing.Point(12, 9);
      this.lblGeneralProperties.Name = "lblGeneralProperties";
      this.lblGeneralProperties.Size = new System.Drawing.Size(94, 13);
      this.lblGeneralProperties.TabIndex = 0;
      this.lblGeneralProperties.Text = "General Properties";
      // 
      // grpbxAdjustPage
      // 
      this.grpbxAdjustPage.Controls.Add(this.lblAdjustPage_Y);
      this.grpbxAdjustPage.Controls.Add(this.lblAdjustPage_X);
      this.grpbxAdjustPage.Controls.Add(this.txtAdjustPage_Y);
      this.grpbxAdjustPage.Controls.Add(this.txtAdjustPage_X);
      this.grpbxAdjustPage.Controls.Add(this.txtAdjustPage_Size);
      this.grpbxAdjustPage.Controls.Add(this.lblAdjustPage_Size);
      this.grpbxAdjustPage.Location = new System.Drawing.Point(15, 40);
      this.grpbxAdjustPage.Name = "grpbxAdjustPage";
      this.grpbxAdjustPage.Size = new System.Drawing.Size(180, 105);
      this.grpbxAdjustPage.TabIndex = 1;
      this.grpbxAdjustPage.TabStop = false;
      this.grpbxAdjustPage.Text = "Adjust Page";
      // 
      // lblAdjustPage_Y
      // 
      this.lblAdjustPage_Y.AutoSize = true;
      this.lblAdjustPage_Y.Location = new System.Drawing.Point(6, 77);
      this.lblAdjustPage_Y.Name = "lblAdjustPage_Y";
      this.lblAdjustPage_Y.Size = new System.Drawing.Size(17, 13);
      this.lblAdjustPage_Y.TabIndex = 3;
      this.lblAdjustPage_Y.Text = "Y:";
      // 
      // lblAdjustPage_X
      // 
      this.lblAdjustPage_X.AutoSize = true;
      this.lblAdjustPage_X.Location = new System.Drawing.Point(6, 51);
      this.lblAdjustPage_X.Name = "lblAdjustPage_X";
      this.lblAdjustPage_X.Size = new System.Drawing.Size(17, 13);
      this.lblAdjustPage_X.TabIndex = 2;
      this.lblAdjustPage_X.Text = "X:";
      // 
      // txtAdjustPage_Y
      // 
      this.txtAdjustPage_Y.Location = new System.Drawing.Point(70, 74);
      this.txtAdjustPage_Y.Name = "txtAdjustPage_Y";
      this.txtAdjustPage_Y.Size = new System.Drawing.Size(100, 20);
      this.txtAdjustPage_Y.TabIndex = 3;
      // 
      // txtAdjustPage_X
      // 
      this.txtAdjustPage_X.Location = new System.Drawing.Point(70, 48);
      this.txtAdjustPage_X.Name = "txtAdjustPage_X";
      this.txtAdjustPage_X.Size = new System.Drawing.Size(100, 20);
      this.txtAdjustPage_X.TabIndex = 2;
      // 
      // txtAdjustPage_Size
      // 
      this.txtAdjustPage_Size.Location = new System.Drawing.Point(70, 22);
      this.txtAdjustPage_Size.Name = "txtAdjustPage_Size";
      this.txtAdjustPage_Size.Size = new System.Drawing.Size(100, 20);
      this.txtAdjustPage_Size.TabIndex = 1;
      // 
      // lblAdjustPage_Size
      // 
      this.lblAdjustPage_Size.AutoSize = true;
      this.lblAdjustPage_Size.Location = new System.Drawing.Point(6, 25);
      this.lblAdjustPage_Size.Name = "lblAdjustPage_Size";
      this.lblAdjustPage_Size.Size = new System.Drawing.Size(30, 13);
      this.lblAdjustPage_Size.TabIndex = 1;
      this.lblAdjustPage_Size.Text = "Size:";
      // 
      // grpbxDefaultText
      // 
      this.grpbxDefaultText.Controls.Add(this.lblDefaultText_Units);
      this.grpbxDefaultText.Controls.Add(this.txtDefaultText_Units);
      this.grpbxDefaultText.Controls.Add(this.txtDefaultText_Permit);
      this.grpbxDefaultText.Controls.Add(this.lblDefaultText_Permit);
      this.grpbxDefaultText.Controls.Add(this.lblDefaultText_Sample);
      this.grpbxDefaultText.Controls.Add(this.txtDefaultText_Sample);
      this.grpbxDefaultText.Location = new System.Drawing.Point(15, 151);
      this.grpbxDefaultText.Name = "grpbxDefaultText";
      this.grpbxDefaultText.Size = new System.Drawing.Size(180, 105);
      this.grpbxDefaultText.TabIndex = 4;
      this.grpbxDefaultText.TabStop = false;
      this.grpbxDefaultText.Text = "Default Text for Rows";
      // 
      // lblDefaultText_Units
      // 
      this.lblDefaultText_Units.AutoSize = true;
      this.lblDefaultText_Units.Location = new System.Drawing.Point(6, 77);
      this.lblDefaultText_Units.Name = "lblDefaultText_Units";
      this.lblDefaultText_Units.Size = new System.Drawing.Size(34, 13);
      this.lblDefaultText_Units.TabIndex = 6;
      this.lblDefaultText_Units.Text = "Units:";
      // 
      // txtDefaultText_Units
      // 
      this.txtDefaultText_Units.Location = new System.Drawing.Point(70, 74);
      this.txtDefaultText_Units.Name = "txtDefaultText_Units";
      this.txtDefaultText_Units.Size = new System.Drawing.Size(100, 20);
      this.txtDefaultText_Units.TabIndex = 6;
      // 
      // txtDefaultText_Permit
      // 
      this.txtDefaultText_Permit.Location = new System.Drawing.Point(70, 48);
      this.txtDefaultText_Permit.Name = "txtDefaultText_Permit";
      this.txtDefaultText_Permit.Size = new System.Drawing.Size(100, 20);
      this.txtDefaultText_Permit.TabIndex = 5;
      // 
      // lblDefaultText_Permit
      // 
      this.lblDefaultText_Permit.AutoSize = true;
      this.lblDefaultText_Permit.Location = new System.Drawing.Point(6, 51);
      this.lblDefaultText_Permit.Name = "lblDefaultText_Permit";
      this.lblDefaultText_Permit.Size = new System.Drawing.Size(39, 13);
      this.lblDefaultText_Permit.TabIndex = 5;
      this.lblDefaultText_Permit.Text = "Permit:";
      // 
      // lblDefaultText_Sample
      // 
      this.lblDefaultText_Sample.AutoSize = true;
      this.lblDefaultText_Sample.Location = new System.Drawing.Point(6, 25);
      this.lblDefaultText_Sample.Name = "lblDefaultText_Sample";
      this.lblDefaultText_Sample.Size = new System.Drawing.Size(45, 13);
      this.lblDefaultText_Sample.TabIndex = 4;
      this.lblDefaultText_Sample.Text = "Sample:";
      // 
      // txtDefaultText_Sample
      // 
      this.txtDefaultText_Sample.Location = new System.Drawing.Point(70, 22);
      this.txtDefaultText_Sample.Name = "txtDefaultText_Sample";
      this.txtDefaultText_Sample.Size = new System.Drawing.Size(100, 20);
      this.txtDefaultText_Sample.TabIndex = 4;
      // 
      // lblMaxFlow
      // 
      this.lblMaxFlow.AutoSize = true;
      this.lblMaxFlow.Location = new System.Drawing.Point(21, 277);
      this.lblMaxFlow.Name = "lblMaxFlow";
      this.lblMaxFlow.Size = new System.Drawing.Size(126, 13);
      this.lblMaxFlow.TabIndex = 12;
      this.lblMaxFlow.Text = "Maximum Permitted Flow:";
      // 
      // txtMaxFlow
      // 
      this.txtMaxFlow.Location = new System.Drawing.Point(33, 293);
      this.txtMaxFlow.Name = "txtMaxFlow";
      this.txtMaxFlow.Size = new System.Drawing.Size(100, 20);
      this.txtMaxFlow.TabIndex = 13;
      // 
      // txtMailTo
      // 
      this.txtMailTo.AcceptsReturn = true;
      this.txtMailTo.Location = new System.Drawing.Point(29, 342);
      this.txtMailTo.Multiline = true;
      this.txtMailTo.Name = "txtMailTo";
      this.txtMailTo.Size = new System.Drawing.Size(320, 64);
      this.txtMailTo.TabIndex = 15;
      // 
      // lblMailTo
      // 
      this.lblMailTo.AutoSize = true;
      this.lblMailTo.Location = new System.Drawing.Point(21, 326);
      this.lblMailTo.Name = "lblMailTo";
      this.lblMailTo.Size = new System.Drawing.Size(103, 13);
      this.lblMailTo.TabIndex = 14;
      this.lblMailTo.Text = "Mail This Report To:";
      // 
      // frmGeneralProperties
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(372, 535);
      this.ControlBox = false;
      this.Controls.Add(this.txtMailTo);
      this.Controls.Add(this.lblMailTo);
      this.Controls.Add(this.txtMaxFlow);
      this.Controls.Add(this.lblMaxFlow);
      this.Controls.Add(this.grpbxDefaultText);
      this.Controls.Add(this.grpbxAdjustPage);
      this.Controls.Add(this.lblGeneralProperties);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "frmGeneralProperties";
      this.ShowIcon = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.Text = "General Properties";
      this.grpbxAdjustPage.ResumeLayout(false);
      this.grpbxAdjustPage.PerformLayout();
      this.grpbxDefaultText.ResumeLayout(false);
      this.grpbxDefaultText.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
  }
}
