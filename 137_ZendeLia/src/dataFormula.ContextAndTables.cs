/*
 * Holds shared parts of the formula engine: a random generator, a catalog of function signatures
 * with short help text, the Context class, and the CT tables. Context carries the facility,
 * location, parameter, date and evaluation options for one data request. New Contexts are made
 * from existing ones through the copy constructor and WithDateTime, so a request at another date
 * keeps every option of its source. Each CT table is a flat array that static initializers build
 * through EpaTable, and its row and column counts are kept in the paired _Y and _X constants.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using static ZendeLia.DateTimeEx;
using static ZendeLia.TypedData;


namespace ZendeLia
{
	public partial class dataFormula : dataBaseClass
	{
		/// <summary>
		/// Created once for the whole type and shared by every caller, so all draws come from one
		/// sequence instead of from new generators made in quick succession.
		/// </summary>
		public static System.Random Rand = new System.Random();

		/// <summary>
		/// Each entry is a signature, a semicolon, then short help text. Where an operator form
		/// exists, as x+y for ADD, it sits between them as a middle semicolon-separated part. In
		/// the signatures, [l:p] stands for a location:parameter reference, as the LP entry states.
		/// The readonly modifier fixes only the list reference, so its entries can still be
		/// changed.
		/// </summary>
		public static readonly List<string> FunctionArray = new List<string>()
		{
			"ABS(x); ABSolute value of x",
			"ACCRUE([l:p],x); ACCRUE all values, offset x mo",
			"ACCUM([l:p],x,y); ACCUMulate, offset x mon, y day",
			"ACODE([l:p],x); numeric Alpha CODE, offset x days",
			"ACOS(x); ArcCOSine of x",
			"ADD(x,y); x+y; ADD x and y",
			"ALPHA(AA); numeric ALPHA code representation",
			"AND(x,y); x&y; if x<>0 AND y<>0, 1, else 0",
			"APPLY(x,y); APPLY function y to values in fn x",
			"ASIN(x); ArcSINe of x",
			"ASSIGN([l:p],x,y); ASSIGN value x, type y to l:p",
			"ATAN(x); ArcTANgent of x",
			"AVG(x1,x2,...,xn); AVeraGe of all non-blank",
			"BIN(x); BINary value of x as an alphacode",
			"BIT(x,y); if BIT x of value y is 1 then 1, else 0",
			"BLANK(x); BLANK; data BLANK, no data (x ignored)",
			"COS(x); COSine of x",
			"COUNT(x1,x2,...,xn); COUNT of all non-blank",
			"CSC(x); CoSeCant of x",
			"CT(x,y,z,w); CT (disinf * time) for temp,pH,Cl,LI",
			"CTI(x,y,z,w); CT Interpolated for temp,pH,Cl,LI",
			"CTR(x,y,z,w); CT by Regression for temp,pH,Cl,LI",
			"CVT(abc:def,x); ConVerT x from abc to def units",
			"CYL(x,y); CYLinder volume ratio, height x, dia y",
			"D_AVG([l:p],x,y); AVeraGe, offset x Days, for y",
			"D_COMP([l:p],x,y); off x Days, COMPare off y days",
			"D_COUNT([l:p],x,y); COUNT, offset x Days, for y",
			"D_FLOW([l:p],x,y,z); FLOW, off x mo, y Days",
			"D_FWA([l:p],x,y); Flow Weighted Avg, offset x,y",
			"D_GAUGE([l:p],[l:p],x,y); GAUGE, supply, off, mult",
			"D_GMEAN([l:p],x,y); Geometric MEAN, offset x, y",
			"D_IGAUGE([l:p],[l:p],x,y); Interp GAUGE, supply",
			"D_IMTR([l:p],x,y,z); Interp MeTeR, max y, mult z",
			"D_INTER([l:p],x); INTERpolate from adjacent data",
			"D_LAST([l:p],x,y); LAST value not later than date",
			"D_LASTN([l:p],x,y,z); avg LAST z Number of values",
			"D_LASTNM([l:p],x,y,z); Median LAST z Num values",
			"D_LASTNN([l:p],x,y,z,n); Nth LAST z Num values",
			"D_LASTNP([l:p],x,y,z,w); w Percentile LAST z Num",
			"D_LOADING([l:p],x,y,z); LOADING, off x mo, y Days",
			"D_MAX([l:p],x,y); MAXimum, offset x Days, for y",
			"D_METER([l:p],x,y,z); off x, max reading y, mult z",
			"D_MIN([l:p],x,y); MINimum, offset x Days, for y",
			"D_NEXT([l:p],x,y); NEXT value not prior than date",
			"D_STAT([l:p],[l:p],x,y,z); Daily STATistics values",
			"D_STDEV([l:p],x,y); STandard DEViation, offset x,y",
			"D_SUM([l:p],x,y); SUM, offset x Days, for y days",
			"D_TOTAL([l:p],x,y); avg * range, offset x, for y",
			"D_VAL([l:p],x,y); VALue, offset x mon, y day",
			"DATE([j][m,d,y]); current, julian, or m/d/y DATE",
			"DDE(a|b!c,x); DDE link, replacing char '?' with x",
			"DDE_P(a|b!c,x,y); DDE Poke, replacing '?' with x",
			"DDE_X(a|b!c); DDE eXecute command c",
			"DEFAULT(x,y); value y, or DEFAULT x if y is blank",
			"DIST(x); standard normal DISTribution of value x",
			"DIV(x,y); x/y; DIVide x by y",
			"DOM(x); Day Of Month, 1-31, offset x days",
			"DOW(x); Day Of Week, 1-7, offset x days",
			"DOY(x); Day Of Year, 1-365, offset x days",
			"DVAL(j,x); VALue x for the julian Date j",
			"E; value 2.71828 ...",
			"E_SUM([l:p],x,y,z,w,v); Exc SUM off,type,rule,lim",
			"EQUAL(x,y); x=y; if x EQUALs y, 1, else 0",
			"EXP(x); EXPonential of x, e^x",
			"FAC(abc,x); value x from another database FACility",
			"FACT(x); FACTorial of value x, (1*2*3*...*x)",
			"FIRST(x1,x2,...,xn); FIRST non-blank value",
			"FORMULA(abc); value from another FORMULA",
			"FRAC(x); FRACtional part of value x",
			"GT(x,y); x>y; if x Greater Than y, 1, else 0",
			"H_AVG([l:p],x,y); Hourly AVeraGe, off x days, hr y",
			"H_CALC([l:p],x,y,z); Hourly CALC val x, type z",
			"H_COMB([l:p],[l:p],x,y); COMBined Hourly, type y",
			"H_COUNT([l:p],x,y); Hourly COUNT, off x da, hour y",
			"H_FUNC([l:p],x,y,z); Hourly FUNCtion, val y,type z",
			"H_GMEAN([l:p],x,y); Hourly Geo MEAN, off x, hr y",
			"H_INTER([l:p],x,y); Hourly INTERpolated, off x, y",
			"H_MAX([l:p],x,y); Hourly MAXimum, off x days, hr y",
			"H_MED([l:p],x,y); Hourly MEDian, off x days, hr y",
			"H_METER([l:p],x,y,z); Hourly METER, max y, mult z",
			"H_MIN([l:p],x,y); Hourly MINimum, off x days, hr y",
			"H_PRTPWR([l:p],[l:p],x,y); PoWeR of PaRTicle count",
			"H_STD([l:p],x,y); Hourly STandard Dev, off x, y",
			"H_SUM([l:p],x,y); Hourly SUM, offset x days, hr y",
			"H_VAL([l:p],x,y); Hourly VALue, off x day, y min",
			"HEX(x); HEXadecimal value of x as an alphacode",
			"HLIME(x,y,z,w,v); Hydrated LIME req. in mg/l",
			"IDIST(x); Inverse of standard normal DISTribution",	// erf^-1(2x-1)*sqrt(2)
			"IF(x,y,z); IF x<>0 then y, else z",
			"INCLUDE(x,...); INCLUDE values in function x",
			"INT(x); INTeger value of x",
			"INTER(a,c,fa,fc,b); INTERpolated value for fb",
			"INV(x); INVersion of x, 1/x",
			"ISALPHA([l:p],x); if IS ALPHA code then 1, else 0",
			"ISBLANK(x); if x IS BLANK then 1, else 0",
			"ISDATA(x); if IS valid DATA then 1, else 0",
			"ISDATE([l:p],x); if IS DATE value then 1, else 0",
			"ISFECAL([l:p]); if p IS FECAL then 1, else 0",
			"ISFLOW([l:p]); if p IS a FLOW par then 1, else 0",
			"ISGREAT([l:p],x); if IS a GREATer than, then 1",
			"ISHR([l:p]); if l:p IS HouRly then 1, else 0",
			"ISLESS([l:p],x); if IS a LESS than value then 1",
			"ISLP([l:p]); if L:P IS valid then 1, else 0",
			"ISND([l:p],x); if IS a Non-Detect value then 1",
			"ISTIME([l:p],x); if IS TIME value then 1, else 0",
			"LI(x,y,z,w,v); Log Inactivation for temp,pH,C,LI,T",
			"LIMIT(x,y,z); LIMIT make value x >=y, <=z",
			"LN(x); Natural Log of x",
			"LOG(x); LOG base 10 of x",
			"LOG_REM(x,y); LOGarithm of REMoval, x in, y out",
			"LOM(x); Length Of Month 28-31, offset x months",
			"LOOK(x,y1,y2,...,yn); LOOK up the xth value",
			"LOY(x); Length Of Year 365-366, offset x days",
			"LP(l,p); [l:p]; Location:Parameter data",
			"LT(x,y); x<y; if x is Less Than y, 1, else 0",
			"M_AVG([l:p],x,y,z,w); AVG: offset, type, rule, avg",
			"M_COMP([l:p],x,y); off x Months, COMPare off y mo",
			"M_COUNT([l:p],x); COUNT of values, offset x mo",
			"M_COUNTH([l:p],x); COUNT of Hourly, offset x mo",
			"M_DATE(x,y,z); Monthly DATE, off x, rule y, type z",
			"M_GMEAN([l:p],x); Geometric MEAN, offset x mo",
			"M_MAX([l:p],x,y,z,w); MAX: offset, type, rule, avg",
			"M_MED([l:p],x,y,z); Monthly MEDian off, type, avg",
			"M_MIN([l:p],x,y,z,w); MIN: offset, type, rule, avg",
			"M_NTH([l:p],x,y,z,n); NTH value off, type, avg, n",
			"M_PCT([l:p],x,y,z,w); PerCenTile off,type,avg,%",
			"M_REM([l:p],x,y); average percent REMoval, type y",
			"M_STAT([l:p],[l:p],x,y); Monthly STATistics values",
			"M_STDEV([l:p],x); STandard DEViation, offset x",
			"M_SUM([l:p],x); SUM of values, offset x months",
			"M_SUM2([l:p],x,y,z,w); SUM: off, type, rule, avg",
			"M_SUMH([l:p],x); SUM of Hourly, offset x mo",
			"M_TOTAL([l:p],x); TOTAL, offset x mo, avg * days",
			"M_TYPE([l:p],x,y); TYPE of data, offset x, rule y",
			"MAX(x1,x2,...,xn); MAXimum of all x values",
			"MIN(x1,x2,...,xn); MINimum of all x values",
			"MOD(x,y); x%y; MODulus or remainder of x/y",
			"MOY(x); Month Of Year, 1-12, offset x months",
			"MUL(x,y); x*y; MULtiply x and y",
			"NONBLANK(x); value x, or 0 if x is BLANK or error",
			"NONZERO(x); NON-ZERO value x, or blank if x is 0",
			"NOT(x); if x is NOT equal to 0 then 1, else 0",
			"NOTE(abc,x); NOTE string, value x",
			"ONCE(x,y); val y ONCE per month, on x'th day",
			"ONCEW(x,y); val y ONCE Weekly, on the x'th day",
			"OPC(a,b,c,x); OPC link, a=node, b=server, c=item",
			"OPC_W(a,b,c,x,y); OPC Write, node, server, item",
			"OPTION(x,y,z,w); val x with <>~ OPTIONs y, z, w",
			"OR(x,y); x|y; if x<>0 OR y<>0, 1, else 0",
			"PCT_REM(x,y); PerCenT REMoval, x in, y out",
			"PI; value 3.14159 ...",
			"PRE_LMT([l:p],x); PREtreatment LiMiT, limit type",
			"PREC(x,y); x to y significant digits PRECision",
			"PWR(x,y); x^y; x to the PoWeR of y",
			"Q_CSUM([l:p],x); Calendar Quarter SUM, offset x mo",
			"Q_SUM([l:p],x); Quarterly SUM, offset x months",
			"QLIME(x,y,z,w,v); QuickLIME required in mg/l",
			"RAND(x); RANDom value less than x",
			"RANGE(x,y1,y2,...,yn); find which RANGE contains x",
			"ROUND(x,y); ROUND value x to y decimal places",
			"ROUNDE(x,y); Even-biased ROUND value x to y dec",
			"S_AVG([l:p],x); AVG of process Sections",
			"S_SUM([l:p],x); SUM of process Sections",
			"SEC(x); SECant of x",
			"SETF(n,formula); SET an internal reference Formula",
			"SETVAR(x,y); SET VARx variable to value y",
			"SIN(x); SINe of x",
			"SNC_CJP([l:p],x,y,z,w,v,u); off,type,rule,avg,l's",
			"SNC_MAXD([l:p],x,y,z,w,v); off,type,rule,avg,limit",
			"SNC_MAXM([l:p],x,y,z,w,v); off,type,rule,avg,limit",
			"SNC_MIND([l:p],x,y,z,w,v); off,type,rule,avg,limit",
			"SNC_MINM([l:p],x,y,z,w,v); off,type,rule,avg,limit",
			"SODA(x); SODA ash required in mg/l",
			"SQRT(x); SQuare RooT of x",
			"SUB(x,y); x-y; SUBtract y from x",
			"SUM(x1,x2,...,xn); SUM of all non-blank values",
			"TAN(x); TANgent of x",
			"TNTC; value representing Too Numerous To Count",
			"TRUNC(x,y); TRUNCate value x to y decimal places",
			"TYPE(x,y); TYPE of data x, set type y",
			"V_AVG([l:p],x,y,z,w,v); off,type,rule,avg,Viol AVG",
			"V_CNT([l:p],x,y,z,w); offset,type,rule,Viol CouNT",
			"V_CNTP([l:p],x,y,z,w); offset,Period,Viol CouNT,mo",
			"V_DLY([l:p],x,y,z,w); DaiLY Viol off,type,limit(s)",
			"V_DLYM([l:p],x,y,z,w); DaiLY Multiple Violations",
			"V_MAV([l:p],x,y,z,w,v); Violation Min AVerage",
			"V_MAX([l:p],x,y,z,w,v); off,type,rule,avg,Viol MAX",
			"V_MIN([l:p],x,y,z,w,v); off,type,rule,avg,Viol MIN",
			"VAL(abc); VALue (and data type) of string 'abc'",
			"VERIFY(x,y,z); VERIFY value x >=y, <=z, else blank",
			"W_AVG([l:p],x,y,z,w); AVG: offset, week, rule, avg",
			"W_MAX([l:p],x,y,z,w); MAX: offset, week, rule, avg",
			"W_MIN([l:p],x,y,z,w); MIN: offset, week, rule, avg",
			"WDOM(x); WeekDay Of (1st of)Month, 1-7, offset x",
			"WEIR(x,y,z); WEIR g/m for head x in, y, type z",
			"WOM(x); Week Of Month, 1-5, offset x days",
			"XOR(x,y); if x OR y eXclusively then 1, else 0",
			"Y_AVG([l:p],x,y,z); AVG, offset x mo, for y, type",
			"Y_AVGM([l:p],x,y,z); AVG Monthly, offset, mo, type",
			"Y_CAVG([l:p],x,y); Calendar Year AVG, x mo, type",
			"Y_COUNT([l:p],x,y); Year COUNT, offset x mo, y mo",
			"Y_CSUM([l:p],x); Calendar Year SUM, offset x mo",
			"Y_MAX([l:p],x,y); Year MAX, offset x mo, for y mo",
			"Y_MAXM([l:p],x,y,z); AVG Monthly, offset, mo, type",
			"Y_MIN([l:p],x,y); Year MIN, offset x mo, for y mo",
			"Y_MINM([l:p],x,y,z); AVG Monthly, offset, mo, type",
			"Y_RES([l:p],x,y1,y2,y3,y4); Yearly RESidual, y%'s",
			"Y_SUM([l:p],x,y); Year SUM, offset x mo, for y mo",
			"Y_TOTM([l:p],x,y); Year TOTal Monthly, off x, y mo",
			"YR(x); the YeaR, 1970-2037, offset x years",
		};

		/// <summary>
		/// Carries everything one data request needs: the facility, location and parameter, the
		/// date, and the options that shape how values are gathered and combined. Most fields are
		/// public, and callers set them directly after construction.
		/// </summary>
		public class Context
		{
			/// <summary>
			/// The values are distinct bits, so both options can be set together (0x0001 | 0x0002 =
			/// 3) and tested one at a time with a bitwise AND.
			/// </summary>
			[Flags]
			public enum VariationFlags
			{
				None = 0,
				PersistentData = 0x0001,
				UniqueSevenDays = 0x0002
			}

			/// <summary>
			/// Monthly has the value 0, so DataRangeType is Monthly in a new Context until
			/// something sets it.
			/// </summary>
			public enum RangeType
			{
				Monthly,
				SevenDay,
				Hourly,
				FourDay
			}

			/// <summary>
			/// Average, GeoMean and FlowWeightedAvg take the implicit values 0, 1 and 2, so a new
			/// Context starts with Average. The negative members stay clear of these.
			/// </summary>
			public enum AvgType
			{
				Average,
				GeoMean,
				FlowWeightedAvg,
				// Y_TOTM's month totals: Total = -1 (from the first day), TotalCount = -2 (end-of-month storage).
				Total = -1,
				TotalCount = -2
			}

			/// <summary>
			/// None has the value 0, so it is the Disposition of a new Context.
			/// </summary>
			public enum DispositionType
			{
				None,
				Multiplier,
				Loading,
				SevenDay,
				FourDay
			}

			public string FacName;
			public string LocName;
			public string ParName;

			public DateTime DateTime;
			/// <summary>
			/// Copied by the copy constructor but reset to default(DateTime) by WithDateTime, so it
			/// is bound to the date it was set with.
			/// </summary>
			public DateTime PriorTo;
			public MonthRule MonthRule;
			public RangeType DataRangeType;
			public AvgType DataAvgType;

			/// <summary>
			/// Rebuilt on every read from the current FacName, LocName, ParName and DateTime
			/// through a blank TypedData's SetSource. Later changes to those fields therefore show
			/// up here, because nothing is cached.
			/// </summary>
			public TypedData.DataSource DataSource
			{
				get
				{
					var d = TypedData.Blank;
					d.SetSource(FacName, LocName, ParName, DateTime);
					return d.Source;
				}
			}

			/// <summary>
			/// These initializers read the userVars defaults when a Context is constructed. The
			/// copy constructor then overwrites them with the source's values, so a copy keeps its
			/// source's settings even if userVars has changed since.
			/// </summary>
			public StDevType StDevType = userVars.StDevType;
			public GMeanType GMeanType = userVars.GMeanType;

			/// <summary>
			/// This default applies only to the parameterless constructor. The named constructors
			/// set DataMethod themselves, and the five-argument one defaults to Preserve instead.
			/// </summary>
			public GenericMethod DataMethod = GenericMethod.Default;
			public double Multiplier = 1.0;
			public DispositionType Disposition;
			/// <summary>
			/// A reference to another Context. Copies made by the copy constructor or by
			/// WithDateTime point at the same associated object rather than at a copy of it.
			/// </summary>
			public Context AssociatedContext;
			public TypedDataArray IncludedData;
			public string PostProcess;
			public string PreProcess;
			public TypedData ConstantData;

			public string SqlString;

			public VariationFlags Flags;

			public TypedDataArray.SpecialRuleType SpecialRule;

			public Context() { }
			/// <summary>
			/// Leaves every other field at its initializer or type default. For example, PriorTo is
			/// default(DateTime), Multiplier is 1.0 and AllowDataSave is true.
			/// </summary>
			public Context(string FacName, string LocName, string ParName, DateTime DateTime, GenericMethod DataMethod = GenericMethod.Preserve)
			{
				this.FacName = FacName;
				this.LocName = LocName;
				this.ParName = ParName;
				this.DateTime = DateTime;
				this.DataMethod = DataMethod;
			}
			/// <summary>
			/// Same as the five-argument constructor, except that DataMethod has no default and
			/// AllowDataSave comes from the caller.
			/// </summary>
			public Context(string FacName, string LocName, string ParName, DateTime DateTime, GenericMethod DataMethod, bool AllowDataSave)
			{
				this.FacName = FacName;
				this.LocName = LocName;
				this.ParName = ParName;
				this.DateTime = DateTime;
				this.AllowDataSave = AllowDataSave;
				this.DataMethod = DataMethod;
			}

			/// <summary>
			/// Returns a new Context and leaves the receiver unchanged. The copy constructor
			/// carries over every option, then only DateTime is replaced and PriorTo is cleared.
			/// </summary>
			public Context WithDateTime(DateTime Date)
			{
				//make sure all old date vars are invalidated
				Context C = new Context(this);

				C.DateTime = Date;
				C.PriorTo = default(DateTime);

				return C;
			}

			/// <summary>
			/// Defaults to true. Only the six-argument constructor and the copy constructor assign
			/// it otherwise.
			/// </summary>
			public bool AllowDataSave = true;

			/// <summary>
			/// Copies each field by hand. A field added to Context must also be added here, or
			/// copies and WithDateTime results will quietly fall back to that field's initializer
			/// or default.
			/// </summary>
			public Context(Context Context)
			{
				this.FacName = Context.FacName;
				this.LocName = Context.LocName;
				this.ParName = Context.ParName;
				this.DateTime = Context.DateTime;
				this.PriorTo = Context.PriorTo;
				this.MonthRule = Context.MonthRule;
				this.DataRangeType = Context.DataRangeType;
				this.DataAvgType = Context.DataAvgType;
				this.StDevType = Context.StDevType;
				this.GMeanType = Context.GMeanType;
				this.DataMethod = Context.DataMethod;
				this.Multiplier = Context.Multiplier;
				this.Disposition = Context.Disposition;
				this.AssociatedContext = Context.AssociatedContext;
				this.IncludedData = Context.IncludedData;
				this.PostProcess = Context.PostProcess;
				this.PreProcess = Context.PreProcess;
				this.ConstantData = Context.ConstantData;
				this.SqlString = Context.SqlString;
				this.Flags = Context.Flags;
				this.SpecialRule = Context.SpecialRule;
				this.AllowDataSave = Context.AllowDataSave;
			}
		}
		
		public static partial class CT
		{
			#region CT data

			/// <summary>
			/// The diagonal tables hold the CT values of the EPA's SWTR Guidance Manual (Appendix E):
			/// Giardia at 0.5 to 3 log (chlorine dioxide, ozone, chloramine), viruses at 2 to 4 log
			/// (free chlorine at pH 6-9 and at pH 10, chlorine dioxide, ozone, chloramine), each
			/// tabulated at its first temperature (0.5 C for free chlorine, 1 C for the others), 5,
			/// 10, 15, 20 and 25 C. EpaTable lays one out as getCT reads it: row 0 holds the
			/// temperature headers, the first one and then every whole degree to 25 C, each further
			/// row its log header and the CT at each header, linearly interpolated between the
			/// tabulated temperatures as the manual allows.
			/// </summary>
			private static double[] EpaTable(double first, double[] logs, double[,] ct)
			{
				// Temperatures of the source ct columns. Index 0 is this table's own first
				// temperature, so ct column i belongs to tabulated[i].
				double[] tabulated = { first, 5, 10, 15, 20, 25 };
				List<double> temps = new List<double> { first };
				// Adds each whole degree after the first, up to 25. For first = 0.5 that is 1
				// through 25, for 26 temperatures in all; for first = 1 it is 2 through 25, for 25
				// in all.
				for (double t = Math.Floor(first) + 1; t <= 25; t++) temps.Add(t);
				// One extra column holds the log header in column 0. That gives 27 columns for the
				// 0.5 C tables and 26 for the 1 C ones.
				int cols = temps.Count + 1;
				// Row-major flat array with a header row plus one row per log; cell (r, c) sits at
				// r * cols + c. table[0] stays 0 because the corner has no header.
				double[] table = new double[(logs.Length + 1) * cols];
				for (int c = 1; c < cols; c++) table[c] = temps[c - 1];
				for (int r = 1; r <= logs.Length; r++)
				{
					// Column 0 of each data row holds that row's log value, and getCT reads it
					// there.
					table[r * cols] = logs[r - 1];
					for (int c = 1; c < cols; c++)
					{
						// Finds the first tabulated temperature at or above this column's
						// temperature, capped at index 5, to bracket it. For example, 12 C steps
						// past 5 and 10 and stops at i = 3, so it uses 10 and 15 with ct columns 2
						// and 3. 25 C stops at i = 5 and uses 20 and 25, and the first temperature
						// stops at i = 1.
						int i = 1;
						while (i < 5 && temps[c - 1] > tabulated[i]) i++;
						// Passes Interpolate the two bracketing temperatures, this log's CT values
						// at them, and the column's temperature.
						table[r * cols + c] = Interpolate(tabulated[i - 1], tabulated[i], ct[r - 1, i - 1], ct[r - 1, i], temps[c - 1]);
					}
				}
				// The caller needs the paired _Y and _X constants to index the result, since the
				// array carries no dimensions of its own.
				return table;
			}

			/// <summary>
			/// Shared by the three Giardia tables. Six logs plus the header row give them 7 rows,
			/// hence their _Y of 7.
			/// </summary>
			private static readonly double[] GiardiaLogs = { 0.5, 1, 1.5, 2, 2.5, 3 };

			/// <summary>
			/// Y counts rows and X counts columns. Three logs plus the header give 4 rows, and 26
			/// temperatures from 0.5 to 25 plus the log column give 27, matching what EpaTable
			/// builds from these arguments.
			/// </summary>
			private const int CT_V_Chlorine_Y = 4;
			private const int CT_V_Chlorine_X = 27;
			private static readonly double[] CT_V_Chlorine = EpaTable(0.5, new double[] { 2, 3, 4 }, new double[,] { { 6, 4, 3, 2, 1, 1 }, { 9, 6, 4, 3, 2, 1 }, { 12, 8, 6, 4, 3, 2 } });

			/// <summary>
			/// Same first temperature and logs as CT_V_Chlorine, so it has the same 4 by 27 shape.
			/// </summary>
			private const int CT_V_Chlorine10_Y = 4;
			private const int CT_V_Chlorine10_X = 27;
			private static readonly double[] CT_V_Chlorine10 = EpaTable(0.5, new double[] { 2, 3, 4 }, new double[,] { { 45, 30, 22, 15, 11, 7 }, { 66, 44, 33, 22, 16, 11 }, { 90, 60, 45, 30, 22, 15 } });

			/// <summary>
			/// Starting at 1 C gives 25 temperatures and so 26 columns, and six logs give 7 rows.
			/// </summary>
			private const int CT_G_ChlorineDioxide_Y = 7;
			private const int CT_G_ChlorineDioxide_X = 26;
			private static readonly double[] CT_G_ChlorineDioxide = EpaTable(1, GiardiaLogs, new double[,] { { 10, 4.3, 4, 3.2, 2.5, 2 }, { 21, 8.7, 7.7, 6.3, 5, 3.7 }, { 32, 13, 12, 10, 7.5, 5.5 }, { 42, 17, 15, 13, 10, 7.3 }, { 52, 22, 19, 16, 13, 9 }, { 63, 26, 23, 19, 15, 11 } });

			/// <summary>
			/// Three logs from 1 C: 4 rows by 26 columns.
			/// </summary>
			private const int CT_V_ChlorineDioxide_Y = 4;
			private const int CT_V_ChlorineDioxide_X = 26;
			private static readonly double[] CT_V_ChlorineDioxide = EpaTable(1, new double[] { 2, 3, 4 }, new double[,] { { 8.4, 5.6, 4.2, 2.8, 2.1, 1.4 }, { 25.6, 17.1, 12.8, 8.6, 6.4, 4.3 }, { 50.1, 33.4, 25.1, 16.7, 12.5, 8.4 } });

			/// <summary>
			/// Same first temperature and log set as the chlorine dioxide Giardia table, so it is
			/// also 7 by 26.
			/// </summary>
			private const int CT_G_Chloramine_Y = 7;
			private const int CT_G_Chloramine_X = 26;
			private static readonly double[] CT_G_Chloramine = EpaTable(1, GiardiaLogs, new double[,] { { 635, 365, 310, 250, 185, 125 }, { 1270, 735, 615, 500, 370, 250 }, { 1900, 1100, 930, 750, 550, 375 }, { 2535, 1470, 1230, 1000, 735, 500 }, { 3170, 1830, 1540, 1250, 915, 625 }, { 3800, 2200, 1850, 1500, 1100, 750 } });

			/// <summary>
			/// Same 4 by 26 shape as the other 1 C virus tables.
			/// </summary>
			private const int CT_V_Chloramine_Y = 4;
			private const int CT_V_Chloramine_X = 26;
			private static readonly double[] CT_V_Chloramine = EpaTable(1, new double[] { 2, 3, 4 }, new double[,] { { 1243, 857, 643, 428, 321, 214 }, { 2063, 1423, 1067, 712, 534, 356 }, { 2883, 1988, 1491, 994, 746, 497 } });

			/// <summary>
			/// Same 7 by 26 Giardia shape, with CT values below 1 at the higher logs' warm end.
			/// </summary>
			private const int CT_G_Ozone_Y = 7;
			private const int CT_G_Ozone_X = 26;
			private static readonly double[] CT_G_Ozone = EpaTable(1, GiardiaLogs, new double[,] { { 0.48, 0.32, 0.23, 0.16, 0.12, 0.08 }, { 0.97, 0.63, 0.48, 0.32, 0.24, 0.16 }, { 1.5, 0.95, 0.72, 0.48, 0.36, 0.24 }, { 1.9, 1.3, 0.95, 0.63, 0.48, 0.32 }, { 2.4, 1.6, 1.2, 0.79, 0.6, 0.4 }, { 2.9, 1.9, 1.43, 0.95, 0.72, 0.48 } });

			/// <summary>
			/// Same 4 by 26 shape as the other 1 C virus tables.
			/// </summary>
			private const int CT_V_Ozone_Y = 4;
			private const int CT_V_Ozone_X = 26;
			private static readonly double[] CT_V_Ozone = EpaTable(1, new double[] { 2, 3, 4 }, new double[,] { { 0.9, 0.6, 0.5, 0.3, 0.25, 0.15 }, { 1.4, 0.9, 0.8, 0.5, 0.4, 0.25 }, { 1.8, 1.2, 1.0, 0.6, 0.5, 0.3 } });

			/// <summary>
			/// Has no initializer, so it is null until assigned.
			/// </summary>
			public static DataTable CTTable;

			#endregion
		}
	}
}
