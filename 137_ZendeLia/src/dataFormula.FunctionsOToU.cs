/*
 * Evaluates a group of formula functions: each takes its raw parameter text, splits it with
 * SplitParameters, pads missing optional arguments up to a fixed count, evaluates arguments with
 * GetValue against a Context, and returns a TypedData. When the argument count or types do not
 * fit, a function falls back to TypedData.Blank, or in a few cases to zero. Several functions
 * build a derived Context from location and date arguments through SplitLPIntoContext,
 * DateIntoContext or MonthRangeIntoContext, then aggregate a TypedDataArray over it. Some read
 * limits, chemical unit types or process sections through Sql. Two write state outside the
 * formula: one sets a value under the current user's registry and one stores a user variable
 * through dataUserInfo.
 */
using Microsoft.Win32;
using System;
using System.Data;
using System.Data.Common;
using System.Reflection;

namespace ZendeLia
{
	/// <summary>
	/// Module of functions to evaluate methods of an function or category
	/// </summary>
	public partial class dataFormula : dataBaseClass
	{
		/// <summary>
		/// Evaluates Parameters[0] under a copy of the caller's context. The copy's DataMethod,
		/// StDevType and GMeanType are rebuilt from the other five arguments, so the override lasts
		/// only for that one evaluation.
		/// </summary>
		private static TypedData funcOPTION(string strParameters, Context Context)
		{
			// The padded null arguments reach GetValue like any other argument. Anything not
			// numeric maps to -1 below, which keeps the caller's setting or the user default.
			var Parameters = SplitParameters(strParameters);

			if(Parameters.Count == 4)
				Parameters.Add(null); // Patch in St Dev

			if(Parameters.Count == 5)
				Parameters.Add(null); // Patch in Sample Type

			if(Parameters.Count == 6) // Parameters[0, 1, 2, 3, 4 && 5]
			{
				// Mutations apply to the copy only, so the caller's Context is left unchanged
				// after Parameters[0] is evaluated.
				var newContext = new Context(Context);

				// DataMethod is cleared first so each of the three switches below ORs in only its
				// own bit group. Without the reset, stale flags from the caller would survive even
				// when an argument picks 0.
				newContext.DataMethod = TypedData.GenericMethod.None;

				// The option arguments are evaluated in the caller's Context, not in newContext.
				// Only Parameters[0] sees the new settings.
				var TD = GetValue(Parameters[1], Context);

				// A non-numeric argument gives -1, and so does any number outside 0..4. Both take
				// the default branch, which copies just the LT bits of the caller's method. For
				// example, an argument of 2 ORs in the LTMethod.Half bits.
				switch(TD.IsNumeric() ? (int) TD.Value : -1)
				{
					case 0:
						newContext.DataMethod |= TypedData.GenericMethod.None;
						// 0==None
						break;
					case 1:
						newContext.DataMethod |= (TypedData.GenericMethod)TypedData.LTMethod.Zero;
						// 1==(Min)
						break;
					case 2:
						newContext.DataMethod |= (TypedData.GenericMethod)TypedData.LTMethod.Half;
						// 2==(Max)
						break;
					case 3:
						newContext.DataMethod |= (TypedData.GenericMethod)TypedData.LTMethod.Value;
						// 3==(MinMax)
						break;
					case 4:
						newContext.DataMethod |= TypedData.GenericMethod.LT;
						// 4==(<)
						break;
					default:
						// Inherits only the LT group from the caller; the GT and ND groups are
						// handled by the next two switches.
						newContext.DataMethod |= Context.DataMethod & TypedData.GenericMethod.LT;
						break;
				}

				TD = GetValue(Parameters[2], Context);

				// Same scheme as above for the GT bit group: 1..3 pick a GTMethod value, 4 sets
				// the whole GT group, and anything else inherits the caller's GT bits.
				switch(TD.IsNumeric() ? (int) TD.Value : -1)
				{
					case 0:
						newContext.DataMethod |= TypedData.GenericMethod.None;
						// 0==None
						break;
					case 1:
						newContext.DataMethod |= (TypedData.GenericMethod)TypedData.GTMethod.Zero;
						// 1==(Inflow)
						break;
					case 2:
						newContext.DataMethod |= (TypedData.GenericMethod)TypedData.GTMethod.Twice;
						// 2==(Outflow)
						break;
					case 3:
						newContext.DataMethod |= (TypedData.GenericMethod)TypedData.GTMethod.Value;
						// 3==(Inflow/Outflow)
						break;
					case 4:
						newContext.DataMethod |= TypedData.GenericMethod.GT;
						// 4==(>)
						break;
					default:
						newContext.DataMethod |= Context.DataMethod & TypedData.GenericMethod.GT;
						break;
				}

				TD = GetValue(Parameters[3], Context);

				// Same scheme for the ND bit group, using the NDMethod values.
				switch(TD.IsNumeric() ? (int) TD.Value : -1)
				{
					case 0:
						newContext.DataMethod |= TypedData.GenericMethod.None;
						// 0==None
						break;
					case 1:
						newContext.DataMethod |= (TypedData.GenericMethod)TypedData.NDMethod.Zero;
						// 1==(FwaFacility)
						break;
					case 2:
						newContext.DataMethod |= (TypedData.GenericMethod)TypedData.NDMethod.Half;
						// 2==(FwaProcess)
						break;
					case 3:
						newContext.DataMethod |= (TypedData.GenericMethod)TypedData.NDMethod.Value;
						// 3==(FwaSection)
						break;
					case 4:
						newContext.DataMethod |= TypedData.GenericMethod.ND;
						// 4==(ND)
						break;
					default:
						newContext.DataMethod |= Context.DataMethod & TypedData.GenericMethod.ND;
						break;
				}

				TD = GetValue(Parameters[4], Context);

				var StDev = TD.IsNumeric() ? (int) TD.Value : -1;

				// Enum.IsDefined rejects values such as -1 or an out-of-range number, and those
				// fall back to userVars.StDevType instead of casting an undefined enum value.
				newContext.StDevType = Enum.IsDefined(typeof(StDevType), StDev) ? (StDevType) StDev : userVars.StDevType;

				TD = GetValue(Parameters[5], Context);

				var SampleType = TD.IsNumeric() ? (int) TD.Value : -1;

				newContext.GMeanType = Enum.IsDefined(typeof(GMeanType), SampleType) ? (GMeanType) SampleType : userVars.GMeanType;

				return GetValue(Parameters[0], newContext);
			}

			// A wrong argument count yields 0, not Blank.
			return new TypedData(0);
		}

