/*
 * Lets the user pick databases on the current server and check them for migration to a destination
 * server under a new keycode. The constructor parses the keycode into `_keycodeMembers`, whose
 * provider type and license number steer the rest of the form. Load fills the source and
 * destination labels, adds a disabled Start button, and builds the image list and tooltip before
 * `InitGrid` needs them. `InitGrid` then fills a six-column grid with one row per source database.
 * After that, grid edits and destination-server changes call `CheckDestNames` and
 * `VerifyReadiness`, while the Progress column is painted from `_migrationInfo.Statuses` keyed by
 * row index. Closing disposes the drawing objects and leaves `DialogResult` as OK or Cancel.
 */
#region Using declarations

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;
using C1.Win.C1FlexGrid;

#endregion

namespace ZendeLia
{
	public partial class frmDBMigrate : ZendeLiaForm
	{
		#region Constructors (1)

		/// <summary>
		/// Throws `ArgumentException` on a null or empty keycode before any control exists.
		/// Otherwise it stores the keycode and parses it with `KeyCodeValidate` against the running
		/// package type and major release.
		/// </summary>
		public frmDBMigrate( string NewKeycode )
		{
			if( string.IsNullOrEmpty( NewKeycode ) )
				throw new ArgumentException( "Parameter 'NewKeycode' cannot be null or empty.", "NewKeycode" );

			InitializeComponent();
			// Starting at None means FormClosing turns the result into Cancel unless something has
			// set it to OK.
			DialogResult = DialogResult.None;

			// Centres on a parent or owner if either is already set, otherwise on the screen.
			StartPosition = Parent != null || Owner != null ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;

			_newKC = NewKeycode;
			_keycodeMembers = ZendeLiaLicense.KeyCodeValidate( _newKC, ZendeLiaLicense.ActualPackageType, ( ushort )ZendeLiaLicense.ActualReleaseMajor );

			// The second error provider gets a warning icon made from a 16-pixel image, so its
			// marks look different from those of `errorProvider`.
			errorProvider2.Icon = Icon.FromHandle( SharedResources.Properties.Resources.WarningPNG16x.GetHicon() );
		}

		#endregion Constructors

		#region Fields

		/// <summary>
		/// `ProviderType` picks the destination provider shown in Load. `LicenseNum` names the
		/// source license database and filters which source databases get rows.
		/// </summary>
		ZendeLiaLicense.KeyCodeMembers _keycodeMembers;
		/// <summary>
		/// Filled in `InitGrid` only when the destination server is reachable; otherwise it stays
		/// empty. Names are lower-cased, and source names are lower-cased before the lookup, so
		/// matching ignores case.
		/// </summary>
		List<string> _destDbList = new List<string>();
		/// <summary>
		/// Created once in `InitGrid`. Disabled greys out rows that cannot be migrated, and the
		/// colours back the Progress cell states.
		/// </summary>
		CellStyle _styleDisabled, _styleGreen, _styleYellow, _styleOrange, _styleRed;
        ImageList _imgList;
		/// <summary>
		/// `Statuses` is indexed by grid row number, and OwnerDrawCell reads it only for rows where
		/// `ContainsRow` is true.
		/// </summary>
		MigrationInfo _migrationInfo = new MigrationInfo();
		string _newKC = "";
		ToolStripButton btnStart;
        ToolTip toolTip;
		/// <summary>
		/// The bottom-right corner of the Status cell whose tooltip was last shown; MouseMove
		/// compares it to tell whether the pointer is on a different cell.
		/// </summary>
		Point _toolTipLocation;
		/// <summary>
		/// Both are created at the end of Load and disposed in FormClosing.
		/// </summary>
		Bitmap _progressBmp;
		Pen _progressPen;
        
		public string DestinationServer = "";
        

