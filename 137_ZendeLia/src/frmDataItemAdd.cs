using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// Add or edit dialog for the rows of a data class (the dialogs its grids open instead of the
    /// in-grid editor). Adding builds a row of the class's patched schema, lets the class fill its
    /// defaults (VerifyDataRow with MakeEmpty), copies an add-similar row, and on OK hands the row
    /// to VerifyDataRow with Save, which checks and inserts it. Editing shows the selected rows'
    /// values (blank where they differ) and writes each changed field to every row through the
    /// class's UpdateItem. Key, sort, security and hidden (~) columns are not edited here. A column
    /// holding an enum's number (Enums) is picked by the enum's names, as the class's grid shows them.
    /// </summary>
    public class frmDataItemAdd : ZendeLiaForm
    {
        private readonly dataBaseClass _data;
        private readonly List<DataRow> _rows;
        private readonly bool _edit;
        private readonly DataRow _newRow;
        private readonly Dictionary<DataColumn, Control> _fields = new Dictionary<DataColumn, Control>();
        private readonly Dictionary<string, Type> _enums;

        public frmDataItemAdd(dataBaseClass Data, MultiEdit.Mode Mode, List<DataRow> Rows, Dictionary<string, Type> Enums = null)
        {
            _data = Data;
            _enums = Enums ?? new Dictionary<string, Type>();
            _rows = Rows ?? new List<DataRow>();
            _edit = (Mode == MultiEdit.Mode.editMode || Mode == MultiEdit.Mode.propertiesMode) && _rows.Count > 0;
            Text = (_edit ? "Edit " : "Add ") + Data.Text;
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            DataTable table = _edit ? _rows[0].Table : Data.GetSchemaPatched();
            if (!_edit)
            {
                _newRow = table.NewRow();
                DataTableEx.MakeEmpty(_newRow);
                Data.grid_ZendeLia_VerifyDataRow(null, new RowEventArgs(_newRow, false, true, false, false));
                if (table.Columns.Contains("FacName")) _newRow["FacName"] = Data.FacName ?? dataUserInfo.GetItemData(dataUserInfo.Category.System, "FacName") as string;
                if (Mode == MultiEdit.Mode.addSimilarMode && _rows.Count > 0)
                    foreach (DataColumn dc in table.Columns)
                        if (_rows[0].Table.Columns.Contains(dc.ColumnName) && Editable(dc)) _newRow[dc] = _rows[0][dc.ColumnName];
            }

            var layout = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Padding = new Padding(8) };
            foreach (DataColumn dc in table.Columns.Cast<DataColumn>().Where(c => Editable(c) && !(_edit && Data.TableKey.Any(k => k.Suffix() == c.ColumnName))))
            {
                var values = _edit ? _rows.Select(r => r[dc]).Distinct().ToList() : new List<object> { _newRow[dc] };
                object value = values.Count == 1 ? values[0] : DBNull.Value;
                Control field = dc.DataType == typeof(bool)
                    ? new CheckBox { Checked = value is bool && (bool)value, ThreeState = values.Count > 1 } as Control
                    : _enums.ContainsKey(dc.ColumnName) ? EnumField(_enums[dc.ColumnName], value)
                    : new TextBox { Width = 240, Text = value is DBNull ? "" : value.ToString(), MaxLength = dc.MaxLength > 0 ? dc.MaxLength : 32767 };
                field.Tag = field is CheckBox ? (object)((CheckBox)field).CheckState : field.Text;
                _fields.Add(dc, field);
                layout.Controls.Add(new Label { Text = dc.ColumnName + ":", AutoSize = true, Anchor = AnchorStyles.Left });
                layout.Controls.Add(field);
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

        private bool Editable(DataColumn dc)
        {
            return !dc.ColumnName.StartsWith("~") && dc.ColumnName != "Security" && dc.ColumnName != "FacDir" && dc.ColumnName != _data.PseudoIncrement
                   && !dc.AutoIncrement && dc.DataType != typeof(byte[]) && (dc.DataType == typeof(string) || dc.DataType == typeof(bool) || dc.DataType.IsPrimitive || dc.DataType.GetConstructor(new[] { typeof(string) }) != null);
        }

        /// <summary>A pick list of the enum's names as the grid shows them (their enm_ resources), the value's name picked.</summary>
        private static ComboBox EnumField(Type EnumType, object value)
        {
            var field = new ComboBox { Width = 240, DropDownStyle = ComboBoxStyle.DropDownList };
            foreach (Enum item in Enum.GetValues(EnumType)) field.Items.Add(PrivateResources.GetString("enm_" + EnumType.Name + "_" + item));
            field.SelectedIndex = value is DBNull ? -1 : Array.IndexOf(Enum.GetValues(EnumType), Enum.ToObject(EnumType, value));
            return field;
        }

        private object Parse(DataColumn dc, Control field)
        {
            if (field is CheckBox) return ((CheckBox)field).Checked;
            if (field is ComboBox) return ((ComboBox)field).SelectedIndex < 0 ? DBNull.Value : Convert.ChangeType(Enum.GetValues(_enums[dc.ColumnName]).GetValue(((ComboBox)field).SelectedIndex), dc.DataType);
            string text = field.Text.Trim();
            if (dc.DataType == typeof(string)) return text;
            if (text.Length == 0) return DBNull.Value;
            return dc.DataType.IsPrimitive ? Convert.ChangeType(text, dc.DataType) : Activator.CreateInstance(dc.DataType, text);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_edit)
                {
                    foreach (var f in _fields) _newRow[f.Key] = Parse(f.Key, f.Value);
                    var args = new RowEventArgs(_newRow, true, false, true, _rows.Count > 0);
                    _data.grid_ZendeLia_VerifyDataRow(null, args);
                    if (!args.Success) return;
                }
                else
                {
                    string dir = _data.FacName;
                    foreach (var f in _fields.Where(f => (f.Value is CheckBox ? (object)((CheckBox)f.Value).CheckState : f.Value.Text).Equals(f.Value.Tag) == false))
                        foreach (DataRow row in _rows)
                            if (!_data.UpdateItem(row.Table.Columns.Contains("FacName") ? row["FacName"] as string : dir, new DataColumnChangeEventArgs(row, f.Key, Parse(f.Key, f.Value))))
                            {
                                ErrorHandler.Show(string.Format(SharedResources.Properties.Resources.err_Update, _data.Text));
                                return;
                            }
                }
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException || ex is System.Reflection.TargetInvocationException)
            {
                ZendeLiaMessageBox.Show(this, string.Format(SharedResources.Properties.Resources.err_InvalidItem, _data.Text), Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
