/*
 * Holds a fixed, in-memory table of contaminant entries, each carrying a TransID code, a
 * ContaminentID code, a display name, a decimal count and an MCL value wrapped in TypedData.
 * PAContaminants exposes the table as one static list, built when that static field is first
 * reached, and PAContaminant is the row type with plain get/set properties and four constructors.
 * Section header rows sit inline between groups of real entries, so code walking the list in order
 * meets each header before the entries under it. All callers share the same list and the same row
 * objects.
 */
using System.Collections.Generic;
using ZendeLia;


namespace CyvaRix
{
    /// <summary>
    /// Holds only the static table and no instance state, so the list is reached as
    /// PAContaminants.Contaminants without constructing anything.
    /// </summary>
    class PAContaminants
    {
        /// <summary>
        /// Empty constructor; making an instance neither copies nor rebuilds the list, which exists
        /// once for the type.
        /// </summary>
        public PAContaminants()
        {
        }
        /// <summary>
        /// Rows follow the five-argument constructor order (TransID, ContaminentID, Name, Decimals,
        /// MCL). Header rows have empty TransID and ContaminentID, a name wrapped in dashes and
        /// Decimals 0. Their MCL differs: TypedData.Blank on the first, zero on the second and
        /// double.MinValue on the rest, so only the empty IDs mark every header. Real rows without
        /// a numeric limit, such as the unregulated SOC group, Sodium and the VOC1 row, also carry
        /// double.MinValue. Readonly fixes only the reference: the list and every row stay
        /// writable, and changes are seen by all callers.
        /// </summary>
        public static readonly List<PAContaminant> Contaminants = new List<PAContaminant>
            {
                    new PAContaminant("",            "",       "---GENERAL---",          0, TypedData.Blank),
                    new PAContaminant("03",          "1008",   "Chlorine Dioxide"      , 2,         new TypedData(0.02)),
                    new PAContaminant("03",          "1012",   "Free Chlorine"         , 2,         new TypedData(0.02)),
                    new PAContaminant("03",          "1012",   "Combined Chlorine"     , 2,         new TypedData(0.02)),
                    new PAContaminant("03",          "1012",   "Total Chlorine"        , 2,         new TypedData(0.02)),
                    new PAContaminant("05",          "0100",   "Turbidity"             , 1,         new TypedData(2d)),
                    new PAContaminant("05",          "3001",   "Heterotrophic (HPC)"   , 0,         new TypedData(500d)),
                    new PAContaminant("05",          "3100",   "Total Coliform"        , 0,         new TypedData(0d)),
                    new PAContaminant("05",          "3113",   "Fecal Coliform"        , 0,         new TypedData(0d)),
                    new PAContaminant("05",          "3114",   "E. Coli"               , 0,         new TypedData(0d)),
                    new PAContaminant("03",          "2950",   "TTHM"                  , 2,         new TypedData(0.08)),

                    new PAContaminant("",            "",       "---REGULATED IOC's---", 0,        new TypedData(0d)),
                    new PAContaminant("03",          "1074",   "Antimony"              , 3,         new TypedData(0.006)),
                    new PAContaminant("03",          "1005",   "Arsenic"               , 2,         new TypedData(0.01)),
                    new PAContaminant("03",          "1010",   "Barium"                , 2,         new TypedData(2d) ),
                    new PAContaminant("03",          "1075",   "Beryllium"             , 3,         new TypedData(0.004) ),
                    new PAContaminant("03",          "1015",   "Cadmium"               , 3,         new TypedData(0.005) ),
                    new PAContaminant("03",          "1020",   "Chromium"              , 1,         new TypedData(0.1) ),
                    new PAContaminant("03",          "1024",   "Cyanide (free)"        , 1,         new TypedData(0.2)),
                    new PAContaminant("03",          "1025",   "Fluoride"              , 1,         new TypedData(2d) ),
                    new PAContaminant("03",          "1035",   "Mercury"               , 3,         new TypedData(0.002)),
                    new PAContaminant("03",          "1036",   "Nickel"                , 1,         new TypedData(0.1)),
                    new PAContaminant("03",          "1045",   "Selenium"              , 2,         new TypedData(0.05) ),
                    new PAContaminant("03",          "1085",   "Thallium"              , 3,         new TypedData(0.002)),

                    new PAContaminant("",            "",       "---OTHER REG IOC's---", 0,         new TypedData(double.MinValue)),
                    new PAContaminant("03",          "1094",   "Asbestos"              , 0,         new TypedData(7d)),
                    new PAContaminant("03",          "1040",   "Nitrate"               , 0,         new TypedData(10d) ),
                    new PAContaminant("03",          "1041",   "Nitrite"               , 0,         new TypedData(1d) ),

                    new PAContaminant("",            "",       "---UNREG IOCs---",      0,         new TypedData(double.MinValue)),
                    new PAContaminant("03",          "1055",   "Sulfate"               , 0,         new TypedData(250d)),
      
                    new PAContaminant("",            "",       "---REGULATED VOCs---",  0,         new TypedData(double.MinValue)),
                    new PAContaminant("03",          "VOC1",   "Group Code for VOCs"   , 0,         new TypedData(double.MinValue)),
                    new PAContaminant("03",          "2990",   "Benzene"               , 3,         new TypedData(0.005) ),
                    new PAContaminant("03",          "2982",   "Carbon Tetrachloride"  , 3,         new TypedData(0.005) ),
                    new PAContaminant("03",          "2980",   "1,2-Dichloroethane"    , 3,         new TypedData(0.005) ),
                    new PAContaminant("03",          "2968",   "0-Dichlorobenzene"     , 1,         new TypedData(0.6)),
                    new PAContaminant("03",          "2969",   "para-Dichlorobenzene"  , 3,         new TypedData(0.075) ),
                    new PAContaminant("03",          "2977",   "1,1-Dichloroethylene"  , 3,         new TypedData(0.007) ),
                    new PAContaminant("03",          "2380",   "cis-1,2-Dichloroethylene"  , 2,     new TypedData(0.07) ),
                    new PAContaminant("03",          "2979",   "trans-1,2-Dichloroethylene", 1,     new TypedData(0.1)),

                    new PAContaminant("03",          "2964",   "Dichloromethane"       , 3,         new TypedData(0.005) ),
                    new PAContaminant("03",          "2983",   "1,2-Dichloropropane"   , 3,         new TypedData(0.005) ),
                    new PAContaminant("03",          "2992",   "Ethylbenzene"          , 1,         new TypedData(0.7) ),
                    new PAContaminant("03",          "2989",   "Monochlorobenzene"     , 1,         new TypedData(0.1) ),
                    new PAContaminant("03",          "2996",   "Styrene"               , 1,         new TypedData(0.1) ),
                    new PAContaminant("03",          "2987",   "Tetrachloroethylene"   , 3,         new TypedData(0.005) ),
                    new PAContaminant("03",          "2991",   "Toluene"               , 1,         new TypedData(1d)),

                    new PAContaminant("03",          "2378",   "1,2,4-Trichlorobenzene" , 2,        new TypedData(0.07)),
                    new PAContaminant("03",          "2981",   "1,1,1-Trichloroethane"  , 2,        new TypedData(0.2)),
                    new PAContaminant("03",          "2985",   "1,1,2-Trichloroethane"  , 3,        new TypedData(0.005)),
                    new PAContaminant("03",          "2984",   "Trichloroethylene"      , 3,        new TypedData(0.005)),

                    new PAContaminant("03",          "2976",   "Vinyl Chloride"         , 3,        new TypedData(0.002)),
                    new PAContaminant("03",          "2955",   "Xylenes (total)"        , 0,        new TypedData(10d) ),

                    new PAContaminant("",            "",       "---REGULATED SOCs---", 0,         new TypedData(double.MinValue)),
                    new PAContaminant("03",          "2051",   "Alachlor", 3,                       new TypedData(0.002)),
                    new PAContaminant("03",          "2050",   "Atrazine", 3,                       new TypedData(0.003)),
                    new PAContaminant("03",          "2306",   "Benzo(a)pyrene", 4,                 new TypedData(0.0002)),
                    new PAContaminant("03",          "2046",   "Carbofuran", 2,                     new TypedData(0.04)),
                    new PAContaminant("03",          "2959",   "Chlordane", 3,                      new TypedData(0.002)),
                    new PAContaminant("03",          "2105",   "2,4-D", 2,                          new TypedData(0.07)),

                    new PAContaminant("03",          "2031",   "Dalapon", 1,                        new TypedData(0.2)),
                    new PAContaminant("03",          "2035",   "Di (2-ethylhexyl) adipate", 1,      new TypedData(0.4)),
                    new PAContaminant("03",          "2039",   "Di (2-ethylhexyl) phthalate", 3,    new TypedData(0.006)),
                    new PAContaminant("03",          "2931",   "Dibromochloropropane", 4,           new TypedData(0.0002)),
                    new PAContaminant("03",          "2041",   "Dinoseb", 3,                        new TypedData(0.007)),
                    new PAContaminant("03",          "2032",   "Diquat", 2,                         new TypedData(0.02)),

                    new PAContaminant("03",          "2033",   "Endothall", 1,                      new TypedData(0.1)),
                    new PAContaminant("03",          "2005",   "Endrin", 3,                         new TypedData(0.002)),
                    new PAContaminant("03",          "2946",   "Ethylene dibromide (EDB)", 5,       new TypedData(0.00005)),
                    new PAContaminant("03",          "2034",   "Glyphosate", 1,                     new TypedData(0.7)),
                    new PAContaminant("03",          "2065",   "Heptachlor", 4,                     new TypedData(0.0004)),
                    new PAContaminant("03",          "2067",   "Heptachlor epoxide", 4,             new TypedData(0.0002)),
                    new PAContaminant("03",          "2274",   "Hexachlorobenzene", 3,              new TypedData(0.001)),
                    new PAContaminant("03",          "2042",   "Hexachlorocyclopentadiene", 2,      new TypedData(0.05)),

                    new PAContaminant("03",          "2010",   "Lindane", 4,                        new TypedData(0.0002)),
                    new PAContaminant("03",          "2015",   "Methoxychlor", 2,                   new TypedData(0.04)),
                    new PAContaminant("03",          "2036",   "Oxymal (Vydate)", 1,                new TypedData(0.2)),
                    new PAContaminant("03",          "2383",   "PCBs", 4,                           new TypedData(0.0005)),             
                    new PAContaminant("03",          "2326",   "Pentachlorophenol", 3,              new TypedData(0.001)),
                    new PAContaminant("03",          "2040",   "Picloram", 1,                       new TypedData(0.5)),

                    new PAContaminant("03",          "2037",   "Simazine", 3,                       new TypedData(0.004)),
                    new PAContaminant("03",          "2020",   "Toxaphene", 3,                      new TypedData(0.003)),
                    new PAContaminant("03",          "2063",   "2,3,7,8-TCDD (Dioxin)"  , 0,           new TypedData(3d)),
                    new PAContaminant("03",          "2110",   "2,4,5-TP (Silvex)", 2,              new TypedData(0.05)),

                    new PAContaminant("",            "",       "---UNREG SOCs---",         0,     new TypedData(double.MinValue)),
                    new PAContaminant("03",          "2047",   "Aldicarb",                 2,     new TypedData(double.MinValue)),
                    new PAContaminant("03",          "2043",   "Aldicarb Sulfoxide",       2,     new TypedData(double.MinValue)),
                    new PAContaminant("03",          "2044",   "Aldicarb Sulfone",         2,     new TypedData(double.MinValue)),
                    new PAContaminant("03",          "2356",   "Aldrin",                   2,     new TypedData(double.MinValue)),
                    new PAContaminant("03",          "2076",   "Butachlor",                2,     new TypedData(double.MinValue)),
                    new PAContaminant("03",          "2021",   "Carbaryl",                 2,     new TypedData(double.MinValue)),
                    new PAContaminant("03",          "2440",   "Dicamba",                  2,     new TypedData(double.MinValue)),
                    new PAContaminant("03",          "2070",   "Dieldrin",                 2,     new TypedData(double.MinValue)),
                    new PAContaminant("03",          "2066",   "3-Hydroxycarbofuran",      2,     new TypedData(double.MinValue)),
                    new PAContaminant("03",          "2022",   "Methomyl",                 2,     new TypedData(double.MinValue)),
                    new PAContaminant("03",          "2045",   "Metolachlor",              2,     new TypedData(double.MinValue)),
                    new PAContaminant("03",          "2595",   "Metribuzin",               2,     new TypedData(double.MinValue)),
                    new PAContaminant("03",          "2077",   "Propachlor",               2,     new TypedData(double.MinValue)),

                    new PAContaminant("",            "",       "---SECONDARY REG---",      0,     new TypedData(double.MinValue)),
                    new PAContaminant("03",          "1002",   "Aluminum", 1,                       new TypedData(0.2)),
                    new PAContaminant("03",          "1017",   "Chloride", 0,                       new TypedData(250d)),
                    new PAContaminant("03",          "1905",   "Color", 0,                          new TypedData(15d)),
                    new PAContaminant("03",          "1022",   "Copper", 1,                         new TypedData(1d)),
                    new PAContaminant("03",          "1910",   "Corrosivity", 0,                    new TypedData(0d)),
                    new PAContaminant("03",          "1025",   "Fluoride", 1,                       new TypedData(2d)),
                    new PAContaminant("03",          "2905",   "Foaming Agents", 1,                 new TypedData(0.5)),
                    new PAContaminant("03",          "1028",   "Iron", 1,                           new TypedData(0.3)),
                    new PAContaminant("03",          "1032",   "Manganese", 2,                      new TypedData(0.05)),
                    new PAContaminant("03",          "1920",   "Odor", 0,                           new TypedData(3d)),
                    new PAContaminant("03",          "1925",   "pH", 1,                             new TypedData(8.5)),
                    new PAContaminant("03",          "1050",   "Silver", 1,                         new TypedData(0.1)),
                    new PAContaminant("03",          "1055",   "Sulfate", 0,                        new TypedData(250d)),

                    new PAContaminant("03",          "1057",   "TDS (Filterable)", 0,               new TypedData(500d)),

                    new PAContaminant("03",          "1095",   "Zinc", 0,                           new TypedData(5d)),

                    new PAContaminant("",            "",       "---OTHER---",              0,       new TypedData(double.MinValue)),
                    new PAContaminant("03",          "1052",   "Sodium", 2,                         new TypedData(double.MinValue)),

                };
    }
    /// <summary>
    /// One row of the table. Each property wraps a backing field that has a default, so a row built
    /// by a shorter constructor starts with empty strings, zero and a Blank MCL rather than nulls.
    /// </summary>
    class PAContaminant
    {
        /// <summary>
        /// Starts empty. In the table it is "03" or "05" on real rows and empty only on header
        /// rows; "05" appears only within the general group, on Turbidity, the HPC count and the
        /// coliform and E. Coli rows.
        /// </summary>
        string _TransID = "";
        /// <summary>
        /// Every property has a public setter, so any caller can rewrite rows of the shared static
        /// table in place.
        /// </summary>
        public string TransID { get { return _TransID; } set { _TransID = value; } }

