using System;
using System.Linq;
using System.Text;
using System.Drawing;

namespace ZendeLia
{
    /// <summary>
    /// Manager class to create Rtf text easily 
    /// </summary>
    public class ZendeLiaRTF
    {
        //char mappings from plain-text to rtf format
        private readonly string[] _plainChars = new string[] {
            "\\", "\n", "\r\n", "{","}"
        };

        /// <summary>
        /// Must stay index-aligned with _plainChars: each plain entry is replaced by the rtf entry
        /// at the same position.
        /// </summary>
        private readonly string[] _rtfChars = new string[] {
            "\\\\", "\\line ", "\\line ", "\\{","\\}"
        };

        //underline format types
        public enum RtfUnderlineType : int {
            Solid = 0,
            Dotted = 1,
            Dashed = 2,
            Wave = 3
        };

        //format types
        public enum RtfFormat : int
        {
            None = 0,
            Bold = 1,
            Caps = 2,
            Engrave = 3,
            Italic = 4,
            Outline = 5,
            Shadow = 6,
            Strikethrough = 7,
            Subscript = 8,
            Superscript = 9,
            DashUnderline = 10,
            DotUnderline = 11,
            SolidUnderline = 12,
            WaveUnderline = 13
        }
        #region Properties
        /// <summary>
        /// Holds only the body; the font and color tables are added in ToString, so this text alone
        /// is not a full RTF document.
        /// </summary>
        private StringBuilder _sb = new StringBuilder();

        /// <summary>
        /// Property to return the string builder object
        /// </summary>
        public StringBuilder RtfString
        {
            get
            {
                return this._sb;
            }
        }
        /// <summary>
        /// RTF \fs is in half-points, so the default 20 renders as 10 point.
        /// </summary>
        private int _fontSize = 20;

        /// <summary>
        /// Property to get or set the font size of the rtf string.
        /// </summary>
        public int FontSize
        {
            get
            {
                return this._fontSize;
            }
            set
            {
                this._fontSize = value;
            }
        }

        private string _fontFace = "Microsoft Sans Serif";

        /// <summary>
        /// Property to get or set the  theFont face of the rtf string.
        /// </summary>
        public string FontFace
        {
            get
            {
                return this._fontFace;
            }
            set
            {
                this._fontFace = value;
            }
        }

        private Color _fontColor = Color.Black;

        /// <summary>
        /// Property to define the font color used throughout the entire rtf string.
        /// </summary>
        public Color FontColor
        {
            get
            {
                return this._fontColor;
            }
            set
            {
                this._fontColor = value;
            }
        }
        #endregion

        public ZendeLiaRTF()
        {
        }

        /// <summary>
        /// Constructor for rtf manager object. 
        /// </summary>
        /// <param name="Text">
        /// String to initialize the manager with. If RTF format is parsed and 
        /// added to the internal string builder.
        /// </param>
        public ZendeLiaRTF(string Text)
        {
            // Throws NullReferenceException on null text. Only text starting with this exact
            // header is parsed; any other RTF is treated as plain text and escaped.
            if (Text.StartsWith("{\\rtf1\\"))
            {
                //if rtf, parse it
                ParseRTF(Text);
            }
            else
            {
                AppendText(Text);
            }
        }

#region Public Methods
        /// <summary>
        /// Append text to the end of the string builder
        /// </summary>
        /// <param name="Text">String message</param>
        public void AppendText(string Text)
        {
            this._sb.Append(DoReplaceables(Text));
        }

        /// <summary>
        /// Append bold text to the end of string builder
        /// </summary>
        /// <param name="Text">string message</param>
        public void AppendBoldText(string Text)
        {
            // Each styled append wraps the text in an on/off control word pair, so styles never
            // leak into later appends.
            this._sb.AppendFormat(@"\b {0} \b0", DoReplaceables(Text));
        }

        /// <summary>
        /// Append all caps style to the var string
        /// </summary>
        /// <param name="Text">string message</param>
        public void AppendAllCapsText(string Text)
        {
            this._sb.AppendFormat(@"\caps {0} \caps0", DoReplaceables(Text));
        }

        /// <summary>
        /// Append engraved text to the var string
        /// </summary>
        /// <param name="Text">string message</param>
        public void AppendEngravedText(string Text)
        {
            this._sb.AppendFormat(@"\impr {0} \impr0", DoReplaceables(Text));
        }

