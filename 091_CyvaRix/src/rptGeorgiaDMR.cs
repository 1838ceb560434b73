/*
 * Defines one list-style report whose settings live in an XML document rooted at CyvaRix/Data. It
 * feeds those settings to List & Label as report-wide variables and as one fields row per Section,
 * and it writes two comma-separated export files. GetNewReportSource builds the empty document,
 * and CreateNewFLPNode builds one Section for a facility/location/parameter; ConvertReport fills
 * both from an older record collection. GetReportMap calls GetVariables once and GetFields once
 * per section, and GetExportData later reads those values back from the map by field name and row.
 * The element names written by the builders must match the XPath strings the readers use, because
 * most reads take InnerText without a null check.
 */
using ZendeLia;
using CyvaRix.Properties;
using combit.ListLabel20;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;

#region DMR REPORT 
namespace CyvaRix
{
    /// <summary>
    /// Works through members inherited from baseReport: ReportSource, LL, ListType, ReportName,
    /// GetTemplate, BuildFileName and RectangleFromPoints. Every data method reads or changes the
    /// inherited ReportSource document, so a document must be loaded or built before GetVariables,
    /// GetFields, GetExportData, ConvertReport or DesignReport runs. GetReportMap, DesignReport and
    /// CreateNewFLPNode check for a null ReportSource; the other methods do not.
    /// </summary>
    public class rptGeorgiaDMR : baseReport
    {
        #region Properties
        /// <summary>
        /// These identifying values are constants and take no input. GetNewReportSource copies
        /// ReportDesc, ReleaseNum and ReportEditor into the Properties element of a new document,
        /// and DesignReport puts ReportDesc into the designer window title.
        /// </summary>
        public override string ReportState { get { return "GA"; } }
        public override string ReportDesc { get { return "Georgia DMR"; } }
        public override string ReportGroup { get { return ""; } }
        /// <summary>
        /// Written as the text of Properties/Editor in every document that GetNewReportSource
        /// creates.
        /// </summary>
        public override string ReportEditor { get { return "rptGeorgiaDMR.dll"; } }
        public override object ReportType { get { return ReportTypeWastewater.Georgia_DMR; } }
        /// <summary>
        /// Stored as its decimal string in Properties/ReleaseNumber, so 2501 becomes the text
        /// "2501".
        /// </summary>
        public override int ReleaseNum { get { return 2501; } }
        public override bool IsCustom { get { return false; } }
        public override bool IsListStyle { get { return true; } }
        /// <summary>
        /// Sets the coordinate space for GetNavigationRegions: every rectangle there is given in
        /// pixels of this 400 by 300 image, after the vertical offset that method applies.
        /// </summary>
        public override Size NavImageSize { get { return new System.Drawing.Size(400, 300); } }
        public override byte[] GuidanceResource { get { return Resources.Guidance; } }
        public override Image NavImageResource { get { return Resources.NavImage; } }
        /// <summary>
        /// GetExportData reads these by index. Entry 0 names the file that holds one data line per
        /// section, and entry 1 names the file that holds the single form-level NODI line. Each
        /// pattern is passed, together with ReportDate, to the inherited BuildFileName. Reordering
        /// the array swaps the contents of the two files.
        /// </summary>
        public override string[] ExportFileNames { get { return new string[] { "GA_netDMR_%Y_%m.txt", "GA_netDMR_NODI_%Y_%m.txt" }; } }
        /// <summary>
        /// Must stay equal to the number of forms GetVerifyForms returns, which is two.
        /// </summary>
        public override int VerifyFormsCount { get { return 2; } }
        #endregion

        #region ctors
        public rptGeorgiaDMR()
            : base()
        {
        }

        /// <summary>
        /// Forwards the flag unchanged to the base constructor; this class keeps no state of its
        /// own apart from the static code list below.
        /// </summary>
        public rptGeorgiaDMR(bool InitListLabel)
            : base(InitListLabel)
        {
        }
        #endregion

        #region CyvaRix.rptGeorgiaDMR 
        /// <summary>
        /// GetFields writes only the first character of a stored NonNumericCode into a column's
        /// Sample field. The two non-empty entries therefore print and export as "B" and "Q". A
        /// stored empty code fails the IsNullOrEmpty test, so the computed value is used instead.
        /// </summary>
        public static string[] NonNumericCodes = new string[] { "", "B Below Detection Limit", "Q Too Numerous To Count" };
        #endregion

        #region overrides
        /// <summary>
        /// Builds new dialog instances on each call, so callers own them and no state carries over
        /// between calls. The thirteen type names here are the same keys that GetNavigationRegions
        /// maps to rectangles and that GetToolTip turns into captions. A new page must be added in
        /// all three places to be reachable and labelled.
        /// </summary>
        public override List<object> GetSetupDialogs()
        {
            List<object> RetVal = new List<object>
            {
                new frmGeneralProperties(),
                new frmGeneralInformation(),
                new frmReporting(),
                new frmRowSetup(),
                new frmLoading1(),
                new frmLoading2(),
                new frmUnits1(),
                new frmConcentration1(),
                new frmConcentration2(),
                new frmConcentration3(),
                new frmUnits2(),
                new frmFreqType(),
                new frmComments()
            };
            return RetVal;
        }

        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            // Moves every rectangle down 50 pixels from the coordinates written in the code. For
            // example, frmRowSetup is written as (12,80) to (82,240) and ends up at (12,130) to
            // (82,290).
            const int VertOffset = 50;
            Dictionary<string, Rectangle[]> RetVal = new Dictionary<string, Rectangle[]>();
            // A page can own several rectangles. frmGeneralInformation has two and frmReporting
            // has three; the three cover separate strips near the top and bottom of the image.
            RetVal.Add("frmGeneralInformation", new Rectangle[] {
                RectangleFromPoints(new Point(11, 23 + VertOffset), new Point(134, 80 + VertOffset)),
                RectangleFromPoints(new Point(134, 23 + VertOffset), new Point(387, 45 + VertOffset))
            });
            RetVal.Add("frmReporting", new Rectangle[] {
                RectangleFromPoints(new Point(134, 45 + VertOffset), new Point(387, 80 + VertOffset)),
                RectangleFromPoints(new Point(12, 251 + VertOffset), new Point(97, 275 + VertOffset)),
                RectangleFromPoints(new Point(296, 251 + VertOffset), new Point(341, 275 + VertOffset))
            });
            RetVal.Add("frmRowSetup", new Rectangle[] {
                RectangleFromPoints(new Point(12, 80 + VertOffset), new Point(82, 240 + VertOffset))
            });
            // The value and units columns from frmLoading1 through frmUnits2 sit side by side
            // between x 115 and x 324, all at the same height, with each right edge equal to the
            // next left edge. Widening one column means moving its neighbour's shared edge as
            // well.
            RetVal.Add("frmLoading1", new Rectangle[] {
                RectangleFromPoints(new Point(115, 90 + VertOffset), new Point(151, 240 + VertOffset))
            });
            RetVal.Add("frmLoading2", new Rectangle[] {
                RectangleFromPoints(new Point(151, 90 + VertOffset), new Point(186, 240 + VertOffset))
            });
            RetVal.Add("frmUnits1", new Rectangle[] {
                RectangleFromPoints(new Point(186, 90 + VertOffset), new Point(207, 240 + VertOffset))
            });
            RetVal.Add("frmConcentration1", new Rectangle[] {
                RectangleFromPoints(new Point(207, 90 + VertOffset), new Point(239, 240 + VertOffset))
            });
            RetVal.Add("frmConcentration2", new Rectangle[] {
                RectangleFromPoints(new Point(239, 90 + VertOffset), new Point(271, 240 + VertOffset))
            });
            RetVal.Add("frmConcentration3", new Rectangle[] {
                RectangleFromPoints(new Point(271, 90 + VertOffset), new Point(304, 240 + VertOffset))
            });
            RetVal.Add("frmUnits2", new Rectangle[] {
                RectangleFromPoints(new Point(304, 90 + VertOffset), new Point(324, 240 + VertOffset))
            });
            RetVal.Add("frmFreqType", new Rectangle[] {
                RectangleFromPoints(new Point(338, 80 + VertOffset), new Point(386, 240 + VertOffset))
            });
            RetVal.Add("frmComments", new Rectangle[] {
                RectangleFromPoints(new Point(12, 275 + VertOffset), new Point(385, 288 + VertOffset))
            });
            // frmGeneralProperties spans almost the whole image, so it overlaps every other
            // region. It is the last entry added to the dictionary.
            RetVal.Add("frmGeneralProperties", new Rectangle[] {
                RectangleFromPoints(new Point(1, 1 + VertOffset), new Point(399, 299 + VertOffset))
            });
            return RetVal;
        }

        /// <summary>
        /// Turns a page key into a caption. Because RetVal is set to PageName before the switch, a
        /// key that no case matches comes back unchanged rather than as null or an empty string.
        /// </summary>
        public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
        {
            string RetVal;

            RetVal = PageName;
            switch (PageName)
            {
                case "frmGeneralProperties":
                    RetVal = "General Properties";
                    break;
                case "frmGeneralInformation":
                    RetVal = "General Information";
                    break;
                case "frmReporting":
                    RetVal = "Reporting";
                    break;
                // frmRowSetup is captioned as the F:L:P definition because that page holds each
                // section's facility, location and parameter. The loading and concentration pages
                // are captioned as value columns 1 to 5, in the same order GetFields numbers them
                // C1 to C5.
                case "frmRowSetup":
                    RetVal = "F:L:P Definition";
                    break;
                case "frmLoading1":
                    RetVal = "Value Column 1";
                    break;
                case "frmLoading2":
                    RetVal = "Value Column 2";
                    break;
                case "frmUnits1":
                    RetVal = "Units Column 1";
                    break;
                case "frmConcentration1":
                    RetVal = "Value Column 3";
                    break;
                case "frmConcentration2":
                    RetVal = "Value Column 4";
                    break;
                case "frmConcentration3":
                    RetVal = "Value Column 5";
                    break;
                case "frmUnits2":
                    RetVal = "Units Column 2";
                    break;
                case "frmFreqType":
                    RetVal = "Reporting Frequency and Type";
                    break;
                case "frmComments":
                    RetVal = "Comments";
                    break;
            }

            return RetVal;
        }

        /// <summary>
        /// Builds a new settings document with a Properties block and a Data block. Data has
        /// GeneralProperties, GeneralInformation, Reporting, an empty Sections list and a single
        /// Comment. Every element that GetVariables selects and then dereferences is created here,
        /// so a new document can be mapped straight away without a NullReferenceException.
        /// </summary>
        public override XmlDocument GetNewReportSource()
        {
            XmlDocument RetVal = new XmlDocument();
            XmlNode CyvaRix;
            XmlNode Properties;
            XmlNode Data;
            XmlNode TempNode;
            XmlNode TempNode2;

            // XmlDocument.CreateElement only creates nodes that the document owns. Nothing becomes
            // part of the tree until the final AppendChild attaches the root to RetVal.
            CyvaRix = RetVal.CreateElement("CyvaRix");

            // Properties
            Properties = RetVal.CreateElement("Properties");

            TempNode = RetVal.CreateElement("ReportType");
            TempNode.InnerText = ReportDesc;
            Properties.AppendChild(TempNode);

            TempNode = RetVal.CreateElement("ReleaseNumber");
            TempNode.InnerText = ReleaseNum.ToString();
            Properties.AppendChild(TempNode);

            TempNode = RetVal.CreateElement("Editor");
            TempNode.InnerText = ReportEditor;
            Properties.AppendChild(TempNode);

            TempNode = RetVal.CreateElement("Template");
            TempNode.InnerText = "rptGeorgiaDMR.lst";
            Properties.AppendChild(TempNode);

            CyvaRix.AppendChild(Properties);

            // Data 
            Data = RetVal.CreateElement("Data");

            TempNode2 = RetVal.CreateElement("GeneralProperties");
            TempNode = RetVal.CreateElement("LessThanType");
            // Stored as text. GetFields passes this string to ReportHelpers.GetGenericMethod to
            // choose how values are evaluated and whether text notes are rewritten. ConvertReport
            // may overwrite it with the old _LTType record.
            TempNode.InnerText = "0x0FFF0F3F";
            TempNode2.AppendChild(TempNode);
            TempNode = RetVal.CreateElement("PageSizePercent");
            TempNode.InnerText = "100";
            TempNode2.AppendChild(TempNode);
            TempNode = RetVal.CreateElement("PageXOffset");
            TempNode.InnerText = "0";
            TempNode2.AppendChild(TempNode);
            TempNode = RetVal.CreateElement("PageYOffset");
            TempNode.InnerText = "0";
            TempNode2.AppendChild(TempNode);
            TempNode = RetVal.CreateElement("DefaultTextSample");
            // The three "****" defaults seed every new section in CreateNewFLPNode: the sample
            // default becomes each column's NoDataText, the permit default becomes each Permit,
            // and the units default fills both unit groups. A Sample made only of '*' characters
            // is exported as three empty columns, so an unfilled column prints as stars but
            // exports as blank.
            TempNode.InnerText = "****";
            TempNode2.AppendChild(TempNode);
            TempNode = RetVal.CreateElement("DefaultTextPermit");
            TempNode.InnerText = "****";
            TempNode2.AppendChild(TempNode);
            TempNode = RetVal.CreateElement("DefaultTextUnits");
            TempNode.InnerText = "****";
            TempNode2.AppendChild(TempNode);
            Data.AppendChild(TempNode2);

            // These are all created empty and read one by one by GetVariables. DMRZipCode is
            // published there under the variable name FormTitle, and PageNumber is published as
            // NumPage with the User_data field type.
            TempNode2 = RetVal.CreateElement("GeneralInformation");
            TempNode2.AppendChild(RetVal.CreateElement("Name"));
            TempNode2.AppendChild(RetVal.CreateElement("PermitNumber"));
            TempNode2.AppendChild(RetVal.CreateElement("Address"));
            TempNode2.AppendChild(RetVal.CreateElement("DischargeNumber"));
            TempNode2.AppendChild(RetVal.CreateElement("Facility"));
            TempNode2.AppendChild(RetVal.CreateElement("DMRZipCode"));
            TempNode2.AppendChild(RetVal.CreateElement("Location"));
            TempNode2.AppendChild(RetVal.CreateElement("Header"));
            TempNode2.AppendChild(RetVal.CreateElement("Attention"));
            TempNode2.AppendChild(RetVal.CreateElement("PageNumber"));
            Data.AppendChild(TempNode2);

            TempNode2 = RetVal.CreateElement("Reporting");
            TempNode2.AppendChild(RetVal.CreateElement("FormNODICode"));
            // Months defaults to "1". In GetExportData that gives a month offset of 0, so the
            // period ends in the report month. In GetFields any value of 1 or less becomes 0
            // before it is passed to the formula builders.
            TempNode = RetVal.CreateElement("Months");
            TempNode.InnerText = "1";
            TempNode2.AppendChild(TempNode);
            TempNode2.AppendChild(RetVal.CreateElement("NameTitleOfficer"));
            TempNode2.AppendChild(RetVal.CreateElement("AreaCode"));
            TempNode2.AppendChild(RetVal.CreateElement("Telephone"));
            Data.AppendChild(TempNode2);

            // Created without children. Sections are appended later, for example by ConvertReport
            // using nodes from CreateNewFLPNode. Until then, GetReportMap and GetVariables treat
            // the report as having one blank section.
            Data.AppendChild(RetVal.CreateElement("Sections"));

            TempNode2 = RetVal.CreateElement("Comments");
            TempNode2.AppendChild(RetVal.CreateElement("Comment"));
            Data.AppendChild(TempNode2);

            CyvaRix.AppendChild(Data);

            RetVal.AppendChild(CyvaRix);
            return RetVal;
        }

