using System;
using System.Data;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// Records a new biosolids application: facility, date, site, biosolid, trips, amount applied
    /// and its unit, method, who applied it and remarks, stored in the facility's BioApp table
    /// under the next Sort. Given a row, the form starts from its values (add similar). The site
    /// and the biosolid are required.
    /// </summary>
    public class frmBioApplicationAdd : ZendeLiaForm
    {
        private readonly ComboBox cmbFacility = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 250 };
        private readonly DateTimePicker dtpDate = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 250 };
        private readonly ComboBox cmbSite = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 250 };
        private readonly ComboBox cmbBioSolid = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 250 };
        private readonly TextBox txtTrips = new TextBox { Width = 250 };
        private readonly TextBox txtApplied = new TextBox { Width = 250 };
        private readonly ComboBox cmbAppliedType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 250, DataSource = Enum.GetValues(typeof(dataBioApp.BioApplicationType)) };
        private readonly ComboBox cmbMethod = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 250, DataSource = Enum.GetValues(typeof(dataBioApp.BioMethodType)) };
        private readonly TextBox txtAppliedBy = new TextBox { Width = 250, MaxLength = 30 };
        private readonly TextBox txtRemarks = new TextBox { Width = 250, MaxLength = 255 };
        private readonly DataRow _similar;

        public frmBioApplicationAdd() : this(null) { }

        public frmBioApplicationAdd(DataRow Similar)
        {
            _similar = Similar;
            Name = "frmBioApplicationAdd";
            Text = Similar == null ? "New Biosolids Application" : "Add Similar Biosolids Application";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            TableLayoutPanel table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Fill, Padding = new Padding(7) };
            Control[] fields = { cmbFacility, dtpDate, cmbSite, cmbBioSolid, txtTrips, txtApplied, cmbAppliedType, cmbMethod, txtAppliedBy, txtRemarks };
            string[] captions = { "Facility:", "Date:", "Site:", "Biosolid:", "Trips:", "Applied:", "Applied Type:", "Method:", "Applied By:", "Remarks:" };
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

            using (Sql sql = new Sql())
            {
                if (sql != null && sql.ConnectionOpen)
                    foreach (DataRow row in sql.ReadDataTable("SELECT FacName FROM Facility ORDER BY Sort").Rows)
                        cmbFacility.Items.Add(row["FacName"] as string);
            }
            cmbFacility.SelectedIndexChanged += (s, e) => FillLocations();
            string facName = Similar != null ? Similar["FacName"] as string : dataUserInfo.GetItemData(dataUserInfo.Category.System, "FacName") as string;
            cmbFacility.SelectedIndex = Math.Max(cmbFacility.FindStringExact(facName ?? ""), cmbFacility.Items.Count > 0 ? 0 : -1);
            if (Similar != null)
            {
                cmbSite.SelectedIndex = cmbSite.FindStringExact(Similar["BioSiteName"] as string ?? "");
                cmbBioSolid.SelectedIndex = cmbBioSolid.FindStringExact(Similar["BioSolid"] as string ?? "");
                txtTrips.Text = Similar["Trips"].ToString();
                txtApplied.Text = Similar["Applied"].ToString();
                txtAppliedBy.Text = Similar["AppliedBy"] as string;
                txtRemarks.Text = Similar["Remarks"] as string;
            }
            else
                txtAppliedBy.Text = ZendeLiaLicense.UserName;
        }

        /// <summary>Lists the sites and the biosolids of the chosen facility.</summary>
        private void FillLocations()
        {
            cmbSite.Items.Clear();
            cmbBioSolid.Items.Clear();
            using (Sql sql = new Sql())
            {
                if (sql == null || !sql.ConnectionOpen || cmbFacility.SelectedItem == null)
                    return;
                string query = dataFacility.FacilitySql("SELECT LocName, CAST(LocType AS INTEGER) AS LocType FROM \"{0}Location\" ORDER BY LocName", cmbFacility.SelectedItem as string, sql);
                foreach (DataRow row in sql.ReadDataTable(query).Rows)
                {
                    if ((int)row["LocType"] == (int)dataLocation.LocType.BioSite) cmbSite.Items.Add(row["LocName"]);
                    if ((int)row["LocType"] == (int)dataLocation.LocType.BioSolid) cmbBioSolid.Items.Add(row["LocName"]);
                }
            }
        }

        private void Save()
        {
            double trips = double.MinValue, applied = double.MinValue;
            if (cmbFacility.SelectedItem == null || cmbSite.SelectedItem == null || cmbBioSolid.SelectedItem == null)
            {
                ZendeLiaMessageBox.Show(this, "Select the facility, the site and the biosolid of the application.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if ((txtTrips.Text.Trim().Length > 0 && !double.TryParse(txtTrips.Text, out trips)) || (txtApplied.Text.Trim().Length > 0 && !double.TryParse(txtApplied.Text, out applied)))
            {
                ZendeLiaMessageBox.Show(this, "Trips and Applied must be numbers.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            using (Sql sql = new Sql())
            {
                if (sql == null || !sql.ConnectionOpen)
                    return;
                string facName = cmbFacility.SelectedItem as string;
                int sort = sql.ReadInt(dataFacility.FacilitySql("SELECT ISNULL(MAX(Sort), 0) FROM \"{0}BioApp\"", facName, sql)) + 1;
                string insert = dataFacility.FacilitySql("INSERT INTO \"{0}BioApp\" (Sort, \"Date\", BioSiteName, BioSolid, Trips, Applied, AppliedType, AppliedBy, Remarks, MethodType) VALUES (@sort, @date, @site, @bioSolid, @trips, @applied, @appliedType, @appliedBy, @remarks, @method)", facName, sql);
                SqlParams parameters = new SqlParams(
                    new ZendeLiaSqlParam("@sort", sort, SqlDbType.SmallInt),
                    new ZendeLiaSqlParam("@date", dtpDate.Value.Date.ToYYYYMMDDHHMM().Substring(0, 8), SqlDbType.VarChar),
                    new ZendeLiaSqlParam("@site", cmbSite.SelectedItem as string, SqlDbType.VarChar),
                    new ZendeLiaSqlParam("@bioSolid", cmbBioSolid.SelectedItem as string, SqlDbType.VarChar),
                    new ZendeLiaSqlParam("@trips", trips, SqlDbType.Float),
                    new ZendeLiaSqlParam("@applied", applied, SqlDbType.Float),
                    new ZendeLiaSqlParam("@appliedType", (int)cmbAppliedType.SelectedItem, SqlDbType.SmallInt),
                    new ZendeLiaSqlParam("@appliedBy", txtAppliedBy.Text, SqlDbType.VarChar),
                    new ZendeLiaSqlParam("@remarks", txtRemarks.Text, SqlDbType.VarChar),
                    new ZendeLiaSqlParam("@method", (int)cmbMethod.SelectedItem, SqlDbType.SmallInt));
                if (!sql.Execute(insert, parameters))
                {
                    ErrorHandler.Show(SharedResources.Properties.Resources.err_Database);
                    return;
                }
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
