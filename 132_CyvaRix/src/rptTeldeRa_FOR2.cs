/*
 * Defines one monthly wastewater report type for the reporting host: its fixed metadata, setup
 * dialogs, navigation regions, a default XML report source, and the data handed to a ListLabel
 * layout. Both DesignReport and GetReportMap call LoadDataArrays first. It reads the column and
 * parameter selections from the XML source, fills the per-column daily arrays and monthly summary
 * fields, and expands the remark placeholders. GetVariables and GetFields then read only that
 * shared instance state. GetFields is called once per day of the month to build detail rows, with
 * column 6 carrying that day's remark line. ConvertReport copies settings from an older name-keyed
 * record source into the XML source.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

using ZendeLia;
using combit.ListLabel20;
using combit.ListLabel20.DataProviders;
using ZendeLia.SharedResources;
using Context = ZendeLia.dataFormula.Context;

namespace CyvaRix
{
   /// <summary>
   /// Report class derived from baseReport; the private fields further down hold the results of the
   /// most recent LoadDataArrays call, so variables and fields always reflect the last month
   /// loaded.
   /// </summary>
   public class rptTeldeRa_FOR2 : baseReport
   {
   #region public overrides

      public override string ReportState
      {
         get
         {
            return "NY";
         }
      }

      public override string ReportDesc
      {
         get
         {
            return "TeldeRa FOR2";
         }
      }

      public override string ReportGroup
      {
         get
         {
            return "FOR";
         }
      }

      public override string ReportEditor
      {
         get
         {
            return "rptTeldeRa_FOR2.dll";
         }
      }

      public override object ReportType
      {
         get
         {
            return ReportTypeWastewater.TeldeRa_FOR2;
         }
      }

      /// <summary>
      /// Written into Properties/ReleaseNumber by GetNewReportSource as its decimal text, "2500".
      /// </summary>
      public override int ReleaseNum
      {
         get
         {
            return 2500;
         }
      }

      public override bool IsCustom
      {
         get
         {
            return false;
         }
      }
      public override bool IsListStyle
      {
         get
         {
            return false;
         }
      }

      public override System.Drawing.Size NavImageSize
      {
         get
         {
            return new System.Drawing.Size(300, 400);
         }
      }

      public override byte[] GuidanceResource
      {
         get
         {
            return global::CyvaRix.Properties.Resources.Guidance;
         }
      }

      public override System.Drawing.Image NavImageResource
      {
         get
         {
            return global::CyvaRix.Properties.Resources.NavImage;
         }
      }

      public override bool RequiresVerifyRefresh
      {
         get
         {
            return true;
         }
      }

      /// <summary>
      /// Matches the single form that GetVerifyForms returns.
      /// </summary>
      public override int VerifyFormsCount
      {
         get
         {
            return 1;
         }
      }

      /// <summary>
      /// Returns new dialog instances on every call; their type names match the keys used by
      /// GetNavigationRegions and the page names handled in GetToolTip.
      /// </summary>
      public override List<object> GetSetupDialogs()
      {
         return new List<object>
                {
                   new frmGeneralProperties(),
                   new frmGeneralInformation(),
                   new frmCol1(),
                   new frmCol2(),
                   new frmCol3(),
                   new frmCol5(),
                   new frmAdditionalParams()
                };
      }

      /// <summary>
      /// Maps each setup dialog name to the clickable rectangles on the navigation image, each
      /// built from two corner points.
      /// </summary>
      public override Dictionary<string, Rectangle[]> GetNavigationRegions()
      {
         int   xOffset  = 0;
         // Shifts every region down 50 pixels; with xOffset at 0 the General Information box, for
         // example, spans x 19 to 379 and y 57 to 91.
         int   yOffset  = +50;
         var   navRgns  = new Dictionary<string, Rectangle[]>();

         navRgns.Add("frmGeneralInformation", new Rectangle[] { RectangleFromPoints(new Point( 19 + xOffset, 7 + yOffset), new Point(379 + xOffset,   41 + yOffset)) });
         // The four column regions and the additional parameters region sit side by side in one
         // band from y 111 to 292, each starting on x where the previous one ends: 43, 64, 86,
         // 127, 169, with the last running on to 379.
         navRgns.Add("frmCol1",               new Rectangle[] { RectangleFromPoints(new Point( 43 + xOffset, 61 + yOffset), new Point(64 + xOffset,  242 + yOffset)) });
         navRgns.Add("frmCol2",               new Rectangle[] { RectangleFromPoints(new Point( 64 + xOffset, 61 + yOffset), new Point(86 + xOffset,  242 + yOffset)) });
         navRgns.Add("frmCol3",               new Rectangle[] { RectangleFromPoints(new Point( 86 + xOffset, 61 + yOffset), new Point(127 + xOffset, 242 + yOffset)) });
         navRgns.Add("frmCol5",               new Rectangle[] { RectangleFromPoints(new Point(127 + xOffset, 61 + yOffset), new Point(169 + xOffset, 242 + yOffset)) });
         navRgns.Add("frmAdditionalParams",   new Rectangle[] { RectangleFromPoints(new Point(169 + xOffset, 61 + yOffset), new Point(379 + xOffset, 242 + yOffset)) });

         // Spans x 1 to 399 and y 51 to 349, so it contains every other region listed above.
         navRgns.Add("frmGeneralProperties",  new Rectangle[] { RectangleFromPoints(new Point(  1 + xOffset,  1 + yOffset), new Point(399 + xOffset, 299 + yOffset)) });

         return navRgns;
      }

      /// <summary>
      /// Builds hover text for a navigation region: a readable title, and for the four data-column
      /// pages a second line naming the selection read from the matching Column node of
      /// ReportSource.
      /// </summary>
      public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
      {
         // Page names not matched by the switch come back unchanged as their own tooltip.
         string   toolTip  = PageName;
         int      colNum   = 0;

         switch (PageName)
         {
            case "frmGeneralProperties":
               toolTip = "General Properties";
               break;
            case "frmGeneralInformation":
               toolTip = "General Information";
               break;
            case "frmCol1":
               // Column titles end in a newline so the selection text appended below starts on its
               // own line.
               toolTip = "Total Phosphorus, Influent Type (mg/l)\n";
               colNum = 1;
               break;
            case "frmCol2":
               toolTip = "Total Phosphorus, Effluent Type (mg/l)\n";
               colNum = 2;
               break;
            case "frmCol3":
               toolTip = "Chlorine Residual, Effluent (mg/l)\n";
               colNum = 3;
               break;
            case "frmCol5":
               toolTip = "Fecal Coliform, Effluent (MF or MPN/100ml)\n";
               colNum = 5;
               break;
            case "frmAdditionalParams":
               toolTip = "Additional Parameters for Remarks";
               break;
            case "CASEFORADDINGTEXT":
            default:
               break;
         }

         // Pages with colNum 0, or a null ReportSource, get no second line; otherwise the line is
         // "[blank]" whenever the column node, any of its three name children, or the FLP text is
         // missing or whitespace.
         if ((ReportSource != null) && (colNum > 0))
         {
            var colNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column" + colNum);
            if (colNode != null)
            {
               var facNameNode = colNode.SelectSingleNode("FacName");
               var locNameNode = colNode.SelectSingleNode("LocName");
               var parNameNode = colNode.SelectSingleNode("ParName");
               if ((facNameNode != null) && (locNameNode != null) && (parNameNode != null))
               {
                  // FLP is built from the FacName, LocName and ParName text in that order, and its
                  // ToString output is appended as it is.
                  var lpStr = (new FLP(facNameNode.InnerText, locNameNode.InnerText, parNameNode.InnerText)).ToString();
                  toolTip += string.IsNullOrWhiteSpace(lpStr) ? "[blank]" : lpStr;
               }
               else
               {
                  toolTip += "[blank]";
               }
            }
            else
            {
               toolTip += "[blank]";
            }
         }

         return toolTip;
      }

      /// <summary>
      /// Creates the XML source a new report of this type starts from; LoadDataArrays, GetVariables
      /// and GetToolTip read the element paths built here, so renaming an element breaks those
      /// lookups.
      /// </summary>
      public override XmlDocument GetNewReportSource()
      {
         var   xmlDoc   = new XmlDocument();

         var   xmlRoot  = xmlDoc.CreateElement("CyvaRix");
         var   xmlProps = xmlDoc.CreateElement("Properties");
         var   xmlNode  = xmlDoc.CreateElement("ReportType");

         // Properties record the description, release number and editor file name from this class,
         // plus the fixed template file name.
         xmlNode.InnerText = this.ReportDesc;
         xmlProps.AppendChild(xmlNode);

         xmlNode           = xmlDoc.CreateElement("ReleaseNumber");
         xmlNode.InnerText = this.ReleaseNum.ToString();
         xmlProps.AppendChild(xmlNode);

         xmlNode           = xmlDoc.CreateElement("Editor");
         xmlNode.InnerText = this.ReportEditor;
         xmlProps.AppendChild(xmlNode);

         xmlNode           = xmlDoc.CreateElement("Template");
         xmlNode.InnerText = "rptTeldeRa_FOR2.lst";
         xmlProps.AppendChild(xmlNode);

         xmlRoot.AppendChild(xmlProps);

         var xmlData = xmlDoc.CreateElement("Data");

         // Page defaults: LessThanType is stored as the literal text shown, page size at 100
         // percent and no X or Y offset; ConvertReport can overwrite all four.
         xmlNode = xmlDoc.CreateElement("GeneralProperties");

         var xmlSubNode = xmlDoc.CreateElement("LessThanType");
         xmlSubNode.InnerText = "0xFFFFFF3F";
         xmlNode.AppendChild(xmlSubNode);

         xmlSubNode = xmlDoc.CreateElement("PageSizePercent");
         xmlSubNode.InnerText = "100";
         xmlNode.AppendChild(xmlSubNode);

         xmlSubNode = xmlDoc.CreateElement("PageXOffset");
         xmlSubNode.InnerText = "0";
         xmlNode.AppendChild(xmlSubNode);

         xmlSubNode = xmlDoc.CreateElement("PageYOffset");
         xmlSubNode.InnerText = "0";
         xmlNode.AppendChild(xmlSubNode);

         xmlData.AppendChild(xmlNode);

         xmlNode = xmlDoc.CreateElement("GeneralInformation");
         xmlNode.AppendChild(xmlDoc.CreateElement("Address"));
         xmlNode.AppendChild(xmlDoc.CreateElement("AreaCode"));
         xmlNode.AppendChild(xmlDoc.CreateElement("Phone"));
         xmlNode.AppendChild(xmlDoc.CreateElement("Operator"));
         xmlNode.AppendChild(xmlDoc.CreateElement("CertGrade"));
         xmlData.AppendChild(xmlNode);

         // Creates Column0 through Column5, six nodes, one per slot of tdaArrays; LoadDataArrays
         // dereferences each FacName, LocName and ParName child without a null check, so all
         // eighteen must exist.
         for (int col = 0; col <= 5; col++)
         {
            xmlNode = xmlDoc.CreateElement(string.Format("Column{0}", col));
            xmlNode.AppendChild(xmlDoc.CreateElement("FacName"));
            xmlNode.AppendChild(xmlDoc.CreateElement("LocName"));
            xmlNode.AppendChild(xmlDoc.CreateElement("ParName"));
            xmlData.AppendChild(xmlNode);
         }

         // P1 to P10 are the remark parameters; each Decimal starts at "0" and is parsed by
         // StrToInt when that parameter's values are formatted.
         for (int p = 1; p <= 10; p++)
         {
            xmlNode = xmlDoc.CreateElement(string.Format("P{0}", p));
            xmlNode.AppendChild(xmlDoc.CreateElement("FacName"));
            xmlNode.AppendChild(xmlDoc.CreateElement("LocName"));
            xmlNode.AppendChild(xmlDoc.CreateElement("ParName"));
            xmlSubNode = xmlDoc.CreateElement("Decimal");
            xmlSubNode.InnerText = "0";
            xmlNode.AppendChild(xmlSubNode);
            xmlData.AppendChild(xmlNode);
         }
         
         // Remarks1 and Remarks2 hold the remark templates, whose lines feed days 1 to 16 and 17
         // to 31 of the report.
         xmlNode = xmlDoc.CreateElement("Comments");
         xmlNode.AppendChild(xmlDoc.CreateElement("Remarks1"));
         xmlNode.AppendChild(xmlDoc.CreateElement("Remarks2"));
         xmlData.AppendChild(xmlNode);

         xmlRoot.AppendChild(xmlData);
         xmlDoc.AppendChild(xmlRoot);

         return xmlDoc;
      }

      /// <summary>
      /// Opens the ListLabel designer for this report's template, filled with data for the current
      /// month so fields and variables show values; does nothing when ReportSource is null.
      /// </summary>
      public override void DesignReport(IntPtr WindowHandle)
      {
         if (base.ReportSource != null)
         {
            // The template is looked up in an lst folder next to the running executable.
            string   lstPath  = Path.Combine(Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "lst"), this.GetTemplate());

            if (File.Exists(lstPath))
            {
               try
               {
                  Application.UseWaitCursor = true;
                  Cursor.Current = Cursors.WaitCursor;

                  // LoadDataArrays must run before GetVariables and GetFields, because both read
                  // the arrays and summary values it sets.
                  this.LoadDataArrays(DateTimeEx.FirstOfMonth(DateTime.Today));

                  var vars = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
                  AddVariablesToLL(vars, this.LL);

                  // Position 0 asks GetFields for the header set, where every C1 to C6 daily field
                  // is "0".
                  var flds = this.GetFields(DateTimeEx.FirstOfMonth(DateTime.Today), 0);
                  AddFieldsToLL(flds, this.LL);

                  ((ListLabel)this.LL).Core.LlDefineLayout(WindowHandle, string.Format("Operator10® Reporting - {0}", this.ReportDesc), LlProject.List, lstPath);

                  // Cursor state is restored on both the success path and the catch path.
                  Cursor.Current = Cursors.Default;
                  Application.UseWaitCursor = false;
               }
               catch (Exception ex)
               {
                  Cursor.Current = Cursors.Default;
                  Application.UseWaitCursor = false;

                  // A user abort also cancels the designer job; aborts, license violations and
                  // missing entry points are then swallowed without a message, and every other
                  // exception is shown with the template path written using forward slashes.
                  if (ex is LL_User_Aborted_Exception)
                  {
                     ((ListLabel)this.LL).Core.LlPrintAbort();
                  }

                  if (!(ex is LL_User_Aborted_Exception) && !(ex is LL_LicenseViolation_Exception) && !(ex is EntryPointNotFoundException))
                  {
                     ZendeLia.ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, lstPath.Replace('\\', '/')), ex);
                  }
               }
               finally
               {
                  // cleanup
                  File.Delete(Path.ChangeExtension(lstPath, ".~lst"));
                  // Together with the delete above, removes side files that share the template's
                  // base name; File.Delete does not throw when a file is absent, so these run even
                  // when the designer never created them.
                  File.Delete(Path.ChangeExtension(lstPath, ".lsp"));
                  File.Delete(Path.ChangeExtension(lstPath, ".lsv"));
                  File.Delete(Path.ChangeExtension(lstPath, ".ll"));
               }
            }
            else
            {
               // A missing template is both logged with a timestamp and shown to the user.
               ZendeLia.ErrorHandler.WriteError(string.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, lstPath));
               ZendeLia.ErrorHandler.Show(string.Format("Cannot find the template file: {0}", lstPath), "Cannot Print Report", null);
            }
         }
      }

      /// <summary>
      /// Builds the printable map for one month: variables once, then one field row per calendar
      /// day, so a 31-day month yields rows for positions 1 to 31.
      /// </summary>
      public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
      {
         var map = new ReportMap(this.ReportName);

         if (this.ReportSource != null)
         {
            // Any day of a month is normalized to its first day, and default dates fall back to
            // the current month and to today.
            ReportDate = (ReportDate == default(DateTime)) ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
            PrintDate = (PrintDate == default(DateTime)) ? DateTime.Today : PrintDate;

            try
            {
               string LSTPath = Path.Combine(Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "lst"), this.GetTemplate());
               map.SetLSTPath(LSTPath);

               this.LoadDataArrays(ReportDate);

               map.AddVariables(this.GetVariables(ReportDate, PrintDate));

               // Each row comes from GetFields with the day number, which also selects that day's
               // remark line.
               for (int day1 = 1; day1 <= DateTimeEx.LengthOfMonth(ReportDate); day1++)
               {
                  map.AddFieldsRow(this.GetFields(ReportDate, day1));
               }

               // Only reached when every row was added; after an exception the map keeps whatever
               // was added before the failure, and the error is logged rather than shown.
               map.FillToFooter = true;
            }
            catch (Exception ex)
            {
               ZendeLia.ErrorHandler.WriteError(string.Format("Error in rptTeldeRa_FOR2::GetReportMap() - {0}", ex.ToString()));
            }
         }

         return map;
      }

      /// <summary>
      /// Copies settings from an older name-keyed record collection into the current XML source,
      /// touching only nodes that exist in both; nodes without a matching record keep their current
      /// text.
      /// </summary>
      public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
      {
         // No branch sets this to false, so the method returns true unless an exception escapes.
         bool success = true;

         // Conversion of GenProps information.
         XmlNode genProps = this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
         if (genProps != null)
         {
            XmlNode pageNode;

            pageNode = genProps.SelectSingleNode("LessThanType");
            if ((pageNode != null) && (OldReportSource.ContainsName("_LTType")))
            {
               pageNode.InnerText = OldReportSource.GetRecByName("_LTType").Value;
            }

            pageNode = genProps.SelectSingleNode("PageSizePercent");
            if ((pageNode != null) && (OldReportSource.ContainsName("tPercent")))
            {
               pageNode.InnerText = OldReportSource.GetRecByName("tPercent").Value;
            }

            pageNode = genProps.SelectSingleNode("PageXOffset");
            if ((pageNode != null) && (OldReportSource.ContainsName("tOffsetX")))
            {
               pageNode.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
            }

            pageNode = genProps.SelectSingleNode("PageYOffset");
            if ((pageNode != null) && (OldReportSource.ContainsName("tOffsetY")))
            {
               pageNode.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
            }
         }

         // Conversion of GenInfo information.
         var genInfo = this.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
         if (genInfo != null)
         {
            XmlNode genInfoNode;

            // Each GeneralInformation target is looked up by name and filled only when both the
            // node and its old record exist.
            genInfoNode = genInfo.SelectSingleNode("PermitNumber");
            if ((genInfoNode != null) && (OldReportSource.ContainsName("tPermitNo")))
            {
               genInfoNode.InnerText = OldReportSource.GetRecByName("tPermitNo").Value;
            }

            genInfoNode = genInfo.SelectSingleNode("FacilityName");
            if ((genInfoNode != null) && (OldReportSource.ContainsName("tFacility")))
            {
               genInfoNode.InnerText = OldReportSource.GetRecByName("tFacility").Value;
            }

            genInfoNode = genInfo.SelectSingleNode("FacilityOwner");
            if ((genInfoNode != null) && (OldReportSource.ContainsName("tOwner")))
            {
               genInfoNode.InnerText = OldReportSource.GetRecByName("tOwner").Value;
            }

            genInfoNode = genInfo.SelectSingleNode("Location");
            if ((genInfoNode != null) && (OldReportSource.ContainsName("tFacLoc")))
            {
               genInfoNode.InnerText = OldReportSource.GetRecByName("tFacLoc").Value;
            }
         }

         // Conversion of Data Columns
         for (int col = 1; col <= 16; col++)
         {
            // Columns numbered 1 to 16 are tried; SelectSingleNode returns null for any column not
            // in the source, so those are skipped.
            var colNode = this.ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Column{0}", col));
            if (colNode != null)
            {
               XmlNode facNode, cornfNode;
               string   sTest;

               sTest = string.Format("_C{0}.Parameter", col);
               facNode = colNode.SelectSingleNode("FacName");
               // FacName receives the FacName argument itself, and only when the old source has a
               // Parameter record for this column.
               if ((facNode != null) && OldReportSource.ContainsName(sTest))
               {
                  facNode.InnerText = FacName;
               }

               sTest = string.Format("_C{0}.Location", col);
               facNode = colNode.SelectSingleNode("LocName");
               if ((facNode != null) && (OldReportSource.ContainsName(sTest)))
               {
                  facNode.InnerText = OldReportSource.GetRecByName(sTest).Value;
               }

               // The same Parameter record that gates FacName above supplies the ParName text
               // here.
               sTest = string.Format("_C{0}.Parameter", col);
               facNode = colNode.SelectSingleNode("ParName");
               if ((facNode != null) && (OldReportSource.ContainsName(sTest)))
               {
                  facNode.InnerText = OldReportSource.GetRecByName(sTest).Value;
               }

               // Column 5 - C/MF?
               if (col == 5)
               {
                  // Column 5 also copies tC5.CorF, but only when its node has a CorF child.
                  sTest = string.Format("tC5.CorF");
                  cornfNode = colNode.SelectSingleNode("CorF");
                  if ((cornfNode != null) && OldReportSource.ContainsName(sTest))
                  {
                     cornfNode.InnerText = OldReportSource.GetRecByName(sTest).Value;
                  }
               }
            }
         }

         return success;
      }

      /// <summary>
      /// Returns a single comments verification form bound to the given map and this report's id.
      /// </summary>
      public override List<Form> GetVerifyForms(ReportMap Map)
      {
         var vForms = new List<Form>
                      {
                         new frmVerifyComments(Map, this.ReportID)
                      };

         return vForms;
      }
   #endregion

   #region private methods

      /// <summary>
      /// Per-column daily values indexed by column 0 to 5; slots 1, 2 and 5 stay null when their
      /// selection is not a valid non-hourly one, while slots 0, 3 and 4 are always assigned.
      /// </summary>
      private TypedDataArray[] tdaArrays = new TypedDataArray[6];
      private TypedDataArray   tdaP      = new TypedDataArray();

      /// <summary>
      /// Remark lines split from Remarks1 and Remarks2; GetFields maps line n of the first to day n
      /// and line n of the second to day n+16.
      /// </summary>
      private string[] Remarks1 = new string[1];
      private string[] Remarks2 = new string[1];

      /// <summary>
      /// Monthly summary values exposed as variables; each is reset to blank at the start of
      /// LoadDataArrays and stays blank when it cannot be computed.
      /// </summary>
      private TypedData C1AvgQtyLd = TypedData.Blank;
      private TypedData C1FWAvg    = TypedData.Blank;
      private TypedData C2FWAvg    = TypedData.Blank;
      private TypedData C3Min      = TypedData.Blank;
      private TypedData C4Max      = TypedData.Blank;
      private TypedData C5GMean    = TypedData.Blank;

      public rptTeldeRa_FOR2() : base()
      {
      }

      public rptTeldeRa_FOR2(bool InitListLabel) : base(InitListLabel)
      {
      }

      /// <summary>
      /// Computes every value the report prints for the month of ReportDate and stores it in
      /// instance fields: daily arrays per column, flow-weighted averages and load, min, max and
      /// GMean summaries, and the expanded remark lines.
      /// </summary>
      public void LoadDataArrays(DateTime ReportDate)
      {
         // Resetting first keeps results from a previous month from carrying over when a selection
         // is now invalid or returns nothing.
         this.tdaArrays = new TypedDataArray[6];
         this.tdaP = new TypedDataArray();

         this.C1AvgQtyLd = TypedData.Blank;
         this.C1FWAvg = TypedData.Blank;
         this.C2FWAvg = TypedData.Blank;
         this.C3Min = TypedData.Blank;
         this.C4Max = TypedData.Blank;
         this.C5GMean = TypedData.Blank;


         for (int i = 0; i <= 5; i++)
         {
            // The three locals take the FacName, LocName and ParName text in that order and are
            // passed in that order to dataLP and Context.
            string parNum = this.ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Column{0}/FacName", i)).InnerText;
            string locNum = this.ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Column{0}/LocName", i)).InnerText;
            string facNum = this.ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/Column{0}/ParName", i)).InnerText;

            // Columns 1, 2 and 5 take discrete daily values; column 0 averages, column 3 minimizes
            // and column 4 maximizes hourly readings per day.
            switch (i)
            {
               case 1:
               case 2:
               case 5:
                  // Discrete data.
                  if (dataLP.IsValidLP(parNum, locNum, facNum) && !dataLP.IsHourlyLP(parNum, locNum, facNum))
                  {
                     var ctx = new Context(parNum, locNum, facNum, ReportDate);
                     // PriorTo is set to the day after the last of the month, which is the first
                     // day of the following month.
                     ctx.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);

                     this.tdaArrays[i] = new TypedDataArray(dataData.Range.Daily, ctx);

                     if (i == 5) // shortcut for col 5, wants GMean too
                     {
                        // Computed over the same context with final argument 1, as in the GMean
                        // remark token below but with a fixed 0 middle argument, and formatted
                        // with column 5's zero decimals.
                        this.C5GMean = dataFormula.GetValue("m_avg(lp(~,~), 0, 0, 0, 1)", ctx);
                        this.C5GMean.DecimalPlaces = this.GetDecimalsForColumn(i);
                     }
                  }
                  break;
               case 0:
                  // Column 0 is the daily flow; it is never null, which the flow loop below relies
                  // on when it reads Count.
                  this.tdaArrays[i] = new TypedDataArray();

                  // Hourly data is averaged.
                  if (dataLP.IsValidLP(parNum, locNum, facNum) && dataLP.IsHourlyLP(parNum, locNum, facNum))
                  {
                     var ctx = new Context(parNum, locNum, facNum, ReportDate);
                     ctx.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);

                     var hdTDA = new TypedDataArray(dataData.Range.Hourly, ctx);
                     for (int day = 1; day <= DateTimeEx.LengthOfMonth(ReportDate); day++)
                     {
                        // Readings are grouped by the day of DateTimeEx.DateHourly of their
                        // timestamp; a day with no readings adds no entry, so the array can hold
                        // fewer items than the month has days.
                        if (hdTDA.Any(x => DateTimeEx.DateHourly(x.Source.DateTime).Day == day))
                        {
                           var dayList = new TypedDataArray();
                           dayList.AddRange(hdTDA.Where(x => DateTimeEx.DateHourly(x.Source.DateTime).Day == day));
                           var avg = new TypedData(dayList.Avg());
                           // Each daily result is stamped with the converted time of the first
                           // reading in its group, and later day lookups match on that stored
                           // time.
                           avg.Source.DateTime = DateTimeEx.DateHourly(dayList[0].Source.DateTime);
                           this.tdaArrays[i].Add(avg);
                        }
                     }
                  }
                  break;
               case 3:
                  this.tdaArrays[i] = new TypedDataArray();

                  // Hourly data is minimized.
                  if (dataLP.IsValidLP(parNum, locNum, facNum) && dataLP.IsHourlyLP(parNum, locNum, facNum))
                  {
                     var ctx = new Context(parNum, locNum, facNum, ReportDate);
                     ctx.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);

                     var hdTDA = new TypedDataArray(dataData.Range.Hourly, ctx);
                     for (int day = 1; day <= DateTimeEx.LengthOfMonth(ReportDate); day++)
                     {
                        if (hdTDA.Any(x => DateTimeEx.DateHourly(x.Source.DateTime).Day == day))
                        {
                           var dayList = new TypedDataArray();
                           dayList.AddRange(hdTDA.Where(x => DateTimeEx.DateHourly(x.Source.DateTime).Day == day));
                           var avg = new TypedData(dayList.Min());
                           avg.Source.DateTime = DateTimeEx.DateHourly(dayList[0].Source.DateTime);
                           this.tdaArrays[i].Add(avg);
                        }
                     }
                  }
                  // The lowest of the daily minima, formatted with column 3's three decimals.
                  this.C3Min = this.tdaArrays[i].Clone().Min();
                  this.C3Min.DecimalPlaces = this.GetDecimalsForColumn(i);
                  break;
               case 4:
                  this.tdaArrays[i] = new TypedDataArray();

                  // Hourly data is maximized.
                  if (dataLP.IsValidLP(parNum, locNum, facNum) && dataLP.IsHourlyLP(parNum, locNum, facNum))
                  {
                     var ctx = new Context(parNum, locNum, facNum, ReportDate);
                     ctx.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);

                     var hdTDA = new TypedDataArray(dataData.Range.Hourly, ctx);
                     for (int day = 1; day <= DateTimeEx.LengthOfMonth(ReportDate); day++)
                     {
                        if (hdTDA.Any(x => DateTimeEx.DateHourly(x.Source.DateTime).Day == day))
                        {
                           var dayList = new TypedDataArray();
                           dayList.AddRange(hdTDA.Where(x => DateTimeEx.DateHourly(x.Source.DateTime).Day == day));
                           var avg = new TypedData(dayList.Max());
                           avg.Source.DateTime = DateTimeEx.DateHourly(dayList[0].Source.DateTime);
                           this.tdaArrays[i].Add(avg);
                        }
                     }
                  }
                  // The highest of the daily maxima, formatted with column 4's three decimals.
                  this.C4Max = this.tdaArrays[i].Clone().Max();
                  this.C4Max.DecimalPlaces = this.GetDecimalsForColumn(i);
                  break;
            }
         }

         // The e_ and r_ arrays collect flow times value for columns 1 and 2, alongside that day's
         // flow, only for days where both are present.
         TypedDataArray e_Array = new TypedDataArray();
         TypedDataArray r_Array = new TypedDataArray();
         TypedDataArray e_FlowArray = new TypedDataArray();
         TypedDataArray r_FlowArray = new TypedDataArray();

         // Total of all daily flows. Each flow-weighted average below divides by the flows of its
         // own sampled days.
         TypedData FWFlowDay = this.tdaArrays[0].Clone().Sum();
         // Averages every day that has a flow entry, including days with no column 1 sample.
         TypedData AvgFlowMGD = this.tdaArrays[0].Clone().Avg();

         for (int day = 1; day <= DateTimeEx.LengthOfMonth(ReportDate); day++)
         {
            // Verify that we have a flow value for that day.
            TypedData dayFlow = TypedData.Blank;
            // FirstOrDefault returns null when no flow entry has this day, and the check below
            // treats that like a blank flow.
            if (this.tdaArrays[0].Count > 0)
            {
               dayFlow = this.tdaArrays[0].FirstOrDefault(x => x.Source.DateTime.Day == day);
            }

            // If the flow is good, we can do our average weighted.
            if ((dayFlow != null) && !dayFlow.IsBlank())
            {
               TypedData dayQty;

               // Column 1
               dayQty = TypedData.Blank;
               // Column 1 may be null when its selection was not a valid non-hourly one, so it is
               // checked before the lookup.
               if ((this.tdaArrays[1] != null) && (this.tdaArrays[1].Count > 0))
               {
                  dayQty = this.tdaArrays[1].FirstOrDefault(x => x.Source.DateTime.Day == day);
                  if ((dayQty != null) && (!dayQty.IsBlank()))
                  {
                     // Worked example: flows 2 and 3 on two sampled days with values 1.0 and 2.0
                     // give products 2 and 6; the average below is then 8 / 5 = 1.6.
                     var res = new TypedData(dayFlow * dayQty);
                     res.DecimalPlaces = this.GetDecimalsForColumn(1);

                     e_Array.Add(res);
                     e_FlowArray.Add(dayFlow);
                  }
               }

               // Column 2
               dayQty = TypedData.Blank;
               if ((this.tdaArrays[2] != null) && (this.tdaArrays[2].Count > 0))
               {
                  dayQty = this.tdaArrays[2].FirstOrDefault(x => x.Source.DateTime.Day == day);
                  if ((dayQty != null) && (!dayQty.IsBlank()))
                  {
                     var res = new TypedData(dayFlow * dayQty);
                     res.DecimalPlaces = this.GetDecimalsForColumn(2);

                     r_Array.Add(res);
                     r_FlowArray.Add(dayFlow);
                  }
               }
            }
         }

         // When total flow is not positive both averages stay blank; each average also needs its
         // own sampled flows to sum above zero, which keeps the division below from dividing by
         // zero.
         if (FWFlowDay.Value > 0)
         {
            if (e_FlowArray.Sum().Value > 0)
            {
               this.C1FWAvg = new TypedData(e_Array.Sum().Value / e_FlowArray.Sum().Value);
               this.C1FWAvg.DecimalPlaces = this.GetDecimalsForColumn(1);

               // Load is the flow-weighted average times the mean of all daily flows times 8.34;
               // with 1.6 and a mean flow of 2.5 it is 4 × 8.34 = 33.36.
               this.C1AvgQtyLd = new TypedData(this.C1FWAvg * AvgFlowMGD * 8.34);
               this.C1AvgQtyLd.DecimalPlaces = this.GetDecimalsForColumn(1);
            }

            if (r_FlowArray.Sum().Value > 0)
            {
               this.C2FWAvg = new TypedData(r_Array.Sum().Value / r_FlowArray.Sum().Value);
               this.C2FWAvg.DecimalPlaces = this.GetDecimalsForColumn(2);
            }
         }

         // The two remark templates are read once; tokens are searched for in their concatenation
         // but replaced in each half separately.
         var srcRemarks1 = XmlNodeEx.SelectNodeTextOrReportError((XmlNode)this.ReportSource, "CyvaRix/Data/Comments/Remarks1");
         var srcRemarks2 = XmlNodeEx.SelectNodeTextOrReportError((XmlNode)this.ReportSource, "CyvaRix/Data/Comments/Remarks2");

         string fnlRemarks = srcRemarks1 + srcRemarks2;

         for (int i = 1; i <= 10; i++)
         {
            // P nodes are read without null checks, so all ten must exist with FacName, LocName,
            // ParName and Decimal children.
            string parNum = this.ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/P{0}/FacName", i)).InnerText;
            string locNum = this.ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/P{0}/LocName", i)).InnerText;
            string facNum = this.ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/P{0}/ParName", i)).InnerText;
            string dec = this.ReportSource.SelectSingleNode(string.Format("CyvaRix/Data/P{0}/Decimal", i)).InnerText;

            // Invalid selections compute nothing, and their tokens are blanked later by the
            // cleanup pass.
            if (dataLP.IsValidLP(parNum, locNum, facNum))
            {
               var data = TypedData.Blank;

               // SUM available.
               if (fnlRemarks.Contains(string.Format("%%tP{0}.Sum", i)))
               {
                  // Each statistic is queried only if its token appears somewhere in the remarks;
                  // a found value replaces every occurrence of that %%tPn.Stat%% token, and a
                  // blank value becomes one space.
                  var ctx = new Context(parNum, locNum, facNum, ReportDate);
                  ctx.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);

                  // The middle argument picks 2 for hourly selections and 0 otherwise, the same
                  // switch used by Avg, Max, Min and GMean below.
                  data = dataFormula.GetValue("m_sum2(lp(~,~),0,if(ishr(lp(~,~)),2,0),0,0)", ctx);
                  data.DecimalPlaces = StrToInt(dec);

                  srcRemarks1 = srcRemarks1.Replace(string.Format("%%tP{0}.Sum%%", i), (data.IsBlank()) ? " " : data.ToString());
                  srcRemarks2 = srcRemarks2.Replace(string.Format("%%tP{0}.Sum%%", i), (data.IsBlank()) ? " " : data.ToString());
               }

               // AVG available.
               data = TypedData.Blank;
               if (fnlRemarks.Contains(string.Format("%%tP{0}.Avg", i)))
               {
                  var ctx = new Context(parNum, locNum, facNum, ReportDate);
                  ctx.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);

                  data = dataFormula.GetValue("m_avg(lp(~,~),0,if(ishr(lp(~,~)),2,0),0,0)", ctx);
                  data.DecimalPlaces = StrToInt(dec);

                  // Example: with P3 averaging 4.25 and its Decimal set to 2, "Flow %%tP3.Avg%%"
                  // becomes "Flow 4.25".
                  srcRemarks1 = srcRemarks1.Replace(string.Format("%%tP{0}.Avg%%", i), (data.IsBlank()) ? " " : data.ToString());
                  srcRemarks2 = srcRemarks2.Replace(string.Format("%%tP{0}.Avg%%", i), (data.IsBlank()) ? " " : data.ToString());
               }

               // MAX available.
               data = TypedData.Blank;
               if (fnlRemarks.Contains(string.Format("%%tP{0}.Max", i)))
               {
                  var ctx = new Context(parNum, locNum, facNum, ReportDate);
                  ctx.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);

                  // Only Max is wrapped in an islp check that yields BLANK, which the replacement
                  // then turns into a single space.
                  data = dataFormula.GetValue("if(islp(lp(~,~)),m_max(lp(~,~),0,if(ishr(lp(~,~)),2,0),0,0),BLANK)", ctx);
                  data.DecimalPlaces = StrToInt(dec);

                  srcRemarks1 = srcRemarks1.Replace(string.Format("%%tP{0}.Max%%", i), (data.IsBlank()) ? " " : data.ToString());
                  srcRemarks2 = srcRemarks2.Replace(string.Format("%%tP{0}.Max%%", i), (data.IsBlank()) ? " " : data.ToString());
               }

               // MIN available.
               data = TypedData.Blank;
               if (fnlRemarks.Contains(string.Format("%%tP{0}.Min", i)))
               {
                  var ctx = new Context(parNum, locNum, facNum, ReportDate);
                  ctx.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);

                  data = dataFormula.GetValue("m_min(lp(~,~),0,if(ishr(lp(~,~)),2,0),0,0)", ctx);
                  data.DecimalPlaces = StrToInt(dec);

                  srcRemarks1 = srcRemarks1.Replace(string.Format("%%tP{0}.Min%%", i), (data.IsBlank()) ? " " : data.ToString());
                  srcRemarks2 = srcRemarks2.Replace(string.Format("%%tP{0}.Min%%", i), (data.IsBlank()) ? " " : data.ToString());
               }

               // GMEAN AVAILABLE.
               data = TypedData.Blank;
               if (fnlRemarks.Contains(string.Format("%%tP{0}.GMean", i)))
               {
                  var ctx = new Context(parNum, locNum, facNum, ReportDate);
                  ctx.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);

                  data = dataFormula.GetValue("m_avg(lp(~,~),0,if(ishr(lp(~,~)),2,0),0,1)", ctx);
                  data.DecimalPlaces = StrToInt(dec);

                  srcRemarks1 = srcRemarks1.Replace(string.Format("%%tP{0}.GMean%%", i), (data.IsBlank()) ? " " : data.ToString());
                  srcRemarks2 = srcRemarks2.Replace(string.Format("%%tP{0}.GMean%%", i), (data.IsBlank()) ? " " : data.ToString());
               }

               // COUNT available.
               data = TypedData.Blank;
               if (fnlRemarks.Contains(string.Format("%%tP{0}.Count", i)))
               {
                  var ctx = new Context(parNum, locNum, facNum, ReportDate);
                  ctx.PriorTo = DateTimeEx.LastOfMonth(ReportDate).AddDays(1);

                  // Count uses m_counth for hourly selections and m_count otherwise, and is still
                  // formatted with the Decimal setting.
                  data = dataFormula.GetValue("if(ishr(lp(~,~)),m_counth(lp(~,~),0),m_count(lp(~,~),0))", ctx);
                  data.DecimalPlaces = StrToInt(dec);

                  srcRemarks1 = srcRemarks1.Replace(string.Format("%%tP{0}.Count%%", i), (data.IsBlank()) ? " " : data.ToString());
                  srcRemarks2 = srcRemarks2.Replace(string.Format("%%tP{0}.Count%%", i), (data.IsBlank()) ? " " : data.ToString());
               }
            }
         }

         // Clean-up the remarks - remove non-existent column data.
         int nPos = srcRemarks1.IndexOf("%%");
         // Any remaining %%name%% token, such as one for an unknown statistic or an invalid
         // selection, is replaced by a single space in every occurrence; for example "A
         // %%tP4.Sum%% B" becomes "A   B".
         while (nPos >= 0)
         {
            string pToken = srcRemarks1.Substring(nPos + 2);
            int eToken = pToken.IndexOf("%%");
            // An empty token (%%%%) gives eToken 0, and an opening %% with no closing one gives
            // -1; both stop the scan and leave the rest of the text as it is.
            if (eToken > 0)
            {
               pToken = pToken.Substring(0, eToken);
               pToken = "%%" + pToken + "%%";
               srcRemarks1 = srcRemarks1.Replace(pToken, " ");
            }
            else
            {
               break;
            }
            nPos = srcRemarks1.IndexOf("%%");
         }
         nPos = srcRemarks2.IndexOf("%%");
         while (nPos >= 0)
         {
            string pToken = srcRemarks2.Substring(nPos + 2);
            int eToken = pToken.IndexOf("%%");
            if (eToken > 0)
            {
               pToken = pToken.Substring(0, eToken);
               pToken = "%%" + pToken + "%%";
               srcRemarks2 = srcRemarks2.Replace(pToken, " ");
            }
            else
            {
               break;
            }
            nPos = srcRemarks2.IndexOf("%%");
         }

         // Both line-ending styles are split on, and empty lines are kept so that each line's
         // position still matches its day.
         this.Remarks1 = srcRemarks1.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
         this.Remarks2 = srcRemarks2.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
      }

      /// <summary>
      /// Builds the single-value layout variables from the XML general information and from the
      /// summaries set by the last LoadDataArrays call.
      /// </summary>
      public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
      {
         var vars = new LLDataItemCollection(LLDataItemCollectionType.Variables);
         DateTime rptDate = new DateTime(ReportDate.Year, ReportDate.Month, 1);

         // The first eight characters of ToYYYYMMDDHHMM are passed as a yyyymmdd date; the report
         // date always uses day 1.
         vars.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(rptDate).Substring(0,8), LlFieldType.Date_yyyymmdd));
         vars.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0,8), LlFieldType.Date_yyyymmdd));

         vars.Add(new LLDataItem("Address", XmlNodeEx.SelectNodeTextOrReportError((XmlNode)this.ReportSource, "CyvaRix/Data/GeneralInformation/Address")));
         vars.Add(new LLDataItem("AreaCode", XmlNodeEx.SelectNodeTextOrReportError((XmlNode)this.ReportSource, "CyvaRix/Data/GeneralInformation/AreaCode")));
         vars.Add(new LLDataItem("Phone", XmlNodeEx.SelectNodeTextOrReportError((XmlNode)this.ReportSource, "CyvaRix/Data/GeneralInformation/Phone")));
         vars.Add(new LLDataItem("Operator", XmlNodeEx.SelectNodeTextOrReportError((XmlNode)this.ReportSource, "CyvaRix/Data/GeneralInformation/Operator")));
         vars.Add(new LLDataItem("CertGrade", XmlNodeEx.SelectNodeTextOrReportError((XmlNode)this.ReportSource, "CyvaRix/Data/GeneralInformation/CertGrade")));

         // Blank summaries are sent as empty strings rather than left out, so the layout always
         // sees every variable.
         vars.Add(new LLDataItem("C1.AvgQtyLd", (this.C1AvgQtyLd.IsBlank()) ? "" : this.C1AvgQtyLd.ToString()));
         vars.Add(new LLDataItem("C1.FWAvg", (this.C1FWAvg.IsBlank()) ? "" : this.C1FWAvg.ToString()));
         vars.Add(new LLDataItem("C2.FWAvg", (this.C2FWAvg.IsBlank()) ? "" : this.C2FWAvg.ToString()));
         vars.Add(new LLDataItem("C3.Min", (this.C3Min.IsBlank()) ? "" : this.C3Min.ToString()));
         vars.Add(new LLDataItem("C4.Max", (this.C4Max.IsBlank()) ? "" : this.C4Max.ToString()));
         vars.Add(new LLDataItem("C5.GMean", (this.C5GMean.IsBlank()) ? "" : this.C5GMean.ToString()));

         // Defined empty here; remark text reaches the layout only through the daily C6 field.
         vars.Add(new LLDataItem("Remarks1", string.Empty));
         vars.Add(new LLDataItem("Remarks2", string.Empty));

         return vars;
      }

      /// <summary>
      /// Returns C1.Daily to C6.Daily for one position: 0 for the header set, -1 for an empty
      /// detail row, and 1 to 31 for a day of the report month.
      /// </summary>
      public override LLDataItemCollection GetFields(DateTime ReportDate, int Position)
      {
         var flds = new LLDataItemCollection(LLDataItemCollectionType.Fields);

         if (Position == 0) // Header
         {
            for (int i = 1; i <= 6; i++)
            {
               flds.Add(new LLDataItem(string.Format("C{0}.Daily", i), "0"));
            }
         }
         else if (Position == -1) // Null Detail Execute
         {
            for (int i = 1; i <= 6; i++)
            {
               flds.Add(new LLDataItem(string.Format("C{0}.Daily", i), ""));
            }
         }
         else
         {
            // A position past the month's length makes this DateTime constructor throw;
            // GetReportMap only passes days within the month.
            DateTime rptDate = new DateTime(ReportDate.Year, ReportDate.Month, Position);

            for (int i = 1; i <= 6; i++)
            {
               // Only do this for the 6th column - which is the remark column.
               if (i == 6)
               {
                  string remarkDay = string.Empty;

                  // Days 1 to 16 use Remarks1 line Position-1 and days 17 to 31 use Remarks2 line
                  // Position-17, so day 20 reads Remarks2[3]; a template with too few lines gives
                  // an empty remark instead of an index error.
                  if ((Position >= 1) && (Position <= 16) && (this.Remarks1.Length >= Position))
                  {
                     remarkDay = this.Remarks1[Position - 1];
                  }

                  if ((Position >= 17) && (Position <= 31) && (this.Remarks2.Length >= (Position - 16)))
                  {
                     remarkDay = this.Remarks2[Position - 17];
                  }

                  flds.Add(new LLDataItem(string.Format("C{0}.Daily", i), remarkDay));
               }
               else if (this.tdaArrays[i] != null)
               {
                  // Columns 1 to 5 are matched on the day of each entry's stored time; column 0,
                  // the flow, is not emitted as a field.
                  var data = this.tdaArrays[i].FirstOrDefault(x => x.Source.DateTime.Day.Equals(Position));

                  if (data != null)
                  {
                     // Sets the decimals on the stored array item itself before it is formatted.
                     data.DecimalPlaces = this.GetDecimalsForColumn(i);
                     flds.Add(new LLDataItem(string.Format("C{0}.Daily", i), (data.IsBlank()) ? "" : data.ToString()));
                  }
                  else
                  {
                     flds.Add(new LLDataItem(string.Format("C{0}.Daily", i), string.Empty));
                  }
               }
               else
               {
                  flds.Add(new LLDataItem(string.Format("C{0}.Daily", i), string.Empty));
               }
            }
         }

         return flds;
      }

      /// <summary>
      /// Fixed decimal places per column: 1 and 2 give 2, 3 and 4 give 3, 5, 6, 13 and 15 give 0,
      /// and any other number, including 0, gives 1.
      /// </summary>
      private int GetDecimalsForColumn(int Column)
      {
         int decCount = 0;

         switch (Column)
         {
            case 1:
            case 2:
               decCount = 2;
               break;
            case 3:
            case 4:
               decCount = 3;
               break;
            case 5:
            case 6:
            case 13:
            case 15:
               decCount = 0;
               break;
            default:
               decCount = 1;
               break;
         }

         return decCount;
      }

      /// <summary>
      /// Parses a P Decimal setting; any text TryParse rejects, such as an empty string, yields 0
      /// decimals, while "3" yields 3.
      /// </summary>
      private int StrToInt(string dec)
      {
         int value;
         if (Int32.TryParse(dec, out value))
         {
            return value;
         }
         else
         {
            return 0;
         }
      }
      #endregion
   }
}
