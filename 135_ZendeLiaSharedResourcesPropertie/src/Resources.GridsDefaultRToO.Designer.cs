namespace ZendeLia.SharedResources.Properties {
    public partial class Resources {
        
        public static string grd_Default_ResponseAct {
            get {
                return ResourceManager.GetString("grd_Default_ResponseAct", resourceCulture);
            }
        }
        
        public static string grd_Default_ResponseReq {
            get {
                return ResourceManager.GetString("grd_Default_ResponseReq", resourceCulture);
            }
        }
        
        public static string grd_Default_Result {
            get {
                return ResourceManager.GetString("grd_Default_Result", resourceCulture);
            }
        }
        
        public static string grd_Default_RightMargin {
            get {
                return ResourceManager.GetString("grd_Default_RightMargin", resourceCulture);
            }
        }
        
        public static string grd_Default_RowHeight {
            get {
                return ResourceManager.GetString("grd_Default_RowHeight", resourceCulture);
            }
        }
        
        public static string grd_Default_RowStriping {
            get {
                return ResourceManager.GetString("grd_Default_RowStriping", resourceCulture);
            }
        }
        
        public static string grd_Default_RunNum {
            get {
                return ResourceManager.GetString("grd_Default_RunNum", resourceCulture);
            }
        }
        
        public static string grd_Default_SampleNum {
            get {
                return ResourceManager.GetString("grd_Default_SampleNum", resourceCulture);
            }
        }
        
        public static string grd_Default_SamplerNum {
            get {
                return ResourceManager.GetString("grd_Default_SamplerNum", resourceCulture);
            }
        }
        
        public static string grd_Default_SampleType {
            get {
                return ResourceManager.GetString("grd_Default_SampleType", resourceCulture);
            }
        }
        
        public static string grd_Default_SamplingFrequency {
            get {
                return ResourceManager.GetString("grd_Default_SamplingFrequency", resourceCulture);
            }
        }
        
        public static string grd_Default_SamplingPeriod {
            get {
                return ResourceManager.GetString("grd_Default_SamplingPeriod", resourceCulture);
            }
        }
        
        public static string grd_Default_SamplingPoint {
            get {
                return ResourceManager.GetString("grd_Default_SamplingPoint", resourceCulture);
            }
        }
        
        public static string grd_Default_SampLocType {
            get {
                return ResourceManager.GetString("grd_Default_SampLocType", resourceCulture);
            }
        }
        
        public static string grd_Default_SampPointID {
            get {
                return ResourceManager.GetString("grd_Default_SampPointID", resourceCulture);
            }
        }
        
        public static string grd_Default_SampTime {
            get {
                return ResourceManager.GetString("grd_Default_SampTime", resourceCulture);
            }
        }
        
        public static string grd_Default_SaveDataType1 {
            get {
                return ResourceManager.GetString("grd_Default_SaveDataType1", resourceCulture);
            }
        }
        
        public static string grd_Default_SaveDataType2 {
            get {
                return ResourceManager.GetString("grd_Default_SaveDataType2", resourceCulture);
            }
        }
        
        public static string grd_Default_ScreenFontName {
            get {
                return ResourceManager.GetString("grd_Default_ScreenFontName", resourceCulture);
            }
        }
        
        public static string grd_Default_ScreenFontSize {
            get {
                return ResourceManager.GetString("grd_Default_ScreenFontSize", resourceCulture);
            }
        }
        
        public static string grd_Default_Section {
            get {
                return ResourceManager.GetString("grd_Default_Section", resourceCulture);
            }
        }
        
        public static string grd_Default_SectionName {
            get {
                return ResourceManager.GetString("grd_Default_SectionName", resourceCulture);
            }
        }
        
        public static string grd_Default_SectionType {
            get {
                return ResourceManager.GetString("grd_Default_SectionType", resourceCulture);
            }
        }
        
        public static string grd_Default_Security {
            get {
                return ResourceManager.GetString("grd_Default_Security", resourceCulture);
            }
        }
        
        public static string grd_Default_SecuritySetting {
            get {
                return ResourceManager.GetString("grd_Default_SecuritySetting", resourceCulture);
            }
        }
        
        public static string grd_Default_SecuritySettingLP {
            get {
                return ResourceManager.GetString("grd_Default_SecuritySettingLP", resourceCulture);
            }
        }
        
        public static string grd_Default_Server {
            get {
                return ResourceManager.GetString("grd_Default_Server", resourceCulture);
            }
        }
        
        public static string grd_Default_ServerDiscoveryURL {
            get {
                return ResourceManager.GetString("grd_Default_ServerDiscoveryURL", resourceCulture);
            }
        }
        
        public static string grd_Default_ServerName {
            get {
                return ResourceManager.GetString("grd_Default_ServerName", resourceCulture);
            }
        }
        
        public static string grd_Default_Service {
            get {
                return ResourceManager.GetString("grd_Default_Service", resourceCulture);
            }
        }
        
        public static string grd_Default_SewerAccount {
            get {
                return ResourceManager.GetString("grd_Default_SewerAccount", resourceCulture);
            }
        }
        
        public static string grd_Default_Shares {
            get {
                return ResourceManager.GetString("grd_Default_Shares", resourceCulture);
            }
        }
        
        public static string grd_Default_ShowAvg {
            get {
                return ResourceManager.GetString("grd_Default_ShowAvg", resourceCulture);
            }
        }
        
        public static string grd_Default_ShowCount {
            get {
                return ResourceManager.GetString("grd_Default_ShowCount", resourceCulture);
            }
        }
        
        public static string grd_Default_ShowDateRange {
            get {
                return ResourceManager.GetString("grd_Default_ShowDateRange", resourceCulture);
            }
        }
        
        public static string grd_Default_ShowDVName {
            get {
                return ResourceManager.GetString("grd_Default_ShowDVName", resourceCulture);
            }
        }
        
        public static string grd_Default_ShowDVType {
            get {
                return ResourceManager.GetString("grd_Default_ShowDVType", resourceCulture);
            }
        }
        
        public static string grd_Default_ShowGMean {
            get {
                return ResourceManager.GetString("grd_Default_ShowGMean", resourceCulture);
            }
        }
        
        public static string grd_Default_ShowMax {
            get {
                return ResourceManager.GetString("grd_Default_ShowMax", resourceCulture);
            }
        }
        
        public static string grd_Default_ShowMin {
            get {
                return ResourceManager.GetString("grd_Default_ShowMin", resourceCulture);
            }
        }
        
        public static string grd_Default_ShowStdDev {
            get {
                return ResourceManager.GetString("grd_Default_ShowStdDev", resourceCulture);
            }
        }
        
        public static string grd_Default_ShowSum {
            get {
                return ResourceManager.GetString("grd_Default_ShowSum", resourceCulture);
            }
        }
        
        public static string grd_Default_SiteArea {
            get {
                return ResourceManager.GetString("grd_Default_SiteArea", resourceCulture);
            }
        }
        
        public static string grd_Default_SiteDetail {
            get {
                return ResourceManager.GetString("grd_Default_SiteDetail", resourceCulture);
            }
        }
        
        public static string grd_Default_SiteOwner {
            get {
                return ResourceManager.GetString("grd_Default_SiteOwner", resourceCulture);
            }
        }
        
        public static string grd_Default_SiteType {
            get {
                return ResourceManager.GetString("grd_Default_SiteType", resourceCulture);
            }
        }
        
        public static string grd_Default_Solvent {
            get {
                return ResourceManager.GetString("grd_Default_Solvent", resourceCulture);
            }
        }
        
        public static string grd_Default_Sort {
            get {
                return ResourceManager.GetString("grd_Default_Sort", resourceCulture);
            }
        }
        
        public static string grd_Default_SpecGravity {
            get {
                return ResourceManager.GetString("grd_Default_SpecGravity", resourceCulture);
            }
        }
        
        public static string grd_Default_Special {
            get {
                return ResourceManager.GetString("grd_Default_Special", resourceCulture);
            }
        }
        
        public static string grd_Default_Spill {
            get {
                return ResourceManager.GetString("grd_Default_Spill", resourceCulture);
            }
        }
        
        public static string grd_Default_SplitPages {
            get {
                return ResourceManager.GetString("grd_Default_SplitPages", resourceCulture);
            }
        }
        
        public static string grd_Default_StartDate {
            get {
                return ResourceManager.GetString("grd_Default_StartDate", resourceCulture);
            }
        }
        
        public static string grd_Default_StartMaximized {
            get {
                return ResourceManager.GetString("grd_Default_StartMaximized", resourceCulture);
            }
        }
        
        public static string grd_Default_StartupOffset {
            get {
                return ResourceManager.GetString("grd_Default_StartupOffset", resourceCulture);
            }
        }
        
        public static string grd_Default_State {
            get {
                return ResourceManager.GetString("grd_Default_State", resourceCulture);
            }
        }
        
        public static string grd_Default_Status {
            get {
                return ResourceManager.GetString("grd_Default_Status", resourceCulture);
            }
        }
        
        public static string grd_Default_StdDev {
            get {
                return ResourceManager.GetString("grd_Default_StdDev", resourceCulture);
            }
        }
        
        public static string grd_Default_Sum {
            get {
                return ResourceManager.GetString("grd_Default_Sum", resourceCulture);
            }
        }
        
        public static string grd_Default_Summaries {
            get {
                return ResourceManager.GetString("grd_Default_Summaries", resourceCulture);
            }
        }
        
        public static string grd_Default_Summary {
            get {
                return ResourceManager.GetString("grd_Default_Summary", resourceCulture);
            }
        }
        
        public static string grd_Default_SummaryCalc {
            get {
                return ResourceManager.GetString("grd_Default_SummaryCalc", resourceCulture);
            }
        }
        
        public static string grd_Default_SummaryOption {
            get {
                return ResourceManager.GetString("grd_Default_SummaryOption", resourceCulture);
            }
        }
        
        public static string grd_Default_SummaryType {
            get {
                return ResourceManager.GetString("grd_Default_SummaryType", resourceCulture);
            }
        }
        
        public static string grd_Default_SurchargeLimit {
            get {
                return ResourceManager.GetString("grd_Default_SurchargeLimit", resourceCulture);
            }
        }
        
        public static string grd_Default_SurchargeRate {
            get {
                return ResourceManager.GetString("grd_Default_SurchargeRate", resourceCulture);
            }
        }
        
        public static string grd_Default_TableName {
            get {
                return ResourceManager.GetString("grd_Default_TableName", resourceCulture);
            }
        }
        
        public static string grd_Default_Tags {
            get {
                return ResourceManager.GetString("grd_Default_Tags", resourceCulture);
            }
        }
        
        public static string grd_Default_Template {
            get {
                return ResourceManager.GetString("grd_Default_Template", resourceCulture);
            }
        }
        
        public static string grd_Default_TemplateFile {
            get {
                return ResourceManager.GetString("grd_Default_TemplateFile", resourceCulture);
            }
        }
        
        public static string grd_Default_TemplateID {
            get {
                return ResourceManager.GetString("grd_Default_TemplateID", resourceCulture);
            }
        }
        
        public static string grd_Default_TemplateLastModified {
            get {
                return ResourceManager.GetString("grd_Default_TemplateLastModified", resourceCulture);
            }
        }
        
        public static string grd_Default_TemplateName {
            get {
                return ResourceManager.GetString("grd_Default_TemplateName", resourceCulture);
            }
        }
        
        public static string grd_Default_TerminologyID {
            get {
                return ResourceManager.GetString("grd_Default_TerminologyID", resourceCulture);
            }
        }
        
        public static string grd_Default_Time {
            get {
                return ResourceManager.GetString("grd_Default_Time", resourceCulture);
            }
        }
        
        public static string grd_Default_Title {
            get {
                return ResourceManager.GetString("grd_Default_Title", resourceCulture);
            }
        }
        
        public static string grd_Default_TOMP {
            get {
                return ResourceManager.GetString("grd_Default_TOMP", resourceCulture);
            }
        }
        
        public static string grd_Default_Tool {
            get {
                return ResourceManager.GetString("grd_Default_Tool", resourceCulture);
            }
        }
        
        public static string grd_Default_Topic {
            get {
                return ResourceManager.GetString("grd_Default_Topic", resourceCulture);
            }
        }
        
        public static string grd_Default_TopMargin {
            get {
                return ResourceManager.GetString("grd_Default_TopMargin", resourceCulture);
            }
        }
        
        public static string grd_Default_Tracked {
            get {
                return ResourceManager.GetString("grd_Default_Tracked", resourceCulture);
            }
        }
        
        public static string grd_Default_Trips {
            get {
                return ResourceManager.GetString("grd_Default_Trips", resourceCulture);
            }
        }
        
        public static string grd_Default_Type {
            get {
                return ResourceManager.GetString("grd_Default_Type", resourceCulture);
            }
        }
        
        public static string grd_Default_Units {
            get {
                return ResourceManager.GetString("grd_Default_Units", resourceCulture);
            }
        }
        
        public static string grd_Default_UnitType {
            get {
                return ResourceManager.GetString("grd_Default_UnitType", resourceCulture);
            }
        }
        
        public static string grd_Default_Untracked {
            get {
                return ResourceManager.GetString("grd_Default_Untracked", resourceCulture);
            }
        }
        
        public static string grd_Default_UpperLimit {
            get {
                return ResourceManager.GetString("grd_Default_UpperLimit", resourceCulture);
            }
        }
        
        public static string grd_Default_UseAsType {
            get {
                return ResourceManager.GetString("grd_Default_UseAsType", resourceCulture);
            }
        }
        
        public static string grd_Default_UseFormula {
            get {
                return ResourceManager.GetString("grd_Default_UseFormula", resourceCulture);
            }
        }
        
        public static string grd_Default_UserDateTime {
            get {
                return ResourceManager.GetString("grd_Default_UserDateTime", resourceCulture);
            }
        }
        
        public static string grd_Default_UserDesc {
            get {
                return ResourceManager.GetString("grd_Default_UserDesc", resourceCulture);
            }
        }
        
        public static string grd_Default_UserID {
            get {
                return ResourceManager.GetString("grd_Default_UserID", resourceCulture);
            }
        }
        
        public static string grd_Default_UserName {
            get {
                return ResourceManager.GetString("grd_Default_UserName", resourceCulture);
            }
        }
        
        public static string grd_Default_UserPassword {
            get {
                return ResourceManager.GetString("grd_Default_UserPassword", resourceCulture);
            }
        }
        
        public static string grd_Default_Validation {
            get {
                return ResourceManager.GetString("grd_Default_Validation", resourceCulture);
            }
        }
        
        public static string grd_Default_Value {
            get {
                return ResourceManager.GetString("grd_Default_Value", resourceCulture);
            }
        }
        
        public static string grd_Default_Version {
            get {
                return ResourceManager.GetString("grd_Default_Version", resourceCulture);
            }
        }
        
        public static string grd_Default_ViewID {
            get {
                return ResourceManager.GetString("grd_Default_ViewID", resourceCulture);
            }
        }
        
        public static string grd_Default_ViewName {
            get {
                return ResourceManager.GetString("grd_Default_ViewName", resourceCulture);
            }
        }
        
        public static string grd_Default_Violation {
            get {
                return ResourceManager.GetString("grd_Default_Violation", resourceCulture);
            }
        }
        
        public static string grd_Default_ViolationText {
            get {
                return ResourceManager.GetString("grd_Default_ViolationText", resourceCulture);
            }
        }
        
        public static string grd_Default_WarnPercent {
            get {
                return ResourceManager.GetString("grd_Default_WarnPercent", resourceCulture);
            }
        }
        
        public static string grd_Default_WaterAccount {
            get {
                return ResourceManager.GetString("grd_Default_WaterAccount", resourceCulture);
            }
        }
        
        public static string grd_Default_WaterUsage {
            get {
                return ResourceManager.GetString("grd_Default_WaterUsage", resourceCulture);
            }
        }
        
        public static string grd_Default_Website {
            get {
                return ResourceManager.GetString("grd_Default_Website", resourceCulture);
            }
        }
        
        public static string grd_Default_Worksheet {
            get {
                return ResourceManager.GetString("grd_Default_Worksheet", resourceCulture);
            }
        }
        
        public static string grd_Default_Workstation {
            get {
                return ResourceManager.GetString("grd_Default_Workstation", resourceCulture);
            }
        }
        
        public static string grd_Default_XOffset {
            get {
                return ResourceManager.GetString("grd_Default_XOffset", resourceCulture);
            }
        }
        
        public static string grd_Default_YearlySumType {
            get {
                return ResourceManager.GetString("grd_Default_YearlySumType", resourceCulture);
            }
        }
        
        public static string grd_Default_YOffset {
            get {
                return ResourceManager.GetString("grd_Default_YOffset", resourceCulture);
            }
        }
        
        public static string grd_Default_Zip {
            get {
                return ResourceManager.GetString("grd_Default_Zip", resourceCulture);
            }
        }
        
        public static string grd_Department {
            get {
                return ResourceManager.GetString("grd_Department", resourceCulture);
            }
        }
        
        public static string grd_Dfefault_FooterCenterFont {
            get {
                return ResourceManager.GetString("grd_Dfefault_FooterCenterFont", resourceCulture);
            }
        }
        
        public static string grd_DischargeLoadInfo_Ec {
            get {
                return ResourceManager.GetString("grd_DischargeLoadInfo_Ec", resourceCulture);
            }
        }
        
        public static string grd_DischargeLoadInfo_Ph {
            get {
                return ResourceManager.GetString("grd_DischargeLoadInfo_Ph", resourceCulture);
            }
        }
        
        public static string grd_DisLoadParameters_Value {
            get {
                return ResourceManager.GetString("grd_DisLoadParameters_Value", resourceCulture);
            }
        }
        
        public static string grd_DocLibrary {
            get {
                return ResourceManager.GetString("grd_DocLibrary", resourceCulture);
            }
        }
        
        public static string grd_DocLibrary_Main {
            get {
                return ResourceManager.GetString("grd_DocLibrary_Main", resourceCulture);
            }
        }
        
        public static string grd_DocLibrary_PickList {
            get {
                return ResourceManager.GetString("grd_DocLibrary_PickList", resourceCulture);
            }
        }
        
        public static string grd_Employee_Main {
            get {
                return ResourceManager.GetString("grd_Employee_Main", resourceCulture);
            }
        }
        
        public static string grd_Employee_Main_fldLaborName {
            get {
                return ResourceManager.GetString("grd_Employee_Main_fldLaborName", resourceCulture);
            }
        }
        
        public static string grd_EQ_AssocTasks {
            get {
                return ResourceManager.GetString("grd_EQ_AssocTasks", resourceCulture);
            }
        }
        
        public static string grd_EQ_CompWO {
            get {
                return ResourceManager.GetString("grd_EQ_CompWO", resourceCulture);
            }
        }
        
        public static string grd_EQ_InService {
            get {
                return ResourceManager.GetString("grd_EQ_InService", resourceCulture);
            }
        }
        
        public static string grd_EQ_Main {
            get {
                return ResourceManager.GetString("grd_EQ_Main", resourceCulture);
            }
        }
        
        public static string grd_EQ_MeterReadings {
            get {
                return ResourceManager.GetString("grd_EQ_MeterReadings", resourceCulture);
            }
        }
        
        public static string grd_EQ_Meters {
            get {
                return ResourceManager.GetString("grd_EQ_Meters", resourceCulture);
            }
        }
        
        public static string grd_EQ_OpenWO {
            get {
                return ResourceManager.GetString("grd_EQ_OpenWO", resourceCulture);
            }
        }
        
        public static string grd_EQ_Parts {
            get {
                return ResourceManager.GetString("grd_EQ_Parts", resourceCulture);
            }
        }
        
        public static string grd_EQ_Task {
            get {
                return ResourceManager.GetString("grd_EQ_Task", resourceCulture);
            }
        }
        
        public static string grd_EQ_Tasks {
            get {
                return ResourceManager.GetString("grd_EQ_Tasks", resourceCulture);
            }
        }
        
        public static string grd_EqPriority_Main {
            get {
                return ResourceManager.GetString("grd_EqPriority_Main", resourceCulture);
            }
        }
        
        public static string grd_EQType_Main {
            get {
                return ResourceManager.GetString("grd_EQType_Main", resourceCulture);
            }
        }
        
        public static string grd_Equip_DocLibrary {
            get {
                return ResourceManager.GetString("grd_Equip_DocLibrary", resourceCulture);
            }
        }
        
        public static string grd_Facility {
            get {
                return ResourceManager.GetString("grd_Facility", resourceCulture);
            }
        }
        
        public static string grd_Facility_BackupType {
            get {
                return ResourceManager.GetString("grd_Facility_BackupType", resourceCulture);
            }
        }
        
        public static string grd_Facility_CalcRange {
            get {
                return ResourceManager.GetString("grd_Facility_CalcRange", resourceCulture);
            }
        }
        
        public static string grd_Facility_CalcType {
            get {
                return ResourceManager.GetString("grd_Facility_CalcType", resourceCulture);
            }
        }
        
        public static string grd_Facility_Sort {
            get {
                return ResourceManager.GetString("grd_Facility_Sort", resourceCulture);
            }
        }
        
        public static string grd_Facility_Type {
            get {
                return ResourceManager.GetString("grd_Facility_Type", resourceCulture);
            }
        }
        
        public static string grd_Formula {
            get {
                return ResourceManager.GetString("grd_Formula", resourceCulture);
            }
        }
        
        public static string grd_Formula_Orderable {
            get {
                return ResourceManager.GetString("grd_Formula_Orderable", resourceCulture);
            }
        }
        
        public static string grd_FormulaLPBio {
            get {
                return ResourceManager.GetString("grd_FormulaLPBio", resourceCulture);
            }
        }
        
        public static string grd_FormulaLPData {
            get {
                return ResourceManager.GetString("grd_FormulaLPData", resourceCulture);
            }
        }
        
        public static string grd_FormulaLPLoc {
            get {
                return ResourceManager.GetString("grd_FormulaLPLoc", resourceCulture);
            }
        }
        
        public static string grd_FormulaLPSamp {
            get {
                return ResourceManager.GetString("grd_FormulaLPSamp", resourceCulture);
            }
        }
        
        public static string grd_Graph {
            get {
                return ResourceManager.GetString("grd_Graph", resourceCulture);
            }
        }
        
        public static string grd_IndLoc {
            get {
                return ResourceManager.GetString("grd_IndLoc", resourceCulture);
            }
        }
        
        public static string grd_IndLocBio {
            get {
                return ResourceManager.GetString("grd_IndLocBio", resourceCulture);
            }
        }
        
        public static string grd_IndLocLoc {
            get {
                return ResourceManager.GetString("grd_IndLocLoc", resourceCulture);
            }
        }
        
        public static string grd_IndLocSamp {
            get {
                return ResourceManager.GetString("grd_IndLocSamp", resourceCulture);
            }
        }
        
        public static string grd_IndLocSite {
            get {
                return ResourceManager.GetString("grd_IndLocSite", resourceCulture);
            }
        }
        
        public static string grd_JournalActions {
            get {
                return ResourceManager.GetString("grd_JournalActions", resourceCulture);
            }
        }
        
        public static string grd_JournalActionTypes {
            get {
                return ResourceManager.GetString("grd_JournalActionTypes", resourceCulture);
            }
        }
        
        public static string grd_JournalEvents {
            get {
                return ResourceManager.GetString("grd_JournalEvents", resourceCulture);
            }
        }
        
        public static string grd_JournalEventTypes {
            get {
                return ResourceManager.GetString("grd_JournalEventTypes", resourceCulture);
            }
        }
        
        public static string grd_JournalTemplates {
            get {
                return ResourceManager.GetString("grd_JournalTemplates", resourceCulture);
            }
        }
        
        public static string grd_JournalUsers {
            get {
                return ResourceManager.GetString("grd_JournalUsers", resourceCulture);
            }
        }
        
        public static string grd_Labor {
            get {
                return ResourceManager.GetString("grd_Labor", resourceCulture);
            }
        }
        
        public static string grd_LaborAccount {
            get {
                return ResourceManager.GetString("grd_LaborAccount", resourceCulture);
            }
        }
        
        public static string grd_LaborClass {
            get {
                return ResourceManager.GetString("grd_LaborClass", resourceCulture);
            }
        }
        
        public static string grd_LaborOpenWO {
            get {
                return ResourceManager.GetString("grd_LaborOpenWO", resourceCulture);
            }
        }
        
        public static string grd_LaborPM {
            get {
                return ResourceManager.GetString("grd_LaborPM", resourceCulture);
            }
        }
        
        public static string grd_LaborType {
            get {
                return ResourceManager.GetString("grd_LaborType", resourceCulture);
            }
        }
        
        public static string grd_LaborWOHistory {
            get {
                return ResourceManager.GetString("grd_LaborWOHistory", resourceCulture);
            }
        }
        
        public static string grd_Lists_CompWO {
            get {
                return ResourceManager.GetString("grd_Lists_CompWO", resourceCulture);
            }
        }
        
        public static string grd_Lists_OpenWO {
            get {
                return ResourceManager.GetString("grd_Lists_OpenWO", resourceCulture);
            }
        }
        
        public static string grd_Loc {
            get {
                return ResourceManager.GetString("grd_Loc", resourceCulture);
            }
        }
        
        public static string grd_Loc_Description {
            get {
                return ResourceManager.GetString("grd_Loc_Description", resourceCulture);
            }
        }
        
        public static string grd_Location_Main {
            get {
                return ResourceManager.GetString("grd_Location_Main", resourceCulture);
            }
        }
        
        public static string grd_LocBio {
            get {
                return ResourceManager.GetString("grd_LocBio", resourceCulture);
            }
        }
        
        public static string grd_LocBio_Description {
            get {
                return ResourceManager.GetString("grd_LocBio_Description", resourceCulture);
            }
        }
        
        public static string grd_LocLoc {
            get {
                return ResourceManager.GetString("grd_LocLoc", resourceCulture);
            }
        }
        
        public static string grd_LocLoc_Description {
            get {
                return ResourceManager.GetString("grd_LocLoc_Description", resourceCulture);
            }
        }
        
        public static string grd_LocLP {
            get {
                return ResourceManager.GetString("grd_LocLP", resourceCulture);
            }
        }
        
        public static string grd_LocLP_Description {
            get {
                return ResourceManager.GetString("grd_LocLP_Description", resourceCulture);
            }
        }
        
        public static string grd_LocLPBio {
            get {
                return ResourceManager.GetString("grd_LocLPBio", resourceCulture);
            }
        }
        
        public static string grd_LocLPBio_Description {
            get {
                return ResourceManager.GetString("grd_LocLPBio_Description", resourceCulture);
            }
        }
        
        public static string grd_LocLPLoc {
            get {
                return ResourceManager.GetString("grd_LocLPLoc", resourceCulture);
            }
        }
        
        public static string grd_LocLPLoc_Description {
            get {
                return ResourceManager.GetString("grd_LocLPLoc_Description", resourceCulture);
            }
        }
        
        public static string grd_LocLPSamp {
            get {
                return ResourceManager.GetString("grd_LocLPSamp", resourceCulture);
            }
        }
        
        public static string grd_LocLPSamp_Description {
            get {
                return ResourceManager.GetString("grd_LocLPSamp_Description", resourceCulture);
            }
        }
        
        public static string grd_LocLPSite {
            get {
                return ResourceManager.GetString("grd_LocLPSite", resourceCulture);
            }
        }
        
        public static string grd_LocLPSite_Description {
            get {
                return ResourceManager.GetString("grd_LocLPSite_Description", resourceCulture);
            }
        }
        
        public static string grd_LocSamp {
            get {
                return ResourceManager.GetString("grd_LocSamp", resourceCulture);
            }
        }
        
        public static string grd_LocSamp_Description {
            get {
                return ResourceManager.GetString("grd_LocSamp_Description", resourceCulture);
            }
        }
        
        public static string grd_LocSite {
            get {
                return ResourceManager.GetString("grd_LocSite", resourceCulture);
            }
        }
        
        public static string grd_LocSite_Description {
            get {
                return ResourceManager.GetString("grd_LocSite_Description", resourceCulture);
            }
        }
        
        public static string grd_LoggedDocs {
            get {
                return ResourceManager.GetString("grd_LoggedDocs", resourceCulture);
            }
        }
        
        public static string grd_LP {
            get {
                return ResourceManager.GetString("grd_LP", resourceCulture);
            }
        }
        
        public static string grd_LP_Description {
            get {
                return ResourceManager.GetString("grd_LP_Description", resourceCulture);
            }
        }
        
        public static string grd_LPBio {
            get {
                return ResourceManager.GetString("grd_LPBio", resourceCulture);
            }
        }
        
        public static string grd_LPBio_Description {
            get {
                return ResourceManager.GetString("grd_LPBio_Description", resourceCulture);
            }
        }
        
        public static string grd_LPData {
            get {
                return ResourceManager.GetString("grd_LPData", resourceCulture);
            }
        }
        
        public static string grd_LPLoc {
            get {
                return ResourceManager.GetString("grd_LPLoc", resourceCulture);
            }
        }
        
        public static string grd_LPLoc_Description {
            get {
                return ResourceManager.GetString("grd_LPLoc_Description", resourceCulture);
            }
        }
        
        public static string grd_LPLoc_FormulaName {
            get {
                return ResourceManager.GetString("grd_LPLoc_FormulaName", resourceCulture);
            }
        }
        
        public static string grd_LPSamp {
            get {
                return ResourceManager.GetString("grd_LPSamp", resourceCulture);
            }
        }
        
        public static string grd_LPSamp_Description {
            get {
                return ResourceManager.GetString("grd_LPSamp_Description", resourceCulture);
            }
        }
        
        public static string grd_LPSampPRE {
            get {
                return ResourceManager.GetString("grd_LPSampPRE", resourceCulture);
            }
        }
        
        public static string grd_LPSampPRE_LocName {
            get {
                return ResourceManager.GetString("grd_LPSampPRE_LocName", resourceCulture);
            }
        }
        
        public static string grd_LPSecurityOp10 {
            get {
                return ResourceManager.GetString("grd_LPSecurityOp10", resourceCulture);
            }
        }
        
        public static string grd_LPSite {
            get {
                return ResourceManager.GetString("grd_LPSite", resourceCulture);
            }
        }
        
        public static string grd_LPSite_Description {
            get {
                return ResourceManager.GetString("grd_LPSite_Description", resourceCulture);
            }
        }

        public static string grd_Meters {
            get {
                return ResourceManager.GetString("grd_Meters", resourceCulture);
            }
        }
        
        public static string grd_Meters_MeterReadings {
            get {
                return ResourceManager.GetString("grd_Meters_MeterReadings", resourceCulture);
            }
        }
        
        public static string grd_Meters_Report {
            get {
                return ResourceManager.GetString("grd_Meters_Report", resourceCulture);
            }
        }
        
        public static string grd_NonConventional {
            get {
                return ResourceManager.GetString("grd_NonConventional", resourceCulture);
            }
        }
        
        public static string grd_Notes_Main {
            get {
                return ResourceManager.GetString("grd_Notes_Main", resourceCulture);
            }
        }

        public static string grd_Notes_Report {
            get {
                return ResourceManager.GetString("grd_Notes_Report", resourceCulture);
            }
        }

        public static string grd_Nutrient {
            get {
                return ResourceManager.GetString("grd_Nutrient", resourceCulture);
            }
        }
        
        public static string grd_OPC_DDEDayEnd {
            get {
                return ResourceManager.GetString("grd_OPC_DDEDayEnd", resourceCulture);
            }
        }
        
        public static string grd_OpcDdeGroup_Main {
            get {
                return ResourceManager.GetString("grd_OpcDdeGroup_Main", resourceCulture);
            }
        }
        
        public static string grd_OpcDdeLinks {
            get {
                return ResourceManager.GetString("grd_OpcDdeLinks", resourceCulture);
            }
        }
        
        public static string grd_OPCUALinks {
            get {
                return ResourceManager.GetString("grd_OPCUALinks", resourceCulture);
            }
        }

        public static string grd_OpenWO {
            get {
                return ResourceManager.GetString("grd_OpenWO", resourceCulture);
            }
        }
        
        public static string grd_OpenWO_DocLibrary {
            get {
                return ResourceManager.GetString("grd_OpenWO_DocLibrary", resourceCulture);
            }
        }
        
        public static string grd_OpenWO_EQ {
            get {
                return ResourceManager.GetString("grd_OpenWO_EQ", resourceCulture);
            }
        }
        
        public static string grd_OpenWO_fldWONumber {
            get {
                return ResourceManager.GetString("grd_OpenWO_fldWONumber", resourceCulture);
            }
        }
        
        public static string grd_OpenWO_Meters {
            get {
                return ResourceManager.GetString("grd_OpenWO_Meters", resourceCulture);
            }
        }
        
        public static string grd_OpenWO_Sub {
            get {
                return ResourceManager.GetString("grd_OpenWO_Sub", resourceCulture);
            }
        }
        
        public static string grd_OpenWOParts {
            get {
                return ResourceManager.GetString("grd_OpenWOParts", resourceCulture);
            }
        }
        
        public static string grd_OperatorLog {
            get {
                return ResourceManager.GetString("grd_OperatorLog", resourceCulture);
            }
        }
    }
}
