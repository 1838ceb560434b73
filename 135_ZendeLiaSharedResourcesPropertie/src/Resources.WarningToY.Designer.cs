namespace ZendeLia.SharedResources.Properties {
    public partial class Resources {
        public static global::System.Drawing.Bitmap WarningPNG16x {
            get {
                object obj = ResourceManager.GetObject("WarningPNG16x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        public static global::System.Drawing.Bitmap Wastewater_16x {
            get {
                object obj = ResourceManager.GetObject("Wastewater_16x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        public static global::System.Drawing.Bitmap Wastewater_32x {
            get {
                object obj = ResourceManager.GetObject("Wastewater_32x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        public static global::System.Drawing.Bitmap Wastewater_white_32x {
            get {
                object obj = ResourceManager.GetObject("Wastewater_white_32x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        public static global::System.Drawing.Bitmap Water_16x {
            get {
                object obj = ResourceManager.GetObject("Water_16x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        public static global::System.Drawing.Bitmap Water_32x {
            get {
                object obj = ResourceManager.GetObject("Water_32x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        public static global::System.Drawing.Bitmap Water_white_32x {
            get {
                object obj = ResourceManager.GetObject("Water_white_32x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        public static global::System.Drawing.Icon WeatherWater_16x {
            get {
                object obj = ResourceManager.GetObject("WeatherWater_16x", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        public static global::System.Drawing.Bitmap WhatsNew_16x {
            get {
                object obj = ResourceManager.GetObject("WhatsNew_16x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        public static global::System.Drawing.Bitmap WhatsNew_32x {
            get {
                object obj = ResourceManager.GetObject("WhatsNew_32x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        public static global::System.Drawing.Icon WhatsNew_Icon {
            get {
                object obj = ResourceManager.GetObject("WhatsNew_Icon", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        public static global::System.Drawing.Bitmap Window_16x {
            get {
                object obj = ResourceManager.GetObject("Window_16x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        public static global::System.Drawing.Bitmap Window_24x16 {
            get {
                object obj = ResourceManager.GetObject("Window_24x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        public static global::System.Drawing.Bitmap Window_32x {
            get {
                object obj = ResourceManager.GetObject("Window_32x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        public static global::System.Drawing.Bitmap WindowMagnify_16x {
            get {
                object obj = ResourceManager.GetObject("WindowMagnify_16x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        public static global::System.Drawing.Bitmap WindowMagnify_32x {
            get {
                object obj = ResourceManager.GetObject("WindowMagnify_32x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        public static global::System.Drawing.Bitmap WOBuilder_16x {
            get {
                object obj = ResourceManager.GetObject("WOBuilder_16x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        public static global::System.Drawing.Bitmap WOBuilder_32x {
            get {
                object obj = ResourceManager.GetObject("WOBuilder_32x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        public static global::System.Drawing.Bitmap WOBuilder_Add_16x {
            get {
                object obj = ResourceManager.GetObject("WOBuilder_Add_16x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        public static global::System.Drawing.Bitmap WOBuilder_Add_32x {
            get {
                object obj = ResourceManager.GetObject("WOBuilder_Add_32x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        public static global::System.Drawing.Icon WOBuilder_Add_Icon {
            get {
                object obj = ResourceManager.GetObject("WOBuilder_Add_Icon", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        public static global::System.Drawing.Icon WOBuilder_Icon {
            get {
                object obj = ResourceManager.GetObject("WOBuilder_Icon", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        public static global::System.Drawing.Bitmap WORequest_16x {
            get {
                object obj = ResourceManager.GetObject("WORequest_16x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        public static global::System.Drawing.Bitmap WORequest_32x {
            get {
                object obj = ResourceManager.GetObject("WORequest_32x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        public static global::System.Drawing.Icon WORequest_Icon {
            get {
                object obj = ResourceManager.GetObject("WORequest_Icon", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        public static string WorkOrderCostChartByEquip {
            get {
                return ResourceManager.GetString("WorkOrderCostChartByEquip", resourceCulture);
            }
        }
        public static string WorkOrderCostChartByLabor {
            get {
                return ResourceManager.GetString("WorkOrderCostChartByLabor", resourceCulture);
            }
        }
        public static string WorkOrderCostChartByPart {
            get {
                return ResourceManager.GetString("WorkOrderCostChartByPart", resourceCulture);
            }
        }
        public static string WorkOrderCostChartBySubcontractor {
            get {
                return ResourceManager.GetString("WorkOrderCostChartBySubcontractor", resourceCulture);
            }
        }
        public static string WorkOrderCostChartByTotalCost {
            get {
                return ResourceManager.GetString("WorkOrderCostChartByTotalCost", resourceCulture);
            }
        }
        public static string WorkOrderCostSummaryByEmployee {
            get {
                return ResourceManager.GetString("WorkOrderCostSummaryByEmployee", resourceCulture);
            }
        }
        public static string WorkOrderCostSummaryByEquip {
            get {
                return ResourceManager.GetString("WorkOrderCostSummaryByEquip", resourceCulture);
            }
        }
        public static string WorkOrderCostSummaryByLaborAccount {
            get {
                return ResourceManager.GetString("WorkOrderCostSummaryByLaborAccount", resourceCulture);
            }
        }
        public static string WorkOrderCostSummaryByLaborClass {
            get {
                return ResourceManager.GetString("WorkOrderCostSummaryByLaborClass", resourceCulture);
            }
        }
        public static string WorkOrderCostSummaryByPart {
            get {
                return ResourceManager.GetString("WorkOrderCostSummaryByPart", resourceCulture);
            }
        }
        public static string WorkOrderCostSummaryBySubcontractor {
            get {
                return ResourceManager.GetString("WorkOrderCostSummaryBySubcontractor", resourceCulture);
            }
        }
        public static string WorkOrderCostSummaryByType {
            get {
                return ResourceManager.GetString("WorkOrderCostSummaryByType", resourceCulture);
            }
        }
        public static string WorkOrderCostSummaryChartByType {
            get {
                return ResourceManager.GetString("WorkOrderCostSummaryChartByType", resourceCulture);
            }
        }
        public static string WorkOrderDetail {
            get {
                return ResourceManager.GetString("WorkOrderDetail", resourceCulture);
            }
        }
        public static string WorkOrderGeneral {
            get {
                return ResourceManager.GetString("WorkOrderGeneral", resourceCulture);
            }
        }
        public static string WorkOrderHistoryDetail {
            get {
                return ResourceManager.GetString("WorkOrderHistoryDetail", resourceCulture);
            }
        }
        public static string WorkOrderHistoryGeneral {
            get {
                return ResourceManager.GetString("WorkOrderHistoryGeneral", resourceCulture);
            }
        }
        public static string WorkOrderHistoryList {
            get {
                return ResourceManager.GetString("WorkOrderHistoryList", resourceCulture);
            }
        }
        public static string WorkOrderHistoryNotes {
            get {
                return ResourceManager.GetString("WorkOrderHistoryNotes", resourceCulture);
            }
        }
        public static string WorkOrderInfoSheet {
            get {
                return ResourceManager.GetString("WorkOrderInfoSheet", resourceCulture);
            }
        }
        public static string WorkOrderList {
            get {
                return ResourceManager.GetString("WorkOrderList", resourceCulture);
            }
        }
        public static string WorkOrderRequestDetail {
            get {
                return ResourceManager.GetString("WorkOrderRequestDetail", resourceCulture);
            }
        }
        public static string WorkOrderRequestHistoryDetail {
            get {
                return ResourceManager.GetString("WorkOrderRequestHistoryDetail", resourceCulture);
            }
        }
        public static string WorkOrderRequestHistoryList {
            get {
                return ResourceManager.GetString("WorkOrderRequestHistoryList", resourceCulture);
            }
        }
        public static string WorkOrderRequestList {
            get {
                return ResourceManager.GetString("WorkOrderRequestList", resourceCulture);
            }
        }
        public static global::System.Drawing.Bitmap WOscheduler_16x {
            get {
                object obj = ResourceManager.GetObject("WOscheduler_16x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        public static global::System.Drawing.Bitmap WOscheduler_32x {
            get {
                object obj = ResourceManager.GetObject("WOscheduler_32x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        public static global::System.Drawing.Bitmap YellowQuestion_16x {
            get {
                object obj = ResourceManager.GetObject("YellowQuestion_16x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        public static global::System.Drawing.Bitmap YellowQuestion_32x {
            get {
                object obj = ResourceManager.GetObject("YellowQuestion_32x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
