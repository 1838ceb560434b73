namespace ZendeLia.SharedResources.Properties {
    public partial class Resources {
        
        public static string enm_ReportTypeWater_Georgia_GroundwaterWithdrawal2 {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_Georgia_GroundwaterWithdrawal2", resourceCulture);
            }
        }
        
        public static string enm_ReportTypeWater_Georgia_MOR_Part1 {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_Georgia_MOR_Part1", resourceCulture);
            }
        }
        
        public static string enm_ReportTypeWater_Georgia_MOR_Part2 {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_Georgia_MOR_Part2", resourceCulture);
            }
        }
        
        public static string enm_ReportTypeWater_Georgia_MOR_Part3 {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_Georgia_MOR_Part3", resourceCulture);
            }
        }
        
        public static string enm_ReportTypeWater_SellaNex_WTP_A {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_SellaNex_WTP_A", resourceCulture);
            }
        }
        
        public static string enm_ReportTypeWater_SellaNex_WTP_B {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_SellaNex_WTP_B", resourceCulture);
            }
        }
        
        public static string enm_ReportTypeWater_Iowa_MOR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_Iowa_MOR", resourceCulture);
            }
        }
        
        public static string enm_ReportTypeWater_Kentucky_MOR_AdditionalData {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_Kentucky_MOR_AdditionalData", resourceCulture);
            }
        }
        
        public static string enm_ReportTypeWater_Kentucky_MOR_AnnualData {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_Kentucky_MOR_AnnualData", resourceCulture);
            }
        }
        
        public static string enm_ReportTypeWater_Kentucky_MOR_CoverPage {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_Kentucky_MOR_CoverPage", resourceCulture);
            }
        }
        
        public static string enm_ReportTypeWater_Kentucky_MOR_Page10ChloriteChlorine {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_Kentucky_MOR_Page10ChloriteChlorine", resourceCulture);
            }
        }
        
        public static string enm_ReportTypeWater_Kentucky_MOR_Page1Chemical {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_Kentucky_MOR_Page1Chemical", resourceCulture);
            }
        }
        
        public static string enm_ReportTypeWater_Kentucky_MOR_Page2Chemical {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_Kentucky_MOR_Page2Chemical", resourceCulture);
            }
        }
        
        public static string enm_ReportTypeWater_Kentucky_MOR_Page3WaterQuality {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_Kentucky_MOR_Page3WaterQuality", resourceCulture);
            }
        }
        
        public static string enm_ReportTypeWater_Kentucky_MOR_Page4AWOPTurbidity {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_Kentucky_MOR_Page4AWOPTurbidity", resourceCulture);
            }
        }
        
        public static string enm_ReportTypeWater_Kentucky_MOR_Page5WaterQuality {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_Kentucky_MOR_Page5WaterQuality", resourceCulture);
            }
        }
        
        public static string enm_ReportTypeWater_Kentucky_MOR_Page6Filters {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_Kentucky_MOR_Page6Filters", resourceCulture);
            }
        }
        
        public static string enm_ReportTypeWater_Kentucky_MOR_Page7Distribution {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_Kentucky_MOR_Page7Distribution", resourceCulture);
            }
        }
        
        public static string enm_ReportTypeWater_Kentucky_MOR_Page84HourTurbidity {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_Kentucky_MOR_Page84HourTurbidity", resourceCulture);
            }
        }
        
        public static string enm_ReportTypeWater_Kentucky_MOR_Page9IndividualTurbidity {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_Kentucky_MOR_Page9IndividualTurbidity", resourceCulture);
            }
        }
        
        public static string enm_ReportTypeWater_Kentucky_MOR_PlantSummarySheet {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_Kentucky_MOR_PlantSummarySheet", resourceCulture);
            }
        }
        
        public static string enm_ReportTypeWater_Kentucky_MOR_SummarySheet {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_Kentucky_MOR_SummarySheet", resourceCulture);
            }
        }
        
        public static string enm_ReportTypeWater_LimitReport {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_LimitReport", resourceCulture);
            }
        }
        
        public static string enm_ReportTypeWater_MassBalance {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_MassBalance", resourceCulture);
            }
        }
        
        public static string enm_ReportTypeWater_Michigan_DistributionSystem {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_Michigan_DistributionSystem", resourceCulture);
            }
        }
        
        public static string enm_ReportTypeWater_Michigan_MOR_WTP {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_Michigan_MOR_WTP", resourceCulture);
            }
        }
        
        public static string enm_ReportTypeWater_Michigan_WellSupply {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_Michigan_WellSupply", resourceCulture);
            }
        }
        
        public static string enm_ReportTypeWater_MultiYear {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_MultiYear", resourceCulture);
            }
        }
        
        public static string enm_ReportTypeWater_NewMexico_DMR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_NewMexico_DMR", resourceCulture);
            }
        }
        
        public static string enm_ReportTypeWater_Ixletec_4500 {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_Ixletec_4500", resourceCulture);
            }
        }
        
        public static string enm_ReportTypeWater_Ixletec_5109A_TurbidityAddendum {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_Ixletec_5109A_TurbidityAddendum", resourceCulture);
            }
        }
        
        public static string enm_ReportTypeWater_Ixletec_5109B_TurbidityAddendum {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_Ixletec_5109B_TurbidityAddendum", resourceCulture);
            }
        }
        
        public static string enm_ReportTypeWater_Ixletec_5114_ChlorineResidual {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_Ixletec_5114_ChlorineResidual", resourceCulture);
            }
        }
        
        public static string enm_ReportTypeWater_Ixletec_5115_TOC {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_Ixletec_5115_TOC", resourceCulture);
            }
        }
        
        public static string enm_ReportTypeWater_Ixletec_5211_SSR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_Ixletec_5211_SSR", resourceCulture);
            }
        }
        
        public static string enm_ReportTypeWater_Ixletec_ChemicalSSR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_Ixletec_ChemicalSSR", resourceCulture);
            }
        }
        
        public static string enm_ReportTypeWater_Ixletec_MicroSSR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_Ixletec_MicroSSR", resourceCulture);
            }
        }
        
        public static string enm_ReportTypeWater_Ixletec_PlantMOR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_Ixletec_PlantMOR", resourceCulture);
            }
        }
        
        public static string enm_ReportTypeWater_IxletecSurfaceWaterMOR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_IxletecSurfaceWaterMOR", resourceCulture);
            }
        }
        
        public static string enm_ReportTypeWater_Pennsylvania_DailyWithdrawal {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_Pennsylvania_DailyWithdrawal", resourceCulture);
            }
        }
        
        public static string enm_ReportTypeWater_Pennsylvania_SDWA_PbCu {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_Pennsylvania_SDWA_PbCu", resourceCulture);
            }
        }
        
        public static string enm_ReportTypeWater_Pennsylvania_SDWA1 {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_Pennsylvania_SDWA1", resourceCulture);
            }
        }
        
        public static string enm_ReportTypeWater_Pennsylvania_SDWA4_Chem {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_Pennsylvania_SDWA4_Chem", resourceCulture);
            }
        }
        
        public static string enm_ReportTypeWater_Pennsylvania_SDWA4U {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_Pennsylvania_SDWA4U", resourceCulture);
            }
        }
        
        public static string enm_ReportTypeWater_Pennsylvania_SDWA5_Turbidity {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_Pennsylvania_SDWA5_Turbidity", resourceCulture);
            }
        }
        
        public static string enm_ReportTypeWater_Pennsylvania_SDWAS_Summary {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_Pennsylvania_SDWAS_Summary", resourceCulture);
            }
        }
        
        public static string enm_ReportTypeWater_Pennsylvania_SurfaceWater {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_Pennsylvania_SurfaceWater", resourceCulture);
            }
        }
        
        public static string enm_ReportTypeWater_Standard3320DMR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_Standard3320DMR", resourceCulture);
            }
        }
        
        public static string enm_ReportTypeWater_Texas_Effluent {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_Texas_Effluent", resourceCulture);
            }
        }
        
        public static string enm_ReportTypeWater_Virginia_DMR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_Virginia_DMR", resourceCulture);
            }
        }
        
        public static string enm_ReportTypeWater_WeeklySummary {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_WeeklySummary", resourceCulture);
            }
        }
        
        public static string enm_ReportTypeWater_WestVirginia_DMR {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_WestVirginia_DMR", resourceCulture);
            }
        }
        
        public static string enm_ReportTypeWater_WestVirginia_Fluoride {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_WestVirginia_Fluoride", resourceCulture);
            }
        }
        
        public static string enm_ReportTypeWater_WestVirginia_MOR_Page1 {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_WestVirginia_MOR_Page1", resourceCulture);
            }
        }
        
        public static string enm_ReportTypeWater_WestVirginia_MOR_Page2 {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_WestVirginia_MOR_Page2", resourceCulture);
            }
        }
        
        public static string enm_ReportTypeWater_WestVirginia_MOR_Page3 {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_WestVirginia_MOR_Page3", resourceCulture);
            }
        }
        
        public static string enm_ReportTypeWater_WestVirginia_Turbidity {
            get {
                return ResourceManager.GetString("enm_ReportTypeWater_WestVirginia_Turbidity", resourceCulture);
            }
        }
        
        public static string enm_RoundingRuleType_Arithmetic {
            get {
                return ResourceManager.GetString("enm_RoundingRuleType_Arithmetic", resourceCulture);
            }
        }
        
        public static string enm_RoundingRuleType_Even_Biased {
            get {
                return ResourceManager.GetString("enm_RoundingRuleType_Even_Biased", resourceCulture);
            }
        }
        
        public static string enm_RoundingRuleType_Precision {
            get {
                return ResourceManager.GetString("enm_RoundingRuleType_Precision", resourceCulture);
            }
        }
        
        public static string enm_RoundingRuleType_Truncated {
            get {
                return ResourceManager.GetString("enm_RoundingRuleType_Truncated", resourceCulture);
            }
        }
        
        public static string enm_SamplingPeriod_Annually {
            get {
                return ResourceManager.GetString("enm_SamplingPeriod_Annually", resourceCulture);
            }
        }
        
        public static string enm_SamplingPeriod_Daily {
            get {
                return ResourceManager.GetString("enm_SamplingPeriod_Daily", resourceCulture);
            }
        }
        
        public static string enm_SamplingPeriod_Monthly {
            get {
                return ResourceManager.GetString("enm_SamplingPeriod_Monthly", resourceCulture);
            }
        }
        
        public static string enm_SamplingPeriod_None {
            get {
                return ResourceManager.GetString("enm_SamplingPeriod_None", resourceCulture);
            }
        }
        
        public static string enm_SamplingPeriod_Quarterly {
            get {
                return ResourceManager.GetString("enm_SamplingPeriod_Quarterly", resourceCulture);
            }
        }
        
        public static string enm_SamplingPeriod_SemiAnnually {
            get {
                return ResourceManager.GetString("enm_SamplingPeriod_SemiAnnually", resourceCulture);
            }
        }
        
        public static string enm_SamplingPeriod_Weekly {
            get {
                return ResourceManager.GetString("enm_SamplingPeriod_Weekly", resourceCulture);
            }
        }
        
        public static string enm_SectionTypeWASDisinfection_Disinfection {
            get {
                return ResourceManager.GetString("enm_SectionTypeWASDisinfection_Disinfection", resourceCulture);
            }
        }
        
        public static string enm_SectionTypeWASPreliminary_BarScreen {
            get {
                return ResourceManager.GetString("enm_SectionTypeWASPreliminary_BarScreen", resourceCulture);
            }
        }
        
        public static string enm_SectionTypeWASPreliminary_Grease {
            get {
                return ResourceManager.GetString("enm_SectionTypeWASPreliminary_Grease", resourceCulture);
            }
        }
        
        public static string enm_SectionTypeWASPreliminary_GritRemoval {
            get {
                return ResourceManager.GetString("enm_SectionTypeWASPreliminary_GritRemoval", resourceCulture);
            }
        }
        
        public static string enm_SectionTypeWASPreliminary_PreAeration {
            get {
                return ResourceManager.GetString("enm_SectionTypeWASPreliminary_PreAeration", resourceCulture);
            }
        }
        
        public static string enm_SectionTypeWASPrimary_Clarifier {
            get {
                return ResourceManager.GetString("enm_SectionTypeWASPrimary_Clarifier", resourceCulture);
            }
        }
        
        public static string enm_SectionTypeWASPrimary_DissolvedAirFloation {
            get {
                return ResourceManager.GetString("enm_SectionTypeWASPrimary_DissolvedAirFloation", resourceCulture);
            }
        }
        
        public static string enm_SectionTypeWASPrimary_FineScreen {
            get {
                return ResourceManager.GetString("enm_SectionTypeWASPrimary_FineScreen", resourceCulture);
            }
        }
        
        public static string enm_SectionTypeWASSecondary_AerationTank {
            get {
                return ResourceManager.GetString("enm_SectionTypeWASSecondary_AerationTank", resourceCulture);
            }
        }
        
        public static string enm_SectionTypeWASSecondary_Clarifier {
            get {
                return ResourceManager.GetString("enm_SectionTypeWASSecondary_Clarifier", resourceCulture);
            }
        }
        
        public static string enm_SectionTypeWASSecondary_Contact {
            get {
                return ResourceManager.GetString("enm_SectionTypeWASSecondary_Contact", resourceCulture);
            }
        }
        
        public static string enm_SectionTypeWASSecondary_RotatingBioContactor {
            get {
                return ResourceManager.GetString("enm_SectionTypeWASSecondary_RotatingBioContactor", resourceCulture);
            }
        }
        
        public static string enm_SectionTypeWASSecondary_Stabilization {
            get {
                return ResourceManager.GetString("enm_SectionTypeWASSecondary_Stabilization", resourceCulture);
            }
        }
        
        public static string enm_SectionTypeWASSecondary_TricklingFilter {
            get {
                return ResourceManager.GetString("enm_SectionTypeWASSecondary_TricklingFilter", resourceCulture);
            }
        }
        
        public static string enm_SectionTypeWASSolidsHandling_Conditioning {
            get {
                return ResourceManager.GetString("enm_SectionTypeWASSolidsHandling_Conditioning", resourceCulture);
            }
        }
        
        public static string enm_SectionTypeWASSolidsHandling_DewaterBeltPress {
            get {
                return ResourceManager.GetString("enm_SectionTypeWASSolidsHandling_DewaterBeltPress", resourceCulture);
            }
        }
        
        public static string enm_SectionTypeWASSolidsHandling_DewaterCentrifuge {
            get {
                return ResourceManager.GetString("enm_SectionTypeWASSolidsHandling_DewaterCentrifuge", resourceCulture);
            }
        }
        
        public static string enm_SectionTypeWASSolidsHandling_DewaterDryingBeds {
            get {
                return ResourceManager.GetString("enm_SectionTypeWASSolidsHandling_DewaterDryingBeds", resourceCulture);
            }
        }
        
        public static string enm_SectionTypeWASSolidsHandling_DewaterFilterPress {
            get {
                return ResourceManager.GetString("enm_SectionTypeWASSolidsHandling_DewaterFilterPress", resourceCulture);
            }
        }
        
        public static string enm_SectionTypeWASSolidsHandling_DewaterVacuumFilter {
            get {
                return ResourceManager.GetString("enm_SectionTypeWASSolidsHandling_DewaterVacuumFilter", resourceCulture);
            }
        }
        
        public static string enm_SectionTypeWASSolidsHandling_StabilizationAerobic {
            get {
                return ResourceManager.GetString("enm_SectionTypeWASSolidsHandling_StabilizationAerobic", resourceCulture);
            }
        }
        
        public static string enm_SectionTypeWASSolidsHandling_StabilizationAnaerobic {
            get {
                return ResourceManager.GetString("enm_SectionTypeWASSolidsHandling_StabilizationAnaerobic", resourceCulture);
            }
        }
        
        public static string enm_SectionTypeWASSolidsHandling_ThickeningCentrifuge {
            get {
                return ResourceManager.GetString("enm_SectionTypeWASSolidsHandling_ThickeningCentrifuge", resourceCulture);
            }
        }
        
        public static string enm_SectionTypeWASSolidsHandling_ThickeningDAF {
            get {
                return ResourceManager.GetString("enm_SectionTypeWASSolidsHandling_ThickeningDAF", resourceCulture);
            }
        }
        
        public static string enm_SectionTypeWASSolidsHandling_ThickeningGravity {
            get {
                return ResourceManager.GetString("enm_SectionTypeWASSolidsHandling_ThickeningGravity", resourceCulture);
            }
        }
        
        public static string enm_SectionTypeWASTertiary_Clarifier {
            get {
                return ResourceManager.GetString("enm_SectionTypeWASTertiary_Clarifier", resourceCulture);
            }
        }
        
        public static string enm_SectionTypeWASTertiary_Lagoon {
            get {
                return ResourceManager.GetString("enm_SectionTypeWASTertiary_Lagoon", resourceCulture);
            }
        }
        
        public static string enm_SectionTypeWASTertiary_MicroScreen {
            get {
                return ResourceManager.GetString("enm_SectionTypeWASTertiary_MicroScreen", resourceCulture);
            }
        }
        
        public static string enm_SectionTypeWASTertiary_RapidSandFilter {
            get {
                return ResourceManager.GetString("enm_SectionTypeWASTertiary_RapidSandFilter", resourceCulture);
            }
        }
        
        public static string enm_SectionTypeWTRPretreatment_Aeration {
            get {
                return ResourceManager.GetString("enm_SectionTypeWTRPretreatment_Aeration", resourceCulture);
            }
        }
        
        public static string enm_SectionTypeWTRPretreatment_Sedimentation {
            get {
                return ResourceManager.GetString("enm_SectionTypeWTRPretreatment_Sedimentation", resourceCulture);
            }
        }
        
        public static string enm_SectionTypeWTRSolidsHandling_DewaterBeltPress {
            get {
                return ResourceManager.GetString("enm_SectionTypeWTRSolidsHandling_DewaterBeltPress", resourceCulture);
            }
        }
        
        public static string enm_SectionTypeWTRSolidsHandling_DewaterDryingBeds {
            get {
                return ResourceManager.GetString("enm_SectionTypeWTRSolidsHandling_DewaterDryingBeds", resourceCulture);
            }
        }
        
        public static string enm_SectionTypeWTRSolidsHandling_DewaterFilterPress {
            get {
                return ResourceManager.GetString("enm_SectionTypeWTRSolidsHandling_DewaterFilterPress", resourceCulture);
            }
        }
        
        public static string enm_SectionTypeWTRSolidsHandling_Lagoon {
            get {
                return ResourceManager.GetString("enm_SectionTypeWTRSolidsHandling_Lagoon", resourceCulture);
            }
        }
        
        public static string enm_SectionTypeWTRSolidsHandling_ThickeningGravity {
            get {
                return ResourceManager.GetString("enm_SectionTypeWTRSolidsHandling_ThickeningGravity", resourceCulture);
            }
        }
        
        public static string enm_SectionTypeWTRTreatedWater_ClearwellStorage {
            get {
                return ResourceManager.GetString("enm_SectionTypeWTRTreatedWater_ClearwellStorage", resourceCulture);
            }
        }
        
        public static string enm_SectionTypeWTRTreatedWater_Distribution {
            get {
                return ResourceManager.GetString("enm_SectionTypeWTRTreatedWater_Distribution", resourceCulture);
            }
        }
        
        public static string enm_SectionTypeWTRTreatment_Coagulation {
            get {
                return ResourceManager.GetString("enm_SectionTypeWTRTreatment_Coagulation", resourceCulture);
            }
        }
        
        public static string enm_SectionTypeWTRTreatment_Filtration {
            get {
                return ResourceManager.GetString("enm_SectionTypeWTRTreatment_Filtration", resourceCulture);
            }
        }
        
        public static string enm_SectionTypeWTRTreatment_FlashMixing {
            get {
                return ResourceManager.GetString("enm_SectionTypeWTRTreatment_FlashMixing", resourceCulture);
            }
        }
        
        public static string enm_SectionTypeWTRTreatment_Flocculation {
            get {
                return ResourceManager.GetString("enm_SectionTypeWTRTreatment_Flocculation", resourceCulture);
            }
        }
        
        public static string enm_SectionTypeWTRTreatment_IonExchange {
            get {
                return ResourceManager.GetString("enm_SectionTypeWTRTreatment_IonExchange", resourceCulture);
            }
        }
        
        public static string enm_SectionTypeWTRTreatment_OtherTreatment {
            get {
                return ResourceManager.GetString("enm_SectionTypeWTRTreatment_OtherTreatment", resourceCulture);
            }
        }
        
        public static string enm_SectionTypeWTRTreatment_Sedimentation {
            get {
                return ResourceManager.GetString("enm_SectionTypeWTRTreatment_Sedimentation", resourceCulture);
            }
        }
        
        public static string enm_SecuritySection_Backup {
            get {
                return ResourceManager.GetString("enm_SecuritySection_Backup", resourceCulture);
            }
        }
        
        public static string enm_SecuritySection_Bio_Applications {
            get {
                return ResourceManager.GetString("enm_SecuritySection_Bio_Applications", resourceCulture);
            }
        }
        
        public static string enm_SecuritySection_Bio_Limits {
            get {
                return ResourceManager.GetString("enm_SecuritySection_Bio_Limits", resourceCulture);
            }
        }
        
        public static string enm_SecuritySection_Bio_OwnerList {
            get {
                return ResourceManager.GetString("enm_SecuritySection_Bio_OwnerList", resourceCulture);
            }
        }
        
        public static string enm_SecuritySection_Calculate {
            get {
                return ResourceManager.GetString("enm_SecuritySection_Calculate", resourceCulture);
            }
        }
        
        public static string enm_SecuritySection_Charts {
            get {
                return ResourceManager.GetString("enm_SecuritySection_Charts", resourceCulture);
            }
        }
        
        public static string enm_SecuritySection_Chemical {
            get {
                return ResourceManager.GetString("enm_SecuritySection_Chemical", resourceCulture);
            }
        }
        
        public static string enm_SecuritySection_Dataport {
            get {
                return ResourceManager.GetString("enm_SecuritySection_Dataport", resourceCulture);
            }
        }
        
        public static string enm_SecuritySection_DataViews {
            get {
                return ResourceManager.GetString("enm_SecuritySection_DataViews", resourceCulture);
            }
        }
        
        public static string enm_SecuritySection_Desktop {
            get {
                return ResourceManager.GetString("enm_SecuritySection_Desktop", resourceCulture);
            }
        }
        
        public static string enm_SecuritySection_fldSecCompWO {
            get {
                return ResourceManager.GetString("enm_SecuritySection_fldSecCompWO", resourceCulture);
            }
        }
        
        public static string enm_SecuritySection_fldSecConsumable {
            get {
                return ResourceManager.GetString("enm_SecuritySection_fldSecConsumable", resourceCulture);
            }
        }
        
        public static string enm_SecuritySection_fldSecEmployee {
            get {
                return ResourceManager.GetString("enm_SecuritySection_fldSecEmployee", resourceCulture);
            }
        }
        
        public static string enm_SecuritySection_fldSecEquipment {
            get {
                return ResourceManager.GetString("enm_SecuritySection_fldSecEquipment", resourceCulture);
            }
        }
        
        public static string enm_SecuritySection_fldSecLabor {
            get {
                return ResourceManager.GetString("enm_SecuritySection_fldSecLabor", resourceCulture);
            }
        }
        
        public static string enm_SecuritySection_fldSecLaborAccount {
            get {
                return ResourceManager.GetString("enm_SecuritySection_fldSecLaborAccount", resourceCulture);
            }
        }
        
        public static string enm_SecuritySection_fldSecLaborClass {
            get {
                return ResourceManager.GetString("enm_SecuritySection_fldSecLaborClass", resourceCulture);
            }
        }
        
        public static string enm_SecuritySection_fldSecMeters {
            get {
                return ResourceManager.GetString("enm_SecuritySection_fldSecMeters", resourceCulture);
            }
        }
        
        public static string enm_SecuritySection_fldSecNotes {
            get {
                return ResourceManager.GetString("enm_SecuritySection_fldSecNotes", resourceCulture);
            }
        }
        
        public static string enm_SecuritySection_fldSecOpenWO {
            get {
                return ResourceManager.GetString("enm_SecuritySection_fldSecOpenWO", resourceCulture);
            }
        }
        
        public static string enm_SecuritySection_fldSecParts {
            get {
                return ResourceManager.GetString("enm_SecuritySection_fldSecParts", resourceCulture);
            }
        }
        
        public static string enm_SecuritySection_fldSecPartsTransfer {
            get {
                return ResourceManager.GetString("enm_SecuritySection_fldSecPartsTransfer", resourceCulture);
            }
        }
        
        public static string enm_SecuritySection_fldSecPmList {
            get {
                return ResourceManager.GetString("enm_SecuritySection_fldSecPmList", resourceCulture);
            }
        }
        
        public static string enm_SecuritySection_Formula {
            get {
                return ResourceManager.GetString("enm_SecuritySection_Formula", resourceCulture);
            }
        }
        
        public static string enm_SecuritySection_Import {
            get {
                return ResourceManager.GetString("enm_SecuritySection_Import", resourceCulture);
            }
        }
        
        public static string enm_SecuritySection_LocationParameter {
            get {
                return ResourceManager.GetString("enm_SecuritySection_LocationParameter", resourceCulture);
            }
        }
        
        public static string enm_SecuritySection_LockedData {
            get {
                return ResourceManager.GetString("enm_SecuritySection_LockedData", resourceCulture);
            }
        }
        
        public static string enm_SecuritySection_LPSetupDataDefault {
            get {
                return ResourceManager.GetString("enm_SecuritySection_LPSetupDataDefault", resourceCulture);
            }
        }
        
        public static string enm_SecuritySection_OpcDde {
            get {
                return ResourceManager.GetString("enm_SecuritySection_OpcDde", resourceCulture);
            }
        }
        
        public static string enm_SecuritySection_Operator10Notes {
            get {
                return ResourceManager.GetString("enm_SecuritySection_Operator10Notes", resourceCulture);
            }
        }
        
        public static string enm_SecuritySection_Pre_EventJournal {
            get {
                return ResourceManager.GetString("enm_SecuritySection_Pre_EventJournal", resourceCulture);
            }
        }
        
        public static string enm_SecuritySection_Pre_IndustryList {
            get {
                return ResourceManager.GetString("enm_SecuritySection_Pre_IndustryList", resourceCulture);
            }
        }
        
        public static string enm_SecuritySection_Pre_LimitsSurcharges {
            get {
                return ResourceManager.GetString("enm_SecuritySection_Pre_LimitsSurcharges", resourceCulture);
            }
        }
        
        public static string enm_SecuritySection_Pre_SamplingPoint {
            get {
                return ResourceManager.GetString("enm_SecuritySection_Pre_SamplingPoint", resourceCulture);
            }
        }
        
        public static string enm_SecuritySection_ProcessHistory {
            get {
                return ResourceManager.GetString("enm_SecuritySection_ProcessHistory", resourceCulture);
            }
        }
        
        public static string enm_SecuritySection_ProcessSetup {
            get {
                return ResourceManager.GetString("enm_SecuritySection_ProcessSetup", resourceCulture);
            }
        }
        
        public static string enm_SecuritySection_ReportSetup {
            get {
                return ResourceManager.GetString("enm_SecuritySection_ReportSetup", resourceCulture);
            }
        }
        
        public static string enm_SecuritySection_ReportUI {
            get {
                return ResourceManager.GetString("enm_SecuritySection_ReportUI", resourceCulture);
            }
        }
        
        public static string enm_SecuritySection_SamplingEvents {
            get {
                return ResourceManager.GetString("enm_SecuritySection_SamplingEvents", resourceCulture);
            }
        }
        
        public static string enm_SecuritySection_Septic_Hauling {
            get {
                return ResourceManager.GetString("enm_SecuritySection_Septic_Hauling", resourceCulture);
            }
        }
        
        public static string enm_SecurityType_AddEdit {
            get {
                return ResourceManager.GetString("enm_SecurityType_AddEdit", resourceCulture);
            }
        }
        
        public static string enm_SecurityType_Delete {
            get {
                return ResourceManager.GetString("enm_SecurityType_Delete", resourceCulture);
            }
        }
        
        public static string enm_SecurityType_NoAccess {
            get {
                return ResourceManager.GetString("enm_SecurityType_NoAccess", resourceCulture);
            }
        }
        
        public static string enm_SecurityType_ViewOnly {
            get {
                return ResourceManager.GetString("enm_SecurityType_ViewOnly", resourceCulture);
            }
        }
        
        public static string enm_SiteLimitAgency_Federal {
            get {
                return ResourceManager.GetString("enm_SiteLimitAgency_Federal", resourceCulture);
            }
        }
        
        public static string enm_SiteLimitAgency_Local {
            get {
                return ResourceManager.GetString("enm_SiteLimitAgency_Local", resourceCulture);
            }
        }
        
        public static string enm_SiteLimitAgency_Nutrient {
            get {
                return ResourceManager.GetString("enm_SiteLimitAgency_Nutrient", resourceCulture);
            }
        }
    }
}
