// Stand-in for DevExpress XtraCharts.Native (layout XML serializer and its deserialization context, view-type names and
// thumbnails, the wizard form base), XtraCharts.Wizard (ChartWizard, its pages and groups) and XtraCharts.UI (the chart
// bar controller and the ribbon chart-type/palette galleries): a small working replacement on WinForms; only the
// members this project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using DevExpress.Utils;
using DevExpress.Utils.Serializing;
using DevExpress.Utils.Serializing.Helpers;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraCharts.Wizard;

namespace DevExpress.XtraCharts.Native
{
    public enum SeriesViewImageType { Small, Large }

    /// <summary>The chart part of a ChartControl's layout: its series (settings, not points), Y-axis constant lines and strips, and palette.</summary>
    public class Chart
    {
        readonly ChartControl control;
        internal Chart(ChartControl control) { this.control = control; }
        public SeriesCollection Series { get { return control.Series; } }
        public ConstantLineCollection ConstantLines { get { return (control.Diagram as XYDiagram)?.AxisY.ConstantLines ?? new ConstantLineCollection(); } }
        public StripCollection Strips { get { return (control.Diagram as XYDiagram)?.AxisY.Strips ?? new StripCollection(); } }
        public string PaletteName { get { return control.PaletteName; } set { control.PaletteName = value; } }
    }

    public interface IChartContainer
    {
        Chart Chart { get; }
    }

    /// <summary>Restores the stored entries whose names match the objects being loaded.</summary>
    public class ChartSerializationContext
    {
        protected virtual void DeserializeObjectsCore(DeserializeHelper helper, IList objects, IXtraPropertyCollection store, OptionsLayoutBase options)
        {
            foreach (XtraObjectInfo info in objects)
                foreach (XtraPropertyInfo root in store)
                    foreach (XtraPropertyInfo child in root.ChildProperties)
                        if (child.Name == info.Name) helper.DeserializeObject(info.Instance, child.ChildProperties, options);
        }
        internal void Deserialize(IList objects, IXtraPropertyCollection store, OptionsLayoutBase options) { DeserializeObjectsCore(new DeserializeHelper(), objects, store, options); }
    }

    /// <summary>
    /// Writes objects' settings as XML (one element per property; lists as items with their type) and reads them back.
    /// Settings declared by the chart types are all stored; those of other classes only when marked [XtraSerializableProperty].
    /// </summary>
    public class ChartXmlSerializer
    {
        public void SerializeObjects(object root, XtraObjectInfo[] objects, Stream stream, string appName, OptionsLayoutBase options)
        {
            XElement xml = new XElement("XtraSerializer", new XAttribute("version", "1.0"), new XAttribute("application", appName ?? ""));
            foreach (XtraObjectInfo info in objects) xml.Add(WriteObject(info.Name, info.Instance));
            using (XmlWriter w = XmlWriter.Create(stream, new XmlWriterSettings { Indent = true, CloseOutput = false })) xml.WriteTo(w);
        }

        public void DeserializeObjects(object root, XtraObjectInfo[] objects, Stream stream, string appName, OptionsLayoutBase options)
        {
            XElement xml = XElement.Load(stream);
            XtraPropertyCollection store = new XtraPropertyCollection { Read(xml) };
            SerializationContextAttribute attr = root?.GetType().GetCustomAttribute<SerializationContextAttribute>(true);
            ChartSerializationContext context = attr != null ? (ChartSerializationContext)Activator.CreateInstance(attr.ContextType) : new ChartSerializationContext();
            context.Deserialize(objects, store, options);
        }

