using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// Verify page of the Bellanex SWTR reports: one grid row per printed row of the report map,
    /// one column per field of the first row, so the computed values can be checked and edited
    /// before printing.
    /// </summary>
    public class frmVerifyData : Form, IReportVerifyDialog
    {
        private ReportMap _map;
        private ReportFlexGrid grid;
        private List<string> _names = new List<string>();

        public bool HasChanges { get; set; }

        public frmVerifyData() : this(null) { }

        public frmVerifyData(ReportMap Map, int ReportID) : this(Map) { }

        public frmVerifyData(ReportMap Map)
        {
            _map = Map;
            grid = new ReportFlexGrid { Dock = DockStyle.Fill, Name = "grid" };
            Controls.Add(grid);
            ClientSize = new System.Drawing.Size(600, 500);
            Name = "frmVerifyData";
            Text = "Verify Data";
        }

        public void LoadFromReportMap()
        {
            if (_map != null && _map.GetFieldCount() > 0)
            {
                grid.AllowNewRows = false;
                grid.HasGroupHeaders = false;
                _names = _map.GetFieldRow(0).Select(i => i.Name).ToList();
                for (int c = 0; c < _names.Count; c++)
                    grid.AddColumn(new GridColumn(c, false, _names[c], ReportFlexGrid.ColumnType.String, null, 70));
                for (int r = 0; r < _map.GetFieldCount(); r++)
                {
                    LLDataItemCollection row = _map.GetFieldRow(r);
                    grid.AddDataRow(_names.Select(n => (object)(row.GetItemByName(n) == null ? null : row.GetItemByName(n).Value)).ToArray());
                }
            }
            grid.Init();
        }

        public void SaveToReportMap()
        {
            if (_map == null)
                return;
            grid.SaveGridData();
            for (int r = 0; r < grid.GridData.Count; r++)
                for (int c = 0; c < _names.Count; c++)
                {
                    LLDataItem item = _map.GetFieldRow(r).GetItemByName(_names[c]);
                    string value = grid.GridData[r][c] as string;
                    if (item != null && item.Value != value)
                    {
                        _map.SetFieldValue(r, _names[c], value);
                        HasChanges = true;
                    }
                }
        }
    }
}
