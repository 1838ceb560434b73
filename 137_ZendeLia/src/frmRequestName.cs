/******************************************************************************
*
*   Module:     frmRequestName.cs
*
*   Description:   Used to request a name (emply or existing) from the user, used when creating
*     new section/channel names, when copying sections/channels/zones, or when renaming any of those 
*     three items.
*       
*******************************************************************************/

using System;
using System.Linq;
using System.Windows.Forms;

namespace ZendeLia
{

  /// <summary>
  /// Name prompt dialog. The caller sets the flags, StatusText, OriginalName, ProhibitedChars and
  /// atbNameOnButtonClick before showing it, because Load and DoSave read them. The caller then
  /// reads EnteredName when the result is OK.
  /// </summary>
  public class frmRequestName : ZendeLiaForm
  {
    private string _statusText;
    private string _originalName;
    /// <summary>
    /// A null value turns off both the keystroke filter and the prohibited-character check in
    /// DoSave. An empty string turns off the DoSave check.
    /// </summary>
    private string _prohibitedChars;    // a string consisting of all characters that are prohibited
    /// <summary>
    /// Attached to the text box button in Load only when the box is in Modal mode, which happens
    /// when ShowModalButton was true. Assigning it after Load has no effect.
    /// </summary>
    public EventHandler atbNameOnButtonClick;

    // Form Designer
    private System.ComponentModel.IContainer components;
    private ZendeLiaToolStrip toolStrip;
    private MovablePanel movablePanel1;
    private MovableTableLayout movableTableLayout1;
    private Label lblName;
    private ZendeLiaTextBox atbValue;
    
    public bool EnforceUniqueName { get; set; }
    public bool NameMustStartWithLetter { get; set; }
    public bool ShowOriginalName { get; set; }
    /// <summary>
    /// The value is trimmed both ways, and a null assignment becomes an empty box.
    /// </summary>
    public string EnteredName
    {
      get
      {
        return atbValue.Text.Trim();
      }
      set
      {
        var str = value ?? "";
        atbValue.Text = str.Trim();
      }
    }

    public string StatusText
    {
      get
      {
        return _statusText;
      }
      set
      {
        _statusText = value;
      }
    }
    /// <summary>
    /// Stored trimmed, with null stored as "". If the property is never set, the field stays null,
    /// and DoSave then skips the same-as-original check.
    /// </summary>
    public string OriginalName
    {
      get
      {
        return _originalName;
      }
      set
      {
        var str = value ?? "";
        _originalName = str.Trim();
      }
    }
    public string ProhibitedChars
    {
      get
      {
        return _prohibitedChars;
      }
      set
      {
        _prohibitedChars = value;
      }
    }

    /// <summary>
    /// The shorter constructors chain here with a maximum length of Int16.MaxValue (32767) and no
    /// modal button.
    /// </summary>
    public frmRequestName() : this(null, Int16.MaxValue, false) { }
    public frmRequestName(Form Owner) : this(Owner, Int16.MaxValue, false) { }
    public frmRequestName(Form Owner, int MaxLength) : this(Owner, MaxLength, false) { }
    public frmRequestName(Form Owner, int MaxLength, bool ShowModalButton)
    {
      //  This call is required by the Win Form Designer.
      InitializeComponent();

      #region Setup properies and attributes
      DialogResult = DialogResult.None;
      // Owner here is the parameter, which hides the Form property. It is tested before this.Owner
      // is assigned on the next line.
      if (Parent != null || Owner != null)
        StartPosition = FormStartPosition.CenterParent;
      else
        StartPosition = FormStartPosition.WindowsDefaultLocation;

      this.Owner = Owner;
      // Zero or negative falls back to the box's own MaxLength. For example, 0 keeps the box's
      // limit, while 40 limits input to 40 characters.
      atbValue.InnerBox.MaxLength = MaxLength > 0 ? MaxLength : atbValue.MaxLength;
      atbValue.ZendeLia_Mode = ShowModalButton ? ZendeLiaTextBoxMode.Modal : default(ZendeLiaTextBoxMode);
      #endregion
    }

