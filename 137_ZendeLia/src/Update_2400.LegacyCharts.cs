using System.Data;

namespace ZendeLia
{
    public sealed partial class Update_2400
    {
        /// <summary>
        /// Step "Charts conversion". The pre-24.00 charts live in each facility's "{facDir}_Graph"
        /// table; the layout of those rows is not known here, so they are not turned into Charts
        /// rows. Each facility that still has such charts is logged, no chart is renamed (so
        /// LegacyReports keeps the tGraph names as they are) and the update goes on.
        /// </summary>
        private bool LegacyCharts()
        {
            foreach (DataRow dr in _sql.ReadDataTable("SELECT Directory FROM Facility").Rows)
            {
                string facDir = dr["Directory"] as string;
                if (!string.IsNullOrEmpty(facDir) && _sql.TableExists(facDir + "_Graph", true))
                    _logFile.WriteWarning(string.Format("Legacy charts in table '{0}_Graph' were not converted to the Charts table.", facDir));
            }
            return true;
        }
    }
}
