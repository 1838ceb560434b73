/*
 * Holds chart print settings in a shape XmlSerializer can write and read. Header and footer text
 * are kept as StringCollections but serialized through string-array properties, and fonts are
 * stored through SerializableFont, which keeps only the family name, unit, size and style.
 */
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Xml.Serialization;
using DevExpress.XtraPrinting;

namespace ZendeLia.OP10_Net.Other_Classes
{
    public class ChartPrintPrefs
    {
        /// <summary>
        /// The StringCollection itself is not written; HeaderContentSerializable carries it under
        /// the HeaderContent element.
        /// </summary>
        [XmlIgnore]
        public StringCollection HeaderContent { get; set; }
        [XmlIgnore]
        public StringCollection FooterContent { get; set; }
        public SerializableFont FooterFont { get; set; }
        public SerializableFont HeaderFont { get; set; }
        public BrickAlignment HeaderLineAlignment { get; set; }
        public BrickAlignment FooterLineAlignment { get; set; }
        public Margins Margins { get; set; }
        public PaperKind PaperKind { get; set; }
        public float ScaleFactor { get; set; }
        public int AutoFitToPages { get; set; }
        public bool Landscape { get; set; }

        [XmlElement("HeaderContent")]
        public string[] HeaderContentSerializable
        {
            get
            {
                if(HeaderContent != null)
                    return HeaderContent.Cast<string>().ToArray();
                else
                    return null;
            }
            // Always replaces the collection, and a null array yields three empty entries, so
            // HeaderContent is never null after a set.
            set
            {
                HeaderContent = new StringCollection();
                if (value != null)
                    HeaderContent.AddRange(value);
                else
                {
                    string[] content = { "", "", "" };
                    HeaderContent.AddRange(content);
                }
            }
        }

        [XmlElement("FooterContent")]
        public string[] FooterContentSerializable
        {
            get
            {
                if (FooterContent != null)
                    return FooterContent.Cast<string>().ToArray();
                else
                    return null;
            }
            // Follows the same rule as the header: a null array gives three empty entries.
            set
            {
                FooterContent = new StringCollection();
                if (value != null)
                    FooterContent.AddRange(value);
                else
                {
                    string[] content = { "", "", "" };
                    FooterContent.AddRange(content);
                }
            }
        }
    }

    public class SerializableFont
    {
        public string FontFamily { get; set; }
        public GraphicsUnit GraphicsUnit { get; set; }
        public float Size { get; set; }
        public FontStyle Style { get; set; }

        /// <summary>
        /// This constructor is private, so outside code can build instances only from a Font,
        /// through the other constructor or FromFont.
        /// </summary>
        private SerializableFont()
        {
        }

        public SerializableFont(Font f)
        {
            FontFamily = f.FontFamily.Name;
            GraphicsUnit = f.Unit;
            Size = f.Size;
            Style = f.Style;
        }

        public static SerializableFont FromFont(Font f)
        {
            return new SerializableFont(f);
        }
        public Font ToFont()
        {
            // Builds a new Font from the stored parts on each call; the caller owns it and must
            // dispose it, since Font is IDisposable.
            return new Font(FontFamily, Size, Style, GraphicsUnit);
        }
    }

}
