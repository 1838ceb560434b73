/*
 * Maintains report groups ("Report Sets") joined to their facility and to the current user's
 * ReportUI permission. The data can be filtered by facility, by report through ReportGroupLinks
 * when Tag holds a report ID, and to child sets only. It runs in two modes. In a normal form,
 * edits and deletes go to ReportGroups. Inside an AssociationEditor, the grid shows the groups
 * linked to the report in Tag, and add and remove change only ReportGroupLinks. When AlternateData
 * is set, those link changes are made to that table in memory and the database is not touched.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using ZendeLia.SharedResources.Properties;

namespace ZendeLia
{
	public class dataReportGroup : dataBaseClass
	{
		public const string Name = "ReportGroup";
        /// <summary>
        /// When not null in association mode, picked and removed groups are merged into or removed
        /// from this table instead of being written to ReportGroupLinks.
        /// </summary>
        public DataTable AlternateData;
        /// <summary>
        /// When true, only groups with ParentGroupID &gt; 0 are listed, and the New, Edit and
        /// Delete buttons are hidden.
        /// </summary>
        public bool ReportSetsOnly = false;
        // for story 211
        public string _BaseName = "ReportGroup";

		public override string BaseName {
			get { return _BaseName; }
		} 
		public override string TableName {
			get { return "ReportGroups"; }
		}
		public override string[] TableKey {
			get { return new string[] { "GroupID" }; }
		}

		private bool _allowFacChange = true;
		public override bool AllowFacChange {
			get { return _allowFacChange; }
			set {
				_allowFacChange = value;
			}
		}
        
		public dataReportGroup() { }
		public dataReportGroup(string FacilityName) {
			FacName = FacilityName;
			// Uses grid, so a grid must already be attached when this constructor runs.
			_allowFacChange = !(grid.FindForm() is AssociationEditor);
		}

		public override DataTable FetchRawData(object Argument) {
			return GetList(false);
		}
		public override DataTable GetSchema() {
			return GetList(true);
		}
        public DataTable GetList(bool SchemaOnly) {
            DataTable	dt = new DataTable("ReportGroups");
        	// Tag holds a report ID only when it is a positive int; anything else disables the
        	// link join.
        	int reportID = Tag is int ? (int) Tag : -1;
			string	strSql = "SELECT ReportGroups.GroupID, ReportGroups.FacDir, FacName, GroupName, Description, ImageName, ReportUI AS \"Security\"" +
                             "FROM ReportGroups INNER JOIN Facility ON ReportGroups.FacDir = Facility.Directory " +
                             "INNER JOIN UserSecurity ON ReportGroups.FacDir = UserSecurity.FacDir AND UserSecurity.UserName = @userName";
			SqlParams Param = new SqlParams("@userName", ZendeLiaLicense.UserName, SqlDbType.VarChar);
			if (reportID > 0) {
				strSql += " INNER JOIN ReportGroupLinks ON ReportGroupLinks.ReportID = @reportID AND ReportGroupLinks.GroupID = ReportGroups.GroupID";
				Param.Add("@reportID", reportID, SqlDbType.Int, false);
			}				
			if (!string.IsNullOrEmpty(FacName)) {
				strSql += " WHERE FacName = @facName";
				Param.Add("@facName", FacName, SqlDbType.VarChar, false);
			}				

            if (ReportSetsOnly == true)
            {
                // ReportSetsOnly must use AND when a facility WHERE already exists, otherwise it
                // starts the WHERE itself.
                if (!string.IsNullOrEmpty(FacName))
                    strSql += " AND ParentGroupID > 0";
                else
                    strSql += " WHERE ParentGroupID > 0";
            }

            using (Sql SqlObj = new Sql())
                if (SqlObj != null && SqlObj.ConnectionOpen) {
                    dt = SqlObj.ReadDataTable(strSql, Param, SchemaOnly);
                    dt.PrimaryKey = new DataColumn[] { dt.Columns[TableKey[0]] };
                }

            return dt;
        }
		public override void dt_ColumnChanged(object sender, DataColumnChangeEventArgs e) {
            // A FacName edit is translated to a facility directory and written to FacDir. An
            // unknown name rejects the change. A failed update shows an error and the row is not
            // accepted.
            if (e.Column.ColumnName == "FacName") {
                using (Sql SqlObj = new Sql())
                    if (SqlObj != null && SqlObj.ConnectionOpen) {
                        string FacDir = dataFacility.FacilityDir(e.ProposedValue as string, SqlObj);
                        if (string.IsNullOrEmpty(FacDir)) {
                            e.RejectChanging();
                            e.Row.RejectChanges();
                        }
                        else {
                            string strSql = "UPDATE ReportGroups SET FacDir = @facDir WHERE GroupID = @groupID";
                            SqlParams SqlParams = new SqlParams(new ZendeLiaSqlParam[] {
								new ZendeLiaSqlParam("@facDir", FacDir, SqlDbType.VarChar, false),
								new ZendeLiaSqlParam("@groupID", e.Row["GroupID"], SqlDbType.Int, false) });
                            if (!SqlObj.Execute(strSql, SqlParams))
                                ZendeLiaMessageBox.Show(string.Format(Resources.err_Update, "Report Group"), null, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            else
                                e.Row.AcceptChanges();
                        }
                    }
            }
            else
                e.Row.AcceptChanges();
        }
        public override void dt_RowDeleting(object sender, DataRowChangeEventArgs e) {
            // In an AssociationEditor, deleting a row removes only its link to the report in Tag,
            // and only when AlternateData is null. Otherwise the group itself is deleted via
            // DeleteItem.
            if (grid.FindForm() is AssociationEditor) { // AssociationEditor
                if (AlternateData == null) {
					using (Sql SqlObj = new Sql())
						if (SqlObj != null && SqlObj.ConnectionOpen) {
							string strSql = "DELETE FROM ReportGroupLinks WHERE ReportID = @reportID AND GroupID = @groupID";
							SqlParams SqlParams = new SqlParams(new[] {
								new ZendeLiaSqlParam("@reportID", Tag, SqlDbType.Int, false),
								new ZendeLiaSqlParam("@groupID", e.Row["GroupID"], SqlDbType.Int, false) });
							if (!SqlObj.Execute(strSql, SqlParams))
								ZendeLiaMessageBox.Show(string.Format(Resources.err_DeleteFailed, "Associated Groups"), null, MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
                }
            }
            else if (!DeleteItem(e.Row))
                ZendeLiaMessageBox.Show(string.Format(Resources.err_DeleteFailed, Resources.dataReportGroup_Text), null, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        /// <summary>
        /// True when a group with this name already exists in the facility directory; false also
        /// when no connection opens.
        /// </summary>
        public bool ItemExists(string FacDir, string GroupName) {
            bool RetValue = false;
            using (Sql SqlObj = new Sql())
                if (SqlObj != null && SqlObj.ConnectionOpen) {
                    string strSql = "SELECT COUNT(*) FROM ReportGroups WHERE FacDir = @facDir AND GroupName = @groupName";
                    SqlParams SqlParams = new SqlParams(new ZendeLiaSqlParam[] {
						new ZendeLiaSqlParam("@facDir", FacDir, SqlDbType.VarChar, false),
						new ZendeLiaSqlParam("@groupName", GroupName, SqlDbType.VarChar, false) });
                    RetValue = SqlObj.ReadInt(strSql, SqlParams) > 0;
                }
            return RetValue;
        }

        public override void grid_InitialLayout() {
            if (grid.FindForm() is ZendeLiaForm)
                (grid.FindForm() as ZendeLiaForm).help.SetHelpKeyword(grid, string.Format("{0}.htm", GetType().Name));
            grid.ZendeLia_ID = Name;
            grid.Splits[0].SpringMode = false;
            // Only GroupName stays editable in the grid.
            foreach (C1.Win.C1TrueDBGrid.C1DisplayColumn c in grid.Splits[0].DisplayColumns)
				if (c.DataColumn.DataField != "GroupName")
                	c.Locked = true;
			grid.SetValues("Security", typeof(SecurityType));
            grid.SetColumnProperties();
            grid.AliasColumnHeaders();
            grid.LoadLayout();
        }
		public override void grid_ZendeLia_VerifyDataRow(object sender, RowEventArgs e) {
			e.Success = false;
			// A row with no GroupName fails without any message.
			if (e.Row["GroupName"] is DBNull) {
				return;
			}
			if (ItemExists(e.Row["FacDir"] as string, e.Row["GroupName"] as string)) {
				if (e.ShowError)
					ZendeLiaMessageBox.Show(string.Format(Resources.err_AlreadyExists, Resources.dataReportGroup_Text), null, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else {
				e.Success = true;
				// A unique name passes as long as the row is not being saved. Saving through this
				// path is rejected with NotSupportedException.
				if (e.Save)
					throw new System.NotSupportedException("VerifyDataRow is not supported for dataReportGroup");
			}
		}
		public override void grid_SelectionEdit(object sender, SelectionEditEventArgs e) {
			if (sender is ZendeLiaGrid) {
                // In association mode, a picker for the editor's facility returns the chosen
                // groups. They are merged into AlternateData or, without it, linked to the report
                // in Tag. Links already present are skipped, so picking the same group twice does
                // not add a duplicate. The rows are then merged into the grid's data.
                if (grid.FindForm() is AssociationEditor) { // AssociationEditor
                    DataRow[] rows = new dataReportGroup((grid.FindForm() as AssociationEditor).FacName).GetSelectedItems(grid.FindForm());
                    if (rows.Length > 0) {
                        if (AlternateData != null)
                            AlternateData.Merge(DataTableEx.DataRowsToDataTable(rows));
                        else {
                            using (Sql SqlObj = new Sql())
                                if (SqlObj != null && SqlObj.ConnectionOpen) {
									string strCheckSql = "SELECT COUNT(*) FROM ReportGroupLinks WHERE ReportID = @reportID AND GroupID = @groupID";
									string strInsertSql = "INSERT INTO ReportGroupLinks (ReportID, GroupID) VALUES (@reportID, @groupID)";
									SqlParams SqlParams = new SqlParams(new[] {
										new ZendeLiaSqlParam("@reportID", Tag, SqlDbType.Int, false),
										new ZendeLiaSqlParam("@groupID", 0, SqlDbType.Int, false) });
									foreach (DataRow dr in rows) {
										SqlParams = new SqlParams(new[] {
											new ZendeLiaSqlParam("@reportID", Tag, SqlDbType.Int, false),
											new ZendeLiaSqlParam("@groupID", dr["GroupID"], SqlDbType.Int, false) });
										if (SqlObj.ReadInt(strCheckSql, SqlParams) == 0)
											SqlObj.Execute(strInsertSql, SqlParams);
									}
									(grid.ZendeLia_BindingSource.DataSource as DataTable).Merge(DataTableEx.DataRowsToDataTable(rows));
        						}
                        }
                    }
                    e.Response = false;
                }
            }
            else if (sender is ToolStripItem) {
				// Editing buttons and the Response follow ReportSetsOnly: hidden and refused when
				// only report sets are shown.
				grid.AttachedNavigator.NewItem.Visible = !ReportSetsOnly;
				grid.AttachedNavigator.EditItem.Visible = !ReportSetsOnly;
				grid.AttachedNavigator.DelItem.Visible = !ReportSetsOnly;
				e.Response = !ReportSetsOnly;
            }
        }
        public override void grid_OnRemoveSelectedRows(object sender, QuestionEventArgs e) {
            // Asks the user to confirm removing the selected associations. With AlternateData, the
            // rows are taken out of that table and Response is set false. Without it, a Yes keeps
            // Response true, and dt_RowDeleting then deletes the link rows.
            if (grid.FindForm() is AssociationEditor) { // AssociationEditor
                e.Response = ZendeLiaMessageBox.Show(
					string.Format(Resources.msg_Delete, "Associated Groups", grid.ZendeLia_SelectedRows.Count), null,
					MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
				if (e.Response && AlternateData != null) {
					e.Response = false;
					foreach (DataRowView dr in grid.ZendeLia_SelectedRows)
						AlternateData.Rows.Remove(dr.Row);
				}
			}
			else
				base.grid_OnRemoveSelectedRows(sender, e);
        }
        /// <summary>
        /// Only relabels the picker as "Report Sets"; unlike the process version, it does not call
        /// the base implementation.
        /// </summary>
        public override void PickList_InitGrid() {
            if (dlgPickList != null) {
                dlgPickList.StatusText = "Report Sets";
                dlgPickList.c1TrueDBGrid1.Text = "Report Sets";
                dlgPickList.Text = "Report Sets";
            }
        }
    }
}
