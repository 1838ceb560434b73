namespace ZendeLia.SharedResources.Properties {
    public partial class Resources {
        
        public static string frm_About_LicenseSupport {
            get {
                return ResourceManager.GetString("frm_About_LicenseSupport", resourceCulture);
            }
        }
        
        public static string frm_About_LicenseType {
            get {
                return ResourceManager.GetString("frm_About_LicenseType", resourceCulture);
            }
        }
        
        public static string frm_About_LicenseValid {
            get {
                return ResourceManager.GetString("frm_About_LicenseValid", resourceCulture);
            }
        }
        
        public static string frm_About_Memory {
            get {
                return ResourceManager.GetString("frm_About_Memory", resourceCulture);
            }
        }
        
        public static string frm_About_Memory_Text {
            get {
                return ResourceManager.GetString("frm_About_Memory_Text", resourceCulture);
            }
        }
        
        public static string frm_About_Mode {
            get {
                return ResourceManager.GetString("frm_About_Mode", resourceCulture);
            }
        }
        
        public static string frm_About_ModeDebug {
            get {
                return ResourceManager.GetString("frm_About_ModeDebug", resourceCulture);
            }
        }
        
        public static string frm_About_ModeNormal {
            get {
                return ResourceManager.GetString("frm_About_ModeNormal", resourceCulture);
            }
        }
        
        public static string frm_About_Net {
            get {
                return ResourceManager.GetString("frm_About_Net", resourceCulture);
            }
        }
        
        public static string frm_About_OS_Text {
            get {
                return ResourceManager.GetString("frm_About_OS_Text", resourceCulture);
            }
        }
        
        public static string frm_About_PercentUsage {
            get {
                return ResourceManager.GetString("frm_About_PercentUsage", resourceCulture);
            }
        }
        
        public static string frm_About_Pervasive {
            get {
                return ResourceManager.GetString("frm_About_Pervasive", resourceCulture);
            }
        }
        
        public static string frm_About_Processor {
            get {
                return ResourceManager.GetString("frm_About_Processor", resourceCulture);
            }
        }
        
        public static string frm_About_Processor_Text {
            get {
                return ResourceManager.GetString("frm_About_Processor_Text", resourceCulture);
            }
        }
        
        public static string frm_About_SeatBadAudit {
            get {
                return ResourceManager.GetString("frm_About_SeatBadAudit", resourceCulture);
            }
        }
        
        public static string frm_About_SeatError {
            get {
                return ResourceManager.GetString("frm_About_SeatError", resourceCulture);
            }
        }
        
        public static string frm_About_SeatNag {
            get {
                return ResourceManager.GetString("frm_About_SeatNag", resourceCulture);
            }
        }
        
        public static string frm_About_SeatOK {
            get {
                return ResourceManager.GetString("frm_About_SeatOK", resourceCulture);
            }
        }
        
        public static string frm_About_Seats {
            get {
                return ResourceManager.GetString("frm_About_Seats", resourceCulture);
            }
        }
        
        public static string frm_About_Seats_Text {
            get {
                return ResourceManager.GetString("frm_About_Seats_Text", resourceCulture);
            }
        }
        
        public static string frm_About_SeatViolation {
            get {
                return ResourceManager.GetString("frm_About_SeatViolation", resourceCulture);
            }
        }
        
        public static string frm_About_SqlServer {
            get {
                return ResourceManager.GetString("frm_About_SqlServer", resourceCulture);
            }
        }
        
        public static string frm_About_Status {
            get {
                return ResourceManager.GetString("frm_About_Status", resourceCulture);
            }
        }
        
        public static string frm_About_SysProps {
            get {
                return ResourceManager.GetString("frm_About_SysProps", resourceCulture);
            }
        }
        
        public static string frm_About_Title {
            get {
                return ResourceManager.GetString("frm_About_Title", resourceCulture);
            }
        }
        
        public static string frm_About_User_Text {
            get {
                return ResourceManager.GetString("frm_About_User_Text", resourceCulture);
            }
        }
        
        public static string frm_About_Version {
            get {
                return ResourceManager.GetString("frm_About_Version", resourceCulture);
            }
        }
        
        public static string frm_About_Version_Text {
            get {
                return ResourceManager.GetString("frm_About_Version_Text", resourceCulture);
            }
        }
        
        public static string frm_About_Windows {
            get {
                return ResourceManager.GetString("frm_About_Windows", resourceCulture);
            }
        }
        
        public static string frm_About_x_of_x {
            get {
                return ResourceManager.GetString("frm_About_x_of_x", resourceCulture);
            }
        }
        
        public static string frm_Add_Title {
            get {
                return ResourceManager.GetString("frm_Add_Title", resourceCulture);
            }
        }
        
        public static string frm_AddNew_EffectiveDate {
            get {
                return ResourceManager.GetString("frm_AddNew_EffectiveDate", resourceCulture);
            }
        }
        
        public static string frm_AddNew_FacName {
            get {
                return ResourceManager.GetString("frm_AddNew_FacName", resourceCulture);
            }
        }
        
        public static string frm_AddNew_ParName {
            get {
                return ResourceManager.GetString("frm_AddNew_ParName", resourceCulture);
            }
        }
        
        public static string frm_AddNew_SamplingPoint {
            get {
                return ResourceManager.GetString("frm_AddNew_SamplingPoint", resourceCulture);
            }
        }
        
        public static string frm_AddNew_Title {
            get {
                return ResourceManager.GetString("frm_AddNew_Title", resourceCulture);
            }
        }
        
        public static string frm_AddNew_Units {
            get {
                return ResourceManager.GetString("frm_AddNew_Units", resourceCulture);
            }
        }
        
        public static string frm_AddSimilar_Title {
            get {
                return ResourceManager.GetString("frm_AddSimilar_Title", resourceCulture);
            }
        }
        
        public static string frm_ZendeLiaProgress_Title {
            get {
                return ResourceManager.GetString("frm_ZendeLiaProgress_Title", resourceCulture);
            }
        }
        
        public static string frm_AttachedDataPorts_Delete {
            get {
                return ResourceManager.GetString("frm_AttachedDataPorts_Delete", resourceCulture);
            }
        }
        
        public static string frm_Calendar {
            get {
                return ResourceManager.GetString("frm_Calendar", resourceCulture);
            }
        }
        
        public static string frm_Calendar_Help {
            get {
                return ResourceManager.GetString("frm_Calendar_Help", resourceCulture);
            }
        }
        
        public static string frm_Calendar_Status {
            get {
                return ResourceManager.GetString("frm_Calendar_Status", resourceCulture);
            }
        }
        
        public static string frm_DbRename_Fail {
            get {
                return ResourceManager.GetString("frm_DbRename_Fail", resourceCulture);
            }
        }
        
        public static string frm_DbRename_Success {
            get {
                return ResourceManager.GetString("frm_DbRename_Success", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_DatabaseTimeout {
            get {
                return ResourceManager.GetString("frm_DbUtilities_DatabaseTimeout", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_DbProperties_Result {
            get {
                return ResourceManager.GetString("frm_DbUtilities_DbProperties_Result", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_DbProperties_Variable {
            get {
                return ResourceManager.GetString("frm_DbUtilities_DbProperties_Variable", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_DbR_chkReplace {
            get {
                return ResourceManager.GetString("frm_DbUtilities_DbR_chkReplace", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_DbR_File {
            get {
                return ResourceManager.GetString("frm_DbUtilities_DbR_File", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_DbR_gbFiles {
            get {
                return ResourceManager.GetString("frm_DbUtilities_DbR_gbFiles", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_DbR_gbMethod {
            get {
                return ResourceManager.GetString("frm_DbUtilities_DbR_gbMethod", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_DbR_lblDestination {
            get {
                return ResourceManager.GetString("frm_DbUtilities_DbR_lblDestination", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_DbR_lblEnd {
            get {
                return ResourceManager.GetString("frm_DbUtilities_DbR_lblEnd", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_DbR_lblSource {
            get {
                return ResourceManager.GetString("frm_DbUtilities_DbR_lblSource", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_DbR_lblStart {
            get {
                return ResourceManager.GetString("frm_DbUtilities_DbR_lblStart", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_DbR_Properties {
            get {
                return ResourceManager.GetString("frm_DbUtilities_DbR_Properties", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_DbR_rdoFileNames {
            get {
                return ResourceManager.GetString("frm_DbUtilities_DbR_rdoFileNames", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_DbR_rdoRebuildIndexed {
            get {
                return ResourceManager.GetString("frm_DbUtilities_DbR_rdoRebuildIndexed", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_DbR_rdoRebuildNormal {
            get {
                return ResourceManager.GetString("frm_DbUtilities_DbR_rdoRebuildNormal", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_DbR_rdoReconstructForce {
            get {
                return ResourceManager.GetString("frm_DbUtilities_DbR_rdoReconstructForce", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_DbR_rdoReconstructIndexed {
            get {
                return ResourceManager.GetString("frm_DbUtilities_DbR_rdoReconstructIndexed", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_DbR_rdoReconstructRange {
            get {
                return ResourceManager.GetString("frm_DbUtilities_DbR_rdoReconstructRange", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_DbR_rdoTableName {
            get {
                return ResourceManager.GetString("frm_DbUtilities_DbR_rdoTableName", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_DbR_Rebuild {
            get {
                return ResourceManager.GetString("frm_DbUtilities_DbR_Rebuild", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_DbR_Unrecoverable {
            get {
                return ResourceManager.GetString("frm_DbUtilities_DbR_Unrecoverable", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_GMeanType {
            get {
                return ResourceManager.GetString("frm_DbUtilities_GMeanType", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_Help {
            get {
                return ResourceManager.GetString("frm_DbUtilities_Help", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_ImportDataExt {
            get {
                return ResourceManager.GetString("frm_DbUtilities_ImportDataExt", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_ImportNotesExt {
            get {
                return ResourceManager.GetString("frm_DbUtilities_ImportNotesExt", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_ImportPath {
            get {
                return ResourceManager.GetString("frm_DbUtilities_ImportPath", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_IncludeScheduleCheck {
            get {
                return ResourceManager.GetString("frm_DbUtilities_IncludeScheduleCheck", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_Par00530 {
            get {
                return ResourceManager.GetString("frm_DbUtilities_Par00530", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_Par70318 {
            get {
                return ResourceManager.GetString("frm_DbUtilities_Par70318", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_Par70322 {
            get {
                return ResourceManager.GetString("frm_DbUtilities_Par70322", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_Par72013 {
            get {
                return ResourceManager.GetString("frm_DbUtilities_Par72013", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_RebuildDB {
            get {
                return ResourceManager.GetString("frm_DbUtilities_RebuildDB", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_RegDateFormat {
            get {
                return ResourceManager.GetString("frm_DbUtilities_RegDateFormat", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_RegDbName {
            get {
                return ResourceManager.GetString("frm_DbUtilities_RegDbName", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_RegMonthFormat {
            get {
                return ResourceManager.GetString("frm_DbUtilities_RegMonthFormat", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_RegServerName {
            get {
                return ResourceManager.GetString("frm_DbUtilities_RegServerName", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_RegTimeFormat {
            get {
                return ResourceManager.GetString("frm_DbUtilities_RegTimeFormat", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_RegUseCustomFormats {
            get {
                return ResourceManager.GetString("frm_DbUtilities_RegUseCustomFormats", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_RoundingRuleType {
            get {
                return ResourceManager.GetString("frm_DbUtilities_RoundingRuleType", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_StDevType {
            get {
                return ResourceManager.GetString("frm_DbUtilities_StDevType", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_Tab1 {
            get {
                return ResourceManager.GetString("frm_DbUtilities_Tab1", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_Tab2 {
            get {
                return ResourceManager.GetString("frm_DbUtilities_Tab2", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_Tab3 {
            get {
                return ResourceManager.GetString("frm_DbUtilities_Tab3", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_Tab4 {
            get {
                return ResourceManager.GetString("frm_DbUtilities_Tab4", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_Tab5 {
            get {
                return ResourceManager.GetString("frm_DbUtilities_Tab5", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_Tab6 {
            get {
                return ResourceManager.GetString("frm_DbUtilities_Tab6", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_Tab7 {
            get {
                return ResourceManager.GetString("frm_DbUtilities_Tab7", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_Tab8 {
            get {
                return ResourceManager.GetString("frm_DbUtilities_Tab8", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_Tab9 {
            get {
                return ResourceManager.GetString("frm_DbUtilities_Tab9", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_TabDbProperties {
            get {
                return ResourceManager.GetString("frm_DbUtilities_TabDbProperties", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_TabDbProperties_Status {
            get {
                return ResourceManager.GetString("frm_DbUtilities_TabDbProperties_Status", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_TabDbRebuild {
            get {
                return ResourceManager.GetString("frm_DbUtilities_TabDbRebuild", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_TabDbRebuild_Status {
            get {
                return ResourceManager.GetString("frm_DbUtilities_TabDbRebuild_Status", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_TabDbRegistry {
            get {
                return ResourceManager.GetString("frm_DbUtilities_TabDbRegistry", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_TabDbRegistry_Status {
            get {
                return ResourceManager.GetString("frm_DbUtilities_TabDbRegistry_Status", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_TabDbRename {
            get {
                return ResourceManager.GetString("frm_DbUtilities_TabDbRename", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_TabDbRename_NewName {
            get {
                return ResourceManager.GetString("frm_DbUtilities_TabDbRename_NewName", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_TabDbRename_Status {
            get {
                return ResourceManager.GetString("frm_DbUtilities_TabDbRename_Status", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_TabDbTables {
            get {
                return ResourceManager.GetString("frm_DbUtilities_TabDbTables", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_TabDbTables_Status {
            get {
                return ResourceManager.GetString("frm_DbUtilities_TabDbTables_Status", resourceCulture);
            }
        }
        
        public static string frm_DbUtilities_Title {
            get {
                return ResourceManager.GetString("frm_DbUtilities_Title", resourceCulture);
            }
        }
        
        public static string frm_DeptImport_DeptName {
            get {
                return ResourceManager.GetString("frm_DeptImport_DeptName", resourceCulture);
            }
        }
        
        public static string frm_DeptImport_ExportFileName {
            get {
                return ResourceManager.GetString("frm_DeptImport_ExportFileName", resourceCulture);
            }
        }
        
        public static string frm_DeptImportExport_Help {
            get {
                return ResourceManager.GetString("frm_DeptImportExport_Help", resourceCulture);
            }
        }
        
        public static string frm_FacilityImport_ExportFileName {
            get {
                return ResourceManager.GetString("frm_FacilityImport_ExportFileName", resourceCulture);
            }
        }
        
        public static string frm_FacilityImport_FacName {
            get {
                return ResourceManager.GetString("frm_FacilityImport_FacName", resourceCulture);
            }
        }
        
        public static string frm_FacilityImportExport_Help {
            get {
                return ResourceManager.GetString("frm_FacilityImportExport_Help", resourceCulture);
            }
        }
        
        public static string frm_Formula_AlreadyExists {
            get {
                return ResourceManager.GetString("frm_Formula_AlreadyExists", resourceCulture);
            }
        }
        
        public static string frm_Formula_Delete {
            get {
                return ResourceManager.GetString("frm_Formula_Delete", resourceCulture);
            }
        }
        
        public static string frm_Formula_FacName {
            get {
                return ResourceManager.GetString("frm_Formula_FacName", resourceCulture);
            }
        }
        
        public static string frm_Formula_FormulaName {
            get {
                return ResourceManager.GetString("frm_Formula_FormulaName", resourceCulture);
            }
        }
        
        public static string frm_Formula_FormulaText {
            get {
                return ResourceManager.GetString("frm_Formula_FormulaText", resourceCulture);
            }
        }
        
        public static string frm_Formula_FunctionHelp {
            get {
                return ResourceManager.GetString("frm_Formula_FunctionHelp", resourceCulture);
            }
        }
        
        public static string frm_Formula_Help {
            get {
                return ResourceManager.GetString("frm_Formula_Help", resourceCulture);
            }
        }
        
        public static string frm_Formula_Status {
            get {
                return ResourceManager.GetString("frm_Formula_Status", resourceCulture);
            }
        }
        
        public static string frm_Formula_ToolMode_Help {
            get {
                return ResourceManager.GetString("frm_Formula_ToolMode_Help", resourceCulture);
            }
        }
        
        public static string frm_IndustryLabor_grpShifts {
            get {
                return ResourceManager.GetString("frm_IndustryLabor_grpShifts", resourceCulture);
            }
        }
        
        public static string frm_IndustryLabor_Help {
            get {
                return ResourceManager.GetString("frm_IndustryLabor_Help", resourceCulture);
            }
        }
        
        public static string frm_IndustryLabor_Status {
            get {
                return ResourceManager.GetString("frm_IndustryLabor_Status", resourceCulture);
            }
        }
        
        public static string frm_IndustryLabor_Title {
            get {
                return ResourceManager.GetString("frm_IndustryLabor_Title", resourceCulture);
            }
        }
        
        public static string frm_IndustryProduction_grpMaterials {
            get {
                return ResourceManager.GetString("frm_IndustryProduction_grpMaterials", resourceCulture);
            }
        }
        
        public static string frm_IndustryProduction_grpProcessing {
            get {
                return ResourceManager.GetString("frm_IndustryProduction_grpProcessing", resourceCulture);
            }
        }
        
        public static string frm_IndustryProduction_grpProduct {
            get {
                return ResourceManager.GetString("frm_IndustryProduction_grpProduct", resourceCulture);
            }
        }
        
        public static string frm_IndustryProduction_Help {
            get {
                return ResourceManager.GetString("frm_IndustryProduction_Help", resourceCulture);
            }
        }
        
        public static string frm_IndustryProduction_ProcessingBatch {
            get {
                return ResourceManager.GetString("frm_IndustryProduction_ProcessingBatch", resourceCulture);
            }
        }
        
        public static string frm_IndustryProduction_ProcessingContinuous {
            get {
                return ResourceManager.GetString("frm_IndustryProduction_ProcessingContinuous", resourceCulture);
            }
        }
        
        public static string frm_IndustryProduction_Status {
            get {
                return ResourceManager.GetString("frm_IndustryProduction_Status", resourceCulture);
            }
        }
        
        public static string frm_IndustryProduction_Title {
            get {
                return ResourceManager.GetString("frm_IndustryProduction_Title", resourceCulture);
            }
        }
        
        public static string frm_IndustryWaterUsage_AccountWaste {
            get {
                return ResourceManager.GetString("frm_IndustryWaterUsage_AccountWaste", resourceCulture);
            }
        }
        
        public static string frm_IndustryWaterUsage_AccountWasteLoc {
            get {
                return ResourceManager.GetString("frm_IndustryWaterUsage_AccountWasteLoc", resourceCulture);
            }
        }
        
        public static string frm_IndustryWaterUsage_AccountWater {
            get {
                return ResourceManager.GetString("frm_IndustryWaterUsage_AccountWater", resourceCulture);
            }
        }
        
        public static string frm_IndustryWaterUsage_grpDischarge {
            get {
                return ResourceManager.GetString("frm_IndustryWaterUsage_grpDischarge", resourceCulture);
            }
        }
        
        public static string frm_IndustryWaterUsage_grpSupply {
            get {
                return ResourceManager.GetString("frm_IndustryWaterUsage_grpSupply", resourceCulture);
            }
        }
        
        public static string frm_IndustryWaterUsage_grpUsage {
            get {
                return ResourceManager.GetString("frm_IndustryWaterUsage_grpUsage", resourceCulture);
            }
        }
        
        public static string frm_IndustryWaterUsage_Help {
            get {
                return ResourceManager.GetString("frm_IndustryWaterUsage_Help", resourceCulture);
            }
        }
        
        public static string frm_IndustryWaterUsage_Status {
            get {
                return ResourceManager.GetString("frm_IndustryWaterUsage_Status", resourceCulture);
            }
        }
        
        public static string frm_IndustryWaterUsage_Title {
            get {
                return ResourceManager.GetString("frm_IndustryWaterUsage_Title", resourceCulture);
            }
        }
        
        public static string frm_InServiceStatus_Title {
            get {
                return ResourceManager.GetString("frm_InServiceStatus_Title", resourceCulture);
            }
        }
        
        public static string frm_LaborAccount {
            get {
                return ResourceManager.GetString("frm_LaborAccount", resourceCulture);
            }
        }
        
        public static string frm_LaborClass {
            get {
                return ResourceManager.GetString("frm_LaborClass", resourceCulture);
            }
        }
        
        public static string frm_Location_Remove {
            get {
                return ResourceManager.GetString("frm_Location_Remove", resourceCulture);
            }
        }
        
        public static string frm_LockedData {
            get {
                return ResourceManager.GetString("frm_LockedData", resourceCulture);
            }
        }
        
        public static string frm_LockedData_rdoAll {
            get {
                return ResourceManager.GetString("frm_LockedData_rdoAll", resourceCulture);
            }
        }
        
        public static string frm_LockedData_rdoDate {
            get {
                return ResourceManager.GetString("frm_LockedData_rdoDate", resourceCulture);
            }
        }
        
        public static string frm_LockedData_rdoNone {
            get {
                return ResourceManager.GetString("frm_LockedData_rdoNone", resourceCulture);
            }
        }
        
        public static string frm_LockedData_Status {
            get {
                return ResourceManager.GetString("frm_LockedData_Status", resourceCulture);
            }
        }
        
        public static string frm_MessageBox_ErrorDetail {
            get {
                return ResourceManager.GetString("frm_MessageBox_ErrorDetail", resourceCulture);
            }
        }
        
        public static string frm_MessageBoxError_Help {
            get {
                return ResourceManager.GetString("frm_MessageBoxError_Help", resourceCulture);
            }
        }
        
        public static string frm_Multi_Help {
            get {
                return ResourceManager.GetString("frm_Multi_Help", resourceCulture);
            }
        }
        
        public static string frm_Multi_Hourly {
            get {
                return ResourceManager.GetString("frm_Multi_Hourly", resourceCulture);
            }
        }
        
        public static string frm_Multi_Status {
            get {
                return ResourceManager.GetString("frm_Multi_Status", resourceCulture);
            }
        }
        
        public static string frm_Multi_SummaryType {
            get {
                return ResourceManager.GetString("frm_Multi_SummaryType", resourceCulture);
            }
        }
        
        public static string frm_Multi_Title {
            get {
                return ResourceManager.GetString("frm_Multi_Title", resourceCulture);
            }
        }
        
        public static string frm_MultiEdit_addMode_Status {
            get {
                return ResourceManager.GetString("frm_MultiEdit_addMode_Status", resourceCulture);
            }
        }
        
        public static string frm_MultiEdit_addMode_Title {
            get {
                return ResourceManager.GetString("frm_MultiEdit_addMode_Title", resourceCulture);
            }
        }
        
        public static string frm_MultiEdit_addSimilarMode_Status {
            get {
                return ResourceManager.GetString("frm_MultiEdit_addSimilarMode_Status", resourceCulture);
            }
        }
        
        public static string frm_MultiEdit_addSimilarMode_Title {
            get {
                return ResourceManager.GetString("frm_MultiEdit_addSimilarMode_Title", resourceCulture);
            }
        }
        
        public static string frm_MultiEdit_editMode_Status {
            get {
                return ResourceManager.GetString("frm_MultiEdit_editMode_Status", resourceCulture);
            }
        }
        
        public static string frm_MultiEdit_editMode_Title {
            get {
                return ResourceManager.GetString("frm_MultiEdit_editMode_Title", resourceCulture);
            }
        }
        
        public static string frm_MultiEdit_Help {
            get {
                return ResourceManager.GetString("frm_MultiEdit_Help", resourceCulture);
            }
        }
        
        public static string frm_MultiEdit_propertiesMode_Status {
            get {
                return ResourceManager.GetString("frm_MultiEdit_propertiesMode_Status", resourceCulture);
            }
        }
        
        public static string frm_MultiEdit_propertiesMode_Title {
            get {
                return ResourceManager.GetString("frm_MultiEdit_propertiesMode_Title", resourceCulture);
            }
        }
        
        public static string frm_MultiEdit_SamplingPar_Status {
            get {
                return ResourceManager.GetString("frm_MultiEdit_SamplingPar_Status", resourceCulture);
            }
        }
        
        public static string frm_MultiEdit_Title_Add {
            get {
                return ResourceManager.GetString("frm_MultiEdit_Title_Add", resourceCulture);
            }
        }
        
        public static string frm_MultiEdit_Title_AddSimilar {
            get {
                return ResourceManager.GetString("frm_MultiEdit_Title_AddSimilar", resourceCulture);
            }
        }
        
        public static string frm_MultiEdit_Title_Edit {
            get {
                return ResourceManager.GetString("frm_MultiEdit_Title_Edit", resourceCulture);
            }
        }
        
        public static string frm_MultiEdit_Title_Properties {
            get {
                return ResourceManager.GetString("frm_MultiEdit_Title_Properties", resourceCulture);
            }
        }
        
        public static string frm_MultiHourly_Help {
            get {
                return ResourceManager.GetString("frm_MultiHourly_Help", resourceCulture);
            }
        }
        
        public static string frm_Nitrogen_Add {
            get {
                return ResourceManager.GetString("frm_Nitrogen_Add", resourceCulture);
            }
        }
        
        public static string frm_Nitrogen_Ammonia {
            get {
                return ResourceManager.GetString("frm_Nitrogen_Ammonia", resourceCulture);
            }
        }
        
        public static string frm_Nitrogen_AmmoniaNitro {
            get {
                return ResourceManager.GetString("frm_Nitrogen_AmmoniaNitro", resourceCulture);
            }
        }
        
        public static string frm_Nitrogen_Help {
            get {
                return ResourceManager.GetString("frm_Nitrogen_Help", resourceCulture);
            }
        }
        
        public static string frm_Nitrogen_Injected {
            get {
                return ResourceManager.GetString("frm_Nitrogen_Injected", resourceCulture);
            }
        }
        
        public static string frm_Nitrogen_Nitrate {
            get {
                return ResourceManager.GetString("frm_Nitrogen_Nitrate", resourceCulture);
            }
        }
        
        public static string frm_Nitrogen_Nitrite {
            get {
                return ResourceManager.GetString("frm_Nitrogen_Nitrite", resourceCulture);
            }
        }
        
        public static string frm_Nitrogen_OrganicHeader {
            get {
                return ResourceManager.GetString("frm_Nitrogen_OrganicHeader", resourceCulture);
            }
        }
        
        public static string frm_Nitrogen_Status {
            get {
                return ResourceManager.GetString("frm_Nitrogen_Status", resourceCulture);
            }
        }
        
        public static string frm_Nitrogen_Surface {
            get {
                return ResourceManager.GetString("frm_Nitrogen_Surface", resourceCulture);
            }
        }
        
        public static string frm_Nitrogen_Title {
            get {
                return ResourceManager.GetString("frm_Nitrogen_Title", resourceCulture);
            }
        }
        
        public static string frm_Nitrogen_TKN {
            get {
                return ResourceManager.GetString("frm_Nitrogen_TKN", resourceCulture);
            }
        }
        
        public static string frm_Nitrogen_TKNAdd {
            get {
                return ResourceManager.GetString("frm_Nitrogen_TKNAdd", resourceCulture);
            }
        }
        
        public static string frm_PickList {
            get {
                return ResourceManager.GetString("frm_PickList", resourceCulture);
            }
        }
        
        public static string frm_PickList_None {
            get {
                return ResourceManager.GetString("frm_PickList_None", resourceCulture);
            }
        }
        
        public static string frm_PickList_Status_Multi {
            get {
                return ResourceManager.GetString("frm_PickList_Status_Multi", resourceCulture);
            }
        }
        
        public static string frm_PickList_Status_Show {
            get {
                return ResourceManager.GetString("frm_PickList_Status_Show", resourceCulture);
            }
        }
        
        public static string frm_PickList_Status_Single {
            get {
                return ResourceManager.GetString("frm_PickList_Status_Single", resourceCulture);
            }
        }
        
        public static string frm_PickList_Title {
            get {
                return ResourceManager.GetString("frm_PickList_Title", resourceCulture);
            }
        }
        
        public static string frm_PMList_Title {
            get {
                return ResourceManager.GetString("frm_PMList_Title", resourceCulture);
            }
        }
        
        public static string frm_PreIndustry_Delete {
            get {
                return ResourceManager.GetString("frm_PreIndustry_Delete", resourceCulture);
            }
        }
        
        public static string frm_PreLimit_Title {
            get {
                return ResourceManager.GetString("frm_PreLimit_Title", resourceCulture);
            }
        }
        
        public static string frm_Print_All {
            get {
                return ResourceManager.GetString("frm_Print_All", resourceCulture);
            }
        }
        
        public static string frm_Print_FitWidth {
            get {
                return ResourceManager.GetString("frm_Print_FitWidth", resourceCulture);
            }
        }
        
        public static string frm_Print_FontSize {
            get {
                return ResourceManager.GetString("frm_Print_FontSize", resourceCulture);
            }
        }
    }
}
