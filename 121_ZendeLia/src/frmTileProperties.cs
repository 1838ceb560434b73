/*
 * Dialog for adding or editing a report folder or report set, where a LinkedReportGrid holds the
 * working state (name, description, colour, image, linked reports) and does the saving. The
 * constructor copies the caller's arguments into the grid. Load then shows the fields for the
 * group type, runs the grid's Init, fills the text boxes when editing, adds the Save button and
 * applies the user's security level. Edits flow from the text boxes and pickers back into the
 * grid, and ValidateForSave re-checks whether Save may be enabled. Save closes with OK only if the
 * grid's Save returns true; any other close is reported as Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;

using ZendeLia.SharedResources.Properties;

namespace ZendeLia
{
    public class frmTileProperties : ZendeLiaForm
    {
        #region Variables

        /// <summary>
        /// FacName value from the constructor; when empty, Load skips the security step, and
        /// ValidateForSave keeps Save disabled because the grid's FacName is empty too.
        /// </summary>
        private string _facName = "";

        private System.ComponentModel.IContainer components;
        private ZendeLiaTabControl zendeLiaTabControl;
        private TabPage tabPage_Properties;
        private TabPage tabPage_LinkedReport;
        private TableLayoutPanel tableLayoutPanel;
        private Label lblName;
        private Label lblDescription;
        private Label lblImage;
        private TextBox txtName;
        private TextBox txtDescription;
        private PictureBox pictureBox;
        private Button btnImageBrowse;
        private ZendeLiaToolStrip toolStrip_Info;
        private ToolStrip toolStrip_Reports;
        private ToolStripButton tsbtnAddReport;
        private ToolStripButton tsbtnRemoveReport;
        private ToolStripButton tsbtnMoveUp;
        private ToolStripButton tsbtnMoveDown;
        private LinkedReportGrid linkedReportGrid;
        private Label lblBGColor;
        private ZendeLiaTextBox atbBGColor;

        #endregion Variables

        #region Properties

        /// <summary>
        /// Reads through to the grid instead of keeping its own copy, so callers get whatever
        /// GroupID the grid currently holds.
        /// </summary>
        public int GroupID
        {
            get { return linkedReportGrid.GroupID; }
        }

        #endregion Properties

        #region Constructor

        public frmTileProperties(string FacName, bool AddNew, int GroupID, ReportGroupType GroupType)
        {
            InitializeComponent();

            // The wait cursor stays until the end of Load, which sets it back to Default.
            Cursor.Current = Cursors.WaitCursor;

            DialogResult = DialogResult.None;
            // Picks the start position from whether ParentForm is set when the constructor runs.
            StartPosition = ParentForm == null ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;

            if (GroupType == ReportGroupType.Folder)
            {
                Icon = SharedResources.Properties.Resources.ReportCategory;
            }
            else if (GroupType == ReportGroupType.ReportSet)
            {
                Icon = SharedResources.Properties.Resources.ReportGroup;
            }
            else
            {
                Icon = SharedResources.Properties.Resources.Reporting_Icon;
            }

            // The grid holds the dialog's state; these are set here so AddNew and GroupType are in
            // place when Load reads them and calls Init.
            _facName = FacName;
            linkedReportGrid.FacName = _facName;
            linkedReportGrid.AddNew = AddNew;
            linkedReportGrid.GroupID = GroupID;
            linkedReportGrid.GroupType = GroupType;

            if (linkedReportGrid.GroupType == ReportGroupType.ReportSet)
            {
                if (linkedReportGrid.AddNew)
                {
                    // For a new report set the GroupID argument is also stored as ParentID, so the
                    // same number serves as both.
                    linkedReportGrid.ParentID = GroupID;
                }

                // Report sets get a larger window than the designer's 384x262 client size, to fit
                // the linked-report grid.
                Size = new Size(600, 400);
            }

            toolStrip_Reports.Renderer = new ZendeLiaToolStripSystemRenderer();
        }

        #endregion Constructor

        #region Event Handlers

        private void frmTileProperties_Load(object sender, EventArgs e)
        {
            // Replaces the type-specific icon chosen in the constructor with a fixed image.
            Icon = ZendeLiaImaging.IconFromImage(ZendeLiaImaging.GetOffice2013Image16("withtextwrapping_topleft"));

            // Folders show the background colour and hide the image controls; report sets do the
            // opposite. Any other group type keeps the designer's defaults, where all of these are
            // visible.
            switch (linkedReportGrid.GroupType)
            {
                case ReportGroupType.Folder:
                    help.SetHelpKeyword(this, "Report_Folder.htm");
                    lblImage.Visible = false;
                    pictureBox.Visible = false;
                    btnImageBrowse.Visible = false;
                    lblBGColor.Visible = true;
                    atbBGColor.Visible = true;
                    break;

                case ReportGroupType.ReportSet:
                    help.SetHelpKeyword(this, "Report_Set.htm");
                    lblImage.Visible = true;
                    pictureBox.Visible = true;
                    btnImageBrowse.Visible = true;
                    lblBGColor.Visible = false;
                    atbBGColor.Visible = false;
                    break;
            }

            tsbtnAddReport.Image = ZendeLiaImaging.GetOffice2013Image16("Add");
            tsbtnRemoveReport.Image = ZendeLiaImaging.GetOffice2013Image16("Delete");
            tsbtnMoveUp.Image = ZendeLiaImaging.GetOffice2013Image16("MoveUp");
            tsbtnMoveDown.Image = ZendeLiaImaging.GetOffice2013Image16("MoveDown");

            // Subscribed before Init, so any ImageChanged raised during Init still reaches the
            // picture box.
            linkedReportGrid.ImageChanged += new EventHandler<ImageChangedEventArgs>(linkedReportGrid_ImageChanged);
            linkedReportGrid.Init();

            if (!linkedReportGrid.AddNew)
            {
                // Setting Text fires txtName_TextChanged, which writes the name back to the grid
                // and calls ValidateForSave before the Save button exists; the ContainsKey check
                // there covers this.
                txtName.Text = linkedReportGrid.GroupName;
                txtDescription.Text = linkedReportGrid.Description;
                atbBGColor.BackColor = linkedReportGrid.BGColor;
                atbBGColor.InnerBox.BackColor = linkedReportGrid.BGColor;
            }

            // Folders have no linked reports, so the tab strip is hidden and only Properties
            // shows.
            zendeLiaTabControl.HideTabs = (linkedReportGrid.GroupType == ReportGroupType.Folder);

            SetInfoBarText();

            ToolStripButton tsbtnSave = new ToolStripButton();
            // ValidateForSave finds the button by this name, so the two must match.
            tsbtnSave.Name = "btnSave";
            tsbtnSave.Image = ZendeLiaImaging.GetOffice2013Image16("Save");
            tsbtnSave.ImageAlign = ContentAlignment.MiddleCenter;
            tsbtnSave.Alignment = ToolStripItemAlignment.Right;
            tsbtnSave.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            tsbtnSave.Text = "Save";
            tsbtnSave.ToolTipText = "Save " + linkedReportGrid.GroupType.GetDescription();
            tsbtnSave.Click += new EventHandler(btnSave_Click);
            toolStrip_Info.Items.Add(tsbtnSave);
            // Switched from the designer's Table layout so the Right alignment of the Save button
            // takes effect.
            toolStrip_Info.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;

            if (!String.IsNullOrEmpty(_facName))
            {
                SecurityType securityType = dataUserSecurity.GetSecurityType(_facName, SecuritySection.ReportUI);

                // Relies on the numeric order of SecurityType: names are editable only at Delete
                // or above, while image and report editing need anything above ViewOnly. Move and
                // remove also need more than one grid row.
                txtName.ReadOnly = securityType < SecurityType.Delete;
                txtDescription.ReadOnly = securityType < SecurityType.Delete;
                btnImageBrowse.Enabled = securityType > SecurityType.ViewOnly;
                tsbtnAddReport.Enabled = securityType > SecurityType.ViewOnly;
                tsbtnRemoveReport.Enabled = securityType > SecurityType.ViewOnly && linkedReportGrid.Grid.Rows.Count > 1;
                tsbtnMoveUp.Enabled = securityType > SecurityType.ViewOnly && linkedReportGrid.Grid.Rows.Count > 1;
                tsbtnMoveDown.Enabled = securityType > SecurityType.ViewOnly && linkedReportGrid.Grid.Rows.Count > 1;
            }

            // Runs now that the Save button exists, so its initial enabled state matches the
            // loaded data.
            ValidateForSave();

            Cursor.Current = Cursors.Default;
        }

        private void frmTileProperties_Shown(object sender, EventArgs e)
        {
            txtName.Focus();
            // Puts the caret at the start without selecting the loaded name.
            txtName.Select(0, 0);
        }

        private void frmTileProperties_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.None)
            {
                // Escape or the window's close box reaches here with None; btnSave_Click sets OK
                // before closing, so callers see OK only after a successful save.
                DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// KeyPreview is on, so Escape closes the dialog whichever control has focus.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);

            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void linkedReportGrid_ImageChanged(object sender, ImageChangedEventArgs e)
        {
            pictureBox.Image = e.Image;
        }

        private void txtName_TextChanged(object sender, EventArgs e)
        {
            linkedReportGrid.GroupName = txtName.Text;
            ValidateForSave();
        }

        private void txtDescription_TextChanged(object sender, EventArgs e)
        {
            linkedReportGrid.Description = txtDescription.Text;
        }

        private void atbBGColor_OnButtonClick(object sender, EventArgs e)
        {
            // Starts from the current colour; on cancel the box and the grid keep their old
            // colour.
            using (ColorPicker.frmColorPicker dlg = new ColorPicker.frmColorPicker(atbBGColor.BackColor))
            {
                if (FormEx.ShowDialog(dlg, this, null) == DialogResult.OK)
                {
                    atbBGColor.BackColor = dlg.PrimaryColor;
                    // The colour is set on both the outer box and its inner box so the whole field
                    // shows it.
                    atbBGColor.InnerBox.BackColor = dlg.PrimaryColor;
                    linkedReportGrid.BGColor = dlg.PrimaryColor;
                }
            }
        }

        private void btnImageBrowse_Click(object sender, EventArgs e)
        {
            using (frmImageBrowser dlg = new frmImageBrowser(new Size(32, 32)))
            {
                // Only a confirmed dialog with a non-empty image name changes the image; the
                // grid's ChangeImage returns the image to display.
                if (FormEx.ShowDialog(dlg, this, null) == DialogResult.OK && !String.IsNullOrEmpty(dlg.SelectedImage))
                {
                    pictureBox.Image = linkedReportGrid.ChangeImage(dlg.SelectedImage);
                }
            }

            // Called even on cancel, because Save depends on the grid's ImageName.
            ValidateForSave();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A failed Save leaves the dialog open with DialogResult still None.
            if (linkedReportGrid.Save())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void tsbtnAddReport_Click(object sender, EventArgs e)
        {
            linkedReportGrid.AddReport();
            // After rows are added or removed, these three buttons are reset from the row count
            // alone: two or more rows enable them, one or none disables them.
            tsbtnRemoveReport.Enabled = linkedReportGrid.Grid.Rows.Count > 1;
            tsbtnMoveUp.Enabled = linkedReportGrid.Grid.Rows.Count > 1;
            tsbtnMoveDown.Enabled = linkedReportGrid.Grid.Rows.Count > 1;
        }

        private void tsbtnRemoveSelectedReports_Click(object sender, EventArgs e)
        {
            linkedReportGrid.RemoveSelectedReports();
            tsbtnRemoveReport.Enabled = linkedReportGrid.Grid.Rows.Count > 1;
            tsbtnMoveUp.Enabled = linkedReportGrid.Grid.Rows.Count > 1;
            tsbtnMoveDown.Enabled = linkedReportGrid.Grid.Rows.Count > 1;
        }

        private void tsbtnMoveUp_Click(object sender, EventArgs e)
        {
            linkedReportGrid.MoveSelectedReportsUp();
        }

        private void tsbtnMoveDown_Click(object sender, EventArgs e)
        {
            linkedReportGrid.MoveSelectedReportsDown();
        }

        private void zendeLiaTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetInfoBarText();
        }

        #endregion Event Handlers

        #region Private Methods

        private void ValidateForSave()
        {
            // Save is allowed only when the grid has a name, an image name and a FacName and
            // txtName is enabled. For example, with a name typed but no image chosen, ImageName is
            // empty and Save stays disabled.
            bool Save = !String.IsNullOrEmpty(linkedReportGrid.GroupName) &&
               !String.IsNullOrEmpty(linkedReportGrid.ImageName) &&
               !String.IsNullOrEmpty(linkedReportGrid.FacName) &&
               txtName.Enabled;

            // Guards calls made during Load before the Save button is added.
            if (toolStrip_Info.Items.ContainsKey("btnSave"))
            {
                toolStrip_Info.Items["btnSave"].Enabled = Save;
            }
        }

        private void SetInfoBarText()
        {
            // On the Properties tab the title and status text depend on group type and AddNew; any
            // other group type leaves both unchanged.
            if (zendeLiaTabControl.SelectedTab.Equals(tabPage_Properties))
            {
                switch (linkedReportGrid.GroupType)
                {
                    case ReportGroupType.Folder:
                        {
                            if (linkedReportGrid.AddNew)
                            {
                                Text = "Add New Folder";
                                toolStrip_Info.ZendeLia_StatusText = "Enter information to add a new folder.";
                            }
                            else
                            {
                                Text = "Folder Properties";
                                toolStrip_Info.ZendeLia_StatusText = "Edit folder information.";
                            }
                            break;
                        }
                    case ReportGroupType.ReportSet:
                        {
                            if (linkedReportGrid.AddNew)
                            {
                                Text = "Add New Report Set";
                                toolStrip_Info.ZendeLia_StatusText = String.Format("Enter information to add a new report set to folder '{0}'.", linkedReportGrid.ParentName);
                            }
                            else
                            {
                                Text = "Report Set Properties";
                                // Uses the grid's Rows value for the linked-report count.
                                toolStrip_Info.ZendeLia_StatusText = String.Format("Edit report set information.\n{0} linked reports", linkedReportGrid.Rows);
                            }
                            break;
                        }
                }
            }
            else
            {
                // Any tab other than Properties shows the linked-report hint without changing the
                // title.
                toolStrip_Info.ZendeLia_StatusText = "Select report to be linked to this Report Set and define the properties of each report.";
            }
        }

        #endregion Private Methods

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the text, button, tab, load, shown and closing handlers that
        /// the methods above depend on.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTileProperties));
            zendeLiaTabControl = new ZendeLiaTabControl();
            tabPage_Properties = new TabPage();
            tableLayoutPanel = new TableLayoutPanel();
            lblName = new Label();
            lblDescription = new Label();
            lblImage = new Label();
            txtName = new TextBox();
            txtDescription = new TextBox();
            pictureBox = new PictureBox();
            btnImageBrowse = new Button();
            lblBGColor = new Label();
            atbBGColor = new ZendeLiaTextBox();
            tabPage_LinkedReport = new TabPage();
            linkedReportGrid = new LinkedReportGrid();
            toolStrip_Reports = new ToolStrip();
            tsbtnAddReport = new ToolStripButton();
            tsbtnRemoveReport = new ToolStripButton();
            tsbtnMoveUp = new ToolStripButton();
            tsbtnMoveDown = new ToolStripButton();
            toolStrip_Info = new ZendeLiaToolStrip();
            zendeLiaTabControl.SuspendLayout();
            tabPage_Properties.SuspendLayout();
            tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox).BeginInit();
            tabPage_LinkedReport.SuspendLayout();
            toolStrip_Reports.SuspendLayout();
            SuspendLayout();
            // 
            // zendeLiaTabControl
            // 
            zendeLiaTabControl.Controls.Add(tabPage_Properties);
            zendeLiaTabControl.Controls.Add(tabPage_LinkedReport);
            zendeLiaTabControl.Dock = DockStyle.Fill;
            zendeLiaTabControl.Location = new Point(0, 30);
            zendeLiaTabControl.Multiline = true;
            zendeLiaTabControl.Name = "zendeLiaTabControl";
            zendeLiaTabControl.SelectedIndex = 0;
            zendeLiaTabControl.Size = new Size(384, 232);
            zendeLiaTabControl.TabIndex = 1;
            zendeLiaTabControl.SelectedIndexChanged += new EventHandler(zendeLiaTabControl_SelectedIndexChanged);
            // 
            // tabPage_Properties
            // 
            tabPage_Properties.BackColor = SystemColors.Control;
            tabPage_Properties.Controls.Add(tableLayoutPanel);
            tabPage_Properties.Location = new Point(4, 23);
            tabPage_Properties.Name = "tabPage_Properties";
            tabPage_Properties.Padding = new Padding(3);
            tabPage_Properties.Size = new Size(376, 205);
            tabPage_Properties.TabIndex = 0;
            tabPage_Properties.Text = "Properties";
            // 
            // tableLayoutPanel
            // 
            tableLayoutPanel.ColumnCount = 6;
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 38F));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tableLayoutPanel.Controls.Add(lblName, 1, 1);
            tableLayoutPanel.Controls.Add(lblDescription, 1, 2);
            tableLayoutPanel.Controls.Add(lblImage, 1, 4);
            tableLayoutPanel.Controls.Add(txtName, 2, 1);
            tableLayoutPanel.Controls.Add(txtDescription, 2, 2);
            tableLayoutPanel.Controls.Add(pictureBox, 2, 4);
            tableLayoutPanel.Controls.Add(btnImageBrowse, 3, 4);
            tableLayoutPanel.Controls.Add(lblBGColor, 1, 3);
            tableLayoutPanel.Controls.Add(atbBGColor, 2, 3);
            tableLayoutPanel.Dock = DockStyle.Fill;
            tableLayoutPanel.Location = new Point(3, 3);
            tableLayoutPanel.Name = "tableLayoutPanel";
            tableLayoutPanel.RowCount = 7;
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            tableLayoutPanel.RowStyles.Add(new RowStyle());
            tableLayoutPanel.RowStyles.Add(new RowStyle());
            tableLayoutPanel.RowStyles.Add(new RowStyle());
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 38F));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            tableLayoutPanel.Size = new Size(370, 199);
            tableLayoutPanel.TabIndex = 0;
            // 
            // lblName
            // 
            lblName.AutoSize = true;
            lblName.Dock = DockStyle.Fill;
            lblName.Location = new Point(13, 10);
            lblName.Name = "lblName";
            lblName.Size = new Size(95, 27);
            lblName.TabIndex = 0;
            lblName.Text = "Name:";
            lblName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblDescription
            // 
            lblDescription.AutoSize = true;
            lblDescription.Dock = DockStyle.Fill;
            lblDescription.Location = new Point(13, 37);
            lblDescription.Name = "lblDescription";
            lblDescription.Size = new Size(95, 27);
            lblDescription.TabIndex = 2;
            lblDescription.Text = "Description:";
            lblDescription.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblImage
            // 
            lblImage.AutoSize = true;
            lblImage.Dock = DockStyle.Fill;
            lblImage.Location = new Point(13, 91);
            lblImage.Name = "lblImage";
            lblImage.Size = new Size(95, 38);
            lblImage.TabIndex = 4;
            lblImage.Text = "Image:";
            lblImage.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtName
            // 
            tableLayoutPanel.SetColumnSpan(txtName, 3);
            txtName.Dock = DockStyle.Fill;
            txtName.Location = new Point(114, 13);
            txtName.MaxLength = 30;
            txtName.Name = "txtName";
            txtName.Size = new Size(243, 21);
            txtName.TabIndex = 1;
            txtName.TextChanged += new EventHandler(txtName_TextChanged);
            // 
            // txtDescription
            // 
            tableLayoutPanel.SetColumnSpan(txtDescription, 3);
            txtDescription.Dock = DockStyle.Fill;
            txtDescription.Location = new Point(114, 40);
            txtDescription.MaxLength = 50;
            txtDescription.Name = "txtDescription";
            txtDescription.Size = new Size(243, 21);
            txtDescription.TabIndex = 3;
            txtDescription.TextChanged += new EventHandler(txtDescription_TextChanged);
            // 
            // pictureBox
            // 
            pictureBox.Dock = DockStyle.Fill;
            pictureBox.Location = new Point(114, 94);
            pictureBox.Name = "pictureBox";
            pictureBox.Size = new Size(32, 32);
            pictureBox.TabIndex = 5;
            pictureBox.TabStop = false;
            // 
            // btnImageBrowse
            // 
            btnImageBrowse.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnImageBrowse.Location = new Point(152, 103);
            btnImageBrowse.Name = "btnImageBrowse";
            btnImageBrowse.Size = new Size(28, 23);
            btnImageBrowse.TabIndex = 5;
            btnImageBrowse.Text = "...";
            btnImageBrowse.UseVisualStyleBackColor = true;
            btnImageBrowse.Click += new EventHandler(btnImageBrowse_Click);
            // 
            // lblBGColor
            // 
            lblBGColor.AutoSize = true;
            lblBGColor.Dock = DockStyle.Fill;
            lblBGColor.Location = new Point(13, 64);
            lblBGColor.Name = "lblBGColor";
            lblBGColor.Size = new Size(95, 27);
            lblBGColor.TabIndex = 7;
            lblBGColor.Text = "Background Color:";
            lblBGColor.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // atbBGColor
            // 
            atbBGColor.ZendeLia_Mode = ZendeLiaTextBoxMode.Modal;
            atbBGColor.BackColor = SystemColors.ButtonFace;
            tableLayoutPanel.SetColumnSpan(atbBGColor, 3);
            atbBGColor.Dock = DockStyle.Fill;
            atbBGColor.Location = new Point(114, 67);
            atbBGColor.Name = "atbBGColor";
            atbBGColor.ReadOnly = true;
            atbBGColor.Size = new Size(243, 21);
            atbBGColor.TabIndex = 8;
            atbBGColor.OnButtonClick += new EventHandler(atbBGColor_OnButtonClick);
            // 
            // tabPage_LinkedReport
            // 
            tabPage_LinkedReport.BackColor = SystemColors.Control;
            tabPage_LinkedReport.Controls.Add(linkedReportGrid);
            tabPage_LinkedReport.Controls.Add(toolStrip_Reports);
            tabPage_LinkedReport.Location = new Point(4, 23);
            tabPage_LinkedReport.Name = "tabPage_LinkedReport";
            tabPage_LinkedReport.Padding = new Padding(3);
            tabPage_LinkedReport.Size = new Size(376, 205);
            tabPage_LinkedReport.TabIndex = 1;
            tabPage_LinkedReport.Text = "Linked Reports";
            // 
            // linkedReportGrid
            // 
            linkedReportGrid.AddNew = false;
            linkedReportGrid.BGColor = Color.FromArgb(180, 180, 180);
            linkedReportGrid.Description = null;
            linkedReportGrid.Dock = DockStyle.Fill;
            linkedReportGrid.FacDir = null;
            linkedReportGrid.FacName = null;
            linkedReportGrid.GroupID = 0;
            linkedReportGrid.GroupName = null;
            linkedReportGrid.GroupType = ReportGroupType.None;
            linkedReportGrid.Location = new Point(3, 28);
            linkedReportGrid.Name = "linkedReportGrid";
            linkedReportGrid.OriginalName = null;
            linkedReportGrid.ParentID = 0;
            linkedReportGrid.ParentName = null;
            linkedReportGrid.Size = new Size(370, 174);
            linkedReportGrid.TabIndex = 1;
            // 
            // toolStrip_Reports
            // 
            toolStrip_Reports.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip_Reports.Items.AddRange(new ToolStripItem[] { tsbtnAddReport, tsbtnRemoveReport, tsbtnMoveUp, tsbtnMoveDown });
            toolStrip_Reports.Location = new Point(3, 3);
            toolStrip_Reports.Name = "toolStrip_Reports";
            toolStrip_Reports.Size = new Size(370, 25);
            toolStrip_Reports.TabIndex = 0;
            // 
            // tsbtnAddReport
            // 
            tsbtnAddReport.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbtnAddReport.Image = (Image)resources.GetObject("tsbtnAddReport.Image");
            tsbtnAddReport.ImageTransparentColor = Color.Magenta;
            tsbtnAddReport.Name = "tsbtnAddReport";
            tsbtnAddReport.Size = new Size(23, 22);
            tsbtnAddReport.Text = "Add Report";
            tsbtnAddReport.TextImageRelation = TextImageRelation.ImageAboveText;
            tsbtnAddReport.ToolTipText = "Add a report to this set";
            tsbtnAddReport.Click += new EventHandler(tsbtnAddReport_Click);
            // 
            // tsbtnRemoveReport
            // 
            tsbtnRemoveReport.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbtnRemoveReport.Image = (Image)resources.GetObject("tsbtnRemoveReport.Image");
            tsbtnRemoveReport.ImageTransparentColor = Color.Magenta;
            tsbtnRemoveReport.Name = "tsbtnRemoveReport";
            tsbtnRemoveReport.Size = new Size(23, 22);
            tsbtnRemoveReport.Text = "Remove Report";
            tsbtnRemoveReport.TextImageRelation = TextImageRelation.ImageAboveText;
            tsbtnRemoveReport.ToolTipText = "Remove selected report from this set";
            tsbtnRemoveReport.Click += new EventHandler(tsbtnRemoveSelectedReports_Click);
            // 
            // tsbtnMoveUp
            // 
            tsbtnMoveUp.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbtnMoveUp.Image = (Image)resources.GetObject("tsbtnMoveUp.Image");
            tsbtnMoveUp.ImageTransparentColor = Color.Magenta;
            tsbtnMoveUp.Name = "tsbtnMoveUp";
            tsbtnMoveUp.Size = new Size(23, 22);
            tsbtnMoveUp.Text = "Move Up";
            tsbtnMoveUp.TextImageRelation = TextImageRelation.ImageAboveText;
            tsbtnMoveUp.ToolTipText = "Move report up the list";
            tsbtnMoveUp.Click += new EventHandler(tsbtnMoveUp_Click);
            // 
            // tsbtnMoveDown
            // 
            tsbtnMoveDown.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbtnMoveDown.Image = (Image)resources.GetObject("tsbtnMoveDown.Image");
            tsbtnMoveDown.ImageTransparentColor = Color.Magenta;
            tsbtnMoveDown.Name = "tsbtnMoveDown";
            tsbtnMoveDown.Size = new Size(23, 22);
            tsbtnMoveDown.Text = "Move Down";
            tsbtnMoveDown.TextImageRelation = TextImageRelation.ImageAboveText;
            tsbtnMoveDown.ToolTipText = "Move report down the list";
            tsbtnMoveDown.Click += new EventHandler(tsbtnMoveDown_Click);
            // 
            // toolStrip_Info
            // 
            toolStrip_Info.ZendeLia_IsStatus = true;
            toolStrip_Info.BackColor = SystemColors.Info;
            toolStrip_Info.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip_Info.LayoutStyle = ToolStripLayoutStyle.Table;
            toolStrip_Info.Location = new Point(0, 0);
            toolStrip_Info.Name = "toolStrip_Info";
            toolStrip_Info.Padding = new Padding(7);
            toolStrip_Info.Size = new Size(384, 30);
            toolStrip_Info.Stretch = true;
            toolStrip_Info.TabIndex = 0;
            // 
            // frmTileProperties
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(384, 262);
            Controls.Add(zendeLiaTabControl);
            Controls.Add(toolStrip_Info);
            KeyPreview = true;
            Name = "frmTileProperties";
            Text = "Report Set";
            FormClosing += new FormClosingEventHandler(frmTileProperties_FormClosing);
            Load += new EventHandler(frmTileProperties_Load);
            Shown += new EventHandler(frmTileProperties_Shown);
            zendeLiaTabControl.ResumeLayout(false);
            tabPage_Properties.ResumeLayout(false);
            tableLayoutPanel.ResumeLayout(false);
            tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox).EndInit();
            tabPage_LinkedReport.ResumeLayout(false);
            tabPage_LinkedReport.PerformLayout();
            toolStrip_Reports.ResumeLayout(false);
            toolStrip_Reports.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion Windows Form Designer generated code
    }
}
