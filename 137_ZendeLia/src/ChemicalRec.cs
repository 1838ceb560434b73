/*
 * A plain data record for one chemical: the facility directory, parameter name, percent, specific
 * gravity, cost, four bio-carry values, chemical type and unit. Its three constructors fill fewer
 * and fewer of these. Any TypedData field a constructor does not set keeps the Blank value from
 * its initializer.
 */
namespace ZendeLia
{
    public class ChemicalRec
    {
        /// <summary>
        /// The TypedData fields start as TypedData.Blank rather than null, and the shorter
        /// constructors rely on that for the values they omit.
        /// </summary>
        public TypedData ChemPercent = TypedData.Blank;
        public TypedData ChemSpecGrav = TypedData.Blank;
        public TypedData ChemCost = TypedData.Blank;
        public string ChemFacDir;
        public string ChemParameter;
        /// <summary>
        /// No constructor sets the four bio-carry values, so they stay Blank until a caller assigns
        /// them directly.
        /// </summary>
        public TypedData ChemBioCarry1 = TypedData.Blank;
        public TypedData ChemBioCarry2 = TypedData.Blank;
        public TypedData ChemBioCarry3 = TypedData.Blank;
        public TypedData ChemBioCarry4 = TypedData.Blank;
        public dataChemical.ChemicalType ChemType;
        /// <summary>
        /// Gallons holds only for the parameterless constructor; the other constructors overwrite
        /// it with their unit argument.
        /// </summary>
        public dataChemical.ChemicalUnitType ChemUnit = dataChemical.ChemicalUnitType.Gallons;

        /// <summary>
        /// Leaves ChemFacDir and ChemParameter null and ChemType at its enum default.
        /// </summary>
        public ChemicalRec() { }

        public ChemicalRec(string strFacDir, string strParName,
                           TypedData Percent, TypedData SpecGravity, TypedData Cost,
                           dataChemical.ChemicalType ChemicalType,
                           dataChemical.ChemicalUnitType ChemicalUnitType)
        {
            ChemFacDir = strFacDir;
            ChemParameter = strParName;
            ChemPercent = Percent;
            ChemSpecGrav = SpecGravity;
            ChemCost = Cost;
            ChemType = ChemicalType;
            ChemUnit = ChemicalUnitType;
        }

        /// <summary>
        /// Percent and specific gravity keep their Blank defaults.
        /// </summary>
        public ChemicalRec(string strFacDir, string strParName,
                           TypedData Cost,
                           dataChemical.ChemicalType ChemicalType,
                           dataChemical.ChemicalUnitType ChemicalUnitType)
        {
            ChemFacDir = strFacDir;
            ChemParameter = strParName;
            ChemCost = Cost;
            ChemType = ChemicalType;
            ChemUnit = ChemicalUnitType;
        }

        /// <summary>
        /// Sets only identity, type and unit; all TypedData fields stay Blank.
        /// </summary>
        public ChemicalRec(string strFacDir, string strParName,
                           dataChemical.ChemicalType ChemicalType,
                           dataChemical.ChemicalUnitType ChemicalUnitType)
        {
            ChemFacDir = strFacDir;
            ChemParameter = strParName;
            ChemType = ChemicalType;
            ChemUnit = ChemicalUnitType;
        }
    }
}
