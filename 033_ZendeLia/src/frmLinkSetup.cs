using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using TaskScheduler;

namespace ZendeLia
{
    /// <summary>
    /// Adds an OPC/DDE link (no rows given) or edits the selected links. With several links, the
    /// name, the F:L:P and the item stay each link's own; the other settings are written to all.
    /// </summary>
    public class frmLinkSetup : ZendeLiaForm
    {
        private readonly frmOpcDdeInterface _opcDdeForm;
        private readonly string _server;
        private readonly string _database;
        private readonly List<DataRowView> _rows;
        /// <summary>
        /// The link's schedule: the bytes of its Task Scheduler job file, as OpcDdeLinks stores them.
        /// </summary>
        private byte[] _schedule;

        private ZendeLiaToolStrip toolStrip;
        private TableLayoutPanel tableLayout;
        private TextBox txtLinkName;
        private CheckBox chkEnabled;
        private ComboBox cmbFacility;
        private ComboBox cmbLocation;
        private ComboBox cmbParameter;
        private ComboBox cmbSaveDataType1;
        private ComboBox cmbSaveDataType2;
        private RadioButton rdoOPC;
        private RadioButton rdoDDE;
        private TextBox txtService;
        private TextBox txtTopic;
        private TextBox txtItem;
        private Button btnSchedule;
        private Label lblScheduleData;

        public frmLinkSetup(frmOpcDdeInterface OpcDdeForm, string Server, string Database, List<DataRowView> Rows)
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterParent;
            _opcDdeForm = OpcDdeForm;
            _server = Server;
            _database = Database;
            _rows = Rows;
        }

        private bool MultipleLinks { get { return _rows != null && _rows.Count > 1; } }

        private void frmLinkSetup_Load(object sender, EventArgs e)
        {
            Icon = ZendeLiaImaging.IconFromImage(ZendeLiaImaging.GetOffice2013Image16("merge"));
            Text = _rows == null ? "Add OPC/DDE Link" : "Edit OPC/DDE Links";

            ToolStripButton btnSave = new ToolStripButton();
            btnSave.Name = "btnSave";
            btnSave.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            btnSave.Image = ZendeLiaImaging.GetOffice2013Image16("Save");
            btnSave.Alignment = ToolStripItemAlignment.Right;
            btnSave.Text = "Save";
            btnSave.Click += new EventHandler(btnSave_Click);
            toolStrip.Items.Add(btnSave);
            toolStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;

            foreach (OPCDDESaveType saveType in Enum.GetValues(typeof(OPCDDESaveType)))
                cmbSaveDataType1.Items.Add(saveType);

            using (Sql sql = new Sql(_server, _database, true))
            {
                if (sql != null && sql.ConnectionOpen)
                {
                    cmbFacility.DisplayMember = "FacName";
                    cmbFacility.ValueMember = "Directory";
                    cmbFacility.DataSource = sql.ReadDataTable("SELECT FacName, Directory FROM Facility ORDER BY FacName");
                }
            }

            if (_rows == null)
            {
                chkEnabled.Checked = true;
                rdoOPC.Checked = true;
                cmbSaveDataType1.SelectedItem = OPCDDESaveType.Daily;
                return;
            }

            // The first link's settings are shown; the caller passes only links of one type.
            DataRowView drv = _rows[0];
            txtLinkName.Text = drv["LinkName"] as string;
            chkEnabled.Checked = (bool)drv["Enabled"];
            cmbFacility.SelectedValue = drv["FacDir"];
            cmbLocation.SelectedItem = drv["LocName"] as string;
            cmbParameter.SelectedItem = drv["ParName"] as string;
            cmbSaveDataType1.SelectedItem = (OPCDDESaveType)(int)drv["SaveDataType1"];
            cmbSaveDataType2.SelectedIndex = Math.Min((int)drv["SaveDataType2"], cmbSaveDataType2.Items.Count - 1);
            rdoOPC.Checked = (bool)drv["IsOpcLink"];
            rdoDDE.Checked = !rdoOPC.Checked;
            txtService.Text = drv["Service"] as string;
            txtTopic.Text = drv["Topic"] as string;
            txtItem.Text = drv["Item"] as string;

            using (Sql sql = new Sql(_server, _database, true))
            {
                if (sql != null && sql.ConnectionOpen)
                    _schedule = sql.DeserializeObject("SELECT Schedule FROM OpcDdeLinks WHERE OpcDdeLinkID = @linkID",
                        new SqlParams("@linkID", (int)drv["OpcDdeLinkID"], SqlDbType.Int)) as byte[];
            }
            ShowSchedule();

            txtLinkName.Enabled = cmbFacility.Enabled = cmbLocation.Enabled = cmbParameter.Enabled = txtItem.Enabled = !MultipleLinks;
        }