        /// <summary>
        /// A code string, not a number: most values are four digits, but one row uses VOC1. It is
        /// not unique in the table. 1012 sits on three chlorine rows, and 1025 (Fluoride) and 1055
        /// (Sulfate) each appear twice. A lookup by this ID that stops at the first match returns
        /// the earlier row, for example the IOC Fluoride rather than the secondary one.
        /// </summary>
        string _ContaminentID = "";
        public string ContaminentID { get { return _ContaminentID; } set { _ContaminentID = value; } }

        /// <summary>
        /// Display text. Header rows put their group title here between dashes, which is the only
        /// thing that tells one header from another.
        /// </summary>
        string _Name = "";
        public string Name { get { return _Name; } set { _Name = value; } }
        /// <summary>
        /// Starts at 0. In many rows it equals the number of fractional digits in the MCL. For
        /// example, 0.006 for Antimony pairs with 3, 0.00005 for EDB pairs with 5, and 250 for
        /// Sulfate pairs with 0. Some rows differ: Turbidity has a limit of 2 with Decimals 1,
        /// Barium has 2 with Decimals 2, and rows whose limit is double.MinValue still carry 2.
        /// </summary>
        int _Decimals = 0;
        public int Decimals { get { return _Decimals; } set { _Decimals = value; } }

