/*
 * Builds a monthly List & Label report of hauled-in waste for one facility, on top of baseReport.
 * A report source is an XML document: GetNewReportSource makes its skeleton, and the setup dialogs
 * or ConvertReport fill in the general information and, for twelve columns, a facility, location,
 * parameter and decimal count. LoadDataArrays reads one daily series per configured column for the
 * month into the shared tdaArrays field and derives two daily total columns from them. It has to
 * run before GetVariables and GetFields, which only read that field. GetReportMap follows this
 * order to build one field row per day, and DesignReport follows it to open the layout designer
 * with placeholder data.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using combit.ListLabel20; 
using ZendeLia;
using System.Linq;

#pragma warning disable 1591

namespace CyvaRix
{
    /// <summary>
    /// Columns are numbered 1 to 14, and column n lives in tdaArrays[n - 1]. Only columns 1 to 12
    /// have XML nodes and setup dialogs; columns 13 and 14 exist only as arrays computed in
    /// LoadDataArrays.
    /// </summary>
    public class rptPennsylvania_HauledInWaste : baseReport
    {
        #region Public Properties
        
        public override string ReportState => "PA";

        public override string ReportDesc => "Pennsylvania Hauled In Waste";

        public override string ReportGroup => "";

        public override string ReportEditor => "rptPennsylvania_HauledInWaste.dll";

        public override object ReportType => ReportTypeWastewater.Pennsylvania_HauledInWaste;

        /// <summary>
        /// Written as text into the ReleaseNumber element of every new report source.
        /// </summary>
        public override int ReleaseNum => 2500;
        
        public override bool IsCustom => false;
        
        public override bool IsListStyle => false;
        
        public override Size NavImageSize => new Size(400, 300);
        
        public override byte[] GuidanceResource
        {
            get
            {
                return CyvaRix.Properties.Resources.Guidance;
            }
        }

        public override Image NavImageResource
        {
            get
            {
                return CyvaRix.Properties.Resources.NavImage;
            }
        }
        #endregion

        #region Private Fields
            /// <summary>
            /// Holds one array per column, 14 in all. LoadDataArrays replaces the whole array.
            /// Until it runs, every slot is null, which GetFields turns into empty values.
            /// </summary>
            private TypedDataArray[] tdaArrays = new TypedDataArray[14];

        #endregion

        #region Constructors

        public rptPennsylvania_HauledInWaste() : base()
        {}
        
        public rptPennsylvania_HauledInWaste(bool InitListLabel) : base(InitListLabel)
        {}

        #endregion

        /// <summary>
        /// Each dialog's type name is also a key in GetNavigationRegions and a case in GetToolTip,
        /// so a new dialog needs entries in both places.
        /// </summary>
        public override List<object> GetSetupDialogs()
        {
            return new List<object>()
            {
                new frmGeneralProperties(),
                new frmGeneralInformation(),

                new frmCol1(),
                new frmCol2(),
                new frmCol3(),
                new frmCol4(),
                new frmCol5(),
                new frmCol6(),
                new frmCol7(),
                new frmCol8(),
                new frmCol9(),
                new frmCol10(),
                new frmCol11(),
                new frmCol12()
            };
        }

        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            // Every rectangle is shifted down by 50 pixels, so its y values are 50 more than the
            // literals. For example, frmCol1 spans x 30 to 52 and y 132 to 282.
            int adj = 50;
            var map = new Dictionary<string, Rectangle[]>();

            map.Add("frmGeneralInformation", new Rectangle[] {  
                RectangleFromPoints( new Point(13, 33 + adj), new Point(380, 55 + adj )),
                RectangleFromPoints( new Point(283, 61 + adj), new Point(348, 66 + adj )),
                RectangleFromPoints( new Point(27, 267 + adj), new Point(354, 282 + adj))});
            // The column regions are adjacent vertical strips that share edges and run left to
            // right from x 30 to x 348. All of them use the same vertical band.
            map.Add("frmCol1", new Rectangle[] { RectangleFromPoints(new Point(30, 82 + adj), new Point(52, 232 + adj)) });
            map.Add("frmCol2", new Rectangle[] { RectangleFromPoints(new Point(52, 82 + adj), new Point(70, 232 + adj)) });
            map.Add("frmCol3", new Rectangle[] { RectangleFromPoints(new Point(70, 82 + adj), new Point(89, 232 + adj)) });

            map.Add("frmCol4", new Rectangle[] { RectangleFromPoints(new Point(89, 82 + adj), new Point(132, 232 + adj)) });

            map.Add("frmCol5", new Rectangle[] { RectangleFromPoints(new Point(132, 82 + adj), new Point(162, 232 + adj)) });
            map.Add("frmCol6", new Rectangle[] { RectangleFromPoints(new Point(162, 82 + adj), new Point(179, 232 + adj)) });
            map.Add("frmCol7", new Rectangle[] { RectangleFromPoints(new Point(179, 82 + adj), new Point(199, 232 + adj)) });

            map.Add("frmCol8", new Rectangle[] { RectangleFromPoints(new Point(199, 82 + adj), new Point(241, 232 + adj)) });

            map.Add("frmCol9", new Rectangle[] { RectangleFromPoints(new Point(241, 82 + adj), new Point(267, 232 + adj)) });
            map.Add("frmCol10", new Rectangle[] { RectangleFromPoints(new Point(267, 82 + adj), new Point(292, 232 + adj)) });
            map.Add("frmCol11", new Rectangle[] { RectangleFromPoints(new Point(292, 82 + adj), new Point(311, 232 + adj)) });

            map.Add("frmCol12", new Rectangle[] { RectangleFromPoints(new Point(311, 82 + adj), new Point(348, 232 + adj)) });

            // This region spans nearly the whole navigation image, so it overlaps every other
            // region.
            map.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(1, 1 + adj), new Point(399, 299 + adj)) });

            return map;
        }

        public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
        {
            string returnVal = PageName;
            // A page name with no matching case is returned unchanged as its own tooltip.
            switch (PageName)
            {
                case "frmGeneralProperties":
                    returnVal = "General Properties";
                    break;
                case "frmGeneralInformation":
                    returnVal = "General Information";
                    break;
                case "frmCol1":
                    returnVal = "Septage - Gallons";
                    break;
                case "frmCol2":
                    returnVal = "Septage - BOD5 (mg/l)";
                    break;
                case "frmCol3":
                    returnVal = "Septage - BOD5 (lbs)";
                    break;
                case "frmCol4":
                    returnVal = "Septage - Disposal Location";
                    break;
                case "frmCol5":
                    returnVal = "Sludge - Gallons";
                    break;
                case "frmCol6":
                    returnVal = "Sludge - BOD5 (mg/l)";
                    break;
                case "frmCol7":
                    returnVal = "Sludge - BOD5 (lbs)";
                    break;
                case "frmCol8":
                    returnVal = "Sludge - Disposal Location";
                    break;
                case "frmCol9":
                    returnVal = "Other - Gallons";
                    break;
                case "frmCol10":
                    returnVal = "Other - BOD5 (mg/l)";
                    break;
                case "frmCol11":
                    returnVal = "Other - BOD5 (lbs)";
                    break;
                case "frmCol12":
                    returnVal = "Other - Disposal Location";
                    break;
            }

            return returnVal;

        }
        /// <summary>
        /// Produces the XML tree CyvaRix/Properties plus CyvaRix/Data. Data holds
        /// GeneralProperties, GeneralInformation and the elements Column1 to Column12. The XPath
        /// queries in the other methods expect exactly this layout.
        /// </summary>
        public override XmlDocument GetNewReportSource()
        {
            XmlDocument doc = new XmlDocument();

            //  CyvaRix
            XmlNode elCyvaRix = doc.CreateElement("CyvaRix");

            //  Properties
            XmlNode elProp = doc.CreateElement("Properties");

            //  ReportType 
            XmlNode elaReportType = doc.CreateElement("ReportType");
            elaReportType.InnerText = this.ReportDesc;
            elProp.AppendChild(elaReportType);

            //  ReleaseNumber
            elaReportType = doc.CreateElement("ReleaseNumber");
            elaReportType.InnerText = this.ReleaseNum.ToString();
            elProp.AppendChild(elaReportType);

            //  Editor
            elaReportType = doc.CreateElement("Editor");
            elaReportType.InnerText = this.ReportEditor;
            elProp.AppendChild(elaReportType);

            //  Template
            elaReportType = doc.CreateElement("Template");
            elaReportType.InnerText = "rptPennsylvania_HauledInWaste.lst";
            elProp.AppendChild(elaReportType);

            elCyvaRix.AppendChild(elProp);


            XmlNode elData = doc.CreateElement("Data");

            XmlNode elGP = doc.CreateElement("GeneralProperties");

            // LessThanType
            XmlNode el = doc.CreateElement("LessThanType");
            // The value is stored as literal text. ConvertReport may overwrite it with the old
            // report's _LTType value.
            el.InnerText = "0xFFFFFF3F";
            elGP.AppendChild(el);
            // PageSizePercent
            el = doc.CreateElement("PageSizePercent");
            el.InnerText = "100";
            elGP.AppendChild(el);
            // PageXOffset
            el = doc.CreateElement("PageXOffset");
            el.InnerText = "0";
            elGP.AppendChild(el);
            // PageYOffset
            el = doc.CreateElement("PageYOffset");
            el.InnerText = "0";
            elGP.AppendChild(el);

            elData.AppendChild(elGP);

            #region  GeneralInformation
            XmlNode elGI = doc.CreateElement("GeneralInformation");
            // These elements start empty and are filled later by the setup dialogs or by
            // ConvertReport.
            elGI.AppendChild(doc.CreateElement("FacilityName")); 
            elGI.AppendChild(doc.CreateElement("Municipality")); 
            elGI.AppendChild(doc.CreateElement("County")); 
            elGI.AppendChild(doc.CreateElement("Watershed")); 
            elGI.AppendChild(doc.CreateElement("PermitNumber")); 
            elGI.AppendChild(doc.CreateElement("PermitExpDate")); 
            elGI.AppendChild(doc.CreateElement("PreparedBy")); 
            elGI.AppendChild(doc.CreateElement("Title")); 
            elGI.AppendChild(doc.CreateElement("OtherWaste")); 
            elData.AppendChild(elGI);
            #endregion
        
            #region  Columns
            XmlNode elCol;

            // Only twelve column elements are made. Columns 13 and 14 have no XML, so the code
            // must never query Column13 or Column14: SelectSingleNode would return null, and
            // reading InnerText from it would throw.
            for (int i = 1; i <= 12; i++)
            {
                elCol = doc.CreateElement(string.Format("Column{0}", i));

                elCol.AppendChild(doc.CreateElement("FacName"));
                elCol.AppendChild(doc.CreateElement("LocName"));
                elCol.AppendChild(doc.CreateElement("ParName"));

                // An empty Decimal fails int.TryParse in GetDecimalsForColumn, which then falls
                // back to zero decimals.
                el = doc.CreateElement("Decimal");
                el.InnerText = "";
                elCol.AppendChild(el);

                elData.AppendChild(elCol);
            }

            elCyvaRix.AppendChild(elData);
            #endregion
        
            doc.AppendChild(elCyvaRix);

            return doc;
        }

        /// <summary>
        /// Opens the List &amp; Label designer on the template file. It first defines variables and
        /// placeholder fields so the designer can list them. Without a report source it does
        /// nothing.
        /// </summary>
        public override void DesignReport(IntPtr WindowHandle)
        {
            if (ReportSource != null)
            {
                // Resolves the template inside an lst folder next to the running executable.
                string sPath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());

                if (File.Exists(sPath))
                {
                    try
                    {
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;

                        
                        // Loads the current month so that GetVariables, called next, finds filled
                        // arrays for its averages and sums.
                        this.LoadDataArrays(DateTimeEx.FirstOfMonth(DateTime.Today));


                        LLDataItemCollection vars = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
                            this.AddVariablesToLL(vars, this.LL);

                        // Position 0 makes GetFields return the value "0" for every C1 to C14
                        // Daily field instead of real data.
                        this.AddFieldsToLL(GetFields(DateTimeEx.FirstOfMonth(DateTime.Today),0), this.LL);

                        LL.Core.LlDefineLayout(WindowHandle, string.Format("Operator10® Reporting - {0}", this.ReportDesc), LlProject.List, sPath);

                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                    catch (Exception ex)
                    {

                        // The cursor is reset here as well as in the try block, so a failure does
                        // not leave the wait cursor on.
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;

                        // When the user aborts, any print job that is running is aborted as well.
                        if (ex is LL_User_Aborted_Exception)
                            LL.Core.LlPrintAbort();
                        
                        // A user abort, a license violation or a missing native entry point is
                        // swallowed without a message. Every other exception is shown with the
                        // template path, written with forward slashes.
                        if (!(ex is LL_User_Aborted_Exception || ex is LL_LicenseViolation_Exception || ex is EntryPointNotFoundException))
                            ZendeLia.ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, sPath.Replace(@"\", @"/")), ex);
                    }
                    finally
                    {
                        // Runs whether or not the designer succeeded. It removes the side files
                        // with the same base name as the template, so a template R.lst leads to
                        // deleting R.~lst, R.lsp, R.lsv and R.ll. File.Delete does not treat a
                        // missing file as an error.
                        File.Delete(Path.ChangeExtension(sPath, ".~lst"));
                        File.Delete(Path.ChangeExtension(sPath, ".lsp"));
                        File.Delete(Path.ChangeExtension(sPath, ".lsv"));
                        File.Delete(Path.ChangeExtension(sPath, ".ll"));
                    }
                }
                else
                {                 
                    // The missing template is both logged with a timestamp and shown to the user.
                    ErrorHandler.WriteError(string.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, sPath));
                    ZendeLia.ErrorHandler.Show(string.Format("Cannot find the template file: {0}", sPath), "Cannot Print Report", null);
                }
            }
        }
       
        /// <summary>
        /// Builds the print map for one month. Without a report source, it returns an empty map
        /// named after the report.
        /// </summary>
        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            ReportMap map = new ReportMap(this.ReportName);


            if (ReportSource != null)
            {
                // DateTime.MinValue means that no date was given. A given date is moved to the 1st
                // of its month, so the 17th becomes the 1st, and a missing date becomes the 1st of
                // the current month.
                ReportDate = ReportDate == DateTime.MinValue ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
                PrintDate = PrintDate == DateTime.MinValue ? DateTime.Today : PrintDate;

                try
                {

                    String lstPath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                    map.SetLSTPath(lstPath);


                    // Must come before GetVariables and GetFields, which read the arrays this call
                    // fills.
                    this.LoadDataArrays(ReportDate);

                    map.AddVariables(GetVariables(ReportDate, PrintDate));

                    // Adds one row per calendar day, so a month has 28 to 31 rows. Row i carries
                    // the values dated on day i.
                    for (int i = 1; i <= DateTimeEx.LengthOfMonth(ReportDate); i++)
                        map.AddFieldsRow(GetFields(ReportDate, i));
                    
                    map.FillToFooter = true;
                }
                catch (Exception ex)
                {
                    // Errors are only logged. The caller still gets the map, filled up to the step
                    // that failed.
                    ErrorHandler.WriteError(string.Format("Error in rptPennsylvania_HauledInWaste::GetReportMap() - {0}", ex.ToString()));
                }
            }
            return map;
        }

        /// <summary>
        /// Returns the report-level values: dates, general information, averages for the data
        /// columns and the sums of the two total columns. LoadDataArrays for the same month must
        /// have run first.
        /// </summary>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            LLDataItemCollection vars = new LLDataItemCollection(LLDataItemCollectionType.Variables);

            // Uses the 1st of the month whatever day is passed in.
            DateTime tmpRD = new DateTime(ReportDate.Year, ReportDate.Month, 1);

            // Keeps the first eight characters of the yyyyMMddHHmm text, which is the date part,
            // and drops the hour and minute digits.
            vars.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(tmpRD).Substring(0, 8), LlFieldType.Date));
            vars.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date));

            #region  GeneralInformation

            vars.Add(new LLDataItem("FacilityName", XmlNodeEx.SelectNodeTextOrReportError(this.ReportSource, @"CyvaRix/Data/GeneralInformation/FacilityName")));
            vars.Add(new LLDataItem("Municipality", XmlNodeEx.SelectNodeTextOrReportError(this.ReportSource, @"CyvaRix/Data/GeneralInformation/Municipality")));
            vars.Add(new LLDataItem("County", XmlNodeEx.SelectNodeTextOrReportError(this.ReportSource, @"CyvaRix/Data/GeneralInformation/County")));
            vars.Add(new LLDataItem("Watershed", XmlNodeEx.SelectNodeTextOrReportError(this.ReportSource, @"CyvaRix/Data/GeneralInformation/Watershed")));
            vars.Add(new LLDataItem("PermitNumber", XmlNodeEx.SelectNodeTextOrReportError(this.ReportSource, @"CyvaRix/Data/GeneralInformation/PermitNumber")));
            vars.Add(new LLDataItem("PermitExpDate", XmlNodeEx.SelectNodeTextOrReportError(this.ReportSource, @"CyvaRix/Data/GeneralInformation/PermitExpDate")));
            vars.Add(new LLDataItem("PreparedBy", XmlNodeEx.SelectNodeTextOrReportError(this.ReportSource, @"CyvaRix/Data/GeneralInformation/PreparedBy")));
            vars.Add(new LLDataItem("Title", XmlNodeEx.SelectNodeTextOrReportError(this.ReportSource, @"CyvaRix/Data/GeneralInformation/Title")));
            vars.Add(new LLDataItem("OtherWaste", XmlNodeEx.SelectNodeTextOrReportError(this.ReportSource, @"CyvaRix/Data/GeneralInformation/OtherWaste")));
        
            #endregion




            // Averages are produced only for columns 1 to 3, 5 to 7 and 9 to 11.
            for (int i = 1; i <= 14; i++)
            {
                // Columns 4, 8 and 12 are the disposal-location columns according to GetToolTip,
                // so they get no average and no C{n}.Avg variable at all. Columns 13 and 14 are
                // skipped because they have no XML node to read.
                if (i == 4 || i == 8 || i==12  || i==13 || i==14)
                    continue;

                TypedData avg = null;
                string sFac, sLoc, sPar;

                sFac = this.ReportSource.SelectSingleNode(string.Format(@"CyvaRix/Data/Column{0}/FacName", i)).InnerText;
                sLoc = this.ReportSource.SelectSingleNode(string.Format(@"CyvaRix/Data/Column{0}/LocName", i)).InnerText;
                sPar = this.ReportSource.SelectSingleNode(string.Format(@"CyvaRix/Data/Column{0}/ParName", i)).InnerText;


                // A column without a valid facility, location and parameter still defines its
                // variable, but the value is empty. The layout can therefore always refer to
                // C{n}.Avg.
                if (dataLP.IsValidLP(sFac, sLoc, sPar))
                {                   
                    // Depends on LoadDataArrays having put an array in slot i - 1. A null or blank
                    // average becomes empty text.
                    avg = tdaArrays[i-1].Avg();

                    if (avg != null)
                    {
                        avg.DecimalPlaces = GetDecimalsForColumn(i);

                        vars.Add(new LLDataItem(string.Format("C{0}.Avg", i), avg.IsBlank() ? string.Empty : avg.ToString()));
                    }
                    else
                    {
                        vars.Add(new LLDataItem(string.Format("C{0}.Avg", i), string.Empty));
                    }

                }
                else
                {
                    vars.Add(new LLDataItem(string.Format("C{0}.Avg", i), string.Empty));
                }
            }



            // Only iterations 13 and 14 do anything, so the layout receives just C13.Sum and
            // C14.Sum.
            for (int i = 1; i <= 14; i++)
            {
                if (i == 13 || i == 14)
                {
                    TypedData sum = tdaArrays[i - 1].Sum();

                    if (sum != null)
                    {
                        // GetDecimalsForColumn returns zero for columns 13 and 14, so both sums
                        // are formatted without decimals.
                        sum.DecimalPlaces = GetDecimalsForColumn(i);

                        vars.Add(new LLDataItem(string.Format("C{0}.Sum", i), sum.IsBlank() ? string.Empty : sum.ToString()));
                    }
                    else
                    {
                        vars.Add(new LLDataItem(string.Format("C{0}.Sum", i), string.Empty));
                    }

                    continue;
                }
            }

                return vars;
        }

        /// <summary>
        /// Returns C1.Daily through C14.Daily for one row. Position selects the mode: 0 gives
        /// placeholders, -1 gives blanks, and any other value is a day of the month.
        /// </summary>
        public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            LLDataItemCollection flds = new LLDataItemCollection(LLDataItemCollectionType.Fields);
            
            // 0 = return placeholder values
            if (Position == 0)
            {
                for (int i = 1; i <= 14; i++)
                {
                    flds.Add(new LLDataItem(string.Format("C{0}.Daily", i), "0"));
                }
                return flds;
            }
            
            // -1 = return blank detail rows
            if (Position == -1) 
            {
                for (int i = 1; i <= 14; i++)
                {
                    flds.Add(new LLDataItem(string.Format("C{0}.Daily", i), ""));
                }
              	return flds;		
            }

           
                // Position must be a valid day of ReportDate's month. For example, 31 in a 30-day
                // month makes this constructor throw ArgumentOutOfRangeException.
                DateTime tmp = new DateTime(ReportDate.Year, ReportDate.Month, Position);

                for (int i = 1; i <= 14; i++)
                {
                    // A slot is null only if LoadDataArrays has not run since the object was
                    // built.
                    if (tdaArrays[i-1] != null)
                    {
                       
                                // Matches values by day of month only, not by month or year. If
                                // several values share a day, only the first is used.
                                TypedData td = tdaArrays[i - 1].Where(x => x.Source.DateTime.Day.Equals(Position)).FirstOrDefault();

                                if (td != null)
                                {
                                    // need to add the correct number of decimals      
                                    td.DecimalPlaces = GetDecimalsForColumn(i);
                                    
                                    flds.Add(new LLDataItem(string.Format("C{0}.Daily", i), td.IsBlank() ? string.Empty : td.ToString()));
                                }
                                else
                                {
                                    flds.Add(new LLDataItem(string.Format("C{0}.Daily", i), string.Empty));
                                }
                           
                        

                    }
                    else
                    {
                        flds.Add(new LLDataItem(string.Format("C{0}.Daily", i), string.Empty));
                    }
                
                }
            return flds;
        }

        /// <summary>
        /// Refills tdaArrays for the month of ReportDate. Slots 0 to 11 come from the configured
        /// columns. Slot 12 is the daily sum of columns 1, 5 and 9, and slot 13 is the daily sum of
        /// columns 3, 7 and 11. The totals work only because the loop reaches them after slots 0 to
        /// 11 are filled.
        /// </summary>
        public void LoadDataArrays(DateTime ReportDate)
        {
            // Starts from an empty array, so no values from a previously loaded month survive.
            tdaArrays = new TypedDataArray[14];

            for (int i = 1; i <= 14; i++)
            {

                    // Column 13 adds up the three columns whose tooltips read Gallons: columns 1,
                    // 5 and 9.
                    if (i == 13)
                {
                    tdaArrays[i - 1] = new TypedDataArray();
               
                        for (int day = 1; day <= DateTimeEx.LengthOfMonth(ReportDate); day++)
                        {
                            DateTime dt = new DateTime(ReportDate.Year, ReportDate.Month, day);

                                    TypedData td1 = null;
                                    TypedData td2 = null;
                                    TypedData td3 = null;
                                    TypedData td = null;

                                    // The value -1 marks "nothing found yet", so a day with no
                                    // values in any source column can be told apart from a real
                                    // total of zero.
                                    double d = -1;


                                        // Unconfigured columns still hold an empty array, so these
                                        // lookups give null instead of throwing.
                                        td1 = tdaArrays[0].Where(x => x.Source.DateTime.Day.Equals(day)).FirstOrDefault();
                                        
                                        td2 = tdaArrays[4].Where(x => x.Source.DateTime.Day.Equals(day)).FirstOrDefault();
                                        
                                        td3 = tdaArrays[8].Where(x => x.Source.DateTime.Day.Equals(day)).FirstOrDefault();

                                // The first value found replaces the marker, and later values are
                                // added to it. For example, no column 1 value, 300 in column 5 and
                                // 200 in column 9 give d = 300 and then 500.
                                if (td1 != null)
                                {
                                    d =  td1.Value;
                                }
                                if (td2 != null)
                                {
                                    if (d >= 0) d += td2.Value; else d = td2.Value;                                   
                                }
                                if (td3 != null)
                                {
                                if (d >= 0) d += td3.Value; else d = td3.Value;
                                }

                                // A day with no source values gets a blank entry rather than a
                                // zero, so GetFields shows it as empty.
                                if (d >= 0)
                                {
                                    td = new TypedData(d);                                    
                                }
                                else
                                {
                                td = TypedData.Blank;
                                }

                                // The entry is stamped with its date so that GetFields and the day
                                // lookups can find it by day of month.
                                td.Source.DateTime = dt;

                                tdaArrays[i - 1].Add(td);

                            }
                      
                    continue;
                    }

                // Column 14 follows the same steps as column 13, but adds up the BOD5 pounds
                // columns 3, 7 and 11.
                if (i == 14)
                {tdaArrays[i - 1] = new TypedDataArray();
 
                    for (int day = 1; day <= DateTimeEx.LengthOfMonth(ReportDate); day++)
                        {
                            DateTime dt = new DateTime(ReportDate.Year, ReportDate.Month, day);

                                    TypedData td1 = null;
                                    TypedData td2 = null;
                                    TypedData td3 = null;
                                    TypedData td = null;

                                    double d = -1;


                                        td1 = tdaArrays[2].Where(x => x.Source.DateTime.Day.Equals(day)).FirstOrDefault();
                                        
                                        td2 = tdaArrays[6].Where(x => x.Source.DateTime.Day.Equals(day)).FirstOrDefault();
                                        
                                        td3 = tdaArrays[10].Where(x => x.Source.DateTime.Day.Equals(day)).FirstOrDefault();

                                if (td1 != null)
                                {
                                    d =  td1.Value;
                                }
                                if (td2 != null)
                                {
                                    if (d >= 0) d += td2.Value; else d = td2.Value;                                   
                                }
                                if (td3 != null)
                                {
                                if (d >= 0) d += td3.Value; else d = td3.Value;
                                }

                                if (d >= 0)
                                {
                                    td = new TypedData(d);                                    
                                }
                                else
                                {
                                td = TypedData.Blank;
                                }

                        td.Source.DateTime = dt;

                                tdaArrays[i - 1].Add(td);

                            }

                    continue;
                    }
                

                // The empty array is stored before the validity check. An unconfigured column
                // therefore leaves an empty array, not null, for the averages and the day lookups.
                tdaArrays[i - 1] = new TypedDataArray();

                string sFac, sLoc, sPar;
                sFac = this.ReportSource.SelectSingleNode(string.Format(@"CyvaRix/Data/Column{0}/FacName", i)).InnerText;
                sLoc = this.ReportSource.SelectSingleNode(string.Format(@"CyvaRix/Data/Column{0}/LocName", i)).InnerText;
                sPar = this.ReportSource.SelectSingleNode(string.Format(@"CyvaRix/Data/Column{0}/ParName", i)).InnerText;


                // Without a valid facility, location and parameter, the column stays empty.
                if (!dataLP.IsValidLP(sFac, sLoc, sPar))
                    continue;

                // Every column gets this generic method code except 4, 8 and 12, which are
                // replaced with a different code below.
                TypedData.GenericMethod gm = ReportHelpers.GetGenericMethod("0xFFFF0F3F");


                
                if (i.Equals(4) || i.Equals(8) ||i.Equals(12) )
                     gm = ReportHelpers.GetGenericMethod("0xFFFFFE3F");



                dataFormula.Context context = new dataFormula.Context(sFac, sLoc, sPar, ReportDate, gm);
                // Limits data to before the 1st of the next month. For a report month of March,
                // the last day is March 31, so PriorTo is April 1.
                context.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
                
                tdaArrays[i - 1] = new TypedDataArray(dataData.Range.Daily, context, true, false);

                
            }
        }





        /// <summary>
        /// Gives the number of decimals for a column's values. Columns 4, 8, 12, 13 and 14 always
        /// use 0. The others use the Decimal element of their XML column.
        /// </summary>
        private int GetDecimalsForColumn(int Column)
        {
            int dec = 0;


            if (
                Column.Equals(4) || Column.Equals(8) || Column.Equals(12)  ||
                Column.Equals(13) || Column.Equals(14)
                )
                return dec;

            XmlNode node = null;
            node = this.ReportSource.SelectSingleNode(string.Format(@"CyvaRix/Data/Column{0}/Decimal", Column));
            if (node != null)
            {
                // Text that does not parse, such as an empty string, makes TryParse set dec to 0.
                int.TryParse(node.InnerText, out dec);
            }

            // Negative counts are raised to zero, so "-2" gives 0 and "3" gives 3.
            if (dec < 0) dec = 0;
            
            return dec;
        }

        /// <summary>
        /// Copies values from an old-format record collection into the current report source. A
        /// value is written only when both the XML element and the named old record exist;
        /// otherwise the element keeps its text.
        /// </summary>
        public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
        {
            bool success = true;

            #region  GeneralProperties 
            XmlNode section = this.ReportSource.SelectSingleNode(@"CyvaRix/Data/GeneralProperties");
            
            if (section != null)
            {
                XmlNode node = section.SelectSingleNode("LessThanType");
                // The General Properties values are copied as raw text, with no checks.
                if (node != null && OldReportSource.ContainsName("_LTType")) node.InnerText = OldReportSource.GetRecByName("_LTType").Value; 
              
                node = section.SelectSingleNode("PageSizePercent");
                if (node != null && OldReportSource.ContainsName("tPercent")) node.InnerText = OldReportSource.GetRecByName("tPercent").Value; 
               
                node = section.SelectSingleNode("PageXOffset");
                if (node != null && OldReportSource.ContainsName("tOffsetX")) node.InnerText = OldReportSource.GetRecByName("tOffsetX").Value; 
              
                node = section.SelectSingleNode("PageYOffset");
                if (node != null && OldReportSource.ContainsName("tOffsetY")) node.InnerText = OldReportSource.GetRecByName("tOffsetY").Value; 
            
            }
            #endregion


            #region  GeneralInformation 
            section = this.ReportSource.SelectSingleNode(@"CyvaRix/Data/GeneralInformation");
            if (section != null)
            {
                XmlNode node = null;
               
                node = section.SelectSingleNode("FacilityName");
                if (node != null && OldReportSource.ContainsName("tFacility")) node.InnerText = OldReportSource.GetRecByName("tFacility").Value;
              
                node = section.SelectSingleNode("Municipality");
                if (node != null && OldReportSource.ContainsName("tMunicipality")) node.InnerText = OldReportSource.GetRecByName("tMunicipality").Value;
               
                node = section.SelectSingleNode("County");
                if (node != null && OldReportSource.ContainsName("tCounty")) node.InnerText = OldReportSource.GetRecByName("tCounty").Value;
               
                node = section.SelectSingleNode("Watershed");
                if (node != null && OldReportSource.ContainsName("tWatershed")) node.InnerText = OldReportSource.GetRecByName("tWatershed").Value;
               
                node = section.SelectSingleNode("PermitNumber");
                if (node != null && OldReportSource.ContainsName("tPermitNum")) node.InnerText = OldReportSource.GetRecByName("tPermitNum").Value;


                node = section.SelectSingleNode("PermitExpDate");
                if (node != null && OldReportSource.ContainsName("tPermitExp"))
                {
                    string sDate = OldReportSource.GetRecByName("tPermitExp").Value; 

                    DateTime dtEx;

                    // Tries standard parsing first and falls back to StringEx.ToDateTime for text
                    // that DateTime cannot read.
                    if (!DateTime.TryParse(sDate, out dtEx))
                        dtEx = ZendeLia.StringEx.ToDateTime(sDate);

                    // Dates equal to DateTime.MinValue or DateTime.MaxValue are not written. The
                    // value is stored as a short date in the current culture.
                    if(dtEx > DateTime.MinValue && dtEx < DateTime.MaxValue)
                        node.InnerText = dtEx.ToShortDateString();

                }


                node = section.SelectSingleNode("PreparedBy");
                if (node != null && OldReportSource.ContainsName("tPreparedBy")) node.InnerText = OldReportSource.GetRecByName("tPreparedBy").Value;
                
                node = section.SelectSingleNode("Title");
                if (node != null && OldReportSource.ContainsName("tTitle")) node.InnerText = OldReportSource.GetRecByName("tTitle").Value;
                
                node = section.SelectSingleNode("OtherWaste");
                if (node != null && OldReportSource.ContainsName("tOtherWaste")) node.InnerText = OldReportSource.GetRecByName("tOtherWaste").Value;
               
            }
            #endregion

            #region  Columns  

            // Old record names are offset by one: Column i reads _C{i+1}.Parameter, .Location and
            // .Format, so Column1 uses _C2.
            for (int i = 1; i <= 12; i++)
            {
                section = this.ReportSource.SelectSingleNode(string.Format(@"CyvaRix/Data/Column{0}", i));
                if (section != null)
                {
                    XmlNode node = section.SelectSingleNode("FacName");
                    
                    string parName;
                    parName = string.Format(@"_C{0}.Parameter", i + 1);

                    if (OldReportSource.ContainsName(parName))
                    {
                        string sPar = OldReportSource.GetRecByName(parName).Value;
                        
                        // The facility passed to this method is set only for columns whose old
                        // parameter is not empty. Columns without a parameter keep their facility
                        // text.
                        if (node != null && !string.IsNullOrEmpty(sPar)) 
                            node.InnerText = FacName;
                        
                        node = section.SelectSingleNode("ParName");
                        // ParName is copied even when the old parameter is empty.
                        if(node != null && OldReportSource.ContainsName(parName)) 
                            node.InnerText = sPar;
                       
                    }


                    node = section.SelectSingleNode("LocName");
                    string locName = string.Format(@"_C{0}.Location", i + 1);

                    if (node != null && OldReportSource.ContainsName(locName)) node.InnerText = OldReportSource.GetRecByName(locName).Value; 

                    node = section.SelectSingleNode("Decimal");

                    string val = string.Format(@"_C{0}.Format", i + 1);

                    if (node != null && OldReportSource.ContainsName(val))
                    {
                        string sDec = OldReportSource.GetRecByName(val).Value;

                        if (!string.IsNullOrEmpty(sDec))
                        {
                            // Keeps only the digit characters, so that GetDecimalsForColumn can
                            // parse the result as an integer.
                            node.InnerText = StringEx.RemoveAllExcept(sDec,  "0123456789".ToCharArray());
                        }
                        else
                        {
                            // An empty old format is stored as "0", meaning zero decimals.
                            node.InnerText = "0"; 
                        }
                    }
            }

            }
            #endregion

            // success is never set to false in this method, so the result is always true.
            return success;
        }
    }
}
