using System.Collections.Generic;
using System.Data;

namespace ZendeLia
{
  public partial class dataFormula : dataBaseClass
  {
    #region User Functions

    #region Chlorine Trains Specific

    #region Contact Time

    #region funcCT
    /// <summary>
    /// Returns a value from the Contact Time Tables and/or from linear regression.
    /// </summary>
    /// <param name="strParameters"> A string containing 4 parameters (temperature, pH, residual, CLM | 
    /// 5 parameters (temperature, pH, residual, CLM, quadrant) | 6 parameters (temperature, pH, residual, CLM, quadrant, mode)</param>
    /// <param name="Context">The context object to use</param>
    /// <returns>The contact time given the 5 parameters</returns>
    private static TypedData funcCT(string strParameters, Context Context)
    {
      List<string> oParameters = SplitParameters(strParameters);

      // Missing quadrant and mode both default to "0", so four or five parameters fall through to
      // the table lookup.
      if (oParameters.Count == 4)
        oParameters.Add("0");

      if (oParameters.Count == 5)
        oParameters.Add("0");

      if (oParameters.Count == 6)
      {
        // Mode 1 interpolates in the table, mode 2 uses the regression, and any other value uses
        // the plain table.
        switch (GetValue(oParameters[5], Context).ToInt32())
        {
          case 1: // interpolated
            return new TypedData(CT.FromTableInterpolated(GetValue(oParameters[0], Context).ToDouble(), GetValue(oParameters[1], Context).ToDouble(), GetValue(oParameters[2], Context).ToDouble(), GetValue(oParameters[3], Context).ToDouble(), GetValue(oParameters[4], Context).ToInt32()), TypedData.DataType.Data);
          case 2: // computed
            return new TypedData(CT.fromRegression(GetValue(oParameters[0], Context).ToDouble(), GetValue(oParameters[1], Context).ToDouble(), GetValue(oParameters[2], Context).ToDouble(), GetValue(oParameters[3], Context).ToDouble(), GetValue(oParameters[4], Context).ToInt32()), TypedData.DataType.Data);
          default: // table
            return new TypedData(CT.FromTable(GetValue(oParameters[0], Context).ToDouble(), GetValue(oParameters[1], Context).ToDouble(), GetValue(oParameters[2], Context).ToDouble(), GetValue(oParameters[3], Context).ToDouble(), GetValue(oParameters[4], Context).ToInt32()), TypedData.DataType.Data);
        }
      }

      // Any count other than four to six parameters gives a blank result.
      return TypedData.Blank;
    }
    #endregion

    #region funcCTI
    /// <summary>
    /// Returns a value from the Contact Time Tables interpolating if needed.
    /// </summary>
    /// <param name="strParameters">A string containing 4 parameters (temperature, pH, residual, CLM | 
    /// 5 parameters (temperature, pH, residual, CLM, quadrant)</param>
    /// <param name="Context">The context object to use</param>
    /// <returns>The contact time given the 5 parameters</returns>
    private static TypedData funcCTI(string strParameters, Context Context)
    {
      List<string> oParameters = SplitParameters(strParameters);

      // A missing quadrant defaults to "0".
      if (oParameters.Count == 4)
        oParameters.Add("0");

      if (oParameters.Count == 5)
        return new TypedData(CT.FromTableInterpolated(GetValue(oParameters[0], Context).ToDouble(), GetValue(oParameters[1], Context).ToDouble(), GetValue(oParameters[2], Context).ToDouble(), GetValue(oParameters[3], Context).ToDouble(), GetValue(oParameters[4], Context).ToInt32()), TypedData.DataType.Data);

      return TypedData.Blank;
    }
    #endregion

    #region funcCTR
    /// <summary>
    /// Returns a value from the Contact Time linear regression model.
    /// </summary>
    /// <param name="strParameters">A string containing 4 parameters (temperature, pH, residual, CLM | 
    /// 5 parameters (temperature, pH, residual, CLM, quadrant)</param>
    /// <param name="Context">The context object to use</param>
    /// <returns>The computed contact time given the 5 parameters</returns>
    private static TypedData funcCTR(string strParameters, Context Context)
    {
      List<string> oParameters = SplitParameters(strParameters);

      // A missing quadrant defaults to "0".
      if (oParameters.Count == 4)
        oParameters.Add("0");

      if (oParameters.Count == 5)
        return new TypedData(CT.fromRegression(GetValue(oParameters[0], Context).ToDouble(), GetValue(oParameters[1], Context).ToDouble(), GetValue(oParameters[2], Context).ToDouble(), GetValue(oParameters[3], Context).ToDouble(), GetValue(oParameters[4], Context).ToInt32()), TypedData.DataType.Data);

      return TypedData.Blank;
    }
        #endregion

        #endregion

        #endregion
        #region Miscellaneous

