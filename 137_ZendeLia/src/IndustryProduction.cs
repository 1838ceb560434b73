using System;
using System.Data;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// The products (PreInd2 Type 0) and raw materials (Type 1) of a pretreatment industry: description,
    /// detail (e.g. the NAICS code of a product) and amount per row. OK replaces the industry's rows of those types with the grids'.
    /// </summary>
    public class IndustryProduction : ZendeLiaForm
    {
        private readonly DataRow _row;
        private readonly DataTable _products;
        private readonly DataTable _materials;

        public IndustryProduction(DataRow Row) : this(Row, "Production") { }

        protected IndustryProduction(DataRow Row, string title)
        {
            _row = Row;
            Text = title + " - " + Row["IndustryName"];
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(520, 420);
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            ok.Click += (s, e) => Save();
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            CancelButton = cancel;
            Controls.Add(buttons);
            if (GetType() == typeof(IndustryProduction))
            {
                var split = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
                split.Panel1.Controls.Add(DetailGrid("Products", _products = Load(0)));
                split.Panel2.Controls.Add(DetailGrid("Raw materials", _materials = Load(1)));
                Controls.Add(split);
                split.BringToFront();
            }
        }

        protected DataTable Load(int type)
        {
            var table = new DataTable();
            table.Columns.Add("Description", typeof(string)).MaxLength = 60;
            table.Columns.Add("Detail", typeof(string)).MaxLength = 60;
            table.Columns.Add("Amount", typeof(double));
            using (Sql sql = new Sql())
            {
                if (sql != null && sql.ConnectionOpen)
                    foreach (DataRow r in sql.ReadDataTable(dataFacility.FacilitySql("SELECT Text1, Text2, Double1 FROM {0}PreInd2 WHERE Type = @type AND IndustryName = @industryName ORDER BY Text1", _row["FacName"] as string, sql),
                                                            new SqlParams(new ZendeLiaSqlParam("@type", type, SqlDbType.SmallInt), new ZendeLiaSqlParam("@industryName", _row["IndustryName"], SqlDbType.VarChar))).Rows)
                        table.Rows.Add(r["Text1"], r["Text2"], (double)r["Double1"] == TypedData.Blank.Value ? (object)DBNull.Value : r["Double1"]);
            }
            return table;
        }

        protected static Control DetailGrid(string caption, DataTable table)
        {
            var group = new GroupBox { Text = caption, Dock = DockStyle.Fill };
            group.Controls.Add(new DataGridView { Dock = DockStyle.Fill, DataSource = table, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill });
            return group;
        }

        /// <summary>
        /// Deletes the industry's rows of the type and inserts the table's rows in their place.
        /// </summary>
        protected void Save(int type, DataTable table)
        {
            using (Sql sql = new Sql())
            {
                if (sql == null || !sql.ConnectionOpen) return;
                var key = new SqlParams(new ZendeLiaSqlParam("@type", type, SqlDbType.SmallInt), new ZendeLiaSqlParam("@industryName", _row["IndustryName"], SqlDbType.VarChar));
                if (!sql.Execute(dataFacility.FacilitySql("DELETE FROM {0}PreInd2 WHERE Type = @type AND IndustryName = @industryName", _row["FacName"] as string, sql), key)) return;
                foreach (DataRow r in table.Rows)
                {
                    if (r.RowState == DataRowState.Deleted) continue;
                    sql.Execute(dataFacility.FacilitySql("INSERT INTO {0}PreInd2 (Type, IndustryName, Text1, Text2, Double1) VALUES (@type, @industryName, @text1, @text2, @double1)", _row["FacName"] as string, sql),
                                new SqlParams(new ZendeLiaSqlParam("@type", type, SqlDbType.SmallInt), new ZendeLiaSqlParam("@industryName", _row["IndustryName"], SqlDbType.VarChar),
                                              new ZendeLiaSqlParam("@text1", r["Description"] as string ?? "", SqlDbType.VarChar), new ZendeLiaSqlParam("@text2", r["Detail"] as string ?? "", SqlDbType.VarChar),
                                              new ZendeLiaSqlParam("@double1", r["Amount"] is double ? r["Amount"] : TypedData.Blank.Value, SqlDbType.Float)));
                }
            }
        }

        protected virtual void Save()
        {
            Save(0, _products);
            Save(1, _materials);
        }
    }
}
