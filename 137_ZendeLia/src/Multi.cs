using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// The several results of one sampled parameter (SamplingMPar rows of SamplingPar ID) and how
    /// they make the parameter's result (SamplingMulti Type: average, sum, maximum, minimum of the
    /// included values, or a manual entry). OK saves the values and the summary type and writes the
    /// result into the facility's data on the sampling date.
    /// </summary>
    public class Multi : ZendeLiaForm
    {
        public int ID { get; }

        private readonly DataRow _samplingLoc;
        private readonly DataRow _samplingPar;
        private readonly DataTable _values = new DataTable("SamplingMPar");
        private readonly ComboBox cmbType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 160 };
        private readonly TextBox txtManual = new TextBox { Width = 160 };

        public Multi(DataRow SamplingLoc, DataRow SamplingPar, string Title, string ColumnName)
        {
            _samplingLoc = SamplingLoc;
            _samplingPar = SamplingPar;
            ID = (int)SamplingPar["ID"];
            Text = Title + " - " + SamplingPar["ParName"] + " (" + ColumnName + ")";
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(460, 380);

            _values.Columns.Add("Value", typeof(string));
            _values.Columns.Add("Include", typeof(bool)).DefaultValue = true;
            _values.Columns.Add("Comments", typeof(string)).MaxLength = 255;
            cmbType.Items.AddRange(Enum.GetNames(typeof(dataSamplingPar.SummaryType)));
            cmbType.SelectedIndex = 0;
            using (Sql sql = new Sql())
            {
                if (sql != null && sql.ConnectionOpen)
                {
                    foreach (DataRow r in sql.ReadDataTable("SELECT Value, Type, Include, Comments FROM SamplingMPar WHERE IDRef = @id ORDER BY ID", new SqlParams("@id", ID, SqlDbType.Int)).Rows)
                        _values.Rows.Add(new TypedData(r["Value"], r["Type"]).ToString(), Convert.ToBoolean(r["Include"]), r["Comments"] as string);
                    object type = sql.ReadObject("SELECT Type FROM SamplingMulti WHERE IDRef = @id", new SqlParams("@id", ID, SqlDbType.Int));
                    if (type != null && !(type is DBNull)) cmbType.SelectedIndex = Convert.ToInt32(type);
                }
            }

            var grid = new DataGridView { Dock = DockStyle.Fill, DataSource = _values, AllowUserToAddRows = true, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            var top = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            top.Controls.AddRange(new Control[] { new Label { Text = "Result:", AutoSize = true }, cmbType, new Label { Text = "Manual entry:", AutoSize = true }, txtManual });
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var ok = new Button { Text = "OK" };
            ok.Click += btnOK_Click;
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            CancelButton = cancel;
            Controls.Add(grid);
            Controls.Add(top);
            Controls.Add(buttons);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            var type = (dataSamplingPar.SummaryType)cmbType.SelectedIndex;
            var values = _values.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted && !string.IsNullOrEmpty(r["Value"] as string)).ToList();
            var included = new TypedDataArray(values.Where(r => (bool)r["Include"]).Select(r => new TypedData((string)r["Value"])));
            TypedData result;
            switch (type)
            {
                case dataSamplingPar.SummaryType.Sum: result = included.Sum(); break;
                case dataSamplingPar.SummaryType.Maximum: result = included.Max(); break;
                case dataSamplingPar.SummaryType.Minimum: result = included.Min(); break;
                case dataSamplingPar.SummaryType.Manual: result = new TypedData(txtManual.Text.Trim()); break;
                default: result = included.Avg(); break;
            }
            using (Sql sql = new Sql())
            {
                if (sql == null || !sql.ConnectionOpen) return;
                var id = new SqlParams("@id", ID, SqlDbType.Int);
                bool ok = sql.Execute("DELETE FROM SamplingMPar WHERE IDRef = @id", id) && sql.Execute("DELETE FROM SamplingMulti WHERE IDRef = @id", id)
                          && sql.Execute("INSERT INTO SamplingMulti (IDRef, Type) VALUES (@id, @type)", new SqlParams(new ZendeLiaSqlParam("@id", ID, SqlDbType.Int), new ZendeLiaSqlParam("@type", (short)type, SqlDbType.SmallInt)));
                foreach (DataRow r in values)
                {
                    var td = new TypedData((string)r["Value"]);
                    ok = ok && sql.Execute("INSERT INTO SamplingMPar (IDRef, Value, Type, Include, Comments) VALUES (@id, @value, @type, @include, @comments)", new SqlParams(
                        new ZendeLiaSqlParam("@id", ID, SqlDbType.Int), new ZendeLiaSqlParam("@value", td.Value, SqlDbType.Float),
                        new ZendeLiaSqlParam("@type", (short)td.Type, SqlDbType.SmallInt), new ZendeLiaSqlParam("@include", (bool)r["Include"], SqlDbType.Bit),
                        new ZendeLiaSqlParam("@comments", r["Comments"] as string ?? "", SqlDbType.VarChar)));
                }
                DateTime date = ((TypedDate)_samplingLoc["LocDate"]).Value.ToDateTime();
                ok = ok && dataData.UpdateItem(_samplingLoc["FacName"] as string, _samplingPar["LocName"] as string, _samplingPar["ParName"] as string, date, result, sql);
                if (!ok)
                {
                    ErrorHandler.Show(string.Format(SharedResources.Properties.Resources.err_Update, Text));
                    return;
                }
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