        /// <summary>
        /// Builds an unattached Section element for one facility/location/parameter. It holds two
        /// Loading groups, Units1, three Concentration groups, FreqType and Units2, seeded from the
        /// current GeneralProperties defaults and the FLP's decimal count. The caller has to append
        /// the result to Sections itself.
        /// </summary>
        public override XmlNode CreateNewFLPNode(FLP FLPToCreate)
        {
            XmlNode RetVal = null;
            XmlNode GeneralProperties;
            XmlNode TempNode;
            XmlNode TempNode2;
            int Decimal;
            string Permit;
            string Sample;
            string UnitsText;

            // Returns null when there is no document or no FLP, so callers must check the result
            // before selecting inside it.
            if (ReportSource != null && FLPToCreate != null)
            {
                try
                {
                    // Reads the defaults from the live document at the time of the call. Changing
                    // the defaults later does not update sections that were already built.
                    GeneralProperties = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                    Permit = XmlNodeEx.SelectNodeTextOrReportError(GeneralProperties, "DefaultTextPermit");
                    Sample = XmlNodeEx.SelectNodeTextOrReportError(GeneralProperties, "DefaultTextSample");
                    UnitsText = XmlNodeEx.SelectNodeTextOrReportError(GeneralProperties, "DefaultTextUnits");

                    string Facility = FLPToCreate.FacName;
                    string Location = FLPToCreate.LocName;
                    string Parameter = FLPToCreate.ParName;
                    string Units = FLPToCreate.Units;
                    Decimal = FLPToCreate.Decimal;

                    // Created by ReportSource, so the node belongs to that document and can be
                    // appended to its Sections element without importing it.
                    RetVal = ReportSource.CreateElement("Section");

                    TempNode = ReportSource.CreateElement("FacName");
                    TempNode.InnerText = Facility;
                    RetVal.AppendChild(TempNode);
                    TempNode = ReportSource.CreateElement("LocName");
                    TempNode.InnerText = Location;
                    RetVal.AppendChild(TempNode);
                    TempNode = ReportSource.CreateElement("ParName");
                    TempNode.InnerText = Parameter;
                    RetVal.AppendChild(TempNode);
                    // Header and the three code elements start empty. ConvertReport copies old
                    // values into them, and GetFields publishes them as Header, STORET, MLCode and
                    // NODICode.
                    RetVal.AppendChild(ReportSource.CreateElement("Header"));
                    RetVal.AppendChild(ReportSource.CreateElement("ParameterCode"));
                    RetVal.AppendChild(ReportSource.CreateElement("MonitoringLocationCode"));
                    RetVal.AppendChild(ReportSource.CreateElement("ParameterNODICode"));
                    TempNode = ReportSource.CreateElement("SeasonCodeAuto");
                    // With "0" here, GetExportData writes SeasonCode as season_num, or "0" when
                    // SeasonCode is empty. It uses the report month number only when this element
                    // holds exactly "1".
                    TempNode.InnerText = "0";
                    RetVal.AppendChild(TempNode);
                    RetVal.AppendChild(ReportSource.CreateElement("SeasonCode"));

                    // Only the two Loading groups get a CalcType child. GetFields reads CalcType
                    // only under Loading1 and Loading2, and ConvertReport sets it only for columns
                    // 1 and 2.
                    for (int strNum = 1; strNum <= 2; strNum++)
                    {
                        TempNode = ReportSource.CreateElement(String.Format("Loading{0}", strNum));
                        TempNode.AppendChild(ReportSource.CreateElement("Formula"));
                        TempNode.AppendChild(ReportSource.CreateElement("CalcType"));
                        TempNode2 = ReportSource.CreateElement("Decimal");
                        // The FLP's decimal count is copied into all five value groups. GetFields
                        // parses each one separately, and a value that does not parse becomes 0
                        // decimal places.
                        TempNode2.InnerText = Decimal.ToString();
                        TempNode.AppendChild(TempNode2);
                        TempNode2 = ReportSource.CreateElement("Permit");
                        // Seeded with the permit default, which is "****" in a new document. That
                        // text fails double.TryParse in GetFields, so exceedances are not counted
                        // for the column until a numeric permit is stored.
                        TempNode2.InnerText = Permit;
                        TempNode.AppendChild(TempNode2);
                        TempNode.AppendChild(ReportSource.CreateElement("PermitText"));
                        TempNode2 = ReportSource.CreateElement("NoDataText");
                        // The sample default becomes the text GetFields shows when the column has
                        // no formula or the formula returns a blank value.
                        TempNode2.InnerText = Sample;
                        TempNode.AppendChild(TempNode2);
                        TempNode.AppendChild(ReportSource.CreateElement("LessThan"));
                        TempNode.AppendChild(ReportSource.CreateElement("LessThanText"));
                        TempNode.AppendChild(ReportSource.CreateElement("NonNumericCode"));
                        TempNode.AppendChild(ReportSource.CreateElement("SampleNODICode"));
                        RetVal.AppendChild(TempNode);
                    }

                    // Both unit texts start as the units default. UnitsCode starts empty, and
                    // GetExportData writes it as quant_uom_cd after the two loading columns.
                    TempNode = ReportSource.CreateElement("Units1");
                    TempNode2 = ReportSource.CreateElement("UnitsSample");
                    TempNode2.InnerText = UnitsText;
                    TempNode.AppendChild(TempNode2);
                    TempNode2 = ReportSource.CreateElement("UnitsPermit");
                    TempNode2.InnerText = UnitsText;
                    TempNode.AppendChild(TempNode2);
                    TempNode.AppendChild(ReportSource.CreateElement("UnitsCode"));
                    RetVal.AppendChild(TempNode);


                    // The three Concentration groups have the same children as the Loading groups
                    // except CalcType. GetFields publishes them as columns C3, C4 and C5.
                    for (int strNum = 1; strNum <= 3; strNum++)
                    {
                        TempNode = ReportSource.CreateElement(String.Format("Concentration{0}", strNum));
                        TempNode.AppendChild(ReportSource.CreateElement("Formula"));
                        TempNode2 = ReportSource.CreateElement("Decimal");
                        TempNode2.InnerText = Decimal.ToString();
                        TempNode.AppendChild(TempNode2);
                        TempNode2 = ReportSource.CreateElement("Permit");
                        TempNode2.InnerText = Permit;
                        TempNode.AppendChild(TempNode2);
                        TempNode.AppendChild(ReportSource.CreateElement("PermitText"));
                        TempNode2 = ReportSource.CreateElement("NoDataText");
                        TempNode2.InnerText = Sample;
                        TempNode.AppendChild(TempNode2);
                        TempNode.AppendChild(ReportSource.CreateElement("LessThan"));
                        TempNode.AppendChild(ReportSource.CreateElement("LessThanText"));
                        TempNode.AppendChild(ReportSource.CreateElement("NonNumericCode"));
                        TempNode.AppendChild(ReportSource.CreateElement("SampleNODICode"));
                        RetVal.AppendChild(TempNode);
                    }

                    // All six FreqType children start empty. GetFields publishes them as Freq,
                    // PermitFreq, Type, PermitType, TypeCd and PermTypeCd. Freq may contain "~",
                    // which GetFields replaces with the sample count.
                    TempNode = ReportSource.CreateElement("FreqType");
                    TempNode.AppendChild(ReportSource.CreateElement("FreqSample"));
                    TempNode.AppendChild(ReportSource.CreateElement("FreqPermit"));
                    TempNode.AppendChild(ReportSource.CreateElement("TypeSample"));
                    TempNode.AppendChild(ReportSource.CreateElement("TypePermit"));
                    TempNode.AppendChild(ReportSource.CreateElement("TypeElecSample"));
                    TempNode.AppendChild(ReportSource.CreateElement("TypeElecPermit"));
                    RetVal.AppendChild(TempNode);

                    // Units2 follows FreqType in document order. GetExportData writes its code as
                    // conc_uom_cd after the three concentration columns.
                    TempNode = ReportSource.CreateElement("Units2");
                    TempNode2 = ReportSource.CreateElement("UnitsSample");
                    TempNode2.InnerText = UnitsText;
                    TempNode.AppendChild(TempNode2);
                    TempNode2 = ReportSource.CreateElement("UnitsPermit");
                    TempNode2.InnerText = UnitsText;
                    TempNode.AppendChild(TempNode2);
                    TempNode.AppendChild(ReportSource.CreateElement("UnitsCode"));
                    RetVal.AppendChild(TempNode);
                }
                catch
                {
                    // Any exception while the node is being built returns null and discards the
                    // partly built node. Nothing has been attached to the document at that point,
                    // so no cleanup is needed.
                    return null;
                }
            }
            return RetVal;
        }

