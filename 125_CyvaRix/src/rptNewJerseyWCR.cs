/*
 * Defines a list-style report that keeps its settings in an XML document (ReportSource) and passes
 * them to the combit List & Label engine for design and printing. GetNewReportSource builds the
 * default tree. CreateNewFLPNode makes one detached Section element per
 * facility/location/parameter row, and ConvertReport fills the tree from older name/value records.
 * At print time GetReportMap calls GetVariables once for page-level values and GetFields once per
 * Section, where a row's Result comes from a formula picked by its CalcType. The AllowComments
 * flag is read in several places: the Comment variable, the verify form count and the verify form
 * list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;
using combit.ListLabel20;

namespace CyvaRix
{
    /// <summary>
    /// Every override here reads or writes the inherited ReportSource document. The XPath strings
    /// used by the readers must match the element names created in GetNewReportSource and
    /// CreateNewFLPNode.
    /// </summary>
    public class rptNewJerseyWCR : baseReport
    {
        #region Properties

        #region Overrides
        /// <summary>
        /// GetNewReportSource writes this number into the Properties/ReleaseNumber node of each new
        /// report source.
        /// </summary>
        public override int ReleaseNum
        {
            get { return 2500; }
        }

        public override object ReportType
        {
            get { return ReportTypeWastewater.NewJersey_WCR; }
        }

        public override string ReportState
        {
            get { return "NJ"; }
        }

        public override string ReportDesc
        {
            get { return "New Jersey WCR"; }
        }

        public override string ReportGroup
        {
            get { return ""; }
        }

        /// <summary>
        /// Written into Properties/Editor by GetNewReportSource, next to the template name.
        /// </summary>
        public override string ReportEditor
        {
            get { return "rptNewJerseyWCR.dll"; }
        }

        public override bool IsCustom
        {
            get { return false; }
        }

        /// <summary>
        /// Matches GetReportMap adding one field row per Section and DesignReport opening the
        /// designer with LlProject.List.
        /// </summary>
        public override bool IsListStyle
        {
            get { return true; }
        }

        public override Size NavImageSize
        {
            get { return new Size(300, 400); }
        }

        public override byte[] GuidanceResource => Properties.Resources.Guidance;

        public override Image NavImageResource
        {
            get { return Properties.Resources.NavImage; }
        }

        /// <summary>
        /// Returns 2 only when AllowComments is exactly "1", and 1 otherwise. This count mirrors
        /// GetVerifyForms, which always adds the pre-print date form and adds the comments form
        /// only under that same test. Any other text counts as off, including "true" or " 1".
        /// </summary>
        public override Int32 VerifyFormsCount
        {
            get
            {
                string szComment = XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/GeneralProperties/AllowComments");
                if (szComment.Equals("1"))
                {
                    return 2;
                }

                return 1;
            }
        }
        #endregion //<- Overrides 

        /// <summary>
        /// GetFields and ConvertReport copy a Section's ResultCode, RemarkCode and SampleType text
        /// as stored, without checking it against these public static arrays.
        /// </summary>
        public static string[] ResultCodes = new string[]
        {
            "Code=E",
            "Code=M",
            "Code=N"
        };
        public static string[] RemarkCodes = new string[]
        {
            "Code=B",
            "Code=J",
            "Code=K",
            "Code=L",
            "Code=T",
            "Code=U"
        };
        public static string[] SampleTypes = new string[]
        {
            "CALCTD",
            "COMP-6",
            "COMPOS",
            "CONTIN",
            "GRAB",
            "NOT AP"
        };

        /// <summary>
        /// Stored as its integer text in each Section's CalcType node and parsed back in GetFields
        /// to choose the formula function. New Sections get Average ("1"). Text that fails to parse
        /// reads as 0, which is Sum.
        /// </summary>
        public enum CalcType : int
        {
            Sum = 0,
            Average = 1,
            Max = 2,
            Min = 3
        }

        #endregion //<- Properties

        public rptNewJerseyWCR() : base() { }
        /// <summary>
        /// The flag is handed to the baseReport constructor unchanged.
        /// </summary>
        public rptNewJerseyWCR(bool InitListLabel) : base(InitListLabel) { }

        #region Overrides //<-

        /// <summary>
        /// The order is general properties, general information, row setup, comments. The class
        /// names match the keys used in GetNavigationRegions and GetToolTip.
        /// </summary>
        public override List<Object> GetSetupDialogs()
        {
            return new List<Object>() { new frmGeneralProperties(), new frmGeneralInformation(), new frmRowSetup(), new frmComments() };
        }

        /// <summary>
        /// Each rectangle is built from two corner points on the navigation image, with every x
        /// shifted right by xOffset. For example, the frmComments area is built from (64,358) and
        /// (333,376).
        /// </summary>
        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            int xOffset = 50;

            Dictionary<string, Rectangle[]> regions = new Dictionary<string, Rectangle[]>();
            // General information gets three areas: a band near the top (y 12 to 50) and two small
            // strips near the bottom (y 379 to 386), one at each side.
            regions.Add("frmGeneralInformation", new Rectangle[] {
                                                                    RectangleFromPoints(new Point(14 + xOffset,    12), new Point(282  + xOffset,    50)),
                                                                    RectangleFromPoints(new Point(12 + xOffset,   379), new Point(85 + xOffset,     386)),
                                                                    RectangleFromPoints(new Point(251 + xOffset,   379), new Point(282 + xOffset,    386))});

            regions.Add("frmRowSetup", new Rectangle[] {
                                                            RectangleFromPoints(new Point(14 + xOffset,    65), new Point(283 + xOffset,     352))});

            regions.Add("frmComments", new Rectangle[] {
                                                            RectangleFromPoints(new Point(14 + xOffset,    358), new Point(283 + xOffset,     376))});

            // This rectangle spans nearly the whole image, so it overlaps every other form's area.
            regions.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(1 + xOffset, 1), new Point(299 + xOffset, 399)) });

            return regions;
        }

        /// <summary>
        /// Only PageName is used; ReportSource and MousePosition do not affect the result. An
        /// unknown page name matches no case and is returned unchanged as its own tooltip.
        /// </summary>
        public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
        {
            string ToolTip = PageName;

            switch (PageName)
            {
                case "frmGeneralProperties":
                    ToolTip = "General Properties";
                    break;
                case "frmGeneralInformation":
                    ToolTip = "General Information";
                    break;
                case "frmRowSetup":
                    ToolTip = "F:L:P and QL Definition";
                    break;
                case "frmComments":
                    ToolTip = "Comments";
                    break;
            }

            return ToolTip;
        }

        /// <summary>
        /// GetVariables and GetFields read InnerText straight from SelectSingleNode, with no null
        /// check. So every GeneralProperties and GeneralInformation element created here has to
        /// exist in a report source before it is printed.
        /// </summary>
        public override XmlDocument GetNewReportSource()
        {
            XmlDocument xDoc = new XmlDocument();

            XmlNode rootNode = xDoc.CreateElement("CyvaRix");
            {   //<- Create Properties node
                XmlNode propertiesNode = xDoc.CreateElement("Properties");
                {   //<- Create ReportType node
                    XmlNode node = xDoc.CreateElement("ReportType");
                    node.InnerText = this.ReportDesc;
                    propertiesNode.AppendChild(node);
                }   //<- Create ReportType node
                {   //<- Create ReleaseNumber node
                    XmlNode node = xDoc.CreateElement("ReleaseNumber");
                    node.InnerText = this.ReleaseNum.ToString();
                    propertiesNode.AppendChild(node);
                }   //<- Create ReleaseNumber node
                {   //<- Create Editor node
                    XmlNode node = xDoc.CreateElement("Editor");
                    node.InnerText = this.ReportEditor;
                    propertiesNode.AppendChild(node);
                }   //<- Create Editor node
                {   //<- Create Template node
                    XmlNode node = xDoc.CreateElement("Template");
                    // DesignReport and GetReportMap look for the template in an "lst" folder
                    // beside the executable.
                    node.InnerText = "rptNewJerseyWCR.lst";
                    propertiesNode.AppendChild(node);
                }   //<- Create Template node

                rootNode.AppendChild(propertiesNode);
            }   //<- Create Properties node

            {   //<- Create Data node
                XmlNode dataNode = xDoc.CreateElement("Data");
                {   //<- Create GeneralProperties node
                    XmlNode generalPropertiesNode = xDoc.CreateElement("GeneralProperties");
                    {   //<- Create LessThanType node
                        XmlNode node = xDoc.CreateElement("LessThanType");
                        // Passed as text to ReportHelpers.GetGenericMethod in GetFields. That call
                        // also returns whether results are shown with a "<" prefix.
                        node.InnerText = "0x0FFF0FFF";
                        generalPropertiesNode.AppendChild(node);
                    }   //<- Create LessThanType node
                    {   //<- Create PageSizePercent node
                        // This value and the two page offsets below are not read in this class.
                        // ConvertReport overwrites them from tPercent, tOffsetX and tOffsetY when
                        // those records exist.
                        XmlNode node = xDoc.CreateElement("PageSizePercent");
                        node.InnerText = "100";
                        generalPropertiesNode.AppendChild(node);
                    }   //<- Create PageSizePercent node
                    {   //<- Create PageXOffset node
                        XmlNode node = xDoc.CreateElement("PageXOffset");
                        node.InnerText = "0";
                        generalPropertiesNode.AppendChild(node);
                    }   //<- Create PageXOffset node
                    {   //<- Create PageYOffset node
                        XmlNode node = xDoc.CreateElement("PageYOffset");
                        node.InnerText = "0";
                        generalPropertiesNode.AppendChild(node);
                    }   //<- Create PageYOffset node
                    {   //<- Create AllowComments node
                        XmlNode node = xDoc.CreateElement("AllowComments");
                        node.InnerText = "1"; //<- default is checked
                        generalPropertiesNode.AppendChild(node);
                    } //<- Create AllowComments node
                    {   //<- Create Months node
                        // GetFields places this text as the last argument of every row formula,
                        // and GetVariables exports it as the Months variable.
                        XmlNode node = xDoc.CreateElement("Months");
                        node.InnerText = "1";
                        generalPropertiesNode.AppendChild(node);
                    }   //<- Create Months node
                    dataNode.AppendChild(generalPropertiesNode);
                }   //<- Create GeneralProperties node

                {   //<- Create GeneralInformation node
                    XmlNode generalInformationNode = xDoc.CreateElement("GeneralInformation");
                    {   //<- Create Form Title node
                        XmlNode node = xDoc.CreateElement("FormTitle");
                        node.InnerText = "Residuals Waste Characterization Report";
                        generalInformationNode.AppendChild(node);
                    } //<- Create Form Title node
                    generalInformationNode.AppendChild(xDoc.CreateElement("PINumber"));
                    generalInformationNode.AppendChild(xDoc.CreateElement("PermitNumber"));
                    generalInformationNode.AppendChild(xDoc.CreateElement("MonitoredLocation"));
                    generalInformationNode.AppendChild(xDoc.CreateElement("Facility"));
                    {   //<- Create VerifyDate node
                        XmlNode node = xDoc.CreateElement("VerifyDate");
                        node.InnerText = "0";
                        generalInformationNode.AppendChild(node);
                    } //<- Create VerifyDate node
                    // Left empty. In GetVariables, TryParse fails on empty text, leaves
                    // DateTime.MinValue and exports an empty SampleDate. The same happens for
                    // PrePrintDate.
                    generalInformationNode.AppendChild(xDoc.CreateElement("SampleDate"));
                    generalInformationNode.AppendChild(xDoc.CreateElement("PrePrintDate"));
                    generalInformationNode.AppendChild(xDoc.CreateElement("PageNumber"));
                    generalInformationNode.AppendChild(xDoc.CreateElement("PageNumberOf"));
                    dataNode.AppendChild(generalInformationNode);
                }   //<- Create GeneralInformation node
                // Starts with no rows. Section elements from CreateNewFLPNode are appended here,
                // as ConvertReport does for each converted row.
                dataNode.AppendChild(xDoc.CreateElement("Sections"));
                {   //<- Create Comments node
                    XmlNode commentsNode = xDoc.CreateElement("Comments");
                    // GetVariables and ConvertReport read the first Comment child under Comments.
                    commentsNode.AppendChild(xDoc.CreateElement("Comment"));
                    dataNode.AppendChild(commentsNode);
                }   //<- Create Comments node
                rootNode.AppendChild(dataNode);
            }   //<- Create Data node

            xDoc.AppendChild(rootNode);
            return xDoc;
        }

        /// <summary>
        /// Creates a Section element owned by ReportSource but does not attach it; the caller
        /// appends it. Returns null when ReportSource or the FLP is null, or when any step throws.
        /// The child names must match what GetFields reads back: FacName, LocName, ParName, Header,
        /// CalcType, Decimal, ResultCode, RQL, Units, RemarkCode, SampleType.
        /// </summary>
        public override XmlNode CreateNewFLPNode(FLP FLPToCreate)
        {
            XmlNode newFLPNode = null;

            if (ReportSource != null && FLPToCreate != null)
            {
                try
                {
                    ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                    // Only the three names and the decimal count come from the FLP. Header,
                    // ResultCode, RQL, Units, RemarkCode and SampleType start empty, and CalcType
                    // starts as Average.
                    string FacName = FLPToCreate.FacName;
                    string LocName = FLPToCreate.LocName;
                    string ParName = FLPToCreate.ParName;
                    int Decimal = FLPToCreate.Decimal;
                    {   //<- Create new FLP node
                        // The element is created by ReportSource itself so it can later be
                        // appended into that same document.
                        newFLPNode = ReportSource.CreateElement("Section");
                        XmlNode facNode = null;
                        facNode = ReportSource.CreateElement("FacName");
                        facNode.InnerText = FacName;
                        newFLPNode.AppendChild(facNode);
                        facNode = ReportSource.CreateElement("LocName");
                        facNode.InnerText = LocName;
                        newFLPNode.AppendChild(facNode);
                        facNode = ReportSource.CreateElement("ParName");
                        facNode.InnerText = ParName;
                        newFLPNode.AppendChild(facNode);
                        newFLPNode.AppendChild(ReportSource.CreateElement("Header"));
                        facNode = ReportSource.CreateElement("CalcType");
                        // Stores "1", the integer value of CalcType.Average.
                        facNode.InnerText = ((int)CalcType.Average).ToString();
                        newFLPNode.AppendChild(facNode);
                        facNode = ReportSource.CreateElement("Decimal");
                        facNode.InnerText = Decimal.ToString();
                        newFLPNode.AppendChild(facNode);
                        newFLPNode.AppendChild(ReportSource.CreateElement("ResultCode"));
                        newFLPNode.AppendChild(ReportSource.CreateElement("RQL"));
                        newFLPNode.AppendChild(ReportSource.CreateElement("Units"));
                        newFLPNode.AppendChild(ReportSource.CreateElement("RemarkCode"));
                        newFLPNode.AppendChild(ReportSource.CreateElement("SampleType"));
                    }   //<- Create new FLP node
                }
                catch
                {
                    // Any exception gives the same null result as a null argument.
                    return null;
                }
            }

            return newFLPNode;
        }

        /// <summary>
        /// Does nothing when ReportSource is null. Otherwise it builds the template path as
        /// &lt;executable folder&gt;\lst\&lt;GetTemplate()&gt;, loads sample variables and one
        /// sample field row into the engine, and opens the layout designer.
        /// </summary>
        public override void DesignReport(IntPtr WindowHandle)
        {
            if (ReportSource != null)
            {
                string lstPath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), this.GetTemplate());

                if (File.Exists(lstPath))
                {
                    try
                    {
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;

                        // Sample values use the first day of the current month as report date and
                        // today as print date. The field row uses Position 0. If there are no
                        // Sections, GetFields finds none and sends blank text for every field.
                        LLDataItemCollection vars = GetVariables(ReportDate: DateTimeEx.FirstOfMonth(DateTime.Today), PrintDate: DateTime.Today);
                        AddVariablesToLL(vars, LL);
                        AddFieldsToLL(GetFields(ReportDate: DateTimeEx.FirstOfMonth(DateTime.Today), Position: 0), LL);

                        // Opens the engine's layout designer on lstPath, as a list project, with
                        // ReportDesc in the window title.
                        LL.Core.LlDefineLayout(WindowHandle, string.Format("Operator10® Reporting - {0}", this.ReportDesc), LlProject.List, lstPath);

                        // The cursor is reset here and again in the catch block, so both the
                        // success and failure paths restore it.
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                    catch (Exception err)
                    {
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;

                        // When the user aborts, the engine's abort call is made before the error
                        // filter below.
                        if (err is combit.ListLabel20.LL_User_Aborted_Exception)
                            LL.Core.LlPrintAbort();

                        // User abort, license violation and EntryPointNotFoundException are not
                        // shown to the user; all other errors are. The path in the message has its
                        // backslashes turned into forward slashes.
                        if (!(err is combit.ListLabel20.LL_User_Aborted_Exception) && //<- filter exceptions
                            !(err is combit.ListLabel20.LL_LicenseViolation_Exception) && //<- filter exceptions
                            !(err is System.EntryPointNotFoundException)) //<- filter exceptions
                        {
                            ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, lstPath.Replace('\\', '/')), err);
                        }
                    }
                    finally
                    {
                        // Runs after success or failure and deletes the .~lst, .lsp, .lsv and .ll
                        // files that sit beside the template. File.Delete does not throw when the
                        // file is absent.
                        File.Delete(Path.ChangeExtension(lstPath, ".~lst"));
                        File.Delete(Path.ChangeExtension(lstPath, ".lsp"));
                        File.Delete(Path.ChangeExtension(lstPath, ".lsv"));
                        File.Delete(Path.ChangeExtension(lstPath, ".ll"));
                    }
                }
                else
                {
                    // A missing template is both logged with a timestamp and shown to the user;
                    // the designer is not opened.
                    ErrorHandler.WriteError(string.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, lstPath));
                    ErrorHandler.Show(string.Format("Cannot find the template file: {0}", lstPath), "Cannot Print Report", null);
                }
            }
        }

        /// <summary>
        /// A default ReportDate becomes the first day of the current month. Any other ReportDate is
        /// moved to the first day of its own month, so a mid-month date prints for that whole
        /// month. A default PrintDate becomes today. With no ReportSource, the map comes back with
        /// only its name.
        /// </summary>
        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            ReportMap retVal = new ReportMap(ReportName);

            if (ReportSource != null)
            {
                ReportDate = (ReportDate == default(DateTime) ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate));
                PrintDate = (PrintDate == default(DateTime) ? DateTime.Today : PrintDate);

                try
                {
                    string lstPath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), this.GetTemplate());

                    retVal.SetLSTPath(lstPath);
                    retVal.AddVariables(GetVariables(ReportDate, PrintDate));

                    // Sections are counted with an absolute path here, while GetVariables and
                    // GetFields use "//CyvaRix/...". Both match the same Section nodes under the
                    // root element.
                    int sectionCount = ReportSource.SelectNodes("CyvaRix/Data/Sections/Section").Count;
                    // With N Sections, rows are added for positions 0 to N-1 in document order.
                    // With none, one row is added through position -1, which gives all blank
                    // fields. This matches GetVariables reporting Sections as "1" when the count
                    // is 0.
                    if (sectionCount > 0)
                    {
                        for (int p = 0; p < sectionCount; p++)
                        {
                            retVal.AddFieldsRow(GetFields(ReportDate, p));
                        }
                    }
                    else
                    {
                        retVal.AddFieldsRow(GetFields(ReportDate, -1));
                    }
                    retVal.FillToFooter = true;
                }
                catch (Exception err)
                {
                    // Errors are only logged. The map is still returned, possibly with the path
                    // and variables set and only some of its rows added.
                    ErrorHandler.WriteError(string.Format("Error in rptNewJerseyWCR::GetReportMap() - {0}", err.ToString()));
                }
            }
            return retVal;
        }

        /// <summary>
        /// Reads each GeneralInformation child and the Months and AllowComments settings. A missing
        /// element throws from InnerText, and GetReportMap catches and logs that. Dates are
        /// exported as the first eight characters of DateTimeEx.ToYYYYMMDDHHMM and typed Date_YMD.
        /// </summary>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            LLDataItemCollection retVal = new LLDataItemCollection(LLDataItemCollectionType.Variables);
            {   //<- Add Report Date
                retVal.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8), LlFieldType.Date_YMD));
            }   //<- Add Report Date
            {   //<- Add Print Date
                retVal.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date_YMD));
            }   //<- Add Print Date
            {   //<- Add FormTitle
                retVal.Add(new LLDataItem("FormTitle", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/FormTitle").InnerText));
            }   //<- Add FormTitle
            {   //<- Add PINumber
                retVal.Add(new LLDataItem("PINumber", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PINumber").InnerText));
            }   //<- Add PINumber
            {   //<- Add PermitNumber
                retVal.Add(new LLDataItem("PermitNumber", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PermitNumber").InnerText));
            }   //<- Add PermitNumber
            {   //<- Add MonitoredLocation
                retVal.Add(new LLDataItem("MonitoredLocation", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/MonitoredLocation").InnerText));
            }   //<- Add MonitoredLocation
            {   //<- Add Facility
                retVal.Add(new LLDataItem("Facility", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Facility").InnerText));
            }   //<- Add Facility
            {   //<- Add SampleDate
                DateTime sampleDate;
                // If parsing fails, sampleDate stays DateTime.MinValue, so unparsable or empty
                // text exports an empty date. Text that parses to MinValue is treated the same
                // way.
                DateTime.TryParse(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/SampleDate").InnerText, out sampleDate);
                if (sampleDate != DateTime.MinValue)
                    retVal.Add(new LLDataItem("SampleDate", DateTimeEx.ToYYYYMMDDHHMM(sampleDate).Substring(0, 8), LlFieldType.Date_YMD));
                else
                    retVal.Add(new LLDataItem("SampleDate", "", LlFieldType.Date_YMD));
            }   //<- Add SampleDate
            {   //<- Add PrePrintDate
                DateTime printDate;
                DateTime.TryParse(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PrePrintDate").InnerText, out printDate);
                if (printDate != DateTime.MinValue)
                    retVal.Add(new LLDataItem("PrePrintDate", DateTimeEx.ToYYYYMMDDHHMM(printDate).Substring(0, 8), LlFieldType.Date_YMD));
                else
                    retVal.Add(new LLDataItem("PrePrintDate", "", LlFieldType.Date_YMD));
            }   //<- Add PrePrintDate
            {   //<- Add PageNumber
                // Exported under the names NumPage and NumPageOf, not the XML element names, so
                // the template must use those names.
                retVal.Add(new LLDataItem("NumPage", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PageNumber").InnerText));
            }   //<- Add PageNumber
            {   //<- Add PageNumberOf
                retVal.Add(new LLDataItem("NumPageOf", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PageNumberOf").InnerText));
            }   //<- Add PageNumberOf
            {   //<- Add Months
                retVal.Add(new LLDataItem("Months", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/Months").InnerText));
            }   //<- Add Months
            {   //<- Add Comments Variable
                // The comment text is exported only when AllowComments is exactly "1". Otherwise
                // the variable still exists but is empty, so the template always finds it.
                if (ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/AllowComments").InnerText == "1")
                    retVal.Add(new LLDataItem("Comment", ReportSource.SelectSingleNode("CyvaRix/Data/Comments/Comment").InnerText));
                else
                    retVal.Add(new LLDataItem("Comment", ""));
            }   //<- Add Comments Variable
            {   //<- Add Sections
                int sectionCount = ReportSource.SelectNodes("//CyvaRix/Data/Sections/Section").Count;
                // Never less than 1. A report with no Sections still reports one row, which
                // matches the single blank row GetReportMap adds.
                retVal.Add(new LLDataItem("Sections", (sectionCount == 0 ? "1" : sectionCount.ToString()), LlFieldType.Numeric));
            }   //<- Add Sections
            return retVal;
        }

        /// <summary>
        /// Both branches add the same ten field names, so the template sees the same field set for
        /// blank rows. A non-negative Position indexes the Section list in document order. A
        /// negative one yields all-blank fields without reading the document.
        /// </summary>
        public override LLDataItemCollection GetFields(DateTime ReportDate, Int32 Position)
        {
            LLDataItemCollection retVal = new LLDataItemCollection(LLDataItemCollectionType.Fields);

            if (Position >= 0)
            {
                XmlNodeList sections = ReportSource.SelectNodes("//CyvaRix/Data/Sections/Section");
                // With zero Sections, section is null. Every value below then falls back to empty
                // text, and Decimal and CalcType fall back to 0.
                XmlNode section = (sections.Count == 0 ? null : sections[Position]);

                string szMonths = (section == null ? "" : ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/Months").InnerText);
                string szFacName = (section == null ? "" : section.SelectSingleNode("FacName").InnerText);
                string szLocName = (section == null ? "" : section.SelectSingleNode("LocName").InnerText);
                string szParName = (section == null ? "" : section.SelectSingleNode("ParName").InnerText);
                retVal.Add(new LLDataItem("FacName", szFacName));
                retVal.Add(new LLDataItem("LocName", szLocName));
                retVal.Add(new LLDataItem("ParName", szParName));
                retVal.Add(new LLDataItem("Header", (section == null ? "" : section.SelectSingleNode("Header").InnerText)));
                retVal.Add(new LLDataItem("RQL", (section == null ? "" : section.SelectSingleNode("RQL").InnerText)));
                {
                    // Unparsable Decimal text gives 0 places. Unparsable or empty CalcType text
                    // gives 0, which selects Sum.
                    int decimals = 0; Int32.TryParse((section == null ? "0" : section.SelectSingleNode("Decimal").InnerText), out decimals);
                    int calcType = 0; Int32.TryParse((section == null ? "" : section.SelectSingleNode("CalcType").InnerText), out calcType);
                    bool isLessThan = false;
                    // GetGenericMethod turns the LessThanType text into the method handed to the
                    // formula context. Through its out parameter it also sets isLessThan, which
                    // decides the "<" handling below.
                    TypedData.GenericMethod gm = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText, out isLessThan);

                    // The formula is evaluated only when dataLP.IsValidLP accepts the three names.
                    // Otherwise Result is blank; this covers a null section, where all three names
                    // are empty.
                    if (dataLP.IsValidLP(szFacName, szLocName, szParName))
                    {
                        // For Average only, isFecal raises the fifth formula argument from 256 to
                        // 257.
                        bool isFecal = dataParameter.IsFecal(szParName);
                        string szFormula = "";
                        // A CalcType outside 0 to 3 matches no case, and szFormula stays empty.
                        switch ((CalcType)calcType)
                        {
                            // The format arguments are swapped in the Average case: {0} is always
                            // Months and {1} is the Average flag. With Months "3" and CalcType 0,
                            // the formula is m_sum2(lp(~,~),0,0,0,256,3). With Months "1" and a
                            // non-fecal parameter under Average, it is m_avg(lp(~,~),0,0,0,256,1).
                            case CalcType.Sum: szFormula = string.Format("m_sum2(lp(~,~),0,0,0,256,{0})", szMonths); break;
                            case CalcType.Average: szFormula = string.Format("m_avg(lp(~,~),0,0,0,{1},{0})", szMonths, ((isFecal ? 1 : 0) + 256)); break;
                            case CalcType.Max: szFormula = string.Format("m_max(lp(~,~),0,0,0,256,{0})", szMonths); break;
                            case CalcType.Min: szFormula = string.Format("m_min(lp(~,~),0,0,0,256,{0})", szMonths); break;
                        }
                        // The context carries the row's three names, the month-start report date
                        // from GetReportMap, and the generic method from LessThanType.
                        dataFormula.Context context = new dataFormula.Context(szFacName, szLocName, szParName, ReportDate, gm);
                        TypedData data = dataFormula.GetValue(szFormula, context, true, false);
                        if (data != null)
                        {
                            // Set before any ToString call, so the text below is produced with the
                            // row's stored decimal count.
                            data.DecimalPlaces = decimals;
                            if (data.IsBlank()) //<- Blank out result string
                                retVal.Add(new LLDataItem("Result", ""));
                            else if (isLessThan) //<- Show results with < 
                            {
                                // Replace swaps every "~" in the text, not just the leading one
                                // that triggers it.
                                string result = data.ToString();
                                if (result.StartsWith("~"))
                                    result = result.Replace("~", "<");
                                retVal.Add(new LLDataItem("Result", result));
                            }
                            else
                                retVal.Add(new LLDataItem("Result", data.ToString()));
                        }
                        else
                            retVal.Add(new LLDataItem("Result", ""));
                    }
                    else
                        retVal.Add(new LLDataItem("Result", ""));
                }
                // These four values are copied as stored in the Section, with no lookup.
                retVal.Add(new LLDataItem("ResultCode", (section == null ? "" : section.SelectSingleNode("ResultCode").InnerText)));
                retVal.Add(new LLDataItem("Units", (section == null ? "" : section.SelectSingleNode("Units").InnerText)));
                retVal.Add(new LLDataItem("RemarkCode", (section == null ? "" : section.SelectSingleNode("RemarkCode").InnerText)));
                retVal.Add(new LLDataItem("SampleType", (section == null ? "" : section.SelectSingleNode("SampleType").InnerText)));
            }
            else
            {
                // Used for position -1, so a report with no rows still gets one row that has every
                // field present and empty.
                retVal.Add(new LLDataItem("FacName", ""));
                retVal.Add(new LLDataItem("LocName", ""));
                retVal.Add(new LLDataItem("ParName", ""));
                retVal.Add(new LLDataItem("Header", ""));
                retVal.Add(new LLDataItem("RQL", ""));
                retVal.Add(new LLDataItem("Result", ""));
                retVal.Add(new LLDataItem("ResultCode", ""));
                retVal.Add(new LLDataItem("Units", ""));
                retVal.Add(new LLDataItem("RemarkCode", ""));
                retVal.Add(new LLDataItem("SampleType", ""));
            }

            return retVal;
        }

        /// <summary>
        /// Copies old name/value records into the existing ReportSource tree, which must already
        /// hold the default elements. Each value is written only when both the target element
        /// exists and the old source has that record name; otherwise the default stays. The method
        /// returns true in every case.
        /// </summary>
        public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
        {
            bool retVal = true;
            {   //<- Load General Properties
                XmlNode generalPropertiesNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                if (generalPropertiesNode != null)
                {
                    {   //<- Load PageSizePercent 
                        XmlNode node = generalPropertiesNode.SelectSingleNode("PageSizePercent");
                        if (node != null && OldReportSource.ContainsName("tPercent"))
                            node.InnerText = OldReportSource.GetRecByName("tPercent").Value;
                    }   //<- Load PageSizePercent 

                    {   //<- Load PageXOffset 
                        XmlNode node = generalPropertiesNode.SelectSingleNode("PageXOffset");
                        if (node != null && OldReportSource.ContainsName("tOffsetX"))
                            node.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
                    }   //<- Load PageXOffset 

                    {   //<- Load PageYOffset 
                        XmlNode node = generalPropertiesNode.SelectSingleNode("PageYOffset");
                        if (node != null && OldReportSource.ContainsName("tOffsetY"))
                            node.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
                    }   //<- Load PageYOffset 

                    {   //<- Load AllowComments 
                        XmlNode node = generalPropertiesNode.SelectSingleNode("AllowComments");
                        // The record "tRemark_" (with underscore) sets the AllowComments flag,
                        // while "tRemark" sets the comment text further down. The flag is copied
                        // as is, so comments are on only if the old value is exactly "1".
                        if (node != null && OldReportSource.ContainsName("tRemark_"))
                            node.InnerText = OldReportSource.GetRecByName("tRemark_").Value;
                    }   //<- Load AllowComments 

                    {   //<- Load Months 
                        XmlNode node = generalPropertiesNode.SelectSingleNode("Months");
                        if (node != null && OldReportSource.ContainsName("tMonths"))
                            node.InnerText = OldReportSource.GetRecByName("tMonths").Value;
                    }   //<- Load Months 
                }
            }   //<- Load General Properties

            {   //<- Load General Information
                XmlNode generalInformationNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                if (generalInformationNode != null)
                {
                    {   //<- Load Form Title
                        XmlNode node = generalInformationNode.SelectSingleNode("FormTitle");
                        if (node != null && OldReportSource.ContainsName("tFormTitle"))
                            node.InnerText = OldReportSource.GetRecByName("tFormTitle").Value;
                    }   //<- Load Form Title

                    {   //<- Load PINumber
                        XmlNode node = generalInformationNode.SelectSingleNode("PINumber");
                        if (node != null && OldReportSource.ContainsName("tPINum"))
                            node.InnerText = OldReportSource.GetRecByName("tPINum").Value;
                    }   //<- Load PINumber

                    {   //<- Load PermitNumber
                        XmlNode node = generalInformationNode.SelectSingleNode("PermitNumber");
                        if (node != null && OldReportSource.ContainsName("tPermitNum"))
                            node.InnerText = OldReportSource.GetRecByName("tPermitNum").Value;
                    }   //<- Load PermitNumber

                    {   //<- Load MonitoredLocation
                        XmlNode node = generalInformationNode.SelectSingleNode("MonitoredLocation");
                        if (node != null && OldReportSource.ContainsName("tMonitoredLoc"))
                            node.InnerText = OldReportSource.GetRecByName("tMonitoredLoc").Value;
                    }   //<- Load MonitoredLocation

                    {   //<- Load Facility
                        XmlNode node = generalInformationNode.SelectSingleNode("Facility");
                        if (node != null && OldReportSource.ContainsName("tFacility"))
                            node.InnerText = OldReportSource.GetRecByName("tFacility").Value;
                    }   //<- Load Facility

                    {   //<- Load SampleDate
                        XmlNode node = generalInformationNode.SelectSingleNode("SampleDate");
                        if (node != null && OldReportSource.ContainsName("tSamDate"))
                            node.InnerText = OldReportSource.GetRecByName("tSamDate").Value;
                    }   //<- Load SampleDate

                    {   //<- Load PrePrintDate
                        XmlNode node = generalInformationNode.SelectSingleNode("PrePrintDate");
                        if (node != null && OldReportSource.ContainsName("tPPCDate"))
                            node.InnerText = OldReportSource.GetRecByName("tPPCDate").Value;
                    }   //<- Load PrePrintDate

                    {   //<- Load Page Number
                        XmlNode node = generalInformationNode.SelectSingleNode("PageNumber");
                        if (node != null && OldReportSource.ContainsName("tPageNum"))
                            node.InnerText = OldReportSource.GetRecByName("tPageNum").Value;
                    }   //<- Load Page Number

                    {   //<- Load  Page Number Of
                        XmlNode node = generalInformationNode.SelectSingleNode("PageNumberOf");
                        if (node != null && OldReportSource.ContainsName("tOfPageNum"))
                            node.InnerText = OldReportSource.GetRecByName("tOfPageNum").Value;
                    }   //<- Load Page Number Of
                }

            }   //<- Load General Information

            XmlNode sectionsNode = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");
            if (sectionsNode != null && OldReportSource.ContainsName("tSections"))
            {   //<- Load Sections
                // The FacName argument is used for every converted row. Only the location and
                // parameter names are read per row.
                string facName = FacName;

                int sections = 0;
                Int32.TryParse(OldReportSource.GetRecByName("tSections").Value, out sections);

                // Rows are numbered from 1 and keys use three-digit zero padding; for example, row
                // 7 reads "_Location.007" and "tRQL.007". A missing or unparsable tSections count
                // leaves sections at 0, and no rows are added.
                for (int s = 1; s <= sections; s++)
                {   //<- Load Section
                    string locName = "";
                    string parName = "";

                    string key = string.Format("_Location.{0:D3}", s);
                    if (OldReportSource.ContainsName(key)) locName = OldReportSource.GetRecByName(key).Value;
                    key = string.Format("_Parameter.{0:D3}", s);
                    if (OldReportSource.ContainsName(key)) parName = OldReportSource.GetRecByName(key).Value;

                    FLP flp = new FLP();
                    // ListType decides which names a row needs. If any required name is empty, flp
                    // stays a default FLP(). Facility lists drop the location and parameter, and
                    // location lists drop the parameter.
                    switch (this.ListType)
                    {
                        case ReportListType.Facility:
                            if (!string.IsNullOrEmpty(facName))
                                flp = new FLP(facName, "", "");
                            break;
                        case ReportListType.Location:
                            if (!string.IsNullOrEmpty(facName) && !string.IsNullOrEmpty(locName))
                                flp = new FLP(facName, locName, "");
                            break;
                        default:
                            if (!string.IsNullOrEmpty(facName) && !string.IsNullOrEmpty(locName) && !string.IsNullOrEmpty(parName))
                                flp = new FLP(facName, locName, parName);
                            break;
                    }

                    XmlNode sectionNode = CreateNewFLPNode(flp);

                    {   //<- Load header
                        XmlNode node = sectionNode.SelectSingleNode("Header");

                        key = string.Format("tParameter.{0:D3}", s);
                        if (node != null && OldReportSource.ContainsName(key))
                            node.InnerText = OldReportSource.GetRecByName(key).Value;
                    }   //<- Load header

                    {   //<- Load CalcType
                        // _SumType text is copied as is. GetFields parses it against CalcType's 0
                        // to 3 numbering, and text that fails to parse there counts as Sum.
                        XmlNode node = sectionNode.SelectSingleNode("CalcType");

                        key = string.Format("_SumType.{0:D3}", s);
                        if (node != null && OldReportSource.ContainsName(key))
                            node.InnerText = OldReportSource.GetRecByName(key).Value;
                    }   //<- Load CalcType

                    {   //<- Load Decimals
                        XmlNode node = sectionNode.SelectSingleNode("Decimal");

                        key = string.Format("_Format.{0:D3}", s);
                        if (node != null && OldReportSource.ContainsName(key))
                        {
                            string value = OldReportSource.GetRecByName(key).Value;
                            // Keeps only the digit characters, so "F2" becomes "2". Text with no
                            // digit at all becomes "0".
                            if (StringEx.ContainsAny(value, "0123456789".ToCharArray()))
                                node.InnerText = StringEx.RemoveAllExcept(value, "0123456789".ToCharArray());
                            else
                                node.InnerText = "0";
                        }
                    }   //<- Load Decimals

                    {   //<- Load ResultCode
                        XmlNode node = sectionNode.SelectSingleNode("ResultCode");

                        key = string.Format("tResultCode.{0:D3}", s);
                        if (node != null && OldReportSource.ContainsName(key))
                            node.InnerText = OldReportSource.GetRecByName(key).Value;
                    }   //<- Load ResultCode

                    {   //<- Load RQL
                        XmlNode node = sectionNode.SelectSingleNode("RQL");

                        key = string.Format("tRQL.{0:D3}", s);
                        if (node != null && OldReportSource.ContainsName(key))
                            node.InnerText = OldReportSource.GetRecByName(key).Value;
                    }   //<- Load RQL

                    {   //<- Load Units
                        XmlNode node = sectionNode.SelectSingleNode("Units");

                        key = string.Format("tUnits.{0:D3}", s);
                        if (node != null && OldReportSource.ContainsName(key))
                            node.InnerText = OldReportSource.GetRecByName(key).Value;
                    }   //<- Load Units

                    {   //<- Load RemarkCode
                        XmlNode node = sectionNode.SelectSingleNode("RemarkCode");

                        key = string.Format("tRemarkCode.{0:D3}", s);
                        if (node != null && OldReportSource.ContainsName(key))
                            node.InnerText = OldReportSource.GetRecByName(key).Value;
                    }   //<- Load RemarkCode

                    {   //<- Load SampleType
                        XmlNode node = sectionNode.SelectSingleNode("SampleType");

                        key = string.Format("tSampleType.{0:D3}", s);
                        if (node != null && OldReportSource.ContainsName(key))
                            node.InnerText = OldReportSource.GetRecByName(key).Value;
                    }   //<- Load SampleType

                    // Rows are appended in order 1 to N, so GetFields position p reads old row
                    // p+1.
                    sectionsNode.AppendChild(sectionNode);
                }   //<- Load Section
            }   // <- Load Sections
            
            {   //<- Load Comments
                XmlNode commentsNode = ReportSource.SelectSingleNode("CyvaRix/Data/Comments");
                if (commentsNode != null)
                {
                    XmlNode node = commentsNode.SelectSingleNode("Comment");
                    if (node != null && OldReportSource.ContainsName("tRemark"))
                        node.InnerText = OldReportSource.GetRecByName("tRemark").Value;
                }
            }   //<- Load Comments 
            
            return retVal;
        }

        /// <summary>
        /// The pre-print date form is always added first. The comments form is added only under the
        /// same AllowComments "1" test used by VerifyFormsCount, so the list length matches that
        /// count.
        /// </summary>
        public override List<Form> GetVerifyForms(ReportMap Map)
        {
            List<Form> retVal = new List<Form>();
            retVal.Add(new frmVerifyPrePrintDate(Map));
            {   //<- Comments form...
                string szAllowComments = XmlNodeEx.SelectNodeTextOrReportError(this.ReportSource, "CyvaRix/Data/GeneralProperties/AllowComments");

                if (szAllowComments.Equals("1"))
                {
                    retVal.Add(new frmVerifyComments(Map));
                }
            }   //<- Comments form...
            return retVal;
        }
        #endregion //<- Overrides //->
    }
}
