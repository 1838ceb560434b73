/*
 * Defines one report: it builds its default XML report source, fills that source from stored data
 * and a dialog, and turns it into List & Label variables for designing and printing. Every method
 * reads or writes the inherited ReportSource document under the element paths that
 * GetNewReportSource creates, so those element names are the contract among all the methods. For
 * printing, GetReportMap first calls GenerateVariableData, which evaluates formulas and writes
 * count, percent and flag values into the Reporting element, and then calls GetVariables, which
 * reads those same elements back. ConvertReport copies values from an older record collection into
 * the same elements by name.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;

using combit.ListLabel20;

using System.Windows.Forms;
using System.Drawing;

namespace CyvaRix {
    /// <summary>
    /// Each override answers the base report framework's questions about this report; the class
    /// keeps no fields of its own, and all per-report data lives in the inherited ReportSource XML
    /// document.
    /// </summary>
    public class rptGeorgia_MOR_Part3 : ZendeLia.baseReport {
        public override string ReportState             { get { return "GA"; } }
        public override string ReportDesc             { get { return "Georgia MOR Part 3"; } }
        public override string ReportGroup          { get { return ""; } }
        /// <summary>
        /// This editor name is also written into the Properties/Editor element of every new report
        /// source.
        /// </summary>
        public override string ReportEditor         { get { return "rptGeorgia_MOR_Part3.dll"; } }
        public override object ReportType            { get { return ZendeLia.ReportTypeWater.Georgia_MOR_Part3; } }
        /// <summary>
        /// Written as text into Properties/ReleaseNumber by GetNewReportSource, so a change here
        /// changes the XML of newly created sources.
        /// </summary>
        public override int ReleaseNum              { get { return 2500; } }
        public override bool IsCustom                 { get { return false; } }
        public override bool IsListStyle              { get { return false; } }
        /// <summary>
        /// The navigation rectangles in GetNavigationRegions are placed against an image of this
        /// 300 by 400 size.
        /// </summary>
        public override System.Drawing.Size NavImageSize  { get { return new System.Drawing.Size(300, 400); } }
        public override byte[] GuidanceResource        { get { return Properties.Resources.Guidance; } }
        public override System.Drawing.Image NavImageResource { get { return Properties.Resources.NavImage; } }
        /// <summary>
        /// Matches the single form that GetVerifyForms returns; if forms are added there, this
        /// count has to change with it.
        /// </summary>
        public override int VerifyFormsCount            { get { return 1; } }

        public rptGeorgia_MOR_Part3() : base() { }
        /// <summary>
        /// Passes the flag straight to the base constructor, which decides whether List &amp; Label
        /// is set up.
        /// </summary>
        public rptGeorgia_MOR_Part3(bool InitListLabel) : base(InitListLabel) { }

        /// <summary>
        /// Returns new dialog instances on each call, properties first and information second;
        /// their class names are the keys used in GetNavigationRegions and GetToolTip.
        /// </summary>
        public override List<object> GetSetupDialogs() {
            return new List<object>() { new frmGeneralProperties(), new frmGeneralInformation() };
        }

        /// <summary>
        /// Maps each setup dialog's class name to the clickable areas of the navigation image that
        /// open it; every x coordinate is shifted right by BLANK_SPACE, and y is left unchanged.
        /// </summary>
        public override Dictionary<string, Rectangle[]> GetNavigationRegions() {
            //This value can be tweaked to give you the best navbar regions.
            int BLANK_SPACE = 50; //value is in pixels

            Dictionary<string, Rectangle[]> dict = new Dictionary<string, Rectangle[]>();
            // Three bands for General Information; with BLANK_SPACE at 50 the first band runs from
            // corner (61, 20) to corner (336, 47), and the last band sits near the bottom at y 365
            // to 392.
            dict.Add("frmGeneralInformation", new Rectangle[] {
                RectangleFromPoints(new Point(
                    11 + BLANK_SPACE, 20), new Point(
                    286 + BLANK_SPACE, 47)),
                RectangleFromPoints(new Point(
                    11 + BLANK_SPACE, 55), new Point(
                    286 + BLANK_SPACE, 90)),
                RectangleFromPoints(new Point(
                    11 + BLANK_SPACE, 365), new Point(
                    286 + BLANK_SPACE, 392))});
            // A single region from (51, 1) to (349, 399) that covers nearly the whole 300 by 400
            // image, shifted by the same offset.
            dict.Add("frmGeneralProperties", new Rectangle[] {
                RectangleFromPoints(new Point(
                    1 + BLANK_SPACE,  1), new Point(
                    299 + BLANK_SPACE,  399)) });
            return dict;
        }

        /// <summary>
        /// Turns a dialog class name into a readable title; any other page name is returned
        /// unchanged, and the report source and mouse position are not used.
        /// </summary>
        public override string GetToolTip(XmlDocument ReportSource, string PageName, System.Drawing.Point MousePosition) {
            string retVal = PageName;
            switch (PageName) {
                case "frmGeneralProperties":
                    retVal = "General Properties";
                    break;
                case "frmGeneralInformation":
                    retVal = "General Information";
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// Builds the empty report skeleton CyvaRix/Properties plus CyvaRix/Data with
        /// GeneralProperties, GeneralInformation and Reporting; later code finds nodes by these
        /// exact paths with SelectSingleNode, so renaming an element here breaks those lookups.
        /// </summary>
        public override XmlDocument GetNewReportSource() {
            //Create the default report source
            XmlDocument NewSrc = new XmlDocument();
            {
                //Header
                XmlNode root = NewSrc.CreateElement("CyvaRix");
                {
                    XmlNode prop = NewSrc.CreateElement("Properties");
                    XmlNode child;
                    //Child of properties
                    {
                        // The Properties block records which report, release, editor and template
                        // this source belongs to, taken from the overrides above.
                        child = NewSrc.CreateElement("ReportType");
                        child.InnerText = ReportDesc;
                        prop.AppendChild(child);
                        child = NewSrc.CreateElement("ReleaseNumber");
                        child.InnerText = ReleaseNum.ToString();
                        prop.AppendChild(child);
                        child = NewSrc.CreateElement("Editor");
                        child.InnerText = ReportEditor;
                        prop.AppendChild(child);
                        // The template file name is written here as a fixed string that matches
                        // the report's class name.
                        child = NewSrc.CreateElement("Template");
                        child.InnerText = "rptGeorgia_MOR_Part3.lst";
                        prop.AppendChild(child);
                    }
                    root.AppendChild(prop);
                }
                {
                    //Data
                    XmlNode data = NewSrc.CreateElement("Data");
                    XmlNode child;

                    //Child of data
                    {
                        // Page layout defaults: 100 percent size with no X or Y offset;
                        // ConvertReport can overwrite all four from an older source.
                        child = NewSrc.CreateElement("GeneralProperties");
                        XmlNode child1;
                        //child of GeneralProperties
                        {
                            child1 = NewSrc.CreateElement("LessThanType");
                            // Stored as text exactly as given; ConvertReport replaces it with the
                            // old "_LTType" value when that record exists.
                            child1.InnerText = "0x0FFF0F3F";
                            child.AppendChild(child1);
                            child1 = NewSrc.CreateElement("PageSizePercent");
                            child1.InnerText = "100";
                            child.AppendChild(child1);
                            child1 = NewSrc.CreateElement("PageXOffset");
                            child1.InnerText = "0";
                            child.AppendChild(child1);
                            child1 = NewSrc.CreateElement("PageYOffset");
                            child1.InnerText = "0";
                            child.AppendChild(child1);
                        }
                        data.AppendChild(child);

                        // These elements start out empty and are filled by the setup dialogs or by
                        // ConvertReport.
                        child = NewSrc.CreateElement("GeneralInformation");
                        //child of GeneralInformation
                        {
                            child.AppendChild(NewSrc.CreateElement("SystemName"));
                            child.AppendChild(NewSrc.CreateElement("FacilityName"));
                            child.AppendChild(NewSrc.CreateElement("WSID"));
                            // The element name is spelled "PlantIDNUmber"; GetVariables and
                            // ConvertReport look it up with this same spelling, so all three must
                            // stay in step.
                            child.AppendChild(NewSrc.CreateElement("PlantIDNUmber"));
                            child.AppendChild(NewSrc.CreateElement("CertNumber"));
                            // FacName, LocName and ParName name the data point that
                            // GenerateVariableData passes to the formula engine; if they stay
                            // empty, that method writes nothing.
                            child.AppendChild(NewSrc.CreateElement("FacName"));
                            child.AppendChild(NewSrc.CreateElement("LocName"));
                            child.AppendChild(NewSrc.CreateElement("ParName"));
                        }
                        data.AppendChild(child);

                        child = NewSrc.CreateElement("Reporting");
                        //child of Reporting
                        {
                            // The four date elements start empty; readers test for empty text
                            // before they try to parse a date.
                            child.AppendChild(NewSrc.CreateElement("PNDateLT95"));
                            child.AppendChild(NewSrc.CreateElement("EPDateLT95"));
                            child.AppendChild(NewSrc.CreateElement("PNDateGT1"));
                            child.AppendChild(NewSrc.CreateElement("EPDateGT1"));
                            // Computed fields start at "0" so they parse as numbers before
                            // GenerateVariableData has ever run.
                            child1 = NewSrc.CreateElement("IsLT95");
                            child1.InnerText = "0";
                            child.AppendChild(child1);
                            child1 = NewSrc.CreateElement("PercentLT95");
                            child1.InnerText = "0";
                            child.AppendChild(child1);
                            child1 = NewSrc.CreateElement("NumberLT95");
                            child1.InnerText = "0";
                            child.AppendChild(child1);
                            child1 = NewSrc.CreateElement("CountOfLT95");
                            child1.InnerText = "0";
                            child.AppendChild(child1);
                            child1 = NewSrc.CreateElement("IsGT1");
                            child1.InnerText = "0";
                            child.AppendChild(child1);
                            child1 = NewSrc.CreateElement("GT1Value");
                            child1.InnerText = "0";
                            child.AppendChild(child1);
                            // Check values use "1" for checked and "-1" for unchecked; A and B
                            // start checked, and C1 and D through G start unchecked.
                            child1 = NewSrc.CreateElement("CheckA");
                            child1.InnerText = "1";
                            child.AppendChild(child1);
                            child1 = NewSrc.CreateElement("CheckB");
                            child1.InnerText = "1";
                            child.AppendChild(child1);
                            child1 = NewSrc.CreateElement("CheckC1");
                            child1.InnerText = "-1";
                            child.AppendChild(child1);
                            // CheckC2 starts at "0", the same value the dialog code writes back
                            // whenever C1 is unchecked.
                            child1 = NewSrc.CreateElement("CheckC2");
                            child1.InnerText = "0";
                            child.AppendChild(child1);
                            child1 = NewSrc.CreateElement("CheckD");
                            child1.InnerText = "-1";
                            child.AppendChild(child1);
                            child1 = NewSrc.CreateElement("CheckE");
                            child1.InnerText = "-1";
                            child.AppendChild(child1);
                            child1 = NewSrc.CreateElement("CheckF");
                            child1.InnerText = "-1";
                            child.AppendChild(child1);
                            child1 = NewSrc.CreateElement("CheckG");
                            child1.InnerText = "-1";
                            child.AppendChild(child1);
                        }
                        data.AppendChild(child);
                    }
                    root.AppendChild(data);
                }
                NewSrc.AppendChild(root);
            }
            return NewSrc;
        }

        /// <summary>
        /// Opens the List &amp; Label designer on the template, with sample variables for the
        /// current month, so the layout can be edited; it does nothing when no report source is
        /// loaded.
        /// </summary>
        public override void DesignReport(IntPtr WindowHandle) {
            if (this.ReportSource != null) {
                // The template is looked for in an "lst" folder beside the running executable,
                // joined with the file name that GetTemplate returns.
                string strTemplate = System.IO.Path.Combine(
                    System.IO.Path.Combine(
                        System.IO.Path.GetDirectoryName(
                            System.Windows.Forms.Application.ExecutablePath),
                            "lst"),
                        this.GetTemplate());

                // A missing template is logged and shown in the else branch below instead of being
                // passed to the designer.
                if (System.IO.File.Exists(strTemplate)) {
                    try {
                        System.Windows.Forms.Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;

                        // The designer needs the variables defined first; this uses the range from
                        // the first of this month to today, and values come from whatever is
                        // stored in the report source.
                        ZendeLia.LLDataItemCollection variables = this.GetVariables(ZendeLia.DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
                        this.AddVariablesToLL(variables, this.LL);

                        // Blocks until the designer closes; the window title combines a fixed
                        // prefix with ReportDesc.
                        this.LL.Core.LlDefineLayout(WindowHandle, string.Format("Operator10® Reporting - {0}", this.ReportDesc), LlProject.List, strTemplate);

                        Cursor.Current = Cursors.Default;
                        System.Windows.Forms.Application.UseWaitCursor = false;
                    } catch (Exception ex) {
                        Cursor.Current = Cursors.Default;
                        System.Windows.Forms.Application.UseWaitCursor = false;
                        // A user abort also ends the print job that List & Label has in progress.
                        if (ex is LL_User_Aborted_Exception) { this.LL.Core.LlPrintAbort(); }
                        // Aborts, license violations and a missing native entry point are ended
                        // without a message; every other exception is shown with the template
                        // path, after its backslashes are turned into forward slashes.
                        if (!(ex is LL_User_Aborted_Exception) && !(ex is LL_LicenseViolation_Exception) && !(ex is EntryPointNotFoundException)) {
                            ZendeLia.ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, strTemplate.Replace('\\', '/')), ex);
                        }
                        // The finally block still runs after this return, so the temporary files
                        // are deleted on both the success and the error path.
                        return;
                    } finally {
                        //Clean Up Temporary Stuff
                        System.IO.File.Delete(System.IO.Path.ChangeExtension(strTemplate, ".~lst"));
                        // File.Delete does not throw when a file is absent, so each of these side
                        // files is removed only if the designer created it.
                        System.IO.File.Delete(System.IO.Path.ChangeExtension(strTemplate, ".lsp"));
                        System.IO.File.Delete(System.IO.Path.ChangeExtension(strTemplate, ".lsv"));
                        System.IO.File.Delete(System.IO.Path.ChangeExtension(strTemplate, ".ll"));
                    }
                } else {
                    // The missing template is written to the error log with a timestamp and also
                    // shown to the user.
                    ZendeLia.ErrorHandler.WriteError(string.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, strTemplate));
                    ZendeLia.ErrorHandler.Show(string.Format("Cannot find the template file: {0}", strTemplate), "Cannot Print Report", null);
                }
            }
        }

        /// <summary>
        /// Produces the map that printing uses: the template path plus the filled variables; with
        /// no report source it returns a map that holds only the report name.
        /// </summary>
        public override ZendeLia.ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate) {
            ZendeLia.ReportMap ret = new ZendeLia.ReportMap(this.ReportName);

            if (this.ReportSource != null) {
                //Check to see if the report date is set
                ReportDate = (ReportDate == DateTime.MinValue ? ZendeLia.DateTimeEx.FirstOfMonth(DateTime.Today) : ZendeLia.DateTimeEx.FirstOfMonth(ReportDate));
                // DateTime.MinValue means "not given": the report date then falls back to the
                // first of the current month and the print date to today, and a given report date
                // is also moved to the first of its month.
                PrintDate = (PrintDate == DateTime.MinValue ? DateTime.Today : PrintDate);

                try {
                    string strTemplate =
                        System.IO.Path.Combine(
                            System.IO.Path.Combine(
                                System.IO.Path.GetDirectoryName(
                                    System.Windows.Forms.Application.ExecutablePath),
                                    "lst"),
                                this.GetTemplate());

                    // The template path is built the same way as in DesignReport, so both look in
                    // the same "lst" folder.
                    ret.SetLSTPath(strTemplate);
                    // Must run before GetVariables, because it writes the computed counts, percent
                    // and flags into the report source that GetVariables then reads.
                    this.GenerateVariableData(ReportDate);
                    ret.AddVariables(this.GetVariables(ReportDate, PrintDate));
                } catch (Exception ex) {
                    // Any failure is only logged; the map is still returned with whatever was set
                    // before the exception.
                    ZendeLia.ErrorHandler.WriteError(string.Format("Error in rpt3320DMR::GetReportMap() - {0}", ex.ToString()));
                }
            }
            return ret;
        }

        /// <summary>
        /// Evaluates the month's statistics for the configured data point and stores them as text
        /// in the Reporting element; the flags it sets there decide which dialog sections and print
        /// variables are used.
        /// </summary>
        private void GenerateVariableData(DateTime ReportDate) {
            ZendeLia.TypedData td_Count = new ZendeLia.TypedData(ZendeLia.TypedData.Blank);
            ZendeLia.TypedData td_NumLT = new ZendeLia.TypedData(ZendeLia.TypedData.Blank);
            ZendeLia.TypedData td_PercLT = new ZendeLia.TypedData(ZendeLia.TypedData.Blank);
            ZendeLia.TypedData td_GT1 = new ZendeLia.TypedData(ZendeLia.TypedData.Blank);

            // SelectSingleNode returns null when an element is missing, and reading InnerText then
            // throws; when called from GetReportMap that exception is caught and logged.
            string strFName = this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/FacName").InnerText;
            string strLName = this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/LocName").InnerText;
            string strPName = this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/ParName").InnerText;

            // When the data point is not valid nothing is written, so the Reporting values from an
            // earlier run or from conversion stay in place.
            if (ZendeLia.dataLP.IsValidLP(strFName, strLName, strPName)) {
                // Hourly and non-hourly data points use different formula texts: an "h" count
                // function and a different second numeric argument in the min and max calls.
                if (ZendeLia.dataLP.IsHourlyLP(strFName, strLName, strPName)) {
                    // All three formulas share one set of facility, location, parameter and report
                    // date values; only the formula text differs between them.
                    td_Count = ZendeLia.dataFormula.GetValue("m_counth(LP(~,~), 0)", new ZendeLia.dataFormula.Context(strFName, strLName, strPName, ReportDate, ZendeLia.TypedData.GenericMethod.Default), true, false);
                    td_NumLT = ZendeLia.dataFormula.GetValue("v_min(lp(~,~),0,2,0,0,.30000000000001)", new ZendeLia.dataFormula.Context(strFName, strLName, strPName, ReportDate, ZendeLia.TypedData.GenericMethod.Default), true, false);
                    td_GT1 = ZendeLia.dataFormula.GetValue("v_max(lp(~,~),0,2,0,0,1)", new ZendeLia.dataFormula.Context(strFName, strLName, strPName, ReportDate, ZendeLia.TypedData.GenericMethod.Default), true, false);
                } else {
                    td_Count = ZendeLia.dataFormula.GetValue("m_count(LP(~,~), 0)", new ZendeLia.dataFormula.Context(strFName, strLName, strPName, ReportDate, ZendeLia.TypedData.GenericMethod.Default), true, false);
                    td_NumLT = ZendeLia.dataFormula.GetValue("v_min(lp(~,~),0,0,0,0,.30000000000001)", new ZendeLia.dataFormula.Context(strFName, strLName, strPName, ReportDate, ZendeLia.TypedData.GenericMethod.Default), true, false);
                    td_GT1 = ZendeLia.dataFormula.GetValue("v_max(lp(~,~),0,0,0,0,1)", new ZendeLia.dataFormula.Context(strFName, strLName, strPName, ReportDate, ZendeLia.TypedData.GenericMethod.Default), true, false);
                }

                //Set the count values we got
                this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/CountOfLT95").InnerText = td_Count.ToString();
                this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/NumberLT95").InnerText = td_NumLT.ToString();
                this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/GT1Value").InnerText = td_GT1.ToString();

                // The formula is built from the already computed values, so NumLT 3 and Count 60
                // give the text "mul(div(3,nonzero(60)),100)", which is evaluated for the stored
                // percent.
                td_PercLT = ZendeLia.dataFormula.GetValue(string.Format("mul(div({0},nonzero({1})),100)", td_NumLT.Value, td_Count.Value), new ZendeLia.dataFormula.Context(strFName, strLName, strPName, ReportDate, ZendeLia.TypedData.GenericMethod.Default), true, false);

                //Set the value
                this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/PercentLT95").InnerText = td_PercLT.ToString();

                // A blank percent counts as not below 95; a percent of 5 from the example above is
                // below 95 and sets IsLT95 to "1".
                if (td_PercLT != ZendeLia.TypedData.Blank && td_PercLT.Value < 95) {
                    this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/IsLT95").InnerText = "1";
                } else {
                    this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/IsLT95").InnerText = "0";
                }

                //Set the value
                if (td_GT1 != ZendeLia.TypedData.Blank && td_GT1.Value > 0) {
                    // Reached only when the max result is not blank and greater than zero; a blank
                    // or zero result stores "0".
                    this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/IsGT1").InnerText = "1";
                } else {
                    this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/IsGT1").InnerText = "0";
                }

            }

        }

        /// <summary>
        /// Loads the Reporting values into the filter monitoring dialog and, on OK, writes the
        /// edited dates and check boxes back into the report source; returns true only when the
        /// dialog ends with OK.
        /// </summary>
        private bool Show_frmFilterMonitoring() {
            bool ret = false;
            ZendeLia.TypedData td_Count = new ZendeLia.TypedData(ZendeLia.TypedData.Blank);
            ZendeLia.TypedData td_NumLT = new ZendeLia.TypedData(ZendeLia.TypedData.Blank);
            ZendeLia.TypedData td_PercLT = new ZendeLia.TypedData(ZendeLia.TypedData.Blank);
            ZendeLia.TypedData td_GT1 = new ZendeLia.TypedData(ZendeLia.TypedData.Blank);

            //Get the needed data
            bool bIsGT1 = false;
            bool bIsLT95 = false;

            DateTime dPNDateLT95 = DateTime.MinValue;
            DateTime dEPDateLT95 = DateTime.MinValue;
            DateTime dPNDateGT1 = DateTime.MinValue;
            DateTime dEPDateGT1 = DateTime.MinValue;

            // The four stored numbers are wrapped as TypedData only so the dialog can show them;
            // this method never writes them back.
            string strValue = this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/CountOfLT95").InnerText;
            td_Count = new ZendeLia.TypedData(strValue);

            strValue = this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/NumberLT95").InnerText;
            td_NumLT = new ZendeLia.TypedData(strValue);

            strValue = this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/PercentLT95").InnerText;
            td_PercLT = new ZendeLia.TypedData(strValue);

            strValue = this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/GT1Value").InnerText;
            td_GT1 = new ZendeLia.TypedData(strValue);

            strValue = this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/IsLT95").InnerText;
            // Only the exact text "1" counts as set; "0", "-1" or empty all read as false.
            bIsLT95 = strValue == "1" ? true : false;
            strValue = this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/IsGT1").InnerText;
            bIsGT1 = strValue == "1" ? true : false;

            // The using block disposes the dialog after it closes, including when it is cancelled.
            using (frmFilterMonitoring frmFM = new frmFilterMonitoring()) {
                frmFM.tdCount = td_Count;
                frmFM.tdNumLT = td_NumLT;
                frmFM.tdPercLT = td_PercLT;
                frmFM.tdGT1 = td_GT1;

                //Get the report source "Data" //B will be -1, unless has value beause it will just be a copy of A, //C1 will be -1 and C2 will be 0 if empty
                strValue = this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/CheckA").InnerText;
                // Any value other than "1", including the "-1" and "0" that the saving code
                // writes, loads as unchecked.
                frmFM.CheckA = (string.Compare(strValue, "1") == 0);
                strValue = this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/CheckB").InnerText;
                frmFM.CheckB = (string.Compare(strValue, "1") == 0);
                strValue = this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/CheckC1").InnerText;
                frmFM.CheckC1 = (string.Compare(strValue, "1") == 0);
                strValue = this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/CheckC2").InnerText;
                frmFM.CheckC2 = (string.Compare(strValue, "1") == 0);
                strValue = this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/CheckD").InnerText;
                frmFM.CheckD = (string.Compare(strValue, "1") == 0);
                strValue = this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/CheckE").InnerText;
                frmFM.CheckE = (string.Compare(strValue, "1") == 0);
                strValue = this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/CheckF").InnerText;
                frmFM.CheckF = (string.Compare(strValue, "1") == 0);
                strValue = this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/CheckG").InnerText;
                frmFM.CheckG = (string.Compare(strValue, "1") == 0);

                //Dates are sloppy and fuzzy, so we want to /try/ to get the date, but not force it
                strValue = this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/PNDateLT95").InnerText;
                // Empty text skips parsing, and a failed TryParse leaves DateTime.MinValue, which
                // is then never handed to the dialog, so the form keeps its own default.
                if (!string.IsNullOrEmpty(strValue)) {
                    DateTime.TryParse(strValue, out dPNDateLT95);
                    if (dPNDateLT95 != DateTime.MinValue) {
                        frmFM.dPNDateLT95 = dPNDateLT95;
                    }
                }

                strValue = this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/EPDateLT95").InnerText;
                if (!string.IsNullOrEmpty(strValue)) {
                    DateTime.TryParse(strValue, out dEPDateLT95);
                    if (dEPDateLT95 != DateTime.MinValue) {
                        frmFM.dEPDateLT95 = dEPDateLT95;
                    }
                }

                strValue = this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/PNDateGT1").InnerText;
                if (!string.IsNullOrEmpty(strValue)) {
                    DateTime.TryParse(strValue, out dPNDateGT1);
                    if (dPNDateGT1 != DateTime.MinValue) {
                        frmFM.dPNDateGT1 = dPNDateGT1;
                    }
                }

                strValue = this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/EPDateGT1").InnerText;
                if (!string.IsNullOrEmpty(strValue)) {
                    DateTime.TryParse(strValue, out dEPDateGT1);
                    if (dEPDateGT1 != DateTime.MinValue) {
                        frmFM.dEPDateGT1 = dEPDateGT1;
                    }
                }

                //Show the dialog
                if (frmFM.ShowDialog() == DialogResult.OK) {
                    //Set the values entered into the report source
                    if (bIsLT95) {
                        // Dates are saved only for a section whose flag was set when the values
                        // were loaded; the dates of a section whose flag is off are left as they
                        // were.
                        dPNDateLT95 = frmFM.dPNDateLT95;
                        // A MinValue date from the form means nothing was chosen, so the stored
                        // text is kept rather than cleared.
                        if (dPNDateLT95 != DateTime.MinValue) {
                            this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/PNDateLT95").InnerText = dPNDateLT95.ToShortDateString();
                        }
                        dEPDateLT95 = frmFM.dEPDateLT95;
                        if (dEPDateLT95 != DateTime.MinValue) {
                            this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/EPDateLT95").InnerText = dEPDateLT95.ToShortDateString();
                        }
                    }

                    if (bIsGT1) {
                        dPNDateGT1 = frmFM.dPNDateGT1;
                        if (dPNDateGT1 != DateTime.MinValue) {
                            this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/PNDateGT1").InnerText = dPNDateGT1.ToShortDateString();
                        }
                        dEPDateGT1 = frmFM.dEPDateGT1;
                        if (dEPDateGT1 != DateTime.MinValue) {
                            this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/EPDateGT1").InnerText = dEPDateGT1.ToShortDateString();
                        }
                    }

                    // Check boxes are saved as "1" when checked and "-1" when not, the encoding
                    // GetVariables passes on as numeric variables.
                    this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/CheckA").InnerText = frmFM.chckbxA.Checked ? "1" : "-1";
                    this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/CheckB").InnerText = frmFM.chckbxB.Checked ? "1" : "-1";
                    // C2 depends on C1: with C1 checked, C2 is saved as "1" or "-1"; with C1
                    // unchecked, C2 is forced to "0" whatever its box shows.
                    if (frmFM.chckbxC1.Checked) {
                        this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/CheckC1").InnerText = "1";
                        this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/CheckC2").InnerText = frmFM.chckbxC2.Checked ? "1" : "-1";
                    } else {
                        this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/CheckC1").InnerText = "-1";
                        this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/CheckC2").InnerText = "0";
                    }
                    this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/CheckD").InnerText = frmFM.chckbxD.Checked ? "1" : "-1";
                    this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/CheckE").InnerText = frmFM.chckbxE.Checked ? "1" : "-1";
                    this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/CheckF").InnerText = frmFM.chckbxF.Checked ? "1" : "-1";
                    this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/CheckG").InnerText = frmFM.chckbxG.Checked ? "1" : "-1";

                    // Returns true only after every value has been written back.
                    ret = true;
                }
            }//using

            return ret;
        }

        /// <summary>
        /// Builds every List &amp; Label variable the template uses from the report source and the
        /// two dates; any missing element path throws here, because InnerText is read without a
        /// null check.
        /// </summary>
        public override ZendeLia.LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate) {
            //Set all the values that the list and label variables will be using
            ZendeLia.LLDataItemCollection variables = new ZendeLia.LLDataItemCollection(ZendeLia.LLDataItemCollectionType.Variables);

            //The date the report is for,  Should all be the first of the month
            variables.Add(new ZendeLia.LLDataItem("ReportDate", ZendeLia.DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8), LlFieldType.Date_yyyyMMdd));
            //The date the report is printed
            variables.Add(new ZendeLia.LLDataItem("PrintDate", ZendeLia.DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date_yyyyMMdd));

            //Get all the report data from the report source for the variables
            //Data/GeneralInformation
            //Set the common variables for this report
            variables.Add(new ZendeLia.LLDataItem("SystemName", this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/SystemName").InnerText));
            variables.Add(new ZendeLia.LLDataItem("FacilityName", this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/FacilityName").InnerText));
            variables.Add(new ZendeLia.LLDataItem("WSID", this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/WSID").InnerText));
            // The variable is named "PlantIDNumber" although its source element is spelled
            // "PlantIDNUmber".
            variables.Add(new ZendeLia.LLDataItem("PlantIDNumber", this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PlantIDNUmber").InnerText));
            variables.Add(new ZendeLia.LLDataItem("CertNumber", this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/CertNumber").InnerText));

            //Get the specific data for this report from the report source and convert to TypedData
            ZendeLia.TypedData td_Count = new ZendeLia.TypedData(ZendeLia.TypedData.Blank);
            ZendeLia.TypedData td_NumLT = new ZendeLia.TypedData(ZendeLia.TypedData.Blank);
            ZendeLia.TypedData td_PercLT = new ZendeLia.TypedData(ZendeLia.TypedData.Blank);
            ZendeLia.TypedData td_GT1 = new ZendeLia.TypedData(ZendeLia.TypedData.Blank);

            //Get the needed data
            bool bIsGT1 = false;
            bool bIsLT95 = false;

            DateTime dPNDateLT95 = DateTime.MinValue;
            DateTime dEPDateLT95 = DateTime.MinValue;
            DateTime dPNDateGT1 = DateTime.MinValue;
            DateTime dEPDateGT1 = DateTime.MinValue;

            string strValue = this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/CountOfLT95").InnerText;
            // The stored text, whether computed, converted or the default "0", is parsed back into
            // TypedData so it can be formatted with fixed decimal places below.
            td_Count = new ZendeLia.TypedData(strValue);

            strValue = this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/NumberLT95").InnerText;
            td_NumLT = new ZendeLia.TypedData(strValue);

            strValue = this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/PercentLT95").InnerText;
            td_PercLT = new ZendeLia.TypedData(strValue);

            strValue = this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/GT1Value").InnerText;
            td_GT1 = new ZendeLia.TypedData(strValue);

            strValue = this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/IsLT95").InnerText;
            // Same test as in the dialog code: only "1" sets a flag.
            bIsLT95 = strValue == "1" ? true : false;
            strValue = this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/IsGT1").InnerText;
            bIsGT1 = strValue == "1" ? true : false;

            strValue = this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/PNDateLT95").InnerText;
            if (!string.IsNullOrEmpty(strValue)) {
                // A failed parse leaves the date at DateTime.MinValue, which the branches below
                // treat as "no date" and print as an empty string.
                DateTime.TryParse(strValue, out dPNDateLT95);
            }

            strValue = this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/EPDateLT95").InnerText;
            if (!string.IsNullOrEmpty(strValue)) {
                DateTime.TryParse(strValue, out dEPDateLT95);
            }

            strValue = this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/PNDateGT1").InnerText;
            if (!string.IsNullOrEmpty(strValue)) {
                DateTime.TryParse(strValue, out dPNDateGT1);
            }

            strValue = this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/EPDateGT1").InnerText;
            if (!string.IsNullOrEmpty(strValue)) {
                DateTime.TryParse(strValue, out dEPDateGT1);
            }

            // Count and number print as whole numbers, and the percent with two decimals, so 5
            // prints as 5.00 under that setting.
            td_Count.DecimalPlaces = 0;
            td_NumLT.DecimalPlaces = 0;
            td_PercLT.DecimalPlaces = 2;

            // A blank count prints as empty text instead of a formatted blank value.
            variables.Add(new ZendeLia.LLDataItem("Count", td_Count.IsBlank() ? string.Empty : td_Count.ToString()));
            // With a count of zero there is nothing to measure against, so the number and percent
            // are printed empty whatever is stored for them.
            if (td_Count.Value == 0) {
                variables.Add(new ZendeLia.LLDataItem("NumLT", string.Empty));
                variables.Add(new ZendeLia.LLDataItem("PercLT", string.Empty));
            } else {
                variables.Add(new ZendeLia.LLDataItem("NumLT", td_NumLT.IsBlank() ? string.Empty : td_NumLT.ToString()));
                variables.Add(new ZendeLia.LLDataItem("PercLT", td_PercLT.IsBlank() ? string.Empty : td_PercLT.ToString()));
            }

            // Flags reach the template as numeric 1 or -1, and each section's two dates are sent
            // only when its flag is set.
            if (bIsLT95) {
                variables.Add(new ZendeLia.LLDataItem("IsLT95", "1", LlFieldType.Numeric));
                // The "_D" variables belong to the below-95 section, and the "_E" variables
                // further down to the greater-than section.
                if (dEPDateLT95 == DateTime.MinValue) {
                    variables.Add(new ZendeLia.LLDataItem("EPDDate_D", string.Empty, LlFieldType.Date_yyyyMMdd));
                } else {
                    variables.Add(new ZendeLia.LLDataItem("EPDDate_D", ZendeLia.DateTimeEx.ToYYYYMMDDHHMM(dEPDateLT95).Substring(0, 8), LlFieldType.Date_yyyyMMdd));
                }

                if (dPNDateLT95 == DateTime.MinValue) {
                    variables.Add(new ZendeLia.LLDataItem("PNDate_D", string.Empty, LlFieldType.Date_yyyyMMdd));
                } else {
                    variables.Add(new ZendeLia.LLDataItem("PNDate_D", ZendeLia.DateTimeEx.ToYYYYMMDDHHMM(dPNDateLT95).Substring(0, 8), LlFieldType.Date_yyyyMMdd));
                }
            } else {
                // With the flag off, both dates are sent empty so the template always finds every
                // variable defined.
                variables.Add(new ZendeLia.LLDataItem("IsLT95", "-1", LlFieldType.Numeric));
                variables.Add(new ZendeLia.LLDataItem("EPDDate_D", string.Empty, LlFieldType.Date_yyyyMMdd));
                variables.Add(new ZendeLia.LLDataItem("PNDate_D", string.Empty, LlFieldType.Date_yyyyMMdd));
            }

            // Same pattern for the greater-than section: "1" with its stored dates, or "-1" with
            // both dates empty.
            if (bIsGT1) {
                variables.Add(new ZendeLia.LLDataItem("IsGT1", "1", LlFieldType.Numeric));
                if (dEPDateGT1 == DateTime.MinValue) {
                    variables.Add(new ZendeLia.LLDataItem("EPDDate_E", string.Empty, LlFieldType.Date_yyyyMMdd));
                } else {
                    variables.Add(new ZendeLia.LLDataItem("EPDDate_E", ZendeLia.DateTimeEx.ToYYYYMMDDHHMM(dEPDateGT1).Substring(0, 8), LlFieldType.Date_yyyyMMdd));
                }

                if (dPNDateGT1 == DateTime.MinValue) {
                    variables.Add(new ZendeLia.LLDataItem("PNDate_E", string.Empty, LlFieldType.Date_yyyyMMdd));
                } else {
                    variables.Add(new ZendeLia.LLDataItem("PNDate_E", ZendeLia.DateTimeEx.ToYYYYMMDDHHMM(dPNDateGT1).Substring(0, 8), LlFieldType.Date_yyyyMMdd));
                }
            } else {
                variables.Add(new ZendeLia.LLDataItem("IsGT1", "-1", LlFieldType.Numeric));
                variables.Add(new ZendeLia.LLDataItem("EPDDate_E", string.Empty, LlFieldType.Date_yyyyMMdd));
                variables.Add(new ZendeLia.LLDataItem("PNDate_E", string.Empty, LlFieldType.Date_yyyyMMdd));
            }
            // Check values pass through unchanged as numeric text, so the template sees 1, -1 or,
            // for C2, 0.
            variables.Add(new ZendeLia.LLDataItem("Check_A", this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/CheckA").InnerText, LlFieldType.Numeric));
            variables.Add(new ZendeLia.LLDataItem("Check_B", this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/CheckB").InnerText, LlFieldType.Numeric));
            variables.Add(new ZendeLia.LLDataItem("Check_C1", this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/CheckC1").InnerText, LlFieldType.Numeric));
            variables.Add(new ZendeLia.LLDataItem("Check_C2", this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/CheckC2").InnerText, LlFieldType.Numeric));
            variables.Add(new ZendeLia.LLDataItem("Check_D", this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/CheckD").InnerText, LlFieldType.Numeric));
            variables.Add(new ZendeLia.LLDataItem("Check_E", this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/CheckE").InnerText, LlFieldType.Numeric));
            variables.Add(new ZendeLia.LLDataItem("Check_F", this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/CheckF").InnerText, LlFieldType.Numeric));
            variables.Add(new ZendeLia.LLDataItem("Check_G", this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/CheckG").InnerText, LlFieldType.Numeric));

            return variables;
        }

        /// <summary>
        /// Returns one new form built from the map, in line with VerifyFormsCount.
        /// </summary>
        public override List<Form> GetVerifyForms(ZendeLia.ReportMap Map) {
            return new List<Form>() { new frmFilterMonitoring(Map) };
        }

        /// <summary>
        /// Copies values from an older record collection into the current XML by fixed name pairs;
        /// each element changes only when both the element and the old record exist, otherwise it
        /// keeps its value, and the method returns true in every case.
        /// </summary>
        public override bool ConvertReport(string FacName, ZendeLia.RptSrcRecColl OldReportSource) {
            bool IsCurrentReportVersion = true;

            // The GeneralProperties block maps "_LTType", "tPercent", "tOffsetX" and "tOffsetY"
            // onto the type and page layout elements.
            XmlNode oGP = this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
            if (oGP != null) {
                XmlNode parent = oGP.SelectSingleNode("LessThanType");
                if (parent != null) {
                    // ContainsName is checked first so that GetRecByName is only called for a name
                    // the old source holds.
                    if (OldReportSource.ContainsName("_LTType")) {
                        parent.InnerText = OldReportSource.GetRecByName("_LTType").Value;
                    }
                }

                parent = oGP.SelectSingleNode("PageSizePercent");
                if (parent != null) {
                    if (OldReportSource.ContainsName("tPercent")) {
                        parent.InnerText = OldReportSource.GetRecByName("tPercent").Value;
                    }
                }

                parent = oGP.SelectSingleNode("PageXOffset");
                if (parent != null) {
                    if (OldReportSource.ContainsName("tOffsetX")) {
                        parent.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
                    }
                }

                parent = oGP.SelectSingleNode("PageYOffset");
                if (parent != null) {
                    if (OldReportSource.ContainsName("tOffsetY")) {
                        parent.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
                    }
                }
            }

            // The GeneralInformation block maps the old "t" records for system, facility, WSID,
            // plant and certificate numbers onto the matching elements.
            oGP = this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            if (oGP != null) {
                XmlNode parent = oGP.SelectSingleNode("SystemName");
                if (parent != null) {
                    if (OldReportSource.ContainsName("tSystemName")) {
                        parent.InnerText = OldReportSource.GetRecByName("tSystemName").Value;
                    }
                }

                parent = oGP.SelectSingleNode("FacilityName");
                if (parent != null) {
                    if (OldReportSource.ContainsName("tFacility")) {
                        parent.InnerText = OldReportSource.GetRecByName("tFacility").Value;
                    }
                }

                parent = oGP.SelectSingleNode("WSID");
                if (parent != null) {
                    if (OldReportSource.ContainsName("tWSID")) {
                        parent.InnerText = OldReportSource.GetRecByName("tWSID").Value;
                    }
                }

                parent = oGP.SelectSingleNode("PlantIDNUmber");
                if (parent != null) {
                    if (OldReportSource.ContainsName("tPlantNum")) {
                        parent.InnerText = OldReportSource.GetRecByName("tPlantNum").Value;
                    }
                }

                parent = oGP.SelectSingleNode("CertNumber");
                if (parent != null) {
                    if (OldReportSource.ContainsName("tCertNum")) {
                        parent.InnerText = OldReportSource.GetRecByName("tCertNum").Value;
                    }
                }

                // FacName takes the FacName argument of this method, not a record value, and it is
                // set only when the old source contains a "_Parameter" record.
                parent = oGP.SelectSingleNode("FacName");
                if (parent != null) {
                    if (OldReportSource.ContainsName("_Parameter")) {
                        parent.InnerText = FacName;
                    }
                }

                parent = oGP.SelectSingleNode("LocName");
                if (parent != null) {
                    if (OldReportSource.ContainsName("_Location")) {
                        parent.InnerText = OldReportSource.GetRecByName("_Location").Value;
                    }
                }

                parent = oGP.SelectSingleNode("ParName");
                if (parent != null) {
                    if (OldReportSource.ContainsName("_Parameter")) {
                        parent.InnerText = OldReportSource.GetRecByName("_Parameter").Value;
                    }
                }

            }

            // The Reporting block copies the old dates, counts, percent, flags and checks; old
            // date names end in "_D" for the below-95 section and in "_E" for the greater-than
            // section, in line with the print variable names.
            oGP = this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
            if (oGP != null) {
                XmlNode parent = oGP.SelectSingleNode("PNDateLT95");
                if (parent != null) {
                    if (OldReportSource.ContainsName("dPNDate_D")) {
                        parent.InnerText = OldReportSource.GetRecByName("dPNDate_D").Value;
                    }
                }

                parent = oGP.SelectSingleNode("EPDateLT95");
                if (parent != null) {
                    if (OldReportSource.ContainsName("dEPDDate_D")) {
                        parent.InnerText = OldReportSource.GetRecByName("dEPDDate_D").Value;
                    }
                }

                parent = oGP.SelectSingleNode("PNDateGT1");
                if (parent != null) {
                    if (OldReportSource.ContainsName("dPNDate_E")) {
                        parent.InnerText = OldReportSource.GetRecByName("dPNDate_E").Value;
                    }
                }

                parent = oGP.SelectSingleNode("EPDateGT1");
                if (parent != null) {
                    if (OldReportSource.ContainsName("dEPDDate_E")) {
                        parent.InnerText = OldReportSource.GetRecByName("dEPDDate_E").Value;
                    }
                }

                // The old flag value is copied as it is, while the print code treats only "1" as
                // set.
                parent = oGP.SelectSingleNode("IsLT95");
                if (parent != null) {
                    if (OldReportSource.ContainsName("nIsLT95")) {
                        parent.InnerText = OldReportSource.GetRecByName("nIsLT95").Value;
                    }
                }

                parent = oGP.SelectSingleNode("PercentLT95");
                if (parent != null) {
                    if (OldReportSource.ContainsName("tPercLT")) {
                        parent.InnerText = OldReportSource.GetRecByName("tPercLT").Value;
                    }
                }

                parent = oGP.SelectSingleNode("NumberLT95");
                if (parent != null) {
                    if (OldReportSource.ContainsName("tNumLT")) {
                        parent.InnerText = OldReportSource.GetRecByName("tNumLT").Value;
                    }
                }

                parent = oGP.SelectSingleNode("CountOfLT95");
                if (parent != null) {
                    if (OldReportSource.ContainsName("tCount")) {
                        parent.InnerText = OldReportSource.GetRecByName("tCount").Value;
                    }
                }

                parent = oGP.SelectSingleNode("IsGT1");
                if (parent != null) {
                    if (OldReportSource.ContainsName("nIsGT1")) {
                        parent.InnerText = OldReportSource.GetRecByName("nIsGT1").Value;
                    }
                }

                parent = oGP.SelectSingleNode("GT1Value");
                if (parent != null) {
                    if (OldReportSource.ContainsName("_NumGT1")) {
                        parent.InnerText = OldReportSource.GetRecByName("_NumGT1").Value;
                    }
                }

                // Old check values are copied without conversion into the same elements the dialog
                // and GetVariables read.
                parent = oGP.SelectSingleNode("CheckA");
                if (parent != null) {
                    if (OldReportSource.ContainsName("nCheck_A")) {
                        parent.InnerText = OldReportSource.GetRecByName("nCheck_A").Value;
                    }
                }

                parent = oGP.SelectSingleNode("CheckB");
                if (parent != null) {
                    if (OldReportSource.ContainsName("nCheck_B")) {
                        parent.InnerText = OldReportSource.GetRecByName("nCheck_B").Value;
                    }
                }

                parent = oGP.SelectSingleNode("CheckC1");
                if (parent != null) {
                    if (OldReportSource.ContainsName("nCheck_C1")) {
                        parent.InnerText = OldReportSource.GetRecByName("nCheck_C1").Value;
                    }
                }

                parent = oGP.SelectSingleNode("CheckC2");
                if (parent != null) {
                    if (OldReportSource.ContainsName("nCheck_C2")) {
                        parent.InnerText = OldReportSource.GetRecByName("nCheck_C2").Value;
                    }
                }

                parent = oGP.SelectSingleNode("CheckD");
                if (parent != null) {
                    if (OldReportSource.ContainsName("nCheck_D")) {
                        parent.InnerText = OldReportSource.GetRecByName("nCheck_D").Value;
                    }
                }

                parent = oGP.SelectSingleNode("CheckE");
                if (parent != null) {
                    if (OldReportSource.ContainsName("nCheck_E")) {
                        parent.InnerText = OldReportSource.GetRecByName("nCheck_E").Value;
                    }
                }

                parent = oGP.SelectSingleNode("CheckF");
                if (parent != null) {
                    if (OldReportSource.ContainsName("nCheck_F")) {
                        parent.InnerText = OldReportSource.GetRecByName("nCheck_F").Value;
                    }
                }

                parent = oGP.SelectSingleNode("CheckG");
                if (parent != null) {
                    if (OldReportSource.ContainsName("nCheck_G")) {
                        parent.InnerText = OldReportSource.GetRecByName("nCheck_G").Value;
                    }
                }
            }

            // Never changed above, so the caller always receives true.
            return IsCurrentReportVersion;
        }

    }
}
