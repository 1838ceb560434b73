/*
 * Builds, fills and exports a wastewater discharge report whose settings live in an XML report
 * source. GetNewReportSource creates the empty document, CreateNewFLPNode creates one Section per
 * facility, location and parameter, and ConvertReport and UpdateReportSource fill or migrate older
 * sources into that same shape. GetReportMap calls GetVariables once and GetFields once per
 * Section; GetFields evaluates five value columns, picks their display texts and totals
 * exceedances. GetExportData reads those named items back from the map, row i standing for Section
 * i, so an element or item name renamed in one method must be renamed in the others. The editor
 * methods supply setup dialogs, image regions and tooltips, and DesignReport opens the template
 * designer with current-month data.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using System.IO;
using combit.ListLabel20;
using ZendeLia;
using System.Linq;

namespace CyvaRix
{
    public partial class rptTennesseeDMR : ZendeLia.baseReport
    {
        /// <summary>
        /// Fixed summary method for the exceedance formulas and the frequency count in GetFields.
        /// The column values themselves use the method that GetGenericMethod derives from the
        /// LessThanType setting instead.
        /// </summary>
        private const ZendeLia.TypedData.GenericMethod SummaryMethod = (ZendeLia.TypedData.GenericMethod)16191;

        #region PROPERTIES
        public override string ReportState { get { return "TN"; } }
        public override string ReportDesc { get { return "Tennessee DMR"; } }
        public override string ReportGroup { get { return ""; } }
        public override string ReportEditor { get { return "rptTennesseeDMR.dll"; } }
        public override object ReportType { get { return ZendeLia.ReportTypeWastewater.Tennessee_DMR; } }
        /// <summary>
        /// Written into ReleaseNumber by GetNewReportSource and stamped onto every source that
        /// UpdateReportSource returns from its repair branch. That method compares the incoming
        /// release number against 2500, so this value must stay at or above 2500 for new sources to
        /// skip the field migration.
        /// </summary>
        public override int ReleaseNum { get { return 2501; } }
        public override bool IsCustom { get { return false; } }
        public override bool IsListStyle { get { return true; } }
        public override Size NavImageSize { get { return new Size(400, 300); } }
       
        public override byte[] GuidanceResource { get { return Properties.Resources.Guidance; } }

        public override Image NavImageResource { get { return Properties.Resources.NavImage; } }

        /// <summary>
        /// Order matters: GetExportData builds the data file name from index 0 and the no-discharge
        /// file name from index 1. Each pattern goes to BuildFileName with the report date.
        /// </summary>
        public override string[] ExportFileNames { get { return new string[] { "TN_netDMR_%Y_%m.txt", "TN_netDMR_NODI_%Y_%m.txt" }; } }

        /// <summary>
        /// Must match the number of forms GetVerifyForms returns, which is two.
        /// </summary>
        public override int VerifyFormsCount { get { return 2; } }
        #endregion

        #region CONSTRUCTORS
        public rptTennesseeDMR()
            : base()
        { }

        public rptTennesseeDMR(bool InitListLabel)
            : base(InitListLabel)
        { }
        #endregion

        #region EDITOR HELPER METHODS
        /// <summary>
        /// Creates new dialog instances on each call, in a fixed order. The class names of these
        /// dialogs are the same strings used as region keys in GetNavigationRegions and as cases in
        /// GetToolTip, so adding a page means updating all three.
        /// </summary>
        public override List<object> GetSetupDialogs()
        {
            List<object> SetupDialogs = new List<object>();

            SetupDialogs.Add(new frmGeneralProperties());
            SetupDialogs.Add(new frmGeneralInformation());
            SetupDialogs.Add(new frmReporting());
            SetupDialogs.Add(new frmRowSetup());
            SetupDialogs.Add(new frmLoading1());
            SetupDialogs.Add(new frmLoading2());
            SetupDialogs.Add(new frmUnits1());
            SetupDialogs.Add(new frmConcentration1());
            SetupDialogs.Add(new frmConcentration2());
            SetupDialogs.Add(new frmConcentration3());
            SetupDialogs.Add(new frmUnits2());
            SetupDialogs.Add(new frmFreqType());
            SetupDialogs.Add(new frmComments());

            return SetupDialogs;
        }

        /// <summary>
        /// Maps each setup page name to one or more rectangles on the navigation image. A page can
        /// own several separate areas; frmReporting, for example, has three.
        /// </summary>
        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            // Added to every y coordinate below, so a shift of the picture frame is changed here
            // only. For example, frmRowSetup's top edge of 80 becomes 130.
            int delta = 50;    // offset by the show/hide pic frame

            Dictionary<string, Rectangle[]> Regions = new Dictionary<string, Rectangle[]>();

            // Two rectangles side by side: a left block and a strip to its right that starts at
            // the same top edge.
            Regions.Add("frmGeneralInformation",
                new Rectangle[] {
                    RectangleFromPoints( new Point( 11, 23 + delta), new Point(134, 80 + delta) ),
                    RectangleFromPoints( new Point(134, 23 + delta), new Point(387, 45 + delta) ) });

            // The first rectangle sits directly below frmGeneralInformation's right strip (y 45 to
            // 80). The other two are small boxes lower on the image, at y 251 to 275.
            Regions.Add("frmReporting",
                new Rectangle[] {
                    RectangleFromPoints( new Point(134, 45 + delta), new Point(387, 80 + delta) ),
                    RectangleFromPoints( new Point( 12, 251 + delta), new Point( 97, 275 + delta) ),
                    RectangleFromPoints( new Point(296, 251 + delta), new Point(341, 275 + delta) ) });

            Regions.Add("frmRowSetup",
                new Rectangle[] {
                    RectangleFromPoints( new Point( 12, 80 + delta), new Point( 82, 240 + delta) ) });

            // The five value columns and two units columns are adjacent vertical strips from y 90
            // to 240 (plus delta). Each strip's right edge is the next one's left edge: 115-151,
            // 151-186, 186-207, 207-239, 239-271, 271-304 and 304-324.
            Regions.Add("frmLoading1",
                new Rectangle[] {
                    RectangleFromPoints( new Point(115, 90 + delta), new Point(151, 240 + delta) ) });
 
            Regions.Add("frmLoading2",
                new Rectangle[] {
                    RectangleFromPoints( new Point(151, 90 + delta), new Point(186, 240 + delta) ) });

           Regions.Add("frmUnits1",
                new Rectangle[] {
                    RectangleFromPoints( new Point(186, 90 + delta), new Point(207, 240 + delta) ) });

            Regions.Add("frmConcentration1",
                new Rectangle[] {
                    RectangleFromPoints( new Point( 207, 90 + delta), new Point(239, 240 + delta) ) });
 
            Regions.Add("frmConcentration2",
                new Rectangle[] {
                    RectangleFromPoints( new Point( 239, 90 + delta), new Point(271, 240 + delta) ) });

            Regions.Add("frmConcentration3",
                new Rectangle[] {
                    RectangleFromPoints( new Point( 271, 90 + delta), new Point(304, 240 + delta) ) });

           Regions.Add("frmUnits2",
                new Rectangle[] {
                    RectangleFromPoints( new Point(304, 90 + delta), new Point(324, 240 + delta) ) });

          // Starts at y 80 like frmRowSetup, so it spans the column-heading band as well as the
          // rows.
          Regions.Add("frmFreqType",
                new Rectangle[] {
                    RectangleFromPoints( new Point(338, 80 + delta), new Point(386, 240 + delta) ) });

            Regions.Add("frmComments",
                new Rectangle[] {
                    RectangleFromPoints( new Point( 12, 275 + delta), new Point( 385, 288 + delta) ) });

            // Covers nearly the whole 400 by 300 image and so overlaps every other region. This
            // method does not decide which region wins where they overlap.
            Regions.Add("frmGeneralProperties",
                new Rectangle[] {
                    RectangleFromPoints( new Point( 1, 1 + delta), new Point( 399, 299 + delta) ) });

            return Regions;
        }

        /// <summary>
        /// The result depends only on PageName: known page names get a display label, and any other
        /// name comes back unchanged as its own tooltip.
        /// </summary>
        public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
        {
            string ToolTip = PageName;
            switch (PageName)
            {
                case "frmGeneralProperties":
                    ToolTip = "General Properties";
                    break;
                case "frmGeneralInformation":
                    ToolTip = "General Information";
                    break;
                case "frmReporting":
                    ToolTip = "Reporting";
                    break;
                case "frmRowSetup":
                    ToolTip = "F:L:P Definition";
                    break;
                case "frmLoading1":
                    ToolTip = "Value Column 1";
                    break;
                case "frmLoading2":
                    ToolTip = "Value Column 2";
                    break;
                case "frmUnits1":
                    ToolTip = "Units Column 1";
                    break;
                case "frmConcentration1":
                    ToolTip = "Value Column 3";
                    break;
                case "frmConcentration2":
                    ToolTip = "Value Column 4";
                    break;
                case "frmConcentration3":
                    ToolTip = "Value Column 5";
                    break;
                case "frmUnits2":
                    ToolTip = "Units Column 2";
                    break;
                case "frmFreqType":
                    ToolTip = "Reporting Frequency and Type";
                    break;
                case "frmComments":
                    ToolTip = "Comments";
                    break;
                default:
                    ToolTip = PageName;
                    break;
            }
            return ToolTip;
        }

        /// <summary>
        /// Produces the skeleton that the rest of the class selects into. GetVariables reads each
        /// GeneralProperties, GeneralInformation, Reporting and Comments element with
        /// SelectSingleNode(...).InnerText, so dropping any of them makes it throw
        /// NullReferenceException.
        /// </summary>
        public override XmlDocument GetNewReportSource()
        {
            XmlDocument newReportSource = new XmlDocument();

            //create the root element
            XmlNode root = newReportSource.CreateElement("CyvaRix");

            //create the properties element
            XmlNode Properties = newReportSource.CreateElement("Properties");

            //add the report type
            XmlNode PropValue = newReportSource.CreateElement("ReportType");
            // Properties values come from the overridden members above, so they stay in step with
            // ReportDesc, ReleaseNum and ReportEditor.
            PropValue.InnerText = ReportDesc;
            Properties.AppendChild(PropValue);

            //add the report release number
            PropValue = newReportSource.CreateElement("ReleaseNumber");
            // UpdateReportSource later compares this number to decide whether a source needs field
            // migration.
            PropValue.InnerText = ReleaseNum.ToString();
            Properties.AppendChild(PropValue);

            //add the editor
            PropValue = newReportSource.CreateElement("Editor");
            PropValue.InnerText = ReportEditor;
            Properties.AppendChild(PropValue);

            //add the template
            PropValue = newReportSource.CreateElement("Template");
            // Written as literal text here. DesignReport and GetReportMap instead resolve the
            // template path through GetTemplate() under the executable's "lst" folder.
            PropValue.InnerText = "rptTennesseeDMR.lst";
            Properties.AppendChild(PropValue);

            //add the properties element to the root
            root.AppendChild(Properties);

            //create the data elements
            XmlNode Data = newReportSource.CreateElement("Data");

            //create the General Properties
            XmlNode GenProp = newReportSource.CreateElement("GeneralProperties");

            // program defaults to use
            XmlNode PropGen = newReportSource.CreateElement("LessThanType");
            // GetFields passes this text to ReportHelpers.GetGenericMethod, which yields two
            // things: the method used for column values, and the flag that enables the "~" to "<"
            // rewrite. ConvertReport overwrites it from the old _LTType record.
            PropGen.InnerText = "0x0FFF0F3F";
            GenProp.AppendChild(PropGen);

            // Page scaling and offsets default to 100 percent and zero. ConvertReport replaces
            // them from tPercent, tOffsetX and tOffsetY when those records exist.
            PropGen = newReportSource.CreateElement("PageSizePercent");
            PropGen.InnerText = "100";
            GenProp.AppendChild(PropGen);

            PropGen = newReportSource.CreateElement("PageXOffset");
            PropGen.InnerText = "0";
            GenProp.AppendChild(PropGen);

            PropGen = newReportSource.CreateElement("PageYOffset");
            PropGen.InnerText = "0";
            GenProp.AppendChild(PropGen);

            // CreateNewFLPNode copies these three defaults into every new Section.
            // DefaultTextSample goes into each NoDataText, DefaultTextPermit into each Permit, and
            // DefaultTextUnits into UnitsSample and UnitsPermit. A permit of "****" fails
            // Double.TryParse, so that column gets no permit and no exceedance count. A sample
            // shown as "****" is exported as empty because it contains only asterisks.
            PropGen = newReportSource.CreateElement("DefaultTextSample");
            PropGen.InnerText = "****";
            GenProp.AppendChild(PropGen);

            PropGen = newReportSource.CreateElement("DefaultTextPermit");
            PropGen.InnerText = "****";
            GenProp.AppendChild(PropGen);

            PropGen = newReportSource.CreateElement("DefaultTextUnits");
            PropGen.InnerText = "****";
            GenProp.AppendChild(PropGen);

            Data.AppendChild(GenProp);

            //create the facility information element
            XmlNode FacProp = newReportSource.CreateElement("GeneralInformation");

            // All ten elements start empty. GetVariables copies each one into a variable, renaming
            // some: PermitNumber becomes PermitNum, DMRZipCode becomes FormTitle, Header becomes
            // FormHeader, Attention becomes Attn and PageNumber becomes NumPage.
            XmlNode Prop_FacInfo = newReportSource.CreateElement("Name");
            FacProp.AppendChild(Prop_FacInfo);

            Prop_FacInfo = newReportSource.CreateElement("PermitNumber");
            FacProp.AppendChild(Prop_FacInfo);

            Prop_FacInfo = newReportSource.CreateElement("Address");
            FacProp.AppendChild(Prop_FacInfo);

            Prop_FacInfo = newReportSource.CreateElement("DischargeNumber");
            FacProp.AppendChild(Prop_FacInfo);

            Prop_FacInfo = newReportSource.CreateElement("Facility");
            FacProp.AppendChild(Prop_FacInfo);

            // Feeds the FormTitle variable. ConvertReport fills it from the old tFormTitle record,
            // and UpdateReportSource fills it from an older source's FormTitle element.
            Prop_FacInfo = newReportSource.CreateElement("DMRZipCode");
            FacProp.AppendChild(Prop_FacInfo);

            Prop_FacInfo = newReportSource.CreateElement("Location");
            FacProp.AppendChild(Prop_FacInfo);

            Prop_FacInfo = newReportSource.CreateElement("Header");
            FacProp.AppendChild(Prop_FacInfo);

            Prop_FacInfo = newReportSource.CreateElement("Attention");
            FacProp.AppendChild(Prop_FacInfo);

            Prop_FacInfo = newReportSource.CreateElement("PageNumber");
            FacProp.AppendChild(Prop_FacInfo);

            Data.AppendChild(FacProp);

            //create the reporting element
            XmlNode ReportProp = newReportSource.CreateElement("Reporting");

            // Empty by default, which gives a normal export with data rows. Any text here makes
            // GetExportData write only the no-discharge file's row and leave the data file with
            // its header alone.
            XmlNode Prop_RepInfo = newReportSource.CreateElement("FormNODICode");
            ReportProp.AppendChild(Prop_RepInfo);

            Prop_RepInfo = newReportSource.CreateElement("Months");
            // Months of "1" keeps both calculations on the report month itself. GetFields turns 1
            // into a zero month argument, and GetExportData lowers it to a zero month offset.
            Prop_RepInfo.InnerText = "1";
            ReportProp.AppendChild(Prop_RepInfo);

            Prop_RepInfo = newReportSource.CreateElement("NameTitleOfficer");
            ReportProp.AppendChild(Prop_RepInfo);

            Prop_RepInfo = newReportSource.CreateElement("AreaCode");
            ReportProp.AppendChild(Prop_RepInfo);

            Prop_RepInfo = newReportSource.CreateElement("Telephone");
            ReportProp.AppendChild(Prop_RepInfo);

            Data.AppendChild(ReportProp);

            //create the placeholder for the parameter blocks
            Data.AppendChild(newReportSource.CreateElement("Sections"));

            //create the Comments element
            XmlNode Comments = newReportSource.CreateElement("Comments");

            // One Comment element, read by GetVariables as the Comment variable and filled by
            // ConvertReport from tRemark.
            XmlNode CommProp = newReportSource.CreateElement("Comment");
            Comments.AppendChild(CommProp);

            Data.AppendChild(Comments);

            //add data element to the root
            root.AppendChild(Data);

            //add root element to the document
            newReportSource.AppendChild(root);

            //return the partial xml structure
            return newReportSource;
        }

        /// <summary>
        /// Creates an xml node for the child information of this report
        /// </summary>
        /// <param name="FLPToCreate">The facility-location-parameter record</param>
        /// <returns>Xml node representing the child information for this report</returns>
        public override XmlNode CreateNewFLPNode(ZendeLia.FLP FLPToCreate)
        {
            // Stays null when either precondition below fails, so callers get null rather than an
            // exception in that case.
            XmlNode newNode = null;

            XmlNode generalProps;
            string PermitLT,
                   SampleLT,
                   UnitsLT,
                   facility,
                   location,
                   parameter;
            int nDec;

            // Nodes are created by ReportSource but not appended. The caller must append the
            // returned Section to the Sections element of that same document, because an
            // XmlDocument rejects nodes created by a different document.
            if (ReportSource != null && FLPToCreate != null)
            {
                // Any failure while reading defaults or building children returns null, never a
                // partly built Section.
                try
                {
                    generalProps = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                    // Reads the three default texts once; the loops below copy them into every
                    // value column.
                    PermitLT = XmlNodeEx.SelectNodeTextOrReportError(generalProps,"DefaultTextPermit");
                    SampleLT = XmlNodeEx.SelectNodeTextOrReportError(generalProps, "DefaultTextSample");
                    UnitsLT = XmlNodeEx.SelectNodeTextOrReportError(generalProps, "DefaultTextUnits");
                    facility = FLPToCreate.FacName;
                    location = FLPToCreate.LocName;
                    parameter = FLPToCreate.ParName;
                    // The FLP's decimal count goes into both Units1 and Units2. GetFields applies
                    // Units1's value to the two loading columns and Units2's value to the three
                    // concentration columns.
                    nDec = FLPToCreate.Decimal;

                    //create the new flp element
                    newNode = ReportSource.CreateElement("Section");

                    XmlNode newInfo = null,
                            compInfo = null;

                    //create the section elements
                    newInfo = ReportSource.CreateElement("FacName");
                    // The element names and nesting built here are exactly the paths that
                    // GetFields, ConvertReport and UpdateReportSource select, so renaming one
                    // means changing those selects too.
                    newInfo.InnerText = facility;
                    newNode.AppendChild(newInfo);

                    newInfo = ReportSource.CreateElement("LocName");
                    newInfo.InnerText = location;
                    newNode.AppendChild(newInfo);

                    newInfo = ReportSource.CreateElement("ParName");
                    newInfo.InnerText = parameter;
                    newNode.AppendChild(newInfo);

                    // Header, ParameterCode, MonitoringLocationCode and ParameterNODICode start
                    // empty. GetFields exposes them as Header, STORET, MLCode and NODICode, and
                    // the last three go straight into export columns.
                    newNode.AppendChild(ReportSource.CreateElement("Header"));

                    newNode.AppendChild(ReportSource.CreateElement("ParameterCode"));

                    newNode.AppendChild(ReportSource.CreateElement("MonitoringLocationCode"));

                    newNode.AppendChild(ReportSource.CreateElement("ParameterNODICode"));

                    // "0" means the export writes the SeasonCode text, or "0" when that is empty.
                    // Only the text "1" makes the export write the report month number instead.
                    newInfo = ReportSource.CreateElement("SeasonCodeAuto");
                    newInfo.InnerText = "0";
                    newNode.AppendChild(newInfo);

                    newNode.AppendChild(ReportSource.CreateElement("SeasonCode"));

                    // Loading 1 and Loading 2 
                    for (int i = 1; i <= 2; i++)
                    {
                        // Loading1 and Loading2 get identical children. CalcType exists only on
                        // loadings; GetFields maps its values "1", "2" and "3" to the average
                        // markers "##", "&&" and "@@".
                        newInfo = ReportSource.CreateElement(String.Format("Loading{0}", i));

                        newInfo.AppendChild(ReportSource.CreateElement("Formula"));
                        newInfo.AppendChild(ReportSource.CreateElement("CalcType"));

                        compInfo = ReportSource.CreateElement("Permit");
                        compInfo.InnerText = PermitLT;
                        newInfo.AppendChild(compInfo);

                        newInfo.AppendChild(ReportSource.CreateElement("PermitText"));

                        // Shown by GetFields when the formula gives a blank value or when no
                        // formula is set.
                        compInfo = ReportSource.CreateElement("NoDataText");
                        compInfo.InnerText = SampleLT;
                        newInfo.AppendChild(compInfo);

                        // LessThan is the threshold GetFields compares each value against; values
                        // below it display LessThanText instead of the number.
                        newInfo.AppendChild(ReportSource.CreateElement("LessThan"));

                        newInfo.AppendChild(ReportSource.CreateElement("LessThanText"));
                        // A non-empty SampleNODICode makes GetFields skip the formula for that
                        // column. The export then writes the code with empty qualifier and value
                        // columns.
                        newInfo.AppendChild(ReportSource.CreateElement("SampleNODICode"));

                        newNode.AppendChild(newInfo);
                    }

                    // Units1 belongs to the two loading columns. UnitsCode stays empty here and is
                    // exported as Units1Code.
                    newInfo = ReportSource.CreateElement("Units1");
                    compInfo = ReportSource.CreateElement("Decimal");
                    compInfo.InnerText = nDec.ToString();
                    newInfo.AppendChild(compInfo);

                    compInfo = ReportSource.CreateElement("UnitsSample");
                    compInfo.InnerText = UnitsLT;
                    newInfo.AppendChild(compInfo);

                    compInfo = ReportSource.CreateElement("UnitsPermit");
                    compInfo.InnerText = UnitsLT;
                    newInfo.AppendChild(compInfo);
                    newInfo.AppendChild(ReportSource.CreateElement("UnitsCode"));

                    newNode.AppendChild(newInfo);

                    // Concentrations 1-3
                    for (int i = 1; i <= 3; i++)
                    {
                        // Concentration1 to Concentration3 mirror the loadings but without
                        // CalcType.
                        newInfo = ReportSource.CreateElement(String.Format("Concentration{0}", i));

                        newInfo.AppendChild(ReportSource.CreateElement("Formula"));

                        compInfo = ReportSource.CreateElement("Permit");
                        compInfo.InnerText = PermitLT;
                        newInfo.AppendChild(compInfo);

                        newInfo.AppendChild(ReportSource.CreateElement("PermitText"));

                        compInfo = ReportSource.CreateElement("NoDataText");
                        compInfo.InnerText = SampleLT;
                        newInfo.AppendChild(compInfo);

                        newInfo.AppendChild(ReportSource.CreateElement("LessThan"));

                        newInfo.AppendChild(ReportSource.CreateElement("LessThanText"));
                        newInfo.AppendChild(ReportSource.CreateElement("SampleNODICode"));

                        newNode.AppendChild(newInfo);
                    }

                    // Frequency and Type data
                    newInfo = ReportSource.CreateElement("FreqType");

                    // A "~" inside FreqSample is replaced with the data count in GetFields.
                    // TypeElecSample and TypeElecPermit become TypeCd and PermTypeCd, and the
                    // export writes TypeCd, falling back to PermTypeCd when TypeCd is empty.
                    newInfo.AppendChild(ReportSource.CreateElement("FreqSample"));
                    newInfo.AppendChild(ReportSource.CreateElement("FreqPermit"));

                    newInfo.AppendChild(ReportSource.CreateElement("TypeSample"));
                    newInfo.AppendChild(ReportSource.CreateElement("TypePermit"));

                    newInfo.AppendChild(ReportSource.CreateElement("TypeElecSample"));
                    newInfo.AppendChild(ReportSource.CreateElement("TypeElecPermit"));

                    newNode.AppendChild(newInfo);

                    // Units 2
                    newInfo = ReportSource.CreateElement("Units2");
                    // Units2 repeats the Units1 layout for the three concentration columns.
                    compInfo = ReportSource.CreateElement("Decimal");
                    compInfo.InnerText = nDec.ToString();
                    newInfo.AppendChild(compInfo);

                    compInfo = ReportSource.CreateElement("UnitsSample");
                    compInfo.InnerText = UnitsLT;
                    newInfo.AppendChild(compInfo);

                    compInfo = ReportSource.CreateElement("UnitsPermit");
                    compInfo.InnerText = UnitsLT;
                    newInfo.AppendChild(compInfo);

                    newInfo.AppendChild(ReportSource.CreateElement("UnitsCode"));

                    newNode.AppendChild(newInfo);
                }
                catch
                {
                    // failed
                    return null;
                }
            }
            // Either the complete Section or null, when preconditions failed or an exception was
            // caught.
            return newNode;
        }
        #endregion

        #region EXPORT
        /// <summary>
        /// Returns two files keyed by their built names: a data file with one comma-separated row
        /// per Section, and a no-discharge file with at most one row. Rows are written only when
        /// the form-level NODICode variable is empty, and the single no-discharge row only when it
        /// is set, so at most one of the files holds data. Each data row has exactly 35 values to
        /// match the header. Frequency has spaces removed, the type code falls back from TypeCd to
        /// PermTypeCd, and a trailing comma leaves comment_txt empty.
        /// </summary>
        public override Dictionary<string, string> GetExportData(ZendeLia.ReportMap map, DateTime ReportDate, DateTime PrintDate)
        {
            string NoDMR;

            if (PrintDate == DateTime.MinValue)
            {
                PrintDate = DateTime.Now;
            }

            Dictionary<string, string> exportData = new Dictionary<string, string>();

            // ** CONSTRUCT EXPORT FILE FOR %Y_%m

            ZendeLia.LLDataItemCollection Vars = map.Variables;
            // One builder per file; it is replaced with a new one before the second file is built.
            StringBuilder fileData = new StringBuilder();
            // Header with 35 column names. Each Append below supplies one or more of those
            // columns, each followed by a comma.
            fileData.AppendLine("permit_id,permitted_feature_id,limit_set_txt,mped_txt,form_nodi_cd,parameter_cd,monitor_location_cd,season_num,quant_1_nodi_cd,quant_1_qualifier_txt,quant_1_sample_num,quant_1_effluent_num,quant_2_nodi_cd,quant_2_qualifier_txt,quant_2_sample_num,quant_2_effluent_num,quant_uom_cd,conc_1_nodi_cd,conc_1_qualifier_txt,conc_1_sample_num,conc_1_effluent_num,conc_2_nodi_cd,conc_2_qualifier_txt,conc_2_sample_num,conc_2_effluent_num,conc_3_nodi_cd,conc_3_qualifier_txt,conc_3_sample_num,conc_3_effluent_num,conc_uom_cd,excursions_num,freq_analysis_cd,sample_type_cd,param_nodi_cd,comment_txt");

            // A form-level NODI code means no data rows at all; the file keeps only its header.
            if (String.IsNullOrEmpty(Vars["NODICode"].Value))
            {
                int reportmonth;
                // An unparsable or missing Months value leaves reportmonth at 0.
                int.TryParse(Vars["Months"].Value, out reportmonth);
                // Turns a month count into an offset from the report month. Months 3 gives offset
                // 2, and Months 1 or 0 gives offset 0.
                if (reportmonth > 0) reportmonth--;
                // Fills mped_txt with the last day of the final month, followed by an empty
                // form_nodi_cd column. For example, a January report date with Months 3 gives the
                // year, then 03, then 31, as in YYYY-03-31.
                string field_with_date = String.Format("{0}-{1}-{2},,", ReportDate.AddMonths(reportmonth).Year, ReportDate.AddMonths(reportmonth).Month.ToString().PadLeft(2, '0'), DateTimeEx.LastOfMonth(ReportDate.AddMonths(reportmonth)).Day.ToString().PadLeft(2, '0'));

                // process each flp in the report

                for (int i = 0; i < ReportSource.SelectNodes("//CyvaRix/Data/Sections/Section").Count; i++)
                {
                    // The loop count comes from ReportSource's Section count, while the values
                    // come from map rows. ReportSource must therefore be the same document the map
                    // was built from.
                    fileData.Append(String.Format("{0},", Vars["PermitNum"].Value));
                    // Spaces and dashes are removed before the first three characters are taken,
                    // so "001-A" becomes "001A" and yields "001".
                    fileData.Append(String.Format("{0},", Vars["DischargeNum"].Value.Replace(" ", string.Empty).Replace("-", string.Empty).SubStringSafe(0, 3)));
                    // The characters after the first three go to the limit set column. The length
                    // passed here, the unstripped DischargeNum's, covers every character left.
                    fileData.Append(String.Format("{0},", Vars["DischargeNum"].Value.Replace(" ", string.Empty).Replace("-", string.Empty).SubStringSafe(3, Vars["DischargeNum"].Value.Length)));
                    // Same date text on every row, computed once before the loop.
                    fileData.Append(field_with_date);
                    
                    // Row i of the first field table, added by GetReportMap for Section i in
                    // document order.
                    ZendeLia.LLDataItemCollection Fields = map.Fields[0][i];

                    // Facility Location Parameter
                    fileData.Append(String.Format("{0},", Fields["STORET"].Value.Replace(" ", String.Empty)));
                    // STORET and MLCode both have spaces removed before export, so "00 530" is
                    // written as "00530".
                    fileData.Append(String.Format("{0},", Fields["MLCode"].Value.Replace(" ", String.Empty)));

                    // Season
                    if (!String.IsNullOrEmpty(Fields["SeasonCodeAuto"].Value) && String.Compare(Fields["SeasonCodeAuto"].Value, "1") == 0)
                    {
                        // Automatic season writes the report date's month number without padding;
                        // a July report writes "7".
                        fileData.Append(String.Format("{0},", ReportDate.Month));
                    }
                    else
                    {
                        // Falls back to "0" when no season code was entered.
                        fileData.Append(String.Format("{0},", String.IsNullOrEmpty(Fields["SeasonCode"].Value) ? "0" : Fields["SeasonCode"].Value));
                    }

                    //// Load 1
                    fileData.Append(String.Format("{0},", Fields["C1.NODICode"].Value));

                    // Each value column fills four export columns: NODI code, qualifier, sample
                    // value and an effluent column left empty. Values are written only when
                    // neither the row-level nor the column-level NODI code is set.
                    if (String.IsNullOrEmpty(Fields["NODICode"].Value) && String.IsNullOrEmpty(Fields["C1.NODICode"].Value))
                    {
                        // An empty sample or one made only of asterisks, such as the "****"
                        // default text, gives three empty columns.
                        if (String.IsNullOrEmpty(Fields["C1.Sample"].Value) || Fields["C1.Sample"].Value.ContainsOnly("*"))
                        {
                            fileData.Append(",,,");
                        }
                        else
                        {
                            // A leading "<", ">" or "~" becomes the qualifier and the rest becomes
                            // the value, so "<0.5" is written as "<,0.5,,".
                            if (Fields["C1.Sample"].Value.StartsWith("<") || Fields["C1.Sample"].Value.StartsWith(">") || Fields["C1.Sample"].Value.StartsWith("~"))
                            {
                                fileData.Append(String.Format("{0},{1},,", Fields["C1.Sample"].Value.SubStringSafe(0, 1), Fields["C1.Sample"].Value.SubStringSafe(1)));
                            }
                            else
                            {
                                // A value with no qualifier leaves the qualifier column empty, so
                                // "12.3" is written as ",12.3,,".
                                fileData.Append(String.Format(",{0},,", Fields["C1.Sample"].Value));
                            }
                        }
                    }
                    else
                    {
                        // When a NODI code applies, its column was already written above; only the
                        // three empty columns follow.
                        fileData.Append(",,,");
                    }

                    // Load 2 follows the same four-column rule with the C2 items.
                    fileData.Append(String.Format("{0},", Fields["C2.NODICode"].Value));

                    if (String.IsNullOrEmpty(Fields["NODICode"].Value) && String.IsNullOrEmpty(Fields["C2.NODICode"].Value))
                    {
                        if (String.IsNullOrEmpty(Fields["C2.Sample"].Value) || Fields["C2.Sample"].Value.ContainsOnly("*"))
                        {
                            fileData.Append(",,,");
                        }
                        else
                        {
                            if (Fields["C2.Sample"].Value.StartsWith("<") || Fields["C2.Sample"].Value.StartsWith(">") || Fields["C2.Sample"].Value.StartsWith("~"))
                            {
                                fileData.Append(String.Format("{0},{1},,", Fields["C2.Sample"].Value.SubStringSafe(0, 1), Fields["C2.Sample"].Value.SubStringSafe(1)));
                            }
                            else
                            {
                                fileData.Append(String.Format(",{0},,", Fields["C2.Sample"].Value));
                            }
                        }
                    }
                    else
                    {
                        fileData.Append(",,,");
                    }

                    // quant_uom_cd comes from the Units1 code.
                    fileData.Append(String.Format("{0},", Fields["Units1Code"].Value));

                    //// Conc 1
                    fileData.Append(String.Format("{0},", Fields["C3.NODICode"].Value));

                    // Concentration 1 is carried in the C3 items, concentration 2 in C4 and
                    // concentration 3 in C5, because GetFields numbers the five value columns
                    // consecutively.
                    if (String.IsNullOrEmpty(Fields["NODICode"].Value) && String.IsNullOrEmpty(Fields["C3.NODICode"].Value))
                    {
                        if (String.IsNullOrEmpty(Fields["C3.Sample"].Value) || Fields["C3.Sample"].Value.ContainsOnly("*"))
                        {
                            fileData.Append(",,,");
                        }
                        else
                        {
                            if (Fields["C3.Sample"].Value.StartsWith("<") || Fields["C3.Sample"].Value.StartsWith(">") || Fields["C3.Sample"].Value.StartsWith("~"))
                            {
                                fileData.Append(String.Format("{0},{1},,", Fields["C3.Sample"].Value.SubStringSafe(0, 1), Fields["C3.Sample"].Value.SubStringSafe(1)));
                            }
                            else
                            {
                                fileData.Append(String.Format(",{0},,", Fields["C3.Sample"].Value));
                            }
                        }
                    }
                    else
                    {
                        fileData.Append(",,,");
                    }

                    // Concentration 2, same four-column rule with the C4 items.
                    fileData.Append(String.Format("{0},", Fields["C4.NODICode"].Value));

                    if (String.IsNullOrEmpty(Fields["NODICode"].Value) && String.IsNullOrEmpty(Fields["C4.NODICode"].Value))
                    {
                        if (String.IsNullOrEmpty(Fields["C4.Sample"].Value) || Fields["C4.Sample"].Value.ContainsOnly("*"))
                        {
                            fileData.Append(",,,");
                        }
                        else
                        {
                            if (Fields["C4.Sample"].Value.StartsWith("<") || Fields["C4.Sample"].Value.StartsWith(">") || Fields["C4.Sample"].Value.StartsWith("~"))
                            {
                                fileData.Append(String.Format("{0},{1},,", Fields["C4.Sample"].Value.SubStringSafe(0, 1), Fields["C4.Sample"].Value.SubStringSafe(1)));
                            }
                            else
                            {
                                fileData.Append(String.Format(",{0},,", Fields["C4.Sample"].Value));
                            }
                        }
                    }
                    else
                    {
                        fileData.Append(",,,");
                    }

                    // Concentration 3, same four-column rule with the C5 items.
                    fileData.Append(String.Format("{0},", Fields["C5.NODICode"].Value));

                    if (String.IsNullOrEmpty(Fields["NODICode"].Value) && String.IsNullOrEmpty(Fields["C5.NODICode"].Value))
                    {
                        if (String.IsNullOrEmpty(Fields["C5.Sample"].Value) || Fields["C5.Sample"].Value.ContainsOnly("*"))
                        {
                            fileData.Append(",,,");
                        }
                        else
                        {
                            if (Fields["C5.Sample"].Value.StartsWith("<") || Fields["C5.Sample"].Value.StartsWith(">") || Fields["C5.Sample"].Value.StartsWith("~"))
                            {
                                fileData.Append(String.Format("{0},{1},,", Fields["C5.Sample"].Value.SubStringSafe(0, 1), Fields["C5.Sample"].Value.SubStringSafe(1)));
                            }
                            else
                            {
                                fileData.Append(String.Format(",{0},,", Fields["C5.Sample"].Value));
                            }
                        }
                    }
                    else
                    {
                        fileData.Append(",,,");
                    }

                    // conc_uom_cd comes from the Units2 code.
                    fileData.Append(String.Format("{0},", Fields["Units2Code"].Value));

                    //// exceedances
                    if (String.IsNullOrEmpty(Fields["NODICode"].Value))
                    {
                        // Rows without a NODI code must show a two-digit count; an empty Ex item
                        // is written as "00".
                        if (String.IsNullOrEmpty(Fields["Ex"].Value))
                        {
                            fileData.Append("00,");
                        }
                        else
                        {
                            // Single-character counts get a leading zero, so "3" becomes "03";
                            // longer text such as "12" passes unchanged.
                            fileData.Append(Fields["Ex"].Value.Length == 1 ? String.Format("0{0},", Fields["Ex"].Value) : String.Format("{0},", Fields["Ex"].Value));
                        }
                    }
                    else
                    {
                        // A row-level NODI code leaves excursions_num empty.
                        fileData.Append(",");
                    }

                    //// Frequency
                    fileData.Append(String.Format("{0},", Fields["Freq"].Value.Replace(" ", String.Empty)));

                    //// Type Code
                    fileData.Append(String.Format("{0},", String.IsNullOrEmpty(Fields["TypeCd"].Value) ? String.IsNullOrEmpty(Fields["PermTypeCd"].Value) ? String.Empty : Fields["PermTypeCd"].Value : Fields["TypeCd"].Value));

                    //// NODI Code
                    fileData.AppendLine(String.Format("{0},", Fields["NODICode"].Value));
                }
            }

            // add file to the dictionary
            string fileName = BuildFileName(this.ExportFileNames[0], ReportDate, null);
            // The data file is added even when it holds only the header.
            exportData.Add(fileName, fileData.ToString());

            // ** CONSTRUCT EXPORT FILE FOR no disch %Y_%m **
            fileData = new StringBuilder();
            // Five columns: the same first four as the data file, plus the form NODI code.
            fileData.AppendLine("permit_id,permitted_feature_id,limit_set_txt,mped_txt,form_nodi_cd");
            ZendeLia.LLDataItemCollection Vars2 = map.Variables;
            // Same variable the data-file branch tested, read again from the same map.
            NoDMR = Vars2["NODICode"].Value;

            // Only a non-empty form-level NODI code produces this single row.
            if (!String.IsNullOrEmpty(NoDMR))
            {
                fileData.Append(String.Format("{0},", Vars2["PermitNum"].Value));
                // Same feature id rule as the data file: spaces and dashes removed, then the first
                // three characters.
                fileData.Append(String.Format("{0},", Vars2["DischargeNum"].Value.Replace(" ", string.Empty).Replace("-", string.Empty).SubStringSafe(0, 3)));
                // Takes only one character after the first three, so "001A" gives "A". The data
                // file instead takes everything after the first three characters.
                fileData.Append(String.Format("{0},", Vars2["DischargeNum"].Value.Replace(" ", string.Empty).Replace("-", string.Empty).SubStringSafe(3, 1)));
                // Uses the report date's own month end and ignores the Months offset that the data
                // file applies.
                fileData.Append(String.Format("{0}-{1}-{2},", ReportDate.Year, ReportDate.Month.ToString().PadLeft(2, '0'), DateTimeEx.LastOfMonth(ReportDate).Day.ToString().PadLeft(2, '0')));
                // The NODI code ends the row with no trailing comma.
                fileData.AppendLine(Vars2["NODICode"].Value);
            }

            // add file to the dictionary
            fileName = BuildFileName(this.ExportFileNames[1], ReportDate, null);
            // Added in every case, header-only when there is no NODI code.
            exportData.Add(fileName, fileData.ToString());

            // ** return the dictionary **
            return exportData;
        }
        #endregion

        #region REPORT MANAGEMENT
        /// <summary>
        /// Loads sample variables and fields into the List &amp; Label object and opens the
        /// designer on the template file. Does nothing when ReportSource is null.
        /// </summary>
        public override void DesignReport(IntPtr WindowHandle)
        {
            if (ReportSource != null)
            {
                // Template path is the executable's folder, then "lst", then the name from
                // GetTemplate().
                string lstFilePath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                // A missing template is logged and reported to the user; the designer is not
                // opened.
                if (File.Exists(lstFilePath))
                {
                    try
                    {
                        // Wait cursor is shown while data loads and the designer runs. It is reset
                        // on both the success path and the catch path.
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;

                        // Design data is for the first of the current month, printed today. Fields
                        // come only from Section position 0, so the designer shows the first
                        // Section's values.
                        ZendeLia.LLDataItemCollection vars = GetVariables(ZendeLia.DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
                        AddVariablesToLL(vars, LL);
                        ZendeLia.LLDataItemCollection flps = GetFields(ZendeLia.DateTimeEx.FirstOfMonth(DateTime.Today),0);
                        AddFieldsToLL(flps, LL);
                        ((ListLabel)LL).Core.LlDefineLayout(WindowHandle, String.Format("Operator10® Reporting - {0}", this.ReportDesc), LlProject.List, lstFilePath);
                        // Reached only when LlDefineLayout returns without throwing.
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                    catch (Exception ex)
                    {
                        // Restores the cursor before any message is shown.
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                        // A user abort also calls LlPrintAbort on the same core object.
                        if (ex is LL_User_Aborted_Exception)
                        {
                            ((ListLabel)LL).Core.LlPrintAbort();
                        }
                        // User abort, license violation and a missing entry point end the call
                        // silently; any other exception shows a message with the template path.
                        if (!(ex is LL_User_Aborted_Exception) && !(ex is LL_LicenseViolation_Exception) && !(ex is EntryPointNotFoundException))
                        {
                            // Backslashes in the path are turned into forward slashes for the
                            // message text.
                            ZendeLia.ErrorHandler.Show(String.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, lstFilePath.Replace('\\', '/')), ex);
                        }
                    }
                    finally
                    {
                        // Runs after success and after failure. File.Delete does not throw when a
                        // file does not exist, so each of the four sibling files is removed only
                        // if present.
                        File.Delete(Path.ChangeExtension(lstFilePath, ".~lst"));
                        File.Delete(Path.ChangeExtension(lstFilePath, ".lsp"));
                        File.Delete(Path.ChangeExtension(lstFilePath, ".lsv"));
                        File.Delete(Path.ChangeExtension(lstFilePath, ".ll"));
                    }
                }
                else
                {
                    // Writes a tab-separated timestamp and path to the log before showing the
                    // dialog.
                    ZendeLia.ErrorHandler.WriteError(String.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, lstFilePath));
                    ZendeLia.ErrorHandler.Show(String.Format("Cannot find the template file: {0}", lstFilePath), "Cannot Print Report", null);
                }
            }
        }

        /// <summary>
        /// Builds the data map consumed by printing and GetExportData: variables once, then one
        /// fields row per Section.
        /// </summary>
        public override ZendeLia.ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            // Created before the ReportSource check, so a null source returns an empty map rather
            // than null.
            ZendeLia.ReportMap Map = new ZendeLia.ReportMap(this.ReportName);

            if (ReportSource != null)
            {
                // A default date means the current month; any other date is moved to the first of
                // its month, so the 20th of a month maps to the 1st.
                ReportDate = ReportDate == default(DateTime) ? ZendeLia.DateTimeEx.FirstOfMonth(DateTime.Today) : ZendeLia.DateTimeEx.FirstOfMonth(ReportDate);
                // A default print date becomes today.
                PrintDate = PrintDate == default(DateTime) ? DateTime.Today : PrintDate;

                try
                {
                    // The template path on the map uses the same folder rule as DesignReport.
                    string lstFilePath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                    Map.SetLSTPath(lstFilePath);

                    // Throws if an expected element is missing, which lands in the catch below.
                    Map.AddVariables(GetVariables(ReportDate, PrintDate));

                    int flpCount = ReportSource.SelectNodes("CyvaRix/Data/Sections/Section").Count;
                    // With no Sections, GetFields at position 0 finds no node and returns its
                    // all-blank item set.
                    if (flpCount < 1) flpCount = 1;  // make sure we display one page if there are no flps
                    for (int iSection = 0; iSection < flpCount; iSection++)
                    {
                        // Row order follows Section order, which GetExportData relies on when it
                        // reads row i for Section i.
                        Map.AddFieldsRow(GetFields(ReportDate, iSection));
                    }
                }
                catch (Exception e)
                {
                    // Errors are only logged; the map is returned with whatever variables and rows
                    // were added before the failure.
                    ZendeLia.ErrorHandler.WriteError(String.Format("Error in rptMontanaDMR::GetReportMap() - {0}", e.ToString()));
                }
            }
            return Map;
        }

        /// <summary>
        /// Returns a collection of LLDataItems representing the constants/variables of a report
        /// </summary>
        /// <param name="ReportDate">The date the report is being generated for</param>
        /// <param name="PrintDate">The date the report is being printed on</param>
        /// <returns>LLDataItemCollection</returns>
        public override ZendeLia.LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            // Each variable copies one report-source element, so every path read here must exist,
            // or SelectSingleNode returns null and .InnerText throws.
            ZendeLia.LLDataItemCollection vars = new ZendeLia.LLDataItemCollection(ZendeLia.LLDataItemCollectionType.Variables);

            // Keeps the first eight characters of the formatted date, the year, month and day
            // part, and types the item as a date.
            vars.Add(new ZendeLia.LLDataItem("ReportDate", ZendeLia.DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8), LlFieldType.Date_YMD));
            vars.Add(new ZendeLia.LLDataItem("PrintDate", ZendeLia.DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date_YMD));

            // The three default texts are passed through for the template to use.
            vars.Add(new ZendeLia.LLDataItem("DefaultTextSample", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/DefaultTextSample").InnerText));
            vars.Add(new ZendeLia.LLDataItem("DefaultTextPermit", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/DefaultTextPermit").InnerText));
            vars.Add(new ZendeLia.LLDataItem("DefaultTextUnits", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/DefaultTextUnits").InnerText));

            // GeneralInformation elements map to variables, several under different names, such as
            // PermitNumber becoming PermitNum.
            vars.Add(new ZendeLia.LLDataItem("Name", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Name").InnerText));
            vars.Add(new ZendeLia.LLDataItem("PermitNum", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PermitNumber").InnerText));
            vars.Add(new ZendeLia.LLDataItem("Address", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Address").InnerText));
            vars.Add(new ZendeLia.LLDataItem("DischargeNum", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/DischargeNumber").InnerText));
            vars.Add(new ZendeLia.LLDataItem("Facility", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Facility").InnerText));
            // FormTitle is read from the DMRZipCode element.
            vars.Add(new ZendeLia.LLDataItem("FormTitle", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/DMRZipCode").InnerText));
            vars.Add(new ZendeLia.LLDataItem("Location", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Location").InnerText));
            vars.Add(new ZendeLia.LLDataItem("FormHeader", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Header").InnerText));
            vars.Add(new ZendeLia.LLDataItem("Attn", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Attention").InnerText));
            // NumPage is typed numeric; an empty PageNumber is passed as empty text with that
            // type.
            vars.Add(new ZendeLia.LLDataItem("NumPage", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PageNumber").InnerText, LlFieldType.Numeric));

            // The form NODI code is exported directly, and also summarized as a flag below.
            string NODICode = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/FormNODICode").InnerText;
            vars.Add(new ZendeLia.LLDataItem("NODICode", NODICode));
            // "1" when any form NODI code is present, otherwise "0".
            vars.Add(new ZendeLia.LLDataItem("NoDischarge", String.IsNullOrEmpty(NODICode) ? "0" : "1"));
            // Months is passed raw; GetExportData parses it with int.TryParse.
            vars.Add(new ZendeLia.LLDataItem("Months", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/Months").InnerText));
            vars.Add(new ZendeLia.LLDataItem("NameTitle", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/NameTitleOfficer").InnerText));
            vars.Add(new ZendeLia.LLDataItem("PhoneArea", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/AreaCode").InnerText));
            vars.Add(new ZendeLia.LLDataItem("Phone", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/Telephone").InnerText));

            vars.Add(new ZendeLia.LLDataItem("Comment", ReportSource.SelectSingleNode("CyvaRix/Data/Comments/Comment").InnerText));

            // sections
            int sectionCnt = ReportSource.SelectNodes("//CyvaRix/Data/Sections/Section").Count;
            // Zero Sections count as "1", matching GetReportMap's minimum of one fields row.
            vars.Add(new ZendeLia.LLDataItem("Sections", sectionCnt == 0 ? "1" : sectionCnt.ToString(), LlFieldType.Numeric));

            return vars;
        }

        /// <summary>
        /// Builds the field items for one Section. Either every item is blank, or each value
        /// column's formula is evaluated and its display text and the shared exceedance count are
        /// derived. Both branches add the same item names in the same order, which is what the
        /// template and GetExportData look up.
        /// </summary>
        public override ZendeLia.LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            ZendeLia.LLDataItemCollection flps = new ZendeLia.LLDataItemCollection(ZendeLia.LLDataItemCollectionType.Fields);
            // Same Section list that GetReportMap counts, so Position lines up with the map row
            // index.
            XmlNodeList flpSections = this.ReportSource.SelectNodes("//CyvaRix/Data/Sections/Section");
            // flp is null when there are no Sections. XmlNodeList's indexer also returns null for
            // an index at or past the count.
            XmlNode flp = (flpSections.Count == 0) ? null : flpSections[Position];
            int reportMonth;
            // Months and the three names are read only when a Section exists; otherwise they stay
            // empty.
            string months = flp == null ? String.Empty : ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/Months").InnerText;
            string facName = flp == null ? String.Empty : flp.SelectSingleNode("FacName").InnerText;
            string locName = flp == null ? String.Empty : flp.SelectSingleNode("LocName").InnerText;
            string parName = flp == null ? String.Empty : flp.SelectSingleNode("ParName").InnerText;

            // Names rejected by IsValidLP, including the empty names of a missing Section, get the
            // blank item set.
            if (!ZendeLia.dataLP.IsValidLP(facName, locName, parName))
            {
                // Blank branch: the same names as the full branch, each with an empty value.
                flps.Add(new ZendeLia.LLDataItem("FacName", ""));
                flps.Add(new ZendeLia.LLDataItem("LocName", ""));
                flps.Add(new ZendeLia.LLDataItem("ParName", ""));
                flps.Add(new ZendeLia.LLDataItem("Header", ""));
                flps.Add(new ZendeLia.LLDataItem("STORET", ""));
                flps.Add(new ZendeLia.LLDataItem("MLCode", ""));
                flps.Add(new ZendeLia.LLDataItem("NODICode", ""));
                flps.Add(new ZendeLia.LLDataItem("SeasonCodeAuto", ""));
                flps.Add(new ZendeLia.LLDataItem("SeasonCode", ""));

                // load 1  
                flps.Add(new ZendeLia.LLDataItem("C1.AltText1", ""));
                flps.Add(new ZendeLia.LLDataItem("C1.AltLT", ""));
                flps.Add(new ZendeLia.LLDataItem("C1.AltText2", ""));
                flps.Add(new ZendeLia.LLDataItem("C1.Permit", ""));
                flps.Add(new ZendeLia.LLDataItem("C1.PermitText", ""));
                flps.Add(new ZendeLia.LLDataItem("C1.NODICode", ""));
                flps.Add(new ZendeLia.LLDataItem("C1.Sample", ""));

                // load 2
                flps.Add(new ZendeLia.LLDataItem("C2.AltText1", ""));
                flps.Add(new ZendeLia.LLDataItem("C2.AltLT", ""));
                flps.Add(new ZendeLia.LLDataItem("C2.AltText2", ""));
                flps.Add(new ZendeLia.LLDataItem("C2.Permit", ""));
                flps.Add(new ZendeLia.LLDataItem("C2.PermitText", ""));
                flps.Add(new ZendeLia.LLDataItem("C2.NODICode", ""));
                flps.Add(new ZendeLia.LLDataItem("C2.Sample", ""));

                // units 1
                flps.Add(new ZendeLia.LLDataItem("Units1Sample", ""));
                flps.Add(new ZendeLia.LLDataItem("Units1Permit", ""));
                flps.Add(new ZendeLia.LLDataItem("Units1Code", ""));

                // con 1
                flps.Add(new ZendeLia.LLDataItem("C3.AltText1", ""));
                flps.Add(new ZendeLia.LLDataItem("C3.AltLT", ""));
                flps.Add(new ZendeLia.LLDataItem("C3.AltText2", ""));
                flps.Add(new ZendeLia.LLDataItem("C3.Permit", ""));
                flps.Add(new ZendeLia.LLDataItem("C3.PermitText", ""));
                flps.Add(new ZendeLia.LLDataItem("C3.NODICode", ""));
                flps.Add(new ZendeLia.LLDataItem("C3.Sample", ""));

                // con 2
                flps.Add(new ZendeLia.LLDataItem("C4.AltText1", ""));
                flps.Add(new ZendeLia.LLDataItem("C4.AltLT", ""));
                flps.Add(new ZendeLia.LLDataItem("C4.AltText2", ""));
                flps.Add(new ZendeLia.LLDataItem("C4.Permit", ""));
                flps.Add(new ZendeLia.LLDataItem("C4.PermitText", ""));
                flps.Add(new ZendeLia.LLDataItem("C4.NODICode", ""));
                flps.Add(new ZendeLia.LLDataItem("C4.Sample", ""));

                // con 3
                flps.Add(new ZendeLia.LLDataItem("C5.AltText1", ""));
                flps.Add(new ZendeLia.LLDataItem("C5.AltLT", ""));
                flps.Add(new ZendeLia.LLDataItem("C5.AltText2", ""));
                flps.Add(new ZendeLia.LLDataItem("C5.Permit", ""));
                flps.Add(new ZendeLia.LLDataItem("C5.PermitText", ""));
                flps.Add(new ZendeLia.LLDataItem("C5.NODICode", ""));
                flps.Add(new ZendeLia.LLDataItem("C5.Sample", ""));

                // units 2
                flps.Add(new ZendeLia.LLDataItem("Units2Sample", ""));
                flps.Add(new ZendeLia.LLDataItem("Units2Permit", ""));
                flps.Add(new ZendeLia.LLDataItem("Units2Code", ""));

                // exceedances
                flps.Add(new ZendeLia.LLDataItem("Ex", ""));

                // frequency
                flps.Add(new ZendeLia.LLDataItem("DataCount", ""));
                flps.Add(new ZendeLia.LLDataItem("Freq", ""));
                flps.Add(new ZendeLia.LLDataItem("Type", ""));
                flps.Add(new ZendeLia.LLDataItem("PermitFreq", ""));
                flps.Add(new ZendeLia.LLDataItem("PermitType", ""));
                flps.Add(new ZendeLia.LLDataItem("TypeCd", ""));
                flps.Add(new ZendeLia.LLDataItem("PermTypeCd", ""));

            }
            else
            {
                // header values
                int.TryParse(months, out reportMonth);
                // Months above 1 are multiplied by 256 and the result is passed as text to the
                // formulas. Months 3 gives 768, and Months 1, 0 or unparsable text gives 0.
                if (reportMonth > 1)
                {
                    reportMonth *= 256;
                }
                else
                {
                    // A single month, or no usable Months value, passes 0.
                    reportMonth = 0;
                }

                // The names are exported unchanged for the template.
                flps.Add(new ZendeLia.LLDataItem("FacName", facName));
                flps.Add(new ZendeLia.LLDataItem("LocName", locName));
                flps.Add(new ZendeLia.LLDataItem("ParName", parName));

                int nDec1, nDec2;
                // Decimals that fail to parse become 0. Loadings use nDec1 and concentrations use
                // nDec2.
                int.TryParse(flp == null ? "0" : flp.SelectSingleNode("Units1/Decimal").InnerText, out nDec1);
                int.TryParse(flp == null ? "0" : flp.SelectSingleNode("Units2/Decimal").InnerText, out nDec2);

                // flp data
                flps.Add(new ZendeLia.LLDataItem("Header", flp == null ? String.Empty : flp.SelectSingleNode("Header").InnerText));
                // ParameterCode is exposed as STORET and MonitoringLocationCode as MLCode; the
                // export writes both with spaces removed.
                flps.Add(new ZendeLia.LLDataItem("STORET", flp == null ? String.Empty : flp.SelectSingleNode("ParameterCode").InnerText));
                flps.Add(new ZendeLia.LLDataItem("MLCode", flp == null ? String.Empty : flp.SelectSingleNode("MonitoringLocationCode").InnerText));
                // Row-level NODI code: the export blanks every value column and the excursions
                // column when it is set.
                flps.Add(new ZendeLia.LLDataItem("NODICode", flp == null ? String.Empty : flp.SelectSingleNode("ParameterNODICode").InnerText));
                // Passed through as text; the export tests it for exactly "1".
                flps.Add(new ZendeLia.LLDataItem("SeasonCodeAuto", flp == null ? String.Empty : flp.SelectSingleNode("SeasonCodeAuto").InnerText));
                flps.Add(new ZendeLia.LLDataItem("SeasonCode", flp == null ? String.Empty : flp.SelectSingleNode("SeasonCode").InnerText));

                string strAltText1, strAltLT, strAltText2, strPermit, strPermitText, strFormula;
                string NODICode, averageSelection, skipCount, valueFormula;

                double d;
                bool isNumber,
                     bSecondary;

                // Derived once from LessThanType and shared by all five columns. secondary is the
                // method in each value Context, and bSecondary enables the "~" to "<" rewrite.
                ZendeLia.TypedData.GenericMethod secondary;
                ZendeLia.TypedData El;
                // Starts at 0.0 and accumulates across all five columns into the single Ex item.
                // Ex is empty only if the total is blank.
                ZendeLia.TypedData exceedances = new ZendeLia.TypedData(0.0);

                // get the summary types 
                secondary = ZendeLia.ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText, out bSecondary);

                // load 1
                strAltText1 = flp == null ? String.Empty : flp.SelectSingleNode("Loading1/NoDataText").InnerText;
                // Each value column adds seven items in this order: AltText1, AltLT, AltText2,
                // Permit, PermitText, NODICode and Sample, all under its C-number prefix.
                flps.Add(new ZendeLia.LLDataItem("C1.AltText1", strAltText1));

                strAltLT = flp == null ? String.Empty : flp.SelectSingleNode("Loading1/LessThan").InnerText;
                flps.Add(new ZendeLia.LLDataItem("C1.AltLT", strAltLT));

                strAltText2 = flp == null ? String.Empty : flp.SelectSingleNode("Loading1/LessThanText").InnerText;
                flps.Add(new ZendeLia.LLDataItem("C1.AltText2", strAltText2));

                strPermit = flp == null ? String.Empty : flp.SelectSingleNode("Loading1/Permit").InnerText;
                // The item keeps the permit text as entered; only the local copy is normalized
                // below.
                flps.Add(new ZendeLia.LLDataItem("C1.Permit", strPermit));

                // make sure that we strip off trailing zeros 
                isNumber = Double.TryParse(strPermit, out d);
                // Parsing and re-printing drops trailing zeros, so "10.50" becomes "10.5". Both
                // steps use the current culture.
                if (isNumber)
                {
                    strPermit = d.ToString();  // if it's a number it might have extra zeros
                }
                else
                {
                    // A non-numeric permit reaches the formula as null and also stops exceedance
                    // counting, because isNumber is false.
                    strPermit = null;  // only use permits that are numbers (level of effort rule)
                }

                strPermitText = flp == null ? String.Empty : flp.SelectSingleNode("Loading1/PermitText").InnerText;
                flps.Add(new ZendeLia.LLDataItem("C1.PermitText", strPermitText));

                NODICode = flp == null ? String.Empty : flp.SelectSingleNode("Loading1/SampleNODICode").InnerText;
                flps.Add(new ZendeLia.LLDataItem("C1.NODICode", NODICode));

                averageSelection = String.Empty;
                if (flp != null)
                {
                    // CalcType "1", "2" or "3" selects an average marker for the formula; any
                    // other text leaves the marker empty.
                    switch (flp.SelectSingleNode("Loading1/CalcType").InnerText)
                    {
                        case "1":
                            averageSelection = "##";
                            break;
                        case "2":
                            averageSelection = "&&";
                            break;
                        case "3":
                            averageSelection = "@@";
                            break;
                    }
                }
                
                // skipCount is set here once and reused unchanged by all five columns below.
                El = null;
                skipCount = "0";

                // check if it is a fecal coliform
                if (dataParameter.IsFecal(parName))
                    skipCount = "1";

                // An empty formula name means no value is computed and the column shows its
                // no-data text.
                strFormula = flp == null ? String.Empty : flp.SelectSingleNode("Loading1/Formula").InnerText;
                if (!String.IsNullOrEmpty(strFormula))
                {
                    // Builds the formula text from the name, facility, average marker, month
                    // argument, skip count, a fixed "0", the normalized permit, and an empty last
                    // argument.
                    valueFormula = ReportingFormula.GetFormula(ReportingFormula.FormulaType.Formula, strFormula, facName, averageSelection, reportMonth.ToString(), skipCount, "0", strPermit, String.Empty);
                }
                else
                {
                    valueFormula = null;
                }

                // Computes a value only when this column has no NODI code and all three names are
                // present.
                if (String.IsNullOrEmpty(NODICode) && (!String.IsNullOrEmpty(facName) && !String.IsNullOrEmpty(locName) && !String.IsNullOrEmpty(parName)))
                {
                    if (!String.IsNullOrEmpty(valueFormula))
                    {
                        // Evaluates within this facility, location and parameter for the report
                        // date using the shared method. The decimal count is then applied to the
                        // result.
                        El = dataFormula.GetValue(valueFormula, new dataFormula.Context(facName, locName, parName, ReportDate, secondary), true, false);
                        El.DecimalPlaces = nDec1;

                        // Display choice in order: a blank value shows AltText1, a value below the
                        // AltLT threshold shows AltText2, and anything else shows the value
                        // itself.
                        if (El.IsBlank())
                        {
                            flps.Add(new LLDataItem("C1.Sample", strAltText1));
                        }
                        else if (El < new TypedData(strAltLT))
                        {
                            // A value under the column's threshold displays the less-than text
                            // instead of the number.
                            flps.Add(new LLDataItem("C1.Sample", strAltText2));
                        }
                        else
                        {
                            // With the LessThanType flag set, a less-than value shown as "~2"
                            // becomes "<2", which the export later splits into qualifier "<" and
                            // value "2".
                            if (bSecondary && El.Type == TypedData.DataType.LessThan)
                            {
                                string mod = El.ToString();
                                if (mod.StartsWith("~"))
                                {
                                    mod = mod.Replace("~", "<");
                                }

                                flps.Add(new LLDataItem("C1.Sample", mod));
                            }
                            else
                            {
                                flps.Add(new LLDataItem("C1.Sample", El.ToString()));
                            }

                        }

                        // exceedences for C1
                        if (isNumber)
                        {
                            // A formula found in ReportFormulaNames computes its own exceedance
                            // count. Any other formula adds 1 when the numeric value is above the
                            // permit, so permit 10 with value 12 adds 1 and value 8 adds 0.
                            if (ReportingFormula.ReportFormulaNames.FirstOrDefault(x => x.Equals(strFormula)) != null)
                            {
                                // Re-runs the named formula with the displayed value as its last
                                // argument and the fixed summary method. A blank result adds
                                // nothing.
                                TypedData columnExceedances = ZendeLia.dataFormula.GetValue(ReportingFormula.GetFormula(ReportingFormula.FormulaType.Formula, strFormula, facName, averageSelection, reportMonth.ToString(), skipCount, "0", strPermit, El.ToString()), new dataFormula.Context(facName, locName, parName, ReportDate, SummaryMethod), true, false);
                                if (columnExceedances != TypedData.Blank)
                                    exceedances += columnExceedances;
                            }
                            else
                            {
                                // A non-numeric value never counts as an exceedance.
                                if (El.IsNumber() && El.Value > d)
                                    exceedances += new TypedData(1.0);
                            }
                        }
                    }
                    else
                    {
                        // No formula for this column: the no-data text is shown.
                        flps.Add(new LLDataItem("C1.Sample", strAltText1));
                    }
                }
                else
                {
                    // A NODI code or a missing name gives an empty sample, which the export writes
                    // as empty columns.
                    flps.Add(new LLDataItem("C1.Sample", string.Empty));
                }

                // load 2
                strAltText1 = flp == null ? String.Empty : flp.SelectSingleNode("Loading2/NoDataText").InnerText;
                // Loading 2 repeats Loading 1's steps with the C2 items, the skipCount set for
                // Loading 1 and nDec1 decimals.
                flps.Add(new ZendeLia.LLDataItem("C2.AltText1", strAltText1));

                strAltLT = flp == null ? String.Empty : flp.SelectSingleNode("Loading2/LessThan").InnerText;
                flps.Add(new ZendeLia.LLDataItem("C2.AltLT", strAltLT));

                strAltText2 = flp == null ? String.Empty : flp.SelectSingleNode("Loading2/LessThanText").InnerText;
                flps.Add(new ZendeLia.LLDataItem("C2.AltText2", strAltText2));

                strPermit = flp == null ? String.Empty : flp.SelectSingleNode("Loading2/Permit").InnerText;
                flps.Add(new ZendeLia.LLDataItem("C2.Permit", strPermit));

                // make sure that we strip off trailing zeros 
                isNumber = Double.TryParse(strPermit, out d);
                if (isNumber)
                {
                    strPermit = d.ToString();  // if it's a number it might have extra zeros
                }
                else
                {
                    strPermit = null;  // only use permits that are numbers (level of effort rule)
                }

                strPermitText = flp == null ? String.Empty : flp.SelectSingleNode("Loading2/PermitText").InnerText;
                flps.Add(new ZendeLia.LLDataItem("C2.PermitText", strPermitText));

                NODICode = flp == null ? String.Empty : flp.SelectSingleNode("Loading2/SampleNODICode").InnerText;
                flps.Add(new ZendeLia.LLDataItem("C2.NODICode", NODICode));

                averageSelection = String.Empty;
                if (flp != null)
                {
                    switch (flp.SelectSingleNode("Loading2/CalcType").InnerText)
                    {
                        case "1":
                            averageSelection = "##";
                            break;
                        case "2":
                            averageSelection = "&&";
                            break;
                        case "3":
                            averageSelection = "@@";
                            break;
                    }
                }

                // The average marker was recomputed above from Loading2's own CalcType.
                El = null;

                strFormula = flp == null ? String.Empty : flp.SelectSingleNode("Loading2/Formula").InnerText;
                if (!String.IsNullOrEmpty(strFormula))
                {
                    // Same formula arguments as Loading 1, taken from Loading2's settings.
                    valueFormula = ReportingFormula.GetFormula(ReportingFormula.FormulaType.Formula, strFormula, facName, averageSelection, reportMonth.ToString(), skipCount, "0", strPermit, String.Empty);
                }
                else
                {
                    valueFormula = null;
                }

                if (String.IsNullOrEmpty(NODICode) && (!String.IsNullOrEmpty(facName) && !String.IsNullOrEmpty(locName) && !String.IsNullOrEmpty(parName)))
                {
                    if (!String.IsNullOrEmpty(valueFormula))
                    {
                        El = dataFormula.GetValue(valueFormula, new dataFormula.Context(facName, locName, parName, ReportDate, secondary), true, false);
                        // Loading 2 shares the Units1 decimal count with Loading 1.
                        El.DecimalPlaces = nDec1;

                        if (El.IsBlank())
                        {
                            flps.Add(new LLDataItem("C2.Sample", strAltText1));
                        }
                        else if (El < new TypedData(strAltLT))
                        {
                            flps.Add(new LLDataItem("C2.Sample", strAltText2));
                        }
                        else
                        {
                            if (bSecondary && El.Type == TypedData.DataType.LessThan)
                            {
                                string mod = El.ToString();
                                if (mod.StartsWith("~"))
                                {
                                    mod = mod.Replace("~", "<");
                                }

                                flps.Add(new LLDataItem("C2.Sample", mod));
                            }
                            else
                            {
                                flps.Add(new LLDataItem("C2.Sample", El.ToString()));
                            }

                        }

                        // exceedences for C2
                        if (isNumber)
                        {
                            if (ReportingFormula.ReportFormulaNames.FirstOrDefault(x => x.Equals(strFormula)) != null)
                            {
                                TypedData columnExceedances = ZendeLia.dataFormula.GetValue(ReportingFormula.GetFormula(ReportingFormula.FormulaType.Formula, strFormula, facName, averageSelection, reportMonth.ToString(), skipCount, "0", strPermit, El.ToString()), new dataFormula.Context(facName, locName, parName, ReportDate, SummaryMethod), true, false);
                                if (columnExceedances != TypedData.Blank)
                                    exceedances += columnExceedances;
                            }
                            else
                            {
                                if (El.IsNumber() && El.Value > d)
                                    exceedances += new TypedData(1.0);
                            }
                        }
                    }
                    else
                    {
                        flps.Add(new LLDataItem("C2.Sample", strAltText1));
                    }
                }
                else
                {
                    flps.Add(new LLDataItem("C2.Sample", string.Empty));
                }

                // units 1
                flps.Add(new ZendeLia.LLDataItem("Units1Sample", flp == null ? string.Empty : flp.SelectSingleNode("Units1/UnitsSample").InnerText));
                flps.Add(new ZendeLia.LLDataItem("Units1Permit", flp == null ? string.Empty : flp.SelectSingleNode("Units1/UnitsPermit").InnerText));
                flps.Add(new ZendeLia.LLDataItem("Units1Code", flp == null ? string.Empty : flp.SelectSingleNode("Units1/UnitsCode").InnerText));

                // con 1
                strAltText1 = flp == null ? string.Empty : flp.SelectSingleNode("Concentration1/NoDataText").InnerText;
                // Concentration 1 fills the C3 items; it has no CalcType and uses nDec2 decimals.
                flps.Add(new ZendeLia.LLDataItem("C3.AltText1", strAltText1));

                strAltLT = flp == null ? string.Empty : flp.SelectSingleNode("Concentration1/LessThan").InnerText;
                flps.Add(new ZendeLia.LLDataItem("C3.AltLT", strAltLT));

                strAltText2 = flp == null ? string.Empty : flp.SelectSingleNode("Concentration1/LessThanText").InnerText;
                flps.Add(new ZendeLia.LLDataItem("C3.AltText2", strAltText2));

                strPermit = flp == null ? string.Empty : flp.SelectSingleNode("Concentration1/Permit").InnerText;
                flps.Add(new ZendeLia.LLDataItem("C3.Permit", strPermit));

                // make sure that we strip off trailing zeros 
                isNumber = Double.TryParse(strPermit, out d);
                if (isNumber)
                {
                    strPermit = d.ToString();  // if it's a number it might have extra zeros
                }
                else
                {
                    strPermit = null;  // only use permits that are numbers (level of effort rule)
                }

                strPermitText = flp == null ? string.Empty : flp.SelectSingleNode("Concentration1/PermitText").InnerText;
                flps.Add(new ZendeLia.LLDataItem("C3.PermitText", strPermitText));

                NODICode = flp == null ? string.Empty : flp.SelectSingleNode("Concentration1/SampleNODICode").InnerText;
                flps.Add(new ZendeLia.LLDataItem("C3.NODICode", NODICode));

                El = null;
                strFormula = flp == null ? string.Empty : flp.SelectSingleNode("Concentration1/Formula").InnerText;
                if (!String.IsNullOrEmpty(strFormula))
                {
                    // Concentrations pass no average marker; this column passes null in both its
                    // value and exceedance formulas.
                    valueFormula = ReportingFormula.GetFormula(ReportingFormula.FormulaType.Formula, strFormula, facName, null, reportMonth.ToString(), skipCount, "0", strPermit, String.Empty);
                }
                else
                {
                    valueFormula = null;
                }

                if (String.IsNullOrEmpty(NODICode) && (!String.IsNullOrEmpty(facName) && !String.IsNullOrEmpty(locName) && !String.IsNullOrEmpty(parName)))
                {
                    if (!String.IsNullOrEmpty(valueFormula))
                    {
                        El = dataFormula.GetValue(valueFormula, new dataFormula.Context(facName, locName, parName, ReportDate, secondary), true, false);
                        // Concentrations use the Units2 decimal count.
                        El.DecimalPlaces = nDec2;

                        if (El.IsBlank())
                        {
                            flps.Add(new LLDataItem("C3.Sample", strAltText1));
                        }
                        else if (El < new TypedData(strAltLT))
                        {
                            flps.Add(new LLDataItem("C3.Sample", strAltText2));
                        }
                        else
                        {
                            if (bSecondary && El.Type == TypedData.DataType.LessThan)
                            {
                                string mod = El.ToString();
                                if (mod.StartsWith("~"))
                                {
                                    mod = mod.Replace("~", "<");
                                }

                                flps.Add(new LLDataItem("C3.Sample", mod));
                            }
                            else
                            {
                                flps.Add(new LLDataItem("C3.Sample", El.ToString()));
                            }

                        }

                        // exceedences for C3
                        if (isNumber)
                        {
                            if (ReportingFormula.ReportFormulaNames.FirstOrDefault(x => x.Equals(strFormula)) != null)
                            {
                                TypedData columnExceedances = ZendeLia.dataFormula.GetValue(ReportingFormula.GetFormula(ReportingFormula.FormulaType.Formula, strFormula, facName, null, reportMonth.ToString(), skipCount, "0", strPermit, El.ToString()), new dataFormula.Context(facName, locName, parName, ReportDate, SummaryMethod), true, false);
                                if (columnExceedances != TypedData.Blank)
                                    exceedances += columnExceedances;
                            }
                            else
                            {
                                if (El.IsNumber() && El.Value > d)
                                    exceedances += new TypedData(1.0);
                            }
                        }
                    }
                    else
                    {
                        flps.Add(new LLDataItem("C3.Sample", strAltText1));
                    }
                }
                else
                {
                    flps.Add(new LLDataItem("C3.Sample", string.Empty));
                }

                // con 2
                strAltText1 = flp == null ? string.Empty : flp.SelectSingleNode("Concentration2/NoDataText").InnerText;
                // Concentration 2 fills the C4 items with the same rules as Concentration 1.
                flps.Add(new ZendeLia.LLDataItem("C4.AltText1", strAltText1));

                strAltLT = flp == null ? string.Empty : flp.SelectSingleNode("Concentration2/LessThan").InnerText;
                flps.Add(new ZendeLia.LLDataItem("C4.AltLT", strAltLT));

                strAltText2 = flp == null ? string.Empty : flp.SelectSingleNode("Concentration2/LessThanText").InnerText;
                flps.Add(new ZendeLia.LLDataItem("C4.AltText2", strAltText2));

                strPermit = flp == null ? string.Empty : flp.SelectSingleNode("Concentration2/Permit").InnerText;
                flps.Add(new ZendeLia.LLDataItem("C4.Permit", strPermit));

                // make sure that we strip off trailing zeros 
                isNumber = Double.TryParse(strPermit, out d);
                if (isNumber)
                {
                    strPermit = d.ToString();  // if it's a number it might have extra zeros
                }
                else
                {
                    strPermit = null;  // only use permits that are numbers (level of effort rule)
                }

                strPermitText = flp == null ? string.Empty : flp.SelectSingleNode("Concentration2/PermitText").InnerText;
                flps.Add(new ZendeLia.LLDataItem("C4.PermitText", strPermitText));

                NODICode = flp == null ? string.Empty : flp.SelectSingleNode("Concentration2/SampleNODICode").InnerText;
                flps.Add(new ZendeLia.LLDataItem("C4.NODICode", NODICode));

                El = null;
                strFormula = flp == null ? string.Empty : flp.SelectSingleNode("Concentration2/Formula").InnerText;
                if (!String.IsNullOrEmpty(strFormula))
                {
                    // Concentration 2 passes an empty average marker here but null in its
                    // exceedance formula below.
                    valueFormula = ReportingFormula.GetFormula(ReportingFormula.FormulaType.Formula, strFormula, facName, string.Empty, reportMonth.ToString(), skipCount, "0", strPermit, String.Empty);
                }
                else
                {
                    valueFormula = null;
                }

                if (String.IsNullOrEmpty(NODICode) && (!String.IsNullOrEmpty(facName) && !String.IsNullOrEmpty(locName) && !String.IsNullOrEmpty(parName)))
                {
                    if (!String.IsNullOrEmpty(valueFormula))
                    {
                        El = dataFormula.GetValue(valueFormula, new dataFormula.Context(facName, locName, parName, ReportDate, secondary), true, false);
                        El.DecimalPlaces = nDec2;

                        if (El.IsBlank())
                        {
                            flps.Add(new LLDataItem("C4.Sample", strAltText1));
                        }
                        else if (El < new TypedData(strAltLT))
                        {
                            flps.Add(new LLDataItem("C4.Sample", strAltText2));
                        }
                        else
                        {
                            if (bSecondary && El.Type == TypedData.DataType.LessThan)
                            {
                                string mod = El.ToString();
                                if (mod.StartsWith("~"))
                                {
                                    mod = mod.Replace("~", "<");
                                }

                                flps.Add(new LLDataItem("C4.Sample", mod));
                            }
                            else
                            {
                                flps.Add(new LLDataItem("C4.Sample", El.ToString()));
                            }

                        }

                        // exceedences for C4
                        if (isNumber)
                        {
                            if (ReportingFormula.ReportFormulaNames.FirstOrDefault(x => x.Equals(strFormula)) != null)
                            {
                                // Exceedance formula for Concentration 2, built with the fixed
                                // summary method.
                                TypedData columnExceedances = ZendeLia.dataFormula.GetValue(ReportingFormula.GetFormula(ReportingFormula.FormulaType.Formula, strFormula, facName, null, reportMonth.ToString(), skipCount, "0", strPermit, El.ToString()), new dataFormula.Context(facName, locName, parName, ReportDate, SummaryMethod), true, false);
                                if (columnExceedances != TypedData.Blank)
                                    exceedances += columnExceedances;
                            }
                            else
                            {
                                if (El.IsNumber() && El.Value > d)
                                    exceedances += new TypedData(1.0);
                            }
                        }
                    }
                    else
                    {
                        flps.Add(new LLDataItem("C4.Sample", strAltText1));
                    }
                }
                else
                {
                    flps.Add(new LLDataItem("C4.Sample", string.Empty));
                }

                // con 3
                strAltText1 = flp == null ? string.Empty : flp.SelectSingleNode("Concentration3/NoDataText").InnerText;
                // Concentration 3 fills the C5 items with the same rules.
                flps.Add(new ZendeLia.LLDataItem("C5.AltText1", strAltText1));

                strAltLT = flp == null ? string.Empty : flp.SelectSingleNode("Concentration3/LessThan").InnerText;
                flps.Add(new ZendeLia.LLDataItem("C5.AltLT", strAltLT));

                strAltText2 = flp == null ? string.Empty : flp.SelectSingleNode("Concentration3/LessThanText").InnerText;
                flps.Add(new ZendeLia.LLDataItem("C5.AltText2", strAltText2));

                strPermit = flp == null ? string.Empty : flp.SelectSingleNode("Concentration3/Permit").InnerText;
                flps.Add(new ZendeLia.LLDataItem("C5.Permit", strPermit));

                // make sure that we strip off trailing zeros 
                isNumber = Double.TryParse(strPermit, out d);
                if (isNumber)
                {
                    strPermit = d.ToString();  // if it's a number it might have extra zeros
                }
                else
                {
                    strPermit = null;  // only use permits that are numbers (level of effort rule)
                }

                strPermitText = flp == null ? string.Empty : flp.SelectSingleNode("Concentration3/PermitText").InnerText;
                flps.Add(new ZendeLia.LLDataItem("C5.PermitText", strPermitText));

                NODICode = flp == null ? string.Empty : flp.SelectSingleNode("Concentration3/SampleNODICode").InnerText;
                flps.Add(new ZendeLia.LLDataItem("C5.NODICode", NODICode));

                El = null;
                strFormula = flp == null ? string.Empty : flp.SelectSingleNode("Concentration3/Formula").InnerText;
                if (!String.IsNullOrEmpty(strFormula))
                {
                    // Same empty-marker value formula as Concentration 2.
                    valueFormula = ReportingFormula.GetFormula(ReportingFormula.FormulaType.Formula, strFormula, facName, string.Empty, reportMonth.ToString(), skipCount, "0", strPermit, String.Empty);
                }
                else
                {
                    valueFormula = null;
                }

                if (String.IsNullOrEmpty(NODICode) && (!String.IsNullOrEmpty(facName) && !String.IsNullOrEmpty(locName) && !String.IsNullOrEmpty(parName)))
                {
                    if (!String.IsNullOrEmpty(valueFormula))
                    {
                        El = dataFormula.GetValue(valueFormula, new dataFormula.Context(facName, locName, parName, ReportDate, secondary), true, false);
                        El.DecimalPlaces = nDec2;

                        if (El.IsBlank())
                        {
                            flps.Add(new LLDataItem("C5.Sample", strAltText1));
                        }
                        else if (El < new TypedData(strAltLT))
                        {
                            flps.Add(new LLDataItem("C5.Sample", strAltText2));
                        }
                        else
                        {
                            if (bSecondary && El.Type == TypedData.DataType.LessThan)
                            {
                                string mod = El.ToString();
                                if (mod.StartsWith("~"))
                                {
                                    mod = mod.Replace("~", "<");
                                }

                                flps.Add(new LLDataItem("C5.Sample", mod));
                            }
                            else
                            {
                                flps.Add(new LLDataItem("C5.Sample", El.ToString()));
                            }

                        }

                        // exceedences for C5 
                        if (isNumber)
                        {
                            if (ReportingFormula.ReportFormulaNames.FirstOrDefault(x => x.Equals(strFormula)) != null)
                            {
                                TypedData columnExceedances = ZendeLia.dataFormula.GetValue(ReportingFormula.GetFormula(ReportingFormula.FormulaType.Formula, strFormula, facName, null, reportMonth.ToString(), skipCount, "0", strPermit, El.ToString()), new dataFormula.Context(facName, locName, parName, ReportDate, SummaryMethod), true, false);
                                if (columnExceedances != TypedData.Blank)
                                    exceedances += columnExceedances;
                            }
                            else
                            {
                                if (El.IsNumber() && El.Value > d)
                                    exceedances += new TypedData(1.0);
                            }
                        }
                    }
                    else
                    {
                        flps.Add(new LLDataItem("C5.Sample", strAltText1));
                    }
                }
                else
                {
                    flps.Add(new LLDataItem("C5.Sample", string.Empty));
                }

                // units 2
                flps.Add(new ZendeLia.LLDataItem("Units2Sample", flp == null ? string.Empty : flp.SelectSingleNode("Units2/UnitsSample").InnerText));
                flps.Add(new ZendeLia.LLDataItem("Units2Permit", flp == null ? string.Empty : flp.SelectSingleNode("Units2/UnitsPermit").InnerText));
                flps.Add(new ZendeLia.LLDataItem("Units2Code", flp == null ? string.Empty : flp.SelectSingleNode("Units2/UnitsCode").InnerText));

                // exceedances
                flps.Add(new ZendeLia.LLDataItem("Ex", exceedances.IsBlank() ? string.Empty : exceedances.ToString()));

                // frequency
                El = null;

                // The data count is computed only when all three names are present; otherwise
                // DataCount stays empty.
                if (!String.IsNullOrEmpty(facName) && !String.IsNullOrEmpty(locName) && !String.IsNullOrEmpty(parName))
                {
                    // Both numeric placeholders receive the same month argument, so Months 3
                    // produces "...m_counth(lp(~,~),768),m_count(lp(~,~),768))". The "~"
                    // characters are left for the formula engine.
                    El = dataFormula.GetValue(String.Format("if(ishr(lp(~,~)),m_counth(lp(~,~),{0}),m_count(lp(~,~),{1}))", reportMonth, reportMonth), new dataFormula.Context(facName, locName, parName, ReportDate, SummaryMethod), true, false);
                }

                // Empty when no count was computed.
                flps.Add(new ZendeLia.LLDataItem("DataCount", El != null ? El.ToString() : String.Empty));
                // Each "~" in FreqSample becomes the count, so "~/30" with a count of 12 shows
                // "12/30". ConvertReport writes that "~" when migrating the old DataCount token.
                flps.Add(new ZendeLia.LLDataItem("Freq", flp == null ? String.Empty : flp.SelectSingleNode("FreqType/FreqSample").InnerText.Replace("~", El != null ? El.ToString() : String.Empty)));
                flps.Add(new ZendeLia.LLDataItem("Type", flp == null ? String.Empty : flp.SelectSingleNode("FreqType/TypeSample").InnerText));
                flps.Add(new ZendeLia.LLDataItem("PermitFreq", flp == null ? String.Empty : flp.SelectSingleNode("FreqType/FreqPermit").InnerText));
                flps.Add(new ZendeLia.LLDataItem("PermitType", flp == null ? String.Empty : flp.SelectSingleNode("FreqType/TypePermit").InnerText));
                // TypeElecSample and TypeElecPermit become TypeCd and PermTypeCd; the export
                // prefers TypeCd.
                flps.Add(new ZendeLia.LLDataItem("TypeCd", flp == null ? String.Empty : flp.SelectSingleNode("FreqType/TypeElecSample").InnerText));
                flps.Add(new ZendeLia.LLDataItem("PermTypeCd", flp == null ? String.Empty : flp.SelectSingleNode("FreqType/TypeElecPermit").InnerText));
            }
            return flps;
        }

        /// <summary>
        /// Copies named records from an older flat record collection into the current report
        /// source. Each value lands in an existing element only when both the element and the
        /// record are present. Seven numbered rows become seven appended Sections.
        /// </summary>
        public override bool ConvertReport(String FacName, ZendeLia.RptSrcRecColl OldReportSource)
        {
            // Never changed, so the method returns true whatever was copied.
            bool success = true;
            XmlNode report;

            // ==== GENERAL PROPS ====
            report = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
            // Each property below is copied only if the target element exists and the old
            // collection has the record; otherwise the default stays.
            if (report != null)
            {
                XmlNode reportNodeProp;

                // _LTType
                reportNodeProp = report.SelectSingleNode("LessThanType");
                // _LTType supplies LessThanType, the text GetFields passes to GetGenericMethod.
                if (reportNodeProp != null && OldReportSource.ContainsName("_LTType"))
                    reportNodeProp.InnerText = OldReportSource.GetRecByName("_LTType").Value;

                // tPercent
                reportNodeProp = report.SelectSingleNode("PageSizePercent");
                if (reportNodeProp != null && OldReportSource.ContainsName("tPercent"))
                    reportNodeProp.InnerText = OldReportSource.GetRecByName("tPercent").Value;

                // tOffsetX
                reportNodeProp = report.SelectSingleNode("PageXOffset");
                if (reportNodeProp != null && OldReportSource.ContainsName("tOffsetX"))
                    reportNodeProp.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;

                // tOffsetY
                reportNodeProp = report.SelectSingleNode("PageYOffset");
                if (reportNodeProp != null && OldReportSource.ContainsName("tOffsetY"))
                    reportNodeProp.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;

                // _DefaultSample
                reportNodeProp = report.SelectSingleNode("DefaultTextSample");
                if (reportNodeProp != null && OldReportSource.ContainsName("_DefaultSample"))
                    reportNodeProp.InnerText = OldReportSource.GetRecByName("_DefaultSample").Value;

                // _DefaultPermit
                reportNodeProp = report.SelectSingleNode("DefaultTextPermit");
                if (reportNodeProp != null && OldReportSource.ContainsName("_DefaultPermit"))
                    reportNodeProp.InnerText = OldReportSource.GetRecByName("_DefaultPermit").Value;

                // _DefaultUnits
                reportNodeProp = report.SelectSingleNode("DefaultTextUnits");
                if (reportNodeProp != null && OldReportSource.ContainsName("_DefaultUnits"))
                    reportNodeProp.InnerText = OldReportSource.GetRecByName("_DefaultUnits").Value;
           }

            // ==== GENERAL INFORMATION ====
            report = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            // General information records map one-to-one onto GeneralInformation elements.
            if (report != null)
            {
                XmlNode reportNodeProp;

                // tName
                reportNodeProp = report.SelectSingleNode("Name");
                if (reportNodeProp != null && OldReportSource.ContainsName("tName"))
                    reportNodeProp.InnerText = OldReportSource.GetRecByName("tName").Value;

                // tPermitNum
                reportNodeProp = report.SelectSingleNode("PermitNumber");
                if (reportNodeProp != null && OldReportSource.ContainsName("tPermitNum"))
                    reportNodeProp.InnerText = OldReportSource.GetRecByName("tPermitNum").Value;

                // tAddress
                reportNodeProp = report.SelectSingleNode("Address");
                if (reportNodeProp != null && OldReportSource.ContainsName("tAddress"))
                    reportNodeProp.InnerText = OldReportSource.GetRecByName("tAddress").Value;

                // tDischargeNum
                reportNodeProp = report.SelectSingleNode("DischargeNumber");
                if (reportNodeProp != null && OldReportSource.ContainsName("tDischargeNum"))
                    reportNodeProp.InnerText = OldReportSource.GetRecByName("tDischargeNum").Value;

                // tFacility
                reportNodeProp = report.SelectSingleNode("Facility");
                if (reportNodeProp != null && OldReportSource.ContainsName("tFacility"))
                    reportNodeProp.InnerText = OldReportSource.GetRecByName("tFacility").Value;

                // tFormTitle
                reportNodeProp = report.SelectSingleNode("DMRZipCode");
                // tFormTitle goes into DMRZipCode, the element GetVariables exposes as FormTitle.
                if (reportNodeProp != null && OldReportSource.ContainsName("tFormTitle"))
                    reportNodeProp.InnerText = OldReportSource.GetRecByName("tFormTitle").Value;

                // tLocation
                reportNodeProp = report.SelectSingleNode("Location");
                if (reportNodeProp != null && OldReportSource.ContainsName("tLocation"))
                    reportNodeProp.InnerText = OldReportSource.GetRecByName("tLocation").Value;

                // tFormHeader
                reportNodeProp = report.SelectSingleNode("Header");
                if (reportNodeProp != null && OldReportSource.ContainsName("tFormHeader"))
                    reportNodeProp.InnerText = OldReportSource.GetRecByName("tFormHeader").Value;

                // tAttn
                reportNodeProp = report.SelectSingleNode("Attention");
                if (reportNodeProp != null && OldReportSource.ContainsName("tAttn"))
                    reportNodeProp.InnerText = OldReportSource.GetRecByName("tAttn").Value;

                // tNumPage
                reportNodeProp = report.SelectSingleNode("PageNumber");
                if (reportNodeProp != null && OldReportSource.ContainsName("tNumPage"))
                    reportNodeProp.InnerText = OldReportSource.GetRecByName("tNumPage").Value;
            }

            // ==== REPORTING ====
            report = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
            // Reporting records map onto Reporting elements where those elements exist.
            if (report != null)
            {
                XmlNode reportNodeProp;

                // tNoDischarge
                reportNodeProp = report.SelectSingleNode("NoDischarge");
                if (reportNodeProp != null && OldReportSource.ContainsName("tNoDischarge"))
                    reportNodeProp.InnerText = OldReportSource.GetRecByName("tNoDischarge").Value;

                // tMonths
                reportNodeProp = report.SelectSingleNode("Months");
                // tMonths supplies the Months count that GetFields and GetExportData both use.
                if (reportNodeProp != null && OldReportSource.ContainsName("tMonths"))
                    reportNodeProp.InnerText = OldReportSource.GetRecByName("tMonths").Value;

                // tNameTitle
                reportNodeProp = report.SelectSingleNode("NameTitleOfficer");
                if (reportNodeProp != null && OldReportSource.ContainsName("tNameTitle"))
                    reportNodeProp.InnerText = OldReportSource.GetRecByName("tNameTitle").Value;

                // tPhoneArea
                reportNodeProp = report.SelectSingleNode("AreaCode");
                if (reportNodeProp != null && OldReportSource.ContainsName("tPhoneArea"))
                    reportNodeProp.InnerText = OldReportSource.GetRecByName("tPhoneArea").Value;

                // tPhone
                reportNodeProp = report.SelectSingleNode("Telephone");
                if (reportNodeProp != null && OldReportSource.ContainsName("tPhone"))
                    reportNodeProp.InnerText = OldReportSource.GetRecByName("tPhone").Value;
            }

            // ==== SECTIONS ====
            XmlNode sections = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");

            // Sections from older rows are appended after any Sections already present.
            if (sections != null)
            {
                string FacilityName, Location, Parameter, Row;
                // The facility passed in applies to all seven rows; location and parameter come
                // from each row.
                FacilityName = FacName;

                for (int i = 1; i < 8; i++)  // 7 rows on the main screen
                {
                    Location = "";
                    Parameter = "";

                    Row = String.Format("_R{0}.Location", i);
                    if (OldReportSource.ContainsName(Row))
                        Location = OldReportSource.GetRecByName(Row).Value;

                    Row = String.Format("_R{0}.Parameter", i);
                    if (OldReportSource.ContainsName(Row))
                        Parameter = OldReportSource.GetRecByName(Row).Value;

                    ZendeLia.FLP newFlp = new ZendeLia.FLP();
                    // How many names are required depends on ListType: Facility needs only the
                    // facility, Location needs facility and location, and any other list type
                    // needs all three. A row that lacks them keeps the default FLP.
                    switch (ListType)
                    {
                        case ZendeLia.ReportListType.Facility:
                            if (!String.IsNullOrEmpty(FacilityName))
                                newFlp = new ZendeLia.FLP(FacilityName, "", "");
                            break;
                        case ZendeLia.ReportListType.Location:
                            if (!String.IsNullOrEmpty(FacilityName) && !String.IsNullOrEmpty(Location))
                                newFlp = new ZendeLia.FLP(FacilityName, Location, "");
                            break;
                        default:
                            if (!String.IsNullOrEmpty(FacilityName) && !String.IsNullOrEmpty(Location) && !String.IsNullOrEmpty(Parameter))
                                newFlp = new ZendeLia.FLP(FacilityName, Location, Parameter);
                            break;
                    }

                    // Builds the Section with the current default texts before the old row's
                    // values are copied over them.
                    XmlNode flpNode = CreateNewFLPNode(newFlp);
                    XmlNode flpPage, SubSection;

                    // Header
                    SubSection = flpNode.SelectSingleNode("Header");

                    // The row header comes from the old tR{i}.Parameter record.
                    Row = String.Format("tR{0}.Parameter", i);
                    if (SubSection != null && OldReportSource.ContainsName(Row))
                        SubSection.InnerText = OldReportSource.GetRecByName(Row).Value;

                    // Freq and Type
                    SubSection = flpNode.SelectSingleNode("FreqType");

                    // sample freq
                    flpPage = SubSection.SelectSingleNode("FreqSample");
                    Row = String.Format("tR{0}.Freq", i);
                    if (flpPage != null && OldReportSource.ContainsName(Row))
                    {
                        string sampleFrequency = OldReportSource.GetRecByName(Row).Value;
                        // The old DataCount token becomes "~", so "%%tR2.DataCount%%/30" in row 2
                        // becomes "~/30", which GetFields fills with the count.
                        sampleFrequency = sampleFrequency.Replace(String.Format("%%tR{0}.DataCount%%", i), "~");
                        flpPage.InnerText = sampleFrequency;
                    }

                    // sample type
                    flpPage = SubSection.SelectSingleNode("TypeSample");
                    // Sample type, permit frequency and permit type copy straight across.
                    Row = String.Format("tR{0}.Type", i);
                    if (flpPage != null && OldReportSource.ContainsName(Row))
                        flpPage.InnerText = OldReportSource.GetRecByName(Row).Value;

                    // permit freq
                    flpPage = SubSection.SelectSingleNode("FreqPermit");
                    Row = String.Format("tR{0}.PermitFreq", i);
                    if (flpPage != null && OldReportSource.ContainsName(Row))
                        flpPage.InnerText = OldReportSource.GetRecByName(Row).Value;

                    // permit type
                    flpPage = SubSection.SelectSingleNode("TypePermit");
                    Row = String.Format("tR{0}.PermitType", i);
                    if (flpPage != null && OldReportSource.ContainsName(Row))
                        flpPage.InnerText = OldReportSource.GetRecByName(Row).Value;

                    int index;

                    // Loading 1-2 and Concentration 1-3
                    for (int j = 1; j < 6; j++)
                    {
                        // Old column numbers 1 and 2 map to Loading1 and Loading2, and 3 to 5 map
                        // to Concentration1 to Concentration3 (j minus 2).
                        if (j < 3)
                        {
                            SubSection = flpNode.SelectSingleNode(String.Format("Loading{0}", j));
                        }
                        else
                        {
                            SubSection = flpNode.SelectSingleNode(String.Format("Concentration{0}", j - 2));
                        }

                        Row = String.Format("_R{0}.C{1}.SampleIndex", i, j);
                        // A missing or unparsable SampleIndex leaves Formula untouched.
                        if (OldReportSource.ContainsName(Row) && int.TryParse(OldReportSource.GetRecByName(Row).Value, out index))
                        {
                            flpPage = SubSection.SelectSingleNode("Formula");
                            // A positive index is 1-based into ReportFormulaNames, so 1 picks the
                            // first name. An index of zero or less copies the old literal
                            // _R.C.Sample text instead.
                            if (index > 0)
                            {
                                if (flpPage != null)
                                    flpPage.InnerText = ReportingFormula.ReportFormulaNames[index - 1];
                            }
                            else
                            {
                                Row = String.Format("_R{0}.C{1}.Sample", i, j);
                                if (OldReportSource.ContainsName(Row) && flpPage != null)
                                {
                                    flpPage.InnerText = OldReportSource.GetRecByName(Row).Value;
                                }
                            }
                        }

                        // Only loadings have CalcType; the old column's Type record supplies it.
                        if (j < 3) {
                            // load type field
                            flpPage = SubSection.SelectSingleNode("CalcType");
                            Row = String.Format("_R{0}.C{1}.Type", i, j);
                            if (flpPage != null && OldReportSource.ContainsName(Row))
                                flpPage.InnerText = OldReportSource.GetRecByName(Row).Value;
                            }

                        // Permit and PermitText come from the tR records; the three alternative
                        // texts below come from the _R records.
                        flpPage = SubSection.SelectSingleNode("Permit");
                        Row = String.Format("tR{0}.C{1}.Permit", i, j);
                        if (flpPage != null && OldReportSource.ContainsName(Row))
                            flpPage.InnerText = OldReportSource.GetRecByName(Row).Value;

                        flpPage = SubSection.SelectSingleNode("PermitText");
                        Row = String.Format("tR{0}.C{1}.PermitText", i, j);
                        if (flpPage != null && OldReportSource.ContainsName(Row))
                            flpPage.InnerText = OldReportSource.GetRecByName(Row).Value;

                        flpPage = SubSection.SelectSingleNode("NoDataText");
                        Row = String.Format("_R{0}.C{1}.AltText1", i, j);
                        if (flpPage != null && OldReportSource.ContainsName(Row))
                            flpPage.InnerText = OldReportSource.GetRecByName(Row).Value;

                        flpPage = SubSection.SelectSingleNode("LessThan");
                        Row = String.Format("_R{0}.C{1}.AltLT", i, j);
                        if (flpPage != null && OldReportSource.ContainsName(Row))
                            flpPage.InnerText = OldReportSource.GetRecByName(Row).Value;

                        flpPage = SubSection.SelectSingleNode("LessThanText");
                        Row = String.Format("_R{0}.C{1}.AltText2", i, j);
                        if (flpPage != null && OldReportSource.ContainsName(Row))
                            flpPage.InnerText = OldReportSource.GetRecByName(Row).Value;

                        // For j 1 and 2 this also fills Units1 and Units2. SubSection is
                        // reassigned here, but the next iteration selects its own column first, so
                        // nothing else reads it.
                        if (j < 3) {
                            // Loadings 1-2
                            SubSection = flpNode.SelectSingleNode(String.Format("Units{0}", j));

                            // units
                            Row = String.Format("tR{0}.Units{1}", i, j);

                            flpPage = SubSection.SelectSingleNode("UnitsSample");
                            if (flpPage != null && OldReportSource.ContainsName(Row))
                                flpPage.InnerText = OldReportSource.GetRecByName(Row).Value;

                            // nDec
                            Row = String.Format("_R{0}.Format{1}", i, j);

                            // Decimal is filled only if the old Format record exists.
                            flpPage = SubSection.SelectSingleNode("Decimal");
                            if (flpPage != null && OldReportSource.ContainsName(Row))
                            {
                                string legacyFormat = OldReportSource.GetRecByName(Row).Value;
                                if (!String.IsNullOrEmpty(legacyFormat))
                                {
                                    // Keeps only the digit characters of the old format text; an
                                    // empty format gives "0".
                                    flpPage.InnerText = StringEx.RemoveAllExcept(legacyFormat, "0123456789".ToCharArray());
                                }
                                else
                                {
                                    flpPage.InnerText = "0";
                                }
                            }
                        }
                    }

                    // Appended even when the row had no names, in which case it was built from the
                    // default FLP.
                    sections.AppendChild(flpNode);
                }
            }

            // ==== COMMENTS ====
            report = ReportSource.SelectSingleNode("CyvaRix/Data/Comments");
            if (report != null)
            {
                XmlNode reportNodeProp;

                // tRemark
                reportNodeProp = report.SelectSingleNode("Comment");
                // tRemark supplies the single Comment.
                if (reportNodeProp != null && OldReportSource.ContainsName("tRemark"))
                    reportNodeProp.InnerText = OldReportSource.GetRecByName("tRemark").Value;
            }

            // Always true; individual missing records are skipped rather than reported.
            return success;
        }

        /// <summary>
        /// Two verification forms, matching VerifyFormsCount; each gets the same map.
        /// </summary>
        public override List<Form> GetVerifyForms(ZendeLia.ReportMap Map)
        {
            return new List<Form>()
            {
                new frmVerifyExceptions(Map),
                new frmVerifyComments(Map)
            };
        }

        /// <summary>
        /// Repairs a copy of a stored source and, for release numbers below 2500, migrates old
        /// values from the original into it. OriginalSource itself is never written. ReportSource
        /// is borrowed during the work and left null on both exits of the repair branch, so it must
        /// be assigned again before methods that read it.
        /// </summary>
        public override bool UpdateReportSource(XmlDocument OriginalSource, int releaseNum, out XmlDocument UpdatedSource)
        {
            // A null source is rejected before anything is assigned.
            if (OriginalSource == null)
            {
                throw new ArgumentNullException("OriginalSource", "The original report source must be a valid XmlDocument.");
            }

            // set these variables up here, so we can return them even if we have
            // an exception mid-update, and we won't need to clean up.

            UpdatedSource = OriginalSource;

            // A release number of zero or less returns true with UpdatedSource still the unchanged
            // original.
            if (releaseNum > 0)
            {
                XmlDocument UpdatedReportSource;

                // required for auto-repair
                ReportSource = (XmlDocument)OriginalSource.Clone();
                // The repair works on a clone placed in ReportSource, so all changes go to the
                // copy.
                UpdatedReportSource = RepairReportSource();
                // ReportSource must be the repaired document, because CreateNewFLPNode creates
                // nodes from ReportSource and they are appended to UpdatedReportSource's Sections.
                // Nodes from another document would be rejected there.
                ReportSource = UpdatedReportSource;

                // Sources stamped 2500 or later are only repaired and restamped; older ones also
                // get the field migration below.
                if (releaseNum < 2500)
                {
                    try
                    {
                        XmlNode UpdatedNode, OriginalNode;
                        UpdatedNode = UpdatedReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/DefaultTextUnits");
                        OriginalNode = OriginalSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/DefaultTextUnits");

                        if (UpdatedNode != null && OriginalNode != null)
                        {
                            // Line breaks become spaces, the text is trimmed, and runs of spaces
                            // collapse to one, so "A\r\nB  C" becomes "A B C".
                            string text = OriginalNode.InnerText;
                            text = StringEx.Replace(text, new char[] { '\r', '\n' }, new char[] { ' ', ' ' }).Trim();
                            text = string.Join(" ", text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
                            UpdatedNode.InnerText = text;
                        }

                        UpdatedNode = UpdatedReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Address");
                        OriginalNode = OriginalSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Address");

                        if (UpdatedNode != null && OriginalNode != null)
                        {
                            string text = OriginalNode.InnerText;
                            text = StringEx.Replace(text, new char[] { '\r', '\n' }, new char[] { ' ', ' ' }).Trim();
                            text = string.Join(" ", text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
                            UpdatedNode.InnerText = text;
                        }

                        // The old FormTitle element now lives in DMRZipCode.
                        UpdatedNode = UpdatedReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/DMRZipCode");
                        OriginalNode = OriginalSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/FormTitle");

                        if (UpdatedNode != null && OriginalNode != null)
                        {
                            UpdatedNode.InnerText = OriginalNode.InnerText;
                        }

                        UpdatedNode = UpdatedReportSource.SelectSingleNode("CyvaRix/Data/Reporting/FormNODICode");
                        OriginalNode = OriginalSource.SelectSingleNode("CyvaRix/Data/Reporting/NoDischarge");

                        if (UpdatedNode != null && OriginalNode != null)
                        {
                            // An old NoDischarge flag of "1" becomes form NODI code "C"; any other
                            // value clears the code.
                            if (OriginalNode.InnerText.Equals("1"))
                            {
                                UpdatedNode.InnerText = "C";
                            }
                            else
                            {
                                UpdatedNode.InnerText = "";
                            }                            
                        }

                        UpdatedNode = UpdatedReportSource.SelectSingleNode("CyvaRix/Data/Comments/Comment");
                        OriginalNode = OriginalSource.SelectSingleNode("CyvaRix/Data/Comments/Comment");

                        if (UpdatedNode != null && OriginalNode != null)
                        {
                            string text = OriginalNode.InnerText;
                            text = StringEx.Replace(text, new char[] { '\r', '\n' }, new char[] { ' ', ' ' }).Trim();
                            text = string.Join(" ", text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
                            UpdatedNode.InnerText = text;
                        }

                        // Both lists use the same path, so equal counts are treated as the same
                        // Sections in the same order.
                        XmlNodeList DstXmlNodes = UpdatedReportSource.SelectNodes("//CyvaRix/Data/Sections/Section");
                        XmlNodeList SrcXmlNodes = OriginalSource.SelectNodes("//CyvaRix/Data/Sections/Section");

                        if (DstXmlNodes != null && SrcXmlNodes != null)
                        {
                            // Equal counts update each repaired Section in place by index;
                            // different counts rebuild the Sections element from the originals.
                            if (SrcXmlNodes.Count == DstXmlNodes.Count)
                            {
                                for (int i = 0; i < DstXmlNodes.Count; i++)
                                {
                                    // The old Units1 code text moves into UnitsSample,
                                    // whitespace-collapsed, and Units1/UnitsCode is cleared just
                                    // below. Units2 is not touched in this branch.
                                    UpdatedNode = DstXmlNodes[i].SelectSingleNode("Units1/UnitsSample");
                                    OriginalNode = SrcXmlNodes[i].SelectSingleNode("Units1/UnitsCode");

                                    if (UpdatedNode != null && OriginalNode != null)
                                    {
                                        string text = OriginalNode.InnerText;
                                        text = StringEx.Replace(text, new char[] { '\r', '\n' }, new char[] { ' ', ' ' }).Trim();
                                        text = string.Join(" ", text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
                                        UpdatedNode.InnerText = text;
                                    }

                                    UpdatedNode = DstXmlNodes[i].SelectSingleNode("Units1/UnitsCode");

                                    if (UpdatedNode != null)
                                    {
                                        UpdatedNode.InnerText = "";
                                    }

                                    OriginalNode = SrcXmlNodes[i].SelectSingleNode("FreqType/FreqSample");
                                    // Stays -1 when the old sample frequency is empty or
                                    // unmatched; the permit frequency falls back on it.
                                    int rptFreq = -1;

                                    if (OriginalNode != null && !String.IsNullOrEmpty(OriginalNode.InnerText))
                                    {
                                        string text = OriginalNode.InnerText;

                                        // Keeps the last array entry whose text contains the old
                                        // value. If entries 2 and 5 both contain it, entry 5 is
                                        // used.
                                        for (int j = 0; j < ReportingFormula.ReportNetDMRPermitFrequency.Length; j++)
                                        {
                                            if (ReportingFormula.ReportNetDMRPermitFrequency[j].Contains(text))
                                            {
                                                rptFreq = j;
                                            }
                                        }

                                        UpdatedNode = DstXmlNodes[i].SelectSingleNode("FreqType/FreqSample");

                                        if (UpdatedNode != null)
                                        {
                                            // An unmatched old frequency is kept as written.
                                            UpdatedNode.InnerText = rptFreq >= 0 ? ReportingFormula.ReportNetDMRPermitFrequency[rptFreq] : text;
                                        }
                                    }

                                    OriginalNode = SrcXmlNodes[i].SelectSingleNode("FreqType/FreqPermit");

                                    if (OriginalNode != null && !String.IsNullOrEmpty(OriginalNode.InnerText))
                                    {
                                        string text = OriginalNode.InnerText;
                                        int rptFreq2 = -1;

                                        for (int j = 0; j < ReportingFormula.ReportNetDMRPermitFrequency.Length; j++)
                                        {
                                            if (ReportingFormula.ReportNetDMRPermitFrequency[j].Contains(text))
                                            {
                                                rptFreq2 = j;
                                            }
                                        }

                                        UpdatedNode = DstXmlNodes[i].SelectSingleNode("FreqType/FreqPermit");

                                        if (UpdatedNode != null)
                                        {
                                            // The permit frequency uses its own match first, then
                                            // the sample frequency's match, then its old text.
                                            if (rptFreq2 >= 0)
                                            {
                                                UpdatedNode.InnerText = ReportingFormula.ReportNetDMRPermitFrequency[rptFreq2];
                                            }
                                            else if (rptFreq >= 0)
                                            {
                                                UpdatedNode.InnerText = ReportingFormula.ReportNetDMRPermitFrequency[rptFreq];
                                            }
                                            else
                                            {
                                                UpdatedNode.InnerText = text;
                                            }
                                        }
                                    }

                                    OriginalNode = SrcXmlNodes[i].SelectSingleNode("FreqType/TypeSample");

                                    if (OriginalNode != null && !String.IsNullOrEmpty(OriginalNode.InnerText))
                                    {
                                        string text = OriginalNode.InnerText;
                                        // "COMP-12" and "COMP-24" are rewritten to "12 COMP12" and
                                        // "24 COMP24" before the search.
                                        if (text.Equals("COMP-12"))
                                        {
                                            text = "12 COMP12";
                                        }
                                        else if (text.Equals("COMP-24"))
                                        {
                                            text = "24 COMP24";
                                        }
                                        int rptType = -1;

                                        for (int j = 0; j < ReportingFormula.ReportNetDMRSampleType.Length; j++)
                                        {
                                            if (ReportingFormula.ReportNetDMRSampleType[j].Contains(text))
                                            {
                                                rptType = j;
                                            }
                                        }

                                        // A matched sample type sets both the type text and its
                                        // code from the two arrays at the same index. An unmatched
                                        // type leaves the repaired values in place.
                                        if (rptType >= 0)
                                        {
                                            UpdatedNode = DstXmlNodes[i].SelectSingleNode("FreqType/TypeSample");

                                            if (UpdatedNode != null)
                                            {
                                                UpdatedNode.InnerText = ReportingFormula.ReportNetDMRSampleType[rptType];
                                            }

                                            // ReportNetDMRSampleTypeCodes is indexed in step with
                                            // ReportNetDMRSampleType.
                                            UpdatedNode = DstXmlNodes[i].SelectSingleNode("FreqType/TypeElecSample");

                                            if (UpdatedNode != null)
                                            {
                                                UpdatedNode.InnerText = ReportingFormula.ReportNetDMRSampleTypeCodes[rptType];
                                            }
                                        }
                                    }

                                    OriginalNode = SrcXmlNodes[i].SelectSingleNode("FreqType/TypePermit");

                                    if (OriginalNode != null && !String.IsNullOrEmpty(OriginalNode.InnerText))
                                    {
                                        string text = OriginalNode.InnerText;
                                        if (text.Equals("COMP-12"))
                                        {
                                            text = "12 COMP12";
                                        }
                                        else if (text.Equals("COMP-24"))
                                        {
                                            text = "24 COMP24";
                                        }
                                        int rptType = -1;

                                        for (int j = 0; j < ReportingFormula.ReportNetDMRSampleType.Length; j++)
                                        {
                                            if (ReportingFormula.ReportNetDMRSampleType[j].Contains(text))
                                            {
                                                rptType = j;
                                            }
                                        }

                                        UpdatedNode = DstXmlNodes[i].SelectSingleNode("FreqType/TypePermit");

                                        // An unmatched permit type keeps the old text in
                                        // TypePermit and leaves TypeElecPermit unchanged.
                                        if (rptType >= 0)
                                        {
                                            if (UpdatedNode != null)
                                            {
                                                UpdatedNode.InnerText = ReportingFormula.ReportNetDMRSampleType[rptType];
                                            }

                                            UpdatedNode = DstXmlNodes[i].SelectSingleNode("FreqType/TypeElecPermit");

                                            if (UpdatedNode != null)
                                            {
                                                UpdatedNode.InnerText = ReportingFormula.ReportNetDMRSampleTypeCodes[rptType];
                                            }
                                        }
                                        else
                                        {
                                            if (UpdatedNode != null)
                                            {
                                                UpdatedNode.InnerText = text;
                                            }
                                        }
                                    }
                                }
                            }
                            else  // metals or something was added... need to add new sections
                            {
                                // Rebuild path: the repaired Sections are discarded and one new
                                // Section is built per original Section.
                                XmlNode NewSection, NewNode, TempNode;

                                // remove the sections that are currently there
                                NewSection = UpdatedReportSource.SelectSingleNode("//CyvaRix/Data/Sections");

                                // XmlNode.RemoveAll also clears any attributes on Sections.
                                if (NewSection.HasChildNodes)
                                {
                                    NewSection.RemoveAll();
                                }

                                // Original order is kept, so map rows and export rows follow the
                                // original Sections.
                                for (int i = 0; i < SrcXmlNodes.Count; i++)
                                {
                                    NewNode = SrcXmlNodes[i];
                                    TempNode = NewNode;
                                    if (TempNode != null)
                                    {
                                        string FacilityName, Location, Parameter;

                                        // A Section lacking any of the three name elements throws
                                        // here, which ends in the catch and returns false.
                                        FacilityName = TempNode.SelectSingleNode("FacName").InnerText;
                                        Location = TempNode.SelectSingleNode("LocName").InnerText;
                                        Parameter = TempNode.SelectSingleNode("ParName").InnerText;

                                        // A fresh Section with current defaults; only the values
                                        // copied below come from the original.
                                        XmlNode flpNode = CreateNewFLPNode(new ZendeLia.FLP(FacilityName, Location, Parameter));
                                        XmlNode flpPage;

                                        // Header
                                        flpPage = flpNode.SelectSingleNode("Header");
                                        // Header copies straight across when both elements exist.
                                        TempNode = NewNode.SelectSingleNode("Header");

                                        if (flpPage != null && TempNode != null)
                                        {
                                            flpPage.InnerText = TempNode.InnerText;
                                        }

                                        // Loading 1-2 and Concentration 1-3
                                        for (int j = 1; j < 6; j++)
                                        {
                                            if (j < 3)
                                            {
                                                flpPage = flpNode.SelectSingleNode(String.Format("Loading{0}/Formula", j));
                                                TempNode = NewNode.SelectSingleNode(String.Format("Loading{0}/Formula", j));
                                                if (flpPage != null && TempNode != null)
                                                {
                                                    flpPage.InnerText = TempNode.InnerText;
                                                }

                                                flpPage = flpNode.SelectSingleNode(String.Format("Loading{0}/CalcType", j));
                                                TempNode = NewNode.SelectSingleNode(String.Format("Loading{0}/CalcType", j));
                                                if (flpPage != null && TempNode != null)
                                                {
                                                    flpPage.InnerText = TempNode.InnerText;
                                                }

                                                flpPage = flpNode.SelectSingleNode(String.Format("Loading{0}/Permit", j));
                                                TempNode = NewNode.SelectSingleNode(String.Format("Loading{0}/Permit", j));
                                                if (flpPage != null && TempNode != null)
                                                {
                                                    flpPage.InnerText = TempNode.InnerText;
                                                }

                                                flpPage = flpNode.SelectSingleNode(String.Format("Loading{0}/PermitText", j));
                                                TempNode = NewNode.SelectSingleNode(String.Format("Loading{0}/PermitText", j));
                                                if (flpPage != null && TempNode != null)
                                                {
                                                    flpPage.InnerText = TempNode.InnerText;
                                                }

                                                flpPage = flpNode.SelectSingleNode(String.Format("Loading{0}/NoDataText", j));
                                                TempNode = NewNode.SelectSingleNode(String.Format("Loading{0}/NoDataText", j));
                                                if (flpPage != null && TempNode != null)
                                                {
                                                    flpPage.InnerText = TempNode.InnerText;
                                                }

                                                flpPage = flpNode.SelectSingleNode(String.Format("Loading{0}/LessThan", j));
                                                TempNode = NewNode.SelectSingleNode(String.Format("Loading{0}/LessThan", j));
                                                if (flpPage != null && TempNode != null)
                                                {
                                                    flpPage.InnerText = TempNode.InnerText;
                                                }

                                                flpPage = flpNode.SelectSingleNode(String.Format("Loading{0}/LessThanText", j));
                                                TempNode = NewNode.SelectSingleNode(String.Format("Loading{0}/LessThanText", j));
                                                if (flpPage != null && TempNode != null)
                                                {
                                                    flpPage.InnerText = TempNode.InnerText;
                                                }

                                                // Within the loading branch, j 1 and 2 also copy
                                                // Units1 and Units2 Decimal. The old UnitsCode text
                                                // moves into UnitsSample, while UnitsCode stays
                                                // empty from CreateNewFLPNode.
                                                flpPage = flpNode.SelectSingleNode(String.Format("Units{0}/Decimal", j));
                                                TempNode = NewNode.SelectSingleNode(String.Format("Units{0}/Decimal", j));
                                                if (flpPage != null && TempNode != null)
                                                {
                                                    flpPage.InnerText = TempNode.InnerText;
                                                }

                                                // Same UnitsCode-to-UnitsSample move as the
                                                // equal-count branch, applied to both Units
                                                // elements, without whitespace collapsing.
                                                flpPage = flpNode.SelectSingleNode(String.Format("Units{0}/UnitsSample", j));
                                                TempNode = NewNode.SelectSingleNode(String.Format("Units{0}/UnitsCode", j));
                                                if (flpPage != null && TempNode != null)
                                                {
                                                    flpPage.InnerText = TempNode.InnerText;
                                                }
                                            }
                                            else
                                            {
                                                // Concentrations copy Formula, Permit, PermitText
                                                // and the three alternative texts; they have no
                                                // CalcType.
                                                flpPage = flpNode.SelectSingleNode(String.Format("Concentration{0}/Formula", j - 2));
                                                TempNode = NewNode.SelectSingleNode(String.Format("Concentration{0}/Formula", j - 2));
                                                if (flpPage != null && TempNode != null)
                                                {
                                                    flpPage.InnerText = TempNode.InnerText;
                                                }

                                                flpPage = flpNode.SelectSingleNode(String.Format("Concentration{0}/Permit", j - 2));
                                                TempNode = NewNode.SelectSingleNode(String.Format("Concentration{0}/Permit", j - 2));
                                                if (flpPage != null && TempNode != null)
                                                {
                                                    flpPage.InnerText = TempNode.InnerText;
                                                }

                                                flpPage = flpNode.SelectSingleNode(String.Format("Concentration{0}/PermitText", j - 2));
                                                TempNode = NewNode.SelectSingleNode(String.Format("Concentration{0}/PermitText", j - 2));
                                                if (flpPage != null && TempNode != null)
                                                {
                                                    flpPage.InnerText = TempNode.InnerText;
                                                }

                                                flpPage = flpNode.SelectSingleNode(String.Format("Concentration{0}/NoDataText", j - 2));
                                                TempNode = NewNode.SelectSingleNode(String.Format("Concentration{0}/NoDataText", j - 2));
                                                if (flpPage != null && TempNode != null)
                                                {
                                                    flpPage.InnerText = TempNode.InnerText;
                                                }

                                                flpPage = flpNode.SelectSingleNode(String.Format("Concentration{0}/LessThan", j - 2));
                                                TempNode = NewNode.SelectSingleNode(String.Format("Concentration{0}/LessThan", j - 2));
                                                if (flpPage != null && TempNode != null)
                                                {
                                                    flpPage.InnerText = TempNode.InnerText;
                                                }

                                                flpPage = flpNode.SelectSingleNode(String.Format("Concentration{0}/LessThanText", j - 2));
                                                TempNode = NewNode.SelectSingleNode(String.Format("Concentration{0}/LessThanText", j - 2));
                                                if (flpPage != null && TempNode != null)
                                                {
                                                    flpPage.InnerText = TempNode.InnerText;
                                                }
                                            }
                                        }

                                        // Frequency and type follow the same matching rules as the
                                        // equal-count branch, written into the new Section
                                        // instead.
                                        TempNode = NewNode.SelectSingleNode("FreqType/FreqSample");
                                        int rptFreq = -1;

                                        if (TempNode != null && !String.IsNullOrEmpty(TempNode.InnerText))
                                        {
                                            string text = TempNode.InnerText;

                                            for (int j = 0; j < ReportingFormula.ReportNetDMRPermitFrequency.Length; j++)
                                            {
                                                if (ReportingFormula.ReportNetDMRPermitFrequency[j].Contains(text))
                                                {
                                                    rptFreq = j;
                                                }
                                            }

                                            flpPage = flpNode.SelectSingleNode("FreqType/FreqSample");

                                            if (flpPage != null)
                                            {
                                                flpPage.InnerText = rptFreq >= 0 ? ReportingFormula.ReportNetDMRPermitFrequency[rptFreq] : text;
                                            }
                                        }

                                        // The permit frequency falls back on rptFreq from the
                                        // sample frequency just above.
                                        TempNode = NewNode.SelectSingleNode("FreqType/FreqPermit");

                                        if (TempNode != null && !String.IsNullOrEmpty(TempNode.InnerText))
                                        {
                                            string text = TempNode.InnerText;
                                            int rptFreq2 = -1;

                                            for (int j = 0; j < ReportingFormula.ReportNetDMRPermitFrequency.Length; j++)
                                            {
                                                if (ReportingFormula.ReportNetDMRPermitFrequency[j].Contains(text))
                                                {
                                                    rptFreq2 = j;
                                                }
                                            }

                                            flpPage = flpNode.SelectSingleNode("FreqType/FreqPermit");

                                            if (flpPage != null)
                                            {
                                                if (rptFreq2 >= 0)
                                                {
                                                    flpPage.InnerText = ReportingFormula.ReportNetDMRPermitFrequency[rptFreq2];
                                                }
                                                else if (rptFreq >= 0)
                                                {
                                                    flpPage.InnerText = ReportingFormula.ReportNetDMRPermitFrequency[rptFreq];
                                                }
                                                else
                                                {
                                                    flpPage.InnerText = text;
                                                }
                                            }
                                        }

                                        // Sample type: same COMP rewrite and last-match search.
                                        TempNode = NewNode.SelectSingleNode("FreqType/TypeSample");

                                        if (TempNode != null && !String.IsNullOrEmpty(TempNode.InnerText))
                                        {
                                            string text = TempNode.InnerText;
                                            if (text.Equals("COMP-12"))
                                            {
                                                text = "12 COMP12";
                                            }
                                            else if (text.Equals("COMP-24"))
                                            {
                                                text = "24 COMP24";
                                            }
                                            int rptType = -1;

                                            for (int j = 0; j < ReportingFormula.ReportNetDMRSampleType.Length; j++)
                                            {
                                                if (ReportingFormula.ReportNetDMRSampleType[j].Contains(text))
                                                {
                                                    rptType = j;
                                                }
                                            }

                                            if (rptType >= 0)
                                            {
                                                flpPage = flpNode.SelectSingleNode("FreqType/TypeSample");

                                                if (flpPage != null)
                                                {
                                                    flpPage.InnerText = ReportingFormula.ReportNetDMRSampleType[rptType];
                                                }

                                                flpPage = flpNode.SelectSingleNode("FreqType/TypeElecSample");

                                                if (flpPage != null)
                                                {
                                                    flpPage.InnerText = ReportingFormula.ReportNetDMRSampleTypeCodes[rptType];
                                                }
                                            }
                                        }

                                        // Permit type: an unmatched value keeps the old text.
                                        TempNode = NewNode.SelectSingleNode("FreqType/TypePermit");

                                        if (TempNode != null && !String.IsNullOrEmpty(TempNode.InnerText))
                                        {
                                            string text = TempNode.InnerText;
                                            if (text.Equals("COMP-12"))
                                            {
                                                text = "12 COMP12";
                                            }
                                            else if (text.Equals("COMP-24"))
                                            {
                                                text = "24 COMP24";
                                            }
                                            int rptType = -1;

                                            for (int j = 0; j < ReportingFormula.ReportNetDMRSampleType.Length; j++)
                                            {
                                                if (ReportingFormula.ReportNetDMRSampleType[j].Contains(text))
                                                {
                                                    rptType = j;
                                                }
                                            }

                                            flpPage = flpNode.SelectSingleNode("FreqType/TypePermit");

                                            if (rptType >= 0)
                                            {
                                                if (flpPage != null)
                                                {
                                                    flpPage.InnerText = ReportingFormula.ReportNetDMRSampleType[rptType];
                                                }

                                                flpPage = flpNode.SelectSingleNode("FreqType/TypeElecPermit");

                                                if (flpPage != null)
                                                {
                                                    flpPage.InnerText = ReportingFormula.ReportNetDMRSampleTypeCodes[rptType];
                                                }
                                            }
                                            else
                                            {
                                                if (flpPage != null)
                                                {
                                                    flpPage.InnerText = text;
                                                }
                                            }
                                        }

                                        // Each rebuilt Section is appended in turn to the emptied
                                        // Sections element.
                                        NewSection.AppendChild(flpNode);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // On failure UpdatedSource is still OriginalSource, and the partly
                        // migrated copy is dropped.
                        ReportSource = null;
                        return false;
                    }
                }

                // Cleared after a successful repair as well.
                ReportSource = null;

                // The repaired source is stamped with this report's ReleaseNum, so a later call
                // skips the below-2500 migration.
                XmlNode updatedData = UpdatedReportSource.SelectSingleNode("CyvaRix/Properties/ReleaseNumber");
                if (updatedData != null)
                {
                    updatedData.InnerText = ReleaseNum.ToString();
                }
                // Only a completed repair replaces the original as the output.
                UpdatedSource = UpdatedReportSource;
            }
            // True when no update was needed or the update finished; false comes only from the
            // migration catch.
            return true;
        }
        #endregion
    }
}
