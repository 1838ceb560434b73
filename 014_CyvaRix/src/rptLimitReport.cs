/*
 * Produces a list-style limit report. It defines the default XML report source, the setup dialogs
 * with their click regions and tooltips, and turns each configured Section under
 * CyvaRix/Data/Sections into rows for the ListLabel layout engine. GetReportMap and DesignReport
 * reset the shared _exTotal counter and run GetReportFields, which computes each section's sample,
 * exceedance rows and missing-sample rows. Only then do they call GetVariables, which publishes
 * that counter. CreateNewFLPNode builds Section elements, and ConvertReport uses it to fill a
 * source from older name/value records. UpdateReportSource repairs sources saved under an earlier
 * release and rewrites their sample period names.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using combit.ListLabel20;
using ZendeLia;
using ZendeLia.SharedResources;

namespace CyvaRix
{
    /// <summary>
    /// The fixed report properties come first. Everything after them reads or writes the XML layout
    /// built by GetNewReportSource through fixed paths. Renaming any element there needs the same
    /// change in GetVariables, GetReportFields, ConvertReport and UpdateReportSource.
    /// </summary>
    public class rptLimitReport : baseReport
    {
        /// <summary>
        /// Running count of exceedance and missing-sample rows. GetReportFields adds to it and
        /// GetVariables publishes it as ExTotal, so the fields must be built before the variables
        /// are read. DesignReport and GetReportMap set it back to zero.
        /// </summary>
        private int _exTotal;

        #region Report Implementation

        public override string ReportState
        {
            get
            {
                return "";
            }
        }
        public override string ReportDesc
        {
            get 
            {
                return "Limit Report";
            }
        }
        public override string ReportGroup
        {
            get
            {
                return "";
            }
        }
        public override string ReportEditor 
        {
            get 
            {
                // Also copied into the Editor element of every new report source.
                return "rptLimitReport.dll";
            }
        }
        public override object ReportType 
        {
            get 
            {
                return ReportTypeWastewater.LimitReport;
            }
        }
        /// <summary>
        /// GetNewReportSource writes this into ReleaseNumber, and UpdateReportSource stamps it
        /// after an upgrade. UpdateReportSource renames sample periods only for sources whose
        /// number is below 2500.
        /// </summary>
        public override int ReleaseNum 
        {
            get 
            {
                return 2500;
            }
        }
        public override bool IsCustom
        {
            get
            {
                return false;
            }
        }
        public override bool IsListStyle
        {
            get
            {
                return true;
            }
        }
        public override Size NavImageSize
        {
            get
            {
                return new Size(299, 300);
            }
        }
        public override byte[] GuidanceResource
        {
            get
            {
                return global::CyvaRix.Properties.Resources.Guidance;
            }
        }
        public override Image NavImageResource
        {
            get
            {
                return global::CyvaRix.Properties.Resources.NavImage;
            }
        }
        public override int VerifyFormsCount 
        {
            get 
            {
                // Matches the single form that GetVerifyForms returns.
                return 1;
            }
        }

        #endregion
    
        #region Constructors

        public rptLimitReport()
            : base()
        {
        }
        public rptLimitReport(Boolean InitListLabel)
            : base(InitListLabel)
        {
        }
        #endregion

        /// <summary>
        /// The class names of these four forms are the page keys used by GetNavigationRegions and
        /// GetToolTip.
        /// </summary>
        public override List<Object> GetSetupDialogs()
        {
            return new List<Object>()
            {
                new frmGeneralProperties(),
                new frmGeneralInformation(),
                new frmLimits(),
                new frmComments()
            };
        }

        /// <summary>
        /// Each key is a setup form's class name, and each rectangle is built from two corner
        /// points, all shifted right by _offsetx. For example, frmLimits spans x 61 to 338 and y 81
        /// to 334. The frmGeneralProperties rectangle, x 51 to 349 and y 1 to 399, encloses the
        /// other three.
        /// </summary>
        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            int _offsetx = 50;

            Dictionary<string, Rectangle[]> map = new Dictionary<string, Rectangle[]>();
            map.Add("frmGeneralInformation", new Rectangle[]{
                RectangleFromPoints(new Point(11 + _offsetx, 27), new Point(288 + _offsetx, 60))
            });
            map.Add("frmLimits", new Rectangle[]{
                RectangleFromPoints(new Point(11 + _offsetx, 81), new Point(288 + _offsetx, 334))
            });
            map.Add("frmComments", new Rectangle[]{
                RectangleFromPoints(new Point(12 + _offsetx, 343), new Point(288 + _offsetx, 366))
            });
            map.Add("frmGeneralProperties", new Rectangle[]{
                RectangleFromPoints(new Point(1 + _offsetx, 1), new Point(299 + _offsetx, 399))
            });
            return map;
        }
        /// <summary>
        /// Gives a readable label for a known setup page name. Any other name is returned unchanged
        /// as the tooltip.
        /// </summary>
        public override String GetToolTip(XmlDocument ReportSource, String PageName, System.Drawing.Point MousePosition)
        {
            string result = PageName;
            switch (PageName)
            {
                case "frmGeneralProperties":
                    result = "General Properties";
                    break;
                case "frmGeneralInformation":
                    result = "General Information";
                    break;
                case "frmLimits":
                    result = "Limits Definition";
                    break;
                case "frmComments":
                    result = "Comments";
                    break;
                default:
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Builds an empty report source. Properties identifies the report, and Data holds the
        /// GeneralProperties defaults, empty GeneralInformation fields, an empty Sections list and
        /// one empty Comment. GetVariables reads these nodes by path without null checks, so each
        /// of them must exist.
        /// </summary>
        public override XmlDocument GetNewReportSource()
        {
            XmlDocument xDoc = new XmlDocument();

            XmlNode ndCyvaRix = xDoc.CreateElement("CyvaRix");

            XmlNode ndProperties = xDoc.CreateElement("Properties");
            XmlNode ndChild = xDoc.CreateElement("ReportType");
            ndChild.InnerText = ReportDesc;
            ndProperties.AppendChild(ndChild);
            ndChild = xDoc.CreateElement("ReleaseNumber");
            ndChild.InnerText = ReleaseNum.ToString();
            ndProperties.AppendChild(ndChild);
            ndChild = xDoc.CreateElement("Editor");
            ndChild.InnerText = ReportEditor;
            ndProperties.AppendChild(ndChild);
            // DesignReport and GetReportMap look for the template in a folder named lst beside the
            // executable, using the name that GetTemplate returns.
            ndChild = xDoc.CreateElement("Template");
            ndChild.InnerText = "rptLimitReport.lst";
            ndProperties.AppendChild(ndChild);
            ndCyvaRix.AppendChild(ndProperties);

            XmlNode ndData = xDoc.CreateElement("Data");

            XmlNode ndGeneralProperties = xDoc.CreateElement("GeneralProperties");
            XmlNode ndItem = xDoc.CreateElement("PageSizePercent");
            ndItem.InnerText = "100";
            ndGeneralProperties.AppendChild(ndItem);
            ndItem = xDoc.CreateElement("PageXOffset");
            ndItem.InnerText = "0";
            ndGeneralProperties.AppendChild(ndItem);
            ndItem = xDoc.CreateElement("PageYOffset");
            ndItem.InnerText = "0";
            ndGeneralProperties.AppendChild(ndItem);
            ndItem = xDoc.CreateElement("AllowComments");
            ndItem.InnerText = "0";
            ndGeneralProperties.AppendChild(ndItem);
            // Months sets the length of the data window. With the default of 1, the window ends on
            // the last day of the report month.
            ndItem = xDoc.CreateElement("Months");
            ndItem.InnerText = "1";
            ndGeneralProperties.AppendChild(ndItem);
            // GetReportFields looks this text up in ReportingFormula.ReportLessThanType to choose
            // the generic method; text not found there leaves the Default method. ConvertReport
            // overwrites it with a single digit.
            ndItem = xDoc.CreateElement("LessThanType");
            ndItem.InnerText = "0x0FFF0FFF";
            ndGeneralProperties.AppendChild(ndItem);
            ndData.AppendChild(ndGeneralProperties);

            XmlNode ndGeneralInformation = xDoc.CreateElement("GeneralInformation");
            ndGeneralInformation.AppendChild(xDoc.CreateElement("ReportName"));
            ndGeneralInformation.AppendChild(xDoc.CreateElement("Facility"));
            ndGeneralInformation.AppendChild(xDoc.CreateElement("Header"));
            ndGeneralInformation.AppendChild(xDoc.CreateElement("PageNumber"));
            ndData.AppendChild(ndGeneralInformation);

            // Starts empty. Section elements from CreateNewFLPNode are appended here.
            ndData.AppendChild(xDoc.CreateElement("Sections"));

            XmlNode ndComments = xDoc.CreateElement("Comments");
            ndComments.AppendChild(xDoc.CreateElement("Comment"));
            ndData.AppendChild(ndComments);

            ndCyvaRix.AppendChild(ndData);

            xDoc.AppendChild(ndCyvaRix);

            return xDoc;
        }

        /// <summary>
        /// Builds a detached Section element for one facility, location and parameter; the caller
        /// must append it under Sections. Returns null when ReportSource or the FLP is null, or
        /// when building throws. Formula defaults to Maximum, while CalcType, Limit,
        /// RequiredSamples and SamplePeriods start empty. GetReportFields reads those empty values
        /// as no loading marker, no limit and no required-sample check.
        /// </summary>
        public override XmlNode CreateNewFLPNode(FLP FLPToCreate)
        {
            XmlNode ndNew = null;
            if ((ReportSource != null) && (FLPToCreate != null))
            {
                try
                {
                    string sFacName = FLPToCreate.FacName;
                    string sLocName = FLPToCreate.LocName;
                    string sParName = FLPToCreate.ParName;
                    // Two lines of names with descriptions. For example, location L1 described as
                    // Inlet and parameter P1 described as Flow give "L1 - Inlet" on the first line
                    // and "P1 - Flow" on the second.
                    string sHeader = string.Format("{0} - {1}\r\n{2} - {3}", sLocName, FLPToCreate.LocDesc, sParName, FLPToCreate.ParDesc);
                    string sUnits = FLPToCreate.Units;
                    int iDecimalPlaces = FLPToCreate.Decimal;

                    // The elements are created from ReportSource, so they belong to that document
                    // and can be appended to its Sections node.
                    ndNew = ReportSource.CreateElement("Section");
                    XmlNode ndChild = ReportSource.CreateElement("FacName");
                    ndChild.InnerText = sFacName;
                    ndNew.AppendChild(ndChild);
                    ndChild = ReportSource.CreateElement("LocName");
                    ndChild.InnerText = sLocName;
                    ndNew.AppendChild(ndChild);
                    ndChild = ReportSource.CreateElement("ParName");
                    ndChild.InnerText = sParName;
                    ndNew.AppendChild(ndChild);
                    ndChild = ReportSource.CreateElement("Header");
                    ndChild.InnerText = sHeader;
                    ndNew.AppendChild(ndChild);
                    ndChild = ReportSource.CreateElement("Formula");
                    ndChild.InnerText = "Maximum";
                    ndNew.AppendChild(ndChild);
                    ndChild = ReportSource.CreateElement("CalcType");
                    ndNew.AppendChild(ndChild);
                    ndChild = ReportSource.CreateElement("Units");
                    ndChild.InnerText = sUnits;
                    ndNew.AppendChild(ndChild);
                    // Units and OrigUnits both start as the FLP's units. OrigUnits keeps that
                    // value even when ConvertReport later overwrites Units.
                    ndChild = ReportSource.CreateElement("OrigUnits");
                    ndChild.InnerText = sUnits;
                    ndNew.AppendChild(ndChild);
                    ndChild = ReportSource.CreateElement("Limit");
                    ndNew.AppendChild(ndChild);
                    ndChild = ReportSource.CreateElement("Decimal");
                    ndChild.InnerText = iDecimalPlaces.ToString();
                    ndNew.AppendChild(ndChild);
                    ndChild = ReportSource.CreateElement("RequiredSamples");
                    ndNew.AppendChild(ndChild);
                    ndChild = ReportSource.CreateElement("SamplePeriods");
                    ndNew.AppendChild(ndChild);
                }
                catch 
                {
                    return null;
                }
            }
            return ndNew;
        }
        /// <summary>
        /// Opens the layout designer on the template file, with the current month's variables and
        /// the empty field schema. Does nothing when ReportSource is null. When the template is
        /// missing, it logs and shows an error instead.
        /// </summary>
        public override void DesignReport(IntPtr WindowHandle)
        {
            if (ReportSource != null)
            {
                // Reset so the ExTotal shown in the designer counts only this pass.
                _exTotal = 0;
                // The template path is the lst folder beside the executable joined with the name
                // from GetTemplate.
                string sPath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                if (File.Exists(sPath))
                {
                    try
                    {
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;

                        // Runs before GetVariables so that ExTotal holds this month's count. The
                        // rows it returns are not passed to the designer, which gets the schema
                        // from GetFields instead.
                        GetReportFields(DateTimeEx.FirstOfMonth(DateTime.Today));
                        LLDataItemCollection VarList = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
                        AddVariablesToLL(VarList, LL);
                        AddFieldsToLL(GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), 0), LL);
                        ((ListLabel)LL).Core.LlDefineLayout(WindowHandle, String.Format("Operator10® Reporting - {0}", ReportDesc), LlProject.List, sPath);

                        // The wait cursor is cleared on both the normal path and the exception
                        // path.
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                    catch (Exception exc)
                    {
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                        // A user abort also aborts the print job. Aborts, license violations and
                        // EntryPointNotFoundException are not reported. Any other exception is
                        // shown with the template path, its backslashes turned into forward
                        // slashes.
                        if (exc is LL_User_Aborted_Exception)
                        {
                            ((ListLabel)LL).Core.LlPrintAbort();
                        }
                        if (!(exc is LL_User_Aborted_Exception) && !(exc is LL_LicenseViolation_Exception) && !(exc is EntryPointNotFoundException))
                        {
                            ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, sPath.Replace('\\', '/')), exc);
                        }
                    }
                    finally
                    {
                        // Removes side files that share the template's name and have these
                        // extensions, after every attempt, successful or not. File.Delete does not
                        // throw when a file is absent.
                        File.Delete(Path.ChangeExtension(sPath, ".~lst"));
                        File.Delete(Path.ChangeExtension(sPath, ".lsp"));
                        File.Delete(Path.ChangeExtension(sPath, ".lsv"));
                        File.Delete(Path.ChangeExtension(sPath, ".ll"));
                    }
                }
                else
                {
                    // The log line starts with the current time and a tab, then the message.
                    ErrorHandler.WriteError(string.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, sPath));
                    ErrorHandler.Show(string.Format("Cannot find the template file: {0}", sPath), "Cannot Print Report");
                }
            }
        }
        /// <summary>
        /// Builds the data map used for printing. ReportDate moves to the first of its month, or to
        /// the first of the current month when unset; for example, a ReportDate on the 17th becomes
        /// the 1st. PrintDate defaults to today. Any exception is logged, and the map is returned
        /// with whatever was added before it.
        /// </summary>
        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            ReportMap map = new ReportMap(ReportName);
            if (ReportSource != null)
            {
                ReportDate = ReportDate == default(DateTime) ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
                PrintDate = PrintDate == default(DateTime) ? DateTime.Today : PrintDate;
                try
                {
                    string sPath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                    map.SetLSTPath(sPath);
                    // Order matters: reset the counter, then build fields, then variables.
                    // GetVariables reads _exTotal, so it must run after GetReportFields.
                    _exTotal = 0;
                    List<LLDataItemCollection> FieldList = GetReportFields(ReportDate);
                    map.AddVariables(GetVariables(ReportDate, PrintDate));
                    // GetReportFields adds at least one row per section, so the list is empty only
                    // when there are no sections. In that case one empty schema row is added so
                    // the template still has its fields.
                    if (FieldList.Count > 0)
                    {
                        for (int i = 0; i < FieldList.Count; i++)
                        {
                            map.AddFieldsRow(FieldList[i]);
                        }
                    }
                    else
                    {
                        map.AddFieldsRow(GetFields(ReportDate, 0));
                    }
                }
                catch (Exception excep)
                {
                    ErrorHandler.WriteError(string.Format("Error in rptLimitReport::GetReportMap() - {0}", excep.ToString()));
                }
            }
            return map;
        }
        /// <summary>
        /// Builds the header variables from the report source. Every node path read here must
        /// exist, as GetNewReportSource creates them.
        /// </summary>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            LLDataItemCollection VarList = new LLDataItemCollection(LLDataItemCollectionType.Variables);
            // Set to day 1 of ReportDate's month, the start of the data window.
            DateTime LastDayOfMonth = new DateTime(ReportDate.Year, ReportDate.Month, 1);
            string sMonths = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/Months").InnerText;
            int iMonths = 1;
            // If parsing fails, TryParse sets iMonths to 0, not 1. EndDate then becomes the end of
            // the month before the report month, as in GetReportFields.
            Int32.TryParse(sMonths, out iMonths);
            // EndDate is the last day of the data window GetReportFields reads. For example, a
            // report month of March with Months = 3 gives May 31.
            DateTime LastMonth = DateTimeEx.LastOfMonth(LastDayOfMonth.AddMonths(iMonths - 1));

            // Dates are written as YYYYMMDDHHMM and cut to their first eight characters, YYYYMMDD,
            // to match the Date_YMD type.
            VarList.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8), LlFieldType.Date_YMD));
            VarList.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date_YMD));
            VarList.Add(new LLDataItem("EndDate", DateTimeEx.ToYYYYMMDDHHMM(LastMonth).Substring(0, 8), LlFieldType.Date_YMD));

            // Holds whatever GetReportFields counted since the last reset, or zero if it has not
            // run.
            VarList.Add(new LLDataItem("ExTotal", _exTotal.ToString()));

            VarList.Add(new LLDataItem("Percent", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/PageSizePercent").InnerText));

            VarList.Add(new LLDataItem("OffsetX", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/PageXOffset").InnerText));

            VarList.Add(new LLDataItem("OffsetY", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/PageYOffset").InnerText));

            VarList.Add(new LLDataItem("Name", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/ReportName").InnerText));

            VarList.Add(new LLDataItem("NumPage", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PageNumber").InnerText));

            VarList.Add(new LLDataItem("Facility", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Facility").InnerText));

            VarList.Add(new LLDataItem("Header", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Header").InnerText));

            // Passed as the raw text, not as the parsed iMonths.
            VarList.Add(new LLDataItem("Months", sMonths));

            VarList.Add(new LLDataItem("ShowComments", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/AllowComments").InnerText));

            VarList.Add(new LLDataItem("Comment", ReportSource.SelectSingleNode("CyvaRix/Data/Comments/Comment").InnerText));

            // The number of Section elements, which are the sections GetReportFields builds rows
            // for.
            VarList.Add(new LLDataItem("Sections", ReportSource.SelectNodes("//CyvaRix/Data/Sections/Section").Count.ToString(), LlFieldType.Numeric));

            return VarList;
        }
        /// <summary>
        /// Returns the field names and types with empty or zero values. DesignReport hands this to
        /// the designer, and GetReportMap uses it as the single row when there are no sections.
        /// </summary>
        public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            LLDataItemCollection FldList = new LLDataItemCollection(LLDataItemCollectionType.Fields);
            FldList.Add(new LLDataItem("FacName", String.Empty));
            FldList.Add(new LLDataItem("LocName", String.Empty));
            FldList.Add(new LLDataItem("ParName", String.Empty));
            FldList.Add(new LLDataItem("Header", String.Empty));
            FldList.Add(new LLDataItem("Units", String.Empty));
            FldList.Add(new LLDataItem("Limit", String.Empty));
            FldList.Add(new LLDataItem("Loading", String.Empty));
            FldList.Add(new LLDataItem("Description", String.Empty));
            FldList.Add(new LLDataItem("ShowBegin", "0", LlFieldType.Numeric));
            FldList.Add(new LLDataItem("Sample", String.Empty));
            FldList.Add(new LLDataItem("SampleDate", String.Empty, LlFieldType.Date_YMD));
            FldList.Add(new LLDataItem("LineType", "0", LlFieldType.Numeric));
            FldList.Add(new LLDataItem("CustomEx", String.Empty));
            FldList.Add(new LLDataItem("Description", String.Empty));

            FldList.Add(new LLDataItem("Ex", String.Empty));
            FldList.Add(new LLDataItem("ExDate", String.Empty, LlFieldType.Date_YMD));
            FldList.Add(new LLDataItem("ExTime", String.Empty));
            FldList.Add(new LLDataItem("ShowBegin", "0", LlFieldType.Numeric));

            return FldList;
        }
        /// <summary>
        /// Builds the printed rows, one or more per section, in this order: the main row; one
        /// LineType 2 row per historical exceedance; a required-samples header row; one LineType 2
        /// row per sampling period that fell short. The main row has LineType 1 when the sample was
        /// computed. It has LineType 0 when the section lacks a facility, location, parameter or
        /// formula. Each exceedance or short period adds one to _exTotal, which the caller resets.
        /// </summary>
        public List<LLDataItemCollection> GetReportFields(DateTime ReportDate)
        {
            int iSectionCount = ReportSource.SelectNodes("CyvaRix/Data/Sections/Section").Count;
            List<LLDataItemCollection> FldLists = new List<LLDataItemCollection>();
            string sLessThan = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText;
            TypedData.GenericMethod GM = TypedData.GenericMethod.Default;
            // The stored less-than text is matched against ReportLessThanType, and the same index
            // in the parallel ReportLessThanCode array gives the generic method. No match keeps
            // Default. The chosen method goes into every formula context below.
            int i = Array.IndexOf<string>(ReportingFormula.ReportLessThanType, sLessThan);
            if (i >= 0)
            {
                GM = ZendeLia.ReportHelpers.GetGenericMethod(ReportingFormula.ReportLessThanCode[i]);
            }

            for (int idx = 0; idx < iSectionCount; idx++)
            {
                LLDataItemCollection FldList = new LLDataItemCollection(LLDataItemCollectionType.Fields);
                List<LLDataItemCollection> FldListExceedence = new List<LLDataItemCollection>();
                LLDataItemCollection FldListReqSamp = new LLDataItemCollection(LLDataItemCollectionType.Fields);
                List<LLDataItemCollection> FldListReqSampExceedence = new List<LLDataItemCollection>();

                // The window start and end are the same for every section: day 1 of the report
                // month through the end of the month Months - 1 after it.
                DateTime LastDayOfMonth = new DateTime(ReportDate.Year, ReportDate.Month, 1);
                string sMonths = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/Months").InnerText;
                int iMonths = -1;
                Int32.TryParse(sMonths, out iMonths);
                DateTime LastMonth = DateTimeEx.LastOfMonth(LastDayOfMonth.AddMonths(iMonths - 1));

                XmlNodeList ndSections = ReportSource.SelectNodes("//CyvaRix/Data/Sections/Section");
                XmlNode ndSection = (ndSections.Count == 0) ? null : ndSections[idx];
                string sFacName = (ndSection == null) ? String.Empty : ndSection.SelectSingleNode("FacName").InnerText;
                string sLocName = (ndSection == null) ? String.Empty : ndSection.SelectSingleNode("LocName").InnerText;
                string sParName = (ndSection == null) ? String.Empty : ndSection.SelectSingleNode("ParName").InnerText;

                FldList.Add(new LLDataItem("FacName", sFacName));
                FldList.Add(new LLDataItem("LocName", sLocName));
                FldList.Add(new LLDataItem("ParName", sParName));
                FldList.Add(new LLDataItem("Header", (ndSection == null) ? "" : ndSection.SelectSingleNode("Header").InnerText));

                string sUnits = (ndSection == null) ? String.Empty : ndSection.SelectSingleNode("Units").InnerText;
                FldList.Add(new LLDataItem("Units", sUnits));
                string sLimit = (ndSection == null) ? String.Empty : ndSection.SelectSingleNode("Limit").InnerText;
                // The Limit field gets the raw text. Only the normalized value below goes into the
                // formula.
                FldList.Add(new LLDataItem("Limit", sLimit));
                // Int32.MinValue marks a missing limit. A limit that parses is rewritten from the
                // decimal, so " 12 " becomes "12". One that does not parse makes sLimit null and
                // HasLimit false, which turns off every exceedance check for this section.
                decimal dLimit = Int32.MinValue;
                Boolean HasLimit = Decimal.TryParse(sLimit, out dLimit);
                if (HasLimit) 
                {
                    sLimit = dLimit.ToString(); 
                }
                else
                {
                    dLimit = Int32.MinValue;
                    sLimit = null;
                }

                int dec;
                // Decimal places that do not parse as an integer fall back to 0.
                if (!Int32.TryParse(XmlNodeEx.SelectNodeTextOrReportError(ndSection, "Decimal"), out dec))
                {
                    dec = 0;
                }

                string sRequiredSamples = (ndSection == null) ? String.Empty : ndSection.SelectSingleNode("RequiredSamples").InnerText;
                string sSamplePeriods = (ndSection == null) ? String.Empty : ndSection.SelectSingleNode("SamplePeriods").InnerText;

                string sLoading = string.Empty;
                if (ndSection != null)
                {
                    // CalcType 1, 2 and 3 map to the markers ##, && and @@. The marker becomes the
                    // Loading field and goes into the formula; any other value gives an empty
                    // marker. ConvertReport performs the reverse mapping.
                    switch (ndSection.SelectSingleNode("CalcType").InnerText)
                    {
                        case "1":
                            sLoading = "##";
                            break;
                        case "2":
                            sLoading = "&&";
                            break;
                        case "3":
                            sLoading = "@@";
                            break;
                        default:
                            break;
                    }
                }

                FldList.Add(new LLDataItem("Loading", sLoading));

                string sFecal = "0";
                // Passed to the formula builder as the text "1" or "0".
                if (dataParameter.IsFecal(sParName))
                {
                    sFecal = "1";
                }
                string sFormula = ndSection == null ? string.Empty : ndSection.SelectSingleNode("Formula").InnerText;
                Boolean bDetailsRequired = false;
                Boolean bHourly = false;
                // A listed formula name is added here as the Description field. Minimum, Average,
                // Maximum and Sum, compared case-insensitively, need detail rows, as does any name
                // containing Hourly; only the Hourly names set bHourly. Text that is not a listed
                // name always needs details. ShowBegin is "0" when details are needed and "1"
                // otherwise.
                if (ReportingFormula.ReportFormulaNames.Contains(sFormula))
                {
                    FldList.Add(new LLDataItem("Description", sFormula));
                    if ((string.Compare(sFormula, "Minimum", true) == 0)
                        || (string.Compare(sFormula, "Average", true) == 0)
                        || (string.Compare(sFormula, "Maximum", true) == 0)
                        || (string.Compare(sFormula, "Sum", true) == 0))
                    {
                        bDetailsRequired = true;
                    }
                    if (sFormula.Contains("Hourly"))
                    {
                        bDetailsRequired = bHourly = true;
                    }
                }
                else
                {
                    bDetailsRequired = true;
                }
                FldList.Add(new LLDataItem("ShowBegin", (bDetailsRequired == true) ? "0" : "1", LlFieldType.Numeric));

                // An empty formula here sends the section down the incomplete branch, the same as
                // a missing facility, location or parameter.
                string sNewFormula = ReportingFormula.GetFormula(ReportingFormula.FormulaType.Formula, sFormula, sFacName, sLoading, sMonths, sFecal, "0", sLimit, string.Empty);

                if (!(string.IsNullOrEmpty(sFacName) || string.IsNullOrEmpty(sLocName) || string.IsNullOrEmpty(sParName) || string.IsNullOrEmpty(sNewFormula)))
                {
                    //Compute the monthly value
                    TypedData tSample = dataFormula.GetValue(sNewFormula, new dataFormula.Context(sFacName, sLocName, sParName, ReportDate, GM), true, false);
                    // The section's decimal places are set on the sample before its text is taken.
                    tSample.DecimalPlaces = dec;
                    FldList.Add(new LLDataItem("Sample", tSample.ToString()));

                    //Loop to retrieve the date of the exceedence
                    DateTime tExceedenceDate = DateTime.MinValue;
                    // The context's DateTime is day 1 of the report month and its PriorTo is the
                    // window's last day. Whether the array holds hourly or daily readings depends
                    // on whether the location and parameter are hourly. The required-sample checks
                    // below reuse this same array.
                    var monthContext = new dataFormula.Context(sFacName, sLocName, sParName, ReportDate, GM);
                    {
                        monthContext.DateTime = LastDayOfMonth;
                        monthContext.PriorTo = LastMonth;
                    }
                    bool isHourly = dataLP.IsHourlyLP(sFacName, sLocName, sParName);
                    TypedDataArray data = new TypedDataArray(
                        isHourly ? dataData.Range.Hourly
                                 : dataData.Range.Daily,
                        monthContext,
                        true
                    );
                    // Finds the first reading whose value equals the computed sample and keeps its
                    // timestamp. For Maximum 42 over readings 10, 42, 42, the first 42 wins. With
                    // no match, the date stays MinValue and SampleDate is left empty below.
                    foreach (TypedData t in data)
                    {
                        if (t.Value == tSample.Value)
                        {
                            tExceedenceDate = t.Source.DateTime;
                            break;
                        }
                    }

                    //Retrieval of exceedence on rolling average, sums, historical maximum or minimum
                    string sCustomEx = String.Empty;
                    if (ReportingFormula.ReportFormulaNames.Contains(sFormula))
                    {
                        // Average and Sum get no sample date. The section is flagged ** and
                        // counted when the sample text parses and exceeds the limit. For example,
                        // limit 30 and sample 31.2 give one exceedance.
                        if ((string.Compare(sFormula, "Average", true) == 0) || (string.Compare(sFormula, "Sum", true) == 0))
                        {
                            FldList.Add(new LLDataItem("SampleDate", string.Empty, LlFieldType.Date_YMD));
                            if (HasLimit)
                            {
                                decimal dSample = Int32.MinValue;
                                Decimal.TryParse(tSample.ToString(), out dSample);
                                if ((dSample > Int32.MinValue) && ((dLimit > Int32.MinValue)) && (dSample > dLimit))
                                {
                                    sCustomEx = "**";
                                    _exTotal++;
                                }
                            }
                        }
                        else //Historical maximum or minimum
                        {
                            // Every other listed formula reports the matched reading's date as
                            // SampleDate. When a limit exists, it also lists each exceedance as
                            // its own row.
                            if (tExceedenceDate > DateTime.MinValue)
                            {
                                FldList.Add(new LLDataItem("SampleDate", DateTimeEx.ToYYYYMMDDHHMM(tExceedenceDate).Substring(0, 8), LlFieldType.Date_YMD));
                            }
                            else
                            {
                                FldList.Add(new LLDataItem("SampleDate", string.Empty, LlFieldType.Date_YMD));
                            }
                            
                            //Retrieve all historical exceedences from last to first
                            if (HasLimit)
                            {
                                // The violation formula, with its .. placeholder replaced by 0,
                                // returns how many exceedances there are. The cast to int drops
                                // any fraction.
                                TypedData tNumEx = dataFormula.GetValue(ReportingFormula.GetFormula(ReportingFormula.FormulaType.Violation,
                                    sFormula, sFacName, sLoading, sMonths, sFecal, "0", sLimit, String.Empty).Replace("..", "0"), new dataFormula.Context(sFacName, sLocName, sParName, ReportDate, GM), true, false);
                                int iNumEx = (int)tNumEx;
                                if (iNumEx > 0)
                                {
                                    // For exceedance k, the placeholder becomes 256 * k + 8 for
                                    // the exceedance value and 256 * k + 4 for its day offset; k =
                                    // 2 gives 520 and 516. The offset is added to day 1 of the
                                    // report month, so an offset of 5 dates the row on the 6th.
                                    for (int iNumExCase = 1; iNumExCase <= iNumEx; iNumExCase++)
                                    {
                                        LLDataItemCollection itemExcept = new LLDataItemCollection(LLDataItemCollectionType.Fields);
                                        var sAddFormula = ReportingFormula.GetFormula(ReportingFormula.FormulaType.Violation,
                                            sFormula, sFacName, sLoading, sMonths, sFecal, "0", sLimit, String.Empty);
                                        tNumEx = dataFormula.GetValue(sAddFormula.Replace("..", (256 * iNumExCase + 8).ToString()),
                                            new dataFormula.Context(sFacName, sLocName, sParName, ReportDate, GM), true, false);
                                        tNumEx.DecimalPlaces = dec;
                                        string sNumEx = tNumEx.ToString();
                                        TypedData tDayNum = dataFormula.GetValue(sAddFormula.Replace("..", (256 * iNumExCase + 4).ToString()),
                                            new dataFormula.Context(sFacName, sLocName, sParName, ReportDate, GM), true, false);
                                        DateTime tExDate = LastDayOfMonth.AddDays((int)tDayNum);

                                        itemExcept.Add(new LLDataItem("FacName", sFacName));
                                        itemExcept.Add(new LLDataItem("LocName", sLocName));
                                        itemExcept.Add(new LLDataItem("ParName", sParName));
                                        itemExcept.Add(new LLDataItem("Header", (ndSection == null) ? "" : ndSection.SelectSingleNode("Header").InnerText));
                                        itemExcept.Add(new LLDataItem("Units", sUnits));
                                        itemExcept.Add(new LLDataItem("Limit", sLimit));
                                        itemExcept.Add(new LLDataItem("Loading", sLoading));
                                        itemExcept.Add(new LLDataItem("Sample", string.Empty));
                                        itemExcept.Add(new LLDataItem("SampleDate", string.Empty, LlFieldType.Date_YMD));
                                        // LineType 2 with CustomEx ** marks a detail exceedance
                                        // row. It repeats the section's identifying fields and
                                        // leaves Sample empty.
                                        itemExcept.Add(new LLDataItem("LineType", "2", LlFieldType.Numeric));
                                        itemExcept.Add(new LLDataItem("CustomEx", "**"));
                                        itemExcept.Add(new LLDataItem("Description", sFormula));
                                        itemExcept.Add(new LLDataItem("Ex", sNumEx));
                                        itemExcept.Add(new LLDataItem("ExDate", DateTimeEx.ToYYYYMMDDHHMM(tExDate).Substring(0, 8), LlFieldType.Date_YMD));
                                        // Hourly formulas put the literal text hourlyTime in
                                        // ExTime; all others leave it empty.
                                        itemExcept.Add(new LLDataItem("ExTime", (bHourly == true) ? "hourlyTime" : string.Empty));
                                        itemExcept.Add(new LLDataItem("ShowBegin", (bDetailsRequired == true) ? "0" : "1", LlFieldType.Numeric));
                                        FldListExceedence.Add(itemExcept);
                                        _exTotal++;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Formula text that is not a listed name gets the same parse-and-compare
                        // limit check as Average and Sum.
                        FldList.Add(new LLDataItem("SampleDate", string.Empty, LlFieldType.Date_YMD));
                        if (HasLimit)
                        {
                            decimal dSample = Int32.MinValue;
                            Decimal.TryParse(tSample.ToString(), out dSample);
                            if ((dSample > Int32.MinValue) && ((dLimit > Int32.MinValue)) && (dSample > dLimit))
                            {
                                sCustomEx = "**";
                                _exTotal++;
                            }
                        }
                    }
                    // Completes the main row. LineType 1 marks a computed section.
                    FldList.Add(new LLDataItem("LineType", "1", LlFieldType.Numeric));
                    FldList.Add(new LLDataItem("CustomEx", sCustomEx));
                    FldList.Add(new LLDataItem("Description", sFormula));

                    FldList.Add(new LLDataItem("Ex", string.Empty));
                    FldList.Add(new LLDataItem("ExDate", string.Empty, LlFieldType.Date_YMD));
                    FldList.Add(new LLDataItem("ExTime", string.Empty));
                    FldList.Add(new LLDataItem("ShowBegin", (bDetailsRequired == true) ? "0" : "1", LlFieldType.Numeric));

                    //Check if number of required sample is correct
                    int iRequiredSamples = 0;
                    // The check runs only when a sample period is set, the period is not "not
                    // required" in any letter case, and the required count parses to more than
                    // zero.
                    if (!string.IsNullOrEmpty(sRequiredSamples))
                    {
                        Int32.TryParse(sRequiredSamples, out iRequiredSamples);
                    }
                    if (!(string.IsNullOrEmpty(sSamplePeriods) || (string.Compare(sSamplePeriods, "not required", true) == 0) || (iRequiredSamples <= 0)))
                    {
                        // bRequired is cleared when the period cannot apply: per day on non-hourly
                        // data, or a quarter, six months or twelve months longer than the window.
                        // A period name not in the switch keeps it true, which gives a header row
                        // with no detail rows.
                        bool bRequired = true;
                        // Each key is a date standing for a short period, and its value is the
                        // number of readings counted in that period.
                        Dictionary<DateTime, int> dicReqSamp = new Dictionary<DateTime, int>();
                        DateTime dtPrevious = DateTime.MinValue;
                        bool bFirst = true;
                        int iCount = 0;

                        //Retrieve the details for required data
                        switch (sSamplePeriods)
                        {
                            // Each reading is counted against the day of the reading before it, so
                            // the first reading only primes dtPrevious. For example, with 24
                            // required and 20 readings on day 1, day 1 is recorded with 20. That
                            // happens once a later reading shows its predecessor on day 2.
                            case "per day (hourly data)":
                                if (isHourly)
                                {
                                    Boolean bForceNextMonth = false;

                                    DateTime FirstDayOfMonth = DateTimeEx.FirstOfMonth(ReportDate);
                                    DateTime LastDay = DateTimeEx.LastOfMonth(FirstDayOfMonth);
                                    int iLastDayOfMonth = LastDay.Day;
                                    int iCurrentMonth = FirstDayOfMonth.Month;

                                    int iCurrentDay = 1;
                                    foreach (TypedData dt in data)
                                    {
                                        if (bFirst)
                                        {
                                            dtPrevious = dt.Source.DateTime;
                                            bFirst = false;
                                            continue;
                                        }
                                        if ((dtPrevious.Day == iCurrentDay) && (dtPrevious.Month == iCurrentMonth))
                                        {
                                            iCount++;
                                        }
                                        else
                                        {
                                            // The earlier reading is on a later day of the same
                                            // month. Each day passed over is recorded if short:
                                            // the first keeps its running count, and any skipped
                                            // days record 0.
                                            if (iCurrentMonth == dtPrevious.Month)
                                            {
                                                while (iCurrentDay < dtPrevious.Day)
                                                {
                                                    if (iCount < iRequiredSamples)
                                                    {
                                                        dicReqSamp.Add(FirstDayOfMonth, iCount);
                                                    }
                                                    FirstDayOfMonth = FirstDayOfMonth.AddDays(1);
                                                    iCurrentDay++;
                                                    // Stepping past the month's last day here also
                                                    // forces the move to the next month.
                                                    if (iCurrentDay > iLastDayOfMonth)
                                                    {
                                                        bForceNextMonth = true;
                                                    }
                                                    iCount = 0;
                                                }
                                            }
                                            else if (FirstDayOfMonth < dtPrevious)
                                            {
                                                // When the readings move into a later month, the
                                                // current day is recorded with its count and the
                                                // rest of the current month with zero counts.
                                                for (int iDay = iCurrentDay; iDay <= iLastDayOfMonth; iDay++)
                                                {
                                                    DateTime tReq = new DateTime(FirstDayOfMonth.Year, iCurrentMonth, iDay);
                                                    if (iCount < iRequiredSamples)
                                                    {
                                                        dicReqSamp.Add(tReq, iCount);
                                                    }
                                                    iCount = 0;
                                                }
                                                bForceNextMonth = true;
                                            }
                                            // Counts the earlier reading as the first reading of
                                            // its new day.
                                            iCount++;
                                        }
                                        // Moves to day 1 of the next month. The month number wraps
                                        // with iCurrentMonth % 12 + 1, so 12 becomes 1 and 3
                                        // becomes 4.
                                        if (bForceNextMonth)
                                        {
                                            bForceNextMonth = false;
                                            iCurrentDay = 1;
                                            iCurrentMonth = iCurrentMonth % 12 + 1;
                                            FirstDayOfMonth = DateTimeEx.FirstOfMonth(FirstDayOfMonth);
                                            FirstDayOfMonth = FirstDayOfMonth.AddMonths(1);
                                            LastDay = DateTimeEx.LastOfMonth(FirstDayOfMonth);
                                            iLastDayOfMonth = LastDay.Day;
                                        }
                                        dtPrevious = dt.Source.DateTime;
                                    }
                                }
                                else
                                {
                                    bRequired = false;
                                }
                                break;
                            case "per week":
                                // The first reading primes dtPrevious and is then counted against
                                // itself. Readings stay in one period while their month and
                                // WeekOfMonth match the previous reading. On a change, the ended
                                // period is recorded under the previous reading's date if short,
                                // and the new reading starts the count at 1.
                                foreach (TypedData dt in data)
                                {
                                    if (bFirst)
                                    {
                                        dtPrevious = dt.Source.DateTime;
                                        bFirst = false;
                                    }
                                    if ((dtPrevious.Month == dt.Source.DateTime.Month) && (DateTimeEx.WeekOfMonth(dtPrevious) == DateTimeEx.WeekOfMonth(dt.Source.DateTime)))
                                    {
                                        iCount++;
                                    }
                                    else
                                    {
                                        if (iCount < iRequiredSamples)
                                        {
                                            dicReqSamp.Add(dtPrevious, iCount);
                                        }
                                        iCount = 1;
                                    }
                                    dtPrevious = dt.Source.DateTime;
                                }
                                break;
                            case "per month":
                                // Same scheme as per week, but periods split where the month
                                // number changes.
                                foreach (TypedData dt in data)
                                {
                                    if (bFirst)
                                    {
                                        dtPrevious = dt.Source.DateTime;
                                        bFirst = false;
                                    }
                                    if (dtPrevious.Month == dt.Source.DateTime.Month)
                                    {
                                        iCount++;
                                    }
                                    else
                                    {
                                        if (iCount < iRequiredSamples)
                                        {
                                            dicReqSamp.Add(dtPrevious, iCount);
                                        }
                                        iCount = 1;
                                    }
                                    dtPrevious = dt.Source.DateTime;
                                }
                                break;
                            case "per quarter":
                                // Periods start at the report month and take readings whose month
                                // is less than three months after the period start, counted modulo
                                // 12. A later reading starts a new period at its own month. For
                                // example, from November, January gives (1 - 11 + 12) % 12 = 2 and
                                // stays in the period, while February gives 3 and starts a new
                                // one.
                                if (iMonths >= 3)
                                {
                                    int iPreviousMonth = LastDayOfMonth.Month;
                                    foreach (TypedData dt in data)
                                    {
                                        if (bFirst)
                                        {
                                            dtPrevious = dt.Source.DateTime;
                                            bFirst = false;
                                        }
                                        if ((dt.Source.DateTime.Month - iPreviousMonth + 12) % 12 < 3)
                                        {
                                            iCount++;
                                        }
                                        else
                                        {
                                            iPreviousMonth = dt.Source.DateTime.Month;
                                            if (iCount < iRequiredSamples)
                                            {
                                                dicReqSamp.Add(dtPrevious, iCount);
                                            }
                                            iCount = 1;
                                        }
                                        dtPrevious = dt.Source.DateTime;
                                    }
                                }
                                else
                                {
                                    bRequired = false;
                                }
                                break;
                            case "per six months":
                                // A six-month check needs a span of at least six months. Periods
                                // are six months from iPreviousMonth, and a reading outside one
                                // starts a new period at that reading's month.
                                if (iMonths >= 6)
                                {
                                    int iPreviousMonth = LastDayOfMonth.Month;
                                    foreach (TypedData dt in data)
                                    {
                                        if (bFirst)
                                        {
                                            dtPrevious = dt.Source.DateTime;
                                            bFirst = false;
                                        }
                                        if ((dt.Source.DateTime.Month - iPreviousMonth + 12) % 12 < 6)
                                        {
                                            iCount++;
                                        }
                                        else
                                        {
                                            iPreviousMonth = dt.Source.DateTime.Month;
                                            if (iCount < iRequiredSamples)
                                            {
                                                dicReqSamp.Add(dtPrevious, iCount);
                                            }
                                            iCount = 1;
                                        }
                                        dtPrevious = dt.Source.DateTime;
                                    }
                                }
                                else
                                {
                                    bRequired = false;
                                }
                                break;
                            case "per twelve months":
                                if (iMonths >= 12)
                                {
                                    // Needs a window of at least twelve months. Periods are the
                                    // calendar years of the readings.
                                    foreach (TypedData dt in data)
                                    {
                                        if (bFirst)
                                        {
                                            dtPrevious = dt.Source.DateTime;
                                            bFirst = false;
                                        }
                                        if (dtPrevious.Year == dt.Source.DateTime.Year)
                                        {
                                            iCount++;
                                        }
                                        else
                                        {
                                            if (iCount < iRequiredSamples)
                                            {
                                                dicReqSamp.Add(dtPrevious, iCount);
                                            }
                                            iCount = 1;
                                        }
                                        dtPrevious = dt.Source.DateTime;
                                    }
                                }
                                else
                                {
                                    bRequired = false;
                                }
                                break;
                            default:
                                break;
                        }

                        //Something is wrong and there is required sample
                        if (bRequired)
                        {
                            FldListReqSamp.Add(new LLDataItem("FacName", sFacName));
                            FldListReqSamp.Add(new LLDataItem("LocName", sLocName));
                            FldListReqSamp.Add(new LLDataItem("ParName", sParName));
                            FldListReqSamp.Add(new LLDataItem("Header", (ndSection == null) ? "" : ndSection.SelectSingleNode("Header").InnerText));
                            FldListReqSamp.Add(new LLDataItem("Units", sSamplePeriods));
                            FldListReqSamp.Add(new LLDataItem("Limit", sRequiredSamples));
                            FldListReqSamp.Add(new LLDataItem("Loading", sLoading));
                            FldListReqSamp.Add(new LLDataItem("Sample", string.Empty));
                            FldListReqSamp.Add(new LLDataItem("SampleDate", string.Empty, LlFieldType.Date_YMD));
                            FldListReqSamp.Add(new LLDataItem("LineType", "1", LlFieldType.Numeric));
                            FldListReqSamp.Add(new LLDataItem("CustomEx", string.Empty));
                            FldListReqSamp.Add(new LLDataItem("Description", "Required samples"));
                            FldListReqSamp.Add(new LLDataItem("Ex", string.Empty, LlFieldType.Date_YMD));
                            FldListReqSamp.Add(new LLDataItem("ExDate", string.Empty, LlFieldType.Date_YMD));
                            FldListReqSamp.Add(new LLDataItem("ExTime", string.Empty));
                            FldListReqSamp.Add(new LLDataItem("ShowBegin", (bDetailsRequired == true) ? "0" : "1", LlFieldType.Numeric));

                            // One row per short period. Ex holds the count found and ExDate the
                            // period's key date, and each row adds one to _exTotal.
                            if (dicReqSamp.Count > 0)
                            {
                                foreach (KeyValuePair<System.DateTime, int> reqMissing in dicReqSamp)
                                {
                                    LLDataItemCollection itemExcept = new LLDataItemCollection(LLDataItemCollectionType.Fields);
                                    itemExcept.Add(new LLDataItem("FacName", sFacName));
                                    itemExcept.Add(new LLDataItem("LocName", sLocName));
                                    itemExcept.Add(new LLDataItem("ParName", sParName));
                                    itemExcept.Add(new LLDataItem("Header", (ndSection == null) ? "" : ndSection.SelectSingleNode("Header").InnerText));
                                    itemExcept.Add(new LLDataItem("Units", string.Empty));
                                    itemExcept.Add(new LLDataItem("Limit", string.Empty));
                                    itemExcept.Add(new LLDataItem("Loading", sLoading));
                                    itemExcept.Add(new LLDataItem("Sample", string.Empty));
                                    itemExcept.Add(new LLDataItem("SampleDate", string.Empty, LlFieldType.Date_YMD));
                                    itemExcept.Add(new LLDataItem("LineType", "2", LlFieldType.Numeric));
                                    itemExcept.Add(new LLDataItem("CustomEx", "**"));
                                    itemExcept.Add(new LLDataItem("Description", string.Empty));
                                    itemExcept.Add(new LLDataItem("Ex", reqMissing.Value.ToString()));
                                    itemExcept.Add(new LLDataItem("ExDate", DateTimeEx.ToYYYYMMDDHHMM(reqMissing.Key).Substring(0, 8), LlFieldType.Date_YMD));
                                    itemExcept.Add(new LLDataItem("ExTime", string.Empty));
                                    itemExcept.Add(new LLDataItem("ShowBegin", (bDetailsRequired == true) ? "0" : "1", LlFieldType.Numeric));
                                    FldListReqSampExceedence.Add(itemExcept);
                                    _exTotal++;
                                }
                            }
                        }
                        dicReqSamp.Clear();
                    }
                }
                else
                {
                    //Sample is empty
                    FldList.Add(new LLDataItem("Sample", string.Empty));
                    FldList.Add(new LLDataItem("SampleDate", string.Empty));
                    // An incomplete section gets LineType 0 with empty values. It gets no
                    // exceedance or required-sample rows.
                    FldList.Add(new LLDataItem("LineType", "0", LlFieldType.Numeric));
                    FldList.Add(new LLDataItem("CustomEx", string.Empty));
                    FldList.Add(new LLDataItem("Description", string.Empty));

                    FldList.Add(new LLDataItem("Ex", string.Empty));
                    FldList.Add(new LLDataItem("ExDate", string.Empty, LlFieldType.Date_YMD));
                    FldList.Add(new LLDataItem("ExTime", string.Empty));
                    FldList.Add(new LLDataItem("ShowBegin", (bDetailsRequired == true) ? "0" : "1", LlFieldType.Numeric));
                }
                // Appends the main row first, then the exceedance rows, the required-samples
                // header and its short periods, so each section's rows stay together in the
                // returned list.
                FldLists.Add(FldList);
                if (FldListExceedence.Count > 0)
                {
                    foreach (LLDataItemCollection exc in FldListExceedence)
                    {
                        FldLists.Add(exc);
                    }
                }
                if (FldListReqSamp.Count > 0)
                {
                    FldLists.Add(FldListReqSamp);
                }
                if (FldListReqSampExceedence.Count > 0)
                {
                    foreach (LLDataItemCollection exc in FldListReqSampExceedence)
                    {
                        FldLists.Add(exc);
                    }
                }
            }
            return FldLists;
        }
        /// <summary>
        /// Fills the current ReportSource from a collection of older name/value records. A value is
        /// copied only where both the target node and the record name exist. Sections are rebuilt
        /// through CreateNewFLPNode and appended under Sections. It returns true whenever it
        /// finishes, and exceptions are not caught here.
        /// </summary>
        public override Boolean ConvertReport(string FacName, RptSrcRecColl OldReportSource)
        {
            Boolean retVal = true;
            XmlNode ndGeneralProperties = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
            if (ndGeneralProperties != null)
            {
                XmlNode ndLTType = ndGeneralProperties.SelectSingleNode("LessThanType");
                if ((ndLTType != null) && OldReportSource.ContainsName("_LTType"))
                {
                    // The old less-than value is turned into a generic method, then stored as a
                    // digit: Default 1, Value 2, Half 3, Zero 4, anything else 0.
                    switch (ReportHelpers.GetGenericMethod(OldReportSource.GetRecByName("_LTType").Value))
                    {
                        case TypedData.GenericMethod.Default:
                            ndLTType.InnerText = "1";
                            break;
                        case TypedData.GenericMethod.Value:
                            ndLTType.InnerText = "2";
                            break;
                        case TypedData.GenericMethod.Half:
                            ndLTType.InnerText = "3";
                            break;
                        case TypedData.GenericMethod.Zero:
                            ndLTType.InnerText = "4";
                            break;
                        default:
                            ndLTType.InnerText = "0";
                            break;
                    }
                }
                ndLTType = ndGeneralProperties.SelectSingleNode("PageSizePercent");
                if ((ndLTType != null) && OldReportSource.ContainsName("tPercent"))
                {
                    ndLTType.InnerText = OldReportSource.GetRecByName("tPercent").Value;
                }
                ndLTType = ndGeneralProperties.SelectSingleNode("PageXOffset");
                if ((ndLTType != null) && OldReportSource.ContainsName("tOffsetX"))
                {
                    ndLTType.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
                }
                ndLTType = ndGeneralProperties.SelectSingleNode("PageYOffset");
                if ((ndLTType != null) && OldReportSource.ContainsName("tOffsetY"))
                {
                    ndLTType.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
                }
                // AllowComments comes from the record tRemark_, with a trailing underscore. The
                // comment text itself comes from tRemark further down.
                ndLTType = ndGeneralProperties.SelectSingleNode("AllowComments");
                if ((ndLTType != null) && OldReportSource.ContainsName("tRemark_"))
                {
                    ndLTType.InnerText = OldReportSource.GetRecByName("tRemark_").Value;
                }
                ndLTType = ndGeneralProperties.SelectSingleNode("Months");
                if ((ndLTType != null) && OldReportSource.ContainsName("tMonths"))
                {
                    ndLTType.InnerText = OldReportSource.GetRecByName("tMonths").Value;
                }
            }

            XmlNode ndGeneralInformation = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            if (ndGeneralInformation != null)
            {
                XmlNode ndGenInformation = ndGeneralInformation.SelectSingleNode("ReportName");
                if ((ndGenInformation != null) && OldReportSource.ContainsName("tName"))
                {
                    ndGenInformation.InnerText = OldReportSource.GetRecByName("tName").Value;
                }
                ndGenInformation = ndGeneralInformation.SelectSingleNode("Facility");
                if ((ndGenInformation != null) && OldReportSource.ContainsName("tFacility"))
                {
                    ndGenInformation.InnerText = OldReportSource.GetRecByName("tFacility").Value;
                }
                ndGenInformation = ndGeneralInformation.SelectSingleNode("Header");
                if ((ndGenInformation != null) && OldReportSource.ContainsName("tHeader"))
                {
                    ndGenInformation.InnerText = OldReportSource.GetRecByName("tHeader").Value;
                }
                ndGenInformation = ndGeneralInformation.SelectSingleNode("PageNumber");
                if ((ndGenInformation != null) && OldReportSource.ContainsName("tNumPage"))
                {
                    ndGenInformation.InnerText = OldReportSource.GetRecByName("tNumPage").Value;
                }
            }

            XmlNode ndSections = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");
            if (ndSections != null)
            {
                string sFacName = FacName;
                string sLocName;
                string sParName;
                string sDesc;
                string sLoading;
                string sFormula;
                string sDec;
                string sUnits;
                string sLimit;
                string sPeriodLimit;
                string sPeriodType;
                string sNum;

                int iNumSections;
                // The section count comes from tSections. Text that does not parse gives 0, and
                // then no sections are added.
                Int32.TryParse(OldReportSource.GetRecByName("tSections").Value, out iNumSections);

                for (int idx = 1; idx <= iNumSections; idx++)
                {
                    // Record names use the 1-based index padded to three digits, so section 7
                    // reads _Location.007 and _Parameter.007.
                    sNum = string.Format("_Location.{0:D3}", idx);
                    sLocName = OldReportSource.ContainsName(sNum) ? OldReportSource.GetRecByName(sNum).Value : String.Empty;
                    sNum = string.Format("_Parameter.{0:D3}", idx);
                    sParName = OldReportSource.ContainsName(sNum) ? OldReportSource.GetRecByName(sNum).Value : String.Empty;
                    sDesc = string.Format("tParameter.{0:D3}", idx);
                    sLoading = string.Format("_Loading.{0:D3}", idx);
                    sFormula = string.Format("tDescription.{0:D3}", idx);
                    sDec = string.Format("_Format.{0:D3}", idx);
                    sUnits = string.Format("tUnits.{0:D3}", idx);
                    sLimit = string.Format("_Limit.{0:D3}", idx);
                    sPeriodLimit = string.Format("_PeriodLimit.{0:D3}", idx);
                    sPeriodType = string.Format("_PeriodType.{0:D3}", idx);


                    FLP flpObject = new FLP();
                    // ListType decides how many names the FLP needs. When any required name is
                    // empty, the default FLP() is used instead.
                    switch (ListType)
                    {
                        case ReportListType.Facility:
                            if (!string.IsNullOrEmpty(sFacName))
                            {
                                flpObject = new FLP(sFacName, "", "");
                            }
                            break;
                        case ReportListType.Location:
                            if (!(string.IsNullOrEmpty(sFacName) || string.IsNullOrEmpty(sLocName)))
                            {
                                flpObject = new FLP(sFacName, sLocName, "");
                            }
                            break;
                        default:
                            if (!(string.IsNullOrEmpty(sFacName) || string.IsNullOrEmpty(sLocName) || string.IsNullOrEmpty(sParName)))
                            {
                                flpObject = new FLP(sFacName, sLocName, sParName);
                            }
                            break;
                    }

                    // ndSection is created in ReportSource's document, so it can be appended to
                    // ndSections at the end of the loop.
                    XmlNode ndSection = CreateNewFLPNode(flpObject);
                    XmlNode ndLocation = ndSection.SelectSingleNode("Header");
                    if ((ndLocation != null) && OldReportSource.ContainsName(sDesc))
                    {
                        ndLocation.InnerText = OldReportSource.GetRecByName(sDesc).Value;
                    }
                    ndLocation = ndSection.SelectSingleNode("Formula");
                    if ((ndLocation != null) && OldReportSource.ContainsName(sFormula))
                    {
                        ndLocation.InnerText = OldReportSource.GetRecByName(sFormula).Value;
                    }
                    ndLocation = ndSection.SelectSingleNode("CalcType");
                    if ((ndLocation != null) && OldReportSource.ContainsName(sLoading))
                    {
                        string strLoading = OldReportSource.GetRecByName(sLoading).Value;
                        // Loading markers are compared ordinally and mapped back to CalcType: ##
                        // to 1, && to 2, @@ to 3, anything else to 0. This is the reverse of the
                        // mapping in GetReportFields.
                        if (string.Compare(strLoading, "##") == 0) ndLocation.InnerText = "1";
                        else if (string.Compare(strLoading, "&&") == 0) ndLocation.InnerText = "2";
                        else if (string.Compare(strLoading, "@@") == 0) ndLocation.InnerText = "3";
                        else ndLocation.InnerText = "0";
                    }
                    ndLocation = ndSection.SelectSingleNode("Decimal");
                    if ((ndLocation != null) && OldReportSource.ContainsName(sDec))
                    {
                        string strDec = OldReportSource.GetRecByName(sDec).Value;
                        // An empty old decimal setting becomes 0. Otherwise the text goes through
                        // RemoveAllExcept with the ten digit characters.
                        if (!string.IsNullOrEmpty(strDec))
                        {
                            ndLocation.InnerText = strDec.RemoveAllExcept("0123456789".ToCharArray());
                        }
                        else
                        {
                            ndLocation.InnerText = "0";
                        }
                    }
                    ndLocation = ndSection.SelectSingleNode("Units");
                    if ((ndLocation != null) && OldReportSource.ContainsName(sUnits))
                    {
                        ndLocation.InnerText = OldReportSource.GetRecByName(sUnits).Value;
                    }
                    ndLocation = ndSection.SelectSingleNode("OrigUnits");
                    // OrigUnits comes from the FLP, not from the old records.
                    if (ndLocation != null)
                    {
                        ndLocation.InnerText = flpObject.Units;
                    }
                    ndLocation = ndSection.SelectSingleNode("Limit");
                    if ((ndLocation != null) && OldReportSource.ContainsName(sLimit))
                    {
                        ndLocation.InnerText = OldReportSource.GetRecByName(sLimit).Value;
                    }
                    ndLocation = ndSection.SelectSingleNode("RequiredSamples");
                    if ((ndLocation != null) && OldReportSource.ContainsName(sPeriodLimit))
                    {
                        ndLocation.InnerText = OldReportSource.GetRecByName(sPeriodLimit).Value;
                    }
                    ndLocation = ndSection.SelectSingleNode("SamplePeriods");
                    if ((ndLocation != null) && OldReportSource.ContainsName(sPeriodType))
                    {
                        ndLocation.InnerText = OldReportSource.GetRecByName(sPeriodType).Value;
                    }
                    // Sections are appended in index order, after any that are already present.
                    ndSections.AppendChild(ndSection);
                }
            }

            XmlNode ndComments = ReportSource.SelectSingleNode("CyvaRix/Data/Comments");
            if (ndComments != null)
            {
                XmlNode ndComment = ndComments.SelectSingleNode("Comment");
                if ((ndComment != null) && OldReportSource.ContainsName("tRemark"))
                {
                    ndComment.InnerText = OldReportSource.GetRecByName("tRemark").Value;
                }
            }
            return retVal;
        }
        /// <summary>
        /// The single verification form is bound to the print map.
        /// </summary>
        public override List<Form> GetVerifyForms(ReportMap Map)
        {
            return new List<Form> 
            { 
                new frmVerifyComments(Map) 
            };
        }

        /// <summary>
        /// Upgrades a saved report source, and throws when the source is null. A releaseNum of 0 or
        /// less returns true with the original unchanged. Otherwise the source is repaired on a
        /// clone, and old sample period names are rewritten for releases below 2500. The repaired
        /// copy is then stamped with the current ReleaseNum and returned through UpdatedSource.
        /// </summary>
        public override Boolean UpdateReportSource(XmlDocument OriginalSource, int releaseNum, out XmlDocument UpdatedSource)
        {
            if (OriginalSource == null)
            {
                throw new ArgumentNullException("OriginalSource", "The original report source must be a valid XmlDocument.");
            }

            // UpdatedSource starts as the original, so every return path leaves it set.
            UpdatedSource = OriginalSource;
            if (releaseNum > 0)
            {
                // RepairReportSource works on ReportSource, so a clone is placed there first.
                // ReportSource is left null afterward, and a caller that needs it must set it
                // again.
                ReportSource = (XmlDocument)OriginalSource.Clone();
                XmlDocument UpdatedReportSource = RepairReportSource();
                ReportSource = null;

                if (releaseNum < 2500)
                {
                    #region Change the sample period names to their "per ..." form
                    try
                    {
                        XmlNode ndCurrentSection;

                        XmlNodeList updatedList = UpdatedReportSource.SelectNodes("//CyvaRix/Data/Sections/Section");
                        XmlNodeList currentList = OriginalSource.SelectNodes("//CyvaRix/Data/Sections/Section");

                        // Sections are matched by position, so names are rewritten only when both
                        // lists have the same count. Old text is read from the original and the
                        // new text is written into the repaired copy; unrecognized text becomes
                        // "not required". The new names are exactly the cases that GetReportFields
                        // switches on.
                        if ((updatedList != null) && (currentList != null) && (currentList.Count == updatedList.Count))
                        {
                            for (int i = 0; i < updatedList.Count; i++)
                            {
                                XmlNode ndSection = updatedList[i].SelectSingleNode("SamplePeriods");
                                ndCurrentSection = currentList[i].SelectSingleNode("SamplePeriods");
                                if ((ndSection != null) && (ndCurrentSection != null))
                                {
                                    switch (ndCurrentSection.InnerText)
                                    {
                                        case "not required":
                                            ndSection.InnerText = "not required";
                                            break;
                                        case "daily":
                                            ndSection.InnerText = "per day (hourly data)";
                                            break;
                                        case "weekly":
                                            ndSection.InnerText = "per week";
                                            break;
                                        case "monthly":
                                            ndSection.InnerText = "per month";
                                            break;
                                        case "quarterly":
                                            ndSection.InnerText = "per quarter";
                                            break;
                                        case "semi-annually":
                                            ndSection.InnerText = "per six months";
                                            break;
                                        case "annually":
                                            ndSection.InnerText = "per twelve months";
                                            break;
                                        default:
                                            ndSection.InnerText = "not required";
                                            break;
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                        // UpdatedSource still refers to OriginalSource here, as set before the
                        // upgrade began.
                        return false;
                    }
                    #endregion
                }

                // A source without a ReleaseNumber node is still returned repaired, only not
                // stamped.
                XmlNode ndValue = UpdatedReportSource.SelectSingleNode("CyvaRix/Properties/ReleaseNumber");
                if (ndValue != null)
                {
                    ndValue.InnerText = ReleaseNum.ToString();
                }
                UpdatedSource = UpdatedReportSource;
            }
            return true;
        }
    }
}