        static bool Stored(PropertyInfo p)
        {
            if (p.GetIndexParameters().Length > 0 || !p.CanRead) return false;
            if (p.GetCustomAttribute<XtraSerializablePropertyAttribute>() != null) return true;
            return p.DeclaringType.Assembly == typeof(ChartXmlSerializer).Assembly && !typeof(Control).IsAssignableFrom(p.DeclaringType) && p.GetCustomAttribute<BrowsableAttribute>()?.Browsable != false
                && p.GetCustomAttribute<DesignerSerializationVisibilityAttribute>()?.Visibility != DesignerSerializationVisibility.Hidden
                && p.PropertyType != typeof(Legend) && p.PropertyType != typeof(SeriesViewBase);
        }

        static bool IsSimple(Type t) { return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime) || t == typeof(Color) || t == typeof(Font) || t == typeof(Guid); }

        static XElement WriteObject(string name, object obj)
        {
            XElement e = new XElement("property", new XAttribute("name", name));
            if (obj == null) { e.Add(new XAttribute("isnull", "true")); return e; }
            Type t = obj.GetType();
            if (IsSimple(t)) { e.Add(new XAttribute("type", t.AssemblyQualifiedName), ToText(obj)); return e; }
            if (obj is IList list)
            {
                e.Add(new XAttribute("iscollection", "true"));
                int i = 0;
                foreach (object item in list) { XElement x = WriteObject("Item" + ++i, item); x.SetAttributeValue("type", item?.GetType().AssemblyQualifiedName); e.Add(x); }
                return e;
            }
            foreach (PropertyInfo p in t.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(Stored))
            {
                object v = p.GetValue(obj);
                if (v == null && !p.CanWrite) continue;
                XElement child = WriteObject(p.Name, v);
                if (v != null && IsSimple(v.GetType()) && p.PropertyType == typeof(object)) child.SetAttributeValue("type", v.GetType().AssemblyQualifiedName);
                e.Add(child);
            }
            if (obj is Series s) e.Add(new XElement("property", new XAttribute("name", "View"), s.View.ViewType.ToString()));
            return e;
        }

        static string ToText(object v)
        {
            if (v is DateTime d) return d.ToString("o", CultureInfo.InvariantCulture);
            return TypeDescriptor.GetConverter(v.GetType()).ConvertToInvariantString(v);
        }

        static XtraPropertyInfo Read(XElement e)
        {
            bool hasChildren = e.Elements().Any();
            XtraPropertyInfo p = new XtraPropertyInfo((string)e.Attribute("name") ?? e.Name.LocalName, (string)e.Attribute("isnull") == "true" || hasChildren ? null : e.Value)
            {
                TypeName = (string)e.Attribute("type"),
                IsCollection = (string)e.Attribute("iscollection") == "true",
            };
            foreach (XElement c in e.Elements()) p.ChildProperties.Add(Read(c));
            return p;
        }

        static object FromText(string text, Type t)
        {
            if (t == typeof(DateTime)) return DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            return TypeDescriptor.GetConverter(t).ConvertFromInvariantString(text);
        }

