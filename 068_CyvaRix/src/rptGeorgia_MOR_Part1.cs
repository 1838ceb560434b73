/*
 * Defines a monthly plant operating report with up to thirteen daily data columns, plus discharge
 * averages, disinfection details and operator information. It also supplies its setup dialogs,
 * clickable regions and tooltips for the preview image. Settings live in an XML report source,
 * which GetNewReportSource creates and ConvertReport can fill from an older record-based source.
 * Each column names a facility, location and parameter under CyvaRix/Data/Sections. FetchData
 * loads one month of daily values per column into the shared tda array, and GetVariables and
 * GetFields then read that array. For that reason, GetReportMap and DesignReport always call
 * FetchData for the report month before asking for variables or fields.
 */
using System;
using System.IO;
using System.Xml;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using ZendeLia;
using combit.ListLabel20;

namespace CyvaRix
{
    /// <summary>
    /// Plugs into the reporting framework by overriding baseReport members. ReportSource, LL,
    /// ListType, GetTemplate and the variable and field helpers are reached through this base
    /// class, and every data lookup below reads XPath paths rooted at CyvaRix/Data.
    /// </summary>
    public class rptGeorgia_MOR_Part1 : baseReport
    {
        public override string ReportState { get { return ("GA"); } }
        /// <summary>
        /// ReportDesc is written as the ReportType text of a new report source, and DesignReport
        /// also puts it in the designer window title.
        /// </summary>
        public override string ReportDesc { get { return ("Georgia MOR Part 1"); } }
        public override string ReportGroup { get { return (""); } }
        /// <summary>
        /// Stored as the Editor element by GetNewReportSource, so a new report source records this
        /// file name as its editor.
        /// </summary>
        public override string ReportEditor { get { return ("rptGeorgia_MOR_Part1.dll"); } }
        public override object ReportType { get { return (ReportTypeWater.Georgia_MOR_Part1); } }
        /// <summary>
        /// Written as the text "2500" into the ReleaseNumber element of every report source that
        /// GetNewReportSource creates.
        /// </summary>
        public override int ReleaseNum { get { return (2500); } }
        public override bool IsCustom { get { return (false); } }
        public override bool IsListStyle { get { return (false); } }
        /// <summary>
        /// GetNavigationRegions places its x coordinates inside this 400 by 300 size and shifts its
        /// y coordinates down by its own 50-pixel offset.
        /// </summary>
        public override Size NavImageSize { get { return (new Size(400, 300)); } }
        public override byte[] GuidanceResource { get { return Properties.Resources.Guidance; } }
        public override Image NavImageResource { get { return Properties.Resources.NavImage; } }

        /// <summary>
        /// One TypedDataArray per data column: slot i - 1 holds column Ci. FetchData replaces all
        /// 13 slots for the requested month. GetVariables and GetFields only read them, so they
        /// show whatever month FetchData last loaded, and the slots are null before its first call.
        /// </summary>
        private TypedDataArray[] tda = new TypedDataArray[13];


        public rptGeorgia_MOR_Part1()
            : base()
        {
        }

        /// <summary>
        /// Passes the flag straight to the base constructor, which decides whether the List &amp;
        /// Label instance behind LL is set up.
        /// </summary>
        public rptGeorgia_MOR_Part1(bool InitListLabel)
            : base(InitListLabel)
        {
        }

        public override List<object> GetSetupDialogs()
        {
            // Returns seventeen dialogs: general properties, general information, one per column
            // C1 to C13, discharge and disinfection. Their class names are the same strings used
            // as region keys in GetNavigationRegions and as page names in GetToolTip.
            return (new List<object>(new object[] {
                new frmGeneralProperties(),
                new frmGeneralInformation(),
                new frmColumn1(),
                new frmColumn2(),
                new frmColumn3(),
                new frmColumn4(),
                new frmColumn5(),
                new frmColumn6(),
                new frmColumn7(),
                new frmColumn8(),
                new frmColumn9(),
                new frmColumn10(),
                new frmColumn11(),
                new frmColumn12(),
                new frmColumn13(),
                new frmDischarge(),
                new frmDisinfection()
            }));
        }

        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            // Vertical offset added to every y coordinate below. For example, the column strips
            // span y 74 to 258 on paper, which becomes 124 to 308.
            int sy = 50;
            Dictionary<string, Rectangle[]> rects = new Dictionary<string, Rectangle[]>();

            // General information owns two areas: a header band across the top (x 13 to 383) and a
            // block at the lower right (x 294 to 383, y 216 to 310 after the offset).
            rects.Add("frmGeneralInformation", new Rectangle[] {
                RectangleFromPoints(new Point(13,  10 + sy), new Point(383, 32  + sy)),
                RectangleFromPoints(new Point(294, 166 + sy), new Point(383, 260 + sy))
            });
            // The thirteen column regions are adjacent strips about 19 to 21 pixels wide, running
            // left to right from x 32 to x 288. Each strip's right edge is the next strip's left
            // edge, except that column 3 ends at 95 and column 4 starts at 96.
            rects.Add("frmColumn1", new Rectangle[] {
                RectangleFromPoints(new Point(32, 74 + sy), new Point(53, 258 + sy))
            });
            rects.Add("frmColumn2", new Rectangle[] {
                RectangleFromPoints(new Point(53, 74 + sy), new Point(74, 258 + sy))
            });
            rects.Add("frmColumn3", new Rectangle[] {
                RectangleFromPoints(new Point(74, 74 + sy), new Point(95, 258 + sy))
            });
            rects.Add("frmColumn4", new Rectangle[] {
                RectangleFromPoints(new Point(96,  74 + sy), new Point(114, 258 + sy))
            });
            rects.Add("frmColumn5", new Rectangle[] {
                RectangleFromPoints(new Point(114,  74 + sy), new Point(133, 258 + sy))
            });
            rects.Add("frmColumn6", new Rectangle[] {
                RectangleFromPoints(new Point(133,  74 + sy), new Point(152, 258 + sy))
            });
            rects.Add("frmColumn7", new Rectangle[] {
                RectangleFromPoints(new Point(152,  74 + sy), new Point(172, 258 + sy))
            });
            rects.Add("frmColumn8", new Rectangle[] {
                RectangleFromPoints(new Point(172,  74 + sy), new Point(191, 258 + sy))
            });
            rects.Add("frmColumn9", new Rectangle[] {
                RectangleFromPoints(new Point(191,  74 + sy), new Point(210, 258 + sy))
            });
            rects.Add("frmColumn10", new Rectangle[] {
                RectangleFromPoints(new Point(210,  74 + sy), new Point(229, 258 + sy))
            });
            rects.Add("frmColumn11", new Rectangle[] {
                RectangleFromPoints(new Point(229,  74 + sy), new Point(248, 258 + sy))
            });
            rects.Add("frmColumn12", new Rectangle[] {
                RectangleFromPoints(new Point(248,  74 + sy), new Point(267, 258 + sy))
            });
            rects.Add("frmColumn13", new Rectangle[] {
                RectangleFromPoints(new Point(267,  74 + sy), new Point(288, 258 + sy))
            });
            // Discharge and disinfection sit in the same right-hand x range (294 to 383) as the
            // lower general information block, stacked at y 125 to 151 and 155 to 212 after the
            // offset.
            rects.Add("frmDischarge", new Rectangle[] {
                RectangleFromPoints(new Point(294,  75 + sy), new Point(383, 101 + sy))
            });
            rects.Add("frmDisinfection", new Rectangle[] {
                RectangleFromPoints(new Point(294,  105 + sy), new Point(383, 162 + sy))
            });
            // This region spans almost the whole image (x 1 to 399, y 51 to 349 after the offset),
            // so it overlaps every other region added above.
            rects.Add("frmGeneralProperties", new Rectangle[] {
                RectangleFromPoints(new Point(1,   1 + sy), new Point(399, 299 + sy))
            });

