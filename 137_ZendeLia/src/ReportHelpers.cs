/*
 * Translates legacy report identifiers for report conversion. GetNewEditor maps an old editor code
 * to the name of a newer report editor. GetGenericMethod unpacks a hexadecimal flag string into a
 * combined TypedData.GenericMethod value. The two methods share no state and can be called in any
 * order. GetGenericMethod decodes the low bits in pairs, each pair choosing one member of
 * LTMethod, GTMethod or NDMethod; it then adds single-bit options and ends by ORing in DT.
 */
using System;

namespace ZendeLia
{
    public static class ReportHelpers
    {
        /// <summary>
        /// Returns the replacement editor name for an old code, or null. Null comes both from codes
        /// listed with an explicit null and from any code not listed, so a caller cannot tell a
        /// recognized code without a replacement from an unknown one.
        /// </summary>
        public static string GetNewEditor(string OldEditor)
        {
            // Lowercasing makes the lookup case-insensitive, so "RPT_AK01" and "rpt_ak01" give the
            // same result; a null OldEditor throws NullReferenceException here before any case is
            // tested.
            switch (OldEditor.ToLower())
            {
                // Each rpt_ key is two letters followed by a two-digit number. Several numbers
                // under the same letters can map to different editors, as rpt_ga01 through
                // rpt_ga07 do.
                case "rpt_ak01":    return "rptAlaskaDMR";
                case "rpt_al01":    return "rptAlabamaDMR";
                case "rpt_ar01":    return "rptArkansasDMR";
                case "rpt_az01":    return "rptArizonaDMR";
                case "rpt_ca01":    return "rptCaliforniaDMR";
                case "rpt_ca02":    return "rptCaliforniaSMR";
                case "rpt_co01":    return "rptColoradoDMR";
                case "rpt_ct01":    return "rptConnecticutDMR";
                case "rpt_dc01":    return "rptDistrictOfColumbiaDMR";
                case "rpt_de01":    return "rptDelawareDMR";
                case "rpt_fl03":    return "rptFloridaDMRB";
                case "rpt_fl04":    return "rptFloridaDMRA";
                case "rpt_fl05":    return "rptFloridaDMRD";
                case "rpt_ga01":    return "rptGeorgiaDMR";
                case "rpt_ga02":    return "rptGeorgia_GroundWater";
                case "rpt_ga03":    return "rptGeorgia_MOR_Part1";
                case "rpt_ga04":    return "rptGeorgia_MOR_Part2";
                case "rpt_ga05":    return "rptGeorgia_MOR_Part3";
                case "rpt_ga06":    return "rptGeorgia_GroundwaterWithdrawal1";
                case "rpt_ga07":    return "rptGeorgia_GroundwaterWithdrawal2";
                case "rpt_hi01":    return "rptHawaiiDMR";
                case "rpt_ia01":    return "rptIowaDMR";
                case "rpt_id01":    return "rptIdahoDMR";
                case "rpt_il01":    return "rptIllinoisDMR";
                // The in keys mix two naming families: most return rptSellaNex names, while
                // rpt_in05 returns rptIndianaDMR.
                case "rpt_in01":    return "rptSellaNex_ActivatedSludge1";
                case "rpt_in02":    return "rptSellaNex_ActivatedSludge2";
                case "rpt_in03":    return "rptSellaNex_ActivatedSludge3";
                case "rpt_in04":    return "rptSellaNex_ActivatedSludge4";
                case "rpt_in05":    return "rptIndianaDMR";
                case "rpt_in06":    return "rptSellaNex_ActivatedSludge5";
                case "rpt_in07":    return "rptSellaNex_WTP_A";
                case "rpt_in08":    return "rptSellaNex_WTP_B";
                case "rpt_in09":    return "rptSellaNex_TricklingFilter1";
                case "rpt_in10":    return "rptSellaNex_TricklingFilter2";
                case "rpt_in11":    return "rptSellaNex_TricklingFilter3";
                case "rpt_in12":    return "rptSellaNex_TricklingFilter4";
                case "rpt_in13":    return "rptSellaNex_SeqBatchReactor1";
                case "rpt_in14":    return "rptSellaNex_SeqBatchReactor2";
                case "rpt_in15":    return "rptSellaNex_SeqBatchReactor3";
                case "rpt_in16":    return "rptSellaNex_SeqBatchReactor4";
                case "rpt_ks01":    return "rptKansasDMR";
                case "rpt_ky01":    return "rptKentuckyDMR";
                case "rpt_ky02":    return "rptKentuckyMOR_CoverPage";
                case "rpt_ky03":    return "rptKentuckyMOR_Page1Chemical";
                case "rpt_ky04":    return "rptKentuckyMOR_Page2Chemical";
                case "rpt_ky05":    return "rptKentuckyMOR_Page3WaterQuality";
                case "rpt_ky06":    return "rptKentuckyMOR_Page4AWOPTurbidity";
                case "rpt_ky07":    return "rptKentuckyMOR_Page5WaterQuality";
                case "rpt_ky08":    return "rptKentuckyMOR_Page6Filters";
                case "rpt_ky09":    return "rptKentuckyMOR_Page7Distribution";
                case "rpt_ky10":    return "rptKentuckyMOR_Page84HourTurbidity";
                case "rpt_ky11":    return "rptKentuckyMOR_Page9IndividualTurbidity";
                case "rpt_ky12":    return "rptKentuckyMOR_Page10ChloriteChlorine";
                case "rpt_ky13":    return "rptKentuckyMOR_AdditionalData";
                case "rpt_ky14":    return "rptKentuckyMOR_SummarySheet";
                case "rpt_ky15":    return "rptKentuckyMOR_AnnualData";
                case "rpt_ky16":    return "rptKentuckyMOR_PlantSummarySheet";
                case "rpt_la01":    return "rptLouisianaDMR";
                case "rpt_ma01":    return "rptMassachusettsDMR";
                case "rpt_md01":    return "rptMarylandDMR";
                case "rpt_me01":    return "rptMaineDMR";
                case "rpt_mi01":    return "rptMichiganDMR";
                case "rpt_mi02":    return "rptMichigan_DailyDMR";
                case "rpt_mi03":    return "rptMichiganMOR_WTP";
                case "rpt_mi04":    return "rptMichigan_DistSystem";
                case "rpt_mi05":    return "rptMichiganMOR_WellSupply";
                // These codes are recognized but map to null, giving the same result as the
                // default branch; the same holds for the other explicit null cases below.
                case "rpt_mi06":    return null;
                case "rpt_mi07":    return null;
                case "rpt_mn01":    return "rptMinnesotaDMR";
                case "rpt_mo01":    return "rptMissouriDMR";
                case "rpt_mo02":    return "rptMissouriMMRA";
                case "rpt_mo03":    return "rptMissouriMMRB";
                case "rpt_ms01":    return "rptMississippiDMR";
                case "rpt_mt01":    return "rptMontanaDMR";
                case "rpt_nc01":    return "rptNorthCarolinaDMR";
                case "rpt_nc02":    return "rptNorthCarolina_Effluent";
                case "rpt_nc03":    return "rptNorthCarolina_Influent";
                case "rpt_nc04":    return "rptNorthCarolina_Stream";
                case "rpt_nd01":    return "rptNorthDakotaDMR";
                case "rpt_ne01":    return "rptNebraskaDMR";
                case "rpt_nh01":    return "rptNewHampshireDMR";
                case "rpt_nj01":    return "rptNewJerseyDMR";
                case "rpt_nj02":    return "rptNewJerseyWCR";
                case "rpt_nj03":    return "rptNewJersey_RTR_WCR_Submit";
                case "rpt_nj04":    return "rptNewJersey_DMR_Submit";
                case "rpt_nj05":    return "rptNewJersey_ResidualTransfer";
                case "rpt_nm01":    return "rptNewMexicoDMR";
                case "rpt_nv01":    return "rptNevadaDMR";
                case "rpt_ny01":    return "rptTeldeRaDMR";
                case "rpt_ny02":    return "rptTeldeRa_FOR1";
                case "rpt_ny03":    return "rptTeldeRa_FOR2";
                case "rpt_ny04":    return "rptTeldeRa_FOR3";
                case "rpt_ny05":    return "rptTeldeRa_FOR4";
                case "rpt_oh02":    return "rptIxletec_4500";
                case "rpt_oh10":    return null;
                case "rpt_oh11":    return null;
                case "rpt_oh12":    return null;
                case "rpt_oh13":    return null;
                case "rpt_oh14":    return "rptIxletecMOR_5109A";
                case "rpt_oh15":    return "rptIxletecMOR_5109B";
                case "rpt_oh19":    return "rptIxletec_PlantMOR";
                case "rpt_oh20":    return "rptIxletecSW_MOR";
                case "rpt_oh21":    return "rptIxletec_MicroSSR";
                case "rpt_oh22":    return "rptIxletec_ChemicalSSR";
                case "rpt_ok01":    return "rptOklahomaDMR";
                case "rpt_or01":    return "rptOregonDMR";
                case "rpt_pa02":    return "rptPennsylvania_SDWA1";
                case "rpt_pa03":    return "rptPennsylvania_SDWA4";
                case "rpt_pa04":    return null;
                case "rpt_pa05":    return "rptPennsylvania_SDWA5";
                case "rpt_pa06":    return "rptPennsylvania_SDWA_PbCu";
                case "rpt_pa07":    return "rptPennsylvania_SDWAS";
                case "rpt_pa11":    return "rptPennsylvania_SurfaceWater";
                case "rpt_pa12":    return "rptPennsylvania_DailyWithdrawal";
                case "rpt_pa16":    return "rptPennsylvania_SuppBiosolids";
                case "rpt_pa17":    return "rptPennsylvaniaDMR";
                case "rpt_pa18":    return "rptPennsylvania_HauledInWaste";
                case "rpt_pa19":    return "rptPennsylvania_ProcessControl";
                case "rpt_pa20":    return "rptPennsylvania_Daily_Effluent";
                case "rpt_ri01":    return "rptRhodeIslandDMR";
                case "rpt_sc01":    return "rptSouthCarolinaDMR";
                case "rpt_sd01":    return "rptSouthDakotaDMR";
                case "rpt_tn01":    return "rptTennesseeDMR";
                case "rpt_tx01":    return "rptTexasEffluent";
                case "rpt_tx02":    return "rptTexasDMR";
                case "rpt_ut01":    return "rptUtahDMR";
                case "rpt_va01":    return "rptVirginiaDMR";
                case "rpt_va02":    return "rptVirginia_NutrientExchDMR";
                case "rpt_va03":    return "rptVirginia_NutrientExchAgg";
                case "rpt_vt01":    return "rptVermontDMR";
                case "rpt_wa01":    return "rptBellanexDMR";
                case "rpt_wa02":    return "rptBellanex_PlantMonReport";
                case "rpt_wi01":    return "rptWisconsinEPA3320";
                case "rpt_wi02":    return "rptWisconsin_WasteDischLongForm";
                case "rpt_wi03":    return "rptWisconsin_eMOR";
                case "rpt_wv01":    return "rptWestVirginiaDMR";
                case "rpt_wv02":    return "rptWestVirginiaMOR1";
                case "rpt_wv03":    return "rptWestVirginiaMOR2";
                case "rpt_wv04":    return "rptWestVirginiaMOR3";
                case "rpt_wv05":    return "rptWestVirginia_Turbidity";
                case "rpt_wv06":    return "rptWestVirginia_Fluoride";
                case "rpt_wy01":    return "rptWyomingDMR";
                // Keys with a tilde instead of an underscore form a separate group, and the tilde
                // is part of the key, so "rpt_bi01" would fall to the default. Not every result
                // starts with rpt: rpt~ds01 and rpt~ds02 return TelsaVio names.
                case "rpt~bi01":    return "rptBioLimit";
                case "rpt~bi02":    return "rptBioNutrient";
                case "rpt~bi03":    return "rptBioApp";
                case "rpt~cu01":    return "rptCustom";
                case "rpt~cu02":    return null;
                case "rpt~dm01":    return "rpt3320DMR";
                case "rpt~ds01":    return "TelsaVioDERMSummary";
                case "rpt~ds02":    return "TelsaVioDERMExport";
                case "rpt~li01":    return "rptLimitReport";
                case "rpt~mb01":    return "rptMassBalance";
                case "rpt~om01":    return "rptOMI_WeeklyProcCtl";
                case "rpt~pt01":    return "rptPRELimit";
                case "rpt~pt02":    return "rptPRESurcharge";
                case "rpt~pt03":    return "rptPRESNC";
                case "rpt~pt04":    return "rptPRESampling";
                case "rpt~pt08":    return "rptPREIndustry";
                case "rpt~wk01":    return "rptWeeklySummary";
                case "rpt~yr02":    return "rptMultiYear";
                case "rpt~yr03":    return "rptFiveYearForecast";
                // Any other code, including an empty string, ends here and yields null.
                default:            return null;
            }
        }

