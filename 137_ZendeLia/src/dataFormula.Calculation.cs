/*
 * Provides static helpers for the formula engine: statistics over one or two TypedDataArray
 * inputs, unit-to-base-unit factors, meter rollover differences, in-service checks, parameter-name
 * rewriting and percent removal. It also holds the entry points that start a calculation run. The
 * Calculate and CalculateNoProgress overloads form a chain: the user's facilities, then each
 * facility's formulas in Sort order as [directory, formula] pairs, then a date-checked call into
 * Calculation.CalculateClass followed by an audit entry. The private functions build a child
 * Context for each location and parameter and pass formula strings to dataFormula.GetValue, so
 * results depend on that evaluator and on rows in the LP and facility tables.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Collections.Generic;

namespace ZendeLia
{
    public partial class dataFormula : dataBaseClass
    {
        #region Static Functions

        /// <summary>
        /// Computes the statistic chosen by StatFunction and returns TypedData.Blank for unknown
        /// codes, zero variances and non-numeric intermediates. The paired functions (count,
        /// product sum, covariances and regression) use tda1, and for regression tda0 is X and tda1
        /// is Y. The other functions read only tda0.
        /// </summary>
        public static TypedData Stat(TypedDataArray tda0, TypedDataArray tda1, int StatFunction)
        {
            // For every paired function except COUNT, a missing second array makes the result
            // Blank. When tda1 is present, both arrays are reduced against each other before any
            // sums are taken.
            if(StatFunction == dataStat.STAT_FUNCTION_COUNT ||
                StatFunction == dataStat.STAT_FUNCTION_PRODUCT_SUM ||
                StatFunction == dataStat.STAT_FUNCTION_COVARIANCE ||
                StatFunction == dataStat.STAT_FUNCTION_COVARIANCE_POP ||
                StatFunction == dataStat.STAT_FUNCTION_LINEAR_REGRESSION_SLOPE ||
                StatFunction == dataStat.STAT_FUNCTION_LINEAR_REGRESSION_INTERCEPT ||
                StatFunction == dataStat.STAT_FUNCTION_LINEAR_REGRESSION_R ||
                StatFunction == dataStat.STAT_FUNCTION_LINEAR_REGRESSION_R2)
            {
                if(StatFunction != dataStat.STAT_FUNCTION_COUNT && tda1 == null) return TypedData.Blank;
                if(tda1 != null)
                {
                    // The order matters: tda0 is matched against tda1 first, and tda1 is then
                    // matched against the already reduced tda0, so the second call sees the result
                    // of the first.
                    tda0 = tda0.ToArrayMatched(tda1);
                    tda1 = tda1.ToArrayMatched(tda0);
                }
            }

            switch(StatFunction)
            {
                // Adds the numeric counts of both arrays, so with a second array this counts
                // values across both arrays, not pairs.
                case dataStat.STAT_FUNCTION_COUNT:
                {
                    TypedData tdCount = tda0.CountNumeric();
                    if(tda1 != null) tdCount += tda1.CountNumeric();
                    return tdCount;
                }

                case dataStat.STAT_FUNCTION_SUM:
                    return tda0.Sum();

                case dataStat.STAT_FUNCTION_SUM_OF_SQUARED_VALUES:
                    return tda0.SumSq();

                // Sample variance by the shortcut (sum of squares minus squared sum over n) over n
                // - 1. Example: 1, 2, 3 gives (14 - 36/3)/2 = 1.
                case dataStat.STAT_FUNCTION_VARIANCE:
                    return (tda0.SumSq() - tda0.Sum()*tda0.Sum()/tda0.CountNumeric())/(tda0.CountNumeric() - 1);

                // Same sample variance as above, square-rooted. A non-numeric or negative variance
                // gives Blank instead of passing a negative value to Math.Sqrt. The result keeps
                // the variance's type.
                case dataStat.STAT_FUNCTION_STANDARD_DEVIATION:
                {
                    TypedData tdVariance = (tda0.SumSq() - tda0.Sum()*tda0.Sum()/tda0.CountNumeric())/(tda0.CountNumeric() - 1);
                    if(tdVariance.IsNumeric() && tdVariance.Value >= 0) return new TypedData(Math.Sqrt(tdVariance.Value), tdVariance.Type);
                    return TypedData.Blank;
                }

                case dataStat.STAT_FUNCTION_VARIANCE_POP:
                {
                    // This is the mean of squares minus the square of the mean, which is the
                    // population variance. Example: 1, 2, 3 gives 14/3 - 4 = 2/3.
                    TypedData tdVariancePop = tda0.SumSq()/tda0.CountNumeric() - tda0.Sum()/tda0.CountNumeric()*(tda0.Sum()/tda0.CountNumeric());
                    if(tdVariancePop.IsNumeric()) return new TypedData(tdVariancePop.Value, tdVariancePop.Type);
                    return TypedData.Blank;
                }

                // Takes the square root of population variance over n and scales it by a fixed
                // multiplier. Example: 1, 2, 3 has population variance 2/3, and sqrt(2/9) is about
                // 0.471 before scaling. A negative or non-numeric variance gives Blank.
                case dataStat.STAT_FUNCTION_CONFIDENCE_INTERVAL_95:
                {
                    TypedData tdVariancePop = tda0.SumSq()/tda0.CountNumeric() - tda0.Sum()/tda0.CountNumeric()*(tda0.Sum()/tda0.CountNumeric());
                    if(tdVariancePop.IsNumeric() && tdVariancePop.Value >= 0) return new TypedData(1.95996108232066*Math.Sqrt(tdVariancePop.Value/tda0.CountNumeric().Value), tdVariancePop.Type);
                    return TypedData.Blank;
                }

                // ApplyProducts runs on a clone, so tda0 keeps its own values. Summing the clone
                // gives the sum of the element products. Example: X = 1, 2, 3 and Y = 2, 4, 6 give
                // 2 + 8 + 18 = 28.
                case dataStat.STAT_FUNCTION_PRODUCT_SUM:
                {
                    TypedDataArray tdaArray0_1 = tda0.Clone();
                    tdaArray0_1.ApplyProducts(tda1);
                    return tdaArray0_1.Sum();
                }

                // Mean of the products minus the product of the means, with every mean divided by
                // tda0's count. For the X and Y above this is 28/3 - 2*4 = 4/3. Unlike the next
                // case, the result is returned without a numeric check.
                case dataStat.STAT_FUNCTION_COVARIANCE:
                {
                    TypedDataArray tdaArray0_1 = tda0.Clone();
                    tdaArray0_1.ApplyProducts(tda1);
                    return tdaArray0_1.Sum()/tda0.CountNumeric() - tda0.Sum()/tda0.CountNumeric()*(tda1.Sum()/tda0.CountNumeric());
                }

                case dataStat.STAT_FUNCTION_COVARIANCE_POP:
                {
                    TypedDataArray tdaArray0_1 = tda0.Clone();
                    tdaArray0_1.ApplyProducts(tda1);
                    TypedData tdCovariancePop = tdaArray0_1.Sum()/tda0.CountNumeric() - tda0.Sum()/tda0.CountNumeric()*(tda1.Sum()/tda0.CountNumeric());
                    if(tdCovariancePop.IsNumeric()) return new TypedData(tdCovariancePop.Value, tdCovariancePop.Type);
                    return TypedData.Blank;
                }

                // Slope is the population covariance over the population variance of X. For the X
                // and Y above this is (4/3)/(2/3) = 2. A zero or non-numeric X variance gives
                // Blank, so a constant X never reaches the division.
                case dataStat.STAT_FUNCTION_LINEAR_REGRESSION_SLOPE:
                {
                    TypedData tdVariancePop = tda0.SumSq()/tda0.CountNumeric() - tda0.Sum()/tda0.CountNumeric()*(tda0.Sum()/tda0.CountNumeric());
                    if(tdVariancePop.IsNumeric() && tdVariancePop.Value != 0)
                    {
                        TypedDataArray tdaArray0_1 = tda0.Clone();
                        tdaArray0_1.ApplyProducts(tda1);
                        TypedData tdCovariancePop = tdaArray0_1.Sum()/tda0.CountNumeric() - tda0.Sum()/tda0.CountNumeric()*(tda1.Sum()/tda0.CountNumeric());
                        if(tdCovariancePop.IsNumeric()) return new TypedData(tdCovariancePop.Value/tdVariancePop.Value, tdCovariancePop.Type);
                        return TypedData.Blank;
                    }
                    return TypedData.Blank;
                }

                // Intercept is mean(Y) minus slope times mean(X). For the X and Y above this is 4
                // - 2*2 = 0. The same zero-variance guard as the slope applies.
                case dataStat.STAT_FUNCTION_LINEAR_REGRESSION_INTERCEPT:
                {
                    // tda0 is XData, tda1 is YData
                    TypedData tdVariancePop = tda0.SumSq()/tda0.CountNumeric() - tda0.Sum()/tda0.CountNumeric()*(tda0.Sum()/tda0.CountNumeric());
                    if(tdVariancePop.IsNumeric() && tdVariancePop.Value != 0)
                    {
                        TypedDataArray tdaArray0_1 = tda0.Clone();
                        tdaArray0_1.ApplyProducts(tda1);
                        TypedData tdCovariancePop = tdaArray0_1.Sum()/tda0.CountNumeric() - tda0.Sum()/tda0.CountNumeric()*(tda1.Sum()/tda0.CountNumeric());
                        // This line uses the raw .Value of the sums and counts, so the arithmetic
                        // is plain double math. The result takes the covariance's type.
                        if(tdCovariancePop.IsNumeric()) return new TypedData(tda1.Sum().Value/tda0.CountNumeric().Value - tdCovariancePop.Value/tdVariancePop.Value*(tda0.Sum().Value/tda0.CountNumeric().Value), tdCovariancePop.Type);
                        return TypedData.Blank;
                    }
                    return TypedData.Blank;
                }

                // Correlation r is the covariance over sqrt(varX*varY), and each variance is
                // divided by its own array's count. For the X and Y above, varY = 56/3 - 16 = 8/3
                // and sqrt((2/3)*(8/3)) = 4/3, so r = (4/3)/(4/3) = 1. A zero variance on either
                // side gives Blank.
                case dataStat.STAT_FUNCTION_LINEAR_REGRESSION_R:
                {
                    // tda0 is XData, tda1 is YData
                    TypedData tdVariancePop1 = tda0.SumSq()/tda0.CountNumeric() - tda0.Sum()/tda0.CountNumeric()*(tda0.Sum()/tda0.CountNumeric());
                    TypedData tdVariancePop2 = tda1.SumSq()/tda1.CountNumeric() - tda1.Sum()/tda1.CountNumeric()*(tda1.Sum()/tda1.CountNumeric());
                    if(tdVariancePop1.IsNumeric() && tdVariancePop1.Value != 0 && tdVariancePop2.IsNumeric() && tdVariancePop2.Value != 0)
                    {
                        double dSqrt = Math.Sqrt(tdVariancePop1.Value*tdVariancePop2.Value);
                        // This second zero check on the product's root guards the division below
                        // even after both variances have passed as nonzero.
                        if(dSqrt != 0)
                        {
                            TypedDataArray tdaArray0_1 = tda0.Clone();
                            tdaArray0_1.ApplyProducts(tda1);
                            TypedData tdCovariancePop = tdaArray0_1.Sum()/tda0.CountNumeric() - tda0.Sum()/tda0.CountNumeric()*(tda1.Sum()/tda0.CountNumeric());
                            if(tdCovariancePop.IsNumeric()) return new TypedData(tdCovariancePop.Value/dSqrt, tdCovariancePop.Type);
                            return TypedData.Blank;
                        }
                        return TypedData.Blank;
                    }
                    return TypedData.Blank;
                }

                // Same computation as r, but the ratio is multiplied by itself, so the X and Y
                // above give 1 and a negative correlation still yields a non-negative result.
                case dataStat.STAT_FUNCTION_LINEAR_REGRESSION_R2:
                {
                    // tda0 is XData, tda1 is YData
                    TypedData tdVariancePop1 = tda0.SumSq()/tda0.CountNumeric() - tda0.Sum()/tda0.CountNumeric()*(tda0.Sum()/tda0.CountNumeric());
                    TypedData tdVariancePop2 = tda1.SumSq()/tda1.CountNumeric() - tda1.Sum()/tda1.CountNumeric()*(tda1.Sum()/tda1.CountNumeric());
                    if(tdVariancePop1.IsNumeric() && tdVariancePop1.Value != 0 && tdVariancePop2.IsNumeric() && tdVariancePop2.Value != 0)
                    {
                        double dSqrt = Math.Sqrt(tdVariancePop1.Value*tdVariancePop2.Value);
                        if(dSqrt != 0)
                        {
                            TypedDataArray tdaArray0_1 = tda0.Clone();
                            tdaArray0_1.ApplyProducts(tda1);
                            TypedData tdCovariancePop = tdaArray0_1.Sum()/tda0.CountNumeric() - tda0.Sum()/tda0.CountNumeric()*(tda1.Sum()/tda0.CountNumeric());
                            if(tdCovariancePop.IsNumeric()) return new TypedData(tdCovariancePop.Value/dSqrt*(tdCovariancePop.Value/dSqrt), tdCovariancePop.Type);
                            return TypedData.Blank;
                        }
                        return TypedData.Blank;
                    }
                    return TypedData.Blank;
                }

                // Returns the population variance of tda0 directly, with no numeric or sign check.
                // This code is not in the paired list, so tda1 is neither required nor matched
                // here.
                case dataStat.STAT_FUNCTION_LINEAR_REGRESSION_PREDICTION:
                    return tda0.SumSq()/tda0.CountNumeric() - tda0.Sum()/tda0.CountNumeric()*(tda0.Sum()/tda0.CountNumeric());

                // Square root of tda0's population variance, returning Blank when the variance is
                // negative or non-numeric. Like the case above, this reads only tda0.
                case dataStat.STAT_FUNCTION_LINEAR_REGRESSION_ERROR:
                {
                    TypedData tdVariancePop = tda0.SumSq()/tda0.CountNumeric() - tda0.Sum()/tda0.CountNumeric()*(tda0.Sum()/tda0.CountNumeric());
                    if(tdVariancePop.IsNumeric() && tdVariancePop.Value >= 0) return new TypedData(Math.Sqrt(tdVariancePop.Value), tdVariancePop.Type);
                    return TypedData.Blank;
                }
            }

            return TypedData.Blank;
        }

        /// <summary>
        /// Maps a unit code to a dimension code and sets Value to the number of base units in one
        /// of that unit. The base unit in each group is the code whose factor is 1: FT, LB, GAL,
        /// MGL/PPM/MGKG, SQFT, MIN, GPM, ATM and UNIT. For the time-format and temperature codes,
        /// Value is an input that is converted in place, not a factor. Matching is exact and
        /// case-sensitive.
        /// </summary>
        public static int StandardUnits(string Units, ref double Value)
        {
            // A null or empty code counts as unitless with factor 1, not as an error.
            if(string.IsNullOrEmpty(Units))
            {
                Value = 1;
                return dataConversion.StandardUnit_Plain; // Unitless
            }
            switch(Units)
            {
                // Length
                case "MM":
                    // Metric lengths are derived from M_FT, which is the factor for M. For
                    // example, MM is M_FT/1000 and KM is 1000*M_FT.
                    Value = M_FT/1000;
                    return dataConversion.StandardUnit_Length;
                case "CM":
                    Value = M_FT/100;
                    return dataConversion.StandardUnit_Length;
                case "IN":
                    Value = 1/12.0;
                    return dataConversion.StandardUnit_Length;
                case "FT":
                    Value = 1;
                    return dataConversion.StandardUnit_Length;
                case "YD":
                    Value = 3;
                    return dataConversion.StandardUnit_Length;
                case "M":
                    Value = M_FT;
                    return dataConversion.StandardUnit_Length;
                case "KM":
                    Value = 1000*M_FT;
                    return dataConversion.StandardUnit_Length;
                case "MI":
                    Value = 5280;
                    return dataConversion.StandardUnit_Length;

                // Weight
                case "NG":
                    // Weights follow the same pattern from KG_LB, and the smaller metric units
                    // divide it by growing powers of 1000.
                    Value = KG_LB/(1000.0*1000*1000*1000); // must use decimal point to prevent rounding errors due to size
                    return dataConversion.StandardUnit_Weight;
                case "UG":
                    Value = KG_LB/(1000.0*1000*1000); // must use decimal point to prevent rounding errors due to size
                    return dataConversion.StandardUnit_Weight;
                case "MG":
                    Value = KG_LB/(1000.0*1000); // must use decimal point to prevent rounding errors due to size
                    return dataConversion.StandardUnit_Weight;
                case "G":
                    Value = KG_LB/1000;
                    return dataConversion.StandardUnit_Weight;
                case "OZ":
                    Value = 1/16.0;
                    return dataConversion.StandardUnit_Weight;
                case "LB":
                    Value = 1;
                    return dataConversion.StandardUnit_Weight;
                case "KG":
                    Value = KG_LB;
                    return dataConversion.StandardUnit_Weight;
                case "TON":
                    Value = 2000;
                    return dataConversion.StandardUnit_Weight;
                case "MTON":
                    Value = 1000*KG_LB;
                    return dataConversion.StandardUnit_Weight;

                // Standard Volumetrics
                case "ML":
                // ML and CC share a factor, as do KL and M3 below, so either code gives the same
                // result.
                case "CC":
                    Value = L_GAL/1000.0;
                    return dataConversion.StandardUnit_Volumetric;
                case "CUIN":
                    Value = 1/231.0;
                    return dataConversion.StandardUnit_Volumetric;
                case "FLOZ":
                    Value = 1/128.0;
                    return dataConversion.StandardUnit_Volumetric;
                case "QT":
                    Value = 1/4.0;
                    return dataConversion.StandardUnit_Volumetric;
                case "L":
                    Value = L_GAL;
                    return dataConversion.StandardUnit_Volumetric;
                case "GAL":
                    Value = 1;
                    return dataConversion.StandardUnit_Volumetric;
                case "CUFT":
                    Value = CUFT_GAL;
                    return dataConversion.StandardUnit_Volumetric;
                case "CUYD":
                    Value = 27*CUFT_GAL;
                    return dataConversion.StandardUnit_Volumetric;
                case "KL":
                case "M3":
                    Value = M3_GAL;
                    return dataConversion.StandardUnit_Volumetric;
                case "ACREIN":
                    // An acre-inch is 43560 square feet times one twelfth of a foot, expressed in
                    // CUFT_GAL gallons per cubic foot. ACREFT drops the /12.
                    Value = 43560*CUFT_GAL/12.0;
                    return dataConversion.StandardUnit_Volumetric;
                case "KM3":
                    Value = 1000*M3_GAL;
                    return dataConversion.StandardUnit_Volumetric;
                case "ACREFT":
                    Value = 43560*CUFT_GAL;
                    return dataConversion.StandardUnit_Volumetric;
                case "MGAL":
                    Value = 1000*1000;
                    return dataConversion.StandardUnit_Volumetric;

                // Volumetric Concentration
                case "NGL":
                    Value = 1/(1000*1000.0); // must use decimal point to prevent rounding errors due to size
                    return dataConversion.StandardUnit_Concentration;
                case "UGL":
                // UGL and PPB share the factor 1/1000 relative to the MGL/PPM base.
                case "PPB":
                    Value = 1/1000.0;
                    return dataConversion.StandardUnit_Concentration;
                case "LBMGAL":
                    Value = 1000*1000/(KG_LB*3785411.784);
                    return dataConversion.StandardUnit_Concentration;
                case "KGHECT":
                    Value = KG_LB/(2.47105381*2);
                    return dataConversion.StandardUnit_Concentration;
                case "LBACRE":
                    Value = 0.5;
                    return dataConversion.StandardUnit_Concentration;
                case "MGL":
                case "PPM":
                case "MGKG":
                    Value = 1;
                    return dataConversion.StandardUnit_Concentration;
                case "GRGAL":
                    Value = 1000*1000/(KG_LB*7000*3.785411784);
                    return dataConversion.StandardUnit_Concentration;
                case "KGMTON":
                    Value = 1000;
                    return dataConversion.StandardUnit_Concentration;
                case "GL":
                    Value = 1000;
                    return dataConversion.StandardUnit_Concentration;
                case "PCT":
                    // Percent is 10000 base units, so 1 PCT converts to 10000 on the mg/L scale.
                    Value = 1000*10;
                    return dataConversion.StandardUnit_Concentration;
                case "LBCUFT":
                    Value = 1000*1000/(KG_LB*CUFT_GAL*3.785411784);
                    return dataConversion.StandardUnit_Concentration;

                // Metric Area
                case "CM2":
                    // Metric areas come from M2_SQFT. CM2 divides it by 100*100, and HECT
                    // multiplies it by 10000.
                    Value = M2_SQFT/(100*100);
                    return dataConversion.StandardUnit_Area;
                case "SQIN":
                    Value = 1/144.0;
                    return dataConversion.StandardUnit_Area;
                case "SQFT":
                    Value = 1;
                    return dataConversion.StandardUnit_Area;
                case "SQYD":
                    Value = 9;
                    return dataConversion.StandardUnit_Area;
                case "M2":
                    Value = M2_SQFT;
                    return dataConversion.StandardUnit_Area;
                case "ACRE":
                    Value = 43560;
                    return dataConversion.StandardUnit_Area;
                case "HECT":
                    Value = 10000*M2_SQFT;
                    return dataConversion.StandardUnit_Area;
                case "SQMI":
                    Value = 5280*5280.0;
                    return dataConversion.StandardUnit_Area;

                // Time
                case "SEC":
                    // Time is measured in minutes. MO is one twelfth of a 365-day year, and LYR
                    // uses 366 days.
                    Value = 1/60.0;
                    return dataConversion.StandardUnit_Time;
                case "MIN":
                    Value = 1;
                    return dataConversion.StandardUnit_Time;
                case "HR":
                    Value = 60;
                    return dataConversion.StandardUnit_Time;
                case "DAY":
                    Value = 60*24;
                    return dataConversion.StandardUnit_Time;
                case "WK":
                    Value = 60*24*7;
                    return dataConversion.StandardUnit_Time;
                case "MO":
                    Value = 60*24*365/12.0;
                    return dataConversion.StandardUnit_Time;
                case "YR":
                    Value = 60*24*365;
                    return dataConversion.StandardUnit_Time;
                case "LYR":
                    Value = 60*24*366;
                    return dataConversion.StandardUnit_Time;
                // Converts an HHMM number to minutes in place. Example: 130 gives 130 % 100 = 30
                // plus (ulong)(1.3)*60 = 60, so 90. The ulong casts drop any fractional part.
                case "HHMM":
                    Value = (ulong)Value % 100 + (ulong)(Value/100.0)*60;
                    return dataConversion.StandardUnit_Time;
                // Shifts an HH.MM value by 100 and then applies the HHMM rule. Example: 2.5
                // becomes 250 and then 50 + 2*60 = 170.
                case "HH.MM":
                    Value *= 100;
                    Value = (ulong)Value % 100 + (ulong)(Value/100.0)*60;
                    return dataConversion.StandardUnit_Time;
                // The colon codes run the other direction, from minutes to the format. Example: 90
                // gives (ulong)(1.5)*100 + 30 = 130.
                case ":HHMM":
                    Value = (ulong)(Value/60.0)*100+(ulong)Value % 60;
                    return dataConversion.StandardUnit_Time;
                case ":HH.MM":
                    // This does the same as :HHMM and then divides by 100, so 90 minutes becomes
                    // 1.3.
                    Value = (ulong)(Value/60.0)*100+(ulong)Value % 60;
                    Value = Value/100.0;
                    return dataConversion.StandardUnit_Time;

                // Temperature
                case "DK":
                    Value -= 273.15;
                    return dataConversion.StandardUnit_Temperature;
                case "DC":
                    return dataConversion.StandardUnit_Temperature;
                case "DF":
                    Value = (Value - 32)*5/9;
                    return dataConversion.StandardUnit_Temperature;
                // The colon forms convert from degrees C back to the named scale. Example: 100
                // with :DF gives 100*9/5 + 32 = 212.
                case ":DK":
                    Value += 273.15;
                    return dataConversion.StandardUnit_Temperature;
                case ":DC":
                    return dataConversion.StandardUnit_Temperature;
                case ":DF":
                    Value = (Value*9/5) + 32;
                    return dataConversion.StandardUnit_Temperature;

                // Rates
                case "LPD":
                    Value = L_GAL/(60*24);
                    return dataConversion.StandardUnit_Rate;
                case "GPD":
                    Value = 1/(60*24.0);
                    return dataConversion.StandardUnit_Rate;
                case "CFD":
                    Value = CUFT_GAL/(60*24);
                    return dataConversion.StandardUnit_Rate;
                case "GPH":
                    Value = 1/60.0;
                    return dataConversion.StandardUnit_Rate;
                case "M3D":
                    Value = 1000*L_GAL/(60*24);
                    return dataConversion.StandardUnit_Rate;
                case "LPM":
                    Value = L_GAL;
                    return dataConversion.StandardUnit_Rate;
                case "GPM":
                    Value = 1;
                    return dataConversion.StandardUnit_Rate;
                case "CFM":
                    Value = CUFT_GAL;
                    return dataConversion.StandardUnit_Rate;
                case "LPS":
                    Value = 60*L_GAL;
                    return dataConversion.StandardUnit_Rate;
                case "KM3D":
                    Value = 1000*1000*L_GAL/(60*24);
                    return dataConversion.StandardUnit_Rate;
                case "CFS":
                    Value = 60*CUFT_GAL;
                    return dataConversion.StandardUnit_Rate;
                case "MGD":
                    Value = 1000*1000/(60*24.0);
                    return dataConversion.StandardUnit_Rate;

                // Barometric Pressure
                case "KGM2":
                    // Pressures are in atmospheres. KGCM2 scales KGM2_ATM by 100*100, and MMHG
                    // divides INHG_ATM by 25.4.
                    Value = KGM2_ATM;
                    return dataConversion.StandardUnit_Pressure;
                case "PSF":
                    Value = PSI_ATM/144;
                    return dataConversion.StandardUnit_Pressure;
                case "MMHG":
                    Value = INHG_ATM/25.4;
                    return dataConversion.StandardUnit_Pressure;
                case "FTW":
                    Value = 0.02949979659888882;
                    return dataConversion.StandardUnit_Pressure;
                case "INHG":
                    Value = INHG_ATM;
                    return dataConversion.StandardUnit_Pressure;
                case "PSI":
                    Value = PSI_ATM;
                    return dataConversion.StandardUnit_Pressure;
                case "KGCM2":
                    Value = KGM2_ATM*100*100;
                    return dataConversion.StandardUnit_Pressure;
                case "BAR":
                    Value = 0.9869232667;
                    return dataConversion.StandardUnit_Pressure;
                case "ATM":
                    Value = 1;
                    return dataConversion.StandardUnit_Pressure;

                // Plain Units (no dimensions)
                case "PICO":
                    Value = 1E-12;
                    return dataConversion.StandardUnit_Plain;
                case "NANO":
                    Value = 1E-9;
                    return dataConversion.StandardUnit_Plain;
                case "MICRO":
                    Value = 1E-6;
                    return dataConversion.StandardUnit_Plain;
                case "MILLI":
                    Value = 1E-3;
                    return dataConversion.StandardUnit_Plain;
                case "CENTI":
                    Value = 1E-2;
                    return dataConversion.StandardUnit_Plain;
                case "DECI":
                    Value = 1E-1;
                    return dataConversion.StandardUnit_Plain;
                case "UNIT":
                    Value = 1;
                    return dataConversion.StandardUnit_Plain;
                case "DEKA":
                    Value = 1E+1;
                    return dataConversion.StandardUnit_Plain;
                case "HECTO":
                    Value = 1E+2;
                    return dataConversion.StandardUnit_Plain;
                case "KILO":
                    Value = 1E+3;
                    return dataConversion.StandardUnit_Plain;
                case "MEGA":
                    Value = 1E+6;
                    return dataConversion.StandardUnit_Plain;
                case "GIGA":
                    Value = 1E+9;
                    return dataConversion.StandardUnit_Plain;
                case "TERA":
                    Value = 1E+12;
                    return dataConversion.StandardUnit_Plain;
            }

            // An unknown code sets Value to the blank marker's value and returns
            // StandardUnit_None, so callers must check the return code before using Value.
            Value = TypedData.Blank.Value;
            return dataConversion.StandardUnit_None; // error
        }

        /// <summary>
        /// Returns current minus previous, times the multiplier when that is numeric, tagged with
        /// the current reading's source. A non-numeric difference gives a Blank that still carries
        /// that source.
        /// </summary>
        public static TypedData MeterReading(TypedData tdPrev, TypedData tdCurrent, TypedData tdLimit, TypedData tdMultiplier)
        {
            TypedData tdDiff = tdCurrent - tdPrev;
            if(tdDiff.IsNumeric())
            {
                // A positive limit treats a negative difference as a rollover past the limit.
                // Example: previous 9990, current 10 and limit 9999 give -9980 + 9999 + 1 = 20.
                if(tdLimit.IsNumeric() && tdLimit.Value > 0)
                {
                    if(tdDiff.Value < 0) tdDiff = tdDiff + tdLimit + 1;
                }
                else if(tdLimit.IsNumeric() && tdLimit.Value < 0 && tdDiff.Value > 0) tdDiff = new TypedData(0) - (tdDiff + tdLimit - 1);

                return (tdMultiplier.IsNumeric() ? tdDiff*tdMultiplier : tdDiff).WithSource(tdCurrent.Source);
            }
            return TypedData.Blank.WithSource(tdCurrent.Source);
        }

        /// <summary>
        /// Decides whether the context's location is in service. A name found in the facility's
        /// _Section table is handled by InServiceSection. Otherwise the InService column of the
        /// _Location table is used. A missing or non-bool value, or a failed connection, yields
        /// false.
        /// </summary>
        public static bool InService(dataFormula.Context Context)
        {
            using(Sql sql = new Sql())
            {
                if(sql != null && sql.ConnectionOpen)
                {
                    // The location name is passed through SqlSafe before being put into the quoted
                    // literal. The facility directory is looked up once and used to build both
                    // table names.
                    string strLocName = StringEx.SqlSafe(Context.LocName);
                    string strFacDir = dataFacility.FacilityDir(Context.FacName, sql);

                    if(sql.ReadObject("SELECT 1 FROM \"" + strFacDir + "_Section\" WHERE SectionName = '" + strLocName + "'") != null)
                    {
                        return InServiceSection(Context, sql);
                    }

                    object objectInService = sql.ReadObject("SELECT InService FROM \"" + strFacDir + "_Location\" WHERE LocName = '" + strLocName + "'");
                    return objectInService is bool ? (bool)objectInService : false;
                }
            }

            return false;
        }

        /// <summary>
        /// Reads the InService flag from the newest section history row dated at or before the
        /// context time. The time is written as YYYYMMDDHHMM text, so the comparison is between
        /// those strings. When no row exists, the result is true, unlike the location fallback.
        /// </summary>
        public static bool InServiceSection(dataFormula.Context Context, Sql sql)
        {
            object objectInService = sql.ReadObject(dataFacility.FacilitySql("SELECT TOP 1 InService FROM \"{0}SectionHist\" WHERE SectionName = '" + StringEx.SqlSafe(Context.LocName) + "' AND DateTime <= '" + DateTimeEx.ToYYYYMMDDHHMM(Context.DateTime) + "' ORDER BY DateTime DESC", Context.FacName, sql));
            return objectInService is bool ? (bool)objectInService : true;
        }

        /// <summary>
        /// Rewrites a parameter name with a prefix letter. A name starting with "~" has its first
        /// two characters treated as a marker and removed. Without a prefix, "~AFlow" returns
        /// "Flow" and other names come back unchanged.
        /// </summary>
        public static string BaseParameter(string ParName, string Prefix)
        {
            if(string.IsNullOrEmpty(Prefix))
            {
                if(!string.IsNullOrEmpty(ParName) && ParName.StartsWith("~") && ParName.Length >= 2) return ParName.Substring(2);
                return ParName;
            }

            // With a prefix, only its first character is used. "~AFlow" and "Flow" both become
            // "~IFlow" for the prefix "In", and a null name gives just "~I".
            if(!string.IsNullOrEmpty(ParName) && ParName.StartsWith("~") && ParName.Length >= 2) return "~" + Prefix[0] + ParName.Substring(2);
            return "~" + Prefix[0] + ParName;
        }

        /// <summary>
        /// Percent removal is (in - out)*100/in. Example: in 200 and out 50 give 75. In must be
        /// positive and out non-negative, otherwise the result is Blank. The result type is built
        /// by OR-ing the result type of in with that of the inverted type of out.
        /// </summary>
        public static TypedData PercentRemoval(TypedData tdIn, TypedData tdOut)
        {
            if(tdIn.IsNumeric() && tdIn.Value > 0 && tdOut.IsNumeric() && tdOut.Value >= 0) return new TypedData((tdIn.Value - tdOut.Value)*100/tdIn.Value, TypedDataEx.ToDataType(TypedDataEx.ToResultType(tdIn.Type) | TypedDataEx.ToResultType(TypedDataEx.Invert(tdOut.Type))));
            return TypedData.Blank;
        }

        #endregion Static Functions

        #region Formula Functions

        /// <summary>
        /// Starts a run for every facility the licensed user has a UserSecurity row for, ordered by
        /// FacName. If the connection fails, the list stays empty and the next overload returns
        /// false.
        /// </summary>
        public static bool Calculate(IWin32Window owner, DateTime DateTime, DateTime PriorTo)
        {
            List<string> facilities = new List<string>();
            using(Sql sql = new Sql())
            {
                if(sql != null && sql.ConnectionOpen) facilities = sql.ReadDataTable("SELECT Directory FROM Facility INNER JOIN UserSecurity ON Directory = FacDir WHERE UserName = '" + StringEx.SqlSafe(ZendeLiaLicense.UserName) + "' ORDER BY FacName").AsEnumerable().Select(item => (string)item["Directory"]).ToList();
            }
            return Calculate(owner, facilities, DateTime, PriorTo);
        }

        /// <summary>
        /// Expands each facility into its formulas, ordered by Sort, as pairs of facility directory
        /// and formula name. Facilities are processed in list order, so formulas of one facility
        /// stay together.
        /// </summary>
        public static bool Calculate(IWin32Window owner, List<string> facilities, DateTime DateTime, DateTime PriorTo)
        {
            if (facilities.Count == 0) return false;
            List<string[]> facFormula = new List<string[]>();
            using(Sql sql = new Sql())
            {
                if(sql != null && sql.ConnectionOpen)
                {
                    foreach(string facility in facilities)
                    {
                        string strFacDir = dataFacility.FacilityDir(facility, sql);
                        DataTable objDataTable = sql.ReadDataTable("SELECT FormulaName FROM \"" + strFacDir + "_Formula\" ORDER BY Sort");
                        facFormula.AddRange(objDataTable.AsEnumerable().Select(item => new string[2]{ strFacDir, (string)item["FormulaName"] }));
                    }
                }
            }

            return Calculate(owner, facFormula, DateTime, PriorTo);
        }

        /// <summary>
        /// Applies defaults and checks the date range, then runs the calculation. A default
        /// DateTime becomes today, and a default PriorTo becomes tomorrow. A span of less than one
        /// whole day returns false before anything runs; for example, midnight to 18:00 on the same
        /// day gives Days = 0.
        /// </summary>
        public static bool Calculate(IWin32Window owner, List<string[]> facFormula, DateTime DateTime, DateTime PriorTo)
        {
	        if(facFormula.Count == 0) return false;
            if(DateTime.Equals(default(DateTime))) DateTime = DateTime.Today;
            if(PriorTo.Equals(default(DateTime))) PriorTo = DateTime.Today.AddDays(1);
	        if((PriorTo - DateTime).Days < 1) return false;
            bool bCalculate = Calculation.CalculateClass.Calculate(owner, facFormula, DateTime, PriorTo);
            // The audit entry records the date range whether or not the calculation succeeded.
            dataAudit.WriteAudit("Calculation", DateTime.ToString(userVars.dateFormat) + " - " + PriorTo.ToString(userVars.dateFormat));
	        return bCalculate;
        }

        /// <summary>
        /// Same chain as the Calculate overloads, but Sql is opened with false and the final call
        /// goes to CalculateClass.CalculateNoProgress.
        /// </summary>
        public static bool CalculateNoProgress(IWin32Window owner, DateTime DateTime, DateTime PriorTo)
        {
            List<string> facilities = new List<string>();
            using(Sql sql = new Sql(false))
            {
                if(sql != null && sql.ConnectionOpen) facilities = sql.ReadDataTable("SELECT Directory FROM Facility INNER JOIN UserSecurity ON Directory = FacDir WHERE UserName = '" + StringEx.SqlSafe(ZendeLiaLicense.UserName) + "' ORDER BY FacName").AsEnumerable().Select(item => (string)item["Directory"]).ToList();
            }
            return CalculateNoProgress(owner, facilities, DateTime, PriorTo);
        }

        public static bool CalculateNoProgress(IWin32Window owner, List<string> facilities, DateTime DateTime, DateTime PriorTo)
        {
            if(facilities.Count == 0) return false;
            List<string[]> facFormula = new List<string[]>();
            using(Sql sql = new Sql(false))
            {
                if(sql != null && sql.ConnectionOpen)
                {
                    foreach(string facility in facilities)
                    {
                        string strFacDir = dataFacility.FacilityDir(facility, sql);
                        DataTable objDataTable = sql.ReadDataTable("SELECT FormulaName FROM \"" + strFacDir + "_Formula\" ORDER BY Sort");
                        facFormula.AddRange(objDataTable.AsEnumerable().Select(item => new string[2] { strFacDir, (string)item["FormulaName"] }));
                    }
                }
            }

            return CalculateNoProgress(owner, facFormula, DateTime, PriorTo);
        }

        /// <summary>
        /// The same defaults, the one-day minimum and the audit entry apply as in Calculate.
        /// </summary>
        public static bool CalculateNoProgress(IWin32Window owner, List<string[]> facFormula, DateTime DateTime, DateTime PriorTo)
        {
            if(facFormula.Count == 0) return false;
            if (DateTime.Equals(default(DateTime))) DateTime = DateTime.Today;
            if (PriorTo.Equals(default(DateTime))) PriorTo = DateTime.Today.AddDays(1);
            if ((PriorTo - DateTime).Days < 1) return false;
            bool bCalculate = Calculation.CalculateClass.CalculateNoProgress(owner, facFormula, DateTime, PriorTo);
            dataAudit.WriteAudit("Calculation", DateTime.ToString(userVars.dateFormat) + " - " + PriorTo.ToString(userVars.dateFormat));
            return bCalculate;
        }

        /// <summary>
        /// Evaluates H_VAL(LP(~,~),0,0) for every location and parameter pair marked Hourly = 1 in
        /// LP, excluding BioSolid locations. It writes the results through dataData.UpdateItems and
        /// returns 1 when that succeeds and 0 when it does not. Locked data or a failed connection
        /// returns Blank, and nothing is written.
        /// </summary>
        private static TypedData funcI_H_ALL(string strParameters, Context Context)
        {
            if(dataFacility.IsLockedData(Context.FacName, Context.DateTime)) return TypedData.Blank;

            DataTable objDataTable = null;
            using(Sql sql = new Sql())
            {
                if(sql != null && sql.ConnectionOpen)
                {
                    objDataTable = sql.ReadDataTable(dataFacility.FacilitySql("SELECT '{1}' AS FacName, t1.LocName, t2.ParName FROM \"{0}Location\" AS t1 INNER JOIN LP AS t2 ON t1.LocName = t2.LocName AND '{0}' = t2.FacDir WHERE t2.Hourly = 1 AND t1.LocType <> " + ((int)dataLocation.LocType.BioSolid) + " ORDER BY t1.LocName, t2.ParName", Context.FacName, sql));
                }
            }
            if(objDataTable != null)
            {
                // These two columns carry each row's result and time into UpdateItems, alongside
                // the FacName, LocName and ParName columns from the query.
                objDataTable.Columns.Add("Result", typeof(TypedData));
                objDataTable.Columns.Add("DateTime", typeof(TypedDateTime));
                foreach(DataRow row in objDataTable.Rows)
                {
                    // Each row gets a copy of the caller's context with only LocName and ParName
                    // replaced, so the date and facility are shared by all rows.
                    dataFormula.Context context = new Context(Context) { LocName = row["LocName"] as string, ParName = row["ParName"] as string };
                    row["Result"] = dataFormula.GetValue("H_VAL(LP(~,~),0,0)", context);
                    row["DateTime"] = new TypedDateTime(context.DateTime);
                }
                return new TypedData((dataData.UpdateItems(objDataTable) ? 1 : 0));
            }
            return TypedData.Blank;
        }

        /// <summary>
        /// Picks a formula from the HourlyType set on the LP row for this facility, location and
        /// parameter, and evaluates it in a fresh context built from five of the caller's fields.
        /// </summary>
        private static TypedData BioGetValue(Context Context)
        {
            // int.MinValue stays when the connection is not open. It falls into the default branch
            // and yields Blank.
            int HourlyType = int.MinValue;

            using(Sql sql = new Sql())
            {
                if(sql != null && sql.ConnectionOpen)
                {
                    HourlyType = sql.ReadInt("SELECT CAST(HourlyType AS INTEGER) FROM LP WHERE FacDir = '" + StringEx.SqlSafe(dataFacility.FacilityDir(Context.FacName, sql)) + "' AND LocName = '" + StringEx.SqlSafe(Context.LocName) + "' AND ParName = '" + StringEx.SqlSafe(Context.ParName) + "'");
                }
            }

            // 0 gives Blank, 1 gives the raw LP value, 2 gives M_AVG and 3 gives D_NEXT.
            switch(HourlyType)
            {
                case 0:
                    return TypedData.Blank;

                case 1:
                    return dataFormula.GetValue("LP(~,~)", new Context(Context.FacName, Context.LocName, Context.ParName, Context.DateTime, Context.DataMethod));

                case 2:
                    return dataFormula.GetValue("M_AVG(LP(~,~),0,0,0,0)", new Context(Context.FacName, Context.LocName, Context.ParName, Context.DateTime, Context.DataMethod));

                case 3:
                    return dataFormula.GetValue("D_NEXT(LP(~,~),0,0)", new Context(Context.FacName, Context.LocName, Context.ParName, Context.DateTime, Context.DataMethod));

                default:
                {
                    // Values of 4 and up select D_LASTN with a count of HourlyType - 3, so 4 gives
                    // 1 and 6 gives 3. Negative values other than those above give Blank.
                    if(HourlyType >= 4)
                    {
                        int iLookback = HourlyType - 3;
                        return dataFormula.GetValue("D_LASTN(LP(~,~),0,0," + iLookback + ")", new Context(Context.FacName, Context.LocName, Context.ParName, Context.DateTime, Context.DataMethod));
                    }
                    return TypedData.Blank;
                }
            }
        }

        #endregion Formula Functions
    }
}