        #region funcCVT
        /// <summary>
        /// Converts a value units
        /// </summary>
        /// <param name="strParameters">A string containing the value or parameter to convert and the conversion type
        /// type "from:to" (ex GPM:MGD) or value, ratio, fraction, percent, pH, temperature, time (ex 17.5hh:mm)</param>
        /// <param name="Context">The context object to use</param>
        /// <returns>The converted value, if possible</returns>
        private static TypedData funcCVT(string strParameters, Context Context)
    {
          List<string> oParameters = SplitParameters(strParameters);

          // A single parameter gets a placeholder value "0" so older conversion formulas without a
          // second parameter still work.
          if (oParameters.Count == 1) // this allows older converts without the second parameter to still work
            oParameters.Add("0");

          if (oParameters.Count == 2)
          {
            TypedData oN = GetValue(oParameters[1], Context);

            // A time value is retyped as plain data so values derived from times, such as
            // averages, still convert.
            if (oN.Type == TypedData.DataType.Time)
              oN = new TypedData(oN.Value, TypedData.DataType.Data); // if the data is converted for some reason (say an average) it needs to be converted to a data type

            // A non-numeric value defaults to 1, so the unit prefix alone supplies the amount,
            // e.g. cvt(34.7GPH:MGD).
            double dN = oN.IsNumeric() ? oN.ToDouble() : 1; // got to do this so you can do something like cvt(34.7GPH:MGD)

            string[] strString = oParameters[0].Split(':');

            if (strString.Length == 2)
            {
              double dOut = dN;
              int iF = StandardUnits(strString[0], ref dOut); // iF is the "from" type and dOut is the "from" value.

              if (iF == dataConversion.StandardUnit_None)
                return TypedData.Blank;

              // Fraction and HHMM sources with a non-numeric value are re-read starting from 0, so
              // the amount comes only from the unit text.
              if ((iF == dataConversion.StandardUnit_Temperature || (iF == dataConversion.StandardUnit_Time && strString[0].Equals("HHMM"))) && !oN.IsNumeric())
              {
                dOut = 0;
                iF = StandardUnits(strString[0], ref dOut);
              }

              if (iF == dataConversion.StandardUnit_Temperature)
              {
                // The ":" prefix on the target unit marks it as a special format for the second
                // StandardUnits call.
                strString[1] = ":" + strString[1];
                dN = dOut;
              }
              else if (iF == dataConversion.StandardUnit_Time && (strString[1].Equals("HHMM") || strString[1].Equals("HH.MM")))
              {
                strString[1] = ":" + strString[1];

                // The value is scaled here only when the source is not itself a clock format,
                // because clock formats already carry the amount.
                if (!strString[0].Equals("HHMM") && !strString[0].Equals("HH.MM"))
                  dOut *= dN;
              }
              else if (iF == dataConversion.StandardUnit_Time && (strString[0].Equals("HHMM") || strString[0].Equals("HH.MM")))
              {
                dOut = dN;
              }
              else if (oN != 0)
              {
                dOut *= dN;
              }

              int iF2 = StandardUnits(strString[1], ref dN);

              if (iF2 != dataConversion.StandardUnit_None)
              {
                if (iF2 == iF)
                {
                  // For fractions and clock formats the second StandardUnits call leaves the
                  // result in dN, which is returned directly.
                  if (iF == dataConversion.StandardUnit_Temperature || (iF == dataConversion.StandardUnit_Time && (strString[1].Equals(":HHMM") || strString[1].Equals(":HH.MM"))))
                    return new TypedData(dN, TypedData.DataType.Data);

                  // Worked example: same-type units divide the source factor by the target factor,
                  // so a source factor of 2 against a target of 4 gives 0.5.
                  return new TypedData(dOut / dN, oN.Type);
                }
                else if (iF == dataConversion.StandardUnit_Volumetric && iF2 == dataConversion.StandardUnit_Weight) return new TypedData(dOut / dN * LB_GAL, oN.Type);
                else if (iF == dataConversion.StandardUnit_Weight && iF2 == dataConversion.StandardUnit_Volumetric) return new TypedData(dOut / dN / LB_GAL, oN.Type);
                else if (iF == dataConversion.StandardUnit_Plain) return new TypedData(dOut, oN.Type); // no conversion needed for flow type...
                else if (iF2 == dataConversion.StandardUnit_Plain) return new TypedData(1 / dN, oN.Type); // no conversion for going to flow type...
              }
            }
          }

          return TypedData.Blank;
        }
        #endregion

        #endregion

        #region Surface Loading Specific

        #region funcCYL
        /// <summary>
        /// Computes the cylinderical coefficient.
        /// </summary>
        /// <param name="strParameters">A string containing 2 parameters, both of which can parameters: depth and radius.</param>
        /// <param name="Context">The context object to use</param>
        /// <returns>The cylinderical coefficient</returns>
        private static TypedData funcCYL(string strParameters, Context Context)
    {
      List<string> oParameters = SplitParameters(strParameters);

      if (oParameters.Count == 2)
      {
        double dH = GetValue(oParameters[0], Context).ToDouble(), dR = GetValue(oParameters[1], Context).ToDouble();

        if (dH == TypedData.Blank.Value)
          dH = 0;

        // A blank or zero radius becomes 1 so the division cannot fail; depths outside 0 to 2r
        // then give a blank result.
        if (dR == TypedData.Blank.Value || dR == 0)
          dR = 1;

        // The depth is mapped to the cosine of the half angle, 1 − 2h/r, so the result is the
        // filled fraction of a horizontal cylinder; e.g. h = r / 2 gives 0 and a fraction of 0.5.
        dH = 1 - dH / dR * 2;

        return dH >= -1 && dH <= 1 ? new TypedData((System.Math.Acos(dH) - dH * System.Math.Sqrt(1.0 - dH * dH)) / PI, TypedData.DataType.Data) :
                                     TypedData.Blank;
      }

      return TypedData.Blank;
    }
    #endregion

    #endregion

    #region Optimization Specific

    #region funcD_AVG
    /// <summary>
    /// Computes the average of parameter values of a parameter once value per set location within a date/time range. Also works with Facility and Summary parameters.
    /// </summary>
    /// <param name="strParameters">A string containing 4 parameters: LP name, value matching mode, date/time, and DDHH offset</param>
    /// <param name="Context">The context object to use</param>
    /// <returns>The average of the parameters</returns>
    private static TypedData funcD_AVG(string strParameters, Context Context)
    {
      List<string> oParameters = SplitParameters(strParameters);

	  // With three parameters the matching mode is missing, so null is inserted at index 1 to keep
	  // LP name, mode, date and offset in position.
	  if (oParameters.Count == 3) oParameters.Insert(1, null);

      if (oParameters.Count == 4)
        return new TypedDataArray(dataData.Range.Unknown, SplitLPIntoContext(oParameters[0], oParameters[1], DateRangeIntoContext(oParameters[2], oParameters[3], Context)), true, true).Avg();

      return TypedData.Blank;
    }
    #endregion

