using System;
using System.Data;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// Adds a pretreatment journal event (facility, date, industry, event type, comments), or
    /// edits those fields of event EventID; add-similar starts from that event and adds a new
    /// one. A new event starts Open, created by the current user; AddedEventID is its ID. The
    /// other fields are kept in the journal itself.
    /// </summary>
    public class frmAddJournalEvent : ZendeLiaForm
    {
        private readonly MultiEdit.Mode _mode;
        private readonly int _eventID;
        private readonly ComboBox cmbFacility = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 220 };
        private readonly DateTimePicker dtpEventDate = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 220 };
        private readonly TextBox txtFullName = new TextBox { Width = 190 };
        private readonly TextBox txtEventType = new TextBox { Width = 190 };
        private readonly TextBox txtComments = new TextBox { Width = 220, Height = 80, Multiline = true, ScrollBars = ScrollBars.Vertical };

        public int AddedEventID;

        public frmAddJournalEvent(MultiEdit.Mode Mode, int EventID)
        {
            _mode = Mode;
            _eventID = EventID;
            Text = Mode == MultiEdit.Mode.editMode ? "Edit Journal Event" : "Add New Journal Event";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            foreach (DataRow r in new dataFacility(null).FetchRawData().Rows) cmbFacility.Items.Add(r["FacName"] as string);
            var btnFullName = new Button { Text = "...", Width = 26 };
            var btnEventType = new Button { Text = "...", Width = 26 };
            btnFullName.Click += (s, e) => Pick(new dataPreIndustry(cmbFacility.Text), "FullName", txtFullName);
            btnEventType.Click += (s, e) =>
            {
                DataRow row = Pick(new dataJournalEventTypes(cmbFacility.Text), "EventName", txtEventType);
                if (row != null && txtComments.Text.Length == 0) txtComments.Text = row["Comments"] as string;
            };
            var ok = new Button { Text = "Save" };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            ok.Click += btnSave_Click;
            CancelButton = cancel;

            var table = new TableLayoutPanel { ColumnCount = 3, AutoSize = true, Padding = new Padding(8) };
            AddRow(table, "Facility:", cmbFacility, null);
            AddRow(table, "Event date:", dtpEventDate, null);
            AddRow(table, "Industry:", txtFullName, btnFullName);
            AddRow(table, "Event type:", txtEventType, btnEventType);
            AddRow(table, "Comments:", txtComments, null);
            table.Controls.Add(ok);
            table.Controls.Add(cancel);
            Controls.Add(table);
            LoadEvent();
        }

        private static void AddRow(TableLayoutPanel table, string caption, Control control, Control button)
        {
            table.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(control);
            if (button != null) table.Controls.Add(button);
            else table.SetColumnSpan(control, 2);
        }

        private DataRow Pick(dataBaseClass list, string column, TextBox target)
        {
            if (string.IsNullOrEmpty(cmbFacility.Text)) return null;
            DataRow row = list.GetSelectedItem(this);
            if (row != null) target.Text = row[column] as string;
            return row;
        }

        private void LoadEvent()
        {
            if (cmbFacility.Items.Count > 0) cmbFacility.SelectedIndex = 0;
            if (_eventID <= 0) return;
            using (Sql sql = new Sql())
            {
                if (sql == null || !sql.ConnectionOpen) return;
                DataTable dt = sql.ReadDataTable("SELECT t2.FacName, EventDate, FullName, EventType, Comments FROM JournalEvents AS t1 INNER JOIN Facility AS t2 ON t2.Directory = t1.FacDir WHERE EventID = @eventID",
                                                 new SqlParams("@eventID", _eventID, SqlDbType.Int));
                if (dt.Rows.Count == 0) return;
                DataRow row = dt.Rows[0];
                cmbFacility.SelectedItem = row["FacName"] as string;
                string date = row["EventDate"] as string;
                if (!string.IsNullOrEmpty(date)) dtpEventDate.Value = date.ToDateTime();
                txtFullName.Text = row["FullName"] as string;
                txtEventType.Text = row["EventType"] as string;
                txtComments.Text = row["Comments"] as string;
            }
            // The facility of an event that is edited stays where it is.
            cmbFacility.Enabled = _mode != MultiEdit.Mode.editMode;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(cmbFacility.Text) || string.IsNullOrEmpty(txtEventType.Text.Trim()))
            {
                ZendeLiaMessageBox.Show(this, "A facility and an event type are required.", Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            using (Sql sql = new Sql())
            {
                if (sql == null || !sql.ConnectionOpen) return;
                var p = new SqlParams(
                    new ZendeLiaSqlParam("@eventDate", DateTimeEx.ToYYYYMMDDHHMM(dtpEventDate.Value.Date), SqlDbType.VarChar),
                    new ZendeLiaSqlParam("@fullName", txtFullName.Text.Trim(), SqlDbType.VarChar),
                    new ZendeLiaSqlParam("@eventType", txtEventType.Text.Trim(), SqlDbType.VarChar),
                    new ZendeLiaSqlParam("@comments", txtComments.Text, SqlDbType.VarChar));
                bool saved;
                if (_mode == MultiEdit.Mode.editMode)
                {
                    p.Add("@eventID", _eventID, SqlDbType.Int);
                    saved = sql.Execute("UPDATE JournalEvents SET EventDate = @eventDate, FullName = @fullName, EventType = @eventType, Comments = @comments WHERE EventID = @eventID", p);
                }
                else
                {
                    p.Add("@facDir", dataFacility.FacilityDir(cmbFacility.Text, sql), SqlDbType.VarChar);
                    p.Add("@status", EnumEx.GetDescription(JournalStatus.Open), SqlDbType.VarChar);
                    p.Add("@createdBy", ZendeLiaLicense.UserName, SqlDbType.VarChar);
                    saved = sql.Execute("INSERT INTO JournalEvents (FacDir, EventDate, FullName, EventType, Status, HasViolation, CreatedBy, Comments) VALUES (@facDir, @eventDate, @fullName, @eventType, @status, 0, @createdBy, @comments)", p);
                    if (saved) AddedEventID = sql.ReadInt(GlobalVars.IdentitySQL);
                }
                if (!saved)
                {
                    ErrorHandler.Show(string.Format(SharedResources.Properties.Resources.err_Update, "Journal Event"));
                    return;
                }
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
