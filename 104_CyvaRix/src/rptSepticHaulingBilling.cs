/*
 * Produces a septic hauling billing report for one hauler and one calendar month, using the List &
 * Label engine. The report's settings live in an XML report source that GetNewReportSource creates
 * and the setup dialogs edit. GenerateData finds the facility directory and hauler, reads that
 * month's discharge loads, writes load, gallon and amount totals back into the GeneralInformation
 * section, and fills _septicHaulingBillingPrintRows. GetVariables then reads those
 * GeneralInformation values, and GetFields reads one print row per call, so GenerateData must run
 * before either. DesignReport and GetReportMap both follow that order, using the current month or
 * the requested month.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Data;
using System.Globalization;
using System.Linq;
using ZendeLia;
using ZendeLia.SharedResources;
using combit.ListLabel20;

namespace CyvaRix
{
    public class rptSepticHaulingBilling : baseReport
    {
        #region Properites

        public override string ReportState
        {
            get { return ""; }
        }

        public override string ReportDesc
        {
            get { return "Septic Hauling Billing"; }
        }

        public override string ReportGroup
        {
            get { return ""; }
        }

        public override string ReportEditor
        {
            get { return "rptSepticHaulingBilling.dll"; }
        }

        public override object ReportType
        {
            get { return ReportTypeWastewater.SepticHaulingBilling; }
        }

        public override int ReleaseNum
        {
            get { return 2503; }
        }

        public override bool IsCustom
        {
            get { return false; }
        }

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

        public override System.Drawing.Image NavImageResource
        {
            get { return Properties.Resources.NavImage; }
        }
        #endregion
        /// <summary>
        /// Holds the print rows that GenerateData rebuilds and GetFields reads by index; it is
        /// shared state between those calls and is cleared at the start of each GenerateData run.
        /// </summary>
        private List<SepticHaulingBillingPrintRow> _septicHaulingBillingPrintRows = new List<SepticHaulingBillingPrintRow>();
        /// <summary>
        /// One printed line per discharge load; every value is stored as text because it goes
        /// straight into a List &amp; Label field.
        /// </summary>
        public class SepticHaulingBillingPrintRow
        {
            public string LoadDateTime { get; set; }
            public string DischargerAccountAddress { get; set; }
            public string Gallons { get; set; }
            public string Driver { get; set; }
            public string Operator { get; set; }

            /// <summary>
            /// Starting every property as an empty string lets the placeholder row that
            /// GenerateData adds when there are no loads print as a blank line.
            /// </summary>
            public SepticHaulingBillingPrintRow()
            {
                LoadDateTime = string.Empty;
                DischargerAccountAddress = string.Empty;
                Gallons = string.Empty;
                Driver = string.Empty;
                Operator = string.Empty;
            }
        }

        /// <summary>
        /// Names the template file and matches the Template value that GetNewReportSource writes
        /// into the report source.
        /// </summary>
        public static string[] LstTemplates = new string[] { "rptSepticHaulingBilling.lst" };

        public rptSepticHaulingBilling()
            : base()
        {
        }

        /// <summary>
        /// Passes the flag on to the base constructor unchanged.
        /// </summary>
        public rptSepticHaulingBilling(bool InitListLabel)
            : base(InitListLabel)
        {
        }

        private bool _isEdmr = false;

        #region Methods

        /// <summary>
        /// Leaves any older report source as it is and reports success without changing anything.
        /// </summary>
        public override bool ConvertReport(string FacName, RptSrcRecColl OldSourceRecs)
        {
            return true;
        }

        /// <summary>
        /// Used to display the LST designer to modify the report "template."  This is called when you right click on a report and select "Edit"
        /// </summary>
        public override void DesignReport(IntPtr WindowHandle)
        {
            // Without a report source there is nothing to read settings from, so the method does
            // nothing.
            if (this.ReportSource != null)
            {
                // The template is looked up in an "lst" folder beside the running executable,
                // combined with the name GetTemplate returns.
                string strTemplate = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());

                if (File.Exists(strTemplate))
                {
                    try
                    {
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;
                        // Sample data for the designer comes from the first day of the current
                        // month, so the designer previews real loads from this month.
                        GenerateData(DateTimeEx.FirstOfMonth(DateTime.Today));
                        LLDataItemCollection _globalVars = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
                        AddVariablesToLL(_globalVars, LL);
                        // Passing position 0 needs at least one print row; GenerateData adds a
                        // blank row when no loads are found, as long as it gets past its
                        // HaulerName and CostPerGallon check.
                        AddFieldsToLL(GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), 0), LL);
                        LL.Core.LlDefineLayout(WindowHandle, string.Format("Operator10® Reporting - {0}", ReportDesc), combit.ListLabel20.LlProject.List, strTemplate);
                    }
                    catch (Exception ex)
                    {
                        // The cursor is also reset in finally; doing it here first restores it
                        // before any error dialog appears.
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                        if (ex is LL_User_Aborted_Exception)
                        {
                            LL.Core.LlPrintAbort();
                        }
                        // Cancelling in the designer, a licence problem and a missing native entry
                        // point are not shown to the user; any other exception opens an error
                        // dialog showing the template path with forward slashes.
                        if (!(ex is LL_User_Aborted_Exception) && !(ex is LL_LicenseViolation_Exception) && !(ex is EntryPointNotFoundException))
                        {
                            ErrorHandler.Show(string.Format(global::ZendeLia.SharedResources.Properties.Resources.err_Print, strTemplate.Replace('\\', '/')), ex);
                        }
                    }
                    finally
                    {
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                        // These deletions run after every design session, successful or not, and
                        // remove the files with the same base name and these extensions that sit
                        // beside the template.
                        File.Delete(Path.ChangeExtension(strTemplate, ".~lst")); //Remove temporary template
                        File.Delete(Path.ChangeExtension(strTemplate, ".lsp")); //Remove temporary template
                        File.Delete(Path.ChangeExtension(strTemplate, ".lsv")); //Remove temporary template
                        File.Delete(Path.ChangeExtension(strTemplate, ".ll")); //Remove temporary template
                    }
                }
                else
                {
                    // A missing template is both logged with a timestamp and shown to the user;
                    // the designer is not opened.
                    ErrorHandler.WriteError(string.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, strTemplate));
                    ErrorHandler.Show(String.Format("Cannot find the template file: {0}", strTemplate), "Cannot Print Report", null);
                }
            }
        }

        /// <summary>
        /// Uses only the month and year of ReportDate, so any day in a month gives the same result.
        /// </summary>
        private void GenerateData(DateTime ReportDate)
        {
            // Clearing first stops rows from piling up when DesignReport and GetReportMap call
            // this method more than once on the same instance.
            _septicHaulingBillingPrintRows.Clear();
            int Month = ReportDate.Month;
            int Year = ReportDate.Year;
            string FacDir = "";
            int HaulerID = 0;
            DataTable haulers = new DataTable();
            DataTable dischargerAccounts = new DataTable();
            DataTable dischargeLoadInfo = new DataTable();
            XmlNode HaulerName = ReportSource.SelectSingleNode("//CyvaRix/Data/GeneralInformation/HaulerName");
            XmlNode CostPerGallon = ReportSource.SelectSingleNode("//CyvaRix/Data/GeneralInformation/CostPerGallon");
            // Both HaulerName and CostPerGallon must have text before any database work is done;
            // otherwise only the message in the else branch runs and the print rows stay empty.
            if (!String.IsNullOrEmpty(HaulerName.InnerText) && !String.IsNullOrEmpty(CostPerGallon.InnerText))
            {
                // Each of the four reads below has its own try block, so one failed query shows a
                // message and the rest go on with the defaults set above: an empty FacDir, a
                // HaulerID of 0 and empty tables.
                using (Sql sql = new Sql())
                {
                    try
                    {
                        //READ FAC DIR
                        string facDirQuery = "SELECT Directory FROM Facility WHERE FacName = @facName";
                        SqlParams facDirParams = new SqlParams(new ZendeLiaSqlParam[]
                        {
                            new ZendeLiaSqlParam("@facName", AssignedFacility, SqlDbType.VarChar)
                        });
                        // FacDir links the facility named in AssignedFacility to the Hauler,
                        // DischargerAccount and DischargeLoadInfo rows used by the queries below.
                        FacDir = sql.ReadString(facDirQuery, facDirParams);
                    }
                    catch (Exception ex)
                    {
                        ZendeLiaMessageBox.Show("An error has occured in rptSepticHaulingBilling while retrieving the FacDir" +
                            "\n\nPlease contact ZendeLia Technical Support at 800-555-0100 for assistance.",
                            "Error Retrieving FacDir", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ErrorHandler.WriteError("Error in rptSepticHaulingBilling.GenerateData while retrieving FacDir:\n " + ex.ToString());
                    }

                    try
                    {
                        //READ Hauler ID of the Haulers record that matches the HaulerName in the report's General Information setup section.
                        //There should only ever be one match/record, otherwise there is a problem with the Haulers/Haulers records.
                        string haulerIDQuery = "SELECT * FROM Hauler WHERE FacDir = @facDir AND Name = @haulerName";
                        SqlParams haulerIDParams = new SqlParams(new ZendeLiaSqlParam[]
                        {
                            new ZendeLiaSqlParam("@facDir", FacDir, SqlDbType.VarChar),
                            new ZendeLiaSqlParam("@haulerName", HaulerName.InnerText, SqlDbType.VarChar)
                        });
                        haulers = sql.ReadDataTable(haulerIDQuery, haulerIDParams);
                        // HaulerID is set only when exactly one hauler matches; with zero or
                        // several matches it stays 0, and the load query below then filters on
                        // HaulerID 0.
                        if (haulers != null && haulers.Rows.Count == 1)
                        {
                            // The cast needs the ID column to hold an int; any other type throws
                            // and is handled by the catch below.
                            HaulerID = (int)haulers.Rows[0]["ID"];
                        }
                    }
                    catch (Exception ex)
                    {
                        ZendeLiaMessageBox.Show("An error has occured in rptSepticHaulingBilling while retrieving the Hauler ID" +
                            "\n\nPlease contact ZendeLia Technical Support at 800-555-0100 for assistance.",
                            "Error Retrieving Hauler ID", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ErrorHandler.WriteError("Error in rptSepticHaulingBilling.GenerateData while retrieving Hauler ID:\n " + ex.ToString());
                    }

                    try
                    {
                        //READ Discharger Account records
                        string dischargerAccountQuery = "SELECT * FROM DischargerAccount WHERE FacDir = @facDir";
                        SqlParams dischargerAccountQueryParams = new SqlParams(new ZendeLiaSqlParam[]
                        {
                            new ZendeLiaSqlParam("@facDir", FacDir, SqlDbType.VarChar),
                        });
                        // All accounts for the facility are loaded once, so each load can find its
                        // address in memory instead of running one query per load.
                        dischargerAccounts = sql.ReadDataTable(dischargerAccountQuery, dischargerAccountQueryParams);
                    }
                    catch (Exception ex)
                    {
                        ZendeLiaMessageBox.Show("An error has occured in rptSepticHaulingBilling while retrieving Discharger Accounts" +
                            "\n\nPlease contact ZendeLia Technical Support at 800-555-0100 for assistance.",
                            "Error Retrieving Discharger Accounts", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ErrorHandler.WriteError("Error in rptSepticHaulingBilling.GenerateData while retrieving Discharger Accounts:\n " + ex.ToString());
                    }

                    try
                    {
                        //READ Discharge Load Info records
                        string dischargeLoadInfoQuery = "SELECT * FROM DischargeLoadInfo WHERE FacDir = @facDir AND YEAR(DateTime) = @reportYear AND MONTH(DateTime) = @reportMonth AND HaulerID = @haulerID ORDER BY DateTime";
                        // Month and year come from ReportDate, and ordering by DateTime makes the
                        // loads print in time order.
                        SqlParams dischargeLoadInfoQueryParams = new SqlParams(new ZendeLiaSqlParam[]
                        {
                            new ZendeLiaSqlParam("@facDir", FacDir, SqlDbType.VarChar),
                            new ZendeLiaSqlParam("@reportMonth", Month, SqlDbType.Int),
                            new ZendeLiaSqlParam("@reportYear", Year, SqlDbType.Int),
                            new ZendeLiaSqlParam("@haulerID", HaulerID, SqlDbType.Int)
                        });
                        dischargeLoadInfo = sql.ReadDataTable(dischargeLoadInfoQuery, dischargeLoadInfoQueryParams);
                    }
                    catch (Exception ex)
                    {
                        ZendeLiaMessageBox.Show("An error has occured in rptSepticHaulingBilling while retrieving Discharge Load Info" +
                            "\n\nPlease contact ZendeLia Technical Support at 800-555-0100 for assistance.",
                            "Error Retrieving Discharge Load Info records", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ErrorHandler.WriteError("Error in rptSepticHaulingBilling.GenerateData when retrieving Discharge Load Info:\n " + ex.ToString());
                    }

                    // Totals are written only when at least one load exists, so with no loads the
                    // TotalNumLoads, TotalGallons and TotalAmountToBill nodes keep their earlier
                    // values.
                    if (dischargeLoadInfo.Rows.Count > 0)
                    {
                        // Writing the totals into the report source lets GetVariables pass them to
                        // the template with the other GeneralInformation values.
                        ReportSource.SelectSingleNode("//CyvaRix/Data/GeneralInformation/TotalNumLoads").InnerText = string.Format("{0}", dischargeLoadInfo.Rows.Count);
                        var strCost = CostPerGallon.InnerText;
                        decimal totalGallons = 0;
                        foreach (DataRow dateRow in dischargeLoadInfo.Rows)
                        {
                            // The cast needs the Gallons column to be decimal; for example, loads
                            // of 1000, 1500 and 2500 gallons give a totalGallons of 5000.
                            totalGallons += (decimal)dateRow["Gallons"];
                        }
                        ReportSource.SelectSingleNode("//CyvaRix/Data/GeneralInformation/TotalGallons").InnerText = totalGallons.ToString();
                        decimal cost = 0;
                        if (!string.IsNullOrEmpty(strCost))
                        {
                            // convert to decimal, with the dot General Information writes as the decimal point.
                            decimal.TryParse(strCost, NumberStyles.Number & ~NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out cost);
                            // Math.Round uses banker's rounding by default; for example, 1234
                            // gallons at 0.0125 gives 15.425, which rounds to 15.42. Because the
                            // AllowThousands flag is removed above, a cost such as "1,250" fails
                            // to parse and leaves cost at 0, so the amount is zero, while "0.05"
                            // parses with the invariant dot.
                            decimal totalBillOrAmount = Math.Round(totalGallons * cost, 2);
                            // The amount is stored as text with a "$" prefix, so the template gets
                            // it as a finished string and not as a number.
                            ReportSource.SelectSingleNode("//CyvaRix/Data/GeneralInformation/TotalAmountToBill").InnerText = "$" + totalBillOrAmount.ToString();
                        }                        

                        // Each load becomes one print row, in the DateTime order returned by the
                        // query.
                        foreach (DataRow dateRow in dischargeLoadInfo.Rows)
                        {
                            SepticHaulingBillingPrintRow row = new SepticHaulingBillingPrintRow();
                            row.LoadDateTime = dateRow["DateTime"].ToString();
                            // The account is chosen by matching the load's DischargerAccountID
                            // against the accounts loaded above; each load is expected to have a
                            // matching account, because First() throws when the filter returns no
                            // rows.
                            DataRow match = dischargerAccounts.Select(string.Format("ID = {0}", dateRow["DischargerAccountID"])).First();
                            row.DischargerAccountAddress = match["Address"].ToString();
                            row.Gallons = dateRow["Gallons"].ToString();
                            row.Driver = dateRow["Driver"].ToString();
                            row.Operator = dateRow["OperatorName"].ToString();
                            _septicHaulingBillingPrintRows.Add(row);
                        }
                    }
                    else
                    {
                        // A single blank row keeps GetFields(…, 0) valid and gives the template
                        // one empty line when the month has no loads.
                        SepticHaulingBillingPrintRow row = new SepticHaulingBillingPrintRow();
                        _septicHaulingBillingPrintRows.Add(row);
                    }
                }
            }
            else
            {
                // This branch shows a message and logs the problem; no rows are added, so callers
                // get an empty print list.
                ZendeLiaMessageBox.Show("An error has occured in rptSepticHaulingBilling while generating report data: The required data for CostPerGallon and/or HaulerName was not found. Ensure the report's General Information setup section has been saved with a CostPerGallon value and a HaulerName." +
                    "\n\nPlease contact ZendeLia Technical Support at 800-555-0100 for assistance.",
                    "Error Generating Septic Hauling Billing Report Data", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ErrorHandler.WriteError("Error in rptSepticHaulingBilling.GenerateData(). No CostPerGallon and/or HaulerName was found. Ensure the report's General Information setup section has been saved with a CostPerGallon value and a HaulerName.");
            }
        }

        /// <summary>
        /// Maps each setup dialog name to the area on the 300×400 navigation image that opens it.
        /// The same keys are used in GetToolTip and match the dialogs from GetSetupDialogs.
        /// </summary>
        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            // Every rectangle is moved 50 pixels to the right.
            int offset = 50;
            Dictionary<string, Rectangle[]> rects = new Dictionary<string, Rectangle[]>();
            // The General Information area runs from corner (64, 34) to corner (338, 83).
            rects.Add("frmGeneralInformation", new Rectangle[]{
                RectangleFromPoints(new Point(00 + 14+offset, 00 + 34), new Point(274 + 14+offset, 50 + 33))});
            // The General Properties area runs from (51, 1) to (350, 399), which covers most of
            // the image.
            rects.Add("frmGeneralProperties", new Rectangle[]{
                RectangleFromPoints(new Point(00+1 + offset, 00+1), new Point(298 + 1 + offset, 398 + 1))});
            return rects;
        }

        /// <summary>
        /// Each value is read from the GeneralInformation section, so every element named here must
        /// exist in the report source; GetNewReportSource creates all of them. The three totals
        /// show whatever GenerateData last wrote there, so GenerateData should run first.
        /// </summary>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            LLDataItemCollection vars = new LLDataItemCollection(LLDataItemCollectionType.Variables);
            // Keeps only the first eight characters of the string DateTimeEx returns, passed to
            // List & Label as a calendar value.
            vars.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8), LlFieldType.Calendar));
            vars.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Calendar));
            vars.Add(new LLDataItem("Facility", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Facility").InnerText));
            vars.Add(new LLDataItem("Header", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Header").InnerText));
            vars.Add(new LLDataItem("HaulerName", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/HaulerName").InnerText));
            vars.Add(new LLDataItem("Attn", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Attn").InnerText));
            vars.Add(new LLDataItem("Phone", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Phone").InnerText));
            vars.Add(new LLDataItem("To", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/To").InnerText));
            vars.Add(new LLDataItem("From", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/From").InnerText));
            vars.Add(new LLDataItem("VendorAccountNum", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/VendorAccountNum").InnerText));
            vars.Add(new LLDataItem("AccountNum", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/AccountNum").InnerText));
            vars.Add(new LLDataItem("RequestedBy", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/RequestedBy").InnerText));
            vars.Add(new LLDataItem("ByOrderOf", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/ByOrderOf").InnerText));
            vars.Add(new LLDataItem("ApprovedBy", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/ApprovedBy").InnerText));
            vars.Add(new LLDataItem("CostPerGallon", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/CostPerGallon").InnerText));
            vars.Add(new LLDataItem("NameToBill", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/NameToBill").InnerText));
            vars.Add(new LLDataItem("Address", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Address").InnerText));
            vars.Add(new LLDataItem("City", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/City").InnerText));
            vars.Add(new LLDataItem("State", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/State").InnerText));
            vars.Add(new LLDataItem("Zip", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Zip").InnerText));
            vars.Add(new LLDataItem("TotalNumLoads", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/TotalNumLoads").InnerText));
            vars.Add(new LLDataItem("TotalAmountToBill", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/TotalAmountToBill").InnerText));
            vars.Add(new LLDataItem("TotalGallons", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/TotalGallons").InnerText));

            return vars;
        }
        /// <summary>
        /// Builds the fields for the print row at Position. Position must be less than the number
        /// of rows GenerateData built, or the list indexer throws.
        /// </summary>
        public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            LLDataItemCollection fields = new LLDataItemCollection(LLDataItemCollectionType.Fields);
            fields.Add(new LLDataItem("HaulerData.LoadDateTime", _septicHaulingBillingPrintRows[Position].LoadDateTime));
            fields.Add(new LLDataItem("HaulerData.DischargerAccountAddress", _septicHaulingBillingPrintRows[Position].DischargerAccountAddress));
            fields.Add(new LLDataItem("HaulerData.Gallons", _septicHaulingBillingPrintRows[Position].Gallons));
            fields.Add(new LLDataItem("HaulerData.Driver", _septicHaulingBillingPrintRows[Position].Driver));
            fields.Add(new LLDataItem("HaulerData.Operator", _septicHaulingBillingPrintRows[Position].Operator));

            return fields;
        }

        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            // The map is always returned; when there is no report source, or when an exception is
            // logged below, it holds only what was added before that point.
            ReportMap rptMap = new ReportMap(ReportName);
            if (this.ReportSource != null)
            {
                // A DateTime.MinValue report date means the current month; any other date is moved
                // to the first day of its own month, and a MinValue print date becomes today.
                ReportDate = ReportDate == DateTime.MinValue ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
                PrintDate = PrintDate == DateTime.MinValue ? DateTime.Today : PrintDate;

                try
                {
                    string strTemplate = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                    rptMap.SetLSTPath(strTemplate);
                    // GenerateData must run before GetVariables, because it writes the totals that
                    // GetVariables reads, and before the loop that reads the print rows.
                    GenerateData(ReportDate);
                    LLDataItemCollection _globalVars = GetVariables(ReportDate, PrintDate);
                    rptMap.AddVariables(_globalVars);
                    if (_septicHaulingBillingPrintRows.Count > 0)
                    {
                        // Adds one fields row per print row in list order, which is the load order
                        // from the query.
                        for (int i = 0; i < _septicHaulingBillingPrintRows.Count; ++i)
                        {
                            rptMap.AddFieldsRow(GetFields(ReportDate, i));
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Failures are only logged; the caller still gets the partly filled map and
                    // sees no dialog.
                    ErrorHandler.WriteError(string.Format("Error in rptSepticHaulingBilling::GetReportMap() - {0}", ex.ToString()));
                }
            }
            return rptMap;
        }

        /// <summary>
        /// Builds the default XML skeleton for a new report: a Properties section that describes
        /// the report and a Data section whose element names are the paths GenerateData and
        /// GetVariables read.
        /// </summary>
        public override XmlDocument GetNewReportSource()
        {
            XmlDocument _XMLDoc = new XmlDocument();
            XmlNode CyvaRix = _XMLDoc.CreateElement("CyvaRix");
            _XMLDoc.AppendChild(CyvaRix);

            #region Properties

            XmlElement Properties = _XMLDoc.CreateElement("Properties");
            CyvaRix.AppendChild(Properties);

            XmlElement ReportType = _XMLDoc.CreateElement("ReportType");
            ReportType.InnerText = ReportDesc;
            Properties.AppendChild(ReportType);

            XmlElement ReleaseNumber = _XMLDoc.CreateElement("ReleaseNumber");
            ReleaseNumber.InnerText = ReleaseNum.ToString();
            Properties.AppendChild(ReleaseNumber);

            XmlElement Editor = _XMLDoc.CreateElement("Editor");
            Editor.InnerText = ReportEditor;
            Properties.AppendChild(Editor);

            XmlElement Template = _XMLDoc.CreateElement("Template");
            // This value matches the entry in LstTemplates.
            Template.InnerText = "rptSepticHaulingBilling.lst";
            Properties.AppendChild(Template);

            #endregion Properties

            #region Data

            XmlElement Data = _XMLDoc.CreateElement("Data");
            CyvaRix.AppendChild(Data);

            #region Operator
            // This is the main section which will be printed out
            XmlElement HaulerData = _XMLDoc.CreateElement("HaulerData");
            Data.AppendChild(HaulerData);

            XmlElement LoadDateTime = _XMLDoc.CreateElement("LoadDateTime");
            HaulerData.AppendChild(LoadDateTime);

            XmlElement DischargerAccountAddress = _XMLDoc.CreateElement("DischargerAccountAddress");
            HaulerData.AppendChild(DischargerAccountAddress);

            XmlElement Gallons = _XMLDoc.CreateElement("Gallons");
            HaulerData.AppendChild(Gallons);

            XmlElement Driver = _XMLDoc.CreateElement("Driver");
            HaulerData.AppendChild(Driver);

            XmlElement Operator = _XMLDoc.CreateElement("Operator");
            HaulerData.AppendChild(Operator);

            #endregion Operator

            // A new report starts at 100 percent page size with no horizontal or vertical page
            // offset.
            XmlElement GeneralProperties = _XMLDoc.CreateElement("GeneralProperties");
            Data.AppendChild(GeneralProperties);

            XmlElement PageSizePercent = _XMLDoc.CreateElement("PageSizePercent");
            PageSizePercent.InnerText = "100";
            GeneralProperties.AppendChild(PageSizePercent);

            XmlElement PageXOffset = _XMLDoc.CreateElement("PageXOffset");
            PageXOffset.InnerText = "0";
            GeneralProperties.AppendChild(PageXOffset);

            XmlElement PageYOffset = _XMLDoc.CreateElement("PageYOffset");
            PageYOffset.InnerText = "0";
            GeneralProperties.AppendChild(PageYOffset);

            XmlElement GeneralInformation = _XMLDoc.CreateElement("GeneralInformation");
            Data.AppendChild(GeneralInformation);

            XmlElement Facility = _XMLDoc.CreateElement("Facility");
            // A null AssignedFacility is stored as an empty element.
            Facility.InnerText = AssignedFacility == null ? string.Empty : AssignedFacility;
            GeneralInformation.AppendChild(Facility);

            // HaulerName and CostPerGallon start empty, so GenerateData shows its missing-setup
            // message until both are saved in the General Information dialog.
            XmlElement HaulerName = _XMLDoc.CreateElement("HaulerName");
            GeneralInformation.AppendChild(HaulerName);

            XmlElement Header = _XMLDoc.CreateElement("Header");
            Header.InnerText = "Septic Hauling Billing Report";
            GeneralInformation.AppendChild(Header);

            XmlElement Attn = _XMLDoc.CreateElement("Attn");
            Attn.InnerText = "";
            GeneralInformation.AppendChild(Attn);

            XmlElement Phone = _XMLDoc.CreateElement("Phone");
            Phone.InnerText = "";
            GeneralInformation.AppendChild(Phone);

            XmlElement To = _XMLDoc.CreateElement("To");
            To.InnerText = "";
            GeneralInformation.AppendChild(To);

            XmlElement From = _XMLDoc.CreateElement("From");
            From.InnerText = "";
            GeneralInformation.AppendChild(From);

            XmlElement VendorAccountNum = _XMLDoc.CreateElement("VendorAccountNum");
            VendorAccountNum.InnerText = "";
            GeneralInformation.AppendChild(VendorAccountNum);

            XmlElement AccountNum = _XMLDoc.CreateElement("AccountNum");
            AccountNum.InnerText = "";
            GeneralInformation.AppendChild(AccountNum);

            XmlElement RequestedBy = _XMLDoc.CreateElement("RequestedBy");
            RequestedBy.InnerText = "";
            GeneralInformation.AppendChild(RequestedBy);

            XmlElement ByOrderOf = _XMLDoc.CreateElement("ByOrderOf");
            ByOrderOf.InnerText = "";
            GeneralInformation.AppendChild(ByOrderOf);

            XmlElement ApprovedBy = _XMLDoc.CreateElement("ApprovedBy");
            ApprovedBy.InnerText = "";
            GeneralInformation.AppendChild(ApprovedBy);

            XmlElement CostPerGallon = _XMLDoc.CreateElement("CostPerGallon");
            CostPerGallon.InnerText = "";
            GeneralInformation.AppendChild(CostPerGallon);

            XmlElement NameToBill = _XMLDoc.CreateElement("NameToBill");
            NameToBill.InnerText = "";
            GeneralInformation.AppendChild(NameToBill);

            XmlElement Address = _XMLDoc.CreateElement("Address");
            Address.InnerText = "";
            GeneralInformation.AppendChild(Address);

            XmlElement City = _XMLDoc.CreateElement("City");
            City.InnerText = "";
            GeneralInformation.AppendChild(City);

            XmlElement State = _XMLDoc.CreateElement("State");
            State.InnerText = "";
            GeneralInformation.AppendChild(State);

            XmlElement Zip = _XMLDoc.CreateElement("Zip");
            Zip.InnerText = "";
            GeneralInformation.AppendChild(Zip);

            // The three totals start empty and are filled in only when GenerateData finds at least
            // one load.
            XmlElement TotalNumLoads = _XMLDoc.CreateElement("TotalNumLoads");
            TotalNumLoads.InnerText = "";
            GeneralInformation.AppendChild(TotalNumLoads);

            XmlElement TotalAmountToBill = _XMLDoc.CreateElement("TotalAmountToBill");
            TotalAmountToBill.InnerText = "";
            GeneralInformation.AppendChild(TotalAmountToBill);

            XmlElement TotalGallons = _XMLDoc.CreateElement("TotalGallons");
            TotalGallons.InnerText = "";
            GeneralInformation.AppendChild(TotalGallons);

            #endregion Data

            return _XMLDoc;
        }

        /// <summary>
        /// The two dialogs match the keys used in GetNavigationRegions and GetToolTip.
        /// </summary>
        public override List<object> GetSetupDialogs()
        {
            return new List<object>{new frmGeneralProperties(),
                                    new frmGeneralInformation()
                                   };
        }

        /// <summary>
        /// Only the page name is used; the report source and mouse position do not affect the
        /// result. The two known dialog names are turned into readable captions, and any other name
        /// is returned unchanged.
        /// </summary>
        public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
        {
            string ContainerName = PageName;
            switch (PageName)
            {
                case "frmGeneralProperties":
                    ContainerName = "General Properties";
                    break;
                case "frmGeneralInformation":
                    ContainerName = "General Information";
                    break;
            }
            return ContainerName;
        }

        #endregion

    }
}
