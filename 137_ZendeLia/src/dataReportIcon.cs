/*
 * Lists every report icon with its group, view and image for a grid with all columns locked. The
 * list is not filtered by facility, and the facility can only be changed when the object is
 * created without a facility name.
 */
using System.Data;
using System.Windows.Forms;

namespace ZendeLia
{
	public class dataReportIcon : dataBaseClass
	{
		public const string Name = "ReportIcon";

        // for story 211
        public string _BaseName;
		/// <summary>
		/// Returns _BaseName as set by callers; it starts null.
		/// </summary>
		public override string BaseName {
			get { return _BaseName; }
		} 
		public override bool AllowFacChange {
			get { return _allowFacChange; }
			set {
				_allowFacChange = value;
			}
		}
        public override string TableName {
			get { return "ReportIcons"; }
		}
		public override string[] TableKey {
			get { return new string[] { "IconID" }; }
		}

		private bool _allowFacChange = true;
		/// <summary>
		/// Facility changes are allowed only when no facility is given.
		/// </summary>
		public dataReportIcon(string strFacName) {
			FacName = strFacName;
			_allowFacChange = string.IsNullOrEmpty(FacName);
		}

		public override DataTable FetchRawData(object Argument) {
			return GetList(false);
		}
		public override DataTable GetSchema() {
			return GetList(true);
		}
		/// <summary>
		/// If no connection opens, null is returned rather than an empty table.
		/// </summary>
		public DataTable GetList(bool SchemaOnly) {
			DataTable dt = null;
			string strSql = "SELECT IconID, IconName, GroupID, ViewID, ImageName FROM ReportIcons";
			using (Sql SqlObj = new Sql())
				if (SqlObj != null && SqlObj.ConnectionOpen) {
					dt = SqlObj.ReadDataTable(strSql, SchemaOnly);
					dt.PrimaryKey = new DataColumn[] { dt.Columns[TableKey[0]] };
				}
			
			return dt;
		}

        public override void grid_InitialLayout() {
            if (grid.FindForm() is ZendeLiaForm)
                (grid.FindForm() as ZendeLiaForm).help.SetHelpKeyword(grid, string.Format("{0}.htm", GetType().Name));
            grid.ZendeLia_ID = Name;
            grid.Splits[0].SpringMode = false;
            // All columns are locked, so icons cannot be edited in this grid.
            foreach (C1.Win.C1TrueDBGrid.C1DisplayColumn c in grid.Splits[0].DisplayColumns)
            	c.Locked = true;
            grid.SetColumnProperties();
            grid.AliasColumnHeaders();
            grid.LoadLayout();
        }
    }
}