        static object Create(Type t)
        {
            ConstructorInfo c = t.GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null);
            return c != null ? c.Invoke(null) : FormatterServices.GetUninitializedObject(t);
        }

        /// <summary>Sets one stored property on an object (used by DeserializeHelper).</summary>
        internal static void SetValue(object obj, XtraPropertyInfo info)
        {
            if (obj is Series s && info.Name == "View" && info.Value is string vt) { s.ChangeView((ViewType)Enum.Parse(typeof(ViewType), vt)); return; }
            PropertyInfo p = obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(x => x.Name == info.Name && x.GetIndexParameters().Length == 0);
            if (p == null) return;
            Type declared = info.TypeName != null ? Type.GetType(info.TypeName, false) ?? p.PropertyType : p.PropertyType;
            if (info.IsCollection)
            {
                IList list = p.GetValue(obj) as IList;
                if ((list == null || list.IsFixedSize) && p.CanWrite && !p.PropertyType.IsArray) { list = (IList)Create(p.PropertyType); p.SetValue(obj, list); }
                if (list == null || list.IsFixedSize) return;
                list.Clear();
                Type itemType = p.PropertyType.IsGenericType ? p.PropertyType.GetGenericArguments()[0] : typeof(object);
                foreach (XtraPropertyInfo item in info.ChildProperties)
                {
                    Type t = item.TypeName != null ? Type.GetType(item.TypeName, false) ?? itemType : itemType;
                    list.Add(ReadObject(item, t));
                }
                return;
            }
            if (info.ChildProperties.Count > 0)
            {
                object target = p.GetValue(obj);
                if (target == null && p.CanWrite) { target = Create(declared); p.SetValue(obj, target); }
                if (target != null) foreach (XtraPropertyInfo c in info.ChildProperties) SetValue(target, c);
                return;
            }
            if (info.Value == null || !p.CanWrite) return;
            p.SetValue(obj, FromText(info.Value.ToString(), declared == typeof(object) ? typeof(string) : declared));
        }

        static object ReadObject(XtraPropertyInfo info, Type t)
        {
            if (info.ChildProperties.Count == 0 && info.Value == null) return null;
            if (IsSimple(t)) return FromText(info.Value.ToString(), t);
            object o = Create(t);
            foreach (XtraPropertyInfo c in info.ChildProperties) SetValue(o, c);
            return o;
        }
    }

    public static class SeriesViewFactory
    {
        public static ViewType GetViewType(SeriesViewBase view) { return view.ViewType; }
        /// <summary>The display name of a view type: its words separated ("StackedBar3D" gives "Stacked Bar 3D").</summary>
        public static string GetStringID(ViewType viewType) { return Regex.Replace(viewType.ToString(), "(?<=[a-z])(?=[A-Z0-9])|(?<=[0-9])(?=[A-Z][a-z])", " "); }
    }

    /// <summary>Draws a small thumbnail of a view type: the picture of two short sample series drawn in that style.</summary>
    public static class ImageResourcesUtils
    {
        public static Image GetImageFromResources(SeriesViewBase view, SeriesViewImageType imageType)
        {
            int size = imageType == SeriesViewImageType.Small ? 64 : 128;
            using (ChartControl chart = new ChartControl { Size = new Size(size * 2, size * 2), PaletteName = "Office" })
            {
                chart.Legend.Visibility = DefaultBoolean.False;
                chart.CrosshairEnabled = DefaultBoolean.False;
                double[][] data = { new double[] { 3, 5, 4, 6 }, new double[] { 2, 3, 5, 4 } };
                for (int k = 0; k < 2; k++)
                {
                    Series s = new Series("", view.ViewType);
                    for (int i = 0; i < 4; i++) s.Points.Add(new SeriesPoint("ABCD".Substring(i, 1), data[k][i]));
                    chart.Series.Add(s);
                }
                using (Bitmap big = chart.RenderImage())
                {
                    Bitmap small = new Bitmap(size, size);
                    using (Graphics g = Graphics.FromImage(small)) g.DrawImage(big, 0, 0, size, size);
                    return small;
                }
            }
        }
    }

    /// <summary>The wizard window; ChartWizard builds one.</summary>
    public class WizardFormBase : Form
    {
        internal Action NextPage;
        public void SelectNextPage() { NextPage?.Invoke(); }
    }
}

namespace DevExpress.XtraCharts.Wizard
{
    public class InitializePageEventArgs : EventArgs
    {
        internal InitializePageEventArgs(ChartControl chart, WizardControlBase control) { Chart = chart; Control = control; }
        public ChartControl Chart { get; set; }
        public WizardControlBase Control { get; }
    }
    public delegate void InitializePageEventHandler(object sender, InitializePageEventArgs e);

    public class ApplyChangesEventArgs : EventArgs
    {
        internal ApplyChangesEventArgs(WizardControlBase control) { Control = control; }
        public WizardControlBase Control { get; }
    }
    public delegate void ApplyChangesEventHandler(object sender, ApplyChangesEventArgs e);