    private void frmRequestName_Load(object sender, System.EventArgs e)
    {
      help.SetHelpKeyword(this, "RequestName.htm");
      // The designer text "Enter a name" stays unless the caller supplied a non-empty status.
      if(!string.IsNullOrEmpty(_statusText))
        toolStrip.ZendeLia_StatusText = _statusText;

      ToolStripButton button = new ToolStripButton();
      button.Name = "btnSave";
      button.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
      button.Image = ZendeLiaImaging.GetOffice2013Image16("save");
      button.Alignment = ToolStripItemAlignment.Right;
      button.Text = "Save";
      button.Click += btnSave_Click;
      toolStrip.Items.Add(button);
      // Same switch as the designer Table layout, so the right-aligned Save button lands at the
      // far end.
      toolStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;

      if (atbValue.ZendeLia_Mode == ZendeLiaTextBoxMode.Modal)
      {
        if (atbNameOnButtonClick != null)
        {
          atbValue.OnButtonClick += atbNameOnButtonClick;
        }
      }

      // Unless ShowOriginalName is set, the box starts empty even when OriginalName is known.
      if (ShowOriginalName)
      {
        if (_prohibitedChars != null)
        {
          // remove any prohibited characters from the original name
          atbValue.Text = OriginalName.Replace(_prohibitedChars.ToArray(), new char[0]);
        }
        else
        {
          atbValue.Text = OriginalName;
        }
      }

    }

    /// <summary>
    /// Escape, the window close box and any other close not made by DoSave all report Cancel.
    /// DoSave's OK is left unchanged.
    /// </summary>
    private void frmRequestName_FormClosing(object sender, FormClosingEventArgs e)
    {
      //Check how is the form closing, if the save button was clicked or not.
      if (DialogResult != DialogResult.OK)
        DialogResult = DialogResult.Cancel;
    }

    /// <summary>
    /// Escape closes the form, and Enter runs the same validation as Save. Keys.Enter and
    /// Keys.Return are the same enum value. Both return true, so the key goes no further; other
    /// keys go to the base handler. Any exception is caught and the key still counts as handled.
    /// </summary>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
      try
      {
        if (keyData == Keys.Escape)
        {
          Close();
        }
        else if (keyData == Keys.Enter || keyData == Keys.Return)
        {
          DoSave();
      }
      else
        return base.ProcessCmdKey(ref msg, keyData);
    	}
    	catch { }
      return true;
    }

    private void btnSave_Click(object sender, System.EventArgs e)
    {
      // Moves focus to the status control, then trims the visible text before validating it.
      toolStrip.ZendeLia_StatusTextControl.Focus();
      atbValue.Text = atbValue.Text.Trim();
      DoSave();
    }