        private void cmbFacility_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbLocation.Items.Clear();
            cmbParameter.Items.Clear();
            if (cmbFacility.SelectedValue is string)
            {
                using (Sql sql = new Sql(_server, _database, true))
                {
                    if (sql != null && sql.ConnectionOpen)
                    {
                        foreach (DataRow row in sql.ReadDataTable("SELECT DISTINCT LocName FROM LP WHERE FacDir = @facDir ORDER BY LocName",
                            new SqlParams("@facDir", cmbFacility.SelectedValue, SqlDbType.VarChar)).Rows)
                            cmbLocation.Items.Add(row["LocName"]);
                    }
                }
            }
        }

        private void cmbLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbParameter.Items.Clear();
            if (cmbLocation.SelectedItem != null)
            {
                using (Sql sql = new Sql(_server, _database, true))
                {
                    if (sql != null && sql.ConnectionOpen)
                    {
                        SqlParams parms = new SqlParams(new ZendeLiaSqlParam("@facDir", cmbFacility.SelectedValue, SqlDbType.VarChar),
                            new ZendeLiaSqlParam("@locName", cmbLocation.SelectedItem, SqlDbType.VarChar));
                        foreach (DataRow row in sql.ReadDataTable("SELECT ParName FROM LP WHERE FacDir = @facDir AND LocName = @locName ORDER BY ParName", parms).Rows)
                            cmbParameter.Items.Add(row["ParName"]);
                    }
                }
            }
        }

        /// <summary>
        /// The second data type belongs to the first: the day for daily values, the interval for
        /// timed values, the kind of daily summary for summaries.
        /// </summary>
        private void cmbSaveDataType1_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbSaveDataType2.Items.Clear();
            Type type = typeof(OPCDDEDaily);
            if ((cmbSaveDataType1.SelectedItem as OPCDDESaveType?) == OPCDDESaveType.Time)
                type = typeof(OPCDDETime);
            else if ((cmbSaveDataType1.SelectedItem as OPCDDESaveType?) == OPCDDESaveType.Summary)
                type = typeof(OPCDDESummary);
            foreach (Enum value in Enum.GetValues(type))
                cmbSaveDataType2.Items.Add(value);
            cmbSaveDataType2.SelectedIndex = 0;
        }

        private void cmbSaveDataType_Format(object sender, ListControlConvertEventArgs e)
        {
            e.Value = EnumEx.GetDescription((Enum)e.ListItem);
        }

        private void btnSchedule_Click(object sender, EventArgs e)
        {
            // Task Scheduler edits a job file, so the stored bytes go through a temporary one.
            string jobFile = Path.Combine(Path.GetTempPath(), ZendeLiaFile.GetUniqueFileName(Path.GetTempPath(), "job")) + ".job";
            try
            {
                using (ScheduledTasks ts = new ScheduledTasks())
                {
                    if (_schedule != null && _schedule.Length > 0)
                        File.WriteAllBytes(jobFile, _schedule);
                    using (Task task = File.Exists(jobFile) ? ts.OpenTask(jobFile) : ts.CreateTask(jobFile))
                    {
                        if (task.DisplayPropertySheet(Task.PropPages.Schedule, Text, Handle, IntPtr.Zero))
                        {
                            task.Save();
                            _schedule = File.ReadAllBytes(jobFile);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.Show("An error occurred while setting the link schedule.", "Error Setting Schedule", ex);
            }
            finally
            {
                File.Delete(jobFile);
            }
            ShowSchedule();
        }

        private void ShowSchedule()
        {
            lblScheduleData.Text = "";
            if (_schedule == null || _schedule.Length == 0)
                return;

            string jobFile = Path.Combine(Path.GetTempPath(), ZendeLiaFile.GetUniqueFileName(Path.GetTempPath(), "job")) + ".job";
            File.WriteAllBytes(jobFile, _schedule);
            using (ScheduledTasks ts = new ScheduledTasks())
            using (Task task = ts.OpenTask(jobFile))
            {
                foreach (Trigger trigger in task.Triggers)
                    lblScheduleData.Text += (lblScheduleData.Text.Length > 0 ? "\n" : "") + trigger.ToString();
            }
            File.Delete(jobFile);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!MultipleLinks && (string.IsNullOrWhiteSpace(txtLinkName.Text) || cmbParameter.SelectedItem == null))
            {
                ZendeLiaMessageBox.Show(this, "Enter a link name and select a facility, location and parameter.", "Link Not Saved", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (_schedule == null || _schedule.Length == 0)
            {
                ZendeLiaMessageBox.Show(this, "Set the schedule on which the link collects data.", "Link Not Saved", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            using (Sql sql = new Sql(_server, _database, true))
            {
                if (sql == null || !sql.ConnectionOpen)
                    return;

                List<ZendeLiaSqlParam> parms = new List<ZendeLiaSqlParam>
                {
                    new ZendeLiaSqlParam("@enabled", chkEnabled.Checked, SqlDbType.Bit),
                    new ZendeLiaSqlParam("@saveDataType1", Convert.ToInt32(cmbSaveDataType1.SelectedItem), SqlDbType.Int),
                    new ZendeLiaSqlParam("@saveDataType2", Convert.ToInt32(cmbSaveDataType2.SelectedItem), SqlDbType.Int),
                    new ZendeLiaSqlParam("@isOpcLink", rdoOPC.Checked, SqlDbType.Bit),
                    new ZendeLiaSqlParam("@service", txtService.Text, SqlDbType.VarChar),
                    new ZendeLiaSqlParam("@topic", txtTopic.Text, SqlDbType.VarChar),
                    new ZendeLiaSqlParam("@schedule", _schedule, SqlDbType.VarBinary, true)
                };
                string set = "Enabled = @enabled, SaveDataType1 = @saveDataType1, SaveDataType2 = @saveDataType2, IsOpcLink = @isOpcLink, " +
                    "Service = @service, Topic = @topic, Schedule = @schedule";
                if (!MultipleLinks)
                {
                    parms.Add(new ZendeLiaSqlParam("@linkName", txtLinkName.Text.Trim(), SqlDbType.VarChar));
                    parms.Add(new ZendeLiaSqlParam("@facDir", cmbFacility.SelectedValue, SqlDbType.VarChar));
                    parms.Add(new ZendeLiaSqlParam("@locName", cmbLocation.SelectedItem, SqlDbType.VarChar));
                    parms.Add(new ZendeLiaSqlParam("@parName", cmbParameter.SelectedItem, SqlDbType.VarChar));
                    parms.Add(new ZendeLiaSqlParam("@item", txtItem.Text, SqlDbType.VarChar));
                    set += ", LinkName = @linkName, FacDir = @facDir, LocName = @locName, ParName = @parName, Item = @item";
                }

                bool saved = true;
                if (_rows == null)
                {
                    // A new link joins the group the interface shows.
                    parms.Add(new ZendeLiaSqlParam("@groupID", _opcDdeForm.GroupID, SqlDbType.Int));
                    saved = sql.Execute("INSERT INTO OpcDdeLinks (Enabled, SaveDataType1, SaveDataType2, IsOpcLink, Service, Topic, Schedule, " +
                        "LinkName, FacDir, LocName, ParName, Item, GroupID) VALUES (@enabled, @saveDataType1, @saveDataType2, @isOpcLink, " +
                        "@service, @topic, @schedule, @linkName, @facDir, @locName, @parName, @item, @groupID)", new SqlParams(parms.ToArray()));
                }
                else
                {
                    parms.Add(new ZendeLiaSqlParam("@linkID", 0, SqlDbType.Int));
                    foreach (DataRowView drv in _rows)
                    {
                        parms[parms.Count - 1].Value = (int)drv["OpcDdeLinkID"];
                        saved &= sql.Execute("UPDATE OpcDdeLinks SET " + set + " WHERE OpcDdeLinkID = @linkID", new SqlParams(parms.ToArray()));
                    }
                }

                if (!saved)
                {
                    ZendeLiaMessageBox.Show(this, "An error occurred while saving the link.", "Link Not Saved", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Escape closes the dialog as Cancel and saves nothing.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void AddRow(string caption, Control control)
        {
            Label label = new Label();
            label.Anchor = AnchorStyles.Left;
            label.AutoSize = true;
            label.Text = caption;
            control.Dock = DockStyle.Fill;
            tableLayout.Controls.Add(label, 0, tableLayout.RowCount);
            tableLayout.Controls.Add(control, 1, tableLayout.RowCount);
            tableLayout.RowCount++;
        }

        private void InitializeComponent()
        {
            this.toolStrip = new ZendeLiaToolStrip();
            this.tableLayout = new TableLayoutPanel();
            this.txtLinkName = new TextBox();
            this.chkEnabled = new CheckBox();
            this.cmbFacility = new ComboBox();
            this.cmbLocation = new ComboBox();
            this.cmbParameter = new ComboBox();
            this.cmbSaveDataType1 = new ComboBox();
            this.cmbSaveDataType2 = new ComboBox();
            this.rdoOPC = new RadioButton();
            this.rdoDDE = new RadioButton();
            this.txtService = new TextBox();
            this.txtTopic = new TextBox();
            this.txtItem = new TextBox();
            this.btnSchedule = new Button();
            this.lblScheduleData = new Label();
            FlowLayoutPanel linkType = new FlowLayoutPanel();
            this.tableLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.ZendeLia_IsStatus = true;
            this.toolStrip.ZendeLia_StatusText = "OPC/DDE link";
            this.toolStrip.Name = "toolStrip";
            // 
            // tableLayout
            // 
            this.tableLayout.AutoScroll = true;
            this.tableLayout.ColumnCount = 2;
            this.tableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.tableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayout.Dock = DockStyle.Fill;
            this.tableLayout.Name = "tableLayout";
            this.tableLayout.Padding = new Padding(6);
            this.tableLayout.RowCount = 0;
            this.txtLinkName.MaxLength = 50;
            this.chkEnabled.Text = "Collect data for this link";
            this.cmbFacility.DropDownStyle = this.cmbLocation.DropDownStyle = this.cmbParameter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSaveDataType1.DropDownStyle = this.cmbSaveDataType2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSaveDataType1.FormattingEnabled = this.cmbSaveDataType2.FormattingEnabled = true;
            this.cmbFacility.SelectedIndexChanged += new EventHandler(this.cmbFacility_SelectedIndexChanged);
            this.cmbLocation.SelectedIndexChanged += new EventHandler(this.cmbLocation_SelectedIndexChanged);
            this.cmbSaveDataType1.SelectedIndexChanged += new EventHandler(this.cmbSaveDataType1_SelectedIndexChanged);
            this.cmbSaveDataType1.Format += new ListControlConvertEventHandler(this.cmbSaveDataType_Format);
            this.cmbSaveDataType2.Format += new ListControlConvertEventHandler(this.cmbSaveDataType_Format);
            this.rdoOPC.AutoSize = this.rdoDDE.AutoSize = true;
            this.rdoOPC.Text = "OPC";
            this.rdoDDE.Text = "DDE";
            linkType.AutoSize = true;
            linkType.Controls.Add(this.rdoOPC);
            linkType.Controls.Add(this.rdoDDE);
            this.txtService.MaxLength = this.txtTopic.MaxLength = this.txtItem.MaxLength = 255;
            this.btnSchedule.Text = "Schedule...";
            this.btnSchedule.Click += new EventHandler(this.btnSchedule_Click);
            this.lblScheduleData.AutoSize = true;
            AddRow("Link name:", this.txtLinkName);
            AddRow("Enabled:", this.chkEnabled);
            AddRow("Facility:", this.cmbFacility);
            AddRow("Location:", this.cmbLocation);
            AddRow("Parameter:", this.cmbParameter);
            AddRow("Save data as:", this.cmbSaveDataType1);
            AddRow("", this.cmbSaveDataType2);
            AddRow("Link type:", linkType);
            AddRow("Service:", this.txtService);
            AddRow("Topic:", this.txtTopic);
            AddRow("Item:", this.txtItem);
            AddRow("", this.btnSchedule);
            AddRow("Schedule:", this.lblScheduleData);
            // 
            // frmLinkSetup
            // 
            this.ClientSize = new System.Drawing.Size(420, 430);
            this.Controls.Add(this.tableLayout);
            this.Controls.Add(this.toolStrip);
            this.MinimizeBox = false;
            this.Name = "frmLinkSetup";
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.frmLinkSetup_Load);
            this.tableLayout.ResumeLayout(false);
            this.tableLayout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
