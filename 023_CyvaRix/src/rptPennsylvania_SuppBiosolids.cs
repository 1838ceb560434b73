/*
 * Builds a monthly supplemental biosolids report on top of baseReport. GetNewReportSource creates
 * the XML settings document that the setup dialogs edit. LoadDataArrays turns those settings into
 * one value per day for nine columns, and GetVariables and GetFields then pass that data to List &
 * Label as page variables and row fields. The nine columns form three groups of three: liquid,
 * dewatered and incinerated. Each group holds two looked-up values and their product with a
 * conversion factor. LoadDataArrays must run before GetVariables and GetFields because both read
 * the arrays it refills; GetReportMap and DesignReport keep that order, and ConvertReport fills
 * the same XML layout from an older record collection.
 */
using ZendeLia;
using combit.ListLabel20;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml;

namespace CyvaRix
{
    /// <summary>
    /// All data computed for a report lives in instance fields. Each call to LoadDataArrays
    /// replaces what the previous call produced, so the variables and fields reflect only the most
    /// recent load. Column numbers used throughout the class are 1-based: C1–C3 belong to the
    /// Liquids settings group, C4–C6 to Dewatered and C7–C9 to Incinerated, and
    /// GetDecimalsForColumn uses the same mapping.
    /// </summary>
    public class rptPennsylvania_SuppBiosolids : baseReport
    {
        #region Variables

        /// <summary>
        /// Holds one entry per day of the report month that produced data in at least one column
        /// group, added in ascending day order. Its Count sets how many field rows GetReportMap
        /// builds, and GetFields reads it through a 1-based Position.
        /// </summary>
        TypedDataArray tdaDates = new TypedDataArray();
        /// <summary>
        /// Nine slots, one per report column at index column minus one. Indexes 0–2 are the Liquids
        /// group, 3–5 Dewatered and 6–8 Incinerated; within each group the third slot holds the
        /// computed product. Until LoadDataArrays runs, every slot is null, and GetVariables and
        /// GetFields then emit empty values.
        /// </summary>
        TypedDataArray[] tdaArrays = new TypedDataArray[9];

        /// <summary>
        /// Counts the days LoadDataArrays adds to tdaDates and is reset to zero at the start of
        /// every load.
        /// </summary>
        int numRecords = 0;

        #endregion

        #region Properties

        public override string ReportState => "PA";

        public override string ReportDesc => "Pennsylvania Supp Biosolids";

        public override string ReportGroup => "";

        /// <summary>
        /// This editor name is also written into the Editor element of every new settings document.
        /// </summary>
        public override string ReportEditor => "rptPennsylvania_SuppBiosolids.dll";

        public override object ReportType => ReportTypeWastewater.Pennsylvania_SuppBiosolids;

        /// <summary>
        /// GetNewReportSource writes this number as text into the ReleaseNumber element of a new
        /// settings document.
        /// </summary>
        public override int ReleaseNum => 2500;

        public override bool IsCustom => false;

        public override bool IsListStyle => false;

        /// <summary>
        /// The navigation image is 400 by 300. The regions in GetNavigationRegions span x from 1 to
        /// 399, and their y values are shifted down by a fixed offset of 50.
        /// </summary>
        public override Size NavImageSize => new Size(400, 300);

        public override byte[] GuidanceResource => Properties.Resources.Guidance;

        public override Image NavImageResource => Properties.Resources.NavImage;

        public override bool RequiresVerifyRefresh => true;

        /// <summary>
        /// Matches the single form that GetVerifyForms returns.
        /// </summary>
        public override int VerifyFormsCount => 1;

        #endregion

        #region Constructor

        public rptPennsylvania_SuppBiosolids()
        {

        }

        /// <summary>
        /// Passes the ListLabel initialisation flag straight to baseReport. The parameterless
        /// constructor above relies on the base class's default constructor instead.
        /// </summary>
        public rptPennsylvania_SuppBiosolids(bool InitListLabel)
            : base(InitListLabel)
        {
        }

        #endregion

        #region Public Derived Methods

        /// <summary>
        /// Returns nine setup dialogs. Their class names reappear as string keys in
        /// GetNavigationRegions and GetToolTip, so adding or renaming a dialog means updating all
        /// three places together.
        /// </summary>
        public override List<object> GetSetupDialogs()
        {
            /**	@brief 	Get a list of setup dialogs of this report
            *   
            *                                                          
             *	@return Returns a list of dialogs of this report 
             * 
            *          
             */

            List<object> frms = new List<object>();

            frms.Add(new frmGeneralProperties());
            frms.Add(new frmGeneralInformation());
            frms.Add(new frmLiquids());
            frms.Add(new frmDewatered());
            frms.Add(new frmIncinerated());
            frms.Add(new frmSite1());
            frms.Add(new frmSite2());
            frms.Add(new frmSite3());
            frms.Add(new frmSite4());

            return frms;
        }


        public override System.Collections.Generic.Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            /**	@brief 	Get screen divided areas of each setup dialog for navigation in MAIN
            *   
            *                                                          
             *	@return Dictionary of dialog names paired with arrays of rectangles defining areas
             */

            int offset = 50;

            // Keys are dialog class names, and each maps to one or more rectangles built by
            // RectangleFromPoints from two corner points. Every y coordinate has the 50 offset
            // added. For example, the frmLiquids corners (40, 94) and (136, 162) become (40, 144)
            // and (136, 212).
            System.Collections.Generic.Dictionary<string, Rectangle[]> dict = new System.Collections.Generic.Dictionary<string, Rectangle[]>();


            // General Information has two separate areas. One is a strip from (18, 92) to (391,
            // 117) after the offset; the other is a lower strip from (32, 312) to (361, 328).
            dict.Add("frmGeneralInformation", new Rectangle[] {
                    RectangleFromPoints(new Point(18, 042+offset), new Point(391, 067+offset)),
                    RectangleFromPoints(new Point(32, 262+offset), new Point(361, 278+offset))});


            // The three hauled-material areas share the band y 144 to 212 and sit side by side.
            // Their x edges are 40–136, 136–262 and 262–389, so neighbouring rectangles share a
            // boundary coordinate.
            dict.Add("frmLiquids", new Rectangle[] { RectangleFromPoints(new Point(40, 094 + offset), new Point(136, 162 + offset)) });
            dict.Add("frmDewatered", new Rectangle[] { RectangleFromPoints(new Point(136, 094 + offset), new Point(262, 162 + offset)) });
            dict.Add("frmIncinerated", new Rectangle[] { RectangleFromPoints(new Point(262, 094 + offset), new Point(389, 162 + offset)) });

            // The four site areas share the band y 233 to 280, with x edges 88–164, 164–242,
            // 242–325 and 325–390.
            dict.Add("frmSite1", new Rectangle[] { RectangleFromPoints(new Point(88, 183+ offset), new Point(164, 230 + offset)) });
            dict.Add("frmSite2", new Rectangle[] { RectangleFromPoints(new Point(164, 183 + offset), new Point(242, 230 + offset)) });
            dict.Add("frmSite3", new Rectangle[] { RectangleFromPoints(new Point(242, 183 + offset), new Point(325, 230 + offset)) });
            dict.Add("frmSite4", new Rectangle[] { RectangleFromPoints(new Point(325, 183 + offset), new Point(390, 230 + offset)) });

