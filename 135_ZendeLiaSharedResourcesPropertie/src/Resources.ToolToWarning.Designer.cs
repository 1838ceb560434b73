namespace ZendeLia.SharedResources.Properties {
    public partial class Resources {

        public static global::System.Drawing.Bitmap Tool_FlowEstimate_Image1 {
            get {
                object obj = ResourceManager.GetObject("Tool_FlowEstimate_Image1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap Tool_FlowEstimate_Image2 {
            get {
                object obj = ResourceManager.GetObject("Tool_FlowEstimate_Image2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap Tool_FlowEstimate_Image3 {
            get {
                object obj = ResourceManager.GetObject("Tool_FlowEstimate_Image3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap Tool_FlowEstimate_Image4 {
            get {
                object obj = ResourceManager.GetObject("Tool_FlowEstimate_Image4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap Tool_FlowEstimate_Image5 {
            get {
                object obj = ResourceManager.GetObject("Tool_FlowEstimate_Image5", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap Tool_FlowEstimate_Image6 {
            get {
                object obj = ResourceManager.GetObject("Tool_FlowEstimate_Image6", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap Tool_FlowEstimate_Image7 {
            get {
                object obj = ResourceManager.GetObject("Tool_FlowEstimate_Image7", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap Tool_FlowEstimate_Image8 {
            get {
                object obj = ResourceManager.GetObject("Tool_FlowEstimate_Image8", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap Tool_FlowEstimate_Image9 {
            get {
                object obj = ResourceManager.GetObject("Tool_FlowEstimate_Image9", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap Tools_16x {
            get {
                object obj = ResourceManager.GetObject("Tools_16x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap Tools_32x {
            get {
                object obj = ResourceManager.GetObject("Tools_32x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string TransactionDetail {
            get {
                return ResourceManager.GetString("TransactionDetail", resourceCulture);
            }
        }
        
        public static string TransactionGeneral {
            get {
                return ResourceManager.GetString("TransactionGeneral", resourceCulture);
            }
        }
        
        public static string TransactionHistoryDetail {
            get {
                return ResourceManager.GetString("TransactionHistoryDetail", resourceCulture);
            }
        }
        
        public static string TransactionHistoryGeneral {
            get {
                return ResourceManager.GetString("TransactionHistoryGeneral", resourceCulture);
            }
        }
        
        public static string TransactionHistoryList {
            get {
                return ResourceManager.GetString("TransactionHistoryList", resourceCulture);
            }
        }
        
        public static string TransactionList {
            get {
                return ResourceManager.GetString("TransactionList", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Bitmap Transfer_16x {
            get {
                object obj = ResourceManager.GetObject("Transfer_16x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap Transfer_32x {
            get {
                object obj = ResourceManager.GetObject("Transfer_32x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string trm_Department {
            get {
                return ResourceManager.GetString("trm_Department", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Icon TruckHauler_16x {
            get {
                object obj = ResourceManager.GetObject("TruckHauler_16x", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        public static string txt_AddEQTaskDefaultTask {
            get {
                return ResourceManager.GetString("txt_AddEQTaskDefaultTask", resourceCulture);
            }
        }
        
        public static string txt_BackupScheduler {
            get {
                return ResourceManager.GetString("txt_BackupScheduler", resourceCulture);
            }
        }
        
        public static string txt_Blank {
            get {
                return ResourceManager.GetString("txt_Blank", resourceCulture);
            }
        }
        
        public static string txt_BrowseForMore {
            get {
                return ResourceManager.GetString("txt_BrowseForMore", resourceCulture);
            }
        }
        
        public static string txt_CreateNew {
            get {
                return ResourceManager.GetString("txt_CreateNew", resourceCulture);
            }
        }
        
        public static string txt_CreateWO {
            get {
                return ResourceManager.GetString("txt_CreateWO", resourceCulture);
            }
        }
        
        public static string txt_Database {
            get {
                return ResourceManager.GetString("txt_Database", resourceCulture);
            }
        }
        
        public static string txt_DatabaseName {
            get {
                return ResourceManager.GetString("txt_DatabaseName", resourceCulture);
            }
        }
        
        public static string txt_DataPermission_Default {
            get {
                return ResourceManager.GetString("txt_DataPermission_Default", resourceCulture);
            }
        }
        
        public static string txt_DbVersionNewer {
            get {
                return ResourceManager.GetString("txt_DbVersionNewer", resourceCulture);
            }
        }
        
        public static string txt_DbVersionOlder {
            get {
                return ResourceManager.GetString("txt_DbVersionOlder", resourceCulture);
            }
        }
        
        public static string txt_DDE {
            get {
                return ResourceManager.GetString("txt_DDE", resourceCulture);
            }
        }
        
        public static string txt_EqTaskView {
            get {
                return ResourceManager.GetString("txt_EqTaskView", resourceCulture);
            }
        }
        
        public static string txt_ExportDepartment {
            get {
                return ResourceManager.GetString("txt_ExportDepartment", resourceCulture);
            }
        }
        
        public static string txt_ExportFacility {
            get {
                return ResourceManager.GetString("txt_ExportFacility", resourceCulture);
            }
        }
        
        public static string txt_ForecastWO {
            get {
                return ResourceManager.GetString("txt_ForecastWO", resourceCulture);
            }
        }
        
        public static string txt_Formula_Calculator {
            get {
                return ResourceManager.GetString("txt_Formula_Calculator", resourceCulture);
            }
        }
        
        public static string txt_GroupSecurity {
            get {
                return ResourceManager.GetString("txt_GroupSecurity", resourceCulture);
            }
        }
        
        public static string txt_HideArchive {
            get {
                return ResourceManager.GetString("txt_HideArchive", resourceCulture);
            }
        }
        
        public static string txt_HideCompleted {
            get {
                return ResourceManager.GetString("txt_HideCompleted", resourceCulture);
            }
        }
        
        public static string txt_HideItems {
            get {
                return ResourceManager.GetString("txt_HideItems", resourceCulture);
            }
        }
        
        public static string txt_ImportDepartment {
            get {
                return ResourceManager.GetString("txt_ImportDepartment", resourceCulture);
            }
        }
        
        public static string txt_ImportExportDepartment {
            get {
                return ResourceManager.GetString("txt_ImportExportDepartment", resourceCulture);
            }
        }
        
        public static string txt_ImportExportFacility {
            get {
                return ResourceManager.GetString("txt_ImportExportFacility", resourceCulture);
            }
        }
        
        public static string txt_ImportFacility {
            get {
                return ResourceManager.GetString("txt_ImportFacility", resourceCulture);
            }
        }
        
        public static string txt_ImportList {
            get {
                return ResourceManager.GetString("txt_ImportList", resourceCulture);
            }
        }
        
        public static string txt_IncludeArchive {
            get {
                return ResourceManager.GetString("txt_IncludeArchive", resourceCulture);
            }
        }
        
        public static string txt_IncludeCompleted {
            get {
                return ResourceManager.GetString("txt_IncludeCompleted", resourceCulture);
            }
        }
        
        public static string txt_InService {
            get {
                return ResourceManager.GetString("txt_InService", resourceCulture);
            }
        }
        
        public static string txt_LastResult {
            get {
                return ResourceManager.GetString("txt_LastResult", resourceCulture);
            }
        }
        
        public static string txt_LastRunTime {
            get {
                return ResourceManager.GetString("txt_LastRunTime", resourceCulture);
            }
        }
        
        public static string txt_License_Auditing {
            get {
                return ResourceManager.GetString("txt_License_Auditing", resourceCulture);
            }
        }
        
        public static string txt_License_BioSolids {
            get {
                return ResourceManager.GetString("txt_License_BioSolids", resourceCulture);
            }
        }
        
        public static string txt_License_DataPort {
            get {
                return ResourceManager.GetString("txt_License_DataPort", resourceCulture);
            }
        }
        
        public static string txt_License_Dongle {
            get {
                return ResourceManager.GetString("txt_License_Dongle", resourceCulture);
            }
        }
        
        public static string txt_License_Evaluation {
            get {
                return ResourceManager.GetString("txt_License_Evaluation", resourceCulture);
            }
        }
        
        public static string txt_License_Expires {
            get {
                return ResourceManager.GetString("txt_License_Expires", resourceCulture);
            }
        }
        
        public static string txt_License_GEProficy {
            get {
                return ResourceManager.GetString("txt_License_GEProficy", resourceCulture);
            }
        }
        
        public static string txt_License_NoLicense {
            get {
                return ResourceManager.GetString("txt_License_NoLicense", resourceCulture);
            }
        }
        
        public static string txt_License_OpcDde {
            get {
                return ResourceManager.GetString("txt_License_OpcDde", resourceCulture);
            }
        }
        
        public static string txt_License_OSIPI {
            get {
                return ResourceManager.GetString("txt_License_OSIPI", resourceCulture);
            }
        }
        
        public static string txt_License_Server {
            get {
                return ResourceManager.GetString("txt_License_Server", resourceCulture);
            }
        }
        
        public static string txt_License_SingleUser {
            get {
                return ResourceManager.GetString("txt_License_SingleUser", resourceCulture);
            }
        }
        
        public static string txt_License_Support {
            get {
                return ResourceManager.GetString("txt_License_Support", resourceCulture);
            }
        }
        
        public static string txt_License_Valid {
            get {
                return ResourceManager.GetString("txt_License_Valid", resourceCulture);
            }
        }
        
        public static string txt_License_Web {
            get {
                return ResourceManager.GetString("txt_License_Web", resourceCulture);
            }
        }
        
        public static string txt_License_Wonderware {
            get {
                return ResourceManager.GetString("txt_License_Wonderware", resourceCulture);
            }
        }
        
        public static string txt_Lists {
            get {
                return ResourceManager.GetString("txt_Lists", resourceCulture);
            }
        }
        
        public static string txt_LogComplete {
            get {
                return ResourceManager.GetString("txt_LogComplete", resourceCulture);
            }
        }
        
        public static string txt_LPSecurity_DefaultName {
            get {
                return ResourceManager.GetString("txt_LPSecurity_DefaultName", resourceCulture);
            }
        }
        
        public static string txt_LPSecurity_DefaultTag {
            get {
                return ResourceManager.GetString("txt_LPSecurity_DefaultTag", resourceCulture);
            }
        }
        
        public static string txt_NextRunTime {
            get {
                return ResourceManager.GetString("txt_NextRunTime", resourceCulture);
            }
        }
        
        public static string txt_OPC {
            get {
                return ResourceManager.GetString("txt_OPC", resourceCulture);
            }
        }
        
        public static string txt_OpcScheduler {
            get {
                return ResourceManager.GetString("txt_OpcScheduler", resourceCulture);
            }
        }
        
        public static string txt_OPCUA {
            get {
                return ResourceManager.GetString("txt_OPCUA", resourceCulture);
            }
        }
        
        public static string txt_OutOfService {
            get {
                return ResourceManager.GetString("txt_OutOfService", resourceCulture);
            }
        }
        
        public static string txt_PMDetail_Add_Multi {
            get {
                return ResourceManager.GetString("txt_PMDetail_Add_Multi", resourceCulture);
            }
        }
        
        public static string txt_PMDetail_Add_Single {
            get {
                return ResourceManager.GetString("txt_PMDetail_Add_Single", resourceCulture);
            }
        }
        
        public static string txt_PMDetail_AddToPM {
            get {
                return ResourceManager.GetString("txt_PMDetail_AddToPM", resourceCulture);
            }
        }
        
        public static string txt_PMDetail_AppendStatus_Multi {
            get {
                return ResourceManager.GetString("txt_PMDetail_AppendStatus_Multi", resourceCulture);
            }
        }
        
        public static string txt_PMDetail_AppendStatus_Single {
            get {
                return ResourceManager.GetString("txt_PMDetail_AppendStatus_Single", resourceCulture);
            }
        }
        
        public static string txt_PMDetail_ApplyComment_Multi {
            get {
                return ResourceManager.GetString("txt_PMDetail_ApplyComment_Multi", resourceCulture);
            }
        }
        
        public static string txt_PMDetail_ApplyComment_Single {
            get {
                return ResourceManager.GetString("txt_PMDetail_ApplyComment_Single", resourceCulture);
            }
        }
        
        public static string txt_PMDetail_ApplyDetail_Multi {
            get {
                return ResourceManager.GetString("txt_PMDetail_ApplyDetail_Multi", resourceCulture);
            }
        }
        
        public static string txt_PMDetail_ApplyDetail_Single {
            get {
                return ResourceManager.GetString("txt_PMDetail_ApplyDetail_Single", resourceCulture);
            }
        }
        
        public static string txt_PMDetail_Create_AddDetail_Multi {
            get {
                return ResourceManager.GetString("txt_PMDetail_Create_AddDetail_Multi", resourceCulture);
            }
        }
        
        public static string txt_PMDetail_Create_AddDetail_Single {
            get {
                return ResourceManager.GetString("txt_PMDetail_Create_AddDetail_Single", resourceCulture);
            }
        }
        
        public static string txt_PMDetail_Create_AddDowntime_Multi {
            get {
                return ResourceManager.GetString("txt_PMDetail_Create_AddDowntime_Multi", resourceCulture);
            }
        }
        
        public static string txt_PMDetail_Create_AddDowntime_Single {
            get {
                return ResourceManager.GetString("txt_PMDetail_Create_AddDowntime_Single", resourceCulture);
            }
        }
        
        public static string txt_PMDetail_Create_AddReading_Multi {
            get {
                return ResourceManager.GetString("txt_PMDetail_Create_AddReading_Multi", resourceCulture);
            }
        }
        
        public static string txt_PMDetail_Create_AddReading_Single {
            get {
                return ResourceManager.GetString("txt_PMDetail_Create_AddReading_Single", resourceCulture);
            }
        }
        
        public static string txt_PMDetail_SetDist {
            get {
                return ResourceManager.GetString("txt_PMDetail_SetDist", resourceCulture);
            }
        }
        
        public static string txt_PMDetail_SetDistPrint {
            get {
                return ResourceManager.GetString("txt_PMDetail_SetDistPrint", resourceCulture);
            }
        }
        
        public static string txt_PMDetail_SetSchedule {
            get {
                return ResourceManager.GetString("txt_PMDetail_SetSchedule", resourceCulture);
            }
        }
        
        public static string txt_Program {
            get {
                return ResourceManager.GetString("txt_Program", resourceCulture);
            }
        }
        
        public static string txt_Refresh {
            get {
                return ResourceManager.GetString("txt_Refresh", resourceCulture);
            }
        }
        
        public static string txt_ReportFolder {
            get {
                return ResourceManager.GetString("txt_ReportFolder", resourceCulture);
            }
        }
        
        public static string txt_ReportSet {
            get {
                return ResourceManager.GetString("txt_ReportSet", resourceCulture);
            }
        }
        
        public static string txt_SavedViews_SaveCurrent {
            get {
                return ResourceManager.GetString("txt_SavedViews_SaveCurrent", resourceCulture);
            }
        }
        
        public static string txt_SavedWOView {
            get {
                return ResourceManager.GetString("txt_SavedWOView", resourceCulture);
            }
        }
        
        public static string txt_Schedule {
            get {
                return ResourceManager.GetString("txt_Schedule", resourceCulture);
            }
        }
        
        public static string txt_Scheduler_NotEnabled {
            get {
                return ResourceManager.GetString("txt_Scheduler_NotEnabled", resourceCulture);
            }
        }
        
        public static string txt_Security_Access {
            get {
                return ResourceManager.GetString("txt_Security_Access", resourceCulture);
            }
        }
        
        public static string txt_Security_AddDeleteLP {
            get {
                return ResourceManager.GetString("txt_Security_AddDeleteLP", resourceCulture);
            }
        }
        
        public static string txt_Security_AddEdit {
            get {
                return ResourceManager.GetString("txt_Security_AddEdit", resourceCulture);
            }
        }
        
        public static string txt_Security_Custom {
            get {
                return ResourceManager.GetString("txt_Security_Custom", resourceCulture);
            }
        }
        
        public static string txt_Security_DataEntry {
            get {
                return ResourceManager.GetString("txt_Security_DataEntry", resourceCulture);
            }
        }
        
        public static string txt_Security_Default {
            get {
                return ResourceManager.GetString("txt_Security_Default", resourceCulture);
            }
        }
        
        public static string txt_Security_Delete {
            get {
                return ResourceManager.GetString("txt_Security_Delete", resourceCulture);
            }
        }
        
        public static string txt_Security_Edit {
            get {
                return ResourceManager.GetString("txt_Security_Edit", resourceCulture);
            }
        }
        
        public static string txt_Security_EditLPData {
            get {
                return ResourceManager.GetString("txt_Security_EditLPData", resourceCulture);
            }
        }
        
        public static string txt_Security_Generic {
            get {
                return ResourceManager.GetString("txt_Security_Generic", resourceCulture);
            }
        }
        
        public static string txt_Security_NoAccess {
            get {
                return ResourceManager.GetString("txt_Security_NoAccess", resourceCulture);
            }
        }
        
        public static string txt_Security_NoEdit {
            get {
                return ResourceManager.GetString("txt_Security_NoEdit", resourceCulture);
            }
        }
        
        public static string txt_Security_NoSave {
            get {
                return ResourceManager.GetString("txt_Security_NoSave", resourceCulture);
            }
        }
        
        public static string txt_Security_Save {
            get {
                return ResourceManager.GetString("txt_Security_Save", resourceCulture);
            }
        }
        
        public static string txt_Security_ViewOnly {
            get {
                return ResourceManager.GetString("txt_Security_ViewOnly", resourceCulture);
            }
        }
        
        public static string txt_SecurityDepartment {
            get {
                return ResourceManager.GetString("txt_SecurityDepartment", resourceCulture);
            }
        }
        
        public static string txt_SecurityFacility {
            get {
                return ResourceManager.GetString("txt_SecurityFacility", resourceCulture);
            }
        }
        
        public static string txt_SecurityGroups {
            get {
                return ResourceManager.GetString("txt_SecurityGroups", resourceCulture);
            }
        }
        
        public static string txt_SecurityLPs {
            get {
                return ResourceManager.GetString("txt_SecurityLPs", resourceCulture);
            }
        }
        
        public static string txt_SecuritySectionsHeader {
            get {
                return ResourceManager.GetString("txt_SecuritySectionsHeader", resourceCulture);
            }
        }
        
        public static string txt_SecurityUsers {
            get {
                return ResourceManager.GetString("txt_SecurityUsers", resourceCulture);
            }
        }
        
        public static string txt_SepticHauling_Pervasive_Warning {
            get {
                return ResourceManager.GetString("txt_SepticHauling_Pervasive_Warning", resourceCulture);
            }
        }
        
        public static string txt_Server_Authentication {
            get {
                return ResourceManager.GetString("txt_Server_Authentication", resourceCulture);
            }
        }
        
        public static string txt_Server_Name {
            get {
                return ResourceManager.GetString("txt_Server_Name", resourceCulture);
            }
        }
        
        public static string txt_Server_RememberPassword {
            get {
                return ResourceManager.GetString("txt_Server_RememberPassword", resourceCulture);
            }
        }
        
        public static string txt_Server_Type {
            get {
                return ResourceManager.GetString("txt_Server_Type", resourceCulture);
            }
        }
        
        public static string txt_ShowAllItems {
            get {
                return ResourceManager.GetString("txt_ShowAllItems", resourceCulture);
            }
        }
        
        public static string txt_ShowPartsView {
            get {
                return ResourceManager.GetString("txt_ShowPartsView", resourceCulture);
            }
        }
        
        public static string txt_ShowStockView {
            get {
                return ResourceManager.GetString("txt_ShowStockView", resourceCulture);
            }
        }
        
        public static string txt_TotalHours {
            get {
                return ResourceManager.GetString("txt_TotalHours", resourceCulture);
            }
        }
        
        public static string txt_UsergroupSecurity {
            get {
                return ResourceManager.GetString("txt_UsergroupSecurity", resourceCulture);
            }
        }
        
        public static string txt_UserLogin {
            get {
                return ResourceManager.GetString("txt_UserLogin", resourceCulture);
            }
        }
        
        public static string txt_UserLogin_Status {
            get {
                return ResourceManager.GetString("txt_UserLogin_Status", resourceCulture);
            }
        }
        
        public static string txt_Windows {
            get {
                return ResourceManager.GetString("txt_Windows", resourceCulture);
            }
        }
        
        public static string txt_WO_AddSavedEqTask {
            get {
                return ResourceManager.GetString("txt_WO_AddSavedEqTask", resourceCulture);
            }
        }
        
        public static string txt_WO_Comp {
            get {
                return ResourceManager.GetString("txt_WO_Comp", resourceCulture);
            }
        }
        
        public static string txt_WO_EqTaskDetail {
            get {
                return ResourceManager.GetString("txt_WO_EqTaskDetail", resourceCulture);
            }
        }
        
        public static string txt_WO_Number {
            get {
                return ResourceManager.GetString("txt_WO_Number", resourceCulture);
            }
        }
        
        public static string txt_WO_Scheduler {
            get {
                return ResourceManager.GetString("txt_WO_Scheduler", resourceCulture);
            }
        }
        
        public static string txt_WO_Select {
            get {
                return ResourceManager.GetString("txt_WO_Select", resourceCulture);
            }
        }
        
        public static string txt_WO_WoInfo {
            get {
                return ResourceManager.GetString("txt_WO_WoInfo", resourceCulture);
            }
        }
        
        public static string txt_WOBuilder_AppendButton {
            get {
                return ResourceManager.GetString("txt_WOBuilder_AppendButton", resourceCulture);
            }
        }
        
        public static string txt_WOBuilder_DeleteButton {
            get {
                return ResourceManager.GetString("txt_WOBuilder_DeleteButton", resourceCulture);
            }
        }
        
        public static string txt_WORequest_Setup {
            get {
                return ResourceManager.GetString("txt_WORequest_Setup", resourceCulture);
            }
        }
        
        public static string txt_WOStatus_DataPort {
            get {
                return ResourceManager.GetString("txt_WOStatus_DataPort", resourceCulture);
            }
        }
        
        public static string txt_WOStatus_OnHold {
            get {
                return ResourceManager.GetString("txt_WOStatus_OnHold", resourceCulture);
            }
        }
        
        public static string txt_WOStatus_Open {
            get {
                return ResourceManager.GetString("txt_WOStatus_Open", resourceCulture);
            }
        }
        
        public static string txt_WOStatus_Review {
            get {
                return ResourceManager.GetString("txt_WOStatus_Review", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Bitmap Undo_16x {
            get {
                object obj = ResourceManager.GetObject("Undo_16x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap Undo_32x {
            get {
                object obj = ResourceManager.GetObject("Undo_32x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap UnprotectData_16x {
            get {
                object obj = ResourceManager.GetObject("UnprotectData_16x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap Up_16x {
            get {
                object obj = ResourceManager.GetObject("Up_16x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap Up_32x {
            get {
                object obj = ResourceManager.GetObject("Up_32x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap UpArrow_16x {
            get {
                object obj = ResourceManager.GetObject("UpArrow_16x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap UpdateInfoNA_16x {
            get {
                object obj = ResourceManager.GetObject("UpdateInfoNA_16x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap UpdateInfoNA_32x {
            get {
                object obj = ResourceManager.GetObject("UpdateInfoNA_32x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Icon UpdateInfoNA_Icon {
            get {
                object obj = ResourceManager.GetObject("UpdateInfoNA_Icon", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap UpDown_16x {
            get {
                object obj = ResourceManager.GetObject("UpDown_16x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap UpToDate_16x {
            get {
                object obj = ResourceManager.GetObject("UpToDate_16x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap UpToDate_32x {
            get {
                object obj = ResourceManager.GetObject("UpToDate_32x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Icon UpToDate_Icon {
            get {
                object obj = ResourceManager.GetObject("UpToDate_Icon", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap UserGroup_16x {
            get {
                object obj = ResourceManager.GetObject("UserGroup_16x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap UserGroup_32x {
            get {
                object obj = ResourceManager.GetObject("UserGroup_32x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap Vendor_16x {
            get {
                object obj = ResourceManager.GetObject("Vendor_16x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap Vendor_32x {
            get {
                object obj = ResourceManager.GetObject("Vendor_32x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Icon Vendor_Icon {
            get {
                object obj = ResourceManager.GetObject("Vendor_Icon", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        public static string VendorDetail {
            get {
                return ResourceManager.GetString("VendorDetail", resourceCulture);
            }
        }
        
        public static string VendorEquipmentType {
            get {
                return ResourceManager.GetString("VendorEquipmentType", resourceCulture);
            }
        }
        
        public static string VendorGeneral {
            get {
                return ResourceManager.GetString("VendorGeneral", resourceCulture);
            }
        }
        
        public static string VendorHistoryDetail {
            get {
                return ResourceManager.GetString("VendorHistoryDetail", resourceCulture);
            }
        }
        
        public static string VendorHistoryGeneral {
            get {
                return ResourceManager.GetString("VendorHistoryGeneral", resourceCulture);
            }
        }
        
        public static string VendorHistoryList {
            get {
                return ResourceManager.GetString("VendorHistoryList", resourceCulture);
            }
        }
        
        public static string VendorInfoSheet {
            get {
                return ResourceManager.GetString("VendorInfoSheet", resourceCulture);
            }
        }
        
        public static string VendorList {
            get {
                return ResourceManager.GetString("VendorList", resourceCulture);
            }
        }
        
        public static string VendorParts {
            get {
                return ResourceManager.GetString("VendorParts", resourceCulture);
            }
        }
        
        public static string VendorProductGroup {
            get {
                return ResourceManager.GetString("VendorProductGroup", resourceCulture);
            }
        }
        
        public static string VendorProductType {
            get {
                return ResourceManager.GetString("VendorProductType", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Bitmap ViewChecked_16x {
            get {
                object obj = ResourceManager.GetObject("ViewChecked_16x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap ViewChecked_32x {
            get {
                object obj = ResourceManager.GetObject("ViewChecked_32x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Icon ViewChecked_Icon {
            get {
                object obj = ResourceManager.GetObject("ViewChecked_Icon", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap ViewErrorLog_16x {
            get {
                object obj = ResourceManager.GetObject("ViewErrorLog_16x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap ViewErrorLog_32x {
            get {
                object obj = ResourceManager.GetObject("ViewErrorLog_32x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap ViewUnchecked_16x {
            get {
                object obj = ResourceManager.GetObject("ViewUnchecked_16x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap ViewUnchecked_32x {
            get {
                object obj = ResourceManager.GetObject("ViewUnchecked_32x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Icon ViewUnchecked_Icon {
            get {
                object obj = ResourceManager.GetObject("ViewUnchecked_Icon", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap VisitWebsite_16x {
            get {
                object obj = ResourceManager.GetObject("VisitWebsite_16x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap VisitWebsite_32x {
            get {
                object obj = ResourceManager.GetObject("VisitWebsite_32x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string WarehouseBarcode5160 {
            get {
                return ResourceManager.GetString("WarehouseBarcode5160", resourceCulture);
            }
        }
        
        public static string WarehouseBarcode5161 {
            get {
                return ResourceManager.GetString("WarehouseBarcode5161", resourceCulture);
            }
        }
        
        public static string WarehouseBarcode5162 {
            get {
                return ResourceManager.GetString("WarehouseBarcode5162", resourceCulture);
            }
        }
        
        public static string WarehouseBarcode5163 {
            get {
                return ResourceManager.GetString("WarehouseBarcode5163", resourceCulture);
            }
        }
        
        public static string WarehouseBarcode5164 {
            get {
                return ResourceManager.GetString("WarehouseBarcode5164", resourceCulture);
            }
        }
        
        public static string WarehouseBarcode5165 {
            get {
                return ResourceManager.GetString("WarehouseBarcode5165", resourceCulture);
            }
        }
        
        public static string WarehouseList {
            get {
                return ResourceManager.GetString("WarehouseList", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Bitmap Warning_16x {
            get {
                object obj = ResourceManager.GetObject("Warning_16x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap Warning_32x {
            get {
                object obj = ResourceManager.GetObject("Warning_32x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
