/*
 * Defines a monthly report for five membrane columns, each with an hours series, a turbidity
 * series and a results series, plus a list of turbidity exceedances. GetNewReportSource builds the
 * XML settings document that the setup dialogs edit, and the other members read each column's
 * location back out of it by element name. GetReportMap first moves the date to the first of the
 * month. It then has to call SetHasExceptionsFlag and GetData before GetVariables and GetFields,
 * because those two read the hasExceptions flag and the three per-column arrays that the first two
 * fill. The map gets header variables and 31 day rows, plus 133 exception rows when more than 15
 * exceptions are stored, while DesignReport feeds the same variables and a blank field set to the
 * List & Label designer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using combit.ListLabel20;
using ZendeLia;
using CyvaRix.Properties;
using ZendeLia.SharedResources;

namespace CyvaRix
{
    /// <summary>
    /// Report plugin built on baseReport: the property overrides describe the report to the host,
    /// and the methods below create, edit, fill and verify its XML report source.
    /// </summary>
    public class rptIxletec_MOL_MembraneTurbidity : baseReport
    {
        #region Implemented

        /// <summary>
        /// Set by SetHasExceptionsFlag when a configured turbidity column has a monthly maximum
        /// above 0.15, and read by GetVariables to decide whether to publish the exceedance
        /// variables. It keeps its value between calls, so it is false on a new instance until
        /// GetReportMap has run once.
        /// </summary>
        private bool hasExceptions;

        public override string ReportState { get { return "OH"; } }

        /// <summary>
        /// Written into the ReportType element of a new report source and used in the designer
        /// window title.
        /// </summary>
        public override string ReportDesc { get { return "Ixletec MOL Membrane Turbidity Monitoring"; } }

        public override string ReportGroup { get { return String.Empty; } }

        /// <summary>
        /// Stored in the Editor element of a new report source.
        /// </summary>
        public override string ReportEditor { get { return "rptIxletec_MOL_MembraneTurbidity.dll"; } }

        public override object ReportType { get { return ReportTypeWater.Ixletec_MOL_MembraneTurbidity; } }

        /// <summary>
        /// Stored as text in the ReleaseNumber element of a new report source.
        /// </summary>
        public override int ReleaseNum { get { return 2500; } }

        public override bool IsCustom { get { return false; } }

        public override bool IsListStyle { get { return false; } }

        /// <summary>
        /// Size of the navigation image; every rectangle in GetNavigationRegions is placed in this
        /// 300 by 400 coordinate space.
        /// </summary>
        public override System.Drawing.Size NavImageSize { get { return new System.Drawing.Size(300, 400); } }

        public override byte[] GuidanceResource { get { return Resources.Guidance; } }
        public override System.Drawing.Image NavImageResource { get { return Resources.NavImage; } }

        public override bool RequiresVerifyRefresh { get { return true; } }

        /// <summary>
        /// Kept in step with GetVerifyForms, which returns exactly one form.
        /// </summary>
        public override int VerifyFormsCount { get { return 1; } }

        /// <summary>
        /// One slot per membrane column, indexed by column number minus one. GetData fills the slot
        /// with the month's values and GetFields searches it by day; a slot is left as it was when
        /// that column's hours location is not valid.
        /// </summary>
        private TypedDataArray[] tdaHours = new TypedDataArray[5];
        /// <summary>
        /// Turbidity counterpart of tdaHours, filled and searched the same way.
        /// </summary>
        private TypedDataArray[] tdaTurbidity = new TypedDataArray[5];
        /// <summary>
        /// Results counterpart of tdaHours, filled and searched the same way.
        /// </summary>
        private TypedDataArray[] tdaResults = new TypedDataArray[5];

        /// <summary>
        /// Number of exception rows appended to the map when more than 15 exceptions exist; they
        /// use positions 32 to 164 in GetFields, which read Exception 1 to 133.
        /// </summary>
        private static readonly int MAXROWS = 133;

        public rptIxletec_MOL_MembraneTurbidity() : base()
        {
        }

        /// <summary>
        /// Passes InitListLabel straight to the baseReport constructor.
        /// </summary>
        public rptIxletec_MOL_MembraneTurbidity(bool InitListLabel) : base(InitListLabel)
        {
        }

        /// <summary>
        /// Returns the setup forms in display order. Each form's class name is also used as a
        /// string key in GetNavigationRegions and as a case in GetToolTip, so renaming a form means
        /// changing those strings too.
        /// </summary>
        public override List<object> GetSetupDialogs()
        {
            List<object> List = new List<object>();

            List.Add(new frmGeneralProperties());
            List.Add(new frmGeneralInformation());
            // One setup form per membrane column, 1 through 5, matching the C1 to C5 elements in
            // the report source.
            List.Add(new frmMembrane1());
            List.Add(new frmMembrane2());
            List.Add(new frmMembrane3());
            List.Add(new frmMembrane4());
            List.Add(new frmMembrane5());

            return List;
        }

        /// <summary>
        /// Maps each setup form name to clickable areas on the navigation image. Every x coordinate
        /// is shifted right by Offset; for example frmMembrane1 spans x 69 to 123 and y 53 to 252.
        /// </summary>
        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            // Horizontal shift added to every x coordinate below; y values are used unchanged.
            int Offset = 50;
            Dictionary<string, Rectangle[]> Dict = new Dictionary<string, Rectangle[]>();

            // General information has two areas: one near the top at x 218 to 325, y 18 to 47, and
            // a thin strip near the bottom at x 60 to 341, y 328 to 342.
            Dict.Add("frmGeneralInformation", new Rectangle[] {
				RectangleFromPoints(new Point(168 + Offset, 18), new Point(275 + Offset, 47)),
                RectangleFromPoints(new Point(10 + Offset, 328), new Point(291 + Offset, 342))
            });

            // The five membrane areas are adjacent vertical strips with the same y range, 53 to
            // 252. Each strip's right edge is the next strip's left edge: 73, 128, 182 and 237
            // before the offset.
            Dict.Add("frmMembrane1", new Rectangle[] {
				RectangleFromPoints(new Point(19 + Offset, 53), new Point(73 + Offset, 252))
            });

            Dict.Add("frmMembrane2", new Rectangle[] {
				RectangleFromPoints(new Point(73 + Offset, 53), new Point(128 + Offset, 252))
            });

            Dict.Add("frmMembrane3", new Rectangle[] {
				RectangleFromPoints(new Point(128 + Offset, 53), new Point(182 + Offset, 252))
            });

            Dict.Add("frmMembrane4", new Rectangle[] {
				RectangleFromPoints(new Point(182 + Offset, 53), new Point(237 + Offset, 252))
            });

            Dict.Add("frmMembrane5", new Rectangle[] {
				RectangleFromPoints(new Point(237 + Offset, 53), new Point(291 + Offset, 252))
            });

            // General properties spans x 51 to 349 and y 1 to 399, so it overlaps every other area
            // listed above.
            Dict.Add("frmGeneralProperties", new Rectangle[] {
				RectangleFromPoints(new Point(1 + Offset, 1), new Point(299 + Offset, 399))
            });

            return Dict;
        }

        /// <summary>
        /// Turns a setup form name into a readable label. ReportSource and MousePosition are not
        /// consulted.
        /// </summary>
        public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
        {
            // Default result, so a page name with no matching case comes back unchanged.
            string p = PageName;

            switch (PageName)
            {
                case "frmGeneralProperties":
                    p = "General Properties";
                    break;
                case "frmGeneralInformation":
                    p = "General Information";
                    break;
                case "frmMembrane1":
                    p = "Membrane Column 1 Setup";
                    break;
                case "frmMembrane2":
                    p = "Membrane Column 2 Setup";
                    break;
                case "frmMembrane3":
                    p = "Membrane Column 3 Setup";
                    break;
                case "frmMembrane4":
                    p = "Membrane Column 4 Setup";
                    break;
                case "frmMembrane5":
                    p = "Membrane Column 5 Setup";
                    break;
            }

            return p;
        }

        /// <summary>
        /// Builds an empty report source with two parts: a Properties section that describes the
        /// report, and a Data section with blank elements for every setting the forms and the
        /// report read. Element names here must match the XPath strings in GetVariables, GetFields,
        /// GetData and SetHasExceptionsFlag exactly, because those methods read InnerText from the
        /// selected node without a null check.
        /// </summary>
        public override XmlDocument GetNewReportSource()
        {
            XmlDocument doc = new XmlDocument();
            // The root name is the first step of every XPath used later, so it has to stay
            // CyvaRix.
            XmlNode nodeRoot = doc.CreateElement("CyvaRix");

            // create main properties node
            {
                XmlNode nodeMainProps = doc.CreateElement("Properties");

                // create report type node
                {
                    XmlNode node = doc.CreateElement("ReportType");
                    node.InnerText = ReportDesc;
                    nodeMainProps.AppendChild(node);
                }

                // create release number node
                {
                    XmlNode node = doc.CreateElement("ReleaseNumber");
                    node.InnerText = ReleaseNum.ToString();
                    nodeMainProps.AppendChild(node);
                }

                // create report editor node
                {
                    XmlNode node = doc.CreateElement("Editor");
                    node.InnerText = ReportEditor;
                    nodeMainProps.AppendChild(node);
                }

                {
                    // Template file name. DesignReport and GetReportMap combine the lst folder
                    // beside the executable with the name returned by GetTemplate.
                    XmlNode node = doc.CreateElement("Template");
                    node.InnerText = "rptIxletec_MOL_MembraneTurbidity.lst";
                    nodeMainProps.AppendChild(node);
                }

                nodeRoot.AppendChild(nodeMainProps);
            }

            // create data node
            {
                // Holds all user settings and data, under four child sections built below.
                XmlNode nodeData = doc.CreateElement("Data");

                // create GeneralProperties node
                {
                    XmlNode node = doc.CreateElement("GeneralProperties");
                    XmlNode nodeElement;

                    {
                        nodeElement = doc.CreateElement("LessThanType");
                        // Stored as the literal text shown; no member of this class reads it back.
                        nodeElement.InnerText = "0x0FFF0F3F";
                        node.AppendChild(nodeElement);
                    }

                    {
                        // Stored as 100, 0 and 0 in this and the next two elements; this class
                        // does not read them back.
                        nodeElement = doc.CreateElement("PageSizePercent");
                        nodeElement.InnerText = "100";
                        node.AppendChild(nodeElement);
                    }

                    {
                        nodeElement = doc.CreateElement("PageXOffset");
                        nodeElement.InnerText = "0";
                        node.AppendChild(nodeElement);
                    }

                    {
                        nodeElement = doc.CreateElement("PageYOffset");
                        nodeElement.InnerText = "0";
                        node.AppendChild(nodeElement);
                    }

                    nodeData.AppendChild(node);
                }

                // create GeneralInformation node
                {
                    // Header fields, created empty; GetVariables copies each one's text into a
                    // variable of the same name.
                    XmlNode nodeGeneralInformation = doc.CreateElement("GeneralInformation");

                    {
                        XmlElement nodeFacilityName = doc.CreateElement("FacilityName");
                        nodeGeneralInformation.AppendChild(nodeFacilityName);

                        XmlElement nodePWSID = doc.CreateElement("PWSID");
                        nodeGeneralInformation.AppendChild(nodePWSID);

                        XmlElement nodeSTUID = doc.CreateElement("STUID");
                        nodeGeneralInformation.AppendChild(nodeSTUID);

                        XmlElement nodeOperatorName = doc.CreateElement("OperatorName");
                        nodeGeneralInformation.AppendChild(nodeOperatorName);

                        XmlElement nodeCertNumber = doc.CreateElement("CertNumber");
                        nodeGeneralInformation.AppendChild(nodeCertNumber);
                    }

                    nodeData.AppendChild(nodeGeneralInformation);
                }

                // create Reporting node
                {
                    // For each membrane n, this adds ten flat siblings under Reporting:
                    // C{n}.Membrane, plus a FacName, LocName and ParName triple for each of the
                    // Hours, Turbidity and Results series. That makes 50 elements in all.
                    XmlNode nodeReporting = doc.CreateElement("Reporting");

                    for (int Membrane = 1; Membrane <= 5; Membrane++)
                    {
                        {
                            XmlElement nodeMembrane = doc.CreateElement(string.Format("C{0}.Membrane", Membrane));
                            nodeReporting.AppendChild(nodeMembrane);
                            {
                                XmlElement nodeFacName = doc.CreateElement(string.Format("C{0}.HoursFacName", Membrane));
                                // The triples are appended to Reporting, not to the membrane
                                // element, which is what lookups such as Reporting/C1.HoursFacName
                                // expect.
                                nodeReporting.AppendChild(nodeFacName);

                                XmlElement nodeLocName = doc.CreateElement(string.Format("C{0}.HoursLocName", Membrane));
                                nodeReporting.AppendChild(nodeLocName);

                                XmlElement nodeParName = doc.CreateElement(string.Format("C{0}.HoursParName", Membrane));
                                nodeReporting.AppendChild(nodeParName);
                            }
                            {
                                XmlElement nodeFacName = doc.CreateElement(string.Format("C{0}.TurbidityFacName", Membrane));
                                nodeReporting.AppendChild(nodeFacName);

                                XmlElement nodeLocName = doc.CreateElement(string.Format("C{0}.TurbidityLocName", Membrane));
                                nodeReporting.AppendChild(nodeLocName);

                                XmlElement nodeParName = doc.CreateElement(string.Format("C{0}.TurbidityParName", Membrane));
                                nodeReporting.AppendChild(nodeParName);
                            }
                            {
                                XmlElement nodeFacName = doc.CreateElement(string.Format("C{0}.ResultsFacName", Membrane));
                                nodeReporting.AppendChild(nodeFacName);

                                XmlElement nodeLocName = doc.CreateElement(string.Format("C{0}.ResultsLocName", Membrane));
                                nodeReporting.AppendChild(nodeLocName);

                                XmlElement nodeParName = doc.CreateElement(string.Format("C{0}.ResultsParName", Membrane));
                                nodeReporting.AppendChild(nodeParName);
                            }
                        }
                    }

                    nodeData.AppendChild(nodeReporting);
                }

                // create VolatileUserData node
                {
                    // Holds the exception records. One Exception is created with empty
                    // MembraneNum, Date, Time, Turbidity and Duration children, and the Exception
                    // counts in GetReportMap and GetVariables include it.
                    XmlNode nodeVolatileUserData = doc.CreateElement("VolatileUserData");

                    {
                        XmlElement nodeException = doc.CreateElement("Exception");
                        nodeVolatileUserData.AppendChild(nodeException);
                        {
                            XmlElement nodeMembraneNum = doc.CreateElement("MembraneNum");
                            nodeException.AppendChild(nodeMembraneNum);

                            XmlElement nodeDate = doc.CreateElement("Date");
                            nodeException.AppendChild(nodeDate);

                            XmlElement nodeTime = doc.CreateElement("Time");
                            nodeException.AppendChild(nodeTime);

                            XmlElement nodeTurbidity = doc.CreateElement("Turbidity");
                            nodeException.AppendChild(nodeTurbidity);

                            XmlElement nodeDuration = doc.CreateElement("Duration");
                            nodeException.AppendChild(nodeDuration);
                        }
                    }

                    nodeData.AppendChild(nodeVolatileUserData);
                }

                nodeRoot.AppendChild(nodeData);
            }

            // The root is attached last, after all of its children are built.
            doc.AppendChild(nodeRoot);
            return doc;
        }

        /// <summary>
        /// Opens the List &amp; Label designer on the template file, with variables for the current
        /// month and a blank field set. It does nothing when ReportSource is null.
        /// </summary>
        public override void DesignReport(IntPtr WindowHandle)
        {
            if (ReportSource != null)
            {
                // Template path: the lst folder beside the executable plus the name from
                // GetTemplate.
                string path = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());

                if (File.Exists(path))
                {
                    try
                    {
                        // Designer sample data uses the first of the current month as the report
                        // date and today as the print date. SetHasExceptionsFlag is not called
                        // here, so the exception variables follow whatever value hasExceptions
                        // already holds.
                        DateTime ReportDate = DateTimeEx.FirstOfMonth(DateTime.Today);
                        LLDataItemCollection VariablesCollection = GetVariables(ReportDate, DateTime.Today);

                        // Variables are registered before fields, and both before the designer
                        // opens, so the designer lists every name the template may use.
                        AddVariablesToLL(VariablesCollection, LL);

                        // Position -1 gives the blank field set, so the designer sees every field
                        // name with empty values.
                        LLDataItemCollection FieldsCollection = GetFields(ReportDate, -1);
                        AddFieldsToLL(FieldsCollection, LL);

                        ((ListLabel)LL).Core.LlDefineLayout(WindowHandle, string.Format("Operator10® Reporting - {0}", ReportDesc), LlProject.List, path);

                        // Restores the normal cursor; the same reset is repeated in the catch and
                        // finally blocks so every exit path clears the wait cursor.
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                    catch (Exception Ex)
                    {
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;

                        // A user abort cancels the print job in List & Label. Aborts, license
                        // violations and missing entry points are not shown to the user; any other
                        // error is shown with the template path written using forward slashes.
                        if (Ex is LL_User_Aborted_Exception) ((ListLabel)LL).Core.LlPrintAbort();
                        if (!(Ex is LL_User_Aborted_Exception) && !(Ex is LL_LicenseViolation_Exception) && !(Ex is EntryPointNotFoundException))
                            ErrorHandler.Show(String.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, path.Replace('\\', '/')), Ex);
                    }
                    finally
                    {
                        // Deletes files with these four extensions that share the template's
                        // folder and base name. This runs whether or not the designer succeeded,
                        // and File.Delete does not throw when a file is absent.
                        File.Delete(Path.ChangeExtension(path, ".~lst"));
                        File.Delete(Path.ChangeExtension(path, ".lsp"));
                        File.Delete(Path.ChangeExtension(path, ".lsv"));
                        File.Delete(Path.ChangeExtension(path, ".ll"));

                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                }
                else
                {
                    // A missing template is logged with a timestamp and also shown in a dialog.
                    ErrorHandler.WriteError(String.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, path));
                    ErrorHandler.Show(String.Format("Cannot find the template file: {0}", path), "Cannot Print Report", null);
                }
            }
        }

        /// <summary>
        /// Builds the print map for one month from the report source. When ReportSource is null it
        /// returns a map that holds only the report name.
        /// </summary>
        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            ReportMap Map = new ReportMap(ReportName);

            if (ReportSource != null)
            {
                // Any ReportDate is moved to the first of its month, and the default DateTime
                // value stands for the current month; for example 17 March becomes 1 March. A
                // default PrintDate becomes today.
                ReportDate = (ReportDate == default(DateTime)) ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
                PrintDate = (PrintDate == default(DateTime)) ? DateTime.Today : PrintDate;

                try
                {
                    string path = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                    Map.SetLSTPath(path);

                    // Order matters here. The flag must be set before GetVariables reads it, and
                    // GetData must fill the per-column arrays before GetFields looks up each day.
                    SetHasExceptionsFlag(ReportDate);
                    GetData(ReportDate);

                    // Variables are built after GetData, although the totals inside them come from
                    // separate formula calls rather than the arrays.
                    Map.AddVariables(GetVariables(ReportDate, PrintDate));

                    // Always adds 31 day rows. GetFields returns blank values with a record number
                    // for days past the month's end, such as rows 29 to 31 in a 28-day February.
                    for (int Position = 1; Position <= 31; Position++)
                        Map.AddFieldsRow(GetFields(ReportDate, Position));

                    // Exception rows when there are more than 15 exceedences
                    if (ReportSource.SelectNodes("//CyvaRix/Data/VolatileUserData/Exception").Count > 15)
                    {
                        // Passes positions 32 to 164, which GetFields turns into Exception indices
                        // 1 to 133; indices beyond the number of stored exceptions give blank
                        // rows. With 15 or fewer exceptions these rows are not added and the
                        // exceptions appear only as variables.
                        for (int Position = 1; Position <= MAXROWS; Position++)
                            Map.AddFieldsRow(GetFields(ReportDate, Position + 31));
                    }
                }
                catch (Exception Ex)
                {
                    // A failure is only logged, and the caller still receives the map with
                    // whatever was added before the error.
                    ErrorHandler.WriteError(String.Format("Error in rptIxletec_MOL_MembraneTurbidity::GetReportMap() - {0}", Ex.ToString()));
                }
            }

            return Map;
        }

        /// <summary>
        /// Builds the report variables: the two dates, header text, the five membrane names, a
        /// monthly total per column and series, and the exceedance block. It relies on
        /// hasExceptions having been set by SetHasExceptionsFlag for the same month.
        /// </summary>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            LLDataItemCollection VariablesCollection = new LLDataItemCollection(LLDataItemCollectionType.Variables);

            // Both dates are passed as the first eight characters of DateTimeEx.ToYYYYMMDDHHMM,
            // typed as a yyyymmdd date field.
            VariablesCollection.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8), LlFieldType.Date_yyyymmdd));
            VariablesCollection.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date_yyyymmdd));
            // Each lookup reads InnerText directly, so the source must contain these elements;
            // GetNewReportSource creates all of them.
            VariablesCollection.Add(new LLDataItem("FacilityName", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/FacilityName").InnerText));
            VariablesCollection.Add(new LLDataItem("PWSID", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PWSID").InnerText));
            VariablesCollection.Add(new LLDataItem("STUID", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/STUID").InnerText));
            VariablesCollection.Add(new LLDataItem("OperatorName", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/OperatorName").InnerText));
            VariablesCollection.Add(new LLDataItem("CertNumber", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/CertNumber").InnerText));
            VariablesCollection.Add(new LLDataItem("C1.Membrane", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/C1.Membrane").InnerText));
            VariablesCollection.Add(new LLDataItem("C2.Membrane", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/C2.Membrane").InnerText));
            VariablesCollection.Add(new LLDataItem("C3.Membrane", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/C3.Membrane").InnerText));
            VariablesCollection.Add(new LLDataItem("C4.Membrane", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/C4.Membrane").InnerText));
            VariablesCollection.Add(new LLDataItem("C5.Membrane", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/C5.Membrane").InnerText));

            string FacName = string.Empty, LocName = string.Empty, ParName = string.Empty;

            // Each column gets HoursTotal, TurbidityTotal and ResultsTotal. A total is empty when
            // its location is not valid or the formula returns blank; otherwise it is the value's
            // text.
            for (int Column = 1; Column <= 5; Column++)
            {
                // Hours of Operation Total
                FacName = ReportSource.SelectSingleNode(string.Format("//CyvaRix/Data/Reporting/C{0}.HoursFacName", Column)).InnerText;
                LocName = ReportSource.SelectSingleNode(string.Format("//CyvaRix/Data/Reporting/C{0}.HoursLocName", Column)).InnerText;
                ParName = ReportSource.SelectSingleNode(string.Format("//CyvaRix/Data/Reporting/C{0}.HoursParName", Column)).InnerText;

                // The location check comes before any formula call, so unconfigured columns never
                // reach dataFormula.
                if (dataLP.IsValidLP(FacName, LocName, ParName))
                {
                    TypedData tData = TypedData.Blank;

                    // Evaluates the M_SUM formula for this column's hours location, with
                    // ReportDate in the context.
                    tData = dataFormula.GetValue("M_SUM(lp(~,~), 0)",
                        new dataFormula.Context(FacName, LocName, ParName, ReportDate, TypedData.GenericMethod.Default), true, false);

                    // Blank results become an empty string rather than the text of a blank
                    // TypedData.
                    if (tData.IsBlank())
                        VariablesCollection.Add(new LLDataItem(String.Format("C{0}.HoursTotal", Column), String.Empty));
                    else
                        VariablesCollection.Add(new LLDataItem(String.Format("C{0}.HoursTotal", Column), tData.ToString()));
                }
                else
                    VariablesCollection.Add(new LLDataItem(String.Format("C{0}.HoursTotal", Column), String.Empty));

                // Turbidity Monitoring Total
                FacName = ReportSource.SelectSingleNode(string.Format("//CyvaRix/Data/Reporting/C{0}.TurbidityFacName", Column)).InnerText;
                LocName = ReportSource.SelectSingleNode(string.Format("//CyvaRix/Data/Reporting/C{0}.TurbidityLocName", Column)).InnerText;
                ParName = ReportSource.SelectSingleNode(string.Format("//CyvaRix/Data/Reporting/C{0}.TurbidityParName", Column)).InnerText;

                // Turbidity total follows the same valid-location, formula and blank-check steps
                // as the hours total.
                if (dataLP.IsValidLP(FacName, LocName, ParName))
                {
                    TypedData tData = TypedData.Blank;

                    tData = dataFormula.GetValue("M_SUM(lp(~,~), 0)",
                                new dataFormula.Context(FacName, LocName, ParName, ReportDate, TypedData.GenericMethod.Default), true, false);

                    if (tData.IsBlank())
                        VariablesCollection.Add(new LLDataItem(String.Format("C{0}.TurbidityTotal", Column), String.Empty));
                    else
                        VariablesCollection.Add(new LLDataItem(String.Format("C{0}.TurbidityTotal", Column), tData.ToString()));
                }
                else
                    VariablesCollection.Add(new LLDataItem(String.Format("C{0}.TurbidityTotal", Column), String.Empty));

                // Results Total
                FacName = ReportSource.SelectSingleNode(string.Format("//CyvaRix/Data/Reporting/C{0}.ResultsFacName", Column)).InnerText;
                LocName = ReportSource.SelectSingleNode(string.Format("//CyvaRix/Data/Reporting/C{0}.ResultsLocName", Column)).InnerText;
                ParName = ReportSource.SelectSingleNode(string.Format("//CyvaRix/Data/Reporting/C{0}.ResultsParName", Column)).InnerText;

                // Results total follows the same steps again, with the Results element names.
                if (dataLP.IsValidLP(FacName, LocName, ParName))
                {
                    TypedData tData = TypedData.Blank;

                    tData = dataFormula.GetValue("M_SUM(lp(~,~), 0)",
                        new dataFormula.Context(FacName, LocName, ParName, ReportDate, TypedData.GenericMethod.Default), true, false);

                    if (tData.IsBlank())
                        VariablesCollection.Add(new LLDataItem(String.Format("C{0}.ResultsTotal", Column), String.Empty));
                    else
                        VariablesCollection.Add(new LLDataItem(String.Format("C{0}.ResultsTotal", Column), tData.ToString()));
                }
                else
                    VariablesCollection.Add(new LLDataItem(String.Format("C{0}.ResultsTotal", Column), String.Empty));
            }

            // When the flag is set, up to 15 exceptions are published as numbered variables
            // ExMembrane, Date, Time, Turbidity and Duration, suffixed 1 to 15. Every index is
            // always defined, empty when unused, so the template can reference all of them.
            if (hasExceptions)
            {
                // Counts the stored Exception elements; a source straight from GetNewReportSource
                // holds one empty Exception, so the count is 1 there.
                int ExceedCount = ReportSource.SelectNodes("CyvaRix/Data/VolatileUserData/Exception").Count;

                // ExceedCount is published even when it exceeds 15, while the numbered slots stay
                // empty in that case.
                VariablesCollection.Add(new LLDataItem("ExceedCount", ExceedCount.ToString(), LlFieldType.Numeric));

                // Exceedences (up to 15)
                if (ExceedCount <= 15)
                {
                    // Example: with 3 exceptions, indices 1 to 3 are filled from Exception 1 to 3,
                    // and indices 4 to 15 are defined but empty.
                    for (int Index = 1; Index <= 15; Index++)
                    {
                        if (Index <= ExceedCount)
                        {
                            // Index never exceeds ExceedCount inside this branch, so nl[Index - 1]
                            // selects an existing node.
                            XmlNodeList nl = ReportSource.SelectNodes("//CyvaRix/Data/VolatileUserData/Exception");
                            XmlNode node = nl.Count == 0 ? null : nl[Index - 1];
                            string Value = node == null ? String.Empty : node.SelectSingleNode("MembraneNum").InnerText;
                            VariablesCollection.Add(new LLDataItem(String.Format("ExMembrane{0}", Index), Value));
                            Value = node == null ? String.Empty : node.SelectSingleNode("Date").InnerText;
                            // The date text is parsed with DateTime.TryParse under the current
                            // culture and re-emitted in the same eight-character form as
                            // ReportDate; text that does not parse gives an empty date.
                            if (DateTime.TryParse(Value, out DateTime dt))
                                VariablesCollection.Add(new LLDataItem(String.Format("Date{0}", Index), DateTimeEx.ToYYYYMMDDHHMM(dt).Substring(0, 8), LlFieldType.Date_yyyymmdd));
                            else
                                VariablesCollection.Add(new LLDataItem(String.Format("Date{0}", Index), "", LlFieldType.Date_yyyymmdd));
                            Value = node == null ? String.Empty : node.SelectSingleNode("Time").InnerText;
                            VariablesCollection.Add(new LLDataItem(String.Format("Time{0}", Index), Value));
                            Value = node == null ? String.Empty : node.SelectSingleNode("Turbidity").InnerText;
                            VariablesCollection.Add(new LLDataItem(String.Format("Turbidity{0}", Index), Value));
                            Value = node == null ? String.Empty : node.SelectSingleNode("Duration").InnerText;
                            VariablesCollection.Add(new LLDataItem(String.Format("Duration{0}", Index), Value));
                        }
                        else
                        {
                            // Slots past ExceedCount are defined with empty values so the template
                            // finds every name.
                            VariablesCollection.Add(new LLDataItem(String.Format("ExMembrane{0}", Index), String.Empty));
                            VariablesCollection.Add(new LLDataItem(String.Format("Date{0}", Index), String.Empty, LlFieldType.Date_yyyymmdd));
                            VariablesCollection.Add(new LLDataItem(String.Format("Time{0}", Index), String.Empty));
                            VariablesCollection.Add(new LLDataItem(String.Format("Turbidity{0}", Index), String.Empty));
                            VariablesCollection.Add(new LLDataItem(String.Format("Duration{0}", Index), String.Empty));
                        }
                    }
                }
                else
                {
                    // More than 15 exceptions: all 15 slots stay empty, and the exceptions are
                    // printed as field rows 32 onward, which GetReportMap adds.
                    for (int Index = 1; Index <= 15; Index++)
                    {
                        VariablesCollection.Add(new LLDataItem(String.Format("ExMembrane{0}", Index), String.Empty));
                        VariablesCollection.Add(new LLDataItem(String.Format("Date{0}", Index), String.Empty, LlFieldType.Date_yyyymmdd));
                        VariablesCollection.Add(new LLDataItem(String.Format("Time{0}", Index), String.Empty));
                        VariablesCollection.Add(new LLDataItem(String.Format("Turbidity{0}", Index), String.Empty));
                        VariablesCollection.Add(new LLDataItem(String.Format("Duration{0}", Index), String.Empty));
                    }
                }

            }
            else
            {
                // No exceedance was found for the month, so ExceedCount is 0 even if Exception
                // elements are stored, and all 15 slots are empty.
                VariablesCollection.Add(new LLDataItem("ExceedCount", "0", LlFieldType.Numeric));

                for (int Index = 1; Index <= 15; Index++)
                {
                    VariablesCollection.Add(new LLDataItem(String.Format("ExMembrane{0}", Index), String.Empty));
                    VariablesCollection.Add(new LLDataItem(String.Format("Date{0}", Index), String.Empty, LlFieldType.Date_yyyymmdd));
                    VariablesCollection.Add(new LLDataItem(String.Format("Time{0}", Index), String.Empty));
                    VariablesCollection.Add(new LLDataItem(String.Format("Turbidity{0}", Index), String.Empty));
                    VariablesCollection.Add(new LLDataItem(String.Format("Duration{0}", Index), String.Empty));
                }
            }

            return VariablesCollection;
        }

        /// <summary>
        /// Returns one row of fields for a Position: 0 or -1 gives a blank row, 1 to 31 a day of
        /// the month, 32 and above an exception row, and anything below -1 a row of sample text.
        /// Every branch adds the same field names in the same order, so all rows share one layout.
        /// </summary>
        public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            LLDataItemCollection FieldsCollection = new LLDataItemCollection(LLDataItemCollectionType.Fields);

            if ((Position == 0) || (Position == -1)) // When generating a blank version or the ListLabel Designer version, pass in as zero index
            {
                for (int Column = 1; Column <= 5; Column++)
                {
                    FieldsCollection.Add(new LLDataItem(String.Format("C{0}.Hours", Column), string.Empty));
                    FieldsCollection.Add(new LLDataItem(String.Format("C{0}.Turbidity", Column), string.Empty));
                    FieldsCollection.Add(new LLDataItem(String.Format("C{0}.Results", Column), string.Empty));
                }

                // Exception fields are included in the blank row so the designer and every row see
                // the full field list.
                FieldsCollection.Add(new LLDataItem("ExMembrane", string.Empty));
                FieldsCollection.Add(new LLDataItem("ExDate", string.Empty, LlFieldType.Date_yyyymmdd));
                FieldsCollection.Add(new LLDataItem("ExTime", string.Empty));
                FieldsCollection.Add(new LLDataItem("ExTurbidity", string.Empty));
                FieldsCollection.Add(new LLDataItem("ExDuration", string.Empty));

                // The blank row reports RecNo 0.
                FieldsCollection.Add(new LLDataItem("RecNo", "0", LlFieldType.Numeric));
            }
            else if ((Position >= 1) && (Position <= 31))
            {
                // Positions past the month's length, such as 31 in April, go to the blank branch
                // below but keep their RecNo.
                if (Position <= DateTimeEx.LengthOfMonth(ReportDate))
                {
                    string FacName = string.Empty, LocName = string.Empty, ParName = string.Empty;

                    for (int Column = 1; Column <= 5; Column++)
                    {
                        FacName = ReportSource.SelectSingleNode(string.Format("//CyvaRix/Data/Reporting/C{0}.HoursFacName", Column)).InnerText;
                        LocName = ReportSource.SelectSingleNode(string.Format("//CyvaRix/Data/Reporting/C{0}.HoursLocName", Column)).InnerText;
                        ParName = ReportSource.SelectSingleNode(string.Format("//CyvaRix/Data/Reporting/C{0}.HoursParName", Column)).InnerText;

                        // The location is checked again here instead of testing the array slot,
                        // because GetData fills a slot only for valid locations.
                        if (dataLP.IsValidLP(FacName, LocName, ParName))
                        {
                            TypedData tData = TypedData.Blank;

                            // Picks the first stored value whose timestamp falls on day Position;
                            // for hourly locations GetData keeps one value per day. A day with no
                            // stored value gives an empty field.
                            tData = tdaHours[Column - 1].FirstOrDefault(x => x.Source.DateTime.Day == Position);

                            if (tData != null)
                                FieldsCollection.Add(new LLDataItem(string.Format("C{0}.Hours", Column), tData.IsBlank() ? String.Empty : tData.ToString()));
                            else
                                FieldsCollection.Add(new LLDataItem(string.Format("C{0}.Hours", Column), string.Empty));
                        }
                        else
                            FieldsCollection.Add(new LLDataItem(string.Format("C{0}.Hours", Column), string.Empty));

                        FacName = ReportSource.SelectSingleNode(string.Format("//CyvaRix/Data/Reporting/C{0}.TurbidityFacName", Column)).InnerText;
                        LocName = ReportSource.SelectSingleNode(string.Format("//CyvaRix/Data/Reporting/C{0}.TurbidityLocName", Column)).InnerText;
                        ParName = ReportSource.SelectSingleNode(string.Format("//CyvaRix/Data/Reporting/C{0}.TurbidityParName", Column)).InnerText;

                        if (dataLP.IsValidLP(FacName, LocName, ParName))
                        {
                            TypedData tData = TypedData.Blank;

                            // Turbidity lookup by day, with the same empty fallbacks as hours.
                            tData = tdaTurbidity[Column - 1].FirstOrDefault(x => x.Source.DateTime.Day == Position);

                            if (tData != null)
                                FieldsCollection.Add(new LLDataItem(string.Format("C{0}.Turbidity", Column), tData.IsBlank() ? String.Empty : tData.ToString()));
                            else
                                FieldsCollection.Add(new LLDataItem(string.Format("C{0}.Turbidity", Column), string.Empty));
                        }
                        else
                            FieldsCollection.Add(new LLDataItem(string.Format("C{0}.Turbidity", Column), string.Empty));

                        FacName = ReportSource.SelectSingleNode(string.Format("//CyvaRix/Data/Reporting/C{0}.ResultsFacName", Column)).InnerText;
                        LocName = ReportSource.SelectSingleNode(string.Format("//CyvaRix/Data/Reporting/C{0}.ResultsLocName", Column)).InnerText;
                        ParName = ReportSource.SelectSingleNode(string.Format("//CyvaRix/Data/Reporting/C{0}.ResultsParName", Column)).InnerText;

                        if (dataLP.IsValidLP(FacName, LocName, ParName))
                        {
                            TypedData tData = TypedData.Blank;

                            // Results lookup by day, with the same empty fallbacks.
                            tData = tdaResults[Column - 1].FirstOrDefault(x => x.Source.DateTime.Day == Position);

                            if (tData != null)
                                FieldsCollection.Add(new LLDataItem(string.Format("C{0}.Results", Column), tData.IsBlank() ? String.Empty : tData.ToString()));
                            else
                                FieldsCollection.Add(new LLDataItem(string.Format("C{0}.Results", Column), string.Empty));
                        }
                        else
                            FieldsCollection.Add(new LLDataItem(string.Format("C{0}.Results", Column), string.Empty));
                    }

                    // Exception fields are empty on day rows.
                    FieldsCollection.Add(new LLDataItem("ExMembrane", string.Empty));
                    FieldsCollection.Add(new LLDataItem("ExDate", string.Empty, LlFieldType.Date_yyyymmdd));
                    FieldsCollection.Add(new LLDataItem("ExTime", string.Empty));
                    FieldsCollection.Add(new LLDataItem("ExTurbidity", string.Empty));
                    FieldsCollection.Add(new LLDataItem("ExDuration", string.Empty));

                    // RecNo carries the day number, 1 to 31.
                    FieldsCollection.Add(new LLDataItem("RecNo", Position.ToString(), LlFieldType.Numeric));
                }
                else
                {
                    for (int Column = 1; Column <= 5; Column++)
                    {
                        FieldsCollection.Add(new LLDataItem(string.Format("C{0}.Hours", Column), string.Empty));
                        FieldsCollection.Add(new LLDataItem(string.Format("C{0}.Turbidity", Column), string.Empty));
                        FieldsCollection.Add(new LLDataItem(string.Format("C{0}.Results", Column), string.Empty));
                    }

                    FieldsCollection.Add(new LLDataItem("ExMembrane", string.Empty));
                    FieldsCollection.Add(new LLDataItem("ExDate", string.Empty, LlFieldType.Date_yyyymmdd));
                    FieldsCollection.Add(new LLDataItem("ExTime", string.Empty));
                    FieldsCollection.Add(new LLDataItem("ExTurbidity", string.Empty));
                    FieldsCollection.Add(new LLDataItem("ExDuration", string.Empty));

                    FieldsCollection.Add(new LLDataItem("RecNo", Position.ToString(), LlFieldType.Numeric));
                }
            }
            else if (Position >= 32) // Extra are exception rows
            {
                // Column fields are empty on exception rows.
                for (int Column = 1; Column <= 5; Column++)
                {
                    FieldsCollection.Add(new LLDataItem(string.Format("C{0}.Hours", Column), string.Empty));
                    FieldsCollection.Add(new LLDataItem(string.Format("C{0}.Turbidity", Column), string.Empty));
                    FieldsCollection.Add(new LLDataItem(string.Format("C{0}.Results", Column), string.Empty));
                }

                // Exception rows are numbered from 1 in XPath's one-based index: Position 32 reads
                // Exception[1] and Position 40 reads Exception[9].
                int RowIndex = Position - 31;
                XmlNode node = ReportSource.SelectSingleNode(String.Format("//CyvaRix/Data/VolatileUserData/Exception[" + RowIndex.ToString() + "]"));

                // Positions beyond the stored exceptions select nothing and produce an empty
                // exception row.
                if (node != null)
                {
                    string Value = node.SelectSingleNode("MembraneNum").InnerText;
                    FieldsCollection.Add(new LLDataItem("ExMembrane", Value));
                    Value = node.SelectSingleNode("Date").InnerText;
                    // Same date handling as the numbered variables: a parsed date becomes eight
                    // characters, and text that does not parse becomes empty.
                    if (DateTime.TryParse(Value, out DateTime dt))
                        FieldsCollection.Add(new LLDataItem("ExDate", DateTimeEx.ToYYYYMMDDHHMM(dt).Substring(0, 8), LlFieldType.Date_yyyymmdd));
                    else
                        FieldsCollection.Add(new LLDataItem("ExDate", "", LlFieldType.Date_yyyymmdd));
                    Value = node.SelectSingleNode("Time").InnerText;
                    FieldsCollection.Add(new LLDataItem("ExTime", Value));
                    Value = node.SelectSingleNode("Turbidity").InnerText;
                    FieldsCollection.Add(new LLDataItem("ExTurbidity", Value));
                    Value = node.SelectSingleNode("Duration").InnerText;
                    FieldsCollection.Add(new LLDataItem("ExDuration", Value));
                }
                else
                {
                    FieldsCollection.Add(new LLDataItem("ExMembrane", String.Empty));
                    FieldsCollection.Add(new LLDataItem("ExDate", String.Empty, LlFieldType.Date_yyyymmdd));
                    FieldsCollection.Add(new LLDataItem("ExTime", String.Empty));
                    FieldsCollection.Add(new LLDataItem("ExTurbidity", String.Empty));
                    FieldsCollection.Add(new LLDataItem("ExDuration", String.Empty));
                }

                // RecNo keeps the raw Position, so exception rows are numbered from 32.
                FieldsCollection.Add(new LLDataItem("RecNo", Position.ToString(), LlFieldType.Numeric));
            }
            else
            {
                // Positions below -1 fill every field with sample text, and ExDate with today's
                // date.
                for (int Column = 1; Column <= 5; Column++)
                {
                    FieldsCollection.Add(new LLDataItem(string.Format("C{0}.Hours", Column), "tHours"));
                    FieldsCollection.Add(new LLDataItem(string.Format("C{0}.Turbidity", Column), "tTurbidity"));
                    FieldsCollection.Add(new LLDataItem(string.Format("C{0}.Results", Column), "tResults"));
                }

                FieldsCollection.Add(new LLDataItem("ExMembrane", "tExMembrane"));
                FieldsCollection.Add(new LLDataItem("ExDate", DateTimeEx.ToYYYYMMDDHHMM(DateTime.Now).Substring(0, 8), LlFieldType.Date_yyyymmdd));
                FieldsCollection.Add(new LLDataItem("ExTime", "tExTime"));
                FieldsCollection.Add(new LLDataItem("ExTurbidity", "tExTurbidity"));
                FieldsCollection.Add(new LLDataItem("ExDuration", "tExDuration"));

                FieldsCollection.Add(new LLDataItem("RecNo", "tRecNo", LlFieldType.Numeric));
            }

            return FieldsCollection;
        }

        #endregion

        #region Program Flow

        /// <summary>
        /// Scans the five turbidity locations and sets hasExceptions when a monthly maximum above
        /// 0.15 is found; the value returned is the same one stored in the field. Once a column
        /// qualifies, the remaining columns are skipped.
        /// </summary>
        private bool SetHasExceptionsFlag(DateTime ReportDate)
        {
            // Reset first so that a previous month's result does not carry over.
            hasExceptions = false;

            string FacName = String.Empty, LocName = String.Empty, ParName = String.Empty;
            for (int Column = 1; Column <= 5; Column++)
            {
                // Skips the lookups for the remaining columns once the flag is set.
                if (!hasExceptions)
                {
                    FacName = ReportSource.SelectSingleNode(string.Format("//CyvaRix/Data/Reporting/C{0}.TurbidityFacName", Column)).InnerText;
                    LocName = ReportSource.SelectSingleNode(string.Format("//CyvaRix/Data/Reporting/C{0}.TurbidityLocName", Column)).InnerText;
                    ParName = ReportSource.SelectSingleNode(string.Format("//CyvaRix/Data/Reporting/C{0}.TurbidityParName", Column)).InnerText;

                    if (dataLP.IsValidLP(FacName, LocName, ParName))
                    {
                        TypedData tData = TypedData.Blank;

                        // Hourly and other locations use the M_MAX formula with different
                        // arguments; both are evaluated with ReportDate in the context.
                        if (dataLP.IsHourlyLP(FacName, LocName, ParName))
                            tData = dataFormula.GetValue("M_MAX(lp(~,~), 0, 2, 0, 0)",
                                new dataFormula.Context(FacName, LocName, ParName, ReportDate, TypedData.GenericMethod.Default), true, false);
                        else
                            tData = dataFormula.GetValue("M_MAX(lp(~,~), 0, 0, 0, 0)",
                                new dataFormula.Context(FacName, LocName, ParName, ReportDate, TypedData.GenericMethod.Default), true, false);

                        // The comparison is strictly greater, so a maximum of exactly 0.15 does
                        // not set the flag. Example: column 1 at 0.12 and column 2 at 0.20 set the
                        // flag, and columns 3 to 5 are not read.
                        if ((tData != TypedData.Blank) && tData.Value > 0.15)
                        {
                            hasExceptions = true;
                        }
                    }
                }
            }

            return hasExceptions;
        }

        /// <summary>
        /// Loads the month's data for each column's hours, turbidity and results locations into
        /// tdaHours, tdaTurbidity and tdaResults. Hourly locations are reduced to one maximum per
        /// day, other locations are stored as returned, and columns whose location is not valid are
        /// skipped.
        /// </summary>
        private void GetData(DateTime ReportDate)
        {
            string FacName = String.Empty, LocName = String.Empty, ParName = String.Empty;
            for (int Column = 1; Column <= 5; Column++)
            {
                FacName = ReportSource.SelectSingleNode(string.Format("//CyvaRix/Data/Reporting/C{0}.HoursFacName", Column)).InnerText;
                LocName = ReportSource.SelectSingleNode(string.Format("//CyvaRix/Data/Reporting/C{0}.HoursLocName", Column)).InnerText;
                ParName = ReportSource.SelectSingleNode(string.Format("//CyvaRix/Data/Reporting/C{0}.HoursParName", Column)).InnerText;

                if (dataLP.IsValidLP(FacName, LocName, ParName))
                {
                    if (dataLP.IsHourlyLP(FacName, LocName, ParName))
                    {
                        dataFormula.Context context = new dataFormula.Context(FacName, LocName, ParName, ReportDate, TypedData.GenericMethod.Default);
                        // PriorTo is set to the day after the last of the month, for example 1
                        // April for a March report.
                        context.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);

                        // The month's values come from a TypedDataArray built on
                        // dataData.Range.Daily with this context.
                        TypedDataArray vals = new TypedDataArray(dataData.Range.Daily, context, false, false);
                        // A new array replaces any data from an earlier call before days are
                        // added.
                        tdaHours[Column - 1] = new TypedDataArray();

                        // Values are grouped by the day that DateTimeEx.DateHourly assigns to each
                        // timestamp, not by the raw timestamp's day. Days with no values get no
                        // entry, which GetFields prints as empty.
                        for (int day = 1; day <= DateTimeEx.LengthOfMonth(ReportDate); day++)
                        {
                            if (vals.Any(x => DateTimeEx.DateHourly(x.Source.DateTime).Day == day))
                            {
                                TypedDataArray list = new TypedDataArray();
                                list.AddRange(vals.Where(x => DateTimeEx.DateHourly(x.Source.DateTime).Day == day));
                                // The day's maximum is wrapped in a new TypedData and stamped with
                                // the DateHourly time of the first value in the group, so its Day
                                // matches the Position lookup in GetFields.
                                TypedData val = new TypedData(list.Max());
                                val.Source.DateTime = DateTimeEx.DateHourly((list as List<TypedData>)[0].Source.DateTime);
                                tdaHours[Column - 1].Add(val);
                            }
                        }
                    }
                    else
                    {
                        dataFormula.Context context = new dataFormula.Context(FacName, LocName, ParName, ReportDate, TypedData.GenericMethod.Default);
                        context.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);

                        // Non-hourly data is stored without any per-day reduction.
                        tdaHours[Column - 1] = new TypedDataArray(dataData.Range.Daily, context, false, false);
                    }
                }

                // Turbidity series: the same hourly or non-hourly loading, into tdaTurbidity.
                FacName = ReportSource.SelectSingleNode(string.Format("//CyvaRix/Data/Reporting/C{0}.TurbidityFacName", Column)).InnerText;
                LocName = ReportSource.SelectSingleNode(string.Format("//CyvaRix/Data/Reporting/C{0}.TurbidityLocName", Column)).InnerText;
                ParName = ReportSource.SelectSingleNode(string.Format("//CyvaRix/Data/Reporting/C{0}.TurbidityParName", Column)).InnerText;

                if (dataLP.IsValidLP(FacName, LocName, ParName))
                {
                    if (dataLP.IsHourlyLP(FacName, LocName, ParName))
                    {
                        dataFormula.Context context = new dataFormula.Context(FacName, LocName, ParName, ReportDate, TypedData.GenericMethod.Default);
                        context.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);

                        TypedDataArray vals = new TypedDataArray(dataData.Range.Daily, context, false, false);
                        tdaTurbidity[Column - 1] = new TypedDataArray();

                        for (int day = 1; day <= DateTimeEx.LengthOfMonth(ReportDate); day++)
                        {
                            if (vals.Any(x => DateTimeEx.DateHourly(x.Source.DateTime).Day == day))
                            {
                                TypedDataArray list = new TypedDataArray();
                                list.AddRange(vals.Where(x => DateTimeEx.DateHourly(x.Source.DateTime).Day == day));
                                TypedData val = new TypedData(list.Max());
                                val.Source.DateTime = DateTimeEx.DateHourly((list as List<TypedData>)[0].Source.DateTime);
                                tdaTurbidity[Column - 1].Add(val);
                            }
                        }
                    }
                    else
                    {
                        dataFormula.Context context = new dataFormula.Context(FacName, LocName, ParName, ReportDate, TypedData.GenericMethod.Default);
                        context.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);

                        tdaTurbidity[Column - 1] = new TypedDataArray(dataData.Range.Daily, context, false, false);
                    }
                }

                // Results series: the same loading again, into tdaResults.
                FacName = ReportSource.SelectSingleNode(string.Format("//CyvaRix/Data/Reporting/C{0}.ResultsFacName", Column)).InnerText;
                LocName = ReportSource.SelectSingleNode(string.Format("//CyvaRix/Data/Reporting/C{0}.ResultsLocName", Column)).InnerText;
                ParName = ReportSource.SelectSingleNode(string.Format("//CyvaRix/Data/Reporting/C{0}.ResultsParName", Column)).InnerText;

                if (dataLP.IsValidLP(FacName, LocName, ParName))
                {
                    if (dataLP.IsHourlyLP(FacName, LocName, ParName))
                    {
                        dataFormula.Context context = new dataFormula.Context(FacName, LocName, ParName, ReportDate, TypedData.GenericMethod.Default);
                        context.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);

                        TypedDataArray vals = new TypedDataArray(dataData.Range.Daily, context, false, false);
                        tdaResults[Column - 1] = new TypedDataArray();

                        for (int day = 1; day <= DateTimeEx.LengthOfMonth(ReportDate); day++)
                        {
                            if (vals.Any(x => DateTimeEx.DateHourly(x.Source.DateTime).Day == day))
                            {
                                TypedDataArray list = new TypedDataArray();
                                list.AddRange(vals.Where(x => DateTimeEx.DateHourly(x.Source.DateTime).Day == day));
                                TypedData val = new TypedData(list.Max());
                                val.Source.DateTime = DateTimeEx.DateHourly((list as List<TypedData>)[0].Source.DateTime);
                                tdaResults[Column - 1].Add(val);
                            }
                        }
                    }
                    else
                    {
                        dataFormula.Context context = new dataFormula.Context(FacName, LocName, ParName, ReportDate, TypedData.GenericMethod.Default);
                        context.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);

                        tdaResults[Column - 1] = new TypedDataArray(dataData.Range.Daily, context, false, false);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Returns false for every input without reading OldSourceRecs.
        /// </summary>
        public override bool ConvertReport(string FacName, RptSrcRecColl OldSourceRecs)
        {
            return false;
        }

        /// <summary>
        /// Returns one verification form, built from the map and this report's ID; the count
        /// matches VerifyFormsCount.
        /// </summary>
        public override List<Form> GetVerifyForms(ReportMap Map)
        {
            List<Form> lstForms = new List<Form>();

            lstForms.Add(new frmVerifyExceptions(Map, base.ReportID));

            return lstForms;
        }
    }
}