    /// <summary>The content of a wizard page; CurrentChartControl is the chart the page shows.</summary>
    public class WizardControlBase : DevExpress.XtraEditors.XtraUserControl
    {
        public ChartControl CurrentChartControl { get { return Find(this); } }
        static ChartControl Find(Control parent)
        {
            foreach (Control c in parent.Controls) { if (c is ChartControl ch) return ch; ChartControl inner = Find(c); if (inner != null) return inner; }
            return null;
        }
    }

    public class WizardPage
    {
        internal WizardPage(Type controlType, string caption, string header, string description, Image image)
        {
            ControlType = controlType; Caption = caption; Header = header; Description = description; Image = image;
        }
        internal Type ControlType { get; }
        public string Caption { get; }
        public string Header { get; }
        public string Description { get; }
        public Image Image { get; }
        public event InitializePageEventHandler InitializePage;
        public event ApplyChangesEventHandler ApplyChanges;
        internal void RaiseInitializePage(InitializePageEventArgs e) { InitializePage?.Invoke(this, e); }
        internal void RaiseApplyChanges(ApplyChangesEventArgs e) { ApplyChanges?.Invoke(this, e); }
    }

    public class WizardGroup
    {
        List<WizardPage> pages = new List<WizardPage>();
        internal WizardGroup(string caption) { Caption = caption; }
        public string Caption { get; }
        public WizardPage[] Pages { get { return pages.ToArray(); } set { pages = new List<WizardPage>(value ?? new WizardPage[0]); } }
        public WizardPage RegisterPage(Type controlType, string caption, string header, string description, Image image)
        {
            WizardPage page = new WizardPage(controlType, caption, header, description, image);
            pages.Add(page);
            return page;
        }
        public void UnregisterPage(WizardPage page) { pages.Remove(page); }
    }

