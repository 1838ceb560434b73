using System.Data;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// The alpha codes (the text values, such as "ND" or "TNTC", an operator may enter in place of a
    /// number). They are kept in one table for the whole database; the facility only names the
    /// list for its callers.
    /// </summary>
    public class dataAlphaCode : dataBaseClass
    {
        public const string Name = "Alpha";
        private bool _allowFacChange;

        public override string BaseName { get { return Name; } }
        public override string TableName { get { return Name; } }
        public override string[] TableKey { get { return new string[] { "AlphaName" }; } }
        public override bool AllowFacChange { get { return _allowFacChange; } set { _allowFacChange = value; } }

        public dataAlphaCode(string strFacName)
        {
            FacName = strFacName;
        }

        public override string sqlContent(object o)
        {
            return "SELECT AlphaName, Description FROM Alpha WHERE AlphaName IS NOT NULL";
        }

        public override void dt_Patch(DataTable dt, object o)
        {
            if (dt.Columns.Contains("AlphaName"))
                dt.Columns["AlphaName"].MaxLength = 16;
            if (dt.Columns.Contains("Description"))
                dt.Columns["Description"].MaxLength = 60;
        }

        /// <summary>Saves each edited column at once; a failed save rolls the row back.</summary>
        public override void dt_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (e.IsRejectChanging() || e.Row.RowState == DataRowState.Detached)
                return;
            if (UpdateItem(e))
                e.Row.AcceptChanges();
            else
                e.Row.RejectChanges();
        }

        public override void dt_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
            if (e.Row.RowState != DataRowState.Detached && !DeleteItem(e.Row))
                ErrorHandler.Show(SharedResources.Properties.Resources.err_Database);
        }

        /// <summary>A new code needs its name; it is added when the row is saved.</summary>
        public override void grid_ZendeLia_VerifyDataRow(object sender, RowEventArgs e)
        {
            if (e.MakeEmpty)
            {
                e.Success = true;
                return;
            }
            e.Success = !string.IsNullOrEmpty(e.Row["AlphaName"] as string);
            if (!e.Success)
            {
                if (e.ShowError)
                    ZendeLiaMessageBox.Show(string.Format(SharedResources.Properties.Resources.err_InvalidItem, Text), null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (e.Save && !AddItem(e.Row))
            {
                if (e.ShowError)
                    ErrorHandler.Show(SharedResources.Properties.Resources.err_Database);
                e.Success = false;
            }
        }

        public override void grid_InitialLayout()
        {
            if (grid.FindForm() is ZendeLiaForm)
                ((ZendeLiaForm)grid.FindForm()).help.SetHelpKeyword(grid, string.Format("{0}.htm", GetType().Name));
            if (grid.Columns.Count > 0)
            {
                grid.SetColumnProperties();
                grid.AliasColumnHeaders();
                grid.LoadLayout();
            }
        }
    }
}
