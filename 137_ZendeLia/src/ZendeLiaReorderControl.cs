/*
 * Shows a list of items as a single column of tiles in a ZendeLiaTileSlider. The user can reorder
 * them by dragging, by Ctrl+Up/Down, or with toolbar Up/Down buttons, search their text, and pick
 * a facility that makes the host reload the list. The host fills the list through AddTile, usually
 * from its ReloadTiles handler, and stores the new order in its Save handler, reporting back
 * through SaveSuccessful. Toolbar items are built in OnCreateControl before the base call raises
 * Load, and Load then swaps the designer placeholder group for an empty one that every method
 * reaches as Groups[0]. The handlers share _selectedTile, _findTile and _hasChanges: selection
 * colours and the move buttons follow _selectedTile, find highlighting and the find buttons follow
 * _findTile, and any move sets _hasChanges, which enables Save and brings up a save prompt before
 * a facility switch.
 */
using C1.Win.C1Tile;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZendeLia
{
    public class ZendeLiaReorderControl : UserControl
    {
        /// <summary>
        /// Tells DoFind where to search. None restarts from the first tile by Index, as on typing
        /// or Enter. Previous and Next step one position away from the current _findTile and only
        /// act when a match is already highlighted.
        /// </summary>
        private enum FindDirection
        {
            None,
            Previous,
            Next
        }

        /// <summary>
        /// When false, picking a facility still reloads the tiles but the choice is not written
        /// back to user info.
        /// </summary>
        private bool _allowFacChange = true;
        /// <summary>
        /// When true, Load puts a "~ all ~" entry at combo index 0, and FacName and the facility
        /// handler treat index 0 as "no facility" rather than as a facility name.
        /// </summary>
        private bool _allowAllFacs = true;
        /// <summary>
        /// Set by every move path and cleared only by a successful DoSave. While set, the Save
        /// button stays enabled and a facility switch asks whether to save first.
        /// </summary>
        private bool _hasChanges;
        private bool _showToolStrip = true;
        private bool _showUpDown = true;
        private bool _showFind = true;
        private bool _showFacilityDropDown = true;
        /// <summary>
        /// Tile currently painted LimeGreen by the search. Null when the search box is empty, which
        /// disables both find buttons.
        /// </summary>
        private Tile _findTile;
        /// <summary>
        /// Tile painted with TileSelectedColor. It is the target of the move buttons, Ctrl+arrow
        /// moves and the context menu.
        /// </summary>
        private Tile _selectedTile;
        private List<int> _prevIndexList = new List<int>();

        private ToolStripButton btnMoveUp;
        private ToolStripButton btnMoveDown;
        private ToolStripSeparator tsSeparator1;
        private ToolStripButton btnFindPrev;
        private ZendeLiaCueTextBox txtFind;
        private ToolStripButton btnFindNext;
        private ToolStripComboBox cmbFacility;
        private ToolStripButton btnSave;
        private ToolTip _toolTip;
        private IContainer components;
        private ZendeLiaToolStrip toolStrip;
        private Tile tile3;
        private Tile tile2;
        private Tile tile1;
        private Group group1;
        private ZendeLiaTileSlider zendeLiaTileSlider;

        /// <summary>
        /// The designer creates only the tool strip and slider; the buttons, find box and facility
        /// combo are added later in OnCreateControl.
        /// </summary>
        public ZendeLiaReorderControl()
        {
            this.InitializeComponent(); 
        }

        /// <summary>
        /// Raised by the base UserControl.OnCreateControl call, so the toolbar items, including
        /// cmbFacility, already exist here.
        /// </summary>
        private void ZendeLiaReorderControl_Load(Object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                // Removes the three designer placeholder tiles, then replaces their group with an
                // empty one. From here on, Groups[0] is the only group that AddTile, Tiles and the
                // find and move code work on.
                this.zendeLiaTileSlider.Groups[0].Tiles.Clear(true);

                this.zendeLiaTileSlider.Groups.Clear(true);

                Group g = new Group();

                g.Name = "group1";
                g.Text = "";

                g.Visible = true;

                this.zendeLiaTileSlider.Groups.Add(g);

                // cmbFacility is only created when this flag was true at control creation, so the
                // same check guards its use here.
                if (this._showFacilityDropDown)
                {
                    this.cmbFacility.Items.Clear();

                    if (this._allowAllFacs)
                    {
                        // Added first so it takes index 0, which the FacName getter and
                        // cmbFacility_SelectedIndexChanged rely on to recognise the "all" choice.
                        this.cmbFacility.Items.Add("~ all ~");
                    }

                    dataFacility data = new dataFacility(null);

                    // Facility names are appended in the row order returned by FetchPatchedData,
                    // after the optional "~ all ~" entry.
                    foreach (DataRow dr in data.FetchPatchedData().Rows)
                    {
                        this.cmbFacility.Items.Add((String)dr["FacName"]);
                    }

                    // Restores the last facility the handler stored under the System category. A
                    // null value, which the handler writes for the "all" entry, falls to the else
                    // branch and leaves nothing selected.
                    Object selItem = dataUserInfo.GetItemData(dataUserInfo.Category.System, "FacName");

                    if (selItem is String)
                    {
                        // The SelectedIndexChanged handler is already wired, so when this changes
                        // the selection it runs during load: it stores the name again and raises
                        // ReloadTiles so the host can fill the tiles.
                        this.cmbFacility.SelectedItem = (String)selItem;
                    }
                    else
                    {
                        this.cmbFacility.SelectedIndex = -1;
                    }
                }
            }

            // Runs in design mode as well. Selection is shown by this control's own colouring
            // instead of tile checking.
            this.zendeLiaTileSlider.AllowChecking = false;
        }

        /// <summary>
        /// Builds the toolbar in code, in left-to-right order: Up, Down, separator, Find Previous,
        /// find box, Find Next, then the right-aligned Save button and facility combo. The base
        /// call must stay last, because it raises Load, which fills cmbFacility.
        /// </summary>
        protected override void OnCreateControl()
        {
            // Create our Up button...
            this.btnMoveUp = new ToolStripButton();
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Image = ZendeLiaImaging.GetOffice2013Image32("MoveUp");
            this.btnMoveUp.DisplayStyle = ToolStripItemDisplayStyle.Image;
            // All action buttons start disabled. DoFind, MouseDown, tile_Click and the move
            // handlers recompute them once there is a selection or a match.
            this.btnMoveUp.Enabled = false;
            this.btnMoveUp.Click += new EventHandler(this.btnMoveUp_Click);

            this.toolStrip.Items.Add(this.btnMoveUp);

            // Create our Down button...
            this.btnMoveDown = new ToolStripButton();
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Image = ZendeLiaImaging.GetOffice2013Image32("MoveDown");
            this.btnMoveDown.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnMoveDown.Enabled = false;
            this.btnMoveDown.Click += new EventHandler(this.btnMoveDown_Click);

            this.toolStrip.Items.Add(this.btnMoveDown);

            // Create our seperator...
            this.tsSeparator1 = new ToolStripSeparator();

            this.toolStrip.Items.Add(this.tsSeparator1);

            // Create our Find Previous button...
            this.btnFindPrev = new ToolStripButton();
            this.btnFindPrev.Name = "btnFindPrev";
            this.btnFindPrev.Image = ZendeLiaImaging.GetOffice2013Image32FromGroup("prev", ZendeLiaImaging.Office2013Group.Arrows);
            this.btnFindPrev.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnFindPrev.Enabled = false;
            // The 7-pixel left margin here and the 7-pixel right margin on Find Next set the find
            // group apart from its neighbours.
            this.btnFindPrev.Margin = new Padding(7,this.btnFindPrev.Margin.Top,0,this.btnFindPrev.Margin.Bottom);
            this.btnFindPrev.Click += new EventHandler(this.btnFindPrev_Click);

            this.toolStrip.Items.Add(this.btnFindPrev);

            // Create our Find box...
            this.txtFind = new ZendeLiaCueTextBox("Find");
            this.txtFind.Name = "txtFind";
            // Enter and F3 are handled on KeyUp, while every text change restarts the search from
            // the first tile.
            this.txtFind.KeyUp += new KeyEventHandler(this.txtFind_KeyUp);
            this.txtFind.TextChanged += new EventHandler(this.txtFind_TextChanged);

            ToolStripControlHost tsControlHost = new ToolStripControlHost(this.txtFind);
            
            // With AutoSize off, the host takes the text box's own size instead of sizing itself.
            tsControlHost.AutoSize = false;
            tsControlHost.Margin = new Padding(0,tsControlHost.Margin.Top, 0, tsControlHost.Margin.Bottom);
            tsControlHost.Size = this.txtFind.Size;
            
            this.toolStrip.Items.Add(tsControlHost);

            // Create our Find Next button...
            this.btnFindNext = new ToolStripButton();
            this.btnFindNext.Name = "btnFindNext";
            this.btnFindNext.Image = ZendeLiaImaging.GetOffice2013Image32FromGroup("next", ZendeLiaImaging.Office2013Group.Arrows);
            this.btnFindNext.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnFindNext.Enabled = false;
            this.btnFindNext.Margin = new Padding(0, this.btnFindNext.Margin.Top, 7, this.btnFindNext.Margin.Bottom);
            this.btnFindNext.Click += new EventHandler(this.btnFindNext_Click);

            this.toolStrip.Items.Add(this.btnFindNext);

            // Create our Save button...
            this.btnSave = new ToolStripButton();
            this.btnSave.Name = "btnSave";
            this.btnSave.Image = ZendeLiaImaging.GetOffice2013Image32("Save");
            this.btnSave.DisplayStyle = ToolStripItemDisplayStyle.Image;
            // Right-aligned items are laid out from the right edge in the order added, so Save,
            // added before the combo, ends up rightmost.
            this.btnSave.Alignment = ToolStripItemAlignment.Right;
            this.btnSave.Margin = new Padding(7, this.btnSave.Margin.Top, 3, this.btnSave.Margin.Bottom);
            this.btnSave.Enabled = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);

            this.toolStrip.Items.Add(this.btnSave);

            // Create our Facility combobox...
            if (this._showFacilityDropDown)
            {
                // Created only when the drop-down is wanted at creation time. Otherwise
                // cmbFacility stays null, which FacName and ShowFacilityDropDown check before use.
                this.cmbFacility = new ToolStripComboBox();
                this.cmbFacility.Name = "cmbFacility";
                this.cmbFacility.DropDownStyle = ComboBoxStyle.DropDownList;
                this.cmbFacility.Alignment = ToolStripItemAlignment.Right;
                this.cmbFacility.Margin = new Padding(7, this.cmbFacility.Margin.Top, 0, this.cmbFacility.Margin.Bottom);
                this.cmbFacility.Size = new Size(150, 20);
                this.cmbFacility.SelectedIndexChanged += new EventHandler(this.cmbFacility_SelectedIndexChanged);

                this.toolStrip.Items.Add(this.cmbFacility);
            }

            this.toolStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;

            // Property values set before the handle existed only reached the fields, because the
            // buttons were still null. Assigning them again applies their visibility to the newly
            // built items.
            this.ShowUpDown = this._showUpDown;
            this.ShowFind = this._showFind;

            base.OnCreateControl();
        }

        /// <summary>
        /// Appends a tile to the single group and returns its position. Tag holds ItemData, which
        /// SelectTile later compares as a string, so callers that want SelectTile to work pass the
        /// item name here. The colour reset runs after the Add so the tile's Index is known: the
        /// first tile (Index 0) gets TileBackColor, the second (Index 1) TileBackColorAlt.
        /// </summary>
        public int AddTile(String Text, String Description, Object ItemData)
        {
            ZendeLiaReorderTile tile = new ZendeLiaReorderTile(this.zendeLiaTileSlider);

            //  Create
            this.zendeLiaTileSlider.Groups[0].Tiles.Add(tile);

            //  Setup
            tile.Text = Text;
            tile.Description = Description;
            tile.Tag = ItemData;

            // Wireup events
            tile.Click += new EventHandler(this.tile_Click);

            // Reset back color...
            this.ResetTileBackColor(tile);

            // The index is the tile's position in Groups[0], which later moves can change, so it
            // is not a stable key.
            return tile.Index;
        }

        /// <summary>
        /// Returns true when the group is empty after clearing.
        /// </summary>
        public bool ClearAllTiles()
        {
            this.zendeLiaTileSlider.Groups[0].Tiles.Clear(true);

            return this.zendeLiaTileSlider.Groups[0].Tiles.Count == 0;
        }

        /// <summary>
        /// Selects the first tile, in Index order, whose Tag is a string equal to ItemName ignoring
        /// case. Tiles with non-string tags never match, and with no match nothing changes.
        /// </summary>
        public void SelectTile(String ItemName)
        {
            foreach (Tile tile in this.zendeLiaTileSlider.Groups[0].Tiles.OrderBy(x => x.Index))
            {
                if (tile.Tag is String && ((String)tile.Tag).Equals(ItemName, StringComparison.OrdinalIgnoreCase))
                {
                    tile.BackColor = this.zendeLiaTileSlider.TileSelectedColor;

                    this._selectedTile = tile;

                    if (this.SelectionChanged != null)
                    {
                        this.SelectionChanged(this, new ZendeLiaReorderEventArgs(tile));
                    }

                    // Scrolls so the selected tile is visible even when it lies outside the
                    // current view.
                    this.zendeLiaTileSlider.ScrollToTile(tile, true);

                    break;
                }
            }
        }

        #region Column properties
        /// <summary>
        /// Hidden from the designer property grid because the value depends on combo items loaded
        /// at run time.
        /// </summary>
        [Browsable(false)]
        public String FacName
        {
            get
            {
                // The "all" entry counts as no facility. With _allowAllFacs true, index 0 gives ""
                // and index 2 gives that entry's text. With it false, index 0 is a real facility
                // and only -1 gives "".
                if ((this._allowAllFacs && this.cmbFacility != null && this.cmbFacility.SelectedIndex > 0) ||
                    (!this._allowAllFacs && this.cmbFacility != null && this.cmbFacility.SelectedIndex >= 0))
                {
                    return this.cmbFacility.Text;
                }
                else
                {
                    return "";
                }
            }
            // Null or empty selects "~ all ~" (index 0) or clears the selection (-1). Names not in
            // the list are ignored. Any index change raises SelectedIndexChanged, which can prompt
            // to save and then raises ReloadTiles.
            set
            {
                if (this.cmbFacility != null)
                {
                    if (String.IsNullOrEmpty(value) && this.cmbFacility != null)
                    {
                        this.cmbFacility.SelectedIndex = this._allowAllFacs ? 0 :  -1;
                    }
                    else if (this.cmbFacility != null && cmbFacility.Items.Contains(value))
                    {
                        this.cmbFacility.SelectedItem = value;
                    }
                }
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// Setting Index moves the tile within the group. For example, a selected tile at Index 3
        /// moves to 2, and the tile that was at 2 ends up at 3.
        /// </summary>
        private void btnMoveUp_Click(Object sender, EventArgs e)
        {
            if (this._selectedTile != null && this._selectedTile.Index > 0)
            {
                // Move the index...
                this._selectedTile.Index = this._selectedTile.Index - 1;

                this._hasChanges = true;
                this.btnSave.Enabled = true;
            }

            // Recomputed after the move so Up greys out at the top and Down greys out at the
            // bottom.
            this.btnMoveUp.Enabled = this._selectedTile != null && this._selectedTile.Index > 0;
            this.btnMoveDown.Enabled = this._selectedTile != null && this._selectedTile.Index < this.zendeLiaTileSlider.Groups[0].Tiles.Count - 1;
        }

        /// <summary>
        /// Mirrors btnMoveUp_Click; the bound is Count - 1, so with 5 tiles a tile at Index 4
        /// cannot move down.
        /// </summary>
        private void btnMoveDown_Click(Object sender, EventArgs e)
        {
            if (this._selectedTile != null && this._selectedTile.Index < this.zendeLiaTileSlider.Groups[0].Tiles.Count - 1)
            {
                // Move the index...
                this._selectedTile.Index = this._selectedTile.Index + 1;

                this._hasChanges = true;
                this.btnSave.Enabled = true;
            }

            this.btnMoveUp.Enabled = this._selectedTile != null && this._selectedTile.Index > 0;
            this.btnMoveDown.Enabled = this._selectedTile != null && this._selectedTile.Index < this.zendeLiaTileSlider.Groups[0].Tiles.Count - 1;
        }

        private void btnFindPrev_Click(Object sender, EventArgs e)
        {
            this.DoFind(this.txtFind.Text, FindDirection.Previous);
        }

        /// <summary>
        /// Enter restarts the search from the first tile. F3 steps to the next match and Shift+F3
        /// to the previous one, only when that button is enabled. If Shift+F3 finds Previous
        /// disabled, it falls through to Next when Next is enabled. The check needs Shift alone, so
        /// Ctrl+Shift+F3 is treated as plain F3.
        /// </summary>
        private void txtFind_KeyUp(Object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    this.DoFind(this.txtFind.Text, FindDirection.None);
                    break;
                case Keys.F3:
                    if (ModifierKeys == Keys.Shift && this.btnFindPrev.Enabled)
                    {
                        this.btnFindPrev_Click(this.btnFindPrev, new EventArgs());
                    }
                    else if (this.btnFindNext.Enabled)
                    {
                        this.btnFindNext_Click(this.btnFindNext, new EventArgs());
                    }
                    break;
            }
        }

        /// <summary>
        /// Searching on each change moves the highlight to the first match as the user types.
        /// Clearing the box drops the highlight and disables the find buttons.
        /// </summary>
        private void txtFind_TextChanged(Object sender, EventArgs e)
        {
            this.DoFind(this.txtFind.Text, FindDirection.None);
        }

        private void btnFindNext_Click(Object sender, EventArgs e)
        {
            this.DoFind(this.txtFind.Text, FindDirection.Next);
        }

        /// <summary>
        /// The order matters: the prompt comes before ReloadTiles, because the host normally
        /// replaces the tiles on reload and would lose an unsaved order.
        /// </summary>
        private void cmbFacility_SelectedIndexChanged(Object sender, EventArgs e)
        {
            if (this._hasChanges && ZendeLiaMessageBox.Show(this.FindForm(), "Order of items has been changed, would you like to save changes?", "Save Updated Order?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.DoSave();
            }

            if (this._allowFacChange)
            {
                // Storing null for the "all" entry makes Load leave the combo unselected next time
                // instead of picking a facility.
                if (this._allowAllFacs && this.cmbFacility.SelectedIndex == 0)
                    dataUserInfo.SetItemData(dataUserInfo.Category.System, "FacName", null);
                else
                    dataUserInfo.SetItemData(dataUserInfo.Category.System, "FacName", this.cmbFacility.Text);
            }

            // Raised whether or not the user saved, so the host always rebuilds the list for the
            // newly chosen facility.
            if (this.ReloadTiles != null)
            {
                this.ReloadTiles(this, new EventArgs());
            }
        }
        
        private void btnSave_Click(Object sender, EventArgs e)
        {
            DoSave();
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Only controls whether facility choices are written to user info; the combo stays usable
        /// either way.
        /// </summary>
        public Boolean AllowFacChange
        {
            get { return _allowFacChange; }
            set { _allowFacChange = value; }
        }

        public Boolean AllowAllFacilities
        {
            get { return _allowAllFacs; }
            set { _allowAllFacs = value; }
        }

        /// <summary>
        /// Read-only to callers; only moves set it and only a successful save clears it.
        /// </summary>
        public Boolean HasChanges
        {
            get { return _hasChanges; }
        }

        /// <summary>
        /// Moves the slider to sit 5 pixels below the visible strip, or up into the strip's old
        /// place when hidden. With the strip at (0,0) and 40 high, showing it puts the slider at
        /// (0,45).
        /// </summary>
        public Boolean ShowToolStrip
        {
            get { return this._showToolStrip; }
            set
            {
                this._showToolStrip = value;

                if (this.toolStrip != null)
                {
                    Point tsLoc = this.toolStrip.Location;

                    this.toolStrip.Visible = value;

                    Point newLoc = this.toolStrip.Visible ? new Point(this.toolStrip.Left, this.toolStrip.Bottom + 5) : tsLoc;

                    this.zendeLiaTileSlider.Location = newLoc;
                }
            }
        }

        /// <summary>
        /// The separator divides the move buttons from the find group, so it is shown only while a
        /// move button is visible. The three items are created together in OnCreateControl, so
        /// btnMoveUp is not null once the separator is.
        /// </summary>
        public Boolean ShowUpDown
        {
            get { return this._showUpDown; }
            set
            {
                this._showUpDown = value;

                if (this.btnMoveUp != null)
                {
                    this.btnMoveUp.Visible = value;
                }

                if (this.btnMoveDown != null)
                {
                    this.btnMoveDown.Visible = value;
                }

                if (this.tsSeparator1 != null)
                {
                    this.tsSeparator1.Visible = this.btnMoveUp.Visible || this.btnMoveDown.Visible;
                }
            }
        }

        /// <summary>
        /// Null checks let the designer or host set this before OnCreateControl builds the items,
        /// which then reapplies it.
        /// </summary>
        public Boolean ShowFind
        {
            get { return this._showFind; }
            set
            {
                this._showFind = value;

                if (this.btnFindPrev != null)
                {
                    this.btnFindPrev.Visible = value;
                }

                if (this.txtFind != null)
                {
                    this.txtFind.Visible = value;
                }

                if (this.btnFindNext != null)
                {
                    this.btnFindNext.Visible = value;
                }
            }
        }

        /// <summary>
        /// Has no effect on whether the combo exists; that is decided once in OnCreateControl from
        /// the value at that time.
        /// </summary>
        public Boolean ShowFacilityDropDown
        {
            get { return this._showFacilityDropDown; }
            set
            { 
                this._showFacilityDropDown = value;

                if (this.cmbFacility != null)
                {
                    this.cmbFacility.Visible = value;
                }
            }
        }

        public Int32 TileDisplayLines
        {
            get { return this.zendeLiaTileSlider.TileDisplayLines; }
            set { this.zendeLiaTileSlider.TileDisplayLines = value; }
        }

        public Boolean TileDynamicWidth
        {
            get { return this.zendeLiaTileSlider.TileDynamicWidth; }
            set { this.zendeLiaTileSlider.TileDynamicWidth = value; }
        }

        public Int32 CellWidth
        {
            get { return this.zendeLiaTileSlider.CellWidth; }
            set { this.zendeLiaTileSlider.CellWidth = value; }
        }
        /// <summary>
        /// Accepts 10 through 200 inclusive; 9 or 201 throws before the slider is touched.
        /// </summary>
        public Int32 CellHeight
        {
            get { return this.zendeLiaTileSlider.CellHeight; }
            set
            {
                if (value < 10 || value > 200)
                {
                    throw new ArgumentOutOfRangeException("CellHeight", "Value must be between 10 and 200");
                }

                this.zendeLiaTileSlider.CellHeight = value;
            }
        }

        public Int32 CellSpacing
        {
            get { return this.zendeLiaTileSlider.CellSpacing; }
            set { this.zendeLiaTileSlider.CellSpacing = value; }
        }

        public Color TileBackColor
        {
            get { return this.zendeLiaTileSlider.TileBackColor; }
            set { this.zendeLiaTileSlider.TileBackColor = value; }
        }

        public Color TileBackColorAlt
        {
            get { return this.zendeLiaTileSlider.TileBackColorAlt; }
            set { this.zendeLiaTileSlider.TileBackColorAlt = value; }
        }

        public Color TileBorderColor
        {
            get { return this.zendeLiaTileSlider.TileBorderColor; }
            set { this.zendeLiaTileSlider.TileBorderColor = value; }
        }

        public Color TileForeColor
        {
            get { return this.zendeLiaTileSlider.TileForeColor; }
            set { this.zendeLiaTileSlider.TileForeColor = value; }
        }

        public Color TileSelectedColor
        {
            get { return this.zendeLiaTileSlider.TileSelectedColor; }
            set { this.zendeLiaTileSlider.TileSelectedColor = value; }
        }

        public Boolean TileStriping
        {
            get { return this.zendeLiaTileSlider.TileStriping; }
            set { this.zendeLiaTileSlider.TileStriping = value; }
        }

        public Color HotBackColor
        {
            get { return this.zendeLiaTileSlider.HotBackColor; }
            set { this.zendeLiaTileSlider.HotBackColor = value; }
        }

        public Color HotBorderColor
        {
            get { return this.zendeLiaTileSlider.HotBorderColor; }
            set { this.zendeLiaTileSlider.HotBorderColor = value; }
        }

        public Color HotForeColor
        {
            get { return this.zendeLiaTileSlider.HotForeColor; }
            set { this.zendeLiaTileSlider.HotForeColor = value; }
        }

        public Double MovingTileOpacity
        {
            get { return this.zendeLiaTileSlider.MovingTileOpacity; }
            set { this.zendeLiaTileSlider.MovingTileOpacity = value; }
        }

        /// <summary>
        /// Returns the live collection of the group created in Load, so changes made through it
        /// show up directly in the control.
        /// </summary>
        public TileCollection Tiles
        {
            get { return this.zendeLiaTileSlider.Groups[0].Tiles; }
        }

        /// <summary>
        /// Forwards to the slider rather than to the UserControl itself.
        /// </summary>
        public override String Text
        {
            get
            {
                return this.zendeLiaTileSlider.Text;
            }
            set
            {
                this.zendeLiaTileSlider.Text = value;
            }
        }


        #endregion

        #region Event handlers
        /// <summary>
        /// Raised after every facility change, including the selection made during Load, so the
        /// host can clear and re-add tiles.
        /// </summary>
        public event EventHandler ReloadTiles;
        /// <summary>
        /// Raised only by DoSave while there are unsaved changes; the handler reports its outcome
        /// through SaveSuccessful.
        /// </summary>
        public event EventHandler<ZendeLiaReorderSaveEventArgs> Save;
        /// <summary>
        /// Raised on selection by mouse, arrow keys or SelectTile, and not on clicks on the already
        /// selected tile.
        /// </summary>
        public event EventHandler<ZendeLiaReorderEventArgs> SelectionChanged;
        public event EventHandler<ZendeLiaReorderEventArgs> TileClicked;
        public event EventHandler<ZendeLiaReorderEventArgs> TileDisplayDetailsClick;
        public event EventHandler<ZendeLiaReorderEventArgs> TileDoubleClick;
        public event EventHandler<ZendeLiaReorderEventArgs> TileEditClick;
        #endregion

        #region Helper functions
        /// <summary>
        /// Highlights a matching tile in LimeGreen, restores the colour of the previous match and
        /// scrolls to the new one, then refreshes all four toolbar buttons. Matching is a
        /// case-insensitive substring test on tile text. A previous match that was also the
        /// selected tile gets TileSelectedColor back instead of its stripe colour.
        /// </summary>
        private void DoFind(String Term, FindDirection Direction)
        {
            // With no term, the Previous and Next branches are skipped and the None branch only
            // resets colours, so the find buttons end up disabled.
            if (String.IsNullOrEmpty(Term))
            {
                this._findTile = null;
            }

            Int32 iStart = 0; 

            if (Direction == FindDirection.None)
            {
                // Tiles before the first match, and all tiles when there is no term, are reset to
                // their stripe colour unless selected. Tiles after the match are left as they are.
                foreach (Tile tile in this.zendeLiaTileSlider.Groups[0].Tiles.OrderBy(x => x.Index))
                {
                    if (!String.IsNullOrEmpty(Term) && tile.Text.IndexOf(Term, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        if (this._findTile != null && tile != this._findTile)
                        {
                            if (this._findTile == this._selectedTile)
                            {
                                this._selectedTile.BackColor = this.zendeLiaTileSlider.TileSelectedColor;
                            }
                            else
                            {
                                this.ResetTileBackColor(this._findTile);
                            }
                        }

                        tile.BackColor = Color.LimeGreen;
                        
                        this._findTile = tile;

                        this.zendeLiaTileSlider.ScrollToTile(tile, true);
                                
                        break;
                    }
                    else
                    {
                        if (tile != this._selectedTile)
                        {
                            this.ResetTileBackColor(tile);
                        }
                    }
                }
            }
            else if (this._findTile != null)
            {
                if (Direction == FindDirection.Previous)
                {
                    // Starts one position before the current match. At index 0 it starts at 0
                    // again, so the current match is found once more and stays highlighted.
                    iStart = this._findTile.Index > 0 ? this._findTile.Index - 1 : 0;

                    for (Int32 i = iStart; i >= 0; i--)
                    {
                        // Takes the tile by collection position, relying on that position matching
                        // the Index used for iStart.
                        Tile tile = this.zendeLiaTileSlider.Groups[0].Tiles[i];

                        if (tile.Text.IndexOf(Term, StringComparison.OrdinalIgnoreCase) >= 0)
                        {
                            if (this._findTile != null && tile != this._findTile)
                            {
                                if (this._findTile == this._selectedTile)
                                {
                                    this._selectedTile.BackColor = this.zendeLiaTileSlider.TileSelectedColor;
                                }
                                else
                                {
                                    this.ResetTileBackColor(this._findTile);
                                }
                            }

                            tile.BackColor = Color.LimeGreen;
                                    
                            this._findTile = tile;

                            this.zendeLiaTileSlider.ScrollToTile(tile, true);

                            break;
                        }
                    }
                }
                else
                {
                    // At the last tile the search starts on that tile itself, so it finds the
                    // current match again and nothing changes. For example, with 5 tiles and a
                    // match at 2, the search begins at 3.
                    iStart = this._findTile.Index < this.zendeLiaTileSlider.Groups[0].Tiles.Count - 1 ? this._findTile.Index + 1 : this.zendeLiaTileSlider.Groups[0].Tiles.Count - 1;

                    for (int i = iStart; i < this.zendeLiaTileSlider.Groups[0].Tiles.Count; i++)
                    {
                        Tile tile = this.zendeLiaTileSlider.Groups[0].Tiles[i];

                        if (tile.Text.IndexOf(Term, StringComparison.OrdinalIgnoreCase) >= 0)
                        {
                            if (this._findTile != null && tile != this._findTile)
                            {
                                if (this._findTile == this._selectedTile)
                                {
                                    this._selectedTile.BackColor = this.zendeLiaTileSlider.TileSelectedColor;
                                }
                                else
                                {
                                    this.ResetTileBackColor(this._findTile);
                                }
                            }

                            tile.BackColor = Color.LimeGreen;
                                    
                            this._findTile = tile;

                            this.zendeLiaTileSlider.ScrollToTile(tile, true);
                                    
                            break;
                        }
                    }
                }
            }

            this.btnMoveUp.Enabled = this._selectedTile != null && this._selectedTile.Index > 0;
            this.btnMoveDown.Enabled = this._selectedTile != null && this._selectedTile.Index < this.zendeLiaTileSlider.Groups[0].Tiles.Count - 1;

            // These depend only on where the match sits, not on whether another match exists. With
            // a match at index 2 of 5, both buttons enable even if no other tile matches, and
            // pressing one leaves the highlight in place.
            this.btnFindPrev.Enabled = this._findTile != null && this._findTile.Index > 0;
            this.btnFindNext.Enabled = this._findTile != null && this._findTile.Index < this.zendeLiaTileSlider.Groups[0].Tiles.Count - 1;
        }

        /// <summary>
        /// Restores the stripe colour of every tile, walking them in Index order.
        /// </summary>
        private void ResetAllTileBackColor()
        {
            foreach (Tile tile in this.zendeLiaTileSlider.Groups[0].Tiles.OrderBy(x => x.Index))
            {
                this.ResetTileBackColor(tile);
            }
        }

        /// <summary>
        /// Picks the colour from Index parity: Index 4 gets TileBackColor and Index 3
        /// TileBackColorAlt. TileStriping is not consulted. Null is ignored, so MouseDown can pass
        /// a _selectedTile that was never set.
        /// </summary>
        private void ResetTileBackColor(Tile Tile)
        {
            if (Tile != null)
            {
                Tile.BackColor = Tile.Index % 2 == 0 ? this.zendeLiaTileSlider.TileBackColor : this.zendeLiaTileSlider.TileBackColorAlt;
            }
        }

        /// <summary>
        /// Does nothing unless there are unsaved changes and a Save subscriber. The handler runs
        /// synchronously, and its SaveSuccessful flag decides the outcome. On failure, Save stays
        /// enabled and _hasChanges stays set, so the user can retry or is prompted again on a
        /// facility switch.
        /// </summary>
        private void DoSave()
        {
            if (this._hasChanges && this.Save != null)
            {
                ZendeLiaReorderSaveEventArgs args = new ZendeLiaReorderSaveEventArgs();

                this.Save(this, args);

                String message = "Save " + (args.SaveSuccessful ? "successful" : "unsuccessful");

                this._toolTip = new ToolTip();
                
                this._toolTip.UseFading = true;

                // Shows the result for 2000 ms just below the Save button's right edge, using tool
                // strip coordinates because the tooltip is shown on the toolStrip.
                this._toolTip.Show(message, this.toolStrip, new Point(this.btnSave.Bounds.Right, this.btnSave.Bounds.Bottom), 2000);

                this.btnSave.Enabled = !args.SaveSuccessful;

                this._hasChanges = !args.SaveSuccessful;
            }
        }

        #endregion Helper functions

        /// <summary>
        /// Maps the current cursor position into slider coordinates to find the tile under it. The
        /// IsEmpty check skips only the exact point (0,0).
        /// </summary>
        private void zendeLiaTileSlider_DoubleClick(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                Point mousePos = this.zendeLiaTileSlider.PointToClient(Control.MousePosition);

                if (!mousePos.IsEmpty)
                {
                    Tile tile = this.zendeLiaTileSlider.GetTileAt(mousePos);

                    if (tile != null && this.TileDoubleClick != null)
                    {
                        ZendeLiaReorderEventArgs args = new ZendeLiaReorderEventArgs();

                        args.TileIndex = tile.Index;
                        args.TileName = tile.Name;
                        args.TileData = tile.Tag;

                        this.TileDoubleClick(this, args);
                    }
                }
            }
        }

        /// <summary>
        /// Needs a selected tile. Up and Down pick the neighbouring index and return early at
        /// either end. F3 and Shift+F3 run the find buttons as in the find box. Any other key
        /// leaves idx at -1, which no tile has, so nothing happens.
        /// </summary>
        private void zendeLiaTileSlider_KeyDown(object sender, KeyEventArgs e)
        {
            if (!this.DesignMode)
            {
                if (this._selectedTile != null)
                {
                    Int32 idx = -1;

                    switch (e.KeyCode)
                    {
                        case Keys.Up:
                            if (this._selectedTile.Index == 0)
                            {
                                return;
                            }
                            idx = this._selectedTile.Index - 1;
                            break;
                        case Keys.Down:
                            if (this._selectedTile.Index >= this.zendeLiaTileSlider.Groups[0].Tiles.Count - 1)
                            {
                                return;
                            }
                            idx = this._selectedTile.Index + 1;
                            break;
                        case Keys.F3:
                            if (ModifierKeys == Keys.Shift && this.btnFindPrev.Enabled)
                            {
                                this.btnFindPrev_Click(this.btnFindPrev, new EventArgs());
                            }
                            else if (this.btnFindNext.Enabled)
                            {
                                this.btnFindNext_Click(this.btnFindNext, new EventArgs());
                            }

                            return;
                    }

                    // The neighbour is looked up by Index, not by collection position.
                    Tile tile = this.zendeLiaTileSlider.Groups[0].Tiles.FirstOrDefault(x => x.Index == idx);

                    if (tile != null)
                    {
                        // With Ctrl alone held, the selected tile is moved to idx instead of the
                        // selection. Calling the TileMoved handler directly restripes the other
                        // tiles and marks changes, just as a drag does.
                        if (ModifierKeys == Keys.Control)
                        {
                            this._selectedTile.Index = idx;
                            this.zendeLiaTileSlider_TileMoved(this.zendeLiaTileSlider, new TileEventArgs(this._selectedTile));
                        }
                        else
                        {
                            // Plain arrows move the selection: the old tile gets its stripe colour
                            // back, the neighbour gets the selection colour, and SelectionChanged
                            // is raised.
                            this.ResetTileBackColor(this._selectedTile);

                            tile.BackColor = this.zendeLiaTileSlider.TileSelectedColor;

                            this._selectedTile = tile;

                            if (this.SelectionChanged != null)
                            {
                                this.SelectionChanged(this, new ZendeLiaReorderEventArgs(tile));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Selection follows the mouse press on any button, so a right-click selects the tile
        /// before MouseUp opens the menu for it. Pressing on empty space keeps the current
        /// selection.
        /// </summary>
        private void zendeLiaTileSlider_MouseDown(object sender, MouseEventArgs e)
        {
            if (!this.DesignMode)
            {
                Tile tile = this.zendeLiaTileSlider.GetTileAt(e.Location);

                if (tile != null)
                {
                    // Clicking the already selected tile does not raise SelectionChanged again,
                    // but the move buttons are still refreshed.
                    if (this._selectedTile == null || tile != this._selectedTile)
                    {
                        this.ResetTileBackColor(this._selectedTile);

                        tile.BackColor = this.zendeLiaTileSlider.TileSelectedColor;

                        this._selectedTile = tile;

                        if (this.SelectionChanged != null)
                        {
                            this.SelectionChanged(this, new ZendeLiaReorderEventArgs(tile));
                        }
                    }

                    this.btnMoveUp.Enabled = this._selectedTile != null && this._selectedTile.Index > 0;
                    this.btnMoveDown.Enabled = this._selectedTile != null && this._selectedTile.Index < this.zendeLiaTileSlider.Groups[0].Tiles.Count - 1;
                }
            }
        }

        /// <summary>
        /// Opens a new context menu at the cursor with Show Details and Edit Item. Both act on
        /// _selectedTile, which is not null here because of the check above.
        /// </summary>
        private void zendeLiaTileSlider_MouseUp(object sender, MouseEventArgs e)
        {
            if (!this.DesignMode && this._selectedTile != null && e.Button == MouseButtons.Right)
            {
                ContextMenuStrip strip = new ContextMenuStrip
                {
                    Items =
                    {
                        { "Show Details", ZendeLia.SharedResources.Properties.Resources.Info_16x, this.mnuShowDetails_Click },
                        { "Edit Item", ZendeLia.SharedResources.Properties.Resources.edit, this.mnuEditItem_Click }
                    }
                };

                strip.Show(this.zendeLiaTileSlider.PointToScreen(e.Location));
            }
        }

        /// <summary>
        /// Raised by the slider after a drag and called from KeyDown for Ctrl+arrow. The other
        /// tiles are restriped for their new positions; the moved tile keeps its current colour.
        /// _hasChanges is set even when e.Tile is null.
        /// </summary>
        private void zendeLiaTileSlider_TileMoved(object sender, TileEventArgs e)
        {
            if (!this.DesignMode)
            {
                if (e.Tile != null)
                {
                    foreach (Tile tile in this.zendeLiaTileSlider.Groups[0].Tiles)
                    {
                        if (tile != e.Tile)
                        {
                            this.ResetTileBackColor(tile);
                        }
                    }

                    this.btnMoveUp.Enabled = this._selectedTile != null && this._selectedTile.Index > 0;
                    this.btnMoveDown.Enabled = this._selectedTile != null && this._selectedTile.Index < this.zendeLiaTileSlider.Groups[0].Tiles.Count - 1;

                }

                this._hasChanges = true;
                this.btnSave.Enabled = true;
            }
        }

        /// <summary>
        /// Reports the tile the context menu was opened for; MouseUp opens the menu only when
        /// _selectedTile is set.
        /// </summary>
        private void mnuEditItem_Click(Object sender, EventArgs e)
        {
            if (this.TileEditClick != null)
            {
                ZendeLiaReorderEventArgs args = new ZendeLiaReorderEventArgs();

                args.TileIndex = this._selectedTile.Index;
                args.TileName = this._selectedTile.Name;
                args.TileData = this._selectedTile.Tag;

                this.TileEditClick(this, args);
            }
        }

        private void mnuShowDetails_Click(Object sender, EventArgs e)
        {
            if (this.TileDisplayDetailsClick != null)
            {
                ZendeLiaReorderEventArgs args = new ZendeLiaReorderEventArgs();

                args.TileIndex = this._selectedTile.Index;
                args.TileName = this._selectedTile.Name;
                args.TileData = this._selectedTile.Tag;

                this.TileDisplayDetailsClick(this, args);
            }
        }

        /// <summary>
        /// Forwards the click to TileClicked with the tile's index, name and Tag, then refreshes
        /// the move buttons for the current selection.
        /// </summary>
        private void tile_Click(Object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                if (this.TileClicked != null)
                {
                    Tile tile = (Tile)sender;
                    ZendeLiaReorderEventArgs args = new ZendeLiaReorderEventArgs();

                    args.TileIndex = tile.Index;
                    args.TileName = tile.Name;
                    args.TileData = tile.Tag;

                    this.TileClicked(this, args);
                }

                this.btnMoveUp.Enabled = this._selectedTile != null && this._selectedTile.Index > 0;
                this.btnMoveDown.Enabled = this._selectedTile != null && this._selectedTile.Index < this.zendeLiaTileSlider.Groups[0].Tiles.Count - 1;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a 40-pixel tool strip at the top and the slider at y 41 below it. The
        /// slider is anchored on all sides and shows a single vertical column of 320 by 20 cells
        /// with a panel template of an image and text. The three coloured placeholder tiles are
        /// only for the designer; Load removes them at run time.
        /// </summary>
        private void InitializeComponent()
        {
            PanelElement panelElement = new PanelElement();
            ImageElement imageElement = new ImageElement();
            TextElement textElement = new TextElement();
            this.toolStrip = new ZendeLiaToolStrip();
            this.zendeLiaTileSlider = new ZendeLiaTileSlider();
            this.group1 = new Group();
            this.tile1 = new Tile();
            this.tile2 = new Tile();
            this.tile3 = new Tile();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.AllowMerge = false;
            this.toolStrip.AutoSize = false;
            this.toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip.ImageScalingSize = new Size(32, 32);
            this.toolStrip.Location = new Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new Size(400, 40);
            this.toolStrip.TabIndex = 0;
            // 
            // zendeLiaTileSlider
            // 
            this.zendeLiaTileSlider.AllowRearranging = true;
            this.zendeLiaTileSlider.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.zendeLiaTileSlider.BackColor = SystemColors.Control;
            this.zendeLiaTileSlider.CellHeight = 20;
            this.zendeLiaTileSlider.CellWidth = 320;
            panelElement.Alignment = ContentAlignment.BottomLeft;
            panelElement.Children.Add(imageElement);
            panelElement.Children.Add(textElement);
            panelElement.Margin = new Padding(10, 6, 10, 6);
            this.zendeLiaTileSlider.DefaultTemplate.Elements.Add(panelElement);
            this.zendeLiaTileSlider.GroupPadding = new Padding(10);
            this.zendeLiaTileSlider.Groups.Add(this.group1);
            this.zendeLiaTileSlider.Location = new Point(0, 41);
            this.zendeLiaTileSlider.MaximumRowsOrColumns = 1;
            this.zendeLiaTileSlider.Name = "zendeLiaTileSlider";
            this.zendeLiaTileSlider.Orientation = LayoutOrientation.Vertical;
            this.zendeLiaTileSlider.Padding = new Padding(0);
            this.zendeLiaTileSlider.Size = new Size(400, 359);
            this.zendeLiaTileSlider.SurfacePadding = new Padding(0);
            this.zendeLiaTileSlider.TabIndex = 1;
            this.zendeLiaTileSlider.TileBackColor = Color.White;
            this.zendeLiaTileSlider.TileBackColorAlt = Color.FromArgb(198, 217, 243);
            this.zendeLiaTileSlider.TileBorderColor = Color.DarkBlue;
            this.zendeLiaTileSlider.TileDisplayLines = 1;
            this.zendeLiaTileSlider.TileDynamicWidth = false;
            this.zendeLiaTileSlider.TileForeColor = Color.Black;
            this.zendeLiaTileSlider.TileSelectedColor = Color.FromArgb(92, 150, 231);
            this.zendeLiaTileSlider.TileStriping = false;
            this.zendeLiaTileSlider.ToolTipInitialDelay = 750;
            this.zendeLiaTileSlider.UncheckTilesOnClick = false;
            this.zendeLiaTileSlider.TileMoved += new EventHandler<TileEventArgs>(this.zendeLiaTileSlider_TileMoved);
            this.zendeLiaTileSlider.DoubleClick += new EventHandler(this.zendeLiaTileSlider_DoubleClick);
            this.zendeLiaTileSlider.KeyDown += new KeyEventHandler(this.zendeLiaTileSlider_KeyDown);
            this.zendeLiaTileSlider.MouseDown += new MouseEventHandler(this.zendeLiaTileSlider_MouseDown);
            this.zendeLiaTileSlider.MouseUp += new MouseEventHandler(this.zendeLiaTileSlider_MouseUp);
            // 
            // group1
            // 
            this.group1.Name = "group1";
            this.group1.Text = "Group 1";
            this.group1.Tiles.Add(this.tile1);
            this.group1.Tiles.Add(this.tile2);
            this.group1.Tiles.Add(this.tile3);
            // 
            // tile1
            // 
            this.tile1.BackColor = Color.LightCoral;
            this.tile1.Name = "tile1";
            this.tile1.Text = "Tile 1";
            // 
            // tile2
            // 
            this.tile2.BackColor = Color.Teal;
            this.tile2.Name = "tile2";
            this.tile2.Text = "Tile 2";
            // 
            // tile3
            // 
            this.tile3.BackColor = Color.SteelBlue;
            this.tile3.Name = "tile3";
            this.tile3.Text = "Tile 3";
            // 
            // ZendeLiaReorderControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.zendeLiaTileSlider);
            this.Controls.Add(this.toolStrip);
            this.Margin = new Padding(3, 0, 3, 3);
            this.Name = "ZendeLiaReorderControl";
            this.Size = new Size(400, 400);
            this.Load += new EventHandler(this.ZendeLiaReorderControl_Load);
            this.ResumeLayout(false);
        }
    }
}
