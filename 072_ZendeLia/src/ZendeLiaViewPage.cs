/*
 * Provides one dashboard tab that hosts either a calendar or a scrollable background picture
 * carrying rectangular hot spots, plus floating container forms in a shared panel. The picture's
 * mouse handlers share a set of fields: mouse-down chooses a new rubber band, a border resize or a
 * move, mouse-move updates the band or the hot spot, and mouse-up commits the result and clears
 * all of that state. Painting reads the same hot-spot list and band rectangle. Save writes the
 * page row, its image and calendar view, then each container and hot spot, then pending deletions.
 * TRACE is defined so the Trace calls compile, and each is also gated by the debug-output flag.
 */
#define TRACE

using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;

#region
using ZendeLia.QuareRen;
using ZendeLia.SharedResources.Properties;

#endregion

namespace ZendeLia
{
    /// <summary>
    /// The page owns its panel, picture box, tool tip, menu and the image passed to the
    /// constructor, and disposes them in Dispose. Several members cast the parent to
    /// ZendeLiaViewManager, and others cast the parent three levels up to frmDashboard, so the page
    /// only works placed inside that control hierarchy.
    /// </summary>
    public class ZendeLiaViewPage : TabPage
    {
        /// <summary>
        /// Fills the page and scrolls automatically. It is the parent of the picture box, the
        /// calendar and every container, and the tile, cascade, focus and reorder logic all find
        /// containers by filtering its Controls collection for frmBaseContainer.
        /// </summary>
        public Panel Panel;
        /// <summary>
        /// Created only by AddPictureBox. Until then it is null, and the methods that test for it
        /// skip their image and sizing work.
        /// </summary>
        public PictureBox PictureBox;
        public ZendeLiaCalendar Calendar;
        public ViewPageType PageType;
        /// <summary>
        /// Set by a double-click or right-click on a hot spot and read by the open, edit, copy and
        /// delete handlers, which clear it again when they finish.
        /// </summary>
        public DashboardHotSpot ActiveHotSpot;
        /// <summary>
        /// Built only for non-calendar pages, with one entry each for tiling and cascading the
        /// containers.
        /// </summary>
        private ContextMenu PictureBoxMenu;
        /// <summary>
        /// Resize and move state for the current left-button press. Mouse-down sets at most one of
        /// SizeHotSpot and MoveHotSpot, and mouse-up resets both to null and the quadrant to None.
        /// </summary>
        private DashboardHotSpot SizeHotSpot;
        private BorderQuadrant SizeQuadrant;
        private DashboardHotSpot MoveHotSpot;
        /// <summary>
        /// Cleared at the start of every mouse move and set only while the cursor is over a hot
        /// spot's interior. The paint handler uses it to highlight that hot spot only when hot
        /// spots are otherwise hidden.
        /// </summary>
        private bool _hotSpotHovering;
        /// <summary>
        /// Image given to the constructor. AddPictureBox shows it, and it is disposed with the
        /// page.
        /// </summary>
        private Image _image;
        private bool _pageIsVisible;
        private ImagePosition _bgImagePosition;

        /// <summary>
        /// A value of -1 marks a page not yet stored. Save then inserts a new row and replaces this
        /// with the identity value read back from the database.
        /// </summary>
        public int PageID = -1;
        /// <summary>
        /// Default size of a container slot. TileContainers uses the width as its column step, and
        /// both values are saved with the page.
        /// </summary>
        public int ContainerWidth = 300;
        public int ContainerHeight = 300;
        public List<DashboardHotSpot> HotSpots = new List<DashboardHotSpot>();
        /// <summary>
        /// IDs of stored hot spots removed since the last save. A normal save deletes their rows,
        /// and the list is emptied only after a fully successful save.
        /// </summary>
        private List<int> _deletedHotSpotIDs = new List<int>();
        /// <summary>
        /// Point.Empty doubles as "not set" for these points, so a press exactly at the picture's
        /// origin (0,0) behaves as if no drag had started.
        /// </summary>
        private Point DragOrigin = Point.Empty;
        private Point DragEnd = Point.Empty;
        /// <summary>
        /// SizeOrigin is the fixed corner opposite the grabbed border, and SizeEnd follows the
        /// cursor. Together they span the rectangle previewed during a resize.
        /// </summary>
        private Point SizeOrigin = Point.Empty;
        private Point SizeEnd = Point.Empty;
        /// <summary>
        /// MoveOrigin is the cursor position after the last applied move step, and MoveHSOrigin is
        /// the hot spot's location at the press, used to snap it back on overlap.
        /// </summary>
        private Point MoveOrigin = Point.Empty;
        private Point MoveHSOrigin = Point.Empty;
        private Point MoveEnd = Point.Empty;
        /// <summary>
        /// Replaced by a configured instance in the constructor.
        /// </summary>
        private ToolTip toolTip = new ToolTip();
        /// <summary>
        /// Minimum hot-spot edge in pixels. A new rubber band needs its width or its height to
        /// reach 20, while a resize needs both to reach 20.
        /// </summary>
        private int _hotSpotMinSize = 20;
        /// <summary>
        /// Rectangle painted as the translucent selection band. Rectangle.Empty means no band is
        /// drawn.
        /// </summary>
        private Rectangle _bandRect = Rectangle.Empty;
        private bool _hotSpotsVisible = true;
        /// <summary>
        /// Outline color for hot spots. Save stores red instead whenever this color's alpha is not
        /// 255.
        /// </summary>
        private Color _hotSpotColor = Color.Red;
        private int _hotSpotLineWidth = 1;
        private Color _backgroundColor = Color.White;

        /// <summary>
        /// Walks three parents up to the dashboard form and reads the facility name from that
        /// form's parent form. Both casts throw if the page is not in that hierarchy.
        /// </summary>
        public string FacName
        {
            get { return ((frmOperator10)((frmDashboard)this.Parent.Parent.Parent).ParentForm).FacName; }
        }

        public bool HotSpotsVisible
        {
            get { return _hotSpotsVisible; }
            set { _hotSpotsVisible = value; }
        }

        public Color HotSpotColor
        {
            get { return _hotSpotColor; }
            set { _hotSpotColor = value; }
        }

        public int HotSpotLineWidth
        {
            get { return _hotSpotLineWidth; }
            set { _hotSpotLineWidth = value; }
        }

        public bool PageIsVisible
        {
            get { return _pageIsVisible; }
            set { _pageIsVisible = value; }
        }

        /// <summary>
        /// Decides how AdjustBackgroundImagePosition sizes the picture, and whether SetPanelBounds
        /// subtracts the status bar height.
        /// </summary>
        public ImagePosition BackgroundImagePosition
        {
            get { return _bgImagePosition; }
            set { _bgImagePosition = value; }
        }

        /// <summary>
        /// Saved as its ARGB value. An empty color is written as NULL, and on an update a color
        /// that is not fully opaque is also written as NULL.
        /// </summary>
        public Color BackgroundColor
        {
            get { return _backgroundColor; }
            set { _backgroundColor = value; }
        }

        /// <summary>
        /// Calendar pages get a docked calendar added to the panel. Other pages get the
        /// tile/cascade menu and wait for AddPictureBox to add the picture. The tab's image index
        /// is the numeric value of the page type, so each page type shows the image-list entry at
        /// its enum value.
        /// </summary>
        public ZendeLiaViewPage(ViewPageType Type, Image Image)
        {
            this.Font = GlobalVars.appFont;
            _image = Image;
            PageType = Type;
            ImageIndex = (int)PageType;

            // The calendar is only created here. It is added to the panel further down, once the
            // panel exists.
            if (Type == ViewPageType.Calendar)
            {
                this.Calendar = new ZendeLiaCalendar();
                this.Calendar.AllowLoadItems = true;
                this.Calendar.Dock = DockStyle.Fill;
                this.Calendar.Name = "zendeLiaCalendar";
            }
            else
            {
                PictureBoxMenu = new ContextMenu();
                PictureBoxMenu.MenuItems.Add(new MenuItem("Tile Containers", new EventHandler(mnu_TileContainers)));
                PictureBoxMenu.MenuItems.Add(new MenuItem("Cascade Containers", new EventHandler(mnu_CascadeContainers)));
            }

            // The panel is created for both page types and docked to fill the tab. The picture box
            // and the containers are added to it later.
            Panel = new Panel();
            Panel.BorderStyle = BorderStyle.Fixed3D;
            Panel.Dock = DockStyle.Fill;
            Panel.AutoScroll = true;
            Panel.BackColor = Color.White;
            if (PageType == ViewPageType.Calendar)
            {
                Panel.Controls.Add(this.Calendar);
            }
            Panel.Show();
            this.Controls.Add(Panel);

            // Starts inactive. The hover code in mouse-move uses Active as a latch, so a hot
            // spot's description is shown once per entry into that hot spot instead of on every
            // mouse move.
            toolTip = new ToolTip();
            toolTip.ForeColor = SystemColors.ControlText;
            toolTip.InitialDelay = 0;
            toolTip.IsBalloon = false;
            toolTip.ReshowDelay = 500;
            toolTip.UseAnimation = true;
            toolTip.UseFading = true;
            toolTip.Active = false;
        }

