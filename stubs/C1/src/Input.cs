// Stand-in for the small ComponentOne controls the project uses: C1NumericEdit (C1.Win.C1Input, a TextBox that
// holds a typed number and drops down a calculator form), C1SuperLabel (C1.Win.C1SuperTooltip, a Label that draws
// simple HTML: spans with colour, <br>) and C1Editor (C1.Win.C1Editor, a RichTextBox that shows an XHTML document).
// Small working replacements; only the members this project calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

namespace C1.Win.C1Input
{
    [Flags] public enum DropDownControlButtonFlags { None = 0, DropDown = 1 }
    public enum FormatTypeEnum { DefaultFormat, GeneralNumber }

    public class Calculator { public string StoredFormat { get; set; } = ""; }

    /// <summary>The drop-down calculator: type a number or a simple expression, Enter stores it in the edit.</summary>
    public class DropDownForm : Form
    {
        internal readonly TextBox Input = new TextBox { Dock = DockStyle.Fill };
        internal DropDownForm()
        {
            FormBorderStyle = FormBorderStyle.None; ShowInTaskbar = false; StartPosition = FormStartPosition.Manual;
            KeyPreview = true; Size = new Size(160, 24);
            Controls.Add(Input);
        }
    }

    public class C1NumericEdit : TextBox
    {
        DropDownForm dropDown;
        public bool AcceptsEscape { get; set; } = true;
        public Calculator Calculator { get; } = new Calculator();
        public Type DataType { get; set; } = typeof(double);
        public FormatTypeEnum FormatType { get; set; }
        public bool ShowUpDownButtons { get; set; }
        public bool UseColumnStyles { get; set; }
        public DropDownControlButtonFlags VisibleButtons { get; set; } = DropDownControlButtonFlags.DropDown;
        public C1.Win.C1FlexGrid.VisualStyle VisualStyle { get; set; }
        public event CancelEventHandler BeforeDropDownOpen;
        public event EventHandler DropDownOpened, DropDownClosed;

        public DropDownForm DropDownForm => dropDown ?? (dropDown = CreateDropDown());

        DropDownForm CreateDropDown()
        {
            var f = new DropDownForm();
            f.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter) { if (Evaluate(f.Input.Text) is double d) Value = d; f.Hide(); e.Handled = true; }
                else if (e.KeyCode == Keys.Escape) { f.Hide(); e.Handled = true; }
            };
            f.Deactivate += (s, e) => f.Hide();
            f.VisibleChanged += (s, e) => { if (!f.Visible) DropDownClosed?.Invoke(this, EventArgs.Empty); };
            return f;
        }

        /// <summary>The number shown, of DataType; DBNull when the box is empty. A string value is shown as typed.</summary>
        public object Value
        {
            get
            {
                if (ValueIsDbNull) return DBNull.Value;
                return Evaluate(Text) is double d ? Convert.ChangeType(d, DataType == typeof(object) ? typeof(double) : DataType, CultureInfo.CurrentCulture) : (object)Text;
            }
            set => Text = value == null || value is DBNull ? "" : value is IFormattable f ? f.ToString(FormatType == FormatTypeEnum.GeneralNumber ? "G" : null, CultureInfo.CurrentCulture) : value.ToString();
        }
        public bool ValueIsDbNull => Text.Trim().Length == 0;

        /// <summary>Reads a number, or a + - * / expression of numbers.</summary>
        static double? Evaluate(string text)
        {
            if (double.TryParse(text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out var v)) return v;
            try { return Convert.ToDouble(new System.Data.DataTable().Compute(text, null), CultureInfo.InvariantCulture); }
            catch (Exception) { return null; }
        }

        public void OpenDropDown()
        {
            var e = new CancelEventArgs();
            BeforeDropDownOpen?.Invoke(this, e);
            if (e.Cancel) return;
            var f = DropDownForm;
            f.Input.Text = Text;
            f.Location = PointToScreen(new Point(0, Height));
            f.Width = Math.Max(Width, 120);
            f.Show(FindForm());
            f.Input.Focus();
            DropDownOpened?.Invoke(this, EventArgs.Empty);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape && !AcceptsEscape) return false;
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) dropDown?.Dispose();
            base.Dispose(disposing);
        }
    }
}