		private System.ComponentModel.IContainer components;
		private ZendeLiaToolStrip toolStrip;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.Label lblSourceHeading;
		private System.Windows.Forms.Label lblSourceProviderData;
		private System.Windows.Forms.Label lblSourceLicense;
		private System.Windows.Forms.Label lblSourceServer;
		private System.Windows.Forms.Label lblSourceServerData;
		private System.Windows.Forms.Label lblSourceLicenseData;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label lblDestHeading;
		private System.Windows.Forms.Label lblDestProviderData;
		private System.Windows.Forms.Label lblDestPath;
		private System.Windows.Forms.Label lblDestServer;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
		private ZendeLiaTextBox atbDestServer;
		private ZendeLiaTextBox atbDestPath;
		private System.Windows.Forms.CheckBox chkSelectAll;
		private C1.Win.C1FlexGrid.C1FlexGrid flexGrid;
		private System.Windows.Forms.Label lblSourceProvider;
		private System.Windows.Forms.Label lblDestProvider;
		private System.Windows.Forms.ErrorProvider errorProvider;
		private System.Windows.Forms.Label lblDestLicense;
		private System.Windows.Forms.Label lblDestLicenseData;
		private System.Windows.Forms.ErrorProvider errorProvider2;

		#endregion Fields

		#region Methods

		/// <summary>
		/// Clears the server error, then opens the server picker. Only a returned row leads to
		/// server validation and a recheck of destination names, but the readiness check runs
		/// either way.
		/// </summary>
		private void atbDestServer_OnButtonClick( object sender, EventArgs e )
		{
			errorProvider.SetError( atbDestServer, null );
			DataRow row = new dataServer().GetSelectedItem( this );
			if( row != null )
			{
				ValidateServer( row ["Server"] as string );
				CheckDestNames();
			}

			VerifyReadiness();
		}

		/// <summary>
		/// Runs after focus leaves the destination box. Empty text skips validation but still runs
		/// the readiness check.
		/// </summary>
		private void atbDestServer_Validated( object sender, EventArgs e )
		{
			errorProvider.SetError( atbDestServer, null );
			if( !String.IsNullOrEmpty( atbDestServer.Text ) )
			{
				ValidateServer( atbDestServer.Text );
				CheckDestNames();
			}

			VerifyReadiness();
		}

		/// <summary>
		/// Editing Selected recomputes the select-all box. It is checked only when every editable
		/// data row is selected, and locked rows are ignored. For example, one locked row plus two
		/// editable rows that are both true gives checked. With no editable rows, `All` returns
		/// true.
		/// </summary>
		private void flexGrid_AfterEdit( object sender, RowColEventArgs e )
		{
			if( e.Col == flexGrid.Cols.IndexOf( "Selected" ) )
				chkSelectAll.Checked = ( from r in flexGrid.Rows.Cast<Row>()
										 where r.AllowEditing && r.Index >= flexGrid.Rows.Fixed
										 select ( bool )r["Selected"] ).All( b => b == true );
			else if( e.Col == flexGrid.Cols.IndexOf( "DestName" ) )
				CheckDestNames();
			else e.Cancel = true;

			VerifyReadiness();
		}

        private void flexGrid_MouseMove(object sender, MouseEventArgs e)
        {
			// Only the Status column shows tooltips; leaving it hides any tip that is showing.
			var hti = flexGrid.HitTest( e.X, e.Y );
			if( hti.Type == HitTestTypeEnum.Cell && hti.Column == flexGrid.Cols.IndexOf( "Status" ) )
			{
				var rect = flexGrid.GetCellRect( hti.Row, hti.Column ); 
				if( !_toolTipLocation.Equals( new Point( rect.Right, rect.Bottom ) ) )
				{
					// The old tip is hidden before the new cell's text is chosen, so only one tip
					// is visible at a time.
					toolTip.Hide( flexGrid );

					string content = "";
					// The cell holds a `DBStatus`. A status with no case below leaves `content`
					// empty, so no tip is shown.
					DBStatus status = ( DBStatus )flexGrid[hti.Row, hti.Column];
					switch( status )
					{
						case DBStatus.Valid:
							content = "Database is ready to migrate";
							toolTip.ToolTipIcon = ToolTipIcon.None;
							break;
						case DBStatus.NameRequired:
							content = "Please enter a destination name";
							toolTip.ToolTipIcon = ToolTipIcon.Warning;
							break;
						case DBStatus.AlreadyExists:
							content = "Database exists at destination";
							toolTip.ToolTipIcon = ToolTipIcon.Warning;
							break;
						case DBStatus.DirectoryExists:
							content = "Database folder exists at destination";
							toolTip.ToolTipIcon = ToolTipIcon.Warning;
							break;
						case DBStatus.CannotConnect:
							content = "Cannot connect to database";
							toolTip.ToolTipIcon = ToolTipIcon.Error;
							break;
						case DBStatus.IncorrectRelease:
							content = "Incorrect release, cannot migrate";
							toolTip.ToolTipIcon = ToolTipIcon.Error;
							break; 
						case DBStatus.InvalidDBName:
							content = "Database Naming Rules:\n  - Cannot be blank\n  - Must begin with a letter\n  - Cannot contain special characters";
							toolTip.ToolTipIcon = ToolTipIcon.Info;
							break;
					}

					if( !string.IsNullOrEmpty( content ) )
					{
						// The title uses the same description text that the Status column's
						// `DataMap` displays.
						toolTip.ToolTipTitle = status.GetDescription();
						_toolTipLocation = new Point( rect.Right, rect.Bottom );
						// Coordinates are relative to the grid, which puts the tip at the cell's
						// corner; it stays for 5000 ms.
						toolTip.Show( content, flexGrid, rect.Right, rect.Bottom, 5000 );
					}
				}
				else _toolTipLocation = Point.Empty;
			}
			else toolTip.Hide( flexGrid );
        }

