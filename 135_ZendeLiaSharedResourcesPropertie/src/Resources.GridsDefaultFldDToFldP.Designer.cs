namespace ZendeLia.SharedResources.Properties {
    public partial class Resources {
        
        public static string grd_Default_fldDowntimeEnd {
            get {
                return ResourceManager.GetString("grd_Default_fldDowntimeEnd", resourceCulture);
            }
        }
        
        public static string grd_Default_fldDowntimeStart {
            get {
                return ResourceManager.GetString("grd_Default_fldDowntimeStart", resourceCulture);
            }
        }
        
        public static string grd_Default_fldEmailList {
            get {
                return ResourceManager.GetString("grd_Default_fldEmailList", resourceCulture);
            }
        }
        
        public static string grd_Default_fldEmpDept {
            get {
                return ResourceManager.GetString("grd_Default_fldEmpDept", resourceCulture);
            }
        }
        
        public static string grd_Default_fldEmployee {
            get {
                return ResourceManager.GetString("grd_Default_fldEmployee", resourceCulture);
            }
        }
        
        public static string grd_Default_fldEmployeeAssignedTo {
            get {
                return ResourceManager.GetString("grd_Default_fldEmployeeAssignedTo", resourceCulture);
            }
        }
        
        public static string grd_Default_fldEmployeeAssignedToDept {
            get {
                return ResourceManager.GetString("grd_Default_fldEmployeeAssignedToDept", resourceCulture);
            }
        }
        
        public static string grd_Default_fldEmployeeAssignedToID {
            get {
                return ResourceManager.GetString("grd_Default_fldEmployeeAssignedToID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldEmployeeID {
            get {
                return ResourceManager.GetString("grd_Default_fldEmployeeID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldEnabled {
            get {
                return ResourceManager.GetString("grd_Default_fldEnabled", resourceCulture);
            }
        }
        
        public static string grd_Default_fldEPLID {
            get {
                return ResourceManager.GetString("grd_Default_fldEPLID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldEqComments {
            get {
                return ResourceManager.GetString("grd_Default_fldEqComments", resourceCulture);
            }
        }
        
        public static string grd_Default_fldEqCustom01 {
            get {
                return ResourceManager.GetString("grd_Default_fldEqCustom01", resourceCulture);
            }
        }
        
        public static string grd_Default_fldEqCustom02 {
            get {
                return ResourceManager.GetString("grd_Default_fldEqCustom02", resourceCulture);
            }
        }
        
        public static string grd_Default_fldEqCustom03 {
            get {
                return ResourceManager.GetString("grd_Default_fldEqCustom03", resourceCulture);
            }
        }
        
        public static string grd_Default_fldEqCustom04 {
            get {
                return ResourceManager.GetString("grd_Default_fldEqCustom04", resourceCulture);
            }
        }
        
        public static string grd_Default_fldEqCustom05 {
            get {
                return ResourceManager.GetString("grd_Default_fldEqCustom05", resourceCulture);
            }
        }
        
        public static string grd_Default_fldEqCustom06 {
            get {
                return ResourceManager.GetString("grd_Default_fldEqCustom06", resourceCulture);
            }
        }
        
        public static string grd_Default_fldEqCustom07 {
            get {
                return ResourceManager.GetString("grd_Default_fldEqCustom07", resourceCulture);
            }
        }
        
        public static string grd_Default_fldEqCustom08 {
            get {
                return ResourceManager.GetString("grd_Default_fldEqCustom08", resourceCulture);
            }
        }
        
        public static string grd_Default_fldEqCustom09 {
            get {
                return ResourceManager.GetString("grd_Default_fldEqCustom09", resourceCulture);
            }
        }
        
        public static string grd_Default_fldEqCustom10 {
            get {
                return ResourceManager.GetString("grd_Default_fldEqCustom10", resourceCulture);
            }
        }
        
        public static string grd_Default_fldEQDescription {
            get {
                return ResourceManager.GetString("grd_Default_fldEQDescription", resourceCulture);
            }
        }
        
        public static string grd_Default_fldEQLocationCode {
            get {
                return ResourceManager.GetString("grd_Default_fldEQLocationCode", resourceCulture);
            }
        }
        
        public static string grd_Default_fldEQLocationDesc {
            get {
                return ResourceManager.GetString("grd_Default_fldEQLocationDesc", resourceCulture);
            }
        }
        
        public static string grd_Default_fldEQLocationID {
            get {
                return ResourceManager.GetString("grd_Default_fldEQLocationID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldEqPartComments {
            get {
                return ResourceManager.GetString("grd_Default_fldEqPartComments", resourceCulture);
            }
        }
        
        public static string grd_Default_fldEqPriority {
            get {
                return ResourceManager.GetString("grd_Default_fldEqPriority", resourceCulture);
            }
        }
        
        public static string grd_Default_fldEqPriorityCode {
            get {
                return ResourceManager.GetString("grd_Default_fldEqPriorityCode", resourceCulture);
            }
        }
        
        public static string grd_Default_fldEqPriorityID {
            get {
                return ResourceManager.GetString("grd_Default_fldEqPriorityID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldEQSubLocationCode {
            get {
                return ResourceManager.GetString("grd_Default_fldEQSubLocationCode", resourceCulture);
            }
        }
        
        public static string grd_Default_fldEQSubLocationDesc {
            get {
                return ResourceManager.GetString("grd_Default_fldEQSubLocationDesc", resourceCulture);
            }
        }
        
        public static string grd_Default_fldEQSubLocationID {
            get {
                return ResourceManager.GetString("grd_Default_fldEQSubLocationID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldEqTaskID {
            get {
                return ResourceManager.GetString("grd_Default_fldEqTaskID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldEqTypeCode {
            get {
                return ResourceManager.GetString("grd_Default_fldEqTypeCode", resourceCulture);
            }
        }
        
        public static string grd_Default_fldEqTypeDesc {
            get {
                return ResourceManager.GetString("grd_Default_fldEqTypeDesc", resourceCulture);
            }
        }
        
        public static string grd_Default_fldEqTypeID {
            get {
                return ResourceManager.GetString("grd_Default_fldEqTypeID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldEquip {
            get {
                return ResourceManager.GetString("grd_Default_fldEquip", resourceCulture);
            }
        }
        
        public static string grd_Default_fldEquipDept {
            get {
                return ResourceManager.GetString("grd_Default_fldEquipDept", resourceCulture);
            }
        }
        
        public static string grd_Default_fldEquipDeptID {
            get {
                return ResourceManager.GetString("grd_Default_fldEquipDeptID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldEquipDescription {
            get {
                return ResourceManager.GetString("grd_Default_fldEquipDescription", resourceCulture);
            }
        }
        
        public static string grd_Default_fldEquipID {
            get {
                return ResourceManager.GetString("grd_Default_fldEquipID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldEquipment {
            get {
                return ResourceManager.GetString("grd_Default_fldEquipment", resourceCulture);
            }
        }
        
        public static string grd_Default_fldEquipNo {
            get {
                return ResourceManager.GetString("grd_Default_fldEquipNo", resourceCulture);
            }
        }
        
        public static string grd_Default_fldEstHours {
            get {
                return ResourceManager.GetString("grd_Default_fldEstHours", resourceCulture);
            }
        }
        
        public static string grd_Default_fldEstQty {
            get {
                return ResourceManager.GetString("grd_Default_fldEstQty", resourceCulture);
            }
        }
        
        public static string grd_Default_fldFacility {
            get {
                return ResourceManager.GetString("grd_Default_fldFacility", resourceCulture);
            }
        }
        
        public static string grd_Default_fldFacilityID {
            get {
                return ResourceManager.GetString("grd_Default_fldFacilityID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldFedIDNo {
            get {
                return ResourceManager.GetString("grd_Default_fldFedIDNo", resourceCulture);
            }
        }
        
        public static string grd_Default_fldFileName {
            get {
                return ResourceManager.GetString("grd_Default_fldFileName", resourceCulture);
            }
        }
        
        public static string grd_Default_fldFilePath {
            get {
                return ResourceManager.GetString("grd_Default_fldFilePath", resourceCulture);
            }
        }
        
        public static string grd_Default_fldFileSize {
            get {
                return ResourceManager.GetString("grd_Default_fldFileSize", resourceCulture);
            }
        }
        
        public static string grd_Default_fldFromWarehouse {
            get {
                return ResourceManager.GetString("grd_Default_fldFromWarehouse", resourceCulture);
            }
        }
        
        public static string grd_Default_fldFullName {
            get {
                return ResourceManager.GetString("grd_Default_fldFullName", resourceCulture);
            }
        }
        
        public static string grd_Default_fldFullPath {
            get {
                return ResourceManager.GetString("grd_Default_fldFullPath", resourceCulture);
            }
        }
        
        public static string grd_Default_fldGroupDepartment {
            get {
                return ResourceManager.GetString("grd_Default_fldGroupDepartment", resourceCulture);
            }
        }
        
        public static string grd_Default_fldGroupDescription {
            get {
                return ResourceManager.GetString("grd_Default_fldGroupDescription", resourceCulture);
            }
        }
        
        public static string grd_Default_fldGroupID {
            get {
                return ResourceManager.GetString("grd_Default_fldGroupID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldGroupName {
            get {
                return ResourceManager.GetString("grd_Default_fldGroupName", resourceCulture);
            }
        }
        
        public static string grd_Default_fldGUID {
            get {
                return ResourceManager.GetString("grd_Default_fldGUID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldHasSchedule {
            get {
                return ResourceManager.GetString("grd_Default_fldHasSchedule", resourceCulture);
            }
        }
        
        public static string grd_Default_fldID {
            get {
                return ResourceManager.GetString("grd_Default_fldID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldInitials {
            get {
                return ResourceManager.GetString("grd_Default_fldInitials", resourceCulture);
            }
        }
        
        public static string grd_Default_fldInServiceStatus {
            get {
                return ResourceManager.GetString("grd_Default_fldInServiceStatus", resourceCulture);
            }
        }
        
        public static string grd_Default_fldInstructions {
            get {
                return ResourceManager.GetString("grd_Default_fldInstructions", resourceCulture);
            }
        }
        
        public static string grd_Default_fldIntDays {
            get {
                return ResourceManager.GetString("grd_Default_fldIntDays", resourceCulture);
            }
        }
        
        public static string grd_Default_fldInternal {
            get {
                return ResourceManager.GetString("grd_Default_fldInternal", resourceCulture);
            }
        }
        
        public static string grd_Default_fldIntervalDays {
            get {
                return ResourceManager.GetString("grd_Default_fldIntervalDays", resourceCulture);
            }
        }
        
        public static string grd_Default_fldIntUsage {
            get {
                return ResourceManager.GetString("grd_Default_fldIntUsage", resourceCulture);
            }
        }
        
        public static string grd_Default_fldInvoice {
            get {
                return ResourceManager.GetString("grd_Default_fldInvoice", resourceCulture);
            }
        }
        
        public static string grd_Default_fldInvoiceNumber {
            get {
                return ResourceManager.GetString("grd_Default_fldInvoiceNumber", resourceCulture);
            }
        }
        
        public static string grd_Default_fldIsArchived {
            get {
                return ResourceManager.GetString("grd_Default_fldIsArchived", resourceCulture);
            }
        }
        
        public static string grd_Default_fldIsConsumable {
            get {
                return ResourceManager.GetString("grd_Default_fldIsConsumable", resourceCulture);
            }
        }
        
        public static string grd_Default_fldisDefault {
            get {
                return ResourceManager.GetString("grd_Default_fldisDefault", resourceCulture);
            }
        }
        
        public static string grd_Default_fldIsEquip {
            get {
                return ResourceManager.GetString("grd_Default_fldIsEquip", resourceCulture);
            }
        }
        
        public static string grd_Default_fldIsLabor {
            get {
                return ResourceManager.GetString("grd_Default_fldIsLabor", resourceCulture);
            }
        }
        
        public static string grd_Default_fldisManufacturer {
            get {
                return ResourceManager.GetString("grd_Default_fldisManufacturer", resourceCulture);
            }
        }
        
        public static string grd_Default_fldIsPart {
            get {
                return ResourceManager.GetString("grd_Default_fldIsPart", resourceCulture);
            }
        }
        
        public static string grd_Default_fldIsPrinted {
            get {
                return ResourceManager.GetString("grd_Default_fldIsPrinted", resourceCulture);
            }
        }
        
        public static string grd_Default_fldIssue {
            get {
                return ResourceManager.GetString("grd_Default_fldIssue", resourceCulture);
            }
        }
        
        public static string grd_Default_fldIsVendor {
            get {
                return ResourceManager.GetString("grd_Default_fldIsVendor", resourceCulture);
            }
        }
        
        public static string grd_Default_fldItem {
            get {
                return ResourceManager.GetString("grd_Default_fldItem", resourceCulture);
            }
        }
        
        public static string grd_Default_fldItemDesc {
            get {
                return ResourceManager.GetString("grd_Default_fldItemDesc", resourceCulture);
            }
        }
        
        public static string grd_Default_fldItemNo {
            get {
                return ResourceManager.GetString("grd_Default_fldItemNo", resourceCulture);
            }
        }
        
        public static string grd_Default_fldItemNumber {
            get {
                return ResourceManager.GetString("grd_Default_fldItemNumber", resourceCulture);
            }
        }
        
        public static string grd_Default_fldLaborAcctDeptID {
            get {
                return ResourceManager.GetString("grd_Default_fldLaborAcctDeptID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldLaborAcctID {
            get {
                return ResourceManager.GetString("grd_Default_fldLaborAcctID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldLaborAssignedTo {
            get {
                return ResourceManager.GetString("grd_Default_fldLaborAssignedTo", resourceCulture);
            }
        }
        
        public static string grd_Default_fldLaborAssignedToDept {
            get {
                return ResourceManager.GetString("grd_Default_fldLaborAssignedToDept", resourceCulture);
            }
        }
        
        public static string grd_Default_fldLaborClassAssignedToID {
            get {
                return ResourceManager.GetString("grd_Default_fldLaborClassAssignedToID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldLaborClassDeptID {
            get {
                return ResourceManager.GetString("grd_Default_fldLaborClassDeptID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldLaborClassDesc {
            get {
                return ResourceManager.GetString("grd_Default_fldLaborClassDesc", resourceCulture);
            }
        }
        
        public static string grd_Default_fldLaborClassID {
            get {
                return ResourceManager.GetString("grd_Default_fldLaborClassID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldLaborClassWage {
            get {
                return ResourceManager.GetString("grd_Default_fldLaborClassWage", resourceCulture);
            }
        }
        
        public static string grd_Default_fldLaborCost {
            get {
                return ResourceManager.GetString("grd_Default_fldLaborCost", resourceCulture);
            }
        }
        
        public static string grd_Default_fldLaborID {
            get {
                return ResourceManager.GetString("grd_Default_fldLaborID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldLaborName {
            get {
                return ResourceManager.GetString("grd_Default_fldLaborName", resourceCulture);
            }
        }
        
        public static string grd_Default_fldLaborSecurity {
            get {
                return ResourceManager.GetString("grd_Default_fldLaborSecurity", resourceCulture);
            }
        }
        
        public static string grd_Default_fldLaborTypeCode {
            get {
                return ResourceManager.GetString("grd_Default_fldLaborTypeCode", resourceCulture);
            }
        }
        
        public static string grd_Default_fldLaborTypeID {
            get {
                return ResourceManager.GetString("grd_Default_fldLaborTypeID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldLaborTypeMultiplier {
            get {
                return ResourceManager.GetString("grd_Default_fldLaborTypeMultiplier", resourceCulture);
            }
        }
        
        public static string grd_Default_fldLastCalendarDate {
            get {
                return ResourceManager.GetString("grd_Default_fldLastCalendarDate", resourceCulture);
            }
        }
        
        public static string grd_Default_fldLastCompReading {
            get {
                return ResourceManager.GetString("grd_Default_fldLastCompReading", resourceCulture);
            }
        }
        
        public static string grd_Default_fldLastEdited {
            get {
                return ResourceManager.GetString("grd_Default_fldLastEdited", resourceCulture);
            }
        }
        
        public static string grd_Default_fldLastEqNotes {
            get {
                return ResourceManager.GetString("grd_Default_fldLastEqNotes", resourceCulture);
            }
        }
        
        public static string grd_Default_fldLastEqTaskNotes {
            get {
                return ResourceManager.GetString("grd_Default_fldLastEqTaskNotes", resourceCulture);
            }
        }
        
        public static string grd_Default_fldLastReading {
            get {
                return ResourceManager.GetString("grd_Default_fldLastReading", resourceCulture);
            }
        }
        
        public static string grd_Default_fldLastResult {
            get {
                return ResourceManager.GetString("grd_Default_fldLastResult", resourceCulture);
            }
        }
        
        public static string grd_Default_fldLifeExpectancy {
            get {
                return ResourceManager.GetString("grd_Default_fldLifeExpectancy", resourceCulture);
            }
        }
        
        public static string grd_Default_fldLinkAttemptDateTime {
            get {
                return ResourceManager.GetString("grd_Default_fldLinkAttemptDateTime", resourceCulture);
            }
        }
        
        public static string grd_Default_fldLinkDesc {
            get {
                return ResourceManager.GetString("grd_Default_fldLinkDesc", resourceCulture);
            }
        }
        
        public static string grd_Default_fldLinkDocID {
            get {
                return ResourceManager.GetString("grd_Default_fldLinkDocID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldLinkExtAddress {
            get {
                return ResourceManager.GetString("grd_Default_fldLinkExtAddress", resourceCulture);
            }
        }
        
        public static string grd_Default_fldLinkID {
            get {
                return ResourceManager.GetString("grd_Default_fldLinkID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldLinkName {
            get {
                return ResourceManager.GetString("grd_Default_fldLinkName", resourceCulture);
            }
        }
        
        public static string grd_Default_fldLinkType {
            get {
                return ResourceManager.GetString("grd_Default_fldLinkType", resourceCulture);
            }
        }
        
        public static string grd_Default_fldLocationCode {
            get {
                return ResourceManager.GetString("grd_Default_fldLocationCode", resourceCulture);
            }
        }
        
        public static string grd_Default_fldLocationID {
            get {
                return ResourceManager.GetString("grd_Default_fldLocationID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldLocDescription {
            get {
                return ResourceManager.GetString("grd_Default_fldLocDescription", resourceCulture);
            }
        }
        
        public static string grd_Default_fldLocName {
            get {
                return ResourceManager.GetString("grd_Default_fldLocName", resourceCulture);
            }
        }
        
        public static string grd_Default_fldMenuName {
            get {
                return ResourceManager.GetString("grd_Default_fldMenuName", resourceCulture);
            }
        }
        
        public static string grd_Default_fldMeterForecastDays {
            get {
                return ResourceManager.GetString("grd_Default_fldMeterForecastDays", resourceCulture);
            }
        }
        
        public static string grd_Default_fldMeterID {
            get {
                return ResourceManager.GetString("grd_Default_fldMeterID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldMeterName {
            get {
                return ResourceManager.GetString("grd_Default_fldMeterName", resourceCulture);
            }
        }
        
        public static string grd_Default_fldMeterOrGauge {
            get {
                return ResourceManager.GetString("grd_Default_fldMeterOrGauge", resourceCulture);
            }
        }
        
        public static string grd_Default_fldMeterReadingsID {
            get {
                return ResourceManager.GetString("grd_Default_fldMeterReadingsID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldMfgCode {
            get {
                return ResourceManager.GetString("grd_Default_fldMfgCode", resourceCulture);
            }
        }
        
        public static string grd_Default_fldMfgID {
            get {
                return ResourceManager.GetString("grd_Default_fldMfgID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldMfgName {
            get {
                return ResourceManager.GetString("grd_Default_fldMfgName", resourceCulture);
            }
        }
        
        public static string grd_Default_fldMinOrder {
            get {
                return ResourceManager.GetString("grd_Default_fldMinOrder", resourceCulture);
            }
        }
        
        public static string grd_Default_fldMisc {
            get {
                return ResourceManager.GetString("grd_Default_fldMisc", resourceCulture);
            }
        }
        
        public static string grd_Default_fldMiscActual {
            get {
                return ResourceManager.GetString("grd_Default_fldMiscActual", resourceCulture);
            }
        }
        
        public static string grd_Default_fldMiscCost {
            get {
                return ResourceManager.GetString("grd_Default_fldMiscCost", resourceCulture);
            }
        }
        
        public static string grd_Default_fldModelNo {
            get {
                return ResourceManager.GetString("grd_Default_fldModelNo", resourceCulture);
            }
        }
        
        public static string grd_Default_fldMonths {
            get {
                return ResourceManager.GetString("grd_Default_fldMonths", resourceCulture);
            }
        }
        
        public static string grd_Default_fldMultiplier {
            get {
                return ResourceManager.GetString("grd_Default_fldMultiplier", resourceCulture);
            }
        }
        
        public static string grd_Default_fldName {
            get {
                return ResourceManager.GetString("grd_Default_fldName", resourceCulture);
            }
        }
        
        public static string grd_Default_fldNextWONumber {
            get {
                return ResourceManager.GetString("grd_Default_fldNextWONumber", resourceCulture);
            }
        }
        
        public static string grd_Default_fldNote {
            get {
                return ResourceManager.GetString("grd_Default_fldNote", resourceCulture);
            }
        }
        
        public static string grd_Default_fldNoteDate {
            get {
                return ResourceManager.GetString("grd_Default_fldNoteDate", resourceCulture);
            }
        }
        
        public static string grd_Default_fldNoteDateTime {
            get {
                return ResourceManager.GetString("grd_Default_fldNoteDateTime", resourceCulture);
            }
        }
        
        public static string grd_Default_fldNoteID {
            get {
                return ResourceManager.GetString("grd_Default_fldNoteID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldNotes {
            get {
                return ResourceManager.GetString("grd_Default_fldNotes", resourceCulture);
            }
        }
        
        public static string grd_Default_fldNotToExceed {
            get {
                return ResourceManager.GetString("grd_Default_fldNotToExceed", resourceCulture);
            }
        }
        
        public static string grd_Default_fldNumCopies {
            get {
                return ResourceManager.GetString("grd_Default_fldNumCopies", resourceCulture);
            }
        }
        
        public static string grd_Default_fldNumToOrder {
            get {
                return ResourceManager.GetString("grd_Default_fldNumToOrder", resourceCulture);
            }
        }
        
        public static string grd_Default_fldOPCDDECheck {
            get {
                return ResourceManager.GetString("grd_Default_fldOPCDDECheck", resourceCulture);
            }
        }
        
        public static string grd_Default_fldOpcDdeGroupID {
            get {
                return ResourceManager.GetString("grd_Default_fldOpcDdeGroupID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldOpcDdeID {
            get {
                return ResourceManager.GetString("grd_Default_fldOpcDdeID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldOpcOrDde {
            get {
                return ResourceManager.GetString("grd_Default_fldOpcOrDde", resourceCulture);
            }
        }
        
        public static string grd_Default_fldOpcServerClsId {
            get {
                return ResourceManager.GetString("grd_Default_fldOpcServerClsId", resourceCulture);
            }
        }
        
        public static string grd_Default_fldOpcServerID {
            get {
                return ResourceManager.GetString("grd_Default_fldOpcServerID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldOpcServerName {
            get {
                return ResourceManager.GetString("grd_Default_fldOpcServerName", resourceCulture);
            }
        }
        
        public static string grd_Default_fldOpcServerProgId {
            get {
                return ResourceManager.GetString("grd_Default_fldOpcServerProgId", resourceCulture);
            }
        }
        
        public static string grd_Default_fldOpenWONumber {
            get {
                return ResourceManager.GetString("grd_Default_fldOpenWONumber", resourceCulture);
            }
        }
        
        public static string grd_Default_fldOrderUnits {
            get {
                return ResourceManager.GetString("grd_Default_fldOrderUnits", resourceCulture);
            }
        }
        
        public static string grd_Default_fldOutOfServiceWO {
            get {
                return ResourceManager.GetString("grd_Default_fldOutOfServiceWO", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPalmUser {
            get {
                return ResourceManager.GetString("grd_Default_fldPalmUser", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPartCost {
            get {
                return ResourceManager.GetString("grd_Default_fldPartCost", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPartCustom01 {
            get {
                return ResourceManager.GetString("grd_Default_fldPartCustom01", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPartCustom02 {
            get {
                return ResourceManager.GetString("grd_Default_fldPartCustom02", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPartCustom03 {
            get {
                return ResourceManager.GetString("grd_Default_fldPartCustom03", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPartCustom04 {
            get {
                return ResourceManager.GetString("grd_Default_fldPartCustom04", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPartCustom05 {
            get {
                return ResourceManager.GetString("grd_Default_fldPartCustom05", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPartCustom06 {
            get {
                return ResourceManager.GetString("grd_Default_fldPartCustom06", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPartCustom07 {
            get {
                return ResourceManager.GetString("grd_Default_fldPartCustom07", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPartCustom08 {
            get {
                return ResourceManager.GetString("grd_Default_fldPartCustom08", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPartCustom09 {
            get {
                return ResourceManager.GetString("grd_Default_fldPartCustom09", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPartCustom10 {
            get {
                return ResourceManager.GetString("grd_Default_fldPartCustom10", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPartDescription {
            get {
                return ResourceManager.GetString("grd_Default_fldPartDescription", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPartMatDescription {
            get {
                return ResourceManager.GetString("grd_Default_fldPartMatDescription", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPartMatID {
            get {
                return ResourceManager.GetString("grd_Default_fldPartMatID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPartMatName {
            get {
                return ResourceManager.GetString("grd_Default_fldPartMatName", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPartMatNo {
            get {
                return ResourceManager.GetString("grd_Default_fldPartMatNo", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPartName {
            get {
                return ResourceManager.GetString("grd_Default_fldPartName", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPartQtyID {
            get {
                return ResourceManager.GetString("grd_Default_fldPartQtyID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldParts {
            get {
                return ResourceManager.GetString("grd_Default_fldParts", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPartsTransferID {
            get {
                return ResourceManager.GetString("grd_Default_fldPartsTransferID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPath {
            get {
                return ResourceManager.GetString("grd_Default_fldPath", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPhone {
            get {
                return ResourceManager.GetString("grd_Default_fldPhone", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPhone1Desc {
            get {
                return ResourceManager.GetString("grd_Default_fldPhone1Desc", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPhone1No {
            get {
                return ResourceManager.GetString("grd_Default_fldPhone1No", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPhone2Desc {
            get {
                return ResourceManager.GetString("grd_Default_fldPhone2Desc", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPhone2No {
            get {
                return ResourceManager.GetString("grd_Default_fldPhone2No", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPhone3Desc {
            get {
                return ResourceManager.GetString("grd_Default_fldPhone3Desc", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPhone3No {
            get {
                return ResourceManager.GetString("grd_Default_fldPhone3No", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPhone4Desc {
            get {
                return ResourceManager.GetString("grd_Default_fldPhone4Desc", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPhone4No {
            get {
                return ResourceManager.GetString("grd_Default_fldPhone4No", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPMEqTaskID {
            get {
                return ResourceManager.GetString("grd_Default_fldPMEqTaskID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPMEquipID {
            get {
                return ResourceManager.GetString("grd_Default_fldPMEquipID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPMID {
            get {
                return ResourceManager.GetString("grd_Default_fldPMID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPMLaborID {
            get {
                return ResourceManager.GetString("grd_Default_fldPMLaborID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPMMeterID {
            get {
                return ResourceManager.GetString("grd_Default_fldPMMeterID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPMName {
            get {
                return ResourceManager.GetString("grd_Default_fldPMName", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPMPartID {
            get {
                return ResourceManager.GetString("grd_Default_fldPMPartID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPMSubID {
            get {
                return ResourceManager.GetString("grd_Default_fldPMSubID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPODate {
            get {
                return ResourceManager.GetString("grd_Default_fldPODate", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPOHistoryID {
            get {
                return ResourceManager.GetString("grd_Default_fldPOHistoryID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPOHistoryPartID {
            get {
                return ResourceManager.GetString("grd_Default_fldPOHistoryPartID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPOID {
            get {
                return ResourceManager.GetString("grd_Default_fldPOID", resourceCulture);
            }
        }
    }
}
