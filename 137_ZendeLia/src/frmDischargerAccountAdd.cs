using System;
using System.Windows.Forms;
using static ZendeLia.MultiEdit;

namespace ZendeLia
{
    /// <summary>
    /// Adds or edits one discharger account (facility, name, address) for dataDischargerAccount,
    /// which saves it; Save is enabled once a facility, a name and an address are given.
    /// </summary>
    public class frmDischargerAccountAdd : ZendeLiaForm
    {
        private string _facDir;
        private readonly dataDischargerAccount _data;
        private readonly TextBox txtFacility = new TextBox { ReadOnly = true, Width = 250 };
        private readonly TextBox txtName = new TextBox { Width = 250, MaxLength = 255 };
        private readonly TextBox txtAddress = new TextBox { Width = 250, MaxLength = 500 };
        private readonly Button btnSave = new Button { Text = "Save" };

        public string FacDir { get { return _facDir; } }

        public frmDischargerAccountAdd(string FacName, string name, string address, dataDischargerAccount dataDischargerAccount, Mode mode = Mode.addMode)
        {
            _data = dataDischargerAccount;
            _facDir = dataFacility.FacilityDir(FacName);
            Name = "frmDischargerAccountAdd";
            Text = mode == Mode.editMode ? "Edit Discharger Account" : mode == Mode.addSimilarMode ? "Add Similar Discharger Account" : "Add New Discharger Account";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            TableLayoutPanel table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Fill, Padding = new Padding(7) };
            Button btnFacility = new Button { Text = "...", Width = 30 };
            table.Controls.Add(new Label { Text = "Facility:", AutoSize = true }, 0, 0);
            FlowLayoutPanel facility = new FlowLayoutPanel { AutoSize = true, Margin = new Padding(0) };
            facility.Controls.AddRange(new Control[] { txtFacility, btnFacility });
            table.Controls.Add(facility, 1, 0);
            table.Controls.Add(new Label { Text = "Name:", AutoSize = true }, 0, 1);
            table.Controls.Add(txtName, 1, 1);
            table.Controls.Add(new Label { Text = "Address:", AutoSize = true }, 0, 2);
            table.Controls.Add(txtAddress, 1, 2);
            table.Controls.Add(btnSave, 1, 3);
            Controls.Add(table);

            txtFacility.Text = FacName;
            txtName.Text = name;
            txtAddress.Text = address;
            btnFacility.Click += (s, e) =>
            {
                System.Data.DataRow row = new dataFacility(txtFacility.Text).GetSelectedItem(this, null);
                if (row == null) return;
                _facDir = row["Directory"] as string;
                txtFacility.Text = row["FacName"] as string;
                Verify();
            };
            txtName.TextChanged += (s, e) => Verify();
            txtAddress.TextChanged += (s, e) => Verify();
            btnSave.Click += (s, e) =>
            {
                btnSave.Enabled = false;
                if (_data.AddDischargerAccount(txtName.Text.Trim(), _facDir, txtAddress.Text.Trim()))
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                    btnSave.Enabled = true;
            };
            Verify();
        }

        private void Verify()
        {
            btnSave.Enabled = !string.IsNullOrEmpty(txtFacility.Text) && !string.IsNullOrEmpty(txtName.Text.Trim()) && !string.IsNullOrEmpty(txtAddress.Text.Trim());
        }
    }
}
