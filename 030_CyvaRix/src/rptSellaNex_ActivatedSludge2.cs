/*
 * Defines a monthly wastewater report with seventeen configured data columns. Its settings live in
 * an XML report source, and its output goes to the List & Label engine as variables and as one
 * field row per day. GetNewReportSource builds the default XML, and the setup dialogs, navigation
 * regions and tooltips all key on the same form class names. For printing, GetReportMap normalizes
 * the dates, adds the monthly variables from GetVariables, runs GenerateData to fill the shared
 * tda array, and only then asks GetFields for each day's row. Column 15 is split into a daily low
 * and a daily high output, so columns 16 and 17 are published as C17 and C18, and ConvertReport
 * copies settings from an older record collection into the same XML layout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZendeLia;
using System.Xml;
using System.IO;
using System.Reflection;
using System.Drawing;
using combit.ListLabel20;
using combit.ListLabel20.DataProviders;
using ZendeLia.SharedResources;

namespace CyvaRix
{
    /// <summary>
    /// All overridden properties return constants except VerifyFormsCount, which reads the loaded
    /// ReportSource and so needs a source to be present.
    /// </summary>
    public class rptSellaNex_ActivatedSludge2 : baseReport
    {
        #region "Public Properties"
        // Two characters state abbreviation which is this report belongs to
        public override string ReportState
        {
            get { return "IN"; }
        }

        // A short but descriptive text about the report
        public override string ReportDesc
        {
            get { return "SellaNex Activated Sludge2"; }
        }

        // Category of the report
        // It is used to sort the report and put reports within a group together
        public override string ReportGroup
        {
            get { return ""; }
        }

        public override string ReportEditor
        {
            // Copied into the Properties/Editor node of every new source built by
            // GetNewReportSource.
            get { return "rptSellaNex_ActivatedSludge2.dll"; }
        }

        public override object ReportType
        {
            get { return ReportTypeWastewater.SellaNex_ActivatedSludge2; }
        }

        public override int ReleaseNum
        {
            // Written as text into Properties/ReleaseNumber when GetNewReportSource builds a
            // source.
            get { return 2500; }
        }

        // Is the report a custom or a standard report
        public override bool IsCustom
        {
            get { return false; }
        }

        // Is the report able to show in list style
        public override bool IsListStyle
        {
            get { return false; }
        }

        public override Size NavImageSize
        {
            // Fixed navigation image size of 300 by 400.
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

        public override int VerifyFormsCount
        {
            get
            {
                // Yields 1 only when AllowComments holds exactly the text "1", and 0 for "0", an
                // empty node or any other text. This matches the single optional form that
                // GetVerifyForms may add.
                return ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralProperties/AllowComments").Equals("1") ? 1 : 0;
            }
        }
        #endregion

        #region "Constructors"
        public rptSellaNex_ActivatedSludge2()
        {
        }

        /// <summary>
        /// Passes InitListLabel through to the baseReport constructor; the parameterless
        /// constructor leaves that choice to baseReport's default.
        /// </summary>
        public rptSellaNex_ActivatedSludge2(bool InitListLabel)
            : base(InitListLabel)
        {
        }
        #endregion

        #region "Public Methods"
        /// <summary>
        /// Returns a collection of forms to use while you edit a report
        /// </summary>
        /// <returns>Array of forms that must implement IModelControl</returns>
        public override List<object> GetSetupDialogs()
        {
            // The forms are returned in this order: general properties, general information, the
            // seventeen column forms and the comments form, twenty in all. Their class names are
            // the keys used by GetNavigationRegions and the cases in GetToolTip, so renaming a
            // form means changing all three places.
            List<object> lstForms = new List<object>();
            lstForms.Add(new frmGeneralProperties());
            lstForms.Add(new frmGeneralInformation());
            lstForms.Add(new frmColumnGeneral1());
            lstForms.Add(new frmColumnGeneral2());
            lstForms.Add(new frmColumnGeneral3());
            lstForms.Add(new frmColumnGeneral4());
            lstForms.Add(new frmColumnGeneral5());
            lstForms.Add(new frmColumnGeneral6());
            lstForms.Add(new frmColumnGeneral7());
            lstForms.Add(new frmColumnGeneral8());
            lstForms.Add(new frmColumnGeneral9());
            lstForms.Add(new frmColumnGeneral10());
            lstForms.Add(new frmColumnGeneral11());
            lstForms.Add(new frmColumnGeneral12());
            lstForms.Add(new frmColumnGeneral13());
            lstForms.Add(new frmColumnGeneral14());
            lstForms.Add(new frmColumnGeneral15());
            lstForms.Add(new frmColumnGeneral16());
            lstForms.Add(new frmColumnGeneral17());
            lstForms.Add(new frmComments());

            return lstForms;
        }

        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            // Every x coordinate below is shifted right by this amount, while y values are used
            // unchanged. For example, column 1 runs from x 75 to 90 and from y 66 to 294.
            const int SingleColumnOffset = 50;
            var dictionary = new Dictionary<string, Rectangle[]>();

            // Each key is a form class name from GetSetupDialogs and maps to a single rectangle
            // built by RectangleFromPoints from two corner points.
            dictionary.Add("frmGeneralInformation",
                new Rectangle[] { RectangleFromPoints(new Point(13 + SingleColumnOffset, 38), new Point(101 + SingleColumnOffset, 49)) });

            // The seventeen column strips share y 66 to 294 and sit side by side, with each strip
            // starting at the x value where the previous one ends.
            dictionary.Add("frmColumnGeneral1",
                new[] { RectangleFromPoints(new Point(25 + SingleColumnOffset, 66), new Point(40 + SingleColumnOffset, 294)) });

            dictionary.Add("frmColumnGeneral2",
                new[] { RectangleFromPoints(new Point(40 + SingleColumnOffset, 66), new Point(55 + SingleColumnOffset, 294)) });

            dictionary.Add("frmColumnGeneral3",
                new[] { RectangleFromPoints(new Point(55 + SingleColumnOffset, 66), new Point(70 + SingleColumnOffset, 294)) });

            dictionary.Add("frmColumnGeneral4",
                new[] { RectangleFromPoints(new Point(70 + SingleColumnOffset, 66), new Point(86 + SingleColumnOffset, 294)) });

            dictionary.Add("frmColumnGeneral5",
                new[] { RectangleFromPoints(new Point(86 + SingleColumnOffset, 66), new Point(101 + SingleColumnOffset, 294)) });

            dictionary.Add("frmColumnGeneral6",
                new[] { RectangleFromPoints(new Point(101 + SingleColumnOffset, 66), new Point(113 + SingleColumnOffset, 294)) });

            dictionary.Add("frmColumnGeneral7",
                new[] { RectangleFromPoints(new Point(113 + SingleColumnOffset, 66), new Point(125 + SingleColumnOffset, 294)) });

            dictionary.Add("frmColumnGeneral8",
                new[] { RectangleFromPoints(new Point(125 + SingleColumnOffset, 66), new Point(140 + SingleColumnOffset, 294)) });

            dictionary.Add("frmColumnGeneral9",
                new[] { RectangleFromPoints(new Point(140 + SingleColumnOffset, 66), new Point(155 + SingleColumnOffset, 294)) });

            dictionary.Add("frmColumnGeneral10",
                new[] { RectangleFromPoints(new Point(155 + SingleColumnOffset, 66), new Point(170 + SingleColumnOffset, 294)) });

            dictionary.Add("frmColumnGeneral11",
                new[] { RectangleFromPoints(new Point(170 + SingleColumnOffset, 66), new Point(185 + SingleColumnOffset, 294)) });

            dictionary.Add("frmColumnGeneral12",
                new[] { RectangleFromPoints(new Point(185 + SingleColumnOffset, 66), new Point(200 + SingleColumnOffset, 294)) });

            dictionary.Add("frmColumnGeneral13",
                new[] { RectangleFromPoints(new Point(200 + SingleColumnOffset, 66), new Point(215 + SingleColumnOffset, 294)) });

            dictionary.Add("frmColumnGeneral14",
                new[] { RectangleFromPoints(new Point(215 + SingleColumnOffset, 66), new Point(230 + SingleColumnOffset, 294)) });

            // Column 15 is the widest strip, 230 to 256 before the offset, which is 26 units
            // against 12 to 16 for the others.
            dictionary.Add("frmColumnGeneral15",
                new[] { RectangleFromPoints(new Point(230 + SingleColumnOffset, 66), new Point(256 + SingleColumnOffset, 294)) });

            dictionary.Add("frmColumnGeneral16",
                new[] { RectangleFromPoints(new Point(256 + SingleColumnOffset, 66), new Point(270 + SingleColumnOffset, 294)) });

            dictionary.Add("frmColumnGeneral17",
                new[] { RectangleFromPoints(new Point(270 + SingleColumnOffset, 66), new Point(285 + SingleColumnOffset, 294)) });

            // The comments strip spans the width of all the columns, below the grid, from y 318 to
            // 363.
            dictionary.Add("frmComments",
                new[] { RectangleFromPoints(new Point(13 + SingleColumnOffset, 318), new Point(285 + SingleColumnOffset, 363)) });

            // This region covers x 51 to 349 and y 1 to 399, so every other rectangle in this
            // dictionary lies inside it.
            dictionary.Add("frmGeneralProperties",
                new[] { RectangleFromPoints(new Point(1 + SingleColumnOffset, 1), new Point(299 + SingleColumnOffset, 399)) });

            return dictionary;
        }

        public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
        {
            // Starts as the page name, so a form name not listed below comes back unchanged as its
            // own tooltip.
            String ret = PageName;
            switch (PageName)
            {
                case "frmGeneralProperties":
                    ret = "General Properties";
                    break;
                case "frmGeneralInformation":
                    ret = "General Information";
                    break;
                // The tooltip texts are fixed strings and do not read the Header nodes of the
                // source. Columns 2, 4, 9 and 11 share the same text, as do columns 1 and 10 and
                // columns 6 and 16.
                case "frmColumnGeneral1":
                    ret = "CBOD5 - mg/l";
                    break;
                case "frmColumnGeneral2":
                    ret = "Susp. Solids - mg/l";
                    break;
                case "frmColumnGeneral3":
                    ret = "Settleable Solids % in 30 minutes";
                    break;
                case "frmColumnGeneral4":
                    ret = "Susp. Solids - mg/l";
                    break;
                case "frmColumnGeneral5":
                    ret = "Sludge Vol. Index - ml/gm";
                    break;
                case "frmColumnGeneral6":
                    ret = "Dissolved Oxygen - mg/l";
                    break;
                case "frmColumnGeneral7":
                    ret = "Temperature - F";
                    break;
                case "frmColumnGeneral8":
                    ret = "Volume - MG";
                    break;
                case "frmColumnGeneral9":
                    ret = "Susp. Solids - mg/l";
                    break;
                case "frmColumnGeneral10":
                    ret = "CBOD5 - mg/l";
                    break;
                case "frmColumnGeneral11":
                    ret = "Susp. Solids - mg/l";
                    break;
                case "frmColumnGeneral12":
                    ret = "Residual Chlorine - Contact Tank";
                    break;
                case "frmColumnGeneral13": 
                    ret = "Residual Chlorine - Final";
                    break; 
                case "frmColumnGeneral14":
                    ret = "E. Coli - colony/100 ml";
                    break;
                // Column 15's tooltip is the short text pH, while its default header in
                // GetNewReportSource is a two-line text.
                case "frmColumnGeneral15":
                    ret = "pH";
                    break;
                case "frmColumnGeneral16":
                    ret = "Dissolved Oxygen - mg/l";
                    break;
                case "frmColumnGeneral17":
                    ret = "Phosphorus - mg/l";
                    break;
                case "frmComments":
                    ret = "Comments";
                    break;
            }

            return ret;
        }

        public override XmlDocument GetNewReportSource()
        {
            XmlDocument doc = new XmlDocument();
            // Builds the root CyvaRix element with a Properties section and a Data section. Later
            // methods read the Data section by XPath, such as CyvaRix/Data/C5/Decimal, so renaming
            // any element here breaks those lookups.
            XmlNode reportNode = doc.CreateElement("CyvaRix");
            XmlNode tempNode;

            // Properties
            XmlNode propertiesNode = doc.CreateElement("Properties");

            tempNode = doc.CreateElement("ReportType");
            // The report type node stores the description text, not the ReportType enum value.
            tempNode.InnerText = ReportDesc;
            propertiesNode.AppendChild(tempNode);

            tempNode = doc.CreateElement("ReleaseNumber");
            tempNode.InnerText = ReleaseNum.ToString();
            propertiesNode.AppendChild(tempNode);

            tempNode = doc.CreateElement("Editor");
            tempNode.InnerText = ReportEditor;
            propertiesNode.AppendChild(tempNode);

            tempNode = doc.CreateElement("Template");
            // Stores the template file name in the source. DesignReport and GetReportMap look for
            // the file returned by GetTemplate in an lst folder beside the executable.
            tempNode.InnerText = "rptSellaNex_ActivatedSludge2.lst";
            propertiesNode.AppendChild(tempNode);

            reportNode.AppendChild(propertiesNode);

            // Data
            XmlNode dataNode = doc.CreateElement("Data");

            // GeneralProperties holds the less-than setting, the page scaling and offsets, and the
            // comments switch, all kept as text.
            XmlNode generalPropertiesNode = doc.CreateElement("GeneralProperties");

            XmlNode ltTypeNode = doc.CreateElement("LessThanType");
            // The less-than setting is kept as text. GenerateData and GetVariables pass it to
            // ReportHelpers.GetGenericMethod to pick the TypedData.GenericMethod for each data
            // context.
            ltTypeNode.InnerText = "0x0FFF0F3F";
            generalPropertiesNode.AppendChild(ltTypeNode);

            XmlNode pageSizeNode = doc.CreateElement("PageSizePercent");
            // The page scale starts at 100 with zero X and Y offsets; ConvertReport can overwrite
            // all three from the old records.
            pageSizeNode.InnerText = "100";
            generalPropertiesNode.AppendChild(pageSizeNode);

            XmlNode pageXOffsetNode = doc.CreateElement("PageXOffset");
            pageXOffsetNode.InnerText = "0";
            generalPropertiesNode.AppendChild(pageXOffsetNode);

            XmlNode pageYOffsetNode = doc.CreateElement("PageYOffset");
            pageYOffsetNode.InnerText = "0";
            generalPropertiesNode.AppendChild(pageYOffsetNode);

            XmlNode allowCommentsNode = doc.CreateElement("AllowComments");
            // Comments are on by default, so a new source gives a VerifyFormsCount of 1 and a
            // filled Comment variable.
            allowCommentsNode.InnerText = "1";
            generalPropertiesNode.AppendChild(allowCommentsNode);

            dataNode.AppendChild(generalPropertiesNode);

            XmlNode generalInfoNode = doc.CreateElement("GeneralInformation");
            // GetVariables reads each of these four elements, so they must exist even though they
            // start empty.
            generalInfoNode.AppendChild(doc.CreateElement("FacilityName"));
            generalInfoNode.AppendChild(doc.CreateElement("PermitNumber"));
            generalInfoNode.AppendChild(doc.CreateElement("NumPage"));
            generalInfoNode.AppendChild(doc.CreateElement("NumPageOf"));

            dataNode.AppendChild(generalInfoNode);

            // Creates one element per column, C1 to C17. Each gets empty FacName, LocName and
            // ParName children for the column forms or ConvertReport to fill, plus a default
            // Header and a Decimal of 0.
            for (int i = 1; i <= 17; i++)
            {
                tempNode = doc.CreateElement(string.Format("C{0}", i));
                tempNode.AppendChild(doc.CreateElement("FacName"));
                tempNode.AppendChild(doc.CreateElement("LocName"));
                tempNode.AppendChild(doc.CreateElement("ParName"));

                // The ltTypeNode variable is reused here for the Header and Decimal children; the
                // LessThanType node it held was already appended.
                ltTypeNode = doc.CreateElement("Header");

                switch (i)
                {
                    case 1: ltTypeNode.InnerText = "CBOD5 - mg/l"; break;
                    case 2: ltTypeNode.InnerText = "Susp. Solids - mg/l"; break;
                    case 3: ltTypeNode.InnerText = "Settleable Solids % in 30 minutes"; break;
                    case 4: ltTypeNode.InnerText = "Susp. Solids - mg/l"; break;
                    case 5: ltTypeNode.InnerText = "Sludge Vol. Index - ml/gm"; break;
                    case 6: ltTypeNode.InnerText = "Dissolved Oxygen - mg/l"; break;
                    case 7: ltTypeNode.InnerText = "Temperature - F"; break;
                    case 8: ltTypeNode.InnerText = "Volume - MG"; break;
                    case 9: ltTypeNode.InnerText = "Susp. Solids - mg/l"; break;
                    case 10: ltTypeNode.InnerText = "CBOD5 - mg/l"; break;
                    case 11: ltTypeNode.InnerText = "Susp. Solids - mg/l"; break;
                    case 12: ltTypeNode.InnerText = "Residual Chlorine - Contact Tank"; break;
                    case 13: ltTypeNode.InnerText = "Residual Chlorine - Final"; break;
                    case 14: ltTypeNode.InnerText = "E. Coli - colony/100 ml"; break;
                    // Only column 15 gets a two-line default header, split by CRLF; its data feeds
                    // both the low and the high output columns built in GenerateData.
                    case 15: ltTypeNode.InnerText = "pH - daily low\r\n(or single sample)"; break;
                    case 16: ltTypeNode.InnerText = "Dissolved Oxygen - mg/l"; break;
                    case 17: ltTypeNode.InnerText = "Phosphorus - mg/l"; break;
                    default: ltTypeNode.InnerText = ""; break;
                }
                tempNode.AppendChild(ltTypeNode);

                // A Decimal of 0 means values print without decimal places until a column form or
                // ConvertReport changes it.
                ltTypeNode = doc.CreateElement("Decimal");
                ltTypeNode.InnerText = "0";
                tempNode.AppendChild(ltTypeNode);

                dataNode.AppendChild(tempNode);
            }

            XmlNode commentsNode = doc.CreateElement("Comments");
            // A single Comment element holds the whole remark that GetVariables reads when
            // comments are allowed.
            commentsNode.AppendChild(doc.CreateElement("Comment"));
            dataNode.AppendChild(commentsNode);

            reportNode.AppendChild(dataNode);
            doc.AppendChild(reportNode);

            return doc;
        }

        public override void DesignReport(IntPtr WindowHandle)
        {
            // When no source is loaded, the method returns without opening the designer or showing
            // a message.
            if (ReportSource != null)
            {	
                // The template is expected in an lst folder beside the executable. If the file is
                // absent, the error is logged and shown instead of opening the designer.
                String filepath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                if (File.Exists(filepath))
                {
                    try
                    {
                        // The wait cursor set here is reset on both the success path and the catch
                        // path.
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;

                        // The designer gets sample data for the current month, with variables from
                        // the first of this month to today.
                        LLDataItemCollection vars = this.GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);

                        this.AddVariablesToLL(vars, this.LL);

                        // Position 0 makes GetFields fill every Daily field from C1 to C18 with
                        // "0" without touching tda, so GenerateData is not needed for design.
                        LLDataItemCollection fields = this.GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), 0);

                        // Variables and fields are registered on LL before the layout call below,
                        // so the designer opened on the list template can offer them.
                        this.AddFieldsToLL(fields, this.LL);

                        // Design report starts here
                        LL.Core.LlDefineLayout(WindowHandle, String.Format("Operator10® Reporting - {0}", this.ReportDesc),
                                        LlProject.List, filepath);

                        // Runs after the designer call returns.
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                    catch (Exception ex)
                    {
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;

                        // A user abort is followed by LlPrintAbort on the engine.
                        if (ex is LL_User_Aborted_Exception)
                        {
                            LL.Core.LlPrintAbort();
                        }

                        // We don't want to show the user any other exception except:
                        // -> LL_User_Aborted_Exception
                        // -> LL_LicenseViolation_Exception
                        // -> EntryPointNotFoundException
                        if (ex is LL_User_Aborted_Exception == false &&
                            ex is LL_LicenseViolation_Exception == false &&
                            ex is EntryPointNotFoundException == false)
                        {
                            // Any other error is shown with the template path, with backslashes
                            // turned into forward slashes for the message.
                            ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print,
                                filepath.Replace('\\', '/')), ex);
                        }
                    }
                    finally
                    {
                        // Whatever the outcome, the finally block deletes the side files with
                        // these four extensions that share the template's base name. File.Delete
                        // does not throw when such a file does not exist.
                        File.Delete(Path.ChangeExtension(filepath, ".~lst"));
                        File.Delete(Path.ChangeExtension(filepath, ".lsp"));
                        File.Delete(Path.ChangeExtension(filepath, ".lsv"));
                        File.Delete(Path.ChangeExtension(filepath, ".ll"));
                    }
                }
                else
                {
                    // The error is logged with a timestamp and a tab separator before the message
                    // box appears.
                    ErrorHandler.WriteError(string.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, filepath));
                    ErrorHandler.Show(string.Format("Cannot find the template file: {0}", filepath), "Cannot Print Report", null);
                }
            }
        }

        /// <summary>
        /// Generates a position based report so we can pass it as a data source for Print Preview
        /// </summary>
        /// <param name="ReportDate">Report Date</param>
        /// <param name="PrintDate">Print Date</param>
        /// <returns>a ReportMap containing the whole report</returns>
        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            // The map is returned even when no source is loaded or an exception occurs, and in
            // that case it may hold no rows or only some of them.
            ReportMap map = new ReportMap(ReportName);

            if (ReportSource != null)
            {
                // Both dates are normalized. A default ReportDate becomes the first of the current
                // month, any other ReportDate moves to the first of its own month, and a default
                // PrintDate becomes today.
                if (ReportDate == default(DateTime))
                {
                    ReportDate = DateTimeEx.FirstOfMonth(DateTime.Today);
                }
                else
                {
                    ReportDate = DateTimeEx.FirstOfMonth(ReportDate);
                }

                if (PrintDate == default(DateTime))
                {
                    PrintDate = DateTime.Today;
                }

                try
                {
                    // ReportMap doesn't have a lst file we must provide one so we can customize fonts, column widths, etc.
                    String lstPath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                    // The map uses the same lst template path that DesignReport builds.
                    map.SetLSTPath(lstPath);

                    // The variables do not depend on tda, so they can be added before GenerateData
                    // runs.
                    map.AddVariables(this.GetVariables(ReportDate, PrintDate));

                    // GenerateData must run before the loop below, because GetFields with a
                    // positive position reads the tda slots it fills. Those slots start as null.
                    GenerateData(ReportDate);

                    // Adds one field row per calendar day, 28 to 31 rows. Position runs from 1 to
                    // the month length, so GetFields can always build a valid date for the row.
                    for (int i = 1; i <= DateTimeEx.LengthOfMonth(ReportDate); i++)
                    {
                        map.AddFieldsRow(this.GetFields(ReportDate, i));
                    }
                    
                    // Fill empty rows to the end, so we put the footer in the last row
                    map.FillToFooter = true;
                    
                }
                catch (Exception ex)
                {
                    // Errors are only logged here, and the caller still gets the map.
                    ErrorHandler.WriteError(string.Format("Error in rptSellaNex_ActivatedSludge2::GetReportMap() - {0}", ex.ToString()));
                }
            }

            return map;
        }

        private void GenerateData(DateTime ReportDate)
        {
            // Each call replaces the array with a fresh one of 18 slots, discarding any earlier
            // month's data.
            tda = new TypedDataArray[18];

            // Slot layout: columns 1 to 14 go to slots 0 to 13, and column 15 fills slot 14 with
            // the daily low and slot 15 with the daily high. Columns 16 and 17 go to slots 16 and
            // 17, and GetFields relies on this exact mapping.
            for (int i = 1; i <= 17; i++)
            {
                // These lookups call SelectSingleNode directly, so a missing FacName, LocName,
                // ParName or LessThanType node makes InnerText throw. Inside GetReportMap that
                // exception is caught and logged.
                string facName = base.ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}/FacName", i)).InnerText;
                string locName = base.ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}/LocName", i)).InnerText;
                string parName = base.ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}/ParName", i)).InnerText;

                TypedData.GenericMethod LTHandling = ReportHelpers.GetGenericMethod(base.ReportSource.SelectSingleNode(
                    "CyvaRix/Data/GeneralProperties/LessThanType").InnerText);

                dataFormula.Context currentContext = new dataFormula.Context(facName, locName, parName, ReportDate, LTHandling);
                // Set to the day after the last day of the report month. For a 30-day month this
                // is the first day of the next month.
                currentContext.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);

                // DO MIN AND MAX FOR PH
                if (i == 15)
                {
                    // For an hourly parameter, the month's readings are grouped by the Day of
                    // DateTimeEx.DateHourly and reduced to one minimum and one maximum per day.
                    if (dataLP.IsHourlyLP(facName, locName, parName))
                    {
                        // Both output slots start empty and receive entries only for days that
                        // have readings.
                        tda[i - 1] = new TypedDataArray();
                        tda[i] = new TypedDataArray();

                        TypedDataArray PHar = new TypedDataArray(dataData.Range.Daily, currentContext, false, false);

                        for (int day = 1; day <= DateTimeEx.LengthOfMonth(ReportDate); day++)
                        {
                            // A day with no readings adds nothing, so GetFields finds no entry for
                            // that day and prints an empty cell.
                            if (PHar.Any(x => DateTimeEx.DateHourly(x.Source.DateTime).Day == day))
                            {
                                TypedDataArray curar = new TypedDataArray();
                                curar.AddRange(PHar.Where(x => DateTimeEx.DateHourly(x.Source.DateTime).Day == day));
                                // Min and Max of the day's readings are wrapped in new TypedData
                                // objects, so the timestamp changes below apply to these copies.
                                TypedData min = new TypedData(curar.Min());
                                TypedData max = new TypedData(curar.Max());
                                // Both results are stamped with the DateHourly value of the day's
                                // first reading, so GetFields can match them by Day.
                                min.Source.DateTime = DateTimeEx.DateHourly(curar[0].Source.DateTime);
                                max.Source.DateTime = DateTimeEx.DateHourly(curar[0].Source.DateTime);
                                tda[i - 1].Add(min);
                                tda[i].Add(max);
                            }
                        }
                    }
                    else
                    {
                        // For a non-hourly parameter, the daily values go straight to the low slot
                        // and the high slot stays empty. As a result, C16.Daily is blank on every
                        // day.
                        tda[i - 1] = new TypedDataArray(dataData.Range.Daily, currentContext, false, false);
                        tda[i] = new TypedDataArray();
                    }
                }
                else if (i > 15)
                {
                    // Columns 16 and 17 land in slots 16 and 17, one higher than their number
                    // minus one, because slot 15 holds the column 15 high.
                    tda[i] = new TypedDataArray(dataData.Range.Daily, currentContext, false, false);
                }
                else
                {
                    // Columns 1 to 14 use slots 0 to 13.
                    tda[i - 1] = new TypedDataArray(dataData.Range.Daily, currentContext, false, false);
                }
            }
        }

        /// <summary>
        /// Retrieves a collection of variables
        /// </summary>
        /// <param name="ReportDate">ReportDate</param>
        /// <param name="PrintDate">PrintDate</param>
        /// <returns>LLDataItemCollection</returns>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            LLDataItemCollection vars = new LLDataItemCollection(LLDataItemCollectionType.Fields);

            // The report date is forced to the first of its month. The first 8 characters of the
            // yyyyMMddHHmm text then give yyyyMMdd, so any day in a month yields that month's day
            // 01.
            DateTime rptDate = new DateTime(ReportDate.Year, ReportDate.Month, 1);

            vars.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(rptDate).Substring(0, 8), LlFieldType.Date_yyyyMMdd));

            // PrintDate keeps its own day and is not moved to the first of the month.
            vars.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date_yyyyMMdd));

            // SelectNodeTextOrReportError handles a missing node here instead of the lookup
            // throwing at this call.
            vars.Add(new LLDataItem("FacilityName", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/FacilityName")));
            vars.Add(new LLDataItem("PermitNumber", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PermitNumber")));

            vars.Add(new LLDataItem("NumPage", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/NumPage")));
            vars.Add(new LLDataItem("NumPageOf", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/NumPageOf")));

            for (int i = 1; i <= 17; i++)
            {
                // Output names skip C16. Columns 1 to 15 keep their number, and columns 16 and 17
                // are published as C17 and C18, so the variables loop never creates any C16 names.
                int j = i;
                if (j > 15) { j++; }

                string facName = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/FacName", i));
                string locName = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/LocName", i));
                string parName = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/ParName", i));
                string decimals = ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/Decimal", i));

                // The less-than setting is read with SelectSingleNode, so unlike the lookups just
                // above, a missing LessThanType node makes InnerText throw here.
                TypedData.GenericMethod LTHandling = ReportHelpers.GetGenericMethod(base.ReportSource.SelectSingleNode(
                    "CyvaRix/Data/GeneralProperties/LessThanType").InnerText);

                // Variable names use j while all XPath reads use i. For example, source column C16
                // is read and published as C17.FacName.
                vars.Add(new LLDataItem(string.Format("C{0}.FacName", j), facName));
                vars.Add(new LLDataItem(string.Format("C{0}.LocName", j), locName));
                vars.Add(new LLDataItem(string.Format("C{0}.ParName", j), parName));
                int dec;
                // A Decimal value that is empty or not an integer falls back to 0 places.
                if (!int.TryParse(decimals, out dec))
                {
                    dec = 0;
                }

                // The header text is taken from the source, so edits made in the column forms
                // reach the template.
                vars.Add(new LLDataItem(string.Format("C{0}.Header", j),
                    ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/Header", i))));

                dataFormula.Context currentContext = new dataFormula.Context(facName, locName, parName, rptDate, LTHandling);

                // When dataLP.IsValidLP rejects the three names, every statistic for the column
                // stays TypedData.Blank.
                bool isValidLP = dataLP.IsValidLP(facName, locName, parName);

                // The last formula argument is 768, or 769 when dataParameter.IsFecal reports the
                // parameter. It is passed to m_avg, m_max and m_min, but not to m_count.
                int simple = dataParameter.IsFecal(parName) ? 1 : 0;
                simple += 768;

                TypedData nTD = TypedData.Blank;
                if (isValidLP)
                {
                    // The count is always shown with zero decimal places, regardless of the
                    // column's Decimal setting.
                    nTD = dataFormula.GetValue("m_count(lp(~,~),0,0)", currentContext, true, false);
                    nTD.DecimalPlaces = 0;
                }
                // A blank statistic is published as an empty string rather than the blank value's
                // text.
                vars.Add(new LLDataItem(string.Format("C{0}.Count", j), nTD.IsBlank() ? string.Empty : nTD.ToString()));
                // Column 15 gets no Avg variable, though its Count, Max and Min are still
                // published as C15 names.
                if (i != 15)
                {
                    currentContext = new dataFormula.Context(facName, locName, parName, rptDate, LTHandling);
                    TypedData avgTD = TypedData.Blank;
                    if (isValidLP)
                    {
                        // The average uses the column's Decimal setting, parsed above.
                        avgTD = dataFormula.GetValue(string.Format("m_avg(lp(~,~),0,0,{0},{1})", 0, simple), currentContext, true, false);
                        avgTD.DecimalPlaces = dec;
                    }
                    vars.Add(new LLDataItem(string.Format("C{0}.Avg", j), avgTD.IsBlank() ? string.Empty : avgTD.ToString()));
                }
                currentContext = new dataFormula.Context(facName, locName, parName, rptDate, LTHandling);
                TypedData maxTD = TypedData.Blank;
                if (isValidLP)
                {
                    // Max and Min use the column's decimal places too, each computed in a context
                    // built just for that formula.
                    maxTD = dataFormula.GetValue(string.Format("m_max(lp(~,~),0,0,0,{0})", simple), currentContext, true, false);
                    maxTD.DecimalPlaces = dec;
                }
                vars.Add(new LLDataItem(string.Format("C{0}.Max", j), maxTD.IsBlank() ? string.Empty : maxTD.ToString()));
                currentContext = new dataFormula.Context(facName, locName, parName, rptDate, TypedData.GenericMethod.Default);
                TypedData minTD = TypedData.Blank;
                if (isValidLP)
                {
                    minTD = dataFormula.GetValue(string.Format("m_min(lp(~,~),0,0,0,{0})", simple), currentContext, true, false);
                    minTD.DecimalPlaces = dec;
                }
                vars.Add(new LLDataItem(string.Format("C{0}.Min", j), minTD.ToString()));

            }

            // The Comment variable is always defined, and it is empty when comments are off, so
            // the template can refer to it either way. When comments are on, a missing
            // Comments/Comment node makes InnerText throw.
            if (base.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/AllowComments").InnerText == "1")
            {
                vars.Add(new LLDataItem("Comment", base.ReportSource.SelectSingleNode("CyvaRix/Data/Comments/Comment").InnerText));
            }
            else
            {
                vars.Add(new LLDataItem("Comment", String.Empty));
            }

            return vars;
        }
        #endregion

        #region "Private Methods"
        /// <summary>
        /// Holds per-column daily data shared between GenerateData, which fills it, and GetFields,
        /// which reads it. All 18 slots are null until GenerateData has run.
        /// </summary>
        private TypedDataArray[] tda = new TypedDataArray[18];

        /// <summary>
        /// Retrieves a collection of fields
        /// </summary>
        /// <param name="ReportDate">ReportDate</param>
        /// <param name="Position">Daily Position. If it is -1 gets empty fields, if it is zero daily means are also empty and if it is greater than zero get data</param>
        /// <returns>LLDataItemCollection</returns>
        public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            LLDataItemCollection fields = new LLDataItemCollection(LLDataItemCollectionType.Fields);

            // Positions -1 and 0 both produce all 18 Daily fields, C1 to C18, without reading tda.
            // Position -1 fills them with empty strings and position 0 with "0".
            if (Position == -1)
            {
                for (int i = 1; i <= 18; i++)
                {
                    fields.Add(new LLDataItem(string.Format("C{0}.Daily", i), ""));
                }
            }
            else if (Position == 0)
            {
                for (int i = 1; i <= 18; i++)
                {
                    fields.Add(new LLDataItem(string.Format("C{0}.Daily", i), "0"));
                }
            }
            else
            {
                // Position must be a valid day of ReportDate's month, or this DateTime constructor
                // throws ArgumentOutOfRangeException. GetReportMap keeps Position between 1 and
                // the month length.
                DateTime currentDate = new DateTime(ReportDate.Year, ReportDate.Month, Position);

                for (int i = 1; i <= 17; i++)
                {

                    // Uses the same numbering as GetVariables. For example, i of 16 gives j of 17,
                    // which reads tda[16] and writes C17.Daily, and i of 17 gives j of 18, which
                    // reads tda[17].
                    int j = i;
                    if (j > 15) { j++; }


                    int dec;
                    if (!int.TryParse(
                        ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/Decimal", i)),
                        out dec))
                    {
                        dec = 0;
                    }

                    // The first entry whose timestamp falls on the requested day of month is used,
                    // and any later entries for that day are ignored. Matching compares the Day
                    // only.
                    TypedData nTD = tda[j - 1].FirstOrDefault(x => x.Source.DateTime.Day == Position);
                    if (nTD != null)
                    {
                        // Decimal places come from source column i, so both pH outputs use column
                        // 15's Decimal setting.
                        nTD.DecimalPlaces = dec;
                        fields.Add(
                            new LLDataItem(string.Format("C{0}.Daily", j), nTD.IsBlank() ? string.Empty : nTD.ToString()));
                    }
                    else
                    {
                        // A day with no entry still gets its field, so every row carries the same
                        // set of names.
                        fields.Add(new LLDataItem(string.Format("C{0}.Daily", j), string.Empty));
                    }
                    // After column 15's low value from tda[14], j moves to 16 to emit the daily
                    // high from tda[15] as C16.Daily. A positive position therefore yields 18
                    // fields in total, matching the -1 and 0 cases.
                    if (i == 15)
                    {
                        j++;
                        nTD = tda[j - 1].FirstOrDefault(x => x.Source.DateTime.Day == Position);
                        if (nTD != null)
                        {
                            nTD.DecimalPlaces = dec;
                            fields.Add(new LLDataItem(string.Format("C{0}.Daily", j),
                                nTD.IsBlank() ? string.Empty : nTD.ToString()));
                        }
                        else
                        {
                            fields.Add(new LLDataItem(string.Format("C{0}.Daily", j), string.Empty));
                        }
                    }
                }
            }

            return fields;
        }


        public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
        {
            // The result is always true. Each value is copied only when both the target node and
            // the old record name exist; otherwise the node keeps its current value.
            bool ret = true;
            // General Properties
            XmlNode node = this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
            if (node != null)
            {
                // Less than type
                XmlNode node2 = node.SelectSingleNode("LessThanType");
                // The old record text is copied as is, without checking its format.
                if (node2 != null && OldReportSource.ContainsName("_LTType"))
                {
                    node2.InnerText = OldReportSource.GetRecByName("_LTType").Value;
                }

                // Page size percentage
                node2 = node.SelectSingleNode("PageSizePercent");
                if (node2 != null && OldReportSource.ContainsName("tPercent"))
                {
                    node2.InnerText = OldReportSource.GetRecByName("tPercent").Value;
                }

                // Page Offset X
                node2 = node.SelectSingleNode("PageXOffset");
                if (node2 != null && OldReportSource.ContainsName("tOffsetX"))
                {
                    node2.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
                }

                // Page Offset Y
                node2 = node.SelectSingleNode("PageYOffset");
                if (node2 != null && OldReportSource.ContainsName("tOffsetY"))
                {
                    node2.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
                }

                // Allow comments
                node2 = node.SelectSingleNode("AllowComments");
                // The old tRemark_ record sets AllowComments, which in turn controls
                // VerifyFormsCount, GetVerifyForms and the Comment variable.
                if (node2 != null && OldReportSource.ContainsName("tRemark_"))
                {
                    node2.InnerText = OldReportSource.GetRecByName("tRemark_").Value;
                }
            }

            // General Information
            node = this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            if (node != null)
            {
                // Facility Name
                XmlNode node2 = node.SelectSingleNode("FacilityName");
                if (node2 != null && OldReportSource.ContainsName("tFacility"))
                {
                    node2.InnerText = OldReportSource.GetRecByName("tFacility").Value;
                }

                // Permit Number
                node2 = node.SelectSingleNode("PermitNumber");
                if (node2 != null && OldReportSource.ContainsName("tPermitNum"))
                {
                    node2.InnerText = OldReportSource.GetRecByName("tPermitNum").Value;
                }

                // Design Flow
                node2 = node.SelectSingleNode("DesignFlow");
                // A source built by GetNewReportSource has no DesignFlow, Phone, Operator, Class,
                // CertNumber, ExpireDate or EMail nodes. For such a source, these steps change
                // nothing.
                if (node2 != null && OldReportSource.ContainsName("tDesignFlow"))
                {
                    node2.InnerText = OldReportSource.GetRecByName("tDesignFlow").Value;
                }

                // Phone
                node2 = node.SelectSingleNode("Phone");
                if (node2 != null && OldReportSource.ContainsName("tPhone"))
                {
                    node2.InnerText = OldReportSource.GetRecByName("tPhone").Value;
                }

                // Operator
                node2 = node.SelectSingleNode("Operator");
                if (node2 != null && OldReportSource.ContainsName("tOperator"))
                {
                    node2.InnerText = OldReportSource.GetRecByName("tOperator").Value;
                }

                // Class
                node2 = node.SelectSingleNode("Class");
                if (node2 != null && OldReportSource.ContainsName("tClass"))
                {
                    node2.InnerText = OldReportSource.GetRecByName("tClass").Value;
                }

                // Certification Number
                node2 = node.SelectSingleNode("CertNumber");
                if (node2 != null && OldReportSource.ContainsName("tCertNum"))
                {
                    node2.InnerText = OldReportSource.GetRecByName("tCertNum").Value;
                }

                // Expiration Date
                node2 = node.SelectSingleNode("ExpireDate");
                if (node2 != null && OldReportSource.ContainsName("tExpDate"))
                {
                    node2.InnerText = OldReportSource.GetRecByName("tExpDate").Value;
                }

                // E-Mail
                node2 = node.SelectSingleNode("EMail");
                if (node2 != null && OldReportSource.ContainsName("tEMail"))
                {
                    node2.InnerText = OldReportSource.GetRecByName("tEMail").Value;
                }

                // NumPage
                node2 = node.SelectSingleNode("NumPage");
                if (node2 != null && OldReportSource.ContainsName("tNumPage"))
                {
                    node2.InnerText = OldReportSource.GetRecByName("tNumPage").Value;
                }

                // NumPageOf
                node2 = node.SelectSingleNode("NumPageOf");
                if (node2 != null && OldReportSource.ContainsName("tNumPageOf"))
                {
                    node2.InnerText = OldReportSource.GetRecByName("tNumPageOf").Value;
                }

            }

            // 1-17 Columns
            for (int i = 1; i <= 17; i++)
            {
                // Columns whose C element is absent are skipped entirely.
                node = this.ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}", i));
                if (node != null)
                {
                    // Location and parameter stay empty when the old source lacks the
                    // _C{i}.Location or _C{i}.Parameter record, and the binding below then falls
                    // back to the parameterless FLP.
                    string Location = "";
                    string Parameter = "";

                    // Get Location
                    string OldReportSourceName = string.Format("_C{0}.Location", i);
                    if (OldReportSource.ContainsName(OldReportSourceName))
                    {
                        Location = OldReportSource.GetRecByName(OldReportSourceName).Value;
                    }

                    // Get Parameter
                    OldReportSourceName = string.Format("_C{0}.Parameter", i);
                    if (OldReportSource.ContainsName(OldReportSourceName))
                    {
                        Parameter = OldReportSource.GetRecByName(OldReportSourceName).Value;
                    }

                    FLP flp = new FLP();

                    // ListType sets how much of the binding is kept: facility only, facility and
                    // location, or all three names. If any required name is empty, the
                    // parameterless FLP is used. The facility always comes from the FacName
                    // argument, not from the old records.
                    switch (ListType)
                    {
                        case ReportListType.Facility:
                            if (!String.IsNullOrEmpty(FacName))
                            {
                                flp = new FLP(FacName, "", "");
                            }
                            break;
                        case ReportListType.Location:
                            if (!String.IsNullOrEmpty(FacName) && !String.IsNullOrEmpty(Location))
                            {
                                flp = new FLP(FacName, Location, "");
                            }
                            break;
                        default:
                            if (!String.IsNullOrEmpty(FacName) && !String.IsNullOrEmpty(Location) && !String.IsNullOrEmpty(Parameter))
                            {
                                flp = new FLP(FacName, Location, Parameter);
                            }
                            break;
                    }


                    // Facility Name
                    XmlNode node2 = node.SelectSingleNode("FacName");
                    // The FacName, LocName and ParName nodes are overwritten with the FLP values
                    // whenever they exist, even when no binding was formed.
                    if (node2 != null)
                    {
                        node2.InnerText = flp.FacName;
                    }

                    // Location Name
                    node2 = node.SelectSingleNode("LocName");
                    if (node2 != null)
                    {
                        node2.InnerText = flp.LocName;
                    }

                    // Parameter Name
                    node2 = node.SelectSingleNode("ParName");
                    if (node2 != null)
                    {
                        node2.InnerText = flp.ParName;
                    }

                    // Header
                    node2 = node.SelectSingleNode("Header");
                    // The header comes from the record named tC{i}.Parameter, a different name
                    // from the _C{i}.Parameter record read above.
                    OldReportSourceName = string.Format("tC{0}.Parameter", i);
                    if (node2 != null && OldReportSource.ContainsName(OldReportSourceName))
                    {
                        node2.InnerText = OldReportSource.GetRecByName(OldReportSourceName).Value;
                    }

                    // Decimal
                    node2 = node.SelectSingleNode("Decimal");
                    // The decimal count is taken from the old _C{i}.Format record.
                    OldReportSourceName = string.Format("_C{0}.Format", i);
                    if (node2 != null && OldReportSource.ContainsName(OldReportSourceName))
                    {
                        // The old format text goes to StringEx.RemoveAllExcept with the ten digit
                        // characters as the set to keep. An empty format sets 0 decimal places
                        // instead.
                        string format = OldReportSource.GetRecByName(OldReportSourceName).Value;
                        if (!string.IsNullOrEmpty(format))
                        {
                            node2.InnerText = StringEx.RemoveAllExcept(format, "0123456789".ToCharArray());
                        }
                        else
                        {
                            node2.InnerText = "0";
                        }
                    }

                }
            }


            // Comments 
            node = this.ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/{0}", "Comments"));
            // The old _Remark record fills the single Comment element when both exist.
            if (node != null)
            {
                // Comments
                XmlNode node2 = node.SelectSingleNode("Comment");
                if (node2 != null && OldReportSource.ContainsName("_Remark"))
                {
                    node2.InnerText = OldReportSource.GetRecByName("_Remark").Value;
                }
            }

            return ret;
        }

        /// <summary>
        /// Returns a collection of forms to use while you validate a report
        /// </summary>
        /// <returns>Array of forms that must implement IModelControl</returns>
        public override List<Form> GetVerifyForms(ReportMap Map)
        {
            // Adds the comments verification form only when AllowComments is "1", which keeps the
            // list length equal to VerifyFormsCount.
            List<Form> lstForms = new List<Form>();
            if (this.ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralProperties/AllowComments").Equals("1"))
            {
                // The form is given the ReportMap passed in by the caller.
                lstForms.Add(new frmVerifyComments(Map));
            }
            return lstForms;
        }
        #endregion
    }
}
