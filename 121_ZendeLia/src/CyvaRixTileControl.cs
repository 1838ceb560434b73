/*
 * Builds, in code, a two-row layout: a tool strip holding a facility drop-down above a collapsible
 * split container, with the panel list in Panel1 and the tile view and info bar in Panel2. Picking
 * a facility reloads the top-level ReportGroups rows the user may see as panels. Picking a panel
 * loads that panel's child ReportGroups rows as tiles, each with its count of ReportGroupLinks.
 * The three selection changes are re-raised as this control's own events. When the control sits
 * directly on a Form, it loads the facility list and restores the splitter position on Shown, and
 * saves the position on FormClosing. The delete methods remove link rows before group rows, then
 * reload the views.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.ComponentModel;
using C1.Win.C1FlexGrid;

namespace ZendeLia
{
    /// <summary>
    /// A UserControl with a facility selector, a list of panels that can each be selected,
    /// and a tile view showing the report group tiles that belong to the selected panel.
    /// </summary>
    public class CyvaRixTileControl : UserControl
    {
        /// <summary>
        /// The child controls are created and wired in the constructor, not in InitializeComponent;
        /// every public method assumes the constructor has run.
        /// </summary>
        private ZendeLiaToolStrip toolStrip;
        private ToolStripComboBox cmbFacName;
        private ZendeLiaCollapsibleSplitContainer collapseSplitContainer;
        private ZendeLiaPanelListView panelListView;
        private ZendeLiaTileInfoBar tileInfoBar;
        private ZendeLiaTileView tileView;
        private IContainer components;

        /// <summary>
        /// Gets the selected facility name, or null if none selected.
        /// </summary>
        public string FacName
        {
            get
            {
                // A negative index means nothing is selected; the items are strings added by
                // LoadFacilityCombo, so the cast holds.
                if (cmbFacName.SelectedIndex < 0)
                    return null;
                return (string)cmbFacName.SelectedItem;
            }
        }

        /// <summary>
        /// Raised by cmbFacName_SelectedIndexChanged after the panels are reloaded and the choice
        /// is stored as the user's default.
        /// </summary>
        public event EventHandler FacilitySelectionChanged;
        /// <summary>
        /// Raised after a panel's tiles and info bar are refreshed, and once with empty arguments
        /// when the control is placed on a Form.
        /// </summary>
        public event EventHandler<SelectedPanelItemEventArgs> PanelSelectionChanged;
        /// <summary>
        /// Forwards the tile view's own selection arguments; also raised once with empty arguments
        /// when the control is placed on a Form.
        /// </summary>
        public event EventHandler<SelectedTileChangedEventArgs> TileSelectedChanged;

        public CyvaRixTileControl()
        {
            // InitializeComponent only sets scaling, name and size, so it must run before the code
            // below builds the visible children.
            InitializeComponent();

            this.BorderStyle = BorderStyle.None;
            // Double buffering paints through an off-screen buffer, which limits flicker while the
            // children are refreshed during splitter drags and form resizes.
            this.DoubleBuffered = true;

            var tableLayoutPanel = new TableLayoutPanel
            {
                Dock = DockStyle.Fill
            };
            // The default styles are cleared so the table has exactly one column and two rows.
            // After the clear, the Add calls return 0, 1 and 0, which place the tool strip at
            // column 0, row 0 and the split container at column 0, row 1.
            tableLayoutPanel.RowStyles.Clear();
            tableLayoutPanel.ColumnStyles.Clear();
            // The auto-sized first row takes only the tool strip's height, and the 100 percent
            // second row gets all the rest.
            var row1Index = tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            var row2Index = tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            var colIndex = tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));

            // Top ZendeLiaToolStrip with combo box
            toolStrip = new ZendeLiaToolStrip
            {
                Name = "toolStrip",
                ZendeLia_IsStatus = false,
                ZendeLia_UseInfoColor = false,
                GripStyle = ToolStripGripStyle.Hidden,
                Margin = new Padding(0, 0, 3, 0),
            };
            // DropDownList lets the user pick only listed names, so SelectedItem is either one of
            // the loaded strings or null.
            cmbFacName = new ToolStripComboBox
            {
                Name = "cmbFacName",
                Alignment = ToolStripItemAlignment.Left,
                DropDownStyle = ComboBoxStyle.DropDownList,
            };
            // Only the left margin changes to 5; the combo's other margins are kept.
            cmbFacName.Margin = new Padding(5, cmbFacName.Margin.Top, cmbFacName.Margin.Right, cmbFacName.Margin.Bottom);
            cmbFacName.Size = new Size(200, cmbFacName.Size.Height);
            // Every later change of index fires this handler and reloads the panels, including
            // programmatic selections in LoadFacilityCombo and the Shown handler.
            cmbFacName.SelectedIndexChanged += cmbFacName_SelectedIndexChanged;
            toolStrip.Items.Add(cmbFacName);
            tableLayoutPanel.Controls.Add(toolStrip, colIndex, row1Index);

            // Main SplitContainer
            collapseSplitContainer = new ZendeLiaCollapsibleSplitContainer(this)
            {
                Name = "ReportCenterSplitter",
                Panel1MinSize = 0,  // this must be set to zero (otherwise the collapse functionality doesn't work)
                Panel2MinSize = 0,  // this can be set to zero to permit shrinking the Panel2 to "force out" the Panel1
            };
            // These three handlers drag the splitter by hand. MouseDown fixes the splitter so the
            // built-in drag stops, MouseMove moves it through AdjustSplitter, and MouseUp releases
            // it.
            collapseSplitContainer.MouseDown += new MouseEventHandler(this._splitContainer_MouseDown);
            collapseSplitContainer.MouseUp += new MouseEventHandler(this._splitContainer_MouseUp);
            collapseSplitContainer.MouseMove += new MouseEventHandler(this._splitContainer_MouseMove);

            // SplitContainer Panel1 contents: ZendeLiaPanelListView 
            panelListView = new ZendeLiaPanelListView(this);
            // A panel selection is what loads tiles; the handler passes the panel's ID to
            // LoadTiles.
            panelListView.SelectedListItemChanged += this._panelListView_SelectedListItemChanged;
            collapseSplitContainer.Panel1.Controls.Add(panelListView);

            // SplitContainer Panel2 contents: ZendeLiaTileView and ZendeLiaTileInfoBar
            tileView = new ZendeLiaTileView(this);
            // Scrolling and wheel movement both force a full repaint of the tile view.
            tileView.Scroll += new ScrollEventHandler(tileView_Scroll);
            tileView.MouseWheel += new MouseEventHandler(this.TileView_MouseWheel);
            // The tile view asks for the selected panel's folder properties through this event;
            // the handler shows the dialog and reloads on OK.
            tileView.EditReportFolder += new EventHandler(tileView_EditReportFolder);
            // Only re-raised outward as TileSelectedChanged; nothing else happens here.
            tileView.SelectedTileChanged += tileView_SelectedTileChanged;
            collapseSplitContainer.Panel2.Controls.Add(tileView);

            // The info bar shares Panel2 with the tile view and shows the selected panel's name,
            // tile count and description.
            tileInfoBar = new ZendeLiaTileInfoBar(this);
            collapseSplitContainer.Panel2.Controls.Add(tileInfoBar);

            // Add SplitContainer to bottommost row spanning the entire width
            tableLayoutPanel.Controls.Add(collapseSplitContainer, colIndex, row2Index);
            // The table is the only direct child, so the control's client area is split between
            // the tool strip row and the split container row.
            this.Controls.Add(tableLayoutPanel);
        }

        #region Overrides and Event Handlers

        /// <summary>
        /// Handles two cases. A Form parent gets resize, load and save handlers attached. A null
        /// parent only redraws the panel list. Any other kind of parent is ignored.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (this.Parent != null)
            {
                // The handlers are wired only when the direct parent is a Form; inside another
                // container, no data is loaded by this method.
                if (this.Parent is Form)
                {
                    ((Form)this.Parent).ResizeBegin += (s, ea) =>
                    {
                        // While the user drags the form's border, Panel1 keeps its width and
                        // Panel2 takes the whole change. ResizeEnd restores None so both panels
                        // scale again.
                        collapseSplitContainer.FixedPanel = FixedPanel.Panel1;
                    };
                    ((Form)this.Parent).ResizeEnd += (s, ea) =>
                    {
                        collapseSplitContainer.FixedPanel = FixedPanel.None;
                    };
                    ((Form)this.Parent).Resize += (s, ea) =>
                    {
                        // Each resize step repaints all three views so their drawn content follows
                        // the new size.
                        panelListView.Refresh();
                        tileInfoBar.Refresh();
                        tileView.Refresh();
                    };
                    // Database loading and splitter persistence run only at run time, not in the
                    // designer.
                    if (!this.DesignMode)
                    {
                        ((Form)this.Parent).Shown += (s, ea) =>
                        {
                            // Loading the facilities first can select a facility and, through the
                            // index-changed handler, load its panels. The splitter position is
                            // restored afterwards.
                            this.LoadFacilityCombo();
                            SplitContainerEx.LoadPosition(collapseSplitContainer);
                            // With no facility selected, panels are loaded without one and the
                            // first panel is selected. The combo is then set to that panel's
                            // facility name; if that name is in the list, the index-changed
                            // handler reloads the panels for it.
                            if (cmbFacName.SelectedIndex < 0)
                            {
                                this.LoadPanelItems();
                                panelListView.SelectFirstItem();
                                ZendeLiaPanelListItem item = panelListView.GetSelectedItem();
                                if (item != null)
                                {
                                    cmbFacName.SelectedItem = dataFacility.FacilityName(item.FacDir);
                                }
                            }
                        };
                        ((Form)this.Parent).FormClosing += (s, ea) =>
                        {
                            // Saving on FormClosing pairs with LoadPosition in the Shown handler,
                            // so the split persists between openings of the form.
                            SplitContainerEx.SavePosition(collapseSplitContainer);
                        };
                    }
                    // Subscribers get empty argument objects here, which happens before the Shown
                    // handler loads any data.
                    this.PanelSelectionChanged?.Invoke(this, new SelectedPanelItemEventArgs());
                    this.TileSelectedChanged?.Invoke(this, new SelectedTileChangedEventArgs());
                }
                else
                    return;
            }
            else
            {
                // When the control is removed from its parent, the panel list is invalidated and
                // its items are redrawn at the current splitter distance.
                panelListView.Invalidate();
                panelListView.RefreshAllItems(collapseSplitContainer.SplitterDistance);
                return;
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Clears the information but does not change its visibility state.
        /// </summary>
        public void ClearListItems()
        {
            // Clears only the three views; the combo selection and the database are left as they
            // are.
            panelListView.ClearItems();
            tileInfoBar.ClearInformation();
            tileView.ClearTiles();
        }


        /// <summary>
        /// Fills the combo box for the users's authorized facilities
        /// </summary>
        public void LoadFacilityCombo()
        {
            if (cmbFacName != null)
            {
                // The list is rebuilt from scratch on each call. If no connection opens, it stays
                // empty and no facility is selected.
                cmbFacName.Items.Clear();
                using (Sql sql = new Sql())
                {
                    if (sql != null && sql.ConnectionOpen)
                    {
                        string sqlString;
                        // Every facility is read alphabetically, then checked one at a time for
                        // the current user's access.
                        DataTable authTable = sql.ReadDataTable("SELECT FacName FROM Facility ORDER BY FacName");
                        foreach (DataRow row in authTable.Rows)
                        {
                            var facName = row["FacName"] as string;
                            if (!String.IsNullOrEmpty(facName))
                            {
                                string facDir = dataFacility.FacilityDir(facName, sql);
                                // Reads the user's ReportUI security value for this facility's
                                // FacDir. Only a value above zero adds the facility, so a 0 leaves
                                // it out of the combo.
                                sqlString = $"SELECT {SecuritySection.ReportUI} FROM UserSecurity WHERE FacDir = @facDir AND UserName = @userName";
                                SqlParams parms = new SqlParams(new ZendeLiaSqlParam[]
                                {
                                    new ZendeLiaSqlParam("@facDir", facDir, SqlDbType.VarChar),
                                    new ZendeLiaSqlParam("@userName", ZendeLiaLicense.UserName, SqlDbType.VarChar)
                                });
                                if (sql.ReadInt(sqlString, parms) > 0)
                                {
                                    cmbFacName.Items.Add((string)row["FacName"]);
                                }
                            }
                        }
                        if (cmbFacName.Items.Count > 0)
                        {
                            // The user's stored default facility is read from the System category
                            // under "FacName".
                            string defaultFac = dataUserInfo.GetItemData(dataUserInfo.Category.System, "FacName") as string;
                            // While the default is empty or not in the list, the user is asked to
                            // choose a facility. A null result ends the loop; otherwise the chosen
                            // row's FacName is tested again.
                            while(String.IsNullOrEmpty(defaultFac) || cmbFacName.Items.IndexOf(defaultFac) == -1)
                            {
                                var result = new dataFacility("").GetSelectedItem(this);
                                if (result == null)
                                    break;
                                defaultFac = (string)result["FacName"];
                            }
                            // A non-empty result is selected and saved back as the default.
                            // Selecting it fires cmbFacName_SelectedIndexChanged, which loads that
                            // facility's panels. An empty result falls back to the first entry.
                            if (!String.IsNullOrEmpty(defaultFac))
                            {
                                cmbFacName.SelectedItem = defaultFac;
                                dataUserInfo.SetItemData(dataUserInfo.Category.System, "FacName", defaultFac);
                            }
                            else
                                cmbFacName.SelectedIndex = 0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads the panel items from an SQL table. Facility's FacDir is appended to inner SQL.
        /// </summary>
        public void LoadPanelItems()
        {
            // All three views are cleared before the designer and connection checks, so in the
            // designer or without a connection the control ends up empty.
            panelListView.ClearItems();
            tileInfoBar.ClearInformation();
            tileView.ClearTiles();            
            if (!this.DesignMode)
            {
                using (Sql sql = new Sql())
                {
                    if (sql != null && sql.ConnectionOpen)
                    {
                        // ParentGroupID = 0 limits the rows to top-level groups, which become
                        // panels; their child rows are read as tiles by LoadTiles.
                        string innerSQL = "SELECT GroupID, FacDir, GroupName, Description, BGColor FROM ReportGroups WHERE ParentGroupID = 0 AND FacDir = '{0}' ORDER BY GroupName";
                        DataTable dataTable = sql.ReadDataTable(dataFacility.FacilitySql(innerSQL, (string)cmbFacName.SelectedItem, sql));
                        for (int i = 0; i < dataTable.Rows.Count; i++)
                        {
                            DataRow dataRow = dataTable.Rows[i]; 
                            // A row is kept only if the user's ReportUI security type for that
                            // row's FacDir is above zero when read as an int.
                            if ((int)dataUserSecurity.GetSecurityType(dataTable.Rows[i]["FacDir"].ToString(), SecuritySection.ReportUI) > 0)
                            {
                                var facDir = dataRow["FacDir"] as string;
                                var name = dataRow["GroupName"] as string;
                                var description = dataRow["Description"] as string;
                                // A null BGColor leaves Color.Empty. Otherwise the text is parsed
                                // as an HTML color, so "#FF8000" becomes red 255, green 128, blue
                                // 0.
                                Color bgColor = Color.Empty;
                                if (!(dataRow["BGColor"] is DBNull))
                                {
                                    bgColor = ColorTranslator.FromHtml((string)dataRow["BGColor"]);
                                }
                                // GroupID becomes the item's ID, which the selection handler later
                                // passes to LoadTiles.
                                panelListView.AddItem((int)dataRow["GroupID"], facDir, name, description, bgColor);
                            }
                        }
                        // One repaint after all items are added, rather than one per item.
                        panelListView.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// Deletes a panel (tab) item from the list and its associated tile records. 
        /// </summary>
        /// <param name="PanelItemID"></param>
        public void DeletePanelItem(int PanelItemID)
        {
            using (Sql sql = new Sql())
            {
                if (sql != null && sql.ConnectionOpen)
                {
                    // Delete the links in ReportGroupLinks that are related to the Reports...
                    string sqlString = "DELETE t0 FROM ReportGroupLinks AS t0 INNER JOIN ReportGroups AS t1 ON t1.GroupID = t0.GroupID WHERE t1.ParentGroupID = @parentID";
                    // The same parameter object is reused for all three statements. The order is
                    // links of the child tiles, then the child tiles, then the panel row itself.
                    // Each step runs only if the previous one succeeded, and each failure shows
                    // its own message and stops the later steps.
                    SqlParams parameter = new SqlParams("@parentID", PanelItemID, SqlDbType.Int);
                    if (sql.Execute(sqlString, parameter))
                    {
                        // Delete the ReportGroups (tiles) that belong to the ParentGroupID...
                        if (sql.Execute($"DELETE FROM ReportGroups WHERE ParentGroupID = @parentID", parameter))
                        {
                            // Delete the panel item itself...
                            if (!sql.Execute("DELETE FROM ReportGroups WHERE GroupID = @parentID", parameter))
                            {
                                ZendeLiaMessageBox.Show(this.FindForm(), "Failed to delete the category item.", "Delete Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            ZendeLiaMessageBox.Show(this.FindForm(), "Failed to delete the tiles for the selected category.", "Delete Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        ZendeLiaMessageBox.Show(this.FindForm(), "Failed to delete report links for the selected category's tiles.", "Delete Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            // The panels are reloaded whatever the outcome, so the list shows what is actually
            // left in the database.
            this.LoadPanelItems();
            // With no panels left, no selection event will set the tile view's background, so it
            // is reset here. Otherwise, selecting the first item fires the selection handler,
            // which loads its tiles.
            if (panelListView.ItemCount == 0)
            {
                panelListView.Refresh();
                tileView.BackColor = SystemColors.Control;
                tileView.Refresh();
            }
            else
                panelListView.SelectFirstItem();
        }

        /// <summary>
        /// Clears and reloads tiles using the specified PanelItemID
        /// </summary>
        /// <param name="PanelItemID"></param>
        public void LoadTiles(int PanelItemID)
        {
            // IDs of zero or less are rejected; the selection handler only calls this method with
            // positive IDs.
            if (PanelItemID <= 0) throw new ArgumentOutOfRangeException("PanelItemID", "Parameter 'PanelItemID' must be an integer greater than zero.");
            // The tiles are cleared before the designer and connection checks, so a failed load
            // leaves an empty view.
            tileView.ClearTiles();
            if (!this.DesignMode)
            {
                using (Sql sql = new Sql())
                {
                    if (sql != null && sql.ConnectionOpen)
                    {
                        // The correlated subquery counts each tile's rows in ReportGroupLinks as
                        // ReportCount, so one query yields both the tiles and their report totals.
                        string sqlString = "SELECT GroupID, FacDir, GroupName, Description, ImageName, (SELECT COUNT(*) FROM ReportGroupLinks WHERE ReportGroupLinks.GroupID = t1.GroupID) AS \"ReportCount\" FROM ReportGroups as t1 WHERE ParentGroupID = @itemID ORDER BY GroupName";
                        foreach (DataRow dataRow in sql.ReadDataTable(sqlString, new SqlParams("@itemID", PanelItemID, SqlDbType.Int)).Rows)
                        {
                            ZendeLiaTile tile = new ZendeLiaTile(tileView);
                            tile.ID = (int)dataRow["GroupID"];
                            // A null FacDir leaves the tile's SecurityTag unset.
                            if (!(dataRow["FacDir"] is DBNull))
                            {
                                tile.SecurityTag = (string)dataRow["FacDir"];
                            }
                            tile.Text1 = (string)dataRow["GroupName"];
                            // A null Description becomes an empty second line.
                            tile.Text2 = dataRow["Description"] is DBNull ? "" : (string)dataRow["Description"];
                            // A null ImageName requests no image. Both sizes are requested, and a
                            // null result keeps the tile's existing image.
                            string imageName = dataRow["ImageName"] as string;
                            Image image = imageName == null ? null : QuareRen.QuareRen.GetImage(imageName, new Size(32, 32));
                            if (image != null)
                            {
                                tile.LargeImage = image;
                            }
                            image = imageName == null ? null : QuareRen.QuareRen.GetImage(imageName, new Size(16, 16));
                            if (image != null)
                            {
                                tile.SmallImage = image;
                            }
                            // Text3 follows the count: 0 gives "No Reports", 1 gives "1 report", 5
                            // gives "5 reports".
                            int reportCount = dataRow["ReportCount"] is DBNull ? 0 : (int)dataRow["ReportCount"];
                            if (reportCount == 0)
                            {
                                tile.Text3 = "No Reports";
                            }
                            else
                                tile.Text3 = $"{reportCount} report{(reportCount == 1 ? "" : "s")}";
                            tileView.AddTile(tile);                            
                        }
                        // Layout is computed once after all tiles are added. The info bar is
                        // updated last so it uses the new tile count.
                        tileView.UpdateLayout();
                        tileView.Refresh();
                        this.RefreshInfoBar();
                    }
                }
            }
        }

        /// <summary>
        /// Delete a tile from the ReportGroups SQL table.
        /// </summary>
        /// <param name="TileID"></param>
        public void DeleteTile(int TileID)
        {
            // Deletes the tile's link rows first and the tile row only if that succeeds; each
            // failed step shows a message.
            using (Sql sql = new Sql())
            {
                if (sql != null && sql.ConnectionOpen)
                {
                    // Delete the links in ReportGroupLinks that are related to the Reports...
                    if (sql.Execute($"DELETE t0 FROM ReportGroupLinks AS t0 INNER JOIN ReportGroups AS t1 ON t1.GroupID = t0.GroupID WHERE t0.GroupID = @tileID",
                            new SqlParams("@tileID", TileID, SqlDbType.Int)))
                    {
                        // Delete the ReportGroups (tile) that matches the TileID...
                        if (!sql.Execute("DELETE FROM ReportGroups WHERE GroupID = @tileID", 
                            new SqlParams("@tileID", TileID, SqlDbType.Int)))
                        {
                            ZendeLiaMessageBox.Show(this.FindForm(), "Failed to delete the selected tile.", "Delete Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        ZendeLiaMessageBox.Show(this.FindForm(), "Failed to delete report links for the selected tile.", "Delete Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            // Whatever the outcome, the selected panel's tiles are reloaded and the first tile is
            // selected; with no selected panel nothing is reloaded.
            ZendeLiaPanelListItem item = this.GetSelectedPanelItem();
            if (item != null)
            {
                this.LoadTiles(item.ID);
                this.tileView.SelectFirstTile();
            }
        }

        /// <summary>
        /// Advances the tile view to next style and indicates the mnemonic for the new one. 
        /// </summary>
        /// <returns></returns>
        public string ChangeViewStyle()
        {
            // Steps to the next numeric enum value. If that value is not defined, for example one
            // past the last member, the style wraps back to Icon.
            int viewStyle = (int)tileView.ViewStyle;
            viewStyle++;
            if (Enum.IsDefined(typeof(TileViewStyle), viewStyle))
            {
                return ChangeViewStyle((TileViewStyle)viewStyle);
            }
            return ChangeViewStyle(TileViewStyle.Icon);
        }

        /// <summary>
        /// Changes the Tile view style to the specified one and provides a string showing the new style.
        /// </summary>
        /// <param name="NewStyle"></param>
        /// <returns></returns>
        public string ChangeViewStyle(TileViewStyle NewStyle)
        {
            string newStyleMnemonic;

            // The tile view applies the style and supplies the text that is returned.
            newStyleMnemonic = tileView.ChangeViewStyle(NewStyle);
            return newStyleMnemonic;
        }

        public Image GetViewStyleImage(TileViewStyle ViewStyle)
        {
            // Three styles map to 32-pixel images; any other value returns null, so callers must
            // handle a missing image.
            switch (ViewStyle)
            {
                case TileViewStyle.Icon:
                    return SharedResources.Properties.Resources.BluePalette_32x;
                case TileViewStyle.Detail:
                    return ZendeLiaImaging.GetOffice2013Image32("ListBullets");
                case TileViewStyle.List:
                    return ZendeLiaImaging.GetOffice2013Image32("ContentArrangeInRows");
                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns the current Tile view style.
        /// </summary>
        /// <returns>0 for Large, 1 for Details, 2 for List.</returns>
        public TileViewStyle GetViewStyle()
        {
            return tileView.ViewStyle;
        }

        /// <summary>
        /// Gets the number of tiles in the parent's tile view.
        /// </summary>
        /// <returns></returns>
        public int GetTileCount()
        {
            return tileView.GetTileCount();
        }

        /// <summary>
        /// Gets the total number of panels defined in the panel stack.
        /// </summary>
        public int GetPanelCount()
        {
            return panelListView.GetPanelCount();
        }

        /// <summary>
        /// Gets the selected panel on the panel stack, or null if no panels defined.
        /// </summary>
        /// <returns></returns>
        public ZendeLiaPanelListItem GetSelectedPanelItem()
        {
            return panelListView.GetSelectedItem();
        }

        /// <summary>
        /// Selects the leftmost panel if there are any defined on the panel stack.
        /// </summary>
        public void SelectFirstPanelItem()
        {
            panelListView.SelectFirstItem();
        }

        /// <summary>
        /// Selects the panel item with the specified PanelItemID
        /// </summary>
        /// <param name="PanelItemID"></param>
        public void SetSelectedPanelItem(int PanelItemID)
        {
            panelListView.SetSelectedItem(PanelItemID);
        }

        /// <summary>
        /// Gets the selected tile in the tile view, or null if none selected.
        /// </summary>
        /// <returns></returns>
        public ZendeLiaTile GetSelectedTile()
        {
            return tileView.GetSelectedTile();
        }

        /// <summary>
        /// Selects the tile in the tile view list with the specified ID.
        /// </summary>
        /// <param name="TileID"></param>
        public void SetSelectedTile(int TileID)
        {
            tileView.SetSelectedTile(TileID);
        }

        /// <summary>
        /// Copies the Tile ID onto the tile view "clipboard".
        /// </summary>
        public void CopySelectedTile()
        {
            tileView.CopySelectedTile();
        }

        /// <summary>
        /// Cuts the Tile ID onto the tile view "clipboard" and marks the tile as cut for the screen image.
        /// </summary>
        public void CutSelectedTile()
        {
            tileView.CutSelectedTile();
        }

        /// <summary>
        /// Deletes the selected tile from the panel item SQL table.
        /// </summary>
        public void DeleteSelectedTile()
        {
            tileView.DeleteSelectedTile();
        }

        /// <summary>
        /// Pastes a copy of the selected tile (ID) into the panel's set of tiles.
        /// </summary>
        public void PasteTile()
        {
            tileView.PasteTile();
        }

        /// <summary>
        /// Resets the "Cut" mode on all tiles.
        /// </summary>
        public void UnCutAllTiles()
        {
            tileView.UnCutAllTiles();
        }

        /// <summary>
        /// Handles tile "processing" of its report set.
        /// </summary>
        public void ProduceReports()
        {
            // Without a selected tile, or without a connection, nothing happens.
            ZendeLiaTile tile = tileView.GetSelectedTile();
            if (tile != null)
            {
                using (Sql sql = new Sql())
                {
                    if (sql != null && sql.ConnectionOpen)
                    {
                        // The produce dialog opens only when the tile has at least one linked
                        // report. Its owner is the containing form, and it is disposed when it
                        // closes.
                        int reportCount = sql.ReadInt("SELECT COUNT(*) FROM ReportGroupLinks WHERE GroupID = @groupID", new SqlParams("@groupID", tile.ID, SqlDbType.Int));
                        if (reportCount > 0)
                        {
                            using (var producer = new frmProduceReports(tile.ID))
                            {
                                FormEx.ShowDialog(producer, this.FindForm(), null);
                            }
                        }
                        else
                        {
                            // The message names the tile by its Text1, the group name set in
                            // LoadTiles.
                            string msg = $"The report group '{tile.Text1}' has no reports linked to it.";
                            ZendeLiaMessageBox.Show(this.FindForm(), msg, "No Reports to Produce", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the editor for the reports linked to the selected tile.
        /// </summary>
        public void EditReports()
        {
            // Follows the same checks as ProduceReports, then builds the list of editable reports
            // before opening the setup dialog.
            ZendeLiaTile tile = tileView.GetSelectedTile();
            if (tile != null)
            {
                using (Sql sql = new Sql())
                {
                    if (sql != null && sql.ConnectionOpen)
                    {
                        int reportCount = sql.ReadInt("SELECT COUNT(*) FROM ReportGroupLinks WHERE GroupID = @groupID", new SqlParams("@groupID", tile.ID, SqlDbType.Int));
                        if (reportCount > 0)
                        {
                            var reportList = new ReportCollection();
                            // Joins the link table to Reports to read every report linked to the
                            // tile.
                            string query = "SELECT t1.ReportID, t1.FacDir, t1.ReportName, t1.Description FROM Reports AS t1 INNER JOIN ReportGroupLinks AS t2 on t1.ReportID = t2.ReportID WHERE t2.GroupID = @groupID";
                            foreach (DataRow dataRow in sql.ReadDataTable(query, new SqlParams("@groupID", tile.ID, SqlDbType.Int)).Rows)
                            {
                                int reportID = (int)dataRow["ReportID"];
                                string facDir = dataRow["FacDir"] as string;
                                string reportName = dataRow["ReportName"] as string;
                                string description = dataRow["Description"] as string;   // Could be null
                                // Rows with a non-positive ID or a blank FacDir or name are
                                // skipped; a null Description is allowed.
                                if (reportID > 0 && !String.IsNullOrWhiteSpace(facDir) && !String.IsNullOrWhiteSpace(reportName))
                                {
                                    query = "SELECT ReportSource FROM Reports WHERE ReportID = @reportID";
                                    // Only a string result is used; any other deserialized object
                                    // skips the report.
                                    object source = sql.DeserializeObject(query, new SqlParams("@reportID", reportID, SqlDbType.Int));
                                    if (source is string)
                                    {
                                        string facName = dataFacility.FacilityName(facDir, sql);
                                        // With XmlResolver set to null, external resources
                                        // referenced by the XML are not resolved while loading.
                                        XmlDocument xDoc = new XmlDocument { XmlResolver = null };
                                        try
                                        {
                                            // A parse failure is logged and shown, then the loop
                                            // continues with the next report, so one bad source
                                            // does not stop the rest.
                                            xDoc.LoadXml((string)source);
                                        }
                                        catch (Exception ex)
                                        {
                                            ErrorHandler.WriteError($"Error in CyvaRixTileControl::EditReports(): {ex?.ToString()}");
                                            ErrorHandler.Show(ex.Message, $"An error occurred while loading the source for '{reportName}'", ex);
                                            continue;
                                        }
                                        // Only reports whose CyvaRix/Properties/Editor node has
                                        // non-blank text are listed, and that text is stored with
                                        // the item.
                                        var reportNode = xDoc.SelectSingleNode("CyvaRix/Properties/Editor");
                                        if (reportNode != null && !String.IsNullOrWhiteSpace(reportNode.InnerText))
                                        {
                                            reportList.Add(new ReportItem(reportID, facName, reportName, description, reportNode.InnerText));
                                        }
                                    }
                                }
                            }
                            // The setup dialog gets the combo's current facility name and opens
                            // without an owner; each ReportItem also carries the facility name
                            // derived from its own FacDir.
                            if (reportList.Count > 0)
                            {
                                using (var producer = new frmSetupFrame(this.FacName, reportList))
                                {
                                    FormEx.ShowDialog(producer, null, null);
                                }
                            }
                            else
                            {
                                ZendeLiaMessageBox.Show(this.FindForm(), "No reports available for editing.", "Cannot Edit Reports", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        else
                        {
                            string msg = $"The report group '{tile.Text1}' has no reports linked to it.";
                            ZendeLiaMessageBox.Show(this.FindForm(), msg, "No Reports to Edit", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Updates the list panel view.
        /// </summary>
        public void RefreshPanelView()
        {
            // Redraws the panel items to the current splitter distance.
            panelListView.RefreshAllItems(collapseSplitContainer.SplitterDistance);
        }

        /// <summary>
        /// Updates the tile view.
        /// </summary>
        public void RefreshTileView()
        {
            tileView.Refresh();
        }

        /// <summary>
        /// Updates the information text bar with the current information from the panel's Name and Description fields,
        /// in the forms:
        ///
        ///     "Name (# report sets)"    or    "Name (no report sets)"
        ///      Description
        ///
        /// where Description may be empty.
        /// </summary>
        public void RefreshInfoBar()
        {
            // With no selected panel, the info bar keeps its current text.
            ZendeLiaPanelListItem item = panelListView.GetSelectedItem();
            if (item != null)
            {
                this.RefreshInfoBar(item.Text, item.Description);
            }
        }

        /// <summary>
        /// Updates the information text bar with the passed Name and Description fields,
        /// in the forms:
        ///
        ///     "Name (# report sets)"    or    "Name (no report sets)"
        ///      Description
        ///
        /// where Description may be empty.
        /// </summary>
        /// <param name="FolderName">The folder name.</param>
        /// <param name="FolderDescription">The folder description.</param>
        public void RefreshInfoBar(string FolderName, string FolderDescription)
        {
            int nTiles = tileView.GetTileCount();
            // This counts tiles, not reports: folder "Sales" with 3 tiles shows "Sales (3 report
            // sets)", with 1 tile "Sales (1 report set)", and with none "Sales (no report sets)".
            string name = $"{FolderName} ({(nTiles == 0 ? "no report sets" : $"{nTiles.ToString()} report set{(nTiles == 1 ? "" : "s")}")})";
            tileInfoBar.UpdateInformation(name, FolderDescription);
        }
        #endregion

        #region Private Methods

        #region Event Handlers


        private void cmbFacName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The panels are reloaded for the newly picked facility. With none, the tile view's
            // background is reset to the control color. Otherwise, selecting the first panel loads
            // its tiles through the selection handler.
            this.LoadPanelItems();
            if (panelListView.GetPanelCount() == 0)
            {
                tileView.BackColor = SystemColors.Control;
            }
            else
            {
                panelListView.SelectFirstItem();
            }
            // The selection, which may be null, is stored as the user's default facility for the
            // next LoadFacilityCombo.
            dataUserInfo.SetItemData(dataUserInfo.Category.System, "FacName", cmbFacName.SelectedItem);
            // Raised last, after the panels and tiles reflect the new facility.
            this.FacilitySelectionChanged?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Fixing the splitter on every mouse down stops the built-in drag, so MouseMove moves it
        /// instead.
        /// </summary>
        private void _splitContainer_MouseDown(object sender, MouseEventArgs e)
        {
            ((SplitContainer)sender).IsSplitterFixed = true;
        }

        private void _splitContainer_MouseUp(object sender, MouseEventArgs e)
        {
            ((SplitContainer)sender).IsSplitterFixed = false;
        }

        private void _splitContainer_MouseMove(object sender, MouseEventArgs e)
        {
            // This handler acts only while the splitter is fixed. With the left button held, the
            // splitter follows X for vertical orientation or Y for horizontal. Any other button
            // state clears the flag and ends the drag even if MouseUp was not received.
            if (collapseSplitContainer.IsSplitterFixed)
            {
                if (e.Button.Equals(MouseButtons.Left))
                {
                    panelListView.Refresh();
                    AdjustSplitter(collapseSplitContainer.Orientation.Equals(Orientation.Vertical) ? e.X : e.Y);
                }
                else
                    collapseSplitContainer.IsSplitterFixed = false;
            }
        }

        /// <summary>
        /// Adjusts the splitter (but leaves positive space on both panels) after checking that the SplitLocation is within range.
        /// </summary>
        /// <param name="SplitLocation"></param>
        private void AdjustSplitter(int SplitLocation)
        {
            // Locations strictly between 0 and the container's width or height are accepted. With
            // a width of 600, 0 and 600 are ignored and 250 is applied. The panel list is then
            // redrawn at 248, two pixels less.
            if (collapseSplitContainer.Orientation.Equals(Orientation.Vertical))
            {
                if (SplitLocation > 0 && SplitLocation < collapseSplitContainer.Width)
                {
                    collapseSplitContainer.SplitterDistance = SplitLocation;
                    collapseSplitContainer.Refresh();
                    panelListView.RefreshAllItems(SplitLocation - 2);
                }
            }
            else
            {
                if (SplitLocation > 0 && SplitLocation < collapseSplitContainer.Height)
                {
                    collapseSplitContainer.SplitterDistance = SplitLocation;
                    collapseSplitContainer.Refresh();
                    panelListView.RefreshAllItems(SplitLocation - 2);
                }
            }
        }

        private void _panelListView_SelectedListItemChanged(object sender, SelectedPanelItemEventArgs e)
        {
            // Tiles load only for positive IDs, since LoadTiles throws otherwise. The info bar,
            // background color and event still follow the selection, so with a non-positive ID the
            // earlier tiles stay in the view.
            if (e.ID > 0)
            {
                this.LoadTiles(e.ID);
            }
            this.RefreshInfoBar(e.Name, e.Description);
            tileView.BackColor = e.BackgroundColor;
            this.PanelSelectionChanged?.Invoke(this, e);
        }

        private void TileView_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A full repaint on each wheel or scroll step keeps the drawn tiles in line with the
            // scroll position.
            this.RefreshTileView();
        }

        private void tileView_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            this.RefreshTileView();
        }

        /// <summary>
        /// Opens the folder properties for the selected panel. On OK, the panels are reloaded and
        /// the same ID is reselected, which fires the selection handler and reloads its tiles.
        /// </summary>
        private void tileView_EditReportFolder(object sender, EventArgs e)
        {
            var panel = panelListView.GetSelectedItem();
            if (panel != null)
            {
                using (var folder = new frmTileProperties(this.FacName, false, panel.ID, ReportGroupType.Folder))
                {
                    if (FormEx.ShowDialog(folder, this, null) == DialogResult.OK)
                    {
                        LoadPanelItems();
                        panelListView.SetSelectedItem(panel.ID);
                    }
                }
            }
        }

        private void tileView_SelectedTileChanged(object sender, SelectedTileChangedEventArgs e)
        {
            // The tile view's arguments are passed on unchanged.
            this.TileSelectedChanged?.Invoke(this, e);
        }
        #endregion

        #endregion

        /// <summary>
        /// The components container is disposed here; base.Dispose then handles the control and its
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Called first by the constructor; it sets only the scaling mode, name and default size.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "ZendeLiaTileControl";
            this.Size = new Size(200, 200);
            this.ResumeLayout(false);
        }
    }
}
