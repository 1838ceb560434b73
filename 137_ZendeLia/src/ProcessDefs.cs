using System;
using System.ComponentModel;

namespace ZendeLia
{
    /// <summary>
    /// Process and section types of the process setup. The values are stored in the Process and
    /// Section tables and are the item indexes of the setup combos (Enum.GetNames order), so each
    /// enum starts at 0 with no gaps. The grid shows them through the enm_[Enum]_[Member] resources.
    /// </summary>
    public static class ProcessDefs
    {
        public enum AccFlowType { None, Add, Subtract }

        public enum ProcessTypeWastewater
        {
            Preliminary,
            Primary,
            Secondary,
            Tertiary,
            Disinfection,
            [Description("Solids Handling")] SolidsHandling,
            Efficiency
        }

        public enum ProcessTypeWater
        {
            Pretreatment,
            Treatment,
            [Description("Treated Water")] TreatedWater,
            [Description("Solids Handling")] SolidsHandling,
            Efficiency
        }

        /// <summary>
        /// Pretreatment facilities are the receiving wastewater plants, so they use its processes.
        /// </summary>
        public enum ProcessTypePretreatment
        {
            Preliminary,
            Primary,
            Secondary,
            Tertiary,
            Disinfection,
            [Description("Solids Handling")] SolidsHandling,
            Efficiency
        }

        public enum SectionTypeWASPreliminary { BarScreen, GritRemoval, Grease, PreAeration }
        public enum SectionTypeWASPrimary { Clarifier, DissolvedAirFlotation, FineScreen }
        public enum SectionTypeWASSecondary { TricklingFilter, AerationTank, Contact, Stabilization, RotatingBioContactor, Clarifier }
        public enum SectionTypeWASTertiary { Clarifier, Flocculation, Lagoon, MicroScreen, RapidMixing, RapidSandFilter }
        public enum SectionTypeWASDisinfection { DisinfectionFacility }
        public enum SectionTypeWASSolidsHandling
        {
            Conditioning, DewaterBeltPress, DewaterCentrifuge, DewaterDryingBeds, DewaterFilterPress, DewaterVacuumFilter,
            StabilizationAerobic, StabilizationAnaerobic, ThickeningCentrifuge, ThickeningDAF, ThickeningGravity
        }

        public enum SectionTypeWTRPretreatment { Sedimentation, Aeration }
        public enum SectionTypeWTRTreatment { Coagulation, Filtration, FlashMixing, Flocculation, IonExchange, OtherTreatment, Sedimentation }
        public enum SectionTypeWTRTreatedWater { ClearwellStorage, Distribution }
        public enum SectionTypeWTRSolidsHandling { DewaterBeltPress, DewaterDryingBeds, DewaterFilterPress, Lagoon, ThickeningGravity }

        /// <summary>
        /// The process type's display name for the facility type; an unknown facility type uses
        /// the pretreatment list.
        /// </summary>
        public static string GetProcessNameFromInt(dataFacility.FacilityType facilityType, int processType)
        {
            switch (facilityType)
            {
                case dataFacility.FacilityType.WasteWater: return ((ProcessTypeWastewater)processType).GetDescription();
                case dataFacility.FacilityType.Water: return ((ProcessTypeWater)processType).GetDescription();
                default: return ((ProcessTypePretreatment)processType).GetDescription();
            }
        }

        public static bool IsSolidsProcess(dataFacility.FacilityType facilityType, int processType)
        {
            return GetProcessNameFromInt(facilityType, processType) == ProcessTypeWater.SolidsHandling.GetDescription();
        }

        public static bool IsEfficiencyProcess(dataFacility.FacilityType facilityType, int processType)
        {
            return GetProcessNameFromInt(facilityType, processType) == ProcessTypeWater.Efficiency.GetDescription();
        }
    }
}
