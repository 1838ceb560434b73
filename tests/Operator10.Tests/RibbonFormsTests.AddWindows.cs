using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1TrueDBGrid;
using Xunit;
using ZendeLia;

namespace Operator10.Tests
{
    /// <summary>
    /// Lists whose add window (MultiEdit) keeps its key cells only from the grid's column settings (grd_&lt;grid ID&gt;):
    /// each key is typed or picked through its cell's button, OK stays disabled while a key is empty, and the rows are
    /// stored and listed on reopen.
    /// </summary>
    public partial class RibbonFormsTests
    {
        /// <summary>Presses a cell's button in the add window, as a click on the button at the cell's right edge does (the grid's ButtonClick).</summary>
        static void PressCell(Form edit, string column)
        {
            var grid = (C1TrueDBGrid)Ui.Field(edit, "grid");
            var cell = Cell(edit, column);
            Assert.True(cell != null && cell.Button, "no button for " + column);
            grid.Row = 0;
            grid.Col = grid.Splits[0].DisplayColumns.IndexOf(cell);
            Ui.Call(grid, "OnButtonClick", new ColEventArgs(grid.Col, cell));
        }

        /// <summary>
        /// Clicks a field of the add window where its grid draws it (the field's row: its value, or the button at its right), through
        /// the grid's mouse handlers; fails when the grid does not draw the field's row inside itself, or its panel is not scrolled to it.
        /// </summary>
        static void ClickField(Form edit, string column, bool button = false)
        {
            var grid = (C1TrueDBGrid)Ui.Field(edit, "grid");
            var cell = Cell(edit, column);
            Assert.True(cell != null, "no cell for " + column);
            var r = grid.Splits[0].GetCellBounds(0, grid.Splits[0].DisplayColumns.IndexOf(cell));
            Assert.True(r.Height >= grid.Font.Height && grid.ClientRectangle.Contains(r), column + " is not drawn: " + r + " in " + grid.ClientRectangle);
            Assert.True(grid.Parent.ClientRectangle.Contains(new System.Drawing.Rectangle(grid.Left + r.X, grid.Top + r.Y, r.Width, r.Height)), column + " is not shown: " + r + " of the grid at " + grid.Location);
            var at = new MouseEventArgs(MouseButtons.Left, 1, button ? r.Right - 8 : r.X + r.Width / 2, r.Y + r.Height / 2, 0);
            Ui.Call(grid, "OnMouseDown", at);
            Ui.Call(grid, "OnMouseUp", at);
        }

        /// <summary>Types on the keyboard into the window's focused control: each character as its WM_CHAR message, '\r' as the Enter key.</summary>
        static void TypeKeys(Form edit, string keys)
        {
            Func<Control, Control> focused = null;
            focused = c => c.Focused ? c : c.Controls.Cast<Control>().Select(focused).FirstOrDefault(x => x != null);
            foreach (char key in keys)
            {
                var control = focused(edit);
                Assert.True(control != null, "nothing has the focus");
                Ui.Call(control, "WndProc", key == '\r' ? Message.Create(control.Handle, 0x100, (IntPtr)Keys.Enter, IntPtr.Zero) : Message.Create(control.Handle, 0x102, (IntPtr)key, IntPtr.Zero));
            }
        }

        /// <summary>A picker a cell's button opened: a pick list of the data class.</summary>
        static bool Picker<T>(Form f) where T : dataBaseClass => f is frmPickList p && p.c1TrueDBGrid1.DataClass is T;

