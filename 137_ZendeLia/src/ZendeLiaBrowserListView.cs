/*
 * Shows shortcuts in a Windows Forms list view, each either an external file or website or a named
 * DataView, Chart, Report or ReportGroup, with an icon and five text fields. Items enter through
 * AddItem, which files icons in the two image lists under a key and builds a
 * ZendeLiaBrowserListViewItem that carries the type and link. BrowseForFiles feeds AddItem from a
 * file dialog, and RefreshList feeds it the control's own items again. Double-clicking one item
 * dispatches on its type, and header clicks change the column and direction of a sorter shared
 * with SortColumn and SortOrder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Interop;

namespace ZendeLia
{
    /// <summary>
    /// The colour and font overrides below keep their values in fields that every new item copies,
    /// and the sorter decides item order whenever Sort runs.
    /// </summary>
    public class ZendeLiaBrowserListView : ListView
    {
        private Color _foreColor = SystemColors.ControlText;
        private Color _backColor = SystemColors.Control;
        /// <summary>
        /// This serif default is replaced in the constructor, which assigns a combo box's font
        /// through the Font override.
        /// </summary>
        private Font _font = new Font(System.Drawing.FontFamily.GenericSerif, 8.0F, FontStyle.Regular, GraphicsUnit.Point);
        private string _targetDirectory;
        /// <summary>
        /// Counter behind the "customN" image keys, so each key names a distinct pair of images; it
        /// starts at zero.
        /// </summary>
        private int _nextImageIndex;
        /// <summary>
        /// The same sorter instance serves the SortColumn and SortOrder properties and
        /// OnColumnClick, so all three read and change one shared state.
        /// </summary>
        private ZendeLiaBrowserListViewColumnSorter _ablvColumnSorter = null;

        public ZendeLiaBrowserListView()
        {
            _ablvColumnSorter = new ZendeLiaBrowserListViewColumnSorter();
            this.ListViewItemSorter = _ablvColumnSorter;

            this.Alignment = ListViewAlignment.Left;
            this.AllowColumnReorder = true;
            this.AllowDrop = true;
            this.AutoArrange = false;
            // This and the ForeColor and Font assignments go through the overrides below and only
            // change the fields that later items copy.
            this.BackColor = SystemColors.Window;
            this.BorderStyle = BorderStyle.None;
            this.CheckBoxes = false;
            this.Dock = DockStyle.Fill;
            // Borrows the default font of a new combo box.
            this.Font = new ComboBox().Font;
            this.ForeColor = SystemColors.WindowText;
            this.FullRowSelect = false;
            this.GridLines = false;
            this.HeaderStyle = ColumnHeaderStyle.Clickable;
            this.HideSelection = false;
            this.HotTracking = false;
            this.HoverSelection = false;
            this.LabelEdit = false;
            this.LabelWrap = true;
            this.MultiSelect = true;
            this.Name = "browserListView";
            this.Scrollable = true;
            this.ShowGroups = false;
            this.Sorting = SortOrder.None;
            this.View = View.LargeIcon;

            // Each list starts empty and is filled by AddItem under string keys; items refer to
            // their icons by key, so a large and a small icon sharing a key show the same file in
            // both views.
            this.LargeImageList = new ImageList();
            this.LargeImageList.ImageSize = new System.Drawing.Size(32, 32);

            this.SmallImageList = new ImageList();
            this.SmallImageList.ImageSize = new System.Drawing.Size(16, 16);
        }

        public string TargetDirectory
        {
            get { return _targetDirectory; }
            set { _targetDirectory = value; }
        }

        /// <summary>
        /// The getter and setter only touch _foreColor, so a change affects items added later,
        /// including items re-added by RefreshList, but not items already in the list.
        /// </summary>
        public override Color ForeColor
        {
            get { return _foreColor; }
            set { _foreColor = value; }
        }

        public override Color BackColor
        {
            get { return _backColor; }
            set { _backColor = value; }
        }

        public override Font Font
        {
            get { return _font; }
            set { _font = value; }
        }

        public int ColumnCount
        {
            get { return this.Columns.Count; }
        }

        /// <summary>
        /// Reads and writes the shared sorter without re-sorting; Sort must be called to apply a
        /// new value.
        /// </summary>
        public int SortColumn
        {
            get { return _ablvColumnSorter.SortColumn; }
            set { _ablvColumnSorter.SortColumn = value; }
        }

        public SortOrder SortOrder
        {
            get { return _ablvColumnSorter.SortOrder; }
            set { _ablvColumnSorter.SortOrder = value; }
        }


        public void AddColumn(string ColumnKey, string HeaderText,
            int ColumnWidth, HorizontalAlignment HeaderAlignment)
        {
            // The -1 image index leaves the header without an image.
            this.Columns.Add(ColumnKey, HeaderText, ColumnWidth, HeaderAlignment, -1);
        }

        public void AddItem(ZendeLiaBrowserListViewItem item)
        {
            // Rebuilds an item by re-reading its own display text, so it relies on the layout
            // AddItem writes: for External items, sub-items 2 to 4 must hold a size and two dates.
            // Shortcut types store null there, so they pass 0 and DateTime.MinValue instead, which
            // AddItem does not display for them. The date text is parsed back under the current
            // culture.
            bool isExternal = (item.ItemType == ListViewItemType.External);
            AddItem(item.ItemType,                      // ItemType
                SmallImageList.Images[item.ImageKey],   // ItemSmallImage
                LargeImageList.Images[item.ImageKey],   // ItemLargeImage
                item.SubItems[0].Text,                  // FileName
                item.SubItems[1].Text,                  // FileType
                isExternal ? Convert.ToInt64(item.SubItems[2].Text) : 0, // FileSize
                isExternal ? DateTime.Parse(item.SubItems[3].Text) : DateTime.MinValue,  // FileCreateDate
                isExternal ? DateTime.Parse(item.SubItems[4].Text) : DateTime.MinValue,  // FileModifiedDate
                item.LinkData);                         // ItemLink
        }

        /// <summary>
        /// For External items with a link, the image key is the link's file name, so two paths
        /// ending in "a.txt" share whichever icons were stored first, and the passed images are
        /// ignored once that key exists. Other types get a fresh "customN" key. If any icon step
        /// throws, the key is set to null and the item has no icon.
        /// </summary>
        public void AddItem(
            ListViewItemType ItemType,
            Image ItemSmallImage,
            Image ItemLargeImage,
            string FileName,
            string FileType,
            long FileSize,
            DateTime FileCreateDate,
            DateTime FileModifiedDate,
            string ItemLink)
        {
            string ItemImageKey = null;
            if (ItemType == ListViewItemType.External && !string.IsNullOrEmpty(ItemLink))
            {
                // For a path such as C:\Docs\plan.xlsx this gives "plan.xlsx".
                ItemImageKey = System.IO.Path.GetFileName(ItemLink);
                if (!string.IsNullOrEmpty(ItemImageKey))
                {
                    try
                    {
                        if (!LargeImageList.Images.ContainsKey(ItemImageKey))
                        {
                            // A missing image is extracted from the link itself; a link that is
                            // not a readable file makes this throw, which the catch below handles.
                            var largeBitmap = (ItemLargeImage == null) ? IconExtractor.Extract(ItemLink, IconSize.Large).ToBitmap() : ItemLargeImage;
                            LargeImageList.Images.Add(ItemImageKey, largeBitmap);
                        }

                        if (!SmallImageList.Images.ContainsKey(ItemImageKey))
                        {
                            var smallBitmap = (ItemSmallImage == null) ? IconExtractor.Extract(ItemLink, IconSize.Small).ToBitmap() : ItemSmallImage;
                            SmallImageList.Images.Add(ItemImageKey, smallBitmap);
                        }
                    }
                    catch
                    {
                        // An image already added in the try stays in its list under the old key.
                        ItemImageKey = null;
                    }
                }
            }
            else
            {
                // The key is built even when both images are null; the counter then stays put, so
                // the next call reuses the same number.
                ItemImageKey = string.Format("custom{0}", _nextImageIndex);
                if (ItemLargeImage != null)
                {
                    this.LargeImageList.Images.Add(ItemImageKey, ItemLargeImage);
                }
                if (ItemSmallImage != null)
                {
                    this.SmallImageList.Images.Add(ItemImageKey, ItemSmallImage);
                }

                if (ItemLargeImage != null || ItemSmallImage != null)
                {
                    // Example: the first shortcut with images gets "custom0", and the counter
                    // moves to 1 for the next one.
                    _nextImageIndex++;
                }
            }

            switch (ItemType)
            {
                // Database shortcuts keep only the name and leave the type, size and date fields
                // null, which is why AddItem(item) substitutes defaults for them.
                case ListViewItemType.DataView:
                case ListViewItemType.Chart:
                case ListViewItemType.Report:
                case ListViewItemType.ReportGroup:
                    // special shortcuts to BRIVOTRA items
                    ZendeLiaBrowserListViewItem itemSimple = new ZendeLiaBrowserListViewItem(
                        new string[] {
                            FileName, 
                            null, 
                            null, 
                            null, 
                            null },
                        ItemImageKey, 
                        this._foreColor, 
                        this._backColor, 
                        this._font);
                    // For these types LinkData holds the DataView or chart name that
                    // OnMouseDoubleClick looks up.
                    itemSimple.ItemType = ItemType;
                    itemSimple.LinkData = ItemLink;
                    itemSimple.UseItemStyleForSubItems = true;
                    this.Items.Add(itemSimple);
                    break;

                // Size is written as plain digits and the dates as short date strings in the
                // current culture; AddItem(item) parses these exact texts back.
                case ListViewItemType.External:
                    // external files or websites
                    ZendeLiaBrowserListViewItem itemExternal = new ZendeLiaBrowserListViewItem(
                        new string[] {
                            FileName, 
                            FileType, 
                            FileSize.ToString(), 
                            FileCreateDate.ToShortDateString(), 
                            FileModifiedDate.ToShortDateString() },
                        ItemImageKey, 
                        this._foreColor, 
                        this._backColor, 
                        this._font);
                    itemExternal.ItemType = ItemType;
                    itemExternal.LinkData = ItemLink;
                    itemExternal.UseItemStyleForSubItems = true;
                    this.Items.Add(itemExternal);
                    break;
            }
        }

        /// <summary>
        /// Returns true only when the dialog is confirmed with at least one file; cancelling adds
        /// nothing and returns false.
        /// </summary>
        public bool BrowseForFiles()
        {
            bool added = false;
            using (OpenFileDialog fs = new OpenFileDialog())
            {
                fs.CheckFileExists = true;
                fs.CheckPathExists = true;
                fs.Filter = "All Files (*.*)|*.*";
                fs.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
                fs.Multiselect = true;
                fs.ShowHelp = false;
                fs.Title = "Select one or more files to add as shortcuts";
                // The owner window is found by casting the parent to a Panel and that panel's
                // parent to a Form, so the control must sit in a Panel placed directly on a Form.
                if (fs.ShowDialog((Form)((Panel)this.Parent).Parent) == DialogResult.OK)
                {
                    foreach (string filePath in fs.FileNames)
                    {
                        System.IO.FileInfo fi = new System.IO.FileInfo(filePath);
                        // Icons are extracted here for each file, but AddItem stores them only if
                        // no earlier file with the same name has filled that key.
                        Image smallImage = IconExtractor.Extract(filePath, IconSize.Small).ToBitmap();
                        Image largeImage = IconExtractor.Extract(filePath, IconSize.Large).ToBitmap();
                        this.AddItem(ListViewItemType.External,
                            smallImage,
                            largeImage,
                            fi.Name,
                            IconExtractor.GetFileType(filePath),
                            fi.Length,
                            fi.CreationTime,
                            fi.LastWriteTime,
                            fi.FullName);
                    }

                    added = (fs.FileNames.Length > 0);
                }
            }

            return added;
        }

        // returns true if selected files were deleted
        public bool DeleteSelectedFiles()
        {
            bool deleted = false;
            // The selection is copied to a list first because removing items changes the
            // collection being walked.
            List<ZendeLiaBrowserListViewItem> shortcuts = (from item in this.Items.Cast<ZendeLiaBrowserListViewItem>() where item.Selected select item).ToList();
            foreach (ZendeLiaBrowserListViewItem shortcut in shortcuts)
            {
                // The index is read at removal time, after earlier removals have shifted the later
                // items. Only the list entry is removed.
                this.Items.RemoveAt(shortcut.Index);
                deleted = true;
            }

            return deleted;
        }

        /// <summary>
        /// Takes every item out and adds it again through AddItem(item), which rebuilds its texts,
        /// icons and colours from the current state. Items with custom images get a new "customN"
        /// key each time and their images are added again.
        /// </summary>
        public void RefreshList()
        {
            this.SuspendLayout();

            // The items are copied before Clear, which empties the collection being enumerated;
            // the copied items keep their sub-items and can still be read.
            List<ZendeLiaBrowserListViewItem> ToRefresh = new List<ZendeLiaBrowserListViewItem>();
            foreach (ZendeLiaBrowserListViewItem item in this.Items)
            {
                ToRefresh.Add(item);
            }

            this.Items.Clear();
            foreach (ZendeLiaBrowserListViewItem item in ToRefresh)
            {
                AddItem(item);
            }

            this.ResumeLayout();
        }

        #region overrides

        /// <summary>
        /// Acts only when exactly one item is selected. For DataView and Chart it looks up the name
        /// kept in LinkData and starts the matching program with the ID it finds. External links go
        /// to Process.Start.
        /// </summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);

            if (this.SelectedIndices.Count == 1)
            {
                ZendeLiaBrowserListViewItem chosenItem = (ZendeLiaBrowserListViewItem)this.Items[this.SelectedIndices[0]];
                switch (chosenItem.ItemType)
                {
                    case ListViewItemType.DataView:
                        // open the underlying DataView
                        if (!string.IsNullOrEmpty(chosenItem.LinkData))
                        {
                            try
                            {
                                // A connection that does not open skips the lookup without any
                                // message.
                                using (Sql sql = new Sql())
                                {
                                    // DataView.exe is given the view's DataViewID, the one
                                    // argument it reads to open a view, so no name or date
                                    // with spaces is split into extra arguments.
                                    if (sql != null && sql.ConnectionOpen)
                                    {
                                        DataTable dtDataView = sql.ReadDataTable("SELECT * FROM DataView WHERE DVName = @dvName",
                                            new SqlParams("@dvName", chosenItem.LinkData, SqlDbType.VarChar));
                                        if (dtDataView.Rows.Count > 0)
                                        {
                                            string process = "DataView.exe";
                                            // Only the first matching row is used when several
                                            // DataViews share a name.
                                            string args = dtDataView.Rows[0]["DataViewID"].ToString();
                                            System.Diagnostics.Process.Start(process, args);
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                ErrorHandler.Show(string.Format(SharedResources.Properties.Resources.err_Open, "'DataView.exe'"), ex);
                            }
                        }
                        else
                        {
                            ZendeLiaMessageBox.Show(this.FindForm(), 
                                "Shortcut is blank or does not reference a valid DataView.",
                                "Cannot Open DataView", 
                                MessageBoxButtons.OK, 
                                MessageBoxIcon.Warning);
                        }

                        break;

                    // Runs two queries against the same name, a count and then the ID, so a chart
                    // renamed or removed between them can still make the second read fail, which
                    // the catch reports.
                    case ListViewItemType.Chart:
                        // open the underlying chart
                        if (!string.IsNullOrEmpty(chosenItem.LinkData))
                        {
                            try
                            {
                                using (Sql sql = new Sql())
                                {
                                    if (sql != null && sql.ConnectionOpen)
                                    {
                                        int result = sql.ReadInt("SELECT COUNT(*) FROM Charts WHERE ChartName = @chartName",
                                            new SqlParams("@chartName", chosenItem.LinkData, SqlDbType.VarChar));

                                        // Charts.exe is only started when a chart with this exact
                                        // name exists, and is given its ChartID, the argument it
                                        // reads. Otherwise nothing happens and no message is shown.
                                        if (result > 0)
                                        {
                                            string process = "Charts.exe";
                                            string args = sql.ReadInt("SELECT ChartID FROM Charts WHERE ChartName = @chartName",
                                                new SqlParams("@chartName", chosenItem.LinkData, SqlDbType.VarChar)).ToString();
                                            System.Diagnostics.Process.Start(process, args);
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                ErrorHandler.Show(string.Format(SharedResources.Properties.Resources.err_Open, "'Charts.exe'"), ex);
                            }
                        }
                        else
                        {
                            ZendeLiaMessageBox.Show(this.FindForm(), 
                                "Shortcut is blank or does not reference a valid chart.",
                                "Cannot Open Chart", 
                                MessageBoxButtons.OK, 
                                MessageBoxIcon.Warning);
                        }

                        break;

                    // Both report types show only a placeholder message.
                    case ListViewItemType.Report:
                    case ListViewItemType.ReportGroup:
                        MessageBox.Show("NOT YET IMPLEMENTED");
                        break;

                    case ListViewItemType.External:
                        // open the file or website
                        try
                        {
                            // LinkData is passed as is, so a file opens with its associated
                            // program and a URL opens in the browser; a missing target throws and
                            // is shown below.
                            System.Diagnostics.Process.Start(chosenItem.LinkData);
                        }
                        catch (Exception ex)
                        {
                            ZendeLiaMessageBox.Show(this.FindForm(), "Error: Shortcut does not reference a valid file or website.\r\n" + ex.Message, 
                                string.Format("Cannot Open {0}", chosenItem.Text), 
                                MessageBoxButtons.OK, 
                                MessageBoxIcon.Warning);
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Clicking the sorted column flips its direction; clicking another column sorts it
        /// ascending. Example: clicking column 2 twice sorts it ascending and then descending,
        /// while a third click on column 1 sorts that column ascending.
        /// </summary>
        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            base.OnColumnClick(e);

            // check if the selected column is currently being sorted
            if (e.Column == _ablvColumnSorter.SortColumn)
            {
                // Reverse the current sort direction for this column.
                if (_ablvColumnSorter.SortOrder == SortOrder.Ascending)
                {
                    // Any state other than Ascending, including None, turns into Ascending in the
                    // else branch.
                    _ablvColumnSorter.SortOrder = SortOrder.Descending;
                }
                else
                {
                    _ablvColumnSorter.SortOrder = SortOrder.Ascending;
                }
            }
            else
            {
                // Set the column number that is to be sorted; default to ascending.
                _ablvColumnSorter.SortColumn = e.Column;
                _ablvColumnSorter.SortOrder = SortOrder.Ascending;
            }

            // Perform the sort with these new sort options.
            this.Sort();
        }

        /// <summary>
        /// These drag handlers only pass the events to the base class.
        /// </summary>
        protected override void OnDragEnter(DragEventArgs drgevent) 
        {
            base.OnDragEnter(drgevent);
        }

        protected override void OnDragDrop(DragEventArgs drgevent) 
        {
            base.OnDragDrop(drgevent);
        }

        protected override void OnDragLeave(EventArgs e) 
        {
            base.OnDragLeave(e);
        }

        /// <summary>
        /// Each right-click builds a new menu with one entry and shows it at the pointer; the base
        /// handler still runs afterwards.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                ContextMenu cm = new ContextMenu();
                cm.MenuItems.Add(new MenuItem("Browse for File...", mnu_BrowseForFile));

                cm.Show(this, e.Location);
            }

            base.OnMouseUp(e);
        }
        #endregion

        /// <summary>
        /// Refresh here only repaints the control; it does not call RefreshList.
        /// </summary>
        private void mnu_BrowseForFile(object sender, EventArgs e)
        {
            this.BrowseForFiles();
            this.Refresh();
        }
    }

    #region ZendeLiaBrowserListViewColumnSorter

    /// <summary>
    /// This class is an implementation of the 'IComparer' interface.
    /// </summary>
    public class ZendeLiaBrowserListViewColumnSorter : System.Collections.IComparer
    {
        /// <summary>
        /// Column 0 is sorted by image and then by name; any other column is sorted by its sub-item
        /// text.
        /// </summary>
        private int _sortColumn;
        private System.Windows.Forms.SortOrder _sortOrder;
        /// <summary>
        /// Both comparers are held as NumberCaseInsensitiveComparer so that its hiding Compare
        /// method is the one called.
        /// </summary>
        private NumberCaseInsensitiveComparer ObjectCompare;
        private ImageTextComparer FirstObjectCompare;

        #region public properties
        public int SortColumn
        {
            get { return this._sortColumn; }
            set { this._sortColumn = value; }
        }

        public System.Windows.Forms.SortOrder SortOrder
        {
            get { return this._sortOrder; }
            set { this._sortOrder = value; }
        }
        #endregion

        /// <summary>
        /// Class constructor. Initializes various elements
        /// </summary>
        public ZendeLiaBrowserListViewColumnSorter()
        {
            // Initialize the column to '0'
            this._sortColumn = 0;

            // Initialize the sort order to 'ascending'
            this._sortOrder = System.Windows.Forms.SortOrder.Ascending;

            // Initialize the CaseInsensitiveComparer object
            this.ObjectCompare = new NumberCaseInsensitiveComparer();
            this.FirstObjectCompare = new ImageTextComparer();
        }

        /// <summary>
        /// This method is inherited from the IComparer interface. It compares the two objects passed using a case insensitive comparison.
        /// </summary>
        /// <param name="object1">Object to be compared</param>
        /// <param name="object2">Object to be compared</param>
        /// <returns>The result of the comparison. "0" if equal, negative if 'object1' is less than 'object2' and positive if 'object1' is greater than 'object2'</returns>
        public int Compare(object object1, object object2)
        {
            // Both arguments must be ListViewItem; other objects throw InvalidCastException at the
            // casts.
            int compareResult;

            System.Windows.Forms.ListViewItem lvi1 = (System.Windows.Forms.ListViewItem)object1;
            System.Windows.Forms.ListViewItem lvi2 = (System.Windows.Forms.ListViewItem)object2;
            
            // Calculate correct return value based on object comparison
            if (this._sortColumn == 0)
            {
                // The whole items are passed, not the texts, because ImageTextComparer needs their
                // image indexes.
                compareResult = this.FirstObjectCompare.Compare(object1, object2);
            }
            else
            {
                // Dates are compared as their short date text and sizes as numbers, so in an en-US
                // culture "12/1/2023" sorts before "2/1/2023".
                compareResult = this.ObjectCompare.Compare(lvi1.SubItems[this._sortColumn].Text, lvi2.SubItems[this._sortColumn].Text);
            }

            // Determine the sort order.
            if (this._sortOrder == System.Windows.Forms.SortOrder.Ascending)
            {
                // Ascending sort is selected, return the result of compare operation.
                return compareResult;
            }
            else if (this._sortOrder == System.Windows.Forms.SortOrder.Descending)
            {
                // Descending sort is selected, return negative result of compare operation.
                return (-compareResult);
            }

            // SortOrder.None makes every pair equal, which leaves the relative order up to the
            // sort routine.
            return 0;
        }
    }

    /// <summary>
    /// Groups items by ImageIndex, lowest first, and orders names only inside one group, so items
    /// sharing an icon appear together.
    /// </summary>
    public class ImageTextComparer : System.Collections.IComparer
    {
        private NumberCaseInsensitiveComparer ObjectCompare;

        public ImageTextComparer()
        {
            // Initialize the CaseInsensitiveComparer object
            this.ObjectCompare = new NumberCaseInsensitiveComparer();
        }

        public int Compare(object object1, object object2)
        {
            int iImage1, iImage2;

            System.Windows.Forms.ListViewItem lvi = (System.Windows.Forms.ListViewItem)object1;
            iImage1 = lvi.ImageIndex;
            System.Windows.Forms.ListViewItem lvi2 = (System.Windows.Forms.ListViewItem)object2;
            iImage2 = lvi2.ImageIndex;

            // Example: indexes 0 and 3 give -1 at once without looking at text, and equal indexes
            // fall through to the name comparison.
            if (iImage1 < iImage2)
                return -1;
            else if (iImage1 == iImage2)
                return this.ObjectCompare.Compare(lvi.Text, lvi2.Text);
            else
                return 1;
        }
    }

    /// <summary>
    /// Compares two strings of digits by numeric value and everything else case-insensitively as
    /// CaseInsensitiveComparer does.
    /// </summary>
    public class NumberCaseInsensitiveComparer : System.Collections.CaseInsensitiveComparer
    {
        public NumberCaseInsensitiveComparer()
        {
        }

        /// <summary>
        /// This method hides the base Compare instead of overriding it, so it runs only when called
        /// through a NumberCaseInsensitiveComparer reference. Example: "9" and "10" are compared as
        /// 9 &lt; 10, while as text "10" would come first.
        /// </summary>
        public new int Compare(object object1, object object2)
        {
            // if they are both whole numbers, compare them as integers
            if (object1 is string && this.IsWholeNumber((string)object1) &&
                object2 is string && this.IsWholeNumber((string)object2))
            {
                // Both strings passed IsWholeNumber, so each fits in a long.
                return base.Compare(Convert.ToInt64(object1), Convert.ToInt64(object2));
            }
            else
            {
                // just compare them as strings
                return base.Compare(object1, object2);
            }
        }

        /// <summary>
        /// Accepts 1 to 18 ASCII digits and nothing else, so signs, spaces, separators and decimals
        /// fall back to text comparison. 18 digits is the longest run that always fits in a long.
        /// </summary>
        bool IsWholeNumber(string strNumber)
        {
            // The pattern matches any character outside 0 to 9, so a single match rejects the
            // string.
            System.Text.RegularExpressions.Regex objNotWholePattern = new System.Text.RegularExpressions.Regex("[^0-9]");
            return strNumber.Length > 0 && strNumber.Length <= 18 && !objNotWholePattern.IsMatch(strNumber);
        }
    }
    #endregion

    #region Custom ZendeLiaBrowserListViewItem

    /// <summary>
    /// Adds a shortcut type and a link to a list item, and the serialization members carry only
    /// those two values.
    /// </summary>
    [Serializable()]
    public class ZendeLiaBrowserListViewItem : System.Windows.Forms.ListViewItem, System.Runtime.Serialization.ISerializable
    {
        private ListViewItemType _itemType;
        private string _linkData;

        public ListViewItemType ItemType
        {
            get { return _itemType; }
            set { _itemType = value; }
        }

        public string LinkData
        {
            get { return _linkData; }
            set { _linkData = value; }
        }

        /// <summary>
        /// The first string becomes the item text and each later one a sub-item. Example: five
        /// strings give Text plus four sub-items, so SubItems[0] to SubItems[4] hold all five.
        /// </summary>
        public ZendeLiaBrowserListViewItem(string[] ItemSubItems,           // subitems
                                  string ItemImageKey,                     // image key
                                  Color ItemForeColor,
                                  Color ItemBackColor,
                                  Font ItemFont)
        {
            // These are set before the loop because the loop passes the item's own ForeColor,
            // BackColor and Font to each sub-item.
            this.ImageKey = ItemImageKey;
            this.ForeColor = ItemForeColor;
            this.BackColor = ItemBackColor;
            this.Font = ItemFont;

            this.Text = ItemSubItems[0];
            for (int i = 1; i < ItemSubItems.Length; i++)
            {
                // NOTE: Sub-items need ForeColor, BackColor and Font setter assignments
                this.SubItems.Add(new System.Windows.Forms.ListViewItem.ListViewSubItem(this, ItemSubItems[i], ForeColor, BackColor, Font));
            }
        }

        /// <summary>
        /// Restores only ItemType and LinkData and runs the base parameterless constructor, so
        /// text, sub-items, image key and colours start empty after deserialization.
        /// </summary>
        protected ZendeLiaBrowserListViewItem(System.Runtime.Serialization.SerializationInfo Info,
            System.Runtime.Serialization.StreamingContext Context)
        {
            _itemType = (ListViewItemType)Info.GetValue("ItemType", typeof(ListViewItemType));
            _linkData = Info.GetString("LinkData");
        }

        public virtual void GetObjectData(System.Runtime.Serialization.SerializationInfo Info,
            System.Runtime.Serialization.StreamingContext Context)
        {
            // The type is recorded so that deserialization builds a ZendeLiaBrowserListViewItem
            // through the protected constructor above.
            Info.SetType(typeof(ZendeLiaBrowserListViewItem));
            Info.AddValue("ItemType", _itemType, typeof(ListViewItemType));
            Info.AddValue("LinkData", _linkData);
        }
    }
    #endregion
}