    #region funcD_COMP
    /// <summary>
    /// Computes the difference between two date/times for a location parameter.
    /// </summary>
    /// <param name="strParameters">A string containing 3 parameters: LP and two data/time values</param>
    /// <param name="Context">The context object to use</param>
    /// <returns>The difference</returns>
    private static TypedData funcD_COMP(string strParameters, Context Context)
    {
      List<string> oParameters = SplitParameters(strParameters);

	  if (oParameters.Count == 2) oParameters.Add(null);

      if (oParameters.Count == 3)
      {
        Context oContext = SplitLPIntoContext(oParameters[0], null, DateIntoContext(null, oParameters[1], Context));

        TypedData oA = new TypedDataArray(dataData.Range.Exact, oContext, true, true).FirstOrDefault();

        // The same location context is reused and only its date is changed, so both readings come
        // from the same parameter.
        oContext.DateTime = DateIntoContext(null, oParameters[2], Context).DateTime;

        TypedData oB = new TypedDataArray(dataData.Range.Exact, oContext, true, true).FirstOrDefault();

        // The result is the reading at the first date minus the reading at the second; with a
        // missing second date the second reading is taken at the default date.
        return oA - oB;
      }

      return TypedData.Blank;
    }
    #endregion

    #region funcD_COUNT
    /// <summary>
    /// Counts the numeric parameter values of a parameter once value per set location within a date/time range. Also works with Facility and Summary parameters.
    /// </summary>
    /// <param name="strParameters">A string containing 4 parameters: LP name, value matching mode, date/time, and DDHH offset</param>
    /// <param name="Context">The context object to use</param>
    /// <returns>The count of numeric parameter values</returns>
    private static TypedData funcD_COUNT(string strParameters, Context Context)
    {
      List<string> oParameters = SplitParameters(strParameters);

	  if (oParameters.Count == 3) oParameters.Insert(1, null);

      if (oParameters.Count == 4)
        return new TypedDataArray(dataData.Range.Unknown, SplitLPIntoContext(oParameters[0], oParameters[1], DateRangeIntoContext(oParameters[2], oParameters[3], Context)), true, true).CountNumeric();

      return TypedData.Blank;
    }
    #endregion

