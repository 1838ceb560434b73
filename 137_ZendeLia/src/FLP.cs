/*
 * Holds a facility, location and parameter name triple for one library point and, once loaded,
 * that point's descriptions, units, limits, hourly and formula settings. The names come from a
 * constructor (a colon-separated string, a copy, or three parts) or from the properties. Init then
 * opens a Sql connection, resolves the facility's directory name and fills the other fields from
 * the LP table joined to that facility's location table, plus the parsed formula text when a
 * formula is named. Exists checks the same names against the database, and ToString rebuilds the
 * colon-separated form. The unit and parameter-name helpers only consult userVars lookups.
 */
using System;
using System.Data;
using System.Linq;

namespace ZendeLia
{
    public sealed class FLP
    {
        #region Private members

        /// <summary>
        /// Facility, location and parameter names identify the point; Init and the LP branch of
        /// Exists run only when all three are non-empty.
        /// </summary>
        string _facName = String.Empty;
        string _locName = String.Empty;

        /// <summary>
        /// Set by Init from the query row and empty until then; because Init reads them with "as
        /// string", a DBNull column leaves these null rather than empty.
        /// </summary>
        string _locDesc = String.Empty;
        string _parName = String.Empty;
        string _parDesc = String.Empty;
        string _units = String.Empty;
        int _decimal = 0;
        /// <summary>
        /// Stays Location until Init reads the stored LocType.
        /// </summary>
        dataLocation.LocType _locType = dataLocation.LocType.Location;

        bool _hasFormula = false;
        string _formulaName = String.Empty;
        string _parsedFormula = String.Empty;

        /// <summary>
        /// The limits span the whole double range until Init reads the stored values.
        /// </summary>
        double _lowerLimit = double.MinValue;
        double _upperLimit = double.MaxValue;

        bool _isHourly = false;
        /// <summary>
        /// Keeps the enum's default unless Init loads a row whose Hourly flag is set.
        /// </summary>
        dataLP.HourlyType _hourlyType;

        bool _protected = false;

        /// <summary>
        /// Neither Init, the copy constructor nor Clone sets this; only the property does.
        /// </summary>
        dataLP.ApplicationEntry _applicationEntry;
        /// <summary>
        /// Defaults to AddDeleteLP; Init never changes it, and Clone copies it but the copy
        /// constructor does not.
        /// </summary>
        LPSecurityType _lpSecurity = LPSecurityType.AddDeleteLP;

        #endregion

        #region Public properties

        public string FacName
        {
            get { return _facName; }
            set { _facName = value; }
        }

        public string LocName
        {
            get { return _locName; }
            set { _locName = value; }
        }

        public string LocDesc
        {
            get { return _locDesc; }
            set { _locDesc = value; }
        }

        public string ParName
        {
            get { return _parName; }
            set { _parName = value; }
        }

        public string ParDesc
        {
            get { return _parDesc; }
            set { _parDesc = value; }
        }

        public int Decimal
        {
            get { return _decimal; }
            set { _decimal = value; }
        }

        public string Units
        {
            get { return _units; }
            set { _units = value; }
        }

        public dataLocation.LocType LocType
        {
            get { return _locType; }
            set { _locType = value; }
        }

        public double LowerLimit
        {
            get { return _lowerLimit; }
            set { _lowerLimit = value; }
        }

        public double UpperLimit
        {
            get { return _upperLimit; }
            set { _upperLimit = value; }
        }

        public bool HasFormula
        {
            get { return _hasFormula; }
            set { _hasFormula = value; }
        }

        public string FormulaName
        {
            get { return _formulaName; }
            set { _formulaName = value; }
        }

        public string ParsedFormula
        {
            get { return _parsedFormula; }
            set { _parsedFormula = value; }
        }

        /// <summary>
        /// Hourly Value Support
        /// </summary>
        public bool IsHourly
        {
            get { return _isHourly; }
            set { _isHourly = value; }
        }

        public dataLP.HourlyType HourlyType
        {
            get { return _hourlyType; }
            set { _hourlyType = value; }
        }

        /// <summary>
        /// Controls whether the LP should be protected in the data layer
        /// An LP that is protected may only be changed if a certain NLU is in place
        /// An LP that is protected may not be deleted while that NLU is in place
        /// Also, results the AddLP form to check manual sample entry to ensure a grab sample is attempted
        /// </summary>
        public bool Protected
        {
            get { return _protected; }
            set { _protected = value; }
        }

        /// <summary>
        /// Used to load specific settings on a per-LP basis
        /// Used for dataLP.Add function, and the AddLP form
        /// </summary>
        public dataLP.ApplicationEntry ApplicationEntry
        {
            get { return _applicationEntry; }
            set { _applicationEntry = value; }
        }

        /// <summary>
        /// Specify the security level for the library point
        /// </summary>
        public LPSecurityType LPSecurity
        {
            get { return _lpSecurity; }
            set { _lpSecurity = value; }
        }
        #endregion

