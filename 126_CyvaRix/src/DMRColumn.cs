using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using combit.ListLabel20;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// What the list-style DMR reports written for 126, 130 and 134 share: their map (one field row per
    /// Section) and the printed sample of one DMR value column of a Section for the month asked, computed as the
    /// DMR siblings (051 rptNewJerseyDMR, 109 rpt3320DMR) compute theirs: the named reporting formula
    /// over the Months period, on the F:L:P's values. Also linked by 130 and 134.
    /// </summary>
    internal static class DMRColumn
    {
        /// <summary> The report's map for the month: its variables and one field row per Section (one blank row where there is none). </summary>
        internal static ReportMap Map(baseReport Report, DateTime ReportDate, DateTime PrintDate)
        {
            ReportMap aReportMap = new ReportMap(Report.ReportName);
            if (Report.ReportSource != null)
            {
                // A MinValue report date means the current month; any other date is moved to the first of its month.
                ReportDate = ReportDate == DateTime.MinValue ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
                PrintDate = PrintDate == DateTime.MinValue ? DateTime.Today : PrintDate;
                try
                {
                    aReportMap.SetLSTPath(Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), Report.GetTemplate()));
                    aReportMap.AddVariables(Report.GetVariables(ReportDate, PrintDate));
                    int numSections = Math.Max(1, Report.ReportSource.SelectNodes("CyvaRix/Data/Sections/Section").Count);
                    for (int i = 0; i < numSections; i++)
                        aReportMap.AddFieldsRow(Report.GetFields(ReportDate, i));
                }
                catch (Exception e)
                {
                    ErrorHandler.WriteError(String.Format("Error in {0}::GetReportMap() - {1}", Report.GetType().Name, e.ToString()));
                }
            }
            return aReportMap;
        }

        /// <summary> The text of a node under Section[Position]; empty for every name where there is no such Section. </summary>
        internal static Func<string, string> Section(XmlDocument ReportSource, int Position)
        {
            XmlNodeList sections = ReportSource.SelectNodes("CyvaRix/Data/Sections/Section");
            XmlNode section = Position < sections.Count ? sections[Position] : null;
            return name => section == null ? String.Empty : section.SelectNodeTextOrReportError(name);
        }

        /// <param name="CalcType">"1" kg/day, "2" g/day, "3" lbs/day; anything else is the value itself.</param>
        /// <param name="Decimal">Decimal places of the result; a negative number keeps the parameter's.</param>
        /// <returns>The value; NoDataText where there is none (or no formula); LessThanText under LessThan.</returns>
        internal static string Sample(string Formula, string CalcType, string FacName, string LocName, string ParName, DateTime ReportDate,
                                      string Months, string Permit, int Decimal, string NoDataText, string LessThan, string LessThanText)
        {
            // A row without a valid F:L:P prints blank, as the siblings' rows do.
            if (!dataLP.IsValidLP(FacName, LocName, ParName))
                return String.Empty;
            if (String.IsNullOrEmpty(Formula))
                return NoDataText;
            // A period of more than one month is passed to the formulas as a multiple of 256.
            int months;
            int.TryParse(Months, out months);
            string type = CalcType == "1" ? "##" : CalcType == "2" ? "&&" : CalcType == "3" ? "@@" : String.Empty;
            TypedData value = dataFormula.GetValue(ReportingFormula.GetFormula(ReportingFormula.FormulaType.Formula, Formula, FacName, type,
                                  (months > 1 ? months * 256 : 0).ToString(), dataParameter.IsFecal(ParName) ? "1" : "0", "256", Permit, String.Empty),
                                  new dataFormula.Context(FacName, LocName, ParName, ReportDate, TypedData.GenericMethod.Default), true, false);
            if (Decimal >= 0)
                value.DecimalPlaces = Decimal;
            if (value.IsBlank())
                return NoDataText;
            if (!String.IsNullOrEmpty(LessThan) && value < new TypedData(LessThan))
                return LessThanText;
            return value.ToString();
        }

        /// <summary> The report's template opened in the List &amp; Label designer with its variables for this month (DesignReport). </summary>
        internal static void Design(baseReport Report, IntPtr WindowHandle)
        {
            if (Report.ReportSource == null)
                return;
            string LSTPath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), Report.GetTemplate());
            if (!File.Exists(LSTPath))
            {
                ErrorHandler.WriteError(String.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, LSTPath));
                ErrorHandler.Show(String.Format("Cannot find the template file: {0}", LSTPath), "Cannot Print Report");
                return;
            }
            try
            {
                Report.AddVariablesToLL(Report.GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today), Report.LL);
                Report.LL.Core.LlDefineLayout(WindowHandle, String.Format("Operator10® Reporting - {0}", Report.ReportDesc), LlProject.List, LSTPath);
            }
            catch (Exception e)
            {
                if (e is LL_User_Aborted_Exception)
                    Report.LL.Core.LlPrintAbort();
                if (!(e is LL_User_Aborted_Exception) && !(e is LL_LicenseViolation_Exception) && !(e is EntryPointNotFoundException))
                    ErrorHandler.Show(String.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, LSTPath.Replace('\\', '/')), e);
            }
            finally
            {
                File.Delete(Path.ChangeExtension(LSTPath, ".~lst"));
                File.Delete(Path.ChangeExtension(LSTPath, ".lsp"));
                File.Delete(Path.ChangeExtension(LSTPath, ".lsv"));
                File.Delete(Path.ChangeExtension(LSTPath, ".ll"));
            }
        }

        /// <summary> The caption of a setup page (Pages: the page's form name, then its caption); the name where none is listed. </summary>
        internal static string ToolTip(string[][] Pages, string PageName)
        {
            foreach (string[] page in Pages)
                if (page[0] == PageName)
                    return page[1];
            return PageName;
        }
    }
}
