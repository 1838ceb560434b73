using System;
using System.Collections.Generic;

namespace ZendeLia
{
    /// <summary>
    /// Fixed texts shared by the DMR report setups. A parameter header has four lines: the
    /// parameter, its second line, the STORET code with the monitoring location codes, and the
    /// monitoring location (the row setups' cycle button rewrites the last two).
    /// </summary>
    public static class ReportStaticArrays
    {
        public static readonly Dictionary<string, string> ParameterHeaders = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "Flow", "FLOW, IN CONDUIT OR\r\nTHRU TREATMENT PLANT\r\n50050  1  0  0\r\nEFFLUENT GROSS VALUE" },
            { "pH", "PH\r\n\r\n00400  1  0  0\r\nEFFLUENT GROSS VALUE" },
            { "BOD5", "BOD, 5-DAY\r\n(20 DEG. C)\r\n00310  1  0  0\r\nEFFLUENT GROSS VALUE" },
            { "CBOD5", "BOD, CARBONACEOUS\r\n05 DAY, 20C\r\n80082  1  0  0\r\nEFFLUENT GROSS VALUE" },
            { "TSS", "SOLIDS, TOTAL\r\nSUSPENDED\r\n00530  1  0  0\r\nEFFLUENT GROSS VALUE" },
            { "Settleable Solids", "SOLIDS, SETTLEABLE\r\n\r\n00545  1  0  0\r\nEFFLUENT GROSS VALUE" },
            { "Ammonia", "NITROGEN, AMMONIA\r\nTOTAL (AS N)\r\n00610  1  0  0\r\nEFFLUENT GROSS VALUE" },
            { "Phosphorus", "PHOSPHORUS, TOTAL\r\n(AS P)\r\n00665  1  0  0\r\nEFFLUENT GROSS VALUE" },
            { "Dissolved Oxygen", "OXYGEN, DISSOLVED\r\n(DO)\r\n00300  1  0  0\r\nEFFLUENT GROSS VALUE" },
            { "Temperature", "TEMPERATURE,\r\nWATER DEG. FAHRENHEIT\r\n00011  1  0  0\r\nEFFLUENT GROSS VALUE" },
            { "Chlorine Residual", "CHLORINE, TOTAL\r\nRESIDUAL\r\n50060  1  0  0\r\nEFFLUENT GROSS VALUE" },
            { "Fecal Coliform", "COLIFORM, FECAL\r\nGENERAL\r\n74055  1  0  0\r\nEFFLUENT GROSS VALUE" },
            { "E. Coli", "E. COLI\r\n\r\n51040  1  0  0\r\nEFFLUENT GROSS VALUE" },
            { "Oil & Grease", "OIL & GREASE\r\n\r\n03582  1  0  0\r\nEFFLUENT GROSS VALUE" }
        };
    }
}