    private void atbValue_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Typed prohibited characters are dropped. Pasted text does not raise KeyPress, so DoSave
      // checks the whole value again.
      e.Handled = _prohibitedChars != null && _prohibitedChars.Contains(e.KeyChar);
    }

    /// <summary>
    ///  Called when the save button has been clicked.
    /// </summary>
    private void DoSave()
    {
      // first make sure all characters in the toolstrip are set (this is required, since we are hiding, and unhiding it.
      toolStrip.ZendeLia_StatusTextControl.Focus();

      // The checks run in this order: empty, prohibited characters, first letter, then same as
      // original. The first failure shows a message and returns, leaving the dialog open for
      // another try.
      string val = atbValue.Text.Trim();

      // It is the responsibility of the caller to determine if a new name is not valid
      // If the user left the field blank, display a message.
      if (string.IsNullOrEmpty(val))
      {
        ZendeLiaMessageBox.Show(this, "Please enter a value.", "Value cannot be empty", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        return;
      }

      // if the visitor adds prohibited characters, display a message, 
      // don't allow it.
      if (!string.IsNullOrEmpty(_prohibitedChars) && val.ContainsAny(_prohibitedChars.ToArray()))
      {
        ZendeLiaMessageBox.Show(this, "Value contains prohibited characters.", "Invalid Value", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        return;
      }

      // Check to make sure it begins with a letter
      if (NameMustStartWithLetter && !Char.IsLetter(val[0]))
      {
        ZendeLiaMessageBox.Show(this, "Value must begin with a letter.", "Invalid Value", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        return;
      }

      // The comparison ignores case, so with an original of "Zone1", entering "zone1" is rejected.
      if (EnforceUniqueName && !string.IsNullOrEmpty(_originalName) &&
        _originalName.Equals(val, StringComparison.OrdinalIgnoreCase))
      {
        ZendeLiaMessageBox.Show(this, "Entered value cannot be the same as the original value '" + _originalName + "'.",
          "Value must be unique", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        return;
      }
      // FormClosing sees OK and leaves it, so ShowDialog returns OK.
      DialogResult = DialogResult.OK;
      Close();
    }

    #region Windows Form Designer generated code

    //Form overrides dispose to clean up the component list.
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

    /// <summary>
    /// A five-column, four-row table with 10-pixel outer columns and rows places the label in
    /// column 1 and the text box in column 2 of row 1. The 100% column and row take the spare
    /// space.
    /// </summary>
    private void InitializeComponent()
    {
      toolStrip = new ZendeLiaToolStrip();
      movablePanel1 = new MovablePanel();
      movableTableLayout1 = new MovableTableLayout();
      lblName = new Label();
      atbValue = new ZendeLiaTextBox();
      movablePanel1.SuspendLayout();
      movableTableLayout1.SuspendLayout();
      SuspendLayout();
      // 
      // toolStrip
      // 
      toolStrip.ZendeLia_IsStatus = true;
      toolStrip.ZendeLia_StatusText = "Enter a name";
      toolStrip.BackColor = System.Drawing.SystemColors.Info;
      toolStrip.GripStyle = ToolStripGripStyle.Hidden;
      toolStrip.LayoutStyle = ToolStripLayoutStyle.Table;
      toolStrip.Location = new System.Drawing.Point(0, 0);
      toolStrip.Name = "toolStrip";
      toolStrip.Padding = new System.Windows.Forms.Padding(7);
      toolStrip.Size = new System.Drawing.Size(384, 30);
      toolStrip.Stretch = true;
      toolStrip.TabIndex = 0;
      // 
      // movablePanel1
      // 
      movablePanel1.Controls.Add(movableTableLayout1);
      movablePanel1.Displayed = true;
      movablePanel1.Dock = DockStyle.Fill;
      movablePanel1.Location = new System.Drawing.Point(0, 30);
      movablePanel1.Name = "movablePanel1";
      movablePanel1.Size = new System.Drawing.Size(384, 82);
      movablePanel1.TabIndex = 1;
      movablePanel1.Text = "movablePanel1";
      // 
      // movableTableLayout1
      // 
      movableTableLayout1.ColumnCount = 5;
      movableTableLayout1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
      movableTableLayout1.ColumnStyles.Add(new ColumnStyle());
      movableTableLayout1.ColumnStyles.Add(new ColumnStyle());
      movableTableLayout1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
      movableTableLayout1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
      movableTableLayout1.Controls.Add(lblName, 1, 1);
      movableTableLayout1.Controls.Add(atbValue, 2, 1);
      movableTableLayout1.Dock = DockStyle.Fill;
      movableTableLayout1.Location = new System.Drawing.Point(0, 0);
      movableTableLayout1.Name = "movableTableLayout1";
      movableTableLayout1.RowCount = 4;
      movableTableLayout1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
      movableTableLayout1.RowStyles.Add(new RowStyle());
      movableTableLayout1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      movableTableLayout1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
      movableTableLayout1.Size = new System.Drawing.Size(384, 82);
      movableTableLayout1.TabIndex = 0;
      // 
      // lblName
      // 
      lblName.AutoSize = true;
      lblName.Dock = DockStyle.Fill;
      lblName.Location = new System.Drawing.Point(13, 10);
      lblName.Name = "lblName";
      lblName.Size = new System.Drawing.Size(38, 26);
      lblName.TabIndex = 0;
      lblName.Text = "Name:";
      lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // atbValue
      // 
      atbValue.Dock = DockStyle.Fill;
      atbValue.Location = new System.Drawing.Point(57, 13);
      atbValue.Name = "atbName";
      atbValue.Size = new System.Drawing.Size(200, 20);
      atbValue.TabIndex = 1;
      atbValue.KeyPress += new KeyPressEventHandler(atbValue_KeyPress);
      // 
      // frmRequestName
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      ClientSize = new System.Drawing.Size(384, 112);
      Controls.Add(movablePanel1);
      Controls.Add(toolStrip);
      KeyPreview = true;
      Name = "frmRequestName";
      Text = "Name";
      FormClosing += new FormClosingEventHandler(frmRequestName_FormClosing);
      Load += new System.EventHandler(frmRequestName_Load);
      movablePanel1.ResumeLayout(false);
      movableTableLayout1.ResumeLayout(false);
      movableTableLayout1.PerformLayout();
      ResumeLayout(false);
      PerformLayout();
    }
    #endregion
  }
}
