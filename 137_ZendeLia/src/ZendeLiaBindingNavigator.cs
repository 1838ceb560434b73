using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZendeLia.SharedResources.Properties;

namespace ZendeLia
{
    /// <summary>
    /// An ZendeLia Data-Bound BindingNavigator component that controls the current position in a data source
    /// </summary>
    public class ZendeLiaBindingNavigator : BindingNavigator
    {

        private ZendeLiaGrid _AttachGrid = null;

        /// <summary>
        /// Gets or sets the attached ZendeLiaGrid.
        /// </summary>
        public ZendeLiaGrid AttachGrid
        {
            get { return _AttachGrid; }
            set
            {
                // The link is kept in both directions. The previous grid is detached first so that
                // it no longer points at this navigator once a new grid is assigned.
                if (_AttachGrid != null)
                {
                    _AttachGrid.AttachedNavigator = null;
                }
                _AttachGrid = value;
                if (_AttachGrid != null)
                {
                    _AttachGrid.AttachedNavigator = this;
                }
            }
        }

        /// <summary>
        /// The add new button on the BindingNavigator. Normally you don't need to set this because AddZendeLiaItems sets it..
        /// </summary>
        public ToolStripSplitButton NewItem { get; set; }

        /// <summary>
        /// The edit button on the BindingNavigator.  Normally you don't need to set this because AddZendeLiaItems sets it.
        /// </summary>
        public ToolStripButton EditItem { get; set; }

        /// <summary>
        /// The delete button on the BindingNavigator.  Normally you don't need to set this because AddZendeLiaItems sets it.
        /// </summary>
        public ToolStripButton DelItem { get; set; }

        /// <summary>
        /// The refresh button on the BindingNavigator.  Normally you don't need to set this because AddZendeLiaItems sets it.
        /// </summary>
        public ToolStripButton GridRefresh { get; set; }

        /// <summary>
        /// The grouping button on the BindingNavigator.  Normally you don't need to set this because AddZendeLiaItems sets it.
        /// </summary>
        public ToolStripButton Grouping { get; set; }

        /// <summary>
        /// The print button on the BindingNavigator.  Normally you don't need to set this because AddZendeLiaItems sets it.
        /// </summary>
        public ToolStripSplitButton Print { get; set; }

        /// <summary>
        /// The tools button on the BindingNavigator.  Normally you don't need to set this because AddZendeLiaItems sets it.
        /// </summary>
        public ToolStripDropDownButton Tools { get; set; }

        /// <summary>
        /// Event handler for user actions on printable items on the navigator.
        /// </summary>
        public event EventHandler<PrintItemClickedArgs> printItemClicked;

        #region Member Functions

