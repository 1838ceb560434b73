/*
 * Four report catalogs, one enum per program area, each giving every report an integer value.
 * Shared report names such as CustomReport get a different number in each enum, so casting a value
 * from one enum to another does not keep the name. Any member without an explicit value takes the
 * previous member's value plus one. Inserting such a member therefore moves every later implicit
 * value.
 */
namespace ZendeLia
{
    /// <summary>
    /// All of these values are implicit, starting from 0, so inserting a member shifts every member
    /// after it.
    /// </summary>
    public enum ReportTypeBioSolids
    {
        Ixletec_AnnualSludge1 = 0, Ixletec_AnnualSludge2, Ixletec_AnnualSludge3, Ixletec_AnnualSludge4, Ixletec_AnnualSludge5, Ixletec_AnnualSludge6,
        Ixletec_AnnualSludge7, Ixletec_AnnualSludge8, Ixletec_AnnualSludgeA, Ixletec_AnnualSludgeB, Ixletec_AnnualSludgeC, Ixletec_AnnualSludgeD, Ixletec_AnnualSludgeE,
        /// <summary>
        /// Counting on from AnnualSludge1 = 0 and AnnualSludgeE = 12, Bio_Application is 13 and
        /// Bio_BiosolidsSummary is 17.
        /// </summary>
        Bio_Application, Bio_Limit, Bio_Nutrient, Bio_SiteSummary, Bio_BiosolidsSummary
    }

    /// <summary>
    /// Every value here is explicit, from 0 to 11, so reordering lines does not change any value.
    /// </summary>
    public enum ReportTypePretreatment
    {
        Pre_Industry = 0,
        Pre_Limit = 1,
        Pre_Surcharge = 2,
        Pre_SNC=3,
        Pre_Sampling=4,			
        /// <summary>
        /// Here the shared reports take 5 to 11, whereas ReportTypeWastewater gives them 93 to 99.
        /// </summary>
        CustomReport=5,
        CustomFromDV=6,
        LimitReport=7,
        MassBalance = 8,
        MultiYear=9,
        WeeklySummary=10,
        FiveYearForecast=11
    }

    /// <summary>
    /// Values run implicitly from Alaska_DMR = 0 in line order until the explicit Standard3320DMR.
    /// Adding, removing or moving any earlier member therefore renumbers everything after it.
    /// </summary>
    public enum ReportTypeWastewater
    {
		 Alaska_DMR = 0, Alabama_DMR,Arkansas_DMR,Arizona_DMR,California_DMR,California_eSMR,

		 Colorado_DMR,Connecticut_DMR,

		 Delaware_DMR,DistrictOfColumbia_DMR,

		 Florida_DMR_PartA,Florida_DMR_PartB,Florida_DMR_PartD,

		 Georgia_DMR,

		 Hawaii_DMR,

		Iowa_DMR,Idaho_DMR,Illinois_DMR,Indiana_DMR,
		SellaNex_TricklingFilter1,SellaNex_TricklingFilter2,SellaNex_TricklingFilter3,SellaNex_TricklingFilter4,

		SellaNex_SeqBatchReactor1,SellaNex_SeqBatchReactor2,SellaNex_SeqBatchReactor3,SellaNex_SeqBatchReactor4,

		SellaNex_ActivatedSludge1,SellaNex_ActivatedSludge2,SellaNex_ActivatedSludge3,SellaNex_ActivatedSludge4,SellaNex_ActivatedSludge5,

		Kansas_DMR,Kentucky_DMR,

		Louisiana_DMR,

		Massachusetts_DMR,Maryland_DMR,Maine_DMR,Michigan_DMR,Michigan_Daily_DMR,Minnesota_DMR,Missouri_DMR,Missouri_MMR_A,Missouri_MMR_B,Mississippi_DMR,Montana_DMR,

		NorthCarolina_DMR,NorthCarolina_Effluent,NorthCarolina_Influent,NorthCarolina_Stream,NorthDakota_DMR,Nebraska_DMR,NewHampshire_DMR,
		NewJersey_DMR,NewJersey_DMR_Submit,NewJersey_ResidualTransfer,NewJersey_WCR,NewJersey_RTR_WCR_Submit,NewMexico_DMR,Nevada_DMR,TeldeRa_DMR,TeldeRa_FOR1,TeldeRa_FOR2,TeldeRa_FOR3,TeldeRa_FOR4,

		Ixletec_4500,Oklahoma_DMR,Oregon_DMR,

        Pennsylvania_Daily_Effluent,
        Pennsylvania_DMR,Pennsylvania_HauledInWaste,Pennsylvania_ProcessControl,Pennsylvania_SuppBiosolids,
        Pennsylvania_DMR_Supplemental1,Pennsylvania_DMR_Supplemental2,Pennsylvania_DMR_Supplemental3,

        RhodeIsland_DMR,

        SouthCarolina_DMR,SouthDakota_DMR,

        Tennessee_DMR,Texas_DMR,Texas_Effluent,

        Utah_DMR,

        Virginia_DMR,Virginia_NutrientExchAgg, Virginia_NutrientExchDMR,Vermont_DMR,

        Bellanex_DMR,Bellanex_PlantMonReport,

        Wisconsin_WasteDischLongForm,Wisconsin_EPA3320,WestVirginia_DMR,Wyoming_DMR,