		/// <summary>
		/// Custom painting applies only to data rows of the Progress column that have an entry in
		/// `Statuses`. The background is drawn in the state's colour first, then the state text on
		/// top. `Handled` stops the default drawing. Any other state, or a row with no entry, is
		/// drawn normally.
		/// </summary>
		private void flexGrid_OwnerDrawCell( object sender, OwnerDrawCellEventArgs e )
		{
			if( flexGrid.Cols[e.Col].Name == "Progress" && e.Row >= flexGrid.Rows.Fixed && _migrationInfo.Statuses.ContainsRow( e.Row ) )
			{
				switch( _migrationInfo.Statuses[e.Row].State )
				{
					case MigrationState.Migrating:
						e.Style = _styleOrange;
						e.DrawCell( DrawCellFlags.Background );
						e.Text = "Migrating...";
						e.DrawCell( DrawCellFlags.Content );
						e.Handled = true;
						break;
					case MigrationState.Waiting:
						e.Style = _styleYellow;
						e.DrawCell( DrawCellFlags.Background );
						e.Text = "Waiting...";
						e.DrawCell( DrawCellFlags.Content );
						e.Handled = true;
						break;
					case MigrationState.Failed:
						e.Style = _styleRed;
						e.DrawCell( DrawCellFlags.Background );
						e.Text = "Migration Failed";
						e.DrawCell( DrawCellFlags.Content );
						e.Handled = true;
						break;
					case MigrationState.Complete:
						e.Style = _styleGreen;
						e.DrawCell( DrawCellFlags.Background );
						e.Text = "Migration Complete";
						e.DrawCell( DrawCellFlags.Content );
						e.Handled = true;
						break;
					case MigrationState.Skipped:
						e.Style = flexGrid.Styles.Normal;
						e.DrawCell( DrawCellFlags.Background );
						e.Text = "Skipped";
						e.DrawCell( DrawCellFlags.Content );
						e.Handled = true;
						break;
				}
			}
		}

		/// <summary>
		/// Caps typing length per column while a text editor is open: 20 characters for either
		/// database name, 2 for Release and 100 for Status or Progress. Nothing changes when the
		/// editor is not a `TextBox`.
		/// </summary>
		private void flexGrid_SetupEditor( object sender, RowColEventArgs e )
		{
			TextBox tb = flexGrid.Editor as TextBox;
			if( tb != null )
			{
				switch( flexGrid.Cols[e.Col].Name )
				{
					case "SourceName":
					case "DestName":
						tb.MaxLength = 20;
						break;
					case "Release":
						tb.MaxLength = 2;
						break;
					case "Status":
					case "Progress":
                        tb.MaxLength = 100;
						break;
				}
			}
		}

		private void frmDBMigrate_FormClosing( object sender, FormClosingEventArgs e )
		{
			// The null checks cover a close that happens before Load has created these objects.
			if( _progressBmp != null ) _progressBmp.Dispose();
			if( _progressPen != null ) _progressPen.Dispose();

			// Any result other than OK, including the None set in the constructor, becomes Cancel,
			// so callers see only OK or Cancel.
			if( DialogResult != DialogResult.OK )
				DialogResult = System.Windows.Forms.DialogResult.Cancel;
		}

