/*
 * Converts one stored report definition. It reads the rows for PageName from the table named in
 * OldSourceTable and wraps them in an RptSrcRecColl. It then hands them to the report object that
 * baseReport.GetReportInstance builds for Editor, which saves itself only if ConvertReport returns
 * true. ThreadFunc takes all its input from the four properties, so they must be set before it
 * runs.
 */
using System.Data;
using System.Diagnostics;
using System.Text.RegularExpressions;

namespace ZendeLia
{
    public class ReportConverter
    {
        public string PageName { get; set; }
        public string Editor { get; set; }
        public string OldSourceTable { get; set; }
        public string FacName { get; set; }

        public void ThreadFunc()
        {
            var time = new Stopwatch();
            time.Start();

            baseReport TempReport = baseReport.GetReportInstance(Editor);

            if (TempReport != null)
            {
                using (var tSql = new Sql())
                {
                    // If the connection is not open or the table name fails the check, nothing is
                    // read or saved and no error is written.
                    if ((tSql?.ConnectionOpen ?? false) && IsSafeTableName(OldSourceTable))
                    {
                        var Collection = new RptSrcRecColl();
                        // A table name cannot be a SQL parameter, so it is formatted into the text
                        // once IsSafeTableName passes; the page name goes through @pageName.
                        string SqlString = string.Format("SELECT Name, Type, Format, Value FROM {0} WHERE ReportSource = @pageName", OldSourceTable);

                        foreach (DataRow ReportSourceRow in tSql.ReadDataTable(SqlString, new SqlParams("@pageName", PageName, SqlDbType.VarChar)).Rows)
                        {
                            // A DBNull column becomes an empty string through ToString.
                            var Rec = new RptSrcRec(ReportSourceRow["Name"].ToString(), ReportSourceRow["Type"].ToString(), 
                                ReportSourceRow["Format"].ToString(), ReportSourceRow["Value"].ToString());
                            Collection.Add(Rec);
                        }

                        TempReport.ReportName = PageName;
                        TempReport.AssignedFacility = FacName;
                        TempReport.Init(int.MinValue);

                        if (TempReport.ConvertReport(FacName, Collection))
                        {
                            TempReport.SaveReportSource();
                        }
                    }
                }
            }
            else
            {
                ErrorHandler.WriteError(string.Format("ThreadFunc did not convert report '{0}' because the attempt to instance editor '{1}' failed.", PageName, Editor));
            }

            time.Stop();
        }

        private static bool IsSafeTableName(string TableName)
        {
            // Admits only word characters, dots and square brackets: dbo.[OldSrc] passes, while
            // null, empty, or a name holding a space, quote or semicolon fails.
            return !string.IsNullOrEmpty(TableName) && Regex.IsMatch(TableName, @"^[\w\.\[\]]+$");
        }
    }
}
