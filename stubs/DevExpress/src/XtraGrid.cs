// Stand-in for DevExpress XtraGrid (GridControl, GridView, GridColumn) and XtraTab (XtraTabControl, XtraTabPage):
// a small working replacement on WinForms DataGridView/TabControl; only the members this project calls. The grid
// shows its data source through the view's columns (taken from the data source when the view has none); row
// handles are the grid's row indexes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class ViewRepositoryCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] views) { foreach (BaseView v in views) Add(v); }
    }

    public class GridControl : DataGridView, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        BaseView mainView;
        public GridControl()
        {
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            MultiSelect = false;
        }
        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
        public object MenuManager { get; set; }
        public BaseView MainView
        {
            get { return mainView; }
            set { mainView = value; if (value != null) value.GridControl = this; }
        }
        public new object DataSource
        {
            get { return base.DataSource; }
            set { base.DataSource = value; ForceInitialize(); }
        }

        /// <summary>Builds the view's columns from the data source when the view has none, then the grid's columns from the view.</summary>
        public void ForceInitialize() { (mainView as ColumnView)?.Populate(); }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { ForceInitialize(); }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn { public bool AllowEdit { get; set; } = true; }
    public class OptionsColumnFilter { public bool AllowFilter { get; set; } = true; }

    public class GridColumn
    {
        string caption, fieldName = ""; bool visible; int width = 75, visibleIndex = -1;
        internal ColumnView View;
        internal DataGridViewColumn GridColumnCore;
        public string Name { get; set; }
        public string FieldName { get { return fieldName; } set { fieldName = value ?? ""; } }
        public string Caption { get { return caption ?? fieldName; } set { caption = value; Update(); } }
        public bool Visible { get { return visible; } set { visible = value; if (value && visibleIndex < 0) visibleIndex = View?.Columns.Count(c => c.Visible) ?? 0; Update(); } }
        public int VisibleIndex { get { return visible ? visibleIndex : -1; } set { visibleIndex = value; visible = value >= 0; Update(); } }
        public int Width { get { return GridColumnCore?.Width ?? width; } set { width = value; Update(); } }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();

        public int GetBestWidth() { return GridColumnCore?.GetPreferredWidth(DataGridViewAutoSizeColumnMode.AllCells, true) ?? width; }
        public void BestFit() { Width = GetBestWidth(); }

        void Update()
        {
            if (GridColumnCore == null) return;
            GridColumnCore.HeaderText = Caption;
            GridColumnCore.Visible = visible;
            GridColumnCore.Width = width;
            if (visible && visibleIndex >= 0 && visibleIndex < GridColumnCore.DataGridView.Columns.Count) GridColumnCore.DisplayIndex = visibleIndex;
        }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        readonly ColumnView view;
        internal GridColumnCollection(ColumnView view) { this.view = view; }
        public GridColumn this[string fieldName] { get { return this.FirstOrDefault(c => c.FieldName == fieldName); } }
        public void AddRange(GridColumn[] columns) { foreach (GridColumn c in columns) Add(c); }
        protected override void InsertItem(int index, GridColumn item) { item.View = view; base.InsertItem(index, item); }
    }

    public class GridColumnSortInfoCollection : Collection<KeyValuePair<GridColumn, ColumnSortOrder>>
    {
        readonly ColumnView view;
        internal GridColumnSortInfoCollection(ColumnView view) { this.view = view; }
        public void Add(GridColumn column, ColumnSortOrder order) { Add(new KeyValuePair<GridColumn, ColumnSortOrder>(column, order)); view.ApplySort(); }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class ColumnViewOptionsBehavior
    {
        internal Action Changed;
        bool editable = true, readOnly;
        public bool Editable { get { return editable; } set { editable = value; Changed?.Invoke(); } }
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; Changed?.Invoke(); } }
    }

    public class ColumnViewOptionsFilter
    {
        public bool AllowColumnMRUFilterList { get; set; }
        public bool AllowFilterEditor { get; set; }
        public bool AllowFilterIncrementalSearch { get; set; }
        public bool AllowMRUFilterList { get; set; }
        public bool AllowMultiSelectInCheckedFilterPopup { get; set; }
        public bool FilterEditorUseMenuForOperandsAndOperators { get; set; }
        public bool ShowAllTableValuesInCheckedFilterPopup { get; set; }
    }

    public class ColumnViewOptionsSelection
    {
        internal Action Changed;
        bool multiSelect;
        public bool MultiSelect { get { return multiSelect; } set { multiSelect = value; Changed?.Invoke(); } }
    }

    public class BaseView : Component, ISupportInitialize
    {
        GridControl grid;
        public string Name { get; set; }
        public GridControl GridControl
        {
            get { return grid; }
            set { if (grid == value) return; grid = value; if (value != null) { value.MainView = this; OnGridAttached(); } }
        }
        internal virtual void OnGridAttached() { }
        public void BeginDataUpdate() { grid?.SuspendLayout(); }
        public void EndDataUpdate() { grid?.ResumeLayout(); RefreshData(); }
        public void RefreshData()
        {
            if (grid?.DataSource != null && grid.BindingContext != null) (grid.BindingContext[grid.DataSource] as CurrencyManager)?.Refresh();
            grid?.Refresh();
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ColumnView : BaseView
    {
        int focused = GridControl.InvalidRowHandle;
        public ColumnView()
        {
            Columns = new GridColumnCollection(this);
            SortInfo = new GridColumnSortInfoCollection(this);
            OptionsBehavior.Changed = ApplyOptions;
            OptionsSelection.Changed = ApplyOptions;
        }
        public GridColumnCollection Columns { get; }
        public GridColumnSortInfoCollection SortInfo { get; }
        public ColumnViewOptionsBehavior OptionsBehavior { get; } = new ColumnViewOptionsBehavior();
        public ColumnViewOptionsFilter OptionsFilter { get; } = new ColumnViewOptionsFilter();
        public ColumnViewOptionsSelection OptionsSelection { get; } = new ColumnViewOptionsSelection();
        public event FocusedRowChangedEventHandler FocusedRowChanged;

        internal override void OnGridAttached()
        {
            GridControl.CurrentCellChanged += (s, e) => RaiseFocusChange(GridControl.CurrentCell?.RowIndex ?? GridControl.InvalidRowHandle);
            ApplyOptions();
        }

        void RaiseFocusChange(int handle)
        {
            if (handle == focused) return;
            int prev = focused;
            focused = handle;
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, handle));
        }

        internal virtual void ApplyOptions()
        {
            if (GridControl == null) return;
            GridControl.ReadOnly = !OptionsBehavior.Editable || OptionsBehavior.ReadOnly;
            GridControl.MultiSelect = OptionsSelection.MultiSelect;
        }

        /// <summary>Creates the view's columns from the data source if it has none, and the grid columns for them.</summary>
        internal void Populate()
        {
            GridControl grid = GridControl;
            if (grid == null) return;
            if (Columns.Count == 0 && grid.DataSource != null && grid.BindingContext != null)
            {
                CurrencyManager cm = grid.BindingContext[grid.DataSource] as CurrencyManager;
                if (cm != null)
                    foreach (PropertyDescriptor pd in cm.GetItemProperties())
                        Columns.Add(new GridColumn { FieldName = pd.Name, Visible = true });
            }
            grid.Columns.Clear();
            foreach (GridColumn c in Columns)
            {
                DataGridViewTextBoxColumn gc = new DataGridViewTextBoxColumn { DataPropertyName = c.FieldName, Name = c.FieldName, HeaderText = c.Caption, Width = c.Width, Visible = c.Visible, ReadOnly = !c.OptionsColumn.AllowEdit };
                grid.Columns.Add(gc);
                c.GridColumnCore = gc;
            }
            foreach (GridColumn c in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
                if (c.VisibleIndex < grid.Columns.Count) c.GridColumnCore.DisplayIndex = c.VisibleIndex;
            ApplyOptions();
            ApplySort();
        }

        internal void ApplySort()
        {
            if (GridControl == null || SortInfo.Count == 0) return;
            KeyValuePair<GridColumn, ColumnSortOrder> s = SortInfo[SortInfo.Count - 1];
            if (s.Key?.GridColumnCore != null && s.Value != ColumnSortOrder.None && GridControl.DataSource != null)
                GridControl.Sort(s.Key.GridColumnCore, s.Value == ColumnSortOrder.Descending ? ListSortDirection.Descending : ListSortDirection.Ascending);
        }

        public int DataRowCount { get { return GridControl?.Rows.Count ?? 0; } }

        public int FocusedRowHandle
        {
            get { return GridControl?.CurrentCell?.RowIndex ?? GridControl.InvalidRowHandle; }
            set
            {
                GridControl grid = GridControl;
                if (grid == null || value < 0 || value >= grid.Rows.Count) return;
                DataGridViewCell cell = grid.Rows[value].Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
                if (cell != null) grid.CurrentCell = cell;
                grid.ClearSelection();
                grid.Rows[value].Selected = true;
            }
        }

        public object GetRow(int rowHandle)
        {
            GridControl grid = GridControl;
            return grid != null && rowHandle >= 0 && rowHandle < grid.Rows.Count ? grid.Rows[rowHandle].DataBoundItem : null;
        }

        public DataRow GetFocusedDataRow() { return (GetRow(FocusedRowHandle) as DataRowView)?.Row; }

        public int[] GetSelectedRows()
        {
            if (GridControl == null) return new int[0];
            return GridControl.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray();
        }

        /// <summary>The index of the row's item in the data source (the table's row order for a DataTable).</summary>
        public int ViewRowHandleToDataSourceIndex(int rowHandle)
        {
            object item = GetRow(rowHandle);
            if (item is DataRowView drv) return drv.Row.Table.Rows.IndexOf(drv.Row);
            object source = GridControl?.DataSource;
            if (source is IListSource ls) source = ls.GetList();
            return item != null && source is IList list ? list.IndexOf(item) : -1;
        }

        public int GetFocusedDataSourceRowIndex() { return ViewRowHandleToDataSourceIndex(FocusedRowHandle); }
        public int GetNextVisibleRow(int rowHandle) { return rowHandle + 1 < DataRowCount ? rowHandle + 1 : GridControl.InvalidRowHandle; }
        public int GetPrevVisibleRow(int rowHandle) { return rowHandle - 1 >= 0 && rowHandle - 1 < DataRowCount ? rowHandle - 1 : GridControl.InvalidRowHandle; }
        public void MoveLast() { FocusedRowHandle = DataRowCount - 1; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsCustomization
    {
        internal Action Changed;
        bool allowSort = true, allowColumnMoving = true;
        public bool AllowColumnMoving { get { return allowColumnMoving; } set { allowColumnMoving = value; Changed?.Invoke(); } }
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowQuickHideColumns { get; set; } = true;
        public bool AllowSort { get { return allowSort; } set { allowSort = value; Changed?.Invoke(); } }
    }

    public class GridOptionsView
    {
        internal Action Changed;
        bool columnAutoWidth = true, rowAutoHeight, showIndicator = true;
        public bool ColumnAutoWidth { get { return columnAutoWidth; } set { columnAutoWidth = value; Changed?.Invoke(); } }
        public bool RowAutoHeight { get { return rowAutoHeight; } set { rowAutoHeight = value; Changed?.Invoke(); } }
        public bool ShowIndicator { get { return showIndicator; } set { showIndicator = value; Changed?.Invoke(); } }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool ShowGroupPanel { get; set; } = true;
    }

    public class GridView : ColumnView
    {
        public GridView()
        {
            OptionsView.Changed = ApplyOptions;
            OptionsCustomization.Changed = ApplyOptions;
        }
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();

        internal override void ApplyOptions()
        {
            base.ApplyOptions();
            GridControl grid = GridControl;
            if (grid == null) return;
            grid.RowHeadersVisible = OptionsView.ShowIndicator;
            grid.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            grid.AutoSizeRowsMode = OptionsView.RowAutoHeight ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None;
            grid.AllowUserToOrderColumns = OptionsCustomization.AllowColumnMoving;
            foreach (DataGridViewColumn c in grid.Columns) c.SortMode = OptionsCustomization.AllowSort ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
        }
    }
}

namespace DevExpress.XtraTab
{
    public enum TabHeaderLocation { Top, Bottom, Left, Right }

    public class XtraTabPage : TabPage { }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        TabHeaderLocation headerLocation;
        public TabHeaderLocation HeaderLocation
        {
            get { return headerLocation; }
            set { headerLocation = value; Alignment = (TabAlignment)(int)value; }
        }
        public XtraTabPage SelectedTabPage { get { return SelectedTab as XtraTabPage; } set { SelectedTab = value; } }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

// Namespaces the code imports without using anything from them.
namespace DevExpress.XtraGrid.Menu { internal static class NamespaceDoc { } }
namespace DevExpress.XtraGrid.Views.Grid.ViewInfo { internal static class NamespaceDoc { } }
namespace DevExpress.XtraGrid.Views.Layout { internal static class NamespaceDoc { } }
namespace DevExpress.XtraGrid.Views.Layout.ViewInfo { internal static class NamespaceDoc { } }
namespace DevExpress.XtraNavBar { internal static class NamespaceDoc { } }
namespace DevExpress.XtraSplashScreen { internal static class NamespaceDoc { } }
