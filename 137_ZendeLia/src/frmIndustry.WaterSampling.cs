/*
 * Keeps an industry's water supply, water usage and water discharge entries and its sampling
 * locations in step with the facility database. The three water grids each read the first selected
 * gridIndustry row. They store their rows in the facility's PreInd2 table under Type 3, 4 or 5
 * plus that row's IndustryName. VerifyDataRow inserts one new row; ColumnChanged deletes every
 * stored row of that Type and re-inserts the grid's contents; OnRemoveSelectedRows deletes by
 * Text1 and reloads. Each *Changed method sums Double1 into its group caption. Sampling locations
 * are LocType 8 Location rows kept only when their PreIndustry matches the selected industry.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Globalization;
using System.Diagnostics;
using c1f = C1.Win.C1FlexGrid;
using c1tdbg = C1.Win.C1TrueDBGrid;
using dt = System.Data;
using System.Linq;
using ZendeLia.SharedResources.Properties;
using C1.Win.C1Chart;
using C1.Win.C1Input;
using Manina.Windows.Forms;
using System.Data.SqlTypes;

namespace ZendeLia {
    public partial class frmIndustry : ZendeLiaForm {
        #region Methods

        #region Water Supply

        /// <summary>
        /// Validates and saves one Water Supply row for the industry selected first in
        /// gridIndustry. A row just created by the grid (MakeEmpty) gets Double1 = 0 and is
        /// accepted without touching the database. Any other row is rejected when Text1 is null or
        /// empty; for example, Text1 = "" with Double1 = 5 leaves e.Success false and, if ShowError
        /// is set, shows a warning naming Water Supply. A valid row with Save set is inserted as a
        /// Type 3 record, and e.Success then reports whether that insert ran.
        /// </summary>
        private void gridWaterSupply_ZendeLia_VerifyDataRow(object sender, RowEventArgs e) {
			if (e.MakeEmpty) {
                // MakeEmpty set to True indicates new row added
                // Set default blank values here
                e.Row["Double1"] = 0D;

                // Return request to accept new row
                e.Success = true;
                return;
            }

            // Default to reject edits
            e.Success = false;

            // Prevent empty Item Description
            if (string.IsNullOrEmpty(e.Row["Text1"] as string)) {
                // Show validation error
                if (e.ShowError) {
                    ZendeLiaMessageBox.Show(string.Format(Resources.err_InvalidItem, "Water Supply"),
                        null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                // Return request to reject edits
                return;
            }

            // Assume request to accept changes
            e.Success = true;

            // Save changes (if not being deleted)
            if (e.Save) {
                // Request to save row changes
                using (Sql sql = new Sql()) {
                    // With no open connection the row is still accepted, because e.Success was
                    // already set to true above, but nothing is written.
                    if (sql != null && sql.ConnectionOpen) {
                        // Only the first selected industry row supplies the facility name for the
                        // table and the IndustryName key, even when several industries are
                        // selected.
                        DataRow row = ((DataRowView)gridIndustry.ZendeLia_SelectedRows[0]).Row;
                        // A DBNull amount is stored as 0, so this path never sends a null Float;
                        // any other value must already be a double for the cast to succeed.
                        double doubleVal = e.Row["Double1"] is DBNull ? 0D : (double)e.Row["Double1"];
                        // The {0} placeholder is handed to FacilitySql together with the facility
                        // name and the open connection; Type 3 is the value every Water Supply
                        // statement in this file uses.
                        string sqlstr = dataFacility.FacilitySql(
                            @"INSERT INTO {0}PreInd2 (Type, IndustryName, Text1, Double1) " +
                            @"VALUES(3, @industryName, @text1, @double1)", row["FacName"] as string, sql);

                        SqlParams parms = new SqlParams(new[] {
                            new ZendeLiaSqlParam("@industryName", row["IndustryName"], SqlDbType.VarChar),
                            new ZendeLiaSqlParam("@text1", e.Row["Text1"], SqlDbType.VarChar),
                            new ZendeLiaSqlParam("@double1", doubleVal, SqlDbType.Float) });
                        // e.Success now carries the insert result, so a failed insert makes the
                        // grid reject the row.
                        e.Success = sql.Execute(sqlstr, parms);
                        // Writing the normalised amount back makes the grid show 0 instead of an
                        // empty cell, matching what was stored.
                        e.Row["Double1"] = doubleVal;
                    }
                }
            }
        }

        /// <summary>
        /// Runs for every column change in the bound Water Supply table and persists the whole
        /// table by replacement. For each selected industry it deletes all Type 3 rows of that
        /// industry. Only if that delete succeeds does it insert one row for each entry in the
        /// grid's selected binding source table. It then refreshes the caption total. For example,
        /// 2 selected industries and 4 grid rows cost 2 deletes and 8 inserts per edit.
        /// </summary>
        private void gridWaterSupply_ColumnChanged(object sender, DataColumnChangeEventArgs e) {
            // Only Double1 is normalised: a null or blank amount becomes 0 before the rewrite,
            // while other columns are written as they stand.
            if (e.Column.ColumnName.Equals("Double1")) {
                // Process nulls
                if (e.Row["Double1"] is DBNull || (new TypedData(e.Row["Double1"])).IsBlank()) {
                    // Set null values to zero.
                    e.Row["Double1"] = 0D;
                }
            }

            using (Sql sql = new Sql()) {
                if (sql != null && sql.ConnectionOpen) {
                    DataRow row;
                    string sqlstr;
                    // Every selected industry, not just the first, receives the same set of supply
                    // rows, each under its own FacName table and IndustryName.
                    foreach (DataRowView existingRow in gridIndustry.ZendeLia_SelectedRows) {
                        row = existingRow.Row;
                        sqlstr = dataFacility.FacilitySql(@"DELETE FROM {0}PreInd2 WHERE Type = 3 AND IndustryName = @industryName",
                            row["FacName"] as string, sql);
                        SqlParams parms = new SqlParams("@industryName", row["IndustryName"], SqlDbType.VarChar);
                        // Remove from starting your subset
                        if (sql.Execute(sqlstr, parms)) {
                            // Add back your subset
                            foreach (DataRow newRow in ((DataTable)gridWaterSupply.ZendeLia_SelectedBindingSource.DataSource).Rows) {
                                sqlstr = dataFacility.FacilitySql(
                                    @"INSERT INTO {0}PreInd2 (Type, IndustryName, Text1, Double1) " +
                                    @"VALUES (3, @industryName, @text1, @double1)", row["FacName"] as string, sql);
                                parms = new SqlParams("@industryName", row["IndustryName"], SqlDbType.VarChar);
                                parms.Add("@text1", newRow["Text1"], SqlDbType.VarChar);
                                // A DBNull amount is stored as the TypedData.Blank sentinel;
                                // LoadWaterUsage and LoadWaterDischarge below turn that sentinel
                                // back into DBNull when reading their grids.
                                parms.Add("@double1", newRow["Double1"] is DBNull ? TypedData.Blank.Value : newRow["Double1"], SqlDbType.Float);
                                // Insert results are not checked, so one failing row does not stop
                                // the remaining inserts.
                                sql.Execute(sqlstr, parms);
                            }
                        }
                    }
                }
            }

            // The cast is valid because DataColumnChangeEventArgs derives from EventArgs;
            // SupplyChanged does not read either argument.
            SupplyChanged(sender, (EventArgs)e);
        }

        /// <summary>
        /// After a Yes answer, deletes the selected Water Supply rows from the database and then
        /// reloads the grid. Each delete matches on Type 3, the first selected industry and Text1,
        /// so all stored rows sharing a description go together: deleting one of two rows both
        /// described as the same text removes both. The prompt shows how many supply rows are
        /// selected. e.Response ends up false whether the user answered Yes or No.
        /// </summary>
        private void gridWaterSupply_OnRemoveSelectedRows(object sender, QuestionEventArgs e) {
            // Ask for confirmation only for non-empty row being deleted
            if (gridIndustry.ZendeLia_SelectedRows.Count > 0 &&
                    ZendeLiaMessageBox.Show(string.Format(Resources.msg_Delete, "Water Supply", gridWaterSupply.ZendeLia_SelectedRows.Count),
                        null, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                // Get user confirmation before deleting row
                using (Sql sql = new Sql()) {
                    if (sql != null && sql.ConnectionOpen) {
                        DataRow row = ((DataRowView)gridIndustry.ZendeLia_SelectedRows[0]).Row;
                        string sqlstr = dataFacility.FacilitySql(
                            @"DELETE FROM {0}PreInd2 WHERE Type = 3 AND IndustryName = @industryName AND Text1 = @text1",
                            row["FacName"].ToString(), sql);
                        // The parameter set is built once, and only @text1 is replaced for each
                        // selected row; its empty initial value is overwritten before every
                        // execution.
                        SqlParams parms = new SqlParams(new[] { new ZendeLiaSqlParam("@industryName", row["IndustryName"], SqlDbType.VarChar),
                            new ZendeLiaSqlParam("@text1", "", SqlDbType.VarChar) });
                        foreach (DataRowView rowView in gridWaterSupply.ZendeLia_SelectedRows) {
                            parms["@text1"].Value = rowView["Text1"];
                            sql.Execute(sqlstr, parms);
                        }
                        // Reloading rebuilds the table from stored data, so the grid shows what
                        // the deletes actually removed rather than what was selected.
                        LoadWaterSupply();
                    }
                }
            }

            // Returning false tells the caller to ignore
            // the save and continue with row deletion
            e.Response = false;
        }

        /// <summary>
        /// Refreshes the Water Supply caption with the sum of every numeric Double1 in the bound
        /// table. Pending deletions are committed first, so deleted rows are dropped before the
        /// loop. Rows whose Double1 is not a double, such as DBNull, add nothing. Example: amounts
        /// 1.5, 2.25 and 3 give fraction lengths 1, 2 and 0, so denom is 2, numer is 6.75 and the
        /// caption shows 6.75 with the current culture's separators.
        /// </summary>
        private void SupplyChanged(object sender, EventArgs e) {
			// If the table contents changed, accept them so
			// that the ZendeLiaGrid RowState will be set to Unchanged
			if (((DataTable)gridWaterSupply.ZendeLia_BindingSource.DataSource).GetChanges(DataRowState.Deleted) != null) {
				((DataTable)gridWaterSupply.ZendeLia_BindingSource.DataSource).AcceptChanges();
			}
            // denom holds the widest fractional part seen and numer the running sum; with no
            // numeric rows both stay 0 and the caption shows 0.
            int denom = 0; double numer = 0.0;
            foreach (DataRow row in ((DataTable)gridWaterSupply.ZendeLia_BindingSource.DataSource).Rows) {
                if (row["Double1"] is double) {
                    double val = (double)row["Double1"];
                    // Splitting on the current culture's decimal separator keeps the digit count
                    // right in cultures that write decimals with a comma.
                    char[] delimiters = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.ToCharArray();
                    // Text with exactly one separator contributes the length of its fractional
                    // part: "2.25" gives 2. Text with no separator, such as "3", gives 0.
                    int denominator = DoubleEx.ToStringFull(val).Split(delimiters).Length == 2 ? DoubleEx.ToStringFull(val).Split(delimiters)[1].Length : 0;
                    denom = denominator > denom ? denominator : denom;
                    numer += val;
                }
            }
            // The decimal count is built into the format string, so denom 2 yields "{0:n2}" and
            // the total shows exactly as many decimals as the most precise entry.
            grpWaterSupply_Supply.Text = string.Format(Resources.frm_IndustryWaterUsage_grpSupply, string.Format("{0:n" + denom.ToString() + "}", numer));
        }

        /// <summary>
        /// Reads the Type 4 rows of the first selected industry, ordered by Text1, into a fresh
        /// DataTable bound to gridWaterUsage. It then wires that table's ColumnChanged and
        /// RowDeleted events, so edits are written back to the database and deletions refresh the
        /// total. When no industry is selected or no connection opens, nothing happens and the
        /// previously bound table stays.
        /// </summary>
        private void LoadWaterUsage() {
            if (gridIndustry.ZendeLia_SelectedRows.Count > 0) {
                using (Sql sql = new Sql()) {
                    if (sql != null && sql.ConnectionOpen) {
                        DataRow row = ((DataRowView)gridIndustry.ZendeLia_SelectedRows[0]).Row;
                        string sqlstr = dataFacility.FacilitySql(@"SELECT Text1, Double1 FROM ""{0}PreInd2"" " +
                            @"WHERE Type = 4 AND IndustryName = @industryName " +
                            @"ORDER BY Text1", row["FacName"] as string, sql);
                        gridWaterUsage.ZendeLia_BindingSource.DataSource = sql.ReadDataTable(
                            sqlstr,
                            new SqlParams("@industryName", row["IndustryName"], SqlDbType.VarChar));

                        // Patch any nulls
                        foreach (DataRow rowView in ((DataTable)gridWaterUsage.ZendeLia_BindingSource.DataSource).Rows) {
                            // Stored blank sentinels become empty cells here; this reverses the
                            // sentinel that gridWaterUsage_ColumnChanged writes for null amounts.
                            if (rowView["Double1"].Equals(TypedData.Blank.Value)) rowView["Double1"] = DBNull.Value;
                        }

                        // Accept the changes so that rows are not marked as added
                        ((DataTable)gridWaterUsage.ZendeLia_BindingSource.DataSource).AcceptChanges();

                        // Bind the grid
                        gridWaterUsage.SetDataBinding(gridWaterUsage.ZendeLia_BindingSource, null, false);

                        // Disconnect event handlers
                        ((DataTable)gridWaterUsage.ZendeLia_BindingSource.DataSource).ColumnChanged -= gridWaterUsage_ColumnChanged;
                        ((DataTable)gridWaterUsage.ZendeLia_BindingSource.DataSource).RowDeleted -= UsageChanged;

                        // Reconnect event handlers
                        ((DataTable)gridWaterUsage.ZendeLia_BindingSource.DataSource).ColumnChanged += gridWaterUsage_ColumnChanged;
                        ((DataTable)gridWaterUsage.ZendeLia_BindingSource.DataSource).RowDeleted += UsageChanged;

                        // Verify that row(s) exist
                        if (gridWaterUsage.Columns.Count > 0) {
                            // Code for grid column appearance and initialization
                            gridWaterUsage.ZendeLia_ID = "PreIndType4";
                            gridWaterUsage.SetColumnProperties();
                            gridWaterUsage.AliasColumnHeaders();
                            gridWaterUsage.LoadLayout();
                            gridWaterUsage.ApplySort("", false);

                            // Select the first row
                            gridWaterUsage.Select(0);

                            // The total is refreshed directly because filling and binding the
                            // table raised no handled events, as the handlers were attached only
                            // afterwards; it runs only when the grid has columns.
                            UsageChanged(null, new EventArgs());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For Add and Add Similar raised by the grid itself, opens MultiEdit modally on the grid's
        /// selected rows. It then sets e.Response to false, so the grid performs no save or cancel
        /// of its own. Other modes and other senders pass through untouched.
        /// </summary>
        private void gridWaterUsage_SelectionEdit(object sender, SelectionEditEventArgs e) {
            // Deal with a Add New button click on a single ZendeLia grid navigator
            if (sender is ZendeLiaGrid) {
                if (e.Mode == MultiEdit.Mode.addMode || e.Mode == MultiEdit.Mode.addSimilarMode) {
                    using (MultiEdit editForm = new MultiEdit(gridWaterUsage.ZendeLia_SelectedRows, e.Mode, gridWaterUsage)) {
                        FormEx.ShowDialog(editForm, this);
                    }
                    // Since you want to embed contained form multi edit must take
                    // full responsibility for save/cancel decision/action
                    e.Response = false;
                }
            }
        }

        /// <summary>
        /// Recomputes the usage caption once a selection edit finishes, since rows added or changed
        /// through MultiEdit alter the sum.
        /// </summary>
        private void gridWaterUsage_AfterSelectionEdit(object sender, SelectionEditEventArgs e) {
            UsageChanged(sender, e);
        }

		/// <summary>
		/// Applies the same rules as the Water Supply row check: a new row defaults to 0, an empty
		/// Text1 is rejected, and a saved row is inserted. The differences are that the record is
		/// written as Type 4 and the warning names Water Usage.
		/// </summary>
		private void gridWaterUsage_ZendeLia_VerifyDataRow(object sender, RowEventArgs e) {
			if (e.MakeEmpty) {
				// MakeEmpty set to True indicates new row added
				// Set default blank values here
                e.Row["Double1"] = 0D;

				// Return request to accept new row
				e.Success = true;
				return;
			}

			// Default to reject edits
			e.Success = false;

			// Prevent empty Item Description
			if (string.IsNullOrEmpty(e.Row["Text1"] as string)) {
				// Show validation error
				if (e.ShowError) {
					ZendeLiaMessageBox.Show(string.Format(Resources.err_InvalidItem, "Water Usage"),
						null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				// Return request to reject edits
				return;
			}

			// Assume request to accept changes
			e.Success = true;

			// Save changes (if not being deleted)
			if (e.Save) {
				// Request to save row changes
				using (Sql sql = new Sql()) {
					if (sql != null && sql.ConnectionOpen) {
                        DataRow row = ((DataRowView)gridIndustry.ZendeLia_SelectedRows[0]).Row;
                        // A DBNull amount is saved as 0, and the same 0 is written back to the row
                        // after the insert.
                        double doubleVal = e.Row["Double1"] is DBNull ? 0D : (double)e.Row["Double1"];
                        string sqlstr = dataFacility.FacilitySql(
                            @"INSERT INTO {0}PreInd2 (Type, IndustryName, Text1, Double1) " +
                            @"VALUES(4, @industryName, @text1, @double1)", row["FacName"] as string, sql);

                        SqlParams parms = new SqlParams(new[] {
                            new ZendeLiaSqlParam("@industryName", row["IndustryName"], SqlDbType.VarChar),
                            new ZendeLiaSqlParam("@text1", e.Row["Text1"], SqlDbType.VarChar),
                            new ZendeLiaSqlParam("@double1", doubleVal, SqlDbType.Float) });
                        // A failed insert turns e.Success back to false, so the grid rejects the
                        // row.
                        e.Success = sql.Execute(sqlstr, parms);
                        e.Row["Double1"] = doubleVal;
                    }
				}
			}
		}

        /// <summary>
        /// Applies the same replace-all persistence as the supply handler, but to Type 4 rows. For
        /// every selected industry it deletes that industry's usage rows, then re-inserts each row
        /// of the selected binding source table if the delete succeeded. Afterwards it refreshes
        /// the usage caption.
        /// </summary>
        private void gridWaterUsage_ColumnChanged(object sender, DataColumnChangeEventArgs e) {
            if (e.Column.ColumnName.Equals("Double1")) {
                // Process nulls
                if (e.Row["Double1"] is DBNull || (new TypedData(e.Row["Double1"])).IsBlank()) {
                    // Set null values to zero.
                    e.Row["Double1"] = 0D;
                }
            }

            // Without an open connection the database is left untouched, but the caption is still
            // recomputed from the in-memory table.
            using (Sql sql = new Sql()) {
                if (sql != null && sql.ConnectionOpen) {
                    DataRow row;
                    string sqlstr;
                    foreach (DataRowView existingRow in gridIndustry.ZendeLia_SelectedRows) {
                        row = existingRow.Row;
                        sqlstr = dataFacility.FacilitySql(@"DELETE FROM {0}PreInd2 WHERE Type = 4 AND IndustryName = @industryName",
                            row["FacName"] as string, sql);
                        SqlParams parms = new SqlParams("@industryName", row["IndustryName"], SqlDbType.VarChar);
                        // Remove from starting your subset
                        if (sql.Execute(sqlstr, parms)) {
                            // Add back your subset
                            foreach (DataRow newRow in ((DataTable)gridWaterUsage.ZendeLia_SelectedBindingSource.DataSource).Rows) {
                                sqlstr = dataFacility.FacilitySql(
                                    @"INSERT INTO {0}PreInd2 (Type, IndustryName, Text1, Double1) " +
                                    @"VALUES (4, @industryName, @text1, @double1)", row["FacName"] as string, sql);
                                parms = new SqlParams("@industryName", row["IndustryName"], SqlDbType.VarChar);
                                parms.Add("@text1", newRow["Text1"], SqlDbType.VarChar);
                                // Unlike the supply handler, a non-null amount is cast to double
                                // here, so Double1 must hold a double at this point.
                                parms.Add("@double1", newRow["Double1"] is DBNull ? TypedData.Blank.Value : (double)newRow["Double1"], SqlDbType.Float);
                                sql.Execute(sqlstr, parms);
                            }
                        }
                    }
                }
            }

            // Passes the change event on as plain EventArgs; UsageChanged reads neither argument.
            UsageChanged(sender, (EventArgs)e);
        }

        /// <summary>
        /// After a Yes answer, deletes each selected Water Usage row whose Type is 4, whose
        /// industry is the first selected one and whose Text1 matches, then reloads the grid. Fresh
        /// parameters are built for every selected row. All stored rows with the same description
        /// are removed together.
        /// </summary>
        private void gridWaterUsage_OnRemoveSelectedRows(object sender, QuestionEventArgs e) {
            // Ask for confirmation only for non-empty row being deleted
            if (gridIndustry.ZendeLia_SelectedRows.Count > 0 &&
                    ZendeLiaMessageBox.Show(string.Format(Resources.msg_Delete, "Water Usage", gridWaterUsage.ZendeLia_SelectedRows.Count),
                        null, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                // Get user confirmation before deleting row
                using (Sql sql = new Sql()) {
                    if (sql != null && sql.ConnectionOpen) {
                        DataRow row = ((DataRowView)gridIndustry.ZendeLia_SelectedRows[0]).Row;
                        foreach (DataRowView rowView in gridWaterUsage.ZendeLia_SelectedRows) {
                            string sqlstr = dataFacility.FacilitySql(
                                @"DELETE FROM {0}PreInd2 WHERE Type = 4 AND IndustryName = @industryName AND Text1 = @text1",
                                row["FacName"].ToString(), sql);
                            SqlParams parms = new SqlParams(new[] { new ZendeLiaSqlParam("@industryName", row["IndustryName"], SqlDbType.VarChar),
                            new ZendeLiaSqlParam("@text1", rowView["Text1"], SqlDbType.VarChar) });
                            sql.Execute(sqlstr, parms);
                        }
                        // The reload replaces the bound table and re-wires its events, so the grid
                        // and its total come straight from the database.
                        LoadWaterUsage();
                    }
                }
            }

            // Returning false tells the caller to ignore
            // the save and continue with row deletion
            e.Response = false;
        }

        /// <summary>
        /// Commits pending deletions, then sums numeric Double1 values into the usage caption,
        /// using the most decimal places found among the entries. For example, 10 and 0.125 give
        /// denom 3 and the caption value 10.125.
        /// </summary>
        private void UsageChanged(object sender, EventArgs e) {
			// If the table contents changed, accept them so
			// that the ZendeLiaGrid RowState will be set to Unchanged
			if (((DataTable)gridWaterUsage.ZendeLia_BindingSource.DataSource).GetChanges(DataRowState.Deleted) != null) {
				((DataTable)gridWaterUsage.ZendeLia_BindingSource.DataSource).AcceptChanges();
			}
            int denom = 0; double numer = 0.0;
            foreach (DataRow row in ((DataTable)gridWaterUsage.ZendeLia_BindingSource.DataSource).Rows) {
                if (row["Double1"] is double) {
                    double val = (double)row["Double1"];
                    // The current culture's decimal separator is used, matching how
                    // DoubleEx.ToStringFull is split on the next line.
                    char[] delimiters = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.ToCharArray();
                    int denominator = DoubleEx.ToStringFull(val).Split(delimiters).Length == 2 ? DoubleEx.ToStringFull(val).Split(delimiters)[1].Length : 0;
                    denom = denominator > denom ? denominator : denom;
                    numer += val;
                }
            }
            // With denom 0 the format is "{0:n0}", so all-whole amounts show no decimal part.
            grpWaterSupply_Usage.Text = string.Format(Resources.frm_IndustryWaterUsage_grpUsage, string.Format("{0:n" + denom.ToString() + "}", numer));
        }

        #endregion

        #region Water Discharge

        /// <summary>
        /// Reads Type 5 rows for the first selected industry with two text columns and one amount,
        /// ordered by Text1, and binds them to gridWaterDischarge. Edits are wired to the discharge
        /// rewrite and deletions to the discharge total. No industry or no connection leaves the
        /// grid as it was.
        /// </summary>
        private void LoadWaterDischarge() {
            if (gridIndustry.ZendeLia_SelectedRows.Count > 0) {
                using (Sql sql = new Sql()) {
                    if (sql != null && sql.ConnectionOpen) {
                        DataRow row = ((DataRowView)gridIndustry.ZendeLia_SelectedRows[0]).Row;
                        string sqlstr = dataFacility.FacilitySql(@"SELECT Text1, Text2, Double1 FROM ""{0}PreInd2"" " +
                            @"WHERE Type = 5 AND IndustryName = @industryName " +
                            @"ORDER BY Text1", row["FacName"] as string, sql);
                        gridWaterDischarge.ZendeLia_BindingSource.DataSource = sql.ReadDataTable(
                            sqlstr,
                            new SqlParams("@industryName", row["IndustryName"], SqlDbType.VarChar));

                        // Patch any nulls
                        foreach (DataRow rowView in ((DataTable)gridWaterDischarge.ZendeLia_BindingSource.DataSource).Rows) {
                            // Blank sentinels stored for missing amounts are shown as empty cells,
                            // which the later AcceptChanges keeps from counting as edits.
                            if (rowView["Double1"].Equals(TypedData.Blank.Value)) rowView["Double1"] = DBNull.Value;
                        }

                        // Accept the changes so that rows are not marked as added
                        ((DataTable)gridWaterDischarge.ZendeLia_BindingSource.DataSource).AcceptChanges();

                        // Bind the grid
                        gridWaterDischarge.SetDataBinding(gridWaterDischarge.ZendeLia_BindingSource, null, false);

                        // Disconnect event handlers
                        ((DataTable)gridWaterDischarge.ZendeLia_BindingSource.DataSource).ColumnChanged -= gridWaterDischarge_ColumnChanged;
                        ((DataTable)gridWaterDischarge.ZendeLia_BindingSource.DataSource).RowDeleted -= DischargeChanged;

                        // Reconnect event handlers
                        ((DataTable)gridWaterDischarge.ZendeLia_BindingSource.DataSource).ColumnChanged += gridWaterDischarge_ColumnChanged;
                        ((DataTable)gridWaterDischarge.ZendeLia_BindingSource.DataSource).RowDeleted += DischargeChanged;

                        // Verify that row(s) exist
                        if (gridWaterDischarge.Columns.Count > 0) {
                            // Code for grid column appearance and initialization
                            gridWaterDischarge.ZendeLia_ID = "PreIndType5";
                            gridWaterDischarge.SetColumnProperties();
                            gridWaterDischarge.AliasColumnHeaders();
                            gridWaterDischarge.LoadLayout();
                            gridWaterDischarge.ApplySort("", false);

                            // Select the first row
                            gridWaterDischarge.Select(0);

                            // Refreshes the discharge caption for the freshly loaded rows, as
                            // loading raised no handled table events.
                            DischargeChanged(null, new EventArgs());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens MultiEdit for Add and Add Similar raised by the discharge grid and sets e.Response
        /// to false, so the grid leaves saving and cancelling to that dialog.
        /// </summary>
        private void gridWaterDischarge_SelectionEdit(object sender, SelectionEditEventArgs e) {
            // Deal with a Add New button click on a single ZendeLia grid navigator
            if (sender is ZendeLiaGrid) {
                if (e.Mode == MultiEdit.Mode.addMode || e.Mode == MultiEdit.Mode.addSimilarMode) {
                    using (MultiEdit editForm = new MultiEdit(gridWaterDischarge.ZendeLia_SelectedRows, e.Mode, gridWaterDischarge)) {
                        FormEx.ShowDialog(editForm, this);
                    }
                    // Since you want to embed contained form multi edit must take
                    // full responsibility for save/cancel decision/action
                    e.Response = false;
                }
            }
        }

        /// <summary>
        /// Recomputes the discharge total once a selection edit completes.
        /// </summary>
        private void gridWaterDischarge_AfterSelectionEdit(object sender, SelectionEditEventArgs e) {
            DischargeChanged(sender, e);
        }

        /// <summary>
        /// Only Text1 must be non-empty; Text2 is inserted as it stands, including null or empty
        /// values. A valid saved row becomes a Type 5 record, and a new row starts with Double1 =
        /// 0.
        /// </summary>
        private void gridWaterDischarge_ZendeLia_VerifyDataRow(object sender, RowEventArgs e) {
            if (e.MakeEmpty) {
                // MakeEmpty set to True indicates new row added
                // Set default blank values here
                e.Row["Double1"] = 0D;

                // Return request to accept new row
                e.Success = true;
                return;
            }

            // Default to reject edits
            e.Success = false;

            // Prevent empty Item Description
            if (string.IsNullOrEmpty(e.Row["Text1"] as string)) {
                // Show validation error
                if (e.ShowError) {
                    ZendeLiaMessageBox.Show(string.Format(Resources.err_InvalidItem, "Water Discharge"),
                        null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                // Return request to reject edits
                return;
            }

            // Assume request to accept changes
            e.Success = true;

            // Save changes (if not being deleted)
            if (e.Save) {
                // Request to save row changes
                using (Sql sql = new Sql()) {
                    if (sql != null && sql.ConnectionOpen) {
                        DataRow row = ((DataRowView)gridIndustry.ZendeLia_SelectedRows[0]).Row;
                        // Null amounts are saved as 0d and written back to the row, so the grid
                        // and the database agree.
                        double doubleVal = e.Row["Double1"] is DBNull ? 0d : (double)e.Row["Double1"];
                        string sqlstr = dataFacility.FacilitySql(
                            @"INSERT INTO {0}PreInd2 (Type, IndustryName, Text1, Text2, Double1) " +
                            @"VALUES(5, @industryName, @text1, @text2, @double1)", row["FacName"] as string, sql);

                        SqlParams parms = new SqlParams(new[] {
                            new ZendeLiaSqlParam("@industryName", row["IndustryName"], SqlDbType.VarChar),
                            new ZendeLiaSqlParam("@text1", e.Row["Text1"], SqlDbType.VarChar),
                            new ZendeLiaSqlParam("@text2", e.Row["Text2"], SqlDbType.VarChar),
                            new ZendeLiaSqlParam("@double1", doubleVal, SqlDbType.Float) });
                        e.Success = sql.Execute(sqlstr, parms);
                        e.Row["Double1"] = doubleVal;
                    }
                }
            }
        }

        /// <summary>
        /// Rewrites all Type 5 rows for each selected industry whenever any column of the bound
        /// discharge table changes. The existing set is deleted, and the grid's rows are inserted
        /// again only if that delete succeeds. A blank or null Double1 is first turned into 0. The
        /// discharge caption is refreshed last.
        /// </summary>
        private void gridWaterDischarge_ColumnChanged(object sender, DataColumnChangeEventArgs e) {
            if (e.Column.ColumnName.Equals("Double1")) {
                // Process nulls
                if (e.Row["Double1"] is DBNull || (new TypedData(e.Row["Double1"])).IsBlank()) {
                    // Set null values to zero.
                    e.Row["Double1"] = 0D;
                }
            }
            using (Sql sql = new Sql()) {
                if (sql != null && sql.ConnectionOpen) {
                    DataRow row;
                    string sqlstr;
                    foreach (DataRowView existingRow in gridIndustry.ZendeLia_SelectedRows) {
                        row = existingRow.Row;
                        sqlstr = dataFacility.FacilitySql(@"DELETE FROM {0}PreInd2 WHERE Type = 5 AND IndustryName = @industryName",
                            row["FacName"] as string, sql);
                        // All four parameters are created up front with placeholder values. The
                        // delete uses @industryName, and the insert loop overwrites @text1, @text2
                        // and @double1 for each row while keeping this industry's @industryName.
                        SqlParams parms = new SqlParams(new[] { new ZendeLiaSqlParam("@industryName", row["IndustryName"], SqlDbType.VarChar),
                            new ZendeLiaSqlParam("@text1", "", SqlDbType.VarChar),
                            new ZendeLiaSqlParam("@text2", "", SqlDbType.VarChar),
                            new ZendeLiaSqlParam("@double1", 0d, SqlDbType.Float) });
                        // Remove from starting your subset
                        if (sql.Execute(sqlstr, parms)) {
                            // Add back your subset
                            foreach (DataRow newRow in ((DataTable)gridWaterDischarge.ZendeLia_SelectedBindingSource.DataSource).Rows) {
                                sqlstr = dataFacility.FacilitySql(
                                    @"INSERT INTO {0}PreInd2 (Type, IndustryName, Text1, Text2, Double1) " +
                                    @"VALUES (5, @industryName, @text1, @text2, @double1)", row["FacName"] as string, sql);
                                // Reusing one parameter set means every value must be reassigned
                                // for each row; skipping a line would carry over the previous
                                // row's value.
                                parms["@text1"].Value = newRow["Text1"];
                                parms["@text2"].Value = newRow["Text2"];
                                // DBNull is stored as the TypedData.Blank sentinel, which
                                // LoadWaterDischarge turns back into an empty cell.
                                parms["@double1"].Value = (newRow["Double1"] is DBNull ? TypedData.Blank.Value : (double)newRow["Double1"]);
                                sql.Execute(sqlstr, parms);
                            }
                        }
                    }
                }
            }
            // Refreshes the discharge caption after the rewrite, whether or not the database was
            // reachable.
            DischargeChanged(sender, (EventArgs)e);
        }

        /// <summary>
        /// After a Yes answer, deletes every Type 5 record of the first selected industry whose
        /// Text1 matches a selected discharge row, then reloads the grid. Matching by Text1 alone
        /// removes all rows that share a description.
        /// </summary>
        private void gridWaterDischarge_OnRemoveSelectedRows(object sender, QuestionEventArgs e) {
            // Ask for confirmation only for non-empty row being deleted
            if (gridIndustry.ZendeLia_SelectedRows.Count > 0 &&
                    ZendeLiaMessageBox.Show(string.Format(Resources.msg_Delete, "Water Discharge", gridWaterDischarge.ZendeLia_SelectedRows.Count),
                        null, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                // Get user confirmation before deleting row
                using (Sql sql = new Sql()) {
                    if (sql != null && sql.ConnectionOpen) {
                        DataRow row = ((DataRowView)gridIndustry.ZendeLia_SelectedRows[0]).Row;
                        foreach (DataRowView rowView in gridWaterDischarge.ZendeLia_SelectedRows) {
                            string sqlstr = dataFacility.FacilitySql(
                                @"DELETE FROM {0}PreInd2 WHERE Type = 5 AND IndustryName = @industryName AND Text1 = @text1",
                                row["FacName"].ToString(), sql);
                            SqlParams parms = new SqlParams(new[] { new ZendeLiaSqlParam("@industryName", row["IndustryName"], SqlDbType.VarChar),
                                new ZendeLiaSqlParam("@text1", rowView["Text1"], SqlDbType.VarChar) });
                            // Delete results are not checked, so later rows are still attempted
                            // after a failure.
                            sql.Execute(sqlstr, parms);
                        }
                        LoadWaterDischarge();
                    }
                }
            }

            // Returning false tells the caller to ignore
            // the save and continue with row deletion
            e.Response = false;
        }

        /// <summary>
        /// Commits pending deletions, then writes the sum of numeric Double1 values into the
        /// discharge caption, using the greatest decimal count among them. For example, 4.5 and
        /// 0.75 give "{0:n2}" and 5.25.
        /// </summary>
        private void DischargeChanged(object sender, EventArgs e) {
			// If the table contents changed, accept them so
			// that the ZendeLiaGrid RowState will be set to Unchanged
			if (((DataTable)gridWaterDischarge.ZendeLia_BindingSource.DataSource).GetChanges(DataRowState.Deleted) != null) {
				((DataTable)gridWaterDischarge.ZendeLia_BindingSource.DataSource).AcceptChanges();
			}
            int denom = 0; double numer = 0.0;
            foreach (DataRow row in ((DataTable)gridWaterDischarge.ZendeLia_BindingSource.DataSource).Rows) {
                if (row["Double1"] is double) {
                    double val = (double)row["Double1"];
                    char[] delimiters = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.ToCharArray();
                    int denominator = DoubleEx.ToStringFull(val).Split(delimiters).Length == 2 ? DoubleEx.ToStringFull(val).Split(delimiters)[1].Length : 0;
                    denom = denominator > denom ? denominator : denom;
                    numer += val;
                }
            }
            // The caption format comes from a resource string, with the already formatted total
            // passed in as its argument.
            grpWaterSupply_Discharge.Text = string.Format(Resources.frm_IndustryWaterUsage_grpDischarge, string.Format("{0:n" + denom.ToString() + "}", numer));
        }

        #endregion

        #region Sampling Locations

        /// <summary>
        /// Loads the sampling points of the first selected industry's facility into
        /// gridSamplingLoc. The query takes LocType 8 rows from the facility's Location table and
        /// joins them to UserSecurity rows for the licensed user name. It also counts matching LP
        /// rows per location into ~AssocPar. After dt_patch_LocDetail processes the table for
        /// PreSampPoint locations, rows whose PreIndustry differs from the industry name are
        /// dropped.
        /// </summary>
        private void LoadSamplingLoc() {
            if (gridIndustry.ZendeLia_SelectedRows.Count > 0) {
                using (Sql sql = new Sql()) {
                    if (sql != null && sql.ConnectionOpen) {
                        DataRow row = ((DataRowView)gridIndustry.ZendeLia_SelectedRows[0]).Row;
                        // The Security column is read from LPSetupDataDefault and later given the
                        // SecurityType values on the grid.
                        string sqlstr = dataFacility.FacilitySql(@"SELECT '{1}' AS FacName, LocName, Description, InService, " +
                            @"CAST(LocType AS INTEGER) AS LocType, CAST(Sort AS INTEGER) AS 'Sort', " +
                            @"Notes, Detail, LPSetupDataDefault AS ""Security"", " +
                            @"(SELECT COUNT(*) FROM LP WHERE t1.LocName = LocName AND '{0}' = FacDir) AS '~AssocPar' " +
                            @"FROM ""{0}Location"" AS t1 INNER JOIN ""UserSecurity"" AS t2 ON t2.FacDir = '{0}' " +
                            @"WHERE UserName = @userName AND LocType = 8", row["FacName"] as string, sql);

                        // The user name goes in as a parameter, so only that user's security rows
                        // take part in the join.
                        DataTable dt = sql.ReadDataTable(sqlstr,
                            new SqlParams("@userName", ZendeLiaLicense.UserName, SqlDbType.VarChar));

                        dataLocation.dt_patch_LocDetail(dt, dataLocation.LocType.PreSampPoint, true);

                        // Walking backwards lets RemoveAt drop rows without skipping the one that
                        // shifts into the freed index. For example, with 3 rows where only row 0
                        // matches, index 2 and then index 1 are removed.
                        for (int i = dt.Rows.Count - 1; i >= 0; i-- ) {
                            // The comparison is case-sensitive ordinal equality between the row's
                            // PreIndustry and the selected IndustryName.
                            if (!(dt.Rows[i]["PreIndustry"] as string).Equals(row["IndustryName"] as string)) {
                                dt.Rows.RemoveAt(i);
                            }
                        }

                        // Unlike the water grids, no table events are attached here; changes
                        // happen only through the selection-edit and remove handlers, which reload
                        // this grid.
                        gridSamplingLoc.ZendeLia_BindingSource.DataSource = dt;

                        // Bind the grid
                        gridSamplingLoc.SetDataBinding(gridSamplingLoc.ZendeLia_BindingSource, null, false);

                        // Verify that row(s) exist
                        if (gridSamplingLoc.Columns.Count > 0) {
                            // Code for grid column appearance and initialization
                            gridSamplingLoc.ZendeLia_ID = "IndLocSamp";
                            // Security is mapped to SecurityType before the shared column setup,
                            // header aliasing, saved layout and sort are applied.
                            gridSamplingLoc.SetValues("Security", typeof(SecurityType));
                            gridSamplingLoc.SetColumnProperties();
                            gridSamplingLoc.AliasColumnHeaders();
                            gridSamplingLoc.LoadLayout();
                            gridSamplingLoc.ApplySort("", false);

                            // Select the first row
                            gridSamplingLoc.Select(0);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For Add or Add Similar, lets the user pick PreSampPoint locations in the first selected
        /// industry's facility. It stamps each picked row's PreIndustry with the industry name and
        /// reloads the grid. e.Response is set to false in both modes, even when no industry is
        /// selected and nothing is picked.
        /// </summary>
        private void gridSamplingLoc_SelectionEdit(object sender, SelectionEditEventArgs e) {
            // Deal with a Add New button click on a single ZendeLia grid navigator
            if (sender is ZendeLiaGrid) {
                if (e.Mode == MultiEdit.Mode.addMode || e.Mode == MultiEdit.Mode.addSimilarMode) {
                    if (gridIndustry.ZendeLia_SelectedRows.Count > 0) {
                        DataRow row = ((DataRowView)gridIndustry.ZendeLia_SelectedRows[0]).Row;
                        // No SQL runs in this method; the reload that follows shows whatever
                        // PreIndustry values the stored location details hold.
                        DataRow[] locs = new dataLocation(row["FacName"] as string, dataLocation.LocType.PreSampPoint).GetSelectedItems(this);
                        foreach (DataRow locRow in locs) {
                            // Set the associated industry
                            locRow["PreIndustry"] = row["IndustryName"];
                        }
                        LoadSamplingLoc();
                    }
                    // Since you want to embed contained form multi edit must take
                    // full responsibility for save/cancel decision/action
                    e.Response = false;
                }
            }

            // Remove Add Similar button from the Add New button since it does not work here
            if (
                sender is ToolStripItem &&
                navSamplingLoc.NewItem.DropDownItems.ContainsKey("AddSimilar")
            ) {
                // When a toolstrip item raises this event, the Add Similar entry is removed from
                // the Add New drop-down; ContainsKey limits this to the first time.
                navSamplingLoc.NewItem.DropDownItems.RemoveByKey("AddSimilar");
            }
        }

        /// <summary>
        /// After confirmation, rewrites the Detail column of each selected sampling point's LocType
        /// 8 Location record and reloads the grid. The new value is the selected row's current
        /// contents, passed through ObjectFromStructure. Records are matched by LocName within the
        /// first selected industry's facility. e.Response is set to false whatever the user
        /// answers.
        /// </summary>
        private void gridSamplingLoc_OnRemoveSelectedRows(object sender, QuestionEventArgs e) {
            if (gridIndustry.ZendeLia_SelectedRows.Count > 0) {
                DataRow row = ((DataRowView)gridIndustry.ZendeLia_SelectedRows[0]).Row;
                // Ask for confirmation
                if (ZendeLiaMessageBox.Show(string.Format("|[1]\\[0]|.msg_Continue|This will remove the selected sampling point associations from industry '{0}'{1}{2} selected",
                        row["IndustryName"], Environment.NewLine, gridSamplingLoc.ZendeLia_SelectedRows.Count),
                            null, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                    // Get user confirmation before deleting row
                    using (Sql sql = new Sql()) {
                        if (sql != null && sql.ConnectionOpen) {
                            string sqlstr = dataFacility.FacilitySql(
                                @"UPDATE {0}Location SET Detail = @detail WHERE LocName = @locName AND LocType = 8",
                                row["FacName"] as string, sql);
                            foreach (DataRowView rowView in gridSamplingLoc.ZendeLia_SelectedRows) {
                                // The detail object goes in as VarBinary, with the final true flag
                                // marked inline as serialise.
                                SqlParams parms = new SqlParams(new[] {
                                    new ZendeLiaSqlParam("@locName", rowView["LocName"], SqlDbType.VarChar),
                                    new ZendeLiaSqlParam("@detail", (new dataLocation()).ObjectFromStructure(rowView.Row), SqlDbType.VarBinary,
                                    true) });  // Serialize
                                sql.Execute(sqlstr, parms);
                            }

                            // The reload reapplies the PreIndustry filter, so the grid lists only
                            // locations whose stored detail still names this industry.
                            LoadSamplingLoc();
                        }
                    }
                }
            }

            // Returning false tells the caller to ignore
            // the save and continue with row deletion
            e.Response = false;
        }

        private void gridSamplingLoc_SelectionChanged(object sender, SelectionEventArgs e) {
            // Any selection change in the sampling grid refreshes the status-bar hint.
            SetSamplingLocInfoText();
        }

        /// <summary>
        /// Writes a hint naming the first selected industry and its facility into the sampling
        /// status bar; with no industry selected the previous text stays.
        /// </summary>
        private void SetSamplingLocInfoText() {
            if (gridIndustry.ZendeLia_SelectedRows.Count > 0) {
                string infoFormat = "Add new or edit existing Sampling Locations entries for '{0}' in facility '{1}' by selecting single or multiple entries.";
                string industryName = ((DataRowView)gridIndustry.ZendeLia_SelectedRows[0])["IndustryName"] as string;
                string facName = ((DataRowView)gridIndustry.ZendeLia_SelectedRows[0])["FacName"] as string;
                statusBar_SamplingLoc.ZendeLia_StatusText = string.Format(infoFormat, industryName, facName);
            }
        }
        #endregion

        #region Images
        private void LoadImages() {
        }

        private void btnAddImage_Click(object sender, System.EventArgs e) {
        }

        private void btnDeleteImage_Click(object sender, EventArgs e) {
        }

        private void btnEditDetail_Click(object sender, EventArgs e) {
        }

        private void btnOpenImage_Click(object sender, EventArgs e) {
        }

        private void mnuDisplayStyle_Thumbnail_Click(object sender, EventArgs e) {
            // Each display-style menu item switches the image list to one Manina view mode:
            // thumbnails, gallery, pane or details.
            imageListView.View = Manina.Windows.Forms.View.Thumbnails;
        }

        private void mnuDisplayStyle_Gallery_Click(object sender, EventArgs e) {
            imageListView.View = Manina.Windows.Forms.View.Gallery;
        }

        private void mnuDisplayStyle_Pane_Click(object sender, EventArgs e) {
            imageListView.View = Manina.Windows.Forms.View.Pane;
        }

        private void mnuDisplayStyle_Detail_Click(object sender, EventArgs e) {
            imageListView.View = Manina.Windows.Forms.View.Details;
        }
        #endregion

        #endregion
    }
}