		/// <summary>
		/// Logical OR of two arguments. A value counts as true only if it is numeric and nonzero,
		/// so blanks and text count as false. Both arguments are always evaluated.
		/// </summary>
		private static TypedData funcOR(string strParameters, Context Context)
		{
			var Parameters = SplitParameters(strParameters);

			if(Parameters.Count == 2)
			{
				var td1 = GetValue(Parameters[0], Context);
				var td0 = GetValue(Parameters[1], Context);

				return new TypedData(td1.IsNumeric() && td1.Value != 0 || td0.IsNumeric() && td0.Value != 0);
			}

			// A wrong argument count yields 0, not Blank.
			return new TypedData(0);
		}

		/// <summary>
		/// Hands both evaluated arguments, in order, to PercentRemoval. Any other count gives
		/// Blank.
		/// </summary>
		private static TypedData funcPCT_REM(string strParameters, Context Context)
		{
			var Parameters = SplitParameters(strParameters);

			if(Parameters.Count == 2)
				return PercentRemoval(GetValue(Parameters[0], Context), GetValue(Parameters[1], Context));

			return TypedData.Blank;
		}

		/// <summary>
		/// Looks up a pretreatment limit, a surcharge value or a temperature factor for a location
		/// and parameter on a date. Option selects the result; in the switch below, anything other
		/// than 0..7 leaves LimitType at 0 and ends in Blank.
		/// </summary>
		private static TypedData funcPRE_LMT(string strParameters, Context Context)
		{
			var Parameters = SplitParameters(strParameters);

			// With two arguments the date is treated as absent. Inserting null at index 1 keeps
			// the option as the last argument, so the three-argument path handles both forms.
			if(Parameters.Count == 2)
				Parameters.Insert(1, null); // Add in the End/D Date

			if(Parameters.Count == 3)
			{
				// Builds the date context first, then layers the location and parameter from
				// Parameters[0] on top of it.
				var newContext = SplitLPIntoContext(Parameters[0], null, DateIntoContext(Parameters[1], null, Context));

				var Option = GetValue(Parameters[2], newContext).ToInt32();

				// SplitFlag gets Option by reference with 16. Its result decides whether the
				// temperature factor is looked up, and the Option value it leaves behind selects a
				// case below.
				var Shift = SplitFlag(ref Option, 16);

				var Factor = 1d;

				dataPreLimit.LimitType LimitType = 0;

				switch(Option)
				{
					// Option 0 always looks up the factor and sets no LimitType, so it can only
					// return the factor.
					case 0:
						Shift = true;

						break;

					case 1:
					case 2:
					case 3:
						LimitType = dataPreLimit.LimitType.PreLimit;

						break;

					case 4:
					case 5:
					case 6:
					case 7:
						// Surcharge options force Shift off, so Factor stays 1. Factor is not
						// applied to options 4..7 anyway.
						Shift = false;
						LimitType = dataPreLimit.LimitType.Surcharge;

						break;
				}

				DataTable dt = null;

				using(var SQL = new Sql())
				{
					// Without an open connection dt stays null and the method returns Blank. This
					// includes option 0, which then does not return its factor.
					if(SQL != null && SQL.ConnectionOpen)
					{
						if (Shift) // Get temperature (F) multiplication factor using unit type of the chemical
						{
							// Reads the chemical's UnitType from the facility's Chemical table by
							// parameter name. FacilitySql is given the "{0}" placeholder with the
							// facility name.
							object O = SQL.ReadObject(dataFacility.FacilitySql("SELECT UnitType FROM \"" + "{0}" + "Chemical\" WHERE ParName = '" + StringEx.SqlSafe(newContext.ParName) + "'", newContext.FacName, SQL));

							// Only a one-byte value is inspected. Any other result leaves Factor
							// at 1.
							if(O is byte[] && ((byte[])O).Length == 1)
							{
								switch(Option)
								{
									// Option 1: Temp. Corrected Monthly Avg. (0C)/(31day)
									// Option 2: Temp. Corrected Daily Max. (0C)/(1day)
									case 0:
									case 1:
									case 2:
										// Masking with 0x18 keeps two bits. Only 0x08 and 0x10
										// change Factor, so the values 0x00 and 0x18 leave it at
										// 1.
										switch (((byte[])O)[0] & 0x18)
										{
											// Ammonia as N
											case 0x08:
												Factor = ShiftLimit(1.4, false);

												break;
											
											// Dissolved Oxygen
											case 0x10:
												Factor = ShiftLimit(1.2, false);

												break;
										}

										break;

									// Option 3: Temp. Corrected Daily Min. (0C)/(1day)
									case 3:
										// The daily minimum passes true to ShiftLimit, with
										// different bases than the average and maximum cases.
										switch (((byte[])O)[0] & 0x18)
										{
											// Ammonia as N
											case 0x08:
												Factor = ShiftLimit(0.6, true);

												break;
											
											// Dissolved Oxygen
											case 0x10:
												Factor = ShiftLimit(0.8, true);

												break;
										}

										break;
								}
							}
						}

						// Option 0 ends here with the factor, which is 1 when the chemical's unit
						// type has no matching bits.
						if(Option == 0)
							return new TypedData(Factor);   // The $lpflag$0 (DefaultTempMultiplier) is used to find the Temp. Corrected Limits. The amount temp. should be multiplied for being 0C.

						if(LimitType != 0)
						{
							// Selects the single most recent limit row of the chosen type whose
							// EffectiveDate, compared as a Julian number, is on or before the
							// context date. ORDER BY EffectiveDate DESC with TOP 1 picks the
							// latest one.
							dt = SQL.ReadDataTable(dataFacility.FacilitySql("SELECT TOP 1 EffectiveDate AS '~EffectiveDate', '{1}' AS 'FacName', LocName, ParName, '' AS Units, Detail FROM \"" + "{0}" + "PreLimit\" WHERE LocName = '" + StringEx.SqlSafe(newContext.LocName) + "' AND ParName = '" + StringEx.SqlSafe(newContext.ParName) + "' AND EffectiveDate <= " + newContext.DateTime.ToJulian() + " AND LimitType = " + ((int) LimitType) + " ORDER BY EffectiveDate DESC", newContext.FacName, SQL));
						}
					}
				}

				if(dt != null && dt.Rows.Count == 1)
				{
					// The SELECT returns only key columns and Detail, while the cases below read
					// MonthLimit, Limit, SurchargeRate and similar columns. dt_Patch runs on the
					// table first for that reason.
					new dataPreLimit(newContext.FacName, LimitType).dt_Patch(dt, null);
					switch(Option)
					{
						case 1: // Monthly Avg.
							// Only the concentration limits (options 1..3) are scaled by the
							// temperature factor. The surcharge values are returned as stored.
							return new TypedData(dt.Rows[0]["MonthLimit"]) * Factor;
						case 2: // Daily Max.
							return new TypedData(dt.Rows[0]["Limit"]) * Factor;
						case 3: // Daily Min.
							return new TypedData(dt.Rows[0]["LowLimit"]) * Factor;
						case 4: // Surcharge Limit (lbs)
							return new TypedData(dt.Rows[0]["SurchargeLimit"]);
						case 5: // Surcharge Rate ($/lbs)
							return new TypedData(dt.Rows[0]["SurchargeRate"]);
						case 6: // Base Rate ($/Day)
							return new TypedData(dt.Rows[0]["BaseRate"]);
						case 7: // Summary Option (enum)
							// The cell is unboxed to int before the conversion to double. This
							// cast throws if the column holds any other boxed type.
							return new TypedData((double) (int) dt.Rows[0]["SummaryOption"]);
					}
				}
			}

			return TypedData.Blank;
		}

