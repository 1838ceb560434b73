/*
 * Hosts report-set tiles in a scrollable panel. The tiles sit in a sorted collection that mirrors
 * the child-control order, and they are stacked top to bottom in strips that wrap to the right,
 * with tile sizes chosen by ViewStyle. Keyboard shortcuts and a right-click menu drive selection,
 * copy, cut, delete and paste, and SelectedTileChanged reports each selection change. Paste takes
 * the tile from the clipboard and either moves its ReportGroups row under the folder selected in
 * the owning tile control, or inserts a copy along with its ReportGroupLinks rows, then adds a
 * matching tile here. UnCutAllTiles clears cut marks and clipboard tile data together.
 */
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace ZendeLia
{
    //============================================ CLASS ZendeLiaTileView =============================================

    public class ZendeLiaTileView : Panel
    {
        /// <summary>
        /// Set only through ChangeViewStyle; UpdateLayout treats any value other than Icon or List
        /// as the medium size.
        /// </summary>
        public TileViewStyle ViewStyle { get; private set; }
        public Size ImageSize { get; private set; }
        public Size TileSize { get; private set; }

        /// <summary>
        /// Owning control that supplies the selected folder (the paste and add target), FacName,
        /// LoadTiles and RefreshInfoBar.
        /// </summary>
        private CyvaRixTileControl _tileControl;
        public CyvaRixTileControl TileControl { get { return _tileControl; } }

        /// <summary>
        /// Sorted list of the tiles; its order fixes both each tile's child-control index and its
        /// place in the layout.
        /// </summary>
        private ZendeLiaTileCollection _tileCollection = new ZendeLiaTileCollection();
        /// <summary>
        /// Pixel margin at the left and top of the layout, also counted once when working out how
        /// many tiles fit in a strip.
        /// </summary>
        private int _edgePad = 10;


        /// <summary>
        /// Raised with the tile and its security type, or with empty args when nothing is selected.
        /// </summary>
        public event System.EventHandler<SelectedTileChangedEventArgs> SelectedTileChanged;
        /// <summary>
        /// Raised from the context menu only; the owner decides how a folder is edited.
        /// </summary>
        public event System.EventHandler EditReportFolder;

    //      CONSTRUCTOR
    //-------------------------------------------------------------------------------------------------------------

        public ZendeLiaTileView(CyvaRixTileControl TileControl)
        {
            this._tileControl = TileControl;

            // Define the tile view style
            this.AutoScroll = true;
            // Filling the parent means a resize of the host changes Height, which OnResize turns
            // into a new layout.
            this.Dock = DockStyle.Fill;

            // Cuts flicker from the gradient background and the many Refresh calls made by
            // selection and cut changes.
            this.DoubleBuffered = true;
        }

    //      PUBLIC METHODS
    //-------------------------------------------------------------------------------------------------------------

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // Clearing first leaves a BackColor pixel column in the gap between the two gradient
            // halves.
            e.Graphics.Clear(this.BackColor);

            // The client area is painted as two mirrored halves. The left half runs from the lighter
            // colour to BackColor, and the rotated brush reverses that for the right half. The
            // one-pixel gap between them keeps the Clear colour.
            Rectangle r = new Rectangle(ClientRectangle.Location, new Size(ClientRectangle.Width / 2, ClientRectangle.Height));

            // LinearGradientBrush rejects a zero-width or zero-height rectangle, which occurs when
            // the panel is narrower than two pixels or is minimised.
            if (r.Width > 0 && r.Height > 0)
            {
                using (LinearGradientBrush brush = new LinearGradientBrush(r, this.BackColor.Lighten(1.2F), this.BackColor, LinearGradientMode.Horizontal))
                {
                    e.Graphics.FillRectangle(brush, r);
                    brush.RotateTransform(180.0F);
                    // For a width of 401, each half is 200 wide and the second starts at x 201, so
                    // column 200 keeps the Clear colour.
                    r.Offset(ClientRectangle.Width / 2 + 1, 0);
                    e.Graphics.FillRectangle(brush, r);
                }
            }
        }

        /// <summary>
        /// Each handled shortcut sets SuppressKeyPress so that no KeyPress follows it. Escape drops
        /// any cut mark and the clipboard tile data.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            if (e.KeyCode == Keys.Escape)
            {
                UnCutAllTiles();
                e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.Delete)
            {
                DeleteSelectedTile();
                e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.C && e.Modifiers == Keys.Control)
            {
                CopySelectedTile();
                e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.X && e.Modifiers == Keys.Control)
            {
                CutSelectedTile();
                e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.V && e.Modifiers == Keys.Control)
            {
                PasteTile();
                e.SuppressKeyPress = true;
            }
        }

        protected override void OnMouseEnter(System.EventArgs e)
        {
	        base.OnMouseEnter(e);

            // Focus control for keystroke detection
            this.Focus();
        }

        /// <summary>
        /// Clicks on a tile go to that child control, so this runs only for the bare panel area and
        /// always clears the selection.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            // Unselect tiles
            this.UnselectAllTiles();
            // Empty args tell listeners that no tile is selected.
            if (this.SelectedTileChanged != null)
                this.SelectedTileChanged(this, new SelectedTileChangedEventArgs());

            // Determine if the right mouse up event occured
            if (e.Button == MouseButtons.Right)
            {
                // The menu applies to the folder selected in the tile control; with no folder
                // selected, right-click shows nothing.
                ZendeLiaPanelListItem groupItem = _tileControl.GetSelectedPanelItem();
                if (groupItem != null)
                {
                    SecurityType groupSecurity = groupItem.GetSecurityType();

                    ContextMenuStrip cmenu = new ContextMenuStrip();
                    ToolStripMenuItem mi;

                    // Add Tile
                    mi = new ToolStripMenuItem("Add Report Set", null, rightClick_AddGroup);
                    // This relies on SecurityType values being ordered, so AddEdit and anything
                    // above it allow changes.
                    mi.Enabled = (groupSecurity >= SecurityType.AddEdit);
                    cmenu.Items.Add(mi);
                    cmenu.Items.Add(new ToolStripSeparator());

                    // Paste
                    mi = new ToolStripMenuItem("Paste Report Set", null, rightClick_PasteGroup);
                    // Paste is also disabled unless the clipboard holds data in the "ZendeLiaTile"
                    // format.
                    mi.Enabled = (groupSecurity >= SecurityType.AddEdit && Clipboard.ContainsData("ZendeLiaTile"));
                    cmenu.Items.Add(mi);
                    cmenu.Items.Add(new ToolStripSeparator());

                    // Edit Folder
                    mi = new ToolStripMenuItem("Edit Folder", null, rightClick_EditFolder);
                    mi.Enabled = (groupSecurity >= SecurityType.AddEdit);
                    cmenu.Items.Add(mi);

                    // Show the context menu
                    cmenu.Show(Control.MousePosition);
                }
            }
        }

        /// <summary>
        /// The number of tiles per strip depends on Height, so every resize recomputes positions.
        /// </summary>
        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            UpdateLayout();
        }

        /// <summary>
        /// Adds, re-sorts and selects the tile but does not position it, so callers must run
        /// UpdateLayout afterwards, as PasteTile does.
        /// </summary>
        public void AddTile(ZendeLiaTile Tile)
        {
            // The handler is attached here for every tile, so clicking any added tile selects it.
            Tile.Click += this.tile_Click;

            _tileCollection.Add(Tile);
            this.Controls.Add(Tile);
            // The new tile is appended to both lists first, then the collection is sorted and
            // Controls reindexed to match the collection's order.
            _tileCollection.Sort();

            // Only tiles whose control index differs from their sorted position are moved, e.g. a
            // new tile sorted to position 0 is shifted from last to first.
            for (int i = 0; i < _tileCollection.Count; i++)
            {
                if (!this.Controls.IndexOf(_tileCollection[i]).Equals(i))
                {
                    this.Controls.SetChildIndex(_tileCollection[i], i);
                }
            }

            // Selecting the new tile raises SelectedTileChanged for it.
            this.SetSelectedTile(Tile.ID);
        }

        /// <summary>
        /// Removes the tile from both lists without a new layout; an ID with no tile does nothing.
        /// </summary>
        public void RemoveTile(int TileID)
        {
            // SingleOrDefault throws if two tiles share the ID, so tile IDs must be unique in the
            // panel.
            ZendeLiaTile tile = this.Controls.OfType<ZendeLiaTile>().SingleOrDefault(x => x.ID.Equals(TileID));
            if (tile != null)
            {
                _tileCollection.Remove(tile);
                this.Controls.Remove(tile);
            }
        }

        public void ClearTiles()
        {
            _tileCollection.Clear();
            // This removes every child control, not just tiles.
            this.Controls.Clear();
        }

        public int GetTileCount()
        {
            return _tileCollection.Count;
        }

        /// <summary>
        /// Returns a caption built from the enum name, e.g. "Icon View".
        /// </summary>
        public string ChangeViewStyle(TileViewStyle NewStyle)
        {
            this.ViewStyle = NewStyle;
            UpdateLayout();

            return this.ViewStyle.ToString() + " View";
        }

        /// <summary>
        /// Picks tile size and spacing, counts how many tiles fit down the panel, then places tile
        /// i in strip i / count at slot i % count, shifted by the scroll position.
        /// </summary>
        public void UpdateLayout()
        {
            // Define what the perfered tile size should be based upon the view style
            Size tileSize;
            int separation;

            // Icon uses 105x70 tiles with 5 px spacing, List uses 200x22 with 5, and any other
            // style uses 245x46 with 10.
            switch (this.ViewStyle)
            {
                case TileViewStyle.Icon: //      Large
                    tileSize = new Size(105, 70);
                    separation = 5;
                    break;

                case TileViewStyle.List: //      Small
                    tileSize = new Size(200, 22);
                    separation = 5;
                    break;

                default: //      Medium
                    tileSize = new Size(245, 46);
                    separation = 10;
                    break;
            }

            // Despite their names, columns ends up holding the tiles per vertical strip, and rows
            // the number of strips.
            int columns, rows = 0;

            columns = 0;
            // Top and Bottom differ by Height, so this counts tiles that fit below the top margin,
            // e.g. Height 300 with Icon tiles passes at 80, 155 and 230 and stops at 305, giving
            // 3.
            int y = this.Top + _edgePad + tileSize.Height;
            while (y <= this.Bottom)
            {
                columns++;
                y += (separation + tileSize.Height);
            }

            if (columns > 0)
            {
                // This is the ceiling of count / columns, e.g. 7 tiles at 3 per strip gives 3
                // strips; it is only tested for zero below.
                rows = (_tileCollection.Count % columns == 0) ? (int)(_tileCollection.Count / columns) : (int)(_tileCollection.Count / columns) + 1;
            }

            // Prevent from dividing by 0 below
            if (rows == 0 || columns == 0)
                return;

            for (int i = 0; i < _tileCollection.Count; i++)
            {
                Point point = new Point(_edgePad, _edgePad);
                // temp is the strip index, i / columns: with 3 per strip, i = 2 gives 3 / 3 - 1 =
                // 0 and i = 3 gives 4 / 3 = 1.
                int temp = ((i + 1) % columns == 0) ? ((i + 1) / columns) - 1 : (int)((i + 1) / columns);
                // column is the slot within the strip, i % columns: i = 3 gives 4 - 3 - 1 = 0, so
                // that tile tops the second strip.
                int column = (temp > 0) ? i + 1 - (temp * columns) - 1 : i;

                if (temp > 0 || column > 0)
                {
                    point = new Point(_edgePad + (temp * (tileSize.Width + separation)), _edgePad + (column * (tileSize.Height + separation)));
                }

                // AutoScrollPosition is negative once scrolled, so adding it keeps tiles placed
                // relative to the scrolled content origin.
                point.Offset(this.AutoScrollPosition.X, this.AutoScrollPosition.Y);

                _tileCollection[i].Location = point;
                _tileCollection[i].Size = tileSize;
            }

            // Refresh tiles
            foreach (ZendeLiaTile item in _tileCollection)
            {
                item.Refresh();
            }

            this.PerformLayout();
            this.Refresh();
        }

        /// <summary>
        /// Returns null when no tile is selected.
        /// </summary>
        public ZendeLiaTile GetSelectedTile()
        {
            // SingleOrDefault throws if more than one tile is selected; the selection methods here
            // clear every tile before marking one.
            return _tileCollection.SingleOrDefault(x => x.IsSelected);
        }

        /// <summary>
        /// Selects the first tile in sorted order, or reports an empty selection when there are no
        /// tiles, so listeners are always notified.
        /// </summary>
        public void SelectFirstTile()
        {
            if (_tileCollection.Count > 0)
            {
                this.UnselectAllTiles();
                
                _tileCollection[0].IsSelected = true;
                if (this.SelectedTileChanged != null)
                    this.SelectedTileChanged(this, new SelectedTileChangedEventArgs(_tileCollection[0], _tileCollection[0].GetSecurityType(true)));
            }
            else
            {
                if (this.SelectedTileChanged != null)
                    this.SelectedTileChanged(this, new SelectedTileChangedEventArgs());
            }
        }

        /// <summary>
        /// If no tile has the ID, all tiles end up unselected and no event is raised.
        /// </summary>
        public void SetSelectedTile(int TileID)
        {
            this.UnselectAllTiles();

            foreach (ZendeLiaTile tile in _tileCollection)
            {
                if (tile.ID.Equals(TileID))
                {
                    tile.IsSelected = true;
                    tile.Refresh();
                    if (this.SelectedTileChanged != null)
                        this.SelectedTileChanged(this, new SelectedTileChangedEventArgs(tile, tile.GetSecurityType(true)));
                    break;
                }
            }
        }

        /// <summary>
        /// Does nothing when no tile is selected; Copy on the tile does the clipboard work.
        /// </summary>
        public void CopySelectedTile()
        {
            ZendeLiaTile selectedTile = _tileCollection.SingleOrDefault(x => x.IsSelected);
            if (selectedTile != null)
            {
                selectedTile.Copy();
            }
        }

        /// <summary>
        /// UnCutAllTiles clears cut marks and any clipboard tile data before this tile is cut, so
        /// at most one tile is marked cut at a time.
        /// </summary>
        public void CutSelectedTile()
        {
            // Unused cut tiles before marking current selected tile as cut
            this.UnCutAllTiles();

            ZendeLiaTile selectedTile = _tileCollection.SingleOrDefault(x => x.IsSelected);
            if (selectedTile != null)
            {
                selectedTile.Cut();

                // Refresh the view to show the cut tile as "faded"
                this.Refresh();
            }
        }

        /// <summary>
        /// Deletion itself is left to the tile's Delete; the tile stays in both lists here.
        /// </summary>
        public void DeleteSelectedTile()
        {
            // Unused cut tiles before deleting current selected tile
            this.UnCutAllTiles();

            ZendeLiaTile selectedTile = _tileCollection.SingleOrDefault(x => x.IsSelected);
            if (selectedTile != null)
            {
                selectedTile.Delete();

                // Refresh the view to show that the tile has been deleted
                this.Refresh();
            }
        }

        /// <summary>
        /// Each failed check below (no tile data, connection not open) ends the paste silently.
        /// Once connected, the clipboard and cut marks are cleared at the end on every path except
        /// the name-limit return.
        /// </summary>
        public void PasteTile()
        {
            if (Clipboard.ContainsData("ZendeLiaTile"))
            {
                // The as cast yields null if the clipboard data is of another type, which skips
                // the paste.
                ZendeLiaTile clipboardTile = Clipboard.GetData("ZendeLiaTile") as ZendeLiaTile;
                if (clipboardTile != null)
                {
                    using (Sql gc = new Sql())
                    {
                        // Everything below runs against one connection, which the using block
                        // disposes when the paste ends.
                        if (gc != null && gc.ConnectionOpen)
                        {
                            // Check to make sure the cut tile still exists
                            // User could have deleted original cut tile before trying to paste
                            int cutParentGroupID = gc.ReadInt("SELECT ParentGroupID FROM ReportGroups WHERE GroupID = @groupID", new SqlParams("@groupID", clipboardTile.ID, SqlDbType.Int));

                            // A ParentGroupID of 0 or less is taken to mean the source group is
                            // gone, and the paste is skipped; the clipboard cleanup below still
                            // runs.
                            if (cutParentGroupID > 0)
                            {
                                ZendeLiaPanelListItem selectedGroup = _tileControl.GetSelectedPanelItem();
                                if (selectedGroup != null)
                                {
                                    // A cut only needs blocking when the destination is its
                                    // current parent. Copying into the same folder is allowed and
                                    // gets a numbered name.
                                    if (clipboardTile.IsCut && cutParentGroupID == selectedGroup.ID)
                                    {
                                        // Disallow pasting a group set within the same folder
                                    }
                                    else
                                    {
                                        // The loop tries the original name, then "Name (1)" up to
                                        // "Name (99)", reusing the same parameter set with an
                                        // updated @groupName.
                                        int idx = 1;
                                        string newName = clipboardTile.Text1;

                                        // Find valid name for pasting
                                        string nameCheckSQL = "SELECT COUNT(*) FROM ReportGroups WHERE ParentGroupID = @groupID AND GroupName = @groupName";
                                        SqlParams nameCheckParams = new SqlParams(new ZendeLiaSqlParam("@groupID", selectedGroup.ID, SqlDbType.Int, false),
                                                                                  new ZendeLiaSqlParam("@groupName", newName, SqlDbType.VarChar, false));
                                        while (gc.ReadInt(nameCheckSQL, nameCheckParams) > 0)
                                        {
                                            // When "Name (99)" is also taken, idx is 100 and the
                                            // paste is abandoned. This return skips the clipboard
                                            // and cut cleanup at the end.
                                            if (idx > 99)
                                            {
                                                ZendeLiaMessageBox.Show(this.FindForm(), "Unable to produce a viable name for the report set being pasted.", "Cannot Paste", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                return;
                                            }

                                            newName = string.Format("{0} ({1})", clipboardTile.Text1, idx);
                                            nameCheckParams["@groupName"].Value = newName;
                                            idx++;
                                        }

                                        // First, handle the ReportGroups
                                        int tileGroupID = 0;
                                        // A cut moves the existing row, so its links stay attached
                                        // and only parent, FacDir and name change; a copy inserts
                                        // a new row and duplicates the links.
                                        if (clipboardTile.IsCut)
                                        {
                                            // Need FacDir to ensure it stays the same in case it does not / is not the right one
                                            string selectedFacDir = gc.ReadString("SELECT FacDir FROM ReportGroups WHERE GroupID = @groupID", new SqlParams("@groupID", selectedGroup.ID, SqlDbType.Int));

                                            // Cut the tile and paste it in new spot
                                            string sql = "UPDATE ReportGroups SET ParentGroupID = @groupID, FacDir = @facDir, GroupName = @groupName WHERE GroupID = @groupIDMatch";
                                            SqlParams parms = new SqlParams(new ZendeLiaSqlParam("@groupID", selectedGroup.ID, SqlDbType.Int, false),
                                                                            new ZendeLiaSqlParam("@facDir", selectedFacDir, SqlDbType.VarChar, false),
                                                                            new ZendeLiaSqlParam("@groupName", newName, SqlDbType.VarChar, false),
                                                                            new ZendeLiaSqlParam("@groupIDMatch", clipboardTile.ID, SqlDbType.Int, false));
                                            // If the update fails, tileGroupID stays 0 and the
                                            // code still goes on to add a tile below.
                                            if (!gc.Execute(sql, parms))
                                            {
                                                ZendeLiaMessageBox.Show(this.FindForm(), "Failed to move report set from paste operation.", "Paste Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }
                                            else
                                            {
                                                // The moved report set keeps its own group
                                                tileGroupID = clipboardTile.ID;
                                            }
                                        }
                                        else
                                        {
                                            // Need FacDir to ensure it stays the same in case it does not / is not the right one
                                            string selectedFacDir = gc.ReadString("SELECT FacDir FROM ReportGroups WHERE GroupID = @groupID", new SqlParams("@groupID", selectedGroup.ID, SqlDbType.Int));

                                            // Copy the tile and paste it in new spot
                                            string sql = "INSERT INTO ReportGroups (ParentGroupID, FacDir, GroupName, Description, ImageName) VALUES (@groupID, @facDir, @groupName, @description, @imageName)";
                                            // The image name is read from the source group's row,
                                            // not from the tile, so the copy uses what the
                                            // database holds.
                                            string imageName = gc.ReadString("SELECT ImageName FROM ReportGroups WHERE GroupID = @groupID", new SqlParams("@groupID", clipboardTile.ID, SqlDbType.Int));
                                            SqlParams parms = new SqlParams(new ZendeLiaSqlParam("@groupID", selectedGroup.ID, SqlDbType.Int, false),
                                                                            new ZendeLiaSqlParam("@facDir", selectedFacDir, SqlDbType.VarChar, false),
                                                                            new ZendeLiaSqlParam("@groupName", newName, SqlDbType.VarChar, false),
                                                                            new ZendeLiaSqlParam("@description", clipboardTile.Text2, SqlDbType.VarChar, false),
                                                                            new ZendeLiaSqlParam("@imageName", imageName, SqlDbType.VarChar, false));

                                            // The true && adds nothing; allGood is just the
                                            // insert's result.
                                            bool allGood = (true && gc.Execute(sql, parms));
                                            if (allGood)
                                            {
                                                // The identity query is run on the same connection
                                                // right after the insert to get the new GroupID.
                                                tileGroupID = gc.ReadInt(GlobalVars.IdentitySQL);
                                            }

                                            if (allGood)
                                            {
                                                // Links are copied only when a positive new ID came
                                                // back; each source link row becomes one insert with
                                                // the same ReportID, SortOrder and Action.
                                                if (tileGroupID > 0)
                                                {
                                                    // Copy the report links from the pasted tile to the new ReportGroupID
                                                    DataTable linkedReportsTable = gc.ReadDataTable("SELECT ReportID, SortOrder, Action FROM ReportGroupLinks WHERE GroupID = @groupID", new SqlParams("@groupID", clipboardTile.ID, SqlDbType.Int));
                                                    foreach (DataRow row in linkedReportsTable.Rows)
                                                    {
                                                        // Place links into ReportGroupLinks (these are the link "copies")
                                                        parms = new SqlParams(new ZendeLiaSqlParam("@groupID", tileGroupID, SqlDbType.Int, false),
                                                                              new ZendeLiaSqlParam("@reportID", row["ReportID"], SqlDbType.Int, false),
                                                                              new ZendeLiaSqlParam("@sortOrder", row["SortOrder"], SqlDbType.Int, false),
                                                                              new ZendeLiaSqlParam("@action", row["Action"], SqlDbType.Int, false));
                                                        gc.Execute("INSERT INTO ReportGroupLinks (GroupID, ReportID, SortOrder, Action) VALUES (@groupID, @reportID, @sortOrder, @action)", parms);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Failed to copy new tile
                                                ZendeLiaMessageBox.Show(this.FindForm(), "Failed to add report set from paste operation.", "Paste Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }
                                        }

                                        #region Handle TileControl TileView Interface

                                        // The new tile is built from the clipboard tile but gets
                                        // the new or moved GroupID and the chosen name, and
                                        // AddTile then selects it.
                                        this.UnselectAllTiles();

                                        // Re-populate TileControl Tile View with fresh tile clone of the pasted tile
                                        ZendeLiaTile tile = new ZendeLiaTile(clipboardTile, this);
                                        tile.ID = tileGroupID;
                                        tile.Text1 = newName;
                                        this.AddTile(tile);
                                        this.UpdateLayout();
                                        this.Refresh();

                                        // Lets the owning control update its information bar for
                                        // the new selection.
                                        _tileControl.RefreshInfoBar();

                                        #endregion
                                    }
                                }
                            }

                            // Only a cut clears the clipboard here, but UnCutAllTiles on the next
                            // line also clears it whenever it holds tile data, so a copied tile
                            // cannot be pasted a second time either.
                            if (clipboardTile.IsCut)
                            {
                                Clipboard.Clear();
                            }

                            this.UnCutAllTiles();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clearing the clipboard along with the cut marks keeps a stale cut from being pasted
        /// later; Escape, Cut, Delete and Paste all go through here.
        /// </summary>
        public void UnCutAllTiles()
        {
            foreach (ZendeLiaTile tile in _tileCollection)
            {
                tile.IsCut = false;
            }

            if (Clipboard.ContainsData("ZendeLiaTile"))
            {
                Clipboard.Clear();
            }

            this.Refresh();
        }

    //      PRIVATE METHODS
    //-------------------------------------------------------------------------------------------------------------

        private void rightClick_AddGroup(object sender, System.EventArgs e)
        {
            // The new report set is created under the folder selected in the tile control, with
            // the dialog reporting the created GroupID.
            ZendeLiaPanelListItem groupItem = _tileControl.GetSelectedPanelItem();
            if (groupItem != null)
            {
                using (frmTileProperties dlg = new frmTileProperties(_tileControl.FacName, true, groupItem.ID, ReportGroupType.ReportSet))
                {
                    if (FormEx.ShowDialog(dlg, this, null) == DialogResult.OK)
                    {
                        // Reloading from the owner rebuilds the tiles for the folder, after which
                        // the new group is selected by its ID.
                        _tileControl.LoadTiles(groupItem.ID);
                        _tileControl.SetSelectedTile(dlg.GroupID);
                        _tileControl.RefreshInfoBar();
                    }
                }
            }
        }

        private void rightClick_PasteGroup(object sender, System.EventArgs e)
        {
            PasteTile();
        }

        private void rightClick_EditFolder(object sender, System.EventArgs e)
        {
            // The panel only raises the event, and the handler set up by the owner does the
            // editing.
            if (this.EditReportFolder != null)
                this.EditReportFolder(this, new System.EventArgs());
        }

        private void tile_Click(object sender, System.EventArgs e)
        {
            // The cast throws if the sender is not a tile; the handler is only attached to tiles
            // in AddTile.
            ZendeLiaTile tile = (ZendeLiaTile)sender;
            if (tile != null)
            {
                this.SetSelectedTile(tile.ID);
            }
        }

        /// <summary>
        /// Raises no event and leaves notifying to the caller; the refresh repaints the tiles
        /// without selection.
        /// </summary>
        private void UnselectAllTiles()
        {
            foreach (ZendeLiaTile tile in _tileCollection)
            {
                tile.IsSelected = false;
            }
            this.Refresh();
        }
    }
}
