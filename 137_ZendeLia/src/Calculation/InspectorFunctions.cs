/*
 * Prepares the parameters of parsed formula functions for evaluation, with one private handler per
 * function kind, several of which simply delegate to mCOS or mMAX. Most handlers walk
 * func.Parameters, mark constants and blanks as HaveData, give LP parameters still in Initial a
 * date range to fetch and move them to GetData, and count the parameters that are ready. When that
 * count matches what the handler needs, it sets funcState to Defined. Handlers whose first
 * parameter is an output LP leave it out of the count, then build func.Context, a per-date map
 * over func.Formula.DomainDates derived from func.Formula.Context and func.ParametersToList, and
 * widen that LP's DateRange to cover the contexts. Some handlers append or insert default
 * parameters, so func.Parameters can grow during inspection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;


namespace ZendeLia.Calculation
	{
	public partial class InspectorFunctions
		{
				#region Public Functions
		#region Private Functions
		/// <summary>
		/// Counts how many of func's parameters are ready: an LP counts only when it has data and
		/// its index is not in LPIndexes, a constant is marked HaveData and counts, a nested
		/// function counts only once Evaluated, and blank parameters never count. For example, with
		/// LPIndexes {0} and parameters [LP, Constant, LP with data] the result is 2. The count is
		/// returned for the caller to compare; this method does not set funcState on a match.
		/// </summary>
		private int ParCheck ( int MinParams, int MaxParams, int[] LPIndexes, Function func )
			{
			//Check to see if number of parameters is incorrect
			if ( func.Parameters.Count < MinParams || func.Parameters.Count > MaxParams ) func.funcState = Function.State.Defined;

			//if correct, set up evaluation
			Int32 Correct = 0;
			for ( int i = 0; i < func.Parameters.Count; i++ ) {
				// Listing an index in LPIndexes keeps that LP out of the count whatever its state.
				if ( func.Parameters[i].pType == Parameter.Type.LP && !(LPIndexes.Contains(i)) && func.Parameters[i].pState == Parameter.State.HaveData) Correct++;
				if ( func.Parameters[i].pType == Parameter.Type.Constant ) {
					func.Parameters[i].pState = Parameter.State.HaveData;
					Correct++;
					}
				if ( func.Parameters[i].pType == Parameter.Type.Function ) {
					if ( func.Parameters[i].function.funcState == Function.State.Evaluated ) Correct++;
					}
				}
			return Correct;
			}

		/// <summary>
		/// Shares mCOS's rule: one parameter, whose LP input is fetched over the whole span of
		/// domain dates.
		/// </summary>
		private static void mABS ( Function func )
			{
			mCOS ( func );
			}
		/// <summary>
		/// Two-parameter form whose first parameter is the output LP. Inputs are counted from index
		/// 1 on, and nested functions must be Evaluated rather than merely Defined. Once every
		/// input counts, a context per domain date is built from the first resolution and the month
		/// in parameter 1. The output LP's fetch range is then set from its earliest stored row up
		/// to the latest PriorTo among those contexts.
		/// </summary>
		private static void mACCRUE ( Function func )
			{
			if ( func.Parameters.Count != 2 ) func.funcState = Function.State.Defined;

			//if correct, set up calculation
			Int32 Correct = 0;
			for ( int i = 0; i < func.Parameters.Count; i++ ) {
				if ( func.Parameters[i].pType == Parameter.Type.LP ) {
					// Index 0 is the output, so it is neither given the formula's range nor
					// counted; other LPs in Initial get that range and wait in GetData.
					if ( i != 0 && func.Parameters[i].pState == Parameter.State.Initial ) {
						func.Parameters[i].LP.DateRange = func.Formula.DateRange;
						func.Parameters[i].pState = Parameter.State.GetData;
						}
					// An LP moved to GetData just above is not counted on this call, so the output
					// branch below is not reached on the same call that requests its data.
					if ( i != 0 && func.Parameters[i].pState == Parameter.State.HaveData ) Correct++;
					}
				if ( func.Parameters[i].pType == Parameter.Type.Constant ) {
					func.Parameters[i].pState = Parameter.State.HaveData;
					Correct++;
					}
				if ( func.Parameters[i].pType == Parameter.Type.Blank ) {
					func.Parameters[i].pState = Parameter.State.HaveData;
					Correct++;
					}
				if ( func.Parameters[i].pType == Parameter.Type.Function ) {
					if ( func.Parameters[i].function.funcState == Function.State.Evaluated ) Correct++;
					}
				}
			// Runs only when parameter 0 is an LP and every other parameter counted; with two
			// parameters Correct must be exactly 1.
			if ( func.Parameters[0].pType == Parameter.Type.LP && Correct == func.Parameters.Count - 1 ) {
				LP outLogParam = func.Parameters[0].LP;
				// The output range is cleared here and replaced after the loop by the database
				// lookup.
				func.Parameters[0].LP.DateRange = new DateRange();
				func.Context = new Dictionary<DateTime, dataFormula.Context>();
				dataFormula.Context TempContext = new dataFormula.Context(func.Formula.Context);
				// Starts at DateTime's default, its minimum, so the first context's PriorTo
				// replaces it; if no date yields two resolutions it stays at the minimum.
				DateTime LatestPriorDate = new DateTime();
				DateTime InitialBalanceDate;
				foreach ( DateTime Dt in func.Formula.DomainDates ) {
					List<String> ParameterResolutions = func.ParametersToList ( Dt );
					// Dates whose resolution list does not have two entries get no context entry
					// and do not affect LatestPriorDate.
					if ( ParameterResolutions.Count == 2 ) {
						TempContext.DateTime = Dt;
						Int32 Month = 0, Year = 0;
						// Parameter 1's value at this date is split by SplitInt32 into Year and
						// Month, and Month is passed on as text to MonthRangeIntoContext before
						// the first resolution is split into the context.
						dataFormula.SplitInt32 ( ( func.Parameters[1].Value ( Dt ) ).ToInt32 ( ), 256, ref Year, ref Month );
						dataFormula.Context NC = dataFormula.SplitLPIntoContext ( ParameterResolutions[0], null, dataFormula.MonthRangeIntoContext ( Month.ToString ( ), null, null, null, null, TempContext ) );

						//Compute LatestPriorDate
						if ( NC.PriorTo > LatestPriorDate ) LatestPriorDate = NC.PriorTo;

						// Dictionary.Add throws ArgumentException if DomainDates holds the same
						// date twice.
						func.Context.Add ( Dt, NC );
						}
					}

				func.Parameters[0].pState = Parameter.State.GetData;

				#region Compute InitialBalanceDate
				InitialBalanceDate = new DateTime();

				// Reads the earliest stored DateTime for the output LP's location and parameter;
				// the table name is formatted in from facdir, while location and parameter are
				// bound as SQL parameters.
				using ( Sql mySql = new Sql ( false )) {
					String SQL_Command = String.Format ( "SELECT TOP 1 DateTime FROM {0}_DATA WHERE LocName = @locName AND ParName = @parName ORDER BY DateTime ASC", outLogParam.flp.facdir );
					SqlParams SQL_Parameters = new SqlParams ( new ZendeLiaSqlParam ( "@locName", outLogParam.flp.location, SqlDbType.VarChar, false ),
															   new ZendeLiaSqlParam ( "@parName", outLogParam.flp.parameter, SqlDbType.VarChar, false ) );
					InitialBalanceDate = mySql.ReadString ( SQL_Command, SQL_Parameters ).ToDateTime ( );
					}

				// One interval from InitialBalanceDate to LatestPriorDate replaces the empty range
				// set above.
				outLogParam.DateRange = new DateRange ( new DateRangeInterval ( InitialBalanceDate, LatestPriorDate ) );
				#endregion

				func.funcState = Function.State.Defined;
				}
			}
		/// <summary>
		/// Readiness check for three parameters with no per-date context: an LP counts as soon as
		/// it has a fetch range, even before its data arrives; nested functions count once Defined
		/// or Evaluated; constants and blanks are marked HaveData and counted.
		/// </summary>
		private static void mACCUM ( Function func )
			{
			if ( func.Parameters.Count != 3 ) func.funcState = Function.State.Defined;

			//if correct, set up calculation
			Int32 Correct = 0;
			foreach ( Parameter Par in func.Parameters ) {
				switch ( Par.pType ) {
					case Parameter.Type.LP:
					if ( Par.pState == Parameter.State.Initial ) {
						Par.LP.DateRange = new DateRange ( func.Formula.DateRange );
						Par.pState = Parameter.State.GetData;
						}
					Correct++;
					break;

					case Parameter.Type.Function:
					if ( Par.function.funcState == Function.State.Defined || Par.function.funcState == Function.State.Evaluated ) Correct++;
					break;

					case Parameter.Type.Constant:
					Correct++;
					Par.pState = Parameter.State.HaveData;
					break;

					case Parameter.Type.Blank:
					Correct++;
					Par.pState = Parameter.State.HaveData;
					break;
					}
				}
			// The Evaluated guard keeps a function that has already been evaluated from being
			// moved back to Defined when it is inspected again.
			if ( Correct == 3 && func.funcState != Function.State.Evaluated ) func.funcState = Function.State.Defined;
			}
		/// <summary>
		/// Output-LP form like mACCRUE but with no parameter count test: each domain date gets a
		/// context from the date text in resolution 1, and the output range gains a one-day
		/// interval per date.
		/// </summary>
		private static void mACODE ( Function func )
			{
			//if correct, set up calculation
			Int32 Check = 0;
			for ( int i = 0; i < func.Parameters.Count; i++ ) {
				switch ( func.Parameters[i].pType ) {
					case Parameter.Type.LP:
					if ( i != 0 && func.Parameters[i].pState == Parameter.State.HaveData ) Check++;
					if ( i != 0 && func.Parameters[i].pState == Parameter.State.Initial ) {
						func.Parameters[i].LP.DateRange = func.Formula.DateRange;
						func.Parameters[i].pState = Parameter.State.GetData;
						}
					break;

					case Parameter.Type.Constant:
					func.Parameters[i].pState = Parameter.State.HaveData;

					Check++;
					break;

					case Parameter.Type.Blank:
					func.Parameters[i].pState = Parameter.State.HaveData;

					Check++;
					break;

					case Parameter.Type.Function:
					if ( func.Parameters[i].function.funcState == Function.State.Evaluated) Check++;
					break;
					}
				}
			if ( func.Parameters[0].pType == Parameter.Type.LP && Check == func.Parameters.Count - 1 ) {
				LP outLogParam = func.Parameters[0].LP;
				outLogParam.DateRange = new DateRange ( );
				func.Context = new Dictionary<DateTime, dataFormula.Context>();
				dataFormula.Context TempContext = new dataFormula.Context ( func.Formula.Context );
				foreach ( DateTime Dt in func.Formula.DomainDates ) {
					List<String> ParameterResolutions = func.ParametersToList ( Dt );
					// When only the output resolves, a BLANK parameter is appended to
					// func.Parameters and a null is added to the list, so DateIntoContext below
					// receives null as its date text.
					if ( ParameterResolutions.Count == 1 ) {
						func.Parameters.Add ( new Parameter ( "BLANK", func, func.Formula ) );
						ParameterResolutions.Add ( null );
						}
					if ( ParameterResolutions.Count == 2 ) {
						TempContext.DateTime = Dt;
						dataFormula.Context NC = dataFormula.DateIntoContext ( null, ParameterResolutions[1], TempContext );
						NC.DataMethod = TypedData.GenericMethod.Preserve;
						func.Context.Add ( Dt, NC );
						// PriorTo is one day after the context's DateTime, so each date requests
						// one day; for example, a context at midnight on day 5 covers day 5 to day
						// 6.
						NC.PriorTo = NC.DateTime.AddDays ( 1.0 );
						// The += accumulates intervals, so the output range covers every date that
						// produced a context.
						outLogParam.DateRange += new DateRange ( new DateRangeInterval ( NC.DateTime, NC.PriorTo ) );
						}
					}
				func.Parameters[0].pState = Parameter.State.GetData;
				func.funcState = Function.State.Defined;
				}
		
			}
		private static void mACOS ( Function func )
			{
			mCOS ( func );
			}
		/// <summary>
		/// Same readiness rule as mACCUM, for two parameters.
		/// </summary>
		private static void mADD ( Function func )
			{
			if ( func.Parameters.Count != 2 ) func.funcState = Function.State.Defined;

			//if correct, set up calculation
			Int32 Correct = 0;
			foreach ( Parameter Par in func.Parameters ) {
				switch ( Par.pType ) {
					case Parameter.Type.LP:
					if ( Par.pState == Parameter.State.Initial ) {
						Par.LP.DateRange = new DateRange ( func.Formula.DateRange );
						Par.pState = Parameter.State.GetData;
						}
					Correct++;
					break;

					case Parameter.Type.Function:
					if ( Par.function.funcState == Function.State.Defined || Par.function.funcState == Function.State.Evaluated ) Correct++;
					break;

					case Parameter.Type.Constant:
					Par.pState = Parameter.State.HaveData;

					Correct++;
					break;

					case Parameter.Type.Blank:
					Par.pState = Parameter.State.HaveData;

					Correct++;
					break;
					}
				}
			if ( Correct == 2 && func.funcState != Function.State.Evaluated ) func.funcState = Function.State.Defined;
			}
		/// <summary>
		/// One-parameter readiness check; unlike mADD, it sets Defined once the count is 1 without
		/// looking at the current state.
		/// </summary>
		private static void mALPHA ( Function func )
			{
			if ( func.Parameters.Count != 1 ) func.funcState = Function.State.Defined;

			//if correct, set up calculation
			Int32 Correct = 0;
			foreach ( Parameter Par in func.Parameters ) {
				switch ( Par.pType ) {
					case Parameter.Type.LP:
					if ( Par.pState == Parameter.State.Initial ) {
						Par.LP.DateRange = new DateRange ( func.Formula.DateRange );
						Par.pState = Parameter.State.GetData;
						}
					Correct++;
					break;

					case Parameter.Type.Function:
					if ( Par.function.funcState == Function.State.Defined || Par.function.funcState == Function.State.Evaluated ) Correct++;
					break;

					case Parameter.Type.Constant:
					Correct++;
					Par.pState = Parameter.State.HaveData;
					break;

					case Parameter.Type.Blank:
					Correct++;
					Par.pState = Parameter.State.HaveData;
					break;
					}
				}
			if ( Correct == 1 ) func.funcState = Function.State.Defined;
			}
		/// <summary>
		/// Two-parameter readiness check with the same per-type rules as mALPHA.
		/// </summary>
		private static void mAND ( Function func )
			{
			if ( func.Parameters.Count != 2 ) func.funcState = Function.State.Defined;

			//if correct, set up calculation
			Int32 Correct = 0;
			foreach ( Parameter Par in func.Parameters ) {
				switch ( Par.pType ) {
					case Parameter.Type.LP:
					if ( Par.pState == Parameter.State.Initial ) {
						Par.LP.DateRange = new DateRange ( func.Formula.DateRange );
						Par.pState = Parameter.State.GetData;
						}
					Correct++;
					break;

					case Parameter.Type.Function:
					if ( Par.function.funcState == Function.State.Defined || Par.function.funcState == Function.State.Evaluated ) Correct++;
					break;

					case Parameter.Type.Constant:
					Correct++;
					Par.pState = Parameter.State.HaveData;
					break;

					case Parameter.Type.Blank:
					Correct++;
					Par.pState = Parameter.State.HaveData;
					break;
					}
				}
			if ( Correct == 2 ) func.funcState = Function.State.Defined;
			}
		/// <summary>
		/// Accepts two or three parameters but builds contexts only when exactly two are counted as
		/// ready. Each domain date whose resolution list has two entries gets its own copy of the
		/// formula context, carrying that date and parameter 1's Expression as PostProcess.
		/// </summary>
		private static void mAPPLY ( Function func )
			{
			if ( func.Parameters.Count != 2 && func.Parameters.Count != 3 ) func.funcState = Function.State.Defined;

			//if correct, set up calculation
			Int32 Correct = 0;
			foreach ( Parameter Par in func.Parameters ) {
				switch ( Par.pType ) {
					case Parameter.Type.LP:
					if ( Par.pState == Parameter.State.Initial ) {
						Par.LP.DateRange = new DateRange ( func.Formula.DateRange );
						Par.pState = Parameter.State.GetData;
						}
					Correct++;
					break;

					case Parameter.Type.Function:
					if ( Par.function.funcState == Function.State.Defined || Par.function.funcState == Function.State.Evaluated ) Correct++;
					break;

					case Parameter.Type.Constant:
					Correct++;
					Par.pState = Parameter.State.HaveData;
					break;

					case Parameter.Type.Blank:
					Correct++;
					Par.pState = Parameter.State.HaveData;
					break;
					}
				}
			if ( Correct == 2 ) {
				func.Context = new Dictionary<DateTime, dataFormula.Context>();
				foreach ( DateTime Dt in func.Formula.DomainDates ) {
					if ( func.ParametersToList ( Dt ).Count == 2 ) {
						// A new copy per date keeps each entry's DateTime and PostProcess separate
						// from the others.
						dataFormula.Context Context = new dataFormula.Context ( func.Formula.Context );
						Context.DateTime = Dt;
						Context.PostProcess = func.Parameters[1].Expression;
						func.Context.Add ( Dt, Context );
						}
					}

				func.Parameters[0].pState = Parameter.State.GetData;
				func.funcState = Function.State.Defined;
				}
			}
		private static void mASIN ( Function func )
			{
			mCOS ( func );
			}
		/// <summary>
		/// Three-parameter output-LP form: LP inputs count only once they hold data. Each domain
		/// date gets a context split from the first resolution, and a one-day interval from that
		/// context's DateTime is added to the output range.
		/// </summary>
		private static void mASSIGN ( Function func )
			{
			if ( func.Parameters.Count != 3 ) func.funcState = Function.State.Defined;

			//if correct, set up calculation
			Int32 Correct = 0;
			foreach ( Parameter Par in func.Parameters ) {
				switch ( Par.pType ) {
					case Parameter.Type.LP:
					if ( Par.pState == Parameter.State.Initial ) {
						Par.LP.DateRange = new DateRange ( func.Formula.DateRange );
						Par.pState = Parameter.State.GetData;
						}
					if ( Par.pState == Parameter.State.HaveData ) Correct++;
					break;

					case Parameter.Type.Function:
					if ( Par.function.funcState == Function.State.Defined || Par.function.funcState == Function.State.Evaluated ) Correct++;
					break;

					case Parameter.Type.Constant:
					Correct++;
					Par.pState = Parameter.State.HaveData;
					break;

					case Parameter.Type.Blank:
					Correct++;
					Par.pState = Parameter.State.HaveData;
					break;
					}
				}
			if ( func.Parameters[0].pType == Parameter.Type.LP && Correct == func.Parameters.Count - 1 ) {
				LP outLogParam = new LP ( func.Formula.formulaFLP );
				if ( func.Parameters[0].pType == Parameter.Type.LP ) {
					outLogParam = func.Parameters[0].LP;
					func.Parameters[0].LP.DateRange = new DateRange ( );
					}

				func.Context = new Dictionary<DateTime, dataFormula.Context>();
				dataFormula.Context TempContext = new dataFormula.Context ( func.Formula.Context );
				List<Parameter> LF = func.Parameters;

				foreach ( DateTime Dt in func.Formula.DomainDates ) {
					List<String> ParameterResolutions = func.ParametersToList ( Dt );
					// This tests the parameter count, not the resolution list, so ParametersToList
					// must return at least one entry for the index 0 lookup below.
					if ( LF.Count == 3 ) {
						TempContext.DateTime = Dt;
						dataFormula.Context NC = dataFormula.SplitLPIntoContext ( ParameterResolutions[0], null, TempContext );
						func.Context.Add ( Dt, NC );
						// For example, a context at day 3 adds the interval from day 3 to day 4.
						outLogParam.DateRange += new DateRange ( new DateRangeInterval ( NC.DateTime, NC.DateTime.AddDays ( 1.0 ) ) );
						}
					}
				func.Parameters[0].pState = Parameter.State.GetData;
				func.funcState = Function.State.Defined;
				}
			}
		private static void mATAN ( Function func )
			{
			mCOS ( func );
			}
		/// <summary>
		/// Readiness check for any number of parameters: Defined once every parameter counts, with
		/// the same per-type rules as mACCUM. With zero parameters, Correct and Count are both 0,
		/// so the function becomes Defined at once unless already Evaluated.
		/// </summary>
		private static void mAVG ( Function func )
			{
			//if correct, set up calculation
			Int32 Correct = 0;
			foreach ( Parameter Par in func.Parameters ) {
				switch ( Par.pType ) {
					case Parameter.Type.LP:
					if ( Par.pState == Parameter.State.Initial ) {
						Par.LP.DateRange = new DateRange ( func.Formula.DateRange );
						Par.pState = Parameter.State.GetData;
						}
					Correct++;
					break;

					case Parameter.Type.Function:
					if ( Par.function.funcState == Function.State.Defined || Par.function.funcState == Function.State.Evaluated ) Correct++;
					break;

					case Parameter.Type.Constant:
					Correct++;
					Par.pState = Parameter.State.HaveData;
					break;

					case Parameter.Type.Blank:
					Correct++;
					Par.pState = Parameter.State.HaveData;
					break;
					}
				}
			if ( func.Parameters.Count == Correct && func.funcState != Function.State.Evaluated ) func.funcState = Function.State.Defined;
			}
		private static void mBIN ( Function func )
			{
			mCOS ( func );
			}
		/// <summary>
		/// Two-parameter readiness check with the same rules as mAND.
		/// </summary>
		private static void mBIT ( Function func )
			{
			if ( func.Parameters.Count != 2 ) func.funcState = Function.State.Defined;

			//if correct, set up calculation
			Int32 Correct = 0;
			foreach ( Parameter Par in func.Parameters ) {
				switch ( Par.pType ) {
					case Parameter.Type.LP:
					if ( Par.pState == Parameter.State.Initial ) {
						Par.LP.DateRange = new DateRange ( func.Formula.DateRange );
						Par.pState = Parameter.State.GetData;
						}
					Correct++;
					break;

					case Parameter.Type.Function:
					if ( Par.function.funcState == Function.State.Defined || Par.function.funcState == Function.State.Evaluated ) Correct++;
					break;

					case Parameter.Type.Constant:
					Correct++;
					Par.pState = Parameter.State.HaveData;
					break;

					case Parameter.Type.Blank:
					Correct++;
					Par.pState = Parameter.State.HaveData;
					break;
					}
				}
			if ( Correct == 2 ) func.funcState = Function.State.Defined;
			}
		private static void mBLANK ( Function func )
			{
			mCOS ( func );
			}
		/// <summary>
		/// One-parameter readiness check used by several handlers; unlike most handlers, it takes
		/// an LP's fetch range from DomainDates rather than from func.Formula.DateRange.
		/// </summary>
		private static void mCOS ( Function func )
			{
			if ( func.Parameters.Count != 1 ) func.funcState = Function.State.Defined;

			//if correct, set up calculation
			Int32 Correct = 0;
			foreach ( Parameter Par in func.Parameters ) {
				switch ( Par.pType ) {
					case Parameter.Type.LP:
					if ( Par.pState == Parameter.State.Initial ) {
						// The range runs from the first domain date to one day after the last, so
						// domain days 1 through 10 give day 1 to day 11. DomainDates needs at
						// least one entry for this indexing.
						Par.LP.DateRange = new DateRange ( new DateRangeInterval ( func.Formula.DomainDates[0], func.Formula.DomainDates[func.Formula.DomainDates.Count - 1].AddDays ( 1.0 ) ) );
						Par.pState = Parameter.State.GetData;
						}
					Correct++;
					break;

					case Parameter.Type.Function:
					if ( Par.function.funcState == Function.State.Defined || Par.function.funcState == Function.State.Evaluated ) Correct++;
					break;

					case Parameter.Type.Constant:
					Correct++;
					Par.pState = Parameter.State.HaveData;
					break;

					case Parameter.Type.Blank:
					Correct++;
					Par.pState = Parameter.State.HaveData;
					break;
					}
				}
			if ( Correct == 1 ) func.funcState = Function.State.Defined;
			}
		private static void mCOUNT ( Function func )
			{
			mMAX ( func );
			}
		private static void mCSC ( Function func )
			{
			mCOS ( func );
			}
		/// <summary>
		/// Takes four to six parameters; LP inputs count only once they hold data. Once all
		/// parameters count, the list is padded with "0" parameters up to six.
		/// </summary>
		private static void mCT ( Function func )
			{
			if ( func.Parameters.Count < 4 || func.Parameters.Count > 6 ) func.funcState = Function.State.Defined;

			//if correct, set up calculation
			Int32 Correct = 0;
			foreach ( Parameter Par in func.Parameters ) {
				switch ( Par.pType ) {
					case Parameter.Type.LP:
					if ( Par.pState == Parameter.State.Initial ) {
						Par.LP.DateRange = new DateRange ( func.Formula.DateRange );
						Par.pState = Parameter.State.GetData;
						}
					if ( Par.pState == Parameter.State.HaveData ) Correct++;
					break;

					case Parameter.Type.Function:
					if ( Par.function.funcState == Function.State.Defined || Par.function.funcState == Function.State.Evaluated ) Correct++;
					break;

					case Parameter.Type.Constant:
					Correct++;
					Par.pState = Parameter.State.HaveData;
					break;

					case Parameter.Type.Blank:
					Correct++;
					Par.pState = Parameter.State.HaveData;
					break;
					}
				}
			if ( Correct == func.Parameters.Count ) {
				func.funcState = Function.State.Defined;
				foreach ( DateTime Dt in func.Formula.DomainDates ) {
					List<String> ParameterResolutions = func.ParametersToList ( Dt );
					// The padding sits inside the date loop, so it needs at least one domain date.
					// With four parameters both checks fire on the first date (4 to 5, then 5 to
					// 6), and later dates add nothing.
					if ( func.Parameters.Count == 4 ) {
						func.Parameters.Add ( new Parameter ( "0", func, func.Formula ) );
						ParameterResolutions.Add ( "0" );
						}
					if ( func.Parameters.Count == 5 ) {
						func.Parameters.Add ( new Parameter ( "0", func, func.Formula ) );
						ParameterResolutions.Add ( "0" );
						}
					}
				func.funcState = Function.State.Defined;
				}
			}
		/// <summary>
		/// Same as mCT but for four or five parameters, padding a four-parameter list with one "0"
		/// parameter to reach five.
		/// </summary>
		private static void mCTI ( Function func )
			{
			if ( func.Parameters.Count < 4 || func.Parameters.Count > 5 ) func.funcState = Function.State.Defined;

			//if correct, set up calculation
			Int32 Correct = 0;
			foreach ( Parameter Par in func.Parameters ) {
				switch ( Par.pType ) {
					case Parameter.Type.LP:
					if ( Par.pState == Parameter.State.Initial ) {
						Par.LP.DateRange = new DateRange ( func.Formula.DateRange );
						Par.pState = Parameter.State.GetData;
						}
					if ( Par.pState == Parameter.State.HaveData ) Correct++;
					break;

					case Parameter.Type.Function:
					if ( Par.function.funcState == Function.State.Defined || Par.function.funcState == Function.State.Evaluated ) Correct++;
					break;

					case Parameter.Type.Constant:
					Correct++;
					Par.pState = Parameter.State.HaveData;
					break;

					case Parameter.Type.Blank:
					Correct++;
					Par.pState = Parameter.State.HaveData;
					break;
					}
				}
			if ( Correct == func.Parameters.Count ) {
				func.funcState = Function.State.Defined;
				foreach ( DateTime Dt in func.Formula.DomainDates ) {
					List<String> ParameterResolutions = func.ParametersToList ( Dt );
					if ( func.Parameters.Count == 4 ) {
						func.Parameters.Add ( new Parameter ( "0", func, func.Formula ) );
						ParameterResolutions.Add ( "0" );
						}
					}
				func.funcState = Function.State.Defined;
				}
			}
		/// <summary>
		/// Same preparation as mCTI: four or five parameters, padded to five with a "0" once all
		/// count.
		/// </summary>
		private static void mCTR ( Function func )
			{
			if ( func.Parameters.Count < 4 || func.Parameters.Count > 5 ) func.funcState = Function.State.Defined;

			//if correct, set up calculation
			Int32 Correct = 0;
			foreach ( Parameter Par in func.Parameters ) {
				switch ( Par.pType ) {
					case Parameter.Type.LP:
					if ( Par.pState == Parameter.State.Initial ) {
						Par.LP.DateRange = new DateRange ( func.Formula.DateRange );
						Par.pState = Parameter.State.GetData;
						}
					if ( Par.pState == Parameter.State.HaveData ) Correct++;
					break;

					case Parameter.Type.Function:
					if ( Par.function.funcState == Function.State.Defined || Par.function.funcState == Function.State.Evaluated ) Correct++;
					break;

					case Parameter.Type.Constant:
					Correct++;
					Par.pState = Parameter.State.HaveData;
					break;

					case Parameter.Type.Blank:
					Correct++;
					Par.pState = Parameter.State.HaveData;
					break;
					}
				}
			if ( Correct == func.Parameters.Count ) {
				func.funcState = Function.State.Defined;
				foreach ( DateTime Dt in func.Formula.DomainDates ) {
					List<String> ParameterResolutions = func.ParametersToList ( Dt );
					if ( func.Parameters.Count == 4 ) {
						func.Parameters.Add ( new Parameter ( "0", func, func.Formula ) );
						ParameterResolutions.Add ( "0" );
						}
					}
				func.funcState = Function.State.Defined;
				}
			}
		/// <summary>
		/// Accepts one or two parameters. When one or two count, a missing second parameter is
		/// appended as "0", a context per domain date is stored, and parameter 0 is set to GetData.
		/// </summary>
		private static void mCVT ( Function func )
			{
			if ( func.Parameters.Count != 1 && func.Parameters.Count != 2 ) func.funcState = Function.State.Defined;

			//if correct, set up calculation
			Int32 Correct = 0;
			foreach ( Parameter Par in func.Parameters ) {
				switch ( Par.pType ) {
					case Parameter.Type.LP:
					if ( Par.pState == Parameter.State.Initial ) {
						Par.LP.DateRange = new DateRange ( func.Formula.DateRange );
						Par.pState = Parameter.State.GetData;
						}
					Correct++;
					break;

					case Parameter.Type.Function:
					if ( Par.function.funcState == Function.State.Defined || Par.function.funcState == Function.State.Evaluated ) Correct++;
					break;

					case Parameter.Type.Constant:
					Correct++;
					Par.pState = Parameter.State.HaveData;
					break;

					case Parameter.Type.Blank:
					Correct++;
					Par.pState = Parameter.State.HaveData;
					break;
					}
				}
			if ( Correct == 1 || Correct == 2 ) {
				func.Context = new Dictionary<DateTime, dataFormula.Context>();
				// A fresh context object is built for each date, so entries do not share a
				// DateTime.
				dataFormula.Context Context = new dataFormula.Context ( func.Formula.Context );
				// Appended before the loop, so Parameters.Count is 2 from here on.
				if ( func.Parameters.Count == 1 ) func.Parameters.Add ( new Parameter ( "0", func, func.Formula ) );
				foreach ( DateTime Dt in func.Formula.DomainDates ) {
					Context = new dataFormula.Context ( func.Formula.Context );
					Context.DateTime = Dt;
					func.Context.Add ( Dt, Context );
					}
				func.Parameters[0].pState = Parameter.State.GetData;
				}
			// After the append above, Count is 2 while Correct may still be 1; in that case this
			// call leaves funcState as it was.
			if ( Correct == func.Parameters.Count && func.funcState != Function.State.Evaluated ) func.funcState = Function.State.Defined;
			}
		/// <summary>
		/// Two-parameter readiness check guarded against resetting an Evaluated function, like
		/// mADD.
		/// </summary>
		private static void mCYL ( Function func )
			{
			if ( func.Parameters.Count != 2 ) func.funcState = Function.State.Defined;

			//if correct, set up calculation
			Int32 Correct = 0;
			foreach ( Parameter Par in func.Parameters ) {
				switch ( Par.pType ) {
					case Parameter.Type.LP:
					if ( Par.pState == Parameter.State.Initial ) {
						Par.LP.DateRange = new DateRange ( func.Formula.DateRange );
						Par.pState = Parameter.State.GetData;
						}
					Correct++;
					break;

					case Parameter.Type.Function:
					if ( Par.function.funcState == Function.State.Defined || Par.function.funcState == Function.State.Evaluated ) Correct++;
					break;

					case Parameter.Type.Constant:
					Correct++;
					Par.pState = Parameter.State.HaveData;
					break;

					case Parameter.Type.Blank:
					Correct++;
					Par.pState = Parameter.State.HaveData;
					break;
					}
				}
			if ( Correct == 2 && func.funcState != Function.State.Evaluated ) func.funcState = Function.State.Defined;
			}
		/// <summary>
		/// Output-LP form with no count test: inputs from index 1 count when they are LPs with
		/// data, constants, or Evaluated functions, and blank parameters are not counted. Each
		/// date's context combines the first two resolutions with a date range from the last two,
		/// and the output range grows by each context's span.
		/// </summary>
		private static void mD_AVG ( Function func )
			{
			//if correct, set up calculation
			Int32 Correct = 0;
			for ( int i = 0; i < func.Parameters.Count; i++ ) {
				if ( func.Parameters[i].pType == Parameter.Type.LP && i != 0 && func.Parameters[i].pState == Parameter.State.HaveData ) Correct++;
				if ( func.Parameters[i].pType == Parameter.Type.Constant ) {
					func.Parameters[i].pState = Parameter.State.HaveData;
					Correct++;
					}
				if ( func.Parameters[i].pType == Parameter.Type.Function ) {
					if ( func.Parameters[i].function.funcState == Function.State.Evaluated ) Correct++;
					}
				}
			if ( func.Parameters[0].pType == Parameter.Type.LP && Correct == func.Parameters.Count - 1 ) {
				LP outLogParam = func.Parameters[0].LP;
				func.Context = new Dictionary<DateTime, dataFormula.Context>();
				outLogParam.DateRange = new DateRange ( );
				dataFormula.Context TempContext = new dataFormula.Context ( func.Formula.Context );
				dataFormula.Context NC;
				foreach ( DateTime Dt in func.Formula.DomainDates ) {
					List<String> ParameterResolutions = func.ParametersToList ( Dt );
					// With three resolutions, a BLANK parameter and a null are inserted at index 1
					// so the last two entries stay the range bounds; [out, from, to] becomes [out,
					// null, from, to].
					if ( ParameterResolutions.Count == 3 ) {
						func.Parameters.Insert(1, new Parameter ( "BLANK", func, func.Formula ) );
						ParameterResolutions.Insert ( 1, null );
						}
					if ( ParameterResolutions.Count == 4 ) {
						TempContext.DateTime = Dt;
						NC = dataFormula.SplitLPIntoContext ( ParameterResolutions[0], ParameterResolutions[1], dataFormula.DateRangeIntoContext ( ParameterResolutions[2], ParameterResolutions[3], TempContext ) );
						func.Context.Add ( Dt, NC );
						// Each context adds its DateTime-to-PriorTo span, so the output fetch
						// covers every date's averaging window.
						outLogParam.DateRange += new DateRange ( new DateRangeInterval ( NC.DateTime, NC.PriorTo ) );
						}
					}
				func.Parameters[0].pState = Parameter.State.GetData;
				func.funcState = Function.State.Defined;
				}
			}
		/// <summary>
		/// Two or three parameters, with an output LP first. Each date's context is built from the
		/// date in resolution 1, and the output range gets a one-day interval for that date and
		/// another for the comparison date in resolution 2.
		/// </summary>
		private static void mD_COMP ( Function func )
			{
			Int32 Correct = 0;
			if ( func.Parameters.Count < 2 || func.Parameters.Count > 3 ) func.funcState = Function.State.Defined;
			for ( int i = 0; i < func.Parameters.Count; i++ ) {
				switch ( func.Parameters[i].pType ) {
					case Parameter.Type.LP:
					if ( i != 0 && func.Parameters[i].pState == Parameter.State.HaveData ) Correct++;
					if ( i != 0 && func.Parameters[i].pState == Parameter.State.Initial ) {
						func.Parameters[i].LP.DateRange = func.Formula.DateRange;
						func.Parameters[i].pState = Parameter.State.GetData;
						}
					break;

					case Parameter.Type.Constant:
					func.Parameters[i].pState = Parameter.State.HaveData;

					Correct++;
					break;

					case Parameter.Type.Blank:
					func.Parameters[i].pState = Parameter.State.HaveData;

					Correct++;
					break;

					case Parameter.Type.Function:
					if ( func.Parameters[i].function.funcState == Function.State.Evaluated ) Correct++;
					break;
					}
				}
			if ( func.Parameters[0].pType == Parameter.Type.LP && Correct == func.Parameters.Count - 1 ) {
				LP outLogParam = func.Parameters[0].LP;
				outLogParam.DateRange = new DateRange ( );
				func.Context = new Dictionary<DateTime, dataFormula.Context>();
				dataFormula.Context TempContext = new dataFormula.Context ( func.Formula.Context );
				dataFormula.Context NC;
				foreach ( DateTime Dt in func.Formula.DomainDates ) {
					List<String> ParameterResolutions = func.ParametersToList ( Dt );
					if ( ParameterResolutions.Count == 2 ) {
						// A missing third parameter is appended as BLANK with a null resolution,
						// which DateIntoContext then receives for the comparison date.
						func.Parameters.Add ( new Parameter ( "BLANK", func, func.Formula ) );
						ParameterResolutions.Add ( null );
						}
					if ( ParameterResolutions.Count == 3 ) {
						TempContext.DateTime = Dt;
						NC = dataFormula.SplitLPIntoContext ( ParameterResolutions[0], null, dataFormula.DateIntoContext ( null, ParameterResolutions[1], TempContext ) );
						func.Context.Add ( Dt, NC );
						NC.PriorTo = NC.DateTime.AddDays ( 1.0 );
						// The comparison date comes from a separate DateIntoContext call on
						// TempContext and is not stored in func.Context; only its one-day interval
						// reaches the output range.
						DateTime CompDate = dataFormula.DateIntoContext ( null, ParameterResolutions[2], TempContext ).DateTime;
						outLogParam.DateRange += new DateRange ( new DateRangeInterval ( NC.DateTime, NC.PriorTo ) );
						outLogParam.DateRange += new DateRange ( new DateRangeInterval ( CompDate, CompDate.AddDays ( 1.0 ) ) );
						}
					}
				func.Parameters[0].pState = Parameter.State.GetData;
				func.funcState = Function.State.Defined;
				}
			}
		/// <summary>
		/// Same context building as mD_AVG for three or four parameters, but the padding and
		/// building steps test func.Parameters.Count instead of the resolution count.
		/// </summary>
		private static void mD_COUNT ( Function func )
			{
			Int32 Correct = 0;
			if ( func.Parameters.Count < 3 || func.Parameters.Count > 4 ) func.funcState = Function.State.Defined;
			for ( int i = 0; i < func.Parameters.Count; i++ ) {
				if ( func.Parameters[i].pType == Parameter.Type.LP && i != 0 && func.Parameters[i].pState == Parameter.State.HaveData ) Correct++;
				if ( func.Parameters[i].pType == Parameter.Type.Constant ) {
					func.Parameters[i].pState = Parameter.State.HaveData;
					Correct++;
					}
				if ( func.Parameters[i].pType == Parameter.Type.Function ) {
					if ( func.Parameters[i].function.funcState == Function.State.Evaluated ) Correct++;
					}
				}
			if ( func.Parameters[0].pType == Parameter.Type.LP && Correct == func.Parameters.Count - 1 ) {
				LP outLogParam = func.Parameters[0].LP;
				func.Context = new Dictionary<DateTime, dataFormula.Context>();
				outLogParam.DateRange = new DateRange ( );
				dataFormula.Context TempContext = new dataFormula.Context ( func.Formula.Context );
				dataFormula.Context NC;
				foreach ( DateTime mDT in func.Formula.DomainDates ) {
					List<String> ParameterResolutions = func.ParametersToList ( mDT );
					// On the first date, the insert makes the count 4, so the same iteration also
					// builds a context and later dates skip the insert.
					if ( func.Parameters.Count == 3 ) {
						func.Parameters.Insert(1, new Parameter ( "BLANK", func, func.Formula ) );
						ParameterResolutions.Insert ( 1, null );
						}
					if ( func.Parameters.Count == 4 ) {
						TempContext.DateTime = mDT;
						NC = dataFormula.SplitLPIntoContext ( ParameterResolutions[0], ParameterResolutions[1], dataFormula.DateRangeIntoContext ( ParameterResolutions[2], ParameterResolutions[3], TempContext ) );
						func.Context.Add ( mDT, NC );
						outLogParam.DateRange += new DateRange ( new DateRangeInterval ( NC.DateTime, NC.PriorTo ) );
						}
					}
				func.Parameters[0].pState = Parameter.State.GetData;
				func.funcState = Function.State.Defined;
				}
			}
		#endregion
		#endregion
		}
	}