        /// <summary>
        /// Append italic style to the var string
        /// </summary>
        /// <param name="Text">string message</param>
        public void AppendItalicText(string Text)
        {
            this._sb.AppendFormat(@"\i {0} \i0", DoReplaceables(Text));
        }

        /// <summary>
        /// Append outline style to the var string.
        /// </summary>
        /// <param name="Text">String message</param>
        public void AppendOutlineText(string Text)
        {
            this._sb.AppendFormat(@"\outl {0} \outl0", DoReplaceables(Text));
        }

        /// <summary>
        /// Append shadowed style to the var string
        /// </summary>
        /// <param name="Text">String message</param>
        public void AppendShadowedText(string Text)
        {
            this._sb.AppendFormat(@"\shad {0} \shad0", DoReplaceables(Text));
        }

        /// <summary>
        /// Append strikethrough style to the var string
        /// </summary>
        /// <param name="Text">string message</param>
        public void AppendStrikethroughText(string Text)
        {
            this._sb.AppendFormat(@"\strike {0} \strike0", DoReplaceables(Text));
        }

        /// <summary>
        /// Append subscript style to the var string
        /// </summary>
        /// <param name="Text">string message</param>
        public void AppendSubscriptText(string Text)
        {
            this._sb.AppendFormat(@"\sub {0} \sub0", DoReplaceables(Text));
        }

        /// <summary>
        /// Append superscript style to the var string
        /// </summary>
        /// <param name="Text">string message</param>
        public void AppendSuperscriptText(string Text)
        {
            this._sb.AppendFormat(@"\super {0} \super0", DoReplaceables(Text));
        }

        /// <summary>
        /// Append underline style to the var string
        /// </summary>
        /// <param name="Text">string message</param>
        /// <param name="UnderlineType">underline type</param>
        public void AppendUnderlineText(string Text, RtfUnderlineType UnderlineType = RtfUnderlineType.Solid)
        {
            // A value outside the four listed types appends nothing.
            switch (UnderlineType)
            {
                case RtfUnderlineType.Solid:
                    this._sb.AppendFormat(@"\ul {0} \ul0", DoReplaceables(Text));
                    break;
                case RtfUnderlineType.Dotted:
                    this._sb.AppendFormat(@"\uld {0} \uld0", DoReplaceables(Text));
                    break;
                case RtfUnderlineType.Dashed:
                    this._sb.AppendFormat(@"\uldash {0} \uldash0", DoReplaceables(Text));
                    break;
                case RtfUnderlineType.Wave:
                    this._sb.AppendFormat(@"\ulwave {0} \ulwave0", DoReplaceables(Text));
                    break;
            }
        }

        /// <summary>
        /// Convenience method for appending text formatted using string.Format / computations
        /// </summary>
        /// <param name="Format">text format</param>
        /// <param name="FormatText">message format</param>
        /// <param name="Args">arguments used in format</param>
        public void AppendFormat(RtfFormat Format, string FormatText, params object[] Args)
        {
            // Formatting happens before escaping, so braces produced by the arguments are escaped
            // as RTF text.
            string strText = string.Format(FormatText, Args);

            switch (Format)
            {
                case RtfFormat.Bold:
                    AppendBoldText(strText);
                    break;
                case RtfFormat.Caps:
                    AppendAllCapsText(strText);
                    break;
                case RtfFormat.Italic:
                    AppendItalicText(strText);
                    break;
                case RtfFormat.Engrave:
                    AppendEngravedText(strText);
                    break;
                case RtfFormat.Outline:
                    AppendOutlineText(strText);
                    break;
                case RtfFormat.Shadow:
                    AppendShadowedText(strText);
                    break;
                case RtfFormat.Strikethrough:
                    AppendStrikethroughText(strText);
                    break;
                case RtfFormat.Subscript:
                    AppendSubscriptText(strText);
                    break;
                case RtfFormat.Superscript:
                    AppendSuperscriptText(strText);
                    break;
                case RtfFormat.SolidUnderline:
                    AppendUnderlineText(strText, RtfUnderlineType.Solid);
                    break;
                case RtfFormat.DotUnderline:
                    AppendUnderlineText(strText, RtfUnderlineType.Dotted);
                    break;
                case RtfFormat.DashUnderline:
                    AppendUnderlineText(strText, RtfUnderlineType.Dashed);
                    break;
                case RtfFormat.WaveUnderline:
                    AppendUnderlineText(strText, RtfUnderlineType.Wave);
                    break;
                // None, and any unlisted value, falls back to unstyled text.
                default:
                    AppendText(strText);
                    break;
            }
        }

