/*
 * A pick-list dialog built around a ZendeLiaGrid. Load sets the icon and caption and restores the
 * layout saved under the grid's ZendeLia_ID. Shown adjusts the navigator and selects the initial
 * row, and FormClosing saves both layouts under the same ID. The dialog closes with OK only
 * through OK_Click, which a left double-click on the current row can trigger through a navigator
 * item keyed "btnOk". Every selection change rewrites the status strip from StatusText and the
 * grid's count.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZendeLia
{
    public partial class frmPickList : ZendeLiaForm
    {
        private string _statusText;
        public string StatusText
        {
            get
            {
                // When the status is unset or empty, it falls back to the grid's DataClass text,
                // if a DataClass exists.
                if (String.IsNullOrEmpty(_statusText) &&
                    c1TrueDBGrid1.DataClass != null) return c1TrueDBGrid1.DataClass.Text;
                return _statusText;
            }
            set
            {
                _statusText = value;
            }
        }

        public bool AllowManualServerEntry { get; set; }

        /// <summary>
        /// Returns the trimmed text of the manual entry box, or null if its Text is null.
        /// </summary>
        public string ManualServerName { get { return txtManualServerEntry.Text?.Trim(); } }


        public frmPickList()
        {
            InitializeComponent();
        }

        private void frmPickList_Load(object sender, EventArgs e)
        {
            if (Icon == null) Icon = ZendeLiaImaging.IconFromImage(ZendeLiaImaging.GetOffice2013Image16("listbullets"));
            // An empty or whitespace caption is taken from the grid's own Text.
            if (String.IsNullOrWhiteSpace(Text)) Text = ((Control)c1TrueDBGrid1).Text;
            c1TrueDBGrid1.Splits[0].Locked = false;
            LoadLayout(c1TrueDBGrid1.ZendeLia_ID);
        }

        private void frmPickList_Shown(object sender, EventArgs e)
        {
            // display the manual server entry?
            txtManualServerEntry.Visible = AllowManualServerEntry;

            // supporting add-on association?
            if (c1TrueDBGrid1.DataClass.Association &&
                c1TrueDBGrid1.ZendeLia_AllowAddRows)
            {
                // swap the add tool for one that edits the association
                var at = new ToolStripButton();
                at.Name = "zendeLiaBindingAssocItem";
                at.AutoToolTip = true;
                at.DisplayStyle = ToolStripItemDisplayStyle.Image;
                at.Image = ZendeLiaImaging.GetOffice2013Image16("add");
                at.ImageScaling = ToolStripItemImageScaling.None;
                at.Text = zendeLiaBindingNavigator1.Items["zendeLiaBindingNewItem"].Text;
                // The new button is inserted at the New item's index before that item is removed,
                // so it takes the same slot in the toolbar.
                zendeLiaBindingNavigator1.Items.Insert(zendeLiaBindingNavigator1.Items.IndexOfKey("zendeLiaBindingNewItem"), at);
                zendeLiaBindingNavigator1.Items.RemoveByKey("zendeLiaBindingNewItem");
                at.Click += c1TrueDBGrid1.Grid_SelectionEdit;
            }

            c1TrueDBGrid1.SelectInitialRow();
        }

        private void frmPickList_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The grid layout is saved first, then the form layout under the same ID that
            // LoadLayout used.
            c1TrueDBGrid1.SaveLayout();
            SaveLayout(c1TrueDBGrid1.ZendeLia_ID);
        }

        // grid events
        public void c1TrueDBGrid1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (!c1TrueDBGrid1.DataClass.Association &&
                e.Button == MouseButtons.Left && !c1TrueDBGrid1.DataClass.BaseLevel)
            {
                int ndxCol, ndxRow;
                if (c1TrueDBGrid1.CellContaining(e.X, e.Y, out ndxRow, out ndxCol))
                {
                    // Only a double-click on the row that is already current counts, and only when
                    // the navigator holds an enabled item keyed "btnOk"; otherwise nothing
                    // happens.
                    if (ndxRow == c1TrueDBGrid1.Row && zendeLiaBindingNavigator1.Items.ContainsKey("btnOk") &&
                        zendeLiaBindingNavigator1.Items["btnOk"].Enabled)
                        zendeLiaBindingNavigator1.Items["btnOk"].PerformClick();
                }
            }
        }

        public void OK_Click(object sender, EventArgs e)
        {
            // With no association and no selected row, the click is ignored and the dialog stays
            // open.
            if (c1TrueDBGrid1.DataClass.Association || c1TrueDBGrid1.ZendeLia_SelectedRows.Count > 0)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void c1TrueDBGrid1_SelectionChanged(object sender, SelectionEventArgs e)
        {
            // The status shows two lines: the status text first, then the grid's count item.
            zendeLiaToolStrip1.ZendeLia_StatusText = String.Format("{0}\n{1}", StatusText,
                c1TrueDBGrid1.ZendeLia_CountItem);
        }
    }
}