    #region funcD_FLOW
    /// <summary>
    /// Computes the flow
    /// </summary>
    /// <param name="strParameters">A string containing 4 parameters: LP, 2 date parameters and the units</param>
    /// <param name="Context">The context object to use</param>
    /// <returns>The flow</returns>
    private static TypedData funcD_FLOW(string strParameters, Context Context)
    {
      List<string> oParameters = SplitParameters(strParameters);

	  if (oParameters.Count == 3) oParameters.Add(null);

      if (oParameters.Count == 4)
      {
        Context oContext = SplitLPIntoContext(oParameters[0], null, DateIntoContext(oParameters[1], oParameters[2], Context));

        double dMulti = 1.0;

        switch (GetValue(oParameters[3], oContext).ToInt32())
        {
          case 1: // Million gallons to gallons
            dMulti *= 1E06;
            break;
          case 2: // Gallons to liters
            dMulti *= D378;
            break;
          case 3: // Million gallons to liters
            dMulti *= 3.7853E06;
            break;
        }

        string strFacDir = null;
        DataTable oDT = null;

        using (Sql oSql = new Sql())
        {
          if (oSql != null && oSql.ConnectionOpen)
          {
            strFacDir = dataFacility.FacilityDir(oContext.FacName, oSql);

            // Only the first five AccFlow columns of the one process row are read; if the location
            // is not a process (row count not exactly one), the section lookup below is used
            // instead.
            oDT = oSql.ReadDataTable("SELECT AccFlow1, AccFlow2, AccFlow3, AccFlow4, AccFlow5 FROM \"" + strFacDir + "_Process\" WHERE ProcessName = '" + oContext.LocName.SqlSafe() + "'");
          }
        }

        if (oDT != null && oDT.Rows.Count == 1)
        {
          TypedDataArray oTD = new TypedDataArray(oContext);

          for (int x = 1; x <= 5; x++)
          {
            // Each AccFlow column holds a location reference whose non-None value also decides the
            // sign: Add sums the referenced flow, any other non-None type subtracts it.
            ProcessDefs.AccFlowType oAF = (ProcessDefs.AccFlowType)(short)oDT.Rows[0]["AccFlow" + x];

            if (oAF != ProcessDefs.AccFlowType.None)
            {
              // The column value is spliced into the LP expression after "?", so the stored short
              // is passed as the location of the flow to read at this context's date.
              TypedData oTD2 = GetValue("LP(?" + oDT.Rows[0]["AccFlow" + x] + ",!)", oContext);

              oTD.Add(oAF == ProcessDefs.AccFlowType.Add ? oTD2 : -oTD2);
            }
          }

          // The signed flows are summed first and only then scaled, so the unit multiplier is
          // applied once to the net flow.
          return oTD.Sum() * dMulti;
        }
        else
        {
          oDT = null;

          using (Sql oSql = new Sql())
          {
            if (oSql != null && oSql.ConnectionOpen)
            {
              oDT = oSql.ReadDataTable("SELECT Summary, FlowPercent, CAST(SectionType AS INTEGER) AS SectionType FROM \"" + strFacDir + "_Section\" WHERE SectionName = '" + oContext.LocName.SqlSafe() + "'");

              if (oDT != null && oDT.Rows.Count == 1)
              {
                oDT.Columns.Add("InService", typeof(bool));
                oDT.Rows[0]["InService"] = InServiceSection(oContext, oSql);
              }
            }
          }

          // A section that is a summary or out of service falls through to the location's own flow
          // value, skipping the percent split.
          if (oDT != null && oDT.Rows.Count == 1 && !(bool)oDT.Rows[0]["Summary"] && (bool)oDT.Rows[0]["InService"])
          {
            string strProc = null;

            using (Sql oSql = new Sql())
            {
              if (oSql != null && oSql.ConnectionOpen)
                strProc = oSql.ReadString("SELECT ProcessName FROM \"" + strFacDir + "_Section\" WHERE SectionName = '" + oContext.LocName.SqlSafe() + "'");
            }

            // FlowPercent must be a real double and not the blank marker; otherwise the section's
            // own value is used at the end of this block.
            if (oDT.Rows[0]["FlowPercent"] is double && (double)oDT.Rows[0]["FlowPercent"] != TypedData.Blank.Value)
            {
              TypedData oTD = string.IsNullOrEmpty(strProc) ? TypedData.Blank : GetValue("LP(" + strProc + ",!)", oContext);

              if (oTD.IsNumeric())
              {
              	// dT accumulates the percent of sibling sections that are out of service, so their
              	// share is redistributed over the remaining sections.
              	TypedData dT = new TypedData(0);
                DataTable oDT2 = null;

                using (Sql oSql = new Sql())
                {
                  // Siblings are limited to the same process, the same section type and
                  // non-summary rows, so the redistribution stays within comparable sections.
                  if (oSql != null && oSql.ConnectionOpen)
                    oDT2 = oSql.ReadDataTable("SELECT SectionName, FlowPercent FROM \"" + strFacDir + "_Section\" WHERE ProcessName = '" + strProc.SqlSafe() + "' AND SectionType = " + oDT.Rows[0]["SectionType"] + " AND Summary = 0");

                  if (oDT2 != null)
                  {
                    oDT2.Columns.Add("InService", typeof(bool));

                    foreach (DataRow Row in oDT2.Rows)
                      Row["InService"] = InServiceSection(new Context(oContext) { LocName = Row["SectionName"] as string }, oSql);
                  }
                }

                Context oInner = new Context(oContext);

              	if (oDT2 != null)
              	{
              		foreach (DataRow Row in oDT2.Rows)
              		{
              			oInner.LocName = Row["SectionName"] as string;
              			
              			// Only out-of-service siblings with a valid percent count toward dT;
              			// in-service siblings, including this one, keep their share.
              			if (Row["FlowPercent"] is double && (double)(Row["FlowPercent"]) != TypedData.Blank.Value && !(bool)Row["InService"])
              				dT += (double)(Row["FlowPercent"]);
              		}
              	}

                // Worked example: process flow 10, this section 25 percent and an out-of-service
                // sibling at 20 percent gives 10 × 25 / (100 − 20) = 3.125 before the unit
                // multiplier.
                return oTD * (double)(oDT.Rows[0]["FlowPercent"]) / (new TypedData(100) - dT) * dMulti;
              }
            }

            // A numeric percent without a numeric process flow, or no process name, falls back to
            // the location's own value.
            return GetValue("LP(~,!)", oContext) * dMulti;
          }

          return GetValue("LP(~,!)", oContext) * dMulti;
        }
      }

      return TypedData.Blank;
    }
    #endregion

    #region funcD_FWA

    /// <summary>
    /// Computes the weighted average of parameter values of a parameter once value per set location within a date/time range. Also works with Facility and Summary parameters.
    /// </summary>
    /// <param name="strParameters">A string containing 4 parameters: LP name, value matching mode, date/time, and DDHH offset</param>
    /// <param name="Context">The context object to use</param>
    /// <returns>The flow weighted average of the parameters</returns>
    private static TypedData funcD_FWA(string strParameters, Context Context)
    {
      List<string> oParameters = SplitParameters(strParameters);

	  if (oParameters.Count == 3) oParameters.Insert(1, null);

      if (oParameters.Count == 4)
      {
        Context oContext = SplitLPIntoContext(oParameters[0], oParameters[1], DateRangeIntoContext(oParameters[2], oParameters[3], Context));

        // Flow weighting is set up only when the context is not already a loading one and the
        // parameter name has no "~L", so it is not applied twice.
        if (oContext.Disposition != Context.DispositionType.Loading && !oContext.ParName.Contains("~L"))
        {
					oContext.DataAvgType = dataFormula.Context.AvgType.FlowWeightedAvg;
          oContext.Disposition = Context.DispositionType.Loading;

          ContextApplyFwa(oContext);
        }

        // Here the array is built with false as its third argument, unlike the plain average,
        // because the weighting set on the context is relied on.
        return new TypedDataArray(dataData.Range.Unknown, oContext, false, true).Avg();
      }


      return TypedData.Blank;
    }
    #endregion

