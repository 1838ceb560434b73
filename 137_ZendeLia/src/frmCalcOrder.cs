/*
 * Shows the calculation order of one facility's formulas as draggable tiles and writes the chosen
 * order back to the Sort column. The facility and formula passed to the constructor are held in
 * fields until Load, which settles the facility (asking the user if needed), fills the tiles with
 * LoadTiles and preselects a tile. The reorder control raises events for reload, save, details and
 * edit; the edit handler updates the formula row directly. SaveCalcOrder writes every Sort in one
 * serializable transaction, and FormClosing calls it when the user agrees to save unsaved changes.
 */
using C1.Win.C1Tile;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZendeLia
{
    public partial class frmCalcOrder : ZendeLiaForm
    {
        #region Member Variables

        // These are stored so they can be set upon actual form load
        private string _preSelectFacility = "";
        /// <summary>
        /// An empty string means "no preselection"; the constructor only overwrites these with
        /// non-empty arguments, so null never reaches Load.
        /// </summary>
        private string _preSelectFormula = "";

        #endregion

        #region Properties
        public string FacName
        {
            // Reads straight through to the reorder control, so after Load it reports whichever
            // facility was preselected or picked by the user.
            get { return zendeLiaReorderControl.FacName; }
        }
        #endregion

        #region Ctor, Load, Layout
        /// <summary>
        /// Constructor
        /// </summary>
        public frmCalcOrder(string Facility, string FormulaName)
        {
            InitializeComponent();

            // CenterParent is used when ParentForm is null, otherwise CenterScreen.
            StartPosition = (ParentForm == null) ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;

            if (!string.IsNullOrEmpty(Facility))
            {
                _preSelectFacility = Facility;
            }
            if (!string.IsNullOrEmpty(FormulaName))
            {
                _preSelectFormula = FormulaName;
            }
        }

        private void frmCalcOrder_Load(object sender, EventArgs e)
        {
            Icon = ZendeLiaImaging.IconFromImage(ZendeLiaImaging.GetDevAVImage16("reverssort"));

            if (!string.IsNullOrEmpty(_preSelectFacility))
            {
                // A facility passed to the constructor always wins over the stored user setting
                // and the picker.
                zendeLiaReorderControl.FacName = _preSelectFacility;
            }
            else if (dataUserInfo.GetItemData(dataUserInfo.Category.System, "FacName") == null)
            {
                // Only when no facility was passed and the user's stored system "FacName" is null
                // is the user asked to pick one; if a stored value exists, nothing is assigned
                // here.
                DataRow drFac = new dataFacility((string)null).GetSelectedItem(this, null);
                if (drFac != null)
                {
                    zendeLiaReorderControl.FacName = (string)drFac["FacName"];
                }
                else
                {
                    // The user picked no facility, so the form is closed instead of showing an
                    // empty order.
                    Close();
                }
            }

            LoadTiles();

            if (!string.IsNullOrEmpty(_preSelectFormula))
            {
                // Selection has to follow LoadTiles, because the tile must exist before it can be
                // selected.
                zendeLiaReorderControl.SelectTile(_preSelectFormula);
            }
        }

        private void frmCalcOrder_Shown(object sender, EventArgs e)
        {
            // Layout is restored in Shown, after the form has been sized; a failure is only logged
            // and the form keeps its designer layout.
            try { LoadLayout(Name); }
            catch { ErrorHandler.WriteError(string.Format("Failed to load position of {0} controls ({1})", Name, ZendeLiaLicense.UserName)); }
        }

        private void frmCalcOrder_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (zendeLiaReorderControl.HasChanges)
            {
                // Yes saves and closes, No closes and drops the new order, Cancel keeps the form
                // open.
                DialogResult dr = ZendeLiaMessageBox.Show(this, "The calculation order has been changed, but not yet saved.  Save it now?", "Save Changes?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    if (!SaveCalcOrder())
                    {
                        ZendeLiaMessageBox.Show(this, "The save operation was unsuccessful.", "Save Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // A failed save keeps the form open so the reordered tiles are not lost.
                        e.Cancel = true;
                    }
                }
                else if (dr == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }

            // Layout is saved only when closing actually goes ahead, not when Cancel or a failed
            // save stopped it.
            if (!e.Cancel)
            {
                try { SaveLayout(Name); }
                catch { ErrorHandler.WriteError(string.Format("Failed to save position of {0} controls ({1})", Name, ZendeLiaLicense.UserName)); }
            }
        }
        #endregion

        #region Tile Load, Save, Events
        private void LoadTiles()
        {
            // Tiles are cleared first, so if no connection opens the control is left empty rather
            // than showing a stale order.
            zendeLiaReorderControl.ClearAllTiles();

            using (Sql Sql = new Sql())
            {
                if (Sql != null && Sql.ConnectionOpen)
                {
                    string strSql = "SELECT FormulaName, FormulaText FROM {0}Formula ORDER BY Sort";
                    // dataFacility.FacilitySql resolves the {0} table prefix for the current
                    // facility; ORDER BY Sort makes the tile order match the stored calculation
                    // order.
                    DataTable dtFormics = Sql.ReadDataTable(dataFacility.FacilitySql(strSql, zendeLiaReorderControl.FacName, Sql));
                    foreach (DataRow dr in dtFormics.Rows)
                    {
                        // The formula name is passed again as the tile's data; the details, edit
                        // and save code all read it back as the key.
                        zendeLiaReorderControl.AddTile(dr["FormulaName"] as string, dr["FormulaText"] as string, dr["FormulaName"]);
                    }
                }
            }
        }

        private void zendeLiaReorderControl_ReloadTiles(object sender, EventArgs e)
        {
            LoadTiles();
        }

        private void zendeLiaReorderControl_Save(object sender, ZendeLiaReorderSaveEventArgs e)
        {
            // The control learns from SaveSuccessful whether the database write worked.
            e.SaveSuccessful = SaveCalcOrder();
        }

        private void zendeLiaReorderControl_TileDisplayDetailsClick(object sender, ZendeLiaReorderEventArgs e)
        {
            // The tile data is taken as the formula name; the using block disposes the dialog once
            // the modal call returns.
            using (frmCalcOrderDetails frmCOD = new frmCalcOrderDetails(zendeLiaReorderControl.FacName, e.TileData as string))
            {
                FormEx.ShowDialog(frmCOD, this, null);
            }
        }

        private void zendeLiaReorderControl_TileDoubleClick(object sender, ZendeLiaReorderEventArgs e)
        {
            // A double click behaves exactly like the details button.
            zendeLiaReorderControl_TileDisplayDetailsClick(this, e as ZendeLiaReorderEventArgs);
        }

        private void zendeLiaReorderControl_TileEditClick(object sender, ZendeLiaReorderEventArgs e)
        {
            string formulaName = e.TileData as string;
            // Tiles whose data is not a non-empty string are ignored.
            if (!string.IsNullOrEmpty(formulaName))
            {
                // A leading "~" marks an internal formula; the flag is handed to the editor and
                // selects which table is read.
                using (frmFormula frmFormula = new frmFormula(frmFormula.Mode.EditMode, formulaName.StartsWith("~")))
                {
                    using (Sql Sql = new Sql())
                    {
                        if (Sql != null && Sql.ConnectionOpen)
                        {
                            DataTable dtFormics;
                            if (formulaName.StartsWith("~"))
                            {
                                // Internal Formula
                                string strSqlIn = "SELECT FormulaText, Remark FROM InternalFormula WHERE FormulaName = @formulaName";
                                // The "~" is stripped, because InternalFormula stores the name
                                // without it.
                                dtFormics = Sql.ReadDataTable(strSqlIn, new SqlParams("@formulaName", formulaName.Substring(1), SqlDbType.VarChar));
                            }
                            else
                            {
                                // Facility Specific Formula
                                string strSqlFac = "SELECT FormulaText, Remark FROM {0}Formula WHERE FormulaName = @formulaName";
                                dtFormics = Sql.ReadDataTable(dataFacility.FacilitySql(strSqlFac, zendeLiaReorderControl.FacName, Sql), new SqlParams("@formulaName", formulaName, SqlDbType.VarChar));
                            }

                            if (dtFormics.Rows.Count > 0)
                            {
                                // The name is made read-only because it is the WHERE key of the
                                // update below.
                                frmFormula.txtFormulaName.ReadOnly = true;
                                frmFormula.FormulaText = dtFormics.Rows[0]["FormulaText"] as string;
                                frmFormula.FormulaName = formulaName;
                                frmFormula.FacName = zendeLiaReorderControl.FacName;
                                frmFormula.Remark = dtFormics.Rows[0]["Remark"] as string;
                                frmFormula.AssignedTo = null;
                                frmFormula.Tag = null;

                                if (FormEx.ShowDialog(frmFormula, FindForm(), null) == DialogResult.OK)
                                {
                                    // The parsed form is stored next to the text; an empty result
                                    // is written as SQL NULL rather than an empty string.
                                    string parsed = dataFormula.Parse(frmFormula.FormulaText, false, int.MaxValue);
                                    string strSql = "UPDATE {0}Formula SET FormulaText = @formulaText, Parsed = @parsed, Remark = @remark WHERE FormulaName = @formulaName";
                                    SqlParams Params = new SqlParams(new ZendeLiaSqlParam("@formulaText", frmFormula.FormulaText, SqlDbType.VarChar, false),
                                                                        new ZendeLiaSqlParam("@parsed", string.IsNullOrEmpty(parsed) ? System.Data.SqlTypes.SqlString.Null : parsed, SqlDbType.VarChar, false),
                                                                        new ZendeLiaSqlParam("@remark", frmFormula.Remark, SqlDbType.VarChar, false),
                                                                        new ZendeLiaSqlParam("@formulaName", formulaName, SqlDbType.VarChar, false));

                                    // On failure the error is logged and reported, and the method
                                    // returns early.
                                    if (!Sql.Execute(dataFacility.FacilitySql(strSql, zendeLiaReorderControl.FacName, Sql), Params))
                                    {
                                        ErrorHandler.WriteError("Error updating Formula in DataView section.");
                                        ZendeLiaMessageBox.Show(this, "An error occurred while attempting to update the formula to the database.", "Error Updating Formula", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return;
                                    }
                                }
                            }
                            else
                            {
                                // No row matched, so the editor is never shown.
                                ZendeLiaMessageBox.Show(this, "DataView was unable to find a matching formula in the database to display.", "Cannot Find Formula", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region Form Functions
        /// <summary>
        /// Save the calculation order
        /// </summary>
        /// <returns>false if there was a database error</returns>
        public bool SaveCalcOrder()
        {
            using (Sql Sql = new Sql())
            {
                if (Sql != null && Sql.ConnectionOpen)
                {
                    // Serializable isolation holds the whole renumbering together; every failure
                    // path rolls back so the table never keeps half-moved Sort values.
                    Sql.BeginTransaction(IsolationLevel.Serializable);
                    // Sort values must stay unique, so existing rows are first moved to odd
                    // numbers counting down from 32767 (32767, 32765, 32763, ...), above any value
                    // the second pass will use.
                    short sort = Int16.MaxValue;
                    string dir = dataFacility.FacilityDir(zendeLiaReorderControl.FacName, Sql, null);
                    // Sort must be unique, so move all out of the way first
                    string strSqlIn = string.Format("SELECT FormulaName FROM {0}_Formula ORDER BY Sort", dir);

                    DataTable dtFormics = Sql.ReadDataTable(strSqlIn);
                    foreach (DataRow dr in dtFormics.Rows)
                    {
                        strSqlIn = string.Format("UPDATE {0}_Formula SET Sort = @sort WHERE FormulaName = @formulaName", dir);
                        SqlParams Params = new SqlParams(new ZendeLiaSqlParam("@sort", sort, SqlDbType.SmallInt, false), new ZendeLiaSqlParam("@formulaName", dr["FormulaName"], SqlDbType.VarChar, false));
                        if (!Sql.Execute(strSqlIn, Params))
                        {
                            Sql.RollbackTransaction();
                            return false;
                        }
                        // Stepping by 2 keeps every first-pass value odd, so it can never collide
                        // with the even values assigned next.
                        sort -= 2;
                    }
                    
                    // Now assign unique sorts from the tiles, so they're in the desired order
                    // Sorting by tile index number also "saves" the tile order
                    sort = 2;
                    strSqlIn = string.Format("UPDATE {0}_Formula SET Sort = @sort WHERE FormulaName = @formulaName", dir);
                    foreach (Tile t in zendeLiaReorderControl.Tiles.OrderBy(x => x.Index))
                    {
                        string formulaName = t.Tag as string;
                        // Tiles without a formula name are skipped and do not take up a Sort
                        // value.
                        if (!string.IsNullOrEmpty(formulaName))
                        {
                            SqlParams Params = new SqlParams(new ZendeLiaSqlParam("@sort", sort, SqlDbType.SmallInt, false), new ZendeLiaSqlParam("@formulaName", formulaName, SqlDbType.VarChar, false));
                            if (!Sql.Execute(strSqlIn, Params))
                            {
                                ErrorHandler.WriteError(string.Format("Failed to update Sort for formula '{0}' in frmCalcOrder::zendeLiaReorderControl_Save().", formulaName));
                                Sql.RollbackTransaction();
                                return false;
                            }
                            sort += 2;
                        }
                    }

                    // The commit is reached only when every update in both passes has succeeded.
                    Sql.CommitTransaction();
                    return true;
                }
            }

            // This returns false when no connection could be opened and nothing was written.
            return false;
        }
        #endregion
    }
}
