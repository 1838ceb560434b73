/*
 * Builds a monthly wastewater report of sixteen configurable daily data columns, with general
 * facility information and an optional comment, on top of baseReport. GetNewReportSource creates
 * the XML document that the setup dialogs edit. GetNavigationRegions and GetToolTip tie areas of
 * the navigation image to those dialogs by form name. At print time GetReportMap first normalises
 * the dates and adds the per-column summary variables from GetVariables. It then calls
 * GenerateData to fill the shared tda array, and afterwards asks GetFields for one row per day,
 * which reads tda, so that call order matters. ConvertReport copies name/value records from an
 * older report source into the XML, and DesignReport loads sample data into the ListLabel
 * designer.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Linq;

using ZendeLia;

using combit.ListLabel20;

using CyvaRix.Properties;

#endregion

namespace CyvaRix
{
    /// <summary>
    /// Report class. Most of its behaviour comes from base class overrides that read and write the
    /// CyvaRix/Data subtree of ReportSource.
    /// </summary>
    public class rptSellaNex_TricklingFilter2 : baseReport
    {
        #region Constructors

        /// <summary>
        /// Parameterless constructor; it only forwards to the base constructor.
        /// </summary>
        public rptSellaNex_TricklingFilter2()
            : base()
        {
        }

        /// <summary>
        /// Forwards InitListLabel to the base constructor, which decides whether the ListLabel
        /// engine is set up.
        /// </summary>
        public rptSellaNex_TricklingFilter2(bool InitListLabel)
            : base(InitListLabel)
        {
        }

        #endregion

        #region AbstractMembers

        /// <summary>
        /// Fixed state code returned to the base framework.
        /// </summary>
        public override string ReportState { get { return "IN"; } }
        /// <summary>
        /// Description shown in the designer title and written into the new document's
        /// Properties/ReportType element.
        /// </summary>
        public override string ReportDesc { get { return "SellaNex Trickling Filter2"; } }
        public override string ReportGroup { get { return ""; } }
        /// <summary>
        /// Editor name, copied into Properties/Editor when a new source is created.
        /// </summary>
        public override string ReportEditor { get { return "rptSellaNex_TricklingFilter2.dll"; } }
        /// <summary>
        /// Enum value that identifies this report among the wastewater report types.
        /// </summary>
        public override object ReportType { get { return ReportTypeWastewater.SellaNex_TricklingFilter2; } }
        /// <summary>
        /// Release number, written as text into Properties/ReleaseNumber by GetNewReportSource.
        /// </summary>
        public override int ReleaseNum { get { return 2500; } }
        public override bool IsCustom { get { return false; } }
        public override bool IsListStyle { get { return false; } }
        /// <summary>
        /// Pixel size of the navigation image; the rectangles in GetNavigationRegions are expressed
        /// in this image's coordinates plus a horizontal margin.
        /// </summary>
        public override Size NavImageSize { get { return new Size(300, 400); } }

        #region Resources

        /// <summary>
        /// Guidance content and navigation image both come from the project's embedded resources.
        /// </summary>
        public override byte[] GuidanceResource { get { return Resources.Guidance; } }
        public override Image NavImageResource { get { return Resources.NavImage; } }

        #endregion

        #endregion
        #region Abstract Members

        #region Setup

        /// <summary>
        /// Setup dialogs in display order: general properties, general information, the sixteen
        /// column dialogs and comments. Their type names are the keys that GetNavigationRegions and
        /// GetToolTip switch on.
        /// </summary>
        public override List<Object> GetSetupDialogs()
        {
            // A new list of new form instances is built on every call, so no dialog state carries
            // over between calls.
            return new List<Object>
                {
                    new frmGeneralProperties()
                    ,new frmGeneralInformation()
                    ,new frmColumnGeneral1()
                    ,new frmColumnGeneral2()
                    ,new frmColumnGeneral3()
                    ,new frmColumnGeneral4()
                    ,new frmColumnGeneral5()
                    ,new frmColumnGeneral6()
                    ,new frmColumnGeneral7()
                    ,new frmColumnGeneral8()
                    ,new frmColumnGeneral9()
                    ,new frmColumnGeneral10()
                    ,new frmColumnGeneral11()
                    ,new frmColumnGeneral12()
                    ,new frmColumnGeneral13()
                    ,new frmColumnGeneral14()
                    ,new frmColumnGeneral15()
                    ,new frmColumnGeneral16()
                    ,new frmComments()
                };
        }

        /// <summary>
        /// Maps each setup dialog name to clickable rectangles on the navigation image. Each entry
        /// holds a single rectangle built from a top-left and a bottom-right point.
        /// </summary>
        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            // Every x coordinate is shifted right by this margin. For example, column 1 runs from
            // x 33+50=83 to 49+50=99.
            int marginX = 50;
            Dictionary<string, Rectangle[]> rtnVal = new Dictionary<string, Rectangle[]>();
            // Facility name strip near the top of the image, x 72 to 144 and y 36 to 48 after the
            // margin.
            rtnVal.Add("frmGeneralInformation", new Rectangle[] {                
                    RectangleFromPoints(new Point(22 + marginX, 36), new Point(94 + marginX, 48)) //Facility Name
            });

            // The sixteen column regions are adjacent vertical strips, each about 15 or 16 pixels
            // wide, all spanning y 64 to 292. Each strip's right edge equals the next strip's left
            // edge.
            rtnVal.Add("frmColumnGeneral1", new Rectangle[] {                
                    RectangleFromPoints(new Point(33 + marginX, 64), new Point(49 + marginX, 292))  
            });
            rtnVal.Add("frmColumnGeneral2", new Rectangle[] {                
                    RectangleFromPoints(new Point(49 + marginX, 64), new Point(64 + marginX, 292))  
            });
            rtnVal.Add("frmColumnGeneral3", new Rectangle[] {                
                    RectangleFromPoints(new Point(64 + marginX, 64), new Point(79 + marginX, 292))  
            });
            rtnVal.Add("frmColumnGeneral4", new Rectangle[] {                
                    RectangleFromPoints(new Point(79 + marginX, 64), new Point(94 + marginX, 292))  
            });
            rtnVal.Add("frmColumnGeneral5", new Rectangle[] {                
                    RectangleFromPoints(new Point(94 + marginX, 64), new Point(109 + marginX, 292))  
            });
            rtnVal.Add("frmColumnGeneral6", new Rectangle[] {                
                    RectangleFromPoints(new Point(109 + marginX, 64), new Point(124 + marginX, 292))  
            });
            rtnVal.Add("frmColumnGeneral7", new Rectangle[] {                
                    RectangleFromPoints(new Point(124 + marginX, 64), new Point(139 + marginX, 292))  
            });
            rtnVal.Add("frmColumnGeneral8", new Rectangle[] {                
                    RectangleFromPoints(new Point(139 + marginX, 64), new Point(154 + marginX, 292))  
            });
            rtnVal.Add("frmColumnGeneral9", new Rectangle[] {                
                    RectangleFromPoints(new Point(154 + marginX, 64), new Point(169 + marginX, 292))  
            });
            rtnVal.Add("frmColumnGeneral10", new Rectangle[] {                
                    RectangleFromPoints(new Point(169 + marginX, 64), new Point(185 + marginX, 292))  
            });
            rtnVal.Add("frmColumnGeneral11", new Rectangle[] {                
                    RectangleFromPoints(new Point(185 + marginX, 64), new Point(200 + marginX, 292))  
            });
            rtnVal.Add("frmColumnGeneral12", new Rectangle[] {                
                    RectangleFromPoints(new Point(200 + marginX, 64), new Point(215 + marginX, 292))  
            });
            rtnVal.Add("frmColumnGeneral13", new Rectangle[] {                
                    RectangleFromPoints(new Point(215 + marginX, 64), new Point(230 + marginX, 292))  
            });
            rtnVal.Add("frmColumnGeneral14", new Rectangle[] {                
                    RectangleFromPoints(new Point(230 + marginX, 64), new Point(245 + marginX, 292))  
            });
            rtnVal.Add("frmColumnGeneral15", new Rectangle[] {                
                    RectangleFromPoints(new Point(245 + marginX, 64), new Point(261 + marginX, 292))  
            });
            rtnVal.Add("frmColumnGeneral16", new Rectangle[] {                
                    RectangleFromPoints(new Point(261 + marginX, 64), new Point(276 + marginX, 292))  
            });
            // Comments area below the columns, covering the same horizontal span as columns 1 to
            // 16 (x 72 to 326) and y 316 to 365.
            rtnVal.Add("frmComments", new Rectangle[]{
                    RectangleFromPoints(new Point(22 + marginX,316), new Point(276 + marginX,365))
            });
            // General properties covers almost the whole image, so it overlaps every other region.
            rtnVal.Add("frmGeneralProperties", new Rectangle[] {                
                    RectangleFromPoints(new Point(1 + marginX, 1), new Point(299 + marginX, 399))
            });
            

            // The dictionary holds eighteen keys, one per dialog except that frmGeneralProperties
            // and frmGeneralInformation each have their own entry as well.
            return rtnVal;
        }

        /// <summary>
        /// Returns a tooltip chosen only from PageName. ReportSource and MousePosition play no part
        /// in the result.
        /// </summary>
        public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
        {
            // Starts with the page name itself, so an unknown page name is returned unchanged as
            // its own tooltip.
            string rtnVal = PageName;
            switch (PageName)
            {
                case "frmGeneralProperties":
                    rtnVal = "General Properties";
                    break;
                case "frmGeneralInformation":
                    rtnVal = "General Information";
                    break;
                // Column tooltips are short labels. The printed headers set in GetNewReportSource
                // can differ, for example column 7's header adds "After 1st Stage".
                case "frmColumnGeneral1":
                    rtnVal = "CBOD5 - mg/l";
                    break;
                case "frmColumnGeneral2":
                    rtnVal = "Susp. Solids - mg/l";
                    break;
                case "frmColumnGeneral3":
                    rtnVal = "Dissolved Oxygen" ;
                    break;
                case "frmColumnGeneral4":
                    rtnVal = "Total Flow to Filter - mgd";
                    break;
                case "frmColumnGeneral5":
                    rtnVal = "Biological Growth (L),(N),(H)";
                    break;
                case "frmColumnGeneral6":
                    rtnVal = "Load Cell";
                    break;
                case "frmColumnGeneral7":
                    rtnVal = "Dissolved Oxygen";
                    break;
                case "frmColumnGeneral8":
                    rtnVal = "CBOD5 - mg/l";
                    break;
                case "frmColumnGeneral9":
                    rtnVal = "Susp. Solids - mg/l";
                    break;
                case "frmColumnGeneral10":
                    rtnVal = "Dissolved Oxygen";
                    break;
                case "frmColumnGeneral11":
                    rtnVal = "Residual Chlorine - Contact Tank";
                    break;
                case "frmColumnGeneral12":
                    rtnVal = "Residual Chlorine - Final";
                    break;
                case "frmColumnGeneral13":
                    rtnVal = "E. Coli - colony/100 ml";
                    break;
                case "frmColumnGeneral14":
                    rtnVal = "pH"; 
                    break;
                case "frmColumnGeneral15":
                    rtnVal = "Dissolved Oxygen";
                    break;
                case "frmColumnGeneral16":
                    rtnVal = "Phosphorus - mg/l";
                    break;
                case "frmComments":
                    rtnVal = "Comments";
                    break;
            }
            return rtnVal;
        }

        #endregion

        #region New XML

        /// <summary>
        /// Creates the blank report document: a CyvaRix root holding Properties (report identity)
        /// and Data (settings, general information, sixteen column nodes C1 to C16, and Comments).
        /// </summary>
        public override XmlDocument GetNewReportSource()
        {
            XmlDocument rtnVal = new XmlDocument();
            XmlNode mainNode = rtnVal.CreateElement("CyvaRix");

            //Create Properties node
            XmlNode nodeProperties = rtnVal.CreateElement("Properties");
            // The node variable is reused for each Properties child; each one is appended before
            // the variable is reassigned.
            XmlNode node = rtnVal.CreateElement("ReportType");
            node.InnerText = ReportDesc;
            nodeProperties.AppendChild(node);
            node = rtnVal.CreateElement("ReleaseNumber");
            node.InnerText = this.ReleaseNum.ToString();
            nodeProperties.AppendChild(node);
            node = rtnVal.CreateElement("Editor");
            node.InnerText = this.ReportEditor;
            nodeProperties.AppendChild(node);
            node = rtnVal.CreateElement("Template");
            // Template file name stored alongside the other identity values.
            node.InnerText = "rptSellaNex_TricklingFilter2.lst";
            nodeProperties.AppendChild(node);
            mainNode.AppendChild(nodeProperties);
            //End Properties Node

            //Create Data Node
            XmlNode nodeData = rtnVal.CreateElement("Data");
            // GeneralProperties holds page layout and behaviour switches that later methods read
            // by XPath.
            XmlNode nodeGeneralProperties = rtnVal.CreateElement("GeneralProperties");
            {
                XmlNode nodeLessThanType = rtnVal.CreateElement("LessThanType");
                // Default value for LessThanType. GenerateData and GetVariables pass this text to
                // ReportHelpers.GetGenericMethod to get the method used in formula contexts.
                nodeLessThanType.InnerText = "0x0FFF0F3F";
                nodeGeneralProperties.AppendChild(nodeLessThanType);
                XmlNode nodePageSizePercent = rtnVal.CreateElement("PageSizePercent");
                // Page scale and offsets start at 100 percent and no offset. ConvertReport may
                // overwrite them from the old source.
                nodePageSizePercent.InnerText = "100";
                nodeGeneralProperties.AppendChild(nodePageSizePercent);
                XmlNode nodePageOffsetX = rtnVal.CreateElement("PageXOffset");
                nodePageOffsetX.InnerText = "0";
                nodeGeneralProperties.AppendChild(nodePageOffsetX);
                XmlNode nodePageOffsetY = rtnVal.CreateElement("PageYOffset");
                nodePageOffsetY.InnerText = "0";
                nodeGeneralProperties.AppendChild(nodePageOffsetY);
                XmlNode nodeAllowComments = rtnVal.CreateElement("AllowComments");
                // "1" turns on the Comment variable in GetVariables and the comment verification
                // form in GetVerifyForms. Any other text turns both off.
                nodeAllowComments.InnerText = "1";
                nodeGeneralProperties.AppendChild(nodeAllowComments);
                nodeData.AppendChild(nodeGeneralProperties);
            }
            // General information starts as empty elements. GetVariables reads them with
            // SelectNodeTextOrReportError, so they must exist even when blank.
            XmlNode nodeGeneralInformation = rtnVal.CreateElement("GeneralInformation");
            {
                nodeGeneralInformation.AppendChild(rtnVal.CreateElement("FacilityName"));
                nodeGeneralInformation.AppendChild(rtnVal.CreateElement("PermitNumber"));
                nodeGeneralInformation.AppendChild(rtnVal.CreateElement("NumPage"));
                nodeGeneralInformation.AppendChild(rtnVal.CreateElement("NumPageOf"));

                nodeData.AppendChild(nodeGeneralInformation);
            }
            // Builds C1 to C16. Each gets empty FacName, LocName and ParName, a preset Header and
            // Decimal "0". GenerateData and GetVariables later build paths like
            // "CyvaRix/Data/C5/FacName" from the same index.
            for (int i = 1; i <= 16; i++)
            {
                XmlNode nodeOutfall = rtnVal.CreateElement(string.Format("C{0}", i));
                nodeOutfall.AppendChild(rtnVal.CreateElement("FacName"));
                nodeOutfall.AppendChild(rtnVal.CreateElement("LocName"));
                nodeOutfall.AppendChild(rtnVal.CreateElement("ParName"));
                XmlNode nodeHeader = rtnVal.CreateElement("Header");
                // Header text per column index. A "\r\n" inside a header starts a second printed
                // line.
                switch (i)
                {
                    default:
                        nodeHeader.InnerText = "";
                        break;
                    case 1:
                        nodeHeader.InnerText = "CBOD5 - mg/l";
                        break;
                    case 2:
                        nodeHeader.InnerText = "Susp. Solids - mg/l";
                        break;
                    case 3:
                        nodeHeader.InnerText = "Dissolved Oxygen -\r\nmg/l";
                        break;
                    case 4:
                        nodeHeader.InnerText = "Total Flow to Filter - mgd";
                        break;
                    case 5:
                        nodeHeader.InnerText = "Biological Growth (L)ight,\r\n(N)ormal, (H)eavy";
                        break;
                    case 6:
                        // Column 6's header keeps its embedded spaces and line break exactly as
                        // written.
                        nodeHeader.InnerText = "Load    Cell\r\nWeight - 1000 lbs";
                        break;
                    case 7:
                        nodeHeader.InnerText = "Dissolved Oxygen\r\nAfter 1st Stage";
                        break;
                    case 8:
                        nodeHeader.InnerText = "CBOD5 - mg/l";
                        break;
                    case 9:
                        nodeHeader.InnerText = "Susp. Solids - mg/l";
                        break;
                    case 10:
                        nodeHeader.InnerText = "Dissolved Oxygen -\r\nmg/l";
                        break;
                    case 11:
                        nodeHeader.InnerText = "Residual Chlorine -\r\nContact Tank";
                        break;
                    case 12:
                        nodeHeader.InnerText = "Residual Chlorine -\r\nFinal"; 
                        break;
                    case 13:
                        nodeHeader.InnerText = "E. Coli - colony/100 ml";
                        break;
                    case 14:
                        nodeHeader.InnerText = "pH";
                        break;
                    case 15:
                        nodeHeader.InnerText = "Dissolved Oxygen -\r\nmg/l";
                        break;
                    case 16:
                        nodeHeader.InnerText = "Phosphorus - mg/l";
                        break;
                }
                nodeOutfall.AppendChild(nodeHeader);
                XmlNode nodeDecimal = rtnVal.CreateElement("Decimal");
                // Decimal places for the column. GetVariables and GetFields parse this text and
                // fall back to 0 if it is not an integer.
                nodeDecimal.InnerText = "0";
                nodeOutfall.AppendChild(nodeDecimal);

                nodeData.AppendChild(nodeOutfall);
            }
            // A single empty Comment element. GetVariables and ConvertReport address it as
            // Comments/Comment.
            XmlNode nodeComments = rtnVal.CreateElement("Comments");
            {
                nodeComments.AppendChild(rtnVal.CreateElement("Comment"));

                nodeData.AppendChild(nodeComments);
            }

            // Data is appended after Properties, and the root is attached to the document last.
            mainNode.AppendChild(nodeData);
            //End Data Node

            rtnVal.AppendChild(mainNode);

            return rtnVal;
        }

        #endregion

        #region Report Methods

        /// <summary>
        /// Opens the ListLabel layout designer for the template. Variables and fields are first
        /// registered with sample values so the designer can show them.
        /// </summary>
        public override void DesignReport(IntPtr WindowHandle)
        {
            // Does nothing when no report source is loaded.
            if (ReportSource != null)
            {
                // Template path is the executable's folder, then the "lst" subfolder, then the
                // name from GetTemplate().
                string lstpath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), this.GetTemplate());

                if (File.Exists(lstpath))
                {
                    try
                    {
                        // Shows a wait cursor while data is prepared. It is reset on both the
                        // success and exception paths.
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;

                        //Add in variables
                        LLDataItemCollection variables = GetVariables(ZendeLia.DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
                        base.AddVariablesToLL(variables, LL);

                        //Add in fields
                        ZendeLia.LLDataItemCollection fields = GetFields(ZendeLia.DateTimeEx.FirstOfMonth(DateTime.Today), 0);
                        base.AddFieldsToLL(fields, LL);
                        ((ListLabel)LL).Core.LlDefineLayout(WindowHandle, "Operator10® Reporting - " + this.ReportDesc, LlProject.List, lstpath);

                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                    catch (Exception ex)
                    {
                        // Cursor state is restored before any error handling so a dialog does not
                        // appear with a wait cursor.
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;

                        // A user abort is passed on to the engine with LlPrintAbort.
                        if (ex is LL_User_Aborted_Exception)
                        {
                            ((ListLabel)LL).Core.LlPrintAbort();
                        }

                        // User aborts, license violations and missing native entry points are
                        // handled quietly. Every other exception is shown with the template path
                        // written using forward slashes.
                        if (!(ex is LL_User_Aborted_Exception || ex is LL_LicenseViolation_Exception || ex is EntryPointNotFoundException))
                        {
                            ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, lstpath.Replace('\\', '/')), ex);
                        }
                    }
                    finally
                    {
                        // Runs whether or not the designer succeeded and deletes the files with
                        // extensions .~lst, .lsp, .lsv and .ll that share the template's base
                        // name.
                        File.Delete(Path.ChangeExtension(lstpath, ".~lst"));
                        File.Delete(Path.ChangeExtension(lstpath, ".lsp"));
                        File.Delete(Path.ChangeExtension(lstpath, ".lsv"));
                        File.Delete(Path.ChangeExtension(lstpath, ".ll"));
                    }
                }
                else
                {
                    // When the template is missing, the error is logged with a timestamp and a tab
                    // separator, and then shown to the user.
                    ErrorHandler.WriteError(string.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, lstpath));
                    ErrorHandler.Show(string.Format("Cannot find the template file: {0}", lstpath), "Cannot Print Report", null);
                }

            }
        }

        /// <summary>
        /// Builds the print map: template path, variables, and one field row per day of the report
        /// month.
        /// </summary>
        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            // The map is created first, so a null ReportSource or a caught exception still returns
            // a map, just without variables or rows.
            ReportMap rtnVal = new ReportMap(ReportName);

            //Only overwrite the map if there are multiple channels
            if (ReportSource != null)
            {
                // A default ReportDate becomes the first of the current month. Any other value is
                // moved back to day 1 of its own month, so a mid-month date still reports the
                // whole month.
                ReportDate = ReportDate == default(DateTime) ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
                // A default PrintDate falls back to today.
                PrintDate = PrintDate == default(DateTime) ? DateTime.Today : PrintDate;

                try
                {
                    //Set LST File
                    string lstpath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), this.GetTemplate());
                    rtnVal.SetLSTPath(lstpath);

                    //Add Variables
                    rtnVal.AddVariables(GetVariables(ReportDate, PrintDate));

                    // Fills tda for this month before the row loop, because GetFields reads tda
                    // for every Position above 0.
                    GenerateData(ReportDate);

                    //Add the fields
                    for (int i = 1; i <= DateTimeEx.LengthOfMonth(ReportDate); i++)
                    {
                        rtnVal.AddFieldsRow(GetFields(ReportDate, i));
                    }

                    //Set printing to fill to footer for one card per page
                    rtnVal.FillToFooter = true;
                }
                catch (Exception ex)
                {
                    // Any failure is only written to the error log with the method name, and the
                    // partly built map is still returned.
                    ErrorHandler.WriteError("Error in rptSellaNex_TricklingFilter2::GetReportMap() - " + ex.ToString());
                }
            }

            return rtnVal;
        }


        /// <summary>
        /// One TypedDataArray per column, indexed by column number minus one. GenerateData writes
        /// it and GetFields reads it, so GetFields for a given month relies on a prior GenerateData
        /// for that month on this instance.
        /// </summary>
        TypedDataArray[] tda = new TypedDataArray[16];
        /// <summary>
        /// Loads daily values for the month for each of the sixteen columns, using that column's
        /// facility, location and parameter names.
        /// </summary>
        private void GenerateData(DateTime ReportDate)
        {
            for (int i = 1; i <= 16; i++)
            {
                // Reads names with SelectSingleNode(...).InnerText. A missing node throws here,
                // and GetReportMap's catch logs that.
                string facility = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}/FacName", i)).InnerText;
                string location = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}/LocName", i)).InnerText;
                string parameter = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}/ParName", i)).InnerText;

                // The method comes from the shared LessThanType setting and is the same for every
                // column.
                TypedData.GenericMethod method = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);
                dataFormula.Context ctx = new dataFormula.Context(facility, location, parameter, ReportDate, method);
                // PriorTo is the first day after the month's last day. For a 31-day month that is
                // day 1 of the following month.
                ctx.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);

                // Daily range query for the context. The array is stored at index i-1, so C1 lands
                // at tda[0].
                tda[i - 1] = new TypedDataArray(dataData.Range.Daily, ctx, false, false);
            }
        }

        /// <summary>
        /// Builds the report-level variables: dates, general information, per-column names, header,
        /// count, average, maximum and minimum, and the comment.
        /// </summary>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            LLDataItemCollection rtnVal = new LLDataItemCollection(LLDataItemCollectionType.Variables);

            //Dates
            DateTime firstDay = new DateTime(ReportDate.Year, ReportDate.Month, 1);
            // Keeps the first 8 characters of the YYYYMMDDHHMM text, which is the YYYYMMDD date
            // part, and flags the variable as both string and datetime.
            rtnVal.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(firstDay).Substring(0, 8), LlFieldType.String | LlFieldType.Datetime));
            rtnVal.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.String | LlFieldType.Datetime));

            //General Information
            rtnVal.Add(new LLDataItem("FacilityName", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/FacilityName")));
            rtnVal.Add(new LLDataItem("PermitNumber", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PermitNumber")));
            rtnVal.Add(new LLDataItem("NumPage", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/NumPage")));
            rtnVal.Add(new LLDataItem("NumPageOf", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/NumPageOf")));

            // For each column the variables are named with a "C{n}." prefix, for example C3.Max.
            for (int i = 1; i <= 16; i++)
            {
                string facName = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/FacName", i));
                string locName = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/LocName", i));
                string parName = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/ParName", i));
                string dec = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/Decimal", i));
                TypedData.GenericMethod method = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);

                rtnVal.Add(new LLDataItem(string.Format("C{0}.FacName", i), facName));
                rtnVal.Add(new LLDataItem(string.Format("C{0}.LocName", i), locName));
                rtnVal.Add(new LLDataItem(string.Format("C{0}.ParName", i), parName));

                int decPlace;
                // A non-integer or empty Decimal value falls back to 0 decimal places.
                if (!Int32.TryParse(dec, out decPlace))
                {
                    decPlace = 0;
                }

                rtnVal.Add(new LLDataItem(string.Format("C{0}.Header", i), ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/Header", i))));

                //Count
                dataFormula.Context ctx = new dataFormula.Context(facName, locName, parName, firstDay, method);
                // When the facility/location/parameter combination is not valid, every formula
                // below is skipped and its TypedData stays blank.
                bool isValidLP = dataLP.IsValidLP(facName, locName, parName);
                bool isFecal = dataParameter.IsFecal(parName);
                // corrected is 768, or 769 for a fecal parameter. It is passed as the last
                // argument of the average, maximum and minimum formulas but not of the count.
                int corrected = isFecal ? 1 : 0;
                corrected += 768;
                TypedData count = TypedData.Blank;
                if (isValidLP)
                {
                    // Month count of values for this column's location/parameter, always shown
                    // with 0 decimals.
                    count = dataFormula.GetValue("m_count(lp(~,~),0,0)", ctx, true, false);
                    count.DecimalPlaces = 0;
                }
                // A blank count becomes an empty string rather than the TypedData's text.
                rtnVal.Add(new LLDataItem(string.Format("C{0}.Count", i), count.IsBlank() ? string.Empty : count.ToString()));


                // Column 14 gets no C14.Avg variable; every other column does.
                if (i != 14)
                {
                    //MA
                    ctx = new dataFormula.Context(facName, locName, parName, firstDay, method);
                    TypedData ma = TypedData.Blank;
                    if (isValidLP)
                    {
                        // Monthly average with the corrected flag, rounded to the column's decimal
                        // setting.
                        ma = dataFormula.GetValue(string.Format("m_avg(lp(~,~),0,0,0,{0})", corrected), ctx, true, false);
                        ma.DecimalPlaces = decPlace;
                    }
                    rtnVal.Add(new LLDataItem(string.Format("C{0}.Avg", i), ma.IsBlank() ? string.Empty : ma.ToString()));
                }

                //Max
                ctx = new dataFormula.Context(facName, locName, parName, firstDay, method);
                TypedData max = TypedData.Blank;
                if (isValidLP)
                {
                    // Monthly maximum uses the LessThanType-derived method, like the average.
                    max = dataFormula.GetValue(string.Format("m_max(lp(~,~),0,0,0,{0})", corrected), ctx, true, false);
                    max.DecimalPlaces = decPlace;
                }
                rtnVal.Add(new LLDataItem(string.Format("C{0}.Max", i), max.IsBlank() ? string.Empty : max.ToString()));

                //Min
                ctx = new dataFormula.Context(facName, locName, parName, firstDay, TypedData.GenericMethod.Default);
                TypedData min = TypedData.Blank;
                if (isValidLP)
                {
                    min = dataFormula.GetValue(string.Format("m_min(lp(~,~),0,0,0,{0})", corrected), ctx, true, false);
                    min.DecimalPlaces = decPlace;
                }
                rtnVal.Add(new LLDataItem(string.Format("C{0}.Min", i), min.ToString()));
            }

            //AllowComments
            if (ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/AllowComments").InnerText == "1")
            {
                rtnVal.Add(new LLDataItem("Comment", ReportSource.SelectSingleNode("CyvaRix/Data/Comments/Comment").InnerText));
            }
            else
            {
                rtnVal.Add(new LLDataItem("Comment", string.Empty));
            }

            return rtnVal;
        }

        /// <summary>
        /// Returns the C1.Daily to C16.Daily fields for one row. Position -1 gives empty strings
        /// and 0 gives "0" for each field. A positive Position is a day of the month whose values
        /// are read from tda.
        /// </summary>
        public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            LLDataItemCollection rtnVal = new LLDataItemCollection(LLDataItemCollectionType.Fields);

            if (Position == -1)
            {
                for (int i = 1; i <= 16; i++)
                {
                    rtnVal.Add(new LLDataItem(string.Format("C{0}.Daily", i), ""));
                }
            }
            else if (Position == 0)
            {
                for (int i = 1; i <= 16; i++)
                {
                    rtnVal.Add(new LLDataItem(string.Format("C{0}.Daily", i), "0"));
                }
            }
            else
            {
                // Building this date throws when Position is larger than the number of days in
                // ReportDate's month.
                DateTime targetDay = new DateTime(ReportDate.Year, ReportDate.Month, Position);

                for (int i = 1; i <= 16; i++)
                {
                    int decPlace;
                    // Decimal places are re-read from the XML for each column on every row, with 0
                    // as the fallback.
                    if (!Int32.TryParse(ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/Decimal", i)), out decPlace))
                    {
                        decPlace = 0;
                    }

                    // Takes the first value in the column's array whose source day equals
                    // Position. When there is none, the field is left empty.
                    TypedData val = tda[i - 1].FirstOrDefault(x => x.Source.DateTime.Day == Position);
                    if (val != null)
                    {
                        // Sets the decimal places on the item held in tda itself, then writes an
                        // empty string if the value is blank.
                        val.DecimalPlaces = decPlace;
                        rtnVal.Add(new LLDataItem(string.Format("C{0}.Daily", i), val.IsBlank() ? string.Empty : val.ToString()));
                    }
                    else
                    {
                        rtnVal.Add(new LLDataItem(string.Format("C{0}.Daily", i), string.Empty));
                    }
                }
            }

            return rtnVal;
        }
        #endregion

        #region Convert

        /// <summary>
        /// Convert properies from old Schedurer Version
        /// <CyvaRix>
	    ///   <Properties>
	    ///   </Properties>
	    ///   <Data>
		/// <_LTType value="0x0FFF0F3F" descr="" />
		/// <tPercent value="100" />
		/// <tOffsetX value="0" />
		/// <tOffsetY value="0" />
		/// <tFacility value="" />
		/// <tPermitNum value="" />
		/// <tDesignFlow value="0" />
		/// <tCertNum value="" />
		/// <tExpDate value="" />
		/// <tPhone value="" />
		/// <tEMail value="" />
		/// <tOperator value="" />
		/// <tClass value="1" />
		/// <tNumPage value="1" />
		/// <tNumPageOf value="1" />
		/// <tAccept value="1" />
		/// <_C1.Location value="" />
		/// <_C1.Parameter value="" />
		/// <_C1.Format value="" />
		/// <tC1.Parameter value="" />
		/// <_C2.Location value="" />
		/// <_C2.Parameter value="" />
		/// <_C2.Format value="" />
		/// <tC2.Parameter value="" />
		/// <_C3.Location value="" />
		/// <_C3.Parameter value="" />
		/// <_C3.Format value="" />
		/// <tC3.Parameter value="" />
		/// <_C4.Location value="" />
		/// <_C4.Parameter value="" />
		/// <_C4.Format value="" />
		/// <tC4.Parameter value="" />
		/// <_C5.Location value="" />
		/// <_C5.Parameter value="" />
		/// <_C5.Format value="" />
		/// <tC5.Parameter value="" />
		/// <_C6.Location value="" />
		/// <_C6.Parameter value="" />
		/// <_C6.Format value="" />
		/// <tC6.Parameter value="" />
		/// <_C7.Location value="" />
		/// <_C7.Parameter value="" />
		/// <_C7.Format value="" />
		/// <tC7.Parameter value="" />
		/// <_C8.Location value="" />
		/// <_C8.Parameter value="" />
		/// <_C8.Format value="" />
		/// <tC8.Parameter value="" />
		/// <_C9.Location value="" />
		/// <_C9.Parameter value="" />
		/// <_C9.Format value="" />
		/// <tC9.Parameter value="" />
		/// <_C10.Location value="" />
		/// <_C10.Parameter value="" />
		/// <_C10.Format value="" />
		/// <tC10.Parameter value="" />
		/// <_C11.Location value="" />
		/// <_C11.Parameter value="" />
		/// <_C11.Format value="" />
		/// <tC11.Parameter value="" />
		/// <_C12.Location value="" />
		/// <_C12.Parameter value="" />
		/// <_C12.Format value="" />
		/// <tC12.Parameter value="" />
		/// <_C13.Location value="" />
		/// <_C13.Parameter value="" />
		/// <_C13.Format value="" />
		/// <tC13.Parameter value="" />
		/// <_C14.Location value="" />
		/// <_C14.Parameter value="" />
		/// <_C14.Format value="" />
		/// <tC14.Parameter value="" />
		/// <_C15.Location value="" />
		/// <_C15.Parameter value="" />
		/// <_C15.Format value="" />
		/// <tC15.Parameter value="" />
		/// <_C16.Location value="" />
		/// <_C16.Parameter value="" />
		/// <_C16.Format value="" />
		/// <tC16.Parameter value="" />
		/// <tRemark_ value="0" />
		/// <_Remark value="" />
	    ///   </Data>
        ///</CyvaRix>
        /// </summary>
        /// <param name="OldReportSource"></param>
        public override bool ConvertReport(string FacName, ZendeLia.RptSrcRecColl OldReportSource)
        {
            // Copies values from the old name/value records into the existing ReportSource nodes.
            // Every path shown returns true.
            bool rtnVal = true;

            // For each setting, the target node and the old record must both exist. Otherwise the
            // current value is kept.
            XmlNode nodeGeneralProperties = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
            if (nodeGeneralProperties != null)
            {
                XmlNode node = nodeGeneralProperties.SelectSingleNode("LessThanType");
                if (node != null && OldReportSource.ContainsName("_LTType"))
                {
                    // Old values are copied as plain text without any parsing, for example _LTType
                    // straight into LessThanType.
                    node.InnerText = OldReportSource.GetRecByName("_LTType").Value;
                }
                node = nodeGeneralProperties.SelectSingleNode("PageSizePercent");
                if (node != null && OldReportSource.ContainsName("tPercent"))
                {
                    node.InnerText = OldReportSource.GetRecByName("tPercent").Value;
                }
                node = nodeGeneralProperties.SelectSingleNode("PageXOffset");
                if (node != null && OldReportSource.ContainsName("tOffsetX"))
                {
                    node.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
                }
                node = nodeGeneralProperties.SelectSingleNode("PageYOffset");
                if (node != null && OldReportSource.ContainsName("tOffsetY"))
                {
                    node.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
                }
                node = nodeGeneralProperties.SelectSingleNode("AllowComments");
                // The old tRemark_ flag becomes AllowComments, which controls the Comment variable
                // and the verify form.
                if (node != null && OldReportSource.ContainsName("tRemark_"))
                {
                    node.InnerText = OldReportSource.GetRecByName("tRemark_").Value;
                }
            }

            XmlNode nodeGeneralInformation = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            if (nodeGeneralInformation != null)
            {
                // General information fields are mapped one to one from old t-prefixed names, for
                // example tFacility to FacilityName.
                XmlNode node = nodeGeneralInformation.SelectSingleNode("FacilityName");
                if (node != null && OldReportSource.ContainsName("tFacility"))
                {
                    node.InnerText = OldReportSource.GetRecByName("tFacility").Value;
                }
                node = nodeGeneralInformation.SelectSingleNode("PermitNumber");
                if (node != null && OldReportSource.ContainsName("tPermitNum"))
                {
                    node.InnerText = OldReportSource.GetRecByName("tPermitNum").Value;
                }
                node = nodeGeneralInformation.SelectSingleNode("DesignFlow");
                if (node != null && OldReportSource.ContainsName("tDesignFlow"))
                {
                    node.InnerText = OldReportSource.GetRecByName("tDesignFlow").Value;
                }
                node = nodeGeneralInformation.SelectSingleNode("Phone");
                if (node != null && OldReportSource.ContainsName("tPhone"))
                {
                    node.InnerText = OldReportSource.GetRecByName("tPhone").Value;
                }
                node = nodeGeneralInformation.SelectSingleNode("Operator");
                if (node != null && OldReportSource.ContainsName("tOperator"))
                {
                    node.InnerText = OldReportSource.GetRecByName("tOperator").Value;
                }
                node = nodeGeneralInformation.SelectSingleNode("Class");
                if (node != null && OldReportSource.ContainsName("tClass"))
                {
                    node.InnerText = OldReportSource.GetRecByName("tClass").Value;
                }
                node = nodeGeneralInformation.SelectSingleNode("CertNumber");
                if (node != null && OldReportSource.ContainsName("tCertNum"))
                {
                    node.InnerText = OldReportSource.GetRecByName("tCertNum").Value;
                }
                node = nodeGeneralInformation.SelectSingleNode("ExpireDate");
                if (node != null && OldReportSource.ContainsName("tExpDate"))
                {
                    node.InnerText = OldReportSource.GetRecByName("tExpDate").Value;
                }
                node = nodeGeneralInformation.SelectSingleNode("EMail");
                if (node != null && OldReportSource.ContainsName("tEMail"))
                {
                    node.InnerText = OldReportSource.GetRecByName("tEMail").Value;
                }
                node = nodeGeneralInformation.SelectSingleNode("NumPage");
                if (node != null && OldReportSource.ContainsName("tNumPage"))
                {
                    node.InnerText = OldReportSource.GetRecByName("tNumPage").Value;
                }
                node = nodeGeneralInformation.SelectSingleNode("NumPageOf");
                if (node != null && OldReportSource.ContainsName("tNumPageOf"))
                {
                    node.InnerText = OldReportSource.GetRecByName("tNumPageOf").Value;
                }
            }
            // Each column C{n} takes its location and parameter from _C{n}.Location and
            // _C{n}.Parameter. Missing records leave them as empty strings.
            for (int i = 1; i <= 16; i++)
            {
                XmlNode nodeC = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}", i));
                if (nodeC != null)
                {
                    string locName = "";
                    string parName = "";

                    string name = string.Format("_C{0}.Location", i);
                    if (OldReportSource.ContainsName(name))
                    {
                        locName = OldReportSource.GetRecByName(name).Value;
                    }
                    name = string.Format("_C{0}.Parameter", i);
                    if (OldReportSource.ContainsName(name))
                    {
                        parName = OldReportSource.GetRecByName(name).Value;
                    }

                    FLP flpInfo = new FLP();

                    // ListType decides how much of the name triple is kept. Facility keeps only
                    // FacName, Location keeps FacName and locName, and FLP or any other type keeps
                    // all three. If a required part is empty, the default FLP is used instead.
                    switch (ListType)
                    {
                        case ReportListType.Facility:
                            if (!string.IsNullOrEmpty(FacName))
                            {
                                flpInfo = new FLP(FacName, "", "");
                            }
                            break;
                        case ReportListType.Location:
                            if (!string.IsNullOrEmpty(FacName) && !string.IsNullOrEmpty(locName))
                            {
                                // For example, with a Location list type, a non-empty FacName and
                                // locName "A" give FLP(FacName, "A", ""), even if parName is set.
                                flpInfo = new FLP(FacName, locName, "");
                            }
                            break;
                        case ReportListType.FLP:
                        default:
                            if (!string.IsNullOrEmpty(FacName) && !string.IsNullOrEmpty(locName) && !string.IsNullOrEmpty(parName))
                            {
                                flpInfo = new FLP(FacName, locName, parName);
                            }
                            break;
                    }

                    // All three name nodes are overwritten from flpInfo whenever they exist, even
                    // when no old records were found.
                    XmlNode node = nodeC.SelectSingleNode("FacName");
                    if (node != null)
                    {
                        node.InnerText = flpInfo.FacName;
                    }
                    node = nodeC.SelectSingleNode("LocName");
                    if (node != null)
                    {
                        node.InnerText = flpInfo.LocName;
                    }
                    node = nodeC.SelectSingleNode("ParName");
                    if (node != null)
                    {
                        node.InnerText = flpInfo.ParName;
                    }
                    node = nodeC.SelectSingleNode("Header");
                    // The column header comes from the old tC{n}.Parameter record.
                    name = string.Format("tC{0}.Parameter", i);
                    if (node != null && OldReportSource.ContainsName(name))
                    {
                        node.InnerText = OldReportSource.GetRecByName(name).Value;
                    }
                    node = nodeC.SelectSingleNode("Decimal");
                    // The old _C{n}.Format is reduced to its digit characters, so "F2" becomes
                    // "2". An empty format sets the decimals to "0".
                    name = string.Format("_C{0}.Format", i);
                    if (node != null && OldReportSource.ContainsName(name))
                    {
                        string format = OldReportSource.GetRecByName(name).Value;
                        if (!string.IsNullOrEmpty(format))
                        {
                            node.InnerText = format.RemoveAllExcept("0123456789".ToCharArray());
                        }
                        else
                        {
                            node.InnerText = "0";
                        }
                    }
                }
            }

            // The comment text comes from the old _Remark record.
            XmlNode nodeComments = ReportSource.SelectSingleNode("CyvaRix/Data/Comments");
            if (nodeComments != null)
            {
                XmlNode node = nodeComments.SelectSingleNode("Comment");
                if (node != null && OldReportSource.ContainsName("_Remark"))
                {
                    node.InnerText = OldReportSource.GetRecByName("_Remark").Value;
                }
            }

            return rtnVal;
        }

        #endregion

        #region Verify Comments

        /// <summary>
        /// Returns one comment verification form when AllowComments is "1", and an empty list
        /// otherwise.
        /// </summary>
        public override List<Form> GetVerifyForms(ReportMap Map)
        {
            List<Form> rtnVal = new List<Form>();

            if (ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralProperties/AllowComments").Equals("1"))
            {
                rtnVal.Add(new frmVerifyComments(Map));
            }

            return rtnVal;
        }

        /// <summary>
        /// Uses the same AllowComments test as GetVerifyForms, so the count is 1 or 0 and matches
        /// that list's length.
        /// </summary>
        public override int VerifyFormsCount { get { return ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralProperties/AllowComments").Equals("1") ? 1 : 0; } }

        #endregion

        #endregion
    }
}
