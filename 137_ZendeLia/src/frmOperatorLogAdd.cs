/*
 * Collects a new operator log book entry (a facility, a date/time and free note text) and, on
 * Save, builds an RTF note that the caller reads through NoteText. The constructor resolves the
 * facility directory from the given name. Load adds the Save button to the status strip, and each
 * input change calls Verify, which enables Save only while all inputs are valid. Picking a
 * facility through atbFacility replaces FacDir and may set a permission error that keeps Save
 * disabled. A close that does not come from Save leaves DialogResult as Cancel, so callers should
 * read NoteText only after OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace ZendeLia
{
    public class frmOperatorLogAdd : ZendeLiaForm
    {
        #region Public Properties

        /// <summary>
        /// Directory of the chosen facility, first resolved from the constructor's name and
        /// replaced whenever another facility is picked.
        /// </summary>
        public string FacDir
        {
            get { return _facDir; }
        }

        public DateTime NoteDate
        {
            get { return _noteDate; }
            // Setting the date also shows it in atbDate in the user's date/time format, so a
            // caller can preset a date that the next Verify counts as chosen.
            set
            {
                _noteDate = value;
                atbDate.Text = value.ToString( userVars.dateTimeFormat );
            }
        }

        public string NoteText
        {
            get
            {
                // Empty until Save, which clears the builder and refills it, so the text reflects
                // only the last Save.
                return _rtf.ToString();
            }
        }

        #endregion

        #region Private Classes and Data Members

        private string       _facDir = "";
        private ToolStripButton btnSave;
        private DateTime     _noteDate;
        /// <summary>
        /// Builds the RTF body of the entry; it is written only in btnSave_Click.
        /// </summary>
        private ZendeLiaRTF    _rtf = new ZendeLiaRTF();

        #endregion

        #region Constructors and Dispose

        public frmOperatorLogAdd( string FacName )
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Starts as None so that FormClosing can tell a Save close (OK) from any other close.
            DialogResult = DialogResult.None;
            StartPosition = (Parent != null || Owner != null) ? 
                FormStartPosition.CenterParent : 
                FormStartPosition.CenterScreen;
            // Looks up the facility's directory from its name, passing null for both extra
            // arguments.
            _facDir = dataFacility.FacilityDir( FacName, null, null );
            atbFacility.Text = FacName;
        }
        
        #endregion
        #region Control Events

        private void frmOperatorNoteAdd_Load( object sender, EventArgs e )
        {
            // Add to the help string array.
            help.SetHelpKeyword( this, "Add_Operator_Log.htm" );

            // Add controls to the tool strip that are not already on it.
            btnSave              = new ToolStripButton();
            btnSave.Name         = "btnSave";
            btnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            btnSave.Image        = ZendeLiaImaging.GetOffice2013Image16("Save");
            btnSave.ImageAlign   = System.Drawing.ContentAlignment.MiddleLeft;
            btnSave.Alignment    = ToolStripItemAlignment.Right;
            btnSave.Text         = "Save";
            btnSave.Click       += new EventHandler( btnSave_Click );
            // The Save button exists only from this point on; Verify reads it, so the Verify call
            // below sets its first enabled state.
            statusBar_Main.Items.Add( btnSave );

            // Set the layout priority of the status bar and status text.
            statusBar_Main.LayoutStyle   = ToolStripLayoutStyle.HorizontalStackWithOverflow; 
            statusBar_Main.ZendeLia_StatusText = "Add new Operator Log Book entry.";

            Verify();
        }

        private void frmOperatorNoteAdd_Shown( object sender, EventArgs e )
        {
            base.LoadLayout( Name );
        }

        private void frmOperatorNoteAdd_FormClosing( object sender, FormClosingEventArgs e )
        {
            // Any close not caused by Save, such as the window's close box, reports Cancel to the
            // caller.
            if( DialogResult != DialogResult.OK )
                DialogResult = DialogResult.Cancel;

            base.SaveLayout( Name );
        }

        private void btnSave_Click( object sender, System.EventArgs e )
        {
            // Clearing first means a repeated Save never stacks two entries; the text written
            // below is stamped with the current time and user name ahead of the note, and the
            // doubled braces in the format string give literal braces.
            _rtf.Clear();
            DateTime temporary = _noteDate;

            // If no time is provided, default it to the end of the specified date period.
            if( temporary.Hour == 0 && temporary.Minute == 0 && temporary.Second == 0 && temporary.Millisecond == 1 )
                temporary = temporary.AddDays( -1 ).AddMilliseconds( -1 );

            // Update the operator log book entry.
            _rtf.AppendFormat( ZendeLiaRTF.RtfFormat.None,
                               "{{Entered on {0} by {1}}}\r\n{2}",
                               DateTime.Now, ZendeLiaLicense.UserName, txtNote.Text );

            // OK tells FormClosing to keep the result, and tells the caller that NoteText now
            // holds the entry.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void atbFacility_OnButtonClick( object sender, System.EventArgs e )
        {
            // Shows the facility picker; a null row means nothing was chosen, and the current
            // facility and directory stay as they are.
            DataRow row = new dataFacility().GetSelectedItem( this );

            if( row != null )
            {
                // Clears any earlier permission error before the newly chosen facility is checked.
                errorProvider.SetError( atbFacility, null );
                _facDir = row["Directory"] as string;
                atbFacility.Text = row["FacName"] as string;

                // If the AMS_User does not have at least read/write permissions, disallow setting facility/equipment.
                if( dataUserSecurity.GetSecurityType( atbFacility.Text, SecuritySection.Operator10Notes ) < SecurityType.AddEdit )
                    errorProvider.SetError( atbFacility, "No permission" );

                // Re-evaluates Save, which stays disabled while the No permission error is set.
                Verify();
            }
        }

        private void atbDate_OnButtonClick( object sender, System.EventArgs e )
        {
            // The calendar accepts either a bare date or a date with a time.
            using( Calendar calendar = new Calendar( "Operator Log Book Entry","date/time for log entry.",false ) )
            {
                calendar.Type = Calendar.DateType.DateOrDateTime;
                if( FormEx.ShowDialog( calendar, this ) == DialogResult.OK )
                {
                    // A value of exactly 00:00:00.001 marks a date without a time. It is moved
                    // back one day and one millisecond, so day D at 00:00:00.001 is shown as the
                    // midnight that starts day D-1.
                    DateTime temporary = calendar.DateTime;

                    // If no time is provided, default it to the end of the specified date period.
                    if( temporary.Hour == 0 && temporary.Minute == 0 && temporary.Second == 0 && temporary.Millisecond == 1 )
                        temporary = temporary.AddDays( -1 ).AddMilliseconds( -1 );

                    // The raw calendar value is stored; only the displayed text uses the adjusted
                    // value.
                    _noteDate = calendar.DateTime;
                    atbDate.Text = temporary.ToString( userVars.dateTimeFormat );
                    Verify();
                }
            }
        }

        #endregion
        #region Methods and Event Handlers

        private void txtNote_TextChanged( object sender, System.EventArgs e )
        {
            Verify();
        }

        /// <summary>
        /// Save is enabled only when a facility is shown with no error against it, a date has been
        /// picked (not the default DateTime), and the note has non-whitespace text. This relies on
        /// Load having created btnSave.
        /// </summary>
        private void Verify()
        {
            btnSave.Enabled = !string.IsNullOrEmpty( atbFacility.Text ) && 
                              string.IsNullOrEmpty( errorProvider.GetError( atbFacility ) ) &&
                              _noteDate != default( DateTime ) &&
                              !string.IsNullOrEmpty( txtNote.Text.Trim() );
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
        private ZendeLiaToolStrip statusBar_Main;
        private MovablePanel movablePanel1;
        private MovableTableLayout movableTableLayout1;
        private System.Windows.Forms.TextBox txtNote;
        private System.Windows.Forms.Label label1;
        private ZendeLiaTextBox atbFacility;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private ZendeLiaTextBox atbDate;
        private System.Windows.Forms.Label lblDate;
        
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.statusBar_Main = new ZendeLia.ZendeLiaToolStrip();
            this.movablePanel1 = new ZendeLia.MovablePanel();
            this.movableTableLayout1 = new ZendeLia.MovableTableLayout();
            this.atbDate = new ZendeLia.ZendeLiaTextBox();
            this.lblDate = new System.Windows.Forms.Label();
            this.txtNote = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.atbFacility = new ZendeLia.ZendeLiaTextBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.movablePanel1.SuspendLayout();
            this.movableTableLayout1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // statusBar_Main
            // 
            this.statusBar_Main.ZendeLia_IsStatus = true;
            this.statusBar_Main.ZendeLia_StatusText = "Add new Operator Log Book entry.";
            this.statusBar_Main.BackColor = System.Drawing.SystemColors.Info;
            this.statusBar_Main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.statusBar_Main.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.statusBar_Main.Location = new System.Drawing.Point(0, 0);
            this.statusBar_Main.Name = "statusBar_Main";
            this.statusBar_Main.Padding = new System.Windows.Forms.Padding(7);
            this.statusBar_Main.Size = new System.Drawing.Size(384, 30);
            this.statusBar_Main.Stretch = true;
            this.statusBar_Main.TabIndex = 0;
            // 
            // movablePanel1
            // 
            this.movablePanel1.Controls.Add(this.movableTableLayout1);
            this.movablePanel1.Displayed = true;
            this.movablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movablePanel1.Location = new System.Drawing.Point(0, 30);
            this.movablePanel1.Name = "movablePanel1";
            this.movablePanel1.Size = new System.Drawing.Size(384, 411);
            this.movablePanel1.TabIndex = 1;
            this.movablePanel1.Text = "movablePanel1";
            // 
            // movableTableLayout1
            // 
            this.movableTableLayout1.ColumnCount = 5;
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.Controls.Add(this.atbDate, 2, 2);
            this.movableTableLayout1.Controls.Add(this.lblDate, 1, 2);
            this.movableTableLayout1.Controls.Add(this.txtNote, 1, 4);
            this.movableTableLayout1.Controls.Add(this.label1, 1, 1);
            this.movableTableLayout1.Controls.Add(this.atbFacility, 2, 1);
            this.movableTableLayout1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableTableLayout1.Location = new System.Drawing.Point(0, 0);
            this.movableTableLayout1.Name = "movableTableLayout1";
            this.movableTableLayout1.RowCount = 6;
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.Size = new System.Drawing.Size(384, 411);
            this.movableTableLayout1.TabIndex = 0;
            // 
            // atbDate
            // 
            this.atbDate.ZendeLia_DisplayHourly = true;
            this.atbDate.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Calendar;
            this.atbDate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbDate.Dock = System.Windows.Forms.DockStyle.Left;
            this.atbDate.Location = new System.Drawing.Point(80, 39);
            this.atbDate.Name = "atbDate";
            this.atbDate.ReadOnly = true;
            this.atbDate.Size = new System.Drawing.Size(150, 20);
            this.atbDate.TabIndex = 3;
            this.atbDate.OnButtonClick += new System.EventHandler(this.atbDate_OnButtonClick);
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDate.Location = new System.Drawing.Point(13, 36);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(61, 26);
            this.lblDate.TabIndex = 2;
            this.lblDate.Text = "Date/Time:";
            this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtNote
            // 
            this.movableTableLayout1.SetColumnSpan(this.txtNote, 3);
            this.txtNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNote.Location = new System.Drawing.Point(13, 75);
            this.txtNote.Multiline = true;
            this.txtNote.Name = "txtNote";
            this.txtNote.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNote.Size = new System.Drawing.Size(358, 323);
            this.txtNote.TabIndex = 6;
            this.txtNote.TextChanged += new System.EventHandler(this.txtNote_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(13, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 26);
            this.label1.TabIndex = 0;
            this.label1.Text = "Facility:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // atbFacility
            // 
            this.atbFacility.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbFacility.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbFacility.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbFacility.Location = new System.Drawing.Point(80, 13);
            this.atbFacility.Name = "atbFacility";
            this.atbFacility.ReadOnly = true;
            this.atbFacility.Size = new System.Drawing.Size(250, 20);
            this.atbFacility.TabIndex = 1;
            this.atbFacility.OnButtonClick += new System.EventHandler(this.atbFacility_OnButtonClick);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // frmOperatorLogAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 441);
            this.Controls.Add(this.movablePanel1);
            this.Controls.Add(this.statusBar_Main);
            this.KeyPreview = true;
            this.Name = "frmOperatorLogAdd";
            this.Text = "Add Operator Log Book Entry";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmOperatorNoteAdd_FormClosing);
            this.Load += new System.EventHandler(this.frmOperatorNoteAdd_Load);
            this.Shown += new System.EventHandler(this.frmOperatorNoteAdd_Shown);
            this.movablePanel1.ResumeLayout(false);
            this.movableTableLayout1.ResumeLayout(false);
            this.movableTableLayout1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
