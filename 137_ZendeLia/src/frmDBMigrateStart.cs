/*
 * Shows a confirmation dialog for migrating a list of databases and collects a storage folder for
 * each one. The constructor keeps the message and database list. Load adds the Yes/No toolbar
 * buttons and builds a grid with one row per database, each with a hosted "..." button in the Path
 * cell. Picking a folder with that button or typing into the Path cell runs TestSelectedPath,
 * which colours the row and records the outcome in StoragePaths. Verify then enables Yes only
 * while every row is Acceptable or Warning. The caller reads DialogResult (Yes, No, or Cancel for
 * any other close) and StoragePaths.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace ZendeLia
{
    public class frmDBMigrateStart : ZendeLiaForm
    {
        #region Private Fields

        private ToolStripButton btnYes;
        private ToolStripButton btnNo;

        /// <summary>
        /// Replaced by the constructor's list. Its order matches the grid's data rows, which start
        /// at row 1 below the header.
        /// </summary>
        private List<string> _dbList = new List<string>();
        /// <summary>
        /// One hosted "..." button per database. Each is repositioned on every grid paint so it
        /// follows scrolling and resizing.
        /// </summary>
        private List<FlexGridHostedControl> _pathButtons = new List<FlexGridHostedControl>();
        /// <summary>
        /// These styles are created in InitGrid, so they are null until the form has loaded.
        /// </summary>
        private CellStyle _styleDisabled;
        private CellStyle _styleGreen;
        private CellStyle _styleYellow;
        private CellStyle _styleOrange;
        private CellStyle _styleRed;

        private ZendeLiaRTF _rtf;

        private IContainer components;
        private ZendeLiaToolStrip toolStrip;
        private RichTextBox rtbMessage;
        private TableLayoutPanel tableLayoutPanel1;
        private C1FlexGrid flexGrid;

        #endregion

        #region Public Fields

        /// <summary>
        /// Maps each database name to its chosen storage path, starting at "" for every name.
        /// InitGrid fills it with Dictionary.Add, which throws on a duplicate key, so database
        /// names must be distinct.
        /// </summary>
        public Dictionary<string, string> StoragePaths = new Dictionary<string, string>();

        #endregion

        #region Public Constructor

        public frmDBMigrateStart(string Message, List<string> Databases)
        {
            InitializeComponent();

            this.DialogResult = DialogResult.None;
            // Centers on the parent only if a parent or owner is already set when the constructor
            // runs.
            this.StartPosition = (base.Parent != null || base.Owner != null) ? FormStartPosition.CenterParent : FormStartPosition.WindowsDefaultLocation;

            _rtf = new ZendeLiaRTF(Message);
            // The list is kept by reference, not copied.
            _dbList = Databases;
        }

        #endregion

        #region Private Events

        private void frmDBMigrateStart_Load(object sender, EventArgs e)
        {
            toolStrip.ZendeLia_StatusText = "Do you wish to begin migrating the selected databases?\nThis process cannot be canceled!";

            rtbMessage.Rtf = _rtf.ToString();

            btnNo = new ToolStripButton();
            btnNo.Name = "btnNo";
            btnNo.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            btnNo.Image = SharedResources.Properties.Resources.Delete_16x;
            btnNo.Text = "No";
            btnNo.Alignment = ToolStripItemAlignment.Right;
            btnNo.Click += btnNo_Click;
            // No is added before Yes while both are right-aligned, so No ends up rightmost with
            // Yes to its left.
            toolStrip.Items.Add(btnNo);

            btnYes = new ToolStripButton();
            btnYes.Name = "btnYes";
            btnYes.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            btnYes.Image = SharedResources.Properties.Resources.select;
            btnYes.Text = "Yes";
            btnYes.Alignment = ToolStripItemAlignment.Right;
            // Yes stays disabled until Verify finds every row Acceptable or Warning.
            btnYes.Enabled = false;
            btnYes.Click += btnYes_Click;
            toolStrip.Items.Add(btnYes);

            // The designer sets Table layout, which ignores right alignment; a stacking layout is
            // needed for the buttons to sit on the right.
            toolStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;

            InitGrid();
        }

        private void frmDBMigrateStart_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing by any route other than the two buttons leaves DialogResult at None; mapping
            // that to Cancel lets the caller tell it apart from an explicit No.
            if (this.DialogResult != DialogResult.Yes && this.DialogResult != DialogResult.No)
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        private void InitGrid()
        {
            // Clears the columns and rows that the designer's ColumnInfo created, so the grid is
            // rebuilt from scratch.
            flexGrid.Cols.Count = 0;
            flexGrid.Rows.Count = 0;

            // Four columns: Database, Path, State and StateText. Their names are assigned after
            // the rows are added, so the code uses numeric indexes until then.
            flexGrid.Cols.Add(4);

            var headerRow = flexGrid.Rows.Add();
            headerRow.DataType = typeof(string);
            headerRow.AllowDragging = false;
            headerRow.AllowEditing = false;
            headerRow.AllowMerging = false;
            headerRow.TextAlign = TextAlignEnum.CenterTop;
            headerRow.TextAlignFixed = TextAlignEnum.CenterTop;
            // Row 0 becomes the fixed header, so the first database lands in row 1.
            flexGrid.Rows.Fixed = 1;

            _styleDisabled = flexGrid.Styles.Add("Disabled");
            _styleDisabled.BackColor = SystemColors.ControlLight;
            _styleDisabled.ForeColor = Color.DimGray;

            _styleGreen = flexGrid.Styles.Add("Green");
            _styleGreen.BackColor = Color.LightGreen;

            _styleYellow = flexGrid.Styles.Add("Yellow");
            _styleYellow.BackColor = Color.Yellow;

            _styleOrange = flexGrid.Styles.Add("Orange");
            _styleOrange.BackColor = Color.Orange;

            _styleRed = flexGrid.Styles.Add("Red");
            _styleRed.BackColor = Color.FromArgb(255, 40, 40);

            foreach (var db in _dbList)
            {
                var row = flexGrid.Rows.Add();
                row[0] = db;
                row[1] = "";
                row[2] = RowState.None;

                var btnPath = new Button();
                btnPath.Name = "btnPath";
                btnPath.FlatStyle = FlatStyle.System;
                btnPath.BackColor = SystemColors.Control;
                btnPath.ForeColor = Color.Black;
                // btnPath_Click reads the row index back from Tag to know which row to update.
                btnPath.Tag = row.Index;
                btnPath.Text = "...";
                btnPath.Click += btnPath_Click;

                _pathButtons.Add(new FlexGridHostedControl(flexGrid, btnPath, row.Index, 1, HorizontalAlignment.Right));

                // Adds 3 pixels to each row so the hosted button fits inside the cell.
                row.HeightDisplay += 3;

                StoragePaths.Add(db, "");
            }

            flexGrid.Cols[0].Name = "Database";
            flexGrid.Cols[0].Caption = "Database";
            flexGrid.Cols[0].AllowEditing = false;
            flexGrid.Cols[0].DataType = typeof(string);

            // Path
            flexGrid.Cols[1].Name = "Path";
            flexGrid.Cols[1].Caption = "Path";
            flexGrid.Cols[1].AllowEditing = true;
            flexGrid.Cols[1].DataType = typeof(string);

            // State
            flexGrid.Cols[2].Name = "State";
            flexGrid.Cols[2].Caption = "State";
            flexGrid.Cols[2].AllowEditing = false;
            flexGrid.Cols[2].DataType = typeof(RowState);
            // The DataMap shows each enum value's description instead of its name, and None shows
            // blank.
            flexGrid.Cols[2].DataMap = new Dictionary<RowState, string>();

            foreach (Enum value in Enum.GetValues(typeof(RowState)))
            {
                if ((RowState)value == RowState.None)
                {
                    flexGrid.Cols[2].DataMap.Add(value, "");
                }
                else
                {
                    flexGrid.Cols[2].DataMap.Add(value, EnumEx.GetDescription(value));
                }
            }

            // StateText
            flexGrid.Cols[3].Name = "StateText";
            flexGrid.Cols[3].Caption = "StateText";
            flexGrid.Cols[3].AllowEditing = false;
            flexGrid.Cols[3].DataType = typeof(string);

            ResizeColumns();
        }

        private void flexGrid_AfterEdit(object sender, RowColEventArgs e)
        {
            // Only edits to the Path cell are handled. Clearing the cell resets State to None,
            // which Verify treats as not ready.
            if (e.Col == flexGrid.Cols.IndexOf("Path"))
            {
                var path = flexGrid[e.Row, e.Col] as string;
                if (string.IsNullOrEmpty(path))
                {
                    flexGrid[e.Row, flexGrid.Cols.IndexOf("State")] = RowState.None;
                }
                else
                {
                    TestSelectedPath(e.Row, path);
                }
                Verify();
            }
        }

        private void flexGrid_Paint(object sender, PaintEventArgs e)
        {
            foreach (var button in _pathButtons)
            {
                button.UpdatePosition(e.Graphics);
            }
        }

        private void flexGrid_Resize(object sender, EventArgs e)
        {
            ResizeColumns();
        }

        private void ResizeColumns()
        {
            // Skips work when Resize fires before InitGrid has named the columns. Example: a width
            // of 728 leaves 528 after the two fixed 100-pixel columns, so Database gets 158 and
            // Path gets 369.
            if (flexGrid.Cols.Contains("Database"))
            {
                flexGrid.Cols["State"].WidthDisplay = 100;
                flexGrid.Cols["StateText"].WidthDisplay = 100;

                var avail = flexGrid.Width - flexGrid.Cols["State"].WidthDisplay - flexGrid.Cols["StateText"].WidthDisplay;
                flexGrid.Cols["Database"].WidthDisplay = (int)(avail * 0.3);
                flexGrid.Cols["Path"].WidthDisplay = (int)(avail * 0.7);
            }
        }

        private void btnPath_Click(object sender, EventArgs e)
        {
            // Only buttons carrying an int row index in Tag are handled.
            if (sender is Button && (sender as Button).Tag is int)
            {
                var row = (int)(sender as Button).Tag;

                using (new CenterWinDialog(this))
                using (FolderBrowserDialog FBD = new FolderBrowserDialog())
                {
                    FBD.Description = "Select Database Storage Location";

                    var curPath = flexGrid.Rows[row]["Path"] as string;
                    // Opens at the current path if it still exists; otherwise the dialog starts at
                    // the MyComputer special folder.
                    if (!string.IsNullOrEmpty(curPath) && Directory.Exists(curPath))
                    {
                        FBD.SelectedPath = curPath;
                    }
                    else
                    {
                        FBD.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.MyComputer);
                    }

                    FBD.ShowNewFolderButton = true;
                    if (FBD.ShowDialog(this) == DialogResult.OK)
                    {
                        TestSelectedPath(row, FBD.SelectedPath);
                    }
                }
            }
            // Runs even if the dialog was cancelled, so the Yes state always matches the grid.
            Verify();
        }

        private void btnYes_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
            this.Close();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Classifies a folder for one row. The outcome is Unacceptable for an unwritable or bad
        /// path, or for a folder already holding JournalDocs or LoggedDocs; Warning when no share
        /// is found; otherwise Acceptable. It writes State, StateText, Path and row colour, and
        /// updates StoragePaths under the row's database name, which is read first as the key.
        /// </summary>
        private void TestSelectedPath(int Row, string SelectedPath)
        {
            var oldDatabase = flexGrid[Row, flexGrid.Cols.IndexOf("Database")] as string;
            try
            {
                // For an absolute path such as C:\Data, Uri produces a file URI whose LocalPath is
                // C:\Data again. A relative path throws, and the catch below handles it.
                Uri uri = new Uri(SelectedPath);

                var newFile = Path.Combine(uri.LocalPath, ZendeLiaFile.GetUniqueFileName(null, ".tmp"));
                // Creating and deleting a uniquely named .tmp file proves write access. Any
                // failure jumps to the catch, which reports Insufficient Permission.
                using (File.Create(newFile)) { }
                File.Delete(newFile);

                var journalDocs = Path.Combine(uri.LocalPath, "JournalDocs");
                var loggedDocs = Path.Combine(uri.LocalPath, "LoggedDocs");

                // Existing JournalDocs or LoggedDocs subfolders reject the folder, and the stored
                // path for that database is cleared.
                if (Directory.Exists(journalDocs) || Directory.Exists(loggedDocs))
                {
                    flexGrid[Row, flexGrid.Cols.IndexOf("State")] = RowState.Unacceptable;
                    flexGrid[Row, flexGrid.Cols.IndexOf("StateText")] = "Invalid Directory";
                    flexGrid[Row, flexGrid.Cols.IndexOf("Path")] = uri.LocalPath;
                    flexGrid.Rows[Row].Style = _styleRed;

                    if (!string.IsNullOrEmpty(oldDatabase))
                    {
                        StoragePaths[oldDatabase] = "";
                    }

                    return;
                }

                // An empty result means no share was found. The row is still accepted as a Warning
                // and keeps the local path. Otherwise the share path replaces the local path both
                // in the grid and in StoragePaths.
                var shared = UriEx.FindUncShare(uri, this);
                if (string.IsNullOrEmpty(shared))
                {
                    flexGrid[Row, flexGrid.Cols.IndexOf("State")] = RowState.Warning;
                    flexGrid[Row, flexGrid.Cols.IndexOf("StateText")] = "Directory Not Shared";
                    flexGrid[Row, flexGrid.Cols.IndexOf("Path")] = uri.LocalPath;
                    flexGrid.Rows[Row].Style = _styleOrange;

                    if (!string.IsNullOrEmpty(oldDatabase) && StoragePaths.ContainsKey(oldDatabase))
                    {
                        StoragePaths[oldDatabase] = uri.LocalPath;
                    }
                }
                else
                {
                    flexGrid[Row, flexGrid.Cols.IndexOf("State")] = RowState.Acceptable;
                    flexGrid[Row, flexGrid.Cols.IndexOf("StateText")] = "Acceptable";
                    flexGrid[Row, flexGrid.Cols.IndexOf("Path")] = shared;
                    flexGrid.Rows[Row].Style = _styleGreen;

                    if (!string.IsNullOrEmpty(oldDatabase) && StoragePaths.ContainsKey(oldDatabase))
                    {
                        StoragePaths[oldDatabase] = shared;
                    }
                }
            }
            catch (Exception)
            {
                // Any exception in the checks above, including one from Uri, ends here. The row
                // shows the raw input and the stored path is cleared.
                flexGrid[Row, flexGrid.Cols.IndexOf("State")] = RowState.Unacceptable;
                flexGrid[Row, flexGrid.Cols.IndexOf("StateText")] = "Insufficient Permission";
                flexGrid[Row, flexGrid.Cols.IndexOf("Path")] = SelectedPath;
                flexGrid.Rows[Row].Style = _styleRed;

                if (!string.IsNullOrEmpty(oldDatabase) && StoragePaths.ContainsKey(oldDatabase))
                {
                    StoragePaths[oldDatabase] = "";
                }
            }

            // Path text may have changed length, so column widths are recomputed.
            ResizeColumns();
        }

        private void Verify()
        {
            var v = true;
            // ANDs the state of every data row. With no databases the loop never runs and v stays
            // true. The cast works because InitGrid gives every row a RowState.
            for (int r = flexGrid.Rows.Fixed; r < flexGrid.Rows.Count; r++)
            {
                v = v && (((RowState)flexGrid.Rows[r]["State"]) == RowState.Acceptable ||
                          ((RowState)flexGrid.Rows[r]["State"]) == RowState.Warning);
            }
            btnYes.Enabled = v;
        }
        #endregion

        #region Designer

        /// <summary>
        /// Disposes the designer's component container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.toolStrip = new ZendeLiaToolStrip();
            this.rtbMessage = new RichTextBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.flexGrid = new C1FlexGrid();
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)this.flexGrid).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.ZendeLia_IsStatus = true;
            this.toolStrip.ZendeLia_StatusText = "Start Migration?";
            this.toolStrip.BackColor = SystemColors.Info;
            this.toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip.LayoutStyle = ToolStripLayoutStyle.Table;
            this.toolStrip.Location = new Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Padding = new Padding(7);
            this.toolStrip.Size = new Size(734, 30);
            this.toolStrip.Stretch = true;
            this.toolStrip.TabIndex = 0;
            // 
            // rtbMessage
            // 
            this.rtbMessage.BorderStyle = BorderStyle.FixedSingle;
            this.rtbMessage.Dock = DockStyle.Fill;
            this.rtbMessage.Location = new Point(3, 3);
            this.rtbMessage.Name = "rtbMessage";
            this.rtbMessage.ReadOnly = true;
            this.rtbMessage.Size = new Size(728, 100);
            this.rtbMessage.TabIndex = 2;
            this.rtbMessage.Text = "";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.rtbMessage, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.flexGrid, 0, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 30);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(734, 511);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // flexGrid
            // 
            this.flexGrid.ColumnInfo = "10,1,0,0,0,95,Columns:";
            this.flexGrid.Dock = DockStyle.Fill;
            this.flexGrid.Location = new Point(3, 109);
            this.flexGrid.Name = "flexGrid";
            this.flexGrid.Rows.DefaultSize = 19;
            this.flexGrid.Size = new Size(728, 399);
            this.flexGrid.TabIndex = 3;
            this.flexGrid.AfterEdit += new RowColEventHandler(this.flexGrid_AfterEdit);
            this.flexGrid.Paint += new PaintEventHandler(this.flexGrid_Paint);
            this.flexGrid.Resize += new EventHandler(this.flexGrid_Resize);
            // 
            // frmDBMigrateStart
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(734, 541);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.toolStrip);
            this.KeyPreview = true;
            this.MinimumSize = new Size(550, 470);
            this.Name = "frmDBMigrateStart";
            this.Text = "Confirm Migration";
            this.FormClosing += new FormClosingEventHandler(this.frmDBMigrateStart_FormClosing);
            this.Load += new EventHandler(this.frmDBMigrateStart_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((ISupportInitialize)this.flexGrid).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// None means no folder has been checked yet. Acceptable and Warning both let Verify enable
        /// Yes, while Unacceptable and None block it.
        /// </summary>
        private enum RowState
        {
            None,
            Acceptable,
            Warning,
            Unacceptable,
        }
    }
}
