/*
 * Hosts a navigation container: a control bar with add and delete buttons and a view-style combo
 * box, over a list view of files, web addresses and other items. Layout and column widths are
 * recomputed whenever the form is shown and whenever the base class raises OnCalculateSizes.
 * Changing the view, adding, deleting or sorting items marks OwnerTab dirty. OnSave then writes
 * the display style and sort settings to the Containers row. It also rebuilds every
 * ContainerNavData row for ContainerID from the current list items, icons included. The
 * DisplayStyle, SortColumn and SortOrder accessors need the controls created in the constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using ZendeLia.QuareRen;

namespace ZendeLia
{
    public class frmNavigationContainer : frmBaseContainer
    {
        #region Declarations

        // Private Variables //
        private Button _btnAdd;
        private Button _btnDelete;
        private ComboBox _cmbView;
        /// <summary>
        /// The default is Details. The DisplayStyle setter and the combo handler keep this field,
        /// the combo selection and the list view's View in step.
        /// </summary>
        private View _displayStyle = View.Details;
        private ZendeLiaBrowserListView _ablvListView;


        // Public Variables //
        public View DisplayStyle
        {
            get { return _displayStyle; }
            // The cast to an index works because the combo lists View values in ascending numeric
            // order, so for example Details (1) selects entry 1, "Details". Setting SelectedIndex
            // in code does not raise DropDownClosed, so this setter neither resizes columns nor
            // marks the tab dirty.
            set
            {
                _displayStyle = value;
                _cmbView.SelectedIndex = (int)value;
                _ablvListView.View = value;
            }
        }
        /// <summary>
        /// The sort column and sort order are not stored here. They pass straight through to the
        /// list view, whose sorter OnSave reads back.
        /// </summary>
        public int SortColumn
        {
            get { return _ablvListView.SortColumn; }
            set { _ablvListView.SortColumn = value; }
        }
        public SortOrder SortOrder
        {
            get { return _ablvListView.SortOrder; }
            set { _ablvListView.SortOrder = value; }
        }
        /// <summary>
        /// Created by InitializeComponent and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion

        #region Constructor / Destructor

        /// <summary>
        /// InitializeComponent runs first so that components exists. The controls are then added to
        /// panelControlBar in the order add, delete, combo, and PositionControls relies on that
        /// order for the combo's slot. The event subscriptions come last, after every control they
        /// touch exists.
        /// </summary>
        public frmNavigationContainer(Size WindowSize, ContainerType contType) : base(WindowSize)
        {
            InitializeComponent();

            // Set Base Properties
            this.Size = WindowSize;
            this.HasInfoBar = true;
            this.HasControlBar = true;
            this.ContainerType = contType;

            // Customized Add Button For Control Bar
            this._btnAdd = new Button();
            this._btnAdd.Name = "btnAdd";
            this._btnAdd.Image = ZendeLiaImaging.GetOffice2013Image16("Add");
            this._btnAdd.ImageAlign = ContentAlignment.MiddleCenter;
            // A null caption leaves only the centred image on the button.
            this._btnAdd.Text = null;
            this._btnAdd.Click += new EventHandler(_btnAdd_Click);
            panelControlBar.Controls.Add(this._btnAdd);

            // Customized Delete Button For Control Bar
            this._btnDelete = new Button();
            this._btnDelete.Name = "btnDelete";
            this._btnDelete.Image = ZendeLiaImaging.GetOffice2013Image16("Delete");
            this._btnDelete.ImageAlign = ContentAlignment.MiddleCenter;
            this._btnDelete.Text = null;
            this._btnDelete.Click += new EventHandler(_btnDelete_Click);
            panelControlBar.Controls.Add(this._btnDelete);

            // Customized Combobox For Control Bar
            this._cmbView = new ComboBox();
            this._cmbView.DropDownStyle = ComboBoxStyle.DropDownList;
            // Enum.GetValues returns the View values sorted by value and they run without gaps
            // from 0, so each combo index equals the numeric View value. Both the DisplayStyle
            // setter and _cmbView_DropDownClosed rely on this.
            foreach (var m in Enum.GetValues(typeof(View)))
            {
                this._cmbView.Items.Add(m.ToString());
            }
            this._cmbView.SelectedIndex = 0;
            this._cmbView.DropDownClosed += new EventHandler(_cmbView_DropDownClosed);
            // Two handlers are attached and run in subscription order: the style change and column
            // resize first, then RefocusMainPanel.
            this._cmbView.DropDownClosed += RefocusMainPanel;
            panelControlBar.Controls.Add(this._cmbView);

            // Customized List View For Client Panel
            this._ablvListView = new ZendeLiaBrowserListView();
            _ablvListView.Visible = true;
            // These 100-pixel widths last only until the first ResizeColumns call spreads the
            // columns evenly.
            _ablvListView.AddColumn("colFileName", "Name", 100, HorizontalAlignment.Left);
            _ablvListView.AddColumn("colFileType", "Type", 100, HorizontalAlignment.Left);
            _ablvListView.AddColumn("colFileSize", "Size", 100, HorizontalAlignment.Left);
            _ablvListView.AddColumn("colDateCreated", "Date Created", 100, HorizontalAlignment.Left);
            _ablvListView.AddColumn("colDateModified", "Date Modified", 100, HorizontalAlignment.Left);
            _ablvListView.MouseDown += new MouseEventHandler(_ablvListView_MouseDown);
            panelClient.Controls.Add(this._ablvListView);

            // Subscribe To Events
            this.Shown += new EventHandler(frmNavigationContainer_Shown);
            this.OnCalculateSizes += new EventHandler(frmNavigationContainer_OnCalculateSizes);
            this.OnSave += new EventHandler(frmNavigationContainer_OnSave);
        }
        /// <summary>
        /// Shown and OnCalculateSizes do the same work, so the layout is correct both on first
        /// display and after every size recalculation.
        /// </summary>
        private void frmNavigationContainer_Shown(object sender, EventArgs e)
        {
            PositionControls();
            ResizeColumns();
        }
        private void frmNavigationContainer_OnCalculateSizes(object sender, EventArgs e)
        {
            PositionControls();
            ResizeColumns();
        }
        /// <summary>
        /// Saving does nothing when the default connection fails to open. Otherwise it updates the
        /// Containers row, deletes this container's nav rows, and inserts one row per list item,
        /// followed by its icons. The inserts run only if the delete reports success.
        /// </summary>
        private void frmNavigationContainer_OnSave(object sender, EventArgs e)
        {
            // Save container data
            if (userVars.SendDebugOutput)
            {
                Trace.WriteLine("Navigation Container|Saving container data");
            }

            using (var m_sql = new Sql())
            {
                if (m_sql != null && m_sql.ConnectionOpen)
                {
                    // Reading the sort state casts ListViewItemSorter to
                    // ZendeLiaBrowserListViewColumnSorter; any other sorter type, or none, makes
                    // the cast throw.
                    var m_params = new SqlParams(new ZendeLiaSqlParam[]
                    {
                        new ZendeLiaSqlParam("@style", (int)DisplayStyle, SqlDbType.Int),
                        new ZendeLiaSqlParam("@sortCol", ((ZendeLiaBrowserListViewColumnSorter)_ablvListView.ListViewItemSorter).SortColumn, SqlDbType.Int),
                        new ZendeLiaSqlParam("@sortOrder", (int)((ZendeLiaBrowserListViewColumnSorter)_ablvListView.ListViewItemSorter).SortOrder, SqlDbType.Int),
                        new ZendeLiaSqlParam("@contID", ContainerID, SqlDbType.Int)
                    });

                    var m_sqlText = "UPDATE Containers SET DisplayStyle = @style, SortColumn = @sortCol, " +
                                    "SortOrder = @sortOrder WHERE ContID = @contID";
                    m_sql.Execute(m_sqlText, m_params);

                    // Delete current container data
                    if (m_sql.Execute("DELETE FROM ContainerNavData WHERE ContID = @contID",
                        new SqlParams("@contID", ContainerID, SqlDbType.Int)))
                    {
                        // Save List View Items
                        foreach (ZendeLiaBrowserListViewItem alvi in _ablvListView.Items)
                        {
                            m_sqlText = "INSERT INTO ContainerNavData (ContID, Name, Path, ItemType) " +
                                        "VALUES (@contID, @name, @path, @itemType)";
                            var m_prms = new SqlParams(new ZendeLiaSqlParam[]
                            {
                                new ZendeLiaSqlParam("@contID", ContainerID, SqlDbType.Int),
                                new ZendeLiaSqlParam("@name", alvi.SubItems[0].Text, SqlDbType.VarChar),
                                new ZendeLiaSqlParam("@path", alvi.LinkData, SqlDbType.VarChar),
                                new ZendeLiaSqlParam("@itemType", (int)alvi.ItemType, SqlDbType.Int)
                            });
                            // The id stays 0 if the insert fails, and the check below then skips
                            // the icon updates for that item.
                            var m_navID = 0;

                            if (m_sql.Execute(m_sqlText, m_prms))
                            {
                                // The new row's identity is read on the same connection
                                // immediately after the insert, so it refers to this item's row.
                                m_navID = m_sql.ReadInt(GlobalVars.IdentitySQL);
                            }

                            if (m_navID > 0)
                            {
                                //save small icon for item if it has one
                                Image m_img = null;
                                // Icons are found by the item's ImageKey in the owning list view's
                                // image lists. Each one found is written to the new NavDataID with
                                // a separate UPDATE.
                                if (alvi.ListView.SmallImageList.Images.ContainsKey(alvi.ImageKey))
                                {
                                    m_img = alvi.ListView.SmallImageList.Images[alvi.ImageKey];
                                }
                                if (m_img != null)
                                {
                                    m_sqlText = "UPDATE ContainerNavData SET SmallIcon = @smallIcon" +
                                                " WHERE NavDataID = @navID";
                                    m_prms = new SqlParams(new ZendeLiaSqlParam[]
                                    {
                                        new ZendeLiaSqlParam("@navID", m_navID, SqlDbType.Int),
                                        new ZendeLiaSqlParam("@smallIcon", m_img, SqlDbType.VarBinary, true)
                                    });
                                    m_sql.Execute(m_sqlText, m_prms);
                                }

                                //save large icon for item if it has one
                                m_img = null;
                                if (alvi.ListView.LargeImageList.Images.ContainsKey(alvi.ImageKey))
                                {
                                    m_img = alvi.ListView.LargeImageList.Images[alvi.ImageKey];
                                }
                                if (m_img != null)
                                {
                                    m_sqlText = "UPDATE ContainerNavData SET LargeIcon = @largeIcon" +
                                                " WHERE NavDataID = @navID";
                                    m_prms = new SqlParams(new ZendeLiaSqlParam[]
                                    {
                                        new ZendeLiaSqlParam("@navID", m_navID, SqlDbType.Int),
                                        new ZendeLiaSqlParam("@largeIcon", m_img, SqlDbType.VarBinary, true)
                                    });
                                    m_sql.Execute(m_sqlText, m_prms);
                                }
                            }
                        }
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Functions

        /// <summary>
        /// Each button is a square whose side equals the bar height, and the delete button sits 3
        /// pixels right of the add button. The combo takes the slot matching its position among the
        /// bar's controls: with a bar 300 wide and 3 controls, index 2 places it at x = 200 with
        /// width 100 (integer division).
        /// </summary>
        private void PositionControls()
        {
            if (_btnAdd != null && _btnDelete != null)
            {
                _btnAdd.Location = new Point(0, 0);
                _btnAdd.Size = new Size(panelControlBar.Height, panelControlBar.Height);
                _btnDelete.Location = new Point(_btnAdd.Right + 3, 0);
                _btnDelete.Size = _btnAdd.Size;
            }
            if (_cmbView != null)
            {
                _cmbView.Location = new Point((panelControlBar.Width / panelControlBar.Controls.Count) *
                    panelControlBar.Controls.IndexOf(_cmbView), 0);
                _cmbView.Size = new Size(panelControlBar.Width / panelControlBar.Controls.Count,
                    _cmbView.Height);
            }
        }

        #region Event Handlers

        /// <summary>
        /// The selected index is cast back to a View, which is valid because of the order in which
        /// the combo was filled. The field follows the list view, the columns are resized for the
        /// new view, and the tab is marked dirty.
        /// </summary>
        private void _cmbView_DropDownClosed(object sender, EventArgs e)
        {
            // Change style of  the list view
            if (userVars.SendDebugOutput)
            {
                Trace.WriteLine("Navigation Container|View drop-down closed, selected index = " + _cmbView.SelectedIndex);
            }

            _ablvListView.View = (View)_cmbView.SelectedIndex;
            _displayStyle = _ablvListView.View;
            ResizeColumns();
            OwnerTab.SetDirty(true);
        }
        /// <summary>
        /// Forwards list-view mouse presses to the form's own OnMouseDown, so form-level MouseDown
        /// handlers also see them, with coordinates relative to the list view.
        /// </summary>
        private void _ablvListView_MouseDown(object sender, MouseEventArgs e)
        {
            base.OnMouseDown(e);
        }
        /// <summary>
        /// The tab is marked dirty only when BrowseForFiles reports a change, but the list is
        /// refreshed either way.
        /// </summary>
        private void _btnAdd_Click(object sender, EventArgs e)
        {
            if (userVars.SendDebugOutput)
            {
                Trace.WriteLine("Navigation Container|Add button clicked");
            }

            if (_ablvListView.BrowseForFiles())
            {
                OwnerTab.SetDirty(true);
            }
            _ablvListView.RefreshList();
        }
        private void _btnDelete_Click(object sender, EventArgs e)
        {
            if (userVars.SendDebugOutput)
            {
                Trace.WriteLine("Navigation Container|Delete button clicked");
            }

            // As with adding, only a reported deletion marks the tab dirty; the refresh always
            // runs.
            if (_ablvListView.DeleteSelectedFiles())
            {
                OwnerTab.SetDirty(true);
            }
            _ablvListView.RefreshList();
        }

        #endregion

        #region Helpers

        /// <summary>
        /// A null or empty fileOrItem adds nothing. An External item that names an existing file
        /// takes its name, type, size and dates from the file, and any icon not supplied is
        /// extracted from the file. An External string that is not an existing file is parsed as an
        /// absolute URI, and new Uri throws if it is not one. Every other type is added with the
        /// given name and icons and no file details.
        /// </summary>
        public void AddItemToListView(string name, string fileOrItem, ListViewItemType itemType, Image smallIcon, Image largeIcon)
        {
            if (userVars.SendDebugOutput)
            {
                Trace.WriteLine(string.Format("Navigation Container|Adding item to list view (name = '{0}', file/item = '{1}'",
                    name, fileOrItem));
            }

            if (!string.IsNullOrEmpty(fileOrItem))
            {
                if (itemType == ListViewItemType.External)
                {
                    if (File.Exists(fileOrItem))
                    {
                        // Get file information
                        var m_fi = new FileInfo(fileOrItem);

                        // Extract the file icons
                        if (smallIcon == null)
                        {
                            smallIcon = IconExtractor.Extract(fileOrItem, IconSize.Small).ToBitmap();
                        }
                        if (largeIcon == null)
                        {
                            largeIcon = IconExtractor.Extract(fileOrItem, IconSize.Large).ToBitmap();
                        }

                        // Add file as an item in the list view
                        _ablvListView.AddItem(itemType, smallIcon, largeIcon, m_fi.Name, IconExtractor.GetFileType(fileOrItem),
                            m_fi.Length, m_fi.CreationTime, m_fi.LastWriteTime, m_fi.FullName);
                    }
                    else
                    {
                        var m_uri = new Uri(fileOrItem);
                        if (m_uri.Scheme.Equals("http"))
                        {
                            //add web address as an item in the currently opened listview
                            var m_img16 = QuareRen.Properties.Resources.environment_16x;
                            var m_img32 = QuareRen.Properties.Resources.environment_32x;
                            // A web address is listed under its full text with the environment
                            // images, size 0 and default dates.
                            _ablvListView.AddItem(itemType, m_img16, m_img32, fileOrItem, null, 0, new DateTime(), new DateTime(), fileOrItem);
                        }
                        else
                        {
                            _ablvListView.AddItem(itemType, smallIcon, largeIcon, name, null, 0, new DateTime(), new DateTime(), fileOrItem);
                        }
                    }
                }
                else
                {
                    _ablvListView.AddItem(itemType, smallIcon, largeIcon, name, null, 0, new DateTime(), new DateTime(), fileOrItem);
                }
            }
        }
        /// <summary>
        /// Each column gets an equal share of the width left after a vertical scroll bar. For
        /// example, 520 pixels with a 17-pixel scroll bar gives 503 / 5 = 100 per column, with
        /// integer division dropping the remainder. With no columns the loop body never runs, so
        /// the division is never reached.
        /// </summary>
        public void ResizeColumns()
        {
            foreach (ColumnHeader item in _ablvListView.Columns)
            {
                item.Width = (_ablvListView.Width - SystemInformation.VerticalScrollBarWidth) / _ablvListView.Columns.Count;
            }
        }
        /// <summary>
        /// Sorts with the list view's current sorter settings and marks the tab dirty so that those
        /// settings are persisted on save.
        /// </summary>
        public void SortListView()
        {
            if (userVars.SendDebugOutput)
            {
                Trace.WriteLine("Navigation Container|Sorting list view");
            }
            _ablvListView.Sort();
            OwnerTab.SetDirty(true);
        }

        #endregion

        #endregion

        #region Private Methods

        /// <summary>
        /// Only creates the components container; every visible control is built in the
        /// constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
