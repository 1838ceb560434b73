/*
 * A settings panel for report columns 5 and 6 moves one column's values between a node of the
 * report XML and its input controls. LoadData fills the controls and _flp from
 * CyvaRix/Data/Column5 or Column6 while IsLoadingData is raised. The panel is marked dirty only by
 * later edits. UpdateData writes the control values and _flp back into child elements that already
 * exist. The picker button, the Reset button and Clear change the same controls and _flp that
 * these two methods read and write.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;
using combit.ListLabel20;

using ZendeLia;
using CyvaRix;

namespace CyvaRix
{
#region frmCol5
/// <summary>
/// Settings panel for report column 5. It reads and writes the CyvaRix/Data/Column5 node of the
/// report definition.
/// </summary>
public class frmCol5 : ZendeLia.baseReportDialog
{
/// <summary>
/// Container for designer components; Dispose releases it when it is set.
/// </summary>
private IContainer components = null;

#region Control Variables
private System.Windows.Forms.Label lblColumn;
private ZendeLia.ZendeLiaTextBox atbLocationParameter;
private System.Windows.Forms.Label lblLocationParameter;
private System.Windows.Forms.Button btnReset;
private System.Windows.Forms.Label lblDecimal;
private System.Windows.Forms.TextBox txtUnits;
private System.Windows.Forms.Label lblUnits;
private System.Windows.Forms.CheckBox chkbxPLltMDL;
private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtHeader;
private System.Windows.Forms.Label lblHeader;
private System.Windows.Forms.NumericUpDown nupdnDecimal;
#endregion

/// <summary>
/// The current selection, built from the FacName, LocName and ParName texts. LoadData, the picker
/// button and Clear replace it, and UpdateData writes it back.
/// </summary>
private FLP _flp = new FLP();


/// <summary>
/// Handlers are attached after InitializeComponent, so the designer's initial values never reach
/// OnUpdate; later changes to these five controls do.
/// </summary>
public frmCol5()
{
InitializeComponent();

this.atbLocationParameter.TextChanged += new System.EventHandler(this.OnUpdate);
this.txtHeader.TextChanged += new System.EventHandler(this.OnUpdate);
this.txtUnits.TextChanged += new System.EventHandler(this.OnUpdate);
this.nupdnDecimal.ValueChanged += new System.EventHandler(this.OnUpdate);
this.chkbxPLltMDL.CheckedChanged += new System.EventHandler(this.OnUpdate);
}

public override void LoadData(XmlDocument ReportSource, int ItemID)
{
if (ReportSource != null)
    {
    // Raised before any control is set, so the change events fired by the assignments below do not
    // mark the panel dirty.
    this.IsLoadingData = true;

    // Replaces the designer's placeholder "Parameter" caption.
    lblColumn.Text = "Effluent Parameters - Column 5";

    XmlNode top = null;
    top = ReportSource.SelectSingleNode("CyvaRix/Data/Column5");
    if (top != null)
        {
        // The picker text box is read-only, so this ToString result is the only way it gets its
        // text while loading.
        _flp = new FLP(top.SelectNodeTextOrReportError("FacName"), top.SelectNodeTextOrReportError("LocName"), top.SelectNodeTextOrReportError("ParName"));
        this.atbLocationParameter.Text = _flp.ToString();
        this.txtHeader.Text = top.SelectNodeTextOrReportError("Header");
        this.txtUnits.Text = top.SelectNodeTextOrReportError("Units");
        // Text that is not an integer falls back to 0: "3" gives 3, while "" or "2.5" gives 0.
        int wk;
        if (int.TryParse(top.SelectNodeTextOrReportError("Decimal"), out wk))
            {
            nupdnDecimal.Value = wk;
            }
        else
            {
            nupdnDecimal.Value = 0;
            }
        // Only the exact text "1" checks the box; "0", "true" or any other text leaves it
        // unchecked.
        chkbxPLltMDL.Checked = top.SelectNodeTextOrReportError("PLltMDL").Equals("1");
        }

    // Cleared only after every control is set, so edits from here on set IsDirty.
    this.IsLoadingData = false;
    }
}

/// <summary>
/// Writes only into child elements that already exist and creates none. A missing Column5 node or
/// child is skipped without error, and the same document is returned.
/// </summary>
public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
{
if (ReportSource != null)
    {
    XmlNode top = ReportSource.SelectSingleNode("CyvaRix/Data/Column5");
    if (top != null)
        {
        //FLP
        XmlNode FAC = top.SelectSingleNode("FacName");
        XmlNode LOC = top.SelectSingleNode("LocName");
        XmlNode PAR = top.SelectSingleNode("ParName");
        // The three names are written only as a set; if any of the elements is missing, none of
        // them is updated.
        if (FAC != null && LOC != null && PAR != null)
            {
            FAC.InnerText = _flp.FacName;
            LOC.InnerText = _flp.LocName;
            PAR.InnerText = _flp.ParName;
            }

        XmlNode node;
        node = top.SelectSingleNode("Header");
        if (node != null)
            {
            node.InnerText = txtHeader.Text;
            }

        node = top.SelectSingleNode("Units");
        if (node != null)
            {
            node.InnerText = txtUnits.Text;
            }

        node = top.SelectSingleNode("Decimal");
        if (node != null)
            {
            // The up-down value is a whole decimal, so 4 is stored as "4", which LoadData's
            // int.TryParse reads back.
            node.InnerText = this.nupdnDecimal.Value.ToString();
            }

        node = top.SelectSingleNode("PLltMDL");
        if (node != null)
            {
            // Stored as "1"/"0", the same encoding LoadData tests for.
            node.InnerText = chkbxPLltMDL.Checked ? "1" : "0";
            }
        }
    }

return ReportSource;
}

/// <summary>
/// IsLoadingData is not raised here, so any control whose value actually changes fires OnUpdate and
/// marks the panel dirty.
/// </summary>
public override void Clear()
{
_flp = new FLP();
this.atbLocationParameter.Text = null;
this.txtHeader.Text = null;
this.txtUnits.Text = null;
this.nupdnDecimal.Value = 0;
this.chkbxPLltMDL.Checked = false;
}

/// <summary>
/// GetFLP receives the current selection, and a null result leaves everything unchanged. Otherwise
/// the new selection also overwrites the Decimal and Units fields with its own values.
/// </summary>
private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
{
FLP work = GetFLP(_flp);
if (work != null)
    {
    _flp = work;
    this.atbLocationParameter.Text = _flp.ToString();
    this.nupdnDecimal.Value = _flp.Decimal;
    this.txtUnits.Text = _flp.Units;
    }
}

private void btnReset_Click(object sender, EventArgs e)
{
Clear();
}

/// <summary>
/// Shared change handler for all five input controls. It only raises IsDirty and never lowers it.
/// </summary>
private void OnUpdate(object sender, System.EventArgs e)
{
if (!this.IsLoadingData)
    {
    this.IsDirty = true;
    }
}

#region Windows Form Designer generated code
/// <summary>
/// Disposes the component container when disposing is true, then defers to the base form.
/// </summary>
protected override void Dispose(bool disposing)
{
if (disposing && (components != null))
    components.Dispose();

base.Dispose(disposing);
}

/// <summary>
/// Limits set here: Decimal runs from 0 to 10 with the up-down's default minimum, Units takes up to
/// 10 characters, and Header takes up to 100 characters on at most 2 lines.
/// </summary>
private void InitializeComponent()
{
this.lblColumn = new System.Windows.Forms.Label();
this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
this.lblLocationParameter = new System.Windows.Forms.Label();
this.btnReset = new System.Windows.Forms.Button();
this.lblDecimal = new System.Windows.Forms.Label();
this.txtUnits = new System.Windows.Forms.TextBox();
this.lblUnits = new System.Windows.Forms.Label();
this.chkbxPLltMDL = new System.Windows.Forms.CheckBox();
this.txtHeader = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
this.lblHeader = new System.Windows.Forms.Label();
this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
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
this.btnReset.TabIndex = 99;
this.btnReset.Text = "Reset";
this.btnReset.UseVisualStyleBackColor = true;
this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
// 
// lblDecimal
// 
this.lblDecimal.AutoSize = true;
this.lblDecimal.Location = new System.Drawing.Point(12, 242);
this.lblDecimal.Name = "lblDecimal";
this.lblDecimal.Size = new System.Drawing.Size(48, 13);
this.lblDecimal.TabIndex = 4;
this.lblDecimal.Text = "Decimal:";
// 
// txtUnits
// 
this.txtUnits.Location = new System.Drawing.Point(20, 209);
this.txtUnits.MaxLength = 10;
this.txtUnits.Name = "txtUnits";
this.txtUnits.Size = new System.Drawing.Size(75, 20);
this.txtUnits.TabIndex = 3;
// 
// lblUnits
// 
this.lblUnits.AutoSize = true;
this.lblUnits.Location = new System.Drawing.Point(12, 193);
this.lblUnits.Name = "lblUnits";
this.lblUnits.Size = new System.Drawing.Size(34, 13);
this.lblUnits.TabIndex = 3;
this.lblUnits.Text = "Units:";
// 
// chkbxPLltMDL
// 
this.chkbxPLltMDL.AutoSize = true;
this.chkbxPLltMDL.Location = new System.Drawing.Point(15, 304);
this.chkbxPLltMDL.Name = "chkbxPLltMDL";
this.chkbxPLltMDL.Size = new System.Drawing.Size(299, 17);
this.chkbxPLltMDL.TabIndex = 5;
this.chkbxPLltMDL.Text = "Permit Limit less than MDL and MDL method used by Lab.";
this.chkbxPLltMDL.UseVisualStyleBackColor = true;
// 
// txtHeader
// 
this.txtHeader.AcceptsReturn = true;
this.txtHeader.Location = new System.Drawing.Point(20, 140);
this.txtHeader.MaxLength = 100;
this.txtHeader.MaxLines = 2;
this.txtHeader.Multiline = true;
this.txtHeader.Name = "txtHeader";
this.txtHeader.Size = new System.Drawing.Size(95, 40);
this.txtHeader.TabIndex = 2;
// 
// lblHeader
// 
this.lblHeader.AutoSize = true;
this.lblHeader.Location = new System.Drawing.Point(12, 124);
this.lblHeader.Name = "lblHeader";
this.lblHeader.Size = new System.Drawing.Size(45, 13);
this.lblHeader.TabIndex = 2;
this.lblHeader.Text = "Header:";
// 
// nupdnDecimal
// 
this.nupdnDecimal.Location = new System.Drawing.Point(20, 258);
this.nupdnDecimal.Maximum = new decimal(new int[] {
10,
0,
0,
0});
this.nupdnDecimal.Name = "nupdnDecimal";
this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
this.nupdnDecimal.TabIndex = 7;
// 
// frmCol5
// 
this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
this.ClientSize = new System.Drawing.Size(372, 535);
this.ControlBox = false;
this.Controls.Add(this.nupdnDecimal);
this.Controls.Add(this.txtHeader);
this.Controls.Add(this.lblHeader);
this.Controls.Add(this.chkbxPLltMDL);
this.Controls.Add(this.txtUnits);
this.Controls.Add(this.lblUnits);
this.Controls.Add(this.lblDecimal);
this.Controls.Add(this.btnReset);
this.Controls.Add(this.lblLocationParameter);
this.Controls.Add(this.atbLocationParameter);
this.Controls.Add(this.lblColumn);
this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
this.Name = "frmCol5";
this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
this.Text = "frmColumnGeneral1";
((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
this.ResumeLayout(false);
this.PerformLayout();

}
#endregion

}
#endregion

#region frmCol6
/// <summary>
/// Settings panel for report column 6, the same as frmCol5 but bound to CyvaRix/Data/Column6.
/// </summary>
public class frmCol6 : ZendeLia.baseReportDialog
{
private IContainer components = null;

#region Control Variables
private System.Windows.Forms.Label lblColumn;
private ZendeLia.ZendeLiaTextBox atbLocationParameter;
private System.Windows.Forms.Label lblLocationParameter;
private System.Windows.Forms.Button btnReset;
private System.Windows.Forms.Label lblDecimal;
private System.Windows.Forms.TextBox txtUnits;
private System.Windows.Forms.Label lblUnits;
private System.Windows.Forms.CheckBox chkbxPLltMDL;
private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtHeader;
private System.Windows.Forms.Label lblHeader;
private System.Windows.Forms.NumericUpDown nupdnDecimal;
#endregion

/// <summary>
/// Same role as in frmCol5: LoadData, the picker and Clear set it, and UpdateData writes it under
/// Column6.
/// </summary>
private FLP _flp = new FLP();


public frmCol6()
{
InitializeComponent();

this.atbLocationParameter.TextChanged += new System.EventHandler(this.OnUpdate);
this.txtHeader.TextChanged += new System.EventHandler(this.OnUpdate);
this.txtUnits.TextChanged += new System.EventHandler(this.OnUpdate);
this.nupdnDecimal.ValueChanged += new System.EventHandler(this.OnUpdate);
this.chkbxPLltMDL.CheckedChanged += new System.EventHandler(this.OnUpdate);
}

/// <summary>
/// Same loading sequence as frmCol5, reading CyvaRix/Data/Column6. The IsLoadingData bracket keeps
/// the programmatic sets from marking the panel dirty.
/// </summary>
public override void LoadData(XmlDocument ReportSource, int ItemID)
{
if (ReportSource != null)
    {
    this.IsLoadingData = true;

    lblColumn.Text = "Effluent Parameters - Column 6";

    XmlNode top = null;
    top = ReportSource.SelectSingleNode("CyvaRix/Data/Column6");
    if (top != null)
        {
        _flp = new FLP(top.SelectNodeTextOrReportError("FacName"), top.SelectNodeTextOrReportError("LocName"), top.SelectNodeTextOrReportError("ParName"));
        this.atbLocationParameter.Text = _flp.ToString();
        this.txtHeader.Text = top.SelectNodeTextOrReportError("Header");
        this.txtUnits.Text = top.SelectNodeTextOrReportError("Units");
        int wk;
        // As in column 5, text that is not an integer loads as 0.
        if (int.TryParse(top.SelectNodeTextOrReportError("Decimal"), out wk))
            {
            nupdnDecimal.Value = wk;
            }
        else
            {
            nupdnDecimal.Value = 0;
            }
        chkbxPLltMDL.Checked = top.SelectNodeTextOrReportError("PLltMDL").Equals("1");
        }

    this.IsLoadingData = false;
    }
}

/// <summary>
/// Writes back into Column6 only, updating existing elements and creating none.
/// </summary>
public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
{
if (ReportSource != null)
    {
    XmlNode top = ReportSource.SelectSingleNode("CyvaRix/Data/Column6");
    if (top != null)
        {
        //FLP
        XmlNode FAC = top.SelectSingleNode("FacName");
        XmlNode LOC = top.SelectSingleNode("LocName");
        XmlNode PAR = top.SelectSingleNode("ParName");
        // All three name elements must exist before any of them is written.
        if (FAC != null && LOC != null && PAR != null)
            {
            FAC.InnerText = _flp.FacName;
            LOC.InnerText = _flp.LocName;
            PAR.InnerText = _flp.ParName;
            }

        XmlNode node;
        node = top.SelectSingleNode("Header");
        if (node != null)
            {
            node.InnerText = txtHeader.Text;
            }

        node = top.SelectSingleNode("Units");
        if (node != null)
            {
            node.InnerText = txtUnits.Text;
            }

        node = top.SelectSingleNode("Decimal");
        if (node != null)
            {
            node.InnerText = this.nupdnDecimal.Value.ToString();
            }

        node = top.SelectSingleNode("PLltMDL");
        if (node != null)
            {
            node.InnerText = chkbxPLltMDL.Checked ? "1" : "0";
            }
        }
    }

return ReportSource;
}

/// <summary>
/// Resets _flp and every control. Changed values raise OnUpdate, so a reset counts as an edit.
/// </summary>
public override void Clear()
{
_flp = new FLP();
this.atbLocationParameter.Text = null;
this.txtHeader.Text = null;
this.txtUnits.Text = null;
this.nupdnDecimal.Value = 0;
this.chkbxPLltMDL.Checked = false;
}

/// <summary>
/// A null result from GetFLP keeps the old selection; otherwise Decimal and Units follow the new
/// one.
/// </summary>
private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
{
FLP work = GetFLP(_flp);
if (work != null)
    {
    _flp = work;
    this.atbLocationParameter.Text = _flp.ToString();
    this.nupdnDecimal.Value = _flp.Decimal;
    this.txtUnits.Text = _flp.Units;
    }
}

private void btnReset_Click(object sender, EventArgs e)
{
Clear();
}

private void OnUpdate(object sender, System.EventArgs e)
{
if (!this.IsLoadingData)
    {
    this.IsDirty = true;
    }
}

#region Windows Form Designer generated code
protected override void Dispose(bool disposing)
{
if (disposing && (components != null))
    components.Dispose();

base.Dispose(disposing);
}

/// <summary>
/// Same layout and limits as frmCol5: Decimal 0 to 10, Units 10 characters, Header 100 characters
/// on 2 lines.
/// </summary>
private void InitializeComponent()
{
this.lblColumn = new System.Windows.Forms.Label();
this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
this.lblLocationParameter = new System.Windows.Forms.Label();
this.btnReset = new System.Windows.Forms.Button();
this.lblDecimal = new System.Windows.Forms.Label();
this.txtUnits = new System.Windows.Forms.TextBox();
this.lblUnits = new System.Windows.Forms.Label();
this.chkbxPLltMDL = new System.Windows.Forms.CheckBox();
this.txtHeader = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
this.lblHeader = new System.Windows.Forms.Label();
this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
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
this.btnReset.TabIndex = 99;
this.btnReset.Text = "Reset";
this.btnReset.UseVisualStyleBackColor = true;
this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
// 
// lblDecimal
// 
this.lblDecimal.AutoSize = true;
this.lblDecimal.Location = new System.Drawing.Point(12, 242);
this.lblDecimal.Name = "lblDecimal";
this.lblDecimal.Size = new System.Drawing.Size(48, 13);
this.lblDecimal.TabIndex = 4;
this.lblDecimal.Text = "Decimal:";
// 
// txtUnits
// 
this.txtUnits.Location = new System.Drawing.Point(20, 209);
this.txtUnits.MaxLength = 10;
this.txtUnits.Name = "txtUnits";
this.txtUnits.Size = new System.Drawing.Size(75, 20);
this.txtUnits.TabIndex = 3;
// 
// lblUnits
// 
this.lblUnits.AutoSize = true;
this.lblUnits.Location = new System.Drawing.Point(12, 193);
this.lblUnits.Name = "lblUnits";
this.lblUnits.Size = new System.Drawing.Size(34, 13);
this.lblUnits.TabIndex = 3;
this.lblUnits.Text = "Units:";
// 
// chkbxPLltMDL
// 
this.chkbxPLltMDL.AutoSize = true;
this.chkbxPLltMDL.Location = new System.Drawing.Point(15, 304);
this.chkbxPLltMDL.Name = "chkbxPLltMDL";
this.chkbxPLltMDL.Size = new System.Drawing.Size(299, 17);
this.chkbxPLltMDL.TabIndex = 5;
this.chkbxPLltMDL.Text = "Permit Limit less than MDL and MDL method used by Lab.";
this.chkbxPLltMDL.UseVisualStyleBackColor = true;
// 
// txtHeader
// 
this.txtHeader.AcceptsReturn = true;
this.txtHeader.Location = new System.Drawing.Point(20, 140);
this.txtHeader.MaxLength = 100;
this.txtHeader.MaxLines = 2;
this.txtHeader.Multiline = true;
this.txtHeader.Name = "txtHeader";
this.txtHeader.Size = new System.Drawing.Size(95, 40);
this.txtHeader.TabIndex = 2;
// 
// lblHeader
// 
this.lblHeader.AutoSize = true;
this.lblHeader.Location = new System.Drawing.Point(12, 124);
this.lblHeader.Name = "lblHeader";
this.lblHeader.Size = new System.Drawing.Size(45, 13);
this.lblHeader.TabIndex = 2;
this.lblHeader.Text = "Header:";
// 
// nupdnDecimal
// 
this.nupdnDecimal.Location = new System.Drawing.Point(20, 258);
this.nupdnDecimal.Maximum = new decimal(new int[] {
10,
0,
0,
0});
this.nupdnDecimal.Name = "nupdnDecimal";
this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
this.nupdnDecimal.TabIndex = 4;
// 
// frmCol6
// 
this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
this.ClientSize = new System.Drawing.Size(372, 535);
this.ControlBox = false;
this.Controls.Add(this.nupdnDecimal);
this.Controls.Add(this.txtHeader);
this.Controls.Add(this.lblHeader);
this.Controls.Add(this.chkbxPLltMDL);
this.Controls.Add(this.txtUnits);
this.Controls.Add(this.lblUnits);
this.Controls.Add(this.lblDecimal);
this.Controls.Add(this.btnReset);
this.Controls.Add(this.lblLocationParameter);
this.Controls.Add(this.atbLocationParameter);
this.Controls.Add(this.lblColumn);
this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
this.Name = "frmCol6";
this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
this.Text = "frmColumnGeneral1";
((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
this.ResumeLayout(false);
this.PerformLayout();

}
#endregion

}
#endregion

}
