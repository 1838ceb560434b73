/*
 * Edits the water system's name, address, phone and ID and the laboratory's name, phone and ID
 * under CyvaRix/Data/GeneralInformation. LoadData fills seven text boxes from the node's children
 * with IsLoadingData set, so their TextChanged events do not mark the page dirty. UpdateData
 * writes the boxes back into the same document. Any text change outside loading sets IsDirty
 * through OnUpdate, and Clear empties all seven boxes.
 */
using System;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;

using ZendeLia;

namespace CyvaRix
{
  /// <summary>
  /// Settings page for the water system and laboratory contact details. It edits the children of
  /// the CyvaRix/Data/GeneralInformation node.
  /// </summary>
  public class frmGeneralInformation : baseReportDialog
  {
    private System.ComponentModel.IContainer components;
    private Label lblGeneralInformation;
    private TextBox txtPWSName;
    private Label lblPWSName;
    private TextBox txtPWSPhone;
    private Label lblPWSPhone;
    private TextBox txtPWSID;
    private Label lblPWSID;
    private Label lblAddress;
    private TextBox txtAddress;
    private TextBox txtLabName;
    private Label lblLabName;
    private TextBox txtLabID;
    private Label lblLabID;
    private TextBox txtLabPhone;
    private Label lblLabPhone;
    private GroupBox groupBoxPWS;
    private GroupBox groupBoxLab;

    public frmGeneralInformation()
    {
      InitializeComponent();

      // All seven editable boxes share one handler; a new box needs this subscription plus
      // matching LoadData, UpdateData and Clear lines to round-trip its value.
      txtPWSName.TextChanged += new EventHandler(OnUpdate);
      txtAddress.TextChanged += new EventHandler(OnUpdate);
      txtPWSPhone.TextChanged += new EventHandler(OnUpdate);
      txtPWSID.TextChanged += new EventHandler(OnUpdate);
      txtLabName.TextChanged += new EventHandler(OnUpdate);
      txtLabPhone.TextChanged += new EventHandler(OnUpdate);
      txtLabID.TextChanged += new EventHandler(OnUpdate);
    }

    #region baseReportDialog Overrides

    public override void LoadData(XmlDocument ReportSource, int ItemID)
    {
      // Must have this check here so that the report will still run if they cancel out of the report.
      if (ReportSource != null)
      {
        IsLoadingData = true;

        // Without this node nothing is loaded and the boxes keep their earlier text, while
        // IsLoadingData is still reset below.
        XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");

        if (node != null)
        {
          txtPWSName.Text = node.SelectNodeTextOrReportError("PWSName");
          // The address box is multiline and accepts Return, so the text read from and written to
          // PWSAddress can span several lines.
          txtAddress.Text = node.SelectNodeTextOrReportError("PWSAddress");
          txtPWSPhone.Text = node.SelectNodeTextOrReportError("PWSPhone");
          txtPWSID.Text = node.SelectNodeTextOrReportError("PWSID");

          txtLabName.Text = node.SelectNodeTextOrReportError("LabName");
          txtLabPhone.Text = node.SelectNodeTextOrReportError("LabPhone");
          txtLabID.Text = node.SelectNodeTextOrReportError("LabID");
        }

        // Cleared only after every box is filled, so none of the assignments above counts as a
        // user edit.
        IsLoadingData = false;
      }
    }

    public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
    {
      if (ReportSource != null)
      {
        XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");

        if (node != null)
        {
          // Only child nodes that already exist are written; a missing one is skipped, not
          // created. The document is changed in place and the same instance is returned, or null
          // if null was passed.
          XmlNode subNode = node.SelectSingleNode("PWSName");

          if (subNode != null)
          {
            subNode.InnerText = txtPWSName.Text;
          }

          subNode = node.SelectSingleNode("PWSAddress");

          if (subNode != null)
          {
            subNode.InnerText = txtAddress.Text;
          }

          subNode = node.SelectSingleNode("PWSPhone");

          if (subNode != null)
          {
            subNode.InnerText = txtPWSPhone.Text;
          }

          subNode = node.SelectSingleNode("PWSID");

          if (subNode != null)
          {
            subNode.InnerText = txtPWSID.Text;
          }

          subNode = node.SelectSingleNode("LabName");

          if (subNode != null)
          {
            subNode.InnerText = txtLabName.Text;
          }

          subNode = node.SelectSingleNode("LabPhone");

          if (subNode != null)
          {
            subNode.InnerText = txtLabPhone.Text;
          }

          subNode = node.SelectSingleNode("LabID");

          if (subNode != null)
          {
            subNode.InnerText = txtLabID.Text;
          }
        }
      }

      return ReportSource;
    }

