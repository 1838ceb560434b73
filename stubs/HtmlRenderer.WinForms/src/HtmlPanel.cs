// Stand-in for HtmlRenderer / HtmlRenderer.WinForms (TheArtOfDev.HtmlRenderer.WinForms.HtmlPanel and
// Core.Entities.HtmlLinkClickedEventArgs): a scrolling Panel that shows the text of its HTML (head and styles dropped,
// block tags and <br> as line breaks, entities decoded) a line per row, a table's cells in columns, each piece a Label,
// or a LinkLabel whose <a> links are clickable and raise LinkClicked with the link's attributes. Only the members this
// project calls.
using System;
using System.Collections.Generic;
using System.Drawing.Text;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TheArtOfDev.HtmlRenderer.Core.Entities;

namespace TheArtOfDev.HtmlRenderer.Core.Entities
{
    public sealed class HtmlLinkClickedEventArgs : EventArgs
    {
        internal HtmlLinkClickedEventArgs(Dictionary<string, string> attributes)
        {
            Attributes = attributes;
        }

        /// <summary>The attributes of the clicked &lt;a&gt; element (href, style, ...).</summary>
        public Dictionary<string, string> Attributes { get; private set; }

        /// <summary>Set by a handler that has dealt with the link itself.</summary>
        public bool Handled { get; set; }
    }
}

