/*
 * Defines a list-style report type whose settings live in an XML document with a Properties part
 * and a Data part, where Data/Sections holds one Section element per printed row.
 * GetNewReportSource builds the empty document, CreateNewFLPNode builds one Section for a
 * facility, location and parameter, and ConvertReport fills both from legacy name/value records.
 * At print time GetReportMap calls GetVariables once for the header values and GetFields once per
 * Section. GetFields evaluates five value columns per row through ZendeLia.dataFormula, swaps in
 * no-data and less-than texts, and counts permit exceedances. DesignReport feeds the same
 * variables and one sample row into the combit.ListLabel20 designer, and the dialog list,
 * navigation regions and tooltips all share the same page-name keys.
 */
using ZendeLia.SharedResources;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
    /// <summary>
    /// Report definition hooked into ZendeLia.baseReport purely through overrides. All per-report
    /// content comes from the inherited ReportSource document, and every data method reads it by
    /// fixed XPath paths. The element names created in GetNewReportSource and CreateNewFLPNode must
    /// therefore stay in step with the paths read in GetVariables, GetFields and ConvertReport, or
    /// reads return null.
    /// </summary>
    public class rpt3320DMR : ZendeLia.baseReport
    {
        public override string ReportState
        {
            get { return ""; }
        }

        /// <summary>
        /// The description is reused in two places: GetNewReportSource writes it into
        /// Properties/ReportType, and DesignReport puts it in the designer window title. Changing
        /// it alters both.
        /// </summary>
        public override string ReportDesc
        {
            get
            {
                return "Standard 3320 DMR";
            }
        }

        public override string ReportGroup
        {
            get { return ""; }
        }

        /// <summary>
        /// Written verbatim into Properties/Editor of every document built by GetNewReportSource.
        /// </summary>
        public override string ReportEditor
        {
            get { return "rpt3320DMR.dll"; }
        }

        public override Object ReportType
        {
            get { return ZendeLia.ReportTypeWastewater.Standard3320DMR; }
        }

        /// <summary>
        /// Stored as text ("2500") in Properties/ReleaseNumber when GetNewReportSource builds a new
        /// document.
        /// </summary>
        public override int ReleaseNum
        {
            get { return 2500; }
        }

        public override bool IsCustom
        {
            get { return false; }
        }

        public override bool IsListStyle
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// The rectangles returned by GetNavigationRegions use x coordinates from 1 to 399, which
        /// fit the width of this 400 by 300 navigation image.
        /// </summary>
        public override Size NavImageSize
        {
            get
            {
                return new Size(400, 300);
            }
        }

        public override byte[] GuidanceResource
        {
            get
            {
                return global::CyvaRix.Properties.Resources.Guidance;
            }
        }

        public override Image NavImageResource
        {
            get
            {
                return global::CyvaRix.Properties.Resources.NavImage;
            }
        }

        /// <summary>
        /// Must equal the number of forms that GetVerifyForms returns, which is currently two.
        /// Change both together.
        /// </summary>
        public override int VerifyFormsCount
        {
            get
            {
                return 2;
            }
        }

        public rpt3320DMR()
        {
        }

        /// <summary>
        /// Forwards the flag unchanged to the base constructor. This class adds no state of its
        /// own.
        /// </summary>
        public rpt3320DMR(bool InitListLabel) : base(InitListLabel)
        {
        }

        /// <summary>
        /// Each dialog's class name is also a key in GetNavigationRegions and a case in GetToolTip.
        /// A dialog added here needs an entry in both places, or it gets no clickable image area
        /// and its tooltip falls back to the raw page name.
        /// </summary>
        public override List<Object> GetSetupDialogs()
        {
            return new List<object>()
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
        }

        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            // Shifts every rectangle down by 50 units. For example, the comments band written as y
            // 265 to 287 actually spans 315 to 337. Every region adds this value, so moving the
            // whole image content vertically needs only this one number changed.
            int yOffset = 50;
            // Keys are the dialog class names from GetSetupDialogs. Dictionary.Add throws
            // ArgumentException on a repeated key, so each page may be added only once, with all
            // of its areas inside one array.
            Dictionary<string, Rectangle[]> regions = new Dictionary<string, Rectangle[]>();

            // Three separate areas open the General Information page: the page-name block at the
            // top left, the agency block to its right, and the small page-number box near the
            // bottom right.
            regions.Add("frmGeneralInformation", new Rectangle[]{
				//Page Name
				RectangleFromPoints(new Point(16,1+yOffset), new Point(162,52+yOffset)),
                //Regulatory Agency Name and Address
                RectangleFromPoints(new Point(162,1+yOffset), new Point(385,32+yOffset)),
                //Page #
                RectangleFromPoints(new Point(350,281+yOffset), new Point(385,299+yOffset))
            });

            // The permittee strip sits beside the agency block. The two further boxes share the
            // band y 236 to 264, one at the left edge and one at x 302 to 346, so both lead to the
            // same Reporting page.
            regions.Add("frmReporting", new Rectangle[]{
                //Permittee Name
                RectangleFromPoints(new Point(162,32+yOffset), new Point(385, 52+yOffset)),
                //Type of Discharge? && Period Months
                RectangleFromPoints(new Point(16,236+yOffset), new Point(103,264+yOffset)), RectangleFromPoints(new Point(302,236+yOffset), new Point(346,264+yOffset))
            });

            // The row-definition column spans x 16 to 86 over the full row band. The value and
            // unit columns after it start lower, at y 62, and sit edge to edge on x. For example,
            // Loading1 ends at 152 where Loading2 begins, so each x position falls in at most one
            // column region.
            regions.Add("frmRowSetup", new Rectangle[]{
				//Row 1 Del/Ins Column 1
				RectangleFromPoints(new Point(16,52+yOffset), new Point(86,235+yOffset))
            });

            regions.Add("frmLoading1", new Rectangle[]{
				//Row 1 Loading 1
				RectangleFromPoints(new Point(118,62+yOffset), new Point(152,235+yOffset))
            });

            regions.Add("frmLoading2", new Rectangle[]{
				//Row 1 Loading 2
				RectangleFromPoints(new Point(152,62+yOffset), new Point(187,235+yOffset))
            });

            regions.Add("frmUnits1", new Rectangle[]{
				//Row 1 Units 1
				RectangleFromPoints(new Point(188,62+yOffset), new Point(208,235+yOffset))
            });

            regions.Add("frmConcentration1", new Rectangle[]{
				//Row 1 Concentration 1
				RectangleFromPoints(new Point(209,62+yOffset), new Point(243,235+yOffset))
            });

            regions.Add("frmConcentration2", new Rectangle[]{
				//Row 1 Concentration 2
				RectangleFromPoints(new Point(243,62+yOffset), new Point(278,235+yOffset))
            });

            regions.Add("frmConcentration3", new Rectangle[]{
				//Row 1 Concentration 3
				RectangleFromPoints(new Point(278,62+yOffset), new Point(315,235+yOffset))
            });

            regions.Add("frmUnits2", new Rectangle[]{
				//Row 1 Units 2
				RectangleFromPoints(new Point(315,62+yOffset), new Point(335,235+yOffset))
            });

            // Frequency and type starts at y 52 like the row-definition column, not at 62 like the
            // value columns.
            regions.Add("frmFreqType", new Rectangle[]{
				//Row 1 Frequency and Type
				RectangleFromPoints(new Point(346,52+yOffset), new Point(385,235+yOffset))
            });

            regions.Add("frmComments", new Rectangle[]{
				//Comments
				RectangleFromPoints(new Point(16,265+yOffset), new Point(350,287+yOffset))
            });

            // Covers the whole image, so it overlaps every other region. Any point outside the
            // specific areas still belongs to the General Properties page.
            regions.Add("frmGeneralProperties", new Rectangle[]{
				//All
				RectangleFromPoints(new Point(1,1+yOffset), new Point(399,299+yOffset))
            });

            return regions;
        }

        /// <summary>
        /// Turns a page key into a display label. Because ret starts as PageName, an unknown key is
        /// returned unchanged rather than as an empty string.
        /// </summary>
        public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
        {
            string ret = PageName;
            switch (PageName)
            {
                case ("frmGeneralProperties"):
                    ret = "General Properties";
                    break;
                case ("frmGeneralInformation"):
                    ret = "General Information";
                    break;
                case ("frmReporting"):
                    ret = "Reporting";
                    break;

                // The loading and concentration pages are labelled by position, Value Column 1 to
                // 5. This matches the C1 to C5 field prefixes in GetFields: Loading1 and Loading2
                // are columns 1 and 2, and Concentration1 to 3 are columns 3 to 5.
                case ("frmRowSetup"):
                    ret = "F:L:P Definition";
                    break;
                case ("frmLoading1"):
                    ret = "Value Column 1";
                    break;
                case ("frmLoading2"):
                    ret = "Value Column 2";
                    break;
                case ("frmUnits1"):
                    ret = "Units Column 1";
                    break;
                case ("frmConcentration1"):
                    ret = "Value Column 3";
                    break;
                case ("frmConcentration2"):
                    ret = "Value Column 4";
                    break;
                case ("frmConcentration3"):
                    ret = "Value Column 5";
                    break;
                case ("frmUnits2"):
                    ret = "Units Column 2";
                    break;
                case ("frmFreqType"):
                    ret = "Reporting Frequency and Type";
                    break;
                case ("frmComments"):
                    ret = "Comments";
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Builds a blank document rooted at CyvaRix, with Properties for identity and Data for
        /// content. GetVariables reads every Data element it needs via
        /// SelectSingleNode(...).InnerText with no null check. Each element created here must keep
        /// its name and position, or printing a freshly created report throws
        /// NullReferenceException.
        /// </summary>
        public override XmlDocument GetNewReportSource()
        {
            XmlDocument newReportSource = new XmlDocument();
            XmlNode _CyvaRixNode = newReportSource.CreateElement("CyvaRix");

            XmlNode _tmpPropertiesNode = newReportSource.CreateElement("Properties");
            XmlNode _tmpTypeNode = newReportSource.CreateElement("ReportType");
            _tmpTypeNode.InnerText = this.ReportDesc;
            _tmpPropertiesNode.AppendChild(_tmpTypeNode);
            _tmpTypeNode = newReportSource.CreateElement("ReleaseNumber");
            _tmpTypeNode.InnerText = this.ReleaseNum.ToString();
            _tmpPropertiesNode.AppendChild(_tmpTypeNode);
            _tmpTypeNode = newReportSource.CreateElement("Editor");
            _tmpTypeNode.InnerText = this.ReportEditor;
            _tmpPropertiesNode.AppendChild(_tmpTypeNode);
            _tmpTypeNode = newReportSource.CreateElement("Template");
            _tmpTypeNode.InnerText = "rpt3320DMR.lst";
            _tmpPropertiesNode.AppendChild(_tmpTypeNode);
            _CyvaRixNode.AppendChild(_tmpPropertiesNode);

            XmlNode _tmpDataNode = newReportSource.CreateElement("Data");
            XmlNode _tmpGeneralPropertiesNode = newReportSource.CreateElement("GeneralProperties");
            XmlNode _tmpLessThanNode = newReportSource.CreateElement("LessThanType");
            // Default less-than setting. GetFields passes this text to
            // ZendeLia.ReportHelpers.GetGenericMethod for the evaluation method. ConvertReport may
            // overwrite it with the legacy _LTType record.
            _tmpLessThanNode.InnerText = "0x0FFF0F3F";
            _tmpGeneralPropertiesNode.AppendChild(_tmpLessThanNode);
            XmlNode _tmpPageSizeNode = newReportSource.CreateElement("PageSizePercent");
            // The page size starts at 100 and both offsets at 0. ConvertReport replaces them with
            // the legacy tPercent, tOffsetX and tOffsetY records when those exist.
            _tmpPageSizeNode.InnerText = "100";
            _tmpGeneralPropertiesNode.AppendChild(_tmpPageSizeNode);
            XmlNode _tmpPageOffsetXNode = newReportSource.CreateElement("PageXOffset");
            _tmpPageOffsetXNode.InnerText = "0";
            _tmpGeneralPropertiesNode.AppendChild(_tmpPageOffsetXNode);
            XmlNode _tmpPageOffsetYNode = newReportSource.CreateElement("PageYOffset");
            _tmpPageOffsetYNode.InnerText = "0";
            _tmpGeneralPropertiesNode.AppendChild(_tmpPageOffsetYNode);

            // The three default-text elements start empty. GetVariables exposes them as the
            // variables DefaultTextSample, DefaultTextPermit and DefaultTextUnits.
            _tmpGeneralPropertiesNode.AppendChild(newReportSource.CreateElement("DefaultTextSample"));
            _tmpGeneralPropertiesNode.AppendChild(newReportSource.CreateElement("DefaultTextPermit"));
            _tmpGeneralPropertiesNode.AppendChild(newReportSource.CreateElement("DefaultTextUnits"));
            _tmpDataNode.AppendChild(_tmpGeneralPropertiesNode);

            XmlNode _tmpGeneralInfoNode = newReportSource.CreateElement("GeneralInformation");
            _tmpGeneralInfoNode.AppendChild(newReportSource.CreateElement("Name"));
            _tmpGeneralInfoNode.AppendChild(newReportSource.CreateElement("PermitNumber"));
            _tmpGeneralInfoNode.AppendChild(newReportSource.CreateElement("Address"));
            _tmpGeneralInfoNode.AppendChild(newReportSource.CreateElement("DischargeNumber"));
            _tmpGeneralInfoNode.AppendChild(newReportSource.CreateElement("FormTitle"));
            _tmpGeneralInfoNode.AppendChild(newReportSource.CreateElement("Facility"));
            _tmpGeneralInfoNode.AppendChild(newReportSource.CreateElement("Location"));
            _tmpGeneralInfoNode.AppendChild(newReportSource.CreateElement("Header"));
            _tmpGeneralInfoNode.AppendChild(newReportSource.CreateElement("Attention"));
            _tmpGeneralInfoNode.AppendChild(newReportSource.CreateElement("PageNumber"));
            _tmpDataNode.AppendChild(_tmpGeneralInfoNode);

            XmlNode _tmpReportingNode = newReportSource.CreateElement("Reporting");
            XmlNode _tmpNoDischargeNode = newReportSource.CreateElement("NoDischarge");
            // Starts as "0". GetVariables passes "1" only when the text is exactly "1" and
            // otherwise "0", so any other stored value prints as "0".
            _tmpNoDischargeNode.InnerText = "0";
            _tmpReportingNode.AppendChild(_tmpNoDischargeNode);
            XmlNode _tmpMonthsNode = newReportSource.CreateElement("Months");
            // Starts as "1". GetFields scales Months into a lookback only when it is above 1, so a
            // new report evaluates its formulas with a lookback of 0.
            _tmpMonthsNode.InnerText = "1";
            _tmpReportingNode.AppendChild(_tmpMonthsNode);
            _tmpReportingNode.AppendChild(newReportSource.CreateElement("NameTitleOfficer"));
            _tmpReportingNode.AppendChild(newReportSource.CreateElement("AreaCode"));
            _tmpReportingNode.AppendChild(newReportSource.CreateElement("Telephone"));
            _tmpDataNode.AppendChild(_tmpReportingNode);

            // Sections starts empty. GetReportMap still prints one row for an empty Sections list,
            // because it raises the row count to at least 1.
            _tmpDataNode.AppendChild(newReportSource.CreateElement("Sections"));

            XmlNode _tmpCommentsNode = newReportSource.CreateElement("Comments");
            // Only one Comment child is created, and GetVariables reads only the first match of
            // this path.
            _tmpCommentsNode.AppendChild(newReportSource.CreateElement("Comment"));
            _tmpDataNode.AppendChild(_tmpCommentsNode);

            _CyvaRixNode.AppendChild(_tmpDataNode);
            newReportSource.AppendChild(_CyvaRixNode);
            return newReportSource;
        }

        /// <summary>
        /// Builds a Section element for one FLP, using ReportSource as the owner document, but does
        /// not attach it. The caller must append it under Data/Sections, as ConvertReport does.
        /// Returns null when ReportSource or FLPToCreate is null, or when any step throws, so a
        /// null result means no section was made.
        /// </summary>
        public override XmlNode CreateNewFLPNode(ZendeLia.FLP FLPToCreate)
        {
            XmlNode _tmpSectionNode = null;
            if (this.ReportSource != null && FLPToCreate != null)
            {
                try
                {
                    string _tmpFacility = FLPToCreate.FacName;
                    string _tmpLocation = FLPToCreate.LocName;
                    string _tmpParameter = FLPToCreate.ParName;
                    string _tmpUnits = FLPToCreate.Units;
                    // The FLP's Decimal is copied as text into both Units1/Decimal and
                    // Units2/Decimal. GetFields later parses these into the precision for columns
                    // 1–2 and 3–5 respectively.
                    int _tmpDecimals = FLPToCreate.Decimal;

                    _tmpSectionNode = this.ReportSource.CreateElement("Section");
                    XmlNode _tmpChildNode = null;
                    XmlNode _tmpValueNode = null;

                    _tmpChildNode = this.ReportSource.CreateElement("FacName");
                    _tmpChildNode.InnerText = _tmpFacility;
                    _tmpSectionNode.AppendChild(_tmpChildNode);

                    _tmpChildNode = this.ReportSource.CreateElement("LocName");
                    _tmpChildNode.InnerText = _tmpLocation;
                    _tmpSectionNode.AppendChild(_tmpChildNode);

                    _tmpChildNode = this.ReportSource.CreateElement("ParName");
                    _tmpChildNode.InnerText = _tmpParameter;
                    _tmpSectionNode.AppendChild(_tmpChildNode);

                    // Header starts empty. ConvertReport fills it from the legacy tR{i}.Parameter
                    // record, and GetFields prints it as the Header field.
                    _tmpSectionNode.AppendChild(this.ReportSource.CreateElement("Header"));

                    // Creates Loading1 and Loading2 with identical children. Only these two get
                    // CalcType. GetFields reads CalcType only for the first two columns, and
                    // ConvertReport writes it only for columns j < 3.
                    for (int i = 1; i <= 2; i++)
                    {
                        _tmpChildNode = this.ReportSource.CreateElement(String.Format("Loading{0}", i));

                        _tmpChildNode.AppendChild(this.ReportSource.CreateElement("Formula"));
                        _tmpChildNode.AppendChild(this.ReportSource.CreateElement("CalcType"));
                        _tmpChildNode.AppendChild(this.ReportSource.CreateElement("Permit"));
                        _tmpChildNode.AppendChild(this.ReportSource.CreateElement("PermitText"));
                        _tmpChildNode.AppendChild(this.ReportSource.CreateElement("NoDataText"));
                        _tmpChildNode.AppendChild(this.ReportSource.CreateElement("LessThan"));

                        _tmpChildNode.AppendChild(this.ReportSource.CreateElement("LessThanText"));

                        _tmpSectionNode.AppendChild(_tmpChildNode);
                    }
                    _tmpChildNode = this.ReportSource.CreateElement("Units1");

                    _tmpValueNode = this.ReportSource.CreateElement("Units");
                    // Picks the first entry of ReportDMRUnitsCombo for which
                    // ZendeLia.StringEx.ContainsInsensitive(entry, FLP units) is true. The break
                    // keeps the earliest match. If nothing matches, Units stays empty.
                    foreach (var unitText in ZendeLia.ReportingFormula.ReportDMRUnitsCombo)
                    {
                        if (ZendeLia.StringEx.ContainsInsensitive(unitText, _tmpUnits))
                        {
                            _tmpValueNode.InnerText = unitText;
                            break;
                        }
                    }
                    _tmpChildNode.AppendChild(_tmpValueNode);

                    _tmpValueNode = this.ReportSource.CreateElement("Decimal");
                    _tmpValueNode.InnerText = _tmpDecimals.ToString();
                    _tmpChildNode.AppendChild(_tmpValueNode);

                    _tmpSectionNode.AppendChild(_tmpChildNode);

                    // Concentration1 to Concentration3 get the same children as the loadings,
                    // minus CalcType. They are the C3, C4 and C5 columns in GetFields.
                    for (int i = 1; i <= 3; i++)
                    {
                        _tmpChildNode = this.ReportSource.CreateElement(String.Format("Concentration{0}", i));

                        _tmpChildNode.AppendChild(this.ReportSource.CreateElement("Formula"));
                        _tmpChildNode.AppendChild(this.ReportSource.CreateElement("Permit"));
                        _tmpChildNode.AppendChild(this.ReportSource.CreateElement("PermitText"));
                        _tmpChildNode.AppendChild(this.ReportSource.CreateElement("NoDataText"));
                        _tmpChildNode.AppendChild(this.ReportSource.CreateElement("LessThan"));

                        _tmpChildNode.AppendChild(this.ReportSource.CreateElement("LessThanText"));

                        _tmpSectionNode.AppendChild(_tmpChildNode);
                    }

                    // FreqSample may contain a "~" placeholder. GetFields replaces it with the
                    // evaluated data count when building the Freq field.
                    _tmpChildNode = this.ReportSource.CreateElement("FreqType");

                    _tmpChildNode.AppendChild(this.ReportSource.CreateElement("FreqSample"));
                    _tmpChildNode.AppendChild(this.ReportSource.CreateElement("FreqPermit"));
                    _tmpChildNode.AppendChild(this.ReportSource.CreateElement("TypeSample"));
                    _tmpChildNode.AppendChild(this.ReportSource.CreateElement("TypePermit"));

                    _tmpSectionNode.AppendChild(_tmpChildNode);

                    _tmpChildNode = this.ReportSource.CreateElement("Units2");

                    _tmpValueNode = this.ReportSource.CreateElement("Units");
                    // Repeats the Units1 lookup with the same FLP units and decimals, so both unit
                    // columns start identical until edited or overwritten by ConvertReport.
                    foreach (var unitText in ZendeLia.ReportingFormula.ReportDMRUnitsCombo)
                    {
                        if (ZendeLia.StringEx.ContainsInsensitive(unitText, _tmpUnits))
                        {
                            _tmpValueNode.InnerText = unitText;
                            break;
                        }
                    }
                    _tmpChildNode.AppendChild(_tmpValueNode);

                    _tmpValueNode = this.ReportSource.CreateElement("Decimal");
                    _tmpValueNode.InnerText = _tmpDecimals.ToString();
                    _tmpChildNode.AppendChild(_tmpValueNode);

                    _tmpSectionNode.AppendChild(_tmpChildNode);
                }
                catch
                {
                    // Any exception drops the partly built section and reports failure as null
                    // rather than propagating.
                    return null;
                }
            }

            return _tmpSectionNode;
        }

        /// <summary>
        /// Opens the layout designer for this report's template, using variables for the current
        /// month and the field set of the first Section as sample data. It does nothing when
        /// ReportSource is null. A missing template is logged and shown as an error instead of
        /// opening the designer.
        /// </summary>
        public override void DesignReport(IntPtr WindowHandle)
        {
            if (!(this.ReportSource == null))
            {
                // The template is expected in an "lst" folder beside the executable, named by
                // GetTemplate(). For example, an executable in X\App resolves to
                // X\App\lst\<template name>.
                string _tmpTemplate = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), this.GetTemplate());

                if (File.Exists(_tmpTemplate))
                {
                    try
                    {
                        // The wait cursor is set before the slow setup. It is reset on the success
                        // path and again in the catch, so it never stays on after the designer
                        // closes or fails.
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;

                        // The variables use the first of the current month as ReportDate and today
                        // as PrintDate, matching what GetReportMap uses when it receives default
                        // dates.
                        ZendeLia.LLDataItemCollection _virVariables = this.GetVariables(ZendeLia.DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
                        AddVariablesToLL(_virVariables, LL);

                        // Position 0 selects the first Section. With no sections, GetFields sees a
                        // null row and builds its fields from empty names.
                        AddFieldsToLL(this.GetFields(ZendeLia.DateTimeEx.FirstOfMonth(DateTime.Today), 0), LL);

                        ((combit.ListLabel20.ListLabel)LL).Core.LlDefineLayout(WindowHandle, String.Format("Operator10® Reporting - {0}", this.ReportDesc), combit.ListLabel20.LlProject.List, _tmpTemplate);
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                    catch (Exception ex)
                    {
                        // Restores the cursor first, so the error dialog below is shown with a
                        // normal cursor.
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;

                        // A user-aborted designer session also calls LlPrintAbort on the cast
                        // ListLabel instance before leaving.
                        if (ex is combit.ListLabel20.LL_User_Aborted_Exception)
                        {
                            ((combit.ListLabel20.ListLabel)LL).Core.LlPrintAbort();
                        }
                        // User abort, license violation and EntryPointNotFoundException end
                        // silently, with no dialog and no log entry. Every other exception is
                        // shown through ZendeLia.ErrorHandler.
                        if (!(ex is combit.ListLabel20.LL_User_Aborted_Exception || ex is combit.ListLabel20.LL_LicenseViolation_Exception || ex is EntryPointNotFoundException))
                        {
                            // The template path in the message is shown with forward slashes in
                            // place of backslashes.
                            ZendeLia.ErrorHandler.Show(String.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, _tmpTemplate.Replace('\\', '/')), ex);
                        }
                    }
                    finally
                    {
                        // Runs whether the designer succeeded or failed. It removes files that
                        // share the template's base name with the extensions .~lst, .lsp, .lsv and
                        // .ll. File.Delete does not throw for an absent file, so each call
                        // tolerates files that were never created.
                        File.Delete(Path.ChangeExtension(_tmpTemplate, ".~lst"));
                        File.Delete(Path.ChangeExtension(_tmpTemplate, ".lsp"));
                        File.Delete(Path.ChangeExtension(_tmpTemplate, ".lsv"));
                        File.Delete(Path.ChangeExtension(_tmpTemplate, ".ll"));
                    }
                }
                else
                {
                    // The log line is the current time, a tab, then the message. The same path is
                    // then shown to the user in a dialog titled "Cannot Design Report".
                    ZendeLia.ErrorHandler.WriteError(String.Format("{0}\tCannot design report, template file not found: {1}", DateTime.Now, _tmpTemplate));
                    ZendeLia.ErrorHandler.Show(String.Format("Cannot find the template file: {0}", _tmpTemplate), "Cannot Design Report", null);
                }
            }
        }

        /// <summary>
        /// Builds the print map: the template path, one set of variables, and one fields row per
        /// Section in document order. With a null ReportSource, the map is returned empty apart
        /// from its name.
        /// </summary>
        public override ZendeLia.ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            ZendeLia.ReportMap _map = new ZendeLia.ReportMap(ReportName);
            if (!(ReportSource == null))
            {
                // default(DateTime) means no report date was supplied, so the first of the current
                // month is used. Any supplied date is moved back to the first of its own month; a
                // date on the 17th becomes the 1st of that month.
                ReportDate = ReportDate == default(DateTime) ? ZendeLia.DateTimeEx.FirstOfMonth(DateTime.Today) : ZendeLia.DateTimeEx.FirstOfMonth(ReportDate);
                // An unset print date becomes today. A supplied one is kept as is, with no
                // truncation.
                PrintDate = PrintDate == default(DateTime) ? DateTime.Today : PrintDate;
                try
                {
                    string _tmpTemplate = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), this.GetTemplate());
                    _map.SetLSTPath(_tmpTemplate);

                    _map.AddVariables(GetVariables(ReportDate, PrintDate));

                    int _tmpSectionCount = ReportSource.SelectNodes("CyvaRix/Data/Sections/Section").Count;

                    // At least one row is always produced. With an empty Sections list,
                    // GetFields(…, 0) sees a null row and returns empty field values, which keeps
                    // the row layout intact.
                    if (_tmpSectionCount < 1)
                    {
                        _tmpSectionCount = 1;
                    }

                    for (int i = 0; i < _tmpSectionCount; i++)
                    {
                        // Rows are added in the same node order that GetFields selects with its
                        // own Section query, so the index i picks the matching Section.
                        _map.AddFieldsRow(this.GetFields(ReportDate, i));
                    }

                    _map.FillToFooter = true;
                }
                catch (Exception ex)
                {
                    // Failures are only logged. The caller still receives the map with whatever
                    // rows were added before the exception.
                    ZendeLia.ErrorHandler.WriteError(String.Format("Error in rpt3320DMR::GetReportMap() - {0}", ex.ToString()));
                }
            }

            return _map;
        }

        /// <summary>
        /// Exposes header values from fixed document paths. Several variable names differ from
        /// their element names: PermitNumber becomes PermitNum, DischargeNumber becomes
        /// DischargeNum, Header becomes FormHeader, Attention becomes Attn, PageNumber becomes
        /// NumPage, AreaCode becomes PhoneArea and Telephone becomes Phone. Each SelectSingleNode
        /// result is dereferenced directly, so a document lacking any of these elements throws
        /// NullReferenceException to the caller.
        /// </summary>
        public override ZendeLia.LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            ZendeLia.LLDataItemCollection _tmpVars = new ZendeLia.LLDataItemCollection(ZendeLia.LLDataItemCollectionType.Variables);

            // ToYYYYMMDDHHMM yields year, month, day, hour and minute digits. Substring(0, 8)
            // keeps only the year-month-day part, which matches the Date_YMD field type given
            // here.
            _tmpVars.Add(new ZendeLia.LLDataItem("ReportDate", ZendeLia.DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8), combit.ListLabel20.LlFieldType.Date_YMD));
            _tmpVars.Add(new ZendeLia.LLDataItem("PrintDate", ZendeLia.DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), combit.ListLabel20.LlFieldType.Date_YMD));

            _tmpVars.Add(new ZendeLia.LLDataItem("DefaultTextSample", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/DefaultTextSample").InnerText));
            _tmpVars.Add(new ZendeLia.LLDataItem("DefaultTextPermit", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/DefaultTextPermit").InnerText));
            _tmpVars.Add(new ZendeLia.LLDataItem("DefaultTextUnits", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/DefaultTextUnits").InnerText));

            _tmpVars.Add(new ZendeLia.LLDataItem("Name", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Name").InnerText));
            _tmpVars.Add(new ZendeLia.LLDataItem("PermitNum", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PermitNumber").InnerText));
            _tmpVars.Add(new ZendeLia.LLDataItem("Address", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Address").InnerText));
            _tmpVars.Add(new ZendeLia.LLDataItem("DischargeNum", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/DischargeNumber").InnerText));
            _tmpVars.Add(new ZendeLia.LLDataItem("Facility", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Facility").InnerText));
            _tmpVars.Add(new ZendeLia.LLDataItem("FormTitle", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/FormTitle").InnerText));

            _tmpVars.Add(new ZendeLia.LLDataItem("Location", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Location").InnerText));
            _tmpVars.Add(new ZendeLia.LLDataItem("FormHeader", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Header").InnerText));
            _tmpVars.Add(new ZendeLia.LLDataItem("Attn", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Attention").InnerText));
            // Typed Numeric, unlike the surrounding text variables. An empty or non-numeric
            // PageNumber is still passed through as text.
            _tmpVars.Add(new ZendeLia.LLDataItem("NumPage", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PageNumber").InnerText, combit.ListLabel20.LlFieldType.Numeric));

            string _tmpNoDischarge = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/NoDischarge").InnerText;

            // Normalised to exactly "1" or "0". For example, a stored "true" or " 1" becomes "0".
            _tmpVars.Add(new ZendeLia.LLDataItem("NoDischarge", _tmpNoDischarge.Equals("1") ? "1" : "0"));
            _tmpVars.Add(new ZendeLia.LLDataItem("Months", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/Months").InnerText));
            _tmpVars.Add(new ZendeLia.LLDataItem("NameTitle", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/NameTitleOfficer").InnerText));
            _tmpVars.Add(new ZendeLia.LLDataItem("PhoneArea", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/AreaCode").InnerText));
            _tmpVars.Add(new ZendeLia.LLDataItem("Phone", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/Telephone").InnerText));

            _tmpVars.Add(new ZendeLia.LLDataItem("Comment", ReportSource.SelectSingleNode("CyvaRix/Data/Comments/Comment").InnerText));

            //Rows contained in the loaded report
            _tmpVars.Add(new ZendeLia.LLDataItem("Sections", ReportSource.SelectNodes("//CyvaRix/Data/Sections/Section").Count.ToString(), combit.ListLabel20.LlFieldType.Numeric));

            return _tmpVars;
        }

        /// <summary>
        /// Produces the fields for the Section at Position. If ZendeLia.dataLP.IsValidLP rejects
        /// the row's names, every field is empty. Otherwise five value columns are evaluated with
        /// the same steps: C1 and C2 from Loading1 and Loading2, and C3 to C5 from Concentration1
        /// to 3. Ex sums permit exceedances across all five, and DataCount and Freq come from a
        /// count formula. Both branches add the same field names in the same order, so every row
        /// gives the layout an identical field set.
        /// </summary>
        public override ZendeLia.LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            ZendeLia.LLDataItemCollection _tmpFields = new ZendeLia.LLDataItemCollection(ZendeLia.LLDataItemCollectionType.Fields);

            XmlNodeList _rowNodes = ReportSource.SelectNodes("//CyvaRix/Data/Sections/Section");
            // With no sections the row is null. For a Position past the end, the XmlNodeList
            // indexer also returns null rather than throwing, so both cases fall to empty names.
            XmlNode _rowNode = _rowNodes.Count == 0 ? null : _rowNodes[Position];

            // Months is read only when a row exists. Otherwise the lookback text is empty and
            // parses to 0.
            string _tmpMonth = _rowNode == null ? String.Empty : ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/Months").InnerText;

            string _tmpFacName = _rowNode == null ? String.Empty : _rowNode.SelectSingleNode("FacName").InnerText;
            string _tmpLocName = _rowNode == null ? String.Empty : _rowNode.SelectSingleNode("LocName").InnerText;
            string _tmpParName = _rowNode == null ? String.Empty : _rowNode.SelectSingleNode("ParName").InnerText;

            #region fields

            // Rows with names that IsValidLP rejects get every field with an empty value. No
            // formula is evaluated for them.
            if (!ZendeLia.dataLP.IsValidLP(_tmpFacName, _tmpLocName, _tmpParName))
            {
                _tmpFields.Add(new ZendeLia.LLDataItem("FacName", ""));
                _tmpFields.Add(new ZendeLia.LLDataItem("LocName", ""));
                _tmpFields.Add(new ZendeLia.LLDataItem("ParName", ""));
                _tmpFields.Add(new ZendeLia.LLDataItem("Header", ""));

                _tmpFields.Add(new ZendeLia.LLDataItem("C1.AltText1", ""));
                _tmpFields.Add(new ZendeLia.LLDataItem("C1.AltLT", ""));
                _tmpFields.Add(new ZendeLia.LLDataItem("C1.AltText2", ""));
                _tmpFields.Add(new ZendeLia.LLDataItem("C1.Permit", ""));
                _tmpFields.Add(new ZendeLia.LLDataItem("C1.PermitText", ""));
                _tmpFields.Add(new ZendeLia.LLDataItem("C1.Sample", ""));

                _tmpFields.Add(new ZendeLia.LLDataItem("C2.AltText1", ""));
                _tmpFields.Add(new ZendeLia.LLDataItem("C2.AltLT", ""));
                _tmpFields.Add(new ZendeLia.LLDataItem("C2.AltText2", ""));
                _tmpFields.Add(new ZendeLia.LLDataItem("C2.Permit", ""));
                _tmpFields.Add(new ZendeLia.LLDataItem("C2.PermitText", ""));
                _tmpFields.Add(new ZendeLia.LLDataItem("C2.Sample", ""));

                _tmpFields.Add(new ZendeLia.LLDataItem("Units1", ""));

                _tmpFields.Add(new ZendeLia.LLDataItem("C3.AltText1", ""));
                _tmpFields.Add(new ZendeLia.LLDataItem("C3.AltLT", ""));
                _tmpFields.Add(new ZendeLia.LLDataItem("C3.AltText2", ""));
                _tmpFields.Add(new ZendeLia.LLDataItem("C3.Permit", ""));
                _tmpFields.Add(new ZendeLia.LLDataItem("C3.PermitText", ""));
                _tmpFields.Add(new ZendeLia.LLDataItem("C3.Sample", ""));

                _tmpFields.Add(new ZendeLia.LLDataItem("C4.AltText1", ""));
                _tmpFields.Add(new ZendeLia.LLDataItem("C4.AltLT", ""));
                _tmpFields.Add(new ZendeLia.LLDataItem("C4.AltText2", ""));
                _tmpFields.Add(new ZendeLia.LLDataItem("C4.Permit", ""));
                _tmpFields.Add(new ZendeLia.LLDataItem("C4.PermitText", ""));
                _tmpFields.Add(new ZendeLia.LLDataItem("C4.Sample", ""));

                _tmpFields.Add(new ZendeLia.LLDataItem("C5.AltText1", ""));
                _tmpFields.Add(new ZendeLia.LLDataItem("C5.AltLT", ""));
                _tmpFields.Add(new ZendeLia.LLDataItem("C5.AltText2", ""));
                _tmpFields.Add(new ZendeLia.LLDataItem("C5.Permit", ""));
                _tmpFields.Add(new ZendeLia.LLDataItem("C5.PermitText", ""));
                _tmpFields.Add(new ZendeLia.LLDataItem("C5.Sample", ""));

                _tmpFields.Add(new ZendeLia.LLDataItem("Units2", ""));

                _tmpFields.Add(new ZendeLia.LLDataItem("Ex", ""));

                _tmpFields.Add(new ZendeLia.LLDataItem("DataCount", ""));
                _tmpFields.Add(new ZendeLia.LLDataItem("Freq", ""));
                _tmpFields.Add(new ZendeLia.LLDataItem("Type", ""));

                _tmpFields.Add(new ZendeLia.LLDataItem("PermitFreq", ""));
                _tmpFields.Add(new ZendeLia.LLDataItem("PermitType", ""));
            }
            else
            {
                // Builds the lookback passed to every formula. Months is parsed, and values above
                // 1 are multiplied by 256, while 1, 0, negatives and unparsable text give 0. For
                // example, "3" gives 768, and "1" or "abc" gives 0.
                int _tmpLookback = 0;

                int.TryParse(_tmpMonth, out _tmpLookback);

                if (_tmpLookback > 1)
                {
                    _tmpLookback *= 256;
                }
                else
                {
                    _tmpLookback = 0;
                }

                _tmpFields.Add(new ZendeLia.LLDataItem("FacName", _tmpFacName));
                _tmpFields.Add(new ZendeLia.LLDataItem("LocName", _tmpLocName));
                _tmpFields.Add(new ZendeLia.LLDataItem("ParName", _tmpParName));

                // Precision for columns C1 and C2 comes from Units1/Decimal, and for C3 to C5 from
                // Units2/Decimal. An empty or non-numeric Decimal parses to 0 places.
                int _tmpU1Precision = 0;
                int _tmpU2Precision = 0;

                int.TryParse(_rowNode == null ? "0" : _rowNode.SelectSingleNode("Units1/Decimal").InnerText, out _tmpU1Precision);
                int.TryParse(_rowNode == null ? "0" : _rowNode.SelectSingleNode("Units2/Decimal").InnerText, out _tmpU2Precision);

                _tmpFields.Add(new ZendeLia.LLDataItem("Header", _rowNode == null ? String.Empty : _rowNode.SelectSingleNode("Header").InnerText));

                // On this path IsValidLP has already accepted the same names, so _tmpEx starts at
                // 0. Each column's exceedances are then added to it, and Ex prints empty only if
                // it remains blank.
                ZendeLia.TypedData _tmpEx = ZendeLia.TypedData.Blank;

                if (ZendeLia.dataLP.IsValidLP(_tmpFacName, _tmpLocName, _tmpParName))
                {
                    _tmpEx = new ZendeLia.TypedData(0d);
                }

                bool _LTisStr;

                // The LessThanType text selects the evaluation method used for the five column
                // samples and reports through _LTisStr whether less-than results are text. The
                // violation and count formulas below use GenericMethod.Default instead.
                ZendeLia.TypedData.GenericMethod _customMethod = ZendeLia.ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText, out _LTisStr);

                //C1 =====================

                string _customNDText = _rowNode == null ? String.Empty : _rowNode.SelectSingleNode("Loading1/NoDataText").InnerText;
                // NoDataText is both exported as AltText1 and reused as the printed sample when
                // the result is blank or no formula is set.
                _tmpFields.Add(new ZendeLia.LLDataItem("C1.AltText1", _customNDText));

                string _customLTText = _rowNode == null ? String.Empty : _rowNode.SelectSingleNode("Loading1/LessThan").InnerText;
                // LessThan is the threshold text. A sample that compares below TypedData(LessThan)
                // is printed as LessThanText instead of its value.
                _tmpFields.Add(new ZendeLia.LLDataItem("C1.AltLT", _customLTText));

                string _customLTText2 = _rowNode == null ? String.Empty : _rowNode.SelectSingleNode("Loading1/LessThanText").InnerText;
                _tmpFields.Add(new ZendeLia.LLDataItem("C1.AltText2", _customLTText2));

                // The raw permit text goes to the layout unchanged. A parsed copy follows for the
                // formulas and the exceedance check.
                string _tmpPermit = _rowNode == null ? String.Empty : _rowNode.SelectSingleNode("Loading1/Permit").InnerText;
                _tmpFields.Add(new ZendeLia.LLDataItem("C1.Permit", _tmpPermit));


                double _tmpPermitValue;
                // A permit that parses as a number is reformatted through double.ToString, so
                // "30.0" becomes "30". A non-numeric permit becomes null, which passes no permit
                // to GetFormula and skips the exceedance check. Parsing follows the current
                // culture.
                bool _tmpPermitIsValue = Double.TryParse(_tmpPermit, out _tmpPermitValue);

                if (_tmpPermitIsValue)
                {
                    _tmpPermit = _tmpPermitValue.ToString();
                }
                else
                {
                    _tmpPermit = null;
                }

                _tmpFields.Add(new ZendeLia.LLDataItem("C1.PermitText", _rowNode == null ? String.Empty : _rowNode.SelectSingleNode("Loading1/PermitText").InnerText));

                string _tmpCalcType = String.Empty;

                // CalcType codes "1", "2" and "3" map to the marker strings below, which are
                // passed to GetFormula. Any other code, or an empty one, passes an empty marker.
                if (_rowNode != null)
                {
                    switch (_rowNode.SelectSingleNode("Loading1/CalcType").InnerText)
                    {
                        case ("1"):
                            _tmpCalcType = "##";
                            break;
                        case ("2"):
                            _tmpCalcType = "&&";
                            break;
                        case ("3"):
                            _tmpCalcType = "@@";
                            break;
                    }
                }

                ZendeLia.TypedData _tmpSample = null;

                string _tmpIsFecal = "0";

                // Computed once per row from the parameter name and passed as "1" or "0" to every
                // GetFormula call for all five columns.
                if (ZendeLia.dataParameter.IsFecal(_tmpParName))
                {
                    _tmpIsFecal = "1";
                }

                string _tmpformulaText = _rowNode == null ? String.Empty : _rowNode.SelectSingleNode("Loading1/Formula").InnerText;

                string _tmpFormula = null;

                // An empty Formula element leaves no formula, so when all three names are present
                // the column prints its no-data text.
                if (!String.IsNullOrEmpty(_tmpformulaText))
                {
                    _tmpFormula = ZendeLia.ReportingFormula.GetFormula(ZendeLia.ReportingFormula.FormulaType.Formula,
                        _tmpformulaText,
                        _tmpFacName, _tmpCalcType, _tmpLookback.ToString(), _tmpIsFecal, "0", _tmpPermit, string.Empty);
                }
                else
                {
                    _tmpFormula = null;
                }

                // All three names must be non-empty for evaluation. Otherwise the sample field is
                // empty, which differs from the no-data text used when only the formula is
                // missing.
                if (!String.IsNullOrEmpty(_tmpFacName) && !String.IsNullOrEmpty(_tmpLocName) && !String.IsNullOrEmpty(_tmpParName)) //If not undefined F:L:P then evaluate otherwise blank
                {
                    if (!string.IsNullOrEmpty(_tmpFormula))
                    {
                        // The context ties evaluation to this row's names, the report month and
                        // the custom method. The two trailing flags are passed identically for
                        // every column.
                        _tmpSample = ZendeLia.dataFormula.GetValue(_tmpFormula, new ZendeLia.dataFormula.Context(_tmpFacName, _tmpLocName, _tmpParName, ReportDate, _customMethod), true, false);

                        // DecimalPlaces is set before any ToString call, so the printed sample and
                        // the sample text handed to the violation formula both use the row's
                        // precision.
                        _tmpSample.DecimalPlaces = _tmpU1Precision;

                        if (_tmpSample.IsBlank())
                        {
                            _tmpFields.Add(new ZendeLia.LLDataItem("C1.Sample", _customNDText));
                        }
                        else
                        {
                            // The less-than check runs after the blank check and before the
                            // text-note handling. A sample below the threshold is replaced
                            // entirely by LessThanText.
                            if (_tmpSample < new ZendeLia.TypedData(_customLTText))
                            {
                                _tmpFields.Add(new ZendeLia.LLDataItem("C1.Sample", _customLTText2));
                            }
                            else
                            {
                                // Text-note samples are touched only when the less-than setting is
                                // text. If the text starts with "~", Replace turns every "~" into
                                // "<", so "~0.5" prints as "<0.5".
                                if (_LTisStr && _tmpSample.Type == ZendeLia.TypedData.DataType.TextNote)
                                {
                                    string _tmpSampleVal = _tmpSample.ToString();

                                    if (_tmpSampleVal.StartsWith("~"))
                                    {
                                        _tmpSampleVal = _tmpSampleVal.Replace("~", "<");
                                    }

                                    _tmpFields.Add(new ZendeLia.LLDataItem("C1.Sample", _tmpSampleVal));
                                }
                                else
                                {
                                    _tmpFields.Add(new ZendeLia.LLDataItem("C1.Sample", _tmpSample.ToString()));
                                }
                            }
                            // Exceedances are counted only for a numeric permit. This runs even
                            // when the sample was printed as less-than text, because it uses the
                            // sample value rather than the printed text.
                            if (_tmpPermitIsValue)
                            {
                                // If the formula text is one of the named report formulas, a
                                // matching Violation formula is evaluated with the sample text and
                                // its non-blank result is added to Ex. Otherwise a numeric sample
                                // strictly above the permit adds 1: with a permit of 30, a sample
                                // of 31 adds 1 and a sample of 30 adds nothing.
                                if (ZendeLia.ReportingFormula.ReportFormulaNames.FirstOrDefault(x => x.Equals(_tmpformulaText)) != null)
                                {
                                    ZendeLia.TypedData _tmpCountOverPermitD = ZendeLia.dataFormula.GetValue(ZendeLia.ReportingFormula.GetFormula(ZendeLia.ReportingFormula.FormulaType.Violation, _tmpformulaText, _tmpFacName, _tmpCalcType, _tmpLookback.ToString(), _tmpIsFecal, "0", _tmpPermit, _tmpSample.ToString()), new ZendeLia.dataFormula.Context(_tmpFacName, _tmpLocName, _tmpParName, ReportDate, ZendeLia.TypedData.GenericMethod.Default), true, false);

                                    if (_tmpCountOverPermitD != ZendeLia.TypedData.Blank)
                                    {
                                        _tmpEx = _tmpEx + _tmpCountOverPermitD;
                                    }
                                }
                                else if (_tmpSample.IsNumber() && _tmpSample.Value > _tmpPermitValue)
                                {
                                    _tmpEx = _tmpEx + new ZendeLia.TypedData(1d);
                                }
                            }
                        }
                    }
                    else
                    {
                        // The names are valid but no formula is set, so the column shows its
                        // no-data text.
                        _tmpFields.Add(new ZendeLia.LLDataItem("C1.Sample", _customNDText));
                    }
                }
                else
                {
                    _tmpFields.Add(new ZendeLia.LLDataItem("C1.Sample", String.Empty));
                }

                //C2 =====================

                _customNDText = _rowNode == null ? String.Empty : _rowNode.SelectSingleNode("Loading2/NoDataText").InnerText;
                // Column C2 repeats the C1 steps against Loading2, including its CalcType, and
                // also uses the Units1 precision.
                _tmpFields.Add(new ZendeLia.LLDataItem("C2.AltText1", _customNDText));

                _customLTText = _rowNode == null ? String.Empty : _rowNode.SelectSingleNode("Loading2/LessThan").InnerText;
                _tmpFields.Add(new ZendeLia.LLDataItem("C2.AltLT", _customLTText));

                _customLTText2 = _rowNode == null ? String.Empty : _rowNode.SelectSingleNode("Loading2/LessThanText").InnerText;
                _tmpFields.Add(new ZendeLia.LLDataItem("C2.AltText2", _customLTText2));

                _tmpPermit = _rowNode == null ? String.Empty : _rowNode.SelectSingleNode("Loading2/Permit").InnerText;
                _tmpFields.Add(new ZendeLia.LLDataItem("C2.Permit", _tmpPermit));
                _tmpPermitIsValue = Double.TryParse(_tmpPermit, out _tmpPermitValue);

                if (_tmpPermitIsValue)
                {
                    _tmpPermit = _tmpPermitValue.ToString();
                }
                else
                {
                    _tmpPermit = null;
                }

                _tmpFields.Add(new ZendeLia.LLDataItem("C2.PermitText", _rowNode == null ? String.Empty : _rowNode.SelectSingleNode("Loading2/PermitText").InnerText));

                _tmpCalcType = String.Empty;

                if (_rowNode != null)
                {
                    switch (_rowNode.SelectSingleNode("Loading2/CalcType").InnerText)
                    {
                        case ("1"):
                            _tmpCalcType = "##";
                            break;
                        case ("2"):
                            _tmpCalcType = "&&";
                            break;
                        case ("3"):
                            _tmpCalcType = "@@";
                            break;
                    }
                }

                _tmpSample = null;

                _tmpformulaText = _rowNode == null ? String.Empty : _rowNode.SelectSingleNode("Loading2/Formula").InnerText;

                if (!String.IsNullOrEmpty(_tmpformulaText))
                {
                    _tmpFormula = ZendeLia.ReportingFormula.GetFormula(ZendeLia.ReportingFormula.FormulaType.Formula,
                        _tmpformulaText,
                        _tmpFacName, _tmpCalcType, _tmpLookback.ToString(), _tmpIsFecal, "0", _tmpPermit, string.Empty);
                }
                else
                {
                    _tmpFormula = null;
                }

                if (!String.IsNullOrEmpty(_tmpFacName) && !String.IsNullOrEmpty(_tmpLocName) && !String.IsNullOrEmpty(_tmpParName)) //If not undefined F:L:P then evaluate otherwise blank
                {
                    if (!string.IsNullOrEmpty(_tmpFormula))
                    {
                        _tmpSample = ZendeLia.dataFormula.GetValue(_tmpFormula, new ZendeLia.dataFormula.Context(_tmpFacName, _tmpLocName, _tmpParName, ReportDate, _customMethod), true, false);

                        _tmpSample.DecimalPlaces = _tmpU1Precision;

                        if (_tmpSample.IsBlank())
                        {
                            _tmpFields.Add(new ZendeLia.LLDataItem("C2.Sample", _customNDText));
                        }
                        else
                        {
                            if (_tmpSample < new ZendeLia.TypedData(_customLTText))
                            {
                                _tmpFields.Add(new ZendeLia.LLDataItem("C2.Sample", _customLTText2));
                            }
                            else
                            {
                                if (_LTisStr && _tmpSample.Type == ZendeLia.TypedData.DataType.TextNote)
                                {
                                    string _tmpSampleVal = _tmpSample.ToString();

                                    if (_tmpSampleVal.StartsWith("~"))
                                    {
                                        _tmpSampleVal = _tmpSampleVal.Replace("~", "<");
                                    }

                                    _tmpFields.Add(new ZendeLia.LLDataItem("C2.Sample", _tmpSampleVal));
                                }
                                else
                                {
                                    _tmpFields.Add(new ZendeLia.LLDataItem("C2.Sample", _tmpSample.ToString()));
                                }
                            }

                            if (_tmpPermitIsValue)
                            {
                                if (ZendeLia.ReportingFormula.ReportFormulaNames.FirstOrDefault(x => x.Equals(_tmpformulaText)) != null)
                                {
                                    ZendeLia.TypedData _tmpCountOverPermitD = ZendeLia.dataFormula.GetValue(ZendeLia.ReportingFormula.GetFormula(ZendeLia.ReportingFormula.FormulaType.Violation, _tmpformulaText, _tmpFacName, _tmpCalcType, _tmpLookback.ToString(), _tmpIsFecal, "0", _tmpPermit, _tmpSample.ToString()), new ZendeLia.dataFormula.Context(_tmpFacName, _tmpLocName, _tmpParName, ReportDate, ZendeLia.TypedData.GenericMethod.Default), true, false);

                                    if (_tmpCountOverPermitD != ZendeLia.TypedData.Blank)
                                    {
                                        _tmpEx = _tmpEx + _tmpCountOverPermitD;
                                    }
                                }
                                else if (_tmpSample.IsNumber() && _tmpSample.Value > _tmpPermitValue)
                                {
                                    _tmpEx = _tmpEx + new ZendeLia.TypedData(1d);
                                }
                            }
                        }
                    }
                    else
                    {
                        _tmpFields.Add(new ZendeLia.LLDataItem("C2.Sample", _customNDText));
                    }
                }
                else
                {
                    _tmpFields.Add(new ZendeLia.LLDataItem("C2.Sample", String.Empty));
                }

                // Units1 text goes to the layout after the two loading columns. It is the stored
                // unit string, not the value matched again from the FLP.
                _tmpFields.Add(new ZendeLia.LLDataItem("Units1", _rowNode == null ? String.Empty : _rowNode.SelectSingleNode("Units1/Units").InnerText));

                //C3 =====================

                _customNDText = _rowNode == null ? String.Empty : _rowNode.SelectSingleNode("Concentration1/NoDataText").InnerText;
                // Column C3 uses Concentration1. Concentrations have no CalcType, so null is
                // passed as the marker to both GetFormula calls for this column.
                _tmpFields.Add(new ZendeLia.LLDataItem("C3.AltText1", _customNDText));

                _customLTText = _rowNode == null ? String.Empty : _rowNode.SelectSingleNode("Concentration1/LessThan").InnerText;
                _tmpFields.Add(new ZendeLia.LLDataItem("C3.AltLT", _customLTText));

                _customLTText2 = _rowNode == null ? String.Empty : _rowNode.SelectSingleNode("Concentration1/LessThanText").InnerText;
                _tmpFields.Add(new ZendeLia.LLDataItem("C3.AltText2", _customLTText2));

                _tmpPermit = _rowNode == null ? String.Empty : _rowNode.SelectSingleNode("Concentration1/Permit").InnerText;
                _tmpFields.Add(new ZendeLia.LLDataItem("C3.Permit", _tmpPermit));
                _tmpPermitIsValue = Double.TryParse(_tmpPermit, out _tmpPermitValue);

                if (_tmpPermitIsValue)
                {
                    _tmpPermit = _tmpPermitValue.ToString();
                }
                else
                {
                    _tmpPermit = null;
                }

                _tmpFields.Add(new ZendeLia.LLDataItem("C3.PermitText", _rowNode == null ? String.Empty : _rowNode.SelectSingleNode("Concentration1/PermitText").InnerText));

                _tmpSample = null;

                _tmpformulaText = _rowNode == null ? String.Empty : _rowNode.SelectSingleNode("Concentration1/Formula").InnerText;

                if (!String.IsNullOrEmpty(_tmpformulaText))
                {
                    _tmpFormula = ZendeLia.ReportingFormula.GetFormula(ZendeLia.ReportingFormula.FormulaType.Formula,
                        _tmpformulaText,
                        _tmpFacName, null, _tmpLookback.ToString(), _tmpIsFecal, "0", _tmpPermit, string.Empty);
                }
                else
                {
                    _tmpFormula = null;
                }

                if (!String.IsNullOrEmpty(_tmpFacName) && !String.IsNullOrEmpty(_tmpLocName) && !String.IsNullOrEmpty(_tmpParName)) //If not undefined F:L:P then evaluate otherwise blank
                {
                    if (!string.IsNullOrEmpty(_tmpFormula))
                    {
                        _tmpSample = ZendeLia.dataFormula.GetValue(_tmpFormula, new ZendeLia.dataFormula.Context(_tmpFacName, _tmpLocName, _tmpParName, ReportDate, _customMethod), true, false);

                        // From C3 onward the precision comes from Units2/Decimal.
                        _tmpSample.DecimalPlaces = _tmpU2Precision;

                        if (_tmpSample.IsBlank())
                        {
                            _tmpFields.Add(new ZendeLia.LLDataItem("C3.Sample", _customNDText));
                        }
                        else
                        {
                            if (_tmpSample < new ZendeLia.TypedData(_customLTText))
                            {
                                _tmpFields.Add(new ZendeLia.LLDataItem("C3.Sample", _customLTText2));
                            }
                            else
                            {
                                if (_LTisStr && _tmpSample.Type == ZendeLia.TypedData.DataType.TextNote)
                                {
                                    string _tmpSampleVal = _tmpSample.ToString();

                                    if (_tmpSampleVal.StartsWith("~"))
                                    {
                                        _tmpSampleVal = _tmpSampleVal.Replace("~", "<");
                                    }

                                    _tmpFields.Add(new ZendeLia.LLDataItem("C3.Sample", _tmpSampleVal));
                                }
                                else
                                {
                                    _tmpFields.Add(new ZendeLia.LLDataItem("C3.Sample", _tmpSample.ToString()));
                                }
                            }

                            if (_tmpPermitIsValue)
                            {
                                if (ZendeLia.ReportingFormula.ReportFormulaNames.FirstOrDefault(x => x.Equals(_tmpformulaText)) != null)
                                {
                                    ZendeLia.TypedData _tmpCountOverPermitC = ZendeLia.dataFormula.GetValue(ZendeLia.ReportingFormula.GetFormula(ZendeLia.ReportingFormula.FormulaType.Violation, _tmpformulaText, _tmpFacName, null, _tmpLookback.ToString(), _tmpIsFecal, "0", _tmpPermit, _tmpSample.ToString()), new ZendeLia.dataFormula.Context(_tmpFacName, _tmpLocName, _tmpParName, ReportDate, ZendeLia.TypedData.GenericMethod.Default), true, false);

                                    if (_tmpCountOverPermitC != ZendeLia.TypedData.Blank)
                                    {
                                        _tmpEx = _tmpEx + _tmpCountOverPermitC;
                                    }
                                }
                                else if (_tmpSample.IsNumber() && _tmpSample.Value > _tmpPermitValue)
                                {
                                    _tmpEx = _tmpEx + new ZendeLia.TypedData(1d);
                                }
                            }
                        }
                    }
                    else
                    {
                        _tmpFields.Add(new ZendeLia.LLDataItem("C3.Sample", _customNDText));
                    }
                }
                else
                {
                    _tmpFields.Add(new ZendeLia.LLDataItem("C3.Sample", String.Empty));
                }

                //C4 =====================

                _customNDText = _rowNode == null ? String.Empty : _rowNode.SelectSingleNode("Concentration2/NoDataText").InnerText;
                // Column C4 uses Concentration2. The Formula call passes an empty marker string
                // and the Violation call passes null.
                _tmpFields.Add(new ZendeLia.LLDataItem("C4.AltText1", _customNDText));

                _customLTText = _rowNode == null ? String.Empty : _rowNode.SelectSingleNode("Concentration2/LessThan").InnerText;
                _tmpFields.Add(new ZendeLia.LLDataItem("C4.AltLT", _customLTText));

                _customLTText2 = _rowNode == null ? String.Empty : _rowNode.SelectSingleNode("Concentration2/LessThanText").InnerText;
                _tmpFields.Add(new ZendeLia.LLDataItem("C4.AltText2", _customLTText2));

                _tmpPermit = _rowNode == null ? String.Empty : _rowNode.SelectSingleNode("Concentration2/Permit").InnerText;
                _tmpFields.Add(new ZendeLia.LLDataItem("C4.Permit", _tmpPermit));
                _tmpPermitIsValue = Double.TryParse(_tmpPermit, out _tmpPermitValue);

                if (_tmpPermitIsValue)
                {
                    _tmpPermit = _tmpPermitValue.ToString();
                }
                else
                {
                    _tmpPermit = null;
                }

                _tmpFields.Add(new ZendeLia.LLDataItem("C4.PermitText", _rowNode == null ? String.Empty : _rowNode.SelectSingleNode("Concentration2/PermitText").InnerText));

                _tmpSample = null;

                _tmpformulaText = _rowNode == null ? String.Empty : _rowNode.SelectSingleNode("Concentration2/Formula").InnerText;

                if (!String.IsNullOrEmpty(_tmpformulaText))
                {
                    _tmpFormula = ZendeLia.ReportingFormula.GetFormula(ZendeLia.ReportingFormula.FormulaType.Formula,
                        _tmpformulaText,
                        _tmpFacName, string.Empty, _tmpLookback.ToString(), _tmpIsFecal, "0", _tmpPermit, string.Empty);
                }
                else
                {
                    _tmpFormula = null;
                }

                if (!String.IsNullOrEmpty(_tmpFacName) && !String.IsNullOrEmpty(_tmpLocName) && !String.IsNullOrEmpty(_tmpParName)) //If not undefined F:L:P then evaluate otherwise blank
                {
                    if (!string.IsNullOrEmpty(_tmpFormula))
                    {
                        _tmpSample = ZendeLia.dataFormula.GetValue(_tmpFormula, new ZendeLia.dataFormula.Context(_tmpFacName, _tmpLocName, _tmpParName, ReportDate, _customMethod), true, false);

                        _tmpSample.DecimalPlaces = _tmpU2Precision;

                        if (_tmpSample.IsBlank())
                        {
                            _tmpFields.Add(new ZendeLia.LLDataItem("C4.Sample", _customNDText));
                        }
                        else
                        {
                            if (_tmpSample < new ZendeLia.TypedData(_customLTText))
                            {
                                _tmpFields.Add(new ZendeLia.LLDataItem("C4.Sample", _customLTText2));
                            }
                            else
                            {
                                if (_LTisStr && _tmpSample.Type == ZendeLia.TypedData.DataType.TextNote)
                                {
                                    string _tmpSampleVal = _tmpSample.ToString();

                                    if (_tmpSampleVal.StartsWith("~"))
                                    {
                                        _tmpSampleVal = _tmpSampleVal.Replace("~", "<");
                                    }

                                    _tmpFields.Add(new ZendeLia.LLDataItem("C4.Sample", _tmpSampleVal));
                                }
                                else
                                {
                                    _tmpFields.Add(new ZendeLia.LLDataItem("C4.Sample", _tmpSample.ToString()));
                                }
                            }

                            if (_tmpPermitIsValue)
                            {
                                if (ZendeLia.ReportingFormula.ReportFormulaNames.FirstOrDefault(x => x.Equals(_tmpformulaText)) != null)
                                {
                                    ZendeLia.TypedData _tmpCountOverPermitC = ZendeLia.dataFormula.GetValue(ZendeLia.ReportingFormula.GetFormula(ZendeLia.ReportingFormula.FormulaType.Violation, _tmpformulaText, _tmpFacName, null, _tmpLookback.ToString(), _tmpIsFecal, "0", _tmpPermit, _tmpSample.ToString()), new ZendeLia.dataFormula.Context(_tmpFacName, _tmpLocName, _tmpParName, ReportDate, ZendeLia.TypedData.GenericMethod.Default), true, false);

                                    if (_tmpCountOverPermitC != ZendeLia.TypedData.Blank)
                                    {
                                        _tmpEx = _tmpEx + _tmpCountOverPermitC;
                                    }
                                }
                                else if (_tmpSample.IsNumber() && _tmpSample.Value > _tmpPermitValue)
                                {
                                    _tmpEx = _tmpEx + new ZendeLia.TypedData(1d);
                                }
                            }
                        }
                    }
                    else
                    {
                        _tmpFields.Add(new ZendeLia.LLDataItem("C4.Sample", _customNDText));
                    }
                }
                else
                {
                    _tmpFields.Add(new ZendeLia.LLDataItem("C4.Sample", String.Empty));
                }

                //C5 =====================

                _customNDText = _rowNode == null ? String.Empty : _rowNode.SelectSingleNode("Concentration3/NoDataText").InnerText;
                // Column C5 uses Concentration3, with the same steps as C4 apart from the context
                // setting below.
                _tmpFields.Add(new ZendeLia.LLDataItem("C5.AltText1", _customNDText));

                _customLTText = _rowNode == null ? String.Empty : _rowNode.SelectSingleNode("Concentration3/LessThan").InnerText;
                _tmpFields.Add(new ZendeLia.LLDataItem("C5.AltLT", _customLTText));

                _customLTText2 = _rowNode == null ? String.Empty : _rowNode.SelectSingleNode("Concentration3/LessThanText").InnerText;
                _tmpFields.Add(new ZendeLia.LLDataItem("C5.AltText2", _customLTText2));

                _tmpPermit = _rowNode == null ? String.Empty : _rowNode.SelectSingleNode("Concentration3/Permit").InnerText;
                _tmpFields.Add(new ZendeLia.LLDataItem("C5.Permit", _tmpPermit));
                _tmpPermitIsValue = Double.TryParse(_tmpPermit, out _tmpPermitValue);

                if (_tmpPermitIsValue)
                {
                    _tmpPermit = _tmpPermitValue.ToString();
                }
                else
                {
                    _tmpPermit = null;
                }

                _tmpFields.Add(new ZendeLia.LLDataItem("C5.PermitText", _rowNode == null ? String.Empty : _rowNode.SelectSingleNode("Concentration3/PermitText").InnerText));

                _tmpSample = null;

                _tmpformulaText = _rowNode == null ? String.Empty : _rowNode.SelectSingleNode("Concentration3/Formula").InnerText;

                if (!String.IsNullOrEmpty(_tmpformulaText))
                {
                    _tmpFormula = ZendeLia.ReportingFormula.GetFormula(ZendeLia.ReportingFormula.FormulaType.Formula,
                        _tmpformulaText,
                        _tmpFacName, string.Empty, _tmpLookback.ToString(), _tmpIsFecal, "0", _tmpPermit, string.Empty);
                }
                else
                {
                    _tmpFormula = null;
                }

                if (!string.IsNullOrEmpty(_tmpFacName) && !string.IsNullOrEmpty(_tmpLocName) && !string.IsNullOrEmpty(_tmpParName)) //If not undefined F:L:P then evaluate otherwise blank
                {
                    if (!string.IsNullOrEmpty(_tmpFormula))
                    {
                        // Only this column builds its context separately, so that SpecialRule can
                        // be set to None before evaluation. The other four columns use the context
                        // as constructed.
                        ZendeLia.dataFormula.Context _tmpContext = new ZendeLia.dataFormula.Context(_tmpFacName, _tmpLocName, _tmpParName, ReportDate, _customMethod);
                        _tmpContext.SpecialRule = ZendeLia.TypedDataArray.SpecialRuleType.None;

                        _tmpSample = ZendeLia.dataFormula.GetValue(_tmpFormula, _tmpContext, true, false);

                        _tmpSample.DecimalPlaces = _tmpU2Precision;

                        if (_tmpSample.IsBlank())
                        {
                            _tmpFields.Add(new ZendeLia.LLDataItem("C5.Sample", _customNDText));
                        }
                        else
                        {
                            if (_tmpSample < new ZendeLia.TypedData(_customLTText))
                            {
                                _tmpFields.Add(new ZendeLia.LLDataItem("C5.Sample", _customLTText2));
                            }
                            else
                            {
                                if (_LTisStr && _tmpSample.Type == ZendeLia.TypedData.DataType.TextNote)
                                {
                                    string _tmpSampleVal = _tmpSample.ToString();

                                    if (_tmpSampleVal.StartsWith("~"))
                                    {
                                        _tmpSampleVal = _tmpSampleVal.Replace("~", "<");
                                    }

                                    _tmpFields.Add(new ZendeLia.LLDataItem("C5.Sample", _tmpSampleVal));
                                }
                                else
                                {
                                    _tmpFields.Add(new ZendeLia.LLDataItem("C5.Sample", _tmpSample.ToString()));
                                }
                            }

                            if (_tmpPermitIsValue)
                            {
                                if (ZendeLia.ReportingFormula.ReportFormulaNames.FirstOrDefault(x => x.Equals(_tmpformulaText)) != null)
                                {
                                    ZendeLia.TypedData _tmpCountOverPermitC = ZendeLia.dataFormula.GetValue(ZendeLia.ReportingFormula.GetFormula(ZendeLia.ReportingFormula.FormulaType.Violation, _tmpformulaText, _tmpFacName, null, _tmpLookback.ToString(), _tmpIsFecal, "0", _tmpPermit, _tmpSample.ToString()), new ZendeLia.dataFormula.Context(_tmpFacName, _tmpLocName, _tmpParName, ReportDate, ZendeLia.TypedData.GenericMethod.Default), true, false);

                                    if (_tmpCountOverPermitC != ZendeLia.TypedData.Blank)
                                    {
                                        _tmpEx = _tmpEx + _tmpCountOverPermitC;
                                    }
                                }
                                else if (_tmpSample.IsNumber() && _tmpSample.Value > _tmpPermitValue)
                                {
                                    _tmpEx = _tmpEx + new ZendeLia.TypedData(1d);
                                }
                            }
                        }
                    }
                    else
                    {
                        _tmpFields.Add(new ZendeLia.LLDataItem("C5.Sample", _customNDText));
                    }
                }
                else
                {
                    _tmpFields.Add(new ZendeLia.LLDataItem("C5.Sample", String.Empty));
                }

                // Units2 text follows the three concentration columns. ConvertReport fills it from
                // the legacy column-2 record.
                _tmpFields.Add(new ZendeLia.LLDataItem("Units2", _rowNode == null ? String.Empty : _rowNode.SelectSingleNode("Units2/Units").InnerText));

                // Ex is empty only when no exceedance total exists. Otherwise it is the sum of the
                // additions from all five columns.
                _tmpFields.Add(new ZendeLia.LLDataItem("Ex", _tmpEx.IsBlank() ? String.Empty : _tmpEx.ToString()));

                // Count
                _tmpSample = null;

                if (!String.IsNullOrEmpty(_tmpFacName) && !String.IsNullOrEmpty(_tmpLocName) && !String.IsNullOrEmpty(_tmpParName)) //If not undefined F:L:P then evaluate otherwise blank
                {
                    // The count formula receives the same lookback in both places; for Months "3"
                    // both become 768. It is evaluated only when all three names are present, and
                    // otherwise the sample stays null.
                    _tmpSample = ZendeLia.dataFormula.GetValue(String.Format("if(ishr(lp(~,~)),m_counth(lp(~,~),{0}),m_count(lp(~,~),{1}))", _tmpLookback, _tmpLookback), new ZendeLia.dataFormula.Context(_tmpFacName, _tmpLocName, _tmpParName, ReportDate, ZendeLia.TypedData.GenericMethod.Default), true, false);
                }

                // DataCount is empty when the count was not evaluated, as opposed to the "0" that
                // Freq uses in the same case.
                _tmpFields.Add(new ZendeLia.LLDataItem("DataCount", _tmpSample != null ? _tmpSample.ToString() : String.Empty));


                // Every "~" in FreqSample is replaced with the count text, or with "0" when there
                // is no count. A FreqSample of "~/month" with a count that prints as 4 becomes
                // "4/month". ConvertReport writes this "~" in place of the legacy DataCount token.
                _tmpFields.Add(new ZendeLia.LLDataItem("Freq", _rowNode == null ? String.Empty : _rowNode.SelectSingleNode("FreqType/FreqSample").InnerText.Replace("~", _tmpSample != null ? _tmpSample.ToString() : "0")));

                // The sample type and both permit texts are copied as stored, without
                // substitution.
                _tmpFields.Add(new ZendeLia.LLDataItem("Type", _rowNode == null ? String.Empty : _rowNode.SelectSingleNode("FreqType/TypeSample").InnerText));
                _tmpFields.Add(new ZendeLia.LLDataItem("PermitFreq", _rowNode == null ? String.Empty : _rowNode.SelectSingleNode("FreqType/FreqPermit").InnerText));
                _tmpFields.Add(new ZendeLia.LLDataItem("PermitType", _rowNode == null ? String.Empty : _rowNode.SelectSingleNode("FreqType/TypePermit").InnerText));
            }

            #endregion

            return _tmpFields;
        }

        /// <summary>
        /// Copies legacy records, looked up by name in OldSourceRecs, into the current
        /// ReportSource, which must already have the GetNewReportSource layout. Each value is
        /// written only when both the target element and the named record exist, so absent records
        /// keep the defaults. It then appends seven new Sections, one per legacy row 1 to 7, and
        /// returns true.
        /// </summary>
        public override bool ConvertReport(string FacName, ZendeLia.RptSrcRecColl OldSourceRecs)
        {
            bool _ret = true;

            // Legacy names map as follows: _LTType to LessThanType, tPercent and tOffsetX/Y to the
            // page settings, and _DefaultSample, _DefaultPermit and _DefaultUnits to the three
            // default texts.
            XmlNode _tmpPropertiesNode = this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");

            if (!(_tmpPropertiesNode == null))
            {
                XmlNode _tmpTmpNode = _tmpPropertiesNode.SelectSingleNode("LessThanType");
                if (!(_tmpTmpNode == null) && OldSourceRecs.ContainsName("_LTType"))
                {
                    _tmpTmpNode.InnerText = OldSourceRecs.GetRecByName("_LTType").Value;
                }

                _tmpTmpNode = _tmpPropertiesNode.SelectSingleNode("PageSizePercent");
                if (!(_tmpTmpNode == null) && OldSourceRecs.ContainsName("tPercent"))
                {
                    _tmpTmpNode.InnerText = OldSourceRecs.GetRecByName("tPercent").Value;
                }

                _tmpTmpNode = _tmpPropertiesNode.SelectSingleNode("PageXOffset");
                if (!(_tmpTmpNode == null) && OldSourceRecs.ContainsName("tOffsetX"))
                {
                    _tmpTmpNode.InnerText = OldSourceRecs.GetRecByName("tOffsetX").Value;
                }

                _tmpTmpNode = _tmpPropertiesNode.SelectSingleNode("PageYOffset");
                if (!(_tmpTmpNode == null) && OldSourceRecs.ContainsName("tOffsetY"))
                {
                    _tmpTmpNode.InnerText = OldSourceRecs.GetRecByName("tOffsetY").Value;
                }

                _tmpTmpNode = _tmpPropertiesNode.SelectSingleNode("DefaultTextSample");
                if (!(_tmpTmpNode == null) && OldSourceRecs.ContainsName("_DefaultSample"))
                {
                    _tmpTmpNode.InnerText = OldSourceRecs.GetRecByName("_DefaultSample").Value;
                }

                _tmpTmpNode = _tmpPropertiesNode.SelectSingleNode("DefaultTextPermit");
                if (!(_tmpTmpNode == null) && OldSourceRecs.ContainsName("_DefaultPermit"))
                {
                    _tmpTmpNode.InnerText = OldSourceRecs.GetRecByName("_DefaultPermit").Value;
                }

                _tmpTmpNode = _tmpPropertiesNode.SelectSingleNode("DefaultTextUnits");
                if (!(_tmpTmpNode == null) && OldSourceRecs.ContainsName("_DefaultUnits"))
                {
                    _tmpTmpNode.InnerText = OldSourceRecs.GetRecByName("_DefaultUnits").Value;
                }
            }

            // Legacy header records map onto GeneralInformation, for example tPermitNum to
            // PermitNumber, tFormHeader to Header and tNumPage to PageNumber.
            _tmpPropertiesNode = this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");

            if (!(_tmpPropertiesNode == null))
            {
                XmlNode _tmpTmpNode = _tmpPropertiesNode.SelectSingleNode("Name");
                if (!(_tmpTmpNode == null) && OldSourceRecs.ContainsName("tName"))
                {
                    _tmpTmpNode.InnerText = OldSourceRecs.GetRecByName("tName").Value;
                }

                _tmpTmpNode = _tmpPropertiesNode.SelectSingleNode("PermitNumber");
                if (!(_tmpTmpNode == null) && OldSourceRecs.ContainsName("tPermitNum"))
                {
                    _tmpTmpNode.InnerText = OldSourceRecs.GetRecByName("tPermitNum").Value;
                }

                _tmpTmpNode = _tmpPropertiesNode.SelectSingleNode("Address");
                if (!(_tmpTmpNode == null) && OldSourceRecs.ContainsName("tAddress"))
                {
                    _tmpTmpNode.InnerText = OldSourceRecs.GetRecByName("tAddress").Value;
                }

                _tmpTmpNode = _tmpPropertiesNode.SelectSingleNode("DischargeNumber");
                if (!(_tmpTmpNode == null) && OldSourceRecs.ContainsName("tDischargeNum"))
                {
                    _tmpTmpNode.InnerText = OldSourceRecs.GetRecByName("tDischargeNum").Value;
                }

                _tmpTmpNode = _tmpPropertiesNode.SelectSingleNode("FormTitle");
                if (!(_tmpTmpNode == null) && OldSourceRecs.ContainsName("tFormTitle"))
                {
                    _tmpTmpNode.InnerText = OldSourceRecs.GetRecByName("tFormTitle").Value;
                }

                _tmpTmpNode = _tmpPropertiesNode.SelectSingleNode("Facility");
                if (!(_tmpTmpNode == null) && OldSourceRecs.ContainsName("tFacility"))
                {
                    _tmpTmpNode.InnerText = OldSourceRecs.GetRecByName("tFacility").Value;
                }

                _tmpTmpNode = _tmpPropertiesNode.SelectSingleNode("Location");
                if (!(_tmpTmpNode == null) && OldSourceRecs.ContainsName("tLocation"))
                {
                    _tmpTmpNode.InnerText = OldSourceRecs.GetRecByName("tLocation").Value;
                }

                _tmpTmpNode = _tmpPropertiesNode.SelectSingleNode("Header");
                if (!(_tmpTmpNode == null) && OldSourceRecs.ContainsName("tFormHeader"))
                {
                    _tmpTmpNode.InnerText = OldSourceRecs.GetRecByName("tFormHeader").Value;
                }

                _tmpTmpNode = _tmpPropertiesNode.SelectSingleNode("Attention");
                if (!(_tmpTmpNode == null) && OldSourceRecs.ContainsName("tAttn"))
                {
                    _tmpTmpNode.InnerText = OldSourceRecs.GetRecByName("tAttn").Value;
                }

                _tmpTmpNode = _tmpPropertiesNode.SelectSingleNode("PageNumber");
                if (!(_tmpTmpNode == null) && OldSourceRecs.ContainsName("tNumPage"))
                {
                    _tmpTmpNode.InnerText = OldSourceRecs.GetRecByName("tNumPage").Value;
                }
            }

            // Values are copied raw. A legacy NoDischarge other than "1" is later reduced to "0"
            // by GetVariables, and tMonths is parsed by GetFields into the lookback.
            _tmpPropertiesNode = this.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");

            if (!(_tmpPropertiesNode == null))
            {
                XmlNode _tmpTmpNode = _tmpPropertiesNode.SelectSingleNode("NoDischarge");
                if (!(_tmpTmpNode == null) && OldSourceRecs.ContainsName("tNoDischarge"))
                {
                    _tmpTmpNode.InnerText = OldSourceRecs.GetRecByName("tNoDischarge").Value;
                }

                _tmpTmpNode = _tmpPropertiesNode.SelectSingleNode("Months");
                if (!(_tmpTmpNode == null) && OldSourceRecs.ContainsName("tMonths"))
                {
                    _tmpTmpNode.InnerText = OldSourceRecs.GetRecByName("tMonths").Value;
                }

                _tmpTmpNode = _tmpPropertiesNode.SelectSingleNode("NameTitleOfficer");
                if (!(_tmpTmpNode == null) && OldSourceRecs.ContainsName("tNameTitle"))
                {
                    _tmpTmpNode.InnerText = OldSourceRecs.GetRecByName("tNameTitle").Value;
                }

                _tmpTmpNode = _tmpPropertiesNode.SelectSingleNode("AreaCode");
                if (!(_tmpTmpNode == null) && OldSourceRecs.ContainsName("tPhoneArea"))
                {
                    _tmpTmpNode.InnerText = OldSourceRecs.GetRecByName("tPhoneArea").Value;
                }

                _tmpTmpNode = _tmpPropertiesNode.SelectSingleNode("Telephone");
                if (!(_tmpTmpNode == null) && OldSourceRecs.ContainsName("tPhone"))
                {
                    _tmpTmpNode.InnerText = OldSourceRecs.GetRecByName("tPhone").Value;
                }
            }

            _tmpPropertiesNode = this.ReportSource.SelectSingleNode("CyvaRix/Data/Sections");

            if (!(_tmpPropertiesNode == null))
            {
                // Every converted row uses the FacName argument as its facility. Location and
                // parameter come from each row's own records.
                string _tmpFacName = FacName;

                if (OldSourceRecs.ContainsName("_MonthAdd"))
                {
                    string _tmpMonthAdd = OldSourceRecs.GetRecByName("_MonthAdd").Value;

                    int _tmpMonth = 0;

                    if (Int32.TryParse(_tmpMonthAdd, out _tmpMonth))
                    {
                        if (_tmpMonth < 0)
                        {
                            _tmpMonth = 0;
                        }
                        else
                        {
                            int __tmpCleaned = (_tmpMonth / 256) - 1;
                            if (__tmpCleaned > 0)
                            {
                                _tmpMonth = __tmpCleaned;
                            }
                        }
                    }

                    _tmpMonth.ToString();
                }

                // Legacy rows are numbered 1 to 7, and the index is embedded in every record name,
                // for example "_R3.Location" or "tR3.Freq" for row 3.
                for (int i = 1; i < 8; i++)
                {
                    string _tmpLocName = "";
                    string _tmpParName = "";

                    string _tmpRecName;

                    _tmpRecName = string.Format("_R{0}.Location", i);

                    if (OldSourceRecs.ContainsName(_tmpRecName))
                    {
                        _tmpLocName = OldSourceRecs.GetRecByName(_tmpRecName).Value;
                    }

                    _tmpRecName = string.Format("_R{0}.Parameter", i);

                    if (OldSourceRecs.ContainsName(_tmpRecName))
                    {
                        _tmpParName = OldSourceRecs.GetRecByName(_tmpRecName).Value;
                    }

                    ZendeLia.FLP _flp = new ZendeLia.FLP();

                    // The names required depend on the list type. Facility lists need only the
                    // facility, Location lists need facility and location, and all others need all
                    // three. When a required name is missing, the row is still created from the
                    // default-constructed FLP.
                    switch (this.ListType)
                    {
                        case ZendeLia.ReportListType.Facility:
                            if (!string.IsNullOrEmpty(_tmpFacName))
                            {
                                _flp = new ZendeLia.FLP(_tmpFacName, "", "");
                            }
                            break;
                        case ZendeLia.ReportListType.Location:
                            if (!string.IsNullOrEmpty(_tmpFacName) && !string.IsNullOrEmpty(_tmpLocName))
                            {
                                _flp = new ZendeLia.FLP(_tmpFacName, _tmpLocName, "");
                            }
                            break;
                        default:
                            if (!string.IsNullOrEmpty(_tmpFacName) && !string.IsNullOrEmpty(_tmpLocName) && !string.IsNullOrEmpty(_tmpParName))
                            {
                                _flp = new ZendeLia.FLP(_tmpFacName, _tmpLocName, _tmpParName);
                            }
                            break;
                    }

                    // The new section gets its units and decimals from the FLP first. The Units
                    // and Format records further down overwrite them for columns 1 and 2.
                    XmlNode _tmpRowNode = CreateNewFLPNode(_flp);

                    XmlNode _tmpGeneralNode = _tmpRowNode.SelectSingleNode("Header");

                    // The row header comes from the tR{i}.Parameter record (prefix "tR"), not from
                    // the _R{i}.Parameter record used for the FLP above.
                    _tmpRecName = string.Format("tR{0}.Parameter", i);

                    if (!(_tmpGeneralNode == null) && OldSourceRecs.ContainsName(_tmpRecName))
                    {
                        _tmpGeneralNode.InnerText = OldSourceRecs.GetRecByName(_tmpRecName).Value;
                    }

                    _tmpGeneralNode = _tmpRowNode.SelectSingleNode("FreqType");

                    XmlNode _tmpTypeNode = _tmpGeneralNode.SelectSingleNode("FreqSample");

                    _tmpRecName = string.Format("tR{0}.Freq", i);

                    if (!(_tmpTypeNode == null) && OldSourceRecs.ContainsName(_tmpRecName))
                    {
                        string _tmpFreq = OldSourceRecs.GetRecByName(_tmpRecName).Value;

                        // Converts this row's own DataCount token into the "~" placeholder that
                        // GetFields fills at print time. For row 2, "%%tR2.DataCount%% / month"
                        // becomes "~ / month". Tokens for other rows are left as they are.
                        _tmpFreq = _tmpFreq.Replace(string.Format("%%tR{0}.DataCount%%", i), "~");

                        _tmpTypeNode.InnerText = _tmpFreq;
                    }

                    _tmpTypeNode = _tmpGeneralNode.SelectSingleNode("TypeSample");

                    _tmpRecName = string.Format("tR{0}.Type", i);

                    if (!(_tmpTypeNode == null) && OldSourceRecs.ContainsName(_tmpRecName))
                    {
                        _tmpTypeNode.InnerText = OldSourceRecs.GetRecByName(_tmpRecName).Value;
                    }

                    _tmpTypeNode = _tmpGeneralNode.SelectSingleNode("FreqPermit");

                    _tmpRecName = string.Format("tR{0}.PermitFreq", i);

                    if (!(_tmpTypeNode == null) && OldSourceRecs.ContainsName(_tmpRecName))
                    {
                        _tmpTypeNode.InnerText = OldSourceRecs.GetRecByName(_tmpRecName).Value;
                    }

                    _tmpTypeNode = _tmpGeneralNode.SelectSingleNode("TypePermit");

                    _tmpRecName = string.Format("tR{0}.PermitType", i);

                    if (!(_tmpTypeNode == null) && OldSourceRecs.ContainsName(_tmpRecName))
                    {
                        _tmpTypeNode.InnerText = OldSourceRecs.GetRecByName(_tmpRecName).Value;
                    }


                    // Legacy columns 1 to 5 map as follows: 1 and 2 to Loading1 and Loading2, and
                    // 3, 4 and 5 to Concentration1, 2 and 3 (j - 2). This matches the C1 to C5
                    // order in GetFields.
                    for (int j = 1; j < 6; j++)
                    {
                        string _tmpD3320Id;

                        if (j < 3)
                        {
                            _tmpD3320Id = string.Format("Loading{0}", j);
                        }
                        else
                        {
                            _tmpD3320Id = string.Format("Concentration{0}", j - 2);
                        }

                        _tmpGeneralNode = _tmpRowNode.SelectSingleNode(_tmpD3320Id);

                        _tmpRecName = string.Format("_R{0}.C{1}.SampleIndex", i, j);

                        int _tmpFormulaIndex;

                        // The formula is set only when SampleIndex exists and parses. A value
                        // above 0 is a 1-based position in ReportFormulaNames, so 1 gives the
                        // first name. A value of 0 or below copies the raw _R{i}.C{j}.Sample text
                        // instead.
                        if (OldSourceRecs.ContainsName(_tmpRecName) && Int32.TryParse(OldSourceRecs.GetRecByName(_tmpRecName).Value, out _tmpFormulaIndex))
                        {
                            _tmpTypeNode = _tmpGeneralNode.SelectSingleNode("Formula");

                            if (_tmpFormulaIndex > 0)
                            {
                                if (!(_tmpTypeNode == null))
                                {
                                    _tmpTypeNode.InnerText = ZendeLia.ReportingFormula.ReportFormulaNames[_tmpFormulaIndex - 1];
                                }
                            }
                            else
                            {
                                _tmpRecName = string.Format("_R{0}.C{1}.Sample", i, j);

                                if (OldSourceRecs.ContainsName(_tmpRecName))
                                {
                                    if (!(_tmpTypeNode == null))
                                    {
                                        _tmpTypeNode.InnerText = OldSourceRecs.GetRecByName(_tmpRecName).Value;
                                    }
                                }
                            }
                        }

                        // CalcType exists only on the loadings. Its raw legacy code is later
                        // mapped by GetFields, where only "1", "2" and "3" have an effect.
                        if (j < 3)
                        {
                            _tmpTypeNode = _tmpGeneralNode.SelectSingleNode("CalcType");

                            _tmpRecName = string.Format("_R{0}.C{1}.Type", i, j);

                            if (!(_tmpTypeNode == null) && OldSourceRecs.ContainsName(_tmpRecName))
                            {
                                _tmpTypeNode.InnerText = OldSourceRecs.GetRecByName(_tmpRecName).Value;
                            }
                        }

                        _tmpTypeNode = _tmpGeneralNode.SelectSingleNode("Permit");

                        // Permit records use the "tR" prefix, while the no-data and less-than
                        // records below use "_R". Both include the row and column numbers.
                        _tmpRecName = string.Format("tR{0}.C{1}.Permit", i, j);

                        if (!(_tmpTypeNode == null) && OldSourceRecs.ContainsName(_tmpRecName))
                        {
                            _tmpTypeNode.InnerText = OldSourceRecs.GetRecByName(_tmpRecName).Value;
                        }

                        _tmpTypeNode = _tmpGeneralNode.SelectSingleNode("PermitText");

                        _tmpRecName = string.Format("tR{0}.C{1}.PermitText", i, j);

                        if (!(_tmpTypeNode == null) && OldSourceRecs.ContainsName(_tmpRecName))
                        {
                            _tmpTypeNode.InnerText = OldSourceRecs.GetRecByName(_tmpRecName).Value;
                        }

                        _tmpTypeNode = _tmpGeneralNode.SelectSingleNode("NoDataText");

                        _tmpRecName = string.Format("_R{0}.C{1}.AltText1", i, j);

                        if (!(_tmpTypeNode == null) && OldSourceRecs.ContainsName(_tmpRecName))
                        {
                            _tmpTypeNode.InnerText = OldSourceRecs.GetRecByName(_tmpRecName).Value;
                        }

                        _tmpTypeNode = _tmpGeneralNode.SelectSingleNode("LessThan");

                        _tmpRecName = string.Format("_R{0}.C{1}.AltLT", i, j);

                        if (!(_tmpTypeNode == null) && OldSourceRecs.ContainsName(_tmpRecName))
                        {
                            _tmpTypeNode.InnerText = OldSourceRecs.GetRecByName(_tmpRecName).Value;
                        }

                        _tmpTypeNode = _tmpGeneralNode.SelectSingleNode("LessThanText");

                        _tmpRecName = string.Format("_R{0}.C{1}.AltText2", i, j);

                        if (!(_tmpTypeNode == null) && OldSourceRecs.ContainsName(_tmpRecName))
                        {
                            _tmpTypeNode.InnerText = OldSourceRecs.GetRecByName(_tmpRecName).Value;
                        }

                        // Legacy column j fills Units{j}, so column 1 sets Units1 and column 2
                        // sets Units2. Their tR{i}.Units{j} and _R{i}.Format{j} records replace
                        // what CreateNewFLPNode matched from the FLP.
                        if (j < 3)
                        {
                            _tmpGeneralNode = _tmpRowNode.SelectSingleNode(string.Format("Units{0}", j));

                            _tmpRecName = string.Format("tR{0}.Units{1}", i, j);

                            _tmpTypeNode = _tmpGeneralNode.SelectSingleNode("Units");

                            if (!(_tmpTypeNode == null) && OldSourceRecs.ContainsName(_tmpRecName))
                            {
                                _tmpTypeNode.InnerText = OldSourceRecs.GetRecByName(_tmpRecName).Value;
                            }

                            _tmpRecName = string.Format("_R{0}.Format{1}", i, j);

                            _tmpTypeNode = _tmpGeneralNode.SelectSingleNode("Decimal");

                            if (!(_tmpTypeNode == null) && OldSourceRecs.ContainsName(_tmpRecName))
                            {
                                string _tmpDecimals = OldSourceRecs.GetRecByName(_tmpRecName).Value;

                                // A non-empty format record is reduced by StringEx.RemoveAllExcept
                                // with the digits 0 to 9 as the kept set, and an empty record
                                // becomes "0". GetFields parses the result and falls back to 0
                                // places if it is not a number.
                                if (!String.IsNullOrEmpty(_tmpDecimals))
                                {
                                    _tmpTypeNode.InnerText = ZendeLia.StringEx.RemoveAllExcept(_tmpDecimals, "0123456789".ToCharArray());
                                }
                                else
                                {
                                    _tmpTypeNode.InnerText = "0";
                                }
                            }
                        }
                    }

                    // Rows are appended after any existing sections, in legacy row order. In a
                    // document that started empty, GetFields positions 0 to 6 correspond to legacy
                    // rows 1 to 7.
                    _tmpPropertiesNode.AppendChild(_tmpRowNode);
                }
            }

            // Only the first Comment element receives the legacy tRemark text.
            _tmpPropertiesNode = this.ReportSource.SelectSingleNode("CyvaRix/Data/Comments");

            if (!(_tmpPropertiesNode == null))
            {
                XmlNode _tmpTmpNode = _tmpPropertiesNode.SelectSingleNode("Comment");
                if (!(_tmpTmpNode == null) && OldSourceRecs.ContainsName("tRemark"))
                {
                    _tmpTmpNode.InnerText = OldSourceRecs.GetRecByName("tRemark").Value;
                }
            }

            return _ret;
        }

        /// <summary>
        /// Both verification forms receive the same map. The list length must stay equal to
        /// VerifyFormsCount.
        /// </summary>
        public override List<Form> GetVerifyForms(ZendeLia.ReportMap Map)
        {
            return new List<Form>() { new frmVerifyExceptions(Map), new frmVerifyComments(Map) };
        }
    }
}