        /// <summary>
        /// Counting each name from 0, Wyoming_DMR lands on 92, so CustomReport is 93 and
        /// FiveYearForecast is 99. SepticHaulingBilling is 100, the same value as Standard3320DMR.
        /// </summary>
        CustomReport,
        CustomFromDV,
        LimitReport,
        MassBalance,
        MultiYear,
        WeeklySummary,
        FiveYearForecast,
        SepticHaulingBilling,
        /// <summary>
        /// The explicit 100 and 101 do not move when implicit members above them are added.
        /// </summary>
        Standard3320DMR = 100,
        NetDMR = 101,

      }

    /// <summary>
    /// Most values are explicit, and each value from 0 to 85 is used exactly once, so the next free
    /// value is 86. Members are grouped by name, not by value.
    /// </summary>
    public enum ReportTypeWater
    {
        Colorado_DMR = 63,
        Florida_DMR_PartB = 84,

        Georgia_DMR = 64,
        Georgia_GroundWater = 0,
        /// <summary>
        /// These five members carry no value, so they count on from Georgia_GroundWater = 0 and
        /// take 1 to 5. That is just below Iowa_MOR = 6.
        /// </summary>
        Georgia_MOR_Part1,
        Georgia_MOR_Part2,
        Georgia_MOR_Part3,
        Georgia_GroundwaterWithdrawal1,
        Georgia_GroundwaterWithdrawal2,
        Georgia_PurchasedWater = 85,

        Hawaii_DMR = 65,

        Idaho_DMR = 66,

        Iowa_MOR = 6,

        Indiana_DMR=67,
        SellaNex_WTP_A = 7,
        SellaNex_WTP_B = 8,

        Kentucky_DMR = 68,
        Kentucky_MOR_CoverPage = 9,
        Kentucky_MOR_Page1Chemical = 10,
        Kentucky_MOR_Page2Chemical = 11,
        Kentucky_MOR_Page3WaterQuality = 12,
        Kentucky_MOR_Page4AWOPTurbidity = 13,
        Kentucky_MOR_Page5WaterQuality = 14,
        Kentucky_MOR_Page6Filters = 15,
        Kentucky_MOR_Page7Distribution = 16,
        Kentucky_MOR_Page84HourTurbidity = 17,
        Kentucky_MOR_Page9IndividualTurbidity = 18,
        Kentucky_MOR_Page10ChloriteChlorine = 19,
        Kentucky_MOR_AdditionalData = 20,
        Kentucky_MOR_SummarySheet = 21,
        Kentucky_MOR_AnnualData = 22,
        Kentucky_MOR_PlantSummarySheet = 23,

        Massachusetts_DMR = 69,
        Maryland_DMR = 70,

        Michigan_DistributionSystem = 24,
        Michigan_MOR_WellSupply = 25,
        Michigan_MOR_WTP = 26,

        Nebraska_DMR = 71,
        NewHampshire_DMR = 72,
        NewMexico_DMR = 27,

        Ixletec_4500 = 28,
        Ixletec_5114_ChlorineResidual = 29,
        Ixletec_5211_SSR = 30,
        Ixletec_5109A_TurbidityAddendum = 31,
        Ixletec_5109B_TurbidityAddendum = 32,
        Ixletec_5115_TOC = 33,
        Ixletec_ChemicalSSR = 34,
        Ixletec_MicroSSR = 35,
        Ixletec_MOL_MembraneTurbidity = 36,
        Ixletec_MOR_MembraneFilterAddendum = 37,
        Ixletec_PlantMOR = 38,
        Ixletec_SurfaceWaterMOR = 39,

        Pennsylvania_SDWA1 = 40,
        Pennsylvania_SDWA4U = 41,
        Pennsylvania_SDWA4_Chem = 42,
        Pennsylvania_SDWA5_Turbidity = 43,
        Pennsylvania_SDWA_PbCu = 44,
        Pennsylvania_SDWAS_Summary = 45,
        Pennsylvania_SurfaceWater = 46,
        Pennsylvania_DailyWithdrawal = 47,
        Pennsylvania_DMR = 79,

        SouthCarolina_DMR = 73,

        Texas_DMR = 74,
        Texas_Effluent = 48,

        Utah_DMR = 75,

        Virginia_DMR = 49,
        Bellanex_SWTR_Fluoride_MOR = 77,
        Bellanex_SWTR_Submittal = 78,
        Bellanex_SWTR_PlantMonthly = 80,
        Bellanex_SWTR_Disinfection = 81,
        Bellanex_SWTR_Summary = 82,
        Bellanex_SWTR_Supplemental = 83,

        WestVirginia_Fluoride = 50,
        WestVirginia_MOR_Page1 = 51,
        WestVirginia_MOR_Page2 = 52,
        WestVirginia_MOR_Page3 = 53,
        WestVirginia_Turbidity = 54,

        Wisconsin_eMOR = 76,

        /// <summary>
        /// With CustomReport at 55, the implicit members below it take 56 to 61: CustomFromDV is 56
        /// and FiveYearForecast is 61. That is just below the explicit Standard3320DMR = 62.
        /// </summary>
        CustomReport = 55,
        CustomFromDV,
        LimitReport,
        MassBalance,
        MultiYear,
        WeeklySummary,
        FiveYearForecast,
        Standard3320DMR=62
    }
}
