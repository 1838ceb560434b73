/*
 * Supplies the report-view list for a grid. It names the ReportViews table and its ViewID key,
 * builds a DataTable of views joined to their facility names in TabOrder order, and lays out the
 * bound grid as read-only. FetchRawData and GetSchema both go through GetList, which reads either
 * the rows or just the schema.
 */
using System.Data;
using System.Windows.Forms;

namespace ZendeLia
{
    public class dataReportView : dataBaseClass
    {
        public const string Name = "ReportView";

        public string _BaseName;

        public override string BaseName
        {
            get
            {
                return _BaseName;
            }
        }

        private bool _allowFacChange = true;
        public override bool AllowFacChange
        {
            get
            {
                return _allowFacChange;
            }
            set
            {
                _allowFacChange = value;
            }
        }

        public override string TableName
        {
            get
            {
                return "ReportViews";
            }
        }
        public override string[] TableKey
        {
            get
            {
                return new string[] { "ViewID" };
            }
        }

        public dataReportView(string strFacName)
        {
            FacName = strFacName;

            // Facility switching is allowed only when no facility was given. For example, an empty
            // name leaves it on, while a named facility turns it off. The AllowFacChange setter
            // can still change it later.
            _allowFacChange = string.IsNullOrEmpty(FacName);
        }

        public override DataTable FetchRawData(object Argument)
        {
            return GetList(false);
        }

        public override System.Data.DataTable GetSchema() { return GetList(true); }
        public DataTable GetList(bool SchemaOnly)
        {
            DataTable dt = null;
            string Stmt;
            // The inner join drops views whose FacDir matches no Facility.Directory. When the
            // connection is not open, dt stays null and null is returned.
            Stmt = "SELECT ViewID, FacName, ViewName FROM ReportViews" +
                " INNER JOIN Facility ON ReportViews.FacDir = Facility.Directory ORDER BY TabOrder";
            using (Sql CommandObj = new Sql())
            {
                if (CommandObj != null && CommandObj.ConnectionOpen)
                {
                    dt = CommandObj.ReadDataTable(Stmt, SchemaOnly);
                    // Setting ViewID as the primary key lets rows be found and merged by ID.
                    dt.PrimaryKey = new DataColumn[] { dt.Columns[TableKey[0]] };
                }
            }
            return dt;
        }

        public override void grid_InitialLayout()
        {
            if (grid.FindForm() is ZendeLiaForm)
            {
                ((ZendeLiaForm)grid.FindForm()).help.SetHelpKeyword(grid, string.Format("{0}.htm", GetType().Name));
            }

            grid.ZendeLia_ID = Name;
            grid.Splits[0].SpringMode = false;
            // Every display column is locked, so the grid shows views but never edits them in
            // place.
            foreach (object Col in grid.Splits[0].DisplayColumns)
            {
                ((C1.Win.C1TrueDBGrid.C1DisplayColumn)Col).Locked = true;
            }

            grid.SetColumnProperties();
            grid.AliasColumnHeaders();
            grid.LoadLayout();
        }
    }
}