        /// <summary>
        /// Produces two files keyed by file name. The first holds a header plus one 35-column line
        /// per section when no form-level NODI code is set. The second holds a 5-column header plus
        /// one line when a form-level NODI code is set. Both files are always returned, and one of
        /// them holds only its header.
        /// </summary>
        public override Dictionary<string, string> GetExportData(ReportMap map, DateTime ReportDate, DateTime PrintDate)
        {
            if (PrintDate == DateTime.MinValue)
                PrintDate = DateTime.Now;
            Dictionary<string, string> RetVal = new Dictionary<string, string>();
            LLDataItemCollection vars = map.Variables;
            StringBuilder csv = new StringBuilder();
            string fileName = string.Empty;
            // The header has 35 columns. Each data line below must add exactly 35 values in this
            // order, since the columns are located by position only.
            csv.AppendLine("permit_id,permitted_feature_id,limit_set_txt,mped_txt,form_nodi_cd,parameter_cd,monitor_location_cd,season_num,quant_1_nodi_cd,quant_1_qualifier_txt,quant_1_sample_num,quant_1_effluent_num,quant_2_nodi_cd,quant_2_qualifier_txt,quant_2_sample_num,quant_2_effluent_num,quant_uom_cd,conc_1_nodi_cd,conc_1_qualifier_txt,conc_1_sample_num,conc_1_effluent_num,conc_2_nodi_cd,conc_2_qualifier_txt,conc_2_sample_num,conc_2_effluent_num,conc_3_nodi_cd,conc_3_qualifier_txt,conc_3_sample_num,conc_3_effluent_num,conc_uom_cd,excursions_num,freq_analysis_cd,sample_type_cd,param_nodi_cd,comment_txt");
            // A form-level NODI code replaces all section data. When it is set, this branch is
            // skipped, the first file gets only its header, and the second file gets the line.
            if (string.IsNullOrEmpty(vars["NODICode"].Value))
            {

                int mon;
                // A Months value that does not parse leaves mon at 0. The decrement makes Months
                // count the report month itself: Months "3" moves the period end two months past
                // ReportDate, while "0" or "1" keeps it in the report month.
                int.TryParse(vars["Months"].Value, out mon);
                if (mon > 0)
                    mon--;
                
                // Builds mped_txt as year-MM-DD using the last day of the shifted month, for
                // example "-04-30" for a period ending in the fourth month. The second trailing
                // comma leaves form_nodi_cd empty, which is consistent because this branch runs
                // only when that code is empty.
                string endMon = string.Format("{0}-{1}-{2},,", ReportDate.AddMonths(mon).Year, ReportDate.AddMonths(mon).Month.ToString().PadLeft(2, '0'), DateTimeEx.LastOfMonth(ReportDate.AddMonths(mon)).Day.ToString().PadLeft(2, '0'));
                // Iterates over the sections in the document but reads values from map row i.
                // GetReportMap adds one fields row per section in document order, so row i matches
                // section i only for a map built from the same document. With no sections the loop
                // does not run.
                for (int i = 0; i < ReportSource.SelectNodes("//CyvaRix/Data/Sections/Section").Count; i++)
                {
                    csv.Append(string.Format("{0},", vars["PermitNum"].Value));
                    // permitted_feature_id is the first three characters of the discharge number
                    // after spaces and hyphens are removed; "0 01-B" gives "001".
                    csv.Append(string.Format("{0},", StringEx.SubStringSafe(StringEx.Replace(vars["DischargeNum"].Value, new string[] { " ", "-" }, new string[] { string.Empty, string.Empty }), 0, 3)));
                    // The limit set text is the cleaned discharge number from its fourth character
                    // on; the raw length covers every character left. For example, "001-A" cleans
                    // to "001A", giving "A".
                    csv.Append(string.Format("{0},", StringEx.SubStringSafe(StringEx.Replace(vars["DischargeNum"].Value, new string[] { " ", "-" }, new string[] { string.Empty, string.Empty }), 3, vars["DischargeNum"].Value.Length)));
                    csv.Append(endMon);

                    // f holds the named fields GetFields produced for this section, and every
                    // f[...] read below uses those names.
                    LLDataItemCollection f = map.Fields[0][i];
                    // Spaces are removed from the parameter and monitoring location codes, so "00
                    // 400" exports as "00400".
                    csv.Append(string.Format("{0},", f["STORET"].Value.Replace(" ", string.Empty)));
                    csv.Append(string.Format("{0},", f["MLCode"].Value.Replace(" ", string.Empty)));

                    // When SeasonCodeAuto is exactly "1", the report month number is exported
                    // without padding, for example "7". Otherwise the stored SeasonCode is used,
                    // and an empty SeasonCode exports as "0".
                    if (!string.IsNullOrEmpty(f["SeasonCodeAuto"].Value) && string.Compare(f["SeasonCodeAuto"].Value, "1") == 0)
                        csv.Append(string.Format("{0},", ReportDate.Month));
                    else
                        csv.Append(string.Format("{0},", string.IsNullOrEmpty(f["SeasonCode"].Value) ? "0" : f["SeasonCode"].Value));

                    // Writes the column's own NODI code, then qualifier, sample value and effluent
                    // value. When both the section and the column have no NODI code, "<2.5" gives
                    // "<,2.5,,", "12" gives ",12,," and "****" or empty gives ",,,". When either
                    // code is set, all three are empty.
                    csv.Append(string.Format("{0},", f["C1.NODICode"].Value));
                    if (string.IsNullOrEmpty(f["NODICode"].Value) && string.IsNullOrEmpty(f["C1.NODICode"].Value))
                    {
                        if (string.IsNullOrEmpty(f["C1.Sample"].Value) || StringEx.ContainsOnly(f["C1.Sample"].Value, "*"))
                        {
                            csv.Append(",,,");
                        }
                        else if (f["C1.Sample"].Value.StartsWith("<") || f["C1.Sample"].Value.StartsWith(">") || f["C1.Sample"].Value.StartsWith("~"))
                        {
                            // SubStringSafe splits off the leading sign character, and the
                            // remainder becomes sample_num. "~5" exports as qualifier "~" and
                            // value "5". The effluent value is always left empty.
                            csv.Append(string.Format("{0},{1},,", StringEx.SubStringSafe(f["C1.Sample"].Value, 0, 1), StringEx.SubStringSafe(f["C1.Sample"].Value, 1)));
                        }
                        else
                        {
                            csv.Append(string.Format(",{0},,", f["C1.Sample"].Value));
                        }
                    }
                    else
                    {
                        csv.Append(",,,");
                    }

                    // Loading 2 uses the same rules as loading 1 and fills the four quant_2
                    // columns.
                    csv.Append(string.Format("{0},", f["C2.NODICode"].Value));
                    if (string.IsNullOrEmpty(f["NODICode"].Value) && string.IsNullOrEmpty(f["C2.NODICode"].Value))
                    {
                        if (string.IsNullOrEmpty(f["C2.Sample"].Value) || StringEx.ContainsOnly(f["C2.Sample"].Value, "*"))
                        {
                            csv.Append(",,,");
                        }
                        else if (f["C2.Sample"].Value.StartsWith("<") || f["C2.Sample"].Value.StartsWith(">") || f["C2.Sample"].Value.StartsWith("~"))
                        {
                            csv.Append(string.Format("{0},{1},,", StringEx.SubStringSafe(f["C2.Sample"].Value, 0, 1), StringEx.SubStringSafe(f["C2.Sample"].Value, 1)));
                        }
                        else
                        {
                            csv.Append(string.Format(",{0},,", f["C2.Sample"].Value));
                        }
                    }
                    else
                    {
                        csv.Append(",,,");
                    }
                    // Units1Code fills quant_uom_cd, the single unit column shared by both loading
                    // columns.
                    csv.Append(string.Format("{0},", f["Units1Code"].Value));

                    // Value column 3, from Concentration1, fills conc_1 under the same NODI and
                    // qualifier rules.
                    csv.Append(string.Format("{0},", f["C3.NODICode"].Value));
                    if (string.IsNullOrEmpty(f["NODICode"].Value) && string.IsNullOrEmpty(f["C3.NODICode"].Value))
                    {
                        if (string.IsNullOrEmpty(f["C3.Sample"].Value) || StringEx.ContainsOnly(f["C3.Sample"].Value, "*"))
                        {
                            csv.Append(",,,");
                        }
                        else if (f["C3.Sample"].Value.StartsWith("<") || f["C3.Sample"].Value.StartsWith(">") || f["C3.Sample"].Value.StartsWith("~"))
                        {
                            csv.Append(string.Format("{0},{1},,", StringEx.SubStringSafe(f["C3.Sample"].Value, 0, 1), StringEx.SubStringSafe(f["C3.Sample"].Value, 1)));
                        }
                        else
                        {
                            csv.Append(string.Format(",{0},,", f["C3.Sample"].Value));
                        }
                    }
                    else
                    {
                        csv.Append(",,,");
                    }

                    // Value column 4, from Concentration2, fills conc_2.
                    csv.Append(string.Format("{0},", f["C4.NODICode"].Value));
                    if (string.IsNullOrEmpty(f["NODICode"].Value) && string.IsNullOrEmpty(f["C4.NODICode"].Value))
                    {
                        if (string.IsNullOrEmpty(f["C4.Sample"].Value) || StringEx.ContainsOnly(f["C4.Sample"].Value, "*"))
                        {
                            csv.Append(",,,");
                        }
                        else if (f["C4.Sample"].Value.StartsWith("<") || f["C4.Sample"].Value.StartsWith(">") || f["C4.Sample"].Value.StartsWith("~"))
                        {
                            csv.Append(string.Format("{0},{1},,", StringEx.SubStringSafe(f["C4.Sample"].Value, 0, 1), StringEx.SubStringSafe(f["C4.Sample"].Value, 1)));
                        }
                        else
                        {
                            csv.Append(string.Format(",{0},,", f["C4.Sample"].Value));
                        }
                    }
                    else
                    {
                        csv.Append(",,,");
                    }

                    // Value column 5, from Concentration3, fills conc_3.
                    csv.Append(string.Format("{0},", f["C5.NODICode"].Value));
                    if (string.IsNullOrEmpty(f["NODICode"].Value) && string.IsNullOrEmpty(f["C5.NODICode"].Value))
                    {
                        if (string.IsNullOrEmpty(f["C5.Sample"].Value) || StringEx.ContainsOnly(f["C5.Sample"].Value, "*"))
                        {
                            csv.Append(",,,");
                        }
                        else if (f["C5.Sample"].Value.StartsWith("<") || f["C5.Sample"].Value.StartsWith(">") || f["C5.Sample"].Value.StartsWith("~"))
                        {
                            csv.Append(string.Format("{0},{1},,", StringEx.SubStringSafe(f["C5.Sample"].Value, 0, 1), StringEx.SubStringSafe(f["C5.Sample"].Value, 1)));
                        }
                        else
                        {
                            csv.Append(string.Format(",{0},,", f["C5.Sample"].Value));
                        }
                    }
                    else
                    {
                        csv.Append(",,,");
                    }
                    // Units2Code fills conc_uom_cd, the single unit column shared by all three
                    // concentration columns.
                    csv.Append(string.Format("{0},", f["Units2Code"].Value));

                    // excursions_num is written with two digits: an empty Ex gives "00", "3" gives
                    // "03", and "12" is left as is. A section-level NODI code leaves the column
                    // empty instead.
                    if (string.IsNullOrEmpty(f["NODICode"].Value))
                    {
                        if (string.IsNullOrEmpty(f["Ex"].Value))
                        {
                            csv.Append("00,");
                        }
                        else
                        {
                            csv.Append(f["Ex"].Value.Length == 1 ? string.Format("0{0},", f["Ex"].Value) : string.Format("{0},", f["Ex"].Value));
                        }
                    }
                    else
                    {
                        csv.Append(",");
                    }

                    // Spaces are removed from the frequency, so "2 / 7" exports as "2/7".
                    csv.Append(string.Format("{0},", f["Freq"].Value.Replace(" ", string.Empty)));
                    // sample_type_cd uses the sample type code and falls back to the permit type
                    // code when it is empty. When both are empty the column is empty.
                    csv.Append(string.Format("{0},", (string.IsNullOrEmpty(f["TypeCd"].Value) ? (string.IsNullOrEmpty(f["PermTypeCd"].Value) ? string.Empty : f["PermTypeCd"].Value) : f["TypeCd"].Value)));
                    // The section NODI code fills param_nodi_cd. Its trailing comma leaves the
                    // last column, comment_txt, empty before the line break.
                    csv.AppendLine(string.Format("{0},", f["NODICode"].Value));

                }
            }

            // The first file is added even when it holds only the header line.
            fileName = BuildFileName(ExportFileNames[0], ReportDate, null);
            RetVal.Add(fileName, csv.ToString());
            csv = new StringBuilder();
            // The second file starts over with its own five-column header.
            csv.AppendLine("permit_id,permitted_feature_id,limit_set_txt,mped_txt,form_nodi_cd");

            // At most one line is written here, and only when a form-level NODI code is set.
            if (!string.IsNullOrEmpty(vars["NODICode"].Value))
            {
                csv.Append(string.Format("{0},", vars["PermitNum"].Value));
                csv.Append(string.Format("{0},", StringEx.SubStringSafe(StringEx.Replace(vars["DischargeNum"].Value, new string[] { " ", "-" }, new string[] { string.Empty, string.Empty }), 0, 3)));
                // Here limit_set_txt takes only one character from position 3 of the cleaned
                // discharge number, so "001AB" gives "A".
                csv.Append(string.Format("{0},", StringEx.SubStringSafe(StringEx.Replace(vars["DischargeNum"].Value, new string[] { " ", "-" }, new string[] { string.Empty, string.Empty }), 3, 1)));
                // mped_txt here uses ReportDate's own month and its last day, not the Months
                // offset used for the data file.
                csv.Append(string.Format("{0}-{1}-{2},", ReportDate.Year, ReportDate.Month.ToString().PadLeft(2, '0'), DateTimeEx.LastOfMonth(ReportDate).Day.ToString().PadLeft(2, '0')));
                csv.AppendLine(vars["NODICode"].Value);
            }

            fileName = BuildFileName(ExportFileNames[1], ReportDate, null);
            RetVal.Add(fileName, csv.ToString());
            return RetVal;
        }

