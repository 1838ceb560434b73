using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// Verify page of the plant summary sheet: one check box per "ck" variable of the report map
    /// (individual filters, entry points, chlorine and chlorite checks), ticked where the value is
    /// "1", so the checks can be set before printing.
    /// </summary>
    public class frmVerifyChecks : Form, IReportVerifyDialog
    {
        private ReportMap _map;
        private bool _loading;
        private List<CheckBox> _boxes = new List<CheckBox>();

        public bool HasChanges { get; set; }

        public frmVerifyChecks() : this(null) { }

        public frmVerifyChecks(ReportMap Map)
        {
            _map = Map;
            AutoScroll = true;
            ClientSize = new Size(300, 400);
            Name = "frmVerifyChecks";
            Text = "Checks";
        }

        public void LoadFromReportMap()
        {
            if (_map == null || _map.Variables == null)
                return;
            _loading = true;
            foreach (LLDataItem item in _map.Variables)
            {
                if (!item.Name.StartsWith("ck"))
                    continue;
                CheckBox box = new CheckBox { AutoSize = true, Location = new Point(12, 12 + 24 * _boxes.Count), Text = item.Name.Substring(2), Tag = item.Name, Checked = item.Value == "1" };
                box.CheckedChanged += (s, e) => { if (!_loading) HasChanges = true; };
                _boxes.Add(box);
                Controls.Add(box);
            }
            _loading = false;
        }

        public void SaveToReportMap()
        {
            if (_map == null || !HasChanges)
                return;
            foreach (CheckBox box in _boxes)
                _map.SetVariableValue((string)box.Tag, box.Checked ? "1" : "0");
        }
    }
}
