/*
 * Defines one report type for the ZendeLia reporting framework: fixed identity properties, twelve
 * setup dialogs with matching navigation-image regions and tooltips, and the XML report source
 * those dialogs edit. GetNewReportSource builds the CyvaRix/Properties and CyvaRix/Data skeleton,
 * and the later methods read it back through the inherited ReportSource. GetVariables turns each
 * configured facility, location and parameter triple into one evaluated value for the report
 * month, while GetFields returns one table row per position, with 0 for headers and 1 to 15 for
 * data. DesignReport and GetReportMap both find the .lst template under the executable's lst
 * folder and feed it these variables and fields.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Xml;

using ZendeLia;
using ZendeLia.SharedResources.Properties;

using combit.ListLabel20;
using String = System.String;

namespace CyvaRix
{
    // -----------------------------------------------------------------------------------------
    // rptTeldeRa_FOR4
    //
    // Class that derives from baseReport for ZendeLia Reports.  This class defines the
    // state-specific information and capabilities of an individual report.
    // -----------------------------------------------------------------------------------------
    public class rptTeldeRa_FOR4 : baseReport
    {
        #region ICyvaRix Members

        /// <summary>
        /// Required State Abbreviation
        /// </summary>
        /// <value></value>
        public override String ReportState
        {
            // The abbreviation is fixed for this class, so every instance reports the same state
            // regardless of the report source contents.
            get { return "NY"; }
        }

        /// <summary>
        /// Unique Description of the Report
        /// </summary>
        /// <value></value>
        public override String ReportDesc
        {
            // Besides identifying the report, this text is written into the ReportType element of
            // every new report source and into the title of the layout designer window.
            get { return "TeldeRa FOR4"; }
        }

        /// <summary>
        /// Report Group Abbreviation
        /// </summary>
        /// <value></value>
        public override String ReportGroup
        {
            // Fixed group code shared by the FOR reports; nothing in this class reads it back.
            get { return "FOR"; }
        }

        /// <summary>
        /// Editor to use to edit the state-specific data
        /// </summary>
        /// <value></value>
        public override String ReportEditor
        {
            // GetNewReportSource copies this value verbatim into the Properties/Editor element, so
            // changing it only affects report sources created afterwards.
            get { return "rptTeldeRa_FOR4.dll"; }
        }

        /// <summary>
        /// Type of Report (WasteWater, BioSolids,116, Glycol, etc...)
        /// </summary>
        /// <value></value>
        public override Object ReportType
        {
            // Returns a member of the wastewater report type enumeration, boxed as Object to match
            // the base signature.
            get { return ReportTypeWastewater.TeldeRa_FOR4; }
        }

        /// <summary>
        /// Release Number of the Report
        /// </summary>
        /// <value></value>
        public override Int32 ReleaseNum
        {
            // Written as text ("2500") into Properties/ReleaseNumber when a new report source is
            // built.
            get { return 2500; }
        }

        /// <summary>
        /// Indicates whether the report is default or custom, custom reports are highlighted.
        /// </summary>
        /// <value></value>
        public override Boolean IsCustom
        {
            // False keeps this report in the default, non-highlighted group.
            get { return false; }
        }

        /// <summary>
        /// Indicates whether the reporting style is list, report box.
        /// </summary>
        /// <value></value>
        public override Boolean IsListStyle
        {
            // False selects the report-box style rather than the list style.
            get { return false; }
        }

        /// <summary>
        /// Report's Navigation Image Size
        /// </summary>
        /// <value></value>
        public override Size NavImageSize
        {
            // Width 300 and height 400; the rectangles in GetNavigationRegions are laid out in the
            // same image coordinate space.
            get { return new Size(300, 400); }
        }

        /// <summary>
        /// Report's Guidance Type (WordDoc, PDFDoc or Html)
        /// </summary>
        /// <value></value>
        public override Byte[] GuidanceResource
        {
            // Raw bytes of the guidance document embedded in this assembly's resources.
            get { return Properties.Resources.Guidance; }
        }

        /// <summary>
        /// Report's Navigation Image Resource
        /// </summary>
        /// <value></value>
        public override Image NavImageResource
        {
            // Embedded image on which the rectangles from GetNavigationRegions are hit-tested.
            get { return Properties.Resources.NavImage; }
        }

        /// <summary>
        /// Whether or not the report has any verify form that require a refresh of data
        /// </summary>
        /// <value></value>
        public override Boolean RequiresVerifyRefresh
        {
            // True because both verify forms show effect and labor rows taken from the ReportMap,
            // which has to be rebuilt when the data changes.
            get { return true; }
        }

        /// <summary>
        /// Number of Verify Forms for the Report
        /// </summary>
        /// <value></value>
        public override Int32 VerifyFormsCount
        {
            // Must agree with the two forms created in GetVerifyForms.
            get { return 2; }
        }

        /// <summary>
        /// Report's Customized Constructor
        /// </summary>
        public rptTeldeRa_FOR4()
            : base()
        { }

        /// <summary>
        /// Report's Customized Constructor
        /// </summary>
        /// <param name="InitListLabel">Initialize List & Label or not</param>
        public rptTeldeRa_FOR4(Boolean InitListLabel)
            : base(InitListLabel)
        { }

        /// <summary>
        /// Retrieve a list of setup dialog used by the report
        /// </summary>
        /// <returns></returns>
        public override List<Object> GetSetupDialogs()
        {
            // Twelve dialogs; each type name here is also a key in GetNavigationRegions and a case
            // in GetToolTip, so adding a dialog means updating all three places to keep its image
            // region and tooltip.
            return new List<Object> {new frmGeneralProperties(), new frmReceiving(), new frmChemABC(), new frmChemDEF(), new frmElectricalAB(), 
                new frmFuelABC(), new frmFuelDEF(), new frmSludgeABC(), new frmSludgeD(), new frmWasteABC(), new frmWasteDEF(), new frmWasteGH()};
        }

        /// <summary>
        /// Retrieve a list of Rectangles per Dialog in Rectangle array used by the reports
        /// </summary>
        /// <returns></returns>
        public override Dictionary<String, Rectangle[]> GetNavigationRegions()
        {
            // No horizontal shift is applied; the value is kept so that every point below can be
            // moved in one place.
            Int32 leftMod = 0;
            // Every region is pushed 50 pixels down, so a point written as y 29 lands at y 79 on
            // the image.
            Int32 topMod = 50;
            // Keys are dialog type names as strings; Add throws on a duplicate key, so each dialog
            // may appear only once.
            Dictionary<String, Rectangle[]> rectangles = new Dictionary<String, Rectangle[]>();
            // frmReceiving owns three separate areas. With the offsets, the first area runs from
            // point (19,79) to (133,185), the second from (18,229) to (133,331), and the third
            // from (139,215) to (380,316).
            rectangles.Add("frmReceiving", new Rectangle[] {RectangleFromPoints(new Point(19 + leftMod, 29 + topMod), new Point(133 + leftMod, 135 + topMod)), 
                RectangleFromPoints(new Point(18 + leftMod, 179 + topMod), new Point(133 + leftMod, 281 + topMod)), 
                RectangleFromPoints(new Point(139 + leftMod, 165 + topMod), new Point(380 + leftMod, 266 + topMod))});
            // The chemical, electrical and fuel dialogs share the column from x 139 to 263 and are
            // stacked downward; this first band spans y 75 to 108 after the offset.
            rectangles.Add("frmChemABC", new Rectangle[] { RectangleFromPoints(new Point(139 + leftMod, 25 + topMod), new Point(263 + leftMod, 58 + topMod)) });
            // Starts at y 58 where frmChemABC ends, so adjacent bands share an edge rather than
            // leaving gaps.
            rectangles.Add("frmChemDEF", new Rectangle[] { RectangleFromPoints(new Point(139 + leftMod, 58 + topMod), new Point(263 + leftMod, 77 + topMod)) });
            // Band from y 77 to 104 before the offset, directly below the chemical D to F band.
            rectangles.Add("frmElectricalAB", new Rectangle[] { RectangleFromPoints(new Point(139 + leftMod, 77 + topMod), new Point(263 + leftMod, 104 + topMod)) });
            // Band from y 104 to 127 before the offset.
            rectangles.Add("frmFuelABC", new Rectangle[] { RectangleFromPoints(new Point(139 + leftMod, 104 + topMod), new Point(263 + leftMod, 127 + topMod)) });
            // Last band in the middle column, ending at y 144 before the offset (194 after it).
            rectangles.Add("frmFuelDEF", new Rectangle[] { RectangleFromPoints(new Point(139 + leftMod, 127 + topMod), new Point(263 + leftMod, 144 + topMod)) });
            // The sludge and waste dialogs fill the right column from x 263 to 380, again stacked
            // top to bottom starting at y 25 before the offset.
            rectangles.Add("frmSludgeABC", new Rectangle[] { RectangleFromPoints(new Point(263 + leftMod, 25 + topMod), new Point(380 + leftMod, 53 + topMod)) });
            // Band from y 53 to 80 before the offset, continuing where frmSludgeABC stops.
            rectangles.Add("frmSludgeD", new Rectangle[] { RectangleFromPoints(new Point(263 + leftMod, 53 + topMod), new Point(380 + leftMod, 80 + topMod)) });
            // Band from y 80 to 103 before the offset.
            rectangles.Add("frmWasteABC", new Rectangle[] { RectangleFromPoints(new Point(263 + leftMod, 80 + topMod), new Point(380 + leftMod, 103 + topMod)) });
            // Band from y 103 to 120 before the offset.
            rectangles.Add("frmWasteDEF", new Rectangle[] { RectangleFromPoints(new Point(263 + leftMod, 103 + topMod), new Point(380 + leftMod, 120 + topMod)) });
            // Last right-column band, ending at y 144 before the offset, level with the bottom of
            // the middle column.
            rectangles.Add("frmWasteGH", new Rectangle[] { RectangleFromPoints(new Point(263 + leftMod, 120 + topMod), new Point(380 + leftMod, 144 + topMod)) });
            // This region spans nearly the whole image, from (1,51) to (399,349), so it overlaps
            // every other region; it is added last among the entries.
            rectangles.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(1 + leftMod, 1 + topMod), new Point(399 + leftMod, 299 + topMod)) }); 
            // A new dictionary is built on each call, so callers may alter the returned one
            // freely.
            return rectangles;
        }

        /// <summary>
        /// Retrieve the ToolTip used on formular dialog on the navigation image.
        /// </summary>
        /// <param name="ReportSource">Report's source</param>
        /// <param name="PageName">Dialog's name in the SetupPage list</param>
        /// <param name="MousePosition">Mouse's current position on the Navigation Image</param>
        /// <returns></returns>
        public override String GetToolTip(XmlDocument ReportSource, String PageName, Point MousePosition)
        {
            // Starting from PageName means an unknown dialog name is returned unchanged as its own
            // tooltip.
            String toolTip = PageName;
            // The result depends only on PageName; the report source and mouse position passed in
            // are not consulted here.
            switch (PageName)
            {
                // Each case string must spell the dialog type name exactly as used in
                // GetSetupDialogs and GetNavigationRegions, otherwise the raw name is shown.
                case "frmGeneralProperties":
                    // Tooltip for the region that covers nearly the whole navigation image.
                    toolTip = "General Properties";
                    break;
                // One tooltip serves all three frmReceiving regions because the page name is the
                // same for each.
                case "frmReceiving":
                    toolTip = "Receiving Stream / Trucked Waste";
                    break;
                // The letter groups in these texts follow the split of one section across dialogs:
                // A to C here, D to F on frmChemDEF.
                case "frmChemABC":
                    toolTip = "Chemicals Used In Treatment Process: A,B,C";
                    break;
                case "frmChemDEF":
                    toolTip = "Chemicals Used In Treatment Process: D,E,F";
                    break;
                // Electrical power has only two entries, matching the two Electric nodes in the
                // report source.
                case "frmElectricalAB":
                    toolTip = "Amount of Electrical Power Consumed: A,B";
                    break;
                // Fuel has six entries split across two dialogs, matching Fuel1 to Fuel6 in the
                // report source.
                case "frmFuelABC":
                    toolTip = "Amount of Fuel Consumed: A,B,C";
                    break;
                case "frmFuelDEF":
                    toolTip = "Amount of Fuel Consumed: D,E,F";
                    break;
                // Sludge entries A to C correspond to Sludge1 to Sludge3, which carry a label,
                // units and a data source.
                case "frmSludgeABC":
                    toolTip = "Sludge Removed From Plant: A,B,C";
                    break;
                // Sludge D corresponds to Sludge4, which holds only a Site value.
                case "frmSludgeD":
                    toolTip = "Sludge Removed From Plant: D";
                    break;
                // Waste has eight entries spread over three dialogs: A to C, D to F, and G and H.
                case "frmWasteABC":
                    toolTip = "Other Solid Wastes: A,B,C";
                    break;
                case "frmWasteDEF":
                    toolTip = "Other Solid Wastes: D,E,F";
                    break;
                // Waste G corresponds to Waste7, the entry with only a Site value; H is Waste8.
                case "frmWasteGH":
                    toolTip = "Other Solid Wastes: G,H";
                    break;
                // Falls through with the page name already stored in toolTip.
                default:
                    break;
            }
            // Never null when PageName is non-null, since every path assigns a string literal or
            // keeps PageName.
            return toolTip;
        }


        /// <summary>
        /// Retrieve a new Report Source document, with the base header CyvaRix/Properties (ReportType, ReleaseNumber, Editor, Template),
        /// and CyvaRix/Data nodes, which each ReportState implementation must provide within the Xml doc.
        /// </summary>
        /// <returns></returns>
        public override XmlDocument GetNewReportSource()
        {
            // The document is assembled in memory and returned without being saved; the caller
            // decides where it is stored.
            XmlDocument reportSource = new XmlDocument();
            // The root is created first but only attached to the document at the end, after all
            // children are in place.
            XmlNode root = reportSource.CreateElement("CyvaRix");
            XmlNode props = reportSource.CreateElement("Properties");
            // The four property values come from this class, so a new source always carries this
            // report's description, release, editor and template name.
            XmlNode child = reportSource.CreateElement("ReportType");
            child.InnerText = this.ReportDesc;
            props.AppendChild(child);
            child = reportSource.CreateElement("ReleaseNumber");
            child.InnerText = this.ReleaseNum.ToString();
            props.AppendChild(child);
            child = reportSource.CreateElement("Editor");
            child.InnerText = this.ReportEditor;
            props.AppendChild(child);
            child = reportSource.CreateElement("Template");
            // The template name is a literal here rather than a property value.
            child.InnerText = "rptTeldeRa_FOR4.lst";
            props.AppendChild(child);
            root.AppendChild(props);
            // Data collects one element per section; GetVariables, GetFields and ConvertReport
            // locate them by these exact element names.
            XmlNode data = reportSource.CreateElement("Data");
            // General Properties
            child = reportSource.CreateElement("GeneralProperties");
            // The starting value is stored as text exactly as written; ConvertReport may overwrite
            // it from the old source's _LTType record.
            XmlNode insideChild = reportSource.CreateElement("LessThanType");
            insideChild.InnerText = "0xFFFFFF3F";
            child.AppendChild(insideChild);
            insideChild = reportSource.CreateElement("PageSizePercent");
            // Defaults of 100 percent size and zero X and Y offsets; ConvertReport can replace
            // each one from tPercent, tOffsetX and tOffsetY.
            insideChild.InnerText = "100";
            child.AppendChild(insideChild);
            insideChild = reportSource.CreateElement("PageXOffset");
            insideChild.InnerText = "0";
            child.AppendChild(insideChild);
            insideChild = reportSource.CreateElement("PageYOffset");
            insideChild.InnerText = "0";
            child.AppendChild(insideChild);
            data.AppendChild(child);
            // Receiving
            child = reportSource.CreateElement("Receiving");
            // Receiving elements start empty; GetVariables reads RecStream, HaulSeptage and
            // HaulOther directly and uses the Truck name triples to look up data.
            child.AppendChild(reportSource.CreateElement("RecStream"));
            child.AppendChild(reportSource.CreateElement("HaulSeptage"));
            child.AppendChild(reportSource.CreateElement("HaulOther"));
            // Each truck entry is a facility, location and parameter name triple, checked by
            // IsValidLP before any value is computed.
            child.AppendChild(reportSource.CreateElement("Truck1FacName"));
            child.AppendChild(reportSource.CreateElement("Truck1LocName"));
            child.AppendChild(reportSource.CreateElement("Truck1ParName"));
            child.AppendChild(reportSource.CreateElement("Truck2FacName"));
            child.AppendChild(reportSource.CreateElement("Truck2LocName"));
            child.AppendChild(reportSource.CreateElement("Truck2ParName"));
            data.AppendChild(child);
            // Chemicals
            for (Int32 i = 1; i <= 6; i++)
            {
                // Produces Chemical1 to Chemical6, the same count GetVariables iterates over.
                child = reportSource.CreateElement($"Chemical{i}");
                // The three name elements start empty, so a new source yields blank results until
                // a dialog fills them in.
                child.AppendChild(reportSource.CreateElement("FacName"));
                child.AppendChild(reportSource.CreateElement("LocName"));
                child.AppendChild(reportSource.CreateElement("ParName"));
                insideChild = reportSource.CreateElement("Label");
                // Only the first chemical gets a default label; Chemical2 to Chemical6 start with
                // an empty label.
                insideChild.InnerText = i == 1 ? "Chlorine" : "";
                child.AppendChild(insideChild);
                insideChild = reportSource.CreateElement("Units");
                // All six chemicals default to the same units text.
                insideChild.InnerText = "lbs.";
                child.AppendChild(insideChild);
                data.AppendChild(child);
            }
            // Electrical
            for (Int32 i = 1; i <= 2; i++)
            {
                // Two entries, Electric1 and Electric2, both measured in the same units.
                child = reportSource.CreateElement($"Electric{i}");
                child.AppendChild(reportSource.CreateElement("FacName"));
                child.AppendChild(reportSource.CreateElement("LocName"));
                child.AppendChild(reportSource.CreateElement("ParName"));
                insideChild = reportSource.CreateElement("Label");
                // The first entry is labelled Commercial and the second Stand-by.
                insideChild.InnerText = i == 1 ? "Commercial" : "Stand-by";
                child.AppendChild(insideChild);
                insideChild = reportSource.CreateElement("Units");
                insideChild.InnerText = "kilowatt hours";
                child.AppendChild(insideChild);
                data.AppendChild(child);
            }
            // Fuel
            for (Int32 i = 1; i <= 6; i++)
            {
                // Fuel1 to Fuel6 each get a fixed label and units by index; for example Fuel4
                // becomes Coal measured in tons.
                child = reportSource.CreateElement($"Fuel{i}");
                child.AppendChild(reportSource.CreateElement("FacName"));
                child.AppendChild(reportSource.CreateElement("LocName"));
                child.AppendChild(reportSource.CreateElement("ParName"));
                insideChild = reportSource.CreateElement("Label");
                // Exactly one of these conditions matches for each i from 1 to 6, so every fuel
                // label is set.
                if (i == 1) insideChild.InnerText = "Natural Gas";
                if (i == 2) insideChild.InnerText = "Oil";
                if (i == 3) insideChild.InnerText = "Gasoline";
                if (i == 4) insideChild.InnerText = "Coal";
                if (i == 5) insideChild.InnerText = "Digester Gas";
                if (i == 6) insideChild.InnerText = "Propane";
                child.AppendChild(insideChild);
                insideChild = reportSource.CreateElement("Units");
                // Units follow the same index order as the labels; Fuel2, Fuel3 and Fuel6 all use
                // gallons.
                if (i == 1) insideChild.InnerText = "cubic feet";
                if (i == 2) insideChild.InnerText = "gallons";
                if (i == 3) insideChild.InnerText = "gallons";
                if (i == 4) insideChild.InnerText = "tons";
                if (i == 5) insideChild.InnerText = "cubic feet";
                if (i == 6) insideChild.InnerText = "gallons";
                child.AppendChild(insideChild);
                data.AppendChild(child);
            }
            // Sludge
            for (Int32 i = 1; i <= 4; i++)
            {
                // Sludge1 to Sludge4 are created, but the fourth has a different shape from the
                // first three.
                child = reportSource.CreateElement($"Sludge{i}");
                // Sludge4 holds only a Site element, and GetVariables reads it as Sludge4Site
                // rather than as a label, units and result.
                if (i == 4) // Special case - remove available sites
                {
                    child.AppendChild(reportSource.CreateElement("Site"));
                }
                else
                {
                    // Sludge1 to Sludge3 carry a data source triple plus a label and units.
                    child.AppendChild(reportSource.CreateElement("FacName"));
                    child.AppendChild(reportSource.CreateElement("LocName"));
                    child.AppendChild(reportSource.CreateElement("ParName"));
                    insideChild = reportSource.CreateElement("Label");
                    // Only i 1 to 3 reach this branch, so every label here is assigned.
                    if (i == 1) insideChild.InnerText = "Amount";
                    if (i == 2) insideChild.InnerText = "Solid Content";
                    if (i == 3) insideChild.InnerText = "Volatile Solids Content";
                    child.AppendChild(insideChild);
                    insideChild = reportSource.CreateElement("Units");
                    // Sludge1 is a volume while Sludge2 and Sludge3 are percentages; GetVariables
                    // uses a different formula for the percentage rows.
                    if (i == 1) insideChild.InnerText = "cu. yds.";
                    if (i == 2) insideChild.InnerText = "%";
                    if (i == 3) insideChild.InnerText = "%";
                    child.AppendChild(insideChild);
                }
                // Appended in both branches, so all four Sludge elements exist.
                data.AppendChild(child);
            }
            // Waste
            for (Int32 i = 1; i <= 8; i++)
            {
                // Waste1 to Waste8 are created, eight in all.
                child = reportSource.CreateElement($"Waste{i}");
                // Waste7 holds only a Site element, which GetVariables reads as Waste7Site.
                if (i == 7) // Special case - remove available sites
                {
                    child.AppendChild(reportSource.CreateElement("Site"));
                }
                else
                {
                    // Every other waste entry carries a data source triple plus a label and units.
                    child.AppendChild(reportSource.CreateElement("FacName"));
                    child.AppendChild(reportSource.CreateElement("LocName"));
                    child.AppendChild(reportSource.CreateElement("ParName"));
                    insideChild = reportSource.CreateElement("Label");
                    // Only Waste1, Waste2, Waste3 and Waste8 get a default label; Waste4 to Waste6
                    // start with empty label and units, left for the user to name.
                    if (i == 1) insideChild.InnerText = "Screenings";
                    if (i == 2) insideChild.InnerText = "Grit";
                    if (i == 3) insideChild.InnerText = "Ashes";
                    if (i == 8) insideChild.InnerText = "Digester Gas Wasted";
                    child.AppendChild(insideChild);
                    insideChild = reportSource.CreateElement("Units");
                    // Waste1, Waste2 and Waste8 share the cubic feet unit and Waste3 uses tons;
                    // the rest stay empty.
                    if (i == 1 || i == 2 || i == 8) insideChild.InnerText = "cubic feet";
                    if (i == 3) insideChild.InnerText = "tons";
                    child.AppendChild(insideChild);
                }
                // Appended in both branches, so all eight Waste elements exist.
                data.AppendChild(child);
            }
            // Effects
            for (Int32 i = 1; i <= 15; i++)
            {
                // Fifteen rows, EffectData1 to EffectData15, matching the row positions 1 to 15
                // that GetFields and GetReportMap use.
                child = reportSource.CreateElement($"EffectData{i}");
                // Date is stored as free text; GetFields parses it and emits an empty date when
                // parsing fails.
                child.AppendChild(reportSource.CreateElement("Date"));
				child.AppendChild(reportSource.CreateElement("Station"));
                child.AppendChild(reportSource.CreateElement("Parameter"));
                child.AppendChild(reportSource.CreateElement("Result"));
                data.AppendChild(child);
            }
            // Labor
            for (Int32 i = 1; i <= 12; i++)
            {
                // Twelve labor rows; GetFields fills labor columns only for positions 1 to 12 and
                // blanks them for 13 to 15.
                child = reportSource.CreateElement($"LaborData{i}");
                child.AppendChild(reportSource.CreateElement("PositionName"));
                child.AppendChild(reportSource.CreateElement("FullTime"));
                child.AppendChild(reportSource.CreateElement("PartTime"));
                child.AppendChild(reportSource.CreateElement("TotalHours"));
                data.AppendChild(child);
            }
            // Data is attached after Properties, so the root holds them in that order.
            root.AppendChild(data);
            // The root is attached last, so the returned document always has a single CyvaRix
            // root holding Properties and Data.
            reportSource.AppendChild(root);
            // Returns a complete document with every node that GetVariables reads through
            // SelectSingleNode.
            return reportSource;
        }

        /// <summary>
        /// Design the Report layout, using the report's stored ReportSource
        /// </summary>
        /// <param name="WindowHandle">IntPtr to the ZendeLia Reports Handle, to attach List&Label Designer</param>
        public override void DesignReport(IntPtr WindowHandle)
        {
            // Only if ReportSource is not null
            if (this.ReportSource != null)
            {
                // Determine the .LST filepath
                String FilePath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), this.GetTemplate());
                // Verify existance
                if (File.Exists(FilePath))
                {
                    // Design with the .LST file
                    try
                    {
                        // The wait cursor is switched on before data is gathered, because
                        // gathering the variables evaluates a formula for each configured entry.
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;
                        // Get Print DataItemCollection
                        LLDataItemCollection variables = this.GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
                        // The variables have to be registered with the engine before the layout
                        // designer opens, so that the template can refer to them.
                        this.AddVariablesToLL(variables, this.LL);
                        // Get Print FieldItemCollection
                        LLDataItemCollection fields = this.GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), 0);
                        // Fields are registered after the variables and before the designer call.
                        this.AddFieldsToLL(fields, this.LL);
                        // Design
                        ((ListLabel)this.LL).Core.LlDefineLayout(WindowHandle, String.Format("Operator10® Reporting - {0}", this.ReportDesc),
                            LlProject.List, FilePath);
                        // The cursor is reset both here and in the catch block, so it returns to
                        // normal whether the designer succeeds or throws.
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                    catch (Exception ex)
                    {
                        // Cursor state is restored first, so any error dialog shown below uses the
                        // normal cursor.
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                        // If Print Aborted, send it to the control
                        if (ex is LL_User_Aborted_Exception)
                            ((ListLabel)this.LL).Core.LlPrintAbort();
                        // Otherwise, throw proper error
                        if (!(ex is LL_User_Aborted_Exception || ex is LL_LicenseViolation_Exception || ex is EntryPointNotFoundException))
                            ErrorHandler.Show(String.Format(Resources.err_Print, FilePath.Replace('\\', '/')), ex);
                    }
                    finally
                    {
                        // Clean .LST after printing
                        File.Delete(Path.ChangeExtension(FilePath, ".~lst"));
                        // The engine's companion files share the template's base name; for example
                        // report.lst leads to report.lsp being removed. File.Delete does nothing
                        // for a file that does not exist.
                        File.Delete(Path.ChangeExtension(FilePath, ".lsp"));
                        // Runs from finally, so these files are removed after success and after
                        // any exception alike.
                        File.Delete(Path.ChangeExtension(FilePath, ".lsv"));
                        // Last of the four companion extensions cleaned up beside the template.
                        File.Delete(Path.ChangeExtension(FilePath, ".ll"));
                    }
                }
                else
                {
                    // A missing template is both logged with a timestamp and reported to the user;
                    // no designer is opened.
                    ErrorHandler.WriteError(String.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, FilePath));
                    // The title and message name the missing path so the user can see which file
                    // was expected.
                    ErrorHandler.Show(String.Format("Cannot find the template file: {0}", FilePath), "Cannot Print Report", null);
                }
            }
        }

        /// <summary>
        /// Retrieve the Report's Map of a different month for the different virutal printer.
        /// </summary>
        /// <param name="ReportDate">Different Month to Request DMR Data</param>
        /// <param name="PrintDate">Date the report is printing with</param>
        /// <returns></returns>
        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            // Create new Report Map
            ReportMap rptMap = new ReportMap(this.ReportName);
            // Check for ReportSource existance
            if (this.ReportSource != null)
            {
                // Any exception while building the map is logged and swallowed, so callers always
                // get a map back, possibly with only some of its parts filled.
                try
                {
                    // Check ReportDate and PrintDate
                    ReportDate = (ReportDate == DateTime.MinValue) ? DateTime.Today.FirstOfMonth() : ReportDate.FirstOfMonth();
					// A MinValue print date means none was given and becomes today; a report date
					// is always moved to the 1st of its month, so a date mid-month becomes the
					// first of that month.
					PrintDate = (PrintDate == DateTime.MinValue) ? DateTime.Today : PrintDate;
					// Determine the .LST filepath
					String FilePath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), this.GetTemplate());
                    // Set the .LST filepath
                    rptMap.SetLSTPath(FilePath);
                    // Check for VariableMap
                    rptMap.AddVariables(GetVariables(ReportDate, PrintDate));
                    // Check for FieldMap
                    for (Int32 i = 1; i <= 15; i++)
                    {
                        // One row per position 1 to 15, matching the fifteen EffectData nodes;
                        // rows 13 to 15 carry blank labor columns.
                        rptMap.AddFieldsRow(GetFields(ReportDate, i));
                    }
                }
                catch (Exception ex)
                {
                    // The log entry names this class and method, which tells it apart from other
                    // reports' errors in the shared log.
                    ErrorHandler.WriteError(String.Format("Error in rptTeldeRa_FOR4::GetReportMap() - {0}", ex.ToString()));
                }
            }
            // When ReportSource is null the map is returned with only its name set.
            return rptMap;
        }

        /// <summary>
        /// Retrieve the Report's Variable DataItemCollection for the List&Label Export and Print
        /// </summary>
        /// <param name="ReportDate">Date of the Report</param>
        /// <param name="PrintDate">Date the report is printing with</param>
        /// <returns>LLDataItemCollection with all Variables</returns>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            // Build Data Item Collection
            LLDataItemCollection variables = new LLDataItemCollection(LLDataItemCollectionType.Variables);
            
            // Whatever day is passed, the reported date is the first day of that month.
            DateTime firstDayOfMonth = new DateTime(ReportDate.Year, ReportDate.Month, 1);
            
            // Only the first eight characters of the formatted value are kept, passed with the
            // year-month-day date type.
            variables.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(firstDayOfMonth).Substring(0, 8), LlFieldType.Date_yyyymmdd));
            // The print date is used as given, with no move to the start of the month.
            variables.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date_yyyymmdd));

            // Receiving Facility
            variables.Add(new LLDataItem("RecStream", this.ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Receiving/RecStream")));
            // These three are read as stored text, with no formula evaluation.
            variables.Add(new LLDataItem("HaulSeptage", this.ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Receiving/HaulSeptage")));
            variables.Add(new LLDataItem("HaulOther", this.ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/Receiving/HaulOther")));
            // All values are reported as whole numbers
            Int32 decimalPlaces = 0;
            // maxFormat serves the chemical, electrical, fuel and waste results and the first
            // sludge result.
            String maxFormat = "m_sum2(lp(~,~),0,if(ishr(lp(~,~)),2,0),0,if(isfecal(lp(~,~)),1,0))";
            // avgFormat is used only for Sludge2 and Sludge3, the two percentage entries.
            String avgFormat = "m_avg(lp(~,~),0,if(ishr(lp(~,~)),2,0),0,if(isfecal(lp(~,~)),1,0))";
            // totFormat supplies the TruckNSum values.
            String totFormat = "m_sum(lp(~,~),0)";
            // volFormat supplies the TruckNMax values.
            String volFormat = "m_max(lp(~,~),0,0,0,0)";
            // Receiving Truck Data
            for (Int32 i = 1; i <= 2; i++)
            {
                // These three nodes must exist, since InnerText is read straight from what
                // SelectSingleNode returns; sources built by GetNewReportSource have them.
                String FacName = this.ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Receiving/Truck{0}FacName", i)).InnerText;
                String LocName = this.ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Receiving/Truck{0}LocName", i)).InnerText;
                String ParName = this.ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Receiving/Truck{0}ParName", i)).InnerText;
                // An invalid or empty triple skips formula evaluation but still adds both
                // variables with empty text, so the template always finds Truck1Max through
                // Truck2Sum.
                if (dataLP.IsValidLP(FacName, LocName, ParName))
                {
                    // NY Setup allows Max and Sum to be configured
                    TypedData td = TypedData.Blank;
                    // Each formula is evaluated for the chosen triple at ReportDate, which
                    // GetReportMap has already moved to the 1st of the month.
                    td = dataFormula.GetValue(volFormat, new dataFormula.Context(FacName, LocName, ParName,
                        ReportDate, TypedData.GenericMethod.Default | TypedData.GenericMethod.Default | TypedData.GenericMethod.Default), true, false);
                    // Results are shown with zero decimal places.
                    td.DecimalPlaces = decimalPlaces;
                    // A blank result becomes an empty string rather than a formatted blank value.
                    variables.Add(new LLDataItem(String.Format("Truck{0}Max", i), td.IsBlank() ? "" : td.ToString()));
                    // Reset before the second evaluation so the Max result cannot carry over into
                    // Sum.
                    td = TypedData.Blank;
                    // Same triple and date, but the sum formula instead of the maximum.
                    td = dataFormula.GetValue(totFormat, new dataFormula.Context(FacName, LocName, ParName,
                        ReportDate, TypedData.GenericMethod.Default | TypedData.GenericMethod.Default | TypedData.GenericMethod.Default), true, false);
                    // Zero decimals apply to the sum as well.
                    td.DecimalPlaces = decimalPlaces;
                    // The name is built from the loop index, for example Truck2Sum when i is 2.
                    variables.Add(new LLDataItem(String.Format("Truck{0}Sum", i), td.IsBlank() ? "" : td.ToString()));
                }
                else
                {
                    // Both names are still added with empty text, keeping the set of variables the
                    // same whatever is configured.
                    variables.Add(new LLDataItem(String.Format("Truck{0}Max", i), ""));
                    // Second empty placeholder for the unconfigured truck.
                    variables.Add(new LLDataItem(String.Format("Truck{0}Sum", i), ""));
                }
            }
            // Chemicals Data
            for (Int32 i = 1; i <= 6; i++)
            {
                // Label and Units
                variables.Add(new LLDataItem(String.Format("Chemical{0}Label", i), this.ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Chemical{0}/Label", i)).InnerText));
                // Label and units are copied from the source each time, so text edited in the
                // dialogs shows up in the report without code changes.
                variables.Add(new LLDataItem(String.Format("Chemical{0}Units", i), this.ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Chemical{0}/Units", i)).InnerText));
                // Result
                String FacName = this.ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Chemical{0}/FacName", i)).InnerText;
                // The triple is read from the same Chemical node as the label, so each result
                // matches its label.
                String LocName = this.ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Chemical{0}/LocName", i)).InnerText;
                // These reads also depend on the node existing, as with the truck entries.
                String ParName = this.ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Chemical{0}/ParName", i)).InnerText;
                // Only a valid triple is evaluated; otherwise ChemicalNResult is added with empty
                // text.
                if (dataLP.IsValidLP(FacName, LocName, ParName))
                {
                    // Initialised blank; GetValue then replaces it with the evaluated result.
                    TypedData td = TypedData.Blank;
                    // Evaluated with maxFormat for the report month.
                    td = dataFormula.GetValue(maxFormat, new dataFormula.Context(FacName, LocName, ParName,
                        ReportDate, TypedData.GenericMethod.Default | TypedData.GenericMethod.Default | TypedData.GenericMethod.Default), true, false);
                    // Whole numbers, consistent with every other result in this method.
                    td.DecimalPlaces = decimalPlaces;
                    // For example, i equal to 3 produces the variable Chemical3Result.
                    variables.Add(new LLDataItem(String.Format("Chemical{0}Result", i), td.IsBlank() ? "" : td.ToString()));
                }
                else
                {
                    // The empty placeholder keeps every ChemicalNResult name present for the
                    // template.
                    variables.Add(new LLDataItem(String.Format("Chemical{0}Result", i), ""));
                }
            }
            // Electric Data
            for (Int32 i = 1; i <= 2; i++)
            {
                // Label and Units
                variables.Add(new LLDataItem(String.Format("Electric{0}Label", i), this.ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Electric{0}/Label", i)).InnerText));
                // Electric entries follow the same label, units and result pattern as the
                // chemicals.
                variables.Add(new LLDataItem(String.Format("Electric{0}Units", i), this.ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Electric{0}/Units", i)).InnerText));
                // Result
                String FacName = this.ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Electric{0}/FacName", i)).InnerText;
                // Triple for the Electric node with index i.
                String LocName = this.ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Electric{0}/LocName", i)).InnerText;
                // Parameter name completing the triple checked below.
                String ParName = this.ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Electric{0}/ParName", i)).InnerText;
                // An invalid triple leads to an empty ElectricNResult.
                if (dataLP.IsValidLP(FacName, LocName, ParName))
                {
                    // Initialised blank before evaluation.
                    TypedData td = TypedData.Blank;
                    // Electric results use maxFormat as well.
                    td = dataFormula.GetValue(maxFormat, new dataFormula.Context(FacName, LocName, ParName,
                        ReportDate, TypedData.GenericMethod.Default | TypedData.GenericMethod.Default | TypedData.GenericMethod.Default), true, false);
                    // Zero decimal places.
                    td.DecimalPlaces = decimalPlaces;
                    // A blank value is written as an empty string.
                    variables.Add(new LLDataItem(String.Format("Electric{0}Result", i), td.IsBlank() ? "" : td.ToString()));
                }
                else
                {
                    // Empty placeholder for an unconfigured electrical entry.
                    variables.Add(new LLDataItem(String.Format("Electric{0}Result", i), ""));
                }
            }
            // Fuel Data
            for (Int32 i = 1; i <= 6; i++)
            {
                // Label and Units
                variables.Add(new LLDataItem(String.Format("Fuel{0}Label", i), this.ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Fuel{0}/Label", i)).InnerText));
                // Units come from the source, such as the gallons defaults set for Fuel2 and
                // Fuel3.
                variables.Add(new LLDataItem(String.Format("Fuel{0}Units", i), this.ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Fuel{0}/Units", i)).InnerText));
                // Result
                String FacName = this.ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Fuel{0}/FacName", i)).InnerText;
                // Triple for the Fuel node with index i.
                String LocName = this.ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Fuel{0}/LocName", i)).InnerText;
                // Parameter name completing the fuel triple.
                String ParName = this.ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Fuel{0}/ParName", i)).InnerText;
                // An invalid triple leads to an empty FuelNResult.
                if (dataLP.IsValidLP(FacName, LocName, ParName))
                {
                    // Initialised blank before evaluation.
                    TypedData td = TypedData.Blank;
                    // Fuel results also use maxFormat.
                    td = dataFormula.GetValue(maxFormat, new dataFormula.Context(FacName, LocName, ParName,
                        ReportDate, TypedData.GenericMethod.Default | TypedData.GenericMethod.Default | TypedData.GenericMethod.Default), true, false);
                    // Zero decimal places.
                    td.DecimalPlaces = decimalPlaces;
                    // For example, i equal to 5 produces Fuel5Result.
                    variables.Add(new LLDataItem(String.Format("Fuel{0}Result", i), td.IsBlank() ? "" : td.ToString()));
                }
                else
                {
                    // Empty placeholder for an unconfigured fuel entry.
                    variables.Add(new LLDataItem(String.Format("Fuel{0}Result", i), ""));
                }
            }
            // Sludge Data
            for (Int32 i = 1; i <= 4; i++)
            {
                // Sludge4 has only a Site node, so it produces one Sludge4Site variable and no
                // label, units or result.
                if (i == 4)
                {
                    // The site text is passed through unchanged.
                    variables.Add(new LLDataItem(String.Format("Sludge{0}Site", i), this.ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Sludge{0}/Site", i)).InnerText));
                }
                else
                {
                    // Label and Units
                    variables.Add(new LLDataItem(String.Format("Sludge{0}Label", i), this.ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Sludge{0}/Label", i)).InnerText));
                    // Sludge1 to Sludge3 take their label and units from the source.
                    variables.Add(new LLDataItem(String.Format("Sludge{0}Units", i), this.ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Sludge{0}/Units", i)).InnerText));
                    // Result
                    String FacName = this.ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Sludge{0}/FacName", i)).InnerText;
                    // Triple for Sludge1 to Sludge3.
                    String LocName = this.ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Sludge{0}/LocName", i)).InnerText;
                    // Parameter name completing the sludge triple.
                    String ParName = this.ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Sludge{0}/ParName", i)).InnerText;
                    // An invalid triple leads to an empty SludgeNResult.
                    if (dataLP.IsValidLP(FacName, LocName, ParName))
                    {
                        // Initialised blank before evaluation.
                        TypedData td = TypedData.Blank;
                        // i equal to 1 uses maxFormat; i equal to 2 or 3, the percentage entries,
                        // use avgFormat.
                        td = dataFormula.GetValue(i == 1 ? maxFormat : avgFormat, new dataFormula.Context(FacName, LocName, ParName,
                            ReportDate, TypedData.GenericMethod.Default | TypedData.GenericMethod.Default | TypedData.GenericMethod.Default), true, false);
                        // Zero decimal places, so an average percentage is shown as a whole
                        // number.
                        td.DecimalPlaces = decimalPlaces;
                        // For example, i equal to 2 produces Sludge2Result.
                        variables.Add(new LLDataItem(String.Format("Sludge{0}Result", i), td.IsBlank() ? "" : td.ToString()));
                    }
                    else
                    {
                        // Empty placeholder for an unconfigured sludge entry.
                        variables.Add(new LLDataItem(String.Format("Sludge{0}Result", i), ""));
                    }
                }
            }
            // Waste Data
            for (Int32 i = 1; i <= 8; i++)
            {
                // Waste7 has only a Site node and produces Waste7Site, mirroring Sludge4.
                if (i == 7)
                {
                    // The site text is passed through unchanged.
                    variables.Add(new LLDataItem(String.Format("Waste{0}Site", i), this.ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Waste{0}/Site", i)).InnerText));
                }
                else
                {
                    // Label and Units
                    variables.Add(new LLDataItem(String.Format("Waste{0}Label", i), this.ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Waste{0}/Label", i)).InnerText));
                    // Waste1 to Waste6 and Waste8 take their label and units from the source,
                    // including the empty defaults of Waste4 to Waste6.
                    variables.Add(new LLDataItem(String.Format("Waste{0}Units", i), this.ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Waste{0}/Units", i)).InnerText));
                    // Result
                    String FacName = this.ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Waste{0}/FacName", i)).InnerText;
                    // Triple for each waste entry other than Waste7.
                    String LocName = this.ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Waste{0}/LocName", i)).InnerText;
                    // Parameter name completing the waste triple.
                    String ParName = this.ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Waste{0}/ParName", i)).InnerText;
                    // An invalid triple leads to an empty WasteNResult.
                    if (dataLP.IsValidLP(FacName, LocName, ParName))
                    {
                        // Initialised blank before evaluation.
                        TypedData td = TypedData.Blank;
                        // Waste results use maxFormat.
                        td = dataFormula.GetValue(maxFormat, new dataFormula.Context(FacName, LocName, ParName,
                            ReportDate, TypedData.GenericMethod.Default | TypedData.GenericMethod.Default | TypedData.GenericMethod.Default), true, false);
                        // Zero decimal places.
                        td.DecimalPlaces = decimalPlaces;
                        // For example, i equal to 8 produces Waste8Result.
                        variables.Add(new LLDataItem(String.Format("Waste{0}Result", i), td.IsBlank() ? "" : td.ToString()));
                    }
                    else
                    {
                        // Empty placeholder for an unconfigured waste entry.
                        variables.Add(new LLDataItem(String.Format("Waste{0}Result", i), ""));
                    }
                }
            }
            // The collection holds the two date variables, the three receiving texts and every
            // variable built above, with empty text wherever no value applies.
            return variables;
        }

        /// <summary>
        /// Retrieve the Report's Fields DataItemCollection for the List&Label Export and Print
        /// </summary>
        /// <param name="ReportDate">Date of the Report</param>
        /// <param name="Position">Row of the FieldMap (0 is headers, 1-15 are data rows)</param>
        /// <returns>LLDataItemCollection with all records for all fields of the requested row</returns>
        public override LLDataItemCollection GetFields(DateTime ReportDate, Int32 Position)
        {
            // Every branch below adds the same eight field names in the same order, so each row
            // lines up with the header row.
            LLDataItemCollection fields = new LLDataItemCollection(LLDataItemCollectionType.Fields);
            // 0 returns the header row, 1 to 15 return data rows, and any other value returns an
            // all-empty row.
            switch (Position)
            {
                // The header values are placeholder strings, with a d prefix for the date field
                // and t for the text fields.
                case 0:
                    // Headers
                    fields.Add(new LLDataItem("Date", "dDate", LlFieldType.Date_yyyymmdd));
                    // Effect columns first, followed by the labor columns.
                    fields.Add(new LLDataItem("Station", "tStation"));
                    fields.Add(new LLDataItem("Parameter", "tParameter"));
                    fields.Add(new LLDataItem("Result", "tResult"));
                    // The labor columns follow the four effect columns.
                    fields.Add(new LLDataItem("PositionName", "tPositionName"));
                    fields.Add(new LLDataItem("FullTime", "tFullTime"));
                    fields.Add(new LLDataItem("PartTime", "tPartTime"));
                    // Last of the eight header fields.
                    fields.Add(new LLDataItem("TotalHours", "tTotalHours"));
                    // No ReportSource access on this path, so headers can be built even before
                    // data exists.
                    break;
                // Every position other than 0 ends up here, including negative numbers and values
                // above 15.
                default:
                    // Positions
                    if (Position >= 1 && Position <= 15)
                    {
                        // The effect node is looked up by position; for example position 7 reads
                        // EffectData7.
                        XmlNode effectNode = this.ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/EffectData{0}", Position));
                        // A missing node produces blank effect columns instead of throwing.
                        if (effectNode != null)
                        {
                            // Receives the parsed date when TryParse succeeds.
                            DateTime effectDate;
                            // A date that cannot be parsed, including empty text, gives an empty
                            // date field instead of an error.
                            if (DateTime.TryParse(effectNode.SelectNodeTextOrReportError("Date"), out effectDate))
                                fields.Add(new LLDataItem("Date", DateTimeEx.ToYYYYMMDDHHMM(effectDate).Substring(0, 8), LlFieldType.Date_yyyymmdd));
                            else
                                fields.Add(new LLDataItem("Date", "", LlFieldType.Date_yyyymmdd));
                            // Station, Parameter and Result are copied as stored text.
                            fields.Add(new LLDataItem("Station", effectNode.SelectNodeTextOrReportError("Station")));
                            fields.Add(new LLDataItem("Parameter", effectNode.SelectNodeTextOrReportError("Parameter")));
                            fields.Add(new LLDataItem("Result", effectNode.SelectNodeTextOrReportError("Result")));
                        }
                        else
                        {
                            // Blank effect columns are still added so the row keeps all eight
                            // fields.
                            fields.Add(new LLDataItem("Date", "", LlFieldType.Date_yyyymmdd));
                            fields.Add(new LLDataItem("Station", ""));
                            fields.Add(new LLDataItem("Parameter", ""));
                            fields.Add(new LLDataItem("Result", ""));
                        }
                        // Positions 1 to 12 carry labor data; 13 to 15 only have effect rows,
                        // matching the twelve LaborData nodes.
                        if (Position <= 12)
                        {
                            // For example position 3 reads LaborData3.
                            XmlNode laborNode = this.ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/LaborData{0}", Position));
                            // A missing labor node gives blank labor columns.
                            if (laborNode != null)
                            {
                                // All four labor values are copied as stored text, with no
                                // totalling here.
                                fields.Add(new LLDataItem("PositionName", laborNode.SelectNodeTextOrReportError("PositionName")));
                                fields.Add(new LLDataItem("FullTime", laborNode.SelectNodeTextOrReportError("FullTime")));
                                fields.Add(new LLDataItem("PartTime", laborNode.SelectNodeTextOrReportError("PartTime")));
                                fields.Add(new LLDataItem("TotalHours", laborNode.SelectNodeTextOrReportError("TotalHours")));
                            }
                            else
                            {
                                // Blank placeholders keep the row at eight fields.
                                fields.Add(new LLDataItem("PositionName", ""));
                                fields.Add(new LLDataItem("FullTime", ""));
                                fields.Add(new LLDataItem("PartTime", ""));
                                fields.Add(new LLDataItem("TotalHours", ""));
                            }
                        }
                        else
                        {
                            // Positions 13 to 15 take this branch and get empty labor columns.
                            fields.Add(new LLDataItem("PositionName", ""));
                            fields.Add(new LLDataItem("FullTime", ""));
                            fields.Add(new LLDataItem("PartTime", ""));
                            fields.Add(new LLDataItem("TotalHours", ""));
                        }
                    }
                    else
                    {
                        // Dummy row
                        fields.Add(new LLDataItem("Date", "", LlFieldType.Date_yyyymmdd));
                        fields.Add(new LLDataItem("Station", ""));
                        fields.Add(new LLDataItem("Parameter", ""));
                        fields.Add(new LLDataItem("Result", ""));
                        fields.Add(new LLDataItem("PositionName", ""));
                        fields.Add(new LLDataItem("FullTime", ""));
                        fields.Add(new LLDataItem("PartTime", ""));
                        fields.Add(new LLDataItem("TotalHours", ""));
                    }
                    // Breaks out of the default branch after whichever row was built.
                    break;
            }
            // Always holds exactly eight items, whichever branch ran.
            return fields;
        }

        /// <summary>
        /// Retrieve the decimal places according to the DMR Form 1-16 Column
        /// </summary>
        /// <param name="Column">Column (1-16) to for decimal places</param>
        /// <returns></returns>
        private Int32 GetDecimalsForColumn(Int32 Column)
        {
            // Overwritten by every case, so this initial value only documents the type.
            Int32 decimalPlaces = 0;
            // Example: column 1 gives 2, columns 2 to 4 give 3, columns 5, 6, 13 and 15 give 0,
            // and any other value, such as 7, 14 or 0, gives 1.
            switch (Column)
            {
                // Column 1 is the only one with two decimals.
                case 1:
                    decimalPlaces = 2;
                    break;
                // Columns 2, 3 and 4 share three decimals.
                case 2:
                case 3:
                case 4:
                    decimalPlaces = 3;
                    break;
                // Whole numbers for these four columns.
                case 5:
                case 6:
                case 13:
                case 15:
                    decimalPlaces = 0;
                    break;
                // Every column not listed above, including out-of-range values, gets one decimal.
                default:
                    decimalPlaces = 1;
                    break;
            }
            // Returns a value from 0 to 3.
            return decimalPlaces;
        }


        /// <summary>
        /// Convert a Report created from how ZendeLia 2.4 and later created reports, to how
        /// the new 3.0 reports will work, which will most likely be no coversion
        /// </summary>
        /// <param name="FacName">FacName being converted</param>
        /// <param name="OldReportSource">Old XML data source</param>
        /// <returns>True if converted correctly, false otherwise</returns>
        public override Boolean ConvertReport(String FacName, RptSrcRecColl OldReportSource)
        {
            // Settings
            Boolean rtn = true;
            // General Properties
            XmlNode GrpGenProp = this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
            // Each target node is updated only when it exists and the old collection holds the
            // matching record; otherwise its current text is kept.
            if (GrpGenProp != null)
            {
                // Old record names differ from the new element names, so the mapping is written
                // out one pair at a time.
                XmlNode child = GrpGenProp.SelectSingleNode("LessThanType");
                // Both conditions are checked before GetRecByName is called, so a missing record
                // never triggers the lookup.
                if (child != null && OldReportSource.ContainsName("_LTType")) child.InnerText = OldReportSource.GetRecByName("_LTType").Value;
                child = GrpGenProp.SelectSingleNode("PageSizePercent");
                // tPercent maps to PageSizePercent.
                if (child != null && OldReportSource.ContainsName("tPercent")) child.InnerText = OldReportSource.GetRecByName("tPercent").Value;
                child = GrpGenProp.SelectSingleNode("PageXOffset");
                // tOffsetX maps to PageXOffset.
                if (child != null && OldReportSource.ContainsName("tOffsetX")) child.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
                child = GrpGenProp.SelectSingleNode("PageYOffset");
                // tOffsetY maps to PageYOffset.
                if (child != null && OldReportSource.ContainsName("tOffsetY")) child.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
            }
            // General Information
            XmlNode GrpGenInfo = this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            // Skipped entirely when the source has no GeneralInformation node.
            if (GrpGenInfo != null)
            {
                // tPermitNo maps to PermitNumber.
                XmlNode child = GrpGenInfo.SelectSingleNode("PermitNumber");
                if (child != null && OldReportSource.ContainsName("tPermitNo")) child.InnerText = OldReportSource.GetRecByName("tPermitNo").Value;
                // tFacility maps to FacilityName.
                child = GrpGenInfo.SelectSingleNode("FacilityName");
                if (child != null && OldReportSource.ContainsName("tFacility")) child.InnerText = OldReportSource.GetRecByName("tFacility").Value;
                // tOwner maps to FacilityOwner.
                child = GrpGenInfo.SelectSingleNode("FacilityOwner");
                if (child != null && OldReportSource.ContainsName("tOwner")) child.InnerText = OldReportSource.GetRecByName("tOwner").Value;
                // tFacLoc maps to Location.
                child = GrpGenInfo.SelectSingleNode("Location");
                if (child != null && OldReportSource.ContainsName("tFacLoc")) child.InnerText = OldReportSource.GetRecByName("tFacLoc").Value;
            }
            // Columns, with Column number to XML
            for (Int32 i = 1; i <= 16; i++)
            {
                // GrpGenInfo is reused as the node of the column being converted, Column1 to
                // Column16.
                GrpGenInfo = this.ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Column{0}", i));
                // Columns whose node is not found are skipped.
                if (GrpGenInfo != null)
                {
                    // FacName is set from the method's argument, not from an old record, and only
                    // when the column's Parameter record exists.
                    XmlNode child = GrpGenInfo.SelectSingleNode("FacName");
                    // Tags follow the pattern _C plus the column number and a suffix, for example
                    // _C3.Parameter.
                    String tag = String.Format("_C{0}.Parameter", i);
                    // The Parameter tag acts only as a check here; the stored value is the FacName
                    // argument.
                    if (child != null && OldReportSource.ContainsName(tag)) child.InnerText = FacName;
                    // LocName comes from the column's Location record.
                    child = GrpGenInfo.SelectSingleNode("LocName");
                    // For column 3 this becomes _C3.Location.
                    tag = String.Format("_C{0}.Location", i);
                    // Copied only when both the node and the record exist.
                    if (child != null && OldReportSource.ContainsName(tag)) child.InnerText = OldReportSource.GetRecByName(tag).Value;
                    // ParName comes from the same Parameter tag that gated FacName.
                    child = GrpGenInfo.SelectSingleNode("ParName");
                    // Rebuilt to the same tag used for FacName above.
                    tag = String.Format("_C{0}.Parameter", i);
                    // Copied only when both the node and the record exist.
                    if (child != null && OldReportSource.ContainsName(tag)) child.InnerText = OldReportSource.GetRecByName(tag).Value;
                    // Column 5 has an extra
                    if (i == 5)
                    {
                        // Column 5 alone has a CorF element to convert.
                        child = GrpGenInfo.SelectSingleNode("CorF");
                        // With no format arguments, the result is the literal tC5.CorF, which uses
                        // a t prefix rather than _C.
                        tag = String.Format("tC5.CorF");
                        // Copied only when both the node and the record exist.
                        if (child != null && OldReportSource.ContainsName(tag)) child.InnerText = OldReportSource.GetRecByName(tag).Value;
                    }
                }
            }
            // rtn is never changed after it is set, so this method always returns true.
            return rtn;
        }

        /// <summary>
        /// Retrieve a List of different Forms used to verify this report's data (PreEdit Verify Forms)
        /// </summary>
        /// <returns></returns>
        public override List<Form> GetVerifyForms(ReportMap Map)
        {
            // Both forms receive the same map and report ID, and their count matches
            // VerifyFormsCount.
            return new List<Form> { new frmVerifyEffect(Map, this.ReportID), new frmVerifyLabor(Map, this.ReportID) };
        }

        #endregion


    }
}
