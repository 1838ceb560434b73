// Stand-in for DevExpress XtraEditors (XtraForm, labels, buttons, panels, split container, the edit controls and their
// repository items, editor buttons, painters): a small working replacement on WinForms; only the members this project
// calls. Each edit control wraps the matching WinForms control (TextBox, ComboBox, CheckBox, NumericUpDown,
// DateTimePicker) and raises EditValueChanging/EditValueChanged and its own events from it.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum ImageLocation { Default, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }
    public enum DropDownArrowStyle { Default, Show, SplitButton, Hide }

    public class XtraForm : Form
    {
        public XtraForm() { Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class XtraUserControl : UserControl
    {
        public XtraUserControl() { Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
            Appearance.Changed += (s, e) => ApplyAppearance();
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public string ToolTip { get; set; }
        void ApplyAppearance()
        {
            Appearance.ApplyTo(this);
            if (Appearance.Options.UseTextOptions)
                TextAlign = Appearance.TextOptions.HAlignment == HorzAlignment.Far ? ContentAlignment.TopRight
                    : Appearance.TextOptions.HAlignment == HorzAlignment.Center ? ContentAlignment.TopCenter : ContentAlignment.TopLeft;
        }
    }

    public class BaseButton : Button
    {
        public BorderStyles ButtonStyle { get; set; }
    }

    public class SimpleButton : BaseButton
    {
        ImageLocation imageLocation;
        public ImageLocation ImageLocation
        {
            get { return imageLocation; }
            set
            {
                imageLocation = value;
                ImageAlign = value == ImageLocation.MiddleLeft ? ContentAlignment.MiddleLeft : value == ImageLocation.MiddleRight ? ContentAlignment.MiddleRight : ContentAlignment.MiddleCenter;
                TextImageRelation = value == ImageLocation.MiddleLeft ? TextImageRelation.ImageBeforeText : value == ImageLocation.MiddleRight ? TextImageRelation.TextBeforeImage : TextImageRelation.Overlay;
            }
        }
    }

    /// <summary>A button that opens its drop-down control (a popup menu) under itself.</summary>
    public class DropDownButton : SimpleButton
    {
        public DropDownArrowStyle DropDownArrowStyle { get; set; }
        public PopupControl DropDownControl { get; set; }
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            DropDownControl?.ShowPopup(PointToScreen(new Point(0, Height)));
        }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public PanelControl() { Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A panel with a caption bar.</summary>
    public class GroupControl : PanelControl
    {
        public GroupControl()
        {
            Padding = new Padding(2, 22, 2, 2);
            AppearanceCaption.Changed += (s, e) => Invalidate();
        }
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle caption = new Rectangle(0, 0, Width - 1, 20);
            e.Graphics.FillRectangle(SystemBrushes.ControlLight, caption);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
            TextRenderer.DrawText(e.Graphics, Text, AppearanceCaption.Font ?? Font, caption, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
    }

    /// <summary>One side of a SplitContainerControl; it fills the WinForms splitter panel.</summary>
    public class SplitGroupPanel : Panel
    {
        readonly SplitContainer owner; readonly bool first;
        internal SplitGroupPanel(SplitContainer owner, bool first) { this.owner = owner; this.first = first; Dock = DockStyle.Fill; }
        public int MinSize
        {
            get { return first ? owner.Panel1MinSize : owner.Panel2MinSize; }
            set { if (first) owner.Panel1MinSize = value; else owner.Panel2MinSize = value; }
        }
    }

    public class SplitContainerControl : SplitContainer
    {
        public SplitContainerControl()
        {
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
            base.SplitterMoved += (s, e) => SplitterMoved?.Invoke(this, e);
            Panel1 = new SplitGroupPanel(this, true);
            Panel2 = new SplitGroupPanel(this, false);
            base.Panel1.Controls.Add(Panel1);
            base.Panel2.Controls.Add(Panel2);
        }
        public new SplitGroupPanel Panel1 { get; }
        public new SplitGroupPanel Panel2 { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public new event EventHandler SplitterMoved;

        public bool Horizontal { get { return Orientation == Orientation.Vertical; } set { Orientation = value ? Orientation.Vertical : Orientation.Horizontal; } }
        public int SplitterPosition
        {
            get { return SplitterDistance; }
            set { if (value > 0) SplitterDistance = value; }
        }
    }

    public class SeparatorControl : Control, ISupportInitialize
    {
        public SeparatorControl() { Height = 20; }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int y = Height / 2;
            e.Graphics.DrawLine(SystemPens.ControlDark, Padding.Left, y, Width - Padding.Right, y);
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// Base of the edit controls: hosts the WinForms control that does the editing, and raises EditValueChanging
    /// (which may cancel) and EditValueChanged when the value changes.
    /// </summary>
    public abstract class BaseEdit : Control
    {
        object editValue; bool syncing;
        internal readonly Control Inner;

        protected BaseEdit()
        {
            Inner = CreateInner();
            Inner.Dock = DockStyle.Fill;
            Controls.Add(Inner);
            Height = Inner.PreferredSize.Height;
            Inner.TextChanged += (s, e) => OnTextChanged(e);
            Inner.KeyDown += (s, e) => { OnKeyDown(e); PropertiesCore.RaiseKeyDown(this, e); };
            Inner.Validated += (s, e) => OnValidated(e);
        }

        internal abstract Control CreateInner();
        internal abstract RepositoryItem PropertiesCore { get; }
        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;

        public override string Text { get { return Inner.Text; } set { Inner.Text = value; } }
        public bool ReadOnly { get { return PropertiesCore.ReadOnly; } set { PropertiesCore.ReadOnly = value; OnPropertiesChanged(); } }

        public virtual object EditValue
        {
            get { return editValue; }
            set { SetEditValue(value, true); }
        }

        /// <summary>Sets the value; returns false when an EditValueChanging handler cancelled it.</summary>
        internal bool SetEditValue(object value, bool updateInner)
        {
            if (Equals(editValue, value)) return true;
            ChangingEventArgs e = new ChangingEventArgs(editValue, value);
            EditValueChanging?.Invoke(this, e);
            if (e.Cancel) { ShowValue(); return false; }
            editValue = e.NewValue;
            if (updateInner) ShowValue();
            OnEditValueChanged();
            return true;
        }

        protected virtual void OnEditValueChanged() { EditValueChanged?.Invoke(this, EventArgs.Empty); }

        /// <summary>Shows the current EditValue in the inner control without raising the change events again.</summary>
        internal void ShowValue()
        {
            if (syncing) return;
            syncing = true;
            try { ShowValueCore(editValue); } finally { syncing = false; }
        }
        internal abstract void ShowValueCore(object value);

        /// <summary>Called by the inner control when the user changed it.</summary>
        internal void InnerChanged(object value)
        {
            if (!syncing) SetEditValue(value, false);
        }

        internal virtual void OnPropertiesChanged() { }
    }

    public class TextEdit : BaseEdit
    {
        readonly RepositoryItemTextEdit properties;
        public TextEdit() : this(new RepositoryItemTextEdit()) { }
        internal TextEdit(RepositoryItemTextEdit properties) : base()
        {
            this.properties = properties;
            properties.Changed += (s, e) => OnPropertiesChanged();
            OnPropertiesChanged();
        }
        public RepositoryItemTextEdit Properties { get { return properties; } }
        internal override RepositoryItem PropertiesCore { get { return properties; } }
        internal override Control CreateInner()
        {
            TextBox t = new TextBox();
            t.TextChanged += (s, e) => InnerChanged(t.Text);
            return t;
        }
        internal override void ShowValueCore(object value) { Inner.Text = properties == null ? Convert.ToString(value) : properties.DisplayFormat.Format(value); }
        internal override void OnPropertiesChanged()
        {
            TextEditStyles style = (properties as RepositoryItemButtonEdit)?.TextEditStyle ?? TextEditStyles.Standard;
            if (Inner is TextBox t) { t.ReadOnly = properties.ReadOnly || style == TextEditStyles.DisableTextEditor; t.Visible = style != TextEditStyles.HideTextEditor; }
        }
    }

    /// <summary>A text edit with editor buttons; a click on one raises ButtonClick.</summary>
    public class ButtonEdit : TextEdit
    {
        readonly FlowLayoutPanel buttonsPanel = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, WrapContents = false, Margin = Padding.Empty };
        public ButtonEdit() : this(new RepositoryItemButtonEdit()) { }
        internal ButtonEdit(RepositoryItemButtonEdit properties) : base(properties)
        {
            Controls.Add(buttonsPanel);
            properties.Buttons.Changed += (s, e) => BuildButtons();
            BuildButtons();
        }
        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }
        public event ButtonPressedEventHandler ButtonClick;

        void BuildButtons()
        {
            buttonsPanel.Controls.Clear();
            foreach (EditorButton b in Properties.Buttons.Where(b => b.Visible))
            {
                EditorButton eb = b;
                Button btn = new Button { Text = eb.DisplayText, Image = eb.Image, Enabled = eb.Enabled, Width = eb.Width > 0 ? eb.Width : 22, Margin = Padding.Empty, Height = Height, AutoSize = eb.Width <= 0 && eb.DisplayText.Length > 1 };
                btn.Click += (s, e) => OnButtonClick(eb);
                buttonsPanel.Controls.Add(btn);
                if (eb.IsLeft) buttonsPanel.Controls.SetChildIndex(btn, 0);
            }
        }

        internal virtual void OnButtonClick(EditorButton button)
        {
            ButtonPressedEventArgs e = new ButtonPressedEventArgs(button);
            ButtonClick?.Invoke(this, e);
            Properties.RaiseButtonClick(this, e);
        }
    }

    public class ComboBoxEdit : ButtonEdit
    {
        public ComboBoxEdit() : this(new RepositoryItemComboBox()) { }
        internal ComboBoxEdit(RepositoryItemComboBox properties) : base(properties)
        {
            properties.ItemsChanged += (s, e) => FillItems();
            FillItems();
        }
        public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }
        internal ComboBox Combo { get { return (ComboBox)Inner; } }
        public event EventHandler SelectedIndexChanged;

        internal override Control CreateInner()
        {
            ComboBox c = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            c.SelectedIndexChanged += (s, e) =>
            {
                if (!InnerSelecting) InnerChanged(ItemValue(c.SelectedItem));
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            };
            c.TextChanged += (s, e) => { if (c.DropDownStyle == ComboBoxStyle.DropDown && c.SelectedIndex < 0) InnerChanged(c.Text); };
            c.DropDown += (s, e) => { CancelEventArgs q = new CancelEventArgs(); Properties.RaiseQueryPopUp(this, q); if (q.Cancel) c.DroppedDown = false; };
            return c;
        }

        internal bool InnerSelecting;
        internal virtual object ItemValue(object item) { return item; }
        internal virtual IEnumerable<object> ItemsForList() { return Properties.Items.Cast<object>(); }

        void FillItems()
        {
            InnerSelecting = true;
            try
            {
                Combo.Items.Clear();
                Combo.Items.AddRange(ItemsForList().ToArray());
                Combo.Sorted = Properties.Sorted;
            }
            finally { InnerSelecting = false; }
            ShowValue();
        }

        internal override void ShowValueCore(object value)
        {
            InnerSelecting = true;
            try
            {
                int i = -1;
                for (int k = 0; k < Combo.Items.Count; k++) if (Equals(ItemValue(Combo.Items[k]), value)) { i = k; break; }
                Combo.SelectedIndex = i;
                if (i < 0 && Combo.DropDownStyle == ComboBoxStyle.DropDown) Combo.Text = Convert.ToString(value);
            }
            finally { InnerSelecting = false; }
        }

        internal override void OnPropertiesChanged()
        {
            if (!(Inner is ComboBox c)) return;
            c.DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            c.Enabled = !Properties.ReadOnly;
        }

        public int SelectedIndex { get { return Combo.SelectedIndex; } set { Combo.SelectedIndex = value; } }
        public object SelectedItem
        {
            get { return Combo.SelectedItem; }
            set { Combo.SelectedItem = value; }
        }
    }

    public class ImageComboBoxEdit : ComboBoxEdit
    {
        public ImageComboBoxEdit() : base(new RepositoryItemImageComboBox()) { }
        public new RepositoryItemImageComboBox Properties { get { return (RepositoryItemImageComboBox)base.Properties; } }
        internal override object ItemValue(object item) { return (item as ImageComboBoxItem)?.Value; }
        internal override IEnumerable<object> ItemsForList() { return Properties.Items.Cast<object>(); }
        public new ImageComboBoxItem SelectedItem { get { return (ImageComboBoxItem)base.SelectedItem; } set { base.SelectedItem = value; } }
    }

    /// <summary>A combo box that remembers the texts entered in it (most recently used first).</summary>
    public class MRUEdit : ComboBoxEdit
    {
        public MRUEdit() : base(new RepositoryItemMRUEdit())
        {
            Combo.DropDownStyle = ComboBoxStyle.DropDown;
            Combo.Validated += (s, e) => AddMRUItem(Combo.Text);
        }
        public new RepositoryItemMRUEdit Properties { get { return (RepositoryItemMRUEdit)base.Properties; } }
        public event AddingMRUItemEventHandler AddingMRUItem;
        internal override void OnPropertiesChanged() { }

        void AddMRUItem(string text)
        {
            if (string.IsNullOrEmpty(text) || Properties.Items.Contains(text)) return;
            AddingMRUItemEventArgs e = new AddingMRUItemEventArgs(text);
            AddingMRUItem?.Invoke(this, e);
            if (!e.Cancel) Properties.Items.Insert(0, text);
        }
    }

    public class DateEdit : ButtonEdit
    {
        public DateEdit() : this(new RepositoryItemDateEdit()) { }
        internal DateEdit(RepositoryItemDateEdit properties) : base(properties) { }
        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }
        public DateTime DateTime { get { return EditValue is DateTime d ? d : DateTime.MinValue; } set { EditValue = value; } }

        /// <summary>A button click opens the calendar unless a QueryPopUp handler cancels it.</summary>
        internal override void OnButtonClick(EditorButton button)
        {
            base.OnButtonClick(button);
            CancelEventArgs q = new CancelEventArgs();
            Properties.RaiseQueryPopUp(this, q);
            if (q.Cancel) return;
            Inner.Focus();
            SendKeys.Send("%{DOWN}");
        }

        internal override Control CreateInner()
        {
            DateTimePicker p = new DateTimePicker { Format = DateTimePickerFormat.Short, ShowCheckBox = false };
            p.ValueChanged += (s, e) => InnerChanged(p.Value);
            p.DropDown += (s, e) =>
            {
                CancelEventArgs q = new CancelEventArgs();
                Properties.RaiseQueryPopUp(this, q);
                if (q.Cancel) SendKeys.Send("{ESC}");
            };
            return p;
        }
        internal override void ShowValueCore(object value)
        {
            DateTimePicker p = (DateTimePicker)Inner;
            if (value is DateTime d && d >= p.MinDate && d <= p.MaxDate) p.Value = d;
        }
        internal override void OnPropertiesChanged()
        {
            DateTimePicker p = (DateTimePicker)Inner;
            p.Enabled = !Properties.ReadOnly;
            p.Format = Properties.CalendarTimeEditing == DefaultBoolean.True ? DateTimePickerFormat.Custom : DateTimePickerFormat.Short;
            p.CustomFormat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " " + System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
        }
    }

    public class SpinEdit : BaseEdit
    {
        readonly RepositoryItemSpinEdit properties = new RepositoryItemSpinEdit();
        public SpinEdit()
        {
            properties.Changed += (s, e) => OnPropertiesChanged();
            OnPropertiesChanged();
            base.EditValue = 0m;
        }
        public RepositoryItemSpinEdit Properties { get { return properties; } }
        internal override RepositoryItem PropertiesCore { get { return properties; } }
        public event EventHandler ValueChanged;
        NumericUpDown Spin { get { return (NumericUpDown)Inner; } }

        public decimal Value { get { return Convert.ToDecimal(EditValue ?? 0m); } set { EditValue = value; } }
        public override object EditValue { get { return base.EditValue; } set { base.EditValue = value == null ? null : (object)Convert.ToDecimal(value); } }

        internal override Control CreateInner()
        {
            NumericUpDown n = new NumericUpDown { Minimum = decimal.MinValue, Maximum = decimal.MaxValue };
            n.ValueChanged += (s, e) => InnerChanged(n.Value);
            return n;
        }
        protected override void OnEditValueChanged() { base.OnEditValueChanged(); ValueChanged?.Invoke(this, EventArgs.Empty); }
        internal override void ShowValueCore(object value)
        {
            decimal v = Convert.ToDecimal(value ?? 0m);
            Spin.Value = Math.Max(Spin.Minimum, Math.Min(Spin.Maximum, v));
        }
        internal override void OnPropertiesChanged()
        {
            if (properties == null) return;
            Spin.DecimalPlaces = properties.IsFloatValue ? 2 : 0;
            Spin.Minimum = properties.MinValue;
            Spin.Maximum = properties.MaxValue > properties.MinValue ? properties.MaxValue : decimal.MaxValue;
            Spin.ReadOnly = properties.ReadOnly;
        }
    }

    public class CheckEdit : BaseEdit
    {
        readonly RepositoryItemCheckEdit properties = new RepositoryItemCheckEdit();
        public CheckEdit()
        {
            properties.Changed += (s, e) => Inner.Text = properties.Caption;
            base.EditValue = false;
        }
        public RepositoryItemCheckEdit Properties { get { return properties; } }
        internal override RepositoryItem PropertiesCore { get { return properties; } }
        public event EventHandler CheckedChanged;
        public bool Checked { get { return EditValue is bool b && b; } set { EditValue = value; } }
        internal override Control CreateInner()
        {
            CheckBox c = new CheckBox();
            c.CheckedChanged += (s, e) => InnerChanged(c.Checked);
            return c;
        }
        protected override void OnEditValueChanged() { base.OnEditValueChanged(); CheckedChanged?.Invoke(this, EventArgs.Empty); }
        internal override void ShowValueCore(object value) { ((CheckBox)Inner).Checked = value is bool b && b; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, OK, Plus, Minus, Undo, Redo, Delete, Search, Clear, Ellipsis, DropDown, Combo, SpinUp, SpinDown }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, ImageLocation imageLocation, Image image,
            KeyShortcut shortcut, AppearanceObject appearance, string toolTip, object tag, SuperToolTip superTip, bool enableImageTransparency)
        {
            Kind = kind; Caption = caption; Width = width; Enabled = enabled; Visible = visible; IsLeft = isLeft; Image = image; ToolTip = toolTip; Tag = tag;
        }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, ImageLocation imageLocation, Image image,
            string svgImage, KeyShortcut shortcut, AppearanceObject appearance, AppearanceObject appearanceHovered, AppearanceObject appearancePressed,
            AppearanceObject appearanceDisabled, string toolTip, object tag, SuperToolTip superTip, bool enableImageTransparency)
            : this(kind, caption, width, enabled, visible, isLeft, imageLocation, image, shortcut, appearance, toolTip, tag, superTip, enableImageTransparency) { }

        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; } = "";
        public int Width { get; set; } = -1;
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool IsLeft { get; set; }
        public Image Image { get; set; }
        public string ToolTip { get; set; }
        public object Tag { get; set; }

        internal string DisplayText
        {
            get
            {
                if (Image != null || Caption.Length > 0) return Caption;
                switch (Kind)
                {
                    case ButtonPredefines.Close: return "\u00d7";
                    case ButtonPredefines.Ellipsis: return "\u2026";
                    case ButtonPredefines.DropDown: case ButtonPredefines.Combo: return "\u25be";
                    case ButtonPredefines.Left: return "<";
                    case ButtonPredefines.Right: return ">";
                    default: return "";
                }
            }
        }
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        internal event EventHandler Changed;
        public void AddRange(EditorButton[] buttons) { foreach (EditorButton b in buttons) Add(b); }
        protected override void InsertItem(int index, EditorButton item) { base.InsertItem(index, item); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(this, EventArgs.Empty); }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; }
        public object NewValue { get; set; }
    }
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public class AddingMRUItemEventArgs : CancelEventArgs
    {
        public AddingMRUItemEventArgs(object item) { Item = item; }
        public object Item { get; }
    }
    public delegate void AddingMRUItemEventHandler(object sender, AddingMRUItemEventArgs e);

    public class ComboBoxItemCollection : Collection<object>
    {
        internal event EventHandler Changed;
        public void AddRange(object[] items) { foreach (object i in items) Add(i); }
        protected override void InsertItem(int index, object item) { base.InsertItem(index, item); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void SetItem(int index, object item) { base.SetItem(index, item); Changed?.Invoke(this, EventArgs.Empty); }
    }

    public class MRUEditItemCollection : ComboBoxItemCollection { }

    public class ImageComboBoxItem
    {
        public ImageComboBoxItem(string description, object value, int imageIndex) { Description = description; Value = value; ImageIndex = imageIndex; }
        public string Description { get; set; }
        public object Value { get; set; }
        public int ImageIndex { get; set; }
        public override string ToString() { return Description; }
    }

    public class ImageComboBoxItemCollection : ComboBoxItemCollection
    {
        public void Add(string description, object value, int imageIndex) { Add(new ImageComboBoxItem(description, value, imageIndex)); }
        public ImageComboBoxItem GetItem(object value) { return this.OfType<ImageComboBoxItem>().FirstOrDefault(i => Equals(i.Value, value)); }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public class MaskProperties
    {
        public string EditMask { get; set; } = "";
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public enum CalendarSelectionMode { Single, Multiple }

    /// <summary>The settings of an edit control; a repository item used by a bar edit item also builds that editor.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        bool readOnly;
        internal event EventHandler Changed;
        internal void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
        public string Name { get; set; }
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; OnChanged(); } }
        public bool AllowFocused { get; set; } = true;
        public bool AllowMouseWheel { get; set; } = true;
        public bool AutoHeight { get; set; } = true;
        public BorderStyles BorderStyle { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public event KeyEventHandler KeyDown;
        internal void RaiseKeyDown(object sender, KeyEventArgs e) { KeyDown?.Invoke(sender, e); }
        internal virtual BaseEdit CreateEditor() { throw new NotSupportedException(GetType().Name); }
        public void BeginInit() { }
        public void EndInit() { OnChanged(); }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public DevExpress.XtraEditors.Mask.MaskProperties Mask { get; } = new DevExpress.XtraEditors.Mask.MaskProperties();
        public string EditMask { get { return Mask.EditMask; } set { Mask.EditMask = value; } }
        internal override BaseEdit CreateEditor() { return new TextEdit(this); }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles textEditStyle;
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get { return textEditStyle; } set { textEditStyle = value; OnChanged(); } }
        public event ButtonPressedEventHandler ButtonClick;
        internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e) { ButtonClick?.Invoke(sender, e); }
        internal override BaseEdit CreateEditor() { return new ButtonEdit(this); }
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public DefaultBoolean AllowDropDownWhenReadOnly { get; set; }
        public AppearanceObject AppearanceDropDown { get; } = new AppearanceObject();
        public event CancelEventHandler QueryPopUp;
        internal void RaiseQueryPopUp(object sender, CancelEventArgs e) { QueryPopUp?.Invoke(sender, e); }
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit { }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public DefaultBoolean AllowNullInput { get; set; }
        DefaultBoolean calendarTimeEditing;
        public DefaultBoolean CalendarTimeEditing { get { return calendarTimeEditing; } set { calendarTimeEditing = value; OnChanged(); } }
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
        public CalendarSelectionMode SelectionMode { get; set; }
        internal override BaseEdit CreateEditor() { return new DateEdit(this); }
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        bool sorted;
        public RepositoryItemComboBox() : this(new ComboBoxItemCollection()) { }
        internal RepositoryItemComboBox(ComboBoxItemCollection items)
        {
            ItemsCore = items;
            items.Changed += (s, e) => ItemsChanged?.Invoke(this, e);
        }
        internal event EventHandler ItemsChanged;
        internal ComboBoxItemCollection ItemsCore { get; }
        public ComboBoxItemCollection Items { get { return ItemsCore; } }
        public bool Sorted { get { return sorted; } set { sorted = value; ItemsChanged?.Invoke(this, EventArgs.Empty); } }
        internal override BaseEdit CreateEditor() { return new ComboBoxEdit(this); }
    }

    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        public RepositoryItemImageComboBox() : base(new ImageComboBoxItemCollection()) { }
        public new ImageComboBoxItemCollection Items { get { return (ImageComboBoxItemCollection)ItemsCore; } }
        public object SmallImages { get; set; }
    }

    public class RepositoryItemMRUEdit : RepositoryItemComboBox
    {
        public RepositoryItemMRUEdit() : base(new MRUEditItemCollection()) { }
        public new MRUEditItemCollection Items { get { return (MRUEditItemCollection)ItemsCore; } }
        public bool AllowRemoveMRUItems { get; set; }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        bool isFloatValue = true; decimal minValue, maxValue;
        public bool IsFloatValue { get { return isFloatValue; } set { isFloatValue = value; OnChanged(); } }
        public decimal MinValue { get { return minValue; } set { minValue = value; OnChanged(); } }
        public decimal MaxValue { get { return maxValue; } set { maxValue = value; OnChanged(); } }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption = "";
        public string Caption { get { return caption; } set { caption = value; OnChanged(); } }
    }

    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) { foreach (RepositoryItem i in items) Add(i); }
    }
}

