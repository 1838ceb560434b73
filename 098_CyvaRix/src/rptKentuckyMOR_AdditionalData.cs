/*
 * Builds, edits and fills a Kentucky MOR Additional Data report whose settings live in an XML
 * report source: general properties, general information and fourteen user-defined columns C1 to
 * C14, each naming a facility, location and parameter with headers and a decimal setting.
 * GetNewReportSource creates that XML, and ConvertReport fills it from an older name/value record
 * set; the other methods read it back by the same "CyvaRix/Data/..." paths. Printing goes through
 * GetReportMap, which calls GenerateData first to load one month of daily data per column into
 * tda, then GetVariables for headers, averages and sums, then GetFields once for each day row.
 * DesignReport opens the layout designer with the same variables and one placeholder field row,
 * without loading data. The setup dialogs, navigation regions and tooltip cases are keyed by the
 * same form names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using ZendeLia;
using combit.ListLabel20;

namespace CyvaRix
{
    /// <summary>
    /// Holds per-instance state in tda, so the order of calls matters: GenerateData must run before
    /// GetVariables can give averages and sums, and before GetFields is called with a positive day.
    /// </summary>
    public class rptKentuckyMOR_AdditionalData : baseReport
    {
        /// <summary>
        /// Drives every C1..C14 loop and the size of tda; the fourteen column dialogs, navigation
        /// regions and tooltip cases are written out by hand and must be changed along with this
        /// count.
        /// </summary>
        private const int TotalUserDefinedColumns = 14;
        /// <summary>
        /// One daily data array per column, where column Ck is at index k-1; it starts as fourteen
        /// null entries until GenerateData replaces the whole array.
        /// </summary>
        private TypedDataArray[] tda = new TypedDataArray[rptKentuckyMOR_AdditionalData.TotalUserDefinedColumns];

        private TypedDataArray tdaFlow = new TypedDataArray();

        public rptKentuckyMOR_AdditionalData() : base() { }
        public rptKentuckyMOR_AdditionalData(bool InitListLabel) : base(InitListLabel) { }

        #region Report Metadata
        public override string ReportState
        {
            get { return "KY"; }
        }
        /// <summary>
        /// Written into the ReportType node of a new source and used in the designer window title.
        /// </summary>
        public override string ReportDesc
        {
            get { return "Kentucky MOR Additional Data"; }
        }
        public override string ReportGroup
        {
            get { return ""; }
        }

        /// <summary>
        /// Written into the Editor node of a new report source.
        /// </summary>
        public override string ReportEditor
        {
            get { return "rptKentuckyMOR_AdditionalData.dll"; }
        }

        public override Object ReportType
        {
            get { return ReportTypeWater.Kentucky_MOR_AdditionalData; }
        }

        /// <summary>
        /// Written as text into the ReleaseNumber node of a new report source.
        /// </summary>
        public override int ReleaseNum
        {
            get { return 2500; }
        }

        public override bool IsCustom => false;

        public override bool IsListStyle
        {
            get { return false; }
        }

        public override Size NavImageSize
        {
            get { return new Size(300, 400); }
        }

        public override byte[] GuidanceResource
        {
            get { return Properties.Resources.Guidance; }
        }

        public override Image NavImageResource
        {
            get { return Properties.Resources.NavImage; }
        }
        #endregion

        #region Get Setup Dialog(s)
        /// <summary>
        /// The form names here are the same strings used as keys in GetNavigationRegions and as
        /// cases in GetToolTip, so a renamed dialog must be renamed in all three places.
        /// </summary>
        public override List<object> GetSetupDialogs()
        {
            return new List<object> {
				new frmGeneralProperties(),
				new frmGeneralInformation(),
				new frmColumnGeneral1(),
				new frmColumnGeneral2(),
				new frmColumnGeneral3(),
				new frmColumnGeneral4(),
				new frmColumnGeneral5(),
				new frmColumnGeneral6(),
				new frmColumnGeneral7(),
				new frmColumnGeneral8(),
				new frmColumnGeneral9(),
				new frmColumnGeneral10(),
				new frmColumnGeneral11(),
				new frmColumnGeneral12(),
				new frmColumnGeneral13(),
				new frmColumnGeneral14()
			};
        }
        #endregion

        #region Get Navigation Regions
        /// <summary>
        /// Maps each setup page to an area of the navigation image: one band for general
        /// information at the top, fourteen side-by-side vertical strips for the columns, and one
        /// rectangle for general properties that covers nearly the whole image and so overlaps
        /// every other region.
        /// </summary>
        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            // Shifts every x coordinate right by 50 and leaves y unchanged; for example, column 1
            // runs from x 72 to 91 and y 98 to 345.
            int offset = 50;
            Dictionary<string, Rectangle[]> regions = new Dictionary<string, Rectangle[]>();
            regions.Add("frmGeneralInformation", new Rectangle[] { RectangleFromPoints(new Point(174 + offset, 50), new Point(290 + offset, 92)) });
            // Column strips are 19 pixels wide and share their edges, each starting where the one
            // before it ends; column 11, from 212 to 232, is 20 pixels wide.
            regions.Add("frmColumnGeneral1", new Rectangle[] { RectangleFromPoints(new Point(   22 + offset, 98), new Point(  41 + offset, 345)) });
            regions.Add("frmColumnGeneral2", new Rectangle[] { RectangleFromPoints(new Point(41 + offset, 98), new Point(60 + offset, 345)) });
            regions.Add("frmColumnGeneral3", new Rectangle[] { RectangleFromPoints(new Point(60 + offset, 98), new Point(79 + offset, 345)) });
            regions.Add("frmColumnGeneral4", new Rectangle[] { RectangleFromPoints(new Point(79 + offset, 98), new Point(98 + offset, 345)) });
            regions.Add("frmColumnGeneral5", new Rectangle[] { RectangleFromPoints(new Point(98 + offset, 98), new Point(117 + offset, 345)) });
            regions.Add("frmColumnGeneral6", new Rectangle[] { RectangleFromPoints(new Point(117 + offset, 98), new Point(136 + offset, 345)) });
            regions.Add("frmColumnGeneral7", new Rectangle[] { RectangleFromPoints(new Point(136 + offset, 98), new Point(155 + offset, 345)) });
            regions.Add("frmColumnGeneral8", new Rectangle[] { RectangleFromPoints(new Point(155 + offset, 98), new Point(174 + offset, 345)) });
            regions.Add("frmColumnGeneral9", new Rectangle[] { RectangleFromPoints(new Point(174 + offset, 98), new Point(193 + offset, 345)) });
            regions.Add("frmColumnGeneral10", new Rectangle[] { RectangleFromPoints(new Point(193 + offset, 98), new Point(212 + offset, 345)) });
            regions.Add("frmColumnGeneral11", new Rectangle[] { RectangleFromPoints(new Point(212 + offset, 98), new Point(232 + offset, 345)) });
            regions.Add("frmColumnGeneral12", new Rectangle[] { RectangleFromPoints(new Point(232 + offset, 98), new Point(251 + offset, 345)) });
            regions.Add("frmColumnGeneral13", new Rectangle[] { RectangleFromPoints(new Point(251 + offset, 98), new Point(270 + offset, 345)) });
            regions.Add("frmColumnGeneral14", new Rectangle[] { RectangleFromPoints(new Point(270 + offset, 98), new Point(289 + offset, 345)) });
            regions.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(  1 + offset,   1), new Point(299 + offset, 399)) });
            return regions;
        }
        #endregion

        #region Get Tool Tip
        /// <summary>
        /// Starts from the page name and replaces it with a label for the two general pages; for
        /// column pages it builds a heading and a second line from that column's XML.
        /// </summary>
        public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
        {
            // Any page name not matched below is returned unchanged as the tooltip.
            string tttext = PageName;
            int curColmnNum = 0;
            switch (PageName)
			{
                // Keeps the column number at 0, so this page skips the XML lookup below and its
                // tooltip stays the page name.
                case "CASEFORADDINGTEXT":
                    {
                        curColmnNum = 0;
                        break;
                    }
                case "frmGeneralProperties": tttext = "General Properties"; break;
                case "frmGeneralInformation": tttext = "General Information"; break;
                // Each column page sets a fallback label and its column number, 1 to 14, which
                // selects the C{n} node read below.
                case "frmColumnGeneral1":
                    {
                        tttext = "[User Defined]";
                        curColmnNum = 1;
                    }
                    break;
                case "frmColumnGeneral2":
                {
                    tttext = "[User Defined]";
                    curColmnNum = 2;
                }
                break;
                case "frmColumnGeneral3":
                {
                    tttext = "[User Defined]";
                    curColmnNum = 3;
                }
                break;
                case "frmColumnGeneral4":
                {
                    tttext = "[User Defined]";
                    curColmnNum = 4;
                }
                break;
                case "frmColumnGeneral5":
                {
                    tttext = "[User Defined]";
                    curColmnNum = 5;
                }
                break;
                case "frmColumnGeneral6":
                {
                    tttext = "[User Defined]";
                    curColmnNum = 6;
                }
                break;
                case "frmColumnGeneral7":
                {
                    tttext = "[User Defined]";
                    curColmnNum = 7;
                }
                break;
                case "frmColumnGeneral8":
                {
                    tttext = "[User Defined]";
                    curColmnNum = 8;
                }
                break;
                case "frmColumnGeneral9":
                {
                    tttext = "[User Defined]";
                    curColmnNum = 9;
                }
                break;
                case "frmColumnGeneral10":
                {
                    tttext = "[User Defined]";
                    curColmnNum = 10;
                }
                break;
                case "frmColumnGeneral11":
                {
                    tttext = "[User Defined]";
                    curColmnNum = 11;
                }
                break;
                case "frmColumnGeneral12":
                {
                    tttext = "[User Defined]";
                    curColmnNum = 12;
                }
                break;
                case "frmColumnGeneral13":
                {
                    tttext = "[User Defined]";
                    curColmnNum = 13;
                }
                break;
                case "frmColumnGeneral14":
                {
                    tttext = "[User Defined]";
                    curColmnNum = 14;
                }
                break;
			}

            // Only column pages read the source. Example: Header1 "Raw\nWater", Header2
            // "Turbidity" and SmHeader "NTU" give the heading "Raw Water, Turbidity, NTU".
            if (ReportSource != null && curColmnNum > 0)
			{
                XmlNode toffast = ReportSource.SelectSingleNode("CyvaRix/Data/C" + curColmnNum.ToString());
                if (toffast != null)
				{
                    string strNode = "";
                    XmlNode scratchNode = toffast.SelectSingleNode("Header1");
                    if (scratchNode != null && !String.IsNullOrWhiteSpace(scratchNode.InnerText))
                        strNode = scratchNode.InnerText.Replace("\n", " ").Replace("\r", " ");
                    scratchNode = toffast.SelectSingleNode("Header2");
                    if (scratchNode != null && !String.IsNullOrWhiteSpace(scratchNode.InnerText))
                        strNode += ", " + scratchNode.InnerText;
                    scratchNode = toffast.SelectSingleNode("SmHeader");
                    if (scratchNode != null && !String.IsNullOrWhiteSpace(scratchNode.InnerText))
                        strNode += ", " + scratchNode.InnerText;

                    // If Header1, Header2 and SmHeader are all empty or whitespace, the "[User
                    // Defined]" fallback is kept as the heading.
                    if (!String.IsNullOrEmpty(strNode))
                        tttext = strNode;

                    XmlNode FacNode = toffast.SelectSingleNode("FacName");
                    XmlNode LocNode = toffast.SelectSingleNode("LocName");
                    XmlNode ParNode = toffast.SelectSingleNode("ParName");

                    // The second line is the FLP text of the three names. It becomes "[blank]" if
                    // any name node is missing, if the column node itself is missing, or if that
                    // text is whitespace.
                    if (FacNode != null && LocNode != null && ParNode != null)
                    {
                        strNode = new ZendeLia.FLP(FacNode.InnerText, LocNode.InnerText, ParNode.InnerText).ToString();
                        if (!String.IsNullOrWhiteSpace(strNode))
                            tttext += "\n" + strNode;
                        else 
                            tttext += "\n" + "[blank]";
                    } 
                    else
                        tttext += "\n" + "[blank]";
                } else 
                    tttext += "\n" + "[blank]";
            }

            return tttext;
        }
        #endregion

        #region Get New Report Source
        /// <summary>
        /// Creates the default source as a CyvaRix root holding Properties (report metadata and
        /// template) and Data (general properties, general information, C1 to C14). Every XPath
        /// used elsewhere in this class depends on these element names.
        /// </summary>
        public override XmlDocument GetNewReportSource()
        {
            XmlDocument rptSrc = new XmlDocument();
            XmlNode arptNode = rptSrc.CreateElement("CyvaRix");
            //setup
            XmlNode setupNode = rptSrc.CreateElement("Properties");
			//report type
			XmlNode scratchNode = rptSrc.CreateElement("ReportType");
			scratchNode.InnerText = this.ReportDesc;
			setupNode.AppendChild(scratchNode);
			//release num
			scratchNode = rptSrc.CreateElement("ReleaseNumber");
			scratchNode.InnerText = this.ReleaseNum.ToString();
			setupNode.AppendChild(scratchNode);
			//editor
			scratchNode = rptSrc.CreateElement("Editor");
			scratchNode.InnerText = this.ReportEditor;
			setupNode.AppendChild(scratchNode);
			//template
			scratchNode = rptSrc.CreateElement("Template");
            // This layout file name is the template the report works with; DesignReport and
            // GetReportMap look up the template from GetTemplate in an "lst" folder beside the
            // executable.
            scratchNode.InnerText = "rptKentuckyMOR_AdditionalData.lst";
			setupNode.AppendChild(scratchNode);
            //add setup node
            arptNode.AppendChild(setupNode);

            //data node
            XmlNode dataNode = rptSrc.CreateElement("Data");
            //general properties
            XmlNode genPropertiesNode = rptSrc.CreateElement("GeneralProperties");
			//less-than type
			scratchNode = rptSrc.CreateElement("LessThanType");
			// Default less-than setting, passed to ReportHelpers.GetGenericMethod when data is
			// generated; ConvertReport can overwrite it from an old "_LTType" record.
			scratchNode.InnerText = "0x0FFF0F3F";
			genPropertiesNode.AppendChild(scratchNode);
			//page size
			scratchNode = rptSrc.CreateElement("PageSizePercent");
			// The page size and the offsets below are only written by this class, here as defaults
			// and in ConvertReport from the old tPercent, tOffsetX and tOffsetY records.
			scratchNode.InnerText = "100";
			genPropertiesNode.AppendChild(scratchNode);
			//page x offset
			scratchNode = rptSrc.CreateElement("PageXOffset");
			scratchNode.InnerText = "0";
			genPropertiesNode.AppendChild(scratchNode);
			//page y offset
			scratchNode = rptSrc.CreateElement("PageYOffset");
			scratchNode.InnerText = "0";
            genPropertiesNode.AppendChild(scratchNode);
            //add general properties node
            dataNode.AppendChild(genPropertiesNode);

            //general information node
            XmlNode genInformationNode = rptSrc.CreateElement("GeneralInformation");
            //pws id
            genInformationNode.AppendChild(rptSrc.CreateElement("PWSID"));
            //plant id
            genInformationNode.AppendChild(rptSrc.CreateElement("PlantID"));
			//num page
			scratchNode = rptSrc.CreateElement("NumPage");
			// NumPage and NumPageOf both start at "11" and are passed through unchanged as report
			// variables.
			scratchNode.InnerText = "11";
			genInformationNode.AppendChild(scratchNode);
			//num page of
			scratchNode = rptSrc.CreateElement("NumPageOf");
			scratchNode.InnerText = "11";
            genInformationNode.AppendChild(scratchNode);
            //add general information node
            dataNode.AppendChild(genInformationNode);

			//add user defined nodes
			for (int k = 1; k <= rptKentuckyMOR_AdditionalData.TotalUserDefinedColumns; k++)
			{
				//loop columns (1 - 14)
				XmlNode curColmnNode = rptSrc.CreateElement("C" + k.ToString());

				//fac name
				curColmnNode.AppendChild(rptSrc.CreateElement("FacName"));
				//loc name
				curColmnNode.AppendChild(rptSrc.CreateElement("LocName"));
				//par name
				curColmnNode.AppendChild(rptSrc.CreateElement("ParName"));
				//sm header
				curColmnNode.AppendChild(rptSrc.CreateElement("SmHeader"));
				// Only the odd columns 1, 3, 5, 7, 9, 11 and 13 get Header1 and Header2; even
				// columns have only SmHeader. GetVariables and ConvertReport use the same odd
				// list, so all three must stay in step.
				switch (k)
				{
					//add header lines to some columns
					case 1: case 3: case 5: case 7: case 9: case 11: case 13:
						curColmnNode.AppendChild(rptSrc.CreateElement("Header1"));
						curColmnNode.AppendChild(rptSrc.CreateElement("Header2"));
						break;
				}
				//significant digit format
				scratchNode = rptSrc.CreateElement("Decimal");
				// Number of decimal places for this column's daily values and its Avg and Sum;
				// readers treat a value that does not parse as an integer as 0.
				scratchNode.InnerText = "1";
				curColmnNode.AppendChild(scratchNode);

				dataNode.AppendChild(curColmnNode);
            }

            // The Data node is appended after Properties, and the root is attached to the document
            // last, once the whole tree is built.
            arptNode.AppendChild(dataNode);
            rptSrc.AppendChild(arptNode);
            return rptSrc;
        }
        #endregion

        #region Design Report
        /// <summary>
        /// Does nothing when there is no report source. Otherwise it opens the designer on the
        /// template file, or logs and shows an error when that file is missing.
        /// </summary>
        public override void DesignReport(IntPtr WindowHandle)
        {
            if (this.ReportSource != null)
            {
                // Resolves the template as "<executable folder>\lst\<template name>".
                string lstPath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), this.GetTemplate());
                if (File.Exists(lstPath))
                {
                    try
                    {
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;

                        // Variables cover the current month with today as the print date.
                        // GenerateData is not called here, so Avg and Sum come from whatever tda
                        // holds, and are blank while its entries are still null.
                        LLDataItemCollection ditcVariables = this.GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
                        AddVariablesToLL(ditcVariables, LL);
                        // Position 0 gives "0" for every C{k}.Daily field and never touches tda,
                        // so the designer sees all fields even though no data is loaded.
                        LLDataItemCollection fieldRow = this.GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), 0);
                        AddFieldsToLL(fieldRow, LL);

                        LL.Core.LlDefineLayout(WindowHandle,
                               "Operator10® Reporting - " + ReportDesc,
                               LlProject.List, lstPath);

                        // The cursor reset is repeated in each path because an exception would
                        // skip these lines.
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                    catch (LL_User_Aborted_Exception)
                    {
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                        // A user cancel only restores the cursor and aborts the List & Label job;
                        // no error is shown.
                        LL.Core.LlPrintAbort();
                    }
                    catch (Exception e)
                    {
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                        // License violations and missing entry points are ignored without a
                        // message; any other error is shown with the template path written using
                        // forward slashes.
                        if (!(e is LL_User_Aborted_Exception)
                            && !(e is LL_LicenseViolation_Exception)
                            && !(e is EntryPointNotFoundException))
                            ErrorHandler.Show(String.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, lstPath.Replace('\\', '/')), e);
                    }
                    finally
                    {
                        // Runs after every design attempt, whether it succeeds or fails, and
                        // removes any files beside the template that share its name and have these
                        // four extensions.
                        File.Delete(Path.ChangeExtension(lstPath, ".~lst"));
                        File.Delete(Path.ChangeExtension(lstPath, ".lsp"));
                        File.Delete(Path.ChangeExtension(lstPath, ".lsv"));
                        File.Delete(Path.ChangeExtension(lstPath, ".ll"));
                    }
                }
                else
                {
                    // A missing template is written to the error log with a timestamp and also
                    // shown to the user.
                    string s = String.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, lstPath);
                    ErrorHandler.WriteError(s);
                    ErrorHandler.Show("Cannot find the template file: " + lstPath, "Cannot Print Report", null);
                }
            }
        }
        #endregion

        #region Get Report Map
        /// <summary>
        /// Returns a map named after the report. It stays empty when there is no source, and if an
        /// exception occurs it holds whatever was added before the failure.
        /// </summary>
        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            ReportMap map = new ReportMap(ReportName);

			if (this.ReportSource != null)
			{
				// A default ReportDate means the current month; any other date is moved to the
				// first of its month, so the 17th of a month becomes the 1st of the same month.
				ReportDate = (ReportDate == default(DateTime) ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate));
                PrintDate = (PrintDate == default(DateTime) ? DateTime.Today : PrintDate);

                try
                {
					//add lst path
					string lstPath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), this.GetTemplate());
					map.SetLSTPath(lstPath);

					// Must run before GetVariables and GetFields, because both read the tda arrays
					// that this call rebuilds.
					GenerateData(ReportDate);

					map.AddVariables(this.GetVariables(ReportDate, PrintDate));
                    // Always adds 31 rows. Days past the end of the month get Position -1, which
                    // gives empty fields; a 28-day month has rows 29 to 31 blank, and a 30-day
                    // month has row 31 blank.
                    for (int k = 1; k <= 31; k++)
                    {
                        if (k > DateTimeEx.LengthOfMonth(ReportDate))
                            map.AddFieldsRow(this.GetFields(ReportDate, -1));
                        else
                            map.AddFieldsRow(this.GetFields(ReportDate, k));
                    }
                }
                catch (Exception e)
                {
                    // Errors are only logged, never shown; the caller still receives the map.
                    ErrorHandler.WriteError(String.Format("Error in rptKentuckyMOR_AdditionalData::GetReportMap() - {0}", e.ToString()));
                }
            }
            return map;
        }
        #endregion

        #region Helper Functions
        /// <summary>
        /// Replaces tda with a new array and fills every column. A missing FacName, LocName or
        /// ParName node makes InnerText throw, which the catch in GetReportMap logs.
        /// </summary>
        private void GenerateData(DateTime ReportDate)
        {
            tda = new TypedDataArray[rptKentuckyMOR_AdditionalData.TotalUserDefinedColumns];
			for (int k = 1; k <= TotalUserDefinedColumns; k++)
			{
                string curFacName = this.ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}/FacName", k)).InnerText;
                string curLocName = this.ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}/LocName", k)).InnerText;
                string curParName = this.ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}/ParName", k)).InnerText;

                // The less-than setting is global, so every column gets the same method.
                TypedData.GenericMethod tdLessThanType = ReportHelpers.GetGenericMethod(this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);

                dataFormula.Context fCxt = new dataFormula.Context(curFacName, curLocName, curParName, ReportDate, tdLessThanType);
                // Uses the day after the month's last day as PriorTo, so the last day is included;
                // for a 30-day month this is the 1st of the next month.
                fCxt.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
                // Column Ck is stored at index k-1, the same index that GetVariables and GetFields
                // use.
                tda[k - 1] = new TypedDataArray(dataData.Range.Daily, fCxt, false, false);
            }
        }

        /// <summary>
        /// Adds the report and print dates and the general information, then for each column its
        /// names, its headers (odd columns only), its Avg and its Sum.
        /// </summary>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            LLDataItemCollection ditcVariables = new LLDataItemCollection(LLDataItemCollectionType.Variables);
            DateTime dtReport = new DateTime(ReportDate.Year, ReportDate.Month, 1);
			// The month start is formatted as a 12-character yyyyMMddHHmm string and cut to its
			// first 8 characters, which leaves only the date part.
			ditcVariables.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(dtReport).Substring(0, 8), (LlFieldType)67108871));
            ditcVariables.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), (LlFieldType)67108871));

            ditcVariables.Add(new LLDataItem("PWSID", XmlNodeEx.SelectNodeTextOrReportError(this.ReportSource, "CyvaRix/Data/GeneralInformation/PWSID")));
			ditcVariables.Add(new LLDataItem("PlantID", XmlNodeEx.SelectNodeTextOrReportError(this.ReportSource, "CyvaRix/Data/GeneralInformation/PlantID")));
			ditcVariables.Add(new LLDataItem("NumPage", XmlNodeEx.SelectNodeTextOrReportError(this.ReportSource, "CyvaRix/Data/GeneralInformation/NumPage")));
			ditcVariables.Add(new LLDataItem("NumPageOf", XmlNodeEx.SelectNodeTextOrReportError(this.ReportSource, "CyvaRix/Data/GeneralInformation/NumPageOf")));

			for (int k = 1; k <= TotalUserDefinedColumns; k++)
			{
				//get report user data
                string curFacName = XmlNodeEx.SelectNodeTextOrReportError(this.ReportSource, string.Format("CyvaRix/Data/C{0}/FacName", k));
                string curLocName = XmlNodeEx.SelectNodeTextOrReportError(this.ReportSource, string.Format("CyvaRix/Data/C{0}/LocName", k));
                string curParName = XmlNodeEx.SelectNodeTextOrReportError(this.ReportSource, string.Format("CyvaRix/Data/C{0}/ParName", k));
                // Read as text and turned into decimal places below.
                string dtTotalingDec = XmlNodeEx.SelectNodeTextOrReportError(this.ReportSource, $"CyvaRix/Data/C{k}/Decimal");

				TypedData.GenericMethod tdLessThanType = ReportHelpers.GetGenericMethod(this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);

				//group report variables into logical tree
				ditcVariables.Add(new LLDataItem(string.Format("C{0}.FacName", k), curFacName));
				ditcVariables.Add(new LLDataItem(string.Format("C{0}.LocName", k), curLocName));
				ditcVariables.Add(new LLDataItem(string.Format("C{0}.ParName", k), curParName));
                ditcVariables.Add(new LLDataItem(string.Format("C{0}.SmHeader", k), XmlNodeEx.SelectNodeTextOrReportError(this.ReportSource, $"CyvaRix/Data/C{k}/SmHeader")));

				switch (k)
				{
					//add header lines to some columns
					case 1: case 3: case 5: case 7: case 9: case 11: case 13:
						ditcVariables.Add(new LLDataItem(string.Format("C{0}.Header1", k), XmlNodeEx.SelectNodeTextOrReportError(this.ReportSource, $"CyvaRix/Data/C{k}/Header1")));
						ditcVariables.Add(new LLDataItem(string.Format("C{0}.Header2", k), XmlNodeEx.SelectNodeTextOrReportError(this.ReportSource, $"CyvaRix/Data/C{k}/Header2")));
						break;
				}

                //check parse
				int dblTotalingDec;
				// A value that does not parse, such as an empty string, gives 0 decimal places;
				// "2" gives 2.
				if (!Int32.TryParse(dtTotalingDec, out dblTotalingDec))
                    dblTotalingDec = 0;

				// Starts as Blank, so a column whose tda entry is still null reports empty strings
				// for both Avg and Sum.
				TypedData scratchTD = TypedData.Blank;
				if (tda[k-1] != null)
                {
					scratchTD = tda[k - 1].Avg();
                    scratchTD.DecimalPlaces = dblTotalingDec;
                }
				// The decimal setting is applied to the result of Avg() before it is formatted; a
				// blank average becomes an empty string.
				ditcVariables.Add(new LLDataItem(string.Format("C{0}.Avg", k), scratchTD.IsBlank() ? "" : scratchTD.ToString()));

				if (tda[k-1] != null)
                {
					// Sum() gets its own decimal setting, because the average's setting applied
					// only to the average value.
					scratchTD = tda[k - 1].Sum();
                    scratchTD.DecimalPlaces = dblTotalingDec;
                }
				ditcVariables.Add(new LLDataItem(string.Format("C{0}.Sum", k), scratchTD.IsBlank() ? "" : scratchTD.ToString()));
			}

            return ditcVariables;
		}

        /// <summary>
        /// Position -1 gives a padding row of empty strings, 0 gives a placeholder row of "0"
        /// values for the designer, and 1 to 31 gives the day of the month. A day past the month's
        /// length would make the DateTime constructor throw, which GetReportMap avoids by passing
        /// -1.
        /// </summary>
        public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            LLDataItemCollection ditcFieldRow = new LLDataItemCollection(LLDataItemCollectionType.Fields);
            if (Position == -1)
            {
                for (int k = 1; k <= TotalUserDefinedColumns; k++)
                    ditcFieldRow.Add(new LLDataItem(string.Format("C{0}.Daily", k), ""));
            }
            else if (Position == 0)
            {
                for (int k = 1; k <= TotalUserDefinedColumns; k++)
                    ditcFieldRow.Add(new LLDataItem(string.Format("C{0}.Daily", k), "0"));
            }
            else
            {
                DateTime curDate = new DateTime(ReportDate.Year, ReportDate.Month, Position);

                for (int k = 1; k <= TotalUserDefinedColumns; k++)
                {
                    //check parse
                    int dblDecimal;
                    // The Decimal text is read and parsed again for every column on every day,
                    // using the same rule as GetVariables: text that is not an integer becomes 0.
                    string strDec = XmlNodeEx.SelectNodeTextOrReportError(this.ReportSource, $"CyvaRix/Data/C{k}/Decimal");
                    if (!Int32.TryParse(strDec, out dblDecimal))
                        dblDecimal = 0;

                    // Takes the first daily entry whose source date falls on this day, or leaves
                    // an empty cell if there is none. This needs tda[k-1] to have been filled by
                    // GenerateData.
                    TypedData scratchTD = tda[k - 1].FirstOrDefault(x => x.Source.DateTime.Day == Position);
					if (scratchTD != null)
                    {
                        //This will get rid of the area where it shows .99 instead of 1.0
                        scratchTD.DecimalPlaces = dblDecimal;
						// A day that exists but is blank also gives an empty string rather than a
						// formatted value.
						ditcFieldRow.Add(new LLDataItem(string.Format("C{0}.Daily", k), scratchTD.IsBlank() ? string.Empty : scratchTD.ToString()));
					}
					else
					{
						ditcFieldRow.Add(new LLDataItem(string.Format("C{0}.Daily", k), string.Empty));
					}
                }
            }
            return ditcFieldRow;
        }

        /// <summary>
        /// Copies values from old named records into nodes that already exist in the current
        /// source; a missing node or missing record leaves that value as it was. The method always
        /// returns true.
        /// </summary>
        public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
        {
            bool blnRet = true;
            //rpt source
            XmlNode scratchNode = this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
            if (scratchNode != null)
            {
                XmlNode lessThanNode = scratchNode.SelectSingleNode("LessThanType");
                // The old less-than value is copied across as it is, without checks.
                if (lessThanNode != null && OldReportSource.ContainsName("_LTType"))
                    lessThanNode.InnerText = OldReportSource.GetRecByName("_LTType").Value;

                //tPercent
                lessThanNode = scratchNode.SelectSingleNode("PageSizePercent");
                if (lessThanNode != null && OldReportSource.ContainsName("tPercent"))
                    lessThanNode.InnerText = OldReportSource.GetRecByName("tPercent").Value;

                //tOffsetX
                lessThanNode = scratchNode.SelectSingleNode("PageXOffset");
                if (lessThanNode != null && OldReportSource.ContainsName("tOffsetX"))
                    lessThanNode.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;

                //tOffsetY
                lessThanNode = scratchNode.SelectSingleNode("PageYOffset");
                if (lessThanNode != null && OldReportSource.ContainsName("tOffsetY"))
                    lessThanNode.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
            }

            // General information values come from records named with a "t" prefix, such as tPWSID
            // and tNumPage.
            scratchNode = this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            if (scratchNode != null)
            {
                //tPWSID
                XmlNode pwsidNode = scratchNode.SelectSingleNode("PWSID");
                if (pwsidNode != null && OldReportSource.ContainsName("tPWSID"))
                    pwsidNode.InnerText = OldReportSource.GetRecByName("tPWSID").Value;

                //tPlantID
                pwsidNode = scratchNode.SelectSingleNode("PlantID");
                if (pwsidNode != null && OldReportSource.ContainsName("tPlantID"))
                    pwsidNode.InnerText = OldReportSource.GetRecByName("tPlantID").Value;

                //tNumPage
                pwsidNode = scratchNode.SelectSingleNode("NumPage");
                if (pwsidNode != null && OldReportSource.ContainsName("tNumPage"))
                    pwsidNode.InnerText = OldReportSource.GetRecByName("tNumPage").Value;

                //tNumPageOf
                pwsidNode = scratchNode.SelectSingleNode("NumPageOf");
                if (pwsidNode != null && OldReportSource.ContainsName("tNumPageOf"))
                    pwsidNode.InnerText = OldReportSource.GetRecByName("tNumPageOf").Value;
            }

            for (int k = 1; k <= rptKentuckyMOR_AdditionalData.TotalUserDefinedColumns; k++)
            {
                scratchNode = this.ReportSource.SelectSingleNode("CyvaRix/Data/" + string.Format("C{0}", k));
                if (scratchNode != null)
                {
                    string strFac = "";
                    string strLoc = "";
                    string strPar = "";

                    // Location and parameter come from the old records, but the facility always
                    // comes from the FacName argument.
                    string strSelLoc = string.Format("_C{0}.Location", k);
                    if (OldReportSource.ContainsName(strSelLoc))
                        strLoc = OldReportSource.GetRecByName(strSelLoc).Value;

                    strSelLoc = string.Format("_C{0}.Parameter", k);
                    if (OldReportSource.ContainsName(strSelLoc))
                        strPar = OldReportSource.GetRecByName(strSelLoc).Value;

                    ZendeLia.FLP Result = new ZendeLia.FLP();
                    // ListType decides how many names are kept: Facility keeps only the facility,
                    // Location keeps facility and location, and any other type needs all three. If
                    // a required name is empty, Result stays the default-constructed FLP.
                    switch (this.ListType)
                    {
                        case ReportListType.Facility:
                            {
                                if (!string.IsNullOrEmpty(FacName))
                                    Result = new ZendeLia.FLP(FacName, "", "");
                                break;
                            }
                        case ReportListType.Location:
                            {
                                if (!string.IsNullOrEmpty(FacName) && !string.IsNullOrEmpty(strLoc))
                                    Result = new ZendeLia.FLP(FacName, strLoc, "");
                                break;
                            }
                        default: //Default from Data
                            {
                                if (!string.IsNullOrEmpty(FacName) && !string.IsNullOrEmpty(strLoc) && !string.IsNullOrEmpty(strPar))
                                    Result = new ZendeLia.FLP(FacName, strLoc, strPar);
                                break;
                            }
                    }
                    // All three name nodes are overwritten from Result even when the old records
                    // held no location or parameter, which replaces any earlier values.
                    XmlNode FLPNode = scratchNode.SelectSingleNode("FacName");
                    if (FLPNode != null) FLPNode.InnerText = Result.FacName;
                    FLPNode = scratchNode.SelectSingleNode("LocName");
                    if (FLPNode != null) FLPNode.InnerText = Result.LocName;
                    FLPNode = scratchNode.SelectSingleNode("ParName");
                    if (FLPNode != null) FLPNode.InnerText = Result.ParName;

                    //put name and value into node
					FLPNode = scratchNode.SelectSingleNode("SmHeader");
					// Header text uses "tC{k}." record names, while location, parameter and format
					// use "_C{k}." names.
					strSelLoc = string.Format("tC{0}.SmHeader", k);
					if (FLPNode != null && OldReportSource.ContainsName(strSelLoc))
						FLPNode.InnerText = OldReportSource.GetRecByName(strSelLoc).Value;

                    // Uses the same odd-column list as GetNewReportSource, so only columns that
                    // have Header1 and Header2 nodes are filled.
                    switch (k)
					{
						//add header lines to some columns
						case 1: case 3: case 5: case 7: case 9: case 11: case 13:
							{
								FLPNode = scratchNode.SelectSingleNode("Header1");
								strSelLoc = string.Format("tC{0}.Header1", k);
								if (FLPNode != null && OldReportSource.ContainsName(strSelLoc))
									FLPNode.InnerText = OldReportSource.GetRecByName(strSelLoc).Value;

								FLPNode = scratchNode.SelectSingleNode("Header2");
								strSelLoc = string.Format("tC{0}.Header2", k);
								if (FLPNode != null && OldReportSource.ContainsName(strSelLoc))
									FLPNode.InnerText = OldReportSource.GetRecByName(strSelLoc).Value;
							}
							break;
					}

                    FLPNode = scratchNode.SelectSingleNode("Decimal");
					// The old format text is filtered by RemoveAllExcept against the digits 0 to 9
					// before it is stored. An empty value stores "0", and a missing record leaves
					// the Decimal node unchanged.
					strSelLoc = string.Format("_C{0}.Format", k);
					if (FLPNode != null && OldReportSource.ContainsName(strSelLoc))
                    {
						string strLessThanType = OldReportSource.GetRecByName(strSelLoc).Value;
                        if (!string.IsNullOrEmpty(strLessThanType))
                            FLPNode.InnerText = strLessThanType.RemoveAllExcept("0123456789".ToCharArray());
                        else
                            FLPNode.InnerText = "0";
                    }
				}
            }
            
            // Nothing above sets this to false, so every conversion is reported as successful.
            return blnRet;
        }
        #endregion
    }
}