        /// <summary>
        /// Opens the List &amp; Label designer on the template file in the lst folder next to the
        /// executable. Before opening it, the method registers variables and one fields row so the
        /// designer has sample values. Nothing happens when no document is loaded, and a missing
        /// template is reported instead of opened.
        /// </summary>
        public override void DesignReport(nint WindowHandle)
        {
            if (ReportSource != null)
            {
                // GetTemplate supplies the file name, and the folder is always "lst" beside the
                // running executable, not next to the document.
                string defaultTemplatePath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                if (File.Exists(defaultTemplatePath))
                {
                    try
                    {
                        // The wait cursor is turned on before the variables and fields are
                        // computed, because GetFields evaluates formulas against stored data and
                        // that can take time.
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;

                        LLDataItemCollection Variables;
                        // Sample data comes from the first of the current month up to today. Only
                        // section 0 is mapped, so the designer sees the first section's values, or
                        // empty values when there are no sections.
                        Variables = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
                        AddVariablesToLL(Variables, LL);
                        AddFieldsToLL(GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), 0), LL);

                        ((ListLabel)LL).Core.LlDefineLayout(WindowHandle, String.Format("Operator10® Reporting - {0}", ReportDesc), LlProject.List, defaultTemplatePath);

                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;

                    }
                    catch (Exception e)
                    {
                        // The cursor reset is repeated here because an exception skips the reset
                        // at the end of the try block.
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;

                        // When the user aborts, the pending List & Label job is ended with
                        // LlPrintAbort.
                        if (e is LL_User_Aborted_Exception)
                        {
                            ((ListLabel)LL).Core.LlPrintAbort();
                        }

                        // User aborts, license violations and missing entry points are not shown
                        // to the user. Every other exception displays the print error with the
                        // template path, written using forward slashes.
                        if (!(e is LL_User_Aborted_Exception) &&
                                        !(e is LL_LicenseViolation_Exception) &&
                                        !(e is EntryPointNotFoundException))
                        {
                            ZendeLia.ErrorHandler.Show(String.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, defaultTemplatePath.Replace('\\', '/')), e);
                        }
                    }
                    finally
                    {
                        // Runs on success and on failure. It deletes the working files List &
                        // Label creates beside the template by swapping its extension. File.Delete
                        // does not throw for a file that does not exist.
                        File.Delete(Path.ChangeExtension(defaultTemplatePath, ".~lst"));
                        File.Delete(Path.ChangeExtension(defaultTemplatePath, ".lsp"));
                        File.Delete(Path.ChangeExtension(defaultTemplatePath, ".lsv"));
                        File.Delete(Path.ChangeExtension(defaultTemplatePath, ".ll"));
                    }
                }
                else
                {
                    // The missing template is logged with a timestamp and then shown in a message
                    // box; the designer is not opened.
                    ErrorHandler.WriteError(String.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, defaultTemplatePath));
                    ZendeLia.ErrorHandler.Show(String.Format("Cannot find the template file: {0}", defaultTemplatePath), "Cannot Print Report", null);
                }
            }
        }

        /// <summary>
        /// Builds the map used for printing and export: one variables collection plus one fields
        /// row per section. An empty map named after the report is returned when no document is
        /// loaded.
        /// </summary>
        public override ZendeLia.ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            ReportMap RetVal = new ReportMap(ReportName);
            if (ReportSource != null)
            {
                // ReportDate is always normalized to the first day of its month, or of the current
                // month when none is given. Every formula below is therefore evaluated from the
                // start of a month.
                if (ReportDate == default(DateTime))
                    ReportDate = DateTimeEx.FirstOfMonth(DateTime.Today);
                else
                    ReportDate = DateTimeEx.FirstOfMonth(ReportDate);

                if (PrintDate == default(DateTime))
                    PrintDate = DateTime.Today;

                try
                {
                    string defaultLSTPath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());

                    RetVal.SetLSTPath(defaultLSTPath);
                    RetVal.AddVariables(GetVariables(ReportDate, PrintDate));

                    // A report with no sections still gets one fields row at position 0. GetFields
                    // returns empty values for that row, and GetVariables reports Sections as "1"
                    // to match.
                    int count = ReportSource.SelectNodes("CyvaRix/Data/Sections/Section").Count;
                    if (count < 1) count = 1;

                    for (int s = 0; s < count; s++)
                    {
                        RetVal.AddFieldsRow(GetFields(ReportDate, s));
                    }
                }
                catch (Exception ex)
                {
                    // Errors are logged, not rethrown. The returned map then holds whatever
                    // variables and rows were added before the failure.
                    ErrorHandler.WriteError(string.Format("Error in rptGeorgiaDMR::GetReportMap() - {0}", ex.ToString()));
                }
            }
            return RetVal;
        }

        /// <summary>
        /// Publishes the report-wide settings as named List &amp; Label variables. Each value is
        /// read straight from a fixed path, so every element GetNewReportSource creates must still
        /// exist or the InnerText access throws.
        /// </summary>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            LLDataItemCollection RetVal = new LLDataItemCollection(LLDataItemCollectionType.Variables);

            // Only the first eight characters of the stamp are kept, which drops the hour and
            // minute digits and leaves year, month and day.
            RetVal.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8), LlFieldType.Autohide | LlFieldType.Q_Date | LlFieldType.Print_Q_Date));
            RetVal.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Autohide | LlFieldType.Q_Date | LlFieldType.Print_Q_Date));

            RetVal.Add(new LLDataItem("DefaultTextSample", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/DefaultTextSample").InnerText));
            RetVal.Add(new LLDataItem("DefaultTextPermit", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/DefaultTextPermit").InnerText));
            RetVal.Add(new LLDataItem("DefaultTextUnits", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/DefaultTextUnits").InnerText));

            RetVal.Add(new LLDataItem("Name", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Name").InnerText));
            RetVal.Add(new LLDataItem("PermitNum", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PermitNumber").InnerText));
            RetVal.Add(new LLDataItem("Address", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Address").InnerText));
            RetVal.Add(new LLDataItem("DischargeNum", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/DischargeNumber").InnerText));
            RetVal.Add(new LLDataItem("Facility", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Facility").InnerText));
            // The DMRZipCode element is published under the variable name FormTitle, and
            // ConvertReport fills it from the old tFormTitle record.
            RetVal.Add(new LLDataItem("FormTitle", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/DMRZipCode").InnerText));
            RetVal.Add(new LLDataItem("Location", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Location").InnerText));
            RetVal.Add(new LLDataItem("FormHeader", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Header").InnerText));
            RetVal.Add(new LLDataItem("Attn", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Attention").InnerText));
            RetVal.Add(new LLDataItem("NumPage", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PageNumber").InnerText, LlFieldType.User_data));

            // NoDischarge is "1" whenever a form-level NODI code is set and "0" otherwise.
            // GetExportData tests NODICode itself to choose which file gets data.
            string NODI = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/FormNODICode").InnerText;
            RetVal.Add(new LLDataItem("NODICode", NODI));
            RetVal.Add(new LLDataItem("NoDischarge", string.IsNullOrEmpty(NODI) ? "0" : "1"));

            RetVal.Add(new LLDataItem("Months", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/Months").InnerText));
            RetVal.Add(new LLDataItem("NameTitle", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/NameTitleOfficer").InnerText));
            RetVal.Add(new LLDataItem("PhoneArea", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/AreaCode").InnerText));
            RetVal.Add(new LLDataItem("Phone", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/Telephone").InnerText));

            RetVal.Add(new LLDataItem("Comment", ReportSource.SelectSingleNode("CyvaRix/Data/Comments/Comment").InnerText));

            // Zero sections is reported as "1", matching the single blank row that GetReportMap
            // adds.
            int count = ReportSource.SelectNodes("//CyvaRix/Data/Sections/Section").Count;
            RetVal.Add(new LLDataItem("Sections", count == 0 ? "1" : count.ToString(), LlFieldType.User_data));

            return RetVal;
        }

        /// <summary>
        /// Builds the fields row for the section at Position. It evaluates each of the five value
        /// columns' formulas for the report month and picks the display text for each result. It
        /// adds up exceedances against numeric permits and counts samples. When there are no
        /// sections, node is null and every read falls back to an empty string.
        /// </summary>
        public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            LLDataItemCollection RetVal = new LLDataItemCollection(LLDataItemCollectionType.Fields);


            XmlNodeList nodes = ReportSource.SelectNodes("//CyvaRix/Data/Sections/Section");
            // With no sections, node stays null and facName, locName and parName become empty. The
            // validity check then decides whether the empty branch below is taken.
            XmlNode node = nodes.Count == 0 ? null : nodes[Position];

            string months = node == null ? string.Empty : ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/Months").InnerText;

            string facName = (node == null ? string.Empty : node.SelectSingleNode("FacName").InnerText);
            string locName = (node == null ? string.Empty : node.SelectSingleNode("LocName").InnerText);
            string parName = (node == null ? string.Empty : node.SelectSingleNode("ParName").InnerText);

            // An invalid facility/location/parameter yields the same field names, in the same
            // order, as the filled branch, all with empty values. The template and GetExportData
            // can therefore read any field without checking.
            if (!dataLP.IsValidLP(facName, locName, parName))
            {
                RetVal.Add(new LLDataItem("FacName", ""));
                RetVal.Add(new LLDataItem("LocName", ""));
                RetVal.Add(new LLDataItem("ParName", ""));

                RetVal.Add(new LLDataItem("Header", ""));
                RetVal.Add(new LLDataItem("STORET", ""));
                RetVal.Add(new LLDataItem("MLCode", ""));
                RetVal.Add(new LLDataItem("NODICode", ""));
                RetVal.Add(new LLDataItem("SeasonCodeAuto", ""));
                RetVal.Add(new LLDataItem("SeasonCode", ""));

                RetVal.Add(new LLDataItem("C1.AltText1", ""));
                RetVal.Add(new LLDataItem("C1.AltLT", ""));
                RetVal.Add(new LLDataItem("C1.AltText2", ""));
                RetVal.Add(new LLDataItem("C1.Permit", ""));
                RetVal.Add(new LLDataItem("C1.PermitText", ""));
                RetVal.Add(new LLDataItem("C1.NODICode", ""));
                RetVal.Add(new LLDataItem("C1.Sample", ""));

                RetVal.Add(new LLDataItem("C2.AltText1", ""));
                RetVal.Add(new LLDataItem("C2.AltLT", ""));
                RetVal.Add(new LLDataItem("C2.AltText2", ""));
                RetVal.Add(new LLDataItem("C2.Permit", ""));
                RetVal.Add(new LLDataItem("C2.PermitText", ""));
                RetVal.Add(new LLDataItem("C2.NODICode", ""));
                RetVal.Add(new LLDataItem("C2.Sample", ""));

                RetVal.Add(new LLDataItem("Units1Sample", ""));
                RetVal.Add(new LLDataItem("Units1Permit", ""));
                RetVal.Add(new LLDataItem("Units1Code", ""));

                RetVal.Add(new LLDataItem("C3.AltText1", ""));
                RetVal.Add(new LLDataItem("C3.AltLT", ""));
                RetVal.Add(new LLDataItem("C3.AltText2", ""));
                RetVal.Add(new LLDataItem("C3.Permit", ""));
                RetVal.Add(new LLDataItem("C3.PermitText", ""));
                RetVal.Add(new LLDataItem("C3.NODICode", ""));
                RetVal.Add(new LLDataItem("C3.Sample", ""));

                RetVal.Add(new LLDataItem("C4.AltText1", ""));
                RetVal.Add(new LLDataItem("C4.AltLT", ""));
                RetVal.Add(new LLDataItem("C4.AltText2", ""));
                RetVal.Add(new LLDataItem("C4.Permit", ""));
                RetVal.Add(new LLDataItem("C4.PermitText", ""));
                RetVal.Add(new LLDataItem("C4.NODICode", ""));
                RetVal.Add(new LLDataItem("C4.Sample", ""));

                RetVal.Add(new LLDataItem("C5.AltText1", ""));
                RetVal.Add(new LLDataItem("C5.AltLT", ""));
                RetVal.Add(new LLDataItem("C5.AltText2", ""));
                RetVal.Add(new LLDataItem("C5.Permit", ""));
                RetVal.Add(new LLDataItem("C5.PermitText", ""));
                RetVal.Add(new LLDataItem("C5.NODICode", ""));
                RetVal.Add(new LLDataItem("C5.Sample", ""));

                RetVal.Add(new LLDataItem("Units2Sample", ""));
                RetVal.Add(new LLDataItem("Units2Permit", ""));
                RetVal.Add(new LLDataItem("Units2Code", ""));

                RetVal.Add(new LLDataItem("Ex", ""));

                RetVal.Add(new LLDataItem("DataCount", ""));

                RetVal.Add(new LLDataItem("Freq", ""));
                RetVal.Add(new LLDataItem("Type", ""));
                RetVal.Add(new LLDataItem("PermitFreq", ""));
                RetVal.Add(new LLDataItem("PermitType", ""));
                RetVal.Add(new LLDataItem("TypeCd", ""));
                RetVal.Add(new LLDataItem("PermTypeCd", ""));
            }
            else
            {
                int months_val;
                int.TryParse(months, out months_val);

                // Months above 1 are shifted left by 8 bits, so "3" becomes 3 << 8 = 768. Months
                // of 1, 0 or text that does not parse become 0. This number goes, as a string, to
                // every GetFormula call and into the sample count formula.
                if (months_val > 1)
                {
                    months_val <<= 8;
                }
                else
                {
                    months_val = 0;
                }

                RetVal.Add(new LLDataItem("FacName", facName));
                RetVal.Add(new LLDataItem("LocName", locName));
                RetVal.Add(new LLDataItem("ParName", parName));

                // Each column keeps its own decimal count. Text that does not parse leaves 0,
                // which is then applied through DecimalPlaces after evaluation.
                int loadingDec1;
                int.TryParse(node == null ? "0" : node.SelectSingleNode("Loading1/Decimal").InnerText, out loadingDec1);

                int loadingDec2;
                int.TryParse(node == null ? "0" : node.SelectSingleNode("Loading2/Decimal").InnerText, out loadingDec2);

                int concentDec1;
                int.TryParse(node == null ? "0" : node.SelectSingleNode("Concentration1/Decimal").InnerText, out concentDec1);

                int concentDec2;
                int.TryParse(node == null ? "0" : node.SelectSingleNode("Concentration2/Decimal").InnerText, out concentDec2);

                int concentDec3;
                int.TryParse(node == null ? "0" : node.SelectSingleNode("Concentration3/Decimal").InnerText, out concentDec3);

                RetVal.Add(new LLDataItem("Header", node == null ? string.Empty : node.SelectSingleNode("Header").InnerText));
                RetVal.Add(new LLDataItem("STORET", node == null ? string.Empty : node.SelectSingleNode("ParameterCode").InnerText));
                RetVal.Add(new LLDataItem("MLCode", node == null ? string.Empty : node.SelectSingleNode("MonitoringLocationCode").InnerText));
                RetVal.Add(new LLDataItem("NODICode", node == null ? string.Empty : node.SelectSingleNode("ParameterNODICode").InnerText));
                RetVal.Add(new LLDataItem("SeasonCodeAuto", node == null ? string.Empty : node.SelectSingleNode("SeasonCodeAuto").InnerText));
                RetVal.Add(new LLDataItem("SeasonCode", node == null ? string.Empty : node.SelectSingleNode("SeasonCode").InnerText));

                // Ex starts at zero and gathers exceedances from all five columns, so the exported
                // excursions_num is the section total, not a per-column count.
                TypedData Ex = new TypedData(0);

                bool lessThanIsString;
                // The less-than handling stored in GeneralProperties decides how every column's
                // formula is evaluated. lessThanIsString enables the text-note rewrite further
                // down.
                var lessThanType = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText, out lessThanIsString);

                string noData = node == null ? string.Empty : node.SelectSingleNode("Loading1/NoDataText").InnerText;
                RetVal.Add(new LLDataItem("C1.AltText1", noData));
                string lessThan = node == null ? string.Empty : node.SelectSingleNode("Loading1/LessThan").InnerText;
                RetVal.Add(new LLDataItem("C1.AltLT", lessThan));
                string lessThanText = node == null ? string.Empty : node.SelectSingleNode("Loading1/LessThanText").InnerText;
                RetVal.Add(new LLDataItem("C1.AltText2", lessThanText));
                // A stored non-numeric code wins over the computed value. Only its first character
                // is published.
                string nonNumeric = node == null ? string.Empty : node.SelectSingleNode("Loading1/NonNumericCode").InnerText;
                string permit = node == null ? string.Empty : node.SelectSingleNode("Loading1/Permit").InnerText;
                RetVal.Add(new LLDataItem("C1.Permit", permit));
                // A numeric permit is rewritten in its parsed form, so "5.0" becomes "5" under the
                // current culture. A permit that does not parse, such as "****", becomes null.
                // Both forms are passed to GetFormula, while C1.Permit keeps the raw text.
                double permitValue;
                bool hasPermit = double.TryParse(permit, out permitValue);
                if (hasPermit)
                {
                    permit = permitValue.ToString();
                }
                else
                {
                    permit = default(string);
                }
                RetVal.Add(new LLDataItem("C1.PermitText", node == null ? string.Empty : node.SelectSingleNode("Loading1/PermitText").InnerText));
                string NODI = node == null ? string.Empty : node.SelectSingleNode("Loading1/SampleNODICode").InnerText;
                RetVal.Add(new LLDataItem("C1.NODICode", NODI));
                // CalcType "1", "2" and "3" map to the markers "##", "&&" and "@@" that are passed
                // to GetFormula. Any other stored value, including an empty one, passes an empty
                // string.
                string calcType = string.Empty;
                if (node != null)
                {
                    switch (node.SelectSingleNode("Loading1/CalcType").InnerText)
                    {
                        case "1":
                            calcType = "##";
                            break;
                        case "2":
                            calcType = "&&";
                            break;
                        case "3":
                            calcType = "@@";
                            break;
                    }
                }

                TypedData reportingValue = null;

                // Computed once from the parameter and reused for all five columns, so it is the
                // same for every column of a section.
                string CalcFlow = "0";
                if (dataParameter.IsFecal(parName))
                {
                    CalcFlow = "1";
                }

                string formulaText = node == null ? string.Empty : node.SelectSingleNode("Loading1/Formula").InnerText;
                string formula = default(string);

                // A formula is built only when the column names one. Without one, the column shows
                // its NoDataText and contributes nothing to Ex.
                if (!string.IsNullOrEmpty(formulaText))
                {
                    formula = ReportingFormula.GetFormula(ReportingFormula.FormulaType.Formula, formulaText, facName, calcType, months_val.ToString(), CalcFlow, "0", permit, string.Empty);
                }
                else
                {
                    formula = default(string);
                }

                // A column NODI code, or any missing part of the facility/location/parameter,
                // skips evaluation and publishes an empty Sample. GetExportData then writes the
                // NODI code and three empty columns.
                if (string.IsNullOrEmpty(NODI) && !string.IsNullOrEmpty(facName) && !string.IsNullOrEmpty(locName) && !string.IsNullOrEmpty(parName))
                {
                    if (!string.IsNullOrEmpty(formula))
                    {
                        // Evaluated for the section's facility, location and parameter in the
                        // report month with the stored less-than method, after which the column's
                        // decimal count is applied to the result.
                        reportingValue = dataFormula.GetValue(formula, new dataFormula.Context(facName, locName, parName, ReportDate, lessThanType), true, false);
                        reportingValue.DecimalPlaces = loadingDec1;
                        // The branches are tried in order: non-numeric code, blank result, value
                        // below the LessThan threshold, text note, and finally the formatted
                        // value. Only the first match is published.
                        if (!string.IsNullOrEmpty(nonNumeric))
                        {
                            RetVal.Add(new LLDataItem("C1.Sample", nonNumeric.Substring(0, 1)));
                        }
                        else if (reportingValue.IsBlank())
                        {
                            RetVal.Add(new LLDataItem("C1.Sample", noData));
                        }
                        else if (reportingValue < new TypedData(lessThan))
                        {
                            RetVal.Add(new LLDataItem("C1.Sample", lessThanText));
                        }
                        else if (lessThanIsString && reportingValue.Type == TypedData.DataType.TextNote)
                        {
                            // In a text-note result, every "~" is replaced, not just the leading
                            // one, so "~5" is shown as "<5".
                            string replaced = reportingValue.ToString();
                            if (replaced.StartsWith("~"))
                                replaced = replaced.Replace("~", "<");
                            RetVal.Add(new LLDataItem("C1.Sample", replaced));
                        }
                        else
                        {
                            RetVal.Add(new LLDataItem("C1.Sample", reportingValue.ToString()));
                        }
                        // When the permit text does not parse as a number, this whole block is
                        // skipped and the column adds nothing to Ex, whatever its value.
                        if (hasPermit)
                        {
                            // Ex is incremented if loading is greater than the permit value OR the formula is a permit exception
                            var exceptionFound = ZendeLia.ReportingFormula.ReportFormulaNames.FirstOrDefault(x => x.Equals(formulaText)) != null;
                            if (exceptionFound)
                            {
                                var ExValue = dataFormula.GetValue(ReportingFormula.GetFormula(ReportingFormula.FormulaType.Limit, formulaText, facName, calcType, months_val.ToString(), CalcFlow, "0", permit, reportingValue.ToString()), new dataFormula.Context(facName, locName, parName, ReportDate, TypedData.GenericMethod.Default), true, false);
                                if (ExValue != TypedData.Blank)
                                    Ex = Ex + ExValue;
                            }
                            else
                            {
                                // For a column without a named limit formula, a numeric result
                                // strictly above the permit adds one: with permit 10, a value of
                                // 12.4 adds 1 and a value of 10 adds 0.
                                if (reportingValue.IsNumber() && reportingValue.Value > permitValue)
                                    Ex = Ex + new TypedData(1);
                            }
                        }
                    }
                    else
                    {
                        // A column with no formula shows its NoDataText even when facility,
                        // location and parameter are all present.
                        RetVal.Add(new LLDataItem("C1.Sample", noData));
                    }
                }
                else
                {
                    RetVal.Add(new LLDataItem("C1.Sample", string.Empty));
                }

                // Loading 2 repeats the loading 1 steps with its own settings and loadingDec2, and
                // publishes them as the C2 fields.
                noData = node == null ? string.Empty : node.SelectSingleNode("Loading2/NoDataText").InnerText;
                RetVal.Add(new LLDataItem("C2.AltText1", noData));
                lessThan = node == null ? string.Empty : node.SelectSingleNode("Loading2/LessThan").InnerText;
                RetVal.Add(new LLDataItem("C2.AltLT", lessThan));
                lessThanText = node == null ? string.Empty : node.SelectSingleNode("Loading2/LessThanText").InnerText;
                RetVal.Add(new LLDataItem("C2.AltText2", lessThanText));
                nonNumeric = node == null ? string.Empty : node.SelectSingleNode("Loading2/NonNumericCode").InnerText;
                permit = node == null ? string.Empty : node.SelectSingleNode("Loading2/Permit").InnerText;
                RetVal.Add(new LLDataItem("C2.Permit", permit));
                hasPermit = double.TryParse(permit, out permitValue);
                if (hasPermit)
                {
                    permit = permitValue.ToString();
                }
                else
                {
                    permit = default(string);
                }
                RetVal.Add(new LLDataItem("C2.PermitText", node == null ? string.Empty : node.SelectSingleNode("Loading2/PermitText").InnerText));
                NODI = node == null ? string.Empty : node.SelectSingleNode("Loading2/SampleNODICode").InnerText;
                RetVal.Add(new LLDataItem("C2.NODICode", NODI));
                calcType = string.Empty;
                if (node != null)
                {
                    switch (node.SelectSingleNode("Loading2/CalcType").InnerText)
                    {
                        case "1":
                            calcType = "##";
                            break;
                        case "2":
                            calcType = "&&";
                            break;
                        case "3":
                            calcType = "@@";
                            break;
                    }
                }

                reportingValue = null;

                formulaText = node == null ? string.Empty : node.SelectSingleNode("Loading2/Formula").InnerText;
                formula = default(string);

                if (!string.IsNullOrEmpty(formulaText))
                {
                    formula = ReportingFormula.GetFormula(ReportingFormula.FormulaType.Formula, formulaText, facName, calcType, months_val.ToString(), CalcFlow, "0", permit, string.Empty);
                }
                else
                {
                    formula = default(string);
                }

                if (string.IsNullOrEmpty(NODI) && !string.IsNullOrEmpty(facName) && !string.IsNullOrEmpty(locName) && !string.IsNullOrEmpty(parName))
                {
                    if (!string.IsNullOrEmpty(formula))
                    {
                        reportingValue = dataFormula.GetValue(formula, new dataFormula.Context(facName, locName, parName, ReportDate, lessThanType), true, false);
                        reportingValue.DecimalPlaces = loadingDec2;
                        if (!string.IsNullOrEmpty(nonNumeric))
                        {
                            RetVal.Add(new LLDataItem("C2.Sample", nonNumeric.Substring(0, 1)));
                        }
                        else if (reportingValue.IsBlank())
                        {
                            RetVal.Add(new LLDataItem("C2.Sample", noData));
                        }
                        else if (reportingValue < new TypedData(lessThan))
                        {
                            RetVal.Add(new LLDataItem("C2.Sample", lessThanText));
                        }
                        else if (lessThanIsString && reportingValue.Type == TypedData.DataType.TextNote)
                        {
                            string replaced = reportingValue.ToString();
                            if (replaced.StartsWith("~"))
                                replaced = replaced.Replace("~", "<");
                            RetVal.Add(new LLDataItem("C2.Sample", replaced));
                        }
                        else
                        {
                            RetVal.Add(new LLDataItem("C2.Sample", reportingValue.ToString()));
                        }
                        if (hasPermit)
                        {
                            // Ex is incremented if loading is greater than the permit value OR the formula is a permit exception
                            var exceptionFound = ZendeLia.ReportingFormula.ReportFormulaNames.FirstOrDefault(x => x.Equals(formulaText)) != null;
                            if (exceptionFound)
                            {
                                var ExValue = dataFormula.GetValue(ReportingFormula.GetFormula(ReportingFormula.FormulaType.Limit, formulaText, facName, calcType, months_val.ToString(), CalcFlow, "0", permit, reportingValue.ToString()), new dataFormula.Context(facName, locName, parName, ReportDate, TypedData.GenericMethod.Default), true, false);
                                if (ExValue != TypedData.Blank)
                                    Ex = Ex + ExValue;
                            }
                            else
                            {
                                if (reportingValue.IsNumber() && reportingValue.Value > permitValue)
                                    Ex = Ex + new TypedData(1);
                            }
                        }
                    }
                    else
                    {
                        RetVal.Add(new LLDataItem("C2.Sample", noData));
                    }
                }
                else
                {
                    RetVal.Add(new LLDataItem("C2.Sample", string.Empty));
                }




                // The first unit group is published after both loading columns, matching its place
                // in the export line.
                RetVal.Add(new LLDataItem("Units1Sample", node == null ? string.Empty : node.SelectSingleNode("Units1/UnitsSample").InnerText));
                RetVal.Add(new LLDataItem("Units1Permit", node == null ? string.Empty : node.SelectSingleNode("Units1/UnitsPermit").InnerText));
                RetVal.Add(new LLDataItem("Units1Code", node == null ? string.Empty : node.SelectSingleNode("Units1/UnitsCode").InnerText));


                // Concentration 1 is published as the C3 fields. Unlike the loadings it has no
                // CalcType, so null is passed to both the value formula and the limit formula.
                noData = node == null ? string.Empty : node.SelectSingleNode("Concentration1/NoDataText").InnerText;
                RetVal.Add(new LLDataItem("C3.AltText1", noData));
                lessThan = node == null ? string.Empty : node.SelectSingleNode("Concentration1/LessThan").InnerText;
                RetVal.Add(new LLDataItem("C3.AltLT", lessThan));
                lessThanText = node == null ? string.Empty : node.SelectSingleNode("Concentration1/LessThanText").InnerText;
                RetVal.Add(new LLDataItem("C3.AltText2", lessThanText));
                nonNumeric = node == null ? string.Empty : node.SelectSingleNode("Concentration1/NonNumericCode").InnerText;
                permit = node == null ? string.Empty : node.SelectSingleNode("Concentration1/Permit").InnerText;
                RetVal.Add(new LLDataItem("C3.Permit", permit));
                hasPermit = double.TryParse(permit, out permitValue);
                if (hasPermit)
                {
                    permit = permitValue.ToString();
                }
                else
                {
                    permit = default(string);
                }
                RetVal.Add(new LLDataItem("C3.PermitText", node == null ? string.Empty : node.SelectSingleNode("Concentration1/PermitText").InnerText));
                NODI = node == null ? string.Empty : node.SelectSingleNode("Concentration1/SampleNODICode").InnerText;
                RetVal.Add(new LLDataItem("C3.NODICode", NODI));
                reportingValue = null;

                formulaText = node == null ? string.Empty : node.SelectSingleNode("Concentration1/Formula").InnerText;
                formula = default(string);

                if (!string.IsNullOrEmpty(formulaText))
                {
                    formula = ReportingFormula.GetFormula(ReportingFormula.FormulaType.Formula, formulaText, facName, null, months_val.ToString(), CalcFlow, "0", permit, string.Empty);
                }
                else
                {
                    formula = default(string);
                }

                if (string.IsNullOrEmpty(NODI) && !string.IsNullOrEmpty(facName) && !string.IsNullOrEmpty(locName) && !string.IsNullOrEmpty(parName))
                {
                    if (!string.IsNullOrEmpty(formula))
                    {
                        reportingValue = dataFormula.GetValue(formula, new dataFormula.Context(facName, locName, parName, ReportDate, lessThanType), true, false);
                        reportingValue.DecimalPlaces = concentDec1;
                        if (!string.IsNullOrEmpty(nonNumeric))
                        {
                            RetVal.Add(new LLDataItem("C3.Sample", nonNumeric.Substring(0, 1)));
                        }
                        else if (reportingValue.IsBlank())
                        {
                            RetVal.Add(new LLDataItem("C3.Sample", noData));
                        }
                        else if (reportingValue < new TypedData(lessThan))
                        {
                            RetVal.Add(new LLDataItem("C3.Sample", lessThanText));
                        }
                        else if (lessThanIsString && reportingValue.Type == TypedData.DataType.TextNote)
                        {
                            string replaced = reportingValue.ToString();
                            if (replaced.StartsWith("~"))
                                replaced = replaced.Replace("~", "<");
                            RetVal.Add(new LLDataItem("C3.Sample", replaced));
                        }
                        else
                        {
                            RetVal.Add(new LLDataItem("C3.Sample", reportingValue.ToString()));
                        }
                        if (hasPermit)
                        {
                            // Ex is incremented if concentration is greater than the permit value OR the formula is a permit exception
                            var exceptionFound = ZendeLia.ReportingFormula.ReportFormulaNames.FirstOrDefault(x => x.Equals(formulaText)) != null;
                            if (exceptionFound)
                            {
                                var ExValue = dataFormula.GetValue(ReportingFormula.GetFormula(ReportingFormula.FormulaType.Limit, formulaText, facName, null, months_val.ToString(), CalcFlow, "0", permit, reportingValue.ToString()), new dataFormula.Context(facName, locName, parName, ReportDate, TypedData.GenericMethod.Default), true, false);
                                if (ExValue != TypedData.Blank)
                                    Ex = Ex + ExValue;
                            }
                            else
                            {
                                if (reportingValue.IsNumber() && reportingValue.Value > permitValue)
                                    Ex = Ex + new TypedData(1);
                            }
                        }
                    }
                    else
                    {
                        RetVal.Add(new LLDataItem("C3.Sample", noData));
                    }
                }
                else
                {
                    RetVal.Add(new LLDataItem("C3.Sample", string.Empty));
                }

                // Concentration 2 is published as the C4 fields. An empty string is passed as the
                // calc type for the value formula and null for the limit formula.
                noData = node == null ? string.Empty : node.SelectSingleNode("Concentration2/NoDataText").InnerText;
                RetVal.Add(new LLDataItem("C4.AltText1", noData));
                lessThan = node == null ? string.Empty : node.SelectSingleNode("Concentration2/LessThan").InnerText;
                RetVal.Add(new LLDataItem("C4.AltLT", lessThan));
                lessThanText = node == null ? string.Empty : node.SelectSingleNode("Concentration2/LessThanText").InnerText;
                RetVal.Add(new LLDataItem("C4.AltText2", lessThanText));
                nonNumeric = node == null ? string.Empty : node.SelectSingleNode("Concentration2/NonNumericCode").InnerText;
                permit = node == null ? string.Empty : node.SelectSingleNode("Concentration2/Permit").InnerText;
                RetVal.Add(new LLDataItem("C4.Permit", permit));
                hasPermit = double.TryParse(permit, out permitValue);
                if (hasPermit)
                {
                    permit = permitValue.ToString();
                }
                else
                {
                    permit = default(string);
                }
                RetVal.Add(new LLDataItem("C4.PermitText", node == null ? string.Empty : node.SelectSingleNode("Concentration2/PermitText").InnerText));
                NODI = node == null ? string.Empty : node.SelectSingleNode("Concentration2/SampleNODICode").InnerText;
                RetVal.Add(new LLDataItem("C4.NODICode", NODI));
                reportingValue = null;

                formulaText = node == null ? string.Empty : node.SelectSingleNode("Concentration2/Formula").InnerText;
                formula = default(string);

                if (!string.IsNullOrEmpty(formulaText))
                {
                    formula = ReportingFormula.GetFormula(ReportingFormula.FormulaType.Formula, formulaText, facName, string.Empty, months_val.ToString(), CalcFlow, "0", permit, string.Empty);
                }
                else
                {
                    formula = default(string);
                }

                if (string.IsNullOrEmpty(NODI) && !string.IsNullOrEmpty(facName) && !string.IsNullOrEmpty(locName) && !string.IsNullOrEmpty(parName))
                {
                    if (!string.IsNullOrEmpty(formula))
                    {
                        reportingValue = dataFormula.GetValue(formula, new dataFormula.Context(facName, locName, parName, ReportDate, lessThanType), true, false);
                        reportingValue.DecimalPlaces = concentDec2;
                        if (!string.IsNullOrEmpty(nonNumeric))
                        {
                            RetVal.Add(new LLDataItem("C4.Sample", nonNumeric.Substring(0, 1)));
                        }
                        else if (reportingValue.IsBlank())
                        {
                            RetVal.Add(new LLDataItem("C4.Sample", noData));
                        }
                        else if (reportingValue < new TypedData(lessThan))
                        {
                            RetVal.Add(new LLDataItem("C4.Sample", lessThanText));
                        }
                        else if (lessThanIsString && reportingValue.Type == TypedData.DataType.TextNote)
                        {
                            string replaced = reportingValue.ToString();
                            if (replaced.StartsWith("~"))
                                replaced = replaced.Replace("~", "<");
                            RetVal.Add(new LLDataItem("C4.Sample", replaced));
                        }
                        else
                        {
                            RetVal.Add(new LLDataItem("C4.Sample", reportingValue.ToString()));
                        }
                        if (hasPermit)
                        {
                            // Ex is incremented if concentration is greater than the permit value OR the formula is a permit exception
                            var exceptionFound = ZendeLia.ReportingFormula.ReportFormulaNames.FirstOrDefault(x => x.Equals(formulaText)) != null;
                            if (exceptionFound)
                            {
                                var ExValue = dataFormula.GetValue(ReportingFormula.GetFormula(ReportingFormula.FormulaType.Limit, formulaText, facName, null, months_val.ToString(), CalcFlow, "0", permit, reportingValue.ToString()), new dataFormula.Context(facName, locName, parName, ReportDate, TypedData.GenericMethod.Default), true, false);
                                if (ExValue != TypedData.Blank)
                                    Ex = Ex + ExValue;
                            }
                            else
                            {
                                if (reportingValue.IsNumber() && reportingValue.Value > permitValue)
                                    Ex = Ex + new TypedData(1);
                            }

                        }

                    }
                    else
                    {
                        RetVal.Add(new LLDataItem("C4.Sample", noData));
                    }
                }
                else
                {
                    RetVal.Add(new LLDataItem("C4.Sample", string.Empty));
                }

                // Concentration 3 is published as the C5 fields, passing the calc type the same
                // way as Concentration 2.
                noData = node == null ? string.Empty : node.SelectSingleNode("Concentration3/NoDataText").InnerText;
                RetVal.Add(new LLDataItem("C5.AltText1", noData));
                lessThan = node == null ? string.Empty : node.SelectSingleNode("Concentration3/LessThan").InnerText;
                RetVal.Add(new LLDataItem("C5.AltLT", lessThan));
                lessThanText = node == null ? string.Empty : node.SelectSingleNode("Concentration3/LessThanText").InnerText;
                RetVal.Add(new LLDataItem("C5.AltText2", lessThanText));
                nonNumeric = node == null ? string.Empty : node.SelectSingleNode("Concentration3/NonNumericCode").InnerText;
                permit = node == null ? string.Empty : node.SelectSingleNode("Concentration3/Permit").InnerText;
                RetVal.Add(new LLDataItem("C5.Permit", permit));
                hasPermit = double.TryParse(permit, out permitValue);
                if (hasPermit)
                {
                    permit = permitValue.ToString();
                }
                else
                {
                    permit = default(string);
                }
                RetVal.Add(new LLDataItem("C5.PermitText", node == null ? string.Empty : node.SelectSingleNode("Concentration3/PermitText").InnerText));
                NODI = node == null ? string.Empty : node.SelectSingleNode("Concentration3/SampleNODICode").InnerText;
                RetVal.Add(new LLDataItem("C5.NODICode", NODI));
                reportingValue = null;

                formulaText = node == null ? string.Empty : node.SelectSingleNode("Concentration3/Formula").InnerText;
                formula = default(string);

                if (!string.IsNullOrEmpty(formulaText))
                {
                    formula = ReportingFormula.GetFormula(ReportingFormula.FormulaType.Formula, formulaText, facName, string.Empty, months_val.ToString(), CalcFlow, "0", permit, string.Empty);
                }
                else
                {
                    formula = default(string);
                }

                if (string.IsNullOrEmpty(NODI) && !string.IsNullOrEmpty(facName) && !string.IsNullOrEmpty(locName) && !string.IsNullOrEmpty(parName))
                {
                    if (!string.IsNullOrEmpty(formula))
                        {
                        reportingValue = dataFormula.GetValue(formula, new dataFormula.Context(facName, locName, parName, ReportDate, lessThanType), true, false);
                        reportingValue.DecimalPlaces = concentDec3;
                        if (!string.IsNullOrEmpty(nonNumeric))
                        {
                            RetVal.Add(new LLDataItem("C5.Sample", nonNumeric.Substring(0, 1)));
                        }
                        else if (reportingValue.IsBlank())
                        {
                            RetVal.Add(new LLDataItem("C5.Sample", noData));
                        }
                        else if (reportingValue < new TypedData(lessThan))
                        {
                            RetVal.Add(new LLDataItem("C5.Sample", lessThanText));
                        }
                        else if (lessThanIsString && reportingValue.Type == TypedData.DataType.TextNote)
                        {
                            string replaced = reportingValue.ToString();
                            if (replaced.StartsWith("~"))
                                replaced = replaced.Replace("~", "<");
                            RetVal.Add(new LLDataItem("C5.Sample", replaced));
                        }
                        else
                        {
                            RetVal.Add(new LLDataItem("C5.Sample", reportingValue.ToString()));
                        }
                        if (hasPermit)
                        {
                            // Ex is incremented if concentration is greater than the permit value OR the formula is a permit exception
                            var exceptionFound = ZendeLia.ReportingFormula.ReportFormulaNames.FirstOrDefault(x => x.Equals(formulaText)) != null;
                            if (exceptionFound)
                            {
                                var ExValue = dataFormula.GetValue(ReportingFormula.GetFormula(ReportingFormula.FormulaType.Limit, formulaText, facName, null, months_val.ToString(), CalcFlow, "0", permit, reportingValue.ToString()), new dataFormula.Context(facName, locName, parName, ReportDate, TypedData.GenericMethod.Default), true, false);
                                if (ExValue != TypedData.Blank)
                                    Ex = Ex + ExValue;
                            }
                            else
                            {
                                if (reportingValue.IsNumber() && reportingValue.Value > permitValue)
                                    Ex = Ex + new TypedData(1);
                            }
                        }
                    }
                    else
                    {
                        RetVal.Add(new LLDataItem("C5.Sample", noData));
                    }
                }
                else
                {
                    RetVal.Add(new LLDataItem("C5.Sample", string.Empty));
                }

                RetVal.Add(new LLDataItem("Units2Sample", node == null ? string.Empty : node.SelectSingleNode("Units2/UnitsSample").InnerText));
                RetVal.Add(new LLDataItem("Units2Permit", node == null ? string.Empty : node.SelectSingleNode("Units2/UnitsPermit").InnerText));
                RetVal.Add(new LLDataItem("Units2Code", node == null ? string.Empty : node.SelectSingleNode("Units2/UnitsCode").InnerText));

                // Ex is published as text unless it is blank, which gives the verify forms and the
                // export the section's total.
                RetVal.Add(new LLDataItem("Ex", Ex.IsBlank() ? string.Empty : Ex.ToString()));

                // The sample count is evaluated only when facility, location and parameter are all
                // present. The formula uses the same months_val as the value columns, so the count
                // covers the same period. Without the count, DataCount and the "~" in Freq become
                // empty.
                TypedData sampleCount = null;
                if (!string.IsNullOrEmpty(facName) && !string.IsNullOrEmpty(locName) && !string.IsNullOrEmpty(parName))
                {
                    sampleCount = dataFormula.GetValue(string.Format("if(ishr(lp(~,~)),m_counth(lp(~,~),{0}),m_count(lp(~,~),{1}))", months_val, months_val), new dataFormula.Context(facName, locName, parName, ReportDate, TypedData.GenericMethod.Default), true, false);
                }
                RetVal.Add(new LLDataItem("DataCount", sampleCount != null ? sampleCount.ToString() : string.Empty));

                // A "~" in the stored sample frequency is replaced by the sample count, so
                // "~/month" with 12 samples shows "12/month". ConvertReport writes the "~" when it
                // converts the old DataCount token.
                RetVal.Add(new LLDataItem("Freq", node == null ? string.Empty : node.SelectSingleNode("FreqType/FreqSample").InnerText.Replace("~", sampleCount != null ? sampleCount.ToString() : string.Empty)));
                RetVal.Add(new LLDataItem("Type", node == null ? string.Empty : node.SelectSingleNode("FreqType/TypeSample").InnerText));
                RetVal.Add(new LLDataItem("PermitFreq", node == null ? string.Empty : node.SelectSingleNode("FreqType/FreqPermit").InnerText));
                RetVal.Add(new LLDataItem("PermitType", node == null ? string.Empty : node.SelectSingleNode("FreqType/TypePermit").InnerText));
                // The electronic type codes are published as TypeCd and PermTypeCd. GetExportData
                // writes TypeCd and falls back to PermTypeCd when TypeCd is empty.
                RetVal.Add(new LLDataItem("TypeCd", node == null ? string.Empty : node.SelectSingleNode("FreqType/TypeElecSample").InnerText));
                RetVal.Add(new LLDataItem("PermTypeCd", node == null ? string.Empty : node.SelectSingleNode("FreqType/TypeElecPermit").InnerText));
            }

            return RetVal;
        }

        /// <summary>
        /// Copies settings from an older named-record collection into the current document. Each
        /// value is copied only when both the target element and the old record exist; otherwise
        /// the current value stays. The order matters: the general properties are converted first,
        /// so the seven sections built later take the converted default texts. The method always
        /// returns true.
        /// </summary>
        public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
        {
            bool RetVal = true;
            XmlNode GeneralPropertiesNode;
            XmlNode GeneralInformationNode;
            XmlNode ReportingNode;
            XmlNode TempNode;
            string RecName;

            // General Properties
            GeneralPropertiesNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
            // Each general property keeps its current default unless an old record of the matching
            // name is present, for example tPercent for PageSizePercent.
            if (GeneralPropertiesNode != null)
            {
                TempNode = GeneralPropertiesNode.SelectSingleNode("LessThanType");
                if (TempNode != null)
                {
                    if (OldReportSource.ContainsName("_LTType"))
                    {
                        TempNode.InnerText = OldReportSource.GetRecByName("_LTType").Value;
                    }
                }

                TempNode = GeneralPropertiesNode.SelectSingleNode("PageSizePercent");
                if (TempNode != null)
                {
                    if (OldReportSource.ContainsName("tPercent"))
                    {
                        TempNode.InnerText = OldReportSource.GetRecByName("tPercent").Value;
                    }
                }

                TempNode = GeneralPropertiesNode.SelectSingleNode("PageXOffset");
                if (TempNode != null)
                {
                    if (OldReportSource.ContainsName("tOffsetX"))
                    {
                        TempNode.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
                    }
                }


                TempNode = GeneralPropertiesNode.SelectSingleNode("PageYOffset");
                if (TempNode != null)
                {
                    if (OldReportSource.ContainsName("tOffsetY"))
                    {
                        TempNode.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
                    }
                }

                TempNode = GeneralPropertiesNode.SelectSingleNode("DefaultTextSample");
                if (TempNode != null)
                {
                    if (OldReportSource.ContainsName("_DefaultSample"))
                    {
                        TempNode.InnerText = OldReportSource.GetRecByName("_DefaultSample").Value;
                    }
                }
                TempNode = GeneralPropertiesNode.SelectSingleNode("DefaultTextPermit");
                if (TempNode != null)
                {
                    if (OldReportSource.ContainsName("_DefaultPermit"))
                    {
                        TempNode.InnerText = OldReportSource.GetRecByName("_DefaultPermit").Value;
                    }
                }
                TempNode = GeneralPropertiesNode.SelectSingleNode("DefaultTextUnits");
                if (TempNode != null)
                {
                    if (OldReportSource.ContainsName("_DefaultUnits"))
                    {
                        TempNode.InnerText = OldReportSource.GetRecByName("_DefaultUnits").Value;
                    }
                }
            }

            // General Information
            GeneralInformationNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            // General information fields map from records with a "t" prefix. tFormTitle goes into
            // DMRZipCode, which GetVariables publishes as FormTitle.
            if (GeneralInformationNode != null)
            {
                TempNode = GeneralInformationNode.SelectSingleNode("Name");
                if (TempNode != null)
                {
                    if (OldReportSource.ContainsName("tName"))
                    {
                        TempNode.InnerText = OldReportSource.GetRecByName("tName").Value;
                    }
                }
                TempNode = GeneralInformationNode.SelectSingleNode("PermitNumber");
                if (TempNode != null)
                {
                    if (OldReportSource.ContainsName("tPermitNum"))
                    {
                        TempNode.InnerText = OldReportSource.GetRecByName("tPermitNum").Value;
                    }
                }
                TempNode = GeneralInformationNode.SelectSingleNode("Address");
                if (TempNode != null)
                {
                    if (OldReportSource.ContainsName("tAddress"))
                    {
                        TempNode.InnerText = OldReportSource.GetRecByName("tAddress").Value;
                    }
                }
                TempNode = GeneralInformationNode.SelectSingleNode("DischargeNumber");
                if (TempNode != null)
                {
                    if (OldReportSource.ContainsName("tDischargeNum"))
                    {
                        TempNode.InnerText = OldReportSource.GetRecByName("tDischargeNum").Value;
                    }
                }
                TempNode = GeneralInformationNode.SelectSingleNode("Facility");
                if (TempNode != null)
                {
                    if (OldReportSource.ContainsName("tFacility"))
                    {
                        TempNode.InnerText = OldReportSource.GetRecByName("tFacility").Value;
                    }
                }
                TempNode = GeneralInformationNode.SelectSingleNode("DMRZipCode");
                if (TempNode != null)
                {
                    if (OldReportSource.ContainsName("tFormTitle"))
                    {
                        TempNode.InnerText = OldReportSource.GetRecByName("tFormTitle").Value;
                    }
                }
                TempNode = GeneralInformationNode.SelectSingleNode("Location");
                if (TempNode != null)
                {
                    if (OldReportSource.ContainsName("tLocation"))
                    {
                        TempNode.InnerText = OldReportSource.GetRecByName("tLocation").Value;
                    }
                }
                TempNode = GeneralInformationNode.SelectSingleNode("Header");
                if (TempNode != null)
                {
                    if (OldReportSource.ContainsName("tFormHeader"))
                    {
                        TempNode.InnerText = OldReportSource.GetRecByName("tFormHeader").Value;
                    }
                }
                TempNode = GeneralInformationNode.SelectSingleNode("Attention");
                if (TempNode != null)
                {
                    if (OldReportSource.ContainsName("tAttn"))
                    {
                        TempNode.InnerText = OldReportSource.GetRecByName("tAttn").Value;
                    }
                }
                TempNode = GeneralInformationNode.SelectSingleNode("PageNumber");
                if (TempNode != null)
                {
                    if (OldReportSource.ContainsName("tNumPage"))
                    {
                        TempNode.InnerText = OldReportSource.GetRecByName("tNumPage").Value;
                    }
                }
            }

            // Reporting
            ReportingNode = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
            // Reporting fields map the same way. An old tMonths value replaces the default "1" and
            // drives both the export period and the formula month count.
            if (ReportingNode != null)
            {
                TempNode = ReportingNode.SelectSingleNode("FormNODICode");
                if (TempNode != null)
                {
                    if (OldReportSource.ContainsName("tNODICode"))
                    {
                        TempNode.InnerText = OldReportSource.GetRecByName("tNODICode").Value;
                    }
                }
                TempNode = ReportingNode.SelectSingleNode("Months");
                if (TempNode != null)
                {
                    if (OldReportSource.ContainsName("tMonths"))
                    {
                        TempNode.InnerText = OldReportSource.GetRecByName("tMonths").Value;
                    }
                }
                TempNode = ReportingNode.SelectSingleNode("NameTitleOfficer");
                if (TempNode != null)
                {
                    if (OldReportSource.ContainsName("tNameTitle"))
                    {
                        TempNode.InnerText = OldReportSource.GetRecByName("tNameTitle").Value;
                    }
                }
                TempNode = ReportingNode.SelectSingleNode("AreaCode");
                if (TempNode != null)
                {
                    if (OldReportSource.ContainsName("tPhoneArea"))
                    {
                        TempNode.InnerText = OldReportSource.GetRecByName("tPhoneArea").Value;
                    }
                }
                TempNode = ReportingNode.SelectSingleNode("Telephone");
                if (TempNode != null)
                {
                    if (OldReportSource.ContainsName("tPhone"))
                    {
                        TempNode.InnerText = OldReportSource.GetRecByName("tPhone").Value;
                    }
                }
            }

            // Sections
            XmlNode SectionsNode;

            // Sections are added only when the Sections element exists. Any sections already
            // present are kept, and the new ones are appended after them.
            SectionsNode = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");
            if (SectionsNode != null)
            {
                string Facility = FacName;

                // Always builds seven sections, numbered 1 to 7, even when the old records for a
                // number are missing. Such a section gets an empty FLP and default values.
                for (int secNum = 1; secNum < 8; secNum++)
                {

                    string Location = "";
                    string Parameter = "";
                    RecName = String.Format("_R{0}.Location", secNum);
                    if (OldReportSource.ContainsName(RecName)) { Location = OldReportSource.GetRecByName(RecName).Value; }
                    RecName = String.Format("_R{0}.Parameter", secNum);
                    if (OldReportSource.ContainsName(RecName)) { Parameter = OldReportSource.GetRecByName(RecName).Value; }
                    FLP FLPEx = new FLP();

                    // The required parts depend on the inherited ListType. Parameter lists need
                    // only the facility, Location lists need facility and location, and all others
                    // need all three. When a required part is missing, the FLP stays empty.
                    switch (ListType)
                    {
                        case ReportListType.Parameter:
                            if (!String.IsNullOrEmpty(Facility))
                            {
                                FLPEx = new FLP(Facility, "", "");
                            }    // single param reports only have a facility
                            break;
                        case ReportListType.Location:
                            if (!String.IsNullOrEmpty(Facility) && !String.IsNullOrEmpty(Location))
                            {
                                FLPEx = new FLP(Facility, Location, "");
                            }   // multi param reports will have a facility and a location
                            break;
                        default:
                            if (!String.IsNullOrEmpty(Facility) && !String.IsNullOrEmpty(Location) && !String.IsNullOrEmpty(Parameter))
                            {

                                FLPEx = new FLP(Facility, Location, Parameter);
                            }
                            break;
                    }

                    // The node is built from the defaults just converted above and is filled in
                    // before it is appended at the end of the loop.
                    var Node = CreateNewFLPNode(FLPEx);

                    // The old parameter caption record tR{n}.Parameter becomes the section Header,
                    // while the _R{n}.Parameter record was used for the FLP.
                    var HeaderNode = Node.SelectSingleNode("Header");
                    RecName = String.Format("tR{0}.Parameter", secNum);
                    if (HeaderNode != null && OldReportSource.ContainsName(RecName)) { HeaderNode.InnerText = OldReportSource.GetRecByName(RecName).Value; }

                    XmlNode ParameterCodeNode = Node.SelectSingleNode("ParameterCode");
                    RecName = String.Format("tR{0}.STORET", secNum);
                    if (ParameterCodeNode != null && OldReportSource.ContainsName(RecName)) { ParameterCodeNode.InnerText = OldReportSource.GetRecByName(RecName).Value; }

                    XmlNode MonitoringLocationCodeNode = Node.SelectSingleNode("MonitoringLocationCode");
                    RecName = String.Format("tR{0}.MLCode", secNum);
                    if (MonitoringLocationCodeNode != null && OldReportSource.ContainsName(RecName)) { MonitoringLocationCodeNode.InnerText = OldReportSource.GetRecByName(RecName).Value; }

                    XmlNode ParameterNODICodeNode = Node.SelectSingleNode("ParameterNODICode");
                    RecName = String.Format("tR{0}.NODICode", secNum);
                    if (ParameterNODICodeNode != null && OldReportSource.ContainsName(RecName)) { ParameterNODICodeNode.InnerText = OldReportSource.GetRecByName(RecName).Value; }

                    XmlNode SeasonCodeAutoNode = Node.SelectSingleNode("SeasonCodeAuto");
                    RecName = String.Format("_R{0}.SeasCodeAuto", secNum);
                    if (SeasonCodeAutoNode != null && OldReportSource.ContainsName(RecName)) { SeasonCodeAutoNode.InnerText = OldReportSource.GetRecByName(RecName).Value; }

                    XmlNode SeasonCodeNode = Node.SelectSingleNode("SeasonCode");
                    RecName = String.Format("_R{0}.SeasCodeCalc", secNum);
                    // Only digits are kept from the old season code, and an empty old value
                    // becomes "0", which GetExportData writes as season_num.
                    if (SeasonCodeNode != null && OldReportSource.ContainsName(RecName))
                    {
                        string oldSeasonCode = OldReportSource.GetRecByName(RecName).Value;
                        if (!string.IsNullOrEmpty(oldSeasonCode))
                        {
                            SeasonCodeNode.InnerText = oldSeasonCode.RemoveAllExcept("0123456789".ToCharArray());
                        }
                        else
                        {
                            SeasonCodeNode.InnerText = "0";
                        }
                    }

                    TempNode = Node.SelectSingleNode("FreqType");

                    XmlNode FreqSampleNode = TempNode.SelectSingleNode("FreqSample");
                    RecName = String.Format("tR{0}.Freq", secNum);
                    if (FreqSampleNode != null && OldReportSource.ContainsName(RecName))
                    {
                        string newFreqSample = OldReportSource.GetRecByName(RecName).Value;
                        // The old DataCount placeholder for this section number becomes "~". For
                        // section 3, "%%tR3.DataCount%%" is replaced, and GetFields later swaps
                        // the "~" for the current sample count.
                        newFreqSample = newFreqSample.Replace(String.Format("%%tR{0}.DataCount%%", secNum), "~");
                        FreqSampleNode.InnerText = newFreqSample;
                    }

                    XmlNode TypeSampleNode = TempNode.SelectSingleNode("TypeSample");
                    RecName = String.Format("tR{0}.Type", secNum);
                    if (TypeSampleNode != null && OldReportSource.ContainsName(RecName)) { TypeSampleNode.InnerText = OldReportSource.GetRecByName(RecName).Value; }

                    XmlNode FreqPermitNode = TempNode.SelectSingleNode("FreqPermit");
                    RecName = String.Format("tR{0}.PermitFreq", secNum);
                    if (FreqPermitNode != null && OldReportSource.ContainsName(RecName)) { FreqPermitNode.InnerText = OldReportSource.GetRecByName(RecName).Value; }

                    XmlNode TypePermitNode = TempNode.SelectSingleNode("TypePermit");
                    RecName = String.Format("tR{0}.PermitType", secNum);
                    if (TypePermitNode != null && OldReportSource.ContainsName(RecName)) { TypePermitNode.InnerText = OldReportSource.GetRecByName(RecName).Value; }

                    XmlNode TypeElecSampleNode = TempNode.SelectSingleNode("TypeElecSample");
                    RecName = String.Format("tR{0}.TypeCd", secNum);
                    if (TypeElecSampleNode != null && OldReportSource.ContainsName(RecName)) { TypeElecSampleNode.InnerText = OldReportSource.GetRecByName(RecName).Value; }

                    XmlNode TypeElecPermitNode = TempNode.SelectSingleNode("TypeElecPermit");
                    RecName = String.Format("tR{0}.PermTypeCd", secNum);
                    if (TypeElecPermitNode != null && OldReportSource.ContainsName(RecName)) { TypeElecPermitNode.InnerText = OldReportSource.GetRecByName(RecName).Value; }

                    // Old columns 1 and 2 map to Loading1 and Loading2, and columns 3 to 5 map to
                    // Concentration1 to Concentration3 (strNum minus 2).
                    for (int strNum = 1; strNum < 6; strNum++)
                    {
                        if (strNum < 3)
                        {
                            TempNode = Node.SelectSingleNode(string.Format("Loading{0}", strNum));
                        }
                        else
                        {
                            TempNode = Node.SelectSingleNode(string.Format("Concentration{0}", strNum - 2));
                        }

                        // Formula
                        int oldFormulaIndex;
                        RecName = String.Format("_R{0}.C{1}.SampleIndex", secNum, strNum);
                        // A positive old index selects a named formula from ReportFormulaNames,
                        // counting from 1: index 1 picks entry 0. An index of 0 or less means the
                        // old Sample record holds the formula text itself. An index that does not
                        // parse leaves the formula unchanged.
                        if (OldReportSource.ContainsName(RecName) && int.TryParse(OldReportSource.GetRecByName(RecName).Value, out oldFormulaIndex))
                        {
                            XmlNode FormulaNode = TempNode.SelectSingleNode("Formula");
                            if (oldFormulaIndex > 0)
                            {
                                if (FormulaNode != null)
                                {
                                    FormulaNode.InnerText = ZendeLia.ReportingFormula.ReportFormulaNames[oldFormulaIndex - 1];
                                }
                            }
                            else
                            {
                                RecName = String.Format("_R{0}.C{1}.Sample", secNum, strNum);
                                if (OldReportSource.ContainsName(RecName) && FormulaNode != null) { FormulaNode.InnerText = OldReportSource.GetRecByName(RecName).Value; }
                            }
                        }

                        // Calc Type
                        if (strNum < 3)
                        {
                            XmlNode CalcTypeNode = TempNode.SelectSingleNode("CalcType");
                            RecName = String.Format("_R{0}.C{1}.Type", secNum, strNum);
                            if (CalcTypeNode != null && OldReportSource.ContainsName(RecName)) { CalcTypeNode.InnerText = OldReportSource.GetRecByName(RecName).Value; }
                        }

                        // Decimal
                        XmlNode DecimalNode = TempNode.SelectSingleNode("Decimal");
                        // Only digits are kept from the old format text, so a value such as "x2"
                        // becomes "2", and an empty old value becomes "0". GetFields parses the
                        // result as the column's decimal places.
                        RecName = String.Format("_R{0}.C{1}.Format", secNum, strNum);
                        if (DecimalNode != null && OldReportSource.ContainsName(RecName))
                        {
                            string oldDecimal = OldReportSource.GetRecByName(RecName).Value;
                            if (!string.IsNullOrEmpty(oldDecimal))
                            {
                                DecimalNode.InnerText = oldDecimal.RemoveAllExcept("0123456789".ToCharArray());
                            }
                            else
                            {
                                DecimalNode.InnerText = "0";
                            }
                        }

                        // Non Numeric
                        XmlNode NonNumericNode = TempNode.SelectSingleNode("NonNumericCode");
                        RecName = String.Format("_R{0}.C{1}.NNCode", secNum, strNum);
                        if (NonNumericNode != null && OldReportSource.ContainsName(RecName)) { NonNumericNode.InnerText = OldReportSource.GetRecByName(RecName).Value; }

                        // Permit Value
                        XmlNode PermitNode = TempNode.SelectSingleNode("Permit");
                        RecName = String.Format("tR{0}.C{1}.Permit", secNum, strNum);
                        if (PermitNode != null && OldReportSource.ContainsName(RecName)) { PermitNode.InnerText = OldReportSource.GetRecByName(RecName).Value; }

                        XmlNode PermitTextNode = TempNode.SelectSingleNode("PermitText");
                        RecName = String.Format("tR{0}.C{1}.PermitText", secNum, strNum);
                        if (PermitTextNode != null && OldReportSource.ContainsName(RecName)) { PermitTextNode.InnerText = OldReportSource.GetRecByName(RecName).Value; }

                        // No-Data Text
                        XmlNode NoDataTextNode = TempNode.SelectSingleNode("NoDataText");
                        // The old AltText1, AltLT and AltText2 records become NoDataText, LessThan
                        // and LessThanText. GetFields publishes them again under those old Alt
                        // field names.
                        RecName = String.Format("_R{0}.C{1}.AltText1", secNum, strNum);
                        if (NoDataTextNode != null && OldReportSource.ContainsName(RecName)) { NoDataTextNode.InnerText = OldReportSource.GetRecByName(RecName).Value; }

                        // Less Than Indicator
                        XmlNode LessThanNode = TempNode.SelectSingleNode("LessThan");
                        RecName = String.Format("_R{0}.C{1}.AltLT", secNum, strNum);
                        if (LessThanNode != null && OldReportSource.ContainsName(RecName)) { LessThanNode.InnerText = OldReportSource.GetRecByName(RecName).Value; }

                        // Less Than Text
                        XmlNode LessThanTextNode = TempNode.SelectSingleNode("LessThanText");
                        RecName = String.Format("_R{0}.C{1}.AltText2", secNum, strNum);
                        if (LessThanTextNode != null && OldReportSource.ContainsName(RecName)) { LessThanTextNode.InnerText = OldReportSource.GetRecByName(RecName).Value; }

                        // Sample NODI Code
                        XmlNode SampleNODICodeNode = TempNode.SelectSingleNode("SampleNODICode");
                        RecName = String.Format("tR{0}.C{1}.NODICode", secNum, strNum);
                        if (SampleNODICodeNode != null && OldReportSource.ContainsName(RecName)) { SampleNODICodeNode.InnerText = OldReportSource.GetRecByName(RecName).Value; }

                        // Units for Loading 1 and 2
                        if (strNum < 3)
                        {
                            TempNode = Node.SelectSingleNode(string.Format("Units{0}", strNum));

                            // Sample Units
                            XmlNode UnitsSampleNode = TempNode.SelectSingleNode("UnitsSample");
                            RecName = String.Format("tR{0}.Units{1}", secNum, strNum);
                            if (UnitsSampleNode != null && OldReportSource.ContainsName(RecName)) { UnitsSampleNode.InnerText = OldReportSource.GetRecByName(RecName).Value; }

                            // Permit Units
                            XmlNode UnitsPermitNode = TempNode.SelectSingleNode("UnitsPermit");
                            RecName = String.Format("tR{0}.Units{1}Text", secNum, strNum);
                            if (UnitsPermitNode != null && OldReportSource.ContainsName(RecName)) { UnitsPermitNode.InnerText = OldReportSource.GetRecByName(RecName).Value; }

                            // Sample / Permit Code
                            XmlNode UnitsCodeNode = TempNode.SelectSingleNode("UnitsCode");
                            RecName = String.Format("tR{0}.Units{1}Code", secNum, strNum);
                            if (UnitsCodeNode != null && OldReportSource.ContainsName(RecName)) { UnitsCodeNode.InnerText = OldReportSource.GetRecByName(RecName).Value; }
                        }
                    }

                    // Appended only after every field has been copied, so a section never appears
                    // half-filled in the document.
                    SectionsNode.AppendChild(Node);
                }
            }

            // Comments
            XmlNode CommentsNode = ReportSource.SelectSingleNode("CyvaRix/Data/Comments");
            // The old tRemark record becomes the single Comment, published by GetVariables as the
            // Comment variable.
            if (CommentsNode != null)
            {
                XmlNode CommentNode = CommentsNode.SelectSingleNode("Comment");
                if (CommentNode != null)
                {
                    if (OldReportSource.ContainsName("tRemark"))
                    {
                        CommentNode.InnerText = OldReportSource.GetRecByName("tRemark").Value;
                    }
                }
            }

            // done!
            return RetVal;
        }

        /// <summary>
        /// Returns two new forms built over the same map, in a fixed order. Their number must match
        /// VerifyFormsCount.
        /// </summary>
        public override List<Form> GetVerifyForms(ReportMap Map)
        {
            return new List<Form>
            {
                new frmVerifyExceptions(Map),
                new frmVerifyComments(Map)
            };
        }
        #endregion
    }
}
#endregion
