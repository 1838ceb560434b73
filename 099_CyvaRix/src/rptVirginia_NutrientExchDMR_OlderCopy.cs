/*
 * Backs a nutrient exchange DMR report. ValidateRecord and ValidateASingleRecord check that a
 * facility, location and parameter can be reported, CreateListLabelProject points a List & Label
 * project at its layout file, and QLTypes supplies the QL choices shown by frmRowSetup. Validation
 * fails early when the UT_WASTELOAD_BASIC ASCEND item is unavailable, when auxiliary data has
 * errors, when a non-municipal facility's location is not site type E, or when no monthly DMR data
 * is collected. Past those checks it builds, formats and parses three Ascend XML sets for each raw
 * measurement point, logging any failure without changing the result. RunReportDialog only repeats
 * the ASCEND check and returns 0.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Collections;
using Op10;
using combit.ListLabel20;
using ZendeLia;
using System.Linq;

namespace CyvaRix
{
	public class rptVirginia_NutrientExchDMR : baseItemReport
	{
        /// <summary>
        /// The order matters because frmRowSetup stores the combo index: 0 means the non-QL choice
        /// and 1 the half-QL treatment, so reordering would change the meaning of saved rows.
        /// </summary>
        public static readonly string[] QLTypes = {"Non-QL Parameter",
											"Treat <QL as Half QL"};

		/// <summary>
		/// Static constructor.
		/// </summary>
		static rptVirginia_NutrientExchDMR()
		{
		}

		public rptVirginia_NutrientExchDMR(ZendeLiaStaticMethodInterface parent, Global globalRef, DatasetInterface dwDB, ZendeLia.StatusBox statusBox)
			:base(parent, globalRef, dwDB, statusBox)
		{
			SetupVariables();
		}

		private void SetupVariables()
		{
		}

		#region rptNutrientExchDMRXxx

		/// <summary>
		/// Uses only the first entry of auxDataInfo; a measurement point list with no entries is
		/// passed on as null.
		/// </summary>
		public static bool ValidateRecord(string facility, string location, string parameter, Global globalRef, ref AuxDataInfo auxDataInfo, out XmlNodeList EffData, out XmlNodeList RawData, ref UserInfo userInfo)
		{
			EffData = null;
			RawData = null;

			ReportMPs MPlist = new ReportMPs(globalRef, userInfo);
			if ((MPlist == null) || (MPlist.Count <= 0))
				MPlist = null;

			AuxDataInfo firstAuxData = auxDataInfo[0];
			return ValidateASingleRecord(facility, location, parameter, globalRef, ref MPlist, ref firstAuxData, out EffData, out RawData, ref userInfo);
    }

		public static bool ValidateASingleRecord(string facility, string location, string parameter, Global globalRef, ref ReportMPs mpList, ref AuxDataInfo auxDataInfo, out XmlNodeList EffData, out XmlNodeList RawData, ref UserInfo userInfo)
		{
			// Both out parameters are set to null here and are not reassigned on any path, so
			// callers always receive null.
			EffData = null;
			RawData = null;

		// The ASCEND item check comes first; when the item is unavailable, an error is reported
		// through the message file and nothing else is read.
		if ( !VToolsAscend.CheckASCENDUserItemAvailable(VToolsAscend.UT_WASTELOAD_BASIC, globalRef, ref userInfo) )
			{
			  VToolsAscend.ASCENDErrorNotAvailable(VToolsAscend.UT_WASTELOAD_BASIC, globalRef.MsgFile, VToolsAscend.ASCENDReport_Rollups);
				return false;
			}

			// Auxiliary data is checked only when it is non-null, and a true result from
			// ShowAuxDataErrors ends validation.
			if ((auxDataInfo != null) && VToolsAscend.ShowAuxDataErrors(VToolsAscend.UT_WASTELOAD_BASIC, globalRef, ref auxDataInfo, ref userInfo))
				return false;

			bool valid = true;

			string facilityType = "";
			int septicSystemCount = 0;

			FacKey facKey = new FacKey(globalRef, facility, userInfo);
			// If no facility record is found, facilityType stays empty and septicSystemCount stays
			// 0.
			facKey.SelectRecords(FacKey.siFacName, null);

			if (facKey.MoveFirst())
			{
				facilityType = facKey.FacType;
				septicSystemCount = facKey.FacSepticFields;
			}

			LocationKey locKey = new LocationKey(globalRef, facility, location, userInfo);
			locKey.SelectRecords(LocationKey.siLocName, null);

			string siteType = "";

			if (locKey.MoveFirst())
				siteType = locKey.LocSiteType;

			// This is an exact, case-sensitive match. Any other type, including the empty string
			// from a missing facility, requires the location's site type to be "E". A missing
			// location leaves siteType empty and so fails the check.
			if (facilityType != "Municipal Wastewater/Sewage")
			{
				if (siteType != "E")
				{
					// The failure is reported twice: to the message file, and as two entries in a
					// MessageLog mailed under the facility's user number.
					globalRef.MsgFile.GenerateMessage("rptVirginia_NutrientExchDMR: the Facility:Location specified is not a valid Outfall (Land Application)",LF.ZendeliaMsg.MTYPE_ERROR);

					MessageLog log = new MessageLog( globalRef );
					log.AddMessage( MessageType.ERROR,  facKey.UserNum, "rptVirginia_NutrientExchDMR: the Facility:Location specified is not a valid Outfall (Land Application)", MessageDesignation.NOTYPE );	
					log.AddMessage( MessageType.ERROR,  facKey.UserNum, "The error resulted when running report: rptVirginia_NutrientExchDMR", MessageDesignation.NOTYPE );	
					log.MailLog( MessageDesignation.NUTRIENTEXCHDMR, globalRef, facKey.UserNum );

					return false;
				}
			}

			DMRSubmission theDMR = new DMRSubmission(globalRef, userInfo);

			Hashtable facilities = null;
			// With a facility name, its key goes into a one-entry table for the collection call;
			// otherwise null is passed.
			if ((facility != null) && (facility != ""))
			{
				facilities = new Hashtable();
				facilities.Add(facKey, null);
			}

			theDMR.QuerySettings.ParName = parameter;

			// Collects data of the named type for the parameter set in QuerySettings just above; a
			// count of zero or less is treated as failure.
			int records = theDMR.CollectDMRbyTypeName(DMRSubmission.TABLE_BasedTables, "VA Monthly Data Reporting", ref facilities, false, false, false);

			if (records <= 0)
			{
				globalRef.MsgFile.GenerateMessage("rptVirginia_NutrientExchDMR: unable to collect DMR data... no DMRRawData found.",LF.ZendeliaMsg.MTYPE_ERROR);

				MessageLog log = new MessageLog( globalRef );
				log.AddMessage( MessageType.ERROR,  facKey.UserNum, "rptVirginia_NutrientExchDMR: unable to collect DMR data... no DMRRawData found.", MessageDesignation.NOTYPE );	
				log.AddMessage( MessageType.ERROR,  facKey.UserNum, "The error resulted when running report: rptVirginia_NutrientExchDMR", MessageDesignation.NOTYPE );	
				log.MailLog( MessageDesignation.NUTRIENTEXCHDMR, globalRef, facKey.UserNum );

				return false;

      }

 			// Summarizing runs once, before the loop walks FacilityList and then its locations,
 			// parameters and raw MP keys.
 			theDMR.SummarizeDMRData();

			int unitRawMPid = -1;

			// The two dataset builders and the flow builder are created once, and their queries
			// are reused for every raw MP.
			AscendDataSet Xml_LocBasic = new AscendDataSet(globalRef, userInfo);
			Xml_LocBasic.BuildQuery(AscendDataSet.ASC_LOCBASIC);
      AscendDataSet Xml_LocSpecLoads = new AscendDataSet(globalRef, userInfo);
      Xml_LocSpecLoads.BuildQuery(AscendDataSet.ASC_LOCSPECLOADS);

      AscendDataXml theFlowXml = new AscendDataXml(globalRef, userInfo);

			foreach (FacKey fKey in theDMR.FacilityList)
			{
				LocationKeyList locList = theDMR.FacilityLocations(fKey);

				// A null list at any level skips that branch rather than failing validation.
				if (locList == null)
					continue;

				foreach (LocationKey locKey1 in locList)
				{
					Hashtable locParameter = theDMR.LocationParameters(locKey1);

					if (locParameter == null)
						continue;

					foreach (ParKey parKey in locParameter.Keys)
					{
						ArrayList rawmpids = theDMR.RawMPIDs(fKey, locKey1, parKey);

						if (rawmpids == null)
							continue;

						foreach (UnitRawMPKey unitRawMPkey in rawmpids)
						{
							unitRawMPid = unitRawMPkey.RawMPID;

							globalRef.MsgFile.GenerateMessage("rptVirginia_NutrientExchDMR: Processing UnitRawMPID = " + unitRawMPid + ".", LF.ZendeliaMsg.MTYPE_STATUSLOG);

							AscendDataSettings Xml_Settings = new AscendDataSettings(globalRef, userInfo);
							// Each raw MP is queried for its own month only, because the start and
							// end dates are both the key's Month.
							Xml_Settings.fromDate = unitRawMPkey.Month;
							Xml_Settings.toDate = unitRawMPkey.Month;
							Xml_Settings.numAvgStatDays = "2";

              XmlNode locBasic = null;
              XmlNode locSpecLoads = null;

              // Each dataset goes through the same chain: BuildXML, FormatAscendXML with the
              // dataset's tag, studyList parsing, BuildXMLData, then selection of the first
              // AscendData/RECORD. A null at any stage is logged and processing moves on.
              XmlDocument myXmlDocLocBasic = Xml_LocBasic.BuildXML(globalRef, userInfo, unitRawMPid, unitRawMPkey, ref mpList, ref Xml_Settings);

							if ( myXmlDocLocBasic != null )
							{
								myXmlDocLocBasic = Xml_LocBasic.FormatAscendXML(globalRef, "ASC_LOCBASIC", myXmlDocLocBasic);

								if ( myXmlDocLocBasic == null )
									globalRef.MsgFile.GenerateMessage( "rptVirginia_NutrientExchDMR: Cannot format ASC_LOCBASIC XML Document: " + Xml_LocBasic.ErrorText, LF.ZendeliaMsg.MTYPE_ERROR );
								else
								{
									studyList myLocBasicStudyList = new studyList( userInfo, globalRef );
									myLocBasicStudyList.InitList();

									if ( myLocBasicStudyList.ParseXMLData( myXmlDocLocBasic ) )
									{
										XmlDocument myLocBasicData = myLocBasicStudyList.BuildXMLData();

										locBasic = myLocBasicData.SelectSingleNode("AscendData/RECORD");

										// An empty result is logged with the ASCEND data message
										// type rather than as an error.
										if ( locBasic == null )
											globalRef.MsgFile.GenerateMessage( "rptVirginia_NutrientExchDMR: ASC_LOCBASIC has no data.", LF.ZendeliaMsg.MTYPE_ASCENDDATA);
									}
								}
							}
							else
								globalRef.MsgFile.GenerateMessage( "rptVirginia_NutrientExchDMR: Null ASC_LOCBASIC XML Document: " + Xml_LocBasic.ErrorText, LF.ZendeliaMsg.MTYPE_ERROR );

              XmlDocument myXmlDocLocSpecLoads = Xml_LocSpecLoads.BuildXML( globalRef, userInfo, unitRawMPid, unitRawMPkey, ref mpList, ref Xml_Settings );

							if ( myXmlDocLocSpecLoads != null )
							{
								myXmlDocLocSpecLoads = Xml_LocSpecLoads.FormatAscendXML(globalRef, "ASC_LOCSPECLOADS", myXmlDocLocSpecLoads);

								if (myXmlDocLocSpecLoads == null)
									globalRef.MsgFile.GenerateMessage( "rptVirginia_NutrientExchDMR: Cannot format ASC_LOCSPECLOADS XML Document: " + Xml_LocSpecLoads.ErrorText, LF.ZendeliaMsg.MTYPE_ERROR );
								else
								{
									studyList myLocSpecLoadsStudyList = new studyList(userInfo, globalRef);
									myLocSpecLoadsStudyList.InitList();

									if ( myLocSpecLoadsStudyList.ParseXMLData(myXmlDocLocSpecLoads) )
									{
										XmlDocument myLocSpecLoadsData = myLocSpecLoadsStudyList.BuildXMLData();

										locSpecLoads = myLocSpecLoadsData.SelectSingleNode("AscendData/RECORD");

										if (locSpecLoads == null)
											globalRef.MsgFile.GenerateMessage("rptVirginia_NutrientExchDMR: ASC_LOCSPECLOADS has no data.",LF.ZendeliaMsg.MTYPE_ASCENDDATA);
									}
								}
							}
							else
								globalRef.MsgFile.GenerateMessage( "rptVirginia_NutrientExchDMR: Null ASC_LOCSPECLOADS XML Document: " + Xml_LocSpecLoads.ErrorText, LF.ZendeliaMsg.MTYPE_ERROR );

							// The file name is unique per MP; for example, ID 42 gives
							// ASC_FLOW_42.XML.
							string FlowXMLname = String.Format("ASC_FLOW_{0}.XML", unitRawMPid);

              XmlDocument myXmlDocDailyFlows = theFlowXml.BuildXML(globalRef, userInfo, unitRawMPid, unitRawMPkey, ref mpList, ref Xml_Settings);

              if ( myXmlDocDailyFlows != null )
              {
                myXmlDocDailyFlows = theFlowXml.FormatAscendXML( globalRef, "ASC_FLOW", myXmlDocDailyFlows );

                 if ( myXmlDocDailyFlows == null )
	                globalRef.MsgFile.GenerateMessage( "rptVirginia_NutrientExchDMR: Cannot format ASC_FLOW XML Document: " + theFlowXml.ErrorText, LF.ZendeliaMsg.MTYPE_ERROR );
                else
                {
									// The flow document is saved before parsing, and a failed save
									// skips the parse.
									if ( !theFlowXml.SaveToFile( globalRef, myXmlDocDailyFlows, FlowXMLname ) )
		                globalRef.MsgFile.GenerateMessage( "rptVirginia_NutrientExchDMR: Cannot saveXML ASC_FLOW XML Document: " + theFlowXml.ErrorText, LF.ZendeliaMsg.MTYPE_ERROR);
                  else
                  {
	                  studyList myStudyList = new studyList( userInfo, globalRef );
	                  myStudyList.InitList();

                    if ( myStudyList.ParseXMLData( myXmlDocDailyFlows ) )
	                  {
		                  XmlDocument myDailyFlowData = myStudyList.BuildXMLData();

		                  if (myDailyFlowData == null)
      		              globalRef.MsgFile.GenerateMessage( "rptVirginia_NutrientExchDMR: ASC_FLOW has no data.", LF.ZendeliaMsg.MTYPE_ERROR );
	                  }
                  }
                }
              }
              else
                globalRef.MsgFile.GenerateMessage( "rptVirginia_NutrientExchDMR: Null ASC_FLOW XML Document: " + theFlowXml.ErrorText, LF.ZendeliaMsg.MTYPE_ERROR );
						}
					}
				}
			}

			// Reaching this line always yields true, since valid is never cleared; the XML
			// failures above appear only in the log.
			return valid;
		}

    public static int CreateListLabelProject(string reportDir, string columnImageName, string rowDescImageName, string rowDescHdrcontImageName, string leftBarcode, LL.Project theProject)
    {
      // The layout is expected under reportDir/Includes and the images under reportDir/Images.
      string includeDir = Path.GetFullPath(Path.Combine(reportDir, "Includes"));


		// If the layout file is missing, the method returns -1 and leaves the project untouched.
		if (File.Exists(Path.Combine(includeDir, "Virginia_NutrientExchDMR.lst")))
		{
			theProject.ProjectFile = Path.Combine(includeDir, "Virginia_NutrientExchDMR.lst");
		
			// Each variable name joins a fixed prefix to the caller's suffix; for example,
			// columnImageName "A" sets ColumnImageA. All four variables receive the Images folder
			// path.
			theProject.Variables["ColumnImage"+columnImageName ].ValueDynamic = Path.Combine(reportDir, "Images");

			theProject.Variables["RowDescImage"+rowDescImageName ].ValueDynamic = Path.Combine(reportDir, "Images");

			theProject.Variables["RowDescHdrContImage"+rowDescHdrcontImageName ].ValueDynamic = Path.Combine(reportDir, "Images");

			theProject.Variables["LeftBarcode"+leftBarcode ].ValueDynamic = Path.Combine(reportDir, "Images");

			return 0;
		}
			
			return -1;
		}
		
		#endregion

		/// <summary>
		/// Returns 0 whether or not the ASCEND item is available; the only difference is the error
		/// that is shown.
		/// </summary>
		public static int RunReportDialog(Global globalRef, DatasetInterface dwDB, ZendeLia.StatusBox statusBox, UserInfo userInfo)
		{
			// Check if the ASCEND module is installed... if not just return.
			if ( !VToolsAscend.CheckASCENDUserItemAvailable( VToolsAscend.UT_WASTELOAD_BASIC, globalRef, ref userInfo ) )
			{
				VToolsAscend.ASCENDErrorNotAvailable(VToolsAscend.UT_WASTELOAD_BASIC, globalRef.MsgFile, VToolsAscend.ASCENDReport_Rollups);
				return 0;
			}

			return 0;
		}
		
	}
}
