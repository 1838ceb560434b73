/*
 * Edits the StandardLoc table of location names and descriptions; the query and every call here
 * are made without a facility. A cell edit passes dt_ColumnChanging and then dt_ColumnChanged,
 * which saves through UpdateItem and accepts or rolls back the row. New rows are checked and
 * stored in grid_ZendeLia_VerifyDataRow, and deleted rows go to DeleteItem.
 */
namespace ZendeLia
{
    using C1.Win.C1TrueDBGrid;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;

    public class dataStandardLoc : dataBaseClass
    {
        /// <summary>
        /// Backing field for AllowFacChange; it starts false for this class.
        /// </summary>
        private bool _allowFacChange;
        public new const string Name = "StandardLoc";

        /// <summary>
        /// Used without a grid for lookups, as in dt_ColumnChanging.
        /// </summary>
        public dataStandardLoc()
        {
        }

        /// <summary>
        /// A null or empty ID falls back to "StandardLoc", and InitGrid runs once the grid is set.
        /// </summary>
        public dataStandardLoc(ZendeLiaGrid theGrid, string ID)
        {
            this.grid = theGrid;
            this.grid.ZendeLia_ID = string.IsNullOrEmpty(ID) ? "StandardLoc" : ID;
            this.grid.Text = this.Text;
            this.InitGrid();
        }

        public override void dt_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (e.IsRejectChanging())
            {
                return;
            }
            if (e.Row.RowState != DataRowState.Detached)
            {
                // "~" columns are accepted without a write. A failed UpdateItem rolls the row back
                // to its previous values.
                if (e.Column.ColumnName.StartsWith("~") || this.UpdateItem(e))
                {
                    e.Row.AcceptChanges();
                }
                else
                {
                    e.Row.RejectChanges();
                }
            }
        }

        public override void dt_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            if (e.Row.RowState != DataRowState.Detached)
            {
                e.AsPossibleNull();
                // Acts only when a LocName edit is null or empty. The sender is assumed to be a
                // C1TrueDBGrid hosted on a MultiEdit form.
                if ((e.Column.ColumnName == "LocName") && e.IsNullOrEmpty())
                {
                    MultiEdit form = (MultiEdit) ((C1TrueDBGrid) sender).FindForm();
                    // The lookup is skipped when the form's dtSelect holds a LocName column.
                    // Otherwise a found item replaces the value with its stored spelling, and no
                    // match rejects the change.
                    if ((form.dtSelect == null) || !form.dtSelect.Columns.Contains(e.Column.ColumnName))
                    {
                        DataRow row = new dataStandardLoc().FindExistingItem(null, new object[] { e.ProposedValue }, true);
                        if (row != null)
                        {
                            if (!((string) row["LocName"]).Equals(e.ProposedValue))
                            {
                                e.ProposedValue = row["LocName"];
                            }
                        }
                        else
                        {
                            e.RejectChanging();
                        }
                    }
                }
            }
        }

        public override void dt_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
            if (e.Row.RowState != DataRowState.Detached)
            {
                // A failed DeleteItem only reports a database error.
                if (!this.DeleteItem(e.Row))
                {
                    ErrorHandler.Show(ZendeLia.SharedResources.Properties.Resources.err_Database);
                }
            }
        }

        public override void grid_ZendeLia_BeforeColUpdate(object sender, BeforeColUpdateEventArgs e)
        {
            if (e.Column.DataColumn.DataField == "LocName")
            {
                // Strips "-", ":", ",", and tab from location names and trims them, writing back
                // only if the text changed.
                string str = (e.Column.DataColumn.Value as string).Replace("-:,\t".ToCharArray(), new char[0]).Trim();
                if (!(e.Column.DataColumn.Value as string).Equals(str))
                {
                    e.Column.DataColumn.Value = str;
                }
            }
        }

        /// <summary>
        /// Emptying a row always succeeds. Otherwise the name must be present and not yet exist.
        /// Save then runs AddItem and RefreshDataRow, and if either fails Success returns to false.
        /// </summary>
        public override void grid_ZendeLia_VerifyDataRow(object sender, RowEventArgs e)
        {
            if (e.MakeEmpty)
            {
                e.Success = true;
            }
            else
            {
                e.Success = false;
                if (string.IsNullOrEmpty(e.Row["LocName"] as string))
                {
                    if (e.ShowError)
                    {
                        ZendeLiaMessageBox.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_InvalidItem, this.Text), null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else if (this.ItemExists(new object[] { e.Row["LocName"] }))
                {
                    if (e.ShowError)
                    {
                        ZendeLiaMessageBox.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_AlreadyExists, this.Text), null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else
                {
                    e.Success = true;
                    if (e.Save)
                    {
                        if (!this.AddItem(e.Row))
                        {
                            if (e.ShowError)
                            {
                                ErrorHandler.Show(ZendeLia.SharedResources.Properties.Resources.err_Database);
                            }
                            e.Success = false;
                        }
                        else if (!this.RefreshDataRow(null, e.Row))
                        {
                            if (e.ShowError)
                            {
                                ZendeLiaMessageBox.Show(string.Format("Current display prevents showing the new {0}", this.Text), "Cannot Display", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            e.Success = false;
                        }
                    }
                }
            }
        }

        public override void grid_InitialLayout()
        {
            if (this.grid.FindForm() is ZendeLiaForm)
            {
                ((ZendeLiaForm) this.grid.FindForm()).help.SetHelpKeyword(this.grid, string.Format("{0}.htm", this.GetType().Name));
            }
            // Column setup runs only when columns exist. LocName is locked so the key cannot be
            // edited in place.
            if (this.grid.Columns.Count > 0)
            {
                this.grid.Splits[0].DisplayColumns["LocName"].Locked = true;
                this.grid.SetColumnProperties();
                this.grid.AliasColumnHeaders();
                this.grid.LoadLayout();
            }
        }

        public override string sqlContent(object o)
        {
            // The query has no facility placeholder, so every facility reads the same list.
            return "SELECT LocName, Description FROM StandardLoc WHERE LocName IS NOT NULL";
        }

        public override string BaseName
        {
            get
            {
                return "StandardLoc";
            }
        }

        public override bool AllowFacChange
        {
            get
            {
                return this._allowFacChange;
            }
            set
            {
                this._allowFacChange = value;
            }
        }

        public override string[] TableKey
        {
            get
            {
                // LocName alone identifies a row, matching the duplicate check in
                // grid_ZendeLia_VerifyDataRow.
                return new string[] { "LocName" };
            }
        }

        public override string TableName
        {
            get
            {
                return "StandardLoc";
            }
        }
    }
}