    public override void Clear()
    {
      // Each box whose text changes raises TextChanged while IsLoadingData is false, so OnUpdate
      // marks the page dirty.
      txtPWSName.Text = null;
      txtAddress.Text = null;
      txtPWSPhone.Text = null;
      txtPWSID.Text = null;

      txtLabName.Text = null;
      txtLabPhone.Text = null;
      txtLabID.Text = null;
    }
    #endregion

    #region Event Handlers

    private void OnUpdate(object sender, EventArgs e)
    {
      // Dirty tracking stays off while LoadData fills the boxes.
      if (!IsLoadingData) IsDirty = true;
    }
    #endregion

    #region Dispose

    protected override void Dispose(bool disposing)
    {
      // components is disposed only on an explicit Dispose call, not when called with disposing
      // false.
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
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
      this.lblGeneralInformation = new System.Windows.Forms.Label();
      this.txtPWSName = new System.Windows.Forms.TextBox();
      this.lblPWSName = new System.Windows.Forms.Label();
      this.txtPWSPhone = new System.Windows.Forms.TextBox();
      this.lblPWSPhone = new System.Windows.Forms.Label();
      this.txtPWSID = new System.Windows.Forms.TextBox();
      this.lblPWSID = new System.Windows.Forms.Label();
      this.lblAddress = new System.Windows.Forms.Label();
      this.txtAddress = new System.Windows.Forms.TextBox();
      this.txtLabName = new System.Windows.Forms.TextBox();
      this.lblLabName = new System.Windows.Forms.Label();
      this.txtLabID = new System.Windows.Forms.TextBox();
      this.lblLabID = new System.Windows.Forms.Label();
      this.txtLabPhone = new System.Windows.Forms.TextBox();
      this.lblLabPhone = new System.Windows.Forms.Label();
      this.groupBoxPWS = new System.Windows.Forms.GroupBox();
      this.groupBoxLab = new System.Windows.Forms.GroupBox();
      this.groupBoxPWS.SuspendLayout();
      this.groupBoxLab.SuspendLayout();
      this.SuspendLayout();
      // 
      // lblGeneralInformation
      // 
      this.lblGeneralInformation.AutoSize = true;
      this.lblGeneralInformation.Location = new System.Drawing.Point(12, 9);
      this.lblGeneralInformation.Name = "lblGeneralInformation";
      this.lblGeneralInformation.Size = new System.Drawing.Size(99, 13);
      this.lblGeneralInformation.TabIndex = 0;
      this.lblGeneralInformation.Text = "General Information";
      // 
      // txtPWSName
      // 
      this.txtPWSName.Location = new System.Drawing.Point(26, 37);
      this.txtPWSName.Name = "txtPWSName";
      this.txtPWSName.Size = new System.Drawing.Size(250, 20);
      this.txtPWSName.TabIndex = 1;
      // 
      // lblPWSName
      // 
      this.lblPWSName.AutoSize = true;
      this.lblPWSName.Location = new System.Drawing.Point(18, 21);
      this.lblPWSName.Name = "lblPWSName";
      this.lblPWSName.Size = new System.Drawing.Size(66, 13);
      this.lblPWSName.TabIndex = 1;
      this.lblPWSName.Text = "PWS Name:";
      // 
      // txtPWSPhone
      // 
      this.txtPWSPhone.Location = new System.Drawing.Point(26, 180);
      this.txtPWSPhone.Name = "txtPWSPhone";
      this.txtPWSPhone.Size = new System.Drawing.Size(100, 20);
      this.txtPWSPhone.TabIndex = 3;
      // 
      // lblPWSPhone
      // 
      this.lblPWSPhone.AutoSize = true;
      this.lblPWSPhone.Location = new System.Drawing.Point(18, 164);
      this.lblPWSPhone.Name = "lblPWSPhone";
      this.lblPWSPhone.Size = new System.Drawing.Size(41, 13);
      this.lblPWSPhone.TabIndex = 3;
      this.lblPWSPhone.Text = "Phone:";
      // 
      // txtPWSID
      // 
      this.txtPWSID.Location = new System.Drawing.Point(216, 180);
      this.txtPWSID.Name = "txtPWSID";
      this.txtPWSID.Size = new System.Drawing.Size(100, 20);
      this.txtPWSID.TabIndex = 4;
      // 
      // lblPWSID
      // 
      this.lblPWSID.AutoSize = true;
      this.lblPWSID.Location = new System.Drawing.Point(208, 164);
      this.lblPWSID.Name = "lblPWSID";
      this.lblPWSID.Size = new System.Drawing.Size(49, 13);
      this.lblPWSID.TabIndex = 4;
      this.lblPWSID.Text = "PWS ID:";
      // 
      // lblAddress
      // 
      this.lblAddress.AutoSize = true;
      this.lblAddress.Location = new System.Drawing.Point(18, 70);
      this.lblAddress.Name = "lblAddress";
      this.lblAddress.Size = new System.Drawing.Size(48, 13);
      this.lblAddress.TabIndex = 2;
      this.lblAddress.Text = "Address:";
      // 
      // txtAddress
      // 
      this.txtAddress.AcceptsReturn = true;
      this.txtAddress.Location = new System.Drawing.Point(26, 86);
      this.txtAddress.Multiline = true;
      this.txtAddress.Name = "txtAddress";
      this.txtAddress.Size = new System.Drawing.Size(250, 65);
      this.txtAddress.TabIndex = 2;
      // 
      // txtLabName
      // 
      this.txtLabName.Location = new System.Drawing.Point(26, 37);
      this.txtLabName.Name = "txtLabName";
      this.txtLabName.Size = new System.Drawing.Size(250, 20);
      this.txtLabName.TabIndex = 1;
      // 
      // lblLabName
      // 
      this.lblLabName.AutoSize = true;
      this.lblLabName.Location = new System.Drawing.Point(18, 21);
      this.lblLabName.Name = "lblLabName";
      this.lblLabName.Size = new System.Drawing.Size(59, 13);
      this.lblLabName.TabIndex = 1;
      this.lblLabName.Text = "Lab Name:";
      // 
      // txtLabID
      // 
      this.txtLabID.Location = new System.Drawing.Point(216, 86);
      this.txtLabID.Name = "txtLabID";
      this.txtLabID.Size = new System.Drawing.Size(100, 20);
      this.txtLabID.TabIndex = 3;
      // 
      // lblLabID
      // 
      this.lblLabID.AutoSize = true;
      this.lblLabID.Location = new System.Drawing.Point(208, 70);
      this.lblLabID.Name = "lblLabID";
      this.lblLabID.Size = new System.Drawing.Size(42, 13);
      this.lblLabID.TabIndex = 3;
      this.lblLabID.Text = "Lab ID:";
      // 
      // txtLabPhone
      // 
      this.txtLabPhone.Location = new System.Drawing.Point(26, 86);
      this.txtLabPhone.Name = "txtLabPhone";
      this.txtLabPhone.Size = new System.Drawing.Size(100, 20);
      this.txtLabPhone.TabIndex = 2;
      // 
      // lblLabPhone
      // 
      this.lblLabPhone.AutoSize = true;
      this.lblLabPhone.Location = new System.Drawing.Point(18, 70);
      this.lblLabPhone.Name = "lblLabPhone";
      this.lblLabPhone.Size = new System.Drawing.Size(62, 13);
      this.lblLabPhone.TabIndex = 2;
      this.lblLabPhone.Text = "Lab Phone:";
      // 
      // groupBoxPWS
      // 
      this.groupBoxPWS.Controls.Add(this.lblPWSName);
      this.groupBoxPWS.Controls.Add(this.txtPWSName);
      this.groupBoxPWS.Controls.Add(this.lblPWSPhone);
      this.groupBoxPWS.Controls.Add(this.txtPWSPhone);
      this.groupBoxPWS.Controls.Add(this.lblPWSID);
      this.groupBoxPWS.Controls.Add(this.txtPWSID);
      this.groupBoxPWS.Controls.Add(this.lblAddress);
      this.groupBoxPWS.Controls.Add(this.txtAddress);
      this.groupBoxPWS.Location = new System.Drawing.Point(12, 65);
      this.groupBoxPWS.Name = "groupBoxPWS";
      this.groupBoxPWS.Size = new System.Drawing.Size(348, 215);
      this.groupBoxPWS.TabIndex = 1;
      this.groupBoxPWS.TabStop = false;
      this.groupBoxPWS.Text = "PWS";
      // 
      // groupBoxLab
      // 
      this.groupBoxLab.Controls.Add(this.lblLabName);
      this.groupBoxLab.Controls.Add(this.txtLabName);
      this.groupBoxLab.Controls.Add(this.txtLabID);
      this.groupBoxLab.Controls.Add(this.lblLabPhone);
      this.groupBoxLab.Controls.Add(this.lblLabID);
      this.groupBoxLab.Controls.Add(this.txtLabPhone);
      this.groupBoxLab.Location = new System.Drawing.Point(12, 304);
      this.groupBoxLab.Name = "groupBoxLab";
      this.groupBoxLab.Size = new System.Drawing.Size(348, 127);
      this.groupBoxLab.TabIndex = 2;
      this.groupBoxLab.TabStop = false;
      this.groupBoxLab.Text = "Lab";
      // 
      // frmGeneralInformation
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(372, 535);
      this.ControlBox = false;
      this.Controls.Add(this.groupBoxLab);
      this.Controls.Add(this.groupBoxPWS);
      this.Controls.Add(this.lblGeneralInformation);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "frmGeneralInformation";
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.Text = "frmGeneralInformation";
      this.groupBoxPWS.ResumeLayout(false);
      this.groupBoxPWS.PerformLayout();
      this.groupBoxLab.ResumeLayout(false);
      this.groupBoxLab.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
