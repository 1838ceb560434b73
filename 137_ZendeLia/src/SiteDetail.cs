/*
 * Loads one BioSite record for a location into a DataRow, exposes its columns as string
 * properties, and writes the row back as an UPDATE or an INSERT. The constructor takes the
 * facility directory from the caller's FacName and then calls readDatabase, which fetches the row
 * whose BioSiteName matches LocName, or starts a blank row when there isn't exactly one match.
 * Every property setter writes straight into that shared row, so writeDatabase sends whatever the
 * caller has set. The two date properties keep a display string apart from the eight-digit form
 * stored in the row.
 */
using System;
using System.Data;
using System.Text;

namespace ZendeLia
{
    public class SiteDetail
    {
        /// <summary>
        /// Facility directory used as the table-name prefix in writeDatabase; set once in the
        /// constructor.
        /// </summary>
        private readonly string facDir = "";
        /// <summary>
        /// Shared by every property and by writeDatabase; it is assigned only inside readDatabase,
        /// and only when the connection opens.
        /// </summary>
        private DataRow _Row;
        /// <summary>
        /// Display forms of the two dates, returned by the getters in place of the stored column
        /// text.
        /// </summary>
        private string displayApprovalDate = "";
        private string displayStartDate = "";

        public SiteDetail(DataRow row)
        {
            // Resolved before readDatabase runs, so the incoming row must carry FacName;
            // readDatabase also needs LocName from it.
            facDir = dataFacility.FacilityDir(row["FacName"] as string);
            readDatabase(row);
        }

        public string SiteAddress
        {
            // The "as string" cast gives null when the column holds DBNull or a non-string value,
            // which every getter here shares.
            get => _Row["Address"] as string;
            set => _Row["Address"] = value;
        }

        public string County
        {
            get => _Row["County"] as string;
            set => _Row["County"] = value;
        }

        public string Texture
        {
            get => _Row["Texture"] as string;
            set => _Row["Texture"] = value;
        }

        public string Slope
        {
            get => _Row["Slope"] as string;
            set => _Row["Slope"] = value;
        }

        public string Restrictions
        {
            get => _Row["Restrictions"] as string;
            set => _Row["Restrictions"] = value;
        }

        public string Remarks
        {
            get => _Row["Remarks"] as string;
            set => _Row["Remarks"] = value;
        }

        public string ApprovalNumber
        {
            get => _Row["ApprovalNumber"] as string;
            set => _Row["ApprovalNumber"] = value;
        }

        public string ApprovalDate
        {
            get => displayApprovalDate;
            // The display text is stored before parsing, so text that DateTime.Parse rejects
            // throws but still leaves the new display value in place.
            set
            {
                displayApprovalDate = value;
                // Null or empty stores an empty string; otherwise the parsed date is stored as
                // eight digits, year then month then day.
                _Row["ApprovalDate"] = string.IsNullOrEmpty(value) ? "" : DateTime.Parse(value).ToString("yyyyMMdd");
            }
        }

        public string SetAsideDuration
        {
            get => _Row["SetAsideDuration"] as string;
            set => _Row["SetAsideDuration"] = value;
        }

        public string SetAsideDate
        {
            get => displayStartDate;
            set
            {
                displayStartDate = value;
                // Same conversion as ApprovalDate, but backed by displayStartDate and the
                // SetAsideDate column.
                _Row["SetAsideDate"] = string.IsNullOrEmpty(value) ? "" : DateTime.Parse(value).ToString("yyyyMMdd");
            }
        }

        public string Latitude
        {
            get => _Row["Latitude"] as string;
            set => _Row["Latitude"] = value;
        }

        public string Longitude
        {
            get => _Row["Longitude"] as string;
            set => _Row["Longitude"] = value;
        }

        public string Distance
        {
            get => _Row["Distance"] as string;
            set => _Row["Distance"] = value;
        }

        public string MapNumber
        {
            get => _Row["MapNumber"] as string;
            set => _Row["MapNumber"] = value;
        }