		/// <summary>
		/// Raises the first argument to the power of the second. The result type merges both
		/// operands' result types, so POWER(2,3) gives 8 tagged with the combined type. Math.Pow
		/// yields NaN for a negative base with a fractional exponent.
		/// </summary>
		private static TypedData funcPWR(string strParameters, Context Context)
		{
			var Parameters = SplitParameters(strParameters);

			if(Parameters.Count == 2)
			{
				var Base = GetValue(Parameters[0], Context);
				var Exponent = GetValue(Parameters[1], Context);

				if(Base.IsNumeric() && Exponent.IsNumeric())
					return new TypedData(Math.Pow(Base.Value, Exponent.Value), (Base.Type.ToResultType() | Exponent.Type.ToResultType()).ToDataType());
			}

			return TypedData.Blank;
		}

		/// <summary>
		/// Rounds the first argument with Rounded under the Precision rule, using the second
		/// argument as the rule's parameter. Exactly two arguments are required here; no default is
		/// padded in.
		/// </summary>
		private static TypedData funcPREC(string strParameters, Context Context)
		{
			var Parameters = SplitParameters(strParameters);

			if(Parameters.Count == 2)
			{
				var td1 = GetValue(Parameters[0], Context);
				var td2 = GetValue(Parameters[1], Context);

				if(td1.IsNumeric() && td2.IsNumeric())
					return new TypedData(Rounded(td1.Value, td2.Value, RoundingRuleType.Precision), td1.Type);
			}

			return TypedData.Blank;
		}

		/// <summary>
		/// Sums daily values for a location over a month range. A two-argument call gets a null
		/// second slot so the date stays third.
		/// </summary>
		private static TypedData funcQ_SUM(string strParameters, Context Context)
		{
			var Parameters = SplitParameters(strParameters);

			if(Parameters.Count == 2)
				Parameters.Insert(1, null); // Add in the End/Q Date

			if(Parameters.Count == 3)
			{
				// "3" is passed as the second argument of MonthRangeIntoContext, while
				// Parameters[1] goes to SplitLPIntoContext.
				var newContext = SplitLPIntoContext(Parameters[0], Parameters[1], MonthRangeIntoContext(Parameters[2], "3", null, null, null, Context));

				return new TypedDataArray(dataData.Range.Daily, newContext, true, true).Sum();
			}

			return TypedData.Blank;
		}

		/// <summary>
		/// Like funcQ_SUM, but the range start is moved back to the first month of its calendar
		/// quarter before summing.
		/// </summary>
		private static TypedData funcQ_CSUM(string strParameters, Context Context)
		{
			var Parameters = SplitParameters(strParameters);

			if(Parameters.Count == 2)
				Parameters.Insert(1, null); // Add in the End/Q Date

			if(Parameters.Count == 3)
			{
				var newContext = SplitLPIntoContext(Parameters[0], Parameters[1], MonthRangeIntoContext(Parameters[2], null, null, null, null, Context));

				// Rewinds by (Month-1) mod 3 months. August gives (8-1)%3 = 1, so the start
				// becomes July; March gives 2, so it becomes January; a quarter's first month
				// stays put.
				newContext.DateTime = newContext.DateTime.AddMonths(-((newContext.DateTime.Month - 1) % 3));

				return new TypedDataArray(dataData.Range.Daily, newContext, true, true).Sum();
			}

			return TypedData.Blank;
		}

		/// <summary>
		/// Builds a weighted total of four arguments and optionally divides it by a fifth argument
		/// given as a percentage. Non-numeric terms are skipped rather than making the result
		/// Blank.
		/// </summary>
		private static TypedData funcQLIME(string strParameters, Context Context)
		{
			var Parameters = SplitParameters(strParameters);

			if(Parameters.Count == 5)
			{
				// Starting from 0d means a call whose four terms are all blank returns 0, not
				// Blank.
				var td = new TypedData(0d);

				var td1 = GetValue(Parameters[0], Context);

				if (td1.IsNumeric())
					td += td1 * 1.2727272727272727;

				var td2 = GetValue(Parameters[1], Context);

				if(td2.IsNumeric())
					td += td2 * 0.56;

				var td3 = GetValue(Parameters[2], Context);

				if(td3.IsNumeric())
					td += td3 * 0.56;

				var td4 = GetValue(Parameters[3], Context);

				if(td4.IsNumeric())
					td += td4 * 0.56;

				var td5 = GetValue(Parameters[4], Context);

				// A zero or non-numeric divisor leaves the total undivided. For example, 11 and 10
				// give 14 + 5.6 = 19.6, and a fifth argument of 80 divides by 0.8, giving 24.5.
				if(td5.IsNumeric() && td5.Value != 0)
					td /= td5 / 100;

				return td;
			}

			return TypedData.Blank;
		}

