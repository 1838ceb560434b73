/*
 * Holds a set of tag items as one comma-joined string, trimming items and dropping empty ones, and
 * compares, hashes and searches them without regard to case. It also ties a tag list to a C1 True
 * DBGrid column. SetGridColumn stores the allowed tags in the DataColumn's ExtendedProperties
 * under "TypedTag", with an optional "TagName" option key, and static grid handlers read them
 * back. A cell button click opens a checkbox context menu built by Show, which blocks until the
 * menu closes; cms_Closing writes the checked items into tagChecked, which the caller copies to
 * the cell. ShowGridFilter reuses the menu to build a column filter, and the menu's Edit item
 * saves changes with Sql.SetOption and reloads the column's value items.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using ZendeLia.SharedResources.Properties;

namespace ZendeLia
{
    public class TypedTag : IEquatable<TypedTag>, IComparable<TypedTag>, IComparable, ICloneable, IEnumerable
    {
        /// <summary>
        /// Items joined by _Delimiter with no spaces, or null when built from a null or empty
        /// string; ToArray and enumeration split it back.
        /// </summary>
        private readonly string _Value;                                                 // string value member
        private readonly char _Delimiter = ',';                                        // string delimiter
        public string Value
        { get { return _Value; } }                                  // string value property

        /// <summary>
        /// Shared in-and-out state for Show: callers set it to the items to pre-check, and
        /// cms_Closing replaces it with the items checked when the menu closes. The copy
        /// constructor does not copy it.
        /// </summary>
        public TypedTag tagChecked = null;


        public TypedTag(TypedTag typedTag)
        { _Value = typedTag.Value; }                                          // constructor - copy

        /// <summary>
        /// Strings and string arrays go through the matching normalizing constructors. Any other
        /// object is stored as its ToString text without trimming or splitting, so Value must not
        /// be null.
        /// </summary>
        public TypedTag(object Value)
        {
            if (Value is TypedTag)
            {
                _Value = ((TypedTag)Value).Value;
            }
            else if (Value is string[])
            {
                _Value = new TypedTag((string[])Value).Value;
            }
            else if (Value is string)
            { 
                _Value = new TypedTag((string)Value).Value;
            }
            else
            {
                _Value = Value.ToString();
            }
        }	                                     // constructor - object

        public TypedTag(string String)
        {
            // Example: " a, ,b " splits to " a", " ", "b ", trims, drops the empty item and stores
            // "a,b".
            if (!string.IsNullOrEmpty(String))
            {
                // split, trim, remove blank
                _Value = string.Join(_Delimiter.ToString(), String.Split(_Delimiter).Select(item => item.Trim()).Where(item => (!string.IsNullOrEmpty(item))).ToArray());
                                 // join back into joined string
            }
            else
            {
                // Null rather than "" marks the tag built from null or empty text; ToString and
                // ToArray map it to "" and an empty array.
                _Value = null;
            }
        }                           // constructor - joined string

        public TypedTag(string[] StringArray)
        {
            // Unlike the string constructor, an array with no usable items stores "" rather than
            // null; IsBlank treats both as blank. An item that itself contains a comma is not
            // split here, so it reads back as separate items after ToArray.
            _Value = string.Join(_Delimiter.ToString(), StringArray.Select(item => item.Trim()).Where(item => (!string.IsNullOrEmpty(item))).ToArray());  // trim, remove blank, join back into joined string
        }                        // constructor - string array

        /// <summary>
        /// Same normalization as the array constructor; the list and its items must not be null.
        /// </summary>
        public TypedTag(List<string> List)
        {
            _Value = string.Join(_Delimiter.ToString(), List.Select(item => item.Trim()).Where(item => (!string.IsNullOrEmpty(item))).ToArray());          // trim, remove blank, join back into joined string
        }                             // constructor - string list

        public object Clone()
        { return new TypedTag(this); }                              // method - clone

        public static explicit operator TypedTag(string String)
        { return new TypedTag(String); }

        public static explicit operator TypedTag(string[] StringArray)
        { return new TypedTag(StringArray); }

        public override string ToString()
        {
            if (_Value == null)
            {
                return "";
            }
            else
            {
                // The display form puts a space after each comma, e.g. "a,b" becomes "a, b". The
                // string constructor trims these spaces off again, so the text round-trips.
                return string.Join(", ", _Value.Split(_Delimiter));
            }
        }                                                  // method - override - to string

        public string[] ToArray()
        {
            if (_Value == null)
            {
                return new string[0];
            }
            else
            {
                // Items come back in stored order; the normalizing constructors leave no empty
                // items.
                return _Value.Split(_Delimiter);
            }
        }

        public static TypedTag Blank
        { get { return new TypedTag((string)null); } }                          // property - blank TypedTag

        public static bool IsBlank(TypedTag Data)
        { return Data.IsBlank(); }                                  // method - is blank TypedTag

        /// <summary>
        /// Both null and "" count as blank.
        /// </summary>
        public bool IsBlank()
        { return string.IsNullOrEmpty(this._Value); }                                  // method - is blank TypedTag

        public static bool operator ==(TypedTag Data1, TypedTag Data2) // comparer - equal
        {
            // Compares the joined strings ignoring case, so "A,b" equals "a,B", but order matters:
            // "a,b" differs from "b,a".
            return (((object)Data1 == null) && ((object)Data2 == null)) || (((object)Data1 != null) && ((object)Data2 != null) && (string.Equals(Data1.Value, Data2.Value, StringComparison.OrdinalIgnoreCase)));
        }

        public static bool operator !=(TypedTag Data1, TypedTag Data2) // comparer - not equal
        {
            return !(Data1 == Data2);
        }

        public static bool operator >(TypedTag Data1, TypedTag Data2) // comparer - greater
        {
            if (((object)Data1 == null) || ((object)Data2 == null))
            {
                return false;
            }
            // Defined through < with the operands swapped, so a null on either side gives false.
            return Data2 < Data1;
        }

        public static bool operator <(TypedTag Data1, TypedTag Data2) // comparer - less
        {
            if (((object)Data1 == null) || ((object)Data2 == null))
            {
                return false;
            }
            // Orders by a case-insensitive comparison of the whole joined string, not item by
            // item.
            return (string.Compare(Data1.Value, Data2.Value, true) == -1); 	
        }

        public static bool operator >=(TypedTag Data1, TypedTag Data2) // comparer - greater or equal
        {
            return (Data1 == Data2 || Data1 > Data2);
        }

        public static bool operator <=(TypedTag Data1, TypedTag Data2) // comparer - less or equal
        {
            return (Data1 == Data2 || Data1 < Data2);
        }

        public override bool Equals(object Object)
        {
            return this.Equals(Object as TypedTag);
        }                          // method - equals - override - object

        public bool Equals(TypedTag Data)
        {
            return (this == Data);
        }                         // method - equals - override - TypedTag

        /// <summary>
        /// Case-insensitive membership test over the split items; false for a blank tag.
        /// </summary>
        public bool Contains(string value) // contains an item
        {
            return ToArray().Contains(value, StringComparer.OrdinalIgnoreCase);
        }

        public bool ContainsAll(TypedTag tag) // contains all items
        {
            return ContainsAll(tag.ToArray());
        }

        /// <summary>
        /// Each requested item must appear, ignoring case; an empty array returns true.
        /// </summary>
        public bool ContainsAll(string[] values) // contains all items
        {
            string[] sa = this.ToArray();
            return values.All(item => sa.Contains(item, StringComparer.OrdinalIgnoreCase));
        }

        public TypedTag Intersect(TypedTag tag) // intersect
        {
            return this.Intersect(tag.ToArray());
        }

        /// <summary>
        /// Keeps the order and casing of values, not of this tag; e.g. this "a,B" with values
        /// ["b","c"] gives "b". The result goes through the array constructor, so no matches give
        /// "" (blank).
        /// </summary>
        public TypedTag Intersect(string[] values) // intersect
        {
            string[] sa = this.ToArray();
            return new TypedTag(values.Where(item => sa.Contains(item, StringComparer.OrdinalIgnoreCase)).ToArray());
        }

        public override int GetHashCode()
        {
            // Uses the same case-insensitive comparer as ==, so equal tags hash alike.
            return this._Value == null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(this._Value);
        }

        public static int Compare(TypedTag Data1, TypedTag Data2)        // static compare method
        {
            return Data1.CompareTo(Data2);
        }

        public int CompareTo(object Object) // compare method
        {
            return CompareTo(Object as TypedTag);
        }

        /// <summary>
        /// A null argument makes every operator false and yields 0.
        /// </summary>
        public int CompareTo(TypedTag Data) // compare method
        {
            if (this == Data) { return 0; }
            if (this < Data) { return -1; }
            if (this > Data) { return 1; }
            return 0;
        }

        public class Comparer : IComparer // used for sorting TypedTags
        {
            /// <summary>
            /// Strings are parsed into tags first, so raw joined text and TypedTag values sort
            /// alike; any other pair returns 0.
            /// </summary>
            int IComparer.Compare(object x, object y)
            {
                // convert to TypedTags
                if (x != null && x is string) { x = new TypedTag((string)x); }
                if (y != null && y is string) { y = new TypedTag((string)y); }

                if (x != null && x is TypedTag && y != null && y is TypedTag)
                {
                    return TypedTag.Compare((TypedTag)x, (TypedTag)y);
                }
                else
                {
                    return 0; // don't sort
                }
            }
        }

        public IEnumerator GetEnumerator()
        {
            // Enumerates the split items; the foreach loops in the grid methods and Show rely on
            // this.
            return ToArray().GetEnumerator();
        }

        /// <summary>
        /// Makes ColumnName a tag column. The allowed list is this tag when TagName is empty,
        /// otherwise the option text from Sql.GetOptionString(TagName). It is stored on the
        /// DataColumn for the static handlers and copied into the column's value items. The empty
        /// catch ends setup silently on any failure, e.g. ExtendedProperties.Add throwing for a key
        /// already present.
        /// </summary>
        public void SetGridColumn(ZendeLiaGrid grid, string ColumnName, string TagName)
        {
            // check
            if (C1TrueDBGridEx.DataColumnFromDataField(grid.Columns, ColumnName) == null) { return; } // exit if grid does not containtain data column

            // initialize
            try
            {
                System.Data.DataColumn dc = ((System.Data.DataTable)grid.ZendeLia_BindingSource.DataSource).Columns[ColumnName];

                if (!string.IsNullOrEmpty(TagName))
                { dc.ExtendedProperties.Add("TagName", TagName); }                      // set TagName

                // A copy, so the stored tag's tagChecked state is kept apart from this instance.
                TypedTag typedTag = string.IsNullOrEmpty(TagName) ? new TypedTag(this) : new TypedTag(Sql.GetOptionString(TagName));
                dc.ExtendedProperties.Add("TypedTag", typedTag);                    // set initial TypedTag if supplied

                // Button shows the cell button that raises ZendeLia_OnButtonClick; UnsetGridColumn
                // reverses these three settings.
                grid.Splits[0].DisplayColumns[ColumnName].Locked = false;               // unlock column
                grid.Splits[0].DisplayColumns[ColumnName].Button = true;                // option - show button
                grid.Splits[0].DisplayColumns[ColumnName].OwnerDraw = true;             // manually draw cells


                // The handlers are static, so removing before adding leaves one subscription per
                // grid however many columns (or TypedTag instances) are set up; they stay attached
                // and skip columns without "TypedTag".
                grid.ZendeLia_OnButtonClick -= grid_ZendeLia_OnButtonClick;                // avoid duplicate event
                grid.ZendeLia_OnButtonClick += grid_ZendeLia_OnButtonClick;                 // add event
                grid.AfterColEdit -= grid_AfterColEdit;                                 // avoid duplicate event
                grid.AfterColEdit += grid_AfterColEdit;                                 // trim invalid after edit

                // populate value items
                C1.Win.C1TrueDBGrid.ValueItems valueItems = grid.Columns[ColumnName].ValueItems;
                // Each item becomes a value item with a null value and the tag as display text;
                // ShowGridFilter reads these display texts back as the available tags.
                foreach (string s in typedTag)
                {
                    valueItems.Values.Add(new C1.Win.C1TrueDBGrid.ValueItem(null, s));
                }
            }
            catch { }
        }

        /// <summary>
        /// Undoes SetGridColumn except for "TagName" and the event handlers; the handlers then skip
        /// this column because "TypedTag" is gone.
        /// </summary>
        public void UnsetGridColumn(ZendeLiaGrid grid, string ColumnName)
        {
            // check
            if (C1TrueDBGridEx.DataColumnFromDataField(grid.Columns, ColumnName) == null) { return; } // exit if grid does not containtain data column

            // revert
            try
            {
                ((System.Data.DataTable)grid.ZendeLia_BindingSource.DataSource).Columns[ColumnName].ExtendedProperties.Remove("TypedTag");

                grid.Splits[0].DisplayColumns[ColumnName].Locked = true;               // lock column
                grid.Splits[0].DisplayColumns[ColumnName].Button = false;               // option - hide button
                grid.Splits[0].DisplayColumns[ColumnName].OwnerDraw = false;            // stop manually drawing cells

                // clear value items
                grid.Columns[ColumnName].ValueItems.Values.Clear();
            }
            catch { }
        }

        /// <summary>
        /// Opens the checkbox menu over the column's available tags and turns the selection into
        /// filter text. With no current filter every tag starts checked.
        /// </summary>
        public static void ShowGridFilter(ZendeLiaGrid grid, string ColumnName)
        {
            C1.Win.C1TrueDBGrid.C1DisplayColumn dc = C1TrueDBGridEx.DisplayColumnFromDataColumnDataField(grid.Splits[0].DisplayColumns, ColumnName);

            // get availables
            List<string> tl = new List<string>();
            foreach (C1.Win.C1TrueDBGrid.ValueItem vi in dc.DataColumn.ValueItems.Values)
            {
                tl.Add(vi.DisplayValue.ToString());
            }
            // Built from the value items' display texts, so it matches the list loaded by
            // SetGridColumn or RefreshGridColumnValues.
            TypedTag typedTag = new TypedTag(tl);
            // get checks
            if (string.IsNullOrEmpty(dc.DataColumn.FilterText))
            {
                typedTag.tagChecked = new TypedTag(typedTag);
            }
            else
            {
                // An existing filter such as "a, b" is parsed back into items to pre-check.
                typedTag.tagChecked = new TypedTag(dc.DataColumn.FilterText);
            }

            // set location
            System.Drawing.Rectangle r = C1TrueDBGridEx.CellRect(grid, 0, grid.Splits[0].DisplayColumns.IndexOf(dc), true); // cell
            // Show waits, pumping messages, until the menu closes, so tagChecked holds the choice
            // by the next line. No grid is passed, so the menu has no Edit item.
            typedTag.Show(r.TopLeft(), null);

            // set filter text
            string filterText;
            // Nothing checked filters for "(Blank)". Everything checked clears the filter:
            // cms_Closing joins checked items in menu order, which is this tag's order, so the
            // result equals the full list. Any other selection becomes the filter in "a, b" form,
            // and FilterText is written only when it changes.
            if (typedTag.tagChecked.IsBlank())
            {
                filterText = "(Blank)";
            }
            else if (typedTag == typedTag.tagChecked)
            {
                filterText = System.String.Empty;
            }
            else
            {
                filterText = typedTag.tagChecked.ToString();
            }
            if (!filterText.Equals(dc.DataColumn.FilterText))
            {
                dc.DataColumn.FilterText = filterText;
            }
        }

        /// <summary>
        /// Reloads the value items after the stored list changes, from the option named by the
        /// column's "TagName" when set, otherwise from this tag. Clearing first stops the old items
        /// staying alongside the new ones.
        /// </summary>
        private void RefreshGridColumnValues(ZendeLiaGrid grid, string ColumnName)
        {
            // check
            if (C1TrueDBGridEx.DataColumnFromDataField(grid.Columns, ColumnName) == null) { return; } // exit if grid does not containtain data column

            // refresh
            try
            {
                string t = (string)((System.Data.DataTable)grid.ZendeLia_BindingSource.DataSource).Columns[ColumnName].ExtendedProperties["TagName"];

                TypedTag typedTag = string.IsNullOrEmpty(t) ? new TypedTag(this) : new TypedTag(Sql.GetOptionString(t));

                // reset value items  
                C1.Win.C1TrueDBGrid.ValueItems valueItems = grid.Columns[ColumnName].ValueItems;
                valueItems.Values.Clear();
                foreach (string s in typedTag)
                {
                    valueItems.Values.Add(new C1.Win.C1TrueDBGrid.ValueItem(null, s));
                }
            }
            catch { }
        }

        /// <summary>
        /// Builds a checkbox context menu of this tag's items, pre-checking those in tagChecked,
        /// and waits until it closes. An empty point opens it at the cursor. When o is a grid, an
        /// Edit item is added whose Tag carries the grid for btnEdit_Click.
        /// </summary>
        private void Show(Point coordinates, object o)
        {
            if (coordinates.IsEmpty)
            {
                coordinates = Cursor.Position;
            }

            string[] checks = this.tagChecked != null ? this.tagChecked.ToArray() : new string[] { }; // checks

            // create menu
            ContextMenuStrip cms = new ContextMenuStrip();
            // cms_Closing keeps the menu open on item clicks and records the checked items on any
            // other close.
            cms.Closing += cms_Closing;

            // OK button   
            ToolStripButton cancel = new ToolStripButton(Resources.btn_Ok, ZendeLiaImaging.GetOffice2013Image16("CheckBox")); // onButtonClick
            cancel.Alignment = ToolStripItemAlignment.Right;
            cancel.Click += btnOk_Click;
            // The button's Tag carries the menu so btnOk_Click can close it.
            cancel.Tag = cms;

            ToolStrip ts = new ToolStrip(cancel);                                           // create button toolstrip
            ts.GripStyle = ToolStripGripStyle.Hidden;
            ts.MinimumSize = new Size(50, 0);
            cms.Items.Add(new ToolStripControlHost(ts));                                    // add toolstrip to menustrip
            // Layout must run before the next two lines read Bounds and ContentRectangle to
            // compute the right margin.
            cms.PerformLayout();                                                            // update menustrip   
            cms.Items[0].Dock = DockStyle.Fill;                                             // anchor button to left
            cms.Items[0].Margin = new Padding(0, 1, cms.Items[0].Bounds.X + cms.Items[0].ContentRectangle.X, 0); // anchor button to right

            foreach (string s in this)
            {
                // create tag item
                ToolStripMenuItem tsmi = new ToolStripMenuItem();
                tsmi.Text = s;                                          // set text
                tsmi.CheckOnClick = true;                               // set check on click
                // Case-insensitive, matching how tags compare elsewhere; menu items keep this
                // tag's casing.
                tsmi.Checked = checks.Contains(s, StringComparer.OrdinalIgnoreCase);
                cms.Items.Add(tsmi);                                    // add to menu
            }

            // enable editing for grid since database could change while editing
            if (o is ZendeLiaGrid)
            {
                if (!this.IsBlank())
                { cms.Items.Add(new ToolStripSeparator()); }
                cms.Items.Add(String.Format(Resources.mnu_Edit, Resources.grd_Default_Tags), null, btnEdit_Click).Tag = o; // show edit
            }

            // display
            cms.Show(coordinates);                                      // display menustrip at control
            cms.BringToFront();
            cms.Focus();
            // This loop makes Show act modally: callers continue only once the menu is hidden and
            // cms_Closing has set tagChecked. Other UI events are processed inside the loop
            // meanwhile.
            while (cms.Visible)
            {
                Application.DoEvents();                                 // keep showing all messages as we wait to get button input
            }
        }

        /// <summary>
        /// Message box callback: adds a 200-pixel text box, preloaded from e.Tag when that is a
        /// string, then swaps e.Tag for the TextBox so btnEdit_Click can read the edited text after
        /// the box closes.
        /// </summary>
        private void ZendeLiaMessageBox_EditTags(object sender, ZendeLiaMessageBoxEventArgs e) // show extra toolstrip controlls for message box
        {
            TextBox tb = new TextBox();
            tb.Width = 200;
            tb.MinimumSize = tb.Size;
            tb.MaximumSize = tb.Size;
            if (e.Tag is string)
            { tb.Text = (string)e.Tag; }
            ToolStripControlHost tsch = new ToolStripControlHost(tb);
            e.ts_main.Items.Add(tsch);
            e.Tag = tb;
        }

        private void btnEdit_Click(object sender, EventArgs e)          // edit tags
        {
            // The sender is the Edit item added by Show, whose Tag is the grid.
            ZendeLiaGrid grid = (ZendeLiaGrid)((ToolStripItem)sender).Tag;
            DataColumn dc = ((System.Data.DataTable)grid.ZendeLia_BindingSource.DataSource).Columns[C1TrueDBGridEx.DSCol(grid)];
            TypedTag t = (TypedTag)dc.ExtendedProperties["TypedTag"];
            ZendeLiaMessageBoxEventArgs args = new ZendeLiaMessageBoxEventArgs();
            // Prefilled in "a, b" form; the string constructor below trims and splits it back.
            args.Tag = t.ToString();
            // Saves only when the user picks Yes and the callback has replaced args.Tag with the
            // TextBox.
            if (ZendeLiaMessageBox.Show(String.Format(Resources.msg_Edit, Resources.grd_Default_Tags)
                , null, MessageBoxButtons.YesNo, ZendeLiaMessageBox_EditTags, args) == DialogResult.Yes && args.Tag is TextBox)
            {
                t = new TypedTag(((TextBox)args.Tag).Text);                             // set tag
                dc.ExtendedProperties["TypedTag"] = t;                                  // set grid 
                // Persists under the column's "TagName" key; the refresh then reloads value items
                // from that option.
                Sql.SetOption((string)dc.ExtendedProperties["TagName"], t.Value);
                this.RefreshGridColumnValues(grid, dc.ColumnName);                      // refresh grid column;

            }
        }

        /// <summary>
        /// Close reason CloseCalled lets cms_Closing proceed instead of cancelling.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)            // close context menu
        {
            ((ContextMenuStrip)((ToolStripButton)sender).Tag).Close(ToolStripDropDownCloseReason.CloseCalled);
        }

        private void cms_Closing(object sender, ToolStripDropDownClosingEventArgs e) // get check after completly closed
        {
            // Clicking a tag item toggles its check through CheckOnClick and would close the menu;
            // cancelling keeps it open so several items can be chosen.
            if (e.CloseReason == ToolStripDropDownCloseReason.ItemClicked)
            {
                e.Cancel = true;
                return;
            }
            ContextMenuStrip cms = (ContextMenuStrip)sender;
            string text = null;
            // Checked items are joined in menu order with the bare delimiter; with none checked,
            // text stays null and tagChecked becomes blank.
            foreach (ToolStripMenuItem tsmi in cms.Items.OfType<ToolStripMenuItem>().Where(item => item.Checked))
            {
                if (!String.IsNullOrEmpty(text))
                { text += this._Delimiter; }
                text += tsmi.Text;
            }
            this.tagChecked = new TypedTag(text);
        }

        /// <summary>
        /// In tag columns, while no filter is active, trims the edited cell to items also in the
        /// allowed list. Example: allowed "a,b" and cell "a, x" intersect to "a", which differs
        /// from "a, x", so the cell is rewritten.
        /// </summary>
        private static void grid_AfterColEdit(object sender, C1.Win.C1TrueDBGrid.ColEventArgs e)
        {
            ZendeLiaGrid grid = (ZendeLiaGrid)sender;
            System.Data.DataColumn dc = ((System.Data.DataTable)grid.ZendeLia_BindingSource.DataSource).Columns[e.Column.DataColumn.DataField];
            if (!grid.FilterActive && dc.ExtendedProperties.ContainsKey("TypedTag"))
            {
                // Intersect keeps the cell's order and casing and drops items missing from the
                // allowed list.
                TypedTag t = new TypedTag(e.Column.DataColumn.Value).Intersect((TypedTag)dc.ExtendedProperties["TypedTag"]);
                // The cell value may be a TypedTag or a string; the value is rewritten only when
                // trimming changed it.
                if (!t.ToString().Equals(Convert.ToString(e.Column.DataColumn.Value)))
                {
                    e.Column.DataColumn.Value = t;
                }
            }
        }

        private static void grid_ZendeLia_OnButtonClick(object sender, ZendeLia_ColEventArgs e)
        {
            // The handler is static, so the tag list and checked state come from the clicked
            // column's DataColumn, not from the instance that subscribed.
            ZendeLiaGrid grid = (ZendeLiaGrid)sender;
            System.Data.DataColumn dc = ((System.Data.DataTable)grid.ZendeLia_BindingSource.DataSource).Columns[e.Column.DataColumn.DataField];
            if (dc.ExtendedProperties.ContainsKey("TypedTag"))
            {
                TypedTag t = (TypedTag)dc.ExtendedProperties["TypedTag"];
                // Pre-checks the items already in the cell; passing the grid adds the Edit item to
                // the menu.
                t.tagChecked = new TypedTag(e.Column.DataColumn.Value);
                t.Show(new Point(), grid);
                // Runs after the menu closes because Show waits; the cell gets the checked items
                // in "a, b" form, or "" when none are checked.
                e.Column.DataColumn.Value = t.tagChecked.ToString();
            }
        }
    }
}