        #region Constructors

        public FLP()
        {
        }

        /// <summary>
        /// Parses "facility:location:parameter"; for example "F1:L1:P1" gives facility F1, location
        /// L1 and parameter P1. A null or empty string, or one with no colon, leaves all three
        /// names empty, and parts past the third are ignored.
        /// </summary>
        public FLP(string FLPString)
        {
            if (!string.IsNullOrEmpty(FLPString))
            {
                if (FLPString.Contains(':'))
                {
                    var p = FLPString.Split(':');

                    if (p.Length > 0)
                    {
                        // A first part starting with "data_" in any letter case is not taken as a
                        // facility, so "data_x:L1:P1" keeps only L1 and P1.
                        if (!p[0].StartsWith("data_", StringComparison.OrdinalIgnoreCase))
                        {
                            _facName = p[0];
                        }
                    }

                    if (p.Length > 1)
                    {
                        _locName = p[1];
                    }

                    if (p.Length > 2)
                    {
                        _parName = p[2];
                    }
                }
            }
        }

        /// <summary>
        /// Copies only the three names, leaving descriptions, limits, formula and security at their
        /// defaults; use Clone to copy the loaded state. A null argument throws
        /// NullReferenceException.
        /// </summary>
        public FLP(FLP flp)
        {
            _facName = flp.FacName;
            _locName = flp.LocName;
            _parName = flp.ParName;
        }

        public FLP(string Facility, string Location, string Parameter)
        {
            _facName = Facility;
            _locName = Location;
            _parName = Parameter;
        }
        #endregion