        /// <summary>
        /// Overload for callers that need only the method flags; the PrintNDasLT output is computed
        /// by the full overload and discarded.
        /// </summary>
        public static TypedData.GenericMethod GetGenericMethod(string LTType)
        {
            bool Dummy = false;

            return GetGenericMethod(LTType, out Dummy);
        }

        /// <summary>
        /// Parses LTType as hexadecimal and builds the result by ORing one value from each decoded
        /// group. Example: "843" is 0x843, which sets 0x01, 0x02, 0x40 and 0x800. That gives
        /// LTMethod.Value and None for the GT and ND pairs. It adds GenericMethod.AA because 0x100
        /// is clear, ND from 0x800, and finally DT, with PrintNDasLT set to true.
        /// </summary>
        public static TypedData.GenericMethod GetGenericMethod(string LTType, out bool PrintNDasLT)
        {
            TypedData.GenericMethod ReturnValue = TypedData.GenericMethod.None;

            // Hex digits are accepted in either case. Any other character makes Convert.ToInt32
            // throw FormatException, and more than eight hex digits throw OverflowException. Eight
            // digits with the top bit set give a negative number whose low bits are still tested
            // as usual.
            int Temp = Convert.ToInt32(LTType, 16);

            // Each flag tests a single bit of the parsed value. The first six bits are read as
            // three pairs below, and each pair adds at most one enum member.
            bool BelowMDL              = (Temp &     0x01) != 0;
            bool BelowMCL              = (Temp &     0x02) != 0;
            bool BelowDischargeMinimum = (Temp &     0x04) != 0;
            bool BelowLimit            = (Temp &     0x08) != 0;
            bool AboveMinimumWQ        = (Temp &     0x10) != 0;
            bool AboveMCL              = (Temp &     0x20) != 0;
            bool PrintNDasLTValue      = (Temp &     0x40) != 0;
            bool UseDefaultAA          = (Temp &    0x100) != 0;
            bool UseLowerAA            = (Temp &    0x200) != 0;
            bool UseUpperAA            = (Temp &    0x400) != 0;
            bool UseND                 = (Temp &    0x800) != 0;

            // Bits 0x01 and 0x02 choose the LT handling. Both set gives LTMethod.Value, only 0x02
            // gives Half, only 0x01 gives Zero, and neither adds GenericMethod.None. The chosen
            // LTMethod member is cast to GenericMethod before the OR.
            if (BelowMDL && BelowMCL) 
                ReturnValue |= (TypedData.GenericMethod)TypedData.LTMethod.Value; 
            else if (!BelowMDL && BelowMCL)
                ReturnValue |= (TypedData.GenericMethod)TypedData.LTMethod.Half; 
            else if (BelowMDL && !BelowMCL)
                ReturnValue |= (TypedData.GenericMethod)TypedData.LTMethod.Zero; 
            else 
                ReturnValue |= TypedData.GenericMethod.None;

            // Bits 0x04 and 0x08 choose the GT handling with the same shape: both give
            // GTMethod.Value, only 0x08 gives Twice, only 0x04 gives Zero. For "C", which is 0x0C,
            // the result gains GTMethod.Value.
            if (BelowDischargeMinimum && BelowLimit)
                ReturnValue |= (TypedData.GenericMethod)TypedData.GTMethod.Value;
            else if (!BelowDischargeMinimum && BelowLimit)
                ReturnValue |= (TypedData.GenericMethod)TypedData.GTMethod.Twice;
            else if (BelowDischargeMinimum && !BelowLimit)
                ReturnValue |= (TypedData.GenericMethod)TypedData.GTMethod.Zero;
            else
                ReturnValue |= TypedData.GenericMethod.None;

            // Bits 0x10 and 0x20 choose the ND handling the same way, picking NDMethod.Value, Half
            // or Zero. For "20" only 0x20 is set, so NDMethod.Half is added.
            if (AboveMinimumWQ && AboveMCL)
                ReturnValue |= (TypedData.GenericMethod)TypedData.NDMethod.Value;
            else if (!AboveMinimumWQ && AboveMCL)
                ReturnValue |= (TypedData.GenericMethod)TypedData.NDMethod.Half;
            else if (AboveMinimumWQ && !AboveMCL)
                ReturnValue |= (TypedData.GenericMethod)TypedData.NDMethod.Zero;
            else
                ReturnValue |= TypedData.GenericMethod.None;

            // The out value depends only on bit 0x40 and is assigned before the method returns.
            PrintNDasLT = PrintNDasLTValue;

            // Exactly one of the two is added: a set 0x100 bit adds AAMethod.Zero cast to
            // GenericMethod, and a clear bit adds GenericMethod.AA.
            if (UseDefaultAA)
                ReturnValue |= (TypedData.GenericMethod)TypedData.AAMethod.Zero;
            else
                ReturnValue |= TypedData.GenericMethod.AA;

            // Bits 0x200, 0x400 and 0x800 act independently. Each adds one flag, LT, GT or ND,
            // without changing the pair decisions above.
            if (UseLowerAA)
                ReturnValue |= TypedData.GenericMethod.LT;

            if (UseUpperAA)
                ReturnValue |= TypedData.GenericMethod.GT;

            if (UseND)
                ReturnValue |= TypedData.GenericMethod.ND;

            // DT is added for every input that parses, so even "0" returns DT combined with
            // GenericMethod.AA and the None values.
            ReturnValue |= TypedData.GenericMethod.DT;

            return ReturnValue;
        }
    }
}
