/*
 * Defines one report type. It supplies fixed metadata, the setup dialogs, the hit regions on the
 * navigation image, and a default XML report source. It turns that XML, plus monthly statistics
 * computed from configured data points, into List & Label variables. It also opens the List &
 * Label designer and copies values from an older record-based source into the XML.
 * GetNewReportSource creates every node that GetVariables and ConvertReport later read, so those
 * three methods share one XML layout. DesignReport and GetReportMap both find the template in an
 * "lst" folder beside the executable and fill it through GetVariables.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;
using System.IO;
using ZendeLia;
using ZendeLia.SharedResources;
using CyvaRix.Properties;
using combit.ListLabel20;

namespace CyvaRix
{
	/// <summary>
	/// Plugs into baseReport only through overrides; ReportSource (the loaded XML) and LL (the List
	/// &amp; Label object) are inherited and used here without being declared.
	/// </summary>
	public class rptMichiganMOR_WTP : baseReport
	{
		public override string ReportState { get { return "MI"; } }
		public override string ReportDesc { get { return "Michigan MOR WTP"; } }
		public override string ReportGroup { get { return ""; } }
		/// <summary>
		/// The same editor name is written into the Properties/Editor node of every new report
		/// source.
		/// </summary>
		public override string ReportEditor { get { return "rptMichiganMOR_WTP.dll"; } }
		public override object ReportType { get { return ReportTypeWater.Michigan_MOR_WTP; } }
		/// <summary>
		/// Written as text into the Properties/ReleaseNumber node by GetNewReportSource.
		/// </summary>
		public override int ReleaseNum { get { return 2500; } }
		public override bool IsCustom { get { return false; } }
		public override bool IsListStyle { get { return false; } }
		/// <summary>
		/// The navigation image is 300 by 400; the rectangles from GetNavigationRegions are given
		/// in this image's coordinate space.
		/// </summary>
		public override Size NavImageSize { get { return new Size(300, 400); } }
		public override byte[] GuidanceResource { get { return Resources.Guidance; } }
		public override Image NavImageResource { get { return Resources.NavImage; } }
		/// <summary>
		/// Matches the single form that GetVerifyForms returns.
		/// </summary>
		public override int VerifyFormsCount { get { return 1; } }

		public rptMichiganMOR_WTP() : base() { }
		public rptMichiganMOR_WTP(bool InitListLabel) : base(InitListLabel) { }

		public override List<object> GetSetupDialogs()
		{
			// The form type names here are the same strings used as keys in GetNavigationRegions
			// and cases in GetToolTip, so renaming a form means changing all three places.
			return new List<object>() { new frmGeneralProperties(), new frmGeneralInformation(), new frmTreatment(), new frmTurbidity() };
		}

		public override Dictionary<string, Rectangle[]> GetNavigationRegions()
		{
			// Every region is shifted right by this amount on X only. For example, General
			// Information spans x 69 to 328 and y 73 to 118.
			int leftOffset = 50;
			Dictionary<string, Rectangle[]> result = new Dictionary<string, Rectangle[]>();
			result.Add("frmGeneralInformation", new Rectangle[] { RectangleFromPoints(new Point(19 + leftOffset, 73), new Point(278 + leftOffset, 118)) });
			result.Add("frmTreatment", new Rectangle[] { RectangleFromPoints(new Point(19 + leftOffset, 140), new Point(278 + leftOffset, 213)) });
			result.Add("frmTurbidity", new Rectangle[] { RectangleFromPoints(new Point(19 + leftOffset, 286), new Point(278 + leftOffset, 330)) });
			// This region covers almost the whole image, so it overlaps the three smaller regions
			// added before it.
			result.Add("frmGeneralProperties", new Rectangle[] { RectangleFromPoints(new Point(1 + leftOffset, 1), new Point(299 + leftOffset, 399)) });
			return result;
		}

		public override string GetToolTip(XmlDocument ReportSource, string PageName, Point MousePosition)
		{
			// Starts as the raw page name, so a page not matched below keeps its internal name as
			// the tooltip; ReportSource and MousePosition are not used.
			string result = PageName;

			switch (PageName)
			{
				case "frmGeneralProperties": result = "General Properties"; break;
				case "frmGeneralInformation": result = "General Information"; break;
				case "frmTreatment": result = "Treatment Rate and Filter Data"; break;
				case "frmTurbidity": result = "Turbidity and Disinfectant Residual"; break;
			}

			return result;
		}

		public override XmlDocument GetNewReportSource()
		{
			// Builds a fresh document each call with root CyvaRix, a Properties branch describing
			// the report, and a Data branch holding the user-editable values.
			XmlDocument xml = new XmlDocument();

			XmlNode reportNode = xml.CreateElement("CyvaRix");
			XmlNode node = xml.CreateElement("Properties");
			XmlNode node1 = xml.CreateElement("ReportType");
			// ReportType, ReleaseNumber and Editor are copied from this class's properties, so
			// changing those overrides changes what new sources record.
			node1.InnerText = ReportDesc;
			node.AppendChild(node1);
			node1 = xml.CreateElement("ReleaseNumber");
			node1.InnerText = ReleaseNum.ToString();
			node.AppendChild(node1);
			node1 = xml.CreateElement("Editor");
			node1.InnerText = ReportEditor;
			node.AppendChild(node1);
			node1 = xml.CreateElement("Template");
			// The template file name stored with the source; DesignReport and GetReportMap look
			// for the template under the "lst" folder.
			node1.InnerText = "rptMichiganMOR_WTP.lst";
			node.AppendChild(node1);
			reportNode.AppendChild(node);
			node = xml.CreateElement("Data");
			node1 = xml.CreateElement("GeneralProperties");
			XmlNode node2 = xml.CreateElement("LessThanType");
			// Stored as text and later passed to ReportHelpers.GetGenericMethod in GetVariables;
			// its value is not interpreted in this class.
			node2.InnerText = "0x0FFF0F3F";
			node1.AppendChild(node2);
			node2 = xml.CreateElement("PageSizePercent");
			// Page-layout defaults: full size and no X or Y offset. ConvertReport may overwrite
			// them from old tPercent, tOffsetX and tOffsetY records.
			node2.InnerText = "100";
			node1.AppendChild(node2);
			node2 = xml.CreateElement("PageXOffset");
			node2.InnerText = "0";
			node1.AppendChild(node2);
			node2 = xml.CreateElement("PageYOffset");
			node2.InnerText = "0";
			node1.AppendChild(node2);
			node.AppendChild(node1);
			node1 = xml.CreateElement("GeneralInformation");
			// Header fields are created with no text; GetVariables passes whatever text they hold
			// straight to the template.
			node2 = xml.CreateElement("SystemName"); node1.AppendChild(node2);
			node2 = xml.CreateElement("WSSN"); node1.AppendChild(node2);
			node2 = xml.CreateElement("County"); node1.AppendChild(node2);
			node2 = xml.CreateElement("Operator"); node1.AppendChild(node2);
			node2 = xml.CreateElement("Class"); node1.AppendChild(node2);
			node2 = xml.CreateElement("Title"); node1.AppendChild(node2);
			node.AppendChild(node1);
			node1 = xml.CreateElement("Reporting");
			// Each statistic is chosen by a facility, location and parameter name triple. All
			// triples start empty and are filled in through the setup dialogs or by ConvertReport.
			node2 = xml.CreateElement("Capacity"); node1.AppendChild(node2);
			node2 = xml.CreateElement("TreatmentFacName"); node1.AppendChild(node2);
			node2 = xml.CreateElement("TreatmentLocName"); node1.AppendChild(node2);
			node2 = xml.CreateElement("TreatmentParName"); node1.AppendChild(node2);
			node2 = xml.CreateElement("FilterRunFacName"); node1.AppendChild(node2);
			node2 = xml.CreateElement("FilterRunLocName"); node1.AppendChild(node2);
			node2 = xml.CreateElement("FilterRunParName"); node1.AppendChild(node2);
			node2 = xml.CreateElement("HeadLossFacName"); node1.AppendChild(node2);
			node2 = xml.CreateElement("HeadLossLocName"); node1.AppendChild(node2);
			node2 = xml.CreateElement("HeadLossParName"); node1.AppendChild(node2);
			node2 = xml.CreateElement("FilterRateFacName"); node1.AppendChild(node2);
			node2 = xml.CreateElement("FilterRateLocName"); node1.AppendChild(node2);
			node2 = xml.CreateElement("FilterRateParName"); node1.AppendChild(node2);
			node2 = xml.CreateElement("WashWaterFacName"); node1.AppendChild(node2);
			node2 = xml.CreateElement("WashWaterLocName"); node1.AppendChild(node2);
			node2 = xml.CreateElement("WashWaterParName"); node1.AppendChild(node2);
			node2 = xml.CreateElement("TurbidityFacName"); node1.AppendChild(node2);
			node2 = xml.CreateElement("TurbidityLocName"); node1.AppendChild(node2);
			node2 = xml.CreateElement("TurbidityParName"); node1.AppendChild(node2);
			node2 = xml.CreateElement("DisinfectionFacName"); node1.AppendChild(node2);
			node2 = xml.CreateElement("DisinfectionLocName"); node1.AppendChild(node2);
			node2 = xml.CreateElement("DisinfectionParName"); node1.AppendChild(node2);
			// Chemical amounts and days start at "0", while the two costs and CreditAchieved start
			// at "1".
			node2 = xml.CreateElement("ChlorineLbs"); node2.InnerText = "0"; node1.AppendChild(node2);
			node2 = xml.CreateElement("ChlorineDays"); node2.InnerText = "0"; node1.AppendChild(node2);
			node2 = xml.CreateElement("LimeLbs"); node2.InnerText = "0"; node1.AppendChild(node2);
			node2 = xml.CreateElement("LimeDays"); node2.InnerText = "0"; node1.AppendChild(node2);
			node2 = xml.CreateElement("AlumLbs"); node2.InnerText = "0"; node1.AppendChild(node2);
			node2 = xml.CreateElement("AlumDays"); node2.InnerText = "0"; node1.AppendChild(node2);
			node2 = xml.CreateElement("ChemicalCost"); node2.InnerText = "1"; node1.AppendChild(node2);
			node2 = xml.CreateElement("PowerCost"); node2.InnerText = "1"; node1.AppendChild(node2);
			// CreditAchieved and Offline hold "1" or "0" text; GetVariables passes them to the
			// template as Boolean fields.
			node2 = xml.CreateElement("CreditAchieved"); node2.InnerText = "1"; node1.AppendChild(node2);
			node2 = xml.CreateElement("Offline"); node2.InnerText = "0"; node1.AppendChild(node2);
			node.AppendChild(node1);
			reportNode.AppendChild(node);
			xml.AppendChild(reportNode);

			return xml;
		}

		public override void DesignReport(IntPtr WindowHandle)
		{
			// With no loaded report source nothing happens, and no error is shown.
			if (ReportSource != null)
			{
				// The path is the executable's folder, then "lst", then the template name, e.g.
				// <exe folder>\lst\<template file>.
				string template = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());

				if (File.Exists(template))
				{
					try
					{
						// Designer preview variables cover the current month: the report date is
						// the first of this month and the print date is today.
						LLDataItemCollection vars = GetVariables(DateTimeEx.FirstOfMonth(DateTime.Today), DateTime.Today);
						AddVariablesToLL(vars, LL);
						((ListLabel)LL).Core.LlDefineLayout(WindowHandle, string.Format("Operator10\u00AE Reporting - {0}", ReportDesc), LlProject.List, template);
						// Clears the wait cursor once the designer call has returned normally.
						Cursor.Current = Cursors.Default;
						Application.UseWaitCursor = false;
					}
					catch (Exception ex)
					{
						// Clears the wait cursor here as well, so a failure inside the designer
						// does not leave it showing.
						Cursor.Current = Cursors.Default;
						Application.UseWaitCursor = false;

						//The user aborted printing
						if (ex is LL_User_Aborted_Exception) ((ListLabel)LL).Core.LlPrintAbort();

						//This exception is thrown when a designer (pc list or web designer) is closed, don't need to show that.
						if (!(ex is LL_User_Aborted_Exception || ex is LL_LicenseViolation_Exception || ex is EntryPointNotFoundException))
						{
							// Only unexpected exceptions reach the user. The template path is
							// shown with backslashes turned into forward slashes.
							ErrorHandler.Show(String.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, template.Replace('\\', '/')), ex);
						}
					}
					finally
					{
						// Runs on success and on failure. It deletes the side files that share the
						// template's base name, e.g. <name>.lst gives <name>.lsp and so on;
						// File.Delete does not throw when such a file is absent.
						File.Delete(Path.ChangeExtension(template, ".~lst"));
						File.Delete(Path.ChangeExtension(template, ".lsp"));
						File.Delete(Path.ChangeExtension(template, ".lsv"));
						File.Delete(Path.ChangeExtension(template, ".ll"));
					}
				}
				else
				{
					// A missing template is logged with a timestamp and then reported in a dialog;
					// the designer is not opened.
					ErrorHandler.WriteError(String.Format("{0}\tCannot print report, template file not found: {1}", DateTime.Now, template));
					ErrorHandler.Show(String.Format("Cannot find the template file: {0}", template), "Cannot Print Report", null);
				}
			}
		}

		public override ReportMap GetReportMap(DateTime ReportDate, DateTime PrintDate)
		{
			// The map is created even when ReportSource is null. In that case it is returned with
			// no template path and no variables.
			ReportMap map = new ReportMap(ReportName);

			if (ReportSource != null)
			{
				//If ReportDate equals default(DateTime) change it to the first day of this month, otherwise use the first day of its month.
				//PrintDate is either default(DateTime), meaning today, or given by the user.
				ReportDate = ReportDate == default(DateTime) ? DateTimeEx.FirstOfMonth(DateTime.Today) : DateTimeEx.FirstOfMonth(ReportDate);
				// Unlike ReportDate, a given PrintDate is used as is and is not moved to the start
				// of a month.
				PrintDate = PrintDate == default(DateTime) ? DateTime.Today : PrintDate;

				// Any failure while building the template path or the variables is only logged.
				// The caller then gets a map that may lack the path or the variables.
				try
				{
					string template = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lst"), GetTemplate());

					map.SetLSTPath(template);
					map.AddVariables(GetVariables(ReportDate, PrintDate));
				}
				catch (Exception ex)
				{
					ErrorHandler.WriteError(string.Format("Error in rpt3320DMR::GetReportMap() - {0}", ex.ToString()));
				}
			}

			return map;
		}

		private bool Show_frmChemicalData()
		{
			bool result = false;

			using (frmChemicalData verifyForm = new frmChemicalData())
			{
				verifyForm.ChlorineLbs = XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/Reporting/ChlorineLbs");
				verifyForm.ChlorineDays = XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/Reporting/ChlorineDays");
				verifyForm.LimeLbs = XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/Reporting/LimeLbs");
				verifyForm.LimeDays = XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/Reporting/LimeDays");
				verifyForm.AlumLbs = XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/Reporting/AlumLbs");
				verifyForm.AlumDays = XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/Reporting/AlumDays");
				verifyForm.ChemicalCost = XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/Reporting/ChemicalCost");
				verifyForm.PowerCost = XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/Reporting/PowerCost");

				string temp = XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/Reporting/CreditAchieved");
				verifyForm.CreditAchieved = string.Compare(temp, "1", true) == 0;

				temp = XmlNodeEx.SelectNodeTextOrReportError(ReportSource, "CyvaRix/Data/Reporting/Offline");
				verifyForm.WasOffline = string.Compare(temp, "1", true) == 0;

				if (verifyForm.ShowDialog() == DialogResult.OK)
				{
					ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/ChlorineLbs").InnerText = verifyForm.ChlorineLbs;
					ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/ChlorineDays").InnerText = verifyForm.ChlorineDays;
					ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/LimeLbs").InnerText = verifyForm.LimeLbs;
					ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/LimeDays").InnerText = verifyForm.LimeDays;
					ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/AlumLbs").InnerText = verifyForm.AlumLbs;
					ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/AlumDays").InnerText = verifyForm.AlumDays;
					ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/ChemicalCost").InnerText = verifyForm.ChemicalCost;
					ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/PowerCost").InnerText = verifyForm.PowerCost;
					ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/CreditAchieved").InnerText = verifyForm.CreditAchieved ? "1" : "0";
					ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/Offline").InnerText = verifyForm.WasOffline ? "1" : "0";
					SaveReportSource();
					result = true;
				}
			}

			return result;
		}

		public override LLDataItemCollection GetVariables(DateTime ReportDate, DateTime PrintDate)
		{
			// Builds the full variable set for one report month from ReportSource. Every variable
			// name below is added on every path, with an empty string when no value can be
			// computed, so the template always sees the same fields.
			LLDataItemCollection result = new LLDataItemCollection(LLDataItemCollectionType.Variables);

			// ToYYYYMMDDHHMM returns year, month, day, hour and minute digits. The first eight
			// characters keep only the date, matching the Date_Yyyymmdd field type.
			result.Add(new LLDataItem("ReportDate", DateTimeEx.ToYYYYMMDDHHMM(ReportDate).Substring(0, 8), LlFieldType.Date_Yyyymmdd));
			result.Add(new LLDataItem("PrintDate", DateTimeEx.ToYYYYMMDDHHMM(PrintDate).Substring(0, 8), LlFieldType.Date_Yyyymmdd));

			// Each lookup dereferences SelectSingleNode directly. The source must therefore
			// contain every node that GetNewReportSource creates, or a NullReferenceException ends
			// the whole method.
			result.Add(new LLDataItem("SystemName", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/SystemName").InnerText));
			result.Add(new LLDataItem("WSSN", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/WSSN").InnerText));
			result.Add(new LLDataItem("County", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/County").InnerText));
			result.Add(new LLDataItem("Operator", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Operator").InnerText));
			result.Add(new LLDataItem("Class", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Class").InnerText));
			result.Add(new LLDataItem("Title", ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/Title").InnerText));

			result.Add(new LLDataItem("Capacity", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/Capacity").InnerText));
			result.Add(new LLDataItem("ChlorineLbs", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/ChlorineLbs").InnerText));
			result.Add(new LLDataItem("ChlorineDays", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/ChlorineDays").InnerText));
			result.Add(new LLDataItem("LimeLbs", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/LimeLbs").InnerText));
			result.Add(new LLDataItem("LimeDays", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/LimeDays").InnerText));
			result.Add(new LLDataItem("AlumLbs", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/AlumLbs").InnerText));
			result.Add(new LLDataItem("AlumDays", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/AlumDays").InnerText));
			result.Add(new LLDataItem("ChemicalCost", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/ChemicalCost").InnerText));
			result.Add(new LLDataItem("PowerCost", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/PowerCost").InnerText));
			// The stored "1" or "0" text is passed through with Boolean field type; note that the
			// Offline node feeds a variable named WasOffline.
			result.Add(new LLDataItem("CreditAchieved", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/CreditAchieved").InnerText, LlFieldType.Boolean));
			result.Add(new LLDataItem("WasOffline", ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/Offline").InnerText, LlFieldType.Boolean));

			// One method value, derived from the stored LessThanType text, is passed into every
			// formula context below, so all statistics share the same setting.
			TypedData.GenericMethod theMethod = ReportHelpers.GetGenericMethod(ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/LessThanType").InnerText);

			//Treatment
			string facilityName = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/TreatmentFacName").InnerText;
			string locationName = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/TreatmentLocName").InnerText;
			string parameterName = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/TreatmentParName").InnerText;

			// Each block follows the same pattern. It reads a facility, location and parameter
			// triple, checks it with dataLP.IsValidLP, and evaluates a formula in a context tied
			// to that triple and ReportDate. It then sets the precision and adds the text, falling
			// back to an empty string.
			if (dataLP.IsValidLP(facilityName, locationName, parameterName))
			{
				dataFormula.Context formulaContext = new dataFormula.Context(facilityName, locationName, parameterName, ReportDate, theMethod);
				// A null result from dataFormula.GetValue becomes an empty TreatMax rather than an
				// error.
				TypedData maxVal = dataFormula.GetValue("m_max(lp(~,~),0,0,0,0)", formulaContext, true, false);
				if (maxVal != null)
				{
					// Precision is set on the returned value before it is turned into text: three
					// decimals for TreatMax, two for the filter run, head loss and wash water
					// averages, and one for both filter rate values.
					maxVal.DecimalPlaces = 3;
					result.Add(new LLDataItem("TreatMax", maxVal.ToString()));
				}
				else
				{
					result.Add(new LLDataItem("TreatMax", ""));
				}
			}
			else
			{
				result.Add(new LLDataItem("TreatMax", ""));
			}

			//FilterRun
			facilityName = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/FilterRunFacName").InnerText;
			locationName = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/FilterRunLocName").InnerText;
			parameterName = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/FilterRunParName").InnerText;

			if (dataLP.IsValidLP(facilityName, locationName, parameterName))
			{
				// The filter run, head loss and wash water blocks differ only in the nodes they
				// read and the variable they fill; all three use the m_avg formula with two
				// decimals.
				dataFormula.Context formulaContext = new dataFormula.Context(facilityName, locationName, parameterName, ReportDate, theMethod);
				TypedData avgVal = dataFormula.GetValue("m_avg(lp(~,~),0,0,0,0)", formulaContext, true, false);
				if (avgVal != null)
				{
					avgVal.DecimalPlaces = 2;
					result.Add(new LLDataItem("FRunAvg", avgVal.ToString()));
				}
				else
				{
					result.Add(new LLDataItem("FRunAvg", ""));
				}
			}
			else
			{
				result.Add(new LLDataItem("FRunAvg", ""));
			}

			//HeadLoss
			facilityName = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/HeadLossFacName").InnerText;
			locationName = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/HeadLossLocName").InnerText;
			parameterName = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/HeadLossParName").InnerText;

			if (dataLP.IsValidLP(facilityName, locationName, parameterName))
			{
				dataFormula.Context formulaContext = new dataFormula.Context(facilityName, locationName, parameterName, ReportDate, theMethod);
				TypedData avgVal = dataFormula.GetValue("m_avg(lp(~,~),0,0,0,0)", formulaContext, true, false);
				if (avgVal != null)
				{
					avgVal.DecimalPlaces = 2;
					result.Add(new LLDataItem("HeadAvg", avgVal.ToString()));
				}
				else
				{
					result.Add(new LLDataItem("HeadAvg", ""));
				}
			}
			else
			{
				result.Add(new LLDataItem("HeadAvg", ""));
			}

			//FilterRate
			facilityName = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/FilterRateFacName").InnerText;
			locationName = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/FilterRateLocName").InnerText;
			parameterName = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/FilterRateParName").InnerText;

			if (dataLP.IsValidLP(facilityName, locationName, parameterName))
			{
				dataFormula.Context formulaContext = new dataFormula.Context(facilityName, locationName, parameterName, ReportDate, theMethod);
				// This one context serves both the average and the maximum, so FRateAvg and
				// FRateMax always come from the same data point and month.
				TypedData avgVal = dataFormula.GetValue("m_avg(lp(~,~),0,0,0,0)", formulaContext, true, false);
				if (avgVal != null)
				{
					avgVal.DecimalPlaces = 1;
					result.Add(new LLDataItem("FRateAvg", avgVal.ToString()));
				}
				else
				{
					result.Add(new LLDataItem("FRateAvg", ""));
				}

				TypedData maxVal = dataFormula.GetValue("m_max(lp(~,~),0,0,0,0)", formulaContext, true, false);
				if (maxVal != null)
				{
					maxVal.DecimalPlaces = 1;
					result.Add(new LLDataItem("FRateMax", maxVal.ToString()));
				}
				else
				{
					result.Add(new LLDataItem("FRateMax", ""));
				}
			}
			else
			{
				// Both filter-rate variables are added as empty, which keeps the set of variable
				// names the same as on the valid path.
				result.Add(new LLDataItem("FRateAvg", ""));
				result.Add(new LLDataItem("FRateMax", ""));
			}

			//WashWater
			facilityName = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/WashWaterFacName").InnerText;
			locationName = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/WashWaterLocName").InnerText;
			parameterName = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/WashWaterParName").InnerText;

			if (dataLP.IsValidLP(facilityName, locationName, parameterName))
			{
				dataFormula.Context formulaContext = new dataFormula.Context(facilityName, locationName, parameterName, ReportDate, theMethod);
				TypedData avgVal = dataFormula.GetValue("m_avg(lp(~,~),0,0,0,0)", formulaContext, true, false);
				if (avgVal != null)
				{
					avgVal.DecimalPlaces = 2;
					result.Add(new LLDataItem("WashAvg", avgVal.ToString()));
				}
				else
				{
					result.Add(new LLDataItem("WashAvg", ""));
				}
			}
			else
			{
				result.Add(new LLDataItem("WashAvg", ""));
			}

			//Turbidity
			facilityName = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/TurbidityFacName").InnerText;
			locationName = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/TurbidityLocName").InnerText;
			parameterName = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/TurbidityParName").InnerText;

			if (dataLP.IsValidLP(facilityName, locationName, parameterName))
			{
				dataFormula.Context formulaContext = new dataFormula.Context(facilityName, locationName, parameterName, ReportDate, theMethod);
				// The v_max result is kept as exceeds and also feeds TurbPerc below, so TurbEx and
				// TurbPerc come from the same count.
				TypedData exceeds = dataFormula.GetValue("v_max(lp(~,~),0,0,0,0,.5)", formulaContext, true, false);
				if (exceeds != null)
				{
					exceeds.DecimalPlaces = 0;
					result.Add(new LLDataItem("TurbEx", exceeds.ToString()));
				}
				else
				{
					result.Add(new LLDataItem("TurbEx", ""));
				}

				// The m_count result is the sample total used as the divisor for TurbPerc.
				TypedData samples = dataFormula.GetValue("m_count(lp(~,~),0)", formulaContext, true, false);
				if (samples != null)
				{
					samples.DecimalPlaces = 0;
					result.Add(new LLDataItem("TurbNum", samples.ToString()));
				}
				else
				{
					result.Add(new LLDataItem("TurbNum", ""));
				}

				// Zero exceedances give an empty TurbPerc rather than "0", and zero samples never
				// reach the division. Example: exceeds 3 and samples 90 gives 3 / 90 * 100 = 3.33
				// with two decimals.
				if (exceeds > 0 && samples > 0)
				{
					TypedData percent = (exceeds / samples) * 100;
					percent.DecimalPlaces = 2;
					result.Add(new LLDataItem("TurbPerc", percent.ToString()));
				}
				else
				{
					result.Add(new LLDataItem("TurbPerc", ""));
				}
			}
			else
			{
				// All three turbidity variables are added as empty when the triple is not valid.
				result.Add(new LLDataItem("TurbEx", ""));
				result.Add(new LLDataItem("TurbNum", ""));
				result.Add(new LLDataItem("TurbPerc", ""));
			}

			//Disinfection
			facilityName = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/DisinfectionFacName").InnerText;
			locationName = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/DisinfectionLocName").InnerText;
			parameterName = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/DisinfectionParName").InnerText;

			if (dataLP.IsValidLP(facilityName, locationName, parameterName))
			{
				dataFormula.Context formulaContext = new dataFormula.Context(facilityName, locationName, parameterName, ReportDate, theMethod);
				// Only the v_min result decides the residual answer here, and the value itself is
				// not passed to the template.
				TypedData minVal = dataFormula.GetValue("v_min(lp(~,~),0,0,0,0,.2)", formulaContext, true, false);
				if (minVal != null)
				{
					// "yes" needs a numeric value above zero. A zero, a negative or a non-numeric
					// result gives "no", while a null result or an invalid triple gives an empty
					// string.
					if (minVal.IsNumeric() && minVal.Value > 0)
					{
						result.Add(new LLDataItem("DisinfectantResidual", "yes"));
					}
					else
					{
						result.Add(new LLDataItem("DisinfectantResidual", "no"));
					}
				}
				else
				{
					result.Add(new LLDataItem("DisinfectantResidual", ""));
				}
			}
			else
			{
				result.Add(new LLDataItem("DisinfectantResidual", ""));
			}

			return result;
		}

		public override List<Form> GetVerifyForms(ReportMap Map)
		{
			// The one verify form is built from the same ReportMap the caller passes in;
			// VerifyFormsCount reports this single form.
			return new List<Form>() { new frmChemicalData(Map) };
		}

		public override bool ConvertReport(string FacName, RptSrcRecColl OldReportSource)
		{
			// Never changes, so the method always returns true.
			bool keepOldXML = true;

			// The page-layout settings are copied only when a GeneralProperties node exists under
			// Data. Each field is copied only when both the target node and the old record name
			// exist; otherwise the current value stays.
			XmlNode dataNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");

			if (dataNode != null)
			{
				//General Properties
				XmlNode node = dataNode.SelectSingleNode("LessThanType");
				if (node != null && OldReportSource.ContainsName("_LTType"))
				{
					// The old record's Value replaces the node text as is, with no parsing or
					// checks.
					node.InnerText = OldReportSource.GetRecByName("_LTType").Value;
				}
				node = dataNode.SelectSingleNode("PageSizePercent");
				if (node != null && OldReportSource.ContainsName("tPercent"))
				{
					node.InnerText = OldReportSource.GetRecByName("tPercent").Value;
				}
				node = dataNode.SelectSingleNode("PageXOffset");
				if (node != null && OldReportSource.ContainsName("tOffsetX"))
				{
					node.InnerText = OldReportSource.GetRecByName("tOffsetX").Value;
				}
				node = dataNode.SelectSingleNode("PageYOffset");
				if (node != null && OldReportSource.ContainsName("tOffsetY"))
				{
					node.InnerText = OldReportSource.GetRecByName("tOffsetY").Value;
				}
			}

			dataNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");

			if (dataNode != null)
			{
				XmlNode node = dataNode.SelectSingleNode("SystemName");
				if (node != null && OldReportSource.ContainsName("tSystem"))
				{
					node.InnerText = OldReportSource.GetRecByName("tSystem").Value;
				}
				node = dataNode.SelectSingleNode("WSSN");
				if (node != null && OldReportSource.ContainsName("tWSSN"))
				{
					node.InnerText = OldReportSource.GetRecByName("tWSSN").Value;
				}
				node = dataNode.SelectSingleNode("County");
				if (node != null && OldReportSource.ContainsName("tCounty"))
				{
					node.InnerText = OldReportSource.GetRecByName("tCounty").Value;
				}
				node = dataNode.SelectSingleNode("Operator");
				if (node != null && OldReportSource.ContainsName("tOperator"))
				{
					node.InnerText = OldReportSource.GetRecByName("tOperator").Value;
				}
				node = dataNode.SelectSingleNode("Class");
				if (node != null && OldReportSource.ContainsName("tClass"))
				{
					node.InnerText = OldReportSource.GetRecByName("tClass").Value;
				}
				node = dataNode.SelectSingleNode("Title");
				if (node != null && OldReportSource.ContainsName("tTitle"))
				{
					node.InnerText = OldReportSource.GetRecByName("tTitle").Value;
				}
			}

			dataNode = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");

			if (dataNode != null)
			{
				XmlNode node = dataNode.SelectSingleNode("Capacity");
				if (node != null && OldReportSource.ContainsName("tCapacity"))
				{
					node.InnerText = OldReportSource.GetRecByName("tCapacity").Value;
				}
				node = dataNode.SelectSingleNode("TreatmentFacName");
				// Each facility node is set to the FacName argument, not to an old record. It is
				// only set when the old source has the matching parameter record (here _TreatPar),
				// so the facility and parameter names are filled together.
				if (node != null && OldReportSource.ContainsName("_TreatPar"))
				{
					node.InnerText = FacName;
				}
				node = dataNode.SelectSingleNode("TreatmentLocName");
				// Location names come from the matching old location record. A location can
				// therefore be filled while the facility and parameter stay unchanged, if only the
				// location record exists.
				if (node != null && OldReportSource.ContainsName("_TreatLoc"))
				{
					node.InnerText = OldReportSource.GetRecByName("_TreatLoc").Value;
				}
				node = dataNode.SelectSingleNode("TreatmentParName");
				if (node != null && OldReportSource.ContainsName("_TreatPar"))
				{
					node.InnerText = OldReportSource.GetRecByName("_TreatPar").Value;
				}
				node = dataNode.SelectSingleNode("FilterRunFacName");
				if (node != null && OldReportSource.ContainsName("_FRunPar"))
				{
					node.InnerText = FacName;
				}
				node = dataNode.SelectSingleNode("FilterRunLocName");
				if (node != null && OldReportSource.ContainsName("_FRunLoc"))
				{
					node.InnerText = OldReportSource.GetRecByName("_FRunLoc").Value;
				}
				node = dataNode.SelectSingleNode("FilterRunParName");
				if (node != null && OldReportSource.ContainsName("_FRunPar"))
				{
					node.InnerText = OldReportSource.GetRecByName("_FRunPar").Value;
				}
				node = dataNode.SelectSingleNode("HeadLossFacName");
				if (node != null && OldReportSource.ContainsName("_HeadPar"))
				{
					node.InnerText = FacName;
				}
				node = dataNode.SelectSingleNode("HeadLossLocName");
				if (node != null && OldReportSource.ContainsName("_HeadLoc"))
				{
					node.InnerText = OldReportSource.GetRecByName("_HeadLoc").Value;
				}
				node = dataNode.SelectSingleNode("HeadLossParName");
				if (node != null && OldReportSource.ContainsName("_HeadPar"))
				{
					node.InnerText = OldReportSource.GetRecByName("_HeadPar").Value;
				}
				node = dataNode.SelectSingleNode("FilterRateFacName");
				if (node != null && OldReportSource.ContainsName("_FRatePar"))
				{
					node.InnerText = FacName;
				}
				node = dataNode.SelectSingleNode("FilterRateLocName");
				if (node != null && OldReportSource.ContainsName("_FRateLoc"))
				{
					node.InnerText = OldReportSource.GetRecByName("_FRateLoc").Value;
				}
				node = dataNode.SelectSingleNode("FilterRateParName");
				if (node != null && OldReportSource.ContainsName("_FRatePar"))
				{
					node.InnerText = OldReportSource.GetRecByName("_FRatePar").Value;
				}
				node = dataNode.SelectSingleNode("WashWaterFacName");
				if (node != null && OldReportSource.ContainsName("_WashPar"))
				{
					node.InnerText = FacName;
				}
				node = dataNode.SelectSingleNode("WashWaterLocName");
				if (node != null && OldReportSource.ContainsName("_WashLoc"))
				{
					node.InnerText = OldReportSource.GetRecByName("_WashLoc").Value;
				}
				node = dataNode.SelectSingleNode("WashWaterParName");
				if (node != null && OldReportSource.ContainsName("_WashPar"))
				{
					node.InnerText = OldReportSource.GetRecByName("_WashPar").Value;
				}
				node = dataNode.SelectSingleNode("TurbidityFacName");
				if (node != null && OldReportSource.ContainsName("_TurbPar"))
				{
					node.InnerText = FacName;
				}
				node = dataNode.SelectSingleNode("TurbidityLocName");
				if (node != null && OldReportSource.ContainsName("_TurbLoc"))
				{
					node.InnerText = OldReportSource.GetRecByName("_TurbLoc").Value;
				}
				node = dataNode.SelectSingleNode("TurbidityParName");
				if (node != null && OldReportSource.ContainsName("_TurbPar"))
				{
					node.InnerText = OldReportSource.GetRecByName("_TurbPar").Value;
				}
				node = dataNode.SelectSingleNode("DisinfectionFacName");
				if (node != null && OldReportSource.ContainsName("_DisResPar"))
				{
					node.InnerText = FacName;
				}
				node = dataNode.SelectSingleNode("DisinfectionLocName");
				if (node != null && OldReportSource.ContainsName("_DisResLoc"))
				{
					node.InnerText = OldReportSource.GetRecByName("_DisResLoc").Value;
				}
				node = dataNode.SelectSingleNode("DisinfectionParName");
				if (node != null && OldReportSource.ContainsName("_DisResPar"))
				{
					node.InnerText = OldReportSource.GetRecByName("_DisResPar").Value;
				}
				node = dataNode.SelectSingleNode("ChlorineLbs");
				// Chemical amounts, days and costs are copied as raw text. GetVariables later
				// passes them through unchanged.
				if (node != null && OldReportSource.ContainsName("tClLbs"))
				{
					node.InnerText = OldReportSource.GetRecByName("tClLbs").Value;
				}
				node = dataNode.SelectSingleNode("ChlorineDays");
				if (node != null && OldReportSource.ContainsName("tClDays"))
				{
					node.InnerText = OldReportSource.GetRecByName("tClDays").Value;
				}
				node = dataNode.SelectSingleNode("LimeLbs");
				if (node != null && OldReportSource.ContainsName("tLimeLbs"))
				{
					node.InnerText = OldReportSource.GetRecByName("tLimeLbs").Value;
				}
				node = dataNode.SelectSingleNode("LimeDays");
				if (node != null && OldReportSource.ContainsName("tLimeDays"))
				{
					node.InnerText = OldReportSource.GetRecByName("tLimeDays").Value;
				}
				node = dataNode.SelectSingleNode("AlumLbs");
				if (node != null && OldReportSource.ContainsName("tAlumLbs"))
				{
					node.InnerText = OldReportSource.GetRecByName("tAlumLbs").Value;
				}
				node = dataNode.SelectSingleNode("AlumDays");
				if (node != null && OldReportSource.ContainsName("tAlumDays"))
				{
					node.InnerText = OldReportSource.GetRecByName("tAlumDays").Value;
				}
				node = dataNode.SelectSingleNode("ChemicalCost");
				if (node != null && OldReportSource.ContainsName("tChemCost"))
				{
					node.InnerText = OldReportSource.GetRecByName("tChemCost").Value;
				}
				node = dataNode.SelectSingleNode("PowerCost");
				if (node != null && OldReportSource.ContainsName("tPwrCost"))
				{
					node.InnerText = OldReportSource.GetRecByName("tPwrCost").Value;
				}
				node = dataNode.SelectSingleNode("CreditAchieved");
				if (node != null && OldReportSource.ContainsName("nYes1"))
				{
					// The nYes1 and nYes2 values are copied verbatim into CreditAchieved and
					// Offline. GetVariables then sends whatever text they hold as Boolean fields.
					node.InnerText = OldReportSource.GetRecByName("nYes1").Value;
				}
				node = dataNode.SelectSingleNode("Offline");
				if (node != null && OldReportSource.ContainsName("nYes2"))
				{
					node.InnerText = OldReportSource.GetRecByName("nYes2").Value;
				}
			}

			return keepOldXML;
		}
	}
}
