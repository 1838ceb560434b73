namespace ZendeLia.SharedResources.Properties {
    public partial class Resources {

        public static string enm_LPSecurityType_AddDeleteLP {
            get {
                return ResourceManager.GetString("enm_LPSecurityType_AddDeleteLP", resourceCulture);
            }
        }

        public static string enm_LPSecurityType_DataEntry {
            get {
                return ResourceManager.GetString("enm_LPSecurityType_DataEntry", resourceCulture);
            }
        }

        public static string enm_LPSecurityType_Default {
            get {
                return ResourceManager.GetString("enm_LPSecurityType_Default", resourceCulture);
            }
        }

        public static string enm_LPSecurityType_EditLPData {
            get {
                return ResourceManager.GetString("enm_LPSecurityType_EditLPData", resourceCulture);
            }
        }

        public static string enm_LPSecurityType_ViewOnly {
            get {
                return ResourceManager.GetString("enm_LPSecurityType_ViewOnly", resourceCulture);
            }
        }

        public static string enm_PaperSize_Legal {
            get {
                return ResourceManager.GetString("enm_PaperSize_Legal", resourceCulture);
            }
        }

        public static string enm_PaperSize_Letter {
            get {
                return ResourceManager.GetString("enm_PaperSize_Letter", resourceCulture);
            }
        }

        public static string enm_PaperSize_Tabloid {
            get {
                return ResourceManager.GetString("enm_PaperSize_Tabloid", resourceCulture);
            }
        }

        public static string enm_ParType_CAS {
            get {
                return ResourceManager.GetString("enm_ParType_CAS", resourceCulture);
            }
        }

        public static string enm_ParType_StoRet {
            get {
                return ResourceManager.GetString("enm_ParType_StoRet", resourceCulture);
            }
        }

        public static string enm_PermissionCategory_OpenFacility {
            get {
                return ResourceManager.GetString("enm_PermissionCategory_OpenFacility", resourceCulture);
            }
        }

        public static string enm_PermissionCategory_Sampling {
            get {
                return ResourceManager.GetString("enm_PermissionCategory_Sampling", resourceCulture);
            }
        }

        public static string enm_PermissionCategory_Supervisor {
            get {
                return ResourceManager.GetString("enm_PermissionCategory_Supervisor", resourceCulture);
            }
        }

        public static string enm_PermissionType_None {
            get {
                return ResourceManager.GetString("enm_PermissionType_None", resourceCulture);
            }
        }

        public static string enm_PermissionType_Read {
            get {
                return ResourceManager.GetString("enm_PermissionType_Read", resourceCulture);
            }
        }

        public static string enm_PermissionType_ReadWrite {
            get {
                return ResourceManager.GetString("enm_PermissionType_ReadWrite", resourceCulture);
            }
        }

        public static string enm_PermissionType_Write {
            get {
                return ResourceManager.GetString("enm_PermissionType_Write", resourceCulture);
            }
        }

        public static string enm_PrimaryContact_Contact1 {
            get {
                return ResourceManager.GetString("enm_PrimaryContact_Contact1", resourceCulture);
            }
        }

        public static string enm_PrimaryContact_Contact2 {
            get {
                return ResourceManager.GetString("enm_PrimaryContact_Contact2", resourceCulture);
            }
        }

        public static string enm_PrimaryContact_Contact3 {
            get {
                return ResourceManager.GetString("enm_PrimaryContact_Contact3", resourceCulture);
            }
        }

        public static string enm_PrimaryContact_Contact4 {
            get {
                return ResourceManager.GetString("enm_PrimaryContact_Contact4", resourceCulture);
            }
        }

        public static string enm_ProcessTypeWastewater_Disinfection {
            get {
                return ResourceManager.GetString("enm_ProcessTypeWastewater_Disinfection", resourceCulture);
            }
        }

        public static string enm_ProcessTypeWastewater_Efficiency {
            get {
                return ResourceManager.GetString("enm_ProcessTypeWastewater_Efficiency", resourceCulture);
            }
        }

        public static string enm_ProcessTypeWastewater_Preliminary {
            get {
                return ResourceManager.GetString("enm_ProcessTypeWastewater_Preliminary", resourceCulture);
            }
        }

        public static string enm_ProcessTypeWastewater_Primary {
            get {
                return ResourceManager.GetString("enm_ProcessTypeWastewater_Primary", resourceCulture);
            }
        }

        public static string enm_ProcessTypeWastewater_Secondary {
            get {
                return ResourceManager.GetString("enm_ProcessTypeWastewater_Secondary", resourceCulture);
            }
        }

        public static string enm_ProcessTypeWastewater_SolidsHandling {
            get {
                return ResourceManager.GetString("enm_ProcessTypeWastewater_SolidsHandling", resourceCulture);
            }
        }

        public static string enm_ProcessTypeWastewater_Tertiary {
            get {
                return ResourceManager.GetString("enm_ProcessTypeWastewater_Tertiary", resourceCulture);
            }
        }

        public static string enm_ProcessTypeWater_Efficiency {
            get {
                return ResourceManager.GetString("enm_ProcessTypeWater_Efficiency", resourceCulture);
            }
        }

        public static string enm_ProcessTypeWater_Pretreatment {
            get {
                return ResourceManager.GetString("enm_ProcessTypeWater_Pretreatment", resourceCulture);
            }
        }

        public static string enm_ProcessTypeWater_SolidsHandling {
            get {
                return ResourceManager.GetString("enm_ProcessTypeWater_SolidsHandling", resourceCulture);
            }
        }

        public static string enm_ProcessTypeWater_TreatedWater {
            get {
                return ResourceManager.GetString("enm_ProcessTypeWater_TreatedWater", resourceCulture);
            }
        }

        public static string enm_ProcessTypeWater_Treatment {
            get {
                return ResourceManager.GetString("enm_ProcessTypeWater_Treatment", resourceCulture);
            }
        }

        public static string enm_ReasonType_Calendar {
            get {
                return ResourceManager.GetString("enm_ReasonType_Calendar", resourceCulture);
            }
        }

        public static string enm_ReasonType_Gauge {
            get {
                return ResourceManager.GetString("enm_ReasonType_Gauge", resourceCulture);
            }
        }

        public static string enm_ReasonType_Interval {
            get {
                return ResourceManager.GetString("enm_ReasonType_Interval", resourceCulture);
            }
        }

        public static string enm_ReasonType_Meter {
            get {
                return ResourceManager.GetString("enm_ReasonType_Meter", resourceCulture);
            }
        }

        public static string enm_ReasonType_Other {
            get {
                return ResourceManager.GetString("enm_ReasonType_Other", resourceCulture);
            }
        }

        public static string enm_ReasonType_User {
            get {
                return ResourceManager.GetString("enm_ReasonType_User", resourceCulture);
            }
        }

        public static string enm_ReportTypePretreatment_CustomFromDV {
            get {
                return ResourceManager.GetString("enm_ReportTypePretreatment_CustomFromDV", resourceCulture);
            }
        }

        public static string enm_ReportTypePretreatment_CustomReport {
            get {
                return ResourceManager.GetString("enm_ReportTypePretreatment_CustomReport", resourceCulture);
            }
        }

        public static string enm_ReportTypePretreatment_FiveYearForecast {
            get {
                return ResourceManager.GetString("enm_ReportTypePretreatment_FiveYearForecast", resourceCulture);
            }
        }

        public static string enm_ReportTypePretreatment_LimitReport {
            get {
                return ResourceManager.GetString("enm_ReportTypePretreatment_LimitReport", resourceCulture);
            }
        }

        public static string enm_ReportTypePretreatment_MassBalance {
            get {
                return ResourceManager.GetString("enm_ReportTypePretreatment_MassBalance", resourceCulture);
            }
        }

        public static string enm_ReportTypePretreatment_MultiYear {
            get {
                return ResourceManager.GetString("enm_ReportTypePretreatment_MultiYear", resourceCulture);
            }
        }

        public static string enm_ReportTypePretreatment_Pre_Industry {
            get {
                return ResourceManager.GetString("enm_ReportTypePretreatment_Pre_Industry", resourceCulture);
            }
        }

        public static string enm_ReportTypePretreatment_Pre_Limit {
            get {
                return ResourceManager.GetString("enm_ReportTypePretreatment_Pre_Limit", resourceCulture);
            }
        }

        public static string enm_ReportTypePretreatment_Pre_Sampling {
            get {
                return ResourceManager.GetString("enm_ReportTypePretreatment_Pre_Sampling", resourceCulture);
            }
        }

        public static string enm_ReportTypePretreatment_Pre_SNC {
            get {
                return ResourceManager.GetString("enm_ReportTypePretreatment_Pre_SNC", resourceCulture);
            }
        }

        public static string enm_ReportTypePretreatment_Pre_Surcharge {
            get {
                return ResourceManager.GetString("enm_ReportTypePretreatment_Pre_Surcharge", resourceCulture);
            }
        }

        public static string enm_ReportTypePretreatment_WeeklySummary {
            get {
                return ResourceManager.GetString("enm_ReportTypePretreatment_WeeklySummary", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Alabama_DMR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Alabama_DMR", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Alaska_DMR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Alaska_DMR", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Arizona_DMR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Arizona_DMR", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Arkansas_DMR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Arkansas_DMR", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_California_DMR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_California_DMR", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_California_eSMR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_California_eSMR", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Colorado_DMR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Colorado_DMR", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Connecticut_DMR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Connecticut_DMR", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_CustomFromDV {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_CustomFromDV", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_CustomReport {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_CustomReport", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Delaware_DMR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Delaware_DMR", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_FiveYearForecast {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_FiveYearForecast", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Florida_DMR_PartA {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Florida_DMR_PartA", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Florida_DMR_PartB {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Florida_DMR_PartB", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Florida_DMR_PartD {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Florida_DMR_PartD", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Georgia_DMR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Georgia_DMR", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Hawaii_DMR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Hawaii_DMR", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Idaho_DMR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Idaho_DMR", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Illinois_DMR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Illinois_DMR", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Indiana_DMR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Indiana_DMR", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_SellaNex_ActivatedSludge1 {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_SellaNex_ActivatedSludge1", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_SellaNex_ActivatedSludge2 {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_SellaNex_ActivatedSludge2", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_SellaNex_ActivatedSludge3 {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_SellaNex_ActivatedSludge3", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_SellaNex_ActivatedSludge4 {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_SellaNex_ActivatedSludge4", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_SellaNex_ActivatedSludge5 {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_SellaNex_ActivatedSludge5", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_SellaNex_SeqBatchReactor1 {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_SellaNex_SeqBatchReactor1", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_SellaNex_SeqBatchReactor2 {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_SellaNex_SeqBatchReactor2", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_SellaNex_SeqBatchReactor3 {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_SellaNex_SeqBatchReactor3", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_SellaNex_SeqBatchReactor4 {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_SellaNex_SeqBatchReactor4", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_SellaNex_TricklingFilter1 {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_SellaNex_TricklingFilter1", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_SellaNex_TricklingFilter2 {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_SellaNex_TricklingFilter2", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_SellaNex_TricklingFilter3 {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_SellaNex_TricklingFilter3", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_SellaNex_TricklingFilter4 {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_SellaNex_TricklingFilter4", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Iowa_DMR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Iowa_DMR", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Kansas_DMR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Kansas_DMR", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Kentucky_DMR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Kentucky_DMR", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_LimitReport {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_LimitReport", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Louisiana_DMR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Louisiana_DMR", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Maine_DMR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Maine_DMR", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Maryland_DMR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Maryland_DMR", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Massachusetts_DMR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Massachusetts_DMR", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_MassBalance {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_MassBalance", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Michican_DMR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Michican_DMR", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Michigan_Daily_DMR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Michigan_Daily_DMR", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Minnesota_DMR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Minnesota_DMR", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Mississippi_DMR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Mississippi_DMR", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Missouri_DMR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Missouri_DMR", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Missouri_MMR_A {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Missouri_MMR_A", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Missouri_MMR_B {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Missouri_MMR_B", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Montana_DMR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Montana_DMR", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_MultiYear {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_MultiYear", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Nebraska_DMR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Nebraska_DMR", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Nevada_DMR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Nevada_DMR", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_NewHampshire_DMR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_NewHampshire_DMR", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_NewJersey_DMR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_NewJersey_DMR", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_NewJersey_DMR_Submit {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_NewJersey_DMR_Submit", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_NewJersey_ResidualTransfer {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_NewJersey_ResidualTransfer", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_NewJersey_WCR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_NewJersey_WCR", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_NewMexico_DMR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_NewMexico_DMR", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_TeldeRa_DMR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_TeldeRa_DMR", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_TeldeRa_FOR1 {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_TeldeRa_FOR1", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_TeldeRa_FOR2 {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_TeldeRa_FOR2", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_TeldeRa_FOR3 {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_TeldeRa_FOR3", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_TeldeRa_FOR4 {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_TeldeRa_FOR4", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_NorthCarolina_DMR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_NorthCarolina_DMR", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_NorthCarolina_Effluent {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_NorthCarolina_Effluent", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_NorthCarolina_Influent {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_NorthCarolina_Influent", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_NorthCarolina_Stream {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_NorthCarolina_Stream", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_NorthDakota_DMR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_NorthDakota_DMR", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Ixletec_4500 {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Ixletec_4500", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Ixletec_AnnualSludge1 {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Ixletec_AnnualSludge1", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Ixletec_AnnualSludge2 {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Ixletec_AnnualSludge2", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Ixletec_AnnualSludge3 {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Ixletec_AnnualSludge3", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Ixletec_AnnualSludge4 {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Ixletec_AnnualSludge4", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Ixletec_DMR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Ixletec_DMR", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Oklahoma_DMR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Oklahoma_DMR", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Oregon_DMR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Oregon_DMR", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Pennsylania_Daily_Effluent {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Pennsylania_Daily_Effluent", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Pennsylvania_DMR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Pennsylvania_DMR", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Pennsylvania_DMR_Supplemental1 {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Pennsylvania_DMR_Supplemental1", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Pennsylvania_DMR_Supplemental2 {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Pennsylvania_DMR_Supplemental2", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Pennsylvania_DMR_Supplemental3 {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Pennsylvania_DMR_Supplemental3", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Pennsylvania_HauledInWaste {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Pennsylvania_HauledInWaste", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Pennsylvania_ProcessControl {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Pennsylvania_ProcessControl", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Pennsylvania_SuppBiosolids {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Pennsylvania_SuppBiosolids", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_RhodeIsland_DMR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_RhodeIsland_DMR", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_SouthCarolina_DMR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_SouthCarolina_DMR", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Standard3320DMR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Standard3320DMR", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Tennessee_DMR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Tennessee_DMR", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Texas_DMR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Texas_DMR", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Texas_Effluent {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Texas_Effluent", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Utah_DMR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Utah_DMR", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Vermont_DMR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Vermont_DMR", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Virginia_DMR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Virginia_DMR", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Virginia_NutrientExchAgg {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Virginia_NutrientExchAgg", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Virginia_NutrientExchDMR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Virginia_NutrientExchDMR", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Bellanex_DMR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Bellanex_DMR", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Bellanex_PlantMonReport {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Bellanex_PlantMonReport", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_WeeklySummary {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_WeeklySummary", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_WestVirginia_DMR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_WestVirginia_DMR", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Wisconsin_DMR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Wisconsin_DMR", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Wisconsin_EPA3320 {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Wisconsin_EPA3320", resourceCulture);
            }
        }

        public static string enm_ReportTypeWastewater_Wyoming_DMR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWastewater_Wyoming_DMR", resourceCulture);
            }
        }

        public static string enm_ReportTypeWater_CustomFromDV {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_CustomFromDV", resourceCulture);
            }
        }

        public static string enm_ReportTypeWater_CustomReport {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_CustomReport", resourceCulture);
            }
        }

        public static string enm_ReportTypeWater_FiveYearForecast {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_FiveYearForecast", resourceCulture);
            }
        }

        public static string enm_ReportTypeWater_Georgia_GroundWater {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_Georgia_GroundWater", resourceCulture);
            }
        }

        public static string enm_ReportTypeWater_Georgia_GroundwaterWithdrawal1 {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_Georgia_GroundwaterWithdrawal1", resourceCulture);
            }
        }
    }
}
