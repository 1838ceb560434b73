/*
 * Edits one report's facility, location and parameter, contaminant and sampling-point values held
 * under CyvaRix/Data/FLP. LoadData copies the node's child texts into the controls and into _flp
 * while IsLoadingData is set, so the change handlers neither mark the page dirty nor copy from the
 * contaminant list. Edits go back only through UpdateData, which writes _flp and the text boxes
 * into whichever child nodes already exist. Picking a contaminant in the combo copies its name and
 * IDs into the text boxes, and any text change outside loading sets IsDirty.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using ZendeLia;

namespace CyvaRix
{
  /// <summary>
  /// Settings page for the facility, location and parameter, the contaminant and the sampling
  /// point. It edits the children of the CyvaRix/Data/FLP node.
  /// </summary>
  public class frmFLP : baseReportDialog
  {
    private System.ComponentModel.IContainer components;
    private Label lblColumn;
    private ZendeLiaTextBox atbLocationParameter;
    private Label lblLocationParameter;
    private Button btnReset;
    private Label lblContamName;
    private ComboBox cmbContamName;
    private Label lblContamID;
    private TextBox txtContamID;
    private TextBox txtTransID;
    private Label lblTransID;
    private GroupBox groupBox1;
    private Label lblSPName;
    private TextBox txtSPName;
    private Label lblSPID;
    private TextBox txtSPID;
    private Label lblSPRequired;
    private TextBox txtSPRequired;
    private Label lblSPMethod;
    private TextBox txtSPMethod;
    /// <summary>
    /// Sits at the same position as cmbContamName in the group box; this box, not the combo,
    /// supplies the ContaminantName that UpdateData writes.
    /// </summary>
    private TextBox txtContamName;

    /// <summary>
    /// Current facility, location and parameter; the read-only box only shows its ToString, and
    /// UpdateData writes the three names from this object, not from that box's text.
    /// </summary>
    private FLP _flp = new FLP();

    public frmFLP()
    {
      InitializeComponent();

      // The list is bound before the SelectedIndexChanged handler is attached, so the selection
      // made by binding copies no contaminant into the text boxes.
      cmbContamName.DataSource = PAContaminants.Contaminants;

      // atbLocationParameter is read-only, so its TextChanged comes only from code that replaces
      // the display of _flp.
      atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
      cmbContamName.SelectedIndexChanged += new EventHandler(cmbContamName_SelectedIndexChanged);
      txtContamName.TextChanged += new EventHandler(OnUpdate);
      txtContamID.TextChanged += new EventHandler(OnUpdate);
      txtTransID.TextChanged += new EventHandler(OnUpdate);
      txtSPName.TextChanged += new EventHandler(OnUpdate);
      txtSPID.TextChanged += new EventHandler(OnUpdate);
      txtSPRequired.TextChanged += new EventHandler(OnUpdate);
      txtSPMethod.TextChanged += new EventHandler(OnUpdate);
    }

    #region Event Handlers

    /// <summary>
    /// Opens the picker seeded with the current _flp; a null result leaves both _flp and the shown
    /// text as they were, while an accepted one replaces both, which marks the page dirty through
    /// OnUpdate when the text changes.
    /// </summary>
    private void atbParName_OnButtonClick(object sender, EventArgs e)
    {
      FLP result = GetFLP(_flp, false, false);

      if (result != null)
      {
        _flp = result;

        atbLocationParameter.Text = _flp.ToString();
      }
    }

    private void cmbContamName_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Skipped during LoadData, so selecting the stored contaminant there copies nothing; the
      // name and IDs come from the node instead.
      if (!IsLoadingData)
      {
        // The item comes from PAContaminants.Contaminants, the combo's data source, which is why
        // it is cast to PAContaminant.
        object item = cmbContamName.SelectedItem;

        txtContamName.Text = ((PAContaminant)item).Name;
        txtContamID.Text = ((PAContaminant)item).ContaminentID;
        txtTransID.Text = ((PAContaminant)item).TransID;
      }
    }

    private void btnReset_Click(object sender, EventArgs e)
    {
      Clear();
    }
    #endregion

    #region baseReportDialog Overrides

    public override void LoadData(XmlDocument ReportSource, int ItemID)
    {
      // Must have this check here so that the report will still run if they cancel out of the report.
      if (ReportSource != null)
      {
        IsLoadingData = true;

        lblColumn.Text = "Sampling Location:Parameter / Contaminant";

        // If the FLP node is missing, _flp and the controls keep their current values.
        XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/FLP");

        if (node != null)
        {
          _flp = new FLP(node.SelectNodeTextOrReportError("FacName"),
                         node.SelectNodeTextOrReportError("LocName"),
                         node.SelectNodeTextOrReportError("ParName"));

          atbLocationParameter.Text = _flp.ToString();

          string tempContamName = node.SelectNodeTextOrReportError("ContaminantName");

          txtContamName.Text = tempContamName;

          // Exact string match on Name; because the combo is bound to this same list, the found
          // position is also the combo index, so a match on the third entry selects index 2. With
          // no match the combo keeps its selection while txtContamName still shows the stored
          // name.
          int index = PAContaminants.Contaminants.FindIndex(c => c.Name.Equals(tempContamName));

          if (index >= 0)
          {
            cmbContamName.SelectedIndex = index;
          }

          txtContamID.Text = node.SelectNodeTextOrReportError("ContaminantID");
          txtTransID.Text = node.SelectNodeTextOrReportError("TransID");
          txtSPName.Text = node.SelectNodeTextOrReportError("SPName");
          txtSPID.Text = node.SelectNodeTextOrReportError("SPID");
          txtSPRequired.Text = node.SelectNodeTextOrReportError("SPRequired");
          txtSPMethod.Text = node.SelectNodeTextOrReportError("SPMethod");
        }

        // Reset only after every control is filled, so none of the assignments above counts as a
        // user edit.
        IsLoadingData = false;
      }
    }

    public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
    {
      if (ReportSource != null)
      {
        XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/FLP");

        if (node != null)
        {
          // Each value is written only if its child node already exists; missing nodes are not
          // created. The document is changed in place and the same instance is returned.
          XmlNode subNode = node.SelectSingleNode("FacName");
          if (subNode != null)
          {
            subNode.InnerText = _flp.FacName;
          }

          subNode = node.SelectSingleNode("LocName");
          if (subNode != null)
          {
            subNode.InnerText = _flp.LocName;
          }

          subNode = node.SelectSingleNode("ParName");
          if (subNode != null)
          {
            subNode.InnerText = _flp.ParName;
          }

          subNode = node.SelectSingleNode("ContaminantName");
          if (subNode != null)
          {
            subNode.InnerText = txtContamName.Text;
          }

          subNode = node.SelectSingleNode("ContaminantID");
          if (subNode != null)
          {
            subNode.InnerText = txtContamID.Text;
          }

          subNode = node.SelectSingleNode("TransID");
          if (subNode != null)
          {
            subNode.InnerText = txtTransID.Text;
          }

          subNode = node.SelectSingleNode("SPName");
          if (subNode != null)
          {
            subNode.InnerText = txtSPName.Text;
          }
          
          subNode = node.SelectSingleNode("SPID");
          if (subNode != null)
          {
            subNode.InnerText = txtSPID.Text;
          }

          subNode = node.SelectSingleNode("SPRequired");
          if (subNode != null)
          {
            subNode.InnerText = txtSPRequired.Text;
          }

          subNode = node.SelectSingleNode("SPMethod");
          if (subNode != null)
          {
            subNode.InnerText = txtSPMethod.Text;
          }
        }
      }

      return ReportSource;
    }

    public override void Clear()
    {
      // The display text, _flp and the other fields are all cleared, so the next UpdateData writes
      // empty values.
      _flp = new FLP();
      // Each box whose text actually changes raises TextChanged, and since IsLoadingData is false
      // here, OnUpdate marks the page dirty.
      atbLocationParameter.Text = null;
      txtContamName.Text = null;
      txtContamID.Text = null;
      txtTransID.Text = null;
      txtSPName.Text = null;
      txtSPID.Text = null;
      txtSPRequired.Text = null;
      txtSPMethod.Text = null;
    }
    #endregion

    #region Event Handlers

    private void OnUpdate(object sender, EventArgs e)
    {
      // Shared by every text box: changes made by LoadData are ignored, any other change marks the
      // page dirty.
      if (!IsLoadingData) IsDirty = true;
    }
    #endregion

    #region Dispose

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
    #endregion

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.lblColumn = new System.Windows.Forms.Label();
      this.atbLocationParameter = new global::ZendeLia.ZendeLiaTextBox();
      this.lblLocationParameter = new System.Windows.Forms.Label();
      this.btnReset = new System.Windows.Forms.Button();
      this.lblContamName = new System.Windows.Forms.Label();
      this.cmbContamName = new System.Windows.Forms.ComboBox();
      this.lblContamID = new System.Windows.Forms.Label();
      this.txtContamID = new System.Windows.Forms.TextBox();
      this.txtTransID = new System.Windows.Forms.TextBox();
      this.lblTransID = new System.Windows.Forms.Label();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.lblSPName = new System.Windows.Forms.Label();
      this.txtSPName = new System.Windows.Forms.TextBox();
      this.lblSPID = new System.Windows.Forms.Label();
      this.txtSPID = new System.Windows.Forms.TextBox();
      this.lblSPRequired = new System.Windows.Forms.Label();
      this.txtSPRequired = new System.Windows.Forms.TextBox();
      this.lblSPMethod = new System.Windows.Forms.Label();
      this.txtSPMethod = new System.Windows.Forms.TextBox();
      this.txtContamName = new System.Windows.Forms.TextBox();
      this.groupBox1.SuspendLayout();
      this.SuspendLayout();
      // 
      // lblColumn
      // 
      this.lblColumn.AutoSize = true;
      this.lblColumn.Location = new System.Drawing.Point(12, 9);
      this.lblColumn.Name = "lblColumn";
      this.lblColumn.Size = new System.Drawing.Size(171, 13);
      this.lblColumn.TabIndex = 0;
      this.lblColumn.Text = "Sampling Parameter / Contaminant";
      // 
      // atbLocationParameter
      // 
      this.atbLocationParameter.ZendeLia_Mode = global::ZendeLia.ZendeLiaTextBoxMode.Modal;
      this.atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.atbLocationParameter.Location = new System.Drawing.Point(24, 91);
      this.atbLocationParameter.Name = "atbLocationParameter";
      this.atbLocationParameter.ReadOnly = true;
      this.atbLocationParameter.Size = new System.Drawing.Size(316, 20);
      this.atbLocationParameter.TabIndex = 2;
      this.atbLocationParameter.OnButtonClick += new System.EventHandler(this.atbParName_OnButtonClick);
      // 
      // lblLocationParameter
      // 
      this.lblLocationParameter.AutoSize = true;
      this.lblLocationParameter.Location = new System.Drawing.Point(12, 75);
      this.lblLocationParameter.Name = "lblLocationParameter";
      this.lblLocationParameter.Size = new System.Drawing.Size(137, 13);
      this.lblLocationParameter.TabIndex = 1;
      this.lblLocationParameter.Text = "Facility:Location:Parameter:";
      // 
      // btnReset
      // 
      this.btnReset.Location = new System.Drawing.Point(305, 37);
      this.btnReset.Name = "btnReset";
      this.btnReset.Size = new System.Drawing.Size(55, 23);
      this.btnReset.TabIndex = 12;
      this.btnReset.Text = "Reset";
      this.btnReset.UseVisualStyleBackColor = true;
      this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
      // 
      // lblContamName
      // 
      this.lblContamName.AutoSize = true;
      this.lblContamName.Location = new System.Drawing.Point(6, 21);
      this.lblContamName.Name = "lblContamName";
      this.lblContamName.Size = new System.Drawing.Size(38, 13);
      this.lblContamName.TabIndex = 0;
      this.lblContamName.Text = "Name:";
      // 
      // cmbContamName
      // 
      this.cmbContamName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbContamName.FormattingEnabled = true;
      this.cmbContamName.Location = new System.Drawing.Point(14, 37);
      this.cmbContamName.Name = "cmbContamName";
      this.cmbContamName.Size = new System.Drawing.Size(266, 21);
      this.cmbContamName.TabIndex = 2;
      // 
      // lblContamID
      // 
      this.lblContamID.AutoSize = true;
      this.lblContamID.Location = new System.Drawing.Point(11, 71);
      this.lblContamID.Name = "lblContamID";
      this.lblContamID.Size = new System.Drawing.Size(83, 13);
      this.lblContamID.TabIndex = 3;
      this.lblContamID.Text = "Contaminant ID:";
      // 
      // txtContamID
      // 
      this.txtContamID.Location = new System.Drawing.Point(14, 87);
      this.txtContamID.Name = "txtContamID";
      this.txtContamID.Size = new System.Drawing.Size(100, 20);
      this.txtContamID.TabIndex = 4;
      // 
      // txtTransID
      // 
      this.txtTransID.Location = new System.Drawing.Point(136, 87);
      this.txtTransID.Name = "txtTransID";
      this.txtTransID.Size = new System.Drawing.Size(100, 20);
      this.txtTransID.TabIndex = 6;
      // 
      // lblTransID
      // 
      this.lblTransID.AutoSize = true;
      this.lblTransID.Location = new System.Drawing.Point(133, 71);
      this.lblTransID.Name = "lblTransID";
      this.lblTransID.Size = new System.Drawing.Size(51, 13);
      this.lblTransID.TabIndex = 5;
      this.lblTransID.Text = "Trans ID:";
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.txtContamName);
      this.groupBox1.Controls.Add(this.lblContamName);
      this.groupBox1.Controls.Add(this.cmbContamName);
      this.groupBox1.Controls.Add(this.lblContamID);
      this.groupBox1.Controls.Add(this.txtContamID);
      this.groupBox1.Controls.Add(this.lblTransID);
      this.groupBox1.Controls.Add(this.txtTransID);
      this.groupBox1.Location = new System.Drawing.Point(15, 128);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(330, 124);
      this.groupBox1.TabIndex = 3;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Contaminant";
      // 
      // lblSPName
      // 
      this.lblSPName.AutoSize = true;
      this.lblSPName.Location = new System.Drawing.Point(12, 274);
      this.lblSPName.Name = "lblSPName";
      this.lblSPName.Size = new System.Drawing.Size(111, 13);
      this.lblSPName.TabIndex = 4;
      this.lblSPName.Text = "Sampling Point Name:";
      // 
      // txtSPName
      // 
      this.txtSPName.Location = new System.Drawing.Point(24, 290);
      this.txtSPName.Name = "txtSPName";
      this.txtSPName.Size = new System.Drawing.Size(227, 20);
      this.txtSPName.TabIndex = 5;
      // 
      // lblSPID
      // 
      this.lblSPID.AutoSize = true;
      this.lblSPID.Location = new System.Drawing.Point(12, 323);
      this.lblSPID.Name = "lblSPID";
      this.lblSPID.Size = new System.Drawing.Size(94, 13);
      this.lblSPID.TabIndex = 6;
      this.lblSPID.Text = "Sampling Point ID:";
      // 
      // txtSPID
      // 
      this.txtSPID.Location = new System.Drawing.Point(24, 339);
      this.txtSPID.Name = "txtSPID";
      this.txtSPID.Size = new System.Drawing.Size(105, 20);
      this.txtSPID.TabIndex = 7;
      // 
      // lblSPRequired
      // 
      this.lblSPRequired.AutoSize = true;
      this.lblSPRequired.Location = new System.Drawing.Point(12, 372);
      this.lblSPRequired.Name = "lblSPRequired";
      this.lblSPRequired.Size = new System.Drawing.Size(93, 13);
      this.lblSPRequired.TabIndex = 8;
      this.lblSPRequired.Text = "Routine Required:";
      // 
      // txtSPRequired
      // 
      this.txtSPRequired.Location = new System.Drawing.Point(24, 388);
      this.txtSPRequired.Name = "txtSPRequired";
      this.txtSPRequired.Size = new System.Drawing.Size(105, 20);
      this.txtSPRequired.TabIndex = 9;
      // 
      // lblSPMethod
      // 
      this.lblSPMethod.AutoSize = true;
      this.lblSPMethod.Location = new System.Drawing.Point(12, 421);
      this.lblSPMethod.Name = "lblSPMethod";
      this.lblSPMethod.Size = new System.Drawing.Size(87, 13);
      this.lblSPMethod.TabIndex = 10;
      this.lblSPMethod.Text = "Analysis Method:";
      // 
      // txtSPMethod
      // 
      this.txtSPMethod.Location = new System.Drawing.Point(24, 437);
      this.txtSPMethod.Name = "txtSPMethod";
      this.txtSPMethod.Size = new System.Drawing.Size(105, 20);
      this.txtSPMethod.TabIndex = 11;
      // 
      // txtContamName
      // 
      this.txtContamName.Location = new System.Drawing.Point(14, 37);
      this.txtContamName.Name = "txtContamName";
      this.txtContamName.Size = new System.Drawing.Size(248, 20);
      this.txtContamName.TabIndex = 1;
      // 
      // frmFLP
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(372, 535);
      this.ControlBox = false;
      this.Controls.Add(this.lblSPMethod);
      this.Controls.Add(this.txtSPMethod);
      this.Controls.Add(this.lblSPRequired);
      this.Controls.Add(this.txtSPRequired);
      this.Controls.Add(this.lblSPID);
      this.Controls.Add(this.txtSPID);
      this.Controls.Add(this.lblSPName);
      this.Controls.Add(this.txtSPName);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.btnReset);
      this.Controls.Add(this.lblLocationParameter);
      this.Controls.Add(this.atbLocationParameter);
      this.Controls.Add(this.lblColumn);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "frmFLP";
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.Text = "frmParameters";
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