        /// <summary>
        /// Starts as TypedData.Blank, so a row from the parameterless or name-only constructor has
        /// no limit set. In the table itself, Blank appears only on the first header row, and real
        /// rows with no limit use double.MinValue. Code testing for a missing limit therefore can
        /// meet both forms.
        /// </summary>
        TypedData _MCL = TypedData.Blank;
        public TypedData MCL { get { return _MCL; } set { _MCL = value; } }

        /// <summary>
        /// Gives an empty row with empty IDs and name, Decimals 0 and a Blank MCL, all taken from
        /// the field defaults.
        /// </summary>
        public PAContaminant()
        {
        }
        /// <summary>
        /// Sets only Name and leaves the other four values at their defaults. The result has the
        /// same shape as the first header row in the table: empty IDs, Decimals 0 and a Blank MCL.
        /// </summary>
        public PAContaminant(string name)
        {
            Name = name;
        }
        /// <summary>
        /// The form every table row uses. Arguments are stored as given with no checks, so empty
        /// IDs, a negative decimal count, a null name or a duplicate ID all pass straight through.
        /// </summary>
        public PAContaminant(string transID, string contaminentID, string name, int decimals, TypedData mcl)
        {
            // Goes through the property setters, which here only assign the backing fields, so the
            // order of these assignments has no effect.
            TransID = transID;
            ContaminentID = contaminentID;
            Name = name;
            Decimals = decimals;
            MCL = mcl;
        }
        /// <summary>
        /// Builds a separate row from another row's values, so a caller can change the copy's IDs,
        /// name or Decimals without touching the shared table entry. ItemToCopy must not be null,
        /// because its properties are read directly and a null reference throws.
        /// </summary>
        public PAContaminant(PAContaminant ItemToCopy)
        {
            // The two code strings are copied as they are. Strings are immutable, so later setting
            // them on either row does not affect the other.
            TransID = ItemToCopy.TransID;
            ContaminentID = ItemToCopy.ContaminentID;
            Name = ItemToCopy.Name;
            Decimals = ItemToCopy.Decimals;
            // MCL is assigned straight from the source row, the same way the five-argument
            // constructor stores it, with no separate cloning step here.
            MCL = ItemToCopy.MCL;
        }

    }
}
