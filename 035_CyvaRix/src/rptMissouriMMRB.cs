/*
 * Builds a monthly wastewater report with nine daily data columns, and provides the dialog that
 * edits the ninth column. rptMissouriMMRB supplies the report's metadata, setup dialogs,
 * guidance-image click regions and tooltips. It creates the XML report source and migrates old
 * named records into it. Before printing, it turns that XML into report variables and one field
 * row per day. GetReportMap reads each column's FacName, LocName and ParName, loads a daily
 * TypedDataArray per column into the shared tda array, and then calls GetFields once per day, so
 * GetFields for a real day needs tda filled for the same month. frmColumnGeneral9 reads and writes
 * only the Column9 node of the same document.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using ZendeLia;
using CyvaRix;
using combit.ListLabel20;

namespace CyvaRix
{
    /// <summary>
    /// Public class for an ZendeLia faciltiy report
    /// </summary>
    public class rptMissouriMMRB : baseReport
    {

        #region Properties

        /// <summary>
        /// Fixed report metadata: ReportDesc and ReleaseNum are written into each new source by
        /// GetNewReportSource, and ReportDesc also titles the design window.
        /// </summary>
        public override String ReportState { get { return "MO"; } }
        public override String ReportDesc { get { return "Missouri MMR B"; } }
        public override String ReportGroup { get { return ""; } }
        public override String ReportEditor { get { return "rptMissouriMMRB.dll"; } }
        public override Object ReportType { get { return ReportTypeWastewater.Missouri_MMR_B; } }
        public override int ReleaseNum { get { return 2500; } }
        public override Boolean IsCustom { get { return false; } }
        public override Boolean IsListStyle { get { return false; } }
        /// <summary>
        /// The guidance image is treated as 300 by 400 pixels; GetNavigationRegions supplies click
        /// areas in that image's coordinate space.
        /// </summary>
        public override Size NavImageSize { get { return new System.Drawing.Size(300, 400); } }
        public override byte[] GuidanceResource { get { return CyvaRix.Properties.Resources.Guidance; } }
        public override Image NavImageResource { get { return CyvaRix.Properties.Resources.NavImage; } }
        /// <summary>
        /// One verify form, which matches the single form returned by GetVerifyForms.
        /// </summary>
        public override Int32 VerifyFormsCount { get { return 1; } }

        /// <summary>
        /// One daily data array per column, where index cNum-1 holds ColumnN. GetReportMap fills
        /// the array and GetFields reads it. Each slot stays null until GetReportMap has run.
        /// </summary>
        TypedDataArray[] tda = new TypedDataArray[9];

        #endregion

        #region Constructors

        public rptMissouriMMRB()
            : base()
        {
        }

        /// <summary>
        /// The flag is passed straight to the base constructor, and its effect is decided there.
        /// </summary>
        public rptMissouriMMRB(Boolean InitListLabel)
            : base(InitListLabel)
        {
        }

        #endregion


        #region Report Config

        public override List<object> GetSetupDialogs()
        {
            // Each call builds new dialog instances in a fixed order: properties, information,
            // then columns 1 to 9. The type names match the keys in GetNavigationRegions and the
            // cases in GetToolTip.
            List<Object> retVal = new List<Object>();
            retVal.Add(new frmGeneralProperties());
            retVal.Add(new frmGeneralInformation());
            retVal.Add(new frmColumnGeneral1());
            retVal.Add(new frmColumnGeneral2());
            retVal.Add(new frmColumnGeneral3());
            retVal.Add(new frmColumnGeneral4());
            retVal.Add(new frmColumnGeneral5());
            retVal.Add(new frmColumnGeneral6());
            retVal.Add(new frmColumnGeneral7());
            retVal.Add(new frmColumnGeneral8());
            retVal.Add(new frmColumnGeneral9());
            return retVal;
        }

        #endregion

        #region Guidance Worksheet Navigation

        /// <summary>
        /// Maps each setup dialog name to the area of the guidance image that selects it. The nine
        /// column strips share their edges and run left to right in column order.
        /// </summary>
        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            // Every x coordinate is shifted right by 50. For example, column 1 spans x 74 to 88
            // and y 38 to 311, and column 2 starts at that same 88.
            Int32 xOffset = 50;

            Dictionary<String, Rectangle[]> retVal = new Dictionary<String, Rectangle[]>(); ;
            retVal.Add("frmGeneralInformation", new Rectangle[] { RectangleFromPoints(new Point((13 + xOffset), 312), new Point((288 + xOffset), 372)) });
            retVal.Add("frmColumnGeneral1", new Rectangle[] { RectangleFromPoints(new Point((24 + xOffset), 38), new Point((38 + xOffset), 311)) });
            retVal.Add("frmColumnGeneral2", new Rectangle[] { RectangleFromPoints(new Point((38 + xOffset), 38), new Point((54 + xOffset), 311)) });
            retVal.Add("frmColumnGeneral3", new Rectangle[] { RectangleFromPoints(new Point((54 + xOffset), 38), new Point((69 + xOffset), 311)) });
            retVal.Add("frmColumnGeneral4", new Rectangle[] { RectangleFromPoints(new Point((69 + xOffset), 38), new Point((92 + xOffset), 311)) });
            retVal.Add("frmColumnGeneral5", new Rectangle[] { RectangleFromPoints(new Point((92 + xOffset), 38), new Point((122 + xOffset), 311)) });
            retVal.Add("frmColumnGeneral6", new Rectangle[] { RectangleFromPoints(new Point((122 + xOffset), 38), new Point((149 + xOffset), 311)) });
            retVal.Add("frmColumnGeneral7", new Rectangle[] { RectangleFromPoints(new Point((149 + xOffset), 38), new Point((172 + xOffset), 311)) });
            retVal.Add("frmColumnGeneral8", new Rectangle[] { RectangleFromPoints(new Point((172 + xOffset), 38), new Point((187 + xOffset), 311)) });
            retVal.Add("frmColumnGeneral9", new Rectangle[] { RectangleFromPoints(new Point((187 + xOffset), 38), new Point((205 + xOffset), 311)) });
            // The general-properties area covers almost the whole image, so it overlaps every
            // other region.
            retVal.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point((1 + xOffset), 1), new Point((299 + xOffset), 399)) });
            return retVal;
        }

        #endregion

        #region Guidance Worksheet ToolTip

        /// <summary>
        /// Gets tool tip text for a report worksheet.
        /// </summary>
        /// <param name="ReportSource">XmlDocument of the report source</param>
        /// <param name="PageName">Name of the dialog that needs the tool tip</param>
        /// <param name="MousePosition">Point that the mouse is hovering over</param>
        /// <returns>A string containing the tool tip</returns>
        public override System.String GetToolTip(XmlDocument ReportSource, String PageName, Point MousePosition)
        {
            // A page name without a matching case is returned unchanged and leaves col at 0, which
            // skips the XML lookup below.
            String retVal = PageName;
            Int32 col = 0;
            switch (PageName)
            {
                //General
                case "frmGeneralProperties":
                    retVal = "General Properties";
                    break;
                case "frmGeneralInformation":
                    retVal = "General Information";
                    break;
                case "frmColumnGeneral1":
                    retVal = "PH UNITS";
                    col = 1;
                    break;
                case "frmColumnGeneral2":
                    retVal = "ALK. mg/l";
                    col = 2;
                    break;
                case "frmColumnGeneral3":
                    retVal = "DO mg/l";
                    col = 3;
                    break;
                case "frmColumnGeneral4":
                    retVal = "SET SOLIDS RAW ml/l";
                    col = 4;
                    break;
                case "frmColumnGeneral5":
                    retVal = "SUS. SOLIDS MIXED LIQUOR mg/l";
                    col = 5;
                    break;
                case "frmColumnGeneral6":
                    retVal = "SETTLEABILITY MIXED LIQUOR ml/l";
                    col = 6;
                    break;
                case "frmColumnGeneral7":
                    retVal = "SLUDGE DISP. (LBS. DRY WT.)";
                    col = 7;
                    break;
                case "frmColumnGeneral8":
                    retVal = "TEMP °F - °C";
                    col = 8;
                    break;
                case "frmColumnGeneral9":
                    retVal = "RAIN AND WEATHER";
                    col = 9;
                    break;
            }

            // For column dialogs only, a second line is added with the column's FLP text. If the
            // column node is missing, any of its three name children is missing, or the FLP text
            // is whitespace, the second line is "[blank]" instead. For example, hovering column 3
            // with no Column3 node gives "DO mg/l\n[blank]".
            if (ReportSource != null && col > 0)
            {
                // This path uses the root and Data element names that GetNewReportSource creates,
                // so renaming either would make every column show "[blank]".
                XmlNode colNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column" + col.ToString());
                if (colNode != null)
                {
                    XmlNode facNode = colNode.SelectSingleNode("FacName");
                    XmlNode locNode = colNode.SelectSingleNode("LocName");
                    XmlNode parNode = colNode.SelectSingleNode("ParName");
                    if (facNode != null && locNode != null && parNode != null)
                    {
                        String flp = (new FLP(facNode.InnerText, locNode.InnerText, parNode.InnerText)).ToString();
                        if (!String.IsNullOrWhiteSpace(flp))
                        {
                            retVal += "\n" + flp;
                        }
                        else
                        {
                            retVal += "\n[blank]";
                        }
                    }
                    else
                    {
                        retVal += "\n[blank]";
                    }
                }
                else
                {
                    retVal += "\n[blank]";
                }
            }

            return retVal;
        }

        #endregion

        #region Report Source

        /// <summary>
        /// Returns a new XmlDocument for the report source
        /// </summary>
        public override System.Xml.XmlDocument GetNewReportSource()
        {
            // Builds the default report source: a CyvaRix root holding Properties and Data. Other
            // methods reach the Data children by exact paths such as CyvaRix/Data/Column3/FacName,
            // so element names here must stay in step with those paths.
            XmlDocument retVal = new XmlDocument();

            //Root element that all other elements must be children of
            XmlNode root = retVal.CreateElement("CyvaRix");

            //Properties element - for non-report-specific properties
            XmlNode properties = retVal.CreateElement("Properties");

            //Report Type
            XmlNode prop = retVal.CreateElement("ReportType");
            // ReportType and ReleaseNumber take the values of ReportDesc and ReleaseNum at
            // creation time.
            prop.InnerText = ReportDesc;
            properties.AppendChild(prop);

            //Release number
            prop = retVal.CreateElement("ReleaseNumber");
            prop.InnerText = ReleaseNum.ToString();
            properties.AppendChild(prop);

            //Editor name
            prop = retVal.CreateElement("Editor");
            prop.InnerText = ReportEditor;
            properties.AppendChild(prop);

            //Template name
            prop = retVal.CreateElement("Template");
            prop.InnerText = "rptMissouriMMRB.lst";
            properties.AppendChild(prop);

            //Add properties element to root
            root.AppendChild(properties);

            //Data element - for report-specific data
            XmlNode data = retVal.CreateElement("Data");

            //General Properties element
            XmlNode generalProperties = retVal.CreateElement("GeneralProperties");

            //LessThanType node - this is the format of how less than values are printed
            //(24-bit hex) (red) (green) (blue) (regular(0) / italic(1))
            XmlNode LessThanProp = retVal.CreateElement("LessThanType");
            // This default is stored as text exactly as written, and ConvertReport replaces it
            // when the old source has an _LTType record.
            LessThanProp.InnerText = "0x0FFF0F3F";
            generalProperties.AppendChild(LessThanProp);

            //PageSizePercent node - this is the percentage of the page that the report will use
            XmlNode PercentProp = retVal.CreateElement("PageSizePercent");
            // PageSizePercent defaults to 100 and both page offsets to 0. ConvertReport overwrites
            // them from tPercent, tOffsetX and tOffsetY when those exist.
            PercentProp.InnerText = "100";
            generalProperties.AppendChild(PercentProp);

            //PageXOffset node - this is the left margin for the report (decimal inches)
            XmlNode PageXOffsetProp = retVal.CreateElement("PageXOffset");
            PageXOffsetProp.InnerText = "0";
            generalProperties.AppendChild(PageXOffsetProp);

            //PageYOffset node - this is the top margin for the report (decimal inches)
            XmlNode PageYOffsetProp = retVal.CreateElement("PageYOffset");
            PageYOffsetProp.InnerText = "0";
            generalProperties.AppendChild(PageYOffsetProp);

            //Add general properties element to data element
            data.AppendChild(generalProperties);

            //General Information element
            XmlNode generalInformation = retVal.CreateElement("GeneralInformation");

            // These general-information elements start empty, and GetVariables reads them back
            // under these exact names.
            XmlNode TitlePropp = retVal.CreateElement("PerformedByTitle");
            generalInformation.AppendChild(TitlePropp);
            XmlNode PhoneProp = retVal.CreateElement("PerformedByPhone");
            generalInformation.AppendChild(PhoneProp);

            XmlNode Title2Prop = retVal.CreateElement("ApprovedByTitle");
            generalInformation.AppendChild(Title2Prop);
            XmlNode Phone2Prop = retVal.CreateElement("ApprovedByPhone");
            generalInformation.AppendChild(Phone2Prop);

            XmlNode CommentProp = retVal.CreateElement("Comment");
            generalInformation.AppendChild(CommentProp);

            data.AppendChild(generalInformation);

            //Column Elements
            for (int cNum = 1; cNum <= 9; cNum++)
            {
                // Creates Column1 through Column9, each with empty FacName, LocName and ParName.
                // Decimal defaults to "0", and GetFields parses it as the column's decimal places.
                XmlNode column = retVal.CreateElement(String.Format("Column{0}", cNum));

                XmlNode FacNameProp = retVal.CreateElement("FacName");
                column.AppendChild(FacNameProp);

                XmlNode LocNameProp = retVal.CreateElement("LocName");
                column.AppendChild(LocNameProp);

                XmlNode ParNameProp = retVal.CreateElement("ParName");
                column.AppendChild(ParNameProp);

                XmlNode NumProp = retVal.CreateElement("Decimal");
                NumProp.InnerText = "0";
                column.AppendChild(NumProp);

                data.AppendChild(column);
            }

            // Data is attached after all its children are built, and root last. The document has a
            // single CyvaRix element.
            root.AppendChild(data);
            retVal.AppendChild(root);
            return retVal;
        }

        #endregion

        #region Design Template

        public override void DesignReport(IntPtr WindowHandle)
        {
            // Without a report source the method returns silently, so no designer opens and no
            // message is shown.
            if (this.ReportSource != null)
            {
                //Get path of current report's lst file
                string path = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), this.GetTemplate());

                //See if template file exists
                if (File.Exists(path))
                {
                    // On success, the wait cursor set at the start of the block is cleared after
                    // the designer returns. The catch block clears it on any exception.
                    try
                    {
                        //Initialize the cursor
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;

                        //Get variables for LL equation functions
                        LLDataItemCollection lldimReportDateVars = this.GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
                        // Variables are built for the current month, from its first day through
                        // today, so designer formulas that use them have values to evaluate.
                        AddVariablesToLL(lldimReportDateVars, this.LL);

                        //Fields are not needed at design, but some formulas may require some
                        LLDataItemCollection lldimFields = this.GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), 0);
                        // Position 0 makes GetFields return placeholder "0" values for C1.Daily
                        // through C9.Daily without reading tda. This is why it works here even
                        // though GetReportMap has not run.
                        AddFieldsToLL(lldimFields, this.LL);

                        //Ask ListLabel to position the edit dialog
                        this.LL.Core.LlDefineLayout(WindowHandle, String.Format("Operator10® Reporting - {0}", this.ReportDesc), combit.ListLabel20.LlProject.List, path);


                        //Turn off the cursor
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                    catch (Exception ex)
                    {
                        //Turn off the cursor
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;

                        //Check to see if the user cancelled the print job - do not display warning message in this case			
                        if (ex is combit.ListLabel20.LL_User_Aborted_Exception)
                        {
                            // A user abort is passed on to the engine's print-abort call and is
                            // not reported as an error.
                            this.LL.Core.LlPrintAbort();
                        }

                        // An error message is shown only for exceptions other than user abort,
                        // license violation and a missing entry point. Backslashes in the path are
                        // turned into forward slashes for the message.
                        if ((!(ex is combit.ListLabel20.LL_User_Aborted_Exception)) && (!(ex is combit.ListLabel20.LL_LicenseViolation_Exception)) && (!(ex is System.EntryPointNotFoundException)))
                        {
                            ErrorHandler.Show(String.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, path.Replace('\\', '/')), ex);
                        }
                    }
                    finally
                    {
                        //Delete temporary rearranged lst
                        File.Delete(Path.ChangeExtension(path, ".~lst"));
                        // These deletions run after both success and failure. File.Delete does
                        // nothing when the file does not exist, so absent companion files do not
                        // raise errors here.
                        File.Delete(Path.ChangeExtension(path, ".lsp"));
                        File.Delete(Path.ChangeExtension(path, ".lsv"));
                        File.Delete(Path.ChangeExtension(path, ".ll"));
                    }
                }
                else
                {
                    // A missing template is both logged with a timestamp and shown to the user,
                    // and the designer is not opened.
                    ErrorHandler.WriteError(String.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, path));
                    ErrorHandler.Show(String.Format("Cannot find the template file: {0}", path), "Cannot Print Report", null);
                }
            }
        }

        #endregion

        #region Report Logic

        /// <summary>
        /// Returns a populated ReportMap depending on the given report date.
        /// </summary>
        /// <param name="ReportDate">Report date to run the report for.</param>
        /// <param name="PrintDate">Date the report is printed on.</param>
        public override ZendeLia.ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            // The map is created first, so it is returned even when there is no report source or
            // an exception stops it part way.
            ReportMap retVal = new ReportMap(this.ReportName);

            if (this.ReportSource != null)
            {
                // A MinValue report date means the current month. Any other date is moved to the
                // 1st of its month, so a date on the 17th becomes the 1st.
                ReportDate = ReportDate == DateTime.MinValue ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
                // A MinValue print date becomes today. Other values are passed through unchanged.
                PrintDate = PrintDate == DateTime.MinValue ? DateTime.Today : PrintDate;
                try
                {
                    //Get template path
                    string lstpath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), this.GetTemplate());
                    // The template path is built the same way as in DesignReport: an lst folder
                    // next to the executable, plus the name from GetTemplate.
                    retVal.SetLSTPath(lstpath);

                    //Add variables
                    retVal.AddVariables(this.GetVariables(ReportDate, PrintDate));

                    // setup tda
                    for( int cNum = 1; cNum <= 9; cNum++)
                    {
                        // If a column node or one of its name children is missing,
                        // SelectSingleNode returns null and InnerText throws. The outer catch then
                        // logs the error, and the map comes back without any day rows.
                        string fac = this.ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Column{0}/FacName", cNum)).InnerText;
                        string loc = this.ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Column{0}/LocName", cNum)).InnerText;
                        string par = this.ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Column{0}/ParName", cNum)).InnerText;

                        // The data window starts at the 1st of the report month, and PriorTo is
                        // the day after the month's last day. For a 30-day month, the last day is
                        // the 30th and PriorTo is the 1st of the next month, so the whole month is
                        // covered.
                        var tdc = new dataFormula.Context(fac, loc, par, ReportDate, TypedData.GenericMethod.Default)
                        {
                            PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1)
                        };

                        // The array is stored at cNum-1 so that GetFields can find it by column
                        // number. It replaces whatever the previous run left in that slot.
                        this.tda[cNum-1] = new TypedDataArray(dataData.Range.Daily, tdc, false, false);
                    }

                    //Loop through all days in the month
                    for (int col = 1; col <= DateTimeEx.LengthOfMonth(ReportDate); col++)
                    {
                        // One field row is added per calendar day, with Position running from 1 to
                        // 28, 29, 30 or 31. Each day number is then matched against the day of
                        // each data entry.
                        retVal.AddFieldsRow(GetFields(ReportDate, col));
                    }
                }
                catch (Exception ex)
                {
                    // Errors are logged and not rethrown. Callers get a map holding whatever
                    // variables and rows were added before the failure.
                    ErrorHandler.WriteError(String.Format("Error in rptMissouriMMRB::GetReportMap() - {0}", ex.ToString()));
                }
            }
            return retVal;
        }

        /// <summary>
        /// Gets the datasets that does not change row to row within the LL
        /// </summary>
        /// <param name="ReportDate"></param>
        /// <param name="PrintDate"></param>
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            // Builds the values that stay the same on every row: the two dates, the
            // general-information texts, and a fixed FillToFooter.
            LLDataItemCollection lldimRetVal = new LLDataItemCollection(LLDataItemCollectionType.Variables);

            DateTime rptDate = new DateTime(ReportDate.Year, ReportDate.Month, 1);

            // Only the first eight characters of the formatted date are kept. Both dates are
            // tagged as text formula results for the report engine.
            lldimRetVal.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8), (LlFieldType.Text | LlFieldType.TypeFormulaResultsRow)));
            lldimRetVal.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), (LlFieldType.Text | LlFieldType.TypeFormulaResultsRow)));
            // Each general-information value is looked up at the exact element path created by
            // GetNewReportSource.
            lldimRetVal.Add(new LLDataItem("PerformedByTitle", this.ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PerformedByTitle")));
            lldimRetVal.Add(new LLDataItem("PerformedByPhone", this.ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/PerformedByPhone")));
            lldimRetVal.Add(new LLDataItem("ApprovedByTitle", this.ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/ApprovedByTitle")));
            lldimRetVal.Add(new LLDataItem("ApprovedByPhone", this.ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/ApprovedByPhone")));
            lldimRetVal.Add(new LLDataItem("Comment", this.ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/GeneralInformation/Comment")));
            // FillToFooter is always the text "0", whatever the report source holds.
            lldimRetVal.Add(new LLDataItem("FillToFooter", "0"));
            return lldimRetVal;
        }

        /// <summary>
        /// Gets the datasets that are different row to row within the LL.
        /// </summary>
        /// <param name="ReportDate"></param>
        /// <param name="Position"></param>
        public override LLDataItemCollection GetFields(DateTime ReportDate, Int32 Position)
        {
            // Field names are C1.Daily through C9.Daily in both branches, so the design-time and
            // print-time field sets match.
            LLDataItemCollection lldimRetVal = new LLDataItemCollection(LLDataItemCollectionType.Fields);
            // Position 0 is the design-time case: it returns "0" placeholders and never touches
            // tda.
            if (Position == 0)
            {
                for (int cNum = 1; cNum <= 9; cNum++)
                {
                    lldimRetVal.Add(new LLDataItem(String.Format("C{0}.Daily", cNum), "0"));
                }
            }
            else
            {
                DateTime colDate = new DateTime(ReportDate.Year, ReportDate.Month, Position);
                for (int cNum = 1; cNum <= 9; cNum++)
                {
                    int decnum;
                    // Decimal places are read from the report source on each call. Text that does
                    // not parse as an integer, such as an empty node, gives 0.
                    if (!int.TryParse(this.ReportSource.SelectNodeTextOrReportError(String.Format("CyvaRix/Data/Column{0}/Decimal", cNum)), out decnum))
                    {
                        decnum = 0;
                    }

                    // This picks the first entry in the column's array whose source date falls on
                    // day Position. It needs tda filled by GetReportMap for the same month;
                    // otherwise the slot is null.
                    var chkTdc = tda[cNum-1].FirstOrDefault(x => x.Source.DateTime.Day == Position);
                    if(chkTdc != null)
                    {
                        // DecimalPlaces is set on the stored entry itself before it is formatted.
                        // For example, a column with Decimal "2" prints that day's value with two
                        // decimal places.
                        chkTdc.DecimalPlaces = decnum;
                        // A blank entry prints as an empty string, not as a formatted zero.
                        lldimRetVal.Add(new LLDataItem(String.Format("C{0}.Daily", cNum), (chkTdc.IsBlank() ? string.Empty : chkTdc.ToString())));
                    }
                    else
                    {
                        // A day with no entry in the column's array also prints as an empty
                        // string.
                        lldimRetVal.Add(new LLDataItem(String.Format("C{0}.Daily", cNum), string.Empty));
                    }
                }
            }
            return lldimRetVal;
        }

        /// <summary>
        /// Converts the reports of the old report source format to the xml format.
        /// </summary>
        /// <param name="FacName"></param>
        /// <param name="OldReportSource"></param>
        public override Boolean ConvertReport(String FacName, RptSrcRecColl OldReportSource)
        {
            // The method returns true on every path shown. It only copies old values into nodes
            // that already exist in this.ReportSource.
            Boolean retVal = true;


            //GeneralProperties Node
            XmlNode GeneralProperties = this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
            if (GeneralProperties != null)
            {
                XmlNode nodeFromNode;

                //LessThanType
                nodeFromNode = GeneralProperties.SelectSingleNode("LessThanType");
                // Each old record is copied only when both the target node and the named record
                // exist. Otherwise the node keeps the value it already has.
                if (nodeFromNode != null && OldReportSource.ContainsName("_LTType"))
                {
                    nodeFromNode.InnerText = OldReportSource.GetRecByName("_LTType").Value;
                }

                //PageSizePercent
                nodeFromNode = GeneralProperties.SelectSingleNode("PageSizePercent");
                if (nodeFromNode != null && OldReportSource.ContainsName("tPercent"))
                {
                    nodeFromNode.InnerText = OldReportSource.GetRecByName("tPercent").Value;
                }

                //PageXOffset
                nodeFromNode = GeneralProperties.SelectSingleNode("PageXOffset");
                if (nodeFromNode != null && OldReportSource.ContainsName("tOffsetX"))
                {
                    nodeFromNode.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
                }

                //PageYOffset
                nodeFromNode = GeneralProperties.SelectSingleNode("PageYOffset");
                if (nodeFromNode != null && OldReportSource.ContainsName("tOffsetY"))
                {
                    nodeFromNode.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
                }
            }

            //GeneralInformation Node
            XmlNode GeneralInformation = this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            if (GeneralInformation != null)
            {
                XmlNode nodeFromNode;

                //PerformedByTitle
                nodeFromNode = GeneralInformation.SelectSingleNode("PerformedByTitle");
                // Old names map as follows: tTitle1 and tPhone1 go to PerformedBy, tTitle2 and
                // tPhone2 go to ApprovedBy, and tRemark goes to Comment.
                if (nodeFromNode != null && OldReportSource.ContainsName("tTitle1"))
                {
                    nodeFromNode.InnerText = OldReportSource.GetRecByName("tTitle1").Value;
                }

                //PerformedByPhone
                nodeFromNode = GeneralInformation.SelectSingleNode("PerformedByPhone");
                if (nodeFromNode != null && OldReportSource.ContainsName("tPhone1"))
                {
                    nodeFromNode.InnerText = OldReportSource.GetRecByName("tPhone1").Value;
                }

                //ApprovedByTitle
                nodeFromNode = GeneralInformation.SelectSingleNode("ApprovedByTitle");
                if (nodeFromNode != null && OldReportSource.ContainsName("tTitle2"))
                {
                    nodeFromNode.InnerText = OldReportSource.GetRecByName("tTitle2").Value;
                }

                //ApprovedByPhone
                nodeFromNode = GeneralInformation.SelectSingleNode("ApprovedByPhone");
                if (nodeFromNode != null && OldReportSource.ContainsName("tPhone2"))
                {
                    nodeFromNode.InnerText = OldReportSource.GetRecByName("tPhone2").Value;
                }

                //Comment
                nodeFromNode = GeneralInformation.SelectSingleNode("Comment");
                if (nodeFromNode != null && OldReportSource.ContainsName("tRemark"))
                {
                    nodeFromNode.InnerText = OldReportSource.GetRecByName("tRemark").Value;
                }
            }

            //Column Nodes
            for (int cNum = 1; cNum <= 9; cNum++)
            {
                XmlNode colNode = this.ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/Column{0}", cNum));
                if (colNode != null)
                {
                    // Both start empty, so a missing _CN.Location or _CN.Parameter record counts
                    // as empty in the checks below.
                    String oldFromCol = "";
                    String oldParCol = "";
                    string key = String.Format("_C{0}.Location", cNum);
                    if (OldReportSource.ContainsName(key))
                    {
                        oldFromCol = OldReportSource.GetRecByName(key).Value;
                    }

                    key = String.Format("_C{0}.Parameter", cNum);
                    if (OldReportSource.ContainsName(key))
                    {
                        oldParCol = OldReportSource.GetRecByName(key).Value;
                    }

                    FLP flp = new FLP();
                    // ListType decides how many parts the column's FLP takes. Facility needs
                    // FacName, Location also needs the old location, and any other type also needs
                    // the old parameter. If a required part is empty, flp keeps the value from
                    // FLP(). For example, under Location with an empty old location, the column
                    // gets FLP() values, not FacName.
                    switch (this.ListType)
                    {
                        case ReportListType.Facility:
                            if (!string.IsNullOrEmpty(FacName))
                            { flp = new FLP(FacName, "", ""); }
                            break;
                        case ReportListType.Location:
                            if (!string.IsNullOrEmpty(FacName) && !string.IsNullOrEmpty(oldFromCol))
                            { flp = new FLP(FacName, oldFromCol, ""); }
                            break;
                        default:
                            if (!string.IsNullOrEmpty(FacName) && !string.IsNullOrEmpty(oldFromCol) && !string.IsNullOrEmpty(oldParCol))
                            { flp = new FLP(FacName, oldFromCol, oldParCol); }
                            break;
                    }

                    //FacName
                    XmlNode thisNode = colNode.SelectSingleNode("FacName");
                    if (thisNode != null)
                    {
                        // All three name nodes are overwritten from flp, including when flp was
                        // left as FLP().
                        thisNode.InnerText = flp.FacName;
                    }

                    //LocName
                    thisNode = colNode.SelectSingleNode("LocName");
                    if (thisNode != null)
                    {
                        thisNode.InnerText = flp.LocName;
                    }

                    //ParName
                    thisNode = colNode.SelectSingleNode("ParName");
                    if (thisNode != null)
                    {
                        thisNode.InnerText = flp.ParName;
                    }

                    //Decimal
                    thisNode = colNode.SelectSingleNode("Decimal");
                    key = String.Format("_C{0}.Format", cNum);
                    // Decimal is changed only when the old source has a _CN.Format record.
                    // Otherwise the node keeps its current value.
                    if (thisNode != null && OldReportSource.ContainsName(key))
                    {
                        String format = OldReportSource.GetRecByName(key).Value;
                        if (!String.IsNullOrEmpty(format))
                        {
                            // The old format string is passed through RemoveAllExcept with the ten
                            // digit characters. An empty format sets "0" instead.
                            thisNode.InnerText = (format.RemoveAllExcept("0123456789".ToCharArray()));
                        }
                        else
                        {
                            thisNode.InnerText = "0";
                        }
                    }
                }
            }

            return retVal;
        }

        #endregion

        #region Verify Logic

        public override List<Form> GetVerifyForms(ReportMap Map)
        {
            List<Form> retVal = new List<Form>();
            // Returns one verify form, which matches VerifyFormsCount; it is given the same report
            // map.
            retVal.Add(new frmVerifyComments(Map));
            return retVal;
        }

        #endregion
    }

    //Column Format Dialog
    public class frmColumnGeneral9 : baseReportDialog
    {
        #region Fields

        /// <summary>
        /// The components container is released in Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblColumn1;
        private ZendeLia.ZendeLiaTextBox atbLocationParameter;
        private System.Windows.Forms.Label lblLocationParameter;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Label lblDecimal;
        private System.Windows.Forms.NumericUpDown nupdnDecimal;
        /// <summary>
        /// Holds the current facility, location and parameter selection. UpdateData writes from
        /// this object, not from the read-only text box.
        /// </summary>
        private FLP _flp = new FLP();

        #endregion

        #region Constructors

        public frmColumnGeneral9()
            : base()
        {
            this.InitializeComponent();
            // Both editable controls feed OnUpdate, so a changed selection or decimal count marks
            // the dialog dirty.
            this.atbLocationParameter.TextChanged += new EventHandler(this.OnUpdate);
            this.nupdnDecimal.ValueChanged += new EventHandler(this.OnUpdate);
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Loads the dialog settings
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, Int32 ItemID)
        {
            if (ReportSource != null)
            {
                // While IsLoadingData is true, the TextChanged and ValueChanged events raised by
                // this method do not set IsDirty.
                this.IsLoadingData = true;
                XmlNode node = null;

                // This dialog reads only Column9; the node names match those created by
                // GetNewReportSource.
                node = ReportSource.SelectSingleNode("CyvaRix/Data/Column9");
                if (node != null)
                {
                    // The selection is rebuilt from the three stored names, and the text box shows
                    // its ToString form.
                    _flp = new FLP(node.SelectNodeTextOrReportError("FacName"), node.SelectNodeTextOrReportError("LocName"), node.SelectNodeTextOrReportError("ParName"));
                    this.atbLocationParameter.Text = _flp.ToString();

                    //Decimal
                    int decNum;
                    if (int.TryParse(node.SelectNodeTextOrReportError("Decimal"), out decNum))
                    {
                        // Decimal values that parse are assigned directly. NumericUpDown accepts
                        // only values from its Minimum, default 0, up to the Maximum of 10 set in
                        // InitializeComponent.
                        this.nupdnDecimal.Value = (decimal)decNum;
                    }
                    else
                    {
                        this.nupdnDecimal.Value = System.Decimal.Zero;
                    }
                }

                // The flag is cleared even when Column9 is missing, so later user edits mark the
                // dialog dirty.
                this.IsLoadingData = false;
            }
        }

        /// <summary>
        /// Updates the Xml document of the Report Source with the dialog settings
        /// </summary>
        public override System.Xml.XmlDocument UpdateData(System.Xml.XmlDocument ReportSource, Int32 ItemID)
        {
            if (ReportSource != null)
            {
                // Nothing is written when Column9 or one of its children is missing. The same
                // document instance is returned either way.
                XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/Column9");
                if (node != null)
                {
                    XmlNode thisNode = node.SelectSingleNode("FacName");
                    if (thisNode != null)
                    {
                        thisNode.InnerText = _flp.FacName;
                    }

                    thisNode = node.SelectSingleNode("LocName");
                    if (thisNode != null)
                    {
                        thisNode.InnerText = _flp.LocName;
                    }

                    thisNode = node.SelectSingleNode("ParName");
                    if (thisNode != null)
                    {
                        thisNode.InnerText = _flp.ParName;
                    }

                    thisNode = node.SelectSingleNode("Decimal");
                    if (thisNode != null)
                    {
                        // The control's decimal value is written as text, so 3 is stored as "3",
                        // which GetFields parses back as three decimal places.
                        thisNode.InnerText = this.nupdnDecimal.Value.ToString();
                    }
                }
            }
            return ReportSource;
        }

        /// <summary>
        /// Clears the dialog controls.
        /// </summary>
        public override void Clear()
        {
            // Resets the selection to FLP() and the decimal count to zero. Outside loading, the
            // change events this raises mark the dialog dirty.
            _flp = new FLP();
            this.atbLocationParameter.Text = null;
            this.nupdnDecimal.Value = System.Decimal.Zero;
        }

        #endregion

        #region Control Events

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // GetFLP starts from the current selection. A null result leaves both _flp and the
            // text box unchanged.
            FLP flp = this.GetFLP(_flp);
            if (flp != null)
            {
                _flp = flp;
                this.atbLocationParameter.Text = _flp.ToString();
            }
        }



        private void btnReset_Click(object sender, EventArgs e)
        {
            // Reset uses the same path as Clear, so it also marks the dialog dirty when values
            // change.
            this.Clear();
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            // Changes are counted only after loading has finished, so opening a saved report does
            // not mark it dirty.
            if (!this.IsLoadingData)
            {
                this.IsDirty = true;
            }

        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on explicit disposal, then lets the base class
            // release the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a borderless 372 by 535 dialog with no control box. The read-only text box
        /// changes only through the button handler or load and clear code, and nupdnDecimal allows
        /// 0 to 10 decimal places.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblColumn1 = new System.Windows.Forms.Label();
            this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
            this.SuspendLayout();
            // 
            // lblColumn1
            // 
            this.lblColumn1.AutoSize = true;
            this.lblColumn1.Location = new System.Drawing.Point(12, 9);
            this.lblColumn1.Name = "lblColumn1";
            this.lblColumn1.Size = new System.Drawing.Size(127, 13);
            this.lblColumn1.TabIndex = 0;
            this.lblColumn1.Text = "\"RAIN AND WEATHER\"";
            // 
            // atbLocationParameter
            // 
            this.atbLocationParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameter.Location = new System.Drawing.Point(20, 91);
            this.atbLocationParameter.Name = "atbLocationParameter";
            this.atbLocationParameter.ReadOnly = true;
            this.atbLocationParameter.Size = new System.Drawing.Size(340, 20);
            this.atbLocationParameter.TabIndex = 1;
            this.atbLocationParameter.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // lblLocationParameter
            // 
            this.lblLocationParameter.AutoSize = true;
            this.lblLocationParameter.Location = new System.Drawing.Point(12, 75);
            this.lblLocationParameter.Name = "lblLocationParameter";
            this.lblLocationParameter.Size = new System.Drawing.Size(137, 13);
            this.lblLocationParameter.TabIndex = 1;
            this.lblLocationParameter.Text = "Facility:Location Parameter:";
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(305, 37);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(55, 23);
            this.btnReset.TabIndex = 4;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // lblDecimal
            // 
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new System.Drawing.Point(12, 123);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(48, 13);
            this.lblDecimal.TabIndex = 2;
            this.lblDecimal.Text = "Decimal:";
            // 
            // nupdnDecimal
            // 
            this.nupdnDecimal.Location = new System.Drawing.Point(20, 139);
            this.nupdnDecimal.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 5;
            // 
            // frmColumnGeneral9
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.nupdnDecimal);
            this.Controls.Add(this.lblDecimal);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblColumn1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmColumnGeneral9";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumnGeneral1";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion


    }

}
