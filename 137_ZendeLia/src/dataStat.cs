namespace ZendeLia
{
    /// <summary>
    /// The statistic numbers that M_STAT/D_STAT take as their fourth argument and dataFormula.Stat
    /// computes, numbered from 1 in the order Stat lists them.
    /// </summary>
    public static class dataStat
    {
        public const int STAT_FUNCTION_COUNT = 1;
        public const int STAT_FUNCTION_SUM = 2;
        public const int STAT_FUNCTION_SUM_OF_SQUARED_VALUES = 3;
        public const int STAT_FUNCTION_VARIANCE = 4;
        public const int STAT_FUNCTION_STANDARD_DEVIATION = 5;
        public const int STAT_FUNCTION_VARIANCE_POP = 6;
        public const int STAT_FUNCTION_CONFIDENCE_INTERVAL_95 = 7;
        public const int STAT_FUNCTION_PRODUCT_SUM = 8;
        public const int STAT_FUNCTION_COVARIANCE = 9;
        public const int STAT_FUNCTION_COVARIANCE_POP = 10;
        public const int STAT_FUNCTION_LINEAR_REGRESSION_SLOPE = 11;
        public const int STAT_FUNCTION_LINEAR_REGRESSION_INTERCEPT = 12;
        public const int STAT_FUNCTION_LINEAR_REGRESSION_R = 13;
        public const int STAT_FUNCTION_LINEAR_REGRESSION_R2 = 14;
        public const int STAT_FUNCTION_LINEAR_REGRESSION_PREDICTION = 15;
        public const int STAT_FUNCTION_LINEAR_REGRESSION_ERROR = 16;
    }
}
