using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// The available-nitrogen settings of a biosolid location (its row of the facility's
    /// Nitrogen table: the parameters for TKN, ammonia, nitrate, nitrite... and their injected
    /// (_I) and surface (_S) factors). OK writes the row, adding it when the location has none.
    /// </summary>
    public class frmNitrogen : ZendeLiaForm
    {
        private readonly string _facName;
        private readonly string _locName;
        private readonly DataTable _table;
        private readonly bool _exists;

        public frmNitrogen(DataRow Row)
        {
            _facName = Row["FacName"] as string;
            _locName = Row["LocName"] as string;
            Text = "Nitrogen - " + _locName;
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            using (Sql sql = new Sql())
            {
                if (sql != null && sql.ConnectionOpen)
                    _table = sql.ReadDataTable(dataFacility.FacilitySql("SELECT * FROM \"{0}Nitrogen\" WHERE LocName = @locName", _facName, sql), new SqlParams("@locName", _locName, SqlDbType.VarChar));
            }
            if (_table == null) _table = new DataTable();
            _exists = _table.Rows.Count > 0;
            if (!_exists && _table.Columns.Count > 0) _table.Rows.Add(_table.NewRow());

            var layout = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Padding = new Padding(8) };
            foreach (DataColumn dc in _table.Columns.Cast<DataColumn>().Where(c => c.ColumnName != "LocName"))
            {
                object value = _table.Rows[0][dc];
                bool blank = value is DBNull || (value is double && (double)value == TypedData.Blank.Value);
                var box = new TextBox { Name = dc.ColumnName, Width = 160, Text = blank ? "" : value.ToString() };
                layout.Controls.Add(new Label { Text = dc.ColumnName.Replace('_', ' ') + ":", AutoSize = true, Anchor = AnchorStyles.Left });
                layout.Controls.Add(box);
            }
            var ok = new Button { Text = "OK" };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            ok.Click += btnOK_Click;
            AcceptButton = ok;
            CancelButton = cancel;
            layout.Controls.Add(ok);
            layout.Controls.Add(cancel);
            Controls.Add(layout);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            var columns = _table.Columns.Cast<DataColumn>().Where(c => c.ColumnName != "LocName").ToList();
            var sqlParams = new SqlParams("@locName", _locName, SqlDbType.VarChar);
            for (int i = 0; i < columns.Count; i++)
            {
                string text = Controls.Find(columns[i].ColumnName, true)[0].Text.Trim();
                double number;
                if (columns[i].DataType == typeof(double) && text.Length > 0 && !double.TryParse(text, out number))
                {
                    ZendeLiaMessageBox.Show(this, columns[i].ColumnName.Replace('_', ' ') + " must be a number.", Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                object value = columns[i].DataType == typeof(double) ? (text.Length > 0 ? double.Parse(text) : TypedData.Blank.Value) : (object)text;
                sqlParams.Add("@p" + i, value, columns[i].DataType == typeof(double) ? SqlDbType.Float : SqlDbType.VarChar);
            }
            string cmd = _exists
                ? "UPDATE \"{0}Nitrogen\" SET " + string.Join(", ", columns.Select((c, i) => c.ColumnName + " = @p" + i)) + " WHERE LocName = @locName"
                : "INSERT INTO \"{0}Nitrogen\" (LocName, " + string.Join(", ", columns.Select(c => c.ColumnName)) + ") VALUES (@locName, " + string.Join(", ", columns.Select((c, i) => "@p" + i)) + ")";
            using (Sql sql = new Sql())
            {
                if (sql != null && sql.ConnectionOpen && sql.Execute(dataFacility.FacilitySql(cmd, _facName, sql), sqlParams))
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else ErrorHandler.Show(string.Format(SharedResources.Properties.Resources.err_Update, Text));
            }
        }
    }
}
