/*
 * Dialog that shows two report flags, "NoDischarge" and "Attachment", as checkboxes and maps them
 * to ReportMap variables stored as the strings "1" and "0". Callers copy values in with
 * LoadFromReportMap and back with SaveToReportMap; neither runs on its own, and both do nothing
 * without a map. With no map, Load adds an OK button to the status strip that closes the dialog
 * with OK.
 */
using ZendeLia;
using System;
using System.Windows.Forms;

namespace CyvaRix
{
    public partial class frmVerifyChecks : Form, IReportVerifyDialog
    {
        private ReportMap _map;
        /// <summary>
        /// Set and read only through HasChanges; nothing here updates it when a box is toggled.
        /// </summary>
        private bool _hasChanges;

        public bool NoDischarge
        {
            get
            { return chkbxNoDischarge.Checked; }
            set
            { chkbxNoDischarge.Checked = value; }
        }

        public bool Attachment
        {
            get
            { return chkbxAttachment.Checked; }
            set
            { chkbxAttachment.Checked = value; }
        }

        public bool HasChanges
        { 
            get
            { return _hasChanges; }
            set
            { _hasChanges = value; } 
        }

        public frmVerifyChecks() : this(null) { }

        public frmVerifyChecks(ReportMap Map)
        {
            InitializeComponent();
            // Starting at None means that, within this class, only btnOK_Click sets OK.
            DialogResult = DialogResult.None;
            _map = Map;
        }

        private void frmVerifyChecks_Load(object sender, EventArgs e)
        {
            // An OK button is added only in the map-less case.
            if (_map == null)
            {
                System.Windows.Forms.ToolStripButton opdbOK = new System.Windows.Forms.ToolStripButton();
                statusBar_Main.Items.Add(opdbOK);

                opdbOK.Name = "btnOK";
                opdbOK.Image = global::ZendeLia.SharedResources.Properties.Resources.OK_16x;
                opdbOK.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
                opdbOK.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
                opdbOK.Click += new System.EventHandler(btnOK_Click);
                // Right alignment of the button takes effect only in a stack layout, not the
                // designer's Table layout.
                statusBar_Main.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        public void LoadFromReportMap()
        {
            if(_map != null)
            {   // NJ field names and codes
                LLDataItem field = _map.GetVariable("NoDischarge");
                if (field != null) 
                {   // 1 = No Discharge
                    // Any value other than exactly "1" clears the box; a missing variable leaves
                    // it unchanged.
                    chkbxNoDischarge.Checked = field.Value.Equals("1");
                }
                field = _map.GetVariable("Attachment");
                if (field != null)
                {   // 1 = comments attached
                    chkbxAttachment.Checked = field.Value.Equals("1");
                }
            }
        }

        public void SaveToReportMap()
        {
            if(_map != null)
            {
                LLDataItem field = _map.GetVariable("NoDischarge");
                // Only existing variables are written; a missing one is not created.
                if (field != null) { field.Value = chkbxNoDischarge.Checked ? "1" : "0"; }
                field = _map.GetVariable("Attachment");
                if (field != null) { field.Value = chkbxAttachment.Checked ? "1" : "0"; }
            }
        }
    }
}
