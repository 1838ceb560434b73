/*
 * Creates one database table from its definition row in CreateTable and, when the table is new,
 * fills it with default rows. The definition is found by name, its SqlString is formatted with the
 * prefix and table name, and the table is built only when sql.TableExists reports it missing; an
 * existing table counts as success and is left alone. On the Pervasive provider, when the
 * definition's USING clause names a data file that already exists, the table is first created
 * against a "~" file and then pointed at the existing file, so the data on disk is kept. Seeding
 * then branches on the table name and uses either embedded XML resources or fixed literal
 * statements, and it only fills a table whose row count is zero. Every statement is chained
 * through success with &&, so the first failure skips all later statements and the method returns
 * false.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using ZendeLia.SharedResources.Properties;

namespace ZendeLia
{
    public partial class DatabaseTables
    {
        #region "Methods"

        /// <summary>
        /// Returns true when the table already exists, or when it was created and every seeding
        /// statement succeeded. Returns false when no definition row matches tableName or when any
        /// statement fails. A non-empty prefixName makes the physical name prefix_tableName, so
        /// prefix "P1" with table "Formula" gives P1_Formula. Passing AddDefaultRecords as false
        /// creates the table but skips every seeding case below.
        /// </summary>
        public bool CreateTableDef(Sql sql, string tableName, string prefixName = null, bool AddDefaultRecords = true)

        {
            var success = false;
            // DataTable.Select filters CreateTable on TableName using the name exactly as passed
            // in, before any "old" is stripped below. FirstOrDefault keeps the first match if
            // several rows share the name, and yields null when none match.
            var tableDef = CreateTable.Select("TableName = '" + tableName + "'").FirstOrDefault();

            // With no definition, nothing is run against the database and false is returned.
            if (tableDef == null)
            {
                return success;
            }

            // Replace removes every occurrence of "old" in the name, so "oldStockPar" becomes
            // "StockPar". From here on the stripped name drives the existence check, the formatted
            // SQL and the seeding switch, while the definition row found above is still the one
            // stored under the original name.
            if (tableName.StartsWith("old"))
            {
                tableName = tableName.Replace("old", "");
            }

            // The name checked here has to match the name the formatted SQL creates. A null or
            // empty prefix checks the bare table name. When the table exists, the else branch at
            // the end reports success without creating it or touching its rows.
            if (!sql.TableExists(string.IsNullOrEmpty(prefixName) ? tableName : prefixName + "_" + tableName))
            {
                // SqlString is a format template: {0} receives prefixName and {1} receives the
                // stripped table name, and a null prefix formats as an empty string. Any braces
                // meant literally in a template must be doubled, or string.Format throws a
                // FormatException.
                var createString = string.Format((string)tableDef["SqlString"], prefixName, tableName);
                // Only the Pervasive provider takes the data-file path below. Every other provider
                // runs the formatted statement directly in the outer else branch.
                if (userVars.providerType == DBProviderType.Pervasive)
                {
                    // The Era column picks the session's TRUENULLCREATE setting, compared without
                    // regard to case: "New" turns it ON and any other text turns it OFF. The
                    // setting is issued before the CREATE because it only affects tables created
                    // after it.
                    if (string.Equals((string)tableDef["Era"], "New", StringComparison.OrdinalIgnoreCase))
                    {
                        sql.Execute("SET TRUENULLCREATE=ON");
                    }
                    else
                    {
                        sql.Execute("SET TRUENULLCREATE=OFF");
                    }

                    // Extracts the data file named in the first USING '...' clause. For a
                    // statement containing USING 'Data\Pumps.mkd', startIndex moves just past the
                    // opening quote, endIndex lands on the closing quote, and filePath becomes
                    // Data\Pumps.mkd. With no USING clause, or no closing quote, filePath stays
                    // empty; startIndex and endIndex are reused further down to rewrite the
                    // statement.
                    var filePath = "";
                    var startIndex = createString.IndexOf("USING '", StringComparison.OrdinalIgnoreCase);
                    int endIndex = -1;
                    if (startIndex >= 0)
                    {
                        startIndex += "USING '".Length;
                        endIndex = createString.IndexOf('\'', startIndex);
                        if (endIndex >= 0)
                        {
                            filePath = createString.Substring(startIndex, endIndex - startIndex);
                        }
                    }

                    // When the file path has a folder part, that folder is created under
                    // sql.DbPath first. For example, Data\Pumps.mkd creates DbPath\Data if it is
                    // missing. Only the text before the last backslash is used, and
                    // DirectoryInfo.Create builds any nested folders in one call. A bare file name
                    // needs no folder.
                    if (!string.IsNullOrEmpty(filePath) && filePath.Contains('\\'))
                    {
                        var folder = new DirectoryInfo(Path.Combine(sql.DbPath,
                            filePath.Substring(0, filePath.LastIndexOf('\\'))));
                        if (!folder.Exists)
                        {
                            folder.Create();
                        }
                    }

                    if (File.Exists(Path.Combine(sql.DbPath, filePath)))
                    {
                        // Get rid of existing ~tmp table.
                        if (sql.TableExists("~tmp"))
                        {
                            // Table could be intended for V4.5 or V5.0
                            var loc = sql.ReadString("SELECT Xf$Loc FROM X$File WHERE Xf$Name = '~tmp'");
                            // The location recorded for ~tmp in X$File decides how the leftover
                            // ~tmp table is dropped. When that file is present under DbPath, a
                            // plain DROP is used; otherwise IN DICTIONARY removes only the
                            // dictionary entry. ~tmp has to be gone here because it is created
                            // again further down.
                            if (File.Exists(Path.Combine(sql.DbPath, loc)))
                            {
                                sql.Execute("DROP TABLE \"~tmp\"");
                            }
                            else
                            {
                                sql.Execute("DROP TABLE \"~tmp\" IN DICTIONARY");
                            }
                        }
                        else
                        {
                            File.Delete(Path.Combine(sql.DbPath, filePath + "~"));
                        }

                        // rename existing table
                        createString = createString.Substring(0, startIndex) + filePath + '~' + createString.Substring(endIndex);
                        // The statement has just been rewritten so that its USING clause names the
                        // "~" file: 'Data\Pumps.mkd' becomes 'Data\Pumps.mkd~', and startIndex and
                        // endIndex keep the rest of the text unchanged. Running it creates the
                        // table definition together with a new, empty "~" data file.
                        success = sql.ExecuteMultiple(createString);

                        // The same physical name as in the existence check, needed for the ALTER
                        // below.
                        var name = string.IsNullOrEmpty(prefixName) ? tableName : prefixName + "_" + tableName;

                        // These three statements run in this order, and each runs only while every
                        // earlier step succeeded. ALTER points the new table's dictionary entry at
                        // the existing data file. CREATE ... IN DICTIONARY attaches the now unused
                        // "~" file to a one-column ~tmp definition. DROP TABLE "~tmp" then
                        // discards that temporary definition. The net result is a table defined by
                        // the new SQL that reads the data already on disk.
                        success = success && sql.Execute("ALTER TABLE \"" + name + "\" IN DICTIONARY USING '" + filePath + "'");
                        success = success && sql.Execute("CREATE TABLE \"~tmp\" IN DICTIONARY USING '" + filePath + "~' (\"reserved1\" BINARY(1))");
                        success = success && sql.Execute("DROP TABLE \"~tmp\"");
                    }
                    else
                    {
                        // No existing data file: the definition is created exactly as written,
                        // with its USING clause unchanged.
                        success = sql.ExecuteMultiple(createString);
                    }
                }
                else
                {
                    // Non-Pervasive providers run the formatted statement with no file handling
                    // and no TRUENULLCREATE setting.
                    success = sql.ExecuteMultiple(createString);
                }

                // Seeding runs only after a successful create and only when AddDefaultRecords is
                // true. The switch compares the stripped tableName exactly and with case, so a
                // name that matches no case gets no rows. Each case also checks that the table is
                // empty first, so rows that are already present are never duplicated.
                if (success && AddDefaultRecords)
                {
                    switch (tableName)
                    {
                        #region Process Calculations section
                        // Rows come from the ProcessCalc XML resource. If ReadXml throws, the
                        // catch swallows the error, the DataTable stays without rows, the loop
                        // does nothing, and success stays true.
                        case "ProcessCalc":
                            if (sql.ReadInt("SELECT COUNT(*) FROM ProcessCalc") == 0)
                            {
                                var dtb = new DataTable("ProcessCalc");
                                try
                                {
                                    dtb.ReadXml(new StringReader(Resources.ProcessCalc));
                                }
                                catch
                                {
                                    // Just create with no records
                                }
                                // Every value is bound as VarChar, including Sort and Decimal, so
                                // the database converts them to the column types. Every column
                                // read through dr must exist in the resource's rows; otherwise the
                                // DataRow indexer throws ArgumentException, which leaves the
                                // method because only ReadXml sits inside the try.
                                var insertString = "INSERT INTO ProcessCalc (ProcessType, SectionType, Summary, Sort, ValidName, CreateName, Description, Units, Decimal, FormulaName) VALUES (@processType, @sectionType, @summary, @sort, @validName, @createName, @description, @units, @decimal, @formulaName)";
                                foreach (DataRow dr in dtb.Rows)
                                {
                                    var parms = new SqlParams(new[] {
                                        new ZendeLiaSqlParam("@processType", dr["ProcessType"], SqlDbType.VarChar, false),
                                        new ZendeLiaSqlParam("@sectionType", dr["SectionType"], SqlDbType.VarChar, false),
                                        new ZendeLiaSqlParam("@summary", dr["Summary"], SqlDbType.VarChar, false),
                                        new ZendeLiaSqlParam("@sort", dr["Sort"], SqlDbType.VarChar, false),
                                        new ZendeLiaSqlParam("@validName", dr["ValidName"], SqlDbType.VarChar, false),
                                        new ZendeLiaSqlParam("@createName", dr["CreateName"], SqlDbType.VarChar, false),
                                        new ZendeLiaSqlParam("@description", dr["Description"], SqlDbType.VarChar, false),
                                        new ZendeLiaSqlParam("@units", dr["Units"], SqlDbType.VarChar, false),
                                        new ZendeLiaSqlParam("@decimal", dr["Decimal"], SqlDbType.VarChar, false),
                                        new ZendeLiaSqlParam("@formulaName", dr["FormulaName"], SqlDbType.VarChar, false) });
                                    // After one insert fails, && skips every later insert while
                                    // the loop keeps iterating over the remaining rows without
                                    // running anything.
                                    success = success && sql.Execute(insertString, parms);
                                }
                            }
                            break;
                        #endregion

                        #region StandardLoc section
                        // Follows the ProcessCalc pattern with two VarChar columns, LocName and
                        // Description, taken from the StandardLoc resource.
                        case "StandardLoc":
                            if (sql.ReadInt("SELECT COUNT(*) FROM StandardLoc") == 0)
                            {
                                DataTable dtb = new DataTable("StandardLoc");
                                try
                                {
                                    dtb.ReadXml(new StringReader(Resources.StandardLoc));
                                }
                                catch
                                {
                                    // Just create with no records
                                }
                                // The resource's Description column feeds the @locDesc parameter;
                                // the parameter names only have to agree with the ones in this
                                // statement.
                                var insertString = "INSERT INTO StandardLoc (LocName, Description) VALUES (@locName, @locDesc)";
                                foreach (DataRow dr in dtb.Rows)
                                {
                                    var parms = new SqlParams(new[] {
                                        new ZendeLiaSqlParam("@locName", dr["LocName"], SqlDbType.VarChar, false),
                                        new ZendeLiaSqlParam("@locDesc", dr["Description"], SqlDbType.VarChar, false) });
                                    success = success && sql.Execute(insertString, parms);
                                }
                            }
                            break;
                        #endregion

                        #region ProcessCalcM section
                        // Mirrors the ProcessCalc case column for column, reading the ProcessCalcM
                        // resource and inserting into ProcessCalcM.
                        case "ProcessCalcM":
                            if (sql.ReadInt("SELECT COUNT(*) FROM ProcessCalcM") == 0)
                            {
                                DataTable dtb = new DataTable("ProcessCalcM");
                                try
                                {
                                    dtb.ReadXml(new StringReader(Resources.ProcessCalcM));
                                }
                                catch
                                {
                                    // Just create with no records
                                }
                                var insertString = "INSERT INTO ProcessCalcM (ProcessType, SectionType, Summary, Sort, ValidName, CreateName, Description, Units, Decimal, FormulaName) VALUES (@processType, @sectionType, @summary, @sort, @validName, @createName, @description, @units, @decimal, @formulaName)";
                                foreach (DataRow dr in dtb.Rows)
                                {
                                    var parms = new SqlParams(new[] {
                                        new ZendeLiaSqlParam("@processType", dr["ProcessType"], SqlDbType.VarChar, false),
                                        new ZendeLiaSqlParam("@sectionType", dr["SectionType"], SqlDbType.VarChar, false),
                                        new ZendeLiaSqlParam("@summary", dr["Summary"], SqlDbType.VarChar, false),
                                        new ZendeLiaSqlParam("@sort", dr["Sort"], SqlDbType.VarChar, false),
                                        new ZendeLiaSqlParam("@validName", dr["ValidName"], SqlDbType.VarChar, false),
                                        new ZendeLiaSqlParam("@createName", dr["CreateName"], SqlDbType.VarChar, false),
                                        new ZendeLiaSqlParam("@description", dr["Description"], SqlDbType.VarChar, false),
                                        new ZendeLiaSqlParam("@units", dr["Units"], SqlDbType.VarChar, false),
                                        new ZendeLiaSqlParam("@decimal", dr["Decimal"], SqlDbType.VarChar, false),
                                        new ZendeLiaSqlParam("@formulaName", dr["FormulaName"], SqlDbType.VarChar, false) });
                                    success = success && sql.Execute(insertString, parms);
                                }
                            }
                            break;
                        #endregion

                        #region StockFormula section
                        // Inserts fixed formula rows from literal SQL rather than a resource, 25
                        // inserts in all. The %% sequences are stored exactly as written, because
                        // these strings are never passed through string.Format.
                        case "StockFormula":
                            if (sql.ReadInt("SELECT COUNT(*) FROM \"StockFormula\"") == 0)
                            {
                                bool status;
                                // This if/else has the same effect as the && chains used
                                // elsewhere: the first insert runs only when the create succeeded.
                                if (success)
                                {
                                    status = sql.Execute("INSERT INTO StockFormula (FormulaName, FormulaParsed) VALUES ('~Minimum', 'm_min(lp(~,%%Loading%%~),%%MonthAdd%%,0,0,sum(%%Fecal%%,%%CalcType%%))')");
                                }
                                else
                                {
                                    status = false;
                                }
                                // From here, each insert runs only if every earlier one succeeded.
                                // The first failure leaves success false and skips the rest of the
                                // list.
                                success = status && sql.Execute("INSERT INTO StockFormula (FormulaName, FormulaParsed) VALUES ('~Min Weekly Avg (Continuous)', 'm_min(lp(~,%%Loading%%~),%%MonthAdd%%,1,0,sum(%%Fecal%%,%%CalcType%%))')");
                                success = success && sql.Execute("INSERT INTO StockFormula (FormulaName, FormulaParsed) VALUES ('~Min Weekly Avg (Sat Rule)', 'm_min(lp(~,%%Loading%%~),%%MonthAdd%%,1,1,sum(%%Fecal%%,%%CalcType%%))')");
                                success = success && sql.Execute("INSERT INTO StockFormula (FormulaName, FormulaParsed) VALUES ('~Min Weekly Avg (Wed Rule)', 'm_min(lp(~,%%Loading%%~),%%MonthAdd%%,1,2,sum(%%Fecal%%,%%CalcType%%))')");
                                success = success && sql.Execute("INSERT INTO StockFormula (FormulaName, FormulaParsed) VALUES ('~Min Weekly Avg (1st of Month)', 'm_min(lp(~,%%Loading%%~),%%MonthAdd%%,1,5,sum(%%Fecal%%,%%CalcType%%))')");
                                success = success && sql.Execute("INSERT INTO StockFormula (FormulaName, FormulaParsed) VALUES ('~Min Weekly Avg (Full Weeks)', 'm_min(lp(~,%%Loading%%~),%%MonthAdd%%,1,6,sum(%%Fecal%%,%%CalcType%%))')");
                                success = success && sql.Execute("INSERT INTO StockFormula (FormulaName, FormulaParsed) VALUES ('~Minimum (Hourly Values)', 'm_min(lp(~,%%Loading%%~),%%MonthAdd%%,2,0,sum(%%Fecal%%,%%CalcType%%))')");
                                success = success && sql.Execute("INSERT INTO StockFormula (FormulaName, FormulaParsed) VALUES ('~Average', 'm_avg(lp(~,%%Loading%%~),%%MonthAdd%%,0,0,sum(%%Fecal%%,%%CalcType%%))')");
                                success = success && sql.Execute("INSERT INTO StockFormula (FormulaName, FormulaParsed) VALUES ('~Avg Weekly Avg (Continuous)', 'm_avg(lp(~,%%Loading%%~),%%MonthAdd%%,1,0,sum(%%Fecal%%,%%CalcType%%))')");
                                success = success && sql.Execute("INSERT INTO StockFormula (FormulaName, FormulaParsed) VALUES ('~Avg Weekly Avg (Sat Rule)', 'm_avg(lp(~,%%Loading%%~),%%MonthAdd%%,1,1,sum(%%Fecal%%,%%CalcType%%))')");
                                success = success && sql.Execute("INSERT INTO StockFormula (FormulaName, FormulaParsed) VALUES ('~Avg Weekly Avg (Wed Rule)', 'm_avg(lp(~,%%Loading%%~),%%MonthAdd%%,1,2,sum(%%Fecal%%,%%CalcType%%))')");
                                success = success && sql.Execute("INSERT INTO StockFormula (FormulaName, FormulaParsed) VALUES ('~Avg Weekly Avg (1st of Month)', 'm_avg(lp(~,%%Loading%%~),%%MonthAdd%%,1,5,sum(%%Fecal%%,%%CalcType%%))')");
                                success = success && sql.Execute("INSERT INTO StockFormula (FormulaName, FormulaParsed) VALUES ('~Avg Weekly Avg (Full Weeks)', 'm_avg(lp(~,%%Loading%%~),%%MonthAdd%%,1,6,sum(%%Fecal%%,%%CalcType%%))')");
                                success = success && sql.Execute("INSERT INTO StockFormula (FormulaName, FormulaParsed) VALUES ('~Average (Hourly Values)', 'm_avg(lp(~,%%Loading%%~),%%MonthAdd%%,2,0,sum(%%Fecal%%,%%CalcType%%))')");
                                success = success && sql.Execute("INSERT INTO StockFormula (FormulaName, FormulaParsed) VALUES ('~Maximum', 'm_max(lp(~,%%Loading%%~),%%MonthAdd%%,0,0,sum(%%Fecal%%,%%CalcType%%))')");
                                success = success && sql.Execute("INSERT INTO StockFormula (FormulaName, FormulaParsed) VALUES ('~Max Weekly Avg (Continuous)', 'm_max(lp(~,%%Loading%%~),%%MonthAdd%%,1,0,sum(%%Fecal%%,%%CalcType%%))')");
                                success = success && sql.Execute("INSERT INTO StockFormula (FormulaName, FormulaParsed) VALUES ('~Max Weekly Avg (Sat Rule)', 'm_max(lp(~,%%Loading%%~),%%MonthAdd%%,1,1,sum(%%Fecal%%,%%CalcType%%))')");
                                success = success && sql.Execute("INSERT INTO StockFormula (FormulaName, FormulaParsed) VALUES ('~Max Weekly Avg (Wed Rule)', 'm_max(lp(~,%%Loading%%~),%%MonthAdd%%,1,2,sum(%%Fecal%%,%%CalcType%%))')");
                                success = success && sql.Execute("INSERT INTO StockFormula (FormulaName, FormulaParsed) VALUES ('~Max Weekly Avg (1st of Month)', 'm_max(lp(~,%%Loading%%~),%%MonthAdd%%,1,5,sum(%%Fecal%%,%%CalcType%%))')");
                                success = success && sql.Execute("INSERT INTO StockFormula (FormulaName, FormulaParsed) VALUES ('~Max Weekly Avg (Full Weeks)', 'm_max(lp(~,%%Loading%%~),%%MonthAdd%%,1,6,sum(%%Fecal%%,%%CalcType%%))')");
                                success = success && sql.Execute("INSERT INTO StockFormula (FormulaName, FormulaParsed) VALUES ('~Maximum (Hourly Values)', 'm_max(lp(~,%%Loading%%~),%%MonthAdd%%,2,0,sum(%%Fecal%%,%%CalcType%%))')");
                                success = success && sql.Execute("INSERT INTO StockFormula (FormulaName, FormulaParsed) VALUES ('~Sum', 'm_sum(lp(~,%%Loading%%~),%%MonthAdd%%)')");
                                success = success && sql.Execute("INSERT INTO StockFormula (FormulaName, FormulaParsed) VALUES ('~Average (Lower Limit)', 'm_avg(lp(~,%%Loading%%~),%%MonthAdd%%,0,0,sum(%%Fecal%%,%%CalcType%%))')");
                                success = success && sql.Execute("INSERT INTO StockFormula (FormulaName, FormulaParsed) VALUES ('~Average (Hourly Lower Limit)', 'm_avg(lp(~,%%Loading%%~),%%MonthAdd%%,2,0,sum(%%Fecal%%,%%CalcType%%))')");
                                success = success && sql.Execute("INSERT INTO StockFormula (FormulaName, FormulaParsed) VALUES ('~Avg % Removal (Lower Limit)', 'm_rem(lp(~,%%Loading%%~),%%MonthAdd%%,0)')");
                            }
                            break;
                        #endregion

                        #region StockPar section
                        // Same resource-driven pattern. ParDecimal and ParType are bound as Int
                        // and the other five columns as VarChar, so the resource values for those
                        // two columns must convert to integers.
                        case "StockPar":
                            if (sql.ReadInt("SELECT COUNT(*) FROM StockPar") == 0)
                            {
                                DataTable dtb = new DataTable("StockPar");
                                try
                                {
                                    dtb.ReadXml(new StringReader(Resources.StockPar));
                                }
                                catch
                                {
                                    // Just create with no records
                                }
                                // The column list and the seven parameters must stay in step; each
                                // @name is matched to the SqlParams entry of the same name.
                                var insertString = "INSERT INTO StockPar (ParName, Description, Units, ParDecimal, ParType, FullDescription, Abbreviation) VALUES (@parName, @description, @units, @parDecimal, @parType, @fullDescription, @abbreviation)";
                                foreach (DataRow dr in dtb.Rows)
                                {
                                    var parms = new SqlParams(new[] {
                                        new ZendeLiaSqlParam("@parName", dr["ParName"], SqlDbType.VarChar, false),
                                        new ZendeLiaSqlParam("@description", dr["Description"], SqlDbType.VarChar, false),
                                        new ZendeLiaSqlParam("@units", dr["Units"], SqlDbType.VarChar, false),
                                        new ZendeLiaSqlParam("@parDecimal", dr["ParDecimal"], SqlDbType.Int, false),
                                        new ZendeLiaSqlParam("@parType", dr["ParType"], SqlDbType.Int, false),
                                        new ZendeLiaSqlParam("@fullDescription", dr["FullDescription"], SqlDbType.VarChar, false),
                                        new ZendeLiaSqlParam("@abbreviation", dr["Abbreviation"], SqlDbType.VarChar, false) });
                                    success = success && sql.Execute(insertString, parms);
                                }
                            }
                            break;
                        #endregion

                        #region NAICS section
                        // NAICS rows come from the NAICS resource and have two VarChar columns,
                        // NAICSName and Description.
                        case "NAICS":
                            if (sql.ReadInt("SELECT COUNT(*) FROM NAICS") == 0)
                            {
                                DataTable dtb = new DataTable("NAICS");
                                try
                                {
                                    dtb.ReadXml(new StringReader(Resources.NAICS));
                                }
                                catch
                                {
                                    // Just create with no records
                                }
                                var insertString = "INSERT INTO NAICS (NAICSName, Description) VALUES (@NAICSName, @description)";
                                foreach (DataRow dr in dtb.Rows)
                                {
                                    var parms = new SqlParams(new[] {
                                        new ZendeLiaSqlParam("@NAICSName", dr["NAICSName"], SqlDbType.VarChar, false),
                                        new ZendeLiaSqlParam("@description", dr["Description"], SqlDbType.VarChar, false) });
                                    success = success && sql.Execute(insertString, parms);
                                }
                            }
                            break;
                        #endregion

                        #region Alpha section
                        // names and desc are parallel arrays of 23 entries, and the loop index
                        // becomes Sort. The first row is (0, 'AA', 'Below Detectable Limit') and
                        // the last is (22, 'HBC', 'High Background Count'). desc must be at least
                        // as long as names, or desc[i] throws IndexOutOfRangeException.
                        case "Alpha":
                            if (sql.ReadInt("SELECT COUNT(*) FROM Alpha") == 0)
                            {
                                var names = new[] { "AA", "AB", "AC", "AD", "AE", "AF", "AH", "AJ", "AK", "AL", "AN", "TNTC", "T", "F", "Y", "N", "R", "S", "C", "PC", "O", "CG", "HBC" };
                                var desc = new[] { "Below Detectable Limit", "Analytical Data Lost", "Plant Not Discharging", "Automatic Analyzer Out of Service", "Analytical Data Not Valid", "Sample Site Inaccessible Due to Flooding or Freezing", "Sample Not Taken, Explanation Included", "Above Range of Automatic Analyzer", "Biological Sample Too Numerous to Count", "No Discharge During Monitoring Period", "Sample Not Taken, Plant Not Normally Staffed", "Too Numerous To Count", "True", "False", "Yes", "No", "Rain", "Snow", "Clear", "Partly Cloudy", "Overcast", "Confluent Growth", "High Background Count" };

                                for (int i = 0; i < names.Count(); i++)
                                {
                                    // Values are placed directly inside quoted literals in the
                                    // statement text, so any new entry in either array must not
                                    // contain a single quote.
                                    success = success && sql.Execute("INSERT INTO Alpha(Sort, AlphaName, Description) VALUES ("
                                                                     + i + ", '" + names[i] + "', '" + desc[i] + "')");
                                }
                            }
                            break;
                        #endregion

                        #region Audit section
                        // Adds one 'Create Audit' row stamped with the current local time.
                        case "Audit":
                            if (sql.ReadInt("SELECT COUNT(*) FROM \"Audit\"") == 0)
                            {
                                // Order by is framework specific, so just add 1 record
                                DateTime now = DateTime.Now;
                                // The invariant culture and the fixed yyyy/MM/dd HH:mm:ss pattern
                                // keep the stamp's separators and digits the same whatever culture
                                // the machine uses.
                                var curTime = now.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);

                                // Equivalent to success && ...: the insert runs only after a
                                // successful create.
                                if (success)
                                {
                                    success = sql.Execute("INSERT INTO Audit (DateTime, Action, Description) VALUES ('" +
                                                          curTime + "', 'Create Audit', 'Initial Open')");
                                }
                                else
                                {
                                    success = false;
                                }
                            }
                            break;
                        #endregion

                        #region Formula section
                        // Formula is counted and seeded under its prefixed name
                        // "<prefix>_Formula", built from prefixName each time.
                        case "Formula":
                            if (sql.ReadInt("SELECT COUNT(*) FROM \"" + prefixName + "_Formula\"") == 0)
                            {
                                // AppSplit(false) decides whether one Sort 2 heading row is added:
                                // WasteWater and PreTreatment each get their own row, and any
                                // other facility type gets none.
                                switch (ZendeLiaLicense.AppSplit(false))
                                {
                                    case dataFacility.FacilityType.WasteWater:
                                        success = success && sql.Execute("INSERT INTO \"" + prefixName + "_Formula\"" +
                                                                         "(Sort, FormulaName) VALUES (2, '~ BioSolids ~')");
                                        break;
                                    case dataFacility.FacilityType.PreTreatment:
                                        success = success && sql.Execute("INSERT INTO \"" + prefixName + "_Formula\"" +
                                                                         "(Sort, FormulaName) VALUES (2, '~ PreTreatment ~')");
                                        break;
                                }
                                // The Sort 4 row is attempted for every facility type, after the
                                // optional Sort 2 row.
                                success = success && sql.Execute("INSERT INTO \"" + prefixName + "_Formula\"" +
                                                                 "(Sort, FormulaName) VALUES (4, '~ Internal Formulas ~')");
                            }
                            break;
                        #endregion

                        #region Options section
                        // Seeds the Options name/value pairs. The LicenseNum row is added only
                        // when a license number can be derived from the database's license name;
                        // the thirteen rows after it are always attempted in the order shown.
                        case "Options":
                            if (sql.ReadInt("SELECT COUNT(*) FROM \"Options\"") == 0)
                            {
                                var licenseNum = dataDbName.DbLicenseNameToLicenseNum(sql.dbLicenseNameFromDbName);
                                if (!string.IsNullOrEmpty(licenseNum))
                                {
                                    // The derived license number passes through SqlSafe before it
                                    // is placed inside the quoted literal; every other value in
                                    // this case is fixed text.
                                    success = success && sql.Execute("INSERT INTO \"Options\"(OptionName,Value) VALUES ('LicenseNum','" + licenseNum.SqlSafe() + "')");
                                }
                                success = success && sql.Execute("INSERT INTO \"Options\"(OptionName,Value) VALUES ('GMeanType','0')");
                                success = success && sql.Execute("INSERT INTO \"Options\"(OptionName,Value) VALUES ('StDevType','0')");
                                success = success && sql.Execute("INSERT INTO \"Options\"(OptionName,Value) VALUES ('RoundingRule','0')");
                                success = success && sql.Execute("INSERT INTO \"Options\"(OptionName,Value) VALUES ('DatabaseTimeout','60')");
                                success = success && sql.Execute("INSERT INTO \"Options\"(OptionName,Value) VALUES ('Constants','8.34,8.34,.45359,.45359,3.7853,3.7853,2.47105,2.47105,pi,3.141592653589793,e,2.718281828459045')");
                                success = success && sql.Execute("INSERT INTO \"Options\"(OptionName,Value) VALUES ('FlowParNames','Flow MGD,1,Flow KM3/Day,0.264179,Flow Cuft/Min,0.010772,Flow Gpm,0.00144,Flow M3/Day,0.000264179,Flow Cuft/Day,7.48052E-06,Flow Gpd,1E-06,Flow L/Day,2.64179E-07')");
                                success = success && sql.Execute("INSERT INTO \"Options\"(OptionName,Value) VALUES ('FecalParNames','Fecal Coliform,E Coli,Coliform')");
                                success = success && sql.Execute("INSERT INTO \"Options\"(OptionName,Value) VALUES ('ConUnits','mg/l,1,ug/l,0.001,ng/l,1E-06,mgl,1,ugl,0.001,ngl,1E-06')");
                                success = success && sql.Execute("INSERT INTO \"Options\"(OptionName,Value) VALUES ('BioUnits','mg/kg,1')");
                                success = success && sql.Execute("INSERT INTO \"Options\"(OptionName,Value) VALUES ('Par72013','Spec Gravity')");
                                success = success && sql.Execute("INSERT INTO \"Options\"(OptionName,Value) VALUES ('Par00530','Solids TSS')");
                                success = success && sql.Execute("INSERT INTO \"Options\"(OptionName,Value) VALUES ('Par70318','Solids %')");
                                success = success && sql.Execute("INSERT INTO \"Options\"(OptionName,Value) VALUES ('Par70322','Solids Vol %')");
                            }
                            break;
                        #endregion

                        #region Parameter section
                        // Unlike most cases, the count query builds the table name from tableName,
                        // which is "Parameter" at this point.
                        case "Parameter":
                            if (sql.ReadInt("SELECT COUNT(*) FROM " + tableName) == 0)
                            {
                                // The Metric option, read through Sql.GetOptionInt32, picks the
                                // resource. A value of exactly 1 loads Parameter_m, and any other
                                // value loads Parameter_e. Both feed the same insert below, and
                                // the DataTable is named after the resource that was chosen.
                                var useMetric = Sql.GetOptionInt32(userVars.providerType, sql.ServerName, sql.DatabaseName, "Metric") == 1;
                                var dtb = new DataTable("Parameter" + (useMetric ? "_m" : "_e"));
                                try
                                {
                                    if (useMetric)
                                    {
                                        dtb.ReadXml(new StringReader(Resources.Parameter_m));
                                    }
                                    else
                                    {
                                        dtb.ReadXml(new StringReader(Resources.Parameter_e));
                                    }
                                }
                                catch
                                {
                                    // Just create with no records
                                }
                                // Sort and ParDecimal are bound as SmallInt and the three text
                                // columns as VarChar, so those two resource columns must hold
                                // values that fit a small integer.
                                var insertString = "INSERT INTO Parameter (Sort, ParName, Description, Units, ParDecimal) VALUES (@sort, @parName, @description, @units, @parDecimal)";
                                foreach (DataRow dr in dtb.Rows)
                                {
                                    var parms = new SqlParams(new[] {
                                        new ZendeLiaSqlParam("@sort", dr["Sort"], SqlDbType.SmallInt, false),
                                        new ZendeLiaSqlParam("@parName", dr["ParName"], SqlDbType.VarChar, false),
                                        new ZendeLiaSqlParam("@description", dr["Description"], SqlDbType.VarChar, false),
                                        new ZendeLiaSqlParam("@units", dr["Units"], SqlDbType.VarChar, false),
                                        new ZendeLiaSqlParam("@parDecimal", dr["ParDecimal"], SqlDbType.SmallInt, false) });

                                    success = success && sql.Execute(insertString, parms);
                                }
                            }
                            break;
                        #endregion

                        #region SecurityGroup section
                        // Adds three groups with fixed GroupID values 1, 2 and 3.
                        case "SecurityGroup":
                            if (sql.ReadInt("SELECT COUNT(*) FROM \"SecurityGroup\"") == 0)
                            {
                                // On SQL Server, explicit GroupID values need IDENTITY_INSERT
                                // switched on for SecurityGroup before the inserts and off after
                                // them. Other providers skip both statements.
                                if (userVars.providerType == DBProviderType.SqlServer)
                                {
                                    success = success && sql.Execute("SET IDENTITY_INSERT [SecurityGroup] ON;");
                                }
                                // The values after the group description follow the permission
                                // columns in order, so the two lists must stay the same length and
                                // in the same order.
                                var insertString = "INSERT INTO SecurityGroup (GroupID, GroupName, GroupDescription, LocationParameter, ProcessSetup, ProcessHistory, Formula, Chemical, DataViews, ReportUI, ReportSetup, Charts, SamplingEvents, Operator10Notes, OpcDde, Dataport, LockedData, Calculate, Import, Bio_OwnerList, Bio_Applications, Pre_LimitsSurcharges, Pre_IndustryList, Pre_EventJournal, LPSetupDataDefault, Septic_Hauling)" +
                                                  "VALUES (1, 'Full', 'R/W/D access for all sections', 7,7,7,7,7,7,7,7,7,7,7,7,7,7,7,7,7,7,7,7,7,7,7)";

                                success = success && sql.Execute(insertString);

                                // In the 'Restricted' row, Operator10Notes, LockedData, Calculate
                                // and Import get 0, and every other permission column gets 1.
                                insertString = "INSERT INTO SecurityGroup (GroupID, GroupName, GroupDescription, LocationParameter, ProcessSetup, ProcessHistory, Formula, Chemical, DataViews, ReportUI, ReportSetup, Charts, SamplingEvents, Operator10Notes, OpcDde, Dataport, LockedData, Calculate, Import, Bio_OwnerList, Bio_Applications, Pre_LimitsSurcharges, Pre_IndustryList, Pre_EventJournal, LPSetupDataDefault, Septic_Hauling)" +
                                               "VALUES (2, 'Restricted', 'R access for all sections', 1,1,1,1,1,1,1,1,1,1,0,1,1,0,0,0,1,1,1,1,1,1,1)";

                                success = success && sql.Execute(insertString);

                                // 'Denied' supplies only its ID, name and description, so every
                                // permission column takes whatever default the table definition
                                // gives it.
                                success = success && sql.Execute("INSERT INTO SecurityGroup (GroupID, GroupName, GroupDescription) VALUES (3, 'Denied', 'No access for all sections')");
                                if (userVars.providerType == DBProviderType.SqlServer)
                                {
                                    // Switching IDENTITY_INSERT off is the last step, after all
                                    // three groups are inserted.
                                    success = success && sql.Execute("SET IDENTITY_INSERT [SecurityGroup] OFF;");
                                }
                            }
                            break;
                        #endregion

                        #region InternalFormula section
                        // InternalFormula rows come from their resource. Sort is bound as SmallInt
                        // and the four text columns as VarChar.
                        case "InternalFormula":
                            if (sql.ReadInt("SELECT COUNT(*) FROM InternalFormula") == 0)
                            {
                                DataTable dtb = new DataTable("InternalFormula");
                                try
                                {
                                    dtb.ReadXml(new StringReader(Resources.InternalFormula));
                                }
                                catch
                                {
                                    // Just create with no records
                                }
                                // The parameter list below must match these five placeholders by
                                // name.
                                var insertString = "INSERT INTO InternalFormula (Sort, FormulaName, FormulaText, Parsed, Remark) VALUES (@sort, @formulaName, @formulaText, @parsed, @remark)";
                                foreach (DataRow dr in dtb.Rows)
                                {
                                    var parms = new SqlParams(new[] {
                                        new ZendeLiaSqlParam("@sort", dr["Sort"], SqlDbType.SmallInt, false),
                                        new ZendeLiaSqlParam("@formulaName", dr["FormulaName"], SqlDbType.VarChar, false),
                                        new ZendeLiaSqlParam("@formulaText", dr["FormulaText"], SqlDbType.VarChar, false),
                                        new ZendeLiaSqlParam("@parsed", dr["Parsed"], SqlDbType.VarChar, false),
                                        new ZendeLiaSqlParam("@remark", dr["Remark"], SqlDbType.VarChar, false) });
                                    success = success && sql.Execute(insertString, parms);
                                }
                            }
                            break;
                        #endregion

                        #region User section

                        // Creates one default user whose name is the licensed user name.
                        case "User":
                            if (sql.ReadInt("SELECT COUNT(*) FROM \"User\"") == 0)
                            {
                                // Order by is framework specific, so just add 1 record
                                var insertString = "INSERT INTO \"User\" VALUES (@userName, 'Default User', 7, 7, 7, 'Admin', '', '', 1, '', 7, 7)";
                                // The insert has no column list, so its twelve values must match
                                // the User table's column count and order exactly. Only the user
                                // name is passed as a parameter; the other values are literals.
                                success = success && sql.Execute(insertString, new SqlParams("@userName", ZendeLiaLicense.UserName, SqlDbType.VarChar));
                            }
                            break;
                        #endregion

                        #region ContainerSizes section
                        // Adds five fixed sizes, with the width and height exactly as written in
                        // each statement.
                        case "ContainerSizes":
                            if (sql.ReadInt("SELECT COUNT(*) FROM \"ContainerSizes\"") == 0)
                            {
                                success = success && sql.Execute("INSERT INTO ContainerSizes (ContSizeName, Width, Height) VALUES ('Small', 300, 300)");
                                success = success && sql.Execute("INSERT INTO ContainerSizes (ContSizeName, Width, Height) VALUES ('Medium', 500, 500)");
                                success = success && sql.Execute("INSERT INTO ContainerSizes (ContSizeName, Width, Height) VALUES ('Large', 700, 700)");
                                success = success && sql.Execute("INSERT INTO ContainerSizes (ContSizeName, Width, Height) VALUES ('Tall Rect', 500, 700)");
                                success = success && sql.Execute("INSERT INTO ContainerSizes (ContSizeName, Width, Height) VALUES ('Wide Rect', 700, 500)");
                            }
                            break;
                        #endregion

                        #region LP Options section
                        // The case label is "Option", while the rows go into "<prefix>_Option",
                        // the prefixed physical name.
                        case "Option":
                            if (sql.ReadInt("SELECT COUNT(*) FROM \"" + prefixName + "_Option\"") == 0)
                            {
                                // LTType is computed as 63 + (63 << 8) = 63 + 16128 = 16191, which
                                // puts 63 in both the low byte and the byte above it.
                                success = success && sql.Execute("INSERT INTO \"" + prefixName + "_Option\"(Sort, LTType) VALUES (1, " + ((63) + (63 << 8)) + ")");
                            }
                            break;
                            #endregion
                    }
                }
            }
            else
            {
                // An existing table is reported as success and is neither recreated nor reseeded,
                // whatever AddDefaultRecords says.
                success = true;
            }

            // false here means either that no definition was found or that creating or seeding a
            // new table failed at some statement.
            return success;
        }

        #endregion
    }
}
