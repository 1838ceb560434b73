using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// Verify page of the DMR reports: lists the map's field rows with a valid F:L:P and edits
    /// their Ex (exceptions), DataCount, Freq and Type fields, showing the permit frequency and
    /// sample type beside them (ReportVerifyData per row).
    /// </summary>
    public class frmVerifyExceptions : Form, IReportVerifyDialog
    {
        private ReportMap _map;
        private int _selectedItem = -1;
        private bool _loading;
        private List<ReportVerifyData> _list = new List<ReportVerifyData>();
        private ListBox listBox;
        private TextBox txtExceptions, txtDataCount, txtFrequency, txtSampleType;
        private Label lblFrequency, lblSampleType;

        public List<ReportVerifyData> VerifyData { get { return _list; } }

        public bool HasChanges { get; set; }

        public frmVerifyExceptions() : this(null) { }

        public frmVerifyExceptions(ReportMap Map)
        {
            _map = Map;
            InitializeComponent();
            listBox.SelectedIndexChanged += listBox_SelectedIndexChanged;
        }

        public void LoadFromReportMap()
        {
            if (_map == null)
                return;
            _list.Clear();
            for (int i = 0; i < _map.GetFieldCount(); i++)
            {
                LLDataItemCollection row = _map.GetFieldRow(i);
                if (row != null && dataLP.IsValidLP(row.GetItemByName("FacName").Value, row.GetItemByName("LocName").Value, row.GetItemByName("ParName").Value))
                    _list.Add(new ReportVerifyData(i, row.GetItemByName("FacName").Value, row.GetItemByName("LocName").Value, row.GetItemByName("ParName").Value,
                        row.GetItemByName("Ex").Value, row.GetItemByName("DataCount").Value, row.GetItemByName("Freq").Value,
                        row.GetItemByName("PermitFreq").Value, row.GetItemByName("Type").Value, row.GetItemByName("PermitType").Value));
            }
            listBox.Items.Clear();
            _selectedItem = -1;
            foreach (ReportVerifyData item in _list)
                listBox.Items.Add(string.Format("{0}:{1}:{2}", item.FacName, item.LocName, item.ParName));
            if (listBox.Items.Count > 0)
                listBox.SelectedIndex = 0;
        }

        public void SaveToReportMap()
        {
            Save();
            if (_map == null)
                return;
            // Index is the field row the item came from; PermitFreq and PermitType are not written back.
            foreach (ReportVerifyData item in _list)
            {
                _map.SetFieldValue(item.Index, "Ex", item.Exceptions);
                _map.SetFieldValue(item.Index, "DataCount", item.DataCount);
                _map.SetFieldValue(item.Index, "Freq", item.Frequency);
                _map.SetFieldValue(item.Index, "Type", item.SampleType);
            }
        }

        private void listBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Save();
            _selectedItem = listBox.SelectedIndex;
            if (_selectedItem < 0)
                return;
            ReportVerifyData item = _list[_selectedItem];
            _loading = true;
            txtExceptions.Text = item.Exceptions;
            txtDataCount.Text = item.DataCount;
            txtFrequency.Text = item.Frequency;
            txtSampleType.Text = item.SampleType;
            lblFrequency.Text = string.IsNullOrEmpty(item.PermitFreq) ? "Frequency:" : string.Format("Frequency ({0}):", item.PermitFreq.Replace("\r", null).Replace("\n", null));
            lblSampleType.Text = string.IsNullOrEmpty(item.PermitType) ? "Sample Type:" : string.Format("Sample Type ({0}):", item.PermitType.Replace("\r", null).Replace("\n", null));
            _loading = false;
        }

        private void Save()
        {
            if (_selectedItem < 0 || _selectedItem >= _list.Count)
                return;
            _list[_selectedItem].Exceptions = txtExceptions.Text;
            _list[_selectedItem].DataCount = txtDataCount.Text;
            _list[_selectedItem].Frequency = txtFrequency.Text;
            _list[_selectedItem].SampleType = txtSampleType.Text;
        }

        private void OnEdit(object sender, EventArgs e)
        {
            if (!_loading)
                HasChanges = true;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.listBox = new ListBox { Location = new Point(12, 12), Size = new Size(250, 264), Name = "listBox" };
            this.Controls.Add(this.listBox);
            Label lbl;
            this.txtExceptions = AddBox("Exceptions:", 12, out lbl);
            this.txtDataCount = AddBox("Data Count:", 62, out lbl);
            this.txtFrequency = AddBox("Frequency:", 112, out lblFrequency);
            this.txtSampleType = AddBox("Sample Type:", 162, out lblSampleType);
            this.ClientSize = new Size(527, 290);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmVerifyExceptions";
            this.Text = "Exceptions";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private TextBox AddBox(string Caption, int Top, out Label Label)
        {
            Label = new Label { AutoSize = true, Location = new Point(275, Top), Text = Caption };
            TextBox box = new TextBox { Location = new Point(278, Top + 16), Size = new Size(100, 20) };
            box.TextChanged += OnEdit;
            this.Controls.Add(Label);
            this.Controls.Add(box);
            return box;
        }
    }
}