		/// <summary>
		/// Returns a random number scaled by the argument and tagged with the argument's type.
		/// RAND(10) gives a value in [0, 10).
		/// </summary>
		private static TypedData funcRAND(string strParameters, Context Context)
		{
			var Parameters = SplitParameters(strParameters);

			if(Parameters.Count == 1)
			{
				var td = GetValue(Parameters[0], Context);

				if(td.IsNumeric())
				{
					var d = Rand.NextDouble(); // NextDouble generates values from 0.0 to 1.0

					// A zero argument skips scaling, so RAND(0) returns an unscaled value in [0,
					// 1) rather than always 0.
					if(td.Value != 0)
						d *= td.Value;

					return new TypedData(d, td.Type);
				}
			}

			return TypedData.Blank;
		}

		/// <summary>
		/// Returns the 1-based position of the first bound, among arguments 2 onward, that is blank
		/// or at least the first argument. RANGE(7,5,10,20) checks 7&lt;=5 (false), then 7&lt;=10
		/// (true), and returns 2.
		/// </summary>
		private static TypedData funcRANGE(string strParameters, Context Context)
		{
			var Parameters = SplitParameters(strParameters);

			if(Parameters.Count >= 2)
			{
				var td1 = GetValue(Parameters[0], Context);

				if(td1.IsNumeric())
				{
					// Bounds are evaluated only until the first match. If no bound matches, the
					// loop ends and Blank is returned.
					for(var i = 1; i < Parameters.Count; i++)
					{
						var td = GetValue(Parameters[i], Context);

						if(td.IsBlank() || td1 <= td)
							return new TypedData(i);
					}
				}
				else
					return new TypedData(1);
			}

			return TypedData.Blank;
		}

		/// <summary>
		/// Rounds with the Arithmetic rule. A one-argument call pads "0" as the second argument,
		/// and the result keeps the first argument's type.
		/// </summary>
		private static TypedData funcROUND(string strParameters, Context Context)
		{
			var Parameters = SplitParameters(strParameters);

			if(Parameters.Count == 1)
				Parameters.Add("0");

			if(Parameters.Count == 2)
			{
				var td1 = GetValue(Parameters[0], Context);
				var td2 = GetValue(Parameters[1], Context);

				if(td1.IsNumeric() && td2.IsNumeric())
					return new TypedData(Rounded(td1.Value, td2.Value, RoundingRuleType.Arithmetic), td1.Type);
			}

			return TypedData.Blank;
		}

		/// <summary>
		/// Same as funcROUND but with the Even_Biased rule.
		/// </summary>
		private static TypedData funcROUNDE(string strParameters, Context Context)
		{
			var Parameters = SplitParameters(strParameters);

			if(Parameters.Count == 1)
				Parameters.Add("0");

			if(Parameters.Count == 2)
			{
				var td1 = GetValue(Parameters[0], Context);
				var td2 = GetValue(Parameters[1], Context);

				if(td1.IsNumeric() && td2.IsNumeric())
					return new TypedData(Rounded(td1.Value, td2.Value, RoundingRuleType.Even_Biased), td1.Type);
			}

			return TypedData.Blank;
		}

		/// <summary>
		/// Averages across the sibling sections of the location: those with the same ProcessName
		/// and SectionType and Summary = 0. The location's own section is included when it meets
		/// those conditions.
		/// </summary>
		private static TypedData funcS_AVG(string strParameters, Context Context)
		{
			var Parameters = SplitParameters(strParameters);

			if(Parameters.Count == 1)
				Parameters.Add("0");

			if(Parameters.Count == 2)
			{
				// SplitLP parses the whole parameter text. A second LP part that is exactly "$"
				// switches to inflow mode, where each sibling contributes 1 if in service and 0
				// otherwise, so the average is the in-service fraction.
				var LP = SplitLP(strParameters);

				var Inflow = !string.IsNullOrEmpty(LP[1]) && LP[1].Length == 1 && LP[1][0] == '$';

				// Unlike funcPRE_LMT, the date argument goes into DateIntoContext's second slot.
				var newContext = SplitLPIntoContext(Parameters[0], null, DateIntoContext(null, Parameters[1], Context));

				var Array = new TypedDataArray(newContext);

				using(var SQL = new Sql())
				{
					if(SQL != null && SQL.ConnectionOpen)
					{
						var locName = StringEx.SqlSafe(newContext.LocName);
						var facilityDir = dataFacility.FacilityDir(newContext.FacName, SQL);

						// Looks up the location's process and section type, then lists every
						// non-summary section sharing both.
						var processName = SQL.ReadString("SELECT ProcessName FROM \"" + facilityDir + "_Section\" WHERE SectionName = '" + locName + "'");
						var sectionType = SQL.ReadInt("SELECT CAST(SectionType AS INTEGER) FROM \"" + facilityDir + "_Section\" WHERE SectionName = '" + locName + "'");
						var dataTable = SQL.ReadDataTable("SELECT SectionName FROM \"" + facilityDir + "_Section\" WHERE ProcessName = '" + StringEx.SqlSafe(processName) + "' AND SectionType = " + sectionType + " AND Summary = 0");

						if(dataTable != null)
						{
							// InService is computed for every section before any value is added.
							// Each check uses a copy of the context pointing at that section.
							dataTable.Columns.Add("InService", typeof (bool));

							foreach(DataRow dataRow in dataTable.Rows)
								dataRow["InService"] = InServiceSection(new Context(newContext) { LocName = dataRow["SectionName"] as string }, SQL);
						}

						// One Context2 object is reused for every row, with only LocName changed
						// each time.
						var Context2 = new Context(newContext);

						if(dataTable != null)
						foreach(DataRow dataRow in dataTable.Rows)
						{
							Context2.LocName = dataRow["SectionName"] as string;

							if(Inflow)
								Array.Add((bool)dataRow["InService"] ? "1" : "0", Context2);
							else
							{
								// Outside inflow mode, out-of-service sections are left out
								// entirely rather than counted as zero.
								if((bool)dataRow["InService"])
									Array.Add("LP(~,~)", Context2);
							}
						}
					}
				}
				// Runs after the connection is disposed. With no connection or no sections, the
				// array has nothing added and Avg works on it as it stands.
				return Array.Avg();
			}

			return TypedData.Blank;
		}