    #region funcD_GAUGE
    /// <summary>
    /// Computes the change between the gauge reading at a date/time and the previous reading, scaled by a factor.
    /// </summary>
    /// <param name="strParameters">A string containing 4 parameters: LP name, value matching mode, date/time, and factor</param>
    /// <param name="Context">The context object to use</param>
    /// <returns>The scaled change of the gauge readings</returns>
    private static TypedData funcD_GAUGE(string strParameters, Context Context)
    {
      List<string> oParameters = SplitParameters(strParameters);

		  if (oParameters.Count == 3) oParameters.Insert(1, null);

      if (oParameters.Count == 4)
      {
        Context oContext = SplitLPIntoContext(oParameters[0], oParameters[1], DateIntoContext(null, oParameters[2], Context));

        TypedData oTD = new TypedDataArray(dataData.Range.Exact, oContext, false, false).FirstOrDefault();

        // Only the reading strictly before the date, stored on a whole hour (last four characters
        // 0000) and of the listed types, is taken as the previous gauge value.
        oContext.SqlString = "SELECT TOP 1 Value, Type, DateTime FROM \"{0}Data\" WHERE LocName = '" + oContext.LocName.SqlSafe() + "' AND ParName = '" + oContext.ParName.SqlSafe() + "' AND Type IN (0,2,4,5,6,8) AND RIGHT(DateTime,4) = '0000' AND DateTime < '" + oContext.DateTime.ToYYYYMMDDHHMM() + "' ORDER BY DateTime DESC";

        TypedData oTD2 = new TypedDataArray(dataData.Range.Custom, oContext, false, false).FirstOrDefault();

        TypedData oNum = GetValue(oParameters[3], oContext);

        // The associated location parameter is subtracted from the result only when the data
        // source has one and it is numeric.
        TypedData oLP = oContext.AssociatedContext.DataSource.HasLP ? new TypedDataArray(dataData.Range.Exact, oContext.AssociatedContext, false, false).FirstOrDefault() : TypedData.Blank;

        if (oNum.IsNumeric() && !oTD2.IsBlank() && !oTD.IsBlank())
          if (oNum.Value >= 0)
            return oLP.IsNumeric() ? ( ( oTD2 - oTD ) * oNum ) - oLP : ( oTD2 - oTD ) * oNum;
          else
            return oLP.IsNumeric() ? new TypedData(0.0) - ( ( oTD - oTD2 ) * oNum ) - oLP : new TypedData(0.0) - ( ( oTD - oTD2 ) * oNum );

        return oLP;
      }

      return TypedData.Blank;
    }
    #endregion

    #region funcD_GMEAN
    /// <summary>
    /// Computes the geometric mean of parameter values of a parameter once value per set location within a date/time range. Also works with Facility and Summary parameters.
    /// </summary>
    /// <param name="strParameters">A string containing 4 parameters: LP name, value matching mode, date/time, and DDHH offset</param>
    /// <param name="Context">The context object to use</param>
    /// <returns>The geometric mean of the parameters</returns>
    private static TypedData funcD_GMEAN(string strParameters, Context Context)
    {
      List<string> oParameters = SplitParameters(strParameters);

	  if (oParameters.Count == 3) oParameters.Insert(1, null);

      if (oParameters.Count == 4)
        return new TypedDataArray(dataData.Range.Unknown, SplitLPIntoContext(oParameters[0], oParameters[1], DateRangeIntoContext(oParameters[2], oParameters[3], Context)), true, true).GMean();
    
      return TypedData.Blank;
    }
    #endregion

    #region funcD_IGAUGE
    /// <summary>
    /// Computes the change between the gauge reading interpolated at a date/time and the previous reading, scaled by a factor.
    /// </summary>
    /// <param name="strParameters">A string containing 4 parameters: LP name, value matching mode, date/time, and factor</param>
    /// <param name="Context">The context object to use</param>
    /// <returns>The scaled change of the gauge readings</returns>
    private static TypedData funcD_IGAUGE(string strParameters, Context Context)
    {
      List<string> oParameters = SplitParameters(strParameters);

	  if (oParameters.Count == 3) oParameters.Insert(1, null);

      if (oParameters.Count == 4)
      {
        Context oContext = SplitLPIntoContext(oParameters[0], oParameters[1], DateIntoContext(null, oParameters[2], Context));

        oContext.SqlString = "SELECT TOP 1 Value, Type, DateTime FROM \"{0}Data\" WHERE LocName = '" + oContext.LocName.SqlSafe() + "' AND ParName = '" + oContext.ParName.SqlSafe() + "' AND Type IN (0,2,4,5,6,8) AND RIGHT(DateTime,4) = '0000' AND DateTime >= '" + oContext.DateTime.ToYYYYMMDDHHMM() + "' ORDER BY DateTime";

        TypedData oTD = new TypedDataArray(dataData.Range.Custom, oContext, false, false).FirstOrDefault();

        oContext.SqlString = "SELECT TOP 1 Value, Type, DateTime FROM \"{0}Data\" WHERE LocName = '" + oContext.LocName.SqlSafe() + "' AND ParName = '" + oContext.ParName.SqlSafe() + "' AND Type IN (0,2,4,5,6,8) AND RIGHT(DateTime,4) = '0000' AND DateTime < '" + oContext.DateTime.ToYYYYMMDDHHMM() + "' ORDER BY DateTime DESC";

        TypedData oTD2 = new TypedDataArray(dataData.Range.Custom, oContext, false, false).FirstOrDefault();

        TypedData oNum = GetValue(oParameters[3], oContext);

        TypedData oLP = oContext.AssociatedContext.DataSource.HasLP ? new TypedDataArray(dataData.Range.Exact, oContext.AssociatedContext, false, false).FirstOrDefault() : TypedData.Blank;

        if (oNum.IsNumeric() && !oTD2.IsBlank() && !oTD.IsBlank())
        {
          TypedData oTD3;

          // Interpolation happens only when the first reading at or after the time does not fall
          // exactly on it; an exact hit is used as is.
          if (oContext.DateTime != oTD.Source.DateTime)
            oTD3 = new TypedData(Interpolate(oTD2.Source.DateTime.ToJulian(), oTD.Source.DateTime.ToJulian(), oTD2.Value, oTD.Value, oContext.DateTime.ToJulian()), TypedDataEx.ToDataType(TypedDataEx.ToResultType(oTD2.Type) | TypedDataEx.ToResultType(oTD.Type)));
          else
            oTD3 = oTD;

          // A non-negative factor scales previous minus current; a negative factor negates the
          // reversed difference, so the sign of the factor flips the direction of the result.
          if (oNum.Value >= 0)
            return oLP.IsNumeric() ? ( ( oTD2 - oTD3 ) * oNum ) - oLP : ( oTD2 - oTD3 ) * oNum;
          else
            return oLP.IsNumeric() ? new TypedData(0.0) - ( ( oTD3 - oTD2 ) * oNum ) - oLP : new TypedData(0.0) - ( ( oTD3 - oTD2 ) * oNum );
        }

              // With a blank reading or a non-numeric factor the associated value, possibly blank,
              // is returned in place of a difference.
              return oLP;
      }

      return TypedData.Blank;
    }
    #endregion