        /// <summary>
        /// Creates a menu / combo box to switch between facilities.  Requires an attached ZendeLiaGrid.
        /// </summary>
        /// <param name="strFacName">The facility to display first.</param>
        /// <exception cref="System.NullReferenceException">Attached ZendeLiaGrid does not exist or is null.</exception>
        public void AddFacName(String strFacName)
        {
            // Facility filtering works through the grid's DataClass, so both the grid and its
            // DataClass must be present.
            if (_AttachGrid == null || _AttachGrid.DataClass == null)
            {
                throw new NullReferenceException();
            }
            Cursor.Current = Cursors.WaitCursor;
            _AttachGrid.DataClass.FacName = strFacName;

            // Calling this again replaces the combo rather than adding a second one with the same
            // key.
            if (Items.ContainsKey("cbFacName"))
            {
                Items.RemoveByKey("cbFacName");
            }
            ToolStripComboBox cb = new ToolStripComboBox();
            cb.Size = new System.Drawing.Size(150, cb.Height);
            cb.Name = "cbFacName";
            cb.DropDownStyle = ComboBoxStyle.DropDownList;
            cb.Alignment = ToolStripItemAlignment.Right;
            cb.Overflow = ToolStripItemOverflow.Never;
            cb.Items.Add("~ all ~");
            // The list starts with the "~ all ~" entry, followed by one entry per facility row in
            // the order FetchPatchedData returns them.
            dataFacility dt = new dataFacility(null);
            foreach (DataRow r in dt.FetchPatchedData().Rows)
            {
                cb.Items.Add(r["FacName"] as string);
            }
            Items.Add(cb);
            // A null or empty name selects "~ all ~". A name that is not in the list leaves
            // whatever selection the combo ends up with.
            if (String.IsNullOrEmpty(strFacName))
            {
                cb.SelectedItem = "~ all ~";
            }
            else
            {
                cb.SelectedItem = strFacName;
            }
            // The handler is attached only after the initial selection is made. Setting
            // SelectedItem above therefore does not refresh the grid or store the user setting.
            cb.SelectedIndexChanged += this.cb_SelectedIndexChanged;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Selects the facility for the FacName comboBox if it exists.
        /// </summary>
        /// <param name="strFacName">The facility name to select.</param>
        public void SelectFacName(String strFacName)
        {
            if (this.Items.ContainsKey("cbFacName"))
            {
                ToolStripComboBox cb = this.Items["cbFacName"] as ToolStripComboBox;
                // FindStringExact returns -1 for a name that is not listed, and in that case the
                // current selection is kept.
                int i = cb.FindStringExact(strFacName);
                if (i >= 0)
                {
                    cb.SelectedIndex = i;
                }
            }
        }

        /// <summary>
        /// Moves, adds or removes previously created ZendeLia next to existing navigator items such as new, move, delete, etc.
        /// Uses common icon sizes and texts, and adds some custom items such as print, refresh, group, and tools.
        /// </summary>
        public void AddZendeLiaItems()
        {
            // Calling AddZendeLiaItems again is meant to tear down the buttons from the previous
            // call before building new ones. The NewItem and Tools references mark where that
            // earlier block began and ended.
            int idx = 0;

            //remove the default windows next and delete items
            if (this.PositionItem != null)
            {
                Items.Remove(PositionItem);
            }
            if (this.AddNewItem != null)
            {
                Items.Remove(AddNewItem);
            }
            if (this.DeleteItem != null)
            {
                Items.Remove(DeleteItem);
            }

            //at the beginning remove everything past the add new item if it exists
            if (this.NewItem != null)
            {
                idx = Items.IndexOf(this.NewItem);
            }
            else
            {
                idx = this.Items.Count;
            }
            //remove trailing separator if it exists
            if (idx > 0 && ((Items[idx - 1] is ToolStripSeparator)))
            {
                // The index is decremented in the same step, so idx now points at the slot the
                // removed separator occupied. The cleanup loop below then stops there.
                Items.RemoveAt(idx = idx - 1);
            }

            //remove all additional items we added
            if (this.Tools != null)
            {
                //clean out all items up to and including where you inserted a tools button
                for (int i = Items.IndexOf(this.Tools); i >= idx; i--)
                {
                    if (i >= 0)
                    {
                        Items.RemoveAt(i);
                    }
                }
            }

            //start adding things at the current index
            idx = 0;

            //modify existing components
            if (MoveFirstItem != null)
            {
                MoveFirstItem.Image = ZendeLiaImaging.GetOffice2013Image16("First");
                MoveFirstItem.ImageScaling = ToolStripItemImageScaling.None;
                MoveFirstItem.Text = Resources.nav_First;
            }

            if (MovePreviousItem != null)
            {
                MovePreviousItem.Image = ZendeLiaImaging.GetOffice2013Image16("Prev");
                MovePreviousItem.ImageScaling = ToolStripItemImageScaling.None;
                MovePreviousItem.Text = Resources.nav_Previous;
            }

            if (CountItem != null)
            {
                int countIdx = Items.IndexOf(CountItem);
                if (countIdx > 0)
                {//remove seperators and positionItem
                    // Removes the item after CountItem, then CountItem, then the item before it.
                    // Going from the highest index down means each index still points at the
                    // intended item. countIdx > 0 guarantees that countIdx - 1 is valid.
                    Items.RemoveAt(countIdx + 1);
                    Items.RemoveAt(countIdx);
                    Items.RemoveAt(countIdx - 1);
                }
            }

            if (MoveNextItem != null)
            {
                MoveNextItem.Image = ZendeLiaImaging.GetOffice2013Image16("Next");
                MoveNextItem.ImageScaling = ToolStripItemImageScaling.None;
                MoveNextItem.Text = Resources.nav_Next;
            }

            if (MoveLastItem != null)
            {
                MoveLastItem.Image = ZendeLiaImaging.GetOffice2013Image16("Last");
                MoveLastItem.ImageScaling = ToolStripItemImageScaling.None;
                MoveLastItem.Text = Resources.nav_Last;
                int separatorIndex = Items.IndexOf(MoveLastItem) + 1;
                // A separator goes after MoveLastItem unless one is already there or the next item
                // is named "btnok". The bounds checks also skip the insert when MoveLastItem is
                // the last item or is missing, since IndexOf gives -1 and the result is 0.
                if (separatorIndex > 0 && separatorIndex < Items.Count && !(Items[separatorIndex] is ToolStripSeparator) && !Items[separatorIndex].Name.EqualsNoCase("btnok"))
                {
                    Items.Insert(separatorIndex, new ToolStripSeparator());
                }
            }

            //insert new things, ordered from right to left
            this.NewItem = new ToolStripSplitButton();
            this.NewItem.Name = "zendeLiaBindingNewItem";
            this.NewItem.AutoToolTip = true;
            this.NewItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.NewItem.Image = ZendeLiaImaging.GetOffice2013Image16("Add");
            this.NewItem.ImageScaling = ToolStripItemImageScaling.None;
            this.NewItem.Text = Resources.nav_Edit_addMode;
            this.NewItem.Margin = new System.Windows.Forms.Padding(3, 1, 0, 2);
            this.NewItem.Overflow = ToolStripItemOverflow.AsNeeded;
            // Inserting at idx++ from 0 places each button at the front of the strip, in the same
            // order as this code. The first button inserted ends up leftmost.
            this.Items.Insert(idx++, this.NewItem);

            this.DelItem = new ToolStripButton();
            this.DelItem.Name = "zendeLiaBindingDeleteItem";
            this.DelItem.AutoToolTip = true;
            this.DelItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.DelItem.Image = ZendeLiaImaging.GetOffice2013Image16("Delete");
            this.DelItem.ImageScaling = ToolStripItemImageScaling.None;
            this.DelItem.Text = Resources.nav_Delete;
            this.DelItem.Overflow = ToolStripItemOverflow.AsNeeded;
            this.Items.Insert(idx++, this.DelItem);

            this.EditItem = new ToolStripButton();
            this.EditItem.Name = "zendeLiaBindingEditItem";
            this.EditItem.AutoToolTip = true;
            this.EditItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.EditItem.Image = ZendeLiaImaging.GetDevAVImage16("Edit");
            this.EditItem.ImageScaling = ToolStripItemImageScaling.None;
            this.EditItem.Text = Resources.nav_Edit_editMode;
            this.EditItem.Overflow = ToolStripItemOverflow.AsNeeded;
            this.Items.Insert(idx++, this.EditItem);

            if (this.AttachGrid != null)
            {
                if (this.AttachGrid.ZendeLia_AllowAddRows || this.AttachGrid.ZendeLia_AllowEditRows
                    || this.AttachGrid.ZendeLia_AllowRemoveRows)
                {
                    this.Items.Insert(idx++, new ToolStripSeparator());
                }
            }

            this.Print = new ToolStripSplitButton();
            this.Print.Name = "zendeLiaBindingPrint";
            this.Print.AutoToolTip = true;
            this.Print.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.Print.Image = ZendeLiaImaging.GetOffice2013Image16("Print");
            this.Print.ImageScaling = ToolStripItemImageScaling.None;
            this.Print.Text = "|.nav_Print";
            this.Print.Overflow = ToolStripItemOverflow.AsNeeded;
            this.Items.Insert(idx++, this.Print);

            this.Items.Insert(idx++, new ToolStripSeparator());

            this.GridRefresh = new ToolStripButton();
            this.GridRefresh.Name = "zendeLiaBindingRefresh";
            this.GridRefresh.AutoToolTip = true;
            this.GridRefresh.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.GridRefresh.Image = ZendeLiaImaging.GetOffice2013Image16("Reset");
            this.GridRefresh.ImageScaling = ToolStripItemImageScaling.None;
            this.GridRefresh.Text = Resources.nav_ToolRefresh;
            this.GridRefresh.Overflow = ToolStripItemOverflow.AsNeeded;
            this.Items.Insert(idx++, this.GridRefresh);

            this.Grouping = new ToolStripButton();
            this.Grouping.Name = "zendeLiaBindingGrouping";
            this.Grouping.AutoToolTip = true;
            this.Grouping.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.Grouping.Image = ZendeLiaImaging.GetOffice2013Image16("Group");
            this.Grouping.ImageScaling = ToolStripItemImageScaling.None;
            this.Grouping.Text = Resources.nav_Grouping;
            this.Grouping.CheckOnClick = true;
            this.Grouping.Overflow = ToolStripItemOverflow.AsNeeded;
            this.Items.Insert(idx++, this.Grouping);

            this.Tools = new ToolStripDropDownButton();
            this.Tools.Name = "zendeLiaBindingToolsItem";
            this.Tools.AutoToolTip = true;
            this.Tools.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.Tools.Image = ZendeLiaImaging.GetOffice2013Image16("IDE");
            this.Tools.ImageScaling = ToolStripItemImageScaling.None;
            this.Tools.Text = Resources.nav_Tools;
            this.Tools.Overflow = ToolStripItemOverflow.AsNeeded;
            this.Items.Insert(idx++, this.Tools);

            //re-add right aligned items
            bool rerightAlign = false;
            //if the index is at least in the array (which it should be)
            if (idx >= 0 && idx < (this.Items.Count - 1))
            {
                //find the point where the right aligned items run to.
                int endIndex = this.Items.Count - 1;
                // The facility combo is added last by AddFacName, so it may sit at the very end.
                // It is stepped over so that the scan below looks at the items before it.
                bool foundFacCombo = this.Items[endIndex].Name.EqualsNoCase("cbFacName");
                if (foundFacCombo)
                {
                    endIndex--;
                }
                // Walk left from the end until reaching a separator, a right-aligned item or the
                // last inserted button. endIndex then marks where the right-aligned block starts.
                while (idx < endIndex && (!(this.Items[endIndex] is ToolStripSeparator) && this.Items[endIndex].Alignment != ToolStripItemAlignment.Right))
                {
                    endIndex--;
                }
                // Right-aligned items need a separator in front of them only when something lies
                // between the inserted buttons and the end of the strip, not counting a trailing
                // facility combo. If endIndex is still the last slot, or the one before the combo,
                // nothing is being separated, so no separator is added back.
                rerightAlign = idx < endIndex && endIndex != (this.Items.Count - (foundFacCombo ? 2 : 1));
            }
            //clean out the rest
            while (idx >= 0 && idx < this.Items.Count && (this.Items[idx] is ToolStripSeparator))
            {
                this.Items.RemoveAt(idx);
            }
            //add a trailing separator back
            if (rerightAlign)
            {
                Items.Insert(idx++, new ToolStripSeparator());
            }
        }

        /// <summary>
        /// Adds a new print item to the printing splitbutton before item specified by index.  If default
        /// print button exists.
        /// </summary>
        /// <param name="menuName">Programmatic name of the menuItem.</param>
        /// <param name="menuText">Dispayed name of the menuItem.</param>
        /// <param name="reportName">Name of report to print.</param>
        /// <param name="idx">The index to add the new printing item.</param>
        public void AddPrintItem(String menuName, String menuText, String reportName, int idx)
        {
            if (this.Print != null && !this.Print.DropDownItems.ContainsKey(menuName))
            {
                ToolStripMenuItem item = new ToolStripMenuItem(menuText, null, mnuPrintItem_Click);
                item.Name = menuName;
                item.Tag = reportName;
                // Entries are skipped when Print is missing or an entry with the same name already
                // exists. Because of this, calling the method twice never duplicates an entry.
                this.Print.DropDownItems.Insert(idx, item);
            }
        }

        /// <summary>
        /// Recreates the control.  Public hook to protected OnCreateControl.
        /// </summary>
        public void RecreateControl()
        {
            // Runs the same setup again as OnCreateControl, rebuilding the buttons through
            // AddZendeLiaItems.
            this.OnCreateControl();
        }
        #endregion


        #region Event Handlers

        /// <summary>
        /// Override of a control method used to auto bind the attached ZendeLiaGrid, determine modification states of a grid, 
        /// Add ZendeLia Help items to the context menu, and many other actions.
        /// </summary>
        protected override void OnCreateControl()
        {
            // These layout settings are applied in design mode too. Everything below runs only at
            // run time.
            this.Stretch = true;
            this.GripStyle = ToolStripGripStyle.Hidden;

            if (!this.DesignMode)
            {
                //Force the traditional windows move items to overflow
                if (MoveFirstItem != null)
                {
                    MoveFirstItem.Overflow = ToolStripItemOverflow.AsNeeded;
                }
                if (MovePreviousItem != null)
                {
                    MovePreviousItem.Overflow = ToolStripItemOverflow.AsNeeded;
                }
                if (CountItem != null)
                {
                    CountItem.Overflow = ToolStripItemOverflow.AsNeeded;
                }
                if (MoveNextItem != null)
                {
                    MoveNextItem.Overflow = ToolStripItemOverflow.AsNeeded;
                }
                if (MoveLastItem != null)
                {
                    MoveLastItem.Overflow = ToolStripItemOverflow.AsNeeded;
                }
                if (PositionItem != null)
                {
                    PositionItem.Overflow = ToolStripItemOverflow.AsNeeded;
                }
                if (AddNewItem != null)
                {
                    AddNewItem.Overflow = ToolStripItemOverflow.AsNeeded;
                }
                if (DeleteItem != null)
                {
                    DeleteItem.Overflow = ToolStripItemOverflow.AsNeeded;
                }

                //stretch the navigator, bind it to the grid, add items and event handlers.
                AddZendeLiaItems();
                //if the DataSource is null, no records are ever available for editing / manipulation
                if (NewItem != null)
                {
                    // The add button starts hidden and the edit and delete buttons start disabled.
                    // AttachGrid_SelectionChanged later sets them from the grid's permissions and
                    // selection.
                    NewItem.Visible = false; 
                }
                if (DelItem != null)
                {
                    DelItem.Enabled = false;
                }
                if (EditItem != null)
                {
                    EditItem.Enabled = false;
                }
                if (this.AttachGrid != null)
                {
                    // The navigator moves through the same BindingSource as the grid, so position
                    // and count follow the grid's rows.
                    base.BindingSource = this.AttachGrid.ZendeLia_BindingSource;
                    this.AttachGrid.DataSourceChanged += this.AttachGrid_DataSourceChanged;

                    if (CountItem != null)
                    {
                        // AutoSize is turned off so that OnRefreshItems controls the count width.
                        // It widens the label when the text no longer fits.
                        this.CountItem.AutoSize = false;
                        this.AttachGrid.SelectionChanged += this.AttachGrid_SelectionChanged;
                    }
                    if (NewItem != null)
                    {
                        this.NewItem.Text = String.Format(Resources.nav_Edit_addMode, this.AttachGrid.Text);
                        this.NewItem.ButtonClick += this.AttachGrid.Grid_SelectionEdit;
                        this.NewItem.DropDownItems.Add(String.Format(Resources.nav_Edit_addMode, this.AttachGrid.Text), null, this.AttachGrid.Grid_SelectionEdit).Name = "AddNew";
                        this.NewItem.DropDownItems.Add(String.Format(Resources.nav_Edit_addSimilarMode, this.AttachGrid.Text), null, this.AttachGrid.Grid_SelectionEdit).Name = "AddSimilar";
                    }
                    if (DelItem != null)
                    {
                        DelItem.Text = String.Format(Resources.nav_Delete, this.AttachGrid.Text);
                        DelItem.Click += this.AttachGrid.Delete_Click;
                    }
                    if (EditItem != null)
                    {
                        EditItem.Text = String.Format(Resources.nav_Edit_editMode, this.AttachGrid.Text);
                        EditItem.Click += this.AttachGrid.Grid_SelectionEdit;
                    }
                    if (Print != null)
                    {
                        // The print button's own click is hooked up only when the navigator is on
                        // a form.
                        if (FindForm() != null)
                        {
                            Print.ButtonClick += Print_ButtonClick;
                        }
                        this.Print.DropDownItems.Add("|.nav_PrintGrid", null, this.AttachGrid.Print_Click).Name = "PrintGrid";
                        ToolStripMenuItem exportMenu = new ToolStripMenuItem("|.nav_Export");
                        exportMenu.DropDown = new ContextMenuStrip();
                        exportMenu.DropDown.Items.Add("|.nav_ExportGridCSV", null, this.AttachGrid.Export_Click);
                        this.Print.DropDownItems.Add(exportMenu);

                    }
                    if (GridRefresh != null)
                    {
                        this.GridRefresh.Click += this.AttachGrid.RefreshContent;
                    }
                    if (Grouping != null)
                    {
                        this.Grouping.Click += this.AttachGrid.Grouping_Click;
                    }
                    // Tool menu entries that act on the grid are added only when a grid is
                    // attached.
                    if (Tools != null)
                    {
                        this.Tools.DropDownItems.Add("|.nav_ToolResetGrid", null, this.AttachGrid.ResetGridLayout);
                        this.Tools.DropDownItems.Add("|.nav_ToolColumns", null, this.ShowHideColumns);
                        this.Tools.DropDownItems.Add("|.nav_ToolSizeColumns", null, this.AttachGrid.AutoSizeColumns);
                        this.Tools.DropDownItems.Add("|.nav_ToolClearFilters", null, this.AttachGrid.RightClick_ClearFilters);
                    }
                }
                //disable buttons that require the attachment of a grid
                else
                {
                    if (Print != null)
                    {
                        Print.Enabled = false;
                    }
                    if (GridRefresh != null)
                    {
                        GridRefresh.Enabled = false;
                    }
                    if (Grouping != null)
                    {
                        Grouping.Enabled = false;
                    }
                    if (Tools != null)
                    {
                        Tools.Enabled = false;
                    }
                    if (CountItem != null)
                    {
                        // With no grid, the count shows a fixed zero-records text.
                        CountItemFormat = "0 records";
                    }
                }
                ZendeLiaToolStripEx.GetToolStripResources(this.Items);   
            }
            //This won't fire if we dont make it call the base
            base.OnCreateControl();
            // Runs once after setup so that the button labels reflect the grid right away, before
            // the grid raises DataSourceChanged.
            this.AttachGrid_DataSourceChanged(this, new EventArgs());
        }

        /// <summary>
        /// Updates the record count displayed next to the record position item.
        /// Also widens the record count if it falls off the edge.
        /// </summary>
        protected override void OnRefreshItems()
        {
            if (!this.IsDisposed && this.IsHandleCreated)
            {
                // Refreshes can arrive from other threads, so the update is marshalled onto the UI
                // thread. The handle check ensures there is a window to marshal to.
                this.InvokeEx(x=> {
                    if (CountItem != null)
                    {
                        if (!this.DesignMode && this.AttachGrid != null)
                        {
                            // Mono's setter refreshes the items again: assign only a changed format.
                            if (CountItemFormat != AttachGrid.ZendeLia_CountItem) CountItemFormat = AttachGrid.ZendeLia_CountItem;
                        }
                        else
                        {
                            // Without an attached grid, or in the designer, the count always shows
                            // zero.
                            if (CountItemFormat != String.Format(Resources.nav_Count_Single, "0")) CountItemFormat = String.Format(Resources.nav_Count_Single, "0");
                        }
                        base.OnRefreshItems();
                        // The count label only ever grows, to its preferred width, and is never
                        // shrunk. A longer count text therefore stays fully visible.
                        int size = CountItem.GetPreferredSize(new System.Drawing.Size()).Width;
                        if (CountItem.Width < size)
                        {
                            CountItem.Width = size;
                        }
                    }//at least get refreshed while closing
                    else
                    {
                        base.OnRefreshItems();
                    }
                });
            }
        }

        /// <summary>
        /// Gives every button on the navigator automatic default behavior based on their index.
        /// </summary>
        /// <param name="e">command button clicked</param>
        protected override void OnItemClicked(ToolStripItemClickedEventArgs e)
        {
            if (this.AttachGrid != null)
            {
                // Any edit or filter in progress on the grid is ended before a toolbar action
                // runs, so the action sees the committed grid state.
                if (this.AttachGrid.EditActive)
                {
                    this.AttachGrid.EditActive = false;
                }
                if (this.AttachGrid.FilterActive)
                {
                    this.AttachGrid.FilterActive = false;
                }
            }
            // A button whose click DefaultClick handles is not passed on. Every other item,
            // including non-button items, goes on to OnClick.
            if (!(e.ClickedItem is ToolStripButton && ZendeLiaToolStripEx.DefaultClick(e.ClickedItem as ToolStripButton)))
            {
                OnClick(e);
            }
        }

        /// <summary>
        /// When a new item is added to the navigator, try and override the non transparency the bindingnavigator forces on all their items.
        /// </summary>
        /// <param name="e">The added ToolStrip item.</param>
        protected override void OnItemAdded(ToolStripItemEventArgs e)
        {
            base.OnItemAdded(e);

            var type = e.Item.GetType();
            var BackColorProperty = type.GetProperty("BackColor"); 
            bool setTransparent = true;
            var notBC = e.Item as ToolStripControlHost;
            if (notBC != null)
            {
                // GetStyle is protected on Control, so it is reached through reflection. A hosted
                // control gets a transparent BackColor only if its style allows it, because
                // setting Transparent on a control without that style throws.
                var getStyleMethod = typeof(Control).GetMethod("GetStyle", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                if (getStyleMethod != null)
                {
                    setTransparent = (bool)getStyleMethod.Invoke(notBC.Control, new object[] { ControlStyles.SupportsTransparentBackColor });
                }
                else
                {
                    // If GetStyle cannot be found, the hosted control's BackColor is left alone.
                    setTransparent = false;
                }
            }

            if (BackColorProperty != null & setTransparent)
            {
                BackColorProperty.SetValue(e.Item, Color.Transparent,null);
            }

            //This line ensures that if any new items are added to the navigator
            //they don't automatically get moved to overflow when stretch is turned on.
            //with the exclusion of the items that are in overflow already.
            var OverflowProperty = type.GetProperty("Overflow");
            // Newly added items are pinned to the visible area so that Stretch does not push them
            // into overflow. Separators and this navigator's own buttons keep their overflow
            // setting.
            if (OverflowProperty != null && !this.ItemShouldOverflow(e.Item))
            {
                OverflowProperty.SetValue(e.Item, ToolStripItemOverflow.Never, null);
            }
        }

        private void cb_SelectedIndexChanged(object sender, EventArgs e)
        {
            string tmp = ((ToolStripComboBox)sender).SelectedItem as string;
            // "~ all ~" stands for no facility filter, which is stored as a null FacName.
            if (tmp.Equals("~ all ~"))
            {
                tmp = null;
            }
            // The grid reloads only when the facility actually changes. Reselecting the current
            // value causes no refresh.
            if (!String.Equals(tmp, _AttachGrid.DataClass.FacName))
            {
                _AttachGrid.DataClass.FacName = tmp;
                _AttachGrid.RefreshContent(this, e);
            }
            // The choice is saved as a general user setting on every selection change, including a
            // null value for "~ all ~".
            dataUserInfo.SetItemData(dataUserInfo.Category.System, "FacName", tmp); 
        }

        private void AttachGrid_DataSourceChanged(object sender, EventArgs e)
        {
            if (this.AttachGrid != null)
            {
                if (this.NewItem != null)
                {
                    this.NewItem.Text = String.Format(Resources.nav_Edit_addMode, this.AttachGrid.Text);
                    if (this.NewItem.DropDownItems.ContainsKey("AddNew"))
                    {
                        this.NewItem.DropDownItems["AddNew"].Text = String.Format(Resources.nav_Edit_addMode, this.AttachGrid.Text);
                    }
                    if (this.NewItem.DropDownItems.ContainsKey("AddSimilar"))
                    {
                        this.NewItem.DropDownItems["AddSimilar"].Text = String.Format(Resources.nav_Edit_addSimilarMode, this.AttachGrid.Text);
                    }
                }
                if (this.DelItem != null)
                {
                    this.DelItem.Text = String.Format(Resources.nav_Delete, this.AttachGrid.Text);
                }
                //Determines whether we change to row editing
                if (this.EditItem != null)
                {
                    MultiEdit.Mode mode = MultiEdit.Mode.propertiesMode;
                    // Only the first split's columns are checked. One unlocked column is enough
                    // for edit mode, and a grid with every column locked gets the properties
                    // wording instead.
                    foreach (C1.Win.C1TrueDBGrid.C1DisplayColumn col in this.AttachGrid.Splits[0].DisplayColumns)
                    {
                        if (!col.Locked)
                        {
                            mode = MultiEdit.Mode.editMode;
                            break;
                        }
                    }
                    if (mode == MultiEdit.Mode.editMode)
                    {
                        this.EditItem.Text = String.Format(Resources.nav_Edit_editMode, this.AttachGrid.Text);
                    }
                    else
                    {
                        this.EditItem.Text = String.Format(Resources.nav_Edit_propertiesMode, this.AttachGrid.Text);
                    }
                }
                if (this.Print != null)
                {
                    if (this.Print.DropDownItems.Count > 0)
                    {
                        if (this.Print.DropDownItems.ContainsKey("PrintGrid"))
                        {
                            this.Print.DropDownItems["PrintGrid"].Text = String.Format(Resources.nav_PrintGrid, this.AttachGrid.Text);
                        }
                        // The print button shows the text of its first drop-down entry, which is
                        // the entry Print_ButtonClick runs.
                        this.Print.Text = this.Print.DropDownItems[0].Text;
                    }
                    else
                    {
                        // With no drop-down entries, the button is labelled for printing the grid,
                        // which matches the fallback in Print_ButtonClick.
                        this.Print.Text = String.Format(Resources.nav_PrintGrid, this.AttachGrid.Text);
                    }
                }
                if (this.GridRefresh != null)
                {
                    // The refresh button is shown only when the grid allows its content to be
                    // refreshed.
                    this.GridRefresh.Visible = this.AttachGrid.ZendeLia_AllowRefreshContent;
                }
            }
        }
        private void ShowHideColumns(object sender, EventArgs e)
        {
            if (this.AttachGrid != null)
            {
                // The column chooser opens at the mouse position, converted to grid coordinates.
                this.AttachGrid.ShowHideColumns(this.AttachGrid.PointToClient(Cursor.Position));
            }
        } 

        #region Print Event Handlers
        public void Print_ButtonClick(object sender, EventArgs e)
        {
            // Clicking the print button runs the first drop-down entry. Only when there are no
            // entries does it print the grid directly.
            if (Print.DropDownItems.Count > 0)
            {
                Print.DropDownItems[0].PerformClick();
            }
            else if (this.AttachGrid != null)
            {
                this.AttachGrid.Print_Click(sender, e);
            }
        }
        private void mnuPrintItem_Click(object sender, EventArgs e)
        {
            // The report name is carried in the menu item's Tag, so items without a Tag do
            // nothing.
            if (sender is ToolStripMenuItem && ((ToolStripMenuItem)sender).Tag != null)
            {
                String printName = ((ToolStripMenuItem)sender).Tag.ToString();
                bool printedToPaper;
                this.AttachGrid.DataClass.Print(null, printName, null, printName, false, false, false, out printedToPaper);
                // Subscribers are told after printing finishes, and printedToPaper reports whether
                // the output went to paper.
                if (this.printItemClicked != null)
                {
                    PrintItemClickedArgs args = new PrintItemClickedArgs();
                    args.EvtArgs = e;
                    args.menuName = ((ToolStripMenuItem)sender).Name;
                    args.reportName = ((ToolStripMenuItem)sender).Tag.ToString();
                    args.printedToPaper = printedToPaper;
                    this.printItemClicked(this, args);
                }
            }
        }
        #endregion
        #region Grid Event Handlers
        private void AttachGrid_SelectionChanged(object sender, SelectionEventArgs e)
        {
            this.InvokeEx(x=> {
                CountItemFormat = AttachGrid.ZendeLia_CountItem;
                if (this.DelItem != null)
                {
                    // Delete needs at least one selected row.
                    DelItem.Enabled = e.SelectedRows.Count > 0;
                }
                if (this.EditItem != null)
                {
                    EditItem.Enabled = e.SelectedRows.Count > 0;
                    var c = this.EditItem;
                    if (c != null)
                    {
                        // Edit starts enabled only when rows are selected. Handlers of the grid's
                        // SelectionEdit event can change Response, and the final enabled state
                        // follows what they leave there.
                        SelectionEditEventArgs seArgs = new SelectionEditEventArgs(MultiEdit.Mode.editMode, e.SelectedRows.Count > 0);
                        this.AttachGrid.RaiseEvent("SelectionEdit", c, seArgs);
                        c.Enabled = seArgs.Response;
                    }
                }
                if (this.DelItem != null)
                {
                    // Visibility comes from the grid's permissions on every selection change. The
                    // add button therefore becomes visible only once a selection change has
                    // occurred.
                    this.DelItem.Visible = this.AttachGrid.ZendeLia_AllowRemoveRows;
                }
                if (this.NewItem != null)
                {
                    this.NewItem.Visible = this.AttachGrid.ZendeLia_AllowAddRows;
                    if (this.NewItem.Visible)
                    {
                        var c = this.NewItem.DropDown.Items["AddSimilar"];
                        if (c != null)
                        {
                            // Add-similar is offered only when exactly one row is selected, and
                            // SelectionEdit handlers may still turn it off.
                            SelectionEditEventArgs seArgs = new SelectionEditEventArgs(MultiEdit.Mode.addSimilarMode, e.SelectedRows.Count == 1);
                            this.AttachGrid.RaiseEvent("SelectionEdit", c, seArgs);
                            c.Enabled = seArgs.Response;
                        }
                    }
                }
                if (this.EditItem != null)
                {
                    this.EditItem.Visible = this.AttachGrid.ZendeLia_AllowEditRows;
                }
            });
        }
        #endregion

        #endregion

        #region Private Methods
        //This method is used in OnItemAdded to determine if a new element should be added to the overflow.
        private bool ItemShouldOverflow(object Item)
        {
            // Separators may overflow, so no lone separator has to be kept visible when space runs
            // out.
            if (Item is System.Windows.Forms.ToolStripSeparator)
            {
                return true;
            }
            if (Item is ToolStripItem)
            {
                ToolStripItem ti = (ToolStripItem)Item;
                // These are the buttons that AddZendeLiaItems creates. They are set to AsNeeded
                // there, and this check stops OnItemAdded from overriding that.
                if (ti.Equals(this.NewItem) || ti.Equals(this.EditItem) || ti.Equals(this.DelItem)
                    || ti.Equals(this.Print) || ti.Equals(this.GridRefresh) || ti.Equals(this.Grouping)
                    || ti.Equals(this.Tools))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion
    }
}