        /// <summary>Selects the picker's row that matches, once its list is filled, and presses OK.</summary>
        internal static void Choose(Form picker, Func<DataRowView, bool> which)
        {
            var grid = ((frmPickList)picker).c1TrueDBGrid1;
            for (int i = 0; i < 100 && (grid.ZendeLia_BindingSource?.List == null || !grid.ZendeLia_BindingSource.List.Cast<DataRowView>().Any(which)); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
            grid.SelectMultiple(new[] { grid.ZendeLia_BindingSource.List.Cast<DataRowView>().ToList().FindIndex(r => which(r)) });
            ((frmPickList)picker).OK_Click(picker, EventArgs.Empty);
        }

        /// <summary>The add window's OK button is enabled (MultiEdit enables it once the row passes the data class's verification).</summary>
        static bool CanSave(Form edit) => ((ToolStripButton)Ui.Field(edit, "btnOk")).Enabled;

        /// <summary>Presses the add window's OK after checking it is enabled.</summary>
        static void Save(Form edit)
        {
            Assert.True(CanSave(edit), "OK is disabled");
            Press(edit, "zendeLiaToolStrip2", "btnOk");
        }

        static int Count(string sql, params (string Name, object Value)[] values)
        {
            using (var db = new Sql(Database.Server, userVars.dbName, false))
                return db.ReadInt(sql, new SqlParams(values.Select(v => new ZendeLiaSqlParam(v.Name, v.Value, v.Value is int ? SqlDbType.Int : SqlDbType.VarChar)).ToArray()));
        }

        // View > Sampling events > New, twice: the first event's location is picked through its cell's button and its date
        // from the calendar, the second's typed; OK stays disabled until the date is given. Both are stored with their
        // facility, location and date, and listed on reopen.
        [Fact]
        public void SamplingEventsAreAddedByTheirKeysAndListedOnReopen()
        {
            string fac = Database.Shared.Facility, a = Database.OnSta(() => AddLocation(Unique("Inlet"))), b = Database.OnSta(() => AddLocation(Unique("Outlet")));
            var seen = OnMain(main => Open(main, "rbtnSamplingEvents_ItemClick",
                (f => f is frmSampling, New),
                (f => f is MultiEdit, f =>
                {
                    Type(f, ("FacName", fac));
                    PressCell(f, "LocName");
                    Assert.False(CanSave(f), "OK is enabled with no date");
                    PressCell(f, "LocDate");
                    Save(f);
                }),
                (f => Picker<dataLocation>(f), f => Choose(f, r => r["LocName"] as string == a)),
                (f => f is ZendeLia.Calendar, f => Press(f, "toolStrip1", "btnOk")),
                (f => f is frmSampling && Closed<MultiEdit>() && Listed(f, "LocName", a), New),
                (f => f is MultiEdit, f =>
                {
                    Type(f, ("FacName", fac), ("LocName", b));
                    Assert.False(CanSave(f), "OK is enabled with no date");
                    Type(f, ("LocDate", "1/15/2026"));
                    Save(f);
                }),
                (f => f is frmSampling && Closed<MultiEdit>() && Listed(f, "LocName", b), f => f.Close()))
                .Concat(Open(main, "rbtnSamplingEvents_ItemClick", (f => f is frmSampling && Listed(f, "LocName", a) && Listed(f, "LocName", b), f => f.Close()))).ToList());
            Assert.DoesNotContain(seen, s => s.StartsWith("unexpected"));
            string events = "SELECT COUNT(*) FROM SamplingLoc WHERE FacDir = @dir AND LocName = @loc AND LocDate = @date";
            Assert.Equal(1, Count(events, ("@dir", Database.Shared.FacDir), ("@loc", a), ("@date", DateTime.Today.ToJulian())));
            Assert.Equal(1, Count(events, ("@dir", Database.Shared.FacDir), ("@loc", b), ("@date", new DateTime(2026, 1, 15).ToJulian())));
        }

        // DataPort > Select LPs > New, twice: a user typed, the facility picked through its cell's button and the L:P
        // typed (OK disabled until it is given); then a second user with the L:P picked through its button. Both Sync rows
        // are stored and listed on reopen.
        [Fact]
        public void SyncLPsAreAddedByTheirKeysAndListedOnReopen()
        {
            var db = Database.Shared.EnterMonth();
            Func<Form, bool> list = f => f is frmPickList && Grid(f).DataClass is dataDataPortSync;
            Action<Form> facility = f => Choose(f, r => r["FacName"] as string == db.Facility);
            var seen = OnMain(main => Open(main, "rbtnSelectLPs_ItemClick",
                (list, New),
                (f => f is MultiEdit, f =>
                {
                    Type(f, ("UserID", "E1"));
                    PressCell(f, "FacName");
                    Assert.False(CanSave(f), "OK is enabled with no L:P");
                    Type(f, ("LPName", Database.Loc + ":" + Database.Par));
                    Save(f);
                }),
                (Picker<dataFacility>, facility),
                (f => list(f) && Closed<MultiEdit>() && Listed(f, "UserID", "E1"), New),
                (f => f is MultiEdit, f => { Type(f, ("UserID", "E2")); PressCell(f, "FacName"); PressCell(f, "LPName"); Save(f); }),
                (Picker<dataFacility>, facility),
                (Picker<dataLP>, f => Choose(f, r => r["LocName"] as string == Database.Loc && r["ParName"] as string == Database.Par)),
                (f => list(f) && Closed<MultiEdit>() && Listed(f, "UserID", "E2"), f => f.Close()))
                .Concat(Open(main, "rbtnSelectLPs_ItemClick", (f => list(f) && Listed(f, "UserID", "E1") && Listed(f, "UserID", "E2"), f => f.Close()))).ToList());
            Assert.DoesNotContain(seen, s => s.StartsWith("unexpected"));
            Assert.Equal(2, Count("SELECT COUNT(*) FROM Sync WHERE UserID IN ('E1', 'E2') AND FacDesc = @fac AND LocName = @loc AND ParName = @par",
                ("@fac", db.Facility), ("@loc", Database.Loc), ("@par", Database.Par)));
        }

        /// <summary>A process of the facility with one section, entered through their data classes (the process as its list
        /// saves one: the empty row's defaults, then Save).</summary>
        static (string Process, string Section) AddProcessSection() => Database.OnSta(() =>
        {
            string fac = Database.Shared.Facility, process = Unique("Aeration"), section = Unique("Basin");
            var processes = new dataProcess(fac);
            DataRow row = processes.GetSchemaPatched().NewRow();
            DataTableEx.MakeEmpty(row);
            processes.grid_ZendeLia_VerifyDataRow(null, new RowEventArgs(row, false, true, false, false));
            row["ProcessName"] = process;
            var save = new RowEventArgs(row, true, false, false, false);
            processes.grid_ZendeLia_VerifyDataRow(null, save);
            Assert.True(save.Success);
            var sections = new dataSection(fac, process);
            row = sections.GetSchemaPatched().NewRow();
            row["ProcessName"] = process;
            row["SectionName"] = section;
            Assert.True(sections.AddItem(row));
            return (process, section);
        });

        // Process > History > New, twice: the facility, process and section picked through their cells' buttons and the
        // date from the calendar (OK disabled until the date is given); then the keys typed. Both are stored in the
        // facility's history and listed on reopen.
        [Fact]
        public void ProcessHistoryIsAddedByItsKeysAndListedOnReopen()
        {
            var (process, section) = AddProcessSection();
            string fac = Database.Shared.Facility;
            Func<Form, bool> list = f => f is frmPickList && Grid(f).DataClass is dataSectionHistory;
            Func<Form, int> listed = f => Grid(f).ZendeLia_BindingSource.DataSource is DataTable dt ? dt.Rows.Cast<DataRow>().Count(r => r["ProcessName"] as string == process) : 0;
            var seen = OnMain(main => Open(main, "rbtnProcessHistory_ItemClick",
                (list, New),
                (f => f is MultiEdit, f =>
                {
                    PressCell(f, "FacName");
                    PressCell(f, "ProcessName");
                    PressCell(f, "SectionName");
                    Type(f, ("InService", "True"));
                    Assert.False(CanSave(f), "OK is enabled with no date");
                    PressCell(f, "DateTime");
                    Save(f);
                }),
                (Picker<dataFacility>, f => Choose(f, r => r["FacName"] as string == fac)),
                (Picker<dataProcess>, f => Choose(f, r => r["ProcessName"] as string == process)),
                (Picker<dataSection>, f => Choose(f, r => r["SectionName"] as string == section)),
                (f => f is ZendeLia.Calendar, f => Press(f, "toolStrip1", "btnOk")),
                (f => list(f) && Closed<MultiEdit>() && listed(f) == 1, New),
                (f => f is MultiEdit, f =>
                {
                    Type(f, ("FacName", fac), ("ProcessName", process), ("SectionName", section), ("InService", "False"), ("DateTime", "1/15/2026 08:00"));
                    Save(f);
                }),
                (f => list(f) && Closed<MultiEdit>() && listed(f) == 2, f => f.Close()))
                .Concat(Open(main, "rbtnProcessHistory_ItemClick", (f => list(f) && listed(f) == 2, f => f.Close()))).ToList());
            Assert.DoesNotContain(seen, s => s.StartsWith("unexpected"));
            Assert.Equal(2, Count(dataFacility.FacilitySql("SELECT COUNT(*) FROM \"{0}SectionHist\" WHERE ProcessName = @process AND SectionName = @section", fac, null),
                ("@process", process), ("@section", section)));
            // Tomorrow the newest change (today's, in service) decides, not the one entered last (15 January, out of service).
            Assert.True(Database.OnSta(() => dataSection.SectionIsInService(fac, process, section, DateTime.Today.AddDays(1))));
        }

        /// <summary>Opens a tab of the security window and presses New on its list's navigator.</summary>
        static void NewOnTab(Form security, string tab, ZendeLiaGrid list)
        {
            var tabs = (TabControl)Ui.Field(security, "tabControl");
            tabs.SelectedTab = tabs.TabPages[tab];
            list.AttachedNavigator.NewItem.PerformButtonClick();
        }

        /// <summary>
        /// A list whose refresh has ended, as a user finds it: its worker done and the selection it held before the refresh put
        /// back (none on a first open), the refresh's last step, taken after the rows are shown.
        /// </summary>
        static bool Settled(ZendeLiaGrid list) => list.Visible && !Refreshing(list)
            && list.SelectedRows.Count == (((System.Collections.ArrayList)Ui.Field(list, "_selectedRows"))?.Count ?? 0);

        /// <summary>A list of the security window (once its refresh has filled it) holds a row whose column is the text.</summary>
        static bool ListedIn(ZendeLiaGrid list, string column, string text) => list.ZendeLia_BindingSource.DataSource is DataTable dt &&
            dt.Rows.Cast<DataRow>().Any(r => r[column] as string == text);

        // File > Security > Database Users > New, twice: OK stays disabled until the user name is typed; the second user's name
        // is typed as a user does, clicking its field where the window draws it and typing its keys and Enter. Both users are
        // stored in the User table and listed on reopen.
        [Fact]
        public void DatabaseUsersAreAddedByTheirNamesAndListedOnReopen()
        {
            string a = Unique("Operator"), b = Unique("Chemist");
            Func<Form, ZendeLiaGrid> users = f => ((frmUserSecurity)f).gridDBuserList;
            var seen = OnMain(main => Open(main, "bsbtnSecurity_ItemClick",
                (f => f is frmUserSecurity && ListedIn(users(f), "UserName", ZendeLiaLicense.UserName), f => NewOnTab(f, "tabDBuserList", users(f))),
                (f => f is MultiEdit, f =>
                {
                    Type(f, ("Description", "Day shift"));
                    Assert.False(CanSave(f), "OK is enabled with no user name");
                    Type(f, ("UserName", a));
                    Save(f);
                }),
                (f => f is frmUserSecurity && Closed<MultiEdit>() && ListedIn(users(f), "UserName", a), f => NewOnTab(f, "tabDBuserList", users(f))),
                (f => f is MultiEdit, f => { ClickField(f, "UserName"); TypeKeys(f, b + "\r"); Save(f); }),
                (f => f is frmUserSecurity && Closed<MultiEdit>() && ListedIn(users(f), "UserName", b), f => f.Close()))
                .Concat(Open(main, "bsbtnSecurity_ItemClick", (f => f is frmUserSecurity && ListedIn(users(f), "UserName", a) && ListedIn(users(f), "UserName", b), f => f.Close()))).ToList());
            Assert.DoesNotContain(seen, s => s.StartsWith("unexpected"));
            Assert.Equal(2, Count("SELECT COUNT(*) FROM \"User\" WHERE UserName IN (@a, @b)", ("@a", a), ("@b", b)));
        }

        /// <summary>A database user, entered through dataUser as its add window enters one (a row of its list with the empty row's defaults, then AddItem).</summary>
        static string AddUser(string name) => Database.OnSta(() =>
        {
            var data = new dataUser();
            DataRow row = data.GetList().NewRow();
            data.grid_ZendeLia_VerifyDataRow(null, new RowEventArgs(row, false, true, false, false));
            row["UserName"] = name;
            Assert.True(data.AddItem(row));
            return name;
        });

        // File > Security > Users > New: a database user and the facility picked through the cells' buttons (OK disabled
        // until both are given); OK stores the UserSecurity row for the pair, listed on reopen. Its own database: a second user in the
        // shared one would be the list's first row, whose levels UserSecurityChangeIsSavedAndShownOnReopen changes.
        [Fact]
        public void UserIsGivenAFacilityThroughTheButtonsAndListedOnReopen()
        {
            string plant = Database.Shared.DataDb;
            var db = Database.OnSta(() => new Database("securitydb"));
            try
            {
                string user = AddUser(Unique("Clerk"));
                Func<Form, ZendeLiaGrid> users = f => ((frmUserSecurity)f).gridUserSecurityList;
                var seen = OnMain(main => Open(main, "bsbtnSecurity_ItemClick",
                    (f => f is frmUserSecurity && ListedIn(users(f), "UserName", ZendeLiaLicense.UserName) && Settled(users(f)), f => NewOnTab(f, "tabUserSecurityList", users(f))),
                    (f => f is MultiEdit, f =>
                    {
                        PressCell(f, "UserName");
                        Assert.False(CanSave(f), "OK is enabled with no facility");
                        PressCell(f, "FacName");
                        Save(f);
                    }),
                    (Picker<dataUser>, f => Choose(f, r => r["UserName"] as string == user)),
                    (Picker<dataFacility>, f => Choose(f, r => r["FacName"] as string == db.Facility)),
                    (f => f is frmUserSecurity && Closed<MultiEdit>() && ListedIn(users(f), "UserName", user), f => f.Close()))
                    .Concat(Open(main, "bsbtnSecurity_ItemClick", (f => f is frmUserSecurity && ListedIn(users(f), "UserName", user), f => f.Close()))).ToList());
                Assert.DoesNotContain(seen, s => s.StartsWith("unexpected"));
                Assert.Equal(1, Count("SELECT COUNT(*) FROM UserSecurity WHERE UserName = @user AND FacDir = @dir", ("@user", user), ("@dir", db.FacDir)));
            }
            finally { userVars.dbName = plant; }
        }

        // File > Security > Users > New: a user, then two facilities picked together in the facility picker; OK stores a
        // UserSecurity row for the user at each facility. Its own database, as the test above.
        [Fact]
        public void UserIsGivenTwoFacilitiesPickedTogether()
        {
            string plant = Database.Shared.DataDb;
            var db = Database.OnSta(() => new Database("twofacdb"));
            try
            {
                string user = AddUser(Unique("Clerk")), lagoon = Unique("Lagoon");
                Assert.True(Database.OnSta(() => new dataFacility().AddItem(lagoon)));
                Func<Form, ZendeLiaGrid> users = f => ((frmUserSecurity)f).gridUserSecurityList;
                var seen = OnMain(main => Open(main, "bsbtnSecurity_ItemClick",
                    (f => f is frmUserSecurity && ListedIn(users(f), "UserName", ZendeLiaLicense.UserName) && Settled(users(f)), f => NewOnTab(f, "tabUserSecurityList", users(f))),
                    (f => f is MultiEdit, f => { PressCell(f, "UserName"); PressCell(f, "FacName"); Save(f); }),
                    (Picker<dataUser>, f => Choose(f, r => r["UserName"] as string == user)),
                    (f => Picker<dataFacility>(f) && ((frmPickList)f).c1TrueDBGrid1.ZendeLia_BindingSource?.List?.Count == 2, f =>
                    {
                        ((frmPickList)f).c1TrueDBGrid1.SelectMultiple(new[] { 0, 1 });
                        ((frmPickList)f).OK_Click(f, EventArgs.Empty);
                    }),
                    (f => f is frmUserSecurity && Closed<MultiEdit>() && ListedIn(users(f), "UserName", user), f => f.Close())).ToList());
                Assert.DoesNotContain(seen, s => s.StartsWith("unexpected"));
                Assert.Equal(2, Count("SELECT COUNT(*) FROM UserSecurity WHERE UserName = @user AND FacDir IN (@a, @b)",
                    ("@user", user), ("@a", db.FacDir), ("@b", dataFacility.FacilityDir(lagoon))));
            }
            finally { userVars.dbName = plant; }
        }

        /// <summary>Clicks the item of the drop-down menu a cell's button opened (Mono lists every tool strip in ToolStripManager's toolstrips).</summary>
        static void PickDropDown(string text)
        {
            var strips = (System.Collections.Generic.List<WeakReference>)typeof(ToolStripManager).GetField("toolstrips", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            var menu = strips.Select(w => w.Target).OfType<ContextMenuStrip>().Last(m => m.Visible);
            var item = menu.Items.Cast<ToolStripItem>().FirstOrDefault(i => i.Text == text);
            Assert.True(item != null, "the drop-down offers no " + text);
            Ui.Call(menu, "OnItemClicked", new ToolStripItemClickedEventArgs(item));
            menu.Close();
        }

        // File > Security > Users > New (the button the list's selection shows), twice: a user and the facility picked through
        // the cells' buttons and the group (Restricted, then Full) from the GroupID cell's drop-down. UserSecurity holds each
        // user's group, and the list shows the group's name, also on reopen. Its own database, as the test above.
        [Fact]
        public void UsersAreGivenGroupsThroughTheDropDownAndListedByGroupName()
        {
            string plant = Database.Shared.DataDb;
            var db = Database.OnSta(() => new Database("groupsdb"));
            try
            {
                string clerk = AddUser(Unique("Clerk")), chief = AddUser(Unique("Chief"));
                Func<Form, ZendeLiaGrid> users = f => ((frmUserSecurity)f).gridUserSecurityList;
                Func<Form, string, string> group = (f, user) => users(f).ZendeLia_BindingSource.List.Cast<DataRowView>().ToList().FindIndex(r => r["UserName"] as string == user) is int i
                    && i >= 0 ? users(f).Columns["GroupID"].CellText(i) : null;
                Func<string, Action<Form>> add = name => f => { PressCell(f, "UserName"); PressCell(f, "FacName"); PressCell(f, "GroupID"); PickDropDown(name); Save(f); };
                Action<Form> facility = f => Choose(f, r => r["FacName"] as string == db.Facility);
                var seen = OnMain(main => Open(main, "bsbtnSecurity_ItemClick",
                    (f => f is frmUserSecurity && ListedIn(users(f), "UserName", ZendeLiaLicense.UserName) && Settled(users(f)) && users(f).AttachedNavigator.NewItem.Available, f => NewOnTab(f, "tabUserSecurityList", users(f))),
                    (f => f is MultiEdit, add("Restricted")),
                    (Picker<dataUser>, f => Choose(f, r => r["UserName"] as string == clerk)),
                    (Picker<dataFacility>, facility),
                    (f => f is frmUserSecurity && Closed<MultiEdit>() && group(f, clerk) == "Restricted" && Settled(users(f)) && users(f).AttachedNavigator.NewItem.Available, f => NewOnTab(f, "tabUserSecurityList", users(f))),
                    (f => f is MultiEdit, add("Full")),
                    (Picker<dataUser>, f => Choose(f, r => r["UserName"] as string == chief)),
                    (Picker<dataFacility>, facility),
                    (f => f is frmUserSecurity && Closed<MultiEdit>() && group(f, chief) == "Full", f => f.Close()))
                    .Concat(Open(main, "bsbtnSecurity_ItemClick", (f => f is frmUserSecurity && group(f, clerk) == "Restricted" && group(f, chief) == "Full", f => f.Close()))).ToList());
                Assert.DoesNotContain(seen, s => s.StartsWith("unexpected"));
                string stored = "SELECT COUNT(*) FROM UserSecurity WHERE UserName = @user AND FacDir = @dir AND GroupID = (SELECT GroupID FROM SecurityGroup WHERE GroupName = @group)";
                Assert.Equal(1, Count(stored, ("@user", clerk), ("@dir", db.FacDir), ("@group", "Restricted")));
                Assert.Equal(1, Count(stored, ("@user", chief), ("@dir", db.FacDir), ("@group", "Full")));
            }
            finally { userVars.dbName = plant; }
        }

        // Setup > Parameters > New: the unit is picked from the Units button's menu, whose items read "unit - description";
        // the parameter is stored with the unit alone.
        [Fact]
        public void ParameterUnitIsPickedFromTheUnitsMenu()
        {
            string par = Unique("NH3");
            var seen = OnMain(main => Open(main, "rbtnParameters_ItemClick",
                (f => f is frmPickList, New),
                (f => f is MultiEdit, f => { Type(f, ("ParName", par)); PressCell(f, "Units"); PickDropDown("mg/l - milligrams per liter"); Save(f); }),
                (f => f is frmPickList && Closed<MultiEdit>() && Listed(f, "ParName", par), f => f.Close())));
            Assert.DoesNotContain(seen, s => s.StartsWith("unexpected"));
            using (var db = new Sql(Database.Server, userVars.dbName, false))
                Assert.Equal("mg/l", db.ReadString("SELECT Units FROM Parameter WHERE ParName = @par", new SqlParams("@par", par, SqlDbType.VarChar)));
        }
    }
}