        /// <summary>
        /// Only when disposing is true: disposes every child of the panel first, then the panel,
        /// the constructor's image, the tool tip, the picture box, the menu and the calendar,
        /// before the base TabPage cleanup runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (Panel != null)
                {
                    foreach (object control in Panel.Controls)
                    {
                        ((Control)control).Dispose();
                    }
                    Panel.Dispose();
                }
                if (_image != null)
                {
                    _image.Dispose();
                }
                if (toolTip != null)
                {
                    toolTip.Dispose();
                }
                if (PictureBox != null)
                {
                    PictureBox.Dispose();
                }
                if (PictureBoxMenu != null)
                {
                    PictureBoxMenu.Dispose();
                }
                if (this.Calendar != null)
                {
                    this.Calendar.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        /// <summary>
        /// Maps a container type to a form class. Chart and InternalChart share the chart form, and
        /// every type not matched by a case gets the navigation container. The size comes from the
        /// parameters, not from this page's ContainerWidth and ContainerHeight fields.
        /// </summary>
        public frmBaseContainer CreateContainerOfType(ContainerType Type, int ContainerWidth, int ContainerHeight)
        {
            if (userVars.SendDebugOutput)
            {
                Trace.WriteLine(string.Format("Dashboard View Page|Creating container of type '{0}'.", Type.ToString()));
            }

            switch (Type)
            {
                case ContainerType.Data:
                    return new frmDataContainer(new Size(ContainerWidth, ContainerHeight), Type);
                case ContainerType.Chart:
                case ContainerType.InternalChart:
                    return new frmChartContainer(new Size(ContainerWidth, ContainerHeight), Type);
                case ContainerType.Gauge:
                    return new frmGaugeContainer(new Size(ContainerWidth, ContainerHeight), Type);
                default:
                    return new frmNavigationContainer(new Size(ContainerWidth, ContainerHeight), Type);
            }
        }

        /// <summary>
        /// Index is set to the number of containers already in the panel before this one is added,
        /// so containers added in turn get 0, 1, 2 and so on. ReorderContainers later keeps the
        /// same set of values.
        /// </summary>
        public void AddContainer(frmBaseContainer Container)
        {
            Container.Index = Panel.Controls.OfType<frmBaseContainer>().Count();
            Panel.Controls.Add(Container);
        }

        /// <summary>
        /// Convenience overload that builds the hot spot from its separate fields and passes it to
        /// the overload below.
        /// </summary>
        public void AddHotSpot(int HotSpotID, string HotSpotDesc, bool HotSpotShowDesc, HotSpotType HotSpotType, int HotSpotLinkID, string HotSpotLinkText, string HotSpotImageName, ImageSize HotSpotImageSize, bool HotSpotShowImage, Rectangle HotSpotRect)
        {
            AddHotSpot(new DashboardHotSpot(HotSpotID, HotSpotDesc, HotSpotShowDesc, HotSpotType, HotSpotLinkID, HotSpotLinkText, HotSpotImageName, HotSpotImageSize, HotSpotShowImage, HotSpotRect));
        }

        /// <summary>
        /// Appends the hot spot and marks the view dirty. No overlap or size check is made here;
        /// the mouse handlers do that before calling.
        /// </summary>
        public void AddHotSpot(DashboardHotSpot HotSpot)
        {
            if (userVars.SendDebugOutput)
            {
                Trace.WriteLine(string.Format("Dashboard View Page|Adding HotSpot to page '{0}' (id#{1}, desc = '{2}', type='{3}').", this.Name, HotSpot.ID, HotSpot.Desc, HotSpot.Type.ToString()));
            }
            HotSpots.Add(HotSpot);
            SetDirty(true);
        }

        /// <summary>
        /// Must run before any hot-spot interaction, because the mouse and paint handlers are wired
        /// here. The picture is added to the panel and sized at once by SetPanelBounds to at least
        /// the page's usable client area.
        /// </summary>
        public void AddPictureBox()
        {
            PictureBox = new PictureBox();
            PictureBox.SizeMode = PictureBoxSizeMode.Normal;
            if (_image != null)
            {
                PictureBox.Image = _image;
            }
            PictureBox.MouseDoubleClick += new MouseEventHandler(PictureBox_MouseDoubleClick);
            PictureBox.MouseDown += new MouseEventHandler(PictureBox_MouseDown);
            PictureBox.MouseMove += new MouseEventHandler(PictureBox_MouseMove);
            PictureBox.MouseUp += new MouseEventHandler(PictureBox_MouseUp);
            PictureBox.Paint += new PaintEventHandler(PictureBox_Paint);
            Panel.Controls.Add(PictureBox);
            SetPanelBounds(GetAdjustedSize());
        }

        /// <summary>
        /// Lays containers out in rows in Index order, each placed one pixel right of the previous
        /// one, wrapping to a new row after a fixed column count.
        /// </summary>
        public void TileContainers()
        {
            if (userVars.SendDebugOutput)
            {
                Trace.WriteLine("Dashboard View Page|Arranging containers to Tiled.");
            }

            this.SuspendLayout();
            int left = 0;
            int top = 0;
            int column = 0;
            int columns = 0;

            // Counts columns by stepping ContainerWidth + 1 until the client width is reached.
            // With a client width of 1000 and ContainerWidth 300, left takes the values 301, 602,
            // 903 and 1204, so columns ends at 4.
            while (left < this.ClientRectangle.Width)
            {
                left += ContainerWidth + 1;
                columns++;
            }
            left = 0;

            // Scroll is reset so the Left and Top values assigned below are measured from the
            // top-left of the scrollable area.
            Panel.HorizontalScroll.Value = 0;
            Panel.VerticalScroll.Value = 0;

            // Every container is first parked at (0,0). The second pass then lays them out in
            // Index order.
            foreach (frmBaseContainer container in Panel.Controls.OfType<frmBaseContainer>().OrderBy(c => c.Index))
            {
                container.Left = 0;
                container.Top = 0;
            }

            foreach (frmBaseContainer container in Panel.Controls.OfType<frmBaseContainer>().OrderBy(c => c.Index))
            {
                // A new row starts after columns containers. The row is moved down by the height
                // of the container that begins it, plus one pixel.
                if (column == columns)
                {
                    left = 0;
                    top += container.Size.Height + 1;
                    column = 0;
                }
                container.Left = left;
                container.Top = top;
                left += container.Size.Width + 1;
                column++;
                // Bringing each container forward in Index order leaves the highest index on top
                // of the z-order.
                container.BringToFront();
            }
            this.ResumeLayout();
        }

        /// <summary>
        /// Places containers diagonally in Index order, each 21 pixels right of and below the
        /// previous one, starting again at the top when the panel's display bottom is passed.
        /// </summary>
        public void CascadeContainers()
        {
            if (userVars.SendDebugOutput)
            {
                Trace.WriteLine("Dashboard View Page|Arranging containers to Cascade.");
            }

            this.SuspendLayout();
            int left = 0;
            int top = 0;
            int pass = 0;

            Panel.HorizontalScroll.Value = 0;
            Panel.VerticalScroll.Value = 0;

            foreach (frmBaseContainer container in Panel.Controls.OfType<frmBaseContainer>().OrderBy(c => c.Index))
            {
                container.Left = 0;
                container.Top = 0;
            }

            foreach (frmBaseContainer container in Panel.Controls.OfType<frmBaseContainer>().OrderBy(c => c.Index))
            {
                container.Left = left;
                container.Top = top;
                left += 21;
                top += 21;
                // On wrap, top returns to 0 and left to pass * 21 before pass increases. The first
                // wrap therefore restarts at left 0 and the second at left 21, so later diagonals
                // shift right.
                if (top > Panel.DisplayRectangle.Bottom)
                {
                    left = pass * 21;
                    top = 0;
                    pass++;
                }
            }
            this.ResumeLayout();
        }

        /// <summary>
        /// Marks the container with the given Index as focused and brings it to the front,
        /// unfocuses all the others, then moves it to the last Index so the Index order keeps
        /// matching the z-order. The view is marked dirty.
        /// </summary>
        public void ChangeContainerFocus(int Index)
        {
            foreach (Control control in Panel.Controls)
            {
                frmBaseContainer container = control as frmBaseContainer;
                if (container != null)
                {
                    if (container.Index == Index)
                    {
                        container.BringToFront();
                        container.IsFocused = true;
                    }
                    else
                    {
                        container.IsFocused = false;
                    }
                }
            }
            ReorderContainers(Index);
            SetDirty(true);
        }

        /// <summary>
        /// Returns the first focused container in panel control order, or null when none is
        /// focused.
        /// </summary>
        public frmBaseContainer GetContainerWithFocus()
        {
            foreach (Control control in Panel.Controls)
            {
                frmBaseContainer container = control as frmBaseContainer;
                if (container != null && container.IsFocused)
                {
                    return container;
                }
            }
            return null;
        }

        /// <summary>
        /// The argument is a position in Panel.Controls, which also holds the picture box or
        /// calendar and is changed by BringToFront, so it is not necessarily a container's Index
        /// value.
        /// </summary>
        public void EnsureContainerVisible(int Index)
        {
            Panel.ScrollControlIntoView(Panel.Controls[Index]);
        }

        /// <summary>
        /// Moves the container whose Index is FirstIndex to the end and closes the gap. With
        /// indices 0 to 3 and FirstIndex 1, containers 2 and 3 become 1 and 2 and the chosen one
        /// becomes 3. Single throws unless exactly one container has that Index.
        /// </summary>
        public void ReorderContainers(int FirstIndex)
        {
            if (userVars.SendDebugOutput)
            {
                Trace.WriteLine(string.Format("Dashboard View Page|Arranging containers to Reordered by start index {0}.", FirstIndex));
            }

            frmBaseContainer first = Panel.Controls.OfType<frmBaseContainer>().Single(c => c.Index == FirstIndex);
            foreach (frmBaseContainer container in Panel.Controls.OfType<frmBaseContainer>())
            {
                if (container != first && container.Index > FirstIndex)
                {
                    container.Index--;
                }
            }
            first.Index = Panel.Controls.OfType<frmBaseContainer>().Count() - 1;
        }

        /// <summary>
        /// Calendar pages reload their calendar; other pages ask each container to redraw its
        /// content. Both repaint the tab and resize the picture to fit.
        /// </summary>
        public void RefreshPage()
        {
            if (PageType == ViewPageType.Calendar && this.Calendar != null)
            {
                this.Calendar.Refresh(true);
            }
            else
            {
                foreach (frmBaseContainer container in Panel.Controls.OfType<frmBaseContainer>())
                {
                    container.CallOnRedrawContent();
                }
            }
            this.Invalidate();
            SetPanelBounds(GetAdjustedSize());
        }

        /// <summary>
        /// Sizes the picture box to the larger of the hot spots' outer extent and the given size,
        /// keeping its location. With hot spots reaching right 400 and bottom 900 and a given size
        /// of 800 by 600, the result is 800 by 900.
        /// </summary>
        public void SetPanelBounds(Size ClientSize)
        {
            Point extent = default(Point);
            foreach (DashboardHotSpot hotSpot in HotSpots)
            {
                if (hotSpot.Bounds.Bottom > extent.Y)
                {
                    extent.Y = hotSpot.Bounds.Bottom;
                }
                if (hotSpot.Bounds.Right > extent.X)
                {
                    extent.X = hotSpot.Bounds.Right;
                }
            }

            Size size = new Size(extent);
            if (size.Width < ClientSize.Width)
            {
                size.Width = ClientSize.Width;
            }
            if (size.Height < ClientSize.Height)
            {
                // When the extent is shorter than the given height, the height is reduced by the
                // main form's status bar height, unless the image is stretched to fit the page or
                // no main form is found.
                object mdiParent = GetMdiParent();
                if (mdiParent != null && _bgImagePosition != ImagePosition.FitToPage)
                {
                    size.Height = ClientSize.Height - ((frmOperator10)mdiParent).GetStatusBarHeight();
                }
                else
                {
                    size.Height = ClientSize.Height;
                }
            }

            if (PictureBox != null)
            {
                PictureBox.SetBounds(PictureBox.Bounds.X, PictureBox.Bounds.Y, size.Width, size.Height);
            }
        }

        /// <summary>
        /// Applies the background image position to the picture box size mode and bounds. Nothing
        /// happens without a picture box and an image.
        /// </summary>
        public void AdjustBackgroundImagePosition()
        {
            if (PictureBox != null && PictureBox.Image != null)
            {
                if (_bgImagePosition == ImagePosition.TopLeft)
                {
                    PictureBox.SizeMode = PictureBoxSizeMode.Normal;
                    Size adjusted = GetAdjustedSize();
                    Size size;
                    // Top-left placement uses the usable client size when the image fits in both
                    // directions, and the image's own size otherwise. A 1200 by 500 image on an
                    // 800 by 600 page does not fit in width, so 1200 by 500 is passed to
                    // SetPanelBounds, which then enlarges the height to at least 600.
                    if (PictureBox.Image.Size.Width <= adjusted.Width && PictureBox.Image.Size.Height <= adjusted.Height)
                    {
                        size = GetAdjustedSize();
                    }
                    else
                    {
                        size = PictureBox.Image.Size;
                    }
                    SetPanelBounds(size);
                    return;
                }
                // Stretched and centered images both use the usable client size, and differ only
                // in the picture box size mode.
                if (_bgImagePosition == ImagePosition.FitToPage)
                {
                    PictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
                    SetPanelBounds(GetAdjustedSize());
                    return;
                }
                if (_bgImagePosition == ImagePosition.CenterOnPage)
                {
                    PictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
                    SetPanelBounds(GetAdjustedSize());
                }
            }
        }

        /// <summary>
        /// Client size minus the tab's margins. A client area of 800 by 600 with margins of 3 on
        /// every side gives 794 by 594.
        /// </summary>
        public Size GetAdjustedSize()
        {
            Size size = this.ClientRectangle.Size;
            size.Width = size.Width - (this.Margin.Left + this.Margin.Right);
            size.Height = size.Height - (this.Margin.Top + this.Margin.Bottom);
            return size;
        }

        /// <summary>
        /// Marks the owning view manager dirty, or clean when given false. Does nothing while the
        /// page has no parent.
        /// </summary>
        public void SetDirty(bool isDirty)
        {
            if (this.Parent != null)
            {
                ((ZendeLiaViewManager)this.Parent).IsDirty = isDirty;
            }
        }

        /// <summary>
        /// Saves in place; the overload below also serves Save As.
        /// </summary>
        public bool Save()
        {
            return Save(false);
        }

        /// <summary>
        /// Writes the page row, then its image and calendar view, then every container and hot
        /// spot, and finally pending hot-spot deletions. Each step runs only while success is still
        /// true, so the first failure stops the remaining writes. Returns false at once if no
        /// database connection can be opened.
        /// </summary>
        public bool Save(bool isSaveAs)
        {
            bool success = true;
            string sql = "";
            long imageLength = 0L;

            // The image is encoded into memory in its own format only to measure its stored size.
            if (PictureBox != null && PictureBox.Image != null)
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    PictureBox.Image.Save(stream, PictureBox.Image.RawFormat);
                    imageLength = stream.Length;
                }
                // 1048576 bytes is 1 MiB. Larger images only show a warning, and the save
                // continues.
                if (imageLength > 1048576L)
                {
                    string message = "The background image selected for this overview page is greater than\n1 Megabyte.  Pervasive releases prior to 11.21.006 cannot store an\nimage of this size.  You may receive an error message if this applies\nto your configuration, but it can safely be ignored.  Updates for\nPervasive are available, contact ZendeLia Tech Support for more info.";
                    ZendeLiaMessageBox.Show(Application.OpenForms[0], message, "Large Background Image", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }

            // Sql is disposed at the end of the block, which closes the connection used by every
            // write below.
            using (Sql db = new Sql())
            {
                if (db == null || !db.ConnectionOpen)
                {
                    return false;
                }

                ZendeLiaViewManager viewManager = (ZendeLiaViewManager)this.Parent;

                // A Save As, or a page that has never been stored, inserts a new row, so a Save As
                // gives the page a new ID and leaves the old row in place.
                if (isSaveAs || PageID == -1)
                {
                    // A color whose alpha is not 255 is stored as opaque red.
                    int hotSpotColor = _hotSpotColor.A != 255 ? Color.Red.ToArgb() : _hotSpotColor.ToArgb();
                    sql = "INSERT INTO ViewPages (ViewID, PageName, PageType, PageOrder, ContainerWidth, ContainerHeight, HotSpotColor, HotSpotLineWidth, HotSpotsVisible, BGImagePosition, BGColor) Values (@viewID, @pageName, @pageType, @pageOrder, @containerWidth, @containerHeight, @hotSpotColor, @hotSpotLineWidth, @hotSpotsVisible, @bgImagePosition, @bgColor)";
                    SqlParams parameters = new SqlParams(new ZendeLiaSqlParam[]
                    {
                        new ZendeLiaSqlParam("@viewID", viewManager.SelectedViewID, SqlDbType.Int, false),
                        new ZendeLiaSqlParam("@pageName", this.Text, SqlDbType.VarChar, false),
                        new ZendeLiaSqlParam("@pageType", (int)PageType, SqlDbType.Int, false),
                        new ZendeLiaSqlParam("@pageOrder", viewManager.TabPages.IndexOf(this), SqlDbType.Int, false),
                        new ZendeLiaSqlParam("@containerWidth", ContainerWidth, SqlDbType.Int, false),
                        new ZendeLiaSqlParam("@containerHeight", ContainerHeight, SqlDbType.Int, false),
                        new ZendeLiaSqlParam("@hotSpotColor", hotSpotColor, SqlDbType.Int, false),
                        new ZendeLiaSqlParam("@hotSpotLineWidth", _hotSpotLineWidth, SqlDbType.Int, false),
                        new ZendeLiaSqlParam("@hotSpotsVisible", _hotSpotsVisible ? 1 : 0, SqlDbType.Bit, false),
                        new ZendeLiaSqlParam("@bgImagePosition", (int)BackgroundImagePosition, SqlDbType.Int, false),
                        new ZendeLiaSqlParam("@bgColor", _backgroundColor.IsEmpty ? DBNull.Value : (object)_backgroundColor.ToArgb(), SqlDbType.Int, false)
                    });
                    success = success && db.Execute(sql, parameters);
                    if (success)
                    {
                        // The new page ID is read back by GlobalVars.IdentitySQL on the same
                        // connection, straight after the insert, and is used by every later write
                        // in this save.
                        PageID = db.ReadInt(GlobalVars.IdentitySQL);
                    }

                    if (success)
                    {
                        // The image is written by a separate update after the row exists. An
                        // exception from this update is caught and ignored, leaving success
                        // unchanged.
                        if (PictureBox != null && PictureBox.Image != null)
                        {
                            sql = "UPDATE ViewPages SET NavImage = @image WHERE ViewPageID = @pageID";
                            parameters = new SqlParams(new ZendeLiaSqlParam[]
                            {
                                new ZendeLiaSqlParam("@pageID", PageID, SqlDbType.Int, false),
                                new ZendeLiaSqlParam("@image", PictureBox.Image, SqlDbType.VarBinary, true)
                            });
                            try
                            {
                                success = success && db.Execute(sql, parameters);
                            }
                            catch
                            {
                            }
                        }

                        // Calendar pages store their current view mode and reset CalendarIncludes
                        // to NULL on every save.
                        if (PageType == ViewPageType.Calendar)
                        {
                            sql = "UPDATE ViewPages SET CalendarIncludes = NULL, CalendarView = @calView WHERE ViewPageID = @pageID";
                            SqlParams calendarParameters = new SqlParams(new ZendeLiaSqlParam[]
                            {
                                new ZendeLiaSqlParam("@calView", (int)this.Calendar.CalendarView, SqlDbType.Int, false),
                                new ZendeLiaSqlParam("@pageID", PageID, SqlDbType.Int, false)
                            });
                            success = success && db.Execute(sql, calendarParameters);
                        }
                    }
                }
                else
                {
                    // The background color placeholder is only put into the statement when the
                    // color is set and fully opaque; otherwise the column is set to NULL directly.
                    sql = "UPDATE ViewPages SET PageName = @pageName, PageOrder = @pageOrder, ContainerWidth = @contWidth, ContainerHeight = @contHeight, HotSpotColor = @hsColor, HotSpotLineWidth = @hsLineWidth, HotSpotsVisible = @hsVisible, BGImagePosition = @bgImgPos, BGColor = " + (_backgroundColor.IsEmpty || _backgroundColor.A != 255 ? "NULL " : "@bgColor ") + "WHERE ViewPageID = @pageID";
                    SqlParams parameters = new SqlParams(new ZendeLiaSqlParam[]
                    {
                        new ZendeLiaSqlParam("@pageName", this.Text, SqlDbType.VarChar, false),
                        new ZendeLiaSqlParam("@pageOrder", viewManager.TabPages.IndexOf(this), SqlDbType.Int, false),
                        new ZendeLiaSqlParam("@contWidth", ContainerWidth, SqlDbType.Int, false),
                        new ZendeLiaSqlParam("@contHeight", ContainerHeight, SqlDbType.Int, false),
                        new ZendeLiaSqlParam("@hsColor", _hotSpotColor.A != 255 ? Color.Red.ToArgb() : _hotSpotColor.ToArgb(), SqlDbType.Int, false),
                        new ZendeLiaSqlParam("@hsLineWidth", _hotSpotLineWidth, SqlDbType.Int, false),
                        new ZendeLiaSqlParam("@hsVisible", _hotSpotsVisible ? 1 : 0, SqlDbType.Bit, false),
                        new ZendeLiaSqlParam("@bgImgPos", (int)BackgroundImagePosition, SqlDbType.Int, false)
                    });
                    // The @bgColor parameter is added under the same condition that placed its
                    // placeholder in the statement, so the parameter list always matches the SQL
                    // text.
                    if (!_backgroundColor.IsEmpty && _backgroundColor.A == 255)
                    {
                        parameters.Add("@bgColor", _backgroundColor.ToArgb(), SqlDbType.Int, false);
                    }
                    parameters.Add("@pageID", PageID, SqlDbType.Int, false);
                    success = success && db.Execute(sql, parameters);

                    if (success)
                    {
                        if (PictureBox != null && PictureBox.Image != null)
                        {
                            sql = "UPDATE ViewPages SET NavImage = @image WHERE ViewPageID = @pageID";
                            parameters = new SqlParams(new ZendeLiaSqlParam[]
                            {
                                new ZendeLiaSqlParam("@pageID", PageID, SqlDbType.Int, false),
                                new ZendeLiaSqlParam("@image", PictureBox.Image, SqlDbType.VarBinary, true)
                            });
                            try
                            {
                                success = success && db.Execute(sql, parameters);
                            }
                            catch
                            {
                            }
                        }
                        else
                        {
                            // A page without a picture or image clears any image stored earlier.
                            sql = "UPDATE ViewPages SET NavImage = NULL WHERE ViewPageID = @pageID";
                            success = success && db.Execute(sql, new SqlParams("@pageID", PageID, SqlDbType.Int));
                        }

                        if (PageType == ViewPageType.Calendar)
                        {
                            sql = "UPDATE ViewPages SET CalendarIncludes = NULL, CalendarView = @calView WHERE ViewPageID = @pageID";
                            parameters = new SqlParams(new ZendeLiaSqlParam[]
                            {
                                new ZendeLiaSqlParam("@calView", (int)this.Calendar.CalendarView, SqlDbType.Int, false),
                                new ZendeLiaSqlParam("@pageID", PageID, SqlDbType.Int, false)
                            });
                            success = success && db.Execute(sql, parameters);
                        }
                    }
                }

                // Containers save themselves only after the page row succeeds. Because of the &&
                // short-circuit, once one container's Save fails, the remaining containers are not
                // saved.
                if (success)
                {
                    foreach (Control control in Panel.Controls)
                    {
                        frmBaseContainer container = control as frmBaseContainer;
                        if (container != null)
                        {
                            success = success && container.Save(isSaveAs);
                        }
                    }

                    foreach (DashboardHotSpot hotSpot in HotSpots)
                    {
                        // On Save As every hot spot is inserted under the new page ID, and hot
                        // spots with ID -1 are always inserted. The others update their row by ID.
                        if (isSaveAs || hotSpot.ID == -1)
                        {
                            sql = "INSERT INTO HotSpots (ViewPageID, HotSpotDesc, HotSpotShowDesc, HotSpotType, HotSpotLinkID, HotSpotLinkText, HotSpotPosX, HotSpotPosY, HotSpotWidth, HotSpotHeight, HotSpotImage, HotSpotImageSize, HotSpotShowImage) VALUES (@pageID, @hsDesc, @hsShowDesc, @hsType, @hsLinkID, @hsLinkText, @hsPosX, @hsPosY, @hsWidth, @hsHeight, @hsImgName, @hsSize, @hsShowImg)";
                            SqlParams insertParameters = new SqlParams(new ZendeLiaSqlParam[]
                            {
                                new ZendeLiaSqlParam("@pageID", PageID, SqlDbType.Int, false),
                                new ZendeLiaSqlParam("@hsDesc", hotSpot.Desc, SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@hsShowDesc", hotSpot.ShowDesc ? 1 : 0, SqlDbType.Bit, false),
                                new ZendeLiaSqlParam("@hsType", (int)hotSpot.Type, SqlDbType.Int, false),
                                new ZendeLiaSqlParam("@hsLinkID", hotSpot.LinkID, SqlDbType.Int, false),
                                new ZendeLiaSqlParam("@hsLinkText", hotSpot.LinkText, SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@hsPosX", hotSpot.Bounds.X, SqlDbType.Int, false),
                                new ZendeLiaSqlParam("@hsPosY", hotSpot.Bounds.Y, SqlDbType.Int, false),
                                new ZendeLiaSqlParam("@hsWidth", hotSpot.Bounds.Width, SqlDbType.Int, false),
                                new ZendeLiaSqlParam("@hsHeight", hotSpot.Bounds.Height, SqlDbType.Int, false),
                                new ZendeLiaSqlParam("@hsImgName", hotSpot.ImageName, SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@hsSize", (int)hotSpot.ImageSize, SqlDbType.Int, false),
                                new ZendeLiaSqlParam("@hsShowImg", hotSpot.ShowImage ? 1 : 0, SqlDbType.Bit, false)
                            });
                            success = success && db.Execute(sql, insertParameters);
                            if (success)
                            {
                                // The new ID is stored on the hot spot, so the next save updates
                                // this row instead of inserting it again.
                                hotSpot.ID = db.ReadInt(GlobalVars.IdentitySQL);
                            }
                        }
                        else
                        {
                            sql = "UPDATE HotSpots SET HotSpotDesc = @hsDesc, HotSpotShowDesc = @hsShowDesc, HotSpotType = @hsType, HotSpotLinkID = @hsLinkID, HotSpotLinkText = @hsLinkText, HotSpotPosX = @hsPosX, HotSpotPosY = @hsPosY, HotSpotWidth = @hsWidth, HotSpotHeight = @hsHeight, HotSpotImage = @hsImgName, HotSpotImageSize = @hsImgSize, HotSpotShowImage = @hsShowImg WHERE HotSpotID = @hsID";
                            SqlParams updateParameters = new SqlParams(new ZendeLiaSqlParam[]
                            {
                                new ZendeLiaSqlParam("@hsDesc", hotSpot.Desc, SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@hsShowDesc", hotSpot.ShowDesc ? 1 : 0, SqlDbType.Bit, false),
                                new ZendeLiaSqlParam("@hsType", (int)hotSpot.Type, SqlDbType.Int, false),
                                new ZendeLiaSqlParam("@hsLinkID", hotSpot.LinkID, SqlDbType.Int, false),
                                new ZendeLiaSqlParam("@hsLinkText", hotSpot.LinkText, SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@hsPosX", hotSpot.Bounds.X, SqlDbType.Int, false),
                                new ZendeLiaSqlParam("@hsPosY", hotSpot.Bounds.Y, SqlDbType.Int, false),
                                new ZendeLiaSqlParam("@hsWidth", hotSpot.Bounds.Width, SqlDbType.Int, false),
                                new ZendeLiaSqlParam("@hsHeight", hotSpot.Bounds.Height, SqlDbType.Int, false),
                                new ZendeLiaSqlParam("@hsImgName", hotSpot.ImageName, SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@hsImgSize", (int)hotSpot.ImageSize, SqlDbType.Int, false),
                                new ZendeLiaSqlParam("@hsShowImg", hotSpot.ShowImage ? 1 : 0, SqlDbType.Bit, false),
                                new ZendeLiaSqlParam("@hsID", hotSpot.ID, SqlDbType.Int, false)
                            });
                            success = success && db.Execute(sql, updateParameters);
                        }
                    }

                    // Deletions apply only to a normal save. On Save As the old rows belong to the
                    // old page and are left alone.
                    if (!isSaveAs)
                    {
                        foreach (int hotSpotID in _deletedHotSpotIDs)
                        {
                            sql = "DELETE FROM HotSpots WHERE HotSpotID = @hsID";
                            success = success && db.Execute(sql, new SqlParams("@hsID", hotSpotID, SqlDbType.Int));
                        }
                    }
                    // Clearing only after full success keeps the IDs queued for a retry when any
                    // write failed.
                    if (success)
                    {
                        _deletedHotSpotIDs.Clear();
                    }
                }
            }
            return success;
        }

        /// <summary>
        /// Double-clicking a hot spot opens its link, with the same handler the context menu uses.
        /// </summary>
        private void PictureBox_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DashboardHotSpot hotSpot = GetHotSpotAtPoint(e.Location);
            if (hotSpot != null)
            {
                ActiveHotSpot = hotSpot;
                mnu_OpenHotSpotClick(null, null);
            }
        }

        /// <summary>
        /// A left press decides the gesture. On empty picture it starts a rubber band. On a hot
        /// spot's interior it starts a move. On a hot spot's border it starts a resize anchored at
        /// the opposite side. A right press builds the context menu.
        /// </summary>
        private void PictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                DashboardHotSpot hotSpot = GetHotSpotAtPoint(e.Location);
                if (hotSpot == null)
                {
                    DragOrigin = e.Location;
                    return;
                }

                // None means the press was inside the hot spot but away from its border bands,
                // which is treated as a move.
                SizeQuadrant = GetBorderQuadrantUnderCursor(e.Location, hotSpot);
                if (SizeQuadrant == BorderQuadrant.None)
                {
                    SizeHotSpot = null;
                    MoveHotSpot = hotSpot;
                    MoveOrigin = e.Location;
                    MoveHSOrigin = hotSpot.Bounds.Location;
                    return;
                }

                // The anchor is the corner opposite the grabbed side. For hot-spot bounds
                // (50,40,100,60), NorthWest anchors at (150,100), North and NorthEast at (50,100),
                // South, East and SouthEast at (50,40), and West and SouthWest at (150,40).
                SizeHotSpot = hotSpot;
                MoveHotSpot = null;
                switch (SizeQuadrant)
                {
                    case BorderQuadrant.NorthWest:
                        SizeOrigin = new Point(SizeHotSpot.Bounds.Right, SizeHotSpot.Bounds.Bottom);
                        return;
                    case BorderQuadrant.North:
                    case BorderQuadrant.NorthEast:
                        SizeOrigin = new Point(SizeHotSpot.Bounds.X, SizeHotSpot.Bounds.Bottom);
                        return;
                    case BorderQuadrant.South:
                    case BorderQuadrant.East:
                    case BorderQuadrant.SouthEast:
                        SizeOrigin = new Point(SizeHotSpot.Bounds.X, SizeHotSpot.Bounds.Y);
                        return;
                    case BorderQuadrant.West:
                    case BorderQuadrant.SouthWest:
                        SizeOrigin = new Point(SizeHotSpot.Bounds.Right, SizeHotSpot.Bounds.Y);
                        return;
                    default:
                        return;
                }
            }

            // A new menu is built on every right press and assigned to the panel. Over a hot spot
            // it offers open, edit, copy and delete; elsewhere it is empty.
            if (e.Button == MouseButtons.Right)
            {
                ContextMenuStrip menu = new ContextMenuStrip();
                DashboardHotSpot hotSpot = GetHotSpotAtPoint(e.Location);
                if (hotSpot != null)
                {
                    ActiveHotSpot = hotSpot;
                    ToolStripMenuItem item = new ToolStripMenuItem("Open Link", null, new EventHandler(mnu_OpenHotSpotClick));
                    menu.Items.Add(item);
                    item = new ToolStripMenuItem("Edit HotSpot", null, new EventHandler(mnu_EditHotSpotClick));
                    menu.Items.Add(item);
                    item = new ToolStripMenuItem("Copy HotSpot Properties", null, new EventHandler(mnu_CopyHotSpotClick));
                    menu.Items.Add(item);
                    item = new ToolStripMenuItem("Delete HotSpot", null, new EventHandler(mnu_DeleteHotSpotClick));
                    menu.Items.Add(item);
                }
                Panel.ContextMenuStrip = menu;
            }
        }

        /// <summary>
        /// With the left button held, updates the rubber band, the resize preview or the moving hot
        /// spot, depending on which mouse-down state is set. Without it, sets the cursor and tool
        /// tip for whatever is under the pointer.
        /// </summary>
        private void PictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            _hotSpotHovering = false;

            if (e.Button == MouseButtons.Left)
            {
                // Drag points are relative to the picture, so they are shifted by the scroll
                // offset before being tested against the picture box bounds. The band is only
                // updated while it stays inside the picture and overlaps no hot spot; otherwise
                // the last valid band stays drawn.
                if (DragOrigin != Point.Empty && PictureBox.Bounds.Contains(AdjustPointByScroll(DragOrigin)))
                {
                    if (DragEnd != Point.Empty
                        && PictureBox.Bounds.Contains(AdjustPointByScroll(DragEnd))
                        && !DoesHotSpotIntersectRect(GetRectangleFromPoints(DragOrigin, DragEnd)))
                    {
                        _bandRect = GetRectangleFromPoints(DragOrigin, DragEnd);
                        PictureBox.Invalidate();
                    }

                    DragEnd = e.Location;
                    if (PictureBox.Bounds.Contains(AdjustPointByScroll(DragEnd))
                        && !DoesHotSpotIntersectRect(GetRectangleFromPoints(DragOrigin, DragEnd)))
                    {
                        _bandRect = GetRectangleFromPoints(DragOrigin, DragEnd);
                        PictureBox.Invalidate();
                    }
                    return;
                }

                // A resize is valid only while the cursor stays more than 2 pixels beyond the
                // anchored edge. For a North resize of a hot spot whose bottom is 100, the
                // cursor's Y must be below 98.
                if (SizeHotSpot != null)
                {
                    Rectangle bounds = SizeHotSpot.Bounds;
                    Point location = e.Location;
                    bool validResize =
                        (SizeQuadrant == BorderQuadrant.North && location.Y < bounds.Bottom - 2)
                        || (SizeQuadrant == BorderQuadrant.NorthEast && location.X > bounds.Left + 2 && location.Y < bounds.Bottom - 2)
                        || (SizeQuadrant == BorderQuadrant.East && location.X > bounds.Left + 2)
                        || (SizeQuadrant == BorderQuadrant.SouthEast && location.X > bounds.Left + 2 && location.Y > bounds.Top + 2)
                        || (SizeQuadrant == BorderQuadrant.South && location.Y > bounds.Top + 2)
                        || (SizeQuadrant == BorderQuadrant.SouthWest && location.X < bounds.Right - 2 && location.Y > bounds.Top + 2)
                        || (SizeQuadrant == BorderQuadrant.West && location.X < bounds.Right - 2)
                        || (SizeQuadrant == BorderQuadrant.NorthWest && location.X < bounds.Right - 2 && location.Y < bounds.Bottom - 2);

                    if (SizeEnd != Point.Empty)
                    {
                        if (PictureBox.Bounds.Contains(AdjustPointByScroll(SizeEnd))
                            && !DoesHotSpotIntersectRect(GetRectangleFromPoints(SizeOrigin, SizeEnd))
                            && validResize)
                        {
                            _bandRect = GetRectangleFromPoints(SizeOrigin, SizeEnd);
                            PictureBox.Invalidate();
                        }
                        else
                        {
                            PictureBox.Invalidate();
                        }
                    }

                    // Edge grabs keep the other dimension fixed. North and South take the cursor's
                    // Y with the hot spot's right edge; East and West take the cursor's X with its
                    // bottom edge. Corner grabs follow the cursor on both axes.
                    switch (SizeQuadrant)
                    {
                        case BorderQuadrant.North:
                        case BorderQuadrant.South:
                            SizeEnd = new Point(SizeHotSpot.Bounds.Right, e.Location.Y);
                            break;
                        case BorderQuadrant.East:
                        case BorderQuadrant.West:
                            SizeEnd = new Point(e.Location.X, SizeHotSpot.Bounds.Bottom);
                            break;
                        case BorderQuadrant.NorthEast:
                        case BorderQuadrant.NorthWest:
                        case BorderQuadrant.SouthEast:
                        case BorderQuadrant.SouthWest:
                            SizeEnd = e.Location;
                            break;
                    }

                    // The band shows the preview only when the new rectangle is inside the
                    // picture, overlaps no other hot spot and is valid. Otherwise the picture is
                    // repainted without updating the band.
                    if (PictureBox.Bounds.Contains(AdjustPointByScroll(SizeEnd))
                        && !DoesHotSpotIntersectRect(GetRectangleFromPoints(SizeOrigin, SizeEnd))
                        && validResize)
                    {
                        _bandRect = GetRectangleFromPoints(SizeOrigin, SizeEnd);
                        PictureBox.Invalidate();
                        return;
                    }
                    PictureBox.Invalidate();
                }
                else if (MoveHotSpot != null)
                {
                    // The step is clamped so the hot spot never goes past the left or top edge. A
                    // hot spot at X 5 dragged 12 pixels left moves only 5.
                    int deltaX = e.X - MoveOrigin.X;
                    int deltaY = e.Y - MoveOrigin.Y;
                    if (MoveHotSpot.Bounds.X + deltaX < 0)
                    {
                        deltaX = -MoveHotSpot.Bounds.X;
                    }
                    if (MoveHotSpot.Bounds.Y + deltaY < 0)
                    {
                        deltaY = -MoveHotSpot.Bounds.Y;
                    }
                    MoveHotSpot.Bounds.Offset(deltaX, deltaY);
                    // The origin advances by the step actually applied, so the next move is
                    // measured from where the hot spot really is.
                    MoveOrigin.Offset(deltaX, deltaY);
                    PictureBox.Invalidate();
                }
            }
            else
            {
                // Away from every hot spot, the cursor is reset and the tool tip is hidden and
                // unlatched.
                DashboardHotSpot hotSpot = GetHotSpotAtPoint(e.Location);
                if (hotSpot == null)
                {
                    this.Cursor = Cursors.Default;
                    toolTip.Hide(PictureBox);
                    toolTip.Active = false;
                    PictureBox.Invalidate();
                    return;
                }

                BorderQuadrant quadrant = GetBorderQuadrantUnderCursor(e.Location, hotSpot);
                if (quadrant == BorderQuadrant.None)
                {
                    this.Cursor = Cursors.Default;
                    _hotSpotHovering = true;
                    PictureBox.Invalidate();
                    // The tool tip is shown only on the first move into the interior and is offset
                    // 3 pixels into the hot spot for 2 seconds.
                    if (!toolTip.Active)
                    {
                        toolTip.Active = true;
                        toolTip.Show(hotSpot.Desc, PictureBox, new Point(hotSpot.Bounds.X + 3, hotSpot.Bounds.Y + 3), 2000);
                    }
                    return;
                }

                // Border bands show a resize cursor matching the edge or corner under the pointer.
                switch (quadrant)
                {
                    case BorderQuadrant.All:
                        this.Cursor = Cursors.SizeAll;
                        break;
                    case BorderQuadrant.North:
                    case BorderQuadrant.South:
                        this.Cursor = Cursors.SizeNS;
                        break;
                    case BorderQuadrant.East:
                    case BorderQuadrant.West:
                        this.Cursor = Cursors.SizeWE;
                        break;
                    case BorderQuadrant.NorthEast:
                    case BorderQuadrant.SouthWest:
                        this.Cursor = Cursors.SizeNESW;
                        break;
                    case BorderQuadrant.NorthWest:
                    case BorderQuadrant.SouthEast:
                        this.Cursor = Cursors.SizeNWSE;
                        break;
                }
            }
        }

        /// <summary>
        /// Commits the current gesture, then clears every drag, resize and move field, whichever
        /// gesture was active.
        /// </summary>
        private void PictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            if (DragEnd != Point.Empty && DragOrigin != Point.Empty)
            {
                Rectangle rect = GetRectangleFromPoints(DragOrigin, DragEnd);
                // A band counts when its width or its height reaches the minimum and it overlaps
                // no hot spot. A 25 by 5 band qualifies; a 15 by 15 band does not.
                if ((rect.Width >= _hotSpotMinSize || rect.Height >= _hotSpotMinSize) && !DoesHotSpotIntersectRect(rect))
                {
                    _bandRect = Rectangle.Empty;
                    using (frmHotSpotOptions options = new frmHotSpotOptions())
                    {
                        // The options dialog supplies every property except the bounds, which come
                        // from the band. Confirming adds the hot spot, which also marks the view
                        // dirty.
                        if (FormEx.ShowDialog(options, (frmDashboard)this.Parent.Parent.Parent, null) == DialogResult.OK)
                        {
                            DashboardHotSpot hotSpot = new DashboardHotSpot();
                            hotSpot.Desc = options.HotSpotDesc;
                            hotSpot.ShowDesc = options.HotSpotShowDesc;
                            hotSpot.Type = options.HotSpotType;
                            hotSpot.LinkID = options.HotSpotLinkID;
                            hotSpot.LinkText = options.HotSpotLinkText;
                            hotSpot.ImageName = options.HotSpotImageName;
                            hotSpot.ShowImage = options.HotSpotShowImage;
                            hotSpot.ImageSize = options.HotSpotImageSize;
                            hotSpot.Bounds = rect;
                            AddHotSpot(hotSpot);
                            SetDirty(true);
                        }
                        else
                        {
                            // On cancel the band's area, inflated by one pixel to cover its
                            // outline, is repainted without it.
                            PictureBox.Invalidate(Rectangle.Inflate(rect, 1, 1));
                        }
                    }
                    PictureBox.Invalidate();
                }
                else
                {
                    PictureBox.Invalidate(Rectangle.Inflate(rect, 1, 1));
                    _bandRect = Rectangle.Empty;
                }
                SetPanelBounds(GetAdjustedSize());
            }
            else if (SizeHotSpot != null && SizeQuadrant != BorderQuadrant.None)
            {
                // A press on a border without any movement leaves SizeEnd empty and keeps the
                // original bounds.
                Rectangle newBounds = Rectangle.Empty;
                if (SizeEnd == Point.Empty)
                {
                    newBounds = SizeHotSpot.Bounds;
                }
                else
                {
                    switch (SizeQuadrant)
                    {
                        case BorderQuadrant.North:
                            // Edge resizes move one side and keep the others. For bounds
                            // (50,40,100,60) and a North resize to Y 30, the height becomes 60 +
                            // (40 - 30), giving (50,30,100,70).
                            newBounds = new Rectangle(SizeHotSpot.Bounds.X, SizeEnd.Y, SizeHotSpot.Bounds.Width, SizeHotSpot.Bounds.Height + (SizeHotSpot.Bounds.Y - SizeEnd.Y));
                            break;
                        case BorderQuadrant.South:
                            newBounds = new Rectangle(SizeHotSpot.Bounds.X, SizeHotSpot.Bounds.Y, SizeHotSpot.Bounds.Width, SizeHotSpot.Bounds.Height + (SizeEnd.Y - SizeHotSpot.Bounds.Bottom));
                            break;
                        case BorderQuadrant.West:
                            newBounds = new Rectangle(SizeEnd.X, SizeHotSpot.Bounds.Y, SizeHotSpot.Bounds.Width + (SizeHotSpot.Bounds.X - SizeEnd.X), SizeHotSpot.Bounds.Height);
                            break;
                        case BorderQuadrant.East:
                            newBounds = new Rectangle(SizeHotSpot.Bounds.X, SizeHotSpot.Bounds.Y, SizeHotSpot.Bounds.Width + (SizeEnd.X - SizeHotSpot.Bounds.Right), SizeHotSpot.Bounds.Height);
                            break;
                        case BorderQuadrant.NorthEast:
                        case BorderQuadrant.NorthWest:
                        case BorderQuadrant.SouthEast:
                        case BorderQuadrant.SouthWest:
                            newBounds = GetRectangleFromPoints(SizeOrigin, SizeEnd);
                            break;
                    }
                    SetDirty(true);
                    _bandRect = Rectangle.Empty;
                }

                // The new bounds apply only if both sides reach the minimum and no other hot spot
                // is overlapped; otherwise the hot spot keeps its old bounds.
                if (newBounds.Height >= _hotSpotMinSize && newBounds.Width >= _hotSpotMinSize && !DoesHotSpotIntersectRect(newBounds))
                {
                    SizeHotSpot.Bounds = newBounds;
                }
                PictureBox.Invalidate();
                SetPanelBounds(GetAdjustedSize());
            }
            else if (MoveHotSpot != null)
            {
                // Only a move that changed the location is committed. A move ending on another hot
                // spot snaps back to where it started.
                if (!MoveHotSpot.Bounds.Location.Equals(MoveHSOrigin))
                {
                    if (DoesHotSpotIntersectRect(MoveHotSpot.Bounds))
                    {
                        MoveHotSpot.Bounds.Location = MoveHSOrigin;
                    }

                    // The picture box is grown by the amount the hot spot reaches past its right
                    // and bottom, plus any scroll bar and a 10-pixel margin. A hot spot whose
                    // right edge is 900 with the picture box's right at 800 and no vertical scroll
                    // bar gives 110 extra pixels; it never shrinks.
                    int extraWidth = MoveHotSpot.Bounds.Right - PictureBox.Right + (Panel.VerticalScroll.Visible ? SystemInformation.VerticalScrollBarWidth : 0) + 10;
                    int extraHeight = MoveHotSpot.Bounds.Bottom - PictureBox.Bottom + (Panel.HorizontalScroll.Visible ? SystemInformation.HorizontalScrollBarHeight : 0) + 10;
                    Size requested = new Size(PictureBox.Width + extraWidth, PictureBox.Height + extraHeight);
                    int width = requested.Width > PictureBox.Width ? requested.Width : PictureBox.Width;
                    int height = requested.Height > PictureBox.Height ? requested.Height : PictureBox.Height;
                    PictureBox.Size = new Size(width, height);
                    ((ZendeLiaViewManager)this.Parent).ResizeImagePanel(PictureBox.Size);
                    // SetPanelBounds then recomputes the picture size from the hot-spot extent and
                    // the usable client size.
                    SetPanelBounds(GetAdjustedSize());
                    // Scrolls to the far bottom-right of the panel's scroll range.
                    Panel.AutoScrollPosition = new Point(Panel.HorizontalScroll.Maximum, Panel.VerticalScroll.Maximum);
                    PictureBox.Invalidate();
                    SetDirty(true);
                }
            }

            // Resets all gesture state whichever branch ran, so the next press starts clean.
            DragOrigin = Point.Empty;
            DragEnd = Point.Empty;
            SizeOrigin = Point.Empty;
            MoveHSOrigin = Point.Empty;
            SizeEnd = Point.Empty;
            SizeHotSpot = null;
            MoveHotSpot = null;
            SizeQuadrant = BorderQuadrant.None;
        }

        /// <summary>
        /// Draws the selection band first, then either every hot spot or, while hot spots are
        /// hidden, only the one under the cursor.
        /// </summary>
        private void PictureBox_Paint(object sender, PaintEventArgs e)
        {
            if (_bandRect != Rectangle.Empty)
            {
                // The band is a light blue fill at alpha 50 with a solid outline of the same hue.
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(50, 51, 153, 255)))
                {
                    e.Graphics.FillRectangle(brush, _bandRect);
                }
                using (Pen pen = new Pen(Color.FromArgb(51, 153, 255), 1f))
                {
                    e.Graphics.DrawRectangle(pen, _bandRect);
                }
            }

            if (HotSpotsVisible)
            {
                foreach (DashboardHotSpot hotSpot in HotSpots)
                {
                    Rectangle bounds = hotSpot.Bounds;
                    using (Pen pen = new Pen(HotSpotColor, HotSpotLineWidth))
                    {
                        e.Graphics.DrawRectangle(pen, bounds);
                    }

                    if (hotSpot.ShowImage && !string.IsNullOrEmpty(hotSpot.ImageName))
                    {
                        Size imageSize;
                        // Small maps to 16 pixels, Large to 64 and ExtraLarge to 128; any other
                        // size uses 32.
                        switch (hotSpot.ImageSize)
                        {
                            case ImageSize.Small:
                                imageSize = new Size(16, 16);
                                break;
                            case ImageSize.Large:
                                imageSize = new Size(64, 64);
                                break;
                            case ImageSize.ExtraLarge:
                                imageSize = new Size(128, 128);
                                break;
                            default:
                                imageSize = new Size(32, 32);
                                break;
                        }

                        Image image = QuareRen.QuareRen.GetImage(hotSpot.ImageName, imageSize);
                        if (image != null)
                        {
                            // The source rectangle has the same size as the hot spot, so the image
                            // is drawn unscaled from its top-left corner and clipped to the hot
                            // spot.
                            e.Graphics.DrawImage(image, bounds, 0, 0, bounds.Width, bounds.Height, GraphicsUnit.Pixel);
                        }
                    }

                    if (hotSpot.ShowDesc && !string.IsNullOrEmpty(hotSpot.Desc))
                    {
                        // The description is drawn in black, 9-point text of the application font
                        // family, wrapped and aligned to the bottom of the hot spot.
                        Font font = new Font(GlobalVars.appFont.FontFamily, 9f, FontStyle.Regular);
                        TextFormatFlags flags = TextFormatFlags.Bottom | TextFormatFlags.WordBreak;
                        TextRenderer.DrawText(e.Graphics, hotSpot.Desc, font, new Rectangle(bounds.X, bounds.Y, bounds.Width, bounds.Height), Color.Black, flags);
                    }
                }
            }
            else if (_hotSpotHovering)
            {
                // The cursor is read in picture coordinates at paint time. The hot spot is
                // overlaid with a half-transparent diagonal gradient and outlined in a color
                // contrasting with the image behind it.
                Point cursor = PictureBox.PointToClient(Control.MousePosition);
                DashboardHotSpot hotSpot = GetHotSpotAtPoint(cursor);
                if (hotSpot != null)
                {
                    using (Pen pen = new Pen(GetContrastingColor(hotSpot.Bounds), HotSpotLineWidth))
                    using (LinearGradientBrush brush = new LinearGradientBrush(hotSpot.Bounds, Color.FromArgb(128, Color.WhiteSmoke), Color.FromArgb(128, Color.LightGray), LinearGradientMode.ForwardDiagonal))
                    {
                        e.Graphics.FillRectangle(brush, hotSpot.Bounds);
                        e.Graphics.DrawRectangle(pen, hotSpot.Bounds);
                    }
                }
            }
        }

