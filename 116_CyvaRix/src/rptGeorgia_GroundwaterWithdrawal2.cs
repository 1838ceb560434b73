/*
 * Defines a List & Label report plug-in that builds, fills, upgrades and converts an XML form
 * source for a report covering five wells. GetNewReportSource creates the XML skeleton.
 * GetVariables reads its GeneralInformation and Well1 to Well5 nodes into List & Label variables,
 * and both the printing path (GetReportMap) and the designer path (DesignReport) go through it.
 * DesignReport sets isDesignMode around its GetVariables call so that placeholder names replace
 * XML values while a layout is edited. UpdateReportSource repairs and restamps sources saved at an
 * older release, and ConvertReport copies legacy keyed records into the XML nodes.
 */
using ZendeLia;
using CyvaRix.Properties;
using combit.ListLabel20;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
    /// <summary>
    /// This report plug-in stores its form data as XML under a CyvaRix/Properties and
    /// CyvaRix/Data root. It shows the two setup dialogs and sends permit and per-well values to
    /// List &amp; Label.
    /// </summary>
    public class rptGeorgia_GroundwaterWithdrawal2 : ZendeLia.baseReport
    {
        #region enums

        public enum MeasureFrom
        {
            Ground,
            TopOfCasing,
            Other,
        }

        /// <summary>
        /// Member order fixes the underlying values, Airline 0 through Other 3, so reordering
        /// changes the number behind any stored value.
        /// </summary>
        public enum MethodOfMeasurement
        {
            Airline,
            Probe,
            Tape,
            Other,
        }

        #endregion enums

        /// <summary>
        /// Set only by DesignReport for the span of its designer call. GetVariables reads it to
        /// choose placeholder text over XML values, so it must be true before GetVariables runs.
        /// </summary>
        private bool isDesignMode;

        public override string ReportState
        {
            // Fixed two-letter state code handed to the base class.
            get { return "GA"; }
        }

        public override string ReportDesc 
        { 
            get { return "Georgia GroundWater Withdrawal 2"; } 
        }

        public override string ReportGroup
        {
            get {return "";}
        }

        public override string ReportEditor
        {
            // Written into Properties/Editor by GetNewReportSource, so changing it affects only
            // sources created afterwards.
            get { return "rptGeorgia_GroundwaterWithdrawal2.dll"; }
        }

        public override object ReportType
        {
            get { return ReportTypeWater.Georgia_GroundwaterWithdrawal2; }
        }

        public override int ReleaseNum
        {
            // Current release of the source layout. GetNewReportSource stamps it into
            // Properties/ReleaseNumber, and UpdateReportSource repairs and restamps any source
            // whose positive release is lower than this value.
            get { return 2501; }
        }

        public override bool IsCustom
        {
            get { return false; }
        }

        public override bool IsListStyle
        {
            get { return false; }
        }

        public override Size NavImageSize
        {
            // GetNavigationRegions lays its rectangles out against this 400 by 300 image size.
            get { return new Size(400, 300); }
        }

        public override Byte[] GuidanceResource
        {
            get { return Resources.Guidance; }
        }

        public override Image NavImageResource
        {
            get { return Resources.NavImage; }
        }

        public override int VerifyFormsCount
        {
            // Must agree with the single form that GetVerifyForms returns.
            get { return 1; }
        }

        public rptGeorgia_GroundwaterWithdrawal2() { }

        /// <summary>
        /// InitListLabel is forwarded unchanged to the base constructor.
        /// </summary>
        public rptGeorgia_GroundwaterWithdrawal2(bool InitListLabel) : base(InitListLabel) { }

        public override List<object> GetSetupDialogs()
        {
            // Each call builds fresh dialog instances, with General Properties first.
            return new List<object>
            {
                new frmGeneralProperties(),
                new frmGeneralInformation()
            };
        }

        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            // MapOffset moves every y coordinate down by 50. The information region therefore runs
            // from (15,104) to (391,116), and the properties region from (1,51) to (399,349).
            int MapOffset = 50;
            Dictionary<string, Rectangle[]> dicRegions = new Dictionary<string, Rectangle[]>();

            // Keys are the page names that GetToolTip switches on. The information band lies
            // inside the properties rectangle, which covers nearly the whole image.
            dicRegions.Add("frmGeneralInformation", new Rectangle[] { RectangleFromPoints(new Point(15, 54 + MapOffset), new Point(391, 66 + MapOffset)) });
            dicRegions.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(1, 1 + MapOffset), new Point(399, 299 + MapOffset)) });
            return dicRegions;
        }

        public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
        {
            // The result defaults to the page name itself, so unknown names, including null, come
            // back unchanged. The source document and mouse position do not affect the text.
            string ToolTipString = PageName;
            switch (PageName)
            {
                case "frmGeneralProperties":
                    ToolTipString = "General Properties";
                    break;
                case "frmGeneralInformation":
                    ToolTipString = "General Information";
                    break;
            }
            return ToolTipString;
        }

        public override XmlDocument GetNewReportSource()
        {
            XmlDocument xmlDoc = new XmlDocument();
            // Builds the layout that every other method navigates by fixed paths:
            // CyvaRix/Properties holds identification, and CyvaRix/Data holds the form values.
            XmlNode Root = xmlDoc.CreateElement("CyvaRix");
            XmlNode Props = xmlDoc.CreateElement("Properties");
            XmlNode PNode = xmlDoc.CreateElement("ReportType");
            // Type, release, editor and a fixed .lst template name are stored as text.
            PNode.InnerText = ReportDesc;
            Props.AppendChild(PNode);
            PNode = xmlDoc.CreateElement("ReleaseNumber");
            PNode.InnerText = ReleaseNum.ToString();
            Props.AppendChild(PNode);
            PNode = xmlDoc.CreateElement("Editor");
            PNode.InnerText = ReportEditor;
            Props.AppendChild(PNode);
            PNode = xmlDoc.CreateElement("Template");
            PNode.InnerText = "rptGeorgia_GroundwaterWithdrawal2.lst";
            Props.AppendChild(PNode);
            Root.AppendChild(Props);

            XmlNode Data = xmlDoc.CreateElement("Data");
            // LessThanType is created directly under Data, beside GeneralProperties rather than
            // inside it.
            Data.AppendChild(xmlDoc.CreateElement("LessThanType"));
            XmlNode GenProps = xmlDoc.CreateElement("GeneralProperties");
            // Page scale and offsets start at 100 percent and zero shift, stored as text.
            // ConvertReport can overwrite them from legacy tPercent, tOffsetX and tOffsetY
            // records.
            XmlNode pct = xmlDoc.CreateElement("PageSizePercent");
            pct.InnerText = "100";
            GenProps.AppendChild(pct);
            XmlNode px = xmlDoc.CreateElement("PageXOffset");
            px.InnerText = "0";
            GenProps.AppendChild(px);
            XmlNode py = xmlDoc.CreateElement("PageYOffset");
            py.InnerText = "0";
            GenProps.AppendChild(py);
            Data.AppendChild(GenProps);

            XmlNode GenInfo = xmlDoc.CreateElement("GeneralInformation");
            // Only PermitNumber and PermitHolderName are created here, and they are the two
            // GeneralInformation values that GetVariables reads.
            GenInfo.AppendChild(xmlDoc.CreateElement("PermitNumber"));
            GenInfo.AppendChild(xmlDoc.CreateElement("PermitHolderName"));
            Data.AppendChild(GenInfo);

            // Creates Well1 through Well5, each with the same 17 empty children. GetVariables and
            // ConvertReport also loop from 1 to 5 over these names, so a change to the count or a
            // child name must be made in all three places.
            for (int i = 1; i <= 5; i++)
            {
                XmlNode Well1 = xmlDoc.CreateElement(string.Format("Well{0}", i));
                Well1.AppendChild(xmlDoc.CreateElement("MeasureFrom"));
                Well1.AppendChild(xmlDoc.CreateElement("MeasureOther"));
                Well1.AppendChild(xmlDoc.CreateElement("Method"));
                Well1.AppendChild(xmlDoc.CreateElement("MethodOther"));
                Well1.AppendChild(xmlDoc.CreateElement("WellNumber"));
                Well1.AppendChild(xmlDoc.CreateElement("PumpDate"));
                Well1.AppendChild(xmlDoc.CreateElement("PumpElevation"));
                Well1.AppendChild(xmlDoc.CreateElement("PumpHours"));
                Well1.AppendChild(xmlDoc.CreateElement("PumpLevel"));
                Well1.AppendChild(xmlDoc.CreateElement("StaticDate"));
                Well1.AppendChild(xmlDoc.CreateElement("StaticElevation"));
                Well1.AppendChild(xmlDoc.CreateElement("StaticHours"));
                Well1.AppendChild(xmlDoc.CreateElement("StaticLevel"));
                Well1.AppendChild(xmlDoc.CreateElement("SpecificConductance"));
                Well1.AppendChild(xmlDoc.CreateElement("Temperature"));
                Well1.AppendChild(xmlDoc.CreateElement("Units"));
                Well1.AppendChild(xmlDoc.CreateElement("DateSampled"));
                Data.AppendChild(Well1);
            }

            Root.AppendChild(Data);
            xmlDoc.AppendChild(Root);
            return xmlDoc;
        }

        ///<summary>Invokes an editor using the List&amp;Label Report Designer. This is the list &amp; label default. </summary>
        public override void DesignReport(IntPtr WindowHandle)
        {
            // With no report source loaded, nothing happens except the flag reset at the end.
            if (ReportSource != null)
            {
                // Must be set before GetVariables below, which then emits placeholder names
                // instead of reading the well nodes.
                isDesignMode = true;

                // The template path is the executable's directory, then an lst subfolder, then
                // GetTemplate(). A missing file is logged and reported instead of opening the
                // designer.
                string Template = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                if (File.Exists(Template))
                {
                    try
                    {
                        // ReportDate comes from DateTimeEx.FirstOfMonth applied to today, and
                        // PrintDate is today. AddVariablesToLL registers the variables on LL
                        // before LlDefineLayout opens the template.
                        AddVariablesToLL(GetVariables(ZendeLia.DateTimeEx.FirstOfMonth(System.DateTime.Today), System.DateTime.Today), LL);

                        LL.Core.LlDefineLayout(
                            WindowHandle,
                            string.Format("Operator10® Reporting - {0}", ReportDesc),
                            LlProject.List,
                            Template);
                    }
                    catch (Exception ex)
                    {
                        // The wait cursor is cleared before any message box, so an error dialog is
                        // not shown under a busy pointer.
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;

                        // A user cancel aborts the List & Label job and shows nothing. Cancels,
                        // license violations and missing entry points never reach
                        // ErrorHandler.Show. All other errors show err_Print with the template
                        // path written in forward slashes.
                        if (ex is LL_User_Aborted_Exception)
                        {
                            LL.Core.LlPrintAbort();
                        }

                        if (!(ex is LL_User_Aborted_Exception) &&
                           !(ex is LL_LicenseViolation_Exception) &&
                           !(ex is EntryPointNotFoundException))
                        {
                            ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, Template.Replace('\\', '/')), ex);
                        }
                    }
                    finally
                    {
                        // Files that share the template's base name and carry these four
                        // extensions are removed after every designer run, whether it succeeded or
                        // threw. For example, a template named rptX.lst leads to rptX.~lst being
                        // deleted. File.Delete does nothing for a file that is not there.
                        File.Delete(Path.ChangeExtension(Template, ".~lst"));
                        File.Delete(Path.ChangeExtension(Template, ".lsp"));
                        File.Delete(Path.ChangeExtension(Template, ".lsv"));
                        File.Delete(Path.ChangeExtension(Template, ".ll"));
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                }
                else
                {
                    // Written to the log with a timestamp and a tab separator, then shown to the
                    // user.
                    ErrorHandler.WriteError(string.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, Template));
                    ErrorHandler.Show(string.Format("Cannot find the template file: {0}", Template), "Cannot Print Report");
                }
            }

            // This sits outside the source check, so the flag is false after every call that
            // reaches this line.
            isDesignMode = false;
        }

        /// <summary>Gets the list &amp; label report map from the report source</summary>
        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            // The map is returned even with no source or after a failure. It then carries only the
            // report name, or whatever was set before the exception.
            ReportMap Map = new ReportMap(base.ReportName);

            if (base.ReportSource != null)
            {
                // A MinValue report date means none was supplied and becomes FirstOfMonth of
                // today. Any other date is also passed through FirstOfMonth, so callers may pass
                // any day. A MinValue print date becomes today.
                ReportDate = ReportDate == DateTime.MinValue ? ZendeLia.DateTimeEx.FirstOfMonth(System.DateTime.Today) : ZendeLia.DateTimeEx.FirstOfMonth(ReportDate);
                PrintDate = PrintDate == DateTime.MinValue ? System.DateTime.Today : PrintDate;

                try
                {
                    string Template = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());
                    // The path is set before the variables. If GetVariables throws, for example on
                    // a node missing from an older source, the map keeps the template path but has
                    // no variables, and the error only goes to the log.
                    Map.SetLSTPath(Template);
                    Map.AddVariables(GetVariables(ReportDate, PrintDate));
                }
                catch (Exception ex)
                {
                    ErrorHandler.WriteError(string.Format("Error in rptGeorgia_GroundwaterWithdrawal2::GetReportMap() - {0}", ex.ToString()));
                }
            }

            return Map;
        }
        
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            LLDataItemCollection LLData = new LLDataItemCollection(LLDataItemCollectionType.Variables);
            // Both dates keep only the first eight characters of ToYYYYMMDDHHMM and are typed as
            // constant dates for List & Label.
            LLData.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8), LlFieldType.Constant | LlFieldType.Date));
            LLData.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Constant | LlFieldType.Date));
            // SelectSingleNode returns null for a missing path, so a source without these nodes
            // throws NullReferenceException here. Both callers in this class catch it.
            LLData.Add(new LLDataItem("PermitNumber", base.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PermitNumber").InnerText));
            LLData.Add(new LLDataItem("PermitHolderName", base.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PermitHolderName").InnerText));
            
            string xPath = null;
            TypedData t = new TypedData(TypedData.Blank);
            // In design mode every variable gets a fixed placeholder string, so a template can be
            // laid out without real data. The five Conductance names are added only in this
            // branch.
            if (isDesignMode)
            {
                LLData.Add(new LLDataItem("SpecificConductance", "tSpecCond"));
                LLData.Add(new LLDataItem("ConductanceDate", "tCondDate"));
                LLData.Add(new LLDataItem("ConductanceTemp", "tCondTemp"));
                LLData.Add(new LLDataItem("ConductanceUnit", "tCondUnit"));
                LLData.Add(new LLDataItem("ConductanceWell", "tCondWell"));

                // Placeholders use the same Well{i}.Field names as the data branch, so fields
                // bound in the designer resolve against printed data. All five wells share one
                // placeholder text per field.
                for (int i = 1; i <= 5; i++)
                {
                    LLData.Add(new LLDataItem(string.Format("Well{0}.MeasureFrom", i), "tMeasureFrom"));
                    LLData.Add(new LLDataItem(string.Format("Well{0}.MeasureOther", i), "tMeasureOther"));
                    LLData.Add(new LLDataItem(string.Format("Well{0}.Method", i), "tMethod"));
                    LLData.Add(new LLDataItem(string.Format("Well{0}.MethodOther", i), "tMethodOther"));
                    LLData.Add(new LLDataItem(string.Format("Well{0}.WellNumber", i), "tWellNumber"));
                    LLData.Add(new LLDataItem(string.Format("Well{0}.PumpDate", i), "tPumpDate"));
                    LLData.Add(new LLDataItem(string.Format("Well{0}.PumpElevation", i), "tPumpElevation"));
                    LLData.Add(new LLDataItem(string.Format("Well{0}.PumpHours", i), "tPumpHours"));
                    LLData.Add(new LLDataItem(string.Format("Well{0}.PumpLevel", i), "tPumpLevel"));
                    LLData.Add(new LLDataItem(string.Format("Well{0}.StaticDate", i), "tStaticDate"));
                    LLData.Add(new LLDataItem(string.Format("Well{0}.StaticElevation", i), "tStaticElevation"));
                    LLData.Add(new LLDataItem(string.Format("Well{0}.StaticHours", i), "tStaticHours"));
                    LLData.Add(new LLDataItem(string.Format("Well{0}.StaticLevel", i), "tStaticLevel"));
                    LLData.Add(new LLDataItem(string.Format("Well{0}.SpecificConductance", i), "tSpecificConductance"));
                    LLData.Add(new LLDataItem(string.Format("Well{0}.Temperature", i), "tTemperature"));
                    LLData.Add(new LLDataItem(string.Format("Well{0}.Units", i), "tUnits"));
                    LLData.Add(new LLDataItem(string.Format("Well{0}.DateSampled", i), "tDateSampled"));
                }
            }
            else
            {
                WellData[] data = new WellData[5];
                // Reads all 17 fields of each well by XPath under CyvaRix/Data/Well{i}, giving 85
                // variables. For example, i = 3 reads CyvaRix/Data/Well3/PumpLevel into
                // Well3.PumpLevel. An empty node yields an empty string, while a missing node
                // throws.
                for (int i = 1; i <= 5; i++)
                {
                    xPath = string.Format("CyvaRix/Data/Well{0}/MeasureFrom", i);
                    LLData.Add(new LLDataItem(string.Format("Well{0}.MeasureFrom", i), ReportSource.SelectSingleNode(xPath).InnerText));

                    xPath = string.Format("CyvaRix/Data/Well{0}/MeasureOther", i);
                    LLData.Add(new LLDataItem(string.Format("Well{0}.MeasureOther", i), ReportSource.SelectSingleNode(xPath).InnerText));

                    xPath = string.Format("CyvaRix/Data/Well{0}/Method", i);
                    LLData.Add(new LLDataItem(string.Format("Well{0}.Method", i), ReportSource.SelectSingleNode(xPath).InnerText));

                    xPath = string.Format("CyvaRix/Data/Well{0}/MethodOther", i);
                    LLData.Add(new LLDataItem(string.Format("Well{0}.MethodOther", i), ReportSource.SelectSingleNode(xPath).InnerText));

                    xPath = string.Format("CyvaRix/Data/Well{0}/WellNumber", i);
                    LLData.Add(new LLDataItem(string.Format("Well{0}.WellNumber", i), ReportSource.SelectSingleNode(xPath).InnerText));

                    xPath = string.Format("CyvaRix/Data/Well{0}/PumpDate", i);
                    LLData.Add(new LLDataItem(string.Format("Well{0}.PumpDate", i), ReportSource.SelectSingleNode(xPath).InnerText));

                    xPath = string.Format("CyvaRix/Data/Well{0}/PumpElevation", i);
                    LLData.Add(new LLDataItem(string.Format("Well{0}.PumpElevation", i), ReportSource.SelectSingleNode(xPath).InnerText));

                    xPath = string.Format("CyvaRix/Data/Well{0}/PumpHours", i);
                    LLData.Add(new LLDataItem(string.Format("Well{0}.PumpHours", i), ReportSource.SelectSingleNode(xPath).InnerText));

                    xPath = string.Format("CyvaRix/Data/Well{0}/PumpLevel", i);
                    LLData.Add(new LLDataItem(string.Format("Well{0}.PumpLevel", i), ReportSource.SelectSingleNode(xPath).InnerText));

                    xPath = string.Format("CyvaRix/Data/Well{0}/StaticDate", i);
                    LLData.Add(new LLDataItem(string.Format("Well{0}.StaticDate", i), ReportSource.SelectSingleNode(xPath).InnerText));

                    xPath = string.Format("CyvaRix/Data/Well{0}/StaticElevation", i);
                    LLData.Add(new LLDataItem(string.Format("Well{0}.StaticElevation", i), ReportSource.SelectSingleNode(xPath).InnerText));

                    xPath = string.Format("CyvaRix/Data/Well{0}/StaticHours", i);
                    LLData.Add(new LLDataItem(string.Format("Well{0}.StaticHours", i), ReportSource.SelectSingleNode(xPath).InnerText));

                    xPath = string.Format("CyvaRix/Data/Well{0}/StaticLevel", i);
                    LLData.Add(new LLDataItem(string.Format("Well{0}.StaticLevel", i), ReportSource.SelectSingleNode(xPath).InnerText));

                    xPath = string.Format("CyvaRix/Data/Well{0}/SpecificConductance", i);
                    LLData.Add(new LLDataItem(string.Format("Well{0}.SpecificConductance", i), ReportSource.SelectSingleNode(xPath).InnerText));

                    xPath = string.Format("CyvaRix/Data/Well{0}/Temperature", i);
                    LLData.Add(new LLDataItem(string.Format("Well{0}.Temperature", i), ReportSource.SelectSingleNode(xPath).InnerText));

                    xPath = string.Format("CyvaRix/Data/Well{0}/Units", i);
                    LLData.Add(new LLDataItem(string.Format("Well{0}.Units", i), ReportSource.SelectSingleNode(xPath).InnerText));

                    xPath = string.Format("CyvaRix/Data/Well{0}/DateSampled", i);
                    LLData.Add(new LLDataItem(string.Format("Well{0}.DateSampled", i), ReportSource.SelectSingleNode(xPath).InnerText));
                }
            }

            return LLData;
        }

        public override List<Form> GetVerifyForms(ReportMap Map)
        {
            // Builds one verify form from the given map and this report's ID.
            return new List<Form>
            {
                new frmWellData(Map, base.ReportID)
            };
        }

        /// <summary>
        /// Always returns true. A release of zero or below hands back the original document
        /// untouched, with no repair. For a positive release the source is cloned and repaired, but
        /// the repaired copy is returned only when the stored release is older than ReleaseNum. An
        /// equal or newer release returns the original object.
        /// </summary>
        public override bool UpdateReportSource(XmlDocument originalSource, int releaseNum, out XmlDocument updatedSource)
        {
            if (originalSource == null)
            {
                throw new ArgumentNullException("OriginalSource", "The original report source must be a valid XmlDocument.");
            }

            updatedSource = originalSource;

            if (releaseNum > 0)
            {
                // RepairReportSource takes no argument, so the clone is placed in
                // base.ReportSource for it. Cloning keeps the caller's originalSource out of the
                // repair. The property is null after this call, whatever it held before.
                base.ReportSource = (XmlDocument)originalSource.Clone();
                XmlDocument TempDoc = RepairReportSource();
                base.ReportSource = null;

                if (releaseNum < ReleaseNum)
                {
                    // For example, a source stored at release 100 comes back repaired with
                    // ReleaseNumber set to 2501. If the repaired copy has no ReleaseNumber node,
                    // it is still returned, unstamped.
                    XmlNode relNode = TempDoc.SelectSingleNode("CyvaRix/Properties/ReleaseNumber");
                    if (relNode != null)
                    {
                        relNode.InnerText = ReleaseNum.ToString();
                    }
                    updatedSource = TempDoc;
                }
            }

            return true;
        }

        public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
        {
            // Copies values from a legacy record collection into the existing base.ReportSource,
            // which must be set. A node is written only when it exists and its legacy key is
            // present, so every other node keeps its current text. The method always returns true.
            bool SourceIsOk = true;

            // Legacy keys _LTType, tPercent, tOffsetX and tOffsetY map to LessThanType,
            // PageSizePercent, PageXOffset and PageYOffset looked up inside GeneralProperties.
            XmlNode GeneralProperties = base.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
            if (GeneralProperties != null)
            {
                XmlNode node = GeneralProperties.SelectSingleNode("LessThanType");
                if (node != null && OldReportSource.ContainsName("_LTType"))
                {
                    node.InnerText = OldReportSource.GetRecByName("_LTType").Value;
                }

                node = GeneralProperties.SelectSingleNode("PageSizePercent");
                if (node != null && OldReportSource.ContainsName("tPercent"))
                {
                    node.InnerText = OldReportSource.GetRecByName("tPercent").Value;
                }

                node = GeneralProperties.SelectSingleNode("PageXOffset");
                if (node != null && OldReportSource.ContainsName("tOffsetX"))
                {
                    node.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
                }

                node = GeneralProperties.SelectSingleNode("PageYOffset");
                if (node != null && OldReportSource.ContainsName("tOffsetY"))
                {
                    node.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
                }
            }

            // Permit, address, contact, phone, fax and email nodes are filled the same way when
            // the source has them. A source from GetNewReportSource holds only PermitNumber and
            // PermitHolderName here, so only tPermitNum and tPermitName can land in it.
            XmlNode GeneralInformation = base.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");

            if (GeneralInformation != null)
            {
                XmlNode node = GeneralInformation.SelectSingleNode("PermitNumber");
                if (node != null && OldReportSource.ContainsName("tPermitNum"))
                {
                    node.InnerText = OldReportSource.GetRecByName("tPermitNum").Value;
                }

                node = GeneralInformation.SelectSingleNode("PermitHolderName");
                if (node != null && OldReportSource.ContainsName("tPermitName"))
                {
                    node.InnerText = OldReportSource.GetRecByName("tPermitName").Value;
                }

                node = GeneralInformation.SelectSingleNode("PermitAddress");
                if (node != null && OldReportSource.ContainsName("tPermitAddress"))
                {
                    node.InnerText = OldReportSource.GetRecByName("tPermitAddress").Value;
                }

                node = GeneralInformation.SelectSingleNode("ContactName");
                if (node != null && OldReportSource.ContainsName("tContactPerson"))
                {
                    node.InnerText = OldReportSource.GetRecByName("tContactPerson").Value;
                }

                node = GeneralInformation.SelectSingleNode("PrintName");
                if (node != null && OldReportSource.ContainsName("tPrintName"))
                {
                    node.InnerText = OldReportSource.GetRecByName("tPrintName").Value;
                }

                node = GeneralInformation.SelectSingleNode("Title");
                if (node != null && OldReportSource.ContainsName("tTitle"))
                {
                    node.InnerText = OldReportSource.GetRecByName("tTitle").Value;
                }

                node = GeneralInformation.SelectSingleNode("PhoneAreaCode");
                if (node != null && OldReportSource.ContainsName("tPhoneArea"))
                {
                    node.InnerText = OldReportSource.GetRecByName("tPhoneArea").Value;
                }

                node = GeneralInformation.SelectSingleNode("PhonePrefix");
                if (node != null && OldReportSource.ContainsName("tPhonePrefix"))
                {
                    node.InnerText = OldReportSource.GetRecByName("tPhonePrefix").Value;
                }

                node = GeneralInformation.SelectSingleNode("PhoneNumber");
                if (node != null && OldReportSource.ContainsName("tPhoneNumber"))
                {
                    node.InnerText = OldReportSource.GetRecByName("tPhoneNumber").Value;
                }

                node = GeneralInformation.SelectSingleNode("FaxAreaCode");
                if (node != null && OldReportSource.ContainsName("tFaxArea"))
                {
                    node.InnerText = OldReportSource.GetRecByName("tFaxArea").Value;
                }

                node = GeneralInformation.SelectSingleNode("FaxPrefix");
                if (node != null && OldReportSource.ContainsName("tFaxPrefix"))
                {
                    node.InnerText = OldReportSource.GetRecByName("tFaxPrefix").Value;
                }

                node = GeneralInformation.SelectSingleNode("FaxNumber");
                if (node != null && OldReportSource.ContainsName("tFaxNumber"))
                {
                    node.InnerText = OldReportSource.GetRecByName("tFaxNumber").Value;
                }

                node = GeneralInformation.SelectSingleNode("Email");
                if (node != null && OldReportSource.ContainsName("tEmail"))
                {
                    node.InnerText = OldReportSource.GetRecByName("tEmail").Value;
                }
            }

            XmlNode Data = base.ReportSource.SelectSingleNode("CyvaRix/Data");

            if (Data != null)
            {
                // Legacy keys embed the well number. For example, i = 2 reads tW2MeasFrom, then
                // tW2StatNo for WellNumber and tW2PumpElev for PumpElevation. Only the 13 fields
                // from MeasureFrom to StaticLevel are converted, so conductance, temperature,
                // units and sample date keep their existing text.
                for (int i = 1; i <= 5; i++)
                {
                    // Precondition: Well1 to Well5 must all exist under Data, as
                    // GetNewReportSource creates them, because w is used directly on the next
                    // line.
                    XmlNode w = Data.SelectSingleNode(string.Format("Well{0}", i));

                    XmlNode node = w.SelectSingleNode("MeasureFrom");
                    string key = string.Format("tW{0}MeasFrom", i);
                    if (node != null && OldReportSource.ContainsName(key))
                    {
                        node.InnerText = OldReportSource.GetRecByName(key).Value;
                    }

                    // string.Format with no placeholder returns the text unchanged, so i is not
                    // part of the child name.
                    node = w.SelectSingleNode(string.Format("MeasureOther", i));
                    key = string.Format("tW{0}MeasOther", i);
                    if (node != null && OldReportSource.ContainsName(key))
                    {
                        node.InnerText = OldReportSource.GetRecByName(key).Value;
                    }

                    node = w.SelectSingleNode(string.Format("Method", i));
                    key = string.Format("tW{0}Method", i);
                    if (node != null && OldReportSource.ContainsName(key))
                    {
                        node.InnerText = OldReportSource.GetRecByName(key).Value;
                    }

                    node = w.SelectSingleNode(string.Format("MethodOther", i));
                    key = string.Format("tW{0}MethOther", i);
                    if (node != null && OldReportSource.ContainsName(key))
                    {
                        node.InnerText = OldReportSource.GetRecByName(key).Value;
                    }

                    node = w.SelectSingleNode(string.Format("WellNumber", i));
                    key = string.Format("tW{0}StatNo", i);
                    if (node != null && OldReportSource.ContainsName(key))
                    {
                        node.InnerText = OldReportSource.GetRecByName(key).Value;
                    }

                    node = w.SelectSingleNode(string.Format("PumpDate", i));
                    key = string.Format("tW{0}PumpDate", i);
                    if (node != null && OldReportSource.ContainsName(key))
                    {
                        node.InnerText = OldReportSource.GetRecByName(key).Value;
                    }

                    node = w.SelectSingleNode(string.Format("PumpElevation", i));
                    key = string.Format("tW{0}PumpElev", i);
                    if (node != null && OldReportSource.ContainsName(key))
                    {
                        node.InnerText = OldReportSource.GetRecByName(key).Value;
                    }

                    node = w.SelectSingleNode(string.Format("PumpHours", i));
                    key = string.Format("tW{0}PumpHours", i);
                    if (node != null && OldReportSource.ContainsName(key))
                    {
                        node.InnerText = OldReportSource.GetRecByName(key).Value;
                    }

                    node = w.SelectSingleNode(string.Format("PumpLevel", i));
                    key = string.Format("tW{0}PumpLevel", i);
                    if (node != null && OldReportSource.ContainsName(key))
                    {
                        node.InnerText = OldReportSource.GetRecByName(key).Value;
                    }

                    node = w.SelectSingleNode(string.Format("StaticDate", i));
                    key = string.Format("tW{0}StatDate", i);
                    if (node != null && OldReportSource.ContainsName(key))
                    {
                        node.InnerText = OldReportSource.GetRecByName(key).Value;
                    }

                    node = w.SelectSingleNode(string.Format("StaticElevation", i));
                    key = string.Format("tW{0}StatElev", i);
                    if (node != null && OldReportSource.ContainsName(key))
                    {
                        node.InnerText = OldReportSource.GetRecByName(key).Value;
                    }

                    node = w.SelectSingleNode(string.Format("StaticHours", i));
                    key = string.Format("tW{0}StatHours", i);
                    if (node != null && OldReportSource.ContainsName(key))
                    {
                        node.InnerText = OldReportSource.GetRecByName(key).Value;
                    }

                    node = w.SelectSingleNode(string.Format("StaticLevel", i));
                    key = string.Format("tW{0}StatLevel", i);
                    if (node != null && OldReportSource.ContainsName(key))
                    {
                        node.InnerText = OldReportSource.GetRecByName(key).Value;
                    }
                }
            }

            return SourceIsOk;
        }



     }
}