namespace C1.Win.C1SuperTooltip
{
    /// <summary>A label whose Text is simple HTML: &lt;span style="color:..."&gt; runs and &lt;br&gt; line breaks.</summary>
    public class C1SuperLabel : Label
    {
        static readonly Regex HtmlTag = new Regex(@"<(/?)(\w+)([^>]*)>", RegexOptions.Compiled);

        protected override void OnPaint(PaintEventArgs e)
        {
            using (var b = new SolidBrush(BackColor)) e.Graphics.FillRectangle(b, ClientRectangle);
            float x = Padding.Left, y = Padding.Top;
            var colors = new System.Collections.Generic.Stack<Color>();
            colors.Push(ForeColor);
            int pos = 0;
            string text = Text ?? "";
            void Run(string s)
            {
                s = System.Net.WebUtility.HtmlDecode(s);
                if (s.Length == 0) return;
                var size = TextRenderer.MeasureText(e.Graphics, s, Font, Size.Empty, TextFormatFlags.NoPadding | (UseMnemonic ? 0 : TextFormatFlags.NoPrefix));
                TextRenderer.DrawText(e.Graphics, s, Font, new Point((int)x, (int)y), colors.Peek(), TextFormatFlags.NoPadding | (UseMnemonic ? 0 : TextFormatFlags.NoPrefix));
                x += size.Width;
            }
            foreach (Match m in HtmlTag.Matches(text))
            {
                Run(text.Substring(pos, m.Index - pos));
                pos = m.Index + m.Length;
                string name = m.Groups[2].Value.ToLowerInvariant();
                if (name == "br" || (name == "p" && m.Groups[1].Value == "/")) { x = Padding.Left; y += Font.Height; }
                else if (name == "span" && m.Groups[1].Value == "/") { if (colors.Count > 1) colors.Pop(); }
                else if (name == "span")
                {
                    var c = Regex.Match(m.Groups[3].Value, @"(?<![-\w])color\s*:\s*([#\w]+)");
                    Color color = colors.Peek();
                    if (c.Success) try { color = ColorTranslator.FromHtml(c.Groups[1].Value); } catch (Exception) { }
                    colors.Push(color);
                }
            }
            Run(text.Substring(pos));
        }
    }
}

namespace C1.Win.C1Editor
{
    /// <summary>Shows an XHTML document (Xml) as text: paragraphs, line breaks and list items keep their breaks.</summary>
    public class C1Editor : RichTextBox, ISupportInitialize
    {
        string xml = "";
        public string DefaultTitle { get; set; } = "";
        public bool KeyboardShortcutsEnabled { get => ShortcutsEnabled; set => ShortcutsEnabled = value; }
        public string Xml
        {
            get => xml;
            set
            {
                xml = value ?? "";
                var doc = new XmlDocument { XmlResolver = null };
                try { doc.LoadXml(Regex.Replace(xml, @"<!DOCTYPE[^>]*>", "")); }
                catch (XmlException) { Text = Regex.Replace(xml, "<[^>]*>", ""); return; }
                var sb = new StringBuilder();
                Walk(doc.DocumentElement, sb);
                Text = sb.ToString().Trim();
            }
        }

        static void Walk(XmlNode node, StringBuilder sb)
        {
            if (node == null) return;
            string name = node.LocalName.ToLowerInvariant();
            if (name == "head" || name == "script" || name == "style") return;
            if (node.NodeType == XmlNodeType.Text || node.NodeType == XmlNodeType.Whitespace || node.NodeType == XmlNodeType.SignificantWhitespace)
            { sb.Append(Regex.Replace(node.Value, @"\s+", " ")); return; }
            if (name == "br") { sb.Append('\n'); return; }
            if (name == "li") sb.Append("\n• ");
            foreach (XmlNode child in node.ChildNodes) Walk(child, sb);
            if (name == "p" || name == "div" || name == "tr" || name == "ul" || name == "ol" || (name.Length == 2 && name[0] == 'h' && char.IsDigit(name[1]))) sb.Append('\n');
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
