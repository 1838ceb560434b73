/*
 * Turns formula text into a value. TryParse rewrites infix text such as "A+B*2" into one nested
 * prefix call such as "MUL(ADD(A,B),2)". GetValue then takes the outermost call name and
 * dispatches it by reflection to a matching static method, which receives the raw argument text
 * and the evaluation Context. While rewriting, the arguments of certain named functions are
 * shielded by swapping their operator characters for substitute characters, which are swapped back
 * before the result is returned. The *IntoContext methods build a copied Context with a new date
 * window, evaluating each parameter expression through GetValue against that copy, and SplitInt32
 * and SplitFlag unpack numbers packed into single parameters.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ZendeLia.Calculation;
using static ZendeLia.SharedResources.Properties.Resources;
using static ZendeLia.ErrorHandler;
using static ZendeLia.StringEx;

namespace ZendeLia
{
    public partial class dataFormula:dataBaseClass
    {
        /// <summary>
        /// Evaluates one formula string. Empty text gives a blank value. With Parse set, the text
        /// is first rewritten by TryParse with no length limit. Text of the form NAME(...) is
        /// dispatched by reflection, and anything else goes to Constant. Any exception raised
        /// during dispatch or inside the called method gives a blank value, which is logged only in
        /// debug mode.
        /// </summary>
        public static TypedData GetValue
            (string Formula, Context Context,bool Parse,bool UseTestVals,bool AllowNewFunctionSearch)
        {
            if (string.IsNullOrEmpty(Formula)) return TypedData.Blank.WithDefaultSource(Context.DataSource);
            // --cleanup phase--
            else if((Parse)&&(!TryParse(Formula,UseTestVals,int.MaxValue,out Formula)))
            {
                // Formula now holds the error message written by TryParse through its out
                // parameter, and that message is kept as the blank value's Tag.
                TypedData blank = TypedData.Blank;
                blank.Tag = Formula;
                return blank.WithDefaultSource(Context.DataSource);
            }
            else
            {
                // The name is everything before the first '(' and the arguments are everything up
                // to the final ')', so the text must be a single outer call, which is the shape
                // TryParse produces. For unparsed "F(1)+G(2)" the name would be "F" and the
                // arguments "1)+G(2".
                int Parenthesis=Formula.IndexOf('(');
                string functionName = null;
                if ((Parenthesis >= 0) && Formula.EndsWith(")"))
                {
                    functionName = Formula.Substring(0, Parenthesis);
                    try
                    {
                        MethodInfo method;
                        if (AllowNewFunctionSearch)
                        {
                            // The lookup is case-sensitive and covers non-public static methods
                            // only. After TryParse the name is upper case, so "SUM(...)" is looked
                            // up as mSUM. When the method is found, the whole formula text, not
                            // just its arguments, is given to a Formula object, which is run and
                            // read at Context.DateTime.
                            method = Type.GetType(
                                "ZendeLia.Calculation.InspectorFunctions"
                                ).GetMethod(
                                "m" + functionName,
                                BindingFlags.NonPublic | BindingFlags.Static);
                            if (method != null)
                            {
                                var newFunction = new Formula(Formula, 
                                    Context.DateTime, Context.PriorTo, Context);
                                newFunction.Run();
                                return newFunction.Value(Context.DateTime);
                            }
                        }
                        // This is the fallback lookup on dataFormula itself, using the "func"
                        // prefix.
                        method = Type.GetType("ZendeLia.dataFormula").GetMethod(
                                    "func" + functionName,
                                    BindingFlags.NonPublic | BindingFlags.Static);
                        if (method != null)
                        {
                            // Example: "ADD(1,2)" calls funcADD with "1,2" and the Context.
                            // Parenthesis is 3 and the length is 8, so the substring starts at 4
                            // and is 8-3-2 = 3 characters long.
                            return ((TypedData)(method.Invoke(null, new object[] { Formula.Substring
                                        (Parenthesis + 1, Formula.Length - Parenthesis - 2), Context }))
                                        ).WithDefaultSource(Context.DataSource);
                        }
                        else return TypedData.Blank;
                    }
                    catch
                    {
                        // Exceptions thrown inside the invoked method arrive here wrapped by
                        // reflection. A failing function therefore returns the same blank value as
                        // an unknown one, apart from the debug log.
                        if (userVars.ModeDebug)
                            WriteError("Formula Error: (" + Formula + ")");
                        return TypedData.Blank;
                    }
                }
                else return Constant(Formula, Context).WithDefaultSource(Context.DataSource); 
            }
        }

        /// <summary>
        /// Shortens a range parameter to a base name. The text is cut at the first '-', ':', ',' or
        /// tab, or else at 16 characters, and then trimmed. "TAG1-X" gives "TAG1", a 20-character
        /// name with no separator keeps its first 16 characters, and a separator at position 0
        /// gives an empty string.
        /// </summary>
        static string BaseStr(string theString)
        {
            int p = theString.IndexOfAny("-:,\t".ToCharArray());
            // A separator at index 16 also cuts at 16, so the result never exceeds 16 characters
            // before trimming.
            if ((p < 0) || (p >= 17)) p = 16;

            if (theString.Length > p) theString = theString.Substring(0, p);
            return theString.Trim();
        }

        /// <summary>
        /// Returns the index of the ')' that matches the '(' at index, or -1. Counting starts at
        /// index itself. A character there that is neither parenthesis breaks out at once and gives
        /// -1, and so does an index at or past the end; an unmatched '(' leaves counter above zero
        /// and also gives -1. Example: in "LP(A(B))" with index 2 the counter runs 1,1,2,2,1,0 and
        /// the result is 7.
        /// </summary>
        public static int FindClosingParenthesis(string theString, int index)
        {
            int counter = 0;
            int i = index;

            for (; i < theString.Length; i++)
            {
                if (theString[i] == '(') counter++;
                if (theString[i] == ')') counter--;
                if (counter == 0) break;
            }

            if ((i == index) || (counter != 0)) return -1; else return i;
        }

        /// <summary>
        /// Divides Value by Split, rounded to the nearest whole number. The quotient goes in Hi and
        /// the signed remainder in Lo, so Lo lies from -Split/2 to Split/2-1 when the division is
        /// done. With Split 256, 300 gives Hi 1 and Lo 44, and 766 gives Hi 3 and Lo -2 because
        /// (766+128)/256 = 3 and 766-768 = -2. Values of 100, or any negative value, give Hi 0 and
        /// Lo unchanged.
        /// </summary>
        public static void SplitInt32(int Value, int Split, ref int Hi, ref int Lo)
        {
            if (Value >= (Split / 2))
            {
                Hi = (Value + (Split / 2)) / Split;
                Lo = Value - ((Hi) * Split);
            }
            else { Hi = 0; Lo = Value; }
        }

        /// <summary>
        /// Tests whether every bit of Flag is set in the magnitude of Value. If so, it clears those
        /// bits and keeps the sign. Example: Value -19 (magnitude 0x13) with Flag 0x10 becomes -3
        /// and the method returns true, while Value 3 is left alone and it returns false.
        /// </summary>
        public static bool SplitFlag(ref int Value, int Flag)
        {
            bool Found = false;
            // int.MinValue is skipped because Math.Abs throws OverflowException for it, so that
            // value comes back unchanged with false.
            if (Value != Int32.MinValue)
            {
                bool isNegative = Value < 0;
                Value = Math.Abs(Value);
                if ((Value & Flag) == Flag)
                {
                    Value = Value & (~Flag);
                    Found = true;
                }
                if (isNegative) Value = -Value;
            }
            return Found;
        }


        // takes the input formula and converts it for input to Parse
        public static string Parse(string theString, bool UseTestVals, int MaxLength)
        {
            // On failure newString holds the error message, and the "!" prefix marks the returned
            // string as an error rather than a formula.
            string newString = null;

            if (TryParse(theString, UseTestVals, MaxLength, out newString))
                return newString;
            else return "!" + newString;
        }

        /// <summary>
        /// The stages run in this order, each using the previous output. First, original case is
        /// restored inside some arguments. The text is then wrapped and its balance checked.
        /// Function arguments are shielded, [..] ranges are expanded into LP calls, and shielding
        /// is applied again while whitespace is dropped. Exponent signs and unary minus are
        /// handled, operators become calls, and grouping parentheses are dropped. Finally the text
        /// is unshielded, its structure and length are checked, and LP arguments are optionally
        /// swapped for test values. On failure Parsed holds a resource message and the method
        /// returns false.
        /// </summary>
        public static bool TryParse(
            string theString, 
            bool UseTestVals, 
            int MaxLength, 
            out string Parsed)
        {
            string newString;
            int index;
            int hereOne, hereTwo, hereThree;
            // All matching below is done on this upper-cased copy. theString keeps the original
            // case and is read only to copy argument text back at the same positions.
            string level = string.IsNullOrEmpty(theString) ? "" : theString.ToUpper();
            // Both arrays are 13 characters long. They are passed together to StringEx.Replace in
            // one order to shield protected text, and in the reverse order near the end to restore
            // it.
            char[] characters = "*/+-=><^&|[]%".ToCharArray();
            char[] substitutes = "ª¯«\u00AD½¾¼Þ¦üÛÝ¥".ToCharArray();

            //normalize OPC without Node
            index = level.IndexOf("OPC(");
            // Restores original case for the OPC( argument up to its closing parenthesis. When it
            // is unbalanced, the end of the text is used as the end.
            if (index >= 0)
            {
                // index + 3 is the '(' of "OPC(" and index + 4 is the first character of its
                // argument.
                hereOne = FindClosingParenthesis(level, index + 3);
                if (hereOne < 0) hereOne = level.Length;
                index += 4;
                level = level.Substring(0, index) + theString.Substring(index, hereOne - index) +
                    level.Substring(hereOne);
            }

            //normalize OPC_W without Node
            index = level.IndexOf("OPC_W(");
            // Only the first OPC_W( is handled. Case is restored from the start of the argument up
            // to the last comma before its closing parenthesis, so the final argument stays upper
            // case.
            if (index >= 0)
            {
                hereOne = FindClosingParenthesis(level, index + 5);
                if (hereOne < 0) hereOne = level.Length;
                hereOne = level.LastIndexOf(",", hereOne);
                if (hereOne < 0) hereOne = level.Length;
                index += 6;
                level = level.Substring(0, index) + theString.Substring(index, hereOne - index) +
                    level.Substring(hereOne);
            }

            //preserve VAL(
            index = level.IndexOf("VAL(");
            // Every VAL( not preceded by '_' or 'D' gets its whole argument back in original case.
            // The search then continues from the start of that argument.
            while (index >= 0)
            {
                if ((index <= 0) || ((level[index - 1] != '_') && (level[index - 1] != 'D')))
                {
                    hereOne = FindClosingParenthesis(level, index + 3);
                    if (hereOne < 0) hereOne = level.Length;
                    index += 4;
                    level = level.Substring(0, index) + theString.Substring(index, hereOne - index) +
                        level.Substring(hereOne);
                }
                else index += 4;
                // The offset found in the substring is added back, so index stays an absolute
                // position in level.
                hereOne = level.Substring(index).IndexOf("VAL(");
                if (hereOne < 0) break;
                index += hereOne;
            }

            //preserve ALPHA( and IS_ALPHA(
            index = level.IndexOf("ALPHA(");
            while (index >= 0)
            {
                // An ALPHA( preceded by the two letters "IS" is skipped. Every other occurrence
                // has its whole argument restored to original case.
                if ((index > 1) && (level[index - 2] == 'I') && (level[index - 1] == 'S'))
                {
                    index += 6;
                }
                else
                {
                    hereOne = FindClosingParenthesis(level, index + 5);
                    if (hereOne < 0) hereOne = level.Length;
                    index += 6;
                    newString = theString.Substring(index, hereOne - index);
                    level = level.Substring(0, index) + newString + level.Substring(hereOne);
                }
                hereOne = level.Substring(index).IndexOf("ALPHA(");
                if (hereOne < 0) break;
                index += hereOne;
            }

            //preserve NOTE(
            index = level.IndexOf("NOTE(");
            while (index >= 0)
            {
                // A NOTE( after '_' is skipped. Otherwise only its first argument, up to the first
                // comma inside the call, gets back its original case.
                if ((index > 0) && (level[index - 1] == '_')) index += 5;
                else
                {
                    hereOne = FindClosingParenthesis(level, index + 4);
                    if (hereOne < 0) hereOne = level.Length;
                    index += 5;
                    hereTwo = level.IndexOf(',', index);
                    if ((hereTwo >= 0) && (hereTwo < hereOne)) hereOne = hereTwo;
                    newString = theString.Substring(index, hereOne - index);
                    level = level.Substring(0, index) + newString + level.Substring(hereOne);
                }
                hereOne = level.Substring(index).IndexOf("NOTE(");
                if (hereOne < 0) break;
                index += hereOne;
            }

            //Wrap whole formula into parenthesis
            //this is done so the original functions
            //(which are now imbedded in the string)
            //will read correctly below
            //**This later gets removed
            level = "(" + level + ")";
            // hereTwo is reused as the running parenthesis depth.
            hereTwo = 0;

            //Check for missing parenthesis
            for (index = 0; index < level.Length; index++)
            {
                // A depth below zero means a ')' with no open '(', and a non-zero depth at the end
                // means a '(' that is never closed. "1+2)" is wrapped to "(1+2))" and fails with
                // err_Parse_RightParenthesis, while "(1+2" is wrapped to "((1+2)" and fails with
                // err_Parse_LeftParenthesis.
                if (level[index] == '(') hereTwo++;
                if (level[index] == ')') hereTwo--;
                if (hereTwo < 0)
                {
                    Parsed = err_Parse_RightParenthesis;
                    return false;
                }
            }
            if (hereTwo != 0)
            {
                Parsed = err_Parse_LeftParenthesis;
                return false;
            }


            //Replaces formula variables without values
            //with the original name for later processing
            newString = null;
            // Builds a new string one character at a time. Where a listed function starts, a span
            // of it is copied with operator and bracket characters swapped for substitutes, and
            // index jumps to the end of the span, so those characters are later read neither as
            // operators nor as range brackets. Matching is by prefix at each position, so a name
            // that only ends in a listed name also matches. The text is balanced at this point, so
            // each FindClosingParenthesis call here finds its match.
            for (index = 0; index < level.Length; index++)
            {
                string checkString = level.Substring(index);

                if (checkString.StartsWith("LP("))
                {
                    // An LP( preceded by "IS" is copied one character at a time like ordinary
                    // text.
                    if ((index > 1) && (level.Substring(index - 2, 2).CompareTo("IS") == 0)) newString += level[index];
                    else
                    {
                        // The LP( span ends at the closing parenthesis or at the second comma
                        // inside the call, whichever comes first. Only the first two arguments are
                        // therefore shielded, and anything after a second comma stays open to
                        // operator conversion. Example: in "LP(A-1,B,C+D)" the shielded span runs
                        // through the comma before "C+D".
                        hereOne = FindClosingParenthesis(level, index + 2);
                        if (hereOne < 0) hereOne = level.Length - index;
                        hereTwo = level.Substring(index + 2).IndexOf(',');
                        if (hereTwo >= 0)
                        {
                            hereThree = level.Substring(index + 2 + hereTwo + 1).IndexOf(',');
                            if (hereThree >= 0)
                            {
                                hereThree += index + 2 + hereTwo + 1;
                                if (hereThree < hereOne) hereOne = hereThree;
                            }
                        }

                        newString += StringEx.Replace(level.Substring(index, hereOne - index + 1), characters, substitutes);
                        index = hereOne;
                    }
                }
                else if (checkString.StartsWith("FORMULA("))
                {
                    // FORMULA(, SYNC(, INI(, OPC(, DDE_X( and DDE_DV( have the whole call
                    // shielded, through its closing parenthesis.
                    hereOne = FindClosingParenthesis(level, index + 7);
                    if (hereOne < 0) hereOne = checkString.Length - 1;

                    newString += StringEx.Replace(level.Substring(index, hereOne - index + 1), characters, substitutes);
                    index = hereOne;
                }
                else if (checkString.StartsWith("SYNC("))
                {
                    hereOne = FindClosingParenthesis(level, index + 4);
                    if (hereOne < 0) hereOne = checkString.Length - 1;

                    newString += StringEx.Replace(level.Substring(index, hereOne - index + 1), characters, substitutes);
                    index = hereOne;
                }
                    else if (checkString.StartsWith("INI("))
                {
                    hereOne = FindClosingParenthesis(level, index + 3);
                    if (hereOne < 0) hereOne = checkString.Length - 1;

                    newString += StringEx.Replace(level.Substring(index, hereOne - index + 1), characters, substitutes);
                    index = hereOne;
                }
                else if (checkString.StartsWith("FAC("))
                {
                    // FAC(, DDE(, DDE_P(, ASK( and SHOW( are shielded only up to and including the
                    // first comma after the name, which covers the first argument. When there is
                    // no comma, the rest of the text is taken.
                    hereOne = checkString.IndexOf(',');
                    if (hereOne < 0) hereOne = checkString.Length - 1;

                    newString += StringEx.Replace(level.Substring(index, hereOne + 1), characters, substitutes);
                    index += hereOne;
                }
                else if (checkString.StartsWith("DDE("))
                {
                    hereOne = checkString.IndexOf(',');
                    if (hereOne < 0) hereOne = checkString.Length - 1;

                    newString += StringEx.Replace(level.Substring(index, hereOne + 1), characters, substitutes);
                    index += hereOne;
                }
                else if (checkString.StartsWith("OPC("))
                {
                    hereOne = FindClosingParenthesis(level, index + 3);
                    if (hereOne < 0) hereOne = checkString.Length - 1;

                    newString += StringEx.Replace(level.Substring(index, hereOne - index + 1), characters, substitutes);
                    index = hereOne;
                }
                else if (checkString.StartsWith("OPC_W("))
                {
                    // OPC_W( is shielded up to the last comma before its closing parenthesis,
                    // which leaves the final argument open.
                    hereOne = FindClosingParenthesis(level, index + 5);
                    if (hereOne < 0) hereOne = checkString.Length - 1;
                    hereOne = checkString.LastIndexOf(",", hereOne);
                    if (hereOne < 0) hereOne = checkString.Length - 1;

                    newString += StringEx.Replace(level.Substring(index, hereOne - index + 1), characters, substitutes);
                    index = hereOne;
                }
                else if (checkString.StartsWith("DDE_X("))
                {
                    hereOne = FindClosingParenthesis(level, index + 5);
                    if (hereOne < 0) hereOne = checkString.Length - 1;

                    newString += StringEx.Replace(level.Substring(index, hereOne - index + 1), characters, substitutes);
                    index = hereOne;
                }
                else if (checkString.StartsWith("DDE_P("))
                {
                    hereOne = checkString.IndexOf(',');
                    if (hereOne < 0) hereOne = checkString.Length - 1;

                    newString += StringEx.Replace(level.Substring(index, hereOne + 1), characters, substitutes);
                    index += hereOne;
                }
                else if (checkString.StartsWith("DDE_DV("))
                {
                    hereOne = FindClosingParenthesis(level, index + 6);
                    if (hereOne < 0) hereOne = checkString.Length - 1;

                    newString += StringEx.Replace(level.Substring(index, hereOne - index + 1), characters, substitutes);
                    index = hereOne;
                }
                else if (checkString.StartsWith("ASK("))
                {
                    hereOne = checkString.IndexOf(',');
                    if (hereOne < 0) hereOne = checkString.Length - 1;

                    newString += StringEx.Replace(level.Substring(index, hereOne + 1), characters, substitutes);
                    index += hereOne;
                }
                else if (checkString.StartsWith("SHOW("))
                {
                    hereOne = checkString.IndexOf(',');
                    if (hereOne < 0) hereOne = checkString.Length - 1;

                    newString += StringEx.Replace(level.Substring(index, hereOne + 1), characters, substitutes);
                    index += hereOne;
                }
                else if (checkString.StartsWith("NOTE("))
                {
                    // A NOTE( not preceded by '_' is shielded up to its first comma, or up to its
                    // first ')' when there is no comma.
                    if ((index == 0) || (level[index - 1] != '_'))
                    {
                        hereOne = checkString.IndexOf(',');
                        if (hereOne < 0) hereOne = checkString.IndexOf(')');
                        if (hereOne < 0) hereOne = checkString.Length - 1;

                        newString += StringEx.Replace(level.Substring(index, hereOne + 1), characters, substitutes);
                        index += hereOne;
                    }
                    else newString += level[index];
                }
                else if (checkString.StartsWith("VAL("))
                {
                    // VAL( is shielded whole unless it is preceded by '_' or 'D', which is the
                    // same rule the case-restoring loop uses.
                    if ((index == 0) || ((index > 0) && ((level[index - 1] != '_') && (level[index - 1] != 'D'))))
                    {
                        hereOne = FindClosingParenthesis(level, index + 3);
                        if (hereOne < 0) hereOne = checkString.Length - 1;

                        newString += StringEx.Replace(level.Substring(index, hereOne - index + 1), characters, substitutes);
                        index = hereOne;
                    }
                    else newString += level[index];
                }
                else if (checkString.StartsWith("ALPHA("))
                {
                    // ALPHA( is skipped when the character before it is 'S'. This covers
                    // "ISALPHA(" but not "IS_ALPHA(".
                    if ((index == 0) || (level[index - 1] != 'S'))
                    {
                        hereOne = FindClosingParenthesis(level, index + 5);
                        if (hereOne < 0) hereOne = checkString.Length - 1;

                        newString += StringEx.Replace(level.Substring(index, hereOne - index + 1), characters, substitutes);
                        index = hereOne;
                    }
                    else newString += level[index];
                }
                else newString += level[index];

            }
            // From here on level holds shielded text, so the '[' and ']' found next are only those
            // outside shielded spans.
            level = newString;

            //now adjust for [variable:variable:variable] range functions
            index = level.IndexOf('[');
            // Each bracket pair becomes an LP call. Three parts, as in "[X:A:B]", give
            // "LP(X:A,B)": the first part is kept as it is and the other two pass through BaseStr,
            // and "[:A:B]" gives "LP(A,B)". Two parts, as in "[A:B]", give "LP(A,B)". An empty
            // later part becomes "~", so "[:B]" gives "LP(~,B)". Any other number of parts, or a
            // '[' with no later ']', fails with err_Parse_LP. Each round searches again from the
            // start of the rebuilt text.
            while (index >= 0)
            {
                newString = level.Substring(0, index);
                level = level.Substring(index + 1);

                index = level.IndexOf(']');
                if (index >= 0)
                {
                    string[] LP_parameters = level.Substring(0, index).Split(':');
                    if (LP_parameters.Length == 3)
                    {
                        newString += string.IsNullOrEmpty(LP_parameters[0]) ? "LP(" : "LP(" + LP_parameters[0] + ":";
                        newString += string.IsNullOrEmpty(LP_parameters[1]) ? "~," : BaseStr(LP_parameters[1]) + ",";
                        newString += string.IsNullOrEmpty(LP_parameters[2]) ? "~)" : BaseStr(LP_parameters[2]) + ")";
                        level = newString + level.Substring(index + 1);
                        index = level.IndexOf('[');
                    }
                    else if (LP_parameters.Length == 2)
                    {
                        newString += string.IsNullOrEmpty(LP_parameters[0]) ? "LP(~," : "LP(" + BaseStr(LP_parameters[0]) + ",";
                        newString += string.IsNullOrEmpty(LP_parameters[1]) ? "~)" : BaseStr(LP_parameters[1]) + ")";
                        level = newString + level.Substring(index + 1);
                        index = level.IndexOf('[');
                    }
                    else
                    {
                        Parsed = err_Parse_LP;
                        return false;
                    }
                }
                else
                {
                    Parsed = err_Parse_LP;
                    return false;
                }
            }

            //Replaces formula variables restore parameter names
            //this will not affect any variables
            //with values, since they were replaced above
            newString = null;
            // The second pass shields LP( spans the same way as the first, including those just
            // built from brackets, but here without the "IS" exception. The other listed spans are
            // copied as they are, since they were shielded in the first pass. Outside these spans
            // every space, tab, carriage return and line feed is dropped, while whitespace inside
            // them is kept.
            for (index = 0; index < level.Length; index++)
            {
                string checkString = level.Substring(index);

                if (checkString.StartsWith("LP("))
                {
                    hereOne = FindClosingParenthesis(level, index + 2);
                    if (hereOne < 0) hereOne = level.Length - index;
                    hereTwo = level.Substring(index + 2).IndexOf(',');
                    if (hereTwo >= 0)
                    {
                        hereThree = level.Substring(index + 2 + hereTwo + 1).IndexOf(',');
                        if (hereThree >= 0)
                        {
                            hereThree += index + 2 + hereTwo + 1;
                            if (hereThree < hereOne) hereOne = hereThree;
                        }
                    }

                    newString += StringEx.Replace(level.Substring(index, hereOne - index + 1), characters, substitutes);
                    index = hereOne;
                }
                else if (checkString.StartsWith("FORMULA("))
                {
                    hereOne = FindClosingParenthesis(level, index + 7);
                    if (hereOne < 0) hereOne = checkString.Length - 1;

                    newString += level.Substring(index, hereOne - index + 1);
                    index = hereOne;
                }
                else if (checkString.StartsWith("SYNC("))
                {
                    hereOne = FindClosingParenthesis(level, index + 4);
                    if (hereOne < 0) hereOne = checkString.Length - 1;

                    newString += level.Substring(index, hereOne - index + 1);
                    index = hereOne;
                }
                else if (checkString.StartsWith("INI("))
                {
                    hereOne = FindClosingParenthesis(level, index + 3);
                    if (hereOne < 0) hereOne = checkString.Length - 1;

                    newString += level.Substring(index, hereOne - index + 1);
                    index = hereOne;
                }
                else if (checkString.StartsWith("FAC("))
                {
                    hereOne = checkString.IndexOf(',');
                    if (hereOne < 0) hereOne = checkString.Length - 1;

                    newString += level.Substring(index, hereOne + 1);
                    index += hereOne;
                }
                else if (checkString.StartsWith("DDE("))
                {
                    hereOne = checkString.IndexOf(',');
                    if (hereOne < 0) hereOne = checkString.Length - 1;

                    newString += level.Substring(index, hereOne + 1);
                    index += hereOne;
                }
                else if (checkString.StartsWith("OPC("))
                {
                    hereOne = FindClosingParenthesis(level, index + 3);
                    if (hereOne < 0) hereOne = checkString.Length - 1;

                    newString += level.Substring(index, hereOne - index + 1);
                    index = hereOne;
                }
                else if (checkString.StartsWith("OPC_W("))
                {
                    hereOne = FindClosingParenthesis(level, index + 5);
                    if (hereOne < 0) hereOne = checkString.Length - 1;
                    hereOne = checkString.LastIndexOf(",", hereOne);
                    if (hereOne < 0) hereOne = checkString.Length - 1;

                    newString += level.Substring(index, hereOne - index + 1);
                    index = hereOne;
                }
                else if (checkString.StartsWith("DDE_X("))
                {
                    hereOne = FindClosingParenthesis(level, index + 5);
                    if (hereOne < 0) hereOne = checkString.Length - 1;

                    newString += level.Substring(index, hereOne - index + 1);
                    index = hereOne;
                }
                else if (checkString.StartsWith("DDE_P("))
                {
                    hereOne = checkString.IndexOf(',');
                    if (hereOne < 0) hereOne = checkString.Length - 1;

                    newString += level.Substring(index, hereOne + 1);
                    index += hereOne;
                }
                else if (checkString.StartsWith("DDE_DV("))
                {
                    hereOne = FindClosingParenthesis(level, index + 6);
                    if (hereOne < 0) hereOne = checkString.Length - 1;

                    newString += level.Substring(index, hereOne - index + 1);
                    index = hereOne;
                }
                else if (checkString.StartsWith("ASK("))
                {
                    hereOne = checkString.IndexOf(',');
                    if (hereOne < 0) hereOne = checkString.Length - 1;

                    newString += level.Substring(index, hereOne + 1);
                    index += hereOne;
                }
                else if (checkString.StartsWith("SHOW("))
                {
                    hereOne = checkString.IndexOf(',');
                    if (hereOne < 0) hereOne = checkString.Length - 1;

                    newString += level.Substring(index, hereOne + 1);
                    index += hereOne;
                }
                else if (checkString.StartsWith("NOTE("))
                {
                    if ((index == 0) || (level[index - 1] != '_'))
                    {
                        hereOne = checkString.IndexOf(',');
                        if (hereOne < 0) hereOne = checkString.IndexOf(')');
                        if (hereOne < 0) hereOne = checkString.Length - 1;

                        newString += level.Substring(index, hereOne + 1);
                        index += hereOne;
                    }
                    else newString += level[index];
                }
                else if (checkString.StartsWith("VAL("))
                {
                    if ((index == 0) || ((index > 0) && ((level[index - 1] != '_') && (level[index - 1] != 'D'))))
                    {
                        hereOne = FindClosingParenthesis(level, index + 3);
                        if (hereOne < 0) hereOne = checkString.Length - 1;

                        newString += level.Substring(index, hereOne - index + 1);
                        index = hereOne;
                    }
                    else newString += level[index];
                }
                else if (checkString.StartsWith("ALPHA("))
                {
                    if ((index == 0) || (level[index - 1] != 'S'))
                    {
                        hereOne = FindClosingParenthesis(level, index + 5);
                        if (hereOne < 0) hereOne = checkString.Length - 1;

                        newString += level.Substring(index, hereOne - index + 1);
                        index = hereOne;
                    }
                    else newString += level[index];
                }
                else if (level.Substring(index, 1).IndexOfAny(" \t\r\n".ToCharArray()) != 0) 
                    newString += level[index];
            }
            level = newString;

            //check for missing formula
            if (string.IsNullOrEmpty(level))
            {
                Parsed = err_Parse_Empty; return false;
            }

            //convert scientific notation
            hereThree = level.Length;
            // A '-' or '+' right after an 'E' that sits between a digit or '.' and another digit
            // or '.' is an exponent sign. It is replaced by the same substitute the shield arrays
            // use for that sign, so "1.5E-3" is not split into a subtraction and gets its '-' back
            // when the text is unshielded. The E in NOTE is left alone because the character
            // before it is not a digit.
            index = level.IndexOf('E');
            while ((index >= 1) && (index < (hereThree - 2)))
            {
                if ((level.Substring(index - 1, 1).IndexOfAny(".0123456789".ToCharArray()) == 0) &&
                    (level.Substring(index + 2, 1).IndexOfAny(".0123456789".ToCharArray()) == 0))
                {
                    if (level[index + 1] == '-') level = level.SetAt(index + 1, '\u00AD');
                    if (level[index + 1] == '+') level = level.SetAt(index + 1, '«');
                }
                hereOne = level.Substring(index + 1).IndexOf('E');
                if (hereOne >= 0) index += hereOne + 1;
                else index = hereOne;
            }


            //Add unary operator (minus sign) support
            newString = null;
            // Handles a '-' that comes right after '(' or ','. "(--5" drops both signs, since a
            // double minus cancels. "(-5" writes the shielded minus so the literal stays negative.
            // "(-X" becomes "(0-X", which the operator step turns into SUB(0,X).
            for (index = 0; index < level.Length; index++)
            {
                newString += level[index];

                if ((level[index] == '(') || (level[index] == ','))
                    if ((index + 1 < level.Length) && (level[index + 1] == '-'))
                    {
                        // This index++ and the one below together skip both '-' characters.
                        // Otherwise only the single '-' is skipped, after its replacement has been
                        // written.
                        if ((index + 2 < level.Length) && (level[index + 2] == '-')) index++;
                        else
                            if (level.Substring(index + 2, 1).IndexOfAny(".0123456789".ToCharArray()) == 0)
                            newString += '\u00AD';
                        else newString += "0-";
                        index++;
                    }
            }
            level = newString;
            if (string.IsNullOrEmpty(level))
            {
                Parsed = err_Parse_Empty;
                return false;
            }

            //Convert all operators (*/+-=><^&|%)
            //into comma delimited parameters of
            //existing function (MUL,DIV,ADD,SUB,EQUAL,GT,LT,PWR,AND,OR,or MOD)
            index = level.IndexOfAny("*/+-=><^&|%".ToCharArray());
            // Operators are converted one at a time, always the leftmost first, with no
            // precedence, so "A+B*C" becomes "MUL(ADD(A,B),C)". Each round finds the left operand
            // by scanning back to the nearest '(', ')' or ','. It finds the right operand by
            // scanning forward to the next '*', '/', '+', '-', '(', ')' or ','. The loop ends
            // because each round turns one operator into a comma.
            while (index >= 0)
            {
                hereOne = index - 1;
                while ((hereOne >= 0) && ((level[hereOne] != '(') && (level[hereOne] != ')') && (level[hereOne] != ',')))
                    hereOne--;

                // When the left scan stops at ')', the left operand is a call or a group. The scan
                // jumps to its matching '(' and then keeps going left over the function name, so
                // "F(1)+2" gives "ADD(F(1),2)".
                if ((hereOne >= 0) && (level[hereOne] == ')'))
                {
                    hereThree = 1;
                    hereOne--;
                    for (; hereOne >= 0; hereOne--)
                    {
                        if (level[hereOne] == ')') hereThree++;
                        if (level[hereOne] == '(') hereThree--;
                        if (hereThree == 0) break;
                    }
                    hereOne--;
                    while ((hereOne >= 0) && ((level[hereOne] != '(') && (level[hereOne] != ')') && (level[hereOne] != ',')))
                        hereOne--;
                }

                hereThree = level.Length;
                // '=', '>', '<', '^', '&', '|' and '%' do not end the right operand, so they are
                // converted later inside it. "A*B=C" first becomes "MUL(A,B=C)" and then
                // "MUL(A,EQUAL(B,C))".
                hereTwo = level.Substring(index + 1).IndexOfAny("*/+-(),".ToCharArray());
                if (hereTwo >= 0) hereTwo += index + 1;
                // When the right operand begins with a '(', it runs to the matching closing
                // parenthesis.
                if ((hereTwo >= 0) && (level[hereTwo] == '('))
                    hereTwo = FindClosingParenthesis(level, hereTwo);
                if (hereTwo < 0) hereTwo = hereThree - 1;

                // The rebuilt text is made of the prefix through the left delimiter, the call name
                // with '(', both operands with a comma in place of the operator, a ')', and the
                // rest from the right delimiter on. Example: in "(A+B)" the '+' is at 2, the left
                // delimiter at 0 and the right delimiter at 4, which gives "(ADD(A,B))".
                newString = level.Substring(0, hereOne + 1);
                if (level[index] == '*') newString += "MUL(";
                else if (level[index] == '/') newString += "DIV(";
                else if (level[index] == '+') newString += "ADD(";
                else if (level[index] == '-') newString += "SUB(";
                else if (level[index] == '=') newString += "EQUAL(";
                else if (level[index] == '>') newString += "GT(";
                else if (level[index] == '<') newString += "LT(";
                else if (level[index] == '^') newString += "PWR(";
                else if (level[index] == '&') newString += "AND(";
                else if (level[index] == '|') newString += "OR(";
                else if (level[index] == '%') newString += "MOD(";

                // The operator is replaced before the operands are copied, so the copied text
                // already has the separating comma.
                level = level.SetAt(index, ',');

                newString += level.Substring(hereOne + 1, hereTwo - hereOne - 1);
                newString += ")";
                newString += level.Substring(hereTwo);

                level = newString;
                index = level.IndexOfAny("*/+-=><^&|%".ToCharArray());
            }

            if (string.IsNullOrEmpty(level))
            {
                Parsed = err_Parse_Empty;
                return false;
            }


            //check for extra Parenthesis () used to make clear order of operations 
            hereOne = level.IndexOf(",(");
            // A '(' right after ',' or '(' has no function name in front of it, so it is a
            // grouping parenthesis. It is removed together with its matching ')', so "ADD(A,(B))"
            // becomes "ADD(A,B)". Each round looks for ",(" before "((".
            if (hereOne < 0) hereOne = level.IndexOf("((");
            while (hereOne >= 0)
            {
                newString = level.Substring(0, hereOne + 1);
                hereTwo = FindClosingParenthesis(level, hereOne + 1);

                newString += level.Substring(hereOne + 2, hereTwo - hereOne - 2);
                newString += level.Substring(hereTwo + 1);
                level = newString;

                hereOne = level.IndexOf(",(");
                if (hereOne < 0) hereOne = level.IndexOf("((");
            }
            // remove wrapping parantheses
            while (!string.IsNullOrEmpty(level) && (level[0] == '(')) 
                level = level.Substring(1, level.Length - 2);

            //Read back in Protected ALPHA(
            level = StringEx.Replace(level, substitutes, characters);

            // The loop above strips the first and last characters while the text starts with '('.
            // So "(ADD(A,B))" becomes "ADD(A,B)", and the "()" from an empty formula becomes empty
            // and fails here. hereTwo is then reset as the depth counter for the structure check.
            hereTwo = 0;
            if (string.IsNullOrEmpty(level))
            {
                Parsed = err_Parse_Empty;
                return false;
            }

            //Check for parse errors and
            //incorrect use of LP() functions
            //(LP within other LPs)
            hereThree = level.Length;
            // After unshielding, the text from its first parenthesis on must form one call that
            // closes only at the last character. A ')' that comes before any '(' is reported as
            // err_Parse. Text with no parenthesis at all, such as a constant, skips this check.
            hereOne = level.IndexOfAny("()".ToCharArray());
            if (hereOne >= 0)
            {
                if (level[hereOne] == ')')
                {
                    Parsed = err_Parse;  //misplaced or missing parenthesis
                    return false;
                }

                for (index = hereOne; index < hereThree; index++)
                {
                    if (level[index] == '(') hereTwo++;
                    if (level[index] == ')') hereTwo--;
                    if (hereTwo < 0)
                    {
                        Parsed = err_Parse_RightParenthesis;
                        return false;
                    }

                    // If the depth comes back to zero before the end, only a following ",LP(" is
                    // accepted. In that case index moves so the loop's next step lands on its '('
                    // and counting goes on. Anything else, as in "X(1)Y", fails with err_Parse.
                    if ((index != hereThree - 1) && (hereTwo == 0))
                    {
                        if (level.Substring(index + 1).StartsWith(",LP("))
                            index += 3;  // these recursive calls are allowable
                        else
                        {
                            Parsed = err_Parse; // any other recursion is an error
                            return false;
                        }
                    }
                }
                if (hereTwo != 0)
                {
                    Parsed = err_Parse_LeftParenthesis;
                    return false;
                }
            }

            // check for blank in middle or at end
            if (string.IsNullOrEmpty(level))
            {
                Parsed = err_Parse_Empty;
                return false;
            }

            // check to make sure the total string is not too long.
            // Long strings are possible from the composite function.
            if ((MaxLength > 0) && (level.Length > MaxLength))
            {
                // GetValue passes int.MaxValue, so this limit never triggers for it. A MaxLength
                // of zero or less turns the check off.
                Parsed = err_Parse_Length;
                return false;
            }

            //Replaces LP() variables with test values (when calling formula from setup);
            if (UseTestVals)
            {
                // Up to 20 LP( calls, taken left to right, have everything between "LP(" and their
                // closing parenthesis replaced by "~TEST_LP," and a digit. The digit is 1 to 4 for
                // the first four calls and 4 for the rest. "ADD(LP(A,B),LP(C,D))" becomes
                // "ADD(LP(~TEST_LP,1),LP(~TEST_LP,2))". The search resumes at the replaced
                // arguments, which contain no "LP(", so each call is visited once. The search is
                // plain text, so "ISLP(" also matches.
                hereOne = 0;
                for (hereTwo = 0; hereTwo < 20; hereTwo++) //prevent endless loop with hereTwo counter
                {
                    index = level.Substring(hereOne).IndexOf("LP(");
                    if (index < 0) break;
                    index += hereOne;
                    hereThree = FindClosingParenthesis(level, index + 2);
                    if (hereThree < 0) hereThree = level.Length - index;
                    index += 3;

                    newString = "~TEST_LP,";

                    if (hereTwo < 4)
                        newString += ((char) ('1' + hereTwo)).ToString();
                    else newString += "4";

                    level = level.Substring(0, index) + newString + level.Substring(hereThree);
                    hereOne = index;
                }
            }

            //Parsed command
            Parsed = level;
            return true;
        }

        public static Context DateIntoContext(string strParameterMonthOffset, string strParameterDayOffset, Context Context)
        {
            // Copies the context, clears PriorTo, and shifts the date by a month offset and then a
            // day offset. Both offsets are expressions evaluated against the copy, and the day
            // offset is evaluated after the month shift. Because months go first, 31 January plus
            // one month clamps to the end of February, and a day offset of 1 then gives 1 March in
            // leap and non-leap years alike.
            Context Result = new Context(Context);
            Result.PriorTo = DateTime.MinValue;

            int monthOffset = GetValue(strParameterMonthOffset, Result).ToInt32();
            if (monthOffset != 0) Result.DateTime = Result.DateTime.AddMonths(monthOffset);

            int dayOffset = GetValue(strParameterDayOffset, Result).ToInt32();
            if (dayOffset != 0) Result.DateTime = Result.DateTime.AddDays(dayOffset);

            return Result;
        }

        public static Context DateRangeIntoContext(string strParameterOffset, string strParameterRange, Context Context)
        {
            Context Result = new Context(Context);

            // An empty offset means 0 days and an empty range means 1 day. Texts that are not
            // empty are evaluated against the copy.
            TypedData Offset = string.IsNullOrEmpty(strParameterOffset) ? new TypedData(0.0) : GetValue(strParameterOffset, Result);
            TypedData Range = string.IsNullOrEmpty(strParameterRange) ? new TypedData(1.0) : GetValue(strParameterRange, Result);

            // When the date is set and both results are numeric, the window starts offset whole
            // days after the context date and ends range days after that start, with fractions cut
            // toward zero. Offset 2.7 and range 1.9 from day D give D+2 up to D+3. In every other
            // case both bounds become DateTime.MinValue.
            if ((Context.DateTime != DateTime.MinValue) && Offset.IsNumeric() && Range.IsNumeric())
            {
                Result.DateTime = Context.DateTime.AddDays(Math.Truncate(Offset.Value));
                Result.PriorTo = Result.DateTime.AddDays(Math.Truncate(Range.Value));
            }
            else
            {
                Result.DateTime = DateTime.MinValue;
                Result.PriorTo = DateTime.MinValue;
            }

            return Result;
        }

        public static Context HourlyIntoContext(string strParameterDayOffset, string strParameterHour, Context Context)
        {
            Context Result = new Context(Context);
            // The base date is the context date passed through DateTimeEx.ToDateTimeNonHourly and
            // moved by the day offset. The hour expression is then evaluated against the copy that
            // holds this date.
            Result.DateTime = DateTimeEx.ToDateTimeNonHourly(Result.DateTime).AddDays(GetValue(strParameterDayOffset, Result).ToInt32());

            int Hour = GetValue(strParameterHour, Result).ToInt32();
            // An hour from 1 to 24 is added before DateTimeEx.ToDateTimeHourly. Any other value
            // leaves the base date to be converted as it is, and PriorTo is then cleared.
            if ((Hour >= 1) && (Hour <= 24)) Result.DateTime = DateTimeEx.ToDateTimeHourly(Result.DateTime.AddHours(Hour));
            else Result.DateTime = DateTimeEx.ToDateTimeHourly(Result.DateTime);

            Result.PriorTo = DateTime.MinValue;

            return Result;
        }

        public static Context HourlyRangeIntoContext(string strParameterDayOffset, string strParameterHour, string strParameterType, Context Context)
        {
            Context Result = new Context(Context);
            // The base date and hour are found as in HourlyIntoContext, and the type expression
            // chooses how the window is set. A type other than 0, 1 or 2 keeps the shifted base
            // date and leaves PriorTo as the copy constructor set it.
            Result.DateTime = DateTimeEx.ToDateTimeNonHourly(Result.DateTime).AddDays(GetValue(strParameterDayOffset, Result).ToInt32());

            int Hour = GetValue(strParameterHour, Result).ToInt32();
            switch (GetValue(strParameterType, Result).ToInt32())
            {
                // Type 0 with a valid hour starts hour-1 hours plus one minute after the base and
                // spans one hour. Hour 3, for example, adds 2 hours and 1 minute before
                // conversion, and PriorTo is one hour after the converted start. Without a valid
                // hour the start is one minute past the base and the span is one day.
                case 0:
                    if ((Hour >= 1) && (Hour <= 24))
                    {
                        Result.DateTime = DateTimeEx.ToDateTimeHourly(Result.DateTime.AddHours(Hour - 1).AddMinutes(1));
                        Result.PriorTo = Result.DateTime.AddHours(1);
                    }
                    else
                    {
                        Result.DateTime = DateTimeEx.ToDateTimeHourly(Result.DateTime.AddMinutes(1));
                        Result.PriorTo = Result.DateTime.AddDays(1);
                    }
                    break;
                // Type 1 uses the same start as type 0 for a valid hour, or the unshifted base
                // otherwise, and always spans one day.
                case 1:
                    if ((Hour >= 1) && (Hour <= 24)) Result.DateTime = DateTimeEx.ToDateTimeHourly(Result.DateTime.AddHours(Hour - 1).AddMinutes(1));
                    else Result.DateTime = DateTimeEx.ToDateTimeHourly(Result.DateTime);
                    Result.PriorTo = Result.DateTime.AddDays(1);
                    break;
                // Type 2 adds no extra minute. A valid hour gives hour-1 hours and a one-hour
                // span, and otherwise the base with a one-day span.
                case 2:
                    if ((Hour >= 1) && (Hour <= 24))
                    {
                        Result.DateTime = DateTimeEx.ToDateTimeHourly(Result.DateTime.AddHours(Hour - 1));
                        Result.PriorTo = Result.DateTime.AddHours(1);
                    }
                    else
                    {
                        Result.DateTime = DateTimeEx.ToDateTimeHourly(Result.DateTime);
                        Result.PriorTo = Result.DateTime.AddDays(1);
                    }
                    break;
            }

            return Result;
        }

        public static Context MonthRangeIntoContext(
                string strParameterOffset, string strParameterRange, string strParameterMonthRule, string strParameterRangeType, string strParameterAvgType, Context Context)
        {
            Context Result = new Context(Context);

            int Offset = 0;
            int Range = 0;
            // The offset parameter packs the range and the month offset together. SplitInt32 with
            // 256 puts the rounded quotient in Range and the remainder in Offset. So 770 gives
            // Range 3 and Offset 2, and -2 gives Range 0 and Offset -2.
            SplitInt32(GetValue(strParameterOffset, Result).ToInt32(), 256, ref Range, ref Offset);
            // A numeric range expression overrides the packed range, with its fraction cut toward
            // zero, and anything below 1 becomes 1.
            if (!string.IsNullOrEmpty(strParameterRange))
            {
                TypedData rangeData = GetValue(strParameterRange, Result);
                if (rangeData.IsNumeric()) Range = (int)rangeData.Value;
            }
            if (Range < 1) Range = 1;

            // A rule that is not numeric counts as 0. Flag 0x10 is split off first and sets
            // UniqueSevenDays. If the rest is a defined MonthRule value it becomes the rule, and
            // otherwise the default is used; for example, 0x12 sets the flag and leaves rule 2.
            TypedData MonthRuleData = GetValue(strParameterMonthRule, Result);
            var ruleValue = MonthRuleData.IsNumeric() ? (int) MonthRuleData.Value : 0;
            if (SplitFlag(ref ruleValue, 0x010))
                Result.Flags = Context.VariationFlags.UniqueSevenDays;

            Result.MonthRule = Enum.IsDefined(typeof(DateTimeEx.MonthRule), ruleValue)
                            ? (DateTimeEx.MonthRule) ruleValue
                            : default(DateTimeEx.MonthRule);

            // The start is the first of the context date's month under the rule. A non-zero offset
            // goes 15 days past that start, adds the months, and takes the first of the month
            // again, so the month arithmetic begins from a date inside the period rather than on
            // its edge.
            Result.DateTime = DateTimeEx.FirstOfMonth(Context.DateTime, Result.MonthRule);
            if (Offset != 0) Result.DateTime = DateTimeEx.FirstOfMonth(Result.DateTime.AddDays(15).AddMonths(Offset), Result.MonthRule);

            // For FullWeek and FirstOfMonthFourWeek the window is the single month, ending one day
            // after LastOfMonth, and Range is not used. Other rules end at the first of the month
            // Range months after the start, found with the same 15-day step.
            if ((Result.MonthRule == DateTimeEx.MonthRule.FullWeek) || (Result.MonthRule == DateTimeEx.MonthRule.FirstOfMonthFourWeek))
                Result.PriorTo = DateTimeEx.LastOfMonth(Result.DateTime, Result.MonthRule).AddDays(1.0);
            else
                Result.PriorTo = DateTimeEx.FirstOfMonth(Result.DateTime.AddDays(15).AddMonths(Range), Result.MonthRule);

            // Flag 0x20 is split off the range type and sets PersistentData. Flags is assigned
            // rather than combined, so when both 0x10 and 0x20 are present only PersistentData
            // remains. The rest maps to a RangeType, or to the default when it is not defined.
            var rangeValue = (int)GetValue(strParameterRangeType, Result).Value;
            if (SplitFlag(ref rangeValue, 0x0020))
                Result.Flags = Context.VariationFlags.PersistentData;

            Result.DataRangeType = Enum.IsDefined(typeof(Context.RangeType), rangeValue)
                                        ? (Context.RangeType)rangeValue
                                        : default(Context.RangeType);
            // The SevenDay and FourDay range types also set the matching Disposition. Other range
            // types leave the copy's Disposition unchanged.
            if (Result.DataRangeType == Context.RangeType.SevenDay) Result.Disposition = Context.DispositionType.SevenDay;
            if (Result.DataRangeType == Context.RangeType.FourDay) Result.Disposition = Context.DispositionType.FourDay;

            // The value 513 is treated as 1. The result then maps to an AvgType if it is defined,
            // and to the default otherwise.
            var averageValue = (int) GetValue(strParameterAvgType, Result).Value;
            if (averageValue == 513) averageValue = 1;

            Result.DataAvgType = Enum.IsDefined(typeof(Context.AvgType), averageValue)
                                    ? (Context.AvgType)averageValue
                                    : default(Context.AvgType);

            return Result;
        }
    }
}
