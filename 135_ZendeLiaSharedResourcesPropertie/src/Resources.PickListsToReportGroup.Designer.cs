namespace ZendeLia.SharedResources.Properties {
    public partial class Resources {
        
        public static string pkl_Facility_Help {
            get {
                return ResourceManager.GetString("pkl_Facility_Help", resourceCulture);
            }
        }
        
        public static string pkl_Formula_Help {
            get {
                return ResourceManager.GetString("pkl_Formula_Help", resourceCulture);
            }
        }
        
        public static string pkl_Formula_Orderable_Help {
            get {
                return ResourceManager.GetString("pkl_Formula_Orderable_Help", resourceCulture);
            }
        }
        
        public static string pkl_FormulaLPBio_Help {
            get {
                return ResourceManager.GetString("pkl_FormulaLPBio_Help", resourceCulture);
            }
        }
        
        public static string pkl_FormulaLPData_Help {
            get {
                return ResourceManager.GetString("pkl_FormulaLPData_Help", resourceCulture);
            }
        }
        
        public static string pkl_FormulaLPLoc_Help {
            get {
                return ResourceManager.GetString("pkl_FormulaLPLoc_Help", resourceCulture);
            }
        }
        
        public static string pkl_FormulaLPSamp_Help {
            get {
                return ResourceManager.GetString("pkl_FormulaLPSamp_Help", resourceCulture);
            }
        }
        
        public static string pkl_Icon_Help {
            get {
                return ResourceManager.GetString("pkl_Icon_Help", resourceCulture);
            }
        }
        
        public static string pkl_Icon_Title {
            get {
                return ResourceManager.GetString("pkl_Icon_Title", resourceCulture);
            }
        }
        
        public static string pkl_IndLocBio_Help {
            get {
                return ResourceManager.GetString("pkl_IndLocBio_Help", resourceCulture);
            }
        }
        
        public static string pkl_IndLocLoc_Help {
            get {
                return ResourceManager.GetString("pkl_IndLocLoc_Help", resourceCulture);
            }
        }
        
        public static string pkl_IndLocSamp_Help {
            get {
                return ResourceManager.GetString("pkl_IndLocSamp_Help", resourceCulture);
            }
        }
        
        public static string pkl_IndLocSite_Help {
            get {
                return ResourceManager.GetString("pkl_IndLocSite_Help", resourceCulture);
            }
        }
        
        public static string pkl_InternalFormula_Help {
            get {
                return ResourceManager.GetString("pkl_InternalFormula_Help", resourceCulture);
            }
        }
        
        public static string pkl_InternalFormula_Title {
            get {
                return ResourceManager.GetString("pkl_InternalFormula_Title", resourceCulture);
            }
        }
        
        public static string pkl_Loc_Help {
            get {
                return ResourceManager.GetString("pkl_Loc_Help", resourceCulture);
            }
        }
        
        public static string pkl_Loc_Title {
            get {
                return ResourceManager.GetString("pkl_Loc_Title", resourceCulture);
            }
        }
        
        public static string pkl_LocBio_Help {
            get {
                return ResourceManager.GetString("pkl_LocBio_Help", resourceCulture);
            }
        }
        
        public static string pkl_LocBio_Title {
            get {
                return ResourceManager.GetString("pkl_LocBio_Title", resourceCulture);
            }
        }
        
        public static string pkl_LocLoc_Help {
            get {
                return ResourceManager.GetString("pkl_LocLoc_Help", resourceCulture);
            }
        }
        
        public static string pkl_LocLoc_Title {
            get {
                return ResourceManager.GetString("pkl_LocLoc_Title", resourceCulture);
            }
        }
        
        public static string pkl_LocLPBio_Help {
            get {
                return ResourceManager.GetString("pkl_LocLPBio_Help", resourceCulture);
            }
        }
        
        public static string pkl_LocLPLoc_Help {
            get {
                return ResourceManager.GetString("pkl_LocLPLoc_Help", resourceCulture);
            }
        }
        
        public static string pkl_LocLPSamp_Help {
            get {
                return ResourceManager.GetString("pkl_LocLPSamp_Help", resourceCulture);
            }
        }
        
        public static string pkl_LocLPSite_Help {
            get {
                return ResourceManager.GetString("pkl_LocLPSite_Help", resourceCulture);
            }
        }
        
        public static string pkl_LocSamp_Help {
            get {
                return ResourceManager.GetString("pkl_LocSamp_Help", resourceCulture);
            }
        }
        
        public static string pkl_LocSamp_Title {
            get {
                return ResourceManager.GetString("pkl_LocSamp_Title", resourceCulture);
            }
        }
        
        public static string pkl_LocSite_Help {
            get {
                return ResourceManager.GetString("pkl_LocSite_Help", resourceCulture);
            }
        }
        
        public static string pkl_LocSite_Title {
            get {
                return ResourceManager.GetString("pkl_LocSite_Title", resourceCulture);
            }
        }
        
        public static string pkl_LP_Help {
            get {
                return ResourceManager.GetString("pkl_LP_Help", resourceCulture);
            }
        }
        
        public static string pkl_LP_LPUsage_Disclaimer {
            get {
                return ResourceManager.GetString("pkl_LP_LPUsage_Disclaimer", resourceCulture);
            }
        }
        
        public static string pkl_LP_LPUsage_None {
            get {
                return ResourceManager.GetString("pkl_LP_LPUsage_None", resourceCulture);
            }
        }
        
        public static string pkl_LP_LPUsage_Range {
            get {
                return ResourceManager.GetString("pkl_LP_LPUsage_Range", resourceCulture);
            }
        }
        
        public static string pkl_LP_Title {
            get {
                return ResourceManager.GetString("pkl_LP_Title", resourceCulture);
            }
        }
        
        public static string pkl_LP_Unprotect {
            get {
                return ResourceManager.GetString("pkl_LP_Unprotect", resourceCulture);
            }
        }
        
        public static string pkl_LPBio_Help {
            get {
                return ResourceManager.GetString("pkl_LPBio_Help", resourceCulture);
            }
        }
        
        public static string pkl_LPBio_Title {
            get {
                return ResourceManager.GetString("pkl_LPBio_Title", resourceCulture);
            }
        }
        
        public static string pkl_LPLoc_Help {
            get {
                return ResourceManager.GetString("pkl_LPLoc_Help", resourceCulture);
            }
        }
        
        public static string pkl_LPLoc_Title {
            get {
                return ResourceManager.GetString("pkl_LPLoc_Title", resourceCulture);
            }
        }
        
        public static string pkl_LPSamp_Help {
            get {
                return ResourceManager.GetString("pkl_LPSamp_Help", resourceCulture);
            }
        }
        
        public static string pkl_LPSamp_Title {
            get {
                return ResourceManager.GetString("pkl_LPSamp_Title", resourceCulture);
            }
        }
        
        public static string pkl_LPSampPRE_Help {
            get {
                return ResourceManager.GetString("pkl_LPSampPRE_Help", resourceCulture);
            }
        }
        
        public static string pkl_LPSampPRE_Title {
            get {
                return ResourceManager.GetString("pkl_LPSampPRE_Title", resourceCulture);
            }
        }
        
        public static string pkl_LPSite_Help {
            get {
                return ResourceManager.GetString("pkl_LPSite_Help", resourceCulture);
            }
        }
        
        public static string pkl_LPSite_Title {
            get {
                return ResourceManager.GetString("pkl_LPSite_Title", resourceCulture);
            }
        }
        
        public static string pkl_Note_Help {
            get {
                return ResourceManager.GetString("pkl_Note_Help", resourceCulture);
            }
        }
        
        public static string pkl_Note_Title {
            get {
                return ResourceManager.GetString("pkl_Note_Title", resourceCulture);
            }
        }
        
        public static string pkl_Options_Help {
            get {
                return ResourceManager.GetString("pkl_Options_Help", resourceCulture);
            }
        }
        
        public static string pkl_Options_Title {
            get {
                return ResourceManager.GetString("pkl_Options_Title", resourceCulture);
            }
        }
        
        public static string pkl_Par_Help {
            get {
                return ResourceManager.GetString("pkl_Par_Help", resourceCulture);
            }
        }
        
        public static string pkl_Par_Title {
            get {
                return ResourceManager.GetString("pkl_Par_Title", resourceCulture);
            }
        }
        
        public static string pkl_ParLP_Help {
            get {
                return ResourceManager.GetString("pkl_ParLP_Help", resourceCulture);
            }
        }
        
        public static string pkl_ParLPBio_Help {
            get {
                return ResourceManager.GetString("pkl_ParLPBio_Help", resourceCulture);
            }
        }
        
        public static string pkl_ParLPLoc_Help {
            get {
                return ResourceManager.GetString("pkl_ParLPLoc_Help", resourceCulture);
            }
        }
        
        public static string pkl_ParLPSamp_Help {
            get {
                return ResourceManager.GetString("pkl_ParLPSamp_Help", resourceCulture);
            }
        }
        
        public static string pkl_ParLPSite_Help {
            get {
                return ResourceManager.GetString("pkl_ParLPSite_Help", resourceCulture);
            }
        }
        
        public static string pkl_PreInd_Help {
            get {
                return ResourceManager.GetString("pkl_PreInd_Help", resourceCulture);
            }
        }
        
        public static string pkl_PreInd_Title {
            get {
                return ResourceManager.GetString("pkl_PreInd_Title", resourceCulture);
            }
        }
        
        public static string pkl_PreIndLoc_Help {
            get {
                return ResourceManager.GetString("pkl_PreIndLoc_Help", resourceCulture);
            }
        }
        
        public static string pkl_PreIndustry_Help {
            get {
                return ResourceManager.GetString("pkl_PreIndustry_Help", resourceCulture);
            }
        }
        
        public static string pkl_PreLimit_Help {
            get {
                return ResourceManager.GetString("pkl_PreLimit_Help", resourceCulture);
            }
        }
        
        public static string pkl_PreLimit_Title {
            get {
                return ResourceManager.GetString("pkl_PreLimit_Title", resourceCulture);
            }
        }
        
        public static string pkl_PreOptions_Help {
            get {
                return ResourceManager.GetString("pkl_PreOptions_Help", resourceCulture);
            }
        }
        
        public static string pkl_PreOptions_Title {
            get {
                return ResourceManager.GetString("pkl_PreOptions_Title", resourceCulture);
            }
        }
        
        public static string pkl_ReviewData_Help {
            get {
                return ResourceManager.GetString("pkl_ReviewData_Help", resourceCulture);
            }
        }
        
        public static string pkl_ReviewData_Title {
            get {
                return ResourceManager.GetString("pkl_ReviewData_Title", resourceCulture);
            }
        }
        
        public static string pkl_RptGrp_Help {
            get {
                return ResourceManager.GetString("pkl_RptGrp_Help", resourceCulture);
            }
        }
        
        public static string pkl_RptGrp_Title {
            get {
                return ResourceManager.GetString("pkl_RptGrp_Title", resourceCulture);
            }
        }
        
        public static string pkl_RptSrc_Help {
            get {
                return ResourceManager.GetString("pkl_RptSrc_Help", resourceCulture);
            }
        }
        
        public static string pkl_RptSrc_Title {
            get {
                return ResourceManager.GetString("pkl_RptSrc_Title", resourceCulture);
            }
        }
        
        public static string pkl_RptTree_Help {
            get {
                return ResourceManager.GetString("pkl_RptTree_Help", resourceCulture);
            }
        }
        
        public static string pkl_RptTree_Title {
            get {
                return ResourceManager.GetString("pkl_RptTree_Title", resourceCulture);
            }
        }
        
        public static string pkl_SampLoc_Help {
            get {
                return ResourceManager.GetString("pkl_SampLoc_Help", resourceCulture);
            }
        }
        
        public static string pkl_SampLoc_Title {
            get {
                return ResourceManager.GetString("pkl_SampLoc_Title", resourceCulture);
            }
        }
        
        public static string pkl_SampPar_Help {
            get {
                return ResourceManager.GetString("pkl_SampPar_Help", resourceCulture);
            }
        }
        
        public static string pkl_SampPar_Title {
            get {
                return ResourceManager.GetString("pkl_SampPar_Title", resourceCulture);
            }
        }
        
        public static string pkl_Seat_Help {
            get {
                return ResourceManager.GetString("pkl_Seat_Help", resourceCulture);
            }
        }
        
        public static string pkl_Seat_Title {
            get {
                return ResourceManager.GetString("pkl_Seat_Title", resourceCulture);
            }
        }
        
        public static string pkl_Server_Help {
            get {
                return ResourceManager.GetString("pkl_Server_Help", resourceCulture);
            }
        }
        
        public static string pkl_Server_Pervasive {
            get {
                return ResourceManager.GetString("pkl_Server_Pervasive", resourceCulture);
            }
        }
        
        public static string pkl_Server_SQLserver {
            get {
                return ResourceManager.GetString("pkl_Server_SQLserver", resourceCulture);
            }
        }
        
        public static string pkl_Server_Title {
            get {
                return ResourceManager.GetString("pkl_Server_Title", resourceCulture);
            }
        }
        
        public static string pkl_Server_Warn {
            get {
                return ResourceManager.GetString("pkl_Server_Warn", resourceCulture);
            }
        }
        
        public static string pkl_SiteLimit_Help {
            get {
                return ResourceManager.GetString("pkl_SiteLimit_Help", resourceCulture);
            }
        }
        
        public static string pkl_SiteOwner_Help {
            get {
                return ResourceManager.GetString("pkl_SiteOwner_Help", resourceCulture);
            }
        }
        
        public static string pkl_StandardLoc_Help {
            get {
                return ResourceManager.GetString("pkl_StandardLoc_Help", resourceCulture);
            }
        }
        
        public static string pkl_StandardLoc_Title {
            get {
                return ResourceManager.GetString("pkl_StandardLoc_Title", resourceCulture);
            }
        }
        
        public static string pkl_StockPar_Help {
            get {
                return ResourceManager.GetString("pkl_StockPar_Help", resourceCulture);
            }
        }
        
        public static string pkl_StockPar_Title {
            get {
                return ResourceManager.GetString("pkl_StockPar_Title", resourceCulture);
            }
        }
        
        public static string pkl_Surcharge_Help {
            get {
                return ResourceManager.GetString("pkl_Surcharge_Help", resourceCulture);
            }
        }
        
        public static string pkl_Table_Help {
            get {
                return ResourceManager.GetString("pkl_Table_Help", resourceCulture);
            }
        }
        
        public static string pkl_Table_Title {
            get {
                return ResourceManager.GetString("pkl_Table_Title", resourceCulture);
            }
        }
        
        public static string pkl_UserInfo_Help {
            get {
                return ResourceManager.GetString("pkl_UserInfo_Help", resourceCulture);
            }
        }
        
        public static string pkl_UserInfo_Title {
            get {
                return ResourceManager.GetString("pkl_UserInfo_Title", resourceCulture);
            }
        }
        
        public static string pkl_UserPrm_Help {
            get {
                return ResourceManager.GetString("pkl_UserPrm_Help", resourceCulture);
            }
        }
        
        public static string pkl_UserPrm_Title {
            get {
                return ResourceManager.GetString("pkl_UserPrm_Title", resourceCulture);
            }
        }
        
        public static string pkl_View_Help {
            get {
                return ResourceManager.GetString("pkl_View_Help", resourceCulture);
            }
        }
        
        public static string pkl_View_Title {
            get {
                return ResourceManager.GetString("pkl_View_Title", resourceCulture);
            }
        }
        
        public static string pklLPData_Help {
            get {
                return ResourceManager.GetString("pklLPData_Help", resourceCulture);
            }
        }
        
        public static string PMDetail {
            get {
                return ResourceManager.GetString("PMDetail", resourceCulture);
            }
        }
        
        public static string PMGeneral {
            get {
                return ResourceManager.GetString("PMGeneral", resourceCulture);
            }
        }
        
        public static string PMInfoSheet {
            get {
                return ResourceManager.GetString("PMInfoSheet", resourceCulture);
            }
        }
        
        public static string PMInfoSheetCalendar {
            get {
                return ResourceManager.GetString("PMInfoSheetCalendar", resourceCulture);
            }
        }
        
        public static string PMList {
            get {
                return ResourceManager.GetString("PMList", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap Portrait_16x {
            get {
                object obj = ResourceManager.GetObject("Portrait_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Portrait_32x {
            get {
                object obj = ResourceManager.GetObject("Portrait_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Previous_16x {
            get {
                object obj = ResourceManager.GetObject("Previous_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Previous_32x {
            get {
                object obj = ResourceManager.GetObject("Previous_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap print {
            get {
                object obj = ResourceManager.GetObject("print", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap print_landscape {
            get {
                object obj = ResourceManager.GetObject("print_landscape", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap print_portrait {
            get {
                object obj = ResourceManager.GetObject("print_portrait", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Printer_16x {
            get {
                object obj = ResourceManager.GetObject("Printer_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Printer_32x {
            get {
                object obj = ResourceManager.GetObject("Printer_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap PrintLabels_16x {
            get {
                object obj = ResourceManager.GetObject("PrintLabels_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap PrintLabels_32x {
            get {
                object obj = ResourceManager.GetObject("PrintLabels_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap PrintPreview_16x {
            get {
                object obj = ResourceManager.GetObject("PrintPreview_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap PrintPreview_32x {
            get {
                object obj = ResourceManager.GetObject("PrintPreview_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap PrintProperties_16x {
            get {
                object obj = ResourceManager.GetObject("PrintProperties_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap PrintProperties_32x {
            get {
                object obj = ResourceManager.GetObject("PrintProperties_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap PrintSelectedNotes_16x {
            get {
                object obj = ResourceManager.GetObject("PrintSelectedNotes_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap PrintSelectedNotes_32x {
            get {
                object obj = ResourceManager.GetObject("PrintSelectedNotes_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Process_16x {
            get {
                object obj = ResourceManager.GetObject("Process_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Process_32x {
            get {
                object obj = ResourceManager.GetObject("Process_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string ProcessCalc {
            get {
                return ResourceManager.GetString("ProcessCalc", resourceCulture);
            }
        }
        
        public static string ProcessCalcM {
            get {
                return ResourceManager.GetString("ProcessCalcM", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap Processes_16x {
            get {
                object obj = ResourceManager.GetObject("Processes_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Processes_32x {
            get {
                object obj = ResourceManager.GetObject("Processes_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ProcessHistory_16x {
            get {
                object obj = ResourceManager.GetObject("ProcessHistory_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ProcessHistory_32x {
            get {
                object obj = ResourceManager.GetObject("ProcessHistory_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ProcessList_16x {
            get {
                object obj = ResourceManager.GetObject("ProcessList_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ProcessList_32x {
            get {
                object obj = ResourceManager.GetObject("ProcessList_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string ProductGroupDetail {
            get {
                return ResourceManager.GetString("ProductGroupDetail", resourceCulture);
            }
        }
        
        public static string ProductGroupGeneral {
            get {
                return ResourceManager.GetString("ProductGroupGeneral", resourceCulture);
            }
        }
        
        public static string ProductGroupList {
            get {
                return ResourceManager.GetString("ProductGroupList", resourceCulture);
            }
        }
        
        public static string ProductTypeDetail {
            get {
                return ResourceManager.GetString("ProductTypeDetail", resourceCulture);
            }
        }
        
        public static string ProductTypeGeneral {
            get {
                return ResourceManager.GetString("ProductTypeGeneral", resourceCulture);
            }
        }
        
        public static string ProductTypeList {
            get {
                return ResourceManager.GetString("ProductTypeList", resourceCulture);
            }
        }
        
        public static byte[] ps {
            get {
                object obj = ResourceManager.GetObject("ps", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] ps_m {
            get {
                object obj = ResourceManager.GetObject("ps_m", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static string PurchaseOrderDetail {
            get {
                return ResourceManager.GetString("PurchaseOrderDetail", resourceCulture);
            }
        }
        
        public static string PurchaseOrderGeneral {
            get {
                return ResourceManager.GetString("PurchaseOrderGeneral", resourceCulture);
            }
        }
        
        public static string PurchaseOrderHistoryDetail {
            get {
                return ResourceManager.GetString("PurchaseOrderHistoryDetail", resourceCulture);
            }
        }
        
        public static string PurchaseOrderHistoryGeneral {
            get {
                return ResourceManager.GetString("PurchaseOrderHistoryGeneral", resourceCulture);
            }
        }
        
        public static string PurchaseOrderHistoryList {
            get {
                return ResourceManager.GetString("PurchaseOrderHistoryList", resourceCulture);
            }
        }
        
        public static string PurchaseOrderInfoSheet {
            get {
                return ResourceManager.GetString("PurchaseOrderInfoSheet", resourceCulture);
            }
        }
        
        public static string PurchaseOrderList {
            get {
                return ResourceManager.GetString("PurchaseOrderList", resourceCulture);
            }
        }
        
        public static string PurchaseOrderOnOrderDetail {
            get {
                return ResourceManager.GetString("PurchaseOrderOnOrderDetail", resourceCulture);
            }
        }
        
        public static string PurchaseOrderPurchaseOrder {
            get {
                return ResourceManager.GetString("PurchaseOrderPurchaseOrder", resourceCulture);
            }
        }
        
        public static string PurchaseOrderReOrderDetail {
            get {
                return ResourceManager.GetString("PurchaseOrderReOrderDetail", resourceCulture);
            }
        }
        
        public static string PurchaseOrderReOrderList {
            get {
                return ResourceManager.GetString("PurchaseOrderReOrderList", resourceCulture);
            }
        }
        
        public static string PurchaseOrderRequisition {
            get {
                return ResourceManager.GetString("PurchaseOrderRequisition", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap QuickNote_16x {
            get {
                object obj = ResourceManager.GetObject("QuickNote_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap QuickNote_32x {
            get {
                object obj = ResourceManager.GetObject("QuickNote_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ReadBlock_16x {
            get {
                object obj = ResourceManager.GetObject("ReadBlock_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ReadBlock_32x {
            get {
                object obj = ResourceManager.GetObject("ReadBlock_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap RebuildTable_16x {
            get {
                object obj = ResourceManager.GetObject("RebuildTable_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap RebuildTable_32x {
            get {
                object obj = ResourceManager.GetObject("RebuildTable_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Icon RebuildTable_Icon {
            get {
                object obj = ResourceManager.GetObject("RebuildTable_Icon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static System.Drawing.Bitmap red_exclamation {
            get {
                object obj = ResourceManager.GetObject("red_exclamation", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Redo_16x {
            get {
                object obj = ResourceManager.GetObject("Redo_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Redo_32x {
            get {
                object obj = ResourceManager.GetObject("Redo_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Reduce_16x {
            get {
                object obj = ResourceManager.GetObject("Reduce_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap RedX_16x {
            get {
                object obj = ResourceManager.GetObject("RedX_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap RedX_32x {
            get {
                object obj = ResourceManager.GetObject("RedX_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Refresh_16x {
            get {
                object obj = ResourceManager.GetObject("Refresh_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Refresh_32x {
            get {
                object obj = ResourceManager.GetObject("Refresh_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Icon Refresh_Icon {
            get {
                object obj = ResourceManager.GetObject("Refresh_Icon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ReindexTable_16x {
            get {
                object obj = ResourceManager.GetObject("ReindexTable_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ReindexTable_32x {
            get {
                object obj = ResourceManager.GetObject("ReindexTable_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Icon ReindexTable_Icon {
            get {
                object obj = ResourceManager.GetObject("ReindexTable_Icon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Rename_16x {
            get {
                object obj = ResourceManager.GetObject("Rename_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Rename_32x {
            get {
                object obj = ResourceManager.GetObject("Rename_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Icon Rename_Icon {
            get {
                object obj = ResourceManager.GetObject("Rename_Icon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Replace_16x {
            get {
                object obj = ResourceManager.GetObject("Replace_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Replace_32x {
            get {
                object obj = ResourceManager.GetObject("Replace_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Icon Replace_Icon {
            get {
                object obj = ResourceManager.GetObject("Replace_Icon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static System.Drawing.Icon ReportCategory {
            get {
                object obj = ResourceManager.GetObject("ReportCategory", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ReportCategoryAdd_16x {
            get {
                object obj = ResourceManager.GetObject("ReportCategoryAdd_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ReportCategoryDelete_16x {
            get {
                object obj = ResourceManager.GetObject("ReportCategoryDelete_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ReportCategoryEdit_16x {
            get {
                object obj = ResourceManager.GetObject("ReportCategoryEdit_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ReportCenterIcon_16x {
            get {
                object obj = ResourceManager.GetObject("ReportCenterIcon_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ReportCenterIcon_32x {
            get {
                object obj = ResourceManager.GetObject("ReportCenterIcon_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ReportCenterList_16x {
            get {
                object obj = ResourceManager.GetObject("ReportCenterList_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ReportCenterList_32x {
            get {
                object obj = ResourceManager.GetObject("ReportCenterList_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ReportCenterTile_16x {
            get {
                object obj = ResourceManager.GetObject("ReportCenterTile_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ReportCenterTile_32x {
            get {
                object obj = ResourceManager.GetObject("ReportCenterTile_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ReportFolder_16x {
            get {
                object obj = ResourceManager.GetObject("ReportFolder_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Icon ReportGroup {
            get {
                object obj = ResourceManager.GetObject("ReportGroup", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ReportGroup_16x {
            get {
                object obj = ResourceManager.GetObject("ReportGroup_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
