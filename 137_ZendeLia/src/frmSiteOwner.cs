/*
 * Provides the site owner editing window: a master grid of owners on top, and below it a tree that
 * switches between the owner's detail text boxes and a grid of sites assigned to that owner. Load
 * attaches one data class to each grid and binds the detail text boxes to the master grid's
 * selected binding source. Each selection change enables or disables the editors and passes the
 * selected owner's facility and name to the site grid's data class. That data class's refresh
 * handler then drops rows that belong to other owners. Layout and splitter positions are restored
 * on Shown and saved on FormClosed, and the static Instance property hands out one shared form
 * until OnClosed clears it.
 */
#region

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1TrueDBGrid;
using DevExpress.XtraEditors;

#endregion

namespace ZendeLia
{
    public partial class frmSiteOwner : ZendeLiaForm
    {
        #region Declarations

        /// <summary>
        /// Fixed first line of the status text; SetInfoText appends the grid's record count beneath
        /// it.
        /// </summary>
        private readonly string _tsText1 =
            "Add New, or Edit existing Site Owners by selecting single or multiple entries.";

        /// <summary>
        /// Facility passed to both data classes at load; callers set it through FacName before the
        /// form loads, and FormClosing may overwrite it with the facility chosen in the grid.
        /// </summary>
        private string _facName;
        /// <summary>
        /// Stays true until the first non-General node is selected, so the site navigator's add
        /// button is swapped only once.
        /// </summary>
        private bool FirstLoadAssocGrid = true;

        #endregion

        #region Constructors

        public frmSiteOwner()
        {
            InitializeComponent();
            tabControl.HideTabs = true;
        }

        #endregion

        #region Private Methods

        private void frmSiteOwner_Load(object sender, EventArgs e)
        {
            Icon = ZendeLiaImaging.IconFromImage(ZendeLiaImaging.GetDevAVImage16("mapit"));

            //add helpprovider
            help.SetHelpKeyword(this, "dataSiteOwner.htm");

            // The owner data class is attached to the master grid before InitGrid; SetDataBindings
            // reads that grid's selected binding source, which is why it runs last.
            var dsSiteOwner = new dataSiteOwner(_facName) {grid = grid};
            dsSiteOwner.InitGrid(true);

            // The site data class is fixed to this form's facility and to the BioSite type.
            // OnRefreshReady is subscribed before InitGrid so every refresh passes through the
            // owner filter.
            var dsLocSiteOwner = new dataLocation(_facName, dataLocation.LocType.BioSite) {AllowFacChange = false, grid = gridAssocLoc};
            gridAssocLoc.ZendeLia_ID = "PklOwnLocSite";
            gridAssocLoc.SelectionEdit += GridAssocLoc_SelectionEdit;
            gridAssocLoc.OnRemoveSelectedRows += GridAssocLoc_OnRemoveSelectedRows;

            dsLocSiteOwner.OnRefreshReady += AssocLoc_OnRefreshReady;
            gridAssocLoc.AllowAddNew = false;
            dsLocSiteOwner.InitGrid(false);

            SetDataBindings();
        }

        private void frmSiteOwner_Shown(object sender, EventArgs e)
        {
            // Failures here are only logged, so a broken saved layout never stops the form from
            // opening.
            try
            {
                LoadLayout(Name);
                SplitContainerEx.LoadPosition(splitContainer1);
                SplitContainerEx.LoadPosition(splitContainer2);
                SplitContainerEx.LoadPosition(splitContainer3);
            }
            catch
            {
                ErrorHandler.WriteError(string.Format("Failed to load position of {0} controls ({1})", Name,
                    ZendeLiaLicense.UserName));
            }

            try
            {
                AddFormStatusBarIcon();
            }
            catch
            {
                ErrorHandler.WriteError(string.Format("Failed to set icon to status bar for {0} ({1}).", Name,
                    ZendeLiaLicense.UserName));
            }
        }

        private void frmSiteOwner_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Keeps the facility picked in the grid for the next load, but only when the data
            // class allows the facility to change.
            if (grid.DataClass != null && grid.DataClass.AllowFacChange)
            {
                _facName = grid.DataClass.FacName;
            }
        }