        /// <summary>
        /// Override of ToString() to return the actual RTF string for display purposes.
        /// </summary>
        /// <returns>The finalized RTF string.</returns>
        public override string ToString()
        {
            //build header string
            string fontHeader = string.Format(@"{{\fonttbl{{\f0\fnil\fcharset0 {0};}}}}", this._fontFace);
            // Index 0 is the auto color, 1 black, 2 white; a custom color becomes entry 3 and the
            // body selects it with \cf3.
            string colorHeader = @"{\colortbl ;\red0\green0\blue0;\red255\green255\blue255;";

            if (this._fontColor != Color.Black)
            {
                colorHeader += string.Format(@"\red{0}\green{1}\blue{2};", this._fontColor.R, this._fontColor.G, this._fontColor.B);
            }

            colorHeader += "}";
            string theFormat = string.Format(@"\viewkind4\uc1\pard{2}\f0\fs{0} {1}", this._fontSize, this._sb, this._fontColor != Color.Black ? @"\cf3" : "");

            return string.Format(@"{{\rtf1\ansi\ansicpg1252\deff0\deflang1033{0}{1}{2}}}", fontHeader, colorHeader, theFormat);
        }

        /// <summary>
        /// Clear out the internal string builder. 
        /// </summary>
        public void Clear()
        {
            // Font size, face and color are kept; only the body is dropped.
            this._sb = new StringBuilder();
        }
#endregion

#region Private Methods

        /// <summary>
        /// Parse a string that is (supposedly) a valid RTF string
        /// </summary>
        /// <param name="Text">RTF 'string' (actually in text format still)</param>
        private void ParseRTF(string Text)
        {
            // Parsing replaces any existing body rather than appending.
            this._sb = new StringBuilder();
            //create rtf reader to read rtf text
            using (RTFReader reader = new RTFReader())
            {
                reader.LoadRTFText(Text);
                RTFToken token;
                // Text tokens before viewkind belong to the header (font and color names) and must
                // not reach the body.
                bool headerFinished = false;

                //Go through each token and read them
                while ((token = reader.ReadToken()) != null)
                {
                    switch (token.Type)
                    {
                        //control word token
                        case RTFTokenType.ControlWord:
                            switch (token.Key)
                            {
                                //line break
                                case "line":
                                // Both line and paragraph breaks become \line so the rebuilt body
                                // matches what AppendText produces for newlines.
                                case "par":
                                    this._sb.Append(@"\line ");
                                    break;
                                //first token in rtf that declares start of text
                                //(everything before is header)
                                case "viewkind":
                                    headerFinished = true;
                                    break;
                                //apppend text formatting
                                case "caps":
                                case "impr":
                                case "outl":
                                case "shad":
                                case "sub":
                                case "uld":
                                case "strike":
                                case "uldash":
                                case "ulwave":
                                case "super":
                                case "ul":
                                case "b":
                                case "i":
                                    //check if this needs to 'turn off' a previous format
                                    if (token.HasParam && token.Param == 0)
                                    {
                                        this._sb.Append(@"\" + token.Key + "0 ");
                                    }
                                    else
                                    {
                                        this._sb.Append(@"\" + token.Key + " ");
                                    }
                                    break;
                            }
                            break;
                        //text token
                        case RTFTokenType.Text:
                            //at this point on will be appending text
                            if (headerFinished && !string.IsNullOrEmpty(token.Key.Trim()))
                            {
                                //Append a backslash if the word is just a character and is a '{', '}' or '\'
                                if (token.Key == "{" || token.Key == "}" || token.Key == "\\")
                                {
                                    this._sb.Append(@"\");
                                }
                                this._sb.Append(token.Key);
                            }
                            break;
                    }
                }
            }
            return;
        }

        /// <summary>
        /// Utility method to find and replace plain-text chars in text (e.g. "\n") with
        /// an RTF equivalent (e.g. "\line ")
        /// </summary>
        /// <param name="Text">Text to replace</param>
        /// <returns>The text replaced.</returns>
        private string DoReplaceables(string Text)
        {
            // Keeps newlines as RTF breaks and backslashes and braces as literal text so appended
            // content cannot break the group structure.
            return StringEx.Replace(Text, this._plainChars, this._rtfChars);
        }
#endregion
    }
}
