namespace ZendeLia.SharedResources.Properties
{
    /// <summary>
    /// Загальний об'єкт ресурсів
    /// </summary>
    public partial class Resources
    {
        /// <summary>
        /// Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Graphing_32x
        {
            get
            {
                object obj = ResourceManager.GetObject("Graphing_32x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static string grd_Address_Main
        {
            get {
                return ResourceManager.GetString("grd_Address_Main", resourceCulture);
            }
        }

        public static string grd_Alpha
        {
            get {
                return ResourceManager.GetString("grd_Alpha", resourceCulture);
            }
        }

        public static string grd_Alpha_AlphaName
        {
            get {
                return ResourceManager.GetString("grd_Alpha_AlphaName", resourceCulture);
            }
        }

        public static string grd_Assembly_Main
        {
            get {
                return ResourceManager.GetString("grd_Assembly_Main", resourceCulture);
            }
        }

        public static string grd_Audit_Main
        {
            get {
                return ResourceManager.GetString("grd_Audit_Main", resourceCulture);
            }
        }

        public static string grd_BioApp
        {
            get {
                return ResourceManager.GetString("grd_BioApp", resourceCulture);
            }
        }

        public static string grd_BioAppLP
        {
            get {
                return ResourceManager.GetString("grd_BioAppLP", resourceCulture);
            }
        }

        public static string grd_BioNutrient
        {
            get {
                return ResourceManager.GetString("grd_BioNutrient", resourceCulture);
            }
        }

        public static string grd_BioNutrient_Cost
        {
            get {
                return ResourceManager.GetString("grd_BioNutrient_Cost", resourceCulture);
            }
        }

        public static string grd_Category_Main
        {
            get {
                return ResourceManager.GetString("grd_Category_Main", resourceCulture);
            }
        }

        public static string grd_Charts
        {
            get {
                return ResourceManager.GetString("grd_Charts", resourceCulture);
            }
        }

        public static string grd_Chemical
        {
            get {
                return ResourceManager.GetString("grd_Chemical", resourceCulture);
            }
        }

        public static string grd_CompWO_DocLibrary
        {
            get {
                return ResourceManager.GetString("grd_CompWO_DocLibrary", resourceCulture);
            }
        }

        public static string grd_CompWO_Equip
        {
            get {
                return ResourceManager.GetString("grd_CompWO_Equip", resourceCulture);
            }
        }

        public static string grd_CompWO_Main
        {
            get {
                return ResourceManager.GetString("grd_CompWO_Main", resourceCulture);
            }
        }

        public static string grd_CompWO_Meters
        {
            get {
                return ResourceManager.GetString("grd_CompWO_Meters", resourceCulture);
            }
        }

        public static string grd_CompWO_Parts
        {
            get {
                return ResourceManager.GetString("grd_CompWO_Parts", resourceCulture);
            }
        }

        public static string grd_CompWO_Reports
        {
            get {
                return ResourceManager.GetString("grd_CompWO_Reports", resourceCulture);
            }
        }

        public static string grd_CompWO_Tasks
        {
            get {
                return ResourceManager.GetString("grd_CompWO_Tasks", resourceCulture);
            }
        }

        public static string grd_CompWO_Vendor
        {
            get {
                return ResourceManager.GetString("grd_CompWO_Vendor", resourceCulture);
            }
        }

        public static string grd_Consumable_Meters
        {
            get {
                return ResourceManager.GetString("grd_Consumable_Meters", resourceCulture);
            }
        }

        public static string grd_Conventional
        {
            get {
                return ResourceManager.GetString("grd_Conventional", resourceCulture);
            }
        }

        public static string grd_DashboardView
        {
            get {
                return ResourceManager.GetString("grd_DashboardView", resourceCulture);
            }
        }

        public static string grd_Data
        {
            get {
                return ResourceManager.GetString("grd_Data", resourceCulture);
            }
        }

        public static string grd_DataNotes
        {
            get {
                return ResourceManager.GetString("grd_DataNotes", resourceCulture);
            }
        }

        public static string grd_DataPortList
        {
            get {
                return ResourceManager.GetString("grd_DataPortList", resourceCulture);
            }
        }

        public static string grd_DataPortPartsImport_Data
        {
            get {
                return ResourceManager.GetString("grd_DataPortPartsImport_Data", resourceCulture);
            }
        }

        public static string grd_DataPortPartsImport_File
        {
            get {
                return ResourceManager.GetString("grd_DataPortPartsImport_File", resourceCulture);
            }
        }

        public static string grd_DataPortSync
        {
            get {
                return ResourceManager.GetString("grd_DataPortSync", resourceCulture);
            }
        }

        public static string grd_DataView
        {
            get {
                return ResourceManager.GetString("grd_DataView", resourceCulture);
            }
        }

        public static string grd_DataViewColumn
        {
            get {
                return ResourceManager.GetString("grd_DataViewColumn", resourceCulture);
            }
        }

        public static string grd_DataViewColumn_Orderable
        {
            get {
                return ResourceManager.GetString("grd_DataViewColumn_Orderable", resourceCulture);
            }
        }

        public static string grd_Db_UserSecurity
        {
            get {
                return ResourceManager.GetString("grd_Db_UserSecurity", resourceCulture);
            }
        }

        public static string grd_Db_UserSecurity_Antero
        {
            get {
                return ResourceManager.GetString("grd_Db_UserSecurity_Antero", resourceCulture);
            }
        }

        public static string grd_DbAntero
        {
            get {
                return ResourceManager.GetString("grd_DbAntero", resourceCulture);
            }
        }

        public static string grd_DbAntero_List
        {
            get {
                return ResourceManager.GetString("grd_DbAntero_List", resourceCulture);
            }
        }

        public static string grd_DbFac
        {
            get {
                return ResourceManager.GetString("grd_DbFac", resourceCulture);
            }
        }

        public static string grd_DbName
        {
            get {
                return ResourceManager.GetString("grd_DbName", resourceCulture);
            }
        }

        public static string grd_DbNameAnyData
        {
            get {
                return ResourceManager.GetString("grd_DbNameAnyData", resourceCulture);
            }
        }

        public static string grd_DbNameData
        {
            get {
                return ResourceManager.GetString("grd_DbNameData", resourceCulture);
            }
        }

        public static string grd_DbTableProperties
        {
            get {
                return ResourceManager.GetString("grd_DbTableProperties", resourceCulture);
            }
        }

        public static string grd_DbTableProperties_DirectoryName
        {
            get {
                return ResourceManager.GetString("grd_DbTableProperties_DirectoryName", resourceCulture);
            }
        }

        public static string grd_DbTableProperties_FileName
        {
            get {
                return ResourceManager.GetString("grd_DbTableProperties_FileName", resourceCulture);
            }
        }

        public static string grd_DbTableProperties_FileSize
        {
            get {
                return ResourceManager.GetString("grd_DbTableProperties_FileSize", resourceCulture);
            }
        }

        public static string grd_DbTableProperties_FileVersion
        {
            get {
                return ResourceManager.GetString("grd_DbTableProperties_FileVersion", resourceCulture);
            }
        }

        public static string grd_DbTableProperties_NumIndexes
        {
            get {
                return ResourceManager.GetString("grd_DbTableProperties_NumIndexes", resourceCulture);
            }
        }

        public static string grd_DbTableProperties_NumRecords
        {
            get {
                return ResourceManager.GetString("grd_DbTableProperties_NumRecords", resourceCulture);
            }
        }

        public static string grd_DbTableProperties_RecordLength
        {
            get {
                return ResourceManager.GetString("grd_DbTableProperties_RecordLength", resourceCulture);
            }
        }

        public static string grd_DbTableProperties_TableName
        {
            get {
                return ResourceManager.GetString("grd_DbTableProperties_TableName", resourceCulture);
            }
        }

        public static string grd_DbTableProperties_Variable
        {
            get {
                return ResourceManager.GetString("grd_DbTableProperties_Variable", resourceCulture);
            }
        }

        public static string grd_DDEAppLinksList
        {
            get {
                return ResourceManager.GetString("grd_DDEAppLinksList", resourceCulture);
            }
        }

        public static string grd_DdeOpcList_Main
        {
            get {
                return ResourceManager.GetString("grd_DdeOpcList_Main", resourceCulture);
            }
        }

        public static string grd_DdeOpcList_Main_fldName
        {
            get {
                return ResourceManager.GetString("grd_DdeOpcList_Main_fldName", resourceCulture);
            }
        }

        public static string grd_Default_Abbreviation
        {
            get {
                return ResourceManager.GetString("grd_Default_Abbreviation", resourceCulture);
            }
        }

        public static string grd_Default_AccFlow1
        {
            get {
                return ResourceManager.GetString("grd_Default_AccFlow1", resourceCulture);
            }
        }

        public static string grd_Default_AccFlow2
        {
            get {
                return ResourceManager.GetString("grd_Default_AccFlow2", resourceCulture);
            }
        }

        public static string grd_Default_AccFlow3
        {
            get {
                return ResourceManager.GetString("grd_Default_AccFlow3", resourceCulture);
            }
        }

        public static string grd_Default_AccFlow4
        {
            get {
                return ResourceManager.GetString("grd_Default_AccFlow4", resourceCulture);
            }
        }

        public static string grd_Default_AccFlow5
        {
            get {
                return ResourceManager.GetString("grd_Default_AccFlow5", resourceCulture);
            }
        }

        public static string grd_Default_AccFlow6
        {
            get {
                return ResourceManager.GetString("grd_Default_AccFlow6", resourceCulture);
            }
        }

        public static string grd_Default_AccLab1
        {
            get {
                return ResourceManager.GetString("grd_Default_AccLab1", resourceCulture);
            }
        }

        public static string grd_Default_AccLab2
        {
            get {
                return ResourceManager.GetString("grd_Default_AccLab2", resourceCulture);
            }
        }

        public static string grd_Default_AccLab3
        {
            get {
                return ResourceManager.GetString("grd_Default_AccLab3", resourceCulture);
            }
        }

        public static string grd_Default_AccLab4
        {
            get {
                return ResourceManager.GetString("grd_Default_AccLab4", resourceCulture);
            }
        }

        public static string grd_Default_AccLab5
        {
            get {
                return ResourceManager.GetString("grd_Default_AccLab5", resourceCulture);
            }
        }

        public static string grd_Default_AccLab6
        {
            get {
                return ResourceManager.GetString("grd_Default_AccLab6", resourceCulture);
            }
        }

        public static string grd_Default_AccLocName1
        {
            get {
                return ResourceManager.GetString("grd_Default_AccLocName1", resourceCulture);
            }
        }

        public static string grd_Default_AccLocName2
        {
            get {
                return ResourceManager.GetString("grd_Default_AccLocName2", resourceCulture);
            }
        }

        public static string grd_Default_AccLocName3
        {
            get {
                return ResourceManager.GetString("grd_Default_AccLocName3", resourceCulture);
            }
        }

        public static string grd_Default_AccLocName4
        {
            get {
                return ResourceManager.GetString("grd_Default_AccLocName4", resourceCulture);
            }
        }

        public static string grd_Default_AccLocName5
        {
            get {
                return ResourceManager.GetString("grd_Default_AccLocName5", resourceCulture);
            }
        }

        public static string grd_Default_AccLocName6
        {
            get {
                return ResourceManager.GetString("grd_Default_AccLocName6", resourceCulture);
            }
        }

        public static string grd_Default_Action
        {
            get {
                return ResourceManager.GetString("grd_Default_Action", resourceCulture);
            }
        }

        public static string grd_Default_ActionDate
        {
            get {
                return ResourceManager.GetString("grd_Default_ActionDate", resourceCulture);
            }
        }

        public static string grd_Default_ActionID
        {
            get {
                return ResourceManager.GetString("grd_Default_ActionID", resourceCulture);
            }
        }

        public static string grd_Default_ActionName
        {
            get {
                return ResourceManager.GetString("grd_Default_ActionName", resourceCulture);
            }
        }

        public static string grd_Default_ActionType
        {
            get {
                return ResourceManager.GetString("grd_Default_ActionType", resourceCulture);
            }
        }

        public static string grd_Default_ActionTypeID
        {
            get {
                return ResourceManager.GetString("grd_Default_ActionTypeID", resourceCulture);
            }
        }

        public static string grd_Default_Active
        {
            get {
                return ResourceManager.GetString("grd_Default_Active", resourceCulture);
            }
        }

        public static string grd_Default_Address
        {
            get {
                return ResourceManager.GetString("grd_Default_Address", resourceCulture);
            }
        }

        public static string grd_Default_Address1
        {
            get {
                return ResourceManager.GetString("grd_Default_Address1", resourceCulture);
            }
        }

        public static string grd_Default_Address2
        {
            get {
                return ResourceManager.GetString("grd_Default_Address2", resourceCulture);
            }
        }

        public static string grd_Default_Address3
        {
            get {
                return ResourceManager.GetString("grd_Default_Address3", resourceCulture);
            }
        }

        public static string grd_Default_Agency
        {
            get {
                return ResourceManager.GetString("grd_Default_Agency", resourceCulture);
            }
        }

        public static string grd_Default_AllowNulls
        {
            get {
                return ResourceManager.GetString("grd_Default_AllowNulls", resourceCulture);
            }
        }

        public static string grd_Default_AnalCompDate
        {
            get {
                return ResourceManager.GetString("grd_Default_AnalCompDate", resourceCulture);
            }
        }

        public static string grd_Default_AnalCompTime
        {
            get {
                return ResourceManager.GetString("grd_Default_AnalCompTime", resourceCulture);
            }
        }

        public static string grd_Default_AnalStartDate
        {
            get {
                return ResourceManager.GetString("grd_Default_AnalStartDate", resourceCulture);
            }
        }

        public static string grd_Default_AnalStartTime
        {
            get {
                return ResourceManager.GetString("grd_Default_AnalStartTime", resourceCulture);
            }
        }

        public static string grd_Default_AnalystNumber
        {
            get {
                return ResourceManager.GetString("grd_Default_AnalystNumber", resourceCulture);
            }
        }

        public static string grd_Default_AnalyteCode
        {
            get {
                return ResourceManager.GetString("grd_Default_AnalyteCode", resourceCulture);
            }
        }

        public static string grd_Default_AnalyticalLab
        {
            get {
                return ResourceManager.GetString("grd_Default_AnalyticalLab", resourceCulture);
            }
        }

        public static string grd_Default_AnteroConduit
        {
            get {
                return ResourceManager.GetString("grd_Default_AnteroConduit", resourceCulture);
            }
        }

        public static string grd_Default_AnteroDB
        {
            get {
                return ResourceManager.GetString("grd_Default_AnteroDB", resourceCulture);
            }
        }

        public static string grd_Default_App
        {
            get {
                return ResourceManager.GetString("grd_Default_App", resourceCulture);
            }
        }

        public static string grd_Default_Appended
        {
            get {
                return ResourceManager.GetString("grd_Default_Appended", resourceCulture);
            }
        }

        public static string grd_Default_ApplicationEntry
        {
            get {
                return ResourceManager.GetString("grd_Default_ApplicationEntry", resourceCulture);
            }
        }

        public static string grd_Default_Applied
        {
            get {
                return ResourceManager.GetString("grd_Default_Applied", resourceCulture);
            }
        }

        public static string grd_Default_AppliedBy
        {
            get {
                return ResourceManager.GetString("grd_Default_AppliedBy", resourceCulture);
            }
        }

        public static string grd_Default_AppliedType
        {
            get {
                return ResourceManager.GetString("grd_Default_AppliedType", resourceCulture);
            }
        }

        public static string grd_Default_AppName
        {
            get {
                return ResourceManager.GetString("grd_Default_AppName", resourceCulture);
            }
        }

        public static string grd_Default_AppType
        {
            get {
                return ResourceManager.GetString("grd_Default_AppType", resourceCulture);
            }
        }

        public static string grd_Default_Area
        {
            get {
                return ResourceManager.GetString("grd_Default_Area", resourceCulture);
            }
        }

        public static string grd_Default_AsIntermittent
        {
            get {
                return ResourceManager.GetString("grd_Default_AsIntermittent", resourceCulture);
            }
        }

        public static string grd_Default_Assigned
        {
            get {
                return ResourceManager.GetString("grd_Default_Assigned", resourceCulture);
            }
        }

        public static string grd_Default_AssignedTo
        {
            get {
                return ResourceManager.GetString("grd_Default_AssignedTo", resourceCulture);
            }
        }

        public static string grd_Default_AssocApps
        {
            get {
                return ResourceManager.GetString("grd_Default_AssocApps", resourceCulture);
            }
        }

        public static string grd_Default_AssocData
        {
            get {
                return ResourceManager.GetString("grd_Default_AssocData", resourceCulture);
            }
        }

        public static string grd_Default_AssocLoc
        {
            get {
                return ResourceManager.GetString("grd_Default_AssocLoc", resourceCulture);
            }
        }

        public static string grd_Default_AssocLP
        {
            get {
                return ResourceManager.GetString("grd_Default_AssocLP", resourceCulture);
            }
        }

        public static string grd_Default_AssocPar
        {
            get {
                return ResourceManager.GetString("grd_Default_AssocPar", resourceCulture);
            }
        }

        public static string grd_Default_AssocSampLoc
        {
            get {
                return ResourceManager.GetString("grd_Default_AssocSampLoc", resourceCulture);
            }
        }

        public static string grd_Default_AsSummary
        {
            get {
                return ResourceManager.GetString("grd_Default_AsSummary", resourceCulture);
            }
        }

        public static string grd_Default_Auditing
        {
            get {
                return ResourceManager.GetString("grd_Default_Auditing", resourceCulture);
            }
        }

        public static string grd_Default_Avg
        {
            get {
                return ResourceManager.GetString("grd_Default_Avg", resourceCulture);
            }
        }

        public static string grd_Default_BaseRate
        {
            get {
                return ResourceManager.GetString("grd_Default_BaseRate", resourceCulture);
            }
        }

        public static string grd_Default_BasisCode
        {
            get {
                return ResourceManager.GetString("grd_Default_BasisCode", resourceCulture);
            }
        }

        public static string grd_Default_BioCarryover1
        {
            get {
                return ResourceManager.GetString("grd_Default_BioCarryover1", resourceCulture);
            }
        }

        public static string grd_Default_BioCarryover2
        {
            get {
                return ResourceManager.GetString("grd_Default_BioCarryover2", resourceCulture);
            }
        }

        public static string grd_Default_BioCarryover3
        {
            get {
                return ResourceManager.GetString("grd_Default_BioCarryover3", resourceCulture);
            }
        }

        public static string grd_Default_BioCarryover4
        {
            get {
                return ResourceManager.GetString("grd_Default_BioCarryover4", resourceCulture);
            }
        }

        public static string grd_Default_BioMRUApplyType
        {
            get {
                return ResourceManager.GetString("grd_Default_BioMRUApplyType", resourceCulture);
            }
        }

        public static string grd_Default_BioMRUPerTrip
        {
            get {
                return ResourceManager.GetString("grd_Default_BioMRUPerTrip", resourceCulture);
            }
        }

        public static string grd_Default_BioMRUSiteApplyType
        {
            get {
                return ResourceManager.GetString("grd_Default_BioMRUSiteApplyType", resourceCulture);
            }
        }

        public static string grd_Default_BioSiteName
        {
            get {
                return ResourceManager.GetString("grd_Default_BioSiteName", resourceCulture);
            }
        }

        public static string grd_Default_BioSolid
        {
            get {
                return ResourceManager.GetString("grd_Default_BioSolid", resourceCulture);
            }
        }

        public static string grd_Default_BioType
        {
            get {
                return ResourceManager.GetString("grd_Default_BioType", resourceCulture);
            }
        }

        public static string grd_Default_BottleNum
        {
            get {
                return ResourceManager.GetString("grd_Default_BottleNum", resourceCulture);
            }
        }

        public static string grd_Default_BottomMargin
        {
            get {
                return ResourceManager.GetString("grd_Default_BottomMargin", resourceCulture);
            }
        }

        public static string grd_Default_BrowseName
        {
            get {
                return ResourceManager.GetString("grd_Default_BrowseName", resourceCulture);
            }
        }

        public static string grd_Default_bViolation
        {
            get {
                return ResourceManager.GetString("grd_Default_bViolation", resourceCulture);
            }
        }

        public static string grd_Default_ByUser
        {
            get {
                return ResourceManager.GetString("grd_Default_ByUser", resourceCulture);
            }
        }

        public static string grd_Default_CalcForeign
        {
            get {
                return ResourceManager.GetString("grd_Default_CalcForeign", resourceCulture);
            }
        }

        public static string grd_Default_CalcType
        {
            get {
                return ResourceManager.GetString("grd_Default_CalcType", resourceCulture);
            }
        }

        public static string grd_Default_CaptionFont
        {
            get {
                return ResourceManager.GetString("grd_Default_CaptionFont", resourceCulture);
            }
        }

        public static string grd_Default_CaptionFontColor
        {
            get {
                return ResourceManager.GetString("grd_Default_CaptionFontColor", resourceCulture);
            }
        }

        public static string grd_Default_CaptionHeight
        {
            get {
                return ResourceManager.GetString("grd_Default_CaptionHeight", resourceCulture);
            }
        }

        public static string grd_Default_Category
        {
            get {
                return ResourceManager.GetString("grd_Default_Category", resourceCulture);
            }
        }

        public static string grd_Default_Cellphone
        {
            get {
                return ResourceManager.GetString("grd_Default_Cellphone", resourceCulture);
            }
        }

        public static string grd_Default_ChartDataType
        {
            get {
                return ResourceManager.GetString("grd_Default_ChartDataType", resourceCulture);
            }
        }

        public static string grd_Default_ChartID
        {
            get {
                return ResourceManager.GetString("grd_Default_ChartID", resourceCulture);
            }
        }

        public static string grd_Default_ChartName
        {
            get {
                return ResourceManager.GetString("grd_Default_ChartName", resourceCulture);
            }
        }

        public static string grd_Default_ChartType
        {
            get {
                return ResourceManager.GetString("grd_Default_ChartType", resourceCulture);
            }
        }

        public static string grd_Default_City
        {
            get {
                return ResourceManager.GetString("grd_Default_City", resourceCulture);
            }
        }

        public static string grd_Default_Client
        {
            get {
                return ResourceManager.GetString("grd_Default_Client", resourceCulture);
            }
        }

        public static string grd_Default_COCNum
        {
            get {
                return ResourceManager.GetString("grd_Default_COCNum", resourceCulture);
            }
        }

        public static string grd_Default_ColDecimal
        {
            get {
                return ResourceManager.GetString("grd_Default_ColDecimal", resourceCulture);
            }
        }

        public static string grd_Default_CollectMeth
        {
            get {
                return ResourceManager.GetString("grd_Default_CollectMeth", resourceCulture);
            }
        }

        public static string grd_Default_CollPhone
        {
            get {
                return ResourceManager.GetString("grd_Default_CollPhone", resourceCulture);
            }
        }

        public static string grd_Default_Color
        {
            get {
                return ResourceManager.GetString("grd_Default_Color", resourceCulture);
            }
        }

        public static string grd_Default_ColumnName
        {
            get {
                return ResourceManager.GetString("grd_Default_ColumnName", resourceCulture);
            }
        }

        public static string grd_Default_ColumnWidth
        {
            get {
                return ResourceManager.GetString("grd_Default_ColumnWidth", resourceCulture);
            }
        }

        public static string grd_Default_Comment
        {
            get {
                return ResourceManager.GetString("grd_Default_Comment", resourceCulture);
            }
        }

        public static string grd_Default_Comments
        {
            get {
                return ResourceManager.GetString("grd_Default_Comments", resourceCulture);
            }
        }

        public static string grd_Default_CompletionAct
        {
            get {
                return ResourceManager.GetString("grd_Default_CompletionAct", resourceCulture);
            }
        }

        public static string grd_Default_CompletionReq
        {
            get {
                return ResourceManager.GetString("grd_Default_CompletionReq", resourceCulture);
            }
        }

        public static string grd_Default_CondenseCalc
        {
            get {
                return ResourceManager.GetString("grd_Default_CondenseCalc", resourceCulture);
            }
        }

        public static string grd_Default_Contact1_Address
        {
            get {
                return ResourceManager.GetString("grd_Default_Contact1_Address", resourceCulture);
            }
        }

        public static string grd_Default_Contact1_Email
        {
            get {
                return ResourceManager.GetString("grd_Default_Contact1_Email", resourceCulture);
            }
        }

        public static string grd_Default_Contact1_Fax
        {
            get {
                return ResourceManager.GetString("grd_Default_Contact1_Fax", resourceCulture);
            }
        }

        public static string grd_Default_Contact1_Name
        {
            get {
                return ResourceManager.GetString("grd_Default_Contact1_Name", resourceCulture);
            }
        }

        public static string grd_Default_Contact1_Phone
        {
            get {
                return ResourceManager.GetString("grd_Default_Contact1_Phone", resourceCulture);
            }
        }

        public static string grd_Default_Contact1_Remark
        {
            get {
                return ResourceManager.GetString("grd_Default_Contact1_Remark", resourceCulture);
            }
        }

        public static string grd_Default_Contact1_Title
        {
            get {
                return ResourceManager.GetString("grd_Default_Contact1_Title", resourceCulture);
            }
        }

        public static string grd_Default_Contact2_Address
        {
            get {
                return ResourceManager.GetString("grd_Default_Contact2_Address", resourceCulture);
            }
        }

        public static string grd_Default_Contact2_Email
        {
            get {
                return ResourceManager.GetString("grd_Default_Contact2_Email", resourceCulture);
            }
        }

        public static string grd_Default_Contact2_Fax
        {
            get {
                return ResourceManager.GetString("grd_Default_Contact2_Fax", resourceCulture);
            }
        }

        public static string grd_Default_Contact2_Name
        {
            get {
                return ResourceManager.GetString("grd_Default_Contact2_Name", resourceCulture);
            }
        }

        public static string grd_Default_Contact2_Phone
        {
            get {
                return ResourceManager.GetString("grd_Default_Contact2_Phone", resourceCulture);
            }
        }

        public static string grd_Default_Contact2_Remark
        {
            get {
                return ResourceManager.GetString("grd_Default_Contact2_Remark", resourceCulture);
            }
        }

        public static string grd_Default_Contact2_Title
        {
            get {
                return ResourceManager.GetString("grd_Default_Contact2_Title", resourceCulture);
            }
        }

        public static string grd_Default_Contact3_Address
        {
            get {
                return ResourceManager.GetString("grd_Default_Contact3_Address", resourceCulture);
            }
        }

        public static string grd_Default_Contact3_Email
        {
            get {
                return ResourceManager.GetString("grd_Default_Contact3_Email", resourceCulture);
            }
        }

        public static string grd_Default_Contact3_Fax
        {
            get {
                return ResourceManager.GetString("grd_Default_Contact3_Fax", resourceCulture);
            }
        }

        public static string grd_Default_Contact3_Name
        {
            get {
                return ResourceManager.GetString("grd_Default_Contact3_Name", resourceCulture);
            }
        }

        public static string grd_Default_Contact3_Phone
        {
            get {
                return ResourceManager.GetString("grd_Default_Contact3_Phone", resourceCulture);
            }
        }

        public static string grd_Default_Contact3_Remark
        {
            get {
                return ResourceManager.GetString("grd_Default_Contact3_Remark", resourceCulture);
            }
        }

        public static string grd_Default_Contact3_Title
        {
            get {
                return ResourceManager.GetString("grd_Default_Contact3_Title", resourceCulture);
            }
        }

        public static string grd_Default_Contact4_Address
        {
            get {
                return ResourceManager.GetString("grd_Default_Contact4_Address", resourceCulture);
            }
        }

        public static string grd_Default_Contact4_Email
        {
            get {
                return ResourceManager.GetString("grd_Default_Contact4_Email", resourceCulture);
            }
        }

        public static string grd_Default_Contact4_Fax
        {
            get {
                return ResourceManager.GetString("grd_Default_Contact4_Fax", resourceCulture);
            }
        }

        public static string grd_Default_Contact4_Name
        {
            get {
                return ResourceManager.GetString("grd_Default_Contact4_Name", resourceCulture);
            }
        }

        public static string grd_Default_Contact4_Phone
        {
            get {
                return ResourceManager.GetString("grd_Default_Contact4_Phone", resourceCulture);
            }
        }

        public static string grd_Default_Contact4_Remark
        {
            get {
                return ResourceManager.GetString("grd_Default_Contact4_Remark", resourceCulture);
            }
        }

        public static string grd_Default_Contact4_Title
        {
            get {
                return ResourceManager.GetString("grd_Default_Contact4_Title", resourceCulture);
            }
        }

        public static string grd_Default_ContactAddress
        {
            get {
                return ResourceManager.GetString("grd_Default_ContactAddress", resourceCulture);
            }
        }

        public static string grd_Default_ContactName
        {
            get {
                return ResourceManager.GetString("grd_Default_ContactName", resourceCulture);
            }
        }

        public static string grd_Default_ContactPhone
        {
            get {
                return ResourceManager.GetString("grd_Default_ContactPhone", resourceCulture);
            }
        }

        public static string grd_Default_ContractDate
        {
            get {
                return ResourceManager.GetString("grd_Default_ContractDate", resourceCulture);
            }
        }

        public static string grd_Default_Cost
        {
            get {
                return ResourceManager.GetString("grd_Default_Cost", resourceCulture);
            }
        }

        public static string grd_Default_Count
        {
            get {
                return ResourceManager.GetString("grd_Default_Count", resourceCulture);
            }
        }

        public static string grd_Default_Country
        {
            get {
                return ResourceManager.GetString("grd_Default_Country", resourceCulture);
            }
        }

        public static string grd_Default_Created
        {
            get {
                return ResourceManager.GetString("grd_Default_Created", resourceCulture);
            }
        }

        public static string grd_Default_CreateDate
        {
            get {
                return ResourceManager.GetString("grd_Default_CreateDate", resourceCulture);
            }
        }

        public static string grd_Default_CreateDateTime
        {
            get {
                return ResourceManager.GetString("grd_Default_CreateDateTime", resourceCulture);
            }
        }

        public static string grd_Default_CreatedBy
        {
            get {
                return ResourceManager.GetString("grd_Default_CreatedBy", resourceCulture);
            }
        }

        public static string grd_Default_CreateUserName
        {
            get {
                return ResourceManager.GetString("grd_Default_CreateUserName", resourceCulture);
            }
        }

        public static string grd_Default_Data_DateTime
        {
            get {
                return ResourceManager.GetString("grd_Default_Data_DateTime", resourceCulture);
            }
        }

        public static string grd_Default_Data_LocName
        {
            get {
                return ResourceManager.GetString("grd_Default_Data_LocName", resourceCulture);
            }
        }

        public static string grd_Default_Data_ParName
        {
            get {
                return ResourceManager.GetString("grd_Default_Data_ParName", resourceCulture);
            }
        }

        public static string grd_Default_Data_PreviousValue
        {
            get {
                return ResourceManager.GetString("grd_Default_Data_PreviousValue", resourceCulture);
            }
        }

        public static string grd_Default_Data_Value
        {
            get {
                return ResourceManager.GetString("grd_Default_Data_Value", resourceCulture);
            }
        }

        public static string grd_Default_DatabaseName
        {
            get {
                return ResourceManager.GetString("grd_Default_DatabaseName", resourceCulture);
            }
        }

        public static string grd_Default_DataDateTime
        {
            get {
                return ResourceManager.GetString("grd_Default_DataDateTime", resourceCulture);
            }
        }

        public static string grd_Default_DataFont
        {
            get {
                return ResourceManager.GetString("grd_Default_DataFont", resourceCulture);
            }
        }

        public static string grd_Default_DataFontColor
        {
            get {
                return ResourceManager.GetString("grd_Default_DataFontColor", resourceCulture);
            }
        }

        public static string grd_Default_DataLock
        {
            get {
                return ResourceManager.GetString("grd_Default_DataLock", resourceCulture);
            }
        }

        public static string grd_Default_DataNote
        {
            get {
                return ResourceManager.GetString("grd_Default_DataNote", resourceCulture);
            }
        }

        public static string grd_Default_DataQuality
        {
            get {
                return ResourceManager.GetString("grd_Default_DataQuality", resourceCulture);
            }
        }

        public static string grd_Default_DataQualReas
        {
            get {
                return ResourceManager.GetString("grd_Default_DataQualReas", resourceCulture);
            }
        }

        public static string grd_Default_DataQualReslt
        {
            get {
                return ResourceManager.GetString("grd_Default_DataQualReslt", resourceCulture);
            }
        }

        public static string grd_Default_DataType
        {
            get {
                return ResourceManager.GetString("grd_Default_DataType", resourceCulture);
            }
        }

        public static string grd_Default_DataViewID
        {
            get {
                return ResourceManager.GetString("grd_Default_DataViewID", resourceCulture);
            }
        }

        public static string grd_Default_Date
        {
            get {
                return ResourceManager.GetString("grd_Default_Date", resourceCulture);
            }
        }
    }
}