		private void frmDBMigrate_Load( object sender, EventArgs e )
		{
			this.Icon = ZendeLiaImaging.IconFromImage( SharedResources.Properties.Resources.Database_16x );

			lblSourceProviderData.Text = userVars.providerType.GetDescription();
			lblSourceServerData.Text = userVars.serverName;

			// The source license database name is the `AppSplit("")` result with underscores
			// trimmed from both ends, followed by the license number. For example, a trimmed
			// prefix P and `LicenseNum` 42 give P42.
			string dbname = ZendeLiaLicense.AppSplit("").Trim( new char[] { '_' } ) + _keycodeMembers.LicenseNum;
			using( Sql sql = new Sql( userVars.serverName, dbname, false ) )
			{
				// If the connection did not open, a placeholder replaces the license keycode.
				if( sql != null && sql.ConnectionOpen )
					lblSourceLicenseData.Text = sql.ReadString( "SELECT KeyCode FROM License" );
				else lblSourceLicenseData.Text = "(no license found)";
			}

			lblDestProviderData.Text = _keycodeMembers.ProviderType.GetDescription();
			// When the keycode's provider differs from the current one, the destination is
			// prefilled with the current server name and validated. Otherwise it stays blank.
			if( userVars.providerType != _keycodeMembers.ProviderType )
			{
				atbDestServer.Text = userVars.serverName;
				ValidateServer( atbDestServer.Text );
			}

			lblDestLicenseData.Text = _newKC;

			#region Toolstrip

			// The Start button is built in code, aligned right, and left disabled here.
			btnStart = new ToolStripButton();
			btnStart.Name = "btnStart";
			btnStart.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            btnStart.Image = ZendeLiaImaging.GetOffice2013Image16("checkbox");
			btnStart.Text = "Start Migration";
			btnStart.TextImageRelation = TextImageRelation.ImageBeforeText;
			btnStart.Alignment = ToolStripItemAlignment.Right;
            btnStart.Click += new EventHandler(btnStart_Click);
			toolStrip.Items.Add( btnStart );

			toolStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;

			btnStart.Enabled = false;

			#endregion Toolstrip

            // The keys OK, Warning and Error are looked up by `InitGrid` for Status cell images,
            // so this list must exist before `InitGrid` runs.
            _imgList = new ImageList();
            _imgList.ColorDepth = ColorDepth.Depth32Bit;
            _imgList.ImageSize = new Size(16, 16);
            _imgList.TransparentColor = Color.Transparent;
            _imgList.Images.Add("OK", ZendeLiaImaging.GetOffice2013Image16("apply"));
            _imgList.Images.Add("Warning", ZendeLiaImaging.GetOffice2013Image16("info"));
            _imgList.Images.Add("Error", ZendeLiaImaging.GetOffice2013Image16("cancel"));

            // Created before `InitGrid` because MouseMove uses it once the grid has rows; it
            // appears 200 ms after hovering.
            toolTip = new ToolTip();
            toolTip.InitialDelay = 200;
            toolTip.IsBalloon = false;
            toolTip.UseAnimation = true;
            toolTip.UseFading = true;

			// `InitGrid` reads `atbDestServer.Text`, so the prefill above decides whether
			// destination names are loaded for comparison.
			InitGrid();

			// A 100×20 bitmap filled with a horizontal gradient, from transparent on the left to
			// black at alpha 150 on the right.
			_progressBmp = new Bitmap( 100, 20 );
			Rectangle bmpRect = Rectangle.Empty;
			bmpRect.Size = _progressBmp.Size;
			Color colorToBlend = Color.FromArgb( 150, Color.Black );
			using( Graphics g = Graphics.FromImage( _progressBmp ) )
			using( LinearGradientBrush brush = new LinearGradientBrush( bmpRect, Color.Transparent, colorToBlend, LinearGradientMode.Horizontal ) )
				g.FillRectangle( brush, bmpRect );

			// The pen uses the grid's highlight text colour at 1 pixel width.
			_progressPen = new Pen( flexGrid.Styles.Highlight.ForeColor, 1f );
		}

