/*
 * Builds a monthly daily-withdrawal report over five data columns and feeds it to the List & Label
 * engine. GetNewReportSource creates the XML report source; every other method reads the same
 * element paths, the setup forms edit it, and ConvertReport fills it from an older name/value
 * record collection. GetReportMap normalizes the dates, calls LoadDataArrays to cache one daily
 * array per column, adds variables from GetVariables, and adds one field row per day from
 * GetFields, which reads that cache. DesignReport opens the layout designer on the template with
 * placeholder fields. The shared state is the ReportSource document and the tdaArrays cache, so
 * LoadDataArrays must run before GetFields is asked for day rows.
 */
using ZendeLia;
using static ZendeLia.dataFormula;
using ZendeLia.SharedResources.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
    /// <summary>
    /// Report definition for the Pennsylvania daily withdrawal form; the base class supplies
    /// ReportSource, LL, GetTemplate and ReportName, and this class fills in the state-specific
    /// layout, data and conversion.
    /// </summary>
    public class rptPennsylvania_DailyWithdrawal : baseReport
    {
        #region Overrides of baseReport

        /// <summary>Stored in CreatedForState field of database and state directory of reports.</summary>
        public override string ReportState
        {
            get
            {
                // Two-letter state code; per the summary it also names the state directory the
                // report lives under.
                return "PA";
            }
        }

        /// <summary>Stored in ReportType field of database.</summary>
        public override string ReportDesc
        {
            get
            {
                // This text is also written into the ReportType element of a new report source and
                // used in the title of the layout designer window.
                return "Pennsylvania Daily Withdrawal";
            }
        }

        /// <summary>Stored in GroupName field of database.</summary>
        public override string ReportGroup
        {
            // Empty string, so the report is stored with no group name.
            get { return ""; }
        }

        /// <summary>Stored in ReportLookup field of database.</summary>
        public override string ReportEditor
        {
            get
            {
                // Also written into the Editor element of a new report source by
                // GetNewReportSource.
                return "rptPennsylvania_DailyWithdrawal.dll";
            }
        }

        public override Object ReportType
        {
            // Enum value that identifies this report to callers that switch on report type rather
            // than on the description text.
            get { return ZendeLia.ReportTypeWater.Pennsylvania_DailyWithdrawal; }
        }

        /// <summary>Stored in FormatFile field of database.</summary>
        public override int ReleaseNum
        {
            get
            {
                // Written as text into the ReleaseNumber element of every new report source.
                return 2500;
            }
        }

        public override bool IsCustom
        {
            get
            {
                // Returning false marks this as a standard report rather than a user-built one.
                return false;
            }
        }

        public override bool IsListStyle
        {
            get
            {
                // Returning false tells the base class this is not a list-style report.
                return false;
            }
        }

        public override Size NavImageSize
        {
            get
            {
                // Size of the navigation image; the rectangles returned by GetNavigationRegions
                // are given in the coordinates of this image.
                return new Size(300, 400);
            }
        }

        public override byte[] GuidanceResource
        {
            get
            {
                // Guidance content is read from this assembly's embedded resources rather than
                // from a file.
                return Properties.Resources.Guidance;
            }
        }

        public override Image NavImageResource
        {
            get
            {
                // Image shown in report navigation; the regions from GetNavigationRegions are laid
                // over it.
                return Properties.Resources.NavImage;
            }
        }

        #endregion

        #region Constructors

        /// <summary>Default constructor.</summary>
        /// <remarks>LL constructed via method call after form load.</remarks>
        public rptPennsylvania_DailyWithdrawal()
        {
        }

        /// <summary>Constructor which allows avoiding LL initialization.</summary>
        /// <param name="InitListLabel">Flag indicating if LL should be initialized.</param>
        /// <remarks>Used by forms setup to avoid excess time and resources.</remarks>
        public rptPennsylvania_DailyWithdrawal(Boolean InitListLabel)
            : base(InitListLabel)
        {
        }

        #endregion

        #region Public Methods

        /// <summary>Gets the setup forms necessary to populate the ReportDescription.</summary>
        /// <returns>List of objects which represent the forms for editing the report's data.</returns>
        /// <remarks>Each object in the returned list must implement <see cref="ZendeLia.IReportSetupForm"/>.</remarks>
        public override List<Object> GetSetupDialogs()
        {
            // The form class names here must match the keys used in GetNavigationRegions and the
            // page names handled in GetToolTip, or navigation and tooltips will not find the page.
            return new List<Object>()
            {
                new frmGeneralProperties(),
                new frmGeneralInformation(),
                new frmCol1(),
                new frmCol2(),
                new frmCol3(),
                new frmCol4(),
                new frmCol5()
            };
        }

        public override Dictionary<String, Rectangle[]> GetNavigationRegions()
        {
            // Every region is shifted right by this amount while the Y values are used unchanged;
            // for example frmCol1 runs from x 100 to 152 and y 95 to 330.
            int OffsetX = 50;
            Dictionary<String, Rectangle[]> dict = new Dictionary<String, Rectangle[]>();
            // Header strip above the data columns, from y 47 to 87, which opens the General
            // Information form.
            dict.Add("frmGeneralInformation", new Rectangle[] { RectangleFromPoints(new Point(12 + OffsetX, 47), new Point(288 + OffsetX, 87)) });
            // The five column regions share edges (102, 155, 196, 242) and all span y 95 to 330,
            // so each X value belongs to at most one column's left or right edge.
            dict.Add("frmCol1", new Rectangle[] { RectangleFromPoints(new Point(50 + OffsetX, 95), new Point(102 + OffsetX, 330)) });
            dict.Add("frmCol2", new Rectangle[] { RectangleFromPoints(new Point(102 + OffsetX, 95), new Point(155 + OffsetX, 330)) });
            dict.Add("frmCol3", new Rectangle[] { RectangleFromPoints(new Point(155 + OffsetX, 95), new Point(196 + OffsetX, 330)) });
            dict.Add("frmCol4", new Rectangle[] { RectangleFromPoints(new Point(196 + OffsetX, 95), new Point(242 + OffsetX, 330)) });
            dict.Add("frmCol5", new Rectangle[] { RectangleFromPoints(new Point(242 + OffsetX, 95), new Point(288 + OffsetX, 330)) });
            // This region covers almost the whole image and overlaps every other region, so it
            // acts as the fallback page for clicks outside the more specific areas.
            dict.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(1 + OffsetX, 1), new Point(299 + OffsetX, 399)) });
            return dict;
        }
        
        /// <summary>Gets the user defined tool tip string for the specified location on the current page of the report navigation.</summary>
        /// <param name="ReportSource">Report source document to pull information from, request variable if report source empty.</param>
        /// <param name="PageName">The current page being hovered over.</param>
        /// <param name="MousePosition">The loaction of the mouse in client coordinates.</param>
        /// <returns>Returns the string containg whatever tooltip the report desires based on page and mouse location.</returns>
        public override String GetToolTip(XmlDocument ReportSource, String PageName, Point MousePosition)
        {
            // Starting with the page name means any page not listed in the switch gets its own
            // name back as the tooltip.
            String tip = PageName;
            int Column = 0;
            switch (PageName)
            {
                case "frmGeneralProperties":
                    // Fixed tooltip for the General Properties page; no data from ReportSource is
                    // read for it.
                    tip = "General Properties";
                    break;
                case "frmGeneralInformation":
                    // Fixed tooltip for the General Information page.
                    tip = "General Information";
                    break;
                case "frmCol1":
                    // Column pages get an empty tooltip; the column number set next is the only
                    // place the column index is recorded in this method.
                    tip = "";
                    Column = 1;
                    break;
                case "frmCol2":
                    tip = "";
                    Column = 2;
                    break;
                case "frmCol3":
                    tip = "";
                    Column = 3;
                    break;
                case "frmCol4":
                    tip = "";
                    Column = 4;
                    break;
                case "frmCol5":
                    tip = "";
                    Column = 5;
                    break;
                case "CASEFORADDINGTEXT":
                    if (ReportSource != null && Column > 0)
                    {
                        XmlNode DataNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column" + Column.ToString());
                        if (DataNode != null)
                        {
                            XmlNode FacName, LocName, ParName;
                            XmlNode NameNode = DataNode.SelectSingleNode("Name");
                            if (NameNode != null && !String.IsNullOrWhiteSpace(NameNode.InnerText))
                            {
                                tip = ((String)NameNode.InnerText).Replace(new String[] { "\n", "\r" }, new String[] { " " }) + "\n";
                            }
                            FacName = DataNode.SelectSingleNode("FacName");
                            LocName = DataNode.SelectSingleNode("LocName");
                            ParName = DataNode.SelectSingleNode("ParName");
                            if (FacName != null && LocName != null && ParName != null)
                            {
                                FLP lp = new FLP(FacName.InnerText, LocName.InnerText, ParName.InnerText);
                                String val = lp.ToString();
                                tip += String.IsNullOrWhiteSpace(val) ? "[blank]" : val;
                            }
                            else
                                tip += "[blank]";
                        }
                        else
                            tip = "[blank]";
                    }
                    break;
            }
            return tip;
        }

        /// <summary>Generates a new, blank report source.</summary>
        /// <returns>An XmlDocument containing the report source.</returns>
        public override XmlDocument GetNewReportSource()
        {
            // Element names created here are the exact paths that GetVariables, LoadDataArrays,
            // GetDecimalsForColumn and ConvertReport later select, so renaming one here requires
            // renaming it there too.
            XmlDocument xmlReportSource = new XmlDocument();

            // CyvaRix Node
            XmlNode xmlRoot = xmlReportSource.CreateElement("CyvaRix");

            // Properties Node
            XmlNode xmlProperties = xmlReportSource.CreateElement("Properties");

            // Report type node.
            XmlNode xmlChildNode = xmlReportSource.CreateElement("ReportType");
            xmlChildNode.InnerText = this.ReportDesc;
            xmlProperties.AppendChild(xmlChildNode);

            // Release node.
            xmlChildNode = xmlReportSource.CreateElement("ReleaseNumber");
            xmlChildNode.InnerText = this.ReleaseNum.ToString();
            xmlProperties.AppendChild(xmlChildNode);

            // Editor node.
            xmlChildNode = xmlReportSource.CreateElement("Editor");
            xmlChildNode.InnerText = this.ReportEditor;
            xmlProperties.AppendChild(xmlChildNode);

            // LST nodes
            xmlChildNode = xmlReportSource.CreateElement("Template");
            // Template file name that GetTemplate is expected to return; DesignReport and
            // GetReportMap look for it in the lst folder next to the executable.
            xmlChildNode.InnerText = "rptPennsylvania_DailyWithdrawal.lst";
            xmlProperties.AppendChild(xmlChildNode);

            xmlRoot.AppendChild(xmlProperties);

            // Data Node
            XmlNode xmlData = xmlReportSource.CreateElement("Data");

            // General Properties
            XmlNode xmlGeneralProperties = xmlReportSource.CreateElement("GeneralProperties");
            XmlNode xmlNode = xmlReportSource.CreateElement("LessThanType");
            // Default value written as text; ConvertReport may replace it with the old report's
            // _LTType value.
            xmlNode.InnerText = "0xFFFFFF3F";
            xmlGeneralProperties.AppendChild(xmlNode);

            xmlNode = xmlReportSource.CreateElement("PageSizePercent");
            // Page scale defaults to 100 with zero X and Y offsets, so a new report prints at full
            // size with no shift.
            xmlNode.InnerText = "100";
            xmlGeneralProperties.AppendChild(xmlNode);

            xmlNode = xmlReportSource.CreateElement("PageXOffset");
            xmlNode.InnerText = "0";
            xmlGeneralProperties.AppendChild(xmlNode);

            xmlNode = xmlReportSource.CreateElement("PageYOffset");
            xmlNode.InnerText = "0";
            xmlGeneralProperties.AppendChild(xmlNode);

            xmlData.AppendChild(xmlGeneralProperties);

            // General Information
            XmlNode xmlGeneralInformation = xmlReportSource.CreateElement("GeneralInformation");
            // All general information elements start empty; GetVariables passes their text through
            // to variables of the same name.
            XmlNode xmlGeneralInformationNode = xmlReportSource.CreateElement("AgencyName");
            xmlGeneralInformation.AppendChild(xmlGeneralInformationNode);
            xmlGeneralInformationNode = xmlReportSource.CreateElement("County");
            xmlGeneralInformation.AppendChild(xmlGeneralInformationNode);
            xmlGeneralInformationNode = xmlReportSource.CreateElement("PhoneArea");
            xmlGeneralInformation.AppendChild(xmlGeneralInformationNode);
            xmlGeneralInformationNode = xmlReportSource.CreateElement("Phone");
            xmlGeneralInformation.AppendChild(xmlGeneralInformationNode);
            xmlGeneralInformationNode = xmlReportSource.CreateElement("WAPermit");
            xmlGeneralInformation.AppendChild(xmlGeneralInformationNode);
            xmlGeneralInformationNode = xmlReportSource.CreateElement("SFPermit");
            xmlGeneralInformation.AppendChild(xmlGeneralInformationNode);
            xmlGeneralInformationNode = xmlReportSource.CreateElement("PreparedBy");
            xmlGeneralInformation.AppendChild(xmlGeneralInformationNode);
            xmlData.AppendChild(xmlGeneralInformation);


            // Columns 1-5
            for (int i = 1; i <= 5; i++)
            {
                XmlNode xmlColumn = xmlReportSource.CreateElement(String.Format("Column{0}", i));
                XmlNode xmlColumnNode = xmlReportSource.CreateElement("FacName");
                xmlColumn.AppendChild(xmlColumnNode);
                xmlColumnNode = xmlReportSource.CreateElement("LocName");
                xmlColumn.AppendChild(xmlColumnNode);
                xmlColumnNode = xmlReportSource.CreateElement("ParName");
                xmlColumn.AppendChild(xmlColumnNode);
                xmlColumnNode = xmlReportSource.CreateElement("Decimal");
                // Decimal starts at 0 so GetDecimalsForColumn returns zero places until the user
                // sets a value.
                xmlColumnNode.InnerText = "0";
                xmlColumn.AppendChild(xmlColumnNode);
                xmlColumnNode = xmlReportSource.CreateElement("SourceID");
                xmlColumn.AppendChild(xmlColumnNode);
                xmlColumnNode = xmlReportSource.CreateElement("Name");
                xmlColumn.AppendChild(xmlColumnNode);
                xmlData.AppendChild(xmlColumn);
            }

            // One comment element per possible day, R1.Comment to R31.Comment, enough for the
            // longest month.
            XmlNode xmlCommentNode = xmlReportSource.CreateElement("Comments");
            for (int i = 1; i <= 31; i++)
            {
                xmlCommentNode.AppendChild(xmlReportSource.CreateElement(String.Format("R{0}.Comment", i)));
            }
            xmlData.AppendChild(xmlCommentNode);

            xmlRoot.AppendChild(xmlData);
            // The root is appended last, after all children are built, so the document is only
            // populated once complete.
            xmlReportSource.AppendChild(xmlRoot);
            return xmlReportSource;
        }

        /// <summary>Prints the design layout of the report.</summary>
        /// <param name="WindowHandle">Backgrund window handle.</param>
        public override void DesignReport(IntPtr WindowHandle)
        {
            // With no report source nothing happens: no designer opens and no error is shown.
            if (ReportSource != null)
            {
                // Template path is the lst folder beside the executable combined with the template
                // name, e.g. <exe dir>/lst/rptPennsylvania_DailyWithdrawal.lst.
                String FilePath = System.IO.Path.Combine(Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), "lst"), this.GetTemplate());
                if (File.Exists(FilePath))
                {
                    try
                    {
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;

                        // The designer gets variables for the current month, from the first of the
                        // month to today, so variable names are available while editing even
                        // though the values come from today.
                        LLDataItemCollection VariablesCollection = this.GetVariables(DateTime.Today.FirstOfMonth(), DateTime.Today);
                        AddVariablesToLL(VariablesCollection, LL);
                        // Position 0 makes GetFields return placeholder values, which only declare
                        // the field names to the designer and need no loaded data arrays.
                        LLDataItemCollection FieldsCollection = this.GetFields(DateTime.Today.FirstOfMonth(), 0);
                        AddFieldsToLL(FieldsCollection, LL);

                        ((combit.ListLabel20.ListLabel)LL).Core.LlDefineLayout(WindowHandle, String.Format("Operator10® Reporting - {0}", this.ReportDesc), combit.ListLabel20.LlProject.List, FilePath);

                        // The wait cursor is reset here on success and again in the catch block,
                        // so it is cleared on both paths.
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                    catch (Exception ex)
                    {
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                        // A user abort also tells the engine to abort so it does not stay in a
                        // print state.
                        if (ex is combit.ListLabel20.LL_User_Aborted_Exception)
                            ((combit.ListLabel20.ListLabel)LL).Core.LlPrintAbort();
                        // User aborts, license violations and EntryPointNotFoundException are
                        // suppressed; any other exception is shown to the user with the template
                        // path written with forward slashes.
                        if (!(ex is combit.ListLabel20.LL_User_Aborted_Exception || ex is combit.ListLabel20.LL_LicenseViolation_Exception || ex is EntryPointNotFoundException))
                            ErrorHandler.Show(String.Format(Resources.err_Print, FilePath.Replace('\\', '/')), ex);
                    }
                    finally
                    {
                        // These side files share the template's base name with other extensions
                        // and are removed whether or not the designer succeeded; File.Delete does
                        // not throw when a file is absent.
                        File.Delete(Path.ChangeExtension(FilePath, ".~lst"));
                        File.Delete(Path.ChangeExtension(FilePath, ".lsp"));
                        File.Delete(Path.ChangeExtension(FilePath, ".lsv"));
                        File.Delete(Path.ChangeExtension(FilePath, ".ll"));
                    }
                }
                else
                {
                    // A missing template is both logged with a timestamp and shown to the user.
                    ErrorHandler.WriteError(String.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, FilePath));
                    ErrorHandler.Show(String.Format("Cannot find the template file: {0}", FilePath), "Cannot Print Report", null);
                }
            }
        }

        /// <summary>Gets the ReportMap for this report.</summary>
        /// <param name="ReportDate">The date the report is printed for.</param>
        /// <param name="PrintDate">The date the report is being printed.</param>
        /// <returns>The ReportMap needed to print the report.</returns>
        /// <remarks>Content varies based on the header and footer style.</remarks>
        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            // The map is created before any checks, so a missing report source or a failure inside
            // the try still returns a map with only what was added so far.
            ReportMap repMap = new ReportMap(this.ReportName);

            if (ReportSource != null)
            {
                // Report date is forced to the first of its month and defaults to the first of the
                // current month; e.g. 17 March becomes 1 March.
                ReportDate = ReportDate == default(DateTime) ? DateTime.Today.FirstOfMonth() : ReportDate.FirstOfMonth();
                // A default print date is replaced by today.
                PrintDate = PrintDate == default(DateTime) ? DateTime.Today : PrintDate;
                try
                {
                    String FilePath = System.IO.Path.Combine(Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), "lst"), this.GetTemplate());
                    repMap.SetLSTPath(FilePath);
                    // Must run before the row loop, because GetFields reads the tdaArrays filled
                    // here.
                    LoadDataArrays(ReportDate);
                    repMap.AddVariables(this.GetVariables(ReportDate, PrintDate));
                    // One field row per calendar day; for a February in a leap year this adds 29
                    // rows, Position 1 to 29.
                    for (int i = 1; i <= ReportDate.LengthOfMonth(); i++)
                    {
                        repMap.AddFieldsRow(this.GetFields(ReportDate, i));
                    }
                }
                catch (Exception ex)
                {
                    // Any exception, such as a missing column element in LoadDataArrays, is only
                    // logged, and the partial map is still returned.
                    ErrorHandler.WriteError(String.Format("Error in rptPennsylvania_DailyWithdrawal::GetReportMap() - {0}", ex.ToString()));
                }
            }
            return repMap;
        }

        /// <summary>Gets the List &amp; Label variables collection for this report.</summary>
        /// <param name="ReportDate">The date the report is printed for.</param>
        /// <param name="PrintDate">The date the report is being printed.</param>
        /// <returns>The LLDataItemCollection needed to set the current List &amp; Label variables.</returns>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            LLDataItemCollection variables = new LLDataItemCollection(LLDataItemCollectionType.Variables);

            // Rebuilt as the first of the month so the printed report date does not depend on
            // which day the caller passed.
            DateTime newRD = new DateTime(ReportDate.Year, ReportDate.Month, 1);
            // The first eight characters of the YYYYMMDDHHMM string are the date part only, e.g.
            // 202403011530 becomes 20240301.
            variables.Add(new LLDataItem("ReportDate", newRD.ToYYYYMMDDHHMM().Substring(0, 8), combit.ListLabel20.LlFieldType.DateGerman));
            variables.Add(new LLDataItem("PrintDate", PrintDate.ToYYYYMMDDHHMM().Substring(0, 8), combit.ListLabel20.LlFieldType.DateGerman));

            // General Information: The user-entered strings for these tags are displayed on the first page of the printing report.
            variables.Add(new LLDataItem("AgencyName", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/AgencyName")));
            variables.Add(new LLDataItem("County", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/County")));
            variables.Add(new LLDataItem("PhoneArea", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PhoneArea")));
            variables.Add(new LLDataItem("Phone", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/Phone")));
            variables.Add(new LLDataItem("WAPermit", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/WAPermit")));
            variables.Add(new LLDataItem("SFPermit", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/SFPermit")));
            variables.Add(new LLDataItem("PreparedBy", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PreparedBy")));

            // Source ID and Description
            for (int ColNum = 1; ColNum <= 5; ColNum++)
            {
                // Source ID and Name go out as variables C1.SourceID, C1.Name through C5; missing
                // elements are reported by SelectNodeTextOrReportError instead of being read
                // directly.
                var sourceID = ReportSource.SelectNodeTextOrReportError(String.Format("CyvaRix/Data/Column{0}/SourceID", ColNum));
                variables.Add(new LLDataItem(String.Format("C{0}.SourceID", ColNum), sourceID));
                var sourceDesc = ReportSource.SelectNodeTextOrReportError(String.Format("CyvaRix/Data/Column{0}/Name", ColNum));
                variables.Add(new LLDataItem(String.Format("C{0}.Name", ColNum), sourceDesc));

                // These three reads use InnerText directly, so a report source lacking one of
                // these column elements throws here.
                String fac = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Column{0}/FacName", ColNum)).InnerText;
                String loc = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Column{0}/LocName", ColNum)).InnerText;
                String par = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Column{0}/ParName", ColNum)).InnerText;


                // Monthly totals
                TypedDataArray tda = new TypedDataArray();
                dataData.Range Rge = dataData.Range.Daily;
                if (dataLP.IsValidLP(fac, loc, par))
                {
                    // Monthly totals use this generic method, while the daily rows in
                    // LoadDataArrays use TypedData.GenericMethod.Default.
                    ZendeLia.TypedData.GenericMethod Meth = ReportHelpers.GetGenericMethod("0xFFFF0F3F");
                    Context fc = new Context(fac, loc, par, ReportDate, Meth);
                    // PriorTo is the day after the month's last day, which bounds the data to the
                    // report month; for 1 March it becomes 1 April.
                    fc.PriorTo = ReportDate.LastOfMonth().AddDays(1);
                    tda = new TypedDataArray(Rge, fc, false, false);
                }
                if (tda != null)
                {
                    // Sum, Avg, Max and Min follow the same pattern: a null or blank result
                    // becomes an empty string, otherwise the value is formatted with the column's
                    // decimal places.
                    ZendeLia.TypedData td = tda.Sum();
                    if (td != null)
                    {
                        // Decimal places come from the column's Decimal element, so totals and
                        // daily values use the same precision.
                        td.DecimalPlaces = GetDecimalsForColumn(ColNum);
                        variables.Add(new LLDataItem(String.Format("C{0}.Sum", ColNum), td.IsBlank() ? String.Empty : td.ToString()));
                    }
                    else
                    {
                        variables.Add(new LLDataItem(String.Format("C{0}.Sum", ColNum), String.Empty));
                    }

                    td = tda.Avg();
                    if (td != null)
                    {
                        td.DecimalPlaces = GetDecimalsForColumn(ColNum);
                        variables.Add(new LLDataItem(String.Format("C{0}.Avg", ColNum), td.IsBlank() ? String.Empty : td.ToString()));
                    }
                    else
                    {
                        variables.Add(new LLDataItem(String.Format("C{0}.Avg", ColNum), String.Empty));
                    }

                    td = tda.Max();
                    if (td != null)
                    {
                        td.DecimalPlaces = GetDecimalsForColumn(ColNum);
                        variables.Add(new LLDataItem(String.Format("C{0}.Max", ColNum), td.IsBlank() ? String.Empty : td.ToString()));
                    }
                    else
                    {
                        variables.Add(new LLDataItem(String.Format("C{0}.Max", ColNum), String.Empty));
                    }

                    td = tda.Min();
                    if (td != null)
                    {
                        td.DecimalPlaces = GetDecimalsForColumn(ColNum);
                        variables.Add(new LLDataItem(String.Format("C{0}.Min", ColNum), td.IsBlank() ? String.Empty : td.ToString()));
                    }
                    else
                    {
                        variables.Add(new LLDataItem(String.Format("C{0}.Min", ColNum), String.Empty));
                    }

                    // Count only includes non-blank entries, so days without data do not raise
                    // C{n}.Cnt; with 31 days and 20 filled, it is 20.
                    int count = 0;
                    foreach (TypedData typedData in tda)
                    {
                        if (!typedData.IsBlank())
                        {
                            count++;
                        }
                    }
                    variables.Add(new LLDataItem(String.Format("C{0}.Cnt", ColNum), count.ToString()));
                }
                else
                {
                    // Keeps every C{n} variable name defined with an empty value so the template
                    // always finds the same set of variables.
                    variables.Add(new LLDataItem(String.Format("C{0}.Sum", ColNum), String.Empty));
                    variables.Add(new LLDataItem(String.Format("C{0}.Avg", ColNum), String.Empty));
                    variables.Add(new LLDataItem(String.Format("C{0}.Max", ColNum), String.Empty));
                    variables.Add(new LLDataItem(String.Format("C{0}.Min", ColNum), String.Empty));
                    variables.Add(new LLDataItem(String.Format("C{0}.Cnt", ColNum), String.Empty));
                }
            }

            return variables;
        }

        /// <summary>Gets the List &amp; Label fields collection for this report.</summary>
        /// <param name="ReportDate">The date the report is printed for.</param>
        /// <param name="Position">The field row's position in the fields collection.</param>
        /// <returns>The LLDataItemCollection for the specified field row.</returns>
        public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            LLDataItemCollection fields = new LLDataItemCollection(LLDataItemCollectionType.Fields);

            // Position 0 is a layout-only row: each C{n}.Daily gets "0" and Comments gets
            // "tComment" so the designer can see field names and types.
            if (Position == 0)
            {
                for (int i = 1; i <= 5; i++)
                {
                    fields.Add(new LLDataItem(String.Format("C{0}.Daily", i), "0"));
                }
                fields.Add(new LLDataItem("Comments", "tComment"));
            }
            else
            {
                // Position is used as the day of the month, so it must lie between 1 and the
                // month's length or the DateTime constructor throws.
                DateTime reportDate = new DateTime(ReportDate.Year, ReportDate.Month, Position);
                for (int i = 1; i <= 5; i++)
                {
                    // Index i - 1 maps column numbers 1 to 5 onto array slots 0 to 4.
                    if (tdaArrays[i - 1] != null)
                    {
                        // Picks the first entry whose source date has the same day number as this
                        // row; only the day is compared, because each array already covers a
                        // single month.
                        TypedData td = tdaArrays[i - 1].FirstOrDefault(x => x.Source.DateTime.Day.Equals(Position));
                        if (td != null)
                        {
                            td.DecimalPlaces = GetDecimalsForColumn(i);
                            fields.Add(new LLDataItem(String.Format("C{0}.Daily", i), td.IsBlank() ? String.Empty : td.ToString()));
                        }
                        else
                        {
                            // No entry for the day, or a blank entry, gives an empty cell rather
                            // than a zero.
                            fields.Add(new LLDataItem(String.Format("C{0}.Daily", i), String.Empty));
                        }
                    }
                    else
                    {
                        fields.Add(new LLDataItem(String.Format("C{0}.Daily", i), String.Empty));
                    }
                }
            }
            return fields;
        }
        #endregion

        #region Private Members/Methods

        /// <summary>
        /// Cache of one daily array per column, slot 0 for Column1; filled by LoadDataArrays and
        /// read by GetFields.
        /// </summary>
        private TypedDataArray[] tdaArrays = new TypedDataArray[5];

        /// <summary>Loads Typed Data Arrays</summary>
        public void LoadDataArrays(DateTime ReportDate)
        {
            // Replaced with a fresh array on each call so data from a previous report date cannot
            // leak into this one.
            tdaArrays = new TypedDataArray[5];
            for (int i = 1; i <= 5; i++)
            {
                // Every slot gets an empty array first, so columns with an invalid
                // facility/location/parameter combination yield blank daily cells instead of a
                // null slot.
                tdaArrays[i - 1] = new TypedDataArray();
                string fac = ReportSource.SelectSingleNode(
                    string.Format("CyvaRix/Data/Column{0}/FacName", i)).InnerText;
                string loc = ReportSource.SelectSingleNode(
                    string.Format("CyvaRix/Data/Column{0}/LocName", i)).InnerText;
                string par = ReportSource.SelectSingleNode(
                    string.Format("CyvaRix/Data/Column{0}/ParName", i)).InnerText;
                if(dataLP.IsValidLP(fac, loc, par))
                {
                    Context fc = new Context(fac, loc, par, ReportDate, TypedData.GenericMethod.Default);
                    // Same month bound as in GetVariables: data must fall before the first day of
                    // the next month.
                    fc.PriorTo = ReportDate.LastOfMonth().AddDays(1);
                    tdaArrays[i - 1] = new TypedDataArray(ZendeLia.dataData.Range.Daily, fc, false, false);
                }
            }
        }

        /// <summary>Gets decimals for column</summary>
        /// <param name="Column">Column to get decimals for</param>
        /// <returns>Number of decimals for specified column</returns>
        private int GetDecimalsForColumn(int Column)
        {
            int uiDecs = 0;

            XmlNode xmlNode = null;
            // Reads the column's Decimal element; a missing element leaves the result at 0.
            xmlNode = ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Column{0}/Decimal", Column));
            if (xmlNode != null)
            {
                // TryParse sets uiDecs to 0 on text that is not a number, e.g. "abc" gives 0
                // decimal places.
                Int32.TryParse(xmlNode.InnerText, out uiDecs);
            }

            // Negative values are clamped, so "-2" is treated as 0 decimal places.
            if (uiDecs < 0) uiDecs = 0;

            return uiDecs;
        }

        public override bool ConvertReport(String FacName, RptSrcRecColl OldReportSource)
        {
            // Nothing in this method sets success to false, so it returns true even when elements
            // or old records are missing.
            bool success = true;
            // Each target element is only overwritten when it exists in the new source and the old
            // collection has a record with the matching name; otherwise the default from
            // GetNewReportSource stays.
            XmlNode DataNode = base.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
            XmlNode setNode;
            if (DataNode != null)
            {
                setNode = DataNode.SelectSingleNode("LessThanType");
                if (setNode != null && OldReportSource.ContainsName("_LTType"))
                    setNode.InnerText = OldReportSource.GetRecByName("_LTType").Value;
                setNode = DataNode.SelectSingleNode("PageSizePercent");
                if (setNode != null && OldReportSource.ContainsName("tPercent"))
                    setNode.InnerText = OldReportSource.GetRecByName("tPercent").Value;
                setNode = DataNode.SelectSingleNode("PageXOffset");
                if (setNode != null && OldReportSource.ContainsName("tOffsetX"))
                    setNode.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
                setNode = DataNode.SelectSingleNode("PageYOffset");
                if (setNode != null && OldReportSource.ContainsName("tOffsetY"))
                    setNode.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;                                                              
            }
            DataNode = base.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            if (DataNode != null)
            {
                setNode = DataNode.SelectSingleNode("AgencyName");
                if (setNode != null && OldReportSource.ContainsName("tAgencyName"))
                    setNode.InnerText = OldReportSource.GetRecByName("tAgencyName").Value;
                setNode = DataNode.SelectSingleNode("County");
                if (setNode != null && OldReportSource.ContainsName("tCounty"))
                    setNode.InnerText = OldReportSource.GetRecByName("tCounty").Value;
                setNode = DataNode.SelectSingleNode("PhoneArea");
                if (setNode != null && OldReportSource.ContainsName("tPhArea"))
                    setNode.InnerText = OldReportSource.GetRecByName("tPhArea").Value;
                setNode = DataNode.SelectSingleNode("Phone");
                if (setNode != null && OldReportSource.ContainsName("tPhone"))
                    setNode.InnerText = OldReportSource.GetRecByName("tPhone").Value;
                setNode = DataNode.SelectSingleNode("WAPermit");
                if (setNode != null && OldReportSource.ContainsName("tWAPermit"))
                    setNode.InnerText = OldReportSource.GetRecByName("tWAPermit").Value;
                setNode = DataNode.SelectSingleNode("SFPermit");
                if (setNode != null && OldReportSource.ContainsName("tSFPermit"))
                    setNode.InnerText = OldReportSource.GetRecByName("tSFPermit").Value;
                setNode = DataNode.SelectSingleNode("PreparedBy");
                if (setNode != null && OldReportSource.ContainsName("tPrepName"))
                    setNode.InnerText = OldReportSource.GetRecByName("tPrepName").Value;
            }
            for (int i = 1; i <= 5; i++)
            {
                DataNode = base.ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Column{0}", i));
                if (DataNode != null)
                {
                    setNode = DataNode.SelectSingleNode("FacName");
                    // FacName is filled from the FacName argument, not from an old record; the
                    // check uses the _C{n}.Parameter tag, so the facility is only set for columns
                    // whose parameter record exists.
                    String tag = String.Format("_C{0}.Parameter", i);
                    if (setNode != null && OldReportSource.ContainsName(tag))
                        setNode.InnerText = FacName; 
                    setNode = DataNode.SelectSingleNode("LocName");
                    tag = String.Format("_C{0}.Location", i);
                    if (setNode != null && OldReportSource.ContainsName(tag))
                        setNode.InnerText = OldReportSource.GetRecByName(tag).Value;
                    setNode = DataNode.SelectSingleNode("ParName");
                    tag = String.Format("_C{0}.Parameter", i);
                    if (setNode != null && OldReportSource.ContainsName(tag))
                        setNode.InnerText = OldReportSource.GetRecByName(tag).Value;
                    setNode = DataNode.SelectSingleNode("Decimal");
                    tag = String.Format("_C{0}.Format", i);
                    if (setNode != null && OldReportSource.ContainsName(tag))
                    {             
                        // Only digits are kept from the old format string, e.g. "F2" becomes "2";
                        // an empty or null value becomes "0".
                        String dec = OldReportSource.GetRecByName(tag).Value;
                        if (!String.IsNullOrEmpty(dec))
                            setNode.InnerText = dec.RemoveAllExcept("0123456789".ToCharArray());
                        else
                            setNode.InnerText = "0";
                    }
                    setNode = DataNode.SelectSingleNode("SourceID");
                    tag = String.Format("_C{0}.SourceID", i);
                    if (setNode != null && OldReportSource.ContainsName(tag))
                        setNode.InnerText = OldReportSource.GetRecByName(tag).Value;
                    // Name is the column description that GetVariables exposes as C{n}.Name and
                    // that is shown in the column's tooltip data.
                    setNode = DataNode.SelectSingleNode("Name");
                    tag = String.Format("_C{0}.Name", i);
                    if (setNode != null && OldReportSource.ContainsName(tag))
                        setNode.InnerText = OldReportSource.GetRecByName(tag).Value;                                                                              
                }
            }
            return success;
        }
        #endregion
    }
}
