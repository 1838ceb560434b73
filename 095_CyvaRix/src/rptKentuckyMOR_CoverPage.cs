/*
 * Defines the Kentucky MOR cover sheet report on top of baseReport. The report keeps its data in
 * an XML document with a Properties section and a Data section. GetNewReportSource builds an empty
 * skeleton of that XML. The setup dialogs and ConvertReport fill it in, and GetVariables reads it
 * back as List & Label variables. DesignReport (the layout designer) and GetReportMap (printing)
 * both get their variables from GetVariables, so they see the same fields. The element names
 * created in GetNewReportSource must stay in step with the XPaths used in GetVariables and
 * ConvertReport.
 */
namespace CyvaRix
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;

    using combit.ListLabel20;

    using ZendeLia;

    /// <summary>
    /// Report plugin whose identity properties, setup forms, navigation regions and variable set
    /// are all fixed by overrides of baseReport members.
    /// </summary>
    public class rptKentuckyMOR_CoverPage : ZendeLia.baseReport
    {
        #region Properties
        public override string ReportState
        {
            get { return "KY"; }
        }

        public override string ReportDesc
        {
            // Also written into the Properties/ReportType element of a new report source, and
            // shown in the designer window title.
            get { return "Kentucky MOR Cover Sheet"; }
        }

        public override string ReportGroup
        {
            get { return ""; }
        }

        public override string ReportEditor
        {
            // Copied into the Properties/Editor element by GetNewReportSource.
            get { return "rptKentuckyMOR_CoverPage.dll"; }
        }

        public override object ReportType
        {
            // The enum value is boxed as object, so callers must cast it back to ReportTypeWater
            // to compare it.
            get { return (ZendeLia.ReportTypeWater)ReportTypeWater.Kentucky_MOR_CoverPage; }
        }

        public override int ReleaseNum
        {
            // Stored as text in Properties/ReleaseNumber when a new report source is created.
            get { return 2500; }
        }

        public override bool IsCustom
        {
            get { return false; }
        }

        public override bool IsListStyle
        {
            get { return false; }
        }

        public override System.Drawing.Size NavImageSize
        {
            // Before the 50-pixel WidthOffset is added, the frmGeneralProperties region in
            // GetNavigationRegions spans 1..299 by 1..399, which fits this 300x400 size.
            get { return new System.Drawing.Size(300, 400); }
        }

        public override byte[] GuidanceResource
        {
            get { return CyvaRix.Properties.Resources.Guidance; }
        }

        public override Image NavImageResource
        {
            get { return CyvaRix.Properties.Resources.NavImage; }
        }

        public override int VerifyFormsCount
        {
            // Must agree with the number of forms GetVerifyForms returns, which is one.
            get { return 1; }
        }
        #endregion

        #region Constructors
        public rptKentuckyMOR_CoverPage()
            : base()
        {
        }

        /// <summary>
        /// InitListLabel is passed unchanged to the base constructor.
        /// </summary>
        public rptKentuckyMOR_CoverPage(bool InitListLabel)
            : base(InitListLabel)
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// Builds new form instances on every call. The four form types are the same four names
        /// used as keys in GetNavigationRegions and GetToolTip.
        /// </summary>
        public override List<Object> GetSetupDialogs()
        {
            List<Object> SetupDialogs = new List<object>();

            SetupDialogs.Add(new frmGeneralProperties());
            SetupDialogs.Add(new frmGeneralInformation());
            SetupDialogs.Add(new frmOperators());
            SetupDialogs.Add(new frmPlantInfo());

            return SetupDialogs;
        }

        /// <summary>
        /// Maps each setup form name to the areas of the navigation image that open it. Every x
        /// coordinate is shifted right by WidthOffset, while y values are used as given.
        /// </summary>
        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            // Added to both x values of every rectangle. For example, frmGeneralInformation's x
            // range of 17..284 becomes 67..334.
            int WidthOffset = 50;
            Dictionary<string, Rectangle[]> Regions = new Dictionary<string, Rectangle[]>();

            // Dictionary.Add throws on a duplicate key, so each form name may appear only once
            // here.
            Regions.Add("frmGeneralInformation", new Rectangle[] { 
                RectangleFromPoints(
                    new Point(17 + WidthOffset, 109), 
                    new Point(284 + WidthOffset, 147)) 
            });

            Regions.Add("frmOperators", new Rectangle[] { 
                RectangleFromPoints(
                    new Point(17 + WidthOffset, 154), 
                    new Point(284 + WidthOffset, 197)) 
            });
            
            // Covers y 207..268, just below the operators band (154..197). There is a small gap
            // between the two bands.
            Regions.Add("frmPlantInfo", new Rectangle[] { 
                RectangleFromPoints(
                    new Point(17 + WidthOffset, 207), 
                    new Point(284 + WidthOffset, 268)) 
            });

            // This region covers almost the whole image, so it overlaps the three smaller bands
            // above. Which region wins a click depends on how the caller searches the dictionary.
            Regions.Add("frmGeneralProperties", new Rectangle[] { 
                RectangleFromPoints(
                    new Point(1 + WidthOffset, 1), 
                    new Point(299 + WidthOffset, 399)) 
            });

            return Regions;
        }

        /// <summary>
        /// The text is chosen from PageName alone. A name not listed below is returned unchanged as
        /// its own tooltip.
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
                case "frmOperators":
                    ToolTip = "Operator(s) Responsible / In-Charge";
                    break;
                case "frmPlantInfo":
                    ToolTip = "Treatment Plants Complete";
                    break;
            }

            return ToolTip;
        }

        /// <summary>
        /// Creates a blank report source: a root element holding Properties (report type, release,
        /// editor, template) and Data (four sections). Every field is pre-created as an empty
        /// element so that later XPath lookups always find a node.
        /// </summary>
        public override XmlDocument GetNewReportSource()
        {
            XmlDocument ReportSource = new XmlDocument();
            XmlNode xmlRoot, xmlProperties, xmlSubProp, xmlData, xmlGenProp, xmlValue;

            // The root name is the first step of every XPath in GetVariables and ConvertReport,
            // such as "CyvaRix/Data/PlantInfo/MailedDate".
            xmlRoot = ReportSource.CreateElement("CyvaRix");
            xmlProperties = ReportSource.CreateElement("Properties");

            xmlValue = ReportSource.CreateElement("ReportType");
            xmlValue.InnerText = ReportDesc;
            xmlProperties.AppendChild(xmlValue);

            xmlValue = ReportSource.CreateElement("ReleaseNumber");
            xmlValue.InnerText = ReleaseNum.ToString();
            xmlProperties.AppendChild(xmlValue);

            xmlValue = ReportSource.CreateElement("Editor");
            xmlValue.InnerText = ReportEditor;
            xmlProperties.AppendChild(xmlValue);

            // The layout file name stored with the report. DesignReport and GetReportMap build the
            // path to the layout from GetTemplate().
            xmlValue = ReportSource.CreateElement("Template");
            xmlValue.InnerText = "rptKentuckyMOR_CoverPage.lst";
            xmlProperties.AppendChild(xmlValue);

            xmlRoot.AppendChild(xmlProperties);

            xmlData = ReportSource.CreateElement("Data");
            
            xmlGenProp = ReportSource.CreateElement("GeneralProperties");

            // Defaults of 100 percent size and zero offsets. ConvertReport overwrites them when
            // the old source has tPercent, tOffsetX or tOffsetY.
            xmlSubProp = ReportSource.CreateElement("PageSizePercent");
            xmlSubProp.InnerText = "100";
            xmlGenProp.AppendChild(xmlSubProp);

            xmlSubProp = ReportSource.CreateElement("PageXOffset");
            xmlSubProp.InnerText = "0";
            xmlGenProp.AppendChild(xmlSubProp);

            xmlSubProp = ReportSource.CreateElement("PageYOffset");
            xmlSubProp.InnerText = "0";
            xmlGenProp.AppendChild(xmlSubProp);

            xmlData.AppendChild(xmlGenProp);

            // General Information
            xmlGenProp = ReportSource.CreateElement("GeneralInformation");
            // Empty elements give an InnerText of "", so GetVariables passes blank strings rather
            // than failing on a null node.
            xmlGenProp.AppendChild(ReportSource.CreateElement("PWSID"));
            xmlGenProp.AppendChild(ReportSource.CreateElement("PlantID"));
            xmlGenProp.AppendChild(ReportSource.CreateElement("PWSName"));
            xmlGenProp.AppendChild(ReportSource.CreateElement("AgencyInt"));
            xmlGenProp.AppendChild(ReportSource.CreateElement("SourceName"));
            xmlGenProp.AppendChild(ReportSource.CreateElement("PlantName"));
            xmlGenProp.AppendChild(ReportSource.CreateElement("PlantClass"));
            xmlGenProp.AppendChild(ReportSource.CreateElement("DistClass"));
            xmlGenProp.AppendChild(ReportSource.CreateElement("County"));
            xmlData.AppendChild(xmlGenProp);

            // Operators
            xmlGenProp = ReportSource.CreateElement("Operators");
            // Four operator slots, each holding a class, a certificate number and a name. The
            // numeric suffixes 1 to 4 match the variable names in GetVariables and the old record
            // names in ConvertReport.
            xmlGenProp.AppendChild(ReportSource.CreateElement("Class1"));
            xmlGenProp.AppendChild(ReportSource.CreateElement("CertNumber1"));
            xmlGenProp.AppendChild(ReportSource.CreateElement("Name1"));
            xmlGenProp.AppendChild(ReportSource.CreateElement("Class2"));
            xmlGenProp.AppendChild(ReportSource.CreateElement("CertNumber2"));
            xmlGenProp.AppendChild(ReportSource.CreateElement("Name2"));
            xmlGenProp.AppendChild(ReportSource.CreateElement("Class3"));
            xmlGenProp.AppendChild(ReportSource.CreateElement("CertNumber3"));
            xmlGenProp.AppendChild(ReportSource.CreateElement("Name3"));
            xmlGenProp.AppendChild(ReportSource.CreateElement("Class4"));
            xmlGenProp.AppendChild(ReportSource.CreateElement("CertNumber4"));
            xmlGenProp.AppendChild(ReportSource.CreateElement("Name4"));
            xmlData.AppendChild(xmlGenProp);

            // Plant Info
            xmlGenProp = ReportSource.CreateElement("PlantInfo");
            // Apart from holding fields for display, this section stores two
            // facility/location/parameter triples (Wash* and Raw*). GetVariables uses them to
            // compute BackwashPercent.
            xmlGenProp.AppendChild(ReportSource.CreateElement("DesignCapacity"));
            xmlGenProp.AppendChild(ReportSource.CreateElement("FiltrationType"));
            xmlGenProp.AppendChild(ReportSource.CreateElement("FiltrationRate"));
            xmlGenProp.AppendChild(ReportSource.CreateElement("WashFacName"));
            xmlGenProp.AppendChild(ReportSource.CreateElement("WashLocName"));
            xmlGenProp.AppendChild(ReportSource.CreateElement("WashParName"));
            xmlGenProp.AppendChild(ReportSource.CreateElement("RawFacName"));
            xmlGenProp.AppendChild(ReportSource.CreateElement("RawLocName"));
            xmlGenProp.AppendChild(ReportSource.CreateElement("RawParName"));
            // Left empty, so DateTime.TryParse in GetVariables fails and MailedDate prints blank
            // until a date is entered.
            xmlGenProp.AppendChild(ReportSource.CreateElement("MailedDate"));
            xmlGenProp.AppendChild(ReportSource.CreateElement("FlocDate"));
            xmlGenProp.AppendChild(ReportSource.CreateElement("SettlingDate"));
            xmlData.AppendChild(xmlGenProp);

            // Add it all to the end 
            xmlRoot.AppendChild(xmlData);
            // The root is attached only after it is fully built, which gives the document its
            // single root element.
            ReportSource.AppendChild(xmlRoot);

            return ReportSource;
        }

        /// <summary>
        /// Opens the List &amp; Label designer on this report's template. Sample variables cover
        /// the current month, from its first day to today. Nothing happens when ReportSource is
        /// null.
        /// </summary>
        public override void DesignReport(IntPtr WindowHandle)
        {
            if (this.ReportSource != null)
            {
                string Path = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
                // Templates are looked up in an "lst" folder next to the executable, not in the
                // working directory.
                string FileName = System.IO.Path.Combine(Path, "lst", GetTemplate());

                // A missing template is logged and reported to the user. The designer is never
                // opened and the side files are not deleted.
                if (File.Exists(FileName))
                {
                    try
                    {
                        // The wait cursor is reset in both the try and the catch paths. The
                        // finally block only deletes files and does not touch the cursor.
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;

                        // Both dates are fixed: the first day of the current month and today. The
                        // designer previews with live GetVariables output, including the
                        // BackwashPercent lookup.
                        LLDataItemCollection ReportVariables = this.GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);

                        // Variables must be registered with LL before LlDefineLayout so that they
                        // appear in the designer's variable list.
                        this.AddVariablesToLL(ReportVariables, this.LL);

                        // Blocks until the designer closes. WindowHandle becomes the designer's
                        // parent window, and the title is built from ReportDesc.
                        LL.Core.LlDefineLayout(WindowHandle,
                                               string.Format("Operator10® Reporting - {0}", this.ReportDesc),
                                               combit.ListLabel20.LlProject.List, FileName);

                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                    catch (Exception e)
                    {
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;

                        // A user abort also ends the List & Label job explicitly before the error
                        // filter below runs.
                        if (e is LL_User_Aborted_Exception)
                        {
                            LL.Core.LlPrintAbort();
                        }

                        // Aborts, license violations and missing entry points are swallowed
                        // silently. Any other exception is shown to the user, with the template
                        // path using forward slashes.
                        if (!((e is LL_User_Aborted_Exception) || 
                              (e is LL_LicenseViolation_Exception) ||
                              (e is EntryPointNotFoundException)))
                        {
                            ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print,
                                                            FileName.Replace('\\', '/')), e);
                        }
                    }
                    finally
                    {
                        // Runs on success and on failure. It removes files that share the
                        // template's name but have these four extensions. File.Delete does not
                        // throw when a file is absent.
                        File.Delete(System.IO.Path.ChangeExtension(FileName, ".~lst"));
                        File.Delete(System.IO.Path.ChangeExtension(FileName, ".lsp"));
                        File.Delete(System.IO.Path.ChangeExtension(FileName, ".lsv"));
                        File.Delete(System.IO.Path.ChangeExtension(FileName, ".ll"));
                    }
                }
                else
                {
                    // The log line starts with a timestamp and a tab, matching the other
                    // ErrorHandler.WriteError entries.
                    ErrorHandler.WriteError(string.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, FileName));
                    ErrorHandler.Show(string.Format("Cannot find the template file: {0}", FileName), "Cannot Print Report", null);
                }                
            }
        }

        /// <summary>
        /// Builds the print map for one report month. A map named after the report is always
        /// returned; it carries no template or variables when ReportSource is null.
        /// </summary>
        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            ReportMap Map = new ReportMap(this.ReportName);

            if (this.ReportSource != null)
            {
                // The report date is always snapped to the first of its month, so any day in a
                // month gives the same variables. An unset (default) date means the first of the
                // current month.
                ReportDate = (ReportDate == default(DateTime)) ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);  
                // An unset print date means today, and it is not snapped. For example, a date on
                // the 15th stays on the 15th.
                PrintDate = (PrintDate == default(DateTime)) ? DateTime.Today : PrintDate;

                try
                {
                    string FileName = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst", this.GetTemplate());

                    // The template path is set without checking that the file exists. If
                    // GetVariables then throws, the map keeps this path but has no variables, and
                    // the error is only logged.
                    Map.SetLSTPath(FileName);
                    Map.AddVariables(this.GetVariables(ReportDate, PrintDate));
                }
                catch (Exception e)
                {
                    ErrorHandler.WriteError(string.Format("Error in rptKentuckyMOR_CoverPage::GetReportMap() - {0}", e.ToString()));
                }
            }

            return Map;
        }

        /// <summary>
        /// Reads every field of the report source into List &amp; Label variables, in a fixed
        /// order, and adds the computed BackwashPercent. Each XPath must resolve, because a missing
        /// element yields null and InnerText then throws.
        /// </summary>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            LLDataItemCollection CoverPageVars = new LLDataItemCollection(LLDataItemCollectionType.Variables);

            // ToYYYYMMDDHHMM gives a 12-character yyyyMMddHHmm string. Substring(0, 8) keeps only
            // the yyyyMMdd part that Date_yyyyMMdd expects.
            CoverPageVars.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8), LlFieldType.Date_yyyyMMdd));
            CoverPageVars.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date_yyyyMMdd));
            // Text fields are passed as raw strings with no type, so a blank element gives an
            // empty variable.
            CoverPageVars.Add(new LLDataItem("PWSID", this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PWSID").InnerText));
            CoverPageVars.Add(new LLDataItem("PlantID", this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PlantID").InnerText));
            CoverPageVars.Add(new LLDataItem("PWSName", this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PWSName").InnerText));
            CoverPageVars.Add(new LLDataItem("AgencyInt", this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/AgencyInt").InnerText));
            CoverPageVars.Add(new LLDataItem("SourceName", this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/SourceName").InnerText));
            CoverPageVars.Add(new LLDataItem("PlantName", this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PlantName").InnerText));
            CoverPageVars.Add(new LLDataItem("PlantClass", this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PlantClass").InnerText));
            CoverPageVars.Add(new LLDataItem("DistClass", this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/DistClass").InnerText));
            CoverPageVars.Add(new LLDataItem("County", this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/County").InnerText));

            CoverPageVars.Add(new LLDataItem("Class1", this.ReportSource.SelectSingleNode("CyvaRix/Data/Operators/Class1").InnerText));
            CoverPageVars.Add(new LLDataItem("CertNumber1", this.ReportSource.SelectSingleNode("CyvaRix/Data/Operators/CertNumber1").InnerText));
            CoverPageVars.Add(new LLDataItem("Name1", this.ReportSource.SelectSingleNode("CyvaRix/Data/Operators/Name1").InnerText));
            CoverPageVars.Add(new LLDataItem("Class2", this.ReportSource.SelectSingleNode("CyvaRix/Data/Operators/Class2").InnerText));
            CoverPageVars.Add(new LLDataItem("CertNumber2", this.ReportSource.SelectSingleNode("CyvaRix/Data/Operators/CertNumber2").InnerText));
            CoverPageVars.Add(new LLDataItem("Name2", this.ReportSource.SelectSingleNode("CyvaRix/Data/Operators/Name2").InnerText));
            CoverPageVars.Add(new LLDataItem("Class3", this.ReportSource.SelectSingleNode("CyvaRix/Data/Operators/Class3").InnerText));
            CoverPageVars.Add(new LLDataItem("CertNumber3", this.ReportSource.SelectSingleNode("CyvaRix/Data/Operators/CertNumber3").InnerText));
            CoverPageVars.Add(new LLDataItem("Name3", this.ReportSource.SelectSingleNode("CyvaRix/Data/Operators/Name3").InnerText));
            CoverPageVars.Add(new LLDataItem("Class4", this.ReportSource.SelectSingleNode("CyvaRix/Data/Operators/Class4").InnerText));
            CoverPageVars.Add(new LLDataItem("CertNumber4", this.ReportSource.SelectSingleNode("CyvaRix/Data/Operators/CertNumber4").InnerText));
            CoverPageVars.Add(new LLDataItem("Name4", this.ReportSource.SelectSingleNode("CyvaRix/Data/Operators/Name4").InnerText));

            CoverPageVars.Add(new LLDataItem("DesignCapacity", this.ReportSource.SelectSingleNode("CyvaRix/Data/PlantInfo/DesignCapacity").InnerText));
            CoverPageVars.Add(new LLDataItem("FiltrationType", this.ReportSource.SelectSingleNode("CyvaRix/Data/PlantInfo/FiltrationType").InnerText));
            CoverPageVars.Add(new LLDataItem("FiltrationRate", this.ReportSource.SelectSingleNode("CyvaRix/Data/PlantInfo/FiltrationRate").InnerText));

            // MailedDate is the only stored date that is parsed. FlocDate and SettlingDate below
            // are passed as plain text.
            DateTime MailedDate;

            // DateTime.TryParse uses the current culture. This matches ConvertReport, which writes
            // the value with ToShortDateString in the same culture.
            if (DateTime.TryParse(this.ReportSource.SelectSingleNode("CyvaRix/Data/PlantInfo/MailedDate").InnerText, out MailedDate) == true)
            {
                // DateTime.MinValue counts as "no date" and gives an empty date variable, the same
                // as text that does not parse.
                if (MailedDate != DateTime.MinValue)
                {
                    CoverPageVars.Add(new LLDataItem("MailedDate", DateTimeEx.ToYYYYMMDDHHMM(MailedDate).Substring(0, 8), LlFieldType.Date_yyyyMMdd));
                }
                else
                {
                    CoverPageVars.Add(new LLDataItem("MailedDate", "", LlFieldType.Date_yyyyMMdd));
                }
            }
            else
            {
                CoverPageVars.Add(new LLDataItem("MailedDate", "", LlFieldType.Date_yyyyMMdd));
            }

            CoverPageVars.Add(new LLDataItem("FlocDate", this.ReportSource.SelectSingleNode("CyvaRix/Data/PlantInfo/FlocDate").InnerText));
            CoverPageVars.Add(new LLDataItem("SettlingDate", this.ReportSource.SelectSingleNode("CyvaRix/Data/PlantInfo/SettlingDate").InnerText));

            // Both values start blank, so BackwashPercent falls through to "" whenever a lookup is
            // skipped or returns nothing.
            TypedData BWasher = new TypedData(TypedData.Blank);
            TypedData Filt = new TypedData(TypedData.Blank);

            string WashFacName = this.ReportSource.SelectSingleNode("CyvaRix/Data/PlantInfo/WashFacName").InnerText;
            string WashLocName = this.ReportSource.SelectSingleNode("CyvaRix/Data/PlantInfo/WashLocName").InnerText;
            string WashParName = this.ReportSource.SelectSingleNode("CyvaRix/Data/PlantInfo/WashParName").InnerText;

            string RawFacName = this.ReportSource.SelectSingleNode("CyvaRix/Data/PlantInfo/RawFacName").InnerText;
            string RawLocName = this.ReportSource.SelectSingleNode("CyvaRix/Data/PlantInfo/RawLocName").InnerText;
            string RawParName = this.ReportSource.SelectSingleNode("CyvaRix/Data/PlantInfo/RawParName").InnerText;

            // The percentage is computed only if dataLP.IsValidLP accepts both triples. If either
            // is rejected, the variable is added as "" without any formula evaluation.
            if (dataLP.IsValidLP(WashFacName, WashLocName, WashParName) && dataLP.IsValidLP(RawFacName, RawLocName, RawParName))
            {
                // The context binds the formula to the washer facility, location and parameter, at
                // the month given by ReportDate.
                dataFormula.Context Context = new dataFormula.Context(WashFacName, WashLocName, WashParName, ReportDate,
                                                                      TypedData.GenericMethod.Default | TypedData.GenericMethod.Default |
                                                                      TypedData.GenericMethod.Default | TypedData.GenericMethod.Default);

                // The same formula text is evaluated against each context. Only the bound location
                // and parameter differ between the two calls.
                BWasher = dataFormula.GetValue("m_sum(lp(~,~),0)", Context, true, false);

                Context = new dataFormula.Context(RawFacName, RawLocName, RawParName, ReportDate,
                                                  TypedData.GenericMethod.Default | TypedData.GenericMethod.Default |
                                                  TypedData.GenericMethod.Default | TypedData.GenericMethod.Default);

                Filt = dataFormula.GetValue("m_sum(lp(~,~),0)", Context, true, false);

                // Both results must exist and be non-blank before dividing; otherwise the variable
                // is "".
                if (BWasher != null && Filt != null && !BWasher.IsBlank() && !Filt.IsBlank())
                {
                    // Backwash is divided by the raw-water value and scaled to a percentage. For
                    // example, values of 1.5 and 30 give 1.5 / 30 * 100 = 5.
                    TypedData Percent = new TypedData(((BWasher.Value / Filt) * 100));

                    if (Percent != null)
                    {
                        // One decimal place is set on the result before it is turned into text.
                        Percent.DecimalPlaces = 1;
                        CoverPageVars.Add(new LLDataItem("BackwashPercent", Percent.IsBlank() == true ? "" : Percent.ToString()));
                    }
                    else
                    {
                        CoverPageVars.Add(new LLDataItem("BackwashPercent", ""));
                    }
                }
                else
                {
                    CoverPageVars.Add(new LLDataItem("BackwashPercent", ""));
                }
            }
            else
            {
                CoverPageVars.Add(new LLDataItem("BackwashPercent", ""));
            }

            return CoverPageVars;
        }

        /// <summary>
        /// Copies values from an older record collection into the current XML, mapping each old
        /// record name to one element. A field changes only when both its element and its old
        /// record exist; otherwise it keeps its current value. The method always returns true.
        /// </summary>
        public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
        {
            bool Result = true;
            XmlNode xmlSubNode, xmlGenInfo;
            
            // Each section is looked up separately, so a missing section skips only its own
            // fields.
            xmlSubNode = this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");

            if (xmlSubNode != null)
            {
                XmlNode xmlGenProp = xmlSubNode.SelectSingleNode("PageSizePercent");

                if (xmlGenProp != null && OldReportSource.ContainsName("tPercent"))
                {
                    // Old values are copied as text without checks, so whatever the old record
                    // holds ends up in the field.
                    xmlGenProp.InnerText = OldReportSource.GetRecByName("tPercent").Value;
                }

                xmlGenProp = xmlSubNode.SelectSingleNode("PageXOffset");

                if (xmlGenProp != null && OldReportSource.ContainsName("tOffsetX"))
                {
                    xmlGenProp.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
                }

                xmlGenProp = xmlSubNode.SelectSingleNode("PageYOffset");

                if (xmlGenProp != null && OldReportSource.ContainsName("tOffsetY"))
                {
                    xmlGenProp.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
                }
            }

            xmlGenInfo = this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");

            if (xmlGenInfo != null)
            {
                XmlNode xmlSubGenInfo = xmlGenInfo.SelectSingleNode("PWSID");

                if (xmlSubGenInfo != null && OldReportSource.ContainsName("tPWSID"))
                {
                    xmlSubGenInfo.InnerText = OldReportSource.GetRecByName("tPWSID").Value;
                }

                xmlSubGenInfo = xmlGenInfo.SelectSingleNode("PlantID");

                if (xmlSubGenInfo != null && OldReportSource.ContainsName("tPlantID"))
                {
                    xmlSubGenInfo.InnerText = OldReportSource.GetRecByName("tPlantID").Value;
                }

                xmlSubGenInfo = xmlGenInfo.SelectSingleNode("PWSName");

                if (xmlSubGenInfo != null && OldReportSource.ContainsName("tPWSName"))
                {
                    xmlSubGenInfo.InnerText = OldReportSource.GetRecByName("tPWSName").Value;
                }

                xmlSubGenInfo = xmlGenInfo.SelectSingleNode("AgencyInt");

                if (xmlSubGenInfo != null && OldReportSource.ContainsName("tAgencyInt"))
                {
                    xmlSubGenInfo.InnerText = OldReportSource.GetRecByName("tAgencyInt").Value;
                }

                xmlSubGenInfo = xmlGenInfo.SelectSingleNode("SourceName");

                if (xmlSubGenInfo != null && OldReportSource.ContainsName("tSourceName"))
                {
                    xmlSubGenInfo.InnerText = OldReportSource.GetRecByName("tSourceName").Value;
                }

                xmlSubGenInfo = xmlGenInfo.SelectSingleNode("PlantName");

                if (xmlSubGenInfo != null && OldReportSource.ContainsName("tPlantName"))
                {
                    xmlSubGenInfo.InnerText = OldReportSource.GetRecByName("tPlantName").Value;
                }

                xmlSubGenInfo = xmlGenInfo.SelectSingleNode("PlantClass");

                if (xmlSubGenInfo != null && OldReportSource.ContainsName("tPlantClass"))
                {
                    xmlSubGenInfo.InnerText = OldReportSource.GetRecByName("tPlantClass").Value;
                }

                xmlSubGenInfo = xmlGenInfo.SelectSingleNode("DistClass");

                if (xmlSubGenInfo != null && OldReportSource.ContainsName("tDistClass"))
                {
                    xmlSubGenInfo.InnerText = OldReportSource.GetRecByName("tDistClass").Value;
                }

                xmlSubGenInfo = xmlGenInfo.SelectSingleNode("County");

                if (xmlSubGenInfo != null && OldReportSource.ContainsName("tCounty"))
                {
                    xmlSubGenInfo.InnerText = OldReportSource.GetRecByName("tCounty").Value;
                }
            }

            xmlSubNode = this.ReportSource.SelectSingleNode("CyvaRix/Data/Operators");

            if (xmlSubNode != null)
            {
                XmlNode xmlSubGenInfo = xmlSubNode.SelectSingleNode("Class1");

                if (xmlSubGenInfo != null && OldReportSource.ContainsName("tClass1"))
                {
                    xmlSubGenInfo.InnerText = OldReportSource.GetRecByName("tClass1").Value;
                }

                // The old record names use "CertNum", while the element names use "CertNumber".
                xmlSubGenInfo = xmlSubNode.SelectSingleNode("CertNumber1");

                if (xmlSubGenInfo != null && OldReportSource.ContainsName("tCertNum1"))
                {
                    xmlSubGenInfo.InnerText = OldReportSource.GetRecByName("tCertNum1").Value;
                }

                xmlSubGenInfo = xmlSubNode.SelectSingleNode("Name1");

                if (xmlSubGenInfo != null && OldReportSource.ContainsName("tName1"))
                {
                    xmlSubGenInfo.InnerText = OldReportSource.GetRecByName("tName1").Value;
                }

                xmlSubGenInfo = xmlSubNode.SelectSingleNode("Class2");

                if (xmlSubGenInfo != null && OldReportSource.ContainsName("tClass2"))
                {
                    xmlSubGenInfo.InnerText = OldReportSource.GetRecByName("tClass2").Value;
                }

                xmlSubGenInfo = xmlSubNode.SelectSingleNode("CertNumber2");

                if (xmlSubGenInfo != null && OldReportSource.ContainsName("tCertNum2"))
                {
                    xmlSubGenInfo.InnerText = OldReportSource.GetRecByName("tCertNum2").Value;
                }

                xmlSubGenInfo = xmlSubNode.SelectSingleNode("Name2");

                if (xmlSubGenInfo != null && OldReportSource.ContainsName("tName2"))
                {
                    xmlSubGenInfo.InnerText = OldReportSource.GetRecByName("tName2").Value;
                }

                xmlSubGenInfo = xmlSubNode.SelectSingleNode("Class3");

                if (xmlSubGenInfo != null && OldReportSource.ContainsName("tClass3"))
                {
                    xmlSubGenInfo.InnerText = OldReportSource.GetRecByName("tClass3").Value;
                }

                xmlSubGenInfo = xmlSubNode.SelectSingleNode("CertNumber3");

                if (xmlSubGenInfo != null && OldReportSource.ContainsName("tCertNum3"))
                {
                    xmlSubGenInfo.InnerText = OldReportSource.GetRecByName("tCertNum3").Value;
                }

                xmlSubGenInfo = xmlSubNode.SelectSingleNode("Name3");

                if (xmlSubGenInfo != null && OldReportSource.ContainsName("tName3"))
                {
                    xmlSubGenInfo.InnerText = OldReportSource.GetRecByName("tName3").Value;
                }

                xmlSubGenInfo = xmlSubNode.SelectSingleNode("Class4");

                if (xmlSubGenInfo != null && OldReportSource.ContainsName("tClass4"))
                {
                    xmlSubGenInfo.InnerText = OldReportSource.GetRecByName("tClass4").Value;
                }

                xmlSubGenInfo = xmlSubNode.SelectSingleNode("CertNumber4");

                if (xmlSubGenInfo != null && OldReportSource.ContainsName("tCertNum4"))
                {
                    xmlSubGenInfo.InnerText = OldReportSource.GetRecByName("tCertNum4").Value;
                }

                xmlSubGenInfo = xmlSubNode.SelectSingleNode("Name4");

                if (xmlSubGenInfo != null && OldReportSource.ContainsName("tName4"))
                {
                    xmlSubGenInfo.InnerText = OldReportSource.GetRecByName("tName4").Value;
                }
            }

            xmlSubNode = this.ReportSource.SelectSingleNode("CyvaRix/Data/PlantInfo");

            if (xmlSubNode != null)
            {
                XmlNode xmlSubPlantInfo = xmlSubNode.SelectSingleNode("DesignCapacity");

                if (xmlSubPlantInfo != null && OldReportSource.ContainsName("tDesignCap"))
                {
                    xmlSubPlantInfo.InnerText = OldReportSource.GetRecByName("tDesignCap").Value;
                }

                xmlSubPlantInfo = xmlSubNode.SelectSingleNode("FiltrationType");

                if (xmlSubPlantInfo != null && OldReportSource.ContainsName("tFiltType"))
                {
                    xmlSubPlantInfo.InnerText = OldReportSource.GetRecByName("tFiltType").Value;
                }

                xmlSubPlantInfo = xmlSubNode.SelectSingleNode("FiltrationRate");

                if (xmlSubPlantInfo != null && OldReportSource.ContainsName("tFiltRate"))
                {
                    xmlSubPlantInfo.InnerText = OldReportSource.GetRecByName("tFiltRate").Value;
                }

                xmlSubPlantInfo = xmlSubNode.SelectSingleNode("WashFacName");

                // The old source stores no facility record here. WashFacName is set to the FacName
                // argument, and only when a "_WashPar" record is present.
                if (xmlSubPlantInfo != null && OldReportSource.ContainsName("_WashPar"))
                {
                    xmlSubPlantInfo.InnerText = FacName;
                }

                xmlSubPlantInfo = xmlSubNode.SelectSingleNode("WashLocName");

                if (xmlSubPlantInfo != null && OldReportSource.ContainsName("_WashLoc"))
                {
                    xmlSubPlantInfo.InnerText = OldReportSource.GetRecByName("_WashLoc").Value;
                }

                xmlSubPlantInfo = xmlSubNode.SelectSingleNode("WashParName");

                if (xmlSubPlantInfo != null && OldReportSource.ContainsName("_WashPar"))
                {
                    xmlSubPlantInfo.InnerText = OldReportSource.GetRecByName("_WashPar").Value;
                }

                xmlSubPlantInfo = xmlSubNode.SelectSingleNode("RawFacName");

                if (xmlSubPlantInfo != null && OldReportSource.ContainsName("_RawPar"))
                {
                    // As with the washer triple, RawFacName takes FacName when a "_RawPar" record
                    // exists.
                    xmlSubPlantInfo.InnerText = FacName;
                }

                xmlSubPlantInfo = xmlSubNode.SelectSingleNode("RawLocName");

                if (xmlSubPlantInfo != null && OldReportSource.ContainsName("_RawLoc"))
                {
                    xmlSubPlantInfo.InnerText = OldReportSource.GetRecByName("_RawLoc").Value;
                }

                xmlSubPlantInfo = xmlSubNode.SelectSingleNode("RawParName");

                if (xmlSubPlantInfo != null && OldReportSource.ContainsName("_RawPar"))
                {
                    xmlSubPlantInfo.InnerText = OldReportSource.GetRecByName("_RawPar").Value;
                }

                xmlSubPlantInfo = xmlSubNode.SelectSingleNode("MailedDate");

                if (xmlSubPlantInfo != null && OldReportSource.ContainsName("dMailDate"))
                {
                    // The old value goes through the ToDateTime extension and is stored as a
                    // current-culture short date. GetVariables parses it back with
                    // DateTime.TryParse.
                    string MD = OldReportSource.GetRecByName("dMailDate").Value;
                    xmlSubPlantInfo.InnerText = MD.ToDateTime().ToShortDateString();
                }

                xmlSubPlantInfo = xmlSubNode.SelectSingleNode("FlocDate");

                // Flocculation and settling dates are copied verbatim with no date conversion,
                // matching how GetVariables passes them through as text.
                if (xmlSubPlantInfo != null && OldReportSource.ContainsName("tFlocDate"))
                {
                    xmlSubPlantInfo.InnerText = OldReportSource.GetRecByName("tFlocDate").Value;
                }

                xmlSubPlantInfo = xmlSubNode.SelectSingleNode("SettlingDate");

                if (xmlSubPlantInfo != null && OldReportSource.ContainsName("tSetlDate"))
                {
                    xmlSubPlantInfo.InnerText = OldReportSource.GetRecByName("tSetlDate").Value;
                }
            }

            return Result;
        }

        /// <summary>
        /// Returns one date-verification form bound to the print map, which matches
        /// VerifyFormsCount.
        /// </summary>
        public override List<Form> GetVerifyForms(ReportMap Map)
        {
            return new List<Form>
            { 
                new frmVerifyDates(Map) 
            };
        }
        #endregion
    }
}
