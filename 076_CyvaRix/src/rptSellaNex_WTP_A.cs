/*
 * Defines a monthly report of daily values in fifteen columns, each bound in an XML report source
 * to a facility, location and parameter name, and rendered through ListLabel. GetNewReportSource
 * builds that XML, ConvertReport fills it from an older record collection, and the setup dialogs,
 * navigation regions and tooltips let a user edit each section. For printing, GetReportMap calls
 * GenerateData to load one daily data array per column into the shared tda field, then asks
 * GetFields for 31 rows, one per day of the month. DesignReport opens the template designer with
 * placeholder fields instead, so it needs no loaded data.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Linq;

using combit.ListLabel20;
using ZendeLia;
using static ZendeLia.dataFormula;
using ZendeLia.SharedResources;
using System.Drawing;
using System.Windows.Forms;
using CyvaRix.Properties;

namespace CyvaRix
{
    public class rptSellaNex_WTP_A : baseReport
    {
        /************************************************************************/
        #region Report Settings
        public override string ReportState { get { return "IN"; } }
        public override string ReportDesc { get { return "SellaNex WTP Part A"; } }
        public override string ReportGroup { get { return ""; } }
        public override string ReportEditor { get { return "rptSellaNex_WTP_A.dll"; } }

        /// <summary>
        /// Identifies this report within the water report types, while the release number below is
        /// also written into every new report source's Properties block.
        /// </summary>
        public override object ReportType { get { return ReportTypeWater.SellaNex_WTP_A; } }
        public override int ReleaseNum { get { return 2500; } }
        public override bool IsCustom { get { return false; } }
        public override bool IsListStyle { get { return false; } }

        /// <summary>
        /// Size of the navigation image; GetNavigationRegions lays its clickable rectangles out
        /// within this 300 by 400 area.
        /// </summary>
        public override System.Drawing.Size NavImageSize { get { return new System.Drawing.Size(300, 400); } }

        public override byte[] GuidanceResource { get { return Resources.Guidance; } }
        public override Image NavImageResource { get { return Resources.NavImage; } }
        /************************************************************************/
        #endregion
        /************************************************************************/

        TypedDataArray[] tda = new TypedDataArray[15];

        /// <summary>
        /// The flag is handed to the base constructor, which decides whether the ListLabel engine
        /// is set up for this instance.
        /// </summary>
        public rptSellaNex_WTP_A() : base() { }
        public rptSellaNex_WTP_A(bool InitListLabel) : base(InitListLabel) { }

        /// <summary>
        /// The order here is the order of the setup pages: general properties, general information,
        /// then one page per column, numbered 1 to 15 to match the C1 to C15 nodes of the report
        /// source.
        /// </summary>
        public override List<object> GetSetupDialogs()
        {
            return new List<object>()
            {
                new frmGeneralProperties(),
                new frmGeneralInformation(),
                new frmColumnGeneral1(),
                new frmColumnGeneral2(),
                new frmColumnGeneral3(),
                new frmColumnGeneral4(),
                new frmColumnGeneral5(),
                new frmColumnGeneral6(),
                new frmColumnGeneral7(),
                new frmColumnGeneral8(),
                new frmColumnGeneral9(),
                new frmColumnGeneral10(),
                new frmColumnGeneral11(),
                new frmColumnGeneral12(),
                new frmColumnGeneral13(),
                new frmColumnGeneral14(),
                new frmColumnGeneral15()
            };
        }
        /// <summary>
        /// Maps each setup page name to the area of the navigation image that opens it; the keys
        /// must match the page names handled in GetToolTip.
        /// </summary>
        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            // Every x coordinate is shifted right by 50, so column 1's strip spans x 75 to 90 and
            // column 15's spans 327 to 338.
            var org = new Point((50), 0);

            var dict = new Dictionary<string, Rectangle[]>();
            dict.Add("frmGeneralInformation", new Rectangle[] { RectangleFromPoints(new Point(12 + org.X, 47), new Point(284 + org.X, 83)) });
            // Columns 1 to 14 are adjacent vertical strips from y 110 to 375, each starting where
            // the previous one ends.
            dict.Add("frmColumnGeneral1", new Rectangle[] { RectangleFromPoints(new Point(25 + org.X, 110), new Point(40 + org.X, 375)) });
            dict.Add("frmColumnGeneral2", new Rectangle[] { RectangleFromPoints(new Point(40 + org.X, 110), new Point(60 + org.X, 375)) });
            dict.Add("frmColumnGeneral3", new Rectangle[] { RectangleFromPoints(new Point(60 + org.X, 110), new Point(75 + org.X, 375)) });
            dict.Add("frmColumnGeneral4", new Rectangle[] { RectangleFromPoints(new Point(75 + org.X, 110), new Point(94 + org.X, 375)) });
            dict.Add("frmColumnGeneral5", new Rectangle[] { RectangleFromPoints(new Point(94 + org.X, 110), new Point(110 + org.X, 375)) });
            dict.Add("frmColumnGeneral6", new Rectangle[] { RectangleFromPoints(new Point(110 + org.X, 110), new Point(129 + org.X, 375)) });
            dict.Add("frmColumnGeneral7", new Rectangle[] { RectangleFromPoints(new Point(129 + org.X, 110), new Point(144 + org.X, 375)) });
            dict.Add("frmColumnGeneral8", new Rectangle[] { RectangleFromPoints(new Point(144 + org.X, 110), new Point(163 + org.X, 375)) });
            dict.Add("frmColumnGeneral9", new Rectangle[] { RectangleFromPoints(new Point(163 + org.X, 110), new Point(179 + org.X, 375)) });
            dict.Add("frmColumnGeneral10", new Rectangle[] { RectangleFromPoints(new Point(179 + org.X, 110), new Point(197 + org.X, 375)) });
            dict.Add("frmColumnGeneral11", new Rectangle[] { RectangleFromPoints(new Point(197 + org.X, 110), new Point(214 + org.X, 375)) });
            dict.Add("frmColumnGeneral12", new Rectangle[] { RectangleFromPoints(new Point(214 + org.X, 110), new Point(233 + org.X, 375)) });
            dict.Add("frmColumnGeneral13", new Rectangle[] { RectangleFromPoints(new Point(233 + org.X, 110), new Point(256 + org.X, 375)) });
            dict.Add("frmColumnGeneral14", new Rectangle[] { RectangleFromPoints(new Point(256 + org.X, 110), new Point(277 + org.X, 375)) });
            // Column 15 starts higher, at y 96, than the other columns.
            dict.Add("frmColumnGeneral15", new Rectangle[] { RectangleFromPoints(new Point(277 + org.X, 96), new Point(288 + org.X, 375)) });
            // General properties covers nearly the whole image; the smaller regions above overlap
            // it.
            dict.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(1 + org.X, 1), new Point(299 + org.X, 399)) });

            return dict;
        }
        /// <summary>
        /// Builds the hover text for a navigation page: a fixed label, and for column pages the
        /// facility, location and parameter currently stored for that column.
        /// </summary>
        public override string GetToolTip(XmlDocument ReportSource, string PageName, System.Drawing.Point MousePosition)
        {
            // An unrecognised page name falls through the switch, leaves cidx at 0 and is returned
            // unchanged as the tip.
            string tip = string.Empty + PageName;
            // Column number of the hovered page; it selects the C1 to C15 node, and 0 means the
            // page is not a column.
            int cidx = 0;

            switch (PageName)
            {
                case "frmGeneralProperties": tip = string.Empty + "General Properties"; break;
                case "frmGeneralInformation": tip = string.Empty + "General Information"; break;
                case "frmColumnGeneral1": tip = string.Empty + "Turbidity, Raw\n"; cidx = 1; break;
                case "frmColumnGeneral2": tip = string.Empty + "Turbidity, Finished\n"; cidx = 2; break;
                case "frmColumnGeneral3": tip = string.Empty + "Alkalinity, Raw\n"; cidx = 3; break;
                case "frmColumnGeneral4": tip = string.Empty + "Alkalinity, Finished\n"; cidx = 4; break;
                case "frmColumnGeneral5": tip = string.Empty + "pH, Raw\n"; cidx = 5; break;
                case "frmColumnGeneral6": tip = string.Empty + "pH, Finished\n"; cidx = 6; break;
                case "frmColumnGeneral7": tip = string.Empty + "Hardness, Raw\n"; cidx = 7; break;
                case "frmColumnGeneral8": tip = string.Empty + "Hardness, Finished\n"; cidx = 8; break;
                case "frmColumnGeneral9": tip = string.Empty + "Iron, Raw\n"; cidx = 9; break;
                case "frmColumnGeneral10": tip = string.Empty + "Iron, Finished\n"; cidx = 10; break;
                case "frmColumnGeneral11": tip = string.Empty + "Manganese, Raw\n"; cidx = 11; break;
                case "frmColumnGeneral12": tip = string.Empty + "Manganese, Finished\n"; cidx = 12; break;
                case "frmColumnGeneral13": tip = string.Empty + "Phosphate, Finished\n"; cidx = 13; break;
                case "frmColumnGeneral14": tip = string.Empty + "Fluoride, Finished\n"; cidx = 14; break;
                // Column 15 carries its own headers (Header1 and Header2 in the report source), so
                // its label is only "User Defined".
                case "frmColumnGeneral15":
                    tip = string.Empty + "User Defined\n";
                    cidx = 15;
                    break;
            }

            // Column details are added only when a source exists; for example "frmColumnGeneral3"
            // with no C3 node yields "Alkalinity, Raw\n[blank]".
            if ((ReportSource != null) && (cidx > 0))
            {
                var node = ReportSource.SelectSingleNode("CyvaRix/Data/C" + cidx.ToString());

                if (node != null)
                {
                    var nFacName = node.SelectSingleNode("FacName");
                    var nLocName = node.SelectSingleNode("LocName");
                    var nParName = node.SelectSingleNode("ParName");

                    // All three name nodes must exist; if any is missing the tip shows "[blank]"
                    // rather than a partial name.
                    if (nFacName != null && nLocName != null && nParName != null)
                    {
                        var sFLP = new FLP(nFacName.InnerText, nLocName.InnerText, nParName.InnerText).ToString();
                        // A name that formats to whitespace is shown as "[blank]" as well, so
                        // every column tip ends with either the names or that marker.
                        tip += string.IsNullOrWhiteSpace(sFLP) ? "[blank]" : sFLP;
                    }
                    else
                    {
                        tip += "[blank]";
                    }
                }
                else
                {
                    tip += "[blank]";
                }
            }

            return tip;
        }

        /// <summary>
        /// Creates the default XML for a new report; every element name here is one that
        /// GetToolTip, GenerateData, GetVariables, GetFields and ConvertReport look up by path, so
        /// renaming one breaks those lookups.
        /// </summary>
        public override XmlDocument GetNewReportSource()
        {
            var doc = new XmlDocument();

            var root = doc.CreateElement("CyvaRix");
            var node = doc.CreateElement("Properties");
            var child = doc.CreateElement("ReportType"); child.InnerText = ReportDesc; node.AppendChild(child);
            child = doc.CreateElement("ReleaseNumber"); child.InnerText = ReleaseNum.ToString(); node.AppendChild(child);
            child = doc.CreateElement("Editor"); child.InnerText = ReportEditor; node.AppendChild(child);
            // Template file name; DesignReport and GetReportMap look the template up in the "lst"
            // folder beside the executable through GetTemplate.
            child = doc.CreateElement("Template"); child.InnerText = @"rptSellaNex_WTP_A.lst"; node.AppendChild(child);
            root.AppendChild(node);

            node = doc.CreateElement("Data");

            XmlNode parNode = doc.CreateElement("GeneralProperties");
            // GenerateData passes this text to ReportHelpers.GetGenericMethod to pick the method
            // used for every column's data context.
            XmlNode cNode = doc.CreateElement("LessThanType"); cNode.InnerText = "0x0FFF0F3F"; parNode.AppendChild(cNode);
            cNode = doc.CreateElement("PageSizePercent"); cNode.InnerText = "100"; parNode.AppendChild(cNode);
            cNode = doc.CreateElement("PageXOffset"); cNode.InnerText = "0"; parNode.AppendChild(cNode);
            cNode = doc.CreateElement("PageYOffset"); cNode.InnerText = "0"; parNode.AppendChild(cNode);
            node.AppendChild(parNode);

            parNode = doc.CreateElement("GeneralInformation");
            parNode.AppendChild(doc.CreateElement("SystemName"));
            parNode.AppendChild(doc.CreateElement("PWSID"));
            parNode.AppendChild(doc.CreateElement("IDEM"));
            parNode.AppendChild(doc.CreateElement("Title"));
            parNode.AppendChild(doc.CreateElement("CertNumber"));
            node.AppendChild(parNode);

            // Columns 1 to 15 each get empty facility, location and parameter names, which the
            // user or ConvertReport fills in later.
            for (int i = 1; i <= 15; i++)
            {
                parNode = doc.CreateElement(string.Format("C{0}", i));
                parNode.AppendChild(doc.CreateElement("FacName"));
                parNode.AppendChild(doc.CreateElement("LocName"));
                parNode.AppendChild(doc.CreateElement("ParName"));
                // Only column 15 gets Header1 and Header2, the nodes GetVariables reads into
                // C15Hdr1 and C15Hdr2.
                if (i == 15)
                {
                    cNode = doc.CreateElement("Header1"); cNode.InnerText = ""; parNode.AppendChild(cNode);
                    cNode = doc.CreateElement("Header2"); cNode.InnerText = ""; parNode.AppendChild(cNode);
                }

                // Decimal places default to 0; GetFields also falls back to 0 when this text does
                // not parse as an integer.
                cNode = doc.CreateElement("Decimal"); cNode.InnerText = "0"; parNode.AppendChild(cNode);

                node.AppendChild(parNode);
            }
            root.AppendChild(node);

            doc.AppendChild(root);
            return doc;
        }

        /// <summary>
        /// Opens the ListLabel layout designer on the template; nothing happens when there is no
        /// report source.
        /// </summary>
        public override void DesignReport(IntPtr WindowHandle)
        {
            if (ReportSource != null)
            {
                // The template is expected in an "lst" folder next to the application executable.
                string path = Path.GetDirectoryName(Application.ExecutablePath);
                path = System.IO.Path.Combine(path, "lst");
                string fileName = System.IO.Path.Combine(path, GetTemplate());

                if (File.Exists(fileName))
                {
                    try
                    {
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;

                        // The designer gets variables for the current month with today as print
                        // date, and a single row of fields from GetFields at position 0.
                        LLDataItemCollection variables = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
                        AddVariablesToLL(variables, LL);
                        // Position 0 makes GetFields emit "0" for every column without reading
                        // tda, so GenerateData need not have run before designing.
                        AddFieldsToLL(GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), 0), LL);

                        ((ListLabel)LL).Core.LlDefineLayout(WindowHandle, String.Format("Operator10® Reporting - {0}", ReportDesc), LlProject.List, fileName);

                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                    catch (Exception e)
                    {
                        // The cursor is restored in both the normal and the error path so a failed
                        // design session does not leave the wait cursor on.
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;

                        // A user abort also aborts the ListLabel job; abort, license-violation and
                        // missing-entry-point exceptions are not shown to the user, while any
                        // other exception is.
                        if (e is LL_User_Aborted_Exception) { ((ListLabel)LL).Core.LlPrintAbort(); }
                        if (!((e is LL_User_Aborted_Exception) || (e is LL_LicenseViolation_Exception) || (e is EntryPointNotFoundException)))
                        {
                            ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, fileName.Replace('\\', '/')), e);
                        }
                    }
                    finally
                    {
                        // Side files named after the template with these extensions are deleted
                        // after every attempt, whether or not the designer succeeded; File.Delete
                        // does not throw when a file is absent.
                        File.Delete(Path.ChangeExtension(fileName, ".~lst"));
                        File.Delete(Path.ChangeExtension(fileName, ".lsp"));
                        File.Delete(Path.ChangeExtension(fileName, ".lsv"));
                        File.Delete(Path.ChangeExtension(fileName, ".ll"));
                    }
                }
                else
                {
                    // A missing template is both logged with a timestamp and shown in a dialog.
                    ErrorHandler.WriteError(string.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, fileName));
                    ErrorHandler.Show(string.Format("Cannot find the template file: {0}", fileName), "Cannot Print Report");
                }
            }
        }

        /// <summary>
        /// Builds the print map: the template path, header variables, and 31 field rows; with no
        /// report source the map is returned with only its name.
        /// </summary>
        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            var map = new ReportMap(ReportName);

            if (ReportSource != null)
            {
                // A default report date means the current month and is otherwise moved to the
                // first of its month; a default print date means today.
                ReportDate = (ReportDate == default(DateTime)) ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
                PrintDate = (PrintDate == default(DateTime)) ? DateTime.Today : PrintDate;

                try
                {
                    string path = Path.GetDirectoryName(Application.ExecutablePath);
                    path = System.IO.Path.Combine(path, "lst");
                    string fileName = System.IO.Path.Combine(path, GetTemplate());

                    map.SetLSTPath(fileName);
                    map.AddVariables(GetVariables(ReportDate, PrintDate));

                    GenerateData(ReportDate);

                    // The map always has 31 rows so every month fills the same layout.
                    for (int index = 1; index <= 31; index++)
                    {
                        // Days past the month's length get position -1, which GetFields turns into
                        // empty fields; in a 30-day month row 31 is blank.
                        if (index > DateTimeEx.LengthOfMonth(ReportDate)) { map.AddFieldsRow(GetFields(ReportDate, -1)); }
                        else { map.AddFieldsRow(GetFields(ReportDate, index)); }
                    }
                }
                catch (Exception ex) { ErrorHandler.WriteError(String.Format("Error in rptSellaNex_WTP_A::GetReportMap() - {0}", ex.ToString())); }
            }

            return map;
        }

        /// <summary>
        /// Fills tda slots 0 to 14 with the daily data of columns 1 to 15 for the report month;
        /// GetFields reads these slots, so this must run before GetFields is called with a day
        /// position.
        /// </summary>
        private void GenerateData(DateTime ReportDate)
        {
            // The LessThanType method is read again for each column, so every column uses the same
            // method.
            for (int count = 1; count <= 15; count++)
            {
                var FacName = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}/FacName", count)).InnerText;
                var LocName = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}/LocName", count)).InnerText;
                var ParName = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}/ParName", count)).InnerText;

                var method = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);

                Context cont = new Context(FacName, LocName, ParName, ReportDate, method);
                // PriorTo is set to the day after the month's last day as LastOfMonth gives it,
                // bounding the context to the report month.
                cont.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);
                // Slot count - 1 holds column count, so column 1 lives at index 0.
                tda[count - 1] = new TypedDataArray(dataData.Range.Daily, cont, false, false);
            }
        }

        /// <summary>
        /// Header variables for the template: report and print dates, general information fields,
        /// and the two column-15 headers.
        /// </summary>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            LLDataItemCollection variables = new LLDataItemCollection(LLDataItemCollectionType.Variables);

            // The report date is reduced to the first of its month here even when the caller has
            // not already done so.
            DateTime report = new DateTime(ReportDate.Year, ReportDate.Month, 1);

            // Only the first eight characters are kept, the year, month and day digits of the
            // YYYYMMDDHHMM text, to match the Date_Yyyymmdd field type.
            variables.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(report).Substring(0, 8), LlFieldType.Date_Yyyymmdd));
            variables.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date_Yyyymmdd));

            variables.Add(new LLDataItem("SystemName", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/SystemName")));
            variables.Add(new LLDataItem("PWSID", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PWSID")));
            variables.Add(new LLDataItem("IDEM", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/IDEM")));
            variables.Add(new LLDataItem("Title", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/Title")));
            variables.Add(new LLDataItem("CertNumber", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/CertNumber")));
            // Column 15's headers are passed as variables rather than fields because they are the
            // same on every row.
            variables.Add(new LLDataItem("C15Hdr1", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/C15/Header1")));
            variables.Add(new LLDataItem("C15Hdr2", ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/C15/Header2")));

            return variables;
        }

        /// <summary>
        /// Returns one row of fifteen fields named C1.Daily to C15.Daily: position -1 gives empty
        /// strings, 0 gives "0" placeholders, and 1 to 31 gives that day's values from tda.
        /// </summary>
        public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            LLDataItemCollection fields = new LLDataItemCollection(LLDataItemCollectionType.Fields);

            if (Position == -1) { for (int i = 1; i <= 15; i++) { fields.Add(new LLDataItem(string.Format("C{0}.Daily", i), "")); } }
            else if (Position == 0) { for (int i = 1; i <= 15; i++) { fields.Add(new LLDataItem(string.Format("C{0}.Daily", i), "0")); } }
            else
            {
                // Building this date throws for a day the month does not have; GetReportMap avoids
                // that by passing -1 for those rows, and its catch logs any exception.
                var anchor = new DateTime(ReportDate.Year, ReportDate.Month, Position);

                for (int i = 1; i <= 15; i++)
                {
                    int decPlaces;
                    // Each column's decimal places come from its Decimal node, with 0 when the
                    // text is not an integer.
                    if (!int.TryParse(ReportSource.SelectNodeTextOrReportError(string.Format("CyvaRix/Data/C{0}/Decimal", i)), out decPlaces))
                    {
                        decPlaces = 0;
                    }
                    // Takes the first entry in the column's data whose source day equals the
                    // requested day; FirstOrDefault returns null when there is none.
                    var row = tda[i - 1].Where(x => x.Source.DateTime.Day == Position).FirstOrDefault();

                    // A missing day and a blank value both produce an empty field, so the cell
                    // prints nothing rather than a zero.
                    if (row != default(TypedData))
                    {
                        // Decimal places are set on the row before ToString so the printed text
                        // uses the column's precision.
                        row.DecimalPlaces = decPlaces;
                        fields.Add(new LLDataItem(string.Format("C{0}.Daily", i), row.IsBlank() ? string.Empty : row.ToString()));
                    }
                    else { fields.Add(new LLDataItem(string.Format("C{0}.Daily", i), string.Empty)); }
                }
            }

            return fields;
        }

        /// <summary>
        /// Copies settings from an older record collection into the current report source; each
        /// node is overwritten only when both the node and the old record name exist, so anything
        /// absent keeps its current value.
        /// </summary>
        public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
        {
            // Nothing in this method sets the flag to false, so it always returns true.
            bool success = true;
            XmlNode mainNode;

            /********************************************************/
            mainNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
            if (mainNode != null)
            {
                XmlNode childNode;
                childNode = mainNode.SelectSingleNode("LessThanType");
                if (childNode != null && OldReportSource.ContainsName("_LTType")) { childNode.InnerText = OldReportSource.GetRecByName("_LTType").Value; }
                childNode = mainNode.SelectSingleNode("PageSizePercent");
                if (childNode != null && OldReportSource.ContainsName("tPercent")) { childNode.InnerText = OldReportSource.GetRecByName("tPercent").Value; }
                childNode = mainNode.SelectSingleNode("PageXOffset");
                if (childNode != null && OldReportSource.ContainsName("tOffsetX")) { childNode.InnerText = OldReportSource.GetRecByName("tOffsetX").Value; }
                childNode = mainNode.SelectSingleNode("PageYOffset");
                if (childNode != null && OldReportSource.ContainsName("tOffsetY")) { childNode.InnerText = OldReportSource.GetRecByName("tOffsetY").Value; }
            }
            /********************************************************/

            /********************************************************/
            mainNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            if (mainNode != null)
            {
                XmlNode childNode;

                childNode = mainNode.SelectSingleNode("SystemName");
                if (childNode != null && OldReportSource.ContainsName("tSystem")) { childNode.InnerText = OldReportSource.GetRecByName("tSystem").Value; }
                childNode = mainNode.SelectSingleNode("PWSID");
                if (childNode != null && OldReportSource.ContainsName("tPWSID")) { childNode.InnerText = OldReportSource.GetRecByName("tPWSID").Value; }
                childNode = mainNode.SelectSingleNode("IDEM");
                if (childNode != null && OldReportSource.ContainsName("tIDEM")) { childNode.InnerText = OldReportSource.GetRecByName("tIDEM").Value; }
                childNode = mainNode.SelectSingleNode("Title");
                if (childNode != null && OldReportSource.ContainsName("tTitle")) { childNode.InnerText = OldReportSource.GetRecByName("tTitle").Value; }
                childNode = mainNode.SelectSingleNode("CertNumber");
                if (childNode != null && OldReportSource.ContainsName("tCertNum")) { childNode.InnerText = OldReportSource.GetRecByName("tCertNum").Value; }
            }
            /********************************************************/

            /********************************************************/
            for (int i = 1; i <= 15; i++)
            {
                // Columns whose node is missing are skipped entirely.
                mainNode = ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/C{0}", i));

                if (mainNode != null)
                {
                    // Old location and parameter names default to empty, so an absent record
                    // counts the same as an empty one in the checks below.
                    string colLocation = string.Empty;
                    string colParameter = string.Empty;

                    string nName = string.Format("_C{0}.Location", i);
                    if (OldReportSource.ContainsName(nName)) { colLocation = OldReportSource.GetRecByName(nName).Value; }
                    nName = string.Format("_C{0}.Parameter", i);
                    if (OldReportSource.ContainsName(nName)) { colParameter = OldReportSource.GetRecByName(nName).Value; }

                    // The default FLP is kept whenever the required names for the list type are
                    // empty, and its names are then written to the column.
                    FLP flp = new FLP();
                    // The list type decides how much of the name is filled: facility only,
                    // facility and location, or all three; for example a location list with
                    // FacName "Plant" and location "Well 2" writes an empty parameter name.
                    switch (ListType)
                    {
                        case ReportListType.Facility:
                            if (!string.IsNullOrEmpty(FacName)) { flp = new FLP(FacName, string.Empty, string.Empty); }
                            break;
                        case ReportListType.Location:
                            if (!string.IsNullOrEmpty(FacName) && !string.IsNullOrEmpty(colLocation)) { flp = new ZendeLia.FLP(FacName, colLocation, string.Empty); }
                            break;
                        default:
                            if (!string.IsNullOrEmpty(FacName) && !string.IsNullOrEmpty(colLocation) && !string.IsNullOrEmpty(colParameter)) { flp = new ZendeLia.FLP(FacName, colLocation, colParameter); }
                            break;
                    }

                    XmlNode childNode;
                    // The facility name always comes from the FacName argument; the old source
                    // supplies only location and parameter per column.
                    childNode = mainNode.SelectSingleNode("FacName"); if (childNode != null) { childNode.InnerText = flp.FacName; }
                    childNode = mainNode.SelectSingleNode("LocName"); if (childNode != null) { childNode.InnerText = flp.LocName; }
                    childNode = mainNode.SelectSingleNode("ParName"); if (childNode != null) { childNode.InnerText = flp.ParName; }

                    // Column 15's two headers are copied from the old records, matching the extra
                    // nodes created for that column alone.
                    if (i == 15)
                    {
                        childNode = mainNode.SelectSingleNode("Header1"); nName = "tC15Hdr1";
                        if (childNode != null && OldReportSource.ContainsName(nName)) { childNode.InnerText = OldReportSource.GetRecByName(nName).Value; }
                        childNode = mainNode.SelectSingleNode("Header2"); nName = "tC15Hdr2";
                        if (childNode != null && OldReportSource.ContainsName(nName)) { childNode.InnerText = OldReportSource.GetRecByName(nName).Value; }
                    }

                    // The old per-column format record supplies the decimal places.
                    childNode = mainNode.SelectSingleNode("Decimal"); nName = string.Format("_C{0}.Format", i);
                    if (childNode != null && OldReportSource.ContainsName(nName))
                    {
                        string val = OldReportSource.GetRecByName(nName).Value;
                        if (!string.IsNullOrEmpty(val))
                        {
                            // The old format text is passed to RemoveAllExcept with the characters
                            // 0 to 9 before being stored; an empty old value resets decimals to
                            // "0".
                            childNode.InnerText = val.RemoveAllExcept("0123456789".ToCharArray());
                        }
                        else { childNode.InnerText = "0"; }
                    }
                }
            }
            /********************************************************/

            return success;
        }
    }
}
