/*
 * Draws one report-set tile inside a tile view and handles the user's actions on it. The
 * constructors bind the tile to its ZendeLiaTileView and to that view's CyvaRixTileControl.
 * OnPaint lays out the image and text according to the view's ViewStyle, and OnPaintBackground
 * draws the selection, cut and hover state. A right-click builds a context menu whose items call
 * Cut, Copy or Delete or go to the tile control, and most of these actions first call
 * GetSecurityType, which queries the database for the tile's FacDir. Cut and Copy put the tile
 * itself on the clipboard through its ISerializable members, which carry only the data fields.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Threading;

namespace ZendeLia
{
    /// <summary>
    /// This attribute, together with the ISerializable members below, lets Cut and Copy store the
    /// tile's data on the clipboard under the "ZendeLiaTile" format.
    /// </summary>
    [Serializable()]
    public class ZendeLiaTile : Panel, ISerializable
    {
        #region Internal Members

        /// <summary>
        /// The owning view: OnPaint reads its ViewStyle, and the mouse and clipboard actions call
        /// its Focus and UnCutAllTiles.
        /// </summary>
        private ZendeLiaTileView _tileView;
        /// <summary>
        /// Taken from the view at construction and left null when the view is null; Delete,
        /// CallProduceReports and the menu handlers call through it.
        /// </summary>
        private CyvaRixTileControl _tileControl;
        private ToolTip _toolTip = new ToolTip();
        /// <summary>
        /// OnPaint sets this to whether Text1 overflows its text area in the current style, and
        /// OnMouseHover shows the tooltip only while it is true.
        /// </summary>
        private bool _showTooltip;
        /// <summary>
        /// Reset to Empty at the start of each paint; OnMouseHover tests the cursor position
        /// against it before showing the tooltip.
        /// </summary>
        private Rectangle _detailHeaderRect = Rectangle.Empty;
        /// <summary>
        /// OnMouseEnter sets this and OnMouseLeave clears it; while it is true, OnPaintBackground
        /// draws an extra dark outline.
        /// </summary>
        private bool _mouseOver;

        #endregion

        #region Public Properties

        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Starts at int.MinValue until assigned, and the copy constructor leaves it there;
        /// GetSecurityType and Delete use it as the GroupID of the report set.
        /// </summary>
        private int _id = int.MinValue;

        public string SecurityTag
        {
            get { return _securityTag; }
            set { _securityTag = value; }
        }
        private string _securityTag;

        public string Text1
        {
            get { return _text1; }
            set { _text1 = value; }
        }
        private string _text1;

        public string Text2
        {
            get { return _text2; }
            set { _text2 = value; }
        }
        private string _text2;

        public string Text3
        {
            get { return _text3; }
            set { _text3 = value; }
        }
        private string _text3;

        public Image LargeImage
        {
            get { return _largeImage; }
            set { _largeImage = value; }
        }
        private Image _largeImage;

        public Image SmallImage
        {
            get { return _smallImage; }
            set { _smallImage = value; }
        }
        private Image _smallImage;

        public bool IsSelected
        {
            get { return _isSelected; }
            set { _isSelected = value; }
        }
        private bool _isSelected;

        public bool IsCut
        {
            get { return _isCut; }
            set { _isCut = value; }
        }
        private bool _isCut;

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="TileView">Parent tile view control</param>
        public ZendeLiaTile(ZendeLiaTileView TileView)
        {
            // Double buffering renders the tile off-screen first, so the gradient background and
            // the text appear in one step.
            DoubleBuffered = true;
            _tileView = TileView;
            if (TileView != null)
                _tileControl = TileView.TileControl;
        }

        /// <summary>
        /// Copy constructor (does not copy ID)
        /// </summary>
        public ZendeLiaTile(ZendeLiaTile Tile, ZendeLiaTileView TileView)
        {
            DoubleBuffered = true;
            _tileView = TileView;
            if (TileView != null)
                _tileControl = TileView.TileControl;

            // Copies only the text and image references; ID, SecurityTag and IsCut keep their
            // defaults, so the new tile starts uncut with ID int.MinValue.
            _text1 = Tile.Text1;
            _text2 = Tile.Text2;
            _text3 = Tile.Text3;
            _largeImage = Tile.LargeImage;
            _smallImage = Tile.SmallImage;

            //Set to true for new tiles, which causes new tiles to be selected
            _isSelected = true;
        }

        /// <summary>
        /// Serializable constructor
        /// </summary>
        protected ZendeLiaTile(SerializationInfo Info, StreamingContext Context)
        {
            // Restores the nine values that GetObjectData writes; no view is passed here, so the
            // view and control references stay null.
            _id = Info.GetInt32("ID");
            _securityTag = Info.GetString("SecurityTag");
            _text1 = Info.GetString("Text1");
            _text2 = Info.GetString("Text2");
            _text3 = Info.GetString("Text3");
            _largeImage = Info.GetValue("LargeImage", typeof(Image)) as Image;
            _smallImage = Info.GetValue("SmallImage", typeof(Image)) as Image;
            _isSelected = Info.GetBoolean("IsSelected");
            _isCut = Info.GetBoolean("IsCut");
        }

        #endregion

        #region ISerializable

        //Implemented to make serializable
        public virtual void GetObjectData(SerializationInfo Info, StreamingContext Context)
        {
            // Forces the serialized type to this class, so a derived tile comes back as a plain
            // ZendeLiaTile.
            Info.SetType(typeof(ZendeLiaTile));
            // These keys must match the names that the serialization constructor reads; renaming a
            // key on only one side breaks reading a tile back from the clipboard.
            Info.AddValue("ID", _id);
            Info.AddValue("SecurityTag", _securityTag);
            Info.AddValue("Text1", _text1);
            Info.AddValue("Text2", _text2);
            Info.AddValue("Text3", _text3);
            Info.AddValue("LargeImage", _largeImage);
            Info.AddValue("SmallImage", _smallImage);
            Info.AddValue("IsSelected", _isSelected);
            Info.AddValue("IsCut", _isCut);
        }

        #endregion

        #region Event Overrides

        protected override void OnPaint(PaintEventArgs e)
        {
            _detailHeaderRect = Rectangle.Empty;
            // The text colour is the same blue that OnPaintBackground uses for the hover outline;
            // a cut tile passes it through Lighten with a factor of 1.4, as it does for the
            // background and the image.
            Color foreColor = Color.FromArgb(255, 21, 66, 139);
            if (_isCut)
                foreColor = foreColor.Lighten(1.4f);
            // Each of the three styles measures Text1 against its own text area to set
            // _showTooltip, so the tooltip state follows the most recent paint.
            switch (_tileView.ViewStyle)
            {
                case TileViewStyle.Icon:

                    int x = 3;
                    int y = 3;
                    Image image = null;

                    if (_largeImage != null ||
                        _smallImage != null)
                    {
                        // Uses the large image when there is one and falls back to the small one.
                        image = (_largeImage == null ? _smallImage : _largeImage);
                        if (_isCut)
                            image = ImageEx.LightenImage(image, 1.4f);

                        // Centres the image horizontally: a 100-pixel tile with a 48-pixel image
                        // gives x = (100 - 48) / 2 = 26, and an image wider than the tile gives a
                        // negative x so that it overhangs both edges equally.
                        x = (Width - image.Width) / 2;
                        Rectangle imageRectangle = new Rectangle(x, y, image.Width, image.Height);
                        Rectangle clipRectangle = new Rectangle(0, 0, image.Width, image.Height);
                        e.Graphics.DrawImage(image, imageRectangle, clipRectangle, GraphicsUnit.Pixel);
                    }

                    x = 3;
                    // The text starts 3 pixels below the image, or at y = 6 when there is none;
                    // with a 48-pixel-high image, y = 3 + 48 + 3 = 54, so the text box is Width -
                    // 6 wide and Height - 54 high.
                    y += (image == null ? 0 : image.Height) + 3;
                    TextFormatFlags flags = TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.TextBoxControl | TextFormatFlags.WordBreak;
                    Rectangle textRectangle = new Rectangle(x, y, Width - 6, Height - y);
                    Size size = TextRenderer.MeasureText(e.Graphics, _text1, this.Font, new Size(int.MaxValue, int.MaxValue), flags);
                    // Text1 is measured against an unlimited size, and the tooltip is flagged when
                    // the measured height exceeds the box height, that is, when DrawText's
                    // ellipsis will shorten it.
                    _showTooltip = size.Height > textRectangle.Height;

                    TextRenderer.DrawText(e.Graphics, _text1, this.Font, textRectangle, foreColor, flags);
                    break;

                case TileViewStyle.List:

                    x = 3;
                    y = 3;

                    if (_smallImage != null)
                    {
                        Image image2 = _smallImage;
                        if (_isCut)
                            image2 = ImageEx.LightenImage(image2, 1.4f);

                        Rectangle imageRectangle = new Rectangle(x, y, image2.Width, image2.Height);
                        Rectangle clipRectangle = new Rectangle(0, 0, image2.Width, image2.Height);
                        e.Graphics.DrawImage(image2, imageRectangle, clipRectangle, GraphicsUnit.Pixel);
                        // Advances x by the width of the original small image; for a cut tile, the
                        // image returned by LightenImage is drawn at the same position.
                        x += _smallImage.Width;
                    }

                    x += 5;
                    // With a 16-pixel image in a 200-pixel tile, x = 3 + 16 + 5 = 24 and the text
                    // box is 200 - 24 - 3 = 173 wide; without an image, x = 8.
                    Rectangle textRectangle2 = new Rectangle(x, y, Width - x - 3, Height - 6);
                    Size size2 = TextRenderer.MeasureText(e.Graphics, _text1, this.Font, new Size(int.MaxValue, int.MaxValue));

                    // List text is drawn on one line, so only the measured width is compared; a
                    // wider Text1 gets an ellipsis and a tooltip.
                    _showTooltip = size2.Width > textRectangle2.Width;
                    TextRenderer.DrawText(e.Graphics, _text1, this.Font, textRectangle2, foreColor, TextFormatFlags.EndEllipsis);

                    break;

                case TileViewStyle.Detail:

                    int x3 = 3;
                    int y3 = 3;
                    Image image3 = null;

                    if (_largeImage != null ||
                        _smallImage != null)
                    {
                        image3 = (_largeImage == null ? _smallImage : _largeImage);
                        if (_isCut)
                            image3 = ImageEx.LightenImage(image3, 1.4f);

                        Rectangle imageRectangle = new Rectangle(x3, y3, image3.Width, image3.Height);
                        Rectangle clipRectangle = new Rectangle(0, 0, image3.Width, image3.Height);
                        e.Graphics.DrawImage(image3, imageRectangle, clipRectangle, GraphicsUnit.Pixel);
                    }

                    // The text column starts 5 pixels to the right of the image, or at x = 8 when
                    // there is none, and all three lines share this left edge.
                    x3 += (image3 == null ? 0 : image3.Width) + 5;
                    Size size3;
                    Rectangle rectangle;
                    // The bold font is built from the tile's font and is disposed as soon as Text1
                    // has been drawn; only Text1 affects the tooltip flag in this style.
                    using (Font boldFont = new Font(Font, FontStyle.Bold))
                    {
                        size3 = TextRenderer.MeasureText(e.Graphics, _text1, boldFont, new Size(int.MaxValue, int.MaxValue));
                        rectangle = new Rectangle(x3, y3, Width - x3 - 3, size3.Height);
                        _showTooltip = size3.Width > rectangle.Width;

                        TextRenderer.DrawText(e.Graphics, _text1, boldFont, rectangle, foreColor, TextFormatFlags.EndEllipsis);
                    }

                    // Each following line starts below the previous one by that line's measured
                    // height, so Text2 and Text3 stack under the bold title without fixed row
                    // heights, and any line past the tile's bottom is clipped.
                    y3 += size3.Height;
                    size3 = TextRenderer.MeasureText(e.Graphics, _text2, Font, new Size(int.MaxValue, int.MaxValue));
                    rectangle = new Rectangle(x3, y3, Width - x3 - 3, size3.Height);
                    TextRenderer.DrawText(e.Graphics, _text2, Font, rectangle, foreColor, TextFormatFlags.EndEllipsis);
                    y3 += size3.Height;
                    size3 = TextRenderer.MeasureText(e.Graphics, _text3, Font, new Size(int.MaxValue, int.MaxValue));
                    rectangle = new Rectangle(x3, y3, Width - x3 - 3, size3.Height);
                    TextRenderer.DrawText(e.Graphics, _text3, Font, rectangle, foreColor, TextFormatFlags.EndEllipsis);
                    break;
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // Shrunk by one pixel so DrawRectangle's outline, which covers width+1 by height+1,
            // stays inside the tile; a tile of 1 pixel or less draws nothing.
            Rectangle bounds = new Rectangle(ClientRectangle.Location, new Size(ClientRectangle.Width - 1, ClientRectangle.Height - 1));
            if (bounds.Width > 0 &&
                bounds.Height > 0)
            {
                Color backColor1, backColor2;
                // A selected tile gets a vertical gold gradient; an unselected tile uses the same
                // blue for both stops, which gives a flat fill.
                if (_isSelected)
                {
                    backColor1 = Color.FromArgb(255, 255, 213, 74);
                    backColor2 = Color.FromArgb(255, 255, 235, 172);
                }
                else
                {
                    backColor1 = Color.FromArgb(255, 199, 216, 237);
                    backColor2 = Color.FromArgb(255, 199, 216, 237);
                }
                if (_isCut)
                {
                    backColor1 = backColor1.Lighten(1.4f);
                    backColor2 = backColor2.Lighten(1.4f);
                }
                // Clear paints the whole client area first, because the shrunk bounds leave the
                // last column and row for the outline to cover.
                e.Graphics.Clear(backColor1);
                using (LinearGradientBrush brush = new LinearGradientBrush(bounds, backColor1, backColor2, LinearGradientMode.Vertical))
                {
                    e.Graphics.FillRectangle(brush, bounds);
                }
                // The outline colour is the first background colour passed through Lighten with a
                // factor of 0.6; when the mouse is over the tile, the same pen is recoloured to
                // the text blue and drawn again on top.
                using (Pen pen = new Pen(backColor1.Lighten(0.6f)))
                {
                    e.Graphics.DrawRectangle(pen, bounds);
                    if (_mouseOver)
                    {
                        pen.Color = Color.FromArgb(255, 21, 66, 139);
                        e.Graphics.DrawRectangle(pen, bounds);
                    }
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Hides any open tooltip and gives focus to the view rather than to the tile, so
            // keyboard input goes to the view.
            _toolTip.Hide(this);
            _tileView.Focus();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Right)
            {
                // The UI-level security for this tile's report set is fetched once and reused for
                // the first four items; each GetSecurityType call runs its own database query.
                SecurityType tileSecurity = GetSecurityType(true);
                ContextMenuStrip menu = new ContextMenuStrip();
                ToolStripMenuItem editPropertiesMenu = new ToolStripMenuItem("Edit Report Set", null, new EventHandler(rightClick_Properties));
                // Edit and Copy are enabled at AddEdit or any level that compares above it, while
                // Delete and Cut require exactly Delete.
                editPropertiesMenu.Enabled = (tileSecurity >= SecurityType.AddEdit);
                menu.Items.Add(editPropertiesMenu);
                ToolStripMenuItem deleteMenu = new ToolStripMenuItem("Delete Report Set", null, new EventHandler(rightClick_Delete));
                deleteMenu.Enabled = (tileSecurity == SecurityType.Delete);
                menu.Items.Add(deleteMenu);
                menu.Items.Add(new ToolStripSeparator());
                ToolStripMenuItem cutMenu = new ToolStripMenuItem("Cut Report Set", null, new EventHandler(rightClick_Cut));
                cutMenu.Enabled = (tileSecurity == SecurityType.Delete);
                menu.Items.Add(cutMenu);
                ToolStripMenuItem copyMenu = new ToolStripMenuItem("Copy Report Set", null, new EventHandler(rightClick_Copy));
                copyMenu.Enabled = (tileSecurity >= SecurityType.AddEdit);
                menu.Items.Add(copyMenu);

                menu.Items.Add(new ToolStripSeparator());
                // Viewing linked reports has no security check, so this item is always enabled.
                ToolStripMenuItem menuLinkedReports = new ToolStripMenuItem("View Linked Reports", null, new EventHandler(rightClick_ViewLinked));
                menu.Items.Add(menuLinkedReports);

                menu.Items.Add(new ToolStripSeparator());
                ToolStripMenuItem editReportsMenu = new ToolStripMenuItem("Open Reports in Setup Editor", null, new EventHandler(rightClick_EditReports));
                // This item uses the setup-level security (UISecurity false), which is a second
                // query separate from tileSecurity.
                editReportsMenu.Enabled = (GetSecurityType(false) >= SecurityType.AddEdit);
                menu.Items.Add(editReportsMenu);
                // A new menu is built on each right-click and shown at the cursor's screen
                // position.
                menu.Show(Control.MousePosition);
            }
        }

        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
            // Shows Text1 only when the last paint found it truncated and the cursor lies inside
            // _detailHeaderRect; after a 500 ms pause, the tip appears 10 pixels to the right of
            // and below the cursor for 2000 ms.
            if (_showTooltip &&
                _detailHeaderRect.Contains(this.PointToClient(Control.MousePosition)))
            {
                Point mousePosition = Control.MousePosition;
                mousePosition.Offset(10, 10);
                Thread.Sleep(500);
                _toolTip.Show(_text1, this, this.PointToClient(mousePosition), 2000);
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            // Repaints so that OnPaintBackground adds or removes the hover outline; OnMouseLeave
            // does the same in reverse.
            _mouseOver = true;
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _toolTip.Hide(this);
            _mouseOver = false;
            Invalidate();
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            // Clears the cut mark on every tile, including this one, before raising the event, and
            // then asks the tile control to produce reports.
            _tileView.UnCutAllTiles();
            _isCut = false;
            base.OnMouseDoubleClick(e);
            CallProduceReports();
        }

        #endregion

        #region Public Functions

        /// <summary>
        /// Cut the tile to the clipboard
        /// </summary>
        public void Cut()
        {
            //Verify security level
            if (GetSecurityType(true) == SecurityType.Delete)
            {
                // Clearing first and uncutting the other tiles keeps only one tile marked as cut;
                // the tile itself is serialized under the "ZendeLiaTile" format.
                Clipboard.Clear();
                _tileView.UnCutAllTiles();
                // Set before SetData so that the serialized data carries IsCut as true; Invalidate
                // then repaints the tile in the cut style.
                _isCut = true;
                Clipboard.SetData("ZendeLiaTile", this);
                Invalidate();
            }
        }

        /// <summary>
        /// Copy the tile to the clipboard
        /// </summary>
        public void Copy()
        {
            //Verify security level
            if (GetSecurityType(true) >= SecurityType.AddEdit)
            {
                // Follows the same steps as Cut but leaves the tile uncut, so the clipboard data
                // carries IsCut as false; no repaint is requested here.
                Clipboard.Clear();
                _tileView.UnCutAllTiles();
                _isCut = false;
                Clipboard.SetData("ZendeLiaTile", this);
            }
        }

        /// <summary>
        /// Delete the tile
        /// </summary>
        public void Delete()
        {
            //Verify security level
            if (GetSecurityType(true) == SecurityType.Delete)
            {
                // Cut marks are cleared before the confirmation prompt, even if the user then
                // answers No.
                _tileView.UnCutAllTiles();
                _isCut = false;
                string message = string.Format("Are you sure you want to delete the report set '{0}'?", _text1);
                DialogResult result = ZendeLiaMessageBox.Show(this.FindForm(), message, "Delete Report Set?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    // Deletion is handed to the tile control by ID; this method itself removes the
                    // tile from no collection.
                    _tileControl.DeleteTile(_id);
                }
            }
        }

        /// <summary>
        /// Call the parent tile control to produce reports
        /// </summary>
        public void CallProduceReports()
        {
            // Both a double-click and direct callers reach report production through the tile
            // control.
            _tileControl.ProduceReports();
        }

        /// <summary>
        /// Determine the tile's security level
        /// </summary>
        /// <param name="UISecurity">TRUE to evaluate the section security 'as displayed' in the UI, FALSE 
        /// to evaluate security 'as interpreted' by the reporting methodology</param>
        public SecurityType GetSecurityType(bool UISecurity = true)
        {
            // Opens a new Sql connection for each call and disposes it when the method returns.
            using (Sql dbConnection = new Sql())
            {
                if ((dbConnection != null) &&
                     (dbConnection.ConnectionOpen))
                {
                    // Reads the FacDir of the ReportGroups row whose GroupID is this tile's ID,
                    // passed as an Int parameter; the section argument then chooses whether the UI
                    // or the setup rules are applied to that value.
                    string facDir = dbConnection.ReadString("SELECT FacDir FROM ReportGroups WHERE GroupID = @groupID", new SqlParams("@groupID", _id, System.Data.SqlDbType.Int));
                    if (UISecurity)
                        return dataUserSecurity.GetSecurityType(facDir, SecuritySection.ReportUI);
                    else
                        return dataUserSecurity.GetSecurityType(facDir, SecuritySection.ReportSetup);
                }
            }
            // Returned when no open connection is available.
            return SecurityType.NoAccess;
        }

        #endregion
        #region Context Menu Events

        private void rightClick_Cut(object sender, EventArgs e)
        {
            this.Cut();
        }

        private void rightClick_Copy(object sender, EventArgs e)
        {
            this.Copy();
        }

        private void rightClick_Delete(object sender, EventArgs e)
        {
            this.Delete();
        }

        private void rightClick_Properties(object sender, EventArgs e)
        {
            // Opens the properties dialog for this report set, passing false and the ReportSet
            // group type; on OK, the tiles of the currently selected panel item are reloaded so
            // the changes appear.
            using (frmTileProperties form = new frmTileProperties(_tileControl.FacName, false, _id, ReportGroupType.ReportSet))
            {
                if (form.ShowDialog(this, (Icon)null) == DialogResult.OK)
                {
                    ZendeLiaPanelListItem selectedPanel = _tileControl.GetSelectedPanelItem();
                    _tileControl.LoadTiles(selectedPanel.ID);
                }
            }
        }

        private void rightClick_ViewLinked(object sender, EventArgs e)
        {
            // Shows the linked reports for this tile's ID as a modal dialog and disposes it when
            // it closes.
            using (frmLinkedReports form = new frmLinkedReports(_tileControl.FacName, _id))
            {
                form.ShowDialog();
            }
        }

        private void rightClick_EditReports(object sender, EventArgs e)
        {
            _tileControl.EditReports();
        }

        #endregion
    }
}