            // This area runs from (1, 51) to (399, 349), so it overlaps every other rectangle in
            // the dictionary.
            dict.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(1, 001 + offset), new Point(399, 299 + offset)) });

            return dict;
        }

        /// <summary>
        /// Only PageName decides the result; ReportSource and MousePosition are not read. A page
        /// name that matches no case is returned unchanged as its own tooltip.
        /// </summary>
        public override String GetToolTip(XmlDocument ReportSource, String PageName, Point MousePosition)
        {
            /**	@brief 	Get tooltips to dispaly for each dialog in MAIN
             *   
             *                                                          
             *	@return Tooltip
             */


            string tooltip = PageName;
            switch (PageName)
            {
                case "frmGeneralProperties":
                    tooltip = "General Properties";
                    break;
                case "frmGeneralInformation":
                    tooltip = "General Information";
                    break;
                case "frmLiquids":
                    tooltip = "Liquids Biosolids Hauled";
                    break;
                case "frmDewatered":
                    tooltip = "Dewatered Biosolids Hauled";
                    break;
                case "frmIncinerated":
                    tooltip = "Detwatered and Incinerated";
                    break;
                case "frmSite1":
                    tooltip = "Site 1";
                    break;
                case "frmSite2":
                    tooltip = "Site 2";
                    break;
                case "frmSite3":
                    tooltip = "Site 3";
                    break;
                case "frmSite4":
                    tooltip = "Site 4";
                    break;
            }

            return tooltip;

        }

        /// <summary>
        /// Builds the default settings tree: a CyvaRix root holding Properties and Data. Every
        /// XPath used in LoadDataArrays, GetVariables, GetDecimalsForColumn and ConvertReport
        /// points into this layout, so renaming or removing an element here breaks those lookups.
        /// LoadDataArrays in particular reads InnerText without a null check.
        /// </summary>
        public override XmlDocument GetNewReportSource()
        {

            /**	@brief 	Create a new Xml structure for this report to hold all dialog prompts in setup
            *   
            *                                                          
               *	@return XmlDocument
             */

            XmlDocument xmlDoc = new XmlDocument();

            // The root element name is the first step of every XPath in the class, including the
            // //CyvaRix form used by DesignReport.
            XmlNode xmlnode = xmlDoc.CreateElement("CyvaRix");

            XmlNode props = xmlDoc.CreateElement("Properties");

            XmlNode xn = xmlDoc.CreateElement("ReportType");
            xn.InnerText = ReportDesc;
            props.AppendChild(xn);

            xn = xmlDoc.CreateElement("ReleaseNumber");
            xn.InnerText = this.ReleaseNum.ToString();
            props.AppendChild(xn);

            xn = xmlDoc.CreateElement("Editor");
            xn.InnerText = ReportEditor;
            props.AppendChild(xn);

            // The template file name is stored as text in the Properties section.
            xn = xmlDoc.CreateElement("Template");
            xn.InnerText = "rptPennsylvania_SuppBiosolids.lst";
            props.AppendChild(xn);

            xmlnode.AppendChild(props);

            XmlNode data = xmlDoc.CreateElement("Data");
            XmlNode general_props = xmlDoc.CreateElement("GeneralProperties");
            // The less-than setting is kept as a hexadecimal-style text value. LoadDataArrays
            // hands it to ReportHelpers.GetGenericMethod when building each formula context, and
            // ConvertReport may replace it with the old _LTType record.
            XmlNode lbltype = xmlDoc.CreateElement("LessThanType");
            lbltype.InnerText = "0xFFFFFF3F";
            general_props.AppendChild(lbltype);
            // Page scale and offsets default to 100, 0 and 0. ConvertReport overwrites them from
            // the old tPercent, tOffsetX and tOffsetY records when those exist.
            XmlNode percent = xmlDoc.CreateElement("PageSizePercent");
            percent.InnerText = $"100";
            general_props.AppendChild(percent);
            XmlNode xoff = xmlDoc.CreateElement("PageXOffset");
            xoff.InnerText = "0";
            general_props.AppendChild(xoff);
            XmlNode yoff = xmlDoc.CreateElement("PageYOffset");
            yoff.InnerText = "0";
            general_props.AppendChild(yoff);

            // DesignReport compares this text against "1" to decide whether to load empty data.
            // GetVariables also passes it to the template as a numeric variable.
            XmlNode noEvents = xmlDoc.CreateElement("NoEvents");
            noEvents.InnerText = "0";
            general_props.AppendChild(noEvents);

            data.AppendChild(general_props);

            // These eight empty elements are filled through the General Information dialog or by
            // ConvertReport. GetVariables then copies each one into a variable of the same name.
            XmlNode general_info = xmlDoc.CreateElement("GeneralInformation");
            general_info.AppendChild(xmlDoc.CreateElement("FacilityName"));
            general_info.AppendChild(xmlDoc.CreateElement("Municipality"));
            general_info.AppendChild(xmlDoc.CreateElement("County"));
            general_info.AppendChild(xmlDoc.CreateElement("Watershed"));
            general_info.AppendChild(xmlDoc.CreateElement("PermitNumber"));
            general_info.AppendChild(xmlDoc.CreateElement("PermitExpDate"));
            general_info.AppendChild(xmlDoc.CreateElement("PreparedBy"));
            general_info.AppendChild(xmlDoc.CreateElement("Title"));

            data.AppendChild(general_info);

            // A hauled group has two facility/location/parameter triples. The plain triple
            // supplies the first daily value and the Tss triple supplies the second. Decimal,
            // TssDecimal and DryTonDecimal set the display precision of the group's three columns,
            // here C1, C2 and C3.
            XmlNode liquids = xmlDoc.CreateElement("Liquids");
            liquids.AppendChild(xmlDoc.CreateElement("FacName"));
            liquids.AppendChild(xmlDoc.CreateElement("LocName"));
            liquids.AppendChild(xmlDoc.CreateElement("ParName"));
            XmlNode decimls = xmlDoc.CreateElement("Decimal");
            decimls.InnerText = "0";
            liquids.AppendChild(decimls);
            liquids.AppendChild(xmlDoc.CreateElement("TssFacName"));
            liquids.AppendChild(xmlDoc.CreateElement("TssLocName"));
            liquids.AppendChild(xmlDoc.CreateElement("TssParName"));
            decimls = xmlDoc.CreateElement("TssDecimal");
            decimls.InnerText = "0";
            liquids.AppendChild(decimls);
            // Stored as text and parsed with double.TryParse on every load. If the text does not
            // parse, LoadDataArrays stores nothing for this group in any day.
            XmlNode convFactor = xmlDoc.CreateElement("ConversionFactor");
            convFactor.InnerText = "0.0000417";
            liquids.AppendChild(convFactor);
            decimls = xmlDoc.CreateElement("DryTonDecimal");
            decimls.InnerText = "0";
            liquids.AppendChild(decimls);
            data.AppendChild(liquids);

            // Same layout as Liquids, feeding columns C4–C6, but with a different default
            // conversion factor.
            XmlNode Dewatered = xmlDoc.CreateElement("Dewatered");
            Dewatered.AppendChild(xmlDoc.CreateElement("FacName"));
            Dewatered.AppendChild(xmlDoc.CreateElement("LocName"));
            Dewatered.AppendChild(xmlDoc.CreateElement("ParName"));
            decimls = xmlDoc.CreateElement("Decimal");
            decimls.InnerText = "0";
            Dewatered.AppendChild(decimls);
            Dewatered.AppendChild(xmlDoc.CreateElement("TssFacName"));
            Dewatered.AppendChild(xmlDoc.CreateElement("TssLocName"));
            Dewatered.AppendChild(xmlDoc.CreateElement("TssParName"));
            decimls = xmlDoc.CreateElement("TssDecimal");
            decimls.InnerText = "0";
            Dewatered.AppendChild(decimls);
            convFactor = xmlDoc.CreateElement("ConversionFactor");
            convFactor.InnerText = "0.01";
            Dewatered.AppendChild(convFactor);
            decimls = xmlDoc.CreateElement("DryTonDecimal");
            decimls.InnerText = "0";
            Dewatered.AppendChild(decimls);
            data.AppendChild(Dewatered);

            // Same layout again, feeding columns C7–C9, with the same default factor as Dewatered.
            XmlNode Incinerated = xmlDoc.CreateElement("Incinerated");
            Incinerated.AppendChild(xmlDoc.CreateElement("FacName"));
            Incinerated.AppendChild(xmlDoc.CreateElement("LocName"));
            Incinerated.AppendChild(xmlDoc.CreateElement("ParName"));
            decimls = xmlDoc.CreateElement("Decimal");
            decimls.InnerText = "0";
            Incinerated.AppendChild(decimls);
            Incinerated.AppendChild(xmlDoc.CreateElement("TssFacName"));
            Incinerated.AppendChild(xmlDoc.CreateElement("TssLocName"));
            Incinerated.AppendChild(xmlDoc.CreateElement("TssParName"));
            decimls = xmlDoc.CreateElement("TssDecimal");
            decimls.InnerText = "0";
            Incinerated.AppendChild(decimls);
            convFactor = xmlDoc.CreateElement("ConversionFactor");
            convFactor.InnerText = "0.01";
            Incinerated.AppendChild(convFactor);
            decimls = xmlDoc.CreateElement("DryTonDecimal");
            decimls.InnerText = "0";
            Incinerated.AppendChild(decimls);
            data.AppendChild(Incinerated);

            // Creates Site1 through Site4 with identical children. The count of four must match
            // the loops in GetVariables and ConvertReport and the four site dialogs.
            for(int x = 1; x <= 4; x++)
            {
                XmlNode Site = xmlDoc.CreateElement(string.Format("Site{0}",x));

                Site.AppendChild(xmlDoc.CreateElement("SiteName"));
                Site.AppendChild(xmlDoc.CreateElement("Municipality"));
                Site.AppendChild(xmlDoc.CreateElement("County"));
                Site.AppendChild(xmlDoc.CreateElement("PermitNumber"));
                Site.AppendChild(xmlDoc.CreateElement("MaterialType"));
                Site.AppendChild(xmlDoc.CreateElement("DryTons"));
                Site.AppendChild(xmlDoc.CreateElement("DisposalType"));
                Site.AppendChild(xmlDoc.CreateElement("Hauler"));

                data.AppendChild(Site);
            }

            // Data goes under the root, and the root is then added to the document, so the tree is
            // complete before it is returned.
            xmlnode.AppendChild(data);

            xmlDoc.AppendChild(xmlnode);

            return xmlDoc;

        }

        /// <summary>
        /// Opens the List &amp; Label designer on this report's template. Beforehand it loads
        /// sample data for the current month so that the designer lists real variable and field
        /// names. Nothing happens when ReportSource is null.
        /// </summary>
        public override void DesignReport(IntPtr WindowHandle)
        {
            /**	@brief 	Design the report with provided ReportSource,
             *          
             *  Main Designs the report.   Data is plugged in at this point
             *  matching names of fields and variables in the ReportMap collections.
            */

            if (base.ReportSource != null)
            {
                /**	@Guidance
                 *	Fetch the path of the listlabel template file this report uses
                 *	by calling GetTemplate() to fetch the name of the file and 
                 *	Path.Combine() to append the directory as to make a full path to
                 *	the file for designing.
                */

                var templateFile = Path.Combine(Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "lst"), GetTemplate());

                // A missing template file skips the designer entirely and goes to the else branch,
                // which logs and shows an error.
                if (File.Exists(templateFile))
                {
                    try
                    {
                        /**	@Guidance
                         *	After successfully fetching template, change the mouse cursor to the 
                         *	waiting icon
                        */

                        System.Windows.Forms.Application.UseWaitCursor = true;
                        // The wait cursor is set both application-wide and for the current cursor.
                        // Every exit path below resets both.
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                        /**	@Guidance
                         *	Call LoadDataArrays() to load up all of the report data arrays.
                         *	LoadDataArrays will load the arrays with the values to plug into the
                         *	matching fields in the populatedReport, which
                         *	is of type ReportMap.  The ReportMap object is populated
                         *	by calling the GetVariables() and GetFields() functions.
                         *	
                         *	LoadDataArrays() takes the report date as a parameter
                        */
                        
                        if (base.ReportSource.SelectNodeTextOrReportError("//CyvaRix/Data/GeneralProperties/NoEvents").Equals("1"))
                        {
                            // When the NoEvents setting is "1", the arrays are created empty, so
                            // the designer gets no daily data; any other value loads the current
                            // month normally.
                            this.LoadDataArrays(DateTime.Today.FirstOfMonth(), true);
                        }
                        else
                        {
                            this.LoadDataArrays(DateTime.Today.FirstOfMonth(), false);
                        }
                        
                        // Variables cover the current month from its first day up to today,
                        // whatever month the user later prints.
                        var reportVariables = GetVariables(DateTime.Today.FirstOfMonth(), DateTime.Today);
                        AddVariablesToLL(reportVariables, LL);
                        // Position 0 yields one placeholder row: the date plus C1.Daily to
                        // C9.Daily all empty. This makes every field name known to the designer
                        // even when the month has no data.
                        AddFieldsToLL(GetFields(DateTime.Today.FirstOfMonth(), 0), LL);

                        /**	@Guidance
                         *	Call the method on the current LL object to display the design		*                          
                        */
                        
                        ((ListLabel)LL).Core.LlDefineLayout(WindowHandle, $"Operator10® Reporting - {this.ReportDesc}", LlProject.List, templateFile);

                        /**	@Guidance
                         *	Finally, switch the cursor back to the default pointer and not a hourglass
                        */

                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                        System.Windows.Forms.Application.UseWaitCursor = false;
                    }
                    catch (Exception ex)
                    {
                        /**	@Guidance
                        *	On an error, switch the cursor back to the default
                        *	pointer and not a hourglass.  
                        *	Then show the error.
                        */

                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                        System.Windows.Forms.Application.UseWaitCursor = false;

                        // When the user aborts, the running List & Label job is stopped through
                        // LlPrintAbort and no error dialog follows.
                        if (ex is LL_User_Aborted_Exception) ((ListLabel)LL).Core.LlPrintAbort();
                        // User aborts, licence violations and EntryPointNotFoundException are kept
                        // silent; every other exception is shown with the template path.
                        if ((!(ex is LL_User_Aborted_Exception)) && (!(ex is LL_LicenseViolation_Exception)) && (!(ex is EntryPointNotFoundException)))
                        {
                            // Backslashes in the path are turned into forward slashes before being
                            // inserted into the shared print-error message.
                            ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, templateFile.Replace('\\', '/')), ex);
                        }
                    }
                    finally
                    {
                        // Removes the side files that share the template's base name but end in
                        // .~lst, .lsp, .lsv and .ll. This runs after success and after failure
                        // alike. File.Delete raises no error when such a file does not exist.
                        File.Delete(Path.ChangeExtension(templateFile, ".~lst"));
                        File.Delete(Path.ChangeExtension(templateFile, ".lsp"));
                        File.Delete(Path.ChangeExtension(templateFile, ".lsv"));
                        File.Delete(Path.ChangeExtension(templateFile, ".ll"));

                        // The cursor reset is repeated here so that it happens even if the catch
                        // block itself throws.
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                        System.Windows.Forms.Application.UseWaitCursor = false;
                    }
                }
                else
                {
                    // The missing-template case is written to the error log with a timestamp and
                    // also shown to the user.
                    ErrorHandler.WriteError($"{DateTime.Now}\tCannot print report, template file not found: {templateFile}");
                    ErrorHandler.Show($"Cannot find the template file: {templateFile}", "Cannot Print Report", null);
                }
            }
        }


        /// <summary>
        /// Produces the printable map for one month. It sets the template path, refreshes the
        /// arrays, adds page variables, and then adds one field row per day that has data. A null
        /// ReportSource returns a map that holds only the report name.
        /// </summary>
        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            /**	@brief 	Populate report with variables and fields
            *   
            *            
              *	@return ReportMap object to give the report to print
            *          
            */

            /**	@Guidance
               *	Always start off by creating a new ReportMap object
               *	and pass to it the name of the report
             */
            ReportMap populatedReport = new ReportMap(ReportName);

            if (base.ReportSource != null)
            {
                /**	@Guidance
                    *	Make sure our dates are in a valid range and assign 
                    *	a new valid date if they are not.
                    */
                ReportDate = (ReportDate == default(DateTime) ? DateTime.Today.FirstOfMonth() : ReportDate.FirstOfMonth());
                // The line above moved ReportDate to the first of its month, so a date on the 17th
                // becomes the 1st of that same month; a default date becomes the first of the
                // current month. A default PrintDate becomes today.
                PrintDate = (PrintDate == default(DateTime) ? DateTime.Today : PrintDate);

                // Any exception in the steps below is only logged. The map is returned with
                // whatever it had gathered before the failure.
                try 
                {
                    /**	@Guidance
                     *	Fetch the path of the listlabel template file this report uses
                     *	by calling GetTemplate() to fetch the name of the file and 
                     *	Path.Combine() to append the directory as to make a full path to
                     *	the file for designing.
                     */
                    var templateFile = Path.Combine(Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "lst"), GetTemplate());

                    /**	@Guidance
                     *	Load the path of the templateFile to the ReportMap object
                     */
                    populatedReport.SetLSTPath(templateFile);

                    /**	@Guidance
                     *	Call LoadDataArrays() to load up all of the report data arrays.
                     *	LoadDataArrays will load the arrays with the values to plug into the
                     *	matching fields in the populatedReport, which
                     *	is of type ReportMap.  The ReportMap object is populated
                     *	by calling the GetVariables() and GetFields() functions.
                     *	
                     *	LoadDataArrays() takes the report date as a parameter
                    */
                    this.LoadDataArrays(ReportDate, false);

                    /**	@Guidance
                    *	Call AddVariables on the populatedReport object to build the variables map.  
                    *	The methods GetVariables() and GetFields() build the variables
                    *	and fields LLDataItemCollections that contain the list of names
                    *	and values to put into the ReportMap for placing data into the report
                    *	on the appropriate field spot.
                    *	
                    *	
                    *	GetVariables() returns data items were there is only 1 value per sheet that refreshes per page,
                    *	as oppposed to a  value that is different per row of the report.  
                    *	The values are different per row of the report can be handled in the GetFields() - see below in the code.
                    */
                    populatedReport.AddVariables(GetVariables(ReportDate, PrintDate));

                    /**	@Guidance
                    *	Call AddFields on the populatedReport object to build the map.  
                    *	The methods GetVariables() and GetFields() build the variables
                    *	and fields LLDataItemCollections that contain the list of names
                    *	and values to put into the ReportMap for placing data into the report
                    *	on the appropriate field spot.
                    *			
                    *	GetFields() returns data items were there is a different value per 
                    *	row of the report.
                    *	All fields in the report should be pulled by calling GetFields in a loop
                    *	of couting all rows in the report
                    *	The ReportMap object is populated by calling the GetVariables() and GetFields() functions.
                    */
                    List<LLDataItemCollection> collections = new List<LLDataItemCollection>();
                    // Positions 1 to tdaDates.Count map one-to-one onto the days LoadDataArrays
                    // recorded. Three days with data give three rows, in ascending day order.
                    for (int x = 1; x <= tdaDates.Count; x++)
                    {
                        collections.Add(GetFields(ReportDate, x));
                    }

                    // A month with no data days still gets one row: GetFields at Position 0 gives
                    // the report date with all nine columns empty.
                    if (collections.Count < 1)
                    {
                        collections.Add(GetFields(ReportDate, 0));
                    }

                    // Rows are added in the order built, so the printed list follows the day order
                    // of tdaDates.
                    foreach (LLDataItemCollection rowCollection in collections)
                    {
                        populatedReport.AddFieldsRow(rowCollection);
                    }


                }
                catch (Exception ex)
                {
                    // The method name is included in the log text, and the full exception, stack
                    // included, goes to the error log.
                    ErrorHandler.WriteError($"Error in rptPennsylvania_SuppBiosolids::GetReportMap() - {ex.ToString()}");
                }
            }

            /**	@Guidance
            * Return the populated report
            */

            return populatedReport;
        }

        /// <summary>
        /// Builds the once-per-page values: the two dates, the general information, the NoEvents
        /// flag, four sets of site details and the totals of the three product columns. The totals
        /// come from the current contents of tdaArrays, so LoadDataArrays should run first.
        /// </summary>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            /**	@brief 	Build a collection of variables to be added to report
            *   
            *                                                          
             *	@return List of variables
            */

            LLDataItemCollection variables = new LLDataItemCollection(LLDataItemCollectionType.Variables);

            // Rebuilds the date at day 1 of its month, so any day passed in prints as the first of
            // that month.
            DateTime repDate = new DateTime(ReportDate.Year, ReportDate.Month, 1);

            // The first eight characters of the ToYYYYMMDDHHMM text are the year-month-day digits,
            // the form LlFieldType.Date_yyyyMMdd expects.
            variables.Add(new LLDataItem("ReportDate", repDate.ToYYYYMMDDHHMM().Substring(0,8),LlFieldType.Date_yyyyMMdd));
            variables.Add(new LLDataItem("PrintDate", PrintDate.ToYYYYMMDDHHMM().Substring(0, 8), LlFieldType.Date_yyyyMMdd));

            // Each general-information variable takes the text of the XML element with the same
            // name. Reads go through SelectNodeTextOrReportError rather than plain
            // SelectSingleNode.
            variables.Add(new LLDataItem("FacilityName", base.ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/FacilityName")));
            variables.Add(new LLDataItem("Municipality", base.ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/Municipality")));
            variables.Add(new LLDataItem("County", base.ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/County")));
            variables.Add(new LLDataItem("Watershed", base.ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/Watershed")));
            variables.Add(new LLDataItem("PermitNumber", base.ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PermitNumber")));
            variables.Add(new LLDataItem("PermitExpDate", base.ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PermitExpDate")));
            variables.Add(new LLDataItem("PreparedBy", base.ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PreparedBy")));
            variables.Add(new LLDataItem("Title", base.ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/Title")));

            // NoEvents is typed as numeric so that the template can test it as a number.
            variables.Add(new LLDataItem("NoEvents", base.ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralProperties/NoEvents"), LlFieldType.Numeric));

            // Site variables carry the site number as a suffix; for example, SiteName3 is read
            // from Site3/SiteName. That gives 32 variables for the four sites.
            for (int x = 1; x <= 4; x++)
            {
                variables.Add(new LLDataItem($"SiteName{x}", base.ReportSource.SelectNodeTextOrReportError($"CyvaRix/Data/Site{x}/SiteName")));
                variables.Add(new LLDataItem($"Municipality{x}", base.ReportSource.SelectNodeTextOrReportError($"CyvaRix/Data/Site{x}/Municipality")));
                variables.Add(new LLDataItem($"County{x}", base.ReportSource.SelectNodeTextOrReportError($"CyvaRix/Data/Site{x}/County")));
                variables.Add(new LLDataItem($"PermitNumber{x}", base.ReportSource.SelectNodeTextOrReportError($"CyvaRix/Data/Site{x}/PermitNumber")));
                variables.Add(new LLDataItem($"MaterialType{x}", base.ReportSource.SelectNodeTextOrReportError($"CyvaRix/Data/Site{x}/MaterialType")));
                variables.Add(new LLDataItem($"DryTons{x}", base.ReportSource.SelectNodeTextOrReportError($"CyvaRix/Data/Site{x}/DryTons")));
                variables.Add(new LLDataItem($"DisposalType{x}", base.ReportSource.SelectNodeTextOrReportError($"CyvaRix/Data/Site{x}/DisposalType")));
                variables.Add(new LLDataItem($"Hauler{x}", base.ReportSource.SelectNodeTextOrReportError($"CyvaRix/Data/Site{x}/Hauler")));
            }

            // Reused for each of the three totals below.
            TypedData foo = null;

            // Before LoadDataArrays has run, the array exists but its slots are null, so all three
            // sums come out as empty strings.
            if (tdaArrays != null)
            {
                if (tdaArrays[2] != null)
                {
                    // C3.Sum totals the Liquids product column and is formatted with column 3's
                    // decimal setting. A null or blank sum is sent as an empty string.
                    foo = tdaArrays[2].Sum();
                    if (foo != null)
                    {
                        foo.DecimalPlaces = GetDecimalsForColumn(3);
                        variables.Add(new LLDataItem("C3.Sum", !foo.IsBlank() ? foo.ToString() : string.Empty));
                    }
                    else
                    {
                        variables.Add(new LLDataItem("C3.Sum", string.Empty));
                    }
                }
                else
                {
                    variables.Add(new LLDataItem("C3.Sum", string.Empty));
                }

                // C6.Sum totals the Dewatered product column, using column 6's decimals and the
                // same empty rules.
                if (tdaArrays[5] != null)
                {
                    foo = tdaArrays[5].Sum();
                    if (foo != null)
                    {
                        foo.DecimalPlaces = GetDecimalsForColumn(6);
                        variables.Add(new LLDataItem("C6.Sum", !foo.IsBlank() ? foo.ToString() : string.Empty));
                    }
                    else
                    {
                        variables.Add(new LLDataItem("C6.Sum", string.Empty));
                    }
                }
                else
                {
                    variables.Add(new LLDataItem("C6.Sum", string.Empty));
                }

                // C9.Sum totals the Incinerated product column, using column 9's decimals.
                if (tdaArrays[8] != null)
                {
                    foo = tdaArrays[8].Sum();
                    if (foo != null)
                    {
                        foo.DecimalPlaces = GetDecimalsForColumn(9);
                        variables.Add(new LLDataItem("C9.Sum", !foo.IsBlank() ? foo.ToString() : string.Empty));
                    }
                    else
                    {
                        variables.Add(new LLDataItem("C9.Sum", string.Empty));
                    }
                }
                else
                {
                    variables.Add(new LLDataItem("C9.Sum", string.Empty));
                }
            }

            return variables;
        }

        /// <summary>
        /// Returns the field values for one printed row. Position 0 means a placeholder row;
        /// positions 1 upward index tdaDates, where 1 is the first recorded day. A position beyond
        /// tdaDates.Count returns an empty collection.
        /// </summary>
        public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            LLDataItemCollection fields = new LLDataItemCollection(LLDataItemCollectionType.Fields);

            // The placeholder row uses the caller's ReportDate and empty text for all nine daily
            // fields.
            if (Position == 0)
            {
                fields.Add(new LLDataItem("Date", ReportDate.ToYYYYMMDDHHMM().Substring(0, 8), LlFieldType.Date_yyyyMMdd));
                for (int x = 1; x <= 9; x++)
                {
                    fields.Add(new LLDataItem($"C{x}.Daily", ""));
                }
           }
            else
            {
                if (tdaDates != null && tdaDates.Count >= Position)
                {
                    // This row's day comes from the date stored in the tdaDates entry.
                    DateTime tmpDate = tdaDates[Position - 1].Source.DateTime;

                    bool hasRowData = false;

                    // If any array of a group is null, the group adds no fields at all, not even
                    // empty ones.
                    if (tdaArrays[0] != null && tdaArrays[1] != null && tdaArrays[2] != null)
                    {

                        // Values are matched only on the day of the month of each item's source
                        // date, and the first match wins.
                        TypedData c_1_Daily = tdaArrays[0].FirstOrDefault(x => x.Source.DateTime.Day.Equals(tmpDate.Day));
                        TypedData c_2_Daily = tdaArrays[1].FirstOrDefault(x => x.Source.DateTime.Day.Equals(tmpDate.Day));
                        TypedData c_3_Daily = tdaArrays[2].FirstOrDefault(x => x.Source.DateTime.Day.Equals(tmpDate.Day));

                        // A group is all or nothing. Its three columns print only when all three
                        // values were found and none is blank; otherwise all three print empty.
                        // For example, a day with a first value but a blank second value shows C1
                        // to C3 empty.
                        if (c_1_Daily != null && c_2_Daily != null && c_3_Daily != null && !c_1_Daily.IsBlank() && !c_2_Daily.IsBlank() && !c_3_Daily.IsBlank())
                        {
                            // Each value takes the decimal places configured for its own column
                            // before it is turned into text.
                            c_1_Daily.DecimalPlaces = GetDecimalsForColumn(1);
                            fields.Add(new LLDataItem("C1.Daily", c_1_Daily.ToString()));

                            c_2_Daily.DecimalPlaces = GetDecimalsForColumn(2);
                            fields.Add(new LLDataItem("C2.Daily", c_2_Daily.ToString()));

                            c_3_Daily.DecimalPlaces = GetDecimalsForColumn(3);
                            fields.Add(new LLDataItem("C3.Daily", c_3_Daily.ToString()));

                            hasRowData = true;
                        }
                        else
                        {
                            fields.Add(new LLDataItem("C1.Daily", ""));
                            fields.Add(new LLDataItem("C2.Daily", ""));
                            fields.Add(new LLDataItem("C3.Daily", ""));
                        }
                    }

                    // The Dewatered group follows the same rules for C4 to C6.
                    if (tdaArrays[3] != null && tdaArrays[4] != null && tdaArrays[5] != null)
                    {

                        TypedData c_4_Daily = tdaArrays[3].FirstOrDefault(x => x.Source.DateTime.Day.Equals(tmpDate.Day));
                        TypedData c_5_Daily = tdaArrays[4].FirstOrDefault(x => x.Source.DateTime.Day.Equals(tmpDate.Day));
                        TypedData c_6_Daily = tdaArrays[5].FirstOrDefault(x => x.Source.DateTime.Day.Equals(tmpDate.Day));

                        if (c_4_Daily != null && c_5_Daily != null && c_6_Daily != null && !c_4_Daily.IsBlank() && !c_5_Daily.IsBlank() && !c_6_Daily.IsBlank())
                        {
                            c_4_Daily.DecimalPlaces = GetDecimalsForColumn(4);
                            fields.Add(new LLDataItem("C4.Daily", c_4_Daily.ToString()));

                            c_5_Daily.DecimalPlaces = GetDecimalsForColumn(5);
                            fields.Add(new LLDataItem("C5.Daily", c_5_Daily.ToString()));

                            c_6_Daily.DecimalPlaces = GetDecimalsForColumn(6);
                            fields.Add(new LLDataItem("C6.Daily", c_6_Daily.ToString()));

                            hasRowData = true;
                        }
                        else
                        {
                            fields.Add(new LLDataItem("C4.Daily", ""));
                            fields.Add(new LLDataItem("C5.Daily", ""));
                            fields.Add(new LLDataItem("C6.Daily", ""));
                        }
                    }

                    // The Incinerated group follows the same rules for C7 to C9.
                    if (tdaArrays[6] != null && tdaArrays[7] != null && tdaArrays[8] != null)
                    {

                        TypedData c_7_Daily = tdaArrays[6].FirstOrDefault(x => x.Source.DateTime.Day.Equals(tmpDate.Day));
                        TypedData c_8_Daily = tdaArrays[7].FirstOrDefault(x => x.Source.DateTime.Day.Equals(tmpDate.Day));
                        TypedData c_9_Daily = tdaArrays[8].FirstOrDefault(x => x.Source.DateTime.Day.Equals(tmpDate.Day));

                        if (c_7_Daily != null && c_8_Daily != null && c_9_Daily != null && !c_7_Daily.IsBlank() && !c_8_Daily.IsBlank() && !c_9_Daily.IsBlank())
                        {
                            c_7_Daily.DecimalPlaces = GetDecimalsForColumn(7);
                            fields.Add(new LLDataItem("C7.Daily", c_7_Daily.ToString()));

                            c_8_Daily.DecimalPlaces = GetDecimalsForColumn(8);
                            fields.Add(new LLDataItem("C8.Daily", c_8_Daily.ToString()));

                            c_9_Daily.DecimalPlaces = GetDecimalsForColumn(9);
                            fields.Add(new LLDataItem("C9.Daily", c_9_Daily.ToString()));

                            hasRowData = true;
                        }
                        else
                        {
                            fields.Add(new LLDataItem("C7.Daily", ""));
                            fields.Add(new LLDataItem("C8.Daily", ""));
                            fields.Add(new LLDataItem("C9.Daily", ""));
                        }
                    }

                    // The row gets a Date only if at least one group printed values. A day with
                    // only dewatered values has C1–C3 and C7–C9 empty, C4–C6 filled, and a Date.
                    if (hasRowData) fields.Add(new LLDataItem("Date", tmpDate.ToYYYYMMDDHHMM().Substring(0, 8), LlFieldType.Date_yyyyMMdd));
                }
            }

            return fields;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Refills tdaArrays and tdaDates for the month of ReportDate. For each day it evaluates up
        /// to two lookups per group, multiplies them by the group's conversion factor, and stores
        /// the three values when the product is zero or more. When NoEvents is true, every array is
        /// left empty.
        /// </summary>
        public void LoadDataArrays(DateTime ReportDate, bool NoEvents)
        {
            /**	@brief 	Load the report data arrays with values for each row of the report
             */

            tdaArrays = new TypedDataArray[9];
            // Fresh instances replace the old ones, so nothing from an earlier month survives a
            // reload.
            tdaDates = new TypedDataArray();
            numRecords = 0;

            // With NoEvents set, all nine arrays exist but stay empty and tdaDates stays empty.
            // GetVariables then emits no day data and GetReportMap falls back to the single
            // placeholder row.
            if (NoEvents)
            {
                for (int x = 1; x <= 9; x++)
                {
                    tdaArrays[x-1] = new TypedDataArray();
                }
                return;
            }

            for (int x = 1; x <= 9; x++)
            {
                tdaArrays[x-1] = new TypedDataArray();

            }

            // The nodes read here are dereferenced without a null check, so a settings document
            // missing LessThanType or any ConversionFactor throws a NullReferenceException at this
            // point.
            TypedData.GenericMethod funcType = ReportHelpers.GetGenericMethod(base.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);
            // The three conversion factors are read once as text and parsed separately for each
            // group on every day.
            string convFactorLiq = base.ReportSource.SelectSingleNode("CyvaRix/Data/Liquids/ConversionFactor").InnerText;
            string convFactorDW = base.ReportSource.SelectSingleNode("CyvaRix/Data/Dewatered/ConversionFactor").InnerText;
            string convFactorIN = base.ReportSource.SelectSingleNode("CyvaRix/Data/Incinerated/ConversionFactor").InnerText;

            // The same formula text is evaluated for every lookup. Only the context changes:
            // facility, location, parameter, day and the less-than method.
            string formula = "if(nonblank(isdata(lp(~,~))),lp(~,~),BLANK)";

            // Runs once per calendar day; a 30-day month gives 30 passes, from day 1 to day 30.
            for (int x = 1; x <= ReportDate.LengthOfMonth(); x++)
            {
                var tmpDate = new DateTime(ReportDate.Year, ReportDate.Month, x);

                bool dataExists = false;

                // The six names of the Liquids group are read again on each day's pass, although
                // they do not change during the loop.
                var name = base.ReportSource.SelectSingleNode("CyvaRix/Data/Liquids/FacName").InnerText;
                var loc = base.ReportSource.SelectSingleNode("CyvaRix/Data/Liquids/LocName").InnerText;
                var par = base.ReportSource.SelectSingleNode("CyvaRix/Data/Liquids/ParName").InnerText;
                var name2 = base.ReportSource.SelectSingleNode("CyvaRix/Data/Liquids/TssFacName").InnerText;
                var loc2 = base.ReportSource.SelectSingleNode("CyvaRix/Data/Liquids/TssLocName").InnerText;
                var par2 = base.ReportSource.SelectSingleNode("CyvaRix/Data/Liquids/TssParName").InnerText;

                // Both values start blank so that a skipped lookup leaves a blank value instead of
                // the previous group's result.
                TypedData lp = TypedData.Blank;
                TypedData lp2 = TypedData.Blank;

                // The second (Tss) lookup happens only when the first triple is valid, so an
                // invalid first triple leaves both values blank.
                if (dataLP.IsValidLP(name,loc,par))
                {
                    dataFormula.Context context = new dataFormula.Context(name, loc, par, tmpDate, funcType);
                    lp = dataFormula.GetValue(formula, context, true, false);

                    if (dataLP.IsValidLP(name2,loc2,par2))
                    {
                        context = new dataFormula.Context(name2, loc2, par2, tmpDate, funcType);
                        lp2 = dataFormula.GetValue(formula, context, true, false);
                    }
                }

                // A factor that does not parse skips the whole group for this day; since the text
                // is the same every day, the group then stays empty for the month.
                if (double.TryParse(convFactorLiq, out double cf))
                {
                    // The -1 start value stands for "nothing to store". If either lookup is null
                    // it stays -1, and the check below rejects it.
                    double val = -1.0;
                    if (lp != null && lp2 != null)
                    {
                        // The product of both values and the factor: for example, 5000 times 2
                        // times 0.01 gives 100, which is stored. A negative product is rejected
                        // just like the -1 start value.
                        val = (double)(lp * lp2 * cf);
                    }
                    // All three values for the group are added together, so for each stored day
                    // the two lookup arrays and the product array gain one entry each.
                    if (val >= 0)
                    {
                        var kgDryTon = new TypedData(val);
                        // The product gets the day's date explicitly because GetFields finds
                        // values by the day of this source date. The two lookups keep whatever
                        // date the formula evaluation gave them.
                        kgDryTon.Source.DateTime = tmpDate;
                        tdaArrays[2].Add(kgDryTon);

                        tdaArrays[0].Add(lp);
                        tdaArrays[1].Add(lp2);
                        // Any group that stores a value marks the day, so one dewatered-only day
                        // still becomes a report row.
                        dataExists = true;
                    }
                }

                // The Dewatered group repeats the same steps, filling arrays 3 and 4 with the
                // lookups and array 5 with the product.
                name = base.ReportSource.SelectSingleNode("CyvaRix/Data/Dewatered/FacName").InnerText;
                loc = base.ReportSource.SelectSingleNode("CyvaRix/Data/Dewatered/LocName").InnerText;
                par = base.ReportSource.SelectSingleNode("CyvaRix/Data/Dewatered/ParName").InnerText;
                name2 = base.ReportSource.SelectSingleNode("CyvaRix/Data/Dewatered/TssFacName").InnerText;
                loc2 = base.ReportSource.SelectSingleNode("CyvaRix/Data/Dewatered/TssLocName").InnerText;
                par2 = base.ReportSource.SelectSingleNode("CyvaRix/Data/Dewatered/TssParName").InnerText;

                lp = TypedData.Blank;
                lp2 = TypedData.Blank;

                if (dataLP.IsValidLP(name, loc, par))
                {
                    dataFormula.Context context = new dataFormula.Context(name, loc, par, tmpDate, funcType);
                    lp = dataFormula.GetValue(formula, context, true, false);

                    if (dataLP.IsValidLP(name2, loc2, par2))
                    {
                        context = new dataFormula.Context(name2, loc2, par2, tmpDate, funcType);
                        lp2 = dataFormula.GetValue(formula, context, true, false);
                    }
                }

                // Uses the Dewatered factor, parsed separately; a value that does not parse skips
                // only this group.
                if (double.TryParse(convFactorDW, out double cfDW))
                {
                    double val = -1.0;
                    if (lp != null && lp2 != null)
                    {
                        val = (double)(lp * lp2 * cfDW);
                    }
                    if (val >= 0)
                    {
                        var kgDryTon = new TypedData(val);
                        kgDryTon.Source.DateTime = tmpDate;
                        tdaArrays[5].Add(kgDryTon);

                        tdaArrays[3].Add(lp);
                        tdaArrays[4].Add(lp2);
                        dataExists = true;
                    }
                }

                // The Incinerated group repeats the steps into arrays 6, 7 and 8.
                name = base.ReportSource.SelectSingleNode("CyvaRix/Data/Incinerated/FacName").InnerText;
                loc = base.ReportSource.SelectSingleNode("CyvaRix/Data/Incinerated/LocName").InnerText;
                par = base.ReportSource.SelectSingleNode("CyvaRix/Data/Incinerated/ParName").InnerText;
                name2 = base.ReportSource.SelectSingleNode("CyvaRix/Data/Incinerated/TssFacName").InnerText;
                loc2 = base.ReportSource.SelectSingleNode("CyvaRix/Data/Incinerated/TssLocName").InnerText;
                par2 = base.ReportSource.SelectSingleNode("CyvaRix/Data/Incinerated/TssParName").InnerText;

                lp = TypedData.Blank;
                lp2 = TypedData.Blank;

                if (dataLP.IsValidLP(name, loc, par))
                {
                    dataFormula.Context context = new dataFormula.Context(name, loc, par, tmpDate, funcType);
                    lp = dataFormula.GetValue(formula, context, true, false);

                    if (dataLP.IsValidLP(name2, loc2, par2))
                    {
                        context = new dataFormula.Context(name2, loc2, par2, tmpDate, funcType);
                        lp2 = dataFormula.GetValue(formula, context, true, false);
                    }
                }

                if (double.TryParse(convFactorIN, out double cfIN))
                {
                    double val = -1.0;
                    if (lp != null && lp2 != null)
                    {
                        val = (double)(lp * lp2 * cfIN);
                    }
                    if (val >= 0)
                    {
                        var kgDryTon = new TypedData(val);
                        kgDryTon.Source.DateTime = tmpDate;
                        tdaArrays[8].Add(kgDryTon);

                        tdaArrays[6].Add(lp);
                        tdaArrays[7].Add(lp2);
                        dataExists = true;
                    }
                }

                // A date entry is added only for days that stored at least one group, so tdaDates
                // can have fewer entries than the month has days.
                if (dataExists)
                {
                    var tmpDateTypedData = new TypedData((object)tmpDate);
                    tmpDateTypedData.Source.DateTime = tmpDate;
                    tdaDates.Add(tmpDateTypedData);
                    numRecords++;
                }
            }
        }

        /// <summary>
        /// Returns the decimal places for report column 1 to 9. Columns 1–3 read the Liquids
        /// settings, 4–6 Dewatered and 7–9 Incinerated; in each group the order is Decimal,
        /// TssDecimal, then DryTonDecimal.
        /// </summary>
        private int GetDecimalsForColumn(int Column)
        {
            int decs = 0;
            XmlNode xn = null;
            string v = "0";
            // A column number outside 1–9, or a missing node, leaves the text at "0".
            switch (Column)
            {
                case 1:
                    xn = ReportSource.SelectSingleNode("CyvaRix/Data/Liquids/Decimal");
                    if (xn != null) v = xn.InnerText;
                    break;
                case 2:
                    xn = ReportSource.SelectSingleNode("CyvaRix/Data/Liquids/TssDecimal");
                    if (xn != null) v = xn.InnerText;
                    break;
                case 3:
                    xn = ReportSource.SelectSingleNode("CyvaRix/Data/Liquids/DryTonDecimal");
                    if (xn != null) v = xn.InnerText;
                    break;
                case 4:
                    xn = ReportSource.SelectSingleNode("CyvaRix/Data/Dewatered/Decimal");
                    if (xn != null) v = xn.InnerText;
                    break;
                case 5:
                    xn = ReportSource.SelectSingleNode("CyvaRix/Data/Dewatered/TssDecimal");
                    if (xn != null) v = xn.InnerText;
                    break;
                case 6:
                    xn = ReportSource.SelectSingleNode("CyvaRix/Data/Dewatered/DryTonDecimal");
                    if (xn != null) v = xn.InnerText;
                    break;
                case 7:
                    xn = ReportSource.SelectSingleNode("CyvaRix/Data/Incinerated/Decimal");
                    if (xn != null) v = xn.InnerText;
                    break;
                case 8:
                    xn = ReportSource.SelectSingleNode("CyvaRix/Data/Incinerated/TssDecimal");
                    if (xn != null) v = xn.InnerText;
                    break;
                case 9:
                    xn = ReportSource.SelectSingleNode("CyvaRix/Data/Incinerated/DryTonDecimal");
                    if (xn != null) v = xn.InnerText;
                    break;

            }
            // Text that does not parse as an integer, such as "abc", leaves decs at 0.
            int.TryParse(v, out decs);
            // A negative setting such as "-2" is clamped to 0, so the result is never negative.
            if (decs < 0) decs = 0;

            return decs;
        }

        /**	@Guidance
         *	Copies the values found in an older report's records
         *	into the new XML structure for this report.
         *	
         *	ReportSource is the new XML structure
         *	OldReportSource is the recordset collection from the old XML structure
        */
        public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
        {
            // The method always returns true; for values it does not find, the new document keeps
            // its current contents.
            bool retVal = true;

            // Each group is copied only if its node exists. Within a group, each element is
            // overwritten only when both the element exists and the old collection holds the
            // matching record name.
            XmlNode groupNode = base.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
            if (groupNode != null)
            {
                XmlNode item = groupNode.SelectSingleNode("LessThanType");
                if (item != null)
                {
                    // The old _LTType record replaces the less-than setting as raw text without
                    // validation.
                    if (OldReportSource.ContainsName("_LTType"))
                    {
                        item.InnerText = OldReportSource.GetRecByName("_LTType").Value;
                    }
                }

                item = groupNode.SelectSingleNode("PageSizePercent");
                if (item != null)
                {
                    if (OldReportSource.ContainsName("tPercent"))
                    {
                        item.InnerText = OldReportSource.GetRecByName("tPercent").Value;
                    }
                }

                item = groupNode.SelectSingleNode("PageXOffset");
                if (item != null)
                {
                    if (OldReportSource.ContainsName("tOffsetX"))
                    {
                        item.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
                    }
                }

                item = groupNode.SelectSingleNode("PageYOffset");
                if (item != null)
                {
                    if (OldReportSource.ContainsName("tOffsetY"))
                    {
                        item.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
                    }
                }
            }

            groupNode = base.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            if (groupNode != null)
            {
                // General-information fields are copied as plain text from records whose names
                // start with t, such as tFacility and tCounty.
                XmlNode item = groupNode.SelectSingleNode("FacilityName");
                if (item != null)
                {
                    if (OldReportSource.ContainsName("tFacility"))
                    {
                        item.InnerText = OldReportSource.GetRecByName("tFacility").Value;
                    }
                }

                item = groupNode.SelectSingleNode("Municipality");
                if (item != null)
                {
                    if (OldReportSource.ContainsName("tMunicipality"))
                    {
                        item.InnerText = OldReportSource.GetRecByName("tMunicipality").Value;
                    }
                }

                item = groupNode.SelectSingleNode("County");
                if (item != null)
                {
                    if (OldReportSource.ContainsName("tCounty"))
                    {
                        item.InnerText = OldReportSource.GetRecByName("tCounty").Value;
                    }
                }

                item = groupNode.SelectSingleNode("Watershed");
                if (item != null)
                {
                    if (OldReportSource.ContainsName("tWatershed"))
                    {
                        item.InnerText = OldReportSource.GetRecByName("tWatershed").Value;
                    }
                }

                item = groupNode.SelectSingleNode("PermitNumber");
                if (item != null)
                {
                    if (OldReportSource.ContainsName("tPermitNum"))
                    {
                        item.InnerText = OldReportSource.GetRecByName("tPermitNum").Value;
                    }
                }

                item = groupNode.SelectSingleNode("PermitExpDate");
                if (item != null)
                {
                    // The old permit expiry is parsed with DateTime.TryParse first and, if that
                    // fails, with the ToDateTime extension.
                    if (OldReportSource.ContainsName("tPermitExp"))
                    {
                        string val = OldReportSource.GetRecByName("tPermitExp").Value;
                        if (!DateTime.TryParse(val, out DateTime val2))
                        {
                            val2 = val.ToDateTime();
                        }
                        // Only a date strictly between DateTime.MinValue and DateTime.MaxValue is
                        // written, as a short date in the current culture; otherwise the element
                        // keeps its old text.
                        if (val2 > DateTime.MinValue && val2 < DateTime.MaxValue)
                        {
                            item.InnerText = val2.ToShortDateString();
                        }
                    }
                }

                item = groupNode.SelectSingleNode("PreparedBy");
                if (item != null)
                {
                    if (OldReportSource.ContainsName("tPreparedBy"))
                    {
                        item.InnerText = OldReportSource.GetRecByName("tPreparedBy").Value;
                    }
                }

                item = groupNode.SelectSingleNode("Title");
                if (item != null)
                {
                    if (OldReportSource.ContainsName("tTitle"))
                    {
                        item.InnerText = OldReportSource.GetRecByName("tTitle").Value;
                    }
                }
            }

            groupNode = base.ReportSource.SelectSingleNode("CyvaRix/Data/Liquids");
            if (groupNode != null)
            {
                // The facility name comes from the FacName argument, not from the old records. It
                // is written only when the old _Par1 record exists, which ties it to a parameter
                // being set.
                XmlNode item = groupNode.SelectSingleNode("FacName");
                if (item != null)
                {
                    if (OldReportSource.ContainsName("_Par1"))
                    {
                        item.InnerText = FacName;
                    }
                }

                item = groupNode.SelectSingleNode("LocName");
                if (item != null)
                {
                    if (OldReportSource.ContainsName("_Loc1"))
                    {
                        item.InnerText = OldReportSource.GetRecByName("_Loc1").Value;
                    }
                }

                item = groupNode.SelectSingleNode("ParName");
                if (item != null)
                {
                    if (OldReportSource.ContainsName("_Par1"))
                    {
                        item.InnerText = OldReportSource.GetRecByName("_Par1").Value;
                    }
                }

                // Old format text is reduced with RemoveAllExcept to the characters 0 to 9. An
                // empty old value stores "0" instead.
                item = groupNode.SelectSingleNode("Decimal");
                if (item != null)
                {
                    if (OldReportSource.ContainsName("_Fmt1"))
                    {
                        var perms = OldReportSource.GetRecByName("_Fmt1").Value;
                        if (!string.IsNullOrEmpty(perms))
                        {
                            item.InnerText = perms.RemoveAllExcept("0123456789".ToCharArray());
                        }
                        else
                        {
                            item.InnerText = "0";
                        }
                    }
                }

                // The Tss facility is set from the FacName argument when the old _Par2 record
                // exists.
                item = groupNode.SelectSingleNode("TssFacName");
                if (item != null)
                {
                    if (OldReportSource.ContainsName("_Par2"))
                    {
                        item.InnerText = FacName;
                    }
                }

                item = groupNode.SelectSingleNode("TssLocName");
                if (item != null)
                {
                    if (OldReportSource.ContainsName("_Loc2"))
                    {
                        item.InnerText = OldReportSource.GetRecByName("_Loc2").Value;
                    }
                }

                item = groupNode.SelectSingleNode("TssParName");
                if (item != null)
                {
                    if (OldReportSource.ContainsName("_Par2"))
                    {
                        item.InnerText = OldReportSource.GetRecByName("_Par2").Value;
                    }
                }

                item = groupNode.SelectSingleNode("TssDecimal");
                if (item != null)
                {
                    if (OldReportSource.ContainsName("_Fmt2"))
                    {
                        var perms = OldReportSource.GetRecByName("_Fmt2").Value;
                        if (!string.IsNullOrEmpty(perms))
                        {
                            item.InnerText = perms.RemoveAllExcept("0123456789".ToCharArray());
                        }
                        else
                        {
                            item.InnerText = "0";
                        }
                    }
                }

                // The conversion factor is copied as raw text. LoadDataArrays later skips the
                // group if this text does not parse as a double.
                item = groupNode.SelectSingleNode("ConversionFactor");
                if (item != null)
                {
                    if (OldReportSource.ContainsName("tConvLQ"))
                    {
                        item.InnerText = OldReportSource.GetRecByName("tConvLQ").Value;
                    }
                }

                item = groupNode.SelectSingleNode("DryTonDecimal");
                if (item != null)
                {
                    if (OldReportSource.ContainsName("_FmtLq"))
                    {
                        var perms = OldReportSource.GetRecByName("_FmtLq").Value;
                        if (!string.IsNullOrEmpty(perms))
                        {
                            item.InnerText = perms.RemoveAllExcept("0123456789".ToCharArray());
                        }
                        else
                        {
                            item.InnerText = "0";
                        }
                    }
                }
            }

            // The Dewatered group reads old records with suffix 3 for its first lookup and suffix
            // 4 for its Tss lookup, plus tConvDW and _FmtDw.
            groupNode = base.ReportSource.SelectSingleNode("CyvaRix/Data/Dewatered");
            if (groupNode != null)
            {
                XmlNode item = groupNode.SelectSingleNode("FacName");
                if (item != null)
                {
                    if (OldReportSource.ContainsName("_Par3"))
                    {
                        item.InnerText = FacName;
                    }
                }

                item = groupNode.SelectSingleNode("LocName");
                if (item != null)
                {
                    if (OldReportSource.ContainsName("_Loc3"))
                    {
                        item.InnerText = OldReportSource.GetRecByName("_Loc3").Value;
                    }
                }

                item = groupNode.SelectSingleNode("ParName");
                if (item != null)
                {
                    if (OldReportSource.ContainsName("_Par3"))
                    {
                        item.InnerText = OldReportSource.GetRecByName("_Par3").Value;
                    }
                }

                item = groupNode.SelectSingleNode("Decimal");
                if (item != null)
                {
                    if (OldReportSource.ContainsName("_Fmt3"))
                    {
                        var perms = OldReportSource.GetRecByName("_Fmt3").Value;
                        if (!string.IsNullOrEmpty(perms))
                        {
                            item.InnerText = perms.RemoveAllExcept("0123456789".ToCharArray());
                        }
                        else
                        {
                            item.InnerText = "0";
                        }
                    }
                }

                item = groupNode.SelectSingleNode("TssFacName");
                if (item != null)
                {
                    // As with Liquids, the FacName argument is written only when the old parameter
                    // record, _Par4 here, exists.
                    if (OldReportSource.ContainsName("_Par4"))
                    {
                        item.InnerText = FacName;
                    }
                }

                item = groupNode.SelectSingleNode("TssLocName");
                if (item != null)
                {
                    if (OldReportSource.ContainsName("_Loc4"))
                    {
                        item.InnerText = OldReportSource.GetRecByName("_Loc4").Value;
                    }
                }

                item = groupNode.SelectSingleNode("TssParName");
                if (item != null)
                {
                    if (OldReportSource.ContainsName("_Par4"))
                    {
                        item.InnerText = OldReportSource.GetRecByName("_Par4").Value;
                    }
                }

                item = groupNode.SelectSingleNode("TssDecimal");
                if (item != null)
                {
                    if (OldReportSource.ContainsName("_Fmt4"))
                    {
                        var perms = OldReportSource.GetRecByName("_Fmt4").Value;
                        if (!string.IsNullOrEmpty(perms))
                        {
                            item.InnerText = perms.RemoveAllExcept("0123456789".ToCharArray());
                        }
                        else
                        {
                            item.InnerText = "0";
                        }
                    }
                }

                item = groupNode.SelectSingleNode("ConversionFactor");
                if (item != null)
                {
                    if (OldReportSource.ContainsName("tConvDW"))
                    {
                        item.InnerText = OldReportSource.GetRecByName("tConvDW").Value;
                    }
                }

                item = groupNode.SelectSingleNode("DryTonDecimal");
                if (item != null)
                {
                    if (OldReportSource.ContainsName("_FmtDw"))
                    {
                        var perms = OldReportSource.GetRecByName("_FmtDw").Value;
                        if (!string.IsNullOrEmpty(perms))
                        {
                            item.InnerText = perms.RemoveAllExcept("0123456789".ToCharArray());
                        }
                        else
                        {
                            item.InnerText = "0";
                        }
                    }
                }
            }

            // The Incinerated group reads suffix 5 for its first lookup and suffix 6 for its Tss
            // lookup, plus tConvIn and _FmtIn.
            groupNode = base.ReportSource.SelectSingleNode("CyvaRix/Data/Incinerated");
            if (groupNode != null)
            {
                XmlNode item = groupNode.SelectSingleNode("FacName");
                if (item != null)
                {
                    if (OldReportSource.ContainsName("_Par5"))
                    {
                        item.InnerText = FacName;
                    }
                }

                item = groupNode.SelectSingleNode("LocName");
                if (item != null)
                {
                    if (OldReportSource.ContainsName("_Loc5"))
                    {
                        item.InnerText = OldReportSource.GetRecByName("_Loc5").Value;
                    }
                }

                item = groupNode.SelectSingleNode("ParName");
                if (item != null)
                {
                    if (OldReportSource.ContainsName("_Par5"))
                    {
                        item.InnerText = OldReportSource.GetRecByName("_Par5").Value;
                    }
                }

                item = groupNode.SelectSingleNode("Decimal");
                if (item != null)
                {
                    if (OldReportSource.ContainsName("_Fmt5"))
                    {
                        var perms = OldReportSource.GetRecByName("_Fmt5").Value;
                        if (!string.IsNullOrEmpty(perms))
                        {
                            item.InnerText = perms.RemoveAllExcept("0123456789".ToCharArray());
                        }
                        else
                        {
                            item.InnerText = "0";
                        }
                    }
                }

                item = groupNode.SelectSingleNode("TssFacName");
                if (item != null)
                {
                    if (OldReportSource.ContainsName("_Par6"))
                    {
                        item.InnerText = FacName;
                    }
                }

                item = groupNode.SelectSingleNode("TssLocName");
                if (item != null)
                {
                    if (OldReportSource.ContainsName("_Loc6"))
                    {
                        item.InnerText = OldReportSource.GetRecByName("_Loc6").Value;
                    }
                }

                item = groupNode.SelectSingleNode("TssParName");
                if (item != null)
                {
                    if (OldReportSource.ContainsName("_Par6"))
                    {
                        item.InnerText = OldReportSource.GetRecByName("_Par6").Value;
                    }
                }

                item = groupNode.SelectSingleNode("TssDecimal");
                if (item != null)
                {
                    if (OldReportSource.ContainsName("_Fmt6"))
                    {
                        var perms = OldReportSource.GetRecByName("_Fmt6").Value;
                        if (!string.IsNullOrEmpty(perms))
                        {
                            item.InnerText = perms.RemoveAllExcept("0123456789".ToCharArray());
                        }
                        else
                        {
                            item.InnerText = "0";
                        }
                    }
                }

                item = groupNode.SelectSingleNode("ConversionFactor");
                if (item != null)
                {
                    if (OldReportSource.ContainsName("tConvIn"))
                    {
                        item.InnerText = OldReportSource.GetRecByName("tConvIn").Value;
                    }
                }

                item = groupNode.SelectSingleNode("DryTonDecimal");
                if (item != null)
                {
                    if (OldReportSource.ContainsName("_FmtIn"))
                    {
                        var perms = OldReportSource.GetRecByName("_FmtIn").Value;
                        if (!string.IsNullOrEmpty(perms))
                        {
                            item.InnerText = perms.RemoveAllExcept("0123456789".ToCharArray());
                        }
                        else
                        {
                            item.InnerText = "0";
                        }
                    }
                }
            }

            // Site numbers 1 to 4 map onto old record names with the same suffix; for example,
            // Site2/Hauler takes tHauler2.
            for (int x = 1; x <= 4; x++)
            {
                groupNode = base.ReportSource.SelectSingleNode($"CyvaRix/Data/Site{x}");
                if (groupNode != null)
                {
                    XmlNode item = groupNode.SelectSingleNode("SiteName");
                    // The old record name is built before the element check and reused for both
                    // ContainsName and GetRecByName.
                    string item2 = $"tSite{x}";
                    if (item != null)
                    {
                        if (OldReportSource.ContainsName(item2))
                        {
                            item.InnerText = OldReportSource.GetRecByName(item2).Value;
                        }
                    }

                    item = groupNode.SelectSingleNode("Municipality");
                    item2 = $"tMunicipality{x}";
                    if (item != null)
                    {
                        if (OldReportSource.ContainsName(item2))
                        {
                            item.InnerText = OldReportSource.GetRecByName(item2).Value;
                        }
                    }

                    item = groupNode.SelectSingleNode("County");
                    item2 = $"tCounty{x}";
                    if (item != null)
                    {
                        if (OldReportSource.ContainsName(item2))
                        {
                            item.InnerText = OldReportSource.GetRecByName(item2).Value;
                        }
                    }

                    item = groupNode.SelectSingleNode("PermitNumber");
                    item2 = $"tPermitNum{x}";
                    if (item != null)
                    {
                        if (OldReportSource.ContainsName(item2))
                        {
                            item.InnerText = OldReportSource.GetRecByName(item2).Value;
                        }
                    }

                    item = groupNode.SelectSingleNode("MaterialType");
                    item2 = $"tMatType{x}";
                    if (item != null)
                    {
                        if (OldReportSource.ContainsName(item2))
                        {
                            item.InnerText = OldReportSource.GetRecByName(item2).Value;
                        }
                    }

                    item = groupNode.SelectSingleNode("DryTons");
                    item2 = $"tDryTons{x}";
                    if (item != null)
                    {
                        if (OldReportSource.ContainsName(item2))
                        {
                            item.InnerText = OldReportSource.GetRecByName(item2).Value;
                        }
                    }

                    item = groupNode.SelectSingleNode("DisposalType");
                    item2 = $"tDispType{x}";
                    if (item != null)
                    {
                        if (OldReportSource.ContainsName(item2))
                        {
                            item.InnerText = OldReportSource.GetRecByName(item2).Value;
                        }
                    }

                    item = groupNode.SelectSingleNode("Hauler");
                    item2 = $"tHauler{x}";
                    if (item != null)
                    {
                        if (OldReportSource.ContainsName(item2))
                        {
                            item.InnerText = OldReportSource.GetRecByName(item2).Value;
                        }
                    }
                }

            }

            return retVal;
        }

        #endregion

        #region Public Override Verify Methods

        /// <summary>
        /// Returns one verification form, built from the printed map and this report's ID, which
        /// matches VerifyFormsCount.
        /// </summary>
        public override List<System.Windows.Forms.Form> GetVerifyForms(ReportMap Map)
        {
            List<System.Windows.Forms.Form> frms = new List<System.Windows.Forms.Form>();

            frms.Add(new frmVerifyRemoval(Map, base.ReportID));

            return frms;
        }
        #endregion
    }
}
