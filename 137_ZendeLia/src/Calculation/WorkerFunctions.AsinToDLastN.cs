/*
 * Evaluates formula worker functions, each turning a Function's parameters into one TypedData per
 * date in the formula's DomainDates and adding it to func.Value under that date. Every method
 * marks the function Evaluated and writes a value for each domain date it loops over, falling back
 * to TypedData.Blank when the parameter count or the input type does not fit. The plain math
 * functions read parameters through Parameter.Value at the date. The D_ functions instead query
 * stored data through the date's entry in func.Context, using a TypedDataArray built from that
 * context and func; several of them call ParametersToList first. The gauge, meter and last-N
 * functions also pick keys from func.Formula.Data by a facility-location-parameter prefix and a
 * timestamp, and store them in func.TDAKeys just before a Custom-range array is built. wASSIGN
 * also collects its results in a DataTable and passes it to CalculateClass.UpdateItems after the
 * loop.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;


namespace ZendeLia.Calculation
{
    /*****************
     * WORK functions..
     * 
     * ASIN (Angle)
     * ASSIGN
     * ATAN (Angle)
     * AVG
     * 
     * BIN (Number)
     * BIT
     * BLANK
     * 
     * COS (Angle)
     * COUNT
     * CSC (Angle)
     * CT
     * CYL (Pipe Area Partial)
     *
     * D_AVG
     * D_COMP
     * D_COUNT
     * D_GAUGE
     * D_IGAUGE
     * D_IMTR
     * D_LASTN
     * ******************/
    public partial class WorkerFunctions
    {
        /// <summary>
        /// Returns the arcsine of one numeric parameter in degrees, keeping the input's data type.
        /// Non-numeric input, a parameter count other than one, or an input outside -1..1 such as
        /// 1.5, where Math.Asin yields NaN, gives Blank.
        /// </summary>
        private static void wASIN(Function func)
        {
            func.funcState = Function.State.Evaluated;

            foreach (DateTime dt in func.Formula.DomainDates)
            {
                TypedData temp;
                if (func.Parameters.Count == 1)
                {
                    TypedData td = func.Parameters[0].Value(dt);
                    if (td.IsNumeric())
                    {
                        double arcSin = Math.Asin(td.Value);
                        if (!double.IsNaN(arcSin))      
                        {
                            // Multiplying by 180 / PI turns radians into degrees: 0.5 gives 0.5236
                            // rad and so 30, and 1 gives PI/2 and so 90.
                            temp = new TypedData(arcSin * (180 / Math.PI),
                                                                    td.Type);
                        }
                        else
                            temp = TypedData.Blank;
                    }
                    else
                        temp = TypedData.Blank;
                }
                else
                    temp = TypedData.Blank;

                func.Value.Add(dt, temp);
            }
        }

        /// <summary>
        /// Writes a value with a chosen data type for each domain date back to stored data. It
        /// needs exactly three parameters: the second supplies the value and the third an integer
        /// data-type code. Each date adds one row with the context's facility, location and
        /// parameter names, the context date and the typed result. After the loop the whole table
        /// is passed to CalculateClass.UpdateItems with the formula's SQL.
        /// </summary>
        private static void wASSIGN(Function func)
        {
            func.funcState = Function.State.Evaluated;
            List<Parameter> par = func.Parameters;
            TypedData temp;
            // Columns are added in the same order as the object array given to Rows.Add below,
            // which fills them by position. The name columns cap text at 30, 16 and 16 characters,
            // and the DataTable rejects longer names.
            DataTable dt = new DataTable();
            dt.Columns.Add("FacName").MaxLength = 30;
            dt.Columns.Add("LocName").MaxLength = 16;
            dt.Columns.Add("ParName").MaxLength = 16;
            dt.Columns.Add("DateTime", typeof(TypedDateTime));
            dt.Columns.Add("Result", typeof(TypedData));

            foreach (DateTime d in func.Formula.DomainDates)
            {
                if (par.Count == 3)
                {
                    func.ParametersToList(d);
                    dataFormula.Context c = func.Context[d];

                    temp = par[1].Value(d);
                    int intDT = par[2].Value(d).ToInt32();

                    // A code that is not a member of TypedData.DataType falls back to Data, so an
                    // unknown integer never becomes an undefined enum value.
                    TypedData.DataType dtNew = Enum.IsDefined(typeof(TypedData.DataType), intDT) ? (TypedData.DataType)intDT : TypedData.DataType.Data;
                    // TextNote is not kept as a target type; it is stored as Date instead.
                    if (dtNew == TypedData.DataType.TextNote) dtNew = TypedData.DataType.Date;
                    // Only numeric inputs keep their value under the new type. Anything else
                    // becomes Blank, and that Blank still goes into the row below.
                    temp = temp.IsNumeric() ? new TypedData(temp.Value, dtNew) : TypedData.Blank;

                    dt.Rows.Add(new object[] { c.FacName, c.LocName, c.ParName, new TypedDateTime(c.DateTime), temp });
                }
                else
                    temp = TypedData.Blank;

                // The same value is kept in func.Value. Dates with the wrong parameter count get
                // Blank and add no row.
                func.Value.Add(d, temp);
            }

            // UpdateItems runs once for the whole table, even when the table has no rows because
            // the parameter count was not three. A false result only shows an error message and
            // leaves func.Value as filled above.
            if (!CalculateClass.UpdateItems(dt, func.Formula.FormulaSql, true))
                ErrorHandler.Show(
                    string.Format(ZendeLia.SharedResources.Properties.Resources.err_DeleteFailed, 
                                                                                    ZendeLia.SharedResources.Properties.Resources.grd_Default_Result), "");
        }

        /// <summary>
        /// Returns the arctangent of one numeric parameter in degrees, keeping the input's data
        /// type. Results lie between -90 and 90; for example 1 gives 45. Non-numeric input or a
        /// parameter count other than one gives Blank.
        /// </summary>
        private static void wATAN(Function func)
        {
            func.funcState = Function.State.Evaluated;

            foreach (DateTime dt in func.Formula.DomainDates)
            {
                TypedData temp;
                if (func.Parameters.Count == 1)
                {
                    TypedData td = func.Parameters[0].Value(dt);
                    if (td.IsNumeric())
                    {
                        // Math.Atan accepts every finite value and infinities, so only a NaN input
                        // reaches the Blank branch below.
                        double arcTan = Math.Atan(td.Value);
                        if (!double.IsNaN(arcTan))      // Check for NaN
                        {
                            temp = new TypedData(arcTan * (180 / Math.PI),
                                td.Type);
                        }
                        else
                            temp = TypedData.Blank;
                    }
                    else
                        temp = TypedData.Blank;
                }
                else
                    temp = TypedData.Blank;

                func.Value.Add(dt, temp);
            }
        }

        /// <summary>
        /// Averages all parameter values at the date through TypedDataArray.Avg and then sets the
        /// result's data type. When any input is TNTC, a Blank or TNTC average becomes the alpha
        /// code TNTC, and any other average gets the GreaterThan flag added to its result type.
        /// Otherwise the type is rebuilt from the result type and the context's DataMethod.
        /// </summary>
        private static void wAVG(Function func)      // Range is Custom - timeback should be set for short sample times
        {
            foreach (DateTime dt in func.Formula.DomainDates)
            {
                // func.Context may be null or may lack this date; a new default Context is used
                // then. Only its DataMethod feeds the type below.
                dataFormula.Context xc = func.Context != null && func.Context.ContainsKey(dt) ? func.Context[dt] : new dataFormula.Context();

                TypedDataArray tda = new TypedDataArray();
                TypedData td;
                foreach (Parameter par in func.Parameters)
                    tda.Add(par.Value(dt));

                // TNTC presence is taken from the raw inputs, not from the average, so a single
                // TNTC input is enough to switch to the branch below.
                bool TNTCExists = tda.Any(x => x.IsTNTC());
                td = tda.Avg();

                if (TNTCExists)
                {
                    if (td.IsBlank() || td.IsTNTC())
                    {
                        td = new TypedData("TNTC", TypedData.DataType.AlphaCode);
                    }
                    else
                    {
                        // The GreaterThan flag is OR-ed onto the existing result type, so flags
                        // already on the average are kept.
                        td = new TypedData(td.Value, TypedDataEx.ToDataType(TypedDataEx.ToResultType(td.Type) | TypedData.ResultType.GreaterThan));
                    }
                }
                else
                {
                    td = new TypedData(td.Value, TypedDataEx.ToDataType(TypedDataEx.ToResultType(td.Type), xc.DataMethod));
                }
                func.Value.Add(dt, td);
            }
            func.funcState = Function.State.Evaluated;
        }

        /// <summary>
        /// Turns an integer from 0 to 511 into an alpha code made of 'B' and its binary digits,
        /// nine digits at most. For example 5 gives B101 and 511 gives B111111111. Values outside
        /// that range, non-numeric input or a parameter count other than one give Blank.
        /// </summary>
        private static void wBIN(Function func)
        {
            foreach (DateTime dt in func.Formula.DomainDates)
            {
                TypedData temp;
                if (func.Parameters.Count == 1)
                {
                    TypedData td = func.Parameters[0].Value(dt);
                    if (td.IsNumeric() && td.Value >= 0 && td.Value <= 511)
                    {
                        // Convert.ToString with base 2 writes no leading zeros, so 0 gives B0 and
                        // the code grows in length with the value.
                        temp = new TypedData(StringEx.ToAlphaCode("B" + Convert.ToString(td.ToInt32(), 2)), TypedData.DataType.AlphaCode);
                    }
                    else
                        temp = TypedData.Blank;
                }
                else
                    temp = TypedData.Blank;

                func.Value.Add(dt, temp);
            }
            func.funcState = Function.State.Evaluated;
        }

        /// <summary>
        /// Tests one bit of a value: the first parameter is the bit index, the second is the value,
        /// and the result is a boolean TypedData. For index 2 and value 6 (binary 110) the mask is
        /// 4, and 6 &amp; 4 is 4, so the result is true; index 0 gives false.
        /// </summary>
        private static void wBIT(Function func)
        {
            func.funcState = Function.State.Evaluated;
            foreach (DateTime dt in func.Formula.DomainDates)
            {
                TypedData temp;
                if (func.Parameters.Count == 2)
                {
                    int ind = func.Parameters[0].Value(dt).ToInt32();
                    TypedData td2 = func.Parameters[1].Value(dt);
                    // A non-numeric value counts as 0, so every bit reads false. The cast to ulong
                    // drops any fraction, so 6.9 is tested as 6.
                    ulong u2 = td2.IsNumeric() ? (ulong)td2.Value : 0;
                    // C# uses only the low six bits of a shift count on a ulong, so an index of 64
                    // tests bit 0 and 65 tests bit 1.
                    temp = new TypedData((u2 & (((ulong)1) << ind)) != 0);
                }
                else
                    temp = TypedData.Blank;

                func.Value.Add(dt, temp);
            }
        }

        /// <summary>
        /// Stores Blank for every domain date, whatever the parameters are.
        /// </summary>
        private static void wBLANK(Function func)
        {
            func.funcState = Function.State.Evaluated;
            foreach (DateTime dt in func.Formula.DomainDates)
            {
                TypedData temp;
                if (func.Parameters.Count == 1)
                {
                    TypedData td = func.Parameters[0].Value(dt);
                    temp = TypedData.Blank;
                }
                else
                    temp = TypedData.Blank;

                func.Value.Add(dt, temp);
            }
        }

        /// <summary>
        /// Returns the cosine of one numeric parameter taken in degrees, keeping the input's data
        /// type. Non-numeric input or a parameter count other than one gives Blank.
        /// </summary>
        private static void wCOS(Function func)
        {
            func.funcState = Function.State.Evaluated;

            foreach (DateTime dt in func.Formula.DomainDates)
            {
                TypedData temp;
                if (func.Parameters.Count == 1)
                {
                    TypedData td = func.Parameters[0].Value(dt);
                    if (td.IsNumeric())
                    {
                        // Dividing by 180 / PI turns degrees into radians, so 60 becomes PI/3 and
                        // gives about 0.5. 90 gives about 6.1e-17, which the next check turns into
                        // exactly 0.
                        double cos = Math.Cos(td.Value / (180 / Math.PI));
                        if (Math.Abs(cos) < 0.000000000001) // had to correct for rounding of Pi
                            cos = 0.0;

                        temp = new TypedData(cos,
                                td.Type);
                    }
                    else
                        temp = TypedData.Blank;
                }
                else
                    temp = TypedData.Blank;

                func.Value.Add(dt, temp);
            }
        }

        /// <summary>
        /// Counts the numeric values among all parameters at the date with
        /// TypedDataArray.CountNumeric. With fewer than two parameters the result stays Blank
        /// rather than a count.
        /// </summary>
        private static void wCOUNT(Function func)
        {
            foreach (DateTime dt in func.Formula.DomainDates)
            {
                TypedData td2 = TypedData.Blank;
                if (func.Parameters.Count >= 2)
                {
                    TypedDataArray tda = new TypedDataArray();
                    foreach (Parameter par in func.Parameters)
                        tda.Add(par.Value(dt));

                    td2 = tda.CountNumeric();
                }
                func.Value.Add(dt, td2);
            }
            func.funcState = Function.State.Evaluated;
        }

        /// <summary>
        /// Returns the cosecant, 1 / sin, of one numeric parameter taken in degrees, keeping the
        /// input's type. For 30 degrees the sine is about 0.5 and the result about 2. A sine of
        /// exactly 0 gives Blank, and so does non-numeric input or a parameter count other than
        /// one.
        /// </summary>
        private static void wCSC(Function func)
        {
            func.funcState = Function.State.Evaluated;

            foreach (DateTime dt in func.Formula.DomainDates)
            {
                TypedData temp;
                if (func.Parameters.Count == 1)
                {
                    TypedData td = func.Parameters[0].Value(dt);
                    if (td.IsNumeric())
                    {
                        double sin = Math.Sin(td.Value / (180 / Math.PI));
                        if (sin != 0)
                        {
                            // Multiples of 180 degrees rarely give an exact zero sine. 180 gives
                            // about 1.22e-16, whose reciprocal of about 8.2e15 exceeds the 1e12
                            // limit below, so that date becomes Blank.
                            sin = 1.0 / sin;
                            temp = new TypedData(sin,
                                td.Type);

                            // Check for error scenarios
                            if (Math.Abs(sin) < 0.000000000001)
                                temp = new TypedData(sin, td.Type);
                            else if (Math.Abs(sin) > 1000000000000.0)
                                temp = TypedData.Blank;
                        }
                        else
                            temp = TypedData.Blank;
                    }
                    else
                        temp = TypedData.Blank;
                }
                else
                    temp = TypedData.Blank;

                func.Value.Add(dt, temp);
            }
        }

        /// <summary>
        /// Computes a value through one of three dataFormula.CT routines from six parameters: the
        /// first four are read as doubles, the fifth as an integer, and the sixth selects the
        /// routine. A selector of 1 uses the interpolated table, 2 the regression, and any other
        /// integer the plain table lookup. The result is always stored as Data.
        /// </summary>
        private static void wCT(Function func)
        {
            func.funcState = Function.State.Evaluated;
            List<Parameter> par = func.Parameters;

            foreach (DateTime dt in func.Formula.DomainDates)
            {
                TypedData temp;
                if (par.Count == 6)
                {
                    func.ParametersToList(dt);

                    switch (par[5].Value(dt).ToInt32())
                    {
                        case 1:
                            temp = new TypedData(dataFormula.CT.FromTableInterpolated(
                                                                        par[0].Value(dt).ToDouble(),
                                                                        par[1].Value(dt).ToDouble(),
                                                                        par[2].Value(dt).ToDouble(),
                                                                        par[3].Value(dt).ToDouble(),
                                                                        par[4].Value(dt).ToInt32()), TypedData.DataType.Data);
                            break;
                        case 2:
                            temp = new TypedData(dataFormula.CT.fromRegression(
                                                                        par[0].Value(dt).ToDouble(),
                                                                        par[1].Value(dt).ToDouble(),
                                                                        par[2].Value(dt).ToDouble(),
                                                                        par[3].Value(dt).ToDouble(),
                                                                        par[4].Value(dt).ToInt32()), TypedData.DataType.Data);
                            break;
                        default:
                            temp = new TypedData(dataFormula.CT.FromTable(
                                                                        par[0].Value(dt).ToDouble(),
                                                                        par[1].Value(dt).ToDouble(),
                                                                        par[2].Value(dt).ToDouble(),
                                                                        par[3].Value(dt).ToDouble(),
                                                                        par[4].Value(dt).ToInt32()), TypedData.DataType.Data);
                            break;
                    }
                }
                else
                    temp = TypedData.Blank;

                func.Value.Add(dt, temp);
            }
        }
        /// <summary>
        /// Takes the same five inputs as the interpolated branch of wCT but has no selector.
        /// Exactly five parameters go to CT.FromTableInterpolated, and the result is stored as
        /// Data.
        /// </summary>
        private static void wCTI(Function func)
        {
            func.funcState = Function.State.Evaluated;
            List<Parameter> par = func.Parameters;

            foreach (DateTime dt in func.Formula.DomainDates)
            {
                TypedData temp;
                if (par.Count == 5)
                {
                    func.ParametersToList(dt);

                    temp = new TypedData(dataFormula.CT.FromTableInterpolated(
                                                                    par[0].Value(dt).ToDouble(),
                                                                    par[1].Value(dt).ToDouble(),
                                                                    par[2].Value(dt).ToDouble(),
                                                                    par[3].Value(dt).ToDouble(),
                                                                    par[4].Value(dt).ToInt32()), TypedData.DataType.Data);
                }
                else
                    temp = TypedData.Blank;

                func.Value.Add(dt, temp);
            }
        }
        /// <summary>
        /// Takes the same five inputs as the regression branch of wCT. Exactly five parameters go
        /// to CT.fromRegression, and the result is stored as Data.
        /// </summary>
        private static void wCTR(Function func)
        {
            func.funcState = Function.State.Evaluated;
            List<Parameter> par = func.Parameters;

            foreach (DateTime dt in func.Formula.DomainDates)
            {
                TypedData temp;
                if (par.Count == 5)
                {
                    func.ParametersToList(dt);

                    temp = new TypedData(dataFormula.CT.fromRegression(
                                                                    par[0].Value(dt).ToDouble(),
                                                                    par[1].Value(dt).ToDouble(),
                                                                    par[2].Value(dt).ToDouble(),
                                                                    par[3].Value(dt).ToDouble(),
                                                                    par[4].Value(dt).ToInt32()), TypedData.DataType.Data);
                }
                else
                    temp = TypedData.Blank;

                func.Value.Add(dt, temp);
            }
        }
        /// <summary>
        /// Converts the second parameter between units named in the first parameter's expression
        /// text as From:To. dataFormula.StandardUnits returns a unit category code and works on the
        /// value passed by ref. The from-unit and the to-unit are looked up in turn, and the result
        /// is built from the two adjusted values according to their categories. Anything that
        /// matches no handled case leaves Blank.
        /// </summary>
        private static void wCVT(Function func)
        {
            func.funcState = Function.State.Evaluated;

            foreach (DateTime dt in func.Formula.DomainDates)
            {
                TypedData temp = TypedData.Blank;
                if (func.Parameters.Count == 2)
                {
                    TypedData td2 = func.Parameters[1].Value(dt);
                    // A Time value is retyped as Data before conversion, keeping its numeric
                    // value.
                    if (td2.Type == TypedData.DataType.Time)
                        td2 = new TypedData(td2.Value, TypedData.DataType.Data);

                    // A non-numeric second parameter is converted as if it were 1.0.
                    double valToConvert = td2.IsNumeric() ? td2.ToDouble() : 1.0;
                    // The split gives two parts only for an expression with a single colon; text
                    // with no colon or with two colons leaves Blank.
                    string[] units = func.Parameters[0].Expression.Split(new char[] { ':' });    // Convert from FromUnits:ToUnits
                    if (units.Length == 2)
                    {
                        double convertedVal = valToConvert;
                        int fromCode = dataFormula.StandardUnits(units[0], ref convertedVal);
                        if (fromCode != dataConversion.StandardUnit_None)        // IsStdUnits is an error
                        {
                            // For temperature, or for time given as HHMM, a non-numeric second
                            // parameter is looked up again starting from 0 rather than from the
                            // 1.0 default.
                            if (fromCode == dataConversion.StandardUnit_Temperature ||
                                (fromCode == dataConversion.StandardUnit_Time && units[0].Equals("HHMM")))
                            {
                                if (!td2.IsNumeric())   // User has passed a Time reference
                                {
                                    convertedVal = 0.0;     // Set convert to add zero
                                    fromCode = dataFormula.StandardUnits(units[0], ref convertedVal);
                                }
                            }

                            // For temperature the target unit is looked up with a leading ':', and
                            // the from-adjusted value becomes the value to convert, so both
                            // lookups apply in sequence.
                            if (fromCode == dataConversion.StandardUnit_Temperature)
                            {
                                units[1] = ":" + units[1];
                                valToConvert = convertedVal;
                            }
                            else if (fromCode == dataConversion.StandardUnit_Time && (units[1].Equals("HHMM") || units[1].Equals("HH.MM")))
                            {
                                // A time target of HHMM or HH.MM is also looked up with a leading
                                // ':'. Scaling by the input applies only when the source is not
                                // itself HHMM or HH.MM.
                                units[1] = ":" + units[1];
                                // HHMM:HHMM is 1:1, no conversion
                                if (!units[0].Equals("HHMM") && !units[0].Equals("HH.MM"))
                                    convertedVal = convertedVal * valToConvert;
                            }
                            else if (fromCode == dataConversion.StandardUnit_Time && (units[0].Equals("HHMM") || units[0].Equals("HH.MM")))
                                convertedVal = valToConvert;
                            else if (td2 != 0)               // NOT equal to zero
                                convertedVal = convertedVal * valToConvert;

                            // The second lookup adjusts valToConvert by the target unit. Its
                            // category must differ from StandardUnit_None for any result to be
                            // stored.
                            int toCode = dataFormula.StandardUnits(units[1], ref valToConvert);
                            if (toCode != dataConversion.StandardUnit_None)
                            {
                                // When both units share a category, temperature and HHMM-style
                                // time targets take the second lookup's value directly. Other
                                // units divide the from-adjusted value by the to-adjusted one,
                                // keeping the input's data type.
                                if (toCode == fromCode)
                                {
                                    switch (fromCode)
                                    {
                                        case dataConversion.StandardUnit_Temperature:
                                            temp = new TypedData(valToConvert, TypedData.DataType.Data);
                                            break;

                                        case dataConversion.StandardUnit_Time:
                                            if (units[1].Equals(":HHMM") || units[1].Equals(":HH.MM"))
                                            {
                                                temp = new TypedData(valToConvert, TypedData.DataType.Data);
                                                break;
                                            }
                                            temp = new TypedData(convertedVal / valToConvert, td2.Type);
                                            break;

                                        default:
                                            temp = new TypedData(convertedVal / valToConvert, td2.Type);
                                            break;
                                    }
                                }
                                else if (fromCode == dataConversion.StandardUnit_Volumetric && toCode == dataConversion.StandardUnit_Weight)
                                {
                                    // Volume to weight scales the ratio by dataFormula.LB_GAL; the
                                    // weight-to-volume branch below divides by the same constant
                                    // instead.
                                    temp = new TypedData(
                                                                   ((convertedVal / valToConvert) * dataFormula.LB_GAL),
                                                                   td2.Type);
                                }
                                else if (fromCode == dataConversion.StandardUnit_Weight && toCode == dataConversion.StandardUnit_Volumetric)
                                {
                                    temp = new TypedData(
                                                                    (convertedVal / valToConvert / dataFormula.LB_GAL),
                                                                    td2.Type);
                                }
                                else if (fromCode == dataConversion.StandardUnit_Plain)
                                    temp = new TypedData(convertedVal, td2.Type);
                                else if (toCode == dataConversion.StandardUnit_Plain)
                                    temp = new TypedData((1 / valToConvert), td2.Type);
                            }
                        }
                    }
                }
                func.Value.Add(dt, temp);
            }
        }
        /// <summary>
        /// Returns the filled fraction of a circle's area for a liquid height and a diameter, using
        /// the circular segment formula. The height maps to x = 1 - 2h/d, and the fraction is
        /// (acos(x) - x*sqrt(1 - x*x)) / PI. For example h = d/2 gives x = 0 and a fraction of 0.5,
        /// h = 0 gives 0, and h = d gives 1.
        /// </summary>
        private static void wCYL(Function func)
        {
            foreach (DateTime dt in func.Formula.DomainDates)
            {
                TypedData temp = TypedData.Blank;
                if (func.Parameters.Count == 2)
                {
                    double height = func.Parameters[0].Value(dt).ToDouble();
                    double dv = func.Parameters[1].Value(dt).ToDouble();

                    // A Blank height is taken as 1, and a Blank or zero diameter as 1, which also
                    // keeps the division below from dividing by zero.
                    if (height == TypedData.Blank.Value) height = 1;
                    if (dv == TypedData.Blank.Value || dv == 0) dv = 1;

                    height = 1 - ((height / dv) * 2);

                    // Heights below 0 or above the diameter put x outside -1..1, where Math.Acos
                    // would return NaN, so those dates stay Blank. With h = 1 and d = 4, x is 0.5
                    // and the fraction is about 0.196.
                    if (height >= -1 && height <= 1)
                        temp = new TypedData((Math.Acos(height) - (height * Math.Sqrt(1 - (height * height)))) / Math.PI, TypedData.DataType.Data);
                }
                func.Value.Add(dt, temp);
            }
            func.funcState = Function.State.Evaluated;
        }

        /// <summary>
        /// Averages the stored data that TypedDataArray gathers for the date's context with
        /// Range.Unknown. It then types the result with the same TNTC rules as wAVG and the
        /// context's DataMethod. Dates without an entry in func.Context get Blank.
        /// </summary>
        private static void wD_AVG(Function func)             
        {
            foreach (DateTime dt in func.Formula.DomainDates)
            {
                TypedData td;
                if (func.Context.ContainsKey(dt))
                {
                    TypedDataArray tda = new TypedDataArray(dataData.Range.Unknown, func.Context[dt], true, true, func);
                    td = tda.Avg();

                    // TNTC is checked across the gathered values. A single TNTC value either turns
                    // a Blank average into TNTC or marks a numeric average GreaterThan.
                    bool TNTCExists = tda.Any(x => x.IsTNTC());
                    if (TNTCExists)
                    {
                        if (td.IsBlank() || td.IsTNTC())
                        {
                            td = new TypedData("TNTC", TypedData.DataType.AlphaCode);
                        }
                        else
                        {
                            td = new TypedData(td.Value, TypedDataEx.ToDataType(TypedDataEx.ToResultType(td.Type) | TypedData.ResultType.GreaterThan));
                        }
                    }
                    else
                    {
                        td = new TypedData(td.Value, TypedDataEx.ToDataType(TypedDataEx.ToResultType(td.Type), func.Context[dt].DataMethod));
                    }
                }
                else
                    td = TypedData.Blank;

                func.Value.Add(dt, td);
            }
            func.funcState = Function.State.Evaluated;
        }

        /// <summary>
        /// Returns the change between the stored value at the date's context and the stored value
        /// at a second date worked out from the third parameter's text. The first parameter's LP
        /// gives the facility, location, parameter and begin date of a reference context c2. c2 is
        /// built once before the loop and moved to each domain date before the second date is
        /// resolved. Blank readings count as zero while keeping their source, so a missing reading
        /// still yields a difference.
        /// </summary>
        private static void wD_COMP(Function func)
        {
            func.funcState = Function.State.Evaluated;
            LP lp = func.Parameters[0].LP;
            // c2 is shared by every iteration; only its DateTime changes per date.
            dataFormula.Context c2 = new dataFormula.Context(lp.flp.facility, lp.flp.location, lp.flp.parameter, lp.DateRange.BeginDate, TypedData.GenericMethod.Preserve);

            foreach (DateTime dt in func.Formula.DomainDates)
            {
                TypedData temp = TypedData.Blank;
                if (func.Parameters.Count == 3)
                {
                    List<String> listOfParams = func.ParametersToList(dt);
                    c2.DateTime = dt;
                    dataFormula.Context c = func.Context[dt];

                    // The first Exact lookup reads the context before its DateTime and PriorTo are
                    // overwritten below.
                    TypedData td = new TypedDataArray(dataData.Range.Exact, c, true, true, func).FirstOrDefault();
                    if (td.IsBlank())   // will have a TypedDataSource and be a Zero value
                        td = new TypedData(0.0).WithSource(td.Source);

                    // DateIntoContext resolves the third parameter's text against c2, which is now
                    // at the domain date. The context is then moved to the resolved date, with
                    // PriorTo one day later, before the second Exact lookup.
                    c.DateTime = dataFormula.DateIntoContext(null, listOfParams[2], c2).DateTime;
                    c.PriorTo = c.DateTime.AddDays(1);
                    TypedData tdPrev = new TypedDataArray(dataData.Range.Exact, c, true, true, func).FirstOrDefault();
                    if (tdPrev.IsBlank())   // will have a TypedDataSource and be a Zero value
                        tdPrev = new TypedData(0.0).WithSource(tdPrev.Source);

                    // Example: 120 at the domain date and 100 at the resolved date give 20, and a
                    // missing earlier reading gives 120 - 0 = 120.
                    temp = td - tdPrev;
                }
                func.Value.Add(dt, temp);
            }
        }

        /// <summary>
        /// Counts numeric values in the data gathered for the date's context with Range.Unknown. It
        /// requires exactly four parameters; otherwise the date gets Blank.
        /// </summary>
        private static void wD_COUNT(Function func)
        {
            func.funcState = Function.State.Evaluated;
            foreach (DateTime dt in func.Formula.DomainDates)
            {
                TypedData temp;
                if  (func.Parameters.Count == 4)
                {
                    func.ParametersToList(dt);
                    dataFormula.Context c = func.Context[dt];

                    temp = new TypedDataArray(dataData.Range.Unknown, c, true, true, func).CountNumeric();
                }
                else
                    temp = TypedData.Blank;

                func.Value.Add(dt, temp);
            }
        }

        /// <summary>
        /// Computes a scaled difference between a gauge reading and a reference reading. The first
        /// parameter gives the reading at the context date, and the fourth is the multiplier. Keys
        /// for the last stored entry of the same facility, location and parameter strictly before
        /// that date go into func.TDAKeys ahead of a Custom-range lookup that yields tdCR. An
        /// associated context, when present, may supply a zero offset; without one the result is
        /// Blank.
        /// </summary>
        private static void wD_GAUGE(Function func)
        {
            func.funcState = Function.State.Evaluated;
            Dictionary<string, TypedData> DictList = func.Formula.Data;

            // Only entries whose stored type is one of these six count as readings; the key filter
            // skips other types.
            int[] AllowedTypes = new int[]{ (int)TypedData.DataType.Data,
                                                        (int)TypedData.DataType.LessThan,
                                                        (int)TypedData.DataType.GreaterThan,
                                                        (int)TypedData.DataType.NonDetect,
                                                        (int)TypedData.DataType.Time,
                                                        (int)TypedData.DataType.Date};

            foreach (DateTime dt in func.Formula.DomainDates)
            {
                TypedData temp;
                List<Parameter> par = func.Parameters;
                if (par.Count == 4)
                {
                    func.ParametersToList(dt);
                    dataFormula.Context c = func.Context[dt];

                    TypedData td = par[0].Value(c.DateTime);

                    // curDT is the context date from ToYYYYMMDDHHMM, compared numerically with the
                    // last twelve characters of each key.
                    string curDT = c.DateTime.ToYYYYMMDDHHMM();
                    // Contains is case-sensitive, so the names are upper-cased, and the trailing
                    // dash makes the prefix end at the parameter name.
                    string LPstr = c.FacName.ToUpper() + "-" + c.LocName.ToUpper() + "-" + c.ParName.ToUpper() + "-";
                    // Every key in Formula.Data must have at least twelve characters and end in
                    // digits, because Substring and the Parse calls throw otherwise. The filter
                    // keeps keys whose last four characters read as 0 and whose last twelve read
                    // as a number below curDT. The descending sort on that fixed-width text then
                    // picks the latest one.
                    func.TDAKeys = DictList.Keys.Where(x => x.Contains(LPstr)
                                                                                    && int.Parse(x.Substring(x.Length - 4, 4)) == 0
                                                                                    && long.Parse(x.Substring(x.Length - 12, 12))
                                                                                    < long.Parse(curDT)
                                                                                    && AllowedTypes.Contains((int)DictList[x].Type))
                                                                              .OrderByDescending(x => x.Substring(x.Length - 12, 12))
                                                                              .Take(1).ToList();

                    TypedData tdCR = new TypedDataArray(dataData.Range.Custom, c, false, false, func).FirstOrDefault();
                    TypedData td2 = par[3].Value(dt);
                    TypedData tdCRZero = TypedData.Blank;

                    // With an associated context, a non-numeric multiplier or a Blank reading
                    // returns the zero offset itself, which may be Blank.
                    if (c.AssociatedContext != null)
                    {
                        // The zero offset is read only when the associated context's data source
                        // has an LP; otherwise it stays Blank.
                        tdCRZero = c.AssociatedContext.DataSource.HasLP ?
                                        new TypedDataArray(dataData.Range.Exact, c.AssociatedContext, false, false, func).FirstOrDefault() :
                                        TypedData.Blank;

                        // Example: tdCR 10, reading 4, no zero offset and multiplier 2 give (10 -
                        // 4) * 2 = 12. With multiplier -2 the negative branch gives 0 - ((4 - 10)
                        // * -2) = -12. A numeric offset of 1 with multiplier 2 gives (10 - (4 -
                        // 1)) * 2 = 14.
                        if (td2.IsNumeric() && !tdCR.IsBlank() && !td.IsBlank())
                        {
                            if (td2.Value >= 0)
                                temp = tdCRZero.IsNumeric() ? ((tdCR - (td - tdCRZero)) * td2) :  // Normalize to zero offset
                                                                         ((tdCR - td) * td2);
                            else
                                temp = tdCRZero.IsNumeric() ? (new TypedData(0.0) - ((td - tdCRZero - tdCR) * td2)) :
                                                                         (new TypedData(0.0) - ((td - tdCR) * td2));
                        }
                        else
                            temp = tdCRZero;
                    }
                    else
                        temp = TypedData.Blank;
                }
                else
                    temp = TypedData.Blank;

                func.Value.Add(dt, temp);
            }
        }

        /// <summary>
        /// Works like wD_GAUGE, but both readings come from stored data: the last entry strictly
        /// before the context date and the first entry at or after it. Each is found by setting
        /// func.TDAKeys just before a Custom-range lookup. When the later entry is not at the
        /// context date, its value is replaced by one interpolated at the context date. The result
        /// is the scaled difference, earlier minus later, with the optional zero offset.
        /// </summary>
        private static void wD_IGAUGE(Function func)
        {
            func.funcState = Function.State.Evaluated;
            Dictionary<string, TypedData> DictList = func.Formula.Data;

            int[] AllowedTypes = new int[]{ (int)TypedData.DataType.Data,
                                                            (int)TypedData.DataType.LessThan,
                                                            (int)TypedData.DataType.GreaterThan,
                                                            (int)TypedData.DataType.NonDetect,
                                                            (int)TypedData.DataType.Time,
                                                            (int)TypedData.DataType.Date};

            foreach (DateTime dt in func.Formula.DomainDates)
            {
                TypedData temp;
                List<Parameter> par = func.Parameters;
                if (par.Count == 4)
                {
                    func.ParametersToList(dt);
                    dataFormula.Context c = func.Context[dt];

                    string curDT = c.DateTime.ToYYYYMMDDHHMM();
                    string LPstr = c.FacName.ToUpper() + "-" + c.LocName.ToUpper() + "-" + c.ParName.ToUpper() + "-";
                    // Descending order with Take(1) picks the latest key before the context date;
                    // the lookup that follows yields td.
                    func.TDAKeys = DictList.Keys.Where(x => x.Contains(LPstr)
                                                                                     && int.Parse(x.Substring(x.Length - 4, 4)) == 0
                                                                                     && long.Parse(x.Substring(x.Length - 12, 12))
                                                                                     < long.Parse(curDT)
                                                                                     && AllowedTypes.Contains((int)DictList[x].Type))
                                                                              .OrderByDescending(x => x.Substring(x.Length - 12, 12))
                                                                              .Take(1).ToList();
                    TypedData td = new TypedDataArray(dataData.Range.Custom, c, false, false, func).FirstOrDefault();

                    // The second selection uses >= and ascending order, so it picks the earliest
                    // key at or after the context date, including one exactly at it. It overwrites
                    // TDAKeys, and the lookup right after it yields td2.
                    func.TDAKeys = DictList.Keys.Where(x => x.Contains(LPstr)
                                                                                     && int.Parse(x.Substring(x.Length - 4, 4)) == 0
                                                                                     && long.Parse(x.Substring(x.Length - 12, 12))
                                                                                     >= long.Parse(curDT)
                                                                                     && AllowedTypes.Contains((int)DictList[x].Type))
                                                                              .OrderBy(x => x.Substring(x.Length - 12, 12))
                                                                              .Take(1).ToList();
                    TypedData td2 = new TypedDataArray(dataData.Range.Custom, c, false, false, func).FirstOrDefault();

                    TypedData td3 = par[3].Value(dt);
                    TypedData tdCRZero = TypedData.Blank;

                    if (c.AssociatedContext != null)
                    {
                        tdCRZero = c.AssociatedContext.DataSource.HasLP ?
                                        new TypedDataArray(dataData.Range.Exact, c.AssociatedContext, false, false, func).FirstOrDefault() :
                                        TypedData.Blank;

                        if (td3.IsNumeric() && !td.IsBlank() && !td2.IsBlank())
                        {
                            // Interpolate
                            TypedData td2null;
                            // Interpolate receives both source dates as Julian numbers, both
                            // values, and the context date; the result type combines the
                            // result-type flags of both readings. When the later reading already
                            // sits at the context date, it is used as it is.
                            if (c.DateTime != td2.Source.DateTime)
                                td2null = new TypedData(
                                    dataFormula.Interpolate(td.Source.DateTime.ToJulian(),
                                                                                   td2.Source.DateTime.ToJulian(),
                                                                                   td.Value,
                                                                                   td2.Value,
                                                                                   c.DateTime.ToJulian()),
                                    TypedDataEx.ToDataType(TypedDataEx.ToResultType(td.Type) |
                                                                                          TypedDataEx.ToResultType(td2.Type)));
                            else
                                td2null = td2;

                            // Example: earlier reading 100, value at the context date 90, no
                            // offset and multiplier 1 give (100 - 90) * 1 = 10. With an offset of
                            // 5 the first form gives (100 - (90 - 5)) * 1 = 15.
                            if (td3.Value >= 0)
                                temp = tdCRZero.IsNumeric() ? ((td - (td2null - tdCRZero)) * td3) :  // Normalize to zero offset
                                                                         ((td - td2null) * td3);
                            else
                                temp = tdCRZero.IsNumeric() ? (new TypedData(0.0) - ((td2null - tdCRZero - td) * td3)) :
                                                                         (new TypedData(0.0) - ((td2null - td) * td3));
                        }
                        else
                            temp = tdCRZero;
                    }
                    else
                        temp = TypedData.Blank;
                }
                else
                    temp = TypedData.Blank;

                func.Value.Add(dt, temp);
            }
        }

        /// <summary>
        /// Computes a meter's change over the day ending at the context date. The latest stored
        /// reading before the date and the earliest at or after it are fetched as in wD_IGAUGE.
        /// When the two ends do not already fall at the context date and the day before, they are
        /// interpolated there. The difference is then corrected for a counter rollover using the
        /// third parameter and scaled by the fourth when it is numeric.
        /// </summary>
        private static void wD_IMTR(Function func)
        {
            func.funcState = Function.State.Evaluated;
            Dictionary<string, TypedData> DictList = func.Formula.Data;

            int[] AllowedTypes = new int[]{ (int)TypedData.DataType.Data,
                                                            (int)TypedData.DataType.LessThan,
                                                            (int)TypedData.DataType.GreaterThan,
                                                            (int)TypedData.DataType.NonDetect,
                                                            (int)TypedData.DataType.Time,
                                                            (int)TypedData.DataType.Date};

            foreach (DateTime dt in func.Formula.DomainDates)
            {
                TypedData temp;
                List<Parameter> par = func.Parameters;
                if (par.Count == 4)
                {
                    func.ParametersToList(dt);
                    dataFormula.Context c = func.Context[dt];

                    string curDT = c.DateTime.ToYYYYMMDDHHMM();
                    string LPstr = c.FacName.ToUpper() + "-" + c.LocName.ToUpper() + "-" + c.ParName.ToUpper() + "-";
                    func.TDAKeys = DictList.Keys.Where(x => x.Contains(LPstr)
                                                                                     && int.Parse(x.Substring(x.Length - 4, 4)) == 0
                                                                                     && long.Parse(x.Substring(x.Length - 12, 12))
                                                                                     < long.Parse(curDT)
                                                                                     && AllowedTypes.Contains((int)DictList[x].Type))
                                                                              .OrderByDescending(x => x.Substring(x.Length - 12, 12))
                                                                              .Take(1).ToList();
                    TypedData td = new TypedDataArray(dataData.Range.Custom, c, false, false, func).FirstOrDefault();

                    func.TDAKeys = DictList.Keys.Where(x => x.Contains(LPstr)
                                                                                     && int.Parse(x.Substring(x.Length - 4, 4)) == 0
                                                                                     && long.Parse(x.Substring(x.Length - 12, 12))
                                                                                     >= long.Parse(curDT)
                                                                                     && AllowedTypes.Contains((int)DictList[x].Type))
                                                                              .OrderBy(x => x.Substring(x.Length - 12, 12))
                                                                              .Take(1).ToList();
                    TypedData td2 = new TypedDataArray(dataData.Range.Custom, c, false, false, func).FirstOrDefault();

                    TypedData td3 = par[3].Value(dt);
                    TypedData tdCRZero = TypedData.Blank;

                    // Interpolate
                    TypedData td2null;
                    if (c.DateTime != td2.Source.DateTime)
                    {
                        td2null = new TypedData(
                              dataFormula.Interpolate(td.Source.DateTime.ToJulian(),
                                                                            td2.Source.DateTime.ToJulian(),
                                                                            td.Value,
                                                                            td2.Value,
                                                                            c.DateTime.ToJulian()),
                                TypedDataEx.ToDataType(TypedDataEx.ToResultType(td.Type) |
                                                                              TypedDataEx.ToResultType(td2.Type)));
                        // The interpolated reading is dated at the context date, so the one-day
                        // check below compares against it.
                        td2null.Source.DateTime = c.DateTime;
                    }
                    else
                    {
                        td2null = td2;
                        td2null.Source.DateTime = td2.Source.DateTime;
                    }

                    // Unless the earlier reading lies exactly one day before the end reading, it
                    // is replaced by a value interpolated from the two fetched readings at the
                    // context date minus one day.
                    if (td.Source.DateTime != td2null.Source.DateTime.AddDays(-1))
                        td = new TypedData(
                              dataFormula.Interpolate(td.Source.DateTime.ToJulian(),
                                                                            td2.Source.DateTime.ToJulian(),
                                                                            td.Value,
                                                                            td2.Value,
                                                                            c.DateTime.AddDays(-1).ToJulian()),
                                TypedDataEx.ToDataType(TypedDataEx.ToResultType(td.Type) |
                                                                            TypedDataEx.ToResultType(td2.Type)));

                    // tDelta is the raw change from the start of the day to the end reading.
                    TypedData tDelta = td2null - td;

                    // Perform calculation                             
                    TypedData td4 = par[2].Value(dt);          // RDC
                    TypedData td5 = par[3].Value(dt);          // OOS

                    // Only a numeric change is corrected and scaled; any other result stores
                    // Blank.
                    if (tDelta.IsNumeric())
                    {
                        // Rollover with a positive RDC: a negative change means the counter
                        // wrapped, so RDC plus one is added. With RDC 9999999, start 9999990 and
                        // end 5, the change -9999985 becomes -9999985 + 9999999 + 1 = 15.
                        if (td4.IsNumeric() && td4.Value > 0)
                        {
                            if (tDelta.Value < 0)
                                tDelta = tDelta + td4 + 1;     // Add one for reset value, aka 9999999+1 = 0000000 
                        }
                        else if (td4.IsNumeric() && td4.Value < 0 && tDelta.Value > 0)
                        {
                            tDelta = new TypedData(0.0) - (tDelta + td4 - 1); // Add one for reset value, aka -(9999999-1) = -0000000
                        }
                        // With a negative RDC and a positive change, the sign is flipped after the
                        // correction: RDC -9999999 and change 9999985 give -(9999985 - 9999999 -
                        // 1) = 15. A numeric fourth parameter then multiplies the change;
                        // otherwise the change is returned unscaled.
                        temp = td5.IsNumeric() ? tDelta * td5 : tDelta;           //RDC && OOS
                    }
                    else
                        temp = TypedData.Blank;
                }
                else
                    temp = TypedData.Blank;
                func.Value.Add(dt, temp);
            }
        }
        /// <summary>
        /// Summarises the last N stored readings up to and including the context date. The fourth
        /// parameter gives N and the fifth selects the summary. A selector of 1 averages after
        /// setting the context up for loading with an associated flow context, 2 takes the
        /// geometric mean, and any other value averages. Exactly five parameters are required;
        /// otherwise the date gets Blank.
        /// </summary>
        private static void wD_LASTN(Function func)
        {
            func.funcState = Function.State.Evaluated;
            Dictionary<string, TypedData> DictList = func.Formula.Data;
            List<Parameter> par = func.Parameters;

            foreach (DateTime dt in func.Formula.DomainDates)
            {
                TypedData temp = TypedData.Blank;
                if (func.Parameters.Count == 5)
                {
                    dataFormula.Context c = func.Context[dt];
                    var LPstr = c.FacName.ToUpper() + "-" + c.LocName.ToUpper() + "-" + c.ParName.ToUpper() + "-";
                    string tStart = c.DateTime.ToYYYYMMDDHHMM();
                    int[] AllowedTypes = new int[]{ (int)TypedData.DataType.Data,
                                                                 (int)TypedData.DataType.LessThan,
                                                                 (int)TypedData.DataType.GreaterThan,
                                                                 (int)TypedData.DataType.NonDetect,
                                                                 (int)TypedData.DataType.Time,
                                                                 (int)TypedData.DataType.Date};

                    // Unlike the gauge functions, the comparison is <=, so a reading exactly at
                    // the context date is included. The descending sort with Take keeps the N
                    // latest keys, and a count of zero or less keeps none.
                    func.TDAKeys = DictList.Keys.Where(x => x.Contains(LPstr)
                                                                                     && int.Parse(x.Substring(x.Length - 4, 4)) == 0
                                                                                     && long.Parse(x.Substring(x.Length - 12, 12))
                                                                                     <= long.Parse(tStart) 
                                                                                     && AllowedTypes.Contains((int)DictList[x].Type))
                                                                              .OrderByDescending(x => x.Substring(x.Length - 12, 12))
                                                                              .Take(par[3].Value(dt).ToInt32()).ToList();
                    switch (par[4].Value(dt).ToInt32())
                    {
                        case 1:
                            c.Disposition = dataFormula.Context.DispositionType.Loading;
                            c.AssociatedContext = new dataFormula.Context();
                            // FlowParName supplies the flow parameter for the facility and
                            // location. When it is null or empty, the associated context keeps
                            // only that name and gets no facility, location or multiplier change.
                            c.AssociatedContext.ParName = dataFormula.FlowParName(c.FacName, c.LocName);

                            if (!string.IsNullOrEmpty(c.AssociatedContext.ParName))
                            {
                                c.AssociatedContext.FacName = c.FacName;
                                c.AssociatedContext.LocName = c.LocName;
                                double dMult;
                                // A multiplier listed in userVars.FlowParNames for that flow
                                // parameter is multiplied into the associated context's own
                                // multiplier; a name that is not listed leaves it unchanged.
                                if (userVars.FlowParNames.TryGetValue(c.AssociatedContext.ParName, out dMult))
                                    c.AssociatedContext.Multiplier *= dMult;
                            }

                            // The Disposition and AssociatedContext settings are placed on c
                            // before the array is built from c and func.
                            temp = new TypedDataArray(dataData.Range.Custom, c, true, true, func).Avg();
                            break;
                        case 2:
                            temp = new TypedDataArray(dataData.Range.Custom, c, true, true, func).GMean();
                            break;
                        default:
                            temp = new TypedDataArray(dataData.Range.Custom, c, true, true, func).Avg();
                            break;
                    }
                }
                else
                    temp = TypedData.Blank;

                func.Value.Add(dt, temp);
            }
        }
    }
}
