namespace ZendeLia.SharedResources.Properties {
    public partial class Resources {

        public static string grd_Default_fldPONumber {
            get {
                return ResourceManager.GetString("grd_Default_fldPONumber", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPOPartID {
            get {
                return ResourceManager.GetString("grd_Default_fldPOPartID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPosition {
            get {
                return ResourceManager.GetString("grd_Default_fldPosition", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPostalCode {
            get {
                return ResourceManager.GetString("grd_Default_fldPostalCode", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPrevCalendarDate {
            get {
                return ResourceManager.GetString("grd_Default_fldPrevCalendarDate", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPreviousValue {
            get {
                return ResourceManager.GetString("grd_Default_fldPreviousValue", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPrimary1Desc {
            get {
                return ResourceManager.GetString("grd_Default_fldPrimary1Desc", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPrimary1No {
            get {
                return ResourceManager.GetString("grd_Default_fldPrimary1No", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPrimary2Desc {
            get {
                return ResourceManager.GetString("grd_Default_fldPrimary2Desc", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPrimary2No {
            get {
                return ResourceManager.GetString("grd_Default_fldPrimary2No", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPrimary3Desc {
            get {
                return ResourceManager.GetString("grd_Default_fldPrimary3Desc", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPrimary3No {
            get {
                return ResourceManager.GetString("grd_Default_fldPrimary3No", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPrimary4Desc {
            get {
                return ResourceManager.GetString("grd_Default_fldPrimary4Desc", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPrimary4No {
            get {
                return ResourceManager.GetString("grd_Default_fldPrimary4No", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPrimaryContactID {
            get {
                return ResourceManager.GetString("grd_Default_fldPrimaryContactID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPrimaryEmail {
            get {
                return ResourceManager.GetString("grd_Default_fldPrimaryEmail", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPrintCopies {
            get {
                return ResourceManager.GetString("grd_Default_fldPrintCopies", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPrintStyle {
            get {
                return ResourceManager.GetString("grd_Default_fldPrintStyle", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPriority {
            get {
                return ResourceManager.GetString("grd_Default_fldPriority", resourceCulture);
            }
        }
        
        public static string grd_Default_fldProdGroupDesc {
            get {
                return ResourceManager.GetString("grd_Default_fldProdGroupDesc", resourceCulture);
            }
        }
        
        public static string grd_Default_fldProdTypeCode {
            get {
                return ResourceManager.GetString("grd_Default_fldProdTypeCode", resourceCulture);
            }
        }
        
        public static string grd_Default_fldProdTypeDesc {
            get {
                return ResourceManager.GetString("grd_Default_fldProdTypeDesc", resourceCulture);
            }
        }
        
        public static string grd_Default_fldProdTypeID {
            get {
                return ResourceManager.GetString("grd_Default_fldProdTypeID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldProductGroupCode {
            get {
                return ResourceManager.GetString("grd_Default_fldProductGroupCode", resourceCulture);
            }
        }
        
        public static string grd_Default_fldProductGroupID {
            get {
                return ResourceManager.GetString("grd_Default_fldProductGroupID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPurchaseInBulkUM {
            get {
                return ResourceManager.GetString("grd_Default_fldPurchaseInBulkUM", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPurchaseQty {
            get {
                return ResourceManager.GetString("grd_Default_fldPurchaseQty", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPurchaseUM {
            get {
                return ResourceManager.GetString("grd_Default_fldPurchaseUM", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPurchaseVendorID {
            get {
                return ResourceManager.GetString("grd_Default_fldPurchaseVendorID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldPurchPrice {
            get {
                return ResourceManager.GetString("grd_Default_fldPurchPrice", resourceCulture);
            }
        }
        
        public static string grd_Default_fldQty {
            get {
                return ResourceManager.GetString("grd_Default_fldQty", resourceCulture);
            }
        }
        
        public static string grd_Default_fldQtyAllocated {
            get {
                return ResourceManager.GetString("grd_Default_fldQtyAllocated", resourceCulture);
            }
        }
        
        public static string grd_Default_fldQtyAvail {
            get {
                return ResourceManager.GetString("grd_Default_fldQtyAvail", resourceCulture);
            }
        }
        
        public static string grd_Default_fldQtyAvailable {
            get {
                return ResourceManager.GetString("grd_Default_fldQtyAvailable", resourceCulture);
            }
        }
        
        public static string grd_Default_fldQtyDate {
            get {
                return ResourceManager.GetString("grd_Default_fldQtyDate", resourceCulture);
            }
        }
        
        public static string grd_Default_fldQtyExpected {
            get {
                return ResourceManager.GetString("grd_Default_fldQtyExpected", resourceCulture);
            }
        }
        
        public static string grd_Default_fldQtyLastUsed {
            get {
                return ResourceManager.GetString("grd_Default_fldQtyLastUsed", resourceCulture);
            }
        }
        
        public static string grd_Default_fldQtyOnHand {
            get {
                return ResourceManager.GetString("grd_Default_fldQtyOnHand", resourceCulture);
            }
        }
        
        public static string grd_Default_fldQtyOnOrder {
            get {
                return ResourceManager.GetString("grd_Default_fldQtyOnOrder", resourceCulture);
            }
        }
        
        public static string grd_Default_fldQtyOrdered {
            get {
                return ResourceManager.GetString("grd_Default_fldQtyOrdered", resourceCulture);
            }
        }
        
        public static string grd_Default_fldQtyRcvd {
            get {
                return ResourceManager.GetString("grd_Default_fldQtyRcvd", resourceCulture);
            }
        }
        
        public static string grd_Default_fldQtyUsed {
            get {
                return ResourceManager.GetString("grd_Default_fldQtyUsed", resourceCulture);
            }
        }
        
        public static string grd_Default_fldReading {
            get {
                return ResourceManager.GetString("grd_Default_fldReading", resourceCulture);
            }
        }
        
        public static string grd_Default_fldReason {
            get {
                return ResourceManager.GetString("grd_Default_fldReason", resourceCulture);
            }
        }
        
        public static string grd_Default_fldReceivingUnits {
            get {
                return ResourceManager.GetString("grd_Default_fldReceivingUnits", resourceCulture);
            }
        }
        
        public static string grd_Default_fldRecordCount {
            get {
                return ResourceManager.GetString("grd_Default_fldRecordCount", resourceCulture);
            }
        }
        
        public static string grd_Default_fldRegion {
            get {
                return ResourceManager.GetString("grd_Default_fldRegion", resourceCulture);
            }
        }
        
        public static string grd_Default_fldReorderLevel {
            get {
                return ResourceManager.GetString("grd_Default_fldReorderLevel", resourceCulture);
            }
        }
        
        public static string grd_Default_fldReqNumber {
            get {
                return ResourceManager.GetString("grd_Default_fldReqNumber", resourceCulture);
            }
        }
        
        public static string grd_Default_fldRequestedBy {
            get {
                return ResourceManager.GetString("grd_Default_fldRequestedBy", resourceCulture);
            }
        }
        
        public static string grd_Default_fldReqUser {
            get {
                return ResourceManager.GetString("grd_Default_fldReqUser", resourceCulture);
            }
        }
        
        public static string grd_Default_fldRoundToPurchaseUM {
            get {
                return ResourceManager.GetString("grd_Default_fldRoundToPurchaseUM", resourceCulture);
            }
        }
        
        public static string grd_Default_fldSalvageVal {
            get {
                return ResourceManager.GetString("grd_Default_fldSalvageVal", resourceCulture);
            }
        }
        
        public static string grd_Default_fldSchedByCalendar {
            get {
                return ResourceManager.GetString("grd_Default_fldSchedByCalendar", resourceCulture);
            }
        }
        
        public static string grd_Default_fldSchedByDate {
            get {
                return ResourceManager.GetString("grd_Default_fldSchedByDate", resourceCulture);
            }
        }
        
        public static string grd_Default_fldSchedByMeter {
            get {
                return ResourceManager.GetString("grd_Default_fldSchedByMeter", resourceCulture);
            }
        }
        
        public static string grd_Default_fldSchedMax {
            get {
                return ResourceManager.GetString("grd_Default_fldSchedMax", resourceCulture);
            }
        }
        
        public static string grd_Default_fldSchedMin {
            get {
                return ResourceManager.GetString("grd_Default_fldSchedMin", resourceCulture);
            }
        }
        
        public static string grd_Default_fldSchedType {
            get {
                return ResourceManager.GetString("grd_Default_fldSchedType", resourceCulture);
            }
        }
        
        public static string grd_Default_fldSchedule {
            get {
                return ResourceManager.GetString("grd_Default_fldSchedule", resourceCulture);
            }
        }
        
        public static string grd_Default_fldScheduleText {
            get {
                return ResourceManager.GetString("grd_Default_fldScheduleText", resourceCulture);
            }
        }
        
        public static string grd_Default_fldSchedUsage {
            get {
                return ResourceManager.GetString("grd_Default_fldSchedUsage", resourceCulture);
            }
        }
        
        public static string grd_Default_fldSecEquipment {
            get {
                return ResourceManager.GetString("grd_Default_fldSecEquipment", resourceCulture);
            }
        }
        
        public static string grd_Default_fldSecParts {
            get {
                return ResourceManager.GetString("grd_Default_fldSecParts", resourceCulture);
            }
        }
        
        public static string grd_Default_fldSection {
            get {
                return ResourceManager.GetString("grd_Default_fldSection", resourceCulture);
            }
        }
        
        public static string grd_Default_fldSectionID {
            get {
                return ResourceManager.GetString("grd_Default_fldSectionID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldSecurity {
            get {
                return ResourceManager.GetString("grd_Default_fldSecurity", resourceCulture);
            }
        }
        
        public static string grd_Default_fldSerialNo {
            get {
                return ResourceManager.GetString("grd_Default_fldSerialNo", resourceCulture);
            }
        }
        
        public static string grd_Default_fldServiceOrNode {
            get {
                return ResourceManager.GetString("grd_Default_fldServiceOrNode", resourceCulture);
            }
        }
        
        public static string grd_Default_fldShipAddress {
            get {
                return ResourceManager.GetString("grd_Default_fldShipAddress", resourceCulture);
            }
        }
        
        public static string grd_Default_fldShipCity {
            get {
                return ResourceManager.GetString("grd_Default_fldShipCity", resourceCulture);
            }
        }
        
        public static string grd_Default_fldShipCountry {
            get {
                return ResourceManager.GetString("grd_Default_fldShipCountry", resourceCulture);
            }
        }
        
        public static string grd_Default_fldShipPhone {
            get {
                return ResourceManager.GetString("grd_Default_fldShipPhone", resourceCulture);
            }
        }
        
        public static string grd_Default_fldShipping {
            get {
                return ResourceManager.GetString("grd_Default_fldShipping", resourceCulture);
            }
        }
        
        public static string grd_Default_fldShippingActual {
            get {
                return ResourceManager.GetString("grd_Default_fldShippingActual", resourceCulture);
            }
        }
        
        public static string grd_Default_fldShipPostalCode {
            get {
                return ResourceManager.GetString("grd_Default_fldShipPostalCode", resourceCulture);
            }
        }
        
        public static string grd_Default_fldShipStateOrProvince {
            get {
                return ResourceManager.GetString("grd_Default_fldShipStateOrProvince", resourceCulture);
            }
        }
        
        public static string grd_Default_fldShipToAddress {
            get {
                return ResourceManager.GetString("grd_Default_fldShipToAddress", resourceCulture);
            }
        }
        
        public static string grd_Default_fldShipVia {
            get {
                return ResourceManager.GetString("grd_Default_fldShipVia", resourceCulture);
            }
        }
        
        public static string grd_Default_fldShortcutID {
            get {
                return ResourceManager.GetString("grd_Default_fldShortcutID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldSourceDepartment {
            get {
                return ResourceManager.GetString("grd_Default_fldSourceDepartment", resourceCulture);
            }
        }
        
        public static string grd_Default_fldSourceWarehouse {
            get {
                return ResourceManager.GetString("grd_Default_fldSourceWarehouse", resourceCulture);
            }
        }
        
        public static string grd_Default_fldStandardCost {
            get {
                return ResourceManager.GetString("grd_Default_fldStandardCost", resourceCulture);
            }
        }
        
        public static string grd_Default_fldStateOrProvince {
            get {
                return ResourceManager.GetString("grd_Default_fldStateOrProvince", resourceCulture);
            }
        }
        
        public static string grd_Default_fldStatus {
            get {
                return ResourceManager.GetString("grd_Default_fldStatus", resourceCulture);
            }
        }
        
        public static string grd_Default_fldStatusInfo {
            get {
                return ResourceManager.GetString("grd_Default_fldStatusInfo", resourceCulture);
            }
        }
        
        public static string grd_Default_fldStatusText {
            get {
                return ResourceManager.GetString("grd_Default_fldStatusText", resourceCulture);
            }
        }
        
        public static string grd_Default_fldStockLocCode {
            get {
                return ResourceManager.GetString("grd_Default_fldStockLocCode", resourceCulture);
            }
        }
        
        public static string grd_Default_fldStockLocID {
            get {
                return ResourceManager.GetString("grd_Default_fldStockLocID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldStockUM {
            get {
                return ResourceManager.GetString("grd_Default_fldStockUM", resourceCulture);
            }
        }
        
        public static string grd_Default_fldSubContractorDesc {
            get {
                return ResourceManager.GetString("grd_Default_fldSubContractorDesc", resourceCulture);
            }
        }
        
        public static string grd_Default_fldSubLocation {
            get {
                return ResourceManager.GetString("grd_Default_fldSubLocation", resourceCulture);
            }
        }
        
        public static string grd_Default_fldSubPartNo {
            get {
                return ResourceManager.GetString("grd_Default_fldSubPartNo", resourceCulture);
            }
        }
        
        public static string grd_Default_fldSyncDate {
            get {
                return ResourceManager.GetString("grd_Default_fldSyncDate", resourceCulture);
            }
        }
        
        public static string grd_Default_fldSyncErrors {
            get {
                return ResourceManager.GetString("grd_Default_fldSyncErrors", resourceCulture);
            }
        }
        
        public static string grd_Default_fldSyncUser {
            get {
                return ResourceManager.GetString("grd_Default_fldSyncUser", resourceCulture);
            }
        }
        
        public static string grd_Default_fldTargetLevel {
            get {
                return ResourceManager.GetString("grd_Default_fldTargetLevel", resourceCulture);
            }
        }
        
        public static string grd_Default_fldTaskCode {
            get {
                return ResourceManager.GetString("grd_Default_fldTaskCode", resourceCulture);
            }
        }
        
        public static string grd_Default_fldTaskDescription {
            get {
                return ResourceManager.GetString("grd_Default_fldTaskDescription", resourceCulture);
            }
        }
        
        public static string grd_Default_fldTaskID {
            get {
                return ResourceManager.GetString("grd_Default_fldTaskID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldTaskInstructions {
            get {
                return ResourceManager.GetString("grd_Default_fldTaskInstructions", resourceCulture);
            }
        }
        
        public static string grd_Default_fldTaskName {
            get {
                return ResourceManager.GetString("grd_Default_fldTaskName", resourceCulture);
            }
        }
        
        public static string grd_Default_fldTaskYN {
            get {
                return ResourceManager.GetString("grd_Default_fldTaskYN", resourceCulture);
            }
        }
        
        public static string grd_Default_fldTax {
            get {
                return ResourceManager.GetString("grd_Default_fldTax", resourceCulture);
            }
        }
        
        public static string grd_Default_fldTaxActual {
            get {
                return ResourceManager.GetString("grd_Default_fldTaxActual", resourceCulture);
            }
        }
        
        public static string grd_Default_fldTaxCost {
            get {
                return ResourceManager.GetString("grd_Default_fldTaxCost", resourceCulture);
            }
        }
        
        public static string grd_Default_fldTermArea {
            get {
                return ResourceManager.GetString("grd_Default_fldTermArea", resourceCulture);
            }
        }
        
        public static string grd_Default_fldTermName {
            get {
                return ResourceManager.GetString("grd_Default_fldTermName", resourceCulture);
            }
        }
        
        public static string grd_Default_fldTermValue {
            get {
                return ResourceManager.GetString("grd_Default_fldTermValue", resourceCulture);
            }
        }
        
        public static string grd_Default_fldTime {
            get {
                return ResourceManager.GetString("grd_Default_fldTime", resourceCulture);
            }
        }
        
        public static string grd_Default_fldToPartQtyID {
            get {
                return ResourceManager.GetString("grd_Default_fldToPartQtyID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldTopicOrServer {
            get {
                return ResourceManager.GetString("grd_Default_fldTopicOrServer", resourceCulture);
            }
        }
        
        public static string grd_Default_fldTotal {
            get {
                return ResourceManager.GetString("grd_Default_fldTotal", resourceCulture);
            }
        }
        
        public static string grd_Default_fldTotalActual {
            get {
                return ResourceManager.GetString("grd_Default_fldTotalActual", resourceCulture);
            }
        }
        
        public static string grd_Default_fldTotalAvgUnitCost {
            get {
                return ResourceManager.GetString("grd_Default_fldTotalAvgUnitCost", resourceCulture);
            }
        }
        
        public static string grd_Default_fldTotalCost {
            get {
                return ResourceManager.GetString("grd_Default_fldTotalCost", resourceCulture);
            }
        }
        
        public static string grd_Default_fldTotalInvValue {
            get {
                return ResourceManager.GetString("grd_Default_fldTotalInvValue", resourceCulture);
            }
        }
        
        public static string grd_Default_fldTotalOrder {
            get {
                return ResourceManager.GetString("grd_Default_fldTotalOrder", resourceCulture);
            }
        }
        
        public static string grd_Default_fldTotalQtyAllocated {
            get {
                return ResourceManager.GetString("grd_Default_fldTotalQtyAllocated", resourceCulture);
            }
        }
        
        public static string grd_Default_fldTotalQtyAvailable {
            get {
                return ResourceManager.GetString("grd_Default_fldTotalQtyAvailable", resourceCulture);
            }
        }
        
        public static string grd_Default_fldTotalQtyOnOrder {
            get {
                return ResourceManager.GetString("grd_Default_fldTotalQtyOnOrder", resourceCulture);
            }
        }
        
        public static string grd_Default_fldToWarehouse {
            get {
                return ResourceManager.GetString("grd_Default_fldToWarehouse", resourceCulture);
            }
        }
        
        public static string grd_Default_fldTrackingType {
            get {
                return ResourceManager.GetString("grd_Default_fldTrackingType", resourceCulture);
            }
        }
        
        public static string grd_Default_fldTransactionHistoryID {
            get {
                return ResourceManager.GetString("grd_Default_fldTransactionHistoryID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldTransactionID {
            get {
                return ResourceManager.GetString("grd_Default_fldTransactionID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldTransDate {
            get {
                return ResourceManager.GetString("grd_Default_fldTransDate", resourceCulture);
            }
        }
        
        public static string grd_Default_fldTransDetailHistoryID {
            get {
                return ResourceManager.GetString("grd_Default_fldTransDetailHistoryID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldTransDetailID {
            get {
                return ResourceManager.GetString("grd_Default_fldTransDetailID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldTransferDate {
            get {
                return ResourceManager.GetString("grd_Default_fldTransferDate", resourceCulture);
            }
        }
        
        public static string grd_Default_fldTransferID {
            get {
                return ResourceManager.GetString("grd_Default_fldTransferID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldTransferPartID {
            get {
                return ResourceManager.GetString("grd_Default_fldTransferPartID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldTransferQty {
            get {
                return ResourceManager.GetString("grd_Default_fldTransferQty", resourceCulture);
            }
        }
        
        public static string grd_Default_fldType {
            get {
                return ResourceManager.GetString("grd_Default_fldType", resourceCulture);
            }
        }
        
        public static string grd_Default_fldUDFData {
            get {
                return ResourceManager.GetString("grd_Default_fldUDFData", resourceCulture);
            }
        }
        
        public static string grd_Default_fldUDFID {
            get {
                return ResourceManager.GetString("grd_Default_fldUDFID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldUDFItemID {
            get {
                return ResourceManager.GetString("grd_Default_fldUDFItemID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldUDFLabel {
            get {
                return ResourceManager.GetString("grd_Default_fldUDFLabel", resourceCulture);
            }
        }
        
        public static string grd_Default_fldUDFSection {
            get {
                return ResourceManager.GetString("grd_Default_fldUDFSection", resourceCulture);
            }
        }
        
        public static string grd_Default_fldUnitCost {
            get {
                return ResourceManager.GetString("grd_Default_fldUnitCost", resourceCulture);
            }
        }
        
        public static string grd_Default_fldUnitMeasure {
            get {
                return ResourceManager.GetString("grd_Default_fldUnitMeasure", resourceCulture);
            }
        }
        
        public static string grd_Default_fldUnits {
            get {
                return ResourceManager.GetString("grd_Default_fldUnits", resourceCulture);
            }
        }
        
        public static string grd_Default_fldUnlistedName {
            get {
                return ResourceManager.GetString("grd_Default_fldUnlistedName", resourceCulture);
            }
        }
        
        public static string grd_Default_fldUser {
            get {
                return ResourceManager.GetString("grd_Default_fldUser", resourceCulture);
            }
        }
        
        public static string grd_Default_fldUserCode {
            get {
                return ResourceManager.GetString("grd_Default_fldUserCode", resourceCulture);
            }
        }
        
        public static string grd_Default_fldUserID {
            get {
                return ResourceManager.GetString("grd_Default_fldUserID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldUserName {
            get {
                return ResourceManager.GetString("grd_Default_fldUserName", resourceCulture);
            }
        }
        
        public static string grd_Default_fldUserPassword {
            get {
                return ResourceManager.GetString("grd_Default_fldUserPassword", resourceCulture);
            }
        }
        
        public static string grd_Default_fldUserSecurityID {
            get {
                return ResourceManager.GetString("grd_Default_fldUserSecurityID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldVendAcctNumber {
            get {
                return ResourceManager.GetString("grd_Default_fldVendAcctNumber", resourceCulture);
            }
        }
        
        public static string grd_Default_fldVendor {
            get {
                return ResourceManager.GetString("grd_Default_fldVendor", resourceCulture);
            }
        }
        
        public static string grd_Default_fldVendorCode {
            get {
                return ResourceManager.GetString("grd_Default_fldVendorCode", resourceCulture);
            }
        }
        
        public static string grd_Default_fldVendorComment {
            get {
                return ResourceManager.GetString("grd_Default_fldVendorComment", resourceCulture);
            }
        }
        
        public static string grd_Default_fldVendorContactID {
            get {
                return ResourceManager.GetString("grd_Default_fldVendorContactID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldVendorCustom01 {
            get {
                return ResourceManager.GetString("grd_Default_fldVendorCustom01", resourceCulture);
            }
        }
        
        public static string grd_Default_fldVendorCustom02 {
            get {
                return ResourceManager.GetString("grd_Default_fldVendorCustom02", resourceCulture);
            }
        }
        
        public static string grd_Default_fldVendorCustom03 {
            get {
                return ResourceManager.GetString("grd_Default_fldVendorCustom03", resourceCulture);
            }
        }
        
        public static string grd_Default_fldVendorCustom04 {
            get {
                return ResourceManager.GetString("grd_Default_fldVendorCustom04", resourceCulture);
            }
        }
        
        public static string grd_Default_fldVendorCustom05 {
            get {
                return ResourceManager.GetString("grd_Default_fldVendorCustom05", resourceCulture);
            }
        }
        
        public static string grd_Default_fldVendorCustom06 {
            get {
                return ResourceManager.GetString("grd_Default_fldVendorCustom06", resourceCulture);
            }
        }
        
        public static string grd_Default_fldVendorCustom07 {
            get {
                return ResourceManager.GetString("grd_Default_fldVendorCustom07", resourceCulture);
            }
        }
        
        public static string grd_Default_fldVendorCustom08 {
            get {
                return ResourceManager.GetString("grd_Default_fldVendorCustom08", resourceCulture);
            }
        }
        
        public static string grd_Default_fldVendorCustom09 {
            get {
                return ResourceManager.GetString("grd_Default_fldVendorCustom09", resourceCulture);
            }
        }
        
        public static string grd_Default_fldVendorCustom10 {
            get {
                return ResourceManager.GetString("grd_Default_fldVendorCustom10", resourceCulture);
            }
        }
        
        public static string grd_Default_fldVendorEqTypeID {
            get {
                return ResourceManager.GetString("grd_Default_fldVendorEqTypeID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldVendorID {
            get {
                return ResourceManager.GetString("grd_Default_fldVendorID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldVendorName {
            get {
                return ResourceManager.GetString("grd_Default_fldVendorName", resourceCulture);
            }
        }
        
        public static string grd_Default_fldVendorPartID {
            get {
                return ResourceManager.GetString("grd_Default_fldVendorPartID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldVendorProductGroupID {
            get {
                return ResourceManager.GetString("grd_Default_fldVendorProductGroupID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldVendorProductTypeID {
            get {
                return ResourceManager.GetString("grd_Default_fldVendorProductTypeID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldWage {
            get {
                return ResourceManager.GetString("grd_Default_fldWage", resourceCulture);
            }
        }
        
        public static string grd_Default_fldWarehouse {
            get {
                return ResourceManager.GetString("grd_Default_fldWarehouse", resourceCulture);
            }
        }
        
        public static string grd_Default_fldWarehouseID {
            get {
                return ResourceManager.GetString("grd_Default_fldWarehouseID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldWarehouseName {
            get {
                return ResourceManager.GetString("grd_Default_fldWarehouseName", resourceCulture);
            }
        }
        
        public static string grd_Default_fldWarrantyDays {
            get {
                return ResourceManager.GetString("grd_Default_fldWarrantyDays", resourceCulture);
            }
        }
        
        public static string grd_Default_fldWarrantyMeter {
            get {
                return ResourceManager.GetString("grd_Default_fldWarrantyMeter", resourceCulture);
            }
        }
        
        public static string grd_Default_fldWO {
            get {
                return ResourceManager.GetString("grd_Default_fldWO", resourceCulture);
            }
        }
        
        public static string grd_Default_fldWOAutoCheck {
            get {
                return ResourceManager.GetString("grd_Default_fldWOAutoCheck", resourceCulture);
            }
        }
        
        public static string grd_Default_fldWOCompEquipID {
            get {
                return ResourceManager.GetString("grd_Default_fldWOCompEquipID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldWOCompID {
            get {
                return ResourceManager.GetString("grd_Default_fldWOCompID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldWOCompLaborID {
            get {
                return ResourceManager.GetString("grd_Default_fldWOCompLaborID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldWOCompPartID {
            get {
                return ResourceManager.GetString("grd_Default_fldWOCompPartID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldWOCompPartsID {
            get {
                return ResourceManager.GetString("grd_Default_fldWOCompPartsID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldWOCompSubID {
            get {
                return ResourceManager.GetString("grd_Default_fldWOCompSubID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldWOCustom01 {
            get {
                return ResourceManager.GetString("grd_Default_fldWOCustom01", resourceCulture);
            }
        }
        
        public static string grd_Default_fldWOCustom02 {
            get {
                return ResourceManager.GetString("grd_Default_fldWOCustom02", resourceCulture);
            }
        }
        
        public static string grd_Default_fldWOCustom03 {
            get {
                return ResourceManager.GetString("grd_Default_fldWOCustom03", resourceCulture);
            }
        }
        
        public static string grd_Default_fldWOCustom04 {
            get {
                return ResourceManager.GetString("grd_Default_fldWOCustom04", resourceCulture);
            }
        }
        
        public static string grd_Default_fldWOCustom05 {
            get {
                return ResourceManager.GetString("grd_Default_fldWOCustom05", resourceCulture);
            }
        }
        
        public static string grd_Default_fldWOCustom06 {
            get {
                return ResourceManager.GetString("grd_Default_fldWOCustom06", resourceCulture);
            }
        }
        
        public static string grd_Default_fldWOCustom07 {
            get {
                return ResourceManager.GetString("grd_Default_fldWOCustom07", resourceCulture);
            }
        }
        
        public static string grd_Default_fldWOCustom08 {
            get {
                return ResourceManager.GetString("grd_Default_fldWOCustom08", resourceCulture);
            }
        }
        
        public static string grd_Default_fldWOCustom09 {
            get {
                return ResourceManager.GetString("grd_Default_fldWOCustom09", resourceCulture);
            }
        }
        
        public static string grd_Default_fldWOCustom10 {
            get {
                return ResourceManager.GetString("grd_Default_fldWOCustom10", resourceCulture);
            }
        }
        
        public static string grd_Default_fldWODocID {
            get {
                return ResourceManager.GetString("grd_Default_fldWODocID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldWOEqComments {
            get {
                return ResourceManager.GetString("grd_Default_fldWOEqComments", resourceCulture);
            }
        }
        
        public static string grd_Default_fldWOEquipID {
            get {
                return ResourceManager.GetString("grd_Default_fldWOEquipID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldWOHistDocID {
            get {
                return ResourceManager.GetString("grd_Default_fldWOHistDocID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldWOHistoryMeterID {
            get {
                return ResourceManager.GetString("grd_Default_fldWOHistoryMeterID", resourceCulture);
            }
        }
        
        public static string grd_Default_fldWOID {
            get {
                return ResourceManager.GetString("grd_Default_fldWOID", resourceCulture);
            }
        }
    }
}