    #region funcD_IMTR
    /// <summary>
    /// Computes the meter usage over the day ending at a date/time, interpolating the readings and handling meter rollover.
    /// </summary>
    /// <param name="strParameters">A string containing 4 parameters: LP name, date/time, rollover value, multiplier</param>
    /// <param name="Context">The context object to use</param>
    /// <returns>The meter usage</returns>
    private static TypedData funcD_IMTR(string strParameters, Context Context)
    {
      List<string> oParameters = SplitParameters(strParameters);

      if (oParameters.Count == 4)
      {
        Context oContext = SplitLPIntoContext(oParameters[0], null, DateIntoContext(null, oParameters[1], Context));

        oContext.SqlString = "SELECT TOP 1 Value, Type, DateTime FROM \"{0}Data\" WHERE LocName = '" + oContext.LocName.SqlSafe() + "' AND ParName = '" + oContext.ParName.SqlSafe() + "' AND Type IN (0,2,4,5,6,8) AND RIGHT(DateTime,4) = '0000' AND DateTime >= '" + oContext.DateTime.ToYYYYMMDDHHMM() + "' ORDER BY DateTime";

        TypedData oTD1 = new TypedDataArray(dataData.Range.Custom, oContext, false, false).FirstOrDefault();

        oContext.SqlString = "SELECT TOP 1 Value, Type, DateTime FROM \"{0}Data\" WHERE LocName = '" + oContext.LocName.SqlSafe() + "' AND ParName = '" + oContext.ParName.SqlSafe() + "' AND Type IN (0,2,4,5,6,8) AND RIGHT(DateTime,4) = '0000' AND DateTime < '" + oContext.DateTime.ToYYYYMMDDHHMM() + "' ORDER BY DateTime DESC";

        TypedData oTD2 = new TypedDataArray(dataData.Range.Custom, oContext, false, false).FirstOrDefault();


        TypedData oTD3;

        // When no stored reading sits exactly at the requested time, the end value is interpolated
        // between the readings either side; its date is forced to the requested time so the
        // one-day check below compares against it.
        if (oContext.DateTime != oTD1.Source.DateTime)
        {
          oTD3 = new TypedData(Interpolate(oTD2.Source.DateTime.ToJulian(), oTD1.Source.DateTime.ToJulian(), oTD2.Value, oTD1.Value, oContext.DateTime.ToJulian()), TypedDataEx.ToDataType(TypedDataEx.ToResultType(oTD2.Type) | TypedDataEx.ToResultType(oTD1.Type)));
          oTD3.Source.DateTime = oContext.DateTime;
        }
        else
        {
          oTD3 = oTD1;
          oTD3.Source.DateTime = oTD1.Source.DateTime;
        }

        // The start value must be exactly one day before the end; if the earlier stored reading is
        // not, it is interpolated to that moment from the same two readings.
        if (oTD2.Source.DateTime != oTD3.Source.DateTime.AddDays(-1))
          oTD2 = new TypedData(Interpolate(oTD2.Source.DateTime.ToJulian(), oTD1.Source.DateTime.ToJulian(), oTD2.Value, oTD1.Value, oContext.DateTime.AddDays(-1).ToJulian()), TypedDataEx.ToDataType(TypedDataEx.ToResultType(oTD2.Type) | TypedDataEx.ToResultType(oTD1.Type)));

        TypedData oRes = oTD3 - oTD2;


        TypedData oTD4 = GetValue(oParameters[2], oContext);
        TypedData oTD5 = GetValue(oParameters[3], oContext);

        if (oRes.IsNumeric())
        {
          // A positive rollover value treats a negative difference as a wrap: e.g. rollover 9999,
          // previous 9990, current 5 gives −9985 + 9999 + 1 = 15.
          if (oTD4.IsNumeric() && oTD4.Value > 0)
          {
            if (oRes.Value < 0) oRes = oRes + oTD4 + 1;
          }
          else if (oTD4.IsNumeric() && oTD4.Value < 0 && oRes.Value > 0)
          {
            oRes = new TypedData(0.0) - (oRes + oTD4 - 1);
          }

          // The multiplier is applied only when numeric; otherwise the raw usage is returned.
          return oTD5.IsNumeric() ? oRes * oTD5 : oRes;
        }
      }

      return TypedData.Blank;
    }
    #endregion

