using System;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1TrueDBGrid;

namespace ZendeLia
{
    /// <summary>
    /// User security: four lists (users per facility, security groups, database users,
    /// location/parameter users), each above the grid of security sections of the row selected in
    /// it. The data classes edit and save the lists and sections; this form keeps the section
    /// grids in step with the selection (UpdateSectionGrids).
    /// </summary>
    public class frmUserSecurity : ZendeLiaForm
    {
        public ZendeLiaGrid gridUserSecurityList = new ZendeLiaGrid();
        public ZendeLiaGrid gridGroupList = new ZendeLiaGrid();
        public ZendeLiaGrid gridDBuserList = new ZendeLiaGrid();
        public ZendeLiaGrid gridLPUserList = new ZendeLiaGrid();
        public ZendeLiaGrid gridUserSections = new ZendeLiaGrid();
        public ZendeLiaGrid gridGroupSections = new ZendeLiaGrid();
        public ZendeLiaGrid gridDBSections = new ZendeLiaGrid();
        public ZendeLiaGrid gridLPSections = new ZendeLiaGrid();

        /// <summary>True while the user sections must not be edited (several users selected).</summary>
        public bool LockSectionCells;

        private readonly TabControl tabControl = new TabControl { Dock = DockStyle.Fill };

        public frmUserSecurity()
        {
            Name = "frmUserSecurity";
            Text = "User Security";
            Size = new System.Drawing.Size(900, 650);
            StartPosition = FormStartPosition.CenterParent;
            AddTab("Users", "UserSecurityList", gridUserSecurityList, gridUserSections);
            AddTab("Groups", "GroupList", gridGroupList, gridGroupSections);
            AddTab("Database Users", "DBuserList", gridDBuserList, gridDBSections);
            AddTab("Location/Parameter Users", "LPUserList", gridLPUserList, gridLPSections);
            Controls.Add(tabControl);
            Load += frmUserSecurity_Load;
        }

        private void AddTab(string text, string name, ZendeLiaGrid list, ZendeLiaGrid sections)
        {
            list.Dock = DockStyle.Fill;
            list.Name = "grid" + name;
            sections.Dock = DockStyle.Fill;
            sections.Name = list.Name + "Sections";
            SplitContainer split = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            ZendeLiaBindingNavigator navigator = new ZendeLiaBindingNavigator { AttachGrid = list, Dock = DockStyle.Top };
            // The record count; with it the navigator follows the list's selection (its New, Edit and Delete buttons).
            navigator.Items.Add(navigator.CountItem = new ToolStripLabel());
            split.Panel1.Controls.Add(list);
            split.Panel1.Controls.Add(navigator);
            split.Panel2.Controls.Add(sections);
            TabPage page = new TabPage(text) { Name = "tab" + name };
            page.Controls.Add(split);
            tabControl.TabPages.Add(page);
            list.SelectionChanged += (s, e) => UpdateSectionGrids();
        }

        private void frmUserSecurity_Load(object sender, EventArgs e)
        {
            help.SetHelpKeyword(this, "dataUserSecurity.htm");
            Attach(new dataUserSecurity(), gridUserSecurityList, "UserSecurityList");
            // The users' GroupID drop-down offers the security groups by name.
            foreach (DataRow group in dataGroupSecurity.GetList().Rows)
                gridUserSecurityList.Columns["GroupID"].ValueItems.Values.Add(new ValueItem(group["GroupID"].ToString(), group["GroupName"]));
            Attach(new dataGroupSecurity(), gridGroupList, "GroupList");
            Attach(new dataUser(), gridDBuserList, "DBuserList");
            Attach(new dataLPUser(), gridLPUserList, "LPUserList");
            Attach(new dataSecuritySections(dataSecuritySections.SectionType.User), gridUserSections, "UserSections");
            Attach(new dataSecuritySections(dataSecuritySections.SectionType.Group), gridGroupSections, "GroupSections");
            Attach(new dataSecuritySections(dataSecuritySections.SectionType.Database), gridDBSections, "DBSections");
            Attach(new dataSecuritySections(dataSecuritySections.SectionType.LP), gridLPSections, "LPSections");
            gridUserSecurityList.SelectInitialRow();
        }

        private static void Attach(dataBaseClass data, ZendeLiaGrid grid, string id)
        {
            data.grid = grid;
            grid.ZendeLia_ID = id;
            grid.Text = data.Text;
            data.InitGrid();
        }

        /// <summary>Reloads every section grid for the rows now selected in the lists.</summary>
        public void UpdateSectionGrids()
        {
            LockSectionCells = gridUserSecurityList.isMultiSelected();
            foreach (ZendeLiaGrid sections in new[] { gridUserSections, gridGroupSections, gridDBSections, gridLPSections })
                if (sections.DataClass != null)
                    sections.RefreshBegin(null, false);
        }
    }
}