namespace DevExpress.XtraEditors.Drawing
{
    public class ControlGraphicsInfoArgs
    {
        public ControlGraphicsInfoArgs(Graphics graphics, Rectangle bounds) { Graphics = graphics; Bounds = bounds; }
        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
    }

    /// <summary>Paints an item: its background, a focus rectangle, and a custom border of PenWidth in the focus color.</summary>
    public class StyleEditPainter
    {
        public StyleEditPainter(UserLookAndFeel lookAndFeel) { }
        protected virtual int PenWidth { get { return 1; } }
        /// <summary>The corner radius of the custom border is the smaller side divided by Fraction.</summary>
        protected virtual int Fraction { get { return 10; } }
        protected virtual Color GetFocusColor(Color baseColor) { return baseColor; }

        public void Draw(ControlGraphicsInfoArgs info) { DrawContent(info); DrawFocusRect(info); }

        protected virtual void DrawContent(ControlGraphicsInfoArgs info) { info.Graphics.FillRectangle(SystemBrushes.Window, info.Bounds); }
        protected virtual void DrawFocusRect(ControlGraphicsInfoArgs info) { ControlPaint.DrawFocusRectangle(info.Graphics, info.Bounds); }

        protected void DrawCustomBorder(ControlGraphicsInfoArgs info)
        {
            Rectangle r = info.Bounds;
            r.Inflate(-PenWidth / 2 - 1, -PenWidth / 2 - 1);
            if (r.Width <= 0 || r.Height <= 0) return;
            int d = Math.Max(2, 2 * Math.Min(r.Width, r.Height) / Math.Max(1, Fraction));
            using (GraphicsPath path = new GraphicsPath())
            using (Pen pen = new Pen(GetFocusColor(SystemColors.Highlight), PenWidth))
            {
                path.AddArc(r.Left, r.Top, d, d, 180, 90);
                path.AddArc(r.Right - d, r.Top, d, d, 270, 90);
                path.AddArc(r.Right - d, r.Bottom - d, d, d, 0, 90);
                path.AddArc(r.Left, r.Bottom - d, d, d, 90, 90);
                path.CloseFigure();
                info.Graphics.DrawPath(pen, path);
            }
        }
    }
}

// Namespaces the code imports without using anything from them.
namespace DevExpress.XtraEditors.ApplicationService { internal static class NamespaceDoc { } }
namespace DevExpress.XtraEditors.CustomFilter { internal static class NamespaceDoc { } }
namespace DevExpress.XtraEditors.DXErrorProvider { internal static class NamespaceDoc { } }
namespace DevExpress.XtraEditors.Filtering { internal static class NamespaceDoc { } }
namespace DevExpress.XtraEditors.Popup { internal static class NamespaceDoc { } }
namespace DevExpress.XtraEditors.ViewInfo { internal static class NamespaceDoc { } }
