/*
 * Defines a list-style wastewater report for New Jersey DMR forms. It keeps its settings in an XML
 * document and feeds them to the List & Label print engine held in LL. GetNewReportSource builds
 * the empty document, and CreateNewFLPNode builds one detached Section row for a facility,
 * location and parameter. ConvertReport fills the document from an older name/value record
 * collection and appends six such rows. At print time GetReportMap sets the template path, adds
 * GetVariables once and calls GetFields once per Section, with a minimum of one call; DesignReport
 * sends the same variables and row 0 to the layout designer. GetFields evaluates up to five column
 * formulas per row, chooses the text printed for each and totals an exceedence count; the dialog
 * list, navigation rectangles and tooltips share one set of form names.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;
using ZendeLia.SharedResources;
using combit.ListLabel20;

namespace CyvaRix
{
    /// <summary>
    /// The properties below are fixed values the base report reads. The state the methods work on
    /// is ReportSource, the XML document inherited from baseReport, together with LL, ListType and
    /// helpers such as GetTemplate and RectangleFromPoints. Every method that reads ReportSource
    /// expects the exact element paths created by GetNewReportSource and CreateNewFLPNode, so
    /// renaming an element means changing the readers too.
    /// </summary>
    public class rptNewJerseyDMR : ZendeLia.baseReport
    {
        public override string ReportState
        {
            get { return "NJ"; }
        }

        public override string ReportDesc
        {
            // Besides naming the report, this text is written into Properties/ReportType of each
            // new document and appears in the layout designer's window title.
            get { return "New Jersey DMR"; }
        }

        public override string ReportGroup
        {
            get { return ""; }
        }

        public override string ReportEditor
        {
            // The same text is stored as Properties/Editor in each document built by
            // GetNewReportSource.
            get { return "rptNewJerseyDMR.dll"; }
        }

        public override Object ReportType
        {
            get { return ReportTypeWastewater.NewJersey_DMR; }
        }

        public override int ReleaseNum
        {
            // Written as text into Properties/ReleaseNumber when GetNewReportSource runs, so
            // documents created by this class carry this number.
            get { return 2500; }
        }

        public override bool IsCustom
        {
            get { return false; }
        }

        public override bool IsListStyle
        {
            // The printed form is a table: GetReportMap adds one field row per Section element
            // instead of printing a single page of variables.
            get { return true; }
        }

        public override Size NavImageSize
        {
            // Gives the 400 by 300 coordinate space that GetNavigationRegions works in; its
            // rectangles stay within x 1 to 399.
            get { return new Size(400, 300); }
        }

        public override byte[] GuidanceResource
        {
            // Guidance bytes and the navigation image both come from this assembly's resources;
            // the rectangles from GetNavigationRegions are laid over that image.
            get { return Properties.Resources.Guidance; }
        }

        public override Image NavImageResource
        {
            get { return Properties.Resources.NavImage; }
        }

        public override int VerifyFormsCount
        {
            // Must agree with GetVerifyForms, which returns exactly three forms.
            get { return 3; }
        }


        /// <summary>
        /// Public and static, so every instance shares this array; index 0 is the empty choice,
        /// followed by the two labels at indexes 1 and 2.
        /// </summary>
        public static string[] QLTypes = new string[]{ "", "QL", "RQL" };

        public rptNewJerseyDMR()
        {
            // default constructor
        }


        /// <summary>
        /// Passes the flag unchanged to the baseReport constructor and does nothing else.
        /// </summary>
        public rptNewJerseyDMR(bool InitListLabel)
            : base(InitListLabel)
        { }


        /// <summary>
        /// Builds the setup pages in the order the user sees them. Each class name here is also
        /// used as a string key in GetNavigationRegions and as a case in GetToolTip, so renaming a
        /// form means updating both sets of string literals.
        /// </summary>
        public override List<object> GetSetupDialogs()
        {
            // A fresh list of new form instances is built on every call, so every caller gets its
            // own forms and no instance is shared between calls.
            List<object> List = new List<object>();

            List.Add(new frmGeneralProperties());
            List.Add(new frmGeneralInformation());
            // The row setup page comes before the column pages; its region in GetNavigationRegions
            // is the leftmost band of the grid.
            List.Add(new frmRowSetup());
            List.Add(new frmLoading1());
            List.Add(new frmLoading2());
            List.Add(new frmUnits1());
            List.Add(new frmConcentration1());
            List.Add(new frmConcentration2());
            List.Add(new frmConcentration3());
            List.Add(new frmUnits2());
            List.Add(new frmFreqType());
            List.Add(new frmComments());
            return List;
        }



        /// <summary>
        /// Maps each setup page name to the rectangles on the navigation image that open it.
        /// RectangleFromPoints takes two opposite corners, and every Y value is shifted down by
        /// HeaderAdjust. The grid bands run left to right: row setup 17–96, loadings 96–132 and
        /// 132–166, first units 166–188, concentrations 188–222, 222–258 and 258–295, second units
        /// 296–316, and frequency/type 327–383.
        /// </summary>
        public override Dictionary<string, Rectangle[]> GetNavigationRegions()
        {
            // This value represents the Y-coordinate of the report's image's header.
            int HeaderAdjust = 50;

            // Allocate dictionary.
            Dictionary<string, Rectangle[]> ToReturn = new Dictionary<string, Rectangle[]>();

            // General Info.
            ToReturn.Add(
                "frmGeneralInformation",
                new Rectangle[]
                {
                    RectangleFromPoints(new Point(17,  5+HeaderAdjust), 
                        new Point(383, 31+HeaderAdjust)),
                    RectangleFromPoints(new Point(17,291+HeaderAdjust), 
                        new Point(383,299+HeaderAdjust))
                });
            
            // Sets of daily data.
            ToReturn.Add(
                "frmRowSetup",
                new Rectangle[] {RectangleFromPoints(new Point(17,45+HeaderAdjust), 
                                    new Point(96,249+HeaderAdjust))});
            // Worked example: with HeaderAdjust at 50, this rectangle spans x 96 to 132 and y 95
            // to 299. Every grid column uses that same vertical band.
            ToReturn.Add(
                "frmLoading1",
                new Rectangle[] {RectangleFromPoints(new Point(96,45+HeaderAdjust), 
                                    new Point(132,249+HeaderAdjust))});

            ToReturn.Add(
                "frmLoading2",
                new Rectangle[] {RectangleFromPoints(new Point(132,45+HeaderAdjust), 
                                    new Point(166,249+HeaderAdjust))});

            ToReturn.Add(
                "frmUnits1",
                new Rectangle[] {RectangleFromPoints(new Point(166,45+HeaderAdjust), 
                                    new Point(188,249+HeaderAdjust))});

            ToReturn.Add(
                "frmConcentration1",
                new Rectangle[] {RectangleFromPoints(new Point(188,45+HeaderAdjust), 
                                    new Point(222,249+HeaderAdjust))});

            ToReturn.Add(
                "frmConcentration2",
                new Rectangle[] {RectangleFromPoints(new Point(222,45+HeaderAdjust), 
                                    new Point(258,249+HeaderAdjust))});

            ToReturn.Add(
                "frmConcentration3",
                new Rectangle[] {RectangleFromPoints(new Point(258,45+HeaderAdjust), 
                                    new Point(295,249+HeaderAdjust))});

            ToReturn.Add(
                "frmUnits2",
                new Rectangle[] {RectangleFromPoints(new Point(296,45+HeaderAdjust), 
                                    new Point(316,249+HeaderAdjust))});

            // The frequency/type band starts at x 327, so the strip from x 316 to 327 lies in no
            // column region and is covered only by the whole-image frmGeneralProperties rectangle.
            ToReturn.Add(
                "frmFreqType",
                new Rectangle[] {RectangleFromPoints(new Point(327,45+HeaderAdjust), 
                                    new Point(383,249+HeaderAdjust))});


            // Comments.
            ToReturn.Add(
                "frmComments",
                new Rectangle[] {RectangleFromPoints(new Point( 17,270+HeaderAdjust), 
                                    new Point(383,290+HeaderAdjust))});

            // Global Grid.
            ToReturn.Add(
                "frmGeneralProperties",
                new Rectangle[] {RectangleFromPoints(new Point( 1, 1+HeaderAdjust), 
                                    new Point(399,299+HeaderAdjust))});

            // Each key is added once; Dictionary.Add throws ArgumentException on a repeated key.
            // The frmGeneralProperties rectangle, from (1,51) to (399,349), overlaps every other
            // region, so the caller's lookup order decides which page a click opens.
            return ToReturn;
        }



        // This method will return a more detailed string for whatever page is specified.
        public override String GetToolTip(
            XmlDocument ReportSource,
            String PageName,
            Point MousePosition)
        {
            // The default return value is PageName, which was given to us.
            String ReturnValue = PageName;

            // Names that match no case fall through the switch, and PageName is returned
            // unchanged. The twelve cases use the same twelve names as GetSetupDialogs.
            switch (PageName)
            {
                case "frmGeneralProperties":
                    ReturnValue = "General Properties";
                    break;

                case "frmGeneralInformation":
                    ReturnValue = "General Information";
                    break;

                case "frmRowSetup":
                    // The row setup label covers both the row's facility/location/parameter choice
                    // and its QL entry, which CreateNewFLPNode stores as FacName, LocName, ParName
                    // and QLRQL.
                    ReturnValue = "F:L:P and QL Definition";
                    break;

                case "frmLoading1":
                    // Value Columns 1 and 2 are the Loading1 and Loading2 elements, printed as
                    // fields C1 and C2.
                    ReturnValue = "Value Column 1";
                    break;

                case "frmLoading2":
                    ReturnValue = "Value Column 2";
                    break;

                case "frmUnits1":
                    ReturnValue = "Units Column 1";
                    break;

                case "frmConcentration1":
                    // Value Columns 3 to 5 are Concentration1 to Concentration3, printed as fields
                    // C3 to C5.
                    ReturnValue = "Value Column 3";
                    break;

                case "frmConcentration2":
                    ReturnValue = "Value Column 4";
                    break;

                case "frmConcentration3":
                    ReturnValue = "Value Column 5";
                    break;

                case "frmUnits2":
                    ReturnValue = "Units Column 2";
                    break;

                case "frmFreqType":
                    ReturnValue = "Reporting Frequency and Type";
                    break;

                case "frmComments":
                    ReturnValue = "Comments";
                    break;
            }

            return ReturnValue;
        }




        /// <summary>
        /// Builds a blank report document. GetVariables, CreateNewFLPNode and ConvertReport find
        /// its elements by exact XPath, and GetVariables reads the text of each element it selects,
        /// so removing or renaming one here makes printing a new report throw. The result is a
        /// CyvaRix root holding Properties, with four text elements, and Data, holding
        /// GeneralProperties, GeneralInformation, an empty Sections and Comments/Comment.
        /// </summary>
        public override XmlDocument GetNewReportSource()
        {
            // Create the document.
            XmlDocument Source = new XmlDocument();

            // CyvaRix (Root Element)
            XmlNode CyvaRix = Source.CreateElement("CyvaRix");


            // Properties Element
            XmlNode Properties = Source.CreateElement("Properties");

            // ReportType holds the description text, not the enum value returned by the ReportType
            // property.
            XmlNode PropertyElement = Source.CreateElement("ReportType");
            PropertyElement.InnerText = ReportDesc;
            Properties.AppendChild(PropertyElement);

            PropertyElement = Source.CreateElement("ReleaseNumber");
            PropertyElement.InnerText = ReleaseNum.ToString();
            Properties.AppendChild(PropertyElement);

            PropertyElement = Source.CreateElement("Editor");
            PropertyElement.InnerText = ReportEditor;
            Properties.AppendChild(PropertyElement);

            PropertyElement = Source.CreateElement("Template");
            // The template file name is fixed here. DesignReport and GetReportMap look for the
            // template in the lst folder beside the executable, using the name GetTemplate
            // returns.
            PropertyElement.InnerText = "rptNewJerseyDMR.lst";
            Properties.AppendChild(PropertyElement);


            // Properties is appended before Data, so the root's children come in that order.
            CyvaRix.AppendChild(Properties);


            // Data Element
            XmlNode Data = Source.CreateElement("Data");

            
            // General Properties
            XmlNode GeneralProperties = Source.CreateElement("GeneralProperties");

            XmlNode GeneralPropertiesElement = Source.CreateElement("LessThanType");
            // Stored verbatim. GetFields passes this text to ReportHelpers.GetGenericMethod, which
            // returns the less-than handling used for every column evaluation and sets the
            // LessThanLit flag.
            GeneralPropertiesElement.InnerText = "0x0FFF0FFF";
            GeneralProperties.AppendChild(GeneralPropertiesElement);

            GeneralPropertiesElement = Source.CreateElement("PageSizePercent");
            // Page scale and offsets default to 100 and 0,0. ConvertReport overwrites them from
            // the old tPercent, tOffsetX and tOffsetY records when those exist.
            GeneralPropertiesElement.InnerText = "100";
            GeneralProperties.AppendChild(GeneralPropertiesElement);

            GeneralPropertiesElement = Source.CreateElement("PageXOffset");
            GeneralPropertiesElement.InnerText = "0";
            GeneralProperties.AppendChild(GeneralPropertiesElement);

            GeneralPropertiesElement = Source.CreateElement("PageYOffset");
            GeneralPropertiesElement.InnerText = "0";
            GeneralProperties.AppendChild(GeneralPropertiesElement);

            GeneralPropertiesElement = Source.CreateElement("DefaultTextSample");
            // CreateNewFLPNode copies these default texts into each new Section as that row is
            // created. Changing them later affects only rows created afterwards; existing rows
            // keep their own copies.
            GeneralPropertiesElement.InnerText = "****";
            GeneralProperties.AppendChild(GeneralPropertiesElement);

            GeneralPropertiesElement = Source.CreateElement("DefaultTextPermit");
            GeneralPropertiesElement.InnerText = "****";
            GeneralProperties.AppendChild(GeneralPropertiesElement);

            GeneralPropertiesElement = Source.CreateElement("DefaultTextUnits");
            // The units default starts with a carriage return and line feed before the asterisks,
            // so the text begins on a new line.
            GeneralPropertiesElement.InnerText = "\r\n****";
            GeneralProperties.AppendChild(GeneralPropertiesElement);

            // Both influent names start empty. GetFields formats InfluentLocName into the Avg %
            // Removal expression, and ConvertReport sets both names only when the old _InfLoc
            // record is not blank.
            GeneralProperties.AppendChild(Source.CreateElement("InfluentFacName"));
            GeneralProperties.AppendChild(Source.CreateElement("InfluentLocName"));

            Data.AppendChild(GeneralProperties);


            // General Information
            XmlNode GeneralInformation = Source.CreateElement("GeneralInformation");
            GeneralInformation.AppendChild(Source.CreateElement("FormTitle"));
            GeneralInformation.AppendChild(Source.CreateElement("PINumber"));
            GeneralInformation.AppendChild(Source.CreateElement("PermitNumber"));
            GeneralInformation.AppendChild(Source.CreateElement("MonitoredLocation"));
            GeneralInformation.AppendChild(Source.CreateElement("Facility"));

            // Months defaults to "1". GetFields turns any value of 1 or less into a month argument
            // of 0 and multiplies larger values by 256.
            XmlNode GeneralInformationElement = Source.CreateElement("Months");
            GeneralInformationElement.InnerText = "1";
            GeneralInformation.AppendChild(GeneralInformationElement);

            GeneralInformationElement = Source.CreateElement("VerifyDate");
            GeneralInformationElement.InnerText = "0";
            GeneralInformation.AppendChild(GeneralInformationElement);

            // PrePrintDate and PageNumber start empty. For the empty date, DateTime.TryParse fails
            // and leaves DateTime.MinValue, so GetVariables sends a blank date.
            GeneralInformation.AppendChild(Source.CreateElement("PrePrintDate"));
            GeneralInformation.AppendChild(Source.CreateElement("PageNumber"));
            Data.AppendChild(GeneralInformation);


            // Child Element - Sections (rows b/w General Info and Comments)
            Data.AppendChild(Source.CreateElement("Sections"));


            // Comments
            XmlNode Comments = Source.CreateElement("Comments");
            // Only one Comment element is created, and GetVariables reads only the first match of
            // Comments/Comment.
            Comments.AppendChild(Source.CreateElement("Comment"));
            Data.AppendChild(Comments);


            // The subtree is completed before the root is attached to the document; an XmlDocument
            // accepts only one document element.
            CyvaRix.AppendChild(Data);
            Source.AppendChild(CyvaRix);

            return Source;
        }


        // Create Node from Facility/Location/Parameter information.
        public override XmlNode CreateNewFLPNode(ZendeLia.FLP FLPToCreate)
        {
            // Set default return value.
            XmlNode ReturnValue = null;

            // Returns null when ReportSource or the FLP is null, and also when any step inside
            // throws. The Section node is created by ReportSource but not attached, so the caller
            // must append it, as ConvertReport does under Data/Sections. Children are laid out as
            // names, Header, QLRQL, Loading1, Loading2, Units1, Concentration1–3, Units2 and
            // FreqType. GetFields and ConvertReport find them by name, not by position.
            if ((ReportSource != null) && (FLPToCreate != null))
            {
                try
                {
                    // Access the Data/GeneralProperties element.
                    System.Xml.XmlNode GeneralProperties =
                        ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");

                    // Tidy certain values for use later on.
                    string DefaultSample = XmlNodeEx.SelectNodeTextOrReportError(
                                                        GeneralProperties, "DefaultTextPermit");
                    // DefaultSample is read from DefaultTextPermit and DefaultPermit from
                    // DefaultTextSample. Below, each column's Permit receives DefaultSample and
                    // its NoDataText receives DefaultPermit. As a result, Permit starts with the
                    // DefaultTextPermit text and NoDataText with the DefaultTextSample text.
                    string DefaultPermit = XmlNodeEx.SelectNodeTextOrReportError(
                                                        GeneralProperties, "DefaultTextSample");
                    string DefaultUnits = XmlNodeEx.SelectNodeTextOrReportError(
                                                        GeneralProperties, "DefaultTextUnits");

                    // Take care of the Facility, Location, and Parameter names.
                    string Facility = FLPToCreate.FacName;
                    string Location = FLPToCreate.LocName;
                    string Parameter = FLPToCreate.ParName;

                    // The report's chosen # of decimal places for manual substitution.
                    int Decimal = FLPToCreate.Decimal;


                    // Allocate the main "section" element.
                    ReturnValue = ReportSource.CreateElement("Section");


                    // Reused XmlNode objects for easy reference.
                    XmlNode Element = null;
                    XmlNode ChildElement = null;


                    // Create Facility, Location, and Parameter XmlNode objects
                    Element = ReportSource.CreateElement("FacName");
                    // The names are taken from the FLP as given. When a row has any empty name,
                    // GetFields evaluates no formula for it: the row either prints as blanks or
                    // prints empty samples and no data count.
                    Element.InnerText = Facility;
                    ReturnValue.AppendChild(Element);

                    Element = ReportSource.CreateElement("LocName");
                    Element.InnerText = Location;
                    ReturnValue.AppendChild(Element);

                    Element = ReportSource.CreateElement("ParName");
                    Element.InnerText = Parameter;
                    ReturnValue.AppendChild(Element);


                    // First Element -- "Header"
                    ReturnValue.AppendChild(ReportSource.CreateElement("Header"));


                    // Second Element -- "QLRQL"
                    ReturnValue.AppendChild(ReportSource.CreateElement("QLRQL"));


                    // Third Element -- "Loading1" & "Loading2"
                    for (int Idx = 1; Idx <= 2; ++Idx)
                    {
                        // Create and append sub-node to the "section" element.
                        Element = ReportSource.CreateElement(String.Format("Loading{0}", Idx));

                        // Each loading column gets empty Formula and CalcType elements for the
                        // setup pages to fill. Only loading columns have CalcType; GetFields maps
                        // its values "1", "2" and "3" to the type markers placed in that column's
                        // formulas.
                        Element.AppendChild(ReportSource.CreateElement("Formula"));
                        Element.AppendChild(ReportSource.CreateElement("CalcType"));

                        ChildElement = ReportSource.CreateElement("Permit");
                        ChildElement.InnerText = DefaultSample;
                        Element.AppendChild(ChildElement);

                        Element.AppendChild(ReportSource.CreateElement("PermitText"));

                        ChildElement = ReportSource.CreateElement("QLRQL");
                        // QLRQL is hard-coded to four asterisks, unlike Permit and NoDataText,
                        // which take the configurable defaults.
                        ChildElement.InnerText = "****";
                        Element.AppendChild(ChildElement);

                        ChildElement = ReportSource.CreateElement("NoDataText");
                        ChildElement.InnerText = DefaultPermit;
                        Element.AppendChild(ChildElement);

                        // LessThan and LessThanText start empty. GetFields compares each evaluated
                        // value with LessThan and prints LessThanText when the value is smaller.
                        Element.AppendChild(ReportSource.CreateElement("LessThan"));
                        Element.AppendChild(ReportSource.CreateElement("LessThanText"));

                        // Append "Loading1" or "Loading2" element to "section" parent element.
                        ReturnValue.AppendChild(Element);
                    }


                    // Fourth Element -- "Units1"
                    Element = ReportSource.CreateElement("Units1");

                    ChildElement = ReportSource.CreateElement("Decimal");
                    // The same decimal count from the FLP goes into Units1/Decimal here and
                    // Units2/Decimal below. GetFields uses Units1's count for the two loading
                    // columns and Units2's count for the three concentration columns.
                    ChildElement.InnerText = Decimal.ToString();
                    Element.AppendChild(ChildElement);

                    ChildElement = ReportSource.CreateElement("UnitsCode");
                    ChildElement.InnerText = DefaultUnits;
                    Element.AppendChild(ChildElement);

                    ReturnValue.AppendChild(Element);


                    // Fifth Element -- "Concentration1", "Concentration2" & "Concentration3"
                    for (int Idx = 1; Idx <= 3; ++Idx)
                    {
                        // Create and append sub-node to the "section" element.
                        Element = ReportSource.CreateElement(String.Format("Concentration{0}", Idx));
                        
                        // Concentration columns get the same children as loading columns, except
                        // that they have no CalcType.
                        Element.AppendChild(ReportSource.CreateElement("Formula"));

                        ChildElement = ReportSource.CreateElement("Permit");
                        ChildElement.InnerText = DefaultSample;
                        Element.AppendChild(ChildElement);

                        Element.AppendChild(ReportSource.CreateElement("PermitText"));

                        ChildElement = ReportSource.CreateElement("QLRQL");
                        ChildElement.InnerText = "****";
                        Element.AppendChild(ChildElement);

                        ChildElement = ReportSource.CreateElement("NoDataText");
                        ChildElement.InnerText = DefaultPermit;
                        Element.AppendChild(ChildElement);

                        Element.AppendChild(ReportSource.CreateElement("LessThan"));
                        Element.AppendChild(ReportSource.CreateElement("LessThanText"));

                        // Append the XmlNode to its parent.
                        ReturnValue.AppendChild(Element);
                    }


                    // Sixth Element -- "Units2"
                    Element = ReportSource.CreateElement("Units2");

                    ChildElement = ReportSource.CreateElement("Decimal");
                    ChildElement.InnerText = Decimal.ToString();
                    Element.AppendChild(ChildElement);

                    ChildElement = ReportSource.CreateElement("UnitsCode");
                    ChildElement.InnerText = DefaultUnits;
                    Element.AppendChild(ChildElement);

                    ReturnValue.AppendChild(Element);


                    // Seventh Element -- "FreqType"
                    Element = ReportSource.CreateElement("FreqType");

                    // The four frequency/type texts start empty. When printing, GetFields replaces
                    // every tilde in FreqSample with the row's data count.
                    Element.AppendChild(ReportSource.CreateElement("FreqSample"));
                    Element.AppendChild(ReportSource.CreateElement("FreqPermit"));
                    Element.AppendChild(ReportSource.CreateElement("TypeSample"));
                    Element.AppendChild(ReportSource.CreateElement("TypePermit"));

                    ReturnValue.AppendChild(Element);
                }
                catch
                {
                    // Panic.
                    return null;
                }
            }

            // Return the node.
            return ReturnValue;
        }


        public override void DesignReport(IntPtr WindowHandle)
        {
            // Does nothing when ReportSource is null. Otherwise it loads sample variables and one
            // field row into LL and opens the engine's layout designer on the template. The wait
            // cursor stays on until the designer call returns or throws.
            if (ReportSource != null)
            {
                // Path for the report's template.
                string LstTemplate = Path.Combine(Path.Combine(
                    Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());

                // The template path is the lst folder beside the executable plus GetTemplate().
                // When that file is missing, the error is logged with a timestamp, shown to the
                // user, and the designer is not opened.
                if (File.Exists(LstTemplate))
                {
                    try
                    {
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;

                        // Collect print data variables.
                        LLDataItemCollection Variables =
                            GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
                        // The variables use the first of the current month as the report date and
                        // today as the print date, so the designer previews the current month.
                        AddVariablesToLL(Variables, LL);


                        // Collect print data fields (Sections).
                        LLDataItemCollection Fields =
                            GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), 0);
                        // Only row 0 is supplied. With no Section elements, GetFields still adds
                        // every field name with empty text, so the designer always receives the
                        // full field list.
                        AddFieldsToLL(Fields, LL);

                        ((ListLabel)LL).Core.LlDefineLayout(WindowHandle,
                                                String.Format("Operator10® Reporting - {0}",
                                                ReportDesc),
                                                LlProject.List, LstTemplate);
                    }
                    catch (Exception e)
                    {
                        // The cursor is reset here as well as in finally, so the error dialog
                        // below appears with the normal cursor rather than the wait cursor.
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;

                        // A user abort also calls LlPrintAbort on the engine and is not reported
                        // as an error.
                        if (e is LL_User_Aborted_Exception)
                        {
                            // The user aborted the design process.
                            ((ListLabel)LL).Core.LlPrintAbort();
                        }

                        // License violations and EntryPointNotFoundException are also dropped
                        // without a message. Any other exception is shown with the template path
                        // written with forward slashes in place of backslashes.
                        if (!(e is LL_User_Aborted_Exception ||
                              e is LL_LicenseViolation_Exception ||
                              e is EntryPointNotFoundException))
                        {
                            // Something else went wrong.
                            ErrorHandler.Show(
                                String.Format(ZendeLia.SharedResources.Properties.Resources.err_Print,
                                              LstTemplate.Replace('\\', '/')), e);
                        }
                    }
                    finally
                    {
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;

                        // Delete any .lst artifacts that LlDefineLayout() creates.
                        File.Delete(Path.ChangeExtension(LstTemplate, ".~lst"));
                        // The designer leaves side files next to the template with these
                        // extensions. File.Delete raises no error for a file that does not exist,
                        // so these calls run without checking whether each file is present.
                        File.Delete(Path.ChangeExtension(LstTemplate, ".lsp"));
                        File.Delete(Path.ChangeExtension(LstTemplate, ".lsv"));
                        File.Delete(Path.ChangeExtension(LstTemplate, ".ll"));
                    }
                }
                else
                {
                    // Tell the user that the Lst template file could not be located.
                    ErrorHandler.WriteError(
                        string.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, LstTemplate));

                    // Show is passed the message, a caption and null in place of an exception.
                    ErrorHandler.Show(String.Format("Cannot find the template file: {0}", LstTemplate), "Cannot Print Report", null);
                }
            }
        }



        // Create a map of the report, to be passed to the appropriate print engine.
        public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
        {
            // Declare default return value.
            ReportMap ReturnValue = new ReportMap(ReportName);

            // Verify that this class has a defined ReportSource.
            if (ReportSource != null)
            {
                // A DateTime.MinValue report date means the current month. Any other date is moved
                // to the first of its month, so a mid-month date becomes day 1 of the same month.
                // A MinValue print date becomes today.
                ReportDate = ReportDate == DateTime.MinValue ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
                PrintDate = PrintDate == DateTime.MinValue ? DateTime.Today : PrintDate;

                // Any exception inside is logged rather than thrown, and the map is returned as
                // far as it got, possibly without its variables or some rows.
                try
                {
                    // Define the report's template's path.
                    string lstPath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());

                    // Set the map to the default template.
                    ReturnValue.SetLSTPath(lstPath);

                    // Add the variables.
                    ReturnValue.AddVariables(GetVariables(ReportDate, PrintDate));

                    // Figure out how many "Sections" exist.
                    int NumSections = ReportSource.SelectNodes("CyvaRix/Data/Sections/Section").Count;

                    //some reports DO require at least one row so if there's NO rows, add one
                    if (NumSections < 1)
                    {
                        // With zero Section elements one row is still requested.
                        // GetFields(ReportDate, 0) then finds no Section and adds every field
                        // empty. GetVariables applies the same minimum of 1 to its Sections
                        // variable, so the counts agree.
                        NumSections = 1;
                    }

                    // Add the fields.
                    for (int Idx = 0; Idx < NumSections; ++Idx)
                    {
                        // Each GetFields call selects all Section nodes again and takes the one at
                        // Idx, so rows are added in document order.
                        LLDataItemCollection Fields = GetFields(ReportDate, Idx);
                        ReturnValue.AddFieldsRow(Fields);
                    }
                }
                catch (Exception e) 
                {
                    // Log something, anything.
                    ErrorHandler.WriteError(String.Format(
                        "Error in rptNewJerseyDMR::GetReportMap() - {0}", e.ToString()));
                }
            }

            // Returned even when ReportSource is null; in that case the map holds only the report
            // name.
            return ReturnValue;
        }


        // Create variables to pass to print engine.
        public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
        {
            // List of print variables, to be returned by this method.
            LLDataItemCollection Variables =
                new LLDataItemCollection(LLDataItemCollectionType.Variables);

            // The form's main date is *always* stripped down to YYYYMMDD.
            Variables.Add(new LLDataItem("ReportDate",
                DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8), LlFieldType.Date_yyyymmdd));
            
            // The date that the form is printed on can be any day.
            Variables.Add(new LLDataItem("PrintDate",
                DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date_yyyymmdd));

            // Default Strings.
            Variables.Add(new LLDataItem("DefaultTextSample",
                ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/DefaultTextSample").InnerText));

            // Every SelectSingleNode in this method must find its element. A missing element
            // returns null, and the InnerText access then throws NullReferenceException;
            // GetReportMap catches and logs it, while DesignReport shows it through
            // ErrorHandler.Show. ReportDate and PrintDate above are cut to the first eight
            // characters of their formatted text and typed as dates.
            Variables.Add(new LLDataItem("DefaultTextPermit",
                ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/DefaultTextPermit").InnerText));

            Variables.Add(new LLDataItem("DefaultTextUnits",
                ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/DefaultTextUnits").InnerText));

            // InfluentFacName is printed as InfFac only; GetFields uses InfluentLocName but never
            // the influent facility name.
            Variables.Add(new LLDataItem("InfFac",
                ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/InfluentFacName").InnerText));

            Variables.Add(new LLDataItem("InfLoc",
                ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/InfluentLocName").InnerText));


            // General Information
            Variables.Add(new LLDataItem("FormTitle",
                ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/FormTitle").InnerText));

            Variables.Add(new LLDataItem("PINumber",
                ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PINumber").InnerText));

            Variables.Add(new LLDataItem("PermitNumber",
                ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PermitNumber").InnerText));

            // MonitoredLocation is filled by ConvertReport from the old tDischargeNum record.
            Variables.Add(new LLDataItem("MonitoredLocation",
                ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/MonitoredLocation").InnerText));

            Variables.Add(new LLDataItem("Facility",
                ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Facility").InnerText));

            // DateTime.TryParse uses the current culture. On empty or unparsable text it leaves
            // PrePrintDate at DateTime.MinValue, which the check below treats as having no date.
            DateTime PrePrintDate;
            DateTime.TryParse(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PrePrintDate").InnerText, out PrePrintDate);

            if (PrePrintDate != DateTime.MinValue)
            {
                // Uses the same eight-character form as ReportDate: the formatted date and time
                // cut down to its date part.
                Variables.Add(new LLDataItem("PrePrintDate",
                   DateTimeEx.ToYYYYMMDDHHMM(PrePrintDate).Substring(0, 8), LlFieldType.Date_yyyymmdd));
            }
            else
            {
                // Typed as a date but empty, so the template receives a blank instead of a
                // placeholder date.
                Variables.Add(new LLDataItem("PrePrintDate",
                    String.Empty, LlFieldType.Date_yyyymmdd));
            }

            // PageNumber is sent as numeric even when its text is empty, as it is in a new
            // document.
            Variables.Add(new LLDataItem("NumPage",
                ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/PageNumber").InnerText, LlFieldType.Numeric));

            // Months is passed as plain text here. GetFields parses the same element separately to
            // build its month arguments.
            Variables.Add(new LLDataItem("Months",
                ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Months").InnerText));


            // Comments
            Variables.Add(new LLDataItem("Comment",
                ReportSource.SelectSingleNode("CyvaRix/Data/Comments/Comment").InnerText));


            // Lastly (to be safe) add number of "Sections" to variables collection.
            int NumSections = ReportSource.SelectNodes("//CyvaRix/Data/Sections/Section").Count;
            // Applies the same minimum of 1 as GetReportMap, so this count equals the number of
            // rows added: zero sections still gives "1", and four sections give "4".
            Variables.Add(new LLDataItem("Sections",
                NumSections == 0 ? "1" : NumSections.ToString(), LlFieldType.Numeric));

            return Variables;
        }


        // Create fields to pass to print engine.
        public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
        {
            // Collection of fields to pass to the print engine.
            LLDataItemCollection Fields =
                new LLDataItemCollection(LLDataItemCollectionType.Fields);

            // All of the report's "Section" elements.
            var Elements = ReportSource.SelectNodes("//CyvaRix/Data/Sections/Section");

            // This section's XmlNode object.
            System.Xml.XmlNode Section =
                Elements.Count == 0 ? null : Elements[Position];

            // Useful information to grab from the report's ReportSouce.
            var Months = Section == null ? String.Empty :
                    ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Months").InnerText;

            // Position indexes the Section list in document order. When the report has no
            // Sections, Section is null and every value read below falls back to an empty string.
            // Months and the influent location are read only when a Section exists.
            var InfLoc = Section == null ? String.Empty :
                    ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/InfluentLocName").InnerText;

            // The row names come from the Section itself, not from GeneralInformation/Facility, so
            // each row can name a different facility.
            var Facility = Section == null ? String.Empty : Section.SelectSingleNode("FacName").InnerText;
            var Location = Section == null ? String.Empty : Section.SelectSingleNode("LocName").InnerText;
            var Parameter = Section == null ? String.Empty : Section.SelectSingleNode("ParName").InnerText;


            // dataLP.IsValidLP decides whether the row is printed from data at all; when it
            // returns false, every field is added empty. Both branches add the same field names in
            // the same order, so the field set sent to the engine does not depend on the data.
            if (!dataLP.IsValidLP(Facility, Location, Parameter))
            {
                // Print blanks.
                Fields.Add(new LLDataItem("FacName", ""));
                Fields.Add(new LLDataItem("LocName", ""));
                Fields.Add(new LLDataItem("ParName", ""));
                Fields.Add(new LLDataItem("Header", ""));
                Fields.Add(new LLDataItem("QL_RQL", ""));

                Fields.Add(new LLDataItem("C1.RQL", ""));
                Fields.Add(new LLDataItem("C1.AltText1", ""));
                Fields.Add(new LLDataItem("C1.AltLT", ""));
                Fields.Add(new LLDataItem("C1.AltText2", ""));
                Fields.Add(new LLDataItem("C1.Permit", ""));
                Fields.Add(new LLDataItem("C1.PermitText", ""));
                Fields.Add(new LLDataItem("C1.Sample", ""));

                Fields.Add(new LLDataItem("C2.RQL", ""));
                Fields.Add(new LLDataItem("C2.AltText1", ""));
                Fields.Add(new LLDataItem("C2.AltLT", ""));
                Fields.Add(new LLDataItem("C2.AltText2", ""));
                Fields.Add(new LLDataItem("C2.Permit", ""));
                Fields.Add(new LLDataItem("C2.PermitText", ""));
                Fields.Add(new LLDataItem("C2.Sample", ""));

                Fields.Add(new LLDataItem("Units1", ""));


                Fields.Add(new LLDataItem("C3.RQL", ""));
                Fields.Add(new LLDataItem("C3.AltText1", ""));
                Fields.Add(new LLDataItem("C3.AltLT", ""));
                Fields.Add(new LLDataItem("C3.AltText2", ""));
                Fields.Add(new LLDataItem("C3.Permit", ""));
                Fields.Add(new LLDataItem("C3.PermitText", ""));
                Fields.Add(new LLDataItem("C3.Sample", ""));

                Fields.Add(new LLDataItem("C4.RQL", ""));
                Fields.Add(new LLDataItem("C4.AltText1", ""));
                Fields.Add(new LLDataItem("C4.AltLT", ""));
                Fields.Add(new LLDataItem("C4.AltText2", ""));
                Fields.Add(new LLDataItem("C4.Permit", ""));
                Fields.Add(new LLDataItem("C4.PermitText", ""));
                Fields.Add(new LLDataItem("C4.Sample", ""));

                Fields.Add(new LLDataItem("C5.RQL", ""));
                Fields.Add(new LLDataItem("C5.AltText1", ""));
                Fields.Add(new LLDataItem("C5.AltLT", ""));
                Fields.Add(new LLDataItem("C5.AltText2", ""));
                Fields.Add(new LLDataItem("C5.Permit", ""));
                Fields.Add(new LLDataItem("C5.PermitText", ""));
                Fields.Add(new LLDataItem("C5.Sample", ""));

                Fields.Add(new LLDataItem("Units2", ""));


                Fields.Add(new LLDataItem("Ex", ""));
                Fields.Add(new LLDataItem("DataCount", ""));
                Fields.Add(new LLDataItem("Freq", ""));
                Fields.Add(new LLDataItem("Type", ""));
                Fields.Add(new LLDataItem("PermitFreq", ""));
                Fields.Add(new LLDataItem("PermitType", ""));
            }
            else
            {
                // Use actual data.
                Fields.Add(new LLDataItem("FacName", Facility));
                Fields.Add(new LLDataItem("LocName", Location));
                Fields.Add(new LLDataItem("ParName", Parameter));

                // Used throughout for loading data.
                int NumericMonths;
                // A failed parse leaves 0. Worked values: Months "3" gives 3 * 256 = 768, while
                // "1", "0" or non-numeric text gives 0. The result is passed as text into every
                // column formula and into the data count formula.
                int.TryParse(Months, out NumericMonths);

                if (NumericMonths > 1)
                {
                    NumericMonths *= 256;
                }
                else NumericMonths = 0;

                // Grab appropriate "Decimal" place values.
                int Decimal;
                // Units1/Decimal sets the decimal places for the two loading columns and
                // Units2/Decimal for the three concentration columns; unparsable text gives 0.
                int.TryParse(Section == null ? "0" :
                    Section.SelectSingleNode("Units1/Decimal").InnerText, out Decimal);

                int Decimal2;
                int.TryParse(Section == null ? "0" :
                    Section.SelectSingleNode("Units2/Decimal").InnerText, out Decimal2);


                Fields.Add(new LLDataItem("Header",
                Section == null ? String.Empty : Section.SelectSingleNode("Header").InnerText));

                // The row's QLRQL goes out as QL_RQL. Next, a running exceedence total starts at
                // numeric 0; each of the five columns may add to it, and it is printed once as Ex
                // after the last column.
                Fields.Add(new LLDataItem("QL_RQL",
                    Section == null ? String.Empty : Section.SelectSingleNode("QLRQL").InnerText));


                // Declare and construct data wrapper.
                TypedData Exceedences = new TypedData(0.0);

                // GetGenericMethod turns the stored LessThanType text into the method passed to
                // every display evaluation, and sets LessThanLit, which turns on the
                // tilde-to-less-than display used below.
                bool LessThanLit = false;
                TypedData.GenericMethod LessThanMethod =
                    ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode(
                        "CyvaRix/Data/GeneralProperties/LessThanType").InnerText, out LessThanLit);


                // Literals.
                Fields.Add(new LLDataItem("C1.RQL",
                    Section == null ? String.Empty : Section.SelectSingleNode("Loading1/QLRQL").InnerText));

                // Column block 1 of 5 (Loading1 → C1). The literal fields are sent as stored.
                // NoDataText, LessThan and LessThanText are kept in AltText1, AltLT and AltText2
                // because the display choice below needs them.
                string AltText1 = Section == null ? String.Empty : Section.SelectSingleNode("Loading1/NoDataText").InnerText;
                Fields.Add(new LLDataItem("C1.AltText1", AltText1));

                string AltLT = Section == null ? String.Empty : Section.SelectSingleNode("Loading1/LessThan").InnerText;
                Fields.Add(new LLDataItem("C1.AltLT", AltLT));

                string AltText2 = Section == null ? String.Empty : Section.SelectSingleNode("Loading1/LessThanText").InnerText;
                Fields.Add(new LLDataItem("C1.AltText2", AltText2));

                // Permit is sent raw as C1.Permit and then normalised. Text that parses as a
                // double is rewritten through double.ToString, so "30.0" becomes "30". Anything
                // else, including empty text, becomes null, and HasPermit false then skips
                // exceedence counting for this column.
                string Permit = Section == null ? String.Empty : Section.SelectSingleNode("Loading1/Permit").InnerText;
                Fields.Add(new LLDataItem("C1.Permit", Permit));

                double PermitValue;
                bool HasPermit = Double.TryParse(Permit, out PermitValue);
                if (HasPermit)
                {
                    Permit = PermitValue.ToString();
                }
                else Permit = null;

                Fields.Add(new LLDataItem("C1.PermitText",
                    Section == null ? String.Empty : Section.SelectSingleNode("Loading1/PermitText").InnerText));


                // Non-literal calculations.
                string Sample = "256";
                // CalcType "1", "2" and "3" map to "##", "&&" and "@@"; any other text, empty
                // included, leaves Type empty. The marker goes into both the display formula and
                // the violation formula for this column. Sample above is the same fixed text for
                // all five columns.
                string Type = String.Empty;

                if (Section != null)
                {
                    switch (Section.SelectSingleNode("Loading1/CalcType").InnerText)
                    {
                        case "1":
                            Type = "##";
                            break;
                        case "2":
                            Type = "&&";
                            break;
                        case "3":
                            Type = "@@";
                            break;
                    }
                }

                // Loading1 stays null when no formula is evaluated, and it is read only inside the
                // branch that assigns it.
                TypedData Loading1 = null;

                string RQLRemoval = "0";
                // RQLRemoval is "1" only when dataParameter.IsFecal returns true for this row's
                // parameter, and "0" otherwise. It is computed once and reused by all five
                // columns.
                if (dataParameter.IsFecal(Parameter))
                {
                    RQLRemoval = "1";
                }

                string FormulaText = Section == null ? String.Empty :
                    Section.SelectSingleNode("Loading1/Formula").InnerText;

                string SampleFormula = null;
                // An empty Formula means no evaluation. The column then prints NoDataText when all
                // three row names are present, and empty text otherwise.
                if (!String.IsNullOrEmpty(FormulaText))
                {
                    // The Avg % Removal name is handled here rather than through GetFormula; the
                    // expression is built from the influent location, Type and a day argument.
                    // Example: InfLoc "INF", Type "##" and Months "3" give AvgPRDay 2 and the text
                    // "pct_rem(m_sum(lp(INF,##~),2),m_sum(lp(~,##~),2))".
                    if (String.Compare(FormulaText, "Avg % Removal (Lower Limit)") == 0)
                    {
                        int AvgPRDay = 0;
                        if (Int32.TryParse(Months, out AvgPRDay))
                        {
                            // Months of 1 or less gives 0. Unparsable Months also gives 0, because
                            // TryParse sets its out value to 0 on failure.
                            AvgPRDay = AvgPRDay > 0 ? AvgPRDay - 1 : 0;
                        }
                        SampleFormula = String.Format(
                            "pct_rem(m_sum(lp({0},{1}~),{2}),m_sum(lp(~,{1}~),{2}))",
                            InfLoc, Type, AvgPRDay);
                    }
                    else
                    {
                        // Every other name goes through ReportingFormula.GetFormula with the row's
                        // facility, Type, month argument, RQLRemoval, Sample and normalised
                        // Permit. The last argument is empty here; in the violation call below it
                        // carries the displayed value.
                        SampleFormula = ReportingFormula.GetFormula(
                                                    ReportingFormula.FormulaType.Formula,
                                                    FormulaText, Facility, Type,
                                                    NumericMonths.ToString(), RQLRemoval,
                                                    Sample, Permit, String.Empty);
                    }
                }
                else SampleFormula = null;

                // If the facility, location or parameter is empty, the column prints empty text
                // and skips exceedence counting.
                if (!String.IsNullOrEmpty(Facility) && !String.IsNullOrEmpty(Location) && !String.IsNullOrEmpty(Parameter))
                {
                    if (!String.IsNullOrEmpty(SampleFormula))
                    {
                        // Define data wrapper.
                        Loading1 = dataFormula.GetValue(SampleFormula,
                            new dataFormula.Context(Facility, Location, Parameter,
                                ReportDate, LessThanMethod), true, false);

                        // Decimal places are set right after evaluation, before the value is
                        // turned into text for display and for the violation formula below.
                        Loading1.DecimalPlaces = Decimal;

                        // Write to report.
                        if (Loading1.IsBlank())
                        {
                            // The first matching case wins. A blank result prints NoDataText. A
                            // result below the LessThan value prints LessThanText. A text note
                            // with LessThanLit set has its tildes shown as '<'. Anything else
                            // prints the value's own text.
                            Fields.Add(new LLDataItem("C1.Sample", AltText1));
                        }
                        else if (Loading1 < new TypedData(AltLT))
                        {
                            Fields.Add(new LLDataItem("C1.Sample", AltText2));
                        }
                        else if (LessThanLit && Loading1.Type == TypedData.DataType.TextNote)
                        {
                            String Temp = Loading1.ToString();

                            if (Temp.StartsWith("~"))
                            {
                                // Replace swaps every tilde in the text, not only the leading one
                                // the check looked for; "~5" prints as "<5".
                                Temp = Temp.Replace("~", "<");
                            }

                            Fields.Add(new LLDataItem("C1.Sample", Temp));
                        }
                        else
                        {
                            Fields.Add(new LLDataItem("C1.Sample", Loading1.ToString()));
                        }

                        // Calculate exceedence counts.
                        if (HasPermit)
                        {
                            // When the formula name is in ReportingFormula.ReportFormulaNames, a
                            // matching Violation formula is evaluated with the permit and the
                            // displayed value, and any non-blank result is added as is, so one
                            // column can add more than 1. For any other formula text, 1 is added
                            // when the numeric value exceeds the permit: permit 30 with value 35
                            // adds 1, and value 30 adds nothing.
                            if (ReportingFormula.ReportFormulaNames
                                    .FirstOrDefault(x => x.Equals(FormulaText)) != null)
                            {
                                // The violation evaluation uses GenericMethod.Default instead of
                                // the configured less-than method, and passes "0" where the
                                // display formula passed Sample.
                                TypedData Exceedence = dataFormula.GetValue(
                                    ReportingFormula.GetFormula(ReportingFormula.FormulaType.Violation,
                                        FormulaText, Facility, Type, NumericMonths.ToString(),
                                        RQLRemoval, "0", Permit, Loading1.ToString()),
                                            new dataFormula.Context(Facility, Location, Parameter,
                                                ReportDate, TypedData.GenericMethod.Default),
                                                    true, false);

                                if (Exceedence != TypedData.Blank)
                                {
                                    Exceedences += Exceedence;
                                }
                            }
                            else
                            {
                                if (Loading1.IsNumber() && Loading1.Value > PermitValue)
                                {
                                    Exceedences += new TypedData(1.0);
                                }
                            }
                        }
                    }
                    else
                    {
                        // A column with no formula, on a row with all three names present, prints
                        // its NoDataText.
                        Fields.Add(new LLDataItem("C1.Sample", AltText1));
                    }
                }
                else
                {
                    Fields.Add(new LLDataItem("C1.Sample", String.Empty));
                }


                // -----------------------------------------


                Fields.Add(new LLDataItem("C2.RQL",
                    Section == null ? String.Empty : Section.SelectSingleNode("Loading2/QLRQL").InnerText));

                // Column block 2 of 5 (Loading2 → C2) repeats block 1 step for step, reusing the
                // same locals. Each one is reassigned before use, so no value from C1 carries into
                // C2.
                AltText1 = Section == null ? String.Empty : Section.SelectSingleNode("Loading2/NoDataText").InnerText;
                Fields.Add(new LLDataItem("C2.AltText1", AltText1));

                AltLT = Section == null ? String.Empty : Section.SelectSingleNode("Loading2/LessThan").InnerText;
                Fields.Add(new LLDataItem("C2.AltLT", AltLT));

                AltText2 = Section == null ? String.Empty : Section.SelectSingleNode("Loading2/LessThanText").InnerText;
                Fields.Add(new LLDataItem("C2.AltText2", AltText2));

                Permit = Section == null ? String.Empty : Section.SelectSingleNode("Loading2/Permit").InnerText;
                Fields.Add(new LLDataItem("C2.Permit", Permit));

                // HasPermit and PermitValue are overwritten here, so the exceedence check below
                // compares against Loading2's own permit.
                HasPermit = Double.TryParse(Permit, out PermitValue);
                if (HasPermit)
                {
                    Permit = PermitValue.ToString();
                }
                else Permit = null;

                Fields.Add(new LLDataItem("C2.PermitText",
                    Section == null ? String.Empty : Section.SelectSingleNode("Loading2/PermitText").InnerText));


                // Non-literal calculations.
                Type = String.Empty;

                // Type is reset before Loading2/CalcType is read, so an unrecognised value does
                // not inherit Loading1's marker.
                if (Section != null)
                {
                    switch (Section.SelectSingleNode("Loading2/CalcType").InnerText)
                    {
                        case "1":
                            Type = "##";
                            break;
                        case "2":
                            Type = "&&";
                            break;
                        case "3":
                            Type = "@@";
                            break;
                    }
                }

                TypedData Loading2 = null;
                // SampleFormula still holds C1's formula at this point, but every branch below
                // assigns it before it is used.
                FormulaText = Section == null ? String.Empty :
                    Section.SelectSingleNode("Loading2/Formula").InnerText;

                if (!String.IsNullOrEmpty(FormulaText))
                {
                    if (String.Compare(FormulaText, "Avg % Removal (Lower Limit)") == 0)
                    {
                        int AvgPRDay = 0;
                        if (Int32.TryParse(Months, out AvgPRDay))
                        {
                            AvgPRDay = AvgPRDay > 0 ? AvgPRDay - 1 : 0;
                        }
                        SampleFormula = String.Format(
                            "pct_rem(m_sum(lp({0},{1}~),{2}),m_sum(lp(~,{1}~),{2}))",
                            InfLoc, Type, AvgPRDay);
                    }
                    else
                    {
                        SampleFormula = ReportingFormula.GetFormula(
                                                    ReportingFormula.FormulaType.Formula,
                                                    FormulaText, Facility, Type,
                                                    NumericMonths.ToString(), RQLRemoval,
                                                    Sample, Permit, String.Empty);
                    }
                }
                else SampleFormula = null;

                if (!String.IsNullOrEmpty(Facility) && !String.IsNullOrEmpty(Location) && !String.IsNullOrEmpty(Parameter))
                {
                    if (!String.IsNullOrEmpty(SampleFormula))
                    {
                        // Define data wrapper.
                        Loading2 = dataFormula.GetValue(SampleFormula,
                            new dataFormula.Context(Facility, Location, Parameter,
                                ReportDate, LessThanMethod), true, false);

                        // Loading2 also takes its decimal places from Units1/Decimal.
                        Loading2.DecimalPlaces = Decimal;

                        // Write to report.
                        if (Loading2.IsBlank())
                        {
                            Fields.Add(new LLDataItem("C2.Sample", AltText1));
                        }
                        else if (Loading2 < new TypedData(AltLT))
                        {
                            Fields.Add(new LLDataItem("C2.Sample", AltText2));
                        }
                        else if (LessThanLit && Loading2.Type == TypedData.DataType.TextNote)
                        {
                            String Temp = Loading2.ToString();

                            if (Temp.StartsWith("~"))
                            {
                                Temp = Temp.Replace("~", "<");
                            }

                            Fields.Add(new LLDataItem("C2.Sample", Temp));
                        }
                        else
                        {
                            Fields.Add(new LLDataItem("C2.Sample", Loading2.ToString()));
                        }

                        // Calculate exceedence counts.
                        if (HasPermit)
                        {
                            if (ReportingFormula.ReportFormulaNames
                                    .FirstOrDefault(x => x.Equals(FormulaText)) != null)
                            {
                                TypedData Exceedence = dataFormula.GetValue(
                                    ReportingFormula.GetFormula(ReportingFormula.FormulaType.Violation,
                                        FormulaText, Facility, Type, NumericMonths.ToString(),
                                        RQLRemoval, "0", Permit, Loading2.ToString()),
                                            new dataFormula.Context(Facility, Location, Parameter,
                                                ReportDate, TypedData.GenericMethod.Default),
                                                    true, false);

                                if (Exceedence != TypedData.Blank)
                                {
                                    Exceedences += Exceedence;
                                }
                            }
                            else
                            {
                                if (Loading2.IsNumber() && Loading2.Value > PermitValue)
                                {
                                    Exceedences += new TypedData(1.0);
                                }
                            }
                        }
                    }
                    else
                    {
                        Fields.Add(new LLDataItem("C2.Sample", AltText1));
                    }
                }
                else
                {
                    Fields.Add(new LLDataItem("C2.Sample", String.Empty));
                }


                // Units1 is sent after both loading columns, in the same left-to-right order as
                // the navigation image.
                Fields.Add(new LLDataItem("Units1",
                    Section == null ? String.Empty : Section.SelectSingleNode("Units1/UnitsCode").InnerText));
                

                // -----------------------------------------

                Fields.Add(new LLDataItem("C3.RQL",
                    Section == null ? String.Empty : Section.SelectSingleNode("Concentration1/QLRQL").InnerText));

                // Column block 3 (Concentration1 → C3). Concentration blocks read no CalcType and
                // pass null as the type argument to GetFormula, in both the display call and the
                // violation call.
                AltText1 = Section == null ? String.Empty : Section.SelectSingleNode("Concentration1/NoDataText").InnerText;
                Fields.Add(new LLDataItem("C3.AltText1", AltText1));

                AltLT = Section == null ? String.Empty : Section.SelectSingleNode("Concentration1/LessThan").InnerText;
                Fields.Add(new LLDataItem("C3.AltLT", AltLT));

                AltText2 = Section == null ? String.Empty : Section.SelectSingleNode("Concentration1/LessThanText").InnerText;
                Fields.Add(new LLDataItem("C3.AltText2", AltText2));

                Permit = Section == null ? String.Empty : Section.SelectSingleNode("Concentration1/Permit").InnerText;
                Fields.Add(new LLDataItem("C3.Permit", Permit));

                HasPermit = Double.TryParse(Permit, out PermitValue);
                if (HasPermit)
                {
                    Permit = PermitValue.ToString();
                }
                else Permit = null;

                Fields.Add(new LLDataItem("C3.PermitText",
                    Section == null ? String.Empty : Section.SelectSingleNode("Concentration1/PermitText").InnerText));


                // Non-literal calculations.
                TypedData Concentration1 = null;
                FormulaText = Section == null ? String.Empty :
                            Section.SelectSingleNode("Concentration1/Formula").InnerText;

                if (!String.IsNullOrEmpty(FormulaText))
                {
                    if (String.Compare(FormulaText, "Avg % Removal (Lower Limit)") == 0)
                    {
                        int AvgPRDay = 0;
                        if (Int32.TryParse(Months, out AvgPRDay))
                        {
                            AvgPRDay = AvgPRDay > 0 ? AvgPRDay - 1 : 0;
                        }
                        SampleFormula = String.Format(
                            "pct_rem(m_sum(lp({0},{1}~),{2}),m_sum(lp(~,{1}~),{2}))",
                            InfLoc, Type, AvgPRDay);
                    }
                    else
                    {
                        SampleFormula = ReportingFormula.GetFormula(
                                                    ReportingFormula.FormulaType.Formula,
                                                    FormulaText, Facility, null,
                                                    NumericMonths.ToString(), RQLRemoval,
                                                    Sample, Permit, String.Empty);
                    }
                }
                else SampleFormula = null;

                if (!String.IsNullOrEmpty(Facility) && !String.IsNullOrEmpty(Location) && !String.IsNullOrEmpty(Parameter))
                {
                    if (!String.IsNullOrEmpty(SampleFormula))
                    {
                        // Define data wrapper.
                        Concentration1 = dataFormula.GetValue(SampleFormula,
                            new dataFormula.Context(Facility, Location, Parameter,
                                ReportDate, LessThanMethod), true, false);

                        // Concentration columns take their decimal places from Units2/Decimal
                        // rather than Units1.
                        Concentration1.DecimalPlaces = Decimal2;

                        // Write to report.
                        if (Concentration1.IsBlank())
                        {
                            Fields.Add(new LLDataItem("C3.Sample", AltText1));
                        }
                        else if (Concentration1 < new TypedData(AltLT))
                        {
                            Fields.Add(new LLDataItem("C3.Sample", AltText2));
                        }
                        else if (LessThanLit && Concentration1.Type == TypedData.DataType.TextNote)
                        {
                            String Temp = Concentration1.ToString();

                            if (Temp.StartsWith("~"))
                            {
                                Temp = Temp.Replace("~", "<");
                            }

                            Fields.Add(new LLDataItem("C3.Sample", Temp));
                        }
                        else
                        {
                            Fields.Add(new LLDataItem("C3.Sample", Concentration1.ToString()));
                        }

                        // Calculate exceedence counts.
                        if (HasPermit)
                        {
                            if (ReportingFormula.ReportFormulaNames
                                    .FirstOrDefault(x => x.Equals(FormulaText)) != null)
                            {
                                TypedData Exceedence = dataFormula.GetValue(
                                    ReportingFormula.GetFormula(ReportingFormula.FormulaType.Violation,
                                        FormulaText, Facility, null, NumericMonths.ToString(),
                                        RQLRemoval, "0", Permit, Concentration1.ToString()),
                                            new dataFormula.Context(Facility, Location, Parameter,
                                                ReportDate, TypedData.GenericMethod.Default),
                                                    true, false);

                                if (Exceedence != TypedData.Blank)
                                {
                                    Exceedences += Exceedence;
                                }
                            }
                            else
                            {
                                if (Concentration1.IsNumber() && Concentration1.Value > PermitValue)
                                {
                                    Exceedences += new TypedData(1.0);
                                }
                            }
                        }
                    }
                    else
                    {
                        Fields.Add(new LLDataItem("C3.Sample", AltText1));
                    }
                }
                else
                {
                    Fields.Add(new LLDataItem("C3.Sample", String.Empty));
                }


                // -----------------------------------------

                Fields.Add(new LLDataItem("C4.RQL",
                    Section == null ? String.Empty : Section.SelectSingleNode("Concentration2/QLRQL").InnerText));

                // Column block 4 (Concentration2 → C4) follows the same steps as C3, with its own
                // permit, texts and formula.
                AltText1 = Section == null ? String.Empty : Section.SelectSingleNode("Concentration2/NoDataText").InnerText;
                Fields.Add(new LLDataItem("C4.AltText1", AltText1));

                AltLT = Section == null ? String.Empty : Section.SelectSingleNode("Concentration2/LessThan").InnerText;
                Fields.Add(new LLDataItem("C4.AltLT", AltLT));

                AltText2 = Section == null ? String.Empty : Section.SelectSingleNode("Concentration2/LessThanText").InnerText;
                Fields.Add(new LLDataItem("C4.AltText2", AltText2));

                Permit = Section == null ? String.Empty : Section.SelectSingleNode("Concentration2/Permit").InnerText;
                Fields.Add(new LLDataItem("C4.Permit", Permit));

                HasPermit = Double.TryParse(Permit, out PermitValue);
                if (HasPermit)
                {
                    Permit = PermitValue.ToString();
                }
                else Permit = null;

                Fields.Add(new LLDataItem("C4.PermitText",
                    Section == null ? String.Empty : Section.SelectSingleNode("Concentration2/PermitText").InnerText));


                // Non-literal calculations.
                TypedData Concentration2 = null;
                FormulaText = Section == null ? String.Empty :
                            Section.SelectSingleNode("Concentration2/Formula").InnerText;

                if (!String.IsNullOrEmpty(FormulaText))
                {
                    if (String.Compare(FormulaText, "Avg % Removal (Lower Limit)") == 0)
                    {
                        int AvgPRDay = 0;
                        if (Int32.TryParse(Months, out AvgPRDay))
                        {
                            AvgPRDay = AvgPRDay > 0 ? AvgPRDay - 1 : 0;
                        }
                        SampleFormula = String.Format(
                            "pct_rem(m_sum(lp({0},{1}~),{2}),m_sum(lp(~,{1}~),{2}))",
                            InfLoc, Type, AvgPRDay);
                    }
                    else
                    {
                        SampleFormula = ReportingFormula.GetFormula(
                                                    ReportingFormula.FormulaType.Formula,
                                                    FormulaText, Facility, null,
                                                    NumericMonths.ToString(), RQLRemoval,
                                                    Sample, Permit, String.Empty);
                    }
                }
                else SampleFormula = null;

                if (!String.IsNullOrEmpty(Facility) && !String.IsNullOrEmpty(Location) && !String.IsNullOrEmpty(Parameter))
                {
                    if (!String.IsNullOrEmpty(SampleFormula))
                    {
                        // Define data wrapper.
                        Concentration2 = dataFormula.GetValue(SampleFormula,
                            new dataFormula.Context(Facility, Location, Parameter,
                                ReportDate, LessThanMethod), true, false);

                        Concentration2.DecimalPlaces = Decimal2;

                        // Write to report.
                        if (Concentration2.IsBlank())
                        {
                            Fields.Add(new LLDataItem("C4.Sample", AltText1));
                        }
                        else if (Concentration2 < new TypedData(AltLT))
                        {
                            Fields.Add(new LLDataItem("C4.Sample", AltText2));
                        }
                        else if (LessThanLit && Concentration2.Type == TypedData.DataType.TextNote)
                        {
                            String Temp = Concentration2.ToString();

                            if (Temp.StartsWith("~"))
                            {
                                Temp = Temp.Replace("~", "<");
                            }

                            Fields.Add(new LLDataItem("C4.Sample", Temp));
                        }
                        else
                        {
                            Fields.Add(new LLDataItem("C4.Sample", Concentration2.ToString()));
                        }

                        // Calculate exceedence counts.
                        if (HasPermit)
                        {
                            if (ReportingFormula.ReportFormulaNames
                                    .FirstOrDefault(x => x.Equals(FormulaText)) != null)
                            {
                                TypedData Exceedence = dataFormula.GetValue(
                                    ReportingFormula.GetFormula(ReportingFormula.FormulaType.Violation,
                                        FormulaText, Facility, null, NumericMonths.ToString(),
                                        RQLRemoval, "0", Permit, Concentration2.ToString()),
                                            new dataFormula.Context(Facility, Location, Parameter,
                                                ReportDate, TypedData.GenericMethod.Default),
                                                    true, false);

                                if (Exceedence != TypedData.Blank)
                                {
                                    Exceedences += Exceedence;
                                }
                            }
                            else
                            {
                                if (Concentration2.IsNumber() && Concentration2.Value > PermitValue)
                                {
                                    Exceedences += new TypedData(1.0);
                                }
                            }
                        }
                    }
                    else
                    {
                        Fields.Add(new LLDataItem("C4.Sample", AltText1));
                    }
                }
                else
                {
                    Fields.Add(new LLDataItem("C4.Sample", String.Empty));
                }

                // -----------------------------------------

                Fields.Add(new LLDataItem("C5.RQL",
                    Section == null ? String.Empty : Section.SelectSingleNode("Concentration3/QLRQL").InnerText));

                // Column block 5 (Concentration3 → C5) follows the same steps as C3; it is the
                // last column to add to the exceedence total.
                AltText1 = Section == null ? String.Empty : Section.SelectSingleNode("Concentration3/NoDataText").InnerText;
                Fields.Add(new LLDataItem("C5.AltText1", AltText1));

                AltLT = Section == null ? String.Empty : Section.SelectSingleNode("Concentration3/LessThan").InnerText;
                Fields.Add(new LLDataItem("C5.AltLT", AltLT));

                AltText2 = Section == null ? String.Empty : Section.SelectSingleNode("Concentration3/LessThanText").InnerText;
                Fields.Add(new LLDataItem("C5.AltText2", AltText2));

                Permit = Section == null ? String.Empty : Section.SelectSingleNode("Concentration3/Permit").InnerText;
                Fields.Add(new LLDataItem("C5.Permit", Permit));

                HasPermit = Double.TryParse(Permit, out PermitValue);
                if (HasPermit)
                {
                    Permit = PermitValue.ToString();
                }
                else Permit = null;

                Fields.Add(new LLDataItem("C5.PermitText",
                    Section == null ? String.Empty : Section.SelectSingleNode("Concentration3/PermitText").InnerText));


                // Non-literal calculations.
                TypedData Concentration3 = null;
                FormulaText = Section == null ? String.Empty :
                            Section.SelectSingleNode("Concentration3/Formula").InnerText;

                if (!String.IsNullOrEmpty(FormulaText))
                {
                    if (String.Compare(FormulaText, "Avg % Removal (Lower Limit)") == 0)
                    {
                        int AvgPRDay = 0;
                        if (Int32.TryParse(Months, out AvgPRDay))
                        {
                            AvgPRDay = AvgPRDay > 0 ? AvgPRDay - 1 : 0;
                        }
                        SampleFormula = String.Format(
                            "pct_rem(m_sum(lp({0},{1}~),{2}),m_sum(lp(~,{1}~),{2}))",
                            InfLoc, Type, AvgPRDay);
                    }
                    else
                    {
                        SampleFormula = ReportingFormula.GetFormula(
                                                    ReportingFormula.FormulaType.Formula,
                                                    FormulaText, Facility, null,
                                                    NumericMonths.ToString(), RQLRemoval,
                                                    Sample, Permit, String.Empty);
                    }
                }
                else SampleFormula = null;

                if (!String.IsNullOrEmpty(Facility) && !String.IsNullOrEmpty(Location) && !String.IsNullOrEmpty(Parameter))
                {
                    if (!String.IsNullOrEmpty(SampleFormula))
                    {
                        // Define data wrapper.
                        Concentration3 = dataFormula.GetValue(SampleFormula,
                            new dataFormula.Context(Facility, Location, Parameter,
                                ReportDate, LessThanMethod), true, false);

                        Concentration3.DecimalPlaces = Decimal2;

                        // Write to report.
                        if (Concentration3.IsBlank())
                        {
                            Fields.Add(new LLDataItem("C5.Sample", AltText1));
                        }
                        else if (Concentration3 < new TypedData(AltLT))
                        {
                            Fields.Add(new LLDataItem("C5.Sample", AltText2));
                        }
                        else if (LessThanLit && Concentration3.Type == TypedData.DataType.TextNote)
                        {
                            String Temp = Concentration3.ToString();

                            if (Temp.StartsWith("~"))
                            {
                                Temp = Temp.Replace("~", "<");
                            }

                            Fields.Add(new LLDataItem("C5.Sample", Temp));
                        }
                        else
                        {
                            Fields.Add(new LLDataItem("C5.Sample", Concentration3.ToString()));
                        }

                        // Calculate exceedence counts.
                        if (HasPermit)
                        {
                            if (ReportingFormula.ReportFormulaNames
                                    .FirstOrDefault(x => x.Equals(FormulaText)) != null)
                            {
                                TypedData Exceedence = dataFormula.GetValue(
                                    ReportingFormula.GetFormula(ReportingFormula.FormulaType.Violation,
                                        FormulaText, Facility, null, NumericMonths.ToString(),
                                        RQLRemoval, "0", Permit, Concentration3.ToString()),
                                            new dataFormula.Context(Facility, Location, Parameter,
                                                ReportDate, TypedData.GenericMethod.Default),
                                                    true, false);

                                if (Exceedence != TypedData.Blank)
                                {
                                    Exceedences += Exceedence;
                                }
                            }
                            else
                            {
                                if (Concentration3.IsNumber() && Concentration3.Value > PermitValue)
                                {
                                    Exceedences += new TypedData(1.0);
                                }
                            }
                        }
                    }
                    else
                    {
                        Fields.Add(new LLDataItem("C5.Sample", AltText1));
                    }
                }
                else
                {
                    Fields.Add(new LLDataItem("C5.Sample", String.Empty));
                }


                // -----------------------------------------

                Fields.Add(new LLDataItem("Units2",
                    Section == null ? String.Empty : Section.SelectSingleNode("Units2/UnitsCode").InnerText));


                // Ex is the sum of what every column added; with no parsable permits it stays at
                // its starting value.
                Fields.Add(new LLDataItem("Ex", Exceedences.IsBlank() ? String.Empty : Exceedences.ToString()));

                TypedData Count = null;
                // The data count formula uses m_counth when ishr returns true for the row's data
                // and m_count otherwise, both with the month argument. With NumericMonths 768, the
                // text is "if(ishr(lp(~,~)),m_counth(lp(~,~),768),m_count(lp(~,~),768))". Count
                // stays null for a row with an empty name.
                if (!String.IsNullOrEmpty(Facility) && !String.IsNullOrEmpty(Location) && !String.IsNullOrEmpty(Parameter))
                {
                    Count = dataFormula.GetValue(
                        String.Format("if(ishr(lp(~,~)),m_counth(lp(~,~),{0}),m_count(lp(~,~),{1}))", NumericMonths, NumericMonths),
                            new dataFormula.Context(Facility, Location, Parameter,
                                ReportDate, TypedData.GenericMethod.Default), true, false);
                }

                Fields.Add(new LLDataItem("DataCount", Count == null ? String.Empty : Count.ToString()));
                // Every tilde in FreqSample is replaced with the count text. ConvertReport stores
                // the old %%tR{n}.DataCount%% marker as "~", so an old "%%tR2.DataCount%%/30"
                // prints as "12/30" when the count is 12.
                Fields.Add(new LLDataItem("Freq", Section == null ? String.Empty : Section.SelectSingleNode("FreqType/FreqSample").InnerText.Replace("~", Count == null ? String.Empty : Count.ToString())));
                Fields.Add(new LLDataItem("Type", Section == null ? String.Empty : Section.SelectSingleNode("FreqType/TypeSample").InnerText));
                Fields.Add(new LLDataItem("PermitFreq", Section == null ? String.Empty : Section.SelectSingleNode("FreqType/FreqPermit").InnerText));
                Fields.Add(new LLDataItem("PermitType", Section == null ? String.Empty : Section.SelectSingleNode("FreqType/TypePermit").InnerText));
            }


            // Return the method's output.
            return Fields;
        }


        // Attempt to convert an older type, if possible.
        public override bool ConvertReport(
            string FacName,
            RptSrcRecColl OldReportSource)
        {
            // Default return value;
            bool ReturnValue = true;

            // Grab important elements beforehand. They shall be referenced extensively.
            XmlNode ParentElement, DataElement;

            // General properties Element Data
            ParentElement = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
            // Copies values from the older name/value records into a document that must already
            // have GetNewReportSource's layout. Each element is set only when both the element and
            // its old record exist; otherwise the default stays. ReturnValue is never changed, so
            // the method reports true.
            if (ParentElement != null)
            {
                // Access child nodes in a reusable manner.
                XmlNode ChildElement;

                // Copy ParentElement properties from OldReportSource
                ChildElement = ParentElement.SelectSingleNode("PageSizePercent");
                // Old names map as follows: tPercent → PageSizePercent, and tOffsetX and tOffsetY
                // → PageXOffset and PageYOffset.
                if (ChildElement != null && OldReportSource.ContainsName("tPercent"))
                {
                    ChildElement.InnerText = OldReportSource.GetRecByName("tPercent").Value;
                }

                ChildElement = ParentElement.SelectSingleNode("PageXOffset");
                if (ChildElement != null && OldReportSource.ContainsName("tOffsetX"))
                {
                    ChildElement.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
                }

                ChildElement = ParentElement.SelectSingleNode("PageYOffset");
                if (ChildElement != null && OldReportSource.ContainsName("tOffsetY"))
                {
                    ChildElement.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
                }

                // Copy strings.
                ChildElement = ParentElement.SelectSingleNode("DefaultTextSample");
                // _DefaultSample, _DefaultPermit and _DefaultUnits are copied before the six rows
                // are created below, so CreateNewFLPNode fills the new rows' Permit, NoDataText
                // and UnitsCode from the converted defaults.
                if (ChildElement != null && OldReportSource.ContainsName("_DefaultSample"))
                {
                    ChildElement.InnerText = OldReportSource.GetRecByName("_DefaultSample").Value;
                }

                ChildElement = ParentElement.SelectSingleNode("DefaultTextPermit");
                if (ChildElement != null && OldReportSource.ContainsName("_DefaultPermit"))
                {
                    ChildElement.InnerText = OldReportSource.GetRecByName("_DefaultPermit").Value;
                }

                ChildElement = ParentElement.SelectSingleNode("DefaultTextUnits");
                if (ChildElement != null && OldReportSource.ContainsName("_DefaultUnits"))
                {
                    ChildElement.InnerText = OldReportSource.GetRecByName("_DefaultUnits").Value;
                }

                // Copy infl. facility/location strings.
                if (OldReportSource.ContainsName("_InfLoc"))
                {
                    string InfLoc = OldReportSource.GetRecByName("_InfLoc").Value;

                    // A blank or whitespace-only _InfLoc leaves both influent elements untouched.
                    // Otherwise the influent facility is set to the FacName argument, not to a
                    // stored value.
                    if (!String.IsNullOrWhiteSpace(InfLoc))
                    {
                        ChildElement = ParentElement.SelectSingleNode("InfluentFacName");
                        if (ChildElement != null) ChildElement.InnerText = FacName;

                        ChildElement = ParentElement.SelectSingleNode("InfluentLocName");
                        if (ChildElement != null) ChildElement.InnerText = InfLoc;
                        
                    }
                }


            }

            // General Information Element.

            ParentElement = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            // The general information records tFormTitle, tPINum, tPermitNum, tDischargeNum,
            // tFacility, tMonths, tPPCDate and tNumPage are copied as raw text without parsing.
            // Later, unparsable Months gives a month argument of 0, and an unparsable PrePrintDate
            // prints blank.
            if (ParentElement != null)
            {
                XmlNode ChildElement;

                ChildElement = ParentElement.SelectSingleNode("FormTitle");
                if (ChildElement != null && OldReportSource.ContainsName("tFormTitle"))
                {
                    ChildElement.InnerText = OldReportSource.GetRecByName("tFormTitle").Value;

                }

                ChildElement = ParentElement.SelectSingleNode("PINumber");
                if (ChildElement != null && OldReportSource.ContainsName("tPINum"))
                {
                    ChildElement.InnerText = OldReportSource.GetRecByName("tPINum").Value;
                }

                ChildElement = ParentElement.SelectSingleNode("PermitNumber");
                if (ChildElement != null && OldReportSource.ContainsName("tPermitNum"))
                {
                    ChildElement.InnerText = OldReportSource.GetRecByName("tPermitNum").Value;
                }

                ChildElement = ParentElement.SelectSingleNode("MonitoredLocation");
                if (ChildElement != null && OldReportSource.ContainsName("tDischargeNum"))
                {
                    ChildElement.InnerText = OldReportSource.GetRecByName("tDischargeNum").Value;
                }

                ChildElement = ParentElement.SelectSingleNode("Facility");
                if (ChildElement != null && OldReportSource.ContainsName("tFacility"))
                {
                    ChildElement.InnerText = OldReportSource.GetRecByName("tFacility").Value;
                }

                ChildElement = ParentElement.SelectSingleNode("Months");
                if (ChildElement != null && OldReportSource.ContainsName("tMonths"))
                {
                    ChildElement.InnerText = OldReportSource.GetRecByName("tMonths").Value;
                }

                ChildElement = ParentElement.SelectSingleNode("PrePrintDate");
                if (ChildElement != null && OldReportSource.ContainsName("tPPCDate"))
                {
                    ChildElement.InnerText = OldReportSource.GetRecByName("tPPCDate").Value;
                }

                ChildElement = ParentElement.SelectSingleNode("PageNumber");
                if (ChildElement != null && OldReportSource.ContainsName("tNumPage"))
                {
                    ChildElement.InnerText = OldReportSource.GetRecByName("tNumPage").Value;
                }
            }

            // Section Element

            DataElement = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");
            // Rows are appended after any Sections already present, so running this on a document
            // that already has rows adds six more.
            if (DataElement != null)
            {
                XmlNode ChildNode;

                //copy Facility
                var Facility = FacName;

                // Exactly six old records, R1 to R6, are read, and a Section is appended for each
                // one, even when its old location or parameter is missing.
                for (int CurRecord = 1; CurRecord < 7; ++CurRecord)
                {
                    // Reusable to access old report source values.
                    string _Locn = "", _Parm = "", Key;

                    // Grab locn & parm check strings.
                    Key = String.Format("_R{0}.Location", CurRecord);
                    if (OldReportSource.ContainsName(Key))
                    { _Locn = OldReportSource.GetRecByName(Key).Value; }

                    Key = String.Format("_R{0}.Parameter", CurRecord);
                    if (OldReportSource.ContainsName(Key))
                    { _Parm = OldReportSource.GetRecByName(Key).Value; }


                    // Generate an FLP object.
                    FLP FLPObject = new FLP();

                    // ListType decides which names the row's FLP needs. A Facility list needs only
                    // FacName; a Location list also needs _Locn; FLP or any other list type needs
                    // _Parm as well. When a needed name is missing, the default new FLP() is kept.
                    switch (this.ListType)
                    {
                        case ZendeLia.ReportListType.Facility:
                            if (!String.IsNullOrEmpty(Facility))
                            {
                                FLPObject = new FLP(Facility, "", "");
                            }
                            break;

                        case ZendeLia.ReportListType.Location:
                            if (!String.IsNullOrEmpty(Facility) &&
                                !String.IsNullOrEmpty(_Locn))
                            {
                                FLPObject = new FLP(Facility, _Locn, "");
                            }
                            break;

                        case ZendeLia.ReportListType.FLP:
                        default:
                            if (!String.IsNullOrEmpty(Facility) &&
                                !String.IsNullOrEmpty(_Locn)    &&
                                !String.IsNullOrEmpty(_Parm))
                            {
                                FLPObject = new FLP(Facility, _Locn, _Parm);
                            }
                            break;
                    }

                    // Send off to create a copy of the a **base** node to be copied to.
                    XmlNode Destination = CreateNewFLPNode(FLPObject);

                    // Real work begins. This method converts in several steps.

                    XmlNode ChildElement; // A reused declaration.

                    //Set Nodes for F:L:P

                    ChildElement = Destination.SelectSingleNode("Header");
                    // Destination is the detached node returned by CreateNewFLPNode, built from
                    // the converted defaults. The old tR{n}.Parameter record fills Header, not
                    // ParName; for CurRecord 3 the key read is tR3.Parameter.
                    Key = String.Format("tR{0}.Parameter", CurRecord);
                    if (ChildElement != null && OldReportSource.ContainsName(Key))
                    {
                        ChildElement.InnerText = OldReportSource.GetRecByName(Key).Value;

                    }

                    ChildElement = Destination.SelectSingleNode("QLRQL");
                    // Each key includes the record number, so CurRecord 3 reads tR3.QL_RQL.
                    Key = String.Format("tR{0}.QL_RQL", CurRecord);
                    if (ChildElement != null && OldReportSource.ContainsName(Key))
                    {
                        ChildElement.InnerText = OldReportSource.GetRecByName(Key).Value;
                    }

                    // FreqType is used directly without a null check, so Destination must have
                    // CreateNewFLPNode's full layout.
                    XmlNode FreqType = Destination.SelectSingleNode("FreqType");


                    Key = String.Format("tR{0}.Freq", CurRecord);
                    ChildNode = FreqType.SelectSingleNode("FreqSample");
                    if (ChildNode != null && OldReportSource.ContainsName(Key))
                    {
                        var StrVal = OldReportSource.GetRecByName(Key).Value;
                        // The old data-count placeholder is replaced with "~", the marker
                        // GetFields swaps for the live count. For record 2, the text replaced is
                        // "%%tR2.DataCount%%".
                        StrVal = StrVal.Replace(String.Format("%%tR{0}.DataCount%%", CurRecord), "~");
                        ChildNode.InnerText = StrVal;
                    }

                    Key = String.Format("tR{0}.Type", CurRecord);
                    ChildNode = FreqType.SelectSingleNode("TypeSample");
                    if (ChildNode != null && OldReportSource.ContainsName(Key))
                    {
                        ChildNode.InnerText = OldReportSource.GetRecByName(Key).Value;
                    }

                    Key = String.Format("tR{0}.PermitFreq", CurRecord);
                    ChildNode = FreqType.SelectSingleNode("FreqPermit");
                    if (ChildNode != null && OldReportSource.ContainsName(Key))
                    {
                        ChildNode.InnerText = OldReportSource.GetRecByName(Key).Value;
                    }

                    Key = String.Format("tR{0}.PermitType", CurRecord);
                    ChildNode = FreqType.SelectSingleNode("TypePermit");
                    if (ChildNode != null && OldReportSource.ContainsName(Key))
                    {
                        ChildNode.InnerText = OldReportSource.GetRecByName(Key).Value;
                    }

                    // Set nodes for C1-5.
                    for (int CurOut = 1; CurOut < 6; ++CurOut)
                    {
                        // CurOut runs from 1 to 5 and matches the old C1–C5 keys. Values 1 and 2
                        // select Loading1 and Loading2; 3, 4 and 5 select Concentration1 to
                        // Concentration3 via CurOut − 2, so 4 selects Concentration2.
                        if (CurOut < 3)
                        {
                            ChildElement = Destination.SelectSingleNode(
                                String.Format("Loading{0}", CurOut));
                        }
                        else
                        {
                            ChildElement = Destination.SelectSingleNode(
                                String.Format("Concentration{0}", CurOut - 2));
                        }

                        Key = String.Format("_R{0}.C{1}.SampleIndex",
                            CurRecord, CurOut);
                        int SampleIndex;
                        // A SampleIndex above 0 is a 1-based position in ReportFormulaNames, so 1
                        // picks the first name. An index of 0 or less copies the old
                        // _R{n}.C{m}.Sample text into Formula as is. A missing or non-numeric
                        // SampleIndex leaves Formula empty.
                        if (OldReportSource.ContainsName(Key) &&
                            Int32.TryParse(OldReportSource.GetRecByName(Key).Value, out SampleIndex))
                        {
                            ChildNode = ChildElement.SelectSingleNode("Formula");
                            if (SampleIndex > 0)
                            {
                                // Set up crunching.
                                if (ChildNode != null)
                                {
                                    ChildNode.InnerText
                                        = ReportingFormula.ReportFormulaNames[SampleIndex - 1];
                                }
                            }
                            else
                            {
                                Key = String.Format("_R{0}.C{1}.Sample", CurRecord, CurOut);
                                if (OldReportSource.ContainsName(Key) && ChildNode != null)
                                {
                                    ChildNode.InnerText = OldReportSource.GetRecByName(Key).Value;
                                }
                            }
                        }

                        // Only loading columns have CalcType, so the old _R{n}.C{m}.Type record is
                        // read only for CurOut 1 and 2.
                        if (CurOut < 3)
                        {
                            ChildNode = ChildElement.SelectSingleNode("CalcType");
                            Key = String.Format("_R{0}.C{1}.Type", CurRecord, CurOut);
                            if (ChildNode != null && OldReportSource.ContainsName(Key))
                            {
                                ChildNode.InnerText = OldReportSource.GetRecByName(Key).Value;
                            }
                        }

                        // The column literals map as follows: tR{n}.C{m}.Permit → Permit,
                        // PermitText → PermitText and RQL → QLRQL. _R{n}.C{m}.AltText1 →
                        // NoDataText, AltLT → LessThan and AltText2 → LessThanText.
                        ChildNode = ChildElement.SelectSingleNode("Permit");
                        Key = String.Format("tR{0}.C{1}.Permit",
                            CurRecord, CurOut);
                        if (ChildNode != null && OldReportSource.ContainsName(Key))
                        {
                            ChildNode.InnerText = OldReportSource.GetRecByName(Key).Value;
                        }

                        ChildNode = ChildElement.SelectSingleNode("PermitText");
                        Key = String.Format("tR{0}.C{1}.PermitText",
                            CurRecord, CurOut);
                        if (ChildNode != null && OldReportSource.ContainsName(Key))
                        {
                            ChildNode.InnerText = OldReportSource.GetRecByName(Key).Value;
                        }

                        ChildNode = ChildElement.SelectSingleNode("QLRQL");
                        Key = String.Format("tR{0}.C{1}.RQL",
                            CurRecord, CurOut);
                        if (ChildNode != null && OldReportSource.ContainsName(Key))
                        {
                            ChildNode.InnerText = OldReportSource.GetRecByName(Key).Value;
                        }

                        ChildNode = ChildElement.SelectSingleNode("NoDataText");
                        Key = String.Format("_R{0}.C{1}.AltText1",
                            CurRecord, CurOut);
                        if (ChildNode != null && OldReportSource.ContainsName(Key))
                        {
                            ChildNode.InnerText = OldReportSource.GetRecByName(Key).Value;
                        }

                        ChildNode = ChildElement.SelectSingleNode("LessThan");
                        Key = String.Format("_R{0}.C{1}.AltLT",
                            CurRecord, CurOut);
                        if (ChildNode != null && OldReportSource.ContainsName(Key))
                        {
                            ChildNode.InnerText = OldReportSource.GetRecByName(Key).Value;
                        }

                        ChildNode = ChildElement.SelectSingleNode("LessThanText");
                        Key = String.Format("_R{0}.C{1}.AltText2",
                            CurRecord, CurOut);
                        if (ChildNode != null && OldReportSource.ContainsName(Key))
                        {
                            ChildNode.InnerText = OldReportSource.GetRecByName(Key).Value;
                        }

                        // ChildElement is reused for the units node once the column's own fields
                        // are done. CurOut 1 fills Units1 and CurOut 2 fills Units2, so each units
                        // element is written once per row.
                        if (CurOut < 3)
                        {
                            ChildElement = Destination.SelectSingleNode(
                                String.Format("Units{0}", CurOut));


                            Key = String.Format("tR{0}.Units{1}", CurRecord, CurOut);

                            ChildNode = ChildElement.SelectSingleNode("UnitsCode");
                            if (ChildNode != null && OldReportSource.ContainsName(Key))
                            {
                                ChildNode.InnerText = OldReportSource.GetRecByName(Key).Value;
                            }

                            Key = String.Format("_R{0}.Format{1}", CurRecord, CurOut);
                            ChildNode = ChildElement.SelectSingleNode("Decimal");
                            if (ChildNode != null && OldReportSource.ContainsName(Key))
                            {
                                string KeyString = OldReportSource.GetRecByName(Key).Value;

                                // Decimal keeps only the digits of the old format text, so "x2"
                                // becomes "2". An empty old value gives "0", while an absent key
                                // leaves the decimal count that came from the FLP.
                                if (!string.IsNullOrEmpty(KeyString))
                                {
                                    ChildNode.InnerText = 
                                        StringEx.RemoveAllExcept(KeyString, "0123456789".ToCharArray());
                                }
                                else ChildNode.InnerText = "0";
                            }
                        }
                    }

                    // Add completed XmlElement to Data/Sections
                    DataElement.AppendChild(Destination);
                }
            }


            // Comments Element.
            ParentElement = ReportSource.SelectSingleNode("CyvaRix/Data/Comments");
            // The comment text comes from the old tRemark record, when that record exists.
            if (ParentElement != null)
            {
                XmlNode ChildElement = ParentElement.SelectSingleNode("Comment");

                if (ChildElement != null && OldReportSource.ContainsName("tRemark"))
                {
                    ChildElement.InnerText = OldReportSource.GetRecByName("tRemark").Value;
                }
            }

            return ReturnValue;
        }

        /// <summary>
        /// Returns three new verification forms built on the same map; the count matches
        /// VerifyFormsCount, and the list order is the order given here.
        /// </summary>
        public override List<Form> GetVerifyForms(ZendeLia.ReportMap Map)
        {
            return new List<Form> {
                new frmVerifyExceptions(Map),
                new frmVerifyComments(Map),
                new frmVerifyPrePrintDate(Map)
                                   };
        }
    }
}
