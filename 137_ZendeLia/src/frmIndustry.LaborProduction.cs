/*
 * Maintains the labor, production/material and water-supply tabs of the industry form. Each tab
 * stores its rows in the facility's PreInd2 table, told apart by Type: 0 for products, 1 for
 * materials, 2 for labor schedules and 3 for water supply. The industry is read from
 * gridIndustry's selection, usually its first selected row. There are three write paths:
 * VerifyDataRow validates and inserts one new row, ColumnChanged deletes an industry's whole Type
 * set and re-inserts every grid row, and OnRemoveSelectedRows deletes rows matched by Text1 and
 * then reloads the tab. Every database step opens its own Sql inside a using block and does
 * nothing when the connection is not open.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using ZendeLia.SharedResources.Properties;
using C1.Win.C1TrueDBGrid;

namespace ZendeLia
{
    public partial class frmIndustry: ZendeLiaForm
    { 

        #region Private Methods

        #region Labor Tab

        /// <summary>
        /// Re-totals the shift hours after a multi-row edit by reusing gridLabor_ShiftsChanged, so
        /// the status bar matches the edited values.
        /// </summary>
        private void gridLabor_AfterSelectionEdit(object sender, SelectionEditEventArgs e)
        {
            gridLabor_ShiftsChanged(sender, e);
        }

        /// <summary>
        /// Keeps the database in step with the labor grid on any column change. For each industry
        /// selected in gridIndustry, it deletes every Type 2 row, then inserts one row for each row
        /// of the table behind ZendeLia_SelectedBindingSource. It then refreshes the hours total.
        /// Example: with two industries selected and three labor rows, this runs two deletes and
        /// six inserts, and both industries end up with the same three schedules.
        /// </summary>
        private void gridLabor_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (e.Column.ColumnName.Equals("Double1"))
            {
                // A null or blank hours value is replaced with 0.0 before anything is written, so
                // the changed row carries a number into the inserts and the total.
                if (e.Row[e.Column.ColumnName] is DBNull || new TypedData(e.Row[e.Column.ColumnName]).IsBlank())
                    e.Row[e.Column.ColumnName] = 0.0;
            }

            // When the connection does not open, nothing is written, but the hours total at the
            // end is still refreshed.
            using (Sql sql = new Sql())
            {
                if (sql != null && sql.ConnectionOpen)
                {
                    foreach (DataRowView drSelected in this.gridIndustry.ZendeLia_SelectedRows)
                    {
                        string sqlCommand = dataFacility.FacilitySql("DELETE FROM {0}PreInd2 WHERE Type = 2 AND IndustryName = @industryName", drSelected["FacName"] as string, sql);
                        // The inserts for an industry run only when its delete reports success, so
                        // a failed delete leaves that industry's stored schedules untouched.
                        if (sql.Execute(sqlCommand, new SqlParams("@industryName", drSelected["IndustryName"], SqlDbType.VarChar)))
                        {
                            foreach (DataRow dr in ((DataTable)gridLabor.ZendeLia_SelectedBindingSource.DataSource).Rows)
                            {
                                // The seven Day columns are packed into a seven-character string
                                // of '1' and '0', Day1 first, which is stored in Text2. For
                                // example, Day1 and Day3 checked with the rest clear gives
                                // "1010000".
                                StringBuilder sbDayFlags = new StringBuilder();
                                sbDayFlags.Append((bool)dr["Day1"] ? "1" : "0");
                                sbDayFlags.Append((bool)dr["Day2"] ? "1" : "0");
                                sbDayFlags.Append((bool)dr["Day3"] ? "1" : "0");
                                sbDayFlags.Append((bool)dr["Day4"] ? "1" : "0");
                                sbDayFlags.Append((bool)dr["Day5"] ? "1" : "0");
                                sbDayFlags.Append((bool)dr["Day6"] ? "1" : "0");
                                sbDayFlags.Append((bool)dr["Day7"] ? "1" : "0");

                                // Each row is written under the selected industry's name, not any
                                // name held in the labor row itself.
                                sqlCommand = dataFacility.FacilitySql("INSERT INTO {0}PreInd2 (Type, IndustryName, Text1, Text2, Double1) VALUES (2, @industryName, @text1, @text2, @double1)", drSelected["FacName"] as string, sql);
                                // The hours value is sent as a Float, and a null cell is written
                                // as 0.0.
                                SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam("@industryName", drSelected["IndustryName"], SqlDbType.VarChar, false),
                                                                     new ZendeLiaSqlParam("@text1", dr["Text1"], SqlDbType.VarChar, false),
                                                                     new ZendeLiaSqlParam("@text2", sbDayFlags.ToString(), SqlDbType.VarChar, false),
                                                                     new ZendeLiaSqlParam("@double1", (dr["Double1"] is DBNull) ? 0.0 : (double)dr["Double1"], SqlDbType.Float, false));
                                sql.Execute(sqlCommand, sqlParams);
                            }
                        }
                    }
                }
            }
            // The total is recalculated even when no database work happened.
            gridLabor_ShiftsChanged(sender, e);
        }

        /// <summary>
        /// Fires when a change is detected in the Schedule times for labor.  Check for precision and total the shift entry hours.
        /// </summary>
        /// <param name="sender">The object that fires this event.</param>
        /// <param name="e">The event.</param>
        private void gridLabor_ShiftsChanged(object sender, EventArgs e)
        {
            // Determine if numbers need formatted to '#.#' or '#.##'
            int decimalPlacesCount = 0;
            // Sums Double1 over every row of the grid's own table (ZendeLia_BindingSource),
            // skipping cells that do not hold a double, such as DBNull.
            double shiftEntryHours = 0.0;
            foreach (DataRow drRow in ((DataTable)gridLabor.ZendeLia_BindingSource.DataSource).Rows)
            {
                if (drRow["Double1"] is double)
                {
                    double doubleValue = (double)drRow["Double1"];
                    // Counts the digits after the current culture's decimal separator in
                    // ToStringFull's text; text with no separator counts as 0. Example: text "1.5"
                    // gives 1 and "2.25" gives 2.
                    int tempCount = doubleValue.ToStringFull().Split(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.ToCharArray()).Length == 2 ?
                        doubleValue.ToStringFull().Split(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.ToCharArray())[1].Length : 0;
                    // Keeps the largest count seen, so the total shows as many decimals as the
                    // most precise entry. With 1.5 and 2.25, the total 3.75 is formatted with "n2"
                    // as "3.75". With whole numbers only, "n0" is used.
                    decimalPlacesCount = tempCount > decimalPlacesCount ? tempCount : decimalPlacesCount;
                    shiftEntryHours = shiftEntryHours + doubleValue;
                }
            }

            // Show the schedule total using format determined.
            this.statusBar_Labor.ZendeLia_StatusText = string.Format(Resources.frm_IndustryLabor_grpShifts, string.Format("{0:n" + decimalPlacesCount + "}", shiftEntryHours));
        }

        /// <summary>
        /// Evaluates TextType 2 entries on the current Industry for Labor.
        /// </summary>
        /// <param name="sender">The object the fired the event.</param>
        /// <param name="e">The arguments for the event.</param>
        /// <remarks>Figures by default disallow WorkweekText entries that are the same for the same Industry</remarks>
        private void gridLabor_ZendeLia_VerifyDataRow(object sender, RowEventArgs e)
        {
            // MakeEmpty asks only for defaults on a new row; no validation or database work
            // happens in this branch.
            if (e.MakeEmpty)
            {
                // Create an empty row--new row with default values.
                e.Row["Day1"] = false;
                e.Row["Day2"] = false;
                e.Row["Day3"] = false;
                e.Row["Day4"] = false;
                e.Row["Day5"] = false;
                e.Row["Day6"] = false;
                e.Row["Day7"] = false;
                // Starting the hours at zero means a fresh row never reaches the insert or the
                // hours total as a null.
                e.Row["Double1"] = 0;
                e.Success = true;
            }
            else
            {
                // Success starts false, so both the empty-schedule path and the duplicate path end
                // with the row rejected.
                e.Success = false;
                // Text1 holds the schedule name. A null or empty value, or one that is not a
                // string, is refused before any query runs.
                if (string.IsNullOrEmpty(e.Row["Text1"] as string))
                {
                    if (e.ShowError)
                        ZendeLiaMessageBox.Show(this, "Schedule cannot be empty.", null, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    using (Sql sql = new Sql())
                    {
                        if (sql != null && sql.ConnectionOpen)
                        {
                            // The facility and industry always come from the first selected
                            // industry, even when several are selected.
                            string facilityName = ((DataRow)((DataRowView)gridIndustry.ZendeLia_SelectedRows[0]).Row)["FacName"] as string;
                            string industryName = ((DataRow)((DataRowView)gridIndustry.ZendeLia_SelectedRows[0]).Row)["IndustryName"] as string;
                            // Counts stored Type 2 rows for this industry that have the same
                            // Text1. Any count above zero rejects the row, which keeps Text1
                            // unique per industry; the labor delete handler relies on that when it
                            // deletes by Text1.
                            string sqlCommand = dataFacility.FacilitySql("SELECT COUNT(*) FROM {0}PreInd2 WHERE Type = 2 AND IndustryName = @industryName AND Text1 = @text1", facilityName, sql);
                            SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam("@industryName", (object)industryName, SqlDbType.VarChar, false),
                                                                new ZendeLiaSqlParam("@text1", e.Row["Text1"], SqlDbType.VarChar, false));
                            int recordCount = sql.ReadInt(sqlCommand, sqlParams);
                            if (recordCount > 0)
                            {
                                if (e.ShowError)
                                    ZendeLiaMessageBox.Show(this, "Schedule already exists.", null, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                // Returning here leaves Success false and skips the insert.
                                return;
                            }
                        }
                    }
                    // If the connection did not open, the duplicate check above was skipped and
                    // the row is still accepted.
                    e.Success = true;
                    // Save separates a request that only validates from one that must also store
                    // the row.
                    if (e.Save)
                    {
                        using (Sql sql = new Sql())
                        {
                            if (sql != null && sql.ConnectionOpen)
                            {
                                DataRow drIndustry = ((DataRow)((DataRowView)gridIndustry.ZendeLia_SelectedRows[0]).Row);

                                // Same seven-character day string as in gridLabor_ColumnChanged,
                                // built here from the row being verified.
                                StringBuilder sbDayFlags = new StringBuilder();
                                sbDayFlags.Append((bool)e.Row["Day1"] ? "1" : "0");
                                sbDayFlags.Append((bool)e.Row["Day2"] ? "1" : "0");
                                sbDayFlags.Append((bool)e.Row["Day3"] ? "1" : "0");
                                sbDayFlags.Append((bool)e.Row["Day4"] ? "1" : "0");
                                sbDayFlags.Append((bool)e.Row["Day5"] ? "1" : "0");
                                sbDayFlags.Append((bool)e.Row["Day6"] ? "1" : "0");
                                sbDayFlags.Append((bool)e.Row["Day7"] ? "1" : "0");

                                // A null hours value is stored as 0.0 and then written back to the
                                // row, so the grid matches what was inserted.
                                double doubleValue = (e.Row["Double1"] is DBNull) ? 0.0 : (double)e.Row["Double1"];
                                string sqlCommand = dataFacility.FacilitySql("INSERT INTO {0}PreInd2 (Type, IndustryName, Text1, Text2, Double1) VALUES(2, @industryName, @text1, @text2, @double1)", (string)drIndustry["FacName"], sql);
                                SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam("@industryName", drIndustry["IndustryName"], SqlDbType.VarChar, false),
                                                                    new ZendeLiaSqlParam("@text1", e.Row["Text1"], SqlDbType.VarChar, false),
                                                                    new ZendeLiaSqlParam("@text2", sbDayFlags.ToString(), SqlDbType.VarChar, false),
                                                                    new ZendeLiaSqlParam("@double1", doubleValue, SqlDbType.Float, false));
                                // Success stays true whatever Execute returns; the product and
                                // material handlers instead take Success from Execute.
                                sql.Execute(sqlCommand, sqlParams);
                                e.Row["Double1"] = doubleValue;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fires when a request to delete is received from the schelude grid.
        /// </summary>
        /// <param name="sender">The object that fires this event.</param>
        /// <param name="e">The arguments of this event.</param>
        private void gridLabor_OnRemoveSelectedRows(object sender, QuestionEventArgs e)
        {
            // The confirmation text fills Resources.msg_Delete with the label "Industry Labor" and
            // the number of selected labor rows.
            if (ZendeLiaMessageBox.Show(string.Format(Resources.msg_Delete, "Industry Labor", gridLabor.ZendeLia_SelectedRows.Count), null, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                using (Sql sql = new Sql())
                {
                    if (sql != null && sql.ConnectionOpen)
                    {
                        DataRow drIndustry = ((DataRow)((DataRowView)gridIndustry.ZendeLia_SelectedRows[0]).Row);

                        // Each selected schedule is deleted by IndustryName and Text1 under the
                        // first selected industry. gridLabor_ZendeLia_VerifyDataRow keeps Text1
                        // unique per industry, so each delete matches one schedule.
                        foreach (DataRowView drSelected in gridLabor.ZendeLia_SelectedRows)
                        {
                            string sqlCommand = dataFacility.FacilitySql("DELETE FROM \"{0}PreInd2\" WHERE Type = 2 AND IndustryName = @industryName AND Text1 = @text1", drIndustry["FacName"].ToString(), sql);
                            SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam("@industryName", drIndustry["IndustryName"], SqlDbType.VarChar, false),
                                                                 new ZendeLiaSqlParam("@text1", drSelected["Text1"], SqlDbType.VarChar, false));
                            sql.Execute(sqlCommand, sqlParams);
                        }
                        // Reloads the labor grid from the database after all the deletes.
                        this.LoadLabor();
                    }
                }
            }
            // e.Response is cleared on every path, whether the user answered Yes or No.
            e.Response = false;
        }

        private void gridLabor_SelectionChanged(object sender, SelectionEventArgs e)
        {
            SetLaborInfoText();
        }

        /// <summary>
        /// Writes a hint to the labor status bar naming the first selected industry and its
        /// facility, or a generic hint when no industry is selected.
        /// </summary>
        private void SetLaborInfoText()
        {
            if (this.gridIndustry.ZendeLia_SelectedRows.Count > 0)
            {
                string statusMsg = "Add new or edit existing Labor entries for '{0}' in facility '{1}' by selecting single or multiple entries.";
                string industryName = ((DataRowView)this.gridIndustry.ZendeLia_SelectedRows[0])["IndustryName"] as string;
                string facilityName = ((DataRowView)this.gridIndustry.ZendeLia_SelectedRows[0])["FacName"] as string;
                this.statusBar_Labor.ZendeLia_StatusText = string.Format(statusMsg, industryName, facilityName);
            }
            else
            {
                this.statusBar_Labor.ZendeLia_StatusText = "Add new or edit existing Labor entries by selecting single or multiple entries.";
            }
        }
        #endregion Labor Tab

        #region Production and Material Tab
        /// <summary>
        /// Fills the Production tab for the first selected industry: the status text, the two
        /// processing text boxes, the product grid (Type 0 rows ordered by Text2) and the material
        /// grid (Type 1 rows ordered by Text1). It then rebinds both grids, restores their layouts
        /// and reattaches their ColumnChanged handlers. Both delete handlers call it again, so
        /// every step must be able to run more than once. Nothing happens when no industry is
        /// selected.
        /// </summary>
        private void LoadProduction()
        {
            if (this.gridIndustry.ZendeLia_SelectedRows.Count > 0)
            {
                DataRow drIndustry = ((DataRow)((DataRowView)this.gridIndustry.ZendeLia_SelectedRows[0]).Row);
                this.statusBar_Production.ZendeLia_StatusText = string.Format(Resources.frm_IndustryProduction_Status, drIndustry["IndustryName"] as string, drIndustry["FacName"] as string);

                // ToString turns a DBNull cell into an empty text box.
                this.txtProcessingContinuous.Text = drIndustry["ProcessCont"].ToString();
                this.txtProcessingBatch.Text = drIndustry["ProcessBatch"].ToString();

                // Load product grid.
                using (Sql sql = new Sql())
                {
                    if (sql != null && sql.ConnectionOpen)
                    {
                        string sqlCommand = dataFacility.FacilitySql("SELECT Text1, Text2, Double1 FROM {0}PreInd2 WHERE Type = 0 AND IndustryName = @industryName ORDER BY Text2", drIndustry["FacName"] as string, sql);
                        // The query selects only Text1, Text2 and Double1, so the grid never sees
                        // Type or IndustryName.
                        this.gridProduct.ZendeLia_BindingSource.DataSource = sql.ReadDataTable(sqlCommand, new SqlParams("@industryName", drIndustry["IndustryName"], SqlDbType.VarChar));

                        sqlCommand = dataFacility.FacilitySql("SELECT Text1, Text2, Double1 FROM {0}PreInd2 WHERE Type = 1 AND IndustryName = @industryName ORDER BY Text1", drIndustry["FacName"] as string, sql);
                        this.gridMaterial.ZendeLia_BindingSource.DataSource = sql.ReadDataTable(sqlCommand, new SqlParams("@industryName", drIndustry["IndustryName"], SqlDbType.VarChar));
                    }
                }
                foreach (DataRow dr in ((DataTable)gridProduct.ZendeLia_BindingSource.DataSource).Rows)
                {
                    // The stored blank marker (TypedData.Blank.Value) is turned into DBNull, so
                    // the grid shows an empty cell instead of the marker value.
                    if (dr["Double1"].Equals(TypedData.Blank.Value)) dr["Double1"] = DBNull.Value;
                }
                foreach (DataRow dr in ((DataTable)gridMaterial.ZendeLia_BindingSource.DataSource).Rows)
                {
                    if (dr["Double1"].Equals(TypedData.Blank.Value)) dr["Double1"] = DBNull.Value;
                }

                // Reset the data containers and binding to the grids.
                ((DataTable)gridProduct.ZendeLia_BindingSource.DataSource).AcceptChanges();
                // AcceptChanges above resets the rows to Unchanged, so the blank-to-DBNull swaps
                // do not show as pending edits. The grid is then rebound to the freshly loaded
                // table.
                gridProduct.SetDataBinding(gridProduct.ZendeLia_BindingSource, null, false);
                // The layout steps need the bound columns, so they are skipped when binding
                // produced none.
                if (gridProduct.Columns.Count > 0)
                {
                    // The button on the code column opens the NAICS picker in
                    // gridProduct_ZendeLia_OnButtonClick.
                    gridProduct.Splits[0].DisplayColumns["Text2"].Button = true;
                    gridProduct.Splits[0].DisplayColumns["Text2"].OwnerDraw = true;
                    // Load Layout
                    gridProduct.ZendeLia_ID = "PreIndType0"; // important to setup ZendeLia_Properties
                    // ZendeLia_ID has to be set before this call, per the note above.
                    gridProduct.SetColumnProperties();      
                    gridProduct.AliasColumnHeaders();
                    gridProduct.LoadLayout();
                    gridProduct.ApplySort("", false);
                    // Puts the selection on the first product row.
                    gridProduct.Select(0);
                }
                ((DataTable)gridMaterial.ZendeLia_BindingSource.DataSource).AcceptChanges();
                // The material table is accepted and rebound the same way as the product table.
                gridMaterial.SetDataBinding(gridMaterial.ZendeLia_BindingSource, null, false);

                // Reset event handling for both grids.
                ((DataTable)gridProduct.ZendeLia_SelectedBindingSource.DataSource).ColumnChanged -= gridProduct_ColumnChanged;
                ((DataTable)gridMaterial.ZendeLia_SelectedBindingSource.DataSource).ColumnChanged -= gridMaterial_ColumnChanged;
                ((DataTable)gridProduct.ZendeLia_SelectedBindingSource.DataSource).ColumnChanged += gridProduct_ColumnChanged;
                ((DataTable)gridMaterial.ZendeLia_SelectedBindingSource.DataSource).ColumnChanged += gridMaterial_ColumnChanged;

                // Materials get the same layout steps as products, under their own ZendeLia_ID.
                if (gridMaterial.Columns.Count > 0)
                {
                    // Load Layout
                    gridMaterial.ZendeLia_ID = "PreIndType1"; // important to setup ZendeLia_Properties
                    gridMaterial.SetColumnProperties();

                    gridMaterial.AliasColumnHeaders();
                    gridMaterial.LoadLayout();
                    gridMaterial.ApplySort("", false);
                    gridMaterial.Select(0);
                }
            }
        }

        #region Products

        /// <summary>
        /// Opens the MultiEdit dialog modally for add and edit requests on the product grid,
        /// passing the selected rows and the grid. It then clears e.Response; other modes, or a
        /// sender that is not a ZendeLiaGrid, leave e untouched.
        /// </summary>
        private void gridProduct_SelectionEdit(object sender, SelectionEditEventArgs e)
        {
            // Add rows through multiedit form.
            if (sender is ZendeLiaGrid)
            {
                if (e.Mode == MultiEdit.Mode.addMode || e.Mode == MultiEdit.Mode.editMode) 
                {
                    using (MultiEdit multiEdit = new MultiEdit(this.gridProduct.ZendeLia_SelectedRows, e.Mode, this.gridProduct))
                    {
                        FormEx.ShowDialog(multiEdit, this);
                    }
	                e.Response = false;
                }
            }
        }

        /// <summary>
        /// Same full rewrite as the labor handler, but for Type 0 product rows: for each selected
        /// industry, one delete and then one insert per row. Text2 is taken from the row as it is,
        /// instead of being built from day flags.
        /// </summary>
        private void gridProduct_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (e.Column.ColumnName.Equals("Double1"))
            {
                if (e.Row[e.Column.ColumnName] is DBNull || new TypedData(e.Row[e.Column.ColumnName]).IsBlank())
                    e.Row[e.Column.ColumnName] = 0.0;
            }

            using (Sql sql = new Sql())
            {
                if (sql != null && sql.ConnectionOpen)
                {
                    foreach (DataRowView drSelected in this.gridIndustry.ZendeLia_SelectedRows)
                    {
                        string sqlCommand = dataFacility.FacilitySql("DELETE FROM {0}PreInd2 WHERE Type = 0 AND IndustryName = @industryName", drSelected["FacName"] as string, sql);
                        SqlParams sqlParams = new SqlParams("@industryName", drSelected["IndustryName"], SqlDbType.VarChar);
                        // Inserts are skipped for any industry whose delete fails; the other
                        // selected industries are still processed.
                        if (sql.Execute(sqlCommand, sqlParams))
                        {
                            foreach (DataRow dr in ((DataTable)gridProduct.ZendeLia_SelectedBindingSource.DataSource).Rows)
                            {
                                sqlCommand = dataFacility.FacilitySql("INSERT INTO {0}PreInd2 (Type, IndustryName, Text1, Text2, Double1) VALUES (0, @industryName, @text1, @text2, @double1)", drSelected["FacName"] as string, sql);
                                // A new SqlParams is built for each row instead of adding to the
                                // one used by the delete.
                                sqlParams = new SqlParams("@industryName", drSelected["IndustryName"], SqlDbType.VarChar);
                                sqlParams.Add("@text1", dr["Text1"], SqlDbType.VarChar, false);
                                sqlParams.Add("@text2", dr["Text2"], SqlDbType.VarChar, false);
                                // A null quantity is written as 0.0.
                                double doubleValue = (dr["Double1"] is DBNull) ? 0.0 : (double)dr["Double1"];
                                sqlParams.Add("@double1", doubleValue, SqlDbType.Float, false);
                                sql.Execute(sqlCommand, sqlParams);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Deletes by IndustryName and Text1. This removes every stored product of the first
        /// selected industry with that Text1, not only the selected row, because product
        /// verification does not check Text1 for duplicates.
        /// </summary>
        private void gridProduct_OnRemoveSelectedRows(object sender, QuestionEventArgs e)
        {
            if (ZendeLiaMessageBox.Show(string.Format(Resources.msg_Delete, "Products", this.gridProduct.ZendeLia_SelectedRows.Count), null, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                using (Sql sql = new Sql())
                {
                    if (sql != null && sql.ConnectionOpen)
                    {
                        DataRow drIndustry = ((DataRow)((DataRowView)gridIndustry.ZendeLia_SelectedRows[0]).Row);

                        foreach (DataRowView drSelected in gridProduct.ZendeLia_SelectedRows)
                        {
                            string sqlCommand = dataFacility.FacilitySql("DELETE FROM {0}PreInd2 WHERE Type = 0 AND IndustryName = @industryName AND Text1 = @text1", drIndustry["FacName"].ToString(), sql);
                            SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam("@industryName", drIndustry["IndustryName"], SqlDbType.VarChar, false),
                                                                 new ZendeLiaSqlParam("@text1", drSelected["Text1"], SqlDbType.VarChar, false));
                            sql.Execute(sqlCommand, sqlParams);
                        }
                       // Reloading rebuilds both the product and the material grids, because
                       // LoadProduction loads both.
                       this.LoadProduction();
                    }
                }
            }
            e.Response = false;
        }

        /// <summary>
        /// Handles the button on the Text2 column. The current row's code is passed to
        /// dataNaics.GetSelectedItem as the starting value, and a returned row fills Text2 with
        /// NAICSName and Text1 with Description.
        /// </summary>
        private void gridProduct_ZendeLia_OnButtonClick(object sender, ZendeLia_ColEventArgs e)
        {
            C1TrueDBGrid dataGrid = (C1TrueDBGrid)sender;
            if (e.Column.DataColumn.DataField == "Text2")
            {
                // With no current row, the lookup starts from a null code.
                string naicsCode = (((System.Windows.Forms.BindingSource)dataGrid.DataSource).Current) != null ? ((DataRow)((DataRowView)((System.Windows.Forms.BindingSource)dataGrid.DataSource).Current).Row)["Text2"].ToString() : null;

                dataNaics dataNaics = new dataNaics();
                DataRow dr = dataNaics.GetSelectedItem(null, naicsCode);
                // A null result leaves both cells as they were.
                if (dr != null)
                {
                    e.Column.DataColumn.Value = dr["NAICSName"] as string;
                    dataGrid.Columns["Text1"].Value = dr["Description"] as string;
                }
            }
        }

        /// <summary>
        /// A product row needs a non-empty Text2, the code column. Unlike labor, no duplicate check
        /// runs before the insert.
        /// </summary>
        private void gridProduct_ZendeLia_VerifyDataRow(object sender, RowEventArgs e)
        {
            if (e.MakeEmpty)
            {
                // Create an empty row--new row with default values.
                e.Row["Double1"] = 0.0;
                e.Success = true;
            }
            else
            {
                e.Success = false;
                if (string.IsNullOrEmpty(e.Row["Text2"] as string))
                {
                    if (e.ShowError)
                        ZendeLiaMessageBox.Show(string.Format(Resources.err_InvalidItem, "Product"), null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // Success is set early so that a row whose insert is never attempted, because
                    // Save is false or the connection did not open, still counts as valid.
                    e.Success = true;
                    if (e.Save)
                    {
                        using (Sql sql = new Sql())
                        {
                            if (sql != null && sql.ConnectionOpen)
                            {
                                DataRow drIndustry = ((DataRow)((DataRowView)gridIndustry.ZendeLia_SelectedRows[0]).Row);
                                double doubleValue = (e.Row["Double1"] is DBNull) ? 0.0 : (double)e.Row["Double1"];
                                SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam("@industryName", drIndustry["IndustryName"], SqlDbType.VarChar, false),
                                                                     new ZendeLiaSqlParam("@text1", e.Row["Text1"], SqlDbType.VarChar, false),
                                                                     new ZendeLiaSqlParam("@text2", e.Row["Text2"], SqlDbType.VarChar, false),
                                                                     new ZendeLiaSqlParam("@double1", doubleValue, SqlDbType.Float, false));
                                string sqlCommand = "INSERT INTO {0}PreInd2 (Type, IndustryName, Text1, Text2, Double1) VALUES(0, @industryName, @text1, @text2, @double1)";
                                // Success is replaced by the result of Execute, so a failed insert
                                // rejects the row.
                                e.Success = sql.Execute(dataFacility.FacilitySql(sqlCommand, drIndustry["FacName"] as string, sql), sqlParams);
                                // Writes the 0.0 substitute back so the grid matches the stored
                                // value.
                                e.Row["Double1"] = doubleValue;
                            }
                        }
	                }
                }
            }
        } 
        #endregion

        #region Materials
        /// <summary>
        /// Only add requests open the MultiEdit dialog for materials. An edit request returns with
        /// e.Response untouched.
        /// </summary>
        private void gridMaterial_SelectionEdit(object sender, SelectionEditEventArgs e)
        {
            // Add rows through multiedit form.
            if (sender is ZendeLiaGrid)
            {
                if (e.Mode == MultiEdit.Mode.addMode) 
                {
                    using (MultiEdit multiEdit = new MultiEdit(this.gridMaterial.ZendeLia_SelectedRows, e.Mode, this.gridMaterial))
                    {
                        FormEx.ShowDialog(multiEdit, this);
                    }
	                e.Response = false;
                }
            }
        }

        /// <summary>
        /// Same delete-and-reinsert pattern as the other grids, for Type 1 material rows. Here, a
        /// failed delete also rejects the column change.
        /// </summary>
        private void gridMaterial_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (e.Column.ColumnName.Equals("Double1"))
            {
                if (e.Row[e.Column.ColumnName] is DBNull || new TypedData(e.Row[e.Column.ColumnName]).IsBlank())
                    e.Row[e.Column.ColumnName] = 0.0;
            }

            using (Sql sql = new Sql())
            {
                if (sql != null && sql.ConnectionOpen)
                {
                    foreach (DataRowView drSelected in this.gridIndustry.ZendeLia_SelectedRows)
                    {
                        // Remove all existing records for that category then add all new ones.
                        string sqlCommand = dataFacility.FacilitySql("DELETE FROM {0}PreInd2 WHERE Type = 1 AND IndustryName = @industryName", drSelected["FacName"] as string, sql);
                        SqlParams sqlParams = new SqlParams("@industryName", drSelected["IndustryName"], SqlDbType.VarChar);
                        if(sql.Execute(sqlCommand, sqlParams))
                        {
                            foreach (DataRow dr in ((DataTable)gridMaterial.ZendeLia_SelectedBindingSource.DataSource).Rows)
                            {
                                sqlParams = new SqlParams("@industryName", drSelected["IndustryName"], SqlDbType.VarChar);
                                sqlParams.Add("@text1", dr["Text1"], SqlDbType.VarChar, false);
                                sqlParams.Add("@text2", dr["Text2"], SqlDbType.VarChar, false);
                                // A null quantity is sent as TypedData.Blank.Value, the marker
                                // that LoadProduction turns back into DBNull. The product handler
                                // writes 0.0 instead.
                                sqlParams.Add("@double1", (dr["Double1"] is DBNull) ? TypedData.Blank.Value : dr["Double1"], SqlDbType.Float, false);
                                sqlCommand = dataFacility.FacilitySql("INSERT INTO {0}PreInd2 (Type, IndustryName, Text1, Text2, Double1) VALUES (1, @industryName, @text1, @text2, @double1)", drSelected["FacName"] as string, sql);
                                sql.Execute(sqlCommand, sqlParams);
                            }
                        }
                        else // Prevent change from being committed.
                        {
                            // Only a failed delete leads here; a failed insert does not reject the
                            // change.
                            DataColumnChangeEventArgsEx.RejectChanging(e);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The confirmation uses the label "Materials" and the count of selected material rows.
        /// Each selected row is then deleted by Text1 under the first selected industry.
        /// </summary>
        private void gridMaterial_OnRemoveSelectedRows(object sender, QuestionEventArgs e)
        {
            if (ZendeLiaMessageBox.Show(string.Format(Resources.msg_Delete, "Materials", this.gridMaterial.ZendeLia_SelectedRows.Count), null, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                using (Sql sql = new Sql())
                {
                    if (sql != null && sql.ConnectionOpen)
                    {
                        DataRow drIndustry = ((DataRow)((DataRowView)gridIndustry.ZendeLia_SelectedRows[0]).Row);

                        foreach (DataRowView drSelected in gridMaterial.ZendeLia_SelectedRows)
                        {
                            // As with products, every stored material of this industry with the
                            // same Text1 is removed.
                            string sqlCommand = dataFacility.FacilitySql("DELETE FROM {0}PreInd2 WHERE Type = 1 AND IndustryName = @industryName AND Text1 = @text1", drIndustry["FacName"].ToString(), sql);
                            SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam("@industryName", drIndustry["IndustryName"], SqlDbType.VarChar, false),
                                                                 new ZendeLiaSqlParam("@text1", drSelected["Text1"], SqlDbType.VarChar, false));
                            sql.Execute(sqlCommand, sqlParams);
                        }
                        // LoadProduction reloads the product grid as well as the material grid.
                        this.LoadProduction();
                    }
                }
            }
            e.Response = false;
        }

        /// <summary>
        /// A material row needs a non-empty Text2. The insert result decides Success, and a null
        /// quantity is stored as 0.0 and written back to the row.
        /// </summary>
        private void gridMaterial_ZendeLia_VerifyDataRow(object sender, RowEventArgs e)
        {
            if (e.MakeEmpty)
            {
                // Create an empty row--new row with default values.
                e.Row["Double1"] = 0.0;
                e.Success = true;
            }
            else
            {
                e.Success = false;
                if (string.IsNullOrEmpty(e.Row["Text2"] as string))
                {
                    if (e.ShowError)
                        ZendeLiaMessageBox.Show(string.Format(Resources.err_InvalidItem, "Material"), null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    e.Success = true;
                    if (e.Save)
                    {
                        using (Sql sql = new Sql())
                        {
                            if (sql != null && sql.ConnectionOpen)
                            {
                                DataRow drIndustry = ((DataRow)((DataRowView)gridIndustry.ZendeLia_SelectedRows[0]).Row);
                                double doubleValue = (e.Row["Double1"] is DBNull) ? 0.0 : (double)e.Row["Double1"];
                                // The facility name gives FacilitySql the directory that becomes
                                // part of the table name.
                                string sqlCommand = dataFacility.FacilitySql("INSERT INTO {0}PreInd2 (Type, IndustryName, Text1, Text2, Double1) VALUES(1, @industryName, @text1, @text2, @double1)", drIndustry["FacName"] as string, sql);
                                SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam("@industryName", drIndustry["IndustryName"], SqlDbType.VarChar, false),
                                                                     new ZendeLiaSqlParam("@text1", e.Row["Text1"], SqlDbType.VarChar, false),
                                                                     new ZendeLiaSqlParam("@text2", e.Row["Text2"], SqlDbType.VarChar, false),
                                                                     new ZendeLiaSqlParam("@double1", doubleValue, SqlDbType.Float, false));
                                // A failed insert rejects the row; if the connection did not open,
                                // Success stays true and nothing is stored.
                                e.Success = sql.Execute(sqlCommand, sqlParams);
                                e.Row["Double1"] = doubleValue;
                            }
                        }
                    }
                }
            }
        } 
        #endregion Materials

        #region Process & Production Shared


        /// <summary>
        /// Parses the box with the current culture and, on success, writes the value as a
        /// TypedDouble into ProcessCont for every selected industry. The box is always rewritten
        /// with two decimals: "3.456" shows as "3.46" while 3.456 is stored. Unparsable text shows
        /// "0.00" and nothing is stored, because TryParse leaves 0 in its out value.
        /// </summary>
        private void txtProcessingContinuous_Validated(object sender, EventArgs e)
        {
            double doubleValue = 0.0;
            if (double.TryParse(this.txtProcessingContinuous.Text, out doubleValue))
            {
                foreach (DataRowView drSelected in this.gridIndustry.ZendeLia_SelectedRows)
                {
                    drSelected["ProcessCont"] = new TypedDouble(doubleValue);            
                }
            }
            this.txtProcessingContinuous.Text = string.Format("{0:F2}", doubleValue);
        }

        /// <summary>
        /// Same rules as txtProcessingContinuous_Validated, applied to ProcessBatch.
        /// </summary>
        private void txtProcessingBatch_Validated(object sender, EventArgs e)
        {
            double doubleValue = 0.0;
            if (double.TryParse(this.txtProcessingBatch.Text, out doubleValue))
            {
                foreach (DataRowView drSelected in this.gridIndustry.ZendeLia_SelectedRows)
                {
                    drSelected["ProcessBatch"] = new TypedDouble(doubleValue);
                }
            }
            this.txtProcessingBatch.Text = string.Format("{0:F2}", doubleValue);
        }

        /// <summary>
        /// Writes the production hint naming the first selected industry and its facility, or a
        /// generic hint when none is selected.
        /// </summary>
        private void SetProductionInfoText()
        {
            if (this.gridIndustry.ZendeLia_SelectedRows.Count > 0)
            {
                string statusMsg = "Add new or edit existing Products and Raw Materials entries for '{0}' in facility '{1}' by selecting single or multiple entries.";
                string industryName = ((DataRowView)this.gridIndustry.ZendeLia_SelectedRows[0])["IndustryName"] as string;
                string facilityName = ((DataRowView)this.gridIndustry.ZendeLia_SelectedRows[0])["FacName"] as string;
                this.statusBar_Production.ZendeLia_StatusText = string.Format(statusMsg, industryName, facilityName);
            }
            else
            {
                this.statusBar_Production.ZendeLia_StatusText = "Add new or edit existing Products and Raw Materials entries by selecting single or multiple entries.";
            }
        }

        #endregion process and production shared
        #endregion Production and Material Tab

        #region Water Supply Tab
        private void gridWaterSupply_SelectionChanged(object sender, SelectionEventArgs e)
        {
            SetWaterSupplyInfoText();
        }

        /// <summary>
        /// Builds the water-supply hint from the selected tree node and the first selected
        /// industry. When no node is selected, the status bar keeps its previous text.
        /// </summary>
        private void SetWaterSupplyInfoText()
        {
            if(this.tree_Detail.SelectedNode != null)
            {
                // Every occurrence of "node" is removed from the selected node's Name to form the
                // label; a node named "nodeSupply" shows as "Supply".
                string nodeType = this.tree_Detail.SelectedNode.Name.Replace("node", "");

                if (this.gridIndustry.ZendeLia_SelectedRows.Count > 0)
                {
                    string statusMsg = "Add new or edit existing {0} entries for '{1}' in facility '{2}' by selecting single or multiple entries.";
                    string industryName = ((DataRowView)this.gridIndustry.ZendeLia_SelectedRows[0])["IndustryName"] as string;
                    string facilityName = ((DataRowView)this.gridIndustry.ZendeLia_SelectedRows[0])["FacName"] as string;
                    this.statusBar_WaterSupply.ZendeLia_StatusText = string.Format(statusMsg, nodeType, industryName, facilityName);
                }
                else
                {
                    this.statusBar_WaterSupply.ZendeLia_StatusText = string.Format("Add new or edit existing {0} entries by selecting single or multiple entries.", nodeType);
                }
            }
        }

        /// <summary>
        /// Loads the Type 2 counterpart for water supply, Type 3, for the first selected industry.
        /// Only Text1 and Double1 are read, ordered by Text1. Blank markers become DBNull and the
        /// changes are accepted before binding.
        /// </summary>
        private void LoadWaterSupply()
        {
            if (this.gridIndustry.ZendeLia_SelectedRows.Count > 0)
            {
                using (Sql sql = new Sql())
                {
                    if (sql != null && sql.ConnectionOpen)
                    {
                        DataRow drIndustry = ((DataRow)((DataRowView)this.gridIndustry.ZendeLia_SelectedRows[0]).Row);
                        
                        string sqlCommand = dataFacility.FacilitySql("SELECT Text1, Double1 FROM {0}PreInd2 WHERE Type = 3 AND IndustryName = @industryName ORDER BY Text1", drIndustry["FacName"] as string, sql);
                        this.gridWaterSupply.ZendeLia_BindingSource.DataSource = sql.ReadDataTable(sqlCommand, new SqlParams("@industryName", drIndustry["IndustryName"], SqlDbType.VarChar));

                        foreach (DataRow dr in ((DataTable)gridWaterSupply.ZendeLia_BindingSource.DataSource).Rows)
                        {
                            // Same blank-marker swap as in LoadProduction, done before
                            // AcceptChanges so the rows stay Unchanged.
                            if (dr["Double1"].Equals(TypedData.Blank.Value)) dr["Double1"] = DBNull.Value;
                        }

                        ((DataTable)this.gridWaterSupply.ZendeLia_BindingSource.DataSource).AcceptChanges();
                        this.gridWaterSupply.SetDataBinding(this.gridWaterSupply.ZendeLia_BindingSource, null, false);

                        // Reset event handling for the grid.
                        ((DataTable)this.gridWaterSupply.ZendeLia_BindingSource.DataSource).ColumnChanged -= gridWaterSupply_ColumnChanged;
                        ((DataTable)this.gridWaterSupply.ZendeLia_BindingSource.DataSource).RowDeleted -= SupplyChanged;
                        ((DataTable)this.gridWaterSupply.ZendeLia_BindingSource.DataSource).ColumnChanged += gridWaterSupply_ColumnChanged;
                        ((DataTable)this.gridWaterSupply.ZendeLia_BindingSource.DataSource).RowDeleted += SupplyChanged;
                        // The handlers above hang on the table behind ZendeLia_BindingSource, not
                        // ZendeLia_SelectedBindingSource as on the product and material grids.
                        // Deleting a row also reaches SupplyChanged through RowDeleted.
                        if (gridWaterSupply.Columns.Count > 0)
                        {
                            // Load Layout
                            gridWaterSupply.ZendeLia_ID = "PreIndType3"; // important to setup ZendeLia_Properties
                            gridWaterSupply.SetColumnProperties();

                            gridWaterSupply.AliasColumnHeaders();
                            gridWaterSupply.LoadLayout();
                            gridWaterSupply.ApplySort("", false);
                            gridWaterSupply.Select(0);
                            // SupplyChanged runs once after loading, with a null sender, and only
                            // when the grid has columns.
                            SupplyChanged(null, new EventArgs());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the MultiEdit dialog modally for add and edit requests on the water-supply grid,
        /// then clears e.Response. Other modes leave e untouched.
        /// </summary>
        private void gridWaterSupply_SelectionEdit(object sender, SelectionEditEventArgs e)
        {
            // Add rows through multiedit form.
            if (sender is ZendeLiaGrid)
            {
                if (e.Mode == MultiEdit.Mode.addMode || e.Mode == MultiEdit.Mode.editMode) 
                {
                    using (MultiEdit multiEdit = new MultiEdit(this.gridWaterSupply.ZendeLia_SelectedRows, e.Mode, this.gridWaterSupply))
                    {
                        FormEx.ShowDialog(multiEdit, this);
                    }
	                e.Response = false;
                }
            }
        }

        /// <summary>
        /// Passes the multi-edit result on to SupplyChanged, the handler also used for row deletes
        /// and for the first load.
        /// </summary>
        private void gridWaterSupply_AfterSelectionEdit(object sender, SelectionEditEventArgs e)
        {
            SupplyChanged(sender, e);
        }

        #endregion
        #endregion
    }
}