		/// <summary>
		/// Same section selection as funcS_AVG, but the values are totalled. In "$" inflow mode
		/// this counts the sibling sections that are in service.
		/// </summary>
		private static TypedData funcS_SUM(string strParameters, Context Context)
		{
			var Parameters = SplitParameters(strParameters);

			if(Parameters.Count == 1)
				Parameters.Add("0");

			if(Parameters.Count == 2)
			{
				var LP = SplitLP(strParameters);

				var Inflow = !string.IsNullOrEmpty(LP[1]) && LP[1].Length == 1 && LP[1][0] == '$';

				var newContext = SplitLPIntoContext(Parameters[0], null, DateIntoContext(null, Parameters[1], Context));

				var Array = new TypedDataArray(newContext);

				using(var SQL = new Sql())
				{
					if(SQL != null && SQL.ConnectionOpen)
					{
						var locName = StringEx.SqlSafe(newContext.LocName);
						var facilityDir = dataFacility.FacilityDir(newContext.FacName, SQL);

						var processName = SQL.ReadString("SELECT ProcessName FROM \"" + facilityDir + "_Section\" WHERE SectionName = '" + locName + "'");
						var sectionType = SQL.ReadInt("SELECT CAST(SectionType AS INTEGER) FROM \"" + facilityDir + "_Section\" WHERE SectionName = '" + locName + "'");
						var dataTable = SQL.ReadDataTable("SELECT SectionName FROM \"" + facilityDir + "_Section\" WHERE ProcessName = '" + StringEx.SqlSafe(processName) + "' AND SectionType = " + sectionType + " AND Summary = 0");

						if(dataTable != null)
						{
							dataTable.Columns.Add("InService", typeof (bool));

							foreach(DataRow dataRow in dataTable.Rows)
								dataRow["InService"] = InServiceSection(new Context(newContext) { LocName = dataRow["SectionName"] as string }, SQL);
						}

						var Context2 = new Context(newContext);

						if(dataTable != null)
						foreach(DataRow dataRow in dataTable.Rows)
						{
							Context2.LocName = dataRow["SectionName"] as string;

							if(Inflow)
								Array.Add((bool)dataRow["InService"] ? "1" : "0", Context2);
							else
							{
								if((bool)dataRow["InService"])
									Array.Add("LP(~,~)", Context2);
							}
						}
					}
				}
				return Array.Sum();
			}

			return TypedData.Blank;
		}

		/// <summary>
		/// Secant of the argument after it is divided by rad. A zero cosine returns Blank instead
		/// of dividing by zero.
		/// </summary>
		private static TypedData funcSEC(string strParameters, Context Context)
		{
			var Parameters = SplitParameters(strParameters);

			if(Parameters.Count == 1)
			{
				var td = GetValue(Parameters[0], Context);

				if(td.IsNumeric())
				{
					var d = Math.Cos(td.Value / rad);

					if(d == 0)
						return TypedData.Blank;

					d = 1 / d;

					if(Math.Abs(d) < 0.000000000001)
						d = 0;

					// Values beyond 1e12 arise where the cosine is nearly zero, and are treated as
					// undefined and returned as Blank.
					if(Math.Abs(d) > 1000000000000)
						return TypedData.Blank;

					return new TypedData(d, td.Type);
				}
			}

			return TypedData.Blank;
		}

