/*
 * Shows a read-only list of users' facility security entries and works out a user's security level
 * for a facility location and parameter. The grid query joins UserSecurity with Facility and User.
 * grid_InitialLayout locks the columns, and grid_SelectionEdit turns off adding, editing and
 * removing rows. The GetSecurityType overloads all reach one method. That method first checks that
 * the user is enabled, then looks for a specific LPSecurity level, then falls back to the user's
 * facility default.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

using C1.Win.C1TrueDBGrid;

using ZendeLia.SharedResources.Properties;

namespace ZendeLia
{
	public class dataLPUser : dataBaseClass
	{
		#region Properties

		private const string Name = "LPSecurity";

        public override string BaseName { get { return Name; } }

		private bool _allowFacChange;
        public override bool AllowFacChange
        {
            get { return _allowFacChange; }
            set { _allowFacChange = value; }
        }

        public override string Text { get { return PrivateResources.GetString("data_LPUser_Text"); } }

		#endregion

		#region Initialization

		public override string sqlContent(object o) 
		{
            // The inner join keeps only entries whose FacDir matches a facility directory. The
            // outer join keeps entries even when no User row matches, leaving Position, Department
            // and Region empty.
            return "SELECT t1.FacDir, t2.FacName, t1.UserName, Position, Department, Region FROM " + 
                "\"UserSecurity\" AS t1 INNER JOIN " + 
                "\"Facility\" AS t2 ON t2.Directory = t1.FacDir LEFT OUTER JOIN " +
                "\"User\" AS t3 ON t1.Username = t3.UserName";
        }

        /// <summary>
        /// These overloads fill in the licensed user name and a null Sql, so every lookup ends in
        /// the five-argument version.
        /// </summary>
        public static LPSecurityType GetSecurityType(string strFacNameOrDir, string location, string parameter)
        {
            return GetSecurityType(ZendeLiaLicense.UserName, strFacNameOrDir, location, parameter);
        }

        public static LPSecurityType GetSecurityType(string strFacNameOrDir, string location, string parameter, Sql sql)
        {
            return GetSecurityType(ZendeLiaLicense.UserName, strFacNameOrDir, location, parameter, sql);
        }

        public static LPSecurityType GetSecurityType(string userName, string strFacNameOrDir, string location, string parameter)
        {
            return GetSecurityType(userName, strFacNameOrDir, location, parameter, null);
        }

        public static LPSecurityType GetSecurityType(string userName, string strFacNameOrDir, string location, string parameter, Sql sql)
		{
            // A given connection is cloned rather than used directly; without one, a new Sql is
            // created. The finally block only clears the local reference.
            Sql localSql = sql == null ? new Sql() : (Sql)sql.ZendeLiaClone();

            try
            {
                string strSQL = "SELECT Enabled FROM \"User\" WHERE UserName = @userName";
                SqlParams parameters = new SqlParams("@userName", userName, SqlDbType.VarChar);

                // A user who is not enabled gets ViewOnly, whatever levels are stored.
                bool enabled = localSql.ReadBoolean(strSQL, parameters);
                if (!enabled)
                {
                    return LPSecurityType.ViewOnly;
                }

                strSQL = "SELECT \"Level\" FROM LPSecurity" + 
                    " WHERE FacDir = @facDir AND UserName = @userName AND LocName = @locName AND ParName = @parName";
                parameters.Add("@facDir", dataFacility.FacilityDir(strFacNameOrDir, localSql), SqlDbType.VarChar, false);
                parameters.Add("@locName", location, SqlDbType.VarChar, false);
                parameters.Add("@parName", parameter, SqlDbType.VarChar, false);

                // int.MinValue marks a missing level here. The fallback query reuses the same
                // parameter set, so @locName and @parName are passed but not referenced. For
                // example, no LPSecurity row and a default of 2 gives 2; no row in either table
                // gives 0.
                int security = localSql.ReadInt(strSQL, parameters);
                if (security == int.MinValue)
                {
                    strSQL = "SELECT LPSetupDataDefault FROM UserSecurity" +
                        " WHERE FacDir = @facDir AND UserName = @userName";
                    security = localSql.ReadInt(strSQL, parameters);
                }

                return (LPSecurityType)(security == int.MinValue ? 0 : security);
            }
            catch
            {
                return LPSecurityType.ViewOnly;
            }
            finally
            {
                if (sql == null) localSql = null;
            }
		}

        public override void grid_SelectionEdit(object sender, SelectionEditEventArgs e)
        {
            // When the grid itself raises the event, adding, editing and removing rows are all
            // turned off, keeping the list read-only.
            if (sender is ZendeLiaGrid)
            {
                grid.ZendeLia_AllowAddRows = false;
                grid.ZendeLia_AllowEditRows = false;
                grid.ZendeLia_AllowRemoveRows = false;
                return;
            }

            if (sender is ToolStripItem)
            {
                // When a toolbar item raises the event, the navigator's edit button is removed. In
                // edit mode with rows selected, FacName becomes the shared facility name when all
                // selected rows have the same one, otherwise the resource text for multiple
                // values.
                if (grid.AttachedNavigator.EditItem != null)
                    grid.AttachedNavigator.Items.Remove(grid.AttachedNavigator.EditItem);
                if (e.Mode == MultiEdit.Mode.editMode && grid.ZendeLia_SelectedRows.Count > 0)
                {
                    ArrayList a = grid.ZendeLia_SelectedRows;
                    string firstFacName = ((DataRowView)a[0]).Row["FacName"] as string;

                    if (a.Cast<DataRowView>().All(item => (item.Row["FacName"] as string).Equals(firstFacName)))
                    {
                        FacName = firstFacName;
                    }
                    else
                    {
                        FacName = Resources.grd_Default_Multiple;
                    }
                }
            }
        }

        #endregion

		#region Initialization

		public override void grid_InitialLayout()
		{
            if (grid.FindForm() is ZendeLiaForm)
                ((ZendeLiaForm)grid.FindForm()).help.SetHelpKeyword(grid, string.Format("{0}.htm", GetType().Name));

            grid.ZendeLia_ID = "LPSecurityOp10"; // 11874

			// Every displayed column is locked against editing, and FacDir is removed from display
			// while staying in the data.
			foreach (C1DisplayColumn col in grid.Splits[0].DisplayColumns)
			{
				col.Locked = true;
			}
            grid.Splits[0].DisplayColumns.Remove("FacDir");
			grid.SetColumnProperties();
			grid.AliasColumnHeaders();
			grid.LoadLayout();
		}

		#endregion

		#region User-Defined Functions

		/// <summary>
		/// Shows the security error with an information icon, unlike the stop icon used for the
		/// other errors.
		/// </summary>
		public static void ShowError() 
		{
            ZendeLiaMessageBox.Show(string.Format(Resources.err_Security, Resources.dataLPSecurity_Text), null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		#endregion
	}
}
