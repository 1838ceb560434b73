/*
 * Builds a monthly report of fifteen daily columns, each bound to a facility, location and
 * parameter triple stored in an XML report source. GetNewReportSource creates that XML skeleton;
 * the setup dialogs, navigation regions and tooltips let the user edit each column; and
 * ConvertReport fills it from a legacy record collection. To print, GetReportMap first calls
 * GenerateData to load one daily array per column into the shared tda field. GetVariables then
 * supplies month-level summary values taken from column 1, and GetFields supplies one row per day.
 * DesignReport instead feeds the List & Label designer with the current month and placeholder
 * field values.
 */
using ZendeLia;
using CyvaRix.Properties;
using combit.ListLabel20;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
    public class rptSellaNex_WTP_B : baseReport
    {
        public override string ReportState { get => "IN"; }
        public override string ReportDesc { get => "SellaNex WTP Part B"; }
        public override string ReportGroup { get => ""; }
        /// <summary>
        /// Written into the Properties/Editor node of every new report source by
        /// GetNewReportSource.
        /// </summary>
        public override string ReportEditor { get => "rptSellaNex_WTP_B.dll"; }
        public override object ReportType { get => ReportTypeWater.SellaNex_WTP_B; }
        /// <summary>
        /// Also stored as text in Properties/ReleaseNumber when a new report source is built, so
        /// 2500 is what a fresh source records.
        /// </summary>
        public override int ReleaseNum { get => 2500; }
        public override bool IsCustom { get => false; }
        public override bool IsListStyle { get => false; }
        public override Size NavImageSize { get => new Size(400, 300); }
        public override byte[] GuidanceResource { get => Resources.Guidance; }
        public override Image NavImageResource { get => Resources.NavImage; }

        public rptSellaNex_WTP_B() : base() { }
        public rptSellaNex_WTP_B(bool InitListLabel) : base(InitListLabel) { }

        /// <summary>
        /// One daily data array per report column, with index 0 holding column C1 and index 14
        /// holding C15. The slots stay null until GenerateData runs. GetFields reads them for any
        /// real day position, so GenerateData must run first for the same month.
        /// </summary>
        private TypedDataArray[] tda = new TypedDataArray[15];
        public override List<object> GetSetupDialogs()
        {
            // The form class names here match the keys used by GetNavigationRegions and the
            // PageName cases in GetToolTip, so adding or renaming a dialog means changing all
            // three together.
            return new List<object> {
                new frmGeneralProperties(),
                new frmColumnGeneral1(), new frmColumnGeneral2(), new frmColumnGeneral3(), new frmColumnGeneral4(),
                new frmColumnGeneral5(), new frmColumnGeneral6(), new frmColumnGeneral7(), new frmColumnGeneral8(),
                new frmColumnGeneral9(), new frmColumnGeneral10(), new frmColumnGeneral11(), new frmColumnGeneral12(),
                new frmColumnGeneral13(), new frmColumnGeneral14(), new frmColumnGeneral15(),
            };
        }
        /// <summary>
        /// Maps each setup dialog to its clickable area on the navigation image, which is 400 by
        /// 300 per NavImageSize. The columns are adjacent vertical strips running left to right
        /// from x 33 to x 311, and each strip spans y 38 to 290 before the offset is added.
        /// </summary>
        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            // Offset the rects by this amount since the images have a catch-all
            // background region before these ones.
            int adj = 50;
            Dictionary<string, Rectangle[]> regions = new Dictionary<string, Rectangle[]>();

            // With adj at 50, column 1 covers x 33 to 66 and y 88 to 340. Each following strip
            // starts at the x where the previous one ended.
            regions.Add("frmColumnGeneral1", new Rectangle[] {
                RectangleFromPoints(new Point(33, 38 + adj), new Point(66, 290 + adj))
            });
            regions.Add("frmColumnGeneral2", new Rectangle[] {
                RectangleFromPoints(new Point(66, 38 + adj), new Point(80, 290 + adj))
            });
            regions.Add("frmColumnGeneral3", new Rectangle[] {
                RectangleFromPoints(new Point(80, 38 + adj), new Point(94, 290 + adj))
            });
            regions.Add("frmColumnGeneral4", new Rectangle[] {
                RectangleFromPoints(new Point(94, 38 + adj), new Point(108, 290 + adj))
            });
            regions.Add("frmColumnGeneral5", new Rectangle[] {
                RectangleFromPoints(new Point(108, 38 + adj), new Point(122, 290 + adj))
            });
            regions.Add("frmColumnGeneral6", new Rectangle[] {
                RectangleFromPoints(new Point(122, 38 + adj), new Point(139, 290 + adj))
            });
            regions.Add("frmColumnGeneral7", new Rectangle[] {
                RectangleFromPoints(new Point(139, 38 + adj), new Point(158, 290 + adj))
            });
            regions.Add("frmColumnGeneral8", new Rectangle[] {
                RectangleFromPoints(new Point(158, 38 + adj), new Point(176, 290 + adj))
            });
            regions.Add("frmColumnGeneral9", new Rectangle[] {
                RectangleFromPoints(new Point(176, 38 + adj), new Point(197, 290 + adj))
            });
            regions.Add("frmColumnGeneral10", new Rectangle[] {
                RectangleFromPoints(new Point(197, 38 + adj), new Point(224, 290 + adj))
            });
            regions.Add("frmColumnGeneral11", new Rectangle[] {
                RectangleFromPoints(new Point(224, 38 + adj), new Point(254, 290 + adj))
            });
            regions.Add("frmColumnGeneral12", new Rectangle[] {
                RectangleFromPoints(new Point(254, 38 + adj), new Point(269, 290 + adj))
            });
            regions.Add("frmColumnGeneral13", new Rectangle[] {
                RectangleFromPoints(new Point(269, 38 + adj), new Point(283, 290 + adj))
            });
            regions.Add("frmColumnGeneral14", new Rectangle[] {
                RectangleFromPoints(new Point(283, 38 + adj), new Point(297, 290 + adj))
            });
            regions.Add("frmColumnGeneral15", new Rectangle[] {
                RectangleFromPoints(new Point(297, 38 + adj), new Point(311, 290 + adj))
            });

            // Gen. Prop. is the background ("catch-all") so put it last
            regions.Add("frmGeneralProperties", new Rectangle[] {
                RectangleFromPoints(new Point(1, 1 + adj), new Point(399, 299 + adj))
            });
            return regions;
        }
        /// <summary>
        /// Returns a label for the hovered page. For column pages, the label is followed by that
        /// column's configured facility, location and parameter text. MousePosition is not used;
        /// only PageName selects the text.
        /// </summary>
        public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
        {
            // Starting from the raw page name means an unrecognised page shows that name
            // unchanged.
            string location = PageName;
            // Stays 0 for the general properties page and for unknown pages, which skips the XML
            // lookup further down.
            int whichColumn = 0;
            switch (PageName)
            {
                case "frmGeneralProperties":
                    location = "General Properties";
                    break;

                case "frmColumnGeneral1":
                    // Each column label ends in a newline so the configured source text appended
                    // below appears on its own line.
                    location = "Water Treated, 1000 gallons\n";
                    whichColumn = 1;
                    break;
                case "frmColumnGeneral2":
                    location = "Chemicals Used -- Pounds, Salt\n";
                    whichColumn = 2;
                    break;
                case "frmColumnGeneral3":
                    location = "Chemicals Used -- Pounds, Alum\n";
                    whichColumn = 3;
                    break;
                case "frmColumnGeneral4":
                    location = "Chemicals Used -- Pounds, Lime\n";
                    whichColumn = 4;
                    break;
                case "frmColumnGeneral5":
                    location = "Chemicals Used -- Pounds, Soda Ash\n";
                    whichColumn = 5;
                    break;
                case "frmColumnGeneral6":
                    location = "Chemicals Used -- Pounds, Carbon\n";
                    whichColumn = 6;
                    break;
                case "frmColumnGeneral7":
                    location = "Chemicals Used -- Pounds, Chlorine\n";
                    whichColumn = 7;
                    break;
                case "frmColumnGeneral8":
                    location = "Chemicals Used -- Pounds, Fluoride\n";
                    whichColumn = 8;
                    break;
                case "frmColumnGeneral9":
                    location = "Chemicals Used -- Pounds, Phosphate\n";
                    whichColumn = 9;
                    break;
                case "frmColumnGeneral10":
                    location = "Filters, Filter Run (hours)\n";
                    whichColumn = 10;
                    break;
                case "frmColumnGeneral11":
                    location = "Filters, Gallons per wash x 1000\n";
                    whichColumn = 11;
                    break;
                case "frmColumnGeneral12":
                    location = "Chlorine Residual, Plant Tap Free\n";
                    whichColumn = 12;
                    break;
                case "frmColumnGeneral13":
                    location = "Chlorine Residual, Plant Tap Total\n";
                    whichColumn = 13;
                    break;
                case "frmColumnGeneral14":
                    location = "Chlorine Residual, D.S. Free\n";
                    whichColumn = 14;
                    break;
                case "frmColumnGeneral15":
                    location = "Chlorine Residual, D.S. Total\n";
                    whichColumn = 15;
                    break;
            }


            // Without a report source, only the label is returned, with no source line.
            if (ReportSource != null)
            {
                if (whichColumn > 0)
                {
                    // For example, hovering over frmColumnGeneral7 reads CyvaRix/Data/C7 and
                    // yields the chlorine label followed by that column's text.
                    XmlNode col = ReportSource.SelectSingleNode($"CyvaRix/Data/C{whichColumn}");
                    if (col != null)
                    {
                        XmlNode fac = col.SelectSingleNode("FacName");
                        XmlNode loc = col.SelectSingleNode("LocName");
                        XmlNode par = col.SelectSingleNode("ParName");
                        // All three child nodes must exist. If any one is missing, or the whole
                        // column node is missing, "[blank]" is shown instead.
                        if (fac != null && loc != null && par != null)
                        {
                            string tt = new FLP(fac.InnerText, loc.InnerText, par.InnerText).ToString();
                            // A triple whose text form is empty or whitespace also shows as
                            // "[blank]".
                            location += (string.IsNullOrWhiteSpace(tt)) ? "[blank]" : tt;
                        }
                        else location += "[blank]";
                    }
                    else location += "[blank]";
                }
            }

            return location;
        }

        /// <summary>
        /// Builds the XML layout that every other member reads. Properties holds the report
        /// identity, Data/GeneralProperties holds page-wide settings, and Data/C1 through C15 each
        /// hold FacName, LocName, ParName and Decimal.
        /// </summary>
        public override XmlDocument GetNewReportSource()
        {
            XmlDocument xd = new XmlDocument();
            XmlNode root = xd.CreateElement("CyvaRix");

            #region Properties

            XmlNode properties = xd.CreateElement("Properties");

            // ReportType stores the description string, not the ReportType enum value.
            XmlNode curNode = xd.CreateElement("ReportType");
            curNode.InnerText = ReportDesc;
            properties.AppendChild(curNode);
            curNode = xd.CreateElement("ReleaseNumber");
            curNode.InnerText = ReleaseNum.ToString();
            properties.AppendChild(curNode);
            curNode = xd.CreateElement("Editor");
            curNode.InnerText = ReportEditor;
            properties.AppendChild(curNode);
            curNode = xd.CreateElement("Template");
            curNode.InnerText = "rptSellaNex_WTP_B.lst";
            properties.AppendChild(curNode);

            root.AppendChild(properties);

            #endregion
            #region Data

            XmlNode data = xd.CreateElement("Data");

            #region General Properties

            XmlNode gp = xd.CreateElement("GeneralProperties");
            XmlNode gpChild = xd.CreateElement("LessThanType");
            // Default less-than handling code. GenerateData and GetVariables pass this text to
            // ReportHelpers.GetGenericMethod.
            gpChild.InnerText = "0x0FFF0F3F";
            gp.AppendChild(gpChild);
            gpChild = xd.CreateElement("PageSizePercent");
            // Page scale and offsets start at 100 percent and no shift. ConvertReport may later
            // overwrite them from legacy records.
            gpChild.InnerText = "100";
            gp.AppendChild(gpChild);
            gpChild = xd.CreateElement("PageXOffset");
            gpChild.InnerText = "0";
            gp.AppendChild(gpChild);
            gpChild = xd.CreateElement("PageYOffset");
            gpChild.InnerText = "0";
            gp.AppendChild(gpChild);
            data.AppendChild(gp);

            #endregion General Properties

            // The column count of 15 must match the tda array size and the loops in GenerateData,
            // GetFields and ConvertReport.
            for (int i = 1; i <= 15; i++)
            {
                gp = xd.CreateElement($"C{i}");

                // The name nodes are created empty, so a new column has no source until the user
                // picks one. Decimal starts at 0 places.
                gp.AppendChild(xd.CreateElement("FacName"));
                gp.AppendChild(xd.CreateElement("LocName"));
                gp.AppendChild(xd.CreateElement("ParName"));
                gpChild = xd.CreateElement("Decimal");
                gpChild.InnerText = "0";
                gp.AppendChild(gpChild);

                data.AppendChild(gp);
            }
            
            root.AppendChild(data);
            #endregion Data

            // The root is attached only after all its children are built, so the returned document
            // is complete in one step.
            xd.AppendChild(root);
            return xd;
        }

        /// <summary>
        /// Opens the List &amp; Label designer on the template so the layout can be edited. It uses
        /// the current month as sample data.
        /// </summary>
        public override void DesignReport(IntPtr WindowHandle)
        {
            // GetVariables reads ReportSource directly, so designing without a source is skipped
            // rather than attempted.
            if (ReportSource == null) return;

            // The template is resolved as the lst folder beside the executable, plus the name from
            // GetTemplate.
            string template = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
            if (File.Exists(template))
            {
                try
                {
                    Application.UseWaitCursor = true;
                    Cursor.Current = Cursors.WaitCursor;
                    
                    // Add appropriate variables
                    LLDataItemCollection vars = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
                    AddVariablesToLL(vars, LL);

                    // Add appropriate fields
                    LLDataItemCollection flds = GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), 0);
                    AddFieldsToLL(flds, LL);

                    ((ListLabel)LL).Core.LlDefineLayout(WindowHandle, $"Operator10{'\xAE'} Reporting - {ReportDesc}", LlProject.List, template);

                    // The cursor is reset here and again in the catch block, so it is restored
                    // whether the designer closes normally or throws.
                    Cursor.Current = Cursors.Default;
                    Application.UseWaitCursor = false;
                }
                catch (Exception e)
                {
                    Cursor.Current = Cursors.Default;
                    Application.UseWaitCursor = false;

                    // If the report is cancelled (by user or otherwise) ensure that the LL project is aborted
                    if (e is LL_User_Aborted_Exception) { ((ListLabel)LL).Core.LlPrintAbort(); }
                    // Aborts, license violations and missing entry points are not shown to the
                    // user. Any other error is shown with the template path, written using forward
                    // slashes.
                    if (!(e is LL_User_Aborted_Exception) && !(e is LL_LicenseViolation_Exception) && !(e is EntryPointNotFoundException))
                        ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, template.Replace('\\', '/')), e);
                }
                finally
                {
                    // The designer's side files share the template's base name and differ only by
                    // extension. They are removed after every attempt; File.Delete does not throw
                    // when a file is absent.
                    File.Delete(Path.ChangeExtension(template, ".~lst"));
                    File.Delete(Path.ChangeExtension(template, ".lsp"));
                    File.Delete(Path.ChangeExtension(template, ".lsv"));
                    File.Delete(Path.ChangeExtension(template, ".ll"));
                }
            }
            else
            {
                // A missing template is both logged with a timestamp and shown to the user.
                ErrorHandler.WriteError($"{DateTime.Now}\tCannot print report, template file not found: {template}");
                ErrorHandler.Show($"Cannot find the template file: {template}", "Cannot Print Report", null);
            }
        }
        /// <summary>
        /// Produces the printable map for one month. It always has 31 field rows, so the template's
        /// table size never changes.
        /// </summary>
        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            ReportMap map = new ReportMap(ReportName);

            if (ReportSource != null)
            {
                // Any date in the month is normalised to its first day. A default date means the
                // current month. A default print date becomes today.
                ReportDate = (ReportDate == default(DateTime)) ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
                PrintDate = (PrintDate == default(DateTime)) ? DateTime.Today : PrintDate;

                // Any exception below is logged and swallowed, so a failure returns the map with
                // whatever was added before the error.
                try
                {
                    string template = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                    map.SetLSTPath(template);

                    // Add variables (those that must not be printed in the cells)
                    map.AddVariables(GetVariables(ReportDate, PrintDate));

                    // Get data (do as many queries as possible at once instead of 31+ queries per parameter)
                    this.GenerateData(ReportDate);

                    // Fields -- extra rows MUST be blank
                    // Find the days in the month and add each day
                    for (int i = 1; i <= 31; i++)
                    {
                        if (i > DateTimeEx.LengthOfMonth(ReportDate))
                            map.AddFieldsRow(GetFields(ReportDate, -1));
                        else
                            map.AddFieldsRow(GetFields(ReportDate, i));
                    }
                }
                catch (Exception e)
                {
                    ErrorHandler.WriteError($"Error in rptSellaNex_WTP_B::GetReportMap() - {e.ToString()}");
                }
            }
           
            return map;
        }

        #region Helpers
        /// <summary>
        /// Loads daily values for each of the 15 columns into tda, one query per column for the
        /// whole month. A missing FacName, LocName, ParName or LessThanType node makes InnerText
        /// throw here, and GetReportMap catches that.
        /// </summary>
        private void GenerateData(DateTime ReportDate)
        {
            for (int i = 1; i <= 15; i++)
            {
                string fac = ReportSource.SelectSingleNode($"CyvaRix/Data/C{i}/FacName").InnerText;
                string loc = ReportSource.SelectSingleNode($"CyvaRix/Data/C{i}/LocName").InnerText;
                string par = ReportSource.SelectSingleNode($"CyvaRix/Data/C{i}/ParName").InnerText;
                // The less-than setting is shared by all columns, so every array handles
                // below-limit values the same way.
                TypedData.GenericMethod ltm = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);
                dataFormula.Context ctx = new dataFormula.Context(
                    fac, loc, par, ReportDate, ltm
                );
                // PriorTo is set to the first day of the next month, so the range ends after the
                // report month's last day.
                ctx.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
                tda[i - 1] = new TypedDataArray(dataData.Range.Daily, ctx, false, false);
            }
        }
        #endregion Helpers

        /// <summary>
        /// Supplies the month-level values. ReportDate and PrintDate are always added; AvgDaily,
        /// MaxDay, MinDay and TotalGal are computed from column 1 only. ReportSource must be
        /// non-null, because it is read without a check.
        /// </summary>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            LLDataItemCollection vars = new LLDataItemCollection(LLDataItemCollectionType.Variables);
            DateTime d = new DateTime(ReportDate.Year, ReportDate.Month, 1);    // FIRST of Report Date's month!

            // Only the first eight characters of the formatted stamp are kept, and both dates are
            // passed with the same field type code.
            vars.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(d).Substring(0, 8), (LlFieldType)67108871));
            vars.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), (LlFieldType)67108871));

            // Summary info -- total flow for month and average daily flow & max/min day.
            // Can be empty if Column 1 is not a flow.

            string locName = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/C1/FacName");
            string locID = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/C1/LocName");
            string paramCode = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/C1/ParName");

            FLP lp = new FLP(locName, locID, paramCode);
            
            // When column 1 does not name a valid source, the else branch still adds all four
            // summary variables as empty strings, so the template always finds them.
            if (dataLP.IsValidLP(locName, locID, paramCode))
            {
                TypedData.GenericMethod ltm = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);
                dataFormula.Context cont = new dataFormula.Context(locName, locID, paramCode, d, ltm);

                TypedData tdata = TypedData.Blank;

                // AQ is always in allmgd -- display in gallons
                tdata = dataFormula.GetValue("mul(m_avg(lp(~,~),0,0,0,0),if(isflow(lp(~,~)),mul(lp(!,~),1000000),1))", cont, true, false);
                // Summary values are always shown as whole numbers, whatever Decimal is set for
                // column 1.
                tdata.DecimalPlaces = 0;
                vars.Add(new LLDataItem("AvgDaily", (tdata.IsBlank()) ? "" : tdata.ToString()));

                tdata = dataFormula.GetValue("mul(m_max(lp(~,~),0,0,0,0),if(isflow(lp(~,~)),mul(lp(!,~),1000000),1))", cont, true, false);
                tdata.DecimalPlaces = 0;
                vars.Add(new LLDataItem("MaxDay", (tdata.IsBlank()) ? "" : tdata.ToString()));

                tdata = dataFormula.GetValue("mul(m_min(lp(~,~),0,0,0,0),if(isflow(lp(~,~)),mul(lp(!,~),1000000),1))", cont, true, false);
                tdata.DecimalPlaces = 0;
                vars.Add(new LLDataItem("MinDay", (tdata.IsBlank()) ? "" : tdata.ToString()));

                // TotalGal uses a monthly sum rather than a daily statistic, with the same flow
                // scaling as the three values above.
                tdata = dataFormula.GetValue("mul(m_sum(lp(~,~),0),if(isflow(lp(~,~)),mul(lp(!,~),1000000),1))", cont, true, false);
                tdata.DecimalPlaces = 0;
                vars.Add(new LLDataItem("TotalGal", (tdata.IsBlank()) ? "" : tdata.ToString()));
            }
            else
            {
                vars.Add(new LLDataItem("AvgDaily", ""));
                vars.Add(new LLDataItem("MaxDay", ""));
                vars.Add(new LLDataItem("MinDay", ""));
                vars.Add(new LLDataItem("TotalGal", ""));
            }

            return vars;
        }
        /// <summary>
        /// Builds one row of column fields. Position -1 gives a padding row of empty strings, 0
        /// gives a design sample of "0" in each column, and 1 to 31 gives real values for that day.
        /// A real Position must be a valid day in ReportDate's month, or the DateTime constructor
        /// throws.
        /// </summary>
        public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            LLDataItemCollection fields = new LLDataItemCollection(LLDataItemCollectionType.Fields);
            if (Position == -1)
            {
                for (int i = 1; i <= 15; i++)
                    fields.Add(new LLDataItem($"C{i}.Daily", ""));}
            else if (Position == 0)
            {
                for (int i = 1; i <= 15; i++)
                    fields.Add(new LLDataItem($"C{i}.Daily", "0"));
            }
            else
            {
                DateTime d = new DateTime(ReportDate.Year, ReportDate.Month, Position);
                for (int i = 1; i <= 15; i++)
                {
                    string deci = ReportSource.SelectNodeTextOrReportError($"CyvaRix/Data/C{i}/Decimal");
                    // A missing or non-numeric Decimal setting falls back to 0 places.
                    if (!int.TryParse(deci, out int decimals)) { decimals = 0; }

                    // Takes the first entry whose source day matches the row. A day with no entry
                    // produces an empty cell through the else branch.
                    TypedData td = tda[i - 1].FirstOrDefault(x => x.Source.DateTime.Day == Position);
                    if (td != null)
                    {
                        // Column 1 (Water Treated) and 11 (Gal/Wash) must be in 1000s
                        if ((i == 1 || i == 11) && !td.IsBlank())
                        {
                            string fac = ReportSource.SelectNodeTextOrReportError($"CyvaRix/Data/C{i}/FacName");
                            string loc = ReportSource.SelectNodeTextOrReportError($"CyvaRix/Data/C{i}/LocName");
                            string par = ReportSource.SelectNodeTextOrReportError($"CyvaRix/Data/C{i}/ParName");
                            // A flow value in column 1 or 11 is scaled up by 1000; for example,
                            // 2.5 becomes 2500 before formatting. Non-flow sources in these
                            // columns are left as they are.
                            if (new FLP(fac, loc, par).IsFlow()) { td = new TypedData(td.Value * 1000); }
                        }

                        // Decimal places are applied after any scaling, so they count from the
                        // scaled value.
                        td.DecimalPlaces = decimals;
                        fields.Add(new LLDataItem($"C{i}.Daily", (td.IsBlank()) ? string.Empty : td.ToString()));
                    }
                    else { fields.Add(new LLDataItem($"C{i}.Daily", string.Empty)); }
                }
            }

            return fields;
        }
        /// <summary>
        /// Copies settings from a legacy record collection into the current XML source. An XML node
        /// is only overwritten when both the node and the matching legacy record exist. The method
        /// returns true in every path.
        /// </summary>
        public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
        {
            bool retVal = true;
            // Legacy names map to nodes as follows: _LTType to LessThanType, tPercent to
            // PageSizePercent, tOffsetX to PageXOffset and tOffsetY to PageYOffset.
            XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
            if (node != null)
            {
                XmlNode cNode = node.SelectSingleNode("LessThanType");
                if (cNode != null && OldReportSource.ContainsName("_LTType"))
                    cNode.InnerText = OldReportSource.GetRecByName("_LTType").Value;

                cNode = node.SelectSingleNode("PageSizePercent");
                if (cNode != null && OldReportSource.ContainsName("tPercent"))
                    cNode.InnerText = OldReportSource.GetRecByName("tPercent").Value;

                cNode = node.SelectSingleNode("PageXOffset");
                if (cNode != null && OldReportSource.ContainsName("tOffsetX"))
                    cNode.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;

                cNode = node.SelectSingleNode("PageYOffset");
                if (cNode != null && OldReportSource.ContainsName("tOffsetY"))
                    cNode.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
            }

            for (int i = 1; i <= 15; i++)
            {
                node = ReportSource.SelectSingleNode($"CyvaRix/Data/C{i}");
                if (node != null)
                {
                    // Location and parameter default to empty when the legacy record lacks them.
                    // This then leaves the column at the default FLP in the stricter cases below.
                    string loc = "";
                    string par = "";
                    string name;

                    name = $"_C{i}.Location";
                    if (OldReportSource.ContainsName(name)) { loc = OldReportSource.GetRecByName(name).Value; }

                    name = $"_C{i}.Parameter";
                    if (OldReportSource.ContainsName(name)) { par = OldReportSource.GetRecByName(name).Value; }

                    FLP flp = new FLP();

                    // How much of the triple is kept depends on the list type. Facility keeps only
                    // FacName, Location needs FacName and loc, and other types need all three
                    // parts; otherwise the default FLP is used.
                    switch (ListType)
                    {
                        case ReportListType.Facility:
                            if (!string.IsNullOrEmpty(FacName))
                                flp = new FLP(FacName, "", "");
                            break;

                        case ReportListType.Location:
                            if (!string.IsNullOrEmpty(FacName) && !string.IsNullOrEmpty(loc))
                                flp = new FLP(FacName, loc, "");
                            break;

                        default:
                            if (!string.IsNullOrEmpty(FacName) && !string.IsNullOrEmpty(loc) && !string.IsNullOrEmpty(par))
                                flp = new FLP(FacName, loc, par);
                            break;
                    }

                    // The name nodes are always overwritten from flp, including with the default
                    // FLP's values when the needed parts were missing.
                    XmlNode child = node.SelectSingleNode("FacName");
                    if (child != null) { child.InnerText = flp.FacName; }

                    child = node.SelectSingleNode("LocName");
                    if (child != null) { child.InnerText = flp.LocName; }

                    child = node.SelectSingleNode("ParName");
                    if (child != null) { child.InnerText = flp.ParName; }

                    child = node.SelectSingleNode("Decimal");
                    name = $"_C{i}.Format";
                    // Decimal changes only when a _Ci.Format record exists. An empty format resets
                    // Decimal to 0; otherwise it is filtered through RemoveAllExcept with the ten
                    // digit characters, which GetFields later parses as an integer.
                    if (child != null && OldReportSource.ContainsName(name))
                    {
                        string format = OldReportSource.GetRecByName(name).Value;
                        if (!string.IsNullOrEmpty(format))
                            child.InnerText = format.RemoveAllExcept("0123456789".ToCharArray());
                        else
                            child.InnerText = "0";
                    }
                }
            }

            return retVal;
        }
    }
}
