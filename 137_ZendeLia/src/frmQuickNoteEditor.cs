/******************************************************************************
*
*	Module:		frmQuickNoteEditor.cs
*
*	Description:	This screen provides a text editor to quickly enter notes
*				and link those notes to various objects.
*				
*******************************************************************************/
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ZendeLia
{

  /// <summary>
  /// Modal note dialog. The caller passes the note context and the starting text, shows the form,
  /// and reads NoteText only when the result is OK, which only the Save button sets.
  /// </summary>
  public class frmQuickNoteEditor : ZendeLiaForm
  {

    private System.ComponentModel.IContainer components;
    private ZendeLiaToolStrip statusBar_Main;
    private TextBox txtNote;
    private Panel panel1;
    private string _fac;
    private string _loc;
    private string _par;
    private string _date;
    private string _data;

    /// <summary>
    /// Reads the text box directly, so the value reflects whatever is typed at the moment of the
    /// call.
    /// </summary>
    public string NoteText { get { return txtNote.Text; } }

    public frmQuickNoteEditor(string Fac, string Loc, string Par, string Date, string Data, string Note)
    {
      InitializeComponent();

      // The first five params are shown in the status bar.
      // Fac = Facility to create note for
      // Loc = Location to create note for
      // Par = Parameter to create note for
      // Date = Date of data point
      // Data = Data text
      // Note = Note text

      DialogResult = DialogResult.None;
      if (ParentForm != null)
        StartPosition = FormStartPosition.CenterScreen;
      else
        StartPosition = FormStartPosition.CenterParent;

      // These values are only stored here. Load formats them into the status bar, while Note goes
      // straight into the text box.
      _fac = Fac;
      _loc = Loc;
      _par = Par;
      _date = Date;
      _data = Data;
      txtNote.Text = Note;
    }

    private void frmQuickNoteEditor_Load(object sender, System.EventArgs e)
    {
      Icon = ZendeLiaImaging.IconFromImage(ZendeLiaImaging.GetOffice2013Image16("notes"));

      help.SetHelpKeyword(this, "QuickNoteEditor.htm");
      // Facility, location and parameter share the first line, separated by colons, and the date
      // and data each get their own line. Only the facility code is passed through
      // dataFacility.FacilityName before display.
      statusBar_Main.ZendeLia_StatusText = string.Format("{0}:{1}:{2}\n{3}\n{4}",
        dataFacility.FacilityName(_fac, null), _loc, _par, _date, _data);

      ToolStripButton button = new ToolStripButton();
      button.Name = "btnSave";
      button.Image = ZendeLiaImaging.GetOffice2013Image16("save");
      button.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
      button.Alignment = ToolStripItemAlignment.Right;
      button.Text = "Save";
      button.Click += btnSave_Click;
      statusBar_Main.Items.Add(button);
      // The designer sets Table layout. Item Alignment.Right is honoured only under
      // HorizontalStackWithOverflow, so this switch is what pushes Save to the right edge.
      statusBar_Main.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
    }

    private void btnSave_Click(object sender, System.EventArgs e)
    {
      // Setting OK before Close makes ShowDialog return OK to the caller.
      DialogResult = DialogResult.OK;
      Close();
    }
    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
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
    /// A 30-pixel status strip is docked at the top, and a multiline box fills a padded panel below
    /// it. Return inserts new lines, lines do not wrap, and only a vertical scroll bar is shown.
    /// </summary>
    private void InitializeComponent()
    {
      statusBar_Main = new ZendeLiaToolStrip();
      this.txtNote = new System.Windows.Forms.TextBox();
      this.panel1 = new System.Windows.Forms.Panel();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // statusBar_Main
      // 
      statusBar_Main.ZendeLia_IsStatus = true;
      statusBar_Main.ZendeLia_StatusText = "Ready.";
      statusBar_Main.BackColor = System.Drawing.SystemColors.Info;
      statusBar_Main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      statusBar_Main.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
      statusBar_Main.Location = new System.Drawing.Point(0, 0);
      statusBar_Main.Name = "statusBar_Main";
      statusBar_Main.Padding = new System.Windows.Forms.Padding(7);
      statusBar_Main.Size = new System.Drawing.Size(484, 30);
      statusBar_Main.Stretch = true;
      statusBar_Main.TabIndex = 0;
      // 
      // txtNote
      // 
      this.txtNote.AcceptsReturn = true;
      this.txtNote.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtNote.Location = new System.Drawing.Point(5, 5);
      this.txtNote.Multiline = true;
      this.txtNote.Name = "txtNote";
      this.txtNote.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.txtNote.Size = new System.Drawing.Size(474, 222);
      this.txtNote.TabIndex = 1;
      this.txtNote.WordWrap = false;
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.txtNote);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel1.Location = new System.Drawing.Point(0, 30);
      this.panel1.Name = "panel1";
      this.panel1.Padding = new System.Windows.Forms.Padding(5);
      this.panel1.Size = new System.Drawing.Size(484, 232);
      this.panel1.TabIndex = 2;
      // 
      // frmQuickNoteEditor
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(484, 262);
      this.Controls.Add(this.panel1);
      this.Controls.Add(statusBar_Main);
      this.KeyPreview = true;
      this.Name = "frmQuickNoteEditor";
      this.Text = "Quick Note Editor";
      this.Load += new System.EventHandler(this.frmQuickNoteEditor_Load);
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

  }
}
