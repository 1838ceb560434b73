/*
 * Holds the page setup and header and footer settings for printing a grid, together with a
 * PrintDocument that each instance creates, plus a set of shared grid colors and the
 * data-indicator flags with their icons. Callers fill the public fields directly.
 * ResetPrintRegions clears the layout rectangles, and GetPaperKind maps the stored paper size to a
 * standard PaperKind. Copy duplicates every font but shares the PrintDocument, which matters when
 * instances are disposed. DVColorScheme is a set of process-wide static colors, and DVIndicators
 * pairs eight boolean flags with an enum whose members each map to an icon.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;


namespace ZendeLia
{
    /// <summary>
    /// Settings object that owns disposable resources: the PrintDocument and nine Font fields, all
    /// released together by Dispose.
    /// </summary>
    public sealed class DVPrintProperties : IDisposable
    {
        /// <summary>
        /// Set by the constructor and replaced by Copy on the new instance, so two instances can
        /// refer to the same document.
        /// </summary>
        private PrintDocument _document;


        /// <summary>
        /// Read-only; only the constructor and Copy assign the backing field.
        /// </summary>
        public PrintDocument Document
        {
            get { return _document; }
        }

        #region Print Properties

        /// <summary>
        /// Header and footer texts start as null; nothing in this class gives them a value.
        /// </summary>
        public string HeaderLeft;
        public string HeaderCenter;
        public string HeaderRight;
        /// <summary>
        /// Each font field starts as its own 9-point Arial instance. Dispose releases whatever Font
        /// the field holds at that time, including one assigned by a caller.
        /// </summary>
        public Font HeaderLeftFont = new Font("Arial", 9, FontStyle.Regular, GraphicsUnit.Point);
        public Font HeaderCenterFont = new Font("Arial", 9, FontStyle.Regular, GraphicsUnit.Point);
        public Font HeaderRightFont = new Font("Arial", 9, FontStyle.Regular, GraphicsUnit.Point);
        public Color HeaderLeftForeColor = Color.Black;
        public Color HeaderCenterForeColor = Color.Black;
        public Color HeaderRightForeColor = Color.Black;
        /// <summary>
        /// A new Rectangle() equals Rectangle.Empty, the same value ResetPrintRegions restores.
        /// </summary>
        public Rectangle HeaderLeftRect = new Rectangle();
        public Rectangle HeaderCenterRect = new Rectangle();
        public Rectangle HeaderRightRect = new Rectangle();
        public int HeaderHeight;
        public bool HeaderFirstPageOnly;

        public string FooterLeft;
        public string FooterCenter;
        public string FooterRight;
        public Font FooterLeftFont = new Font("Arial", 9, FontStyle.Regular, GraphicsUnit.Point);
        public Font FooterCenterFont = new Font("Arial", 9, FontStyle.Regular, GraphicsUnit.Point);
        public Font FooterRightFont = new Font("Arial", 9, FontStyle.Regular, GraphicsUnit.Point);
        public Color FooterLeftForeColor = Color.Black;
        public Color FooterCenterForeColor = Color.Black;
        public Color FooterRightForeColor = Color.Black;
        public Rectangle FooterLeftRect = new Rectangle();
        public Rectangle FooterCenterRect = new Rectangle();
        public Rectangle FooterRightRect = new Rectangle();
        public int FooterHeight;
        public bool FooterLastPageOnly;

        public bool IncludeDateRange;
        public bool IncludePrintDate;
        public Font DateDisplayFont = new Font("Arial", 9, FontStyle.Regular, GraphicsUnit.Point);
        public Color DateDisplayForeColor = Color.Black;

        public Font Header2Font = new Font("Arial", 9, FontStyle.Regular, GraphicsUnit.Point);
        public Color Header2ForeColor = Color.Black;
        public Rectangle Header2RangeRect = new Rectangle();
        public Rectangle Header2DateRect = new Rectangle();

        public string Header2Range;
        public string Header2Date;
        public bool IncludePageNumber;

        public Font Footer2Font = new Font("Arial", 9, FontStyle.Regular, GraphicsUnit.Point);
        public Color Footer2ForeColor = Color.Black;
        public Rectangle Footer2Rect = new Rectangle();

        public string Footer2PageNum;

        public double SizePercent = 100;
		public bool PrintColor = true;
        public bool IncludeSummaries = true;
        public bool IncludeGridLines = true;
        public bool WorksheetOnly;
        public int HorizontalResolution = 600;
        public PageScalingOption PageScaleOption;
        public bool PrintGroupHeader = true;


        /// <summary>
        /// These two values are passed to PaperSize, which measures in hundredths of an inch. The
        /// defaults of 850 by 1100 are therefore 8.5 by 11 inches, and GetPaperKind reports them as
        /// Letter.
        /// </summary>
        public int PaperWidth = 850;
        public int PaperHeight = 1100;
        public int MarginLeft = 50;
        public int MarginRight = 50;
        public int MarginTop = 50;
        public int MarginBottom = 50;

        public bool IsPrinting;
        public bool IsDryRun;
        public bool Collate;
        /// <summary>
        /// GetPaperKind does not read this flag; it recognizes a size in either orientation by
        /// itself.
        /// </summary>
        public bool Landscape;
        #endregion


        /// <summary>
        /// With OriginAtMargins false, drawing in the document's print handler starts at the
        /// top-left of the printable area rather than at the margin corner, so any margin offset
        /// has to be added by the drawing code.
        /// </summary>
        public DVPrintProperties()
        {
            _document = new PrintDocument();
            _document.OriginAtMargins = false;
        }


        /// <summary>
        /// Releases the PrintDocument and all nine fonts. The null checks cover a caller who has
        /// set a public font field to null. Colors, rectangles and strings hold no resources and
        /// are left alone. Because Copy hands the same PrintDocument to the new instance, disposing
        /// either instance disposes the document that the other still refers to.
        /// </summary>
        public void Dispose()
        {
            if (_document != null)
            {
                _document.Dispose();
            }
            if (HeaderLeftFont != null)
            {
                HeaderLeftFont.Dispose();
            }
            if (HeaderRightFont != null)
            {
                HeaderRightFont.Dispose();
            }
            if (HeaderCenterFont != null)
            {
                HeaderCenterFont.Dispose();
            }
            if (FooterLeftFont != null)
            {
                FooterLeftFont.Dispose();
            }
            if (FooterRightFont != null)
            {
                FooterRightFont.Dispose();
            }
            if (FooterCenterFont != null)
            {
                FooterCenterFont.Dispose();
            }
            if (DateDisplayFont != null)
            {
                DateDisplayFont.Dispose();
            }
            if (Header2Font != null)
            {
                Header2Font.Dispose();
            }
            if (Footer2Font != null)
            {
                Footer2Font.Dispose();
            }
        }

        /// <summary>
        /// Wraps the stored size in a PaperSize with no name only to reuse GetPaperKindFromSize.
        /// For example, PaperWidth 1100 with PaperHeight 850 passes the second half of the first
        /// test and returns Letter.
        /// </summary>
        public PaperKind GetPaperKind()
        {
            return GetPaperKindFromSize(new PaperSize(null, PaperWidth, PaperHeight));
        }
        /// <summary>
        /// Only Width and Height are read, and each pair is tested in both orders, so portrait and
        /// landscape give the same kind. The tests need exact equality and run in order: 1400 by
        /// 850 fails the Letter test and matches Legal. Any other size, including 0 by 0, falls
        /// through to Custom.
        /// </summary>
        public PaperKind GetPaperKindFromSize(PaperSize Size)
        {
            if ((Size.Width.Equals(850) && Size.Height.Equals(1100))
                || (Size.Width.Equals(1100) && Size.Height.Equals(850)))
            {
                return PaperKind.Letter;
            }

            if ((Size.Width.Equals(850) && Size.Height.Equals(1400))
                || (Size.Width.Equals(1400) && Size.Height.Equals(850)))
            {
                return PaperKind.Legal;
            }

            if ((Size.Width.Equals(1100) && Size.Height.Equals(1400))
                || (Size.Width.Equals(1400) && Size.Height.Equals(1100)))
            {
                return PaperKind.Tabloid;
            }

            return PaperKind.Custom;
        }


        /// <summary>
        /// Builds a new instance field by field. Each non-null font is cloned with new Font(font,
        /// style), so the copy owns separate Font objects and disposing one instance leaves the
        /// other's fonts usable. When a source font is null, the copy keeps the default 9-point
        /// Arial from its own constructor rather than null. Colors and rectangles are structs and
        /// strings are immutable, so plain assignment gives the copy its own values for them.
        /// </summary>
        public DVPrintProperties Copy()
        {
            DVPrintProperties newProps = new DVPrintProperties();

            // The document is shared, not cloned; this replaces the PrintDocument that the new
            // instance's constructor created.
            newProps._document = _document;
            newProps.Landscape = Landscape;

            newProps.PaperWidth = PaperWidth;
            newProps.PaperHeight = PaperHeight;

            newProps.HeaderLeft = HeaderLeft;
            if (HeaderLeftFont != null)
            {
                newProps.HeaderLeftFont = new Font(HeaderLeftFont, HeaderLeftFont.Style);
            }
            newProps.HeaderLeftForeColor = HeaderLeftForeColor;
            newProps.HeaderLeftRect = HeaderLeftRect;
            newProps.HeaderCenter = HeaderCenter;
            if (HeaderCenterFont != null)
            {
                newProps.HeaderCenterFont = new Font(HeaderCenterFont, HeaderCenterFont.Style);
            }
            newProps.HeaderCenterForeColor = HeaderCenterForeColor;
            newProps.HeaderCenterRect = HeaderCenterRect;
            newProps.HeaderRight = HeaderRight;
            if (HeaderRightFont != null)
            {
                newProps.HeaderRightFont = new Font(HeaderRightFont, HeaderRightFont.Style);
            }
            newProps.HeaderRightForeColor = HeaderRightForeColor;
            newProps.HeaderRightRect = HeaderRightRect;
            newProps.HeaderHeight = HeaderHeight;
            newProps.HeaderFirstPageOnly = HeaderFirstPageOnly;

            newProps.FooterLeft = FooterLeft;
            if (FooterLeftFont != null)
            {
                newProps.FooterLeftFont = new Font(FooterLeftFont, FooterLeftFont.Style);
            }
            newProps.FooterLeftForeColor = FooterLeftForeColor;
            newProps.FooterLeftRect = FooterLeftRect;
            newProps.FooterCenter = FooterCenter;
            if (FooterCenterFont != null)
            {
                newProps.FooterCenterFont = new Font(FooterCenterFont, FooterCenterFont.Style);
            }
            newProps.FooterCenterForeColor = FooterCenterForeColor;
            newProps.FooterCenterRect = FooterCenterRect;
            newProps.FooterRight = FooterRight;
            if (FooterRightFont != null)
            {
                newProps.FooterRightFont = new Font(FooterRightFont, FooterRightFont.Style);
            }
            newProps.FooterRightForeColor = FooterRightForeColor;
            newProps.FooterRightRect = FooterRightRect;
            newProps.FooterHeight = FooterHeight;
            newProps.FooterLastPageOnly = FooterLastPageOnly;

            newProps.IncludeDateRange = IncludeDateRange;
            newProps.IncludePrintDate = IncludePrintDate;
            if (DateDisplayFont != null)
            {
                newProps.DateDisplayFont = new Font(DateDisplayFont, DateDisplayFont.Style);
            }
            newProps.DateDisplayForeColor = DateDisplayForeColor;

            if (Header2Font != null)
            {
                newProps.Header2Font = new Font(Header2Font, Header2Font.Style);
            }
            newProps.Header2ForeColor = Header2ForeColor;
            newProps.Header2RangeRect = Header2RangeRect;
            newProps.Header2DateRect = Header2DateRect;

            newProps.IncludePageNumber = IncludePageNumber;
            if (Footer2Font != null)
            {
                newProps.Footer2Font = new Font(Footer2Font, Footer2Font.Style);
            }
            newProps.Footer2ForeColor = Footer2ForeColor;
            newProps.Footer2Rect = Footer2Rect;

            newProps.SizePercent = SizePercent;
            newProps.PrintColor = PrintColor;
            newProps.IncludeSummaries = IncludeSummaries;
            newProps.IncludeGridLines = IncludeGridLines;
            newProps.WorksheetOnly = WorksheetOnly;
            newProps.HorizontalResolution = HorizontalResolution;
            newProps.PageScaleOption = PageScaleOption;
            newProps.PrintGroupHeader = PrintGroupHeader;

            newProps.IsPrinting = IsPrinting;
            newProps.IsDryRun = IsDryRun;
            newProps.Collate = Collate;

            newProps.MarginLeft = MarginLeft;
            newProps.MarginTop = MarginTop;
            newProps.MarginRight = MarginRight;
            newProps.MarginBottom = MarginBottom;

            return newProps;
        }
        /// <summary>
        /// Sets the nine layout rectangles back to Rectangle.Empty, their starting value. Texts,
        /// fonts, colors, heights and page settings stay as they are.
        /// </summary>
        public void ResetPrintRegions()
        {
            HeaderLeftRect = Rectangle.Empty;
            HeaderCenterRect = Rectangle.Empty;
            HeaderRightRect = Rectangle.Empty;
            Header2RangeRect = Rectangle.Empty;
            Header2DateRect = Rectangle.Empty;

            FooterLeftRect = Rectangle.Empty;
            FooterCenterRect = Rectangle.Empty;
            FooterRightRect = Rectangle.Empty;
            Footer2Rect = Rectangle.Empty;
        }


        /// <summary>
        /// Returns true as soon as any installed printer reports IsDefaultPrinter. Returns false
        /// when no printer is installed or none is marked default. The names are collected into a
        /// list first. A fresh PrinterSettings is then pointed at each name in turn, so the check
        /// creates one settings object per printer, up to the first default.
        /// </summary>
        public static bool HasDefaultPrinter()
        {
            List<string> installedPrinters = new List<string>();

            foreach (String printer in PrinterSettings.InstalledPrinters)
            {
                installedPrinters.Add(printer);
            }

            foreach (String printerName in installedPrinters)
            {
                PrinterSettings ps = new PrinterSettings();
                ps.PrinterName = printerName;
                if (ps.IsDefaultPrinter)
                {
                    return true;
                }
            }
            return false;
        }

    }

    /// <summary>
    /// Every member is a public static field that is not readonly, so an assignment anywhere
    /// changes that color for every reader in the process.
    /// </summary>
    public static class DVColorScheme
    {
        /// <summary>
        /// Color for group header group
        /// </summary>
        public static Color GroupHeaderZero = Color.FromArgb(255, 169, 196, 233);
        /// <summary>
        /// Color for group header group
        /// </summary>
        public static Color GroupHeader = Color.FromArgb(255, 228, 236, 247);
        /// <summary>
        /// Border Color for group header group
        /// </summary>
        public static Color GroupHeaderBorder = Color.FromArgb(255, 105, 150, 213);

        /// <summary>
        /// Color for Highlighted Group
        /// </summary>
        public static Color Highlighted = Color.FromArgb(255, 131, 240, 130);
        /// <summary>
        /// Color for Highlighted Cell
        /// </summary>
        public static Color HighlightedCell = Color.FromArgb(255, 225, 255, 225);
        /// <summary>
        /// Border Color for Highlighted Group
        /// </summary>
        public static Color HighlightedBorder = Color.FromArgb(255, 136, 239, 135);

        /// <summary>
        /// Color for Selected/Summary Group
        /// </summary>
        public static Color Selected = Color.FromArgb(255, 241, 194, 97);
        /// <summary>
        /// Color for Selected/Summary Cell
        /// </summary>
        public static Color SelectedCell = Color.FromArgb(255, 245, 230, 210);
        /// <summary>
        /// Secondary color for selected cells (when mouse over)
        /// </summary>
        public static Color SelectedHover = Color.FromArgb(255, 226, 169, 60);
        /// <summary>
        /// Border Color for Selected/Summary Group
        /// </summary>
        public static Color SelectedBorder = Color.FromArgb(255, 233, 131, 23);

        /// <summary>
        /// Color Header shown while dragging
        /// </summary>
        public static Color DraggingHeader = Color.Navy;
        /// <summary>
        /// Second Color Header shown while dragging
        /// </summary>
        public static Color DraggingHeaderHover = ColorEx.Lighten(Color.Navy, 1.4f);
        /// <summary>
        /// Border Color Header while dragging
        /// </summary>
        public static Color DraggingHeaderBorder = Color.Black;

        /// <summary>
        /// Standard Header Color
        /// </summary>
        public static Color StandardHeader = Color.FromArgb(255, 208, 216, 227);
        /// <summary>
        /// Standard Cell Color
        /// </summary>
        public static Color StandardCell = Color.White;
        /// <summary>
        /// Standard Cell Border Color
        /// </summary>
        public static Color StandardCellBorder = Color.DarkGray;
        /// <summary>
        /// Standard Header Border Color
        /// </summary>
        public static Color StandardHeaderBorder = Color.FromArgb(255, 105, 150, 213);

        /// <summary>
        /// Color specifying locked data
        /// </summary>
        public static Color LockedCell = Color.FromArgb(255, 151, 206, 249);
        /// <summary>
        /// Color specifying striped data
        /// </summary>
        public static Color StripedCell = Color.FromArgb(255, 240, 248, 255);
        /// <summary>
        /// Color specifying frozen in time data
        /// </summary>
        public static Color FrozenCell = Color.FromArgb(255, 245, 245, 220);
        /// <summary>
        /// Focus border color, orange
        /// </summary>
        public static Color FocusBorder = Color.FromArgb(255, 176, 104, 7);
    }
   
    /// <summary>
    /// Carries eight independent indicator flags for one item and, through the nested enum, maps
    /// each kind of indicator to an icon. Nothing in the code links a flag to an IndicatorType
    /// member; callers make that pairing.
    /// </summary>
    public class DVIndicators
    {
        /// <summary>
        /// Each member carries display text in a Description attribute. The values 0 to 7 are
        /// assigned explicitly, so reordering the members would not change their numbers.
        /// </summary>
        public enum IndicatorType
        {
            [Description("Restricted Data")]
            SecurityLP = 0,
            [Description("Hourly Data")]
            HourlyLP = 1,
            [Description("Protected Data")]
            ProtectedLP = 2,
            [Description("Upper Limit Defined")]
            UpperLimit = 3,
            [Description("Lower Limit Defined")]
            LowerLimit = 4,
            [Description("Both Limits Defined")]
            BothLimits = 5,
            [Description("Calculated L:P")]
            CalculatedLP = 6,
            [Description("Data is Locked")]
            LockedData = 7,
        }

        public bool Ind1_SecLP;
        public bool Ind2_HourlyLP;
        public bool Ind3_ProtLP;
        public bool Ind4_LimitUp;
        public bool Ind5_LimitDown;
        public bool Ind6_LimitBoth;
        public bool Ind7_Calc;
        public bool Ind8_LockedData;

        /// <summary>
        /// Returns an icon for each of the eight members, taken either from the shared resource
        /// images or from a lookup by image name. Any other integer cast to IndicatorType falls
        /// through to null, so callers must allow for a null image.
        /// </summary>
        public static Image GetImage(IndicatorType IndType)
        {
            switch (IndType)
            {
                case IndicatorType.SecurityLP:
                    return SharedResources.Properties.Resources.Disallow_16x;
                case IndicatorType.HourlyLP:
                    return ZendeLiaImaging.GetOffice2013Image16("Time");
                case IndicatorType.ProtectedLP:
                    return SharedResources.Properties.Resources.DV_ProtectedLP_16x;
                case IndicatorType.UpperLimit:
                    return ZendeLiaImaging.GetOffice2013Image16("MoveUp");
                case IndicatorType.LowerLimit:
                    return ZendeLiaImaging.GetOffice2013Image16("MoveDown");
                case IndicatorType.BothLimits:
                    return SharedResources.Properties.Resources.UpDown_16x;
                case IndicatorType.CalculatedLP:
                    return SharedResources.Properties.Resources.CalculateNow_16x;
                case IndicatorType.LockedData:
                    return SharedResources.Properties.Resources.LockedData_16x;
            }

            return null;
        }

        /// <summary>
        /// True when at least one of the eight flags is set; a new instance, with every flag false,
        /// returns false.
        /// </summary>
        public bool IsAnySet()
        {
            return (Ind1_SecLP || Ind2_HourlyLP || Ind3_ProtLP ||
                    Ind4_LimitUp || Ind5_LimitDown || Ind6_LimitBoth ||
                    Ind7_Calc || Ind8_LockedData);
        }
    }
}