		/// <summary>
		/// Stores the unevaluated text of the second argument in the current user's registry under
		/// "CalcLP" plus a slot number. Returns 1 when the key opens and 0 otherwise.
		/// </summary>
		private static TypedData funcSETF(string strParameters, Context Context)
		{
			var Parameters = SplitParameters(strParameters);

			if(Parameters.Count == 2)
			{
				var td = GetValue(Parameters[0], Context).ToInt32();

				// Only slots 0..99 are accepted. Any other index writes nothing and returns 0.
				if(td >= 0 && td < 100)
				{
					using(var registryKey = Registry.CurrentUser.CreateSubKey(@"Software\ZendeLiaSoftware\" + ZendeLiaLicense.AppSplit("Operator10") + @"\MRU_"))
					{
						if(registryKey != null)
						{
							// Parameters[1] is written as raw formula text, not as its evaluated
							// value.
							registryKey.SetOrDeleteValue("CalcLP" + td, Parameters[1]);	

							return new TypedData(1d);
						}
					}
				}
			}

			return new TypedData(0d);
		}

		/// <summary>
		/// Sets a user variable to a given value
		/// </summary>
		/// <returns>The previous value of the variable</returns>
		private static TypedData funcSETVAR(string strParameters, Context Context)
		{
			var Parameters = SplitParameters(strParameters);

			if(Parameters.Count == 2)
			{
				var td = GetValue(Parameters[0], Context).ToInt32();
				var td2 = GetValue(Parameters[1], Context);

				// Only slots 0..9 are accepted. Out of range, nothing is written and Blank is
				// returned.
				if(td >= 0 && td < 10)
				{
					// The old value is read before the write so it can be returned.
					object itemData = dataUserInfo.GetItemData(dataUserInfo.Category.System, "CalcVar" + td, true);
					dataUserInfo.SetItemData(dataUserInfo.Category.System, "CalcVar" + td, td2.ToStringFull(), true);
					return new TypedData(itemData);
				}
			}

			return TypedData.Blank;
		}

		/// <summary>
		/// Sine of the argument after it is divided by rad. Results within 1e-12 of zero are
		/// clamped to exactly 0 so rounding noise does not leak into the result.
		/// </summary>
		private static TypedData funcSIN(string strParameters, Context Context)
		{
			var Parameters = SplitParameters(strParameters);

			if(Parameters.Count == 1)
			{
				var td = GetValue(Parameters[0], Context);

				if(td.IsNumeric())
				{
					var d = Math.Sin(td.Value / rad);

					if(Math.Abs(d) < 0.000000000001)
						d = 0;

					return new TypedData(d, td.Type);
				}
			}

			return TypedData.Blank;
		}

		/// <summary>
		/// Combines daily and monthly exceedances into one ratio, or returns its numerator or
		/// denominator, depending on the flags in Option.
		/// </summary>
		private static TypedData funcSNC_CJP(string strParameters, Context Context)
		{
			// SNC_CJP(Qualifier,[LP(Facility, LocName)], Start Date, Option, Daily Exceedance, Monthly Exceedance)
			var Parameters = SplitParameters(strParameters);

			// Seven arguments means both the LP slot and the trailing option are missing.
			// Inserting null at 1 and appending "6" brings the count to nine.
			if(Parameters.Count == 7)
			{
				Parameters.Insert(1, null); // Insert the missing facility/locname, may not be needed anymore
				Parameters.Add("6"); // append the missing option, summary standard
			}

			// With eight arguments, a second argument starting with "LP(" shows the location is
			// present and only the option is missing. Otherwise the location slot is the missing
			// one.
			if (Parameters.Count == 8)
			{
				if(!string.IsNullOrEmpty(Parameters[1]) && Parameters[1].StartsWith("LP("))
				{
					Parameters.Add("6"); // append the missing option, summary standard
				}
				else
				{
					Parameters.Insert(1, null); // Insert the empty facility/locname
				}
			}

			if(Parameters.Count == 9)
			{
				var Option = GetValue(Parameters[3], Context).ToInt32();

		    	// Flags 4 and 8 are split out of Option in that order. The remaining Option is
		    	// what is passed on to MonthRangeIntoContext.
		    	var flags =  (SplitFlag(ref Option, 4) ? DisplayFlags.ExceedanceDailyNumerator : 0) | 
		    		(SplitFlag(ref Option, 8) ? DisplayFlags.ExceedanceMonthlyNumerator : 0);

				var newContext = SplitLPIntoContext(Parameters[0], Parameters[1], MonthRangeIntoContext(Parameters[2], Parameters[8], Parameters[4], Option.ToString(), Parameters[5], Context));

		        ContextApplyFwa(newContext);

				var dataArray = new TypedDataArray(dataData.Range.Unknown, newContext, false, true);

				dataArray.Normalize(newContext.DataMethod);

				var dailyExceedanceTest = GetValue(Parameters[6], newContext);
				var dailyExceedanceArray = dataArray.ToArrayLimit(dailyExceedanceTest, TypedDataArray.LimitType.Max);
				// The daily exceedances and numeric count are taken before ApplyMultiMonth changes
				// dataArray. Reordering these steps would count monthly values twice.
				var dailyExceedanceCount = dataArray.CountNumeric();

				dataArray.ApplyMultiMonth(newContext, 1);

				// The monthly limit is evaluated in newContext and tested on the multi-month
				// values.
				var monthlyExceedanceTest = GetValue(Parameters[7], newContext);
				var monthlyExceedanceArray = dataArray.ToArrayLimit(monthlyExceedanceTest, TypedDataArray.LimitType.Max);
				var monthlyExceedanceCount = dataArray.CountNumeric();

		    	// Flags 0 give exceedances over numeric values. For example, 3 daily exceedances
		    	// in 30 values plus 1 monthly exceedance in 1 value gives 4/31. Flag 4 gives the
		    	// numerator and flag 8 the denominator. Both flags match no case and return Blank.
		    	switch(flags)
				{
					case 0:
						return (new TypedData(dailyExceedanceArray.Count) + new TypedData(monthlyExceedanceArray.Count)) / (dailyExceedanceCount + monthlyExceedanceCount);

					case DisplayFlags.ExceedanceDailyNumerator:
						return new TypedData(dailyExceedanceArray.Count) + new TypedData(monthlyExceedanceArray.Count);

					case DisplayFlags.ExceedanceMonthlyNumerator:
						return dailyExceedanceCount + monthlyExceedanceCount;
				}
			}

			return TypedData.Blank;
		}

		/// <summary>
		/// Single-limit version of funcSNC_CJP. It counts daily values above one maximum and
		/// returns the ratio, numerator or denominator as selected by flags 4 and 8.
		/// </summary>
		private static TypedData funcSNC_MAXD(string strParameters, Context Context)
		{
			// SNC_QMAX(Qualifier,[LP(Facility, LocName)], Start Date, Option, Exceedance)
			var Parameters = SplitParameters(strParameters);

			// Six arguments get both the LP slot and the "6" option. Seven arguments get whichever
			// is missing, judged by an "LP(" prefix on the second argument, giving eight.
			if(Parameters.Count == 6)
			{
				Parameters.Insert(1, null); // Insert the missing facility/locname
				Parameters.Add("6"); // append the missing option, Summary Standard
			}

			if (Parameters.Count == 7)
			{
				if(!string.IsNullOrEmpty(Parameters[1]) && Parameters[1].StartsWith("LP("))
				{
					Parameters.Add("6"); // append the missing option
				}
				else
				{
					Parameters.Insert(1, null); // Insert the missing facility/locname, may not be needed anymore
				}
			}

			if(Parameters.Count == 8)
			{
				var Option = GetValue(Parameters[3], Context).ToInt32();

		    	var flags =  (SplitFlag(ref Option, 4) ? DisplayFlags.ExceedanceDailyNumerator : 0) | 
		    		(SplitFlag(ref Option, 8) ? DisplayFlags.ExceedanceMonthlyNumerator : 0);
                
		    	// The appended option, Parameters[7], is passed to MonthRangeIntoContext together
		    	// with Parameters[4] and Parameters[5].
		    	var newContext = SplitLPIntoContext(Parameters[0], Parameters[1], MonthRangeIntoContext(Parameters[2], Parameters[7], Parameters[4], Option.ToString(), Parameters[5], Context));

		        ContextApplyFwa(newContext);

				var dataArray = new TypedDataArray(dataData.Range.Unknown, newContext, false, true);

				dataArray.Normalize(newContext.DataMethod);

				var testCriteria = GetValue(Parameters[6], newContext);
				var exceedanceArray = dataArray.ToArrayLimit(testCriteria, TypedDataArray.LimitType.Max);

		    	switch(flags)
				{
					case 0:
						// The ratio divides the exceedance count by the number of numeric values
						// in the period.
						return new TypedData(exceedanceArray.Count) / dataArray.CountNumeric();

					case DisplayFlags.ExceedanceDailyNumerator:
						return new TypedData(exceedanceArray.Count);

					case DisplayFlags.ExceedanceMonthlyNumerator:
						return dataArray.CountNumeric();
				}
			}

			return TypedData.Blank;
		}

		/// <summary>
		/// Like funcSNC_MAXD, but the values are combined by ApplyMultiMonth before the maximum
		/// test, so monthly values are compared.
		/// </summary>
		private static TypedData funcSNC_MAXM(string strParameters, Context Context)
		{
			// SNC_QMAX_MONTH(Qualifier,[LP(Facility, LocName)], Start Date, Option, Exceedance)
			var Parameters = SplitParameters(strParameters);

			if(Parameters.Count == 6)
			{
				Parameters.Insert(1, null); // Insert the missing facility/locname
				Parameters.Add("6"); // append the missing option, Summary Standard
			}

			if (Parameters.Count == 7)
			{
				if(!string.IsNullOrEmpty(Parameters[1]) && Parameters[1].StartsWith("LP("))
				{
					Parameters.Add("6"); // append the missing option
				}
				else
				{
					Parameters.Insert(1, null); // Insert the missing facility/locname, may not be needed anymore
				}
			}

			if (Parameters.Count == 8)
			{
				var Option = GetValue(Parameters[3], Context).ToInt32();

		    	var flags =  (SplitFlag(ref Option, 4) ? DisplayFlags.ExceedanceDailyNumerator : 0) | 
		    		(SplitFlag(ref Option, 8) ? DisplayFlags.ExceedanceMonthlyNumerator : 0);

		    	var newContext = SplitLPIntoContext(Parameters[0], Parameters[1], MonthRangeIntoContext(Parameters[2], Parameters[7], Parameters[4], Option.ToString(), Parameters[5], Context));

		        ContextApplyFwa(newContext);

				var dataArray = new TypedDataArray(dataData.Range.Unknown, newContext, false, true);

				dataArray.Normalize(newContext.DataMethod);
				// Normalize runs before ApplyMultiMonth, so the monthly values are built from
				// normalized data.
				dataArray.ApplyMultiMonth(newContext, 1);

				var testCriteria = GetValue(Parameters[6], newContext);
				var exceedanceArray = dataArray.ToArrayLimit(testCriteria, TypedDataArray.LimitType.Max);

		    	switch(flags)
				{
					case 0:
						return new TypedData(exceedanceArray.Count) / dataArray.CountNumeric();

					case DisplayFlags.ExceedanceDailyNumerator:
						return new TypedData(exceedanceArray.Count);

					case DisplayFlags.ExceedanceMonthlyNumerator:
						return dataArray.CountNumeric();
				}
			}

			return TypedData.Blank;
		}

		/// <summary>
		/// Like funcSNC_MAXD, but counts values that fall short of a minimum, using LimitType.Min.
		/// </summary>
		private static TypedData funcSNC_MIND(string strParameters, Context Context)
		{
			// SNC_QMIN(Qualifier,[LP(Facility, LocName)], Start Date, Option, Exceedance)
			var Parameters = SplitParameters(strParameters);

			if(Parameters.Count == 6)
			{
				Parameters.Insert(1, null); // Insert the missing facility/locname
				Parameters.Add("6"); // append the missing option, Summary Standard
			}

			if (Parameters.Count == 7)
			{
				if(!string.IsNullOrEmpty(Parameters[1]) && Parameters[1].StartsWith("LP("))
				{
					Parameters.Add("6"); // append the missing option
				}
				else
				{
					Parameters.Insert(1, null); // Insert the missing facility/locname, may not be needed anymore
				}
			}

			if(Parameters.Count == 8)
			{
				var Option = GetValue(Parameters[3], Context).ToInt32();

		    	var flags =  (SplitFlag(ref Option, 4) ? DisplayFlags.ExceedanceDailyNumerator : 0) | 
		    		(SplitFlag(ref Option, 8) ? DisplayFlags.ExceedanceMonthlyNumerator : 0);

		    	var newContext = SplitLPIntoContext(Parameters[0], Parameters[1], MonthRangeIntoContext(Parameters[2], Parameters[7], Parameters[4], Option.ToString(), Parameters[5], Context));

		        ContextApplyFwa(newContext);
                
				var dataArray = new TypedDataArray(dataData.Range.Unknown, newContext, false, true);

				dataArray.Normalize(newContext.DataMethod);

				var testCriteria = GetValue(Parameters[6], newContext);
				var exceedanceArray = dataArray.ToArrayLimit(testCriteria, TypedDataArray.LimitType.Min);

		    	switch(flags)
				{
					case 0:
						return new TypedData(exceedanceArray.Count) / dataArray.CountNumeric();

					case DisplayFlags.ExceedanceDailyNumerator:
						return new TypedData(exceedanceArray.Count);

					case DisplayFlags.ExceedanceMonthlyNumerator:
						return dataArray.CountNumeric();
				}
			}

			return TypedData.Blank;
		}

		/// <summary>
		/// Like funcSNC_MAXM, but tests the monthly values against a minimum.
		/// </summary>
		private static TypedData funcSNC_MINM(string strParameters, Context Context)
		{
			// SNC_QMIN_MONTH(Qualifier,[LP(Facility, LocName)], Start Date, Option, Exceedance)
			var Parameters = SplitParameters(strParameters);

			if(Parameters.Count == 6)
			{
				Parameters.Insert(1, null); // Insert the missing facility/locname
				Parameters.Add("6"); // append the missing option, Summary Standard
			}

			if (Parameters.Count == 7)
			{
				if(!string.IsNullOrEmpty(Parameters[1]) && Parameters[1].StartsWith("LP("))
				{
					Parameters.Add("6"); // append the missing option
				}
				else
				{
					Parameters.Insert(1, null); // Insert the missing facility/locname, may not be needed anymore
				}
			}

			if(Parameters.Count == 8)
			{
				var Option = GetValue(Parameters[3], Context).ToInt32();

                var flags =  (SplitFlag(ref Option, 4) ? DisplayFlags.ExceedanceDailyNumerator : 0) | 
                    (SplitFlag(ref Option, 8) ? DisplayFlags.ExceedanceMonthlyNumerator : 0);

                var newContext = SplitLPIntoContext(Parameters[0], Parameters[1], MonthRangeIntoContext(Parameters[2], Parameters[7], Parameters[4], Option.ToString(), Parameters[5], Context));

		        ContextApplyFwa(newContext);

                var dataArray = new TypedDataArray(dataData.Range.Unknown, newContext, false, true);

				dataArray.Normalize(newContext.DataMethod);
				dataArray.ApplyMultiMonth(newContext, 1);

				var testCriteria = GetValue(Parameters[6], newContext);
				var exceedanceArray = dataArray.ToArrayLimit(testCriteria, TypedDataArray.LimitType.Min);

		    	switch(flags)
				{
					case 0:
						return new TypedData(exceedanceArray.Count) / dataArray.CountNumeric();

					case DisplayFlags.ExceedanceDailyNumerator:
						return new TypedData(exceedanceArray.Count);

					case DisplayFlags.ExceedanceMonthlyNumerator:
						return dataArray.CountNumeric();
				}
			}

			return TypedData.Blank;
		}

		/// <summary>
		/// Multiplies a numeric argument by 1.06. A non-numeric argument or a wrong count gives
		/// Blank.
		/// </summary>
		private static TypedData funcSODA(string strParameters, Context Context)
		{
			var Parameters = SplitParameters(strParameters);

			if(Parameters.Count == 1)
			{
				var td = GetValue(Parameters[0], Context);

				if(td.IsNumeric())
					return td * 1.06;

				return TypedData.Blank;
			}

			return TypedData.Blank;
		}

		/// <summary>
		/// Square root keeping the argument's type. Math.Sqrt returns NaN for a negative value
		/// rather than Blank.
		/// </summary>
		private static TypedData funcSQRT(string strParameters, Context Context)
		{
			var Parameters = SplitParameters(strParameters);

			if(Parameters.Count == 1)
			{
				var td = GetValue(Parameters[0], Context);

				if(td.IsNumeric())
					return new TypedData(Math.Sqrt(td.Value), td.Type);
			}

			return TypedData.Blank;
		}

		/// <summary>
		/// Subtracts the second argument from the first using TypedData's operator. There is no
		/// numeric check here, so blank or text handling is left to that operator.
		/// </summary>
		private static TypedData funcSUB(string strParameters, Context Context)
		{
			var Parameters = SplitParameters(strParameters);

			if(Parameters.Count == 2)
				return GetValue(Parameters[0], Context) - GetValue(Parameters[1], Context);

			return TypedData.Blank;
		}

		/// <summary>
		/// The whole parameter text goes to TypedDataArray, so any number of arguments is summed.
		/// </summary>
		private static TypedData funcSUM(string strParameters, Context Context)
		{
			return new TypedDataArray(strParameters, Context).Sum();
		}

		/// <summary>
		/// Tangent of the argument after it is divided by rad. Near-zero results are clamped to 0,
		/// and results beyond 1e12, close to the asymptotes, return Blank.
		/// </summary>
		private static TypedData funcTAN(string strParameters, Context Context)
		{
			var Parameters = SplitParameters(strParameters);

			if(Parameters.Count == 1)
			{
				var td = GetValue(Parameters[0], Context);

				if(td.IsNumeric())
				{
					var d = Math.Tan(td.Value / rad);

					if(Math.Abs(d) < 0.000000000001)
						d = 0;

					if(Math.Abs(d) > 1000000000000)
						return TypedData.Blank;

					return new TypedData(d, td.Type);
				}
			}

			return TypedData.Blank;
		}

		private static TypedData funcTEST(string strParameters, Context Context)
		{
			// Returns Blank for every input, whatever the arguments.
			return TypedData.Blank;
		}

		/// <summary>
		/// Truncates with the Truncated rule. A one-argument call pads "0" as the second argument,
		/// and the result keeps the first argument's type.
		/// </summary>
		private static TypedData funcTRUNC(string strParameters, Context Context)
		{
			var Parameters = SplitParameters(strParameters);

			if(Parameters.Count == 1)
				Parameters.Add("0");

			if(Parameters.Count == 2)
			{
				var td1 = GetValue(Parameters[0], Context);
				var td2 = GetValue(Parameters[1], Context);

				if(td1.IsNumeric() && td2.IsNumeric())
					return new TypedData(Rounded(td1.Value, td2.Value, RoundingRuleType.Truncated), td1.Type);
			}

			return TypedData.Blank;
		}

		/// <summary>
		/// With one argument, returns the numeric ResultType code of the value's type. With a
		/// second, non-blank argument, returns the same value re-tagged with the type that code
		/// maps to.
		/// </summary>
		private static TypedData funcTYPE(string strParameters, Context Context)
		{
			var Parameters = SplitParameters(strParameters);

			if(Parameters.Count == 1)
				Parameters.Add(null);

			if(Parameters.Count == 2)
			{
				var td = GetValue(Parameters[0], Context);
				var td2 = GetValue(Parameters[1], Context);

				// The padded null second argument is expected to evaluate to blank here, which
				// selects the query form.
				if (td2.IsBlank())
					return new TypedData((int)td.Type.ToResultType(), TypedData.DataType.Data);

				return new TypedData(td.Value, ((TypedData.ResultType) td2.ToInt32()).ToAnyDataType());
			}

			return TypedData.Blank;
		}

		/// <summary>
		/// Passes the numeric value of its one argument to ShiftLimit with true, the flag
		/// funcPRE_LMT uses for the daily minimum.
		/// </summary>
		private static TypedData funcUP(string strParameters, Context Context)
		{
			var Parameters = SplitParameters(strParameters);

			if(Parameters.Count == 1)
				return new TypedData(ShiftLimit(GetValue(Parameters[0], Context).ToDouble(), true));

			return TypedData.Blank;
		}
	}
}
