/*
 * Looks up CT values for disinfection, either by snapping the inputs to table grid points or by
 * interpolating between those points. Callers go through FromTable or FromTableInterpolated, which
 * both hand off to getCT; getCT checks the input ranges and then branches on the disinfectant type
 * code. Codes 1, 2, 3, 8, 9, 10 and 11 read flattened two-dimensional arrays through Array_FindCT
 * or Array_Interpolate, with temperature across and log inactivation down. Every other code
 * queries the shared CTTable through getCTValue, using a four-part integer key. The static
 * constructor loads that table from an embedded XML resource and sets its key before any lookup
 * runs.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace ZendeLia
{
    public partial class dataFormula : dataBaseClass
    {
        /// <summary>
        /// CT adjustment diagonal CT tables
        /// </summary>
        public static partial class CT
        {
            /// <summary>
            /// Runs once, before CT is first used. The five Int32 columns form the schema that
            /// ReadXml fills, so their names and types must match the resource.
            /// </summary>
            static CT()
            {
                CTTable = new DataTable("CTTable");
                CTTable.Columns.Add("Temp", typeof(Int32));
                CTTable.Columns.Add("pH", typeof(Int32));
                CTTable.Columns.Add("LI", typeof(Int32));
                CTTable.Columns.Add("Cl", typeof(Int32));
                CTTable.Columns.Add("CT", typeof(Int32));

                // Any exception from reading is swallowed. A bad resource then leaves whatever
                // rows were read, possibly none, and later lookups miss instead of throwing.
                try
                {
                    CTTable.ReadXml(new StringReader(ZendeLia.SharedResources.Properties.Resources.cttable));
                }
                catch { }
                
                // Rows.Find needs this key. Its column order (Temp, pH, LI, Cl) is the order in
                // which getCTValue passes its values. getCT builds each key as ten times the
                // rounded physical value.
                CTTable.PrimaryKey = new DataColumn[] { CTTable.Columns["Temp"], CTTable.Columns["pH"], CTTable.Columns["LI"], CTTable.Columns["Cl"] };
            }
            /// <summary>
            /// Used to build CT Tables for diagonal CT values using Log Inactivation.
            /// </summary>
            /// <param name="dx">X (Temperature C) (Fahrenheit if bFSize)</param>
            /// <param name="dy">Y (Log removal values of disheded bug)</param>
            /// <param name="pArray">Array to fit to</param>
            /// <param name="nCols">Array columns</param>
            /// <param name="nRows">Array Rows</param>
            /// <param name="bUseFirstCol">If LowTemp is less than 0.5 use Low Temp row else use first Low Temp row</param>
            private static double Array_FindCT(double dx, double dy, double[] pArray, int nCols, int nRows, bool bUseFirstCol)
            {
                // pArray is a row-major grid of nRows by nCols. Row 0, from index 1, holds the X
                // headers; column 0, from row 1, holds the Y headers; the remaining entries are CT
                // cells. A blank input, a null array or a grid smaller than 3 by 3 returns Blank.
                if (dx == TypedData.Blank.Value || dy == TypedData.Blank.Value || pArray == null || nCols < 3 || nRows < 3) return TypedData.Blank.Value;

                int nColMatch = 0,  // 1 = In nCols - 1
                    nRowMatch = 0;
                int n;
                // The column pick rounds X down: the scan stops at the first header greater than
                // dx and uses the header before it. With X headers 0.5, 5 and 10, dx 7 stops at 10
                // and picks column 2 (header 5). dx 0.2 stops at once and gives column 0, which
                // means no match.
                for (n = 1; n < nCols; n++)
                {
                    if (dx < pArray[n])
                    {
                        nColMatch = n - 1;
                        break;
                    }
                }
                // No header exceeds dx, so the last column is used; any temperature past the table
                // reads its final column.
                if (n == nCols) nColMatch = nCols - 1;
                // With bUseFirstCol set, a dx below the first header is read from the first column
                // instead of failing. The chlorine case passes false, so its column stays 0 and
                // the result is Blank.
                if (bUseFirstCol && nColMatch == 0) nColMatch = 1;
                // The row pick rounds Y up: it takes the first row whose header is strictly
                // greater than dy. With Y headers 0.5, 1 and 2, dy 0.8 picks row 2 (header 1), and
                // dy 1 picks row 3 (header 2).
                for (n = 1; n < nRows; n++)
                {
                    if (dy < pArray[n * nCols])
                    {
                        nRowMatch = n;
                        break;
                    }
                }
                // A dy at or above the last Y header finds no row, and this gives Blank instead of
                // clamping to the edge.
                if (n == nRows) nRowMatch = 0;

                // The cell index is row times nCols plus column. A 0 in either index means the
                // input fell outside the grid.
                if (nColMatch > 0 && nRowMatch > 0) return pArray[nRowMatch * nCols + nColMatch];
                return TypedData.Blank.Value;
            }
            /// <summary>
            /// Used to build CT Tables for diagonal CT values using Log Inactivation using interpolation.
            /// </summary>
            /// <param name="dx">X (Temperature C) (Fahrenheit if bFSize)</param>
            /// <param name="dy">Y (Log removal values of disheded bug)</param>
            /// <param name="pArray">Array to fit to</param>
            /// <param name="nCols">Array columns</param>
            /// <param name="nRows">Array Rows</param>
            private static double Array_Interpolate(double dx, double dy, double[] pArray, int nCols, int nRows)
            {
                // Uses the same grid layout and guards as Array_FindCT. The 3 by 3 minimum
                // guarantees two data columns and two data rows to bracket the point.
                if (dx == TypedData.Blank.Value || dy == TypedData.Blank.Value || pArray == null || nCols < 3 || nRows < 3) return TypedData.Blank.Value;

                int nColMatch = 0,  // 1 = In nCols - 1
                    nRowMatch = 0;
                int n;
                // nColMatch is the left column of the bracketing pair (nColMatch, nColMatch+1).
                // With X headers 0.5, 5 and 10 (nCols 4), dx 7 gives the pair 5 and 10, and dx 0.2
                // is held at the first pair, 0.5 and 5. dx 12 falls to the last pair, 5 and 10, so
                // a value outside the headers is extrapolated from the nearest pair.
                for (n = 1; n < nCols; n++)
                {
                    if (dx < pArray[n])
                    {
                        if (n == 1) nColMatch = 1;
                        else nColMatch = n - 1;
                        break;
                    }
                }
                if (n == nCols) nColMatch = nCols - 2;
                // Rows are bracketed the same way as columns. A dy below the first header uses the
                // top pair, and a dy past the last header uses the bottom pair.
                for (n = 1; n < nRows; n++)
                {
                    if (dy < pArray[n * nCols])
                    {
                        if (n == 1) nRowMatch = 1;
                        else nRowMatch = n - 1;
                        break;
                    }
                }
                if (n == nRows) nRowMatch = nRows - 2;

                // Interpolate single row of Log Inactivation
                double d1 = Interpolate(pArray[nColMatch], pArray[nColMatch + 1], pArray[nRowMatch * nCols + nColMatch], pArray[nRowMatch * nCols + (nColMatch + 1)], dx);
                // d1 and d2 are the X-interpolated values on the two bracketing rows. Each call
                // passes the two X headers, the two cells on that row, and dx.
                double d2 = Interpolate(pArray[nColMatch], pArray[nColMatch + 1], pArray[(nRowMatch + 1) * nCols + nColMatch], pArray[(nRowMatch + 1) * nCols + (nColMatch + 1)], dx);

                // The final step combines d1 and d2, using the two Y headers from column 0 as
                // positions and dy as the target.
                return Interpolate(pArray[nRowMatch * nCols], pArray[(nRowMatch + 1) * nCols], d1, d2, dy);
            }

            /// <summary>
            /// Get the correct result from the CT table.
            /// </summary>
            /// <param name="LowTemp">Low Temp</param>
            /// <param name="HighpH">High pH</param>
            /// <param name="LowDis">Low Disinfectant residual</param>
            /// <param name="LI">Log Inactivation</param>
            /// <param name="iType">0 - Disinfectant Type - 0=V, -1-G, 1=CIO2G, 2=O3G, 3=CLAG, 8=CV, 9=CIO2V, 10=O3V, 11=CLAV</param>
            public static double FromTable(double LowTemp, double HighpH, double LowDis, double LI, int iType)
            {
                // Snaps each input to a table point; no interpolation is done.
                return getCT(LowTemp, HighpH, LowDis, LI, false, iType);
            }
            /// <summary>
            /// Get the correct result from the CT table using interpolation.
            /// </summary>
            /// <param name="LowTemp">Low Temp</param>
            /// <param name="HighpH">High pH</param>
            /// <param name="LowDis">Low Disinfectant residual</param>
            /// <param name="LI">Log Inactivation</param>
            /// <param name="iType">0 - Disinfectant Type - 0=V, -1-G, 1=CIO2G, 2=O3G, 3=CLAG, 8=CV, 9=CIO2V, 10=O3V, 11=CLAV</param>
            public static double FromTableInterpolated(double LowTemp, double HighpH, double LowDis, double LI, int iType)
            {
                // Like FromTable, but interpolates between table points. For the array types it
                // also extrapolates past the grid edges.
                return getCT(LowTemp, HighpH, LowDis, LI, true, iType);
            }
            /// <summary>
            /// Gets CT value from CTTable, based on required values: Temp, Cl, pH, and LI
            /// </summary>
            /// <param name="ctr">CT Record to lookup in CTTable</param>
            /// <returns>True if found or False and ctr.CT = Integer.MinValue</returns>
            private static bool getCTValue(ref CTRecord ctr)
            {
                // The values must stay in the key order set in the static constructor. They are
                // integer keys such as Temp 100, pH 75, LI 15 and Cl 8.
                DataRow ctrow = CTTable.Rows.Find(new object[] { ctr.Temp, ctr.pH, ctr.LI, ctr.Cl });

                if(ctrow != null) {
                    ctr.CT = (int)ctrow["CT"];
                    return true;
                }
                else {
                    // MinValue marks a miss. Callers test the return value and keep their own
                    // variable unchanged on false.
                    ctr.CT = Int32.MinValue;
                    return false;
                }
            }
            /// <summary>
            /// Gets the CT value from the CT Tables - internal use.
            /// </summary>
            /// <param name="LowTemp">Lowest Temp</param>
            /// <param name="HighpH">Highest pH</param>
            /// <param name="LowDis">Lowest Dis</param>
            /// <param name="LI">Log Inactivation</param>
            /// <param name="Interpolated">True to interpolate between table values</param>
            /// <param name="iType">0 - Disinfectant Type - 0=V, -1-G, 1=CIO2G, 2=O3G, 3=CLAG, 8=CV, 9=CIO2V, 10=O3V, 11=CLAV</param>
            private static double getCT(double LowTemp, double HighpH, double LowDis, double LI, bool Interpolated, int iType)
            {
                // Stays Blank for out-of-range input and for any table lookup that fails.
                double result = TypedData.Blank.Value;
                CTRecord ctr;

                // Input outside these ranges skips every table. LowDis and HighpH are checked for
                // every type, although the array types other than 8 use neither.
                if (LowTemp >= 0 && LowTemp <= 100 && 		// Some parameter error checking
                    HighpH >= 0 && HighpH <= 14 &&
                    LowDis >= 0 && LowDis <= 40 &&
                    LI >= 0 && LI <= 10)
                {
                    // Each array type reads its own grid, with LowTemp as X and LI as Y. The
                    // snapped path passes both through ShiftLimit first, while the interpolated
                    // path passes the raw inputs.
                    switch (iType)
                    {
                        case 11:
                            if (Interpolated)
                            {
                                result = Array_Interpolate(LowTemp, LI, CT_V_Chloramine, CT_V_Chloramine_X, CT_V_Chloramine_Y);
                                break;
                            }
                            result = Array_FindCT(ShiftLimit(LowTemp, true), ShiftLimit(LI, false), CT_V_Chloramine, CT_V_Chloramine_X, CT_V_Chloramine_Y, true);
                            break;
                        case 10:
                            if (Interpolated)
                            {
                                result = Array_Interpolate(LowTemp, LI, CT_V_Ozone, CT_V_Ozone_X, CT_V_Ozone_Y);
                                break;
                            }
                            result = Array_FindCT(ShiftLimit(LowTemp, true), ShiftLimit(LI, false), CT_V_Ozone, CT_V_Ozone_X, CT_V_Ozone_Y, true);
                            break;
                        case 9:
                            if (Interpolated)
                            {
                                result = Array_Interpolate(LowTemp, LI, CT_V_ChlorineDioxide, CT_V_ChlorineDioxide_X, CT_V_ChlorineDioxide_Y);
                                break;
                            }
                            result = Array_FindCT(ShiftLimit(LowTemp, true), ShiftLimit(LI, false), CT_V_ChlorineDioxide, CT_V_ChlorineDioxide_X, CT_V_ChlorineDioxide_Y, true);
                            break;
                        case 8:
                            // Chlorine has two grids: one for pH 9 and below, and one used above
                            // pH 9.
                            if (Interpolated)
                            {
                                if (HighpH <= 9.0)
                                {
                                    result = Array_Interpolate(LowTemp, LI, CT_V_Chlorine, CT_V_Chlorine_X, CT_V_Chlorine_Y);
                                }
                                else
                                {
                                    double d1 = Array_Interpolate(LowTemp, LI, CT_V_Chlorine, CT_V_Chlorine_X, CT_V_Chlorine_Y);
                                    double d2 = Array_Interpolate(LowTemp, LI, CT_V_Chlorine10, CT_V_Chlorine10_X, CT_V_Chlorine10_Y);

                                    // Above pH 9, the results from the two grids are blended by
                                    // HighpH, with 9.0 and 10.0 as the two positions.
                                    result = Interpolate(9.0, 10.0, d1, d2, HighpH);
                                }
                                break;
                            }
                            // The snapped path picks one grid by pH with no blending. It passes
                            // bUseFirstCol false, so a temperature below the first header yields
                            // Blank.
                            if (ShiftLimit(HighpH, false) <= 9.0) result = Array_FindCT(ShiftLimit(LowTemp, true), ShiftLimit(LI, false), CT_V_Chlorine, CT_V_Chlorine_X, CT_V_Chlorine_Y, false);
                            else result = Array_FindCT(ShiftLimit(LowTemp, true), ShiftLimit(LI, false), CT_V_Chlorine10, CT_V_Chlorine10_X, CT_V_Chlorine10_Y, false);
                            break;
                        case 3:
                            if (Interpolated)
                            {
                                result = Array_Interpolate(LowTemp, LI, CT_G_Chloramine, CT_G_Chloramine_X, CT_G_Chloramine_Y);
                                break;
                            }
                            result = Array_FindCT(ShiftLimit(LowTemp, true), ShiftLimit(LI, false), CT_G_Chloramine, CT_G_Chloramine_X, CT_G_Chloramine_Y, true);
                            break;
                        case 2:
                            if (Interpolated)
                            {
                                result = Array_Interpolate(LowTemp, LI, CT_G_Ozone, CT_G_Ozone_X, CT_G_Ozone_Y);
                                break;
                            }
                            result = Array_FindCT(ShiftLimit(LowTemp, true), ShiftLimit(LI, false), CT_G_Ozone, CT_G_Ozone_X, CT_G_Ozone_Y, true);
                            break;
                        case 1:
                            if (Interpolated)
                            {
                                result = Array_Interpolate(LowTemp, LI, CT_G_ChlorineDioxide, CT_G_ChlorineDioxide_X, CT_G_ChlorineDioxide_Y);
                                break;
                            }
                            result = Array_FindCT(ShiftLimit(LowTemp, true), ShiftLimit(LI, false), CT_G_ChlorineDioxide, CT_G_ChlorineDioxide_X, CT_G_ChlorineDioxide_Y, true);
                            break;
                        // Every other code, including 0 and -1, uses the four-key CTTable. Its
                        // keys are integers at ten times the physical value, so each input is
                        // rounded to a table step and clamped to the table edges.
                        default:
                            double twd, hpHd, ld, LId;

                            // Variables must be within bounds to interpolate properly
                            twd = ShiftLimit(LowTemp, true);
                            hpHd = ShiftLimit(HighpH, false);
                            ld = ShiftLimit(LowDis, false);
                            LId = ShiftLimit(LI, false);

                            // Set record for non diagonal CT tables
                            ctr = new CTRecord();

                            // Get pH and Cl values for main tables
                            twd = ShiftLimit(twd, true);
                            if (twd <= 0.5) twd = 0;
                            // Temperature rounds down to a 5-degree step, times ten: 12.3 gives
                            // floor(2.46) = 2, so key 100. Anything from 0 to just under 5 gives
                            // 0, which is raised to key 5. Temperatures above 25 are held at 250.
                            ctr.Temp = (int)(Math.Floor(twd / 5.0) * 50);
                            if (ctr.Temp <= 0) ctr.Temp = 5;
                            if (ctr.Temp > 250) ctr.Temp = 250;

                            hpHd = ShiftLimit(hpHd, false);
                            // pH rounds up to a half unit, times ten: 7.2 gives ceil(14.4) = 15,
                            // so key 75. Keys run from 60 to 90.
                            ctr.pH = (int)(Math.Ceiling(hpHd * 2.0) * 5);
                            if (ctr.pH < 60) ctr.pH = 60;
                            if (ctr.pH > 90) ctr.pH = 90;

                            ld = ShiftLimit(ld, false);
                            // Residual rounds up to a 0.2 step, times ten: 0.7 gives ceil(3.5) =
                            // 4, so key 8. Keys run from 4 to 30.
                            ctr.Cl = (int)(Math.Ceiling(ld * 5.0) * 2);
                            if (ctr.Cl < 4) ctr.Cl = 4;
                            if (ctr.Cl > 30) ctr.Cl = 30;

                            LId = ShiftLimit(LId, false);
                            // Log inactivation rounds up to a half unit, times ten: 1.2 gives
                            // ceil(2.4) = 3, so key 15. Keys run from 5 to 30.
                            ctr.LI = (int)(Math.Ceiling(LId * 2.0) * 5);
                            if (ctr.LI < 5) ctr.LI = 5;
                            if (ctr.LI > 30) ctr.LI = 30;

                            // This is the snapped result; if the key is absent, result stays
                            // Blank. The interpolated path replaces it in both of its branches.
                            if (getCTValue(ref ctr)) result = ctr.CT;

                            // Brackets each axis between two table keys, then interpolates over
                            // residual first, then pH, then temperature, then log inactivation.
                            // Each LI level takes eight lookups. The targets are the raw inputs
                            // times ten, not the rounded keys.
                            if (Interpolated)
                            {// Get interpolated result
                                double LowDisHigh, LowDisLow,
                                       HighpHLow, HighpHHigh,
                                       LowTempLow, LowTempHigh,
                                       adjLowDisLow, adjHighpHLow,
                                       adjLowTempHigh;
                                // low dis used for interpolation
                                LowDisLow = ctr.Cl;
                                // The residual bracket is the rounded-up key and the key 0.2 below
                                // it, so target 7 uses keys 8 and 6. At the bottom key of 4 the
                                // pair becomes 6 and 4, so a residual below 0.4 is extrapolated
                                // from them.
                                LowDisHigh = LowDis * 10;
                                adjLowDisLow = ctr.Cl - 2;
                                if (adjLowDisLow < 4.0)
                                {
                                    LowDisLow = 6;
                                    adjLowDisLow = 4;
                                }
                                double resultC = TypedData.Blank.Value, adjResultC = TypedData.Blank.Value;

                                // high pH used for interpolation
                                HighpHLow = ctr.pH;
                                // The pH bracket is the rounded pH and the key 0.5 below it, with
                                // 65 and 60 at the bottom.
                                HighpHHigh = HighpH * 10;
                                // For pH 7.2 the pair is 75 and 70, with target 72.
                                adjHighpHLow = ctr.pH - 5;
                                if (adjHighpHLow < 60)
                                {
                                    HighpHLow = 65;
                                    adjHighpHLow = 60;
                                }
                                double resultE = TypedData.Blank.Value, adjResultE = TypedData.Blank.Value;

                                // low temp used for interpolation
                                LowTempLow = ctr.Temp;
                                // For 12.3 degrees the pair is 100 and 150, with target 123. Key 5
                                // pairs with 50.
                                LowTempHigh = LowTemp * 10;
                                // The temperature bracket is the rounded-down key and the next key
                                // above it. At the top it is forced to 200 and 250, so a
                                // temperature above 25 C is extrapolated from the last pair.
                                adjLowTempHigh = (ctr.Temp <= 5) ? 50 : ctr.Temp + 50;
                                if (adjLowTempHigh < 50) adjLowTempHigh = 50;
                                if (adjLowTempHigh > 250)
                                {
                                    LowTempLow = 200;
                                    adjLowTempHigh = 250;
                                }
                                double resultH = TypedData.Blank.Value, adjResultH = TypedData.Blank.Value;

                                // First corner: low temperature key and rounded pH key, with both
                                // residual keys. The two CTs are interpolated over residual into
                                // resultE. Every ctr field is reset before each lookup, while
                                // ctr.LI still holds the rounded LI key.
                                ctr.Temp = (int)LowTempLow;
                                ctr.pH = (int)HighpHLow;
                                ctr.Cl = (int)LowDisLow;
                                if (getCTValue(ref ctr)) resultC = ctr.CT;
                                ctr.Temp = (int)LowTempLow;
                                ctr.pH = (int)HighpHLow;
                                ctr.Cl = (int)adjLowDisLow;
                                if (getCTValue(ref ctr)) adjResultC = ctr.CT;
                                resultE = Interpolate(LowDisLow, adjLowDisLow, resultC, adjResultC, LowDisHigh);

                                // The same temperature with the lower pH key gives adjResultE.
                                // resultH then interpolates the two over pH at the low
                                // temperature.
                                ctr.Temp = (int)LowTempLow;
                                ctr.pH = (int)adjHighpHLow;
                                ctr.Cl = (int)LowDisLow;
                                if (getCTValue(ref ctr)) resultC = ctr.CT;
                                ctr.Temp = (int)LowTempLow;
                                ctr.pH = (int)adjHighpHLow;
                                ctr.Cl = (int)adjLowDisLow;
                                if (getCTValue(ref ctr)) adjResultC = ctr.CT;

                                adjResultE = Interpolate(LowDisLow, adjLowDisLow, resultC, adjResultC, LowDisHigh);

                                resultH = Interpolate(HighpHLow, adjHighpHLow, resultE, adjResultE, HighpHHigh);

                                // Repeats the four lookups at the upper temperature key. The
                                // result is adjResultH, the pH-interpolated value at that
                                // temperature.
                                ctr.Temp = (int)adjLowTempHigh;
                                ctr.pH = (int)HighpHLow;
                                ctr.Cl = (int)LowDisLow;
                                if (getCTValue(ref ctr)) resultC = ctr.CT;
                                ctr.Temp = (int)adjLowTempHigh;
                                ctr.pH = (int)HighpHLow;
                                ctr.Cl = (int)adjLowDisLow;
                                if (getCTValue(ref ctr)) adjResultC = ctr.CT;

                                resultE = Interpolate(LowDisLow, adjLowDisLow, resultC, adjResultC, LowDisHigh);

                                ctr.Temp = (int)adjLowTempHigh;
                                ctr.pH = (int)adjHighpHLow;
                                ctr.Cl = (int)LowDisLow;
                                if (getCTValue(ref ctr)) resultC = ctr.CT;
                                ctr.Temp = (int)adjLowTempHigh;
                                ctr.pH = (int)adjHighpHLow;
                                ctr.Cl = (int)adjLowDisLow;
                                if (getCTValue(ref ctr)) adjResultC = ctr.CT;

                                adjResultE = Interpolate(LowDisLow, adjLowDisLow, resultC, adjResultC, LowDisHigh);

                                adjResultH = Interpolate(HighpHLow, adjHighpHLow, resultE, adjResultE, HighpHHigh);


                                // When LI times ten equals the key exactly (for example 1.5 and
                                // 15), only the temperature step is left. An LI that was rounded
                                // or clamped takes the else branch.
                                if (LI * 10 == ctr.LI)
                                {
                                    result = Interpolate(LowTempLow, adjLowTempHigh, resultH, adjResultH, LowTempHigh);
                                }
                                else
                                {
                                    double CTResultLL, CTResultUL,
                                        resultLL, resultUL,
                                        adjResultUL;
                                    // CT upper and lower limit to interpolate adjusted result
                                    CTResultLL = ctr.LI;
                                    // For LI 1.2 the upper key is 15, the lower key is 10 and the
                                    // target is 12. At key 5 the lower key is also 5.
                                    CTResultUL = LI * 10;
                                    resultLL = ctr.LI - 5;
                                    if (resultLL < 5) resultLL = 5;

                                    // resultUL is the three-axis result at the rounded LI key,
                                    // built from the resultH and adjResultH already computed.
                                    resultUL = Interpolate(LowTempLow, adjLowTempHigh, resultH, adjResultH, LowTempHigh);

                                    // All eight lookups are redone at the lower LI key. CTResultLL
                                    // already holds the rounded key, so overwriting ctr.LI does
                                    // not lose it.
                                    ctr.LI = (int)resultLL;
                                    ctr.Temp = (int)LowTempLow;
                                    ctr.pH = (int)HighpHLow;
                                    ctr.Cl = (int)LowDisLow;
                                    if (getCTValue(ref ctr)) resultC = ctr.CT;
                                    ctr.Temp = (int)LowTempLow;
                                    ctr.pH = (int)HighpHLow;
                                    ctr.Cl = (int)adjLowDisLow;
                                    if (getCTValue(ref ctr)) adjResultC = ctr.CT;
                                    resultE = Interpolate(LowDisLow, adjLowDisLow, resultC, adjResultC, LowDisHigh);

                                    ctr.Temp = (int)LowTempLow;
                                    ctr.pH = (int)adjHighpHLow;
                                    ctr.Cl = (int)LowDisLow;
                                    if (getCTValue(ref ctr)) resultC = ctr.CT;
                                    ctr.Temp = (int)LowTempLow;
                                    ctr.pH = (int)adjHighpHLow;
                                    ctr.Cl = (int)adjLowDisLow;
                                    if (getCTValue(ref ctr)) adjResultC = ctr.CT;

                                    adjResultE = Interpolate(LowDisLow, adjLowDisLow, resultC, adjResultC, LowDisHigh);
                                    resultH = Interpolate(HighpHLow, adjHighpHLow, resultE, adjResultE, HighpHHigh);

                                    ctr.Temp = (int)adjLowTempHigh;
                                    ctr.pH = (int)HighpHLow;
                                    ctr.Cl = (int)LowDisLow;
                                    if (getCTValue(ref ctr)) resultC = ctr.CT;
                                    ctr.Temp = (int)adjLowTempHigh;
                                    ctr.pH = (int)HighpHLow;
                                    ctr.Cl = (int)adjLowDisLow;
                                    if (getCTValue(ref ctr)) adjResultC = ctr.CT;

                                    resultE = Interpolate(LowDisLow, adjLowDisLow, resultC, adjResultC, LowDisHigh);

                                    ctr.Temp = (int)adjLowTempHigh;
                                    ctr.pH = (int)adjHighpHLow;
                                    ctr.Cl = (int)LowDisLow;
                                    if (getCTValue(ref ctr)) resultC = ctr.CT;
                                    ctr.Temp = (int)adjLowTempHigh;
                                    ctr.pH = (int)adjHighpHLow;
                                    ctr.Cl = (int)adjLowDisLow;
                                    if (getCTValue(ref ctr)) adjResultC = ctr.CT;

                                    adjResultE = Interpolate(LowDisLow, adjLowDisLow, resultC, adjResultC, LowDisHigh);
                                    adjResultH = Interpolate(HighpHLow, adjHighpHLow, resultE, adjResultE, HighpHHigh);

                                    adjResultUL = Interpolate(LowTempLow, adjLowTempHigh, resultH, adjResultH, LowTempHigh);

                                    // The last step interpolates over log inactivation between the
                                    // two keys, with LI times ten as the target.
                                    result = Interpolate(CTResultLL, resultLL, resultUL, adjResultUL, CTResultUL);
                                }
                            }
                            break;
                    }
                }
                // Stays Blank unless a branch produced a value.
                return result;
            }
        }
    }
}
