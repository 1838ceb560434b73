/*
 * Reads and writes one field of a sampling record, found by facility directory, location, an
 * integer date and, optionally, a parameter name, converting between stored values and display
 * text. Reads look in DataNotes, in SamplingLoc, or in SamplingPar joined to its SamplingLoc
 * parent with LP as a fallback. Time and date fields are then formatted for display. Writes first
 * find or create the SamplingLoc row, and for a parameter also the SamplingPar row under it, then
 * update the single column by its ID. The fields given special formatting on read are the same
 * ones given typed values on write, so both sides must change together.
 */
using System.Data;
using System;
using System.Linq;
using ZendeLia.OP10_Net;
using System.Data.SqlTypes;

namespace ZendeLia.OP10_Net
{
    public class OldSampling
    {

        /// <summary>
        /// Returns the field as display text, or an empty string when the connection is not open,
        /// the field name is refused, or no row holds a value. An empty strParName reads
        /// location-level fields, and a non-empty one reads parameter-level fields. strFieldName
        /// must not be null, since Equals is called on it first.
        /// </summary>
        public static string GetSamplingValueString(string strDirectory, string strLocName, int DateTime, string strParName, string strFieldName)
        {
            string temp = "";
            object o = null;
            using (Sql sql = new Sql(false))
            {
                // Nothing is read unless the connection opened; o then stays null and the empty
                // string is returned.
                if (sql != null && sql.ConnectionOpen)
                {
                    // Note text lives in DataNotes, not in the sampling tables. The integer date
                    // is turned into a DateTime and compared as a YYYYMMDDHHMM string against
                    // DataDateTime, while the sampling tables compare it as a plain int.
                    if (strFieldName.Equals("tDataNote"))
                    {
                        string SQL = "SELECT NoteText FROM DataNotes WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName AND DataDateTime = @dataDate";
                        SqlParams _params = new SqlParams(new ZendeLiaSqlParam("@facDir",strDirectory,System.Data.SqlDbType.VarChar),
                                                          new ZendeLiaSqlParam("@locName", strLocName,System.Data.SqlDbType.VarChar),
                                                          new ZendeLiaSqlParam("@parName", strParName,System.Data.SqlDbType.VarChar),
                                                          new ZendeLiaSqlParam("@dataDate", DateTimeEx.ToYYYYMMDDHHMM(Int32Ex.ToDateTime(DateTime)),System.Data.SqlDbType.VarChar));
                        o = sql.ReadObject(SQL, _params);
                    }
                    else if (!strFieldName.All(ch => char.IsLetterOrDigit(ch) || ch == '_'))
                    {
                        // not a plain column name
                        o = null;
                    }
                    else if (string.IsNullOrEmpty(strParName))
                    {
                        // The column name cannot be a SQL parameter, so it is spliced into the
                        // text. The character check above lets through only letters, digits and
                        // underscores, which limits it to a single identifier.
                        string SQL = "SELECT " + strFieldName + " FROM SamplingLoc WHERE FacDir = @facDir AND LocName = @locName AND LocDate = @locDate";
                        SqlParams _params = new SqlParams(new ZendeLiaSqlParam("@facDir", strDirectory, System.Data.SqlDbType.VarChar),
                                                          new ZendeLiaSqlParam("@locName", strLocName, System.Data.SqlDbType.VarChar),
                                                          new ZendeLiaSqlParam("@locDate", DateTime, System.Data.SqlDbType.Int));
                        o = sql.ReadObject(SQL, _params);
                    }
                    else
                    {
                        // Parameter fields come from SamplingPar, reached through its IDRef to the
                        // SamplingLoc row with that directory, location and date.
                        string SQL = "SELECT t1." + strFieldName + " FROM SamplingPar AS t1 INNER JOIN SamplingLoc AS t2 ON t2.ID = t1.IDRef WHERE t2.FacDir = @facDir AND t2.LocName = @locName AND t2.LocDate = @locDate AND t1.ParName = @parName";
                        SqlParams _params = new SqlParams(new ZendeLiaSqlParam("@facDir", strDirectory, System.Data.SqlDbType.VarChar),
                                                          new ZendeLiaSqlParam("@locName", strLocName, System.Data.SqlDbType.VarChar),
                                                          new ZendeLiaSqlParam("@locDate", DateTime, System.Data.SqlDbType.Int),
                                                          new ZendeLiaSqlParam("@parName", strParName, System.Data.SqlDbType.VarChar));
                        o = sql.ReadObject(SQL, _params);
                        // When the sampling query returns nothing, the same column is read from
                        // the LP row for that location and parameter, and that value is returned
                        // instead.
                        if (o == null)
                        {
                            SQL = "SELECT " + strFieldName + " FROM LP WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName";
                            _params = new SqlParams(new ZendeLiaSqlParam("@facDir", strDirectory, System.Data.SqlDbType.VarChar),
                                                    new ZendeLiaSqlParam("@locName", strLocName, System.Data.SqlDbType.VarChar),
                                                    new ZendeLiaSqlParam("@parName", strParName, System.Data.SqlDbType.VarChar));
                            o = sql.ReadObject(SQL, _params);
                        }
                    }
                }
            }
            if (o != null)
            {
                // Time-of-day fields are stored as ints and shown through a TimeSpan. Duration
                // uses the same conversion but passes false as the last argument, and date fields
                // are shown hourly. Each of these cases requires o to be a boxed int, or the cast
                // throws; every other field just uses ToString.
                switch (strFieldName)
                {
                    case "SampTime":
                    case "AnalStartTime":
                    case "AnalCompTime":
                        temp = TimeSpanEx.ToString(Int32Ex.ToTimeSpan((int)o), null, true);
                        break;
                    case "Duration":
                        temp = TimeSpanEx.ToString(Int32Ex.ToTimeSpan((int)o), null, false);
                        break;
                    case "AnalStartDate":
                    case "AnalCompDate":
                    case "QCDate":
                        temp = DateTimeEx.ToStringHourly(Int32Ex.ToDateTime((int)o));
                        break;
                    default:
                        temp = o.ToString();
                        break;
                }
            }
            return temp;
        }