        public void readDatabase(DataRow locRow)
        {
            using (var cn = new Sql())
            {
                if (cn != null && cn.ConnectionOpen)
                {
                    // FacilitySql fills the {0} table prefix from the facility name, while the
                    // location name goes in as a parameter rather than as text.
                    var s = dataFacility.FacilitySql("SELECT t1.BioSiteName, t1.Address, t1.County, t1.Latitude, t1.Longitude, t1.Distance, t1.MapNumber, " +
                                                     "t1.ApprovalNumber, t1.ApprovalDate, t1.SetAsideDuration, t1.SetAsideDate, " +
                                                     "t1.Texture, t1.Slope, t1.Restrictions, t1.Remarks FROM {0}BioSite AS t1 " +
                                                     "WHERE BioSiteName = @locName", locRow["FacName"] as string, cn);
                    var p = new SqlParams("@locName", locRow["LocName"], SqlDbType.VarChar);
                    var dt = cn.ReadDataTable(s, p);
                    // Only a single match is loaded; zero or several matches fall through to a
                    // fresh row.
                    if (dt.Rows.Count == 1)
                    {
                        _Row = dt.Rows[0];
                        // Stored text goes back to display form through the ToDateTime and
                        // ToStringHourly extensions; null or empty yields an empty display string.
                        displayApprovalDate = string.IsNullOrEmpty(_Row["ApprovalDate"] as string) ? "" : ((string)_Row["ApprovalDate"]).ToDateTime().ToStringHourly();
                        displayStartDate = string.IsNullOrEmpty(_Row["SetAsideDate"] as string) ? "" : ((string)_Row["SetAsideDate"]).ToDateTime().ToStringHourly();
                    }
                    else
                    {
                        // NewRow keeps the table's schema but is detached, so every column except
                        // BioSiteName starts as its default and the getters return null until it
                        // is set.
                        _Row = dt.NewRow();
                        _Row["BioSiteName"] = locRow["LocName"];
                    }
                }
            }
        }

        public void writeDatabase()
        {
            using (var cn = new Sql())
            {
                if (cn != null && cn.ConnectionOpen)
                {
                    string q;
                    // Existence is checked by BioSiteName alone, and ReadObject returning anything
                    // non-null selects the UPDATE path.
                    var s = string.Format("SELECT 1 FROM {0}_BioSite WHERE BioSiteName = @bioSiteName", facDir);
                    var p = new SqlParams("@bioSiteName", _Row["BioSiteName"], SqlDbType.VarChar);
                    var obj = cn.ReadObject(s, p);
                    if (obj != null)
                    {
                        var sb = new StringBuilder(string.Format("UPDATE {0}_BioSite SET ", facDir));
                        foreach (DataColumn dc in _Row.Table.Columns)
                        {
                            // Every column is written as quoted text through SqlSafe; a DBNull
                            // column becomes '' because its ToString is empty.
                            sb.Append(dc.ColumnName + " = '" + _Row[dc].ToString().SqlSafe() + "', ");
                        }
                        // Only the last comma goes, leaving its space: "A = 'x', B = 'y', "
                        // becomes "A = 'x', B = 'y' " before the WHERE clause.
                        sb.Remove(sb.ToString().LastIndexOf(','), 1);
                        sb.Append(" WHERE BioSiteName = '" + _Row["BioSiteName"].ToString().SqlSafe() + "'");
                        q = sb.ToString();
                    }
                    else
                    {
                        var columns = "(";
                        var values = "(";
                        var sb = new StringBuilder(string.Format("INSERT INTO {0}_BioSite ", facDir));
                        foreach (DataColumn dc in _Row.Table.Columns)
                        {
                            columns += dc.ColumnName + ", ";
                            values += "'" + _Row[dc].ToString().SqlSafe() + "', ";
                        }
                        // Remove(index) drops the last comma and everything after it, so "(A, B, "
                        // becomes "(A, B) VALUES ".
                        columns = columns.Remove(columns.LastIndexOf(',')) + ") VALUES ";
                        values = values.Remove(values.LastIndexOf(',')) + ")";
                        sb.Append(columns + values);
                        q = sb.ToString();
                    }
                    // Exactly one statement, either UPDATE or INSERT, runs per call.
                    cn.Execute(q);
                }
            }
        }
    }
}
