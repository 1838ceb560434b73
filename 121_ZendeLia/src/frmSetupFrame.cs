using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZendeLia
{
    //================================================= FORM FRMSETUPFRAME =================================================

    /// <summary>
    /// Sets up one or more reports: the nav bar on the left lists them, the report's navigation
    /// image sits beside it, and its setup dialogs (GetSetupDialogs) are hosted as tab pages. A
    /// list-style report also shows its sections (F:L:P list); the dialogs that anchor that list
    /// load the selected section, the others load item 0.
    /// </summary>
    public class frmSetupFrame : Form
    {
        private System.ComponentModel.IContainer components;
        private ToolStrip toolStrip;
        private ToolStripButton btnSave;
        private ToolStripButton btnDesign;
        private ToolStripButton btnGuidance;
        private ToolStripLabel lblStatus;
        private ReportSetupNavBar navBar;
        private Panel pnlNavImage;
        private Panel pnlSections;
        private ListBox lstSections;
        private FlowLayoutPanel pnlSectionButtons;
        private Button btnAddSection;
        private Button btnRemoveSection;
        private Button btnMoveUp;
        private Button btnMoveDown;
        private TabControl tabPages;
        private ToolTip toolTip;

        private string _facName;
        private ReportCollection _reportItems;
        // Each report is loaded once, so changes made before switching to another report stay in
        // memory until saved.
        private Dictionary<int, baseReport> _reports = new Dictionary<int, baseReport>();
        private baseReport _report;
        private Dictionary<string, Rectangle[]> _regions = new Dictionary<string, Rectangle[]>();
        private List<baseReportDialog> _dialogs = new List<baseReportDialog>();
        private int _section = -1;
        private bool _loadingSections;
        private string _hoverRegion;

    //      CONSTRUCTORS
    //------------------------------------------------------------------------------------------------------

        public frmSetupFrame(string FacName, ReportCollection Reports)
        {
            InitializeComponent();

            _facName = FacName;
            _reportItems = Reports;
            this.StartPosition = (this.ParentForm == null) ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;
        }

        private void frmSetupFrame_Load(object sender, EventArgs e)
        {
            this.Icon = ZendeLiaImaging.IconFromImage(ZendeLiaImaging.GetOffice2013Image16("withtextwrapping_topleft"));
            if (!string.IsNullOrEmpty(_facName))
                this.Text += " - " + _facName;

            // Centred on its owner as far as the screen allows, so that it opens whole on the screen.
            if (this.Owner != null)
            {
                Rectangle area = Screen.FromControl(this.Owner).WorkingArea;
                this.StartPosition = FormStartPosition.Manual;
                this.Location = new Point(Math.Max(area.Left, Math.Min(this.Owner.Left + (this.Owner.Width - this.Width) / 2, area.Right - this.Width)),
                    Math.Max(area.Top, Math.Min(this.Owner.Top + (this.Owner.Height - this.Height) / 2, area.Bottom - this.Height)));
            }

            foreach (ReportItem item in _reportItems)
                navBar.AddReport(item.ID, item.Facility, item.Name, item.Editor);

            // The bar skips reports whose DLL can't be loaded, so the first item it holds is shown.
            ReportSetupNavItem first = navBar.GetItemAt(0);
            if (first != null)
            {
                navBar.SelectItem(0);
                ShowReport(first.ReportID, first.ReportEditor);
            }
        }

        private void frmSetupFrame_FormClosing(object sender, FormClosingEventArgs e)
        {
            CommitPages();

            if (_reports.Values.Any(x => x != null && x.IsDirty))
            {
                switch (ZendeLiaMessageBox.Show(this, "Save the changes made to the report setup?", "Save Changes", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                {
                    case DialogResult.Yes:
                        SaveReports();
                        break;
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        break;
                }
            }
        }

    //      REPORTS AND PAGES
    //------------------------------------------------------------------------------------------------------

        private void navBar_NavItemMouseDown(object sender, NavItemClickedEventArgs e)
        {
            if (_report == null || _report.ReportID != e.ReportID)
                ShowReport(e.ReportID, e.ReportEditor);
        }

        /// <summary>
        /// Writes the open pages back into the current report and builds the pages of the given one.
        /// </summary>
        private void ShowReport(int ReportID, string Editor)
        {
            CommitPages();
            ClearPages();

            if (!_reports.TryGetValue(ReportID, out _report))
            {
                _report = baseReport.GetReportInstance(Editor);
                if (_report != null)
                    _report.Init(ReportID);
                _reports[ReportID] = _report;
            }

            if (_report == null || _report.ReportSource == null)
            {
                ZendeLiaMessageBox.Show(this, "The setup of this report could not be loaded.", "Cannot Load Report", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                _report = null;
                return;
            }

            _regions = _report.GetNavigationRegions() ?? new Dictionary<string, Rectangle[]>();
            // The regions are laid out with the image 50 pixels in from the left of this pane.
            pnlNavImage.Width = _report.NavImageSize.Width + 100;
            pnlNavImage.Invalidate();

            foreach (object setupDialog in _report.GetSetupDialogs())
            {
                baseReportDialog dlg = setupDialog as baseReportDialog;
                if (dlg == null)
                    continue;

                string pageName = dlg.GetType().Name;
                dlg.FacName = _report.AssignedFacility;
                dlg.TopLevel = false;
                dlg.FormBorderStyle = FormBorderStyle.None;
                dlg.Location = Point.Empty;
                dlg.LPListItemTextChanged += dlg_LPListItemTextChanged;

                TabPage page = new TabPage(_report.GetToolTip(_report.ReportSource, pageName, Point.Empty));
                page.Name = pageName;
                page.AutoScroll = true;
                page.Controls.Add(dlg);
                tabPages.TabPages.Add(page);
                dlg.Show();
                _dialogs.Add(dlg);
            }

            pnlSections.Visible = _report.IsListStyle;
            btnDesign.Enabled = true;
            btnGuidance.Enabled = true;
            btnSave.Enabled = true;
            lblStatus.Text = _report.ReportName;
            RefreshSections(0);
        }

        /// <summary>
        /// Copies every changed page into the report source with the item it was loaded for.
        /// </summary>
        private void CommitPages()
        {
            if (_report == null)
                return;

            foreach (baseReportDialog dlg in _dialogs)
            {
                if (dlg.IsDirty)
                {
                    _report.ReportSource = dlg.UpdateData(_report.ReportSource, ItemIDFor(dlg));
                    dlg.IsDirty = false;
                    _report.IsDirty = true;
                }
            }
        }

        private void LoadPages()
        {
            foreach (baseReportDialog dlg in _dialogs)
            {
                dlg.LoadData(_report.ReportSource, ItemIDFor(dlg));
                dlg.IsDirty = false;
            }
        }

        private void ClearPages()
        {
            // Disposing a page disposes the dialog it hosts.
            while (tabPages.TabPages.Count > 0)
                tabPages.TabPages[0].Dispose();
            _dialogs.Clear();
            pnlSections.Visible = false;
            _regions.Clear();
            _hoverRegion = null;
        }

        private int ItemIDFor(baseReportDialog Dialog)
        {
            return (_report.IsListStyle && Dialog.IsListAnchor) ? _section : 0;
        }

        private void SaveReports()
        {
            foreach (baseReport report in _reports.Values)
            {
                if (report != null && report.IsDirty)
                    report.SaveReportSource();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            CommitPages();
            SaveReports();
            lblStatus.Text = _report == null ? "" : _report.ReportName + " saved";
        }

        private void btnDesign_Click(object sender, EventArgs e)
        {
            if (_report != null)
                _report.DesignReport(this.Handle);
        }

        private void btnGuidance_Click(object sender, EventArgs e)
        {
            if (_report != null)
                _report.ShowGuidance();
        }

    //      SECTIONS (LIST-STYLE REPORTS)
    //------------------------------------------------------------------------------------------------------

        /// <summary>
        /// Refills the section list from the report source, selects the given section (or the
        /// last one), and loads every page for it.
        /// </summary>
        private void RefreshSections(int SelectIndex)
        {
            _loadingSections = true;
            lstSections.Items.Clear();
            if (_report.IsListStyle)
            {
                int count = _report.ReportSource.SelectNodes("CyvaRix/Data/Sections/Section").Count;
                for (int i = 0; i < count; i++)
                    lstSections.Items.Add(_report.GetFLPDisplayText(_report.ReportSource, i));
                lstSections.SelectedIndex = Math.Min(SelectIndex, count - 1);
            }
            _loadingSections = false;

            _section = lstSections.SelectedIndex;
            btnRemoveSection.Enabled = btnMoveUp.Enabled = btnMoveDown.Enabled = _section >= 0;
            LoadPages();
        }

        private void lstSections_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_loadingSections)
            {
                CommitPages();
                RefreshSections(lstSections.SelectedIndex);
            }
        }

        private void btnAddSection_Click(object sender, EventArgs e)
        {
            CommitPages();

            if (_report.SectionMaximum > 0 && lstSections.Items.Count >= _report.SectionMaximum)
            {
                ZendeLiaMessageBox.Show(this, string.Format("This report holds at most {0} items.", _report.SectionMaximum), "Cannot Add", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            foreach (DataRow row in _report.AddFLP(this))
            {
                // An industry list's rows (dataPreIndustry) name the industry and its full name where a location's name its description.
                FLP flp = new FLP(RowText(row, "FacName"), RowText(row, "LocName") ?? RowText(row, "IndustryName"), RowText(row, "ParName"));
                flp.Init();
                if (string.IsNullOrEmpty(flp.LocDesc))
                    flp.LocDesc = RowText(row, row.Table.Columns.Contains("ParName") ? "LocDesc" : "Description") ?? RowText(row, "FullName");

                if (_report.CanAdd(flp))
                    _report.AddFLPToReportSource(flp, -1);
            }

            RefreshSections(int.MaxValue);
        }

        private static string RowText(DataRow Row, string Column)
        {
            return Row.Table.Columns.Contains(Column) ? Row[Column] as string : null;
        }

        private void btnRemoveSection_Click(object sender, EventArgs e)
        {
            CommitPages();
            _report.RemoveFLPFromReportSource(_section);
            RefreshSections(_section);
        }

        private void btnMove_Click(object sender, EventArgs e)
        {
            CommitPages();
            bool moveUp = (sender == btnMoveUp);
            if (_report.MoveFLP(_section, moveUp))
                RefreshSections(_section + (moveUp ? -1 : 1));
        }

        private void dlg_LPListItemTextChanged(object sender, LPListItemTextChangedEventArgs e)
        {
            if (_section >= 0 && _section < lstSections.Items.Count)
            {
                _loadingSections = true;
                lstSections.Items[_section] = e.Text;
                _loadingSections = false;
            }
        }

    //      NAVIGATION IMAGE
    //------------------------------------------------------------------------------------------------------

        private void pnlNavImage_Paint(object sender, PaintEventArgs e)
        {
            if (_report != null && _report.NavImageResource != null)
                e.Graphics.DrawImage(_report.NavImageResource, new Rectangle(new Point(50, 0), _report.NavImageSize));
        }

        /// <summary>
        /// The first region (in the report's order) that holds the point names the page.
        /// </summary>
        private string RegionAt(Point Location)
        {
            foreach (KeyValuePair<string, Rectangle[]> region in _regions)
            {
                if (region.Value.Any(x => x.Contains(Location)))
                    return region.Key;
            }
            return null;
        }

        private void pnlNavImage_MouseMove(object sender, MouseEventArgs e)
        {
            string region = RegionAt(e.Location);
            pnlNavImage.Cursor = (region == null) ? Cursors.Default : Cursors.Hand;
            if (region != _hoverRegion)
            {
                _hoverRegion = region;
                toolTip.SetToolTip(pnlNavImage, region == null ? null : _report.GetToolTip(_report.ReportSource, region, e.Location));
            }
        }

        private void pnlNavImage_MouseClick(object sender, MouseEventArgs e)
        {
            string region = RegionAt(e.Location);
            if (region != null && tabPages.TabPages.ContainsKey(region))
                tabPages.SelectedTab = tabPages.TabPages[region];
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (baseReport report in _reports.Values)
                {
                    if (report != null)
                        report.Dispose();
                }
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStrip = new ToolStrip();
            this.btnSave = new ToolStripButton();
            this.btnDesign = new ToolStripButton();
            this.btnGuidance = new ToolStripButton();
            this.lblStatus = new ToolStripLabel();
            this.navBar = new ReportSetupNavBar();
            this.pnlNavImage = new Panel();
            this.pnlSections = new Panel();
            this.lstSections = new ListBox();
            this.pnlSectionButtons = new FlowLayoutPanel();
            this.btnAddSection = new Button();
            this.btnRemoveSection = new Button();
            this.btnMoveUp = new Button();
            this.btnMoveDown = new Button();
            this.tabPages = new TabControl();
            this.toolTip = new ToolTip(this.components);
            this.toolStrip.SuspendLayout();
            this.pnlSections.SuspendLayout();
            this.pnlSectionButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new ToolStripItem[] { this.btnSave, this.btnDesign, this.btnGuidance, this.lblStatus });
            this.toolStrip.Name = "toolStrip";
            // 
            // btnSave
            // 
            this.btnSave.Enabled = false;
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "Save";
            this.btnSave.ToolTipText = "Save the report setup";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnDesign
            // 
            this.btnDesign.Enabled = false;
            this.btnDesign.Name = "btnDesign";
            this.btnDesign.Text = "Design Layout";
            this.btnDesign.ToolTipText = "Open the report layout in the designer";
            this.btnDesign.Click += new EventHandler(this.btnDesign_Click);
            // 
            // btnGuidance
            // 
            this.btnGuidance.Enabled = false;
            this.btnGuidance.Name = "btnGuidance";
            this.btnGuidance.Text = "Guidance";
            this.btnGuidance.ToolTipText = "Show the guidance document of this report";
            this.btnGuidance.Click += new EventHandler(this.btnGuidance_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Alignment = ToolStripItemAlignment.Right;
            this.lblStatus.Name = "lblStatus";
            // 
            // navBar
            // 
            this.navBar.Name = "navBar";
            this.navBar.NavItemMouseDown += new EventHandler<NavItemClickedEventArgs>(this.navBar_NavItemMouseDown);
            // 
            // pnlNavImage
            // 
            this.pnlNavImage.BackColor = Color.White;
            this.pnlNavImage.Dock = DockStyle.Left;
            this.pnlNavImage.Name = "pnlNavImage";
            this.pnlNavImage.Width = 400;
            this.pnlNavImage.Paint += new PaintEventHandler(this.pnlNavImage_Paint);
            this.pnlNavImage.MouseMove += new MouseEventHandler(this.pnlNavImage_MouseMove);
            this.pnlNavImage.MouseClick += new MouseEventHandler(this.pnlNavImage_MouseClick);
            // 
            // pnlSections
            // 
            this.pnlSections.Controls.Add(this.lstSections);
            this.pnlSections.Controls.Add(this.pnlSectionButtons);
            this.pnlSections.Dock = DockStyle.Top;
            this.pnlSections.Height = 120;
            this.pnlSections.Name = "pnlSections";
            this.pnlSections.Visible = false;
            // 
            // lstSections
            // 
            this.lstSections.Dock = DockStyle.Fill;
            this.lstSections.IntegralHeight = false;
            this.lstSections.Name = "lstSections";
            this.lstSections.SelectedIndexChanged += new EventHandler(this.lstSections_SelectedIndexChanged);
            // 
            // pnlSectionButtons
            // 
            this.pnlSectionButtons.Controls.AddRange(new Control[] { this.btnAddSection, this.btnRemoveSection, this.btnMoveUp, this.btnMoveDown });
            this.pnlSectionButtons.Dock = DockStyle.Right;
            this.pnlSectionButtons.FlowDirection = FlowDirection.TopDown;
            this.pnlSectionButtons.Name = "pnlSectionButtons";
            this.pnlSectionButtons.Width = 90;
            // 
            // btnAddSection
            // 
            this.btnAddSection.Name = "btnAddSection";
            this.btnAddSection.Text = "Add...";
            this.btnAddSection.Width = 80;
            this.btnAddSection.Click += new EventHandler(this.btnAddSection_Click);
            // 
            // btnRemoveSection
            // 
            this.btnRemoveSection.Name = "btnRemoveSection";
            this.btnRemoveSection.Text = "Remove";
            this.btnRemoveSection.Width = 80;
            this.btnRemoveSection.Click += new EventHandler(this.btnRemoveSection_Click);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Text = "Move Up";
            this.btnMoveUp.Width = 80;
            this.btnMoveUp.Click += new EventHandler(this.btnMove_Click);
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Text = "Move Down";
            this.btnMoveDown.Width = 80;
            this.btnMoveDown.Click += new EventHandler(this.btnMove_Click);
            // 
            // tabPages
            // 
            this.tabPages.Dock = DockStyle.Fill;
            this.tabPages.Name = "tabPages";
            // 
            // frmSetupFrame
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            // Kept at its designed pixel size, which fits the screen (scaled by Mono's larger font it was 1350 px wide).
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(1150, 640);
            this.Controls.Add(this.tabPages);
            this.Controls.Add(this.pnlSections);
            this.Controls.Add(this.pnlNavImage);
            this.Controls.Add(this.navBar);
            this.Controls.Add(this.toolStrip);
            this.Name = "frmSetupFrame";
            this.Text = "Report Setup";
            this.Load += new EventHandler(this.frmSetupFrame_Load);
            this.FormClosing += new FormClosingEventHandler(this.frmSetupFrame_FormClosing);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.pnlSections.ResumeLayout(false);
            this.pnlSectionButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