    #region funcD_INTER
    /// <summary>
    /// Interpolates a parameter value at a date/time between the surrounding readings.
    /// </summary>
    /// <param name="strParameters">A string containing 2 parameters: LP name and date/time</param>
    /// <param name="Context">The context object to use</param>
    /// <returns>The interpolated value</returns>
    private static TypedData funcD_INTER(string strParameters, Context Context)
    {
      List<string> oParameters = SplitParameters(strParameters);

      if (oParameters.Count == 2)
      {
        Context oContext = SplitLPIntoContext(oParameters[0], null, DateIntoContext(null, oParameters[1], Context));

        oContext.SqlString = "SELECT TOP 1 Value, Type, DateTime FROM \"{0}Data\" WHERE LocName = '" + oContext.LocName.SqlSafe() + "' AND ParName = '" + oContext.ParName.SqlSafe() + "' AND Type IN (0,2,4,5,6,8) AND RIGHT(DateTime,4) = '0000' AND DateTime >= '" + oContext.DateTime.ToYYYYMMDDHHMM() + "' ORDER BY DateTime";

        TypedData oTD = new TypedDataArray(dataData.Range.Custom, oContext, false, false).FirstOrDefault();
        
        // A reading stored exactly at the requested time is returned without interpolation;
        // otherwise the reading before it is fetched as the other end.
        if (oContext.DateTime != oTD.Source.DateTime)
        {
          oContext.SqlString = "SELECT TOP 1 Value, Type, DateTime FROM \"{0}Data\" WHERE LocName = '" + oContext.LocName.SqlSafe() + "' AND ParName = '" + oContext.ParName.SqlSafe() + "' AND Type IN (0,2,4,5,6,8) AND RIGHT(DateTime,4) = '0000' AND DateTime < '" + oContext.DateTime.ToYYYYMMDDHHMM() + "' ORDER BY DateTime DESC";

          TypedData oTD2 = new TypedDataArray(dataData.Range.Custom, oContext, false, false).FirstOrDefault();

          return new TypedData(Interpolate(oTD2.Source.DateTime.ToJulian(), oTD.Source.DateTime.ToJulian(), oTD2.Value, oTD.Value, oContext.DateTime.ToJulian()), TypedDataEx.ToDataType(TypedDataEx.ToResultType(oTD2.Type) | TypedDataEx.ToResultType(oTD.Type)));
        }

        else
          return oTD;
      }

      return TypedData.Blank;
    }
    #endregion

    #region funcD_LAST
    /// <summary>
    /// Gets a "LAST" value from a metering station of parameters or the age of a giving state.
    /// </summary>
    /// <param name="strParameters">A string containing 3 parameters: LP name, age/value mode, and date offset.</param>
    /// <param name="Context">The context object to use</param>
    /// <returns>The last value or age of a state.</returns>
    private static TypedData funcD_LAST(string strParameters, Context Context)
    {
      List<string> oParameters = SplitParameters(strParameters);

      if (oParameters.Count == 3)
      {
        bool bAge = false;

        int iA = 0, iB = 0;

        // The mode value packs two numbers in base 256: one picks age or value mode, the other is
        // passed as the date offset.
        SplitInt32(GetValue(oParameters[1], Context).ToInt32(), 256, ref iA, ref iB);

        if (iA == (int)LastMode.Age)
          bAge = true;

        Context oContext = SplitLPIntoContext(oParameters[0], null, DateIntoContext(iB.ToString(), oParameters[2], Context));

        oContext.SqlString = "SELECT TOP 1 Value, Type, DateTime FROM \"{0}Data\" WHERE LocName = '" + oContext.LocName.SqlSafe() + "' AND ParName = '" + oContext.ParName.SqlSafe() + "' AND Type IN (0,2,4,5,6,8) AND RIGHT(DateTime,4) = '0000' AND DateTime <= '" + oContext.DateTime.ToYYYYMMDDHHMM() + "' ORDER BY DateTime DESC";

        TypedData oTD = new TypedDataArray(dataData.Range.Custom, oContext, false, false).FirstOrDefault();

        if (bAge)
          return !oTD.IsBlank() && oTD.Source.HasDateTime ? new TypedData((double)(oContext.DateTime - oTD.Source.DateTime).Days) : TypedData.Blank;
        else
          return oTD;
      }

      return TypedData.Blank;
    }
    #endregion

    #region funcD_LASTN
    /// <summary>
    /// Computes the average of the last N values of a parameter up to a date/time.
    /// </summary>
    /// <param name="strParameters">A string containing 5 parameters: LP name, date/time offset, DDHH, # of cycles, averaging mode (flow weighted or geometric mean).</param>
    /// <param name="Context">The context object to use</param>
    /// <returns>The average "last N" parameter values</returns>
    private static TypedData funcD_LASTN(string strParameters, Context Context)
    {
      List<string> oParameters = SplitParameters(strParameters);

	  if (oParameters.Count == 4) oParameters.Add(null);

      if (oParameters.Count == 5)
      {
        Context oContext = SplitLPIntoContext(oParameters[0], null, DateIntoContext(oParameters[1], oParameters[2], Context));

        // N is spliced into TOP, and readings are ordered newest first, so the statistic uses the
        // N most recent whole-hour readings up to the date.
        oContext.SqlString = "SELECT TOP " + GetValue(oParameters[3], oContext).ToInt32() + " Value, Type, DateTime FROM \"{0}Data\" WHERE LocName = '" + oContext.LocName.SqlSafe() + "' AND ParName = '" + oContext.ParName.SqlSafe() + "' AND Type IN (0,2,4,5,6,8) AND RIGHT(DateTime,4) = '0000' AND DateTime <= '" + oContext.DateTime.ToYYYYMMDDHHMM() + "' ORDER BY DateTime DESC";

        switch (GetValue(oParameters[4], Context).ToInt32())
        {
          case 1: // W/ Flow

            // Flow mode marks the context as loading and attaches the location's flow parameter so
            // the average is weighted by it.
            oContext.Disposition = Context.DispositionType.Loading;

            oContext.AssociatedContext = new Context();

            oContext.AssociatedContext.ParName = FlowParName(oContext.FacName, oContext.LocName);

            if (!string.IsNullOrEmpty(oContext.AssociatedContext.ParName))
            {
              oContext.AssociatedContext.FacName = oContext.FacName;
              oContext.AssociatedContext.LocName = oContext.LocName;

              double dT;
              // A flow parameter listed in the user flow names also scales the associated flow by
              // its stored multiplier.
              if (userVars.FlowParNames.TryGetValue(oContext.AssociatedContext.ParName, out dT))
                oContext.AssociatedContext.Multiplier *= dT;
            }

            return new TypedDataArray(dataData.Range.Custom, oContext, true, true).Avg();
          case 2:
            // Mode 2 gives the geometric mean; any other value besides 1, including a missing
            // fifth parameter, gives a plain average.
            return new TypedDataArray(dataData.Range.Custom, oContext, true, true).GMean();
          default:
            return new TypedDataArray(dataData.Range.Custom, oContext, true, true).Avg();
        }
      }

      return TypedData.Blank;
    }
    #endregion

