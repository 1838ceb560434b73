/*
 * Holds one process's settings read from a data row: name, type code, percent-flow flag, six
 * source locations each paired with a lab flag, and an effluent location.
 */
using System;
using System.Data;

namespace ZendeLia
{
    public sealed class ProcessInfo
    {
        public string Name;
        public int ProcessType;
        public bool PercentFlow;

        public string SourceLoc1;
        public string SourceLoc2;
        public string SourceLoc3;
        public string SourceLoc4;
        public string SourceLoc5;
        public string SourceLoc6;

        public bool Source1IsLab;
        public bool Source2IsLab;
        public bool Source3IsLab;
        public bool Source4IsLab;
        public bool Source5IsLab;
        public bool Source6IsLab;

        public string EffluentLoc;

        public ProcessInfo()
        {

        }

        /// <summary>
        /// Text columns use "as string", so a DBNull or non-string value leaves the field null
        /// instead of throwing.
        /// </summary>
        public ProcessInfo(System.Data.DataRow Row)
        {
            Name = Row["ProcessName"] as string;

            // Unboxing casts need the column to hold exactly Int16 or bool; DBNull or an Int32
            // value throws InvalidCastException.
            ProcessType = (Int16)Row["ProcessType"];
            PercentFlow = (bool)Row["Percent"];

            SourceLoc1 = Row["AccLocName1"] as string;
            SourceLoc2 = Row["AccLocName2"] as string;
            SourceLoc3 = Row["AccLocName3"] as string;
            SourceLoc4 = Row["AccLocName4"] as string;
            SourceLoc5 = Row["AccLocName5"] as string;
            SourceLoc6 = Row["AccLocName6"] as string;

            // Only the value 1 counts as lab; 0, 2 or -1 all give false.
            Source1IsLab = (Int16)Row["AccLab1"] == 1;
            Source2IsLab = (Int16)Row["AccLab2"] == 1;
            Source3IsLab = (Int16)Row["AccLab3"] == 1;
            Source4IsLab = (Int16)Row["AccLab4"] == 1;
            Source5IsLab = (Int16)Row["AccLab5"] == 1;
            Source6IsLab = (Int16)Row["AccLab6"] == 1;

            EffluentLoc = Row["EfFlow"] as string;

        }

    }
}