		private void frmDBMigrate_Shown( object sender, EventArgs e )
		{
			// Repaints once the form is visible so the owner-drawn Progress cells show their
			// current state.
			flexGrid.Refresh();
		}

		/// <summary>
		/// Resets the grid to six columns and one fixed header row, then adds the styles and one
		/// row per data database found on the current server. Cells are filled by index before the
		/// columns are named and typed, and `VerifyReadiness` runs last.
		/// </summary>
		private void InitGrid()
		{
			flexGrid.Cols.Count = 0;
			flexGrid.Rows.Count = 0;
			flexGrid.Cols.Add( 6 );

			// The header row is fixed, cannot be dragged, edited or merged, and is centred.
			Row r = flexGrid.Rows.Add();
			r.DataType = typeof( string );
			r.AllowDragging = false;
			r.AllowEditing = false;
			r.AllowMerging = false;
			r.TextAlign = TextAlignEnum.CenterCenter;
			r.TextAlignFixed = TextAlignEnum.CenterCenter;
			flexGrid.Rows.Fixed = 1;

			// Generate some styles for cells with certain dispositions
			_styleDisabled = flexGrid.Styles.Add( "Disabled" );
			_styleDisabled.BackColor = SystemColors.ControlLight;
			_styleDisabled.ForeColor = Color.DimGray;

			_styleGreen = flexGrid.Styles.Add( "Green" );
			_styleGreen.BackColor = Color.LightGreen;

			_styleYellow = flexGrid.Styles.Add( "Yellow" );
			_styleYellow.BackColor = Color.Yellow;

			_styleOrange = flexGrid.Styles.Add( "Orange" );
			_styleOrange.BackColor = Color.Orange;

			_styleRed = flexGrid.Styles.Add( "Red" );
			_styleRed.BackColor = Color.FromArgb( 255, 40, 40 );

			// Gather info about DB's on this server for selection
			string srvName = userVars.serverName;
			string dbName = ZendeLiaLicense.AppSplit("").Trim( new char[] { '_' } );
			var dbNames = Sql.GetDatabaseNamesList( srvName, DatabaseType.Data );

			// Get a list of DB names at the destination 
			if( !string.IsNullOrEmpty( atbDestServer.Text ) && Sql.TestConnection( _keycodeMembers.ProviderType, atbDestServer.Text ) )
				_destDbList = Sql.GetDatabaseNamesList( _keycodeMembers.ProviderType, atbDestServer.Text, DatabaseType.AnyData ).ConvertAll( x => x.ToLower() );

			// Each database's `LicenseNum` option must equal this value exactly. Non-matching
			// databases get no row at all.
			string localLiceneseNum = ZendeLiaLicense.AppSplit( _keycodeMembers.LicenseNum );
			foreach( string db in dbNames )
				using( Sql sql = new Sql( srvName, db, false ) )
				{
					if( sql != null && sql.ConnectionOpen )
					{
						// Verify it is a legitimate ZendeLia database
						if( !sql.TableExists( "Facility" ) || !sql.TableExists( "Options" ) ) continue;

						// Only allow the current license number to migrate
						if( !Sql.GetOptionString( "LicenseNum", sql ).Equals( localLiceneseNum ) )
							continue;

						// Add a row to the grid for each database found
						double dbversion = Sql.GetOptionDouble( "DbVersion", sql );
						// Cell order is Selected, source name, release, destination name (which
						// starts as the source name), status and progress.
						Row row = flexGrid.Rows.Add();
						row[1] = db;
						// A zero or negative version is stored as 0.
						row[2] = dbversion > 0 ? dbversion : 0;
						row[3] = db;
						row[5] = null;
						// The major release is the version's integer part. For example, 7.3
						// truncates to 7 and passes only if the running major release is 7. A
						// mismatch leaves the row unselected, locked and grey, with an error
						// image.
						if( ( int )Math.Truncate( dbversion ) != ZendeLiaLicense.ActualReleaseMajor )
						{
							// DB version is not valid for the migration
							row[0] = false;
							row[4] = DBStatus.IncorrectRelease;

							row.AllowEditing = false;
							flexGrid.SetCellStyle( row.Index, 0, _styleDisabled );
							flexGrid.SetCellStyle( row.Index, 1, _styleDisabled );
							flexGrid.SetCellStyle( row.Index, 2, _styleDisabled );
							flexGrid.SetCellStyle( row.Index, 3, _styleDisabled );
							flexGrid.SetCellStyle( row.Index, 4, _styleDisabled );
							flexGrid.SetCellStyle( row.Index, 5, _styleDisabled );
							flexGrid.SetCellImage( row.Index, 4, _imgList.Images ["Error"] );
						}
						else if( _destDbList.Contains( db.ToLower() ) )
						{
							// DB exists at destination, will need to be overwritten
							row[0] = true;
							row[4] = DBStatus.AlreadyExists;
							flexGrid.SetCellImage( row.Index, 4, _imgList.Images ["Warning"] );
						}
						else
						{
							// Valid DB
							row[0] = true;
							row[4] = DBStatus.Valid;
							flexGrid.SetCellImage( row.Index, 4, _imgList.Images ["OK"] );
						}

						// Adds 3 pixels of row height so the 16-pixel status images fit.
						row.HeightDisplay += 3;
					}
					else
					{
						// Cant connect to database, can't migrate
						Row row = flexGrid.Rows.Add();
						row[0] = false;
						row[1] = db;
						row[2] = 0;
						row[3] = "";
						row[4] = DBStatus.CannotConnect;
						row[5] = null;

						row.AllowEditing = false;
						foreach( Column c in flexGrid.Cols )
							flexGrid.SetCellStyle( row.Index, c.Index, _styleDisabled );
					}
				}

			#region Column Data Types and Settings

			// Column 1
			flexGrid.Cols[0].Name = "Selected";
			flexGrid.Cols[0].Caption = "Selected";
			flexGrid.Cols[0].AllowEditing = true;
			// A bool data type makes the grid show and edit this column as check boxes.
			flexGrid.Cols[0].DataType = typeof( bool );

			// Column 2
			flexGrid.Cols[1].Name = "SourceName";
			flexGrid.Cols[1].Caption = "Source Database Name";
			flexGrid.Cols[1].AllowEditing = false;
			flexGrid.Cols[1].DataType = typeof( string );

			// Column 3
			flexGrid.Cols[2].Name = "Release";
			flexGrid.Cols[2].Caption = "Release";
			flexGrid.Cols[2].AllowEditing = false;
			flexGrid.Cols[2].DataType = typeof( int );

			// Column 4
			flexGrid.Cols[3].Name = "DestName";
			flexGrid.Cols[3].Caption = "Destination Database Name";
			flexGrid.Cols[3].AllowEditing = true;
			flexGrid.Cols[3].DataType = typeof( string );

			// Column 5
			flexGrid.Cols[4].Name = "Status";
			flexGrid.Cols[4].Caption = "Validation";
			flexGrid.Cols[4].AllowEditing = false;
			flexGrid.Cols[4].DataType = typeof( DBStatus );
			// Maps each `DBStatus` to its description, so Status cells show that text instead of
			// the enum name.
			flexGrid.Cols[4].DataMap = new Dictionary<DBStatus, string>();
			foreach( Enum val in Enum.GetValues( typeof( DBStatus ) ) )
				flexGrid.Cols[4].DataMap.Add( val, val.GetDescription() );

			// Column 6
			flexGrid.Cols[5].Name = "Progress";
			flexGrid.Cols[5].Caption = "Migration Status";
			flexGrid.Cols[5].AllowEditing = false;
			flexGrid.Cols[5].DataType = typeof( string );

			#endregion

			// Auto-sizes columns 0 to 4 with 10 pixels of extra room; the Progress column gets a
			// fixed 150-pixel width.
			flexGrid.AutoSizeCols( 0, 4, 10 );
			flexGrid.Cols[5].Width = 150;

			// Uses the same rule as AfterEdit, so the select-all box matches the default
			// selections just added.
			chkSelectAll.Checked = ( from Row m in flexGrid.Rows.Cast<Row>()
									 where m.AllowEditing && m.Index >= flexGrid.Rows.Fixed
									 select ( bool )m["Selected"] ).All( b => b == true );

			VerifyReadiness();
		}

		#endregion Methods

        
    }
}