    /// <summary>The stock pages: a list of view types (Chart Type) or palettes (Appearance), or a property grid of the series.</summary>
    internal class StockWizardPage : WizardControlBase
    {
        internal StockWizardPage(string kind)
        {
            ChartControl chart = new ChartControl { Dock = DockStyle.Fill };
            Control editor;
            if (kind == "Chart Type" || kind == "Appearance")
            {
                ListBox list = new ListBox { Dock = DockStyle.Right, Width = 200 };
                if (kind == "Chart Type") list.Items.AddRange(Enum.GetNames(typeof(ViewType)));
                else list.Items.AddRange(ChartControl.Palettes.Keys.ToArray());
                list.SelectedIndexChanged += (s, e) =>
                {
                    if (list.SelectedItem == null) return;
                    if (kind == "Appearance") chart.PaletteName = (string)list.SelectedItem;
                    else foreach (Series series in chart.Series) series.ChangeView((ViewType)Enum.Parse(typeof(ViewType), (string)list.SelectedItem));
                };
                editor = list;
            }
            else
            {
                PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Right, Width = 300 };
                Load += (s, e) => grid.SelectedObjects = chart.Series.Cast<object>().ToArray();
                grid.PropertyValueChanged += (s, e) => chart.Invalidate();
                editor = grid;
            }
            Controls.Add(chart);
            Controls.Add(editor);
        }
    }

    /// <summary>
    /// The chart wizard: a dialog that edits a copy of the chart page by page. Each page's control is created when it is
    /// shown; InitializePage lets the caller pick the page's chart, ApplyChanges runs when the page is left, and Finish
    /// copies the result back to the chart.
    /// </summary>
    public class ChartWizard
    {
        readonly ChartControl chart;
        Rectangle? bounds;

        public ChartWizard(ChartControl chart)
        {
            this.chart = chart;
            WizardGroup construction = new WizardGroup("Construction");
            foreach (string name in new[] { "Chart Type", "Appearance", "Series", "Data" })
                construction.RegisterPage(typeof(StockWizardPage), name, name, "", SystemIcons.Information.ToBitmap());
            Groups.Add(construction);
        }

        public string Caption { get; set; } = "Chart Wizard";
        public Icon Icon { get; set; }
        public List<WizardGroup> Groups { get; } = new List<WizardGroup>();
        public double SplitterPositionPercentage { get; set; } = 50;

        public void LoadLayoutFromRegistry(string path)
        {
            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(path))
            {
                string s = key?.GetValue("ChartWizardBounds") as string;
                if (s != null) bounds = (Rectangle)new RectangleConverter().ConvertFromInvariantString(s);
                if (key?.GetValue("ChartWizardSplitter") is string sp) SplitterPositionPercentage = double.Parse(sp, CultureInfo.InvariantCulture);
            }
        }

        public void SaveLayoutToRegistry(string path)
        {
            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(path))
            {
                if (bounds.HasValue) key.SetValue("ChartWizardBounds", new RectangleConverter().ConvertToInvariantString(bounds.Value));
                key.SetValue("ChartWizardSplitter", SplitterPositionPercentage.ToString(CultureInfo.InvariantCulture));
            }
        }

        public DialogResult ShowDialog()
        {
            ChartControl working = (ChartControl)Activator.CreateInstance(chart.GetType());
            working.CopyFrom(chart);
            List<WizardPage> pages = Groups.SelectMany(g => g.Pages).ToList();
            using (DevExpress.XtraCharts.Native.WizardFormBase form = new DevExpress.XtraCharts.Native.WizardFormBase { Text = Caption, Icon = Icon, Size = new Size(1000, 700), StartPosition = FormStartPosition.CenterParent })
            {
                if (bounds.HasValue) { form.StartPosition = FormStartPosition.Manual; form.Bounds = bounds.Value; }
                ListBox list = new ListBox { Dock = DockStyle.Left, Width = 160, IntegralHeight = false };
                list.Items.AddRange(pages.Select(p => (object)p.Caption).ToArray());
                Label header = new Label { Dock = DockStyle.Top, Height = 48, Font = new Font(form.Font.FontFamily, 10f) };
                Panel content = new Panel { Dock = DockStyle.Fill };
                FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel }, finish = new Button { Text = "Finish" };
                Button next = new Button { Text = "Next >" }, back = new Button { Text = "< Back" };
                buttons.Controls.AddRange(new Control[] { cancel, finish, next, back });
                form.Controls.Add(content); form.Controls.Add(header); form.Controls.Add(list); form.Controls.Add(buttons);
                form.CancelButton = cancel;

                int current = -1; WizardControlBase control = null; ChartControl pageChart = null;
                Action leave = () =>
                {
                    if (control == null) return;
                    pages[current].RaiseApplyChanges(new ApplyChangesEventArgs(control));
                    if (pageChart != null && pageChart != working) working.CopyFrom(pageChart);
                    content.Controls.Remove(control);
                    control.Dispose();
                    control = null;
                };
                Action<int> show = i =>
                {
                    if (i < 0 || i >= pages.Count || i == current) return;
                    leave();
                    current = i;
                    WizardPage page = pages[i];
                    control = page.ControlType == typeof(StockWizardPage) ? new StockWizardPage(page.Caption) : (WizardControlBase)Activator.CreateInstance(page.ControlType);
                    InitializePageEventArgs e = new InitializePageEventArgs(working, control);
                    page.RaiseInitializePage(e);
                    pageChart = e.Chart ?? control.CurrentChartControl;
                    if (pageChart != null && pageChart != working) pageChart.CopyFrom(working);
                    header.Text = page.Header + Environment.NewLine + page.Description;
                    control.Dock = DockStyle.Fill;
                    content.Controls.Add(control);
                    list.SelectedIndex = i;
                    back.Enabled = i > 0; next.Enabled = i < pages.Count - 1;
                };
                form.NextPage = () => show(current + 1);
                list.SelectedIndexChanged += (s, e) => show(list.SelectedIndex);
                next.Click += (s, e) => show(current + 1);
                back.Click += (s, e) => show(current - 1);
                finish.Click += (s, e) => { leave(); chart.CopyFrom(working); form.DialogResult = DialogResult.OK; };
                form.Load += (s, e) => show(0);
                DialogResult result = form.ShowDialog();
                bounds = form.Bounds;
                return result;
            }
        }
    }
}