        /// <summary>
        /// Menu entry for tiling the containers.
        /// </summary>
        private void mnu_TileContainers(object sender, EventArgs e)
        {
            TileContainers();
        }

        /// <summary>
        /// Menu entry for cascading the containers.
        /// </summary>
        private void mnu_CascadeContainers(object sender, EventArgs e)
        {
            CascadeContainers();
        }

        /// <summary>
        /// Opens the active hot spot's link according to its type, then clears the active hot spot.
        /// DataView and Chart links first look up the named item, check the user's rights for its
        /// facility, and either hand the ID to a running instance of the viewer or start a new one.
        /// </summary>
        private void mnu_OpenHotSpotClick(object sender, EventArgs e)
        {
            if (ActiveHotSpot == null)
            {
                return;
            }

            if (userVars.SendDebugOutput)
            {
                Trace.WriteLine(string.Format("Dashboard View Page|Opening HotSpot of type '{0}' (id#{1}, desc='{2}').", ActiveHotSpot.Type.ToString(), ActiveHotSpot.ID, ActiveHotSpot.Desc));
            }

            switch (ActiveHotSpot.Type)
            {
                case HotSpotType.DataView:
                    // A blank link shows a message. A name that matches no row is reported by
                    // PromptForBadHotSpot.
                    if (!string.IsNullOrEmpty(ActiveHotSpot.LinkText))
                    {
                        try
                        {
                            using (Sql db = new Sql())
                            {
                                if (db != null && db.ConnectionOpen)
                                {
                                    string sql = "SELECT DataViewID, FacDir FROM DataView WHERE DVName = @dvName";
                                    DataTable table = db.ReadDataTable(sql, new SqlParams("@dvName", ActiveHotSpot.LinkText, SqlDbType.VarChar));
                                    if (table.Rows.Count > 0)
                                    {
                                        string facDir = table.Rows[0]["FacDir"] as string;
                                        if (!string.IsNullOrEmpty(facDir))
                                        {
                                            // The rights check runs only when the item has a
                                            // facility directory. A value below 1 for the user's
                                            // DataViews right blocks the open with a security
                                            // message.
                                            sql = "SELECT DataViews FROM UserSecurity WHERE FacDir = @facDir AND UserName = @userName";
                                            SqlParams securityParameters = new SqlParams(new ZendeLiaSqlParam[]
                                            {
                                                new ZendeLiaSqlParam("@facDir", facDir, SqlDbType.VarChar, false),
                                                new ZendeLiaSqlParam("@userName", ZendeLiaLicense.UserName, SqlDbType.VarChar, false)
                                            });
                                            if (db.ReadInt(sql, securityParameters) < 1)
                                            {
                                                ZendeLiaMessageBox.Show(Application.OpenForms[0], string.Format(Resources.err_Security, "DataViews", ZendeLiaLicense.UserName), null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                return;
                                            }
                                        }

                                        // Running processes with this name are checked for one
                                        // owned by the current domain user whose window title
                                        // contains the facility suffix.
                                        foreach (Process process in Process.GetProcesses())
                                        {
                                            if (process.ProcessName.Equals("DataView"))
                                            {
                                                dataFacility.FacilityType facilityType = ZendeLiaLicense.AppSplit(false);
                                                string titleSuffix = "";
                                                // The suffix comes from the licensed facility type.
                                                // For any other type it stays empty, so no running
                                                // process is reused and a new one is always started.
                                                if (facilityType == dataFacility.FacilityType.WasteWater)
                                                {
                                                    titleSuffix = " Wastewater";
                                                }
                                                else if (facilityType == dataFacility.FacilityType.Water)
                                                {
                                                    titleSuffix = " Water";
                                                }
                                                else if (facilityType == dataFacility.FacilityType.PreTreatment)
                                                {
                                                    titleSuffix = " Pretreatment";
                                                }

                                                string owner = ProcessEx.GetProcessOwner(process);
                                                if (owner != null && StringEx.EqualsNoCase(owner, ZendeLiaLicense.DomainUserName) && !string.IsNullOrEmpty(titleSuffix) && process.MainWindowTitle.Contains(titleSuffix))
                                                {
                                                    IntPtr viewId = new IntPtr((int)table.Rows[0]["DataViewID"]);
                                                    // The data view ID goes in the message's last
                                                    // parameter. A reply of 1 brings the window found by
                                                    // its title to the front. Either way the method
                                                    // returns, without starting another process.
                                                    if (NativeMethods.SendMessage(process.MainWindowHandle, 41251u, IntPtr.Zero, viewId).Equals(new IntPtr(1)))
                                                    {
                                                        IntPtr window = NativeMethods.FindWindow(null, process.MainWindowTitle);
                                                        if (!window.Equals(IntPtr.Zero))
                                                        {
                                                            NativeMethods.SetForegroundWindow(window);
                                                        }
                                                    }
                                                    return;
                                                }
                                            }
                                        }

                                        // The viewer is started from the same folder as this
                                        // program, with the ID as its first argument and, when the
                                        // login prompt is used, the quoted user name as its
                                        // second.
                                        string exePath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "DataView.exe");
                                        string arguments = table.Rows[0]["DataViewID"].ToString();
                                        if (ZendeLiaLicense.UseLoginPrompt)
                                        {
                                            arguments = arguments + " \"" + userVars.LoginList.GetUsername() + "\"";
                                        }
                                        Process.Start(exePath, arguments);
                                    }
                                    else
                                    {
                                        PromptForBadHotSpot(ActiveHotSpot.Type, ActiveHotSpot.LinkText);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any exception during the lookup or start is shown through
                            // ErrorHandler instead of propagating.
                            ErrorHandler.Show(string.Format(Resources.err_Open, "'DataView.exe'"), ex);
                        }
                    }
                    else
                    {
                        ZendeLiaMessageBox.Show(Application.OpenForms[0], "Link is blank or does not reference a valid DataView.", "Cannot Open DataView", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    break;

                // Mirrors the DataView branch, using the Charts table, the Charts right, a
                // different message number and Charts.exe.
                case HotSpotType.Chart:
                    if (!string.IsNullOrEmpty(ActiveHotSpot.LinkText))
                    {
                        try
                        {
                            using (Sql db = new Sql())
                            {
                                if (db != null && db.ConnectionOpen)
                                {
                                    string sql = "SELECT ChartID, FacDir FROM Charts WHERE ChartName = @chartName";
                                    DataTable table = db.ReadDataTable(sql, new SqlParams("@chartName", ActiveHotSpot.LinkText, SqlDbType.VarChar));
                                    if (table.Rows.Count > 0)
                                    {
                                        string facDir = table.Rows[0]["FacDir"] as string;
                                        if (!string.IsNullOrEmpty(facDir))
                                        {
                                            sql = "SELECT Charts FROM UserSecurity WHERE FacDir = @facDir AND UserName = @userName";
                                            SqlParams securityParameters = new SqlParams(new ZendeLiaSqlParam[]
                                            {
                                                new ZendeLiaSqlParam("@facDir", facDir, SqlDbType.VarChar, false),
                                                new ZendeLiaSqlParam("@userName", ZendeLiaLicense.UserName, SqlDbType.VarChar, false)
                                            });
                                            if (db.ReadInt(sql, securityParameters) < 1)
                                            {
                                                ZendeLiaMessageBox.Show(Application.OpenForms[0], string.Format(Resources.err_Security, "Charts", ZendeLiaLicense.UserName), null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                return;
                                            }
                                        }

                                        foreach (Process process in Process.GetProcesses())
                                        {
                                            if (process.ProcessName.Equals("Charts"))
                                            {
                                                dataFacility.FacilityType facilityType = ZendeLiaLicense.AppSplit(false);
                                                string titleSuffix = "";
                                                if (facilityType == dataFacility.FacilityType.WasteWater)
                                                {
                                                    titleSuffix = " Wastewater";
                                                }
                                                else if (facilityType == dataFacility.FacilityType.Water)
                                                {
                                                    titleSuffix = " Water";
                                                }
                                                else if (facilityType == dataFacility.FacilityType.PreTreatment)
                                                {
                                                    titleSuffix = " Pretreatment";
                                                }

                                                string owner = ProcessEx.GetProcessOwner(process);
                                                if (owner != null && StringEx.EqualsNoCase(owner, ZendeLiaLicense.DomainUserName) && !string.IsNullOrEmpty(titleSuffix) && process.MainWindowTitle.Contains(titleSuffix))
                                                {
                                                    IntPtr chartId = new IntPtr((int)table.Rows[0]["ChartID"]);
                                                    if (NativeMethods.SendMessage(process.MainWindowHandle, 41253u, IntPtr.Zero, chartId).Equals(new IntPtr(1)))
                                                    {
                                                        IntPtr window = NativeMethods.FindWindow(null, process.MainWindowTitle);
                                                        if (!window.Equals(IntPtr.Zero))
                                                        {
                                                            NativeMethods.SetForegroundWindow(window);
                                                        }
                                                    }
                                                    return;
                                                }
                                            }
                                        }

                                        string exePath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Charts.exe");
                                        string arguments = table.Rows[0]["ChartID"].ToString();
                                        if (ZendeLiaLicense.UseLoginPrompt)
                                        {
                                            arguments = arguments + " \"" + userVars.LoginList.GetUsername() + "\"";
                                        }
                                        Process.Start(exePath, arguments);
                                    }
                                    else
                                    {
                                        PromptForBadHotSpot(ActiveHotSpot.Type, ActiveHotSpot.LinkText);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            ErrorHandler.Show(string.Format(Resources.err_Open, "'Charts.exe'"), ex);
                        }
                    }
                    else
                    {
                        ZendeLiaMessageBox.Show(Application.OpenForms[0], "Link is blank or does not reference a valid chart.", "Cannot Open Charts", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    break;

                // A report set needs both link text and a positive link ID. The connection is
                // opened only to confirm the database is available before the reports dialog is
                // shown modally.
                case HotSpotType.ReportSet:
                    if (!string.IsNullOrEmpty(ActiveHotSpot.LinkText))
                    {
                        using (Sql db = new Sql())
                        {
                            if (db != null && db.ConnectionOpen)
                            {
                                if (ActiveHotSpot.LinkID > 0)
                                {
                                    using (frmProduceReports reports = new frmProduceReports(ActiveHotSpot.LinkID))
                                    {
                                        FormEx.ShowDialog(reports, this.FindForm(), null);
                                    }
                                }
                                else
                                {
                                    PromptForBadHotSpot(ActiveHotSpot.Type, ActiveHotSpot.LinkText);
                                }
                            }
                        }
                    }
                    else
                    {
                        PromptForBadHotSpot(ActiveHotSpot.Type, ActiveHotSpot.LinkText);
                    }
                    break;

                // External links open through the shell when the text holds a web address or names
                // an existing file or folder. A blank external link does nothing.
                case HotSpotType.External:
                    if (!string.IsNullOrEmpty(ActiveHotSpot.LinkText))
                    {
                        if (ZendeLiaAddressParser.ContainsWebAddress(ActiveHotSpot.LinkText, true) || File.Exists(ActiveHotSpot.LinkText) || Directory.Exists(ActiveHotSpot.LinkText))
                        {
                            Process.Start(ActiveHotSpot.LinkText);
                        }
                        else
                        {
                            PromptForBadHotSpot(HotSpotType.External, ActiveHotSpot.LinkText);
                        }
                    }
                    break;
            }
            ActiveHotSpot = null;
        }

        /// <summary>
        /// Shows the options dialog filled with the active hot spot's values and, on OK, copies the
        /// edited values back. The bounds are not part of the dialog and stay unchanged.
        /// </summary>
        private void mnu_EditHotSpotClick(object sender, EventArgs e)
        {
            if (ActiveHotSpot == null)
            {
                return;
            }

            if (userVars.SendDebugOutput)
            {
                Trace.WriteLine(string.Format("Dashboard View Page|Editing HotSpot of type '{0}' (id#{1}, desc='{2}').", ActiveHotSpot.Type.ToString(), ActiveHotSpot.ID, ActiveHotSpot.Desc));
            }

            using (frmHotSpotOptions options = new frmHotSpotOptions(ActiveHotSpot.Desc, ActiveHotSpot.ImageName, ActiveHotSpot.ImageSize, ActiveHotSpot.Type, ActiveHotSpot.LinkID, ActiveHotSpot.LinkText, ActiveHotSpot.ShowDesc, ActiveHotSpot.ShowImage))
            {
                if (FormEx.ShowDialog(options, (frmDashboard)this.Parent.Parent.Parent, null) == DialogResult.OK)
                {
                    // IndexOf finds the same instance in the list, so the edits change the hot
                    // spot in place.
                    DashboardHotSpot hotSpot = HotSpots[HotSpots.IndexOf(ActiveHotSpot)];
                    hotSpot.Desc = options.HotSpotDesc;
                    hotSpot.ShowDesc = options.HotSpotShowDesc;
                    hotSpot.Type = options.HotSpotType;
                    hotSpot.LinkID = options.HotSpotLinkID;
                    hotSpot.LinkText = options.HotSpotLinkText;
                    hotSpot.ImageName = options.HotSpotImageName;
                    hotSpot.ImageSize = options.HotSpotImageSize;
                    hotSpot.ShowImage = options.HotSpotShowImage;
                    PictureBox.Invalidate();
                    SetDirty(true);
                }
            }
            ActiveHotSpot = null;
        }

        /// <summary>
        /// Places a copy of the active hot spot on the clipboard under a format named after the
        /// hot-spot type's full name. Passing false means the data is not kept on the clipboard
        /// after this application exits.
        /// </summary>
        private void mnu_CopyHotSpotClick(object sender, EventArgs e)
        {
            if (ActiveHotSpot == null)
            {
                return;
            }

            if (userVars.SendDebugOutput)
            {
                Trace.WriteLine(string.Format("Dashboard View Page|Copying HotSpot of type '{0}' (id#{1}, desc='{2}').", ActiveHotSpot.Type.ToString(), ActiveHotSpot.ID, ActiveHotSpot.Desc));
            }

            Clipboard.Clear();
            DataFormats.Format format = DataFormats.GetFormat(typeof(DashboardHotSpot).FullName);
            DataObject data = new DataObject();
            data.SetData(format.Name, false, new DashboardHotSpot(ActiveHotSpot));
            Clipboard.SetDataObject(data, false);
            ActiveHotSpot = null;
        }

        private void mnu_DeleteHotSpotClick(object sender, EventArgs e)
        {
            if (ActiveHotSpot == null)
            {
                return;
            }

            if (userVars.SendDebugOutput)
            {
                Trace.WriteLine(string.Format("Dashboard View Page|Deleting HotSpot of type '{0}' (id#{1}, desc='{2}').", ActiveHotSpot.Type.ToString(), ActiveHotSpot.ID, ActiveHotSpot.Desc));
            }

            // The hot spot is removed from the list only. Its row already saved in the database is
            // deleted on the next save.
            if (ActiveHotSpot.ID != -1)
            {
                _deletedHotSpotIDs.Add(ActiveHotSpot.ID);
            }
            // The bounds are read after removal to repaint that area, inflated by one pixel so the
            // outline's edge pixels are cleared too.
            HotSpots.RemoveAt(HotSpots.IndexOf(ActiveHotSpot));
            Rectangle invalidRect = ActiveHotSpot.Bounds;
            invalidRect.Inflate(1, 1);
            PictureBox.Invalidate(invalidRect);
            ActiveHotSpot = null;
            SetDirty(true);
        }

        /// <summary>
        /// Tells the user a hot spot's target was not found and suggests editing it.
        /// </summary>
        private void PromptForBadHotSpot(HotSpotType HSType, string ItemName)
        {
            if (userVars.SendDebugOutput)
            {
                Trace.WriteLine(string.Format("Dashboard View Page|Attempt to execute HotSpot '{0}' of type '{1}' failed.", ItemName, HSType.ToString()));
            }

            string itemType;
            if (HSType == HotSpotType.External)
            {
                // External links are labelled by whether the text has an extension: "report.pdf"
                // is called a File, while a name without an extension is called a Directory.
                itemType = Path.HasExtension(ItemName) ? "File" : "Directory";
            }
            else
            {
                itemType = HSType.ToString();
            }

            ZendeLiaMessageBox.Show(Application.OpenForms[0], string.Format("The link to {0} '{1}' could not be found.  Please determine if the {0} exists and edit the HotSpot as needed.", itemType, ItemName), string.Format("{0} Could Not Be Opened", itemType), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Builds a normalized rectangle from two corners in any order. Points (50,80) and (20,30)
        /// give (20,30,30,50).
        /// </summary>
        private Rectangle GetRectangleFromPoints(Point Start, Point End)
        {
            int top = Start.Y < End.Y ? Start.Y : End.Y;
            int bottom = Start.Y > End.Y ? Start.Y : End.Y;
            int left = Start.X < End.X ? Start.X : End.X;
            int right = Start.X > End.X ? Start.X : End.X;
            return new Rectangle(left, top, right - left, bottom - top);
        }

        /// <summary>
        /// Removes the panel's scroll offsets on each visible, enabled axis so a picture-relative
        /// point can be compared with PictureBox.Bounds. The point (500,300) with a horizontal
        /// scroll of 200 becomes (300,300).
        /// </summary>
        private Point AdjustPointByScroll(Point OriginalPoint)
        {
            Point point = OriginalPoint;
            if (Panel.HorizontalScroll.Visible && Panel.HorizontalScroll.Enabled)
            {
                point.X -= Panel.HorizontalScroll.Value;
            }
            if (Panel.VerticalScroll.Visible && Panel.VerticalScroll.Enabled)
            {
                point.Y -= Panel.VerticalScroll.Value;
            }
            return point;
        }

        /// <summary>
        /// Returns the first hot spot in list order that contains the point. Unlike
        /// Rectangle.Contains, the right and bottom edges count as inside, so the outline drawn on
        /// those edges is hit too.
        /// </summary>
        private DashboardHotSpot GetHotSpotAtPoint(Point point)
        {
            foreach (DashboardHotSpot hotSpot in HotSpots)
            {
                if (hotSpot.Bounds.X <= point.X && hotSpot.Bounds.Y <= point.Y && hotSpot.Bounds.Right >= point.X && hotSpot.Bounds.Bottom >= point.Y)
                {
                    return hotSpot;
                }
            }
            return null;
        }

        /// <summary>
        /// Tests a rectangle against every hot spot. During a resize or move, hot spots whose
        /// bounds equal the active one's are skipped so it does not collide with itself. Rectangles
        /// that only share an edge do not count as intersecting.
        /// </summary>
        private bool DoesHotSpotIntersectRect(Rectangle rect)
        {
            foreach (DashboardHotSpot hotSpot in HotSpots)
            {
                if (SizeHotSpot != null)
                {
                    if (!hotSpot.Bounds.Equals(SizeHotSpot.Bounds) && hotSpot.Bounds.IntersectsWith(rect))
                    {
                        return true;
                    }
                    continue;
                }
                if (MoveHotSpot != null)
                {
                    if (!hotSpot.Bounds.Equals(MoveHotSpot.Bounds) && hotSpot.Bounds.IntersectsWith(rect))
                    {
                        return true;
                    }
                    continue;
                }
                if (hotSpot.Bounds.IntersectsWith(rect))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Classifies where the point lies on the hot spot's border. Exact hits on the outline are
        /// checked first, then 5-pixel edge bands and 11-pixel corner boxes that reach one pixel
        /// outside. None means the interior.
        /// </summary>
        private BorderQuadrant GetBorderQuadrantUnderCursor(Point MousePoint, DashboardHotSpot HotSpot)
        {
            int x = MousePoint.X;
            int y = MousePoint.Y;
            int left = HotSpot.Bounds.X;
            int right = HotSpot.Bounds.Right;
            int top = HotSpot.Bounds.Y;
            int bottom = HotSpot.Bounds.Bottom;

            // A point exactly on a corner pixel is that corner, and a point on an edge line
            // between corners is that edge.
            if (x == left && y == top)
            {
                return BorderQuadrant.NorthWest;
            }
            if (x == left && y != top && y != bottom)
            {
                return BorderQuadrant.West;
            }
            if (x == left && y == bottom)
            {
                return BorderQuadrant.SouthWest;
            }
            if (x == right && y == top)
            {
                return BorderQuadrant.NorthEast;
            }
            if (x == right && y != top && y != bottom)
            {
                return BorderQuadrant.East;
            }
            if (x == right && y == bottom)
            {
                return BorderQuadrant.SouthEast;
            }
            if (x != left && x != right && y == top)
            {
                return BorderQuadrant.North;
            }
            if (x != left && x != right && y == bottom)
            {
                return BorderQuadrant.South;
            }

            // For bounds (100,100,200,80), the top band covers X 110 to 289 and Y 99 to 103, and
            // the top-left box covers X 99 to 109 and Y 99 to 109. The edge bands start 10 pixels
            // in from each corner, so corners take priority there.
            Rectangle topEdge = new Rectangle(HotSpot.Bounds.X + 10, HotSpot.Bounds.Y - 1, HotSpot.Bounds.Width - 20, 5);
            Rectangle bottomEdge = new Rectangle(HotSpot.Bounds.X + 10, HotSpot.Bounds.Bottom - 4, HotSpot.Bounds.Width - 20, 5);
            Rectangle leftEdge = new Rectangle(HotSpot.Bounds.X - 1, HotSpot.Bounds.Y + 10, 5, HotSpot.Bounds.Height - 20);
            Rectangle rightEdge = new Rectangle(HotSpot.Bounds.Right - 4, HotSpot.Bounds.Y + 10, 5, HotSpot.Bounds.Height - 20);
            Rectangle topLeftCorner = new Rectangle(HotSpot.Bounds.X - 1, HotSpot.Bounds.Y - 1, 11, 11);
            Rectangle topRightCorner = new Rectangle(HotSpot.Bounds.Right - 10, HotSpot.Bounds.Y - 1, 11, 11);
            Rectangle bottomLeftCorner = new Rectangle(HotSpot.Bounds.X - 1, HotSpot.Bounds.Bottom - 10, 11, 11);
            Rectangle bottomRightCorner = new Rectangle(HotSpot.Bounds.Right - 10, HotSpot.Bounds.Bottom - 10, 11, 11);

            bool inTopLeft = topLeftCorner.Contains(MousePoint);
            bool inTopRight = topRightCorner.Contains(MousePoint);
            bool inBottomLeft = bottomLeftCorner.Contains(MousePoint);
            bool inBottomRight = bottomRightCorner.Contains(MousePoint);
            bool inTop = topEdge.Contains(MousePoint);
            bool inBottom = bottomEdge.Contains(MousePoint);
            bool inRight = rightEdge.Contains(MousePoint);
            bool inLeft = leftEdge.Contains(MousePoint);

            // All is returned only when the point lies in all four edge bands at once.
            if (inTop & inBottom & inRight & inLeft)
            {
                return BorderQuadrant.All;
            }
            // Corner boxes are tested before edge bands, so a point in both resolves to the
            // corner.
            if (inTopRight)
            {
                return BorderQuadrant.NorthEast;
            }
            if (inTopLeft)
            {
                return BorderQuadrant.NorthWest;
            }
            if (inBottomRight)
            {
                return BorderQuadrant.SouthEast;
            }
            if (inBottomLeft)
            {
                return BorderQuadrant.SouthWest;
            }
            if (inTop)
            {
                return BorderQuadrant.North;
            }
            if (inBottom)
            {
                return BorderQuadrant.South;
            }
            if (inRight)
            {
                return BorderQuadrant.East;
            }
            if (inLeft)
            {
                return BorderQuadrant.West;
            }
            return BorderQuadrant.None;
        }

        /// <summary>
        /// Returns the inverse of the average image color near the corners of the part of the image
        /// under the hot spot. Without an image, or when the hot spot lies outside it, HotSpotColor
        /// is returned.
        /// </summary>
        private Color GetContrastingColor(Rectangle HotSpotBounds)
        {
            if (PictureBox.Image != null)
            {
                GraphicsUnit unit = GraphicsUnit.Pixel;
                Rectangle area = Rectangle.Intersect(Rectangle.Round(PictureBox.Image.GetBounds(ref unit)), HotSpotBounds);
                if (!area.Equals(new Rectangle(0, 0, 0, 0)))
                {
                    // The cast requires the picture's image to be a Bitmap.
                    Bitmap bitmap = (Bitmap)PictureBox.Image;
                    Color topLeft = Color.Gray;
                    Color topRight = Color.Gray;
                    Color bottomLeft = Color.Gray;
                    Color bottomRight = Color.Gray;

                    // Each sample is taken 2 pixels in from a corner of the overlap area. A sample
                    // point outside that area keeps the default gray.
                    if (area.Contains(area.X + 2, area.Y + 2))
                    {
                        topLeft = bitmap.GetPixel(area.X + 2, area.Y + 2);
                    }
                    if (area.Contains(area.Right - 2, area.Y + 2))
                    {
                        topRight = bitmap.GetPixel(area.Right - 2, area.Y + 2);
                    }
                    if (area.Contains(area.X + 2, area.Bottom - 2))
                    {
                        bottomLeft = bitmap.GetPixel(area.X + 2, area.Bottom - 2);
                    }
                    if (area.Contains(area.Right - 2, area.Bottom - 2))
                    {
                        bottomRight = bitmap.GetPixel(area.Right - 2, area.Bottom - 2);
                    }

                    // The averaged color is inverted at full opacity. Samples averaging
                    // (200,180,40) produce (55,75,215).
                    int red = (topLeft.R + topRight.R + bottomLeft.R + bottomRight.R) / 4;
                    int green = (topLeft.G + topRight.G + bottomLeft.G + bottomRight.G) / 4;
                    int blue = (topLeft.B + topRight.B + bottomLeft.B + bottomRight.B) / 4;
                    return Color.FromArgb(255, 255 - red, 255 - green, 255 - blue);
                }
            }
            return HotSpotColor;
        }

        /// <summary>
        /// Walks five parents up to the main form when the dashboard sits inside a ribbon form. Any
        /// exception along that chain, including a failed cast, is caught, and null is returned.
        /// </summary>
        private object GetMdiParent()
        {
            try
            {
                if (this.Parent != null)
                {
                    Control dashboard = this.Parent.Parent.Parent;
                    if (dashboard.Parent != null && dashboard.Parent.Parent is DevExpress.XtraBars.Ribbon.RibbonForm)
                    {
                        return (frmOperator10)this.Parent.Parent.Parent.Parent.Parent;
                    }
                }
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Values are saved as integers in the page's BGImagePosition column, so changing a number
        /// changes how existing pages load.
        /// </summary>
        public enum ImagePosition : int
        {
            TopLeft = 0,
            CenterOnPage = 1,
            FitToPage = 2,
        }
    }
}
