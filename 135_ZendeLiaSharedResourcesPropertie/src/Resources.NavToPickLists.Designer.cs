namespace ZendeLia.SharedResources.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resources {
        
        public static string nav_AddSimilar {
            get {
                return ResourceManager.GetString("nav_AddSimilar", resourceCulture);
            }
        }
        
        public static string nav_Count_Multi {
            get {
                return ResourceManager.GetString("nav_Count_Multi", resourceCulture);
            }
        }
        
        public static string nav_Count_Multi1 {
            get {
                return ResourceManager.GetString("nav_Count_Multi1", resourceCulture);
            }
        }
        
        public static string nav_Count_Single {
            get {
                return ResourceManager.GetString("nav_Count_Single", resourceCulture);
            }
        }
        
        public static string nav_Count_Single1 {
            get {
                return ResourceManager.GetString("nav_Count_Single1", resourceCulture);
            }
        }
        
        public static string nav_Count_ToolTip {
            get {
                return ResourceManager.GetString("nav_Count_ToolTip", resourceCulture);
            }
        }
        
        public static string nav_Delete {
            get {
                return ResourceManager.GetString("nav_Delete", resourceCulture);
            }
        }
        
        public static string nav_Edit {
            get {
                return ResourceManager.GetString("nav_Edit", resourceCulture);
            }
        }
        
        public static string nav_Edit_addMode {
            get {
                return ResourceManager.GetString("nav_Edit_addMode", resourceCulture);
            }
        }
        
        public static string nav_Edit_AddParamaters {
            get {
                return ResourceManager.GetString("nav_Edit_AddParamaters", resourceCulture);
            }
        }
        
        public static string nav_Edit_addSimilarMode {
            get {
                return ResourceManager.GetString("nav_Edit_addSimilarMode", resourceCulture);
            }
        }
        
        public static string nav_Edit_editMode {
            get {
                return ResourceManager.GetString("nav_Edit_editMode", resourceCulture);
            }
        }
        
        public static string nav_Edit_propertiesMode {
            get {
                return ResourceManager.GetString("nav_Edit_propertiesMode", resourceCulture);
            }
        }
        
        public static string nav_Export {
            get {
                return ResourceManager.GetString("nav_Export", resourceCulture);
            }
        }
        
        public static string nav_ExportGridCSV {
            get {
                return ResourceManager.GetString("nav_ExportGridCSV", resourceCulture);
            }
        }
        
        public static string nav_First {
            get {
                return ResourceManager.GetString("nav_First", resourceCulture);
            }
        }
        
        public static string nav_Grouping {
            get {
                return ResourceManager.GetString("nav_Grouping", resourceCulture);
            }
        }
        
        public static string nav_Last {
            get {
                return ResourceManager.GetString("nav_Last", resourceCulture);
            }
        }
        
        public static string nav_Next {
            get {
                return ResourceManager.GetString("nav_Next", resourceCulture);
            }
        }
        
        public static string nav_Previous {
            get {
                return ResourceManager.GetString("nav_Previous", resourceCulture);
            }
        }
        
        public static string nav_Print {
            get {
                return ResourceManager.GetString("nav_Print", resourceCulture);
            }
        }
        
        public static string nav_PrintGrid {
            get {
                return ResourceManager.GetString("nav_PrintGrid", resourceCulture);
            }
        }
        
        public static string nav_Selected {
            get {
                return ResourceManager.GetString("nav_Selected", resourceCulture);
            }
        }
        
        public static string nav_ToolClearFilters {
            get {
                return ResourceManager.GetString("nav_ToolClearFilters", resourceCulture);
            }
        }
        
        public static string nav_ToolColumns {
            get {
                return ResourceManager.GetString("nav_ToolColumns", resourceCulture);
            }
        }
        
        public static string nav_ToolRefresh {
            get {
                return ResourceManager.GetString("nav_ToolRefresh", resourceCulture);
            }
        }
        
        public static string nav_ToolResetGrid {
            get {
                return ResourceManager.GetString("nav_ToolResetGrid", resourceCulture);
            }
        }
        
        public static string nav_Tools {
            get {
                return ResourceManager.GetString("nav_Tools", resourceCulture);
            }
        }
        
        public static string nav_ToolSizeColumns {
            get {
                return ResourceManager.GetString("nav_ToolSizeColumns", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap NewContainerPage_16x {
            get {
                object obj = ResourceManager.GetObject("NewContainerPage_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap NewContainerPage_32x {
            get {
                object obj = ResourceManager.GetObject("NewContainerPage_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap NewDataView_16x {
            get {
                object obj = ResourceManager.GetObject("NewDataView_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap NewDataView_32x {
            get {
                object obj = ResourceManager.GetObject("NewDataView_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap NewGraph_16x {
            get {
                object obj = ResourceManager.GetObject("NewGraph_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap NewGraph_32x {
            get {
                object obj = ResourceManager.GetObject("NewGraph_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap NewGroup_16x {
            get {
                object obj = ResourceManager.GetObject("NewGroup_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap NewGroup_32x {
            get {
                object obj = ResourceManager.GetObject("NewGroup_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap NewReleaseAvailable_16x {
            get {
                object obj = ResourceManager.GetObject("NewReleaseAvailable_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap NewReleaseAvailable_32x {
            get {
                object obj = ResourceManager.GetObject("NewReleaseAvailable_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Icon NewReleaseAvailable_Icon {
            get {
                object obj = ResourceManager.GetObject("NewReleaseAvailable_Icon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static System.Drawing.Bitmap NewReport_16x {
            get {
                object obj = ResourceManager.GetObject("NewReport_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap NewReport_32x {
            get {
                object obj = ResourceManager.GetObject("NewReport_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Next_16x {
            get {
                object obj = ResourceManager.GetObject("Next_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Next_32x {
            get {
                object obj = ResourceManager.GetObject("Next_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string Node_Address {
            get {
                return ResourceManager.GetString("Node_Address", resourceCulture);
            }
        }
        
        public static string Node_Assembly {
            get {
                return ResourceManager.GetString("Node_Assembly", resourceCulture);
            }
        }
        
        public static string Node_AttachedDocs {
            get {
                return ResourceManager.GetString("Node_AttachedDocs", resourceCulture);
            }
        }
        
        public static string Node_Category {
            get {
                return ResourceManager.GetString("Node_Category", resourceCulture);
            }
        }
        
        public static string Node_Comments {
            get {
                return ResourceManager.GetString("Node_Comments", resourceCulture);
            }
        }
        
        public static string Node_CompWO {
            get {
                return ResourceManager.GetString("Node_CompWO", resourceCulture);
            }
        }
        
        public static string Node_Contacts {
            get {
                return ResourceManager.GetString("Node_Contacts", resourceCulture);
            }
        }
        
        public static string Node_CostInfo {
            get {
                return ResourceManager.GetString("Node_CostInfo", resourceCulture);
            }
        }
        
        public static string Node_Department {
            get {
                return ResourceManager.GetString("Node_Department", resourceCulture);
            }
        }
        
        public static string Node_Detail {
            get {
                return ResourceManager.GetString("Node_Detail", resourceCulture);
            }
        }
        
        public static string Node_Distribution {
            get {
                return ResourceManager.GetString("Node_Distribution", resourceCulture);
            }
        }
        
        public static string Node_DocLibrary {
            get {
                return ResourceManager.GetString("Node_DocLibrary", resourceCulture);
            }
        }
        
        public static string Node_Employee {
            get {
                return ResourceManager.GetString("Node_Employee", resourceCulture);
            }
        }
        
        public static string Node_EqDowntime {
            get {
                return ResourceManager.GetString("Node_EqDowntime", resourceCulture);
            }
        }
        
        public static string Node_EqPriority {
            get {
                return ResourceManager.GetString("Node_EqPriority", resourceCulture);
            }
        }
        
        public static string Node_EqType {
            get {
                return ResourceManager.GetString("Node_EqType", resourceCulture);
            }
        }
        
        public static string Node_Equipment {
            get {
                return ResourceManager.GetString("Node_Equipment", resourceCulture);
            }
        }
        
        public static string Node_Field_Setup {
            get {
                return ResourceManager.GetString("Node_Field_Setup", resourceCulture);
            }
        }
        
        public static string Node_General {
            get {
                return ResourceManager.GetString("Node_General", resourceCulture);
            }
        }
        
        public static string Node_History {
            get {
                return ResourceManager.GetString("Node_History", resourceCulture);
            }
        }
        
        public static string Node_Images {
            get {
                return ResourceManager.GetString("Node_Images", resourceCulture);
            }
        }
        
        public static string Node_InService_History {
            get {
                return ResourceManager.GetString("Node_InService_History", resourceCulture);
            }
        }
        
        public static string Node_Instructions {
            get {
                return ResourceManager.GetString("Node_Instructions", resourceCulture);
            }
        }
        
        public static string Node_Labor {
            get {
                return ResourceManager.GetString("Node_Labor", resourceCulture);
            }
        }
        
        public static string Node_Labor_Class {
            get {
                return ResourceManager.GetString("Node_Labor_Class", resourceCulture);
            }
        }
        
        public static string Node_LaborAcct {
            get {
                return ResourceManager.GetString("Node_LaborAcct", resourceCulture);
            }
        }
        
        public static string Node_Location {
            get {
                return ResourceManager.GetString("Node_Location", resourceCulture);
            }
        }
        
        public static string Node_Meters {
            get {
                return ResourceManager.GetString("Node_Meters", resourceCulture);
            }
        }
        
        public static string Node_OpcDdeGroup {
            get {
                return ResourceManager.GetString("Node_OpcDdeGroup", resourceCulture);
            }
        }
        
        public static string Node_Open_WO {
            get {
                return ResourceManager.GetString("Node_Open_WO", resourceCulture);
            }
        }
        
        public static string Node_Ordering {
            get {
                return ResourceManager.GetString("Node_Ordering", resourceCulture);
            }
        }
        
        public static string Node_Orders {
            get {
                return ResourceManager.GetString("Node_Orders", resourceCulture);
            }
        }
        
        public static string Node_Parts {
            get {
                return ResourceManager.GetString("Node_Parts", resourceCulture);
            }
        }
        
        public static string Node_PartsOrder {
            get {
                return ResourceManager.GetString("Node_PartsOrder", resourceCulture);
            }
        }
        
        public static string Node_ProductGroup {
            get {
                return ResourceManager.GetString("Node_ProductGroup", resourceCulture);
            }
        }
        
        public static string Node_Products {
            get {
                return ResourceManager.GetString("Node_Products", resourceCulture);
            }
        }
        
        public static string Node_ProductType {
            get {
                return ResourceManager.GetString("Node_ProductType", resourceCulture);
            }
        }
        
        public static string Node_ReceivingHistory {
            get {
                return ResourceManager.GetString("Node_ReceivingHistory", resourceCulture);
            }
        }
        
        public static string Node_SavedWO {
            get {
                return ResourceManager.GetString("Node_SavedWO", resourceCulture);
            }
        }
        
        public static string Node_SchedMeters {
            get {
                return ResourceManager.GetString("Node_SchedMeters", resourceCulture);
            }
        }
        
        public static string Node_SchedWO {
            get {
                return ResourceManager.GetString("Node_SchedWO", resourceCulture);
            }
        }
        
        public static string Node_Server {
            get {
                return ResourceManager.GetString("Node_Server", resourceCulture);
            }
        }
        
        public static string Node_Stock {
            get {
                return ResourceManager.GetString("Node_Stock", resourceCulture);
            }
        }
        
        public static string Node_StockLocation {
            get {
                return ResourceManager.GetString("Node_StockLocation", resourceCulture);
            }
        }
        
        public static string Node_Subcontractor {
            get {
                return ResourceManager.GetString("Node_Subcontractor", resourceCulture);
            }
        }
        
        public static string Node_Tasks {
            get {
                return ResourceManager.GetString("Node_Tasks", resourceCulture);
            }
        }
        
        public static string Node_ToolsEquip {
            get {
                return ResourceManager.GetString("Node_ToolsEquip", resourceCulture);
            }
        }
        
        public static string Node_Transaction {
            get {
                return ResourceManager.GetString("Node_Transaction", resourceCulture);
            }
        }
        
        public static string Node_Transfers {
            get {
                return ResourceManager.GetString("Node_Transfers", resourceCulture);
            }
        }
        
        public static string Node_UDF {
            get {
                return ResourceManager.GetString("Node_UDF", resourceCulture);
            }
        }
        
        public static string Node_Vendor {
            get {
                return ResourceManager.GetString("Node_Vendor", resourceCulture);
            }
        }
        
        public static string Node_WOPriority {
            get {
                return ResourceManager.GetString("Node_WOPriority", resourceCulture);
            }
        }
        
        public static string Node_WOType {
            get {
                return ResourceManager.GetString("Node_WOType", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap NoteAttach_16x {
            get {
                object obj = ResourceManager.GetObject("NoteAttach_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap NoteAttach_32x {
            get {
                object obj = ResourceManager.GetObject("NoteAttach_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Notes_16x {
            get {
                object obj = ResourceManager.GetObject("Notes_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Notes_32x {
            get {
                object obj = ResourceManager.GetObject("Notes_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Icon Notes_Icon {
            get {
                object obj = ResourceManager.GetObject("Notes_Icon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static string NotesDetail {
            get {
                return ResourceManager.GetString("NotesDetail", resourceCulture);
            }
        }
        
        public static string NotesList {
            get {
                return ResourceManager.GetString("NotesList", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap NutrientCarryover_16x {
            get {
                object obj = ResourceManager.GetObject("NutrientCarryover_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap NutrientCarryover_32x {
            get {
                object obj = ResourceManager.GetObject("NutrientCarryover_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap OK_16x {
            get {
                object obj = ResourceManager.GetObject("OK_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap OK_32x {
            get {
                object obj = ResourceManager.GetObject("OK_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Icon OK_Icon {
            get {
                object obj = ResourceManager.GetObject("OK_Icon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static string op10createtable_mysql {
            get {
                return ResourceManager.GetString("op10createtable_mysql", resourceCulture);
            }
        }
        
        public static string op10createtable_psql {
            get {
                return ResourceManager.GetString("op10createtable_psql", resourceCulture);
            }
        }
        
        public static string op10createtable_sqlite {
            get {
                return ResourceManager.GetString("op10createtable_sqlite", resourceCulture);
            }
        }
        
        public static string op10createtable_sqlserver {
            get {
                return ResourceManager.GetString("op10createtable_sqlserver", resourceCulture);
            }
        }
        
        public static string op10createtable_sqlserver_pre2016 {
            get {
                return ResourceManager.GetString("op10createtable_sqlserver_pre2016", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap OPCDDE_16x {
            get {
                object obj = ResourceManager.GetObject("OPCDDE_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap OPCDDE_32x {
            get {
                object obj = ResourceManager.GetObject("OPCDDE_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Icon OPCDDE_Icon {
            get {
                object obj = ResourceManager.GetObject("OPCDDE_Icon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static System.Drawing.Icon OPCDDESetup {
            get {
                object obj = ResourceManager.GetObject("OPCDDESetup", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static System.Drawing.Bitmap OPCDDESetup_16x {
            get {
                object obj = ResourceManager.GetObject("OPCDDESetup_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap OPCDDESetup_32x {
            get {
                object obj = ResourceManager.GetObject("OPCDDESetup_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Icon OPCUA_PRE_Dark_Icon {
            get {
                object obj = ResourceManager.GetObject("OPCUA_PRE_Dark_Icon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static System.Drawing.Icon OPCUA_WAS_Dark_Icon {
            get {
                object obj = ResourceManager.GetObject("OPCUA_WAS_Dark_Icon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static System.Drawing.Icon OPCUA_WTR_Dark_Icon {
            get {
                object obj = ResourceManager.GetObject("OPCUA_WTR_Dark_Icon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Open_WO_Exclamation_16x {
            get {
                object obj = ResourceManager.GetObject("Open_WO_Exclamation_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Open_WO_Exclamation_32x {
            get {
                object obj = ResourceManager.GetObject("Open_WO_Exclamation_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap OpenEDV_16x {
            get {
                object obj = ResourceManager.GetObject("OpenEDV_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap OpenEDV_32x {
            get {
                object obj = ResourceManager.GetObject("OpenEDV_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap OpenFolder_16x {
            get {
                object obj = ResourceManager.GetObject("OpenFolder_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap OpenFolder_32x {
            get {
                object obj = ResourceManager.GetObject("OpenFolder_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap OpenWO_16x {
            get {
                object obj = ResourceManager.GetObject("OpenWO_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap OpenWO_32x {
            get {
                object obj = ResourceManager.GetObject("OpenWO_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Icon OpenWO_Icon {
            get {
                object obj = ResourceManager.GetObject("OpenWO_Icon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static System.Drawing.Icon Operator10 {
            get {
                object obj = ResourceManager.GetObject("Operator10", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static System.Drawing.Icon Operator10_WAS {
            get {
                object obj = ResourceManager.GetObject("Operator10_WAS", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static System.Drawing.Icon Operator10_WTR {
            get {
                object obj = ResourceManager.GetObject("Operator10_WTR", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static int Operator10BuildNumber {
            get {
                object obj = ResourceManager.GetObject("Operator10BuildNumber", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static int Operator10Release {
            get {
                object obj = ResourceManager.GetObject("Operator10Release", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static System.Drawing.Bitmap OperatorLog_16x {
            get {
                object obj = ResourceManager.GetObject("OperatorLog_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap OperatorLog_32x {
            get {
                object obj = ResourceManager.GetObject("OperatorLog_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string OperatorLogDetail {
            get {
                return ResourceManager.GetString("OperatorLogDetail", resourceCulture);
            }
        }
        
        public static string OperatorNoteDetail {
            get {
                return ResourceManager.GetString("OperatorNoteDetail", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap Options_16x {
            get {
                object obj = ResourceManager.GetObject("Options_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Options_32x {
            get {
                object obj = ResourceManager.GetObject("Options_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap OverviewPage_16x {
            get {
                object obj = ResourceManager.GetObject("OverviewPage_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap OverviewPage_32x {
            get {
                object obj = ResourceManager.GetObject("OverviewPage_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap PageOptions_16x {
            get {
                object obj = ResourceManager.GetObject("PageOptions_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap PageOptions_32x {
            get {
                object obj = ResourceManager.GetObject("PageOptions_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Parameter_16x {
            get {
                object obj = ResourceManager.GetObject("Parameter_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Parameter_32x {
            get {
                object obj = ResourceManager.GetObject("Parameter_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string Parameter_e {
            get {
                return ResourceManager.GetString("Parameter_e", resourceCulture);
            }
        }
        
        public static string Parameter_m {
            get {
                return ResourceManager.GetString("Parameter_m", resourceCulture);
            }
        }
        
        public static string PartBarcode5160 {
            get {
                return ResourceManager.GetString("PartBarcode5160", resourceCulture);
            }
        }
        
        public static string PartBarcode5161 {
            get {
                return ResourceManager.GetString("PartBarcode5161", resourceCulture);
            }
        }
        
        public static string PartBarcode5162 {
            get {
                return ResourceManager.GetString("PartBarcode5162", resourceCulture);
            }
        }
        
        public static string PartBarcode5163 {
            get {
                return ResourceManager.GetString("PartBarcode5163", resourceCulture);
            }
        }
        
        public static string PartBarcode5164 {
            get {
                return ResourceManager.GetString("PartBarcode5164", resourceCulture);
            }
        }
        
        public static string PartBarcode5165 {
            get {
                return ResourceManager.GetString("PartBarcode5165", resourceCulture);
            }
        }
        
        public static string PartCountSheet {
            get {
                return ResourceManager.GetString("PartCountSheet", resourceCulture);
            }
        }
        
        public static string PartDetail {
            get {
                return ResourceManager.GetString("PartDetail", resourceCulture);
            }
        }
        
        public static string PartEquipmentLinkage {
            get {
                return ResourceManager.GetString("PartEquipmentLinkage", resourceCulture);
            }
        }
        
        public static string PartGeneral {
            get {
                return ResourceManager.GetString("PartGeneral", resourceCulture);
            }
        }
        
        public static string PartInfoSheet {
            get {
                return ResourceManager.GetString("PartInfoSheet", resourceCulture);
            }
        }
        
        public static string PartList {
            get {
                return ResourceManager.GetString("PartList", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap PartsMaterial_16x {
            get {
                object obj = ResourceManager.GetObject("PartsMaterial_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap PartsMaterial_32x {
            get {
                object obj = ResourceManager.GetObject("PartsMaterial_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Icon PartsMaterial_Icon {
            get {
                object obj = ResourceManager.GetObject("PartsMaterial_Icon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static System.Drawing.Bitmap PartsMaterialAdd_16x {
            get {
                object obj = ResourceManager.GetObject("PartsMaterialAdd_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap PartsMaterialAdd_32x {
            get {
                object obj = ResourceManager.GetObject("PartsMaterialAdd_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Icon PartsMaterialAdd_Icon {
            get {
                object obj = ResourceManager.GetObject("PartsMaterialAdd_Icon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static System.Drawing.Bitmap PartsOrdering_16x {
            get {
                object obj = ResourceManager.GetObject("PartsOrdering_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap PartsOrdering_32x {
            get {
                object obj = ResourceManager.GetObject("PartsOrdering_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string partsTransfer_StatusText {
            get {
                return ResourceManager.GetString("partsTransfer_StatusText", resourceCulture);
            }
        }
        
        public static string PartUsageDetail {
            get {
                return ResourceManager.GetString("PartUsageDetail", resourceCulture);
            }
        }
        
        public static string PartUsageGeneral {
            get {
                return ResourceManager.GetString("PartUsageGeneral", resourceCulture);
            }
        }
        
        public static string PartUsageList {
            get {
                return ResourceManager.GetString("PartUsageList", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap Paste_16x {
            get {
                object obj = ResourceManager.GetObject("Paste_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Paste_32x {
            get {
                object obj = ResourceManager.GetObject("Paste_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Icon Paste_Icon {
            get {
                object obj = ResourceManager.GetObject("Paste_Icon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Phone_16x {
            get {
                object obj = ResourceManager.GetObject("Phone_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Phone_32x {
            get {
                object obj = ResourceManager.GetObject("Phone_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string pkl_Alpha_Help {
            get {
                return ResourceManager.GetString("pkl_Alpha_Help", resourceCulture);
            }
        }
        
        public static string pkl_Audit_Help {
            get {
                return ResourceManager.GetString("pkl_Audit_Help", resourceCulture);
            }
        }
        
        public static string pkl_Audit_Title {
            get {
                return ResourceManager.GetString("pkl_Audit_Title", resourceCulture);
            }
        }
        
        public static string pkl_BioApp_Help {
            get {
                return ResourceManager.GetString("pkl_BioApp_Help", resourceCulture);
            }
        }
        
        public static string pkl_Chart_Title {
            get {
                return ResourceManager.GetString("pkl_Chart_Title", resourceCulture);
            }
        }
        
        public static string pkl_Charts_Help {
            get {
                return ResourceManager.GetString("pkl_Charts_Help", resourceCulture);
            }
        }
        
        public static string pkl_Data_Help {
            get {
                return ResourceManager.GetString("pkl_Data_Help", resourceCulture);
            }
        }
        
        public static string pkl_DataPrm_Help {
            get {
                return ResourceManager.GetString("pkl_DataPrm_Help", resourceCulture);
            }
        }
        
        public static string pkl_DataPrm_Title {
            get {
                return ResourceManager.GetString("pkl_DataPrm_Title", resourceCulture);
            }
        }
        
        public static string pkl_DbFac_Help {
            get {
                return ResourceManager.GetString("pkl_DbFac_Help", resourceCulture);
            }
        }
        
        public static string pkl_DbNames_Help {
            get {
                return ResourceManager.GetString("pkl_DbNames_Help", resourceCulture);
            }
        }
        
        public static string pkl_DbNames_Title {
            get {
                return ResourceManager.GetString("pkl_DbNames_Title", resourceCulture);
            }
        }
        
        public static string pkl_Doc_Help {
            get {
                return ResourceManager.GetString("pkl_Doc_Help", resourceCulture);
            }
        }
        
        public static string pkl_Doc_Title {
            get {
                return ResourceManager.GetString("pkl_Doc_Title", resourceCulture);
            }
        }
        
        public static string pkl_DV_Help {
            get {
                return ResourceManager.GetString("pkl_DV_Help", resourceCulture);
            }
        }
        
        public static string pkl_DV_Title {
            get {
                return ResourceManager.GetString("pkl_DV_Title", resourceCulture);
            }
        }
        
        public static string pkl_Fac_Help {
            get {
                return ResourceManager.GetString("pkl_Fac_Help", resourceCulture);
            }
        }
        
        public static string pkl_Fac_Title {
            get {
                return ResourceManager.GetString("pkl_Fac_Title", resourceCulture);
            }
        }
    }
}