            return (rects);
        }

        public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
        {
            // An unrecognised page name is returned unchanged as its own tooltip.
            string ret = PageName;
            // Column number 1 to 13 for the column pages and 0 otherwise. Only a nonzero value
            // makes the code below append the column's configured data point.
            int type = 0;

            switch (PageName)
            {
                case "frmGeneralProperties":
                    ret = ("General Properties");
                    break;
                case "frmGeneralInformation":
                    ret = ("General Information");
                    break;
                case "frmColumn1":
                    // Column captions are a group heading and a column title, each followed by a
                    // newline, so the appended data point text starts on a third line.
                    ret = ("Water Usage" + "\n" + "Withdrawn from Permitted Source (MG)" + "\n");
                    type = 1;
                    break;
                case "frmColumn2":
                    ret = ("Water Usage" + "\n" + "Processed or Treated thru Plant (MG)" + "\n");
                    type = 2;
                    break;
                case "frmColumn3":
                    ret = ("Water Usage" + "\n" + "Treated Water Pumped to Dist. System (MG)" + "\n");
                    type = 3;
                    break;
                case "frmColumn4":
                    ret = ("Raw Water Quality" + "\n" + "pH" + "\n");
                    type = 4;
                    break;
                case "frmColumn5":
                    ret = ("Raw Water Quality" + "\n" + "Alkalinity (mg/L)" + "\n");
                    type = 5;
                    break;
                case "frmColumn6":
                    ret = ("Raw Water Quality" + "\n" + "Temp (" + "\u00B0" + "C)" + "\n");
                    type = 6;
                    break;
                case "frmColumn7":
                    ret = ("Raw Water Quality" + "\n" + "Fe (mg/L)" + "\n");
                    type = 7;
                    break;
                case "frmColumn8":
                    ret = ("Raw Water Quality" + "\n" + "Mn (mg/L)" + "\n");
                    type = 8;
                    break;
                case "frmColumn9":
                    ret = ("Raw Water Quality" + "\n" + "Maximum Turbidity (NTU)" + "\n");
                    type = 9;
                    break;
                case "frmColumn10":
                    ret = ("Raw Water Quality" + "\n" + "Minimum Turbidity (NTU)" + "\n");
                    type = 10;
                    break;
                case "frmColumn11":
                    ret = ("Plant Operation" + "\n" + "Total Hours Plant Operated (hrs)" + "\n");
                    type = 11;
                    break;
                case "frmColumn12":
                    ret = ("Plant Operation" + "\n" + "Number of Filters Actually in Use" + "\n");
                    type = 12;
                    break;
                case "frmColumn13":
                    ret = ("Plant Operation" + "\n" + "Maximum Settled Water Turbidity (NTU)" + "\n");
                    type = 13;
                    break;
                case "frmDischarge":
                    ret = ("Discharge");
                    break;
                case "frmDisinfection":
                    ret = ("Disinfection / Filtration");
                    break;
                // Matches nothing else and keeps the page name as the tip.
                case "CASEFORADDINGTEXT":
                    break;
            }

            // A column tooltip ends with the data point configured for that column. For example,
            // for frmColumn4 the code looks up C4.FacName, C4.LocName and C4.ParName under
            // CyvaRix/Data/Sections.
            if ((ReportSource != null) && (type > 0))
            {
                XmlNode sections = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");
                if (sections != null)
                {
                    XmlNode FacName = sections.SelectSingleNode(string.Format("C{0}.FacName", type));
                    XmlNode LocName = sections.SelectSingleNode(string.Format("C{0}.LocName", type));
                    XmlNode ParName = sections.SelectSingleNode(string.Format("C{0}.ParName", type));
                    // All three nodes must exist. If any is missing, or the Sections node itself
                    // is absent, the tooltip ends with "[blank]" instead.
                    if ((FacName != null) && (LocName != null) && (ParName != null))
                    {
                        FLP flp = new FLP(FacName.InnerText, LocName.InnerText, ParName.InnerText);
                        // An FLP whose text is empty or only whitespace is also shown as
                        // "[blank]", so an unconfigured column gives, for example, "Raw Water
                        // Quality\npH\n[blank]".
                        ret += (string.IsNullOrWhiteSpace(flp.ToString()) ? "[blank]" : flp.ToString());
                    }
                    else
                    {
                        ret += ("[blank]");
                    }
                }
                else
                {
                    ret += ("[blank]");
                }
            }

            return (ret);
        }

