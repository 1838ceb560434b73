/*
 * Turns an LP(...) reference into a Context that names a facility, location and parameter, plus a
 * disposition, a multiplier, an optional constant value and an optional associated flow context.
 * SplitLPIntoContext splits the text with SplitLP and SplitParameters and resolves the location
 * part first, because the parameter part and every table lookup depend on the chosen facility and
 * location. Indirect references are resolved against the facility's Section, Process, LP, Location
 * and BioSite tables, each lookup on its own short-lived Sql connection. Conversion factors come
 * from the shared userVars.FlowParNames, ConcUnits and BioUnits dictionaries. The rest are numeric
 * helpers for rounding, nudging limits, interpolation and the normal distribution.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;

namespace ZendeLia
{
	public partial class dataFormula : dataBaseClass
	{
		/// <summary>
		/// Builds a context for one LP expression from the caller's Context, which serves as the
		/// source of inherited values; any part that is empty or "~" keeps the inherited value. For
		/// example, "LP(Plant:Site1,BOD)" sets FacName to the mapped name of "Plant" if that
		/// facility exists, LocName to "Site1" and ParName to "BOD". A second LP text, if given, is
		/// parsed against the result and stored as AssociatedContext.
		/// </summary>
		public static Context SplitLPIntoContext(String strParameters, String strSecondLP, Context Context)
		{
			Context NewContext = new Context(Context);
			List<string> SplitParameters = SplitLP(strParameters);
			// Only a list of exactly two parts is resolved: "LP(A)" or "LP(A,B,C)" falls to the
			// else branch, which clears LocName and ParName and keeps the inherited multiplier.
			if (SplitParameters.Count == 2) // LP(Parameters) or LP(Parameters,Parameters)
			{
				NewContext.Multiplier = 1; // clear multiplier on new context
				// A facility prefix is everything before the last colon, so "A:B:Site" gives
				// facility "A:B" and location "Site". The prefix is removed even when the facility
				// does not exist, and then the inherited FacName stays.
				if (!String.IsNullOrEmpty(SplitParameters[0]) && !SplitParameters[0].Equals("~") && SplitParameters[0].Contains(":"))
				{
					int n = SplitParameters[0].LastIndexOf(':');
					String sFacName;
					sFacName = dataFacility.FacilityName(SplitParameters[0].Substring(0, n));
					if (new dataFacility().ItemExists(sFacName))
					{
						NewContext.FacName = sFacName;
					}
					SplitParameters[0] = SplitParameters[0].Substring(n + 1);
				}
				if (!String.IsNullOrEmpty(SplitParameters[0]) && !SplitParameters[0].Equals("~"))
				{
					// The first character of the location part picks the kind of reference: '!'
					// and '?' are prefixes, and anything else is taken as a literal location name.
					switch (SplitParameters[0][0])
					{
						case '!': // reference to system type
							// ! !G !K !L
							// ! = Use LEFFENT flow for the site because system type is undefined
							// All flow parameters can be padded with flow conversion factors for quick dosing site comparison. If an entry is to the left of the "/", pad it with a "?" , if right, with a "!".
							SplitParameters[0] = SplitParameters[0].Substring(1);
							// After the '!' is removed, any remaining text is the location, so a
							// bare "!" keeps the inherited location.
							if (!String.IsNullOrEmpty(SplitParameters[0]) && (!SplitParameters[0].Equals("~")))
							{
								NewContext.LocName = SplitParameters[0];
							}
							NewContext.Disposition = Context.DispositionType.None;
							NewContext.Multiplier = 1;
							NewContext.ConstantData = TypedData.Blank;
							// The parameter part has not been processed yet, so the parameter in
							// this lookup is still the inherited one. Its flow factor is used if
							// it is a flow parameter; otherwise the factor for its LP units is
							// used, and otherwise ConstantData stays Blank.
							double MGDmult;
							if (userVars.FlowParNames.TryGetValue(NewContext.ParName, out MGDmult))
							{
								NewContext.ConstantData = new TypedData(MGDmult);
							}
							else if (LPConc(NewContext, out MGDmult))
							{
								NewContext.ConstantData = new TypedData(MGDmult);
							}
							break;
						case '?': // reference to specified parameter
							// ?<#><param> is a reference to another parameter usually in system type when system type is unspecified for MGD including conversion to MGD
							// ?param is just a reference to a parameter
							SplitParameters[0] = SplitParameters[0].Substring(1);
							if (!String.IsNullOrEmpty(SplitParameters[0]))
							{
								// Only the first digit is parsed, and whatever follows it is
								// discarded whenever the connection opens, because every digit
								// case overwrites the location text. If the connection does not
								// open, the text after the digit becomes the location.
								if (char.IsDigit(SplitParameters[0][0]))
								{
									int n = int.Parse(SplitParameters[0].Substring(0, 1));
									SplitParameters[0] = SplitParameters[0].Substring(1);
									switch (n)
									{
										// Finds the process for the current location, first by
										// process name and then by its EfFlow. Failing that, it
										// finds the section whose name or LocName1..LocName5
										// matches and takes that section's process.
										case 0: // :?0<proc> - Cascade two lstrcpy equations upstream link element to process element to EF
											{
												using (Sql sql = new Sql())
												{
													if (sql != null && sql.ConnectionOpen)
													{
														string LocName = StringEx.SqlSafe(NewContext.LocName);
														string Dir = dataFacility.FacilityDir(NewContext.FacName, sql);
														string p = sql.ReadString(@"SELECT ProcessName FROM """ + Dir + "_Process" + @""" WHERE ProcessName = '" + LocName + @"'");
														if (String.IsNullOrEmpty(p))
															p = sql.ReadString(@"SELECT ProcessName FROM """ + Dir + "_Process" + @""" WHERE EfFlow = '" + LocName + @"'");
														if (String.IsNullOrEmpty(p))
														{
															string s = sql.ReadString(@"SELECT SectionName FROM """ + Dir + "_Section" + @""" WHERE SectionName = '" + LocName + @"'");
															if (String.IsNullOrEmpty(s))
															{
																s = sql.ReadString(@"SELECT SectionName FROM """ + Dir + "_Section" +
																	@""" WHERE LocName1 = '" + LocName + @"' OR LocName2 = '" + LocName + @"' OR LocName3 = '" + LocName + @"' OR LocName4 = '" + LocName + @"' OR LocName5 = '" + LocName + @"'");
															}
															if (!String.IsNullOrEmpty(s))
															{
																p = sql.ReadString(@"SELECT ProcessName FROM """ + Dir + "_Section" + @""" WHERE SectionName = '" + StringEx.SqlSafe(s) + @"'");
															}
															// A multiplier is only set for a non-summary section
															// whose process was found. If s stayed empty, p is
															// empty as well and the check stops before the
															// Summary query.
															if (!String.IsNullOrEmpty(p) && (!sql.ReadBoolean(@"SELECT Summary FROM """ + Dir + "_Section" + @""" WHERE SectionName = '" + StringEx.SqlSafe(s) + @"'")))
															{
																// Parses the parameter part against the process
																// location so that the test below sees the parameter
																// it would finally resolve to.
																Context Right = SplitLPIntoContext("LP(~," + SplitParameters[1] + ")", null, new Context(NewContext.FacName, p, NewContext.ParName, NewContext.DateTime, NewContext.DataMethod));
																if (!String.IsNullOrEmpty(Right.ParName) && Right.ParName.StartsWith("~L", StringComparison.OrdinalIgnoreCase) ||
																	userVars.FlowParNames.ContainsKey(Right.ParName))
																{
																	// The connection is released before the two GetValue
																	// calls below; nothing after this point in the block
																	// uses sql.
																	sql.Dispose();
																	// "LP(~,!)" keeps the given location and takes the
																	// '!' path, which selects that site's flow
																	// parameter. For example, a section flow of 2 and a
																	// process flow of 8 give a multiplier of 0.25.
																	TypedData Sec = GetValue("LP(~,!)", new Context(NewContext) { LocName = s });
																	TypedData Pro = GetValue("LP(~,!)", new Context(NewContext) { LocName = p });
																	NewContext.Multiplier = (Sec / Pro).ToDouble();
																	NewContext.Disposition = Context.DispositionType.Multiplier;
																}
															}
														}
														// The location becomes the process, or the empty
														// string when none was found, in which case the
														// inherited location is kept.
														SplitParameters[0] = p;
													}
												}
											}
											break;
										// "?1" to "?5" find the section that holds the current
										// location and replace the location with that section's
										// LocName column of the same number, so "?3" reads
										// LocName3.
										case 1:
										case 2:
										case 3:
										case 4:
										case 5:
											{
												using (Sql sql = new Sql())
												{
													if (sql != null && sql.ConnectionOpen)
													{
														string LocName = StringEx.SqlSafe(NewContext.LocName);
														string Dir = dataFacility.FacilityDir(NewContext.FacName, sql);
														string Sec = sql.ReadString(@"SELECT SectionName FROM """ + Dir + "_Section" + @""" WHERE SectionName = '" + LocName + @"'");
														if (String.IsNullOrEmpty(Sec))
														{
															Sec = sql.ReadString(@"SELECT SectionName FROM """ + Dir + "_Section" +
																@""" WHERE LocName1 = '" + LocName + @"' OR LocName2 = '" + LocName + @"' OR LocName3 = '" + LocName + @"' OR LocName4 = '" + LocName + @"' OR LocName5 = '" + LocName + @"'");
														}
														SplitParameters[0] = sql.ReadString(@"SELECT LocName" + n.ToString() + @" FROM """ + Dir + "_Section" + @""" WHERE SectionName = '" + StringEx.SqlSafe(Sec) + @"'");
													}
												}
											}
											break;
										// "?6" to "?8" read the section's Size column numbered
										// n-5, so "?7" reads Size2. That value becomes the
										// constant, with the multiplier reset, and the section
										// itself becomes the location.
										case 6:
										case 7:
										case 8:
											{
												using (Sql sql = new Sql())
												{
													if (sql != null && sql.ConnectionOpen)
													{
														string LocName = StringEx.SqlSafe(NewContext.LocName);
														string Dir = dataFacility.FacilityDir(NewContext.FacName, sql);
														string Sec = sql.ReadString(@"SELECT SectionName FROM """ + Dir + "_Section" + @""" WHERE SectionName = '" + LocName + @"'");
														if (String.IsNullOrEmpty(Sec))
														{
															Sec = sql.ReadString(@"SELECT SectionName FROM """ + Dir + "_Section" +
																@""" WHERE LocName1 = '" + LocName + @"' OR LocName2 = '" + LocName + @"' OR LocName3 = '" + LocName + @"' OR LocName4 = '" + LocName + @"' OR LocName5 = '" + LocName + @"'");
														}
														NewContext.Multiplier = 1;
														NewContext.ConstantData = new TypedData(sql.ReadObject(@"SELECT Size" + (n - 5).ToString() + @" FROM """ + Dir + "_Section" + @""" WHERE SectionName = '" + StringEx.SqlSafe(Sec) + @"'"));
														SplitParameters[0] = Sec;
													}
												}
											}
											break;
										// Searches in this order: process name, process EfFlow,
										// section name, then the section LocName columns. The
										// location becomes that process's EfFlow.
										case 9: // :?9<proc> - Cascade process element EF with relation of two lstrcpy equations
											{
												using (Sql sql = new Sql())
												{
													if (sql != null && sql.ConnectionOpen)
													{
														string LocName = StringEx.SqlSafe(NewContext.LocName);
														string Dir = dataFacility.FacilityDir(NewContext.FacName, sql);
														string p = sql.ReadString(@"SELECT ProcessName FROM """ + Dir + "_Process" + @""" WHERE ProcessName = '" + LocName + @"'");
														if (String.IsNullOrEmpty(p))
															p = sql.ReadString(@"SELECT ProcessName FROM """ + Dir + "_Process" + @""" WHERE EfFlow = '" + LocName + @"'");
														if (String.IsNullOrEmpty(p))
														{
															p = sql.ReadString(@"SELECT ProcessName FROM """ + Dir + "_Section" + @""" WHERE SectionName = '" + LocName + @"'");
														}
														if (String.IsNullOrEmpty(p))
														{
															p = sql.ReadString(@"SELECT ProcessName FROM """ + Dir + "_Section" +
																@""" WHERE LocName1 = '" + LocName + @"' OR LocName2 = '" + LocName + @"' OR LocName3 = '" + LocName + @"' OR LocName4 = '" + LocName + @"' OR LocName5 = '" + LocName + @"'");
														}
														SplitParameters[0] = sql.ReadString(@"SELECT EfFlow FROM """ + Dir + "_Process" + @""" WHERE ProcessName = '" + StringEx.SqlSafe(p) + @"'");
													}
												}
											}
											break;
									}
								}
							}
							else
							{
								// This branch handles a bare "?": the location becomes the section
								// that is named, or lists, the current location. "?name" with a
								// non-digit first character skips every lookup, and the name
								// becomes the location.
								using (Sql sql = new Sql())
								{
									if (sql != null && sql.ConnectionOpen)
									{
										string LocName = StringEx.SqlSafe(NewContext.LocName);
										string Dir = dataFacility.FacilityDir(NewContext.FacName, sql);
										string s = sql.ReadString(@"SELECT SectionName FROM """ + Dir + "_Section" + @""" WHERE SectionName = '" + LocName + @"'");
										if (String.IsNullOrEmpty(s))
										{
											s = sql.ReadString(@"SELECT SectionName FROM """ + Dir + "_Section" +
												@""" WHERE LocName1 = '" + LocName + @"' OR LocName2 = '" + LocName + @"' OR LocName3 = '" + LocName + @"' OR LocName4 = '" + LocName + @"' OR LocName5 = '" + LocName + @"'");
										}
										SplitParameters[0] = s;
									}
								}
							}
							// An empty lookup result leaves the inherited location unchanged.
							if (!String.IsNullOrEmpty(SplitParameters[0]) && (!SplitParameters[0].Equals("~")))
							{
								NewContext.LocName = SplitParameters[0];
							}
							break;
						default:
							NewContext.LocName = SplitParameters[0];
							break;
					}
				}
				// Set by a doubled prefix ("@@", "##" or "&&"). Once the final parameter is known,
				// the multiplier is then also scaled by that parameter's concentration-unit
				// factor.
				bool bMultiply = false;
				if (!String.IsNullOrEmpty(SplitParameters[1]) && !SplitParameters[1].Equals("~"))
				{
					switch (SplitParameters[1][0])
					{
						case '$': // Less than lower limit and greater than upper limit
							// Only a bare "$" gives a constant: 1.0 when InService holds and 0.0
							// otherwise. Nulling the part keeps the inherited parameter. Longer
							// text such as "$X" becomes the parameter name unchanged.
							if (SplitParameters[1].Length == 1)
							{
								NewContext.ConstantData = new TypedData(InService(NewContext) ? 1.0 : 0.0);
								SplitParameters[1] = null;
							}
							break;
						case '?': // parameter specified, e.g. ?GALL_TIME_TO_BIOROX
							// The text after the '?' is passed to BaseParameter together with the
							// current parameter name, and its result becomes the parameter.
							SplitParameters[1] = BaseParameter(NewContext.ParName, SplitParameters[1].Substring(1));
							break;
						case '\'':
							// Only two-character forms are handled. "'0" gives the site area as a
							// constant, and "'1" to "'4" replace the parameter with the site's
							// UserPar column of that number. Other forms such as "'7" are kept as
							// a literal parameter name.
							if (SplitParameters[1].Length == 2)
							{
								if (SplitParameters[1][1] == '0')
								{// :'0 - Area of site: 'sarea
									using (Sql sql = new Sql())
									{
										if (sql != null && sql.ConnectionOpen)
										{
											object oBlob = sql.ReadObject(dataFacility.FacilitySql(@"SELECT Detail FROM ""{0}Location"" WHERE LocName = '" + StringEx.SqlSafe(NewContext.LocName) + @"' AND LocType = " + ((int)dataLocation.LocType.BioSite).ToString(), NewContext.FacName, sql));
											if (oBlob != null)
											{
												// The blob is pinned so that PtrToStructure can read
												// it in place as a BioSiteDetail layout. The handle
												// is freed as soon as the structure has been copied
												// out.
												GCHandle hBlob = GCHandle.Alloc((byte[])oBlob, GCHandleType.Pinned);
												dataLocation.BioSiteDetail BSD = (dataLocation.BioSiteDetail)Marshal.PtrToStructure(hBlob.AddrOfPinnedObject(), typeof(dataLocation.BioSiteDetail));
												hBlob.Free();
												NewContext.ConstantData = new TypedData(BSD.SiteArea);
											}
											else
											{
												NewContext.ConstantData = TypedData.Blank;
											}
										}
									}
									// Nulling the part keeps the inherited parameter; the value is
									// carried in ConstantData instead.
									SplitParameters[1] = null;
								}
								else if (char.IsDigit(SplitParameters[1][1]))
								{
									int n = int.Parse(SplitParameters[1].Substring(1));
									if ((n >= 1) && (n <= 4))
									{
										using (Sql sql = new Sql())
										{
											if (sql != null && sql.ConnectionOpen)
											{
												SplitParameters[1] = sql.ReadString(dataFacility.FacilitySql(@"SELECT UserPar" + n.ToString() + @" FROM ""{0}BioSite"" WHERE BioSiteName = '" + StringEx.SqlSafe(NewContext.LocName) + "'", NewContext.FacName, sql));
											}
										}
									}
								}
							}
							break;
						case '!': // multiply lp by this mgd factor
							NewContext.Disposition = Context.DispositionType.Multiplier;
							// An optional unit letter scales the multiplier before the flow factor
							// is applied; for example, "!G" multiplies by 1e+6 and then by the
							// site's flow factor.
							if (SplitParameters[1].Length > 1)
							{
								switch (SplitParameters[1][1])
								{
									case 'G': // GPD
										SplitParameters[1] = SplitParameters[1].Substring(2);
										NewContext.Multiplier *= 1e+6;
										break;
									case 'K': // KPD
										SplitParameters[1] = SplitParameters[1].Substring(2);
										NewContext.Multiplier *= dataFormula.D378;
										break;
									case 'L': // LPD
										SplitParameters[1] = SplitParameters[1].Substring(2);
										NewContext.Multiplier *= 378.53e+4;
										break;
									default: // Customary MGD
										SplitParameters[1] = SplitParameters[1].Substring(1);
										break;
								}
							}
							// Look for the flow parameter appropriate for this named location and add it to context for extracting into message queue.
							SplitParameters[1] = FlowParName(NewContext.FacName, NewContext.LocName);
							if (!String.IsNullOrEmpty(SplitParameters[1]))
							{
								double FlowMultiplier;
								if (userVars.FlowParNames.TryGetValue(SplitParameters[1], out FlowMultiplier))
								{
									NewContext.Multiplier *= FlowMultiplier;
								}
							}
							break;
						case '@':  // multiply loading parameter by flow
							// Loading attaches the site's flow parameter as AssociatedContext with
							// that parameter's flow factor. Unlike '#' and '&', '@' leaves the
							// main multiplier alone.
							NewContext.Disposition = Context.DispositionType.Loading;
							if (SplitParameters[1].Length > 1)
							{
								if (SplitParameters[1][1].Equals('@'))
								{ // multiply by flow and convert value to mgd
									SplitParameters[1] = SplitParameters[1].Substring(2);
									bMultiply = true;
								}
								else
								{
									SplitParameters[1] = SplitParameters[1].Substring(1);
								}
							}
							else
							{
								SplitParameters[1] = SplitParameters[1].Substring(1);
							}
							// AssociatedContext is created even when the site has no flow
							// parameter; in that case its ParName is null and its facility and
							// location are not set.
							NewContext.AssociatedContext = new Context();
							NewContext.AssociatedContext.ParName = FlowParName(NewContext.FacName, NewContext.LocName);
							if (!String.IsNullOrEmpty(NewContext.AssociatedContext.ParName))
							{// found site with flow parameter, store as associated context
								NewContext.AssociatedContext.FacName = NewContext.FacName;
								NewContext.AssociatedContext.LocName = NewContext.LocName;
								double FlowMultiplier;
								if (userVars.FlowParNames.TryGetValue(NewContext.AssociatedContext.ParName, out FlowMultiplier))
								{
									NewContext.AssociatedContext.Multiplier *= FlowMultiplier;
								}
							}
							break;
						case '#':  // multiply loading parameter by flow
							// Same as '@', but when a flow parameter is found the main multiplier
							// is also scaled by DLbToKg.
							NewContext.Disposition = Context.DispositionType.Loading;
							if (SplitParameters[1].Length > 1)
							{
								if (SplitParameters[1][1].Equals('#'))
								{ // multiply by flow and convert value to mgd
									SplitParameters[1] = SplitParameters[1].Substring(2);
									bMultiply = true;
								}
								else
								{
									SplitParameters[1] = SplitParameters[1].Substring(1);
								}
							}
							else
							{
								SplitParameters[1] = SplitParameters[1].Substring(1);
							}
							NewContext.AssociatedContext = new Context();
							NewContext.AssociatedContext.ParName = FlowParName(NewContext.FacName, NewContext.LocName);
							if (!String.IsNullOrEmpty(NewContext.AssociatedContext.ParName))
							{// found site with flow parameter, store as associated context
								NewContext.AssociatedContext.FacName = NewContext.FacName;
								NewContext.AssociatedContext.LocName = NewContext.LocName;
								double FlowMultiplier;
								if (userVars.FlowParNames.TryGetValue(NewContext.AssociatedContext.ParName, out FlowMultiplier))
								{
									NewContext.AssociatedContext.Multiplier *= FlowMultiplier;
								}
								NewContext.Multiplier *= dataFormula.DLbToKg;
							}
							break;
						case '&':  // multiply loading parameter by flow
							// Same as '#', except that the main scaling is DLbToKg * 1000.
							NewContext.Disposition = Context.DispositionType.Loading;
							if (SplitParameters[1].Length > 1)
							{
								if (SplitParameters[1][1].Equals('&'))
								{ // multiply by flow and convert value to mgd
									SplitParameters[1] = SplitParameters[1].Substring(2);
									bMultiply = true;
								}
								else
								{
									SplitParameters[1] = SplitParameters[1].Substring(1);
								}
							}
							else
							{
								SplitParameters[1] = SplitParameters[1].Substring(1);
							}
							NewContext.AssociatedContext = new Context();
							NewContext.AssociatedContext.ParName = FlowParName(NewContext.FacName, NewContext.LocName);
							if (!String.IsNullOrEmpty(NewContext.AssociatedContext.ParName))
							{// found site with flow parameter, store as associated context
								NewContext.AssociatedContext.FacName = NewContext.FacName;
								NewContext.AssociatedContext.LocName = NewContext.LocName;
								double FlowMultiplier;
								if (userVars.FlowParNames.TryGetValue(NewContext.AssociatedContext.ParName, out FlowMultiplier))
								{
									NewContext.AssociatedContext.Multiplier *= FlowMultiplier;
								}
								NewContext.Multiplier *= dataFormula.DLbToKg * 1000;
							}
							break;
						case '"': // report system type
							break;
						case '%':
							break;
					}
					// Whatever text is left after the prefix handling becomes the parameter name.
					if (!String.IsNullOrEmpty(SplitParameters[1]) && !SplitParameters[1].Equals("~"))
					{
						NewContext.ParName = SplitParameters[1];
					}
					// Every loading expression, whether from '@', '#' or '&', has its parameter
					// reduced with BaseParameter(name, null).
					if (NewContext.Disposition == Context.DispositionType.Loading)
					{
						NewContext.ParName = BaseParameter(NewContext.ParName, null);
					}
					// For a doubled prefix, the multiplier is scaled by the concentration factor
					// of the final location and parameter; if no units or factor are found, it is
					// left unchanged.
					if (bMultiply && !String.IsNullOrEmpty(NewContext.ParName))
					{
						double Conc;
						if (LPConc(NewContext, out Conc))
						{
							NewContext.Multiplier *= Conc;
						}
					}
				}
			}
			else // empty LP parameters
			{
				NewContext.LocName = null;
				NewContext.ParName = null;
			}
			// The second LP is parsed with this context as its base, so it inherits the facility,
			// location and parameter just resolved. It replaces any AssociatedContext set above.
			if (!String.IsNullOrEmpty(strSecondLP) && strSecondLP.StartsWith("LP("))
			{
				NewContext.AssociatedContext = SplitLPIntoContext(strSecondLP, null, NewContext);
				if (NewContext.Disposition == Context.DispositionType.Loading)
				{
					// For loading, the associated multiplier restarts at 1 and then takes only
					// that parameter's flow factor.
					NewContext.AssociatedContext.Multiplier = 1; // clear multiplier on new context
					double FlowMultiplier;
					if (userVars.FlowParNames.TryGetValue(NewContext.AssociatedContext.ParName, out FlowMultiplier))
					{
						NewContext.AssociatedContext.Multiplier *= FlowMultiplier;
					}
				}
			}
			return NewContext;
		}
		/// <summary>
		/// Returns the parameter parts between the first '(' and the closing ')', so "LP(A,B)"
		/// gives ["A","B"]. Text with no '(' or no trailing ')' gives an empty list, which callers
		/// treat as not having two parts.
		/// </summary>
		static List<String> SplitLP(String strParameters)
		{
			int nLP = strParameters.IndexOf('(');
			if (nLP >= 0)
			{
				if (strParameters.EndsWith(")"))  // terminated with ")"
				{
					return SplitParameters(strParameters.Substring(nLP + 1, strParameters.Length - nLP - 2));
				}
			}
			return new List<String>();
		}
		/// <summary>
		/// Splits on commas at the outer level only and keeps parenthesised groups whole. For
		/// example, "A,f(x,y),B" gives ["A","f(x,y)","B"]. Null input gives an empty list, "" gives
		/// [null], and a trailing comma adds a null part. A leading empty part such as ",B" gives
		/// "" rather than null.
		/// </summary>
		public static List<String> SplitParameters(String strParameters)
		{
			List<String> SplitParameters = new List<string>();
			if (strParameters == null)
			{
				return SplitParameters;
			}
			else if (strParameters.Length == 0)
			{
				SplitParameters.Add(null);
			}
			while (strParameters.Length > 0)
			{
				int nOpenLP = strParameters.IndexOf('(');
				int n = strParameters.IndexOf(',');
				if (n < 0 && nOpenLP < 0)
				{
					SplitParameters.Add(strParameters);
					strParameters = "";
				}
				else if (n >= 0 && (nOpenLP < 0 || n < nOpenLP))
				{
					SplitParameters.Add(strParameters.Substring(0, n));
					strParameters = strParameters.Substring(n + 1);
					if (strParameters.Length == 0)
					{
						SplitParameters.Add(null);
					}
				}
				else
				{
					// Each part that holds a '(' ends at its matching ')', including any text
					// before the '('. Text after the ')' that is not a comma starts a new part, so
					// "f(x)y" gives "f(x)" and "y".
					int nClosingLP = FindClosingParenthesis(strParameters, nOpenLP);
					if (nClosingLP >= 0)
					{
						SplitParameters.Add(strParameters.Substring(0, nClosingLP + 1));
						strParameters = strParameters.Substring(nClosingLP + 1);
						if (strParameters.StartsWith(","))
						{
							strParameters = strParameters.Substring(1);
							if (strParameters.Length == 0)
							{
								SplitParameters.Add(null);
							}
						}
					}
					else
					{
						// When no closing parenthesis is found, splitting stops and only the parts
						// found so far are returned.
						break; // parenthesis mismatch
					}
				}
			}
			return SplitParameters;
		}
		/// <summary>
		/// Only flow-weighted averages are changed. The context switches to loading, unless it is
		/// seven-day, and gets an associated context for the site's flow parameter with that
		/// parameter's flow factor. Other average types are left as they are.
		/// </summary>
		public static void ContextApplyFwa(Context Context)
		{
			if (Context.DataAvgType == Context.AvgType.FlowWeightedAvg)
			{// calculate FWA using LOAD_LP readings of equivalent flow 
				Context.AssociatedContext = new Context();
				if (Context.Disposition != Context.DispositionType.SevenDay) // 7-Day FWA is a special case, flow is taken 
					Context.Disposition = Context.DispositionType.Loading;
				Context.AssociatedContext.ParName = FlowParName(Context.FacName, Context.LocName);
				if (!String.IsNullOrEmpty(Context.AssociatedContext.ParName)) // found site with flow parameter
				{
					Context.AssociatedContext.FacName = Context.FacName;
					Context.AssociatedContext.LocName = Context.LocName;
					double FlowMultiplier;
					if (userVars.FlowParNames.TryGetValue(Context.AssociatedContext.ParName, out FlowMultiplier))
					{
						Context.AssociatedContext.Multiplier *= FlowMultiplier;
					}
				}
			}
		}
		/// <summary>
		/// Rounds to Decimal places under the given rule. Blank and zero are returned unchanged,
		/// and an unknown rule returns Value unchanged. Each rule works on the magnitude and then
		/// restores the sign, so negative values round symmetrically.
		/// </summary>
		public static double Rounded(double Value, double Decimal, RoundingRuleType RoundingRule)
		{
			if (Value == TypedData.Blank.Value) return Value;
			if (Value == 0) return 0;

			switch (RoundingRule)
			{
				case RoundingRuleType.Arithmetic:
				{
					double val, basicDectoMultiply;
					double ValThatWasNegative = 1.0;
					if (Value < 0)
					{
						Value = System.Math.Abs(Value);
						ValThatWasNegative = -1;
					}
					
					basicDectoMultiply = System.Math.Pow(10.0, Decimal);
					// A fractional exponent gives a power of ten with long trailing digits, so it
					// is rounded to 15 significant digits before it is used.
					if (Decimal != System.Math.Truncate(Decimal))  //with decimal number after decimal
					{
						basicDectoMultiply = double.Parse(basicDectoMultiply.ToString("G15"));
					}//in case the roundTo decimem value is not an integet , then first juxt for e.g. 3.48294+e08 * (2.14748364882 E09)/(2.14748364882 E09) have a problem . 

					val = Value * basicDectoMultiply;

					// Halves round away from zero: 1.25 to one place gives 12.5, then 13, then
					// 1.3, and -1.25 gives -1.3.
					if ((val - System.Math.Truncate(val)) >= 0.5)
					{
						val = System.Math.Ceiling(val);
					}
					else
					{
						val = System.Math.Floor(val);
					}
					return (ValThatWasNegative * val / basicDectoMultiply);
				}
				case RoundingRuleType.Even_Biased:
				{
					double val, basicDectoMultiply;
					double ValThatWasNegative = 1.0;
					if (Value < 0)
					{
						Value = System.Math.Abs(Value);
						ValThatWasNegative = -1;
					}
					basicDectoMultiply = System.Math.Pow(10.0, Decimal);
					if (Decimal != System.Math.Truncate(Decimal))  //with decimal number after decimal
					{
						basicDectoMultiply = double.Parse(basicDectoMultiply.ToString("G15"));
					}//in case the roundTo decimem value is not an integet , then first juxt for e.g. 3.48294+e08 * (2.14748364882 E09)/(2.14748364882 E09) have a problem . 

					val = Value * basicDectoMultiply;
					// Exact halves go to the even neighbour: 12.5 becomes 12 (1.25 gives 1.2), and
					// 13.5 becomes 14 (1.35 gives 1.4). Other fractions round to the nearest
					// value.
					if ((val - System.Math.Truncate(val)) == 0.5)
					{
						val = System.Math.Floor(val);
						if ((int)val % 2 == 1)
						{
							val++;
						}
					}
					else if ((val - System.Math.Truncate(val)) > 0.5)
					{
						val = System.Math.Ceiling(val);
					}
					else
					{
						val = System.Math.Floor(val);
					}
					return (ValThatWasNegative * val / basicDectoMultiply);
				}
				case RoundingRuleType.Truncated:
				{
					double val, basicDectoMultiply;

					double ValThatWasNegative = 1.0;
					if (Value < 0)
					{
						Value = System.Math.Abs(Value);
						ValThatWasNegative = -1;
					}

					basicDectoMultiply = System.Math.Pow(10.0, Decimal);
					if (Decimal != System.Math.Truncate(Decimal))  //with decimal number after decimal
					{
						basicDectoMultiply = double.Parse(basicDectoMultiply.ToString("G15"));
					}//in case the roundTo decimem value is not an integet , then first juxt for e.g. 3.48294+e08 * (2.14748364882 E09)/(2.14748364882 E09) have a problem . 

					val = Value * basicDectoMultiply;
					// Flooring the magnitude truncates toward zero: 1.29 to one place gives 1.2,
					// and -1.29 gives -1.2.
					val = System.Math.Floor(val);

					return (ValThatWasNegative * val / basicDectoMultiply);
				}
				case RoundingRuleType.Precision:
				{
					// Decimal is treated as a count of significant digits and turned into a count
					// of decimal places. For 1234.5 with 3 digits, floor(log10) + 1 = 4, so places
					// = -1, and the arithmetic rule gives 1230. A negative Decimal uses its
					// magnitude as the digit count with even rounding.
					if (Decimal >= 0.0)
					{
						return Rounded(Value, (Decimal - (System.Math.Floor(System.Math.Log10(System.Math.Abs(Value))) + 1)), RoundingRuleType.Arithmetic);
					}
					else
					{
						return Rounded(Value, -Decimal - (System.Math.Floor(System.Math.Log10(System.Math.Abs(Value))) + 1), RoundingRuleType.Even_Biased);
					}
				}
				default:
					return Value;
			}
		}
		/// <summary>
		/// Moves a limit by a tiny relative step, away from zero when it goes up on the positive
		/// side and toward zero when it goes down. For example, 10 up gives about 10.0000000000001
		/// and 10 down gives about 9.9999999999999. Zero becomes ±double.Epsilon, MaxValue up
		/// becomes infinity, and infinity down becomes MaxValue.
		/// </summary>
		public static double ShiftLimit(double value, bool bUp)
		{
			// double.MinValue marks a blank limit and is passed through unchanged.
			if (value == double.MinValue) // blank PQL
				return value;
			try
			{
				if (value == 0)
				{// arbitrary small number if zero
					return bUp ? (double.Epsilon) : -(double.Epsilon);
				}
				else if (bUp && value == double.MaxValue)
				{
					return double.PositiveInfinity;
				}
				else if (!bUp && value == double.PositiveInfinity)
				{
					return double.MaxValue;
				}
				else if ((bUp && value > 0) || (!bUp && value < 0))
				{
					return value / 0.99999999999999;
				}
				else if ((bUp && value < 0) || (!bUp && value > 0))
				{
					return value * 0.99999999999999;
				}
			}
			catch
			{ // overflow
			}
			// Values that match no branch, such as NaN, end here and give TypedData.Blank.Value.
			return TypedData.Blank.Value;
		}
		/// <summary>
		/// Returns the first key of userVars.FlowParNames, in dictionary order, that the LP table
		/// lists for this facility and location. Returns null when none is listed or the connection
		/// is not open.
		/// </summary>
		public static String FlowParName(String strNameOrDirectory, String LocName)
		{
			using (Sql sql = new Sql())
			{
				if (sql != null && sql.ConnectionOpen) // see if this site has a flow parameter
				{
					DataTable d = sql.ReadDataTable(dataFacility.FacilitySql(@"SELECT LocName, ParName FROM LP WHERE FacDir = '{0}' AND LocName = '" + StringEx.SqlSafe(LocName) + "'", strNameOrDirectory, sql));
					// DataRowCollection.Contains only works when a primary key is set, so ParName
					// is made the key before the loop below looks up flow parameter names.
					d.PrimaryKey = new DataColumn[] { d.Columns["ParName"] };
					foreach (string s in userVars.FlowParNames.Keys)
					{
						if (d.Rows.Contains(s))
						{
							return s;
						}
					}
				}
			}
			return null;
		}
		/// <summary>
		/// Reads the LP units of the context's location and parameter and maps them through
		/// userVars.ConcUnits. With no connection, no units or an unknown unit, it returns false.
		/// </summary>
		public static Boolean LPConc(Context Context, out double Multiplier)
		{
			String Units = null;
			using (Sql sql = new Sql())
			{
				if (sql != null && sql.ConnectionOpen)
				{
					Units = sql.ReadString(dataFacility.FacilitySql(@"SELECT Units FROM LP WHERE FacDir = '{0}' AND LocName = '" + StringEx.SqlSafe(Context.LocName) + @"' AND ParName = '" + StringEx.SqlSafe(Context.ParName) + @"'", Context.FacName, sql));
				}
			}
			if (String.IsNullOrEmpty(Units))
			{
				Multiplier = 0;
				return false;
			}
			return userVars.ConcUnits.TryGetValue(Units, out Multiplier);
		}
		/// <summary>
		/// Maps a known unit string to its concentration factor without a database lookup; empty
		/// units give false with a multiplier of 0.
		/// </summary>
		public static Boolean LPConc(String Units, out double Multiplier)
		{
			if (String.IsNullOrEmpty(Units))
			{
				Multiplier = 0;
				return false;
			}
			return userVars.ConcUnits.TryGetValue(Units, out Multiplier);
		}
		/// <summary>
		/// Reads the LP units for the context and passes them to the string overload together with
		/// the solids and gravity values.
		/// </summary>
		public static Boolean LPBioConc(Context Context, double PctSolids, double SpecGravity, out double Multiplier)
		{
			String Units = null; // undefined
			using (Sql sql = new Sql())
			{
				if (sql != null && sql.ConnectionOpen)
				{
					Units = sql.ReadString(dataFacility.FacilitySql(@"SELECT Units FROM LP WHERE FacDir = '{0}' AND LocName = '" + StringEx.SqlSafe(Context.LocName) + @"' AND ParName = '" + StringEx.SqlSafe(Context.ParName) + @"'", Context.FacName, sql));
				}
			}
			return LPBioConc(Units, PctSolids, SpecGravity, out Multiplier);
		}
		public static Boolean LPBioConc(String Units, double PctSolids, double SpecGravity, out double Multiplier)
		{
			double FileMultiplier;
			// A unit listed in BioUnits gives its factor unchanged. Otherwise the ConcUnits factor
			// is divided by the percent solids and the specific gravity, skipping any that are
			// blank or zero. For example, a factor of 1 with solids 0.05 and gravity 1.02 gives
			// about 19.6.
			if (!String.IsNullOrEmpty(Units) && userVars.BioUnits.TryGetValue(Units, out FileMultiplier))
			{
				Multiplier = FileMultiplier; // data from biosorb file
				return true;
			}
			else if (LPConc(Units, out FileMultiplier))
			{
				if (PctSolids != TypedDouble.Blank.Value && PctSolids != 0)
					FileMultiplier /= PctSolids;
				if (SpecGravity != TypedDouble.Blank.Value && SpecGravity != 0)
					FileMultiplier /= SpecGravity;
				Multiplier = FileMultiplier;
				return true;
			}
			Multiplier = 0;
			return false;
		}
		/// <summary>
		/// Linear interpolation of f at b between (a, fa) and (c, fc). For example, a=0, c=10,
		/// fa=0, fc=100 and b=2.5 give 25; b outside a..c extrapolates. Any blank input gives
		/// Blank. When a equals c, the result is fa only if b equals them too, and Blank otherwise.
		/// </summary>
		public static double Interpolate(double a, double c, double fa, double fc, double b)
		{
			double f = TypedData.Blank.Value;
			if (a != TypedData.Blank.Value && b != TypedData.Blank.Value && c != TypedData.Blank.Value &&
				fa != TypedData.Blank.Value && fc != TypedData.Blank.Value && a != c)
			{
				f = fa + ((b - a) / (c - a)) * (fc - fa);
			}
			else if (a != TypedData.Blank.Value && fa != TypedData.Blank.Value && a == c && a == b)
			{
				f = fa;
			}
			return f;
		}
		public static double StandardNormalDist(double x)
		{ // adapted from accuracy levels of the Odeh and Evans algorithm 
			if (x == TypedData.Blank.Value)
				return TypedData.Blank.Value;
			// Returns the lower-tail probability: the two approximations give the upper tail for
			// |x|, and it is mirrored with 1 - d for positive x. Zero gives 0.5, and |x| above
			// 12.7 gives exactly 0 or 1.
			double d, absX = Math.Abs(x);
			if (absX > 12.7)
			{
				d = 0;
			}
			else if (absX == 0)
			{
				d = 0.5;
			}
			else
			{
				double y = 0.5 * absX * absX;
				// The rational approximation switches at |x| = 1.28, with one form for the tail
				// and another near the centre.
				if (absX > 1.28)
				{	// Odeh and Evans 18-037D
					d = Math.Exp(-y) * 0.398942280385 / (absX - 3.8052E-08 +
						(1.00000615302 / (absX + 0.000398064794 +
							(1.98615381364 / (absX - 0.151679116635 +
								(5.29330324926 / (absX + 4.8385912808 -
									(15.1508972451 / (absX + 0.742380924027 +
										(30.789933034 / (absX + 3.99019417011)))))))))));
				}
				else
				{	// Odeh and Evans 18-037B
					d = 0.5 - absX * (0.398942280444 - 0.399903438504 * y /
						(y + 5.75885480458 - (29.8213557808 / (y + 2.62433121679 + (48.6959930692 / (y + 5.92885724438))))));
				}
			}
			if (x > 0)
			{
				d = 1 - d;
			}
			return d;
		}
		/// <summary>
		/// Inverts StandardNormalDist by bisection on [-8, 8] until the bracket is narrower than
		/// 1e-9. That takes about 34 halvings, well under the 150-iteration cap. Inputs outside
		/// 0..1 or blank give Blank.
		/// </summary>
		public static double InvStandardNormalDist(double x)
		{ // trying to match WQInfo Plug-in V2 output to 9 significant digits uses this method instead of the distribution of rational approximations developed by Odeh and Evans (1974)
			if (x == TypedData.Blank.Value)
				return TypedData.Blank.Value;
			if (x < 0 || x > 1)
				return TypedData.Blank.Value;
			double due;
			const double Error = 0.000000001; // 9 digits
			const int IterationMax = 150;
			int iter = 0;
			double upperZ = 8.0;
			double lowerZ = -8.0;
			double z;
			while (iter < IterationMax)
			{
				z = (lowerZ + upperZ) / 2.0;
				double f = StandardNormalDist(z);
				// The distribution increases with z, so a value below the target moves the lower
				// bound up.
				if (f < x)
				{
					lowerZ = z;
				}
				else
				{
					upperZ = z;
				}
				if ((upperZ - lowerZ) < Error)
				{
					break;
				}
				iter++;
			}
			due = (upperZ + lowerZ) / 2.0;
			// A bound still at its start value means the target lay beyond ±8, which is the case
			// for inputs of exactly 0 or 1, and Blank is returned.
			if (upperZ == 8 || lowerZ == -8)
			{
				return TypedData.Blank.Value;
			}
			// Results within 1e-9 of zero snap to 0, so an input of 0.5 gives exactly 0.
			if (Math.Abs(due) < 1e-09)
			{
				return 0;
			}
			return due;
		}
	}
}
