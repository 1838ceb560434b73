using System;
using System.Drawing;
using System.Windows.Forms;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// Filter monitoring page of the Georgia MOR Part 3: shows the month's turbidity count, the
    /// number and percent of readings under 0.3 and the highest reading, takes the public notice
    /// and EPD notification dates and the checks A to G. GenerateVariableData fills it and reads it
    /// back after OK; as a verify page it edits the map's Check_* and date variables.
    /// </summary>
    public class frmFilterMonitoring : Form, IReportVerifyDialog
    {
        private static readonly string[] Checks = { "A", "B", "C1", "C2", "D", "E", "F", "G" };
        private ReportMap _map;
        private bool _loading;
        private Label lblValues;
        private DateTimePicker dtpPNDateLT95, dtpEPDateLT95, dtpPNDateGT1, dtpEPDateGT1;
        public CheckBox chckbxA, chckbxB, chckbxC1, chckbxC2, chckbxD, chckbxE, chckbxF, chckbxG;

        public TypedData tdCount = TypedData.Blank, tdNumLT = TypedData.Blank, tdPercLT = TypedData.Blank, tdGT1 = TypedData.Blank;

        public bool HasChanges { get; set; }

        public bool CheckA { set { chckbxA.Checked = value; } }
        public bool CheckB { set { chckbxB.Checked = value; } }
        public bool CheckC1 { set { chckbxC1.Checked = value; } }
        public bool CheckC2 { set { chckbxC2.Checked = value; } }
        public bool CheckD { set { chckbxD.Checked = value; } }
        public bool CheckE { set { chckbxE.Checked = value; } }
        public bool CheckF { set { chckbxF.Checked = value; } }
        public bool CheckG { set { chckbxG.Checked = value; } }

        public DateTime dPNDateLT95 { get { return dtpPNDateLT95.Value; } set { dtpPNDateLT95.Value = value; } }
        public DateTime dEPDateLT95 { get { return dtpEPDateLT95.Value; } set { dtpEPDateLT95.Value = value; } }
        public DateTime dPNDateGT1 { get { return dtpPNDateGT1.Value; } set { dtpPNDateGT1.Value = value; } }
        public DateTime dEPDateGT1 { get { return dtpEPDateGT1.Value; } set { dtpEPDateGT1.Value = value; } }

        public frmFilterMonitoring() : this(null) { }

        public frmFilterMonitoring(ReportMap Map)
        {
            _map = Map;
            InitializeComponent();
            this.Shown += (s, e) => lblValues.Text = string.Format("Readings: {0}   Under 0.3: {1} ({2}%)   Highest: {3}", tdCount, tdNumLT, tdPercLT, tdGT1);
        }

        private CheckBox[] Boxes { get { return new[] { chckbxA, chckbxB, chckbxC1, chckbxC2, chckbxD, chckbxE, chckbxF, chckbxG }; } }

        public void LoadFromReportMap()
        {
            if (_map == null)
                return;
            _loading = true;
            for (int i = 0; i < Checks.Length; i++)
            {
                LLDataItem item = _map.GetVariable("Check_" + Checks[i]);
                Boxes[i].Checked = item != null && item.Value == "1";
            }
            _loading = false;
        }

        public void SaveToReportMap()
        {
            if (_map == null || !HasChanges)
                return;
            for (int i = 0; i < Checks.Length; i++)
                _map.SetVariableValue("Check_" + Checks[i], Boxes[i].Checked ? "1" : "-1");
        }

        private void OnEdit(object sender, EventArgs e)
        {
            if (!_loading)
                HasChanges = true;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblValues = new Label { AutoSize = true, Location = new Point(12, 9) };
            this.Controls.Add(this.lblValues);
            this.dtpPNDateLT95 = AddDate("Public notice date (under 95%):", 35);
            this.dtpEPDateLT95 = AddDate("EPD notified (under 95%):", 60);
            this.dtpPNDateGT1 = AddDate("Public notice date (over 1 NTU):", 85);
            this.dtpEPDateGT1 = AddDate("EPD notified (over 1 NTU):", 110);
            CheckBox[] boxes = new CheckBox[Checks.Length];
            for (int i = 0; i < Checks.Length; i++)
            {
                boxes[i] = new CheckBox { AutoSize = true, Location = new Point(15, 145 + 24 * i), Text = "Check " + Checks[i] };
                boxes[i].CheckedChanged += OnEdit;
                this.Controls.Add(boxes[i]);
            }
            chckbxA = boxes[0]; chckbxB = boxes[1]; chckbxC1 = boxes[2]; chckbxC2 = boxes[3];
            chckbxD = boxes[4]; chckbxE = boxes[5]; chckbxF = boxes[6]; chckbxG = boxes[7];
            Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(300, 345) };
            this.Controls.Add(btnOK);
            this.AcceptButton = btnOK;
            this.ClientSize = new Size(390, 380);
            this.Name = "frmFilterMonitoring";
            this.Text = "Filter Monitoring";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DateTimePicker AddDate(string Caption, int Top)
        {
            this.Controls.Add(new Label { AutoSize = true, Location = new Point(12, Top + 3), Text = Caption });
            DateTimePicker picker = new DateTimePicker { Format = DateTimePickerFormat.Short, Location = new Point(230, Top), Width = 100 };
            picker.ValueChanged += OnEdit;
            this.Controls.Add(picker);
            return picker;
        }
    }
}
