namespace ZendeLia
{
    /// <summary>
    /// The unit families dataFormula.StandardUnits returns for a unit code; two codes convert
    /// into each other when they share a family. None marks an unknown code.
    /// </summary>
    public static class dataConversion
    {
        public const int StandardUnit_None = 0;
        public const int StandardUnit_Plain = 1;
        public const int StandardUnit_Length = 2;
        public const int StandardUnit_Weight = 3;
        public const int StandardUnit_Volumetric = 4;
        public const int StandardUnit_Concentration = 5;
        public const int StandardUnit_Area = 6;
        public const int StandardUnit_Time = 7;
        public const int StandardUnit_Rate = 8;
        public const int StandardUnit_Pressure = 9;
        public const int StandardUnit_Temperature = 10;
    }
}
