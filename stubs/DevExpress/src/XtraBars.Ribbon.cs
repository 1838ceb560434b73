// Stand-in for DevExpress XtraBars.Ribbon (RibbonForm, RibbonControl, pages and groups, status bar, quick access toolbar,
// backstage view, recent-item lists, galleries): a small working replacement on WinForms; only the members this project
// calls. The ribbon is a strip of page headers over a ToolStrip of the selected page's groups and items; a click on an
// item raises its ItemClick. The application button opens the backstage view or application menu.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars.Ribbon
{
    [Flags]
    public enum RibbonItemStyles { Default = 0, Large = 1, SmallWithText = 2, SmallWithoutText = 4, All = 7 }
    public enum RibbonControlStyle { Default, Office2007, Office2010, Office2013, Office2019 }
    public enum RibbonControlColorScheme { Default, Blue, Yellow, Green, Orange, Purple, Red }
    public enum RibbonQuickAccessToolbarLocation { Default, Above, Below, Hidden }
    public enum ShowPageHeadersMode { Default, Show, ShowOnMultiplePages, Hide }
    public enum RecentPinButtonVisibility { Default, Always, Never, Top }

    public class RibbonForm : Form
    {
        public RibbonControl Ribbon { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
        public DefaultBoolean AllowFormGlass { get; set; }
    }

    public class RibbonBarManager : BarManager
    {
        internal RibbonBarManager(RibbonControl ribbon) { Ribbon = ribbon; Items = new RibbonBarItems(this); }
        internal RibbonControl Ribbon { get; }
        internal override void RaiseItemClick(BarItem item, BarItemLink link) { Ribbon.HideApplicationButtonContentControl(); Ribbon.HideMinimizedPage(); }
    }

    public class RibbonBarItems : BarManagerItems
    {
        internal RibbonBarItems(BarManager manager) : base(manager) { }
    }

    public class RibbonPageChangingEventArgs : CancelEventArgs
    {
        public RibbonPageChangingEventArgs(RibbonPage page) { Page = page; }
        public RibbonPage Page { get; }
    }
    public delegate void RibbonPageChangingEventHandler(object sender, RibbonPageChangingEventArgs e);

    public class RibbonPageGroup : Component
    {
        string text = ""; bool visible = true, enabled = true;
        public RibbonPageGroup() { ItemLinks.Changed += (s, e) => Changed?.Invoke(this, e); }
        internal event EventHandler Changed;
        public string Name { get; set; }
        public string Text { get { return text; } set { text = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public bool Visible { get { return visible; } set { visible = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public bool Enabled { get { return enabled; } set { enabled = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public Image Glyph { get; set; }
        public int ImageIndex { get; set; } = -1;
        public bool AllowTextClipping { get; set; }
        public bool ShowCaptionButton { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
    }

    public class RibbonPageGroupCollection : Collection<RibbonPageGroup>
    {
        internal event EventHandler Changed;
        public void AddRange(RibbonPageGroup[] groups) { foreach (RibbonPageGroup g in groups) Add(g); }
        protected override void InsertItem(int index, RibbonPageGroup item)
        {
            base.InsertItem(index, item);
            item.Changed += (s, e) => Changed?.Invoke(this, e);
            Changed?.Invoke(this, EventArgs.Empty);
        }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(this, EventArgs.Empty); }
    }

    public class RibbonPage : Component
    {
        string text = ""; bool visible = true;
        public RibbonPage() { Groups.Changed += (s, e) => Changed?.Invoke(this, e); }
        internal event EventHandler Changed;
        public string Name { get; set; }
        public string Text { get { return text; } set { text = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public bool Visible { get { return visible; } set { visible = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public RibbonPageGroupCollection Groups { get; } = new RibbonPageGroupCollection();
    }

    public class RibbonPageCollection : Collection<RibbonPage>
    {
        internal event EventHandler Changed;
        public void AddRange(RibbonPage[] pages) { foreach (RibbonPage p in pages) Add(p); }
        protected override void InsertItem(int index, RibbonPage item)
        {
            base.InsertItem(index, item);
            item.Changed += (s, e) => Changed?.Invoke(this, e);
            Changed?.Invoke(this, EventArgs.Empty);
        }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>Links shown beside the page headers; the layout is saved and restored as the items' names.</summary>
    public class RibbonQuickAccessToolbar
    {
        readonly RibbonControl ribbon;
        internal RibbonQuickAccessToolbar(RibbonControl ribbon) { this.ribbon = ribbon; ItemLinks.Changed += (s, e) => ribbon.RebuildLater(); }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();

        public void SaveLayoutToStream(Stream stream)
        {
            StreamWriter w = new StreamWriter(stream);
            foreach (BarItemLink l in ItemLinks) w.WriteLine(l.Item.Name);
            w.Flush();
        }
        public void RestoreLayoutFromStream(Stream stream)
        {
            StreamReader r = new StreamReader(stream);
            ItemLinks.Clear();
            string name;
            while ((name = r.ReadLine()) != null)
            {
                BarItem item = ribbon.Items.FirstOrDefault(i => i.Name == name);
                if (item != null) ItemLinks.Add(item);
            }
        }
        public void SaveLayoutToRegistry(string path)
        {
            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(RegistryPath(path)))
                key.SetValue("QuickAccessToolbar", string.Join("\n", ItemLinks.Select(l => l.Item.Name)));
        }
        public void RestoreLayoutFromRegistry(string path)
        {
            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(RegistryPath(path)))
            {
                string names = key?.GetValue("QuickAccessToolbar") as string;
                if (names == null) return;
                RestoreLayoutFromStream(new MemoryStream(System.Text.Encoding.UTF8.GetBytes(names)));
            }
        }
        static string RegistryPath(string path) { return path.StartsWith("HKEY_CURRENT_USER\\") ? path.Substring(18) : path; }
    }

    /// <summary>
    /// The ribbon: a header strip (application button, page headers, quick access items) over a ToolStrip with the
    /// groups and items of the selected page. Docks at the top of its form.
    /// </summary>
    public class RibbonControl : Control, ISupportInitialize
    {
        readonly ToolStrip header = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top };
        readonly ToolStrip body = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top, ImageScalingSize = new Size(32, 32), LayoutStyle = ToolStripLayoutStyle.Flow };
        readonly ToolStripButton appButton = new ToolStripButton("File");
        RibbonPage selectedPage; bool minimized, initializing, rebuildPending, bodyShown = true; RibbonStatusBar statusBar;

        public RibbonControl()
        {
            Manager = new RibbonBarManager(this);
            Toolbar = new RibbonQuickAccessToolbar(this);
            Pages.Changed += (s, e) => RebuildLater();
            Dock = DockStyle.Top;
            appButton.Click += (s, e) => ShowApplicationButtonContentControl();
            Controls.Add(body);
            Controls.Add(header);
            header.SizeChanged += (s, e) => UpdateHeight();
            body.SizeChanged += (s, e) => UpdateHeight();
            Rebuild();
        }

        public RibbonBarManager Manager { get; }
        public RibbonBarItems Items { get { return (RibbonBarItems)Manager.Items; } }
        public RibbonPageCollection Pages { get; } = new RibbonPageCollection();
        public RibbonQuickAccessToolbar Toolbar { get; }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public BarButtonItem ExpandCollapseItem { get; } = new BarButtonItem();
        public object ApplicationButtonDropDownControl { get; set; }
        public string ApplicationButtonText { get { return appButton.Text; } set { appButton.Text = string.IsNullOrEmpty(value) ? "File" : value; } }
        public Image ApplicationIcon { get { return appButton.Image; } set { appButton.Image = value; } }
        public DefaultBoolean ShowApplicationButton { get { return showAppButton; } set { showAppButton = value; appButton.Visible = value != DefaultBoolean.False; } }
        DefaultBoolean showAppButton;
        public bool AutoSizeItems { get; set; }
        public RibbonControlColorScheme ColorScheme { get; set; }
        public RibbonControlStyle RibbonStyle { get; set; }
        public ShowPageHeadersMode ShowPageHeadersMode { get; set; }
        public VertAlignment ItemsVertAlign { get; set; }
        public object Images { get; set; }
        public object LargeImages { get; set; }
        public int MaxItemId { get; set; }
        public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }
        public RibbonStatusBar StatusBar { get { return statusBar; } set { statusBar = value; } }
        public bool Minimized { get { return minimized; } set { minimized = value; ShowBody(!value); } }
        public event EventHandler BeforeApplicationButtonContentControlShow;
        public event RibbonPageChangingEventHandler SelectedPageChanging;

        /// <summary>Selects a page: SelectedPageChanging may cancel it, then the page's groups are shown.</summary>
        internal void SelectPage(RibbonPage page)
        {
            if (minimized) ShowBody(page != selectedPage || !bodyShown);
            if (page == selectedPage) return;
            RibbonPageChangingEventArgs e = new RibbonPageChangingEventArgs(page);
            SelectedPageChanging?.Invoke(this, e);
            if (e.Cancel) return;
            selectedPage = page;
            Rebuild();
        }

        /// <summary>Opens the application button's content: the backstage view over the form, or the application menu.</summary>
        internal void ShowApplicationButtonContentControl()
        {
            BeforeApplicationButtonContentControlShow?.Invoke(this, EventArgs.Empty);
            if (ApplicationButtonDropDownControl is BackstageViewControl bv) bv.ShowView();
            else if (ApplicationButtonDropDownControl is PopupControl pc)
                pc.ShowPopup(header.PointToScreen(new Point(appButton.Bounds.Left, appButton.Bounds.Bottom)));
        }

        /// <summary>A minimized ribbon shows a page's items only until one of them is clicked.</summary>
        internal void HideMinimizedPage() { if (minimized) ShowBody(false); }

        public void HideApplicationButtonContentControl()
        {
            if (ApplicationButtonDropDownControl is BackstageViewControl bv) bv.Close();
            else if (ApplicationButtonDropDownControl is PopupControl pc) pc.DropDown?.Close();
        }

        internal void RebuildLater()
        {
            if (initializing || rebuildPending) return;
            if (!IsHandleCreated) { Rebuild(); return; }
            rebuildPending = true;
            BeginInvoke((MethodInvoker)(() => { rebuildPending = false; Rebuild(); }));
        }

        void Rebuild()
        {
            header.SuspendLayout(); body.SuspendLayout();
            BarUI.Clear(header.Items, appButton); BarUI.Clear(body.Items, null);
            header.Items.Add(appButton);
            List<RibbonPage> visiblePages = Pages.Where(p => p.Visible).ToList();
            if (selectedPage == null || !visiblePages.Contains(selectedPage)) selectedPage = visiblePages.FirstOrDefault();
            foreach (RibbonPage page in visiblePages)
            {
                RibbonPage p = page;
                ToolStripButton b = new ToolStripButton(p.Text) { Checked = p == selectedPage, Name = p.Name };
                b.Click += (s, e) => SelectPage(p);
                header.Items.Add(b);
            }
            foreach (BarItemLink link in Toolbar.ItemLinks)
            {
                ToolStripItem v = link.Item.CreateView(link, false);
                v.Alignment = ToolStripItemAlignment.Right;
                v.DisplayStyle = ToolStripItemDisplayStyle.Image;
                header.Items.Add(v);
            }
            if (selectedPage != null)
            {
                foreach (RibbonPageGroup group in selectedPage.Groups.Where(g => g.Visible))
                {
                    if (body.Items.Count > 0) body.Items.Add(new ToolStripSeparator());
                    body.Items.Add(new ToolStripLabel(group.Text) { Font = new Font(body.Font, FontStyle.Bold), Enabled = group.Enabled });
                    foreach (BarItemLink link in group.ItemLinks)
                    {
                        if (link.BeginGroup) body.Items.Add(new ToolStripSeparator());
                        ToolStripItem v = link.Item.CreateView(link, false);
                        if (!group.Enabled) v.Enabled = false;
                        body.Items.Add(v);
                    }
                }
            }
            header.ResumeLayout(); body.ResumeLayout();
            header.Invalidate(); body.Invalidate();
            UpdateHeight();
        }

        void ShowBody(bool show) { bodyShown = show; body.Visible = show; UpdateHeight(); }
        void UpdateHeight() { Height = header.Height + (bodyShown ? body.Height : 0); }

        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; Rebuild(); }
    }

    /// <summary>A status strip of item links, docked at the bottom of the form.</summary>
    public class RibbonStatusBar : Control
    {
        readonly StatusStrip strip = new StatusStrip { Dock = DockStyle.Fill, SizingGrip = false };
        public RibbonStatusBar()
        {
            Dock = DockStyle.Bottom;
            Height = strip.Height;
            Controls.Add(strip);
            ItemLinks.Changed += (s, e) => Rebuild();
        }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public RibbonControl Ribbon { get; set; }
        void Rebuild()
        {
            BarUI.Clear(strip.Items, null);
            foreach (BarItemLink link in ItemLinks) strip.Items.Add(link.Item.CreateView(link, false));
        }
    }

    public class ApplicationMenu : PopupMenu
    {
        public ApplicationMenu() { }
        public ApplicationMenu(IContainer container) : base(container) { }
        public bool ShowRightPane { get; set; }
    }

    // ---- Backstage view ----

    public class BackstageViewItemEventArgs : EventArgs
    {
        public BackstageViewItemEventArgs(BackstageViewItemBase item) { Item = item; }
        public BackstageViewItemBase Item { get; }
    }
    public delegate void BackstageViewItemEventHandler(object sender, BackstageViewItemEventArgs e);

    public abstract class BackstageViewItemBase : Component
    {
        string caption = ""; bool visible = true;
        internal BackstageViewControl Owner;
        internal event EventHandler Changed;
        public string Name { get; set; }
        public string Caption { get { return caption; } set { caption = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public bool Visible { get { return visible; } set { visible = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public Image Glyph { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHover { get; } = new AppearanceObject();
        public AppearanceObject AppearancePressed { get; } = new AppearanceObject();
        public AppearanceObject AppearanceSelected { get; } = new AppearanceObject();
        public event BackstageViewItemEventHandler ItemClick;
        internal virtual void OnClick() { ItemClick?.Invoke(this, new BackstageViewItemEventArgs(this)); }
    }

    public class BackstageViewButtonItem : BackstageViewItemBase { }

    public class BackstageViewTabItem : BackstageViewItemBase
    {
        bool selected;
        public BackstageViewClientControl ContentControl { get; set; }
        public event BackstageViewItemEventHandler SelectedChanged;
        public bool Selected
        {
            get { return selected; }
            set
            {
                if (selected == value) return;
                selected = value;
                if (value && Owner != null) Owner.SelectedTab = this;
                SelectedChanged?.Invoke(this, new BackstageViewItemEventArgs(this));
            }
        }
        internal override void OnClick() { base.OnClick(); Selected = true; }
    }

    public class BackstageViewItemCollection : Collection<BackstageViewItemBase>
    {
        readonly BackstageViewControl owner;
        internal BackstageViewItemCollection(BackstageViewControl owner) { this.owner = owner; }
        protected override void InsertItem(int index, BackstageViewItemBase item)
        {
            base.InsertItem(index, item);
            item.Owner = owner;
            item.Changed += (s, e) => owner.UpdateList();
            owner.UpdateList();
        }
    }

    public class BackstageViewClientControl : Panel { }

    /// <summary>
    /// The backstage view: hidden until the ribbon's application button opens it; then it fills the form, with the
    /// items as a list of buttons on the left and the selected tab's content on the right.
    /// </summary>
    public class BackstageViewControl : Control, ISupportInitialize
    {
        readonly FlowLayoutPanel list = new FlowLayoutPanel { Dock = DockStyle.Left, Width = 170, FlowDirection = FlowDirection.TopDown, WrapContents = false, BackColor = SystemColors.ControlDark };
        BackstageViewTabItem selectedTab;

        public BackstageViewControl()
        {
            Items = new BackstageViewItemCollection(this);
            Visible = false;
            Controls.Add(list);
        }
        public BackstageViewItemCollection Items { get; }
        public Control OwnerControl { get; set; }
        public int SelectedTabIndex
        {
            get { return selectedTab == null ? -1 : Items.IndexOf(selectedTab); }
            set { if (value >= 0 && value < Items.Count && Items[value] is BackstageViewTabItem t) SelectedTab = t; }
        }
        public BackstageViewTabItem SelectedTab
        {
            get { return selectedTab; }
            set
            {
                if (selectedTab == value) return;
                BackstageViewTabItem old = selectedTab;
                selectedTab = value;
                if (old != null) old.Selected = false;
                if (value != null) value.Selected = true;
                ShowContent();
            }
        }

        void ShowContent()
        {
            foreach (BackstageViewTabItem t in Items.OfType<BackstageViewTabItem>())
                if (t.ContentControl != null)
                {
                    if (t.ContentControl.Parent != this) Controls.Add(t.ContentControl);
                    t.ContentControl.Dock = DockStyle.Fill;
                    t.ContentControl.Visible = t == selectedTab;
                    if (t == selectedTab) t.ContentControl.BringToFront();
                }
        }

        internal void UpdateList()
        {
            list.Controls.Clear();
            Button back = new Button { Text = "< Back", Width = 160, FlatStyle = FlatStyle.Flat };
            back.Click += (s, e) => Close();
            list.Controls.Add(back);
            foreach (BackstageViewItemBase item in Items.Where(i => i.Visible))
            {
                BackstageViewItemBase it = item;
                Button b = new Button { Text = it.Caption, Image = it.Glyph, Width = 160, Name = it.Name, FlatStyle = FlatStyle.Flat, TextAlign = ContentAlignment.MiddleLeft, ImageAlign = ContentAlignment.MiddleLeft, TextImageRelation = TextImageRelation.ImageBeforeText };
                b.Click += (s, e) => it.OnClick();
                list.Controls.Add(b);
            }
        }

        /// <summary>Shows the view over the whole form.</summary>
        internal void ShowView()
        {
            Dock = DockStyle.Fill;
            UpdateList();
            ShowContent();
            Visible = true;
            BringToFront();
        }

        public void Close() { Visible = false; }
        public void BeginInit() { }
        public void EndInit() { ShowContent(); }
    }

    // ---- Recent-item lists (inside the backstage view) ----

    public class RecentItemEventArgs : EventArgs
    {
        public RecentItemEventArgs(RecentItemBase item) { Item = item; }
        public RecentItemBase Item { get; }
    }
    public delegate void RecentItemEventHandler(object sender, RecentItemEventArgs e);

    public class RecentItemAppearances
    {
        public AppearanceObject ItemNormal { get; } = new AppearanceObject();
        public AppearanceObject ItemHovered { get; } = new AppearanceObject();
        public AppearanceObject ItemPressed { get; } = new AppearanceObject();
        public AppearanceObject ItemSelected { get; } = new AppearanceObject();
    }

    public abstract class RecentItemBase : Component
    {
        string caption = ""; bool visible = true;
        internal event EventHandler Changed;
        public string Name { get; set; }
        public string Caption { get { return caption; } set { caption = value ?? ""; Changed?.Invoke(this, EventArgs.Empty); } }
        public bool Visible { get { return visible; } set { visible = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public SuperToolTip SuperTip { get; set; }
        public RecentItemAppearances Appearances { get; } = new RecentItemAppearances();
        public event RecentItemEventHandler ItemClick;
        internal void OnClick() { ItemClick?.Invoke(this, new RecentItemEventArgs(this)); }

        /// <summary>The control that shows this item in a recent-item list.</summary>
        internal virtual Control CreateView()
        {
            Label l = new Label { Text = Caption, AutoSize = true, Name = Name, Font = new Font(SystemFonts.DefaultFont.FontFamily, 11f) };
            Appearances.ItemNormal.ApplyTo(l);
            return l;
        }
    }

    public class RecentLabelItem : RecentItemBase { }

    public class RecentPinItem : RecentItemBase
    {
        public string Description { get; set; }
        public Image Glyph { get; set; }
        public RecentPinButtonVisibility PinButtonVisibility { get; set; }
        internal override Control CreateView()
        {
            Button b = new Button { Text = string.IsNullOrEmpty(Description) ? Caption : Caption + Environment.NewLine + Description, Image = Glyph, Name = Name, AutoSize = true, FlatStyle = FlatStyle.Flat, TextAlign = ContentAlignment.MiddleLeft, ImageAlign = ContentAlignment.MiddleLeft, TextImageRelation = TextImageRelation.ImageBeforeText, MinimumSize = new Size(300, 0) };
            Appearances.ItemNormal.ApplyTo(b);
            b.Click += (s, e) => OnClick();
            return b;
        }
    }

    public class RecentItemCollection : Collection<RecentItemBase>
    {
        internal event EventHandler Changed;
        public void AddRange(RecentItemBase[] items) { foreach (RecentItemBase i in items) Add(i); }
        protected override void InsertItem(int index, RecentItemBase item)
        {
            base.InsertItem(index, item);
            item.Changed += (s, e) => Changed?.Invoke(this, e);
            Changed?.Invoke(this, EventArgs.Empty);
        }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(this, EventArgs.Empty); }
    }

    public abstract class RecentPanelBase : RecentItemBase
    {
        protected RecentPanelBase() { Items.Changed += (s, e) => PanelChanged?.Invoke(this, e); }
        internal event EventHandler PanelChanged;
        public RecentItemCollection Items { get; } = new RecentItemCollection();
        public RecentItemBase SelectedItem { get; set; }
    }

    /// <summary>A vertical list of recent items.</summary>
    public class RecentStackPanel : RecentPanelBase
    {
        internal override Control CreateView()
        {
            FlowLayoutPanel p = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoSize = true };
            foreach (RecentItemBase item in Items.Where(i => i.Visible)) p.Controls.Add(item.CreateView());
            return p;
        }
    }

    public class RecentItemControl : Control, ISupportInitialize
    {
        readonly FlowLayoutPanel view = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
        RecentPanelBase mainPanel; string title = "";
        public RecentItemControl() { Controls.Add(view); }
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public RecentPanelBase DefaultContentPanel { get; set; }
        public RecentItemBase SelectedTab { get; set; }
        public int SplitterPosition { get; set; }
        public string Title { get { return title; } set { title = value ?? ""; Rebuild(); } }
        public RecentPanelBase MainPanel
        {
            get { return mainPanel; }
            set { mainPanel = value; if (value != null) value.PanelChanged += (s, e) => Rebuild(); Rebuild(); }
        }

        void Rebuild()
        {
            view.Controls.Clear();
            if (title.Length > 0) view.Controls.Add(new Label { Text = title, AutoSize = true, Font = new Font(SystemFonts.DefaultFont.FontFamily, 16f) });
            if (mainPanel != null) view.Controls.Add(mainPanel.CreateView());
        }
        public void BeginInit() { }
        public void EndInit() { Rebuild(); }
    }

    // ---- Galleries ----

    public class GalleryItem
    {
        public GalleryItem() { }
        public GalleryItem(Image image, string caption, string description) { Image = image; Caption = caption; Description = description; }
        public string Caption { get; set; } = "";
        public string Description { get; set; }
        public Image Image { get; set; }
        public object Tag { get; set; }
        /// <summary>The action of a command gallery item (the chart type items); plain items do nothing of their own.</summary>
        internal virtual void Execute(GalleryDropDown owner) { }
    }

    public class GalleryItemCollection : Collection<GalleryItem>
    {
        public void AddRange(GalleryItem[] items) { foreach (GalleryItem i in items) Add(i); }
    }

    public class GalleryItemGroup
    {
        public string Caption { get; set; } = "";
        public GalleryItemCollection Items { get; } = new GalleryItemCollection();
    }

    public class GalleryItemGroupCollection : Collection<GalleryItemGroup>
    {
        public void AddRange(GalleryItemGroup[] groups) { foreach (GalleryItemGroup g in groups) Add(g); }
    }

    public class GalleryItemClickEventArgs : EventArgs
    {
        public GalleryItemClickEventArgs(GalleryItem item) { Item = item; }
        public GalleryItem Item { get; }
    }
    public delegate void GalleryItemClickEventHandler(object sender, GalleryItemClickEventArgs e);

    public class GalleryAppearances
    {
        public StateAppearances ItemCaptionAppearance { get; } = new StateAppearances();
        public StateAppearances ItemDescriptionAppearance { get; } = new StateAppearances();
    }

    public class BaseGallery
    {
        public GalleryItemGroupCollection Groups { get; } = new GalleryItemGroupCollection();
        public GalleryAppearances Appearance { get; } = new GalleryAppearances();
        public bool AllowFilter { get; set; }
        public int ColumnCount { get; set; }
        public int RowCount { get; set; }
        public Size ImageSize { get; set; }
        public bool ShowGroupCaption { get; set; } = true;
        public bool ShowItemText { get; set; }
        public DevExpress.Utils.Drawing.ImageLayoutMode ItemImageLayout { get; set; }
        public Locations ItemImageLocation { get; set; }
        public DevExpress.Skins.SkinPaddingEdges ItemImagePadding { get; set; }
        public DevExpress.Skins.SkinPaddingEdges ItemTextPadding { get; set; }
        public DevExpress.XtraBars.Ribbon.Gallery.ShowScrollBar ShowScrollBar { get; set; }
        public event GalleryItemClickEventHandler ItemClick;
        internal void RaiseItemClick(object sender, GalleryItem item) { ItemClick?.Invoke(sender, new GalleryItemClickEventArgs(item)); }
    }

    public class InDropDownGallery : BaseGallery { }

    /// <summary>A drop-down of gallery items, one menu entry per item under its group's caption.</summary>
    public class GalleryDropDown : PopupControl
    {
        public GalleryDropDown() { }
        public GalleryDropDown(IContainer container) : base(container) { }
        public InDropDownGallery Gallery { get; } = new InDropDownGallery();
        public event GalleryItemClickEventHandler GalleryItemClick;
        /// <summary>What the gallery's command items act on (the chart bar controller).</summary>
        internal object CommandTarget;

        internal override void FillCore(ToolStripDropDown dropDown)
        {
            foreach (GalleryItemGroup group in Gallery.Groups)
            {
                // A group with a caption is a sub-menu, so a long gallery (87 chart types) fits on the screen.
                ToolStripItemCollection items = dropDown.Items;
                if (Gallery.ShowGroupCaption && group.Caption.Length > 0)
                {
                    ToolStripMenuItem sub = new ToolStripMenuItem(group.Caption);
                    dropDown.Items.Add(sub);
                    items = sub.DropDownItems;
                }
                foreach (GalleryItem item in group.Items)
                {
                    GalleryItem it = item;
                    ToolStripMenuItem m = new ToolStripMenuItem(it.Caption, it.Image) { ToolTipText = it.Description };
                    m.Click += (s, e) =>
                    {
                        it.Execute(this);
                        Gallery.RaiseItemClick(this, it);
                        GalleryItemClick?.Invoke(this, new GalleryItemClickEventArgs(it));
                    };
                    items.Add(m);
                }
            }
        }
    }
}

namespace DevExpress.XtraBars.Ribbon.Gallery
{
    public enum ShowScrollBar { Auto, Show, Hide }
}

// Namespaces the code imports without using anything from them.
namespace DevExpress.XtraBars.Ribbon.Accessibility { internal static class NamespaceDoc { } }
namespace DevExpress.XtraBars.Ribbon.Drawing { internal static class NamespaceDoc { } }
namespace DevExpress.XtraBars.Ribbon.Handler { internal static class NamespaceDoc { } }
namespace DevExpress.XtraBars.Ribbon.ViewInfo { internal static class NamespaceDoc { } }
