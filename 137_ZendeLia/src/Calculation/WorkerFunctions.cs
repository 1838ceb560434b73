/*
 * Formula worker routines that each fill func.Value with one TypedData per date in
 * func.Formula.DomainDates and set func.funcState to Evaluated. The simple routines (absolute
 * value, arccosine, add, alpha code, and, apply, alpha-code lookup) read their parameters' values
 * for each date, and most yield Blank when the parameter count is wrong. wACCRUE selects stored
 * data keys dated before the context's PriorTo time and aggregates them with TypedDataArray.
 * wACCUM reads process and section tables, works out a flow for each date, and writes derived
 * load, concentration and chemical results back through dataData.UpdateItem. Database lookups
 * inside one wACCUM call are kept in per-call dictionaries, so repeated keys reuse earlier
 * results.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

#endregion

namespace ZendeLia.Calculation
{
	public partial class WorkerFunctions
	{
		#region Absolute

		/// <summary>
		/// Returns the absolute value for each date and keeps the input's data type, so -3.5 gives
		/// 3.5 of the same type. A non-numeric value or any parameter count other than one gives
		/// Blank.
		/// </summary>
		private static void wABS(Function func)
		{
			// The state is set before the loop, so it already reads Evaluated while the parameter
			// values are being fetched.
			func.funcState = Function.State.Evaluated;
			foreach (var date in func.Formula.DomainDates)
			{
				TypedData res;
				if (func.Parameters.Count == 1)
				{
					var tVal = func.Parameters[0].Value(date);
					if (tVal.IsNumeric())
					{
						res = new TypedData(Math.Abs(tVal.Value), tVal.Type);
					}
					else
						res = TypedData.Blank;
				}
				else
					res = TypedData.Blank;
				// Each domain date gets exactly one entry, Blank included.
				func.Value.Add(date, res);
			}
		}

		#endregion

		#region ACCRUE
		/// <summary>
		/// Needs exactly two parameters. The second is an integer that SplitInt32 divides by 256
		/// into a function index and a value type. The function index picks an aggregate over
		/// earlier stored values for the date's facility, location and parameter.
		/// </summary>
		private static void wACCRUE(Function func)
		{
			func.funcState = Function.State.Evaluated;
			var parms = func.Parameters;
			foreach (var date in func.Formula.DomainDates)
			{
				TypedData res;
				if (parms.Count == 2)
				{
					// The indexer requires a context entry for every domain date.
					var tCtx = func.Context[date];
					func.ParametersToList(date);
					int valueType = 0;
					int fnIndex = 0;
					// Only fnIndex is read after the split. It must be 0 to 4 for a numeric
					// result; any other index gives Blank.
					dataFormula.SplitInt32(parms[1].Value(date).ToInt32(), 256, ref fnIndex, ref valueType);
					var data = func.Formula.Data;
					// Contains is case-sensitive, so only keys whose facility, location and
					// parameter parts are upper case match this prefix.
					string LPstr = tCtx.FacName.ToUpper() + "-" + tCtx.LocName.ToUpper() + "-" + tCtx.ParName.ToUpper() + "-";
					// Stamp in YYYYMMDDHHMM form. The key filter below compares it numerically
					// with the last 12 characters of each key.
					string tStart = tCtx.PriorTo.ToYYYYMMDDHHMM();
					int[] AllowedTypes = { 0, 2, 4, 5, 6, 8 }; // Number, Number with Less Qualifier, Limited Value Number, Percent, Percent with Qualifier, Numeric
					// A key passes when it holds the prefix, its last 12 characters parse to a
					// stamp earlier than PriorTo, its last four characters (the HHMM part) are
					// 0000, and its stored type is in AllowedTypes. For example,
					// "...-202301150000" passes when PriorTo is 202301160000. Sorting on the
					// zero-padded stamp text gives date order. A key whose suffix is not digits
					// makes Parse throw.
					func.TDAKeys = data.Keys.Where(x =>
								x.Contains(LPstr) &&
								Int32.Parse(x.Substring(x.Length - 4, 4)) == 0 &&
								long.Parse(x.Substring(x.Length - 12, 12)) < long.Parse(tStart) &&
								AllowedTypes.Contains((int)data[x].Type)).OrderBy(x => x.Substring(x.Length - 12, 12)).ToList();

					// The key list is stored on func before this switch. Each case then builds a
					// TypedDataArray from func with the Custom range.
					switch (fnIndex)
					{	// "Total of the Last|Average Last|Max Last|Min Last|Count Last"
						case 0:
							res = new TypedDataArray(dataData.Range.Custom, tCtx, false, false, func).Sum();
							break;
						case 1:
							res = new TypedDataArray(dataData.Range.Custom, tCtx, false, false, func).Avg();
							break;
						case 2:
							res = new TypedDataArray(dataData.Range.Custom, tCtx, false, false, func).Max();
							break;
						case 3:
							res = new TypedDataArray(dataData.Range.Custom, tCtx, false, false, func).Min();
							break;
						case 4:
							res = new TypedDataArray(dataData.Range.Custom, tCtx, false, false, func).CountNumeric();
							break;
						default:
							res = TypedData.Blank;
							break;
					}
				}
				else
					res = TypedData.Blank;
				func.Value.Add(date, res);
			}
		}
		#endregion ACCRUE


		#region ACCUM
		/// <summary>
		/// Needs exactly three parameters; otherwise it returns with the state Evaluated and adds
		/// nothing to func.Value. The first parameter's LP supplies the facility directory and a
		/// location name. That name is looked up as a process and as a section. For each date the
		/// method computes a flow (res), writes derived results to the location's "~" parameters,
		/// and stores the flow, scaled by 0.45359 when Metric is on.
		/// </summary>
		private static void wACCUM(Function func)
		{
			func.funcState = Function.State.Evaluated;
			// Read once per call. It decides the kilogram conversions of stored loads and of the
			// final result.
			bool metric = Sql.GetOptionBoolean(userVars.providerType,
											 userVars.serverName, userVars.dbName,
											 "Metric");
			if (func.Parameters.Count == 3)
			{
				using (Sql pSql = new Sql())
				{
					string tString = "";
					string tParName70318 = "";
					string tParName70322 = "";
					string tParName72013 = "";
					string tParName00530 = "";
					// A missing key leaves the name null. Equals with a null argument then returns
					// false, so that parameter never matches below.
					userVars.ParNames.TryGetValue("Par70318", out tParName70318);
					userVars.ParNames.TryGetValue("Par70322", out tParName70322);
					userVars.ParNames.TryGetValue("Par72013", out tParName72013);
					userVars.ParNames.TryGetValue("Par00530", out tParName00530);

					LP tLP1 = func.Parameters[0].LP; // Discharge Parameter

					// The facility directory is formatted into the quoted table name. Only the
					// process name is passed as a parameter.
					string tSql = String.Format("SELECT * FROM \"{0}_Process\" WHERE ProcessName = @processName",
												tLP1.flp.facdir);
					DataTable tDTProcess = pSql.ReadDataTable(tSql, new SqlParams("@processName", tLP1.flp.location, SqlDbType.VarChar));
					tSql = String.Format("SELECT * FROM \"{0}_Section\" WHERE SectionName = @sectionName",
												tLP1.flp.facdir);
					DataTable tDTSection = pSql.ReadDataTable(tSql, new SqlParams("@sectionName", tLP1.flp.location, SqlDbType.VarChar));

					DataRow tProcess = null;
					DataRow tSection = null;
					bool tSectionRecord = false;
					bool tZaneAccum = false;
					// Per-call caches: LP validity keyed "fac:loc:par", single values keyed
					// "fac:loc:par:YYYYMMDDHHMM", and chemicals keyed "fac:chem". They persist
					// across all dates of this call.
					Dictionary<string, bool> tIsValidLP = new Dictionary<string, bool>();
					Dictionary<string, TypedData> tValue = new Dictionary<string, TypedData>();
					Dictionary<string, ChemicalRec> tChemicalRecord = new Dictionary<string, ChemicalRec>();

					// A single matching process row takes priority. The section path needs exactly
					// one section row with a non-null Summary equal to false. If neither holds,
					// every date gets Blank.
					if (tDTProcess.Rows.Count == 1)
					{
						tProcess = tDTProcess.Rows[0];
						tZaneAccum = true;
					}
					else if ((tDTSection.Rows.Count == 1) && (tDTSection.Rows[0]["Summary"] is DBNull == false) &&
						(((bool)tDTSection.Rows[0]["Summary"]) == false))
					{
						tSection = tDTSection.Rows[0];
						tSectionRecord = true;
						tZaneAccum = true;
					}

					foreach (var date in func.Formula.DomainDates)
					{
						TypedData res = TypedData.Blank;
						// Six accumulation slots, one per AccLocName/AccFlow/AccLab column group,
						// rebuilt for each date.
						string[] tAccLocName = new string[6];
						short[] tAccFlow = new short[6];
						short[] tAccLab = new short[6];
						string[] tTrueLocName = new string[6];
						TypedData[] tTrueValue = new TypedData[6];


						if (tZaneAccum)
						{
							if (tSectionRecord)
							{
								// When the section is out of service on this date, res stays
								// Blank.
								if (dataSection.SectionIsInService(tLP1.flp.facdir, (tSection["ProcessName"] as string),
									(tSection["SectionName"] as string), date, pSql))
								{
									// On this path no single process row was found, so tProcess is
									// null and the section's own ProcessName is used.
									string tProcessName = tProcess == null ? (tSection["ProcessName"] as string) : (tProcess["ProcessName"] as string);
									// With no FlowPercent, the flow is read from the section's own
									// name. The blank check after the multiplier then leaves res
									// unscaled.
									if (new TypedData(tSection["FlowPercent"]).IsBlank())
										tProcessName = tSection["SectionName"] as string;
									// FlowParNames maps a flow parameter to a multiplier. Only the
									// first valid LP is used: a blank flow breaks with res Blank,
									// and otherwise the break at the end of the block ends the
									// loop.
									foreach (var parList in userVars.FlowParNames)
									{
										bool tValidLP = false;

										tString = $"{tLP1.flp.facdir}:{tProcessName}:{parList.Key}";
										if (tIsValidLP.ContainsKey(tString))
											tValidLP = tIsValidLP[tString];
										else
										{
											tValidLP = dataLP.IsValidLP(tLP1.flp.facdir, tProcessName, parList.Key, pSql);
											tIsValidLP.Add(tString, tValidLP);
										}
										if (tValidLP)
										{
											tString = $"{tLP1.flp.facdir}:{tProcessName}:{parList.Key}:{date.ToYYYYMMDDHHMM()}";
											if (tValue.ContainsKey(tString))
												res = tValue[tString];
											else
											{
												res = dataData.GetSingleValue(tLP1.flp.facdir, tProcessName, parList.Key,
													date, pSql);
												tValue.Add(tString, res);
											}
											if (res.IsBlank())
												break;
											res *= parList.Value;
											TypedData tFlowPct = new TypedData(tSection["FlowPercent"]);
											if (tFlowPct.IsBlank())
												break;
											// Example: flow 10, multiplier 1 and FlowPercent 25
											// give 2.5.
											res *= (tFlowPct / 100);

											// Sums FlowPercent over sibling sections of the same
											// SectionType that are non-summary and out of service
											// on this date. Their share is spread over the
											// sections still in service.
											TypedData tFlowPctTotal = new TypedData(0.0);

											// SectionType must be non-null here, because the cast
											// throws on DBNull.
											var tSectionType = (short)tSection["SectionType"];
											tSql = String.Format("SELECT * FROM \"{0}_Section\" WHERE ProcessName = @processName",
												tLP1.flp.facdir);
											DataTable tData = pSql.ReadDataTable(tSql, new SqlParams("@processName",
												tSection["ProcessName"],
												SqlDbType.VarChar));
											foreach (DataRow ccRow in tData.Rows)
											{
												if ((ccRow["SectionType"] is System.DBNull == false) &&
														tSectionType.Equals((short)ccRow["SectionType"]) &&
														(ccRow["Summary"] is System.DBNull == false) &&
														(((bool)ccRow["Summary"]) == false) &&
														(ccRow["FlowPercent"] is System.DBNull == false) &&
														dataSection.SectionIsInService(tLP1.flp.facdir,
														(ccRow["ProcessName"] as string), (ccRow["SectionName"] as string),
														date, pSql) == false)
												{
													tFlowPctTotal += (double)ccRow["FlowPercent"];
												}
											}
											// Example: out-of-service siblings totalling 50 give 1
											// - 0.5 = 0.5, so 2.5 becomes 5. A total of 100 gives
											// 0 and skips the division, leaving 2.5.
											tFlowPctTotal = 1 - (tFlowPctTotal / 100);
											if (tFlowPctTotal == 0)
												break;
											res /= tFlowPctTotal;
											break;
										}
									}
								}
							}
							else
							{
								// Each flag stays true until its output is written. A flag still
								// true at the end of a ~L row causes Blank to be written for that
								// output.
								bool tAccVol = true;
								bool tAccVdsL = true;
								bool tAccMont = true;
								bool tAccUnits = true;
								bool tAccMGD = true;
								bool tAccConc = true;

								// Starts at zero and changes only when a row's units are a
								// ConcUnits key.
								TypedData tConversion = new TypedData(0.0);
								// Set from the load of parameter Par00530 (first time only) or
								// Par70318, and used as the divisor for the ~* outputs.
								TypedData tTSS = TypedData.Blank;

								string tFlowName = tProcess["EfFlow"] as string;
								for (int ii = 0; ii < 6; ii++)
								{
									// The columns AccLocName1..6, AccFlow1..6 and AccLab1..6 must
									// be non-null for the short casts to succeed.
									tAccLocName[ii] = (tProcess[$"AccLocName{ii + 1}"] as string);
									tAccFlow[ii] = (short)tProcess[$"AccFlow{ii + 1}"];
									tAccLab[ii] = (short)tProcess[$"AccLab{ii + 1}"];
								}

								// Net flow: each slot with AccFlow above zero adds its first valid
								// flow times its multiplier, and AccFlow 2 subtracts it. For
								// example, slot flows 3 (AccFlow 1) and 1 (AccFlow 2) give res 2.
								// tTrueValue keeps each slot's signed share and stays 0 when the
								// flow is blank or absent.
								for (int ii = 0; ii < 6; ii++)
								{
									tTrueValue[ii] = new TypedData(0.0);
									if (tAccFlow[ii] > 0)
									{
										foreach (var parList in userVars.FlowParNames)
										{
											bool tValidLP = false;

											tString = $"{tLP1.flp.facdir}:{tAccLocName[ii]}:{parList.Key}";
											if (tIsValidLP.ContainsKey(tString))
												tValidLP = tIsValidLP[tString];
											else
											{
												tValidLP = dataLP.IsValidLP(tLP1.flp.facdir, tAccLocName[ii], parList.Key, pSql);
												tIsValidLP.Add(tString, tValidLP);
											}
											if (tValidLP)
											{
												tString = $"{tLP1.flp.facdir}:{tAccLocName[ii]}:{parList.Key}:{date.ToYYYYMMDDHHMM()}";
												TypedData tFlow = TypedData.Blank;
												if (tValue.ContainsKey(tString))
													tFlow = tValue[tString];
												else
												{
													tFlow = dataData.GetSingleValue(tLP1.flp.facdir, tAccLocName[ii], parList.Key,
															date, pSql);
													tValue.Add(tString, tFlow);
												}
												if (tFlow.IsBlank())
													break;
												if (tAccFlow[ii] == 2)
												{
													tTrueValue[ii] = -tFlow * parList.Value; //  Remove
												}
												else
												{
													tTrueValue[ii] = tFlow * parList.Value;
												}
												if (res.IsBlank())
													res = new TypedData(0.0);
												res += tTrueValue[ii];
												break;
											}
										}
									}
								}
								// A net flow of zero becomes Blank, so the outputs below that
								// divide by res are skipped.
								if (res == 0)
									res = TypedData.Blank;
								// Walks backward so a slot without a lab flag (AccLab not 1)
								// inherits the lab location of the next higher slot. For example,
								// AccLab 0,1,0,0,1,0 gives L1,L1,L4,L4,L4,null.
								for (int ii = 5; ii >= 0; ii--)
								{
									if (tAccLab[ii] == 1)
									{
										tTrueLocName[ii] = tAccLocName[ii];
									}
									else
									{
										tTrueLocName[ii] = null;
									}
									if ((tTrueLocName[ii] == null) && (ii < 5))
									{
										tTrueLocName[ii] = tTrueLocName[ii + 1];
									}
								}
								//  Check and only update the LPs that are valid LPs in this location
								tSql = "SELECT ParName, Units, ParDecimal FROM LP WHERE FacDir = @facDir " +
									"AND LocName = @locName AND ParName IS NOT NULL ORDER BY ParName";
								SqlParams tParams = new SqlParams(new ZendeLiaSqlParam("@facDir",
									tLP1.flp.facdir, SqlDbType.VarChar, false),
									new ZendeLiaSqlParam("@locName", tLP1.flp.location, SqlDbType.VarChar, false));
								// The query excludes null ParName values, so the StartsWith call
								// below always gets a string.
								DataTable tData = pSql.ReadDataTable(tSql, tParams);
								foreach (DataRow cRow in tData.Rows)
								{
									if ((cRow["ParName"] as string).StartsWith("~L")) // Zone Accumulation Runs
									{
										if (cRow["ParDecimal"] is System.DBNull == false)
										{
											var tDecimals = (int)cRow["ParDecimal"];
										}
										string tCurrParName = cRow["ParName"] as string;
										// Strips the two-character prefix, so "~LX" yields the
										// concentration parameter "X".
										string tCleanParName = String.IsNullOrEmpty(tCurrParName) ? "" : tCurrParName.Substring(2);
										if (res.IsBlank() == false)
										{
											TypedData tAccLoad = TypedData.Blank;
											TypedData tFlowLB = TypedData.Blank;

											string tCleanParUnits = dataLP.GetParameterUnits(tCleanParName, pSql);

											// The conversion is read from ConcUnits only when the
											// units are a key there; the two named parameters may
											// pass without one.
											if ((userVars.ConcUnits.ContainsKey(tCleanParUnits)) ||
												(tCleanParName.Equals(tParName70318, StringComparison.OrdinalIgnoreCase)) ||
												(tCleanParName.Equals(tParName70322, StringComparison.OrdinalIgnoreCase)))
											{
												// Sums the load over all six slots from each slot's
												// signed flow and the concentration at its lab
												// location. The ordinary form is conversion × flow ×
												// conc × 8.34; for example 1 × 2 × 10 × 8.34 =
												// 166.8. Parameters Par70318 and Par70322 use flow ×
												// conc × 8.34 × 10000 instead. Par70322 is also
												// multiplied by the Par70318 value at that location,
												// and becomes zero when that value is blank. Both
												// are then multiplied by Par72013 when that value is
												// present.
												if (userVars.ConcUnits.ContainsKey(tCleanParUnits))
													tConversion = new TypedData(userVars.ConcUnits[tCleanParUnits]);

												//  This is for In / Out concentration accumulation runs
												for (int ii = 0; ii <= 5; ii++)
												{
													tString = $"{tLP1.flp.facdir}:{tTrueLocName[ii]}:{tCleanParName}:{date.ToYYYYMMDDHHMM()}";
													TypedData tInfluentConc;
													if (tValue.ContainsKey(tString))
														tInfluentConc = tValue[tString];
													else
													{
														tInfluentConc = dataData.GetSingleValue(tLP1.flp.facdir, tTrueLocName[ii],
															tCleanParName, date, pSql);
														tValue.Add(tString, tInfluentConc);
													}
													if (tInfluentConc.IsBlank() == false)
													{
														if (tAccLoad.IsBlank())
															tAccLoad = new TypedData(0.0);
														if (tCleanParName.Equals(tParName70318, StringComparison.OrdinalIgnoreCase) ||
															(tCleanParName.Equals(tParName70322, StringComparison.OrdinalIgnoreCase)))
														{
															tFlowLB = tTrueValue[ii] * tInfluentConc * 8.34 * 10000;
															if (tCleanParName.Equals(tParName70322, StringComparison.OrdinalIgnoreCase))
															{
																tString = $"{tLP1.flp.facdir}:{tTrueLocName[ii]}:{tParName70318}:{date.ToYYYYMMDDHHMM()}";
																tInfluentConc = tValue.ContainsKey(tString) ? tValue[tString] :
																	dataData.GetSingleValue(tLP1.flp.facdir, tTrueLocName[ii],
																	tParName70318, date, pSql);
																if (tInfluentConc.IsBlank() == false)
																	tFlowLB *= tInfluentConc;
																else
																	tFlowLB = new TypedData(0.0);
															}
															tString = $"{tLP1.flp.facdir}:{tTrueLocName[ii]}:{tParName72013}:{date.ToYYYYMMDDHHMM()}";
															tInfluentConc = tValue.ContainsKey(tString) ? tValue[tString] :
																dataData.GetSingleValue(tLP1.flp.facdir, tTrueLocName[ii], tParName72013, date, pSql);
															if (tInfluentConc.IsBlank() == false)
																tFlowLB *= tInfluentConc;
															tAccLoad += tFlowLB;
														}
														else
															tAccLoad += (tConversion * tTrueValue[ii] * tInfluentConc * 8.34);
													}
												}
												if ((tCleanParName.Equals(tParName00530, StringComparison.OrdinalIgnoreCase) &&
													tTSS.IsBlank()) ||
														tCleanParName.Equals(tParName70318, StringComparison.OrdinalIgnoreCase))
													tTSS = tAccLoad;
											}
											// The ~L output is the summed load, converted by
											// DLbToKg under Metric.
											if (tAccLoad.IsBlank() == false)
											{
												TypedData tLoad = new TypedData(tAccLoad);
												if (metric)
													tLoad *= dataFormula.DLbToKg; // Kg
												if (dataData.UpdateItem(tLP1.flp.facdir, tLP1.flp.location,
													tCurrParName, date, tLoad))
													tAccVol = false;	//  ~L
											}
											// Reverses the load formula to give a process
											// concentration. For example, load 166.8 with res 2
											// and conversion 1 gives 10.
											if (tAccLoad.IsBlank() == false &&
												dataLP.IsValidLP(tLP1.flp.facdir, tLP1.flp.location, tCleanParName, pSql))
											{
												TypedData tProcessConc = tAccLoad / (res * tConversion * 8.34);
												if (dataData.UpdateItem(tLP1.flp.facdir, tLP1.flp.location,
													tCleanParName, date, tProcessConc))
													tAccConc = false;	//  Concentration LPs
											}
											// The ~R output is only worked out when that LP exists
											// at this location. Its validity is cached like the
											// others.
											tCurrParName = "~R" + tCleanParName;
											bool tValidLP2 = false;
											tString = $"{tLP1.flp.facdir}:{tLP1.flp.location}:{tCurrParName}";
											if (tIsValidLP.ContainsKey(tString))
												tValidLP2 = tIsValidLP[tString];
											else
											{
												tValidLP2 = dataLP.IsValidLP(tLP1.flp.facdir, tLP1.flp.location, tCurrParName, pSql);
												tIsValidLP.Add(tString, tValidLP2);
											}
											if (tValidLP2)
											{
												if (tAccLoad.IsBlank() == false)
												{
													// Effluent load uses the concentration at the EfFlow
													// location. By default it is res × conversion ×
													// concentration × 8.34. When a valid flow LP with a
													// non-blank value exists at EfFlow, it becomes
													// conversion × concentration × multiplier × flow ×
													// 8.34, with the same Par70318/Par70322/Par72013
													// factors as above. A blank effluent concentration
													// blanks the load, so the ~R, ~X, ~K and ~P outputs
													// are blanked too.
													tString = $"{tLP1.flp.facdir}:{tFlowName}:{tCleanParName}:{date.ToYYYYMMDDHHMM()}";
													TypedData tDailyFlow;
													if (tValue.ContainsKey(tString))
														tDailyFlow = tValue[tString];
													else
													{
														tDailyFlow = dataData.GetSingleValue(tLP1.flp.facdir, tFlowName,
															tCleanParName, date, pSql);
														tValue.Add(tString, tDailyFlow);
													}
													if (tDailyFlow.IsBlank() == false)
													{
														tFlowLB = res * tConversion * tDailyFlow * 8.34;
														bool tFactorFound = false;
														foreach (var parList in userVars.FlowParNames)
														{
															tString = $"{tLP1.flp.facdir}:{tFlowName}:{parList.Key}";
															if (tIsValidLP.ContainsKey(tString))
																tValidLP2 = tIsValidLP[tString];
															else
															{
																tValidLP2 = dataLP.IsValidLP(tLP1.flp.facdir, tFlowName, parList.Key, pSql);
																tIsValidLP.Add(tString, tValidLP2);
															}
															if (tValidLP2)
															{
																tString = $"{tLP1.flp.facdir}:{tFlowName}:{parList.Key}:{date.ToYYYYMMDDHHMM()}";
																TypedData tInfluent;
																if (tValue.ContainsKey(tString))
																	tInfluent = tValue[tString];
																else
																{
																	tInfluent = dataData.GetSingleValue(tLP1.flp.facdir,
																		tFlowName, parList.Key, date, pSql);
																	tValue.Add(tString, tInfluent);
																}
																// A blank flow just read stops the search and keeps
																// the default effluent load.
																if (tInfluent.IsBlank())
																	break;
																tFactorFound = true;
																tDailyFlow *= parList.Value * tInfluent * 8.34;
																if (tCleanParName.Equals(tParName70318, StringComparison.OrdinalIgnoreCase))
																{
																	tDailyFlow *= 10000;
																	tString = $"{tLP1.flp.facdir}:{tFlowName}:{tParName72013}:{date.ToYYYYMMDDHHMM()}";
																	if (tValue.ContainsKey(tString))
																		tInfluent = tValue[tString];
																	else
																	{
																		tInfluent = dataData.GetSingleValue(tLP1.flp.facdir,
																			tFlowName, tParName72013, date, pSql);
																		tValue.Add(tString, tInfluent);
																	}
																	if (tInfluent.IsBlank() == false)
																		tDailyFlow *= tInfluent;
																}
																if (tCleanParName.Equals(tParName70322, StringComparison.OrdinalIgnoreCase))
																{
																	tDailyFlow *= 10000;
																	tString = $"{tLP1.flp.facdir}:{tFlowName}:{tParName72013}:{date.ToYYYYMMDDHHMM()}";
																	if (tValue.ContainsKey(tString))
																		tInfluent = tValue[tString];
																	else
																	{
																		tInfluent = dataData.GetSingleValue(tLP1.flp.facdir,
																			tFlowName, tParName72013, date, pSql);
																		tValue.Add(tString, tInfluent);
																	}
																	if (tInfluent.IsBlank() == false)
																		tDailyFlow *= tInfluent;
																	tString = $"{tLP1.flp.facdir}:{tFlowName}:{tParName70318}:{date.ToYYYYMMDDHHMM()}";
																	if (tValue.ContainsKey(tString))
																		tInfluent = tValue[tString];
																	else
																	{
																		tInfluent = dataData.GetSingleValue(tLP1.flp.facdir,
																			tFlowName, tParName70318, date, pSql);
																		tValue.Add(tString, tInfluent);
																	}
																	if (tInfluent.IsBlank() == false)
																		tDailyFlow *= tInfluent / 100;
																	else
																		tDailyFlow = new TypedData(0.0);
																}
																break;
															}
														}
														if (tFactorFound)
															tFlowLB = tConversion * tDailyFlow;
													}
													else
														tAccLoad = TypedData.Blank;
												}
												// Writes removal (load - effluent), effluent load
												// (~X), effluent load in kg (~K, always converted)
												// and percent removed. For example, load 200 and
												// effluent 50 give ~R 150 and ~P 75.
												if (tAccLoad.IsBlank() == false)
												{
													tCurrParName = "~R" + tCleanParName;
													if (dataLP.IsValidLP(tLP1.flp.facdir, tLP1.flp.location, tCurrParName, pSql))
													{
														TypedData tTrueAccLoad = tAccLoad - tFlowLB;
														if (metric)
															tTrueAccLoad *= dataFormula.DLbToKg;
														if (dataData.UpdateItem(tLP1.flp.facdir, tLP1.flp.location,
															tCurrParName, date, tTrueAccLoad))
															tAccVdsL = false;	//  ~R
													}
													tCurrParName = "~X" + tCleanParName;
													if (dataLP.IsValidLP(tLP1.flp.facdir, tLP1.flp.location, tCurrParName, pSql))
													{
														TypedData tMasLBDay = tFlowLB;
														if (metric)
															tMasLBDay *= dataFormula.DLbToKg;
														if (dataData.UpdateItem(tLP1.flp.facdir, tLP1.flp.location,
															tCurrParName, date, tMasLBDay))
															tAccMont = false;	//  ~X
													}
													tCurrParName = "~K" + tCleanParName;
													if (dataLP.IsValidLP(tLP1.flp.facdir, tLP1.flp.location, tCurrParName, pSql))
													{
														TypedData tKgDay = tFlowLB;
														tKgDay *= dataFormula.DLbToKg;
														if (dataData.UpdateItem(tLP1.flp.facdir, tLP1.flp.location,
															tCurrParName, date, tKgDay))
															tAccUnits = false;	// ~K
													}
													tCurrParName = "~P" + tCleanParName;
													if (dataLP.IsValidLP(tLP1.flp.facdir, tLP1.flp.location, tCurrParName, pSql) &&
														(tAccLoad.IsBlank() == false))
													{
														TypedData tPercentRemoved = ((tAccLoad - tFlowLB) * 100) / tAccLoad;
														if (dataData.UpdateItem(tLP1.flp.facdir, tLP1.flp.location,
															tCurrParName, date, tPercentRemoved))
															tAccMGD = false;	// ~P
													}
												}
											}
										}
										// Every output not written for this row is stored as Blank
										// for the date.
										if (tAccVol)
											dataData.UpdateItem(tLP1.flp.facdir, tLP1.flp.location, "~L" + tCleanParName,
												date, TypedData.Blank);    // ~L
										if (tAccVdsL)
											dataData.UpdateItem(tLP1.flp.facdir, tLP1.flp.location, "~R" + tCleanParName,
												date, TypedData.Blank);  //  ~R
										if (tAccMont)
											dataData.UpdateItem(tLP1.flp.facdir, tLP1.flp.location, "~X" + tCleanParName,
												date, TypedData.Blank);  // ~X
										if (tAccUnits)
											dataData.UpdateItem(tLP1.flp.facdir, tLP1.flp.location, "~K" + tCleanParName,
												date, TypedData.Blank);  // ~K
										if (tAccMGD)
											dataData.UpdateItem(tLP1.flp.facdir, tLP1.flp.location, "~P" + tCleanParName,
												date, TypedData.Blank);   // ~P
										if (tAccConc)
											dataData.UpdateItem(tLP1.flp.facdir, tLP1.flp.location, tCleanParName,
												date, TypedData.Blank);  //  Conc LP
									}
								}
								// Second pass over the same LP rows. Each name that resolves to a
								// chemical record gets its ~C, ~#, ~$, ~& and ~* results; other
								// names are skipped.
								foreach (DataRow cRow in tData.Rows) // Saturn LPs
								{
									TypedData tConc = TypedData.Blank;
									TypedData tProcessLoad = TypedData.Blank;
									if (cRow["ParDecimal"] is System.DBNull == false)
									{
										var tDecimals = (int)cRow["ParDecimal"];
									}
									string tChemName = cRow["ParName"] as string;
									ChemicalRec tChemical = null;
									tString = $"{tLP1.flp.facdir}:{tChemName}";
									if (tChemicalRecord.ContainsKey(tString))
										tChemical = tChemicalRecord[tString];
									else
									{
										tChemical = dataChemical.GetChemical(tLP1.flp.facdir, tChemName,
											dataChemical.ChemicalType.Chemical, pSql);
										tChemicalRecord.Add(tString, tChemical);
									}
									if (tChemical != null)
									{
										tString = $"{tLP1.flp.facdir}:{tLP1.flp.location}:{tChemName}:{date.ToYYYYMMDDHHMM()}";
										if (tValue.ContainsKey(tString))
											tProcessLoad = tValue[tString];
										else
										{
											tProcessLoad = dataData.GetSingleValue(tLP1.flp.facdir, tLP1.flp.location, tChemName,
												date, pSql);
											tValue.Add(tString, tProcessLoad);
										}
										if (tProcessLoad.IsBlank() == false)
										{
											// Converts the stored amount to pounds: kilograms ÷
											// 0.45359, gallons × 8.34 × specific gravity, liters ÷
											// 0.45359 × specific gravity. For example, 10 kg gives
											// about 22.05 lb. Any other unit leaves tConc Blank,
											// so every output for this chemical is blanked.
											switch (tChemical.ChemUnit)
											{
												case dataChemical.ChemicalUnitType.Pounds:
													tConc = tProcessLoad;
													break;
												case dataChemical.ChemicalUnitType.Kilograms:
													tConc = tProcessLoad / 0.45359;
													break;
												case dataChemical.ChemicalUnitType.Gallons:
													tConc = tProcessLoad * 8.34 * tChemical.ChemSpecGrav;
													break;
												case dataChemical.ChemicalUnitType.Liters:
													tConc = (tProcessLoad / 0.45359) * tChemical.ChemSpecGrav;
													break;
											}
										}
										string tCurrParName = "~C" + tChemName;
										tAccConc = true;
										if (tConc.IsBlank() == false && res.IsBlank() == false &&
											dataLP.IsValidLP(tLP1.flp.facdir, tLP1.flp.location, tCurrParName, pSql))
										{
											// Concentration in the flow: pounds × ChemPercent ÷
											// res ÷ 8.34.
											TypedData tCalc = (((tConc * tChemical.ChemPercent) / res) / 8.34);
											if (dataData.UpdateItem(tLP1.flp.facdir, tLP1.flp.location, tCurrParName,
												date, tCalc))
												tAccConc = false;	//  ~C
										}
										if (tAccConc)
											dataData.UpdateItem(tLP1.flp.facdir, tLP1.flp.location, tCurrParName,
												date, TypedData.Blank);

										// Pounds per unit of flow, written only when Metric is
										// off.
										if (metric == false)
										{
											tCurrParName = "~#" + tChemName;
											tAccConc = true;
											if (tConc.IsBlank() == false && res.IsBlank() == false &&
												dataLP.IsValidLP(tLP1.flp.facdir, tLP1.flp.location, tCurrParName, pSql))
											{
												TypedData tCalc = tConc / res;
												if (dataData.UpdateItem(tLP1.flp.facdir, tLP1.flp.location, tCurrParName,
													date, tCalc))
													tAccConc = false;  //  ~#
											}
											if (tAccConc)
												dataData.UpdateItem(tLP1.flp.facdir, tLP1.flp.location, tCurrParName,
													date, TypedData.Blank);
										}
										tCurrParName = "~$" + tChemName;
										tAccConc = true;
										if (tConc.IsBlank() == false && res.IsBlank() == false &&
											dataLP.IsValidLP(tLP1.flp.facdir, tLP1.flp.location, tCurrParName, pSql))
										{
											// Cost is applied per pound, then converted back to
											// the chemical's own unit. For example, 22.05 lb from
											// 10 kg at cost 2 gives 44.1 × 0.45359 ≈ 20, which is
											// 10 kg × 2.
											TypedData tCalc = tConc * tChemical.ChemCost;
											switch (tChemical.ChemUnit)
											{
												case dataChemical.ChemicalUnitType.Kilograms:
													tCalc *= 0.45359;
													break;
												case dataChemical.ChemicalUnitType.Gallons:
													tCalc = (tCalc / 8.34) / tChemical.ChemSpecGrav;
													break;
												case dataChemical.ChemicalUnitType.Liters:
													tCalc = (tCalc * 0.45359) / tChemical.ChemSpecGrav;
													break;
											}
											if (dataData.UpdateItem(tLP1.flp.facdir, tLP1.flp.location, tCurrParName,
												date, tCalc))
												tAccConc = false;	//  ~$
										}
										if (tAccConc)
											dataData.UpdateItem(tLP1.flp.facdir, tLP1.flp.location, tCurrParName,
												date, TypedData.Blank);  // ~$

										tCurrParName = "~&" + tChemName;
										tAccConc = true;
										if (tConc.IsBlank() == false && res.IsBlank() == false &&
											dataLP.IsValidLP(tLP1.flp.facdir, tLP1.flp.location, tCurrParName, pSql))
										{
											// Same as ~$ but divided by res. Under Metric it is
											// further divided by 3.7853.
											TypedData tCalc = (tConc * tChemical.ChemCost) / res; //  in gallons
											switch (tChemical.ChemUnit)
											{
												case dataChemical.ChemicalUnitType.Kilograms:
													tCalc *= 0.45359;
													break;
												case dataChemical.ChemicalUnitType.Gallons:
													tCalc = (tCalc / 8.34) / tChemical.ChemSpecGrav;
													break;
												case dataChemical.ChemicalUnitType.Liters:
													tCalc = (tCalc * 0.45359) / tChemical.ChemSpecGrav;
													break;
											}
											if (metric)
												tCalc /= 3.7853; //    Convert to $/1000L
											if (dataData.UpdateItem(tLP1.flp.facdir, tLP1.flp.location, tCurrParName,
												date, tCalc))
												tAccConc = false;	//  ~&
										}
										if (tAccConc)
											dataData.UpdateItem(tLP1.flp.facdir, tLP1.flp.location, tCurrParName,
												date, TypedData.Blank);  // ~&
										// "~&" is stored as blank when not computed, like the
										// other outputs.
										tCurrParName = "~*" + tChemName;
										tAccConc = true;
										if (tConc.IsBlank() == false && res.IsBlank() == false &&
											dataLP.IsValidLP(tLP1.flp.facdir, tLP1.flp.location, tCurrParName, pSql))
										{
											// Ratio to the load saved in tTSS, scaled by 1000
											// under Metric or by 2000 otherwise.
											TypedData tCalc = tConc / tTSS;
											if (metric)
												tCalc *= 1000;
											else
												tCalc *= 2000;
											if (dataData.UpdateItem(tLP1.flp.facdir, tLP1.flp.location, tCurrParName,
												date, tCalc))
												tAccConc = false;	//  ~*
										}
										if (tAccConc)
											dataData.UpdateItem(tLP1.flp.facdir, tLP1.flp.location, tCurrParName,
												date, TypedData.Blank);  // ~*
									}
								}
							}
						}
						// The flow returned for the date is scaled by 0.45359 when Metric is on.
						// The method returns right after the loop.
						if (res.IsBlank() == false && metric)
							res *= 0.45359;
						func.Value.Add(date, res);
					}
					return;
				}
			}
		}
		#endregion ACCUM

		#region ACODE

		/// <summary>
		/// Needs two parameters and a context entry for the date. It reads the first parameter's
		/// value at the date shifted by the number of days in the second parameter's expression
		/// text and keeps it only when it is an AlphaCode.
		/// </summary>
		private static void wACODE(Function func)
		{
			func.funcState = Function.State.Evaluated;
			foreach (var date in func.Formula.DomainDates)
			{
				TypedData res = TypedData.Blank;
				if ((func.Parameters.Count == 2) && (func.Context.ContainsKey(date)))
				{
					int tDaysOffset;
					// A failed parse leaves the offset at 0, so the same date is read. For
					// example, "-1" reads the previous day.
					Int32.TryParse(func.Parameters[1].Expression, out tDaysOffset);
					var toConvert = func.Parameters[0].Value(date.AddDays(tDaysOffset));
					if (toConvert.Type == TypedData.DataType.AlphaCode)
						res = new TypedData(toConvert);
				}
				func.Value.Add(date, res);
			}
		}
		#endregion ACODES

		#region Arcosine

		/// <summary>
		/// Returns the arccosine in degrees, keeping the input type. For example, 0.5 gives 60.
		/// Inputs outside -1 to 1 make Math.Acos return NaN, which becomes Blank.
		/// </summary>
		private static void wACOS(Function func)
		{
			func.funcState = Function.State.Evaluated;
			foreach (var date in func.Formula.DomainDates)
			{
				TypedData res;
				if (func.Parameters.Count == 1)
				{
					var tVal = func.Parameters[0].Value(date);
					if (tVal.IsNumeric())
					{
						var tResp = Math.Acos(tVal.Value);
						if (!double.IsNaN(tResp))
							res = new TypedData((tResp * (180 / Math.PI)), tVal.Type);  // in degrees
						else
							res = TypedData.Blank;
					}
					else
						res = TypedData.Blank;
				}
				else
					res = TypedData.Blank;
				func.Value.Add(date, res);
			}
		}

		#endregion

		#region Add

		/// <summary>
		/// Adds the two parameter values with the TypedData + operator, which decides how blanks
		/// and types combine. Unlike the others, this method sets the state only after every date
		/// is filled.
		/// </summary>
		private static void wADD(Function func)
		{
			foreach (var date in func.Formula.DomainDates)
			{
				if (func.Parameters.Count == 2)
				{
					func.Value.Add(date, func.Parameters[0].Value(date) + func.Parameters[1].Value(date));
				}
				else
					func.Value.Add(date, TypedData.Blank);
			}
			func.funcState = Function.State.Evaluated;
		}

		#endregion

		#region Alpha

		/// <summary>
		/// Converts the parameter's expression text, not its evaluated value, so every date gets
		/// the same alpha code. Blank or whitespace text gives Blank.
		/// </summary>
		private static void wALPHA(Function func)
		{
			func.funcState = Function.State.Evaluated;
			foreach (var date in func.Formula.DomainDates)
			{
				var res = TypedData.Blank;
				if (func.Parameters.Count == 1)
				{
					string tData = func.Parameters[0].Expression;
					if (!string.IsNullOrWhiteSpace(tData))
						res = new TypedData(tData.ToAlphaCode(), TypedData.DataType.AlphaCode);
				}
				func.Value.Add(date, res);
			}
		}
		#endregion Alpha

		#region And

		/// <summary>
		/// Returns a boolean TypedData that is true only when both values are numeric and non-zero.
		/// A wrong parameter count gives 0.0 rather than Blank.
		/// </summary>
		private static void wAND(Function func)
		{
			func.funcState = Function.State.Evaluated;
			foreach (var date in func.Formula.DomainDates)
			{
				TypedData res;
				if (func.Parameters.Count == 2)
				{
					var tOne = func.Parameters[0].Value(date);
					var tTwo = func.Parameters[1].Value(date);
					res = new TypedData((tOne.IsNumeric()) && (tOne.Value != 0) &&
						(tTwo.IsNumeric()) && (tTwo.Value != 0));
				}
				else
					res = new TypedData(0.0);
				func.Value.Add(date, res);
			}
		}
		#endregion And

		#region APPLY Object Conversion
		/// <summary>
		/// Needs two parameters and a context entry for the date. It puts the first parameter's
		/// value with the date's context into a one-element TypedDataArray, calls Sum, and returns
		/// element 0 of the array after that call.
		/// </summary>
		private static void wAPPLY(Function func)
		{
			func.funcState = Function.State.Evaluated;
			foreach (var date in func.Formula.DomainDates)
			{
				TypedData res = TypedData.Blank;
				if ((func.Parameters.Count == 2) && (func.Context.ContainsKey(date)))
				{
					var tContext = func.Context[date];
					res = func.Parameters[0].Value(date);
					var tParameter = new TypedDataArray();
					tParameter.Add(res, tContext);
					tParameter.Sum();
					res = tParameter[0];
				}
				func.Value.Add(date, res);
			}
		}
		#endregion APPLY

	}
}