namespace TheArtOfDev.HtmlRenderer.WinForms
{
    public class HtmlPanel : Panel
    {
        private static readonly Regex Skip = new Regex(@"<!--.*?-->|<(head|style|script)\b.*?</\1\s*>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex Markup = new Regex(@"<(/?)([a-zA-Z][a-zA-Z0-9]*)([^>]*)>", RegexOptions.Singleline);
        private static readonly Regex Attr = new Regex(@"([a-zA-Z_:][-a-zA-Z0-9_:.]*)\s*=\s*(?:""([^""]*)""|'([^']*)'|([^\s""'>]+))");
        private static readonly Regex Space = new Regex(@"\s+");
        private static readonly HashSet<string> Blocks = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            { "p", "div", "table", "tr", "ul", "ol", "li", "h1", "h2", "h3", "h4", "h5", "h6", "hr", "body", "html" };

        // One Mono LinkLabel can't hold a page: it measures a character range per line piece, and GDI+ takes 32 at most.
        private readonly List<Label[]> _rows = new List<Label[]>();
        private string _html = string.Empty;

        public HtmlPanel()
        {
            AutoScroll = true;
            BackColor = System.Drawing.SystemColors.Window;
        }

        public event EventHandler<HtmlLinkClickedEventArgs> LinkClicked;

        /// <summary>Kept for the callers; nothing here loads images.</summary>
        public bool AvoidImagesLateLoading { get; set; }

        public TextRenderingHint TextRenderingHint { get; set; }

        /// <summary>The HTML shown in the panel.</summary>
        public override string Text
        {
            get { return _html; }
            set
            {
                _html = value ?? string.Empty;
                Render();
            }
        }

        protected virtual void OnLinkClicked(HtmlLinkClickedEventArgs e)
        {
            EventHandler<HtmlLinkClickedEventArgs> handler = LinkClicked;
            if (handler != null)
                handler(this, e);
        }

        protected override void OnClientSizeChanged(EventArgs e)
        {
            base.OnClientSizeChanged(e);
            Arrange();
        }

        /// <summary>Puts the rows one below the other, the cells of a row in columns as wide as their widest cell; a
        /// row's last cell takes the rest of the line, and a row of one cell wraps at the panel's width.</summary>
        private void Arrange()
        {
            List<int> widths = new List<int>();
            foreach (Label[] row in _rows)
            {
                for (int i = 0; i < row.Length - 1; i++)
                {
                    if (widths.Count <= i)
                        widths.Add(0);
                    widths[i] = Math.Max(widths[i], row[i].PreferredSize.Width);
                }
            }
            int y = 3 + AutoScrollPosition.Y;
            foreach (Label[] row in _rows)
            {
                int x = 3 + AutoScrollPosition.X, height = 0;
                if (row.Length == 1)
                    row[0].MaximumSize = new System.Drawing.Size(Math.Max(1, ClientSize.Width - 8), 0);
                for (int i = 0; i < row.Length; i++)
                {
                    row[i].Location = new System.Drawing.Point(x, y);
                    if (i < row.Length - 1)
                        x += widths[i] + 6;
                    height = Math.Max(height, row[i].PreferredSize.Height);
                }
                y += height;
            }
        }

        /// <summary>A cell's label: a LinkLabel holding the parts of the links that fall in it, else a Label.</summary>
        private Label Cell(string text, int start, List<LinkLabel.Link> links)
        {
            List<LinkLabel.Link> parts = new List<LinkLabel.Link>();
            foreach (LinkLabel.Link link in links)
            {
                int from = Math.Max(link.Start, start), to = Math.Min(link.Start + link.Length, start + text.Length);
                if (from < to)
                    parts.Add(new LinkLabel.Link(from - start, to - from, link.LinkData));
            }
            Label cell = parts.Count == 0 ? new Label() : new LinkLabel { LinkBehavior = LinkBehavior.HoverUnderline };
            cell.AutoSize = true;
            cell.UseMnemonic = false;
            cell.Text = text;
            LinkLabel view = cell as LinkLabel;
            if (view != null)
            {
                view.Links.Clear();
                parts.ForEach(part => view.Links.Add(part));
                view.LinkClicked += (s, e) => OnLinkClicked(new HtmlLinkClickedEventArgs((Dictionary<string, string>)e.Link.LinkData));
                view.KeyUp += (s, e) => OnKeyUp(e);
            }
            return cell;
        }

        private void Render()
        {
            StringBuilder text = new StringBuilder();
            List<LinkLabel.Link> links = new List<LinkLabel.Link>();
            int linkStart = -1;
            Dictionary<string, string> linkAttributes = null;
            string html = Skip.Replace(_html, string.Empty);
            int pos = 0;
            foreach (Match tag in Markup.Matches(html))
            {
                AppendText(text, html.Substring(pos, tag.Index - pos));
                pos = tag.Index + tag.Length;
                string name = tag.Groups[2].Value.ToLowerInvariant();
                bool closing = tag.Groups[1].Length > 0;
                if (name == "br")
                    text.Append('\n');
                else if (name == "td" || name == "th")
                {
                    if (closing)
                        text.Append('\t');
                }
                else if (name == "li" && !closing)
                    text.Append(text.Length > 0 && text[text.Length - 1] != '\n' ? "\n\u2022 " : "\u2022 ");
                else if (Blocks.Contains(name))
                {
                    if (text.Length > 0 && text[text.Length - 1] != '\n')
                        text.Append('\n');
                }
                else if (name == "a" && !closing)
                {
                    linkStart = text.Length;
                    linkAttributes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    foreach (Match a in Attr.Matches(tag.Groups[3].Value))
                        linkAttributes[a.Groups[1].Value] = WebUtility.HtmlDecode(a.Groups[2].Value + a.Groups[3].Value + a.Groups[4].Value);
                }
                else if (name == "a" && linkStart >= 0)
                {
                    if (text.Length > linkStart)
                        links.Add(new LinkLabel.Link(linkStart, text.Length - linkStart, linkAttributes));
                    linkStart = -1;
                }
            }
            AppendText(text, html.Substring(pos));
            SuspendLayout();
            while (Controls.Count > 0)
                Controls[0].Dispose();
            _rows.Clear();
            int start = 0;
            foreach (string line in text.ToString().TrimEnd('\n', ' ', '\t').Split('\n'))
            {
                string[] cells = line.TrimEnd('\t').Split('\t');
                Label[] row = new Label[cells.Length];
                for (int i = 0, at = start; i < cells.Length; at += cells[i].Length + 1, i++)
                    row[i] = Cell(cells[i], at, links);
                Controls.AddRange(row);
                _rows.Add(row);
                start += line.Length + 1;
            }
            Arrange();
            ResumeLayout();
        }

        private static void AppendText(StringBuilder text, string raw)
        {
            string s = WebUtility.HtmlDecode(Space.Replace(raw, " "));
            if (text.Length == 0 || text[text.Length - 1] == '\n' || text[text.Length - 1] == '\t')
                s = s.TrimStart(' ');
            text.Append(s);
        }
    }
}
