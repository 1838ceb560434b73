/*
 * A modal dialog that edits a dashboard page's background and hotspot settings. The constructor
 * copies the page's image, placement, colors, line width and visibility into the controls. The
 * browse, delete and color-picker handlers then change only the controls and the pending image
 * field, never the page. The caller reads the results through the read-only properties after the
 * dialog closes. The Save button is added to the status strip at load time, and its handler is the
 * only shown code that sets DialogResult to OK. Colors are carried in each color box's Tag, so the
 * color properties read Tag rather than the displayed color.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Calendar;

namespace ZendeLia
{
  public class frmDashboardPageOptions : ZendeLiaForm
  {

    #region Constructor and helper functions

    /// <summary>
    /// Page must not be null, because its Name, PictureBox and settings are read at once. The
    /// placement combo is filled before its SelectedIndex is set, since setting an index on an
    /// empty list throws.
    /// </summary>
    public frmDashboardPageOptions(string ViewName, ZendeLiaViewPage Page)
    {

      // designer stuff
      InitializeComponent();
      // Starts as None, so the caller sees OK only after btnSave_Click has run.
      DialogResult = DialogResult.None;
      StartPosition = ParentForm == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;

      // store the page
      _page = Page;

      // debug
      if (userVars.SendDebugOutput)
        Trace.WriteLine(string.Format("Dashboard Page Options|Showing options for page '{0}'", Page.Name));

      // image position
      cmbImagePlacement.Items.AddRange(new object[] { "Top Left Corner", "Centered on Page", "Fit to Page Size" });

      // background image
      _bgImage = _page.PictureBox.Image;
      // _bgImage now refers to the page's own Image object, while the 64x64 thumbnail is a
      // separate image sized to match pictureBoxThumbnail.
      pictureBoxThumbnail.Image = _page.PictureBox.Image != null ? ZendeLiaImaging.GetThumbnailFromImage(_page.PictureBox.Image, new Size(64, 64)) : null;
      // The enum value is used directly as a list index, so the three placement strings must stay
      // in the same order as ImagePosition. A value outside 0..2 would throw here.
      cmbImagePlacement.SelectedIndex = (int)_page.BackgroundImagePosition;

      // background color
      Color c = _page.BackgroundColor;
      // When the page's color is Color.Empty, the box keeps its designer ButtonFace color and its
      // Tag stays null, so BGColor returns Color.Empty unless the user picks a color.
      if (!c.IsEmpty)
        atbBackgroundColor.Tag = atbBackgroundColor.BackColor = c = atbBackgroundColor.InnerBox.BackColor = _page.BackgroundColor;

      // hotspot color
      atbHotSpotColor.Tag = atbHotSpotColor.BackColor = c = atbHotSpotColor.InnerBox.BackColor = _page.HotSpotColor;

      // hotspot line width
      trackbarOutlineWidth.Value = _page.HotSpotLineWidth;

      // hotspot visibility
      chkbxShowHotSpots.Checked = _page.HotSpotsVisible;

    }

    #endregion

    #region Accessor Functions

    /// <summary>
    /// The new background image
    /// </summary>
    public Image BGImage
    {
      get { return _bgImage; }
    }

    /// <summary>
    /// The new background image position
    /// </summary>
    public ZendeLiaViewPage.ImagePosition BGImagePosition
    {
      get
      {
        // SelectedIndex is -1 when nothing is selected; in that case the page's existing placement
        // is returned unchanged.
        return cmbImagePlacement.SelectedIndex >= 0 ? (ZendeLiaViewPage.ImagePosition)cmbImagePlacement.SelectedIndex : _page.BackgroundImagePosition;
      }
    }

    /// <summary>
    /// The new background color
    /// </summary>
    public Color BGColor
    {
      get
      {
        // Tag, not BackColor, is the source of the result. It is set only by the constructor (for
        // a non-empty page color) or by a confirmed pick in the color picker.
        return atbBackgroundColor.Tag != null ? (Color)atbBackgroundColor.Tag : Color.Empty;
      }
    }

    /// <summary>
    /// The new hot spot color
    /// </summary>
    public Color HotSpotColor
    {
      get
      {
        // The constructor always assigns this Tag from the page, so after construction it holds
        // the page's color even if that color is Empty.
        return atbHotSpotColor.Tag != null ? (Color)atbHotSpotColor.Tag : Color.Empty;
      }
    }

    /// <summary>
    /// The line width for the hot spots
    /// </summary>
    public int HotSpotLineWidth
    {
      get
      {
        // The designer limits the track bar to 1 to 5. The constructor's assignment of the page's
        // width throws if the width falls outside that range.
        return trackbarOutlineWidth.Value;
      }
    }

    /// <summary>
    /// New visibility setting of the hot spots
    /// </summary>
    public bool HotSpotsVisible
    {
      get
      {
        return chkbxShowHotSpots.Checked;
      }
    }

    #endregion

    #region Form event handlers

    /// <summary>
    /// form events
    /// </summary>
    private void frmDashboardPageOptions_Load(object sender, System.EventArgs e)
    {

      // icon
      Icon = ZendeLiaImaging.IconFromImage(ZendeLiaImaging.GetOffice2013Image16("properties"));

      // help provider
      help.SetHelpKeyword(this, "Overview_Page_Options.htm");

      // add save button
      ToolStripButton btnSaveButton = new ToolStripButton();
      // The Save button is built at run time and right-aligned on the status strip, next to the
      // designer-made status text.
      btnSaveButton.Name = "btnSave";
      btnSaveButton.Image = ZendeLiaImaging.GetOffice2013Image16("Save");
      btnSaveButton.Text = "Save";
      btnSaveButton.ImageAlign = ContentAlignment.MiddleLeft;
      btnSaveButton.TextImageRelation = TextImageRelation.ImageBeforeText;
      btnSaveButton.ToolTipText = "Save Properties";
      btnSaveButton.Alignment = ToolStripItemAlignment.Right;
      // This handler is the form's only shown route to a DialogResult of OK.
      btnSaveButton.Click += btnSave_Click;
      statusBar_Main.Items.Add(btnSaveButton);

      // status bar layout style to allow overflow items to show
      statusBar_Main.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;

      // button image
      btnDelete.Image = ZendeLiaImaging.GetOffice2013Image16("Delete");

    }

    #endregion

    #region Widget event handlers

    /// <summary>
    /// the background color atb on-button-click event handler
    /// </summary>
    private void atbBackgroundColor_OnButtonClick(object sender, EventArgs e)
    {

      // debug
      if (userVars.SendDebugOutput)
        Trace.WriteLine("Dashboard Page Options|Opening color picker for background color");

      // show the color picker
      using (ColorPicker.frmColorPicker cp = new ColorPicker.frmColorPicker(atbBackgroundColor.BackColor))
        if (FormEx.ShowDialog(cp, this, null) == DialogResult.OK)
        {

          // debug
          if (userVars.SendDebugOutput)
          {
            Trace.WriteLine(string.Format("Dashboard Page Options|Background color changed to '{0}'", cp.PrimaryColor.Name));
            // Logs any pick that is not fully opaque, e.g. an alpha of 128.
            if (cp.PrimaryColor.A != 255)
              Trace.WriteLine(string.Format("Dashboard Page Options|Background color Alpha channel issue. Alpha channel: '{0}'", cp.PrimaryColor.A));
          }

          // new color
          atbBackgroundColor.BackColor = cp.PrimaryColor;
          atbBackgroundColor.InnerBox.BackColor = cp.PrimaryColor;
          // Tag is what BGColor reads back. Setting only the visible colors would leave the old
          // result in place.
          atbBackgroundColor.Tag = cp.PrimaryColor;

        }

    }

    /// <summary>
    /// the hot spot color atb on-button-click event handler
    /// </summary>
    private void atbHotSpotColor_OnButtonClick(object sender, EventArgs e)
    {

      // debug
      if (userVars.SendDebugOutput)
        Trace.WriteLine("Dashboard Page Options|Opening color picker for hot spot color");

      // show the color picker
      using (ColorPicker.frmColorPicker cp = new ColorPicker.frmColorPicker(atbHotSpotColor.BackColor))
        if (FormEx.ShowDialog(cp, this, null) == DialogResult.OK)
        {

          // debug
          if (userVars.SendDebugOutput)
            Trace.WriteLine(string.Format("Dashboard Page Options|Hot spot color changed to '{0}'", cp.PrimaryColor.Name));

          // new color
          atbHotSpotColor.BackColor = cp.PrimaryColor;
          atbHotSpotColor.InnerBox.BackColor = cp.PrimaryColor;
          // As with the background box, the Tag is the value HotSpotColor returns.
          atbHotSpotColor.Tag = cp.PrimaryColor;

        }

    }

    /// <summary>
    /// background image browse button
    /// </summary>
    private void btnBrowse_Click(object sender, EventArgs e)
    {

      // debug
      if (userVars.SendDebugOutput)
        Trace.WriteLine("Dashboard Page Options|Opening file browser dialog for background image");

      // use the center win dialog on this form
      using (new CenterWinDialog(this))
      using (OpenFileDialog ofd = new OpenFileDialog())
      {

        // management
        ofd.CheckFileExists = true;
        ofd.CheckPathExists = true;
        // The first filter entry, jpg/png/bmp, is the one shown by default; "All Files" lets any
        // file through to Image.FromFile.
        ofd.Filter = "Image Files (jpg, png, bmp)|*.jpg;*.png;*.bmp|All Files|*.*";
        // The dialog starts in the user's My Pictures folder each time it is opened.
        ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
        ofd.Multiselect = false;
        ofd.ShowHelp = false;
        ofd.Title = "Select an image file to use as the background for this Overview container";
        ofd.ValidateNames = true;

        // continue?
        if (ofd.ShowDialog(Owner) == DialogResult.OK)
        {

          // load it
          try
          {

            // load the image
            Image img = Image.FromFile(ofd.FileName);
            // Unreadable or non-image files make Image.FromFile throw. The catch below only logs
            // this, so the previous image and thumbnail stay as they were.
            if (img != null)
            {

              // debug
              if (userVars.SendDebugOutput)
                Trace.WriteLine(string.Format("Dashboard Page Options|Background image changed to '{0}'", ofd.FileName));

              // set the image
              _bgImage = img;
              // _bgImage keeps the full-size image for BGImage, and only a 64x64 thumbnail is
              // shown on the form.
              pictureBoxThumbnail.Image = ZendeLiaImaging.GetThumbnailFromImage(img, new Size(64, 64));

            }

          }
          catch (Exception ex)
          {

            // debug
            if (userVars.SendDebugOutput)
              Trace.WriteLine(string.Format("Dashboard Page Options|Failed to change background image to '{0}': {1}", ofd.FileName, ex.Message), "Error");

          }

        }

      }

    }

    /// <summary>
    /// background image delete button
    /// </summary>
    private void btnDelete_Click(object sender, EventArgs e)
    {

      // debug
      if (userVars.SendDebugOutput)
        Trace.WriteLine("Dashboard Page Options|Background image deleted");

      // reset the image
      pictureBoxThumbnail.Image = _bgImage = null;

    }

    /// <summary>
    /// When they click the save button - basically hide the form and set the result status
    /// </summary>
    private void btnSave_Click(object sender, EventArgs e)
    {

      // debug
      if (userVars.SendDebugOutput)
        Trace.WriteLine("Dashboard Page Options|Save button clicked, closing form");

      // set the result and close up
      DialogResult = DialogResult.OK;
      // Because DialogResult is already OK, closing a modal dialog here makes ShowDialog return OK
      // to the caller.
      Close();

    }

    #endregion

    #region Class Variables

    /// <summary>
    /// the page
    /// </summary>
    private ZendeLiaViewPage _page;

    /// <summary>
    /// background image
    /// </summary>
    private Image _bgImage;

    #endregion

    #region Designer-generated code

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      // Only designer-tracked components are disposed here; the images held in _bgImage and the
      // thumbnail are not released by this method.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region InitializeComponent

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.statusBar_Main = new ZendeLia.ZendeLiaToolStrip();
      this.movablePanel1 = new ZendeLia.MovablePanel();
      this.movableTableLayout1 = new ZendeLia.MovableTableLayout();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.movableTableLayout2 = new ZendeLia.MovableTableLayout();
      this.lblBackgroundImage = new System.Windows.Forms.Label();
      this.lblImagePlacement = new System.Windows.Forms.Label();
      this.lblBackgroundColor = new System.Windows.Forms.Label();
      this.cmbImagePlacement = new System.Windows.Forms.ComboBox();
      this.atbBackgroundColor = new ZendeLia.ZendeLiaTextBox();
      this.btnDelete = new System.Windows.Forms.Button();
      this.pictureBoxThumbnail = new System.Windows.Forms.PictureBox();
      this.btnBrowse = new System.Windows.Forms.Button();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.movableTableLayout3 = new ZendeLia.MovableTableLayout();
      this.atbHotSpotColor = new ZendeLia.ZendeLiaTextBox();
      this.trackbarOutlineWidth = new System.Windows.Forms.TrackBar();
      this.chkbxShowHotSpots = new System.Windows.Forms.CheckBox();
      this.lblShowHotSpots = new System.Windows.Forms.Label();
      this.lblHotSpotColor = new System.Windows.Forms.Label();
      this.lblOutlineWidth = new System.Windows.Forms.Label();
      this.movablePanel1.SuspendLayout();
      this.movableTableLayout1.SuspendLayout();
      this.groupBox1.SuspendLayout();
      this.movableTableLayout2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxThumbnail)).BeginInit();
      this.groupBox2.SuspendLayout();
      this.movableTableLayout3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.trackbarOutlineWidth)).BeginInit();
      this.SuspendLayout();
      // 
      // statusBar_Main
      // 
      this.statusBar_Main.ZendeLia_IsStatus = true;
      this.statusBar_Main.ZendeLia_StatusText = "Editing page properties";
      this.statusBar_Main.BackColor = System.Drawing.SystemColors.Info;
      this.statusBar_Main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.statusBar_Main.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
      this.statusBar_Main.Location = new System.Drawing.Point(0, 0);
      this.statusBar_Main.Name = "statusBar_Main";
      this.statusBar_Main.Padding = new System.Windows.Forms.Padding(7);
      this.statusBar_Main.Size = new System.Drawing.Size(424, 49);
      this.statusBar_Main.Stretch = true;
      this.statusBar_Main.TabIndex = 0;
      this.statusBar_Main.Text = "zendeLiaToolStrip1";
      // 
      // movablePanel1
      // 
      this.movablePanel1.Active = true;
      this.movablePanel1.Controls.Add(this.movableTableLayout1);
      this.movablePanel1.Displayed = true;
      this.movablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.movablePanel1.Location = new System.Drawing.Point(0, 49);
      this.movablePanel1.Name = "movablePanel1";
      this.movablePanel1.Size = new System.Drawing.Size(424, 293);
      this.movablePanel1.TabIndex = 1;
      this.movablePanel1.Text = "movablePanel1";
      // 
      // movableTableLayout1
      // 
      this.movableTableLayout1.ColumnCount = 1;
      this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.movableTableLayout1.Controls.Add(this.groupBox1, 0, 0);
      this.movableTableLayout1.Controls.Add(this.groupBox2, 0, 1);
      this.movableTableLayout1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.movableTableLayout1.Location = new System.Drawing.Point(0, 0);
      this.movableTableLayout1.Name = "movableTableLayout1";
      this.movableTableLayout1.RowCount = 2;
      this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.movableTableLayout1.Size = new System.Drawing.Size(424, 293);
      this.movableTableLayout1.TabIndex = 0;
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.movableTableLayout2);
      this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.groupBox1.Location = new System.Drawing.Point(3, 3);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(418, 140);
      this.groupBox1.TabIndex = 0;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Background";
      // 
      // movableTableLayout2
      // 
      this.movableTableLayout2.ColumnCount = 4;
      this.movableTableLayout2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
      this.movableTableLayout2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
      this.movableTableLayout2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 31F));
      this.movableTableLayout2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
      this.movableTableLayout2.Controls.Add(this.lblBackgroundImage, 0, 0);
      this.movableTableLayout2.Controls.Add(this.lblImagePlacement, 0, 1);
      this.movableTableLayout2.Controls.Add(this.lblBackgroundColor, 0, 2);
      this.movableTableLayout2.Controls.Add(this.cmbImagePlacement, 1, 1);
      this.movableTableLayout2.Controls.Add(this.atbBackgroundColor, 1, 2);
      this.movableTableLayout2.Controls.Add(this.btnDelete, 3, 0);
      this.movableTableLayout2.Controls.Add(this.pictureBoxThumbnail, 1, 0);
      this.movableTableLayout2.Controls.Add(this.btnBrowse, 2, 0);
      this.movableTableLayout2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.movableTableLayout2.Location = new System.Drawing.Point(3, 17);
      this.movableTableLayout2.Name = "movableTableLayout2";
      this.movableTableLayout2.RowCount = 4;
      this.movableTableLayout2.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.movableTableLayout2.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.movableTableLayout2.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.movableTableLayout2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.movableTableLayout2.Size = new System.Drawing.Size(412, 120);
      this.movableTableLayout2.TabIndex = 0;
      // 
      // lblBackgroundImage
      // 
      this.lblBackgroundImage.AutoSize = true;
      this.lblBackgroundImage.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblBackgroundImage.Location = new System.Drawing.Point(3, 0);
      this.lblBackgroundImage.Name = "lblBackgroundImage";
      this.lblBackgroundImage.Size = new System.Drawing.Size(97, 70);
      this.lblBackgroundImage.TabIndex = 0;
      this.lblBackgroundImage.Text = "Background Image:";
      this.lblBackgroundImage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblImagePlacement
      // 
      this.lblImagePlacement.AutoSize = true;
      this.lblImagePlacement.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblImagePlacement.Location = new System.Drawing.Point(3, 70);
      this.lblImagePlacement.Name = "lblImagePlacement";
      this.lblImagePlacement.Size = new System.Drawing.Size(97, 27);
      this.lblImagePlacement.TabIndex = 1;
      this.lblImagePlacement.Text = "Image Placement:";
      this.lblImagePlacement.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblBackgroundColor
      // 
      this.lblBackgroundColor.AutoSize = true;
      this.lblBackgroundColor.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblBackgroundColor.Location = new System.Drawing.Point(3, 97);
      this.lblBackgroundColor.Name = "lblBackgroundColor";
      this.lblBackgroundColor.Size = new System.Drawing.Size(97, 27);
      this.lblBackgroundColor.TabIndex = 2;
      this.lblBackgroundColor.Text = "Background Color:";
      this.lblBackgroundColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // cmbImagePlacement
      // 
      this.cmbImagePlacement.Dock = System.Windows.Forms.DockStyle.Fill;
      this.cmbImagePlacement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbImagePlacement.FormattingEnabled = true;
      this.cmbImagePlacement.Location = new System.Drawing.Point(106, 73);
      this.cmbImagePlacement.Name = "cmbImagePlacement";
      this.cmbImagePlacement.Size = new System.Drawing.Size(236, 21);
      this.cmbImagePlacement.TabIndex = 4;
      // 
      // atbBackgroundColor
      // 
      this.atbBackgroundColor.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
      this.atbBackgroundColor.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.atbBackgroundColor.Dock = System.Windows.Forms.DockStyle.Fill;
      this.atbBackgroundColor.Location = new System.Drawing.Point(106, 100);
      this.atbBackgroundColor.Name = "atbBackgroundColor";
      this.atbBackgroundColor.ReadOnly = true;
      this.atbBackgroundColor.Size = new System.Drawing.Size(236, 21);
      this.atbBackgroundColor.TabIndex = 5;
      this.atbBackgroundColor.OnButtonClick += new System.EventHandler(this.atbBackgroundColor_OnButtonClick);
      // 
      // btnDelete
      // 
      this.btnDelete.Location = new System.Drawing.Point(379, 3);
      this.btnDelete.Name = "btnDelete";
      this.btnDelete.Size = new System.Drawing.Size(25, 23);
      this.btnDelete.TabIndex = 6;
      this.btnDelete.UseVisualStyleBackColor = true;
      this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
      // 
      // pictureBoxThumbnail
      // 
      this.pictureBoxThumbnail.Location = new System.Drawing.Point(106, 3);
      this.pictureBoxThumbnail.Name = "pictureBoxThumbnail";
      this.pictureBoxThumbnail.Size = new System.Drawing.Size(64, 64);
      this.pictureBoxThumbnail.TabIndex = 7;
      this.pictureBoxThumbnail.TabStop = false;
      // 
      // btnBrowse
      // 
      this.btnBrowse.Location = new System.Drawing.Point(348, 3);
      this.btnBrowse.Name = "btnBrowse";
      this.btnBrowse.Size = new System.Drawing.Size(25, 23);
      this.btnBrowse.TabIndex = 8;
      this.btnBrowse.Text = "...";
      this.btnBrowse.UseVisualStyleBackColor = true;
      this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this.movableTableLayout3);
      this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.groupBox2.Location = new System.Drawing.Point(3, 149);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size(418, 141);
      this.groupBox2.TabIndex = 1;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = "HotSpots";
      // 
      // movableTableLayout3
      // 
      this.movableTableLayout3.ColumnCount = 3;
      this.movableTableLayout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
      this.movableTableLayout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
      this.movableTableLayout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
      this.movableTableLayout3.Controls.Add(this.atbHotSpotColor, 1, 0);
      this.movableTableLayout3.Controls.Add(this.trackbarOutlineWidth, 1, 1);
      this.movableTableLayout3.Controls.Add(this.chkbxShowHotSpots, 1, 2);
      this.movableTableLayout3.Controls.Add(this.lblShowHotSpots, 0, 2);
      this.movableTableLayout3.Controls.Add(this.lblHotSpotColor, 0, 0);
      this.movableTableLayout3.Controls.Add(this.lblOutlineWidth, 0, 1);
      this.movableTableLayout3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.movableTableLayout3.Location = new System.Drawing.Point(3, 17);
      this.movableTableLayout3.Name = "movableTableLayout3";
      this.movableTableLayout3.RowCount = 4;
      this.movableTableLayout3.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.movableTableLayout3.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.movableTableLayout3.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.movableTableLayout3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.movableTableLayout3.Size = new System.Drawing.Size(412, 121);
      this.movableTableLayout3.TabIndex = 0;
      // 
      // atbHotSpotColor
      // 
      this.atbHotSpotColor.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
      this.atbHotSpotColor.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.atbHotSpotColor.Dock = System.Windows.Forms.DockStyle.Fill;
      this.atbHotSpotColor.Location = new System.Drawing.Point(116, 3);
      this.atbHotSpotColor.Name = "atbHotSpotColor";
      this.atbHotSpotColor.ReadOnly = true;
      this.atbHotSpotColor.Size = new System.Drawing.Size(257, 21);
      this.atbHotSpotColor.TabIndex = 0;
      this.atbHotSpotColor.OnButtonClick += new System.EventHandler(this.atbHotSpotColor_OnButtonClick);
      // 
      // trackbarOutlineWidth
      // 
      this.trackbarOutlineWidth.Dock = System.Windows.Forms.DockStyle.Fill;
      this.trackbarOutlineWidth.Location = new System.Drawing.Point(116, 30);
      this.trackbarOutlineWidth.Maximum = 5;
      this.trackbarOutlineWidth.Minimum = 1;
      this.trackbarOutlineWidth.Name = "trackbarOutlineWidth";
      this.trackbarOutlineWidth.Size = new System.Drawing.Size(257, 45);
      this.trackbarOutlineWidth.TabIndex = 1;
      this.trackbarOutlineWidth.TickStyle = System.Windows.Forms.TickStyle.Both;
      this.trackbarOutlineWidth.Value = 1;
      // 
      // chkbxShowHotSpots
      // 
      this.chkbxShowHotSpots.AutoSize = true;
      this.chkbxShowHotSpots.Location = new System.Drawing.Point(116, 81);
      this.chkbxShowHotSpots.Name = "chkbxShowHotSpots";
      this.chkbxShowHotSpots.Size = new System.Drawing.Size(15, 14);
      this.chkbxShowHotSpots.TabIndex = 2;
      this.chkbxShowHotSpots.UseVisualStyleBackColor = true;
      // 
      // lblShowHotSpots
      // 
      this.lblShowHotSpots.AutoSize = true;
      this.lblShowHotSpots.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblShowHotSpots.Location = new System.Drawing.Point(3, 78);
      this.lblShowHotSpots.Name = "lblShowHotSpots";
      this.lblShowHotSpots.Size = new System.Drawing.Size(107, 20);
      this.lblShowHotSpots.TabIndex = 3;
      this.lblShowHotSpots.Text = "Show HotSpots:";
      this.lblShowHotSpots.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblHotSpotColor
      // 
      this.lblHotSpotColor.AutoSize = true;
      this.lblHotSpotColor.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblHotSpotColor.Location = new System.Drawing.Point(3, 0);
      this.lblHotSpotColor.Name = "lblHotSpotColor";
      this.lblHotSpotColor.Size = new System.Drawing.Size(107, 27);
      this.lblHotSpotColor.TabIndex = 4;
      this.lblHotSpotColor.Text = "HotSpot Color:";
      this.lblHotSpotColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblOutlineWidth
      // 
      this.lblOutlineWidth.AutoSize = true;
      this.lblOutlineWidth.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblOutlineWidth.Location = new System.Drawing.Point(3, 27);
      this.lblOutlineWidth.Name = "lblOutlineWidth";
      this.lblOutlineWidth.Size = new System.Drawing.Size(107, 51);
      this.lblOutlineWidth.TabIndex = 5;
      this.lblOutlineWidth.Text = "Outline Width:";
      this.lblOutlineWidth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // frmDashboardPageOptions
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(424, 342);
      this.Controls.Add(this.movablePanel1);
      this.Controls.Add(this.statusBar_Main);
      this.KeyPreview = true;
      this.Name = "frmDashboardPageOptions";
      this.Text = "Page Properties";
      this.Load += new System.EventHandler(this.frmDashboardPageOptions_Load);
      this.movablePanel1.ResumeLayout(false);
      this.movableTableLayout1.ResumeLayout(false);
      this.groupBox1.ResumeLayout(false);
      this.movableTableLayout2.ResumeLayout(false);
      this.movableTableLayout2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxThumbnail)).EndInit();
      this.groupBox2.ResumeLayout(false);
      this.movableTableLayout3.ResumeLayout(false);
      this.movableTableLayout3.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.trackbarOutlineWidth)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private ZendeLiaToolStrip statusBar_Main;
    private MovablePanel movablePanel1;
    private MovableTableLayout movableTableLayout1;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.GroupBox groupBox2;
    private MovableTableLayout movableTableLayout2;
    private System.Windows.Forms.Label lblBackgroundImage;
    private System.Windows.Forms.Label lblImagePlacement;
    private System.Windows.Forms.Label lblBackgroundColor;
    /// <summary>
    /// Items are added in the constructor, not the designer, and the list is DropDownList style, so
    /// only the three placement entries can be chosen.
    /// </summary>
    private System.Windows.Forms.ComboBox cmbImagePlacement;
    private ZendeLiaTextBox atbBackgroundColor;
    private System.Windows.Forms.Button btnDelete;
    private MovableTableLayout movableTableLayout3;
    private ZendeLiaTextBox atbHotSpotColor;
    /// <summary>
    /// Its Minimum of 1 and Maximum of 5 bound HotSpotLineWidth.
    /// </summary>
    private System.Windows.Forms.TrackBar trackbarOutlineWidth;
    private System.Windows.Forms.CheckBox chkbxShowHotSpots;
    private System.Windows.Forms.Label lblShowHotSpots;
    private System.Windows.Forms.Label lblHotSpotColor;
    private System.Windows.Forms.Label lblOutlineWidth;
    private System.Windows.Forms.PictureBox pictureBoxThumbnail;
    private System.Windows.Forms.Button btnBrowse;

    #endregion

  }
}
