/*
 * Computes and stores biosolid application results for one facility and date, and evaluates two
 * related formula functions of the partial dataFormula class. funcI_D_BIO reads BioApp, Location,
 * Nitrogen and LP tables, computes per-biosolid and per-biosite trips, quantities, solids tons,
 * parameter loads and nitrogen, and collects them in a keyed DataTable that dataData.UpdateItems
 * writes. funcI_D_PRE evaluates an LP expression for each '~L' parameter of each biosite and
 * writes those results the same way. funcI_ST evaluates a nested expression under a copied context
 * whose SpecialRule is picked by a code. The two writing functions return Blank when the
 * facility's data for that date is locked.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;

namespace ZendeLia
{
	public partial class dataFormula
	{
		/// <summary>
		/// Works in two passes: first over each biosolid named in a BioApp record for the day, then
		/// over each biosite that received them. The biosite pass reads the SpecGravity, PctSolids,
		/// mgkg and value columns that the biosolid pass stores, so the passes must run in this
		/// order. strParameters is not read.
		/// </summary>
		private static TypedData funcI_D_BIO(String strParameters, Context Context)
		{
			// A locked period returns at once, before any query runs or anything is written.
			if (dataFacility.IsLockedData(Context.FacName, Context.DateTime))
				return TypedData.Blank;

			// This one date value is the DateTime key of every row written to dtTable.
			TypedDateTime Date = new TypedDateTime(Context.DateTime);

			// Picks between the metric and non-metric expression in each output branch below.
			bool fMetric = Sql.GetOptionBoolean("Metric");

			//get nitrogen calc
			DataTable dtSI = null;
			// All four tables are assigned only inside the open-connection block below, and the
			// code after that block expects them to be set.
			DataTable dtSD = null;
			DataTable dtSN = null;
			DataTable dtLP = null;

			DataTable dtTable = new DataTable();
			dtTable.Columns.Add("FacName").MaxLength = 30;
			dtTable.Columns.Add("LocName").MaxLength = 16;
			dtTable.Columns.Add("ParName").MaxLength = 16;
			dtTable.Columns.Add("DateTime", typeof(TypedDateTime));
			dtTable.Columns.Add("Result", typeof(TypedData));
			// With this four-part key, LoadDataRow with OverwriteChanges replaces a row that has
			// the same facility, location, parameter and date instead of adding a second one, so
			// the last value written for a key is the one stored.
			dtTable.PrimaryKey = new DataColumn[] { dtTable.Columns["FacName"], dtTable.Columns["LocName"], dtTable.Columns["ParName"], dtTable.Columns["DateTime"] };

			// Suspends notifications, index maintenance and constraints until EndLoadData near the
			// end of the method.
			dtTable.BeginLoadData();

			using (Sql myDictionaryCmd = new Sql())
			{
				if (myDictionaryCmd != null && myDictionaryCmd.ConnectionOpen)
				{
					// Seeds a Blank row for each biosolid result already stored at this exact
					// date/time under the ~TONS, ~MTONS, ~B or ~S names. Any seeded row that the
					// passes below do not recompute still reaches UpdateItems, holding Blank.
					foreach (DataRow item in myDictionaryCmd.ReadDataTable(dataFacility.FacilitySql("SELECT t1.LocName, t1.ParName FROM \"{0}Data\" AS t1, \"{0}Location\" AS t2 WHERE t2.LocType = " + ((int)dataLocation.LocType.BioSolid).ToString() + " AND (t1.ParName LIKE '~TONS' OR t1.ParName LIKE '~MTONS' OR LEFT(t1.ParName,2) IN ('~B','~S')) AND t1.DateTime = '" + DateTimeEx.ToYYYYMMDDHHMM(Context.DateTime) + "' AND t1.LocName = t2.LocName", Context.FacName, myDictionaryCmd)).Rows)
					{
						dtTable.LoadDataRow(new object[] { Context.FacName, item["LocName"], item["ParName"], Date, TypedData.Blank }, LoadOption.OverwriteChanges);
					}
					// Same seeding for biosite results, which also include the per-area and ~A/~H
					// parameter names.
					foreach (DataRow item in myDictionaryCmd.ReadDataTable(dataFacility.FacilitySql("SELECT t1.LocName, t1.ParName FROM \"{0}Data\" AS t1, \"{0}Location\" AS t2 WHERE t2.LocType = " + ((int)dataLocation.LocType.BioSite).ToString() + " AND (t1.ParName LIKE '~TONS' OR t1.ParName LIKE '~MTONS' OR t1.ParName LIKE '~TONS_A' OR t1.ParName LIKE '~MTONS_H' OR LEFT(t1.ParName,2) IN ('~A','~H','~B','~S')) AND t1.DateTime = '" + DateTimeEx.ToYYYYMMDDHHMM(Context.DateTime) + "' AND t1.LocName = t2.LocName", Context.FacName, myDictionaryCmd)).Rows)
					{
						dtTable.LoadDataRow(new object[] { Context.FacName, item["LocName"], item["ParName"], Date, TypedData.Blank }, LoadOption.OverwriteChanges);
					}

					// Substring(0, 8) keeps the first 8 characters of the formatted date/time for
					// comparison with BioApp.Date. The loops below read BioType and SiteArea from
					// these rows, and neither column is named in the SELECT lists.
					dtSD = myDictionaryCmd.ReadDataTable(dataFacility.FacilitySql("SELECT DISTINCT t2.LocName, t2.Detail FROM \"{0}BioApp\" AS t1 INNER JOIN \"{0}Location\" AS t2 ON t1.BioSolid = t2.LocName WHERE t2.LocType = " + ((int)dataLocation.LocType.BioSolid).ToString() + " AND t1.Date = '" + DateTimeEx.ToYYYYMMDDHHMM(Context.DateTime).Substring(0, 8) + "' ORDER BY t2.LocName", Context.FacName, myDictionaryCmd));
					dataLocation.dt_patch_LocDetail(dtSD, dataLocation.LocType.BioSolid, false);

					dtSN = myDictionaryCmd.ReadDataTable(dataFacility.FacilitySql("SELECT * FROM \"{0}Nitrogen\" AS t1 INNER JOIN \"{0}Location\" AS t2 ON t1.LocName = t2.LocName WHERE t2.LocType = " + ((int)dataLocation.LocType.BioSolid).ToString() + " AND t1.LocName IN (SELECT BioSolid FROM \"{0}BioApp\" AS t3 WHERE t3.Date = '" + DateTimeEx.ToYYYYMMDDHHMM(Context.DateTime).Substring(0, 8) + "') ORDER BY t1.LocName", Context.FacName, myDictionaryCmd));
					// Keyed so the biosite pass can Find one nitrogen row per biosolid. If a
					// biosolid had two Nitrogen rows, setting this key would throw.
					dtSN.PrimaryKey = new DataColumn[] { dtSN.Columns["LocName"] };

					// Selects biosolid LP parameters whose names equal a biosite ~A/~H/~B/~S
					// parameter or a biosolid ~B parameter after the two-character prefix is
					// removed (SUBSTRING from position 3). For example, a biosite parameter "~AX"
					// brings in the biosolid parameter "X". _NITRO is excluded from the biosite
					// match.
					dtLP = myDictionaryCmd.ReadDataTable(dataFacility.FacilitySql("SELECT DISTINCT t1.LocName, t1.ParName, t1.Units FROM LP AS t1 INNER JOIN \"{0}Location\" AS t2 ON t1.LocName = t2.LocName WHERE t2.LocType = " + ((int)dataLocation.LocType.BioSolid).ToString() + " AND t1.LocName IN (SELECT BioSolid FROM \"{0}BioApp\" AS t7 WHERE t7.Date = '" + DateTimeEx.ToYYYYMMDDHHMM(Context.DateTime).Substring(0, 8) + "') AND ((ParName IN (SELECT SUBSTRING(t3.ParName,3,16) FROM LP AS t3 INNER JOIN \"{0}BioApp\" AS t4 ON t3.LocName = t4.BioSiteName WHERE t4.Date = '" + DateTimeEx.ToYYYYMMDDHHMM(Context.DateTime).Substring(0, 8) + "' AND LEFT(t3.ParName,2) IN ('~A','~H','~B','~S') AND SUBSTRING(t3.ParName,3,16) <> '_NITRO')) OR (ParName IN (SELECT SUBSTRING(t5.ParName,3,16) FROM LP AS t5 INNER JOIN \"{0}BioApp\" AS t6 ON t5.LocName = t6.BioSolid WHERE t6.Date = '" + DateTimeEx.ToYYYYMMDDHHMM(Context.DateTime).Substring(0, 8) + "' AND LEFT(t5.ParName,2) = '~B')))", Context.FacName, myDictionaryCmd));

					dtSI = myDictionaryCmd.ReadDataTable(dataFacility.FacilitySql("SELECT DISTINCT t2.LocName, t2.Detail FROM \"{0}BioApp\" AS t1 INNER JOIN \"{0}Location\" AS t2 ON t1.BioSiteName = t2.LocName WHERE t2.LocType = " + ((int)dataLocation.LocType.BioSite).ToString() + " AND t1.Date = '" + DateTimeEx.ToYYYYMMDDHHMM(Context.DateTime).Substring(0, 8) + "' ORDER BY t2.LocName", Context.FacName, myDictionaryCmd));
					dataLocation.dt_patch_LocDetail(dtSI, dataLocation.LocType.BioSite, false);
				}
			}

			// Keyed by LocName so the biosite pass can Find the row for each application's
			// biosolid.
			dtSD.PrimaryKey = new DataColumn[] { dtSD.Columns["LocName"] };

			//get specific gravity and solid percentages
			string strSpecGravity = null;
			// TryGetValue leaves the name null when the key is missing, and that null is then
			// passed into the lookups below.
			userVars.ParNames.TryGetValue("Par72013", out strSpecGravity);
			string strPctSolids = null;
			userVars.ParNames.TryGetValue("Par70318", out strPctSolids);

			// These two columns are filled per biosolid in the first pass and read back per
			// application in the biosite pass.
			dtSD.Columns.Add("SpecGravity", typeof(TypedData));
			dtSD.Columns.Add("PctSolids", typeof(TypedData));

			dtLP.Columns.Add("mgkg", typeof(TypedData));
			dtLP.Columns.Add("value", typeof(TypedData));
			// The (LocName, ParName) key matches the Find at the parameter loop of the biosite
			// pass.
			dtLP.PrimaryKey = new DataColumn[] { dtLP.Columns["LocName"], dtLP.Columns["ParName"] };

			foreach (DataRow dr in dtSD.Rows)
			{
				DataTable biosolid_dt = null;
				DataTable biosolid_ip_dt = null;

				// A blank specific gravity falls back to 1.0.
				TypedData dSpecGravity = BioGetValue(new Context(Context.FacName, (string)dr["LocName"], strSpecGravity, Context.DateTime, Context.DataMethod));
				if (dSpecGravity.IsBlank())
					dSpecGravity = new TypedData(1.0);
				dr["SpecGravity"] = dSpecGravity;
				// Stored as a fraction, so a reading of 25 becomes 0.25. When the result is blank,
				// 1.0 is used, which counts the whole wet quantity as solids.
				TypedData dPctSolids = (BioGetValue(new Context(Context.FacName, (string)dr["LocName"], strPctSolids, Context.DateTime, Context.DataMethod)) / 100.0);
				if (dPctSolids.IsBlank())
					dPctSolids = new TypedData(1.0);
				dr["PctSolids"] = dPctSolids;

				// A fresh connection is opened for each biosolid row.
				using (Sql myDictionaryCmd = new Sql())
				{
					if (myDictionaryCmd != null && myDictionaryCmd.ConnectionOpen)
					{
						// Trips and AppliedType are cast to INTEGER so that the (int) unboxing in
						// the switch below matches the column type.
						biosolid_dt = myDictionaryCmd.ReadDataTable(dataFacility.FacilitySql("SELECT CAST(Trips AS INTEGER) AS Trips, Applied, CAST(AppliedType AS INTEGER) AS AppliedType FROM \"{0}BioApp\" WHERE BioSolid = '" + StringEx.SqlSafe((string)dr["LocName"]) + "' AND Date = '" + DateTimeEx.ToYYYYMMDDHHMM(Context.DateTime).Substring(0, 8) + "'", Context.FacName, myDictionaryCmd));
						// The biosolid's own ~B parameters, except ~B_NITRO. They are keyed by
						// name so the Find further down can test membership.
						biosolid_ip_dt = myDictionaryCmd.ReadDataTable("SELECT ParName FROM LP WHERE FacDir = '" + StringEx.SqlSafe(dataFacility.FacilityDir(Context.FacName, myDictionaryCmd)) + "' AND LocName = '" + StringEx.SqlSafe((string)dr["LocName"]) + "' AND LEFT(ParName,2) = '~B' AND SUBSTRING(ParName,3,16) <> '_NITRO' ORDER BY ParName");
						biosolid_ip_dt.PrimaryKey = new DataColumn[] { biosolid_ip_dt.Columns["ParName"] };
					}
				}

				TypedDataArray tdaTips = new TypedDataArray();
				TypedDataArray tdaQty = new TypedDataArray();
				foreach (DataRow item in biosolid_dt.Rows)
				{
					TypedData dTips = new TypedData(item["Trips"]);
					tdaTips.Add(dTips);
					TypedData dQty_Tons = TypedData.Blank;
					// Converts Applied to the tons-named quantity according to AppliedType. For
					// example, type 1 with Applied 4000 gives 4000 / 2000 = 2. Any type outside 0
					// to 6 leaves the quantity Blank.
					switch ((int)item["AppliedType"])
					{
						case 0:
							dQty_Tons = new TypedData(item["Applied"]);
							break;
						case 1:
							dQty_Tons = new TypedData(item["Applied"]) / 2000;
							break;
						case 2:
							dQty_Tons = new TypedData(item["Applied"]) * dSpecGravity * D834 / 2000;
							break;
						case 3:
							dQty_Tons = new TypedData(item["Applied"]) / D453 / 2;
							break;
						case 4:
							dQty_Tons = new TypedData(item["Applied"]) / D453 / 2000;
							break;
						case 5:
							dQty_Tons = new TypedData(item["Applied"]) * dSpecGravity / D453 / 2000;
							break;
						case 6:
							dQty_Tons = new TypedData(item["Applied"]) * dSpecGravity * 27 * CUFT_GAL * D834 / 2000;
							break;
					}
					// Each record contributes trips times per-trip quantity: 3 trips of 2 give 6.
					tdaQty.Add(dTips * dQty_Tons);
				}
				TypedData dTOTTIP = tdaTips.Sum();
				TypedData dTOTQTY_TONS = tdaQty.Sum();
				// Solids is the wet total times the solids fraction: 6 × 0.25 = 1.5.
				TypedData dSPARTONS = dTOTQTY_TONS * dPctSolids;

				// Non-cake biosolids report under the ~S_L names. Their quantity reverses the type
				// 2 conversion (divide by SpecGravity and D834, multiply by 2000), and in metric
				// it is also divided by L_GAL. Cake biosolids report under the ~S_C names.
				if ((ushort)dr["BioType"] != (ushort)dataLocation.LocBioType.Cake)
				{
					dtTable.LoadDataRow(new object[] { Context.FacName, dr["LocName"], "~S_LTRIP", Date, dTOTTIP }, LoadOption.OverwriteChanges);
					dtTable.LoadDataRow(new object[] { Context.FacName, dr["LocName"], "~S_LQTY", Date, fMetric ? dTOTQTY_TONS / dSpecGravity / D834 * 2000 / L_GAL : dTOTQTY_TONS / dSpecGravity / D834 * 2000 }, LoadOption.OverwriteChanges);
				}
				else
				{
					dtTable.LoadDataRow(new object[] { Context.FacName, dr["LocName"], "~S_CTRIP", Date, dTOTTIP }, LoadOption.OverwriteChanges);
					dtTable.LoadDataRow(new object[] { Context.FacName, dr["LocName"], "~S_CQTY", Date, fMetric ? dTOTQTY_TONS * D453 * 2 : dTOTQTY_TONS }, LoadOption.OverwriteChanges);
				}
				// ~TONS and ~MTONS hold solids, while ~W_TONS and ~W_MTONS hold the wet total.
				// Each M variant is the base value times D453 × 2.
				dtTable.LoadDataRow(new object[] { Context.FacName, dr["LocName"], "~TONS", Date, dSPARTONS }, LoadOption.OverwriteChanges);
				dtTable.LoadDataRow(new object[] { Context.FacName, dr["LocName"], "~MTONS", Date, dSPARTONS * D453 * 2 }, LoadOption.OverwriteChanges);
				dtTable.LoadDataRow(new object[] { Context.FacName, dr["LocName"], "~W_TONS", Date, dTOTQTY_TONS }, LoadOption.OverwriteChanges);
				dtTable.LoadDataRow(new object[] { Context.FacName, dr["LocName"], "~W_MTONS", Date, dTOTQTY_TONS * D453 * 2 }, LoadOption.OverwriteChanges);

				// Single quotes are doubled because the name is embedded in a DataTable filter
				// expression.
				foreach (DataRow item in dtLP.Select("LocName = '" + ((string)dr["LocName"]).Replace("'", "''") + "'"))
				{
					Double dConc = 0.0;
					// The concentration that LPBioConc returns from the units, solids fraction and
					// specific gravity is kept in mgkg for reuse by the biosite pass.
					LPBioConc((string)item["Units"], dPctSolids.ToDouble(), dSpecGravity.ToDouble(), out dConc);
					item["mgkg"] = new TypedData(dConc);

					// The measured value is kept in the value column for the same reuse.
					TypedData dGetValue = BioGetValue(new Context(Context.FacName, (string)item["LocName"], (string)item["ParName"], Context.DateTime, Context.DataMethod));

					item["value"] = new TypedData(dGetValue);

					// A load row is written only for parameters that the biosolid itself reports
					// with a ~B prefix. Load = solids × value × mgkg × 0.002, times DLbToKg in
					// metric. For example, 1.5 × 10 × 2 × 0.002 = 0.06.
					if (biosolid_ip_dt.Rows.Find("~B" + (string)item["ParName"]) != null)
					{
						dtTable.LoadDataRow(new object[] { Context.FacName, dr["LocName"], "~B" + (string)item["ParName"], Date, fMetric ? dSPARTONS * dGetValue * dConc * 0.002 * DLbToKg : dSPARTONS * dGetValue * dConc * 0.002 }, LoadOption.OverwriteChanges);
					}
				}
			}
			// Units is no longer needed, so dtLP keeps only the key, mgkg and value columns.
			dtLP.Columns.Remove("Units");

			//process biosite
			String strList = "'" + String.Join("','", dtSD.AsEnumerable().Select((item) => { return StringEx.SqlSafe((string)item["LocName"]); }).ToArray()) + "'";

			// strList restricts each biosite's applications to biosolids present in dtSD, so the
			// dtSD.Rows.Find below has a row to return.
			foreach (DataRow dr in dtSI.Rows)
			{
				DataTable application_list = null;
				DataTable PARAMETER_LIST = null;

				using (Sql myDictionaryCmd = new Sql())
				{
					if (myDictionaryCmd != null && myDictionaryCmd.ConnectionOpen)
					{
						application_list = myDictionaryCmd.ReadDataTable(dataFacility.FacilitySql("SELECT BioSolid, CAST(Trips AS INTEGER) AS Trips, Applied, CAST(MethodType AS INTEGER) AS MethodType, CAST(AppliedType AS INTEGER) AS AppliedType FROM \"{0}BioApp\" WHERE BioSiteName = '" + StringEx.SqlSafe((string)dr["LocName"]) + "' AND BioSolid IN (" + strList + ") AND Date = '" + DateTimeEx.ToYYYYMMDDHHMM(Context.DateTime).Substring(0, 8) + "'", Context.FacName, myDictionaryCmd));
						// The biosite's ~A, ~H and ~B parameters except _NITRO. Their names keep
						// the prefix, which becomes the output ParName.
						PARAMETER_LIST = myDictionaryCmd.ReadDataTable("SELECT ParName, Units FROM LP WHERE FacDir = '" + StringEx.SqlSafe(dataFacility.FacilityDir(Context.FacName, myDictionaryCmd)) + "' AND LocName = '" + StringEx.SqlSafe((string)dr["LocName"]) + "' AND LEFT(ParName,2) IN ('~A','~H','~B') AND SUBSTRING(ParName,3,16) <> '_NITRO' ORDER BY ParName");
					}
				}

				// Per-biosite accumulators, summed once all applications to the site are
				// processed.
				TypedDataArray tdaQty_Liquid = new TypedDataArray();
				TypedDataArray tdaQty_Cake = new TypedDataArray();
				TypedDataArray tdaQty_LiquidTon = new TypedDataArray();
				TypedDataArray tdaQty_CakeTon = new TypedDataArray();
				TypedDataArray tdaQty_Tons = new TypedDataArray();
				TypedDataArray tdaQty_TotalTon = new TypedDataArray();
				TypedDataArray tdaNitrogen = new TypedDataArray();

				// Each parameter row gets its own array so contributions from several applications
				// add up, and the sum is written at the end.
				PARAMETER_LIST.Columns.Add("Result", typeof(TypedDataArray));
				foreach (DataRow item in PARAMETER_LIST.Rows)
				{
					item["Result"] = new TypedDataArray();
				}

				{
					// SiteArea divides every per-area result for this site.
					TypedData dSiteArea = new TypedData(dr["SiteArea"]);
					foreach (DataRow item in application_list.Rows)
					{
						DataRow dr_biosolid = (dtSD.Rows.Find((string)item["BioSolid"]));
						// Liquid and cake are told apart by the biosolid's BioType, as in the
						// first pass.
						Boolean fBioSliquid = (ushort)dr_biosolid["BioType"] != (ushort)dataLocation.LocBioType.Cake;
						TypedData dTips = new TypedData(item["Trips"]);
						TypedData dQty_Tons = TypedData.Blank;
						// Same conversion as the first pass, using the SpecGravity stored on the
						// biosolid's dtSD row.
						switch ((int)item["AppliedType"])
						{
							case 0:
								dQty_Tons = new TypedData(item["Applied"]);
								break;
							case 1:
								dQty_Tons = new TypedData(item["Applied"]) / 2000;
								break;
							case 2:
								dQty_Tons = new TypedData(item["Applied"]) * (TypedData)dr_biosolid["SpecGravity"] * D834 / 2000;
								break;
							case 3:
								dQty_Tons = new TypedData(item["Applied"]) / D453 / 2;
								break;
							case 4:
								dQty_Tons = new TypedData(item["Applied"]) / D453 / 2000;
								break;
							case 5:
								dQty_Tons = new TypedData(item["Applied"]) * (TypedData)dr_biosolid["SpecGravity"] / D453 / 2000;
								break;
							case 6:
								dQty_Tons = new TypedData(item["Applied"]) * (TypedData)dr_biosolid["SpecGravity"] * 27 * CUFT_GAL * D834 / 2000;
								break;
						}
						TypedData dQty_TotalTon = dTips * dQty_Tons;

						// MethodType selects the _I or _S coefficient columns of the nitrogen row.
						dataBioApp.BioMethodType MethodType = (dataBioApp.BioMethodType)(int)item["MethodType"];
						// Uses the biosolid's stored solids fraction, so 6 wet tons at 0.25 gives
						// 1.5.
						TypedData dSolidTons = dQty_TotalTon * (TypedData)dr_biosolid["PctSolids"];
						if (fBioSliquid)
						{
							tdaQty_LiquidTon.Add(fMetric ? dQty_TotalTon / (TypedData)dr_biosolid["SpecGravity"] / D834 * 2000 / L_GAL : dQty_TotalTon / (TypedData)dr_biosolid["SpecGravity"] / D834 * 2000);
							tdaQty_Liquid.Add(dTips);
						}
						else
						{
							tdaQty_CakeTon.Add(fMetric ? dQty_TotalTon * D453 * 2 : dQty_TotalTon);
							tdaQty_Cake.Add(dTips);
						}
						tdaQty_TotalTon.Add(dSolidTons);
						tdaQty_Tons.Add(dQty_TotalTon);

						foreach (DataRow subitem in PARAMETER_LIST.Rows)
						{
							// Removing the two-character prefix gives the biosolid parameter name
							// used as the dtLP key. For example, "~AX" becomes "X".
							string strLookupName = ((string)subitem["ParName"]).Substring(2);

							DataRow dw = dtLP.Rows.Find(new object[] { (string)item["BioSolid"], strLookupName });
							if (dw != null)
							{
								// Uses the same load formula as the first pass, built from this
								// application's solids and the biosolid's stored value and mgkg.
								TypedData dResult = dSolidTons * (TypedData)dw["value"] * (TypedData)dw["mgkg"] * 0.002;
								// The letter after the tilde picks the output form: A and H divide
								// by SiteArea, and B is a total load that also feeds nitrogen.
								switch (((string)subitem["ParName"]).Substring(1, 1).ToUpper())
								{
									case "A":
										((TypedDataArray)subitem["Result"]).Add(fMetric ? dResult / dSiteArea / D247 : dResult / dSiteArea);
										break;
									case "H":
										((TypedDataArray)subitem["Result"]).Add(fMetric ? dResult / dSiteArea * DLbToKg : dResult / dSiteArea * D247 * DLbToKg);
										break;
									case "B":
										// The metric load is converted before it is stored and
										// before it enters the nitrogen sum.
										if (fMetric)
											dResult *= DLbToKg;
										((TypedDataArray)subitem["Result"]).Add(dResult);

										// Each *_ParName column that names this parameter adds the
										// load times its coefficient. An Ammonia match is
										// subtracted using the Organic coefficient.
										DataRow data_drSN_entry = (dtSN.Rows.Find((string)item["BioSolid"]));
										if (data_drSN_entry != null)
										{
											if (strLookupName.Equals(data_drSN_entry["TKN_ParName"] as string, StringComparison.OrdinalIgnoreCase))
											{
												tdaNitrogen.Add(dResult * new TypedData(data_drSN_entry[MethodType == dataBioApp.BioMethodType.Incorporation ? "Organic_I" : "Organic_S"]));
											}
											if (strLookupName.Equals(data_drSN_entry["Ammonia_ParName"] as string, StringComparison.OrdinalIgnoreCase))
											{
												tdaNitrogen.Add(-dResult * new TypedData(data_drSN_entry[MethodType == dataBioApp.BioMethodType.Incorporation ? "Organic_I" : "Organic_S"]));
											}
											if (strLookupName.Equals(data_drSN_entry["AmmoniaNitro_ParName"] as string, StringComparison.OrdinalIgnoreCase))
											{
												tdaNitrogen.Add(dResult * new TypedData(data_drSN_entry[MethodType == dataBioApp.BioMethodType.Incorporation ? "AmmoniaNitro_I" : "AmmoniaNitro_S"]));
											}
											if (strLookupName.Equals(data_drSN_entry["TKNAdd_ParName"] as string, StringComparison.OrdinalIgnoreCase))
											{
												tdaNitrogen.Add(dResult * new TypedData(data_drSN_entry[MethodType == dataBioApp.BioMethodType.Incorporation ? "TKNAdd_I" : "TKNAdd_S"]));
											}
											if (strLookupName.Equals(data_drSN_entry["Nitrate_ParName"] as string, StringComparison.OrdinalIgnoreCase))
											{
												tdaNitrogen.Add(dResult * new TypedData(data_drSN_entry[MethodType == dataBioApp.BioMethodType.Incorporation ? "Nitrate_I" : "Nitrate_S"]));
											}
											if (strLookupName.Equals(data_drSN_entry["Nitrite_ParName"] as string, StringComparison.OrdinalIgnoreCase))
											{
												tdaNitrogen.Add(dResult * new TypedData(data_drSN_entry[MethodType == dataBioApp.BioMethodType.Incorporation ? "Nitrite_I" : "Nitrite_S"]));
											}
											if (strLookupName.Equals(data_drSN_entry["Add_ParName"] as string, StringComparison.OrdinalIgnoreCase))
											{
												tdaNitrogen.Add(dResult * new TypedData(data_drSN_entry[MethodType == dataBioApp.BioMethodType.Incorporation ? "Add_I" : "Add_S"]));
											}
										}
										break;
								}
							}
						}
					}
					// These four rows are written for every biosite, whether its applications were
					// liquid, cake or both.
					dtTable.LoadDataRow(new object[] { Context.FacName, dr["LocName"], "~S_LTRIP", Date, tdaQty_Liquid.Sum() }, LoadOption.OverwriteChanges);
					dtTable.LoadDataRow(new object[] { Context.FacName, dr["LocName"], "~S_CTRIP", Date, tdaQty_Cake.Sum() }, LoadOption.OverwriteChanges);
					dtTable.LoadDataRow(new object[] { Context.FacName, dr["LocName"], "~S_LQTY", Date, tdaQty_LiquidTon.Sum() }, LoadOption.OverwriteChanges);
					dtTable.LoadDataRow(new object[] { Context.FacName, dr["LocName"], "~S_CQTY", Date, tdaQty_CakeTon.Sum() }, LoadOption.OverwriteChanges);

					{
						TypedData dSPARTONS = tdaQty_TotalTon.Sum();
						dtTable.LoadDataRow(new object[] { Context.FacName, dr["LocName"], "~TONS", Date, dSPARTONS }, LoadOption.OverwriteChanges);
						dtTable.LoadDataRow(new object[] { Context.FacName, dr["LocName"], "~MTONS", Date, dSPARTONS * D453 * 2 }, LoadOption.OverwriteChanges);
						{
							TypedData dQty_Tons = tdaQty_Tons.Sum();
							dtTable.LoadDataRow(new object[] { Context.FacName, dr["LocName"], "~W_TONS", Date, dQty_Tons }, LoadOption.OverwriteChanges);
							dtTable.LoadDataRow(new object[] { Context.FacName, dr["LocName"], "~W_MTONS", Date, dQty_Tons * D453 * 2 }, LoadOption.OverwriteChanges);
							// The per-area wet rows divide by SiteArea without a positivity check.
							dtTable.LoadDataRow(new object[] { Context.FacName, dr["LocName"], "~W_TONS_A", Date, fMetric ? dQty_Tons / dSiteArea / D247 : dQty_Tons / dSiteArea }, LoadOption.OverwriteChanges);
							dtTable.LoadDataRow(new object[] { Context.FacName, dr["LocName"], "~W_MTONS_H", Date, fMetric ? dQty_Tons * D453 * 2 / dSiteArea : dQty_Tons * D453 * 2 / dSiteArea * D247 }, LoadOption.OverwriteChanges);

							{
								// The nitrogen total is the sum of the signed contributions
								// collected in the ~B branch.
								TypedData dNitrogen = tdaNitrogen.Sum();
								dtTable.LoadDataRow(new object[] { Context.FacName, dr["LocName"], "~B_NITRO", Date, dNitrogen }, LoadOption.OverwriteChanges);

								// The solids-per-area and nitrogen-per-area rows are written only
								// when SiteArea is positive. Otherwise any seeded row with those
								// names keeps Blank.
								if (dSiteArea.ToDouble() > 0)
								{
									dtTable.LoadDataRow(new object[] { Context.FacName, dr["LocName"], "~TONS_A", Date, fMetric ? dSPARTONS / dSiteArea / D247 : dSPARTONS / dSiteArea }, LoadOption.OverwriteChanges);
									dtTable.LoadDataRow(new object[] { Context.FacName, dr["LocName"], "~MTONS_H", Date, fMetric ? dSPARTONS * D453 * 2 / dSiteArea : dSPARTONS * D453 * 2 / dSiteArea * D247 }, LoadOption.OverwriteChanges);
									dtTable.LoadDataRow(new object[] { Context.FacName, dr["LocName"], "~A_NITRO", Date, fMetric ? dNitrogen / DLbToKg / dSiteArea / D247 : dNitrogen / dSiteArea }, LoadOption.OverwriteChanges);
									dtTable.LoadDataRow(new object[] { Context.FacName, dr["LocName"], "~H_NITRO", Date, fMetric ? dNitrogen / dSiteArea : dNitrogen / dSiteArea * D247 * DLbToKg }, LoadOption.OverwriteChanges);
								}

								foreach (DataRow subitem in PARAMETER_LIST.Rows)
								{
									// The prefixed parameter name matches the seeded biosite keys,
									// so these rows overwrite those seeds.
									dtTable.LoadDataRow(new object[] { Context.FacName, dr["LocName"], subitem["ParName"], Date, ((TypedDataArray)subitem["Result"]).Sum() }, LoadOption.OverwriteChanges);
								}
							}
						}
					}
				}
			}

			dtTable.EndLoadData();
			// Rows are marked unchanged after loading, before the table goes to UpdateItems.
			dtTable.AcceptChanges();

			// Reports 1 when UpdateItems succeeds and 0 when it does not.
			return new TypedData(dataData.UpdateItems(dtTable) ? 1 : 0);
		}

		/// <summary>
		/// Evaluates one LP expression per biosite '~L' parameter and writes the results. The
		/// expression text depends on the Metric option, and strParameters is not read.
		/// </summary>
		private static TypedData funcI_D_PRE(String strParameters, Context Context)
		{
			if (dataFacility.IsLockedData(Context.FacName, Context.DateTime))
				return TypedData.Blank;

			DataTable dtTable = null;
			bool fMetric = Sql.GetOptionInt32("Metric") == 1;

			using (Sql myDictionaryCmd = new Sql())
			{
				if (myDictionaryCmd != null && myDictionaryCmd.ConnectionOpen)
				{
					// The query returns FacName, LocName and ParName for each biosite LP parameter
					// whose name starts with ~L.
					dtTable = myDictionaryCmd.ReadDataTable(dataFacility.FacilitySql("SELECT '{1}' AS FacName, t1.LocName, t2.ParName FROM \"{0}Location\" AS t1 INNER JOIN LP AS t2 ON t1.LocName = t2.LocName AND '{0}' = t2.FacDir WHERE t1.LocType = " + ((int)dataLocation.LocType.BioSite).ToString() + " AND LEFT(t2.ParName,2) = '~L' ORDER BY t1.LocName, t2.ParName", Context.FacName, myDictionaryCmd));
				}
			}

			// dtTable stays null when the connection did not open, and the method then returns
			// Blank.
			if (dtTable != null)
			{
				dtTable.Columns.Add("Result", typeof(TypedData));
				dtTable.Columns.Add("DateTime", typeof(TypedDateTime));
				foreach (DataRow item in dtTable.Rows)
				{
					// Each row is evaluated in a copied context that keeps the caller's facility
					// and date but uses the row's location and parameter.
					Context item_ctx = new Context(Context) { LocName = item["LocName"] as string, ParName = item["ParName"] as string };
					item["Result"] = (GetValue(fMetric ? "LP(~,##)" : "LP(~,@@)", item_ctx));
					// The stored date is the copied context's date, which is the caller's date.
					item["DateTime"] = new TypedDateTime(item_ctx.DateTime);
				}
				return new TypedData(dataData.UpdateItems(dtTable) ? 1 : 0);
			}
			return TypedData.Blank;
		}

		/// <summary>
		/// The first parameter is a rule code and the second an expression. The expression is
		/// evaluated under a copy of the context with that code's SpecialRule, so the caller's
		/// Context object is not changed. Fewer than two parameters or an unrecognised code return
		/// Blank, and parameters after the second are ignored.
		/// </summary>
		private static TypedData funcI_ST(String strParameters, Context Context)
		{
			List<String> StringList = SplitParameters(strParameters);

			if (StringList.Count >= 2)
			{
				switch (StringList[0])
				{
					case "PA1":
						Context Context_PA1 = new Context(Context);
						Context_PA1.SpecialRule = TypedDataArray.SpecialRuleType.GT_LTValue;
						return GetValue(StringList[1], Context_PA1);
					case "IN1":
						Context Context_IN1 = new Context(Context);
						Context_IN1.SpecialRule = TypedDataArray.SpecialRuleType.TNTC_63200;
						return GetValue(StringList[1], Context_IN1);
					case "FL1":
						Context Context_FL1 = new Context(Context);
						Context_FL1.SpecialRule = TypedDataArray.SpecialRuleType.TNTC_20000;
						return GetValue(StringList[1], Context_FL1);
					case "NJ1":
						Context Context_NJ1 = new Context(Context);
						Context_NJ1.SpecialRule = TypedDataArray.SpecialRuleType.Num_LTHalf;
						return GetValue(StringList[1], Context_NJ1);
					case "NJ2":
						Context Context_NJ2 = new Context(Context);
						Context_NJ2.SpecialRule = TypedDataArray.SpecialRuleType.Num_LTBlank;
						return GetValue(StringList[1], Context_NJ2);
				}
			}

			return TypedData.Blank;
		}
	}
}