        public override XmlDocument GetNewReportSource()
        {
            // Builds the default settings document. Its element names are exactly the XPath paths
            // that GetToolTip, GetVariables, GetFields, FetchData and ConvertReport look up, so
            // renaming one here breaks those lookups.
            XmlDocument newReportSource = new XmlDocument();
            XmlNode docElem = newReportSource.CreateElement("CyvaRix");
            {
                // The Properties block records identity only: the report description, release
                // number, editor file name and template file name.
                XmlNode theProperties = newReportSource.CreateElement("Properties");

                XmlNode theReportType = newReportSource.CreateElement("ReportType");
                theReportType.InnerText = this.ReportDesc;
                theProperties.AppendChild(theReportType);

                XmlNode theReleaseNumber = newReportSource.CreateElement("ReleaseNumber");
                theReleaseNumber.InnerText = this.ReleaseNum.ToString();
                theProperties.AppendChild(theReleaseNumber);

                XmlNode theEditor = newReportSource.CreateElement("Editor");
                theEditor.InnerText = this.ReportEditor;
                theProperties.AppendChild(theEditor);

                XmlNode theTemplate = newReportSource.CreateElement("Template");
                // Template file name stored with the settings. DesignReport and GetReportMap look
                // for the template through GetTemplate in the lst folder beside the executable.
                theTemplate.InnerText = ("rptGeorgia_MOR_Part1.lst");
                theProperties.AppendChild(theTemplate);

                docElem.AppendChild(theProperties);
            }
            {
                XmlNode theData = newReportSource.CreateElement("Data");

                XmlNode gp = newReportSource.CreateElement("GeneralProperties");
                // LessThanType starts with this fixed value. ConvertReport replaces it with the
                // old _LTType record when that record exists.
                XmlNode ltType = newReportSource.CreateElement("LessThanType");
                ltType.InnerText = "0x0FFF0F3F";
                gp.AppendChild(ltType);
                // Page layout defaults are 100 percent size with no x or y offset. ConvertReport
                // can replace each one from its old record.
                XmlNode pzp = newReportSource.CreateElement("PageSizePercent");
                pzp.InnerText = "100";
                gp.AppendChild(pzp);
                XmlNode pxo = newReportSource.CreateElement("PageXOffset");
                pxo.InnerText = "0";
                gp.AppendChild(pxo);
                XmlNode pyo = newReportSource.CreateElement("PageYOffset");
                pyo.InnerText = "0";
                gp.AppendChild(pyo);
                theData.AppendChild(gp);

                // The general information elements are created empty. GetVariables copies each one
                // into a template variable of nearly the same name.
                XmlNode gi = newReportSource.CreateElement("GeneralInformation");
                gi.AppendChild(newReportSource.CreateElement("SystemName"));
                gi.AppendChild(newReportSource.CreateElement("FacilityName"));
                gi.AppendChild(newReportSource.CreateElement("WSID"));
                // The element is named PlantIDNUmber, while GetVariables publishes it as
                // PlantIDNumber. Both GetVariables and ConvertReport look up this exact spelling.
                gi.AppendChild(newReportSource.CreateElement("PlantIDNUmber"));
                gi.AppendChild(newReportSource.CreateElement("PrintName"));
                gi.AppendChild(newReportSource.CreateElement("Title"));
                gi.AppendChild(newReportSource.CreateElement("CertClass"));
                gi.AppendChild(newReportSource.CreateElement("CertNumber"));
                gi.AppendChild(newReportSource.CreateElement("PhoneAreaCode"));
                gi.AppendChild(newReportSource.CreateElement("PhoneExchange"));
                gi.AppendChild(newReportSource.CreateElement("PhoneNumber"));
                gi.AppendChild(newReportSource.CreateElement("FaxAreaCode"));
                gi.AppendChild(newReportSource.CreateElement("FaxExchange"));
                gi.AppendChild(newReportSource.CreateElement("FaxNumber"));
                theData.AppendChild(gi);

                // Each of the three discharge measures has a facility, location and parameter
                // triple plus a decimal-places value. The triple selects the data point that
                // GetVariables averages.
                XmlNode ds = newReportSource.CreateElement("Discharge");
                ds.AppendChild(newReportSource.CreateElement("NPDESPermitNumber"));
                ds.AppendChild(newReportSource.CreateElement("SSFacName"));
                ds.AppendChild(newReportSource.CreateElement("SSLocName"));
                ds.AppendChild(newReportSource.CreateElement("SSParName"));
                // Decimal settings default to "0", so a new report prints whole numbers until a
                // dialog or ConvertReport changes them.
                XmlNode ssDecimal = newReportSource.CreateElement("SSDecimal");
                ssDecimal.InnerText = "0";
                ds.AppendChild(ssDecimal);
                ds.AppendChild(newReportSource.CreateElement("FlowFacName"));
                ds.AppendChild(newReportSource.CreateElement("FlowLocName"));
                ds.AppendChild(newReportSource.CreateElement("FlowParName"));
                XmlNode flowDecimal = newReportSource.CreateElement("FlowDecimal");
                flowDecimal.InnerText = "0";
                ds.AppendChild(flowDecimal);
                ds.AppendChild(newReportSource.CreateElement("PHFacName"));
                ds.AppendChild(newReportSource.CreateElement("PHLocName"));
                ds.AppendChild(newReportSource.CreateElement("PHParName"));
                XmlNode phDecimal = newReportSource.CreateElement("PHDecimal");
                phDecimal.InnerText = "0";
                ds.AppendChild(phDecimal);
                theData.AppendChild(ds);

                // The disinfection details are free-text values passed through to the template
                // unchanged.
                XmlNode ds2 = newReportSource.CreateElement("Disinfection");
                ds2.AppendChild(newReportSource.CreateElement("TurbidityPoint"));
                ds2.AppendChild(newReportSource.CreateElement("DisinfectionPoint"));
                ds2.AppendChild(newReportSource.CreateElement("OxidantUsed"));
                ds2.AppendChild(newReportSource.CreateElement("DisinfectantUsed"));
                ds2.AppendChild(newReportSource.CreateElement("FilterSurfaceArea"));
                ds2.AppendChild(newReportSource.CreateElement("NumberFilters"));
                theData.AppendChild(ds2);

                XmlNode ss = newReportSource.CreateElement("Sections");
                // Creates four elements per column for C1 to C13, giving 52 children. FacName,
                // LocName and ParName start empty, so no column is valid until it is configured;
                // Decimal starts at "0".
                for (int i = 1; i <= 13; i++)
                {
                    ss.AppendChild(newReportSource.CreateElement(string.Format("C{0}.FacName", i)));
                    ss.AppendChild(newReportSource.CreateElement(string.Format("C{0}.LocName", i)));
                    ss.AppendChild(newReportSource.CreateElement(string.Format("C{0}.ParName", i)));
                    XmlNode cDecimal = newReportSource.CreateElement(string.Format("C{0}.Decimal", i));
                    cDecimal.InnerText = "0";
                    ss.AppendChild(cDecimal);
                }
                theData.AppendChild(ss);

                docElem.AppendChild(theData);
            }
            newReportSource.AppendChild(docElem);
            return (newReportSource);
        }

        public override void DesignReport(System.IntPtr WindowHandle)
        {
            // Without a report source there is nothing to design, and the method returns without
            // any message.
            if (this.ReportSource != null)
            {
                // The template path is the lst folder beside the running executable, combined with
                // the name from GetTemplate.
                string template = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), this.GetTemplate());
                if (File.Exists(template))
                {
                    try
                    {
                        // Sets the wait cursor while data is fetched. The success path resets it
                        // after the designer returns, and the catch block resets it on failure.
                        Application.UseWaitCursor = (true);
                        Cursor.Current = (Cursors.WaitCursor);

                        // The designer works on the current month: data is fetched for the first
                        // of this month, and variables run from that date to today.
                        DateTime ReportDate = DateTimeEx.FirstOfMonth(DateTime.Today);

                        FetchData(ReportDate);

                        LLDataItemCollection variables = this.GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
                        this.AddVariablesToLL(variables, this.LL);
                        // Position 0 asks GetFields for a sample row of formatted zeros, which
                        // defines the field names and formats for the designer without needing
                        // real daily data.
                        this.AddFieldsToLL(this.GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), 0), this.LL);

                        ((ListLabel)LL).Core.LlDefineLayout((IntPtr)WindowHandle, string.Format("Operator10® Reporting - {0}", this.ReportDesc), LlProject.List, template);

