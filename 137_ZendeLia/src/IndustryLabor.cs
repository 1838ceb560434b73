/*
 * A Windows Forms dialog for editing the shift rows (Type = 2) of one industry at one facility;
 * the industry and facility come from the row passed to the constructor. On load it reads each
 * shift's name, a seven-character workday string and a shift count. It unpacks the string into
 * seven boolean Day columns, swaps the blank sentinel for DBNull and keeps a snapshot of the
 * result. While the user edits, grid and table events all feed ShiftsChanged, which rewrites the
 * total shown in the group box caption. On closing with OK, if the table differs from the
 * snapshot, every shift row for the industry is deleted and each grid row is inserted again, with
 * the Day flags packed back into a string.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using C1.Win.C1TrueDBGrid;

using ZendeLia.SharedResources.Properties;

namespace ZendeLia {
    public class IndustryLabor : ZendeLiaForm {
        public string FacName;
        public string IndustryName;

        /// <summary>
        /// Row supplied by the caller; its IndustryName and FacName columns choose what is loaded
        /// and saved, and fill the status text.
        /// </summary>
        private DataRow _Row;
        /// <summary>
        /// Snapshot taken after the load-time conversion and AcceptChanges, so the comparison on
        /// close sees only the user's edits and not the unpacking.
        /// </summary>
        private DataTable Original1;

        private IContainer components;
        private ToolStripContainer toolStripContainer1;
        private ToolStripContainer toolStripContainer2;
        private ZendeLiaToolStrip zendeLiaToolStrip1;
        public ToolStripButton btnOk;
        private TableLayoutPanel tableLayoutPanel1;
        private ToolStripButton bindingNavigatorAddNewItem;
        private ToolStripLabel bindingNavigatorCountItem;
        private ToolStripButton bindingNavigatorDeleteItem;
        private ToolStripButton bindingNavigatorMoveFirstItem;
        private ToolStripButton bindingNavigatorMovePreviousItem;
        private ToolStripSeparator bindingNavigatorSeparator;
        private ToolStripTextBox bindingNavigatorPositionItem;
        private ToolStripSeparator bindingNavigatorSeparator1;
        private ToolStripButton bindingNavigatorMoveNextItem;
        private ToolStripButton bindingNavigatorMoveLastItem;
        private ToolStripSeparator bindingNavigatorSeparator2;
        private GroupBox grpShifts;
        private ToolStripContainer toolStripContainer5;
        public ZendeLiaBindingNavigator zendeLiaBindingNavigator1;
        public ZendeLiaGrid zendeLiaGrid1;
        public ZendeLiaToolStrip zendeLiaToolStrip2;

        /// <summary>
        /// The row is only stored here; it is first read in IndustryLabor_Load.
        /// </summary>
        public IndustryLabor(DataRow Row) {
            InitializeComponent();
            _Row = Row;
        }
        private void IndustryLabor_Load(object sender, EventArgs e) {
            this.help.SetHelpKeyword(this, "IndustryLabor.htm");

            // Ensure grid auto-adds a row to hold data.
            zendeLiaGrid1.AllowAddNew = true;

            // Display industry being edited in navigation bar.
            zendeLiaToolStrip2.ZendeLia_StatusText = string.Format(Resources.frm_IndustryLabor_Status, _Row["IndustryName"] as string, _Row["FacName"] as string);

            // Load grid with corresponding data.
            using (Sql sql1 = new Sql()) {
                if (sql1 != null && sql1.ConnectionOpen) {
                    // FacilitySql fills the {0} table prefix from the facility name, while the
                    // industry name is passed as a parameter rather than pasted into the text.
                    string query1 = dataFacility.FacilitySql("SELECT Text1, Text2, Double1 FROM {0}PreInd2 WHERE Type = 2 AND IndustryName = @industryName ORDER BY Text1", _Row["FacName"] as string, sql1);
                    zendeLiaGrid1.ZendeLia_BindingSource.DataSource = sql1.ReadDataTable(query1, new SqlParams("@industryName", _Row["IndustryName"], SqlDbType.VarChar));
                }
            }

            // Create boolean columns to display workday data separately from weekend data.
            DataTable data1 = (DataTable)zendeLiaGrid1.ZendeLia_BindingSource.DataSource;
            // The loop below sets these flags for loaded rows; the false default covers rows the
            // grid adds later, which keeps the bool casts on close working.
            data1.Columns.Add("Day1", typeof(bool)).DefaultValue = false;
            data1.Columns.Add("Day2", typeof(bool)).DefaultValue = false;
            data1.Columns.Add("Day3", typeof(bool)).DefaultValue = false;
            data1.Columns.Add("Day4", typeof(bool)).DefaultValue = false;
            data1.Columns.Add("Day5", typeof(bool)).DefaultValue = false;
            data1.Columns.Add("Day6", typeof(bool)).DefaultValue = false;
            data1.Columns.Add("Day7", typeof(bool)).DefaultValue = false;

            // Unpack text data and populate boolean columns in grid.
            foreach (DataRow row in ((DataTable)zendeLiaGrid1.ZendeLia_BindingSource.DataSource).Rows) {
                // Any null, empty or non-seven-character value is read as "0000000". For example,
                // "1111100" gives Day1 to Day5 true and Day6 and Day7 false; any character other
                // than '1' counts as false.
                char[] workdays = (!string.IsNullOrEmpty(row["Text2"] as string) && (row["Text2"] as string).Length == 7) ? (row["Text2"] as string).ToCharArray() : "0000000".ToCharArray();
                row["Day1"] = (workdays[0].Equals('1')) ? true : false;
                row["Day2"] = (workdays[1].Equals('1')) ? true : false;
                row["Day3"] = (workdays[2].Equals('1')) ? true : false;
                row["Day4"] = (workdays[3].Equals('1')) ? true : false;
                row["Day5"] = (workdays[4].Equals('1')) ? true : false;
                row["Day6"] = (workdays[5].Equals('1')) ? true : false;
                row["Day7"] = (workdays[6].Equals('1')) ? true : false;

                // Display blank number as null.
                if (row["Double1"].Equals(TypedData.Blank.Value)) {
                    row["Double1"] = DBNull.Value;
                }
            }

            // Get rid of now obsolete text data column.
            data1.Columns.Remove("Text2");
            // Silently cache pristine copy in memory without animating grid.
            ((DataTable)zendeLiaGrid1.ZendeLia_BindingSource.DataSource).AcceptChanges();
            // AcceptChanges runs first so the unpacking edits and the column removal are not
            // counted as user changes; Copy gives a separate table for EqualsContent to compare
            // against on close.
            Original1 = ((DataTable)zendeLiaGrid1.ZendeLia_BindingSource.DataSource).Copy();
            // Assign the actual data source.
            zendeLiaGrid1.SetDataBinding(zendeLiaGrid1.ZendeLia_BindingSource, null, false);

            // Listeners for changes to shifts per day.
            ((DataTable)zendeLiaGrid1.ZendeLia_BindingSource.DataSource).ColumnChanged += DataTable1_ColumnChanged;
            ((DataTable)zendeLiaGrid1.ZendeLia_BindingSource.DataSource).RowDeleted += ShiftsChanged;
            // Together with ColumnChanged and RowDeleted, these handlers make the caption total
            // follow every grid edit and deletion; VerifyDataRow prepares rows that the grid asks
            // to make empty.
            zendeLiaGrid1.ZendeLia_VerifyDataRow += zendeLiaGrid1_ZendeLia_VerifyDataRow;
            zendeLiaGrid1.AfterColEdit += zendeLiaGrid1_AfterColEdit;
            zendeLiaGrid1.AfterSelectionEdit += zendeLiaGrid1_AfterSelectionEdit;

            // The ShiftsChanged call shows the starting total, since no change event has fired
            // yet; it ignores its arguments, so a null sender is fine.
            if (zendeLiaGrid1.Columns.Count > 0) {
                zendeLiaGrid1.ZendeLia_ID = "PreIndType2";
                zendeLiaGrid1.SetColumnProperties();
                zendeLiaGrid1.AliasColumnHeaders();
                zendeLiaGrid1.LoadLayout();
                zendeLiaGrid1.ApplySort("", false);
                zendeLiaGrid1.SelectInitialRow();
                // Display the initial total of shifts.
                ShiftsChanged(null, new EventArgs());
            }
        }
        private void zendeLiaGrid1_AfterColEdit(object sender, ColEventArgs e) {
            this.ShiftsChanged(sender, e);
        }
        private void zendeLiaGrid1_AfterSelectionEdit(object sender, SelectionEditEventArgs e) {
            this.ShiftsChanged(sender, e);
        }
        private void DataTable1_ColumnChanged(object sender, DataColumnChangeEventArgs e) {
            // Only changes to the shift count affect the total; edits to names or Day flags are
            // ignored.
            if (e.Column.ColumnName.Equals("Double1")) {
                this.ShiftsChanged(sender, e);
            }
        }
        /// <summary>
        /// Deleted rows are skipped because reading their fields throws, and DBNull blanks fail the
        /// double test. For example, counts 2.0, blank and 1.5 give 3.5.
        /// </summary>
        private void ShiftsChanged(object sender, EventArgs e) {
            double sum1 = 0.0;
            foreach (DataRow row in ((DataTable)zendeLiaGrid1.ZendeLia_BindingSource.DataSource).Rows) {
                if (row.RowState != DataRowState.Deleted && row["Double1"] is double) {
                    sum1 += (double)row["Double1"];
                }
            }
            grpShifts.Text = string.Format(Resources.frm_IndustryLabor_grpShifts, sum1);
        }
        private void zendeLiaGrid1_ZendeLia_VerifyDataRow(object sender, RowEventArgs e) {
            // Setting the seven flags to false gives an empty row real booleans, which the bool
            // casts in the save step need; other rows are accepted unchanged.
            if (e.MakeEmpty) {
                e.Row["Day1"] = false;
                e.Row["Day2"] = false;
                e.Row["Day3"] = false;
                e.Row["Day4"] = false;
                e.Row["Day5"] = false;
                e.Row["Day6"] = false;
                e.Row["Day7"] = false;
                e.Success = true;
            }
            else {
                e.Success = true;
            }
        }
        /// <summary>
        /// Layout is saved on every close; data is written only when the dialog ends with OK and
        /// the content differs from the snapshot.
        /// </summary>
        private void IndustryLabor_FormClosed(object sender, FormClosedEventArgs e) {
            // If grid is still in edit mode then the user pressed the default OK on the form instead of
            // a possible selection in the grid.
            if (zendeLiaGrid1.EditActive) {
                zendeLiaGrid1.EditActive = false;
            }
            zendeLiaGrid1.SaveLayout();

            if (this.DialogResult == DialogResult.OK) {
                // User hit OK: save off modified data.
                using (Sql sql1 = new Sql()) {
                    // Don't bother saving if nothing has changed.
                    if (sql1 != null && sql1.ConnectionOpen && !((DataTable)zendeLiaGrid1.ZendeLia_BindingSource.DataSource).EqualsContent(Original1)) {
                        // Clear old shift values.
                        string dir = dataFacility.FacilityDir(_Row["FacName"] as string, sql1, null);
                        // The save is a full replace: every Type 2 row for the industry is
                        // removed, then each row now in the table is inserted. The table name here
                        // is built from FacilityDir with an underscore, not through FacilitySql as
                        // on load.
                        string query1 = string.Format("DELETE FROM {0}_PreInd2 WHERE Type = 2 AND IndustryName = @industryName", dir);
                        sql1.Execute(query1, new SqlParams("@industryName", _Row["IndustryName"], SqlDbType.VarChar));
                        // Save new shift values.
                        foreach (DataRow row in ((DataTable)zendeLiaGrid1.ZendeLia_BindingSource.DataSource).Rows) {
                            // Pack text data from boolean columns in grid.
                            string logical = "";
                            // This is the reverse of the load step: Day1 to Day5 true and Day6 and
                            // Day7 false pack to "1111100".
                            logical += ((bool)row["Day1"]) ? "1" : "0";
                            logical += ((bool)row["Day2"]) ? "1" : "0";
                            logical += ((bool)row["Day3"]) ? "1" : "0";
                            logical += ((bool)row["Day4"]) ? "1" : "0";
                            logical += ((bool)row["Day5"]) ? "1" : "0";
                            logical += ((bool)row["Day6"]) ? "1" : "0";
                            logical += ((bool)row["Day7"]) ? "1" : "0";

                            // Blank shift count is stored in database as Blank.Value instead of DBNull.Value.
                            double dbl1 = (row["Double1"] is DBNull) ? TypedData.Blank.Value : (double)row["Double1"];
                            // There is one parameterised INSERT per grid row, with Type fixed at 2
                            // and the blank sentinel standing in for an empty count.
                            string query2 = string.Format("INSERT INTO {0}_PreInd2 (Type, IndustryName, Text1, Text2, Double1) VALUES(2, @industryName, @text1, @text2, @double1)", dir);
                            SqlParams p1 = new SqlParams(new ZendeLiaSqlParam[] {
                                new ZendeLiaSqlParam("@industryName", _Row["IndustryName"], SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@text1", row["Text1"], SqlDbType.VarChar, false),     // Shift name
                                new ZendeLiaSqlParam("@text2", logical, SqlDbType.VarChar, false),           // Workday packed columns
                                new ZendeLiaSqlParam("@double1", dbl1, SqlDbType.Float, false)               // Number of shifts
                            });
                            sql1.Execute(query2, p1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The designer container is disposed only during explicit disposal, not during
        /// finalization.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the nested layout: the outer container holds the OK toolbar, the inner one holds
        /// the status strip, and the group box holds the navigator and the grid. AttachGrid ties
        /// the navigator to the grid, and the Load and FormClosed handlers are wired at the end.
        /// </summary>
        private void InitializeComponent() {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(IndustryLabor));
            this.toolStripContainer1 = new ToolStripContainer();
            this.toolStripContainer2 = new ToolStripContainer();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.grpShifts = new GroupBox();
            this.toolStripContainer5 = new ToolStripContainer();
            this.zendeLiaGrid1 = new ZendeLiaGrid();
            this.zendeLiaBindingNavigator1 = new ZendeLiaBindingNavigator();
            this.bindingNavigatorAddNewItem = new ToolStripButton();
            this.bindingNavigatorCountItem = new ToolStripLabel();
            this.bindingNavigatorDeleteItem = new ToolStripButton();
            this.bindingNavigatorMoveFirstItem = new ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new ToolStripButton();
            this.bindingNavigatorSeparator = new ToolStripSeparator();
            this.bindingNavigatorPositionItem = new ToolStripTextBox();
            this.bindingNavigatorSeparator1 = new ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new ToolStripButton();
            this.bindingNavigatorMoveLastItem = new ToolStripButton();
            this.bindingNavigatorSeparator2 = new ToolStripSeparator();
            this.zendeLiaToolStrip2 = new ZendeLiaToolStrip();
            this.zendeLiaToolStrip1 = new ZendeLiaToolStrip();
            this.btnOk = new ToolStripButton();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.toolStripContainer2.ContentPanel.SuspendLayout();
            this.toolStripContainer2.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.grpShifts.SuspendLayout();
            this.toolStripContainer5.ContentPanel.SuspendLayout();
            this.toolStripContainer5.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer5.SuspendLayout();
            ((ISupportInitialize)this.zendeLiaGrid1).BeginInit();
            ((ISupportInitialize)this.zendeLiaBindingNavigator1).BeginInit();
            this.zendeLiaBindingNavigator1.SuspendLayout();
            this.zendeLiaToolStrip1.SuspendLayout();
            this.SuspendLayout();
            //
            // toolStripContainer1
            //
            this.toolStripContainer1.ContentPanel.Controls.Add(this.toolStripContainer2);
            this.toolStripContainer1.ContentPanel.Size = new Size(484, 289);
            this.toolStripContainer1.Dock = DockStyle.Fill;
            this.toolStripContainer1.Location = new Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new Size(484, 314);
            this.toolStripContainer1.TabIndex = 0;
            this.toolStripContainer1.Text = "toolStripContainer1";
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.zendeLiaToolStrip1);
            //
            // toolStripContainer2
            //
            this.toolStripContainer2.ContentPanel.Controls.Add(this.tableLayoutPanel1);
            this.toolStripContainer2.ContentPanel.Size = new Size(484, 259);
            this.toolStripContainer2.Dock = DockStyle.Fill;
            this.toolStripContainer2.Location = new Point(0, 0);
            this.toolStripContainer2.Name = "toolStripContainer2";
            this.toolStripContainer2.Size = new Size(484, 289);
            this.toolStripContainer2.TabIndex = 0;
            this.toolStripContainer2.Text = "toolStripContainer2";
            this.toolStripContainer2.TopToolStripPanel.Controls.Add(this.zendeLiaToolStrip2);
            //
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.grpShifts, 0, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 259F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 259F));
            this.tableLayoutPanel1.Size = new Size(484, 259);
            this.tableLayoutPanel1.TabIndex = 0;
            //
            // grpShifts
            //
            this.grpShifts.Controls.Add(this.toolStripContainer5);
            this.grpShifts.Dock = DockStyle.Fill;
            this.grpShifts.Location = new Point(3, 3);
            this.grpShifts.Name = "grpShifts";
            this.grpShifts.Size = new Size(478, 253);
            this.grpShifts.TabIndex = 6;
            this.grpShifts.TabStop = false;
            this.grpShifts.Text = "|.frm_IndustryLabor_grpShifts";
            //
            // toolStripContainer5
            //
            this.toolStripContainer5.ContentPanel.Controls.Add(this.zendeLiaGrid1);
            this.toolStripContainer5.ContentPanel.Size = new Size(472, 209);
            this.toolStripContainer5.Dock = DockStyle.Fill;
            this.toolStripContainer5.Location = new Point(3, 16);
            this.toolStripContainer5.Name = "toolStripContainer5";
            this.toolStripContainer5.Size = new Size(472, 234);
            this.toolStripContainer5.TabIndex = 0;
            this.toolStripContainer5.Text = "toolStripContainer5";
            this.toolStripContainer5.TopToolStripPanel.Controls.Add(this.zendeLiaBindingNavigator1);
            //
            // zendeLiaGrid1
            //
            this.zendeLiaGrid1.ZendeLia_ID = null;
            this.zendeLiaGrid1.AllowFilter = false;
            this.zendeLiaGrid1.AllowRowSelect = false;
            this.zendeLiaGrid1.AllowRowSizing = RowSizingEnum.None;
            this.zendeLiaGrid1.AllowSort = false;
            this.zendeLiaGrid1.Dock = DockStyle.Fill;
            this.zendeLiaGrid1.FilterBar = true;
            this.zendeLiaGrid1.GroupByCaption = "Drag a column header here to group by that column";
            this.zendeLiaGrid1.Images.Add((Image)resources.GetObject("zendeLiaGrid1.Images"));
            this.zendeLiaGrid1.Location = new Point(0, 0);
            this.zendeLiaGrid1.MaintainRowCurrency = true;
            this.zendeLiaGrid1.MultiSelect = MultiSelectEnum.None;
            this.zendeLiaGrid1.Name = "zendeLiaGrid1";
            this.zendeLiaGrid1.PreviewInfo.Location = new Point(0, 0);
            this.zendeLiaGrid1.PreviewInfo.Size = new Size(0, 0);
            this.zendeLiaGrid1.PreviewInfo.ZoomFactor = 75D;
            this.zendeLiaGrid1.PrintInfo.PageSettings = (System.Drawing.Printing.PageSettings)resources.GetObject("zendeLiaGrid1.PrintInfo.PageSettings");
            this.zendeLiaGrid1.RecordSelectors = false;
            this.zendeLiaGrid1.Size = new Size(472, 209);
            this.zendeLiaGrid1.TabAction = TabActionEnum.GridNavigation;
            this.zendeLiaGrid1.TabIndex = 1;
            this.zendeLiaGrid1.Text = "Shift";
            this.zendeLiaGrid1.VisualStyle = VisualStyle.System;
            this.zendeLiaGrid1.WrapCellPointer = true;
            this.zendeLiaGrid1.PropBag = resources.GetString("zendeLiaGrid1.PropBag");
            //
            // zendeLiaBindingNavigator1
            //
            this.zendeLiaBindingNavigator1.AddNewItem = this.bindingNavigatorAddNewItem;
            this.zendeLiaBindingNavigator1.AttachGrid = this.zendeLiaGrid1;
            this.zendeLiaBindingNavigator1.CountItem = this.bindingNavigatorCountItem;
            this.zendeLiaBindingNavigator1.CountItemFormat = "0 records";
            this.zendeLiaBindingNavigator1.DeleteItem = this.bindingNavigatorDeleteItem;
            this.zendeLiaBindingNavigator1.DelItem = null;
            this.zendeLiaBindingNavigator1.Dock = DockStyle.None;
            this.zendeLiaBindingNavigator1.EditItem = null;
            this.zendeLiaBindingNavigator1.GripStyle = ToolStripGripStyle.Hidden;
            this.zendeLiaBindingNavigator1.Grouping = null;
            this.zendeLiaBindingNavigator1.Items.AddRange(new ToolStripItem[] {
                this.bindingNavigatorMoveFirstItem,
                this.bindingNavigatorMovePreviousItem,
                this.bindingNavigatorSeparator,
                this.bindingNavigatorPositionItem,
                this.bindingNavigatorCountItem,
                this.bindingNavigatorSeparator1,
                this.bindingNavigatorMoveNextItem,
                this.bindingNavigatorMoveLastItem,
                this.bindingNavigatorSeparator2,
                this.bindingNavigatorAddNewItem,
                this.bindingNavigatorDeleteItem});
            this.zendeLiaBindingNavigator1.Location = new Point(0, 0);
            this.zendeLiaBindingNavigator1.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.zendeLiaBindingNavigator1.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.zendeLiaBindingNavigator1.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.zendeLiaBindingNavigator1.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.zendeLiaBindingNavigator1.Name = "zendeLiaBindingNavigator1";
            this.zendeLiaBindingNavigator1.NewItem = null;
            this.zendeLiaBindingNavigator1.PositionItem = this.bindingNavigatorPositionItem;
            this.zendeLiaBindingNavigator1.Print = null;
            this.zendeLiaBindingNavigator1.Size = new Size(472, 25);
            this.zendeLiaBindingNavigator1.Stretch = true;
            this.zendeLiaBindingNavigator1.TabIndex = 0;
            this.zendeLiaBindingNavigator1.Tools = null;
            //
            // bindingNavigatorAddNewItem
            //
            this.bindingNavigatorAddNewItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorAddNewItem.Image = (Image)resources.GetObject("bindingNavigatorAddNewItem.Image");
            this.bindingNavigatorAddNewItem.Name = "bindingNavigatorAddNewItem";
            this.bindingNavigatorAddNewItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorAddNewItem.Size = new Size(23, 22);
            this.bindingNavigatorAddNewItem.Text = "Add new";
            //
            // bindingNavigatorCountItem
            //
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Size = new Size(55, 22);
            this.bindingNavigatorCountItem.Text = "0 records";
            this.bindingNavigatorCountItem.ToolTipText = "Total number of items";
            //
            // bindingNavigatorDeleteItem
            //
            this.bindingNavigatorDeleteItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorDeleteItem.Image = (Image)resources.GetObject("bindingNavigatorDeleteItem.Image");
            this.bindingNavigatorDeleteItem.Name = "bindingNavigatorDeleteItem";
            this.bindingNavigatorDeleteItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorDeleteItem.Size = new Size(23, 22);
            this.bindingNavigatorDeleteItem.Text = "Delete";
            //
            // bindingNavigatorMoveFirstItem
            //
            this.bindingNavigatorMoveFirstItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveFirstItem.Image = (Image)resources.GetObject("bindingNavigatorMoveFirstItem.Image");
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveFirstItem.Size = new Size(23, 22);
            this.bindingNavigatorMoveFirstItem.Text = "Move first";
            //
            // bindingNavigatorMovePreviousItem
            //
            this.bindingNavigatorMovePreviousItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMovePreviousItem.Image = (Image)resources.GetObject("bindingNavigatorMovePreviousItem.Image");
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMovePreviousItem.Size = new Size(23, 22);
            this.bindingNavigatorMovePreviousItem.Text = "Move previous";
            //
            // bindingNavigatorSeparator
            //
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            this.bindingNavigatorSeparator.Size = new Size(6, 25);
            //
            // bindingNavigatorPositionItem
            //
            this.bindingNavigatorPositionItem.AccessibleName = "Position";
            this.bindingNavigatorPositionItem.AutoSize = false;
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            this.bindingNavigatorPositionItem.Size = new Size(50, 23);
            this.bindingNavigatorPositionItem.Text = "0";
            this.bindingNavigatorPositionItem.ToolTipText = "Current position";
            //
            // bindingNavigatorSeparator1
            //
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new Size(6, 25);
            //
            // bindingNavigatorMoveNextItem
            //
            this.bindingNavigatorMoveNextItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveNextItem.Image = (Image)resources.GetObject("bindingNavigatorMoveNextItem.Image");
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem.Size = new Size(23, 22);
            this.bindingNavigatorMoveNextItem.Text = "Move next";
            //
            // bindingNavigatorMoveLastItem
            //
            this.bindingNavigatorMoveLastItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem.Image = (Image)resources.GetObject("bindingNavigatorMoveLastItem.Image");
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem.Size = new Size(23, 22);
            this.bindingNavigatorMoveLastItem.Text = "Move last";
            //
            // bindingNavigatorSeparator2
            //
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            this.bindingNavigatorSeparator2.Size = new Size(6, 25);
            //
            // zendeLiaToolStrip2
            //
            this.zendeLiaToolStrip2.ZendeLia_IsStatus = true;
            this.zendeLiaToolStrip2.BackColor = SystemColors.Info;
            this.zendeLiaToolStrip2.Dock = DockStyle.None;
            this.zendeLiaToolStrip2.GripStyle = ToolStripGripStyle.Hidden;
            this.zendeLiaToolStrip2.LayoutStyle = ToolStripLayoutStyle.Table;
            this.zendeLiaToolStrip2.Location = new Point(0, 0);
            this.zendeLiaToolStrip2.Name = "zendeLiaToolStrip2";
            this.zendeLiaToolStrip2.Padding = new Padding(7);
            this.zendeLiaToolStrip2.Size = new Size(484, 30);
            this.zendeLiaToolStrip2.Stretch = true;
            this.zendeLiaToolStrip2.TabIndex = 0;
            //
            // zendeLiaToolStrip1
            //
            this.zendeLiaToolStrip1.Dock = DockStyle.None;
            this.zendeLiaToolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.zendeLiaToolStrip1.Items.AddRange(new ToolStripItem[] {
                this.btnOk});
            this.zendeLiaToolStrip1.Location = new Point(0, 0);
            this.zendeLiaToolStrip1.Name = "zendeLiaToolStrip1";
            this.zendeLiaToolStrip1.Size = new Size(484, 25);
            this.zendeLiaToolStrip1.Stretch = true;
            this.zendeLiaToolStrip1.TabIndex = 0;
            //
            // btnOk
            //
            this.btnOk.Alignment = ToolStripItemAlignment.Right;
            this.btnOk.ImageScaling = ToolStripItemImageScaling.None;
            this.btnOk.ImageTransparentColor = Color.Magenta;
            this.btnOk.Name = "btnOk";
            this.btnOk.Overflow = ToolStripItemOverflow.Never;
            this.btnOk.Size = new Size(55, 22);
            this.btnOk.Text = "|.btn_Ok";
            //
            // IndustryLabor
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(484, 314);
            this.Controls.Add(this.toolStripContainer1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IndustryLabor";
            this.ShowInTaskbar = false;
            this.Text = "|.frm_IndustryLabor_Title";
            this.Load += new EventHandler(this.IndustryLabor_Load);
            this.FormClosed += new FormClosedEventHandler(this.IndustryLabor_FormClosed);
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.toolStripContainer2.ContentPanel.ResumeLayout(false);
            this.toolStripContainer2.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer2.TopToolStripPanel.PerformLayout();
            this.toolStripContainer2.ResumeLayout(false);
            this.toolStripContainer2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.grpShifts.ResumeLayout(false);
            this.toolStripContainer5.ContentPanel.ResumeLayout(false);
            this.toolStripContainer5.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer5.TopToolStripPanel.PerformLayout();
            this.toolStripContainer5.ResumeLayout(false);
            this.toolStripContainer5.PerformLayout();
            ((ISupportInitialize)this.zendeLiaGrid1).EndInit();
            ((ISupportInitialize)this.zendeLiaBindingNavigator1).EndInit();
            this.zendeLiaBindingNavigator1.ResumeLayout(false);
            this.zendeLiaBindingNavigator1.PerformLayout();
            this.zendeLiaToolStrip1.ResumeLayout(false);
            this.zendeLiaToolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
