namespace ZendeLia.SharedResources.Properties {
    public partial class Resources {
        public static string enm_SiteLimitAgency_State {
            get {
                return ResourceManager.GetString("enm_SiteLimitAgency_State", resourceCulture);
            }
        }
        public static string enm_SiteLimitCalcType_AccumSum {
            get {
                return ResourceManager.GetString("enm_SiteLimitCalcType_AccumSum", resourceCulture);
            }
        }
        public static string enm_SiteLimitCalcType_MonthSum {
            get {
                return ResourceManager.GetString("enm_SiteLimitCalcType_MonthSum", resourceCulture);
            }
        }
        public static string enm_SiteLimitCalcType_QuarterSum {
            get {
                return ResourceManager.GetString("enm_SiteLimitCalcType_QuarterSum", resourceCulture);
            }
        }
        public static string enm_SiteLimitCalcType_SoilSample {
            get {
                return ResourceManager.GetString("enm_SiteLimitCalcType_SoilSample", resourceCulture);
            }
        }
        public static string enm_SiteLimitCalcType_YearSum {
            get {
                return ResourceManager.GetString("enm_SiteLimitCalcType_YearSum", resourceCulture);
            }
        }
        public static string enm_SiteLimitType_Lower {
            get {
                return ResourceManager.GetString("enm_SiteLimitType_Lower", resourceCulture);
            }
        }
        public static string enm_SiteLimitType_Upper {
            get {
                return ResourceManager.GetString("enm_SiteLimitType_Upper", resourceCulture);
            }
        }
        public static string enm_StDevType_Population {
            get {
                return ResourceManager.GetString("enm_StDevType_Population", resourceCulture);
            }
        }
        public static string enm_StDevType_Sample {
            get {
                return ResourceManager.GetString("enm_StDevType_Sample", resourceCulture);
            }
        }
        public static string enm_SummaryOption_Average {
            get {
                return ResourceManager.GetString("enm_SummaryOption_Average", resourceCulture);
            }
        }
        public static string enm_SummaryOption_Daily {
            get {
                return ResourceManager.GetString("enm_SummaryOption_Daily", resourceCulture);
            }
        }
        public static string enm_SummaryOption_Maximum {
            get {
                return ResourceManager.GetString("enm_SummaryOption_Maximum", resourceCulture);
            }
        }
        public static string enm_SummaryOption_Sum {
            get {
                return ResourceManager.GetString("enm_SummaryOption_Sum", resourceCulture);
            }
        }
        public static string enm_SummaryType_Average {
            get {
                return ResourceManager.GetString("enm_SummaryType_Average", resourceCulture);
            }
        }
        public static string enm_SummaryType_Manual {
            get {
                return ResourceManager.GetString("enm_SummaryType_Manual", resourceCulture);
            }
        }
        public static string enm_SummaryType_Maximum {
            get {
                return ResourceManager.GetString("enm_SummaryType_Maximum", resourceCulture);
            }
        }
        public static string enm_SummaryType_Minimum {
            get {
                return ResourceManager.GetString("enm_SummaryType_Minimum", resourceCulture);
            }
        }
        public static string enm_SummaryType_Sum {
            get {
                return ResourceManager.GetString("enm_SummaryType_Sum", resourceCulture);
            }
        }
        public static string enm_TrackingType_Tool {
            get {
                return ResourceManager.GetString("enm_TrackingType_Tool", resourceCulture);
            }
        }
        public static string enm_TrackingType_Tracked {
            get {
                return ResourceManager.GetString("enm_TrackingType_Tracked", resourceCulture);
            }
        }
        public static string enm_TrackingType_Untracked {
            get {
                return ResourceManager.GetString("enm_TrackingType_Untracked", resourceCulture);
            }
        }
        public static string enm_UseAsType_MonthAvg {
            get {
                return ResourceManager.GetString("enm_UseAsType_MonthAvg", resourceCulture);
            }
        }
        public static string enm_UseAsType_Next {
            get {
                return ResourceManager.GetString("enm_UseAsType_Next", resourceCulture);
            }
        }
        public static string enm_UseAsType_None {
            get {
                return ResourceManager.GetString("enm_UseAsType_None", resourceCulture);
            }
        }
        public static string enm_UseAsType_Prev {
            get {
                return ResourceManager.GetString("enm_UseAsType_Prev", resourceCulture);
            }
        }
        public static string enm_UseAsType_Prev2Avg {
            get {
                return ResourceManager.GetString("enm_UseAsType_Prev2Avg", resourceCulture);
            }
        }
        public static string enm_UseAsType_Prev3Avg {
            get {
                return ResourceManager.GetString("enm_UseAsType_Prev3Avg", resourceCulture);
            }
        }
        public static string enm_UseAsType_Prev4Avg {
            get {
                return ResourceManager.GetString("enm_UseAsType_Prev4Avg", resourceCulture);
            }
        }
        public static string enm_UseAsType_SameDay {
            get {
                return ResourceManager.GetString("enm_UseAsType_SameDay", resourceCulture);
            }
        }
        public static string enm_WORequestPriority_High {
            get {
                return ResourceManager.GetString("enm_WORequestPriority_High", resourceCulture);
            }
        }
        public static string enm_WORequestPriority_Low {
            get {
                return ResourceManager.GetString("enm_WORequestPriority_Low", resourceCulture);
            }
        }
        public static string enm_WORequestPriority_Medium {
            get {
                return ResourceManager.GetString("enm_WORequestPriority_Medium", resourceCulture);
            }
        }
        public static System.Drawing.Bitmap Equipment_16x {
            get {
                object obj = ResourceManager.GetObject("Equipment_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Equipment_32x {
            get {
                object obj = ResourceManager.GetObject("Equipment_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Icon Equipment_Icon {
            get {
                object obj = ResourceManager.GetObject("Equipment_Icon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        public static string EquipmentBarcode {
            get {
                return ResourceManager.GetString("EquipmentBarcode", resourceCulture);
            }
        }
        public static string EquipmentBarcode5160 {
            get {
                return ResourceManager.GetString("EquipmentBarcode5160", resourceCulture);
            }
        }
        public static string EquipmentBarcode5161 {
            get {
                return ResourceManager.GetString("EquipmentBarcode5161", resourceCulture);
            }
        }
        public static string EquipmentBarcode5162 {
            get {
                return ResourceManager.GetString("EquipmentBarcode5162", resourceCulture);
            }
        }
        public static string EquipmentBarcode5163 {
            get {
                return ResourceManager.GetString("EquipmentBarcode5163", resourceCulture);
            }
        }
        public static string EquipmentBarcode5164 {
            get {
                return ResourceManager.GetString("EquipmentBarcode5164", resourceCulture);
            }
        }
        public static string EquipmentBarcode5165 {
            get {
                return ResourceManager.GetString("EquipmentBarcode5165", resourceCulture);
            }
        }
        public static string EquipmentCost {
            get {
                return ResourceManager.GetString("EquipmentCost", resourceCulture);
            }
        }
        public static string EquipmentCostDetail {
            get {
                return ResourceManager.GetString("EquipmentCostDetail", resourceCulture);
            }
        }
        public static string EquipmentCostDowntime {
            get {
                return ResourceManager.GetString("EquipmentCostDowntime", resourceCulture);
            }
        }
        public static string EquipmentCostGeneral {
            get {
                return ResourceManager.GetString("EquipmentCostGeneral", resourceCulture);
            }
        }
        public static string EquipmentCostList {
            get {
                return ResourceManager.GetString("EquipmentCostList", resourceCulture);
            }
        }
        public static string EquipmentCostPareto {
            get {
                return ResourceManager.GetString("EquipmentCostPareto", resourceCulture);
            }
        }
        public static string EquipmentCostSummary {
            get {
                return ResourceManager.GetString("EquipmentCostSummary", resourceCulture);
            }
        }
        public static string EquipmentDepreciation {
            get {
                return ResourceManager.GetString("EquipmentDepreciation", resourceCulture);
            }
        }
        public static string EquipmentDetail {
            get {
                return ResourceManager.GetString("EquipmentDetail", resourceCulture);
            }
        }
        public static string EquipmentGeneral {
            get {
                return ResourceManager.GetString("EquipmentGeneral", resourceCulture);
            }
        }
        public static string EquipmentInfoSheet {
            get {
                return ResourceManager.GetString("EquipmentInfoSheet", resourceCulture);
            }
        }
        public static string EquipmentList {
            get {
                return ResourceManager.GetString("EquipmentList", resourceCulture);
            }
        }
        public static string EquipmentLocationDetail {
            get {
                return ResourceManager.GetString("EquipmentLocationDetail", resourceCulture);
            }
        }
        public static string EquipmentLocationList {
            get {
                return ResourceManager.GetString("EquipmentLocationList", resourceCulture);
            }
        }
        public static string EquipmentPartLinkage {
            get {
                return ResourceManager.GetString("EquipmentPartLinkage", resourceCulture);
            }
        }
        public static string EquipmentTypeDetail {
            get {
                return ResourceManager.GetString("EquipmentTypeDetail", resourceCulture);
            }
        }
        public static string EquipmentTypeGeneral {
            get {
                return ResourceManager.GetString("EquipmentTypeGeneral", resourceCulture);
            }
        }
        public static string EquipmentTypeList {
            get {
                return ResourceManager.GetString("EquipmentTypeList", resourceCulture);
            }
        }
        public static System.Drawing.Bitmap EquipTransfer_16x {
            get {
                object obj = ResourceManager.GetObject("EquipTransfer_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap EquipTransfer_32x {
            get {
                object obj = ResourceManager.GetObject("EquipTransfer_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static string err_AddDocFailed {
            get {
                return ResourceManager.GetString("err_AddDocFailed", resourceCulture);
            }
        }
        public static string err_AlreadyExists {
            get {
                return ResourceManager.GetString("err_AlreadyExists", resourceCulture);
            }
        }
        public static string err_AntDBNameIsLicName {
            get {
                return ResourceManager.GetString("err_AntDBNameIsLicName", resourceCulture);
            }
        }
        public static string err_AppType {
            get {
                return ResourceManager.GetString("err_AppType", resourceCulture);
            }
        }
        public static string err_Connection {
            get {
                return ResourceManager.GetString("err_Connection", resourceCulture);
            }
        }
        public static string err_Continue {
            get {
                return ResourceManager.GetString("err_Continue", resourceCulture);
            }
        }
        public static string err_Create {
            get {
                return ResourceManager.GetString("err_Create", resourceCulture);
            }
        }
        public static string err_Database {
            get {
                return ResourceManager.GetString("err_Database", resourceCulture);
            }
        }
        public static string err_DatabaseStructure {
            get {
                return ResourceManager.GetString("err_DatabaseStructure", resourceCulture);
            }
        }
        public static string err_DatabaseVersion {
            get {
                return ResourceManager.GetString("err_DatabaseVersion", resourceCulture);
            }
        }
        public static string err_DeleteFailed {
            get {
                return ResourceManager.GetString("err_DeleteFailed", resourceCulture);
            }
        }
        public static string err_Execute {
            get {
                return ResourceManager.GetString("err_Execute", resourceCulture);
            }
        }
        public static string err_Find_Failed {
            get {
                return ResourceManager.GetString("err_Find_Failed", resourceCulture);
            }
        }
        public static string err_Generic {
            get {
                return ResourceManager.GetString("err_Generic", resourceCulture);
            }
        }
        public static string err_GridFormat {
            get {
                return ResourceManager.GetString("err_GridFormat", resourceCulture);
            }
        }
        public static string err_GridUnknown {
            get {
                return ResourceManager.GetString("err_GridUnknown", resourceCulture);
            }
        }
        public static string err_ImportExtensionInvalid {
            get {
                return ResourceManager.GetString("err_ImportExtensionInvalid", resourceCulture);
            }
        }
        public static string err_ImportExtensionsMatch {
            get {
                return ResourceManager.GetString("err_ImportExtensionsMatch", resourceCulture);
            }
        }
        public static string err_ImportPathInvalid {
            get {
                return ResourceManager.GetString("err_ImportPathInvalid", resourceCulture);
            }
        }
        public static string err_InvalidItem {
            get {
                return ResourceManager.GetString("err_InvalidItem", resourceCulture);
            }
        }
        public static string err_LicenseAudit {
            get {
                return ResourceManager.GetString("err_LicenseAudit", resourceCulture);
            }
        }
        public static string err_LicenseEvaluation {
            get {
                return ResourceManager.GetString("err_LicenseEvaluation", resourceCulture);
            }
        }
        public static string err_LicenseExpired {
            get {
                return ResourceManager.GetString("err_LicenseExpired", resourceCulture);
            }
        }
        public static string err_LicenseInvalid {
            get {
                return ResourceManager.GetString("err_LicenseInvalid", resourceCulture);
            }
        }
        public static string err_LicenseRelease {
            get {
                return ResourceManager.GetString("err_LicenseRelease", resourceCulture);
            }
        }
        public static string err_LicenseSeats {
            get {
                return ResourceManager.GetString("err_LicenseSeats", resourceCulture);
            }
        }
        public static string err_LicenseSupport {
            get {
                return ResourceManager.GetString("err_LicenseSupport", resourceCulture);
            }
        }
        public static string err_LicenseType {
            get {
                return ResourceManager.GetString("err_LicenseType", resourceCulture);
            }
        }
        public static string err_LicenseValid {
            get {
                return ResourceManager.GetString("err_LicenseValid", resourceCulture);
            }
        }
        public static string err_NoHelp {
            get {
                return ResourceManager.GetString("err_NoHelp", resourceCulture);
            }
        }
        public static string err_NoServerName {
            get {
                return ResourceManager.GetString("err_NoServerName", resourceCulture);
            }
        }
        public static string err_NotFound {
            get {
                return ResourceManager.GetString("err_NotFound", resourceCulture);
            }
        }
        public static string err_NoUserPassword {
            get {
                return ResourceManager.GetString("err_NoUserPassword", resourceCulture);
            }
        }
        public static string err_Open {
            get {
                return ResourceManager.GetString("err_Open", resourceCulture);
            }
        }
        public static string err_OpenListener {
            get {
                return ResourceManager.GetString("err_OpenListener", resourceCulture);
            }
        }
        public static string err_Parse {
            get {
                return ResourceManager.GetString("err_Parse", resourceCulture);
            }
        }
        public static string err_Parse_Empty {
            get {
                return ResourceManager.GetString("err_Parse_Empty", resourceCulture);
            }
        }
        public static string err_Parse_LeftParenthesis {
            get {
                return ResourceManager.GetString("err_Parse_LeftParenthesis", resourceCulture);
            }
        }
        public static string err_Parse_Length {
            get {
                return ResourceManager.GetString("err_Parse_Length", resourceCulture);
            }
        }
        public static string err_Parse_LP {
            get {
                return ResourceManager.GetString("err_Parse_LP", resourceCulture);
            }
        }
        public static string err_Parse_RightParenthesis {
            get {
                return ResourceManager.GetString("err_Parse_RightParenthesis", resourceCulture);
            }
        }
        public static string err_Permission {
            get {
                return ResourceManager.GetString("err_Permission", resourceCulture);
            }
        }
        public static string err_Print {
            get {
                return ResourceManager.GetString("err_Print", resourceCulture);
            }
        }
        public static string err_Read {
            get {
                return ResourceManager.GetString("err_Read", resourceCulture);
            }
        }
        public static string err_Refresh {
            get {
                return ResourceManager.GetString("err_Refresh", resourceCulture);
            }
        }
        public static string err_Registry {
            get {
                return ResourceManager.GetString("err_Registry", resourceCulture);
            }
        }
        public static string err_Security {
            get {
                return ResourceManager.GetString("err_Security", resourceCulture);
            }
        }
        public static string err_ServerConnection {
            get {
                return ResourceManager.GetString("err_ServerConnection", resourceCulture);
            }
        }
        public static string err_Trust {
            get {
                return ResourceManager.GetString("err_Trust", resourceCulture);
            }
        }
        public static string err_Update {
            get {
                return ResourceManager.GetString("err_Update", resourceCulture);
            }
        }
        public static string err_Write {
            get {
                return ResourceManager.GetString("err_Write", resourceCulture);
            }
        }
        public static string err_XMLDuplicateGUID {
            get {
                return ResourceManager.GetString("err_XMLDuplicateGUID", resourceCulture);
            }
        }
        public static string err_XMLFileAlreadyExists {
            get {
                return ResourceManager.GetString("err_XMLFileAlreadyExists", resourceCulture);
            }
        }
        public static string err_XMLFileExpDaysExceedLimit {
            get {
                return ResourceManager.GetString("err_XMLFileExpDaysExceedLimit", resourceCulture);
            }
        }
        public static string err_XMLFilenameInUse {
            get {
                return ResourceManager.GetString("err_XMLFilenameInUse", resourceCulture);
            }
        }
        public static string err_XMLFilePermission {
            get {
                return ResourceManager.GetString("err_XMLFilePermission", resourceCulture);
            }
        }
        public static System.Drawing.Bitmap Error_16x {
            get {
                object obj = ResourceManager.GetObject("Error_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Error_32x {
            get {
                object obj = ResourceManager.GetObject("Error_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap errorlog {
            get {
                object obj = ResourceManager.GetObject("errorlog", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Event_Journal_Action_Type_16 {
            get {
                object obj = ResourceManager.GetObject("Event_Journal_Action_Type_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Event_Journal_Action_Type_32 {
            get {
                object obj = ResourceManager.GetObject("Event_Journal_Action_Type_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Event_Journal_Event_Type_16 {
            get {
                object obj = ResourceManager.GetObject("Event_Journal_Event_Type_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Event_Journal_Event_Type_32 {
            get {
                object obj = ResourceManager.GetObject("Event_Journal_Event_Type_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Event_Journal_Templates_16x {
            get {
                object obj = ResourceManager.GetObject("Event_Journal_Templates_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Event_Journal_Templates_32x {
            get {
                object obj = ResourceManager.GetObject("Event_Journal_Templates_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Event_Journal_User_16x {
            get {
                object obj = ResourceManager.GetObject("Event_Journal_User_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Event_Journal_User_32x {
            get {
                object obj = ResourceManager.GetObject("Event_Journal_User_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap EventJournal_16x {
            get {
                object obj = ResourceManager.GetObject("EventJournal_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap EventJournal_32x {
            get {
                object obj = ResourceManager.GetObject("EventJournal_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Exit_16x {
            get {
                object obj = ResourceManager.GetObject("Exit_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Exit_32x {
            get {
                object obj = ResourceManager.GetObject("Exit_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Icon Exit_Icon {
            get {
                object obj = ResourceManager.GetObject("Exit_Icon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        public static System.Drawing.Bitmap Export_16x {
            get {
                object obj = ResourceManager.GetObject("Export_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Export_32x {
            get {
                object obj = ResourceManager.GetObject("Export_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Export_CSV_16x {
            get {
                object obj = ResourceManager.GetObject("Export_CSV_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Export_CSV_32x {
            get {
                object obj = ResourceManager.GetObject("Export_CSV_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Export_eDV_16x {
            get {
                object obj = ResourceManager.GetObject("Export_eDV_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Export_eDV_32x {
            get {
                object obj = ResourceManager.GetObject("Export_eDV_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Export_Excel_16x {
            get {
                object obj = ResourceManager.GetObject("Export_Excel_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Export_Excel_32x {
            get {
                object obj = ResourceManager.GetObject("Export_Excel_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Export_XMLDatabase_16x {
            get {
                object obj = ResourceManager.GetObject("Export_XMLDatabase_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Export_XMLDatabase_32x {
            get {
                object obj = ResourceManager.GetObject("Export_XMLDatabase_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Export_XMLText_16x {
            get {
                object obj = ResourceManager.GetObject("Export_XMLText_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Export_XMLText_32x {
            get {
                object obj = ResourceManager.GetObject("Export_XMLText_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static string fileDialog_Filter_CSV {
            get {
                return ResourceManager.GetString("fileDialog_Filter_CSV", resourceCulture);
            }
        }
        public static string fileDialog_Filter_DatabaseBackup {
            get {
                return ResourceManager.GetString("fileDialog_Filter_DatabaseBackup", resourceCulture);
            }
        }
        public static string fileDialog_Filter_DeptExport {
            get {
                return ResourceManager.GetString("fileDialog_Filter_DeptExport", resourceCulture);
            }
        }
        public static string fileDialog_Filter_FacilityExport {
            get {
                return ResourceManager.GetString("fileDialog_Filter_FacilityExport", resourceCulture);
            }
        }
        public static string fileDialog_Filter_Pervasive {
            get {
                return ResourceManager.GetString("fileDialog_Filter_Pervasive", resourceCulture);
            }
        }
        public static System.Drawing.Bitmap FileVersions_16x {
            get {
                object obj = ResourceManager.GetObject("FileVersions_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap FileVersions_32x {
            get {
                object obj = ResourceManager.GetObject("FileVersions_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap FillBlock_16x {
            get {
                object obj = ResourceManager.GetObject("FillBlock_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap FillBlock_32x {
            get {
                object obj = ResourceManager.GetObject("FillBlock_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Filter {
            get {
                object obj = ResourceManager.GetObject("Filter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Find_16x {
            get {
                object obj = ResourceManager.GetObject("Find_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Find_32x {
            get {
                object obj = ResourceManager.GetObject("Find_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap FolderBlue_16x {
            get {
                object obj = ResourceManager.GetObject("FolderBlue_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap FolderBlue_32x {
            get {
                object obj = ResourceManager.GetObject("FolderBlue_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap FolderGreen_16x {
            get {
                object obj = ResourceManager.GetObject("FolderGreen_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap FolderGreen_32x {
            get {
                object obj = ResourceManager.GetObject("FolderGreen_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap FolderRed_16x {
            get {
                object obj = ResourceManager.GetObject("FolderRed_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap FolderRed_32x {
            get {
                object obj = ResourceManager.GetObject("FolderRed_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Font_16x {
            get {
                object obj = ResourceManager.GetObject("Font_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Font_32x {
            get {
                object obj = ResourceManager.GetObject("Font_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap FormulaList_16x {
            get {
                object obj = ResourceManager.GetObject("FormulaList_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap FormulaList_32x {
            get {
                object obj = ResourceManager.GetObject("FormulaList_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static string frm_About_AnteroDataLocation {
            get {
                return ResourceManager.GetString("frm_About_AnteroDataLocation", resourceCulture);
            }
        }
        public static string frm_About_ApplicationSettings {
            get {
                return ResourceManager.GetString("frm_About_ApplicationSettings", resourceCulture);
            }
        }
        public static string frm_About_AppPath {
            get {
                return ResourceManager.GetString("frm_About_AppPath", resourceCulture);
            }
        }
        public static string frm_About_AppType_Text {
            get {
                return ResourceManager.GetString("frm_About_AppType_Text", resourceCulture);
            }
        }
        public static string frm_About_Audit {
            get {
                return ResourceManager.GetString("frm_About_Audit", resourceCulture);
            }
        }
        public static string frm_About_Audit_Off {
            get {
                return ResourceManager.GetString("frm_About_Audit_Off", resourceCulture);
            }
        }
        public static string frm_About_Audit_On {
            get {
                return ResourceManager.GetString("frm_About_Audit_On", resourceCulture);
            }
        }
        public static string frm_About_ConduitVersion {
            get {
                return ResourceManager.GetString("frm_About_ConduitVersion", resourceCulture);
            }
        }
        public static string frm_About_Config {
            get {
                return ResourceManager.GetString("frm_About_Config", resourceCulture);
            }
        }
        public static string frm_About_Copyright {
            get {
                return ResourceManager.GetString("frm_About_Copyright", resourceCulture);
            }
        }
        public static string frm_About_DatabasePath {
            get {
                return ResourceManager.GetString("frm_About_DatabasePath", resourceCulture);
            }
        }
        public static string frm_About_DbEngine_Text {
            get {
                return ResourceManager.GetString("frm_About_DbEngine_Text", resourceCulture);
            }
        }
        public static string frm_About_DiskSpace {
            get {
                return ResourceManager.GetString("frm_About_DiskSpace", resourceCulture);
            }
        }
        public static string frm_About_DotNet_Text {
            get {
                return ResourceManager.GetString("frm_About_DotNet_Text", resourceCulture);
            }
        }
        public static string frm_About_EmailDefault {
            get {
                return ResourceManager.GetString("frm_About_EmailDefault", resourceCulture);
            }
        }
        public static string frm_About_Format {
            get {
                return ResourceManager.GetString("frm_About_Format", resourceCulture);
            }
        }
        public static string frm_About_Format_Text {
            get {
                return ResourceManager.GetString("frm_About_Format_Text", resourceCulture);
            }
        }
        public static string frm_About_Hardware {
            get {
                return ResourceManager.GetString("frm_About_Hardware", resourceCulture);
            }
        }
        public static string frm_About_Hardware_Text {
            get {
                return ResourceManager.GetString("frm_About_Hardware_Text", resourceCulture);
            }
        }
        public static string frm_About_Help {
            get {
                return ResourceManager.GetString("frm_About_Help", resourceCulture);
            }
        }
        public static string frm_About_KeyCode {
            get {
                return ResourceManager.GetString("frm_About_KeyCode", resourceCulture);
            }
        }
        public static string frm_About_KeyCode_Text {
            get {
                return ResourceManager.GetString("frm_About_KeyCode_Text", resourceCulture);
            }
        }
        public static string frm_About_LicenseEvaluation {
            get {
                return ResourceManager.GetString("frm_About_LicenseEvaluation", resourceCulture);
            }
        }
        public static string frm_About_LicenseExpired {
            get {
                return ResourceManager.GetString("frm_About_LicenseExpired", resourceCulture);
            }
        }
        public static string frm_About_LicenseInvalid {
            get {
                return ResourceManager.GetString("frm_About_LicenseInvalid", resourceCulture);
            }
        }
        public static string frm_About_LicenseNumber {
            get {
                return ResourceManager.GetString("frm_About_LicenseNumber", resourceCulture);
            }
        }
        public static string frm_About_LicensePath {
            get {
                return ResourceManager.GetString("frm_About_LicensePath", resourceCulture);
            }
        }
        public static string frm_About_LicenseRelease {
            get {
                return ResourceManager.GetString("frm_About_LicenseRelease", resourceCulture);
            }
        }
        public static string frm_About_LicenseSeats {
            get {
                return ResourceManager.GetString("frm_About_LicenseSeats", resourceCulture);
            }
        }
    }
}