                        Cursor.Current = (Cursors.Default);
                        Application.UseWaitCursor = (false);
                    }
                    catch (Exception ex)
                    {
                        Cursor.Current = (Cursors.Default);
                        Application.UseWaitCursor = (false);

                        // When the user aborts, the pending List & Label job is ended through
                        // LlPrintAbort.
                        if (ex is LL_User_Aborted_Exception) { ((ListLabel)this.LL).Core.LlPrintAbort(); }

                        // User aborts, licence violations and EntryPointNotFoundException are
                        // silent. Any other exception shows the print error message, with the
                        // template path written using forward slashes.
                        if (!(ex is LL_User_Aborted_Exception || ex is LL_LicenseViolation_Exception || ex is EntryPointNotFoundException))
                        {
                            ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, template.Replace('\\', '/')), ex);
                        }
                    }
                    finally
                    {
                        // The finally block removes side files stored next to the template: .~lst,
                        // .lsp, .lsv and .ll. It runs after both success and failure, but only
                        // when the template existed.
                        File.Delete(Path.ChangeExtension(template, ".~lst"));
                        File.Delete(Path.ChangeExtension(template, ".lsp"));
                        File.Delete(Path.ChangeExtension(template, ".lsv"));
                        File.Delete(Path.ChangeExtension(template, ".ll"));
                    }
                }
                else
                {
                    // A missing template is both logged with a timestamp and shown to the user,
                    // and no data is fetched.
                    ErrorHandler.WriteError(string.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, template));
                    ErrorHandler.Show(string.Format("Cannot find the template file: {0}", template), "Cannot Print Report");
                }
            }
        }

        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            // The map is created before any checks, so a null report source or an exception still
            // returns a map named after the report, possibly without variables or rows.
            ReportMap ret = new ReportMap(this.ReportName);

            if (this.ReportSource != null)
            {
                // A default DateTime means "not given". The report date falls back to the current
                // month, and any given date is moved to the first of its month, so FetchData,
                // GetVariables and GetFields all see the same month start.
                ReportDate = (ReportDate == new DateTime() ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate));
                PrintDate = (PrintDate == new DateTime() ? DateTime.Today : PrintDate);

                try
                {
                    string template = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), this.GetTemplate());
                    ret.SetLSTPath(template);

                    // FetchData must run before GetVariables and GetFields, because both read the
                    // tda slots it fills for this month.
                    FetchData(ReportDate);

                    ret.AddVariables(this.GetVariables(ReportDate, PrintDate));
                    // Adds one field row per calendar day, with Position running from 1 to the
                    // month length. A 30-day month gives 30 rows, and each Position is a valid day
                    // number for GetFields.
                    for (int Position = 1; Position <= DateTimeEx.LengthOfMonth(ReportDate); Position++)
                    {
                        ret.AddFieldsRow(this.GetFields(ReportDate, Position));
                    }
                }
                catch (Exception ex)
                {
                    // Any exception, including one from a missing XML node, is only logged. The
                    // caller gets whatever variables and rows were added before the failure.
                    ErrorHandler.WriteError(string.Format("Error in rptGeorgia_MOR_Part1::GetReportMap() - {0}", ex.ToString()));
                }
            }

            return (ret);
        }

        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            // Builds the header variables for one month: dates, operator and plant details,
            // disinfection text, three discharge averages, and five statistics per data column. It
            // reads tda, so FetchData must already have run for the same ReportDate.
            LLDataItemCollection bucket = new LLDataItemCollection(LLDataItemCollectionType.Variables);

            // Keeps the first eight characters of DateTimeEx.ToYYYYMMDDHHMM and declares them as
            // Date_yyyyMMdd, so the template receives a date without the time part.
            bucket.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8), LlFieldType.Date_yyyyMMdd));
            bucket.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date_yyyyMMdd));

            // Each lookup here reads InnerText directly. Every path must exist in the report
            // source, or the call throws, which GetReportMap catches and logs.
            bucket.Add(new LLDataItem("SystemName", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/SystemName").InnerText));
            bucket.Add(new LLDataItem("FacilityName", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/FacilityName").InnerText));
            bucket.Add(new LLDataItem("WSID", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/WSID").InnerText));
            bucket.Add(new LLDataItem("PlantIDNumber", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PlantIDNUmber").InnerText));
            bucket.Add(new LLDataItem("PrintName", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PrintName").InnerText));
            bucket.Add(new LLDataItem("Title", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Title").InnerText));
            bucket.Add(new LLDataItem("CertClass", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/CertClass").InnerText));
            bucket.Add(new LLDataItem("CertNumber", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/CertNumber").InnerText));
            bucket.Add(new LLDataItem("PhoneAreaCode", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PhoneAreaCode").InnerText));
            bucket.Add(new LLDataItem("PhoneExchange", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PhoneExchange").InnerText));
            bucket.Add(new LLDataItem("PhoneNumber", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PhoneNumber").InnerText));
            bucket.Add(new LLDataItem("FaxAreaCode", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/FaxAreaCode").InnerText));
            bucket.Add(new LLDataItem("FaxExchange", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/FaxExchange").InnerText));
            bucket.Add(new LLDataItem("FaxNumber", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/FaxNumber").InnerText));

            bucket.Add(new LLDataItem("TurbidityPoint", ReportSource.SelectSingleNode("CyvaRix/Data/Disinfection/TurbidityPoint").InnerText));
            bucket.Add(new LLDataItem("DisinfectionPoint", ReportSource.SelectSingleNode("CyvaRix/Data/Disinfection/DisinfectionPoint").InnerText));
            bucket.Add(new LLDataItem("OxidantUsed", ReportSource.SelectSingleNode("CyvaRix/Data/Disinfection/OxidantUsed").InnerText));
            bucket.Add(new LLDataItem("DisinfectantUsed", ReportSource.SelectSingleNode("CyvaRix/Data/Disinfection/DisinfectantUsed").InnerText));
            bucket.Add(new LLDataItem("FilterSurfaceArea", ReportSource.SelectSingleNode("CyvaRix/Data/Disinfection/FilterSurfaceArea").InnerText));
            bucket.Add(new LLDataItem("NumberFilters", ReportSource.SelectSingleNode("CyvaRix/Data/Disinfection/NumberFilters").InnerText));

            bucket.Add(new LLDataItem("NPDESPermitNumber", ReportSource.SelectSingleNode("CyvaRix/Data/Discharge/NPDESPermitNumber").InnerText));

            // The three discharge blocks follow the same steps. Read the triple and its decimal
            // setting. If the data point is valid, average it through the reporting formula for
            // ReportDate; otherwise publish an empty string.
            string FacName = ReportSource.SelectSingleNode("CyvaRix/Data/Discharge/SSFacName").InnerText;
            string LocName = ReportSource.SelectSingleNode("CyvaRix/Data/Discharge/SSLocName").InnerText;
            string ParName = ReportSource.SelectSingleNode("CyvaRix/Data/Discharge/SSParName").InnerText;
            string SSDecimal = ReportSource.SelectSingleNode("CyvaRix/Data/Discharge/SSDecimal").InnerText;
            // A non-numeric decimal setting fails TryParse and leaves 0, so the value is formatted
            // with no decimal places.
            int SSDecimalInt = 0; Int32.TryParse(SSDecimal, out SSDecimalInt);
            if (dataLP.IsValidLP(FacName, LocName, ParName))
            {
                TypedData ssavg = new TypedData(TypedData.Blank);
                // The fecal flag passed to GetFormula is "1" only when dataParameter.IsFecal
                // recognises the parameter. It selects which Average formula text is returned for
                // this facility.
                string isFecal = "0";
                if (dataParameter.IsFecal(ParName))
                {
                    isFecal = "1";
                }
                string formula = ReportingFormula.GetFormula(ReportingFormula.FormulaType.Formula, "Average", FacName, string.Empty, string.Empty, isFecal, "0", string.Empty, string.Empty);
                // If no formula is found, the value stays TypedData.Blank and is still formatted
                // and published, rather than being replaced by an empty string.
                if (!string.IsNullOrEmpty(formula))
                {
                    ssavg = dataFormula.GetValue(formula, new dataFormula.Context(FacName, LocName, ParName, ReportDate, TypedData.GenericMethod.Default | TypedData.GenericMethod.Default | TypedData.GenericMethod.Default | TypedData.GenericMethod.Default | TypedData.GenericMethod.Default), true, false);
                }
                // Decimal places are set just before ToString, so they govern only how the average
                // is printed.
                ssavg.DecimalPlaces = SSDecimalInt;
                bucket.Add(new LLDataItem("DischargeSSAvg", ssavg.ToString()));
            }
            else
            {
                // An invalid or unconfigured triple gives an empty DischargeSSAvg, so the template
                // always has the variable defined.
                bucket.Add(new LLDataItem("DischargeSSAvg", string.Empty));
            }

            // Flow reuses the FacName, LocName and ParName locals from the suspended-solids block,
            // so each block must reassign all three before calling IsValidLP.
            FacName = ReportSource.SelectSingleNode("CyvaRix/Data/Discharge/FlowFacName").InnerText;
            LocName = ReportSource.SelectSingleNode("CyvaRix/Data/Discharge/FlowLocName").InnerText;
            ParName = ReportSource.SelectSingleNode("CyvaRix/Data/Discharge/FlowParName").InnerText;
            string FlowDecimal = ReportSource.SelectSingleNode("CyvaRix/Data/Discharge/FlowDecimal").InnerText;
            int FlowDecimalInt = 0; Int32.TryParse(FlowDecimal, out FlowDecimalInt);
            if (dataLP.IsValidLP(FacName, LocName, ParName))
            {
                TypedData flowavg = new TypedData(TypedData.Blank);
                string isFecal = "0";
                if (dataParameter.IsFecal(ParName))
                {
                    isFecal = "1";
                }
                string formula = ReportingFormula.GetFormula(ReportingFormula.FormulaType.Formula, "Average", FacName, string.Empty, string.Empty, isFecal, "0", string.Empty, string.Empty);
                if (!string.IsNullOrEmpty(formula))
                {
                    flowavg = dataFormula.GetValue(formula, new dataFormula.Context(FacName, LocName, ParName, ReportDate, TypedData.GenericMethod.Default | TypedData.GenericMethod.Default | TypedData.GenericMethod.Default | TypedData.GenericMethod.Default | TypedData.GenericMethod.Default), true, false);
                }
                flowavg.DecimalPlaces = FlowDecimalInt;
                bucket.Add(new LLDataItem("DischargeFlowAvg", flowavg.ToString()));
            }
            else
            {
                bucket.Add(new LLDataItem("DischargeFlowAvg", string.Empty));
            }

            // pH repeats the same steps, again computing an average over the report month.
            FacName = ReportSource.SelectSingleNode("CyvaRix/Data/Discharge/PHFacName").InnerText;
            LocName = ReportSource.SelectSingleNode("CyvaRix/Data/Discharge/PHLocName").InnerText;
            ParName = ReportSource.SelectSingleNode("CyvaRix/Data/Discharge/PHParName").InnerText;
            string PHDecimal = ReportSource.SelectSingleNode("CyvaRix/Data/Discharge/PHDecimal").InnerText;
            int PHDecimalInt = 0; Int32.TryParse(PHDecimal, out PHDecimalInt);
            if (dataLP.IsValidLP(FacName, LocName, ParName))
            {
                TypedData phavg = new TypedData(TypedData.Blank);
                string isFecal = "0";
                if (dataParameter.IsFecal(ParName))
                {
                    isFecal = "1";
                }
                string formula = ReportingFormula.GetFormula(ReportingFormula.FormulaType.Formula, "Average", FacName, string.Empty, string.Empty, isFecal, "0", string.Empty, string.Empty);
                if (!string.IsNullOrEmpty(formula))
                {
                    phavg = dataFormula.GetValue(formula, new dataFormula.Context(FacName, LocName, ParName, ReportDate, TypedData.GenericMethod.Default | TypedData.GenericMethod.Default | TypedData.GenericMethod.Default | TypedData.GenericMethod.Default | TypedData.GenericMethod.Default), true, false);
                }
                phavg.DecimalPlaces = PHDecimalInt;
                bucket.Add(new LLDataItem("DischargePHAvg", phavg.ToString()));
            }
            else
            {
                bucket.Add(new LLDataItem("DischargePHAvg", string.Empty));
            }

            // For each column, the statistics over the month's daily values in tda are published
            // as Ci.Avg, Ci.Cnt, Ci.Max, Ci.Min and Ci.Sum. These names must match the template.
            for (int i = 1; i <= 13; i++)
            {
                string sectionFacName = string.Format("CyvaRix/Data/Sections/C{0}.FacName", i);
                FacName = ReportSource.SelectSingleNode(sectionFacName).InnerText;
                string sectionLocName = string.Format("CyvaRix/Data/Sections/C{0}.LocName", i);
                LocName = ReportSource.SelectSingleNode(sectionLocName).InnerText;
                string sectionParName = string.Format("CyvaRix/Data/Sections/C{0}.ParName", i);
                ParName = ReportSource.SelectSingleNode(sectionParName).InnerText;

                // Validity is checked again here, not taken from FetchData. An invalid column gets
                // five empty strings even though FetchData left it an empty array.
                if (dataLP.IsValidLP(FacName, LocName, ParName))
                {
                    string sectionDecimal = string.Format("CyvaRix/Data/Sections/C{0}.Decimal", i);
                    string sectionDecimalText = ReportSource.SelectSingleNode(sectionDecimal).InnerText;
                    int decimalPlaces = 0; Int32.TryParse(sectionDecimalText, out decimalPlaces);

                    // Statistics use the per-day values that FetchData stored, so hourly columns
                    // are summarised from their daily sums, averages, maxima or minima. For
                    // example, daily values 2, 3 and 4 give Avg 3, Cnt 3, Max 4, Min 2 and Sum 9.
                    TypedData avg = tda[i - 1].Avg();
                    TypedData count = new TypedData((double)tda[i - 1].Count());
                    TypedData max = tda[i - 1].Max(); TypedData min = tda[i - 1].Min(); TypedData sum = tda[i - 1].Sum();
                    // The count always prints with zero decimals. The other four use the column's
                    // Decimal setting: with Decimal 1, the average above prints to one decimal
                    // place.
                    avg.DecimalPlaces = decimalPlaces; count.DecimalPlaces = 0; max.DecimalPlaces = decimalPlaces; min.DecimalPlaces = decimalPlaces; sum.DecimalPlaces = decimalPlaces;
                    bucket.Add(new LLDataItem(string.Format("C{0}.Avg", i), avg.ToString()));
                    bucket.Add(new LLDataItem(string.Format("C{0}.Cnt", i), count.ToString()));
                    bucket.Add(new LLDataItem(string.Format("C{0}.Max", i), max.ToString()));
                    bucket.Add(new LLDataItem(string.Format("C{0}.Min", i), min.ToString()));
                    bucket.Add(new LLDataItem(string.Format("C{0}.Sum", i), sum.ToString()));
                }
                else
                {
                    bucket.Add(new LLDataItem(string.Format("C{0}.Avg", i), string.Empty));
                    bucket.Add(new LLDataItem(string.Format("C{0}.Cnt", i), string.Empty));
                    bucket.Add(new LLDataItem(string.Format("C{0}.Max", i), string.Empty));
                    bucket.Add(new LLDataItem(string.Format("C{0}.Min", i), string.Empty));
                    bucket.Add(new LLDataItem(string.Format("C{0}.Sum", i), string.Empty));
                }
            }

            return (bucket);
        }

        public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            // Builds one row of Ci.Daily fields. Position 0 gives a design-time sample row, and a
            // day number gives that day's values from tda.
            LLDataItemCollection bucket = new LLDataItemCollection(LLDataItemCollectionType.Fields);

            // The sample row holds a zero for each column, formatted with the column's decimal
            // places, plus a Remarks field with the text "Comments".
            if (Position == 0)
            {
                for (int i = 1; i <= 13; i++)
                {
                    TypedData td = new TypedData((double)0);
                    string sectionDecimal = string.Format("CyvaRix/Data/Sections/C{0}.Decimal", i);
                    // A setting that does not parse gives 0. A negative value is ignored, so the
                    // zero keeps TypedData's own default decimal places.
                    int decimalPlaces = 0; int.TryParse(this.ReportSource.SelectSingleNode(sectionDecimal).InnerText, out decimalPlaces); if (decimalPlaces >= 0) { td.DecimalPlaces = decimalPlaces; }
                    bucket.Add(new LLDataItem(string.Format("C{0}.Daily", i), td.ToString()));
                }

                bucket.Add(new LLDataItem("Remarks", "Comments"));
            }
            else
            {
                // Position must be a real day of ReportDate's month, or this constructor throws.
                // GetReportMap keeps Position between 1 and the month length.
                DateTime Date = new DateTime(ReportDate.Year, ReportDate.Month, Position);

                for (int i = 1; i <= 13; i++)
                {
                    string sectionFacName = string.Format("CyvaRix/Data/Sections/C{0}.FacName", i);
                    string FacName = ReportSource.SelectSingleNode(sectionFacName).InnerText;
                    string sectionLocName = string.Format("CyvaRix/Data/Sections/C{0}.LocName", i);
                    string LocName = ReportSource.SelectSingleNode(sectionLocName).InnerText;
                    string sectionParName = string.Format("CyvaRix/Data/Sections/C{0}.ParName", i);
                    string ParName = ReportSource.SelectSingleNode(sectionParName).InnerText;

                    if (dataLP.IsValidLP(FacName, LocName, ParName))
                    {
                        // Finds the first stored value whose day number equals Position. The month
                        // is not compared, because FetchData already limited tda to the report
                        // month.
                        TypedData td = tda[i - 1].FirstOrDefault(x => x.Source.DateTime.Day == Position);
                        if (td != null)
                        {
                            // The column's Decimal setting is read through
                            // SelectNodeTextOrReportError. If it does not parse, 0 is used.
                            int decimalPlaces = 0; if (!int.TryParse(ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/Sections/C{0}.Decimal", i)), out decimalPlaces)) { decimalPlaces = 0; }
                            td.DecimalPlaces = decimalPlaces;
                            // A blank value prints as an empty cell rather than TypedData's text
                            // for blank.
                            bucket.Add(new LLDataItem(string.Format("C{0}.Daily", i), (td.IsBlank() ? string.Empty : td.ToString())));
                        }
                        else
                        {
                            // A day with no stored value, such as a day without hourly readings,
                            // gives an empty cell, as does an invalid column below.
                            bucket.Add(new LLDataItem(string.Format("C{0}.Daily", i), string.Empty));
                        }
                    }
                    else
                    {
                        bucket.Add(new LLDataItem(string.Format("C{0}.Daily", i), string.Empty));
                    }
                }
            }

            return (bucket);
        }

        private void FetchData(DateTime ReportDate)
        {
            // Rebuilds all 13 tda slots for ReportDate's month. Every slot is assigned a non-null
            // array, even for unconfigured columns, and any earlier month's data is dropped.
            for (int i = 1; i <= 13; i++)
            {
                string sectionFacName = string.Format("CyvaRix/Data/Sections/C{0}.FacName", i);
                string FacName = this.ReportSource.SelectSingleNode(sectionFacName).InnerText;
                string sectionLocName = string.Format("CyvaRix/Data/Sections/C{0}.LocName", i);
                string LocName = this.ReportSource.SelectSingleNode(sectionLocName).InnerText;
                string sectionParName = string.Format("CyvaRix/Data/Sections/C{0}.ParName", i);
                string ParName = this.ReportSource.SelectSingleNode(sectionParName).InnerText;

                // An invalid data point gets an empty array. GetVariables and GetFields check
                // validity again and publish empty strings for such columns.
                if (dataLP.IsValidLP(FacName, LocName, ParName))
                {
                    // Hourly data points are reduced to one value per day. Other data points keep
                    // the daily series exactly as loaded.
                    if (dataLP.IsHourlyLP(FacName, LocName, ParName))
                    {
                        var c = new dataFormula.Context(FacName, LocName, ParName, ReportDate, TypedData.GenericMethod.None | TypedData.GenericMethod.Default | TypedData.GenericMethod.Default | TypedData.GenericMethod.Default | TypedData.GenericMethod.Default);
                        // PriorTo is set to the day after the last day of the report month. This
                        // bounds the loaded range at the start of the next month.
                        c.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(+1);
                        TypedDataArray tdaData = new TypedDataArray(dataData.Range.Daily, c, false, false);
                        // A fresh array is filled day by day, so days without readings get no
                        // entry at all.
                        this.tda[i - 1] = new TypedDataArray();
                        for (int day = 1; day <= DateTimeEx.LengthOfMonth(ReportDate); day++)
                        {
                            // Readings are grouped by the day that DateTimeEx.DateHourly assigns
                            // to each reading's timestamp, not by the raw timestamp's day.
                            if (tdaData.Any(x => DateTimeEx.DateHourly(x.Source.DateTime).Day == day))
                            {
                                TypedDataArray tdaHourly = new TypedDataArray();
                                tdaHourly.AddRange(tdaData.Where(x => DateTimeEx.DateHourly(x.Source.DateTime).Day == day));
                                // The reduction depends on the column number, which is the same
                                // numbering as GetToolTip's captions. Columns 1, 2, 3 and 11 sum,
                                // 4 to 8 average, 9, 12 and 13 take the maximum, and 10 takes the
                                // minimum.
                                switch (i)
                                {
                                    case 1:
                                    case 2:
                                    case 3:
                                    case 11:
                                        // Summing suits volumes and operating hours. For example,
                                        // hourly readings 0.2, 0.3 and 0.5 on day 5 give one value
                                        // of 1.0 for day 5.
                                        TypedData tdaCalc1 = new TypedData(tdaHourly.Sum());
                                        // The daily value is stamped with the DateHourly date of
                                        // the group's first reading, so GetFields can match it by
                                        // day. The Any check above guarantees that index 0 exists.
                                        tdaCalc1.Source.DateTime = DateTimeEx.DateHourly(tdaHourly[0].Source.DateTime);
                                        this.tda[i - 1].Add(tdaCalc1);
                                        break;
                                    case 4:
                                    case 5:
                                    case 6:
                                    case 7:
                                    case 8:
                                        // Averages apply to pH, alkalinity, temperature, Fe and
                                        // Mn. For example, hourly pH readings of 7.0, 7.2 and 7.4
                                        // give 7.2.
                                        TypedData tdaCalc2 = new TypedData(tdaHourly.Avg());
                                        tdaCalc2.Source.DateTime = DateTimeEx.DateHourly(tdaHourly[0].Source.DateTime);
                                        this.tda[i - 1].Add(tdaCalc2);
                                        break;
                                    case 9:
                                    case 12:
                                    case 13:
                                        // The maximum is kept for maximum turbidity, number of
                                        // filters in use and maximum settled water turbidity.
                                        TypedData tdaCalc3 = new TypedData(tdaHourly.Max());
                                        tdaCalc3.Source.DateTime = DateTimeEx.DateHourly(tdaHourly[0].Source.DateTime);
                                        this.tda[i - 1].Add(tdaCalc3);
                                        break;
                                    case 10:
                                        // Column 10 is minimum turbidity: readings 0.4, 0.2 and
                                        // 0.3 give 0.2.
                                        TypedData tdaCalc4 = new TypedData(tdaHourly.Min());
                                        tdaCalc4.Source.DateTime = DateTimeEx.DateHourly(tdaHourly[0].Source.DateTime);
                                        this.tda[i - 1].Add(tdaCalc4);
                                        break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // The non-hourly path uses the same context and PriorTo bound, and stores
                        // the loaded daily array directly.
                        var c = new dataFormula.Context(FacName, LocName, ParName, ReportDate, TypedData.GenericMethod.None | TypedData.GenericMethod.Default | TypedData.GenericMethod.Default | TypedData.GenericMethod.Default | TypedData.GenericMethod.Default);
                        c.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(+1);
                        this.tda[i - 1] = new TypedDataArray(dataData.Range.Daily, c, false, false);
                    }
                }
                else
                {
                    TypedDataArray tdaData = new TypedDataArray();
                    this.tda[i - 1] = tdaData;
                }
            }
        }

        public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
        {
            // Copies values from an older record-based source into the current XML, matching by
            // record name. A field is overwritten only when its XML node exists and the old record
            // is present, so everything else keeps its current value. The method returns true on
            // every path.
            var ret = true;

            // GeneralProperties
            {
                XmlNode gp = this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                if (gp != null)
                {
                    XmlNode ltType = gp.SelectSingleNode("LessThanType");
                    // General properties are copied as raw text, including the old _LTType value
                    // for LessThanType.
                    if ((ltType != null) && OldReportSource.ContainsName("_LTType")) { ltType.InnerText = OldReportSource.GetRecByName("_LTType").Value; }
                    XmlNode pzp = gp.SelectSingleNode("PageSizePercent");
                    if ((pzp != null) && OldReportSource.ContainsName("tPercent")) { pzp.InnerText = OldReportSource.GetRecByName("tPercent").Value; }
                    XmlNode pxo = gp.SelectSingleNode("PageXOffset");
                    if ((pxo != null) && OldReportSource.ContainsName("tOffsetX")) { pxo.InnerText = OldReportSource.GetRecByName("tOffsetX").Value; }
                    XmlNode pyo = gp.SelectSingleNode("PageYOffset");
                    if ((pyo != null) && OldReportSource.ContainsName("tOffsetY")) { pyo.InnerText = OldReportSource.GetRecByName("tOffsetY").Value; }
                }
            }

            // GeneralInformation
            {
                XmlNode gi = this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                if (gi != null)
                {
                    // Each general information element has its own old record name, such as
                    // tSystemName for SystemName and tPhArea for PhoneAreaCode. Only these
                    // pairings decide what is copied.
                    XmlNode SystemName = gi.SelectSingleNode("SystemName");
                    if ((SystemName != null) && OldReportSource.ContainsName("tSystemName")) { SystemName.InnerText = OldReportSource.GetRecByName("tSystemName").Value; }
                    XmlNode FacilityName = gi.SelectSingleNode("FacilityName");
                    if ((FacilityName != null) && OldReportSource.ContainsName("tFacility")) { FacilityName.InnerText = OldReportSource.GetRecByName("tFacility").Value; }
                    XmlNode WSID = gi.SelectSingleNode("WSID");
                    if ((WSID != null) && OldReportSource.ContainsName("tWSID")) { WSID.InnerText = OldReportSource.GetRecByName("tWSID").Value; }
                    XmlNode PlantIDNUmber = gi.SelectSingleNode("PlantIDNUmber");
                    if ((PlantIDNUmber != null) && OldReportSource.ContainsName("tPlantNum")) { PlantIDNUmber.InnerText = OldReportSource.GetRecByName("tPlantNum").Value; }
                    XmlNode PrintName = gi.SelectSingleNode("PrintName");
                    if ((PrintName != null) && OldReportSource.ContainsName("tPrintName")) { PrintName.InnerText = OldReportSource.GetRecByName("tPrintName").Value; }
                    XmlNode Title = gi.SelectSingleNode("Title");
                    if ((Title != null) && OldReportSource.ContainsName("tTitle")) { Title.InnerText = OldReportSource.GetRecByName("tTitle").Value; }
                    XmlNode CertClass = gi.SelectSingleNode("CertClass");
                    if ((CertClass != null) && OldReportSource.ContainsName("tCertClass")) { CertClass.InnerText = OldReportSource.GetRecByName("tCertClass").Value; }
                    XmlNode CertNumber = gi.SelectSingleNode("CertNumber");
                    if ((CertNumber != null) && OldReportSource.ContainsName("tCertNum")) { CertNumber.InnerText = OldReportSource.GetRecByName("tCertNum").Value; }
                    XmlNode PhoneAreaCode = gi.SelectSingleNode("PhoneAreaCode");
                    if ((PhoneAreaCode != null) && OldReportSource.ContainsName("tPhArea")) { PhoneAreaCode.InnerText = OldReportSource.GetRecByName("tPhArea").Value; }
                    XmlNode PhoneExchange= gi.SelectSingleNode("PhoneExchange");
                    if ((PhoneExchange != null) && OldReportSource.ContainsName("tPhExch")) { PhoneExchange.InnerText = OldReportSource.GetRecByName("tPhExch").Value; }
                    XmlNode PhoneNumber = gi.SelectSingleNode("PhoneNumber");
                    if ((PhoneNumber != null) && OldReportSource.ContainsName("tPhone")) { PhoneNumber.InnerText = OldReportSource.GetRecByName("tPhone").Value; }
                    XmlNode FaxAreaCode = gi.SelectSingleNode("FaxAreaCode");
                    if ((FaxAreaCode != null) && OldReportSource.ContainsName("tFaxArea")) { FaxAreaCode.InnerText = OldReportSource.GetRecByName("tFaxArea").Value; }
                    XmlNode FaxExchange = gi.SelectSingleNode("FaxExchange");
                    if ((FaxExchange != null) && OldReportSource.ContainsName("tFaxExch")) { FaxExchange.InnerText = OldReportSource.GetRecByName("tFaxExch").Value; }
                    XmlNode FaxNumber = gi.SelectSingleNode("FaxNumber");
                    if ((FaxNumber != null) && OldReportSource.ContainsName("tFax")) { FaxNumber.InnerText = OldReportSource.GetRecByName("tFax").Value; }
                }
            }

            // Discharge
            {
                XmlNode ds = this.ReportSource.SelectSingleNode("CyvaRix/Data/Discharge");
                if (ds != null)
                {
                    XmlNode NPDESPermitNumber = ds.SelectSingleNode("NPDESPermitNumber");
                    if ((NPDESPermitNumber != null) && OldReportSource.ContainsName("tPermitNum")) { NPDESPermitNumber.InnerText = OldReportSource.GetRecByName("tPermitNum").Value; }
                    XmlNode SSFacName = ds.SelectSingleNode("SSFacName");
                    // The discharge facility comes from the FacName argument, not from an old
                    // record. It is written only when the old _SSPar record exists, and the flow
                    // and pH facilities follow the same pattern below.
                    if ((SSFacName != null) && OldReportSource.ContainsName("_SSPar")) { SSFacName.InnerText = FacName; }
                    XmlNode SSLocName = ds.SelectSingleNode("SSLocName");
                    if ((SSLocName != null) && OldReportSource.ContainsName("_SSLoc")) { SSLocName.InnerText = OldReportSource.GetRecByName("_SSLoc").Value; }
                    XmlNode SSParName = ds.SelectSingleNode("SSParName");
                    if ((SSParName != null) && OldReportSource.ContainsName("_SSPar")) { SSParName.InnerText = OldReportSource.GetRecByName("_SSPar").Value; }
                    XmlNode SSDecimal = ds.SelectSingleNode("SSDecimal");
                    // An old format string keeps only its digits. For example, "F2" becomes "2",
                    // and an empty format becomes "0", so GetVariables can parse the result as
                    // decimal places.
                    if ((SSDecimal != null) && OldReportSource.ContainsName("_SSFmt"))
                    {
                        string temp = OldReportSource.GetRecByName("_SSFmt").Value;
                        if (!string.IsNullOrEmpty(temp))
                        {
                            SSDecimal.InnerText = temp.RemoveAllExcept(@"0123456789".ToCharArray());
                        }
                        else
                        {
                            SSDecimal.InnerText = "0";
                        }
                    }
                    XmlNode FlowFacName = ds.SelectSingleNode("FlowFacName");
                    if ((FlowFacName != null) && OldReportSource.ContainsName("_FlowPar")) { FlowFacName.InnerText = FacName; }
                    XmlNode FlowLocName = ds.SelectSingleNode("FlowLocName");
                    if ((FlowLocName != null) && OldReportSource.ContainsName("_FlowLoc")) { FlowLocName.InnerText = OldReportSource.GetRecByName("_FlowLoc").Value; }
                    XmlNode FlowParName = ds.SelectSingleNode("FlowParName");
                    if ((FlowParName != null) && OldReportSource.ContainsName("_FlowPar")) { FlowParName.InnerText = OldReportSource.GetRecByName("_FlowPar").Value; }
                    XmlNode FlowDecimal = ds.SelectSingleNode("FlowDecimal");
                    if ((FlowDecimal != null) && OldReportSource.ContainsName("_FlowFmt"))
                    {
                        string temp = OldReportSource.GetRecByName("_FlowFmt").Value;
                        if (!string.IsNullOrEmpty(temp))
                        {
                            FlowDecimal.InnerText = temp.RemoveAllExcept(@"0123456789".ToCharArray());
                        }
                        else
                        {
                            FlowDecimal.InnerText = "0";
                        }
                    }
                    XmlNode PHFacName = ds.SelectSingleNode("PHFacName");
                    if ((PHFacName != null) && OldReportSource.ContainsName("_PHPar")) { PHFacName.InnerText = FacName; }
                    XmlNode PHLocName = ds.SelectSingleNode("PHLocName");
                    if ((PHLocName != null) && OldReportSource.ContainsName("_PHLoc")) { PHLocName.InnerText = OldReportSource.GetRecByName("_PHLoc").Value; }
                    XmlNode PHParName = ds.SelectSingleNode("PHParName");
                    if ((PHParName != null) && OldReportSource.ContainsName("_PHPar")) { PHParName.InnerText = OldReportSource.GetRecByName("_PHPar").Value; }
                    XmlNode PHDecimal = ds.SelectSingleNode("PHDecimal");
                    if ((PHDecimal != null) && OldReportSource.ContainsName("_PHFmt"))
                    {
                        string temp = OldReportSource.GetRecByName("_PHFmt").Value;
                        if (!string.IsNullOrEmpty(temp))
                        {
                            PHDecimal.InnerText = temp.RemoveAllExcept(@"0123456789".ToCharArray());
                        }
                        else
                        {
                            PHDecimal.InnerText = "0";
                        }
                    }
                }
            }

            // Disinfection
            {
                // Disinfection details are copied as free text from their old records.
                XmlNode ds2 = this.ReportSource.SelectSingleNode("CyvaRix/Data/Disinfection");
                if (ds2 != null)
                {
                    XmlNode TurbidityPoint = ds2.SelectSingleNode("TurbidityPoint");
                    if ((TurbidityPoint != null) && OldReportSource.ContainsName("tTurbPt")) { TurbidityPoint.InnerText = OldReportSource.GetRecByName("tTurbPt").Value; }
                    XmlNode DisinfectionPoint = ds2.SelectSingleNode("DisinfectionPoint");
                    if ((DisinfectionPoint != null) && OldReportSource.ContainsName("tDisfectPt")) { DisinfectionPoint.InnerText = OldReportSource.GetRecByName("tDisfectPt").Value; }
                    XmlNode OxidantUsed = ds2.SelectSingleNode("OxidantUsed");
                    if ((OxidantUsed != null) && OldReportSource.ContainsName("tOxiUsed")) { OxidantUsed.InnerText = OldReportSource.GetRecByName("tOxiUsed").Value; }
                    XmlNode DisinfectantUsed = ds2.SelectSingleNode("DisinfectantUsed");
                    if ((DisinfectantUsed != null) && OldReportSource.ContainsName("tDisfectUsed")) { DisinfectantUsed.InnerText = OldReportSource.GetRecByName("tDisfectUsed").Value; }
                    XmlNode FilterSurfaceArea = ds2.SelectSingleNode("FilterSurfaceArea");
                    if ((FilterSurfaceArea != null) && OldReportSource.ContainsName("tFilSurfArea")) { FilterSurfaceArea.InnerText = OldReportSource.GetRecByName("tFilSurfArea").Value; }
                    XmlNode NumberFilters = ds2.SelectSingleNode("NumberFilters");
                    if ((NumberFilters != null) && OldReportSource.ContainsName("tNumFilters")) { NumberFilters.InnerText = OldReportSource.GetRecByName("tNumFilters").Value; }
                }
            }

            // Migrates columns 1 to 13 from the old _Ci.Location, _Ci.Parameter and _Ci.Format
            // records, with the facility again taken from the FacName argument.
            for (int i = 1; i <= 13; i++)
            {
                XmlNode ss = this.ReportSource.SelectSingleNode("CyvaRix/Data/Sections");
                if (ss != null)
                {
                    // A missing location or parameter record leaves an empty string, which the
                    // checks below treat as not configured.
                    string OldLocName = "";
                    string OldParName = "";

                    string colLoc = string.Format("_C{0}.Location", i);
                    if (OldReportSource.ContainsName(colLoc))
                    {
                        OldLocName = OldReportSource.GetRecByName(colLoc).Value;
                    }
                    string colPar = string.Format("_C{0}.Parameter", i);
                    if (OldReportSource.ContainsName(colPar))
                    {
                        OldParName = OldReportSource.GetRecByName(colPar).Value;
                    }

                    FLP flp = new FLP();
                    // How much of the data point is filled in depends on ListType. Facility lists
                    // need only the facility, Location lists need facility and location, and every
                    // other type needs all three.
                    switch (this.ListType)
                    {
                        case ReportListType.Facility:
                            // If a required part is empty, flp stays the parameterless FLP, and
                            // its values are written into all three column nodes anyway.
                            if (!string.IsNullOrEmpty(FacName))
                            {
                                flp = new FLP(FacName, string.Empty, string.Empty);
                            }
                            break;
                        case ReportListType.Location:
                            if (!string.IsNullOrEmpty(FacName) && !string.IsNullOrEmpty(OldLocName))
                            {
                                flp = new FLP(FacName, OldLocName, string.Empty);
                            }
                            break;
                        default:
                            if (!string.IsNullOrEmpty(FacName) && !string.IsNullOrEmpty(OldLocName) && !string.IsNullOrEmpty(OldParName))
                            {
                                flp = new FLP(FacName, OldLocName, OldParName);
                            }
                            break;
                    }

                    // Unlike the other fields, the column's facility, location and parameter nodes
                    // are overwritten whenever they exist, even when no old record was found.
                    XmlNode cFacName = ss.SelectSingleNode(string.Format("C{0}.FacName", i));
                    if (cFacName != null)
                    {
                        cFacName.InnerText = flp.FacName;
                    }

                    XmlNode cLocName = ss.SelectSingleNode(string.Format("C{0}.LocName", i));
                    if (cLocName != null)
                    {
                        cLocName.InnerText = flp.LocName;
                    }

                    XmlNode cParName = ss.SelectSingleNode(string.Format("C{0}.ParName", i));
                    if (cParName != null)
                    {
                        cParName.InnerText = flp.ParName;
                    }

                    XmlNode cDecimal = ss.SelectSingleNode(string.Format("C{0}.Decimal", i));

                    // The column's decimal places use the same digit-only conversion as the
                    // discharge formats, and empty text becomes "0".
                    string colFormat = string.Format("_C{0}.Format", i);
                    if ((cDecimal != null) && OldReportSource.ContainsName(colFormat))
                    {
                        string theNum = OldReportSource.GetRecByName(colFormat).Value;
                        if (!string.IsNullOrEmpty(theNum))
                        {
                            cDecimal.InnerText = theNum.RemoveAllExcept(@"0123456789".ToCharArray());
                        }
                        else
                        {
                            cDecimal.InnerText = "0";
                        }
                    }
                }
            }

            return (ret);
        }
    }
}