        /// <summary>
        /// Writes strValue into one column, creating any missing SamplingLoc and SamplingPar rows
        /// first. The call returns without writing when the connection is not open, the column is
        /// not in the table schema, or no int ID can be obtained.
        /// </summary>
        public static void SetSamplingValueString(string strDirectory, string strLocName, int DateTime, string strParName, string strFieldName, string strValue)
        {
            using (Sql sql = new Sql(false))
            {
                if (sql != null && sql.ConnectionOpen)
                {

                    if (string.IsNullOrEmpty(strParName))
                    {
                        // SamplingLoc
                        dataSamplingLoc dt_loc = new dataSamplingLoc((string)null);
                        // The schema from GetSchemaPatched acts as the list of allowed columns. A
                        // name not in it ends the call, and the matching DataColumn is later used
                        // to render the value.
                        DataTable dt = dt_loc.GetSchemaPatched();
                        if (dt.Columns.Contains(strFieldName))
                        {
                            string SQL = "SELECT ID FROM SamplingLoc WHERE FacDir = @facDir AND LocName = @locName AND LocDate = @locDate";
                            SqlParams _params = new SqlParams(new ZendeLiaSqlParam("@facDir",strDirectory,System.Data.SqlDbType.VarChar),
                                                              new ZendeLiaSqlParam("@locName", strLocName, System.Data.SqlDbType.VarChar),
                                                              new ZendeLiaSqlParam("@locDate", DateTime,System.Data.SqlDbType.Int));
                            object o = sql.ReadObject(SQL,_params);
                            if (o == null)
                            {
                                // No location row exists yet, so one is inserted with only its key
                                // columns, reusing the same parameters. Its new ID is then read
                                // back through GlobalVars.IdentitySQL on the same Sql object.
                                SQL = "INSERT INTO SamplingLoc (FacDir, LocName, LocDate) VALUES (@facDir, @locName, @locDate)";
                                if (sql.Execute(SQL, _params))
                                {
                                    o = sql.ReadObject(GlobalVars.IdentitySQL);
                                }
                            }
                            // Continues only when o is a boxed int; any other result, including a
                            // failed insert, ends the call without an update.
                            if (o is int)
                            {
                                int IDRef = (int)o;
                                object objNewValue = null;
                                // SampTime and Duration are wrapped in typed values, so
                                // ToSqlString receives those objects rather than text; every other
                                // field is passed as the raw string.
                                switch (strFieldName)
                                {
                                    case "SampTime":
                                        objNewValue = new TypedTimeOfDay(strValue);
                                        break;
                                    case "Duration":
                                        objNewValue = new TypedDuration(strValue);
                                        break;
                                    default:
                                        objNewValue = (string)strValue;
                                        break;
                                }
                                // ToSqlString turns the schema column and the new value into SQL
                                // literal text, which is concatenated into the UPDATE together
                                // with the integer ID.
                                string newSqlValue = new System.Data.DataColumnChangeEventArgs(null, dt.Columns[strFieldName], objNewValue).ToSqlString();
                                // ReadObject is what runs the UPDATE here, and its return value is
                                // not used.
                                sql.ReadObject("UPDATE SamplingLoc SET " + strFieldName + " = " + newSqlValue + " WHERE ID = " + IDRef);
                                return;
                            }
                        }
                    }
                    else
                    {
                        // SamplingPar
                        dataSamplingPar dt_par = new dataSamplingPar((ZendeLiaGrid)null);
                        // Same schema check as the location branch, against the SamplingPar
                        // columns.
                        DataTable dt = dt_par.GetSchemaPatched();
                        if (dt.Columns.Contains(strFieldName))
                        {
                            // The parent SamplingLoc row is found or created exactly as in the
                            // location branch before the parameter row is handled.
                            string SQL = "SELECT ID FROM SamplingLoc WHERE FacDir = @facDir AND LocName = @locName AND LocDate = @locDate";
                            SqlParams _params = new SqlParams(new ZendeLiaSqlParam("@facDir",strDirectory, System.Data.SqlDbType.VarChar),
                                                              new ZendeLiaSqlParam("@locName", strLocName, System.Data.SqlDbType.VarChar),
                                                              new ZendeLiaSqlParam("@locDate", DateTime, System.Data.SqlDbType.Int));
                            object o = sql.ReadObject(SQL, _params);
                            if (o == null)
                            {
                                SQL = "INSERT INTO SamplingLoc (FacDir, LocName, LocDate) VALUES (@facDir, @locName, @locDate)";
                                if (sql.Execute(SQL, _params))
                                {
                                    o = sql.ReadObject(GlobalVars.IdentitySQL);
                                }
                            }
                            if (o is int)
                            {
                                int IDRef = (int)o;
                                // Next the SamplingPar row under that parent with this parameter
                                // name is looked up; both its lookup and its creation need the int
                                // ID from above.
                                SQL = "SELECT ID FROM SamplingPar WHERE IDRef = @idRef AND ParName = @parName";
                                _params = new SqlParams(new ZendeLiaSqlParam("@idRef", IDRef,System.Data.SqlDbType.Int),
                                                              new ZendeLiaSqlParam("@parName", strParName,System.Data.SqlDbType.VarChar));
                                o = sql.ReadObject(SQL, _params);
                                if (o == null)
                                {
                                    // The insert reuses the @parName and @idRef values from the
                                    // lookup, so the new row carries only those two columns until
                                    // the update below.
                                    SQL = "INSERT INTO SamplingPar (ParName, IDRef) VALUES (@parName, @idRef)";
                                    if (sql.Execute(SQL,_params))
                                    {
                                        o = sql.ReadObject(GlobalVars.IdentitySQL);
                                    }
                                }
                                if (o is int)
                                {
                                    int ID = (int)o;
                                    object objNewValue = null;
                                    // A parameter's date and time fields get typed values,
                                    // matching the fields the read side formats; all others are
                                    // written as text.
                                    switch (strFieldName)
                                    {
                                        case "AnalStartDate":
                                        case "AnalCompDate":
                                        case "QCDate":
                                            objNewValue = new TypedDate(strValue);
                                            break;
                                        case "AnalStartTime":
                                        case "AnalCompTime":
                                            objNewValue = new TypedTimeOfDay(strValue);
                                            break;
                                        default:
                                            objNewValue = (string)strValue;
                                            break;
                                    }
                                    string newSqlValue = new System.Data.DataColumnChangeEventArgs(null, dt.Columns[strFieldName], objNewValue).ToSqlString();
                                    // ReadObject runs the UPDATE by the SamplingPar ID, and
                                    // nothing else happens afterwards.
                                    sql.ReadObject("UPDATE SamplingPar SET " + strFieldName + " = " + newSqlValue + " WHERE ID = " + ID);
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
