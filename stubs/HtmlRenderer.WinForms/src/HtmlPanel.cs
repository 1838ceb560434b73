// Stand-in for HtmlRenderer / HtmlRenderer.WinForms (TheArtOfDev.HtmlRenderer.WinForms.HtmlPanel and
// Core.Entities.HtmlLinkClickedEventArgs): a scrolling Panel that shows the text of its HTML (head and styles dropped,
// block tags and <br> as line breaks, table cells separated by tabs, entities decoded) in a LinkLabel whose <a> links
// are clickable and raise LinkClicked with the link's attributes. Only the members this project calls.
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

        private readonly LinkLabel _view = new LinkLabel { AutoSize = true, LinkBehavior = LinkBehavior.HoverUnderline };
        private string _html = string.Empty;

        public HtmlPanel()
        {
            AutoScroll = true;
            BackColor = System.Drawing.SystemColors.Window;
            _view.Location = new System.Drawing.Point(3, 3);
            _view.LinkClicked += (s, e) => OnLinkClicked(new HtmlLinkClickedEventArgs((Dictionary<string, string>)e.Link.LinkData));
            _view.KeyUp += (s, e) => OnKeyUp(e);
            Controls.Add(_view);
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
            _view.MaximumSize = new System.Drawing.Size(Math.Max(1, ClientSize.Width - 8), 0);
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
            _view.Text = text.ToString().TrimEnd('\n', ' ', '\t');
            _view.Links.Clear();
            foreach (LinkLabel.Link link in links)
            {
                if (link.Start < _view.Text.Length)
                    _view.Links.Add(link);
            }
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
