/*
 * Appends a follow-up to an existing operator log book entry that is given as RTF text. The
 * constructor seeds the RTF builder with the current entry. Load shows that entry read-only and
 * adds the Save button. Save extends the builder with a stamped appended note, optionally first
 * replacing the old entry with a struck-out plain-text copy. The caller reads the combined RTF
 * through NoteText after the dialog returns OK; any other close reports Cancel.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace ZendeLia
{
	public class frmOperatorLogAppend : ZendeLiaForm
	{
        #region Private Classes and Data Members

        private ToolStripButton btnSave;
        /// <summary>
        /// Holds the current entry from construction onward; on Save it becomes the full combined
        /// entry.
        /// </summary>
        private ZendeLiaRTF _rtf;
        #endregion

        #region Public Properties

        public string NoteText
        {
            get
            {
                // Before Save, this returns the unchanged entry that was passed to the
                // constructor.
                return _rtf.ToString();
            }
        }
        #endregion

        #region Constructors and Dispose
        public frmOperatorLogAppend( string CurrentEntry )
        {
            InitializeComponent();
            DialogResult = DialogResult.None;
            StartPosition = (Parent != null || Owner != null) ? 
                FormStartPosition.CenterParent : 
                FormStartPosition.CenterScreen;
            // Seeds the builder with the existing entry, which Load displays and Save extends.
            this._rtf = new ZendeLiaRTF( CurrentEntry );
        }
        #endregion
        #region Control Events

        private void frmOperatorLogAppend_Load( object sender, EventArgs e )
        {
            // Get the form's Icon.
            Icon = ZendeLiaImaging.IconFromImage( ZendeLiaImaging.GetOffice2013Image16( "content" ) );

            // Add to the help string array.
            help.SetHelpKeyword( this, "Append_Operator_Log.htm" );

            // Add controls to the status strip that are not already on it.
            btnSave              = new ToolStripButton();
            btnSave.Name         = "btnSave";
            btnSave.Image        = ZendeLiaImaging.GetOffice2013Image16( "Save" );
            btnSave.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            btnSave.Alignment    = ToolStripItemAlignment.Right;
            btnSave.Text         = "Save";
            btnSave.Click       += new EventHandler( btnSave_Click );
            toolStrip.Items.Add( btnSave );

            // Set the layout priority of the status bar and status text.
            toolStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;

            // Populate the current RTF text.
            rtbCurrentEntry.Rtf = this._rtf.ToString();
        }

        private void frmOperatorLogAppend_Shown( object sender, EventArgs e )
        {
            LoadLayout( Name );
        }

        private void frmOperatorLogAppend_FormClosing( object sender, FormClosingEventArgs e )
        {
            // The layout is saved first; after that, a close not caused by Save reports Cancel.
            SaveLayout( Name );

            if( DialogResult != DialogResult.OK )
                DialogResult = DialogResult.Cancel;
        }

        private void btnSave_Click( object sender, System.EventArgs e )
        {
            // Add the strike tag.
            if( chkbxStrikeout.Checked == true )
            {
                // Strike-out rebuilds the entry from the box's plain text, so the old entry's
                // formatting is dropped and the whole text sits between RTF \strike and \strike0.
                // Without strike-out, the builder keeps the original RTF unchanged.
                _rtf.Clear();
                _rtf.RtfString.Append( @"\strike " );
                _rtf.AppendText( this.rtbCurrentEntry.Text );
                _rtf.RtfString.Append( @"\strike0 " );
            }
            
            // Update the operator log book entry.
            _rtf.RtfString.Append( @"\line \line " );
            // Two RTF line breaks, added just above, separate the old entry from the new text,
            // which carries the current time, the user name and the typed note.
            _rtf.AppendFormat( ZendeLiaRTF.RtfFormat.None, 
                               "{{Appended on {0} by {1}}}\r\n{2}",
                               DateTime.Now, ZendeLiaLicense.UserName, this.txtAppendedEntry.Text );

            // OK signals to FormClosing and to the caller that NoteText now holds the combined
            // entry.
            DialogResult = DialogResult.OK;
            Close();
        }
        #endregion
        #region Methods and Event Handlers
        private void SetSaveButtonEnable()
        {
            // Enabled for any non-empty appended text; whitespace alone counts as text here.
            btnSave.Enabled = !String.IsNullOrEmpty( txtAppendedEntry.Text );
        }
        #endregion
        #region Auto Generated Code
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
                components.Dispose();
            
            base.Dispose( disposing );
        }

        private System.ComponentModel.IContainer components;
        private ZendeLiaToolStrip toolStrip;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblCurrentEntry;
        private System.Windows.Forms.CheckBox chkbxStrikeout;
        private System.Windows.Forms.Label lblAppendEntry;
        private System.Windows.Forms.TextBox txtAppendedEntry;
        private System.Windows.Forms.RichTextBox rtbCurrentEntry;
        
        private void InitializeComponent()
        {
            this.toolStrip = new ZendeLia.ZendeLiaToolStrip();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblCurrentEntry = new System.Windows.Forms.Label();
            this.chkbxStrikeout = new System.Windows.Forms.CheckBox();
            this.lblAppendEntry = new System.Windows.Forms.Label();
            this.txtAppendedEntry = new System.Windows.Forms.TextBox();
            this.rtbCurrentEntry = new System.Windows.Forms.RichTextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.ZendeLia_IsStatus = true;
            this.toolStrip.ZendeLia_StatusText = "Append a new log book entry to the current entry.";
            this.toolStrip.BackColor = System.Drawing.SystemColors.Info;
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Padding = new System.Windows.Forms.Padding(7);
            this.toolStrip.Size = new System.Drawing.Size(584, 30);
            this.toolStrip.Stretch = true;
            this.toolStrip.TabIndex = 0;
            this.toolStrip.Text = "zendeLiaToolStrip1";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.Controls.Add(this.lblCurrentEntry, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.chkbxStrikeout, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblAppendEntry, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.txtAppendedEntry, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.rtbCurrentEntry, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 30);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(584, 332);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // lblCurrentEntry
            // 
            this.lblCurrentEntry.AutoSize = true;
            this.lblCurrentEntry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCurrentEntry.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentEntry.Location = new System.Drawing.Point(13, 10);
            this.lblCurrentEntry.Name = "lblCurrentEntry";
            this.lblCurrentEntry.Size = new System.Drawing.Size(212, 23);
            this.lblCurrentEntry.TabIndex = 0;
            this.lblCurrentEntry.Text = "Current Operator Log Book Entry:";
            this.lblCurrentEntry.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkbxStrikeout
            // 
            this.chkbxStrikeout.AutoSize = true;
            this.chkbxStrikeout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkbxStrikeout.Location = new System.Drawing.Point(261, 13);
            this.chkbxStrikeout.Name = "chkbxStrikeout";
            this.chkbxStrikeout.Size = new System.Drawing.Size(184, 17);
            this.chkbxStrikeout.TabIndex = 1;
            this.chkbxStrikeout.Text = "Strike-out Current Entry on Save";
            this.chkbxStrikeout.UseVisualStyleBackColor = true;
            // 
            // lblAppendEntry
            // 
            this.lblAppendEntry.AutoSize = true;
            this.lblAppendEntry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAppendEntry.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAppendEntry.Location = new System.Drawing.Point(13, 176);
            this.lblAppendEntry.Name = "lblAppendEntry";
            this.lblAppendEntry.Size = new System.Drawing.Size(212, 13);
            this.lblAppendEntry.TabIndex = 3;
            this.lblAppendEntry.Text = "Appended Operator Log Book Entry:";
            // 
            // txtAppendedEntry
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.txtAppendedEntry, 4);
            this.txtAppendedEntry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAppendedEntry.Location = new System.Drawing.Point(13, 192);
            this.txtAppendedEntry.Multiline = true;
            this.txtAppendedEntry.Name = "txtAppendedEntry";
            this.txtAppendedEntry.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtAppendedEntry.Size = new System.Drawing.Size(558, 127);
            this.txtAppendedEntry.TabIndex = 4;
            // 
            // rtbCurrentEntry
            // 
            this.rtbCurrentEntry.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanel1.SetColumnSpan(this.rtbCurrentEntry, 4);
            this.rtbCurrentEntry.DetectUrls = false;
            this.rtbCurrentEntry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbCurrentEntry.Location = new System.Drawing.Point(13, 36);
            this.rtbCurrentEntry.Name = "rtbCurrentEntry";
            this.rtbCurrentEntry.ReadOnly = true;
            this.rtbCurrentEntry.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.rtbCurrentEntry.Size = new System.Drawing.Size(558, 127);
            this.rtbCurrentEntry.TabIndex = 5;
            this.rtbCurrentEntry.Text = "";
            // 
            // frmOperatorLogAppend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 362);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.toolStrip);
            this.KeyPreview = true;
            this.Name = "frmOperatorLogAppend";
            this.Text = "Append Operator Log Book Entry";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmOperatorLogAppend_FormClosing);
            this.Load += new System.EventHandler(this.frmOperatorLogAppend_Load);
            this.Shown += new System.EventHandler(this.frmOperatorLogAppend_Shown);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
