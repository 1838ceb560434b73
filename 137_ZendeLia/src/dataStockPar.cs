/*
 * Shows the StockPar parameter list. grid_FetchCellProperties locks every row, and
 * grid_InitialLayout shows ParType by its enum names. Rows are keyed by ParName together with
 * ParType, so one name may appear once for each type.
 */
namespace ZendeLia
{
    using C1.Win.C1TrueDBGrid;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;

    public class dataStockPar : dataBaseClass
    {
        private bool _allowFacChange;
        public new const string Name = "StockPar";

        public dataStockPar()
        {
        }

        public dataStockPar(ZendeLiaGrid theGrid, string ID)
        {
            this.grid = theGrid;
            this.grid.ZendeLia_ID = string.IsNullOrEmpty(ID) ? "StockPar" : ID;
            this.grid.Text = this.Text;
            this.InitGrid();
        }

        /// <summary>
        /// Unlike the other list classes, there is no reject-changing check and no skip for "~"
        /// columns: every change on a stored row goes to UpdateItem.
        /// </summary>
        public override void dt_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (e.Row.RowState != DataRowState.Detached)
            {
                if (this.UpdateItem(e))
                {
                    e.Row.AcceptChanges();
                }
                else
                {
                    e.Row.RejectChanges();
                }
            }
        }

        /// <summary>
        /// Detached rows are skipped, and a failed DeleteItem only reports a database error.
        /// </summary>
        public override void dt_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
            if (e.Row.RowState != DataRowState.Detached)
            {
                if (!this.DeleteItem(e.Row))
                {
                    ErrorHandler.Show(ZendeLia.SharedResources.Properties.Resources.err_Database);
                }
            }
        }

        public override void grid_FetchCellProperties(object sender, FetchCellPropertiesEventArgs e)
        {
            C1TrueDBGrid grid = (C1TrueDBGrid) sender;
            // Every row is locked, whatever the column or user.
            e.RowLocked = true;
        }

        public override void grid_InitialLayout()
        {
            if (this.grid.FindForm() is ZendeLiaForm)
            {
                ((ZendeLiaForm) this.grid.FindForm()).help.SetHelpKeyword(this.grid, string.Format("{0}.htm", this.GetType().Name));
            }
            if (this.grid.Columns.Count > 0)
            {
                // Maps the stored ParType numbers to the names of the ParType enum.
                this.grid.SetValues("ParType", typeof(ParType));
                this.grid.SetColumnProperties();
                this.grid.AliasColumnHeaders();
            }
            // The base layout runs after this class's own column setup.
            base.grid_InitialLayout();
        }

        public override string sqlContent(object o)
        {
            return "SELECT ParName, Description, Units, ParDecimal, ParType, FullDescription, Abbreviation FROM StockPar WHERE ParName IS NOT NULL";
        }

        public override string BaseName
        {
            get
            {
                return "StockPar";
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
                return new string[] { "ParName", "ParType" };
            }
        }

        public override string TableName
        {
            get
            {
                return "StockPar";
            }
        }

        /// <summary>
        /// Stored ParType values are 3 and 2, which are shown as these names through SetValues.
        /// </summary>
        public enum ParType
        {
            CAS = 3,
            StoRet = 2
        }
    }
}
