using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// The tabs of one dashboard view: loads the view's pages (ViewPages), their hot spots
    /// (HotSpots) and containers (Containers, ContainerNavData) into ZendeLiaViewPage tabs, adds
    /// pages and containers, and saves the view (Views) with every page. The control's Name is the
    /// view's name.
    /// </summary>
    public class ZendeLiaViewManager : TabControl
    {
        private bool _isDirty;

        public ZendeLiaViewManager()
        {
            Dock = DockStyle.Fill;
            Name = "New View";
            SelectedIndexChanged += (s, e) =>
            {
                foreach (ZendeLiaViewPage page in TabPages.OfType<ZendeLiaViewPage>())
                    page.PageIsVisible = page == SelectedTab;
                RefreshView();
            };
        }

        /// <summary>-1 while the view has not been saved.</summary>
        public int SelectedViewID { get; private set; } = -1;

        public bool IsDirty
        {
            get { return _isDirty; }
            set { _isDirty = value; }
        }

        /// <summary>Containers may be dragged only by users who may change the dashboard.</summary>
        public bool AllowContainerDrag
        {
            get { return AllowViewSave; }
        }

        public bool AllowViewSave
        {
            get { return dataUser.GetSecurityType(DBSecuritySection.Dashboard) == DBAdminType.Access; }
        }

        /// <summary>Loads a view; -1 starts a new view with one container page.</summary>
        public void LoadView(int ViewID)
        {
            TabPages.Clear();
            SelectedViewID = ViewID;
            if (ViewID == -1)
            {
                Name = "New View";
                AddPageToView(ViewPageType.Container);
                IsDirty = false;
                return;
            }

            using (Sql sql = new Sql())
            {
                if (sql == null || !sql.ConnectionOpen)
                    return;
                SqlParams viewParam = new SqlParams("@viewID", ViewID, SqlDbType.Int);
                Name = sql.ReadString("SELECT ViewName FROM Views WHERE ViewID = @viewID", viewParam);
                foreach (DataRow row in sql.ReadDataTable("SELECT * FROM ViewPages WHERE ViewID = @viewID ORDER BY PageOrder", viewParam).Rows)
                {
                    int pageID = (int)row["ViewPageID"];
                    SqlParams pageParam = new SqlParams("@pageID", pageID, SqlDbType.Int);
                    ViewPageType type = (ViewPageType)(int)row["PageType"];
                    Image image = type == ViewPageType.Overview ? sql.DeserializeObject("SELECT NavImage FROM ViewPages WHERE ViewPageID = @pageID", pageParam) as Image : null;
                    ZendeLiaViewPage page = new ZendeLiaViewPage(type, image);
                    page.PageID = pageID;
                    page.Text = row["PageName"] as string;
                    page.ContainerWidth = (int)row["ContainerWidth"];
                    page.ContainerHeight = (int)row["ContainerHeight"];
                    page.HotSpotColor = Color.FromArgb((int)row["HotSpotColor"]);
                    page.HotSpotLineWidth = (int)row["HotSpotLineWidth"];
                    page.HotSpotsVisible = Convert.ToBoolean(row["HotSpotsVisible"]);
                    page.BackgroundImagePosition = (ZendeLiaViewPage.ImagePosition)(int)row["BGImagePosition"];
                    if (!(row["BGColor"] is DBNull))
                        page.BackgroundColor = Color.FromArgb((int)row["BGColor"]);
                    TabPages.Add(page);
                    if (type == ViewPageType.Calendar)
                        page.Calendar.CalendarView = (CalendarViewType)(int)row["CalendarView"];
                    else
                        page.AddPictureBox();

                    foreach (DataRow hs in sql.ReadDataTable("SELECT * FROM HotSpots WHERE ViewPageID = @pageID", pageParam).Rows)
                        page.AddHotSpot((int)hs["HotSpotID"], hs["HotSpotDesc"] as string, Convert.ToBoolean(hs["HotSpotShowDesc"]), (HotSpotType)(int)hs["HotSpotType"],
                            (int)hs["HotSpotLinkID"], hs["HotSpotLinkText"] as string, hs["HotSpotImage"] as string, (ImageSize)(int)hs["HotSpotImageSize"],
                            Convert.ToBoolean(hs["HotSpotShowImage"]), new Rectangle((int)hs["HotSpotPosX"], (int)hs["HotSpotPosY"], (int)hs["HotSpotWidth"], (int)hs["HotSpotHeight"]));

                    foreach (DataRow c in sql.ReadDataTable("SELECT * FROM Containers WHERE ViewPageID = @pageID ORDER BY ZOrder", pageParam).Rows)
                    {
                        frmBaseContainer container = LoadContainer(sql, page, c);
                        page.AddContainer(container);
                        container.Show();
                        // In ZOrder, so the highest ends on top, and above the page's picture box: under Mono a container
                        // shown while the dashboard is still hidden (it loads the view hidden) stays under the picture box.
                        container.BringToFront();
                    }
                }
            }
            IsDirty = false;
        }

        /// <summary>Builds one saved container with its placement, measurement and display settings.</summary>
        private static frmBaseContainer LoadContainer(Sql sql, ZendeLiaViewPage page, DataRow c)
        {
            frmBaseContainer container = page.CreateContainerOfType((ContainerType)(int)c["ContType"], (int)c["Width"], (int)c["Height"]);
            container.ContainerID = (int)c["ContID"];
            container.TitleBarText = c["ContName"] as string;
            container.OwnerTab = page;
            container.TopLevel = false;
            container.Location = new Point((int)c["PosX"], (int)c["PosY"]);
            container.SelectedLPFacility = dataFacility.FacilityName(c["FacDir"] as string, sql);
            container.SelectedLPLocation = c["LocName"] as string;
            container.SelectedLPParameter = c["ParName"] as string;
            container.SelectedChartID = (int)c["ChartID"];

            if (container is frmChartContainer chart)
            {
                chart.DataType = (ChartContainerDataType)(int)c["DataType"];
                chart.ChartType = (int)c["ChartType"];
                chart.DateRange = (int)c["DateRange"];
                // Dates are saved only for a Custom range; without them the container keeps its own.
                chart.StartDate = c["StartDate"] as string ?? chart.StartDate;
                chart.EndDate = c["EndDate"] as string ?? chart.EndDate;
            }
            else if (container is frmGaugeContainer gauge)
            {
                gauge.GaugeType = (int)c["GaugeType"];
                gauge.DataType = (GaugeContainerDataType)(int)c["DataType"];
                // Before the range: its setter keeps a Custom range's dates and recomputes the others.
                gauge.StartDate = c["StartDate"] as string ?? gauge.StartDate;
                gauge.EndDate = c["EndDate"] as string ?? gauge.EndDate;
                gauge.DateRange = (int)c["DateRange"];
            }
            else if (container is frmNavigationContainer navigation)
            {
                navigation.DisplayStyle = (View)(int)c["DisplayStyle"];
                navigation.SortColumn = (int)c["SortColumn"];
                navigation.SortOrder = (SortOrder)(int)c["SortOrder"];
                SqlParams contParam = new SqlParams("@contID", container.ContainerID, SqlDbType.Int);
                foreach (DataRow item in sql.ReadDataTable("SELECT NavDataID, ItemType, Name, Path FROM ContainerNavData WHERE ContID = @contID", contParam).Rows)
                {
                    SqlParams itemParam = new SqlParams("@id", item["NavDataID"], SqlDbType.Int);
                    navigation.AddItemToListView(item["Name"] as string, item["Path"] as string, (ListViewItemType)(int)item["ItemType"],
                        sql.DeserializeObject("SELECT SmallIcon FROM ContainerNavData WHERE NavDataID = @id", itemParam) as Image,
                        sql.DeserializeObject("SELECT LargeIcon FROM ContainerNavData WHERE NavDataID = @id", itemParam) as Image);
                }
            }
            return container;
        }

        public void AddPageToView(ViewPageType Type)
        {
            ZendeLiaViewPage page = new ZendeLiaViewPage(Type, null);
            page.Text = Type == ViewPageType.Calendar ? "Calendar" : "Page " + (TabPages.Count + 1);
            TabPages.Add(page);
            if (Type != ViewPageType.Calendar)
                page.AddPictureBox();
            SelectedTab = page;
            IsDirty = true;
        }

        public void AddContainerToPage(ContainerType Type)
        {
            ZendeLiaViewPage page = SelectedTab as ZendeLiaViewPage;
            if (page == null || page.PageType == ViewPageType.Calendar)
                return;
            frmBaseContainer container = page.CreateContainerOfType(Type, page.ContainerWidth, page.ContainerHeight);
            container.OwnerTab = page;
            container.TopLevel = false;
            page.AddContainer(container);
            container.Show();
            page.SetDirty(true);
        }

        /// <summary>Saves the view and its pages; with a new name the whole view is saved as a new view.</summary>
        public bool SaveView(string NewName)
        {
            bool isSaveAs = !string.IsNullOrEmpty(NewName);
            using (Sql sql = new Sql())
            {
                if (sql == null || !sql.ConnectionOpen)
                    return false;
                if (isSaveAs || SelectedViewID == -1)
                {
                    if (!sql.Execute("INSERT INTO Views (ViewName) VALUES (@viewName)", new SqlParams("@viewName", isSaveAs ? NewName : Name, SqlDbType.VarChar)))
                        return false;
                    SelectedViewID = sql.ReadInt(GlobalVars.IdentitySQL);
                    if (isSaveAs)
                        Name = NewName;
                }
            }
            bool success = true;
            foreach (ZendeLiaViewPage page in TabPages.OfType<ZendeLiaViewPage>())
                success = page.Save(isSaveAs) && success;
            if (success)
                IsDirty = false;
            return success;
        }

        public void RefreshView()
        {
            ZendeLiaViewPage page = SelectedTab as ZendeLiaViewPage;
            if (page != null)
                page.RefreshPage();
        }

        public void ToggleHotSpotsVisible(bool IsPressed)
        {
            foreach (ZendeLiaViewPage page in TabPages.OfType<ZendeLiaViewPage>())
            {
                page.HotSpotsVisible = IsPressed;
                if (page.PictureBox != null)
                    page.PictureBox.Invalidate();
            }
        }

        public bool DoesViewHaveContainerPage()
        {
            return TabPages.OfType<ZendeLiaViewPage>().Any(p => p.PageType == ViewPageType.Container);
        }

        /// <summary>Fits the selected page's panel to the dashboard's new size.</summary>
        public void ResizeImagePanel(Size ClientSize)
        {
            ZendeLiaViewPage page = SelectedTab as ZendeLiaViewPage;
            if (page != null)
                page.SetPanelBounds(ClientSize);
        }
    }
}