    #region funcD_LASTNM
    /// <summary>
    /// Computes the median of the last N values of a parameter up to a date/time.
    /// </summary>
    /// <param name="strParameters">A string containing 5 parameters: LP name, date/time offset, DDHH, # of cycles, flow mode.</param>
    /// <param name="Context">The context object to use</param>
    /// <returns>The median "last N" parameter values</returns>
    private static TypedData funcD_LASTNM(string strParameters, Context Context)
    {
      List<string> oParameters = SplitParameters(strParameters);

	  if (oParameters.Count == 4) oParameters.Add(null);

      if (oParameters.Count == 5)
      {
        Context oContext = SplitLPIntoContext(oParameters[0], null, DateIntoContext(oParameters[1], oParameters[2], Context));

        oContext.SqlString = "SELECT TOP " + GetValue(oParameters[3], oContext).ToInt32() + " Value, Type, DateTime FROM \"{0}Data\" WHERE LocName = '" + oContext.LocName.SqlSafe() + "' AND ParName = '" + oContext.ParName.SqlSafe() + "' AND Type IN (0,2,4,5,6,8) AND RIGHT(DateTime,4) = '0000' AND DateTime <= '" + oContext.DateTime.ToYYYYMMDDHHMM() + "' ORDER BY DateTime DESC";

        switch (GetValue(oParameters[4], Context).ToInt32())
        {
          case 1: // W/ Flow

            oContext.Disposition = Context.DispositionType.Loading;

            oContext.AssociatedContext = new Context();

            oContext.AssociatedContext.ParName = FlowParName(oContext.FacName, oContext.LocName);

            if (!string.IsNullOrEmpty(oContext.AssociatedContext.ParName))
            {
              oContext.AssociatedContext.FacName = oContext.FacName;
              oContext.AssociatedContext.LocName = oContext.LocName;

              double dT;
              if (userVars.FlowParNames.TryGetValue(oContext.AssociatedContext.ParName, out dT))
                oContext.AssociatedContext.Multiplier *= dT;
            }

            return new TypedDataArray(dataData.Range.Custom, oContext, true, true).Median();
          default:
            return new TypedDataArray(dataData.Range.Custom, oContext, true, true).Median();
        }
      }

      return TypedData.Blank;
    }
    #endregion

    #region funcD_LASTNN
    /// <summary>
    /// Gets the Nth value of the last N values of a parameter up to a date/time.
    /// </summary>
    /// <param name="strParameters">A string containing 6 parameters: LP name, date/time offset, DDHH, # of cycles, Nth cycle, flow mode.</param>
    /// <param name="Context">The context object to use</param>
    /// <returns>The "least" Nth value of the most recent (in time) N values</returns>
    private static TypedData funcD_LASTNN(string strParameters, Context Context)
    {
      List<string> oParameters = SplitParameters(strParameters);

	  if (oParameters.Count == 5) oParameters.Add(null);

      if (oParameters.Count == 6)
      {
        Context oContext = SplitLPIntoContext(oParameters[0], null, DateIntoContext(oParameters[1], oParameters[2], Context));

        oContext.SqlString = "SELECT TOP " + GetValue(oParameters[3], oContext).ToInt32() + " Value, Type, DateTime FROM \"{0}Data\" WHERE LocName = '" + oContext.LocName.SqlSafe() + "' AND ParName = '" + oContext.ParName.SqlSafe() + "' AND Type IN (0,2,4,5,6,8) AND RIGHT(DateTime,4) = '0000' AND DateTime <= '" + oContext.DateTime.ToYYYYMMDDHHMM() + "' ORDER BY DateTime DESC";

        switch (GetValue(oParameters[5], Context).ToInt32())
        {
          case 1: // W/ Flow

            oContext.Disposition = Context.DispositionType.Loading;

            oContext.AssociatedContext = new Context();

            oContext.AssociatedContext.ParName = FlowParName(oContext.FacName, oContext.LocName);

            if (!string.IsNullOrEmpty(oContext.AssociatedContext.ParName))
            {
              oContext.AssociatedContext.FacName = oContext.FacName;
              oContext.AssociatedContext.LocName = oContext.LocName;

              double dT;
              if (userVars.FlowParNames.TryGetValue(oContext.AssociatedContext.ParName, out dT))
                oContext.AssociatedContext.Multiplier *= dT;
            }

            // The Nth index is read from the fifth parameter and applied to the N most recent
            // readings, newest first.
            return new TypedDataArray(dataData.Range.Custom, oContext, true, true).Nth(GetValue(oParameters[4], Context).ToInt32());
          default:
            return new TypedDataArray(dataData.Range.Custom, oContext, true, true).Nth(GetValue(oParameters[4], Context).ToInt32());
        }
      }

      return TypedData.Blank;
    }
    #endregion

    #endregion
    #endregion
  }
}
