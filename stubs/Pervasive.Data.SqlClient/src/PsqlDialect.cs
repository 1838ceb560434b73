// Stand-in for the Pervasive PSQL engine's SQL reader (namespace Pervasive.Data.Common): rewrites the Pervasive forms
// that SQLite reads otherwise, outside string literals and quoted names:
//   SELECT TOP n ...          -> SELECT ... LIMIT n (at the end of its own SELECT, also in a subquery)
//   ISNULL(a, b)              -> IFNULL(a, b);   LEFT(s, n), RIGHT(s, n) -> PSQL_LEFT, PSQL_RIGHT (functions)
//   {fn f(...)}               -> f(...);         @@IDENTITY -> last_insert_rowid()
//   Limit (a column name to Pervasive, e.g. SiteLimit.Limit; a keyword to SQLite) -> "Limit"
//   INSERT ... OUTPUT INSERTED.c VALUES (...) -> INSERT ... VALUES (...) RETURNING c
//   DELETE [FROM] a FROM t AS a JOIN ... WHERE ... -> DELETE FROM t WHERE rowid IN (SELECT a.rowid FROM t AS a JOIN ...
//                                WHERE ...): the rows of t the joins and WHERE select (DeleteJoin)
//   IN DICTIONARY, USING 'f'  -> removed (the dictionary and the data are one SQLite file); the table a CREATE TABLE
//                                lays over f goes to dataFiles with f and whether the engine makes f (not IN DICTIONARY)
//   SET ... (OWNER, TRUEBITCREATE, TRUENULLCREATE ...) -> nothing: the session settings mean nothing to SQLite
//   in CREATE/ALTER TABLE: IDENTITY [PRIMARY KEY] -> INTEGER PRIMARY KEY AUTOINCREMENT, column attribute CASE ->
//   COLLATE NOCASE;  NOW() -> (datetime('now','localtime'))
//   INSERT INTO t VALUES (.., DEFAULT, ..) -> INSERT INTO t (the other columns) VALUES (..) (DefaultValues)
//   ALTER TABLE t IN DICTIONARY ALTER c def -> the declaration of c in t's definition is replaced (PsqlCommand)
//   a JOIN b ON c             -> a name in c that only one table joined so far has gets that table's alias (JoinScope)
//   ? and @name               -> ?, noting for each whether it takes the next parameter (null) or the named one.
//   a number beyond 1E307     -> (mantissa * pow(2, exponent)), which SQLite reads exactly (its text a step off or infinite)
//   CAST(x AS INTEGER) (or another integer type) -> CAST(PSQL_INTEGER(x) AS INTEGER): x bound as binary is stored as its
//                                bytes, which the engine reads as the column's little-endian number (SQLite's CAST as text)
// It also notes the type of each CAST(... AS type) AS alias (and of COALESCE(column, integer) AS alias: INTEGER), the
// result's column type where Pervasive gives one.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Pervasive.Data.Common
{
    internal static class PsqlDialect
    {
        internal static string ToSqlite(string sql, List<string> parameters, Dictionary<string, string> castTypes, List<Tuple<string, string, bool>> dataFiles = null)
        {
            List<string> tokens = Tokens(sql ?? "");
            StringBuilder result = new StringBuilder();
            StringBuilder statement = new StringBuilder();
            List<string> statementParameters = new List<string>();
            List<string> words = new List<string>();          // the statement's tokens as kept, blanks left out
            List<int[]> tops = new List<int[]>();             // { paren depth, n } of each TOP n still to place
            Stack<KeyValuePair<int, string>> casts = new Stack<KeyValuePair<int, string>>();   // { paren depth, type }
            Stack<int> castStarts = new Stack<int>();         // where each of those casts' argument starts in statement
            int depth = 0, fn = 0;
            string previous = null;
            bool dictionaryOnly = false;
            string returning = null;

            for (int i = 0; i <= tokens.Count; i++)
            {
                string t = i < tokens.Count ? tokens[i] : ";";
                if (i == tokens.Count || (t == ";" && depth <= 0))
                {
                    foreach (int[] top in tops) statement.Append(" LIMIT " + top[1]);
                    if (returning != null) statement.Append(" RETURNING " + returning);
                    bool ddl = words.Count > 1 && Is(words[1], "TABLE");
                    // A SET statement, or an ALTER TABLE left with nothing to alter, is not run.
                    if (words.Count > 0 && !Is(words[0], "SET") && !(Is(words[0], "ALTER") && ddl && words.Count <= 3))
                    {
                        result.Append(statement).Append(i < tokens.Count ? ";" : "");
                        parameters.AddRange(statementParameters);
                    }
                    statement.Clear(); statementParameters.Clear(); words.Clear(); tops.Clear(); casts.Clear(); castStarts.Clear();
                    depth = 0; fn = 0; previous = null; dictionaryOnly = false; returning = null;
                    continue;
                }

                int n1 = Next(tokens, i), n2 = Next(tokens, n1);
                string next = n1 < tokens.Count ? tokens[n1] : "", after = n2 < tokens.Count ? tokens[n2] : "";
                bool inTableDdl = words.Count > 1 && (Is(words[0], "CREATE") || Is(words[0], "ALTER")) && Is(words[1], "TABLE");

                if (Is(t, "TOP") && (Is(previous, "SELECT") || Is(previous, "DISTINCT") || Is(previous, "ALL")) && next.All(char.IsDigit) && next.Length > 0)
                {
                    tops.Add(new[] { depth, int.Parse(next) });
                    i = n1;
                    continue;
                }
                if (t == "{" && Is(next, "fn")) { fn++; i = n1; continue; }
                if (Is(t, "OUTPUT") && Is(next, "INSERTED") && after == "." && words.Count > 0 && Is(words[0], "INSERT"))
                {
                    i = Next(tokens, n2);
                    returning = tokens[i];
                    continue;
                }
                if (t == "}" && fn > 0) { fn--; continue; }
                if (Is(t, "IN") && Is(next, "DICTIONARY")) { dictionaryOnly = true; i = n1; continue; }
                if (Is(t, "USING") && next.StartsWith("'"))
                {
                    if (words.Count > 2 && Is(words[0], "CREATE"))
                        dataFiles?.Add(Tuple.Create(words[2].Trim('"'), next.Substring(1, next.Length - 2).Replace("''", "'"), !dictionaryOnly));
                    i = n1;
                    continue;
                }

                if (Is(t, "ISNULL") && next == "(") t = "IFNULL";
                else if ((Is(t, "LEFT") || Is(t, "RIGHT")) && next == "(") t = "PSQL_" + t.ToUpperInvariant();
                else if (Is(t, "@@IDENTITY")) t = "last_insert_rowid()";
                else if (Is(t, "LIMIT")) t = "\"" + t + "\"";
                else if (Is(t, "NOW") && next == "(" && after == ")") { t = "(datetime('now','localtime'))"; i = n2; }
                else if (Is(t, "IDENTITY") && inTableDdl)
                {
                    t = "INTEGER PRIMARY KEY AUTOINCREMENT";
                    if (Is(next, "PRIMARY") && Is(after, "KEY")) i = n2;
                }
                else if (Is(t, "CASE") && inTableDdl) t = "COLLATE NOCASE";
                else if (t == "?") statementParameters.Add(null);
                else if (t.StartsWith("'") && Is(next, "AS") && after.Length > 0 && (previous == "," || Is(previous, "SELECT") || Is(previous, "DISTINCT"))) castTypes[after.Trim('\'', '"', '[', ']')] = "VARCHAR";
                else if (t.Length > 1 && t[0] == '@') { statementParameters.Add(t); t = "?"; }
                // A number at the end of the double range, e.g. the blank marker -1.7976931348623157E308: SQLite reads its
                // text a step off or as infinity, so it goes as its exact (mantissa * pow(2, exponent)); after DEFAULT with its sign.
                else if ((char.IsDigit(t[0]) || (t == "-" && Is(previous, "DEFAULT"))) && Regex.Match(string.Concat(tokens.Skip(i).Take(6)), @"^-?\d+(\.\d+)?[eE][+-]?\d+(?![\w.])") is Match m
                         && m.Success && double.TryParse(m.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out double big) && Math.Abs(big) > 1e307)
                {
                    long bits = BitConverter.DoubleToInt64Bits(Math.Abs(big));
                    t = string.Format("({0}{1} * pow(2, {2}))", big < 0 ? "-" : "", (bits & 0xFFFFFFFFFFFFFL) | (1L << 52), (bits >> 52) - 1075);
                    for (int used = tokens[i].Length; used < m.Length; ) used += tokens[++i].Length;
                }
                else if (t == "(")
                {
                    depth++;
                    if (Is(previous, "CAST")) { casts.Push(new KeyValuePair<int, string>(depth, null)); castStarts.Push(statement.Length + 1); }
                }
                else if (Is(t, "AS") && casts.Count > 0 && casts.Peek().Key == depth)
                {
                    casts.Push(new KeyValuePair<int, string>(casts.Pop().Key, next));
                    Type type = Pervasive.AdoNetSql.PsqlTypes.ClrType(next);
                    if (type == typeof(int) || type == typeof(short) || type == typeof(long) || type == typeof(byte))
                        statement.Insert(castStarts.Peek(), "PSQL_INTEGER(").Append(") ");
                }
                else if (t == ")")
                {
                    if (casts.Count > 0 && casts.Peek().Key == depth)
                    {
                        if (Is(next, "AS") && after.Length > 0) castTypes[after.Trim('\'', '"', '[', ']')] = casts.Peek().Value;
                        casts.Pop();
                        castStarts.Pop();
                    }
                    // A function whose last argument is a text literal, e.g. COALESCE(t.Name, '') AS Name, gives text.
                    else if (previous != null && previous.StartsWith("'") && Is(next, "AS") && after.Length > 0) castTypes[after.Trim('\'', '"', '[', ']')] = "VARCHAR";
                    // COALESCE (or ISNULL) of a column and an integer literal, e.g. COALESCE(t2.ParDecimal, 0) AS ParDecimal, gives an integer.
                    else if (previous != null && previous.All(char.IsDigit) && words[words.Count - 2] == "," && Is(next, "AS") && after.Length > 0
                             && Regex.IsMatch(statement.ToString(), @"\b(COALESCE|IFNULL)\s*\([^()]*$", RegexOptions.IgnoreCase)) castTypes[after.Trim('\'', '"', '[', ']')] = "INTEGER";
                    foreach (int[] top in tops.Where(top => top[0] == depth)) statement.Append(" LIMIT " + top[1]);
                    tops.RemoveAll(top => top[0] == depth);
                    depth--;
                }

                statement.Append(t);
                if (!char.IsWhiteSpace(t[0])) { words.Add(t); previous = t; }
            }
            return result.Length > 0 ? result.ToString() : "SELECT NULL WHERE 0";
        }

        // INSERT INTO t VALUES (..., DEFAULT, ...): SQLite takes no DEFAULT in a values list, so the statement names the
        // table's columns (columnsOf) and leaves the defaulted ones out; a count that does not match is left to fail.
        internal static string DefaultValues(string sql, Func<string, List<string>> columnsOf)
        {
            List<string> all = Tokens(sql ?? ""), t = all.Where(x => !char.IsWhiteSpace(x[0])).ToList();
            if (t.Count < 6 || !Is(t[0], "INSERT") || !Is(t[1], "INTO") || !Is(t[3], "VALUES") || t[4] != "(" || t[t.Count - 1] != ")" || !t.Any(x => Is(x, "DEFAULT")))
                return sql;
            List<string> values = new List<string> { "" };
            int depth = 0;
            for (int i = all.IndexOf("(") + 1; i < all.LastIndexOf(")"); i++)
            {
                depth += all[i] == "(" ? 1 : all[i] == ")" ? -1 : 0;
                if (all[i] == "," && depth == 0) values.Add(""); else values[values.Count - 1] += all[i];
            }
            List<string> columns = columnsOf(t[2].Trim('"'));
            List<int> kept = Enumerable.Range(0, values.Count).Where(i => !Is(values[i].Trim(), "DEFAULT")).ToList();
            return columns.Count != values.Count ? sql : "INSERT INTO " + t[2] + " (" + string.Join(", ", kept.Select(i => "\"" + columns[i] + "\"")) +
                ") VALUES (" + string.Join(",", kept.Select(i => values[i])) + ")";
        }

        // a JOIN b ON c: a name in c is looked for only in the tables joined so far (SQL-92's scope of an ON, which the
        // engine keeps; SQLite looks in every table of the FROM), so a name only one of those tables has is given its
        // table's alias: FROM t1 JOIN t3 ON FacDir = '' LEFT JOIN LP ... is t3's FacDir, which SQLite finds ambiguous.
        internal static string JoinScope(string sql, Func<string, List<string>> columnsOf)
        {
            List<string> t = Tokens(sql ?? "");
            List<int> w = Enumerable.Range(0, t.Count).Where(i => !char.IsWhiteSpace(t[i][0])).ToList();   // the non-blank tokens
            if (!w.Any(i => Is(t[i], "JOIN"))) return sql;
            Dictionary<int, List<Tuple<string, List<string>>>> scope = new Dictionary<int, List<Tuple<string, List<string>>>>();   // a FROM's tables by depth
            string[] clauses = { "WHERE", "GROUP", "ORDER", "HAVING", "UNION" }, ends = clauses.Concat(new[] { "ON", "INNER", "LEFT", "RIGHT", "FULL", "CROSS", "JOIN", ",", ")", ";", "" }).ToArray();
            int depth = 0, on = -1;
            bool table = false;
            for (int k = 0; k < w.Count; k++)
            {
                string x = t[w[k]], next = k + 1 < w.Count ? t[w[k + 1]] : "";
                if (x == "(") { depth++; table = false; if (Is(next, "SELECT")) on = -1; }
                else if (x == ")") { scope.Remove(depth--); if (on > depth) on = -1; }
                else if (Is(x, "FROM")) { scope[depth] = new List<Tuple<string, List<string>>>(); table = true; }
                else if (scope.ContainsKey(depth) && (Is(x, "JOIN") || x == ",")) { table = true; on = -1; }
                else if (scope.ContainsKey(depth) && Is(x, "ON")) on = depth;
                else if (clauses.Any(e => Is(x, e))) { scope.Remove(depth); on = -1; }
                else if (table)
                {
                    string alias = Is(next, "AS") && k + 2 < w.Count ? t[w[k + 2]] : ends.Any(e => Is(next, e)) ? x : next;
                    scope[depth].Add(Tuple.Create(alias, columnsOf(x.Trim('"', '[', ']'))));
                    table = false;
                }
                else if (on >= 0 && (char.IsLetter(x[0]) || x[0] == '_') && (k == 0 || t[w[k - 1]] != ".") && next != "." && next != "(")
                {
                    List<Tuple<string, List<string>>> has = scope[on].Where(s => s.Item2.Any(c => Is(c, x))).ToList();
                    if (has.Count == 1) t[w[k]] = has[0].Item1 + "." + x;
                }
            }
            return string.Concat(t);
        }

        // DELETE [FROM] a FROM t AS a JOIN ... WHERE ...: the engine deletes from the table the alias a names the rows the
        // joins and WHERE select; SQLite deletes from one table only, so those rows go by their rowid. Other statements stay.
        internal static string DeleteJoin(string sql)
        {
            Match m = Regex.Match(sql ?? "", @"^\s*DELETE\s+(?:FROM\s+)?(\w+)\s+FROM\s+(.+?)[\s;]*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            Match table = m.Success ? Regex.Match(m.Groups[2].Value, @"(""[^""]+""|\w+)\s+(?:AS\s+)?" + m.Groups[1].Value + @"(?![\w.])", RegexOptions.IgnoreCase) : m;
            return table.Success ? "DELETE FROM " + table.Groups[1].Value + " WHERE rowid IN (SELECT " + m.Groups[1].Value + ".rowid FROM " + m.Groups[2].Value + ")" : sql;
        }

        // ALTER TABLE t IN DICTIONARY ALTER|MODIFY [COLUMN] c definition: the engine changes the column's definition and
        // leaves the data as it is. Gives { table, column, definition } of such a statement, else null.
        internal static string[] DictionaryAlter(string sql)
        {
            Match m = Regex.Match(sql ?? "", @"^\s*ALTER\s+TABLE\s+(""[^""]+""|\S+)\s+IN\s+DICTIONARY\s+(?:ALTER|MODIFY)\s+(?:COLUMN\s+)?(""[^""]+""|\S+)\s+(.+?)[\s;]*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            return m.Success ? new[] { m.Groups[1].Value.Trim('"'), m.Groups[2].Value.Trim('"'), m.Groups[3].Value } : null;
        }

        // The table definition create with the declaration of column (a part of its outer parentheses) replaced.
        internal static string ReplaceColumn(string create, string column, string declaration)
        {
            StringBuilder result = new StringBuilder();
            int depth = 0;
            bool start = false, skip = false;
            foreach (string t in Tokens(create))
            {
                if (t == ")" && --depth == 0) skip = false;
                if (t == "," && depth == 1) { skip = false; start = true; }
                else if (start && !char.IsWhiteSpace(t[0]))
                {
                    start = false;
                    if (Is(t.Trim('"', '[', ']'), column)) { skip = true; result.Append(declaration); }
                }
                if (!skip) result.Append(t);
                if (t == "(" && ++depth == 1) start = true;
            }
            return result.ToString();
        }

        private static bool Is(string token, string word)
        {
            return string.Equals(token, word, StringComparison.OrdinalIgnoreCase);
        }

        // The index of the next token that is not blank.
        private static int Next(List<string> tokens, int i)
        {
            do i++; while (i < tokens.Count && char.IsWhiteSpace(tokens[i][0]));
            return i;
        }

        private static bool IsWordChar(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_' || c == '$' || c == '#';
        }

        // Blanks, 'strings', "names", [names], words, @names and @@names, and single characters.
        private static List<string> Tokens(string s)
        {
            List<string> tokens = new List<string>();
            for (int i = 0, j; i < s.Length; i = j)
            {
                char c = s[i];
                j = i + 1;
                if (char.IsWhiteSpace(c))
                    while (j < s.Length && char.IsWhiteSpace(s[j])) j++;
                else if (c == '\'' || c == '"' || c == '[')
                {
                    char end = c == '[' ? ']' : c;
                    while (j < s.Length)
                        if (s[j++] == end && !(c != '[' && j < s.Length && s[j] == end && ++j > 0)) break;
                }
                else if (c == '@' || IsWordChar(c))
                    while (j < s.Length && (IsWordChar(s[j]) || (c == '@' && (s[j] == '.' || (s[j] == '@' && j == i + 1))))) j++;
                tokens.Add(s.Substring(i, j - i));
            }
            return tokens;
        }
    }
}
