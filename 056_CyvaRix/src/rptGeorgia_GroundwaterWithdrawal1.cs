/*
 * Builds, migrates and prints a list-style monthly report through a List & Label template. Each
 * row holds daily values for up to five aquifer columns, and the report adds a monthly sum and
 * average for each column and a grand total. GetNewReportSource builds a new report source XML.
 * Sections are created through CreateNewFLPNode, and ConvertReport and UpdateReportSource bring
 * older sources into the same shape. At print time GetReportMap reads the variables, fills the
 * per-aquifer arrays through GenerateFieldData, then asks GetFields for one row per day.
 * DesignReport instead sets the shared isDesignMode flag so zero placeholders are fed to the
 * designer. GetVariables and GetFields read the inherited ReportSource without a null check, so it
 * must be set before they run.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Drawing;
using System.Xml;
using System.IO;
using ZendeLia;
using combit.ListLabel20;

namespace CyvaRix
{
    /// <summary>
    /// Report plug-in derived from baseReport: its overridden properties describe the report to the
    /// host, and its methods build, migrate and fill the XML report source that the template reads.
    /// </summary>
    public class rptGeorgia_GroundwaterWithdrawal1 : baseReport
    {
        /// <summary>
        /// True only while DesignReport runs. GetVariables checks it to emit formatted zero
        /// placeholders in place of database sums, averages and the grand total.
        /// </summary>
        private bool isDesignMode;

        public rptGeorgia_GroundwaterWithdrawal1() { }

        /// <summary>
        /// Forwards InitListLabel to the baseReport constructor; the parameterless constructor
        /// passes nothing on.
        /// </summary>
        public rptGeorgia_GroundwaterWithdrawal1(bool InitListLabel) : base(InitListLabel) { }

        /// <summary>
        /// Gets the report's state abbreviation.
        /// </summary>
        public override string ReportState
        {
            get { return "GA"; }
        }

        /// <summary>
        /// Gets the report's description.
        /// </summary>
        public override string ReportDesc
        {
            get { return "Georgia GroundWater Withdrawal 1"; }
        }

        /// <summary>
        /// Gets the report's group name.
        /// </summary>
        public override string ReportGroup
        {
            get { return ""; }
        }

        /// <summary>
        /// Gets the report editor's file name (expected to exist in the application folder).
        /// </summary>
        public override string ReportEditor
        {
            get { return "rptGeorgia_GroundwaterWithdrawal1.dll"; }
        }

        /// <summary>
        /// Gets a value that indicates the type of the report.
        /// </summary>
        public override object ReportType
        {
            get { return ReportTypeWater.Georgia_GroundwaterWithdrawal1; }
        }

        /// <summary>
        /// Gets the report's release number.
        /// </summary>
        public override int ReleaseNum
        {
            get
            {
                // Written into new sources as ReleaseNumber and stamped onto upgraded sources by
                // UpdateReportSource, which also uses 2501 as the threshold for the decimal
                // migration.
                return 2501;
            }
        }

        public override bool IsCustom
        {
            get { return false; }
        }

        public override bool IsListStyle
        {
            // Matches the row-per-day data built in GetReportMap and the LlProject.List project
            // type that DesignReport opens.
            get { return true; }
        }

        /// <summary>
        /// Gets the dimensions of the NavImage.
        /// </summary>
        public override Size NavImageSize
        {
            get { return new Size(400, 300); }
        }

        /// <summary>
        /// Gets the file stream of the NavigationGuidance.txt.
        /// </summary>
        public override byte[] GuidanceResource
        {
            get { return Properties.Resources.Guidance; }
        }

        /// <summary>
        /// Gets a stream of the NavigationImage.gif. If null, it will not be displayed.
        /// </summary>
        public override Image NavImageResource
        {
            get { return Properties.Resources.NavImage; }
        }

        /// <summary>
        /// Obviously, Flat-File In collection and SETUP data is as updated as it can be when this is called.  The number
        /// of forms returned from this function MUST equal VerifyFormCount!
        /// </summary>
        /// <returns>A list of the forms used to verify the data from the database before being written by the report.</returns>
        public override List<Form> GetVerifyForms(ReportMap Map)
        {
            // One form, built with the map and this report's ReportID, so the list length equals
            // VerifyFormsCount.
            return new List<Form> { new frmVerifyWaterSales(Map, ReportID) };
        }

        /// <summary>
        /// Gets the number of verify (data input) forms.
        /// </summary>
        public override int VerifyFormsCount
        {
            // Must stay equal to the number of forms GetVerifyForms returns, which is one.
            get { return 1; }
        }

        /// <summary>
        /// Gets the setup dialogs (in shown-order) used to gather the print properties of the report.
        /// </summary>
        /// <returns>A list of the forms (in shown-order).</returns>
        public override List<Object> GetSetupDialogs()
        {
            // The four class names here are also the keys of GetNavigationRegions and the cases of
            // GetToolTip, so renaming a dialog means changing those strings as well.
            return new List<Object>() { new frmGeneralProperties(), new frmGeneralInformation(), new frmColumnSetup(), new frmParameters() };
        }

        /// <summary>
        /// Gets the navigation regions which allows the user to quickly set
        /// the print properties of the report by clicking on the NavImage
        /// instead of answering many dialog boxes.
        /// </summary>
        /// <returns>A list of form's associated with their respective navigation regions.</returns>
        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            // Every region's y coordinates are shifted down by this offset; for example the
            // report-title region runs from (315, 81) to (388, 147).
            int ironOffset = 50;

            // Keys are form class names and each form may own several rectangles; the
            // frmGeneralProperties rectangle covers nearly the whole image and so overlaps every
            // other region.
            Dictionary<string, Rectangle[]> navigation = new Dictionary<string, Rectangle[]>();

            //navigation for frmGeneralInformation
            navigation.Add("frmGeneralInformation", new Rectangle[] {
                RectangleFromPoints(new Point(315, 31 + ironOffset), new Point(388, 97 + ironOffset)),//Report title
                RectangleFromPoints(new Point(280, 159 + ironOffset), new Point(388, 226 + ironOffset))//Phone area
            });

            //navigation for frmColumnSetup
            navigation.Add("frmColumnSetup", new Rectangle[] {
                RectangleFromPoints(new Point(56, 59 + ironOffset), new Point(280, 73 + ironOffset)),//Decimal places
                RectangleFromPoints(new Point(26, 235 + ironOffset), new Point(163, 242 + ironOffset))//Grand totals
            });

            //navigation for frmParameters
            navigation.Add("frmParameters", new Rectangle[] {
                RectangleFromPoints(new Point(56, 73 + ironOffset), new Point(280, 222 + ironOffset))//Edit placement
            });

            //navigation for frmGeneralProperties
            navigation.Add("frmGeneralProperties", new Rectangle[] {
                RectangleFromPoints(new Point(1, 1 + ironOffset), new Point(399, 299 + ironOffset))//Entire form
            });

            return navigation;
        }

        /// <summary>
        /// Gets a tooltip for a report region to be displayed in the report wizard.
        /// </summary>
        /// <param name="ReportSource">The report's source. Could be null.</param>
        /// <param name="PageName">The name of the wizard page.</param>
        /// <param name="MousePosition">Current mouse position.</param>
        /// <returns>A string tooltip to be displayed in the report wizard.</returns>
        public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
        {
            string tip = PageName; //default to page name if no tooltip set below...

            // A page name not listed below falls through the switch and is returned unchanged as
            // its own tooltip.
            switch (PageName)
            {
                case "frmGeneralProperties":
                    tip = "General Properties"; //Entire form
                    break;
                case "frmGeneralInformation":
                    tip = "General Information"; //Report title & Phone area
                    break;
                case "frmColumnSetup":
                    tip = "Raw Water Treated (Gallons)"; //Decimal places & grand totals
                    break;
                case "frmParameters":
                    tip = "Treated Water Pumped to Dist. System (Gallons)"; //Edit placement
                    break;
            }

            return tip;
        }

        /// <summary>
        /// Builds a report source XML document that will be a template for new report sources.
        /// </summary>
        /// <returns>A new report source.</returns>
        public override XmlDocument GetNewReportSource()
        {
            // Builds the whole default tree: CyvaRix/Properties holds the identity values, and
            // CyvaRix/Data holds GeneralProperties, GeneralInformation, Columns, VerifyData and an
            // empty Sections list. GetVariables, GetFields and ConvertReport look nodes up by
            // these exact paths, so a renamed element must be renamed there too.
            XmlDocument temp = new XmlDocument();

            //temp is going to be returned from this function...

            XmlNode reportElement = temp.CreateElement("CyvaRix");


            XmlNode properties = temp.CreateElement("Properties");

            XmlNode n = temp.CreateElement("ReportType");
            // ReportType stores the description text, not the value of the ReportType property.
            n.InnerText = ReportDesc;
            properties.AppendChild(n);

            n = temp.CreateElement("ReleaseNumber");
            // Uses ReleaseNum (2501), the same number UpdateReportSource compares older sources
            // against.
            n.InnerText = ReleaseNum.ToString();
            properties.AppendChild(n);

            n = temp.CreateElement("Editor");
            n.InnerText = ReportEditor;
            properties.AppendChild(n);

            n = temp.CreateElement("Template");
            // Template file name stored in the source; DesignReport and GetReportMap look for the
            // template through GetTemplate() in the lst folder beside the executable.
            n.InnerText = "rptGeorgia_GroundwaterWithdrawal1.lst";
            properties.AppendChild(n);

            reportElement.AppendChild(properties);


            XmlNode data = temp.CreateElement("Data");

            XmlNode generalProperties = temp.CreateElement("GeneralProperties");
            XmlNode ltType = temp.CreateElement("LessThanType");
            // ConvertReport overwrites this default with the old source's _LTType record when that
            // record exists.
            ltType.InnerText = ("0x0FFF0F3F");
            generalProperties.AppendChild(ltType);
            XmlNode percent = temp.CreateElement("PageSizePercent");
            percent.InnerText = "100";
            generalProperties.AppendChild(percent);
            XmlNode offSetX = temp.CreateElement("PageXOffset");
            offSetX.InnerText = "0";
            generalProperties.AppendChild(offSetX);
            XmlNode offSetY = temp.CreateElement("PageYOffset");
            offSetY.InnerText = "0";
            generalProperties.AppendChild(offSetY);
            data.AppendChild(generalProperties);


            // The eleven elements start empty, but they must exist. GetVariables reads each one by
            // path, and a missing element makes its InnerText access throw a
            // NullReferenceException.
            XmlNode generalInformation = temp.CreateElement("GeneralInformation");
            generalInformation.AppendChild(temp.CreateElement("PermitNumber"));
            generalInformation.AppendChild(temp.CreateElement("County"));
            generalInformation.AppendChild(temp.CreateElement("PermitHolder"));
            generalInformation.AppendChild(temp.CreateElement("PermitAddress"));
            generalInformation.AppendChild(temp.CreateElement("ContactName"));
            generalInformation.AppendChild(temp.CreateElement("PrintName"));
            generalInformation.AppendChild(temp.CreateElement("Title"));
            generalInformation.AppendChild(temp.CreateElement("PhoneAreaCode"));
            generalInformation.AppendChild(temp.CreateElement("PhonePrefix"));
            generalInformation.AppendChild(temp.CreateElement("PhoneNumber"));
            generalInformation.AppendChild(temp.CreateElement("Email"));
            data.AppendChild(generalInformation);


            // Header and Decimal pairs for columns 1 to 5 default to "Aquifer 1" to "Aquifer 5"
            // with zero decimals. AvgDecimal defaults to 4 and sets the places for the per-column
            // averages. GrandTotalDecimal defaults to 0 and sets the places for the grand total.
            XmlNode columns = temp.CreateElement("Columns");
            n = temp.CreateElement("Header1");
            n.InnerText = "Aquifer 1";
            columns.AppendChild(n);
            n = temp.CreateElement("Decimal1");
            n.InnerText = "0";
            columns.AppendChild(n);
            n = temp.CreateElement("Header2");
            n.InnerText = "Aquifer 2";
            columns.AppendChild(n);
            n = temp.CreateElement("Decimal2");
            n.InnerText = "0";
            columns.AppendChild(n);
            n = temp.CreateElement("Header3");
            n.InnerText = "Aquifer 3";
            columns.AppendChild(n);
            n = temp.CreateElement("Decimal3");
            n.InnerText = "0";
            columns.AppendChild(n);
            n = temp.CreateElement("Header4");
            n.InnerText = "Aquifer 4";
            columns.AppendChild(n);
            n = temp.CreateElement("Decimal4");
            n.InnerText = "0";
            columns.AppendChild(n);
            n = temp.CreateElement("Header5");
            n.InnerText = "Aquifer 5";
            columns.AppendChild(n);
            n = temp.CreateElement("Decimal5");
            n.InnerText = "0";
            columns.AppendChild(n);
            n = temp.CreateElement("AvgDecimal");
            n.InnerText = "4";
            columns.AppendChild(n);
            n = temp.CreateElement("GrandTotalDecimal");
            n.InnerText = "0";
            columns.AppendChild(n);
            data.AppendChild(columns);


            XmlNode verifyData = temp.CreateElement("VerifyData");
            // Creates SoldPWSID, SoldWater, PurchasedPWSID and PurchasedWater for indices 1 to 5,
            // twenty empty elements that GetVariables passes through as the C1 to C5 variables.
            for (int i = 1; i <= 5; i++)
            {
                verifyData.AppendChild(temp.CreateElement("SoldPWSID" + i.ToString()));
                verifyData.AppendChild(temp.CreateElement("SoldWater" + i.ToString()));
                verifyData.AppendChild(temp.CreateElement("PurchasedPWSID" + i.ToString()));
                verifyData.AppendChild(temp.CreateElement("PurchasedWater" + i.ToString()));
            }
            data.AppendChild(verifyData);


            // Starts empty; CreateNewFLPNode builds the Section children and ConvertReport appends
            // them here.
            data.AppendChild(temp.CreateElement("Sections"));

            reportElement.AppendChild(data);

            temp.AppendChild(reportElement);

            //temp is returned here.
            return temp;
        }

        /// <summary>
        /// Builds a Section element with the facility, location and parameter names and an Aquifer
        /// of "1", so a new section lands in the first column until edited. The element is created
        /// but not appended; the caller adds it under Sections. Returns null when ReportSource or
        /// FLPToCreate is null, or when building it throws.
        /// </summary>
        public override XmlNode CreateNewFLPNode(FLP FLPToCreate)
        {
            XmlNode n = null;

            if (ReportSource != null)
            {
                if (FLPToCreate != null)
                {
                    try
                    {
                        string F = FLPToCreate.FacName;
                        string L = FLPToCreate.LocName;
                        string P = FLPToCreate.ParName;

                        // Creating the element through ReportSource makes it belong to that
                        // document, which AppendChild on that document's Sections node requires.
                        n = ReportSource.CreateElement("Section");

                        XmlNode child = null;

                        child = ReportSource.CreateElement("FacName");
                        child.InnerText = F;
                        n.AppendChild(child);

                        child = ReportSource.CreateElement("LocName");
                        child.InnerText = L;
                        n.AppendChild(child);

                        child = ReportSource.CreateElement("ParName");
                        child.InnerText = P;
                        n.AppendChild(child);

                        child = ReportSource.CreateElement("Aquifer");
                        // GenerateFieldData and GetVariables select sections whose Aquifer text
                        // equals "1" to "5", so this text alone decides the column.
                        child.InnerText = "1";
                        n.AppendChild(child);
                    }
                    catch
                    {
                        return null;
                    }
                }
            }

            return n;
        }

        /// <summary>
        /// Prints a report as a design for the specified parent window of the report.
        /// </summary>
        /// <param name="WindowHandle">The parent window which will be this report's parent window.</param>
        public override void DesignReport(IntPtr WindowHandle)
        {
            // When ReportSource is null nothing is opened and only isDesignMode is cleared.
            if (ReportSource != null)
            {
                // Set before GetVariables runs so that the variables carry zero placeholders
                // instead of formula results.
                isDesignMode = true;

                string ProgPath = Path.GetDirectoryName(Application.ExecutablePath);
                string InputPath = Path.Combine(ProgPath, "lst");
                // Template path: the lst folder beside the executable combined with GetTemplate().
                string LstFile = Path.Combine(InputPath, GetTemplate());

                if (File.Exists(LstFile))
                {
                    try
                    {
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;

                        // Sample variables cover the current month, from its first day up to
                        // today.
                        var Vars = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
                        AddVariablesToLL(Vars, LL);

                        // Position 0 makes GetFields return zero placeholders formatted with each
                        // column's decimals without reading the tdaAquifer arrays, so
                        // GenerateFieldData is not needed before designing.
                        var Fields = GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), 0);
                        AddFieldsToLL(Fields, LL);

                        // Opens the List & Label designer for the template as a list project,
                        // parented to WindowHandle and titled with ReportDesc.
                        LL.Core.LlDefineLayout(WindowHandle, string.Format("Operator10® Reporting - {0}", ReportDesc), LlProject.List, LstFile);

                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                    catch (Exception Ex)
                    {
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;

                        // A user abort also calls LlPrintAbort. User aborts, license violations
                        // and EntryPointNotFoundException are not shown to the user. Any other
                        // error shows err_Print with the template path written with forward
                        // slashes.
                        if (Ex is LL_User_Aborted_Exception)
                            LL.Core.LlPrintAbort();

                        if (!(Ex is LL_User_Aborted_Exception || Ex is LL_LicenseViolation_Exception || Ex is EntryPointNotFoundException))
                            ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, LstFile.Replace('\\', '/')), Ex);
                    }
                    finally
                    {
                        //clean up after LL screws us!
                        File.Delete(Path.ChangeExtension(LstFile, ".~lst"));
                        // These files beside the template are removed whether or not the designer
                        // succeeded; File.Delete does not throw when a file is absent.
                        File.Delete(Path.ChangeExtension(LstFile, ".lsp"));
                        File.Delete(Path.ChangeExtension(LstFile, ".lsv"));
                        File.Delete(Path.ChangeExtension(LstFile, ".ll"));
                    }
                }
                else
                {
                    // With no template on disk, the error is logged with a timestamp and also
                    // shown to the user.
                    ErrorHandler.WriteError(string.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now,  LstFile));
                    ErrorHandler.Show(string.Format("Cannot find the template file: {0}", LstFile), "Cannot Print Report", null);
                }
            }

            // Reached on every path, so later GetVariables calls made while printing compute real
            // sums instead of placeholders.
            isDesignMode = false;
        }

        /// <summary>
        /// Generates a ReportMap from this report.
        /// </summary>
        /// <param name="ReportDate">The report date to be used.</param>
        /// <returns>A ReportMap for this report.</returns>
        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            // The map is returned even when ReportSource is null or a step below throws, so
            // callers get an empty or partly filled map rather than an exception.
            ReportMap m = new ReportMap(ReportName);

            if (ReportSource != null)
            {
                ReportDate = (ReportDate == DateTime.MinValue) ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate); //reportdate = the first day of the month or of today's month
                PrintDate = (PrintDate == DateTime.MinValue) ? DateTime.Today : PrintDate; //printdate is today's date, if not specified

                try
                {
                    string ProgPath = Path.GetDirectoryName(Application.ExecutablePath);
                    string InputPath = Path.Combine(ProgPath, "lst");
                    string LstFile = Path.Combine(InputPath, GetTemplate());
                    m.SetLSTPath(LstFile);

                    // Variables are gathered before GenerateFieldData because GetVariables
                    // computes its sums from formulas and does not use the tdaAquifer arrays.
                    m.AddVariables(GetVariables(ReportDate, PrintDate));

                    GenerateFieldData(ReportDate); //get data from the database

                    int Length = DateTimeEx.LengthOfMonth(ReportDate); //get number of days in report month

                    // One row per calendar day: for a 30-day month Positions 1 to 30 are
                    // requested, which keeps the date GetFields builds from Position within the
                    // month.
                    for (int i = 1; i <= Length; i++)
                    {
                        m.AddFieldsRow(GetFields(ReportDate, i));
                    }

                    m.FillToFooter = true;
                }
                catch (Exception ex)
                {
                    // Errors are only logged; the LST path, variables and any rows added before
                    // the failure stay in the map.
                    ErrorHandler.WriteError($"Error in rptGeorgia_GroundwaterWithdrawal1::GetReportMap() - {ex.ToString()}");
                }
            }

            return m;
        }

        /// <summary>
        /// One array per aquifer column, each holding one TypedDataArray of daily values per
        /// matching section, in node order. They carry state from GenerateFieldData to the later
        /// GetFields calls for the same month.
        /// </summary>
        TypedDataArray[] tdaAquifer1;
        TypedDataArray[] tdaAquifer2;
        TypedDataArray[] tdaAquifer3;
        TypedDataArray[] tdaAquifer4;
        TypedDataArray[] tdaAquifer5;

        /// <summary>
        /// Fills one daily-value array per aquifer column (1 to 5) for the report month. GetFields
        /// reads these arrays, so this must run before any row with a Position of 1 or more is
        /// requested. An array is assigned only when at least one section carries that aquifer
        /// number. An aquifer with no sections has its field cleared to null, and GetFields
        /// prints a null field as blank cells.
        /// </summary>
        private void GenerateFieldData(DateTime ReportDate)
        {
            tdaAquifer1 = tdaAquifer2 = tdaAquifer3 = tdaAquifer4 = tdaAquifer5 = null;

            //grab a collection of all the nodes which match the aquifers 1-5 from the report source
            for (int i = 1; i <= 5; i++)
            {
                // The XPath compares the Aquifer text with the digit as a string, so a section is
                // picked up only when its text equals "1" to "5" exactly.
                XmlNodeList nodes = ReportSource.SelectNodes("CyvaRix/Data/Sections/Section[Aquifer = '" + i.ToString() + "']");
                if (nodes.Count > 0)
                {
                    // Stores each result in the field for column i; a column whose query matched
                    // nothing keeps the null set above.
                    switch (i)
                    {
                        case 1:
                            tdaAquifer1 = GetTDAData(i, nodes, ReportDate);
                            break;
                        case 2:
                            tdaAquifer2 = GetTDAData(i, nodes, ReportDate);
                            break;
                        case 3:
                            tdaAquifer3 = GetTDAData(i, nodes, ReportDate);
                            break;
                        case 4:
                            tdaAquifer4 = GetTDAData(i, nodes, ReportDate);
                            break;
                        case 5:
                            tdaAquifer5 = GetTDAData(i, nodes, ReportDate);
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns one TypedDataArray per node, at the node's index. Parameters that IsHourlyLP
        /// reports as hourly are loaded hourly and reduced to one averaged value per day; all
        /// others are loaded as a daily range. Each load context starts from ReportDate and ends at
        /// PriorTo.
        /// </summary>
        private TypedDataArray[] GetTDAData(int AquiferNum, XmlNodeList nodes, DateTime ReportDate)
        {
            TypedDataArray[] arrTDA = new TypedDataArray[nodes.Count];

            int Y = 0;

            foreach (XmlNode n in nodes)
            {
                int Z;
                int.TryParse(n.SelectSingleNode("Aquifer").InnerText, out Z); //collect the aquifer number from the node
                if (Z == AquiferNum) //only collect rows where the column number matches the tda to which it will be added
                {
                    string F = n.SelectSingleNode("FacName").InnerText;
                    string L = n.SelectSingleNode("LocName").InnerText;
                    string P = n.SelectSingleNode("ParName").InnerText;

                    //determine tda type based on location interval
                    if (dataLP.IsHourlyLP(F, L, P))
                    {
                        dataFormula.Context fc = new dataFormula.Context(F, L, P, ReportDate);
                        // PriorTo is the day after the month's last day, that is, day 1 of the
                        // following month, which bounds the load to the report month.
                        fc.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
                        TypedDataArray hourlyTDA = new TypedDataArray(dataData.Range.Hourly, fc);

                        arrTDA[Y] = new TypedDataArray();

                        // Walks the days in order, so the daily entries are added in date order.
                        for (int day = 1; day <= DateTimeEx.LengthOfMonth(ReportDate); day++)
                        {
                            // A day with no hourly readings gets no entry. GetFields then finds
                            // nothing for that section on that day, and the cell stays blank
                            // unless another section supplies a value.
                            if (hourlyTDA.Any(x => DateTimeEx.DateHourly(x.Source.DateTime).Day == day))
                            {
                                TypedDataArray tda = new TypedDataArray();
                                tda.AddRange(hourlyTDA.Where(x => DateTimeEx.DateHourly(x.Source.DateTime).Day == day));
                                // The day's value is the mean of its hourly readings: readings of
                                // 100, 110 and 150 give a daily value of 120.
                                TypedData daily = new TypedData(tda.Avg());
                                // The date is taken from the group's first reading through
                                // DateHourly, the same conversion used to group, so its Day
                                // matches the day being built.
                                daily.Source.DateTime = DateTimeEx.DateHourly(tda[0].Source.DateTime);
                                arrTDA[Y].Add(daily);
                            }
                        }
                    }
                    else
                    {
                        dataFormula.Context fc = new dataFormula.Context(F, L, P, ReportDate);
                        fc.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
                        // Parameters that are not hourly are loaded directly as a daily range over
                        // the same bounded span.
                        arrTDA[Y] = new TypedDataArray(dataData.Range.Daily, fc);
                    }
                }
                // Y advances for every node, keeping each array slot aligned with its node in the
                // list.
                Y++;
            }

            return arrTDA;
        }

        /// <summary>
        /// Builds the template variables. These are the report and print dates as yyyyMMdd, the
        /// GeneralInformation and VerifyData texts, and for each column its header, monthly Sum and
        /// daily Avg, then GrandTotal. Every path is read straight from ReportSource, so a missing
        /// element throws. In design mode each Sum, Avg and GrandTotal is a formatted 0.0
        /// placeholder.
        /// </summary>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            LLDataItemCollection coll = new LLDataItemCollection(LLDataItemCollectionType.Variables);
            // Only the first eight characters are kept, the yyyyMMdd part that Date_yyyyMMdd
            // expects.
            coll.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8), LlFieldType.Date_yyyyMMdd));
            coll.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date_yyyyMMdd));
            coll.Add(new LLDataItem("PermitNumber", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PermitNumber").InnerText));
            coll.Add(new LLDataItem("County", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/County").InnerText));
            coll.Add(new LLDataItem("PermitHolder", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PermitHolder").InnerText));
            coll.Add(new LLDataItem("PermitAddress", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PermitAddress").InnerText));
            coll.Add(new LLDataItem("ContactName", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/ContactName").InnerText));
            coll.Add(new LLDataItem("PrintName", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PrintName").InnerText));
            coll.Add(new LLDataItem("Title", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Title").InnerText));
            coll.Add(new LLDataItem("PhoneAreaCode", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PhoneAreaCode").InnerText));
            coll.Add(new LLDataItem("PhonePrefix", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PhonePrefix").InnerText));
            coll.Add(new LLDataItem("PhoneNumber", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PhoneNumber").InnerText));
            coll.Add(new LLDataItem("Email", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Email").InnerText));
            // VerifyData texts are passed through unchanged as entered, under names prefixed C1 to
            // C5.
            coll.Add(new LLDataItem("C1.SoldPWSID", ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/SoldPWSID1").InnerText));
            coll.Add(new LLDataItem("C1.SoldWater", ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/SoldWater1").InnerText));
            coll.Add(new LLDataItem("C1.PurchasedPWSID", ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/PurchasedPWSID1").InnerText));
            coll.Add(new LLDataItem("C1.PurchasedWater", ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/PurchasedWater1").InnerText));
            coll.Add(new LLDataItem("C2.SoldPWSID", ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/SoldPWSID2").InnerText));
            coll.Add(new LLDataItem("C2.SoldWater", ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/SoldWater2").InnerText));
            coll.Add(new LLDataItem("C2.PurchasedPWSID", ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/PurchasedPWSID2").InnerText));
            coll.Add(new LLDataItem("C2.PurchasedWater", ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/PurchasedWater2").InnerText));
            coll.Add(new LLDataItem("C3.SoldPWSID", ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/SoldPWSID3").InnerText));
            coll.Add(new LLDataItem("C3.SoldWater", ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/SoldWater3").InnerText));
            coll.Add(new LLDataItem("C3.PurchasedPWSID", ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/PurchasedPWSID3").InnerText));
            coll.Add(new LLDataItem("C3.PurchasedWater", ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/PurchasedWater3").InnerText));
            coll.Add(new LLDataItem("C4.SoldPWSID", ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/SoldPWSID4").InnerText));
            coll.Add(new LLDataItem("C4.SoldWater", ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/SoldWater4").InnerText));
            coll.Add(new LLDataItem("C4.PurchasedPWSID", ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/PurchasedPWSID4").InnerText));
            coll.Add(new LLDataItem("C4.PurchasedWater", ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/PurchasedWater4").InnerText));
            coll.Add(new LLDataItem("C5.SoldPWSID", ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/SoldPWSID5").InnerText));
            coll.Add(new LLDataItem("C5.SoldWater", ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/SoldWater5").InnerText));
            coll.Add(new LLDataItem("C5.PurchasedPWSID", ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/PurchasedPWSID5").InnerText));
            coll.Add(new LLDataItem("C5.PurchasedWater", ReportSource.SelectSingleNode("CyvaRix/Data/VerifyData/PurchasedWater5").InnerText));

            //set up formatting for avgdecimal

            string s = string.Format("CyvaRix/Data/Columns/AvgDecimal");
            s = ReportSource.SelectSingleNode(s).InnerText;
            int avgDecimals;
            // Unparseable text leaves 0 from TryParse, and a negative count is clamped to 0.
            int.TryParse(s, out avgDecimals);
            if (avgDecimals < 0)
                avgDecimals = 0; //failsafe

            // Stays Blank unless at least one column produces a total, in which case GrandTotal
            // prints as an empty string.
            TypedData grandTotal = new TypedData(TypedData.Blank);

            for (int i = 1; i <= 5; i++)
            {
                s = string.Format("CyvaRix/Data/Columns/Header{0}", i);
                // The column header text is passed through unchanged.
                coll.Add(new LLDataItem(string.Format("C{0}.Header", i), ReportSource.SelectSingleNode(s).InnerText));

                s = string.Format("CyvaRix/Data/Columns/Decimal{0}", i);
                int totDecimals;
                int.TryParse(ReportSource.SelectSingleNode(s).InnerText, out totDecimals);
                if (totDecimals < 0)
                    totDecimals = 0; //failsafe

                //handle datamix if in the designer...
                if (isDesignMode)
                {
                    TypedData td = new TypedData(0.0);
                    td.DecimalPlaces = avgDecimals;
                    coll.Add(new LLDataItem(string.Format("C{0}.Avg", i), td.ToString()));
                    td.DecimalPlaces = totDecimals;
                    coll.Add(new LLDataItem(string.Format("C{0}.Sum", i), td.ToString()));
                }
                else
                {
                    // Same section selection as GenerateFieldData, so the sums and the daily rows
                    // cover the same sections.
                    XmlNodeList nodes = ReportSource.SelectNodes("CyvaRix/Data/Sections/Section[Aquifer = '" + i.ToString() + "']");

                    if (nodes.Count > 0)
                    {
                        TypedData avgDaily = new TypedData(TypedData.Blank);
                        TypedData totalVol = new TypedData(TypedData.Blank);

                        //enumerate through each node to determine the avg and total of this month (per aquifer)
                        foreach (XmlNode n in nodes)
                        {
                            int Z;
                            int.TryParse(n.SelectSingleNode("Aquifer").InnerText, out Z);
                            if (Z == i) //only process rows for the respective aquifer
                            {
                                string fStr = n.SelectSingleNode("FacName").InnerText;
                                string lStr = n.SelectSingleNode("LocName").InnerText;
                                string pStr = n.SelectSingleNode("ParName").InnerText;

                                // Sections that IsValidLP rejects add nothing to the column.
                                if (dataLP.IsValidLP(fStr, lStr, pStr))
                                {
                                    TypedData val = new TypedData(TypedData.Blank);

                                    // Looks up the Sum formula for the section's facility; an
                                    // empty result leaves val Blank and the section is skipped.
                                    string formula = ReportingFormula.GetFormula(ReportingFormula.FormulaType.Formula, "Sum", fStr, "", "", "", "0", "", "");

                                    if (!string.IsNullOrEmpty(formula))
                                    {
                                        // Evaluated for the section's own facility, location and
                                        // parameter and the report month.
                                        val = dataFormula.GetValue(formula, new dataFormula.Context(fStr, lStr, pStr, ReportDate, TypedData.GenericMethod.Default));
                                    }

                                    if (val != TypedData.Blank)
                                    {
                                        // The first non-blank value replaces the Blank total and
                                        // later ones are added, so one blank section does not
                                        // blank the whole column.
                                        if (totalVol != TypedData.Blank)
                                            totalVol += val;
                                        else
                                            totalVol = val;
                                    }
                                }
                            }
                        }

                        if (totalVol != TypedData.Blank)
                        {
                            // The average divides the total by one million and then by the days in
                            // the month: 62,000,000 over a 31-day month gives (62,000,000 /
                            // 1,000,000) / 31 = 2.0.
                            avgDaily = new TypedData((totalVol.Value / 1000000) / DateTimeEx.LengthOfMonth(ReportDate));

                            totalVol.DecimalPlaces = totDecimals;
                            coll.Add(new LLDataItem(string.Format("C{0}.Sum", i), totalVol.ToString()));

                            // The grand total adds the raw column totals, so columns of 3,000 and
                            // 5,000 give 8,000, later formatted with GrandTotalDecimal.
                            if (grandTotal != TypedData.Blank)
                                grandTotal += totalVol.Value;
                            else
                                grandTotal = new TypedData(totalVol.Value);
                        }
                        else
                            coll.Add(new LLDataItem(string.Format("C{0}.Sum", i), ""));

                        // Precision is set before the Blank check so a non-blank average prints
                        // with the AvgDecimal places.
                        avgDaily.DecimalPlaces = avgDecimals;
                        if (avgDaily != TypedData.Blank)
                            coll.Add(new LLDataItem(string.Format("C{0}.Avg", i), avgDaily.ToString()));
                        else
                            coll.Add(new LLDataItem(string.Format("C{0}.Avg", i), ""));
                    }
                    else
                    {
                        // A column without sections still gets empty Avg and Sum strings, so every
                        // path yields all ten column variables for the template.
                        coll.Add(new LLDataItem(string.Format("C{0}.Avg", i), ""));
                        coll.Add(new LLDataItem(string.Format("C{0}.Sum", i), ""));
                    }
                }
            }

            s = string.Format("CyvaRix/Data/Columns/GrandTotalDecimal");
            s = ReportSource.SelectSingleNode(s).InnerText;
            int totDec;
            // Same parse-and-clamp rule as the AvgDecimal value above.
            int.TryParse(s, out totDec);
            if (totDec < 0)
                totDec = 0; //failsafe

            //handle datamixing for design mode
            if (isDesignMode)
            {
                // The designer always sees a zero grand total formatted with GrandTotalDecimal
                // places.
                grandTotal = new TypedData(0.0);
                grandTotal.DecimalPlaces = totDec;
                coll.Add(new LLDataItem("GrandTotal", grandTotal.ToString()));
            }
            else
            {
                grandTotal.DecimalPlaces = totDec;
                if (grandTotal != TypedData.Blank)
                    coll.Add(new LLDataItem("GrandTotal", grandTotal.ToString()));
                else
                    coll.Add(new LLDataItem("GrandTotal", ""));
            }

            return coll;
        }

        /// <summary>
        /// Returns one row of C1.Daily to C5.Daily. Position 0 gives zero placeholders for the
        /// designer. Positions of 1 and up sum, for each column, the values dated on that day
        /// across all sections of the aquifer, read from the arrays GenerateFieldData filled. A
        /// column with no array, or no value for the day, gets an empty string.
        /// </summary>
        public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            LLDataItemCollection coll = new LLDataItemCollection(LLDataItemCollectionType.Fields);

            //Position is zero (0) when setting up the report designer, GetReportMap uses only 1-x day positions...

            if (Position == 0) //using datamixing for position = 0
            {
                for (int i = 1; i <= 5; i++)
                {
                    TypedData val = new TypedData(0.0);

                    string s = string.Format("CyvaRix/Data/Columns/Decimal{0}", i);
                    int dec;
                    int.TryParse(ReportSource.SelectSingleNode(s).InnerText, out dec);
                    // Unparseable text yields 0 places; a negative count leaves the TypedData
                    // default precision untouched.
                    if (dec >= 0)
                        val.DecimalPlaces = dec;

                    coll.Add(new LLDataItem(string.Format("C{0}.Daily", i), val.ToString()));
                }
            }
            else //using real data here
            {
                // DateTime throws ArgumentOutOfRangeException when Position is past the month's
                // last day; GetReportMap only asks for days that exist.
                DateTime date = new DateTime(ReportDate.Year, ReportDate.Month, Position);

                for (int i = 1; i <= 5; i++)
                {
                    // Starts Blank so that a column with no value for the day prints empty.
                    TypedData daily = new TypedData(TypedData.Blank);

                    switch (i)
                    {
                        case 1:
                            // Column 1 is read from tdaAquifer1; a null array means no section
                            // uses this aquifer.
                            if (tdaAquifer1 != null)
                            {
                                for (int j = 0; j < tdaAquifer1.Length; j++)
                                {
                                    //multiple lps in this column are added
                                    TypedData val = tdaAquifer1[j].FirstOrDefault(x => x.Source.DateTime.Day == Position);
                                    // Values are matched by day of month only, which works because
                                    // the loads stop at PriorTo.
                                    if (val != null && val != TypedData.Blank)
                                    {
                                        // Two sections with 10 and 5 on the same day give 15; a
                                        // section with no value for the day is skipped.
                                        if (daily == TypedData.Blank)
                                            daily = val;
                                        else
                                            daily += val;
                                    }
                                }

                                if (daily != null)
                                {
                                    int decimals;
                                    // The decimal count comes from Decimal{i}, and non-numeric
                                    // text falls back to 0.
                                    if (!int.TryParse(ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/Columns/Decimal{0}", i)), out decimals))
                                        decimals = 0;

                                    daily.DecimalPlaces = decimals;
                                    // A total still Blank after the loop prints as an empty
                                    // string.
                                    coll.Add(new LLDataItem(string.Format("C{0}.Daily", i), daily.IsBlank() ? "" : daily.ToString()));
                                }
                                else
                                    coll.Add(new LLDataItem(string.Format("C{0}.Daily", i), ""));
                            }
                            else
                                coll.Add(new LLDataItem(string.Format("C{0}.Daily", i), ""));
                            break;
                        case 2:
                            // Same steps as column 1, reading tdaAquifer2 and Decimal2.
                            if (tdaAquifer2 != null)
                            {
                                for (int j = 0; j < tdaAquifer2.Length; j++)
                                {
                                    //multiple lps in this column are added
                                    TypedData val = tdaAquifer2[j].FirstOrDefault(x => x.Source.DateTime.Day == Position);
                                    if (val != null && val != TypedData.Blank)
                                    {
                                        if (daily == TypedData.Blank)
                                            daily = val;
                                        else
                                            daily += val;
                                    }
                                }

                                if (daily != null)
                                {
                                    int decimals;
                                    if (!int.TryParse(ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/Columns/Decimal{0}", i)), out decimals))
                                        decimals = 0;

                                    daily.DecimalPlaces = decimals;
                                    coll.Add(new LLDataItem(string.Format("C{0}.Daily", i), daily.IsBlank() ? "" : daily.ToString()));
                                }
                                else
                                    coll.Add(new LLDataItem(string.Format("C{0}.Daily", i), ""));
                            }
                            else
                                coll.Add(new LLDataItem(string.Format("C{0}.Daily", i), ""));
                            break;
                        case 3:
                            // Same steps as column 1, reading tdaAquifer3 and Decimal3.
                            if (tdaAquifer3 != null)
                            {
                                for (int j = 0; j < tdaAquifer3.Length; j++)
                                {
                                    //multiple lps in this column are added
                                    TypedData val = tdaAquifer3[j].FirstOrDefault(x => x.Source.DateTime.Day == Position);
                                    if (val != null && val != TypedData.Blank)
                                    {
                                        if (daily == TypedData.Blank)
                                            daily = val;
                                        else
                                            daily += val;
                                    }
                                }

                                if (daily != null)
                                {
                                    int decimals;
                                    if (!int.TryParse(ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/Columns/Decimal{0}", i)), out decimals))
                                        decimals = 0;

                                    daily.DecimalPlaces = decimals;
                                    coll.Add(new LLDataItem(string.Format("C{0}.Daily", i), daily.IsBlank() ? "" : daily.ToString()));
                                }
                                else
                                    coll.Add(new LLDataItem(string.Format("C{0}.Daily", i), ""));
                            }
                            else
                                coll.Add(new LLDataItem(string.Format("C{0}.Daily", i), ""));
                            break;
                        case 4:
                            // Same steps as column 1, reading tdaAquifer4 and Decimal4.
                            if (tdaAquifer4 != null)
                            {
                                for (int j = 0; j < tdaAquifer4.Length; j++)
                                {
                                    //multiple lps in this column are added
                                    TypedData val = tdaAquifer4[j].FirstOrDefault(x => x.Source.DateTime.Day == Position);
                                    if (val != null && val != TypedData.Blank)
                                    {
                                        if (daily == TypedData.Blank)
                                            daily = val;
                                        else
                                            daily += val;
                                    }
                                }

                                if (daily != null)
                                {
                                    int decimals;
                                    if (!int.TryParse(ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/Columns/Decimal{0}", i)), out decimals))
                                        decimals = 0;

                                    daily.DecimalPlaces = decimals;
                                    coll.Add(new LLDataItem(string.Format("C{0}.Daily", i), daily.IsBlank() ? "" : daily.ToString()));
                                }
                                else
                                    coll.Add(new LLDataItem(string.Format("C{0}.Daily", i), ""));
                            }
                            else
                                coll.Add(new LLDataItem(string.Format("C{0}.Daily", i), ""));
                            break;
                        case 5:
                            // Same steps as column 1, reading tdaAquifer5 and Decimal5.
                            if (tdaAquifer5 != null)
                            {
                                for (int j = 0; j < tdaAquifer5.Length; j++)
                                {
                                    //multiple lps in this column are added
                                    TypedData val = tdaAquifer5[j].FirstOrDefault(x => x.Source.DateTime.Day == Position);
                                    if (val != null && val != TypedData.Blank)
                                    {
                                        if (daily == TypedData.Blank)
                                            daily = val;
                                        else
                                            daily += val;
                                    }
                                }

                                if (daily != null)
                                {
                                    int decimals;
                                    if (!int.TryParse(ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/Columns/Decimal{0}", i)), out decimals))
                                        decimals = 0;

                                    daily.DecimalPlaces = decimals;
                                    coll.Add(new LLDataItem(string.Format("C{0}.Daily", i), daily.IsBlank() ? "" : daily.ToString()));
                                }
                                else
                                    coll.Add(new LLDataItem(string.Format("C{0}.Daily", i), ""));
                            }
                            else
                                coll.Add(new LLDataItem(string.Format("C{0}.Daily", i), ""));
                            break;
                        default:
                            break;
                    }
                }
            }

            return coll;
        }

        /// <summary>
        /// Copies values from an older record-based source into the current ReportSource, mapping
        /// each element to an old record name, for example tPermit into PermitNumber. An element or
        /// record that is absent leaves that value unchanged. The Sections list is then rebuilt
        /// from numbered old records. Returns true whenever it completes.
        /// </summary>
        public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
        {
            bool ret = true;

            //general properties
            XmlNode parent = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
            // Each group is skipped when its parent element is missing, so a partial source
            // converts what it can.
            if (parent != null)
            {
                XmlNode node = parent.SelectSingleNode("LessThanType");
                if (node != null && OldReportSource.ContainsName("_LTType"))
                    node.InnerText = OldReportSource.GetRecByName("_LTType").Value;
                node = parent.SelectSingleNode("PageSizePercent");
                if (node != null && OldReportSource.ContainsName("tPercent"))
                    node.InnerText = OldReportSource.GetRecByName("tPercent").Value;
                node = parent.SelectSingleNode("PageXOffset");
                if (node != null && OldReportSource.ContainsName("tOffsetX"))
                    node.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
                node = parent.SelectSingleNode("PageYOffset");
                if (node != null && OldReportSource.ContainsName("tOffsetY"))
                    node.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
            }

            //general information
            parent = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            if (parent != null)
            {
                XmlNode node = parent.SelectSingleNode("PermitNumber");
                if (node != null && OldReportSource.ContainsName("tPermit"))
                    node.InnerText = OldReportSource.GetRecByName("tPermit").Value;
                node = parent.SelectSingleNode("County");
                if (node != null && OldReportSource.ContainsName("tCounty"))
                    node.InnerText = OldReportSource.GetRecByName("tCounty").Value;
                node = parent.SelectSingleNode("PermitHolder");
                if (node != null && OldReportSource.ContainsName("tPermitHolder"))
                    node.InnerText = OldReportSource.GetRecByName("tPermitHolder").Value;
                node = parent.SelectSingleNode("PermitAddress");
                if (node != null && OldReportSource.ContainsName("tPermitAddress"))
                    node.InnerText = OldReportSource.GetRecByName("tPermitAddress").Value;
                node = parent.SelectSingleNode("ContactName");
                if (node != null && OldReportSource.ContainsName("tContactPerson"))
                    node.InnerText = OldReportSource.GetRecByName("tContactPerson").Value;
                node = parent.SelectSingleNode("PrintName");
                if (node != null && OldReportSource.ContainsName("tPrintName"))
                    node.InnerText = OldReportSource.GetRecByName("tPrintName").Value;
                node = parent.SelectSingleNode("Title");
                if (node != null && OldReportSource.ContainsName("tTitle"))
                    node.InnerText = OldReportSource.GetRecByName("tTitle").Value;
                node = parent.SelectSingleNode("PhoneAreaCode");
                if (node != null && OldReportSource.ContainsName("tPhoneArea"))
                    node.InnerText = OldReportSource.GetRecByName("tPhoneArea").Value;
                node = parent.SelectSingleNode("PhonePrefix");
                if (node != null && OldReportSource.ContainsName("tPhonePrefix"))
                    node.InnerText = OldReportSource.GetRecByName("tPhonePrefix").Value;
                node = parent.SelectSingleNode("PhoneNumber");
                if (node != null && OldReportSource.ContainsName("tPhoneNumber"))
                    node.InnerText = OldReportSource.GetRecByName("tPhoneNumber").Value;
                node = parent.SelectSingleNode("Email");
                if (node != null && OldReportSource.ContainsName("tEmail"))
                    node.InnerText = OldReportSource.GetRecByName("tEmail").Value;
            }

            //columns
            parent = ReportSource.SelectSingleNode("CyvaRix/Data/Columns");
            if (parent != null)
            {
                for (int i = 1; i <= 5; i++)
                {
                    XmlNode node = parent.SelectSingleNode(string.Format("Header{0}", i));
                    string alias = string.Format("tC{0}.Header", i);
                    if (node != null && OldReportSource.ContainsName(alias))
                        node.InnerText = OldReportSource.GetRecByName(alias).Value;

                    node = parent.SelectSingleNode(string.Format("Decimal{0}", i));
                    // Old format text is reduced to its digit characters through RemoveAllExcept;
                    // an empty format becomes 0 decimals.
                    alias = string.Format("_C{0}.Format", i);
                    if (node != null && OldReportSource.ContainsName(alias))
                    {
                        string temp = OldReportSource.GetRecByName(alias).Value;
                        if (!string.IsNullOrEmpty(temp))
                            node.InnerText = StringEx.RemoveAllExcept(temp, "0123456789".ToCharArray());
                        else
                            node.InnerText = "0";
                    }
                }
            }

            //sections
            XmlNode parentSec = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");
            // With no Sections node no old sections are migrated.
            if (parentSec != null)
            {
                string F = FacName;

                int Num;
                // tSections holds the old section count; non-numeric text leaves 0 and the loop
                // adds nothing.
                int.TryParse(OldReportSource.GetRecByName("tSections").Value, out Num);

                for (int i = 1; i <= Num; i++)
                {
                    string L = "";
                    string P = "";

                    // Old keys use three-digit numbers: section 7 reads _Locat.007, _Param.007 and
                    // _Aquifer.007.
                    string key = string.Format("_Locat.{0:D3}", i);
                    if (OldReportSource.ContainsName(key))
                        L = OldReportSource.GetRecByName(key).Value;

                    key = string.Format("_Param.{0:D3}", i);
                    if (OldReportSource.ContainsName(key))
                        P = OldReportSource.GetRecByName(key).Value;

                    FLP flp = new FLP();

                    // ListType decides which names must be present. Facility needs only F and
                    // leaves L and P empty. Location needs F and L. FLP, or any other type, needs
                    // all three. When a required name is missing, flp stays the default FLP().
                    switch (base.ListType)
                    {
                        case ReportListType.Facility:
                            if (!string.IsNullOrEmpty(F))
                            {
                                flp = new FLP(F, "", "");
                            }
                            break;
                        case ReportListType.Location:
                            if (!string.IsNullOrEmpty(F) && !string.IsNullOrEmpty(L))
                            {
                                flp = new FLP(F, L, "");
                            }
                            break;
                        case ReportListType.FLP:
                        default:
                            if (!string.IsNullOrEmpty(F) && !string.IsNullOrEmpty(L) && !string.IsNullOrEmpty(P))
                            {
                                flp = new FLP(F, L, P);
                            }
                            break;
                    }

                    // The new node's Aquifer starts at "1" and is replaced by the old _Aquifer
                    // value when that record exists.
                    XmlNode n = CreateNewFLPNode(flp);

                    XmlNode aquifer = n.SelectSingleNode("Aquifer");
                    key = string.Format("_Aquifer.{0:D3}", i);
                    if (aquifer != null && OldReportSource.ContainsName(key))
                        aquifer.InnerText = OldReportSource.GetRecByName(key).Value;

                    // Sections are appended in old numbering order, which is the order
                    // GenerateFieldData later sees them.
                    parentSec.AppendChild(n);
                }
            }

            return ret;
        }

        /// <summary>
        /// Upgrades a saved source. A releaseNum of 0 or less hands the original back unchanged.
        /// Otherwise a clone is repaired, releases below 2501 get the decimal migration, and the
        /// release number is stamped. Throws on null input. Returns false only when the migration
        /// step throws, and in that case updatedSource is still the original.
        /// </summary>
        public override bool UpdateReportSource(XmlDocument originalSource, int releaseNum, out XmlDocument updatedSource)
        {
            if (originalSource == null)
                throw new ArgumentNullException("OriginalSource", "The original report source must be a valid XmlDocument.");

            updatedSource = originalSource;

            if (releaseNum > 0)
            {
                // RepairReportSource runs while ReportSource holds the clone. ReportSource is then
                // set to null, so any source this object held before the call is gone afterwards.
                ReportSource = (XmlDocument)originalSource.Clone();

                XmlDocument temp = RepairReportSource();

                ReportSource = null;

                // Sources below release 2501 stored a single TotalDecimal. Its text is copied into
                // both AvgDecimal and GrandTotalDecimal of the repaired copy, so a TotalDecimal of
                // 2 gives 2 for both.
                if (releaseNum < 2501)
                {
                    try
                    {
                        //broke in 2500!
                        XmlNode n = originalSource.SelectSingleNode("CyvaRix/Data/Columns/TotalDecimal");
                        if (n != null)
                        {
                            XmlNode t = temp.SelectSingleNode("CyvaRix/Data/Columns/AvgDecimal");
                            if (t != null)
                                t.InnerText = n.InnerText;

                            t = temp.SelectSingleNode("CyvaRix/Data/Columns/GrandTotalDecimal");
                            if (t != null)
                                t.InnerText = n.InnerText;
                        }
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }

                // Stamps this report's ReleaseNum (2501), not the incoming releaseNum.
                XmlNode node1 = temp.SelectSingleNode("CyvaRix/Properties/ReleaseNumber");
                if (node1 != null)
                    node1.InnerText = ReleaseNum.ToString();


                updatedSource = temp;
            }

            //return value here...
            return true;
        }

        /// <summary>
        /// Month names numbered 1 to 12, the same numbering as DateTime.Month.
        /// </summary>
        private enum Months : int
        {
            January = 1,
            February = 2,
            March = 3,
            April = 4,
            May = 5,
            June = 6,
            July = 7,
            August = 8,
            September = 9,
            October = 10,
            November = 11,
            December = 12,
        }
    }
}
