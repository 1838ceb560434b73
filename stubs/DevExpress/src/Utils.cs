// Stand-in for DevExpress.Utils (appearances, tool tips, image collections, serialization helpers), DevExpress.Images,
// DevExpress.LookAndFeel, DevExpress.Skins and DevExpress.Data: a small working replacement on WinForms/System.Drawing;
// only the members this project calls. Skin and look-and-feel calls are accepted and change nothing visible.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum Locations { Default, Left, Top, Right, Bottom }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    /// <summary>Colors and font of a DX element; the stand-in controls read it when they paint or lay out.</summary>
    public class AppearanceObject
    {
        Color backColor, foreColor; Font font;
        public event EventHandler Changed;
        public Color BackColor { get { return backColor; } set { backColor = value; Options.UseBackColor = true; OnChanged(); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; Options.UseForeColor = true; OnChanged(); } }
        public Font Font { get { return font; } set { font = value; Options.UseFont = true; OnChanged(); } }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }

        /// <summary>Copies the used settings onto a WinForms control.</summary>
        internal void ApplyTo(Control c)
        {
            if (Options.UseBackColor && !backColor.IsEmpty) c.BackColor = backColor;
            if (Options.UseForeColor && !foreColor.IsEmpty) c.ForeColor = foreColor;
            if (Options.UseFont && font != null) c.Font = font;
        }
    }

    public class SerializableAppearanceObject : AppearanceObject { }

    public class StateAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
    }

    public class FormatInfo
    {
        public string FormatString { get; set; } = "";
        public string Format(object value)
        {
            if (value is IFormattable f && !string.IsNullOrEmpty(FormatString)) return f.ToString(FormatString, null);
            return value == null ? "" : value.ToString();
        }
    }

    public class ToolTipItem
    {
        public string Text { get; set; }
    }

    public class ToolTipItemCollection : Collection<ToolTipItem>
    {
        public ToolTipItem Add(string text) { ToolTipItem item = new ToolTipItem { Text = text }; Add(item); return item; }
    }

    public class SuperToolTip
    {
        public ToolTipItemCollection Items { get; } = new ToolTipItemCollection();
        public override string ToString() { return string.Join(Environment.NewLine, System.Linq.Enumerable.Select(Items, i => i.Text)); }
    }

    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
    }

    /// <summary>Image list stream of a designer .resx; the project ships no .resx, so it carries no images.</summary>
    [Serializable]
    public class ImageCollectionStreamer
    {
        public ImageCollectionStreamer(ImageCollection owner) { }
    }

    public class ImageCollectionImages : Collection<Image>
    {
        readonly Dictionary<int, string> keys = new Dictionary<int, string>();
        public void SetKeyName(int index, string name) { keys[index] = name; }
        public string GetKeyName(int index) { string s; return keys.TryGetValue(index, out s) ? s : ""; }
    }

    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection() { }
        public ImageCollection(IContainer container) { container?.Add(this); }
        public Size ImageSize { get; set; } = new Size(16, 16);
        public ImageCollectionStreamer ImageStream { get; set; }
        public ImageCollectionImages Images { get; } = new ImageCollectionImages();
        public void AddImage(Image image) { Images.Add(image); }
        /// <summary>Inserts an image; when none is given, the image named by resourceName is taken from a registered assembly's Resources class.</summary>
        public void InsertImage(object image, string name, string resourceName, int index)
        {
            Insert(image as Image ?? FindResourceImage(resourceName), name, index);
        }
        /// <summary>Inserts an image; when none is given, the image of that name is taken from resourceType's static properties.</summary>
        public void InsertImage(Image image, string name, Type resourceType, int index)
        {
            Insert(image ?? resourceType?.GetProperty(System.IO.Path.GetFileNameWithoutExtension(name), System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic)?.GetValue(null) as Image, name, index);
        }
        void Insert(Image img, string name, int index)
        {
            if (index > Images.Count) index = Images.Count;
            Images.Insert(index, img);
            Images.SetKeyName(index, name);
        }
        public void RegisterAssemblies(string[] assemblies) { registered.AddRange(assemblies); }

        readonly List<string> registered = new List<string>();
        Image FindResourceImage(string resourceName)
        {
            string prop = System.IO.Path.GetFileNameWithoutExtension(resourceName ?? "");
            prop = prop.Substring(prop.LastIndexOf('.') + 1);
            foreach (string assemblyName in registered)
            {
                System.Reflection.Assembly a;
                try { a = System.Reflection.Assembly.Load(assemblyName); } catch (System.IO.IOException) { continue; }
                foreach (Type t in a.GetTypes())
                {
                    System.Reflection.PropertyInfo p = t.Name == "Resources" ? t.GetProperty(prop, System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic) : null;
                    if (p == null) continue;
                    try { if (p.GetValue(null) is Image img) return img; }
                    catch (System.Reflection.TargetInvocationException) { }
                }
            }
            return null;
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class OptionsLayoutBase { }
}

namespace DevExpress.Utils.Design
{
    public enum ImageType { Colored, Office2013, DevAV, Svg, DevAv = DevAV }
    public enum ImageSize { Size16x16, Size32x32 }
}

namespace DevExpress.Utils.Drawing
{
    public enum ImageLayoutMode { Default, Stretch, ZoomInside, ZoomOutside, Squeeze, MiddleCenter }
}

