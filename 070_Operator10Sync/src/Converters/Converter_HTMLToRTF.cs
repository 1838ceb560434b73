/*
 * Converts an HTML string into RTF text and returns it in a success payload along with progress
 * messages. Convert writes a fixed RTF header and parses the HTML with AngleSharp. It then passes
 * the body, or the whole document when no body is found, to ParseHtml. ParseHtml walks the node
 * tree depth-first, appending escaped text and wrapping recursively converted children in control
 * words for the tags it knows. All output goes into one StringBuilder passed down the recursion,
 * so the RTF follows document order.
 */
using AngleSharp;
using AngleSharp.Dom;
using Operator10Sync.Models.Payloads;
using System;
using System.Linq;
using System.Text;

namespace Operator10Sync.Converters
{
    public class Converter_HTMLToRTF
    {
        /// <summary>
        /// Registers code-page encodings such as 1252 with .NET for the whole process; this runs
        /// again for every new instance.
        /// </summary>
        public Converter_HTMLToRTF()
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        }
        /// <summary>
        /// Success is set true on every return path, and Value holds the complete RTF text.
        /// </summary>
        public Payload_Value<string> Convert(string html)
        {
            Payload_Value<string> p = new Payload_Value<string>();
            p.AddInfoMessage("Beginning HTML to RTF Conversion");

            // RTF header
            StringBuilder rtfBuilder = new StringBuilder();
            // Opens the document group, which stays open until the single closing brace appended
            // after parsing; \deff0 makes font 0 the default.
            rtfBuilder.Append(@"{\rtf1\ansi\ansicpg1252\deff0\deflang1033");
            rtfBuilder.Append(@"{\fonttbl{\f0\fnil\fcharset0 Microsoft Sans Serif;}}");
            // Colour index 0 is the empty default entry, 1 is black and 2 is white; the ins case
            // relies on index 1.
            rtfBuilder.Append(@"{\colortbl ;\red0\green0\blue0;\red255\green255\blue255;}");
            // \fs20 gives the size in half-points, so text starts at 10 pt.
            rtfBuilder.Append(@"\viewkind4\uc1\pard\f0\fs20 ");

            // Load HTML
            var config = Configuration.Default;
            var context = BrowsingContext.New(config);
            // Reading Result blocks until the in-memory HTML has been loaded and parsed.
            var document = context.OpenAsync(req => req.Content(html)).Result;

            var body = document.QuerySelector("body");
            if (body != null)
            {
                ParseHtml(body, rtfBuilder);
                p.AddInfoMessage("Parsing Body");
            }
            else
            {
                // When no body element is found, every child of the document root is walked
                // instead.
                ParseHtml(document, rtfBuilder);
                p.AddInfoMessage("Parsing Document");
            }

            rtfBuilder.Append(@"}");

            p.Success = true;
            p.Value = rtfBuilder.ToString();
            p.AddInfoMessage("Conversion to RTF complete");

            return p;
        }
        /// <summary>
        /// Nested tags produce nested control words, so &lt;b&gt;x&lt;i&gt;y&lt;/i&gt;&lt;/b&gt;
        /// becomes "\b x\i y\i0 \b0 ". Nodes that are neither text nor elements, such as comments,
        /// add nothing.
        /// </summary>
        private void ParseHtml(INode node, StringBuilder rtfBuilder)
        {
            foreach (INode childNode in node.ChildNodes)
            {
                if (childNode is IText textNode)
                {
                    rtfBuilder.Append(EscapeRtf(textNode.Text));
                }
                else if (childNode is IElement element)
                {
                    switch (element.TagName.ToLower())
                    {
                        case "strong":
                        case "b":
                            rtfBuilder.Append(@"\b ");
                            ParseHtml(element, rtfBuilder);
                            rtfBuilder.Append(@"\b0 ");
                            break;
                        case "em":
                        case "i":
                            rtfBuilder.Append(@"\i ");
                            ParseHtml(element, rtfBuilder);
                            rtfBuilder.Append(@"\i0 ");
                            break;
                        case "u":
                            rtfBuilder.Append(@"\ul ");
                            ParseHtml(element, rtfBuilder);
                            rtfBuilder.Append(@"\ul0 ");
                            break;
                        case "strike":
                        case "s":
                            rtfBuilder.Append(@"\strike ");
                            ParseHtml(element, rtfBuilder);
                            rtfBuilder.Append(@"\strike0 ");
                            break;
                        case "sub":
                            rtfBuilder.Append(@"\sub ");
                            ParseHtml(element, rtfBuilder);
                            rtfBuilder.Append(@"\sub0 ");
                            break;
                        case "sup":
                            rtfBuilder.Append(@"\sup ");
                            ParseHtml(element, rtfBuilder);
                            rtfBuilder.Append(@"\sup0 ");
                            break;
                        case "del":
                            rtfBuilder.Append(@"\strike ");
                            ParseHtml(element, rtfBuilder);
                            rtfBuilder.Append(@"\strike0 ");
                            break;
                        case "ins":
                            // \cf1 selects colour-table entry 1 and \cf0 returns to the default
                            // colour.
                            rtfBuilder.Append(@"\cf1 ");
                            ParseHtml(element, rtfBuilder);
                            rtfBuilder.Append(@"\cf0 ");
                            break;
                        case "ul":
                            rtfBuilder.Append(@"\list ");
                            ParseHtml(element, rtfBuilder);
                            rtfBuilder.Append(@"\listdefault");
                            break;
                        case "ol":
                            rtfBuilder.Append(@"\list \listtemplateid1 ");
                            ParseHtml(element, rtfBuilder);
                            rtfBuilder.Append(@"\listdefault");
                            break;
                        case "li":
                            // The list-item and link cases emit their control words with single
                            // backslashes, as the other cases do.
                            rtfBuilder.Append(@"\listtext ");
                            ParseHtml(element, rtfBuilder);
                            rtfBuilder.Append(@" \par ");
                            break;
                        case "a":
                            rtfBuilder.Append(@"{\field{\*\fldinst {HYPERLINK """);
                            // A missing href gives null, which EscapeRtf returns unchanged and
                            // Append adds as nothing, leaving an empty link target.
                            rtfBuilder.Append(EscapeRtf(element.GetAttribute("href")));
                            rtfBuilder.Append(@"""}} ");
                            rtfBuilder.Append(@"{\fldrslt ");
                            ParseHtml(element, rtfBuilder);
                            rtfBuilder.Append(@"}} \par ");
                            break;
                        case "h1":
                        case "h2":
                        case "h3":
                        case "h4":
                        case "h5":
                        case "h6":
                            rtfBuilder.Append(@"\b ");
                            ParseHtml(element, rtfBuilder);
                            rtfBuilder.Append(@"\b0 \par ");
                            break;
                        case "header":
                        case "footer":
                        case "div":
                        case "section":
                        case "article":
                        case "main":
                        case "p":
                            // Block containers start a new paragraph before their content and add
                            // nothing after it.
                            rtfBuilder.Append(@"\par ");
                            ParseHtml(element, rtfBuilder);
                            break;
                        case "blockquote":
                            rtfBuilder.Append(@"\pard\intbl ");
                            ParseHtml(element, rtfBuilder);
                            rtfBuilder.Append(@"\par");
                            break;
                        case "br":
                            // br has no children, so nothing is recursed into; it only breaks the
                            // paragraph.
                            rtfBuilder.Append(@"\par ");
                            break;
                        case "table":
                            rtfBuilder.Append(@"\trowd ");
                            ParseHtml(element, rtfBuilder);
                            rtfBuilder.Append(@"\pard ");
                            break;
                        case "tr":
                            rtfBuilder.Append(@"\trowd ");
                            // Each cell gets an equal share of the default text width (8640 twips).
                            int cells = element.Children.Count(c => c.TagName.ToLower() == "td" || c.TagName.ToLower() == "th");
                            for (int i = 1; i <= cells; i++)
                            {
                                // Multiplying before dividing keeps the last boundary at exactly
                                // 8640. With 3 cells the boundaries are 2880, 5760 and 8640; with
                                // 7, integer division gives 1234, 2468 and so on up to 8640.
                                rtfBuilder.Append(@"\cellx" + (8640 * i / cells));
                            }
                            rtfBuilder.Append(@"\intbl ");
                            ParseHtml(element, rtfBuilder);
                            rtfBuilder.Append(@"\row ");
                            break;
                        case "td":
                        case "th":
                            ParseHtml(element, rtfBuilder);
                            // \cell closes each cell's content and pairs it with one \cellx
                            // boundary declared by its row.
                            rtfBuilder.Append(@"\cell ");
                            break;
                        case "img":
                            // Images become fixed placeholder text, and their attributes are never
                            // read.
                            rtfBuilder.Append(@"[Image] ");
                            break;
                        default:
                            // Unrecognised elements such as span add no formatting but keep their
                            // children's text.
                            ParseHtml(element, rtfBuilder);
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Backslashes are doubled first so that those added before braces are not doubled again:
        /// a{b}\c becomes a\{b\}\\c. Null and empty input come back unchanged.
        /// </summary>
        private static string EscapeRtf(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }
            return text.Replace(@"\", @"\\").Replace("{", @"\{").Replace("}", @"\}");
        }
    }
}
