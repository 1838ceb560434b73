/*
 * Defines a list-style report for a Florida DMR Part D form on top of baseReport. It builds the
 * XML report source, fills that source from an older named-record collection, and feeds the values
 * to the LL reporting engine. GetNewReportSource creates the CyvaRix/Properties and CyvaRix/Data
 * skeleton, CreateNewFLPNode produces one Section per facility/location/parameter, and
 * ConvertReport copies old records into both. At design and print time, DesignReport and
 * GetReportMap read the same XML through GetVariables, which yields page-level values, and
 * GetFields, which yields one row per Section by 1-based position. Every XPath here assumes the
 * element names created by GetNewReportSource and CreateNewFLPNode, so renaming a node means
 * changing all of its readers as well.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using ZendeLia;
using CyvaRix.Properties;
using combit.ListLabel20;

namespace CyvaRix
{
    /// <summary>
    /// Declares no fields of its own; all report state lives in the ReportSource document, which
    /// every data method below reads or writes.
    /// </summary>
    public class rptFloridaDMRD : baseReport
    {
#region Overrides

        public override string ReportState
        {
            get { return "FL"; }
        } // End override property ReportState


        public override string ReportDesc
        {
            // This text is stored as Properties/ReportType in new report sources and is also
            // placed in the designer window title.
            get { return "Florida DMR Part D"; }
        } // End override property ReportDesc


        public override string ReportGroup
        {
            get { return "FL DMR"; }
        } // End override property ReportGroup


        public override string ReportEditor
        {
            // Copied into Properties/Editor of every report source that GetNewReportSource
            // creates.
            get { return "rptFloridaDMRD.dll"; }
        } // End override property ReportEditor


        public override object ReportType
        {
            get { return ReportTypeWastewater.Florida_DMR_PartD; }
        } // End override property ReportType


        public override int ReleaseNum
        {
            // Copied as text into Properties/ReleaseNumber of every new report source.
            get { return 2500; }
        } // End override property ReleaseNum


        public override bool IsCustom
        {
            get { return false; }
        } // End override property IsCustom


        public override bool IsListStyle
        {
            get { return true; }
        } // End override property IsListStyle


        public override Size NavImageSize
        {
            get { return new Size(400, 300); }
        } // End override property NavImageSize


        public override byte[] GuidanceResource
        {
            get { return Resources.Guidance; }
        } // End override property GuidanceResource


        public override Image NavImageResource
        {
            get { return Resources.NavImage; }
        } // End override property NavImageResource


        public override int SectionMaximum
        {
            get { return 255; }
        } // End override property SectionMaximum


        public override int VerifyFormsCount
        {
            // Matches the single form that GetVerifyForms returns.
            get { return 1; }
        } // End override property VerifyFormsCount


        public override bool RequiresVerifyRefresh
        {
            get { return true; }
        } // End override property RequiresVerifyRefresh

#endregion

        public rptFloridaDMRD()
        {
        } // End <constructor> default ctor


        /// <summary>
        /// Forwards InitListLabel unchanged to the baseReport constructor; the parameterless
        /// constructor above relies on baseReport's default constructor instead.
        /// </summary>
        public rptFloridaDMRD(bool InitListLabel) : base(InitListLabel)
        {
        } // End <constructor> ListLabel ctor


        public override List<object> GetSetupDialogs()
        {
            // The four setup forms; their class names are the keys used by GetNavigationRegions
            // and the cases in GetToolTip, so a renamed form must be renamed in all three places.
            return new List<object>
            {
                new frmGeneralProperties(), new frmGeneralInformation(),
                new frmParameters(), new frmComments()
            };
        } // End override method GetSetupDialogs


        /// <summary>
        /// Maps each setup form's class name to the image areas that stand for it; each form gets
        /// exactly one rectangle here.
        /// </summary>
        public override Dictionary<string, System.Drawing.Rectangle[]> GetNavigationRegions()
        {
            // Every region is pushed down by this many pixels; for example, the Parameters area
            // runs from y 72+50=122 to y 246+50=296.
            int nImageOffset = 50;
            Dictionary<string, System.Drawing.Rectangle[]> dicRet = new Dictionary<string, System.Drawing.Rectangle[]>();
            dicRet.Add("frmGeneralInformation", new[]
            {
                RectangleFromPoints(new Point(10, 19 + nImageOffset), new Point(391, 48 + nImageOffset))
            });
            dicRet.Add("frmParameters", new[]
            {
                RectangleFromPoints(new Point(11, 72 + nImageOffset), new Point(390, 246 + nImageOffset))
            });
            dicRet.Add("frmComments", new[]
            {
                RectangleFromPoints(new Point(10, 263 + nImageOffset), new Point(391, 289 + nImageOffset))
            });
            // This rectangle spans almost the whole image, so it encloses the three areas defined
            // above it.
            dicRet.Add("frmGeneralProperties", new[]
            {
                RectangleFromPoints(new Point(1, 1 + nImageOffset), new Point(399, 299 + nImageOffset))
            });
            return dicRet;
        } // End override method GetNavigationRegions


        public override string GetToolTip(XmlDocument ReportSource, string PageName, System.Drawing.Point MousePosition)
        {
            // A page name without a matching case falls through and is returned as the tooltip
            // unchanged.
            string strRet = PageName;
            switch (PageName)
            {
                case "frmGeneralProperties":
                    strRet = "General Properties";
                    break;
                case "frmGeneralInformation":
                    strRet = "General Information";
                    break;
                case "frmParameters":
                    strRet = "F:L:P Definitions";
                    break;
                case "frmComments":
                    strRet = "Comments";
                    break;
            } // End switch
            return strRet;
        } // End override method GetToolTip


        public override XmlDocument GetNewReportSource()
        {
            // Builds a fresh document with default values. Its element names are the paths that
            // GetVariables, GetFields, GetReportMap and ConvertReport later query, so a node must
            // not be removed or renamed here alone.
            XmlDocument xmlRet = new XmlDocument();
            XmlNode xmlRoot, xmlElement, xmlChild;

            xmlRoot = xmlRet.CreateElement("CyvaRix");

            // Create properties element
            xmlElement = xmlRet.CreateElement("Properties");
            xmlChild = xmlRet.CreateElement("ReportType");
            xmlChild.InnerText = ReportDesc;
            xmlElement.AppendChild(xmlChild);
            xmlChild = xmlRet.CreateElement("ReleaseNumber");
            xmlChild.InnerText = ReleaseNum.ToString();
            xmlElement.AppendChild(xmlChild);
            xmlChild = xmlRet.CreateElement("Editor");
            xmlChild.InnerText = ReportEditor;
            xmlElement.AppendChild(xmlChild);
            xmlChild = xmlRet.CreateElement("Template");
            // Template file name stored with the report; the design and print paths locate their
            // template under an lst folder beside the executable via GetTemplate().
            xmlChild.InnerText = "rptFloridaDMRD.lst";
            xmlElement.AppendChild(xmlChild);
            xmlRoot.AppendChild(xmlElement);

            // Create data element
            xmlElement = xmlRet.CreateElement("Data");

            XmlNode xmlGP = xmlRet.CreateElement("GeneralProperties");
            xmlChild = xmlRet.CreateElement("LessThanType");
            // Stored setting that GetFields hands to ReportHelpers.GetGenericMethod to pick the
            // less-than method for results; keep it exactly as given.
            xmlChild.InnerText = "0x0FFF0F3F";
            xmlGP.AppendChild(xmlChild);
            xmlChild = xmlRet.CreateElement("PageSizePercent");
            xmlChild.InnerText = "100";
            xmlGP.AppendChild(xmlChild);
            xmlChild = xmlRet.CreateElement("PageXOffset");
            xmlChild.InnerText = "0";
            xmlGP.AppendChild(xmlChild);
            xmlChild = xmlRet.CreateElement("PageYOffset");
            xmlChild.InnerText = "0";
            xmlGP.AppendChild(xmlChild);
            // Comments are printed only while this text is exactly "1"; any other value blanks
            // them in GetVariables.
            xmlChild = xmlRet.CreateElement("AllowComments");
            xmlChild.InnerText = "1";
            xmlGP.AppendChild(xmlChild);
            xmlElement.AppendChild(xmlGP);

            XmlNode xmlGI = xmlRet.CreateElement("GeneralInformation");
            // These elements are created empty on purpose: GetVariables reads the InnerText of
            // each one directly, and a missing element would throw there.
            xmlGI.AppendChild(xmlRet.CreateElement("PermitNumber"));
            xmlGI.AppendChild(xmlRet.CreateElement("County"));
            xmlGI.AppendChild(xmlRet.CreateElement("FacilityName"));
            // Defaults to "1" and is sent to the engine as a numeric variable.
            xmlChild = xmlRet.CreateElement("PumpedBeforeSampling");
            xmlChild.InnerText = "1";
            xmlGI.AppendChild(xmlChild);
            xmlGI.AppendChild(xmlRet.CreateElement("WellType"));
            xmlGI.AppendChild(xmlRet.CreateElement("WellIDNumber"));
            xmlGI.AppendChild(xmlRet.CreateElement("Description"));
            xmlGI.AppendChild(xmlRet.CreateElement("NameTitleOfficer"));
            xmlGI.AppendChild(xmlRet.CreateElement("TelephoneNumber"));
            xmlElement.AppendChild(xmlGI);

            XmlNode xmlComments = xmlRet.CreateElement("Comments");
            // A single Comment child holds the whole remark; GetVariables and ConvertReport both
            // address it through SelectSingleNode, which returns the first match.
            xmlComments.AppendChild(xmlRet.CreateElement("Comment"));
            xmlElement.AppendChild(xmlComments);

            XmlNode xmlSample = xmlRet.CreateElement("SampleObtained");
            // GetVariables turns a Date that resolves to DateTime.MinValue into an empty value, so
            // an empty date prints blank.
            xmlSample.AppendChild(xmlRet.CreateElement("Date"));
            xmlSample.AppendChild(xmlRet.CreateElement("Time"));
            xmlElement.AppendChild(xmlSample);

            // Starts with no children. Section nodes come from CreateNewFLPNode, and their
            // document order sets the row order of the printed list.
            xmlElement.AppendChild(xmlRet.CreateElement("Sections"));

            xmlRoot.AppendChild(xmlElement);
            xmlRet.AppendChild(xmlRoot);

            return xmlRet;
        } // End override method GetNewReportSource


        /// <summary>
        /// Returns null when there is no report source or no FLP, or when building the node throws,
        /// so callers must check the result before using it.
        /// </summary>
        public override XmlNode CreateNewFLPNode(FLP FLPToCreate)
        {
            if ((ReportSource != null) && (FLPToCreate != null))
            {
                try
                {
                    XmlElement xmlRet, xmlElement;
                    // Created through ReportSource so the node belongs to that document and can
                    // later be appended to its Sections element. It is returned detached; the
                    // caller does the appending.
                    xmlRet = ReportSource.CreateElement("Section");

                    xmlElement = ReportSource.CreateElement("FacName");
                    xmlElement.InnerText = FLPToCreate.FacName;
                    xmlRet.AppendChild(xmlElement);

                    xmlElement = ReportSource.CreateElement("LocName");
                    xmlElement.InnerText = FLPToCreate.LocName;
                    xmlRet.AppendChild(xmlElement);

                    xmlElement = ReportSource.CreateElement("ParName");
                    xmlElement.InnerText = FLPToCreate.ParName;
                    xmlRet.AppendChild(xmlElement);

                    xmlElement = ReportSource.CreateElement("Header");
                    xmlElement.InnerText = FLPToCreate.ParDesc;
                    xmlRet.AppendChild(xmlElement);

                    xmlElement = ReportSource.CreateElement("Decimals");
                    // Stored as text; GetFields parses it back with TryParse and falls back to 0
                    // when the text is not a number.
                    xmlElement.InnerText = FLPToCreate.Decimal.ToString();
                    xmlRet.AppendChild(xmlElement);

                    xmlElement = ReportSource.CreateElement("Units");
                    xmlElement.InnerText = FLPToCreate.Units;
                    xmlRet.AppendChild(xmlElement);

                    // Empty placeholders for values entered later. They exist so GetFields can
                    // read the InnerText of each child without hitting a null node.
                    xmlRet.AppendChild(ReportSource.CreateElement("PARMCode"));
                    xmlRet.AppendChild(ReportSource.CreateElement("NoDataText"));
                    xmlRet.AppendChild(ReportSource.CreateElement("PermitRequirement"));
                    xmlRet.AppendChild(ReportSource.CreateElement("SampleType"));
                    xmlRet.AppendChild(ReportSource.CreateElement("StatisticalBaseCode"));
                    xmlRet.AppendChild(ReportSource.CreateElement("MonitoringFrequency"));
                    xmlRet.AppendChild(ReportSource.CreateElement("DetectionLimit"));
                    xmlRet.AppendChild(ReportSource.CreateElement("AnalysisMethod"));
                    xmlRet.AppendChild(ReportSource.CreateElement("SamplingEquipmentUsed"));
                    xmlRet.AppendChild(ReportSource.CreateElement("SamplesFiltered"));

                    return xmlRet;
                } catch {}
            } // End if
            return null;
        } // End override method CreateNewFLPNode


        public override void DesignReport(IntPtr WindowHandle)
        {
            // Without a report source there is nothing to design, and the method returns without
            // doing anything.
            if (ReportSource != null)
            {
                // The template path is <executable folder>\lst\<GetTemplate()>; the same path is
                // built in GetReportMap.
                string strListPath = Path.Combine(Path.Combine(
                    Path.GetDirectoryName(Application.ExecutablePath), "lst"),
                    GetTemplate());

                // The template must already exist; a missing file is reported in the else branch
                // and the designer is not opened.
                if (File.Exists(strListPath))
                {
                    try
                    {
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;

                        // Gives the designer sample data for the current month: variables span the
                        // first of the month to today, and the position-0 field row has empty
                        // texts and a zero Result.
                        LLDataItemCollection llVariables = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
                        AddVariablesToLL(llVariables, LL);
                        AddFieldsToLL(GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), 0), LL);

                        // Opens the list designer on the template file, with ReportDesc in its
                        // window title.
                        LL.Core.LlDefineLayout(WindowHandle,
                            string.Format("Operator10® Reporting - {0}", ReportDesc),
                            LlProject.List, strListPath);

                        // The cursor is restored here and again in the catch block, so a failure
                        // does not leave the application showing the wait cursor.
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    } catch (Exception ex)
                    {
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;

                        // When the user aborts, any running print job in the engine is cancelled
                        // as well, before the exception is dropped.
                        if (ex is LL_User_Aborted_Exception)
                        {
                            LL.Core.LlPrintAbort();
                        }

                        // User aborts, license violations and missing native entry points are
                        // dropped silently. Any other error is shown together with the template
                        // path, with its backslashes turned into forward slashes.
                        if (!(ex is LL_User_Aborted_Exception) &&
                            !(ex is LL_LicenseViolation_Exception) &&
                            !(ex is EntryPointNotFoundException))
                        {
                            ZendeLia.ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, strListPath.Replace('\\', '/')), ex);
                        }
                    }
                    finally 
                    {
                        // Removes the side files that share the template's base name. The
                        // directory is known to exist, so File.Delete simply skips any file that
                        // was not created.
                        File.Delete(Path.ChangeExtension(strListPath, ".~lst"));
                        File.Delete(Path.ChangeExtension(strListPath, ".lsp"));
                        File.Delete(Path.ChangeExtension(strListPath, ".lsv"));
                        File.Delete(Path.ChangeExtension(strListPath, ".ll"));
                    }
                }
                else
                {
                    // A missing template is both logged with a timestamp and shown to the user.
                    ErrorHandler.WriteError(string.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, strListPath));
                    ErrorHandler.Show(string.Format("Cannot find the template file: {0}", strListPath), "Cannot Print Report", null);
                }
            }
        }


        /// <summary>
        /// Returns an empty map named ReportName when there is no report source. When an exception
        /// is logged, it returns whatever was added to the map before the failure.
        /// </summary>
        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            ReportMap mapRet = new ReportMap(ReportName);
            if (ReportSource != null)
            {
                // Any report date is moved to the first of its month, and DateTime.MinValue means
                // no date was given and selects the current month. PrintDate likewise defaults to
                // today.
                ReportDate = (ReportDate == DateTime.MinValue) ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
                PrintDate = (PrintDate == DateTime.MinValue) ? DateTime.Today : PrintDate;

                try
                {
                    string strPath = Path.Combine(Path.Combine(
                        Path.GetDirectoryName(Application.ExecutablePath), "lst"),
                        GetTemplate());

                    mapRet.SetLSTPath(strPath);
                    mapRet.AddVariables(GetVariables(ReportDate, PrintDate));

                    // The number of Section nodes decides how many field rows go into the map.
                    XmlNodeList xmlList = ReportSource.SelectNodes("CyvaRix/Data/Sections/Section");
                    if (xmlList.Count == 0)
                    {
                        // With no sections, one position-0 row with empty texts and a zero Result
                        // is still added, so the list is not empty.
                        mapRet.AddFieldsRow(GetFields(ReportDate, 0));
                    }
                    else
                    {
                        // XPath positions are 1-based, so rows run from 1 to Count. With 3
                        // sections, GetFields is called with 1, 2 and 3, each selecting Section[n]
                        // in document order.
                        for (int cnt = 1; cnt <= xmlList.Count; cnt += 1)
                            mapRet.AddFieldsRow(GetFields(ReportDate, cnt));
                    } // End if-else
                } catch (Exception ex)
                {
                    ErrorHandler.WriteError(string.Format("Error in rptFloridaDMRB::GetReportMap() - {0}", ex.ToString()));
                }
            } // End if reportsource != null
            return mapRet;
        } // End override method GetReportMap


        /// <summary>
        /// Builds the page-level variables. Every lookup is dereferenced directly, so each node
        /// created by GetNewReportSource must exist in the report source.
        /// </summary>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            LLDataItemCollection llRet = new LLDataItemCollection(LLDataItemCollectionType.Variables);
            // ToYYYYMMDDHHMM yields a 12-character stamp; its first 8 characters are the yyyymmdd
            // date that this field type expects.
            llRet.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8), LlFieldType.Date_yyyymmdd));
            llRet.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date_yyyymmdd));


            llRet.Add(new LLDataItem("PermitNumber",
                ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PermitNumber").InnerText));
            llRet.Add(new LLDataItem("County",
                ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/County").InnerText));
            llRet.Add(new LLDataItem("FacilityName",
                ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/FacilityName").InnerText));
            llRet.Add(new LLDataItem("PumpedBeforeSampling",
                ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PumpedBeforeSampling").InnerText,
                LlFieldType.Numeric));
            llRet.Add(new LLDataItem("WellType",
                ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/WellType").InnerText));
            llRet.Add(new LLDataItem("WellIDNumber",
                ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/WellIDNumber").InnerText));
            llRet.Add(new LLDataItem("Description",
                ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Description").InnerText));
            llRet.Add(new LLDataItem("NameTitleOfficer",
                ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/NameTitleOfficer").InnerText));
            llRet.Add(new LLDataItem("TelephoneNumber",
                ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/TelephoneNumber").InnerText));

            // The comment text is sent only when AllowComments is exactly "1"; otherwise an empty
            // string goes to the template.
            bool blnAllowComments = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/AllowComments").InnerText.Equals("1");
            llRet.Add(new LLDataItem("Comments",
                ((blnAllowComments ? ReportSource.SelectSingleNode("CyvaRix/Data/Comments/Comment").InnerText : ""))));

            // TypedDateTime's Value is passed to the single-argument DateTime constructor, which
            // treats it as a tick count. A result equal to DateTime.MinValue is sent as an empty
            // date rather than as year one.
            DateTime dteSampleDate = new DateTime(new TypedDateTime(ReportSource.SelectSingleNode("CyvaRix/Data/SampleObtained/Date").InnerText).Value);
            llRet.Add(new LLDataItem("SampleDate", ((dteSampleDate == DateTime.MinValue) ? "" : DateTimeEx.ToYYYYMMDDHHMM(dteSampleDate).Substring(0, 8)), LlFieldType.Date_yyyymmdd));
            llRet.Add(new LLDataItem("SampleTime",
                ReportSource.SelectSingleNode("CyvaRix/Data/SampleObtained/Time").InnerText));

            return llRet;
        } // End override method GetVariables


        /// <summary>
        /// Builds one list row. Position selects Section[Position] using XPath's 1-based index, so
        /// 0 matches no node and produces the example row.
        /// </summary>
        public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            LLDataItemCollection llRet = new LLDataItemCollection(LLDataItemCollectionType.Fields);
            // For Position 0, or for any index beyond the last section, xmlSection is null and
            // every text field below falls back to an empty string.
            XmlNode xmlSection = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" +
                Position.ToString() + "]");
            int intDec;
            // TryParse leaves intDec at 0 when the text is missing or not a number, so such a
            // section formats with 0 decimal places.
            Int32.TryParse(XmlNodeEx.SelectNodeTextOrReportError(xmlSection, "Decimals"), out intDec);

            // When a section exists, each of these children is read directly, so a Section built
            // without CreateNewFLPNode's full set of children would throw here.
            llRet.Add(new LLDataItem("Header", ((xmlSection == null) ? "" :
                xmlSection.SelectSingleNode("Header").InnerText)));
            llRet.Add(new LLDataItem("PARMCode", ((xmlSection == null) ? "" :
                xmlSection.SelectSingleNode("PARMCode").InnerText)));
            llRet.Add(new LLDataItem("PermitRequirement", ((xmlSection == null) ? "" :
                xmlSection.SelectSingleNode("PermitRequirement").InnerText)));
            llRet.Add(new LLDataItem("Units", ((xmlSection == null) ? "" :
                xmlSection.SelectSingleNode("Units").InnerText)));
            llRet.Add(new LLDataItem("StatisticalBaseCode", ((xmlSection == null) ? "" :
                xmlSection.SelectSingleNode("StatisticalBaseCode").InnerText)));
            llRet.Add(new LLDataItem("MonitoringFrequency", ((xmlSection == null) ? "" :
                xmlSection.SelectSingleNode("MonitoringFrequency").InnerText)));
            llRet.Add(new LLDataItem("DetectionLimit", ((xmlSection == null) ? "" :
                xmlSection.SelectSingleNode("DetectionLimit").InnerText)));
            llRet.Add(new LLDataItem("AnalysisMethod", ((xmlSection == null) ? "" :
                xmlSection.SelectSingleNode("AnalysisMethod").InnerText)));
            llRet.Add(new LLDataItem("SamplingEquipmentUsed", ((xmlSection == null) ? "" :
                xmlSection.SelectSingleNode("SamplingEquipmentUsed").InnerText)));
            llRet.Add(new LLDataItem("SamplesFiltered", ((xmlSection == null) ? "" :
                xmlSection.SelectSingleNode("SamplesFiltered").InnerText)));

            // The example row's Result is a numeric zero carrying intDec decimal places, so the
            // designer and an empty report show how values will be formatted.
            if (Position == 0)
            {
                // Position 0 is used to show the report option setting example
                TypedData tdSetting = new TypedData(0.0);
                tdSetting.DecimalPlaces = intDec;

                llRet.Add(new LLDataItem("Result", tdSetting.ToString(), LlFieldType.Numeric));
            } else
            {
                // Result starts as the section's no-data text, sent as plain text. It is replaced
                // by a numeric value only when the three names form a valid LP and the formula
                // returns a non-blank value.
                string strNoDataText = XmlNodeEx.SelectNodeTextOrReportError(xmlSection, "NoDataText");
                LLDataItem lliResult = new LLDataItem("Result", strNoDataText);
                if (xmlSection != null)
                {
                    string strFacName = XmlNodeEx.SelectNodeTextOrReportError(xmlSection, "FacName");
                    string strLocName = XmlNodeEx.SelectNodeTextOrReportError(xmlSection, "LocName");
                    string strParName = XmlNodeEx.SelectNodeTextOrReportError(xmlSection, "ParName");
                    // If dataLP.IsValidLP rejects the stored facility, location and parameter
                    // names, no formula is run and the no-data text stays.
                    if (dataLP.IsValidLP(strFacName, strLocName, strParName))
                    {
                        TypedData.GenericMethod intLTMethod = TypedData.GenericMethod.Default;
                        // A missing LessThanType node keeps the Default method; otherwise its
                        // stored text is mapped through ReportHelpers.GetGenericMethod.
                        XmlNode xmlLT = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType");
                        if (xmlLT != null)
                            intLTMethod = ReportHelpers.GetGenericMethod(xmlLT.InnerText);

                        // The context ties the formula to this section's names, the first-of-month
                        // report date and the chosen less-than method.
                        dataFormula.Context ctDataDef = new dataFormula.Context(
                            strFacName, strLocName, strParName,
                            ReportDate, intLTMethod, false);

                        // The formula text is the same for every section; only the context changes
                        // from row to row. A blank result keeps the no-data text in place.
                        ZendeLia.TypedData tdResult = dataFormula.GetValue("v_max(lp(~,~),0,264,0,0,-1e16)", ctDataDef, true, false);
                        if(!tdResult.IsBlank())
                        {
                            // The section's Decimals setting controls the printed precision of the
                            // value.
                            tdResult.DecimalPlaces = intDec;
                            lliResult = new LLDataItem("Result", tdResult.ToString(),
                                LlFieldType.Numeric);
                        }
                    } // End if valid LP
                } // End if xmlSection != null
                llRet.Add(lliResult);
            } // End if-else position = 0
            return llRet;
        } // End override method GetFields


        /// <summary>
        /// Returns one form, matching VerifyFormsCount, built from the map being printed and this
        /// report's ID.
        /// </summary>
        public override List<Form> GetVerifyForms(ReportMap Map)
        {
            return new List<Form>
            {
                new frmVerifyDateTime(Map, ReportID)
            };
        } // End override method GetVerifyForms


        /// <summary>
        /// Copies values from an older named-record collection into the current report source. Each
        /// target is overwritten only when both the XML node exists and the record name is present,
        /// so absent records leave the defaults from GetNewReportSource. blnRet is never changed,
        /// so every path that completes returns true.
        /// </summary>
        public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
        {
            bool blnRet = true;
            XmlNode xmlNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
            if (xmlNode != null)
            {
                XmlNode xmlChild = xmlNode.SelectSingleNode("LessThanType");
                if ((xmlChild != null) && OldReportSource.ContainsName("_LTType"))
                    xmlChild.InnerText = OldReportSource.GetRecByName("_LTType").Value;
                xmlChild = xmlNode.SelectSingleNode("PageSizePercent");
                if ((xmlChild != null) && OldReportSource.ContainsName("tPercent"))
                    xmlChild.InnerText = OldReportSource.GetRecByName("tPercent").Value;
                xmlChild = xmlNode.SelectSingleNode("PageXOffset");
                if ((xmlChild != null) && OldReportSource.ContainsName("tOffsetX"))
                    xmlChild.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
                xmlChild = xmlNode.SelectSingleNode("PageYOffset");
                if ((xmlChild != null) && OldReportSource.ContainsName("tOffsetY"))
                    xmlChild.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
                // The tRemark value is copied as-is; comments print later only if this text is
                // exactly "1".
                xmlChild = xmlNode.SelectSingleNode("AllowComments");
                if ((xmlChild != null) && OldReportSource.ContainsName("tRemark"))
                    xmlChild.InnerText = OldReportSource.GetRecByName("tRemark").Value;
            } // End if xmlNode != null

            xmlNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            if (xmlNode != null)
            {
                XmlNode xmlChild = xmlNode.SelectSingleNode("PermitNumber");
                if ((xmlChild != null) && OldReportSource.ContainsName("tPermit"))
                    xmlChild.InnerText = OldReportSource.GetRecByName("tPermit").Value;
                xmlChild = xmlNode.SelectSingleNode("County");
                if ((xmlChild != null) && OldReportSource.ContainsName("tCounty"))
                    xmlChild.InnerText = OldReportSource.GetRecByName("tCounty").Value;
                xmlChild = xmlNode.SelectSingleNode("FacilityName");
                if ((xmlChild != null) && OldReportSource.ContainsName("tFacility"))
                    xmlChild.InnerText = OldReportSource.GetRecByName("tFacility").Value;
                xmlChild = xmlNode.SelectSingleNode("PumpedBeforeSampling");
                if ((xmlChild != null) && OldReportSource.ContainsName("nPumped"))
                    xmlChild.InnerText = OldReportSource.GetRecByName("nPumped").Value;
                xmlChild = xmlNode.SelectSingleNode("WellType");
                if ((xmlChild != null) && OldReportSource.ContainsName("tWellType"))
                    xmlChild.InnerText = OldReportSource.GetRecByName("tWellType").Value;
                xmlChild = xmlNode.SelectSingleNode("WellIDNumber");
                if ((xmlChild != null) && OldReportSource.ContainsName("tWellNum"))
                    xmlChild.InnerText = OldReportSource.GetRecByName("tWellNum").Value;
                xmlChild = xmlNode.SelectSingleNode("Description");
                if ((xmlChild != null) && OldReportSource.ContainsName("tWellDesc"))
                    xmlChild.InnerText = OldReportSource.GetRecByName("tWellDesc").Value;
                xmlChild = xmlNode.SelectSingleNode("NameTitleOfficer");
                if ((xmlChild != null) && OldReportSource.ContainsName("tNameTitle"))
                    xmlChild.InnerText = OldReportSource.GetRecByName("tNameTitle").Value;
                xmlChild = xmlNode.SelectSingleNode("TelephoneNumber");
                if ((xmlChild != null) && OldReportSource.ContainsName("tTelephone"))
                    xmlChild.InnerText = OldReportSource.GetRecByName("tTelephone").Value;
            } // End if xmlNode != null

            XmlNode xmlSections = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");
            if (xmlSections != null)
            {
                string strFacName = FacName;
                int intTotalSections, intFormat;
                // A tSections value that does not parse gives 0, and the loop below then adds no
                // sections.
                Int32.TryParse(OldReportSource.GetRecByName("tSections").Value, out intTotalSections);

                for (int intSec = 1; intSec <= intTotalSections; intSec += 1)
                {
                    string strLocField = "";
                    string strParField = "";
                    // Old per-section records use a three-digit suffix; for example, section 7
                    // reads _Location.007 and _Parameter.007.
                    string strField = string.Format("_Location.{0:D3}", intSec);
                    if (OldReportSource.ContainsName(strField))
                        strLocField = OldReportSource.GetRecByName(strField).Value;
                    strField = string.Format("_Parameter.{0:D3}", intSec);
                    if (OldReportSource.ContainsName(strField))
                        strParField = OldReportSource.GetRecByName(strField).Value;

                    FLP flpCurrent = new FLP();
                    // The FLP gets only the names that the list type needs, and only when each of
                    // those names is non-empty; otherwise the default FLP() created above is used.
                    // For example, with ListType Location and an empty location field, the default
                    // FLP stays.
                    switch (ListType)
                    {
                        case ReportListType.Facility:
                            if (!string.IsNullOrEmpty(strFacName))
                                flpCurrent = new FLP(strFacName, "", "");
                            break;
                        case ReportListType.Location:
                            if (!string.IsNullOrEmpty(strFacName) && !string.IsNullOrEmpty(strLocField))
                                flpCurrent = new FLP(strFacName, strLocField, "");
                            break;
                        default:
                            if (!string.IsNullOrEmpty(strFacName) && !string.IsNullOrEmpty(strLocField) &&
                                !string.IsNullOrEmpty(strParField))
                                flpCurrent = new FLP(strFacName, strLocField, strParField);
                            break;
                    } // End switch

                    // The new section starts from CreateNewFLPNode's layout, so each child looked
                    // up below already exists and is overwritten in place.
                    XmlNode xmlCurrent = CreateNewFLPNode(flpCurrent);
                    strField = string.Format("_AltTxt.{0:D3}", intSec);
                    if (OldReportSource.ContainsName(strField))
                    {
                        XmlNode xmlChild = xmlCurrent.SelectSingleNode("NoDataText");
                        if (xmlChild != null)
                        {
                            xmlChild.InnerText = OldReportSource.GetRecByName(strField).Value;
                        } // End if xmlChild != null
                    } // End if ContainsName

                    strField = string.Format("_Format.{0:D3}", intSec);
                    if (OldReportSource.ContainsName(strField))
                    {
                        // A _Format value that does not parse is written as 0 decimals.
                        Int32.TryParse(OldReportSource.GetRecByName(strField).Value, out intFormat);

                        XmlNode xmlChild = xmlCurrent.SelectSingleNode("Decimals");
                        if (xmlChild != null)
                        {
                            xmlChild.InnerText = intFormat.ToString();
                        } // End if xmlChild != null
                    } // End if ContainsName

                    strField = string.Format("tHeader.{0:D3}", intSec);
                    if (OldReportSource.ContainsName(strField))
                    {
                        XmlNode xmlChild = xmlCurrent.SelectSingleNode("Header");
                        if (xmlChild != null)
                        {
                            xmlChild.InnerText = OldReportSource.GetRecByName(strField).Value;
                        } // End if xmlChild != null
                    } // End if ContainsName

                    strField = string.Format("tPermit.{0:D3}", intSec);
                    if (OldReportSource.ContainsName(strField))
                    {
                        XmlNode xmlChild = xmlCurrent.SelectSingleNode("PermitRequirement");
                        if (xmlChild != null)
                        {
                            xmlChild.InnerText = OldReportSource.GetRecByName(strField).Value;
                        } // End if xmlChild != null
                    } // End if ContainsName

                    strField = string.Format("tParmCode.{0:D3}", intSec);
                    if (OldReportSource.ContainsName(strField))
                    {
                        XmlNode xmlChild = xmlCurrent.SelectSingleNode("PARMCode");
                        if (xmlChild != null)
                        {
                            xmlChild.InnerText = OldReportSource.GetRecByName(strField).Value;
                        } // End if xmlChild != null
                    } // End if ContainsName

                    strField = string.Format("tUnits.{0:D3}", intSec);
                    if (OldReportSource.ContainsName(strField))
                    {
                        XmlNode xmlChild = xmlCurrent.SelectSingleNode("Units");
                        if (xmlChild != null)
                        {
                            xmlChild.InnerText = OldReportSource.GetRecByName(strField).Value;
                        } // End if xmlChild != null
                    } // End if ContainsName

                    strField = string.Format("tSampleType.{0:D3}", intSec);
                    if (OldReportSource.ContainsName(strField))
                    {
                        XmlNode xmlChild = xmlCurrent.SelectSingleNode("SampleType");
                        if (xmlChild != null)
                        {
                            xmlChild.InnerText = OldReportSource.GetRecByName(strField).Value;
                        } // End if xmlChild != null
                    } // End if ContainsName

                    strField = string.Format("tStatCode.{0:D3}", intSec);
                    if (OldReportSource.ContainsName(strField))
                    {
                        XmlNode xmlChild = xmlCurrent.SelectSingleNode("StatisticalBaseCode");
                        if (xmlChild != null)
                        {
                            xmlChild.InnerText = OldReportSource.GetRecByName(strField).Value;
                        } // End if xmlChild != null
                    } // End if ContainsName

                    strField = string.Format("tFreq.{0:D3}", intSec);
                    if (OldReportSource.ContainsName(strField))
                    {
                        XmlNode xmlChild = xmlCurrent.SelectSingleNode("MonitoringFrequency");
                        if (xmlChild != null)
                        {
                            xmlChild.InnerText = OldReportSource.GetRecByName(strField).Value;
                        } // End if xmlChild != null
                    } // End if ContainsName

                    strField = string.Format("tLimit.{0:D3}", intSec);
                    if (OldReportSource.ContainsName(strField))
                    {
                        XmlNode xmlChild = xmlCurrent.SelectSingleNode("DetectionLimit");
                        if (xmlChild != null)
                        {
                            xmlChild.InnerText = OldReportSource.GetRecByName(strField).Value;
                        } // End if xmlChild != null
                    } // End if ContainsName

                    strField = string.Format("tMethod.{0:D3}", intSec);
                    if (OldReportSource.ContainsName(strField))
                    {
                        XmlNode xmlChild = xmlCurrent.SelectSingleNode("AnalysisMethod");
                        if (xmlChild != null)
                        {
                            xmlChild.InnerText = OldReportSource.GetRecByName(strField).Value;
                        } // End if xmlChild != null
                    } // End if ContainsName

                    strField = string.Format("tEquip.{0:D3}", intSec);
                    if (OldReportSource.ContainsName(strField))
                    {
                        XmlNode xmlChild = xmlCurrent.SelectSingleNode("SamplingEquipmentUsed");
                        if (xmlChild != null)
                        {
                            xmlChild.InnerText = OldReportSource.GetRecByName(strField).Value;
                        } // End if xmlChild != null
                    } // End if ContainsName

                    strField = string.Format("tFiltered.{0:D3}", intSec);
                    if (OldReportSource.ContainsName(strField))
                    {
                        XmlNode xmlChild = xmlCurrent.SelectSingleNode("SamplesFiltered");
                        if (xmlChild != null)
                        {
                            xmlChild.InnerText = OldReportSource.GetRecByName(strField).Value;
                        } // End if xmlChild != null
                    } // End if ContainsName

                    // Sections are appended after any existing Section nodes, in old section
                    // order, so Section[n] in GetFields follows that same order.
                    xmlSections.AppendChild(xmlCurrent);
                } // End if intSec = 1 to intTotalSections
            } // End if XmlSections != null

            // The report-level remark and the sample date and time are copied last. The date text
            // is stored unchanged and is parsed only when GetVariables runs.
            xmlNode = ReportSource.SelectSingleNode("CyvaRix/Data/Comments/Comment");
            if ((xmlNode != null) && OldReportSource.ContainsName("_Remark"))
                xmlNode.InnerText = OldReportSource.GetRecByName("_Remark").Value;
            xmlNode = ReportSource.SelectSingleNode("CyvaRix/Data/SampleObtained/Date");
            if ((xmlNode != null) && OldReportSource.ContainsName("dSampleDate"))
                xmlNode.InnerText = OldReportSource.GetRecByName("dSampleDate").Value;
            xmlNode = ReportSource.SelectSingleNode("CyvaRix/Data/SampleObtained/Time");
            if ((xmlNode != null) && OldReportSource.ContainsName("tSampleTime"))
                xmlNode.InnerText = OldReportSource.GetRecByName("tSampleTime").Value;

            return blnRet;
        } // End override method ConvertReport
    } // End class
} // End namespace