namespace DevExpress.Utils.Frames
{
    /// <summary>A note box: a panel that paints its text beside an optional arrow image.</summary>
    public class NotePanel : Panel
    {
        public Image ArrowImage { get; set; }
        public NotePanel() { BorderStyle = BorderStyle.FixedSingle; }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int x = 4;
            if (ArrowImage != null) { e.Graphics.DrawImage(ArrowImage, 4, 4); x += ArrowImage.Width + 4; }
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(x, 4, Width - x - 4, Height - 8), ForeColor, TextFormatFlags.WordBreak);
        }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
    }
}

namespace DevExpress.Utils.Serializing
{
    /// <summary>Marks a property that the layout serializer (XtraCharts.Native.ChartXmlSerializer) stores.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class XtraSerializablePropertyAttribute : Attribute { }

    public class XtraObjectInfo
    {
        public XtraObjectInfo(string name, object instance) { Name = name; Instance = instance; }
        public string Name { get; }
        public object Instance { get; }
    }
}

namespace DevExpress.Utils.Serializing.Helpers
{
    /// <summary>One stored property: its name, its text value and its child properties.</summary>
    public class XtraPropertyInfo
    {
        public XtraPropertyInfo(string name, object value) { Name = name; Value = value; }
        public string Name { get; }
        public object Value { get; set; }
        public XtraPropertyCollection ChildProperties { get; } = new XtraPropertyCollection();
        internal string TypeName;
        internal bool IsCollection;
    }

    public interface IXtraPropertyCollection : IEnumerable
    {
        XtraPropertyInfo this[string name] { get; }
    }

    public class XtraPropertyCollection : List<XtraPropertyInfo>, IXtraPropertyCollection
    {
        public XtraPropertyInfo this[string name] { get { return Find(p => p.Name == name); } }
    }

    /// <summary>Names the serialization context class the layout serializer uses for a control.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class SerializationContextAttribute : Attribute
    {
        public SerializationContextAttribute(Type contextType) { ContextType = contextType; }
        public Type ContextType { get; }
    }

    /// <summary>Writes stored property values back onto an object (see XtraCharts.Native.ChartXmlSerializer).</summary>
    public class DeserializeHelper
    {
        public void DeserializeObject(object obj, IXtraPropertyCollection store, OptionsLayoutBase options)
        {
            foreach (XtraPropertyInfo p in store) DevExpress.XtraCharts.Native.ChartXmlSerializer.SetValue(obj, p);
        }
    }
}

namespace DevExpress.Images
{
    /// <summary>The DX icon library; none of its images ship here, so a look-up by path finds nothing and a look-up by
    /// id (which the library always answers) gives a blank image of the asked size.</summary>
    public class ImageResourceCache
    {
        public static ImageResourceCache Default { get; } = new ImageResourceCache();
        public Image GetImage(string uri) { return null; }
        public Image GetImageById(string id, DevExpress.Utils.Design.ImageSize size, DevExpress.Utils.Design.ImageType type)
        { int side = size == DevExpress.Utils.Design.ImageSize.Size32x32 ? 32 : 16; return new Bitmap(side, side); }
    }
}

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public string SkinName { get; set; } = "";
        public Color SkinMaskColor { get; set; }
        public void SetSkinStyle(string skinName) { SkinName = skinName; }
    }
}

namespace DevExpress.Skins
{
    public class SkinPaddingEdges
    {
        public int Top { get; set; }
        public int Bottom { get; set; }
        public int Left { get; set; }
        public int Right { get; set; }
    }

    public class SkinSize { public Size MinSize { get; set; } }

    public class SkinImage
    {
        public Image Image { get; private set; }
        public void SetImage(Image image, Color transparent) { Image = image; }
    }

    public class SkinElement
    {
        public SkinImage Image { get; } = new SkinImage();
        public SkinSize Size { get; } = new SkinSize();
    }

    public class SkinColors
    {
        public Color this[string name] { get { return name == "Window" ? SystemColors.Window : SystemColors.Control; } }
    }

    public class Skin
    {
        readonly Dictionary<string, SkinElement> elements = new Dictionary<string, SkinElement>();
        public SkinColors Colors { get; } = new SkinColors();
        public SkinElement this[string name] { get { SkinElement e; if (!elements.TryGetValue(name, out e)) elements[name] = e = new SkinElement(); return e; } }
    }

    public static class CommonSkins
    {
        static readonly Skin skin = new Skin();
        public static Skin GetSkin(DevExpress.LookAndFeel.UserLookAndFeel lookAndFeel) { return skin; }
    }

    public static class RibbonSkins
    {
        public const string SkinFormApplicationButton = "FormApplicationButton";
        static readonly Skin skin = new Skin();
        public static Skin GetSkin(DevExpress.LookAndFeel.UserLookAndFeel lookAndFeel) { return skin; }
    }

    public static class SkinManager
    {
        public static void EnableFormSkins() { }
        public static void EnableMdiFormSkins() { }
    }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
}

// Namespaces the code imports without using anything from them.
namespace DevExpress.Data.Filtering { internal static class NamespaceDoc { } }
namespace DevExpress.Printing { internal static class NamespaceDoc { } }
namespace DevExpress.Utils.Menu { internal static class NamespaceDoc { } }
namespace DevExpress.Utils.Win { internal static class NamespaceDoc { } }
namespace DevExpress.Charts { internal static class NamespaceDoc { } }
