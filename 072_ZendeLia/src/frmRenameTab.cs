/*
 * Shows a dialog that asks for a new tab name, prefilled with the current one and exposed through
 * NewName. On load it adds an image-only OK button to the status strip and, for Pervasive or SQL
 * Server, caps the text box length from the schema of the ViewPages PageName column. The OK button
 * and the Enter key both run DoSave, which rejects an empty name or else sets DialogResult to OK
 * and closes. Escape closes the form without setting a result here.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
namespace ZendeLia {
    public partial class frmRenameTab : ZendeLiaForm {
        #region Internal Properties
        /// <summary>
        /// Reads the text box live, so it returns whatever is typed at the moment it is read,
        /// whether or not the dialog was confirmed.
        /// </summary>
        public string NewName {
            get {
                return this.atbNewName.Text;
            }
        }
        #endregion Internal Properties
        public frmRenameTab( string CurrentName ) {
            InitializeComponent();
            this.DialogResult = System.Windows.Forms.DialogResult.None;
            // This runs inside the constructor, so an Owner that the caller assigns after
            // construction doesn't change the choice made here.
            this.StartPosition = this.Parent != null || this.Owner != null ? System.Windows.Forms.FormStartPosition.CenterParent : System.Windows.Forms.FormStartPosition.CenterScreen;
            // A null or empty CurrentName leaves the box blank.
            if( !string.IsNullOrEmpty( CurrentName ) ) {
                this.atbNewName.Text = CurrentName;
            }
        }
        private void frmRenameTab_Load( object sender, EventArgs e ) {
            this.help.SetHelpKeyword( this, "Add_Page.htm#rename" );
            ToolStripButton btn = new ToolStripButton();
            btn.Name = "btnOK";
            btn.Image = ZendeLiaImaging.GetOffice2013Image16( "CheckBox" );
            btn.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btn.ImageAlign = ContentAlignment.MiddleCenter;
            btn.Alignment = ToolStripItemAlignment.Right;
            btn.Click += new EventHandler( btnOK_Click );
            this.statusBar_Main.Items.Add( btn );
            // ToolStrip honours an item's Right alignment only in HorizontalStackWithOverflow, so
            // the layout is switched after the button is added.
            this.statusBar_Main.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            #region Get MaxLength
            // Any other provider type keeps the text box's default MaxLength.
            switch( userVars.providerType ) {
                case DBProviderType.Pervasive: {
                        using( Sql sql = new Sql() ) {
                            if( sql != null && sql.ConnectionOpen ) {
                                string strSql = "SELECT Xf$Id FROM X$File WHERE Xf$Name = 'ViewPages'";    //$NON-NLS-1$
                                int fileID = sql.ReadInt( strSql );
                                // A file id of zero or less means no ViewPages entry was found, so
                                // the limit stays unchanged.
                                if( fileID > 0 ) {
                                    strSql = "SELECT Xe$Size FROM X$Field WHERE Xe$Name='PageName' AND Xe$File = @id";
                                    int fieldSize = sql.ReadInt( strSql, new SqlParams( "@id", fileID, SqlDbType.Int ) );
                                    if( fieldSize > 0 ) {
                                        // The stored size is reduced by one; for example, a size
                                        // of 31 allows 30 characters.
                                        this.atbNewName.InnerBox.MaxLength = fieldSize - 1;
                                    }
                                }
                            }
                        }
                    }
                    break;
                case DBProviderType.SqlServer: {
                        using( Sql sql = new Sql() ) {
                            string strSql = "SELECT CHARACTER_MAXIMUM_LENGTH FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'ViewPages' AND COLUMN_NAME = 'PageName'";    //$NON-NLS-1$
                            int fieldSize = sql.ReadInt( strSql );
                            if( fieldSize > 0 ) {
                                this.atbNewName.InnerBox.MaxLength = fieldSize;
                            }
                        }
                    } break;
            }
            #endregion Get MaxLength
        }
        private void btnOK_Click( object sender, EventArgs e ) {
            this.DoSave();
        }
        private void DoSave() {
            this.statusBar_Main.ZendeLia_StatusTextControl.Focus();
            // New Name cannot be blank.
            // Click OK to continue
            if( string.IsNullOrEmpty( this.atbNewName.Text ) ) {
                // Only an empty string is rejected; a name made only of spaces passes.
                ZendeLiaMessageBox.Show( this, "New Name cannot be blank.\\Click OK to continue", null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
                return;
            }
            this.statusBar_Main.ZendeLia_StatusTextControl.Focus();
            DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }
        /// <summary>
        /// Returning true marks Escape and Return as handled, so they don't reach the focused
        /// control. Any exception thrown while handling them is swallowed.
        /// </summary>
        protected override bool ProcessCmdKey( ref Message msg, Keys keyData ) {
            try {
                if( keyData == Keys.Escape ) {
                    this.Close();
                } else if( keyData == Keys.Return || keyData == Keys.Return ) {
                    this.DoSave();
                } else {
                    return base.ProcessCmdKey( ref msg, keyData );
                }
            } catch { /* ignore errors */ }
            return true;
        }
    }
}
