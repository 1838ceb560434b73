using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using static ZendeLia.MultiEdit;

namespace ZendeLia
{
    /// <summary>
    /// Adds or edits one septic load (hauler, discharger account, discharge type, date, driver,
    /// operator, gallons, pH, EC and its parameters) for dataDischargeLoadInfo, which saves it. The
    /// hauler, account and type are picked from the facility's lists and are required.
    /// </summary>
    public class frmSepticHaulingAdd : ZendeLiaForm
    {
        private readonly dataDischargeLoadInfo _data;
        private readonly Mode _mode;
        private readonly int _loadID;
        private readonly List<dataDischargeLoadInfo.DischargeParameter> _parameters;
        private readonly string _facDir;
        private readonly ComboBox cmbHauler = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 250 };
        private readonly ComboBox cmbDischarger = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 250 };
        private readonly ComboBox cmbDischargeType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 250 };
        private readonly DateTimePicker dtpDateTime = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd HH:mm", Width = 250 };
        private readonly TextBox txtDriver = new TextBox { Width = 250, MaxLength = 255 };
        private readonly TextBox txtOperator = new TextBox { Width = 250, MaxLength = 255 };
        private readonly TextBox txtGallons = new TextBox { Width = 250 };
        private readonly TextBox txtPh = new TextBox { Width = 250 };
        private readonly TextBox txtEc = new TextBox { Width = 250 };

        public frmSepticHaulingAdd(string FacName, dataDischargeLoadInfo data, Mode mode)
            : this(FacName, data, mode, new List<dataDischargeLoadInfo.DischargeParameter>(), DateTime.Now, null, null, null, null, ZendeLiaLicense.UserName, null, null, null, -1)
        {
        }

        public frmSepticHaulingAdd(string FacName, dataDischargeLoadInfo data, Mode mode, List<dataDischargeLoadInfo.DischargeParameter> parameters,
            DateTime dateTime, string hauler, string discharger, string dischargeType, string driver, string operatorName, decimal? gallons, decimal? ph, int? ec, int loadID)
        {
            _data = data;
            _mode = mode;
            _loadID = loadID;
            _parameters = parameters ?? new List<dataDischargeLoadInfo.DischargeParameter>();
            _facDir = dataFacility.FacilityDir(FacName);
            Name = "frmSepticHaulingAdd";
            Text = mode == Mode.editMode ? "Edit Septic Load" : "Add Septic Load";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            Fill(cmbHauler, "Hauler", hauler);
            Fill(cmbDischarger, "DischargerAccount", discharger);
            Fill(cmbDischargeType, "DischargeType", dischargeType);
            dtpDateTime.Value = dateTime;
            txtDriver.Text = driver;
            txtOperator.Text = operatorName;
            txtGallons.Text = gallons?.ToString();
            txtPh.Text = ph?.ToString();
            txtEc.Text = ec?.ToString();

            TableLayoutPanel table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Fill, Padding = new Padding(7) };
            Control[] fields = { new TextBox { Text = FacName, ReadOnly = true, Width = 250 }, cmbHauler, cmbDischarger, cmbDischargeType, dtpDateTime, txtDriver, txtOperator, txtGallons, txtPh, txtEc };
            string[] captions = { "Facility:", "Hauler:", "Discharger Account:", "Discharge Type:", "Date/Time:", "Driver:", "Operator:", "Gallons:", "pH:", "EC:" };
            for (int i = 0; i < fields.Length; i++)
            {
                table.Controls.Add(new Label { Text = captions[i], AutoSize = true }, 0, i);
                table.Controls.Add(fields[i], 1, i);
            }
            Button btnSave = new Button { Text = "Save", Name = "btnSave" };
            btnSave.Click += (s, e) => Save();
            table.Controls.Add(btnSave, 1, fields.Length);
            Controls.Add(table);
            AcceptButton = btnSave;
        }

        /// <summary>Lists the facility's rows of a lookup table (ID and Name) and selects the named one.</summary>
        private void Fill(ComboBox combo, string table, string selected)
        {
            combo.DisplayMember = "Name";
            combo.ValueMember = "ID";
            using (Sql sql = new Sql())
            {
                if (sql == null || !sql.ConnectionOpen)
                    return;
                combo.DataSource = sql.ReadDataTable("SELECT ID, Name FROM " + table + " WHERE FacDir = @facDir ORDER BY Name",
                    new SqlParams("@facDir", _facDir, SqlDbType.VarChar));
            }
            combo.SelectedIndex = -1;
            if (!string.IsNullOrEmpty(selected))
                combo.SelectedIndex = combo.FindStringExact(selected);
        }

        private void Save()
        {
            decimal gallons, ph, ec;
            if (cmbHauler.SelectedIndex < 0 || cmbDischarger.SelectedIndex < 0 || cmbDischargeType.SelectedIndex < 0)
            {
                ZendeLiaMessageBox.Show(this, "Select a hauler, a discharger account and a discharge type.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if ((txtGallons.Text.Trim().Length > 0 && !decimal.TryParse(txtGallons.Text, out gallons)) ||
                (txtPh.Text.Trim().Length > 0 && !decimal.TryParse(txtPh.Text, out ph)) ||
                (txtEc.Text.Trim().Length > 0 && !decimal.TryParse(txtEc.Text, out ec)))
            {
                ZendeLiaMessageBox.Show(this, "Gallons, pH and EC must be numbers.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            int hauler = (int)cmbHauler.SelectedValue, discharger = (int)cmbDischarger.SelectedValue, type = (int)cmbDischargeType.SelectedValue;
            bool ok = _mode == Mode.editMode || _mode == Mode.propertiesMode
                ? _data.UpdateDischargeLoadInfo(_facDir, _loadID, hauler, discharger, type, _parameters, dtpDateTime.Value, txtDriver.Text, txtOperator.Text, Number(txtGallons), Number(txtPh), Number(txtEc))
                : _data.AddDischargeLoadInfo(_facDir, hauler, discharger, type, _parameters, dtpDateTime.Value, txtDriver.Text, txtOperator.Text, Number(txtGallons), Number(txtPh), Number(txtEc));
            if (ok)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private static decimal? Number(TextBox box)
        {
            decimal d;
            return decimal.TryParse(box.Text, out d) ? d : (decimal?)null;
        }
    }
}