        /// <summary>
        /// Does nothing unless all three names are set and the connection opens; after that every
        /// later step runs on the same open connection.
        /// </summary>
        public void Init()
        {
            if (!String.IsNullOrEmpty(_facName) && !String.IsNullOrEmpty(_locName) && !String.IsNullOrEmpty(_parName))
            {
                using (Sql sql = new Sql())
                {
                    if (sql != null && sql.ConnectionOpen)
                    {
                        // Facility Direcory Name
                        string dirName = dataFacility.FacilityDir(_facName, sql);

                        // Query Text
                        string queryText = "SELECT locTable.Description AS LocDesc, LP.Description AS ParDesc, Units, ParDecimal, locTable.LocType, Hourly, HourlyType, Formula, FormulaName, LowerLimit, UpperLimit, Protected FROM LP INNER JOIN {0}_Location AS locTable ON locTable.LocName = @locName WHERE LP.FacDir = @facDir AND LP.LocName = @locName AND LP.ParName = @parName";
                        // The facility directory is formatted into the table name ({0}_Location),
                        // so it becomes part of the SQL text, while the names themselves go in as
                        // parameters.
                        queryText = String.Format(queryText, dirName);
                        // Query Params
                        SqlParams queryParams = new SqlParams(new[] {
                            new ZendeLiaSqlParam("@locName", _locName, SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@facDir", dirName, SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@parName", _parName, SqlDbType.VarChar, false)});

                        DataTable table = sql.ReadDataTable(queryText, queryParams);

                        // Only an exact single match loads; zero rows or several rows leave every
                        // field as it was.
                        if (table.Rows.Count == 1)
                        {
                            // Each column is unboxed to a fixed type, so the stored types must
                            // match: ParDecimal int, LocType and HourlyType short, Hourly, Formula
                            // and Protected bool, and the limits double. A DBNull or a different
                            // type throws InvalidCastException, which is shown here. Fields
                            // assigned before the failing column keep their new values.
                            try
                            {
                                DataRow row = table.Rows[0];
                                _locDesc = row["LocDesc"] as string;
                                _parDesc = row["ParDesc"] as string;
                                _units = row["Units"] as string;
                                _decimal = (int)row["ParDecimal"];
                                _locType = (dataLocation.LocType)(short)row["LocType"];

                                _isHourly = (bool)row["Hourly"];
                                if (_isHourly)
                                {
                                    // Read only for hourly points, so a non-hourly row leaves the
                                    // previous HourlyType in place.
                                    _hourlyType = (dataLP.HourlyType)(short)row["HourlyType"];
                                }

                                _hasFormula = (bool)row["Formula"];
                                if (_hasFormula)
                                {
                                    _formulaName = row["FormulaName"] as string;
                                    if (!string.IsNullOrEmpty(_formulaName))
                                    {
                                        // The second query reads the parsed text from the
                                        // facility's own {0}_Formula table over the same
                                        // connection.
                                        queryText = String.Format("SELECT Parsed FROM {0}_Formula WHERE FormulaName = @name", dirName);
                                        string parsedFormula = sql.ReadString(queryText, new SqlParams("@name", _formulaName, SqlDbType.VarChar));
                                        // An empty or missing result keeps the earlier
                                        // ParsedFormula rather than clearing it.
                                        if (!string.IsNullOrEmpty(parsedFormula))
                                        {
                                            _parsedFormula = parsedFormula;
                                        }
                                    }
                                }

                                _lowerLimit = (double)row["LowerLimit"];
                                _upperLimit = (double)row["UpperLimit"];

                                _protected = (bool)row["Protected"];
                            }
                            catch (System.InvalidCastException ice)
                            {
                                ErrorHandler.Show("Failed to cast data value in FLP:Init()", ice);
                            }                            
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies every field except ApplicationEntry, which is left at its default in the copy.
        /// </summary>
        public FLP Clone()
        {
            return new FLP
            {
                FacName = _facName,
                LocName = _locName,
                LocDesc = _locDesc,
                ParName = _parName,
                ParDesc = _parDesc,
                LocType = _locType,
                IsHourly = _isHourly,
                HourlyType = _hourlyType,
                Decimal = _decimal,
                Units = _units,
                HasFormula =  _hasFormula,
                FormulaName = _formulaName,
                ParsedFormula = _parsedFormula,
                LowerLimit = _lowerLimit,
                UpperLimit = _upperLimit,
                Protected = _protected,
                LPSecurity = _lpSecurity
            };
        }

        /// <summary>
        /// With all three names, looks for the row in LP; with only facility and location, looks
        /// for the location in that facility's location table. Any other mix of names, or a
        /// connection that fails to open, returns false.
        /// </summary>
        public bool Exists()
        {
            using (Sql sql = new Sql())
            {
                if (sql != null && sql.ConnectionOpen)
                {
                    if (!String.IsNullOrEmpty(_facName) && !String.IsNullOrEmpty(_locName) && !String.IsNullOrEmpty(_parName))
                    {
                        string facDir = dataFacility.FacilityDir(_facName, sql);

                        string queryText = "SELECT 1 FROM LP WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName";
                        SqlParams queryParams = new SqlParams(new[]{
                            new ZendeLiaSqlParam("@facDir", facDir, SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@locName", _locName, SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@parName", _parName, SqlDbType.VarChar, false)});

                        // SELECT 1 yields a value only when a matching row exists, so a non-null
                        // result means found.
                        return sql.ReadObject(queryText, queryParams) != null;
                    }
                    else if (!String.IsNullOrEmpty(_facName) && !String.IsNullOrEmpty(_locName))
                    {
                        string facDir = dataFacility.FacilityDir(_facName, sql);

                        // An empty directory name skips the lookup and falls through to false.
                        if (!String.IsNullOrEmpty(facDir))
                        {
                            string queryText = "SELECT 1 FROM {0}_Location WHERE LocName = @locName";
                            return sql.ReadObject(String.Format(queryText, facDir), new SqlParams("@locName", _locName, SqlDbType.VarChar)) != null;
                        }
                    }
                }       
            }
            return false;            
        }

        /// <summary>
        /// Picks the BioUnits table when ForBioSolids is true and ConcUnits otherwise, then looks
        /// up the factor by this point's Units text. A unit that is not in the table returns 1, so
        /// the value passes through unscaled.
        /// </summary>
        public double GetUnitConversion(bool ForBioSolids)
        {
            if (ForBioSolids)
            {
                if (!userVars.BioUnits.ContainsKey(_units))
                {
                    return 1;
                }
                return userVars.BioUnits[_units];
            }
            else
            {
                if (!userVars.ConcUnits.ContainsKey(_units))
                {
                    return 1;
                }
                return userVars.ConcUnits[_units];
            }
        }

        /// <summary>
        /// Determines if the FLP is a waste flow parameter. Used for flow balance calculations
        /// </summary>
        /// <returns></returns>
        public bool IsFlow()
        {
            // A key lookup on the parameter name; whether the match ignores case depends on that
            // dictionary's comparer.
            return userVars.FlowParNames.ContainsKey(_parName);
        }

        /// <summary>
        /// Determines if the FLP is a fecal result parameter. Used for Process Calculations
        /// </summary>
        /// <returns></returns>
        public bool IsFecal()
        {
            return userVars.FecalParNames.Contains(_parName);
        }

        /// <summary>
        /// Joins the non-empty names with colons and leaves out empty ones without extra
        /// separators. For example, an empty facility with L1 and P1 gives "L1:P1", which the
        /// string constructor would read back with L1 as the facility.
        /// </summary>
        public override string ToString()
        {
            string flp = string.Empty;

            if (!string.IsNullOrEmpty(_facName))
            {
                flp += _facName;
            }

            if (!string.IsNullOrEmpty(_locName))
            {
                if (!string.IsNullOrEmpty(flp))
                {
                    flp += ":";
                }
                flp += _locName;
            }

            if (!string.IsNullOrEmpty(_parName))
            {
                if (!string.IsNullOrEmpty(flp))
                {
                    flp += ":";
                }
                flp += _parName;
            }

            return flp;
        }
    }
}
