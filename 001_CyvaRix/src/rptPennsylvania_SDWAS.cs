/*
 * Defines the Pennsylvania SDWA-S summary report: its fixed metadata, three setup dialogs with
 * clickable regions on a navigation image, and an XML report source whose empty skeleton
 * GetNewReportSource builds. ConvertReport fills that skeleton from old name/value records, and
 * GetVariables reads it back by the same CyvaRix/Data paths. GetVariables then adds dates and
 * monthly readings computed through dataFormula and returns them as List & Label variables.
 * DesignReport and GetReportMap both locate the template in an lst folder beside the executable
 * and feed it those variables. Both skip all work when ReportSource is null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using combit.ListLabel20;
using ZendeLia;
using ZendeLia.SharedResources;

namespace CyvaRix
{
    public class rptPennsylvania_SDWAS : baseReport
    {
        public override string ReportState { get { return "PA"; } }
        public override string ReportDesc { get { return "Pennsylvania SDWA-S Summary"; } }
        public override string ReportGroup { get { return ""; } }
        public override string ReportEditor { get { return "rptPennsylvania_SDWAS.dll"; } }
        public override object ReportType { get { return ReportTypeWater.Pennsylvania_SDWAS_Summary; } }
        public override int ReleaseNum { get { return 2500; } }
        public override bool IsCustom { get { return false; } }
        public override bool IsListStyle { get { return false; } }
        public override Size NavImageSize { get { return new Size(300, 400); } }
        public override byte[] GuidanceResource { get { return Properties.Resources.Guidance; } }
        public override Image NavImageResource { get { return Properties.Resources.NavImage; } }

        /// <summary>
        /// Returns 1, matching the single form that GetVerifyForms adds; the two must change
        /// together if forms are added or removed.
        /// </summary>
        public override int VerifyFormsCount
        {
            get { return 1; }
        }

        public rptPennsylvania_SDWAS() : base() { }
        public rptPennsylvania_SDWAS(bool InitListLabel) : base(InitListLabel) { }

        /// <summary>
        /// The order is General Properties, General Information, then FLP. These type names are the
        /// same strings used as keys in GetNavigationRegions and as cases in GetToolTip.
        /// </summary>
        public override List<Object> GetSetupDialogs()
        {
            List<Object> setupDialogs = new List<Object>();
            setupDialogs.Add(new frmGeneralProperties());
            setupDialogs.Add(new frmGeneralInformation());
            setupDialogs.Add(new frmFLP());

            return setupDialogs;
        }
        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            // Every x coordinate is shifted right by offsetX. For example, the first General
            // Information rectangle runs from x 9+50=59 to 289+50=339, and from y 44 to 94.
            int offsetX = 50;
            Dictionary<string, Rectangle[]> regions = new Dictionary<string, Rectangle[]>();
            // General Information gets two bands, y 44 to 94 and y 252 to 286. The FLP band (y 94
            // to 252) sits between them, so the three bands meet edge to edge.
            regions.Add("frmGeneralInformation", new Rectangle[] { RectangleFromPoints(new System.Drawing.Point(9 + offsetX, 44), new System.Drawing.Point(289 + offsetX, 94)),
                                                                   RectangleFromPoints(new System.Drawing.Point(9 + offsetX, 252), new System.Drawing.Point(289 + offsetX, 286)) });
            regions.Add("frmFLP", new Rectangle[] { RectangleFromPoints(new System.Drawing.Point(9 + offsetX, 94), new System.Drawing.Point(289 + offsetX, 252)) });
            // General Properties spans x 1 to 299 and y 1 to 399 before the shift, nearly the
            // whole 300 by 400 NavImageSize, so it overlaps every other region.
            regions.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new System.Drawing.Point(1 + offsetX, 1), new System.Drawing.Point(299 + offsetX, 399)) });
            return regions;
        }
        public override string GetToolTip(XmlDocument ReportSource, string PageName, System.Drawing.Point MousePosition)
        {
            // Starting from PageName means any page name with no matching case is returned
            // unchanged as its own tooltip.
            string returnValue = PageName;
            switch (PageName)
            {
                case "frmGeneralProperties":
                    returnValue = "General Properties";
                    break;
                case "frmGeneralInformation":
                    returnValue = "General Information";
                    break;
                case "frmFLP":
                    returnValue = "Sampling Point";
                    break;
            }
            return returnValue;
        }

        public override XmlDocument GetNewReportSource()
        {
            // The element names below must match the XPath strings used by GetVariables and
            // ConvertReport, such as CyvaRix/Data/FLP/SPID. Renaming a node on only one side makes
            // those lookups miss it.
            XmlDocument xmlDoc = new XmlDocument();
            XmlNode rootNode = xmlDoc.CreateElement("CyvaRix");

            XmlNode header = xmlDoc.CreateElement("Properties");

            XmlNode child = xmlDoc.CreateElement("ReportType");
            child.InnerText = ReportDesc;
            header.AppendChild(child);
            child = xmlDoc.CreateElement("ReleaseNumber");
            // The text becomes "2500", taken from ReleaseNum.
            child.InnerText = ReleaseNum.ToString();
            header.AppendChild(child);
            child = xmlDoc.CreateElement("Editor");
            child.InnerText = ReportEditor;
            header.AppendChild(child);
            child = xmlDoc.CreateElement("Template");
            child.InnerText = "rptPennsylvania_SDWAS.lst";
            header.AppendChild(child);

            rootNode.AppendChild(header);

            XmlNode data = xmlDoc.CreateElement("Data");

            // The options node
            XmlNode options = xmlDoc.CreateElement("GeneralProperties");
            XmlNode option = xmlDoc.CreateElement("LessThanType");
            // Default stored as text; ConvertReport replaces it with the old _LTType record when
            // one exists.
            option.InnerText = "0x0FFF0F3F";
            options.AppendChild(option);
            option = xmlDoc.CreateElement("PageSizePercent");
            option.InnerText = "100";
            options.AppendChild(option);
            option = xmlDoc.CreateElement("PageXOffset");
            option.InnerText = "0";
            options.AppendChild(option);
            option = xmlDoc.CreateElement("PageYOffset");
            option.InnerText = "0";
            options.AppendChild(option);
            data.AppendChild(options);

            // The system info node
            XmlNode generalInfo = xmlDoc.CreateElement("GeneralInformation");
            // The GeneralInformation and FLP children start empty. ConvertReport copies old values
            // into them, and GetVariables reads their text by path.
            generalInfo.AppendChild(xmlDoc.CreateElement("PWSName"));
            generalInfo.AppendChild(xmlDoc.CreateElement("PWSAddress"));
            generalInfo.AppendChild(xmlDoc.CreateElement("PWSPhone"));
            generalInfo.AppendChild(xmlDoc.CreateElement("PWSID"));
            generalInfo.AppendChild(xmlDoc.CreateElement("LabName"));
            generalInfo.AppendChild(xmlDoc.CreateElement("LabPhone"));
            generalInfo.AppendChild(xmlDoc.CreateElement("LabID"));
            data.AppendChild(generalInfo);

            // The FLP node
            XmlNode flp = xmlDoc.CreateElement("FLP");
            flp.AppendChild(xmlDoc.CreateElement("FacName"));
            flp.AppendChild(xmlDoc.CreateElement("LocName"));
            flp.AppendChild(xmlDoc.CreateElement("ParName"));
            flp.AppendChild(xmlDoc.CreateElement("ContaminantName"));
            flp.AppendChild(xmlDoc.CreateElement("ContaminantID"));
            flp.AppendChild(xmlDoc.CreateElement("TransID"));
            flp.AppendChild(xmlDoc.CreateElement("SPName"));
            flp.AppendChild(xmlDoc.CreateElement("SPID"));
            flp.AppendChild(xmlDoc.CreateElement("SPRequired"));
            flp.AppendChild(xmlDoc.CreateElement("SPMethod"));

            data.AppendChild(flp);

            rootNode.AppendChild(data);

            xmlDoc.AppendChild(rootNode);
            return xmlDoc;
        }

        public override void DesignReport(IntPtr WindowHandle)
        {
            // With no report source loaded, neither the template lookup nor the designer runs.
            if (base.ReportSource != null)
            {
                // Path is the executable's folder, then "lst", then the name GetTemplate returns.
                string fileName = System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                if (System.IO.File.Exists(fileName))
                {
                    try
                    {
                        // The wait cursor is reset both at the end of the try and in the catch, so
                        // it is restored whether or not the designer throws.
                        System.Windows.Forms.Application.UseWaitCursor = true;
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                        // The designer receives the same variable set a printed report would,
                        // computed from the first of the current month through today.
                        LLDataItemCollection variables = GetVariables(DateTimeEx.FirstOfMonth(System.DateTime.Today), System.DateTime.Today);
                        AddVariablesToLL(variables, LL);

                        LL.Core.LlDefineLayout(WindowHandle, string.Format("Operator10® Reporting - {0}", ReportDesc), LlProject.List, fileName);

                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                        System.Windows.Forms.Application.UseWaitCursor = false;
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                        System.Windows.Forms.Application.UseWaitCursor = false;

                        // A user abort also calls LlPrintAbort. User aborts, license violations
                        // and EntryPointNotFoundException are not shown to the user. Any other
                        // exception is shown with the template path written with forward slashes.
                        if (ex is LL_User_Aborted_Exception)
                        {
                            LL.Core.LlPrintAbort();
                        }
                        if ((!(ex is LL_User_Aborted_Exception)) && (!(ex is LL_LicenseViolation_Exception)) && (!(ex is EntryPointNotFoundException)))
                        {
                            ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, fileName.Replace('\\', '/')), ex);
                        }
                    }
                    finally
                    {
                        // These four files share the template's name with other extensions and are
                        // deleted whether the designer succeeds or throws. File.Delete does not
                        // throw for a missing file, so this also runs when none were created.
                        File.Delete(Path.ChangeExtension(fileName, ".~lst"));
                        File.Delete(Path.ChangeExtension(fileName, ".lsp"));
                        File.Delete(Path.ChangeExtension(fileName, ".lsv"));
                        File.Delete(Path.ChangeExtension(fileName, ".ll"));
                    }
                }
                else
                {
                    // A missing template is both logged with a timestamp and shown in a dialog.
                    // Nothing is deleted in this branch.
                    string msg = string.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, fileName);
                    ErrorHandler.WriteError(msg);
                    ErrorHandler.Show(string.Format("Cannot find the template file: {0}", fileName), "Cannot Print Report", null);
                }
            }
        }
        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            // Create the map object that contains all of the variables and their values to be sent to the print engine
            ReportMap map = new ReportMap(ReportName);

            if (base.ReportSource != null)
            {
                // If blank dates are passed, default to this month
                ReportDate = (ReportDate == DateTime.MinValue) ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
                PrintDate = (PrintDate == DateTime.MinValue) ? DateTime.Today : PrintDate;

                try
                {
                    string fileName = System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                    map.SetLSTPath(fileName);
                    map.AddVariables(GetVariables(ReportDate, PrintDate));
                }
                catch (Exception ex)
                {
                    // Errors are only written to the log; the caller still receives the partly
                    // filled map.
                    ErrorHandler.WriteError(string.Format("Error in rptPennsylvania_SDWAS::GetReportMap() - {0}", ex.ToString()));
                }
            }
            return map;
        }

        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            // GetVariables does not replace MinValue dates itself. It only moves ReportDate to the
            // first of its month, so the defaults in GetReportMap apply only when it is the
            // caller.
            LLDataItemCollection variables = new LLDataItemCollection(LLDataItemCollectionType.Variables);
            DateTime dtPeriod = DateTimeEx.FirstOfMonth(ReportDate);

            // Date variables are sent as yyyymmdd: the first eight characters of the yyyymmddhhmm
            // text.
            variables.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(dtPeriod).Substring(0, 8), LlFieldType.Date_yyyymmdd));
            variables.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date_yyyymmdd));

            // GeneralInformation info
            variables.Add(new LLDataItem("PWSName", XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/GeneralInformation/PWSName")));
            variables.Add(new LLDataItem("PWSAddress", XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/GeneralInformation/PWSAddress")));
            variables.Add(new LLDataItem("PWSPhone", XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/GeneralInformation/PWSPhone")));
            variables.Add(new LLDataItem("PWSID", XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/GeneralInformation/PWSID")));

            variables.Add(new LLDataItem("LabName", XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/GeneralInformation/LabName")));
            variables.Add(new LLDataItem("LabPhone", XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/GeneralInformation/LabPhone")));
            variables.Add(new LLDataItem("LabID", XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/GeneralInformation/LabID")));

            // Some info about the FLP
            FLP flp = new FLP(XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/FLP/FacName"), XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/FLP/LocName"), XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/FLP/ParName"));
            variables.Add(new LLDataItem("FacName", flp.FacName));
            variables.Add(new LLDataItem("LocName", flp.LocName));
            variables.Add(new LLDataItem("ParName", flp.ParName));

            variables.Add(new LLDataItem("ContaminantName", XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/FLP/ContaminantName")));
            // The ID is kept in a local because it later chooses the result formulas and the
            // IsFecal flag.
            string contaminantID = XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/FLP/ContaminantID");
            variables.Add(new LLDataItem("ContaminantID", contaminantID));
            variables.Add(new LLDataItem("TransID", XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/FLP/TransID")));
            variables.Add(new LLDataItem("SPName", XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/FLP/SPName")));
            variables.Add(new LLDataItem("SPID", XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/FLP/SPID")));
            variables.Add(new LLDataItem("SPRequired", XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/FLP/SPRequired")));
            variables.Add(new LLDataItem("SPMethod", XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/FLP/SPMethod")));

            variables.Add(new LLDataItem("SampleType", "D"));

            // Figure out which month to look at
            dataFormula.Context context;
            // anyMonthEntered becomes true only when a non-empty result value string is produced.
            // It alone decides FormsX and NonCompX.
            bool anyMonthEntered = false;

            // If the LP is invalid or the count below is not positive, these stay blank and the
            // strings stay empty. In that case RoutineTaken, PosRoutine, LastDate and AvgResult
            // are empty, and FormsX and NonCompX are "X".
            TypedData resultValue = TypedData.Blank;
            TypedData resultAvg = TypedData.Blank;

            string sResultTaken = "";
            string sResultValue = "";
            string sLastDate = "";

            // Get the readings
            if (dataLP.IsValidLP(flp.FacName, flp.LocName, flp.ParName))
            {
                context = new dataFormula.Context(flp.FacName, flp.LocName, flp.ParName, dtPeriod, TypedData.GenericMethod.Default, false);
                // The context starts at the first day of the report month and PriorTo is set to
                // the first day of the following month.
                context.PriorTo = dtPeriod.AddMonths(1);
                TypedData dataMonths = TypedData.Blank;
                // The formula takes its m_counth branch when ishr is true and its m_count branch
                // otherwise. Only a positive count goes on; it is printed with zero decimals as
                // RoutineTaken.
                dataMonths = dataFormula.GetValue("if(ishr(lp(~,~)),m_counth(lp(~,~),0),m_count(lp(~,~),0))", context, true, false);
                if (dataMonths.Value > 0)
                {
                    dataMonths.DecimalPlaces = 0;
                    sResultTaken = dataMonths.ToString();

                    TypedData dateLastRead = TypedData.Blank;
                    // OffsetHourlyLP (0 or 2) becomes the third argument of every v_max, v_min and
                    // m_avg formula below.
                    int OffsetHourlyLP = (dataLP.IsHourlyLP(flp.FacName, flp.LocName, flp.ParName)) ? 2 : 0;  // hourly LPs return 2 extra data items in our Internal_Results function !
                    dateLastRead = dataFormula.GetValue(string.Format("v_max(lp(~,~), 0,{0},0,0,-1E16)", OffsetHourlyLP), context, true, false);

                    // The second lookup builds its third argument from the first result as value ×
                    // 256 + 4 + offset. For example, a first result of 3 gives 3 × 256 + 4 + 0 =
                    // 772 for a non-hourly LP and 774 for an hourly one. The second result
                    // replaces dateLastRead.
                    double Variant = (dateLastRead.Value * 256.0) + 4 + OffsetHourlyLP;
                    dateLastRead = dataFormula.GetValue(string.Format("v_max(lp(~,~),0,{0},0,0,-1E16)", Variant), context, true, false);
                    
                    // lastDateSampled starts at dtPeriod, but sLastDate stays empty unless the
                    // value read is positive.
                    DateTime lastDateSampled = dtPeriod;
                    // month - day ergibt den Wert, um den Tag immer der 1.te ist
                    if (dateLastRead.Value > 0)
                    {
                        // dtPeriod is already the first of the month, so this step moves it by
                        // zero days. Adding the value read then counts from the first; for
                        // example, 14 gives the 15th.
                        lastDateSampled = dtPeriod.AddDays((dtPeriod.Day * (-1)) + 1);
                        lastDateSampled = lastDateSampled.AddDays(dateLastRead.Value);
                        sLastDate = DateTimeEx.ToYYYYMMDDHHMM(lastDateSampled).Substring(0, 8);
                    }

                    // das Hinzugef. ist für die Coliform-Auswertung - es kann nur einen positiven Wert geben
                    if (contaminantID.Equals("3100"))
                    {
                        // For 3100 only v_max is evaluated, with 0 as its last argument. A blank
                        // result leaves PosRoutine empty, and AvgResult stays blank in this
                        // branch.
                        resultValue = dataFormula.GetValue(string.Format("v_max(lp(~,~), 0,{0},0,0,0)", OffsetHourlyLP), context, true, false);
                        resultValue.DecimalPlaces = 0;
                        sResultValue = (resultValue.IsBlank()) ? "" : resultValue.ToString();
                    }
                    // der Rest sind chemische Substanzen (Chlorine Dioxide, Chlorine Residual)
                    else if (contaminantID.Equals("1006") || contaminantID.Equals("1008") || contaminantID.Equals("1012") || contaminantID.Equals("0999"))
                    {
                        // For the four chemical IDs the lowest value is taken with .02 as its last
                        // argument, and the monthly average is computed only here. Any other ID,
                        // including the empty first PAContaminants entry, runs neither formula, so
                        // anyMonthEntered stays false.
                        resultValue = dataFormula.GetValue(string.Format("v_min(lp(~,~), 0,{0},0,0,.02)", OffsetHourlyLP), context, true, false);
                        resultValue.DecimalPlaces = 0;
                        sResultValue = (resultValue.IsBlank()) ? "" : resultValue.ToString();
                        resultAvg = dataFormula.GetValue(string.Format("m_avg(lp(~,~),0,{0},0,0)", OffsetHourlyLP), context, true, false);
                    }

                    if (!string.IsNullOrEmpty(sResultValue))
                    {
                        anyMonthEntered = true;
                    }
                }
            }

            // IsFecal depends only on the ID, so it is set to "1" for 3100 even when the LP is
            // invalid and no readings were taken.
            if (contaminantID.Equals("3100"))
            {
                variables.Add(new LLDataItem("IsFecal", "1", LlFieldType.Boolean));
            }
            else
            {
                variables.Add(new LLDataItem("IsFecal", "0", LlFieldType.Boolean));
            }

            variables.Add(new LLDataItem("LastDate", sLastDate, LlFieldType.Date_yyyymmdd));
            variables.Add(new LLDataItem("RoutineTaken", sResultTaken));
            variables.Add(new LLDataItem("PosRoutine", sResultValue));

            // The average is shown with two decimals, and a blank average becomes an empty string.
            resultAvg.DecimalPlaces = 2;
            variables.Add(new LLDataItem("AvgResult", (resultAvg.IsBlank()) ? "" : resultAvg.ToString()));
            // ChecksTaken, PosChecks, FecalTest and PosFecal are always sent as empty strings.
            variables.Add(new LLDataItem("ChecksTaken", ""));
            variables.Add(new LLDataItem("PosChecks", ""));

            variables.Add(new LLDataItem("FecalTest", ""));
            variables.Add(new LLDataItem("PosFecal", ""));

            // Both flags are "X" when no result value was found and empty otherwise, so they
            // always agree.
            variables.Add(new LLDataItem("FormsX", (anyMonthEntered) ? "" : "X"));
            variables.Add(new LLDataItem("NonCompX", (anyMonthEntered) ? "" : "X"));

            return variables;
        }

        public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
        {
            // returnValue is never changed, so every path returns true.
            bool returnValue = true;

            // report options
            XmlNode reportOptions = base.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
            if (reportOptions != null)
            {
                XmlNode reportOption = reportOptions.SelectSingleNode("LessThanType");
                // Old names map as follows: _LTType to LessThanType, tPercent to PageSizePercent,
                // and tOffsetX and tOffsetY to the page offsets.
                if (reportOption != null && OldReportSource.ContainsName("_LTType")) reportOption.InnerText = OldReportSource.GetRecByName("_LTType").Value;

                reportOption = reportOptions.SelectSingleNode("PageSizePercent");
                if (reportOption != null && OldReportSource.ContainsName("tPercent")) reportOption.InnerText = OldReportSource.GetRecByName("tPercent").Value;

                reportOption = reportOptions.SelectSingleNode("PageXOffset");
                if (reportOption != null && OldReportSource.ContainsName("tOffsetX")) reportOption.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;

                reportOption = reportOptions.SelectSingleNode("PageYOffset");
                if (reportOption != null && OldReportSource.ContainsName("tOffsetY")) reportOption.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
            }

            XmlNode generalInfo = base.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            if (generalInfo != null)
            {
                // Old names map as follows: tName, tAddress, tPhone and tPWSID to the PWS fields,
                // and tLabName, tLabPhone and tLabID to the lab fields.
                XmlNode option = generalInfo.SelectSingleNode("PWSName");
                if (option != null && OldReportSource.ContainsName("tName")) option.InnerText = OldReportSource.GetRecByName("tName").Value;
                option = generalInfo.SelectSingleNode("PWSAddress");
                if (option != null && OldReportSource.ContainsName("tAddress")) option.InnerText = OldReportSource.GetRecByName("tAddress").Value;
                option = generalInfo.SelectSingleNode("PWSPhone");
                if (option != null && OldReportSource.ContainsName("tPhone")) option.InnerText = OldReportSource.GetRecByName("tPhone").Value;
                option = generalInfo.SelectSingleNode("PWSID");
                if (option != null && OldReportSource.ContainsName("tPWSID")) option.InnerText = OldReportSource.GetRecByName("tPWSID").Value;

                option = generalInfo.SelectSingleNode("LabName");
                if (option != null && OldReportSource.ContainsName("tLabName")) option.InnerText = OldReportSource.GetRecByName("tLabName").Value;
                option = generalInfo.SelectSingleNode("LabPhone");
                if (option != null && OldReportSource.ContainsName("tLabPhone")) option.InnerText = OldReportSource.GetRecByName("tLabPhone").Value;
                option = generalInfo.SelectSingleNode("LabID");
                if (option != null && OldReportSource.ContainsName("tLabID")) option.InnerText = OldReportSource.GetRecByName("tLabID").Value;
            }

            // FLP
            XmlNode flp = base.ReportSource.SelectSingleNode("CyvaRix/Data/FLP");
            if (flp != null)
            {
                XmlNode option = flp.SelectSingleNode("FacName");
                // FacName is not read from the old records. The FacName argument is written only
                // when an old tParameter record exists and is non-empty, and the same record also
                // supplies ParName below.
                if (option != null && OldReportSource.ContainsName("tParameter") && !String.IsNullOrEmpty(OldReportSource.GetRecByName("tParameter").Value)) option.InnerText = FacName;

                option = flp.SelectSingleNode("LocName");
                if (option != null && OldReportSource.ContainsName("tLocation")) option.InnerText = OldReportSource.GetRecByName("tLocation").Value;

                option = flp.SelectSingleNode("ParName");
                if (option != null && OldReportSource.ContainsName("tParameter")) option.InnerText = OldReportSource.GetRecByName("tParameter").Value;

                option = flp.SelectSingleNode("ContaminantName");
                if (option != null && OldReportSource.ContainsName("tContamName")) option.InnerText = OldReportSource.GetRecByName("tContamName").Value;

                option = flp.SelectSingleNode("ContaminantID");
                // tContamID fills ContaminantID, which GetVariables later compares against 3100,
                // 1006, 1008, 1012 and 0999 to pick result formulas.
                if (option != null && OldReportSource.ContainsName("tContamID")) option.InnerText = OldReportSource.GetRecByName("tContamID").Value;

                option = flp.SelectSingleNode("TransID");
                if (option != null && OldReportSource.ContainsName("tTrans")) option.InnerText = OldReportSource.GetRecByName("tTrans").Value;

                option = flp.SelectSingleNode("SPName");
                if (option != null && OldReportSource.ContainsName("tSPName")) option.InnerText = OldReportSource.GetRecByName("tSPName").Value;

                option = flp.SelectSingleNode("SPID");
                if (option != null && OldReportSource.ContainsName("tSPID")) option.InnerText = OldReportSource.GetRecByName("tSPID").Value;

                option = flp.SelectSingleNode("SPRequired");
                if (option != null && OldReportSource.ContainsName("tSPRequired")) option.InnerText = OldReportSource.GetRecByName("tSPRequired").Value;

                option = flp.SelectSingleNode("SPMethod");
                if (option != null && OldReportSource.ContainsName("tSPMethod")) option.InnerText = OldReportSource.GetRecByName("tSPMethod").Value;
            }
            return returnValue;
        }

        public override List<Form> GetVerifyForms(ReportMap Map)
        {
            // Get the verification forms for this report
            List<Form> forms = new List<Form>();

            // Exactly one form is built from the map, which matches the count VerifyFormsCount
            // reports.
            forms.Add(new frmVerifySampling(Map));
            return forms;
        }
    }
}
