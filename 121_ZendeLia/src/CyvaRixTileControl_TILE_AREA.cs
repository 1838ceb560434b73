/*
 * Builds the left-hand folder list of the tile area: a gray "Folders" header strip above a
 * scrollable flow panel of folder rows. ZendeLiaPanelListView keeps its ZendeLiaPanelListItem rows
 * sorted by text, in the same order as the flow panel's children, and re-raises each row's
 * selection as SelectedListItemChanged. Rows paint their own gradient, border and text. Rows and
 * the empty panel area open right-click menus that show property dialogs or paste report sets
 * through SQL, then ask CyvaRixTileControl to reload. Every selection event carries a security
 * level read from the database for that folder.
 */
using ZendeLia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// Top-docked strip that only adds a vertical gray gradient behind whatever it holds, here the
    /// bold "Folders" label.
    /// </summary>
    public class ZendeLiaPanelListHeader : System.Windows.Forms.Panel
    {
        public ZendeLiaPanelListHeader()
            : base()
        {
            this.Dock = DockStyle.Top;
            this.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Padding = new Padding(3);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // The brush spans the whole client area, so a partial repaint of only the clip
            // rectangle still lines up with the gradient drawn earlier.
            using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle,
                Color.FromArgb(255, 222, 222, 222),
                Color.FromArgb(255, 190, 190, 190),
                LinearGradientMode.Vertical))
            {
                e.Graphics.FillRectangle(brush, e.ClipRectangle);
            }
        }
    }

    /// <summary>
    /// One folder row, identified by _id, which doubles as its GroupID in ReportGroups. A left
    /// click raises Selected, which the owning list view subscribes to in AddItem. It reads the
    /// owning list view for focus, width and reload calls, and it creates its tooltip only when its
    /// text was cut off at the last paint.
    /// </summary>
    public class ZendeLiaPanelListItem : System.Windows.Forms.Panel
    {
        /// <summary>
        /// Set by the constructor and dereferenced without checks by OnMouseDown, CalculateWidth
        /// and every right-click handler, so a row is only usable inside a list view.
        /// </summary>
        private ZendeLiaPanelListView _panelListView = null;
        /// <summary>
        /// Stays -1 only if the constructor is bypassed. It is matched against GroupID in
        /// GetSecurityType and used as ParentGroupID when pasting.
        /// </summary>
        private int _id = -1;
        private string _facDir = "";
        private string _text = "";
        private string _description = "";
        private Color _bgColor = Color.FromArgb(255, 199, 216, 237);
        private bool _isMouseOver = false;
        private ToolTip _toolTip = null;
        /// <summary>
        /// Written on each paint and read on hover. When a description is present, its measurement
        /// replaces the title's result.
        /// </summary>
        private bool _truncatedForDisplay = false;
        private bool _isSelected = false;
        private bool _isSearchFound = false;

        public event EventHandler<SelectedPanelItemEventArgs> Selected;

        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }
        public string FacDir
        {
            get { return _facDir; }
            set { _facDir = value; }
        }
        public override string Text
        {
            get { return _text; }
            set { _text = value; }
        }
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
        public Color BackgroundColor
        {
            get { return _bgColor; }
            set { _bgColor = value; }
        }
        public bool IsSelected
        {
            get { return _isSelected; }
            set { _isSelected = value; }
        }
        public bool IsSearchFound
        {
            get { return _isSearchFound; }
            set { _isSearchFound = value; }
        }

        public ZendeLiaPanelListItem(ZendeLiaPanelListView PanelListView, int ItemID, string FacDir, string ItemText, string ItemDescription, Color BGColor)
            : base()
        {
            this.DoubleBuffered = true;

            // The paint code stacks the bold title and the regular description inside this fixed
            // 40-pixel height.
            this.Height = 40;

            _panelListView = PanelListView;
            _id = ItemID;
            _facDir = FacDir;
            _text = ItemText;
            _description = ItemDescription;
            _bgColor = BGColor;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (_toolTip != null)
            {
                _toolTip.Dispose();
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            // Width is set here rather than in the constructor, because CalculateWidth reads
            // Parent and the flow layout's children, which only exist once the row has been added
            // to the panel.
            CalculateWidth();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Text is laid out from the control origin plus a 2-pixel gap.
            int imageWidth = ClientRectangle.Left;
            int imageHeight = ClientRectangle.Top;

            int borderGap = 2;
            imageWidth += borderGap;
            imageHeight += borderGap;

            if (!string.IsNullOrEmpty(_text))
            {
                // Available text area. With a client rect 200×40 at origin 0, imageWidth is 2, so
                // the width is 200 − 4 − 2 = 194 and the height is 40 − 4 = 36.
                Size textSize = new Size(ClientRectangle.Width - borderGap * 2 - imageWidth, ClientRectangle.Height - borderGap * 2);

                using (Font boldFont = new Font(this.Font, FontStyle.Bold))
                {
                    using (Font normalFont = new Font(this.Font, FontStyle.Regular))
                    {
                        // Measures against the available size. A measured width above
                        // textSize.Width means the title does not fit, and DrawText's EndEllipsis
                        // then cuts it with "...".
                        Size stringSize = TextRenderer.MeasureText(e.Graphics, _text, boldFont, textSize, TextFormatFlags.Default);
                        _truncatedForDisplay = stringSize.Width > textSize.Width;
                        Rectangle textLocation = new Rectangle(new Point(imageWidth, imageHeight), stringSize);
                        TextRenderer.DrawText(e.Graphics, _text, boldFont, textLocation, Color.FromArgb(255, 21, 66, 139), Color.Transparent, TextFormatFlags.EndEllipsis);

                        if (!string.IsNullOrEmpty(_description))
                        {
                            stringSize = TextRenderer.MeasureText(e.Graphics, _description, normalFont, textSize, TextFormatFlags.Default);
                            _truncatedForDisplay = stringSize.Width > textSize.Width;
                            // The description starts directly under the title: its y is 2 plus the
                            // measured title height.
                            textLocation = new Rectangle(new Point(imageWidth, imageHeight + textLocation.Height), stringSize);
                            TextRenderer.DrawText(e.Graphics, _description, normalFont, textLocation, Color.FromArgb(255, 21, 66, 139), Color.Transparent, TextFormatFlags.EndEllipsis);
                        }
                    }
                }
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // The rectangle is shrunk by 1 pixel so DrawRectangle's right and bottom edges stay
            // inside the item. A zero-size item skips painting altogether.
            Rectangle paintRect = new Rectangle(ClientRectangle.Location, new Size(ClientRectangle.Width - 1, ClientRectangle.Height - 1));
            if (paintRect.Width > 0 && paintRect.Height > 0)
            {
                // A selected row gets a yellow-to-pale-yellow gradient. An unselected row uses the
                // same blue at both ends, so it paints flat.
                Color topColor;
                Color bottomColor;
                if (_isSelected)
                {
                    topColor = Color.FromArgb(255, 255, 213, 74);
                    bottomColor = Color.FromArgb(255, 255, 235, 172);
                }
                else
                {
                    topColor = Color.FromArgb(255, 199, 216, 237);
                    bottomColor = Color.FromArgb(255, 199, 216, 237);
                }

                // Clearing the whole surface first also covers the 1-pixel right and bottom strip
                // that lies outside paintRect.
                e.Graphics.Clear(topColor);

                using (LinearGradientBrush brush = new LinearGradientBrush(paintRect, topColor, bottomColor, LinearGradientMode.Vertical))
                {
                    e.Graphics.FillRectangle(brush, paintRect);
                }

                // The normal border is a lighter shade of the top color. On hover the same pen is
                // recolored to the dark text blue and the border is drawn again over it.
                using (Pen selectedPen = new Pen(ColorEx.Lighten(topColor, 0.6f)))
                {
                    e.Graphics.DrawRectangle(selectedPen, paintRect);

                    if (_isMouseOver)
                    {
                        selectedPen.Color = Color.FromArgb(255, 21, 66, 139);
                        e.Graphics.DrawRectangle(selectedPen, paintRect);
                    }
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // Focus moves to the scrollable flow panel rather than the row, so that mouse-wheel
            // scrolling keeps working after a click.
            _panelListView.FlowLayout.Focus();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);

            // Only the border depends on this flag. Invalidate forces OnPaintBackground to redraw
            // it.
            _isMouseOver = true;
            this.Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            _isMouseOver = false;
            if (_toolTip != null)
            {
                _toolTip.Hide(this);
            }
            this.Invalidate();
        }

        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);

            if (_truncatedForDisplay)
            {
                // Shown only for text cut off at the last paint. It appears 10 pixels right of and
                // below the cursor, with the full title, for 2000 ms.
                _toolTip = new ToolTip();
                _toolTip.InitialDelay = 500;
                System.Drawing.Point point = this.PointToClient(Control.MousePosition);
                point.Offset(10, 10);
                _toolTip.Show(_text, this, point, 2000);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            // Selected is raised only for a left click on a row that is not already selected and
            // has subscribers. The args carry a fresh database security lookup.
            if ((e.Button == System.Windows.Forms.MouseButtons.Left) && (Selected != null) && !_isSelected)
            {
                Selected(this, new SelectedPanelItemEventArgs(_id, _facDir, _text, _description, _bgColor, this.GetSecurityType()));
            }
            else if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                //the security type (permission) that this user has to this folder
                SecurityType security = this.GetSecurityType();

                //create the context menu
                List<ToolStripItem> toolStripItems = new List<ToolStripItem>();
                // Each menu item calls the matching rightClick_ handler when clicked.
                ToolStripMenuItem menuItemEdit = new ToolStripMenuItem("Edit Folder", null, rightClick_Properties);
                // Menu items are enabled by permission level. Edit, Add and Paste need at least
                // Edit, and Delete needs exactly Admin. Paste also needs an "ZendeLiaTile" entry on
                // the clipboard.
                menuItemEdit.Enabled = (security >= SecurityType.AddEdit) ? true : false;
                toolStripItems.Add(menuItemEdit);

                ToolStripMenuItem menuItemDelete = new ToolStripMenuItem("Delete Folder", null, rightClick_Delete);
                menuItemDelete.Enabled = (security == SecurityType.Delete) ? true : false;
                toolStripItems.Add(menuItemDelete);

                toolStripItems.Add(new ToolStripSeparator());

                ToolStripMenuItem menuItemAddGroup = new ToolStripMenuItem("Add Report Set", null, rightClick_AddGroup);
                menuItemAddGroup.Enabled = (security >= SecurityType.AddEdit) ? true : false;
                toolStripItems.Add(menuItemAddGroup);

                ToolStripMenuItem menuItemPasteGroup = new ToolStripMenuItem("Paste Report Set", null, rightClick_PasteGroup);
                // The clipboard format name must match what the paste handler reads back.
                menuItemPasteGroup.Enabled = ((security >= SecurityType.AddEdit) && (Clipboard.ContainsData("ZendeLiaTile"))) ? true : false;
                toolStripItems.Add(menuItemPasteGroup);

                ContextMenuStrip menu = new ContextMenuStrip();
                menu.Items.AddRange(toolStripItems.ToArray());
                menu.Show(System.Windows.Forms.Control.MousePosition);
            }
        }

        //Methods
        public void CalculateWidth()
        {
            int verticalSBWidth = 0;
            // Treats the vertical scroll bar as visible when the bottom of the panel's last child
            // lies below the panel's height. This needs the panel to have at least one child and
            // this row to have a parent. For example, parent width 230 with margins 3 and 3 and a
            // 17-pixel scroll bar gives 230 − 6 − 17 = 207.
            if (_panelListView.FlowLayout.Controls[_panelListView.FlowLayout.Controls.Count - 1].Bottom > _panelListView.FlowLayout.Height)
            {
                verticalSBWidth = SystemInformation.VerticalScrollBarWidth;
            }
            this.Width = this.Parent.Width - (this.Margin.Left + this.Margin.Right) - verticalSBWidth;
        }

        /// <summary>
        /// Opens a connection, reads the FacDir of the ReportGroups row whose GroupID equals this
        /// row's id, and maps it to a level for the ReportUI section. When the connection is not
        /// open it returns NoAccess. Each call is a database round trip.
        /// </summary>
        public SecurityType GetSecurityType()
        {
            using (Sql query = new Sql())
            {
                if (query != null && query.ConnectionOpen)
                {
                    return dataUserSecurity.GetSecurityType(query.ReadString("SELECT FacDir FROM ReportGroups WHERE GroupID = @groupID",
                        new SqlParams("@groupID", _id, SqlDbType.Int)), SecuritySection.ReportUI);
                }
            }

            return SecurityType.NoAccess;
        }

        //Right-Click Events
        private void rightClick_Delete(object sender, EventArgs e)
        {
            // Only a Yes answer deletes the folder through the tile control, and the first row
            // (alphabetically) is then selected.
            string message = string.Format("Are you sure you want to delete the folder '{0}'?", _text);
            if (ZendeLiaMessageBox.Show(this.FindForm(), message, "Delete Folder?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                _panelListView.TileControl.DeletePanelItem(_id);
                _panelListView.SelectFirstItem();
            }
        }

        private void rightClick_AddGroup(object sender, EventArgs e)
        {
            // Opens the properties dialog for a new report set under this folder. On OK, this
            // folder's tiles are reloaded and the newly created group is selected.
            using (frmTileProperties form = new frmTileProperties(_panelListView.TileControl.FacName, true, _id, ReportGroupType.ReportSet))
            {
                if (form.ShowDialog(this, null) == DialogResult.OK)
                {
                    _panelListView.TileControl.LoadTiles(_id);
                    _panelListView.TileControl.SetSelectedTile(form.GroupID);
                }
            }
        }

        private void rightClick_PasteGroup(object sender, EventArgs e)
        {
            if (Clipboard.ContainsData("ZendeLiaTile"))
            {
                // The cast yields null if the clipboard data is not a ZendeLiaTile, and in that
                // case nothing happens and the clipboard is left as is.
                ZendeLiaTile zendeLiaTile = Clipboard.GetData("ZendeLiaTile") as ZendeLiaTile;
                if (zendeLiaTile != null)
                {
                    using (Sql query = new Sql())
                    {
                        if (query != null && query.ConnectionOpen)
                        {
                            // Finds a free name under this folder: first the tile's own name, then
                            // "Name (1)" through "Name (99)". For example, if "Sales" and "Sales
                            // (1)" exist, the loop tries "Sales", then "Sales (1)", and settles on
                            // "Sales (2)".
                            int cnt = 1;
                            string groupName = zendeLiaTile.Text1;

                            string sqlStmt = @"SELECT COUNT(*) FROM ReportGroups WHERE ParentGroupID = @parentGroupID AND GroupName = @groupName";
                            SqlParams parms = new SqlParams(new ZendeLiaSqlParam("@parentGroupID", _id, SqlDbType.Int), new ZendeLiaSqlParam("@groupName", groupName, SqlDbType.VarChar));
                            while (query.ReadInt(sqlStmt, parms) > 0)
                            {
                                // This is reached once "Name (99)" is also taken, at which point
                                // cnt is 100.
                                if (cnt > 99)
                                {
                                    ZendeLiaMessageBox.Show(this.FindForm(), "Unable to produce a viable name for the report set being pasted.", "Cannot Paste", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    // Returning here skips Clipboard.Clear, so the copied tile is
                                    // still available.
                                    return;
                                }

                                groupName = string.Format("{0} ({1})", zendeLiaTile.Text1, cnt);
                                cnt++;
                                // Parameters are rebuilt for each candidate, so after the loop
                                // parms holds the final name and this folder's id, which the
                                // UPDATE below reuses.
                                parms = new SqlParams(new ZendeLiaSqlParam("@parentGroupID", _id, SqlDbType.Int), new ZendeLiaSqlParam("@groupName", groupName, SqlDbType.VarChar));
                            }

                            // A cut moves the existing row by changing its parent and name. A copy
                            // inserts a new row instead.
                            if (zendeLiaTile.IsCut)
                            {
                                sqlStmt = @"UPDATE ReportGroups SET ParentGroupID = @parentGroupID, GroupName = @groupName WHERE GroupID = @groupID";
                                parms.Add("@groupID", zendeLiaTile.ID, SqlDbType.Int);

                                if (!query.Execute(sqlStmt, parms))
                                {
                                    ZendeLiaMessageBox.Show(this.FindForm(), "Failed to move report set from paste operation.", "Paste Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                sqlStmt = @"INSERT INTO ReportGroups (ParentGroupID, FacDir, GroupName, Description, ImageName) VALUES (@parentGroupID, @facDir, @groupName, @description, @imgName)";
                                // The copy takes its image name from the source row in the
                                // database. Its FacDir comes from the tile's SecurityTag and its
                                // description from Text2.
                                string imgName = query.ReadString("SELECT ImageName FROM ReportGroups WHERE GroupID = @groupID", new SqlParams("@groupID", zendeLiaTile.ID, SqlDbType.Int));
                                parms = new SqlParams(new ZendeLiaSqlParam("@parentGroupID", _id, SqlDbType.Int), new ZendeLiaSqlParam("@facDir", zendeLiaTile.SecurityTag, SqlDbType.VarChar),
                                    new ZendeLiaSqlParam("@groupName", groupName, SqlDbType.VarChar), new ZendeLiaSqlParam("@description", zendeLiaTile.Text2, SqlDbType.VarChar), new ZendeLiaSqlParam("@imgName", imgName, SqlDbType.VarChar));

                                if (!query.Execute(sqlStmt, parms))
                                {
                                    ZendeLiaMessageBox.Show(this.FindForm(), "Failed to add report set from paste operation.", "Paste Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }

                            // The reload targets the list's currently selected row, which need not
                            // be the row that was right-clicked.
                            _panelListView.TileControl.LoadTiles(_panelListView.GetSelectedItem().ID);
                        }
                    }

                    // Runs after every paste attempt, including failed statements or a closed
                    // connection. Only the name-exhaustion return skips it.
                    Clipboard.Clear();
                }
            }
        }

        private void rightClick_Properties(object sender, EventArgs e)
        {
            // Edits this folder itself (the false flag with this id). On OK the whole folder list
            // is reloaded and this row is reselected by id.
            using (frmTileProperties form = new frmTileProperties(_panelListView.TileControl.FacName, false, _id, ReportGroupType.Folder))
            {
                if (form.ShowDialog(this, null) == DialogResult.OK)
                {
                    _panelListView.TileControl.LoadPanelItems();
                    _panelListView.TileControl.SetSelectedPanelItem(_id);
                }
            }
        }
    }

    /// <summary>
    /// Folder list control. Its sorted _listItems mirrors the child order of _flowLayout. Selection
    /// state lives in each row's IsSelected flag and is reported through SelectedListItemChanged,
    /// which passes on the row's id, FacDir, texts, color and security level.
    /// </summary>
    public class ZendeLiaPanelListView : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private CyvaRixTileControl _tileControl = null;
        /// <summary>
        /// Re-sorted by Text on every AddItem. Index i here is kept equal to the row's child index
        /// in _flowLayout.
        /// </summary>
        private List<ZendeLiaPanelListItem> _listItems = new List<ZendeLiaPanelListItem>();
        private ZendeLiaPanelListViewFlowLayout _flowLayout = null;
        private float _itemHeight = 20.0F;

        public event EventHandler<SelectedPanelItemEventArgs> SelectedListItemChanged;

        public int ItemCount
        {
            get { return _listItems.Count; }
        }
        public CyvaRixTileControl TileControl
        {
            get { return _tileControl; }
        }
        public ZendeLiaPanelListViewFlowLayout FlowLayout
        {
            get { return _flowLayout; }
        }
        public float ItemHeight
        {
            get { return _itemHeight; }
            set { _itemHeight = value; }
        }

        public ZendeLiaPanelListView(CyvaRixTileControl TileControl)
            : base()
        {
            InitializeComponent();

            _tileControl = TileControl;
            // Added before the header strip. WinForms docks the later-added top strip first, so
            // the Fill panel takes only the space left below it.
            _flowLayout = new ZendeLiaPanelListViewFlowLayout(_tileControl);
            this.Controls.Add(_flowLayout);

            Panel displayLabelPanel = new Panel();
            displayLabelPanel.BackColor = Color.FromArgb(255, 230, 230, 230);
            displayLabelPanel.Dock = DockStyle.Top;
            displayLabelPanel.Padding = new Padding(3);

            ZendeLiaPanelListHeader headerPanel = new ZendeLiaPanelListHeader();
            headerPanel.Dock = DockStyle.Top;
            headerPanel.Padding = new Padding(3);
            Label headerLabel = new Label();
            headerLabel.AutoSize = true;
            headerLabel.BackColor = Color.Transparent;
            headerLabel.Dock = DockStyle.Fill;
            headerLabel.Font = new Font(headerLabel.Font, FontStyle.Bold);
            headerLabel.Padding = new Padding(2);
            headerLabel.Text = "Folders";
            headerPanel.Controls.Add(headerLabel);
            // Heights stack up: a 19-pixel label gives a 19 + 3 + 3 = 25 header and a 25 + 3 + 3 +
            // 3 = 34 gray strip.
            headerPanel.Height = headerLabel.Height + headerPanel.Padding.Top + headerPanel.Padding.Bottom;
            displayLabelPanel.Controls.Add(headerPanel);
            displayLabelPanel.Height = headerPanel.Height + displayLabelPanel.Padding.Top + displayLabelPanel.Padding.Bottom + 3;
            this.Controls.Add(displayLabelPanel);

            this.Dock = DockStyle.Fill;
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// Appends the new row, re-sorts with the default string comparer, then moves misplaced
        /// children. Adding "C" to "B","D" first places it at index 2, and the loop then moves it
        /// to index 1. OrderBy is stable, so rows with equal text keep their insertion order.
        /// </summary>
        public void AddItem(int ItemID, string FacDir, string ItemText, string ItemDescription, Color BGColor)
        {
            ZendeLiaPanelListItem listItem = new ZendeLiaPanelListItem(this, ItemID, FacDir, ItemText, ItemDescription, BGColor);
            listItem.Selected += new EventHandler<SelectedPanelItemEventArgs>(item_Selected);
            _listItems.Add(listItem);
            _flowLayout.Controls.Add(listItem);

            _listItems = _listItems.OrderBy<ZendeLiaPanelListItem, string>(x => x.Text).ToList<ZendeLiaPanelListItem>();
            for (int i = 0; i < _listItems.Count; i++)
            {
                // SetChildIndex is called only for rows out of place, which avoids layout work for
                // rows already in position.
                if (!_flowLayout.Controls.IndexOf(_listItems[i]).Equals(i))
                {
                    _flowLayout.Controls.SetChildIndex(_listItems[i], i);
                }
            }
        }

        public void ClearItems()
        {
            // Disposing a control also removes it from the flow panel's children.
            foreach (ZendeLiaPanelListItem item in _listItems)
            {
                item.Dispose();
            }

            _listItems.Clear();
        }

        public int GetPanelCount()
        {
            return _listItems.Count;
        }

        /// <summary>
        /// Sets each width from the given splitter distance minus margins. Unlike CalculateWidth,
        /// this leaves no room for a scroll bar. Refresh repaints each row at once.
        /// </summary>
        public void RefreshAllItems(int SplitterDistance)
        {
            foreach (ZendeLiaPanelListItem listItem in _listItems)
            {
                listItem.Width = SplitterDistance - (listItem.Margin.Left + listItem.Margin.Right);
                listItem.Refresh();
            }
        }

        public void RefreshItem(int ItemID)
        {
            // Ids of zero or below are ignored. Only the first row with a matching id is
            // repainted.
            if (ItemID > 0)
            {
                ZendeLiaPanelListItem listItem = _listItems.FirstOrDefault(x => x.ID.Equals(ItemID));
                if (listItem != null)
                {
                    listItem.Invalidate();
                }
            }
        }

        public void UnselectAllItems()
        {
            foreach (ZendeLiaPanelListItem listItem in _listItems)
            {
                listItem.IsSelected = false;
                listItem.Invalidate();
            }
        }

        /// <summary>
        /// Returns the first selected row, or null when none is selected.
        /// </summary>
        public ZendeLiaPanelListItem GetSelectedItem()
        {
            foreach (ZendeLiaPanelListItem listItem in _listItems)
            {
                if (listItem.IsSelected)
                {
                    return listItem;
                }
            }

            return null;
        }

        /// <summary>
        /// Selects the first row in sorted order and raises the event with its fresh security
        /// level. With no rows, it raises the event with empty args so listeners can clear their
        /// selection.
        /// </summary>
        public void SelectFirstItem()
        {
            this.UnselectAllItems();

            for (int i = 0; i < _listItems.Count; i++)
            {
                ZendeLiaPanelListItem listItem = _listItems[i];
                if (i == 0)
                {
                    listItem.IsSelected = true;
                    listItem.Refresh();
                    if (this.SelectedListItemChanged != null)
                    {
                        this.SelectedListItemChanged(this, new SelectedPanelItemEventArgs(listItem.ID, listItem.FacDir, listItem.Text, listItem.Description, listItem.BackgroundColor, listItem.GetSecurityType()));
                    }
                    return;
                }
            }

            //there is no item to select, so the selected item is null
            //this should refresh all of the other tiles to now show that none are selected
            if (this.SelectedListItemChanged != null)
            {
                this.SelectedListItemChanged(this, new SelectedPanelItemEventArgs());
            }
        }

        public void SetSelectedItem(int ItemID)
        {
            this.UnselectAllItems();

            // An id of zero or below leaves every row unselected and raises no event. Each row
            // with a matching id is selected and raises its own event, before it repaints.
            if (ItemID > 0)
            {
                foreach (ZendeLiaPanelListItem listItem in _listItems)
                {
                    if (listItem.ID.Equals(ItemID))
                    {
                        listItem.IsSelected = true;
                        if (this.SelectedListItemChanged != null)
                        {
                            this.SelectedListItemChanged(this, new SelectedPanelItemEventArgs(listItem.ID, listItem.FacDir, listItem.Text, listItem.Description, listItem.BackgroundColor, listItem.GetSecurityType()));
                        }
                        listItem.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// Handles a row's Selected event. It marks only rows with the clicked id as selected and
        /// forwards the row's args, reusing the security level the row already looked up.
        /// </summary>
        private void item_Selected(object sender, SelectedPanelItemEventArgs e)
        {
            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            foreach (ZendeLiaPanelListItem listItem in _listItems)
            {
                listItem.IsSelected = listItem.ID.Equals(e.ID);
                listItem.Invalidate();
            }

            if (this.SelectedListItemChanged != null)
            {
                this.SelectedListItemChanged(this, new SelectedPanelItemEventArgs(e.ID, e.FacDir, e.Name, e.Description, e.BackgroundColor, e.Security));
            }

            Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ZendeLiaPanelListView";
            this.Size = new System.Drawing.Size(200, 400);

            this.ResumeLayout(false);
        }

        #endregion
    }

    /// <summary>
    /// Scrollable area behind the rows. It fills the gray background, offers "Add Folder" on right
    /// clicks outside the rows, and resizes rows whenever its own size changes.
    /// </summary>
    public class ZendeLiaPanelListViewFlowLayout : FlowLayoutPanel
    {
        private CyvaRixTileControl _tileControl = null;

        public ZendeLiaPanelListViewFlowLayout(CyvaRixTileControl TileControl)
        {
            this.AutoScroll = true;
            this.Dock = DockStyle.Fill;
            this.DoubleBuffered = true;

            _tileControl = TileControl;
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);

            // Taking focus on mouse enter lets the wheel scroll the list without a click first.
            this.Focus();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            // Right clicks on a row reach the row itself, so this menu appears only over the empty
            // part of the panel.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                ContextMenuStrip menu = new ContextMenuStrip();
                menu.Items.Add(new ToolStripMenuItem("Add Folder", null, rightClick_AddCategory));
                menu.Show(System.Windows.Forms.Control.MousePosition);
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(255, 230, 230, 230)))
            {
                e.Graphics.FillRectangle(brush, e.ClipRectangle);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            //resize the width of each panel item so there never appears a horizontal scroll bar
            foreach (ZendeLiaPanelListItem panel in this.Controls.OfType<ZendeLiaPanelListItem>())
            {
                // Each row recomputes its width, allowing for the vertical scroll bar when the
                // rows overflow the panel's height.
                panel.CalculateWidth();
            }
        }

        protected override void OnScroll(ScrollEventArgs e)
        {
            base.OnScroll(e);

            this.Refresh();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);

            //using the control's scroll bars - the mouse wheel (scrolling) caused painting artifacts I could not get rid of (splitter distance getting off, ...)
            //so I utilimately determined that calling Refresh() worked the best - this is in the OnScroll() event automatically - but mouse wheel does not
            //call scroll evnet, so we have to call refresh
            this.Refresh();
        }

        //Right-Click Event
        private void rightClick_AddCategory(object sender, EventArgs e)
        {
            // A new top-level folder: true marks a new entry and 0 is passed as the id. On OK the
            // folder list is reloaded and the created group is selected.
            using (frmTileProperties form = new frmTileProperties(_tileControl.FacName, true, 0, ReportGroupType.Folder))
            {
                if (form.ShowDialog(this, null) == DialogResult.OK)
                {
                    _tileControl.LoadPanelItems();
                    _tileControl.SetSelectedPanelItem(form.GroupID);
                }
            }
        }
    }
}
