/*
 * Builds a monthly membrane-filtration addendum report for List & Label. The report's settings
 * live in an XML ReportSource document whose default shape GetNewReportSource creates. Its
 * Reporting section names three facility, location and parameter triples: initial pressure, final
 * pressure and the pressure test. GetReportMap moves the dates to the first of the month, calls
 * GetData to load each triple's month of values into the three tdaResults slots, then asks
 * GetVariables for month-wide min, max and average values and GetFields for one row per position
 * (1 to 31 for days, 32 to 39 for exceedance entries). GetData must run before GetVariables and
 * GetFields, and the shared flags hasCorrectiveAction and hasExceptions decide whether rows copy
 * user-entered XML. DesignReport instead opens the template designer with placeholder fields, and
 * two verify forms and three setup dialogs are handed to the host.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using combit.ListLabel20;
using ZendeLia;
using ZendeLia.SharedResources;
using System.Xml;

namespace CyvaRix
{
    /// <summary>
    /// Report class derived from baseReport; the host reads its override properties for identity
    /// and layout, and calls the methods below to create the XML source, open the designer and fill
    /// the printed data map.
    /// </summary>
    public class rptIxletec_MOR_MembraneFilterAdd : baseReport
    {
        /// <summary>
        /// Set to true by GetReportMap after GetData, and by GetExceptions when the month's highest
        /// PTest value is above the upper control limit. While true, GetFields copies
        /// CorrectiveAction XML into day rows, and GetExceptions skips its own PTest check.
        /// </summary>
        private bool hasCorrectiveAction = false;
        /// <summary>
        /// Gates exceedance rows in GetFields: GetReportMap sets it when any Exceedances node
        /// exists, GetExceptions takes it from the indirect-testing dialog, and DesignReport's
        /// finally block sets it back to false.
        /// </summary>
        private bool hasExceptions = false;
        /// <summary>
        /// One slot per Reporting triple, filled by GetData (the slot order is given in the comment
        /// above GetData). When GetData finds a triple not valid, it leaves that slot as it was,
        /// null at first, and GetVariables handles that with its null checks.
        /// </summary>
        private TypedDataArray[] tdaResults = new TypedDataArray[3];

        #region Declarations

        /// <summary>
        /// Fixed identity values the host reads. ReportDesc also becomes the ReportType text of a
        /// new ReportSource and part of the designer window title, and ReportEditor becomes the
        /// Editor text.
        /// </summary>
        public override string ReportState { get { return "OH"; } }
        public override string ReportDesc { get { return "Ixletec MOR Membrane Filtration Addendum"; } }
        public override string ReportGroup { get { return ""; } }
        public override string ReportEditor { get { return "rptIxletec_MOR_MembraneFilterAdd.dll"; } }
        public override object ReportType { get { return ReportTypeWater.Ixletec_MOR_MembraneFilterAddendum; } }
        /// <summary>
        /// Written as the ReleaseNumber text when GetNewReportSource builds a fresh document.
        /// </summary>
        public override int ReleaseNum { get { return 2500; } }
        public override bool IsCustom { get { return false; } }
        public override bool IsListStyle { get { return false; } }
        public override System.Drawing.Size NavImageSize { get { return new System.Drawing.Size(300, 400); } }
        public override byte[] GuidanceResource { get { return CyvaRix.Properties.Resources.Guidance; } }
        public override Image NavImageResource { get { return CyvaRix.Properties.Resources.NavImage; } }

        // Verify Stuff
        public override bool RequiresVerifyRefresh { get { return true; } }
        /// <summary>
        /// Must agree with the number of forms GetVerifyForms returns, which is two.
        /// </summary>
        public override int VerifyFormsCount { get { return 2; } }
        #endregion

        #region Public methods
        /// <summary>
        /// Constructor that does no work of its own beyond baseReport's parameterless constructor.
        /// </summary>
        public rptIxletec_MOR_MembraneFilterAdd()
        {
        }

        /// <summary>
        /// Passes InitListLabel on to baseReport, whose constructor decides what the flag does.
        /// </summary>
        public rptIxletec_MOR_MembraneFilterAdd(bool InitListLabel)
            : base (InitListLabel)
        {
        }

        /// <summary>
        /// Returns a new list of three setup dialogs on each call. Their type names are the same
        /// keys used by GetNavigationRegions and GetToolTip, so renaming a dialog means changing
        /// all three places.
        /// </summary>
        public override List<object> GetSetupDialogs()
        {
            return new List<object>() 
            { 
                { new frmGeneralProperties() },
                { new frmGeneralInformation() },
                { new frmReporting() }
            };
        }

        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            // Every rectangle is shifted right by this many pixels while its y values stay the
            // same. For example, frmReporting's corners (22, 84) and (78, 318) become (72, 84) and
            // (128, 318) before RectangleFromPoints builds the rectangle.
            int offset = 50;

            // Keys are dialog type names from GetSetupDialogs. frmGeneralInformation gets two
            // separate areas, one near the top of the image and one near the bottom. The others
            // get one each, and frmGeneralProperties spans nearly the whole 300 by 400 image
            // before the shift.
            Dictionary<string, Rectangle[]> regions = new Dictionary<string, Rectangle[]>();
            regions.Add("frmGeneralInformation", new Rectangle[] { RectangleFromPoints(new Point(13 + offset, 9), new Point(273 + offset, 78)),
                                                                   RectangleFromPoints(new Point(11 + offset, 371), new Point(285 + offset, 387)) });
            regions.Add("frmReporting", new Rectangle[] { RectangleFromPoints(new Point(22 + offset, 84), new Point(78 + offset, 318)) });
            regions.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(1 + offset, 1), new Point(299 + offset, 399)) });

            return regions;
        }

        /// <summary>
        /// The tooltip depends only on PageName: the three known dialog names map to captions, and
        /// any other name falls through the switch and is returned unchanged, so an unknown page
        /// shows its raw type name.
        /// </summary>
        public override string GetToolTip(System.Xml.XmlDocument ReportSource, string PageName, Point MousePosition)
        {
            string ret = PageName;
            switch (PageName)
            {
                case "frmGeneralProperties": ret = "General Properties"; break;
                case "frmGeneralInformation": ret = "General Information"; break;
                case "frmReporting": ret = "Direct Testing"; break;
            }

            return ret;
        }

        /// <summary>
        /// Builds the default XML for a new report: a CyvaRix root holding Properties (identity and
        /// template file name) and Data. GetVariables, GetFields and GetData later read the Data
        /// sections by XPath, so element names here must match those paths exactly.
        /// </summary>
        public override System.Xml.XmlDocument GetNewReportSource()
        {
            System.Xml.XmlDocument ReportSource = new System.Xml.XmlDocument();
            System.Xml.XmlNode rootnode = ReportSource.CreateElement("CyvaRix");

            System.Xml.XmlNode propertynode = ReportSource.CreateElement("Properties");
            System.Xml.XmlNode node = ReportSource.CreateElement("ReportType");
            node.InnerText = this.ReportDesc;
            propertynode.AppendChild(node);

            node = ReportSource.CreateElement("ReleaseNumber");
            node.InnerText = this.ReleaseNum.ToString();
            propertynode.AppendChild(node);

            node = ReportSource.CreateElement("Editor");
            node.InnerText = this.ReportEditor;
            propertynode.AppendChild(node);

            node = ReportSource.CreateElement("Template");
            // Template file name, with the same base name as the ReportEditor value.
            node.InnerText = "rptIxletec_MOR_MembraneFilterAdd.lst";
            propertynode.AppendChild(node);

            rootnode.AppendChild(propertynode);

            propertynode = ReportSource.CreateElement("Data");

            System.Xml.XmlNode generalnode = ReportSource.CreateElement("GeneralProperties");

            // General page defaults: the less-than setting is stored as the literal text shown,
            // the page scale starts at 100, and both page offsets start at 0.
            System.Xml.XmlNode node2 = ReportSource.CreateElement("LessThanType");
            node2.InnerText = "0x0FFF0F3F";
            generalnode.AppendChild(node2);

            node2 = ReportSource.CreateElement("PageSizePercent");
            node2.InnerText = "100";
            generalnode.AppendChild(node2);

            node2 = ReportSource.CreateElement("PageXOffset");
            node2.InnerText = "0";
            generalnode.AppendChild(node2);

            node2 = ReportSource.CreateElement("PageYOffset");
            node2.InnerText = "0";
            generalnode.AppendChild(node2);

            propertynode.AppendChild(generalnode);

            // Empty general fields. GetVariables copies each one's text straight into a report
            // variable, and GetFields and GetExceptions parse UpperControlLimit as a double to
            // judge PTest values.
            System.Xml.XmlNode secondarynode = ReportSource.CreateElement("GeneralInformation");
            secondarynode.AppendChild(ReportSource.CreateElement("FacilityName"));
            secondarynode.AppendChild(ReportSource.CreateElement("PWSID"));
            secondarynode.AppendChild(ReportSource.CreateElement("STUID"));
            secondarynode.AppendChild(ReportSource.CreateElement("MembraneNum"));
            secondarynode.AppendChild(ReportSource.CreateElement("OperatorName"));
            secondarynode.AppendChild(ReportSource.CreateElement("CertNumber"));
            secondarynode.AppendChild(ReportSource.CreateElement("UpperControlLimit"));
            secondarynode.AppendChild(ReportSource.CreateElement("MinAppliedPressure"));
            secondarynode.AppendChild(ReportSource.CreateElement("TestDuration"));
            propertynode.AppendChild(secondarynode);

            // Each of the three measurements has a facility, location and parameter name, plus a
            // decimal count that defaults to 1. GetData looks up the triples, and GetVariables and
            // GetFields parse the decimal counts, using 0 when the text is not an integer.
            secondarynode = ReportSource.CreateElement("Reporting");

            secondarynode.AppendChild(ReportSource.CreateElement("InitialFacName"));
            secondarynode.AppendChild(ReportSource.CreateElement("InitialLocName"));
            secondarynode.AppendChild(ReportSource.CreateElement("InitialParName"));
            node2 = ReportSource.CreateElement("InitialDecimal");
            node2.InnerText = "1";
            secondarynode.AppendChild(node2);

            secondarynode.AppendChild(ReportSource.CreateElement("FinalFacName"));
            secondarynode.AppendChild(ReportSource.CreateElement("FinalLocName"));
            secondarynode.AppendChild(ReportSource.CreateElement("FinalParName"));
            node2 = ReportSource.CreateElement("FinalDecimal");
            node2.InnerText = "1";
            secondarynode.AppendChild(node2);

            secondarynode.AppendChild(ReportSource.CreateElement("PTestFacName"));
            secondarynode.AppendChild(ReportSource.CreateElement("PTestLocName"));
            secondarynode.AppendChild(ReportSource.CreateElement("PTestParName"));
            node2 = ReportSource.CreateElement("PTestDecimal");
            node2.InnerText = "1";
            secondarynode.AppendChild(node2);

            propertynode.AppendChild(secondarynode);


            // User-entered data: one CorrectiveAction block, one IndirectTesting block and one
            // Exceedances block. GetFields indexes the CorrectiveAction and Exceedances nodes by
            // row, so a new document can fill only the first day row and the first exceedance row
            // from them.
            secondarynode = ReportSource.CreateElement("VolatileUserData");
            System.Xml.XmlNode thirdnode = ReportSource.CreateElement("CorrectiveAction");
            thirdnode.AppendChild(ReportSource.CreateElement("ExDateTimeRemoved"));
            thirdnode.AppendChild(ReportSource.CreateElement("ExWorkDone"));
            thirdnode.AppendChild(ReportSource.CreateElement("ExInitialPressure"));
            thirdnode.AppendChild(ReportSource.CreateElement("ExFinalPressure"));
            thirdnode.AppendChild(ReportSource.CreateElement("ExPTest"));
            thirdnode.AppendChild(ReportSource.CreateElement("ExWithinUCL"));
            thirdnode.AppendChild(ReportSource.CreateElement("ExDateTimeInReturn"));
            secondarynode.AppendChild(thirdnode);

            // Question1 starts at 1 and Questions 2 to 4 start at 0. GetFields fills exceedance
            // rows only when Question4 is exactly "1", so a new report shows no exceedance data
            // until that answer changes.
            thirdnode = ReportSource.CreateElement("IndirectTesting");
            node2 = ReportSource.CreateElement("Question1");
            node2.InnerText = "1";
            thirdnode.AppendChild(node2);
            thirdnode.AppendChild(ReportSource.CreateElement("Answer1"));
            node2 = ReportSource.CreateElement("Question2");
            node2.InnerText = "0";
            thirdnode.AppendChild(node2);
            node2 = ReportSource.CreateElement("Question3");
            node2.InnerText = "0";
            thirdnode.AppendChild(node2);
            thirdnode.AppendChild(ReportSource.CreateElement("Answer3"));
            node2 = ReportSource.CreateElement("Question4");
            node2.InnerText = "0";
            thirdnode.AppendChild(node2);
            node2 = ReportSource.CreateElement("HasExceedances");
            node2.InnerText = "0";
            thirdnode.AppendChild(node2);
            secondarynode.AppendChild(thirdnode);

            // This empty node is created with every new document, so GetReportMap's count of
            // Exceedances nodes is at least 1 for a fresh source and the eight exceedance rows are
            // added.
            thirdnode = ReportSource.CreateElement("Exceedances");
            thirdnode.AppendChild(ReportSource.CreateElement("ExDate"));
            thirdnode.AppendChild(ReportSource.CreateElement("ExTime"));
            thirdnode.AppendChild(ReportSource.CreateElement("ExTurbidity"));
            thirdnode.AppendChild(ReportSource.CreateElement("ExDateTimeRemoved"));
            thirdnode.AppendChild(ReportSource.CreateElement("ExInitialPressure"));
            thirdnode.AppendChild(ReportSource.CreateElement("ExFinalPressure"));
            thirdnode.AppendChild(ReportSource.CreateElement("ExPTest"));
            thirdnode.AppendChild(ReportSource.CreateElement("ExWithinUCL"));
            thirdnode.AppendChild(ReportSource.CreateElement("ExWorkDone"));
            thirdnode.AppendChild(ReportSource.CreateElement("VerifyInitialPressure"));
            thirdnode.AppendChild(ReportSource.CreateElement("VerifyFinalPressure"));
            thirdnode.AppendChild(ReportSource.CreateElement("VerifyPTest"));
            thirdnode.AppendChild(ReportSource.CreateElement("VerifyWithinUCL"));
            secondarynode.AppendChild(thirdnode);

            propertynode.AppendChild(secondarynode);
            rootnode.AppendChild(propertynode);
            // Attaching the root last makes it the document element. That is why paths such as
            // "CyvaRix/Data/..." resolve when SelectSingleNode is called on the document itself.
            ReportSource.AppendChild(rootnode);

            return ReportSource;
        }

        /// <summary>
        /// Opens the List &amp; Label designer on the template file. It does nothing when
        /// ReportSource is null, and when the template is missing it logs and shows an error
        /// instead of opening the designer.
        /// </summary>
        public override void DesignReport(IntPtr WindowHandle)
        {
            if (ReportSource != null)
            {
                // The template path is the lst folder next to the running executable, joined with
                // the name returned by GetTemplate.
                string lstPath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                if (File.Exists(lstPath))
                {
                    try
                    {
                        // The designer needs sample data, so the variables cover the first of the
                        // current month through today. GetData is not called here, so the pressure
                        // summaries come from whatever tdaResults already holds, or are empty when
                        // the slots are null or empty.
                        LLDataItemCollection variables = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
                        AddVariablesToLL(variables, LL);
                        // Position -1 reaches GetFields' last branch, which fills every field with
                        // its name prefixed by t, so the designer lists all field names.
                        AddFieldsToLL(GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), -1), LL);
                        // Opened as a list project; the window title shows the report description.
                        LL.Core.LlDefineLayout(WindowHandle, String.Format("Operator10® Reporting - {0}", ReportDesc), LlProject.List, lstPath);
                        // The cursor is reset here and again in the catch, so the wait cursor is
                        // cleared whether the designer closes normally or throws.
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                    catch (Exception exc)
                    {
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                        // A user abort is passed on to LlPrintAbort. User-abort, licence and
                        // missing-entry-point exceptions show no message; any other exception is
                        // shown with the template path, its backslashes turned into forward
                        // slashes.
                        if (exc is LL_User_Aborted_Exception) { LL.Core.LlPrintAbort(); }
                        if (!(exc is LL_User_Aborted_Exception) && !(exc is LL_LicenseViolation_Exception) && !(exc is EntryPointNotFoundException)) { ErrorHandler.Show(String.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, lstPath.Replace('\\', '/')), exc); }
                    }
                    finally
                    {
                        // Removes files left beside the template, one per extension, named by
                        // swapping the template's extension. File.Delete raises no error when such
                        // a file is absent, so this runs after success and failure alike.
                        File.Delete(Path.ChangeExtension(lstPath, ".~lst"));
                        File.Delete(Path.ChangeExtension(lstPath, ".lsp"));
                        File.Delete(Path.ChangeExtension(lstPath, ".lsv"));
                        File.Delete(Path.ChangeExtension(lstPath, ".ll"));

                        // After designing, the exceedance flag is always left false, whatever it
                        // was before.
                        hasExceptions = false;
                    }
                    // Returning here means the not-found messages below are reached only when the
                    // template file does not exist.
                    return;
                }
                // The error is written to the log with a timestamp and a tab, and then shown to
                // the user in a dialog.
                ErrorHandler.WriteError(String.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, lstPath));
                ErrorHandler.Show(String.Format("Cannot find the template file: {0}", lstPath), "Cannot Print Report");
            }

          }

        /// <summary>
        /// Builds the full data map for printing: the template path, the variables, 31 day rows,
        /// and eight exceedance rows when Exceedances nodes exist. Any error is logged, and the map
        /// built so far is still returned.
        /// </summary>
        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            ReportMap Map = new ReportMap(ReportName);
            if (ReportSource != null)
            {
                // Any date in the month is moved to its first day, so 17 March gives 1 March; an
                // unset date means the current month.
                ReportDate = ReportDate == DateTime.MinValue ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate); // Set Default ReportDate if needed.
                PrintDate = PrintDate == DateTime.MinValue ? DateTime.Today : PrintDate;      // Set Default PrintDate if necessary

                try
                {
                    string lstPath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                    Map.SetLSTPath(lstPath);
                    // Must run before GetVariables and GetFields, because both read the tdaResults
                    // slots it fills.
                    GetData(ReportDate);
                    // Set every time, so each day row looks up a CorrectiveAction node by its day
                    // number.
                    hasCorrectiveAction = true;

                    Map.AddVariables(GetVariables(ReportDate, PrintDate));
                    // Always adds 31 rows. GetFields blanks days past the month's end, so
                    // February's rows 29 to 31 (30 to 31 in a leap year) carry only RecNo and
                    // empty values.
                    for (int i = 1; i <= 31; i++)
                        Map.AddFieldsRow(GetFields(ReportDate, i));

                    // Counts Exceedances nodes rather than their contents; the single empty node
                    // of a fresh document is enough to add the rows.
                    if (ReportSource.SelectNodes(@"//CyvaRix/Data/VolatileUserData/Exceedances").Count > 0)
                    {
                        hasExceptions = true;
                        // Positions 32 to 39: GetFields subtracts 31, so these rows read
                        // Exceedances nodes one to eight, and rows past the last node come out
                        // blank.
                        for (int i = 1; i <= 8; i++)
                            Map.AddFieldsRow(GetFields(ReportDate, i + 31));
                    }
                }
                catch (Exception e)
                {
                    // The error is only logged; the caller gets the map with whatever was added
                    // before the failure.
                    ErrorHandler.WriteError(String.Format(@"Error in rptIxletec_MOR_MembraneFilterAdd::GetReportMap() - {0}", e.ToString()));
                }
            }
            return Map;
        }

        /// <summary>
        /// Report-wide values: the two dates, the general information and the indirect-testing
        /// answers copied as text, and the min, max and average of each of the three measurements
        /// held in tdaResults.
        /// </summary>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            LLDataItemCollection variables = new LLDataItemCollection(LLDataItemCollectionType.Variables);
            // Keeps the first eight characters of the formatted stamp and passes them as a Date
            // field; PrintDate below is handled the same way.
            variables.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8), LlFieldType.Date));
            variables.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date));

            // Each SelectSingleNode result is used without a null check, so these elements must
            // exist in ReportSource, as GetNewReportSource creates them.
            variables.Add(new LLDataItem("FacilityName", ReportSource.SelectSingleNode(@"CyvaRix/Data/GeneralInformation/FacilityName").InnerText));
            variables.Add(new LLDataItem("PWSID", ReportSource.SelectSingleNode(@"CyvaRix/Data/GeneralInformation/PWSID").InnerText));
            variables.Add(new LLDataItem("STUID", ReportSource.SelectSingleNode(@"CyvaRix/Data/GeneralInformation/STUID").InnerText));
            variables.Add(new LLDataItem("MembraneNum", ReportSource.SelectSingleNode(@"CyvaRix/Data/GeneralInformation/MembraneNum").InnerText));
            variables.Add(new LLDataItem("OperatorName", ReportSource.SelectSingleNode(@"CyvaRix/Data/GeneralInformation/OperatorName").InnerText));
            variables.Add(new LLDataItem("CertNumber", ReportSource.SelectSingleNode(@"CyvaRix/Data/GeneralInformation/CertNumber").InnerText));
            variables.Add(new LLDataItem("UpperControlLimit", ReportSource.SelectSingleNode(@"CyvaRix/Data/GeneralInformation/UpperControlLimit").InnerText));
            variables.Add(new LLDataItem("MinAppliedPressure", ReportSource.SelectSingleNode(@"CyvaRix/Data/GeneralInformation/MinAppliedPressure").InnerText));
            variables.Add(new LLDataItem("TestDuration", ReportSource.SelectSingleNode(@"CyvaRix/Data/GeneralInformation/TestDuration").InnerText));

            variables.Add(new LLDataItem("Question1", ReportSource.SelectSingleNode(@"CyvaRix/Data/VolatileUserData/IndirectTesting/Question1").InnerText));
            variables.Add(new LLDataItem("Answer1", ReportSource.SelectSingleNode(@"CyvaRix/Data/VolatileUserData/IndirectTesting/Answer1").InnerText));
            variables.Add(new LLDataItem("Question2", ReportSource.SelectSingleNode(@"CyvaRix/Data/VolatileUserData/IndirectTesting/Question2").InnerText));
            variables.Add(new LLDataItem("Question3", ReportSource.SelectSingleNode(@"CyvaRix/Data/VolatileUserData/IndirectTesting/Question3").InnerText));
            variables.Add(new LLDataItem("Answer3", ReportSource.SelectSingleNode(@"CyvaRix/Data/VolatileUserData/IndirectTesting/Answer3").InnerText));
            variables.Add(new LLDataItem("Question4", ReportSource.SelectSingleNode(@"CyvaRix/Data/VolatileUserData/IndirectTesting/Question4").InnerText));

            // When the array itself is null, the else branch at the end adds the same nine
            // variable names, all empty, so the template always receives every name.
            if (tdaResults != null)
            {
                int initialDecimal = 0;
                int finalDecimal = 0;
                int pTestDecimal = 0;
                // A decimal count falls back to 0 when its Reporting text is not an integer: empty
                // text gives 0, and "2" gives 2.
                if (!(Int32.TryParse(ReportSource.SelectSingleNode(@"//CyvaRix/Data/Reporting/InitialDecimal").InnerText, out initialDecimal))) { initialDecimal = 0; }
                if (!(Int32.TryParse(ReportSource.SelectSingleNode(@"//CyvaRix/Data/Reporting/FinalDecimal").InnerText, out finalDecimal))) { finalDecimal = 0; }
                if (!(Int32.TryParse(ReportSource.SelectSingleNode(@"//CyvaRix/Data/Reporting/PTestDecimal").InnerText, out pTestDecimal))) { pTestDecimal = 0; }

                TypedData td = TypedData.Blank;
                // A slot that is null or holds no values gives three empty strings instead of
                // statistics.
                if (tdaResults[0] != null && tdaResults[0].Count > 0)
                {
                    // Min, Max and Avg are computed on a clone of the slot. Each result gets the
                    // configured decimal count before ToString, and a blank result becomes an
                    // empty string.
                    TypedDataArray tda = tdaResults[0].Clone();
                    td = tda.Min();
                    td.DecimalPlaces = initialDecimal;
                    variables.Add(new LLDataItem("MinInitialPressure", td.IsBlank() ? String.Empty : td.ToString()));

                    td = tda.Max();
                    td.DecimalPlaces = initialDecimal;
                    variables.Add(new LLDataItem("MaxInitialPressure", td.IsBlank() ? String.Empty : td.ToString()));

                    td = tda.Avg();
                    td.DecimalPlaces = initialDecimal;
                    variables.Add(new LLDataItem("AvgInitialPressure", td.IsBlank() ? String.Empty : td.ToString()));
                }
                else
                {
                    variables.Add(new LLDataItem("MinInitialPressure", String.Empty));
                    variables.Add(new LLDataItem("MaxInitialPressure", String.Empty));
                    variables.Add(new LLDataItem("AvgInitialPressure", String.Empty));
                }

                // Final pressure follows the same pattern using slot 1 and FinalDecimal.
                if (tdaResults[1] != null && tdaResults[1].Count > 0)
                {
                    TypedDataArray tda = tdaResults[1].Clone();
                    td = tda.Min();
                    td.DecimalPlaces = finalDecimal;
                    variables.Add(new LLDataItem("MinFinalPressure", td.IsBlank() ? String.Empty : td.ToString()));

                    td = tda.Max();
                    td.DecimalPlaces = finalDecimal;
                    variables.Add(new LLDataItem("MaxFinalPressure", td.IsBlank() ? String.Empty : td.ToString()));

                    td = tda.Avg();
                    td.DecimalPlaces = finalDecimal;
                    variables.Add(new LLDataItem("AvgFinalPressure", td.IsBlank() ? String.Empty : td.ToString()));
                }
                else
                {
                    variables.Add(new LLDataItem("MinFinalPressure", String.Empty));
                    variables.Add(new LLDataItem("MaxFinalPressure", String.Empty));
                    variables.Add(new LLDataItem("AvgFinalPressure", String.Empty));
                }

                // PTest follows the same pattern using slot 2 and PTestDecimal.
                if (tdaResults[2] != null && tdaResults[2].Count > 0)
                {
                    TypedDataArray tda = tdaResults[2].Clone();
                    td = tda.Min();
                    td.DecimalPlaces = pTestDecimal;
                    variables.Add(new LLDataItem("MinPTest", td.IsBlank() ? String.Empty : td.ToString()));

                    td = tda.Max();
                    td.DecimalPlaces = pTestDecimal;
                    variables.Add(new LLDataItem("MaxPTest", td.IsBlank() ? String.Empty : td.ToString()));

                    td = tda.Avg();
                    td.DecimalPlaces = pTestDecimal;
                    variables.Add(new LLDataItem("AvgPTest", td.IsBlank() ? String.Empty : td.ToString()));
                }
                else
                {
                    variables.Add(new LLDataItem("MinPTest", String.Empty));
                    variables.Add(new LLDataItem("MaxPTest", String.Empty));
                    variables.Add(new LLDataItem("AvgPTest", String.Empty));
                }

            }
            else
            {
                variables.Add(new LLDataItem("MinInitialPressure", String.Empty));
                variables.Add(new LLDataItem("MinFinalPressure", String.Empty));
                variables.Add(new LLDataItem("MinPTest", String.Empty));

                variables.Add(new LLDataItem("MaxInitialPressure", String.Empty));
                variables.Add(new LLDataItem("MaxFinalPressure", String.Empty));
                variables.Add(new LLDataItem("MaxPTest", String.Empty));

                variables.Add(new LLDataItem("AvgInitialPressure", String.Empty));
                variables.Add(new LLDataItem("AvgFinalPressure", String.Empty));
                variables.Add(new LLDataItem("AvgPTest", String.Empty));
            }

            return variables;
        }

        /// <summary>
        /// Builds one data row, and Position picks the kind: 0 is a blank row, 1 to 31 a day of the
        /// month, 32 and above an exceedance entry, and anything below 0 the designer row of
        /// placeholder names. Every branch adds the same 25 field names, so each row the template
        /// receives has the same shape.
        /// </summary>
        public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            LLDataItemCollection fields = new LLDataItemCollection(LLDataItemCollectionType.Fields);

            // for blank row
            if (Position == 0)
            {
                fields.Add(new LLDataItem("InitialPressure", String.Empty));
                fields.Add(new LLDataItem("FinalPressure", String.Empty));
                fields.Add(new LLDataItem("PTest", String.Empty));
                fields.Add(new LLDataItem("WithinUCL", String.Empty));

                fields.Add(new LLDataItem("DirExDateTimeRemoved", String.Empty));
                fields.Add(new LLDataItem("DirExWorkDone", String.Empty));
                fields.Add(new LLDataItem("DirExInitialPressure", String.Empty));
                fields.Add(new LLDataItem("DirExFinalPressure", String.Empty));
                fields.Add(new LLDataItem("DirExPTest", String.Empty));
                fields.Add(new LLDataItem("DirExWithinUCL", String.Empty));
                fields.Add(new LLDataItem("DirExDateTimeInReturn", String.Empty));

                fields.Add(new LLDataItem("InDirExDate", String.Empty, LlFieldType.Date));
                fields.Add(new LLDataItem("InDirExTime", String.Empty));
                fields.Add(new LLDataItem("InDirExTurbidity", String.Empty));
                fields.Add(new LLDataItem("InDirExDateTimeRemoved", String.Empty));
                fields.Add(new LLDataItem("InDirExInitialPressure", String.Empty));
                fields.Add(new LLDataItem("InDirExFinalPressure", String.Empty));
                fields.Add(new LLDataItem("InDirExPTest", String.Empty));
                fields.Add(new LLDataItem("InDirExWithinUCL", String.Empty));
                fields.Add(new LLDataItem("InDirExWorkDone", String.Empty));
                fields.Add(new LLDataItem("InDirVerifyInitialPressure", String.Empty));
                fields.Add(new LLDataItem("InDirVerifyFinalPressure", String.Empty));
                fields.Add(new LLDataItem("InDirVerifyPTest", String.Empty));
                fields.Add(new LLDataItem("InDirVerifyWithinUCL", String.Empty));

                // RecNo is the position itself, here 0.
                fields.Add(new LLDataItem("RecNo", Position.ToString(), LlFieldType.Numeric));
            }

            // for Frequency rows
            else if (Position >= 1 && Position <= 31)
            {
                // Days past the month's length get empty measurement and corrective fields; for
                // example, Position 31 in April (30 days) takes the else branch.
                if (Position <= DateTimeEx.LengthOfMonth(ReportDate))
                {
                    string facName = String.Empty;
                    string locName = String.Empty;
                    string parName = String.Empty;
                    int initialDecimal = 0;
                    int finalDecimal = 0;
                    int pTestDecimal = 0;

                    // Each measurement re-reads its triple and decimal count from ReportSource on
                    // every row.
                    facName = ReportSource.SelectSingleNode(@"//CyvaRix/Data/Reporting/InitialFacName").InnerText;
                    locName = ReportSource.SelectSingleNode(@"//CyvaRix/Data/Reporting/InitialLocName").InnerText;
                    parName = ReportSource.SelectSingleNode(@"//CyvaRix/Data/Reporting/InitialParName").InnerText;
                    if (!(Int32.TryParse(ReportSource.SelectSingleNode(@"//CyvaRix/Data/Reporting/InitialDecimal").InnerText, out initialDecimal))) { initialDecimal = 0; }


                    // GetData loads tdaResults[0] under the same validity check, so the slot is
                    // read only for a triple that passed it.
                    if (dataLP.IsValidLP(facName, locName, parName))
                    {
                        TypedData td = TypedData.Blank;
                        
                        // Takes the first value whose timestamp falls on this day number.
                        // FirstOrDefault gives null when the day has no value, which leaves the
                        // field empty.
                        td = tdaResults[0].FirstOrDefault(x => x.Source.DateTime.Day == Position);
                        if (td != null)
                        {
                            td.DecimalPlaces = initialDecimal;
                            fields.Add(new LLDataItem("InitialPressure", td.IsBlank() ? String.Empty : td.ToString()));
                        }
                        else
                        {
                            fields.Add(new LLDataItem("InitialPressure", String.Empty));
                        }
                    }
                    else
                    {
                        fields.Add(new LLDataItem("InitialPressure", String.Empty));
                    }

                    facName = ReportSource.SelectSingleNode(@"//CyvaRix/Data/Reporting/FinalFacName").InnerText;
                    locName = ReportSource.SelectSingleNode(@"//CyvaRix/Data/Reporting/FinalLocName").InnerText;
                    parName = ReportSource.SelectSingleNode(@"//CyvaRix/Data/Reporting/FinalParName").InnerText;
                    if (!(Int32.TryParse(ReportSource.SelectSingleNode(@"//CyvaRix/Data/Reporting/FinalDecimal").InnerText, out finalDecimal))) { finalDecimal = 0; }

                    if (dataLP.IsValidLP(facName, locName, parName))
                    {
                        TypedData td = TypedData.Blank;
                        // Final pressure repeats the lookup against slot 1 with FinalDecimal.
                        td = tdaResults[1].FirstOrDefault(x => x.Source.DateTime.Day == Position);
                        if (td != null)
                        {
                            td.DecimalPlaces = finalDecimal;
                            fields.Add(new LLDataItem("FinalPressure", td.IsBlank() ? String.Empty : td.ToString()));
                        }
                        else
                        {
                            fields.Add(new LLDataItem("FinalPressure", String.Empty));
                        }
                    }
                    else
                    {
                        fields.Add(new LLDataItem("FinalPressure", String.Empty));
                    }

                    facName = ReportSource.SelectSingleNode(@"//CyvaRix/Data/Reporting/PTestFacName").InnerText;
                    locName = ReportSource.SelectSingleNode(@"//CyvaRix/Data/Reporting/PTestLocName").InnerText;
                    parName = ReportSource.SelectSingleNode(@"//CyvaRix/Data/Reporting/PTestParName").InnerText;
                    if (!(Int32.TryParse(ReportSource.SelectSingleNode(@"//CyvaRix/Data/Reporting/PTestDecimal").InnerText, out pTestDecimal))) { pTestDecimal = 0; }

                    if (dataLP.IsValidLP(facName, locName, parName))
                    {
                        TypedData td = TypedData.Blank;
                        // PTest repeats the lookup against slot 2, and also sets WithinUCL.
                        td = tdaResults[2].FirstOrDefault(x => x.Source.DateTime.Day == Position);
                        if (td != null)
                        {
                            td.DecimalPlaces = pTestDecimal;

                            // A blank PTest still goes through ToString and sets WithinUCL to "0".
                            // An empty WithinUCL is used instead when there is no value for the
                            // day or no valid triple.
                            if(td.IsBlank())
                            {
                                fields.Add(new LLDataItem("PTest", td.ToString()));
                                fields.Add(new LLDataItem("WithinUCL", "0"));
                            }
                            else
                            {
                                fields.Add(new LLDataItem("PTest", td.ToString()));
                                double upperControlLimit;
                                // The upper control limit comes from GeneralInformation, and a
                                // value at the limit counts as within it. With a limit of 0.3,
                                // PTest 0.3 gives Y and 0.31 gives N; limit text that is not a
                                // number gives an empty WithinUCL.
                                if (double.TryParse(ReportSource.SelectSingleNode(@"//CyvaRix/Data/GeneralInformation/UpperControlLimit").InnerText, out upperControlLimit))
                                {
                                    if (td.Value <= upperControlLimit)
                                    {
                                        fields.Add(new LLDataItem("WithinUCL", "Y"));
                                    }
                                    else
                                    {
                                        fields.Add(new LLDataItem("WithinUCL", "N"));
                                    }
                                }
                                else
                                {
                                    fields.Add(new LLDataItem("WithinUCL", String.Empty));
                                }
                            }  
                        }
                        else
                        {
                            fields.Add(new LLDataItem("PTest", String.Empty));
                            fields.Add(new LLDataItem("WithinUCL", String.Empty));
                        }
                    }
                    else
                    {
                        fields.Add(new LLDataItem("PTest", String.Empty));
                        fields.Add(new LLDataItem("WithinUCL", String.Empty));
                    }

                    // Corrective details are copied only after GetReportMap or GetExceptions has
                    // set the flag; otherwise the seven fields stay empty.
                    if (hasCorrectiveAction == true)
                    {
                        XmlNodeList secondNodes = ReportSource.SelectNodes(@"//CyvaRix/Data/VolatileUserData/CorrectiveAction");
                        // Day N reads the N-th CorrectiveAction node. The XmlNodeList indexer
                        // gives null past the end, so with the single node of a new document only
                        // day 1 receives its text.
                        XmlNode secondNode = (secondNodes.Count == 0) ? null : secondNodes[Position - 1];
                        if (secondNode != null)
                        {
                            fields.Add(new LLDataItem("DirExDateTimeRemoved", secondNode.SelectSingleNode(@"ExDateTimeRemoved").InnerText));
                            fields.Add(new LLDataItem("DirExWorkDone", secondNode.SelectSingleNode(@"ExWorkDone").InnerText));
                            fields.Add(new LLDataItem("DirExInitialPressure", secondNode.SelectSingleNode(@"ExInitialPressure").InnerText));
                            fields.Add(new LLDataItem("DirExFinalPressure", secondNode.SelectSingleNode(@"ExFinalPressure").InnerText));
                            fields.Add(new LLDataItem("DirExPTest", secondNode.SelectSingleNode(@"ExPTest").InnerText));
                            fields.Add(new LLDataItem("DirExWithinUCL", secondNode.SelectSingleNode(@"ExWithinUCL").InnerText));
                            fields.Add(new LLDataItem("DirExDateTimeInReturn", secondNode.SelectSingleNode(@"ExDateTimeInReturn").InnerText));
                        }
                        else
                        {
                            // No CorrectiveAction node for this day: all seven corrective fields
                            // are added empty.
                            fields.Add(new LLDataItem("DirExDateTimeRemoved", String.Empty));
                            fields.Add(new LLDataItem("DirExWorkDone", String.Empty));
                            fields.Add(new LLDataItem("DirExInitialPressure", String.Empty));
                            fields.Add(new LLDataItem("DirExFinalPressure", String.Empty));
                            fields.Add(new LLDataItem("DirExPTest", String.Empty));
                            fields.Add(new LLDataItem("DirExWithinUCL", String.Empty));
                            fields.Add(new LLDataItem("DirExDateTimeInReturn", String.Empty));
                        }
                    }
                    else
                    {
                        fields.Add(new LLDataItem("DirExDateTimeRemoved", String.Empty));
                        fields.Add(new LLDataItem("DirExWorkDone", String.Empty));
                        fields.Add(new LLDataItem("DirExInitialPressure", String.Empty));
                        fields.Add(new LLDataItem("DirExFinalPressure", String.Empty));
                        fields.Add(new LLDataItem("DirExPTest", String.Empty));
                        fields.Add(new LLDataItem("DirExWithinUCL", String.Empty));
                        fields.Add(new LLDataItem("DirExDateTimeInReturn", String.Empty));
                    }
                }
                else
                {
                    // Same 11 fields as a day inside the month, all empty.
                    fields.Add(new LLDataItem("InitialPressure", String.Empty));
                    fields.Add(new LLDataItem("FinalPressure", String.Empty));
                    fields.Add(new LLDataItem("PTest", String.Empty));
                    fields.Add(new LLDataItem("WithinUCL", String.Empty));

                    fields.Add(new LLDataItem("DirExDateTimeRemoved", String.Empty));
                    fields.Add(new LLDataItem("DirExWorkDone", String.Empty));
                    fields.Add(new LLDataItem("DirExInitialPressure", String.Empty));
                    fields.Add(new LLDataItem("DirExFinalPressure", String.Empty));
                    fields.Add(new LLDataItem("DirExPTest", String.Empty));
                    fields.Add(new LLDataItem("DirExWithinUCL", String.Empty));
                    fields.Add(new LLDataItem("DirExDateTimeInReturn", String.Empty));
                }

                // Day rows never carry indirect-testing data; those 13 fields are filled only in
                // exceedance rows.
                fields.Add(new LLDataItem("InDirExDate", String.Empty, LlFieldType.Date));
                fields.Add(new LLDataItem("InDirExTime", String.Empty));
                fields.Add(new LLDataItem("InDirExTurbidity", String.Empty));
                fields.Add(new LLDataItem("InDirExDateTimeRemoved", String.Empty));
                fields.Add(new LLDataItem("InDirExInitialPressure", String.Empty));
                fields.Add(new LLDataItem("InDirExFinalPressure", String.Empty));
                fields.Add(new LLDataItem("InDirExPTest", String.Empty));
                fields.Add(new LLDataItem("InDirExWithinUCL", String.Empty));
                fields.Add(new LLDataItem("InDirExWorkDone", String.Empty));
                fields.Add(new LLDataItem("InDirVerifyInitialPressure", String.Empty));
                fields.Add(new LLDataItem("InDirVerifyFinalPressure", String.Empty));
                fields.Add(new LLDataItem("InDirVerifyPTest", String.Empty));
                fields.Add(new LLDataItem("InDirVerifyWithinUCL", String.Empty));

                // RecNo equals the day number.
                fields.Add(new LLDataItem("RecNo", Position.ToString(), LlFieldType.Numeric));
            }
            // for Exceedance rows
            else if (Position >= 32)  // one number more than number of frequency rows
            {
                {
                    // Exceedance rows carry no daily measurement or corrective data.
                    fields.Add(new LLDataItem("InitialPressure", String.Empty));
                    fields.Add(new LLDataItem("FinalPressure", String.Empty));
                    fields.Add(new LLDataItem("PTest", String.Empty));
                    fields.Add(new LLDataItem("WithinUCL", String.Empty));

                    fields.Add(new LLDataItem("DirExDateTimeRemoved", String.Empty));
                    fields.Add(new LLDataItem("DirExWorkDone", String.Empty));
                    fields.Add(new LLDataItem("DirExInitialPressure", String.Empty));
                    fields.Add(new LLDataItem("DirExFinalPressure", String.Empty));
                    fields.Add(new LLDataItem("DirExPTest", String.Empty));
                    fields.Add(new LLDataItem("DirExWithinUCL", String.Empty));
                    fields.Add(new LLDataItem("DirExDateTimeInReturn", String.Empty));

                    // Exceedance data is shown only when hasExceptions is set and Question4 holds
                    // exactly "1"; any other text, such as the default "0", blanks the row.
                    string response = ReportSource.SelectSingleNode(@"CyvaRix/Data/VolatileUserData/IndirectTesting/Question4").InnerText;
                    if (hasExceptions == true && response.Equals("1"))
                    {
                        XmlNodeList nodes = ReportSource.SelectNodes(@"//CyvaRix/Data/VolatileUserData/Exceedances");
                        // Maps positions back to 1-based entries: Position 33 gives 2, so the
                        // second Exceedances node (index 1) is read. Past the last node the
                        // indexer gives null, and the row is blank.
                        int newPosition = Position - 31;
                        XmlNode node = (nodes.Count == 0) ? null : nodes[newPosition - 1];
                        if (node != null)
                        {
                            DateTime date;

                            // ExDate is parsed as a date and sent in the same eight-character form
                            // as ReportDate; text that does not parse gives an empty date.
                            if (DateTime.TryParse(node.SelectSingleNode(@"ExDate").InnerText, out date))
                            {
                                fields.Add(new LLDataItem("InDirExDate", DateTimeEx.ToYYYYMMDDHHMM(date).Substring(0, 8), LlFieldType.Date));
                            }
                            else
                            {
                                fields.Add(new LLDataItem("InDirExDate", String.Empty, LlFieldType.Date));
                            }
                            // The remaining exceedance texts are copied as stored, so each of
                            // these child elements must exist on the node.
                            fields.Add(new LLDataItem("InDirExTime", node.SelectSingleNode(@"ExTime").InnerText));
                            fields.Add(new LLDataItem("InDirExTurbidity", node.SelectSingleNode(@"ExTurbidity").InnerText));
                            fields.Add(new LLDataItem("InDirExDateTimeRemoved", node.SelectSingleNode(@"ExDateTimeRemoved").InnerText));
                            fields.Add(new LLDataItem("InDirExInitialPressure", node.SelectSingleNode(@"ExInitialPressure").InnerText));
                            fields.Add(new LLDataItem("InDirExFinalPressure", node.SelectSingleNode(@"ExFinalPressure").InnerText));
                            fields.Add(new LLDataItem("InDirExPTest", node.SelectSingleNode(@"ExPTest").InnerText));
                            fields.Add(new LLDataItem("InDirExWithinUCL", node.SelectSingleNode(@"ExWithinUCL").InnerText));
                            fields.Add(new LLDataItem("InDirExWorkDone", node.SelectSingleNode(@"ExWorkDone").InnerText));
                            fields.Add(new LLDataItem("InDirVerifyInitialPressure", node.SelectSingleNode(@"VerifyInitialPressure").InnerText));
                            fields.Add(new LLDataItem("InDirVerifyFinalPressure", node.SelectSingleNode(@"VerifyFinalPressure").InnerText));
                            fields.Add(new LLDataItem("InDirVerifyPTest", node.SelectSingleNode(@"VerifyPTest").InnerText));
                            fields.Add(new LLDataItem("InDirVerifyWithinUCL", node.SelectSingleNode(@"VerifyWithinUCL").InnerText));
                        }
                        else
                        {
                            // No Exceedances node for this position: all 13 indirect-testing
                            // fields are added empty.
                            fields.Add(new LLDataItem("InDirExDate", String.Empty, LlFieldType.Date));
                            fields.Add(new LLDataItem("InDirExTime", String.Empty));
                            fields.Add(new LLDataItem("InDirExTurbidity", String.Empty));
                            fields.Add(new LLDataItem("InDirExDateTimeRemoved", String.Empty));
                            fields.Add(new LLDataItem("InDirExInitialPressure", String.Empty));
                            fields.Add(new LLDataItem("InDirExFinalPressure", String.Empty));
                            fields.Add(new LLDataItem("InDirExPTest", String.Empty));
                            fields.Add(new LLDataItem("InDirExWithinUCL", String.Empty));
                            fields.Add(new LLDataItem("InDirExWorkDone", String.Empty));
                            fields.Add(new LLDataItem("InDirVerifyInitialPressure", String.Empty));
                            fields.Add(new LLDataItem("InDirVerifyFinalPressure", String.Empty));
                            fields.Add(new LLDataItem("InDirVerifyPTest", String.Empty));
                            fields.Add(new LLDataItem("InDirVerifyWithinUCL", String.Empty));
                        }
                    }
                    else
                    {
                        // Flag not set or Question4 not "1": the row keeps only empty
                        // indirect-testing fields and its RecNo.
                        fields.Add(new LLDataItem("InDirExDate", String.Empty, LlFieldType.Date));
                        fields.Add(new LLDataItem("InDirExTime", String.Empty));
                        fields.Add(new LLDataItem("InDirExTurbidity", String.Empty));
                        fields.Add(new LLDataItem("InDirExDateTimeRemoved", String.Empty));
                        fields.Add(new LLDataItem("InDirExInitialPressure", String.Empty));
                        fields.Add(new LLDataItem("InDirExFinalPressure", String.Empty));
                        fields.Add(new LLDataItem("InDirExPTest", String.Empty));
                        fields.Add(new LLDataItem("InDirExWithinUCL", String.Empty));
                        fields.Add(new LLDataItem("InDirExWorkDone", String.Empty));
                        fields.Add(new LLDataItem("InDirVerifyInitialPressure", String.Empty));
                        fields.Add(new LLDataItem("InDirVerifyFinalPressure", String.Empty));
                        fields.Add(new LLDataItem("InDirVerifyPTest", String.Empty));
                        fields.Add(new LLDataItem("InDirVerifyWithinUCL", String.Empty));
                    }
                }

                // RecNo keeps the raw position, for example 32 for the first exceedance row.
                fields.Add(new LLDataItem("RecNo", Position.ToString(), LlFieldType.Numeric));
            }
            else
            {
                // Designer branch: each value is a field name with a t prefix, RecNo included, so
                // a layout shows what each field holds.
                fields.Add(new LLDataItem("InitialPressure", "tInitialPressure"));
                fields.Add(new LLDataItem("FinalPressure", "tFinalPressure"));
                fields.Add(new LLDataItem("PTest", "tPTest"));
                fields.Add(new LLDataItem("WithinUCL", "tWithinUCL"));

                fields.Add(new LLDataItem("DirExDateTimeRemoved", "tDirExDuration"));
                fields.Add(new LLDataItem("DirExWorkDone", "tDirExWorkDone"));
                fields.Add(new LLDataItem("DirExInitialPressure", "tDirExInitialPressure"));
                fields.Add(new LLDataItem("DirExFinalPressure", "tDirExFinalPressure"));
                fields.Add(new LLDataItem("DirExPTest", "tDirExPTest"));
                fields.Add(new LLDataItem("DirExWithinUCL", "tDirExWithinUCL"));
                fields.Add(new LLDataItem("DirExDateTimeInReturn", "tDirExDateTimeInReturn"));

                fields.Add(new LLDataItem("InDirExDate", "tInDirExDate", LlFieldType.Date));
                fields.Add(new LLDataItem("InDirExTime", "tInDirExTime"));
                fields.Add(new LLDataItem("InDirExTurbidity", "tInDirExTurbidity"));
                fields.Add(new LLDataItem("InDirExDateTimeRemoved", "tInDirExDateTimeRemoved"));
                fields.Add(new LLDataItem("InDirExInitialPressure", "tInDirExInitialPressure"));
                fields.Add(new LLDataItem("InDirExFinalPressure", "tInDirExFinalPressure"));
                fields.Add(new LLDataItem("InDirExPTest", "tInDirExPTest"));
                fields.Add(new LLDataItem("InDirExWithinUCL", "tInDirExWithinUCL"));
                fields.Add(new LLDataItem("InDirExWorkDone", "tInDirExWorkDone"));
                fields.Add(new LLDataItem("InDirVerifyInitialPressure", "tInDirVerifyInitialPressure"));
                fields.Add(new LLDataItem("InDirVerifyFinalPressure", "tInDirVerifyFinalPressure"));
                fields.Add(new LLDataItem("InDirVerifyPTest", "tInDirVerifyPTest"));
                fields.Add(new LLDataItem("InDirVerifyWithinUCL", "tInDirVerifyWithinUCL"));

                fields.Add(new LLDataItem("RecNo", "tRecNo", LlFieldType.Numeric));
            }

            return fields;
        }
            #endregion
        #region Private methods
            /*
             * parameter - description
             * tdaResults[0] - InitialPressure
             * tdaResults[1] - FinalPressure
             * tdaResults[2] - PTest
             */
        private void GetData(DateTime ReportDate)
        {
            #region InitialPressure
            // Loads the month's values for each Reporting triple into its tdaResults slot. The
            // three regions below repeat one pattern, and each slot is written only when its
            // triple passes IsValidLP.
            string facName = String.Empty;
            string locName = String.Empty;
            string parName = String.Empty;

            facName = ReportSource.SelectSingleNode(@"//CyvaRix/Data/Reporting/InitialFacName").InnerText;
            locName = ReportSource.SelectSingleNode(@"//CyvaRix/Data/Reporting/InitialLocName").InnerText;
            parName = ReportSource.SelectSingleNode(@"//CyvaRix/Data/Reporting/InitialParName").InnerText;

            // Hourly parameters are reduced to one value per day; daily ones are loaded as they
            // come.
            if (dataLP.IsValidLP(facName, locName, parName))
            {
                if (dataLP.IsHourlyLP(facName, locName, parName))
                {
                    // The context starts at ReportDate, which GetReportMap has already moved to
                    // the first of the month. PriorTo is set to the day after
                    // DateTimeEx.LastOfMonth(ReportDate), so the range read ends with the month's
                    // last day.
                    ZendeLia.dataFormula.Context context = new ZendeLia.dataFormula.Context(facName, locName, parName, ReportDate, TypedData.GenericMethod.Default);
                    context.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
                    TypedDataArray tda = new TypedDataArray(ZendeLia.dataData.Range.MonthHourly, context);
                    // The slot is replaced with a new empty array before any days are added, so
                    // entries from an earlier call do not remain in it.
                    tdaResults[0] = new TypedDataArray();
                    // Walks days 1 to the month's length. A day with no hourly value adds nothing,
                    // so the slot can hold fewer entries than the month has days.
                    for (int day = 1; day <= DateTimeEx.LengthOfMonth(ReportDate); day++)
                    {
                        if (tda.Any(x => DateTimeEx.DateHourly(x.Source.DateTime).Day == day))
                        {
                            TypedDataArray daily = new TypedDataArray();
                            // The day's values, grouped by the Day of DateTimeEx.DateHourly
                            // applied to each timestamp, are reduced to their maximum; for
                            // example, readings 8.1, 8.6 and 8.3 on day 5 give one entry of 8.6.
                            daily.AddRange(tda.Where(x => DateTimeEx.DateHourly(x.Source.DateTime).Day == day));
                            TypedData maxsNP = new TypedData(daily.Max());
                            // The daily entry's timestamp comes from the day's first reading
                            // through DateHourly, so GetFields can match it by its Day.
                            maxsNP.Source.DateTime = DateTimeEx.DateHourly(daily[0].Source.DateTime);
                            tdaResults[0].Add(maxsNP);
                        }
                    }
                }
                else
                {
                    ZendeLia.dataFormula.Context context = new ZendeLia.dataFormula.Context(facName, locName, parName, ReportDate, TypedData.GenericMethod.Default);
                    context.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
                    // Daily parameters fill the slot directly from the Daily range of the same
                    // month-bounded context.
                    tdaResults[0] = new TypedDataArray(ZendeLia.dataData.Range.Daily, context);
                }
            }
            #endregion
            #region FinalPressure
            // The same steps as above, for the final pressure triple, fill slot 1.
            facName = ReportSource.SelectSingleNode(@"//CyvaRix/Data/Reporting/FinalFacName").InnerText;
            locName = ReportSource.SelectSingleNode(@"//CyvaRix/Data/Reporting/FinalLocName").InnerText;
            parName = ReportSource.SelectSingleNode(@"//CyvaRix/Data/Reporting/FinalParName").InnerText;

            if (dataLP.IsValidLP(facName, locName, parName))
            {
                if (dataLP.IsHourlyLP(facName, locName, parName))
                {
                    ZendeLia.dataFormula.Context context = new ZendeLia.dataFormula.Context(facName, locName, parName, ReportDate, TypedData.GenericMethod.Default);
                    context.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
                    TypedDataArray tda = new TypedDataArray(ZendeLia.dataData.Range.MonthHourly, context);
                    tdaResults[1] = new TypedDataArray();
                    for (int day = 1; day <= DateTimeEx.LengthOfMonth(ReportDate); day++)
                    {
                        if (tda.Any(x => DateTimeEx.DateHourly(x.Source.DateTime).Day == day))
                        {
                            TypedDataArray daily = new TypedDataArray();
                            daily.AddRange(tda.Where(x => DateTimeEx.DateHourly(x.Source.DateTime).Day == day));
                            TypedData maxsNP = new TypedData(daily.Max());
                            maxsNP.Source.DateTime = DateTimeEx.DateHourly(daily[0].Source.DateTime);
                            tdaResults[1].Add(maxsNP);
                        }
                    }
                }
                else
                {
                    ZendeLia.dataFormula.Context context = new ZendeLia.dataFormula.Context(facName, locName, parName, ReportDate, TypedData.GenericMethod.Default);
                    context.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
                    tdaResults[1] = new TypedDataArray(ZendeLia.dataData.Range.Daily, context);
                }
            }
            #endregion
            #region PTest
            // The same steps again, for the PTest triple, fill slot 2; GetFields compares these
            // daily values with the upper control limit.
            facName = ReportSource.SelectSingleNode(@"//CyvaRix/Data/Reporting/PTestFacName").InnerText;
            locName = ReportSource.SelectSingleNode(@"//CyvaRix/Data/Reporting/PTestLocName").InnerText;
            parName = ReportSource.SelectSingleNode(@"//CyvaRix/Data/Reporting/PTestParName").InnerText;

            if (dataLP.IsValidLP(facName, locName, parName))
            {
                if (dataLP.IsHourlyLP(facName, locName, parName))
                {
                    ZendeLia.dataFormula.Context context = new ZendeLia.dataFormula.Context(facName, locName, parName, ReportDate, TypedData.GenericMethod.Default);
                    context.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
                    TypedDataArray tda = new TypedDataArray(ZendeLia.dataData.Range.MonthHourly, context);
                    tdaResults[2] = new TypedDataArray();
                    for (int day = 1; day <= DateTimeEx.LengthOfMonth(ReportDate); day++)
                    {
                        if (tda.Any(x => DateTimeEx.DateHourly(x.Source.DateTime).Day == day))
                        {
                            TypedDataArray daily = new TypedDataArray();
                            daily.AddRange(tda.Where(x => DateTimeEx.DateHourly(x.Source.DateTime).Day == day));
                            TypedData maxsNP = new TypedData(daily.Max());
                            maxsNP.Source.DateTime = DateTimeEx.DateHourly(daily[0].Source.DateTime);
                            tdaResults[2].Add(maxsNP);
                        }
                    }
                }
                else
                {
                    ZendeLia.dataFormula.Context context = new ZendeLia.dataFormula.Context(facName, locName, parName, ReportDate, TypedData.GenericMethod.Default);
                    context.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
                    tdaResults[2] = new TypedDataArray(ZendeLia.dataData.Range.Daily, context);
                }
            }

            #endregion
        }

        /// <summary>
        /// Runs the two verify dialogs in order and returns true only if each one shown closes with
        /// OK; first it decides whether the corrective-action dialog is needed.
        /// </summary>
        private bool GetExceptions(DateTime ReportDate)
        {
            string facName = String.Empty;
            string locName = String.Empty;
            string parName = String.Empty;
            // The limit is read once. If it does not parse as a double, the comparison below fails
            // and the PTest value cannot trigger corrective action.
            string uclAsString = ReportSource.SelectSingleNode(@"//CyvaRix/Data/GeneralInformation/UpperControlLimit").InnerText;
            double ucl;

            // The PTest check runs only while no corrective action is already flagged.
            if (!hasCorrectiveAction)
            {
                facName = ReportSource.SelectSingleNode(@"//CyvaRix/Data/Reporting/PTestFacName").InnerText;
                locName = ReportSource.SelectSingleNode(@"//CyvaRix/Data/Reporting/PTestLocName").InnerText;
                parName = ReportSource.SelectSingleNode(@"//CyvaRix/Data/Reporting/PTestParName").InnerText;

                if (dataLP.IsValidLP(facName, locName, parName))
                {
                    TypedData td = TypedData.Blank;
                    // The month's highest PTest value comes from a formula, with a different
                    // formula string for hourly and daily parameters.
                    if (dataLP.IsHourlyLP(facName, locName, parName))
                    {
                        // get hourly data
                        td = dataFormula.GetValue(
                            "M_MAX(lp(~,~), 0, 2, 0, 0)",
                            new ZendeLia.dataFormula.Context(facName, locName, parName, ReportDate, TypedData.GenericMethod.Default));
                    }
                    else
                    {
                        // get daily data
                        td = dataFormula.GetValue(
                            "M_MAX(lp(~,~), 0, 0, 0, 0)",
                            new ZendeLia.dataFormula.Context(facName, locName, parName, ReportDate, TypedData.GenericMethod.Default));
                    }

                    // Corrective action is flagged only when the limit parses, a value was found
                    // and the maximum is strictly above the limit: a limit of 0.3 with a month
                    // maximum of 0.35 sets it, and a maximum of 0.3 does not.
                    if (double.TryParse(uclAsString, out ucl) && td != TypedData.Blank && td.Value > ucl)
                    {
                        hasCorrectiveAction = true;
                    }
                }
            }

            if (hasCorrectiveAction)
            {
                using (frmCorrectiveAction dlg = new frmCorrectiveAction())
                {
                    // The dialog edits the report's XML. Only on OK is its ReportSource taken back
                    // and saved; a cancel returns false before the indirect-testing dialog opens.
                    dlg.ReportSource = this.ReportSource;
                    dlg.ReportDate = ReportDate;

                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        this.ReportSource = dlg.ReportSource;
                        this.SaveReportSource();
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            // Shown in every path that gets this far. On OK its ReportSource is saved and its
            // HasExceptions result decides whether GetFields fills exceedance rows; a cancel
            // returns false.
            using (frmIndirectIntegrityTesting dlg = new frmIndirectIntegrityTesting())
            {
                dlg.ReportSource = this.ReportSource;
                dlg.ReportDate = ReportDate;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    this.ReportSource = dlg.ReportSource;
                    this.SaveReportSource();
                    hasExceptions = dlg.HasExceptions;
                }
                else
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns false for every input, so no older source records are converted for this report.
        /// </summary>
        public override bool ConvertReport(string FacName, RptSrcRecColl OldSourceRecs)
        {
            return false;
        }

        /// <summary>
        /// Builds new forms on each call from the map and ReportID, in the same order as
        /// GetExceptions shows its dialogs: corrective action first, then indirect integrity
        /// testing.
        /// </summary>
        public override List<Form> GetVerifyForms(ReportMap Map)
        {
            return new List<Form>()
            {
                { new frmCorrectiveAction(Map, ReportID) },
                { new frmIndirectIntegrityTesting(Map, ReportID) }
            };
        }

        #endregion
    }
}