namespace DevExpress.XtraCharts.UI
{
    public class ChartBarItemCollection : System.Collections.ObjectModel.Collection<BarItem>
    {
        readonly ChartBarController owner;
        internal ChartBarItemCollection(ChartBarController owner) { this.owner = owner; }
        protected override void InsertItem(int index, BarItem item)
        {
            base.InsertItem(index, item);
            if (item is BarBaseButtonItem b && b.DropDownControl is GalleryDropDown g) owner.Attach(item, g);
        }
    }

    /// <summary>Connects the ribbon chart commands to a chart: a gallery item click applies its command to Control.</summary>
    public class ChartBarController : Component, ISupportInitialize
    {
        public ChartBarController() { BarItems = new ChartBarItemCollection(this); }
        public ChartBarItemCollection BarItems { get; }
        public ChartControl Control { get; set; }

        internal void Attach(BarItem item, GalleryDropDown dropDown)
        {
            dropDown.CommandTarget = this;
            if (item is ChangePaletteGalleryBaseItem && dropDown.Gallery.Groups.Count == 0)
            {
                GalleryItemGroup group = new GalleryItemGroup { Caption = "Palettes" };
                foreach (string name in ChartControl.Palettes.Keys) group.Items.Add(new GalleryItem { Caption = name });
                dropDown.Gallery.Groups.Add(group);
            }
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A ribbon button whose only action is its drop-down gallery.</summary>
    public class ChartCommandBarButtonItem : BarButtonItem
    {
        internal override bool IsCommandDropDown { get { return true; } }
    }
    public class CreateBarBaseItem : ChartCommandBarButtonItem { }
    public class ChangePaletteGalleryBaseItem : ChartCommandBarButtonItem { }
    public class ChangeAppearanceGalleryBaseBarManagerItem : ChartCommandBarButtonItem { }

    /// <summary>A gallery item that changes the view of every series of the controller's chart to the view type its class names.</summary>
    public class ChartCommandGalleryItem : GalleryItem
    {
        public ChartCommandGalleryItem() { Caption = DevExpress.XtraCharts.Native.SeriesViewFactory.GetStringID(ViewType) + (Rotated ? " (Rotated)" : ""); }
        string Core { get { return GetType().Name.Replace("Create", "").Replace("ChartItem", ""); } }
        internal bool Rotated { get { return Core.StartsWith("Rotated"); } }
        internal ViewType ViewType
        {
            get { return (ViewType)Enum.Parse(typeof(ViewType), Regex.Replace(Core, "^(Rotated|Cone|Cylinder|Pyramid)", "")); }
        }
        internal override void Execute(GalleryDropDown owner)
        {
            ChartControl chart = (owner.CommandTarget as ChartBarController)?.Control;
            if (chart == null) return;
            foreach (Series s in chart.Series) s.ChangeView(ViewType);
            if (chart.Diagram is XYDiagram xy) xy.Rotated = Rotated;
        }
    }

    public class ChartControlCommandGalleryItemGroup : GalleryItemGroup
    {
        public ChartControlCommandGalleryItemGroup() { Caption = Regex.Replace(GetType().Name.Replace("ChartControlCommandGalleryItemGroup", ""), "^(\\d)D", "$1-D "); }
    }
    public class ChartControlCommandGalleryItemGroup2DArea : ChartControlCommandGalleryItemGroup { }
    public class ChartControlCommandGalleryItemGroup2DBar : ChartControlCommandGalleryItemGroup { }
    public class ChartControlCommandGalleryItemGroup2DColumn : ChartControlCommandGalleryItemGroup { }
    public class ChartControlCommandGalleryItemGroup2DLine : ChartControlCommandGalleryItemGroup { }
    public class ChartControlCommandGalleryItemGroup2DPie : ChartControlCommandGalleryItemGroup { }
    public class ChartControlCommandGalleryItemGroup3DArea : ChartControlCommandGalleryItemGroup { }
    public class ChartControlCommandGalleryItemGroup3DColumn : ChartControlCommandGalleryItemGroup { }
    public class ChartControlCommandGalleryItemGroup3DLine : ChartControlCommandGalleryItemGroup { }
    public class ChartControlCommandGalleryItemGroup3DPie : ChartControlCommandGalleryItemGroup { }
    public class ChartControlCommandGalleryItemGroupConeColumn : ChartControlCommandGalleryItemGroup { }
    public class ChartControlCommandGalleryItemGroupCylinderColumn : ChartControlCommandGalleryItemGroup { }
    public class ChartControlCommandGalleryItemGroupFunnel : ChartControlCommandGalleryItemGroup { }
    public class ChartControlCommandGalleryItemGroupPoint : ChartControlCommandGalleryItemGroup { }
    public class ChartControlCommandGalleryItemGroupPyramidColumn : ChartControlCommandGalleryItemGroup { }
    public class ChartControlCommandGalleryItemGroupRadar : ChartControlCommandGalleryItemGroup { }

    public class CreateArea3DChartItem : ChartCommandGalleryItem { }
    public class CreateAreaChartItem : ChartCommandGalleryItem { }
    public class CreateBar3DChartItem : ChartCommandGalleryItem { }
    public class CreateBarChartItem : ChartCommandGalleryItem { }
    public class CreateBubbleChartItem : ChartCommandGalleryItem { }
    public class CreateConeBar3DChartItem : ChartCommandGalleryItem { }
    public class CreateConeFullStackedBar3DChartItem : ChartCommandGalleryItem { }
    public class CreateConeManhattanBarChartItem : ChartCommandGalleryItem { }
    public class CreateConeSideBySideFullStackedBar3DChartItem : ChartCommandGalleryItem { }
    public class CreateConeSideBySideStackedBar3DChartItem : ChartCommandGalleryItem { }
    public class CreateConeStackedBar3DChartItem : ChartCommandGalleryItem { }
    public class CreateCylinderBar3DChartItem : ChartCommandGalleryItem { }
    public class CreateCylinderFullStackedBar3DChartItem : ChartCommandGalleryItem { }
    public class CreateCylinderManhattanBarChartItem : ChartCommandGalleryItem { }
    public class CreateCylinderSideBySideFullStackedBar3DChartItem : ChartCommandGalleryItem { }
    public class CreateCylinderSideBySideStackedBar3DChartItem : ChartCommandGalleryItem { }
    public class CreateCylinderStackedBar3DChartItem : ChartCommandGalleryItem { }
    public class CreateDoughnut3DChartItem : ChartCommandGalleryItem { }
    public class CreateDoughnutChartItem : ChartCommandGalleryItem { }
    public class CreateFullStackedArea3DChartItem : ChartCommandGalleryItem { }
    public class CreateFullStackedAreaChartItem : ChartCommandGalleryItem { }
    public class CreateFullStackedBar3DChartItem : ChartCommandGalleryItem { }
    public class CreateFullStackedBarChartItem : ChartCommandGalleryItem { }
    public class CreateFullStackedLine3DChartItem : ChartCommandGalleryItem { }
    public class CreateFullStackedLineChartItem : ChartCommandGalleryItem { }
    public class CreateFullStackedSplineArea3DChartItem : ChartCommandGalleryItem { }
    public class CreateFullStackedSplineAreaChartItem : ChartCommandGalleryItem { }
    public class CreateFullStackedStepAreaChartItem : ChartCommandGalleryItem { }
    public class CreateFunnel3DChartItem : ChartCommandGalleryItem { }
    public class CreateFunnelChartItem : ChartCommandGalleryItem { }
    public class CreateLine3DChartItem : ChartCommandGalleryItem { }
    public class CreateLineChartItem : ChartCommandGalleryItem { }
    public class CreateManhattanBarChartItem : ChartCommandGalleryItem { }
    public class CreateNestedDoughnutChartItem : ChartCommandGalleryItem { }
    public class CreatePie3DChartItem : ChartCommandGalleryItem { }
    public class CreatePieChartItem : ChartCommandGalleryItem { }
    public class CreatePointChartItem : ChartCommandGalleryItem { }
    public class CreatePyramidBar3DChartItem : ChartCommandGalleryItem { }
    public class CreatePyramidFullStackedBar3DChartItem : ChartCommandGalleryItem { }
    public class CreatePyramidManhattanBarChartItem : ChartCommandGalleryItem { }
    public class CreatePyramidSideBySideFullStackedBar3DChartItem : ChartCommandGalleryItem { }
    public class CreatePyramidSideBySideStackedBar3DChartItem : ChartCommandGalleryItem { }
    public class CreatePyramidStackedBar3DChartItem : ChartCommandGalleryItem { }
    public class CreateRadarAreaChartItem : ChartCommandGalleryItem { }
    public class CreateRadarLineChartItem : ChartCommandGalleryItem { }
    public class CreateRadarPointChartItem : ChartCommandGalleryItem { }
    public class CreateRotatedBarChartItem : ChartCommandGalleryItem { }
    public class CreateRotatedFullStackedBarChartItem : ChartCommandGalleryItem { }
    public class CreateRotatedSideBySideFullStackedBarChartItem : ChartCommandGalleryItem { }
    public class CreateRotatedSideBySideStackedBarChartItem : ChartCommandGalleryItem { }
    public class CreateRotatedStackedBarChartItem : ChartCommandGalleryItem { }
    public class CreateSideBySideFullStackedBar3DChartItem : ChartCommandGalleryItem { }
    public class CreateSideBySideFullStackedBarChartItem : ChartCommandGalleryItem { }
    public class CreateSideBySideStackedBar3DChartItem : ChartCommandGalleryItem { }
    public class CreateSideBySideStackedBarChartItem : ChartCommandGalleryItem { }
    public class CreateSpline3DChartItem : ChartCommandGalleryItem { }
    public class CreateSplineArea3DChartItem : ChartCommandGalleryItem { }
    public class CreateSplineAreaChartItem : ChartCommandGalleryItem { }
    public class CreateSplineChartItem : ChartCommandGalleryItem { }
    public class CreateStackedArea3DChartItem : ChartCommandGalleryItem { }
    public class CreateStackedAreaChartItem : ChartCommandGalleryItem { }
    public class CreateStackedBar3DChartItem : ChartCommandGalleryItem { }
    public class CreateStackedBarChartItem : ChartCommandGalleryItem { }
    public class CreateStackedLine3DChartItem : ChartCommandGalleryItem { }
    public class CreateStackedLineChartItem : ChartCommandGalleryItem { }
    public class CreateStackedSplineArea3DChartItem : ChartCommandGalleryItem { }
    public class CreateStackedSplineAreaChartItem : ChartCommandGalleryItem { }
    public class CreateStackedStepAreaChartItem : ChartCommandGalleryItem { }
    public class CreateStepArea3DChartItem : ChartCommandGalleryItem { }
    public class CreateStepAreaChartItem : ChartCommandGalleryItem { }
    public class CreateStepLine3DChartItem : ChartCommandGalleryItem { }
    public class CreateStepLineChartItem : ChartCommandGalleryItem { }
}

// Namespaces the code imports without using anything from them.
namespace DevExpress.XtraCharts.Commands { internal static class NamespaceDoc { } }