        private void frmSiteOwner_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // All five save calls share one try, so an exception skips the remaining saves and
                // is logged once.
                SaveLayout(Name);
                SplitContainerEx.SavePosition(splitContainer1);
                SplitContainerEx.SavePosition(splitContainer2);
                SplitContainerEx.SavePosition(splitContainer3);
                grid.SaveLayout();
            }
            catch
            {
                ErrorHandler.WriteError(string.Format("Failed to save position of {0} controls ({1})", Name,
                    ZendeLiaLicense.UserName));
            }

            try
            {
                RemoveFormStatusBarIcon();
            }
            catch
            {
                ErrorHandler.WriteError(string.Format("Failed to remove icon from status bar for {0} ({1})", Name,
                    ZendeLiaLicense.UserName));
            }
        }

        private void SetDataBindings()
        {
            // OnPropertyChanged writes each edit straight into the selected row's column, here
            // FullName, without waiting for focus to leave the box.
            txtOwnerName.DataBindings.Add("Text", grid.ZendeLia_SelectedBindingSource, "FullName", false,
                DataSourceUpdateMode.OnPropertyChanged);

            txtOwnerAddress.DataBindings.Add("Text", grid.ZendeLia_SelectedBindingSource, "Address", false,
                DataSourceUpdateMode.OnPropertyChanged);

            txtOwnerPhone.DataBindings.Add("Text", grid.ZendeLia_SelectedBindingSource, "Phone", false,
                DataSourceUpdateMode.OnPropertyChanged);

            txtContactName.DataBindings.Add("Text", grid.ZendeLia_SelectedBindingSource, "ContactName", false,
                DataSourceUpdateMode.OnPropertyChanged);

            txtContactAddress.DataBindings.Add("Text", grid.ZendeLia_SelectedBindingSource, "ContactAddress", false,
                DataSourceUpdateMode.OnPropertyChanged);

            txtContactPhone.DataBindings.Add("Text", grid.ZendeLia_SelectedBindingSource, "ContactPhone", false,
                DataSourceUpdateMode.OnPropertyChanged);

            txtRemarks.DataBindings.Add("Text", grid.ZendeLia_SelectedBindingSource, "Remarks", false,
                DataSourceUpdateMode.OnPropertyChanged);
        }

        private void grid_SelectionChanged(object sender, SelectionEventArgs e)
        {
            // Clears the header fields and the site owner tag first, so a selection of zero or
            // several rows shows no stale owner and the refresh filter keeps every row.
            txtFacility.Text = null;
            txtOwnerID.Text = null;

            if (gridAssocLoc.DataClass != null)
            {
                gridAssocLoc.DataClass.Tag = null;
            }

            switch (grid.ZendeLia_SelectedRows.Count)
            {
                case 0:
                    SetDetailControlsEnabled(false);
                    break;
                case 1:
                    // Editing is allowed only when the row's Security value is 3 or higher; for
                    // example, 2 leaves all detail editors disabled. The hard cast expects the
                    // column to hold an int.
                    if ((int) ((DataRowView) grid.ZendeLia_SelectedRows[0])["Security"] >= 3)
                    {
                        SetDetailControlsEnabled(true);
                    }
                    else
                    {
                        SetDetailControlsEnabled(false);
                    }

                    txtFacility.Text = ((DataRowView) grid.ZendeLia_SelectedRows[0])["FacName"] as string;
                    txtOwnerID.Text = ((DataRowView) grid.ZendeLia_SelectedRows[0])["OwnerName"] as string;
                    // These become the site data class's FacName and Tag, and
                    // AssocLoc_OnRefreshReady keeps only rows whose SiteOwner equals that Tag.
                    gridAssocLoc.DataClass.FacName = txtFacility.Text;
                    gridAssocLoc.DataClass.Tag = txtOwnerID.Text;
                    break;
                default:
                    SetDetailControlsEnabled(false);
                    break;
            }

            // When the sites page is not showing, the refresh waits until tree_Detail_AfterSelect
            // shows it.
            if (tabControl.SelectedTab == tabPage_AssignedSites)
            {
                gridAssocLoc.RefreshBegin();
            }

            SetInfoText();
        }

        private void AssocLoc_OnRefreshReady(object sender, RefreshEventArgs e)
        {
            // Tag is set in grid_SelectionChanged; when it is null or empty, the table is left
            // unfiltered.
            var OwnerID = (sender as dataLocation).Tag as string;

            if (!string.IsNullOrEmpty(OwnerID))
            {
                var dt = (DataTable) e.Argument;

                if (dt.Columns.Contains("SiteOwner"))
                {
                    // Walks backwards so RemoveAt never shifts rows that are still unvisited. For
                    // example, with owners A, B, A and tag A: i=2 keeps, i=1 removes B, i=0 keeps.
                    // Non-string or null SiteOwner values never equal the tag and are removed.
                    for (var i = dt.Rows.Count - 1; i >= 0; i--)
                    {
                        if (!OwnerID.Equals(dt.Rows[i]["SiteOwner"]))
                        {
                            dt.Rows.RemoveAt(i);
                        }
                    }
                }
            }
        }

        private void GridAssocLoc_SelectionEdit(object sender, SelectionEditEventArgs e)
        {
            // Before handing off to the owner data class, the "btnBioDefault" item and every entry
            // in the NewItem drop-down are cleared from the site navigator.
            if (gridAssocLoc.AttachedNavigator.Items.ContainsKey("btnBioDefault"))
            {
                gridAssocLoc.AttachedNavigator.Items.RemoveByKey("btnBioDefault");
            }

            if (gridAssocLoc.AttachedNavigator.NewItem.DropDown.Items.Count > 0)
            {
                while (gridAssocLoc.AttachedNavigator.NewItem.DropDown.Items.Count > 0)
                {
                    gridAssocLoc.AttachedNavigator.NewItem.DropDown.Items.RemoveAt(0);
                }
            }
            ((dataSiteOwner) grid.DataClass).gridLocInd_SelectionEdit(sender, e);
        }

        /// <summary>
        /// Removing site rows is handled by the owner data class, not by the site data class.
        /// </summary>
        private void GridAssocLoc_OnRemoveSelectedRows(object sender, QuestionEventArgs e)
        {
            ((dataSiteOwner) grid.DataClass).grid_OnRemoveSelectedRows2(sender, e);
        }

        private void btnCopyFromOwner_Click(object sender, EventArgs e)
        {
            // The bindings are set to OnPropertyChanged, so the copied text also reaches the
            // selected row's contact columns.
            txtContactName.Text = txtOwnerName.Text;
            txtContactAddress.Text = txtOwnerAddress.Text;
            txtContactPhone.Text = txtOwnerPhone.Text;
        }

        #endregion

        #region Public Properties

        public string FacName
        {
            get { return _facName; }

            set { _facName = value; }
        }

        #endregion

        #region Public Delegates

        /// <summary>
        /// Both events are raised with this form as sender, on Shown and on FormClosed; handlers
        /// attached after Shown miss the add notification.
        /// </summary>
        public event EventHandler ZendeLiaForm_AddToStatusBar;
        public event EventHandler ZendeLiaForm_RemoveFromStatusBar;

        #endregion

        #region Public Methods

        private static frmSiteOwner _instance;
        /// <summary>
        /// Created lazily; OnClosed resets the field, so the next access after closing builds a new
        /// form.
        /// </summary>
        public static frmSiteOwner Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new frmSiteOwner();
                }
                return _instance;
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            _instance = null;
            base.OnClosed(e);
        }

        #endregion

        #region Private And Protected Methods

        private void AddFormStatusBarIcon()
        {
            if (ZendeLiaForm_AddToStatusBar != null)
            {
                ZendeLiaForm_AddToStatusBar.Invoke(this, new EventArgs());
            }
        }

        private void RemoveFormStatusBarIcon()
        {
            if (ZendeLiaForm_RemoveFromStatusBar != null)
            {
                ZendeLiaForm_RemoveFromStatusBar.Invoke(this, new EventArgs());
            }
        }

        /// <summary>
        /// The site navigator and site grid are switched together with the text boxes, so sites
        /// cannot be changed for an empty, multiple or low-security selection.
        /// </summary>
        private void SetDetailControlsEnabled(bool Enable)
        {
            txtOwnerName.Enabled = Enable;
            txtOwnerAddress.Enabled = Enable;
            txtOwnerPhone.Enabled = Enable;

            txtContactName.Enabled = Enable;
            txtContactAddress.Enabled = Enable;
            txtContactPhone.Enabled = Enable;

            txtRemarks.Enabled = Enable;

            navAssocLoc.Enabled = Enable;
            gridAssocLoc.Enabled = Enable;
        }

        private void tree_Detail_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Any node other than nodeGeneral opens the Assigned Sites page.
            switch (tree_Detail.SelectedNode.Name)
            {
                case "nodeGeneral":
                    tabControl.SelectTab(tabPage_General);
                    break;
                default:
                    tabControl.SelectTab(tabPage_AssignedSites);

                    // The custom add button is built only once; a second pass would find
                    // "zendeLiaBindingNewItem" already removed.
                    if (FirstLoadAssocGrid)
                    {
                        FirstLoadAssocGrid = false;

                        if (gridAssocLoc.AttachedNavigator != null)
                        {
                            // The new button takes its text from the stock
                            // "zendeLiaBindingNewItem", is inserted at that item's index, and
                            // replaces it. Its clicks go to gridAssocLoc.Grid_SelectionEdit. The
                            // indexer throws if the stock item is missing.
                            var tsb = new ToolStripButton();
                            tsb.Name = "zendeLiaBindingAssocItem";
                            tsb.AutoToolTip = true;
                            tsb.DisplayStyle = ToolStripItemDisplayStyle.Image;
                            tsb.Image = (Image) ZendeLiaImaging.GetOffice2013Image16("Add");
                            tsb.ImageScaling = ToolStripItemImageScaling.None;
                            tsb.Text = navAssocLoc.Items["zendeLiaBindingNewItem"].Text;

                            var idx = navAssocLoc.Items.IndexOfKey("zendeLiaBindingNewItem");

                            navAssocLoc.Items.Insert(idx, tsb);

                            navAssocLoc.Items.RemoveByKey("zendeLiaBindingNewItem");

                            tsb.Click += gridAssocLoc.Grid_SelectionEdit;
                        }
                    }

                    // Refreshes on every visit, so the list follows the owner currently selected
                    // in the master grid.
                    gridAssocLoc.RefreshBegin();

                    break;
            }
        }

        #endregion

        #region User Defined Code

        #region Private Methods

        private void SetInfoText()
        {
            // Two-line status: fixed guidance, then the master grid's count text.
            zendeLiaToolStrip.ZendeLia_StatusText = _tsText1 + "\r\n" + grid.ZendeLia_CountItem;
        }

        #endregion

        #endregion

        private void frmSiteLimits_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Opens the same topic, dataSiteOwner.htm, that Load registers as the form's help
            // keyword.
            Help.ShowHelp(this, help.HelpNamespace, HelpNavigator.Topic, "dataSiteOwner.htm");
        }
    }
}
