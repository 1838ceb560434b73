// Stand-in for DevExpress XtraBars (BarManager, bar items and links, sub-menus, popup menus): a small working replacement
// on WinForms ToolStrip items; only the members this project calls. Each bar item keeps Caption, Enabled, Visibility,
// Down/Checked and images, shows as ToolStrip items wherever it is linked, and a click raises ItemClick with the item.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarItemLinkAlignment { Default, Left, Right }
    public enum BarButtonStyle { Default, Check, DropDown, CheckDropDown }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }

    public class BarItemImageOptions
    {
        internal event EventHandler Changed;
        Image image, largeImage; int imageIndex = -1, largeImageIndex = -1;
        public Image Image { get { return image; } set { image = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public Image LargeImage { get { return largeImage; } set { largeImage = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public int ImageIndex { get { return imageIndex; } set { imageIndex = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public int LargeImageIndex { get { return largeImageIndex; } set { largeImageIndex = value; Changed?.Invoke(this, EventArgs.Empty); } }
    }

    /// <summary>A command. Its state is shown by every ToolStrip item built for its links.</summary>
    public class BarItem : Component
    {
        string caption = ""; bool enabled = true; BarItemVisibility visibility;
        internal readonly List<ToolStripItem> Views = new List<ToolStripItem>();

        public BarItem() { ImageOptions.Changed += (s, e) => UpdateViews(); }
        public event ItemClickEventHandler ItemClick;
        public string Caption { get { return caption; } set { caption = value ?? ""; UpdateViews(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; UpdateViews(); } }
        public BarItemVisibility Visibility { get { return visibility; } set { visibility = value; UpdateViews(); } }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public Image Glyph { get { return ImageOptions.Image; } set { ImageOptions.Image = value; } }
        public Image LargeGlyph { get { return ImageOptions.LargeImage; } set { ImageOptions.LargeImage = value; } }
        public int Id { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public RibbonItemStyles RibbonStyle { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }
        public int LargeWidth { get; set; }
        public BarManager Manager { get; internal set; }

        internal bool IsVisible { get { return visibility != BarItemVisibility.Never; } }

        /// <summary>Raises the item's click as a user's click does.</summary>
        public void PerformClick() { OnClick(null); }
        /// <summary>Redraws the item's views with its current caption and image.</summary>
        public void Refresh() { UpdateViews(); }

        /// <summary>Runs the item's command as a click on the given link does.</summary>
        internal virtual void OnClick(BarItemLink link)
        {
            BarManager manager = Manager ?? link?.Manager;
            if (manager != null) manager.PressedLink = link;
            ItemClick?.Invoke(this, new ItemClickEventArgs(this, link));
            manager?.RaiseItemClick(this, link);
        }

        internal Image GetImage(bool large)
        {
            Image img = large ? (ImageOptions.LargeImage ?? ImageOptions.Image) : (ImageOptions.Image ?? ImageOptions.LargeImage);
            if (img == null && Manager is RibbonBarManager rm && rm.Ribbon != null)
            {
                ImageCollection ic = (large ? rm.Ribbon.LargeImages : rm.Ribbon.Images) as ImageCollection;
                int i = large ? ImageOptions.LargeImageIndex : ImageOptions.ImageIndex;
                if (ic != null && i >= 0 && i < ic.Images.Count) img = ic.Images[i];
            }
            return img;
        }

        internal virtual void UpdateViews()
        {
            Views.RemoveAll(v => v.IsDisposed);
            foreach (ToolStripItem v in Views) UpdateView(v);
        }

        internal virtual void UpdateView(ToolStripItem v)
        {
            if (!(v is ToolStripControlHost)) v.Text = caption;
            v.Enabled = enabled;
            v.Visible = IsVisible;
            if (!(v is ToolStripControlHost)) v.Image = GetImage(RibbonStyle == RibbonItemStyles.Large && !(v is ToolStripMenuItem));
            v.ToolTipText = SuperTip?.ToString() ?? "";
            v.Alignment = Alignment == BarItemLinkAlignment.Right ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
        }

        /// <summary>Builds the ToolStrip item that shows this item's link on a ribbon strip or in a menu.</summary>
        internal virtual ToolStripItem CreateView(BarItemLink link, bool inMenu)
        {
            ToolStripItem v = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            v.Click += (s, e) => OnClick(link);
            return Register(v, link);
        }

        internal virtual BarItemLink CreateLink() { return new BarItemLink(this); }

        internal ToolStripItem Register(ToolStripItem v, BarItemLink link)
        {
            if (RibbonStyle == RibbonItemStyles.Large && !(v is ToolStripMenuItem)) v.TextImageRelation = TextImageRelation.ImageAboveText;
            link.View = v;
            Views.Add(v);
            UpdateView(v);
            return v;
        }
    }

    public class BarBaseButtonItem : BarItem
    {
        bool down;
        public BarButtonStyle ButtonStyle { get; set; }
        public PopupControl DropDownControl { get; set; }
        public event ItemClickEventHandler DownChanged;
        public bool Down
        {
            get { return down; }
            set { if (down == value) return; down = value; UpdateViews(); OnDownChanged(new ItemClickEventArgs(this, null)); }
        }
        internal virtual void OnDownChanged(ItemClickEventArgs e) { DownChanged?.Invoke(this, e); }

        internal override void OnClick(BarItemLink link)
        {
            if (ButtonStyle == BarButtonStyle.Check || ButtonStyle == BarButtonStyle.CheckDropDown || this is BarCheckItem) Down = !Down;
            base.OnClick(link);
        }

        internal override void UpdateView(ToolStripItem v)
        {
            base.UpdateView(v);
            if (v is ToolStripButton b) b.Checked = down;
            if (v is ToolStripMenuItem m) m.Checked = down;
        }

        internal override ToolStripItem CreateView(BarItemLink link, bool inMenu)
        {
            if (DropDownControl == null || (ButtonStyle != BarButtonStyle.DropDown && ButtonStyle != BarButtonStyle.CheckDropDown && !IsCommandDropDown))
                return base.CreateView(link, inMenu);
            if (inMenu)
            {
                ToolStripMenuItem m = new ToolStripMenuItem();
                m.Click += (s, e) => OnClick(link);
                m.DropDown = new ToolStripDropDownMenu();
                m.DropDownOpening += (s, e) => DropDownControl.Fill(m.DropDown);
                return Register(m, link);
            }
            ToolStripDropDownItem d = IsCommandDropDown ? (ToolStripDropDownItem)new ToolStripDropDownButton() : new ToolStripSplitButton();
            if (d is ToolStripSplitButton sb) sb.ButtonClick += (s, e) => OnClick(link);
            d.DropDown = new ToolStripDropDownMenu();
            d.DropDownOpening += (s, e) => DropDownControl.Fill(d.DropDown);
            d.DropDownClosed += (s, e) => DropDownControl.RaiseCloseUp();
            return Register(d, link);
        }

        /// <summary>A button whose only action is its drop-down (the chart gallery buttons).</summary>
        internal virtual bool IsCommandDropDown { get { return false; } }
    }

    public class BarButtonItem : BarBaseButtonItem
    {
        public BarButtonItem() { }
        public BarButtonItem(BarManager manager, string caption)
        {
            Caption = caption;
            manager?.Items.Add(this);
        }
    }

    public class BarCheckItem : BarBaseButtonItem
    {
        public bool Checked { get { return Down; } set { Down = value; } }
        public event ItemClickEventHandler CheckedChanged;
        internal override void OnDownChanged(ItemClickEventArgs e) { base.OnDownChanged(e); CheckedChanged?.Invoke(this, e); }
    }

    public class BarStaticItem : BarItem
    {
        public StringAlignment TextAlignment { get; set; }
        internal override ToolStripItem CreateView(BarItemLink link, bool inMenu)
        {
            return Register(new ToolStripLabel(), link);
        }
    }

    /// <summary>A bar item that hosts an editor built from its repository item.</summary>
    public class BarEditItem : BarItem
    {
        object editValue;
        public RepositoryItem Edit { get; set; }
        public int EditWidth { get; set; } = 100;
        public bool CanOpenEdit { get; set; } = true;
        public event EventHandler EditValueChanged;
        public event ItemClickEventHandler HiddenEditor;
        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value)) return;
                editValue = value;
                Views.RemoveAll(v => v.IsDisposed);
                foreach (ToolStripControlHost h in Views.OfType<ToolStripControlHost>())
                    ((DevExpress.XtraEditors.BaseEdit)h.Tag).EditValue = value;
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        internal override ToolStripItem CreateView(BarItemLink link, bool inMenu)
        {
            DevExpress.XtraEditors.BaseEdit editor = (Edit ?? new RepositoryItemTextEdit()).CreateEditor();
            editor.Width = EditWidth;
            editor.Margin = Padding.Empty;
            editor.EditValue = editValue;
            FlowLayoutPanel box = new FlowLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, Margin = Padding.Empty };
            box.Controls.Add(new Label { AutoSize = true, Anchor = AnchorStyles.Left, Margin = new Padding(0, 0, 2, 0) });
            box.Controls.Add(editor);
            // A strip sizes the host, not the box in it: the box takes the size of what it holds, and the editor is at least as
            // wide as the text it shows (a date, there once its handle is) beside its drop-down arrow and buttons.
            box.Layout += (s, e) =>
            {
                editor.Width = Math.Max(editor.Width, TextRenderer.MeasureText(editor.Text, editor.Font).Width + SystemInformation.VerticalScrollBarWidth + 8 + editor.Width - editor.Inner.Width);
                box.Size = box.PreferredSize;
            };
            editor.Inner.HandleCreated += (s, e) => box.PerformLayout();
            ToolStripControlHost host = new ToolStripControlHost(box) { Tag = editor };
            // Disposed with the strip that holds it, as its other items; Mono's host finalizer would dispose the box on
            // the finalizer thread, which at a program's exit runs after GDI+ and X11 are gone.
            GC.SuppressFinalize(host);
            BarEditItemLink elink = link as BarEditItemLink;
            editor.EditValueChanged += (s, e) => EditValue = editor.EditValue;
            editor.Enter += (s, e) => { if (Manager != null) Manager.ActiveEditItemLink = elink; };
            editor.Leave += (s, e) =>
            {
                if (Manager != null && Manager.ActiveEditItemLink == elink) Manager.ActiveEditItemLink = null;
                HiddenEditor?.Invoke(this, new ItemClickEventArgs(this, link));
            };
            return Register(host, link);
        }

        /// <summary>The caption shows as a label in front of the editor.</summary>
        internal override void UpdateView(ToolStripItem v)
        {
            base.UpdateView(v);
            if (v is ToolStripControlHost h && h.Control.Controls.OfType<Label>().FirstOrDefault() is Label label) label.Text = Caption;
        }

        internal override BarItemLink CreateLink() { return new BarEditItemLink(this); }
    }

    /// <summary>An item that holds links to other items and shows them as a drop-down menu.</summary>
    public class BarLinkContainerItem : BarItem
    {
        public BarLinkContainerItem()
        {
            ItemLinks = new BarItemLinkCollection();
            LinksPersistInfo = new LinksInfo(ItemLinks);
        }
        public BarItemLinkCollection ItemLinks { get; }
        public LinksInfo LinksPersistInfo { get; }
        public void AddItems(BarItem[] items) { foreach (BarItem i in items) ItemLinks.Add(i); }
        public void ClearLinks() { ItemLinks.Clear(); }
        internal virtual void OnPopup() { }

        internal override ToolStripItem CreateView(BarItemLink link, bool inMenu)
        {
            ToolStripDropDownItem d = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            d.DropDown = new ToolStripDropDownMenu();
            d.DropDownItems.Add(new ToolStripMenuItem());
            d.DropDownOpening += (s, e) =>
            {
                OnPopup();
                BarUI.Fill(d.DropDown, ItemLinks, FindForm(d));
            };
            return Register(d, link);
        }

        static Form FindForm(ToolStripItem item)
        {
            for (ToolStripItem i = item; i != null; i = i.OwnerItem)
                if (i.Owner != null && !(i.Owner is ToolStripDropDown)) return i.Owner.FindForm();
            return null;
        }
    }

    public class BarSubItem : BarLinkContainerItem
    {
        public event EventHandler Popup;
        internal override void OnPopup() { Popup?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>Expands, inside a menu, into one entry per MDI child of the form; a click activates that child.</summary>
    public class BarMdiChildrenListItem : BarItem
    {
        internal IEnumerable<ToolStripItem> CreateChildViews(Form form)
        {
            if (form == null || !form.IsMdiContainer) yield break;
            foreach (Form child in form.MdiChildren)
            {
                Form c = child;
                ToolStripMenuItem m = new ToolStripMenuItem(c.Text) { Checked = c == form.ActiveMdiChild };
                m.Click += (s, e) => c.Activate();
                yield return m;
            }
        }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; }
    }

    /// <summary>The designer's list of links; each entry becomes a link of the owner at once.</summary>
    public class LinksInfo : Collection<LinkPersistInfo>
    {
        readonly BarItemLinkCollection links;
        internal LinksInfo(BarItemLinkCollection links) { this.links = links; }
        public void AddRange(LinkPersistInfo[] items) { foreach (LinkPersistInfo i in items) Add(i); }
        protected override void InsertItem(int index, LinkPersistInfo item)
        {
            base.InsertItem(index, item);
            links.Add(item.Item, item.BeginGroup);
        }
    }

    public class BarItemLink
    {
        internal BarItemLink(BarItem item) { Item = item; }
        public BarItem Item { get; }
        public string Caption { get { return Item.Caption; } }
        public bool BeginGroup { get; internal set; }
        public int Width { get { return View?.Width ?? 0; } }
        internal ToolStripItem View { get; set; }
        internal BarManager Manager { get; set; }
        /// <summary>Screen layout of the link (read by the code through reflection).</summary>
        internal DevExpress.XtraBars.ViewInfo.BarLinkViewInfo LinkViewInfo
        {
            get { return new DevExpress.XtraBars.ViewInfo.BarLinkViewInfo(View?.Bounds ?? Rectangle.Empty); }
        }
    }

    public class BarEditItemLink : BarItemLink
    {
        internal BarEditItemLink(BarEditItem item) : base(item) { }
        public void HideEditor()
        {
            if (View is ToolStripControlHost h && h.Control.ContainsFocus) h.Owner?.Focus();
        }
    }

    public class BarItemLinkCollection : Collection<BarItemLink>
    {
        internal event EventHandler Changed;
        public BarItemLink Add(BarItem item) { return Add(item, false); }
        public BarItemLink Add(BarItem item, bool beginGroup)
        {
            BarItemLink link = item.CreateLink();
            link.BeginGroup = beginGroup;
            Add(link);
            return link;
        }
        protected override void InsertItem(int index, BarItemLink item) { base.InsertItem(index, item); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void SetItem(int index, BarItemLink item) { base.SetItem(index, item); Changed?.Invoke(this, EventArgs.Empty); }
    }

    public class BarManagerItems : Collection<BarItem>
    {
        readonly BarManager manager;
        internal BarManagerItems(BarManager manager) { this.manager = manager; }
        public void AddRange(BarItem[] items) { foreach (BarItem i in items) Add(i); }
        protected override void InsertItem(int index, BarItem item)
        {
            base.InsertItem(index, item);
            item.Manager = manager;
        }
    }

    public class BarManager : Component, ISupportInitialize
    {
        public BarManager() { Items = new BarManagerItems(this); }
        public BarManager(IContainer container) : this() { container?.Add(this); }
        public BarManagerItems Items { get; internal set; }
        public Control Form { get; set; }
        public int MaxItemId { get; set; }
        public BarDockControls DockControls { get; } = new BarDockControls();
        public BarEditItemLink ActiveEditItemLink { get; internal set; }
        public BarItemLink PressedLink { get; internal set; }
        internal virtual void RaiseItemClick(BarItem item, BarItemLink link) { }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class BarDockControl : Control
    {
        public BarManager Manager { get; set; }
    }

    public class BarDockControls : Collection<BarDockControl> { }

    /// <summary>A component that pops up a drop-down menu of its own content.</summary>
    public abstract class PopupControl : Component, ISupportInitialize
    {
        protected PopupControl() { }
        protected PopupControl(IContainer container) { container?.Add(this); }
        public BarManager Manager { get; set; }
        public RibbonControl Ribbon { get; set; }
        public string Name { get; set; }
        public event CancelEventHandler BeforePopup;
        public event EventHandler CloseUp;
        internal ToolStripDropDown DropDown { get; private set; }

        /// <summary>Fills the drop-down with the content; false when BeforePopup cancels it.</summary>
        internal bool Fill(ToolStripDropDown dropDown)
        {
            CancelEventArgs e = new CancelEventArgs();
            BeforePopup?.Invoke(this, e);
            BarUI.Clear(dropDown.Items, null);
            if (e.Cancel) return false;
            FillCore(dropDown);
            return true;
        }
        internal abstract void FillCore(ToolStripDropDown dropDown);
        internal void RaiseCloseUp() { CloseUp?.Invoke(this, EventArgs.Empty); }

        public void ShowPopup(Point screenPoint)
        {
            DropDown?.Dispose();
            DropDown = new ToolStripDropDownMenu();
            DropDown.Closed += (s, e) => RaiseCloseUp();
            if (Fill(DropDown)) DropDown.Show(screenPoint);
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class PopupMenuBase : PopupControl
    {
        public PopupMenuBase() { }
        public PopupMenuBase(IContainer container) : base(container) { }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        internal override void FillCore(ToolStripDropDown dropDown)
        {
            BarUI.Fill(dropDown, ItemLinks, Ribbon?.FindForm() ?? Manager?.Form?.FindForm());
        }
    }

    public class PopupMenu : PopupMenuBase
    {
        public PopupMenu() { }
        public PopupMenu(IContainer container) : base(container) { }
    }

    /// <summary>Builds ToolStrip items for bar item links.</summary>
    internal static class BarUI
    {
        internal static void Clear(ToolStripItemCollection items, ToolStripItem keep)
        {
            foreach (ToolStripItem i in items.Cast<ToolStripItem>().ToList()) { items.Remove(i); if (i != keep) i.Dispose(); }
        }

        internal static void Fill(ToolStripDropDown dropDown, IEnumerable<BarItemLink> links, Form form)
        {
            Clear(dropDown.Items, null);
            foreach (BarItemLink link in links.ToList())
            {
                if (link.BeginGroup && dropDown.Items.Count > 0) dropDown.Items.Add(new ToolStripSeparator());
                if (link.Item is BarMdiChildrenListItem mdi) dropDown.Items.AddRange(mdi.CreateChildViews(form).ToArray());
                else dropDown.Items.Add(link.Item.CreateView(link, true));
            }
        }
    }
}

namespace DevExpress.XtraBars.ViewInfo
{
    public class BarLinkViewInfo
    {
        internal BarLinkViewInfo(Rectangle bounds) { Bounds = bounds; }
        public Rectangle Bounds { get; }
    }
}

namespace DevExpress.XtraBars.Docking2010.Customization
{
    public class FlyoutDialog : Form { }
}

namespace DevExpress.XtraBars.Commands
{
    /// <summary>A drop-down gallery shown from a bar button (the chart type and palette galleries).</summary>
    public class CommandBarGalleryDropDown : GalleryDropDown
    {
        public CommandBarGalleryDropDown() { }
        public CommandBarGalleryDropDown(IContainer container) : base(container) { }
    }
}

// Namespaces the code imports without using anything from them.
namespace DevExpress.XtraBars.Alerter { internal static class NamespaceDoc { } }
namespace DevExpress.XtraBars.Docking { internal static class NamespaceDoc { } }
namespace DevExpress.XtraBars.EditorActionService { internal static class NamespaceDoc { } }
namespace DevExpress.XtraBars.Helpers { internal static class NamespaceDoc { } }
namespace DevExpress.XtraBars.Localization { internal static class NamespaceDoc { } }
namespace DevExpress.XtraBars.ToastNotifications { internal static class NamespaceDoc { } }
